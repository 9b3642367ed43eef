/*
 * Tests the settings menu that OnGUI draws, from a fresh scene each time: Open loads the scene and
 * sends the TurnOnGUI message. Each Play.Click then finds a button by the exact text drawn in the
 * last frame, so a panel must be on screen before its buttons can be clicked, and the clicks
 * follow the menu's order of panels. Each test then checks the scene objects that the clicks
 * change.
 */
using UnityEngine;
using Xunit;

public class FishGuiTests {
	const string back = "back";
	
	static void Open(){
		Play.Load();
		Play.Run("FishGui TurnOnGUI");
	}
	
	[Fact]
	public void TurnOnShowsTheMenuAndHideOrTurnOffHideEveryPanel(){
		Play.Load();
		Assert.False(Play.Drawn("Change setting"));
		Play.Run("FishGui TurnOnGUI");
		Assert.True(Play.Drawn("Change setting"));
		Play.Click("Hide Setting");
		// After hiding, only labels such as the date and time may remain, so no button or toggle
		// is left to click.
		Assert.DoesNotContain(GUI.drawn, d => d.kind != "Label");
		Play.Run("FishGui TurnOnGUI");
		Play.Click("Change lighting style");
		Play.Run("FishGui TurnOffGUI");
		Assert.DoesNotContain(GUI.drawn, d => d.kind != "Label");
	}
	
	[Fact]
	public void FishSettingShowsHidesAndChangesFishes(){
		Open();
		for(int i=1;i<=10;i++){
			// Fish(i) is the body of spawn point i, and at start fishes 1 to 5 are shown and 6 to
			// 10 hidden.
			Assert.Equal(i <= 5, WallpaperTests.Fish(i).activeSelf);
		}
		Play.Click("Fishes setting");
		// The text must match exactly, leading and trailing spaces included.
		Play.Click("    Show fish 2 ");
		Assert.False(WallpaperTests.Fish(2).activeSelf);
		Play.Click("    Show fish 2 ");
		Assert.True(WallpaperTests.Fish(2).activeSelf);
		// The column of fish 3, then the second thumbnail.
		Play.Click("", 2);
		Play.Click("Fish-Project/Texture/thumbs/f2");
		// The second thumbnail gives fish type 1, so types count from 0, and the body of spawn_03
		// takes the full texture f2.
		Assert.Equal(1, Play.Get<spawn_script>("spawn_03")._fishType);
		Assert.Equal("Fish-Project/Texture/f2", WallpaperTests.Fish(3).renderer.material.mainTexture.name);
		Play.Click(back);
		Assert.True(Play.Drawn("Change setting"));
	}
	
	[Fact]
	public void BackgroundSettingSetsTheWallpaper(){
		Open();
		Play.Click("Background setting");
		Play.Click("sc_under_water_02");
		Assert.Equal("sc_under_water_02", Play.Texture("en_bg01"));
		Play.Click(back);
		Assert.True(Play.Drawn("Change setting"));
	}
	
	[Fact]
	public void LightingPanelSetsTheStyleAndGoesBack(){
		Open();
		Play.Click("Change lighting style");
		Assert.False(Play.Drawn("Change setting"));
		Play.Click("light_shaft_03");
		Assert.Equal("light_shaft_03", Play.Texture("LightShaft"));
		Play.Click(back);
		Assert.True(Play.Drawn("Change setting"));
		Assert.False(Play.Drawn("light_shaft_03"));
	}
	
	/// <summary>
	/// The randomize entry, with its trailing space, opens the same bush panel as the forground
	/// entry, so one body checks both.
	/// </summary>
	[Theory]
	[InlineData("Forground setting")]
	[InlineData("Randomize setting ")]
	public void ForgroundPanelSetsTheBushAndItsSide(string entry){
		Open();
		Play.Click(entry);
		Play.Click("bush_02");
		Assert.Equal("bush_02", Play.Texture("Forground"));
		Play.Click("Left");
		Assert.True(GameObject.Find("Forground").transform.position.x < 0);
		Play.Click("Right");
		Assert.True(GameObject.Find("Forground").transform.position.x > 0);
		Play.Click(back);
		Assert.True(Play.Drawn("Change setting"));
	}
	
	[Fact]
	public void WaterAndDateTogglesApply(){
		Open();
		Renderer water = GameObject.Find("DaylightWater").renderer;
		Assert.True(Play.Drawn("Show date & time"));
		// While the date is shown, the clock is the only label drawn, so the count is 1; hiding it
		// leaves none.
		int clock = GUI.drawn.FindAll(d => d.kind == "Label").Count;
		Assert.Equal(1, clock);
		Play.Click("Show water effect");
		Assert.False(water.enabled);
		Play.Click("Show water effect");
		Assert.True(water.enabled);
		Play.Click("Show date & time");
		Assert.Empty(GUI.drawn.FindAll(d => d.kind == "Label"));
	}
	
	[Fact]
	public void GameButtonsOpenTheirAddresses(){
		Open();
		Play.Click("sea_of_giants");
		Play.Click("LWP_scifi");
		Assert.Equal(2, Application.openedURLs.Count);
		Assert.Contains("seaOfGiants", Application.openedURLs[0]);
		Assert.Contains("spacecitylite", Application.openedURLs[1]);
	}
}
