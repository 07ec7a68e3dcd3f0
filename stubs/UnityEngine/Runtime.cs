// Engine stand-in (not Unity): Time, Random, Application, Input, Debug and PlayerPrefs as the scripts
// use them. PlayerPrefs keeps values in memory and writes them to the file the host names.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static void InitState(int seed) => random = new System.Random(seed);

		// The max is left out.
		public static int Range(int min, int max) => min >= max ? min : random.Next(min, max);

		public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
	}

	public enum SystemLanguage { English, Turkish, Spanish, Russian, ChineseSimplified, Portuguese, German, Unknown }

	public static class Application
	{
		static readonly string[] codes = { "en", "tr", "es", "ru", "zh", "pt", "de" };

		public static int targetFrameRate;
		public static string loadedLevelName;

		// From the machine's culture.
		public static SystemLanguage systemLanguage
		{
			get
			{
				int i = Array.IndexOf(codes, CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
				return i < 0 ? SystemLanguage.Unknown : (SystemLanguage)i;
			}
		}

		public static void LoadLevel(string name) => Host.RequestLoad(name);

		public static void Quit() => Host.QuitRequested = true;

		public static void OpenURL(string url) => Debug.Log("OpenURL: " + url);
	}

	public enum KeyCode { LeftArrow, RightArrow, UpArrow, DownArrow, Escape }

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	// The host sets the keys and touches of each frame.
	public static class Input
	{
		internal static KeyCode[] keys = new KeyCode[0];
		internal static KeyCode[] lastKeys = new KeyCode[0];

		public static Touch[] touches { get; internal set; } = new Touch[0];

		public static bool GetKey(KeyCode key) => keys.Contains(key);

		// Only on the frame the key goes down: not held the frame before.
		public static bool GetKeyDown(KeyCode key) => keys.Contains(key) && !lastKeys.Contains(key);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);

		public static void LogError(object message) => Console.WriteLine("Error: " + message);

		// Draws in the editor only: here it does nothing.
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		static string file;

		public static int GetInt(string key) => values.TryGetValue(key, out var v) && v is int i ? i : 0;

		public static void SetInt(string key, int value) => values[key] = value;

		public static string GetString(string key) => values.TryGetValue(key, out var v) && v is string s ? s : "";

		public static void SetString(string key, string value) => values[key] = value;

		// One line a key: type, key and value, each escaped.
		public static void Save()
		{
			if (file != null)
				File.WriteAllLines(file, values.Select(p => (p.Value is int ? "i" : "s") + "\t" + Uri.EscapeDataString(p.Key) + "\t" + Uri.EscapeDataString(p.Value.ToString())));
		}

		// The host names the file; what it holds is read back.
		internal static void Open(string path)
		{
			values.Clear();
			file = path;
			if (path == null || !File.Exists(path))
				return;
			foreach (var parts in File.ReadAllLines(path).Select(l => l.Split('\t')).Where(p => p.Length == 3))
			{
				string value = Uri.UnescapeDataString(parts[2]);
				values[Uri.UnescapeDataString(parts[1])] = parts[0] == "i" ? int.Parse(value, CultureInfo.InvariantCulture) : value;
			}
		}
	}
}
