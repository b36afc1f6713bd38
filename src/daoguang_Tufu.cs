/*
 * Shows the two trail objects daoguang1 and daoguang2 only during set time windows of three attack
 * clips played on ren, and hides them at all other times. Start registers this object on ren's
 * TufuHit. Update picks true or false each frame and passes it to dg. dg keeps two flags so that
 * the trail components' Activate or Deactivate runs once per change of state rather than on every
 * frame.
 */
using System;
using Random = UnityEngine.Random;
using UnityEngine;
using ralretix;
// ReSharper disable All
public class daoguang_Tufu : MonoBehaviour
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
        // ren must carry a TufuHit, and Start gives it a reference to this object through its
        // daoguang field.
        ren.GetComponent<TufuHit>().daoguang = gameObject;
    }
    // Update is called once per frame
    void Update()
    {
        // Any one of these turns everything off and skips the clip checks: state not attack, life
        // below 35, a network game, or that one scene name.
        if (ren.GetComponent<TufuAnimation>().state != TufuAnimation.Hero_State.attack || ren.GetComponent<TufuHit>().life < 35 || NetMgr.isNetGame || zhuangtai.cjname == "sence_zhulindaroubo")
        {
            // This goes through dg's flags, so Deactivate runs once, while the SetActive(false)
            // calls below repeat every frame.
            dg(false);
            daoguang1.SetActive(false);
            daoguang2.SetActive(false);
            // tuowei may be left unassigned, and Unity's null check then skips it.
            if (tuowei)
            {
                tuowei.SetActive(false);
            }
            return;
        }
        if (ren.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.attack)
        {
            if (ren.GetComponent<Animation>().IsPlaying("gongji05"))
            {
                // The windows are open intervals of clip time in seconds, and the first playing
                // clip in this order wins; for example gongji05 at 0.60 gives dg(true), and at
                // exactly 0.76 it gives dg(false).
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
                // Attack state with none of the three clips playing counts as outside every
                // window.
                dg(false);
            }
        }
    }
    /// <summary>
    /// pdcc records that the off branch already ran and pdcc1 that the on branch did; each branch
    /// sets its own flag and clears the other. Both start false, so the first call runs whichever
    /// branch pd asks for.
    /// </summary>
    public void dg(bool pd)
    {
        if (!pdcc)
        {
            if (!pd)
            {

                pdcc = true;
                pdcc1 = false;
                // Trails are deactivated while their objects are still active, and only then
                // hidden.
                daoguang1.GetComponent<Xft_cc.XWeaponTrail_cc>().Deactivate();
                daoguang2.GetComponent<Xft_cc.XWeaponTrail_cc>().Deactivate();
                daoguang1.SetActive(false);
                daoguang2.SetActive(false);
            }

        }

        if (!pdcc1)
        {
            if (pd)
            {

                pdcc1 = true;
                pdcc = false;
                // The reverse order applies here: the objects are activated before their trails
                // are.
                daoguang1.SetActive(true);
                daoguang2.SetActive(true);
                daoguang1.GetComponent<Xft_cc.XWeaponTrail_cc>().Activate();
                daoguang2.GetComponent<Xft_cc.XWeaponTrail_cc>().Activate();
            }

        }
    }
}
