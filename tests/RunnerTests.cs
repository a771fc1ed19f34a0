using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class RunnerTests
{
	// Track pieces of chunk 0: small food at 177.7, big food 307.7, seed 397.7, block 497.7, web 607.7; the hole at 1322.1.
	static GameObject Piece(string name, float x)
	{
		// Pieces share names across chunks, so they are picked by x within 0.1.
		return Engine.objects.First(go => go.name == name && Math.Abs(go.transform.position.x - x) < 0.1f);
	}

	[Fact]
	public void KeyboardJumpSlideAndSwing()
	{
		GameController g = Play.Round();
		Assert.Contains("sound sndJump", Play.Run("press Jump", "release Jump"));
		Assert.Equal(pmode.jumpUp, g.nowPlayerMode);
		// A second press in the same jump plays no sound and does not jump again.
		Assert.DoesNotContain("sound", Play.Run("press Jump", "release Jump"));
		Play.Run("wait 0.4");
		Assert.Equal(pmode.jumpDown, g.nowPlayerMode);
		Play.Run("wait 0.3");
		Assert.Equal(pmode.run, g.nowPlayerMode);
		Assert.Contains("sound sndSlide", Play.Run("press Slide", "wait 0.5"));
		Assert.Equal(pmode.slide, g.nowPlayerMode);
		Assert.True(Play.Live("slide(Clone)"));
		Play.Run("release Slide", "wait 0.02");
		Assert.Equal(pmode.run, g.nowPlayerMode);
		Assert.True(Play.Live("run(Clone)") && !Play.Live("slide(Clone)"));
		Play.RunFrom(600, "0.2");
		Assert.Equal(0.5f, Piece("spider(Clone)", 607.7f).renderer.material.textureOffset.x);
		// A swing at the web needs two presses.
		Assert.Contains("sound sndSwing", Play.Run("press Jump", "release Jump", "press Jump", "release Jump", "wait 0.4"));
		Assert.Equal(pmode.swing, g.nowPlayerMode);
		// A press held during one swing readies the next.
		Play.Run("press Jump", "release Jump", "press Jump");
		Assert.True(PlayerMgr.instance.SwingButtonOn);
		Play.Run("release Jump", "wait 0.5");
		Assert.Equal(pmode.swingDown, g.nowPlayerMode);
		Play.Run("wait 0.3");
		Assert.Equal(pmode.run, g.nowPlayerMode);
		// The next swing, at the web of 1222.1, again needs two presses.
		Play.RunFrom(1215, "0.2");
		Play.Run("press Jump", "release Jump", "press Jump", "release Jump", "wait 0.4", "press Jump");
		Assert.Equal(pmode.swing, g.nowPlayerMode);
		Assert.False(PlayerMgr.instance.SwingButtonOn);
	}

	// "jump_up" lifts the runner: over the hole at 1322.1, and up to the sky food at 337.7 (y 10).
	[Fact]
	public void JumpClearsTheHoleAndEatsTheSkyFood()
	{
		GameController g = Play.Round();
		Play.RunFrom(315, "0.02");
		Assert.Contains("sound sndSmallFood", Play.Run("press Jump", "release Jump", "wait 0.5"));
		// Small food is worth 50.
		Assert.Equal(50, HighScores.score);
		Play.RunFrom(1305, "0.02");
		Assert.DoesNotContain("sndDieFall", Play.Run("press Jump", "release Jump", "wait 0.8"));
		Assert.Equal(3, g.lives);
		Assert.Equal(pmode.run, g.nowPlayerMode);
	}

	[Fact]
	public void TouchJumpAndHeldSlide()
	{
		GameController g = Play.Round(touch: true);
		Assert.Contains("sound sndJump", Play.Run("touch BT_jump", "untouch"));
		Assert.Equal(pmode.jumpUp, g.nowPlayerMode);
		Play.Run("wait 0.7", "touch BT_slide", "wait 0.5");
		Assert.Equal(pmode.slide, g.nowPlayerMode);
		Assert.True(Play.Find("BT_slide").renderer.enabled);
		Play.Run("untouch", "wait 0.02");
		Assert.Equal(pmode.run, g.nowPlayerMode);
		// Two taps in a swing ready the next; in the next swing one tap alone does not.
		Play.RunFrom(600, "0.2");
		Play.Run("touch BT_jump", "untouch", "touch BT_jump", "untouch", "wait 0.4", "touch BT_jump", "untouch", "touch BT_jump");
		Assert.True(PlayerMgr.instance.SwingButtonOn);
		Play.Run("untouch", "wait 1");
		Play.RunFrom(1215, "0.2");
		Play.Run("touch BT_jump", "untouch", "touch BT_jump", "untouch", "wait 0.4", "touch BT_jump");
		Assert.Equal(pmode.swing, g.nowPlayerMode);
		Assert.False(PlayerMgr.instance.SwingButtonOn);
	}

	[Fact]
	public void EatingFoodAndSeeds()
	{
		GameController g = Play.Round();
		Assert.Contains("sound sndSmallFood", Play.RunFrom(172, "0.1"));
		Assert.Equal(50, HighScores.score);
		Assert.False(Piece("smallFood", 177.7f).renderer.enabled);
		Assert.Contains("sound sndBigFood", Play.RunFrom(302, "0.1"));
		// Big food adds 2000: 50 + 2000 = 2050.
		Assert.Equal(2050, HighScores.score);
		Assert.True(Play.Live("SuperFoodFX(Clone)"));
		// Starting from 2, the seed at 397.7 makes 3 and lights seedIcon2; the icons count from 0.
		g.seeds = 2;
		Assert.Contains("sound sndSeedEat", Play.RunFrom(392, "0.1"));
		Assert.True(Play.Find("seedEatMgr").renderer.enabled);
		Play.Run("wait 0.4");
		Assert.True(Play.Find("seedIcon2").active && Play.Find("seedGlow").active);
		Assert.Equal(3, g.seeds);
	}

	[Fact]
	public void FifthSeedShootsTheBearIconAndGivesALifeUpToThree()
	{
		GameController g = Play.Round();
		// With 2 lives, the life from the bear icon is checked against the cap of 3.
		g.lives = 2;
		Assert.Contains("sound sndShootBear", Play.RunFrom(392, "0.6"));
		Assert.Equal(5000, HighScores.score);
		Assert.Equal(0, g.seeds);
		Assert.DoesNotContain(Enumerable.Range(0, 5), i => Play.Find("seedIcon" + i).active);
		Assert.True(Play.Find("starFX").active);
		Play.Run("wait 0.6");
		Assert.Equal(3, g.lives);
		Assert.True(Play.Find("bearCry").active);
		// Lives are already 3, so this fifth seed, three widths of 204.8 on (392 + 614.4), must
		// not give a fourth.
		g.seeds = 4;
		Play.RunFrom(392 + 614.4f, "1.2");
		Assert.Equal(3, g.lives);
	}

	[Fact]
	public void CrashCostsALifeAndTheRoundStartsAgainAhead()
	{
		GameController g = Play.Round();
		Play.RunFrom(4170, "0.1");
		float bearX = Play.Find("BearMgr").transform.position.x;
		string printed = Play.Run("wait 0.2");
		Assert.Equal(pmode.dieHit, g.nowPlayerMode);
		Assert.Contains("sound sndDieHit", printed);
		Assert.Equal(2, g.lives);
		printed = Play.Run("wait 2.1");
		Assert.Contains("sound sndReadyGo", printed);
		Assert.Equal(pmode.ready, g.nowPlayerMode);
		// Restart x = 19 × 204.8 + 147.3 + 28 = 3891.2 + 175.3 = 4066.5, checked to 2 decimals.
		Assert.Equal(19 * 204.8f + 147.3f + 28, g.transform.position.x, 2);
		Assert.True(Play.Live("easyFood(Clone)"));
		Assert.True(Play.Find("BearMgr").transform.position.x > bearX);
	}

	[Fact]
	public void ReMakeItemsDeletesTheShotsUpToTheCrashOnly()
	{
		Play.Round();
		// Only x below 650 is counted, so only chunk 0's shots are seen.
		Func<int, int> items = shot => Engine.objects.Count(go => Engine.Live(go) && go.transform.position.x < 650
			&& go.GetComponent(typeof(ItemPosInfo)) is ItemPosInfo q && q.myShotNo == shot);
		int webShot = items(2);
		Assert.True(items(1) > 0 && webShot > 0);
		Play.RunFrom(480, "2");
		// The crash at the block of 497.7 deletes shots 0 and 1 but leaves the web's shot 2
		// untouched.
		Assert.Equal(0, items(0) + items(1));
		Assert.Equal(webShot, items(2));
	}

	[Fact]
	public void SlidePassesUnderABlockButNotOverAHole()
	{
		GameController g = Play.Round();
		// Slide stays held from here, through the block and on to the hole.
		Play.Run("press Slide");
		Play.RunFrom(470, "1");
		Assert.Equal(pmode.slide, g.nowPlayerMode);
		Assert.True(Play.Live("slideFX"));
		// Even while sliding, the hole at 1322.1 costs a life: 3 becomes 2.
		Assert.Contains("sound sndDieFall", Play.RunFrom(1300, "0.5"));
		Assert.Equal(pmode.dieFall, g.nowPlayerMode);
		Assert.Equal(2, g.lives);
		Assert.False(Play.Live("slideFX"));
	}

	[Fact]
	public void FoodAndBlocksDoNothingOutsidePlay()
	{
		// Without the wait of Round, the game is still in ready mode.
		Play.Start("game");
		GameController g = GameController.instance;
		Play.RunFrom(172, "0.1");
		Play.RunFrom(494, "0.1");
		Assert.Equal(Gmode.ready, g.nowGameMode);
		Assert.Equal(0, HighScores.score);
		Assert.Equal(3, g.lives);
	}

	[Fact]
	public void LastLifeLostTheBearCatchesTheRunnerThenGameOver()
	{
		// 100 is below the 300 set later, so the high score must be replaced.
		PlayerPrefs.SetInt("HighScore", 100);
		GameController g = Play.Round();
		g.lives = 2;
		string printed = Play.RunFrom(480, "3");
		Assert.True(Play.Find("BearGoar").active);
		Assert.Contains("play BearMgr", printed);
		Play.Run("wait 1");
		HighScores.score = 300;
		printed = Play.RunFrom(1100, "0.5");
		Assert.Equal(0, g.lives);
		// At most 250 frames of 0.02 s, 5 s in all, so a catch that never comes fails the assert
		// below instead of hanging.
		for (int frame = 0; frame < 250 && !printed.Contains("sound sndBearCatchPlayer"); frame++) printed = Play.Run("wait 0.02");
		Assert.True(g.gameIsOver);
		printed = Play.Run("wait 4.1");
		Assert.True(Play.Find("gameOverSign(Clone)").transform.position.y > 0);
		// After 4.1 s the level has not yet changed; it does within the next 0.2 s.
		Assert.DoesNotContain("level", printed);
		Assert.Contains("level gameOver", Play.Run("wait 0.2"));
		Assert.Equal(300, PlayerPrefs.GetInt("NewScore"));
		Assert.Equal(300, PlayerPrefs.GetInt("HighScore"));
	}
}
