// Stand-in for the Unity engine: legacy Animation, its states and clips.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }
    public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
    public enum QueueMode { CompleteOthers = 0, PlayNow = 2 }

    // A clip has no art here: a name, a length (1 s unless set) and a wrap mode.
    public class AnimationClip : Object
    {
        public AnimationClip() { }
        /// <summary>
        /// This constructor exists only in the stub; Unity's AnimationClip offers just the
        /// parameterless one.
        /// </summary>
        public AnimationClip(string name, float length = 1f) { this.name = name; this.length = length; }
        /// <summary>
        /// Settable here, unlike Unity, where a clip's length is read-only and set by its
        /// keyframes.
        /// </summary>
        public float length { get; set; } = 1f;
        public WrapMode wrapMode { get; set; }
    }

    public class AnimationState
    {
        internal AnimationClip clip;
        /// <summary>
        /// These fields are internal here, unlike Unity, whose AnimationState exposes enabled,
        /// weight and wrapMode as public properties.
        /// </summary>
        internal bool enabled;
        internal float weight;
        internal WrapMode wrapMode;
        internal float targetWeight;
        internal float fadeRate;
        internal bool stopWhenFaded;
        internal List<Transform> mixing = new List<Transform>();

        public string name { get; internal set; }
        public float time { get; set; }
        public float speed { get; set; } = 1f;
        public float length => clip != null ? clip.length : 0f;
        public int layer { get; set; }
        /// <summary>
        /// The transform is only recorded; no pose is computed in this stub, so it changes nothing,
        /// unlike Unity, where it limits the state to that part of the hierarchy.
        /// </summary>
        public void AddMixingTransform(Transform mix) { mixing.Add(mix); }

        internal void Stop() { enabled = false; time = 0f; weight = 0f; targetWeight = 0f; fadeRate = 0f; stopWhenFaded = false; }

        internal void FadeTo(float target, float fadeLength, bool stop)
        {
            targetWeight = target;
            stopWhenFaded = stop;
            fadeRate = fadeLength > 0f ? 1f / fadeLength : float.PositiveInfinity;
        }

        // Advances time by speed × dt; Once (and Default) stops and rewinds at the end, the other modes keep
        // counting (the pose loops, ping-pongs or holds; the time is not wrapped, as in the engine).
        internal void Advance(float dt)
        {
            time += speed * dt;
            if (fadeRate > 0f && weight != targetWeight)
                weight = float.IsPositiveInfinity(fadeRate) ? targetWeight : Mathf.MoveTowards(weight, targetWeight, fadeRate * dt);
            if (stopWhenFaded && weight <= 0f) { Stop(); return; }
            WrapMode mode = wrapMode == WrapMode.Default ? WrapMode.Once : wrapMode;
            if (mode == WrapMode.Once && (speed > 0f && time >= length || speed < 0f && time <= 0f)) Stop();
        }

        internal AnimationState Copy(Dictionary<Object, Object> map)
        {
            AnimationState s = (AnimationState)MemberwiseClone();
            s.mixing = new List<Transform>();
            foreach (Transform t in mixing)
            {
                Object m;
                s.mixing.Add(t != null && map != null && map.TryGetValue(t, out m) ? (Transform)m : t);
            }
            return s;
        }
    }

    public class Animation : Behaviour, IEnumerable
    {
        List<AnimationState> states = new List<AnimationState>();
        Dictionary<string, AnimationState> byName = new Dictionary<string, AnimationState>();
        List<KeyValuePair<AnimationState, float>> queued = new List<KeyValuePair<AnimationState, float>>();
        WrapMode m_WrapMode;
        bool started;

        public AnimationClip clip { get; set; }
        /// <summary>The inspector's "Play Automatically": the default clip starts on the first frame.</summary>
        public bool playAutomatically { get; set; } = true;

        // Setting the component's wrap mode sets it on every state.
        public WrapMode wrapMode
        {
            get => m_WrapMode;
            set { m_WrapMode = value; foreach (AnimationState s in states) s.wrapMode = value; }
        }

        public bool isPlaying { get { foreach (AnimationState s in states) if (s.enabled) return true; return false; } }

        public AnimationState this[string name] { get { AnimationState s; return name != null && byName.TryGetValue(name, out s) ? s : null; } }

        // A missing clip (an asset with no art) becomes a 1 s placeholder of that name.
        public void AddClip(AnimationClip clip, string newName)
        {
            if (clip == null) clip = new AnimationClip(newName);
            AnimationState s = this[newName];
            if (s == null) { s = new AnimationState { name = newName }; states.Add(s); byName[newName] = s; }
            s.clip = clip;
            s.wrapMode = clip.wrapMode != WrapMode.Default ? clip.wrapMode : m_WrapMode;
        }

        void StopOthers(AnimationState keep, PlayMode mode, float fadeLength, bool fade)
        {
            foreach (AnimationState s in states)
            {
                if (s == keep || !s.enabled || mode != PlayMode.StopAll && s.layer != keep.layer) continue;
                if (fade) s.FadeTo(0f, fadeLength, true); else s.Stop();
            }
        }

        // Plays at once, stopping the others of its layer (or all); a state already playing is not rewound.
        public bool Play(string animation, PlayMode mode = PlayMode.StopSameLayer)
        {
            AnimationState s = this[animation];
            if (s == null) { Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!"); return false; }
            StopOthers(s, mode, 0f, false);
            s.enabled = true;
            s.weight = 1f;
            s.FadeTo(1f, 0f, false);
            return true;
        }

        public bool Play()
        {
            if (clip == null) return false;
            AnimationState s = null;
            foreach (AnimationState st in states) if (st.clip == clip) { s = st; break; }
            if (s == null) { AddClip(clip, clip.name); s = this[clip.name]; }
            return Play(s.name);
        }

        // Fades the state in over fadeLength while the others of its layer (or all) fade out and stop.
        public void CrossFade(string animation, float fadeLength = 0.3f, PlayMode mode = PlayMode.StopSameLayer)
        {
            AnimationState s = this[animation];
            if (s == null) { Debug.LogWarning("The animation state " + animation + " could not be played because it couldn't be found!"); return; }
            StopOthers(s, mode, fadeLength, true);
            if (!s.enabled) { s.enabled = true; s.weight = 0f; }
            s.FadeTo(1f, fadeLength, false);
        }

        public void Blend(string animation, float targetWeight = 1f, float fadeLength = 0.3f)
        {
            AnimationState s = this[animation];
            if (s == null) return;
            if (!s.enabled) { s.enabled = true; s.weight = 0f; }
            s.FadeTo(targetWeight, fadeLength, false);
        }

        // PlayNow cross-fades at once; CompleteOthers waits until nothing else plays.
        public AnimationState CrossFadeQueued(string animation, float fadeLength = 0.3f, QueueMode queue = QueueMode.CompleteOthers, PlayMode mode = PlayMode.StopSameLayer)
        {
            AnimationState s = this[animation];
            if (s == null) return null;
            if (queue == QueueMode.PlayNow || !isPlaying) CrossFade(animation, fadeLength, mode);
            else queued.Add(new KeyValuePair<AnimationState, float>(s, fadeLength));
            // Returns the named state itself, unlike Unity, which queues and returns a duplicate
            // state so that the same clip can be queued more than once.
            return s;
        }

        public void Stop() { foreach (AnimationState s in states) s.Stop(); queued.Clear(); }

        public void Stop(string name) { AnimationState s = this[name]; if (s != null) s.Stop(); }

        public bool IsPlaying(string name) { AnimationState s = this[name]; return s != null && s.enabled; }

        public IEnumerator GetEnumerator() => states.ToArray().GetEnumerator();

        // One frame: the default clip starts if nothing was played yet, playing states advance, queued ones start.
        internal void Advance(float dt)
        {
            if (!started)
            {
                started = true;
                if (playAutomatically && clip != null && !isPlaying) Play();
            }
            foreach (AnimationState s in states) if (s.enabled) s.Advance(dt);
            if (queued.Count > 0 && !isPlaying)
            {
                KeyValuePair<AnimationState, float> next = queued[0];
                queued.RemoveAt(0);
                if (states.Contains(next.Key)) CrossFade(next.Key.name, next.Value);
            }
        }

        internal override void OnCloned(Component original, Dictionary<Object, Object> map)
        {
            base.OnCloned(original, map);
            Animation from = (Animation)original;
            states = new List<AnimationState>();
            byName = new Dictionary<string, AnimationState>();
            foreach (AnimationState s in from.states) { AnimationState c = s.Copy(map); states.Add(c); byName[c.name] = c; }
            queued = new List<KeyValuePair<AnimationState, float>>();
        }

#pragma warning disable CA2255 // registers the per-step system when the stand-ins load
        [System.Runtime.CompilerServices.ModuleInitializer]
#pragma warning restore CA2255
        internal static void Register()
        {
            PlayerLoop.AddUpdateSystem(Tick);
            Resources.onPlaceholder += AnimationPlaceholder;
        }

        // A missing "model@clip" asset (an animation file) gets an Animation whose default clip is a placeholder.
        static void AnimationPlaceholder(string path, Object asset)
        {
            GameObject go = asset as GameObject;
            int at = path.LastIndexOf('@');
            if (go == null || at < 0 || go.GetComponent<Animation>() != null) return;
            go.AddComponent<Animation>().clip = new AnimationClip(path.Substring(at + 1));
        }

        static void Tick()
        {
            float dt = Time.deltaTime;
            foreach (Animation a in Object.FindObjectsOfType<Animation>())
                if (a && a.enabled && a.gameObject.activeInHierarchy) a.Advance(dt);
        }
    }
}
