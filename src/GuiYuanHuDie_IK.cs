using UnityEngine;

/// <summary>
/// Marks the butterfly demon boss (the defeat screen picks its hint by this component).
/// </summary>
public class GuiYuanHuDie_IK : MonoBehaviour
{
}
