// Stand-in for the Unity engine (not Unity) and no renderer: the immediate-mode GUI keeps a list of what
// the frame drew, and GUI.Button takes the host's click when it lies in its rect.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }

	public class GUIStyle
	{
		public TextAnchor alignment;
		public int fontSize;
		public FontStyle fontStyle;
		public Font font;
	}

	public class GUISkin
	{
		public GUIStyle box = new GUIStyle();
		public GUIStyle button = new GUIStyle();
	}

	public static class GUI
	{
		public static GUISkin skin = new GUISkin();
		public static Color color = Color.white;
		public static Color backgroundColor = Color.white;
		public static int depth;

		// What the last frame drew: "box", "button" or "texture", the text or the texture's name, the rect.
		public static readonly List<(string kind, string what, Rect rect)> drawn = new List<(string, string, Rect)>();
		internal static Vector2? click;

		public static void Box(Rect position, string text) => drawn.Add(("box", text, position));
		public static void Box(Rect position, Texture2D image) => drawn.Add(("box", image?.name, position));
		public static void DrawTexture(Rect position, Texture2D image) => drawn.Add(("texture", image?.name, position));

		public static bool Button(Rect position, Texture2D image)
		{
			drawn.Add(("button", image?.name, position));
			if (click == null || !position.Contains(click.Value))
				return false;
			click = null;
			return true;
		}
	}

	public static class GUIUtility
	{
		// Nothing is rendered, so there is no GUI matrix to turn.
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { }
	}
}
