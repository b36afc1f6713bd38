/*
 * Drives a character's scripted moves by reading the playback time of legacy Animation clips on
 * every physics step. FixedUpdate checks the TufuAnimation component's state, and AttackUpdate
 * picks one handler per move from the `state` enum. Most handlers cross-fade their clip and scale
 * its speed by bingdongtime and zhuangtai.shijianzanting. They also write per-step movez/movey
 * offsets into TufuAnimation and enable and resize the weapon's BoxCollider inside fixed time
 * windows. Near the clip's end they set TufuAnimation.state to idle. fangfan and paqiang1 instead
 * reassign `state` to another move, so those moves chain without passing through idle.
 */
using System;
using UnityEngine;

/// <summary>
/// Every step looks up Animation, TufuAnimation, TufuCaozuo, CharacterController and the weapon's
/// BoxCollider with GetComponent. Any of these missing from the object makes member access on the
/// null result throw a NullReferenceException.
/// </summary>
public class TufuAttack : MonoBehaviour
{
    /// <summary>
    /// Selects which handler AttackUpdate runs while TufuAnimation reports the attack state.
    /// Handlers reassign the value to chain moves.
    /// </summary>
    public enum Hero_Attack
    {
        attack1,
        attack2,
        attack3,
        attack4,
        attack5,
        attack7,
        attack8,
        fangfan,
        fangyu,
        paqiang1,
        paqiang2,
        tiaoyue,
        enter001,
        jiaohu, defaultt
    }

    /// <summary>
    /// Public, so other components can choose the next move. Start sets it to attack1.
    /// </summary>
    public TufuAttack.Hero_Attack state;

    /// <summary>
    /// The object whose BoxCollider acts as the hit volume. The handlers turn it on and enlarge it
    /// only inside short clip-time windows, then shrink it back to 1.8 x 1 x 1 and disable it.
    /// </summary>
    public GameObject wuqi;

    /// <summary>
    /// Latch that limits fangfan to a single Lookat_Target call while its clip time is below 1.18.
    /// It is cleared once the time passes that point.
    /// </summary>
    private bool fangyulookpd;

    /// <summary>
    /// Previous random pick in fangfan, used to reroll away from a repeat. It starts at 0, so the
    /// first fangfan also tries to avoid a pick of 0. It is a float compared against an int, which
    /// converts exactly for 0 to 2.
    /// </summary>
    private float suijiold;

    /// <summary>
    /// Anchor transform that jiaohu uses to drag TufuCaozuo's target into place.
    /// </summary>
    public GameObject Bip001Finger1;

    /// <summary>
    /// Counts completed passes of the paqiang clip in paqiang1. Only paqiang1 changes it, by adding
    /// 1. Once it reaches 5, later passes go to paqiang2 at the next clip end.
    /// </summary>
    public float paqiangnum;

    // Use this for initialization
    private void Start()
    {
        this.state = TufuAttack.Hero_Attack.attack1;
        // ClampForever keeps a finished clip on its last frame instead of stopping it. This lets
        // the "time > length - offset" end checks in the handlers still see the clip near its end.
        base.gameObject.GetComponent<Animation>().wrapMode = WrapMode.ClampForever;
    }

    private void FixedUpdate()
    {
        // Runs before the hit and freeze checks. Whenever the character is not attacking,
        // including while hit, the weapon box is shrunk and switched off, so it cannot keep
        // dealing hits from an interrupted move.
        if (base.gameObject.GetComponent<TufuAnimation>().state != TufuAnimation.Hero_State.attack)
        {
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1.5f, 1f);
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
        }
        // While hit, no handler runs. The clip times and the last movez/movey values are left
        // exactly as the previous step set them.
        if (base.gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.hit)
        {
            return;
        }
        // Exact float equality. Only a bingdongtime of precisely 0.1f skips the handlers. Any
        // other value, such as 0.1000001f, lets them run, with clip speeds scaled by that value.
        if (base.gameObject.GetComponent<TufuAnimation>().bingdongtime == 0.1f)
        {
            return;
        }
        this.AttackUpdate();
    }

    private void AttackUpdate()
    {
        // A handler that sets TufuAnimation.state to idle stops this dispatch from the next step
        // on, while `state` keeps the last move.
        if (base.gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.attack)
        {
            switch (this.state)
            {
                case TufuAttack.Hero_Attack.attack1:
                    this.attack1();
                    break;

                case TufuAttack.Hero_Attack.attack2:
                    this.attack2();
                    break;

                case TufuAttack.Hero_Attack.attack3:
                    this.attack3();
                    break;

                case TufuAttack.Hero_Attack.attack4:
                    this.attack4();
                    break;

                case TufuAttack.Hero_Attack.attack5:
                    this.attack5();
                    break;

                case TufuAttack.Hero_Attack.attack7:
                    this.attack7();
                    break;

                case TufuAttack.Hero_Attack.attack8:
                    this.attack8();
                    break;

                case TufuAttack.Hero_Attack.fangfan:
                    this.fangfan();
                    break;

                case TufuAttack.Hero_Attack.paqiang1:
                    this.paqiang1();
                    break;

                case TufuAttack.Hero_Attack.paqiang2:
                    this.paqiang2();
                    break;

                case TufuAttack.Hero_Attack.tiaoyue:
                    this.tiaoyue();
                    break;

                case TufuAttack.Hero_Attack.enter001:
                    this.enter001();
                    break;

                case TufuAttack.Hero_Attack.jiaohu:
                    this.jiaohu();
                    break;
            }
        }
    }

    private void attack1()
    {
        // CrossFade is called every step. Once the clip is already the target of the fade,
        // repeated calls keep it blending in but do not rewind its time. Everything below keys off
        // that running time.
        base.gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        // zhuan is called each step before 1.25 s and again from 1.58 to 2.05 s of clip time.
        // Outside those windows the character keeps its current heading.
        if (base.gameObject.GetComponent<Animation>()["gongji01"].time < 1.25f || (base.gameObject.GetComponent<Animation>()["gongji01"].time > 1.58f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 2.05f))
        {
            base.GetComponent<TufuAnimation>().zhuan();
        }
        // Speed is the product of three factors. With bingdongtime and shijianzanting both 1 the
        // clip plays at 1.05x. If either is 0 the clip time stops, and every time window below
        // freezes with it.
        base.gameObject.GetComponent<Animation>()["gongji01"].speed = 1.05f * base.gameObject.GetComponent<TufuAnimation>().bingdongtime * zhuangtai.shijianzanting;
        // movez is a per-step forward distance built from deltaTime, which equals the fixed step
        // inside FixedUpdate. At a 0.02 s step, the 12/s lunge gives 0.24 units per step between
        // 1.0 and 1.15 s.
        if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 1f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 1.15f)
        {
            base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 12f;
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 1.75f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 1.9f)
        {
            base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 15f;
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 4.4f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 4.98f)
        {
            base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 1.8f;
        }
        else
        {
            base.GetComponent<TufuAnimation>().movez = 0f;
        }
        // A constant -5 units per second downward offset that keeps the character pressed to the
        // ground during the move.
        base.GetComponent<TufuAnimation>().movey = -Time.deltaTime * 5f;

        // Ends the move slightly before the clip does. With a 5.0 s clip and fps.ccyanchi at 0,
        // idle is set once time passes 4.9. A larger ccyanchi ends the move earlier by that
        // amount.
        if (base.gameObject.GetComponent<Animation>()["gongji01"].time > base.gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
        }
        // Two short swings use a 2.25 x 1.5 x 3.5 box, and the late blow at 4.03 to 4.15 uses a
        // larger 3.5 x 1.5 x 7 box. At every other time the box is off and shrunk, which also
        // overrides the disable done just above.
        if ((base.gameObject.GetComponent<Animation>()["gongji01"].time > 1.15f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 1.3f) || (base.gameObject.GetComponent<Animation>()["gongji01"].time > 1.8f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 1.95f))
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.25f, 1.5f, 3.5f);
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 4.03f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 4.15f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3.5f, 1.5f, 7f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    private void attack2()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        // Four turning windows, at 1.2 to 1.9, 2.2 to 2.7, 3.45 to 3.85 and 4.25 to 5.05 s, let
        // the character re-aim between the successive blows of this combo.
        if ((base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.2f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.9f) || (base.gameObject.GetComponent<Animation>()["gongji02"].time > 2.2f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 2.7f) || (base.gameObject.GetComponent<Animation>()["gongji02"].time > 3.45f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 3.85f) || (base.gameObject.GetComponent<Animation>()["gongji02"].time > 4.25f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 5.05f))
        {
            base.GetComponent<TufuAnimation>().zhuan();
        }
        base.gameObject.GetComponent<Animation>()["gongji02"].speed = 1.1f * base.gameObject.GetComponent<TufuAnimation>().bingdongtime * zhuangtai.shijianzanting;
        // Forward bursts line up with the blows that follow: 15/s before the first two hits and
        // 25/s before the 3.9 s hit. A slow 1.8/s drift runs near the end from 5.8 to 6.38 s.
        if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.75f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 2.05f)
        {
            base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 15f;
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 2.4f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 2.7f)
        {
            base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 15f;
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 3.6f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 3.85f)
        {
            base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 25f;
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 5.8f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 6.38f)
        {
            base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 1.8f;
        }
        else
        {
            base.GetComponent<TufuAnimation>().movez = 0f;
        }
        base.GetComponent<TufuAnimation>().movey = -Time.deltaTime * 5f;

        if (base.gameObject.GetComponent<Animation>()["gongji02"].time > base.gameObject.GetComponent<Animation>()["gongji02"].length - 0.1f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
        }
        // Hit boxes grow across the combo: 2.25 x 3.5 for the first pair, 3.5 x 7 for the middle
        // pair, and 5.5 x 10.8 for the finisher at 5.05 to 5.2 s.
        if ((base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.85f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 2f) || (base.gameObject.GetComponent<Animation>()["gongji02"].time > 2.5f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 2.65f))
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.25f, 1.5f, 3.5f);
        }
        else if ((base.gameObject.GetComponent<Animation>()["gongji02"].time > 3.3f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 3.45f) || (base.gameObject.GetComponent<Animation>()["gongji02"].time > 3.9f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 4.05f))
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3.5f, 1.5f, 7f);
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 5.05f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 5.2f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(5.5f, 1.5f, 10.8f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    private void attack3()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji03", 0.2f);
        // The wind-up before 1.25 s plays faster, at 1.58 base speed, and keeps turning. After
        // that the clip slows to 1.2 and the heading is locked.
        if (base.gameObject.GetComponent<Animation>()["gongji03"].time < 1.25f)
        {
            base.GetComponent<TufuAnimation>().zhuan();
            base.gameObject.GetComponent<Animation>()["gongji03"].speed = 1.58f * base.gameObject.GetComponent<TufuAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["gongji03"].speed = 1.2f * base.gameObject.GetComponent<TufuAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        if (base.gameObject.GetComponent<Animation>()["gongji03"].time > 1.05f && base.gameObject.GetComponent<Animation>()["gongji03"].time < 1.6f)
        {
            // The lunge from 1.05 to 1.6 s adapts to range, using TufuAnimation.target rather than
            // TufuCaozuo.target. Beyond 3 units it moves at 25/s, so about 0.5 units per 0.02 s
            // step. Within 3 units it slows to 2.5/s to avoid overshooting. A null target throws
            // here.
            if (Vector3.Distance(base.gameObject.transform.position, base.gameObject.GetComponent<TufuAnimation>().target.position) > 3f)
            {
                base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 25f;
            }
            else
            {
                base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 2.5f;
            }
        }
        else
        {
            base.GetComponent<TufuAnimation>().movez = 0f;
        }
        base.GetComponent<TufuAnimation>().movey = -Time.deltaTime * 5f;

        // Ends 0.65 s before the clip end, minus ccyanchi, which cuts the recovery tail short.
        if (base.gameObject.GetComponent<Animation>()["gongji03"].time > base.gameObject.GetComponent<Animation>()["gongji03"].length - 0.65f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
        }
        if (base.gameObject.GetComponent<Animation>()["gongji03"].time > 1.6f && base.gameObject.GetComponent<Animation>()["gongji03"].time < 1.8f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3.5f, 1.5f, 4f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    private void attack4()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji04", 0.2f);
        // The wind-up before 2.1 s plays at 2.518 base speed with turning, and the rest at 1.158.
        // fangfan may jump into this clip at 0.88 s, which skips part of the wind-up.
        if (base.gameObject.GetComponent<Animation>()["gongji04"].time < 2.1f)
        {
            base.GetComponent<TufuAnimation>().zhuan();
            base.gameObject.GetComponent<Animation>()["gongji04"].speed = 2.518f * base.gameObject.GetComponent<TufuAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["gongji04"].speed = 1.158f * base.gameObject.GetComponent<TufuAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        base.GetComponent<TufuAnimation>().movez = 0f;
        base.GetComponent<TufuAnimation>().movey = -Time.deltaTime * 5f;

        if (base.gameObject.GetComponent<Animation>()["gongji04"].time > base.gameObject.GetComponent<Animation>()["gongji04"].length - 0.66f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
        }
        // This move never opens a hit window. The weapon box is forced off on every step.
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
    }

    private void attack5()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji05", 0.2f);
        // During the first 0.8 s the clip plays at 1.66 base speed. Turning there is skipped while
        // TufuCaozuo.xuzhangpd is true, so the character keeps its heading.
        if (base.gameObject.GetComponent<Animation>()["gongji05"].time < 0.8f)
        {
            if (!base.gameObject.GetComponent<TufuCaozuo>().xuzhangpd)
            {
                base.GetComponent<TufuAnimation>().zhuan();
            }
            base.gameObject.GetComponent<Animation>()["gongji05"].speed = 1.66f * base.gameObject.GetComponent<TufuAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["gongji05"].speed = 1.15f * base.gameObject.GetComponent<TufuAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        // A second turning window, from 2.2 to 2.8 s, does not depend on xuzhangpd and re-aims
        // before the second hit at 2.85 s.
        if (base.gameObject.GetComponent<Animation>()["gongji05"].time > 2.2f && base.gameObject.GetComponent<Animation>()["gongji05"].time < 2.8f)
        {
            base.GetComponent<TufuAnimation>().zhuan();
        }
        if (base.gameObject.GetComponent<Animation>()["gongji05"].time > 1f && base.gameObject.GetComponent<Animation>()["gongji05"].time < 1.5f)
        {
            base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 8f;
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji05"].time > 2.5f && base.gameObject.GetComponent<Animation>()["gongji05"].time < 2.85f)
        {
            base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 2f;
        }
        else
        {
            base.GetComponent<TufuAnimation>().movez = 0f;
        }
        // From 1.3 to 1.7 s the downward offset rises to 38.8/s, almost eight times the usual 5/s.
        // This window overlaps the large 5.5 x 10.8 hit at 1.6 to 1.75 s.
        if (base.gameObject.GetComponent<Animation>()["gongji05"].time > 1.3f && base.gameObject.GetComponent<Animation>()["gongji05"].time < 1.7f)
        {
            base.GetComponent<TufuAnimation>().movey = -Time.deltaTime * 38.8f;
        }
        else
        {
            base.GetComponent<TufuAnimation>().movey = -Time.deltaTime * 5f;
        }

        // Ends 0.9 s before the clip end, minus ccyanchi.
        if (base.gameObject.GetComponent<Animation>()["gongji05"].time > base.gameObject.GetComponent<Animation>()["gongji05"].length - 0.9f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
        }
        if (base.gameObject.GetComponent<Animation>()["gongji05"].time > 1.6f && base.gameObject.GetComponent<Animation>()["gongji05"].time < 1.75f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(5.5f, 1.5f, 10.8f);
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji05"].time > 2.85f && base.gameObject.GetComponent<Animation>()["gongji05"].time < 3f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(4f, 1.5f, 8f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    private void fangfan()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji06", 0.2f);
        // The first step before 1.18 s faces the target once through Lookat_Target. Later steps in
        // that span only see the latch and do nothing, so the character does not track the target
        // during the wind-up.
        if (base.gameObject.GetComponent<Animation>()["gongji06"].time < 1.18f)
        {
            if (!this.fangyulookpd)
            {
                this.fangyulookpd = true;
                this.Lookat_Target();
            }
        }
        else
        {
            this.fangyulookpd = false;
        }
        base.gameObject.GetComponent<Animation>()["gongji06"].speed = 1.18f * base.gameObject.GetComponent<TufuAnimation>().bingdongtime * zhuangtai.shijianzanting;
        if (base.gameObject.GetComponent<Animation>()["gongji06"].time > 0.7f && base.gameObject.GetComponent<Animation>()["gongji06"].time < 1.2f)
        {
            base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 5f;
        }
        else
        {
            base.GetComponent<TufuAnimation>().movez = 0f;
        }
        base.GetComponent<TufuAnimation>().movey = -Time.deltaTime * 5f;
        // Near the end, at length - 1.58 - ccyanchi, this move hands off to a random follow-up
        // instead of going idle. TufuAnimation.state stays attack, so the chosen handler runs from
        // the next step.
        if (base.gameObject.GetComponent<Animation>()["gongji06"].time > base.gameObject.GetComponent<Animation>()["gongji06"].length - 1.58f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            // Random.Range with int arguments excludes the upper bound, so picks are 0, 1 or 2 and
            // one branch below always runs. Up to three rerolls avoid the previous pick. A repeat
            // still happens with chance (1/3)^4, about 1.2%.
            int num = UnityEngine.Random.Range(0, 3);
            if (this.suijiold == num)
            {
                num = UnityEngine.Random.Range(0, 3);
            }
            if (this.suijiold == num)
            {
                num = UnityEngine.Random.Range(0, 3);
            }
            if (this.suijiold == num)
            {
                num = UnityEngine.Random.Range(0, 3);
            }
            if (num == 0)
            {
                this.suijiold = num;
                this.state = TufuAttack.Hero_Attack.attack4;
                // Enters the other clips mid-way. attack4 is pushed forward to at least 0.88 s and
                // keeps a later time if it already has one. attack2 is always set to 1.5 s, and
                // attack5 to 0.5 s.
                if (base.gameObject.GetComponent<Animation>()["gongji04"].time < 0.88f)
                {
                    base.gameObject.GetComponent<Animation>()["gongji04"].time = 0.88f;
                }
            }
            else if (num == 1)
            {
                this.suijiold = num;
                this.state = TufuAttack.Hero_Attack.attack2;
                base.gameObject.GetComponent<Animation>()["gongji02"].time = 1.5f;
            }
            else if (num == 2)
            {
                this.suijiold = num;
                this.state = TufuAttack.Hero_Attack.attack5;
                base.gameObject.GetComponent<Animation>()["gongji05"].time = 0.5f;
            }
        }
        // The weapon box here, 2.5 x 1.5 x 4, is still set on the same step as a hand-off. It is
        // applied according to gongji06's time before the follow-up handler takes over.
        if (base.gameObject.GetComponent<Animation>()["gongji06"].time > 1.05f && base.gameObject.GetComponent<Animation>()["gongji06"].time < 1.2f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 4f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    private void attack7()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji07", 0.2f);
        // No time windows here. The clip plays at base speed 1, with no turning, movement or hit
        // box, and ends 0.38 s early.
        base.gameObject.GetComponent<Animation>()["gongji07"].speed = 1f * base.gameObject.GetComponent<TufuAnimation>().bingdongtime * zhuangtai.shijianzanting;
        base.GetComponent<TufuAnimation>().movez = 0f;
        base.GetComponent<TufuAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["gongji07"].time > base.gameObject.GetComponent<Animation>()["gongji07"].length - 0.38f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
        }
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
    }

    private void attack8()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji08_shibai", 0.2f);
        // Keeps turning until 0.7 s. In the last 0.1 s of that span it also snaps to face
        // TufuCaozuo.target, and zeroing the local pitch and roll keeps the character upright.
        if (base.gameObject.GetComponent<Animation>()["gongji08_shibai"].time < 0.7f)
        {
            base.GetComponent<TufuAnimation>().zhuan();
        }
        if (base.gameObject.GetComponent<Animation>()["gongji08_shibai"].time > 0.6f && base.gameObject.GetComponent<Animation>()["gongji08_shibai"].time < 0.7f)
        {
            base.gameObject.transform.LookAt(base.gameObject.GetComponent<TufuCaozuo>().target);
            base.gameObject.transform.localEulerAngles = new Vector3(0f, base.gameObject.transform.localEulerAngles.y, 0f);
        }
        base.gameObject.GetComponent<Animation>()["gongji08_shibai"].speed = 1f * base.gameObject.GetComponent<TufuAnimation>().bingdongtime * zhuangtai.shijianzanting;
        base.GetComponent<TufuAnimation>().movez = 0f;
        base.GetComponent<TufuAnimation>().movey = -Time.deltaTime * 5f;

        if (base.gameObject.GetComponent<Animation>()["gongji08_shibai"].time > base.gameObject.GetComponent<Animation>()["gongji08_shibai"].length - 0.1f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
        }
        // A single 2.15 x 1.5 x 3 hit follows right after the snap, from 0.7 to 0.85 s.
        if (base.gameObject.GetComponent<Animation>()["gongji08_shibai"].time > 0.7f && base.gameObject.GetComponent<Animation>()["gongji08_shibai"].time < 0.85f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.15f, 1.5f, 3f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    private void jiaohu()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("gongji08", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["gongji08"].time < 3.2f)
        {
            base.gameObject.GetComponent<Animation>()["gongji08"].speed = 1f * base.gameObject.GetComponent<TufuAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["gongji08"].speed = 1f * base.gameObject.GetComponent<TufuAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        // Both offsets are zero, so the character holds its place, with no downward push, for the
        // whole clip.
        base.GetComponent<TufuAnimation>().movey = -Time.deltaTime * 0f;
        base.GetComponent<TufuAnimation>().movez = 0f;

        if (base.gameObject.GetComponent<Animation>()["gongji08"].time > base.gameObject.GetComponent<Animation>()["gongji08"].length - 0.1f - fps.ccyanchi)
        {
            base.gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
        }
        if (base.gameObject.GetComponent<Animation>()["gongji08"].time > 3.33f && base.gameObject.GetComponent<Animation>()["gongji08"].time < 3.5f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 4f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
        // Until 2.5 s, TufuCaozuo's target is pulled toward a point 1.6 units below Bip001Finger1,
        // offset left and back along the character's own axes. The left offset changes per window:
        // 0.66, 0.96, 0.36, then 0.49. At a 0.02 s step the factor 38 x 0.02 = 0.76 covers 76% of
        // the remaining gap per step. The factor 18 gives 36%.
        if (base.gameObject.GetComponent<Animation>()["gongji08"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji08"].time < 1.1f)
        {
            base.gameObject.GetComponent<TufuCaozuo>().target.position = Vector3.Lerp(base.gameObject.GetComponent<TufuCaozuo>().target.position, this.Bip001Finger1.transform.position - new Vector3(0f, 1.6f, 0f) + base.transform.right * -0.66f + base.transform.forward * -0.25f, Time.deltaTime * 38f);
            // During the first window the target is also turned to face the character, as the
            // character's rotation minus 180 degrees of yaw.
            base.gameObject.GetComponent<TufuCaozuo>().target.eulerAngles = base.gameObject.transform.eulerAngles - new Vector3(0f, 180f, 0f);
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji08"].time > 1.1f && base.gameObject.GetComponent<Animation>()["gongji08"].time < 1.58f)
        {
            base.gameObject.GetComponent<TufuCaozuo>().target.position = Vector3.Lerp(base.gameObject.GetComponent<TufuCaozuo>().target.position, this.Bip001Finger1.transform.position - new Vector3(0f, 1.6f, 0f) + base.transform.right * -0.96f + base.transform.forward * -0.25f, Time.deltaTime * 38f);
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji08"].time > 1.58f && base.gameObject.GetComponent<Animation>()["gongji08"].time < 2f)
        {
            base.gameObject.GetComponent<TufuCaozuo>().target.position = Vector3.Lerp(base.gameObject.GetComponent<TufuCaozuo>().target.position, this.Bip001Finger1.transform.position - new Vector3(0f, 1.6f, 0f) + base.transform.right * -0.36f + base.transform.forward * -0.25f, Time.deltaTime * 18f);
        }
        else if (base.gameObject.GetComponent<Animation>()["gongji08"].time > 2f && base.gameObject.GetComponent<Animation>()["gongji08"].time < 2.5f)
        {
            base.gameObject.GetComponent<TufuCaozuo>().target.position = Vector3.Lerp(base.gameObject.GetComponent<TufuCaozuo>().target.position, this.Bip001Finger1.transform.position - new Vector3(0f, 1.6f, 0f) + base.transform.right * -0.49f + base.transform.forward * -0.15f, Time.deltaTime * 38f);
        }
        // From 0.1 to 1.16 s the character turns to face the main camera. LookRotation from the
        // camera's ground-level point gives the direction away from the camera, and the added 180
        // degrees reverses it. Slerp at 10.8 x 0.02 moves about 22% of the way per step.
        // Camera.main is null without a MainCamera-tagged camera.
        if (base.gameObject.GetComponent<Animation>()["gongji08"].time > 0.1f && base.gameObject.GetComponent<Animation>()["gongji08"].time < 1.16f)
        {
            Quaternion to;
            Vector3 a = new Vector3(Camera.main.transform.position.x, base.transform.position.y, Camera.main.transform.position.z);
            to = Quaternion.LookRotation(base.transform.position - a);
            to.eulerAngles = to.eulerAngles + new Vector3(0f, 180f, 0f);
            base.transform.rotation = Quaternion.Slerp(base.transform.rotation, to, Time.deltaTime * 10.8f);
        }
    }

    private void paqiang1()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("paqiang", 0.2f);
        // Climbs at 2.5 units per second with no forward motion. This handler never sets the clip
        // speed, so the clip keeps its previous speed.
        base.GetComponent<TufuAnimation>().movey = Time.deltaTime * 2.5f;
        base.GetComponent<TufuAnimation>().movez = 0f;

        if (base.gameObject.GetComponent<Animation>()["paqiang"].time > base.gameObject.GetComponent<Animation>()["paqiang"].length - 0.1f - fps.ccyanchi)
        {
            // Each time the clip nears its end, the count goes up by one. Starting from 0, passes
            // one to four rewind the clip to 0. The fifth pass reaches 5, flags kaichangover and
            // switches to paqiang2.
            this.paqiangnum += 1f;
            if (this.paqiangnum < 5f)
            {
                base.gameObject.GetComponent<Animation>()["paqiang"].time = 0f;
            }
            else
            {
                base.gameObject.GetComponent<TufuCaozuo>().kaichangover = true;
                this.state = TufuAttack.Hero_Attack.paqiang2;
            }
        }
    }

    private void paqiang2()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("pajinqu", 0.1f);
        // Plays at a fixed speed of 1, ignoring bingdongtime and shijianzanting.
        base.gameObject.GetComponent<Animation>()["pajinqu"].speed = 1f;
        // A small rise until 0.5 s, then a forward-and-up hop from 0.5 to 0.8 s. After that the
        // character falls at 15/s with a 3/s drift until the CharacterController reports ground,
        // then stops. isGrounded reflects the last Move call made elsewhere.
        if (base.gameObject.GetComponent<Animation>()["pajinqu"].time > 0f && base.gameObject.GetComponent<Animation>()["pajinqu"].time < 0.5f)
        {
            base.GetComponent<TufuAnimation>().movez = 0f;
            base.GetComponent<TufuAnimation>().movey = Time.deltaTime * 1f;
        }
        else if (base.gameObject.GetComponent<Animation>()["pajinqu"].time > 0.5f && base.gameObject.GetComponent<Animation>()["pajinqu"].time < 0.7f)
        {
            base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 10f;
            base.GetComponent<TufuAnimation>().movey = Time.deltaTime * 15f;
        }
        else if (base.gameObject.GetComponent<Animation>()["pajinqu"].time > 0.7f && base.gameObject.GetComponent<Animation>()["pajinqu"].time < 0.8f)
        {
            base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 5f;
            base.GetComponent<TufuAnimation>().movey = Time.deltaTime * 8f;
        }
        else if (!base.gameObject.GetComponent<CharacterController>().isGrounded)
        {
            base.GetComponent<TufuAnimation>().movey = -Time.deltaTime * 15f;
            base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 3f;
        }
        else
        {
            base.GetComponent<TufuAnimation>().movey = 0f;
            base.GetComponent<TufuAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["pajinqu"].time > base.gameObject.GetComponent<Animation>()["pajinqu"].length - 0.1f - fps.ccyanchi)
        {
            base.gameObject.GetComponent<TufuCaozuo>().kaichangover = true;
            base.gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
        }
    }

    private void tiaoyue()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("tiaoyue", 0.2f);
        // Below 0.1 s of clip time the clip runs at 0.1x, so the crouch lasts about 1 s of play
        // before normal speed resumes.
        if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            base.gameObject.GetComponent<Animation>()["tiaoyue"].speed = 0.1f;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["tiaoyue"].speed = 1f;
        }
        // The jump arc is built in 0.1 s bands: upward 8, 6, 3, 2 per second, then downward 6 and
        // 12, with forward speed easing from 12 to 4. After 0.7 s the character falls at 32/s
        // until grounded. Clip times exactly at a band edge, including 0, fall through to that
        // grounded check.
        if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0f && base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            base.GetComponent<TufuAnimation>().movez = 0f;
            base.GetComponent<TufuAnimation>().movey = 0f;
        }
        else if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.1f && base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.2f)
        {
            base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 12f;
            base.GetComponent<TufuAnimation>().movey = Time.deltaTime * 8f;
        }
        else if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.2f && base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.3f)
        {
            base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 8f;
            base.GetComponent<TufuAnimation>().movey = Time.deltaTime * 6f;
        }
        else if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.3f && base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.4f)
        {
            base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 6f;
            base.GetComponent<TufuAnimation>().movey = Time.deltaTime * 3f;
        }
        else if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.4f && base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.5f)
        {
            base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 4f;
            base.GetComponent<TufuAnimation>().movey = Time.deltaTime * 2f;
        }
        else if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.5f && base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.6f)
        {
            base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 4f;
            base.GetComponent<TufuAnimation>().movey = -Time.deltaTime * 6f;
        }
        else if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.6f && base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.7f)
        {
            base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 4f;
            base.GetComponent<TufuAnimation>().movey = -Time.deltaTime * 12f;
        }
        else if (!base.gameObject.GetComponent<CharacterController>().isGrounded)
        {
            base.GetComponent<TufuAnimation>().movey = -Time.deltaTime * 32f;
            base.GetComponent<TufuAnimation>().movez = Time.deltaTime * 2f;
        }
        else
        {
            base.GetComponent<TufuAnimation>().movey = 0f;
            base.GetComponent<TufuAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > base.gameObject.GetComponent<Animation>()["tiaoyue"].length - 0.1f - fps.ccyanchi)
        {
            base.gameObject.GetComponent<TufuCaozuo>().kaichangover = true;
            base.gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
        }
    }

    private void enter001()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("enter001", 0.2f);
        // Turning only happens during the first 0.1 s. The speed is 0.8 base in both branches.
        if (base.gameObject.GetComponent<Animation>()["enter001"].time < 0.1f)
        {
            base.GetComponent<TufuAnimation>().zhuan();
            base.gameObject.GetComponent<Animation>()["enter001"].speed = 0.8f * base.gameObject.GetComponent<TufuAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["enter001"].speed = 0.8f * base.gameObject.GetComponent<TufuAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        base.GetComponent<TufuAnimation>().movez = 0f;
        base.GetComponent<TufuAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["enter001"].time > base.gameObject.GetComponent<Animation>()["enter001"].length - 0.1f - fps.ccyanchi)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            base.gameObject.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Faces TufuCaozuo.target, then keeps only the world yaw so the character does not tilt toward
    /// a target above or below it.
    /// </summary>
    private void Lookat_Target()
    {
        base.gameObject.transform.LookAt(base.gameObject.GetComponent<TufuCaozuo>().target);
        base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
    }
}
