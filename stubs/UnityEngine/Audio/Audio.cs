// Stand-in for the Unity engine: audio sources, clips and the listener (they hold their state; no sound is output).
namespace UnityEngine
{
    public enum AudioRolloffMode { Logarithmic, Linear, Custom }

    public class AudioClip : Object
    {
        // Stand-in only: the length of a clip without sound data.
        public const float PlaceholderLength = 1f;

        public AudioClip() { }

        public float length { get; private set; } = PlaceholderLength;

        // Stand-in only: a named blank clip of the given length (for scene builders and tests).
        public static AudioClip Placeholder(string name, float length) => new AudioClip { name = name, length = length };
    }

    public class AudioSource : Behaviour
    {
        // Sound plays in real time: Time.timeScale does not slow it.
        static readonly Ticking<AudioSource> live = new Ticking<AudioSource>(a => a.Advance(Time.unscaledDeltaTime));

        bool playing, paused;

        public AudioClip clip { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool loop { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        // Playback position in seconds.
        public float time { get; set; }
        public int priority { get; set; } = 128;
        public float spatialBlend { get; set; }
        public float reverbZoneMix { get; set; } = 1f;
        public float minDistance { get; set; } = 1f;
        public float maxDistance { get; set; } = 500f;
        public AudioRolloffMode rolloffMode { get; set; } = AudioRolloffMode.Logarithmic;

        // True from Play for the clip's length (at the source's pitch), or until Stop; always while looping.
        public bool isPlaying => playing && !paused;

        // A stopped source starts at its time (0 unless set); a playing one starts over.
        public void Play()
        {
            if (clip == null) return;
            if (playing || time >= clip.length) time = 0f;
            playing = true;
            paused = false;
            live.Add(this);
        }

        public void Stop() { playing = false; paused = false; time = 0f; live.Remove(this); }

        public void Pause() { if (playing) paused = true; }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => PlayClipAtPoint(clip, position, 1f);
        public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume)
        {
            if (clip == null) return;
            var go = new GameObject("One shot audio");
            go.transform.position = position;
            var source = go.AddComponent<AudioSource>();
            source.clip = clip;
            source.volume = volume;
            source.Play();
            Object.Destroy(go, clip.length);
        }

        void Advance(float dt)
        {
            if (!playing || paused || clip == null) return;
            time += dt * Mathf.Abs(pitch);
            if (time < clip.length) return;
            if (loop) time = clip.length > 0f ? time % clip.length : 0f;
            else Stop();
        }

        // A copy starts stopped; Play On Awake starts it when it goes live.
        internal override void OnCloned(Component original, System.Collections.Generic.Dictionary<Object, Object> map) { playing = paused = false; time = 0f; }
        internal override void OnStandInEnable() { if (playOnAwake) Play(); }
        internal override void OnStandInDisable() { Stop(); }
        internal override void OnStandInDestroy() { live.Remove(this); }
    }

    public class AudioListener : Behaviour
    {
        static AudioListener() { PlayerLoop.AddResetSystem(() => volume = 1f); }

        public static float volume { get; set; } = 1f;
    }
}

namespace UnityEngine.Audio
{
    // The scripts import UnityEngine.Audio but use none of its members.
    public class AudioMixerGroup : Object { }
}
