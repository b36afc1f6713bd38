// Stand-in for Swift Shadows: the shadow component and the camera hook are present only (nothing is drawn).
using UnityEngine;

public class SwiftShadow : MonoBehaviour { }

namespace LostPolygon.SwiftShadows
{
    public class SS_CameraEvents : MonoBehaviour { }
}
