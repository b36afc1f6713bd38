// Stand-in for Unity's Standard Assets image effects: each effect holds its settings; nothing is rendered.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public class PostEffectsBase : MonoBehaviour { }

    public class DepthOfField : PostEffectsBase
    {
        public Transform focalTransform;
    }

    public class SunShafts : PostEffectsBase
    {
        public float maxRadius = 0.75f;
        public int radialBlurIterations = 2;
        public float sunShaftIntensity = 1.15f;
        public Color sunThreshold = new Color(0.87f, 0.74f, 0.65f, 1f);
        public Color sunColor = Color.white;
    }

    public class GlobalFog : PostEffectsBase
    {
        public float startDistance;
    }

    public class MotionBlur : MonoBehaviour
    {
        public float blurAmount = 0.8f;
    }

    public class Bloom : PostEffectsBase { }

    /// <summary>The overlay the hit scripts flash: they find it by name and set intensity by reflection.</summary>
    public class ScreenOverlay : PostEffectsBase
    {
        public float intensity;
    }

    public class ColorCorrectionCurves : PostEffectsBase
    {
        public float saturation = 1f;
    }

    public class Tonemapping : PostEffectsBase
    {
        public float middleGrey = 0.1f;
    }
}
