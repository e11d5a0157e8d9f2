/*
 * The game's start: builds in code the scenes that Application.LoadLevel names and registers the
 * prefabs that Resources.Load names, as the editor's scene and prefab files would, with the
 * objects, fields, names and tags the scripts look up. World units: x from -3 to 3, y from -5 to 5.
 */
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes {

	/// <summary>
	/// Prefabs are built once and never placed in a scene, so they get no messages; scripts reach
	/// them through Resources.Load, and Instantiate clones and wakes a copy. Scene builders run on
	/// every load, so each load starts from fresh objects.
	/// </summary>
	public static void Register() {
		Engine.AddPrefab("Prefabs/Blood", Add<Blood>("Blood", "Image/GamePlay/Blood/Blood1/Blood1-0", 0, 0).gameObject);
		// Twenty-two death prefabs, EnemyDie1 to EnemyDie22, each a Blood script on the same first
		// blood frame.
		for (int i = 1; i <= 22; i++) {
			Engine.AddPrefab("Prefabs/EnemyDie/EnemyDie" + i, Add<Blood>("EnemyDie" + i, "Image/GamePlay/Blood/Blood1/Blood1-0", 0, 0).gameObject);
		}
		Engine.AddPrefab("Prefabs/Help", Make("Help", "Image/Menu/Help", 0, 0));
		// The score objects are made apart and become children of the GameOver root in Dialog
		// below; each gets an empty style for its gui field.
		ScoreGameOver score = Add<ScoreGameOver>("ScoreGameOver", null, 0, 0);
		score.gui = new GUIStyle();
		BestScore best = Add<BestScore>("BestScore", null, 0, 0);
		best.gui = new GUIStyle();
		Engine.AddPrefab("Prefabs/GameOver", Dialog<GameOver>("GameOver", "Image/GameOver/GameOver", score, best,
			Add<Replay>("Replay", "Image/GameOver/BtnReplayUp", -1.2f, -1.5f),
			Add<BtnShare>("BtnShare", "Image/GameOver/ShareUp", 0, -2.4f),
			Add<BtnMenuBackPause>("BtnMenuBackPause", "Image/GameOver/BtnMenuUp", 1.2f, -1.5f)));
		Engine.AddScene("Menu", Menu);
		Engine.AddScene("ChangeBg", ChangeBg);
		Engine.AddScene("GamePlay", GamePlay);
	}

	static GameObject[] Menu() {
		BtnAudioGame audio = Add<BtnAudioGame>("BtnAudioGame", "Image/Menu/AudioOn", -1, -2.5f);
		// AudioBg and, below, BuomMenu are kept only on script fields and not returned as roots,
		// so Wake never places them: they get no messages and GameObject.Find does not see them.
		audio.audioBg = Make("AudioBg", null, 0, 0);
		audio.audioBg.AddComponent<AudioBg>();
		audio.audioBg.AddComponent<AudioSource>();
		BuomMenu1 first = Add<BuomMenu1>("BuomMenu1", "Image/GamePlay/Buom/Buom1/Buom1-0", -3.5f, -1);
		first.BuomMenu = Add<BuomMenu>("BuomMenu", "Image/GamePlay/Buom/Buom1/Buom1-0", 0, 0).gameObject;
		// Wake order follows this array, so Awake, Start and later messages reach these scripts in
		// this order, and where two enabled colliders overlap a point, Physics2D.OverlapPoint
		// gives the one listed later.
		return new[] {
			MainCamera(), Add<BgMenu>("BgMenu", "Image/Menu/BgMenu", 0, 0).gameObject,
			Button<BtnPlay>("BtnPlay", "Image/Menu/BtnPlayUp", "Image/Menu/BtnPlayDown", 0, 1).gameObject,
			Add<BtnHelp>("BtnHelp", "Image/Menu/BtnGuideUp", 0, 0).gameObject,
			Button<BtnBg>("BtnBg", "Image/Menu/BtnBg", "Image/Menu/BtnBg", 0, -1).gameObject,
			audio.gameObject, Add<BtnSoundGame>("BtnSoundGame", "Image/Menu/SoundON", 1, -2.5f).gameObject,
			first.gameObject, Add<BuomMenu2>("BuomMenu2", "Image/GamePlay/Buom/Buom1/Buom1-0", 3.5f, 4).gameObject,
			Add<BuomMenu3>("BuomMenu3", "Image/GamePlay/Buom/Buom1/Buom1-0", 3.5f, -5.5f).gameObject,
			Add<BuomMenu4>("BuomMenu4", "Image/GamePlay/Buom/Buom1/Buom1-0", -3.5f, -5.5f).gameObject,
			Add<BoMenu>("BoMenu", "Image/GamePlay/Bo/Bo1/Bo1-0", 1.65f, 3.55f).gameObject
		};
	}

	static GameObject[] ChangeBg() {
		// global:: picks the class, since inside Scenes the bare name ChangeBg means this method.
		global::ChangeBg picker = Add<global::ChangeBg>("ChangeBg", "Image/Bg/Background_00", 0, 0);
		picker.BgOk = Button<BgOk>("BgOk", "Image/Bg/BtnOk", "Image/Bg/BtnOk", -1.2f, -4).gameObject;
		picker.BgRandom = Button<BgRandom>("BgRandom", "Image/Bg/BtnRandom", "Image/Bg/BtnRandom", 1.2f, -4).gameObject;
		return new[] { MainCamera(), picker.gameObject, picker.BgOk, picker.BgRandom };
	}

	static GameObject[] GamePlay() {
		GameObject camera = MainCamera();
		camera.AddComponent<MainCameraGame>();
		BgGamePlay background = Add<BgGamePlay>("BgGamePlay", "Image/Bg/Background_00", 0, 0);
		background.Bgstt = Make("Bgstt", "Image/Bg/Background_00-st", 0, 4.4f);
		SceneGame game = Add<SceneGame>("SceneGame", null, 0, 0);
		// Each public GameObject field of SceneGame is filled by name with an object from Enemy;
		// fields of other types are left alone. These enemy objects are not roots either, so they
		// stay out of the scene until instantiated.
		foreach (FieldInfo field in typeof(SceneGame).GetFields()) {
			if (field.FieldType == typeof(GameObject)) {
				field.SetValue(game, Enemy(field.Name));
			}
		}
		BtnPause pause = Add<BtnPause>("BtnPause", "Image/GamePlay/BtnPause", 2.55f, 4.55f);
		pause.gameObject.tag = "BtnPause";
		pause.pauseParent = Dialog<ParentPause>("ParentPause", "Image/GamePlay/Pause",
			Add<Resume>("Resume", "Image/Menu/BtnPlayUp", 0, 1), Add<RePlayPause>("RePlayPause", "Image/GameOver/BtnReplayUp", 0, 0),
			Add<BtnMenuBackPause>("BtnMenuBackPause", "Image/GameOver/BtnMenuUp", 0, -1));
		iTweenPath path = Add<iTweenPath>("PathLevel4", null, 0, 0);
		path.pathName = "PathLevel4";
		path.nodes = new[] { new Vector3(0, 4.5f, 0), new Vector3(-1.5f, 2, 0), new Vector3(1.5f, -1, 0), new Vector3(0, -4.8f, 0) };
		Score score = Add<Score>("Score", null, 0, 0);
		score.gui = new GUIStyle();
		return new[] {
			camera, background.gameObject, background.Bgstt, game.gameObject, pause.gameObject, path.gameObject, score.gameObject,
			Add<AudioSource>("SoundKill1", null, 0, 0).gameObject, Add<AudioSource>("SoundKill2", null, 0, 0).gameObject
		};
	}

	/// <summary>A prefab for a SceneGame field: a bug, a butterfly or the boss by the class of that name, or the bonus banner.</summary>
	static GameObject Enemy(string field) {
		if (field == "Bonus") {
			return Make(field, "Image/GamePlay/Bonus", 0, 0);
		}
		// Names starting L1S1B share the L1S1B class, L1Buom maps to Buom and BossALevel1 to
		// BossA; any other field must be named exactly as a class Type.GetType finds, else type is
		// null and the next line throws.
		Type type = field.StartsWith("L1S1B") ? typeof(L1S1B) : field == "L1Buom" ? typeof(Buom) : field == "BossALevel1" ? typeof(BossA) : Type.GetType(field);
		bool buom = type.IsSubclassOf(typeof(ParentSecondBuom));
		// The boss gets the boss sprite, subclasses of ParentSecondBuom the butterfly sprite and
		// tag Buom, and all the rest the bug sprite and tag Enemy.
		string sprite = type == typeof(BossA) ? "Image/GamePlay/Boss/Boss1/Boss1-0" : buom ? "Image/GamePlay/Buom/Buom1/Buom1-0" : "Image/GamePlay/Bo/Bo1/Bo1-0";
		GameObject enemy = Make(field, sprite, 0, 4.5f);
		enemy.tag = buom ? "Buom" : "Enemy";
		// The type is only known at run time, so AddComponent<T> is built by reflection; the enemy
		// is not live, so the script is added without being woken.
		object script = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(enemy, null);
		if (script is BossA boss) {
			boss.TimeBoss = Add<TimeBoss>("TimeBoss", "Image/GamePlay/TimeProcessing/progress_bars_0", 0, 4).gameObject;
		}
		return enemy;
	}

	static GameObject MainCamera() {
		GameObject camera = Make("Main Camera", null, 0, 0);
		camera.transform.position = new Vector3(0, 0, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		return camera;
	}

	/// <summary>A dialog prefab: its script and backdrop on the root, the given parts as children.</summary>
	static GameObject Dialog<T>(string name, string sprite, params Component[] parts) where T : Component, new() {
		GameObject root = Add<T>(name, sprite, 0, 0).gameObject;
		foreach (Component part in parts) {
			// Only the parent link changes: child positions stay as given, and Instantiate shifts
			// root and children by the same offset, so the layout keeps its shape wherever the
			// dialog appears.
			part.transform.parent = root.transform;
		}
		return root;
	}

	static T Button<T>(string name, string up, string down, float x, float y) where T : BtnParent, new() {
		T button = Add<T>(name, up, x, y);
		button.Up = Resources.Load<Sprite>(up);
		button.Down = Resources.Load<Sprite>(down);
		return button;
	}

	static T Add<T>(string name, string sprite, float x, float y) where T : Component, new() {
		return Make(name, sprite, x, y).AddComponent<T>();
	}

	static GameObject Make(string name, string sprite, float x, float y) {
		GameObject go = new GameObject(name);
		go.transform.position = new Vector3(x, y, 0);
		// A null sprite path gives no renderer; a path with no PNG still adds a renderer, whose
		// sprite is null.
		if (sprite != null) {
			go.AddComponent<SpriteRenderer>().sprite = Resources.Load<Sprite>(sprite);
		}
		return go;
	}
}
