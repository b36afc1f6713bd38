// Stand-in for the Unity engine: 2D physics: box and circle colliders, rigid bodies that fall and rest on solid 2D colliders, 2D trigger messages.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Collider2D : Behaviour
    {
        public bool isTrigger { get; set; }

        internal Rigidbody2D attachedRigidbody => GetComponentInParent<Rigidbody2D>();

        // World-space box of the shape on the x-y plane (rotation is not modelled).
        internal virtual void GetWorldBox(out Vector2 min, out Vector2 max) { min = max = transform.position; }

        internal bool IsLive => this && enabled && gameObject.activeInHierarchy;
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size { get; set; } = new Vector2(1f, 1f);

        internal override void GetWorldBox(out Vector2 min, out Vector2 max)
        {
            Vector3 s = transform.lossyScale;
            Vector2 h = new Vector2(Mathf.Abs(size.x * s.x), Mathf.Abs(size.y * s.y)) * 0.5f;
            Vector2 c = transform.position;
            min = c - h;
            max = c + h;
        }
    }

    public class CircleCollider2D : Collider2D
    {
        public float radius { get; set; } = 0.5f;

        internal override void GetWorldBox(out Vector2 min, out Vector2 max)
        {
            Vector3 s = transform.lossyScale;
            float r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.y));
            Vector2 c = transform.position;
            min = c - new Vector2(r, r);
            max = c + new Vector2(r, r);
        }
    }

    public class Rigidbody2D : Component
    {
        public Vector2 velocity { get; set; }
        public float gravityScale { get; set; } = 1f;

        // The collider it rests on, and where that collider was at the last step (a resting body rides along with it).
        Collider2D support;
        Vector3 supportAt;

        // One fixed step: a resting body moves with what it rests on while it still stands on it; otherwise it falls and
        // comes to rest on the highest solid top it passes under its footprint.
        internal void Step(float dt, List<Collider2D> live)
        {
            if (!gameObject.activeInHierarchy) return;
            Transform t = transform;
            // Only a collider on the body's own object is used for landing, whereas Unity uses
            // every collider attached to the rigid body, those on children included.
            Collider2D own = GetComponent<Collider2D>();
            if (support != null)
            {
                if (support.IsLive && own != null)
                {
                    Vector3 at = support.transform.position;
                    t.position += at - supportAt;
                    supportAt = at;
                    if (StandsOn(own, support)) return;
                }
                support = null;
            }
            velocity += new Vector2(0f, Physics2DWorld.Gravity * gravityScale * dt);
            Vector3 shift = velocity * dt;
            if (own == null || own.isTrigger)
            {
                t.position += shift;
                return;
            }
            Vector2 min, max;
            own.GetWorldBox(out min, out max);
            float bottom = min.y, lowest = min.y + shift.y, best = float.NegativeInfinity;
            Collider2D under = null;
            foreach (Collider2D c in live)
            {
                if (c.isTrigger || ReferenceEquals(c.attachedRigidbody, this)) continue;
                Vector2 cmin, cmax;
                c.GetWorldBox(out cmin, out cmax);
                if (cmax.x <= min.x + shift.x || cmin.x >= max.x + shift.x) continue;
                if (cmax.y > bottom + 0.001f || cmax.y < lowest || cmax.y <= best) continue;
                best = cmax.y;
                under = c;
            }
            if (under != null)
            {
                shift.y = best - bottom;
                // Landing stops all motion, sideways as well, with no bounce or friction from
                // physics materials as Unity would apply.
                velocity = Vector2.zero;
                support = under;
                supportAt = under.transform.position;
            }
            t.position += shift;
        }

        static bool StandsOn(Collider2D own, Collider2D on)
        {
            Vector2 min, max, omin, omax;
            own.GetWorldBox(out min, out max);
            on.GetWorldBox(out omin, out omax);
            return max.x > omin.x && min.x < omax.x && Mathf.Abs(min.y - omax.y) < 0.01f;
        }
    }

    // The 2D physics step (a fixed system): bodies move, then trigger colliders that a body's collider newly overlaps
    // get OnTriggerEnter2D, as does that collider.
    internal static class Physics2DWorld
    {
        internal const float Gravity = -9.81f;

        struct Pair
        {
            public Collider2D trigger, other;
        }

        sealed class PairComparer : IEqualityComparer<Pair>
        {
            public bool Equals(Pair x, Pair y) => ReferenceEquals(x.trigger, y.trigger) && ReferenceEquals(x.other, y.other);
            public int GetHashCode(Pair p) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(p.trigger) * 31 + System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(p.other);
        }

        static HashSet<Pair> touching = new HashSet<Pair>(new PairComparer());

#pragma warning disable CA2255 // registers the per-step system when the stand-ins load
        [System.Runtime.CompilerServices.ModuleInitializer]
#pragma warning restore CA2255
        internal static void Register()
        {
            PlayerLoop.AddFixedSystem(Step);
            PlayerLoop.AddResetSystem(() => touching.Clear());
        }

        static void Step()
        {
            Rigidbody2D[] bodies = Object.FindObjectsOfType<Rigidbody2D>();
            if (bodies.Length == 0 && touching.Count == 0) return;
            List<Collider2D> live = new List<Collider2D>();
            foreach (Collider2D c in Object.FindObjectsOfType<Collider2D>())
                if (c.IsLive) live.Add(c);
            foreach (Rigidbody2D body in bodies)
                if (body) body.Step(Time.fixedDeltaTime, live);

            HashSet<Pair> now = new HashSet<Pair>(new PairComparer());
            foreach (Collider2D trigger in live)
            {
                if (!trigger.isTrigger) continue;
                Vector2 tmin, tmax;
                trigger.GetWorldBox(out tmin, out tmax);
                Rigidbody2D triggerBody = trigger.attachedRigidbody;
                foreach (Collider2D other in live)
                {
                    if (other.isTrigger) continue;
                    Rigidbody2D body = other.attachedRigidbody;
                    if (body == null && triggerBody == null || body != null && ReferenceEquals(body, triggerBody)) continue;
                    Vector2 min, max;
                    other.GetWorldBox(out min, out max);
                    if (min.x <= tmax.x && max.x >= tmin.x && min.y <= tmax.y && max.y >= tmin.y) now.Add(new Pair { trigger = trigger, other = other });
                }
            }
            HashSet<Pair> before = touching;
            touching = now;
            foreach (Pair p in now)
            {
                if (before.Contains(p) || !p.trigger.IsLive || !p.other.IsLive) continue;
                p.trigger.gameObject.SendMessage("OnTriggerEnter2D", p.other, SendMessageOptions.DontRequireReceiver);
                if (p.other && p.other.gameObject.activeInHierarchy)
                    p.other.gameObject.SendMessage("OnTriggerEnter2D", p.trigger, SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
