// Stand-in for the Unity engine: the GUI event of the OnGUI pass. The stand-in runs one OnGUI pass a
// frame, the one that draws, so the current event is always a Repaint.
namespace UnityEngine
{
    public enum EventType { Repaint }

    public sealed class Event
    {
        static readonly Event s_Repaint = new Event();

        public static Event current { get { return s_Repaint; } }
        public EventType type { get { return EventType.Repaint; } }
    }
}
