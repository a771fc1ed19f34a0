using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	const float mapStart = 147.3f, stageSize = 1843.2f;

	[Fact]
	public void RoundStartsWithReadyThenGoThenPlay()
	{
		string printed = Play.Start("game") + Play.Run("wait 0.9");
		GameController g = GameController.instance;
		Assert.Contains("sound sndReadyGo", printed);
		Assert.True(Play.Live("ready(Clone)"));
		Assert.Equal(Gmode.ready, g.nowGameMode);
		Assert.Equal(pmode.ready, g.nowPlayerMode);
		Assert.StartsWith("ready_frames", Play.Find("run").renderer.material.mainTexture.name);
		Play.Run("wait 0.1");
		Assert.Equal(Gmode.go, g.nowGameMode);
		Assert.Same(g.transform, Camera.main.transform.parent);
		Assert.True(Play.Live("go(Clone)"));
		Assert.False(Play.Live("ready(Clone)"));
		Play.Run("wait 0.4");
		Assert.Equal(Gmode.play, g.nowGameMode);
		Assert.False(Play.Live("go(Clone)"));
		Assert.True(g.transform.position.x > 21.77f);
	}

	[Fact]
	public void StagesChangeSpeedBackgroundsAndMeter()
	{
		GameController g = Play.Round();
		float x = g.transform.position.x;
		Play.Run("wait 1");
		Assert.Equal(57, g.transform.position.x - x, 1);
		string printed = Play.RunFrom(mapStart + 2 * stageSize - 1, "1.5");
		Assert.Equal(2, g.newLevel);
		Assert.Contains("sound sndSpeedUp", printed);
		Assert.Equal(59, MovePlayer.instance.mySpeed);
		Assert.Equal(new[] { false, false, true, false, false, false }, Enumerable.Range(0, 6).Select(i => Play.Find("deep" + i).active));
		Assert.True(Play.Live("cloudBig2(Clone)"));
		Assert.NotEqual(50, Play.Find("dropFX2(Clone)").transform.position.x);
		Assert.Equal(20.88f + (g.transform.position.x - mapStart) / 204.8f, Play.Find("PlayerIcon").transform.position.x, 2);
		Assert.True(Play.Find("mid0").renderer.enabled);
		Play.RunFrom(mapStart + 5 * stageSize - 1, "0.1");
		Assert.False(Play.Find("mid0").renderer.enabled);
		Assert.True(Play.Find("midWinter0").renderer.enabled);
	}

	[Fact]
	public void StageChangesAtEachStageSizePastTheMapStart()
	{
		GameController g = Play.Round();
		Play.RunFrom(mapStart + 3 * stageSize - 1.2f, "0.02");
		Assert.Equal(2, g.newLevel);
		Play.Run("wait 0.02");
		Assert.Equal(3, g.newLevel);
	}

	[Fact]
	public void EachSpeedUpStageHasItsSpeed()
	{
		GameController g = Play.Round();
		float[] speeds = new float[4];
		for (int stage = 2; stage <= 5; stage++)
		{
			Play.RunFrom(mapStart + stage * stageSize - 1, "2");
			speeds[stage - 2] = MovePlayer.instance.mySpeed;
		}
		Assert.Equal(new float[] { 59, 62, 65, 68 }, speeds);
	}

	[Fact]
	public void PastTheSixthStageTheEndingRunsToCongratulation()
	{
		PlayerPrefs.SetInt("HighScore", 100);
		GameController g = Play.Round();
		HighScores.score = 500;
		Play.RunFrom(mapStart + 6 * stageSize - 1, "0.1");
		Assert.True(Play.Find("stopAndDance").active);
		Assert.Equal(Gmode.goalin, g.nowGameMode);
		string printed = Play.Run("wait 1.8");
		Assert.Equal(pmode.ending_run, g.nowPlayerMode);
		Assert.Contains("stop GameSetting", printed);
		Assert.Contains("sound sndAllClear", printed);
		Play.Run("wait 1.8");
		Assert.Equal(30, MovePlayer.instance.mySpeed);
		printed = Play.Run("wait 3.4");
		Assert.Equal(pmode.goalin_laugh, g.nowPlayerMode);
		Assert.Contains("sound sndEnding", printed);
		Assert.Contains("level congratuation", Play.Run("wait 1"));
		Assert.Equal(500, PlayerPrefs.GetInt("NewScore"));
		Assert.Equal(500, PlayerPrefs.GetInt("HighScore"));
	}

	[Fact]
	public void HighScoreNotBeatenStays()
	{
		PlayerPrefs.SetInt("HighScore", 99999);
		GameController g = Play.Round();
		HighScores.score = 500;
		g.nowPlayerMode = pmode.goalin_laugh;
		Assert.Contains("level congratuation", Play.Run("wait 1"));
		Assert.Equal(500, PlayerPrefs.GetInt("NewScore"));
		Assert.Equal(99999, PlayerPrefs.GetInt("HighScore"));
	}

	[Fact]
	public void ScoreShowsInSevenDigitsAndWowFlashesOnlyInPlay()
	{
		Play.Start("game");
		WowTime wow = (WowTime)Play.Find("WowTime").GetComponent(typeof(WowTime));
		wow.spawnTimer = 0.01f;
		Assert.DoesNotContain("sound sndWow", Play.Run("wait 0.5"));
		Play.Run("wait 0.9");
		HighScores.score = 1234;
		wow.spawnTimer = 0.01f;
		Assert.Contains("sound sndWow", Play.Run("wait 0.1"));
		Assert.Contains(wow.msg, m => m.renderer.enabled);
		Assert.Equal("0001234", ((TextMesh)Play.Find("Score").GetComponent(typeof(TextMesh))).text);
	}
}
