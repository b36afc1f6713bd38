/*
 * Runs one attack or special move per physics step for a character driven by TorveroAnimation.
 * FixedUpdate clears the hit box and sideways motion whenever the character is not attacking. It
 * then skips the step during hit or when bingdongtime is exactly 0.1f, and otherwise calls
 * AttackUpdate, which picks a move method from state. Each move method cross-fades its clip and
 * scales clip speed by TorveroAnimation.bingdongtime and zhuangtai.shijianzanting. It writes
 * movex, movey and movez on TorveroAnimation and reshapes or toggles the BoxCollider on wuqi for
 * set time windows. A move ends when clip time passes length minus a per-move margin minus
 * fps.ccyanchi, and then either seeds the next clip's time and switches state or sets
 * TorveroAnimation.state to idle.
 */
using UnityEngine;

/// <summary>
/// Per-move attack driver. Each move polls its clip's time every physics step and, from time
/// windows, sets speed, movement deltas and the weapon hit box, then either chains into another
/// move or hands the character back to idle through TorveroAnimation.state.
/// </summary>
public class TorveroAttack : MonoBehaviour
{
    /// <summary>
    /// One value per move. AttackUpdate has a case for every value except idle, so while state is
    /// idle an attacking character gets no move logic from this component.
    /// </summary>
    public enum Hero_Attack
    {
        attack1,
        attack2_1,
        attack2_2,
        attack2_3,
        attack3,
        attack4,
        attack5,
        attack6,
        fangyu,
        paqiang1,
        paqiang2,
        tiaoyue,
        fangfan,
        duoshan_zuo,
        duoshan_you,
        zhaohuan1,
        zhaohuan2,
        houkongfan,
        qiankongfan,
        fenshen,
        zisha,
        huixue, idle
    }
    /// <summary>
    /// Selects the move method AttackUpdate runs. Start sets attack1, and the chaining moves
    /// overwrite it themselves. When a move ends by setting TorveroAnimation.state to idle, this
    /// field keeps its old value, so the next attack resumes the same move unless something else
    /// changes it.
    /// </summary>
    public Hero_Attack state;
    /// <summary>
    /// Its BoxCollider serves as the hit box. Nearly every move resizes, recenters or toggles that
    /// collider each step, so the object must carry a BoxCollider.
    /// </summary>
    public GameObject wuqi;
    /// <summary>
    /// Written only in FixedUpdate, where it is reset to 0 whenever the character is not in the
    /// attack state.
    /// </summary>
    private float chongfengtime;
    private int jiaxuexunhuan;
    /// <summary>
    /// Counts finished plays of the climb clip in paqiang1. Nothing in this class sets it back to
    /// 0, so once it has reached 5, any later climb switches to paqiang2 after a single play.
    /// </summary>
    public float paqiangnum = 0.0f;
    /// <summary>
    /// qiankongfan faces this object and pulls the character toward it, so it must be assigned
    /// before that move runs.
    /// </summary>
    public GameObject huixuetarget;

    /// <summary>
    /// The first attack runs attack1 unless state is changed before then.
    /// </summary>
    void Start()
    {
        state = Hero_Attack.attack1;
        // ClampForever holds each clip on its last frame instead of looping. A clip therefore
        // restarts only where its time is set, as paqiang1, huixue and the chaining moves do here.
        gameObject.GetComponent<Animation>().wrapMode = WrapMode.ClampForever;
    }

    void FixedUpdate()
    {
        // The not-attacking cleanup runs before the hit and freeze checks below, so it also
        // happens on steps that return early.
        if (gameObject.GetComponent<TorveroAnimation>().state != TorveroAnimation.Hero_State.attack)
        {
            // Restores a default size and switches the hit box off, so no move window stays active
            // after an attack is interrupted.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1.5f, 1f);
            wuqi.GetComponent<BoxCollider>().enabled = false;
            chongfengtime = 0.0f;
            GetComponent<TorveroAnimation>().movex = 0.0f;
        }
        else
        {
            // During an attack, movex is cleared every step except for the two dodges, which set
            // movex themselves. All other moves only get forward and vertical motion.
            if (state != Hero_Attack.duoshan_you && state != Hero_Attack.duoshan_zuo)
            {
                GetComponent<TorveroAnimation>().movex = 0.0f;
            }
        }
        // The hit state is not the attack state, so by this point the cleanup above has already
        // turned off the hit box.
        if (gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit)
        {
            return;
        }
        // Exact float comparison. Only when bingdongtime equals 0.1f is the move skipped. The clip
        // speed, deltas and hit box then stay as the previous step left them.
        if (gameObject.GetComponent<TorveroAnimation>().bingdongtime == 0.1f)
        {
            return;
        }
        AttackUpdate();
    }

    /// <summary>
    /// Dispatches on state to the matching move method. The outer check repeats the attack-state
    /// test, so calling this outside an attack does nothing.
    /// </summary>
    private void AttackUpdate()
    {
        // idle has no case in the switch below, so an attack with state set to idle falls through
        // without effect.
        if (gameObject.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack)
        {
            switch (state)
            {
                case Hero_Attack.attack1:
                    {
                        attack1();
                        break;
                    }
                case Hero_Attack.attack2_1:
                    {
                        attack2_1();
                        break;
                    }
                case Hero_Attack.attack2_2:
                    {
                        attack2_2();
                        break;
                    }
                case Hero_Attack.attack2_3:
                    {
                        attack2_3();
                        break;
                    }
                case Hero_Attack.attack3:
                    {
                        attack3();
                        break;
                    }
                case Hero_Attack.huixue:
                    {
                        huixue();
                        break;
                    }
                case Hero_Attack.attack4:
                    {
                        attack4();
                        break;
                    }
                case Hero_Attack.attack5:
                    {
                        attack5();
                        break;
                    }
                case Hero_Attack.attack6:
                    {
                        attack6();
                        break;
                    }
                case Hero_Attack.fangyu:
                    {
                        fangyu();
                        break;
                    }
                case Hero_Attack.paqiang1:
                    {
                        paqiang1();
                        break;
                    }
                case Hero_Attack.paqiang2:
                    {
                        paqiang2();
                        break;
                    }
                case Hero_Attack.tiaoyue:
                    {
                        tiaoyue();
                        break;
                    }
                case Hero_Attack.fangfan:
                    {
                        fangfan();
                        break;
                    }
                case Hero_Attack.duoshan_you:
                    {
                        duoshan_you();
                        break;
                    }
                case Hero_Attack.duoshan_zuo:
                    {
                        duoshan_zuo();
                        break;
                    }
                case Hero_Attack.zhaohuan1:
                    {
                        zhaohuan1();
                        break;
                    }
                case Hero_Attack.zhaohuan2:
                    {
                        zhaohuan2();
                        break;
                    }
                case Hero_Attack.houkongfan:
                    {
                        houkongfan();
                        break;
                    }
                case Hero_Attack.qiankongfan:
                    {
                        qiankongfan();
                        break;
                    }
                case Hero_Attack.fenshen:
                    {
                        fenshen();
                        break;
                    }
                case Hero_Attack.zisha:
                    {
                        zisha();
                        break;
                    }
            }
        }
    }

    /// <summary>
    /// Five-swing combo with forward steps between swings. It ends by handing the character back to
    /// idle and never chains.
    /// </summary>
    private void attack1()
    {
        // Called every step. This relies on CrossFade not rewinding a clip that is already
        // playing, so the clip's time keeps advancing from step to step.
        gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        // The character turns through zhuan for the first 2.1 s of clip time and then keeps its
        // facing for the last lunge at 2.1 to 2.3 s.
        if ((gameObject.GetComponent<Animation>()["gongji01"].time) < 2.1f)
        {
            GetComponent<TorveroAnimation>().zhuan();
        }
        // Base speed is 0.8 while winding up, 0.3 during the short 1.3 to 1.4 s hold and 0.9
        // otherwise, each multiplied by both factors. For example, with bingdongtime 1 and
        // shijianzanting 1 the speed is 0.9, and if either factor is 0 the clip stops.
        if (gameObject.GetComponent<Animation>()["gongji01"].time < 0.3f)
        {
            gameObject.GetComponent<Animation>()["gongji01"].speed = 0.8f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.3f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.4f)
            {
                gameObject.GetComponent<Animation>()["gongji01"].speed = 0.3f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
            }
            else
            {
                gameObject.GetComponent<Animation>()["gongji01"].speed = 0.9f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
            }
        }
        // Forward step per window. At a 0.02 s step, 0.36 to 0.5 gives 0.08, 0.5 to 0.7 gives
        // 0.16, 0.7 to 0.9 gives 0.12, 1.1 to 1.3 gives 0.24, 1.4 to 1.9 gives 0.18 and 2.1 to 2.3
        // gives 0.36. All bounds are strict, so a time exactly on a bound falls into the final
        // zero branch.
        if (((gameObject.GetComponent<Animation>()["gongji01"].time) > 0.36f) && ((gameObject.GetComponent<Animation>()["gongji01"].time) < 0.5f))
        {
            GetComponent<TorveroAnimation>().movez = (Time.deltaTime) * 2f * 2f;
        }
        else
        {
            if (gameObject.GetComponent<Animation>()["gongji01"].time > 0.5f && gameObject.GetComponent<Animation>()["gongji01"].time < 0.7f)
            {
                GetComponent<TorveroAnimation>().movez = Time.deltaTime * 4f * 2f;
            }
            else
            {
                if (gameObject.GetComponent<Animation>()["gongji01"].time > 0.7f && gameObject.GetComponent<Animation>()["gongji01"].time < 0.9f)
                {
                    GetComponent<TorveroAnimation>().movez = Time.deltaTime * 3f * 2f;
                }
                else
                {
                    if ((gameObject.GetComponent<Animation>()["gongji01"].time > 1.1f) && (gameObject.GetComponent<Animation>()["gongji01"].time < 1.3f))
                    {
                        GetComponent<TorveroAnimation>().movez = Time.deltaTime * 6f * 2f;
                    }
                    else
                    {
                        if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.3f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.4f)
                        {
                            GetComponent<TorveroAnimation>().movez = 0.0f;
                        }
                        else
                        {
                            if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.4f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.9f)
                            {
                                GetComponent<TorveroAnimation>().movez = Time.deltaTime * 6f * 1.5f;
                            }
                            else
                            {
                                if ((gameObject.GetComponent<Animation>()["gongji01"].time > 2.1f) && (gameObject.GetComponent<Animation>()["gongji01"].time < 2.3f))
                                {
                                    GetComponent<TorveroAnimation>().movez = Time.deltaTime * 18f;
                                }
                                else
                                {
                                    GetComponent<TorveroAnimation>().movez = 0.0f;
                                }
                            }
                        }
                    }
                }
            }
        }
        // Constant downward delta of 5 per second of step time, which is -0.1 per step at a 0.02 s
        // step.
        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5f;
        // End test. With a 2.5 s clip and fps.ccyanchi of 0, the move ends once time passes 2.4.
        // The hit-box block below still runs on this step, so its window test has the last word on
        // the collider.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
        }
        // Five 0.15 s hit windows, each just after a forward step begins. Inside a window the box
        // is 2.5 × 1.5 × 2.5 around the weapon's origin. Outside it, the box is disabled and reset
        // to 1.8 × 1 × 1.
        if (((gameObject.GetComponent<Animation>()["gongji01"].time > 0.4f) && (gameObject.GetComponent<Animation>()["gongji01"].time < 0.55f)) || (((gameObject.GetComponent<Animation>()["gongji01"].time > 0.7f) && (gameObject.GetComponent<Animation>()["gongji01"].time < 0.85f)) || (((gameObject.GetComponent<Animation>()["gongji01"].time > 1.1f) && (gameObject.GetComponent<Animation>()["gongji01"].time < 1.25f)) || (((gameObject.GetComponent<Animation>()["gongji01"].time > 1.5f) && (gameObject.GetComponent<Animation>()["gongji01"].time < 1.65f)) || ((gameObject.GetComponent<Animation>()["gongji01"].time > 2.2f) && (gameObject.GetComponent<Animation>()["gongji01"].time < 2.35f))))))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 2.5f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 0f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    /// <summary>
    /// First of a three-stage chain, attack2_1 to attack2_2 to attack2_3. Only the last stage
    /// returns to idle.
    /// </summary>
    private void attack2_1()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji02_1", 0.2f);
        // Before 0.65 s the character tracks its target through zhuan at 0.98 speed. After that it
        // plays at full speed with its facing locked for the lunge.
        if (gameObject.GetComponent<Animation>()["gongji02_1"].time < 0.65f)
        {
            GetComponent<TorveroAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["gongji02_1"].speed = 0.98f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji02_1"].speed = 1f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5f;
        // The first window covers 0 to 0.7 s, so the 0.65 to 0.7 s overlap with the next test
        // never reaches it. The 40-per-second lunge effectively runs from 0.7 to 0.95 s, which is
        // 0.8 per step at 0.02 s.
        if (((gameObject.GetComponent<Animation>()["gongji02_1"].time) > 0f) && ((gameObject.GetComponent<Animation>()["gongji02_1"].time) < 0.7f))
        {
            GetComponent<TorveroAnimation>().movez = Time.deltaTime * 0.0f;
        }
        else
        {
            if (((gameObject.GetComponent<Animation>()["gongji02_1"].time) > 0.65f) && ((gameObject.GetComponent<Animation>()["gongji02_1"].time) < 0.95f))
            {
                GetComponent<TorveroAnimation>().movez = Time.deltaTime * 40f;
            }
            else
            {
                GetComponent<TorveroAnimation>().movez = 0.0f;
            }
        }
        // Chains 0.2 s before the end (plus fps.ccyanchi) without leaving the attack state. It
        // seeds the next clip at 0.3 s so the second stage skips its first 0.3 s. From the next
        // step on, AttackUpdate runs attack2_2, so this switch happens only once.
        if (gameObject.GetComponent<Animation>()["gongji02_1"].time > gameObject.GetComponent<Animation>()["gongji02_1"].length - 0.2f - fps.ccyanchi)
        {
            state = Hero_Attack.attack2_2;
            gameObject.GetComponent<Animation>()["gongji02_2"].time = 0.3f;
        }
        // Hit window matches the lunge, 0.7 to 0.95 s, with a 1.3 × 1.3 × 2 box that is longer
        // along z.
        if (((gameObject.GetComponent<Animation>()["gongji02_1"].time) > 0.7f) && ((gameObject.GetComponent<Animation>()["gongji02_1"].time) < 0.95f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.3f, 1.3f, 2f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 0f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    /// <summary>
    /// Second chain stage. It faces the target through TorveroCaozuo.target rather than zhuan, so it
    /// snaps to face it every step before 0.65s.
    /// </summary>
    private void attack2_2()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji02_2", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji02_2"].time < 0.65f)
        {
            gameObject.transform.LookAt(gameObject.GetComponent<TorveroCaozuo>().target);
            gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0f);
            gameObject.GetComponent<Animation>()["gongji02_2"].speed = 0.98f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji02_2"].speed = 1f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5f;
        if (((gameObject.GetComponent<Animation>()["gongji02_2"].time) > 0f) && ((gameObject.GetComponent<Animation>()["gongji02_2"].time) < 0.7f))
        {
            GetComponent<TorveroAnimation>().movez = Time.deltaTime * 0.0f;
        }
        else
        {
            if (((gameObject.GetComponent<Animation>()["gongji02_2"].time) > 0.65f) && ((gameObject.GetComponent<Animation>()["gongji02_2"].time) < 0.95f))
            {
                GetComponent<TorveroAnimation>().movez = Time.deltaTime * 40f;
            }
            else
            {
                GetComponent<TorveroAnimation>().movez = 0.0f;
            }
        }
        // Chains into attack2_3 and seeds that stage's clip, gongji02_5, at 0.3 s. This is the
        // same kind of offset attack2_1 gives this stage.
        if (gameObject.GetComponent<Animation>()["gongji02_2"].time > gameObject.GetComponent<Animation>()["gongji02_2"].length - 0.2f - fps.ccyanchi)
        {
            state = Hero_Attack.attack2_3;
            gameObject.GetComponent<Animation>()["gongji02_5"].time = 0.3f;
        }
        // Same window and box as the first stage, so the first two hits reach equally far.
        if (((gameObject.GetComponent<Animation>()["gongji02_2"].time) > 0.7f) && ((gameObject.GetComponent<Animation>()["gongji02_2"].time) < 0.95f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.3f, 1.3f, 2f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 0f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    /// <summary>
    /// Final stage of the chain. fangfan and houkongfan also jump into it with the clip already at
    /// 0.5 s.
    /// </summary>
    private void attack2_3()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji02_5", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji02_5"].time < 0.65f)
        {
            // Only objects named exactly xiaohuaiqing or xiaohuaiqing_ai turn toward
            // TorveroCaozuo.target here. Any other object keeps its heading, with pitch and roll
            // flattened.
            if (gameObject.name == "xiaohuaiqing" || "xiaohuaiqing_ai" == gameObject.name)
            {
                gameObject.transform.LookAt(gameObject.GetComponent<TorveroCaozuo>().target);
            }
            gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0f);
            gameObject.GetComponent<Animation>()["gongji02_5"].speed = 0.98f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji02_5"].speed = 1f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5f;
        if (((gameObject.GetComponent<Animation>()["gongji02_5"].time) > 0f) && ((gameObject.GetComponent<Animation>()["gongji02_5"].time) < 0.7f))
        {
            GetComponent<TorveroAnimation>().movez = Time.deltaTime * 0.0f;
        }
        else
        {
            if (((gameObject.GetComponent<Animation>()["gongji02_5"].time) > 0.65f) && ((gameObject.GetComponent<Animation>()["gongji02_5"].time) < 0.95f))
            {
                GetComponent<TorveroAnimation>().movez = Time.deltaTime * 40f;
            }
            else
            {
                GetComponent<TorveroAnimation>().movez = 0.0f;
            }
        }
        // Unlike the earlier stages, this one leaves the attack state 0.1 s before the end instead
        // of chaining.
        if (gameObject.GetComponent<Animation>()["gongji02_5"].time > gameObject.GetComponent<Animation>()["gongji02_5"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
        }
        if (((gameObject.GetComponent<Animation>()["gongji02_5"].time) > 0.7f) && ((gameObject.GetComponent<Animation>()["gongji02_5"].time) < 0.95f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            // The finishing hit uses a slightly larger 1.5 × 1.5 × 2.3 box than the earlier
            // stages.
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 2.3f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 0f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    /// <summary>
    /// Long multi-hit advance. The dodges enter it with the clip at 0.5 or 0.9 s, and houkongfan
    /// enters at 0.5 s, skipping part of the wind-up.
    /// </summary>
    private void attack3()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji03", 0.2f);
        // Tracks the target through zhuan for almost the whole move, up to 4.7 s. That is just
        // before the final hit window at 4.8 s.
        if ((gameObject.GetComponent<Animation>()["gongji03"].time) < 4.7f)
        {
            GetComponent<TorveroAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["gongji03"].time < 1.3f)
        {
            gameObject.GetComponent<Animation>()["gongji03"].speed = 0.88f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji03"].speed = 1f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        // Steady forward drift of 7.5 per second from 1.33 to 4.8 s, which is 0.15 per step at
        // 0.02 s, so the hits land while moving.
        if (((gameObject.GetComponent<Animation>()["gongji03"].time) > 1.33f) && ((gameObject.GetComponent<Animation>()["gongji03"].time) < 4.8f))
        {
            GetComponent<TorveroAnimation>().movez = (Time.deltaTime) * 7.5f;
        }
        else
        {
            GetComponent<TorveroAnimation>().movez = 0.0f;
        }
        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["gongji03"].time > gameObject.GetComponent<Animation>()["gongji03"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
        }
        // Seven 0.2 s windows every 0.4 s from 1.6 to 4.2 s, then a final 0.15 s window from 4.8
        // to 4.95 s.
        if (((gameObject.GetComponent<Animation>()["gongji03"].time > 1.6f) && (gameObject.GetComponent<Animation>()["gongji03"].time < 1.8f)) || (((gameObject.GetComponent<Animation>()["gongji03"].time > 2f) && (gameObject.GetComponent<Animation>()["gongji03"].time < 2.2f)) || (((gameObject.GetComponent<Animation>()["gongji03"].time > 2.4f) && (gameObject.GetComponent<Animation>()["gongji03"].time < 2.6f)) || (((gameObject.GetComponent<Animation>()["gongji03"].time > 2.8f) && (gameObject.GetComponent<Animation>()["gongji03"].time < 3f)) || (((gameObject.GetComponent<Animation>()["gongji03"].time > 3.2f) && (gameObject.GetComponent<Animation>()["gongji03"].time < 3.4f)) || (((gameObject.GetComponent<Animation>()["gongji03"].time > 3.6f) && (gameObject.GetComponent<Animation>()["gongji03"].time < 3.8f)) || (((gameObject.GetComponent<Animation>()["gongji03"].time > 4f) && (gameObject.GetComponent<Animation>()["gongji03"].time < 4.2f)) || ((gameObject.GetComponent<Animation>()["gongji03"].time > 4.8f) && (gameObject.GetComponent<Animation>()["gongji03"].time < 4.95f)))))))))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            // The final window switches to a wide, flat 7.5 × 0.3 × 7.5 box. The seven earlier
            // windows use 2.5 × 0.5 × 2.5.
            if ((gameObject.GetComponent<Animation>()["gongji03"].time > 4.8f) && (gameObject.GetComponent<Animation>()["gongji03"].time < 4.95f))
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(7.5f, 0.3f, 7.5f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 0.5f, 2.5f);
            }
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 0f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    /// <summary>
    /// Three quick hits, then a slow tail that repeats. This method never sets idle, so the move
    /// lasts until something else changes state.
    /// </summary>
    private void huixue()
    {
        gameObject.GetComponent<Animation>().CrossFade("huixue", 0.2f);
        // Plays at 1.2 until 2.3 s and at 0.3 afterwards, so the looping tail runs at a quarter of
        // the opening speed.
        if ((gameObject.GetComponent<Animation>()["huixue"].time) > 2.3f)
        {
            gameObject.GetComponent<Animation>()["huixue"].speed = 0.3f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["huixue"].speed = 1.2f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<TorveroAnimation>().movez = 0.0f;
        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5f;
        // Near the end (0.06 s plus fps.ccyanchi before length), time jumps back to 2.36 s. The
        // section from 2.36 s to the end therefore loops at the slow 0.3 speed.
        if (gameObject.GetComponent<Animation>()["huixue"].time > gameObject.GetComponent<Animation>()["huixue"].length - 0.06f - fps.ccyanchi)
        {

            gameObject.GetComponent<Animation>()["huixue"].time = 2.36f;
        }
        // Three 0.15 s windows at 0.1, 0.35 and 0.6 s, all in the opening part. The looping tail
        // never re-enters them.
        if (((gameObject.GetComponent<Animation>()["huixue"].time > 0.1f) && (gameObject.GetComponent<Animation>()["huixue"].time < 0.25f)) || (((gameObject.GetComponent<Animation>()["huixue"].time > 0.35f) && (gameObject.GetComponent<Animation>()["huixue"].time < 0.5f)) || ((gameObject.GetComponent<Animation>()["huixue"].time > 0.6f) && (gameObject.GetComponent<Animation>()["huixue"].time < 0.75f))))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(5f, 1.5f, 5f);
            // This center is the only non-zero one in the class, shifted 1.4 along the collider's
            // local z. Moves that do not reset the center keep this offset.
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, -1.4f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    /// <summary>
    /// Stationary move with no hit window of its own. The collider is only switched off when the
    /// move ends. houkongfan enters it with the clip at 0.66 s.
    /// </summary>
    private void attack4()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji04", 0.2f);
        if ((gameObject.GetComponent<Animation>()["gongji04"].time) < 2.3f)
        {
            GetComponent<TorveroAnimation>().zhuan();
        }
        // A single speed of 0.9 for the whole clip, still scaled by both factors.
        gameObject.GetComponent<Animation>()["gongji04"].speed = 0.9f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        GetComponent<TorveroAnimation>().movez = 0.0f;
        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["gongji04"].time > gameObject.GetComponent<Animation>()["gongji04"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Plays the zhaohuan clip, which zisha and zhaohuan1 also play. None of these methods rewinds
    /// that clip, so its time carries over between them.
    /// </summary>
    private void fenshen()
    {
        gameObject.GetComponent<Animation>().CrossFade("zhaohuan", 0.2f);
        // Turns only inside the 3 to 3.5 s window, not during the opening.
        if (((gameObject.GetComponent<Animation>()["zhaohuan"].time) > 3f) && ((gameObject.GetComponent<Animation>()["zhaohuan"].time) < 3.5f))
        {
            GetComponent<TorveroAnimation>().zhuan();
        }
        gameObject.GetComponent<Animation>()["zhaohuan"].speed = 1.1f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        GetComponent<TorveroAnimation>().movez = 0.0f;
        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["zhaohuan"].time > gameObject.GetComponent<Animation>()["zhaohuan"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Turns toward TorveroCaozuo.benti every step instead of the target, so benti must be assigned
    /// before this move runs.
    /// </summary>
    private void zisha()
    {
        gameObject.GetComponent<Animation>().CrossFade("zhaohuan", 0.2f);
        gameObject.transform.LookAt(gameObject.GetComponent<TorveroCaozuo>().benti.transform);
        gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0f);
        // Same 1.1 speed and end margin as fenshen. The only difference is the constant turn
        // toward benti above.
        gameObject.GetComponent<Animation>()["zhaohuan"].speed = 1.1f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        GetComponent<TorveroAnimation>().movez = 0.0f;
        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["zhaohuan"].time > gameObject.GetComponent<Animation>()["zhaohuan"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Short lunge strike. It turns until 0.6 s, then moves forward 14 per second from 0.65 to 0.9
    /// s, which is 0.28 per step at 0.02 s.
    /// </summary>
    private void attack5()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji05", 0.2f);
        if ((gameObject.GetComponent<Animation>()["gongji05"].time) < 0.6f)
        {
            GetComponent<TorveroAnimation>().zhuan();
        }
        gameObject.GetComponent<Animation>()["gongji05"].speed = 1f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        if (((gameObject.GetComponent<Animation>()["gongji05"].time) > 0.65f) && ((gameObject.GetComponent<Animation>()["gongji05"].time) < 0.9f))
        {
            GetComponent<TorveroAnimation>().movez = (Time.deltaTime) * 14f;
        }
        else
        {
            GetComponent<TorveroAnimation>().movez = 0.0f;
        }
        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["gongji05"].time > gameObject.GetComponent<Animation>()["gongji05"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
        }
        // Hit window 0.7 to 0.85 s sits inside the lunge, with a long 2.5 × 1.5 × 4.2 box.
        if (((gameObject.GetComponent<Animation>()["gongji05"].time) > 0.7f) && ((gameObject.GetComponent<Animation>()["gongji05"].time) < 0.85f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 4.2f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 0f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    /// <summary>
    /// The 1.3× wind-up with tracking until 1.6 s gives way to full speed for a lunge from 1.65 to
    /// 1.95 s.
    /// </summary>
    private void attack6()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji06", 0.2f);
        if ((gameObject.GetComponent<Animation>()["gongji06"].time) < 1.6f)
        {
            GetComponent<TorveroAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["gongji06"].speed = 1.3f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji06"].speed = 1f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        if (((gameObject.GetComponent<Animation>()["gongji06"].time) > 1.65f) && ((gameObject.GetComponent<Animation>()["gongji06"].time) < 1.95f))
        {
            GetComponent<TorveroAnimation>().movez = (Time.deltaTime) * 14f;
        }
        else
        {
            GetComponent<TorveroAnimation>().movez = 0.0f;
        }
        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["gongji06"].time > gameObject.GetComponent<Animation>()["gongji06"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
        }
        // Largest regular hit box, 5.5 × 1.5 × 7.2, active from 1.75 to 1.95 s. The center is not
        // assigned here, so it stays at whatever the last move set, for example z −1.4 after
        // huixue.
        if (((gameObject.GetComponent<Animation>()["gongji06"].time) > 1.75f) && ((gameObject.GetComponent<Animation>()["gongji06"].time) < 1.95f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(5.5f, 1.5f, 7.2f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    /// <summary>
    /// Guard stance with no movement. The hit box is forced off on every step.
    /// </summary>
    private void fangyu()
    {
        gameObject.GetComponent<Animation>().CrossFade("fangyu", 0.2f);
        gameObject.GetComponent<Animation>()["fangyu"].speed = 0.8f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        GetComponent<TorveroAnimation>().movez = 0.0f;
        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["fangyu"].time > gameObject.GetComponent<Animation>()["fangyu"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
        }
        // Runs after the end test, so the collider is off on every step of this move regardless of
        // clip time.
        wuqi.GetComponent<BoxCollider>().enabled = false;
        wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
    }

    /// <summary>
    /// Climb loop. It rises at 2.5 per second of step time with no forward motion and replays the
    /// paqiang clip until five plays are done.
    /// </summary>
    private void paqiang1()
    {
        gameObject.GetComponent<Animation>().CrossFade("paqiang", 0.2f);
        GetComponent<TorveroAnimation>().movey = Time.deltaTime * 2.5f;
        GetComponent<TorveroAnimation>().movez = 0.0f;
        // Each time the clip nears its end, the count goes up. Below 5 the clip is rewound to 0.
        // At 5 the move switches to paqiang2. Starting from 0, the switch therefore comes after
        // the fifth play.
        if (gameObject.GetComponent<Animation>()["paqiang"].time > gameObject.GetComponent<Animation>()["paqiang"].length - 0.1f - fps.ccyanchi)
        {
            paqiangnum++;
            if (paqiangnum < 5f)
            {
                gameObject.GetComponent<Animation>()["paqiang"].time = 0.0f;
            }
            else
            {
                // kaichangover is raised here on leaving the loop, and paqiang2 and tiaoyue raise
                // it again when they end.
                gameObject.GetComponent<TorveroCaozuo>().kaichangover = true;
                state = Hero_Attack.paqiang2;
            }
        }
    }

    /// <summary>
    /// Climb-out that stays in the attack state and returns to idle itself at the end.
    /// </summary>
    private void paqiang2()
    {
        gameObject.GetComponent<Animation>().CrossFade("pajinqu", 0.1f);
        // Speed is fixed at 1 and does not use bingdongtime or shijianzanting, so freezing and
        // time-stop factors do not slow this clip.
        gameObject.GetComponent<Animation>()["pajinqu"].speed = 1f;
        // Phases are a slow rise (0 to 0.5 s), a strong push up and forward of 15 and 10 per
        // second (0.5 to 0.7 s) and a weaker push (0.7 to 0.8 s). After that the character falls
        // at 15 per second while drifting forward until the CharacterController reports grounded.
        if (((gameObject.GetComponent<Animation>()["pajinqu"].time) > 0f) && ((gameObject.GetComponent<Animation>()["pajinqu"].time) < 0.5f))
        {
            GetComponent<TorveroAnimation>().movez = 0.0f;
            GetComponent<TorveroAnimation>().movey = Time.deltaTime * 1f;
        }
        else
        {
            if ((gameObject.GetComponent<Animation>()["pajinqu"].time > 0.5f) && (gameObject.GetComponent<Animation>()["pajinqu"].time < 0.7f))
            {
                GetComponent<TorveroAnimation>().movez = Time.deltaTime * 10f;
                GetComponent<TorveroAnimation>().movey = Time.deltaTime * 15f;
            }
            else
            {
                if ((gameObject.GetComponent<Animation>()["pajinqu"].time > 0.7f) && (gameObject.GetComponent<Animation>()["pajinqu"].time < 0.8f))
                {
                    GetComponent<TorveroAnimation>().movez = Time.deltaTime * 5f;
                    GetComponent<TorveroAnimation>().movey = Time.deltaTime * 8f;
                }
                else
                {
                    // The grounded check only applies after 0.8 s. Earlier phases move the
                    // character regardless of ground contact.
                    if (!gameObject.GetComponent<CharacterController>().isGrounded)
                    {
                        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 15f;
                        GetComponent<TorveroAnimation>().movez = Time.deltaTime * 3f;
                    }
                    else
                    {
                        GetComponent<TorveroAnimation>().movey = 0.0f;
                        GetComponent<TorveroAnimation>().movez = 0.0f;
                    }
                }
            }
        }
        if (gameObject.GetComponent<Animation>()["pajinqu"].time > gameObject.GetComponent<Animation>()["pajinqu"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<TorveroCaozuo>().kaichangover = true;
            gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Scripted jump whose speed ignores both scaling factors, like paqiang2.
    /// </summary>
    private void tiaoyue()
    {
        gameObject.GetComponent<Animation>().CrossFade("tiaoyue", 0.2f);
        // The first 0.1 s of clip time plays at speed 0.1. That holds for about 1 s of real time
        // (0.1 / 0.1) before the jump starts.
        if ((gameObject.GetComponent<Animation>()["tiaoyue"].time) < 0.1f)
        {
            gameObject.GetComponent<Animation>()["tiaoyue"].speed = 0.1f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["tiaoyue"].speed = 1f;
        }
        // Motion by 0.1 s bands. Forward steps are 12, 8, 6, 4, 4 and 4 per second. Vertical steps
        // are +8, +6, +3, +2, then −6 and −12. After 0.7 s the character drops at 32 per second
        // until grounded.
        if (((gameObject.GetComponent<Animation>()["tiaoyue"].time) > 0f) && ((gameObject.GetComponent<Animation>()["tiaoyue"].time) < 0.1f))
        {
            GetComponent<TorveroAnimation>().movez = Time.deltaTime * 0.0f;
            GetComponent<TorveroAnimation>().movey = Time.deltaTime * 0.0f;
        }
        else
        {
            if (((gameObject.GetComponent<Animation>()["tiaoyue"].time) > 0.1f) && ((gameObject.GetComponent<Animation>()["tiaoyue"].time) < 0.2f))
            {
                GetComponent<TorveroAnimation>().movez = Time.deltaTime * 12f;
                GetComponent<TorveroAnimation>().movey = Time.deltaTime * 8f;
            }
            else
            {
                if (((gameObject.GetComponent<Animation>()["tiaoyue"].time) > 0.2f) && ((gameObject.GetComponent<Animation>()["tiaoyue"].time) < 0.3f))
                {
                    GetComponent<TorveroAnimation>().movez = Time.deltaTime * 8f;
                    GetComponent<TorveroAnimation>().movey = Time.deltaTime * 6f;
                }
                else
                {
                    if (((gameObject.GetComponent<Animation>()["tiaoyue"].time) > 0.3f) && ((gameObject.GetComponent<Animation>()["tiaoyue"].time) < 0.4f))
                    {
                        GetComponent<TorveroAnimation>().movez = Time.deltaTime * 6f;
                        GetComponent<TorveroAnimation>().movey = Time.deltaTime * 3f;
                    }
                    else
                    {
                        if (((gameObject.GetComponent<Animation>()["tiaoyue"].time) > 0.4f) && ((gameObject.GetComponent<Animation>()["tiaoyue"].time) < 0.5f))
                        {
                            GetComponent<TorveroAnimation>().movez = Time.deltaTime * 4f;
                            GetComponent<TorveroAnimation>().movey = Time.deltaTime * 2f;
                        }
                        else
                        {
                            if ((gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.5f) && (gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.6f))
                            {
                                GetComponent<TorveroAnimation>().movez = Time.deltaTime * 4f;
                                GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 6f;
                            }
                            else
                            {
                                if ((gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.6f) && (gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.7f))
                                {
                                    GetComponent<TorveroAnimation>().movez = Time.deltaTime * 4f;
                                    GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 12f;
                                }
                                else
                                {
                                    if (!gameObject.GetComponent<CharacterController>().isGrounded)
                                    {
                                        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 32f;
                                        GetComponent<TorveroAnimation>().movez = Time.deltaTime * 2f;
                                    }
                                    else
                                    {
                                        GetComponent<TorveroAnimation>().movey = 0.0f;
                                        GetComponent<TorveroAnimation>().movez = 0.0f;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // kaichangover is raised again on leaving, then the character returns to idle.
        if (gameObject.GetComponent<Animation>()["tiaoyue"].time > gameObject.GetComponent<Animation>()["tiaoyue"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<TorveroCaozuo>().kaichangover = true;
            gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Counter move. It faces TorveroAnimation.target through Lookat_Target for the first 0.5 s,
    /// strikes from 0.65 to 0.85 s, then chains into a follow-up.
    /// </summary>
    private void fangfan()
    {
        gameObject.GetComponent<Animation>().CrossFade("fangfan", 0.2f);
        if ((gameObject.GetComponent<Animation>()["fangfan"].time) < 0.5f)
        {
            Lookat_Target();
        }
        gameObject.GetComponent<Animation>()["fangfan"].speed = 1.1f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        GetComponent<TorveroAnimation>().movez = 0.0f;
        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5f;
        // The 1.25 s margin makes the chain fire well before the clip ends, so the tail of fangfan
        // is never played.
        if (gameObject.GetComponent<Animation>()["fangfan"].time > gameObject.GetComponent<Animation>()["fangfan"].length - 1.25f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // Random.Range(0, 10) returns 0 to 9, so values 0 to 5 (6 in 10) pick attack2_3 at 0.5
            // s, and the other 4 in 10 pick attack1 at 0.1 s. This runs before the hit-window test
            // below, which still reads fangfan's time on this step.
            if (Random.Range(0, 10) < 6)
            {
                state = Hero_Attack.attack2_3;
                gameObject.GetComponent<Animation>()["gongji02_5"].time = 0.5f;
            }
            else
            {
                state = Hero_Attack.attack1;
                gameObject.GetComponent<Animation>()["gongji01"].time = 0.1f;
            }
        }
        if (((gameObject.GetComponent<Animation>()["fangfan"].time) > 0.65f) && ((gameObject.GetComponent<Animation>()["fangfan"].time) < 0.85f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 2.5f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 0f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    /// <summary>
    /// Sideways dodge that keeps tracking through zhuan every step. FixedUpdate leaves movex alone
    /// for this move so the sidestep can be applied.
    /// </summary>
    private void duoshan_zuo()
    {
        gameObject.GetComponent<Animation>().CrossFade("duoshan_zuo", 0.2f);
        GetComponent<TorveroAnimation>().zhuan();
        gameObject.GetComponent<Animation>()["duoshan_zuo"].speed = 1f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        if (((gameObject.GetComponent<Animation>()["duoshan_zuo"].time) > 0.15f) && ((gameObject.GetComponent<Animation>()["duoshan_zuo"].time) < 0.4f))
        {
            // Sideways step of 18 per second, further multiplied by shijianzanting, from 0.15 to
            // 0.4 s. At a 0.02 s step with both factors 1 that is 0.36 per step.
            GetComponent<TorveroAnimation>().movex = (Time.deltaTime) * 18f * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<TorveroAnimation>().movex = 0.0f;
        }
        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5f;
        GetComponent<TorveroAnimation>().movez = 0.0f;
        // Follow-up choice 0.26 s before the end depends on TorveroCaozuo.zhonglei. Values 5 and
        // 50 chain into attack1 or attack3, each with a 5-in-10 chance. Any other value returns to
        // idle.
        if (gameObject.GetComponent<Animation>()["duoshan_zuo"].time > gameObject.GetComponent<Animation>()["duoshan_zuo"].length - 0.26f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // For zhonglei 5 the follow-up starts earlier in its clip (attack1 at 0.05 s, attack3
            // at 0.5 s) than for 50 (0.1 s and 0.9 s).
            if (gameObject.GetComponent<TorveroCaozuo>().zhonglei == 5)
            {
                if (Random.Range(0, 10) < 5)
                {
                    state = Hero_Attack.attack1;
                    gameObject.GetComponent<Animation>()["gongji01"].time = 0.05f;
                }
                else
                {
                    state = Hero_Attack.attack3;
                    gameObject.GetComponent<Animation>()["gongji03"].time = 0.5f;
                }
            }
            else
            {
                if (gameObject.GetComponent<TorveroCaozuo>().zhonglei == 50)
                {
                    if (Random.Range(0, 10) < 5)
                    {
                        state = Hero_Attack.attack1;
                        gameObject.GetComponent<Animation>()["gongji01"].time = 0.1f;
                    }
                    else
                    {
                        state = Hero_Attack.attack3;
                        gameObject.GetComponent<Animation>()["gongji03"].time = 0.9f;
                    }
                }
                else
                {
                    gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
                }
            }
        }
    }

    /// <summary>
    /// Mirror of duoshan_zuo with a negative movex of 15 per second, a 0.25 s end margin and
    /// different odds for zhonglei 5.
    /// </summary>
    private void duoshan_you()
    {
        gameObject.GetComponent<Animation>().CrossFade("duoshan_you", 0.2f);
        GetComponent<TorveroAnimation>().zhuan();
        gameObject.GetComponent<Animation>()["duoshan_you"].speed = 1f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        if (((gameObject.GetComponent<Animation>()["duoshan_you"].time) > 0.15f) && ((gameObject.GetComponent<Animation>()["duoshan_you"].time) < 0.4f))
        {
            GetComponent<TorveroAnimation>().movex = (Time.deltaTime) * -15f * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<TorveroAnimation>().movex = 0.0f;
        }
        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5f;
        GetComponent<TorveroAnimation>().movez = 0.0f;
        // For zhonglei 5, Random.Range(0, 10) < 3 gives attack1 3 times in 10 and attack3 7 times
        // in 10. zhonglei 50 keeps the even split. Any other value returns to idle.
        if (gameObject.GetComponent<Animation>()["duoshan_you"].time > gameObject.GetComponent<Animation>()["duoshan_you"].length - 0.25f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            if (gameObject.GetComponent<TorveroCaozuo>().zhonglei == 5)
            {
                if (Random.Range(0, 10) < 3)
                {
                    state = Hero_Attack.attack1;
                    gameObject.GetComponent<Animation>()["gongji01"].time = 0.05f;
                }
                else
                {
                    state = Hero_Attack.attack3;
                    gameObject.GetComponent<Animation>()["gongji03"].time = 0.5f;
                }
            }
            else
            {
                if (gameObject.GetComponent<TorveroCaozuo>().zhonglei == 50)
                {
                    if (Random.Range(0, 10) < 5)
                    {
                        state = Hero_Attack.attack1;
                        gameObject.GetComponent<Animation>()["gongji01"].time = 0.1f;
                    }
                    else
                    {
                        state = Hero_Attack.attack3;
                        gameObject.GetComponent<Animation>()["gongji03"].time = 0.9f;
                    }
                }
                else
                {
                    gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
                }
            }
        }
    }

    /// <summary>
    /// Stationary summon on the shared zhaohuan clip at 0.65 speed, tracking through zhuan the
    /// whole time.
    /// </summary>
    private void zhaohuan1()
    {
        gameObject.GetComponent<Animation>().CrossFade("zhaohuan", 0.2f);
        GetComponent<TorveroAnimation>().zhuan();
        gameObject.GetComponent<Animation>()["zhaohuan"].speed = 0.65f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        GetComponent<TorveroAnimation>().movex = 0.0f;
        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5f;
        GetComponent<TorveroAnimation>().movez = 0.0f;
        if (gameObject.GetComponent<Animation>()["zhaohuan"].time > gameObject.GetComponent<Animation>()["zhaohuan"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Like zhaohuan1 but plays the mubei clip at 0.7 speed.
    /// </summary>
    private void zhaohuan2()
    {
        gameObject.GetComponent<Animation>().CrossFade("mubei", 0.2f);
        GetComponent<TorveroAnimation>().zhuan();
        gameObject.GetComponent<Animation>()["mubei"].speed = 0.7f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        GetComponent<TorveroAnimation>().movex = 0.0f;
        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5f;
        GetComponent<TorveroAnimation>().movez = 0.0f;
        if (gameObject.GetComponent<Animation>()["mubei"].time > gameObject.GetComponent<Animation>()["mubei"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Backward air flip on the kongzhongzhengtuo clip, followed by a chained attack chosen by
    /// zhonglei.
    /// </summary>
    private void houkongfan()
    {
        gameObject.GetComponent<Animation>().CrossFade("kongzhongzhengtuo", 0.2f);
        if ((gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time) < 0.2f)
        {
            GetComponent<TorveroAnimation>().zhuan();
        }
        // Sinks slowly at 2 per second for the first 0.8 s, then at 6 per second.
        if (((gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time) > 0f) && ((gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time) < 0.8f))
        {
            GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 2f;
        }
        else
        {
            GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 6f;
        }
        // Moves backward at 13 per second for the first 0.85 s. Both branches set the same 1.3
        // speed, so only movez differs.
        if (((gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time) > 0f) && ((gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time) < 0.85f))
        {
            GetComponent<TorveroAnimation>().movez = (Time.deltaTime) * -13f;
            gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].speed = 1.3f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<TorveroAnimation>().movez = 0.0f;
            gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].speed = 1.3f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        // Chains 0.66 s before the clip ends. Only zhonglei 5 and 50 chain. Any other value goes
        // to idle.
        if (gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].length - 0.66f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            if (gameObject.GetComponent<TorveroCaozuo>().zhonglei == 5)
            {
                // With 6 in 10 odds the choice depends on TorveroHit.life. Below 800 it picks
                // attack3 at 0.5 s, otherwise attack2_3 at 0.5 s. The remaining 4 in 10 pick
                // attack4 at 0.66 s.
                if (Random.Range(0, 10) < 6)
                {
                    if (gameObject.GetComponent<TorveroHit>().life < 800f)
                    {
                        state = Hero_Attack.attack3;
                        gameObject.GetComponent<Animation>()["gongji03"].time = 0.5f;
                    }
                    else
                    {
                        state = Hero_Attack.attack2_3;
                        gameObject.GetComponent<Animation>()["gongji02_5"].time = 0.5f;
                    }
                }
                else
                {
                    state = Hero_Attack.attack4;
                    gameObject.GetComponent<Animation>()["gongji04"].time = 0.66f;
                }
            }
            else
            {
                // zhonglei 50 always follows up with attack4 from 0.66 s.
                if (gameObject.GetComponent<TorveroCaozuo>().zhonglei == 50)
                {
                    state = Hero_Attack.attack4;
                    gameObject.GetComponent<Animation>()["gongji04"].time = 0.66f;
                }
                else
                {
                    gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
                }
            }
        }
    }

    /// <summary>
    /// Forward leap toward huixuetarget that ends by switching straight into huixue without seeding
    /// that clip's time.
    /// </summary>
    private void qiankongfan()
    {
        gameObject.GetComponent<Animation>().CrossFade("qiankongfan", 0.2f);
        // Faces huixuetarget for the first 0.35 s, with only the yaw kept.
        if ((gameObject.GetComponent<Animation>()["qiankongfan"].time) < 0.35f)
        {
            gameObject.transform.LookAt(huixuetarget.transform);
            gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0f);
        }
        gameObject.GetComponent<Animation>()["qiankongfan"].speed = 1.15f * gameObject.GetComponent<TorveroAnimation>().bingdongtime * zhuangtai.shijianzanting;
        if (((gameObject.GetComponent<Animation>()["qiankongfan"].time) > 0f) && ((gameObject.GetComponent<Animation>()["qiankongfan"].time) < 0.8f))
        {
            GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 1f;
        }
        else
        {
            GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5f;
        }
        if (((gameObject.GetComponent<Animation>()["qiankongfan"].time) > 0f) && ((gameObject.GetComponent<Animation>()["qiankongfan"].time) < 0.58f))
        {
            // Moves the transform directly instead of through movez, covering deltaTime × 3 of the
            // remaining gap each step. At 0.02 s that is 6 %, so a 10-unit gap shrinks by 0.6 on
            // the first step.
            gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, huixuetarget.transform.position, Time.deltaTime * 3);
        }
        else
        {
            GetComponent<TorveroAnimation>().movez = 0.0f;
        }
        // Switches to huixue 0.3 s before the end while staying in the attack state. huixue then
        // plays from wherever its clip time already stands.
        if (gameObject.GetComponent<Animation>()["qiankongfan"].time > gameObject.GetComponent<Animation>()["qiankongfan"].length - 0.3f - fps.ccyanchi)
        {
            state = Hero_Attack.huixue;
        }
    }

    /// <summary>
    /// Faces TorveroAnimation.target, not TorveroCaozuo.target as the chain stages do. Only the yaw is
    /// kept.
    /// </summary>
    private void Lookat_Target()
    {
        gameObject.transform.LookAt(gameObject.GetComponent<TorveroAnimation>().target);
        gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0f);
    }
}
