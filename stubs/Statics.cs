// Stand-in for the Unity engine, not Unity itself: time, keys, saved values, the application and the
// small value types. There is no window or browser: Quit and OpenURL record what was asked.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public static class Time
	{
		static float scale = 1;

		public static float timeScale
		{
			get => scale;
			set => Engine.Change(ref scale, value, "Time.timeScale");
		}

		public static float deltaTime { get; internal set; }
	}

	public enum KeyCode { Escape = 27 }

	public static class Input
	{
		internal static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();

		public static bool GetKeyDown(KeyCode key) => down.Contains(key);
	}

	/// <summary>Kept in memory for the run; GetInt gives 0 for a missing key.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) => ints.GetValueOrDefault(key);

		public static void SetInt(string key, int value)
		{
			if (!ints.TryGetValue(key, out int was) || was != value)
				Engine.Trace("PlayerPrefs " + key + " = " + value);
			ints[key] = value;
		}

		public static void DeleteAll() => ints.Clear();
	}

	public static class Application
	{
		public static bool quitAsked;
		public static string openedURL;

		public static void Quit()
		{
			quitAsked = true;
			Engine.Trace("Application.Quit asked");
		}

		public static void OpenURL(string url)
		{
			openedURL = url;
			Engine.Trace("Application.OpenURL " + url);
		}
	}

	public static class Random
	{
		static readonly System.Random draws = new System.Random();

		/// <summary>The maximum is left out.</summary>
		public static int Range(int min, int max) => draws.Next(min, max);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		public static Color green => new Color(0, 1, 0);
		public static Color grey => new Color(0.5f, 0.5f, 0.5f);
		public static Color red => new Color(1, 0, 0);
		public static Color white => new Color(1, 1, 1);

		public override string ToString() =>
			string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}
}
