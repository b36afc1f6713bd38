// Stand-in for the "Head Look Controller" example script: the look target, effect and bending settings hold their values; no bones are turned.
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class BendingSegment
{
    public float bendingMultiplier = 0.6f;
    public float maxAngleDifference = 30f;
    public float maxBendingAngle = 80f;
    public float responsiveness = 5f;

    internal BendingSegment Copy() => (BendingSegment)MemberwiseClone();
}

[System.Serializable]
public class NonAffectedJoints
{
    public float effect;

    internal NonAffectedJoints Copy() => (NonAffectedJoints)MemberwiseClone();
}

public class HeadLookController : MonoBehaviour
{
    // A scene sets these; the blank object starts with two of each (the scripts index 0 and 1).
    public BendingSegment[] segments = { new BendingSegment(), new BendingSegment() };
    public NonAffectedJoints[] nonAffectedJoints = { new NonAffectedJoints(), new NonAffectedJoints() };
    public Vector3 target = Vector3.zero;
    public float effect = 1f;

    // A copy gets its own segments and joints.
    internal override void OnCloned(Component original, Dictionary<Object, Object> map)
    {
        segments = System.Array.ConvertAll(segments, s => s?.Copy());
        nonAffectedJoints = System.Array.ConvertAll(nonAffectedJoints, j => j?.Copy());
    }
}
