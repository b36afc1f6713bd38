// Stand-in for the Unity engine: RectTransform, Canvas, CanvasGroup (UI layout state).
namespace UnityEngine
{
    // Layout follows Unity's rules: the size is the parent rect's size between the anchors plus
    // sizeDelta (a root canvas is the size of the screen); anchoredPosition is the pivot's offset
    // from the anchor reference point, kept in Transform.localPosition.
    public class RectTransform : Transform
    {
        public Vector2 anchorMin { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 anchorMax { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 pivot { get; set; } = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta { get; set; } = new Vector2(100f, 100f);

        public Rect rect
        {
            get
            {
                Vector2 size = Size();
                return new Rect(-pivot.x * size.x, -pivot.y * size.y, size.x, size.y);
            }
        }

        public Vector2 anchoredPosition
        {
            get { Vector3 p = localPosition; Vector2 r = AnchorReference(); return new Vector2(p.x - r.x, p.y - r.y); }
            set { Vector3 p = localPosition; Vector2 r = AnchorReference(); localPosition = new Vector3(value.x + r.x, value.y + r.y, p.z); }
        }

        // UI components live on a RectTransform: the object's Transform becomes one.
        internal static void Require(Component c)
        {
            if (!(c.transform is RectTransform)) c.gameObject.AddComponent(typeof(RectTransform));
        }

        Rect ParentRect()
        {
            RectTransform p = parent as RectTransform;
            return p != null ? p.rect : new Rect(0f, 0f, 0f, 0f);
        }

        Vector2 Size()
        {
            // A root canvas covers the screen.
            if (!(parent is RectTransform) && GetComponent<Canvas>() != null) return new Vector2(Screen.width, Screen.height);
            Rect pr = ParentRect();
            return new Vector2(pr.width * (anchorMax.x - anchorMin.x) + sizeDelta.x, pr.height * (anchorMax.y - anchorMin.y) + sizeDelta.y);
        }

        Vector2 AnchorReference()
        {
            Rect pr = ParentRect();
            float ax = anchorMin.x + (anchorMax.x - anchorMin.x) * pivot.x;
            float ay = anchorMin.y + (anchorMax.y - anchorMin.y) * pivot.y;
            return new Vector2(pr.x + ax * pr.width, pr.y + ay * pr.height);
        }
    }

    public class Canvas : Behaviour
    {
        public Camera worldCamera { get; set; }

        internal override void OnAttached() { RectTransform.Require(this); }
    }

    public class CanvasGroup : Behaviour
    {
        float m_Alpha = 1f;
        public float alpha { get { return m_Alpha; } set { m_Alpha = Mathf.Clamp01(value); } }
        public bool interactable { get; set; } = true;
    }
}
