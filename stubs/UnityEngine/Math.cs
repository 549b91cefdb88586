// Stand-in for Unity's math types (Vector3, Quaternion, Mathf, Random, Rect): only the members the
// game's scripts call. System.Numerics does the arithmetic.
using N = System.Numerics;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3 (0, 0, 0); } }
		public static Vector3 forward { get { return new Vector3 (0, 0, 1); } }
		public static Vector3 up { get { return new Vector3 (0, 1, 0); } }

		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			return new Vector3 (Mathf.Lerp (a.x, b.x, t), Mathf.Lerp (a.y, b.y, t), Mathf.Lerp (a.z, b.z, t));
		}

		internal N.Vector3 numerics { get { return new N.Vector3 (x, y, z); } }
		internal static Vector3 From (N.Vector3 v) { return new Vector3 (v.X, v.Y, v.Z); }

		public override string ToString () { return string.Format (System.Globalization.CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z); }
	}

	public struct Quaternion
	{
		internal N.Quaternion q;

		/// <summary>
		/// Internal here, as are Quaternion.Inverse and Mathf.Deg2Rad, so scripts cannot reach
		/// them; Unity makes all three public.
		/// </summary>
		internal static Quaternion identity { get { return new Quaternion { q = N.Quaternion.Identity }; } }

		/// <summary>Turns z degrees about z, then x about x, then y about y, as Unity does.</summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll (y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad) };
		}

		public static Quaternion LookRotation (Vector3 forward, Vector3 upwards)
		{
			N.Vector3 f = N.Vector3.Normalize (forward.numerics);
			N.Vector3 r = N.Vector3.Normalize (N.Vector3.Cross (upwards.numerics, f));
			N.Vector3 u = N.Vector3.Cross (f, r);
			N.Matrix4x4 m = new N.Matrix4x4 (r.X, r.Y, r.Z, 0, u.X, u.Y, u.Z, 0, f.X, f.Y, f.Z, 0, 0, 0, 0, 1);
			return new Quaternion { q = N.Quaternion.CreateFromRotationMatrix (m) };
		}

		internal static Quaternion Inverse (Quaternion a) { return new Quaternion { q = N.Quaternion.Inverse (a.q) }; }

		public Vector3 eulerAngles {
			get {
				float x = 2 * (q.W * q.X - q.Y * q.Z);
				return new Vector3 (Degrees (System.MathF.Asin (System.Math.Clamp (x, -1f, 1f))),
					Degrees (System.MathF.Atan2 (2 * (q.W * q.Y + q.X * q.Z), 1 - 2 * (q.X * q.X + q.Y * q.Y))),
					Degrees (System.MathF.Atan2 (2 * (q.W * q.Z + q.X * q.Y), 1 - 2 * (q.X * q.X + q.Z * q.Z))));
			}
		}

		static float Degrees (float radians) { return (radians / Mathf.Deg2Rad % 360 + 360) % 360; }

		public static Vector3 operator * (Quaternion a, Vector3 v) { return Vector3.From (N.Vector3.Transform (v.numerics, a.q)); }
		public static Quaternion operator * (Quaternion a, Quaternion b) { return new Quaternion { q = a.q * b.q }; }
	}

	public static class Mathf
	{
		internal const float Deg2Rad = System.MathF.PI / 180f;

		public static float Lerp (float a, float b, float t)
		{
			return a + (b - a) * System.Math.Clamp (t, 0f, 1f);
		}

		/// <summary>Lerps the short way round the circle.</summary>
		public static float LerpAngle (float a, float b, float t)
		{
			float delta = ((b - a) % 360 + 360) % 360;
			if (delta > 180)
				delta -= 360;
			return a + delta * System.Math.Clamp (t, 0f, 1f);
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random ();

		public static int Range (int min, int max)
		{
			return generator.Next (min, max);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		/// <summary>
		/// Internal and taking two floats, where Unity's public Contains takes a Vector2; both
		/// leave the x + width and y + height edges outside.
		/// </summary>
		internal bool Contains (float px, float py)
		{
			return px >= x && px < x + width && py >= y && py < y + height;
		}
	}
}
