// Stand-in for the Unity engine's value types (Vector2, Vector3, Quaternion, Rect) and Mathf:
// the members that the game's scripts call. Quaternion keeps the Euler angles it was made from.
using System;
using System.Globalization;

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

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1})", x, y);
		}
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

		public static Vector3 zero
		{
			get { return new Vector3(0, 0, 0); }
		}

		public static Vector3 up
		{
			get { return new Vector3(0, 1, 0); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public struct Quaternion
	{
		float angleX;
		float angleY;
		float angleZ;

		public static Quaternion Euler(float x, float y, float z)
		{
			return new Quaternion { angleX = x, angleY = y, angleZ = z };
		}

		public Vector3 eulerAngles
		{
			get { return new Vector3(Degrees(angleX), Degrees(angleY), Degrees(angleZ)); }
		}

		static float Degrees(float angle)
		{
			return (angle % 360 + 360) % 360;
		}

		/// <summary>
		/// Turns the vector by z, then x, then y degrees, as Unity applies Euler angles.
		/// </summary>
		public static Vector3 operator *(Quaternion rotation, Vector3 point)
		{
			double z = rotation.angleZ * Math.PI / 180, x = rotation.angleX * Math.PI / 180, y = rotation.angleY * Math.PI / 180;
			double px = point.x * Math.Cos(z) - point.y * Math.Sin(z);
			double py = point.x * Math.Sin(z) + point.y * Math.Cos(z);
			double pz = point.z;
			double qy = py * Math.Cos(x) - pz * Math.Sin(x);
			double qz = py * Math.Sin(x) + pz * Math.Cos(x);
			return new Vector3((float)(px * Math.Cos(y) + qz * Math.Sin(y)), (float)qy, (float)(qz * Math.Cos(y) - px * Math.Sin(y)));
		}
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

		public bool Contains(Vector2 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Clamp(t, 0, 1);
		}

		public static float Clamp(float value, float min, float max)
		{
			return value < min ? min : value > max ? max : value;
		}

		public static int RoundToInt(float f)
		{
			return (int)Math.Round(f);
		}
	}
}
