// Stand-in for the Unity engine: RectOffset (the padding of EnhancedScroller, the only user).
namespace UnityEngine
{
    public class RectOffset
    {
        public int left, right, top, bottom;
    }
}
