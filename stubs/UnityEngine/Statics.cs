// Stand-in for Unity's static services: Input (what the player pressed, for one frame), Time,
// Screen, PlayerPrefs (in memory), Debug (to the console) and Application (scenes through the
// player loop); also KeyCode, TouchPhase, Touch and WaitForSeconds.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode { Escape = 27 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Input
	{
		internal static Vector3? mouse;
		internal static KeyCode? key;

		public static Vector3 mousePosition { get { return mouse ?? Vector3.zero; } }

		public static bool GetMouseButtonDown(int button) { return button == 0 && mouse != null; }

		public static bool GetKeyDown(KeyCode k) { return key == k; }

		public static int touchCount { get { return 0; } }

		public static Touch GetTouch(int index) { throw new ArgumentOutOfRangeException("index"); }
	}

	public static class Time
	{
		public static float timeScale = 1;

		/// <summary>
		/// A frame is 0.02 s of scaled time.
		/// </summary>
		public static float deltaTime { get { return 0.02f * timeScale; } }
	}

	public static class Screen
	{
		public static int width = 960;
		public static int height = 600;
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			int value;
			return ints.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt(string key, int value) { ints[key] = value; }

		public static bool HasKey(string key) { return ints.ContainsKey(key); }

		public static void DeleteAll() { ints.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		public static bool isEditor = false;

		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// The scene loads at the end of the frame.
		/// </summary>
		public static void LoadLevel(string name)
		{
			PlayerLoop.sceneToLoad = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("Open URL: " + url);
		}

		public static void Quit()
		{
			Console.WriteLine("Quit");
			PlayerLoop.quit = true;
		}
	}
}
