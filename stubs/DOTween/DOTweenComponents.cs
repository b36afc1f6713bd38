// Stand-in for DOTween Pro: the DOTweenAnimation and DOTweenPath components.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>An animation set up in the editor; here it only keeps whether it plays (its art effect is not modelled).</summary>
    public class DOTweenAnimation : MonoBehaviour
    {
        public bool autoPlay = true;

        /// <summary>Stand-in only: whether the animation is playing.</summary>
        public bool IsPlaying { get; private set; }

        void Start()
        {
            if (autoPlay) IsPlaying = true;
        }

        public void DOPlay() { IsPlaying = true; }

        public void DOPause() { IsPlaying = false; }
    }

    /// <summary>Moves its transform from where it is through the waypoints <see cref="wps"/> in
    /// <see cref="duration"/> seconds after <see cref="delay"/>, <see cref="loops"/> times (-1: forever).</summary>
    public class DOTweenPath : MonoBehaviour
    {
        public List<Vector3> wps = new List<Vector3>();
        public float duration = 1f;
        public float delay;
        public int loops = 1;
        public bool autoPlay = true;
        public bool isLocal;
        public PathType pathType = PathType.Linear;
        public Ease easeType = Ease.OutQuad;

        Tweener tween;

        void Start()
        {
            if (autoPlay) DOPlay();
        }

        void OnDestroy()
        {
            tween.Kill();
        }

        /// <summary>Starts the path, or resumes it where it was paused.</summary>
        public void DOPlay()
        {
            if (tween != null && tween.active)
            {
                tween.playing = true;
                return;
            }
            var points = new List<Vector3> { isLocal ? transform.localPosition : transform.position };
            points.AddRange(wps);
            var curve = new PathCurve(points, pathType);
            tween = TweenManager.Add(new Tweener(this, duration, () => t =>
            {
                if (isLocal) transform.localPosition = curve.Evaluate(t);
                else transform.position = curve.Evaluate(t);
            }));
            tween.delay = delay;
            tween.loops = loops;
            tween.ease = easeType;
        }

        public void DOPause()
        {
            if (tween != null) tween.playing = false;
        }

        internal override void OnCloned(Component original, Dictionary<Object, Object> map)
        {
            base.OnCloned(original, map);
            wps = new List<Vector3>(wps);
            tween = null;
        }
    }
}
