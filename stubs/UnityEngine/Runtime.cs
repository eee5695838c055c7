// Stand-in for the Unity engine's runtime services: Time, Input, Screen, QualitySettings,
// Application, Debug and PlayerPrefs (kept in memory, read from and written to a plain file
// that the host names). Input's state is set by the host or a test.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		static float scale = 1f;
		// The clock adds up in double, so that a wait of whole frames ends on its frame.
		internal static double clock;
		public static float time { get { return (float)clock; } }
		public static float deltaTime { get; internal set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float smoothDeltaTime { get { return deltaTime; } }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static int frameCount { get; private set; }
		public static float timeScale { get { return scale; } set { scale = value; } }

		internal static void BeginFrame(float seconds)
		{
			frameCount++;
			unscaledDeltaTime = seconds;
			clock += (double)seconds * scale;
		}

		internal static void Reset()
		{
			clock = 0d; deltaTime = 0f; unscaledDeltaTime = 0f; frameCount = 0; scale = 1f;
		}
	}

	public enum KeyCode { Space, Escape, UpArrow, DownArrow, LeftArrow, RightArrow }

	public static class Input
	{
		static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static readonly HashSet<int> buttonsUp = new HashSet<int>();

		public static Vector3 mousePosition { get; set; }

		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0f; }
		public static float GetAxisRaw(string axisName) { float v = GetAxis(axisName); return v > 0f ? 1f : v < 0f ? -1f : 0f; }
		public static bool GetKey(KeyCode key) { return held.Contains(key) || pressed.Contains(key); }
		public static bool GetKeyDown(KeyCode key) { return pressed.Contains(key); }
		public static bool GetMouseButtonUp(int button) { return buttonsUp.Contains(button); }

		/// <summary>Holds an axis at a value until it is set again.</summary>
		public static void SetAxis(string axisName, float value) { axes[axisName] = value; }
		/// <summary>The key is pressed during the next frame.</summary>
		public static void PressKey(KeyCode key) { pressed.Add(key); }
		/// <summary>The mouse button is released during the next frame.</summary>
		public static void ReleaseMouseButton(int button) { buttonsUp.Add(button); }

		internal static void EndFrame() { pressed.Clear(); buttonsUp.Clear(); }
		internal static void Reset() { axes.Clear(); held.Clear(); pressed.Clear(); buttonsUp.Clear(); mousePosition = Vector3.zero; }
	}

	public static class Screen
	{
		public static int width { get; private set; } = 1280;
		public static int height { get; private set; } = 720;

		public static void SetResolution(int w, int h, bool full) { width = w; height = h; }
	}

	public static class QualitySettings
	{
		static int level = 2;
		public static int GetQualityLevel() { return level; }
		public static void SetQualityLevel(int index, bool applyExpensiveChanges) { level = index; }
	}

	public enum RuntimePlatform { Android }

	public enum SystemLanguage { Chinese, English, French, German, Japanese, Korean, Unknown }

	public static class Application
	{
		/// <summary>The build this code is made for.</summary>
		public static RuntimePlatform platform { get { return RuntimePlatform.Android; } }
		public static int targetFrameRate { get; set; } = -1;
		public static string streamingAssetsPath { get { return Path.Combine(Directory.GetCurrentDirectory(), "StreamingAssets"); } }

		public static SystemLanguage systemLanguage
		{
			get
			{
				switch (CultureInfo.CurrentCulture.TwoLetterISOLanguageName)
				{
					case "ko": return SystemLanguage.Korean;
					case "ja": return SystemLanguage.Japanese;
					case "fr": return SystemLanguage.French;
					case "de": return SystemLanguage.German;
					case "zh": return SystemLanguage.Chinese;
					case "en": return SystemLanguage.English;
					default: return SystemLanguage.Unknown;
				}
			}
		}

		/// <summary>The scene is loaded at the end of the current frame.</summary>
		public static AsyncOperation LoadLevelAsync(string name)
		{
			AsyncOperation op = new AsyncOperation();
			Engine.QueueLoad(name, op);
			return op;
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		/// <summary>The keys saved, for the host's prefs command.</summary>
		public static IEnumerable<string> Keys { get { return values.Keys.OrderBy(k => k, StringComparer.Ordinal).ToList(); } }

		public static int GetInt(string key, int defaultValue = 0) { return values.TryGetValue(key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat(string key, float defaultValue = 0f) { return values.TryGetValue(key, out object v) && v is float f ? f : defaultValue; }
		public static string GetString(string key, string defaultValue = "") { return values.TryGetValue(key, out object v) && v is string s ? s : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void DeleteKey(string key) { values.Remove(key); }

		/// <summary>Binds the preferences to a file and reads it; without a file they live in memory only.</summary>
		public static void Load(string path)
		{
			file = path;
			values.Clear();
			if (path == null || !File.Exists(path)) return;
			foreach (string line in File.ReadAllLines(path))
			{
				string[] part = line.Split('\t');
				if (part.Length != 3) continue;
				if (part[1] == "int") values[part[0]] = int.Parse(part[2], CultureInfo.InvariantCulture);
				else if (part[1] == "float") values[part[0]] = float.Parse(part[2], CultureInfo.InvariantCulture);
				else values[part[0]] = part[2];
			}
		}

		public static void Save()
		{
			if (file == null) return;
			File.WriteAllLines(file, Keys.Select(k => k + "\t" + TypeName(values[k]) + "\t" + Convert.ToString(values[k], CultureInfo.InvariantCulture)));
		}

		static string TypeName(object v) { return v is int ? "int" : v is float ? "float" : "string"; }
	}
}
