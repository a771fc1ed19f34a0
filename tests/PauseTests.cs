using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PauseTests
{
	static float Volume(string name)
	{
		return ((AudioSource)Play.Find(name).GetComponent(typeof(AudioSource))).volume;
	}

	[Fact]
	public void PauseFreezesTheRunnerAndResumeGoesOn()
	{
		GameController g = Play.Round();
		Assert.Contains("sound sndClick", Play.Run("click pause"));
		Assert.Equal(0, Time.timeScale);
		Assert.True(Play.Find("PauseMenu").active && Play.Find("Resume").active);
		Assert.Equal(0, Volume("BearGoar") + Volume("BearMgr"));
		float x = g.transform.position.x, time = Time.time;
		Play.Run("wait 0.5");
		Assert.Equal(x, g.transform.position.x);
		Assert.Equal(time, Time.time);
		Play.Run("click Resume", "wait 0.1");
		Assert.Equal(1, Time.timeScale);
		Assert.False(Play.Find("PauseMenu").active);
		Assert.Equal(new[] { 0.2f, 0.1f }, new[] { Volume("BearGoar"), Volume("BearMgr") });
		Assert.True(g.transform.position.x > x);
	}

	[Fact]
	public void TryAgainRestartsTheRound()
	{
		GameController g = Play.Round();
		g.lives = 2;
		Play.RunFrom(172, "0.1");
		Play.Run("click pause", "click TryAgain");
		Assert.True(Play.Find("TryAgainPad").renderer.enabled);
		Play.Run("wait 0.3");
		Assert.Equal(new[] { 0, 3, 4 }, new[] { HighScores.score, g.lives, g.seeds });
		Assert.Equal(22.6f, g.transform.position.x);
		Assert.Contains(Engine.objects, go => go.name == "smallFood" && Engine.Live(go) && Math.Abs(go.transform.position.x - 177.7f) < 0.1f && go.renderer.enabled);
		Assert.False(Play.Find("BearGoar").active);
		Assert.Contains("sound sndReadyGo", Play.Run("wait 0.6"));
		Assert.Equal(Gmode.ready, g.nowGameMode);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void BgmAndFxToggleOffAndOnWithTheirIcons()
	{
		Play.Round();
		Play.Run("click pause", "wait 0.02");
		Assert.False(Play.Find("bgmOffIcon").renderer.enabled);
		Assert.Contains("stop GameSetting", Play.Run("click BGM-on", "wait 0.02"));
		Assert.Equal(0, PlayerPrefs.GetInt("BGM"));
		Assert.True(Play.Find("bgmOffIcon").renderer.enabled);
		Assert.Contains("play GameSetting", Play.Run("click BGM-on"));
		Assert.Equal(1, PlayerPrefs.GetInt("BGM"));
		Play.Run("click FX-on", "wait 0.02");
		Assert.Equal(0, PlayerPrefs.GetInt("FX"));
		Assert.True(Play.Find("fxOffIcon").renderer.enabled);
		Assert.DoesNotContain("sound", Play.Run("click FX-on"));
		Assert.Equal(1, PlayerPrefs.GetInt("FX"));
	}

	[Fact]
	public void GoMenuShowsItsPadThenMainMenu()
	{
		Play.Round();
		Play.Run("click pause", "click goMenu");
		Assert.True(Play.Find("goMenuPad").renderer.enabled);
		Assert.Contains("level mainMenu", Play.Run("wait 0.3"));
	}

	[Fact]
	public void PauseMenuByTouch()
	{
		GameController g = Play.Round(touch: true);
		Play.Run("touch pause", "untouch");
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("sound sndClick", Play.Run("touch Resume", "untouch"));
		Assert.Equal(1, Time.timeScale);
		Play.Run("touch pause", "untouch", "touch TryAgain", "untouch", "wait 0.3");
		Assert.Equal(22.6f, g.transform.position.x);
		Play.Run("wait 1.5", "touch pause", "untouch");
		Assert.Contains("stop GameSetting", Play.Run("touch BGM-on", "untouch"));
		Assert.Contains("level mainMenu", Play.Run("touch goMenu", "untouch", "wait 0.3"));
	}

	[Fact]
	public void WithSoundOffNoEffectPlaysInARound()
	{
		string printed = Play.Start("game", sound: 0) + Play.Run("wait 1.4", "click pause", "wait 0.02");
		GameController g = GameController.instance;
		Assert.True(Play.Find("bgmOffIcon").renderer.enabled && Play.Find("fxOffIcon").renderer.enabled);
		printed += Play.Run("click Resume", "press Jump", "release Jump", "wait 0.8", "press Slide", "wait 0.1", "release Slide");
		g.lives = 2;
		printed += Play.RunFrom(172, "0.1") + Play.RunFrom(302, "0.1") + Play.RunFrom(392, "1.2");
		((WowTime)Play.Find("WowTime").GetComponent(typeof(WowTime))).spawnTimer = 0.01f;
		printed += Play.Run("wait 0.1");
		Assert.Contains(Enumerable.Range(0, 3), i => Play.Find("wow" + i).renderer.enabled);
		printed += Play.RunFrom(147.3f + 2 * 1843.2f - 1, "2") + Play.RunFrom(4170, "3");
		Assert.InRange(HighScores.score, 7050, 99999);
		Assert.Equal(new[] { 2, 59 }, new[] { g.lives, (int)MovePlayer.instance.mySpeed });
		Assert.DoesNotContain("sound", printed);
		Assert.DoesNotContain("play", printed);
	}
}
