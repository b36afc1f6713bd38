// Stand-in for DOTween: tweens, their settings and the update that moves them in the player loop.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Tweens here are advanced and cleared by the program's player loop instead of a DOTween
    /// component, on scaled or unscaled time.
    /// </summary>
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public enum Ease { Unset, Linear, InSine, OutSine, InOutSine, InQuad, OutQuad, InOutQuad, InCubic, OutCubic, InOutCubic, InBack, OutBack, InOutBack }

    public enum PathType { Linear, CatmullRom }

    /// <summary>A running animation of one value; advanced once per frame by the player loop.</summary>
    public abstract class Tween
    {
        internal object target;
        internal float duration;
        internal float delay;
        internal Ease ease = DOTween.defaultEaseType;
        internal bool isIndependentUpdate;
        internal int loops = 1;
        internal TweenCallback onComplete;
        internal bool active = true;
        internal bool playing = true;

        float delayElapsed;
        float elapsed;
        int completedLoops;
        bool started;

        /// <summary>Reads the start value; called once, when the delay is over.</summary>
        internal abstract void Startup();

        /// <summary>Writes the value at eased progress <paramref name="t"/> (0 start, 1 end).</summary>
        internal abstract void Apply(float t);

        internal bool TargetLost
        {
            get
            {
                var o = target as UnityEngine.Object;
                return !ReferenceEquals(o, null) && o == null;
            }
        }

        /// <summary>Moves the tween on by <paramref name="dt"/> seconds; false once it has ended.</summary>
        internal bool Advance(float dt)
        {
            if (!active) return false;
            if (TargetLost) { active = false; return false; }
            if (!playing) return true;
            if (delayElapsed < delay)
            {
                delayElapsed += dt;
                if (delayElapsed < delay) return true;
                dt = delayElapsed - delay;
            }
            if (!started) { started = true; Startup(); }
            elapsed += dt;
            while (duration <= 0f || elapsed >= duration)
            {
                Apply(1f);
                completedLoops++;
                if (loops >= 0 && completedLoops >= loops)
                {
                    Complete();
                    return false;
                }
                if (duration <= 0f) return true;
                elapsed -= duration;
            }
            Apply(Evaluate(ease, elapsed / duration));
            return true;
        }

        /// <summary>Jumps to the end value and calls OnComplete.</summary>
        internal void Complete()
        {
            if (!active) return;
            if (!started) { started = true; Startup(); }
            Apply(1f);
            active = false;
            if (onComplete != null) onComplete();
        }

        internal static float Evaluate(Ease ease, float t)
        {
            const float back = 1.70158f;
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - Mathf.Cos(t * Mathf.PI / 2f);
                case Ease.OutSine: return Mathf.Sin(t * Mathf.PI / 2f);
                case Ease.InOutSine: return -(Mathf.Cos(Mathf.PI * t) - 1f) / 2f;
                case Ease.InQuad: return t * t;
                case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : 1f - (-2f * t + 2f) * (-2f * t + 2f) / 2f;
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: return 1f - (1f - t) * (1f - t) * (1f - t);
                case Ease.InOutCubic: return t < 0.5f ? 4f * t * t * t : 1f - Mathf.Pow(-2f * t + 2f, 3f) / 2f;
                case Ease.InBack: return (back + 1f) * t * t * t - back * t * t;
                case Ease.OutBack: return 1f + (back + 1f) * Mathf.Pow(t - 1f, 3f) + back * Mathf.Pow(t - 1f, 2f);
                case Ease.InOutBack:
                    {
                        const float c = back * 1.525f;
                        return t < 0.5f
                            ? (Mathf.Pow(2f * t, 2f) * ((c + 1f) * 2f * t - c)) / 2f
                            : (Mathf.Pow(2f * t - 2f, 2f) * ((c + 1f) * (t * 2f - 2f) + c) + 2f) / 2f;
                    }
                default: return 1f - (1f - t) * (1f - t);
            }
        }
    }

    /// <summary>A tween between a start value read at startup and an end value.</summary>
    public class Tweener : Tween
    {
        readonly Func<Action<float>> begin;
        Action<float> apply;

        /// <param name="begin">Reads the start value and returns the writer for a progress 0..1.</param>
        internal Tweener(object target, float duration, Func<Action<float>> begin)
        {
            this.target = target;
            this.duration = duration;
            this.begin = begin;
        }

        internal override void Startup() { apply = begin(); }
        internal override void Apply(float t) { apply(t); }
    }

    public static class DOTween
    {
        public static Ease defaultEaseType = Ease.OutQuad;

        public static Tweener To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration)
        {
            return TweenManager.Add(new Tweener(setter.Target, duration, () =>
            {
                float from = getter();
                return t => setter(Mathf.LerpUnclamped(from, endValue, t));
            }));
        }

        public static Tweener To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration)
        {
            return TweenManager.Add(new Tweener(setter.Target, duration, () =>
            {
                Vector2 from = getter();
                return t => setter(Vector2.LerpUnclamped(from, endValue, t));
            }));
        }

        public static Tweener To(DOGetter<Vector3> getter, DOSetter<Vector3> setter, Vector3 endValue, float duration)
        {
            return TweenManager.Add(new Tweener(setter.Target, duration, () =>
            {
                Vector3 from = getter();
                return t => setter(Vector3.LerpUnclamped(from, endValue, t));
            }));
        }

        /// <summary>Kills every tween whose target is <paramref name="targetOrId"/>; returns how many.</summary>
        public static int Kill(object targetOrId, bool complete = false)
        {
            return TweenManager.Kill(targetOrId, complete);
        }
    }

    /// <summary>The running tweens, advanced by the player loop's update systems.</summary>
    internal static class TweenManager
    {
        static readonly List<Tween> tweens = new List<Tween>();

        static TweenManager()
        {
            PlayerLoop.AddUpdateSystem(Update);
            PlayerLoop.AddResetSystem(() => tweens.Clear());
        }

        internal static T Add<T>(T tween) where T : Tween
        {
            tweens.Add(tween);
            return tween;
        }

        internal static int Kill(object target, bool complete)
        {
            int n = 0;
            foreach (var t in tweens.ToArray())
            {
                if (!t.active || !Equals(t.target, target)) continue;
                n++;
                if (complete) t.Complete();
                t.active = false;
            }
            tweens.RemoveAll(t => !t.active);
            return n;
        }

        static void Update()
        {
            foreach (var t in tweens.ToArray())
                t.Advance(t.isIndependentUpdate ? Time.unscaledDeltaTime : Time.deltaTime);
            tweens.RemoveAll(t => !t.active);
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            if (t != null) t.ease = ease;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            if (t != null) t.delay = delay;
            return t;
        }

        /// <summary>True runs the tween on unscaled time, so it moves while Time.timeScale is 0.</summary>
        public static T SetUpdate<T>(this T t, bool isIndependentUpdate) where T : Tween
        {
            if (t != null) t.isIndependentUpdate = isIndependentUpdate;
            return t;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            if (t != null) t.onComplete = action;
            return t;
        }
    }

    public static class TweenExtensions
    {
        /// <summary>Stops the tween where it is (or at its end with <paramref name="complete"/>); a null tween is ignored.</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null || !t.active) return;
            if (complete) t.Complete();
            t.active = false;
        }
    }
}
