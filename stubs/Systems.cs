// Stand-in for the Unity engine: time, screen, levels, saved preferences, input, the log, IMGUI,
// resources, the touch keyboard and the sign-in service (Social), as the game's scripts use them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
		public static float timeScale = 1f;
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Takes effect at the end of the frame; the last call of a frame wins.</summary>
		public static void LoadLevel(string name) { Host.pendingLevel = name; }

		public static void OpenURL(string url) { Debug.Log("Application.OpenURL: " + url); }
	}

	/// <summary>Int and string values, kept in memory and written to the host's file on Save (and when the application quits).</summary>
	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> ints = new Dictionary<string, int>();
		internal static Dictionary<string, string> strings = new Dictionary<string, string>();
		internal static string path;

		class Saved
		{
			public Dictionary<string, int> Ints { get; set; }
			public Dictionary<string, string> Strings { get; set; }
		}

		internal static void Load(string file)
		{
			path = file;
			ints = new Dictionary<string, int>();
			strings = new Dictionary<string, string>();
			if (file == null || !File.Exists(file)) return;
			Saved saved = JsonSerializer.Deserialize<Saved>(File.ReadAllText(file));
			ints = saved.Ints;
			strings = saved.Strings;
		}

		public static void Save()
		{
			if (path == null) return;
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
			File.WriteAllText(path, JsonSerializer.Serialize(new Saved { Ints = ints, Strings = strings }));
		}

		public static bool HasKey(string key) { return ints.ContainsKey(key) || strings.ContainsKey(key); }

		public static void DeleteKey(string key) { ints.Remove(key); strings.Remove(key); }

		public static void DeleteAll() { ints.Clear(); strings.Clear(); }

		public static void SetInt(string key, int value) { DeleteKey(key); ints[key] = value; }
		public static void SetString(string key, string value) { DeleteKey(key); strings[key] = value; }

		public static int GetInt(string key) { int v; return ints.TryGetValue(key, out v) ? v : 0; }
		public static string GetString(string key) { string v; return strings.TryGetValue(key, out v) ? v : ""; }
	}

	public enum KeyCode { None = 0, Escape = 27 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	/// <summary>What the host gives: each press, release, key, touch or typed text lasts one frame.</summary>
	public static class Input
	{
		internal static bool down, up;
		internal static KeyCode key;
		internal static Touch[] touches = new Touch[0];
		internal static float scroll;

		public static Vector3 mousePosition { get; internal set; }
		public static string inputString { get; internal set; }

		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }
		public static bool GetKeyDown(KeyCode k) { return key == k && k != KeyCode.None; }
		public static int touchCount { get { return touches.Length; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static float GetAxis(string axisName) { return axisName == "Mouse ScrollWheel" ? scroll : 0f; }
	}

	public static class Debug
	{
		public static void Log(object message) { Host.Write(message == null ? "Null" : message.ToString()); }
		public static void LogError(object message) { Host.Write("Error: " + message); }
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	/// <summary>Draws nothing.</summary>
	public static class Gizmos
	{
		public static Color color { get; set; }
		public static void DrawSphere(Vector3 center, float radius) { }
		public static void DrawWireSphere(Vector3 center, float radius) { }
	}

	public class GUIStyle { }

	/// <summary>IMGUI: rects run top down from the top left corner of the screen.</summary>
	public static class GUI
	{
		static bool MouseDownIn(Rect position)
		{
			Vector3 m = Input.mousePosition;
			return Input.GetMouseButtonDown(0) && position.Contains(new Vector2(m.x, Screen.height - m.y));
		}

		public static bool Button(Rect position, string text) { return MouseDownIn(position); }

		public static string TextField(Rect position, string text, int maxLength, GUIStyle style)
		{
			string typed = (text ?? "") + Input.inputString;
			return typed.Length > maxLength ? typed.Substring(0, maxLength) : typed;
		}
	}

	public class TouchScreenKeyboard
	{
		public string text { get; set; }

		public static TouchScreenKeyboard Open(string text) { return new TouchScreenKeyboard { text = text }; }
	}

	public static class Resources
	{
		/// <summary>A blank placeholder: the game's art and effects are not here.</summary>
		public static Object Load(string path) { return new Object { name = path }; }
	}

	public static class WWW
	{
		/// <summary>Space becomes +, as in Unity.</summary>
		public static string EscapeURL(string s) { return System.Net.WebUtility.UrlEncode(s); }
	}

	/// <summary>The sign-in service: nobody is signed in; the requests are logged.</summary>
	public static class Social
	{
		public static void ShowLeaderboardUI() { Debug.Log("Social.ShowLeaderboardUI"); }
		public static void ShowAchievementsUI() { Debug.Log("Social.ShowAchievementsUI"); }
	}
}

namespace UnityEngine.SocialPlatforms
{
	/// <summary>The namespace that LevelFail names; nobody is signed in, so nothing here is used.</summary>
	public interface ILocalUser { bool authenticated { get; } }
}

namespace UnityEngine.SceneManagement
{
	/// <summary>The namespace that three scripts name; they load levels through Application.</summary>
	public static class SceneManager { }
}
