using UnityEngine;

/// <summary>
/// Ragdoll switch of an enemy: use is true while its body is driven by physics (then no floor
/// blood is spawned under it). Setting use turns the child Rigidbodies from kinematic to
/// simulated.
/// </summary>
public class HeroPhysical : MonoBehaviour
{
	public bool use;//是否使用物理
	bool oldUse;

	void Update()
	{
		if (use == oldUse)
		{
			return;
		}
		oldUse = use;
		foreach (Rigidbody r in GetComponentsInChildren<Rigidbody>())
		{
			r.isKinematic = !use;
		}
	}
}
