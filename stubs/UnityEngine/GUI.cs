// Stand-in for the Unity engine: immediate-mode GUI calls, recorded per frame as the screen's content.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        public delegate void WindowFunction(int id);

        static readonly Stack<Vector2> groups = new Stack<Vector2>();
        static Vector2 offset;

        public static Color color { get; set; } = Color.white;

        internal static void BeginPass() { groups.Clear(); offset = Vector2.zero; color = Color.white; }

        static void Record(string kind, Rect r, string text, bool visible)
        {
            var at = new Rect(r.x + offset.x, r.y + offset.y, r.width, r.height);
            string path = Player.current != null ? Player.current.gameObject.Path : "";
            Player.records.Add(new Player.Drawing(kind, path, at, text, visible && color.a > 0));
        }

        /// <summary>
        /// Nothing is drawn: the box is only recorded, with the image's name as its text.
        /// </summary>
        public static void Box(Rect position, Texture image, GUIStyle style)
        {
            Record("box", position, image != null ? image.name : "", true);
        }

        public static void Label(Rect position, string text, GUIStyle style)
        {
            Record("label", position, text ?? "", style == null || style.normal.textColor.a > 0);
        }

        // Draws the window, then its content, placed relative to the window.
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text, GUIStyle style)
        {
            Record("window", clientRect, text ?? "", true);
            BeginGroup(clientRect);
            try { func(id); } finally { EndGroup(); }
            return clientRect;
        }

        /// <summary>
        /// Only the offset is kept; unlike Unity, controls inside the group are not clipped to its
        /// rectangle.
        /// </summary>
        public static void BeginGroup(Rect position)
        {
            groups.Push(offset);
            offset = new Vector2(offset.x + position.x, offset.y + position.y);
        }

        public static void EndGroup() { if (groups.Count > 0) offset = groups.Pop(); }
    }

    public class GUIStyle
    {
        internal string styleName = "";
        public TextAnchor alignment { get; set; }
        public GUIStyleState normal { get; set; } = new GUIStyleState();

        public static implicit operator GUIStyle(string str) { return new GUIStyle { styleName = str }; }
    }

    public class GUIStyleState
    {
        public Color textColor { get; set; } = new Color(0, 0, 0, 1);
    }
}
