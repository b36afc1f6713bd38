// Stand-in for the Unity engine: rigid bodies.
namespace UnityEngine
{
    /// <summary>
    /// Rigid bodies take gravity and forces in a fixed step; unlike Unity, their only contact
    /// response is lifting the body onto a surface found below it, so bodies and walls never push
    /// one another sideways or from above.
    /// </summary>
    public enum ForceMode { Force = 0, Impulse = 1, VelocityChange = 2, Acceleration = 5 }

    public class Rigidbody : Component
    {
        public float mass { get; set; } = 1f;
        public bool useGravity { get; set; } = true;
        internal Vector3 angularVelocity;
        internal bool sleeping;

        Vector3 m_Velocity;
        public Vector3 velocity { get => m_Velocity; set { m_Velocity = value; sleeping = false; } }
        public bool isKinematic { get; set; }
        public bool freezeRotation { get; set; }

        static Vector3 Change(Vector3 amount, ForceMode mode, float mass)
        {
            switch (mode)
            {
                case ForceMode.Force: return amount * (Time.fixedDeltaTime / mass);
                case ForceMode.Acceleration: return amount * Time.fixedDeltaTime;
                case ForceMode.Impulse: return amount / mass;
                default: return amount;
            }
        }

        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force)
        {
            if (isKinematic) return;
            velocity += Change(force, mode, mass);
        }

        public void AddRelativeTorque(Vector3 torque, ForceMode mode = ForceMode.Force)
        {
            if (isKinematic) return;
            // Unity divides torque by the inertia tensor; this stub divides it by the mass.
            angularVelocity += Change(transform.rotation * torque, mode, mass);
            sleeping = false;
        }

        // Pushes away from the explosion centre (lowered by upwardsModifier), falling off linearly to zero at the radius.
        public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier = 0f, ForceMode mode = ForceMode.Force)
        {
            if (isKinematic) return;
            Vector3 from = explosionPosition - new Vector3(0f, upwardsModifier, 0f);
            Vector3 d = transform.position - from;
            float dist = (transform.position - explosionPosition).magnitude;
            if (explosionRadius > 0f && dist > explosionRadius) return;
            float scale = explosionRadius > 0f ? 1f - dist / explosionRadius : 1f;
            Vector3 dir = d.sqrMagnitude > 0f ? d.normalized : Vector3.up;
            AddForce(dir * (explosionForce * scale), mode);
        }

        public void Sleep() { sleeping = true; m_Velocity = Vector3.zero; angularVelocity = Vector3.zero; }
        public void WakeUp() { sleeping = false; }
        public bool IsSleeping() => sleeping;

        // One fixed step: gravity, motion, rest on the ground, sleep when still.
        internal void Step(float dt)
        {
            if (isKinematic || sleeping || !gameObject.activeInHierarchy) return;
            if (useGravity) m_Velocity += Physics.gravity * dt;
            Transform t = transform;
            Vector3 pos = t.position + m_Velocity * dt;
            Vector3 min, max;
            bool hasBox = PhysicsWorld.BodyBox(this, out min, out max);
            Vector3 shift = pos - t.position;
            float foot = hasBox ? min.y + shift.y : pos.y;
            Vector3 h = hasBox ? (max - min) * 0.5f : Vector3.zero;
            Vector3 c = hasBox ? (min + max) * 0.5f + shift : pos;
            float ground = PhysicsWorld.GroundBelow(null, c, h, foot - shift.y + 0.05f, this);
            bool onGround = false;
            if (foot <= ground)
            {
                pos.y += ground - foot;
                if (m_Velocity.y < 0f) m_Velocity.y = 0f;
                // On the ground, sideways speed decays at a fixed 5 per second, with no regard to
                // physics materials as Unity's contact friction would have.
                m_Velocity.x *= Mathf.Max(0f, 1f - 5f * dt);
                m_Velocity.z *= Mathf.Max(0f, 1f - 5f * dt);
                angularVelocity *= Mathf.Max(0f, 1f - 5f * dt);
                onGround = true;
            }
            t.position = pos;
            if (!freezeRotation && angularVelocity != Vector3.zero)
            {
                t.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * Mathf.Rad2Deg * dt, angularVelocity.normalized) * t.rotation;
                angularVelocity *= Mathf.Max(0f, 1f - 0.05f * dt);
            }
            if (onGround && m_Velocity.sqrMagnitude < 0.0025f && angularVelocity.sqrMagnitude < 0.0025f) Sleep();
        }
    }
}
