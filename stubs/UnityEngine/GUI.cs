// Stand-in for the Unity engine (UnityEngine): immediate-mode GUI. Each call records what it draws
// (kind, rect on screen after groups and windows, text or texture, slider value) as this frame's screen;
// a button is true in the frame the mouse goes down inside it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class RectOffset
	{
		public int left, right, top, bottom;
		public RectOffset() { }
		public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
	}

	public class GUIStyle
	{
		public RectOffset margin = new RectOffset();
		public GUIStyle() { }
		public GUIStyle(GUIStyle other) { margin = other.margin; }
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
	}

	public static class GUI
	{
		public class Item
		{
			public string kind, text;
			public Rect rect;
			public float? value;
			public override string ToString() { return kind + " [" + rect + "] " + text + (value.HasValue ? " = " + value.Value.ToString("0.##") : ""); }
		}

		public delegate void WindowFunction(int id);

		public static GUISkin skin = new GUISkin();
		public static Color backgroundColor = Color.white;
		static List<Item> items = new List<Item>();
		static List<Rect> groups = new List<Rect>();
		static bool clickTaken;

		internal static void Begin() { items = new List<Item>(); groups.Clear(); clickTaken = false; }
		internal static List<Item> End() { return items; }

		// The rect on screen: moved into the open group and cut to it.
		static Rect Place(Rect r)
		{
			if (groups.Count == 0) return r;
			Rect g = groups[groups.Count - 1];
			float x = g.x + r.x, y = g.y + r.y;
			float left = System.Math.Max(x, g.x), top = System.Math.Max(y, g.y);
			float right = System.Math.Min(x + r.width, g.x + g.width), bottom = System.Math.Min(y + r.height, g.y + g.height);
			return new Rect(left, top, System.Math.Max(0, right - left), System.Math.Max(0, bottom - top));
		}

		static Rect Draw(string kind, Rect r, string text)
		{
			Rect placed = Place(r);
			items.Add(new Item { kind = kind, rect = placed, text = text });
			return placed;
		}

		static string Name(Texture t) { return t ? "<" + t.name + ">" : "<none>"; }

		static bool Pressed(Rect placed)
		{
			if (!Host.down || clickTaken || !placed.Contains(Host.mouse)) return false;
			return clickTaken = true;
		}

		public static bool Button(Rect position, string text) { return Pressed(Draw("Button", position, text)); }
		public static bool Button(Rect position, Texture image) { return Pressed(Draw("Button", position, Name(image))); }
		public static bool RepeatButton(Rect position, Texture image) { return Draw("RepeatButton", position, Name(image)).Contains(Host.mouse) && Host.held; }
		public static void Box(Rect position, string text) { Draw("Box", position, text); }
		public static void Box(Rect position, Texture image) { Draw("Box", position, Name(image)); }
		/// <summary>
		/// The style argument is ignored, and the box is recorded as plain. Unity draws the box
		/// with that style.
		/// </summary>
		public static void Box(Rect position, Texture image, GUIStyle style) { Draw("Box", position, Name(image)); }
		public static void Label(Rect position, string text) { Draw("Label", position, text); }

		// Follows the held mouse across the slider when the press began on it.
		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue)
		{
			Rect placed = Draw("Slider", position, "");
			if (Host.held && placed.Contains(Host.pressPoint) && placed.width > 0)
				value = leftValue + (rightValue - leftValue) * Mathf.Clamp01((Host.mouse.x - placed.x) / placed.width);
			items[items.Count - 1].value = value;
			return value;
		}

		public static void BeginGroup(Rect position) { groups.Add(Place(position)); }
		public static void EndGroup() { groups.RemoveAt(groups.Count - 1); }

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			BeginGroup(clientRect);
			items.Add(new Item { kind = "Window", rect = groups[groups.Count - 1], text = text });
			func(id);
			EndGroup();
			// Returns clientRect unchanged. Unity returns the rect the window is at after the
			// call, which moves if the window was dragged.
			return clientRect;
		}
	}
}
