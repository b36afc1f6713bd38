/*
 * Runs a character's scripted moves once per physics step. While the sibling ShixueAnimation
 * reports the attack state, the current Hero_Attack value selects one method. That method
 * cross-fades a named clip, sets its speed, writes per-step movement into ShixueAnimation's movex,
 * movey and movez, and enables and resizes the weapon's BoxCollider only inside chosen clip-time
 * windows. Every phase is keyed to the clip's own time rather than to counters. A move ends by
 * setting ShixueAnimation back to idle near its clip's end, or chains into another move by
 * changing state and presetting the next clip's time. ShixueCaozuo supplies jieduan, zhonglei,
 * target and pugong1num, which pick the branches taken.
 */
using System;
using UnityEngine;

public class ShixueAttack : MonoBehaviour
{
    /// <summary>
    /// AttackUpdate runs each handled value through the method of the same name, but the clip
    /// played usually has another name. For example, attack1 plays gongji01, touji plays
    /// QTE_shibai01, paqiang1 plays paqiang, paqiang2 plays pajinqu and zhaohuan2 plays mubei.
    /// </summary>
    public enum Hero_Attack
    {
        attack1,
        attack2,
        attack3,
        attack4,
        attack5,
        attack6,
        baofa,
        touji,
        attack7,
        attack8,
        attack9,
        attack10,
        attack11,
        attack13,
        attack14,
        attack15,
        attack16,
        daqipao,
        jiaxue,
        fangyu,
        paqiang1,
        paqiang2,
        tiaoyue,
        chongfeng,
        chongfeng_qishou,
        fangfan,
        xuligongji,
        duoshan_zuo,
        duoshan_you,
        zhaohuan1,
        zhaohuan2,
        enter001
    }

    /// <summary>
    /// The current move. Start sets it to attack1, and the move methods rewrite it to chain one
    /// move into the next. It is acted on only while ShixueAnimation's state is attack, so writing
    /// it alone starts nothing.
    /// </summary>
    public ShixueAttack.Hero_Attack state;

    /// <summary>
    /// This object holds the BoxCollider used as the hit volume. Moves enable and enlarge it only
    /// inside their strike windows and shrink it back to 1.8 by 1 by 1 otherwise. FixedUpdate also
    /// disables it, at 1 by 1.5 by 1, whenever the character is not attacking.
    /// </summary>
    public GameObject wuqi;

    /// <summary>
    /// touji pulls the held target toward this point's position between 0.1 and 2.1 seconds of its
    /// clip.
    /// </summary>
    public GameObject jiaohutarget;

    /// <summary>
    /// touji eases the held target toward this second point, with a much slower pull, between 2.15
    /// and 3.1 seconds of its clip.
    /// </summary>
    public GameObject jiaohutarget1;

    /// <summary>
    /// This is zeroed whenever the character is outside the attack state, and again when either
    /// charge move reaches its end threshold.
    /// </summary>
    private float chongfengtime;

    /// <summary>
    /// touji switches this object on when it reaches its end threshold. If the field is unassigned,
    /// the activation is skipped.
    /// </summary>
    public GameObject baozoujuqing;

    /// <summary>
    /// Counts completed jiaxue loops. The move keeps rewinding its clip until this count passes 5.
    /// </summary>
    private int jiaxuexunhuan;

    /// <summary>
    /// Counts completed climb loops in paqiang1. The clip repeats while the count stays below 5,
    /// then paqiang2 starts. Because the field is public, its starting value can be set in the
    /// Inspector, which changes how many loops run before the climb-over.
    /// </summary>
    public float paqiangnum;

    private void Start()
    {
        // This default move is what runs the first time ShixueAnimation enters attack, unless
        // another component has chosen a state before that.
        this.state = ShixueAttack.Hero_Attack.attack1;
        // Sets the component's wrap mode to ClampForever, which holds the last pose instead of
        // looping. That keeps each clip from restarting on its own, so the end tests of the form
        // time > length - margin in every move can actually be reached.
        base.gameObject.GetComponent<Animation>().wrapMode = WrapMode.ClampForever;
    }

    /// <summary>
    /// Runs once per physics step, so Time.deltaTime inside the move methods is the fixed step, and
    /// every movement value scales with it. For example, movez = 5 × step gives 0.1 per step at a
    /// 0.02 s step. The reset below must come before the early returns so it still runs during hit.
    /// </summary>
    private void FixedUpdate()
    {
        // Leaving the attack state resets the weapon box to a disabled 1 by 1.5 by 1 volume. That
        // way a move cut off mid-strike by an outside state change cannot leave an enabled,
        // enlarged box behind.
        if (base.gameObject.GetComponent<ShixueAnimation>().state != ShixueAnimation.Hero_State.attack)
        {
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1.5f, 1f);
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.chongfengtime = 0f;
        }
        // While in the hit state no move logic runs at all, so clip speeds and movement values
        // stay at whatever the last move step wrote.
        if (base.gameObject.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.hit)
        {
            return;
        }
        // This is an exact float comparison. The step is skipped only when bingdongtime holds
        // exactly 0.1f; any other value, however close, lets the move run.
        if (base.gameObject.GetComponent<ShixueAnimation>().bingdongtime == 0.1f)
        {
            return;
        }
        this.AttackUpdate();
    }

    /// <summary>
    /// Dispatches on state, but only while ShixueAnimation is in attack. The move method called
    /// then decides both this step's motion and whether the move ends or chains.
    /// </summary>
    private void AttackUpdate()
    {
        if (base.gameObject.GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.attack)
        {
            switch (this.state)
            {
                case ShixueAttack.Hero_Attack.attack1:
                    this.attack1();
                    break;

                case ShixueAttack.Hero_Attack.attack2:
                    this.attack2();
                    break;

                case ShixueAttack.Hero_Attack.chongfeng:
                    this.chongfeng();
                    break;

                case ShixueAttack.Hero_Attack.chongfeng_qishou:
                    this.chongfeng_qishou();
                    break;

                case ShixueAttack.Hero_Attack.attack3:
                    this.attack3();
                    break;

                case ShixueAttack.Hero_Attack.attack4:
                    this.attack4();
                    break;

                case ShixueAttack.Hero_Attack.attack5:
                    this.attack5();
                    break;

                case ShixueAttack.Hero_Attack.attack6:
                    this.attack6();
                    break;

                case ShixueAttack.Hero_Attack.baofa:
                    this.baofa();
                    break;

                case ShixueAttack.Hero_Attack.touji:
                    this.touji();
                    break;

                case ShixueAttack.Hero_Attack.attack7:
                    this.attack7();
                    break;

                case ShixueAttack.Hero_Attack.daqipao:
                    this.daqipao();
                    break;

                case ShixueAttack.Hero_Attack.jiaxue:
                    this.jiaxue();
                    break;

                case ShixueAttack.Hero_Attack.fangyu:
                    this.fangyu();
                    break;

                case ShixueAttack.Hero_Attack.paqiang1:
                    this.paqiang1();
                    break;

                case ShixueAttack.Hero_Attack.paqiang2:
                    this.paqiang2();
                    break;

                case ShixueAttack.Hero_Attack.tiaoyue:
                    this.tiaoyue();
                    break;

                case ShixueAttack.Hero_Attack.fangfan:
                    this.fangfan();
                    break;

                case ShixueAttack.Hero_Attack.xuligongji:
                    this.xuligongji();
                    break;

                case ShixueAttack.Hero_Attack.duoshan_you:
                    this.duoshan_you();
                    break;

                case ShixueAttack.Hero_Attack.duoshan_zuo:
                    this.duoshan_zuo();
                    break;

                case ShixueAttack.Hero_Attack.zhaohuan1:
                    this.zhaohuan1();
                    break;

                case ShixueAttack.Hero_Attack.zhaohuan2:
                    this.zhaohuan2();
                    break;

                case ShixueAttack.Hero_Attack.enter001:
                    this.enter001();
                    break;
            }
        }
    }

    /// <summary>
    /// A single lunge on gongji01. Turning through zhuan is allowed for the first 0.4 s, the
    /// forward step runs from 0.4 to 0.55 s, and the hit box is live from 0.4 to 0.53 s. As a
    /// result, the facing stops updating exactly when the strike window opens.
    /// </summary>
    private void attack1()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["gongji01"].time < 0.4f)
        {
            base.GetComponent<ShixueAnimation>().zhuan();
        }
        // Clip speed is a base rate times bingdongtime times zhuangtai.shijianzanting, the same
        // pattern every scaled move uses. With both factors at 1, the windup plays at 0.5 until
        // 0.35 s and the rest at 0.6; with either factor at 0, the clip stops advancing.
        if (base.gameObject.GetComponent<Animation>()["gongji01"].time < 0.35f)
        {
            base.gameObject.GetComponent<Animation>()["gongji01"].speed = 0.5f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["gongji01"].speed = 0.6f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 0.4f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 0.55f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 5f;
        }
        else
        {
            base.GetComponent<ShixueAnimation>().movez = 0f;
        }
        // A small negative movey is written every step. Most moves write the same value whenever
        // they are not jumping or climbing.
        base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
        // The end test uses a margin of 0.1 s plus fps.ccyanchi. For a 1.2 s clip with ccyanchi at
        // 0, the move goes idle once time passes 1.1 s. A larger ccyanchi ends every move earlier
        // by the same amount.
        if (base.gameObject.GetComponent<Animation>()["gongji01"].time > base.gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
        }
        // The hit box is rewritten on every step: enlarged and enabled inside the window, shrunk
        // and disabled outside it. No other line therefore has to turn it off between strikes.
        if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 0.4f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 0.53f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 3.5f, 3.6f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    /// <summary>
    /// A three-step combo on gongji02. It pushes forward at 0.05–0.23 s (slowly, 2 × step),
    /// 0.47–0.68 s (18 × step) and 0.97–1.3 s (15 × step), has two hit windows at 0.5–0.65 and
    /// 1.25–1.4 s, and allows turning until 1.4 s.
    /// </summary>
    private void attack2()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.4f)
        {
            base.GetComponent<ShixueAnimation>().zhuan();
        }
        if (base.gameObject.GetComponent<Animation>()["gongji02"].time < 0.4f)
        {
            base.gameObject.GetComponent<Animation>()["gongji02"].speed = 0.7f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["gongji02"].speed = 0.85f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 0.05f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 0.23f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 2f;
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 0.47f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 0.68f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 18f;
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 0.97f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.3f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 15f;
        }
        else
        {
            base.GetComponent<ShixueAnimation>().movez = 0f;
        }
        // In jieduan 3 this move does not finish. Instead, 0.8 s before the clip end, it chains
        // into attack6 with gongji06 preset to 1.4 s, skipping that clip's opening. Outside
        // jieduan 3 it goes idle at the usual 0.1 s margin.
        if (base.gameObject.GetComponent<ShixueCaozuo>().jieduan == 3)
        {
            if (base.gameObject.GetComponent<Animation>()["gongji02"].time > base.gameObject.GetComponent<Animation>()["gongji02"].length - 0.8f - fps.ccyanchi)
            {
                // Writes through GetComponent<ShixueAttack>() instead of this, which is the same
                // component when the object has one ShixueAttack. Because AttackUpdate rechecks
                // state every step, crossing the threshold once is enough to switch moves.
                base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.attack;
                base.gameObject.GetComponent<ShixueAttack>().state = ShixueAttack.Hero_Attack.attack6;
                // The preset time is below attack6's 1.8 s boundary, so the chained move begins in
                // its faster 1.3 rate phase.
                base.gameObject.GetComponent<Animation>()["gongji06"].time = 1.4f;
            }
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji02"].time > base.gameObject.GetComponent<Animation>()["gongji02"].length - 0.1f - fps.ccyanchi)
        {
            base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
        }
        if ((base.gameObject.GetComponent<Animation>()["gongji02"].time > 0.5f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 0.65f) || (base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.25f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.4f))
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 3.5f, 2.5f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    /// <summary>
    /// A charging run on chongfeng. Turning is allowed until 1.3 s, then a fast forward dash of 18
    /// × step (0.36 per step at a 0.02 s step) lasts until 2.4 s, easing to 6 and then 2 × step
    /// before stopping at 3.1 s. Four 0.15 s hit windows, 0.3 s apart from 1.4 s, fall inside the
    /// fast dash.
    /// </summary>
    private void chongfeng()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("chongfeng", 0.2f);
        // Past 2.6 s the clip slows from 1.1 to 0.8 of the scaled rate, stretching the recovery
        // after the dash.
        if (base.gameObject.GetComponent<Animation>()["chongfeng"].time < 2.6f)
        {
            base.gameObject.GetComponent<Animation>()["chongfeng"].speed = 1.1f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["chongfeng"].speed = 0.8f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        if (base.gameObject.GetComponent<Animation>()["chongfeng"].time < 1.3f)
        {
            base.GetComponent<ShixueAnimation>().zhuan();
        }
        // The later bands use >= at 2.4 and 3, so each of those boundary values belongs to exactly
        // one band. A time of exactly 1.3 s falls through to zero movement.
        if (base.gameObject.GetComponent<Animation>()["chongfeng"].time > 1.3f && base.gameObject.GetComponent<Animation>()["chongfeng"].time < 2.4f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 18f;
        }
        else if (base.gameObject.GetComponent<Animation>()["chongfeng"].time >= 2.4f && base.gameObject.GetComponent<Animation>()["chongfeng"].time < 3f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 6f;
        }
        else if (base.gameObject.GetComponent<Animation>()["chongfeng"].time >= 3f && base.gameObject.GetComponent<Animation>()["chongfeng"].time < 3.1f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 2f;
        }
        else
        {
            base.GetComponent<ShixueAnimation>().movez = 0f;
        }
        base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
        // Reaching the end also zeroes chongfengtime and turns the box off before going idle.
        if (base.gameObject.GetComponent<Animation>()["chongfeng"].time > base.gameObject.GetComponent<Animation>()["chongfeng"].length - 0.1f - fps.ccyanchi)
        {
            this.chongfengtime = 0f;
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
        }
        if ((base.gameObject.GetComponent<Animation>()["chongfeng"].time > 1.4f && base.gameObject.GetComponent<Animation>()["chongfeng"].time < 1.55f) || (base.gameObject.GetComponent<Animation>()["chongfeng"].time > 1.7f && base.gameObject.GetComponent<Animation>()["chongfeng"].time < 1.85f) || (base.gameObject.GetComponent<Animation>()["chongfeng"].time > 2f && base.gameObject.GetComponent<Animation>()["chongfeng"].time < 2.15f) || (base.gameObject.GetComponent<Animation>()["chongfeng"].time > 2.3f && base.gameObject.GetComponent<Animation>()["chongfeng"].time < 2.45f))
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.3f, 3f, 3f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    /// <summary>
    /// The wind-up for the charge. The character stays in place but keeps turning every step, and
    /// near the clip's end the state switches straight to chongfeng without going idle.
    /// ShixueAnimation therefore stays in attack, and the two clips run back to back.
    /// </summary>
    private void chongfeng_qishou()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("chongfeng_qishou", 0.2f);
        base.gameObject.GetComponent<Animation>()["chongfeng_qishou"].speed = 0.88f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        base.GetComponent<ShixueAnimation>().zhuan();
        base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 0f;
        base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["chongfeng_qishou"].time > base.gameObject.GetComponent<Animation>()["chongfeng_qishou"].length - 0.1f - fps.ccyanchi)
        {
            this.chongfengtime = 0f;
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.state = ShixueAttack.Hero_Attack.chongfeng;
        }
    }

    /// <summary>
    /// A leaping slam on gongji03. It turns until 0.9 s, rises and closes in from 0.7 to 1.0 s,
    /// drops hard from 1.0 to 1.25 s, and strikes with a large box from 1.1 to 1.25 s. Other moves
    /// enter it mid-clip by presetting gongji03's time to 0.5 or 0.15 s.
    /// </summary>
    private void attack3()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji03", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["gongji03"].time < 0.9f)
        {
            base.GetComponent<ShixueAnimation>().zhuan();
        }
        if (base.gameObject.GetComponent<Animation>()["gongji03"].time < 0.7f)
        {
            base.gameObject.GetComponent<Animation>()["gongji03"].speed = 1f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["gongji03"].speed = 1f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        if (base.gameObject.GetComponent<Animation>()["gongji03"].time > 0.7f && base.gameObject.GetComponent<Animation>()["gongji03"].time < 1f)
        {
            // The approach speed depends on the distance to ShixueAnimation.target. Farther than 3
            // units gives 30 × step (0.6 per step at a 0.02 s step); otherwise it is 5 × step (0.1
            // per step). Exactly 3 units takes the slower branch.
            if (Vector3.Distance(base.gameObject.transform.position, base.gameObject.GetComponent<ShixueAnimation>().target.position) > 3f)
            {
                base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 30f;
            }
            else
            {
                base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 5f;
            }
            // A positive movey lifts the body during the approach. The next band reverses it at 40
            // × step for the landing, while the strike window opens.
            base.GetComponent<ShixueAnimation>().movey = Time.deltaTime * 10f;
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji03"].time > 1f && base.gameObject.GetComponent<Animation>()["gongji03"].time < 1.25f)
        {
            base.GetComponent<ShixueAnimation>().movez = 0f;
            base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 40f;
        }
        else
        {
            base.GetComponent<ShixueAnimation>().movez = 0f;
            base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
        }
        if (base.gameObject.GetComponent<Animation>()["gongji03"].time > base.gameObject.GetComponent<Animation>()["gongji03"].length - 0.1f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
        }
        if (base.gameObject.GetComponent<Animation>()["gongji03"].time > 1.1f && base.gameObject.GetComponent<Animation>()["gongji03"].time < 1.25f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(4.15f, 3.15f, 4.66f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    /// <summary>
    /// A flurry on gongji04. Turning is allowed until 4.5 s, a sustained forward push of 15.5 ×
    /// step (0.31 per step at a 0.02 s step) runs from 2.9 to 4.6 s, and five 0.15 s hit windows
    /// spaced 0.3 s apart run from 3.0 to 4.35 s. baofa and fangfan enter it at 2.2 s and 0.7 s to
    /// shorten the lead-in.
    /// </summary>
    private void attack4()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji04", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["gongji04"].time < 4.5f)
        {
            base.GetComponent<ShixueAnimation>().zhuan();
        }
        // The clip speeds up from 1 to 1.1 at 3 s, the same time the first hit window opens.
        if (base.gameObject.GetComponent<Animation>()["gongji04"].time < 3f)
        {
            base.gameObject.GetComponent<Animation>()["gongji04"].speed = 1f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["gongji04"].speed = 1.1f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        if (base.gameObject.GetComponent<Animation>()["gongji04"].time > 2.9f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 4.6f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 15.5f;
        }
        else
        {
            base.GetComponent<ShixueAnimation>().movez = 0f;
        }
        base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["gongji04"].time > base.gameObject.GetComponent<Animation>()["gongji04"].length - 0.1f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
        }
        if ((base.gameObject.GetComponent<Animation>()["gongji04"].time > 3f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 3.15f) || (base.gameObject.GetComponent<Animation>()["gongji04"].time > 3.3f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 3.45f) || (base.gameObject.GetComponent<Animation>()["gongji04"].time > 3.6f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 3.75f) || (base.gameObject.GetComponent<Animation>()["gongji04"].time > 3.9f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 4.05f) || (base.gameObject.GetComponent<Animation>()["gongji04"].time > 4.2f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 4.35f))
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 3.5f, 3f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    /// <summary>
    /// A three-lunge combo on gongji05. It dashes at 1.6–1.8, 2.2–2.4 and 3.1–3.4 s, each dash
    /// overlapping a hit window that opens 0.15 to 0.2 s after it starts, then drifts backward with
    /// a negative movez of 2 × step from 4 to 5 s. The speed stays at the base scaled rate
    /// throughout.
    /// </summary>
    private void attack5()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji05", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["gongji05"].time < 3.5f)
        {
            base.GetComponent<ShixueAnimation>().zhuan();
        }
        base.gameObject.GetComponent<Animation>()["gongji05"].speed = 1f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        if (base.gameObject.GetComponent<Animation>()["gongji05"].time > 0.25f && base.gameObject.GetComponent<Animation>()["gongji05"].time < 0.4f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 1f;
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji05"].time > 1.6f && base.gameObject.GetComponent<Animation>()["gongji05"].time < 1.8f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 16f;
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji05"].time > 2.2f && base.gameObject.GetComponent<Animation>()["gongji05"].time < 2.4f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 18f;
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji05"].time > 3.1f && base.gameObject.GetComponent<Animation>()["gongji05"].time < 3.4f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 18f;
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji05"].time > 4f && base.gameObject.GetComponent<Animation>()["gongji05"].time < 5f)
        {
            base.GetComponent<ShixueAnimation>().movez = -Time.deltaTime * 2f;
        }
        else
        {
            base.GetComponent<ShixueAnimation>().movez = 0f;
        }
        base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
        // In jieduan 3 this move hands off to attack3 0.9 s before its end, presetting gongji03 to
        // 0.5 s, just before the slam's 0.7 s approach band. The return skips the hit-box block
        // for that step, so the box keeps whatever the previous step set.
        if (base.gameObject.GetComponent<ShixueCaozuo>().jieduan == 3)
        {
            if (base.gameObject.GetComponent<Animation>()["gongji05"].time > base.gameObject.GetComponent<Animation>()["gongji05"].length - 0.9f - fps.ccyanchi)
            {
                this.state = ShixueAttack.Hero_Attack.attack3;
                base.gameObject.GetComponent<Animation>()["gongji03"].time = 0.5f;
                return;
            }
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji05"].time > base.gameObject.GetComponent<Animation>()["gongji05"].length - 0.1f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
        }
        if ((base.gameObject.GetComponent<Animation>()["gongji05"].time > 1.75f && base.gameObject.GetComponent<Animation>()["gongji05"].time < 1.9f) || (base.gameObject.GetComponent<Animation>()["gongji05"].time > 2.35f && base.gameObject.GetComponent<Animation>()["gongji05"].time < 2.5f) || (base.gameObject.GetComponent<Animation>()["gongji05"].time > 3.3f && base.gameObject.GetComponent<Animation>()["gongji05"].time < 3.45f))
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.25f, 3.15f, 4.18f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    /// <summary>
    /// A finisher on gongji06. It has no forward motion and never enables the weapon box itself; it
    /// plays the clip, at 1.3 until 1.8 s and 1.2 after, and decides when to end.
    /// </summary>
    private void attack6()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji06", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["gongji06"].time < 1.8f)
        {
            base.gameObject.GetComponent<Animation>()["gongji06"].speed = 1.3f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["gongji06"].speed = 1.2f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        base.GetComponent<ShixueAnimation>().movez = 0f;
        base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
        // In jieduan 3, and only while pugong1num is 0, a coin flip 1.1 s before the end decides
        // between a repeat and going idle. Random.Range(0, 10) returns 0 to 9, so values 0 to 4
        // (half of them) rewind to 1.0 s. Setting pugong1num to 1 sends the next pass to the 0.38
        // s margin branch, which ends the move, unless something resets the field to 0.
        if (base.gameObject.GetComponent<ShixueCaozuo>().jieduan == 3 && base.gameObject.GetComponent<ShixueCaozuo>().pugong1num == 0)
        {
            if (base.gameObject.GetComponent<Animation>()["gongji06"].time > base.gameObject.GetComponent<Animation>()["gongji06"].length - 1.1f - fps.ccyanchi)
            {
                this.wuqi.GetComponent<BoxCollider>().enabled = false;
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    base.gameObject.GetComponent<Animation>()["gongji06"].time = 1f;
                    base.gameObject.GetComponent<ShixueCaozuo>().pugong1num = 1;
                }
                else
                {
                    base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
                }
            }
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji06"].time > base.gameObject.GetComponent<Animation>()["gongji06"].length - 0.38f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// A burst move on baofa with no movement and no hit box. The clip runs at 0.45 until 0.8 s, at
    /// the full scaled rate from 0.8 to 1.3 s, at 0.5 from 1.3 to 2 s, and at full rate again after
    /// that.
    /// </summary>
    private void baofa()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("baofa", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["baofa"].time < 0.8f)
        {
            base.gameObject.GetComponent<Animation>()["baofa"].speed = 0.45f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else if (base.gameObject.GetComponent<Animation>()["baofa"].time > 1.3f && base.gameObject.GetComponent<Animation>()["baofa"].time < 2f)
        {
            base.gameObject.GetComponent<Animation>()["baofa"].speed = 0.5f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["baofa"].speed = 1f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        base.GetComponent<ShixueAnimation>().movez = 0f;
        base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
        // In jieduan 3 this chains into attack4 0.3 s before its end. gongji04 is preset to 2.2 s,
        // which starts the flurry 0.7 s before its forward push and 0.8 s before its first hit
        // window.
        if (base.gameObject.GetComponent<ShixueCaozuo>().jieduan == 3)
        {
            if (base.gameObject.GetComponent<Animation>()["baofa"].time > base.gameObject.GetComponent<Animation>()["baofa"].length - 0.3f - fps.ccyanchi)
            {
                base.gameObject.GetComponent<ShixueAttack>().state = ShixueAttack.Hero_Attack.attack4;
                base.gameObject.GetComponent<Animation>()["gongji04"].time = 2.2f;
                return;
            }
        }
        else if (base.gameObject.GetComponent<Animation>()["baofa"].time > base.gameObject.GetComponent<Animation>()["baofa"].length - 0.1f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// A grab sequence on QTE_shibai01 that moves the opponent held in ShixueCaozuo.target rather
    /// than this body. movez stays 0 and the weapon box is forced off every step. The target is
    /// dragged to jiaohutarget and given the opposite heading, then eased toward jiaohutarget1. The
    /// move ends 0.25 s before the clip end, or earlier once the target leaves the states checked
    /// below.
    /// </summary>
    private void touji()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("QTE_shibai01", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time < 0.5f)
        {
            base.GetComponent<ShixueAnimation>().zhuan();
        }
        // From 1.2 to 2.3 s the clip slows to 0.4 of the scaled rate, and the main camera's
        // CameraShake is called on every step in that band.
        if (base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time > 1.2f && base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time < 2.3f)
        {
            base.gameObject.GetComponent<Animation>()["QTE_shibai01"].speed = 0.4f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 0.2f, 1.5f);
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["QTE_shibai01"].speed = 1f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        base.GetComponent<ShixueAnimation>().movez = 0f;
        base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time > base.gameObject.GetComponent<Animation>()["QTE_shibai01"].length - 0.25f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
            // Unity's object bool test is false for an unassigned reference, so an empty field
            // skips the activation.
            if (this.baozoujuqing)
            {
                this.baozoujuqing.SetActive(true);
            }
        }
        // Between 0.6 and 1.6 s the sequence drops to idle on any step where the target's
        // PersonHit_nan1 is not in shixuejiaohu. The target must already be in that state when the
        // clip reaches 0.6 s, and stay in it, for the grab to continue.
        if (base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time > 0.6f && base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time < 1.6f && base.gameObject.GetComponent<ShixueCaozuo>().target.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.shixuejiaohu)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
        }
        // This line is unconditional, so the weapon box ends every step of this move disabled,
        // whatever the branches above did.
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
        // During the first 0.5 s the target's own movez and movey are zeroed on each step, before
        // the pull below repositions it.
        if (base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time < 0.5f)
        {
            base.gameObject.GetComponent<ShixueCaozuo>().target.GetComponent<PersonAnimation_nan1>().movez = 0f;
            base.gameObject.GetComponent<ShixueCaozuo>().target.GetComponent<PersonAnimation_nan1>().movey = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time > 0.1f && base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time < 2.1f)
        {
            // Lerp by Time.deltaTime × 15 closes that fraction of the remaining gap each step. At
            // a 0.02 s step that is 0.3 of the gap, so a 2-unit gap shrinks to 1.4, then 0.98. The
            // target's Euler angles become this character's minus 180 degrees of yaw.
            base.gameObject.GetComponent<ShixueCaozuo>().target.position = Vector3.Lerp(base.gameObject.GetComponent<ShixueCaozuo>().target.position, this.jiaohutarget.transform.position, Time.deltaTime * 15f);
            base.gameObject.GetComponent<ShixueCaozuo>().target.eulerAngles = base.gameObject.transform.eulerAngles - new Vector3(0f, 180f, 0f);
        }
        else if (base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time > 2.15f && base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time < 3.1f)
        {
            // The second pull uses × 2, only 0.04 of the gap per step at a 0.02 s step, so the
            // target drifts toward jiaohutarget1 instead of snapping to it.
            base.gameObject.GetComponent<ShixueCaozuo>().target.position = Vector3.Lerp(base.gameObject.GetComponent<ShixueCaozuo>().target.position, this.jiaohutarget1.transform.position, Time.deltaTime * 2f);
        }
        // Sets MouseLookcc's static layuan flag and writes layuanfx: -0.5 from 0.6 to 2.3 s and 3
        // from 3.15 to 3.3 s. Outside both bands neither is written.
        if ((base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time > 0.6f && base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time < 2.3f))
        {
            MouseLookcc.layuan = true;
            MouseLookcc.layuanfx = -0.5f;
        }
        else if ((base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time > 3.15f && base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time < 3.3f))
        {
            MouseLookcc.layuan = true;
            MouseLookcc.layuanfx = 3f;
        }
        if (base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time > 0.6f && base.gameObject.GetComponent<Animation>()["QTE_shibai01"].time < 1.2f)
        {
            // a is the camera position flattened to this body's height, so LookRotation gives the
            // horizontal direction from the camera to the body. The code then adds 150 degrees of
            // yaw and slerps toward that heading at 10.8 × step, between 0.6 and 1.2 s only.
            Vector3 a = new Vector3(Camera.main.transform.position.x, base.transform.position.y, Camera.main.transform.position.z);
            Quaternion b;
            b = default(Quaternion);
            b = Quaternion.LookRotation(base.transform.position - a);
            b.eulerAngles = b.eulerAngles + new Vector3(0f, 150f, 0f);
            base.transform.rotation = Quaternion.Slerp(base.transform.rotation, b, Time.deltaTime * 10.8f);
        }
        // The move also goes idle as soon as the target's PersonAnimation_nan1 is neither attack
        // nor hit. This check reads the target through ShixueAnimation, while the pulls above go
        // through ShixueCaozuo.
        if (base.gameObject.GetComponent<ShixueAnimation>().target.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.attack && base.gameObject.GetComponent<ShixueAnimation>().target.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.hit)
        {
            base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// A multi-hit move on gongji07. Turning is allowed until 1.5 s, a forward push of 11 × step
    /// runs from 0.75 to 1.6 s, and three hit windows inside that push use a low box only 1.5 units
    /// tall.
    /// </summary>
    private void attack7()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji07", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["gongji07"].time < 1.5f)
        {
            base.GetComponent<ShixueAnimation>().zhuan();
        }
        if (base.gameObject.GetComponent<Animation>()["gongji07"].time < 0.75f)
        {
            base.gameObject.GetComponent<Animation>()["gongji07"].speed = 0.99f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["gongji07"].speed = 1f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["gongji07"].time > 0.75f && base.gameObject.GetComponent<Animation>()["gongji07"].time < 1.6f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 11f;
        }
        else
        {
            base.GetComponent<ShixueAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["gongji07"].time > base.gameObject.GetComponent<Animation>()["gongji07"].length - 0.1f - fps.ccyanchi)
        {
            base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
        }
        if ((base.gameObject.GetComponent<Animation>()["gongji07"].time > 0.85f && base.gameObject.GetComponent<Animation>()["gongji07"].time < 1f) || (base.gameObject.GetComponent<Animation>()["gongji07"].time > 1.1f && base.gameObject.GetComponent<Animation>()["gongji07"].time < 1.25f) || (base.gameObject.GetComponent<Animation>()["gongji07"].time > 1.35f && base.gameObject.GetComponent<Animation>()["gongji07"].time < 1.45f))
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 3f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    /// <summary>
    /// A stationary move on daqipao. It keeps turning every step at the base scaled rate, writes no
    /// hit box, and goes idle at the standard end margin.
    /// </summary>
    private void daqipao()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("daqipao", 0.2f);
        base.GetComponent<ShixueAnimation>().zhuan();
        base.gameObject.GetComponent<Animation>()["daqipao"].speed = 1f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["daqipao"].time > 1.75f && base.gameObject.GetComponent<Animation>()["daqipao"].time < 2.05f)
        {
            base.GetComponent<ShixueAnimation>().movez = 0f;
        }
        else
        {
            base.GetComponent<ShixueAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["daqipao"].time > base.gameObject.GetComponent<Animation>()["daqipao"].length - 0.1f - fps.ccyanchi)
        {
            base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// A looping move on jiaxue. Each time the clip nears its end, jiaxuexunhuan is incremented and
    /// the clip rewound to 0, until the count passes 5. Starting from 0, counts 1 through 5 rewind
    /// and count 6 goes idle, so the clip plays six times.
    /// </summary>
    private void jiaxue()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("jiaxue", 0.2f);
        // Turning and speed updates happen only before 2.7 s. After that the clip keeps the speed
        // last written, so a change in bingdongtime or shijianzanting late in the clip takes
        // effect only after the rewind.
        if (base.gameObject.GetComponent<Animation>()["jiaxue"].time < 2.7f)
        {
            base.GetComponent<ShixueAnimation>().zhuan();
            base.gameObject.GetComponent<Animation>()["jiaxue"].speed = 1f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["jiaxue"].time > 1.75f && base.gameObject.GetComponent<Animation>()["daqipao"].time < 2.05f)
        {
            base.GetComponent<ShixueAnimation>().movez = 0f;
        }
        else
        {
            base.GetComponent<ShixueAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["jiaxue"].time > base.gameObject.GetComponent<Animation>()["jiaxue"].length - 0.1f - fps.ccyanchi)
        {
            this.jiaxuexunhuan++;
            if (this.jiaxuexunhuan > 5)
            {
                base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
            }
            else
            {
                base.gameObject.GetComponent<Animation>()["jiaxue"].time = 0f;
            }
        }
    }

    /// <summary>
    /// A guard loop on fangyu_xunhuan. The character stands still, keeps turning and goes idle at
    /// the end margin. The last two lines keep the weapon box off and at its small size on every
    /// step.
    /// </summary>
    private void fangyu()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("fangyu_xunhuan", 0.2f);
        base.GetComponent<ShixueAnimation>().zhuan();
        base.gameObject.GetComponent<Animation>()["fangyu_xunhuan"].speed = 1f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        base.GetComponent<ShixueAnimation>().movez = 0f;
        base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["fangyu_xunhuan"].time > base.gameObject.GetComponent<Animation>()["fangyu_xunhuan"].length - 0.1f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
        }
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
        this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
    }

    /// <summary>
    /// A climb loop on paqiang. No speed is set here and no scale factor applies; movey is +2.5 ×
    /// step and movez 0 on every step. Each clip end bumps paqiangnum and rewinds. From 0, counts 1
    /// to 4 rewind, and count 5 sets ShixueCaozuo.kaichangover and switches to paqiang2 without
    /// leaving the attack state.
    /// </summary>
    private void paqiang1()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("paqiang", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["paqiang"].time < 1.1f)
        {
        }
        base.GetComponent<ShixueAnimation>().movey = Time.deltaTime * 2.5f;
        base.GetComponent<ShixueAnimation>().movez = 0f;
        if (base.gameObject.GetComponent<Animation>()["paqiang"].time > base.gameObject.GetComponent<Animation>()["paqiang"].length - 0.1f - fps.ccyanchi)
        {
            this.paqiangnum += 1f;
            if (this.paqiangnum < 5f)
            {
                base.gameObject.GetComponent<Animation>()["paqiang"].time = 0f;
            }
            else
            {
                base.gameObject.GetComponent<ShixueCaozuo>().kaichangover = true;
                this.state = ShixueAttack.Hero_Attack.paqiang2;
            }
        }
    }

    /// <summary>
    /// A climb-over on pajinqu at a fixed speed of 1, unaffected by the scale factors the combat
    /// moves use. It lifts slightly until 0.5 s, surges up and forward until 0.7 s, eases until 0.8
    /// s, then falls at 15 × step with a small forward drift until the CharacterController reports
    /// isGrounded, and then stops.
    /// </summary>
    private void paqiang2()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("pajinqu", 0.1f);
        base.gameObject.GetComponent<Animation>()["pajinqu"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["pajinqu"].time < 1.1f)
        {
        }
        if (base.gameObject.GetComponent<Animation>()["pajinqu"].time > 0f && base.gameObject.GetComponent<Animation>()["pajinqu"].time < 0.5f)
        {
            base.GetComponent<ShixueAnimation>().movez = 0f;
            base.GetComponent<ShixueAnimation>().movey = Time.deltaTime * 1f;
        }
        else if (base.gameObject.GetComponent<Animation>()["pajinqu"].time > 0.5f && base.gameObject.GetComponent<Animation>()["pajinqu"].time < 0.7f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 10f;
            base.GetComponent<ShixueAnimation>().movey = Time.deltaTime * 15f;
        }
        else if (base.gameObject.GetComponent<Animation>()["pajinqu"].time > 0.7f && base.gameObject.GetComponent<Animation>()["pajinqu"].time < 0.8f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 5f;
            base.GetComponent<ShixueAnimation>().movey = Time.deltaTime * 8f;
        }
        else if (!base.gameObject.GetComponent<CharacterController>().isGrounded)
        {
            base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 15f;
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 3f;
        }
        else
        {
            base.GetComponent<ShixueAnimation>().movey = 0f;
            base.GetComponent<ShixueAnimation>().movez = 0f;
        }
        // Sets kaichangover here as well, so entering paqiang2 directly, without paqiang1, still
        // sets the flag before going idle.
        if (base.gameObject.GetComponent<Animation>()["pajinqu"].time > base.gameObject.GetComponent<Animation>()["pajinqu"].length - 0.1f - fps.ccyanchi)
        {
            base.gameObject.GetComponent<ShixueCaozuo>().kaichangover = true;
            base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// A leap on tiaoyue at fixed, unscaled speeds. The first 0.1 s of clip plays at 0.1, taking
    /// about 1 s of real time with no movement. After that the clip runs at 1 through 0.1 s bands:
    /// upward and forward steps shrinking from 8 and 12 × step, downward steps from 0.5 s, then a
    /// 32 × step drop until grounded.
    /// </summary>
    private void tiaoyue()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("tiaoyue", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            base.gameObject.GetComponent<Animation>()["tiaoyue"].speed = 0.1f;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["tiaoyue"].speed = 1f;
        }
        // Band edges use strict < and >, so a time exactly on an edge, such as 0.2, falls through
        // to the grounded check for that step.
        if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0f && base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            base.GetComponent<ShixueAnimation>().movez = 0f;
            base.GetComponent<ShixueAnimation>().movey = 0f;
        }
        else if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.1f && base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.2f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 12f;
            base.GetComponent<ShixueAnimation>().movey = Time.deltaTime * 8f;
        }
        else if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.2f && base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.3f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 8f;
            base.GetComponent<ShixueAnimation>().movey = Time.deltaTime * 6f;
        }
        else if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.3f && base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.4f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 6f;
            base.GetComponent<ShixueAnimation>().movey = Time.deltaTime * 3f;
        }
        else if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.4f && base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.5f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 4f;
            base.GetComponent<ShixueAnimation>().movey = Time.deltaTime * 2f;
        }
        else if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.5f && base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.6f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 4f;
            base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 6f;
        }
        else if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.6f && base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.7f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 4f;
            base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 12f;
        }
        else if (!base.gameObject.GetComponent<CharacterController>().isGrounded)
        {
            base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 32f;
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 2f;
        }
        else
        {
            base.GetComponent<ShixueAnimation>().movey = 0f;
            base.GetComponent<ShixueAnimation>().movez = 0f;
        }
        // Sets kaichangover before going idle, the same as the two climb moves.
        if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > base.gameObject.GetComponent<Animation>()["tiaoyue"].length - 0.1f - fps.ccyanchi)
        {
            base.gameObject.GetComponent<ShixueCaozuo>().kaichangover = true;
            base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// A counter on fangfan. For the first 0.5 s it faces ShixueAnimation.target through
    /// Lookat_Target, pushes forward from 0.2 to 0.6 s, and strikes in two windows with the box
    /// recentred to the origin. 0.3 s before its end it never goes idle; it chains into another
    /// attack instead.
    /// </summary>
    private void fangfan()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("fangfan", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["fangfan"].time < 0.5f)
        {
            this.Lookat_Target();
        }
        base.gameObject.GetComponent<Animation>()["fangfan"].speed = 1.1f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        if (base.gameObject.GetComponent<Animation>()["fangfan"].time > 0.2f && base.gameObject.GetComponent<Animation>()["fangfan"].time < 0.6f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 12f;
        }
        else
        {
            base.GetComponent<ShixueAnimation>().movez = 0f;
        }
        base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["fangfan"].time > base.gameObject.GetComponent<Animation>()["fangfan"].length - 0.3f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            // Chooses the follow-up. ShixueHit.life below 150 forces xuligongji from 0.7 s.
            // Otherwise Random.Range(0, 10) < 5 picks attack3 from 0.15 s for values 0 to 4, and
            // attack4 from 0.7 s for values 5 to 9, at even odds. For example, life 149 always
            // takes xuligongji and life 150 takes the coin flip.
            if (base.gameObject.GetComponent<ShixueHit>().life < 150f)
            {
                this.state = ShixueAttack.Hero_Attack.xuligongji;
                base.gameObject.GetComponent<Animation>()["xuligongji"].time = 0.7f;
            }
            else if (UnityEngine.Random.Range(0, 10) < 5)
            {
                this.state = ShixueAttack.Hero_Attack.attack3;
                base.gameObject.GetComponent<Animation>()["gongji03"].time = 0.15f;
            }
            else
            {
                this.state = ShixueAttack.Hero_Attack.attack4;
                base.gameObject.GetComponent<Animation>()["gongji04"].time = 0.7f;
            }
        }
        if ((base.gameObject.GetComponent<Animation>()["fangfan"].time > 0.25f && base.gameObject.GetComponent<Animation>()["fangfan"].time < 0.4f) || (base.gameObject.GetComponent<Animation>()["fangfan"].time > 0.5f && base.gameObject.GetComponent<Animation>()["fangfan"].time < 0.65f))
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 2.5f);
            // This move and xuligongji are the only writers of the box center. Every other move
            // leaves whatever center was last set.
            this.wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 0f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    /// <summary>
    /// A charged strike on xuligongji. The clip runs at 0.35 while charging and turning below 1 s,
    /// at the full scaled rate until 1.5 s, at 0.3 for a brief hold until 1.62 s, then at full
    /// rate. A 25 × step lunge from 1.1 to 1.45 s is second only to attack3's 30 in this class, and
    /// carries a wide, flat 9.1 by 0.5 by 9.1 box live from 1.25 to 1.45 s.
    /// </summary>
    private void xuligongji()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("xuligongji", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["xuligongji"].time < 1f)
        {
            base.GetComponent<ShixueAnimation>().zhuan();
            base.gameObject.GetComponent<Animation>()["xuligongji"].speed = 0.35f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else if (base.gameObject.GetComponent<Animation>()["xuligongji"].time >= 1f && base.gameObject.GetComponent<Animation>()["xuligongji"].time < 1.5f)
        {
            base.gameObject.GetComponent<Animation>()["xuligongji"].speed = 1f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else if (base.gameObject.GetComponent<Animation>()["xuligongji"].time >= 1.5f && base.gameObject.GetComponent<Animation>()["xuligongji"].time < 1.62f)
        {
            base.gameObject.GetComponent<Animation>()["xuligongji"].speed = 0.3f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["xuligongji"].speed = 1f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        if (base.gameObject.GetComponent<Animation>()["xuligongji"].time > 1.1f && base.gameObject.GetComponent<Animation>()["xuligongji"].time < 1.45f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 25f;
        }
        else if (base.gameObject.GetComponent<Animation>()["xuligongji"].time > 1.88f && base.gameObject.GetComponent<Animation>()["xuligongji"].time < 2.35f)
        {
            base.GetComponent<ShixueAnimation>().movez = Time.deltaTime * 5f;
        }
        else
        {
            base.GetComponent<ShixueAnimation>().movez = 0f;
        }
        base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
        // The end margin here is 2 s instead of 0.1 s, so the move goes idle with the last 2 s of
        // the clip unplayed. For example, a 4 s clip ends once time passes 2 s when ccyanchi is 0.
        if (base.gameObject.GetComponent<Animation>()["xuligongji"].time > base.gameObject.GetComponent<Animation>()["xuligongji"].length - 2f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
        }
        if (base.gameObject.GetComponent<Animation>()["xuligongji"].time > 1.25f && base.gameObject.GetComponent<Animation>()["xuligongji"].time < 1.45f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(9.1f, 0.5f, 9.1f);
            this.wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 0f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    /// <summary>
    /// A left dodge on duoshan_zuo. It slides sideways with a movex of -18 × step between 0.15 and
    /// 0.4 s, also multiplied by shijianzanting, unlike the movez values elsewhere in this class.
    /// </summary>
    private void duoshan_zuo()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("duoshan_zuo", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["duoshan_zuo"].time < 0.5f)
        {
        }
        base.GetComponent<ShixueAnimation>().zhuan();
        base.gameObject.GetComponent<Animation>()["duoshan_zuo"].speed = 1f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        if (base.gameObject.GetComponent<Animation>()["duoshan_zuo"].time > 0.15f && base.gameObject.GetComponent<Animation>()["duoshan_zuo"].time < 0.4f)
        {
            base.GetComponent<ShixueAnimation>().movex = -Time.deltaTime * 18f * zhuangtai.shijianzanting;
        }
        else
        {
            base.GetComponent<ShixueAnimation>().movex = 0f;
        }
        base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
        base.GetComponent<ShixueAnimation>().movez = 0f;
        // A dodge never ends on its own here. When zhonglei is 1 or 2, it hands over to a counter
        // move, started at the clip time set below, and any other value goes idle.
        if (base.gameObject.GetComponent<Animation>()["duoshan_zuo"].time > base.gameObject.GetComponent<Animation>()["duoshan_zuo"].length - 0.2f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            // zhonglei 1 continues into attack3 with gongji03 at 0.15 s, and zhonglei 2 into
            // attack6 with gongji06 at 0.35 s. ShixueAnimation stays in attack, so the follow-up
            // runs on the next step.
            if (base.gameObject.GetComponent<ShixueCaozuo>().zhonglei == 1)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
                }
                else
                {
                    this.state = ShixueAttack.Hero_Attack.attack3;
                    base.gameObject.GetComponent<Animation>()["gongji03"].time = 0.15f;
                }
            }
            else if (base.gameObject.GetComponent<ShixueCaozuo>().zhonglei == 2)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
                }
                else
                {
                    this.state = ShixueAttack.Hero_Attack.attack6;
                    base.gameObject.GetComponent<Animation>()["gongji06"].time = 0.35f;
                }
            }
            else if (base.gameObject.GetComponent<ShixueCaozuo>().zhonglei == 3)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
                }
                else
                {
                    // For zhonglei 3 and 4 the next attack state is stored, but ShixueAnimation is
                    // set to idle in the same step, so AttackUpdate does not run the stored state
                    // on the next step.
                    this.state = ShixueAttack.Hero_Attack.attack10;
                    base.gameObject.GetComponent<Animation>()["gongji10"].time = 1f;
                    base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
                }
            }
            else if (base.gameObject.GetComponent<ShixueCaozuo>().zhonglei == 4)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
                }
                else
                {
                    this.state = ShixueAttack.Hero_Attack.attack14;
                    base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
                }
            }
            else
            {
                base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
            }
        }
    }

    /// <summary>
    /// A right dodge with the same structure as duoshan_zuo, but a weaker push of +15 × step and
    /// different follow-ups. zhonglei 1 restarts attack1 from 0, and zhonglei 2, 3 and 4 store
    /// attack9 (with gongji09 at 0.1 s), attack11 and attack16 while going idle. Any other value
    /// goes idle directly.
    /// </summary>
    private void duoshan_you()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("duoshan_you", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["duoshan_you"].time < 0.5f)
        {
        }
        base.GetComponent<ShixueAnimation>().zhuan();
        base.gameObject.GetComponent<Animation>()["duoshan_you"].speed = 1f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        if (base.gameObject.GetComponent<Animation>()["duoshan_you"].time > 0.15f && base.gameObject.GetComponent<Animation>()["duoshan_you"].time < 0.4f)
        {
            base.GetComponent<ShixueAnimation>().movex = Time.deltaTime * 15f * zhuangtai.shijianzanting;
        }
        else
        {
            base.GetComponent<ShixueAnimation>().movex = 0f;
        }
        base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
        base.GetComponent<ShixueAnimation>().movez = 0f;
        if (base.gameObject.GetComponent<Animation>()["duoshan_you"].time > base.gameObject.GetComponent<Animation>()["duoshan_you"].length - 0.2f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            if (base.gameObject.GetComponent<ShixueCaozuo>().zhonglei == 1)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
                }
                else
                {
                    this.state = ShixueAttack.Hero_Attack.attack1;
                    // This is the only follow-up that rewinds its clip to the very start, so
                    // attack1 runs its full windup and turning phase.
                    base.gameObject.GetComponent<Animation>()["gongji01"].time = 0f;
                }
            }
            else if (base.gameObject.GetComponent<ShixueCaozuo>().zhonglei == 2)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
                }
                else
                {
                    this.state = ShixueAttack.Hero_Attack.attack9;
                    base.gameObject.GetComponent<Animation>()["gongji09"].time = 0.1f;
                    base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
                }
            }
            else if (base.gameObject.GetComponent<ShixueCaozuo>().zhonglei == 3)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
                }
                else
                {
                    this.state = ShixueAttack.Hero_Attack.attack11;
                    base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
                }
            }
            else if (base.gameObject.GetComponent<ShixueCaozuo>().zhonglei == 4)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
                }
                else
                {
                    this.state = ShixueAttack.Hero_Attack.attack16;
                    base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
                }
            }
            else
            {
                base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
            }
        }
    }

    /// <summary>
    /// A stationary cast on zhaohuan at 0.65 of the scaled rate. All three movement axes are
    /// written each step, including a zero movex that clears any dodge slide. Turning continues,
    /// and the move goes idle at the end margin.
    /// </summary>
    private void zhaohuan1()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("zhaohuan", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["zhaohuan"].time < 0.5f)
        {
        }
        base.GetComponent<ShixueAnimation>().zhuan();
        base.gameObject.GetComponent<Animation>()["zhaohuan"].speed = 0.65f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        base.GetComponent<ShixueAnimation>().movex = 0f;
        base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
        base.GetComponent<ShixueAnimation>().movez = 0f;
        if (base.gameObject.GetComponent<Animation>()["zhaohuan"].time > base.gameObject.GetComponent<Animation>()["zhaohuan"].length - 0.1f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Follows the same pattern as zhaohuan1 on the mubei clip, at 0.7 of the scaled rate.
    /// </summary>
    private void zhaohuan2()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("mubei", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["mubei"].time < 0.5f)
        {
        }
        base.GetComponent<ShixueAnimation>().zhuan();
        base.gameObject.GetComponent<Animation>()["mubei"].speed = 0.7f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        base.GetComponent<ShixueAnimation>().movex = 0f;
        base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
        base.GetComponent<ShixueAnimation>().movez = 0f;
        if (base.gameObject.GetComponent<Animation>()["mubei"].time > base.gameObject.GetComponent<Animation>()["mubei"].length - 0.1f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// An entrance move on enter001. Turning and the 1.2 rate apply only for the first 0.1 s; after
    /// that the clip runs at 1.1 without turning until the end margin.
    /// </summary>
    private void enter001()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("enter001", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["enter001"].time < 0.1f)
        {
            base.GetComponent<ShixueAnimation>().zhuan();
            base.gameObject.GetComponent<Animation>()["enter001"].speed = 1.2f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["enter001"].speed = 1.1f * base.gameObject.GetComponent<ShixueAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        base.GetComponent<ShixueAnimation>().movez = 0f;
        base.GetComponent<ShixueAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["enter001"].time > base.gameObject.GetComponent<Animation>()["enter001"].length - 0.1f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<ShixueAnimation>().state = ShixueAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Turns to face ShixueAnimation.target in one step, then zeroes pitch and roll so only yaw
    /// changes. Without that second step, a target higher or lower than this body would tilt it.
    /// </summary>
    private void Lookat_Target()
    {
        base.gameObject.transform.LookAt(base.gameObject.GetComponent<ShixueAnimation>().target);
        base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
    }
}
