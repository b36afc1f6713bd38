/*
 * Shows the two weapon trails of ren while PersonAnimation_nv1 is in attack and PersonAttack_nv1
 * is in any state except miss, and hides them otherwise. dg latches with pdcc and pdcc1, so each
 * switch runs once per transition. Besides the objects, it also enables and disables the
 * XWeaponTrail_cc components.
 */
using UnityEngine;

public class daoguang_nv1 : MonoBehaviour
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
		if (ren.GetComponent<PersonAnimation_nv1>().state != PersonAnimation_nv1.Hero_State.attack)
		{
			dg (false);
			daoguang1.SetActive(false);
			daoguang2.SetActive(false);
		}

		if (ren.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.attack)
		{
			if (ren.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.miss)
			{
				dg (true);
			}
			else
			{
				dg (false);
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
				// The disabled components stay off even if the objects are reactivated; they are
				// enabled again before Activate when the trails switch back on.
				daoguang1.GetComponent<Xft_cc.XWeaponTrail_cc> ().enabled = false;
				daoguang2.GetComponent<Xft_cc.XWeaponTrail_cc> ().enabled = false;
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
				daoguang1.GetComponent<Xft_cc.XWeaponTrail_cc> ().enabled = true;
				daoguang2.GetComponent<Xft_cc.XWeaponTrail_cc> ().enabled = true;
				daoguang1.GetComponent<Xft_cc.XWeaponTrail_cc> ().Activate();
				daoguang2.GetComponent<Xft_cc.XWeaponTrail_cc> ().Activate();
			}
		}
	}
}
