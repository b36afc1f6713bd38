// Stand-in for the Unity engine: colliders and the character controller.
namespace UnityEngine
{
    public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }

    public class Collider : Component
    {
        public bool enabled { get; set; } = true;
        public bool isTrigger { get; set; }

        internal Rigidbody attachedRigidbody => GetComponentInParent<Rigidbody>();

        // World-space axis-aligned box of the shape; false for shapes with no extent here (mesh, terrain).
        internal virtual bool GetWorldBox(out Vector3 min, out Vector3 max) { min = max = Vector3.zero; return false; }

        internal bool IsLive => this && enabled && gameObject.activeInHierarchy;

        internal override void OnAttached() { PhysicsWorld.Changed(); }
        internal override void OnStandInEnable() { PhysicsWorld.Changed(); }
        internal override void OnCloned(Component original, System.Collections.Generic.Dictionary<Object, Object> map) { PhysicsWorld.Changed(); }

        internal static float MaxAbs(Vector3 v) => Mathf.Max(Mathf.Abs(v.x), Mathf.Max(Mathf.Abs(v.y), Mathf.Abs(v.z)));
    }

    public class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = new Vector3(1f, 1f, 1f);

        /// <summary>
        /// Queries in this stub use the axis-aligned bounds of the rotated box, so a rotated box is
        /// hit over a larger volume than in Unity, which tests the oriented box itself.
        /// </summary>
        internal override bool GetWorldBox(out Vector3 min, out Vector3 max)
        {
            Matrix4x4 m = transform.localToWorldMatrix;
            Vector3 h = size * 0.5f, c = m.MultiplyPoint3x4(center);
            Vector3 e = new Vector3(
                Mathf.Abs(m.m00 * h.x) + Mathf.Abs(m.m01 * h.y) + Mathf.Abs(m.m02 * h.z),
                Mathf.Abs(m.m10 * h.x) + Mathf.Abs(m.m11 * h.y) + Mathf.Abs(m.m12 * h.z),
                Mathf.Abs(m.m20 * h.x) + Mathf.Abs(m.m21 * h.y) + Mathf.Abs(m.m22 * h.z));
            min = c - e;
            max = c + e;
            return true;
        }
    }

    public class SphereCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;

        /// <summary>
        /// The sphere is tested as its bounding cube here, unlike Unity, which tests the round
        /// shape.
        /// </summary>
        internal override bool GetWorldBox(out Vector3 min, out Vector3 max)
        {
            Vector3 c = transform.TransformPoint(center);
            float r = radius * MaxAbs(transform.lossyScale);
            min = c - new Vector3(r, r, r);
            max = c + new Vector3(r, r, r);
            return true;
        }
    }

    public class CapsuleCollider : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        public int direction { get; set; } = 1;

        internal override bool GetWorldBox(out Vector3 min, out Vector3 max)
        {
            Vector3 axis = direction == 0 ? Vector3.right : direction == 2 ? Vector3.forward : Vector3.up;
            Vector3 a = transform.TransformPoint(center + axis * Mathf.Max(0f, height * 0.5f - radius));
            Vector3 b = transform.TransformPoint(center - axis * Mathf.Max(0f, height * 0.5f - radius));
            float r = radius * MaxAbs(transform.lossyScale);
            min = Vector3.Min(a, b) - new Vector3(r, r, r);
            max = Vector3.Max(a, b) + new Vector3(r, r, r);
            return true;
        }
    }

    /// <summary>
    /// Ray casts, overlaps and contact messages never find this collider in this stub, unlike
    /// Unity, which tests the mesh.
    /// </summary>
    public class MeshCollider : Collider { }

    public class TerrainCollider : Collider { }

    public class CharacterController : Collider
    {
        public Vector3 center { get; set; }
        public float radius { get; set; } = 0.5f;
        public float height { get; set; } = 2f;
        /// <summary>
        /// Move never reads this in this stub, unlike Unity, where a slope steeper than this stops
        /// the controller.
        /// </summary>
        public float slopeLimit { get; set; } = 45f;
        public float stepOffset { get; set; } = 0.3f;
        public bool isGrounded { get; private set; }
        public Vector3 velocity { get; private set; }
        public CollisionFlags collisionFlags { get; private set; }

        // The capsule stays upright: half extents from radius and height, scaled like the transform.
        internal Vector3 HalfExtents
        {
            get
            {
                Vector3 s = transform.lossyScale;
                float r = radius * Mathf.Max(Mathf.Abs(s.x), Mathf.Abs(s.z));
                return new Vector3(r, Mathf.Max(height * 0.5f * Mathf.Abs(s.y), r), r);
            }
        }

        internal override bool GetWorldBox(out Vector3 min, out Vector3 max)
        {
            Vector3 c = transform.TransformPoint(center), h = HalfExtents;
            min = c - h;
            max = c + h;
            return true;
        }

        // Moves by motion; stops on the ground (plane y = 0 or the top of a solid collider below, skin width above it, stepping up
        // at most stepOffset) and against solid colliders it would newly run into from the side.
        public CollisionFlags Move(Vector3 motion)
        {
            if (!IsLive) return CollisionFlags.None;
            Transform t = transform;
            Vector3 start = t.position;
            CollisionFlags flags = CollisionFlags.None;
            Vector3 h = HalfExtents;
            Vector3 c0 = t.TransformPoint(center);
            float foot0 = c0.y - h.y;

            Vector3 flat = new Vector3(motion.x, 0f, motion.z);
            if (flat != Vector3.zero && PhysicsWorld.BlocksSideways(this, c0 + flat, h, foot0 + stepOffset))
            {
                flags |= CollisionFlags.Sides;
                Vector3 onlyX = new Vector3(motion.x, 0f, 0f), onlyZ = new Vector3(0f, 0f, motion.z);
                if (motion.x != 0f && !PhysicsWorld.BlocksSideways(this, c0 + onlyX, h, foot0 + stepOffset)) flat = onlyX;
                else if (motion.z != 0f && !PhysicsWorld.BlocksSideways(this, c0 + onlyZ, h, foot0 + stepOffset)) flat = onlyZ;
                else flat = Vector3.zero;
            }

            Vector3 c1 = c0 + flat + new Vector3(0f, motion.y, 0f);
            // The capsule rests Unity's default skin width (0.08) above what it stands on.
            float ground = PhysicsWorld.GroundBelow(this, c1, h, Mathf.Max(foot0, foot0 + motion.y) + stepOffset) + 0.08f;
            float foot1 = c1.y - h.y;
            if (motion.y <= 0f && foot1 <= ground + 0.001f || foot1 < ground)
            {
                c1.y = ground + h.y;
                flags |= CollisionFlags.Below;
            }
            t.position = start + (c1 - c0);
            float dt = Time.deltaTime;
            velocity = dt > 0f ? (t.position - start) / dt : Vector3.zero;
            collisionFlags = flags;
            isGrounded = (flags & CollisionFlags.Below) != 0;
            return flags;
        }
    }

    /// <summary>
    /// Carries only the other collider here, while Unity's Collision also gives contact points,
    /// relative velocity and impulse.
    /// </summary>
    public class Collision
    {
        public Collider collider { get; internal set; }
        public GameObject gameObject => collider != null ? collider.gameObject : null;
    }
}
