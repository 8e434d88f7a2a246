// Plain stand-in for the Unity engine: vectors, rotations, rectangles and the maths the scripts call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector2 (Vector3 v)
		{
			return new Vector2 (v.x, v.y);
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public Vector3 normalized {
			get {
				float length = (float)Math.Sqrt (x * x + y * y + z * z);
				return length > 0 ? new Vector3 (x / length, y / length, z / length) : this;
			}
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 Lerp (Vector3 a, Vector3 b, float t)
		{
			t = Mathf.Clamp (t, 0, 1);
			return new Vector3 (a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
		}

		public static Vector3 Cross (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}

	// The stand-in keeps a rotation as Euler angles in degrees, each in [0,360), applied z, x, then y.
	public struct Quaternion
	{
		public Vector3 eulerAngles { get; private set; }

		public static Quaternion identity { get { return new Quaternion (); } }

		public static Quaternion Euler (float x, float y, float z)
		{
			return new Quaternion { eulerAngles = new Vector3 (Wrap (x), Wrap (y), Wrap (z)) };
		}

		static float Wrap (float angle)
		{
			angle %= 360;
			return angle < 0 ? angle + 360 : angle;
		}

		// The rotation that turns the object's z axis to forward and its y axis as near up as it goes.
		public static Quaternion LookRotation (Vector3 forward, Vector3 up)
		{
			Vector3 f = forward.normalized;
			Vector3 r = Vector3.Cross (up, f).normalized;
			Vector3 u = Vector3.Cross (f, r);
			double cosX = Math.Sqrt (r.y * r.y + u.y * u.y);
			double x = Math.Atan2 (-f.y, cosX), y, z = 0;
			if (cosX > 1e-6) {
				y = Math.Atan2 (f.x, f.z);
				z = Math.Atan2 (r.y, u.y);
			} else {
				y = Math.Atan2 (-r.z, r.x);
			}
			double degrees = 180 / Math.PI;
			return Euler ((float)(x * degrees), (float)(y * degrees), (float)(z * degrees));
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

		public bool Contains (Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString ()
		{
			return FormattableString.Invariant ($"{x},{y},{width},{height}");
		}
	}

	public static class Mathf
	{
		public static float Clamp (float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}
	}

	public static class Random
	{
		static System.Random generator = new System.Random ();

		public static float Range (float min, float max)
		{
			return min + (float)generator.NextDouble () * (max - min);
		}

		// The maximum is exclusive for whole numbers.
		public static int Range (int min, int max)
		{
			return generator.Next (min, max);
		}
	}
}
