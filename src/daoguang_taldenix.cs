/*
 * Shows the trail objects daoguang1 and daoguang2 only inside fixed time windows of five attack
 * clips on ren, read each frame from TaldenixAnimation, TaldenixHit and Animation. dg switches the
 * trails through the pdcc and pdcc1 latches, so the XWeaponTrail_cc Activate and Deactivate calls
 * fire once per change. tuowei is switched on only inside the gongji06 window.
 */
using UnityEngine;

public class daoguang_taldenix : MonoBehaviour
{
    public GameObject ren;
    public GameObject daoguang1;
    public GameObject daoguang2;
    public GameObject tuowei;

    /// <summary>
    /// pdcc is set after a switch-off and pdcc1 after a switch-on. Each one is cleared when the
    /// opposite switch happens.
    /// </summary>
    bool pdcc;
    bool pdcc1;

    // Use this for initialization
    void Start()
    {
        // Registers this object with TaldenixHit, so ren must carry TaldenixHit when Start runs.
        ren.GetComponent<TaldenixHit>().daoguang = this.gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        // Any one of these conditions forces the trails and tuowei off and skips the clip checks.
        // Life must be at least 35 to pass. The SetActive(false) calls below repeat on every frame
        // this branch is taken.
        if (ren.GetComponent<TaldenixAnimation>().state != TaldenixAnimation.Hero_State.attack  || ren.GetComponent<TaldenixHit>().life < 35
            ||  ralretix.NetMgr.isNetGame || zhuangtai.cjname == "sence_zhulindaroubo")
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
        if(ren.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.attack)
        {
            if (ren.GetComponent<Animation>().IsPlaying("gongji01"))
            {
                // The windows are exclusive at both ends. For example, gongji01 at time 0.9 calls
                // dg(true), and at exactly 1.1 it calls dg(false). Clips are tested in order, so
                // the first one found playing wins.
                if (ren.GetComponent<Animation>()["gongji01"].time > 0.85f && ren.GetComponent<Animation>()["gongji01"].time <1.1f )
                {
                    dg(true);
                }
                else
                {
                    dg(false);
                }
            }
            else if (ren.GetComponent<Animation>().IsPlaying("gongji02"))
            {
                if (ren.GetComponent<Animation>()["gongji02"].time > 0.7f && ren.GetComponent<Animation>()["gongji02"].time < 1.6f)
                {
                    dg(true);
                }
                else
                {
                    dg(false);
                }
            }
            else if (ren.GetComponent<Animation>().IsPlaying("gongji04"))
            {
                if (ren.GetComponent<Animation>()["gongji04"].time > 0.4f && ren.GetComponent<Animation>()["gongji04"].time < 1f)
                {
                    dg(true);
                }
                else
                {
                    dg(false);
                }
            }
            else if (ren.GetComponent<Animation>().IsPlaying("gongji05"))
            {
                if (ren.GetComponent<Animation>()["gongji05"].time > 0.3f && ren.GetComponent<Animation>()["gongji05"].time < 0.7f)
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
                // This branch and the final else are the only places in the clip checks that touch
                // tuowei. Switching straight from gongji06 into another listed clip leaves tuowei
                // as it was until one of them runs.
                if (ren.GetComponent<Animation>()["gongji06"].time > 0.3f && ren.GetComponent<Animation>()["gongji06"].time < 0.5f)
                {
                    dg(true);
                    if (tuowei)
                    {
                        tuowei.SetActive(true);
                    }
                }
                else
                {
                    dg(false);
                    if (tuowei)
                    {
                        tuowei.SetActive(false);
                    }
                }
            }
            else
            {
                dg(false);
                if (tuowei)
                {
                    tuowei.SetActive(false);
                }
            }          
        }
    }
    /// <summary>
    /// dg(false) acts only while pdcc is false, and dg(true) acts only while pdcc1 is false. Both
    /// start false, so the first call of either kind takes effect.
    /// </summary>
    public void dg(bool pd)
    {
        // Deactivate is called before SetActive(false), while the trail objects are still active.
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
            // The objects are made active before Activate is called on their trail components.
            daoguang1.SetActive(true);
            daoguang2.SetActive(true);
            daoguang1.GetComponent<Xft_cc.XWeaponTrail_cc>().Activate();
            daoguang2.GetComponent<Xft_cc.XWeaponTrail_cc>().Activate();
        }


    }


}
