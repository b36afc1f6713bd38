// Stand-in for Unity's Standard Assets water (the older version without a namespace): it holds its settings; nothing is rendered.
using UnityEngine;

public class Water : MonoBehaviour
{
    public enum WaterMode { Simple = 0, Reflective = 1, Refractive = 2 }

    public WaterMode m_WaterMode = WaterMode.Refractive;
    public int m_TextureSize = 256;
    public LayerMask m_ReflectLayers = -1;
}
