using UnityEngine;

/// <summary>
/// Builds the lighting page: one GUIText per light shaft style plus a back button, all parented
/// to this object and hidden until shown.
/// </summary>
public class LightShaft_MenuManager : MonoBehaviour {
	
	public bool LightShaftIsShowing = false;
	GameObject _backBTN;
	public GUITexture _backBTN_texture;
	Main_MenuManager _mainMenuS;
	LightShaftManager _lightShaftManager;
	public GUIText[] _guiListLeft;//one entry per style, tapping entry i sends MAIN_MANU_FUNC_i
	string[] styleNames = new string[] {"Light style 1","Light style 2","Light style 3"};
	void Awake(){
		_backBTN = Instantiate(Resources.Load("Back_BTN"),Vector3.zero,Quaternion.identity) as GameObject;
		_mainMenuS =  GameObject.Find("MainMenu_GUIElements").GetComponent<Main_MenuManager>();
		_lightShaftManager = GameObject.Find("FishGui").GetComponent<LightShaftManager>();
	}
	void Start () {
		_guiListLeft = new GUIText[styleNames.Length];
		for(int i=0;i<_guiListLeft.Length;i++){
			// Tops of the lines at 0.55, 0.40, 0.25: below "Change lighting style" (0.685 to 0.77),
			// the main menu entry that opens this page, so the tap that opens it picks nothing.
			GameObject tempObj = new GameObject("LightStyle_" + i);
			tempObj.transform.position = new Vector3(0.05f, 0.55f - i*0.15f, 10);
			tempObj.transform.parent = gameObject.transform;
			_guiListLeft[i] = tempObj.AddComponent<GUIText>();
			_guiListLeft[i].text = styleNames[i];
			tempObj.SetActive(false);
		}
		// The back button keeps the prefab's 128x128 inset.
		_backBTN.transform.parent = gameObject.transform;
		_backBTN.SetActive(false);
		_backBTN.transform.position = new Vector3(0.75f,0.42f,12);
		_backBTN_texture = _backBTN.GetComponent<GUITexture>();
	}
	public void showSetting(bool V){
		for(int i=0;i<_guiListLeft.Length;i++){
			_guiListLeft[i].gameObject.SetActive(V);
		}
		LightShaftIsShowing = V;
		_backBTN.SetActive(V);
	}
	/// <summary>
	/// Example: width 1280 with ratio 0.048 gives a font size of 61.
	/// </summary>
	public void resizeFontMenu(float ratio){
		for(int i=0;i<_guiListLeft.Length;i++){
			_guiListLeft[i].fontSize = (int)(Screen.width*ratio);
		}
	}
	public void MAIN_MANU_FUNC_0(){
		_lightShaftManager.ChangeLightStyle(0);
	}
	public void MAIN_MANU_FUNC_1(){
		_lightShaftManager.ChangeLightStyle(1);
	}
	public void MAIN_MANU_FUNC_2(){
		_lightShaftManager.ChangeLightStyle(2);
	}
	public void Back_FUNC(){
		showSetting(false);
		_mainMenuS.showMainMenu(true);
	}
}
