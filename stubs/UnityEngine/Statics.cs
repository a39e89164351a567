// Stand-in for the Unity engine's services (not rebuilt): levels, screen, time, input set by the
// host, PlayerPrefs kept in memory, and the log, which prints.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName = "";
		public static int loadedLevel;
		static List<string> levels = new List<string>();

		// Ends the scene: the objects made before are gone, so the host builds the next one.
		public static void LoadLevel(string name)
		{
			if (!levels.Contains(name)) levels.Add(name);
			loadedLevelName = name;
			loadedLevel = levels.IndexOf(name);
			Engine.objects.Clear();
			Console.WriteLine("Level loaded: " + name);
		}

		public static void LoadLevel(int index) { LoadLevel(levels[index]); }

		public static void OpenURL(string url) { Console.WriteLine("Open URL: " + url); }
	}

	public enum ScreenOrientation
	{
		LandscapeLeft,
		AutoRotation,
	}

	public static class Screen
	{
		public static int width = 800;
		public static int height = 480;
		public static ScreenOrientation orientation = ScreenOrientation.AutoRotation;
		public static int sleepTimeout;
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum KeyCode
	{
		Escape,
	}

	public enum TouchPhase
	{
		Began,
		Stationary,
		Ended,
		Canceled,
	}

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	// Set by the host for the next frame; the button's going down or up and the touches last one frame.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseButtonDown;
		public static bool mouseButtonUp;
		public static List<KeyCode> keys = new List<KeyCode>();
		public static List<Touch> touches = new List<Touch>();

		public static bool GetMouseButtonDown(int button) { return button == 0 && mouseButtonDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && mouseButtonUp; }
		public static bool GetKey(KeyCode key) { return keys.Contains(key); }
		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }

		internal static void EndFrame()
		{
			mouseButtonDown = mouseButtonUp = false;
			touches.Clear();
		}
	}

	// Unity's rules: a key read with another type than it was set with gives the default.
	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetFloat(string key, float value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static int GetInt(string key) { return Get(key, 0); }
		public static float GetFloat(string key) { return Get(key, 0f); }
		public static string GetString(string key) { return Get(key, ""); }
		public static void DeleteAll() { prefs.Clear(); }

		static T Get<T>(string key, T defaultValue)
		{
			object value;
			return prefs.TryGetValue(key, out value) && value is T ? (T)value : defaultValue;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}
}
