// A stand-in for the Unity engine, which these machines lack: the immediate GUI. Nothing is painted;
// each call is written down as one line (what, where, which text or texture) for the host to show.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		static GUISkin current;
		static readonly GUISkin builtIn = new GUISkin();
		internal static float angle;

		public static GUISkin skin { get { return current ?? builtIn; } set { current = value; } }

		internal static void Begin ()
		{
			current = null;
			angle = 0f;
			Host.drawn.Clear();
		}

		static void Draw (string what, Rect position, string content)
		{
			Host.drawn.Add(what + " " + position + " " + content + (angle % 360f != 0f ? " turned " + angle.ToString("0") : ""));
		}

		static string Quote (string text) { return "\"" + text + "\""; }
		static string Name (Texture image) { return image == null ? "(none)" : image.name; }

		public static void Box (Rect position, string text) { Draw("Box", position, Quote(text)); }
		public static void Label (Rect position, string text) { Draw("Label", position, Quote(text)); }
		public static void Label (Rect position, string text, GUIStyle style) { Label(position, text); }
		public static void DrawTexture (Rect position, Texture image) { Draw("Texture", position, Name(image)); }

		public static void DrawTextureWithTexCoords (Rect position, Texture image, Rect texCoords, bool alphaBlend)
		{
			Draw("Texture", position, Name(image) + " part " + string.Format("({0:0.###},{1:0.###} {2:0.###}x{3:0.###})", texCoords.x, texCoords.y, texCoords.width, texCoords.height));
		}

		/// <summary>True in the frame in which the mouse is pressed inside the rect.</summary>
		public static bool Button (Rect position, string text)
		{
			Draw("Button", position, Quote(text));
			return Input.GetMouseButtonDown(0) && position.Contains(Host.mouseAt);
		}

		public static bool Button (Rect position, Texture image)
		{
			Draw("Button", position, Name(image));
			return Input.GetMouseButtonDown(0) && position.Contains(Host.mouseAt);
		}
	}

	public static class GUIUtility
	{
		/// <summary>Only the angle is kept, and shown beside what is drawn while it holds.</summary>
		public static void RotateAroundPivot (float angle, Vector2 pivotPoint) { GUI.angle += angle; }
	}

	public class GUISkin : Object
	{
		readonly Dictionary<string, GUIStyle> styles = new Dictionary<string, GUIStyle>();

		public GUIStyle GetStyle (string styleName)
		{
			GUIStyle style;
			if (!styles.TryGetValue(styleName, out style))
				styles[styleName] = style = new GUIStyle { name = styleName };
			return style;
		}
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
		public static implicit operator GUIStyle (string styleName) { return GUI.skin.GetStyle(styleName); }
	}

	public class Texture : Object
	{
		public int width, height;
	}
}
