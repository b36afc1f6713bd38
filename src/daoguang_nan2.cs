/*
 * Shows the two weapon trails of the character in ren only during set time windows of its attack
 * clips. Update turns the trails off whenever PersonAnimation_nan2 is not in attack. In attack it
 * checks the clips in a fixed order and turns the trails on while the first playing clip's time is
 * strictly inside its window. dg applies a change only on a transition, so Activate and Deactivate
 * are not repeated every frame.
 */
using UnityEngine;

public class daoguang_nan2 : MonoBehaviour
{
	public GameObject ren;
	public GameObject daoguang1;
	public GameObject daoguang2;
	bool pdcc = false;
	bool pdcc1 = false;
	void Start()
	{

	}
	void Update()
	{
		// Forcing SetActive(false) after dg keeps the trail objects hidden even when dg is already
		// latched off.
		if (ren.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.attack)
		{
			dg (false);                     
			daoguang1.SetActive(false);
			daoguang2.SetActive(false);
		}

		// If the state is attack but none of the listed clips is playing, dg is not called and the
		// trails keep their last state.
		if (ren.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.attack)
		{
			if (ren.GetComponent<Animation>().IsPlaying("putonggongji01"))
			{
				// Windows are in seconds of AnimationState.time with exclusive ends:
				// putonggongji01 at 0.3 turns the trails on, and at 0.55 turns them off.
				if(ren.GetComponent<Animation>()["putonggongji01"].time >0.25f&&ren.GetComponent<Animation>()["putonggongji01"].time<0.55f)
				{
					dg (true);
				}
				else
				{
					dg (false);
				}
			}
			else if (ren.GetComponent<Animation>().IsPlaying("putonggongji02"))
			{
				if(ren.GetComponent<Animation>()["putonggongji02"].time >0.6f&&ren.GetComponent<Animation>()["putonggongji02"].time<1.6f)
				{
					dg (true);
				}
				else
				{
					dg (false);
				}
			}
			else if (ren.GetComponent<Animation>().IsPlaying("putonggongji03"))
			{
				if(ren.GetComponent<Animation>()["putonggongji03"].time >0.5f&&ren.GetComponent<Animation>()["putonggongji03"].time<1.3f)
				{
					dg (true);
				}
				else
				{
					dg (false);
				}
			}
			else if (ren.GetComponent<Animation>().IsPlaying("dimianhualijineng1"))
			{
				if(ren.GetComponent<Animation>()["dimianhualijineng1"].time >0.4f&&ren.GetComponent<Animation>()["dimianhualijineng1"].time<2.5f)
				{
					dg (true);
				}
				else
				{
					dg (false);
				}
			}
			else if (ren.GetComponent<Animation>().IsPlaying("dimianhuali2"))
			{
				if(ren.GetComponent<Animation>()["dimianhuali2"].time >0.2f&&ren.GetComponent<Animation>()["dimianhuali2"].time<1.8f)
				{
					dg (true);
				}
				else
				{
					dg (false);
				}
			}
			else if (ren.GetComponent<Animation>().IsPlaying("dimianzhongji1-3"))
			{
				if(ren.GetComponent<Animation>()["dimianzhongji1-3"].time >0.3f&&ren.GetComponent<Animation>()["dimianzhongji1-3"].time<0.5f)
				{
					dg (true);
				}
				else
				{
					dg (false);
				}
			}
			else if (ren.GetComponent<Animation>().IsPlaying("dimianshangtiao"))
			{
				if(ren.GetComponent<Animation>()["dimianshangtiao"].time >0.9f&&ren.GetComponent<Animation>()["dimianshangtiao"].time<1.1f)
				{
					dg (true);
				}
				else
				{
					dg (false);
				}
			}
			else if (ren.GetComponent<Animation>().IsPlaying("dazhao2")||ren.GetComponent<Animation>().IsPlaying("dazhao3"))
			{
				// dazhao2 and dazhao3 keep the trails on for the whole time they play.
				dg (true);
			}
			else if (ren.GetComponent<Animation>().IsPlaying("kongzhongputong1"))
			{
				if(ren.GetComponent<Animation>()["kongzhongputong1"].time >0.2f&&ren.GetComponent<Animation>()["kongzhongputong1"].time<0.6f)
				{
					dg (true);
				}
				else
				{
					dg (false);
				}
			}
			else if (ren.GetComponent<Animation>().IsPlaying("kongzhongputong2"))
			{
				if(ren.GetComponent<Animation>()["kongzhongputong2"].time >0.3f&&ren.GetComponent<Animation>()["kongzhongputong2"].time<0.6f)
				{
					dg (true);
				}
				else
				{
					dg (false);
				}
			}
			else if (ren.GetComponent<Animation>().IsPlaying("kongputonggongji3"))
			{
				if(ren.GetComponent<Animation>()["kongputonggongji3"].time >0.1f&&ren.GetComponent<Animation>()["kongputonggongji3"].time<1.6f)
				{
					dg (true);
				}
				else
				{
					dg (false);
				}
			}

		}
	}
	/// <summary>
	/// pdcc marks the trails as already off and pdcc1 as already on; both start false, so the first
	/// call of either kind runs, and each switch clears the other flag.
	/// </summary>
	void dg(bool pd)
	{
		if (!pdcc) 
		{
			if (pd == false) 
			{
				pdcc = true;
				pdcc1 = false;
				daoguang1.GetComponent<Xft_cc.XWeaponTrail_cc> ().Deactivate();
				daoguang2.GetComponent<Xft_cc.XWeaponTrail_cc> ().Deactivate();
				daoguang1.SetActive(false);
				daoguang2.SetActive(false);
			}
		}
		if (!pdcc1) 
		{
			if (pd == true) 
			{
				pdcc1 = true;
				pdcc = false;
				// Objects are activated before Activate and deactivated only after Deactivate, so
				// the trail components are called while their objects are active.
				daoguang1.SetActive(true);
				daoguang2.SetActive(true);
				daoguang1.GetComponent<Xft_cc.XWeaponTrail_cc> ().Activate();
				daoguang2.GetComponent<Xft_cc.XWeaponTrail_cc> ().Activate();
			}
		}
	}
}
