// Stand-in for the Unity engine: cameras and their layers (they hold their state; projections use plain perspective math).
namespace UnityEngine
{
    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }
    public enum RenderingPath { UsePlayerSettings = -1, VertexLit = 0, Forward = 1, DeferredLighting = 2, DeferredShading = 3 }

    public class Camera : Behaviour
    {
        static Camera cachedMain;
        static int cachedFrame = -1;

        const float nearClipPlane = 0.3f;

        public float fieldOfView { get; set; } = 60f;
        public float farClipPlane { get; set; } = 1000f;
        // Orthographic projection is not used by the scripts: only its size is held.
        public float orthographicSize { get; set; } = 5f;
        public int cullingMask { get; set; } = -1;
        public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public RenderingPath renderingPath { get; set; } = RenderingPath.UsePlayerSettings;
        // The normalised viewport rectangle on the screen.
        public Rect rect { get; set; } = new Rect(0f, 0f, 1f, 1f);

        float pixelWidth => Mathf.Max(1f, rect.width * Screen.width);
        float pixelHeight => Mathf.Max(1f, rect.height * Screen.height);
        float aspect => pixelWidth / pixelHeight;

        bool Live => enabled && gameObject != null && gameObject.activeInHierarchy;

        // The first enabled camera on an active object tagged "MainCamera".
        public static Camera main
        {
            get
            {
                if (cachedFrame == Time.frameCount && cachedMain != null && cachedMain.Live && cachedMain.CompareTag("MainCamera"))
                    return cachedMain;
                cachedMain = null;
                foreach (var c in Object.FindObjectsOfType<Camera>())
                    if (c.Live && c.CompareTag("MainCamera")) { cachedMain = c; break; }
                cachedFrame = Time.frameCount;
                return cachedMain;
            }
        }

        // Screen pixels (origin bottom left) and z = distance in front of the camera.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 local = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            float z = Mathf.Abs(local.z) < 1e-6f ? 1e-6f : local.z;
            float vx = local.x / (z * h * aspect) * 0.5f + 0.5f;
            float vy = local.y / (z * h) * 0.5f + 0.5f;
            return new Vector3(rect.x * Screen.width + vx * pixelWidth, rect.y * Screen.height + vy * pixelHeight, local.z);
        }

        public Ray ScreenPointToRay(Vector3 position)
        {
            float vx = (position.x - rect.x * Screen.width) / pixelWidth * 2f - 1f;
            float vy = (position.y - rect.y * Screen.height) / pixelHeight * 2f - 1f;
            float h = Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
            Vector3 dir = transform.rotation * new Vector3(vx * h * aspect, vy * h, 1f);
            return new Ray(transform.position + dir * nearClipPlane, dir);
        }
    }

    public class GUILayer : Behaviour { }
    public class FlareLayer : Behaviour { }
}
