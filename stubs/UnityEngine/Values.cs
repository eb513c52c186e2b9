// A stand-in for the Unity engine, not Unity: the value types and maths that the scripts use.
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
	}

	/// <summary>
	/// Keeps the Euler angles it was made from, in degrees.
	/// </summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles;

		public static Quaternion Euler (float x, float y, float z)
		{
			Quaternion rotation = new Quaternion ();
			rotation.eulerAngles = new Vector3 (x, y, z);
			return rotation;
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
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color clear {
			get { return new Color (0, 0, 0, 0); }
		}

		public static Color black {
			get { return new Color (0, 0, 0, 1); }
		}
	}

	public static class Mathf
	{
		public const float PI = (float)System.Math.PI;

		public static float Floor (float f)
		{
			return (float)System.Math.Floor (f);
		}

		public static float Sin (float f)
		{
			return (float)System.Math.Sin (f);
		}

		public static float Round (float f)
		{
			return (float)System.Math.Round (f);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		/// <summary>
		/// A whole number from min up to, not including, max.
		/// </summary>
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}
}
