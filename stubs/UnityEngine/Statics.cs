// Stand-in for the Unity engine's statics (Time, Screen, Application, PlayerPrefs, Debug, Input) and
// the touch types: the members that the game's scripts call. Input reads what the host gave the
// player for the current frame; what a player would see is printed to standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get; private set; }
		public static int height { get; private set; }

		public static void SetResolution(int width, int height, bool fullscreen)
		{
			Screen.width = width;
			Screen.height = height;
		}
	}

	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		/// <summary>
		/// Takes effect at the end of the frame.
		/// </summary>
		public static void LoadLevel(int index)
		{
			Console.WriteLine("LoadLevel " + index);
			Player.levelToLoad = index;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
		}
	}

	/// <summary>
	/// Keeps its values in memory.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return values.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine("Log: " + message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { A }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public Vector2 deltaPosition;
		public float deltaTime;
		public int tapCount;
		public TouchPhase phase;
	}

	public static class Input
	{
		internal static readonly List<Touch> touchList = new List<Touch>();
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static readonly bool[] mouseButtons = new bool[3];
		internal static float mouseX;
		internal static float mouseY;
		internal static float scrollWheel;
		internal static bool clicked;

		public static Vector3 mousePosition { get; internal set; }

		public static int touchCount
		{
			get { return touchList.Count; }
		}

		public static Touch[] touches
		{
			get { return touchList.ToArray(); }
		}

		public static Touch GetTouch(int index)
		{
			return touchList[index];
		}

		public static bool GetKey(KeyCode key)
		{
			return keys.Contains(key);
		}

		public static bool GetMouseButton(int button)
		{
			return mouseButtons[button];
		}

		public static float GetAxis(string axisName)
		{
			switch (axisName)
			{
				case "Mouse X":
					return mouseX;
				case "Mouse Y":
					return mouseY;
				case "Mouse ScrollWheel":
					return scrollWheel;
			}
			return 0;
		}

		public static bool GetButtonUp(string buttonName)
		{
			return buttonName == "Fire1" && clicked;
		}
	}
}
