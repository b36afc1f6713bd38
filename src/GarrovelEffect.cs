/*
 * Drives a character's visual effects every frame from three sibling components:
 * GarrovelCaozuo.zhonglei picks which overlay objects apply, GarrovelAnimation.state says whether
 * the character is attacking, and GarrovelAttack.state picks the attack. Update first hides the
 * overlays that the current state does not use and sets their alpha to zero. A switch then times
 * each attack's effects against that attack's Animation clip time, fading overlay "_Alpha",
 * toggling particle emitters and props, spawning prefabs and shaking the main camera. One-shot
 * spawns share the chufa latch. A scene-name check runs last and can zero the first overlay.
 */
using UnityEngine;

/// <summary>
/// 控制特效
/// </summary>
public class GarrovelEffect : MonoBehaviour
{
    /// <summary>
    /// Overlay objects whose material "_Alpha" is faded in during attacks and forced to 0
    /// otherwise. Which ones are used depends on GarrovelCaozuo.zhonglei: type 1 uses all three, types 2
    /// and 3 use the first two, type 4 uses only the first.
    /// </summary>
    public GameObject pofangcaizhi1;
    /// <summary>
    /// Besides being an overlay, pofangcaizhi2's position is where both hunwuqi instances spawn
    /// during huanwuqi, so it must be assigned even for a zhonglei that hides it.
    /// </summary>
    public GameObject pofangcaizhi2;
    /// <summary>
    /// Every read or write of pofangcaizhi3 sits inside a zhonglei == 1 check, so other kinds may
    /// leave it unassigned.
    /// </summary>
    public GameObject pofangcaizhi3;
    /// <summary>
    /// One-shot latch shared by every spawning case. A case spawns only while its clip time is
    /// inside a window and chufa is false, then sets it true. It resets to false once the time is
    /// outside that window, so each pass through a window spawns at most once. Because one flag
    /// serves all attacks, a true value left by one attack is still set when the next attack's case
    /// first runs.
    /// </summary>
    bool chufa = false;

    //普通攻击3
    public GameObject gongji3;
    /// <summary>
    /// Spawn point for gongji3. The prefab is placed at this object's position when the gongji03
    /// clip is between 0.65 and 0.8 seconds.
    /// </summary>
    public GameObject gongji3target;

    //普通攻击4
    public GameObject gongji4;
    public GameObject gongji4target;

    //蓄力
    public GameObject xuli;
    /// <summary>
    /// xulieffect1 to xulieffect3 must each carry a legacy ParticleEmitter, since their emit flag
    /// is set without a null check. Turning emit off stops new particles, and particles already
    /// alive finish their lifetime.
    /// </summary>
    public GameObject xulieffect1;
    public GameObject xulieffect2;
    public GameObject xulieffect3;
    public GameObject xuligongji;
    /// <summary>
    /// Position for the xuligongji prefab, spawned between 1.3 and 1.5 seconds of the xuligongji
    /// clip.
    /// </summary>
    public GameObject xuligongjitarget;
    /// <summary>
    /// Optional: both summon cases test it with Unity's implicit bool, so a missing or destroyed
    /// shibei is skipped rather than moved.
    /// </summary>
    public GameObject shibei;
    /// <summary>
    /// Read only after shibei passes its check, so this is needed only when shibei is assigned.
    /// </summary>
    public GameObject shibeitarget;

    //普通攻击6
    public GameObject gongji6;
    /// <summary>
    /// Position for gongji6, spawned between 1.8 and 1.95 seconds of gongji06.
    /// </summary>
    public GameObject gongji6target;
    /// <summary>
    /// The spawned copy must have a HouziQuantou whose guai refers to an object that also has a
    /// HouziQuantou. That second component's guai is then pointed back at this character.
    /// </summary>
    public GameObject jianqi;
    public GameObject jianqitarget;
    public GameObject jianqitexiao;

    //普通攻击8
    public GameObject gongji8;
    public GameObject gongji8target;

    //普通攻击9
    public GameObject gongji09;
    /// <summary>
    /// Position for gongji09, spawned in the short 0.9 to 1.0 second window of its clip.
    /// </summary>
    public GameObject gongji09target;

    //普通攻击10
    public GameObject gongji10;
    /// <summary>
    /// gongji10_1 to gongji10_5 each need a legacy ParticleEmitter. They are switched on and off
    /// together with gongji10.
    /// </summary>
    public GameObject gongji10_1;
    public GameObject gongji10_2;
    public GameObject gongji10_3;
    public GameObject gongji10_4;
    public GameObject gongji10_5;
    public GameObject gongji10target;

    //普通攻击11
    public GameObject gongji11;
    /// <summary>
    /// Shared spawn point. attack11 uses it for both of its spawns, and attack13 also spawns
    /// gongji11 here.
    /// </summary>
    public GameObject gongji11target;
    /// <summary>
    /// Spawned at gongji11target in attack11's first window, 0.75 to 0.85 seconds. gongji11 follows
    /// in the later window.
    /// </summary>
    public GameObject gongji11_1;

    //普通攻击14
    public GameObject gongji14;

    //普通攻击15
    public GameObject gongji15;
    /// <summary>
    /// Spawned at the same point and rotation as gongji15, 0.8 units above gongji15target.
    /// </summary>
    public GameObject gongji15_jiansu;
    public GameObject gongji15target;

    //普通攻击16
    public GameObject gongji16;
    /// <summary>
    /// Shown during the wind-up of attack14, attack15, attack16 and daqipao, and hidden once each
    /// clip passes its threshold. For zhonglei 4 it is also hidden whenever the character is not
    /// attacking.
    /// </summary>
    public GameObject bing;

    //魂亡器
    public GameObject hunwuqi;

    /// <summary>
    /// Marker spawned from daqipao1 in daqipao's early window and read in its late window to place
    /// daqipao. Nothing here clears it, so between casts it keeps the last marker spawned.
    /// </summary>
    GameObject daqipaotishi;
    /// <summary>
    /// Scratch rotation reused by every spawn. Each case overwrites it by assigning eulerAngles
    /// before calling Instantiate, so values left by an earlier case do not carry over.
    /// </summary>
    Quaternion cc;
    //大气泡
    public GameObject daqipao;
    /// <summary>
    /// Prefab for the marker stored in daqipaotishi. It must carry a gongji2tishi component.
    /// </summary>
    public GameObject daqipao1;

    void Start()
    {

    }

    /// <summary>
    /// Runs in three stages each frame: per-zhonglei cleanup, then per-attack timing, then the
    /// scene check. Later stages can overwrite what earlier ones set in the same frame, so the
    /// scene check has the final say on pofangcaizhi1's alpha. The file never caches components, so
    /// every access is a fresh GetComponent lookup.
    /// </summary>
    void Update()
    {
        // Only zhonglei values 1 to 4 have a cleanup branch. Any other value skips cleanup
        // entirely, but the attack switch below still runs.
        if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
        {
            // The overlay renderers of the current kind are switched off at the start of every
            // frame. No code in this file turns a renderer back on. The alpha and active-state
            // changes below act on the material and the GameObject instead.
            pofangcaizhi1.GetComponent<Renderer>().enabled = false;
            pofangcaizhi2.GetComponent<Renderer>().enabled = false;
            pofangcaizhi3.GetComponent<Renderer>().enabled = false;

            // Outside attacks, all three overlays are deactivated and their alpha reset. A later
            // attack therefore fades in from 0 instead of from a leftover value.
            if (gameObject.GetComponent<GarrovelAnimation>().state != GarrovelAnimation.Hero_State.attack)
            {
                pofangcaizhi1.SetActive(false);
                pofangcaizhi2.SetActive(false);
                pofangcaizhi3.SetActive(false);
                // Renderer.material returns this renderer's own material instance, so these
                // "_Alpha" writes affect only this object, not the shared material asset.
                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                // Only zhonglei 1 turns off the charge-up object and its emitters when idle. The
                // xuligongji case is the only place that turns them on.
                xuli.SetActive(false);
                xulieffect1.GetComponent<ParticleEmitter>().emit = false;
                xulieffect2.GetComponent<ParticleEmitter>().emit = false;
                xulieffect3.GetComponent<ParticleEmitter>().emit = false;
            }
            else
            {
                // During an attack, overlays are hidden unless the attack is one whose switch case
                // manages them for kind 1: attack1, attack3, attack4, xuligongji or none. Any
                // other attack state clears them here.
                if (gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.attack4 && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.xuligongji && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.none && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.attack3 && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.attack1)
                {
                    pofangcaizhi1.SetActive(false);
                    pofangcaizhi2.SetActive(false);
                    pofangcaizhi3.SetActive(false);
                    pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                    pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                    pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                }
            }
            // For kind 1 gongji10 may be unassigned, so it is checked before use. The type-3
            // branch below has no such check.
            if (gongji10 != null)
            {
                if (gongji10.activeSelf)
                {
                    gongji10.SetActive(false);
                }
            }
        }
        else if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 2)
        {
            // Kind 2 disables only the first two overlay renderers. pofangcaizhi3 is never touched
            // for this kind.
            pofangcaizhi2.GetComponent<Renderer>().enabled = false;
            pofangcaizhi1.GetComponent<Renderer>().enabled = false;
            if (gameObject.GetComponent<GarrovelAnimation>().state != GarrovelAnimation.Hero_State.attack)
            {
                pofangcaizhi1.SetActive(false);
                pofangcaizhi2.SetActive(false);
                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
            }
            else
            {
                // The attacks that keep their overlays for kind 2 are attack5 to attack9 and
                // huanwuqi. Every other attack state clears both here.
                if (gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.attack6 && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.attack7 && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.attack8 && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.attack9 && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.attack5 && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.huanwuqi)
                {
                    pofangcaizhi1.SetActive(false);
                    pofangcaizhi2.SetActive(false);
                    pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                    pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                }
            }
        }
        else if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 3)
        {
            //钢赛
            pofangcaizhi1.GetComponent<Renderer>().enabled = false;
            // Same two-overlay handling as kind 2, with a different set of attacks that keep the
            // overlays.
            pofangcaizhi2.GetComponent<Renderer>().enabled = false;
            // When not attacking, kind 3 also shuts gongji10 and all five of its emitters, so
            // gongji10 and gongji10_1 to gongji10_5 must all be assigned.
            if (gameObject.GetComponent<GarrovelAnimation>().state != GarrovelAnimation.Hero_State.attack)
            {
                gongji10.SetActive(false);
                gongji10_1.GetComponent<ParticleEmitter>().emit = false;
                gongji10_2.GetComponent<ParticleEmitter>().emit = false;
                gongji10_3.GetComponent<ParticleEmitter>().emit = false;
                gongji10_4.GetComponent<ParticleEmitter>().emit = false;
                gongji10_5.GetComponent<ParticleEmitter>().emit = false;
                pofangcaizhi1.SetActive(false);
                pofangcaizhi2.SetActive(false);
                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
            }
            else
            {
                // For kind 3, the attacks that keep their overlays are attack10, attack11,
                // attack13, zhaohuan1, zhaohuan2 and huanwuqi.
                if (gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.attack11 && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.attack13 && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.attack10 && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.zhaohuan1 && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.zhaohuan2 && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.huanwuqi)
                {
                    pofangcaizhi1.SetActive(false);
                    pofangcaizhi2.SetActive(false);
                    pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                    pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                }
                // gongji10 belongs only to attack10, so any other attack for kind 3 forces it and
                // its emitters off. The attack10 case below then decides its state by clip time.
                if (gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.attack10)
                {
                    gongji10.SetActive(false);
                    gongji10_1.GetComponent<ParticleEmitter>().emit = false;
                    gongji10_2.GetComponent<ParticleEmitter>().emit = false;
                    gongji10_3.GetComponent<ParticleEmitter>().emit = false;
                    gongji10_4.GetComponent<ParticleEmitter>().emit = false;
                    gongji10_5.GetComponent<ParticleEmitter>().emit = false;
                }
            }
        }
        else if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 4)
        {
            // Kind 4 has a single overlay. The attacks that keep it are attack14, attack15,
            // attack16 and fazhen.
            pofangcaizhi1.GetComponent<Renderer>().enabled = false;
            if (gameObject.GetComponent<GarrovelAnimation>().state != GarrovelAnimation.Hero_State.attack)
            {
                // bing is cleared only for kind 4 when idle. During attacks the attack14,
                // attack15, attack16 and daqipao cases set it.
                bing.SetActive(false);
                pofangcaizhi1.SetActive(false);
                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
            }
            else
            {
                // During an attack, kind 4 keeps pofangcaizhi1 only for the four attacks listed.
                // Any other attack hides it.
                if (gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.attack14 && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.attack15 &&
                    gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.attack16 && gameObject.GetComponent<GarrovelAttack>().state != GarrovelAttack.Hero_Attack.fazhen)
                {
                    pofangcaizhi1.SetActive(false);
                    pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                }

            }
        }


        // Per-attack effects, keyed on GarrovelAttack.state and timed by that attack's own clip time.
        // Times are in seconds from the clip start.
        if (gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.attack)
        {
            // Each case reads its own clip by name from the legacy Animation component. That clip
            // must exist, or the indexer returns no state and the time read fails. Attack states
            // with no case here get no timed effects.
            switch (gameObject.GetComponent<GarrovelAttack>().state)
            {
                //转生技能
                case GarrovelAttack.Hero_Attack.zhaohuan1:
                    // Both bounds are strict, so at time exactly 0 the overlays are hidden and
                    // zeroed. They show from the first frame the clip has advanced, until 3.2
                    // seconds.
                    if (gameObject.GetComponent<Animation>()["zhaohuan"].time > 0f && gameObject.GetComponent<Animation>()["zhaohuan"].time < 3.2f)
                    {
                        // Mathf.Lerp clamps its factor to 0..1, so each frame moves alpha a
                        // fraction of the way to 0.2. At deltaTime 0.02 the factor is 0.06: from
                        // 0, alpha becomes 0.012, then 0.0233, and keeps approaching 0.2 without
                        // overshooting.
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    // Worked latch trace for 0.25 to 0.4 seconds. At 0.2 the latch resets; at 0.3
                    // shibei is placed and the latch set; at 0.35 nothing happens; at 0.45 it
                    // resets again. A time of exactly 0.25 or 0.4 neither fires nor resets.
                    if (gameObject.GetComponent<Animation>()["zhaohuan"].time > 0.25f && gameObject.GetComponent<Animation>()["zhaohuan"].time < 0.4f && chufa == false)
                    {
                        chufa = true;
                        if (shibei)
                        {
                            shibei.transform.position = shibeitarget.transform.position;
                            shibei.SetActive(true);
                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["zhaohuan"].time < 0.25f || gameObject.GetComponent<Animation>()["zhaohuan"].time > 0.4f)
                    {
                        // Clearing the latch outside the window lets the next pass through the
                        // clip fire again.
                        chufa = false;
                    }
                    break;
                case GarrovelAttack.Hero_Attack.zhaohuan2:
                    // zhaohuan2 uses the "mubei" clip and only moves and shows shibei, in the 0.65
                    // to 0.8 second window. It does not touch the overlays.
                    if (gameObject.GetComponent<Animation>()["mubei"].time > 0.65f && gameObject.GetComponent<Animation>()["mubei"].time < 0.8f && chufa == false)
                    {
                        chufa = true;
                        if (shibei)
                        {
                            shibei.transform.position = shibeitarget.transform.position;
                            shibei.SetActive(true);
                        }
                    }
                    else if (gameObject.GetComponent<Animation>()["mubei"].time < 0.65f || gameObject.GetComponent<Animation>()["mubei"].time > 0.8f)
                    {
                        chufa = false;
                    }
                    break;

                case GarrovelAttack.Hero_Attack.huanwuqi:
                    // Both overlays are visible only between 1.5 and 2.5 seconds of "zhaohuan2".
                    // Outside that span they are zeroed and deactivated, including before 1.5
                    // seconds.
                    if (gameObject.GetComponent<Animation>()["zhaohuan2"].time > 1.5f && gameObject.GetComponent<Animation>()["zhaohuan2"].time < 2.5f)
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        // The second overlay heads for 4.2 at ten times the usual rate. At
                        // deltaTime 0.02 the factor is 0.6, giving 0 to 2.52 to 3.528. At
                        // deltaTime 1/30 or more the factor clamps to 1, so alpha jumps straight
                        // to 4.2.
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 4.2f, Time.deltaTime * 30));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);

                    }
                    // The spawn window from 1.79 to 1.9 seconds lies inside the visibility span
                    // above, so pofangcaizhi2 is active when its position is read.
                    if (gameObject.GetComponent<Animation>()["zhaohuan2"].time > 1.79f && gameObject.GetComponent<Animation>()["zhaohuan2"].time < 1.9f && chufa == false)
                    {
                        chufa = true;
                        // The zero offset leaves the spawn rotation equal to the character's own
                        // rotation.
                        Vector3 rot = transform.rotation.eulerAngles;

                        rot += new Vector3(0, 0, 0);
                        cc.eulerAngles = rot;
                        // First instance at pofangcaizhi2's position.
                        Instantiate(hunwuqi, pofangcaizhi2.transform.position + new Vector3(0, 0, 0), cc);

                        // Second instance 0.15 units lower and one unit along the character's
                        // forward direction, so the two copies line up in front of it.
                        Instantiate(hunwuqi, pofangcaizhi2.transform.position + new Vector3(0, -0.15f, 0) + transform.forward, cc);

                        // CameraShake must be on the camera tagged MainCamera. Camera.main and the
                        // component are both used without a null check.
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.2f, 7f);
                    }
                    else if (gameObject.GetComponent<Animation>()["zhaohuan2"].time < 1.79f || gameObject.GetComponent<Animation>()["zhaohuan2"].time > 1.9f)
                    {
                        chufa = false;
                    }
                    break;
                //技能
                case GarrovelAttack.Hero_Attack.attack1:
                    // Overlay effects for attack1 apply only to kind 1, since the inner check
                    // ignores other kinds. Before 2.2 seconds they fade in; after that they are
                    // cleared.
                    if (gameObject.GetComponent<Animation>()["gongji01"].time < 2.2f)
                    {
                        if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
                        {
                            // The first overlay depends on zhuangtai.shijianzanting. When it is 1,
                            // alpha fades toward 0.05, lower than the other two overlays' 0.2. For
                            // any other value it is held at 0 while the overlay stays active.
                            if (zhuangtai.shijianzanting == 1)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.05f, Time.deltaTime * 3));
                            }
                            else
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                            }
                            pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                            pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi3.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                            pofangcaizhi1.SetActive(true);
                            pofangcaizhi2.SetActive(true);
                            pofangcaizhi3.SetActive(true);
                        }
                    }
                    else
                    {
                        if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                            pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                            pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                            pofangcaizhi1.SetActive(false);
                            pofangcaizhi2.SetActive(false);
                            pofangcaizhi3.SetActive(false);
                        }
                    }
                    break;
                case GarrovelAttack.Hero_Attack.attack3:
                    // Same kind-1 overlay pattern as attack1, but the visible span ends at 1.2
                    // seconds of gongji03.
                    if (gameObject.GetComponent<Animation>()["gongji03"].time < 1.2f)
                    {
                        if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
                        {
                            if (zhuangtai.shijianzanting == 1)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.05f, Time.deltaTime * 3));
                            }
                            else
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                            }
                            pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                            pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi3.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                            pofangcaizhi1.SetActive(true);
                            pofangcaizhi2.SetActive(true);
                            pofangcaizhi3.SetActive(true);
                        }
                    }
                    else
                    {
                        if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                            pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                            pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                            pofangcaizhi1.SetActive(false);
                            pofangcaizhi2.SetActive(false);
                            pofangcaizhi3.SetActive(false);
                        }
                    }
                    // The spawn window from 0.65 to 0.8 seconds is independent of the kind check
                    // above, so gongji3 spawns for any zhonglei that plays attack3.
                    if (gameObject.GetComponent<Animation>()["gongji03"].time > 0.65f && gameObject.GetComponent<Animation>()["gongji03"].time < 0.8f && chufa == false)
                    {
                        chufa = true;
                        Vector3 rot = transform.rotation.eulerAngles;
                        // The -90 added to Y turns gongji3 a quarter turn from the character's
                        // facing. For a character at yaw 30, the prefab gets yaw -60.
                        rot += new Vector3(0, -90, 0);
                        cc.eulerAngles = rot;
                        Instantiate(gongji3, gongji3target.transform.position + new Vector3(0, 0, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji03"].time < 0.65f || gameObject.GetComponent<Animation>()["gongji03"].time > 0.8f)
                    {
                        chufa = false;
                    }
                    break;
                case GarrovelAttack.Hero_Attack.attack4:
                    // The overlay span ends at 1.5 seconds, which is also the end of the spawn
                    // window below, so the overlays disappear on the same frame range the hit
                    // finishes.
                    if (gameObject.GetComponent<Animation>()["gongji04"].time < 1.5f)
                    {
                        if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
                        {
                            if (zhuangtai.shijianzanting == 1)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.05f, Time.deltaTime * 3));
                            }
                            else
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                            }
                            pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                            pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi3.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                            pofangcaizhi1.SetActive(true);
                            pofangcaizhi2.SetActive(true);
                            pofangcaizhi3.SetActive(true);
                        }
                    }
                    else
                    {
                        if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                            pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                            pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                            pofangcaizhi1.SetActive(false);
                            pofangcaizhi2.SetActive(false);
                            pofangcaizhi3.SetActive(false);
                        }
                    }
                    if (gameObject.GetComponent<Animation>()["gongji04"].time > 1.3f && gameObject.GetComponent<Animation>()["gongji04"].time < 1.5f && chufa == false)
                    {
                        chufa = true;
                        Vector3 rot = transform.rotation.eulerAngles;
                        // The offset goes on X, pitching the gongji4 prefab by -90 degrees
                        // relative to the character's rotation, unlike the yaw offsets used
                        // elsewhere.
                        rot += new Vector3(-90, 0f, 0);
                        cc.eulerAngles = rot;
                        Instantiate(gongji4, gongji4target.transform.position + new Vector3(0, 0, 0), cc);
                        // attack4 shakes with 2.4 as the second argument, where most attacks pass
                        // 2.2.
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.4f, 7f);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji04"].time < 1.3f || gameObject.GetComponent<Animation>()["gongji04"].time > 1.5f)
                    {
                        chufa = false;
                    }
                    break;
                case GarrovelAttack.Hero_Attack.xuligongji:
                    // The charge-up object and its three emitters run only for the first 1.1
                    // seconds of "xuligongji", ending before the 1.3 to 1.5 second release.
                    if (gameObject.GetComponent<Animation>()["xuligongji"].time < 1.1f)
                    {
                        xuli.SetActive(true);
                        xulieffect1.GetComponent<ParticleEmitter>().emit = true;
                        xulieffect2.GetComponent<ParticleEmitter>().emit = true;
                        xulieffect3.GetComponent<ParticleEmitter>().emit = true;
                    }
                    else
                    {
                        xuli.SetActive(false);
                        xulieffect1.GetComponent<ParticleEmitter>().emit = false;
                        xulieffect2.GetComponent<ParticleEmitter>().emit = false;
                        xulieffect3.GetComponent<ParticleEmitter>().emit = false;
                    }
                    // The overlays use a longer span than the charge-up, up to 1.5 seconds, and
                    // apply only to kind 1.
                    if (gameObject.GetComponent<Animation>()["xuligongji"].time < 1.5f)
                    {
                        if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
                        {
                            if (zhuangtai.shijianzanting == 1)
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.05f, Time.deltaTime * 3));
                            }
                            else
                            {
                                pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                            }
                            pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                            pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi3.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                            pofangcaizhi1.SetActive(true);
                            pofangcaizhi2.SetActive(true);
                            pofangcaizhi3.SetActive(true);
                        }
                    }
                    else
                    {
                        if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                            pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                            pofangcaizhi3.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                            pofangcaizhi1.SetActive(false);
                            pofangcaizhi2.SetActive(false);
                            pofangcaizhi3.SetActive(false);
                        }
                    }
                    // Release window from 1.3 to 1.5 seconds. The yaw offset of 180 below makes
                    // the prefab face opposite to the character.
                    if (gameObject.GetComponent<Animation>()["xuligongji"].time > 1.3f && gameObject.GetComponent<Animation>()["xuligongji"].time < 1.5f && chufa == false)
                    {
                        chufa = true;
                        Vector3 rot = transform.rotation.eulerAngles;
                        rot += new Vector3(0, 180, 0);
                        cc.eulerAngles = rot;
                        Instantiate(xuligongji, xuligongjitarget.transform.position + new Vector3(0, 0, 0), cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.2f, 7f);
                    }
                    else if (gameObject.GetComponent<Animation>()["xuligongji"].time < 1.3f || gameObject.GetComponent<Animation>()["xuligongji"].time > 1.5f)
                    {
                        chufa = false;
                    }
                    break;

                case GarrovelAttack.Hero_Attack.attack5:
                    // From attack5 on, the overlay code has no kind check. pofangcaizhi1 fades
                    // toward 0.2 rather than 0.05 when zhuangtai.shijianzanting is 1.
                    if (gameObject.GetComponent<Animation>()["gongji05"].time < 1.2f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    break;

                case GarrovelAttack.Hero_Attack.attack6:
                    // The overlays are visible up to 1.95 seconds, which covers the whole 1.8 to
                    // 1.95 second spawn window below.
                    if (gameObject.GetComponent<Animation>()["gongji06"].time < 1.95f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    if (gameObject.GetComponent<Animation>()["gongji06"].time > 1.8f && gameObject.GetComponent<Animation>()["gongji06"].time < 1.95f && chufa == false)
                    {
                        chufa = true;
                        // gongji6 gets the character's rotation with yaw plus 180.
                        Vector3 rot = transform.rotation.eulerAngles;
                        rot += new Vector3(0, 180, 0);
                        cc.eulerAngles = rot;
                        Instantiate(gongji6, gongji6target.transform.position + new Vector3(0, 0, 0), cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.2f, 7f);

                        // rot is re-read from the transform, so the 180 yaw above does not carry
                        // into jianqi. jianqi gets the character's rotation plus 90 roll on Z.
                        rot = transform.rotation.eulerAngles;
                        rot += new Vector3(0, 0, 90);
                        cc.eulerAngles = rot;
                        // jianqi is placed 1.8 units above the character's root, not at a target
                        // object.
                        var to1 = Instantiate(jianqi, transform.position + new Vector3(0, 1.8f, 0), cc);
                        // This chain needs the spawned copy's HouziQuantou.guai to be set already
                        // when Instantiate returns, as copied from the prefab. Otherwise the
                        // second GetComponent has nothing to call on.
                        to1.GetComponent<HouziQuantou>().guai.GetComponent<HouziQuantou>().guai = gameObject;
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji06"].time < 1.8f || gameObject.GetComponent<Animation>()["gongji06"].time > 1.95f)
                    {
                        chufa = false;
                    }
                    break;

                case GarrovelAttack.Hero_Attack.attack7:
                    // attack7 only fades the two overlays, visible for the first 1.7 seconds, and
                    // spawns nothing.
                    if (gameObject.GetComponent<Animation>()["gongji07"].time < 1.7f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    break;

                case GarrovelAttack.Hero_Attack.attack8:
                    // attack8 keeps the overlays for the first 3 seconds of gongji08 and spawns
                    // nothing.
                    if (gameObject.GetComponent<Animation>()["gongji08"].time < 3f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    break;

                case GarrovelAttack.Hero_Attack.attack9:
                    // Overlays show for the first second of gongji09, and the spawn window below
                    // ends at the same 1.0 seconds.
                    if (gameObject.GetComponent<Animation>()["gongji09"].time < 1f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }

                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    // The window is only 0.1 seconds wide. At 60 frames per second that is about
                    // six frames, so a frame time above 0.1 seconds can step over it without
                    // spawning.
                    if (gameObject.GetComponent<Animation>()["gongji09"].time > 0.9f && gameObject.GetComponent<Animation>()["gongji09"].time < 1f && chufa == false)
                    {
                        chufa = true;
                        Vector3 rot = transform.rotation.eulerAngles;
                        rot += new Vector3(0, 0, 0);
                        cc.eulerAngles = rot;
                        Instantiate(gongji09, gongji09target.transform.position + new Vector3(0, 0, 0), cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.2f, 7f);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji09"].time < 0.9f || gameObject.GetComponent<Animation>()["gongji09"].time > 1f)
                    {
                        chufa = false;
                    }
                    break;

                case GarrovelAttack.Hero_Attack.attack10:
                    // The overlay span runs to 2.8 seconds, a little longer than the gongji10
                    // effect window below.
                    if (gameObject.GetComponent<Animation>()["gongji10"].time < 2.8f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    // Between 1.37 and 2.71 seconds gongji10 and its five emitters are switched on
                    // every frame. Outside that span they are switched off, which overrides the
                    // type-3 cleanup earlier in the same frame.
                    if (gameObject.GetComponent<Animation>()["gongji10"].time > 1.37f && gameObject.GetComponent<Animation>()["gongji10"].time < 2.71f)
                    {
                        gongji10.SetActive(true);
                        gongji10_1.GetComponent<ParticleEmitter>().emit = true;
                        gongji10_2.GetComponent<ParticleEmitter>().emit = true;
                        gongji10_3.GetComponent<ParticleEmitter>().emit = true;
                        gongji10_4.GetComponent<ParticleEmitter>().emit = true;
                        gongji10_5.GetComponent<ParticleEmitter>().emit = true;
                    }
                    else
                    {
                        gongji10.SetActive(false);
                        gongji10_1.GetComponent<ParticleEmitter>().emit = false;
                        gongji10_2.GetComponent<ParticleEmitter>().emit = false;
                        gongji10_3.GetComponent<ParticleEmitter>().emit = false;
                        gongji10_4.GetComponent<ParticleEmitter>().emit = false;
                        gongji10_5.GetComponent<ParticleEmitter>().emit = false;
                    }
                    break;

                case GarrovelAttack.Hero_Attack.attack11:
                    // Both bounds are strict, as in zhaohuan1, so at exactly 0 seconds the
                    // overlays are hidden.
                    if (gameObject.GetComponent<Animation>()["gongji11"].time > 0f && gameObject.GetComponent<Animation>()["gongji11"].time < 3.2f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    // attack11 fires twice per pass. gongji11_1 spawns in the 0.75 to 0.85 second
                    // window, and gongji11 spawns in the 2.8 to 3.0 second window below with a
                    // stronger shake.
                    if (gameObject.GetComponent<Animation>()["gongji11"].time > 0.75f && gameObject.GetComponent<Animation>()["gongji11"].time < 0.85f && chufa == false)
                    {
                        chufa = true;
                        Vector3 rot = transform.rotation.eulerAngles;
                        rot += new Vector3(0, 0, 0);
                        cc.eulerAngles = rot;
                        Instantiate(gongji11_1, gongji11target.transform.position + new Vector3(0, 0, 0), cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6f);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji11"].time > 2.8f && gameObject.GetComponent<Animation>()["gongji11"].time < 3f && chufa == false)
                    {
                        // The latch is reset in the gap between the two windows, so it is false
                        // again by the time this second window is reached.
                        chufa = true;
                        Vector3 rot = transform.rotation.eulerAngles;
                        rot += new Vector3(0, 0, 0);
                        cc.eulerAngles = rot;
                        Instantiate(gongji11, gongji11target.transform.position + new Vector3(0, 0, 0), cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7f);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji11"].time < 0.75f || gameObject.GetComponent<Animation>()["gongji11"].time > 0.85f && gameObject.GetComponent<Animation>()["gongji11"].time < 2.8f || gameObject.GetComponent<Animation>()["gongji11"].time > 3f)
                    {
                        // && binds tighter than ||, so this reads: below 0.75, or between 0.85 and
                        // 2.8, or above 3.0. Example: at 1.5 the latch is cleared, letting the 2.8
                        // to 3.0 spawn fire.
                        chufa = false;
                    }
                    break;
                case GarrovelAttack.Hero_Attack.attack13:
                    // attack13 reuses attack11's prefab gongji11 and spawn point, but with a
                    // single window and a stronger shake.
                    if (gameObject.GetComponent<Animation>()["gongji13"].time < 2.5f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi2.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        pofangcaizhi1.SetActive(true);
                        pofangcaizhi2.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi2.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                        pofangcaizhi2.SetActive(false);
                    }
                    // Spawn window from 2.25 to 2.45 seconds, inside the 2.5 second overlay span.
                    if (gameObject.GetComponent<Animation>()["gongji13"].time > 2.25f && gameObject.GetComponent<Animation>()["gongji13"].time < 2.45f && chufa == false)
                    {
                        chufa = true;
                        Vector3 rot = transform.rotation.eulerAngles;
                        rot += new Vector3(0, 0, 0);
                        cc.eulerAngles = rot;
                        Instantiate(gongji11, gongji11target.transform.position + new Vector3(0, 0, 0), cc);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.8f, 7f);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji13"].time < 2.25f || gameObject.GetComponent<Animation>()["gongji13"].time > 2.45f)
                    {
                        chufa = false;
                    }
                    break;

                case GarrovelAttack.Hero_Attack.attack14:
                    // bing is shown for the first 0.7 seconds of gongji14 and hidden from 0.7 on.
                    // The spawn window starts just after that.
                    if (gameObject.GetComponent<Animation>()["gongji14"].time < 0.7f)
                    {
                        bing.SetActive(true);
                    }
                    else
                    {
                        bing.SetActive(false);
                    }
                    // At exactly 0.7 seconds neither this window (strict >) nor the reset below
                    // (strict <) matches, so chufa keeps its previous value for that frame.
                    if (gameObject.GetComponent<Animation>()["gongji14"].time > 0.7f && gameObject.GetComponent<Animation>()["gongji14"].time < 0.9f && chufa == false)
                    {
                        chufa = true;
                        Vector3 rot = transform.rotation.eulerAngles;
                        rot += new Vector3(0, 0, 0);
                        cc.eulerAngles = rot;
                        // gongji14 spawns 1.8 units above the character with its rotation, not at
                        // a target object.
                        GameObject eff = Instantiate(gongji14, transform.position + new Vector3(0, 1.8f, 0), cc);
                        // The spawned effect must carry a qigong component. It receives the same
                        // target that GarrovelAnimation is tracking.
                        eff.GetComponent<qigong>().target = gameObject.GetComponent<GarrovelAnimation>().target;
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji14"].time < 0.7f || gameObject.GetComponent<Animation>()["gongji14"].time > 0.9f)
                    {
                        chufa = false;
                    }
                    break;

                case GarrovelAttack.Hero_Attack.attack15:
                    // For attack15, only the single overlay pofangcaizhi1 fades in for the first
                    // 0.7 seconds. This matches kind 4's one-overlay setup.
                    if (gameObject.GetComponent<Animation>()["gongji15"].time < 0.7f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi1.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                    }

                    // bing uses the same 0.7 second split as the overlay above.
                    if (gameObject.GetComponent<Animation>()["gongji15"].time < 0.7f)
                    {
                        bing.SetActive(true);
                    }
                    else
                    {
                        bing.SetActive(false);
                    }
                    // Both prefabs spawn together in the 0.7 to 0.9 second window at the same
                    // point and rotation.
                    if (gameObject.GetComponent<Animation>()["gongji15"].time > 0.7f && gameObject.GetComponent<Animation>()["gongji15"].time < 0.9f && chufa == false)
                    {
                        chufa = true;
                        Vector3 rot = transform.rotation.eulerAngles;
                        rot += new Vector3(0, 0, 0);
                        cc.eulerAngles = rot;
                        // The spawn point is 0.8 units above gongji15target.
                        Instantiate(gongji15, gongji15target.transform.position + new Vector3(0, 0.8f, 0), cc);
                        var t2 = Instantiate(gongji15_jiansu, gongji15target.transform.position + new Vector3(0, 0.8f, 0), cc);
                        // The "jiansu" effect must carry a jiansutexiao component and receives
                        // this character and its current target object. This requires
                        // GarrovelAnimation.target to be set at spawn time.
                        t2.GetComponent<jiansutexiao>().target = gameObject.GetComponent<GarrovelAnimation>().target.gameObject;
                        // Along with the target, the jiansutexiao component also receives this
                        // character as boss.
                        t2.GetComponent<jiansutexiao>().boss = gameObject;
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji15"].time < 0.7f || gameObject.GetComponent<Animation>()["gongji15"].time > 0.9f)
                    {
                        chufa = false;
                    }
                    break;

                case GarrovelAttack.Hero_Attack.attack16:
                    // For attack16, bing shows for the first 0.6 seconds, just before the 0.6 to
                    // 0.75 second spawn window.
                    if (gameObject.GetComponent<Animation>()["gongji16"].time < 0.6f)
                    {
                        bing.SetActive(true);
                    }
                    else
                    {
                        bing.SetActive(false);
                    }
                    // Four gongji16 copies spawn at once, all 1.8 units above the character.
                    if (gameObject.GetComponent<Animation>()["gongji16"].time > 0.6f && gameObject.GetComponent<Animation>()["gongji16"].time < 0.75f && chufa == false)
                    {
                        chufa = true;
                        Vector3 rot = transform.rotation.eulerAngles;
                        rot += new Vector3(0, 0, 0);
                        cc.eulerAngles = rot;
                        Instantiate(gongji16, transform.position + new Vector3(0, 1.8f, 0), cc);
                        // rot accumulates across the four spawns instead of being re-read. Yaw
                        // offsets go 0, 90, 270 (90 + 180), then 540 (270 + 270), which equals
                        // 180. The result is four copies one quarter turn apart.
                        rot += new Vector3(0, 90, 0);
                        cc.eulerAngles = rot;
                        Instantiate(gongji16, transform.position + new Vector3(0, 1.8f, 0), cc);
                        rot += new Vector3(0, 180, 0);
                        cc.eulerAngles = rot;
                        Instantiate(gongji16, transform.position + new Vector3(0, 1.8f, 0), cc);
                        rot += new Vector3(0, 270, 0);
                        cc.eulerAngles = rot;
                        Instantiate(gongji16, transform.position + new Vector3(0, 1.8f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["gongji16"].time < 0.6f || gameObject.GetComponent<Animation>()["gongji16"].time > 0.75f)
                    {
                        chufa = false;
                    }
                    break;

                case GarrovelAttack.Hero_Attack.daqipao:
                    // bing stays visible until 3.6 seconds, which falls inside the final spawn
                    // window from 3.5 to 3.7 seconds.
                    if (gameObject.GetComponent<Animation>()["daqipao"].time < 3.6f)
                    {
                        bing.SetActive(true);
                    }
                    else
                    {
                        bing.SetActive(false);
                    }
                    // The first daqipao window reads daqipaotishi, which is set in the earlier
                    // window from 0.5 to 0.8 seconds. The marker must have been spawned and not
                    // destroyed before this point.
                    if (gameObject.GetComponent<Animation>()["daqipao"].time > 3.5f && gameObject.GetComponent<Animation>()["daqipao"].time < 3.7f && chufa == false)
                    {
                        chufa = true;
                        Vector3 rot = transform.rotation.eulerAngles;
                        cc.eulerAngles = rot;
                        // daqipao spawns 2 units below the marker's current position. If the
                        // marker moved after it was spawned, daqipao follows that move.
                        GameObject eff = Instantiate(daqipao, daqipaotishi.transform.position - new Vector3(0, 2.0f, 0), cc);
                    }
                    else if (gameObject.GetComponent<Animation>()["daqipao"].time > 0.5f && gameObject.GetComponent<Animation>()["daqipao"].time < 0.8f && chufa == false)
                    {
                        // The early window places the marker at GarrovelAnimation.target's
                        // position, so target must be set when this window is reached.
                        chufa = true;
                        Vector3 rot = transform.rotation.eulerAngles;
                        cc.eulerAngles = rot;
                        // The marker's gongji2tishi gets the target's GameObject and, on the next
                        // line, this character as guai.
                        daqipaotishi = Instantiate(daqipao1, gameObject.GetComponent<GarrovelAnimation>().target.position - new Vector3(0, 0f, 0), cc); daqipaotishi.GetComponent<gongji2tishi>().target = gameObject.GetComponent<GarrovelAnimation>().target.gameObject;
                        daqipaotishi.GetComponent<gongji2tishi>().guai = gameObject;
                    }
                    else if (gameObject.GetComponent<Animation>()["daqipao"].time < 0.5f || gameObject.GetComponent<Animation>()["daqipao"].time > 0.8f && gameObject.GetComponent<Animation>()["daqipao"].time < 3.5f || gameObject.GetComponent<Animation>()["daqipao"].time > 3.7f)
                    {
                        // With && binding tighter than ||, this clears the latch below 0.5,
                        // between 0.8 and 3.5, or above 3.7, so both windows can fire in one cast.
                        chufa = false;
                    }
                    break;
                case GarrovelAttack.Hero_Attack.fazhen:

                    // fazhen uses the "jiaxue" clip and only drives the single overlay, visible
                    // for the first 3.7 seconds.
                    if (gameObject.GetComponent<Animation>()["jiaxue"].time < 3.7f)
                    {
                        if (zhuangtai.shijianzanting == 1)
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.2f, Time.deltaTime * 3));
                        }
                        else
                        {
                            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        }
                        pofangcaizhi1.SetActive(true);
                    }
                    else
                    {
                        pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
                        pofangcaizhi1.SetActive(false);
                    }
                    break;
            }
        }

        // This runs after the switch, so in the scene named "sence_xu" pofangcaizhi1's alpha is
        // zero at the end of every frame. It does this whatever any case set above, and leaves the
        // overlay's active state untouched.
        if (zhuangtai.cjname == "sence_xu")
        {
            pofangcaizhi1.GetComponent<Renderer>().material.SetFloat("_Alpha", 0f);
        }

    }
}
