// Stand-in for the Unity 4 engine (UnityEngine): input, screen, clock, PlayerPrefs (in memory), log and
// level loading, as the scripts call them. Host sets the input and the clock.
using System;
using System.Collections.Generic;

namespace UnityEngine {

	public enum KeyCode { None, Space }

	public static class Input {
		internal static bool held, wasHeld;
		internal static KeyCode pressed;
		public static Vector3 mousePosition;

		/// <summary>
		/// The button argument is ignored here: all buttons share one state, while Unity tracks
		/// each mouse button separately.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return held && !wasHeld; }
		public static bool GetMouseButton(int button) { return held; }
		public static bool GetMouseButtonUp(int button) { return !held && wasHeld; }
		public static bool GetKeyDown(KeyCode key) { return pressed == key; }
	}

	public static class Screen {
		public static int width = 1280, height = 720;
	}

	public static class Time {
		public static float time;
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public static class PlayerPrefs {
		static Dictionary<string, object> prefs = new Dictionary<string, object>();

		public static int GetInt(string key) {
			object value;
			return prefs.TryGetValue(key, out value) && value is int ? (int)value : 0;
		}

		public static string GetString(string key) {
			object value;
			return prefs.TryGetValue(key, out value) && value is string ? (string)value : "";
		}

		public static void SetInt(string key, int value) { prefs[key] = value; }
		public static void SetString(string key, string value) { prefs[key] = value; }
		public static bool HasKey(string key) { return prefs.ContainsKey(key); }
		public static void DeleteAll() { prefs.Clear(); }
	}

	public static class Debug {
		public static void Log(object message) {
			Host.log.Add("" + message);
			Console.WriteLine(message);
		}
	}

	public static class Application {
		public static string loadedLevelName;

		public static void LoadLevel(string name) {
			loadedLevelName = name;
			Host.Clear();
		}

		public static void OpenURL(string url) {
			Host.openedURL = url;
		}
	}
}
