// The example host: it does Unity's part, building the scenes (Scenes.cs), running the frames and
// taking the player's input as commands, one a line, from standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host {
	/// <summary>The pedals of the stage: what pressing and letting go of each one calls.</summary>
	public static readonly Dictionary<string, (Action down, Action up)> pedals = new Dictionary<string, (Action, Action)> ();

	static void Main () {
		Start ();
		string line;
		while (!Engine.quit && (line = Console.ReadLine ()) != null)
			Do (line);
	}

	public static void Start () {
		Scenes.Register ();
		Engine.quit = false;
		Engine.Load (0);
		Engine.Step ();
	}

	/// <summary>
	/// Runs one command, then one frame, and the first frame of a scene that frame loads, as no tap
	/// reaches a scene before it is drawn; show runs none, and an unknown command changes nothing.
	/// </summary>
	public static void Do (string line) {
		int loads = Engine.loads;
		var words = line.Split (' ', 2, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
		string command = words.FirstOrDefault (), name = words.Length > 1 ? words[1] : "";
		switch (command) {
		case "show":
			Console.Write (Engine.Screen ());
			return;
		case "click" when Active (name)?.GetComponent<Button> () is Button button:
			if (Engine.objects.Any (o => o.transform.parent == button.transform && o.activeInHierarchy))
				Console.WriteLine (name + " is covered");
			else
				button.onClick.Invoke ();
			break;
		case "down" or "up" when Active (name) != null && pedals.TryGetValue (name, out var pedal):
			(command == "down" ? pedal.down : pedal.up)?.Invoke ();
			break;
		case "key" when name == "escape":
			Engine.PressKey (KeyCode.Escape);
			break;
		case "tilt" when float.TryParse (name, NumberStyles.Float, CultureInfo.InvariantCulture, out var x):
			Engine.Tilt (x);
			break;
		case "wait" when int.TryParse (name, out var frames) && frames >= 0:
			for (int i = 0; i < frames; i++)
				Engine.Step ();
			break;
		default:
			Console.WriteLine ("unknown: " + line);
			return;
		}
		Engine.Step ();
		if (Engine.loads != loads)
			Engine.Step ();
	}

	/// <summary>The object of that name that is on, if any.</summary>
	static GameObject Active (string name) { return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy); }
}
