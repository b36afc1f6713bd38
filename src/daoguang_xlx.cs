/*
 * Shows ren's two weapon trails, and an optional tuowei object, only inside set time windows of
 * specific attack clips. Start registers this object with ren's XlxHit. Each frame, Update hides
 * everything unless ren is attacking, has life of at least 35 and the game is not networked.
 * Otherwise it finds the first listed gongji clip that is playing and calls dg with whether the
 * clip time is inside that clip's window. dg uses the pdcc and pdcc1 flags so the trails are
 * activated or deactivated once per change, not on every frame.
 */
using UnityEngine;

public class daoguang_xlx : MonoBehaviour {
    public GameObject ren;
    public GameObject daoguang1;
    public GameObject daoguang2;
	public GameObject tuowei;

    private bool pdcc;
    private bool pdcc1;

    void Start() {
        ren.GetComponent<XlxHit>().daoguang = gameObject;
    }

    void Update() {
        // Besides calling dg(false), this hides the trails directly on every frame, so they stay
        // hidden even when dg skips its work.
        if (ren.GetComponent<XlxAnimation>().state != XlxAnimation.Hero_State.attack || ren.GetComponent<XlxHit>().life < 35 || ralretix.NetMgr.isNetGame) {
            dg(false);
            daoguang1.SetActive(false);
            daoguang2.SetActive(false);
			if(tuowei){
				tuowei.SetActive(false);
			}
            return;
        }

        if (ren.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.attack) {
            // Windows are in seconds of clip time, with both ends excluded. For example, gongji01
            // at 0.5 calls dg(true), and at 0.7 calls dg(false). Only the first playing clip in
            // this order is checked.
            if (ren.GetComponent<Animation>().IsPlaying("gongji01")) {
                if (ren.GetComponent<Animation>()["gongji01"].time > 0.4f && ren.GetComponent<Animation>()["gongji01"].time < 0.66f) {
                    dg(true);
                } else {
                    dg(false);
                }
            } else if (ren.GetComponent<Animation>().IsPlaying("gongji02")) {
                if (ren.GetComponent<Animation>()["gongji02"].time > 0.55f && ren.GetComponent<Animation>()["gongji02"].time < 1.6f) {
                    dg(true);
                } else {
                    dg(false);
                }
            } else if (ren.GetComponent<Animation>().IsPlaying("gongji03")) {
                if (ren.GetComponent<Animation>()["gongji03"].time > 0.3f && ren.GetComponent<Animation>()["gongji03"].time < 0.93f) {
                    dg(true);
                } else {
                    dg(false);
                }
            } else if (ren.GetComponent<Animation>().IsPlaying("gongji05")) {
                if (ren.GetComponent<Animation>()["gongji05"].time > 0.49f && ren.GetComponent<Animation>()["gongji05"].time < 0.9f) {
                    dg(true);
                } else {
                    dg(false);
                }
            } else if (ren.GetComponent<Animation>().IsPlaying("gongji06")) {
                // gongji06 is the only clip whose window also shows tuowei, from 0.3 to 0.5.
                if (ren.GetComponent<Animation>()["gongji06"].time > 0.3f && ren.GetComponent<Animation>()["gongji06"].time < 0.5f) {
                    dg(true);
					if(tuowei){
						tuowei.SetActive(true);
					}
                } else {
                    dg(false);
					if(tuowei){
						tuowei.SetActive(false);
					}
                }
            } else if (ren.GetComponent<Animation>().IsPlaying("gongji07")) {
                if (ren.GetComponent<Animation>()["gongji07"].time > 0.25f && ren.GetComponent<Animation>()["gongji07"].time < 1.6f) {
                    dg(true);
                } else {
                    dg(false);
                }
            } else if (ren.GetComponent<Animation>().IsPlaying("gongji10")) {
                if (ren.GetComponent<Animation>()["gongji10"].time > 0.52f && ren.GetComponent<Animation>()["gongji10"].time < 0.72f) {
                    dg(true);
                } else {
                    dg(false);
                }
            }  else {
				dg(false);
				if(tuowei){
					tuowei.SetActive(false);
				}
			}
        }
    }

    public void dg(bool pd) {
        // pdcc means the trails are already off. Both flags start false, so the first call of
        // either kind does its work. Each trail component is deactivated while its object is still
        // active, and the object is hidden afterwards.
        if (!pdcc && !pd) {
            pdcc = true;
            pdcc1 = false;
            daoguang1.GetComponent<Xft_cc.XWeaponTrail_cc>().Deactivate();
            daoguang2.GetComponent<Xft_cc.XWeaponTrail_cc>().Deactivate();

            daoguang1.SetActive(false);
            daoguang2.SetActive(false);
        }

        // The objects are shown before Activate is called, so the trail components run on active
        // objects.
        if (!pdcc1 && pd) {
            pdcc1 = true;
            pdcc = false;
            daoguang1.SetActive(true);
            daoguang2.SetActive(true);
            daoguang1.GetComponent<Xft_cc.XWeaponTrail_cc>().Activate();
            daoguang2.GetComponent<Xft_cc.XWeaponTrail_cc>().Activate();
        }
    }
}
