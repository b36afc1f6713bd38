/*
 * Shows and hides two weapon trails, daoguang1 and daoguang2, and an optional tuowei trail in step
 * with ren's attack animations. Start registers this object as ren's GarrovelHit.daoguang. Each
 * frame, Update turns everything off unless ren is attacking with life of at least 35 outside a
 * network game. Otherwise it finds the first listed clip that is playing and calls dg with whether
 * that clip's time is inside its window. dg applies Activate or Deactivate only when the requested
 * state changes.
 */
using UnityEngine;
using ralretix;

public class daoguang_garrovel : MonoBehaviour
{
    public GameObject ren;
    public GameObject daoguang1;
    public GameObject daoguang2;
    public GameObject tuowei;

    /// <summary>
    /// Record whether the off or the on transition was applied last. Both start false, so the first
    /// dg call of either kind goes through.
    /// </summary>
    private bool pdcc = false;
    private bool pdcc1 = false;
   

    // Use this for initialization
    void Start()
    {
        ren.GetComponent<GarrovelHit>().daoguang = this.gameObject;
    }

    // Update is called once per frame
    void Update()
    {
        // Any one of these conditions hides the trails. On this path the direct SetActive calls
        // run every frame, not only on transitions.
        if (ren.GetComponent<GarrovelAnimation>().state != GarrovelAnimation.Hero_State.attack || ren.GetComponent<GarrovelHit>().life < 35 || NetMgr.isNetGame)
        {
            dg(false);
            daoguang1.SetActive(false);
            daoguang2.SetActive(false);
            // Unity's bool conversion is true only when tuowei is assigned and not destroyed.
            if ((bool)tuowei)
            {
                tuowei.SetActive(false);
            }

            return;
        }
        if (ren.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.attack)
        {
            // Clips are tested in this order, and only the first one playing is handled. Every
            // window is exclusive at both ends; for example, gongji01 shows trails strictly
            // between 0.43 and 1.7 s.
            if (ren.GetComponent<Animation>().IsPlaying("gongji01"))
            {
                if (ren.GetComponent<Animation>()["gongji01"].time > 0.43f && ren.GetComponent<Animation>()["gongji01"].time < 1.7f)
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
                if (ren.GetComponent<Animation>()["gongji02"].time > 0.25f && ren.GetComponent<Animation>()["gongji02"].time < 1.6f)
                {
                    dg(true);
                }
                else
                {
                    dg(false);
                }

            }
            else if (ren.GetComponent<Animation>().IsPlaying("gongji03"))
            {
                if (ren.GetComponent<Animation>()["gongji03"].time > 0.3f && ren.GetComponent<Animation>()["gongji03"].time < 0.75f)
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
                if (ren.GetComponent<Animation>()["gongji05"].time > 0.66f && ren.GetComponent<Animation>()["gongji05"].time < 0.9f)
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
                // gongji06 is the only clip that also drives tuowei, between 1.66 and 2.1 s.
                if (ren.GetComponent<Animation>()["gongji06"].time > 1.66f && ren.GetComponent<Animation>()["gongji06"].time < 2.1f)
                {
                    dg(true);
                    if ((bool)tuowei)
                    {
                        tuowei.SetActive(true);
                    }
                }
                else
                {
                    dg(false);
                    if ((bool)tuowei)
                    {
                        tuowei.SetActive(false);
                    }
                }
            }
            else if (ren.GetComponent<Animation>().IsPlaying("gongji07"))
            {
                if (ren.GetComponent<Animation>()["gongji07"].time > 0.6f && ren.GetComponent<Animation>()["gongji07"].time < 1.7f)
                {
                    dg(true);
                }
                else
                {
                    dg(false);
                }
            }
            else if (ren.GetComponent<Animation>().IsPlaying("gongji08"))
            {
                if (ren.GetComponent<Animation>()["gongji08"].time > 1.78f && ren.GetComponent<Animation>()["gongji08"].time < 3.1f)
                {
                    dg(true);
                }
                else
                {
                    dg(false);
                }
            }
            else if (ren.GetComponent<Animation>().IsPlaying("gongji09"))
            {
                if (ren.GetComponent<Animation>()["gongji09"].time > 0.78f && ren.GetComponent<Animation>()["gongji09"].time < 1.2f)
                {
                    dg(true);
                }
                else
                {
                    dg(false);
                }
            }

            else if (ren.GetComponent<Animation>().IsPlaying("gongji11"))
            {
                // With a lower bound of > 0f, a time of exactly 0 keeps the trails off until the
                // clip has advanced.
                if (ren.GetComponent<Animation>()["gongji11"].time > 0f && ren.GetComponent<Animation>()["gongji11"].time < 2.4f)
                {
                    dg(true);
                }
                else
                {
                    dg(false);
                }
            }

            else if (ren.GetComponent<Animation>().IsPlaying("gongji12"))
            {
                if (ren.GetComponent<Animation>()["gongji12"].time > 0f && ren.GetComponent<Animation>()["gongji12"].time < 2.5f)
                {
                    dg(true);
                }
                else
                {
                    dg(false);
                }
            }

            else if (ren.GetComponent<Animation>().IsPlaying("fangfan"))
            {
                if (ren.GetComponent<Animation>()["fangfan"].time > 0.3f && ren.GetComponent<Animation>()["fangfan"].time < 1.05f)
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
                // Attacking with no listed clip playing hides the trails and tuowei.
                dg(false);
                if ((bool)tuowei)
                {
                    tuowei.SetActive(false);
                }
            }
        }
    }
    /// <summary>
    /// On a false request, Deactivate runs and both objects are disabled, but only if the off state
    /// was not already applied. On a true request, the objects are enabled before Activate is
    /// called. Repeated calls with the same value do nothing.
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
