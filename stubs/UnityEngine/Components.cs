// Stand-in for the Unity engine's components, which are not here: physics boxes, sound, animation and
// the UI's Text and Button. A sound played is one line on standard output.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Rigidbody : Component {
		public Vector3 centerOfMass;
	}

	public class Collider : Component {
		public bool isTrigger;
	}

	public class BoxCollider : Collider {
		public Vector3 size = new Vector3 (1, 1, 1);
	}

	public class Collision {
		public GameObject gameObject { get; }

		internal Collision (GameObject other) { gameObject = other; }
	}

	public class AudioClip : Object {
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool playOnAwake = true, mute;
		public bool isPlaying { get; private set; }

		public void Play () {
			isPlaying = clip;
			if (isPlaying)
				Console.WriteLine ("sound: " + clip.name);
		}

		public void Stop () { isPlaying = false; }

		/// <summary>A null clip plays nothing.</summary>
		public void PlayOneShot (AudioClip clip) {
			if (clip)
				Console.WriteLine ("sound: " + clip.name);
		}

		void OnEnable () {
			if (playOnAwake)
				Play ();
		}
	}

	public class Animator : Component {
		internal readonly SortedSet<string> bools = new SortedSet<string> ();

		public void SetBool (string name, bool value) {
			if (value)
				bools.Add (name);
			else
				bools.Remove (name);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text = "";
	}

	public class Button : Component {
		public readonly ClickEvent onClick = new ClickEvent ();

		public class ClickEvent {
			readonly List<Action> listeners = new List<Action> ();

			public void AddListener (Action call) { listeners.Add (call); }

			/// <summary>A tap.</summary>
			public void Invoke () { listeners.ToList ().ForEach (call => call ()); }
		}
	}
}
