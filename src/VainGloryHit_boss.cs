using UnityEngine;

/// <summary>
/// Marks the Vainglory boss (the defeat screen picks its hint by this component).
/// </summary>
public class VainGloryHit_boss : MonoBehaviour
{
}
