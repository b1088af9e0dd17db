// Stand-in for the Unity engine, which can't run here: vectors, rotations and maths.
using System;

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
		
		public static Vector3 zero {
			get { return new Vector3 (0, 0, 0); }
		}
		
		public static Vector3 up {
			get { return new Vector3 (0, 1, 0); }
		}
		
		public static Vector3 down {
			get { return new Vector3 (0, -1, 0); }
		}
		
		public float magnitude {
			get { return Mathf.Sqrt (x * x + y * y + z * z); }
		}
		
		public Vector3 normalized {
			// A zero vector gives NaN components in this stub, unlike Unity, which returns the
			// zero vector for one too small to normalize.
			get { return this * (1 / magnitude); }
		}
		
		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}
		
		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}
		
		public static Vector3 operator * (Vector3 a, float d)
		{
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}
		
		public static Vector3 operator * (float d, Vector3 a)
		{
			return a * d;
		}
	}
	
	public struct Vector2
	{
		public float x, y;
		
		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}
	
	public struct Quaternion
	{
		public float x, y, z, w;
		
		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}
		
		public static Quaternion identity {
			get { return new Quaternion (0, 0, 0, 1); }
		}
		
		// Degrees; as in Unity, z first, then x, then y.
		public static Quaternion Euler (float x, float y, float z)
		{
			return AngleAxis (y, 0, 1, 0) * AngleAxis (x, 1, 0, 0) * AngleAxis (z, 0, 0, 1);
		}
		
		static Quaternion AngleAxis (float angle, float ax, float ay, float az)
		{
			float half = angle * Mathf.Deg2Rad / 2;
			float sin = Mathf.Sin (half);
			return new Quaternion (ax * sin, ay * sin, az * sin, (float)Math.Cos (half));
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
			Vector3 t = 2 * Cross (u, v);
			return v + q.w * t + Cross (u, t);
		}
		
		static Vector3 Cross (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);
		}
	}
	
	public static class Mathf
	{
		public const float Deg2Rad = (float)(Math.PI / 180);
		
		public static float Clamp (float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}
		
		public static float Tan (float f)
		{
			return (float)Math.Tan (f);
		}
		
		public static float Sin (float f)
		{
			return (float)Math.Sin (f);
		}
		
		public static float Sqrt (float f)
		{
			return (float)Math.Sqrt (f);
		}
	}
	
	public static class Random
	{
		static readonly System.Random random = new System.Random ();
		
		// The upper bound is left out.
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}
}
