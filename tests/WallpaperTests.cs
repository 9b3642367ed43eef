/*
 * Tests the wallpaper's background, date and fish-count handlers, sent as messages through
 * Play.Run or called directly. The checks read the texture name on en_bg01 or which spawn-point
 * bodies are active.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class WallpaperTests {
	[Fact]
	public void ChangeBGThemeTakesWordsAndNumbersAndFallsBackToEleven(){
		Play.Load();
		BGManager bg = Play.Get<BGManager>("en_bg01");
		Play.Run("en_bg01 ChangeBGTheme five");
		Assert.Equal("sc_under_water_05", Play.Texture("en_bg01"));
		Play.Run("en_bg01 ChangeBGTheme twelve");
		Assert.Equal("sc_under_water_11", Play.Texture("en_bg01"));
		bg.ChangeBGTheme(1);
		Assert.Equal("sc_under_water", Play.Texture("en_bg01"));
		bg.ChangeBGTheme(18);
		Assert.Equal("sc_under_water_18", Play.Texture("en_bg01"));
		bg.ChangeBGTheme(19);
		Assert.Equal("sc_under_water_11", Play.Texture("en_bg01"));
	}
	
	[Fact]
	public void DateTextShowsTheTimeOfStart(){
		Play.Load();
		Assert.Matches(@"^\d\d:\d\d$", Play.Get<GUIText>("Date_GUIText").text);
	}
	
	/// <summary>
	/// Stands for midnight by setting the weekday DateManager recorded to another day.
	/// </summary>
	[Fact]
	public void RandomizeDailyChangesTheWallpaperWhenTheWeekdayChanges(){
		Play.Load();
		DateManager date = Play.Get<DateManager>("MainMenu_GUIElements");
		date.DO_RANDOMIZE_DAILY = true;
		Play.Run("frame 1");
		Assert.Null(Play.Texture("en_bg01"));
		FieldInfo day = typeof(DateManager).GetField("current_randDay", BindingFlags.NonPublic | BindingFlags.Instance);
		bool[] seen = new bool[13];
		for(int i=0;i<400;i++){
			day.SetValue(date, DateTime.Now.AddDays(1).DayOfWeek);
			Play.Run("frame 1");
			string name = Play.Texture("en_bg01");
			// sc_under_water_ is 15 characters long, so Substring(15) gives the theme number; the
			// bare name is theme 1.
			seen[name == "sc_under_water" ? 1 : int.Parse(name.Substring(15))] = true;
		}
		// seen has slots 0 to 12, so a theme above 12 would throw; all of themes 1 to 12 must turn
		// up within 400 days.
		Assert.Equal(12, Array.FindAll(seen, s => s).Length);
	}
	
	[Fact]
	public void SpawnAmountOfFishesShowsTheFirstSpawnPoints(){
		Play.Load();
		Play.Run("FishGui SpawnAmountOfFishes four");
		for(int i=1;i<=10;i++){
			Assert.Equal(i <= 4, Fish(i).activeSelf);
		}
		Play.Run("FishGui SpawnAmountOfFishes twelve");
		Assert.True(Fish(10).activeSelf);
		// An unknown word doesn't keep the previous count of twelve: fish 3 stays shown and fish 4
		// is hidden.
		Play.Run("FishGui SpawnAmountOfFishes lots");
		Assert.True(Fish(3).activeSelf);
		Assert.False(Fish(4).activeSelf);
	}
	/// <summary>
	/// Spawn points are numbered in two digits, so Fish(3) reads spawn_03.
	/// </summary>
	public static GameObject Fish(int n){
		return Play.Get<spawn_script>("spawn_" + n.ToString("00"))._fishBody;
	}
}
