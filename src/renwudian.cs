using UnityEngine;

/// <summary>
/// Quest points of a map, in order. An entry becomes null once its story object is destroyed,
/// so the first non-null entry is the current quest (ditu_tishi shows its hint).
/// </summary>
public class renwudian : MonoBehaviour
{
	public GameObject[] renwujuqing;//任务剧情点
}
