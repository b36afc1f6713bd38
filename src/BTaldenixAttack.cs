/*
 * Runs one scripted move per physics tick, with each move keyed off the playback time of a legacy
 * Animation clip. FixedUpdate gates on BTaldenixAnimation.state, and AttackUpdate dispatches on
 * the Hero_Attack value in state. The chosen method cross-fades its clip, sets the clip speed, and
 * writes per-tick movez and movey offsets into BTaldenixAnimation. It also enables and resizes the
 * BoxCollider on wuqi during its damage windows. A move hands back control by setting
 * BTaldenixAnimation.state to idle once clip time nears the clip length, or chains by assigning a
 * new Hero_Attack value while staying in attack state. paqiang1, paqiang2 and tiaoyue also set
 * kaichangover on BTaldenixCaozuo.
 */
using UnityEngine;

/// <summary>
/// Every method fetches sibling components with GetComponent on each call. The GameObject therefore
/// has to carry Animation and BTaldenixAnimation, and for the paqiang, tiaoyue and fangyu moves
/// also BTaldenixCaozuo and CharacterController.
/// </summary>
public class BTaldenixAttack : MonoBehaviour {

	/// <summary>
	/// Selects the move AttackUpdate runs. It is public; inside this class it only changes when a
	/// move chains, as chongfeng_qishou does to chongfeng and paqiang1 does to paqiang2.
	/// </summary>
	public Hero_Attack state;
    /// <summary>
    /// The BoxCollider on this object is the damage volume. Moves enable and enlarge it only inside
    /// their hit windows; otherwise they disable it and reset it to 1.8 x 1 x 1.
    /// </summary>
    public GameObject wuqi;
    /// <summary>
    /// Cleared to 0 when either charge move finishes and on every tick spent outside attack state.
    /// </summary>
    private float chongfengtime;
    /// <summary>
    /// Latch for fangyu, so Lookat_Target runs once per pass through the first 0.1 s of the guard
    /// clip rather than on every tick of that span.
    /// </summary>
    bool fangyulookpd;
    /// <summary>
    /// Compared against 5 in paqiang1, which is the only place that increments it. Its starting
    /// value therefore decides how many times the paqiang clip repeats.
    /// </summary>
    public float paqiangnum;//指定爬墙次数

    /// <summary>
    /// Puts the character on attack1 before the first physics tick.
    /// </summary>
    void Start () {
        state = Hero_Attack.attack1;
        // ClampForever holds the last frame instead of looping. The end-of-clip checks in the
        // moves depend on clip time not wrapping back to 0, and paqiang1 has to rewind by hand to
        // repeat.
        GetComponent<Animation>().wrapMode = WrapMode.ClampForever;
    }

    /// <summary>
    /// The cleanup runs before the early returns. A character that is hit or frozen but out of
    /// attack state therefore still gets a small, disabled weapon collider.
    /// </summary>
    void FixedUpdate() {
        if(GetComponent<BTaldenixAnimation>().state != BTaldenixAnimation.Hero_State.attack)
        {
            // Undoes whatever box size the last move left, switches the collider off and clears
            // chongfengtime. All of this happens on every tick the state is not attack.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1.5f, 1);
            wuqi.GetComponent<BoxCollider>().enabled = false;
            chongfengtime = 0;
        }
        if (GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.hit)
        {
            // While hit, no move method runs, so nothing in this class writes movez, movey or the
            // clip speed on this tick.
            return;
        }
        //减速、定身时不攻击
        if (GetComponent<BTaldenixAnimation>().bingdongtime == 0.1f)
        {
            // bingdongtime is compared for exact equality with 0.1f, so only that precise value
            // skips AttackUpdate. Any other value, including 0, lets the move run with its clip
            // speed multiplied by bingdongtime; at 0 the clip would stop and its end check would
            // never fire.
            return;
        }
        // Reached only when not hit and not at that bingdongtime value. AttackUpdate still checks
        // for attack state itself.
        AttackUpdate();
	}
    /// <summary>
    /// Each member has exactly one case in AttackUpdate and one move method. Clip names differ from
    /// member names for most of them: attack1 plays gongji01, fangyu plays fangyu_xunhuan and
    /// paqiang2 plays pajinqu.
    /// </summary>
    public enum Hero_Attack
    {
        attack1,
        attack2,
        attack3,
        attack4,
        attack5,
        attack6,
        attack7,
        attack8,
        attack9,
        attack10,
        attack11,
        fangyu,
        paqiang1,
        paqiang2,
        tiaoyue,
        chongfeng,
        chongfeng_qishou,
        enter001
    }

    /// <summary>
    /// Called from FixedUpdate. Every Hero_Attack member has a case, so each tick in attack state
    /// runs exactly one move method.
    /// </summary>
    void AttackUpdate()
    {
        if(GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.attack)
        {
            // Hero_Attack picks the move, but a move only advances while BTaldenixAnimation is in the
            // attack state. A move hands control back by setting that state to idle, or chains to
            // the next move by changing state here.
            switch (state)
            {
                case Hero_Attack.attack1:
                    attack1();
                    break;
                case Hero_Attack.attack2:
                    attack2();
                    break;
                case Hero_Attack.chongfeng://冲锋
                    chongfeng();
                    break;
                case Hero_Attack.chongfeng_qishou://起手冲锋
                    chongfeng_qishou();
                    break;
                case Hero_Attack.attack3:
                    attack3();
                    break;
                case Hero_Attack.attack4:
                    attack4();
                    break;
                case Hero_Attack.attack5:
                    attack5();
                    break;
                case Hero_Attack.attack6:
                    attack6();
                    break;
                case Hero_Attack.attack7:
                    attack7();
                    break;
                case Hero_Attack.attack8:
                    attack8();
                    break;
                case Hero_Attack.attack9:
                    attack9();
                    break;
                case Hero_Attack.attack10:
                    attack10();
                    break;
                case Hero_Attack.attack11:
                    attack11();
                    break;
                case Hero_Attack.fangyu:
                    fangyu();
                    break;
                case Hero_Attack.paqiang1:
                    paqiang1();
                    break;
                case Hero_Attack.paqiang2:
                    paqiang2();
                    break;
                case Hero_Attack.tiaoyue:
                    tiaoyue();
                    break;
                case Hero_Attack.enter001:
                    enter001();
                    break;
            }
        }
    }

    void attack1()
    {
        // CrossFade is called on every tick with a 0.2 s fade. The wind-up then turns via zhuan
        // and plays slowly before switching to full rate. As in every gongji move, the speed
        // always carries bingdongtime and zhuangtai.shijianzanting as multipliers.
        GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        if (GetComponent<Animation>()["gongji01"].time < 0.45f)
        {
            GetComponent<BTaldenixAnimation>().zhuan();
            // Example with both multipliers at 1: the wind-up runs at 0.5, so the first 0.45 s of
            // clip time takes 0.9 s of real time.
            GetComponent<Animation>()["gongji01"].speed = 0.5f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["gongji01"].speed = 1f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        if (GetComponent<Animation>()["gongji01"].time > 0.55f && GetComponent<Animation>()["gongji01"].time < 0.75f )
        {
            // Offsets are rate times Time.deltaTime, which inside FixedUpdate is the fixed step.
            // At a 0.02 s step, 15 gives 0.3 per tick, applied between clip times 0.55 and 0.75.
            GetComponent<BTaldenixAnimation>().movez = Time.deltaTime * 15;
        }else
        {
            GetComponent<BTaldenixAnimation>().movez = 0;
        }
        // -5 per second gives -0.1 per tick at a 0.02 s step. Nearly every move that stays on the
        // ground writes this same value on each tick.
        GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 5 ;

        // End check: control returns once clip time passes length - 0.1 - fps.ccyanchi. For a 1.5
        // s clip with ccyanchi 0 that is after 1.4 s; a larger ccyanchi ends every move earlier by
        // the same amount.
        if (GetComponent<Animation>()["gongji01"].time > GetComponent<Animation>()["gongji01"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
        }

        // This block runs after the end check, so it decides the collider's final state each tick.
        // Outside 0.55–0.7 s it disables the collider and sets the 1.8 x 1 x 1 resting size.
        if (GetComponent<Animation>()["gongji01"].time > 0.55f && GetComponent<Animation>()["gongji01"].time < 0.7f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 1.5f, 1.5f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }
    void attack2()
    {
        // Same shape as attack1 but with no lunge. movez stays 0, and the wind-up before 0.62 s
        // turns while playing at 0.86.
        GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        if (GetComponent<Animation>()["gongji02"].time < 0.62f)
        {
            GetComponent<BTaldenixAnimation>().zhuan();
            GetComponent<Animation>()["gongji02"].speed = 0.86f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["gongji02"].speed = 1f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 5;
        GetComponent<BTaldenixAnimation>().movez = 0;
        
        if (GetComponent<Animation>()["gongji02"].time > GetComponent<Animation>()["gongji02"].length - 0.1f - fps.ccyanchi)
        {
            GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
        }
        // Shake is called on every tick inside the 0.96–1.11 s window, not once, alongside the 4.5
        // x 2.6 x 2.6 hit box.
        if (GetComponent<Animation>()["gongji02"].time > 0.96f && GetComponent<Animation>()["gongji02"].time < 1.11f)
        {
            Camera.main.GetComponent<CameraShake1>().Shake(this.gameObject, 2, 8f);
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(4.5f, 2.6f, 2.6f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }

    //冲锋
    void chongfeng()
    {
        // chongfeng_qishou chains into this move. Clip time drives the phases: turn until 1.3 s,
        // fast advance from 1.3 to 2.4 s, slower advance to 3.0 and then 3.4 s, then stop.
        GetComponent<Animation>().CrossFade("chongfeng", 0.2f);

        //攻击速度调整
        if (GetComponent<Animation>()["chongfeng"].time < 2.6f)
        {
            // Before 2.6 s of clip time the clip plays at 1.1, which makes the fast advance phase
            // slightly shorter in real time than in clip time.
            GetComponent<Animation>()["chongfeng"].speed = 1.1f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["chongfeng"].speed = 0.88f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        //转向
        if (GetComponent<Animation>()["chongfeng"].time < 1.3f)
        {
            // zhuan is only called before 1.3 s, the same point where the movez advance begins.
            GetComponent<BTaldenixAnimation>().zhuan();
        }
        //位移
        if(GetComponent<Animation>()["chongfeng"].time > 1.3f && GetComponent<Animation>()["chongfeng"].time < 2.4f)
        {
            // Decelerating offsets of 16, 6 and 2 per second give 0.32, 0.12 and 0.04 per tick at
            // a 0.02 s step. At exactly 1.3 s no advance branch matches, so movez is 0 for that
            // tick.
            GetComponent<BTaldenixAnimation>().movez = Time.deltaTime * 16;
        }else if(GetComponent<Animation>()["chongfeng"].time >= 2.4f && GetComponent<Animation>()["chongfeng"].time < 3.0f)
        {
            GetComponent<BTaldenixAnimation>().movez = Time.deltaTime * 6;
        }else if(GetComponent<Animation>()["chongfeng"].time >= 3.0f && GetComponent<Animation>()["chongfeng"].time < 3.4f)
        {
            GetComponent<BTaldenixAnimation>().movez = Time.deltaTime * 2;
        }else
        {
            GetComponent<BTaldenixAnimation>().movez = 0;
        }
        GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 5 ;
        //冲锋结束
        if (GetComponent<Animation>()["chongfeng"].time > GetComponent<Animation>()["chongfeng"].length - 0.1f - fps.ccyanchi)
        {
            // Finishing clears chongfengtime and the collider before returning to idle.
            chongfengtime = 0;
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
        }
        //伤害判定点
        if (GetComponent<Animation>()["chongfeng"].time > 1.4f && GetComponent<Animation>()["chongfeng"].time < 1.55f
                || GetComponent<Animation>()["chongfeng"].time > 1.7f && GetComponent<Animation>()["chongfeng"].time < 1.85f
                || GetComponent<Animation>()["chongfeng"].time > 2f && GetComponent<Animation>()["chongfeng"].time < 2.15f
                || GetComponent<Animation>()["chongfeng"].time > 2.3f && GetComponent<Animation>()["chongfeng"].time < 2.45f)
        {
            // Four 0.15 s pulses start at 1.4, 1.7, 2.0 and 2.3 s, each enabling a 2 x 2 x 3 box.
            // The first three fall inside the fast advance and the last straddles 2.4 s; between
            // pulses the box is switched off.
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 3f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }

    }

    //起手冲锋
    void chongfeng_qishou()
    {
        // Wind-up for the charge. It turns on every tick, holds its horizontal position and plays
        // at 0.88 times both multipliers.
        GetComponent<Animation>().CrossFade("chongfeng_qishou", 0.2f);
        GetComponent<Animation>()["chongfeng_qishou"].speed = 0.88f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        GetComponent<BTaldenixAnimation>().zhuan();
        GetComponent<BTaldenixAnimation>().movez = Time.deltaTime * 0;
        GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 5;

        //起手冲锋结束
        if (GetComponent<Animation>()["chongfeng_qishou"].time > GetComponent<Animation>()["chongfeng_qishou"].length - 0.1f - fps.ccyanchi)
        {
            chongfengtime = 0;
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // Chains to chongfeng without leaving attack state, so AttackUpdate runs chongfeng on
            // the next tick and its CrossFade blends from this clip.
            state = Hero_Attack.chongfeng;
        }
    }


    void attack3()
    {
        GetComponent<Animation>().CrossFade("gongji03", 0.2f);
        //攻击速度调整
        if (GetComponent<Animation>()["gongji03"].time < 0.30f)
        {
            // Turning stops at 0.30 s, just before the first speed band ends.
            GetComponent<BTaldenixAnimation>().zhuan();
        }
        // Four speed bands: 0.38 up to 0.33 s, 1 from 0.33 to 0.75 s, 0.3 from 0.75 to 1.10 s,
        // then 1. A time of exactly 0.33 or 0.75 falls to the final else and plays at 1.
        if (GetComponent<Animation>()["gongji03"].time < 0.33f)//0-0.33
        {
            GetComponent<Animation>()["gongji03"].speed = 0.38f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else if (GetComponent<Animation>()["gongji03"].time >  0.33f && GetComponent<Animation>()["gongji03"].time < 0.75f)
        {
            GetComponent<Animation>()["gongji03"].speed = 1f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else if (GetComponent<Animation>()["gongji03"].time > 0.75f && GetComponent<Animation>()["gongji03"].time < 1.10f)
        {
            GetComponent<Animation>()["gongji03"].speed = 0.3f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["gongji03"].speed = 1f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        //位移
        GetComponent<BTaldenixAnimation>().movez = 0;
        GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 5 ;

        if (GetComponent<Animation>()["gongji03"].time > GetComponent<Animation>()["gongji03"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
        }
        // The 3 x 1.6 x 1.6 hit box is live from 0.4 to 0.6 s, inside the first full-speed band.
        if (GetComponent<Animation>()["gongji03"].time > 0.4f && GetComponent<Animation>()["gongji03"].time < 0.6f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 1.6f, 1.6f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }

    }
    void attack4()
    {
        GetComponent<Animation>().CrossFade("gongji04", 0.2f);
        if (GetComponent<Animation>()["gongji04"].time < 0.4f)
        {
            GetComponent<BTaldenixAnimation>().zhuan();
        }
        // Full speed except for clip times from 0.75 to 1.1 s inclusive, where it drops to 0.3.
        // That slowed stretch comes after the 0.5–0.65 s hit window.
        if (GetComponent<Animation>()["gongji04"].time < 0.75f || GetComponent<Animation>()["gongji04"].time > 1.1f)
        {
            GetComponent<Animation>()["gongji04"].speed = 1f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["gongji04"].speed = 0.3f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        GetComponent<BTaldenixAnimation>().movez = 0;
        GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 5;
        if (GetComponent<Animation>()["gongji04"].time > GetComponent<Animation>()["gongji04"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
        }

        if (GetComponent<Animation>()["gongji04"].time > 0.5f && GetComponent<Animation>()["gongji04"].time < 0.65f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(4f, 2.5f, 2.5f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }
    void attack5()
    {
        GetComponent<Animation>().CrossFade("gongji05", 0.2f);
        // Turns and plays at 0.8 until 0.5 s. The 3.8 x 1.5 x 1.5 hit box follows from 0.56 to
        // 0.71 s.
        if (GetComponent<Animation>()["gongji05"].time < 0.5f)
        {
            GetComponent<BTaldenixAnimation>().zhuan();
            GetComponent<Animation>()["gongji05"].speed = 0.8f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["gongji05"].speed = 1f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        GetComponent<BTaldenixAnimation>().movez = 0;
        GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 5 ;
        if (GetComponent<Animation>()["gongji05"].time > GetComponent<Animation>()["gongji05"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
        }

        if (GetComponent<Animation>()["gongji05"].time > 0.56f && GetComponent<Animation>()["gongji05"].time < 0.71f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.8f, 1.5f, 1.5f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }

    void attack6()
    {
        GetComponent<Animation>().CrossFade("gongji06", 0.2f);
        // This method never enables wuqi's collider; it only disables it at the end. The wind-up
        // before 0.9 s plays faster than normal, at 1.25.
        if (GetComponent<Animation>()["gongji06"].time < 0.90f)
        {
            GetComponent<BTaldenixAnimation>().zhuan();
            GetComponent<Animation>()["gongji06"].speed = 1.25f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["gongji06"].speed = 1f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        GetComponent<BTaldenixAnimation>().movez = 0;
        GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 5 ;

        if (GetComponent<Animation>()["gongji06"].time > GetComponent<Animation>()["gongji06"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
        }
    }
    void attack7()
    {
        GetComponent<Animation>().CrossFade("gongji07", 0.2f);
        // The wind-up plays at 0.58 while turning, until 0.70 s.
        if (GetComponent<Animation>()["gongji07"].time < 0.70f)
        {
            GetComponent<BTaldenixAnimation>().zhuan();
            GetComponent<Animation>()["gongji07"].speed = 0.58f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["gongji07"].speed = 1f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 5 ;
        // Forward advance at 10 per second (0.2 per tick at a 0.02 s step) from 0.75 to 1.38 s. It
        // overlaps all three hit pulses below.
        if (GetComponent<Animation>()["gongji07"].time > 0.75f && GetComponent<Animation>()["gongji07"].time < 1.38f)
        {
            GetComponent<BTaldenixAnimation>().movez = Time.deltaTime * 10;
        }
        else
        {
            GetComponent<BTaldenixAnimation>().movez = 0;
        }
        if (GetComponent<Animation>()["gongji07"].time > GetComponent<Animation>()["gongji07"].length - 0.1f - fps.ccyanchi)
        {
            GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
        }

        // Three 3 x 2.7 x 2.7 pulses: 0.75–0.90, 1.0–1.15 and 1.25–1.35 s. The gaps between them
        // switch the collider off.
        if ((GetComponent<Animation>()["gongji07"].time > 0.75f && GetComponent<Animation>()["gongji07"].time < 0.90f) 
            || (GetComponent<Animation>()["gongji07"].time > 1.0f && GetComponent<Animation>()["gongji07"].time < 1.15f)
            || (GetComponent<Animation>()["gongji07"].time > 1.25f && GetComponent<Animation>()["gongji07"].time < 1.35f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.0f, 2.7f, 2.7f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }
    void attack8()
    {
        GetComponent<Animation>().CrossFade("gongji08", 0.2f);
        if (GetComponent<Animation>()["gongji08"].time < 0.50f)
        {
            GetComponent<BTaldenixAnimation>().zhuan();
        }
        // Constant speed of 1 times both multipliers; the 0.5 s test above only limits when zhuan
        // is called.
        GetComponent<Animation>()["gongji08"].speed = 1f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;

        // The lunge (0.70–0.90 s) and the hit window (0.70–0.85 s) start together, so the box is
        // live during most of the lunge.
        if (GetComponent<Animation>()["gongji08"].time > 0.70f && GetComponent<Animation>()["gongji08"].time < 0.90f)
        {
            GetComponent<BTaldenixAnimation>().movez = Time.deltaTime * 15;
        }
        else
        {
            GetComponent<BTaldenixAnimation>().movez = 0;
        }
        GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 5 ;


        if (GetComponent<Animation>()["gongji08"].time > GetComponent<Animation>()["gongji08"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
        }
        if (GetComponent<Animation>()["gongji08"].time > 0.7f && GetComponent<Animation>()["gongji08"].time < 0.85f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.8f, 2.5f, 2.5f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }

    void attack9()
    {
        GetComponent<Animation>().CrossFade("gongji09", 0.2f);
        // Both branches set speed 1, so the 1.0 s test only decides whether zhuan is called.
        if (GetComponent<Animation>()["gongji09"].time < 1.0f)
        {
            GetComponent<BTaldenixAnimation>().zhuan();
            GetComponent<Animation>()["gongji09"].speed = 1f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["gongji09"].speed = 1f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        GetComponent<BTaldenixAnimation>().movez = 0;
        GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 5 ;

        if (GetComponent<Animation>()["gongji09"].time > GetComponent<Animation>()["gongji09"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
        }
        // The 3.2 x 2.6 x 3.2 box is live from 1.4 to 1.55 s, well after turning stops.
        if (GetComponent<Animation>()["gongji09"].time > 1.4f && GetComponent<Animation>()["gongji09"].time < 1.55f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.2f, 2.6f, 3.2f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }
    void attack10()
    {
        GetComponent<Animation>().CrossFade("gongji10", 0.2f);
        // Speed is 0.6 until 0.8 s, 1 from 0.8 to 1.1 s, 0.2 from 1.1 to 1.25 s, then 1. The 0.15
        // s slow stretch lasts 0.75 s of real time at multipliers of 1.
        if (GetComponent<Animation>()["gongji10"].time < 0.8f)
        {
            GetComponent<BTaldenixAnimation>().zhuan();
            GetComponent<Animation>()["gongji10"].speed = 0.6f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else if(GetComponent<Animation>()["gongji10"].time > 1.1f && GetComponent<Animation>()["gongji10"].time < 1.25f)
        {
            GetComponent<Animation>()["gongji10"].speed = 0.2f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;   
        }
        else
        {
            GetComponent<Animation>()["gongji10"].speed = 1f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<BTaldenixAnimation>().movez = 0;
        GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 5 ;

        // Ends 0.55 s before the clip length instead of 0.1 s, cutting off the tail of gongji10.
        // This method never enables the collider.
        if (GetComponent<Animation>()["gongji10"].time > GetComponent<Animation>()["gongji10"].length - 0.55f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
        }
    }
    void attack11()
    {
        GetComponent<Animation>().CrossFade("gongji11", 0.2f);
        // Same turn cutoff (0.70 s) and advance window (0.75–1.38 s) as attack7, with a wind-up
        // speed of 0.70 instead of 0.58.
        if (GetComponent<Animation>()["gongji11"].time < 0.70f)
        {
            GetComponent<BTaldenixAnimation>().zhuan();
            GetComponent<Animation>()["gongji11"].speed = 0.70f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["gongji11"].speed = 1f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 5 ;
        if (GetComponent<Animation>()["gongji11"].time > 0.75f && GetComponent<Animation>()["gongji11"].time < 1.38f)
        {
            GetComponent<BTaldenixAnimation>().movez = Time.deltaTime * 10;
        }
        else
        {
            GetComponent<BTaldenixAnimation>().movez = 0;
        }
        if (GetComponent<Animation>()["gongji11"].time > GetComponent<Animation>()["gongji11"].length - 0.1f - fps.ccyanchi)
        {
            GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
        }

        // Two larger 5 x 3 x 3 pulses. The first opens at 0.65 s, while the slowed wind-up is
        // still running.
        if ((GetComponent<Animation>()["gongji11"].time > 0.65f && GetComponent<Animation>()["gongji11"].time < 0.8f) 
            || (GetComponent<Animation>()["gongji11"].time > 1.0f && GetComponent<Animation>()["gongji11"].time < 1.10f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(5f, 3f, 3f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }

    void fangyu()
    {
        // Instead of turning each tick with zhuan, this move snaps facing once toward the target
        // through Lookat_Target and keeps the collider off.
        GetComponent<Animation>().CrossFade("fangyu_xunhuan", 0.2f);
        if (GetComponent<Animation>()["fangyu_xunhuan"].time < 0.1f)
        {
            // The latch fires on the first tick under 0.1 s of clip time. It re-arms once time
            // reaches 0.1 or more, so a clip that restarted from 0 would snap again.
            if (!fangyulookpd)
            {
                fangyulookpd = true;
                Lookat_Target();
            }
        }else
        {
            fangyulookpd = false;
        }


        GetComponent<Animation>()["fangyu_xunhuan"].speed = 0.98f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;

        GetComponent<BTaldenixAnimation>().movez = 0;
        GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 5 ;

        if (GetComponent<Animation>()["fangyu_xunhuan"].time > GetComponent<Animation>()["fangyu_xunhuan"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
        }
        // Runs after the end check on every tick, so the collider stays disabled and at resting
        // size for the whole move.
        wuqi.GetComponent<BoxCollider>().enabled = false;
        wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
    }

    /// <summary>
    /// 第一段 爬墙
    /// </summary>
    void paqiang1()
    {
        // No speed is set here, so the clip keeps whatever speed its state last had and ignores
        // bingdongtime and shijianzanting. movey rises at 2.5 per second.
        GetComponent<Animation>().CrossFade("paqiang", 0.2f);

        GetComponent<BTaldenixAnimation>().movey = Time.deltaTime * 2.5f;
        GetComponent<BTaldenixAnimation>().movez = 0;

        if (GetComponent<Animation>()["paqiang"].time > GetComponent<Animation>()["paqiang"].length - 0.1f - fps.ccyanchi)
        {
            // Example with paqiangnum starting at 0: the first four clip ends rewind to time 0
            // (counts 1 to 4), and the fifth end makes the count 5 and moves on, so the clip plays
            // five times. A starting value of 4 or more moves on at the first end.
            paqiangnum++;
            if (paqiangnum < 5)
            {
                GetComponent<Animation>()["paqiang"].time = 0;
            }
            else
            {
                // kaichangover is set here and again when paqiang2 and tiaoyue finish.
                GetComponent<BTaldenixCaozuo>().kaichangover = true;
                // Changes move while staying in attack state, so paqiang2 runs on the next tick.
                state = Hero_Attack.paqiang2;
            }
        }

    }
    /// <summary>
    /// 第二段 爬迅跑
    /// </summary>
    void paqiang2()
    {
        // Uses a 0.1 s fade and a fixed speed of 1, unaffected by the slow and pause multipliers.
        GetComponent<Animation>().CrossFade("pajinqu", 0.1f);
        GetComponent<Animation>()["pajinqu"].speed = 1;
        // Phases by clip time: slow rise to 0.5 s, then 10 forward and 15 up per second to 0.7 s,
        // then easing to 0.8 s. After that it falls with slight forward drift until the
        // CharacterController is grounded. At time exactly 0, 0.5, 0.7 or 0.8 no band matches and
        // the fall or grounded branch runs instead.
        if(GetComponent<Animation>()["pajinqu"].time > 0 && GetComponent<Animation>()["pajinqu"].time < 0.5f)
        {
            GetComponent<BTaldenixAnimation>().movez = 0;
            GetComponent<BTaldenixAnimation>().movey = Time.deltaTime * 1f;
        }
        else if (GetComponent<Animation>()["pajinqu"].time > 0.5f && GetComponent<Animation>()["pajinqu"].time < 0.7f)
        {
            GetComponent<BTaldenixAnimation>().movez = Time.deltaTime * 10;
            GetComponent<BTaldenixAnimation>().movey = Time.deltaTime * 15;
        }
        else if (GetComponent<Animation>()["pajinqu"].time > 0.7f && GetComponent<Animation>()["pajinqu"].time < 0.8f)
        {
            GetComponent<BTaldenixAnimation>().movez = Time.deltaTime * 5;
            GetComponent<BTaldenixAnimation>().movey = Time.deltaTime * 8;
        }
        else if(!GetComponent<CharacterController>().isGrounded)//自由落体
        {
            GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 15;
            GetComponent<BTaldenixAnimation>().movez = Time.deltaTime * 3;
        }else
        {
            GetComponent<BTaldenixAnimation>().movey = 0;
            GetComponent<BTaldenixAnimation>().movez = 0;
        }


        if (GetComponent<Animation>()["pajinqu"].time > GetComponent<Animation>()["pajinqu"].length - 0.1f - fps.ccyanchi)
        {
            GetComponent<BTaldenixCaozuo>().kaichangover = true;
            // Finishing hands control back to idle. Because paqiang1 already set kaichangover,
            // setting it again here has the same effect.
            GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
        }
    }

    void tiaoyue()
    {
        GetComponent<Animation>().CrossFade("tiaoyue", 0.2f);
        // Holds the first 0.1 s of clip time at speed 0.1, about 1 s of real time, with no
        // movement. The clip then plays at 1; neither speed includes bingdongtime or
        // shijianzanting.
        if (GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            GetComponent<Animation>()["tiaoyue"].speed = 0.1f;
        }
        else
        {
            GetComponent<Animation>()["tiaoyue"].speed = 1f;
        }
        
        // The arc uses 0.1 s bands. Forward and upward offsets shrink from 0.1 to 0.5 s, the
        // descent runs from 0.5 to 0.7 s, and after that a fall at 32 per second lasts until
        // grounded. Exact band edges such as 0.2 s match no band and drop to the grounded checks.
        if (GetComponent<Animation>()["tiaoyue"].time > 0f && GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            GetComponent<BTaldenixAnimation>().movez = 0;
            GetComponent<BTaldenixAnimation>().movey = 0;
        }
        else if (GetComponent<Animation>()["tiaoyue"].time > 0.1f && GetComponent<Animation>()["tiaoyue"].time < 0.2f)
        {
            GetComponent<BTaldenixAnimation>().movez = Time.deltaTime * 12;
            GetComponent<BTaldenixAnimation>().movey = Time.deltaTime * 8;
        }
        else if (GetComponent<Animation>()["tiaoyue"].time > 0.2f && GetComponent<Animation>()["tiaoyue"].time < 0.3f)
        {
            GetComponent<BTaldenixAnimation>().movez = Time.deltaTime * 8;
            GetComponent<BTaldenixAnimation>().movey = Time.deltaTime * 6;
        }
        else if (GetComponent<Animation>()["tiaoyue"].time > 0.3f && GetComponent<Animation>()["tiaoyue"].time < 0.4f)
        {
            GetComponent<BTaldenixAnimation>().movez = Time.deltaTime * 6;
            GetComponent<BTaldenixAnimation>().movey = Time.deltaTime * 3;
        }
        else if (GetComponent<Animation>()["tiaoyue"].time > 0.4f && GetComponent<Animation>()["tiaoyue"].time < 0.5f)
        {
            GetComponent<BTaldenixAnimation>().movez = Time.deltaTime * 4;
            GetComponent<BTaldenixAnimation>().movey = Time.deltaTime * 2;
        }
        else if (GetComponent<Animation>()["tiaoyue"].time > 0.5f && GetComponent<Animation>()["tiaoyue"].time < 0.6f)
        {
            GetComponent<BTaldenixAnimation>().movez = Time.deltaTime * 4;
            GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 6;
        }
        else if (GetComponent<Animation>()["tiaoyue"].time > 0.6f && GetComponent<Animation>()["tiaoyue"].time < 0.7f)
        {
            GetComponent<BTaldenixAnimation>().movez = Time.deltaTime * 4;
            GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 12;
        }
        else if (!GetComponent<CharacterController>().isGrounded)//自由落体
        {
            // Falls at -32 per second, about -0.64 per tick at a 0.02 s step, with a small forward
            // drift until grounded.
            GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 32;
            GetComponent<BTaldenixAnimation>().movez = Time.deltaTime * 2;
        }
        else
        {
            GetComponent<BTaldenixAnimation>().movey = 0;
            GetComponent<BTaldenixAnimation>().movez = 0;
        }


        if (GetComponent<Animation>()["tiaoyue"].time > GetComponent<Animation>()["tiaoyue"].length - 0.1f - fps.ccyanchi)
        {
            GetComponent<BTaldenixCaozuo>().kaichangover = true;
            GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
        }
    }
    void enter001()
    {
        GetComponent<Animation>().CrossFade("enter001", 0.2f);
        // Turns and plays at 0.2 for the first 0.1 s of clip time, which is 0.5 s of real time at
        // multipliers of 1.
        if (GetComponent<Animation>()["enter001"].time < 0.1f)
        {
            GetComponent<BTaldenixAnimation>().zhuan();
            GetComponent<Animation>()["enter001"].speed = 0.2f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["enter001"].speed = 1f * GetComponent<BTaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        
        // Advances at 2 per second from 0.3 to 0.55 s and at 5 per second until 1.2 s. A time of
        // exactly 0.55 gives movez 0 for that tick.
        if (GetComponent<Animation>()["enter001"].time > 0.3f && GetComponent<Animation>()["enter001"].time < 0.55f)
        {
            GetComponent<BTaldenixAnimation>().movez = Time.deltaTime * 2;
        }
        else if (GetComponent<Animation>()["enter001"].time > 0.55f && GetComponent<Animation>()["enter001"].time < 1.2f)
        {
            GetComponent<BTaldenixAnimation>().movez = Time.deltaTime * 5;
        }
        else
        {
            GetComponent<BTaldenixAnimation>().movez = 0;
        }
        GetComponent<BTaldenixAnimation>().movey = -Time.deltaTime * 5 ;
        
        if (GetComponent<Animation>()["enter001"].time > GetComponent<Animation>()["enter001"].length - 0.1f - fps.ccyanchi)
        {
            // This move never enables the collider but still clears it on exit.
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<BTaldenixAnimation>().state = BTaldenixAnimation.Hero_State.idle;
        }
    }

    void Lookat_Target()
    {
        // Turns the whole transform toward BTaldenixCaozuo.target, then keeps only the yaw by
        // zeroing pitch and roll. This stops the character from tilting when the target sits
        // higher or lower.
        gameObject.transform.LookAt(gameObject.GetComponent<BTaldenixCaozuo>().target);
        gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
    }
}
