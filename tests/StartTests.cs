using System.Text.RegularExpressions;
using Xunit;

public class StartTests {
	/// <summary>
	/// The README's run: taps where the listing puts the entry and the thumbnail.
	/// </summary>
	[Fact]
	public void BackgroundSettingThenThirdThumbnailShowsWallpaperThree(){
		Play.Load();
		Tap(Play.Run("screen"), "\"Background setting\" at");
		Tap(Play.Run("screen"), "sc_under_water_03 at");
		Assert.Contains("renderer en_bg01 shown sc_under_water_03", Play.Run("screen"));
	}
	static void Tap(string screen, string what){
		Match m = new Regex(Regex.Escape(what) + @" (\d+) (\d+)").Match(screen);
		Assert.True(m.Success, what);
		Play.Tap(int.Parse(m.Groups[1].Value), int.Parse(m.Groups[2].Value));
	}
}
