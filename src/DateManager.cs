/*
 * Draws the current date and time near the bottom-left of the screen when ShowTimeAndDate is set.
 * While DO_RANDOMIZE_DAILY is set, it also asks the main menu for a random wallpaper whenever the
 * weekday changes. Awake additionally stores today's Persian calendar day, month, year and weekday
 * in fields.
 */
using UnityEngine;
using System.Globalization;

public class DateManager : MonoBehaviour {
	public bool ShowTimeAndDate = false;
	string _time;
	public GUISkin _skin;
	float x = 0;
	float y = 0;
	int _h;
	int _w;
	int offsetYY;
	int offsetXX;
	
	PersianCalendar _per;
	System.DateTime _todayDate;
	int _persianDay;
	int _persianMonth;
	int _persianYear;
	System.DayOfWeek _persianWeekDay;
	System.DayOfWeek current_randDay;
	bool got_Today;
	
	public bool DO_RANDOMIZE_DAILY;
	Main_MenuManager _mainMenu_S;

	void Awake(){
		DO_RANDOMIZE_DAILY = false;
		
		got_Today = false;
		
		
		//===Get Time
		_per = new PersianCalendar();
		_todayDate = System.DateTime.Today;
		_persianDay = _per.GetDayOfMonth(_todayDate);//get day
		_persianMonth = _per.GetMonth(_todayDate);//get month
		_persianYear = _per.GetYear(_todayDate);//get year
		_persianWeekDay = _per.GetDayOfWeek(_todayDate);//get day of week
		_mainMenu_S = GameObject.Find("MainMenu_GUIElements").GetComponent<Main_MenuManager>();
		string _curLan = Application.systemLanguage.ToString();
		Debug.Log("_curLan"+_curLan);
	}
	
	
	// Use this for initialization
	void Start () {
		_h = Screen.height;
		_w = Screen.width;
		_time =	System.DateTime.Now.ToString("yyyy/MM/dd h:mm:ss");
		// GUI rectangles are measured from the top edge, so this places the label 13% of the
		// height above the bottom; at 720 pixels high that is 720 - 93 = 627.
		offsetYY = _h - (int)(_h*0.13f);
		offsetXX = (int)(_w*0.05f);
	}
	
	
	void OnGUI () {
		//Depend on show state
		if(ShowTimeAndDate)	
		{
			GUI.skin = _skin;
			_time =	System.DateTime.Now.ToString("yyyy/MM/dd h:mm:ss");
			GUI.Label(new Rect(offsetXX,offsetYY,550,40),_time);
		}
		
		// Runs on every OnGUI call whether or not the clock is shown, so the day check keeps
		// working while the label is hidden.
		compareDayofWeek();
		
	}
	public void SendTouchXY(string s){
		x = int.Parse(s);
	}
	public void SendTouchY(string s){
		y = int.Parse(s);
	}
	/// <summary>
	/// The first call after DO_RANDOMIZE_DAILY turns on records today's weekday; later calls send
	/// randomWallpaper once when the weekday differs, then store the new day. Turning the flag off
	/// clears got_Today, so turning it on again starts from the current day instead of firing at
	/// once.
	/// </summary>
	void compareDayofWeek()
	{
		if(DO_RANDOMIZE_DAILY){
			if(!got_Today)
			{
				current_randDay = System.DateTime.Now.DayOfWeek;
				Debug.Log(current_randDay);
				got_Today = true;
			}
			
			System.DayOfWeek _today_Day = System.DateTime.Now.DayOfWeek;
			if(current_randDay == _today_Day)
			{
				return;
			}else{
				_mainMenu_S.SendMessage("randomWallpaper",SendMessageOptions.DontRequireReceiver);
				current_randDay = _today_Day;
			}
			
		}else{
			got_Today = false;
		}
	}
}
