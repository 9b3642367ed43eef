using UnityEngine;

/// <summary>
/// Builds the foreground page: a preview per bush, "Left" and "Right" for the side the bushes
/// stand on, and a back button, all parented to this object and hidden until shown.
/// </summary>
public class Fourground_MenuManager : MonoBehaviour {
	
	public bool ForgroundIsShowing = false;
	GameObject _backBTN;
	public GUITexture _backBTN_texture;
	Main_MenuManager _mainMenuS;
	ForgroundManager _forgroundManager;
	public GUIText[] _Left_or_Right;//index is the side passed to ForgroundManager.ChangeSide
	public GUITexture[] forgroundOptionImages;//bush previews
	string[] sideNames = new string[] {"Left","Right"};
	string[] bushTexture = new string[] {"bush_01","bush_02","bush_03"};
	void Awake(){
		_backBTN = Instantiate(Resources.Load("Back_BTN"),Vector3.zero,Quaternion.identity) as GameObject;
		_mainMenuS =  GameObject.Find("MainMenu_GUIElements").GetComponent<Main_MenuManager>();
		_forgroundManager = GameObject.Find("FishGui").GetComponent<ForgroundManager>();
	}
	void Start () {
		// Everything stays below 0.47, under "Forground setting" (0.595 to 0.68), the main menu
		// entry that opens this page, so the tap that opens it picks nothing.
		forgroundOptionImages = new GUITexture[bushTexture.Length];
		for(int i=0;i<forgroundOptionImages.Length;i++){
			GameObject tempObj = new GameObject("Bush_" + i);
			tempObj.transform.position = new Vector3(0.1f+i*0.2f, 0.3f, 7);
			tempObj.transform.parent = gameObject.transform;
			forgroundOptionImages[i] = tempObj.AddComponent<GUITexture>();
			forgroundOptionImages[i].texture = Resources.Load(bushTexture[i]) as Texture;
			tempObj.SetActive(false);
		}
		_Left_or_Right = new GUIText[sideNames.Length];
		for(int i=0;i<_Left_or_Right.Length;i++){
			GameObject tempObj = new GameObject("Side_" + i);
			tempObj.transform.position = new Vector3(0.1f+i*0.2f, 0.25f, 10);
			tempObj.transform.parent = gameObject.transform;
			_Left_or_Right[i] = tempObj.AddComponent<GUIText>();
			_Left_or_Right[i].text = sideNames[i];
			tempObj.SetActive(false);
		}
		// The back button keeps the prefab's 128x128 inset.
		_backBTN.transform.parent = gameObject.transform;
		_backBTN.SetActive(false);
		_backBTN.transform.position = new Vector3(0.75f,0.42f,12);
		_backBTN_texture = _backBTN.GetComponent<GUITexture>();
	}
	public void showSetting(bool V){
		for(int i=0;i<forgroundOptionImages.Length;i++){
			forgroundOptionImages[i].gameObject.SetActive(V);
		}
		for(int i=0;i<_Left_or_Right.Length;i++){
			_Left_or_Right[i].gameObject.SetActive(V);
		}
		ForgroundIsShowing = V;
		_backBTN.SetActive(V);
	}
	/// <summary>
	/// Sized as BackGround_MenuManager sizes its previews: at 1280x720 with ratio 0.048 the font
	/// is 61 and a preview 183 by 117.
	/// </summary>
	public void changeAllScaleOnce(float ratio){
		for(int i=0;i<_Left_or_Right.Length;i++){
			_Left_or_Right[i].fontSize = (int)(Screen.width*ratio);
		}
		for(int i=0;i<forgroundOptionImages.Length;i++){
			forgroundOptionImages[i].pixelInset = new Rect(forgroundOptionImages[i].pixelInset.x
				,forgroundOptionImages[i].pixelInset.y
					,3*(int)(Screen.width*(ratio))
					,(int)(3.4f*(Screen.height*(ratio))));
		}
	}
	public void ChooseLeftorRight(int i){
		_forgroundManager.ChangeSide(i);
	}
	public void ChooseForGround(int i){
		_forgroundManager.ChangeForground(i);
	}
	public void Back_FUNC(){
		showSetting(false);
		_mainMenuS.showMainMenu(true);
	}
}
