/*
 * Shows two weapon-trail objects, plus an optional tuowei object, only inside set time windows of
 * ren's attack clips. Update finds which clip is playing and where it is, then passes true or
 * false to dg. dg switches the XWeaponTrail_cc components only when the requested state differs
 * from the last one.
 */
using UnityEngine;
using Xft_cc;

public class daoguang_zlx : MonoBehaviour {

	public GameObject ren;
	public GameObject daoguang1;
	public GameObject daoguang2;
	public GameObject tuowei;

	// Use this for initialization
	void Start () {
		// Registers this object on ren's ZlxHit through its daoguang field.
		ren.GetComponent<ZlxHit>().daoguang=gameObject;
	}
	/// <summary>
	/// Edge flags for dg: pdcc marks trails already off and pdcc1 already on; both start false, so
	/// the first call of either kind takes effect.
	/// </summary>
	bool pdcc;
	bool pdcc1;
	// Update is called once per frame
	void Update () {

		// Outside attack, below 35 life, or in a network game, the trails are hidden; daoguang1
		// and daoguang2 are also deactivated directly on every such frame, apart from dg's flags.
		if(ren.GetComponent<ZlxAnimation>().state!=ZlxAnimation.Hero_State.attack||ren.GetComponent<ZlxHit>().life<35||ralretix.NetMgr.isNetGame)
		{
			dg(false);
			daoguang1.SetActive(false);
			daoguang2.SetActive(false);
			if(tuowei)
			{
				tuowei.SetActive(false);
			}
			return;
		}
		

		if(ren.GetComponent<ZlxAnimation>().state==ZlxAnimation.Hero_State.attack)
		{
			// Each clip has its own window in clip seconds; for example, gongji01 at 0.6 s lies
			// inside 0.49 to 0.9, so dg(true) runs, while at 0.95 s dg(false) runs.
			if(ren.GetComponent<Animation>().IsPlaying("gongji01"))
			{
				if(ren.GetComponent<Animation>()["gongji01"].time>0.49f&&ren.GetComponent<Animation>()["gongji01"].time<0.9f)
				{
					dg(true);
				}
				else
				{
					dg(false);
				}
			}
			else if(ren.GetComponent<Animation>().IsPlaying("gongji02"))
			{
				if(ren.GetComponent<Animation>()["gongji02"].time>0.25f&&ren.GetComponent<Animation>()["gongji02"].time<1.6f)
				{
					
					dg(true);
				}
				else
				{
					dg(false);
				}
			}
			else if(ren.GetComponent<Animation>().IsPlaying("gongji03"))
			{
				if(ren.GetComponent<Animation>()["gongji03"].time>0.3f&&ren.GetComponent<Animation>()["gongji03"].time<1.33f)
				{
					
					dg(true);
				}
				else
				{
					dg(false);
				}
			}
			else if(ren.GetComponent<Animation>().IsPlaying("gongji05"))
			{
				if(ren.GetComponent<Animation>()["gongji05"].time>0.49f&&ren.GetComponent<Animation>()["gongji05"].time<0.9f)
				{
					dg(true);
				}
				else
				{
					dg(false);
				}
			}
			else if(ren.GetComponent<Animation>().IsPlaying("gongji06"))
			{
				// gongji06 is the only clip that also shows tuowei, during its short 0.3 to 0.5 s
				// window.
				if(ren.GetComponent<Animation>()["gongji06"].time>0.3f&&ren.GetComponent<Animation>()["gongji06"].time<0.5f)
				{
					dg(true);
					if(tuowei)
					{
						tuowei.SetActive(true);
					}
				}
				else
				{
					dg(false);
					if(tuowei)
					{
						tuowei.SetActive(false);
					}
				}
			}
			else if(ren.GetComponent<Animation>().IsPlaying("gongji10"))
			{
				if(ren.GetComponent<Animation>()["gongji10"].time>0.43f&&ren.GetComponent<Animation>()["gongji10"].time<2.6f)
				{
					dg(true);
				}
				else
				{
					dg(false);
				}
			}
			else if(ren.GetComponent<Animation>().IsPlaying("gongji11"))
			{
				if(ren.GetComponent<Animation>()["gongji11"].time>0f&&ren.GetComponent<Animation>()["gongji11"].time<2.4f)
				{
					dg(true);
				}
				else
				{
					dg(false);
				}
			}
			else if(ren.GetComponent<Animation>().IsPlaying("gongji12"))
			{
				if(ren.GetComponent<Animation>()["gongji12"].time>0f&&ren.GetComponent<Animation>()["gongji12"].time<2.5f)
				{
					dg(true);
				}
				else
				{
					dg(false);
				}
			}
			else if(ren.GetComponent<Animation>().IsPlaying("fangfan"))
			{
				if(ren.GetComponent<Animation>()["fangfan"].time>0.3f&&ren.GetComponent<Animation>()["fangfan"].time<1.05f)
				{
					dg(true);
				}
				else
				{
					dg(false);
				}
			}
			else
			{
				// In the attack state but with none of the listed clips playing, the trails and
				// tuowei are hidden.
				dg(false);
				if(tuowei)
				{
					tuowei.SetActive(false);
				}
			}
		}

	}
	public void dg(bool pd)
	{
		// Turning off deactivates the trails before disabling their objects, and turning on
		// enables the objects before activating the trails; repeated calls with the same value do
		// nothing until the other value arrives.
		if(!pdcc&&pd==false)
		{
			pdcc=true;
			pdcc1=false;
			
			daoguang1.GetComponent<XWeaponTrail_cc>().Deactivate();
			daoguang2.GetComponent<XWeaponTrail_cc>().Deactivate();
			
			daoguang1.SetActive(false);
			daoguang2.SetActive(false);
		}
		
		if(!pdcc1&&pd==true)
		{
			pdcc1=true;
			pdcc=false;
			
			daoguang1.SetActive(true);
			daoguang2.SetActive(true);
			
			daoguang1.GetComponent<XWeaponTrail_cc>().Activate();
			daoguang2.GetComponent<XWeaponTrail_cc>().Activate();
		}
	}
}
