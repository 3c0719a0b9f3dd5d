// Stand-in for the Unity engine (not Unity itself): time, screen, input, application, saved
// preferences, resources, logging and the immediate-mode GUI, recorded as a text screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Time
	{
		public static float fixedDeltaTime = 1f / 30f;
		public static float timeScale = 1f;
		/// <summary>
		/// This is always fixedDeltaTime scaled by timeScale, which makes it 1/30 s at timeScale 1.
		/// In Unity, deltaTime is the measured time since the last frame.
		/// </summary>
		public static float deltaTime { get { return fixedDeltaTime * timeScale; } }
		public static float time;
	}

	public static class Screen
	{
		/// <summary>
		/// These values stay at 1280 by 720 unless assigned, unlike Unity, which reports the real
		/// window size.
		/// </summary>
		public static int width = 1280, height = 720;
	}

	public enum KeyCode { A, D, S, W, LeftControl, Escape }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		public static bool GetKey(KeyCode key) { return held.Contains(key); }
		public static void Hold(KeyCode key, bool down) { if (down) held.Add(key); else held.Remove(key); }
	}

	public enum SystemLanguage { English, Russian, Ukrainian, Belarusian, Unknown }

	public static class Application
	{
		public static int targetFrameRate;
		public static bool quitRequested;
		public static SystemLanguage systemLanguage
		{
			get
			{
				switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
				{
					case "ru": return SystemLanguage.Russian;
					case "uk": return SystemLanguage.Ukrainian;
					case "be": return SystemLanguage.Belarusian;
					case "en": return SystemLanguage.English;
					default: return SystemLanguage.Unknown;
				}
			}
		}
		// Takes effect at the start of the next frame.
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }
		public static void Quit() { quitRequested = true; }
	}

	public static class Debug
	{
		public static TextWriter log = TextWriter.Null;
		/// <summary>
		/// Messages go to a writer that discards them until log is replaced, where Unity prints
		/// them to its console.
		/// </summary>
		public static void Log(object message) { log.WriteLine(message); }
	}

	public static class RenderSettings
	{
		public static Material skybox;
	}

	// Saved to a plain text file, one "type key value" line per key; strings escape \ and new lines.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;
		internal static bool dirty;

		public static void Open(string path)
		{
			file = path;
			values.Clear();
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] p = line.Split(new[] { ' ' }, 3);
				if (p.Length < 2) continue;
				string v = p.Length > 2 ? p[2] : string.Empty;
				switch (p[0])
				{
					case "int": values[p[1]] = int.Parse(v, CultureInfo.InvariantCulture); break;
					case "float": values[p[1]] = float.Parse(v, CultureInfo.InvariantCulture); break;
					case "string": values[p[1]] = v.Replace("\\n", "\n").Replace("\\\\", "\\"); break;
				}
			}
		}

		public static void Save()
		{
			dirty = false;
			if (file == null) return;
			StringBuilder sb = new StringBuilder();
			foreach (KeyValuePair<string, object> kv in values)
			{
				if (kv.Value is int i) sb.Append("int ").Append(kv.Key).Append(' ').Append(i.ToString(CultureInfo.InvariantCulture));
				else if (kv.Value is float f) sb.Append("float ").Append(kv.Key).Append(' ').Append(f.ToString("R", CultureInfo.InvariantCulture));
				else sb.Append("string ").Append(kv.Key).Append(' ').Append(((string)kv.Value).Replace("\\", "\\\\").Replace("\r", "").Replace("\n", "\\n"));
				sb.Append('\n');
			}
			File.WriteAllText(file, sb.ToString());
		}

		static void Set(string key, object value) { values[key] = value; dirty = true; }
		public static void SetInt(string key, int value) { Set(key, value); }
		public static void SetFloat(string key, float value) { Set(key, value); }
		public static void SetString(string key, string value) { Set(key, value ?? string.Empty); }
		public static int GetInt(string key) { return values.TryGetValue(key, out object v) && v is int i ? i : 0; }
		public static float GetFloat(string key) { return values.TryGetValue(key, out object v) && v is float f ? f : 0f; }
		public static string GetString(string key) { return values.TryGetValue(key, out object v) && v is string s ? s : string.Empty; }
	}

	// Prefabs are registered by the host under their paths; art nobody registered loads blank.
	public static class Resources
	{
		internal static readonly Dictionary<string, Func<GameObject>> builders = new Dictionary<string, Func<GameObject>>();
		internal static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

		public static void Register(string path, Func<GameObject> build) { builders[path] = build; }

		public static Object Load(string path) { return Load<Object>(path); }

		public static T Load<T>(string path) where T : Object
		{
			if (!loaded.TryGetValue(path, out Object asset))
			{
				// A path with no builder yields a new blank Texture2D, Sprite or Material,
				// depending on the requested type, and that blank is cached. Unity's Load returns
				// null for a resource that does not exist.
				if (builders.TryGetValue(path, out Func<GameObject> build))
				{
					bool outer = Engine.buildingAsset;
					Engine.buildingAsset = true;
					try { asset = build(); }
					finally { Engine.buildingAsset = outer; }
					asset.name = path.Substring(path.LastIndexOf('/') + 1);
				}
				else if (typeof(T) == typeof(Object) || typeof(T) == typeof(Texture) || typeof(T) == typeof(Texture2D)) asset = new Texture2D();
				else if (typeof(T) == typeof(Sprite)) asset = new Sprite();
				else if (typeof(T) == typeof(Material)) asset = new Material();
				else return null;
				if (asset.name == string.Empty) asset.name = path;
				loaded[path] = asset;
			}
			if (asset is GameObject go && typeof(Component).IsAssignableFrom(typeof(T))) return (T)(object)GetComponent(go, typeof(T));
			return asset as T;
		}

		static Component GetComponent(GameObject go, Type type)
		{
			foreach (Component c in go.components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
	}

	public class GUISkin : Object
	{
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();
		public GUIStyle GetStyle(string styleName)
		{
			if (!styles.TryGetValue(styleName, out GUIStyle s)) styles[styleName] = s = new GUIStyle { name = styleName };
			return s;
		}
	}

	// One pass a frame. Labels and buttons are recorded; a pending click goes to the first button
	// whose rect holds its point, once.
	public static class GUI
	{
		public struct Element
		{
			public bool button;
			public Rect rect;
			public string text;
			public float alpha;
		}

		public static Color color = Color.white;
		internal static List<Element> recording = new List<Element>();
		public static List<Element> LastScreen = new List<Element>();
		public static Vector2? pendingClick;

		public static void Label(Rect position, string text, GUIStyle style) { Record(false, position, text); }
		/// <summary>
		/// This draws and records nothing, unlike Unity, which draws the texture. Label and Button
		/// here also ignore their style.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image) { }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Record(true, position, text);
			if (pendingClick.HasValue && position.Contains(pendingClick.Value))
			{
				pendingClick = null;
				return true;
			}
			return false;
		}

		static void Record(bool button, Rect rect, string text)
		{
			recording.Add(new Element { button = button, rect = rect, text = text ?? string.Empty, alpha = color.a });
		}
	}
}
