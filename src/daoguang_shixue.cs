/*
 * Shows two weapon-trail effects while ren's ShixueAnimation is in attack and the playing clip's
 * time lies inside a window set for that clip; otherwise it hides them. The trails are also forced
 * off when ren's life is below 35, during a networked game, or in the scene whose name is compared
 * below. dg turns the requested state into edge-triggered Activate and Deactivate calls, so each
 * effect switches once per change rather than every frame.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xft_cc;
using ralretix;

public class daoguang_shixue : MonoBehaviour
{
	public GameObject ren;

	public GameObject daoguang1;

	public GameObject daoguang2;

	private bool pdcc;

	private bool pdcc1;

	private void Start()
	{
	}

	private void Update()
	{
		if (ren.GetComponent<ShixueAnimation>().state != ShixueAnimation.Hero_State.attack || ren.GetComponent<ShixueHit>().life < 35f || NetMgr.isNetGame || zhuangtai.cjname == "sence_zhulindaroubo")
		{
			dg(pd: false);
			daoguang1.SetActive(value: false);
			daoguang2.SetActive(value: false);
		}
		else
		{
			if (ren.GetComponent<ShixueAnimation>().state != ShixueAnimation.Hero_State.attack)
			{
				return;
			}
			// Clips are checked in this order, so if two listed clips play at once the earlier one
			// decides. Any other clip turns the trails off.
			if (ren.GetComponent<Animation>().IsPlaying("gongji01"))
			{
				if (ren.GetComponent<Animation>()["gongji01"].time > 0.85f && ren.GetComponent<Animation>()["gongji01"].time < 1.1f)
				{
					dg(pd: true);
				}
				else
				{
					dg(pd: false);
				}
			}
			else if (ren.GetComponent<Animation>().IsPlaying("gongji02"))
			{
				if (ren.GetComponent<Animation>()["gongji02"].time > 0.3f && ren.GetComponent<Animation>()["gongji02"].time < 1.9f)
				{
					dg(pd: true);
				}
				else
				{
					dg(pd: false);
				}
			}
			else if (ren.GetComponent<Animation>().IsPlaying("gongji04"))
			{
				if (ren.GetComponent<Animation>()["gongji04"].time > 0.4f && ren.GetComponent<Animation>()["gongji04"].time < 1f)
				{
					dg(pd: true);
				}
				else
				{
					dg(pd: false);
				}
			}
			else if (ren.GetComponent<Animation>().IsPlaying("gongji05"))
			{
				if (ren.GetComponent<Animation>()["gongji05"].time > 0.3f && ren.GetComponent<Animation>()["gongji05"].time < 0.7f)
				{
					dg(pd: true);
				}
				else
				{
					dg(pd: false);
				}
			}
			else if (ren.GetComponent<Animation>().IsPlaying("gongji06"))
			{
				if (ren.GetComponent<Animation>()["gongji06"].time > 0.3f && ren.GetComponent<Animation>()["gongji06"].time < 0.5f)
				{
					dg(pd: true);
				}
				else
				{
					dg(pd: false);
				}
			}
			else
			{
				dg(pd: false);
			}
		}
	}

	/// <summary>
	/// pdcc and pdcc1 record the last state applied, so repeated calls with the same value do
	/// nothing. For example, the calls true, true, false run Activate on the first call and
	/// Deactivate on the third.
	/// </summary>
	private void dg(bool pd)
	{
		if (!pdcc && !pd)
		{
			pdcc = true;
			pdcc1 = false;
			daoguang1.GetComponent<XWeaponTrail_cc>().Deactivate();
			daoguang2.GetComponent<XWeaponTrail_cc>().Deactivate();
			daoguang1.SetActive(value: false);
			daoguang2.SetActive(value: false);
		}
		if (!pdcc1 && pd)
		{
			pdcc1 = true;
			pdcc = false;
			daoguang1.SetActive(value: true);
			daoguang2.SetActive(value: true);
			daoguang1.GetComponent<XWeaponTrail_cc>().Activate();
			daoguang2.GetComponent<XWeaponTrail_cc>().Activate();
		}
	}
}
