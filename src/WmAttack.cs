/*
 * Runs a set of scripted moves for this GameObject from Unity's fixed-step loop. While WmAnimation
 * reports the attack state, FixedUpdate hands control to AttackUpdate, which picks a routine from
 * the Hero_Attack value in state. Each routine cross-fades a legacy Animation clip and scales its
 * speed. It writes per-step displacement into WmAnimation's movex, movey and movez, and opens the
 * wuqi BoxCollider only inside fixed clip-time windows. A routine ends its move by setting
 * WmAnimation.state to idle near the clip end, or chains into another move by rewriting state and
 * jumping that move's clip time, with counter fields rotating some chains through fixed sequences.
 */
using DG.Tweening;
using UnityEngine;

/// <summary>
/// Every access goes through GetComponent, so Animation, WmAnimation and WmCaozuo must sit on this
/// same GameObject and wuqi must carry a BoxCollider; a missing one throws on the first step that
/// reaches it. Animation states are looked up by clip name, so a clip time written by one routine
/// is exactly what the next routine reads after a chain.
/// </summary>
public class WmAttack : MonoBehaviour
{
    /// <summary>
    /// The values are routine keys, not clip names: attack8 and attack9 both play gongji09,
    /// attack11 and attack12 both play gongji11, and each shunyi variant plays the same clip as its
    /// plain counterpart with a different speed and different rates.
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
        attack12,
        yinshen,
        fangyu,
        fangfan1,
        fangfan2,
        duoshan_zuo,
        duoshan_zuoshunyi,
        duoshan_you,
        duoshan_youshunyi,
        duoshan_hou,//20
        duoshan_houshunyi,
        duoshan_qian,
        duoshan_qianshunyi,
        qiehuan1,
        qiehuan2,
    }
    /// <summary>
    /// The move AttackUpdate runs on each attack step. It is public and is also rewritten by the
    /// chaining routines below, and the new value takes effect on the next fixed step that finds
    /// WmAnimation.state at attack.
    /// </summary>
    public Hero_Attack state;
    /// <summary>
    /// Object whose BoxCollider the routines enable and resize in short clip-time windows,
    /// otherwise disabling it and shrinking it to 1.8 by 1 by 1. FixedUpdate sets it to 1 by 1.5 by
    /// 1 and disables it whenever WmAnimation is not in the attack state.
    /// </summary>
    public GameObject wuqi;
    /// <summary>
    /// Before gongji01 reaches 0.88 s this flag is cleared and then possibly re-set in the same
    /// step, so it just mirrors the current condition. From 0.88 s on, once set it stays set for
    /// the rest of the pass and drives the extra window from 1.35 to 1.758 s.
    /// </summary>
    public bool gongji1shunyi;
    float chongfengtime;
    public bool gongji5shunyi;
    /// <summary>
    /// Speed factor for gongji05 between 1.58 and 1.8 s. It starts at 0.5, and duoshan_hou replaces
    /// it with Random.Range(20, 60) * 0.01f before chaining into attack5; the integer overload
    /// excludes 60, so the value lands in 0.20 to 0.59 in steps of 0.01.
    /// </summary>
    public float gongji5suijispeed = 0.5f;
    public bool gongji6shunyi;
    /// <summary>
    /// Activated only while attack9 is between 1.75 and 1.93 s of gongji09. attack9 deactivates it
    /// outside that window, and FixedUpdate deactivates it whenever the state leaves attack, so an
    /// interrupted attack9 cannot leave it on.
    /// </summary>
    public GameObject nuhouwuqi;
    public bool gongji11shunyi;
    public bool gongji12shunyi;
    /// <summary>
    /// While true, fangfan2 plays its first 0.2 s at speed 0.58 instead of 1. fangfan2 clears it on
    /// reaching its 0.3 to 0.45 s window, so the slow start applies to one pass until the flag is
    /// set true again.
    /// </summary>
    public bool fangfan2man;
    /// <summary>
    /// Position in the follow-up sequence fangfan2 picks at its clip end. It runs 0, 1, 2 and wraps
    /// to 0 after the third step. The same counter serves every zhonglei branch, so a change of
    /// zhonglei continues from the current position rather than restarting.
    /// </summary>
    int fangfan2jiezhaonum;
    public bool qiehuan1pd;
    public bool qiehuan2pd;
    /// <summary>
    /// Position in the four-step sequence duoshan_hou runs at its clip end when zhonglei is 10.
    /// Value 0 chains into attack4, 1 into attack5, 2 into attack7 and 3 returns to idle, after
    /// which it wraps to 0.
    /// </summary>
    int duoshanhoujiezhaonum;
    // Use this for initialization
    void Start()
    {
        // Each start begins from attack1 until something rewrites state.
        state = Hero_Attack.attack1;
        // ClampForever makes every clip on this Animation hold its last pose after reaching its
        // end instead of looping or stopping. Because of this, the per-routine checks against a
        // clip's length can still be reached while the clip is played out.
        GetComponent<Animation>().wrapMode = WrapMode.ClampForever;
    }
    /// <summary>
    /// Runs in two parts. First it resets or positions the weapon depending on whether WmAnimation
    /// is in the attack state. Then, unless an early return fires, it runs the active move through
    /// AttackUpdate. Since this is FixedUpdate, Time.deltaTime in every routine is the fixed step
    /// length, so a rate such as 6f gives 0.12 units per step with a 0.02 s step.
    /// </summary>
    void FixedUpdate()
    {
        if (GetComponent<WmAnimation>().state != WmAnimation.Hero_State.attack)
        {
            // Outside an attack the hitbox is reset and turned off, and movex and nuhouwuqi are
            // cleared, so nothing from an interrupted move carries over. AttackUpdate then does
            // nothing, because it also requires the attack state.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1.5f, 1);
            wuqi.GetComponent<BoxCollider>().enabled = false;
            chongfengtime = 0;
            GetComponent <WmAnimation>().movex = 0;
            nuhouwuqi.SetActive(false);
        }
        else
        {
            // movex is cleared for every move except duoshan_you and duoshan_zuo. Every duoshan
            // routine writes movex again later in the same step, so the exclusion only shows on
            // steps where the bingdongtime return below skips AttackUpdate. On such a step those
            // two keep their last movex while every other move gets 0.
            if (state != Hero_Attack.duoshan_you && state != Hero_Attack.duoshan_zuo)
            {
                GetComponent<WmAnimation>().movex = 0;
            }
            // attack3 holds the weapon at local z 0.35 and every other move at 1.365, so the
            // hitbox origin sits closer in only for that move.
            if (state == Hero_Attack.attack3)
            {
                wuqi.transform.localPosition = new Vector3(0, 1f, 0.35f);
            }
            else
            {
                wuqi.transform.localPosition = new Vector3(0, 1f, 1.365f);
            }
        }
        // A hit state skips the move logic, but only after the resets above have already run for
        // this step.
        if (GetComponent<WmAnimation>().state == WmAnimation.Hero_State.hit)
        {
            return;
        }
        // Skips the move for this step only when bingdongtime equals 0.1f exactly. Any other
        // value, including 0, lets AttackUpdate run, and a 0 then freezes each clip through the
        // speed products below.
        if (GetComponent<WmAnimation>().bingdongtime == 0.1f)
        {
            return;
        }
        AttackUpdate();

    }
    /// <summary>
    /// Dispatches on state only while WmAnimation.state is attack. The state is read again here
    /// rather than taken from FixedUpdate's branch.
    /// </summary>
    void AttackUpdate()
    {
        if (GetComponent<WmAnimation>().state == WmAnimation.Hero_State.attack)
        {
            // A state value with no case here runs nothing for the step.
            switch (state)
            {
                case Hero_Attack.attack1:
                    attack1();
                    break;
                case Hero_Attack.attack2:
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
                case Hero_Attack.attack12:
                    attack12();
                    break;
                case Hero_Attack.yinshen:
                    yinshen();
                    break;
                case Hero_Attack.fangyu:
                    fangyu();
                    break;
                case Hero_Attack.fangfan1:
                    fangfan1();
                    break;
                case Hero_Attack.fangfan2:
                    fangfan2();
                    break;
                case Hero_Attack.duoshan_you:
                    duoshan_you();
                    break;
                case Hero_Attack.duoshan_youshunyi:
                    duoshan_youshunyi();
                    break;
                case Hero_Attack.duoshan_zuo:
                    duoshan_zuo();
                    break;
                case Hero_Attack.duoshan_zuoshunyi:
                    duoshan_zuoshunyi();
                    break;
                case Hero_Attack.duoshan_hou:
                    duoshan_hou();
                    break;
                case Hero_Attack.duoshan_houshunyi:
                    duoshan_houshunyi();
                    break;
                case Hero_Attack.duoshan_qian:
                    duoshan_qian();
                    break;
                case Hero_Attack.duoshan_qianshunyi:
                    duoshan_qianshunyi();
                    break;
            }
        }
    }
    /// <summary>
    /// Four-part sequence on gongji01. It calls WmAnimation.zhuan in four windows, sets the clip
    /// speed, writes movez in windows and applies the fall, and arms an extra movez window when
    /// zhonglei is 30. It may chain into attack2, ends near the clip end, and finally opens one of
    /// four hitboxes that grow from 2.5 to 5.5 wide. Later assignments in the step win, so the
    /// block at 1.35 to 1.758 s overrides both the speed and the movez set above it.
    /// </summary>
    void attack1()
    {
        // CrossFade is called on every step. Once gongji01 is already the playing clip this does
        // not rewind it, and the 0.2 s blend matters only when the move is entered from another
        // clip.
        GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        //连招 1-2-3-4 斩裂
        //拔刀
        if(GetComponent<Animation>()["gongji01"].time < 0.88f)
        {
            gongji1shunyi = false;
        }
        // zhuan is called only inside these windows. In the gaps, such as 0.88 to 1 s and 1.88 to
        // 2.5 s, it is not called.
        if ((GetComponent<Animation>()["gongji01"].time > 0.06f && GetComponent<Animation>()["gongji01"].time < 0.88f)
            ||(GetComponent<Animation>()["gongji01"].time > 1f && GetComponent<Animation>()["gongji01"].time < 1.28f)
            || (GetComponent<Animation>()["gongji01"].time > 1.3f && GetComponent<Animation>()["gongji01"].time < 1.88f)
            || (GetComponent<Animation>()["gongji01"].time > 2.5f && GetComponent<Animation>()["gongji01"].time < 2.818f))
        {
            GetComponent<WmAnimation>().zhuan();
        }
        // Speed is a base times bingdongtime times zhuangtai.shijianzanting. The base is 1.25 in
        // the first two windows, 1.3 in the last and 1 elsewhere. With both factors at 1 the clip
        // runs at 1.25 early on; if either factor is 0 the clip stops advancing and every time
        // window below stays where it is.
        if (!GetComponent<WmCaozuo>().baohuopd)
        {
            //砍杀/振刀
            if (GetComponent<Animation>()["gongji01"].time > 0.05f && GetComponent<Animation>()["gongji01"].time < 0.5f)
            {
                GetComponent<Animation>()["gongji01"].speed = 1.25f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
            }
            else if ( GetComponent<Animation>()["gongji01"].time > 1.05f && GetComponent<Animation>()["gongji01"].time < 1.35f)
            {
                GetComponent<Animation>()["gongji01"].speed = 1.25f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
            }
            else if (GetComponent<Animation>()["gongji01"].time > 2.75f && GetComponent<Animation>()["gongji01"].time < 3.05f)
            {
                GetComponent<Animation>()["gongji01"].speed = 1.3f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
            }
            else
            {
                GetComponent<Animation>()["gongji01"].speed = 1 * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
            }
        }
        else
        {
            // With baohuopd set, every speed is also multiplied by 1.158, so the 1.25 window
            // becomes about 1.4475 when both factors are 1. The windows are the same clip times,
            // so they pass sooner in real time.
            if (GetComponent<Animation>()["gongji01"].time > 0.05f && GetComponent<Animation>()["gongji01"].time < 0.5f)
            {
                GetComponent<Animation>()["gongji01"].speed = 1.25f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting * 1.158f;
            }
            else if (GetComponent<Animation>()["gongji01"].time > 1.05f && GetComponent<Animation>()["gongji01"].time < 1.35f)
            {
                GetComponent<Animation>()["gongji01"].speed = 1.25f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting * 1.158f;
            }
            else if (GetComponent<Animation>()["gongji01"].time > 2.75f && GetComponent<Animation>()["gongji01"].time < 3.05f)
            {
                GetComponent<Animation>()["gongji01"].speed = 1.3f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting * 1.158f;
            }
            else
            {
                GetComponent<Animation>()["gongji01"].speed = 1 * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting * 1.158f;
            }
        }
        //移动 砍杀
        if (GetComponent<Animation>()["gongji01"].time > 0.6f && GetComponent<Animation>()["gongji01"].time < 0.7f)
        {
            // movez is scaled by Time.deltaTime, making each value a rate: 6 units per second
            // here, or 0.12 per step at a 0.02 s fixed step. Outside every window movez is set to
            // 0, so no push lingers from an earlier window.
            GetComponent<WmAnimation>().movez = Time.deltaTime * 6f;

        }
        else if (GetComponent<Animation>()["gongji01"].time > 1f && GetComponent<Animation>()["gongji01"].time < 1.1f)
        {
            GetComponent<WmAnimation>().movez = Time.deltaTime * 8.8f;
        }
        else if (GetComponent<Animation>()["gongji01"].time > 1.28f && GetComponent<Animation>()["gongji01"].time < 1.88f)
        {
            GetComponent<WmAnimation>().movez = Time.deltaTime * 6.6f;
        }
        else if (GetComponent<Animation>()["gongji01"].time > 2.5f && GetComponent<Animation>()["gongji01"].time < 2.958f)
        {
            // In the last window the rate is 18.8 per second only when dis is above 3, or 33.84
            // with baohuopd (18.8 times 1.8). At 3 or less it is 3.8.
            if (GetComponent<WmCaozuo>().dis > 3f)
            {
                if (!GetComponent<WmCaozuo>().baohuopd)
                {
                    GetComponent<WmAnimation>().movez = Time.deltaTime * 18.8f;
                }
                else
                {
                    GetComponent<WmAnimation>().movez = Time.deltaTime * 18.8f * 1.8f;
                }
            }
            else
            {
                GetComponent<WmAnimation>().movez = Time.deltaTime * 3.8f;
            }
        }
        else
        {
            GetComponent<WmAnimation>().movez = 0;
        }
        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        //追击
        if(GetComponent<WmCaozuo>().zhonglei == 30&&GetComponent<WmCaozuo>().dis>8)
        {
            // Checked on every step with no time limit. Because the reset above only happens
            // before 0.88 s, a single step after that with zhonglei 30 and dis above 8 keeps the
            // flag set even if dis later drops.
            gongji1shunyi = true;
        }
        // In this window playback slows to 0.58 of normal, and movez becomes 51.8 per second if
        // dis is above 6, or 6.6 otherwise. Both replace the speed and movez written above in the
        // same step.
        if (GetComponent<Animation>()["gongji01"].time > 1.35f && GetComponent<Animation>()["gongji01"].time < 1.758f&&gongji1shunyi)
        {
            GetComponent<Animation>()["gongji01"].speed = 1 * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting * 0.58f;
            if (GetComponent<WmCaozuo>().dis > 6)
            {
                GetComponent<WmAnimation>().movez = Time.deltaTime * 51.8f;
            }
            else
                GetComponent<WmAnimation>().movez = Time.deltaTime * 6.6f;
        }
        //追砍
        if (GetComponent<WmCaozuo>().zhonglei == 30 && GetComponent<Animation>()["gongji01"].time > 3.38f) 
        {
            // With zhonglei 30, passing 3.38 s switches state to attack2 and jumps gongji02 to
            // 0.38 s. WmAnimation.state stays attack, so attack2 runs from the next step. The idle
            // check below is still evaluated in this same step and can end the move if it also
            // fires.
            state = Hero_Attack.attack2;
            GetComponent<Animation>()["gongji02"].time = 0.38f;
        }
        // Ends the move 0.35 s plus fps.ccyanchi before the clip length. For a 3.8 s clip with
        // fps.ccyanchi at 0, idle is set once time passes 3.45. The hitbox is disabled here
        // directly, because FixedUpdate only resets it on a later step.
        if (GetComponent<Animation>()["gongji01"].time > GetComponent<Animation>()["gongji01"].length - 0.35f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
        //攻击事件
        if (GetComponent<Animation>()["gongji01"].time > 0.66f && GetComponent<Animation>()["gongji01"].time < 0.8f)
        {
            // Hitboxes open only inside these windows and grow through the clip: 2.5 by 2.5, then
            // 2.5 by 2.88, then 3.5 by 3.8, then 5.5 by 5.8. The windows do not overlap, so at
            // most one size applies per step.
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 2.5f);
        }
        else if (GetComponent<Animation>()["gongji01"].time > 1.06f && GetComponent<Animation>()["gongji01"].time < 1.22f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 2.88f);
        }
        else if (GetComponent<Animation>()["gongji01"].time > 1.85f && GetComponent<Animation>()["gongji01"].time < 1.97f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.5f, 1.5f, 3.8f);
        }
        else if (GetComponent<Animation>()["gongji01"].time > 2.88f && GetComponent<Animation>()["gongji01"].time < 3f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(5.5f, 1.5f, 5.8f);
        }
        else
        {
            // Outside the four windows the collider is both disabled and shrunk, so it is off for
            // the rest of the clip.
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }
    /// <summary>
    /// Single hit on gongji02, run directly or entered from attack1, fangfan1 and fangfan2 at about
    /// 0.38 s. It calls zhuan from 0.518 to 0.98 s, writes movez in one window, and opens one wide
    /// 5.18 by 2.38 box.
    /// </summary>
    void attack2()
    {
        GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        if (GetComponent<Animation>()["gongji02"].time > 0.518f && GetComponent<Animation>()["gongji02"].time < 0.98f)
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //播放速度
        if (!GetComponent<WmCaozuo>().baohuopd)
        {
            GetComponent<Animation>()["gongji02"].speed = 1 * GetComponent<WmAnimation>().bingdongtime*zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["gongji02"].speed = 1 * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting* 1.08f;
        }
        //位移
        if (GetComponent<Animation>()["gongji02"].time > 0.66f && GetComponent<Animation>()["gongji02"].time < 0.938f)
        {
            // movez is 38.8 per second only while dis is above 3.18. At or below that it drops to
            // 0.18 per second.
            if (GetComponent<WmCaozuo>().dis > 3.18f)
            {
                GetComponent<WmAnimation>().movez = Time.deltaTime * 38.8f;
            }
            else
                GetComponent<WmAnimation>().movez = Time.deltaTime * 0.18f;
        }
        else
        {
            GetComponent<WmAnimation>().movez = 0;
        }
        //落地
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        // Same end rule as attack1: idle once time is within 0.35 s plus fps.ccyanchi of the clip
        // length.
        if (GetComponent<Animation>()["gongji02"].time > GetComponent<Animation>()["gongji02"].length - 0.35f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
        //攻击事件
        if (GetComponent<Animation>()["gongji02"].time > 0.83f && GetComponent<Animation>()["gongji02"].time < 0.95f)
        {
            // The only hitbox opens from 0.83 to 0.95 s, which overlaps the movez window of 0.66
            // to 0.938 s, so the box is live while movez is still nonzero.
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(5.18f, 1.5f, 2.38f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }
    /// <summary>
    /// Move on gongji03 with no hitbox of its own. It calls zhuan only in the first 0.18 s and
    /// holds movez at 0, and FixedUpdate holds the weapon at z 0.35 for it. attack5 and fangfan2
    /// enter it at 0.258 s, already past the zhuan window.
    /// </summary>
    void attack3()
    {
        GetComponent<Animation>().CrossFade("gongji03", 0.2f);
        //动画转向
        if (GetComponent<Animation>()["gongji03"].time > 0f && GetComponent<Animation>()["gongji03"].time < 0.18f)
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //播放速度
        if(GetComponent<Animation>()["gongji03"].time >1.58f&& GetComponent<Animation>()["gongji03"].time < 1.758f)
        {
            // Between 1.58 and 1.758 s the clip plays at 0.18 speed, so that 0.178 s of clip time
            // takes about 0.99 s of real time when both factors are 1.
            GetComponent<Animation>()["gongji03"].speed = 0.18f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
            GetComponent<Animation>()["gongji03"].speed = 1 * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        //移动
        GetComponent<WmAnimation>().movez = 0;
        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        if (GetComponent<Animation>()["gongji03"].time > GetComponent<Animation>()["gongji03"].length - 0.35f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Two-hit move on gongji04new, entered from duoshan_hou at 0.38 s. Each of its two zhuan
    /// windows is followed by a movez window and a hitbox of the same 5 by 4 size, at 0.95 to 1.1 s
    /// and 1.75 to 1.95 s.
    /// </summary>
    void attack4()
    {
        //连招 普通攻击-重击
        GetComponent<Animation>().CrossFade("gongji04new", 0.2f);
        //动画转向
        if ((GetComponent<Animation>()["gongji04new"].time > 0 && GetComponent<Animation>()["gongji04new"].time < 0.6f)
            || (GetComponent<Animation>()["gongji04new"].time > 1.158f && GetComponent<Animation>()["gongji04new"].time < 1.5f)
            )
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //播放速度
        if (!GetComponent<WmCaozuo>().baohuopd)
        {
            GetComponent<Animation>()["gongji04new"].speed = 1 * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["gongji04new"].speed = 1 * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting*1.158f;
        }
        //移动
        if (GetComponent<Animation>()["gongji04new"].time > 0.6f && GetComponent<Animation>()["gongji04new"].time < 0.958f||(GetComponent<Animation>()["gongji04new"].time > 1.5f && GetComponent<Animation>()["gongji04new"].time < 1.858f))
        {
            // Both movez windows give 35.18 per second only when dis is above 3.18, or that times
            // 1.158 with baohuopd (about 40.74). At or under 3.18 the rate is 0.058.
            if (GetComponent<WmCaozuo>().dis > 3.18f)
            {
                if (!GetComponent<WmCaozuo>().baohuopd)
                {
                    GetComponent<WmAnimation>().movez = Time.deltaTime * 35.18f;
                }
                else
                {
                    GetComponent<WmAnimation>().movez = Time.deltaTime * 35.18f * 1.158f;
                }
            }
            else
                GetComponent<WmAnimation>().movez = Time.deltaTime * 0.058f;
        }
        else
        {
            GetComponent<WmAnimation>().movez = 0;
        }
        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        //追击
        if (GetComponent<WmCaozuo>().zhonglei == 30 && GetComponent<Animation>()["gongji04new"].time > 2.38f)
        {
            // With zhonglei 30, passing 2.38 s hands off to fangfan1 at 0.58 s. Under the same
            // zhonglei, fangfan1 hands off to attack2 after 1.58 s, so attack4, fangfan1 and
            // attack2 run as one chain.
            state = Hero_Attack.fangfan1;
            GetComponent<Animation>()["fangfan1"].time = 0.58f;
        }
        if (GetComponent<Animation>()["gongji04new"].time > GetComponent<Animation>()["gongji04new"].length - 0.35f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
        //攻击事件
        if (GetComponent<Animation>()["gongji04new"].time > 0.95f && GetComponent<Animation>()["gongji04new"].time < 1.1f)
        {
            // Both hit windows use the same 5 by 1.5 by 4 box. The movez windows end at 0.958 and
            // 1.858 s, so each box opens in the tail of its movez window.
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(5, 1.5f, 4);
        }
        else if(GetComponent<Animation>()["gongji04new"].time > 1.75f&& GetComponent<Animation>()["gongji04new"].time < 1.95f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(5, 1.5f, 4);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }
    /// <summary>
    /// Move on gongji05. It plays a fast 1.5 stretch, then a hold at gongji5suijispeed, then a
    /// movez window and one 5.5 by 4.58 hitbox from 2 to 2.15 s. With zhonglei 30 it can add a high
    /// movez window and chain into attack3.
    /// </summary>
    void attack5()
    {
        GetComponent<Animation>().CrossFade("gongji05", 0.2f);
        //拔刀
        if (GetComponent<Animation>()["gongji05"].time < 0.8f)
        {
            gongji5shunyi = false;
        }
        if (GetComponent<Animation>()["gongji05"].time > 1.1f && GetComponent<Animation>()["gongji05"].time < 1.9f)
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //砍杀/振刀
        if (GetComponent<Animation>()["gongji05"].time > 0.3f && GetComponent<Animation>()["gongji05"].time < 1f)
        {
            GetComponent<Animation>()["gongji05"].speed = 1.5f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else if(GetComponent<Animation>()["gongji05"].time > 1.58f&&GetComponent<Animation>()["gongji05"].time <1.8f)
        {
            // The hold between 1.58 and 1.8 s runs at gongji5suijispeed. At 0.2 this 0.22 s of
            // clip takes 1.1 s; at 0.59 it takes about 0.37 s, both with the factors at 1.
            GetComponent<Animation>()["gongji05"].speed =gongji5suijispeed * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else if (GetComponent<Animation>()["gongji05"].time > 1.958f && GetComponent<Animation>()["gongji05"].time < 2.1f)
        {
            GetComponent<Animation>()["gongji05"].speed = 1.38f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["gongji05"].speed = 1 * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
       
        //移动 砍杀
        if (GetComponent<Animation>()["gongji05"].time > 1.85f && GetComponent<Animation>()["gongji05"].time < 2.088f)
        {
            // movez is 58.18 per second above dis 3.18, and 0.58 per second otherwise.
            if (GetComponent<WmCaozuo>().dis > 3.18f)
            {
                GetComponent<WmAnimation>().movez = Time.deltaTime * 58.18f;
            }
            else
                GetComponent<WmAnimation>().movez = Time.deltaTime * 0.58f;

        }
        else
        {
            GetComponent<WmAnimation>().movez = 0;
        }
        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        //追击
        if (GetComponent<WmCaozuo>().zhonglei == 30 && GetComponent<WmCaozuo>().dis > 12)
        {
            // Set when zhonglei is 30 and dis exceeds 12. Because it is cleared on each step
            // before 0.8 s, from 0.8 s on a flag set once stays set until the clip is next below
            // 0.8 s.
            gongji5shunyi = true;
        }
        // The window from 1.58 to 1.7 s overlaps the hold. Here speed becomes 0.28, replacing
        // gongji5suijispeed, and movez is 58.8 per second while dis is above 9, or 0 otherwise.
        if (GetComponent<Animation>()["gongji05"].time > 1.58f && GetComponent<Animation>()["gongji05"].time < 1.7f && gongji5shunyi)
        {
            GetComponent<Animation>()["gongji05"].speed = 1 * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting*0.28f;
            if (GetComponent<WmCaozuo>().dis > 9)
            {
                GetComponent<WmAnimation>().movez = Time.deltaTime * 58.8f;
            }
            else
                GetComponent<WmAnimation>().movez = Time.deltaTime * 0f;
        }
        if (GetComponent<WmCaozuo>().zhonglei == 30 && GetComponent<Animation>()["gongji05"].time > 2.58f)
        {
            // With zhonglei 30, after 2.58 s the move becomes attack3, starting at 0.258 s of
            // gongji03.
            state = Hero_Attack.attack3;
            GetComponent<Animation>()["gongji03"].time = 0.258f;
        }
        if (GetComponent<Animation>()["gongji05"].time > GetComponent<Animation>()["gongji05"].length - 0.35f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
        //攻击事件
        if (GetComponent<Animation>()["gongji05"].time > 2f && GetComponent<Animation>()["gongji05"].time < 2.15f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(5.5f, 1.5f, 4.58f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }
    /// <summary>
    /// Three-hit move on gongji06: two 2.5 by 2.5 boxes, then a narrow 1.5 by 2.8 box during a 51.8
    /// per second movez window. With zhonglei 30 it can add a high movez window and chain into
    /// attack11, facing WmAnimation.target first.
    /// </summary>
    void attack6()
    {
        GetComponent<Animation>().CrossFade("gongji06", 0.2f);
        //拔刀
        if(GetComponent<Animation>()["gongji06"].time <0.66f)
        {
            gongji6shunyi = false;
        }
        if ((GetComponent<Animation>()["gongji06"].time > 0.5f && GetComponent<Animation>()["gongji06"].time < 1.4f)
            ||(GetComponent<Animation>()["gongji06"].time > 1.958f && GetComponent<Animation>()["gongji06"].time < 2.08f))
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //砍杀/振刀
        if (GetComponent<Animation>()["gongji06"].time > 2.05f && GetComponent<Animation>()["gongji06"].time < 2.15f)
        {
            // The slowdown to 0.8 between 2.05 and 2.15 s is tested first, so it applies with or
            // without baohuopd. Outside it the speed is 1.1, or 1.1 times 1.18 (1.298) with
            // baohuopd.
            GetComponent<Animation>()["gongji06"].speed = 0.8f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else if (!GetComponent<WmCaozuo>().baohuopd)
        {
            GetComponent<Animation>()["gongji06"].speed = 1.1f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["gongji06"].speed = 1.1f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting*1.18f;
        }
        //移动 砍杀
        if (GetComponent<Animation>()["gongji06"].time > 0.5f && GetComponent<Animation>()["gongji06"].time < 0.6f)
        {
            GetComponent<WmAnimation>().movez = Time.deltaTime * 3.8f;

        }
        else if (GetComponent<Animation>()["gongji06"].time > 1.15f && GetComponent<Animation>()["gongji06"].time < 1.3f)
        {
            GetComponent<WmAnimation>().movez = Time.deltaTime *11.8f;
        }
        else if (GetComponent<Animation>()["gongji06"].time > 2.05f && GetComponent<Animation>()["gongji06"].time < 2.18f)
        {
            // The 2.05 to 2.18 s movez gets the same 1.18 baohuopd factor as the speed. The rate
            // rises by 1.18 while the window lasts 1.18 times less real time, so the distance
            // covered over the window is unchanged.
            if (!GetComponent<WmCaozuo>().baohuopd)
            {
                GetComponent<WmAnimation>().movez = Time.deltaTime * 51.8f;
            }
            else
            {
                GetComponent<WmAnimation>().movez = Time.deltaTime * 51.8f * 1.18f;
            }

        }
        else if (GetComponent<Animation>()["gongji06"].time > 3.15f && GetComponent<Animation>()["gongji06"].time <3.8f)
        {
            GetComponent<WmAnimation>().movez = Time.deltaTime *1.8f;
        }
        else
        {
            GetComponent<WmAnimation>().movez = 0;
        }
        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        //追击
        if (GetComponent<WmCaozuo>().zhonglei == 30 && GetComponent<WmCaozuo>().dis > 10)
        {
            gongji6shunyi = true;
        }
        // The 1.6 to 1.8 s window applies when the flag was set by zhonglei 30 and dis above 10.
        // Playback drops to 1.1 times 0.38 (0.418), and while dis is above 6, movez is 58.8 per
        // second and zhuan keeps being called; at 6 or less movez is 0.
        if (GetComponent<Animation>()["gongji06"].time > 1.6f && GetComponent<Animation>()["gongji06"].time < 1.8f && gongji6shunyi)
        {
            GetComponent<Animation>()["gongji06"].speed = 1.1f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting * 0.38f;
            if (GetComponent<WmCaozuo>().dis > 6)
            {
                GetComponent<WmAnimation>().movez = Time.deltaTime * 58.8f;
                GetComponent<WmAnimation>().zhuan();
            }
            else
                GetComponent<WmAnimation>().movez = Time.deltaTime * 0f;
        }
        if (GetComponent<WmCaozuo>().zhonglei == 30 && GetComponent<Animation>()["gongji06"].time > 2.58f)
        {
            // With zhonglei 30, past 2.58 s the move becomes attack11 at 0.88 s of gongji11.
            // Lookat_Target faces WmAnimation.target immediately, because attack11's own zhuan
            // window at 0 to 0.2 s is already past.
            state = Hero_Attack.attack11;
            GetComponent<Animation>()["gongji11"].time = 0.88f;
            Lookat_Target();
        }
        if (GetComponent<Animation>()["gongji06"].time > GetComponent<Animation>()["gongji06"].length - 0.35f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
        //攻击事件
        if (GetComponent<Animation>()["gongji06"].time > 0.72f && GetComponent<Animation>()["gongji06"].time < 0.9f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 2.5f);
        }
        else if (GetComponent<Animation>()["gongji06"].time > 1.3f && GetComponent<Animation>()["gongji06"].time < 1.5f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 2.5f);
        }
        else if (GetComponent<Animation>()["gongji06"].time > 2.06f && GetComponent<Animation>()["gongji06"].time < 2.2f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 2.8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }
    /// <summary>
    /// Single hit on gongji07 with a 3.8 by 3.8 box from 0.7 to 0.9 s. It has a short positive
    /// movez window before the hit and a short negative one after.
    /// </summary>
    void attack7()
    {
        GetComponent<Animation>().CrossFade("gongji07", 0.2f);
        if (GetComponent<Animation>()["gongji07"].time > 0.15f && GetComponent<Animation>()["gongji07"].time < 0.7f)
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //播放速度
        if (!GetComponent<WmCaozuo>().baohuopd)
        {
            GetComponent<Animation>()["gongji07"].speed = 1 * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["gongji07"].speed = 1 * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting * 1.18f;
        }
        //移动
        if (GetComponent<Animation>()["gongji07"].time > 0.45f && GetComponent<Animation>()["gongji07"].time < 0.6f)
        {
            GetComponent<WmAnimation>().movez = Time.deltaTime * 3.58f;
        }
        else if (GetComponent<Animation>()["gongji07"].time > 1.4f && GetComponent<Animation>()["gongji07"].time < 1.55f)
        {
            // A negative rate of 2.58 per second applies between 1.4 and 1.55 s, the only negative
            // movez among the attack routines apart from attack12.
            GetComponent<WmAnimation>().movez = Time.deltaTime * -2.58f;
        }

        else
        {
            GetComponent<WmAnimation>().movez = 0;
        }
        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        if (GetComponent<Animation>()["gongji07"].time > GetComponent<Animation>()["gongji07"].length - 0.35f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
        //攻击事件
        if (GetComponent<Animation>()["gongji07"].time > 0.7f && GetComponent<Animation>()["gongji07"].time < 0.9f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.8f, 1.5f, 3.8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }
    /// <summary>
    /// Plays gongji09, the same clip as attack9, at plain speed, with zhuan at the start and from
    /// 0.65 to 0.8 s and with no movez or hitbox.
    /// </summary>
    void attack8()
    {
        GetComponent<Animation>().CrossFade("gongji09", 0.2f);
        //动画转向
        if ((GetComponent<Animation>()["gongji09"].time > 0 && GetComponent<Animation>()["gongji09"].time < 0.2f)
            ||(GetComponent<Animation>()["gongji09"].time > 0.65f && GetComponent<Animation>()["gongji09"].time < 0.8f))
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //播放速度
        GetComponent<Animation>()["gongji09"].speed = 1 * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;     
        //移动
        GetComponent<WmAnimation>().movez = 0;
        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        // The end margin is 0.15 s plus fps.ccyanchi, later in the clip than the 0.35 s margin of
        // the hitbox moves.
        if (GetComponent<Animation>()["gongji09"].time > GetComponent<Animation>()["gongji09"].length - 0.15f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Also plays gongji09, but at 1.58 before 1.58 s and 1.18 after, calling zhuan through the
    /// first 1.5 s. It shows nuhouwuqi from 1.75 to 1.93 s instead of using the wuqi hitbox.
    /// </summary>
    void attack9()
    {
        GetComponent<Animation>().CrossFade("gongji09", 0.2f);
        if (GetComponent<Animation>()["gongji09"].time < 1.5f)
        {
            GetComponent<WmAnimation>().zhuan();
        }
        if (GetComponent<Animation>()["gongji09"].time < 1.58f)
        {
            GetComponent<Animation>()["gongji09"].speed = 1.58f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["gongji09"].speed = 1.18f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<WmAnimation>().movez = 0;
        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        if (GetComponent<Animation>()["gongji09"].time > GetComponent<Animation>()["gongji09"].length - 0.15f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
        if (GetComponent<Animation>()["gongji09"].time > 1.75f && GetComponent<Animation>()["gongji09"].time < 1.93f)
        {
            // Set on every step inside the window and cleared on every step outside it, so the
            // object follows clip time exactly. A slower clip stretches the window in real time.
            nuhouwuqi.SetActive(true);
        }
        else
            nuhouwuqi.SetActive(false);
    }
    /// <summary>
    /// Move on gongji10 with no movez or hitbox. It calls zhuan only in the first 0.2 s and slows
    /// to 0.758 after 1.2 s until it ends 0.15 s plus fps.ccyanchi before the clip length.
    /// </summary>
    void attack10()
    {
        GetComponent<Animation>().CrossFade("gongji10", 0.2f);
        //动画转向
        if (GetComponent<Animation>()["gongji10"].time > 0 && GetComponent<Animation>()["gongji10"].time < 0.2f)
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //播放速度
        if (GetComponent<Animation>()["gongji10"].time > 1.2f)
        {
            GetComponent<Animation>()["gongji10"].speed = 0.758f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["gongji10"].speed = 1 * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        //移动
        GetComponent<WmAnimation>().movez = 0;
        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        if (GetComponent<Animation>()["gongji10"].time > GetComponent<Animation>()["gongji10"].length - 0.15f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Move on gongji11 with three speed tiers and no hitbox. With zhonglei 30 and dis above 10 it
    /// can add a movez window, and after 3.18 s it hands off to attack12, which plays the same
    /// clip. It is entered from attack6 at 0.88 s and from fangfan2 at 2.18 s.
    /// </summary>
    void attack11()
    {
        GetComponent<Animation>().CrossFade("gongji11", 0.2f);
        //拔刀
        if (GetComponent<Animation>()["gongji11"].time < 0.8f)
        {
            gongji11shunyi = false;
        }
        if ((GetComponent<Animation>()["gongji11"].time > 0 && GetComponent<Animation>()["gongji11"].time < 0.2f)
            ||(GetComponent<Animation>()["gongji11"].time > 2.4f && GetComponent<Animation>()["gongji11"].time < 2.55f))
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //砍杀/振刀
        if (GetComponent<Animation>()["gongji11"].time > 1.18f && GetComponent<Animation>()["gongji11"].time < 2.45f)
        {
            // The tiers are 1.88 between 1.18 and 2.45 s and 1.518 before 1.18 s. The else case,
            // 0.66, covers exactly 1.18 and everything from 2.45 s on.
            GetComponent<Animation>()["gongji11"].speed = 1.88f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else if (GetComponent<Animation>()["gongji11"].time < 1.18f)
        {
            GetComponent<Animation>()["gongji11"].speed = 1.518f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["gongji11"].speed = 0.66f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        //移动 砍杀     
        GetComponent<WmAnimation>().movez = 0;
        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        //追击
        if (GetComponent<WmCaozuo>().zhonglei == 30 && GetComponent<WmCaozuo>().dis > 10)
        {
            gongji11shunyi = true;
        }
        // From 1.58 to 2.18 s the speed becomes 1.1 times 1.58 (1.738). With dis above 6, movez is
        // 58.8 per second and zhuan is called only until 1.8 s.
        if (GetComponent<Animation>()["gongji11"].time > 1.58f && GetComponent<Animation>()["gongji11"].time < 2.18f && gongji11shunyi)
        {
            GetComponent<Animation>()["gongji11"].speed = 1.1f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting * 1.58f;
            if (GetComponent<WmCaozuo>().dis > 6)
            {
                GetComponent<WmAnimation>().movez = Time.deltaTime * 58.8f;
                if (GetComponent<Animation>()["gongji11"].time < 1.8f)
                {
                    GetComponent<WmAnimation>().zhuan();
                }
            }
            else
                GetComponent<WmAnimation>().movez = Time.deltaTime * 0f;
        }
        if (GetComponent<WmCaozuo>().zhonglei == 30 && GetComponent<Animation>()["gongji11"].time > 3.18f)
        {
            // Switches to attack12 and rewinds gongji11 to 1.18 s. Because attack12 plays the same
            // clip, the middle of the clip is replayed and the speed tiers repeat from 1.18 s.
            state = Hero_Attack.attack12;
            GetComponent<Animation>()["gongji11"].time = 1.18f;
        }
        if (GetComponent<Animation>()["gongji11"].time > GetComponent<Animation>()["gongji11"].length - 0.15f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Same clip, windows and speeds as attack11, but its extra movez window is negative. It is set
    /// up when dis is under 10 and applies while dis is under 15.8. It has no chain of its own and
    /// ends at the clip end.
    /// </summary>
    void attack12()
    {
        GetComponent<Animation>().CrossFade("gongji11", 0.2f);
        //拔刀
        if (GetComponent<Animation>()["gongji11"].time < 0.8f)
        {
            gongji12shunyi = false;
        }
        if ((GetComponent<Animation>()["gongji11"].time > 0 && GetComponent<Animation>()["gongji11"].time < 0.2f)
            || (GetComponent<Animation>()["gongji11"].time > 2.4f && GetComponent<Animation>()["gongji11"].time < 2.55f))
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //砍杀/振刀
        if (GetComponent<Animation>()["gongji11"].time > 1.18f && GetComponent<Animation>()["gongji11"].time < 2.45f)
        {
            GetComponent<Animation>()["gongji11"].speed = 1.88f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else if (GetComponent<Animation>()["gongji11"].time < 1.18f)
        {
            GetComponent<Animation>()["gongji11"].speed = 1.518f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["gongji11"].speed = 0.66f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        //移动 砍杀     
        GetComponent<WmAnimation>().movez = 0;
        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        //追击
        if (GetComponent<WmCaozuo>().zhonglei == 30 && GetComponent<WmCaozuo>().dis < 10)
        {
            // This check uses dis below 10, the opposite comparison from attack11's above 10.
            gongji12shunyi = true;
        }
        if (GetComponent<Animation>()["gongji11"].time > 1.58f && GetComponent<Animation>()["gongji11"].time < 2.18f && gongji12shunyi)
        {
            GetComponent<Animation>()["gongji11"].speed = 1.1f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting * 1.58f;
            if (GetComponent<WmCaozuo>().dis <15.8f)
            {
                // movez is negative here, opposite in sign to attack11's 58.8. When entered from
                // attack11 at 1.18 s, this window at 1.58 to 2.18 s is reached shortly after.
                GetComponent<WmAnimation>().movez = -Time.deltaTime * 58.8f;
                if (GetComponent<Animation>()["gongji11"].time < 1.8f)
                {
                    GetComponent<WmAnimation>().zhuan();
                }
            }
            else
                GetComponent<WmAnimation>().movez = Time.deltaTime * 0f;
        }
        if (GetComponent<Animation>()["gongji11"].time > GetComponent<Animation>()["gongji11"].length - 0.15f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Plays yinshen at plain speed, calls zhuan only in the first 0.2 s, has no movez or hitbox,
    /// and returns to idle 0.15 s plus fps.ccyanchi before the clip length.
    /// </summary>
    void yinshen()
    {
        GetComponent<Animation>().CrossFade("yinshen", 0.2f);
        //动画转向
        if (GetComponent<Animation>()["yinshen"].time > 0 && GetComponent<Animation>()["yinshen"].time < 0.2f)
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //播放速度
        GetComponent<Animation>()["yinshen"].speed = 1 * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;

        //移动
        GetComponent<WmAnimation>().movez = 0;
        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        if (GetComponent<Animation>()["yinshen"].time > GetComponent<Animation>()["yinshen"].length - 0.15f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Plays fangyu and calls zhuan before 0.118 s. It runs at 1.18 except for 1.88 between 0.4 and
    /// 1.58 s, holds movex and movez at 0, and keeps the hitbox off on every step.
    /// </summary>
    void fangyu()
    {
        GetComponent<Animation>().CrossFade("fangyu", 0.2f);
        if (GetComponent<Animation>()["fangyu"].time < 0.118f)
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //播放速度
        if (GetComponent<Animation>()["fangyu"].time > 0.4f && GetComponent<Animation>()["fangyu"].time < 1.58f)
        {
            GetComponent<Animation>()["fangyu"].speed = 1.88f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["fangyu"].speed = 1.18f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        //移动
        GetComponent<WmAnimation>().movez = 0;
        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        // FixedUpdate already clears movex for this state, so this assignment agrees with it.
        GetComponent<WmAnimation>().movex = 0;
        if (GetComponent<Animation>()["fangyu"].time > GetComponent<Animation>()["fangyu"].length-0.18f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
        //攻击事件
        wuqi.GetComponent<BoxCollider>().enabled = false;
    }
    /// <summary>
    /// Single hit on fangfan1 with a 3.5 by 3.8 box from 1.14 to 1.25 s. It is entered at 0.58 s
    /// from attack4 and from fangfan2's first zhonglei 10 step, and with zhonglei 30 it hands off
    /// to attack2 after 1.58 s.
    /// </summary>
    void fangfan1()
    {
        GetComponent<Animation>().CrossFade("fangfan1", 0.2f);
        //动画转向
        if (GetComponent<Animation>()["fangfan1"].time > 0.66f && GetComponent<Animation>()["fangfan1"].time < 1.15f)
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //播放速度
        GetComponent<Animation>()["fangfan1"].speed = 1 * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        //移动
        if (GetComponent<Animation>()["fangfan1"].time > 1f && GetComponent<Animation>()["fangfan1"].time < 1.15f)
        {
            GetComponent<WmAnimation>().movez = Time.deltaTime * 12f;
        }
        else if (GetComponent<Animation>()["fangfan1"].time > 1.85f && GetComponent<Animation>()["fangfan1"].time < 2.25f)
        {
            GetComponent<WmAnimation>().movez = Time.deltaTime * 3f;
        }
        else
        {
            GetComponent<WmAnimation>().movez = 0;
        }
        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        //追击
        if (GetComponent<WmCaozuo>().zhonglei == 30 && GetComponent<Animation>()["fangfan1"].time > 1.58f)
        {
            // This switch happens after 1.58 s, by which time the 1.14 to 1.25 s hit window has
            // already passed.
            state = Hero_Attack.attack2;
            GetComponent<Animation>()["gongji02"].time = 0.38f;
        }
        // The end margin here is only 0.1 s plus fps.ccyanchi.
        if (GetComponent<Animation>()["fangfan1"].time > GetComponent<Animation>()["fangfan1"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
        //攻击事件
        if (GetComponent<Animation>()["fangfan1"].time > 1.14f && GetComponent<Animation>()["fangfan1"].time < 1.25f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.5f, 1.5f, 3.8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }
    /// <summary>
    /// Single hit on fangfan2 with a 2.5 by 2.5 box from 0.3 to 0.45 s. Near its end it picks a
    /// follow-up from a rotating sequence chosen by zhonglei 10, 20 or 30; any other zhonglei
    /// returns to idle.
    /// </summary>
    void fangfan2()
    {
        GetComponent<Animation>().CrossFade("fangfan2", 0.2f);
        //动画转向
        if (GetComponent<Animation>()["fangfan2"].time > 0.25f && GetComponent<Animation>()["fangfan2"].time < 0.5f)
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //播放速度
        GetComponent<Animation>()["fangfan2"].speed = 1 * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        // Placed after the plain speed assignment so that it overrides it for the first 0.2 s
        // while fangfan2man is set.
        if (fangfan2man &&GetComponent<Animation>()["fangfan2"].time < 0.2f)
        {
            GetComponent<Animation>()["fangfan2"].speed = 0.58f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        //移动
        if (GetComponent<Animation>()["fangfan2"].time > 0.25f && GetComponent<Animation>()["fangfan2"].time < 0.5f)
        {
            GetComponent<WmAnimation>().movez = Time.deltaTime * 6f;
        }
        else
        {
            GetComponent<WmAnimation>().movez = 0;
        }
        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        // The follow-up is chosen once per pass. Each branch except the idle one rewrites state in
        // the same step, so the next step runs a different routine and this block is not reached
        // again. WmAnimation.state is left at attack in those branches.
        if (GetComponent<Animation>()["fangfan2"].time > GetComponent<Animation>()["fangfan2"].length - 0.358f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // zhonglei 10 sequence: step 0 goes to fangfan1 at 0.58 s, step 1 to attack2 or
            // attack1, and step 2 to duoshan_hou, after which the counter wraps.
            if(GetComponent<WmCaozuo>().zhonglei ==10)
            {
                if(fangfan2jiezhaonum==0)
                {
                    state = Hero_Attack.fangfan1;
                    GetComponent<Animation>()["fangfan1"].time = 0.58f;
                    fangfan2jiezhaonum++;
                }
                else if(fangfan2jiezhaonum==1)
                {
                    // Random.Range(0, 10) with integers yields 0 to 9. Values 0 to 4, half the
                    // range, pick attack2 at 0.388 s; values 5 to 9 pick attack1 at 0.318 s.
                    if(Random.Range(0, 10)<5)
                    {
                        state = Hero_Attack.attack2;
                        GetComponent<Animation>()["gongji02"].time = 0.388f;
                    }
                    else
                    {
                        state = Hero_Attack.attack1;
                        GetComponent<Animation>()["gongji01"].time = 0.318f;
                    }
                    fangfan2jiezhaonum++;
                }
                else if(fangfan2jiezhaonum == 2)
                {
                    state = Hero_Attack.duoshan_hou;
                    fangfan2jiezhaonum++;
                }
                // Tested after the increment, so 3 is never left in the field and the next pass
                // starts at step 0.
                if(fangfan2jiezhaonum==3)
                {
                    fangfan2jiezhaonum = 0;
                }
            }
            else if(GetComponent<WmCaozuo>().zhonglei ==20)
            {
                // zhonglei 20 sequence: attack11 at 2.18 s, then attack3 at 0.258 s, then
                // duoshan_hou while writing 5 to WmCaozuo.attack1time.
                if (fangfan2jiezhaonum == 0)
                {
                    state = Hero_Attack.attack11;
                    GetComponent<Animation>()["gongji11"].time = 2.18f;
                    fangfan2jiezhaonum++;
                }
                else if (fangfan2jiezhaonum == 1)
                {
                    state = Hero_Attack.attack3;
                    GetComponent<Animation>()["gongji03"].time = 0.258f;
                    fangfan2jiezhaonum++;
                }
                else if (fangfan2jiezhaonum == 2)
                {
                    state = Hero_Attack.duoshan_hou;
                    GetComponent<WmCaozuo>().attack1time = 5f;
                    fangfan2jiezhaonum++;
                }
                if (fangfan2jiezhaonum == 3)
                {
                    fangfan2jiezhaonum = 0;
                }
            }
            else if (GetComponent<WmCaozuo>().zhonglei == 30)
            {
                if (fangfan2jiezhaonum == 0)
                {
                    // zhonglei 30 sequence uses only the shunyi variants: duoshan_you, then
                    // duoshan_zuo, then duoshan_hou, each also writing 2.58 to
                    // WmCaozuo.attack1time.
                    state = Hero_Attack.duoshan_youshunyi;
                    GetComponent<WmCaozuo>().attack1time = 2.58f;
                    fangfan2jiezhaonum++;
                }
                else if (fangfan2jiezhaonum == 1)
                {
                    state = Hero_Attack.duoshan_zuoshunyi;
                    GetComponent<WmCaozuo>().attack1time = 2.58f;
                    fangfan2jiezhaonum++;
                }
                else if (fangfan2jiezhaonum == 2)
                {
                    state = Hero_Attack.duoshan_houshunyi;
                    GetComponent<WmCaozuo>().attack1time = 2.58f;
                    fangfan2jiezhaonum++;
                }
                if (fangfan2jiezhaonum == 3)
                {
                    fangfan2jiezhaonum = 0;
                }

            }
            else
                GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
        //攻击事件
        if (GetComponent<Animation>()["fangfan2"].time > 0.3f && GetComponent<Animation>()["fangfan2"].time < 0.45f)
        {
            // Reaching the hit window clears fangfan2man, ending the slow start for later passes.
            fangfan2man = false;
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 2.5f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }
    /// <summary>
    /// Move on duoshan_zuo with negative movex on a stepped profile and movez held at 0. It calls
    /// zhuan through the first 0.5 s and ends only 0.015 s plus fps.ccyanchi before the clip
    /// length, the smallest margin in this class.
    /// </summary>
    void duoshan_zuo()
    {
        GetComponent<Animation>().CrossFade("duoshan_zuo", 0.2f);
        //动画转向
        if (GetComponent<Animation>()["duoshan_zuo"].time < 0.5f)
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //播放速度
        GetComponent<Animation>()["duoshan_zuo"].speed = 1 * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;

        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        //前进
        GetComponent<WmAnimation>().movez = 0;
        // Profile per second: 4 before 0.1 s, 18 from 0.1 to 0.4 s, 11.8 to 0.5 s, 4 to 0.6 s,
        // then 0. At a 0.02 s step the peak is 0.36 units per step. A clip time exactly on a
        // boundary, such as 0.4, matches no window and gives 0 for that step.
        if (GetComponent<Animation>()["duoshan_zuo"].time > 0.1f && GetComponent<Animation>()["duoshan_zuo"].time < 0.4f)
        {
            GetComponent<WmAnimation>().movex = -Time.deltaTime * 18f;
        }
        else if (GetComponent<Animation>()["duoshan_zuo"].time > 0.4f && GetComponent<Animation>()["duoshan_zuo"].time < 0.5f)
        {
            GetComponent<WmAnimation>().movex = -Time.deltaTime * 11.8f;
        }
        else if (GetComponent<Animation>()["duoshan_zuo"].time > 0.5f && GetComponent<Animation>()["duoshan_zuo"].time < 0.6f)
        {
            GetComponent<WmAnimation>().movex = -Time.deltaTime * 4f;
        }
        else if (GetComponent<Animation>()["duoshan_zuo"].time > 0f && GetComponent<Animation>()["duoshan_zuo"].time < 0.1f)
        {
            // Listed last, but the ranges do not overlap, so the order does not change the result.
            GetComponent<WmAnimation>().movex = -Time.deltaTime * 4f;
        }
        else
        {
            GetComponent<WmAnimation>().movex = 0;
        }
        if (GetComponent<Animation>()["duoshan_zuo"].time > GetComponent<Animation>()["duoshan_zuo"].length - 0.015f - fps.ccyanchi)
        {
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Same clip and windows as duoshan_zuo, but at 0.8 playback with peak rates of 28.8 and 15.8.
    /// With both factors at 1 the 0.1 to 0.4 s window lasts 0.375 s, covering about 10.8 units
    /// against 5.4 in duoshan_zuo.
    /// </summary>
    void duoshan_zuoshunyi()
    {
        GetComponent<Animation>().CrossFade("duoshan_zuo", 0.2f);
        //动画转向
        if (GetComponent<Animation>()["duoshan_zuo"].time < 0.5f)
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //播放速度
        GetComponent<Animation>()["duoshan_zuo"].speed = 0.8f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;

        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        //前进
        GetComponent<WmAnimation>().movez = 0;
        if (GetComponent<Animation>()["duoshan_zuo"].time > 0.1f && GetComponent<Animation>()["duoshan_zuo"].time < 0.4f)
        {
            GetComponent<WmAnimation>().movex = -Time.deltaTime * 28.8f;
        }
        else if (GetComponent<Animation>()["duoshan_zuo"].time > 0.4f && GetComponent<Animation>()["duoshan_zuo"].time < 0.5f)
        {
            GetComponent<WmAnimation>().movex = -Time.deltaTime * 15.8f;
        }
        else if (GetComponent<Animation>()["duoshan_zuo"].time > 0.5f && GetComponent<Animation>()["duoshan_zuo"].time < 0.6f)
        {
            GetComponent<WmAnimation>().movex = -Time.deltaTime * 4f;
        }
        else if (GetComponent<Animation>()["duoshan_zuo"].time > 0f && GetComponent<Animation>()["duoshan_zuo"].time < 0.1f)
        {
            GetComponent<WmAnimation>().movex = -Time.deltaTime * 4f;
        }
        else
        {
            GetComponent<WmAnimation>().movex = 0;
        }
        if (GetComponent<Animation>()["duoshan_zuo"].time > GetComponent<Animation>()["duoshan_zuo"].length - 0.015f - fps.ccyanchi)
        {
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Mirror of duoshan_zuo on duoshan_you: the same windows and rates with positive movex.
    /// </summary>
    void duoshan_you()
    {
        GetComponent<Animation>().CrossFade("duoshan_you", 0.2f);
        //动画转向
        if (GetComponent<Animation>()["duoshan_you"].time < 0.5f)
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //播放速度
        GetComponent<Animation>()["duoshan_you"].speed = 1 * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;

        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        //前进
        GetComponent<WmAnimation>().movez = 0;
        if (GetComponent<Animation>()["duoshan_you"].time > 0.1f && GetComponent<Animation>()["duoshan_you"].time < 0.4f)
        {
            GetComponent<WmAnimation>().movex = Time.deltaTime * 18f;
        }
        else if (GetComponent<Animation>()["duoshan_you"].time > 0.4f && GetComponent<Animation>()["duoshan_you"].time < 0.5f)
        {
            GetComponent<WmAnimation>().movex = Time.deltaTime * 11.8f;
        }
        else if (GetComponent<Animation>()["duoshan_you"].time > 0.5f && GetComponent<Animation>()["duoshan_you"].time < 0.6f)
        {
            GetComponent<WmAnimation>().movex = Time.deltaTime * 4f;
        }
        else if (GetComponent<Animation>()["duoshan_you"].time > 0f && GetComponent<Animation>()["duoshan_you"].time < 0.1f)
        {
            GetComponent<WmAnimation>().movex = Time.deltaTime * 4f;
        }
        else
        {
            GetComponent<WmAnimation>().movex = 0;
        }
        if (GetComponent<Animation>()["duoshan_you"].time > GetComponent<Animation>()["duoshan_you"].length - 0.015f - fps.ccyanchi)
        {
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Mirror of duoshan_zuoshunyi with positive movex; it is the first zhonglei 30 follow-up from
    /// fangfan2.
    /// </summary>
    void duoshan_youshunyi()
    {
        GetComponent<Animation>().CrossFade("duoshan_you", 0.2f);
        //动画转向
        if (GetComponent<Animation>()["duoshan_you"].time < 0.5f)
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //播放速度
        GetComponent<Animation>()["duoshan_you"].speed = 0.8f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;

        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        //前进
        GetComponent<WmAnimation>().movez = 0;
        if (GetComponent<Animation>()["duoshan_you"].time > 0.1f && GetComponent<Animation>()["duoshan_you"].time < 0.4f)
        {
            GetComponent<WmAnimation>().movex = Time.deltaTime * 28.8f;
        }
        else if (GetComponent<Animation>()["duoshan_you"].time > 0.4f && GetComponent<Animation>()["duoshan_you"].time < 0.5f)
        {
            GetComponent<WmAnimation>().movex = Time.deltaTime * 15.8f;
        }
        else if (GetComponent<Animation>()["duoshan_you"].time > 0.5f && GetComponent<Animation>()["duoshan_you"].time < 0.6f)
        {
            GetComponent<WmAnimation>().movex = Time.deltaTime * 4f;
        }
        else if (GetComponent<Animation>()["duoshan_you"].time > 0f && GetComponent<Animation>()["duoshan_you"].time < 0.1f)
        {
            GetComponent<WmAnimation>().movex = Time.deltaTime * 4f;
        }
        else
        {
            GetComponent<WmAnimation>().movex = 0;
        }
        if (GetComponent<Animation>()["duoshan_you"].time > GetComponent<Animation>()["duoshan_you"].length - 0.015f - fps.ccyanchi)
        {
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Move on duoshan_hou with negative movez peaking at 25.8 per second from 0.15 to 0.4 s, then
    /// 11.8 and 4. Near its end, with zhonglei 10, it runs the next duoshanhoujiezhaonum step; any
    /// other zhonglei returns to idle.
    /// </summary>
    void duoshan_hou()
    {
        GetComponent<Animation>().CrossFade("duoshan_hou", 0.2f);
        //动画转向
        if (GetComponent<Animation>()["duoshan_hou"].time < 0.5f)
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //播放速度
        GetComponent<Animation>()["duoshan_hou"].speed = 1 * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;

        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        //前进
        if (GetComponent<Animation>()["duoshan_hou"].time > 0.15f && GetComponent<Animation>()["duoshan_hou"].time < 0.4f)
        {
            // Unlike duoshan_zuo and duoshan_you, there is no push before 0.15 s, and the last
            // window ends at 0.55 s.
            GetComponent<WmAnimation>().movez = -Time.deltaTime * 25.8f;
        }
        else if (GetComponent<Animation>()["duoshan_hou"].time > 0.4f && GetComponent<Animation>()["duoshan_hou"].time < 0.5f)
        {
            GetComponent<WmAnimation>().movez = -Time.deltaTime * 11.8f;
        }
        else if (GetComponent<Animation>()["duoshan_hou"].time > 0.5f && GetComponent<Animation>()["duoshan_hou"].time < 0.55f)
        {
            GetComponent<WmAnimation>().movez = -Time.deltaTime * 4f;
        }
        else
        {
            GetComponent<WmAnimation>().movez = 0;
        }

        // The margin is 0.05 s plus fps.ccyanchi. As in fangfan2, the chain branches change state
        // at once, so this block runs once per pass.
        if (GetComponent<Animation>()["duoshan_hou"].time > GetComponent<Animation>()["duoshan_hou"].length - 0.05f - fps.ccyanchi)
        {
            //连招
            if (GetComponent<WmCaozuo>().zhonglei == 10)
            {
                if (duoshanhoujiezhaonum == 0)
                {
                    // attack4 is entered at 0.38 s, inside its first zhuan window.
                    state = Hero_Attack.attack4;
                    GetComponent<Animation>()["gongji04new"].time = 0.38f;
                    duoshanhoujiezhaonum++;
                }
                else if (duoshanhoujiezhaonum == 1)
                {
                    state = Hero_Attack.attack5;
                    GetComponent<Animation>()["gongji05"].time = 0.58f;
                    // The attack5 hold speed is randomised before entering it at 0.58 s, so each
                    // pass through this step holds for a different length.
                    gongji5suijispeed = Random.Range(20, 60) * 0.01f;
                    duoshanhoujiezhaonum++;
                }
                else if (duoshanhoujiezhaonum == 2)
                {
                    // Unlike the other steps, no clip time is set for gongji07 here.
                    state = Hero_Attack.attack7;
                    duoshanhoujiezhaonum++;
                }
                else if (duoshanhoujiezhaonum == 3)
                {
                    GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
                    duoshanhoujiezhaonum++;
                }
                // Reached right after step 3 sets idle, so the next zhonglei 10 pass through
                // duoshan_hou starts again at attack4.
                if (duoshanhoujiezhaonum == 4)
                {
                    duoshanhoujiezhaonum = 0;
                }
            }
            else
                GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Same clip as duoshan_hou at 0.8 playback with rates of 28.8, 15.8 and 4. It has no follow-up
    /// and returns to idle at its end.
    /// </summary>
    void duoshan_houshunyi()
    {
        GetComponent<Animation>().CrossFade("duoshan_hou", 0.2f);
        //动画转向
        if (GetComponent<Animation>()["duoshan_hou"].time < 0.5f)
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //播放速度
        GetComponent<Animation>()["duoshan_hou"].speed = 0.8f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;

        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        //前进
        if (GetComponent<Animation>()["duoshan_hou"].time > 0.15f && GetComponent<Animation>()["duoshan_hou"].time < 0.4f)
        {
            GetComponent<WmAnimation>().movez = -Time.deltaTime * 28.8f;
        }
        else if (GetComponent<Animation>()["duoshan_hou"].time > 0.4f && GetComponent<Animation>()["duoshan_hou"].time < 0.5f)
        {
            GetComponent<WmAnimation>().movez = -Time.deltaTime * 15.8f;
        }
        else if (GetComponent<Animation>()["duoshan_hou"].time > 0.5f && GetComponent<Animation>()["duoshan_hou"].time < 0.55f)
        {
            GetComponent<WmAnimation>().movez = -Time.deltaTime * 4f;
        }
        else
        {
            GetComponent<WmAnimation>().movez = 0;
        }

        if (GetComponent<Animation>()["duoshan_hou"].time > GetComponent<Animation>()["duoshan_hou"].length - 0.05f - fps.ccyanchi)
        {
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;          
        }
    }
    /// <summary>
    /// Applies the duoshan_zuo rate profile to movez on duoshan_qian, with positive values. It
    /// calls zhuan only in the first 0.25 s and ends 0.05 s plus fps.ccyanchi before the clip
    /// length.
    /// </summary>
    void duoshan_qian()
    {
        GetComponent<Animation>().CrossFade("duoshan_qian", 0.2f);
        //动画转向
        if (GetComponent<Animation>()["duoshan_qian"].time < 0.25f)
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //播放速度
        GetComponent<Animation>()["duoshan_qian"].speed = 1 * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;

        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        //前进
        if (GetComponent<Animation>()["duoshan_qian"].time > 0.1f && GetComponent<Animation>()["duoshan_qian"].time < 0.4f)
        {
            GetComponent<WmAnimation>().movez = Time.deltaTime * 18f;
        }
        else if (GetComponent<Animation>()["duoshan_qian"].time > 0.4f && GetComponent<Animation>()["duoshan_qian"].time < 0.5f)
        {
            GetComponent<WmAnimation>().movez = Time.deltaTime * 11.8f;
        }
        else if (GetComponent<Animation>()["duoshan_qian"].time > 0.5f && GetComponent<Animation>()["duoshan_qian"].time < 0.6f)
        {
            GetComponent<WmAnimation>().movez = Time.deltaTime * 4f;
        }
        else if (GetComponent<Animation>()["duoshan_qian"].time > 0f && GetComponent<Animation>()["duoshan_qian"].time < 0.1f)
        {
            GetComponent<WmAnimation>().movez = Time.deltaTime * 4f;
        }
        else
        {
            GetComponent<WmAnimation>().movez = 0;
        }
        if (GetComponent<Animation>()["duoshan_qian"].time > GetComponent<Animation>()["duoshan_qian"].length - 0.05f - fps.ccyanchi)
        {
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// duoshan_qian at 0.8 playback, calling zhuan for 0.5 s, with a high movez burst that depends
    /// on dis.
    /// </summary>
    void duoshan_qianshunyi()
    {
        GetComponent<Animation>().CrossFade("duoshan_qian", 0.2f);
        //动画转向
        if (GetComponent<Animation>()["duoshan_qian"].time < 0.5f)
        {
            GetComponent<WmAnimation>().zhuan();
        }
        //播放速度
        GetComponent<Animation>()["duoshan_qian"].speed = 0.8f * GetComponent<WmAnimation>().bingdongtime * zhuangtai.shijianzanting;

        //下落
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5;
        //前进
        if (GetComponent<Animation>()["duoshan_qian"].time > 0.1f && GetComponent<Animation>()["duoshan_qian"].time < 0.4f)
        {
            // Between 0.25 and 0.4 s with dis above 5, movez jumps to 88 per second. At 0.8
            // playback that 0.15 s of clip lasts 0.1875 s, about 16.5 units. Otherwise the whole
            // 0.1 to 0.4 s window uses 2 per second.
            if (GetComponent<WmCaozuo>().dis > 5&& GetComponent<Animation>()["duoshan_qian"].time>0.25f)
            {
                GetComponent<WmAnimation>().movez = Time.deltaTime * 88f;
            }
            else
                GetComponent<WmAnimation>().movez = Time.deltaTime * 2f;
            
        }
        else if (GetComponent<Animation>()["duoshan_qian"].time > 0.4f && GetComponent<Animation>()["duoshan_qian"].time < 0.5f)
        {
            GetComponent<WmAnimation>().movez = Time.deltaTime * 11.8f;
        }
        else if (GetComponent<Animation>()["duoshan_qian"].time > 0.5f && GetComponent<Animation>()["duoshan_qian"].time < 0.6f)
        {
            GetComponent<WmAnimation>().movez = Time.deltaTime * 4f;
        }
        else if (GetComponent<Animation>()["duoshan_qian"].time > 0f && GetComponent<Animation>()["duoshan_qian"].time < 0.1f)
        {
            GetComponent<WmAnimation>().movez = Time.deltaTime * 4f;
        }
        else
        {
            GetComponent<WmAnimation>().movez = 0;
        }
        if (GetComponent<Animation>()["duoshan_qian"].time > GetComponent<Animation>()["duoshan_qian"].length - 0.05f - fps.ccyanchi)
        {
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Faces WmAnimation.target and then keeps only the yaw, so a target above or below does not
    /// tilt the object.
    /// </summary>
    void Lookat_Target()
    {
        gameObject.transform.LookAt(gameObject.GetComponent<WmAnimation>().target);
        gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);

    }
}
