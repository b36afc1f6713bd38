// Stand-in for Unity UI: Graphic, MaskableGraphic, Text, Image, RawImage, Outline, CanvasScaler.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        List<UnityAction> dirtyVerticesCallbacks = new List<UnityAction>();
        /// <summary>
        /// Setting color here calls no dirty-vertices callback; in Unity a changed color calls
        /// SetVerticesDirty.
        /// </summary>
        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
        public bool raycastTarget { get; set; } = true;
        /// <summary>
        /// A material that was never set reads as null here; Unity's getter gives the default
        /// material then.
        /// </summary>
        public Material material { get; set; }
        public RectTransform rectTransform => transform as RectTransform;

        internal override void OnAttached() { RectTransform.Require(this); }

        public void RegisterDirtyVerticesCallback(UnityAction action) { dirtyVerticesCallbacks.Add(action); }

        internal void SetVerticesDirty() { foreach (var a in dirtyVerticesCallbacks.ToArray()) a(); }

        internal override void OnCloned(Component original, Dictionary<Object, Object> map)
        {
            base.OnCloned(original, map);
            dirtyVerticesCallbacks = new List<UnityAction>();
        }
    }

    public abstract class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        string m_Text = string.Empty;
        public string text
        {
            get { return m_Text; }
            set
            {
                string v = value ?? string.Empty;
                if (v == m_Text) return;
                m_Text = v;
                SetVerticesDirty();
            }
        }
        public Font font { get; set; }
        public int fontSize { get; set; } = 14;
        public TextAnchor alignment { get; set; } = TextAnchor.UpperLeft;
        public bool resizeTextForBestFit { get; set; }

        // No font metrics here: a full-width (CJK) character is fontSize wide, any other
        // character half of it; a line is fontSize high. Rich-text tags take no room.
        public float preferredWidth
        {
            get
            {
                float widest = 0f;
                foreach (float w in LineWidths()) if (w > widest) widest = w;
                return widest;
            }
        }

        // The lines wrap at the width of the rect.
        public float preferredHeight
        {
            get
            {
                if (m_Text.Length == 0) return 0f;
                float width = rectTransform != null ? rectTransform.rect.width : 0f;
                int rows = 0;
                foreach (float w in LineWidths()) rows += width > 0f && w > width ? (int)Math.Ceiling(w / width) : 1;
                return rows * fontSize;
            }
        }

        List<float> LineWidths()
        {
            var widths = new List<float>();
            foreach (string line in Regex.Replace(m_Text, "</?(b|i|size|color|material|quad)(=[^>]*)?>", string.Empty).Split('\n'))
            {
                float w = 0f;
                foreach (char c in line) w += (c >= '\u2E80' ? 1f : 0.5f) * fontSize;
                widths.Add(w);
            }
            return widths;
        }
    }

    public class Image : MaskableGraphic
    {
        public enum Type { Simple = 0, Sliced = 1, Tiled = 2, Filled = 3 }
        float m_FillAmount = 1f;
        public Type type { get; set; }
        public float fillAmount { get { return m_FillAmount; } set { m_FillAmount = Mathf.Clamp01(value); } }
        public Sprite sprite { get; set; }

        // Sprites carry no pixel size here, so the rect keeps its size.
        public void SetNativeSize() { }
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture { get; set; }
    }

    public class Outline : UIBehaviour
    {
    }

    public class CanvasScaler : UIBehaviour
    {
        internal override void OnAttached() { RectTransform.Require(this); }
        public float matchWidthOrHeight { get; set; }
    }
}
