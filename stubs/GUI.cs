// Stand-in for the Unity engine's immediate-mode GUI and UI button (not Unity itself): each call
// is written down as a line of what was drawn, and a click goes to the first button drawn under
// it. Only the members that src/ and the host program call.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
	public class Texture : Object { }

	public sealed class Texture2D : Texture { }

	public sealed class GUIStyleState
	{
		public Color textColor;
	}

	public sealed class GUIStyle
	{
		public string name;
		public GUIStyleState normal = new GUIStyleState();
	}

	public sealed class GUISkin : Object
	{
		public GUIStyle[] customStyles;

		/// <summary>
		/// Unity's GUISkin has no constructor like this one. Here the skin takes a name and gets
		/// one custom style for each given name, in order.
		/// </summary>
		public GUISkin(string name, IEnumerable<string> styleNames)
		{
			this.name = name;
			customStyles = new List<string>(styleNames).ConvertAll(s => new GUIStyle { name = s }).ToArray();
		}
	}

	public sealed class GUIText : Behaviour
	{
		public string text;
	}

	public static class GUIUtility
	{
		/// <summary>
		/// The pivot is ignored here, unlike Unity, which rotates the GUI about pivotPoint. Only
		/// the angle is added.
		/// </summary>
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint) { GUI.matrix.angle += angle; }
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static Matrix4x4 matrix;
		internal static Vector2? click;
		static readonly Stack<Rect> groups = new Stack<Rect>();
		static List<string> drawn = new List<string>();

		public static bool Button(Rect position, string text) { return Draw("Button", position, text, null, null); }
		public static bool Button(Rect position, string text, GUIStyle style) { return Draw("Button", position, text, null, style); }
		public static bool Button(Rect position, Texture image, GUIStyle style) { return Draw("Button", position, "", image, style); }
		public static void Box(Rect position, string text) { Draw("Box", position, text, null, null); }
		public static void Box(Rect position, string text, GUIStyle style) { Draw("Box", position, text, null, style); }
		public static void Label(Rect position, string text, GUIStyle style) { Draw("Label", position, text, null, style); }
		public static void DrawTexture(Rect position, Texture image) { Draw("Texture", position, null, image, null); }

		/// <summary>Later calls are placed from the group's corner and cut off at its edges.</summary>
		public static void BeginGroup(Rect position) { groups.Push(Place(position)); }
		public static void EndGroup() { groups.Pop(); }

		internal static void Begin()
		{
			skin = null;
			matrix = new Matrix4x4();
			groups.Clear();
			drawn = new List<string>();
		}

		internal static List<string> End() { return drawn; }

		static Rect Place(Rect r)
		{
			if (groups.Count == 0)
				return r;
			Rect g = groups.Peek();
			float x = g.x + r.x, y = g.y + r.y;
			float left = Math.Max(x, g.x), top = Math.Max(y, g.y);
			float right = Math.Min(x + r.width, g.x + g.width), bottom = Math.Min(y + r.height, g.y + g.height);
			return new Rect(left, top, Math.Max(0, right - left), Math.Max(0, bottom - top));
		}

		static bool Draw(string kind, Rect position, string text, Texture image, GUIStyle style)
		{
			Rect r = Place(position);
			string line = kind + " " + Pixels(r.x) + "," + Pixels(r.y) + " " + Pixels(r.width) + "x" + Pixels(r.height);
			if (text != null)
				line += " \"" + text + "\"";
			if (image != null)
				line += " [texture " + image.name + "]";
			if (style != null)
				line += " [style " + style.name + "]";
			if (matrix.angle != 0)
				line += " [rotated " + Pixels(matrix.angle) + "]";
			drawn.Add(line);
			if (kind != "Button" || click == null || !r.Contains(click.Value))
				return false;
			click = null;
			return true;
		}

		static string Pixels(float value) { return Math.Round(value, MidpointRounding.AwayFromZero).ToString(CultureInfo.InvariantCulture); }
	}
}

namespace UnityEngine.UI
{
	/// <summary>A UI button: the host clicks it through onClick when it is interactable.</summary>
	public sealed class Button : MonoBehaviour
	{
		public bool interactable = true;
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public sealed class ButtonClickedEvent
		{
			Action calls;

			public void AddListener(Action call) { calls += call; }
			public void Invoke() { calls?.Invoke(); }
		}
	}
}
