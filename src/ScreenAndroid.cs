/// <summary>
/// Orientation as the Android side reports it through getSizeW and getSizeH.
/// </summary>
public enum ScreenAndroid {
	Landscape,
	Portrait
}
