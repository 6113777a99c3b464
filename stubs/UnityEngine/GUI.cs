// A stand-in of the Unity engine, not the engine: immediate-mode GUI that draws nothing but lists
// its controls.
using System;

namespace UnityEngine
{
	public static class GUI
	{
		public static bool Button(Rect position, string text, GUIStyle style = null)
		{
			// Draws nothing, unlike Unity. It only records the control, labelled by its style's
			// background name when the text is empty.
			Engine.drawn.Add(("button", position, text != "" || style == null ? text : style.normal.background?.name));
			return Input.up && position.Contains(Input.mousePosition);
		}

		public static void Box(Rect position, string text)
		{
			Engine.drawn.Add(("box", position, text));
		}

		public static void Box(Rect position, Texture image)
		{
			Engine.drawn.Add(("box", position, image.name));
		}
	}

	public class GUIStyle
	{
		public GUIStyleState normal = new GUIStyleState();
		public GUIStyleState active = new GUIStyleState();
	}

	public class GUIStyleState
	{
		public Texture2D background;
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains(Vector3 point)
		{
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString()
		{
			return FormattableString.Invariant($"{x} {y} {width} {height}");
		}
	}
}
