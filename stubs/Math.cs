// Stand-in for the Unity engine's math types: the members that src/ calls, handing the work on to
// System.Numerics. Left-handed, y up, z forward; Euler angles turn z, then x, then y, in degrees.
using System;
using SN = System.Numerics;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x;
		public float y;
		
		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
		
		public float magnitude => new SN.Vector2(x, y).Length();
		
		public static Vector2 operator -(Vector2 a, Vector2 b) => new Vector2(a.x - b.x, a.y - b.y);
	}
	
	public struct Vector3
	{
		public float x;
		public float y;
		public float z;
		
		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
		
		internal Vector3(SN.Vector3 v) : this(v.X, v.Y, v.Z)
		{
		}
		
		internal SN.Vector3 N => new SN.Vector3(x, y, z);
		
		public static Vector3 zero => new Vector3(0, 0, 0);
		
		public static Vector3 forward => new Vector3(0, 0, 1);
		
		public static Vector3 down => new Vector3(0, -1, 0);
		
		public float magnitude => N.Length();
		
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.N + b.N);
		
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.N - b.N);
		
		public static Vector3 operator -(Vector3 a) => new Vector3(-a.N);
		
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.N * d);
		
		public static Vector3 operator *(float d, Vector3 a) => new Vector3(a.N * d);
		
		/// <summary>
		/// Prints up to three decimals without trailing zeros, e.g. (1, 0, 2.5), where Unity prints
		/// a fixed count of decimals.
		/// </summary>
		public override string ToString() => "(" + x.ToString("0.###") + ", " + y.ToString("0.###") + ", " + z.ToString("0.###") + ")";
	}
	
	public struct Quaternion
	{
		internal SN.Quaternion q;
		
		internal Quaternion(SN.Quaternion q)
		{
			this.q = q;
		}
		
		internal static Quaternion identity => new Quaternion(SN.Quaternion.Identity);
		
		public static Quaternion Euler(float x, float y, float z) => new Quaternion(SN.Quaternion.CreateFromYawPitchRoll(y * Mathf.Deg2Rad, x * Mathf.Deg2Rad, z * Mathf.Deg2Rad));
		
		public static Quaternion FromToRotation(Vector3 fromDirection, Vector3 toDirection)
		{
			SN.Vector3 from = SN.Vector3.Normalize(fromDirection.N), to = SN.Vector3.Normalize(toDirection.N), axis = SN.Vector3.Cross(from, to);
			// Opposite directions also give a zero cross product and so identity here, where Unity
			// returns a half turn.
			if (axis.Length() < 1e-6f)
				return identity;
			return new Quaternion(SN.Quaternion.CreateFromAxisAngle(SN.Vector3.Normalize(axis), MathF.Acos(Math.Clamp(SN.Vector3.Dot(from, to), -1, 1))));
		}
		
		public static Quaternion operator *(Quaternion a, Quaternion b) => new Quaternion(a.q * b.q);
		
		public static Vector3 operator *(Quaternion rotation, Vector3 point) => new Vector3(SN.Vector3.Transform(point.N, rotation.q));
		
		/// <summary>The Euler angles, each from 0 to 360.</summary>
		internal Vector3 Angles()
		{
			double x = q.X, y = q.Y, z = q.Z, w = q.W;
			double[] angles = { Math.Atan2(2 * (w * x - y * z), Math.Sqrt(Math.Pow(1 - 2 * (x * x + y * y), 2) + Math.Pow(2 * (w * y + x * z), 2))), Math.Atan2(2 * (w * y + x * z), 1 - 2 * (x * x + y * y)), Math.Atan2(2 * (w * z + x * y), 1 - 2 * (x * x + z * z)) };
			for (int i = 0; i < 3; i++)
				angles[i] = Math.Round((angles[i] * Mathf.Rad2Deg + 360) % 360, 4) % 360;
			return new Vector3((float)angles[0], (float)angles[1], (float)angles[2]);
		}
	}
	
	public struct Matrix4x4
	{
		SN.Matrix4x4 m;
		
		public static Matrix4x4 TRS(Vector3 pos, Quaternion q, Vector3 s) => new Matrix4x4 { m = SN.Matrix4x4.CreateScale(s.N) * SN.Matrix4x4.CreateFromQuaternion(q.q) * SN.Matrix4x4.CreateTranslation(pos.N) };
		
		public Matrix4x4 inverse
		{
			get
			{
				SN.Matrix4x4.Invert(m, out SN.Matrix4x4 inverted);
				return new Matrix4x4 { m = inverted };
			}
		}
		
		public Vector3 MultiplyVector(Vector3 vector) => new Vector3(SN.Vector3.TransformNormal(vector.N, m));
	}
	
	public static class Mathf
	{
		internal const float Deg2Rad = MathF.PI / 180;
		internal const float Rad2Deg = 180 / MathF.PI;
		
		public static float Clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;
		
		public static float Clamp01(float value) => Clamp(value, 0, 1);
		
		public static float Sign(float f) => f >= 0 ? 1 : -1;
		
		public static float Abs(float f) => MathF.Abs(f);
		
		public static float Lerp(float a, float b, float t) => a + (b - a) * Clamp01(t);
	}
	
	public static class Random
	{
		static System.Random random = new System.Random();
		
		/// <summary>From min to max, max left out.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
		
		/// <summary>
		/// Never 1 here, while Unity's value includes 1.
		/// </summary>
		public static float value => random.NextSingle();
	}
	
	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;
		
		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
		
		public static Color green => new Color(0, 1, 0, 1);
		
		public static Color red => new Color(1, 0, 0, 1);
	}
	
	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;
		
		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
		
		public bool Contains(Vector2 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}
}
