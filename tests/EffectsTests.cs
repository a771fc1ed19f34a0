using System.Linq;
using UnityEngine;
using Xunit;

public class EffectsTests
{
	static bool[] Shown(params string[] names)
	{
		return names.Select(n => Play.Find(n).renderer.enabled).ToArray();
	}

	[Fact]
	public void MenuDecorationsBlinkAndPlay()
	{
		Play.Start("mainMenu");
		Play.Run("wait 0.1");
		Assert.True(Play.Find("startArrow").renderer.enabled);
		((snakeAni)Play.Find("snake").GetComponent(typeof(snakeAni))).NextTime = 0.1f;
		((aniRandom)Play.Find("bird").GetComponent(typeof(aniRandom))).rndNextTime = 0.1f;
		Play.Run("wait 0.16");
		Assert.False(Play.Find("startArrow").renderer.enabled);
		Assert.True(((Animation)Play.Find("bird").GetComponent(typeof(Animation))).IsPlaying("Take 001"));
		Assert.True(((snakeAni)Play.Find("snake").GetComponent(typeof(snakeAni))).NextTime > 1.5f);
		Play.Run("wait 0.54");
		Assert.Equal(new[] { false, true, false }, Shown("flag_1", "flag_2", "flag_3"));
		Play.Run("wait 0.3");
		Assert.Equal(new[] { false, false, true }, Shown("flag_1", "flag_2", "flag_3"));
	}

	[Fact]
	public void GameEffectsPlayThenEnd()
	{
		GameController g = Play.Round();
		Play.RunFrom(302, "0.1");
		Assert.True(Play.Find("EatFoodFX").renderer.enabled);
		Renderer superFood = Play.Find("SuperFoodFX(Clone)").renderer;
		string frame = superFood.material.mainTexture.name;
		Play.Run("wait 0.3");
		Assert.False(Play.Find("EatFoodFX").renderer.enabled);
		Assert.NotEqual(frame, superFood.material.mainTexture.name);
		Play.Run("wait 0.5");
		Assert.False(Play.Live("SuperFoodFX(Clone)"));
		g.seeds = 3;
		Play.RunFrom(392, "0.5");
		Assert.True(Play.Find("seedIcon3").active && Play.Find("seedGlow").active);
		Play.Run("wait 0.5");
		Assert.False(Play.Find("seedGlow").active);
		GameObject cry = Play.Find("bearCry");
		Play.RunFrom(1005, "0.02");
		for (int frame2 = 0; frame2 < 100 && !cry.active; frame2++) Play.Run("wait 0.02");
		Play.Run("wait 0.15");
		Assert.True(cry.active);
		Assert.True(cry.renderer.material.textureOffset.x > 0);
		Play.Run("wait 0.3");
		Assert.False(cry.active);
	}
}
