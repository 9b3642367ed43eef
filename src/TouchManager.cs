/*
 * Turns a tap into menu actions. Each frame Update builds a screen point and passes it to two
 * routing methods, and only one of them acts, depending on Application.isEditor. In the editor the
 * point comes from the mouse; on a device it comes from coordinates passed as strings to getTouchX
 * and getTouchY. For each menu whose showing flag is set, the router sizes that menu's fonts once,
 * hit-tests its GUI elements against the point and forwards a hit through SendMessage with the
 * element's index. The static IS_TAPPED flag ties these steps together: a tap raises it, a hit
 * lowers it, and the end of the frame lowers it once tap_rate seconds have passed since the last
 * hit.
 */
using UnityEngine;

public class TouchManager : MonoBehaviour {
	/// <summary>
	/// Static, so every TouchManager instance shares it and outside code can set it. Update reads
	/// it to decide whether this frame carries a tap.
	/// </summary>
	public static bool IS_TAPPED = false;
	
	public static int NumOfFishAvailable = 17;
	public static int NumOfBGAvailable = 7;

	/// <summary>
	/// Seconds after the last handled hit during which Update leaves IS_TAPPED as it is. After
	/// that, a tap that hit nothing is dropped at the end of its frame.
	/// </summary>
	private const float tap_rate = 0.5f;

	public GUISkin _mySkin;
	
	/// <summary>
	/// _x and _y keep the last raw strings passed to getTouchX and getTouchY.
	/// </summary>
	string _x;
	string _y;
	private Main_MenuManager _MG;
	private Transform _MainMenuGui;
	
	/// <summary>
	/// Start replaces this with the main menu manager's left list. Its order sets the index i that
	/// becomes the suffix of MAIN_MANU_FUNC_.
	/// </summary>
	public GUIText[] MAIN_MENU;
	
	private bool showWater = false;
	
	
	private LightShaft_MenuManager _lightShaftS;
	
	
	/// <summary>
	/// Screen size captured once in Start. showWarning_forPortrait sizes its box from these values,
	/// not from the current size.
	/// </summary>
	private int _hh;
	private int _ww;
	
	
	private BackGround_MenuManager _bgS;
	
	
	private Fourground_MenuManager _ForG;
	
	
	private fish_MenuManager _fishS;
	
	
	private MainMenuRightSide_MenuManager _rightSideS;



	// Use this for initialization
	void Awake () {
		// Caches the menu managers by GameObject name. Start then reads _MG, which works because
		// Unity runs every Awake before any Start. GameObject.Find returns null when no active
		// object has the name.
		_MainMenuGui = GameObject.Find("MainMenu_GUIElements").GetComponent<Transform>();
		_lightShaftS = GameObject.Find("ShaftLight_GUIElements").GetComponent<LightShaft_MenuManager>();
		_MG = _MainMenuGui.gameObject.GetComponent<Main_MenuManager>();

		_bgS = GameObject.Find("BackGround_GUIElements").GetComponent<BackGround_MenuManager>();
		_ForG = GameObject.Find("Forground_GUIElements").GetComponent<Fourground_MenuManager>();
		_fishS = GameObject.Find("FishMenu_GUIElements").GetComponent<fish_MenuManager>();
	}

	/// <summary>
	/// Time.time of the last handled hit. It starts at 0, so during the first tap_rate seconds of
	/// play a missed tap is also kept.
	/// </summary>
	float lastTap=0;
	

	
	
	
	/// <summary>
	/// Start sets this to Landscape, and only compareScreenRes changes it afterwards.
	/// </summary>
	public ScreenAndroid _currentOrientation;
	
	void Start () {
		MAIN_MENU = _MG._guiListLeft;
		_currentOrientation = ScreenAndroid.Landscape;
		_hh = Screen.height;
		_ww = Screen.width;
		
		testT = "ss";
		
		_x = "0";
		_y = "0";
		
		rawX= 0;
		rawY=0;
		touchX=0;
		touchY =0;
		
		// Overrides the 0.033 field initializer, so menus are sized at 0.048 of the screen width.
		// At width 1280 a main menu entry gets font size 61.
		ratio = 0.048f;

	}
	

	
	
	void OnGUI()
	{
		// The skin is applied before drawing, so the portrait warning box uses it.
		GUI.skin = _mySkin;
		showWarning_forPortrait();
	}
	
	/// <summary>
	/// One flag per menu. Each menu's font sizing runs at most once, because nothing in this class
	/// sets these flags back to false.
	/// </summary>
	private bool IS_FONT_SIZE_SET_Main = false;
	private bool IS_FONT_SIZE_SET_BGSetting = false;
	private bool IS_FONT_SIZE_SET_LightSetting = false;
	private bool IS_FONT_SIZE_SET_Forground = false;
	private bool IS_FONT_SIZE_SET_FishSetting = false;
	
	private bool IS_FONT_SIZE_SET_RightSideSetting = false;
	
	
	/// <summary>
	/// Fraction of Screen.width used as the font size for main menu entries, and passed to each
	/// other menu's resize method.
	/// </summary>
	public float ratio = 0.033f;
	
	void Update () {


		// In the editor a mouse release stands in for a tap. On a device getTouchY raises
		// IS_TAPPED instead.
		if(Application.isEditor){
			if (Input.GetMouseButtonUp(0))
			{
				IS_TAPPED = true;
			}
		}	


		Vector3 cur = Vector3.zero;
		
		// The first else belongs to the inner if and the second to the outer one. With no tap the
		// point is zero, and that point is still hit-tested below.
		if(IS_TAPPED)
		if(Application.isEditor){	
			cur = Input.mousePosition;
		}else{
			cur = new Vector3(touchX,touchY,0);
		}
		else{
			cur = Vector3.zero;
		}
		
		
		// Both routers are called every frame, but each acts only when Application.isEditor
		// matches its own side.
		touchCanBeUsed(cur);

		insideUnityEditor(cur);

		
		// Within tap_rate of the last hit the flag is left alone, so a missed tap can carry into
		// later frames. Example: after a hit at 10.0, a tap that misses at 10.2 stays raised until
		// the end of the first frame at or after 10.5.
		if(Time.time < lastTap + tap_rate) {
			}
		else IS_TAPPED = false;
		
	}
	
	
	/// <summary>
	/// Device-side router. These locals hide the fields cached in Awake and are looked up again by
	/// name on every call. Clearing IS_TAPPED on a hit does not stop later checks in the same call,
	/// because cur is already fixed, so overlapping elements or menus shown together can each
	/// receive the same tap.
	/// </summary>
	private void touchCanBeUsed(Vector3 cur) {
		Main_MenuManager _MG = GameObject.Find("MainMenu_GUIElements").GetComponent<Main_MenuManager>();
		LightShaft_MenuManager _lightShaftS = GameObject.Find("ShaftLight_GUIElements").GetComponent<LightShaft_MenuManager>();
		BackGround_MenuManager _bgS = GameObject.Find("BackGround_GUIElements").GetComponent<BackGround_MenuManager>();
		Fourground_MenuManager _ForG = GameObject.Find("Forground_GUIElements").GetComponent<Fourground_MenuManager>();
		fish_MenuManager _fishS = GameObject.Find("FishMenu_GUIElements").GetComponent<fish_MenuManager>();
		
		if(!Application.isEditor){
			if(_MG.MainMenuIsShowing){
				
				
				// On the first pass each entry is sized at Screen.width * ratio before it is
				// hit-tested.
				for (int i = 0; i < MAIN_MENU.Length;i++) {
					
					
					if(!IS_FONT_SIZE_SET_Main){
						
						MAIN_MENU[i].fontSize =  (int)(Screen.width * ratio);
						
						// The last entry resizes the backdrop and sets the size flag.
						if(i == (MAIN_MENU.Length-1)){
							// Index 7 is enlarged only when it is also the last entry, that is
							// when the list has eight entries. At width 1280, 1.23 times 0.048
							// gives font size 75 instead of 61.
							if(i == 7){
								MAIN_MENU[i].fontSize =  (int)(Screen.width * (ratio * 1.23f));
							}
							GUITexture _dark_rect_set_newSize = _MG.dark_rect.GetComponent<GUITexture>();
							
							int newW = Screen.width;
							// Example at 1280x720: height 1228 (720 * 1024 / 600 in integer math),
							// y -240, x -256 and width 1280.
							int newH = (Screen.height * 1024) / 600;
							int newY = -(Screen.height/3);
							int newX = -(newW/5);
							
							
							_dark_rect_set_newSize.pixelInset = new Rect(newX,newY,newW,newH);
							
							IS_FONT_SIZE_SET_Main = true;
						}	
						
						
						
					}
					
					// Entries are ignored while the manager's IS_RAND_ON is true. A hit on entry i
					// calls MAIN_MANU_FUNC_i on the manager, and with DontRequireReceiver a
					// missing method is skipped without an error.
					if(MAIN_MENU[i].HitTest( cur) && _MG.IS_RAND_ON == false){
						IS_TAPPED = false;
						_MG.SendMessage("MAIN_MANU_FUNC_" + i, SendMessageOptions.DontRequireReceiver);
						lastTap = Time.time;
					}
				}
			}
			
			
			
			/******ShaftLight*******/
			
			
			if(_lightShaftS.LightShaftIsShowing){
				
				
				for (int i = 0; i < _lightShaftS._guiListLeft.Length;i++) {
					// Sizing sits inside the loop, so it runs on the first pass only. With an
					// empty list the menu is never resized.
					if(!IS_FONT_SIZE_SET_LightSetting){
						
						
						_lightShaftS.resizeFontMenu(ratio);
						
						IS_FONT_SIZE_SET_LightSetting = true;
					}
					
					
					if(_lightShaftS._guiListLeft[i].HitTest( cur)){
						IS_TAPPED = false;
						_lightShaftS.SendMessage("MAIN_MANU_FUNC_" + i, SendMessageOptions.DontRequireReceiver);
						lastTap = Time.time;
					}
				}
				
				
				///Back
				if(_lightShaftS._backBTN_texture.HitTest( cur)){
					IS_TAPPED = false;
					_lightShaftS.SendMessage("Back_FUNC", SendMessageOptions.DontRequireReceiver);
					lastTap = Time.time;
				}
			}
			
			
			/*******BackGround******/
			
			
			if(_bgS.BGSettingIsShowing){
				
				
				for (int i = 0; i < _bgS._guiBGList.Length;i++) {
					if(!IS_FONT_SIZE_SET_BGSetting){
						
						
						_bgS.changeAllScaleOnce(ratio);
						
						
						
						
						IS_FONT_SIZE_SET_BGSetting = true;
					}
					
					
					if(_bgS._guiBGList[i].HitTest( cur)){
						IS_TAPPED = false;
						// The element index goes to ChangeBG as its only argument.
						_bgS.SendMessage("ChangeBG",i, SendMessageOptions.DontRequireReceiver);
						lastTap = Time.time;
					}
				}
				
				
				///Back
				if(_bgS._backBTN_texture.HitTest( cur)){
					IS_TAPPED = false;
					_bgS.SendMessage("Back_FUNC", SendMessageOptions.DontRequireReceiver);
					lastTap = Time.time;
				}
			}
			
			
			/********Foreground*******/
			
			if(_ForG.ForgroundIsShowing){
				
				
				for (int i = 0; i < _ForG._Left_or_Right.Length;i++) {
					if(!IS_FONT_SIZE_SET_Forground){
						
						
						_ForG.changeAllScaleOnce(ratio);
						
						
						
						
						IS_FONT_SIZE_SET_Forground = true;
					}
					
					
					if(_ForG._Left_or_Right[i].HitTest( cur)){
						IS_TAPPED = false;
						_ForG.SendMessage("ChooseLeftorRight",i, SendMessageOptions.DontRequireReceiver);
						lastTap = Time.time;
					}
				}
				
				
				
				// Option images are tested separately from the left/right buttons and do no sizing
				// of their own.
				for (int i = 0; i < _ForG.forgroundOptionImages.Length;i++) {
					
					
					
					if(_ForG.forgroundOptionImages[i].HitTest( cur)){
						IS_TAPPED = false;
						_ForG.SendMessage("ChooseForGround",i, SendMessageOptions.DontRequireReceiver);
						lastTap = Time.time;
					}
				}
				
				///Back
				if(_ForG._backBTN_texture.HitTest( cur)){
					IS_TAPPED = false;
					_ForG.SendMessage("Back_FUNC", SendMessageOptions.DontRequireReceiver);
					lastTap = Time.time;
				}
			}
			
			
			/*******fish********/
			
			if(_fishS.FishMenuIsShowing){	
				
				
				// Unlike the other menus, the fish menu is resized through SendMessage outside any
				// loop, so the resize still happens when its lists are empty.
				if(!IS_FONT_SIZE_SET_FishSetting){
					
					
					_fishS.SendMessage("resizeFontMenu",ratio, SendMessageOptions.DontRequireReceiver);
					
					IS_FONT_SIZE_SET_FishSetting = true;
				}
				
				// Read before the arrows are tested. A page change made by an arrow handler during
				// this call does not alter the range tested below.
				PAGE _CurPage = _fishS.CurrentPage;
				
				
				for (int i = 0; i < _fishS._arrows.Length;i++) {	
					if(_fishS._arrows[i].HitTest( cur)){
						IS_TAPPED = false;
						_fishS.SendMessage("ButtonNum",i,SendMessageOptions.DontRequireReceiver);
						lastTap = Time.time;
					}
				}
				
				
				
				
				
				///////////////////Fish Selection
				
				switch(_CurPage){
					
					
				// Thumbnails are paged as 0–23, 24–47 and 48–56, so _fishThumbsArr needs at least
				// 57 entries. ChooseFish receives the absolute array index, not the position on
				// the page.
				case PAGE.NUMBER_1:
					
					
					
					for (int i = 0; i < 24;i++) {	
						if(_fishS._fishThumbsArr[i].HitTest( cur)){
							IS_TAPPED = false;
							
							_fishS.SendMessage("ChooseFish",i, SendMessageOptions.DontRequireReceiver);
							
							
							lastTap = Time.time;
						}
					}
					
					
					
					
					break;
					
					
					
				case PAGE.NUMBER_2:
					for (int i = 24; i < 48;i++) {	
						if(_fishS._fishThumbsArr[i].HitTest( cur)){
							IS_TAPPED = false;
							_fishS.SendMessage("ChooseFish",i, SendMessageOptions.DontRequireReceiver);
							lastTap = Time.time;
						}
					}
					break;
					
					
					
					
				case PAGE.NUMBER_3:
					for (int i = 48; i < 57;i++) {	
						if(_fishS._fishThumbsArr[i].HitTest( cur)){
							IS_TAPPED = false;
							_fishS.SendMessage("ChooseFish",i, SendMessageOptions.DontRequireReceiver);
							lastTap = Time.time;
						}
					}
					break;
				}
				
				
				
				
				
				
				
				////////////Fish top menu 
				
				switch(_fishS.CurrentFishTopMenuPage){
					
					
				// Five top menu items per page, 0–4 and 5–9, so both arrays need at least ten
				// entries. The single | evaluates both HitTest calls, and a hit on either the text
				// or the texture of item i sends one choice.
				case PAGE.NUMBER_1:
					for (int i = 0; i < 5;i++) {	
						if(_fishS.topMenuFish_textshow[i].HitTest( cur)|(_fishS.topMenuFish_textureShow[i].HitTest( cur))){
							IS_TAPPED = false;
							_fishS.SendMessage("ChooseFishTopMenu",i, SendMessageOptions.DontRequireReceiver);
							lastTap = Time.time;
						}
					}
					break;
					
					
					
					
				case PAGE.NUMBER_2:
					for (int i = 5; i < 10;i++) {	
						if(_fishS.topMenuFish_textshow[i].HitTest( cur)|(_fishS.topMenuFish_textureShow[i].HitTest( cur))){
							IS_TAPPED = false;
							_fishS.SendMessage("ChooseFishTopMenu",i, SendMessageOptions.DontRequireReceiver);
							lastTap = Time.time;
						}
					}
					break;
				}
				
				
				
				
				///Back
				if(_fishS._returnBTN_texture.HitTest( cur)){
					IS_TAPPED = false;
					// This Back_FUNC call passes false as an argument, unlike the other menus,
					// whose Back_FUNC calls take none.
					_fishS.SendMessage("Back_FUNC", false, SendMessageOptions.DontRequireReceiver);
					lastTap = Time.time;
				}
				
				
				
			}	
			
			
			
			
		}
	}
	
	/// <summary>
	/// Editor-only counterpart of touchCanBeUsed, with the same routing. The difference is that the
	/// main menu sizing here leaves the dark backdrop as it is.
	/// </summary>
	private void insideUnityEditor(Vector3 cur) {
		// Here the lookups run only in the editor, and everything else follows the device path's
		// routing.
		if(Application.isEditor){
			Main_MenuManager _MG = GameObject.Find("MainMenu_GUIElements").GetComponent<Main_MenuManager>();
			LightShaft_MenuManager _lightShaftS = GameObject.Find("ShaftLight_GUIElements").GetComponent<LightShaft_MenuManager>();
			BackGround_MenuManager _bgS = GameObject.Find("BackGround_GUIElements").GetComponent<BackGround_MenuManager>();
			Fourground_MenuManager _ForG = GameObject.Find("Forground_GUIElements").GetComponent<Fourground_MenuManager>();
			fish_MenuManager _fishS = GameObject.Find("FishMenu_GUIElements").GetComponent<fish_MenuManager>();
			
			if(_MG.MainMenuIsShowing){
				
				
				for (int i = 0; i < MAIN_MENU.Length;i++) {
					
					
					
					
					
					// Index 7 gets the 1.23 factor whenever the list has at least eight entries,
					// not only when it is the last one.
					if(!IS_FONT_SIZE_SET_Main){
						
						if(i == 7){
							MAIN_MENU[i].fontSize =  (int)(Screen.width * (ratio * 1.23f));
						}else{
							MAIN_MENU[i].fontSize =  (int)(Screen.width * ratio);
						}
						if(i == (MAIN_MENU.Length-1))
							IS_FONT_SIZE_SET_Main = true;
						
						
					}
					
					if(MAIN_MENU[i].HitTest( cur) && _MG.IS_RAND_ON == false){
						IS_TAPPED = false;
						_MG.SendMessage("MAIN_MANU_FUNC_" + i, SendMessageOptions.DontRequireReceiver);
						lastTap = Time.time;
					}
				}
			}
			
			
			
			
			/******ShaftLight*******/
			
			
			if(_lightShaftS.LightShaftIsShowing){
				
				
				for (int i = 0; i < _lightShaftS._guiListLeft.Length;i++) {
					if(!IS_FONT_SIZE_SET_LightSetting){
						
						
						_lightShaftS.resizeFontMenu(ratio);
						
						IS_FONT_SIZE_SET_LightSetting = true;
					}
					
					
					if(_lightShaftS._guiListLeft[i].HitTest( cur)){
						IS_TAPPED = false;
						_lightShaftS.SendMessage("MAIN_MANU_FUNC_" + i, SendMessageOptions.DontRequireReceiver);
						lastTap = Time.time;
					}
				}
				
				
				///Back
				if(_lightShaftS._backBTN_texture.HitTest( cur)){
					IS_TAPPED = false;
					_lightShaftS.SendMessage("Back_FUNC", SendMessageOptions.DontRequireReceiver);
					lastTap = Time.time;
				}
			}
			
			
			/*******BackGround******/
			
			
			if(_bgS.BGSettingIsShowing){
				
				
				for (int i = 0; i < _bgS._guiBGList.Length;i++) {
					if(!IS_FONT_SIZE_SET_BGSetting){
						
						
						_bgS.changeAllScaleOnce(ratio);
						
						
						
						
						IS_FONT_SIZE_SET_BGSetting = true;
					}
					
					
					if(_bgS._guiBGList[i].HitTest( cur)){
						IS_TAPPED = false;
						_bgS.SendMessage("ChangeBG",i, SendMessageOptions.DontRequireReceiver);
						lastTap = Time.time;
					}
				}
				
				
				///Back
				if(_bgS._backBTN_texture.HitTest( cur)){
					IS_TAPPED = false;
					_bgS.SendMessage("Back_FUNC", SendMessageOptions.DontRequireReceiver);
					lastTap = Time.time;
				}
			}
			
			
			/********Foreground*******/
			
			if(_ForG.ForgroundIsShowing){
				
				
				for (int i = 0; i < _ForG._Left_or_Right.Length;i++) {
					if(!IS_FONT_SIZE_SET_Forground){
						
						
						_ForG.changeAllScaleOnce(ratio);
						
						
						
						
						IS_FONT_SIZE_SET_Forground = true;
					}
					
					
					if(_ForG._Left_or_Right[i].HitTest( cur)){
						IS_TAPPED = false;
						_ForG.SendMessage("ChooseLeftorRight",i, SendMessageOptions.DontRequireReceiver);
						lastTap = Time.time;
					}
				}
				
				
				
				for (int i = 0; i < _ForG.forgroundOptionImages.Length;i++) {
					
					
					
					if(_ForG.forgroundOptionImages[i].HitTest( cur)){
						IS_TAPPED = false;
						_ForG.SendMessage("ChooseForGround",i, SendMessageOptions.DontRequireReceiver);
						lastTap = Time.time;
					}
				}
				
				///Back
				if(_ForG._backBTN_texture.HitTest( cur)){
					IS_TAPPED = false;
					_ForG.SendMessage("Back_FUNC", SendMessageOptions.DontRequireReceiver);
					lastTap = Time.time;
				}
			}
			
			
			/*******fish********/
			
			if(_fishS.FishMenuIsShowing){	
				
				
				
				
				
				PAGE _CurPage = _fishS.CurrentPage;
				
				
				if(!IS_FONT_SIZE_SET_FishSetting){
					
					
					_fishS.SendMessage("resizeFontMenu",ratio, SendMessageOptions.DontRequireReceiver);
					
					IS_FONT_SIZE_SET_FishSetting = true;
				}
				
				
				for (int i = 0; i < _fishS._arrows.Length;i++) {	
					if(_fishS._arrows[i].HitTest( cur)){
						IS_TAPPED = false;
						_fishS.SendMessage("ButtonNum",i,SendMessageOptions.DontRequireReceiver);
						lastTap = Time.time;
					}
				}
				
				
				
				
				
				///////////////////Fish Selection
				
				switch(_CurPage){
					
					
				case PAGE.NUMBER_1:
					
					
					
					for (int i = 0; i < 24;i++) {	
						if(_fishS._fishThumbsArr[i].HitTest( cur)){
							IS_TAPPED = false;
							
							_fishS.SendMessage("ChooseFish",i, SendMessageOptions.DontRequireReceiver);
							
							
							lastTap = Time.time;
						}
					}
					
					
					
					
					break;
					
					
					
				case PAGE.NUMBER_2:
					for (int i = 24; i < 48;i++) {	
						if(_fishS._fishThumbsArr[i].HitTest( cur)){
							IS_TAPPED = false;
							_fishS.SendMessage("ChooseFish",i, SendMessageOptions.DontRequireReceiver);
							lastTap = Time.time;
						}
					}
					break;
					
					
					
					
				case PAGE.NUMBER_3:
					for (int i = 48; i < 57;i++) {	
						if(_fishS._fishThumbsArr[i].HitTest( cur)){
							IS_TAPPED = false;
							_fishS.SendMessage("ChooseFish",i, SendMessageOptions.DontRequireReceiver);
							lastTap = Time.time;
						}
					}
					break;
				}
				
				
				
				
				
				
				
				////////////Fish top menu 
				
				switch(_fishS.CurrentFishTopMenuPage){
					
					
				case PAGE.NUMBER_1:
					for (int i = 0; i < 5;i++) {	
						if(_fishS.topMenuFish_textshow[i].HitTest( cur)|(_fishS.topMenuFish_textureShow[i].HitTest( cur))){
							IS_TAPPED = false;
							_fishS.SendMessage("ChooseFishTopMenu",i, SendMessageOptions.DontRequireReceiver);
							lastTap = Time.time;
						}
					}
					break;
					
					
					
					
				case PAGE.NUMBER_2:
					for (int i = 5; i < 10;i++) {	
						if(_fishS.topMenuFish_textshow[i].HitTest( cur)|(_fishS.topMenuFish_textureShow[i].HitTest( cur))){
							IS_TAPPED = false;
							_fishS.SendMessage("ChooseFishTopMenu",i, SendMessageOptions.DontRequireReceiver);
							lastTap = Time.time;
						}
					}
					break;
				}
				
				
				
				
				///Back
				if(_fishS._returnBTN_texture.HitTest( cur)){
					IS_TAPPED = false;
					_fishS.SendMessage("Back_FUNC", false, SendMessageOptions.DontRequireReceiver);
					lastTap = Time.time;
				}
				
				
				
			}	
			
			
			
			
		}
	}
	
	
	
	
	/// <summary>
	/// Last coordinates received from outside. Start sets them to zero, and Update uses touchX and
	/// touchY only outside the editor.
	/// </summary>
	float rawX ;
	float rawY;
	int touchX;
	int touchY;
	
	public void getTouchXY(string s){
		
	}
	
	/// <summary>
	/// Only this method raises IS_TAPPED, so the next Update uses whatever touchX holds at that
	/// point together with this Y.
	/// </summary>
	public void getTouchY(string s){
		IS_TAPPED = true;
		_y = s;
		float.TryParse (_y, out rawY);
		
		// Flips Y so it grows upward from the bottom edge, matching Input.mousePosition. Example:
		// height 720 and raw y 100 give 620. If parsing fails, rawY is 0 and the result is the full
		// height.
		touchY = Screen.height - (int)rawY;
	}
	
	public void getTouchX(string s){
		
		_x = s;
		// If parsing fails, rawX is set to 0, so the tap lands on the left edge.
		float.TryParse (_x, out rawX);
		
		// X is used as received apart from truncation to int, so the sender's X must already count
		// from the left edge.
		touchX = (int)rawX;
	}
	
	
	private string testT = "ss";
	
	
	
	
	
	
	
	private int widthAndroid = 0;
	private int heightAndroid = 0;
	
	
	/// <summary>
	/// Changes orientation only when both sizes are positive and different. A square size, or one
	/// not yet received, keeps the previous value.
	/// </summary>
	void compareScreenRes(){
		
		if(widthAndroid >0 && heightAndroid > 0){
			if(widthAndroid > heightAndroid){
				_currentOrientation = ScreenAndroid.Landscape;
			}else if(widthAndroid < heightAndroid){
				_currentOrientation = ScreenAndroid.Portrait;
			}
		}
	}
	
	public void getSizeW(string w){
		testT = w;
		// int.Parse throws FormatException on text that is not an integer, and widthAndroid then
		// keeps its old value.
		widthAndroid = int.Parse(w);
	}
	public void getSizeH(string h){
		testT = h;
		heightAndroid = int.Parse(h);
		// Only the height message triggers the comparison, so the width has to arrive first for
		// the two to be compared.
		compareScreenRes();
	}
	
	
	/// <summary>
	/// Drawn only in portrait and only while the main menu is showing. X and width come from the
	/// start height, y and height from the start width: at 1280x720 the box sits at (180, 320) and
	/// is 360 by 640.
	/// </summary>
	private void showWarning_forPortrait() {
		if(_currentOrientation == ScreenAndroid.Portrait)
			if(_MG.MainMenuIsShowing)
				GUI.Box(new Rect(_hh*0.25f,_ww*0.25f, _hh*0.5f, _ww*0.5f),"You can only edit the settings in \"Landscape\" mode.");
		
		
		
		
	}
	
	
	
}
