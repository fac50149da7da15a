// Stand-in for the Unity engine's objects, which are not here: Object, GameObject, Component,
// MonoBehaviour and Transform, with the members the game's scripts call, AddComponent and a parent.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name { get; set; }
		internal bool destroyed;

		/// <summary>False once destroyed, as in Unity.</summary>
		public static implicit operator bool (Object o) { return (object)o != null && !o.destroyed; }

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) { return Engine.Instantiate (original, position, rotation); }

		public static void Destroy (Object obj) { Engine.Destroy (obj, 0); }

		public static void Destroy (Object obj, float t) { Engine.Destroy (obj, t); }
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public Transform transform { get; }
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value) {
			if (active == value)
				return;
			active = value;
			Engine.Enable (this);
		}

		public bool CompareTag (string tag) { return this.tag == tag; }

		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof (T)); }

		internal Component GetComponent (Type type) { return type.IsInstanceOfType (transform) ? transform : components.Find (type.IsInstanceOfType); }

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof (T)); }

		public Component AddComponent (Type type) {
			var c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			Engine.Wake (c);
			return c;
		}

		public static GameObject FindGameObjectWithTag (string tag) { return FindGameObjectsWithTag (tag).FirstOrDefault (); }

		public static GameObject[] FindGameObjectsWithTag (string tag) { return Engine.objects.Where (o => o.activeInHierarchy && o.tag == tag).ToArray (); }
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		internal bool awoken, started;

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }

		internal Component CopyTo (GameObject owner) {
			var c = (Component)MemberwiseClone ();
			c.gameObject = owner;
			c.awoken = c.started = false;
			return c;
		}
	}

	public class MonoBehaviour : Component {
		public void StartCoroutine (IEnumerator routine) { Engine.StartRoutine (this, routine, null); }

		public void StartCoroutine (string methodName) { Engine.StartRoutine (this, Engine.Coroutine (this, methodName), methodName); }

		public void StopCoroutine (string methodName) { Engine.StopRoutines (this, methodName); }

		public void StopAllCoroutines () { Engine.StopRoutines (this, null); }
	}

	/// <summary>Position and rotation are kept local to the parent; no scale.</summary>
	public class Transform : Component {
		public Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		internal readonly List<Transform> children = new List<Transform> ();
		Transform parentTransform;

		/// <summary>Setting it keeps the local position.</summary>
		public Transform parent {
			get { return parentTransform; }
			set {
				parentTransform?.children.Remove (this);
				parentTransform = value;
				value?.children.Add (this);
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse (parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation {
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse (parent.rotation) * value; }
		}

		public Vector3 eulerAngles { get { return rotation.eulerAngles; } }

		/// <summary>Moves along the transform's own axes.</summary>
		public void Translate (Vector3 translation) { position += rotation * translation; }

		public void Translate (float x, float y, float z) { Translate (new Vector3 (x, y, z)); }

		public Transform GetChild (int index) { return children[index]; }

		public void LookAt (Transform target) {
			var d = target.position - position;
			rotation = Quaternion.Euler (Mathf.Rad2Deg * (float)Math.Atan2 (-d.y, Math.Sqrt (d.x * d.x + d.z * d.z)), Mathf.Rad2Deg * (float)Math.Atan2 (d.x, d.z), 0);
		}
	}
}
