// Stand-in for the Unity engine's math, which is not here: Vector3, Quaternion, Mathf and Random;
// System.Numerics does the rotations.
using System;
using System.Globalization;
using N = System.Numerics;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public float sqrMagnitude { get { return x * x + y * y + z * z; } }

		public void Normalize () { this = sqrMagnitude > 1e-10f ? this * (1 / (float)Math.Sqrt (sqrMagnitude)) : zero; }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static implicit operator N.Vector3 (Vector3 v) { return new N.Vector3 (v.x, v.y, v.z); }
		public static implicit operator Vector3 (N.Vector3 v) { return new Vector3 (v.X, v.Y, v.Z); }

		internal static string F (float f) { return f.ToString ("0.##", CultureInfo.InvariantCulture); }

		public override string ToString () { return $"({F (x)}, {F (y)}, {F (z)})"; }
	}

	public struct Quaternion {
		public float x, y, z, w;

		public static Quaternion identity { get { return N.Quaternion.Identity; } }

		/// <summary>Turns around z, then x, then y, as Unity does.</summary>
		public static Quaternion Euler (float x, float y, float z) { return N.Quaternion.CreateFromYawPitchRoll (y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad); }

		public static Quaternion Slerp (Quaternion a, Quaternion b, float t) { return N.Quaternion.Slerp (a, b, Mathf.Clamp (t, 0, 1)); }

		internal static Quaternion Inverse (Quaternion q) { return N.Quaternion.Inverse (q); }

		/// <summary>Degrees in 0 to 360, the inverse of Euler.</summary>
		internal Vector3 eulerAngles {
			get {
				return new Vector3 (Degrees (Math.Asin (Math.Clamp (2 * (w * x - y * z), -1, 1))),
					Degrees (Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
					Degrees (Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));
			}
		}

		static float Degrees (double radians) {
			var d = (float)Math.Round (radians * Mathf.Rad2Deg, 3);
			return d < 0 ? d + 360 : d;
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) { return N.Quaternion.Multiply (a, b); }
		public static Vector3 operator * (Quaternion q, Vector3 v) { return N.Vector3.Transform (v, q); }
		public static implicit operator N.Quaternion (Quaternion q) { return new N.Quaternion (q.x, q.y, q.z, q.w); }
		public static implicit operator Quaternion (N.Quaternion q) { return new Quaternion { x = q.X, y = q.Y, z = q.Z, w = q.W }; }
	}

	public static class Mathf {
		internal const float Deg2Rad = (float)(Math.PI / 180), Rad2Deg = (float)(180 / Math.PI);

		public static float Clamp (float value, float min, float max) { return Math.Min (Math.Max (value, min), max); }

		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp (t, 0, 1); }

		/// <summary>Lerp the short way round the circle.</summary>
		public static float LerpAngle (float a, float b, float t) {
			var delta = ((b - a) % 360 + 540) % 360 - 180;
			return a + delta * Clamp (t, 0, 1);
		}
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		public static Vector3 insideUnitSphere {
			get {
				Vector3 v;
				do
					v = new Vector3 (Next (), Next (), Next ());
				while (v.sqrMagnitude > 1);
				return v;
			}
		}

		static float Next () { return (float)random.NextDouble () * 2 - 1; }
	}
}
