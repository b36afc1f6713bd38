// Stand-in for DOTween: the DO… shortcut extension methods on engine and UI objects.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        static Color LerpColor(Color a, Color b, float t)
        {
            return new Color(a.r + (b.r - a.r) * t, a.g + (b.g - a.g) * t, a.b + (b.b - a.b) * t, a.a + (b.a - a.a) * t);
        }

        static Tweener ColorTo(object target, Func<Color> get, Action<Color> set, Color end, float duration)
        {
            return TweenManager.Add(new Tweener(target, duration, () =>
            {
                Color from = get();
                return t => set(LerpColor(from, end, t));
            }));
        }

        static Tweener Fade(object target, Func<Color> get, Action<Color> set, float endAlpha, float duration)
        {
            return TweenManager.Add(new Tweener(target, duration, () =>
            {
                Color from = get();
                return t =>
                {
                    Color c = get();
                    c.a = from.a + (endAlpha - from.a) * t;
                    set(c);
                };
            }));
        }

        static Tweener Float(object target, Func<float> get, Action<float> set, float end, float duration, bool snapping)
        {
            return TweenManager.Add(new Tweener(target, duration, () =>
            {
                float from = get();
                return t =>
                {
                    float v = Mathf.LerpUnclamped(from, end, t);
                    set(snapping ? Mathf.Round(v) : v);
                };
            }));
        }

        // Material
        public static Tweener DOFade(this Material target, float endValue, float duration)
        {
            return Fade(target, () => target.color, c => target.color = c, endValue, duration);
        }

        public static Tweener DOColor(this Material target, Color endValue, float duration)
        {
            return ColorTo(target, () => target.color, c => target.color = c, endValue, duration);
        }

        public static int DOKill(this Material target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }

        // Graphic (Image, Text, AVPro DisplayUGUI …)
        public static Tweener DOFade(this Graphic target, float endValue, float duration)
        {
            return Fade(target, () => target.color, c => target.color = c, endValue, duration);
        }

        public static Tweener DOColor(this Graphic target, Color endValue, float duration)
        {
            return ColorTo(target, () => target.color, c => target.color = c, endValue, duration);
        }

        // CanvasGroup
        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return Float(target, () => target.alpha, a => target.alpha = a, endValue, duration, false);
        }

        // RectTransform
        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return TweenManager.Add(new Tweener(target, duration, () =>
            {
                Vector2 from = target.anchoredPosition;
                return t =>
                {
                    Vector2 v = Vector2.LerpUnclamped(from, endValue, t);
                    if (snapping) v = new Vector2(Mathf.Round(v.x), Mathf.Round(v.y));
                    target.anchoredPosition = v;
                };
            }));
        }

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            return Float(target, () => target.anchoredPosition.y, y =>
            {
                Vector2 p = target.anchoredPosition;
                p.y = y;
                target.anchoredPosition = p;
            }, endValue, duration, snapping);
        }

        // Transform
        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return TweenManager.Add(new Tweener(target, duration, () =>
            {
                Vector3 from = target.localPosition;
                return t =>
                {
                    Vector3 v = Vector3.LerpUnclamped(from, endValue, t);
                    if (snapping) v = new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z));
                    target.localPosition = v;
                };
            }));
        }

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Float(target, () => target.localPosition.x, x =>
            {
                Vector3 p = target.localPosition;
                p.x = x;
                target.localPosition = p;
            }, endValue, duration, snapping);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            return Float(target, () => target.localPosition.y, y =>
            {
                Vector3 p = target.localPosition;
                p.y = y;
                target.localPosition = p;
            }, endValue, duration, snapping);
        }

        /// <summary>Shakes the local scale around its start value with a sine of <paramref name="vibrato"/>
        /// swings per second (fading out when asked); ends back at the start scale. Randomness is not modelled.</summary>
        public static Tweener DOShakeScale(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90f, bool fadeOut = true)
        {
            var tween = TweenManager.Add(new Tweener(target, duration, () =>
            {
                Vector3 from = target.localScale;
                return t =>
                {
                    if (t >= 1f) { target.localScale = from; return; }
                    float swing = Mathf.Sin(t * duration * vibrato * 2f * Mathf.PI) * (fadeOut ? 1f - t : 1f);
                    target.localScale = from + strength * swing;
                };
            }));
            tween.ease = Ease.Linear;
            return tween;
        }

        public static int DOKill(this Component target, bool complete = false)
        {
            return DOTween.Kill(target, complete);
        }

        // Rigidbody
        /// <summary>Moves the body from where it is through <paramref name="path"/>'s points.</summary>
        public static Tweener DOPath(this Rigidbody target, Vector3[] path, float duration, PathType pathType = PathType.Linear)
        {
            return TweenManager.Add(new Tweener(target, duration, () =>
            {
                var points = new List<Vector3> { target.transform.position };
                points.AddRange(path);
                var curve = new PathCurve(points, pathType);
                // Here the body's transform position is set directly each step; DOTween's
                // Rigidbody DOPath moves the body with Rigidbody.MovePosition instead.
                return t => target.transform.position = curve.Evaluate(t);
            }));
        }
    }

    /// <summary>A path through points, walked at an even speed: straight lines or a Catmull-Rom curve.</summary>
    internal class PathCurve
    {
        readonly List<Vector3> points;
        readonly PathType type;
        readonly float[] lengths;
        readonly float total;

        internal PathCurve(List<Vector3> points, PathType type)
        {
            this.points = points;
            this.type = type;
            lengths = new float[Math.Max(0, points.Count - 1)];
            for (int i = 0; i < lengths.Length; i++)
            {
                lengths[i] = Vector3.Distance(points[i], points[i + 1]);
                total += lengths[i];
            }
        }

        internal Vector3 Evaluate(float t)
        {
            if (points.Count == 0) return Vector3.zero;
            if (lengths.Length == 0 || total <= 0f) return points[points.Count - 1];
            float d = Mathf.Clamp01(t) * total;
            int i = 0;
            while (i < lengths.Length - 1 && d > lengths[i]) { d -= lengths[i]; i++; }
            float u = lengths[i] > 0f ? Mathf.Clamp01(d / lengths[i]) : 1f;
            Vector3 p1 = points[i], p2 = points[i + 1];
            if (type == PathType.Linear) return Vector3.LerpUnclamped(p1, p2, u);
            Vector3 p0 = i > 0 ? points[i - 1] : p1;
            Vector3 p3 = i + 2 < points.Count ? points[i + 2] : p2;
            float u2 = u * u, u3 = u2 * u;
            return 0.5f * ((2f * p1) + (-p0 + p2) * u + (2f * p0 - 5f * p1 + 4f * p2 - p3) * u2 + (-p0 + 3f * p1 - 3f * p2 + p3) * u3);
        }
    }
}
