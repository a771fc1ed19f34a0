// Drives the levels through the example's command runner; the engine's state is shared, so tests run one at a time.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	// Loads a level afresh with the prefs BGM and FX at sound, nothing held and time running; returns what was printed.
	public static string Start(string level, bool touch = false, int sound = 1)
	{
		// A previous test can leave keys held, touches down or time paused, and the engine's state
		// outlives each test, so every start clears them.
		Input.held.Clear();
		Input.touches.Clear();
		Time.timeScale = 1;
		PlayerPrefs.SetInt("BGM", sound);
		PlayerPrefs.SetInt("FX", sound);
		// The levels are registered before the load, so the loaded level uses touch or keyboard
		// controls as asked.
		Levels.Register(touch);
		return Capture(() => Engine.Load(level));
	}

	public static string Run(params string[] lines)
	{
		return Capture(() => { foreach (string line in lines) Commands.Run(line); });
	}

	public static GameObject Find(string name)
	{
		return Engine.objects.First(go => go.name == name);
	}

	// Starts a round on the game level and runs it until play.
	public static GameController Round(bool touch = false, int sound = 1)
	{
		Start("game", touch, sound);
		// The ready phase is over within 1.4 s.
		Run("wait 1.4");
		Assert.Equal(Gmode.play, GameController.instance.nowGameMode);
		return GameController.instance;
	}

	// Puts the runner at x (CheckGamePos reads the GameController's x); returns what the next frames printed.
	public static string RunFrom(float x, string wait)
	{
		GameController.instance.transform.position = new Vector3(x, 0, 0);
		return Run("wait " + wait);
	}

	public static bool Live(string name)
	{
		return Engine.objects.Any(go => go.name == name && Engine.Live(go));
	}

	public static float CameraX { get { return Camera.main.transform.position.x; } }

	static string Capture(Action action)
	{
		TextWriter old = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		// The old writer comes back even if the action throws; otherwise later tests would print
		// into this one.
		try { action(); }
		finally { Console.SetOut(old); }
		return printed.ToString();
	}
}
