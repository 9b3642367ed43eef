// The start: it does the Unity engine's part for the wallpaper's scripts (builds the scene that the
// engine would load, runs its frames) and passes on the Android side's messages, read one a line
// from standard input. Engine scenes are not written: the scene is built here from code.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public static class Wallpaper {
	
	static readonly string[] renderObjects = new string[] {"DaylightWater","LightShaft","Forground"};
	
	/// <summary>
	/// Builds the scene at the given screen size, loads it (Awake, Start) and runs one frame.
	/// </summary>
	public static void Load(int width, int height){
		Engine.Reset(width, height);
		GameObject backBTN = new GameObject("Back_BTN");
		backBTN.AddComponent<GUITexture>().pixelInset = new Rect(0,0,128,128);
		backBTN.SetActive(false);
		Resources.Register("Back_BTN", backBTN);
		GameObject thumb = new GameObject("guiTexture_prefab");
		// Lowered a little so the last row of wallpapers keeps clear of the back button.
		thumb.AddComponent<GUITexture>().pixelInset = new Rect(0,-16,0,0);
		thumb.SetActive(false);
		
		GameObject fishGui = new GameObject("FishGui");
		fishGui.AddComponent<FishManager>();
		fishGui.AddComponent<FishGui>();
		fishGui.AddComponent<LightShaftManager>();
		fishGui.AddComponent<ForgroundManager>();
		for(int i=1;i<=10;i++){
			GameObject spawn = new GameObject("spawn_" + i.ToString("00"));
			spawn.tag = "spawn";
			spawn.transform.position = new Vector3(i-5.5f,0,5);
			spawn.AddComponent<spawn_script>();
		}
		GameObject bg = new GameObject("en_bg01");
		bg.AddComponent<MeshRenderer>();
		bg.AddComponent<BGManager>().bg = bg;
		GameObject date = new GameObject("Date_GUIText");
		date.AddComponent<GUIText>().fontSize = 40;
		date.AddComponent<MeshRenderer>();
		date.transform.position = new Vector3(0.85f,0.97f,0);
		for(int i=0;i<renderObjects.Length;i++){
			new GameObject(renderObjects[i]).AddComponent<MeshRenderer>();
		}
		GameObject mainMenu = new GameObject("MainMenu_GUIElements");
		mainMenu.AddComponent<Main_MenuManager>();
		mainMenu.AddComponent<DateManager>();
		new GameObject("ShaftLight_GUIElements").AddComponent<LightShaft_MenuManager>();
		new GameObject("BackGround_GUIElements").AddComponent<BackGround_MenuManager>().prefabs_guiTexture = thumb;
		new GameObject("Forground_GUIElements").AddComponent<Fourground_MenuManager>();
		new GameObject("FishMenu_GUIElements").AddComponent<fish_MenuManager>();
		new GameObject("TouchManager").AddComponent<TouchManager>();
		Engine.Load();
		Engine.Frame();
	}
	
	/// <summary>
	/// Runs one command line, then one frame (frame N runs N).
	/// </summary>
	public static void Run(string line, TextWriter output){
		string[] words = line.Split(new char[] {' '}, 3, StringSplitOptions.RemoveEmptyEntries);
		if(words.Length == 0){
			return;
		}
		int frames = 1;
		if(words[0] == "screen"){
			showScreen(output);
		}else if(words[0] == "frame" && words.Length == 2){
			frames = int.Parse(words[1]);
		}else if(words[0] == "click" && words.Length == 3){
			Engine.Click(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture));
		}else if(words.Length >= 2){
			// Like UnitySendMessage: always a string, empty when no ARG is given.
			GameObject target = GameObject.Find(words[0]);
			if(target == null){
				output.WriteLine("no object " + words[0]);
			}else{
				target.SendMessage(words[1], words.Length == 3 ? words[2] : "", SendMessageOptions.RequireReceiver);
			}
		}else{
			output.WriteLine("unknown command: " + line);
		}
		for(int i=0;i<frames;i++){
			Engine.Frame();
		}
	}
	
	/// <summary>
	/// What shows: GUI elements (rectangles from the top-left, as getTouchX and getTouchY take
	/// them), renderers, what OnGUI drew in the last frame and the addresses opened.
	/// </summary>
	static void showScreen(TextWriter output){
		foreach(GameObject obj in Engine.objects){
			if(!obj.activeSelf){
				continue;
			}
			GUIText text = obj.GetComponent<GUIText>();
			if(text != null && text.enabled){
				output.WriteLine("text    " + obj.name + " \"" + text.text + "\" " + topLeft(text.GetScreenRect()));
			}
			GUITexture texture = obj.GetComponent<GUITexture>();
			if(texture != null && texture.enabled){
				output.WriteLine("texture " + obj.name + " " + nameOf(texture.texture) + " " + topLeft(texture.GetScreenRect()));
			}
		}
		foreach(GameObject obj in Engine.objects){
			Renderer r = obj.GetComponent<Renderer>();
			if(r != null){
				Vector3 p = obj.transform.position;
				output.WriteLine("renderer " + obj.name + (obj.transform.parent != null ? " in " + obj.transform.parent.gameObject.name : "")
					+ (r.enabled && obj.activeSelf ? " shown " : " hidden ") + nameOf(r.material.mainTexture)
					+ string.Format(CultureInfo.InvariantCulture, " at ({0}, {1}, {2})", p.x, p.y, p.z));
			}
		}
		foreach(GUIRecord drawn in GUI.drawn){
			output.WriteLine("drawn   " + drawn.kind + " \"" + drawn.text + "\" " + rect(drawn.rect));
		}
		foreach(string url in Application.openedURLs){
			output.WriteLine("opened  " + url);
		}
	}
	static string nameOf(Texture texture){
		return texture != null ? texture.name : "none";
	}
	/// <summary>
	/// Screen rectangles have y up from the bottom; the listing turns them to the top-left origin,
	/// rounding the corner inwards so a tap on it lands inside.
	/// </summary>
	static string topLeft(Rect r){
		return rect(new Rect(r.x, Screen.height - r.y - r.height, r.width, r.height));
	}
	static string rect(Rect r){
		return string.Format(CultureInfo.InvariantCulture, "at {0} {1} size {2}x{3}", Math.Ceiling(r.x), Math.Ceiling(r.y), (int)r.width, (int)r.height);
	}
	
	static void Main(string[] args){
		int width = args.Length == 2 ? int.Parse(args[0]) : 1280;
		int height = args.Length == 2 ? int.Parse(args[1]) : 720;
		Load(width, height);
		string line;
		while((line = Console.ReadLine()) != null){
			try{
				Run(line, Console.Out);
			}catch(Exception e){
				Console.WriteLine("error: " + e.Message);
			}
		}
	}
}
