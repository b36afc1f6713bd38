// Stand-in for the Unity engine: particle systems and the legacy particle emitters (they hold their state; no particles are simulated).
using System.Collections.Generic;

namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        static readonly Ticking<ParticleSystem> live = new Ticking<ParticleSystem>(p => p.Advance(Time.deltaTime));

        bool playing;

        // Settable here (a scene gives it): how long one cycle of the system lasts.
        public float duration { get; set; } = 5f;
        public bool loop { get; set; } = true;
        public bool playOnAwake { get; set; } = true;
        public float time { get; set; }
        public float playbackSpeed { get; set; } = 1f;
        public Color startColor { get; set; } = Color.white;
        public float startSize { get; set; } = 1f;
        public float startLifetime { get; set; } = 5f;
        public int maxParticles { get; set; } = 1000;
        // Particles emitted by Emit (only counted).
        public int particleCount { get; private set; }

        // Playing from Play until Stop, or until the duration ends when not looping.
        public bool isPlaying => playing;

        public void Play() => Play(true);
        public void Play(bool withChildren)
        {
            foreach (var p in Targets(withChildren))
            {
                if (!p.playing) p.time = 0f;
                p.playing = true;
                live.Add(p);
            }
        }

        public void Stop() => Stop(true);
        public void Stop(bool withChildren)
        {
            foreach (var p in Targets(withChildren)) { p.playing = false; p.time = 0f; live.Remove(p); }
        }

        public void Emit(int count) { particleCount = Mathf.Min(maxParticles, particleCount + count); }

        ParticleSystem[] Targets(bool withChildren) => withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this };

        void Advance(float dt)
        {
            if (!playing) return;
            time += dt * playbackSpeed;
            if (time < duration) return;
            if (loop) time = duration > 0f ? time % duration : 0f;
            else { playing = false; time = duration; live.Remove(this); }
        }

        // A copy starts stopped; Play On Awake starts a system when its object becomes active, and it stops when the object goes inactive.
        internal override void OnCloned(Component original, Dictionary<Object, Object> map) { playing = false; time = 0f; particleCount = 0; }
        internal override void OnStandInEnable() { if (playOnAwake) Play(false); }
        internal override void OnStandInDisable() { Stop(false); particleCount = 0; }
        internal override void OnStandInDestroy() { live.Remove(this); }
    }

    // The legacy particle emitter: emit switches emission on and off.
    public class ParticleEmitter : Component
    {
        public bool emit { get; set; } = true;
        public float minSize { get; set; } = 0.1f;
        public float maxSize { get; set; } = 0.1f;
        public float maxEmission { get; set; } = 50f;
        // Particles emitted by Emit (only counted).
        public int particleCount { get; private set; }

        public void Emit(int count) { particleCount += count; }
    }

    public class MeshParticleEmitter : ParticleEmitter { }

    public class ParticleRenderer : Renderer { }
}
