// Stand-in for the Unity player's services, which are not here: time, input, the log, saved
// preferences, the application, scene loading, resources and coroutine waits. What the player would
// see leave the game (a URL opened, the game quitting, a scene loaded) is one line on standard output.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine {
	public static class Time {
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;
	}

	public enum KeyCode { Escape }

	public static class Input {
		internal static HashSet<KeyCode> pressed = new HashSet<KeyCode> (), down = new HashSet<KeyCode> (), up = new HashSet<KeyCode> ();

		/// <summary>The tilt of the phone.</summary>
		public static Vector3 acceleration { get; internal set; }

		public static bool GetKeyDown (KeyCode key) { return down.Contains (key); }

		public static bool GetKeyUp (KeyCode key) { return up.Contains (key); }

		/// <summary>A key pressed is down for one frame and up the next.</summary>
		internal static void Next () {
			up = down;
			down = pressed;
			pressed = new HashSet<KeyCode> ();
		}
	}

	/// <summary>Writes to player.log beside the program, as a player's log.</summary>
	public static class Debug {
		static StreamWriter log;

		public static void Log (object message) {
			log ??= new StreamWriter (Path.Combine (AppContext.BaseDirectory, "player.log")) { AutoFlush = true };
			log.WriteLine (message);
		}
	}

	/// <summary>Kept in prefs.txt beside the program, so progress and high score survive a restart.</summary>
	public static class PlayerPrefs {
		static readonly string path = Path.Combine (AppContext.BaseDirectory, "prefs.txt");
		static Dictionary<string, int> values;

		static Dictionary<string, int> Values {
			get {
				return values ??= File.Exists (path)
					? File.ReadAllLines (path).Select (l => l.Split ('=')).ToDictionary (p => p[0], p => int.Parse (p[1]))
					: new Dictionary<string, int> ();
			}
		}

		public static int GetInt (string key) { return Values.TryGetValue (key, out var value) ? value : 0; }

		public static void SetInt (string key, int value) {
			Values[key] = value;
			File.WriteAllLines (path, Values.Select (p => p.Key + "=" + p.Value));
		}
	}

	public static class Application {
		public static int loadedLevel { get; internal set; }

		public static void Quit () {
			Console.WriteLine ("quit");
			Engine.quit = true;
		}

		public static void OpenURL (string url) { Console.WriteLine ("open: " + url); }

		public static void LoadLevel (int index) { SceneManagement.SceneManager.LoadScene (index); }
	}

	public static class Resources {
		public static Object Load (string path) { return Engine.assets.TryGetValue (path, out var asset) ? asset : null; }
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage (AttributeTargets.Field)]
	public class SerializeField : Attribute {
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		/// <summary>Takes effect at the end of the frame.</summary>
		public static void LoadScene (int sceneBuildIndex) {
			Console.WriteLine ("load: scene " + sceneBuildIndex);
			Engine.pendingScene = sceneBuildIndex;
		}
	}
}
