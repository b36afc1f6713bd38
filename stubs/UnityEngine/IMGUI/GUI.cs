// Stand-in for the Unity engine: immediate-mode GUI (GUI, GUILayout); records what is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class GUI
    {
        static GUISkin s_Skin;
        static readonly List<string> s_Drawn = new List<string>();
        static readonly List<(Rect position, Texture image)> s_DrawnTextures = new List<(Rect position, Texture image)>();
        static readonly List<string> s_Queued = new List<string>();
        static readonly List<string> s_Armed = new List<string>();
        static bool s_Hooked;

        public static GUISkin skin
        {
            get { if (s_Skin == null) s_Skin = new GUISkin(); return s_Skin; }
            set { s_Skin = value; }
        }
        public static Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
        public static Color contentColor { get; set; } = new Color(1f, 1f, 1f, 1f);
        public static int depth { get; set; }
        public static bool enabled { get; set; } = true;

        public static void Label(Rect position, string text) { Record(text); }
        public static void Label(Rect position, string text, GUIStyle style) { Record(text); }
        public static void Label(Rect position, Texture image) { Hook(); }

        public static void DrawTexture(Rect position, Texture image)
        {
            Hook();
            if (color.a > 0f) s_DrawnTextures.Add((position, image));
        }

        public static bool Button(Rect position, string text, GUIStyle style) { return Pressed(text); }

        public static bool Toggle(Rect position, bool value, string text) { return Pressed(text) ? !value : value; }

        public static float HorizontalScrollbar(Rect position, float value, float size, float leftValue, float rightValue)
        {
            Hook();
            return value;
        }

        public static void BeginGroup(Rect position) { Hook(); }
        public static void EndGroup() { }

        // Stand-in only: on the next OnGUI pass, the first button or toggle drawn with this label
        // is pressed once. A click that finds no such control in that pass is dropped.
        public static void QueueClick(string label) { Hook(); s_Queued.Add(label ?? string.Empty); }

        // Stand-in only: the texts (labels, buttons, toggles) drawn in the last OnGUI pass.
        public static IReadOnlyList<string> DrawnTexts { get { Hook(); return s_Drawn.ToArray(); } }

        // Stand-in only: the textures drawn in the last OnGUI pass, with where they were drawn.
        public static IReadOnlyList<(Rect position, Texture image)> DrawnTextures { get { Hook(); return s_DrawnTextures.ToArray(); } }

        static void Record(string text)
        {
            Hook();
            if (color.a > 0f && !string.IsNullOrWhiteSpace(text)) s_Drawn.Add(text);
        }

        internal static bool Pressed(string text)
        {
            Record(text);
            int i = s_Armed.IndexOf(text ?? string.Empty);
            if (i < 0) return false;
            s_Armed.RemoveAt(i);
            return enabled;
        }

        // Each frame's OnGUI pass begins a new pass: the texts of the last one are dropped and
        // the queued clicks become the clicks of this pass. PlayerLoop.Reset drops everything.
        static void Hook()
        {
            if (s_Hooked) return;
            s_Hooked = true;
            WrapGuiPass();
            PlayerLoop.AddResetSystem(() =>
            {
                NewPass();
                s_Armed.Clear();
                s_Skin = null;
                color = contentColor = new Color(1f, 1f, 1f, 1f);
                depth = 0;
                enabled = true;
                WrapGuiPass();
            });
        }

        static void WrapGuiPass()
        {
            var inner = PlayerLoop.guiRunner;
            PlayerLoop.guiRunner = pass => { NewPass(); inner(pass); };
        }

        static void NewPass()
        {
            s_Drawn.Clear();
            s_DrawnTextures.Clear();
            s_Armed.Clear();
            s_Armed.AddRange(s_Queued);
            s_Queued.Clear();
        }
    }

    public static class GUILayout
    {
        public static void BeginArea(Rect screenRect) { }
        public static void EndArea() { }
        public static void BeginHorizontal() { }
        public static void EndHorizontal() { }
        public static bool Button(string text) { return GUI.Pressed(text); }
    }

    public class GUISkin : ScriptableObject
    {
        public GUIStyle label { get; set; } = new GUIStyle();
    }

    [System.Serializable]
    public class GUIStyle
    {
        public Font font { get; set; }
        public TextAnchor alignment { get; set; }
        public GUIStyleState hover { get; set; } = new GUIStyleState();
    }

    [System.Serializable]
    public class GUIStyleState
    {
        public Texture2D background { get; set; }
    }
}
