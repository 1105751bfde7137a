// Stand-in for the Unity engine's runtime services (UnityEngine: Screen, Time, Input, Application,
// Mathf) and its vector types: plain values that the console host sets and reads.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width;
		public static int height;
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
		public static float timeScale = 1;
	}

	public static class Input
	{
		/// <summary>The keys that the host holds down.</summary>
		public static HashSet<string> held = new HashSet<string>();
		/// <summary>The fingers that the host holds on the screen.</summary>
		public static List<Touch> touches = new List<Touch>();

		public static int touchCount
		{
			get { return touches.Count; }
		}

		public static Touch GetTouch(int index)
		{
			return touches[index];
		}

		public static bool GetKey(string name)
		{
			return held.Contains(name);
		}

		public static float GetAxis(string axisName)
		{
			if (axisName == "Vertical") return Key("up") - Key("down");
			return Key("right") - Key("left");
		}

		static float Key(string name)
		{
			return GetKey(name) ? 1 : 0;
		}
	}

	public struct Touch
	{
		/// <summary>In pixels from the bottom-left corner of the screen.</summary>
		public Vector2 position;
	}

	public static class Application
	{
		/// <summary>The scene last asked for with LoadLevel, -1 for none; the host loads it after the frame.</summary>
		public static int levelAsked = -1;
		public static string urlOpened;
		static string dataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "RaceScripts");

		/// <summary>The folder the game saves in, created on use; a test may point it elsewhere.</summary>
		public static string persistentDataPath
		{
			get { return Directory.CreateDirectory(dataPath).FullName; }
			set { dataPath = value; }
		}

		public static void LoadLevel(int index)
		{
			levelAsked = index;
		}

		public static void OpenURL(string url)
		{
			urlOpened = url;
		}
	}

	public static class Mathf
	{
		public static float Abs(float f)
		{
			return Math.Abs(f);
		}
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3(Vector2 v)
		{
			return new Vector3(v.x, v.y, 0);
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

		public static Vector3 up { get { return new Vector3(0, 1, 0); } }

		public float magnitude
		{
			get { return (float)Math.Sqrt(x * x + y * y + z * z); }
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public override string ToString()
		{
			return "(" + x + ", " + y + ", " + z + ")";
		}
	}

	public struct Vector4
	{
		public float x;
		public float y;
		public float z;
		public float w;

		public Vector4(float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		public static implicit operator Color(Vector4 v)
		{
			return new Color(v.x, v.y, v.z, v.w);
		}
	}

	public struct Quaternion
	{
		public float x;
	}
}
