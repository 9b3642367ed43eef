// Part of a stand-in for the Unity engine (not Unity itself): immediate-mode GUI that records what it draws.
using System.Collections.Generic;

namespace UnityEngine {
	public class GUIRecord {
		public string kind, text;
		public Rect rect;
	}

	public class Event {
		public static Event current { get; set; } = new Event { type = EventType.Repaint };
		public EventType type;
		public Vector2 mousePosition;
		public void Use() => type = EventType.Used;
	}

	// Coordinates from the top-left; recorded rectangles are absolute (moved by enclosing groups and scroll views).
	public static class GUI {
		public static GUISkin skin { get; set; }
		public static List<GUIRecord> drawn = new List<GUIRecord>();
		static readonly Stack<(Vector2 offset, Rect clip)> stack = new Stack<(Vector2, Rect)>();

		static (Vector2 offset, Rect clip) Top => stack.Count > 0 ? stack.Peek() : (Vector2.zero, new Rect(0, 0, Screen.width, Screen.height));
		internal static void ResetClip() => stack.Clear();

		static Rect Move(Rect r) { var o = Top.offset; return new Rect(r.x + o.x, r.y + o.y, r.width, r.height); }

		static void Push(Rect r, Vector2 scroll) {
			Rect a = Move(r), c = Top.clip;
			float x = System.Math.Max(a.xMin, c.xMin), y = System.Math.Max(a.yMin, c.yMin);
			var clip = new Rect(x, y, System.Math.Max(0, System.Math.Min(a.xMax, c.xMax) - x), System.Math.Max(0, System.Math.Min(a.yMax, c.yMax) - y));
			stack.Push((new Vector2(a.x - scroll.x, a.y - scroll.y), clip));
		}

		static void Pop() { if (stack.Count > 0) stack.Pop(); }

		internal static Rect Record(string kind, string text, Rect r) {
			var a = Move(r);
			drawn.Add(new GUIRecord { kind = kind, text = text, rect = a });
			return a;
		}

		// A MouseUp inside the control and the current clip is the control's: the event is used.
		static bool Clicked(Rect a) {
			var e = Event.current;
			// Unity also needs the press to have begun on the control, but here a MouseUp alone is
			// enough.
			if (e == null || e.type != EventType.MouseUp || !a.Contains(e.mousePosition) || !Top.clip.Contains(e.mousePosition)) return false;
			e.Use();
			return true;
		}

		/// <summary>
		/// Nothing is painted here, because controls are only added to drawn.
		/// </summary>
		public static void Label(Rect position, string text) => Record("Label", text, position);
		public static void Box(Rect position, string text) => Record("Box", text, position);
		public static bool Button(Rect position, string text) => Clicked(Record("Button", text, position));
		public static bool Button(Rect position, Texture image) => Clicked(Record("Button", image ? image.name : "", position));
		public static bool Toggle(Rect position, bool value, string text) => Clicked(Record("Toggle", text, position)) ? !value : value;
		public static void BeginGroup(Rect position) => Push(position, Vector2.zero);
		public static void EndGroup() => Pop();
		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect) {
			Push(position, scrollPosition);
			// Unity returns the position after any drag or wheel, but here it comes back
			// unchanged.
			return scrollPosition;
		}
		public static void EndScrollView() => Pop();
	}

	public static class Graphics {
		public static void DrawTexture(Rect position, Texture image) => GUI.Record("Texture", image ? image.name : "", position);
	}
}
