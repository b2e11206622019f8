// Stand-in for Unity's IMGUI (GUI, GUILayout, Event, styles) (Unity is not available here): OnGUI runs once per input
// event and once to repaint; text fields take typed characters; the repaint records what was drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum EventType { MouseDown = 0, MouseUp = 1, KeyDown = 4, KeyUp = 5, Repaint = 7, Layout = 8 }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
    }

    public class Event
    {
        public static Event current { get; set; }
        public EventType type;
        public KeyCode keyCode;
        public char character;
        public Vector2 mousePosition;
    }

    public class RectOffset
    {
        public int left, right, top, bottom;
        public RectOffset() { }
        public RectOffset(int left, int right, int top, int bottom) { this.left = left; this.right = right; this.top = top; this.bottom = bottom; }
    }

    public class GUIStyleState
    {
        public Color textColor;
    }

    public class GUIStyle
    {
        public int fontSize;
        public Font font;
        public RectOffset padding = new RectOffset(), margin = new RectOffset();
        public GUIStyleState normal = new GUIStyleState { textColor = Color.white };

        public GUIStyle() { }

        public GUIStyle(GUIStyle other)
        {
            fontSize = other.fontSize;
            font = other.font;
            padding = other.padding;
            margin = other.margin;
            normal = new GUIStyleState { textColor = other.normal.textColor };
        }
    }

    public class GUISkin
    {
        public GUIStyle label = new GUIStyle(), textField = new GUIStyle(), box = new GUIStyle(), button = new GUIStyle();
    }

    public class TextEditor
    {
        public int cursorIndex, selectIndex;
    }

    public static class GUIUtility
    {
        static readonly Dictionary<(Type, int), object> states = new Dictionary<(Type, int), object>();

        /// <summary>
        /// Derived from the focused name's hash, 0 when nothing is focused, and read-only, while
        /// Unity's keyboardControl holds a control ID and can be set.
        /// </summary>
        public static int keyboardControl => GUI.focused?.GetHashCode() ?? 0;

        public static object GetStateObject(Type t, int controlID)
        {
            if (!states.TryGetValue((t, controlID), out var state)) states[(t, controlID)] = state = Activator.CreateInstance(t);
            return state;
        }
    }

    public static class GUI
    {
        internal static readonly List<string> drawn = new List<string>();
        internal static string focused;
        static string nextName;

        public static GUISkin skin { get; } = new GUISkin();

        internal static void Draw(string text)
        {
            // Nothing renders here: a Repaint event appends each non-empty text to drawn, where
            // Unity would draw it.
            if (Event.current?.type == EventType.Repaint && !string.IsNullOrEmpty(text)) drawn.Add(text);
        }

        public static void Label(Rect position, string text, GUIStyle style = null) => Draw(text);
        public static void Box(Rect position, string text) => Draw(text);
        public static void SetNextControlName(string name) => nextName = name;
        public static void FocusControl(string name) => focused = name;

        /// <summary>
        /// Only the control named by the last SetNextControlName edits, and only while focused: a
        /// typed character is appended and Backspace drops the last one. There is no cursor, unlike
        /// Unity's caret editing, and only this method clears the pending name.
        /// </summary>
        public static string TextField(Rect position, string text, GUIStyle style = null)
        {
            string name = nextName;
            nextName = null;
            var e = Event.current;
            if (name != null && name == focused && e.type == EventType.KeyDown && e.character >= ' ') text += e.character;
            if (name != null && name == focused && e.type == EventType.KeyDown && e.keyCode == KeyCode.Backspace && text.Length > 0)
                text = text.Substring(0, text.Length - 1);
            Draw(text);
            return text;
        }
    }

    public static class GUILayout
    {
        internal static float y;

        /// <summary>Buttons stack down from the top left, 200 by 20 pixels each; a click inside one presses it.</summary>
        public static bool Button(string text)
        {
            var rect = new Rect(0f, y, 200f, 20f);
            y += 20f;
            GUI.Draw(text);
            var e = Event.current;
            return e.type == EventType.MouseUp && rect.Contains(e.mousePosition);
        }
    }
}
