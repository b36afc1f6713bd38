// Stand-in for the Unity engine: lights, projectors, flares, fog and ambient settings, reflection probes, terrain, wind and cloth (they hold their state; nothing is lit or simulated).
using UnityEngine.Rendering;

namespace UnityEngine
{
    /// <summary>
    /// RenderSettings is the only class here with behaviour: its static constructor sets the
    /// defaults and registers them as a reset system, so each player-loop reset puts fog, ambient
    /// colours and skybox back, whereas Unity loads these settings with each scene.
    /// </summary>
    public enum LightShadows { None, Hard, Soft }

    public class Light : Behaviour
    {
        public float intensity { get; set; } = 1f;
        public float bounceIntensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
        public Color color { get; set; } = Color.white;
        public LightShadows shadows { get; set; } = LightShadows.None;
        public float shadowStrength { get; set; } = 1f;
    }

    public class Projector : Behaviour
    {
        public float farClipPlane { get; set; } = 100f;
        public float fieldOfView { get; set; } = 60f;
    }

    public class LensFlare : Behaviour { }

    public static class RenderSettings
    {
        static RenderSettings() { Defaults(); PlayerLoop.AddResetSystem(Defaults); }

        public static bool fog { get; set; }
        public static Color fogColor { get; set; }
        public static float fogDensity { get; set; }
        public static float fogStartDistance { get; set; }
        public static float fogEndDistance { get; set; }
        public static Color ambientSkyColor { get; set; }
        public static Color ambientEquatorColor { get; set; }
        public static Color ambientGroundColor { get; set; }
        public static Material skybox { get; set; }

        static void Defaults()
        {
            fog = false;
            fogColor = new Color(0.5f, 0.5f, 0.5f, 1f);
            fogDensity = 0.01f;
            fogStartDistance = 0f;
            fogEndDistance = 300f;
            ambientSkyColor = new Color(0.212f, 0.227f, 0.259f, 1f);
            ambientEquatorColor = new Color(0.114f, 0.125f, 0.133f, 1f);
            ambientGroundColor = new Color(0.047f, 0.043f, 0.035f, 1f);
            skybox = null;
        }
    }

    public class ReflectionProbe : Behaviour
    {
        public ReflectionProbeMode mode { get; set; } = ReflectionProbeMode.Baked;
        public ReflectionProbeRefreshMode refreshMode { get; set; } = ReflectionProbeRefreshMode.OnAwake;
    }

    public class Terrain : Behaviour
    {
        public bool drawHeightmap { get; set; } = true;
        public bool drawTreesAndFoliage { get; set; } = true;
        public float treeDistance { get; set; } = 5000f;
        public float treeBillboardDistance { get; set; } = 50f;
        public float treeCrossFadeLength { get; set; } = 5f;
    }

    public class WindZone : Component
    {
        public float windMain { get; set; } = 1f;
        public float windTurbulence { get; set; } = 1f;
    }

    // The scripts only copy these from one cloth to another.
    public struct ClothSkinningCoefficient { }
    public struct ClothSphereColliderPair { }

    // Cloth is not simulated: its settings hold their values.
    public class Cloth : Component
    {
        public bool enabled { get; set; } = true;
        public bool enableContinuousCollision { get; set; } = true;
        public float useContinuousCollision { get; set; }
        public float useVirtualParticles { get; set; } = 1f;
        public float clothSolverFrequency { get; set; } = 120f;
        public float solverFrequency { get => clothSolverFrequency; set => clothSolverFrequency = value; }
        public float bendingStiffness { get; set; } = 1f;
        public float stretchingStiffness { get; set; } = 1f;
        public float damping { get; set; }
        public float friction { get; set; } = 0.5f;
        public float collisionMassScale { get; set; }
        public float sleepThreshold { get; set; } = 0.1f;
        public bool useGravity { get; set; } = true;
        public float worldAccelerationScale { get; set; } = 1f;
        public float worldVelocityScale { get; set; } = 0.5f;
        public Vector3 externalAcceleration { get; set; }
        public Vector3 randomAcceleration { get; set; }
        public ClothSkinningCoefficient[] coefficients { get; set; } = new ClothSkinningCoefficient[0];
        public CapsuleCollider[] capsuleColliders { get; set; } = new CapsuleCollider[0];
        public ClothSphereColliderPair[] sphereColliders { get; set; } = new ClothSphereColliderPair[0];
    }
}
