using UnityEngine;

/// <summary>
/// Marks the flower boss of the quest (the defeat screen picks its hint by this component).
/// </summary>
public class Hua_boss_renwu : MonoBehaviour
{
}
