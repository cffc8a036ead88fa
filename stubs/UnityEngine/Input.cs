// Stand-in for the Unity engine's input, time, screen, saved prefs, log and application members.
// The host sets what the player does through the members marked "the host's part".
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape,
		LeftArrow,
		RightArrow
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> pressed = new HashSet<KeyCode>();
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
		static bool mouseDown, mouseUp;

		public static Vector3 mousePosition { get; private set; }
		/// <summary>The phone's tilt; the host's part sets it.</summary>
		public static Vector3 acceleration { get; set; }

		public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetMouseButtonDown(int button) => mouseDown;
		public static bool GetMouseButtonUp(int button) => mouseUp;

		/// <summary>The host's part: the key goes down this frame and stays held until released.</summary>
		public static void PressKey(KeyCode key)
		{
			pressed.Add(key);
			held.Add(key);
		}

		public static void ReleaseKey(KeyCode key)
		{
			held.Remove(key);
		}

		/// <summary>The host's part: a finger goes down (or up) this frame at a point counted from the bottom-left.</summary>
		public static void Touch(float x, float y, bool down)
		{
			mousePosition = new Vector3(x, y, 0);
			mouseDown = down;
			mouseUp = !down;
		}

		internal static void EndFrame()
		{
			pressed.Clear();
			mouseDown = mouseUp = false;
		}
	}

	public static class Time
	{
		public static float timeScale { get; set; } = 1;
		/// <summary>The frame's seconds times timeScale.</summary>
		public static float deltaTime { get; internal set; }
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
		public static int sleepTimeout { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	/// <summary>Kept in memory for the run.</summary>
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> saved = new Dictionary<string, int>();

		public static int GetInt(string key) => saved.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			saved[key] = value;
		}

		public static void DeleteAll()
		{
			saved.Clear();
		}
	}

	/// <summary>The player log goes to standard error.</summary>
	public static class Debug
	{
		public static void Log(object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public static class Application
	{
		/// <summary>The host's part: set once the game has asked to quit.</summary>
		public static bool quitRequested { get; set; }

		public static void Quit()
		{
			quitRequested = true;
		}

		/// <summary>No browser here: the address is printed.</summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("open " + url);
		}
	}
}
