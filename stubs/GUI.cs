// Stand-in for Unity's immediate-mode GUI (GUI, GUILayout and their styles, namespace
// UnityEngine). It draws nothing: it keeps the texts that the last OnGUI pass drew, and a button
// returns true in the pass after StandIn.Host taps its text.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyleState
	{
		public Texture2D background;
	}

	public class GUIStyle
	{
		public GUIStyle() { }

		/// <summary>
		/// Copies only the font size, the stretch flags and word wrap, and the copy gets a fresh
		/// normal state, unlike Unity's copy constructor, which copies the whole style.
		/// </summary>
		public GUIStyle(GUIStyle other)
		{
			fontSize = other.fontSize;
			stretchHeight = other.stretchHeight;
			stretchWidth = other.stretchWidth;
			wordWrap = other.wordWrap;
		}

		public int fontSize;
		public bool stretchHeight, stretchWidth, wordWrap;
		public GUIStyleState normal = new GUIStyleState();
	}

	public class GUISkin
	{
		public GUIStyle label = new GUIStyle();
	}

	public class GUILayoutOption { }

	public static class GUI
	{
		internal static readonly List<string> Drawn = new List<string>();
		internal static string Tapped;

		public delegate void WindowFunction(int id);

		public static GUISkin skin { get; } = new GUISkin();
		public static Color color { get; set; }
		public static Color backgroundColor { get; set; }

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			if (clientRect.width <= 0 || clientRect.height <= 0)
				return clientRect;
			Draw(text);
			func(id);
			return clientRect;
		}

		public static void Box(Rect position, string text) => Draw(text);

		public static bool Button(Rect position, string text)
		{
			Draw(text);
			if (text != Tapped)
				return false;
			Tapped = null;
			return true;
		}

		/// <summary>
		/// Does nothing in this stub; in Unity it makes the window draggable.
		/// </summary>
		public static void DragWindow(Rect position) { }

		internal static void Draw(string text)
		{
			if (!string.IsNullOrEmpty(text))
				Drawn.Add(text);
		}
	}

	public static class GUILayout
	{
		public static bool Button(string text, params GUILayoutOption[] options) => GUI.Button(default, text);

		public static void Label(string text, params GUILayoutOption[] options) => GUI.Draw(text);

		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) => GUI.Draw(text);

		public static string TextField(string text, params GUILayoutOption[] options) => text;

		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) => scrollPosition;

		public static void EndScrollView() { }

		public static void BeginArea(Rect screenRect) { }

		public static void EndArea() { }

		public static void BeginHorizontal(params GUILayoutOption[] options) { }

		public static void EndHorizontal() { }

		public static void FlexibleSpace() { }

		public static GUILayoutOption Width(float width) => new GUILayoutOption();

		public static GUILayoutOption Height(float height) => new GUILayoutOption();
	}
}
