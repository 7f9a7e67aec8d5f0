// Stand-in for the engine's math, time, input and storage types: only what the scripts call.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x; this.y = y; this.z = z;
		}

		public static Vector3 zero => new Vector3 (0, 0, 0);
		public static Vector3 up => new Vector3 (0, 1, 0);
		public static Vector3 forward => new Vector3 (0, 0, 1);
		public static Vector3 right => new Vector3 (1, 0, 0);
		public float magnitude => MathF.Sqrt (x * x + y * y + z * z);
		public Vector3 normalized => magnitude > 1e-5f ? this / magnitude : zero;

		public static float Distance (Vector3 a, Vector3 b) => (a - b).magnitude;

		/// <summary>Steps from current toward target by at most maxDistanceDelta.</summary>
		public static Vector3 MoveTowards (Vector3 current, Vector3 target, float maxDistanceDelta) {
			Vector3 d = target - current;
			float m = d.magnitude;
			return m <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / m);
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) => new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator - (Vector3 a, Vector3 b) => new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator - (Vector3 a) => new Vector3 (-a.x, -a.y, -a.z);
		public static Vector3 operator * (Vector3 a, float f) => new Vector3 (a.x * f, a.y * f, a.z * f);
		public static Vector3 operator * (float f, Vector3 a) => a * f;
		public static Vector3 operator / (Vector3 a, float f) => new Vector3 (a.x / f, a.y / f, a.z / f);
		public static bool operator == (Vector3 a, Vector3 b) => a.x == b.x && a.y == b.y && a.z == b.z;
		public static bool operator != (Vector3 a, Vector3 b) => !(a == b);
		public override bool Equals (object o) => o is Vector3 v && this == v;
		public override int GetHashCode () => (x, y, z).GetHashCode ();
		public override string ToString () => string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x; this.y = y;
		}

		public static Vector2 operator + (Vector2 a, Vector2 b) => new Vector2 (a.x + b.x, a.y + b.y);
	}

	public struct Quaternion {
		public float x, y, z, w;
		const float Rad = 180 / MathF.PI;

		public Quaternion (float x, float y, float z, float w) {
			this.x = x; this.y = y; this.z = z; this.w = w;
		}

		public static Quaternion identity => new Quaternion (0, 0, 0, 1);

		internal static Quaternion AngleAxis (float angle, Vector3 axis) {
			Vector3 n = axis.normalized * MathF.Sin (angle / Rad / 2);
			return new Quaternion (n.x, n.y, n.z, MathF.Cos (angle / Rad / 2));
		}

		/// <summary>Turns about z, then x, then y, in degrees.</summary>
		public static Quaternion Euler (float x, float y, float z) =>
			AngleAxis (y, Vector3.up) * AngleAxis (x, Vector3.right) * AngleAxis (z, Vector3.forward);

		public static Quaternion Euler (Vector3 euler) => Euler (euler.x, euler.y, euler.z);

		internal static Quaternion Inverse (Quaternion q) => new Quaternion (-q.x, -q.y, -q.z, q.w);

		/// <summary>Blends a into b along the shorter way, normalized, with t held in 0..1.</summary>
		public static Quaternion Lerp (Quaternion a, Quaternion b, float t) {
			t = Mathf.Clamp (t, 0, 1);
			float s = a.x * b.x + a.y * b.y + a.z * b.z + a.w * b.w < 0 ? -1 : 1;
			Quaternion q = new Quaternion (a.x + (s * b.x - a.x) * t, a.y + (s * b.y - a.y) * t, a.z + (s * b.z - a.z) * t, a.w + (s * b.w - a.w) * t);
			float n = MathF.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion (q.x / n, q.y / n, q.z / n, q.w / n);
		}

		/// <summary>Faces forward with the world's up kept up; a zero vector gives identity.</summary>
		public static Quaternion LookRotation (Vector3 forward) {
			if (forward == Vector3.zero)
				return identity;
			Vector3 f = forward.normalized;
			return Euler (-MathF.Asin (Mathf.Clamp (f.y, -1, 1)) * Rad, MathF.Atan2 (f.x, f.z) * Rad, 0);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b) => new Quaternion (
			a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
			a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
			a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
			a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);

		public static Vector3 operator * (Quaternion q, Vector3 v) {
			Quaternion p = q * new Quaternion (v.x, v.y, v.z, 0) * Inverse (q);
			return new Vector3 (p.x, p.y, p.z);
		}

		/// <summary>The Euler angles, each in 0..360, that give this rotation.</summary>
		public Vector3 eulerAngles {
			get {
				float sinX = 2 * (w * x - y * z);
				if (MathF.Abs (sinX) > 0.9999f)
					return Degrees (MathF.CopySign (MathF.PI / 2, sinX), MathF.Atan2 (2 * (w * y - x * z), 1 - 2 * (y * y + z * z)), 0);
				return Degrees (MathF.Asin (sinX), MathF.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y)),
					MathF.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z)));
			}
		}

		static Vector3 Degrees (float x, float y, float z) =>
			new Vector3 ((x * Rad + 360) % 360, (y * Rad + 360) % 360, (z * Rad + 360) % 360);
	}

	public static class Mathf {
		public const float PI = MathF.PI;

		public static float Floor (float f) => MathF.Floor (f);
		public static float Cos (float f) => MathF.Cos (f);
		public static float Abs (float f) => MathF.Abs (f);
		public static float Clamp (float value, float min, float max) => value < min ? min : value > max ? max : value;
		public static float Max (float a, float b) => MathF.Max (a, b);
		/// <summary>1 for zero and above, -1 below.</summary>
		public static float Sign (float f) => f >= 0 ? 1 : -1;
	}

	public static class Random {
		static readonly System.Random random = new System.Random ();

		/// <summary>A float from min to max, both included.</summary>
		public static float Range (float min, float max) => min + (float) random.NextDouble () * (max - min);
		/// <summary>An int from min to max, max left out; min when the range is empty.</summary>
		public static int Range (int min, int max) => max > min ? random.Next (min, max) : min;

		public static Vector3 insideUnitSphere {
			get {
				Vector3 p;
				do
					p = new Vector3 (Range (-1f, 1f), Range (-1f, 1f), Range (-1f, 1f));
				while (p.magnitude > 1);
				return p;
			}
		}
	}

	public static class Time {
		/// <summary>The frame's time in Update, the fixed step in FixedUpdate.</summary>
		public static float deltaTime { get; internal set; }
	}

	/// <summary>The keyboard's part: each axis holds what the host last set, 0 before.</summary>
	public static class Input {
		static readonly Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static float GetAxis (string axisName) => axes.TryGetValue (axisName, out float value) ? value : 0;
		public static void SetAxis (string axisName, float value) => axes[axisName] = value;
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine (message);
	}

	public static class Physics {
		public static Vector3 gravity = new Vector3 (0, -9.81f, 0);
	}

	public static class Application {
		/// <summary>The scene's index, set by the host.</summary>
		public static int loadedLevel;
	}

	/// <summary>Keeps the saved values in memory for the process's life.</summary>
	public static class PlayerPrefs {
		static readonly Dictionary<string, float> floats = new Dictionary<string, float> ();

		public static void SetFloat (string key, float value) => floats[key] = value;
		public static float GetFloat (string key, float defaultValue = 0) => floats.TryGetValue (key, out float value) ? value : defaultValue;
	}
}
