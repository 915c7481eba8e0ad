// Stand-in for the game engine's services (time, input, screen, application, saved prefs, log,
// quality, GUI, web fetch). The host sets their state through UnityEngine.Player.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get; internal set; }
		public static float time { get; internal set; }
		public static float timeSinceLevelLoad { get; internal set; }
	}

	public enum KeyCode { None, E, R, Escape }

	public static class Input
	{
		internal class State
		{
			public HashSet<KeyCode> down = new HashSet<KeyCode>(), held = new HashSet<KeyCode>(), up = new HashSet<KeyCode>();
			public bool mouseDown, mouseHeld, mouseUp;
			public Vector3 mouse;
			public float mouseX;
		}
		internal static State now = new State();

		public static bool GetKey(KeyCode key) { return now.held.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return now.down.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return now.up.Contains(key); }
		/// <summary>
		/// Only button 0 is modelled, so any other button reads as up, whereas Unity reports
		/// buttons 1 and 2 as well.
		/// </summary>
		public static bool GetMouseButton(int button) { return button == 0 && now.mouseHeld; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && now.mouseDown; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && now.mouseUp; }
		public static Vector3 mousePosition { get { return now.mouse; } }
		/// <summary>
		/// Any axis but "Mouse X" reads 0 here, while Unity throws an ArgumentException for an axis
		/// name that is not set up.
		/// </summary>
		public static float GetAxis(string axis) { return axis == "Mouse X" ? now.mouseX : 0; }
	}

	public static class Screen
	{
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public class AsyncOperation { }

	public static class Application
	{
		public static void LoadLevel(string name) { Player.pendingScene = name; }
		public static void LoadLevel(int index) { LoadLevel(index < Player.sceneNames.Count ? Player.sceneNames[index] : "#" + index); }
		public static AsyncOperation LoadLevelAsync(string name) { LoadLevel(name); return new AsyncOperation(); }
		public static int loadedLevel { get { return Player.sceneNames.IndexOf(Player.Scene); } }
		public static void OpenURL(string url) { Player.Print("OpenURL " + url); }
		public static void Quit() { Player.Print("Quit"); Player.QuitRequested = true; }
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
	}

	public static class PlayerPrefs
	{
		internal static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

		static object Read(string key) { object v; return values.TryGetValue(key ?? "", out v) ? v : null; }
		public static bool HasKey(string key) { return values.ContainsKey(key ?? ""); }
		public static int GetInt(string key) { return Read(key) is int i ? i : 0; }
		public static float GetFloat(string key) { return Read(key) is float f ? f : 0; }
		public static string GetString(string key) { return Read(key) as string ?? ""; }
		public static void SetInt(string key, int value) { Write(key, value); }
		public static void SetFloat(string key, float value) { Write(key, value); }
		public static void SetString(string key, string value) { Write(key, value ?? ""); }

		static void Write(string key, object value)
		{
			values[key ?? ""] = value;
			if (Player.PrefsFile != null)
				File.WriteAllLines(Player.PrefsFile, values.Select(p => p.Key + "=" + Format(p.Value)));
		}

		internal static string Format(object value)
		{
			if (value is int) return "int:" + value;
			if (value is float f) return "float:" + f.ToString("R", CultureInfo.InvariantCulture);
			return "string:" + value;
		}

		internal static void Load(string file)
		{
			values.Clear();
			if (file == null || !File.Exists(file)) return;
			foreach (string line in File.ReadAllLines(file))
			{
				int eq = line.IndexOf('='), colon = line.IndexOf(':', eq + 1);
				if (eq < 0 || colon < 0) continue;
				string type = line.Substring(eq + 1, colon - eq - 1), text = line.Substring(colon + 1);
				values[line.Substring(0, eq)] = type == "int" ? int.Parse(text, CultureInfo.InvariantCulture)
					: type == "float" ? float.Parse(text, CultureInfo.InvariantCulture) : (object)text;
			}
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Player.Print(message?.ToString() ?? "Null"); }
		/// <summary>
		/// Warnings and errors print exactly as Log does, with no level shown.
		/// </summary>
		public static void LogWarning(object message) { Log(message); }
		public static void LogError(object message) { Log(message); }
	}

	public enum QualityLevel { Fastest, Fast, Simple, Good, Beautiful, Fantastic }

	public static class QualitySettings
	{
		public static QualityLevel currentLevel { get; set; } = QualityLevel.Good;
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { currentLevel = (QualityLevel)index; }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class Resources
	{
		public static Object Load(string path, Type type)
		{
			// Any path yields a new asset named after the path, while Unity returns null when no
			// asset is at that path.
			var asset = (Object)Activator.CreateInstance(type);
			asset.name = path;
			return asset;
		}
	}

	// Editor drawing: nothing is drawn here.
	public static class Gizmos
	{
		public static Matrix4x4 matrix { get; set; }
		public static Color color { get; set; }
		public static void DrawCube(Vector3 center, Vector3 size) { }
	}

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin
	{
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
		public GUIStyle GetStyle(string name)
		{
			GUIStyle style;
			if (!styles.TryGetValue(name, out style)) styles[name] = style = new GUIStyle();
			return style;
		}
	}

	public static class GUI
	{
		public static GUISkin skin { get; } = new GUISkin();

		public static bool Button(Rect position, string text) { return Button(position, text, null); }
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Player.Labels.Add(text);
			Vector3 m = Input.mousePosition;
			return Input.now.mouseUp && position.Contains(new Vector2(m.x, Screen.height - m.y));
		}

		public static void Label(Rect position, string text) { Label(position, text, null); }
		public static void Label(Rect position, string text, GUIStyle style) { Player.Labels.Add(text); }
	}

	/// <summary>Fetches at once: http(s) with a 10 s time-out, file:// from disk, no scheme from the program's folder.</summary>
	public class WWW
	{
		static readonly HttpClient http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
		readonly string url;
		public string error { get; }
		public string text { get; } = "";

		public WWW(string url)
		{
			this.url = url;
			try
			{
				if (url.StartsWith("http://") || url.StartsWith("https://"))
					text = http.GetStringAsync(url).GetAwaiter().GetResult();
				else if (url.StartsWith("file://"))
					text = File.ReadAllText(new Uri(url).LocalPath);
				else
					text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, url));
			}
			catch (Exception e)
			{
				error = e.Message;
			}
		}

		public Texture2D texture { get { return new Texture2D { name = url }; } }
	}
}
