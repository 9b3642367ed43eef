/*
 * Swaps the texture on the background object's material and toggles a clock text object. Start
 * must run first: it finds the object named Date_GUIText, writes the current hour and minute into
 * it once, caches the background's material and transform scale, and locks the screen to
 * landscape. The ChangeBGTheme overloads and ChangeBGThemeRandom each turn their input into a
 * resource name, load it with Resources.Load and set it as the material's _MainTex, so all of them
 * depend on bgMaterial having been cached in Start.
 */
using UnityEngine;

public class BGManager : MonoBehaviour {
	public GameObject bg;
	Transform _transform_bg;
	float scaleX ;
	float scaleY ;
	float scaleZ;
	public float bgScaleChangeX = 1.0f;
	public float bgScaleSpeedX = 0.2f;
	public float bgScaleChangeZ = 1.0f;
	public float bgScaleSpeedZ = 0.2f;
	/// <summary>
	/// Tracks whether the clock text is visible; both showDate overloads read and flip it, so the
	/// flag and the object's enabled state change together.
	/// </summary>
	public bool TIME_IS_SHOWING = true;
	
	System.DateTime _date ;
	string _dateStr ;
	GameObject _textObj;
	Material bgMaterial;
	/// <summary>
	/// Resource names used only by ChangeBGThemeRandom, whose random range is set by this array's
	/// length.
	/// </summary>
	private string[] bgTexture = new string[] { "sc_under_water"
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
		                                       }; //12 background pictures
	/// <summary>
	/// Sets visibility through the text object's renderer, and acts only when the requested state
	/// differs from TIME_IS_SHOWING, so repeated calls with the same value do nothing.
	/// </summary>
	void showDate(bool value){
		if(value && !TIME_IS_SHOWING){
			TIME_IS_SHOWING = true;
			_textObj.renderer.enabled = value;
		}else if(!value && TIME_IS_SHOWING){
			TIME_IS_SHOWING = false;
			_textObj.renderer.enabled = value;
		}
	}
	/// <summary>
	/// Toggles the clock: a visible clock is hidden and a hidden one is shown, this time through
	/// the guiText component rather than the renderer.
	/// </summary>
	void showDate(){
		if(!TIME_IS_SHOWING){
			TIME_IS_SHOWING = true;
			_textObj.guiText.enabled = true ;
		}else if(TIME_IS_SHOWING){
			TIME_IS_SHOWING = false;
			_textObj.guiText.enabled = false ;
		}
	}
	// Use this for initialization
	void Start () {
		_textObj = GameObject.Find("Date_GUIText");
		_date = System.DateTime.Now;
		// HH:mm gives a 24-hour time such as 14:05; the text is set once here and is not refreshed
		// anywhere in this class.
		_dateStr = _date.ToString("HH:mm");
		_textObj.guiText.text = _dateStr;
		
		bgMaterial = bg.renderer.material;
		Screen.orientation = ScreenOrientation.LandscapeLeft;//lockdown orientation
		_transform_bg = bg.transform;
		scaleX = _transform_bg.localScale.x;
		scaleY = _transform_bg.localScale.y;
		scaleZ = _transform_bg.localScale.z;
	}
	void  changTest() {
		ChangeBGTheme("two");
	}
	/// <summary>
	/// Accepts the words one to eleven; any other string, including twelve, falls back to
	/// sc_under_water_11.
	/// </summary>
	public void ChangeBGTheme(string bg)
	{
		
		string _bgTheme = "";
		switch(bg) {
		case "one":
			_bgTheme = "sc_under_water";
			break;
		case "two":
			_bgTheme = "sc_under_water_02";
			break;
		case "three":
			_bgTheme = "sc_under_water_03";
			break;
		case "four":
			_bgTheme = "sc_under_water_04";
			break;
		case "five":
			_bgTheme = "sc_under_water_05";
			break;
		case "six":
			_bgTheme = "sc_under_water_06";
			break;
		case "seven":
			_bgTheme = "sc_under_water_07";
			break;
		case "eight":
			_bgTheme = "sc_under_water_08";
			break;
		case "nine":
			_bgTheme = "sc_under_water_09";
			break;
		case "ten":
			_bgTheme = "sc_under_water_10";
			break;
		case "eleven":
			_bgTheme = "sc_under_water_11";
			break;
		default:
			_bgTheme = "sc_under_water_11";
			break;

		}
		Texture2D _BGTexture =  Resources.Load(_bgTheme) as Texture2D;
		bgMaterial.SetTexture("_MainTex",_BGTexture);
	}
	/// <summary>
	/// Numbers 1 to 18 pick the name with the matching suffix (1 is the unsuffixed sc_under_water,
	/// 2 is sc_under_water_02); any other number falls back to sc_under_water_11.
	/// BackGround_MenuManager.ChangeBG calls this with its zero-based index plus one.
	/// </summary>
	public void ChangeBGTheme(int bg)
	{
		
		string _bgTheme = "";
		switch(bg) {
		case 1:
			_bgTheme = "sc_under_water";
			break;
		case 2:
			_bgTheme = "sc_under_water_02";
			break;
		case 3:
			_bgTheme = "sc_under_water_03";
			break;
		case 4:
			_bgTheme = "sc_under_water_04";
			break;
		case 5:
			_bgTheme = "sc_under_water_05";
			break;
		case 6:
			_bgTheme = "sc_under_water_06";
			break;
		case 7:
			_bgTheme = "sc_under_water_07";
			break;
		case 8:
			_bgTheme = "sc_under_water_08";
			break;
		case 9:
			_bgTheme = "sc_under_water_09";
			break;
		case 10:
			_bgTheme = "sc_under_water_10";
			break;
		case 11:
			_bgTheme = "sc_under_water_11";
			break;
		case 12:
			_bgTheme = "sc_under_water_12";
			break;
		case 13:
			_bgTheme = "sc_under_water_13";
			break;
		case 14:
			_bgTheme = "sc_under_water_14";
			break;
		case 15:
			_bgTheme = "sc_under_water_15";
			break;
		case 16:
			_bgTheme = "sc_under_water_16";
			break;
		case 17:
			_bgTheme = "sc_under_water_17";
			break;
		case 18:
			_bgTheme = "sc_under_water_18";
			break;
		default:
			_bgTheme = "sc_under_water_11";
			break;
			
		}
		Texture2D _BGTexture =  Resources.Load(_bgTheme) as Texture2D;
		bgMaterial.SetTexture("_MainTex",_BGTexture);
	}
	
	//Determin the BG by using random 
	void ChangeBGThemeRandom()
	{
		// Random.Range with ints excludes the upper bound, so every one of the 12 names can be picked.
		int tempRand = Random.Range(0,bgTexture.Length);
		Texture2D _BGTexture =  Resources.Load(bgTexture[tempRand]) as Texture2D;
		bgMaterial.SetTexture("_MainTex",_BGTexture);
	}
	
}
