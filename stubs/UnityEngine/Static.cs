// Stand-in for the Unity engine's static services: saved settings kept in memory for the run, the
// frame clock, input that the host sets for each frame, a fixed 800 x 480 screen, scene loading
// through Engine, and a log on standard output.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue)
		{
			object v;
			return values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}

		public static float GetFloat(string key, float defaultValue)
		{
			object v;
			return values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue;
		}

		public static void SetFloat(string key, float value)
		{
			values[key] = value;
		}

		public static void DeleteAll()
		{
			values.Clear();
		}
	}

	public static class Time
	{
		/// <summary>
		/// Plain writable fields that the host sets; in Unity, time and deltaTime are read-only
		/// properties that the engine advances each frame.
		/// </summary>
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public enum TouchPhase
	{
		Began = 0,
		Moved = 1,
		Stationary = 2,
		Ended = 3,
		Canceled = 4,
	}

	public enum KeyCode
	{
		Escape = 27,
		Home = 278,
	}

	public struct Touch
	{
		public Vector2 position;
		public Vector2 deltaPosition;
		public TouchPhase phase;
		public int fingerId;
	}

	public static class Input
	{
		public static int touchCount { get { return Engine.touches.Length; } }

		public static Touch[] touches { get { return Engine.touches; } }

		public static bool GetKeyDown(KeyCode key)
		{
			return Engine.keysDown.Contains(key);
		}

		public static bool GetKeyUp(KeyCode key)
		{
			return Engine.keysUp.Contains(key);
		}
	}

	public static class Screen
	{
		public static int width { get { return 800; } }

		public static int height { get { return 480; } }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name)
		{
			Engine.levelToLoad = name;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}
}
