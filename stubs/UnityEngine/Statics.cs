// Stand-in for the Unity engine's static services: Application, Input, Screen, Time, PlayerPrefs,
// Debug, Gizmos and GUI. Input, the screen's size and level loads come from the host through Engine;
// what GUI and Gizmos draw is kept for the host to show, not drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName => Engine.loadedLevelName;

		/// <summary>Each scene asked for is built at the start of the next frame, in turn, so the last one stays.</summary>
		public static void LoadLevel(string name) => Engine.pendingLoads.Add(name);

		/// <summary>Loads the scene at this index of the build list.</summary>
		public static void LoadLevel(int index) => LoadLevel(Engine.buildList[index]);

		public static void Quit()
		{
			Engine.Log("Application.Quit");
			Engine.quit = true;
		}

		public static void OpenURL(string url) => Engine.Log("Application.OpenURL " + url);
	}

	public enum KeyCode { Escape = 27, RightArrow = 275, LeftArrow = 276 }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	/// <summary>This frame's input, as the host set it; all but the mouse's position is cleared after the frame.</summary>
	public static class Input
	{
		internal static Vector3 mouse, lastMouse;
		internal static readonly bool[] released = new bool[3];
		internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), keysReleased = new HashSet<KeyCode>();
		internal static readonly List<Touch> fingers = new List<Touch>();

		public static Vector3 mousePosition => mouse;
		public static bool GetMouseButtonUp(int button) => released[button];
		public static bool GetKey(KeyCode key) => held.Contains(key);
		public static bool GetKeyUp(KeyCode key) => keysReleased.Contains(key);
		public static int touchCount => fingers.Count;
		public static Touch[] touches => fingers.ToArray();

		/// <summary>"Mouse X": the mouse's horizontal move, in pixels, since the last frame.</summary>
		public static float GetAxis(string axisName) =>
			axisName == "Mouse X" ? mouse.x - lastMouse.x : throw new ArgumentException("Input Axis " + axisName + " is not setup");

		internal static void Clear()
		{
			lastMouse = mouse;
			Array.Clear(released);
			held.Clear();
			keysReleased.Clear();
			fingers.Clear();
		}
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
		public static bool lockCursor;
		public static bool showCursor = true;
	}

	public static class Time
	{
		public static float deltaTime => Engine.step;
		public static float smoothDeltaTime => Engine.step;
	}

	/// <summary>Kept in memory for the run; nothing is stored in advance.</summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
		public static void SetInt(string key, int value) => values[key] = value;
		public static string GetString(string key, string defaultValue = "") => values.TryGetValue(key, out object v) && v is string s ? s : defaultValue;
		public static void SetString(string key, string value) => values[key] = value;
	}

	public static class Debug
	{
		public static void Log(object message) => Engine.Log(message?.ToString() ?? "Null");
	}

	/// <summary>What OnDrawGizmos draws is kept as lines of text for the host.</summary>
	public static class Gizmos
	{
		public static Color color = Color.white;
		internal static readonly List<string> drawn = new List<string>();

		public static void DrawIcon(Vector3 center, string name) => drawn.Add("icon " + name + " at " + center);
		public static void DrawLine(Vector3 from, Vector3 to) => drawn.Add("line " + from + " to " + to + " " + color);
		public static void DrawSphere(Vector3 center, float radius) => drawn.Add("sphere at " + center + " radius " + radius + " " + color);
	}

	/// <summary>One thing that OnGUI drew: its rectangle on screen in pixels, origin bottom-left.</summary>
	public struct Drawn
	{
		public string kind, text, texture, style;
		public Rect rect;

		public override string ToString() => kind + " " + rect + (text != null ? " \"" + text + "\"" : "") + (texture != null ? " texture " + texture : "") + (style != null ? " style " + style : "");
	}

	/// <summary>
	/// Rectangles are in GUI space (origin top-left) through GUI.matrix. A control counts the left
	/// mouse button released inside it this frame.
	/// </summary>
	public static class GUI
	{
		public static GUISkin skin;
		public static Matrix4x4 matrix = Matrix4x4.identity;

		public static bool Button(Rect position, string text, GUIStyle style) => Released(Draw("button", position, text, null, style));
		public static void Label(Rect position, string text) => Draw("label", position, text, null, null);
		public static void Label(Rect position, string text, GUIStyle style) => Draw("label", position, text, null, style);
		public static void Box(Rect position, string text) => Draw("box", position, text, null, null);
		public static void DrawTexture(Rect position, Texture image) => Draw("texture", position, null, image?.name, null);

		public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue) =>
			VerticalSlider(position, value, topValue, bottomValue, "verticalslider", "verticalsliderthumb");

		/// <summary>A release inside sets the value by where along the slider, topValue at the top.</summary>
		public static float VerticalSlider(Rect position, float value, float topValue, float bottomValue, GUIStyle slider, GUIStyle thumb)
		{
			Rect r = OnScreen(position);
			if (Released(r)) {
				value = topValue + (bottomValue - topValue) * (r.y + r.height - Input.mousePosition.y) / r.height;
			}
			Engine.drawn.Add(new Drawn { kind = "slider", rect = r, text = value.ToString("0.#"), style = slider.name });
			return value;
		}

		static bool Released(Rect onScreen) => Input.GetMouseButtonUp(0) && onScreen.Contains(Input.mousePosition);

		/// <summary>A rectangle in GUI space as it lies on screen, origin bottom-left.</summary>
		static Rect OnScreen(Rect position) => new Rect(position.x * matrix.m00, Screen.height - (position.y + position.height) * matrix.m11,
			position.width * matrix.m00, position.height * matrix.m11);

		static Rect Draw(string kind, Rect position, string text, string texture, GUIStyle style)
		{
			Rect r = OnScreen(position);
			Engine.drawn.Add(new Drawn { kind = kind, rect = r, text = text, texture = texture, style = style?.name });
			return r;
		}
	}
}
