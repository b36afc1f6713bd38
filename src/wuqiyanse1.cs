/*
 * Each frame, shows the two trail objects while the character in ren has an enabled caozuo_nv1 or
 * caozuo_nv2 component, and stops and hides them otherwise. It then sets the tint of the
 * daoguang_old material from the tier of lianjicc.pingfen, reading the target from the
 * PersonAnimation component that matches the control component. With no target, the base tint is
 * used. It never assigns a material to a renderer; only the shared tint changes.
 */
using UnityEngine;

public class wuqiyanse1 : MonoBehaviour
{
   
   
    public GameObject daoguang;
    /// <summary>
    /// Shared material asset, so its tint changes for every renderer that uses it.
    /// </summary>
    public Material daoguang_old;
    public GameObject ren;
    public GameObject daoguang1;
    bool pds;//可升级
    bool pdss;
    bool pdsss;
    // Use this for initialization
    void Start()
    {
       
    }

	// Update is called once per frame
	void Update()
	{
		// caozuo_nv1 is checked before caozuo_nv2, so it wins when both are present.
		if (ren.GetComponent<caozuo_nv1>())//普通状态，重置光环
		{
			if (ren.GetComponent<caozuo_nv1>().enabled)//显示光环
			{
				daoguang.SetActive(true);
				daoguang1.SetActive(true);
			}
			else
			{
                // Both trails are told to Deactivate before their objects are hidden.
                daoguang1.GetComponent<Xft_cc.XWeaponTrail_cc>().Deactivate();
                daoguang.GetComponent<Xft_cc.XWeaponTrail_cc>().Deactivate();

                daoguang.SetActive(false);
				daoguang1.SetActive(false);
			}


		}
		else if (ren.GetComponent<caozuo_nv2>())//普通状态，重置光环
		{
			if (ren.GetComponent<caozuo_nv2>().enabled)//显示光环
			{
				daoguang.SetActive(true);
				daoguang1.SetActive(true);

			}
			else
			{
                daoguang1.GetComponent<Xft_cc.XWeaponTrail_cc>().Deactivate();
                daoguang.GetComponent<Xft_cc.XWeaponTrail_cc>().Deactivate();
                daoguang.SetActive(false);
				daoguang1.SetActive(false);
			}
		}
        ////*******主角改光环

        if (ren.GetComponent<caozuo_nv1>())
        {
           
            // ren must carry PersonAnimation_nv1 alongside caozuo_nv1. Above 40 up to 50, above 50
            // up to 60, and above 60 up to 80 each get their own tint. For example, pingfen 45
            // with a target gets the first one, while 40 or less, or above 80, gets the base tint.
            if (lianjicc.pingfen > 40 && lianjicc.pingfen <= 50 && ren.GetComponent<PersonAnimation_nv1>().target_guai != null)
            {
               
                daoguang_old.SetColor("_TintColor", new Color(0.0784f, 0.4117f, 0.4117f, 0.5f));
            }
            else if (lianjicc.pingfen > 50 && lianjicc.pingfen <= 60 && ren.GetComponent<PersonAnimation_nv1>().target_guai != null)
            {
               
                daoguang_old.SetColor("_TintColor", new Color(0.8f, 0.3058f, 0.3568f, 0.7f));
            }
            else if (lianjicc.pingfen > 60 && lianjicc.pingfen <= 80 && ren.GetComponent<PersonAnimation_nv1>().target_guai != null)
            {
               
                daoguang_old.SetColor("_TintColor", new Color(0.8666f, 0.7411f, 0.4862f, 0.9f));
            }
            else
            {
                
                // Base tint; it is also reached whenever there is no target, since every tier
                // needs one.
                daoguang_old.SetColor("_TintColor", new Color(0.2266f, 0.2266f, 0.2266f, 0.5f));
            }

            // Runs after the tiers, so the base tint stands whenever no target is set.
            if (ren.GetComponent<PersonAnimation_nv1>().target_guai == null)//没有怪时就不管
            {
                daoguang_old.SetColor("_TintColor", new Color(0.2266f, 0.2266f, 0.2266f, 0.5f));
            }
        }
        else if (ren.GetComponent<caozuo_nv2>())
        {

            // Same tiers as the caozuo_nv1 branch, but the target is read through
            // PersonAnimation_nv2, which ren must carry with caozuo_nv2.
            if (lianjicc.pingfen > 40 && lianjicc.pingfen <= 50 && ren.GetComponent<PersonAnimation_nv2>().target_guai != null)
            {
               
                daoguang_old.SetColor("_TintColor", new Color(0.0784f, 0.4117f, 0.4117f, 0.5f));
            }
            else if (lianjicc.pingfen > 50 && lianjicc.pingfen <= 60 && ren.GetComponent<PersonAnimation_nv2>().target_guai != null)
            {
                daoguang_old.SetColor("_TintColor", new Color(0.8f, 0.3058f, 0.3568f, 0.7f));
            }
            else if (lianjicc.pingfen > 60 && lianjicc.pingfen <= 80 && ren.GetComponent<PersonAnimation_nv2>().target_guai != null)
            {
                daoguang_old.SetColor("_TintColor", new Color(0.8666f, 0.7411f, 0.4862f, 0.9f));
            }
            else
            {
                daoguang_old.SetColor("_TintColor", new Color(0.2266f, 0.2266f, 0.2266f, 0.5f));
            }

            // With no target, this frame keeps the base tint.
            if (ren.GetComponent<PersonAnimation_nv2>().target_guai == null)//没有怪时就不管
            {
                daoguang_old.SetColor("_TintColor", new Color(0.2266f, 0.2266f, 0.2266f, 0.5f));
            }
        }


    }
}
