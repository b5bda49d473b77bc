// A stand-in for Unity's engine (UnityEngine), not Unity's code: the value types and static helpers
// that the game's scripts call.
using System;
using System.Globalization;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
	}

	/// <summary>A rotation kept as Euler angles, each in 0 to 360.</summary>
	public struct Quaternion
	{
		public Vector3 eulerAngles { get; private set; }

		public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(Mathf.Wrap(x), Mathf.Wrap(y), Mathf.Wrap(z)) };
	}

	public static class Mathf
	{
		public static float Abs(float f) => Math.Abs(f);

		public static float Floor(float f) => MathF.Floor(f);

		public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);

		public static float Max(float a, float b) => Math.Max(a, b);

		/// <summary>The shortest turn from current to target, in -180 to 180 degrees.</summary>
		public static float DeltaAngle(float current, float target)
		{
			float d = Wrap(target - current);
			return d > 180 ? d - 360 : d;
		}

		/// <summary>The same angle in 0 to 360, 360 excluded.</summary>
		internal static float Wrap(float angle)
		{
			angle %= 360;
			if (angle < 0)
			{
				angle += 360;
			}
			return angle >= 360 ? 0 : angle;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}

		public static Color red => new Color(1, 0, 0, 1);
		public static Color white => new Color(1, 1, 1, 1);
		public static Color cyan => new Color(0, 1, 1, 1);
		public static Color yellow => new Color(1, 0.92f, 0.016f, 1);
		public static Color magenta => new Color(1, 0, 1, 1);
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point) => point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
	}

	public static class Random
	{
		static System.Random generator = new System.Random();
		static int current;

		/// <summary>Setting it makes the numbers that follow repeat.</summary>
		public static int seed
		{
			get => current;
			set
			{
				current = value;
				generator = new System.Random(value);
			}
		}

		/// <summary>From min up to max, max excluded.</summary>
		public static int Range(int min, int max) => generator.Next(min, max);
	}

	public static class Time
	{
		/// <summary>A fixed 60 frames a second.</summary>
		public static float deltaTime => 1f / 60;
	}

	public static class Screen
	{
		public static int width => 1024;
		public static int height => 768;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);

		public static void LogError(object message) => Console.WriteLine(message);
	}

	public static class Application
	{
		public static void LoadLevel(string name) => Host.LoadLevel(name);

		public static void LoadLevel(int index) => Host.LoadLevel(index);
	}

	public static class Input
	{
		/// <summary>True in the frame of the host's click.</summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && Host.click != null;
	}
}
