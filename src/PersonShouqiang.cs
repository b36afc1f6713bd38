using UnityEngine;

/// <summary>
/// Ranged-weapon state on the hero tagged Player: fjwuqi follows the equipped weapon
/// (zhuangtai.fjwuqi; 4 is the bow).
/// </summary>
public class PersonShouqiang : MonoBehaviour
{
	public int fjwuqi;//当前武器

	void Update()
	{
		fjwuqi = zhuangtai.fjwuqi;
	}
}
