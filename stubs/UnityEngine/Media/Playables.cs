// Stand-in for the Unity engine: timelines (a PlayableDirector plays a blank timeline whose time advances in game time and holds at its end) and the video namespace.
using System.Collections.Generic;

namespace UnityEngine.Playables
{
    public enum PlayState { Paused, Playing }

    public class PlayableDirector : Behaviour
    {
        static readonly Ticking<PlayableDirector> live = new Ticking<PlayableDirector>(d => d.Advance(Time.deltaTime));

        // Stand-in only: the length of a timeline without tracks.
        public const double PlaceholderDuration = 10.0;

        double length = PlaceholderDuration;

        public bool playOnAwake { get; set; } = true;
        public PlayState state { get; private set; } = PlayState.Paused;
        public double time { get; set; }
        public double duration => length;

        // Stand-in only: the length of the (blank) timeline this director plays.
        public void SetDuration(double seconds) { length = seconds; }

        public void Play() { state = PlayState.Playing; live.Add(this); }
        public void Stop() { state = PlayState.Paused; time = 0.0; live.Remove(this); }

        void Advance(float dt)
        {
            if (state != PlayState.Playing) return;
            time += dt;
            if (time > length) time = length;
        }

        // A copy starts stopped; Play On Awake starts a director when it becomes live, and it stops when it goes out.
        internal override void OnCloned(Component original, Dictionary<Object, Object> map) { state = PlayState.Paused; time = 0.0; }
        internal override void OnStandInEnable() { if (playOnAwake) Play(); }
        internal override void OnStandInDisable() { Stop(); }
        internal override void OnStandInDestroy() { live.Remove(this); }
    }
}

namespace UnityEngine.Timeline
{
    // The scripts import UnityEngine.Timeline but use none of its members.
    public class TimelineAsset : ScriptableObject { }
}

namespace UnityEngine.Video
{
    // The scripts import UnityEngine.Video but use none of its members.
    public class VideoClip : Object { }
}
