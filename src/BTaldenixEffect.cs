/*
 * Each frame, this component shows, hides and fades the overlay objects pofangcaizhi1..3, and
 * toggles or spawns per-attack effect objects, all timed by the playback time of the current
 * attack clip on the Animation component. Update first runs a cleanup pass, chosen by
 * BTaldenixCaozuo.zhonglei, that turns overlays off and zeroes their _Alpha when the current
 * attack is not one the switch handles for that value. The switch then re-drives whatever the
 * current BTaldenixAttack.state needs. Every Instantiate call sits in a time window latched by
 * chufa, and the reused Quaternion cc carries each spawn's rotation. A last check on
 * zhuangtai.cjname runs after everything else and overrides pofangcaizhi1's alpha.
 */
using UnityEngine;

/// <summary>
/// Drives the armour-break overlays (pofangcaizhi1..3) and the timed attack effects from the
/// current animation time. It reads BTaldenixCaozuo.zhonglei, BTaldenixAnimation.state and BTaldenixAttack.state
/// on this object every frame, so all three components must be present.
/// </summary>
public class BTaldenixEffect : MonoBehaviour {
    /// <summary>
    /// Overlay objects whose renderer material exposes an "_Alpha" float. Every code path sets both
    /// the active flag and the alpha, so an overlay that is switched off starts again from alpha 0
    /// when it is next shown.
    /// </summary>
    public GameObject pofangcaizhi1;
    public GameObject pofangcaizhi2;
    /// <summary>
    /// The third overlay is touched only by the zhonglei == 3 cleanup and by the attack9, attack10
    /// and attack11 cases.
    /// </summary>
    public GameObject pofangcaizhi3;
    /// <summary>
    /// Latch shared by all attack cases: it is set when a windowed spawn fires and cleared only
    /// when the current clip time is outside that case's windows. Because it is one field, its
    /// value carries over if the attack state changes while it is set.
    /// </summary>
    private bool chufa;
    /// <summary>
    /// Toggled on and off by the attack1 case, not instantiated. It is also forced off by the
    /// zhonglei == 1 cleanup.
    /// </summary>
    public GameObject gongji1;
    public GameObject gongji2;
    /// <summary>
    /// The *target fields are used only as spawn positions (and, for gongji8target, also as a
    /// rotation source).
    /// </summary>
    public GameObject gongji2target;
    /// <summary>
    /// Kept active only during the middle part of the chongfeng clip. It is forced off by the
    /// zhonglei == 1 cleanup when another attack is running.
    /// </summary>
    public GameObject chongfeng;
    public GameObject gongji3;
    public GameObject gongji3target;
    /// <summary>
    /// Prefab spawned in attack6. The spawned copy must carry a HouziQuantou whose guai reference
    /// points to an object that also has a HouziQuantou.
    /// </summary>
    public GameObject jianqi;
    public GameObject jianqitarget;
    public GameObject jianqitexiao;
    public GameObject gongji8;
    public GameObject gongji8target;
    public GameObject gongji09_1;
    public GameObject gongji09;
    public GameObject gongji09huichen;
    public GameObject gongji09target;
    /// <summary>
    /// Prefab spawned twice per gongji10 play, once in each of the two windows in the attack10
    /// case.
    /// </summary>
    public GameObject yinbo;
    public GameObject yinbotarget;
    /// <summary>
    /// Scratch rotation reused by every spawn. Quaternion is a struct, so Instantiate receives a
    /// copy, and overwriting cc for a later spawn does not affect objects already created.
    /// </summary>
    Quaternion cc = new Quaternion();
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        // The cleanup branches depend on zhonglei. With a value other than 1, 2 or 3 no cleanup
        // runs, and overlays are only reset by the switch cases themselves.
        if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 1)
        {
            // Outside the attack animation state, everything this variant can show is switched off
            // and faded to zero. The switch below then does nothing, because it also requires the
            // attack state.
            if (this.gameObject.GetComponent<BTaldenixAnimation>().state != BTaldenixAnimation.Hero_State.attack)
            {
                gongji1.SetActive(false);
                pofangcaizhi1.SetActive(false);
                pofangcaizhi2.SetActive(false);
                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                chongfeng.SetActive(false);
                
                
            }
            else
            {
                // gongji1 belongs only to attack1, so it is dropped the moment another attack
                // takes over, even if it was shown mid-window.
                if (this.gameObject.GetComponent<BTaldenixAttack>().state != BTaldenixAttack.Hero_Attack.attack1)
                {
                    gongji1.SetActive(false);
                }
                // Overlays are cleared only for attacks with no case of their own under this
                // variant. For attack1, attack2, attack3 and chongfeng, the switch sets the
                // overlay state in the same frame.
                if (this.gameObject.GetComponent<BTaldenixAttack>().state != BTaldenixAttack.Hero_Attack.attack2
                    && this.gameObject.GetComponent<BTaldenixAttack>().state != BTaldenixAttack.Hero_Attack.attack3
                    && this.gameObject.GetComponent<BTaldenixAttack>().state != BTaldenixAttack.Hero_Attack.attack1
                    && this.gameObject.GetComponent<BTaldenixAttack>().state != BTaldenixAttack.Hero_Attack.chongfeng)
                {
                    pofangcaizhi1.SetActive(false);
                    pofangcaizhi2.SetActive(false);
                    pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                    pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                }
                // chongfeng is cleared here for any other attack because its own case is the only
                // place that turns it off by clip time.
                if (this.gameObject.GetComponent<BTaldenixAttack>().state != BTaldenixAttack.Hero_Attack.chongfeng)
                {
                    chongfeng.SetActive(false);
                }


            }
        }
        else if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 2)
        {
            // Variant 2 has no gongji1 or chongfeng handling; only the first two overlays are
            // reset.
            if (this.gameObject.GetComponent<BTaldenixAnimation>().state != BTaldenixAnimation.Hero_State.attack)
            {
                pofangcaizhi1.SetActive(false);
                pofangcaizhi2.SetActive(false);
                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
            }
            else
            {

                // attack5 to attack8 are exempt because their switch cases manage the overlays
                // themselves.
                if (this.gameObject.GetComponent<BTaldenixAttack>().state != BTaldenixAttack.Hero_Attack.attack7 &&
                    this.gameObject.GetComponent<BTaldenixAttack>().state != BTaldenixAttack.Hero_Attack.attack8 &&
                    this.gameObject.GetComponent<BTaldenixAttack>().state != BTaldenixAttack.Hero_Attack.attack5 &&
                    this.gameObject.GetComponent<BTaldenixAttack>().state != BTaldenixAttack.Hero_Attack.attack6)
                {
                    pofangcaizhi1.SetActive(false);
                    pofangcaizhi2.SetActive(false);
                    pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                    pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                }

            }
        }
        else if (this.gameObject.GetComponent<BTaldenixCaozuo>().zhonglei == 3)
        {
            // Variant 3 also owns pofangcaizhi3, so the cleanup clears all three overlays.
            if (this.gameObject.GetComponent<BTaldenixAnimation>().state != BTaldenixAnimation.Hero_State.attack)
            {
                pofangcaizhi1.SetActive(false);
                pofangcaizhi2.SetActive(false);
                pofangcaizhi3.SetActive(false);
                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
            }
            else
            {
                // attack9 to attack11 are the cases that drive all three overlays, so they are
                // left to the switch.
                if (this.gameObject.GetComponent<BTaldenixAttack>().state != BTaldenixAttack.Hero_Attack.attack9 && 
                    this.gameObject.GetComponent<BTaldenixAttack>().state != BTaldenixAttack.Hero_Attack.attack10 && 
                    this.gameObject.GetComponent<BTaldenixAttack>().state != BTaldenixAttack.Hero_Attack.attack11)
                {
                    pofangcaizhi1.SetActive(false);
                    pofangcaizhi2.SetActive(false);
                    pofangcaizhi3.SetActive(false);
                    pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                    pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                    pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                }
            }
        }
        // Runs after the cleanup in the same frame, so a case that turns an overlay on wins over a
        // cleanup that turned it off. The switch only acts while the animation component is in the
        // attack state.
        if (this.gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.attack)
        {
            // Each case reads its own clip by name from the Animation component. If the named clip
            // is missing, the indexer yields null and reading .time throws.
            switch (this.gameObject.GetComponent<BTaldenixAttack>().state)
            {
                case BTaldenixAttack.Hero_Attack.attack1:
                    // Overlays stay up for the first 1.2 s of gongji01 and are cut off after that.
                    // The exact cut-off time differs per attack.
                    if (this.gameObject.GetComponent<Animation>()["gongji01"].time < 1.2f)
                    {
                        // Only pofangcaizhi1 depends on zhuangtai.shijianzanting being 1.
                        // Otherwise its alpha is pinned at 0 even though the object is still set
                        // active below.
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 2));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }

                        // Frame-rate-dependent ease toward 0.2: with deltaTime 0.0167 (60 fps), t
                        // is about 0.033, so from 0 the alpha reaches about 0.0067 after one
                        // frame. Each frame closes about 3.3% of the remaining gap, and the alpha
                        // never reaches 0.2 exactly.
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 2));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        // Past the cut-off the overlays are both hidden and zeroed, so the next
                        // attack fades in from 0.
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    // gongji1 is shown only while the clip time lies strictly between 0.6 and 0.8.
                    // This case never sets chufa, so the chufa == false test passes unless another
                    // case left chufa set.
                    if (this.gameObject.GetComponent<Animation>()["gongji01"].time > 0.6f && this.gameObject.GetComponent<Animation>()["gongji01"].time < 0.8f && chufa == false)
                    {
                        gongji1.SetActive(true);
                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji01"].time < 0.6f || this.gameObject.GetComponent<Animation>()["gongji01"].time > 0.8f)
                    {
                        // At exactly 0.6 or 0.8 neither branch matches, so gongji1 and chufa keep
                        // their previous values for that frame.
                        gongji1.SetActive(false);
                        chufa = false;
                    }
                    break;
                // Same overlay pattern as attack1 with a 1.3 s cut-off, plus a one-shot spawn of
                // gongji2.
                case BTaldenixAttack.Hero_Attack.attack2:
                    if (this.gameObject.GetComponent<Animation>()["gongji02"].time < 1.3f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 2));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 2));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    // Fires once per play: the first frame inside (1, 1.2) spawns and sets chufa.
                    // Later frames in the window skip both branches, and chufa clears only once
                    // the time leaves the window.
                    if (this.gameObject.GetComponent<Animation>()["gongji02"].time > 1 && this.gameObject.GetComponent<Animation>()["gongji02"].time < 1.2f && chufa == false)
                    {
                        chufa = true;
                        // The spawn faces opposite to this object: its Y euler angle is this
                        // object's yaw plus 180.
                        Vector3 temp = transform.rotation.eulerAngles;
                        temp += new Vector3(0, 180, 0);
                        cc.eulerAngles = temp;
                        Instantiate(gongji2, gongji2target.transform.position + new Vector3(0, 0, 0), cc);
                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji02"].time < 1 || this.gameObject.GetComponent<Animation>()["gongji02"].time > 1.2f)
                    {
                        chufa = false;
                    }
                    break;
                // The charge keeps the overlays for 2.7 s and shows the chongfeng object only
                // while the time is strictly inside (1.3, 2.4). The chongfeng object needs no
                // latch because it is toggled, not spawned.
                case BTaldenixAttack.Hero_Attack.chongfeng:
                    // Example: at time 2.5 the overlays are still shown, since 2.5 < 2.7, but
                    // chongfeng is already off, since 2.5 is not < 2.4.
                    if (this.gameObject.GetComponent<Animation>()["chongfeng"].time < 2.7f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 2));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 2));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }

                    if (this.gameObject.GetComponent<Animation>()["chongfeng"].time > 1.3f && this.gameObject.GetComponent<Animation>()["chongfeng"].time < 2.4f)
                    {
                        chongfeng.SetActive(true);
                    }
                    else
                    {
                        chongfeng.SetActive(false);
                    }
                    break;
                // Faster variant: the Lerp factor is deltaTime * 3 (about 5% of the gap per frame
                // at 60 fps), and the overlays end at 0.95 s.
                case BTaldenixAttack.Hero_Attack.attack3:
                    if (this.gameObject.GetComponent<Animation>()["gongji03"].time < 0.95f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }

                    // One gongji3 spawn per play, at the first frame strictly inside (0.42, 0.6).
                    if (this.gameObject.GetComponent<Animation>()["gongji03"].time > 0.42f && this.gameObject.GetComponent<Animation>()["gongji03"].time < 0.6f && chufa == false)
                    {
                        chufa = true;
                        Vector3 temp = transform.rotation.eulerAngles;
                        // Euler offsets (0, -18.8, -78.8) are added to this object's current
                        // angles before the spawn.
                        temp += new Vector3(0, -18.8f, -78.8f);
                        cc.eulerAngles = temp;
                        Instantiate(gongji3, gongji3target.transform.position + new Vector3(0, 0, 0), cc);
                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji03"].time < 0.42f || this.gameObject.GetComponent<Animation>()["gongji03"].time > 0.6f)
                    {
                        chufa = false;
                    }
                    break;
                // attack5 only drives the overlays, spawns nothing, and does not touch chufa.
                case BTaldenixAttack.Hero_Attack.attack5:
                    if (this.gameObject.GetComponent<Animation>()["gongji05"].time < 0.93f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    break;
                // Overlays last 1.5 s. Inside (0.99, 1.2) a single spawn sequence fires: the
                // jianqi object, a camera shake and the jianqitexiao effect.
                case BTaldenixAttack.Hero_Attack.attack6:
                    if (this.gameObject.GetComponent<Animation>()["gongji06"].time < 1.5f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    if (this.gameObject.GetComponent<Animation>()["gongji06"].time > 0.99f && this.gameObject.GetComponent<Animation>()["gongji06"].time < 1.2f && chufa == false)
                    {
                        chufa = true; 
                        Vector3 temp = transform.rotation.eulerAngles;
                        temp += new Vector3(0, 0, 90);
                        cc.eulerAngles = temp;
                        // jianqi is spawned 1.8 units above this object's origin, rolled 90
                        // degrees about Z relative to this object.
                        GameObject jj = Instantiate(jianqi, transform.position + new Vector3(0,1.8f,0), cc);
                        // Follows the spawned object's HouziQuantou.guai reference to another
                        // object and sets that object's HouziQuantou.guai to this game object. A
                        // null guai or a missing HouziQuantou on either object throws here.
                        jj.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = this.gameObject;
                        // Uses CameraShake1 on the main camera. attack9 and attack10 use a
                        // CameraShake component instead, so both components must exist on the main
                        // camera for all attacks to work.
                        Camera.main.GetComponent<CameraShake1>().Shake(this.gameObject,2,5);
                        // cc is reused: its angles are replaced with gongji8target's rotation, so
                        // jianqitexiao takes that target's orientation rather than this object's.
                        temp = (gongji8target.transform.rotation).eulerAngles;
                        temp += new Vector3(0, 0, 0);
                        cc.eulerAngles = temp;
                        // Placed 0.5 units above gongji8target.
                        Instantiate(jianqitexiao, gongji8target.transform.position + new Vector3(0, 0.5f, 0), cc);
                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji06"].time < 0.99f || this.gameObject.GetComponent<Animation>()["gongji06"].time > 1.2f)
                    {
                        chufa = false;
                    }
                    break;
                
                // attack7 only drives the overlays, with a 1.5 s cut-off, and spawns nothing.
                case BTaldenixAttack.Hero_Attack.attack7:
                    if (this.gameObject.GetComponent<Animation>()["gongji07"].time < 1.5f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    break;
                // Overlays last 1.2 s. gongji8 spawns once inside (0.68, 0.8), facing opposite to
                // this object, together with a CameraShake1 shake.
                case BTaldenixAttack.Hero_Attack.attack8:
                    if (this.gameObject.GetComponent<Animation>()["gongji08"].time < 1.2f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    // At exactly 0.68 or 0.8 neither branch matches, so chufa keeps its value for
                    // that frame.
                    if (this.gameObject.GetComponent<Animation>()["gongji08"].time > 0.68f && this.gameObject.GetComponent<Animation>()["gongji08"].time < 0.8f && chufa == false)
                    {
                        chufa = true;
                        Vector3 temp = transform.rotation.eulerAngles;
                        temp += new Vector3(0, 180, 0);
                        cc.eulerAngles = temp;
                        Instantiate(gongji8, gongji8target.transform.position + new Vector3(0, 0, 0), cc);
                        Camera.main.GetComponent<CameraShake1>().Shake(this.gameObject, 2, 7);
                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji08"].time < 0.68f || this.gameObject.GetComponent<Animation>()["gongji08"].time > 0.8f)
                    {
                        chufa = false;
                    }
                    break;
                // Variant-3 attack: all three overlays are driven for 1.9 s, and the clip has two
                // latched windows, (1.05, 1.2) and (1.4, 1.6).
                case BTaldenixAttack.Hero_Attack.attack9:
                    if (this.gameObject.GetComponent<Animation>()["gongji09"].time < 1.9f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        // The third overlay eases in the same way as the second and does not
                        // depend on zhuangtai.shijianzanting.
                        pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi3.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                        pofangcaizhi3.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                        pofangcaizhi3.SetActive(false);
                    }

                    // The first window only sets chufa and prepares cc; nothing is instantiated in
                    // it.
                    if (this.gameObject.GetComponent<Animation>()["gongji09"].time > 1.05f && this.gameObject.GetComponent<Animation>()["gongji09"].time < 1.2f && chufa == false)
                    {
                        chufa = true;
                        Vector3 temp = transform.rotation.eulerAngles;
                        temp += new Vector3(90, 0, 0);
                        cc.eulerAngles = temp;
                        
                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji09"].time > 1.4f && this.gameObject.GetComponent<Animation>()["gongji09"].time < 1.6f && chufa == false)
                    {
                        chufa = true;
                        // The second window shakes the main camera through CameraShake, then
                        // spawns gongji09 and gongji09huichen using this object's current
                        // rotation.
                        Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 3, 15);
                        Vector3 temp = transform.rotation.eulerAngles;
                        cc.eulerAngles = temp;
                        Instantiate(gongji09, gongji09target.transform.position + new Vector3(0, 0, 0), cc);
                        // The second object sits 0.3 units below gongji09target.
                        Instantiate(gongji09huichen, gongji09target.transform.position + new Vector3(0, -0.3f, 0), cc);
                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji09"].time < 1.05f || (this.gameObject.GetComponent<Animation>()["gongji09"].time > 1.2f && this.gameObject.GetComponent<Animation>()["gongji09"].time < 1.4f) || this.gameObject.GetComponent<Animation>()["gongji09"].time > 1.6f)
                    {
                        chufa = false;
                    }
                    break;
                // Overlays last 2.5 s. yinbo is spawned twice with a shake each time: in (1, 1.2)
                // pitched 90 degrees, and in (1.36, 1.5) using this object's own rotation.
                case BTaldenixAttack.Hero_Attack.attack10:
                    if (this.gameObject.GetComponent<Animation>()["gongji10"].time < 2.5f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi3.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                        pofangcaizhi3.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                        pofangcaizhi3.SetActive(false);
                    }

                    // Example: at 60 fps, the first frame after 1.0 s spawns yinbo and sets chufa.
                    // Around 1.2 to 1.36 the gap branch clears chufa. The first frame after 1.36
                    // spawns the second yinbo.
                    if (this.gameObject.GetComponent<Animation>()["gongji10"].time > 1 && this.gameObject.GetComponent<Animation>()["gongji10"].time < 1.2f && chufa == false)
                    {
                        chufa = true;
                        Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 1, 8);
                        Vector3 temp = transform.rotation.eulerAngles;
                        temp += new Vector3(90, 0, 0);
                        cc.eulerAngles = temp;
                        Instantiate(yinbo, yinbotarget.transform.position + new Vector3(0, 0, 0), cc);
                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji10"].time > 1.36f && this.gameObject.GetComponent<Animation>()["gongji10"].time < 1.5f && chufa == false)
                    {
                        chufa = true;
                        Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 1, 8);
                        Vector3 temp = transform.rotation.eulerAngles;
                        cc.eulerAngles = temp;
                        Instantiate(yinbo, yinbotarget.transform.position + new Vector3(0, 0, 0), cc);
                    }
                    else if (this.gameObject.GetComponent<Animation>()["gongji10"].time < 1 || (this.gameObject.GetComponent<Animation>()["gongji10"].time > 1.2f && this.gameObject.GetComponent<Animation>()["gongji10"].time < 1.36f) || this.gameObject.GetComponent<Animation>()["gongji10"].time > 1.5f)
                    {
                        // Also clears chufa before 1 s and after 1.5 s, so a replay of gongji10
                        // fires both windows again.
                        chufa = false;
                    }
                    break;
                // attack11 only drives the three overlays, with a 1.5 s cut-off, and spawns
                // nothing.
                case BTaldenixAttack.Hero_Attack.attack11:
                    if (this.gameObject.GetComponent<Animation>()["gongji11"].time < 1.5f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi3.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                        pofangcaizhi3.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                        pofangcaizhi3.SetActive(false);
                    }
                    break;
                // Any other attack state leaves the overlays as the cleanup pass set them.
                default:
                    break;
            }
            
        }
        // Runs every frame, after the switch, whatever the animation state. When zhuangtai.cjname
        // equals either listed value, pofangcaizhi1's alpha is forced to 0 even if a case just
        // eased it up.
        if (zhuangtai.cjname == "sence_xu" || zhuangtai.cjname == "sence_zhulindaroubo")
        {
            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0);
        }
    }
}
