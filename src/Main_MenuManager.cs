using UnityEngine;

/// <summary>
/// Builds the main touch menu: one GUIText per entry over a dark backdrop. TouchManager sizes the
/// entries and sends a tap on entry i as MAIN_MANU_FUNC_ plus i.
/// </summary>
public class Main_MenuManager : MonoBehaviour {
	
	public bool MainMenuIsShowing = true;
	public bool IS_RAND_ON = false;
	public GUIText[] _guiListLeft;
	public GameObject dark_rect;
	BGManager _bgManager;
	DateManager _dateManager;
	GameObject _fishMenu;
	GameObject _bgMenu;
	GameObject _lightMenu;
	GameObject _forgroundMenu;
	string[] menuDescription = new string[] {"Fishes setting"
		,"Background setting"
		,"Change lighting style"
		,"Forground setting"
		,"Show date & time"
		,"Randomize daily"};
	float offsetY = 0.09f;
	
	/// <summary>
	/// Runs in Awake because TouchManager reads _guiListLeft in its Start.
	/// </summary>
	void Awake(){
		dark_rect = new GameObject("dark_rect");
		dark_rect.AddComponent<GUITexture>().texture = Resources.Load("dark_rect") as Texture;
		dark_rect.transform.position = new Vector3(0.2f,0.33f,0);
		dark_rect.transform.parent = gameObject.transform;
		_guiListLeft = new GUIText[menuDescription.Length];
		for(int i=0;i<_guiListLeft.Length;i++){
			GameObject tempObj = new GameObject("MainMenu_" + i);
			tempObj.transform.position = new Vector3(0.05f, 0.95f-i*offsetY, 1);
			tempObj.transform.parent = gameObject.transform;
			_guiListLeft[i] = tempObj.AddComponent<GUIText>();
			_guiListLeft[i].text = menuDescription[i];
		}
		_bgManager = GameObject.Find("en_bg01").GetComponent<BGManager>();
		_dateManager = gameObject.GetComponent<DateManager>();
		_fishMenu = GameObject.Find("FishMenu_GUIElements");
		_bgMenu = GameObject.Find("BackGround_GUIElements");
		_lightMenu = GameObject.Find("ShaftLight_GUIElements");
		_forgroundMenu = GameObject.Find("Forground_GUIElements");
	}
	
	public void showMainMenu(bool V){
		for(int i=0;i<_guiListLeft.Length;i++){
			_guiListLeft[i].gameObject.SetActive(V);
		}
		dark_rect.SetActive(V);
		MainMenuIsShowing = V;
	}
	
	/// <summary>
	/// Hides the main menu and shows a settings page.
	/// </summary>
	void openSetting(GameObject _menu){
		showMainMenu(false);
		_menu.SendMessage("showSetting",true,SendMessageOptions.DontRequireReceiver);
	}
	void MAIN_MANU_FUNC_0(){
		openSetting(_fishMenu);
	}
	void MAIN_MANU_FUNC_1(){
		openSetting(_bgMenu);
	}
	void MAIN_MANU_FUNC_2(){
		openSetting(_lightMenu);
	}
	void MAIN_MANU_FUNC_3(){
		openSetting(_forgroundMenu);
	}
	//the form without a value flips the date
	void MAIN_MANU_FUNC_4(){
		_bgManager.SendMessage("showDate",SendMessageOptions.DontRequireReceiver);
	}
	void MAIN_MANU_FUNC_5(){
		_dateManager.DO_RANDOMIZE_DAILY = !_dateManager.DO_RANDOMIZE_DAILY;
	}
	//DateManager sends this when the weekday changes
	void randomWallpaper(){
		_bgManager.SendMessage("ChangeBGThemeRandom",SendMessageOptions.DontRequireReceiver);
	}
}
