// Stand-in for the Locomotion System's leg animator: its IK settings hold their values; no legs are posed.
using UnityEngine;

public class LegAnimator : MonoBehaviour
{
    public bool useIK;
    public float maxIKAdjustmentDistance = 0.5f;
    public float maxFootRotationAngle = 45f;
}
