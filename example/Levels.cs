// The host's part: each level's objects made in code, as the Unity project's scenes would hold them.
// The scene files are not written; blank textures stand for the art and named clips for the sounds.
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Levels
{
	public static void Register(bool touch)
	{
		Engine.Register("logo", () => new GameObject("logo").AddComponent<logoChange>());
		Engine.Register("mainMenu", () => MainMenu(touch));
		Engine.Register("loading", Loading);
		foreach (string name in new[] { "gameOver", "congratuation" }) Engine.Register(name, () => Scores(name, touch));
	}

	static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	static GameObject Shown(GameObject go, bool visible)
	{
		go.AddComponent<Renderer>().enabled = visible;
		return go;
	}

	static GameObject Box(GameObject go, float width, float height)
	{
		go.AddComponent<Collider>().size = new Vector2(width, height);
		return go;
	}

	static Animation Clip(GameObject go, string name, float length)
	{
		Animation a = go.AddComponent<Animation>();
		a.AddClip(name, length);
		return a;
	}

	// A pad that shows while pressed.
	static GameObject Button(string name, float x, float y)
	{
		GameObject go = Box(Shown(Obj(name, x, y), false), 8, 4);
		go.AddComponent<buttonDown>();
		return go;
	}

	static void Camera(float x)
	{
		GameObject go = Obj("Main Camera", x);
		go.transform.position = new Vector3(x, 0, -50);
		go.AddComponent<Camera>();
	}

	// Every empty clip or frame field of a script gets blank stand-ins named after the field.
	static T Assets<T>(T script) where T : Component
	{
		foreach (FieldInfo f in script.GetType().GetFields().Where(f => f.GetValue(script) == null))
			if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip { name = f.Name });
			else if (f.FieldType == typeof(AudioClip[])) f.SetValue(script, new[] { new AudioClip { name = f.Name + 0 }, new AudioClip { name = f.Name + 1 } });
			else if (f.FieldType == typeof(Texture2D[])) f.SetValue(script, Enumerable.Range(0, 4).Select(i => new Texture2D { name = f.Name + i }).ToArray());
		return script;
	}

	static void MainMenu(bool touch)
	{
		Camera(0);
		GameObject menu = Obj("MainMenu");
		menu.AddComponent<AudioSource>();
		GameObject title = Obj("title", 0, 15);
		Clip(title, "Take 001", 1);
		titleAni titleJS = title.AddComponent<titleAni>();
		GameObject seed = Shown(Obj("seed", 12, 15, title), false);
		Clip(seed, "Take 001", 0.5f);
		titleJS.seed = seed.transform;
		titleJS.titleFX = Engine.Prefab(Shown(Obj("titleFX"), true)).transform;
		GameObject credit = Obj("credit", 108.65f, 20.5f);
		Clip(credit, "Take 001", 1);
		creditAni creditJS = credit.AddComponent<creditAni>();
		GameObject mute = Button("mute", 40, 20);
		Assets(mute.AddComponent<muteFX>());
		mute.AddComponent<AudioSource>();
		Button("butt_start", 0, -5);
		Button("butt_credit", 0, -12);
		Button("butt_howto", 0, -19);
		Button("butt_close", 108.65f, -15);
		Button("butt_next_1", 217.85f, -15);
		Button("butt_prev_1", 312.88f, -15);
		Button("butt_next_2", 332.88f, -15);
		Button("butt_prev_2", 427.92f, -15);
		if (touch)
		{
			InputMainMenu m = menu.AddComponent<InputMainMenu>();
			m.creditAniJS = creditJS;
			m.titleAniJS = titleJS;
			m.mute = mute.transform;
		}
		else
		{
			InputMainMenu_keyboard m = menu.AddComponent<InputMainMenu_keyboard>();
			m.creditAniJS = creditJS;
			m.titleAniJS = titleJS;
			m.mute = mute.transform;
		}
		flagAni flag = Obj("flag", -30, 5).AddComponent<flagAni>();
		flag.myTime = 3;
		flag.obj_1 = Shown(Obj("flag_1", -30, 5), true).transform;
		flag.obj_2 = Shown(Obj("flag_2", -30, 5), false).transform;
		flag.obj_3 = Shown(Obj("flag_3", -30, 5), false).transform;
		snakeAni snake = Obj("snake", 30, -20).AddComponent<snakeAni>();
		snake.snake_1 = Shown(Obj("snake_1", 30, -20), true).transform;
		snake.snake_2 = Shown(Obj("snake_2", 30, -20), false).transform;
		GameObject bird = Shown(Obj("bird", 35, 25), true);
		Clip(bird, "Take 001", 0.5f);
		bird.AddComponent<aniRandom>();
		Shown(Obj("startArrow", -10, -5), true).AddComponent<slideAni>();
	}

	static void Loading()
	{
		loading l = Obj("loading").AddComponent<loading>();
		l.seedObj = Enumerable.Range(0, 12).Select(i => Shown(Obj("seed" + i, -22 + 4 * i, -20), false).transform).ToArray();
		Assets(Shown(Obj("DropSeed", 0, 10), true).AddComponent<DropSeed>());
	}

	// "gameOver" and "congratuation": the two scores, back to the menu or play again.
	static void Scores(string level, bool touch)
	{
		Camera(0);
		GameObject screen = Obj(level);
		screen.AddComponent<AudioSource>();
		GameObject mute = Obj("mute");
		Assets(mute.AddComponent<muteFX>());
		mute.AddComponent<AudioSource>();
		Button("goMenu", -20, -15);
		Button("playAgain", 20, -15);
		for (int id = 0; id < 2; id++)
		{
			GameObject text = Obj(id == 0 ? "NewScore" : "HighScore", 0, 10 - 8 * id);
			text.AddComponent<TextMesh>();
			text.AddComponent<GUIScore_gameOver>().id = id;
		}
		if (touch) screen.AddComponent<InputGameOver>().mute = mute.transform;
		else screen.AddComponent<InputGameOver_keyboard>().mute = mute.transform;
	}
}
