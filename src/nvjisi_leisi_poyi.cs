using UnityEngine;

/// <summary>
/// Outfit wear of the heroine's costume model (this object is a child of the hero). While the
/// hero is in the hit state during a heavy blow (PersonAttack_nan1.dazhong), timecc builds up;
/// past 8 the cloth switches to its worn material. timecc is static and is reset to 0 on
/// revive, on the outfit switch and by an instance under fj at Start.
/// </summary>
public class nvjisi_leisi_poyi : MonoBehaviour
{
	public GameObject yifu;//衣服
	public Material cloth_wanzheng;//完整
	public Material cloth_broke;//破损
	public static float timecc = 0;

	void Start()
	{
		if (transform.parent != null && transform.parent.name == "fj")
		{
			timecc = 0;
		}
	}

	void Update()
	{
		GameObject ren = transform.parent != null ? transform.parent.gameObject : null;
		if (ren != null && ren.GetComponent<PersonAnimation_nan1>() && ren.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && PersonAttack_nan1.dazhong)
		{
			timecc += Time.deltaTime * 2.58f;
		}
		if (yifu == null || yifu.GetComponent<SkinnedMeshRenderer>() == null)
		{
			return;
		}
		Material m = timecc > 8 ? cloth_broke : cloth_wanzheng;
		if (m != null)
		{
			yifu.GetComponent<SkinnedMeshRenderer>().material = m;
		}
	}
}
