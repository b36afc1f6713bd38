/*
 * Turns the trail objects daoguang1 and daoguang2 on only inside fixed time windows of the
 * gongji05, gongji06 and gongji07 clips on ren, and off otherwise. Each Update reads ren's
 * BTaldenixAnimation state, BTaldenixHit life and Animation clip times, then calls dg. dg uses
 * pdcc and pdcc1 as latches so that the XWeaponTrail_cc Activate and Deactivate calls run once per
 * switch and not every frame.
 */
using UnityEngine;

public class daoguang_Bxmy : MonoBehaviour
{
    public GameObject ren;
    public GameObject daoguang1;
    public GameObject daoguang2;
    public GameObject tuowei;

    bool pdcc;
    bool pdcc1;

    // Use this for initialization
    void Start()
    {
        // Registers this object with the hero's hit component so that component can reach the
        // trail holder; it runs in Start, so ren must already carry BTaldenixHit.
        ren.GetComponent<BTaldenixHit>().daoguang = this.gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        // Any one of these conditions switches everything off and skips the clip checks. A life of
        // 34 qualifies and 35 does not. Unlike the latched calls inside dg, the SetActive calls
        // below repeat on every frame this branch runs.
        if(ren.GetComponent<BTaldenixAnimation>().state != BTaldenixAnimation.Hero_State.attack  || ren.GetComponent<BTaldenixHit>().life<35
            || ralretix.NetMgr.isNetGame || zhuangtai.cjname== "sence_zhulindaroubo")
        {
            dg(false);
            daoguang1.SetActive(false);
            daoguang2.SetActive(false);
            if (tuowei)
            {
                tuowei.SetActive(false);
            }
            return;
        }
        if (ren.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.attack)
        {
            if (ren.GetComponent<Animation>().IsPlaying("gongji05"))
            {
                // Both bounds are exclusive. At time 0.6 the trails switch on, and at exactly 0.76
                // dg(false) turns them off. Clips are tested in this order, so the first one found
                // playing decides.
                if (ren.GetComponent<Animation>()["gongji05"].time > 0.56f && ren.GetComponent<Animation>()["gongji05"].time < 0.76f)
                {
                    dg(true);
                }
                else
                {
                    dg(false);
                }
            }
            else if (ren.GetComponent<Animation>().IsPlaying("gongji06"))
            {
                if (ren.GetComponent<Animation>()["gongji06"].time > 0.8f && ren.GetComponent<Animation>()["gongji06"].time < 1.2f)
                {
                    dg(true);
                }
                else
                {
                    dg(false);
                }
            }
            else if (ren.GetComponent<Animation>().IsPlaying("gongji07"))
            {
                if (ren.GetComponent<Animation>()["gongji07"].time > 0.7f && ren.GetComponent<Animation>()["gongji07"].time < 1.4f)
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
                dg(false);
            }
        }
    }
    /// <summary>
    /// Both latches start false, so the first call always acts. Example: calls with false, false,
    /// true, true, false deactivate, do nothing, activate, do nothing, then deactivate.
    /// </summary>
    public void dg(bool pd)
    {
        if (!pdcc && !pd)
        {
            pdcc = true;
            pdcc1 = false;
            daoguang1.GetComponent<Xft_cc.XWeaponTrail_cc>().Deactivate();
            daoguang2.GetComponent<Xft_cc.XWeaponTrail_cc>().Deactivate();
            daoguang1.SetActive(false);
            daoguang2.SetActive(false);
        }
        if (!pdcc1 && pd)
        {
            pdcc1 = true;
            pdcc = false;
            daoguang1.SetActive(true);
            daoguang2.SetActive(true);
            daoguang1.GetComponent<Xft_cc.XWeaponTrail_cc>().Activate();
            daoguang2.GetComponent<Xft_cc.XWeaponTrail_cc>().Activate();
        }


    }


}
