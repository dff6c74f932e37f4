// Stand-in for the Unity engine: time, input, screen, application, log and GUI (see Object.cs).
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public enum Space { World, Self }

	public enum KeyCode { Space }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch {
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Time {
		internal static double now;
		internal static float frameTime;
		public static float timeScale = 1;

		/// <summary>
		/// The frame's real time times the time scale at the frame's start.
		/// </summary>
		public static float deltaTime {
			get { return frameTime; }
		}
	}

	public static class Input {
		public static Vector3 acceleration;
		internal static Touch[] frameTouches = new Touch[0];
		internal static bool spaceDown;

		public static Touch[] touches {
			get { return frameTouches; }
		}

		public static int touchCount {
			get { return frameTouches.Length; }
		}

		public static Touch GetTouch(int index) {
			return frameTouches[index];
		}

		public static bool GetKeyDown(KeyCode key) {
			return key == KeyCode.Space && spaceDown;
		}
	}

	public static class Screen {
		public static int width {
			get { return 1080; }
		}

		public static int height {
			get { return 1920; }
		}
	}

	public static class Application {
		internal static string levelAsked;

		public static string loadedLevelName { get; internal set; }

		public static void LoadLevel(string name) {
			levelAsked = name;
		}

		public static void OpenURL(string url) {
			Console.WriteLine("open " + url);
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// Draws nothing: what OnGUI asks for in a frame is kept in <see cref="screen"/>, and a button
	/// answers true when the host's click of that frame falls inside it.
	/// </summary>
	public static class GUI {
		public class Item {
			public string kind, text;
			public Rect rect;

			public override string ToString() {
				return kind + " (" + rect.x + ", " + rect.y + ", " + rect.width + ", " + rect.height + ") " + text;
			}
		}

		public static GUISkin skin;
		public static List<Item> screen = new List<Item>();
		internal static Vector2? click;

		static void Draw(string kind, Rect position, string text) {
			screen.Add(new Item { kind = kind, rect = position, text = text });
		}

		public static void Label(Rect position, string text) {
			Draw("label", position, text);
		}

		public static void Label(Rect position, Texture image) {
			Draw("label", position, image == null ? "" : image.name);
		}

		public static void Box(Rect position, string text) {
			Draw("box", position, text);
		}

		public static bool Button(Rect position, string text) {
			Draw("button", position, text);
			return click.HasValue && position.Contains(click.Value);
		}

		public static bool Button(Rect position, Texture image) {
			return Button(position, image == null ? "" : image.name);
		}
	}
}
