// Stand-in for the Unity 4 engine's static services (UnityEngine): Time, Input, Screen, Physics,
// Debug, Application, GUI and GUILayout, with only the members that the scripts call. Input reads
// what the Host holds; what is loaded, opened and drawn is kept in the Host for a test to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float time => (float)Host.now;
		public static float deltaTime { get; internal set; }
		/// <summary>
		/// Always 0.02 and read-only here, where Unity lets it be set.
		/// </summary>
		public static float fixedDeltaTime => 0.02f;
	}

	public static class Input
	{
		internal static readonly HashSet<string> buttons = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static readonly HashSet<int> mouseDown = new HashSet<int>();
		/// <summary>
		/// A name that was never set gives false or 0 here; Unity throws for a button or axis
		/// missing from its input settings.
		/// </summary>
		public static bool GetButton(string buttonName) => buttons.Contains(buttonName);
		public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out var v) ? v : 0;
		public static bool GetMouseButtonDown(int button) => mouseDown.Contains(button);
	}

	public static class Screen
	{
		public static int width = 1024;
		public static int height = 768;
	}

	public static class Physics
	{
		public static Vector3 gravity = new Vector3(0, -9.81f, 0);
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public enum RuntimePlatform { LinuxPlayer, OSXWebPlayer, WindowsWebPlayer }

	public static class Application
	{
		public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;
		public static void LoadLevel(string name) => Host.Levels.Add(name);
		public static void OpenURL(string url) => Host.Opened.Add(url);
		/// <summary>
		/// Runs nothing: the script is kept in Host.Opened beside the opened URLs.
		/// </summary>
		public static void ExternalEval(string script) => Host.Opened.Add(script);
	}

	public class GUIStyle { }

	public class GUISkin : Object { }

	public static class GUI
	{
		public delegate void WindowFunction(int id);
		public static GUISkin skin;
		public static Color color = Color.white;
		internal static Vector2? click;

		static void Draw(string kind, Rect rect, string text, Texture image = null) => Host.Drawn.Add(new Drawn(kind, rect, text, image));

		public static void Label(Rect position, string text, GUIStyle style = null) => Draw("Label", position, text);
		public static void Box(Rect position, string text) => Draw("Box", position, text);
		public static void DrawTexture(Rect position, Texture image) => Draw("Texture", position, null, image);

		// The first button drawn under the host's click takes it.
		public static bool Button(Rect position, string text, GUIStyle style = null) => Press(position, text, null);
		public static bool Button(Rect position, Texture image, GUIStyle style) => Press(position, null, image);

		static bool Press(Rect position, string text, Texture image)
		{
			Draw("Button", position, text, image);
			if (click is Vector2 p && position.Contains(p))
			{
				click = null;
				return true;
			}
			return false;
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, Texture image)
		{
			Draw("Window", clientRect, null, image);
			func(id);
			return clientRect;
		}
	}

	public static class GUILayout
	{
		public static void Label(string text) => Host.Drawn.Add(new Drawn("Label", default, text, null));
	}

	public record Drawn(string kind, Rect rect, string text, Texture texture);
}
