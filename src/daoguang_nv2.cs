/*
 * Shows the two weapon trails of ren only for some attacks while PersonAnimation_nv2 is in attack.
 * dg(true) runs only when PersonAttack_nv2's state is none of miss, attack1 through attack5 and
 * kongattack1, and every other case hides the trails. dg uses pdcc and pdcc1 as latches, so
 * Activate and Deactivate run once per change.
 */
using UnityEngine;

public class daoguang_nv2 : MonoBehaviour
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
		if (ren.GetComponent<PersonAnimation_nv2>().state != PersonAnimation_nv2.Hero_State.attack)
		{
			dg (false);
			daoguang1.SetActive(false);
			daoguang2.SetActive(false);
		}

		if (ren.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack)
		{
			if (ren.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.miss&&
				ren.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack1&&
				ren.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack2&&
				ren.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack3&&
				ren.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack4&&
				ren.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack5&&
				ren.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.kongattack1)
			{
				dg (true);
			}
			else
			{
				dg (false);
				// These SetActive(false) calls repeat what a first dg(false) does, so the objects
				// stay hidden on frames where dg is already latched off.
				daoguang1.SetActive(false);
				daoguang2.SetActive(false);
			}
		}
	}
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
				daoguang1.SetActive(true);
				daoguang2.SetActive(true);
				daoguang1.GetComponent<Xft_cc.XWeaponTrail_cc> ().Activate();
				daoguang2.GetComponent<Xft_cc.XWeaponTrail_cc> ().Activate();
			}
		}
	}
}
