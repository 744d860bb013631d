// Stand-in for Unity's Time, Input, Debug, Resources, PlayerPrefs, Application and Social.
// PlayerPrefs are kept in memory and written by Save to a plain text file: $PLAYERPREFS, else
// ~/.freekick/playerprefs.txt. Social keeps the reported scores; no leaderboard service is rebuilt.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using StandIn;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;

		public static float deltaTime { get; internal set; }

		public static float time { get; internal set; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		static bool touching;
		static Touch touch;

		internal static void Set(TouchPhase phase, Vector2 position)
		{
			touching = true;
			touch = new Touch { phase = phase, position = position };
		}

		internal static void Release() { touching = false; }

		// A finger lifted in this frame is gone in the next one.
		internal static void Advance()
		{
			if (touching && touch.phase == TouchPhase.Ended)
				touching = false;
		}

		public static int touchCount { get { return touching ? 1 : 0; } }

		public static Touch GetTouch(int index) { return touch; }

		public static bool GetMouseButton(int button) { return touching && touch.phase != TouchPhase.Ended; }

		public static Vector3 mousePosition { get { return touch.position; } }
	}

	public static class Debug
	{
		static string last;
		static int repeats;

		// One line a message; a message logged again and again (say every frame) is counted, not repeated.
		public static void Log(object message)
		{
			string line = Convert.ToString(message, CultureInfo.InvariantCulture);
			if (line == last)
			{
				repeats++;
				return;
			}
			if (repeats > 0)
				Console.WriteLine("(logged " + repeats + " more times: " + last + ")");
			last = line;
			repeats = 0;
			Console.WriteLine(line);
		}
	}

	public static class Resources
	{
		internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

		// Prefabs become fresh copies when instantiated (Engine.Prefabs); any other asset is a blank placeholder
		// named after the path's last part.
		public static Object Load(string path) { return Load<GameObject>(path); }

		public static T Load<T>(string path) where T : Object
		{
			Object found;
			string key = typeof(T).Name + ":" + path;
			if (!cache.TryGetValue(key, out found))
			{
				string name = path.Substring(path.LastIndexOf('/') + 1);
				found = typeof(T) == typeof(GameObject) ? new GameObject(name, false) { path = path } : (Object)Activator.CreateInstance(typeof(T));
				found.name = name;
				cache[key] = found;
			}
			return (T)found;
		}
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values;

		static string FilePath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("PLAYERPREFS");
				return string.IsNullOrEmpty(path) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".freekick", "playerprefs.txt") : path;
			}
		}

		// Drops what is in memory, so the next use reads the file again.
		internal static void Forget()
		{
			values = null;
		}

		static Dictionary<string, object> Values
		{
			get
			{
				if (values != null)
					return values;
				values = new Dictionary<string, object>();
				if (File.Exists(FilePath))
					foreach (string line in File.ReadAllLines(FilePath))
					{
						string[] part = line.Split('\t');
						if (part.Length != 3)
							continue;
						string text = Uri.UnescapeDataString(part[2]);
						values[Uri.UnescapeDataString(part[0])] = part[1] == "i" ? int.Parse(text, CultureInfo.InvariantCulture)
							: part[1] == "f" ? float.Parse(text, CultureInfo.InvariantCulture) : (object)text;
					}
				return values;
			}
		}

		static T Get<T>(string key, T defaultValue)
		{
			object v;
			return Values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
		}

		public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }

		public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }

		public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }

		public static void SetInt(string key, int value) { Values[key] = value; }

		public static void SetFloat(string key, float value) { Values[key] = value; }

		public static void SetString(string key, string value) { Values[key] = value; }

		public static void Save()
		{
			List<string> lines = new List<string>();
			foreach (KeyValuePair<string, object> pair in Values)
			{
				string kind = pair.Value is int ? "i" : pair.Value is float ? "f" : "s";
				string text = Convert.ToString(pair.Value, CultureInfo.InvariantCulture);
				lines.Add(Uri.EscapeDataString(pair.Key) + "\t" + kind + "\t" + Uri.EscapeDataString(text));
			}
			Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FilePath)));
			File.WriteAllLines(FilePath, lines);
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name) { Engine.LoadScene(name); }

		public static void LoadLevelAsync(string name) { Engine.LoadScene(name); }
	}

	public static class Social
	{
		internal static readonly List<KeyValuePair<string, long>> reported = new List<KeyValuePair<string, long>>();

		/// <summary>The scores reported so far (board, score): the stand-in's record, not a Unity member.</summary>
		public static IList<KeyValuePair<string, long>> ReportedScores { get { return reported.AsReadOnly(); } }

		public static void ReportScore(long score, string board, Action<bool> callback)
		{
			reported.Add(new KeyValuePair<string, long>(board, score));
			if (callback != null)
				callback(true);
		}
	}
}
