// The host's part: each level's objects made in code, as the Unity project's scenes would hold them.
// The scene files are not written; blank textures stand for the art and named clips for the sounds.
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Levels
{
	/// <summary>
	/// Each level name gets a builder that Engine runs when the level loads. The touch flag picks
	/// the touch scripts over the mouse/keyboard ones for the menu, the score screens and the game,
	/// while "logo" and "loading" get no input script.
	/// </summary>
	public static void Register(bool touch)
	{
		Engine.Register("logo", () => new GameObject("logo").AddComponent<logoChange>());
		Engine.Register("mainMenu", () => MainMenu(touch));
		Engine.Register("loading", Loading);
		// The foreach variable is fresh in each pass, so each lambda keeps its own name and builds
		// the screen it was registered under.
		foreach (string name in new[] { "gameOver", "congratuation" }) Engine.Register(name, () => Scores(name, touch));
		Engine.Register("game", () => Game(touch));
	}

	/// <summary>
	/// The position is set before the parent, and the stub Transform keeps the world position when
	/// reparented. So x and y are world coordinates, for children as well.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// The renderer stays on the object either way. The show command can therefore report
	/// visible=false for a hidden piece that a script may turn on later.
	/// </summary>
	static GameObject Shown(GameObject go, bool visible)
	{
		go.AddComponent<Renderer>().enabled = visible;
		return go;
	}

	/// <summary>
	/// The stub Collider is centred on the object and tests half the size each way. For example,
	/// Box(go, 8, 4) at (0, -5) answers for x strictly between -4 and 4 and y strictly between -7
	/// and -3.
	/// </summary>
	static GameObject Box(GameObject go, float width, float height)
	{
		go.AddComponent<Collider>().size = new Vector2(width, height);
		return go;
	}

	static void Clip(GameObject go, string name, float length)
	{
		go.AddComponent<Animation>().AddClip(name, length);
	}

	// A pad that shows while pressed.
	static buttonDown Button(string name, float x, float y)
	{
		// Gives a hidden renderer, an 8 by 4 box for clicks and touches, and the buttonDown script
		// that the input scripts receive as their pad.
		return Box(Shown(Obj(name, x, y), false), 8, 4).AddComponent<buttonDown>();
	}

	/// <summary>
	/// At z -50, the stub Physics.Raycast measures 50 from the camera to each object left at z 0. A
	/// click reaches such an object only when the ray's distance allows 50 or more.
	/// </summary>
	static GameObject Camera(float x)
	{
		GameObject go = Obj("Main Camera");
		go.transform.position = new Vector3(x, 0, -50);
		go.AddComponent<Camera>();
		return go;
	}

	/// <summary>
	/// All descendants go inactive too. The transform is handed out so that a script can hold the
	/// object and turn it back on.
	/// </summary>
	static Transform Inactive(GameObject go)
	{
		go.SetActiveRecursively(false);
		return go.transform;
	}

	static Transform[] Prefabs(string name)
	{
		// Makes six shown copies named name0 to name5, each taken out of the scene by
		// Engine.Prefab. The dropFX set is indexed by a GLevel value further down.
		return Enumerable.Range(0, 6).Select(i => Engine.Prefab(Shown(Obj(name + i), true)).transform).ToArray();
	}

	// A piece of the track: its tag tells the runner what it is, its shot number when ReMakeItems may delete it.
	static GameObject Item(string name, string tag, float x, float y, int shot, GameObject parent = null)
	{
		// Every item is a shown 4 by 4 box.
		GameObject go = Box(Shown(Obj(name, x, y, parent), true), 4, 4);
		go.tag = tag;
		go.AddComponent<ItemPosInfo>().myShotNo = shot;
		return go;
	}

	/// <summary>
	/// Makes an object named after the script, with an AudioSource, and Assets fills every empty
	/// sound field.
	/// </summary>
	static T Sounds<T>() where T : Component, new()
	{
		GameObject go = Obj(typeof(T).Name);
		go.AddComponent<AudioSource>();
		return Assets(go.AddComponent<T>());
	}

	// A runner prefab: frames, the jump and swing clips, and a box of the given height.
	// "jump_up" lifts it clear of a hole and up to the sky food; "jump_down" and "swing_down" bring it back.
	static GameObject Runner(string name, float height, Transform superFood)
	{
		// The runner starts at y -8, like PlayerMgr. It is 4 wide; "run" is given height 8 and
		// "slide" height 4.
		GameObject go = Box(Shown(Obj(name, 0, -8), true), 4, height);
		Animation clips = go.AddComponent<Animation>();
		// With the stub Animation, a rise of 16 over 0.6 s moves the object by 16 × step / 0.6
		// each tick. A 0.1 s frame lifts it about 2.67, and the whole clip lifts it 16.
		clips.AddClip("jump_up", 0.6f, 16);
		clips.AddClip("jump_down", 0.6f, -16);
		clips.AddClip("swing", 0.6f);
		clips.AddClip("swing_down", 0.6f, -16);
		Assets(go.AddComponent<Player>()).SuperFoodFX = superFood;
		return go;
	}

	// An effect that plays its frames once, then hides.
	static Transform Once(string name, float x, float y)
	{
		GameObject go = Shown(Obj(name, x, y), true);
		offsetAni ani = go.AddComponent<offsetAni>();
		ani.bOncePlay = ani.endThenHide = true;
		ani.AniCnt = 4;
		ani.offset = 0.25f;
		// The effect is built inactive and returned as a transform for the script that shows it.
		return Inactive(go);
	}

	// Every empty clip or frame field of a script gets blank stand-ins named after the field.
	static T Assets<T>(T script) where T : Component
	{
		// GetFields sees only public fields, and the null test leaves alone any fields the
		// builders already set. A clip field x gets a clip named x, a clip array gets x0 and x1,
		// and a Texture2D array gets eight frames, x0 to x7. Fields of other types are skipped.
		foreach (FieldInfo f in script.GetType().GetFields().Where(f => f.GetValue(script) == null))
			if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip { name = f.Name });
			else if (f.FieldType == typeof(AudioClip[])) f.SetValue(script, new[] { new AudioClip { name = f.Name + 0 }, new AudioClip { name = f.Name + 1 } });
			else if (f.FieldType == typeof(Texture2D[])) f.SetValue(script, Enumerable.Range(0, 8).Select(i => new Texture2D { name = f.Name + i }).ToArray());
		return script;
	}

	static void MainMenu(bool touch)
	{
		// The menu camera sits at x 0. The close, next and prev buttons below sit further right
		// along x, from 108.65 to 427.92.
		Camera(0);
		GameObject menu = Obj("MainMenu");
		menu.AddComponent<AudioSource>();
		GameObject title = Obj("title", 0, 15);
		Clip(title, "Take 001", 1);
		titleAni titleJS = title.AddComponent<titleAni>();
		// The seed is a hidden child of the title, so it moves with the title while playing its
		// own clip.
		GameObject seed = Shown(Obj("seed", 12, 15, title), false);
		Clip(seed, "Take 001", 0.5f);
		titleJS.seed = seed.transform;
		// titleFX is a prefab, so it stays out of the scene until a script copies it.
		titleJS.titleFX = Engine.Prefab(Shown(Obj("titleFX"), true)).transform;
		GameObject credit = Obj("credit", 108.65f, 20.5f);
		Clip(credit, "Take 001", 1);
		creditAni creditJS = credit.AddComponent<creditAni>();
		GameObject mute = Button("mute", 40, 20).gameObject;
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
		// Both input scripts are assigned through dynamic, so the fields below are bound by name
		// at run time. A script lacking one of them throws RuntimeBinderException when the level
		// is built.
		dynamic input = touch ? menu.AddComponent<InputMainMenu>() : menu.AddComponent<InputMainMenu_keyboard>();
		input.creditAniJS = creditJS;
		input.titleAniJS = titleJS;
		input.mute = mute.transform;
		// The three flag frames sit on the same spot with only the first shown; the two snake
		// frames work the same way.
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
		// Makes twelve hidden seeds in a row, 4 apart: seed0 at x -22 and seed11 at x 22.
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
		// Id 0 is NewScore at y 10 and id 1 is HighScore at y 2; GUIScore_gameOver receives the
		// id.
		for (int id = 0; id < 2; id++)
		{
			GameObject text = Obj(id == 0 ? "NewScore" : "HighScore", 0, 10 - 8 * id);
			text.AddComponent<TextMesh>();
			text.AddComponent<GUIScore_gameOver>().id = id;
		}
		dynamic input = touch ? screen.AddComponent<InputGameOver>() : screen.AddComponent<InputGameOver_keyboard>();
		input.mute = mute.transform;
	}

	static void Game(bool touch)
	{
		GameObject controller = Obj("GameController");
		// MovePlayer goes on the controller object, where the state command reads its speed
		// through GetComponent.
		controller.AddComponent<MovePlayer>();
		GameController game = controller.AddComponent<GameController>();
		GameObject go = Engine.Prefab(Shown(Obj("go"), true));
		go.AddComponent<readyGo>().myID = myKind.go_;
		GameObject ready = Engine.Prefab(Shown(Obj("ready"), true));
		// ready holds the go prefab's transform, and GameController holds ready's. Both are
		// prefabs, so only their copies appear.
		ready.AddComponent<readyGo>().go = go.transform;
		game.readyGo_Obj = ready.transform;
		// PlayerMgr is a child of the controller, so moving the controller carries it along with
		// the runner placed under it.
		GameObject players = Obj("PlayerMgr", 0, -8, controller);
		PlayerMgr playerMgr = players.AddComponent<PlayerMgr>();
		GameObject superFood = Engine.Prefab(Shown(Obj("SuperFoodFX", 40, 0), true));
		Assets(superFood.AddComponent<SquenceTexture>()).bOncePlay = true;
		playerMgr.runPref = Engine.Prefab(Runner("run", 8, superFood.transform)).transform;
		GameObject slide = Runner("slide", 4, superFood.transform);
		// The effect becomes a child before the slide runner turns into a prefab, so every copy of
		// the runner brings its own effect.
		Shown(Obj("slideFX", -3, -10, slide), true).AddComponent<DestroySlideFX>();
		playerMgr.slidePref = Engine.Prefab(slide).transform;
		// A third runner stays live under PlayerMgr at the start, apart from the two prefabs.
		Runner("run", 8, superFood.transform).transform.parent = players.transform;

		PlayerCam cam = Camera(48).AddComponent<PlayerCam>();
		cam.Controller = controller.transform;
		cam.NullParent = Obj("NullParent").transform;
		GameObject setting = Obj("GameSetting");
		setting.AddComponent<GameSetting>();
		setting.AddComponent<bgm_play>();
		setting.AddComponent<AudioSource>();
		Obj("HighScores").AddComponent<HighScores>();
		Sounds<FXSndMgr>();
		Sounds<FXSndMgr2>();
		Sounds<FXSndMgr3>();
		Sounds<FXSndMgr_Bear>();

		// The track: for each of the 18 sub-levels a food, a tile and an item chunk, 614.4 wide, of three 204.8 shots.
		SpawnItemFood food = Obj("FoodController").AddComponent<SpawnItemFood>();
		// Sub-level i takes shots 3i to 3i+2. For i = 2: the small foods and the first three items
		// are shot 6; the seed, the tile and xx_b1 are shot 7; xx_de, xx_zz and any hole are shot
		// 8.
		Transform[] foods = new Transform[18], tiles = new Transform[18], items = new Transform[18];
		for (int i = 0; i < 18; i++)
		{
			int first = 3 * i;
			GameObject f = Obj("Food" + i);
			for (int k = 0; k < 3; k++) Item("smallFood", "S_Food", -280 + 20 * k, -8, first, f);
			Item("seed", "B_Seed", -60, -8, first + 1, f);
			foods[i] = Engine.Prefab(f).transform;
			GameObject t = Obj("Tile" + i);
			Item("tile", "Tile", 0, -16, first + 1, t);
			// Only sub-level 1 has a hole, at x 250, tagged Tile_empty.
			if (i == 1) Item("hole", "Tile_empty", 250, -10, first + 2, t);
			tiles[i] = Engine.Prefab(t).transform;
			GameObject m = Obj("Item" + i);
			Item("xx_a1", "Item", -200, -8, first, m);
			Item("xx_d1", "Item", -150, -8, first, m);
			Item("xx_c1", "Item", -120, 10, first, m);
			Item("xx_b1", "Item", 40, -3, first + 1, m);
			Item("xx_de", "Item", 150, -4, first + 2, m);
			Item("xx_zz", "Item", 250, 0, first + 2, m);
			items[i] = Engine.Prefab(m).transform;
		}
		// The chained assignment stores the same three arrays in all five maps, not copies. A
		// change to one map's array therefore shows in every map.
		food.Map1_Food = food.Map2_Food = food.Map3_Food = food.Map4_Food = food.Map5_Food = foods;
		food.Map1_Tile = food.Map2_Tile = food.Map3_Tile = food.Map4_Tile = food.Map5_Tile = tiles;
		food.Map1_Item = food.Map2_Item = food.Map3_Item = food.Map4_Item = food.Map5_Item = items;
		// Ground and sky small food share one single-entry array, and so do ground and sky blocks.
		food.gndSmall = food.skySmall = new[] { Engine.Prefab(Item("smallFood", "S_Food", 0, 0, 0)).transform };
		food.gndBig = new[] { Engine.Prefab(Item("bigFood", "B_Food", 0, 0, 0)).transform };
		food.gndSlide = food.skySlide = new[] { Engine.Prefab(Item("block", "Block", 0, 0, 0)).transform };
		GameObject spider = Item("spider", "Spider", 0, 0, 0);
		// The Spider script is added before Engine.Prefab, so every copy carries it.
		spider.AddComponent<Spider>().offset = 0.5f;
		food.spider = Engine.Prefab(spider).transform;
		food.Easy_Tile_G = Engine.Prefab(Item("easyTile", "Tile", 0, -16, 0)).transform;
		food.Easy_Tile_W = Engine.Prefab(Item("easyTileWinter", "Tile", 0, -16, 0)).transform;
		GameObject easyFood = Obj("easyFood");
		for (int k = 0; k < 3; k++) Item("smallFood", "S_Food", 20 * k, -8, 0, easyFood);
		food.Easy_Food = new[] { Engine.Prefab(easyFood).transform };

		// The bear and its icons on the meter.
		GameObject bear = Shown(Obj("BearMgr", 21.5f, 25), false);
		bear.AddComponent<AudioSource>();
		BearMgr bearMgr = bear.AddComponent<BearMgr>();
		// Once gives inactive effects, which BearMgr holds.
		bearMgr.bearCry = Once("bearCry", 21.5f, 28);
		bearMgr.IconBoom = Once("IconBoom", 21.5f, 25);
		bearMgr.BigIcon = Shown(Obj("BigIcon", 21.5f, 25), false).transform;
		bearMgr.PlayerIcon = Obj("PlayerIcon", 20.88f, 25).AddComponent<MeterIconMove>();
		// The roar object is live in the scene at x -50, left of the runner at x 0.
		GameObject goar = Shown(Obj("BearGoar", -50, -8), true);
		goar.AddComponent<AudioSource>();
		bearMgr.BearGoarJS = goar.AddComponent<BearGoaring>();
		bearMgr.BearGoar = goar.transform;
		// This is a chain of prefabs: BearCatch holds gameOverSign, and BearGoaring holds
		// BearCatch.
		GameObject sign = Engine.Prefab(Shown(Obj("gameOverSign"), true));
		sign.AddComponent<goUp>().speed = 1;
		GameObject caught = Engine.Prefab(Shown(Obj("BearCatch"), true));
		caught.AddComponent<BearCatch>().gameOver_Obj = sign.transform;
		bearMgr.BearGoarJS.BearCatchAni = caught.transform;

		// The speed-up sign, and the goal's triggers past the sixth stage.
		GameObject end = Obj("endLevel");
		foreach ((string name, float x) in new[] { ("endingRunStart", 11306.5f), ("runSlowStart", 11406.5f), ("stopAndDance", 11506.5f) })
			Box(Obj(name, x, -8, end), 4, 40).tag = "Finish";
		Shown(Obj("GameSpeed", -26, 10), true).AddComponent<GameSpeed>().endLevel = Inactive(end);
		WowTime wow = Obj("WowTime").AddComponent<WowTime>();
		wow.spawnTime = 5;
		wow.spawnTimeRandom = 5;
		// Makes three hidden messages at one spot, x 48 and y 15.
		wow.msg = Enumerable.Range(0, 3).Select(i => Shown(Obj("wow" + i, 48, 15), false).transform).ToArray();

		// The seed bar: a flying seed, five icons (four held at the start) and a glow; the star that hits the bear.
		GameObject star = Obj("starFX", 83, 23);
		star.AddComponent<seedFXMove>();
		star.AddComponent<ParticleEmitter>();
		// The star effect is made inactive here and handed to seedEatMgr.
		Shown(Obj("seedEatMgr", 32, -3), false).AddComponent<seedEatMgr>().starFX = Inactive(star);
		GameObject glow = Shown(Obj("seedGlow", 68.6f, 28.2f), true);
		glow.AddComponent<seedGlowFX>();
		// The icons are 4 apart starting at x 68.6, which puts seedIcon4 at 84.6.
		Transform[] seeds = Enumerable.Range(0, 5).Select(i => Shown(Obj("seedIcon" + i, 68.6f + 4 * i, 28.2f), true).transform).ToArray();
		seeds[4].gameObject.active = false;
		// seedOn gets six entries: the five icons, then the glow at index 5, made inactive.
		Obj("SeedMgr").AddComponent<SeedMgr>().seedOn = seeds.Append(Inactive(glow)).ToArray();

		// The pads, the pause button and the pause menu.
		buttonDown jumpPad = Button("BT_jump", 10, 40), slidePad = Button("BT_slide", 86, 40);
		Box(Obj("pause", 90, 48), 6, 6);
		// These hidden pads share positions with the pause menu's TryAgain and goMenu boxes, at
		// (48, 24) and (48, 12).
		Transform tryAgainPad = Shown(Obj("TryAgainPad", 48, 24), false).transform;
		Transform goMenuPad = Shown(Obj("goMenuPad", 48, 12), false).transform;
		GameObject menu = Obj("PauseMenu", 48, 20);
		pause pauseJS = menu.AddComponent<pause>();
		pauseJS.bearSndBG = goar.transform;
		pauseJS.bearSndWalk = bear.transform;
		pauseJS.tryAgainPad = tryAgainPad;
		// The boxes are children made at world positions, so they keep those positions under the
		// menu at (48, 20).
		foreach ((string name, float x, float y) in new[] { ("Resume", 48f, 30f), ("TryAgain", 48f, 24f), ("BGM-on", 38f, 18f), ("FX-on", 58f, 18f), ("goMenu", 48f, 12f) })
			Box(Obj(name, x, y, menu), 8, 4);
		Shown(Obj("bgmOffIcon", 38, 18, menu), false).AddComponent<bgm_fx_icon>().Id = id.bgm_;
		Shown(Obj("fxOffIcon", 58, 18, menu), false).AddComponent<bgm_fx_icon>().Id = id.fx_;
		// The menu goes inactive only after its boxes and icons exist, so they go inactive with
		// it.
		Inactive(menu);
		GameObject pads = Obj("Input");
		// As in the main menu, dynamic binds these fields by name on whichever input script was
		// picked.
		dynamic input = touch ? pads.AddComponent<buttClick_touch>() : pads.AddComponent<buttClick_keyboard>();
		input.jumpPad = jumpPad;
		input.slidePad = slidePad;
		input.tryAgainPad = tryAgainPad;
		input.goMenuPad = goMenuPad;
		input.pauseScr = pauseJS;

		// The score, the backgrounds and the meter.
		GameObject score = Obj("Score", 80, 45);
		score.AddComponent<TextMesh>();
		score.AddComponent<GUIScore_game>();
		BG_deep deep = Obj("BG_deep").AddComponent<BG_deep>();
		// Makes six shown backgrounds, each of them inactive.
		deep.BGs = Enumerable.Range(0, 6).Select(i => Inactive(Shown(Obj("deep" + i), true))).ToArray();
		BG_mid mid = Obj("BG_mid").AddComponent<BG_mid>();
		mid.SpeedNormal = 5;
		// The two middle pieces are 102 apart, and the hidden winter pair sits on the same spots.
		mid.normalBG = new[] { Shown(Obj("mid0", 0, -5), true).transform, Shown(Obj("mid1", 102, -5), true).transform };
		mid.winterBG = new[] { Shown(Obj("midWinter0", 0, -5), false).transform, Shown(Obj("midWinter1", 102, -5), false).transform };
		BG_cloud cloud = Obj("Cloud", 40, 20).AddComponent<BG_cloud>();
		cloud.moveSpeed = 3;
		cloud.cloud1 = Prefabs("cloudBig");
		cloud.cloud2 = Prefabs("cloudSmall");
		cloud.cloud3 = Prefabs("cloudHigh");
		BG_dropItem drop = Obj("BG_FX").AddComponent<BG_dropItem>();
		drop.FXs = Prefabs("dropFX");
		// The night drop effect gets BG_dropStar after becoming a prefab, so its copies carry it.
		// The cast must give an index from 0 to 5, because the set holds six prefabs.
		drop.FXs[(int)GLevel.night].gameObject.AddComponent<BG_dropStar>();
		Shown(Obj("EatFoodFX", 40, 0), false).AddComponent<EatFoodFX>();
		Obj("MeterGlow", 22.6f, 25).AddComponent<MeterGlowMove>();
	}
}
