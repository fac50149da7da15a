// What the player can do, through the example host's scenes and commands, then the rules underneath.
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The game keeps its state in statics.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// xUnit builds a new instance for every test, so this constructor runs before each one and resets
/// the static game state that the previous test left behind.
/// </summary>
public class GameTests {
	/// <summary>
	/// Application.Quit, OpenURL and SceneManager.LoadScene write their lines to standard output,
	/// so capturing it lets tests assert on "quit", "open: " and "sound: " lines.
	/// </summary>
	readonly StringWriter output = new StringWriter ();

	/// <summary>A fresh start of the game, on the menu, with nothing saved.</summary>
	public GameTests () {
		// Redirected before Host.Start, so lines written while starting also land in this test's
		// writer.
		System.Console.SetOut (output);
		// SetInt rewrites prefs.txt on each call, so zeroing these keys also resets the file on
		// disk, and GetInt reads the zeros as a fresh start with no progress.
		foreach (var key in new[] { "Hscore", "unlock", "unlock2", "unlock3" })
			PlayerPrefs.SetInt (key, 0);
		// A pause leaves timeScale at 0 and the quit dialog leaves the volume at 0; later tests
		// expect both at 1.
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Engine.Tilt (0);
		CollisionRules.CountScore = 0;
		CameraShake.isShake = false;
		// Started last, so the menu reads the zeroed prefs and flags.
		Host.Start ();
	}

	/// <summary>
	/// Commands run in order, one Host.Do each, for example "click Play", "key escape" or "wait
	/// 20".
	/// </summary>
	static void Do (params string[] commands) {
		foreach (var command in commands)
			Host.Do (command);
	}

	/// <summary>
	/// Single throws when no object or more than one has the name, so every lookup also checks that
	/// the name is unique.
	/// </summary>
	static GameObject Find (string name) { return Engine.objects.Single (o => o.name == name); }

	/// <summary>
	/// Looked up on each use, because a scene load can replace the jeep.
	/// </summary>
	static Transform Jeep { get { return Find ("jeep").transform; } }

	/// <summary>
	/// Play opens the stage menu, the stage button opens its panel, and the level button picks the
	/// level.
	/// </summary>
	static void Level (int stage, int level) { Do ("click Play", "click Stage" + stage, "click Level" + level); }

	/// <summary>Puts the jeep there, then runs a frame for the contacts and one for the scripts that read its z.</summary>
	static void Teleport (float x, float z, string wait = "wait 1") {
		Jeep.position = new Vector3 (x, 0, z);
		Do (wait);
	}

	// ---- what the player can do ----

	[Fact]
	public void Menu_ShowsTheHighScore_AndTheBackKeyOpensTheQuitDialog () {
		// Saved after the constructor started the menu, so the menu is started again to read 42.
		PlayerPrefs.SetInt ("Hscore", 42);
		Host.Start ();
		Assert.Equal ("42", Find ("HighScore").GetComponent<Text> ().text);
		Do ("key escape", "click Quit");
		Assert.True (Engine.quit);
		Assert.Contains ("quit", output.ToString ());
	}

	[Fact]
	public void Locks_FollowTheSavedProgress_AndACoveredLevelDoesNotLoad () {
		// Each saved value is the highest open level of its stage: 3 opens Level2 and Level3, 12
		// opens Level12, and 30 opens Level22 to Level30.
		PlayerPrefs.SetInt ("unlock", 3);
		PlayerPrefs.SetInt ("unlock2", 12);
		PlayerPrefs.SetInt ("unlock3", 30);
		Do ("click Play");
		// Enumerable.Range(22, 9) yields 22 through 30; an open level has its Unlock cover
		// inactive.
		foreach (var n in new[] { 2, 3, 12 }.Concat (Enumerable.Range (22, 9)))
			Assert.False (Find ($"Level{n}Unlock").activeSelf, "Level" + n);
		Assert.True (Find ("Level4Unlock").activeSelf);
		Assert.True (Find ("Level13Unlock").activeSelf);
		Do ("click Stage1", "click Level4");
		// Clicking a covered level loads nothing, so the menu scene index stays 0.
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void Links_OpenTheirUrls () {
		Do ("click MoreGames", "click Facebook", "click RateUs");
		// Exactly three link lines are expected, one per button.
		Assert.Equal (3, output.ToString ().Split ('\n').Count (l => l.StartsWith ("open: https://")));
	}

	/// <summary>
	/// In each row the expected scene is the stage plus one: stage 1 loads scene 2 and stage 3
	/// loads scene 4.
	/// </summary>
	[Theory]
	[InlineData (1, 1, 2)]
	[InlineData (2, 15, 3)]
	[InlineData (3, 21, 4)]
	public void LevelChoice_SetsTheCount_ClearsTheCrash_AndLoadsTheStage (int stage, int level, int scene) {
		// Opens stage 2 up to level 20, so Level15 can be clicked.
		PlayerPrefs.SetInt ("unlock2", 20);
		// Set beforehand, so the assert shows that choosing a level clears the crash flag.
		CarController2.isCollide = true;
		Level (stage, level);
		Assert.Equal (level, StageLevels.count);
		Assert.False (CarController2.isCollide);
		Assert.Equal (scene, Application.loadedLevel);
	}

	[Fact]
	public void Driving_RaceMovesAhead_TheTiltSteers_AndTheCameraFollows () {
		Level (1, 1);
		Assert.Equal (0.5f, Jeep.GetComponent<Rigidbody> ().centerOfMass.y);
		Do ("down Race", "wait 20");
		Assert.True (Jeep.position.z > 0);
		Do ("tilt 0.5");
		Assert.True (Jeep.position.x > 0);
		Assert.NotEqual (0, Find ("SteeringWheel").transform.eulerAngles.z);
		// The camera rig trails the jeep by 10 units in z, compared to 3 decimals.
		Assert.Equal (Jeep.position.z - 10, Find ("CameraRig").transform.position.z, 3);
	}

	[Fact]
	public void Traffic_DrivesAhead_AndACarBehindTheJeepIsSwitchedOff () {
		Level (1, 1);
		float z = Find ("Traffic").transform.position.z;
		Do ("wait 9");
		Assert.True (Find ("Traffic").transform.position.z > z);
		// An x of 100 keeps the jeep clear of the cars, and z 10 past Car1 leaves Car1 behind
		// while Car2 is still ahead.
		Teleport (100, Find ("Car1").transform.position.z + 10);
		Assert.False (Find ("Car1").activeSelf);
		Assert.True (Find ("Car2").activeSelf);
	}

	[Theory]
	[InlineData (5)]
	[InlineData (15)]
	[InlineData (25)]
	public void Road_TheSectionsLeapfrog (int count) {
		Level (1, 1);
		StageLevels.count = count;
		// The jeep stands at 640 + 1280k each time, and the section behind moves to 1280(k + 1),
		// so the two sections take turns ahead at every level count given.
		Teleport (15, 640);
		Assert.Equal (1280, Find ("Section2").transform.position.z);
		Teleport (15, 1920);
		Assert.Equal (2560, Find ("Section1").transform.position.z);
		Teleport (15, 3200);
		Assert.Equal (3840, Find ("Section2").transform.position.z);
	}

	[Fact]
	public void Score_AYellowCarAddsTen_ForHalfASecondOfAnimation_AndTheCheckpointCounts () {
		Level (1, 1);
		// A checkpoint with no Text of its own counts on the Text it was given.
		var gate = new GameObject ("Gate");
		gate.transform.position = new Vector3 (0, 0, 30);
		gate.AddComponent<BoxCollider> ().isTrigger = true;
		var shown = new GameObject ("Shown").AddComponent<Text> ();
		gate.AddComponent<ScoreCollider> ().Score = shown;
		Do ("down Race", "wait 100", "up Race");
		Assert.Equal ("10", Find ("Checkpoint").GetComponent<Text> ().text);
		Assert.Equal ("10", shown.text);
		// With "wait 0" the score is read one frame after the contact, which starts the animation
		// timing.
		Teleport (15, Find ("Car1").transform.position.z, "wait 0");
		Assert.Equal (10, CollisionRules.CountScore);
		Assert.Equal ("10", Find ("Score").GetComponent<Text> ().text);
		// The animation is still on after 23 more waits and off after one more, which marks the
		// half-second limit.
		Do ("wait 23");
		Assert.True (Find ("ScoreAnimation").activeSelf);
		Do ("wait 0");
		Assert.False (Find ("ScoreAnimation").activeSelf);
	}

	[Fact]
	public void Crash_ShowsTheFailedPanel_MutesTheRace_StopsTraffic_AndShakesTheCamera () {
		Level (1, 1);
		// An x of 0 at Car3's z puts the jeep onto Car3, which is a crash.
		Teleport (0, Find ("Car3").transform.position.z);
		Assert.True (Find ("Failed").activeSelf);
		Assert.True (Jeep.GetComponent<AudioSource> ().mute);
		Assert.Contains ("sound: crash", output.ToString ());
		Assert.NotEqual (0, Find ("Camera").transform.localPosition.sqrMagnitude);
		float z = Find ("Traffic").transform.position.z;
		// After 30 waits, traffic has not moved, and the shake has ended with the camera back at
		// its rest offset.
		Do ("wait 30");
		Assert.Equal (z, Find ("Traffic").transform.position.z);
		Assert.Equal (0, Find ("Camera").transform.localPosition.sqrMagnitude);
		Assert.False (CameraShake.isShake);
	}

	[Fact]
	public void Pause_FreezesAndMutes_ContinueResumes_AndMainMenuGoesBack () {
		Level (1, 1);
		Do ("key escape");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Find ("PausePanel").activeSelf);
		Assert.True (Jeep.GetComponent<AudioSource> ().mute);
		float z = Find ("Traffic").transform.position.z;
		// While timeScale is 0, waiting does not move traffic.
		Do ("wait 5");
		Assert.Equal (z, Find ("Traffic").transform.position.z);
		Do ("click Continue");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Jeep.GetComponent<AudioSource> ().mute);
		Assert.False (Find ("PausePanel").activeSelf);
		Do ("click Pause", "click MainMenu");
		Assert.Equal (0, Application.loadedLevel);
		// Leaving for the menu restores timeScale, which would otherwise stay 0.
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void Restart_ClearsScoreAndCrash_AndReloadsTheStage_AndFailedMainMenuGoesBack () {
		Level (2, 11);
		CollisionRules.CountScore = 10;
		Teleport (0, Find ("Car3").transform.position.z);
		Do ("click Restart");
		// Stage 2 reloads scene 3, as in the level-choice data.
		Assert.Equal (3, Application.loadedLevel);
		Assert.Equal (0, CollisionRules.CountScore);
		Assert.False (CarController2.isCollide);
		Assert.False (Find ("Failed").activeSelf);
		// The new stage compares its cars against the new jeep's z, not the last run's.
		Assert.True (Find ("Car1").activeSelf);
		// A second crash brings back the Failed panel, whose own MainMenu button is tested.
		Teleport (0, Find ("Car3").transform.position.z);
		Do ("click FailedMainMenu");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void MusicAndSound_Switch_AndATapClicks () {
		var music = Find ("Music").GetComponent<AudioSource> ();
		// MusicOn is the button shown while music plays; clicking it stops the music, and MusicOff
		// starts it again.
		Do ("click MusicOn");
		Assert.False (music.isPlaying);
		Do ("click MusicOff");
		Assert.True (music.isPlaying);
		Assert.True (Find ("MusicOn").activeSelf);
		Do ("click SoundOn");
		Assert.Equal (0, AudioListener.volume);
		Do ("click SoundOff");
		Assert.Equal (1, AudioListener.volume);
		Assert.True (Find ("SoundOn").activeSelf);
		Do ("click Play");
		Assert.Contains ("sound: click", output.ToString ());
	}

	[Fact]
	public void StartAppBackKey_QuitsAsNoExitAdIsShown () {
		// Scene 1 is loaded directly, without going through the menu.
		Engine.Load (1);
		new GameObject ("StartApp").AddComponent<StartAppBackPlugin> ();
		// The extra frame after the key lets the plugin act on it.
		Do ("key escape", "wait 0");
		Assert.True (Engine.quit);
	}

	// ---- the rules underneath ----

	[Fact]
	public void Menu_PanelsAndTheBackKey () {
		Do ("click Play");
		Assert.True (Find ("StageMenu").activeSelf);
		Assert.False (Find ("MainMenu").activeSelf);
		// Escape on a stage panel goes back one panel, and on the main menu it opens the quit
		// dialog.
		Do ("click Stage2", "key escape");
		Assert.True (Find ("StageMenu").activeSelf);
		Assert.False (Find ("Stage2Panel").activeSelf);
		Do ("click Back", "key escape");
		Assert.True (Find ("QuitPanel").activeSelf);
		Assert.Equal (0, AudioListener.volume);
		Do ("click Continue");
		Assert.False (Find ("QuitPanel").activeSelf);
		Assert.Equal (1, AudioListener.volume);
	}

	[Fact]
	public void Driving_RaceSpeedsUp_ReleaseCoasts_BrakeStopsWithinFiveUnits () {
		Level (1, 1);
		Do ("down Race");
		float z0 = Jeep.position.z;
		Do ("wait 0");
		float z1 = Jeep.position.z;
		Do ("wait 0");
		float z2 = Jeep.position.z;
		// While Race is held, each frame covers more ground than the one before.
		Assert.True (z2 - z1 > z1 - z0);
		Do ("up Race");
		float z3 = Jeep.position.z;
		Do ("wait 0");
		// After release the jeep still moves, but no farther than its last powered step.
		Assert.InRange (Jeep.position.z - z3, 0.001f, z2 - z1);
		Do ("wait 40");
		float brakePos = Jeep.position.z;
		Do ("down Brake", "wait 20");
		float stopped = Jeep.position.z;
		Do ("wait 5");
		Assert.Equal (stopped, Jeep.position.z);
		Assert.InRange (stopped, brakePos, brakePos + 5);
		// A second release coasts again, and a second brake stops as the first did.
		Do ("down Race", "wait 5", "up Race");
		float z4 = Jeep.position.z;
		Do ("wait 0");
		Assert.True (Jeep.position.z > z4);
		float brakePos2 = Jeep.position.z;
		Do ("down Brake", "wait 20");
		// The second stopping distance matches the first to 4 decimals.
		Assert.Equal (stopped - brakePos, Jeep.position.z - brakePos2, 4);
	}

	[Fact]
	public void Driving_ATiltPastOneMovesNoFasterThanOne () {
		Level (1, 1);
		// Select is lazy, so ToList runs the three tilts in order; the tilts 1, 1.09 and 3 must
		// each move x by the same step, so tilt is capped at 1.
		var steps = new[] { "1", "1.09", "3" }.Select (tilt => {
			float x = Jeep.position.x;
			Do ("tilt " + tilt);
			return Jeep.position.x - x;
		}).ToList ();
		Assert.All (steps, step => Assert.Equal (steps[0], step, 4));
	}

	[Fact]
	public void Traffic_PassingTheLastCarOfAGroupBringsTheOtherAhead () {
		Level (1, 1);
		// Passing Car11 switches Traffic off and puts Traffic2 1100 to 1110 units ahead; passing
		// Car22 then brings Traffic back 700 to 710 units ahead.
		Teleport (100, Find ("Car11").transform.position.z + 10);
		Assert.False (Find ("Traffic").activeSelf);
		Assert.InRange (Find ("Traffic2").transform.position.z - Jeep.position.z, 1100, 1110);
		Teleport (100, Find ("Car22").transform.position.z + 10);
		Assert.False (Find ("Traffic2").activeSelf);
		Assert.InRange (Find ("Traffic").transform.position.z - Jeep.position.z, 700, 710);
		Assert.True (Find ("Car1").activeSelf);
	}

	[Fact]
	public void Road_InStage2ANewSectionIsMadeAhead_AndThePassedOneGoesAfter25Seconds () {
		Level (2, 11);
		Teleport (15, 640);
		// In stage 2 the section ahead is a new clone at 1280, and AreaManager.currObject points
		// to it.
		Assert.Equal (1280, Find ("Section(Clone)").transform.position.z);
		Assert.Same (Find ("Section(Clone)"), AreaManager.currObject);
		// The passed original is still there after 1200 waits and gone after 60 more.
		Do ("wait 1200");
		Assert.Contains (Engine.objects, o => o.name == "Section");
		Do ("wait 60");
		Assert.DoesNotContain (Engine.objects, o => o.name == "Section");
	}

	[Theory]
	[InlineData (20, 30, 30)]
	[InlineData (20, 10, 20)]
	public void Crash_SavesTheHighScoreOnlyWhenBeaten (int saved, int score, int expected) {
		// A saved 20 becomes 30 when beaten by 30, and stays 20 when the score is only 10.
		PlayerPrefs.SetInt ("Hscore", saved);
		Level (1, 1);
		CollisionRules.CountScore = score;
		Teleport (0, Find ("Car3").transform.position.z);
		Assert.Equal (expected, PlayerPrefs.GetInt ("Hscore"));
	}
}
