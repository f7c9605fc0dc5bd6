// A stand-in for Unity 4's immediate GUI (UnityEngine), which no registry serves. Nothing is drawn: each frame records
// the controls that the scripts show, and a typed click makes the first button, toggle or grid item whose text or style
// name matches it, in any case and with no regard to spaces and line breaks, report the click.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GUISkin : Object
	{
	}

	public sealed class GUIStyle
	{
		public string name;

		public static implicit operator GUIStyle(string name)
		{
			GUIStyle style = new GUIStyle();
			style.name = name;
			return style;
		}
	}

	public static class GUI
	{
		public delegate void WindowFunction(int id);

		public static GUISkin skin;
		public static Color color = new Color(1, 1, 1, 1);
		internal static string click;
		internal static List<string> drawn = new List<string>();
		static List<string> drawing = new List<string>();

		internal static void BeginFrame()
		{
			drawing = new List<string>();
		}

		internal static void EndFrame()
		{
			drawn = drawing;
		}

		public static void Box(Rect position, string text) { Show("box", text, "box", ""); }
		public static void Box(Rect position, string text, GUIStyle style) { Show("box", text, style.name, ""); }
		public static void Label(Rect position, string text) { Show("label", text, "label", ""); }
		public static void Label(Rect position, string text, GUIStyle style) { Show("label", text, style.name, ""); }
		public static bool Button(Rect position, string text) { return Button(position, text, "button"); }

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Show("button", text, style.name, "");
			return Clicked(text, style.name);
		}

		public static bool Toggle(Rect position, bool value, string text)
		{
			Show("toggle", text, "toggle", value ? " (on)" : " (off)");
			return Clicked(text, "toggle") ? !value : value;
		}

		public static int SelectionGrid(Rect position, int selected, string[] texts, int xCount, GUIStyle style)
		{
			int chosen = selected;
			for (int i = 0; i < texts.Length; i++)
			{
				Show("grid", texts[i], style.name, i == selected ? " (selected)" : "");
				if (Clicked(texts[i], style.name))
					chosen = i;
			}
			return chosen;
		}

		// Draws the window's function at once.
		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			Show("window", text, "window", "");
			func(id);
			return clientRect;
		}

		public static Rect ModalWindow(int id, Rect clientRect, WindowFunction func, string text)
		{
			return Window(id, clientRect, func, text);
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			return scrollPosition;
		}

		public static void EndScrollView()
		{
		}

		public static void DrawTexture(Rect position, Texture2D image)
		{
		}

		static void Show(string kind, string text, string style, string state)
		{
			drawing.Add(kind + ": \"" + (text ?? "").Replace("\n", " ") + "\" [" + style + "]" + state);
		}

		static bool Clicked(string text, string style)
		{
			if (click == null || (Plain(click) != Plain(text ?? "") && Plain(click) != Plain(style ?? "")))
				return false;
			click = null;
			return true;
		}

		static string Plain(string s)
		{
			return string.Concat(s.Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries)).ToUpperInvariant();
		}
	}
}
