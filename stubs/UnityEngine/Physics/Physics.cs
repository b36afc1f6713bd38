// Stand-in for the Unity engine: physics queries (ray casts, overlaps), gravity, trigger and collision messages, rigid body steps.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Vector3 point { get; internal set; }
        public Transform transform => collider != null ? collider.transform : null;
        internal float distance;
    }

    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);
        public const int AllLayers = ~0;
        public static Vector3 gravity { get; set; } = new Vector3(0f, -9.81f, 0f);

        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
            => Raycast(new Ray(origin, direction), out hitInfo, maxDistance, layerMask);

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = default(RaycastHit);
            bool found = false;
            foreach (RaycastHit h in PhysicsWorld.Cast(ray, maxDistance, layerMask))
                if (!found || h.distance < hitInfo.distance) { hitInfo = h; found = true; }
            return found;
        }

        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            List<RaycastHit> hits = PhysicsWorld.Cast(ray, maxDistance, layerMask);
            hits.Sort((a, b) => a.distance.CompareTo(b.distance));
            return hits.ToArray();
        }

        public static Collider[] OverlapSphere(Vector3 position, float radius, int layerMask = AllLayers)
        {
            List<Collider> result = new List<Collider>();
            foreach (Collider c in PhysicsWorld.LiveColliders())
            {
                Vector3 min, max;
                if (!PhysicsWorld.InMask(c, layerMask) || !c.GetWorldBox(out min, out max)) continue;
                Vector3 p = Vector3.Max(min, Vector3.Min(max, position));
                if ((p - position).sqrMagnitude <= radius * radius) result.Add(c);
            }
            return result.ToArray();
        }
    }

    // The physics step (a fixed system) and the shared box tests behind the queries and the character controller.
    internal static class PhysicsWorld
    {
        struct Pair
        {
            public Collider a, b;
            public Pair(Collider a, Collider b) { this.a = a; this.b = b; }
        }

        sealed class PairComparer : IEqualityComparer<Pair>
        {
            public bool Equals(Pair x, Pair y) => ReferenceEquals(x.a, y.a) && ReferenceEquals(x.b, y.b);
            public int GetHashCode(Pair p) => System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(p.a) * 31 + System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(p.b);
        }

        static HashSet<Pair> touching = new HashSet<Pair>(new PairComparer());
        // The pairs of solid colliders in contact at the last step (OnCollisionEnter is sent when a pair first meets).
        static HashSet<Pair> contacts = new HashSet<Pair>(new PairComparer());

#pragma warning disable CA2255 // registers the per-step system when the stand-ins load
        [System.Runtime.CompilerServices.ModuleInitializer]
#pragma warning restore CA2255
        internal static void Register()
        {
            PlayerLoop.AddFixedSystem(Step);
            PlayerLoop.AddResetSystem(() => { touching.Clear(); contacts.Clear(); known = null; Physics.gravity = new Vector3(0f, -9.81f, 0f); });
        }

        // The colliders on active objects, found again only after a collider was added or an object activated.
        static Collider[] known;
        internal static void Changed() { known = null; }

        internal static List<Collider> LiveColliders()
        {
            if (known == null) known = Object.FindObjectsOfType<Collider>();
            List<Collider> live = new List<Collider>(known.Length);
            foreach (Collider c in known)
                if (c.IsLive) live.Add(c);
            return live;
        }

        internal static bool InMask(Collider c, int layerMask) => ((1 << c.gameObject.layer) & layerMask) != 0;

        static bool Overlap(Vector3 amin, Vector3 amax, Vector3 bmin, Vector3 bmax)
            => amin.x <= bmax.x && amax.x >= bmin.x && amin.y <= bmax.y && amax.y >= bmin.y && amin.z <= bmax.z && amax.z >= bmin.z;

        static bool Inside(Vector3 p, Vector3 min, Vector3 max)
            => p.x > min.x && p.x < max.x && p.y > min.y && p.y < max.y && p.z > min.z && p.z < max.z;

        // Ray against every live collider's box; a ray starting inside a collider does not hit it.
        internal static List<RaycastHit> Cast(Ray ray, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            Vector3 o = ray.origin, d = ray.direction.normalized;
            if (d == Vector3.zero) return hits;
            foreach (Collider c in LiveColliders())
            {
                Vector3 min, max;
                if (!InMask(c, layerMask) || !c.GetWorldBox(out min, out max) || Inside(o, min, max)) continue;
                float near = 0f, far = maxDistance;
                bool miss = false;
                for (int i = 0; i < 3 && !miss; i++)
                {
                    float oi = o[i], di = d[i], lo = min[i], hi = max[i];
                    if (Mathf.Abs(di) < 1e-8f) { if (oi < lo || oi > hi) miss = true; continue; }
                    float t1 = (lo - oi) / di, t2 = (hi - oi) / di;
                    if (t1 > t2) { float s = t1; t1 = t2; t2 = s; }
                    if (t1 > near) near = t1;
                    if (t2 < far) far = t2;
                    if (near > far) miss = true;
                }
                if (miss) continue;
                hits.Add(new RaycastHit { collider = c, point = o + d * near, distance = near });
            }
            return hits;
        }

        static bool IsSolidOther(Collider c, Collider self, Rigidbody body)
        {
            if (c.isTrigger || ReferenceEquals(c, self)) return false;
            Transform own = self != null ? self.transform : body.transform;
            return !c.transform.IsChildOf(own);
        }

        // Height of the ground under a box of half extents h centred at c: the plane y = 0 or the highest top of a
        // solid collider under the footprint whose top is not above maxTop.
        internal static float GroundBelow(Collider self, Vector3 c, Vector3 h, float maxTop, Rigidbody body = null)
        {
            float ground = 0f;
            foreach (Collider o in LiveColliders())
            {
                Vector3 min, max;
                if (!IsSolidOther(o, self, body) || !o.GetWorldBox(out min, out max)) continue;
                if (max.y > maxTop || max.y <= ground) continue;
                if (c.x - h.x < max.x && c.x + h.x > min.x && c.z - h.z < max.z && c.z + h.z > min.z) ground = max.y;
            }
            return ground;
        }

        // True if a character controller's box at centre c would run into a solid collider (not another controller)
        // that rises above stepTop and that it does not already overlap.
        internal static bool BlocksSideways(CharacterController self, Vector3 c, Vector3 h, float stepTop)
        {
            Vector3 smin, smax;
            self.GetWorldBox(out smin, out smax);
            foreach (Collider o in LiveColliders())
            {
                Vector3 min, max;
                if (!IsSolidOther(o, self, null) || !o.GetWorldBox(out min, out max)) continue;
                if (max.y <= stepTop + 0.001f) continue;
                if (Overlap(c - h, c + h, min, max) && !Overlap(smin, smax, min, max)) return true;
            }
            return false;
        }

        // Union of the solid colliders' boxes that belong to a body (on it or its children).
        internal static bool BodyBox(Rigidbody body, out Vector3 min, out Vector3 max)
        {
            min = max = Vector3.zero;
            bool any = false;
            foreach (Collider c in body.GetComponentsInChildren<Collider>())
            {
                Vector3 cmin, cmax;
                if (!c.IsLive || c.isTrigger || !c.GetWorldBox(out cmin, out cmax)) continue;
                if (!any) { min = cmin; max = cmax; any = true; }
                else { min = Vector3.Min(min, cmin); max = Vector3.Max(max, cmax); }
            }
            return any;
        }

        // A pair reports trigger messages when one is a trigger and one moves (a rigid body or a character
        // controller); colliders of one body do not meet each other.
        static bool CanTrigger(Collider a, Rigidbody ra, Collider b, Rigidbody rb)
        {
            if (!a.isTrigger && !b.isTrigger) return false;
            if (ra != null && ReferenceEquals(ra, rb)) return false;
            return ra != null || rb != null || a is CharacterController || b is CharacterController;
        }

        // A pair of solid colliders meets when one of them belongs to a moving (not kinematic) rigid body; colliders of one
        // body do not meet each other.
        static bool CanCollide(Collider a, Rigidbody ra, Collider b, Rigidbody rb)
        {
            if (a.isTrigger || b.isTrigger) return false;
            if (ra != null && ReferenceEquals(ra, rb)) return false;
            return ra != null && !ra.isKinematic || rb != null && !rb.isKinematic;
        }

        static void Send(Collider to, string message, Collider other)
        {
            if (to && to.gameObject.activeInHierarchy)
                to.gameObject.SendMessage(message, other, SendMessageOptions.DontRequireReceiver);
        }

        internal static void Step()
        {
            foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody>())
                if (body) body.Step(Time.fixedDeltaTime);

            List<Collider> live = new List<Collider>();
            List<Rigidbody> bodies = new List<Rigidbody>();
            List<Vector3> mins = new List<Vector3>(), maxs = new List<Vector3>();
            foreach (Collider c in LiveColliders())
            {
                Vector3 min, max;
                if (!c.GetWorldBox(out min, out max)) continue;
                live.Add(c); bodies.Add(c.attachedRigidbody); mins.Add(min); maxs.Add(max);
            }
            HashSet<Pair> now = new HashSet<Pair>(new PairComparer());
            HashSet<Pair> meeting = new HashSet<Pair>(new PairComparer());
            int[] order = new int[live.Count];
            for (int i = 0; i < order.Length; i++) order[i] = i;
            System.Array.Sort(order, (x, y) => mins[x].x.CompareTo(mins[y].x));
            for (int oi = 0; oi < order.Length; oi++)
                for (int oj = oi + 1; oj < order.Length && mins[order[oj]].x <= maxs[order[oi]].x; oj++)
                {
                    int i = order[oi], j = order[oj];
                    if (!Overlap(mins[i], maxs[i], mins[j], maxs[j])) continue;
                    HashSet<Pair> set = CanTrigger(live[i], bodies[i], live[j], bodies[j]) ? now : CanCollide(live[i], bodies[i], live[j], bodies[j]) ? meeting : null;
                    if (set == null) continue;
                    HashSet<Pair> last = set == now ? touching : contacts;
                    if (!last.Contains(new Pair(live[j], live[i]))) set.Add(new Pair(live[i], live[j])); else set.Add(new Pair(live[j], live[i]));
                }
            HashSet<Pair> before = touching;
            touching = now;
            foreach (Pair p in before)
                if (!now.Contains(p)) { Send(p.a, "OnTriggerExit", p.b); Send(p.b, "OnTriggerExit", p.a); }
            foreach (Pair p in now)
            {
                if (!p.a.IsLive || !p.b.IsLive) continue;
                string message = before.Contains(p) ? "OnTriggerStay" : "OnTriggerEnter";
                Send(p.a, message, p.b);
                if (p.a.IsLive && p.b.IsLive) Send(p.b, message, p.a);
            }
            HashSet<Pair> met = contacts;
            contacts = meeting;
            foreach (Pair p in meeting)
            {
                if (met.Contains(p) || !p.a.IsLive || !p.b.IsLive) continue;
                // Both sides hear of the contact, even if the first one's script switches its collider off.
                Collision toA = new Collision { collider = p.b }, toB = new Collision { collider = p.a };
                SendCollision(p.a, toA);
                SendCollision(p.b, toB);
            }
        }

        static void SendCollision(Collider to, Collision collision)
        {
            if (to && to.gameObject.activeInHierarchy)
                to.gameObject.SendMessage("OnCollisionEnter", collision, SendMessageOptions.DontRequireReceiver);
        }
    }
}
