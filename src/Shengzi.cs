using UnityEngine;

/// <summary>
/// The rope thrown by the nv2 heroine. suozhu is set once its head has caught an enemy, which
/// tells PersonAttack_nv2 to pull the heroine in; it clears when the rope object goes away.
/// </summary>
public class Shengzi : MonoBehaviour
{
	public static bool suozhu;//绳子是否锁住目标

	void OnTriggerEnter(Collider other)
	{
		string n = other.gameObject.name;
		if (n != "qy" && n != "fj" && n != "lh" && n != "welnetro" && (other.gameObject.GetComponent<CharacterController>() != null || n.StartsWith("hit_")))
		{
			suozhu = true;
		}
	}

	void OnDisable()
	{
		suozhu = false;
	}
}
