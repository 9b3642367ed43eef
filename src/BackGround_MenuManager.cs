/*
 * Builds a hidden grid of preview thumbnails, one per background resource, plus a back button, and
 * forwards a chosen index to the BGManager on the object named en_bg01. Awake creates the back
 * button and looks up the main menu and background managers; Start then creates the thumbnails and
 * parents and hides everything under this object. showSetting shows or hides the whole panel at
 * once, and Back_FUNC hides it and hands control back to the main menu.
 */
using UnityEngine;

class BackGround_MenuManager : MonoBehaviour {
	
	public bool BGSettingIsShowing = false;
	GameObject _backBTN;
	public GUITexture _backBTN_texture;
	public GameObject prefabs_guiTexture;//use for bg's texture preview 
	Main_MenuManager _mainMenuS;
	BGManager _bgManager;
	public GUITexture[] _guiBGList;//BG textures for preview
	string[] bgTexture = new string[] {"sc_under_water"
		,"sc_under_water_02"
		,"sc_under_water_03"
		,"sc_under_water_04"
		,"sc_under_water_05"
		,"sc_under_water_06"
		,"sc_under_water_07"
		,"sc_under_water_08"
		,"sc_under_water_09"
		,"sc_under_water_10"
		,"sc_under_water_11"
		,"sc_under_water_12"
		,"sc_under_water_13"
		,"sc_under_water_14"
		,"sc_under_water_15"
		,"sc_under_water_16"
		,"sc_under_water_17"
		,"sc_under_water_18"};
	/// <summary>
	/// Horizontal step between thumbnails, in the same viewport units as their positions.
	/// </summary>
	float offsetX = 0.14f;
	void Awake(){
		_backBTN = Instantiate(Resources.Load("Back_BTN"),Vector3.zero,Quaternion.identity) as GameObject;
		_mainMenuS =  GameObject.Find("MainMenu_GUIElements").GetComponent<Main_MenuManager>();
		_bgManager = GameObject.Find("en_bg01").GetComponent<BGManager>();//bg object
	}
	void Start () {
		_guiBGList = new GUITexture[bgTexture.Length];
		for(int i=0;i<_guiBGList.Length;i++){
			Vector3 tempVector = Vector3.zero;
			// Six thumbnails per row, with rows at heights 0.13, 0.34 and 0.54; for example i = 8
			// lands in the second row, column 2, at x = 0.1 + 2*0.14 = 0.38.
			if(i<6){
				tempVector = new Vector3(0.1f+i*offsetX, 0.13f, 7);
			}else if(i>=6 && i<12){
				tempVector = new Vector3(0.1f+(i-6)*offsetX, 0.34f , 7);
			}else if(i>=12 && i<18){
				tempVector = new Vector3(0.1f+(i-12)*offsetX, 0.54f, 7); 
			}
			
			GameObject tempObj = Instantiate(prefabs_guiTexture,tempVector,Quaternion.identity) as GameObject;
			_guiBGList[i] = tempObj.GetComponent<GUITexture>();
			_guiBGList[i].texture = Resources.Load(bgTexture[i]) as Texture;
			_guiBGList[i].transform.parent = gameObject.transform;
			_guiBGList[i].gameObject.SetActive(false);
		}
		if(_backBTN){
			_backBTN.transform.parent = gameObject.transform;
			_backBTN.SetActive(false);
			_backBTN.transform.position = new Vector3(0.75f,0.42f,12);
			_backBTN_texture = _backBTN.GetComponent<GUITexture>();
		}
		
	}
	void showSetting(bool V){
		
		for(int i=0;i<_guiBGList.Length;i++){
			_guiBGList[i].gameObject.SetActive(V);
		}
		BGSettingIsShowing = V;
		_backBTN.SetActive(V);
	}
	/// <summary>
	/// Sizes every thumbnail from the screen: width is 3 times the truncated Screen.width*ratio and
	/// height truncates 3.4*Screen.height*ratio, so at 1280x720 with ratio 0.05 that gives 3*64 =
	/// 192 by 122. The back button's current inset is scaled by 1.2 when the screen is wider than
	/// 1280 pixels and by 0.76 otherwise, so each further call compounds its size.
	/// </summary>
	public void changeAllScaleOnce(float ratio){
		for(int i=0;i<_guiBGList.Length;i++){
			_guiBGList[i].pixelInset = new Rect(_guiBGList[i].pixelInset.x
				,_guiBGList[i].pixelInset.y
					,3*(int)(Screen.width*(ratio))
					,(int)(3.4f*(Screen.height*(ratio))));
		}
		bool IsHigher1280 = false;
		if(Screen.width>1280){
			IsHigher1280 = true;
		}
		
		Rect tempRect ;
		Vector3 tempPosition = Vector3.zero;
		if(IsHigher1280)
		{
			tempRect = new Rect(_backBTN_texture.pixelInset.x
				,_backBTN_texture.pixelInset.y
				,(int)(_backBTN_texture.pixelInset.width*1.2f)
				,(int)(_backBTN_texture.pixelInset.height*1.2f));
			tempPosition = new Vector3(0.78f,0.69f,12);
		}
		else 
		{
			tempRect = new Rect(_backBTN_texture.pixelInset.x
				,_backBTN_texture.pixelInset.y
				,(int)(_backBTN_texture.pixelInset.width*0.76f)
				,(int)(_backBTN_texture.pixelInset.height*0.76f));
			tempPosition = new Vector3(0.81f,0.69f,12);			
		}
		
		_backBTN_texture.pixelInset = tempRect;
		_backBTN.gameObject.transform.position = tempPosition;
	}
	//Change BG using BGManager
	public void ChangeBG(int _num){
		if(_num < TouchManager.NumOfBGAvailable){
			_bgManager.ChangeBGTheme(_num + 1);
		}
	}
	
	void Back_FUNC(){
		showSetting(false);
		_mainMenuS.showMainMenu(true);
	}
}
