// The host's typed commands (see README.md): the example reads them from standard input, the tests call Run.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Commands
{
	static readonly CultureInfo invariant = CultureInfo.InvariantCulture;

	public static void Run(string line)
	{
		// Everything after the first # is dropped, and runs of spaces give no empty words, so
		// "wait  2 # pause" becomes wait and 2.
		string[] words = line.Split('#')[0].Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		// A command given without an argument gets an empty one.
		string arg = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "wait":
				// The seconds become a whole number of frames by rounding: with a frame of 0.02,
				// "wait 0.5" runs 25 frames, and a count of 0 or less runs none.
				for (int i = (int)Math.Round(float.Parse(arg, invariant) / Engine.frame); i > 0; i--) Engine.Frame();
				break;
			case "click":
			case "touch":
				// Only an object that Engine.Live accepts counts, and the first one with the name
				// wins.
				GameObject target = Engine.objects.FirstOrDefault(go => go.name == arg && Engine.Live(go));
				if (target == null || !Camera.main) { Console.WriteLine("nothing to " + words[0] + " named " + arg); return; }
				// The point is the target's offset from the camera. The stub
				// Camera.ScreenPointToRay adds it back to the camera's x and y, so the ray lands
				// on the target.
				Vector3 point = target.transform.position - Camera.main.transform.position;
				// A click sets the mouse. A touch replaces all touches with a single one that
				// begins at the offset's x and y.
				if (words[0] == "click") { Input.mousePosition = point; Input.mouseDown = true; }
				else { Input.touches.Clear(); Input.touches.Add(new Touch { phase = TouchPhase.Began, position = new Vector2(point.x, point.y) }); }
				Engine.Frame();
				break;
			case "untouch":
				// Each touch ends where it is, and Input.NextFrame then drops the ended touches.
				for (int i = 0; i < Input.touches.Count; i++) Input.touches[i] = new Touch { phase = TouchPhase.Ended, position = Input.touches[i].position };
				Engine.Frame();
				break;
			case "press":
				// A pressed name stays held until a release removes it.
				Input.held.Add(arg);
				Engine.Frame();
				break;
			case "release":
				Input.held.Remove(arg);
				// The released set lasts one frame, because Input.NextFrame clears it.
				Input.released.Add(arg);
				Engine.Frame();
				break;
			case "state":
				Console.WriteLine(State());
				break;
			case "show":
				Console.WriteLine(Show(arg));
				break;
			default:
				Console.WriteLine("unknown command " + words[0]);
				break;
		}
	}

	/// <summary>
	/// Gives at most two decimals, with a dot: 3.14159 gives 3.14 and 2 gives 2.
	/// </summary>
	static string F(float value) { return value.ToString("0.##", invariant); }

	static string State()
	{
		// The camera shows as "-" when no live camera is found.
		string s = "t=" + F(Time.time) + " level=" + Engine.level + " timeScale=" + F(Time.timeScale) + " camera=" + (Camera.main ? F(Camera.main.transform.position.x) : "-");
		GameController g = GameController.instance;
		// The game fields appear only while a GameController instance exists.
		if (g) s += " mode=" + g.nowGameMode + " player=" + g.nowPlayerMode + " score=" + HighScores.score + " lives=" + g.lives + " seeds=" + g.seeds
			+ " stage=" + g.newLevel + " x=" + F(g.transform.position.x) + " speed=" + F(g.GetComponent<MovePlayer>().mySpeed);
		// A key that was never set reads as 0.
		foreach (string key in new[] { "HighScore", "NewScore", "BGM", "FX" }) s += " " + key + "=" + PlayerPrefs.GetInt(key);
		return s;
	}

	static string Show(string name)
	{
		// A live object is preferred. Otherwise any object with the name is used, so one that
		// Engine.Live rejects is still reported.
		GameObject go = Engine.objects.FirstOrDefault(o => o.name == name && Engine.Live(o)) ?? Engine.objects.FirstOrDefault(o => o.name == name);
		if (go == null) return "no object named " + name;
		string s = name + " x=" + F(go.transform.position.x) + " y=" + F(go.transform.position.y) + " active=" + go.active;
		Renderer r = go.renderer;
		if (r) s += " visible=" + r.enabled;
		if (r && r.material.mainTexture) s += " frame=" + r.material.mainTexture.name;
		// The offset appears only when its x is not 0.
		if (r && r.material.textureOffset.x != 0) s += " offset=" + F(r.material.textureOffset.x);
		if (go.GetComponent(typeof(buttonDown)) is buttonDown b) s += " button=" + b.ButtonDown;
		if (go.GetComponent(typeof(TextMesh)) is TextMesh t) s += " text=" + t.text;
		return s;
	}
}
