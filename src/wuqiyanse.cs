/*
 * Each frame, drives the look of a weapon from the state of the character in ren. The two trail
 * objects are shown while that character's caozuo_nan1 or caozuo_nan2 component is enabled, and
 * are stopped and hidden otherwise. With caozuo_nan2 and a target, this renderer's material and
 * the daoguang_old tint follow the tier of lianjicc.pingfen. With caozuo_nan1, or with no target,
 * the base material and base tint are used.
 */
using UnityEngine;

public class wuqiyanse : MonoBehaviour {
    public Material old;//初始材质


    public Material s;//可升级
    public Material ss;//中间
    public Material sss;//漂亮的
    public GameObject daoguang;
    /// <summary>
    /// Shared material, so SetColor on it changes every renderer that uses it.
    /// </summary>
    public Material daoguang_old;
    public GameObject ren;
    public GameObject daoguang1;
    bool pds;//可升级
    bool pdss;
    bool pdsss;
    // Use this for initialization
    void Start () {
       
    }

    // Update is called once per frame
    void Update () {
        // caozuo_nan1 is tested first, so if ren carries both components, caozuo_nan2 is ignored.
        if(ren.GetComponent<caozuo_nan1>())//普通状态，重置光环
        {
            if(ren.GetComponent<caozuo_nan1>().enabled)//显示光环
            {
                daoguang.SetActive(true);
                daoguang1.SetActive(true);
               
            }
			else
			{
                // Deactivate is called on both trails while their objects are still active, and
                // only then are the objects hidden.
                daoguang1.GetComponent<Xft_cc.XWeaponTrail_cc>().Deactivate();
                daoguang.GetComponent<Xft_cc.XWeaponTrail_cc>().Deactivate();

                daoguang.SetActive(false);
                daoguang1.SetActive(false);
			}

            
        }
		else if(ren.GetComponent<caozuo_nan2>())//普通状态，重置光环
        {
            if(ren.GetComponent<caozuo_nan2>().enabled)//显示光环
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

        if (ren.GetComponent<caozuo_nan1>())//用于调整光环开启
        {
            // caozuo_nan1 never gets the tiered look; it is reset to the base every frame.
            gameObject.GetComponent<Renderer>().material = old;
            daoguang_old.SetColor("_TintColor", new Color(0.2266f, 0.2266f, 0.2266f, 0.5f));
        }
        else if (ren.GetComponent<caozuo_nan2>())
        {
           
            // ren must also carry PersonAnimation_nan2. pingfen above 40 up to 50 gives s, above
            // 50 up to 60 gives ss, and above 60 up to 80 gives sss. Values of 40 or less, or
            // above 80, fall through to old. For example, 55 with a target gives ss.
            if (lianjicc.pingfen > 40 && lianjicc.pingfen <= 50 && ren.GetComponent<PersonAnimation_nan2>().target_guai != null)
            {
                gameObject.GetComponent<Renderer>().material = s;
                daoguang_old.SetColor("_TintColor", new Color(0.0784f, 0.4117f, 0.4117f, 0.5f));
            }
            else if (lianjicc.pingfen > 50 && lianjicc.pingfen <= 60 && ren.GetComponent<PersonAnimation_nan2>().target_guai != null)
            {
                gameObject.GetComponent<Renderer>().material = ss;
                daoguang_old.SetColor("_TintColor", new Color(0.8f, 0.3058f, 0.3568f,0.7f));
            }
            else if (lianjicc.pingfen > 60 && lianjicc.pingfen <= 80 && ren.GetComponent<PersonAnimation_nan2>().target_guai != null)
            {
                gameObject.GetComponent<Renderer>().material = sss;
                daoguang_old.SetColor("_TintColor", new Color(0.8666f, 0.7411f, 0.4862f, 0.9f));
            }
            else
            {
                gameObject.GetComponent<Renderer>().material = old;
                daoguang_old.SetColor("_TintColor", new Color(0.2266f, 0.2266f, 0.2266f, 0.5f));
            }

            // Applied after the tiers, so with no target the base look is what remains for the
            // frame.
            if (ren.GetComponent<PersonAnimation_nan2>().target_guai == null)//没有怪时就不管
            {
                gameObject.GetComponent<Renderer>().material = old;
                daoguang_old.SetColor("_TintColor", new Color(0.2266f, 0.2266f, 0.2266f, 0.5f));
            }
        }
       

    }
}
