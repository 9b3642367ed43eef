using UnityEngine;

/// <summary>
/// Right side of the main menu; TouchManager keeps a field of this type and nothing more.
/// </summary>
public class MainMenuRightSide_MenuManager : MonoBehaviour {
}
