// Stand-in for the Unity engine: navigation agents (the whole ground counts as nav mesh; paths are straight lines).
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        Vector3 m_Destination;
        bool m_HasPath;
        public float angularSpeed { get; set; } = 120f;
        public float stoppingDistance { get; set; }

        public float speed { get; set; } = 3.5f;
        /// <summary>
        /// Stored but never read here: the agent moves at full speed at once, unlike Unity, which
        /// accelerates up to speed at this rate.
        /// </summary>
        public float acceleration { get; set; } = 8f;

        public bool isOnNavMesh => enabled && gameObject.activeInHierarchy;
        /// <summary>
        /// Always false here, unlike Unity, which gives true while the agent crosses an off-mesh
        /// link.
        /// </summary>
        public bool isOnOffMeshLink => false;
        public bool hasPath => m_HasPath;

        public float remainingDistance => m_HasPath ? Flat(m_Destination - transform.position).magnitude : 0f;

        static Vector3 Flat(Vector3 v) => new Vector3(v.x, 0f, v.z);

        public bool SetDestination(Vector3 target)
        {
            if (!isOnNavMesh) { Debug.LogError("\"SetDestination\" can only be called on an active agent that has been placed on a NavMesh."); return false; }
            m_Destination = target;
            m_HasPath = true;
            return true;
        }

        // One frame: walks straight (on its own height) towards the destination at speed, turning to face the way.
        internal void Advance(float dt)
        {
            if (!m_HasPath) return;
            Transform t = transform;
            Vector3 to = Flat(m_Destination - t.position);
            float dist = to.magnitude;
            if (dist <= Mathf.Max(stoppingDistance, 0.001f)) { m_HasPath = false; return; }
            float step = Mathf.Min(speed * dt, dist);
            t.position += to / dist * step;
            t.rotation = Quaternion.RotateTowards(t.rotation, Quaternion.LookRotation(to), angularSpeed * dt);
            if (dist - step <= Mathf.Max(stoppingDistance, 0.001f)) m_HasPath = false;
        }

        internal override void OnStandInDisable() { m_HasPath = false; }

#pragma warning disable CA2255 // registers the per-step system when the stand-ins load
        [System.Runtime.CompilerServices.ModuleInitializer]
#pragma warning restore CA2255
        internal static void Register() => PlayerLoop.AddUpdateSystem(Tick);

        static void Tick()
        {
            float dt = Time.deltaTime;
            foreach (NavMeshAgent a in Object.FindObjectsOfType<NavMeshAgent>())
            {
                if (a && a.enabled) a.Advance(dt);
            }
        }
    }
}
