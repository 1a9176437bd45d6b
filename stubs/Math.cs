// Stand-in for Unity's math types (Vector2, Vector3, Quaternion, Color, Matrix4x4, Mathf, Random):
// real math, with only the members that the game, the start and the tests call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y) { this.x = x; this.y = y; }

		public float magnitude { get { return (float)Math.Sqrt (x * x + y * y); } }

		public static Vector2 operator - (Vector2 a, Vector2 b) { return new Vector2 (a.x - b.x, a.y - b.y); }
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 one { get { return new Vector3 (1, 1, 1); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 back { get { return new Vector3 (0, 0, -1); } }
		public static Vector3 left { get { return new Vector3 (-1, 0, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator * (float d, Vector3 a) { return a * d; }

		internal static Vector3 Cross (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}

		internal Vector3 normalized {
			get {
				float m = (float)Math.Sqrt (x * x + y * y + z * z);
				return m > 1e-6f ? this * (1 / m) : zero;
			}
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }

		public static Quaternion identity { get { return new Quaternion (0, 0, 0, 1); } }

		public static Quaternion AngleAxis (float angle, Vector3 axis)
		{
			Vector3 n = axis.normalized;
			double half = angle * Math.PI / 360;
			float s = (float)Math.Sin (half);
			return new Quaternion (n.x * s, n.y * s, n.z * s, (float)Math.Cos (half));
		}

		/// <summary>Rotates about z, then x, then y, as Unity does.</summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			return AngleAxis (y, Vector3.up) * AngleAxis (x, new Vector3 (1, 0, 0)) * AngleAxis (z, Vector3.forward);
		}

		public static Quaternion Euler (Vector3 euler)
		{
			return Euler (euler.x, euler.y, euler.z);
		}

		public static Quaternion Inverse (Quaternion rotation)
		{
			return new Quaternion (-rotation.x, -rotation.y, -rotation.z, rotation.w);
		}

		public static Quaternion FromToRotation (Vector3 fromDirection, Vector3 toDirection)
		{
			Vector3 a = fromDirection.normalized, b = toDirection.normalized;
			float dot = a.x * b.x + a.y * b.y + a.z * b.z;
			if (dot < -0.999999f) {
				return AngleAxis (180, Vector3.Cross (Math.Abs (a.x) < 0.9f ? new Vector3 (1, 0, 0) : Vector3.up, a));
			}
			Vector3 c = Vector3.Cross (a, b);
			Quaternion q = new Quaternion (c.x, c.y, c.z, 1 + dot);
			float m = (float)Math.Sqrt (q.x * q.x + q.y * q.y + q.z * q.z + q.w * q.w);
			return new Quaternion (q.x / m, q.y / m, q.z / m, q.w / m);
		}

		public static Quaternion operator * (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		public static Vector3 operator * (Quaternion q, Vector3 v)
		{
			Vector3 u = new Vector3 (q.x, q.y, q.z);
			Vector3 t = 2 * Vector3.Cross (u, v);
			return v + q.w * t + Vector3.Cross (u, t);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white { get { return new Color (1, 1, 1); } }
		public static Color red { get { return new Color (1, 0, 0); } }
		public static Color green { get { return new Color (0, 1, 0); } }
	}

	public struct Matrix4x4
	{
		/// <summary>
		/// A Matrix4x4 made with new or left default holds no array, so reading an element throws,
		/// unlike Unity, where such a matrix is all zeros; only TRS fills it.
		/// </summary>
		float[] values;

		public float this [int row, int column] { get { return values [row * 4 + column]; } }

		/// <summary>Translation, rotation and scale in one matrix.</summary>
		public static Matrix4x4 TRS (Vector3 pos, Quaternion q, Vector3 s)
		{
			Vector3 c0 = q * new Vector3 (s.x, 0, 0), c1 = q * new Vector3 (0, s.y, 0), c2 = q * new Vector3 (0, 0, s.z);
			return new Matrix4x4 { values = new float[] {
				c0.x, c1.x, c2.x, pos.x,
				c0.y, c1.y, c2.y, pos.y,
				c0.z, c1.z, c2.z, pos.z,
				0, 0, 0, 1 } };
		}
	}

	public static class Mathf
	{
		public static float Round (float f) { return (float)Math.Round (f, MidpointRounding.ToEven); }
		public static float Max (float a, float b) { return Math.Max (a, b); }
		public static float Clamp (float value, float min, float max) { return Math.Min (Math.Max (value, min), max); }
		public static float Lerp (float a, float b, float t) { return a + (b - a) * Clamp (t, 0, 1); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random ();

		/// <summary>The old name of Range: max is exclusive.</summary>
		public static int RandomRange (int min, int max) { return random.Next (min, max); }
	}
}
