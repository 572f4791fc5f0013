// Stand-in for the Unity engine (not Unity's code): the application, stored preferences, the log
// and random numbers.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		/// <summary>The host may set Android.</summary>
		public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
		public static string loadedLevelName;
		/// <summary>Loaded by the frame loop when the frame ends.</summary>
		public static string levelToLoad;
		public static bool hasQuit;

		public static void LoadLevel(string name) { levelToLoad = name; }

		public static void Quit()
		{
			hasQuit = true;
			Debug.Log("quit");
		}

		public static void OpenURL(string url) { Debug.Log("open url: " + url); }
	}

	/// <summary>Kept in memory for the process.</summary>
	public static class PlayerPrefs
	{
		public static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object value) && value is int number ? number : defaultValue;
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object value) && value is string text ? text : defaultValue;
		public static void SetString(string key, string value) { values[key] = value; }
		public static bool HasKey(string key) => values.ContainsKey(key);
		public static void DeleteAll() { values.Clear(); }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>max is excluded.</summary>
		public static int Range(int min, int max) => random.Next(min, max);
	}
}
