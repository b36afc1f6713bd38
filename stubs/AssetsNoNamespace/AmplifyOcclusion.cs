// Stand-in for Amplify Occlusion: the effect holds its settings; nothing is rendered.
using UnityEngine;

public class AmplifyOcclusionBase : MonoBehaviour
{
    public enum PerPixelNormalSource { None, Camera }

    public PerPixelNormalSource PerPixelNormals = PerPixelNormalSource.None;
    public float Intensity = 1f;
    public float Radius = 1f;
    public int BlurPasses = 1;
}

public class AmplifyOcclusionEffect : AmplifyOcclusionBase { }
