/*
 * Checks that starting "logo" with PrefsSet 0 zeroes both scores and sets BGM, FX and PrefsSet to
 * 1, that PrefsSet 1 keeps HighScore, and that mainMenu loads between 0.9 and 1.1 seconds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void FirstStartSetsDefaultPrefsThenMainMenuAfterOneSecond()
	{
		PlayerPrefs.SetInt("PrefsSet", 0);
		// Seeding 900 shows the first start overwrites scores with zero rather than leaving them
		// unset.
		PlayerPrefs.SetInt("HighScore", 900);
		PlayerPrefs.SetInt("NewScore", 900);
		Play.Start("logo");
		Play.Run("wait 0.9");
		Assert.Equal("logo", Engine.level);
		Assert.Equal(new[] { 0, 0, 1, 1, 1 }, new[] { "HighScore", "NewScore", "BGM", "FX", "PrefsSet" }.Select(PlayerPrefs.GetInt));
		Assert.Contains("level mainMenu", Play.Run("wait 0.2"));
	}

	[Fact]
	public void StartWithPrefsSetKeepsSavedHighScore()
	{
		PlayerPrefs.SetInt("PrefsSet", 1);
		PlayerPrefs.SetInt("HighScore", 4321);
		Play.Start("logo");
		Play.Run("wait 1.1");
		Assert.Equal(4321, PlayerPrefs.GetInt("HighScore"));
		Assert.Equal("mainMenu", Engine.level);
	}
}
