using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	static bool Playing(string name)
	{
		return ((Animation)Play.Find(name).GetComponent(typeof(Animation))).IsPlaying("Take 001");
	}

	[Fact]
	public void MouseMenuMovesBetweenPagesAndStarts()
	{
		Play.Start("mainMenu");
		Play.Run("click butt_credit", "wait 1");
		Assert.Equal(108.65f, Play.CameraX);
		Assert.True(Playing("credit"));
		Play.Run("click butt_close");
		Assert.True(Playing("title"));
		Play.Run("wait 1");
		Assert.Equal(0, Play.CameraX);
		List<float> pages = new List<float>();
		Play.Run("click butt_howto", "wait 1.5");
		pages.Add(Play.CameraX);
		foreach (string button in new[] { "butt_next_1", "butt_next_2", "butt_prev_2", "butt_prev_1" })
		{
			Play.Run("click " + button);
			pages.Add(Play.CameraX);
		}
		Assert.Equal(new[] { 217.85f, 322.88f, 427.92f, 322.88f, 217.85f }, pages);
		Assert.Contains("level loading", Play.Run("click butt_start", "wait 1"));
	}

	[Fact]
	public void PressedButtonShowsUntilItsPageOpens()
	{
		Play.Start("mainMenu");
		Play.Run("click butt_howto", "wait 0.1");
		Assert.True(Play.Find("butt_howto").renderer.enabled);
		Play.Run("wait 0.7");
		Assert.False(Play.Find("butt_howto").renderer.enabled);
	}

	[Fact]
	public void MuteTurnsSoundOffThenOn()
	{
		Play.Start("mainMenu");
		Assert.Contains("stop MainMenu", Play.Run("click mute"));
		Assert.Equal(0, PlayerPrefs.GetInt("BGM") + PlayerPrefs.GetInt("FX"));
		Assert.Contains("play MainMenu", Play.Run("click mute"));
		Assert.Equal(2, PlayerPrefs.GetInt("BGM") + PlayerPrefs.GetInt("FX"));
	}

	[Fact]
	public void WithSoundOffNoMusicAndNoClickSound()
	{
		string printed = Play.Start("mainMenu", sound: 0) + Play.Run("click butt_howto", "wait 1");
		Assert.Equal(217.85f, Play.CameraX);
		Assert.DoesNotContain("play", printed);
		Assert.DoesNotContain("sound", printed);
	}

	[Fact]
	public void TouchMenuClosesCreditsAndShowsMuteIcon()
	{
		Play.Start("mainMenu", touch: true);
		Assert.Contains("sound buttonClick", Play.Run("touch butt_credit", "untouch", "wait 0.6"));
		Assert.Equal(108.65f, Play.CameraX);
		Play.Run("touch butt_close", "untouch", "wait 0.5");
		Assert.Equal(0.1f, Play.CameraX);
		Assert.False(Play.Find("mute").renderer.enabled);
		Assert.Contains("stop MainMenu", Play.Run("touch mute", "untouch", "wait 0.1"));
		Assert.True(Play.Find("mute").renderer.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("BGM"));
	}

	[Fact]
	public void LoadingShowsSeedsOneByOneThenGame()
	{
		Play.Start("loading");
		Renderer[] seeds = Enumerable.Range(0, 12).Select(i => Play.Find("seed" + i).renderer).ToArray();
		HashSet<string> dropFrames = new HashSet<string>();
		for (int shown = 1; shown < 12; shown++)
		{
			Play.Run("wait 0.12");
			Assert.Equal(Enumerable.Range(0, 12).Select(i => i < shown), seeds.Select(r => r.enabled));
			dropFrames.Add(Play.Find("DropSeed").renderer.material.mainTexture.name);
		}
		Assert.Contains("level game", Play.Run("wait 0.12"));
		Assert.True(dropFrames.Count > 4);
	}

	[Fact]
	public void GameOverShowsScoresAndGoesToMenu()
	{
		PlayerPrefs.SetInt("NewScore", 1234);
		PlayerPrefs.SetInt("HighScore", 56789);
		Assert.Contains("play gameOver", Play.Start("gameOver") + Play.Run("wait 0.02"));
		Assert.Equal("0001234", ((TextMesh)Play.Find("NewScore").GetComponent(typeof(TextMesh))).text);
		Assert.Equal("0056789", ((TextMesh)Play.Find("HighScore").GetComponent(typeof(TextMesh))).text);
		Assert.DoesNotContain("level", Play.Run("click goMenu", "wait 0.24"));
		Assert.Contains("level mainMenu", Play.Run("wait 0.06"));
	}

	[Fact]
	public void TouchCongratulationPlaysAgain()
	{
		Play.Start("congratuation", touch: true);
		Assert.Contains("level loading", Play.Run("touch playAgain", "untouch", "wait 0.3"));
	}
}
