using System.IO;
using UnityEngine;
using Xunit;

// The scene is static: one test at a time, each on a freshly loaded scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the scene that the start loads, as the Android side and a user do.
/// </summary>
static class Play {
	public static void Load(int width = 1280, int height = 720){
		Wallpaper.Load(width, height);
	}
	public static string Run(string line){
		StringWriter output = new StringWriter();
		Wallpaper.Run(line, output);
		return output.ToString();
	}
	public static T Get<T>(string obj) where T : Component {
		return GameObject.Find(obj).GetComponent<T>();
	}
	public static string Texture(string obj){
		Texture t = GameObject.Find(obj).renderer.material.mainTexture;
		return t != null ? t.name : null;
	}
	/// <summary>
	/// A tap in the middle of the element, sent as the Android side sends it (origin top-left).
	/// </summary>
	public static void Tap(GUIElement e){
		Rect r = e.GetScreenRect();
		Tap((int)(r.x + r.width / 2), (int)(Screen.height - r.y - r.height / 2));
	}
	public static void Tap(int x, int y){
		Run("TouchManager getTouchX " + x);
		Run("TouchManager getTouchY " + y);
	}
	/// <summary>
	/// A click in the middle of the button or toggle that OnGUI drew with that text in the last frame.
	/// </summary>
	public static void Click(string text, int nth = 0){
		Rect r = GUI.drawn.FindAll(d => d.text == text && d.kind != "Texture")[nth].rect;
		Run("click " + (int)(r.x + r.width / 2) + " " + (int)(r.y + r.height / 2));
	}
	public static bool Drawn(string text){
		return GUI.drawn.Exists(d => d.text == text);
	}
}
