/*
 * Taps the menu managers' GUITextures directly instead of clicking OnGUI text. Load fetches each
 * manager from its scene object after a fresh load. Play.Tap sends the centre of an element's
 * screen rect through TouchManager, with y flipped to a top-left origin. The assertions read the
 * managers' showing flags and pages, the spawn points, and the textures on named renderers.
 */
using System;
using UnityEngine;
using Xunit;

public class TouchPageTests {
	Main_MenuManager menu;
	fish_MenuManager fish;
	BackGround_MenuManager bg;
	LightShaft_MenuManager light;
	Fourground_MenuManager fore;
	
	void Load(int width = 1280, int height = 720){
		Play.Load(width, height);
		menu = Play.Get<Main_MenuManager>("MainMenu_GUIElements");
		fish = Play.Get<fish_MenuManager>("FishMenu_GUIElements");
		bg = Play.Get<BackGround_MenuManager>("BackGround_GUIElements");
		light = Play.Get<LightShaft_MenuManager>("ShaftLight_GUIElements");
		fore = Play.Get<Fourground_MenuManager>("Forground_GUIElements");
	}
	/// <summary>
	/// Keeps only the renderer lines of the screen listing, so comparisons ignore everything else
	/// in it.
	/// </summary>
	string Renderers(){
		return string.Join("\n", Array.FindAll(Play.Run("screen").Split('\n'), l => l.StartsWith("renderer")));
	}
	
	/// <summary>
	/// Each entry opens its page alone, sized, over nothing else; back brings the main menu again.
	/// </summary>
	[Theory]
	[InlineData(1280, 720)]
	[InlineData(1920, 1080)]
	public void MainMenuEntriesOpenTheirPageAndBackReturns(int width, int height){
		Load(width, height);
		string before = Renderers();
		// showing[j] and back[j] line up with main-menu entry j: 0 fish, 1 background, 2 lighting,
		// 3 forground.
		Func<bool>[] showing = {() => fish.FishMenuIsShowing, () => bg.BGSettingIsShowing, () => light.LightShaftIsShowing, () => fore.ForgroundIsShowing};
		GUITexture[] back = {fish._returnBTN_texture, bg._backBTN_texture, light._backBTN_texture, fore._backBTN_texture};
		for(int i=0;i<4;i++){
			Play.Tap(menu._guiListLeft[i]);
			Assert.False(menu.MainMenuIsShowing);
			for(int j=0;j<4;j++){
				Assert.Equal(i == j, showing[j]());
			}
			// Every active GUI element must have a non-empty rect lying wholly inside the screen,
			// so an element that collapses or spills off at either size fails.
			foreach(GameObject obj in Engine.objects){
				GUIElement e = obj.GetComponent<GUIElement>();
				if(e != null && obj.activeSelf){
					Rect r = e.GetScreenRect();
					Assert.True(r.width > 0 && r.height > 0 && r.xMin >= 0 && r.yMin >= 0 && r.xMax <= width && r.yMax <= height, obj.name);
				}
			}
			Play.Tap(back[i]);
			Assert.True(menu.MainMenuIsShowing);
			Assert.False(showing[i]());
		}
		// Opening and closing every page must leave every renderer as it was.
		Assert.Equal(before, Renderers());
	}
	
	[Fact]
	public void BackgroundThumbnailsSetUnlockedWallpapersOnly(){
		Load();
		Play.Tap(menu._guiListLeft[1]);
		// Thumbnail index 6 sets sc_under_water_07, while index 7, a locked one, leaves it
		// unchanged.
		Play.Tap(bg._guiBGList[6]);
		Assert.Equal("sc_under_water_07", Play.Texture("en_bg01"));
		Play.Tap(bg._guiBGList[7]);
		Assert.Equal("sc_under_water_07", Play.Texture("en_bg01"));
	}
	
	[Fact]
	public void FishPageGivesTheSelectedSpawnPointAKindAndPages(){
		Load();
		Play.Tap(menu._guiListLeft[0]);
		// Spawn point 3 is selected first; thumbnail index 9 gives fish type 9, and its top-menu
		// picture becomes thumb f10, one above the index.
		Play.Tap(fish.topMenuFish_textshow[2]);
		Play.Tap(fish._fishThumbsArr[9]);
		Assert.Equal(9, Play.Get<spawn_script>("spawn_03")._fishType);
		Assert.Equal("Fish-Project/Texture/thumbs/f10", fish.topMenuFish_textureShow[2].texture.name);
		Play.Tap(fish._arrows[1]);
		Assert.Equal(PAGE.NUMBER_2, fish.CurrentPage);
		Play.Tap(fish._fishThumbsArr[30]);
		Assert.Equal(9, Play.Get<spawn_script>("spawn_03")._fishType);
		Play.Tap(fish._arrows[1]);
		Play.Tap(fish._arrows[1]);
		Assert.Equal(PAGE.NUMBER_3, fish.CurrentPage);
		// On page 3 thumbnail index 56 is active and index 0 is hidden, so a page hides the
		// thumbnails it doesn't hold.
		Assert.True(fish._fishThumbsArr[56].gameObject.activeSelf);
		Assert.False(fish._fishThumbsArr[0].gameObject.activeSelf);
		Play.Tap(fish._arrows[0]);
		Play.Tap(fish._arrows[0]);
		Assert.Equal(PAGE.NUMBER_1, fish.CurrentPage);
		// Arrows 2 and 3 page the top menu of spawn points, as 0 and 1 page the thumbnails;
		// top-menu page 2 holds spawn point 8 at index 7.
		Play.Tap(fish._arrows[3]);
		Assert.Equal(PAGE.NUMBER_2, fish.CurrentFishTopMenuPage);
		Play.Tap(fish.topMenuFish_textureShow[7]);
		Play.Tap(fish._fishThumbsArr[16]);
		Assert.Equal(16, Play.Get<spawn_script>("spawn_08")._fishType);
		Play.Tap(fish._arrows[2]);
		Assert.Equal(PAGE.NUMBER_1, fish.CurrentFishTopMenuPage);
		Play.Tap(fish._returnBTN_texture);
		Assert.False(fish.FishMenuIsShowing);
		Assert.True(menu.MainMenuIsShowing);
	}
	
	[Fact]
	public void LightingEntriesSetTheirStyle(){
		Load();
		Play.Tap(menu._guiListLeft[2]);
		for(int i=0;i<3;i++){
			Play.Tap(light._guiListLeft[i]);
			Assert.Equal("light_shaft_0" + (i + 1), Play.Texture("LightShaft"));
		}
	}
	
	[Fact]
	public void ForgroundImagesSetTheBushAndLeftRightMoveIt(){
		Load();
		Play.Tap(menu._guiListLeft[3]);
		Play.Tap(fore.forgroundOptionImages[2]);
		Assert.Equal("bush_03", Play.Texture("Forground"));
		Play.Tap(fore._Left_or_Right[0]);
		Assert.True(GameObject.Find("Forground").transform.position.x < 0);
		Play.Tap(fore._Left_or_Right[1]);
		Assert.True(GameObject.Find("Forground").transform.position.x > 0);
	}
	
	[Fact]
	public void ShowDateAndRandomizeDailyFlip(){
		Load();
		GUIText date = Play.Get<GUIText>("Date_GUIText");
		DateManager dateManager = Play.Get<DateManager>("MainMenu_GUIElements");
		// Entry 4 toggles the date text, which starts on, and entry 5 toggles daily randomizing,
		// which starts off.
		Play.Tap(menu._guiListLeft[4]);
		Assert.False(date.enabled);
		Play.Tap(menu._guiListLeft[4]);
		Assert.True(date.enabled);
		Play.Tap(menu._guiListLeft[5]);
		Assert.True(dateManager.DO_RANDOMIZE_DAILY);
		Play.Tap(menu._guiListLeft[5]);
		Assert.False(dateManager.DO_RANDOMIZE_DAILY);
	}
	
	[Fact]
	public void PortraitWarnsWhileTheMainMenuShowsAndBadTapsChangeNothing(){
		Load();
		Play.Run("TouchManager getSizeW 720");
		Play.Run("TouchManager getSizeH 1280");
		// Width is sent before height, so 720 by 1280 is portrait, and a warning naming
		// "Landscape" is drawn while the main menu shows.
		Assert.Contains(GUI.drawn, d => d.text.Contains("\"Landscape\""));
		Play.Run("TouchManager getSizeW 1280");
		Play.Run("TouchManager getSizeH 720");
		Assert.Empty(GUI.drawn);
		string before = Play.Run("screen");
		// Touch values that aren't numbers must leave the screen listing unchanged.
		Play.Run("TouchManager getTouchX left");
		Play.Run("TouchManager getTouchY top");
		Assert.Equal(before, Play.Run("screen"));
	}
}
