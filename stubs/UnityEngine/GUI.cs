// Stand-in for Unity's immediate-mode GUI (GUI, GUIStyle, Event): each call is recorded for the
// player to print, and a control answers the host's click when it falls in its rect.
using System.Globalization;

namespace UnityEngine
{
	public class GUI
	{
		static string nextControlName;
		internal static string focusedControl;

		public static void DrawTexture(Rect position, Texture image)
		{
			Draw("DrawTexture", null, null, image, position);
		}

		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Draw("Button", text, style, null, position);
			return Clicked(position);
		}

		public static void Box(Rect position, string text, GUIStyle style)
		{
			Draw("Box", text, style, null, position);
		}

		public static bool Toggle(Rect position, bool value, string text, GUIStyle style)
		{
			Draw(value ? "Toggle on" : "Toggle off", text, style, null, position);
			return Clicked(position) ? !value : value;
		}

		public static void Label(Rect position, string text)
		{
			Label(position, text, null);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			Draw("Label", text, style, null, position);
		}

		public static string TextField(Rect position, string text)
		{
			return TextField(position, text, null);
		}

		/// <summary>
		/// A click in the rect focuses the field; the focused field takes the text typed in this frame.
		/// </summary>
		public static string TextField(Rect position, string text, GUIStyle style)
		{
			string controlName = nextControlName;
			nextControlName = null;
			if (Clicked(position))
			{
				focusedControl = controlName;
			}
			// In this stub only a field named by SetNextControlName takes typed text; in Unity a
			// clicked text field gets focus without a name.
			if (controlName != null && controlName == focusedControl && Player.typed != null)
			{
				text += Player.typed;
				Player.typed = null;
			}
			Draw("TextField", text, style, null, position);
			return text;
		}

		public static void SetNextControlName(string name)
		{
			nextControlName = name;
		}

		public static string GetNameOfFocusedControl()
		{
			return focusedControl ?? string.Empty;
		}

		static bool Clicked(Rect position)
		{
			return Input.clicked && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		static void Draw(string kind, string text, GUIStyle style, Texture image, Rect position)
		{
			string line = kind;
			if (text != null)
			{
				line += " \"" + text.Replace("\n", "\\n") + "\"";
			}
			if (style != null)
			{
				line += " " + style.name;
			}
			if (image != null)
			{
				line += " " + image.name;
			}
			Player.gui.Add(line + string.Format(CultureInfo.InvariantCulture, " ({0:F0}, {1:F0}, {2:F0}, {3:F0})", position.x, position.y, position.width, position.height));
		}
	}

	public class GUIStyle
	{
		public string name = string.Empty;
		public int fontSize;
	}

	public enum EventType { Repaint }

	public class Event
	{
		/// <summary>
		/// This stub always reports Repaint, whereas Unity sets Event.current to each event in
		/// turn, mouse and keyboard events included.
		/// </summary>
		public static Event current = new Event();
		public EventType type = EventType.Repaint;
	}
}
