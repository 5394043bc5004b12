// Stand-in for the Unity engine: time, input, events, the recorded GUI, the screen, scene loading and the log.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
	}

	// The engine's key values; the digits of the top row and of the keypad are each contiguous.
	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32, Plus = 43, Minus = 45,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Delete = 127,
		Keypad0 = 256, Keypad1, Keypad2, Keypad3, Keypad4, Keypad5, Keypad6, Keypad7, Keypad8, Keypad9,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow
	}

	public static class Input
	{
		internal static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
		internal static readonly HashSet<string> buttonsDown = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

		public static Vector3 mousePosition { get; internal set; }
		public static bool GetKeyDown(KeyCode key) { return keysDown.Contains(key); }
		public static bool GetButtonDown(string buttonName) { return buttonsDown.Contains(buttonName); }
		public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0; }
	}

	public enum EventType { KeyDown = 4, KeyUp = 5, Repaint = 7 }

	public class Event
	{
		public EventType type;
		public KeyCode keyCode;
		public static Event current { get; internal set; }
	}

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	// What one GUI call showed: a text or a texture's name, where, in which colour.
	public class Drawn
	{
		public string Text, Texture;
		public Rect Rect;
		public Color Color;
		public override string ToString() { return (Text != null ? "label \"" + Text + "\"" : "texture " + Texture) + " " + Rect + (Color.Equals(Color.white) ? "" : " " + Color); }
	}

	public static class GUI
	{
		public static Color color = Color.white;
		internal static readonly List<Drawn> screen = new List<Drawn>();

		static void Record(Rect rect, string text, Texture texture)
		{
			if (Event.current.type == EventType.Repaint)
				screen.Add(new Drawn { Rect = rect, Text = text, Texture = texture == null ? null : texture.name, Color = color });
		}
		public static void Label(Rect position, string text) { Record(position, text ?? "", null); }
		public static void Label(Rect position, string text, GUIStyle style) { Record(position, text ?? "", null); }
		public static void Label(Rect position, Texture image) { if (image != null) Record(position, null, image); }
		public static void DrawTexture(Rect position, Texture image) { DrawTexture(position, image, ScaleMode.StretchToFill); }
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
		{
			if (image == null) throw new ArgumentNullException("image");
			Record(position, null, image);
		}
		public static void DrawTextureWithTexCoords(Rect position, Texture image, Rect texCoords) { DrawTexture(position, image); }
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is a fixed 1920 by 1080. Unity gives the window's current size.
		/// </summary>
		public static int width { get { return 1920; } }
		public static int height { get { return 1080; } }
		public static bool showCursor = true;
	}

	public class AsyncOperation
	{
		public float progress { get; internal set; }
		internal string level;
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }
		public static string dataPath = Path.Combine(AppContext.BaseDirectory, "Data");

		public static void LoadLevel(string name) { Host.pendingLoad = new AsyncOperation { level = name, progress = 1 }; }
		public static AsyncOperation LoadLevelAsync(string name) { return Host.pendingLoad = new AsyncOperation { level = name }; }

		/// <summary>
		/// This writes the text of each recorded GUI call, one per line, where Unity writes an
		/// image file.
		/// </summary>
		public static void CaptureScreenshot(string filename)
		{
			File.WriteAllLines(filename, GUI.screen.ConvertAll(d => d.ToString()));
		}
	}

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
		/// <summary>
		/// This draws nothing. In Unity it shows a line in the Scene view.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color, float duration) { }
	}
}
