// Stand-in for Unity's engine (UnityEngine): time, screen, log, saved prefs, scene loading, input,
// the activity spinner, immediate-mode GUI and gizmos. What the host sets or reads is public.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		// The engine's clock, kept in double as Unity keeps it; time is its float reading.
		internal static double clock;

		public static float time;

		public static float deltaTime;

		public static float timeScale = 1f;
	}

	public static class Screen
	{
		public static int width = 800;

		public static int height = 480;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, int> values = new Dictionary<string, int>();

		public static int GetInt(string key)
		{
			return values.TryGetValue(key, out int value) ? value : 0;
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value;
		}
	}

	public enum RuntimePlatform
	{
		LinuxPlayer,
		Android
	}

	public static class Application
	{
		public static int loadedLevel;

		public static RuntimePlatform platform;

		// Every scene asked for, by index or by name.
		public static List<object> loads = new List<object>();

		public static bool quitAsked;

		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			loads.Add(index);
		}

		public static void LoadLevel(string name)
		{
			loads.Add(name);
		}

		public static void Quit()
		{
			quitAsked = true;
		}
	}

	public enum KeyCode
	{
		Escape
	}

	public enum TouchPhase
	{
		Began,
		Ended
	}

	public struct Touch
	{
		public TouchPhase phase;

		public Vector2 position;
	}

	// The host sets these for one frame; the frame loop clears them after it.
	public static class Input
	{
		public static Touch[] touches = new Touch[0];

		public static List<KeyCode> held = new List<KeyCode>();

		public static List<KeyCode> pressed = new List<KeyCode>();

		public static bool mouseDown;

		public static Vector3 mousePosition;

		public static int touchCount => touches.Length;

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return pressed.Contains(key);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseDown;
		}

		internal static void Clear()
		{
			touches = new Touch[0];
			held.Clear();
			pressed.Clear();
			mouseDown = false;
			GUI.click = null;
		}
	}

	public enum AndroidActivityIndicatorStyle
	{
		DontShow,
		Large
	}

	public static class Handheld
	{
		public static AndroidActivityIndicatorStyle indicatorStyle;

		public static bool indicatorStarted;

		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
		{
			indicatorStyle = style;
		}

		public static void StartActivityIndicator()
		{
			indicatorStarted = true;
		}
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		// The host's click of this frame, in screen pixels.
		public static Vector2? click;

		// What this frame's OnGUI drew; a button draws its image.
		public static List<(Rect rect, Texture image)> drawn = new List<(Rect rect, Texture image)>();

		public static void DrawTexture(Rect position, Texture image)
		{
			drawn.Add((position, image));
		}

		public static bool Button(Rect position, Texture image, string style)
		{
			DrawTexture(position, image);
			return click.HasValue && position.Contains(click.Value);
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			func(id);
			return clientRect;
		}
	}

	public static class Gizmos
	{
		public static Color color;

		public static List<(Vector3 center, string name)> icons = new List<(Vector3 center, string name)>();

		public static List<(Vector3 from, Vector3 to, Color color)> lines = new List<(Vector3 from, Vector3 to, Color color)>();

		public static void DrawIcon(Vector3 center, string name)
		{
			icons.Add((center, name));
		}

		public static void DrawLine(Vector3 from, Vector3 to)
		{
			lines.Add((from, to, color));
		}
	}
}
