/*
 * Runs the hero's attacks, dodges, climbs, jumps and scripted grabs, one physics step at a time.
 * FixedUpdate first handles the weapon collider, the hit check and the freeze check, then calls
 * AttackUpdate. AttackUpdate picks one routine from `state`, but only while SJAnimation.state is
 * attack. Each routine cross-fades its clip, sets the clip speed, and writes movex/movey/movez on
 * SJAnimation for that component to use. It also turns on and resizes the BoxCollider on `wuqi`
 * during set stretches of clip time. Near the clip's end a routine either puts SJAnimation.state
 * back to idle or chains to another move by changing `state` and seeking that move's clip. The
 * routines share the `wuqi` collider and the `duqipztime` timer, so whichever routine runs last
 * decides the hitbox.
 */
using System;
using UnityEngine;

public class SJAttack : MonoBehaviour
{//主角做什么动作是该脚本的作用 动作由state来决定 整个游戏的动作由一个脚本掌控 易于管理
    /// <summary>
    /// Chooses which routine AttackUpdate runs. It is read only while SJAnimation.state is attack.
    /// Start sets it to attack1, and baofa, paqiang1, fangfan and both dodges change it when they
    /// chain. Other scripts can also write it because it is public.
    /// </summary>
    public Hero_Attack state;
    /// <summary>
    /// Owner of the BoxCollider used as the hero's hitbox. Outside a routine's hit window the
    /// collider is disabled and shrunk to (1.8,1,1). FixedUpdate sets it to (1,1.5,1) whenever the
    /// hero is not attacking.
    /// </summary>
    public GameObject wuqi;

    /// <summary>
    /// Point that touji pulls the grabbed target toward between clip times 0.1 and 2.1, closing the
    /// gap quickly at 15×deltaTime per step.
    /// </summary>
    public GameObject jiaohutarget;
    /// <summary>
    /// Second point for touji: the target drifts here more slowly, at 2×deltaTime per step, between
    /// clip times 2.15 and 3.1.
    /// </summary>
    public GameObject jiaohutarget1;
    /// <summary>
    /// Pulse timer shared by attack3 and attack8. While it is between 1 and 2 the weapon collider
    /// is on, and at 2 it resets to 0. In attack3 it grows at 1 per second, giving one second on
    /// out of every two. Both routines use the same field, so a value left over from one carries
    /// into the other.
    /// </summary>
    float duqipztime=0;
    /// <summary>
    /// Counts how many times attack5 has jumped back to 1.43 s. It is cleared whenever the clip
    /// time is below 1, so each fresh start of the clip allows nine rewinds again.
    /// </summary>
    int attack5num=0;
    /// <summary>
    /// Second hitbox owner, pulsed by FixedUpdate whenever SJCaozuo.zhonglei is 2, no matter which
    /// move is playing.
    /// </summary>
    public GameObject wuqi_duye;
    /// <summary>
    /// Timer for the wuqi_duye pulse. It grows at 1.7 per second, so it passes 1 after about 0.59
    /// s, stays on until 2 (another 0.59 s), then resets. That gives a cycle of about 1.18 s with
    /// the collider on for half of it.
    /// </summary>
    float duqipztime1 = 0;
    /// <summary>
    /// Counts finished plays of the jiaxue clip. Starting from 0, plays 1–5 rewind the clip and the
    /// sixth end sends the hero to idle and clears the count, so the clip plays six times in all.
    /// </summary>
    int jiaxuexunhuan=0;
    /// <summary>
    /// Counts finished plays of the paqiang clip. It is a public float that this class never
    /// clears. From 0, ends 1–4 rewind and the fifth end moves on to paqiang2. A value already at 5
    /// or more skips straight to paqiang2 at the next end.
    /// </summary>
    public float paqiangnum;
    /// <summary>
    /// Called once before the first physics step. ClampForever makes a clip hold its last frame
    /// instead of wrapping back to zero, so each routine's "time &gt; length − margin" end test
    /// stays true once reached and the state change is not missed.
    /// </summary>
    void Start()
    {
        state = Hero_Attack.attack1;
        this.gameObject.GetComponent<Animation>().wrapMode = WrapMode.ClampForever;//一进游戏就设定动作播放完停在最后一帧
    }
    /// <summary>
    /// Order matters here. The weapon reset comes first so the collider is cleared even on steps
    /// that return early for hit or freeze. The move routines run next. The wuqi_duye pulse runs
    /// last, and only when neither early return fires.
    /// </summary>
    void FixedUpdate()
    {

        if (this.gameObject.GetComponent<SJAnimation>().state != SJAnimation.Hero_State.attack)
        {
            // Resetting size here means every attack routine starts from (1,1.5,1) and enlarges
            // the box only inside its own hit window. An enemy touching the hero before the swing
            // lands does not take a hit from a leftover large box.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1 ,1.5F,1);//每次攻击碰撞完 开头就是改回默认的 防止刚开始攻击敌人就受伤
            wuqi.GetComponent<BoxCollider>().enabled = false;
        }
        // While the hero is in the hit state nothing below runs. That includes the move routine
        // and the wuqi_duye pulse, so both freeze where they were and the duye collider keeps
        // whatever enabled state it had.
        if (this.gameObject.GetComponent<SJAnimation>().state == SJAnimation.Hero_State.hit)//如果主角收到敌人的攻击 攻击会被打断
        {
            return;
        }
        // Compares bingdongtime for exact equality with 0.1F; any other value, including one
        // slightly off, lets the step continue. bingdongtime is also a multiplier on most clip
        // speeds below.
        if (this.gameObject.GetComponent<SJAnimation>().bingdongtime == 0.1F)//看的是主角自身的冰冻时间
        {
            return;
        }
        // Runs the current move before the duye pulse. A move that returns SJAnimation to idle
        // this step has already done so by the time the pulse updates.
        AttackUpdate();

        // This pulse is tied to zhonglei alone, not to the attack state, so it also runs while
        // idle or moving.
        if (GetComponent<SJCaozuo>().zhonglei == 2)
        {
            // With a 0.02 s physics step the timer gains 0.034 per step. It reaches 1 after about
            // 30 steps and 2 after about 59 steps.
            duqipztime1 += Time.deltaTime * 1.7F;
            if (duqipztime1 > 1 && duqipztime1 < 2)
            {
                wuqi_duye.GetComponent<BoxCollider>().enabled = true;
            }
            if (duqipztime1 > 2)
            {
                duqipztime1 = 0;
                wuqi_duye.GetComponent<BoxCollider>().enabled = false;
            }
        }
    }

    /// <summary>
    /// Dispatches only while SJAnimation.state is attack. Each call of a routine advances that move
    /// by one step. Enum values without a case run nothing here: attack10, attack11, attack13–16,
    /// chongfeng and chongfeng_qishou.
    /// </summary>
    void AttackUpdate()
    {
        if (this.gameObject.GetComponent<SJAnimation>().state == SJAnimation.Hero_State.attack)
        {
            switch (state)
            {
                case Hero_Attack.attack1://一段攻击坐着动作
                    attack1();
                    break;
                case Hero_Attack.attack2://二段攻击
                    attack2();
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
                case Hero_Attack.baofa:
                    baofa();
                    break;
                case Hero_Attack.touji:
                    touji();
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
                case Hero_Attack.daqipao:
                    daqipao();
                    break;
                case Hero_Attack.jiaxue:
                    jiaxue();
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
                case Hero_Attack.fangfan:
                    fangfan();
                    break;
                case Hero_Attack.xuligongji:
                    xuligongji();
                    break;
                case Hero_Attack.duoshan_you:
                    duoshan_you();
                    break;
                case Hero_Attack.duoshan_zuo:
                    duoshan_zuo();
                    break;
                case Hero_Attack.zhaohuan1:
                    zhaohuan1();
                    break;
                case Hero_Attack.zhaohuan2:
                    zhaohuan2();
                    break; 
                   
            }
        }

    }

    /// <summary>
    /// First attack. The hero stays in place, the clip plays at base speed, and one hit window
    /// opens at 1.6–1.8 s. The end test returns the hero to idle.
    /// </summary>
    void attack1()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        if (this.gameObject.GetComponent<Animation>()["gongji01"].time < 0.4f)
        {
        }
        if (this.gameObject.GetComponent<Animation>()["gongji01"].time < 0.35f)
        {
            // Every scaled routine uses the same speed formula: base speed ×
            // SJAnimation.bingdongtime × zhuangtai.shijianzanting. If either factor is 0 the clip
            // stops advancing, and then neither the end test nor a hit window can be reached. Here
            // both branches use base 1.
            this.gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        // movez 0 keeps the hero from advancing. movey is set to −5 per second of frame time,
        // which with a 0.02 s step gives −0.1 per step.
        GetComponent<SJAnimation>().movez = 0;
        GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        // The end margin is 0.1 plus fps.ccyanchi. For example, a 2.0 s clip with ccyanchi at 0
        // finishes at 1.9 s. A larger ccyanchi ends the move earlier.
        if (this.gameObject.GetComponent<Animation>()["gongji01"].time > this.gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
        }
        // This runs after the end test. On the step the hero goes idle the collider is still
        // settled here, and after that FixedUpdate resets it.
        if (this.gameObject.GetComponent<Animation>()["gongji01"].time > 1.6f && this.gameObject.GetComponent<Animation>()["gongji01"].time < 1.8f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(6,2.5F,6.5F);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8F, 1f,1F);
        }
    }
    /// <summary>
    /// Second attack. Its speed curve is slow, normal, slow, normal, and it has two hit windows
    /// using a wide 13-unit box.
    /// </summary>
    void attack2()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        if (this.gameObject.GetComponent<Animation>()["gongji02"].time < 0.6f)
        {
            // Speed phases by clip time: below 0.6 s base 0.58; 0.6–1.2 s base 1; from 1.2 up to
            // 1.35 s base 0.4 (the third branch only acts from 1.2 because earlier times match the
            // second); 1.4 s and later base 1. Between 1.35 and 1.4 no branch matches, so the
            // speed set on the last step (0.4) carries on.
            this.gameObject.GetComponent<Animation>()["gongji02"].speed = 0.58f*this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else if (this.gameObject.GetComponent<Animation>()["gongji02"].time >= 0.6f && this.gameObject.GetComponent<Animation>()["gongji02"].time < 1.2f)
        {
            this.gameObject.GetComponent<Animation>()["gongji02"].speed = 1f*this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else if((this.gameObject.GetComponent<Animation>()["gongji02"].time >= 1.15f && this.gameObject.GetComponent<Animation>()["gongji02"].time <1.35F))
        {
            this.gameObject.GetComponent<Animation>()["gongji02"].speed = 0.4F*this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else if (this.gameObject.GetComponent<Animation>()["gongji02"].time >=1.4f )
        {
            this.gameObject.GetComponent<Animation>()["gongji02"].speed = 1f*this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        GetComponent<SJAnimation>().movez = 0;
        // Unlike most routines the end test does not disable the weapon itself. The hit-window
        // else branch below disables it on the same step whenever the clip time is outside both
        // windows.
        if (this.gameObject.GetComponent<Animation>()["gongji02"].time > this.gameObject.GetComponent<Animation>()["gongji02"].length - 0.1f - fps.ccyanchi)
        {
            this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
        }
        // Two separate swings: 0.85–1.0 s and 1.66–1.8 s. Each enables a (13,2.5,6.5) box centred
        // on wuqi.
        if ((this.gameObject.GetComponent<Animation>()["gongji02"].time > 0.85f && this.gameObject.GetComponent<Animation>()["gongji02"].time < 1.0f) || (this.gameObject.GetComponent<Animation>()["gongji02"].time > 1.66f && this.gameObject.GetComponent<Animation>()["gongji02"].time < 1.8f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(13, 2.5F, 6.5F);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8F, 1f, 1F);
        }
    }
    /// <summary>
    /// Third attack. fangfan and duoshan_zuo also enter it with the clip seeked to 0.15 s. Its
    /// speeds are fixed values that bingdongtime and shijianzanting do not scale, unlike most
    /// routines.
    /// </summary>
    void attack3()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("gongji03", 0.2f);
        if (this.gameObject.GetComponent<Animation>()["gongji03"].time < 1.1f)
        {
            // Below 1.1 s the clip runs at 0.58. At that speed the first 1.1 clip-seconds take
            // about 1.9 real seconds.
            this.gameObject.GetComponent<Animation>()["gongji03"].speed = 0.58f;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["gongji03"].speed = 1f;
        }
        GetComponent<SJAnimation>().movez = 0;
        GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["gongji03"].time > this.gameObject.GetComponent<Animation>()["gongji03"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
        }
        // From 1.9 s until the end test fires, the hitbox pulses on duqipztime rather than staying
        // on. The upper bound of 11.3 s only matters if the clip is that long. The box is large,
        // (12,3.5,14), and its centre is moved 2.5 down.
        if (this.gameObject.GetComponent<Animation>()["gongji03"].time > 1.9f && this.gameObject.GetComponent<Animation>()["gongji03"].time < 11.3f)
        {
            duqipztime += Time.deltaTime*1f;
            if(duqipztime>1&&duqipztime<2)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(12,3.5f, 14);
                wuqi.GetComponent<BoxCollider>().center = new Vector3(-0, - 2.5F,0);
            }
            if(duqipztime>2)
            {
                duqipztime = 0;
                wuqi.GetComponent<BoxCollider>().enabled = false;
            }
           
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8F, 1f, 1F);
        }
    }
    /// <summary>
    /// Fourth attack. It changes only speed and movement. It never turns the weapon collider on and
    /// only turns it off at the end. baofa enters it at 2.2 s and fangfan at 0.7 s, skipping the
    /// opening.
    /// </summary>
    void attack4()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("gongji04", 0.2f);
        if (this.gameObject.GetComponent<Animation>()["gongji04"].time < 4.5f)
        {
        }
        if (this.gameObject.GetComponent<Animation>()["gongji04"].time < 3)
        {
            // Before 3 s the base speed is 1.2; afterward it is 1.
            this.gameObject.GetComponent<Animation>()["gongji04"].speed = 1.2f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["gongji04"].speed = 1f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<SJAnimation>().movez = 0;
        GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["gongji04"].time > this.gameObject.GetComponent<Animation>()["gongji04"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
        }

    }
    /// <summary>
    /// Fifth attack, a repeating middle section with no hitbox code. Once the clip passes 3 s it
    /// jumps back to 1.43 s, up to nine times, and then plays through to the end.
    /// </summary>
    void attack5()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("gongji05", 0.2f);
        if (this.gameObject.GetComponent<Animation>()["gongji05"].time < 1)
        {
            // Every step with the clip before 1 s clears the counter. Rewinds land at 1.43, which
            // is past 1, so they never clear it themselves.
            attack5num = 0;
        }
        // Base 0.8 all the way through. With both factors at 1, each 1.43–3 s loop of 1.57
        // clip-seconds takes about 1.96 real seconds.
        this.gameObject.GetComponent<Animation>()["gongji05"].speed = 0.8f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        GetComponent<SJAnimation>().movez = 0;
        GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["gongji05"].time > this.gameObject.GetComponent<Animation>()["gongji05"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
        }
        // Trace from 0: the first arrival past 3 s seeks to 1.43 and sets the count to 1. The
        // ninth rewind sets it to 9, after which the test fails and the clip runs on. In total the
        // 1.43–3 s stretch plays ten times. This test comes after the end test, so a clip shorter
        // than about 3.1 s would go idle before any rewind.
        if (this.gameObject.GetComponent<Animation>()["gongji05"].time > 3f && attack5num < 9)
        {
            this.gameObject.GetComponent<Animation>()["gongji05"].time = 1.43f;
            attack5num++;
        }

    }
    /// <summary>
    /// Sixth attack. SJAnimation.zhuan runs before 1.1 s, then one hit window at 1.35–1.5 s uses a
    /// (6,2.5,8) box. duoshan_zuo enters at 0.35 s, which is still inside the zhuan phase.
    /// </summary>
    void attack6()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("gongji06", 0.2f);
        if (this.gameObject.GetComponent<Animation>()["gongji06"].time < 1.1f)
        {
            GetComponent<SJAnimation>().zhuan();
            this.gameObject.GetComponent<Animation>()["gongji06"].speed = 1f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["gongji06"].speed = 1f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<SJAnimation>().movez = 0;
        GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["gongji06"].time > this.gameObject.GetComponent<Animation>()["gongji06"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
        }
        if (this.gameObject.GetComponent<Animation>()["gongji06"].time > 1.35f && this.gameObject.GetComponent<Animation>()["gongji06"].time < 1.5f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(6, 2.5f,8);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0,0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8F, 1f, 1F);
        }


    }
    /// <summary>
    /// Burst move with no hitbox code of its own. Its ending depends on SJCaozuo.jieduan: stage 3
    /// chains into attack4, and any other value goes back to idle.
    /// </summary>
    void baofa()
    {

        this.gameObject.GetComponent<Animation>().CrossFade("baofa", 0.2f);
        if (this.gameObject.GetComponent<Animation>()["baofa"].time < 0.8f)
        {
            // Speed bases: 0.45 below 0.8 s, 0.5 between 1.3 and 2 s, and 1 otherwise. The
            // "otherwise" covers both 0.8–1.3 s and 2 s onward.
            this.gameObject.GetComponent<Animation>()["baofa"].speed = 0.45f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else if (this.gameObject.GetComponent<Animation>()["baofa"].time > 1.3f && this.gameObject.GetComponent<Animation>()["baofa"].time < 2f)
        {
            this.gameObject.GetComponent<Animation>()["baofa"].speed = 0.5f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["baofa"].speed = 1f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<SJAnimation>().movez = 0;
        GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        // At stage 3 the chain fires 0.3 s before the end instead of 0.1 s, and it changes only
        // `state`. SJAnimation stays in attack, so the next step runs attack4 starting at 2.2 s at
        // base speed 1.2.
        if (this.gameObject.GetComponent<SJCaozuo>().jieduan==3)
        {
            if (this.gameObject.GetComponent<Animation>()["baofa"].time > this.gameObject.GetComponent<Animation>()["baofa"].length - 0.3f - fps.ccyanchi) {
                this.gameObject.GetComponent<SJAttack>().state = Hero_Attack.attack4;
                this.gameObject.GetComponent<Animation>()["gongji04"].time = 2.2f;
            }
            }
            else
        {
            if (this.gameObject.GetComponent<Animation>()["baofa"].time > this.gameObject.GetComponent<Animation>()["baofa"].length - 0.1f - fps.ccyanchi)
            {
                wuqi.GetComponent<BoxCollider>().enabled = false;
                this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
            }
        }
    }
    /// <summary>
    /// Scripted grab on SJCaozuo.target. The hero turns, slows the clip and shakes the camera. The
    /// target is pinned and dragged to jiaohutarget and then jiaohutarget1. MouseLookcc flags are
    /// set during set clip times, and the hero's yaw is steered away from SJHit.xiangjitarget. The
    /// weapon collider stays off for the whole move.
    /// </summary>
    void touji()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("QTE_shibai01", 0.2f);
        if (this.gameObject.GetComponent<Animation>()["QTE_shibai01"].time < 0.5f)
        {
            GetComponent<SJAnimation>().zhuan();
        }
        if (this.gameObject.GetComponent<Animation>()["QTE_shibai01"].time > 1.2f && this.gameObject.GetComponent<Animation>()["QTE_shibai01"].time < 2.3f)
        {
            // During 1.2–2.3 s the clip runs at base 0.4. CameraShake.Shake is called again on
            // every step in this window, not just once.
            this.gameObject.GetComponent<Animation>()["QTE_shibai01"].speed = 0.4f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
            Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 0.2f, 1.5f);
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["QTE_shibai01"].speed = 1f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<SJAnimation>().movez = 0;
        GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        // The end margin here is 0.25 s, larger than the usual 0.1.
        if (this.gameObject.GetComponent<Animation>()["QTE_shibai01"].time > this.gameObject.GetComponent<Animation>()["QTE_shibai01"].length - 0.25f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
        }
        // This runs unconditionally every step, so no grab step ever leaves the weapon hitbox on.
        wuqi.GetComponent<BoxCollider>().enabled = false;
        if (this.gameObject.GetComponent<Animation>()["QTE_shibai01"].time < 0.5f)/*获取到被打者的和攻击者的组件*/
        {
            // Before 0.5 s the target's own PersonAnimation_nan1 movement values are zeroed each
            // step, so its own motion does not fight the drag below.
            this.gameObject.GetComponent<SJCaozuo>().target.GetComponent<PersonAnimation_nan1>().movez = 0;
            this.gameObject.GetComponent<SJCaozuo>().target.GetComponent<PersonAnimation_nan1>().movey = 0;
            
        }
        if (this.gameObject.GetComponent<Animation>()["QTE_shibai01"].time > 0.1F && this.gameObject.GetComponent<Animation>()["QTE_shibai01"].time < 2.1F)//target在总的插值 如果改变插值变量需要分别改
        {
            // Lerp moves a fixed fraction of the remaining gap each step. With a 0.02 s step,
            // 15×0.02 = 0.3, so the target closes 30% of the distance to jiaohutarget per step.
            this.gameObject.GetComponent<SJCaozuo>().target.position =Vector3.Lerp(this.gameObject.GetComponent<SJCaozuo>().target.position, jiaohutarget.transform.position, Time.deltaTime * 15);
            // The target's rotation is set outright to the hero's angles minus 180° of yaw, so it
            // faces back along the hero's forward direction.
            this.gameObject.GetComponent<SJCaozuo>().target.eulerAngles = this.gameObject.transform.eulerAngles - new Vector3(0, 180f, 0);
        }
        else if (this.gameObject.GetComponent<Animation>()["QTE_shibai01"].time >2.15F && this.gameObject.GetComponent<Animation>()["QTE_shibai01"].time < 3.1F)
        {
            // Second drag at 2×deltaTime. With a 0.02 s step that is 4% of the gap per step, a
            // slow slide toward jiaohutarget1.
            this.gameObject.GetComponent<SJCaozuo>().target.position = Vector3.Lerp(this.gameObject.GetComponent<SJCaozuo>().target.position, jiaohutarget1.transform.position, Time.deltaTime * 2f);
        }
        if (this.gameObject.GetComponent<Animation>()["QTE_shibai01"].time > 0.6f && this.gameObject.GetComponent<Animation>()["QTE_shibai01"].time < 2.3f)
        {
            // Static flags on MouseLookcc: layuan on with layuanfx −2 during 0.6–2.3 s, then
            // layuanfx 3 during 3.15–3.3 s. This class never sets layuan back to false.
            MouseLookcc.layuan = true;
            MouseLookcc.layuanfx = -2f;
        }
        else if (this.gameObject.GetComponent<Animation>()["QTE_shibai01"].time > 3.15F && this.gameObject.GetComponent<Animation>()["QTE_shibai01"].time < 3.3f)
        {
            MouseLookcc.layuan = true;
            MouseLookcc.layuanfx = 3f;
        }
        if (this.gameObject.GetComponent<Animation>()["QTE_shibai01"].time > 0.6f && this.gameObject.GetComponent<Animation>()["QTE_shibai01"].time < 1.2f)
        {
            // Using the camera target's x/z with the hero's own y keeps the look direction level,
            // so the hero turns only around the vertical axis.
            Vector3 playtarget = this.gameObject.GetComponent<SJHit>().xiangjitarget.transform.position;
            Vector3 adasd = new Vector3(playtarget.x, this.transform.position.y, playtarget.z);
            Quaternion xinTargetRotation;
            xinTargetRotation = new Quaternion();
            // Hero position minus target gives a direction pointing away from xiangjitarget. The
            // 150° yaw added next turns that, and Slerp at 10.8×deltaTime eases the hero toward it
            // instead of snapping.
            xinTargetRotation = Quaternion.LookRotation(this.transform.position -adasd);

            xinTargetRotation.eulerAngles = xinTargetRotation.eulerAngles + new Vector3(0, 150, 0);
            this.transform.rotation = Quaternion.Slerp(this.transform.rotation, xinTargetRotation, Time.deltaTime * 10.8F);
        }
    }
    /// <summary>
    /// Seventh attack: a multi-hit lunge. movez is scaled by the distance to SJCaozuo.target, and
    /// five short hit windows follow the clip.
    /// </summary>
    void attack7()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("gongji07", 0.2f);
        if (this.gameObject.GetComponent<Animation>()["gongji07"].time > 1.8f && this.gameObject.GetComponent<Animation>()["gongji07"].time < 4.8)
        {
            GetComponent<SJAnimation>().zhuan();
        }


        if (this.gameObject.GetComponent<Animation>()["gongji07"].time < 1.3f)
        {
            // Base 0.6 before 1.3 s, 0.9 afterward. SJAnimation.zhuan runs between 1.8 and 4.8 s.
            this.gameObject.GetComponent<Animation>()["gongji07"].speed = 0.6f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["gongji07"].speed = 0.9f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        // A stronger downward value than the usual −5, at −50 per second of frame time, for every
        // step of this move.
        GetComponent<SJAnimation>().movey = -Time.deltaTime * 50;
        if (this.gameObject.GetComponent<Animation>()["gongji07"].time > 2f && this.gameObject.GetComponent<Animation>()["gongji07"].time < 2.5f)
        {
            // Three lunge phases whose forward speed is set per second and multiplied by
            // deltaTime. For 2–2.5 s it is 3.6, or 7.2 if the target is 12.5 or more away. For
            // 2.8–3.3 s it is 7.2, or 11.52 beyond 10.5. For 3.5–4 s it is 10.8, or 17.28 beyond
            // 10.5. Between phases movez is 0.
            if (Vector3.Distance(this.gameObject.transform.position, this.gameObject.GetComponent<SJCaozuo>().target.position) < 12.5F)
            {
                GetComponent<SJAnimation>().movez = Time.deltaTime * 3*1.2f;
            }
            else
            {
                GetComponent<SJAnimation>().movez = Time.deltaTime * 3 * 1.2f*2;
            }
        }
        else if (this.gameObject.GetComponent<Animation>()["gongji07"].time > 2.8 && this.gameObject.GetComponent<Animation>()["gongji07"].time < 3.3)
        {
            if (Vector3.Distance(this.gameObject.transform.position, this.gameObject.GetComponent<SJCaozuo>().target.position) < 10.5F)
            {
                GetComponent<SJAnimation>().movez = Time.deltaTime * 6 * 1.2f;
            }
            else
            {
                GetComponent<SJAnimation>().movez = Time.deltaTime * 6 * 1.2f* 1.6f;
            }
        }
        else if (this.gameObject.GetComponent<Animation>()["gongji07"].time > 3.5f && this.gameObject.GetComponent<Animation>()["gongji07"].time < 4f)
        {
            if (Vector3.Distance(this.gameObject.transform.position, this.gameObject.GetComponent<SJCaozuo>().target.position) < 10.5F)
            {
                GetComponent<SJAnimation>().movez = Time.deltaTime * 9 * 1.2f;
            }
            else
            {
                GetComponent<SJAnimation>().movez = Time.deltaTime * 9 * 1.2f* 1.6f;
            }
        }
        else
        {
            GetComponent<SJAnimation>().movez = 0f;
        }

        // As in attack2, the end test leaves the weapon alone. The else branch below covers it
        // whenever the clip time falls outside the windows.
        if (this.gameObject.GetComponent<Animation>()["gongji07"].time > this.gameObject.GetComponent<Animation>()["gongji07"].length - 0.1f - fps.ccyanchi)
        {
            this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
        }



        // Windows of 0.15 s at 1.9, 2.5, 3.35, 4.15 and 5.4 s. The first three use a (7,2.5,8.5)
        // box pushed back 1.8 on z, and the second also shifts it 1.8 on x. The fourth is smaller.
        // The last is a wide (11,3.5,11) box and is only reached if the clip is longer than about
        // 5.5 s plus the end margin.
        if (this.gameObject.GetComponent<Animation>()["gongji07"].time > 1.9f && this.gameObject.GetComponent<Animation>()["gongji07"].time < 2.05f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(7,2.5f, 8.5f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, -1.8f);
        }
        else if (this.gameObject.GetComponent<Animation>()["gongji07"].time > 2.5f && this.gameObject.GetComponent<Animation>()["gongji07"].time < 2.65f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(7,2.5f, 8.5f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(-1.8f, 0, -1.8f);
        }
        else if (this.gameObject.GetComponent<Animation>()["gongji07"].time > 3.35f && this.gameObject.GetComponent<Animation>()["gongji07"].time < 3.5f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(7,2.5f, 8.5f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, -1.8f);
        }
        else if (this.gameObject.GetComponent<Animation>()["gongji07"].time > 4.15f && this.gameObject.GetComponent<Animation>()["gongji07"].time < 4.3f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(6, 2.5f, 7.1F);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, -1f);
        }
        else if (this.gameObject.GetComponent<Animation>()["gongji07"].time > 5.4f && this.gameObject.GetComponent<Animation>()["gongji07"].time < 5.55f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(11, 3.5f, 11);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, -1f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8F, 1f, 1F);
        }
    }
    /// <summary>
    /// Eighth attack. SJAnimation.zhuan runs from 0.6 to 6.5 s at a steady base 1. From 3.6 s the
    /// hitbox pulses on the shared duqipztime timer.
    /// </summary>
    void attack8()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("gongji08", 0.2f);
        if (this.gameObject.GetComponent<Animation>()["gongji08"].time > 0.6f && this.gameObject.GetComponent<Animation>()["gongji08"].time < 6.5f)
        {
            GetComponent<SJAnimation>().zhuan();
            this.gameObject.GetComponent<Animation>()["gongji08"].speed = 1f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["gongji08"].speed = 1f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<SJAnimation>().movez = 0;
        GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["gongji08"].time > this.gameObject.GetComponent<Animation>()["gongji08"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;

        }
        if (this.gameObject.GetComponent<Animation>()["gongji08"].time > 3.6f && this.gameObject.GetComponent<Animation>()["gongji08"].time < 6.5f)
        {
            // At 1.7 per second the pulse is off for about 0.59 s and on for about 0.59 s in each
            // 1.18 s cycle. The box is (9.5,3.5,11) with its centre 2.5 down. A value left in
            // duqipztime by attack3 shifts where the first pulse falls.
            duqipztime += Time.deltaTime * 1.7f;
            if (duqipztime > 1 && duqipztime < 2)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(9.5f,3.5f, 11);
                wuqi.GetComponent<BoxCollider>().center = new Vector3(-0, -2.5f, 0);
            }
            if (duqipztime > 2)
            {
                duqipztime = 0;
                wuqi.GetComponent<BoxCollider>().enabled = false;
            }

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8F, 1f, 1F);
        }
    }
    /// <summary>
    /// Ninth attack, entered from duoshan_you at 0.1 s. zhuan runs before 1.5 s and one hit window
    /// at 1.15–1.35 s uses an (11,2.5,11.5) box pushed 3 back on z.
    /// </summary>
    void attack9()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("gongji09", 0.2f);
        if (this.gameObject.GetComponent<Animation>()["gongji09"].time < 1.5f)
        {
            GetComponent<SJAnimation>().zhuan();
        }
        this.gameObject.GetComponent<Animation>()["gongji09"].speed = 1f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        GetComponent<SJAnimation>().movez = 0;
        GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["gongji09"].time > this.gameObject.GetComponent<Animation>()["gongji09"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
        }
        if (this.gameObject.GetComponent<Animation>()["gongji09"].time > 1.15f && this.gameObject.GetComponent<Animation>()["gongji09"].time < 1.35f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(11,2.5f, 11.5F);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, -3f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8F, 1f, 1F);
        }
    }
    /// <summary>
    /// Non-damaging move. SJAnimation.zhuan runs every step, movez stays 0 throughout, and the hero
    /// returns to idle at the clip's end. It has no weapon code of its own.
    /// </summary>
    void daqipao()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("daqipao", 0.2f);
        GetComponent<SJAnimation>().zhuan();
        this.gameObject.GetComponent<Animation>()["daqipao"].speed = 1f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["daqipao"].time > 1.75f && this.gameObject.GetComponent<Animation>()["daqipao"].time < 2.05f)
        {
            GetComponent<SJAnimation>().movez = 0;
        }
        else
        {
            GetComponent<SJAnimation>().movez = 0f;
        }

        if (this.gameObject.GetComponent<Animation>()["daqipao"].time > this.gameObject.GetComponent<Animation>()["daqipao"].length - 0.1f - fps.ccyanchi)
        {
            this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Looping move that plays its clip six times (see jiaxuexunhuan) before returning to idle.
    /// </summary>
    void jiaxue()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("jiaxue", 0.2f);
        // Both zhuan and the speed update happen only before 2.7 s. Later in the clip the speed
        // set on the last earlier step carries on. Each rewind to 0 brings both back.
        if (this.gameObject.GetComponent<Animation>()["jiaxue"].time <2.7f)
        {
             GetComponent<SJAnimation>().zhuan();
            this.gameObject.GetComponent<Animation>()["jiaxue"].speed = 1f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["jiaxue"].time > 1.75f && this.gameObject.GetComponent<Animation>()["daqipao"].time < 2.05f)
        {
            GetComponent<SJAnimation>().movez = 0;
        }
        else
        {
            GetComponent<SJAnimation>().movez = 0f;
        }

        if (this.gameObject.GetComponent<Animation>()["jiaxue"].time > this.gameObject.GetComponent<Animation>()["jiaxue"].length - 0.1f - fps.ccyanchi)
        {
            jiaxuexunhuan++;
            if(jiaxuexunhuan>5)
            {
                jiaxuexunhuan = 0;
                this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["jiaxue"].time = 0;
            }
        }
    }
    /// <summary>
    /// Guard loop. The hero turns with SJAnimation.zhuan each step, and the weapon collider is
    /// forced off and shrunk every step, so this move never deals a hit. The end test returns the
    /// hero to idle.
    /// </summary>
    void fangyu()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("fangyu_xunhuan", 0.2f);
        GetComponent<SJAnimation>().zhuan();
        this.gameObject.GetComponent<Animation>()["fangyu_xunhuan"].speed = 1f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        GetComponent<SJAnimation>().movez = 0;
        GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["fangyu_xunhuan"].time > this.gameObject.GetComponent<Animation>()["fangyu_xunhuan"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
        }
        wuqi.GetComponent<BoxCollider>().enabled = false;
        wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1F);
    }

    /// <summary>
    /// Climb loop. movey is positive at 2.5 per second, so the hero moves up, not down. The clip
    /// rewinds until paqiangnum reaches 5.
    /// </summary>
    void paqiang1()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("paqiang", 0.2f);
        if (this.gameObject.GetComponent<Animation>()["paqiang"].time < 1.1f)
        {
        }
        GetComponent<SJAnimation>().movey = Time.deltaTime * 2.5f;
        GetComponent<SJAnimation>().movez = 0;
        if (this.gameObject.GetComponent<Animation>()["paqiang"].time > this.gameObject.GetComponent<Animation>()["paqiang"].length - 0.1f - fps.ccyanchi)
        {
            paqiangnum++;
            if (paqiangnum < 5)
            {
                this.gameObject.GetComponent<Animation>()["paqiang"].time = 0;
            }
            else
            {
                // This sets the SJCaozuo flag and switches `state` without leaving the attack
                // state. The next step runs paqiang2 directly.
                this.gameObject.GetComponent<SJCaozuo>().kaichangover = true;
                state = Hero_Attack.paqiang2;
            }
        }
    }
    /// <summary>
    /// Final climb-in. Its speed is a fixed 1 that bingdongtime and shijianzanting do not scale.
    /// Movement is piecewise by clip time, then falls until CharacterController reports ground.
    /// </summary>
    void paqiang2()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("pajinqu", 0.1f);
        this.gameObject.GetComponent<Animation>()["pajinqu"].speed = 1;
        if (this.gameObject.GetComponent<Animation>()["pajinqu"].time < 1.1f)
        {
        }
        // Phases by clip time: 0–0.5 s rises slowly at 1/s; 0.5–0.7 s goes forward 10/s and up
        // 15/s; 0.7–0.8 s goes forward 5/s and up 8/s. Times exactly at 0, 0.5 or 0.7 match none
        // of these and drop to the ground checks for that step.
        if (this.gameObject.GetComponent<Animation>()["pajinqu"].time > 0 && this.gameObject.GetComponent<Animation>()["pajinqu"].time < 0.5F)
        {
            GetComponent<SJAnimation>().movez = 0;
            GetComponent<SJAnimation>().movey = Time.deltaTime * 1f;
        }
        else if (this.gameObject.GetComponent<Animation>()["pajinqu"].time > 0.5F && this.gameObject.GetComponent<Animation>()["pajinqu"].time < 0.7F)
        {
            GetComponent<SJAnimation>().movez = Time.deltaTime * 10f;
            GetComponent<SJAnimation>().movey = Time.deltaTime * 15f;
        }
        else if (this.gameObject.GetComponent<Animation>()["pajinqu"].time > 0.7F && this.gameObject.GetComponent<Animation>()["pajinqu"].time < 0.8F)
        {
            GetComponent<SJAnimation>().movez = Time.deltaTime * 5f;
            GetComponent<SJAnimation>().movey = Time.deltaTime * 8f;
        }
        else if (!this.gameObject.GetComponent<CharacterController>().isGrounded)
        {
            GetComponent<SJAnimation>().movey = -Time.deltaTime * 15f;
            GetComponent<SJAnimation>().movez = Time.deltaTime * 3f;
        }
        else
        {
            GetComponent<SJAnimation>().movey = 0;
            GetComponent<SJAnimation>().movez = 0;
        }
        if (this.gameObject.GetComponent<Animation>()["pajinqu"].time > this.gameObject.GetComponent<Animation>()["pajinqu"].length - 0.1f - fps.ccyanchi)
        {
            this.gameObject.GetComponent<SJCaozuo>().kaichangover = true;
            this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Scripted jump whose clip speed is not scaled by the freeze or pause factors. The arc is
    /// hand-built from 0.1 s slices of clip time, and at the end it sets kaichangover and returns
    /// the hero to idle.
    /// </summary>
    void tiaoyue()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("tiaoyue", 0.2f);
        if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            // At speed 0.1 the first 0.1 clip-seconds take about 1 real second, which is the
            // crouch before take-off.
            this.gameObject.GetComponent<Animation>()["tiaoyue"].speed = 0.1f;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["tiaoyue"].speed = 1f;
        }
        //个动作的时间分配分割时间段吧 起跳 下落 垂直下落 应该这样划分--------1动作的完整展示----2分割展示
        if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0 && this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1F)
        {
            GetComponent<SJAnimation>().movez = 0;
            GetComponent<SJAnimation>().movey = 0;
        }
        else if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.1f && this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.2F)
        {
            // Slices of the arc as (forward, up) per second: 0.1–0.2 s (12,8); 0.2–0.3 s (8,6);
            // 0.3–0.4 s (6,3); 0.4–0.5 s (4,2); 0.5–0.6 s (4,−6); 0.6–0.7 s (4,−12). After that
            // the hero falls at −32 with forward 2 until grounded.
            GetComponent<SJAnimation>().movez = Time.deltaTime * 12f;
            GetComponent<SJAnimation>().movey = Time.deltaTime * 8f;
        }
        else if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.2F && this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.3F)
        {
            GetComponent<SJAnimation>().movez = Time.deltaTime * 8f;
            GetComponent<SJAnimation>().movey = Time.deltaTime * 6f;
        }
        else if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.3F && this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.4F)
        {
            GetComponent<SJAnimation>().movez = Time.deltaTime * 6f;
            GetComponent<SJAnimation>().movey = Time.deltaTime * 3f;
        }
        else if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.4F && this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.5F)
        {
            GetComponent<SJAnimation>().movez = Time.deltaTime * 4f;
            GetComponent<SJAnimation>().movey = Time.deltaTime * 2f;
        }
        else if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.5F && this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.6F)
        {
            GetComponent<SJAnimation>().movez = Time.deltaTime * 4f;
            GetComponent<SJAnimation>().movey = -Time.deltaTime * 6f;
        }
        else if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.6F && this.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.7F)
        {
            GetComponent<SJAnimation>().movez = Time.deltaTime * 4f;
            GetComponent<SJAnimation>().movey = -Time.deltaTime * 12f;
        }
        else if (!this.gameObject.GetComponent<CharacterController>().isGrounded)
        {
            GetComponent<SJAnimation>().movey = -Time.deltaTime * 32f;
            GetComponent<SJAnimation>().movez = Time.deltaTime * 2f;
        }
        else
        {
            GetComponent<SJAnimation>().movey = 0;
            GetComponent<SJAnimation>().movez = 0;
        }
        if (this.gameObject.GetComponent<Animation>()["tiaoyue"].time > this.gameObject.GetComponent<Animation>()["tiaoyue"].length - 0.1f - fps.ccyanchi)
        {
            this.gameObject.GetComponent<SJCaozuo>().kaichangover = true;
            this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Counter move. The hero faces SJAnimation.target for the first 0.5 s, lunges during 0.2–0.6
    /// s, and hits in two short windows. Near the end it chains at random into attack4 or attack3
    /// while staying in the attack state.
    /// </summary>
    void fangfan()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("fangfan", 0.2f);
        if (this.gameObject.GetComponent<Animation>()["fangfan"].time < 0.5f)
        {
            // Only the first 0.5 s re-aims each step, so the lunge keeps the heading it had at 0.5
            // s.
            Lookat_Target();
        }
        this.gameObject.GetComponent<Animation>()["fangfan"].speed = 1.1f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        if (this.gameObject.GetComponent<Animation>()["fangfan"].time > 0.2f && this.gameObject.GetComponent<Animation>()["fangfan"].time < 0.6f)
        {
            GetComponent<SJAnimation>().movez = Time.deltaTime * 12f;
        }
        else
        {
            GetComponent<SJAnimation>().movez = 0f;
        }
        GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["fangfan"].time > this.gameObject.GetComponent<Animation>()["fangfan"].length - 0.3f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // UnityEngine.Random.Range with int bounds returns 0–9. Values 5–9 (half) pick attack4
            // seeked to 0.7 s, and 0–4 pick attack3 seeked to 0.15 s.
            if (UnityEngine.Random.Range(0, 10) >= 5)
            {
                state = Hero_Attack.attack4;
                this.gameObject.GetComponent<Animation>()["gongji04"].time = 0.7f;
            }
            else
            {
                state = Hero_Attack.attack3;
                this.gameObject.GetComponent<Animation>()["gongji03"].time = 0.15f;
            }
        }
        // Windows 0.25–0.4 s and 0.5–0.65 s use a small (2.5,1.5,2.5) box centred on wuqi.
        if ((this.gameObject.GetComponent<Animation>()["fangfan"].time > 0.25f && this.gameObject.GetComponent<Animation>()["fangfan"].time < 0.4f) || (this.gameObject.GetComponent<Animation>()["fangfan"].time > 0.5f && this.gameObject.GetComponent<Animation>()["fangfan"].time < 0.65f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5F,1.5F, 2.5F);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8F, 1f, 1F);
        }
    }
    /// <summary>
    /// Charged strike. A slow wind-up and a fast lunge lead into one flat, wide hit window. The end
    /// test fires 2 s before the clip's length, so the clip's last stretch is never played by this
    /// move.
    /// </summary>
    void xuligongji()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("xuligongji", 0.2f);
        if (this.gameObject.GetComponent<Animation>()["xuligongji"].time < 1f)
        {
            GetComponent<SJAnimation>().zhuan();
            // Speed bases: 0.35 below 1 s, with SJAnimation.zhuan still running; 1 from 1 to 1.5
            // s; 0.3 from 1.5 to 1.62 s; 1 afterward. At 0.35 the first second of clip takes about
            // 2.9 real seconds.
            this.gameObject.GetComponent<Animation>()["xuligongji"].speed = 0.35f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else if (this.gameObject.GetComponent<Animation>()["xuligongji"].time >= 1f && this.gameObject.GetComponent<Animation>()["xuligongji"].time < 1.5f)
        {
            this.gameObject.GetComponent<Animation>()["xuligongji"].speed = 1f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else if (this.gameObject.GetComponent<Animation>()["xuligongji"].time >= 1.5f && this.gameObject.GetComponent<Animation>()["xuligongji"].time < 1.62f)
        {
            this.gameObject.GetComponent<Animation>()["xuligongji"].speed = 0.3F * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else 
        {
            this.gameObject.GetComponent<Animation>()["xuligongji"].speed = 1f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        if (this.gameObject.GetComponent<Animation>()["xuligongji"].time > 1.1f && this.gameObject.GetComponent<Animation>()["xuligongji"].time < 1.45f)
        {
            // Forward speed is 25/s during 1.1–1.45 s, which covers the hit window, then 5/s
            // during 1.88–2.35 s, and 0 elsewhere.
            GetComponent<SJAnimation>().movez = Time.deltaTime * 25f;
        }
        else if(this.gameObject.GetComponent<Animation>()["xuligongji"].time > 1.88f && this.gameObject.GetComponent<Animation>()["xuligongji"].time < 2.35f)
        {
            GetComponent<SJAnimation>().movez = Time.deltaTime * 5f;
        }
        else
        {
            GetComponent<SJAnimation>().movez = 0f;
        }
        GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["xuligongji"].time > this.gameObject.GetComponent<Animation>()["xuligongji"].length - 2f- fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
        }
        if (this.gameObject.GetComponent<Animation>()["xuligongji"].time > 1.25f && this.gameObject.GetComponent<Animation>()["xuligongji"].time < 1.45f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            // A thin (9.1,0.5,9.1) box that is 0.5 high and wide across.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(9.1F,0.5F, 9.1F);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8F, 1f, 1F);
        }
    }
    /// <summary>
    /// Left dodge. SJAnimation.zhuan runs every step and the hero moves sideways during 0.15–0.4 s.
    /// Which attack follows depends on SJCaozuo.zhonglei.
    /// </summary>
    void duoshan_zuo()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("duoshan_zuo", 0.2f);
        
        if (this.gameObject.GetComponent<Animation>()["duoshan_zuo"].time < 0.5f)
        {
        }
        GetComponent<SJAnimation>().zhuan();
        this.gameObject.GetComponent<Animation>()["duoshan_zuo"].speed = 1f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        if (this.gameObject.GetComponent<Animation>()["duoshan_zuo"].time > 0.15f && this.gameObject.GetComponent<Animation>()["duoshan_zuo"].time < 0.4f)
        {
            // Sideways speed is −18/s (left) and, unlike most movement here, is also multiplied by
            // zhuangtai.shijianzanting. Outside the window movex is reset to 0 so the slide does
            // not continue.
            GetComponent<SJAnimation>().movex = -Time.deltaTime * 18f* zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<SJAnimation>().movex = 0f;
        }
        GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        GetComponent<SJAnimation>().movez = 0;
        // The follow-up starts 0.2 before the dodge clip ends. Which move it chains into depends
        // on zhonglei: 1 and 2 each pick their own move, and any other value returns to idle.
        if (this.gameObject.GetComponent<Animation>()["duoshan_zuo"].time > this.gameObject.GetComponent<Animation>()["duoshan_zuo"].length - 0.2f - fps.ccyanchi)
        {
            // *****************************************下面是闪身后的接续动作
            wuqi.GetComponent<BoxCollider>().enabled = false;
            if (this.gameObject.GetComponent<SJCaozuo>().zhonglei == 1)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
                }
                else
                {
                    state = Hero_Attack.attack3;
                    // attack3 starts 0.15 s into its clip and SJAnimation stays in attack, so the
                    // follow-up begins on the next step.
                    this.gameObject.GetComponent<Animation>()["gongji03"].time = 0.15f;
                }
            }
            else if (this.gameObject.GetComponent<SJCaozuo>().zhonglei == 2)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
                }
                else
                {
                    state = Hero_Attack.attack6;
                    // attack6 starts at 0.35 s, which is still inside its zhuan phase below 1.1 s.
                    this.gameObject.GetComponent<Animation>()["gongji06"].time = 0.35f;
                }
            }
            else if (this.gameObject.GetComponent<SJCaozuo>().zhonglei == 3)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
                }
                else
                {
                    // For zhonglei 3 and 4 `state` is changed but SJAnimation goes to idle on the
                    // same step. The new value is only dispatched the next time the attack state
                    // is entered, unless something else rewrites `state` first.
                    state = Hero_Attack.attack10;
                    this.gameObject.GetComponent<Animation>()["gongji10"].time = 1f;
                    this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
                }
            }
            else if (this.gameObject.GetComponent<SJCaozuo>().zhonglei == 4)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
                }
                else
                {
                    state = Hero_Attack.attack14;
                    this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
                }
            }
            else
            {
                this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
            }
        }

    }
    /// <summary>
    /// Right dodge. It mirrors duoshan_zuo with a rightward slide at 15/s instead of 18/s, and it
    /// has its own table of follow-up attacks.
    /// </summary>
    void duoshan_you()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("duoshan_you", 0.2f);
        
        if (this.gameObject.GetComponent<Animation>()["duoshan_you"].time < 0.5f)
        {
        }
        GetComponent<SJAnimation>().zhuan();
        this.gameObject.GetComponent<Animation>()["duoshan_you"].speed = 1f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        if (this.gameObject.GetComponent<Animation>()["duoshan_you"].time > 0.15f && this.gameObject.GetComponent<Animation>()["duoshan_you"].time < 0.4f)
        {
            // Positive movex moves right. Like the left dodge it is scaled by
            // zhuangtai.shijianzanting and reset to 0 outside 0.15–0.4 s.
            GetComponent<SJAnimation>().movex = Time.deltaTime * 15* zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<SJAnimation>().movex = 0f;
        }
        GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        GetComponent<SJAnimation>().movez = 0;
        // The follow-up starts 0.2 s before the end. zhonglei 1 leads to attack1 from 0 s, and 2
        // leads to attack9 at 0.1 s. Values 3 and 4 only store attack11 or attack16 and go idle,
        // and any other value goes idle.
        if (this.gameObject.GetComponent<Animation>()["duoshan_you"].time > this.gameObject.GetComponent<Animation>()["duoshan_you"].length - 0.2f - fps.ccyanchi)
        {
            // *****************************************下面是闪身后的接续动作
            wuqi.GetComponent<BoxCollider>().enabled = false;
            if (this.gameObject.GetComponent<SJCaozuo>().zhonglei == 1)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
                }
                else
                {
                    state = Hero_Attack.attack1;
                    this.gameObject.GetComponent<Animation>()["gongji01"].time = 0f;
                }
            }
            else if (this.gameObject.GetComponent<SJCaozuo>().zhonglei == 2)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
                }
                else
                {
                    state = Hero_Attack.attack9;
                    this.gameObject.GetComponent<Animation>()["gongji09"].time = 0.1f;
                }
            }
            else if (this.gameObject.GetComponent<SJCaozuo>().zhonglei == 3)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
                }
                else
                {
                    state = Hero_Attack.attack11;
                    this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
                }
            }
            else if (this.gameObject.GetComponent<SJCaozuo>().zhonglei == 4)
            {
                if (UnityEngine.Random.Range(0, 10) < 0)
                {
                    this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
                }
                else 
                {
                    state = Hero_Attack.attack16;
                    this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
                }
            }
            else
            {
                this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
            }
        }
    }
    /// <summary>
    /// First summon. The hero stands still and turns with SJAnimation.zhuan while the clip plays at
    /// base 0.65, then returns to idle. It has no hitbox of its own.
    /// </summary>
    void zhaohuan1()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("zhaohuan", 0.2f);
        
        if (this.gameObject.GetComponent<Animation>()["zhaohuan"].time < 0.5f)
        {
        }
        GetComponent<SJAnimation>().zhuan();
        this.gameObject.GetComponent<Animation>()["zhaohuan"].speed = 0.65f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        // movex is zeroed here because the dodge routines also write it. A sideways value left
        // from a dodge would otherwise carry into this move.
        GetComponent<SJAnimation>().movex = 0f;
        GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        GetComponent<SJAnimation>().movez = 0;
        if (this.gameObject.GetComponent<Animation>()["zhaohuan"].time > this.gameObject.GetComponent<Animation>()["zhaohuan"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
        }

    }
    /// <summary>
    /// Second summon, identical in shape to zhaohuan1 but playing the "mubei" clip at base 0.7.
    /// </summary>
    void zhaohuan2()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("mubei", 0.2f);
        
        if (this.gameObject.GetComponent<Animation>()["mubei"].time < 0.5f)
        {
        }
        GetComponent<SJAnimation>().zhuan();
        this.gameObject.GetComponent<Animation>()["mubei"].speed = 0.7f * this.gameObject.GetComponent<SJAnimation>().bingdongtime * zhuangtai.shijianzanting;
        GetComponent<SJAnimation>().movex = 0f;
        GetComponent<SJAnimation>().movey = -Time.deltaTime * 5;
        GetComponent<SJAnimation>().movez = 0;
        if (this.gameObject.GetComponent<Animation>()["mubei"].time > this.gameObject.GetComponent<Animation>()["mubei"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Used by fangfan. LookAt may tilt the hero toward a target above or below, so the next line
    /// keeps only the yaw and the hero stays upright.
    /// </summary>
    void Lookat_Target()
    {
        this.gameObject.transform.LookAt(this.gameObject.GetComponent<SJAnimation>().target);
        this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
    }

    /// <summary>
    /// Move identifiers with explicit integer values. There is no attack12, and attack13 takes
    /// value 13. Because `state` is a public serialized field, Unity stores its value as the
    /// integer, so renumbering an entry changes what existing saved scenes or prefabs select.
    /// </summary>
    public enum Hero_Attack
    {
        attack1 = 0,
        attack2 = 1,
        attack3 = 2,
        attack4 = 3,
        attack5 = 4,
        attack6 = 5,
        baofa = 6,
        touji = 7,
        attack7 = 8,
        attack8 = 9,
        attack9 = 10,
        attack10 = 11,
        attack11 = 12,
        attack13 = 13,
        attack14 = 14,
        attack15 = 15,
        attack16 = 16,
        daqipao = 17,
        jiaxue = 18,
        fangyu = 19,
        paqiang1 = 20,
        paqiang2 = 21,
        tiaoyue = 22,
        chongfeng = 23,
        chongfeng_qishou = 24,
        fangfan = 25,
        xuligongji = 26,
        duoshan_zuo = 27,
        duoshan_you = 28,
        zhaohuan1 = 29,
        zhaohuan2 = 30,
    }
}
