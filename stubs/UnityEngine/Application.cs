// A stand-in for the Unity engine, not Unity: time, keys and the application. The host example
// sets the time and the keys down each frame, and ends when Quit has been called.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime = 1f / 60;
		public static float time;
		public static float fixedTime;
	}

	public enum KeyCode
	{
		Escape
	}

	public static class Input
	{
		/// <summary>
		/// The keys pressed this frame.
		/// </summary>
		public static List<KeyCode> KeysDown = new List<KeyCode> ();

		public static bool GetKeyDown (KeyCode key)
		{
			return KeysDown.Contains (key);
		}
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static string persistentDataPath = ".";
		public static bool QuitRequested;

		public static void OpenURL (string url)
		{
			Console.WriteLine ("open " + url);
		}

		public static void Quit ()
		{
			QuitRequested = true;
		}
	}

	public static class WWW
	{
		public static string EscapeURL (string text)
		{
			return System.Net.WebUtility.UrlEncode (text);
		}
	}
}
