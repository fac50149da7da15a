// The game's scenes, built in code as Unity would load them: the menu (0) and the three stages (2, 3
// and 4). Art is blank; the names are the controls' for the host's commands. Scene 1 is not known
// from the scripts and stays empty.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;

public static class Scenes {
	public static void Register () {
		Engine.RegisterScene (0, Menu);
		Engine.RegisterScene (2, () => Stage (false));
		Engine.RegisterScene (3, () => Stage (true));
		Engine.RegisterScene (4, () => Stage (false));
	}

	static void Menu () {
		var canvas = Make ("Canvas");
		var ui = canvas.AddComponent<MainMenuUI> ();
		var levels = canvas.AddComponent<StageLevels> ();
		canvas.AddComponent<AudioSource> ();
		ui.sound = new AudioClip { name = "click" };
		var music = Make ("Music").AddComponent<Music> ();
		Sound (music.gameObject, "menu music", true);

		ui.MainMenu = Make ("MainMenu", canvas);
		var play = Button ("Play", ui.MainMenu, ui.Play);
		play.AddComponent<AudioSource> ();
		var click = play.AddComponent<OnClickSound> ();
		click.sound = ui.sound;
		foreach (var link in new[] { "MoreGames", "Facebook", "RateUs" })
			Button (link, ui.MainMenu, Call (ui, link));
		ui.HighScore = Make ("HighScore", ui.MainMenu).AddComponent<Text> ();
		music.MusicOn = Button ("MusicOn", ui.MainMenu, music.MusicOFF);
		music.MusicOff = Button ("MusicOff", ui.MainMenu, music.MusicON);
		click.SoundOn = Button ("SoundOn", ui.MainMenu, click.NoSound);
		click.SoundOff = Button ("SoundOff", ui.MainMenu, click.Sound);
		click.SoundOff.SetActive (false);

		ui.StageMenu = Make ("StageMenu", canvas);
		for (int stage = 1; stage <= 3; stage++) {
			Button ("Stage" + stage, ui.StageMenu, Call (ui, $"Stage{stage}Levels"));
			var panel = Make ($"Stage{stage}Panel", canvas);
			typeof (MainMenuUI).GetField (panel.name).SetValue (ui, panel);
			for (int n = stage * 10 - 9; n <= stage * 10; n++) {
				var level = Button ("Level" + n, panel, Call (levels, "Level" + n));
				// Each lock lies over its level button.
				typeof (MainMenuUI).GetField ($"Level{n}Unlock")?.SetValue (ui, Make ($"Level{n}Unlock", level));
			}
			Button ("LevelBack" + stage, panel, Call (ui, "LevelBack" + stage));
		}
		Button ("Back", ui.StageMenu, ui.Back);

		ui.QuitPanel = Make ("QuitPanel", canvas);
		ui.QuitPanel.SetActive (false);
		Button ("Quit", ui.QuitPanel, ui.Quit);
		Button ("Continue", ui.QuitPanel, ui.Continue);
	}

	/// <summary>A stage: the jeep, its camera, two traffic groups, the road and the stage's controls.</summary>
	static void Stage (bool stage2) {
		var canvas = Make ("Canvas");
		var score = Make ("Score", canvas).AddComponent<Text> ();
		score.text = "0";
		var scoreAnimation = Make ("ScoreAnimation", canvas);
		scoreAnimation.AddComponent<Animator> ();
		scoreAnimation.SetActive (false);
		var click = new AudioClip { name = "click" };
		var failed = Make ("Failed", canvas);
		failed.SetActive (false);
		var restart = failed.AddComponent<RestartButton> ();
		restart.sound = click;
		failed.AddComponent<AudioSource> ();
		Button ("Restart", failed, restart.Restart);

		var pause = Make ("Pause", canvas);
		pause.AddComponent<AudioSource> ();
		var pauseMenu = pause.AddComponent<PauseMenu> ();
		pause.AddComponent<Button> ().onClick.AddListener (pauseMenu.PauseClick);
		pauseMenu.sound = click;
		Button ("FailedMainMenu", failed, pauseMenu.FailedMainMenu);
		pauseMenu.PausePanel = Make ("PausePanel", canvas);
		Button ("Continue", pauseMenu.PausePanel, pauseMenu.Continue);
		Button ("MainMenu", pauseMenu.PausePanel, pauseMenu.MainMenu);
		var nextLevels = canvas.AddComponent<NextLevels> ();
		nextLevels.NextLevel = Make ("NextLevel", canvas);
		Button ("Next", nextLevels.NextLevel, nextLevels.Levels);
		Make ("Race", canvas);
		Make ("Brake", canvas);
		Make ("SteeringWheel", canvas).AddComponent<SteeringControl> ();

		var jeep = Make ("jeep");
		jeep.tag = "Player";
		Box (jeep, new Vector3 (2, 2, 6), false);
		jeep.AddComponent<Rigidbody> ();
		Sound (jeep, "race music", true);
		jeep.AddComponent<CarController2> ();
		var car = jeep.AddComponent<CarControllerScript> ();
		car.centre = Make ("Centre", jeep, new Vector3 (0, 0.5f, 0)).transform;
		Host.pedals["Race"] = (car.OnButtonPress, car.OnButtonRelease);
		Host.pedals["Brake"] = (car.OnBrakePress, null);
		pauseMenu.race = jeep;
		var rules = jeep.AddComponent<CollisionRules> ();
		rules.image = failed;
		rules.CAnimation = scoreAnimation;
		rules.Score = score;

		var rig = Make ("CameraRig", null, new Vector3 (0, 5, -10));
		// The follow target is private and serialized: set as Unity's loader would.
		typeof (SmoothFollow).GetField ("target", BindingFlags.NonPublic | BindingFlags.Instance).SetValue (rig.AddComponent<SmoothFollow> (), jeep.transform);
		var camera = Make ("Camera", rig);
		camera.AddComponent<CameraShake> ();
		rules.camTransform = camera.transform;

		var road = Make ("Road").AddComponent<AreaManager> ();
		road.TrafficGroup = Traffic ("Traffic", new Vector3 (-358f, 10.31798f, 700), 1);
		road.TrafficGroup2 = Traffic ("Traffic2", new Vector3 (-712f, 115f, 1100), 12);
		road.TrafficGroup2.SetActive (false);
		if (stage2) {
			road.Section = Section<GenerateStage2Area> ("Section", 0);
			Engine.RegisterAsset ("prefabs/Stage2", Section<GenerateStage2Area> ("Section", 0));
		} else {
			road.Section = Section<GenerateArea> ("Section1", 0);
			road.Section2 = Section<GenerateArea2> ("Section2", 1280);
		}
		var checkpoint = Make ("Checkpoint", null, new Vector3 (0, 0, 50));
		Box (checkpoint, new Vector3 (40, 10, 10), true);
		checkpoint.AddComponent<Text> ();
		checkpoint.AddComponent<ScoreCollider> ();
	}

	/// <summary>Eleven cars in three lanes, where DestroyThis11 and DestroyThis22 place the group; every third car yellow.</summary>
	static GameObject Traffic (string name, Vector3 position, int first) {
		var group = Make (name, null, position);
		group.AddComponent<TrafficRules> ();
		for (int k = 0; k < 11; k++) {
			float lane = new[] { -6f, 6f, 0f }[k % 3];
			var car = Make ("Car" + (first + k), group, new Vector3 (lane - position.x, -position.y, 40 * k));
			car.tag = "Traffic";
			Box (car, new Vector3 (3, 2, 8), false);
			Sound (car, "crash", false);
			car.AddComponent (typeof (DestroyThis).Assembly.GetType (first + k == 1 ? "DestroyThis" : "DestroyThis" + (first + k)));
			if (k % 3 == 0) {
				// A yellow car: its score trigger lies across the road.
				var yellow = Make ("ScoreTraffic", car, new Vector3 (-lane, 0, 0));
				yellow.tag = "ScoreTraffic";
				Box (yellow, new Vector3 (40, 10, 10), true);
			}
		}
		return group;
	}

	/// <summary>A 1280-long road section with its trigger halfway along.</summary>
	static GameObject Section<T> (string name, float z) where T : Component {
		var section = Make (name, null, new Vector3 (0, 0, z));
		var gate = Make ("Gate", section, new Vector3 (0, 0, 640));
		Box (gate, new Vector3 (40, 10, 10), true);
		gate.AddComponent<T> ();
		return section;
	}

	static GameObject Make (string name, GameObject parent = null, Vector3 position = default) {
		var o = new GameObject (name);
		o.transform.parent = parent?.transform;
		o.transform.localPosition = position;
		return o;
	}

	static GameObject Button (string name, GameObject parent, Action tap) {
		var o = Make (name, parent);
		o.AddComponent<Button> ().onClick.AddListener (tap);
		return o;
	}

	static Action Call (object script, string method) { return (Action)Delegate.CreateDelegate (typeof (Action), script, method); }

	static void Box (GameObject o, Vector3 size, bool trigger) {
		var box = o.AddComponent<BoxCollider> ();
		box.size = size;
		box.isTrigger = trigger;
	}

	static void Sound (GameObject o, string clip, bool playOnAwake) {
		var source = o.AddComponent<AudioSource> ();
		source.clip = new AudioClip { name = clip };
		source.playOnAwake = playOnAwake;
	}
}
