using UnityEngine;
using System.Collections.Generic;

/* Name:        FishGui.cs
 * Description: Class for controlling GUI behavior.
 * NOTE       : Projects names and labels need to be change depend in which apps you are making. 
 */ 

public class FishGui : TouchManager {
    /// <summary>
    /// Settings menu drawn with immediate-mode GUI; which panel appears is decided each OnGUI call
    /// by the showGui, _mainMenuIsShowing, _fishSettingIsShowing and _BGSettingIsShowing flags.
    /// </summary>
    Texture2D test;
	public bool showGui		= false;
	public GUISkin mySkin;

    private string path = "Fish-Project/Texture/thumbs/f";

	private GameObject _waterFX_gameObject;
	private DateManager _dateTime;
	private Texture2D _backImage;
	private Texture2D[] _bgTextures;
	private Texture2D[] _fishTexArr;
	private Texture _seaofGiants;
	private Texture2D _scifi_lwp;
	private Texture _highlight;
	private BGManager _BGManager;
	private FishManager _fishManagerS;
	private List<GameObject> _spawnPointList;
	private LightShaftManager _lightManagerS;
	private ForgroundManager _forManagerS;

	private int _h;
	private int _w;
	private int offsetYLeft;
	private int offsetXLeft;
	private int offsetYRight;
	private int offsetXRight;
	private int thumbW;
	private int thumbH;
	private int menuBTN_w;
	private int menuBTN_h;
	private int size300;
	private int size400h;
	private int size200w;
	private int size143h;
	private int size90h;
	private int size50h;
	private int thumbWQuarter;
	private int fishThumb_Wtop;
	private int backBTN_offsetX;
	private int backBTN_offsetY;
	private int screenBGScrollWidth;
	private int size250w;
	private int size200h;
	private int offSet;

	private Vector2 scrollViewVector		= Vector2.zero;
	private Vector2 scrollViewVectorMainMenu= Vector2.zero;
	private Vector2 scrollViewFishSetting	= Vector2.zero;
	private Vector2 scrollViewBGSetting	    = Vector2.zero;


	private float vSroll = 0.0f;
	private bool isWaterFXON = true;
	private bool isDateShowing = true;
	private bool _mainMenuIsShowing = true;
	private bool _fishSettingIsShowing = false;
	private bool _BGSettingIsShowing   = false;
	private bool[] _fishShowingArr = new bool[10];
	/// <summary>
	/// Values index _fishTexArr, so each must stay in 0..56; slot i holds the kind for spawn point
	/// i.
	/// </summary>
	private int[]  _fishtypeArr = new int[] {7, 3, 5, 6, 1, 2, 4, 7, 6, 3}; //default fish for first 10 spawn point
	private int _fishNumThatIsSelected = 1;
	private int fishThumbW = 141;
	private int fishThumbH = 106;
    // >>>> Different app for different info (labels) <<<<<<<<<< 
	private string[] mainMenuDescription =  new string[]{ "Fishes setting", 
														  "Background setting", 
														  "Show water effect", 
														  "Show date & time", 
														  "Try our free games & live wallpapers",  
														  "Change lighting style",
														  "\"Sea of Giants\": top rated adventure game",
														  "https://play.google.com/store/apps/details?id=com.galnorix.games.seaOfGiants",
														  "https://play.google.com/store/apps/details?id=com.galnorix.spacecitylite",
                                                          "Forground setting"};
	
    void Awake() {
		_lightManagerS   = gameObject.GetComponent<LightShaftManager>();
		_forManagerS	= gameObject.GetComponent<ForgroundManager>();
		_highlight       = Resources.Load("highligh_sq") as Texture;
        _waterFX_gameObject  = GameObject.Find ("DaylightWater");
        _dateTime            = GameObject.Find ("MainMenu_GUIElements").GetComponent<DateManager>();
		_fishManagerS        = gameObject.GetComponent<FishManager>(); //get access to FishManager
		// Shares the same list instance FishManager fills in its Awake, so FishManager's Awake
		// must already have run for the list to hold all ten points.
		_spawnPointList	= _fishManagerS.SpawnPoint; //get all 10 spawnpoints
        for (int i = 0;  i < _fishtypeArr.Length; i++) { //show the first 5 spawn points (fish), hide the rest
            if (i < 5) {
                _fishShowingArr[i] = true;
            }
            else {
                _fishShowingArr[i] = false;
            }
        }

        _backImage = Resources.Load("back") as Texture2D;
		// Index i of this array maps to theme i + 1 sent to BGManager in showBGSetting.
		_bgTextures     = new Texture2D[11]; // 11 textures in total
		string str = "sc_under_water";  // file is named sc_under_water_0x
		for (int i = 0; i < 11; i++) { //loop thru all 11 files
			string str2 = "";
			// File names follow index + 1 with no suffix for the first: i = 0 gives
			// "sc_under_water", i = 1 gives "sc_under_water_02", i = 9 gives "sc_under_water_10".
			if(i == 0) {str2 = str; } //name is sc_under_watter ( for the first index), else sc_under_water_0x
			else if (i < 9 && i > 0) { str2 = str + "_0" + (i + 1);}
			else if (i >= 9) {str2 = str + "_" + (i + 1);}
			_bgTextures[i]  = Resources.Load (str2) as Texture2D; }
        _BGManager    = GameObject.Find ("en_bg01").GetComponent<BGManager> (); //accessBGManager
        _seaofGiants  = Resources.Load("sea_of_giants") as Texture;
        _scifi_lwp    = Resources.Load ("LWP_scifi") as Texture2D;
       
        // Thumbnails are loaded as path + 1 through path + 57, so _fishTexArr[k] is file k + 1.
        _fishTexArr   = new Texture2D[57]; 
        for (int i = 0; i < 57; i++) { //loop thru all the fish thumbs
            string number = (i + 1).ToString(); 
            _fishTexArr[i] = Resources.Load(path + number) as Texture2D; }
    }

    /// <summary>
    /// Builds a fish of the stored kind at every spawn point and hides the ones marked hidden.
    /// </summary>
    void loadDefaultFishes () {
        for (int i = 0; i < 10; i++) { 
            spawn_script fishBody = _spawnPointList[i].GetComponent<spawn_script>(); //retreive fishbody scipt from spawn object
            fishBody.createFish(_fishtypeArr[i]); //create fish
            if (_fishShowingArr[i] == false) {
                fishBody.enableFishBody(false);
            }
        }
    }
    #region description

    // Use this for initialization
    void Start () {
	
		// All GUI sizes are fractions of the screen captured once here, so a later resolution or
		// orientation change is not reflected. For example on 1280x720, menuBTN_w = 332 and
		// menuBTN_h = 50.
		_h				= Screen.height;
		_w				= Screen.width;

		//different sizes for differents GUI buttons
		offsetYLeft 	= (int) (_h * 0.1f);
		offsetXLeft 	= (int) (_w * 0.12f);

		offsetYRight	= (int) (_h * 0.1f);
		offsetXRight	= (int) (_w - _w * 0.34f);

		thumbW			= (int) (_w - _w * 0.2f);
		thumbH			= (int) (_h * 0.21f);

		menuBTN_w		= (int) (_w * 0.26f);
		menuBTN_h		= (int) (_h * 0.07f);
		size300			= (int) (_w * 0.3f);
		size400h 		= (int) (_h * 0.66f);
		size200w		= (int) (_w * 0.2f);
		size250w		= (int) (_w * 0.24f);
		size143h		= (int) (_h * 0.24f);
		size90h 		= (int) (_h * 0.15f);

		thumbWQuarter 	= (int) (thumbW * 0.25f);
		fishThumb_Wtop 	= (int) (thumbW * 0.3f);
		size50h	 		= (int)	(_h * 0.09);

		backBTN_offsetX = (int) (_w * 0.7f);
		backBTN_offsetY = (int) (_h * 0.5f);
		screenBGScrollWidth = (int) (_w * 0.7f);
		size200h = (int) (_h * 0.33f);

		offSet			= (int) (_h * 0.02f);
		loadDefaultFishes();
	}
    #endregion

    // Update is called once per frame
    void Update () {}

    #region Water and Date
    void turnOffWaterFX(bool condition) {
        // Only writes the renderer flag when it differs from the requested state.
        if (_waterFX_gameObject != null && condition == true && !_waterFX_gameObject.renderer.enabled) {
            _waterFX_gameObject.renderer.enabled = true;
        }
        else if (_waterFX_gameObject != null && condition == false && _waterFX_gameObject.renderer.enabled) {
            _waterFX_gameObject.renderer.enabled = false;
        }
    }
    void turnOffDateTime(bool condition) {
        _dateTime.ShowTimeAndDate = condition;
    }
    #endregion

    //MAIN
    void OnGUI() {
		// Each open panel is redrawn on every GUI event, so button presses take effect in the
		// event pass that detects them.
		if (showGui == true) { //or able to pass by condition
			GUI.skin = mySkin; //set class mySkin
			//Show and create several GUI objects
			if (_mainMenuIsShowing) {
				createMainMenu();
			}
			
			if (_fishSettingIsShowing) {
				showFishSetting();
			}
			if (_BGSettingIsShowing){
				showBGSetting();
			}

		}
	}

	private void createFishScrollThumbs(){ //show GUI objects to create fish scroll thumb

		// Content width of 15 thumbnails matches the widest row drawn in CreatFishThumbsGUIBTN;
		// four rows give the 4 * thumbH height.
		scrollViewVector = GUI.BeginScrollView( new Rect(offsetXLeft, 4 * offsetYLeft, 
		                                                 Screen.width/2, (int) (Screen.height/2.2f)),
		                                                 scrollViewVector, 
		                                                 new Rect(0 , 0, 
		                                                          15 * thumbWQuarter, 4*thumbH)); 

		CreatFishThumbsGUIBTN(); // show fishes thumb
		GUI.EndScrollView();

		if(GUI.Button (new Rect(backBTN_offsetX, backBTN_offsetY, size200w, size200w), _backImage)){ //show button back
			_fishSettingIsShowing 	= false;
			_mainMenuIsShowing		= true;
		}

	}
	//get all the fish thumb texture and put thems into GUI buttons (-thumbs) and Textures (-button)
	private void CreatFishThumbsGUIBTN() {
		int offsetW = 0;
		
		//57 thumbs ------------------------- 4 rows --------------------------------------
		for(int i = 1; i < 16; i++) { //for 15 items in the first row  with for creating buttons
			// The texture index passed on is the button's position in the grid, so it becomes the
			// kind stored for the selected fish.
			if ( GUI.Button(new Rect(offsetW + (i-1) * thumbWQuarter, 0, thumbWQuarter, thumbH), _fishTexArr[i-1] )) {
				changeFishTopMenu(i-1);
			}
		}

		for(int i = 16; i < 31; i++) { //for 30 thumbs in the second row
			if ( GUI.Button(new Rect(offsetW + (i-16) * thumbWQuarter, thumbH, thumbWQuarter, thumbH), _fishTexArr[i-1] )) {
				changeFishTopMenu(i-1);
			}
		}

		for(int i = 31; i < 46; i++) { //for 46 thumbs in the third row
			if ( GUI.Button(new Rect(offsetW + (i-31) * thumbWQuarter, 2 * thumbH, thumbWQuarter, thumbH), _fishTexArr[i-1] )) {
				changeFishTopMenu(i-1);
			}
		}

		for(int i = 46; i < 58; i++) { //for 57 thumbs in the fourth row
			if ( GUI.Button(new Rect(offsetW + (i-46) * thumbWQuarter, 3 * thumbH, thumbWQuarter, thumbH), _fishTexArr[i-1] )) {
				changeFishTopMenu(i-1);
			}
		}
	}
	
	private void createMainMenu(){
		//Box that contains all buttons
		
		//[[ >>>> different different buttons and labels depends in what app or project <<<< ]]

		//box
		GUI.Box(new Rect(offsetXLeft,offsetYLeft, menuBTN_w, 6 * menuBTN_h + 5 * offSet),"Change setting"); //(pos, width, height, "Change seting")
		//button 1
		if(GUI.Button (new Rect(offsetXLeft, offsetYLeft + menuBTN_h + offSet, menuBTN_w, menuBTN_h),mainMenuDescription[0])) {
			// Switching flags here hides the main menu from the next GUI event on, while the rest
			// of this pass still draws.
			_mainMenuIsShowing 		= false;
			_fishSettingIsShowing 	= true;
		}
		//button 2
		if(GUI.Button (new Rect(offsetXLeft, offsetYLeft + 2 * menuBTN_h + 2 * offSet, menuBTN_w, menuBTN_h),mainMenuDescription[1])) {
			_mainMenuIsShowing   = false;
			_BGSettingIsShowing  = true;
		}
		//button 3
		if(GUI.Button (new Rect(offsetXLeft, offsetYLeft + 3 * menuBTN_h + 3 * offSet, menuBTN_w, menuBTN_h),mainMenuDescription[5])) {
			_mainMenuIsShowing   = false;
			_lightManagerS.ShowShaftOfLight = true;
		}
        
        //button 4
        if(GUI.Button (new Rect(offsetXLeft, offsetYLeft + 4 * menuBTN_h + 4 * offSet, menuBTN_w, menuBTN_h),mainMenuDescription[9])) {
            _mainMenuIsShowing   = false;
            _forManagerS.ShowBushSetting = true;
        }
		//button 5
		if(GUI.Button (new Rect(offsetXLeft, offsetYLeft + 5 * menuBTN_h + 5 * offSet, menuBTN_w, menuBTN_h), "Randomize setting ")) {
			_mainMenuIsShowing   = false;
			_forManagerS.ShowBushSetting = true;
		}
		//button 6																//water effect setting 
		isWaterFXON = GUI.Toggle(new Rect(offsetXLeft, offsetYLeft + 6 * menuBTN_h + 6 * offSet, menuBTN_w, menuBTN_h), isWaterFXON, mainMenuDescription[2]);
		isDateShowing = GUI.Toggle(new Rect(offsetXLeft, offsetYLeft + 7 * menuBTN_h + 7 * offSet, menuBTN_w, menuBTN_h), isDateShowing,  mainMenuDescription[3]);
		turnOffWaterFX(isWaterFXON);
		turnOffDateTime(isDateShowing);

		//create a box on right side client
		GUI.Box(new Rect(offsetXRight , offsetYRight, size300, size90h), mainMenuDescription[4]);
		//Begining for a group
		GUI.BeginGroup(new Rect(offsetXRight, offsetYRight + size90h, size300, size400h));
		//two more buttons on the right side client
		if(GUI.Button (new Rect( 0, 0, size300, size143h), _seaofGiants)) {
			Application.OpenURL(mainMenuDescription[7]);
		}
		if(GUI.Button (new Rect(0, size143h, size300, size143h), _scifi_lwp)) {
			Application.OpenURL(mainMenuDescription[8]);
		}
		GUI.EndGroup();//End group
		
		// The height is passed as a float while the other sizes are precomputed ints.
		if(GUI.Button (new Rect((int) (_w * 0.5f), (int) (_h * 0.83f), size200w, _h * 0.09f), "Hide Setting")) {
			showGui 				= false;
			_fishSettingIsShowing 	= false;
			_BGSettingIsShowing 	= false;
			_mainMenuIsShowing		= false;
			_lightManagerS.ShowShaftOfLight = false;
		}
	}
	
	private void showFishSetting (){ //create buttons to show/hide fishes in scean and change to other fish types
		// One column per spawn point; content width is 10 columns so the view scrolls on narrow
		// screens.
		scrollViewFishSetting = GUI.BeginScrollView(  new Rect(0,  offsetYLeft, 
		                                                   Screen.width, thumbH + size50h ),
		                                                   scrollViewFishSetting, 
		                                                   new Rect(0 , 0, 
		                                                   10 * fishThumb_Wtop, thumbH)); 

		_fishShowingArr[0] = GUI.Toggle(new Rect(0, 0, fishThumb_Wtop, menuBTN_h), _fishShowingArr[0], "    Show fish 1 ");
		_fishShowingArr[1] = GUI.Toggle(new Rect(1 * fishThumb_Wtop, 0, fishThumb_Wtop, menuBTN_h), _fishShowingArr[1], "    Show fish 2 ");
		_fishShowingArr[2] = GUI.Toggle(new Rect(2 * fishThumb_Wtop, 0, fishThumb_Wtop, menuBTN_h), _fishShowingArr[2], "    Show fish 3 ");
		_fishShowingArr[3] = GUI.Toggle(new Rect(3 * fishThumb_Wtop, 0, fishThumb_Wtop, menuBTN_h), _fishShowingArr[3], "    Show fish 4 ");
		_fishShowingArr[4] = GUI.Toggle(new Rect(4 * fishThumb_Wtop, 0, fishThumb_Wtop, menuBTN_h), _fishShowingArr[4], "    Show fish 5 ");
		_fishShowingArr[5] = GUI.Toggle(new Rect(5 * fishThumb_Wtop, 0, fishThumb_Wtop, menuBTN_h), _fishShowingArr[5], "    Show fish 6 ");
		_fishShowingArr[6] = GUI.Toggle(new Rect(6 * fishThumb_Wtop, 0, fishThumb_Wtop, menuBTN_h), _fishShowingArr[6], "    Show fish 7 ");
		_fishShowingArr[7] = GUI.Toggle(new Rect(7 * fishThumb_Wtop, 0, fishThumb_Wtop, menuBTN_h), _fishShowingArr[7], "    Show fish 8 ");
		_fishShowingArr[8] = GUI.Toggle(new Rect(8 * fishThumb_Wtop, 0, fishThumb_Wtop, menuBTN_h), _fishShowingArr[8], "    Show fish 9 ");
		_fishShowingArr[9] = GUI.Toggle(new Rect(9 * fishThumb_Wtop, 0, fishThumb_Wtop, menuBTN_h), _fishShowingArr[9], "    Show fish 10 ");

		// Besides drawing, this loop keeps each fish's active state in step with its toggle on
		// every GUI event.
		for(int i = 0; i < 10; i++) { //for 10 fishes
			if(GUI.Button(new Rect(i * (fishThumb_Wtop), menuBTN_h, fishThumb_Wtop, thumbH), "")) {
				_fishNumThatIsSelected = i;
			}
			spawn_script script = _spawnPointList[i].GetComponent<spawn_script>();  
			
			// Showing a fish again also reapplies its stored kind, so a change made while it was
			// hidden appears once it is shown.
			if(_fishShowingArr[i] == false && script._fishBody.active == true ) {
				script.enableFishBody( _fishShowingArr[i] );
			}
			else if(_fishShowingArr[i] == true && script._fishBody.active == false ) {
				script.enableFishBody( _fishShowingArr[i] );
				script.changeFishBody( _fishtypeArr[i] );
			}

            // Graphics.DrawTexture is only valid during the repaint event, so highlight and
            // thumbnail drawing is limited to it.
            if (Event.current.type.Equals(EventType.Repaint)) {
                if( _fishNumThatIsSelected == i ) {
                    Graphics.DrawTexture(new Rect(i * (fishThumb_Wtop), menuBTN_h - 17, fishThumb_Wtop, thumbH), _highlight); }
                Graphics.DrawTexture(new Rect(i * (fishThumb_Wtop) + 40, menuBTN_h - 4, fishThumbW, fishThumbH), _fishTexArr[_fishtypeArr[i]]);
            }
		}
		GUI.EndScrollView();
      
        createFishScrollThumbs();
	}
	
	/// <summary>
	/// Content width fits all 11 backgrounds side by side.
	/// </summary>
	private void showBGSetting () { //show huge scroll to let user onlick to pick other background
		scrollViewBGSetting = GUI.BeginScrollView(new Rect(offsetXLeft, offsetYLeft, 
		                                                   screenBGScrollWidth, size200h + size50h), 
		                                                   scrollViewBGSetting, 
		                                                   new Rect(0 , 0, 
		                                                            11 * size250w, menuBTN_h + 2 * thumbH + size50h)); 
		
		for(int i = 0; i < 11; i++) {
			if(GUI.Button(new Rect(i * size250w, 0, size250w, size200h), _bgTextures[i]) ) {
				// Theme numbers are 1-based: button i sends i + 1. DontRequireReceiver keeps a
				// missing handler from raising an error.
				_BGManager.SendMessage("ChangeBGTheme", ( i+ 1 ), SendMessageOptions.DontRequireReceiver);
			}
		} 
		
		GUI.EndScrollView();
		
		if(GUI.Button (new Rect(backBTN_offsetX, backBTN_offsetY + size50h, size200w, size200w), _backImage)){
			_BGSettingIsShowing 	= false;
			_mainMenuIsShowing		= true;
			 }
	}
	
	private void changeFishTopMenu(int textureNum){ //change the selected fish's texture to differnt texture
		// The choice is always remembered; the visible fish is only rebuilt if it is shown,
		// otherwise showFishSetting applies it when the fish is next enabled.
		_fishtypeArr[_fishNumThatIsSelected] =  textureNum; //set the selected fish based on textureNum
		spawn_script script = _spawnPointList[_fishNumThatIsSelected].GetComponent<spawn_script>(); //retreive fishbody scipt from spawn object
        if(_fishShowingArr[_fishNumThatIsSelected] ) script.changeFishBody(textureNum);
	}

	public void hideLightingSetting () { //method to access from touch manager
        _lightManagerS.ShowShaftOfLight = false;
        _mainMenuIsShowing = true;
	}
    public void hideForSetting () {
        _forManagerS.ShowBushSetting = false;
        _mainMenuIsShowing = true;
    }
    #region TurnOn, turnOff Gui 
    //Methods to acces from touch manager
    public void TurnOnGUI (string s) {
        showGui= true;
        _mainMenuIsShowing = true;
        _fishSettingIsShowing = false;
        _BGSettingIsShowing = false;
        _forManagerS.ShowBushSetting = false;
        _lightManagerS.ShowShaftOfLight = false;
    }
    public void TurnOffGUI (string s) {
        showGui= false;
        _mainMenuIsShowing = false;
        _fishSettingIsShowing = false;
        _BGSettingIsShowing = false;
        _forManagerS.ShowBushSetting = false;
        _lightManagerS.ShowShaftOfLight = false;
    }
    #endregion
}
