// Stand-in for Unity UI: reading the text the screen shows (stand-in only, for the start program and tests).
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public static class ScreenText
    {
        // The texts of the active, enabled, visible Text components (not under a disabled Canvas
        // or a transparent CanvasGroup), then the texts of the last IMGUI pass.
        public static List<string> Lines()
        {
            var lines = new List<string>();
            foreach (var t in Object.FindObjectsOfType<Text>())
                if (t.isActiveAndEnabled && t.color.a > 0f && Visible(t.transform) && !string.IsNullOrWhiteSpace(t.text))
                    lines.Add(t.text);
            lines.AddRange(GUI.DrawnTexts);
            return lines;
        }

        static bool Visible(Transform t)
        {
            for (; t != null; t = t.parent)
            {
                var canvas = t.GetComponent<Canvas>();
                if (canvas != null && !canvas.enabled) return false;
                var group = t.GetComponent<CanvasGroup>();
                if (group != null && group.enabled && group.alpha <= 0f) return false;
            }
            return true;
        }
    }
}
