/*
 * Each physics step first resets or advances the attack timer and weapon collider from the
 * TaldenixAnimation state. It then skips all move logic while that state is hit or its
 * bingdongtime is exactly 0.1. Otherwise the state field picks one private move method, which
 * reads the current AnimationState time of its clip and writes the clip speed, movez, movey and
 * the weapon collider from it. Most clip speeds are scaled by bingdongtime and the static
 * zhuangtai.shijianzanting, and every end check is pulled earlier by the static fps.ccyanchi. The
 * paqiang1, paqiang2 and tiaoyue moves also set kaichangover on TaldenixCaozuo.
 */
using UnityEngine;

/// <summary>
/// Runs one combat move per physics step while TaldenixAnimation is in its attack state. Each move
/// plays its clip, sets per-step movez and movey from the clip time, and toggles the weapon
/// BoxCollider inside fixed time windows. It then hands control back by setting the
/// TaldenixAnimation state to idle, or by chaining to the next move.
/// </summary>
public class TaldenixAttack : MonoBehaviour
{
    /// <summary>
    /// Only attack4 (to attack5) and paqiang1 (to paqiang2) change this value from inside the
    /// class; every other move ends by setting the TaldenixAnimation state to idle instead.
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
        fangyu,
        paqiang1,
        paqiang2,
        tiaoyue,
        enter001,
        paqiangnew,
    }
    /// <summary>
    /// Public, and Start sets it to attack1; finishing a move does not reset it, so the next attack
    /// phase repeats the last selected move unless something changes this field.
    /// </summary>
    public Hero_Attack state;
    /// <summary>
    /// The BoxCollider on this object is enabled only inside each move's time windows and resized
    /// per move; FixedUpdate disables it on every step the animation state is not attack.
    /// </summary>
    public GameObject wuqi;
    /// <summary>
    /// Seconds spent in the current attack phase: it grows by Time.deltaTime each step, which is
    /// the fixed step inside FixedUpdate, and drops to 0 on any step the state is not attack.
    /// Nothing in this class reads it.
    /// </summary>
    public float gongjitime;

    /// <summary>
    /// Counts how often the paqiang clip reached its end inside paqiang1; nothing here resets it,
    /// so a later paqiang1 run that starts at 5 or more hands over to paqiang2 after a single play.
    /// </summary>
    public float paqiangnum;

    void Start()
    {
        state = Hero_Attack.attack1;
        // ClampForever holds each clip on its last frame instead of looping it, so the clip time
        // can reach the end thresholds that every move method checks.
        gameObject.GetComponent<Animation>().wrapMode=WrapMode.ClampForever;
    }

    void FixedUpdate()
    {
        // Outside the attack state the collider goes back to its default 1 by 1.5 by 1 size and is
        // turned off, and the timer restarts, so no enabled box is left behind when a move stops
        // early.
        if (gameObject.GetComponent<TaldenixAnimation>().state != TaldenixAnimation.Hero_State.attack)
        {
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1.5f, 1);
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gongjitime = 0;
        }
        else
        {
            gongjitime += Time.deltaTime;
        }
        // A hit state stops move updates for this step, leaving movez and movey at the last values
        // a move wrote; the block above has already disabled the collider.
        if (gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.hit)
        {
            return;
        }
        // The step is skipped only when bingdongtime equals 0.1 exactly; any other value,
        // including 0, still runs the move.
        if (gameObject.GetComponent<TaldenixAnimation>().bingdongtime == 0.1f)
        {
            return;
        }
        AttackUpdate();
    }
    private void AttackUpdate()
    {
        // Checked again here because FixedUpdate only excludes hit; any other non-attack state,
        // such as idle, reaches this method and does nothing.
        if (gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.attack)//如果在攻击动作播放期间
        {
            // There is no default branch, so a state value outside the listed cases runs nothing.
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
                case Hero_Attack.paqiangnew:
                    paqiangnew();
                    break;
            }
        }
    }
    /// <summary>
    /// While clip time is under 0.7, the clip runs at 1.3 times its base rate and zhuan() is called
    /// each step; after that the rate is 1. With bingdongtime 1, shijianzanting 1 and a 0.02 s
    /// step, the lunge window from 0.85 to 1.13 writes movez 12 × 0.02 = 0.24 per step, against
    /// 0.04 outside it.
    /// </summary>
    private void attack1()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji01"].time < 0.7f)
        {
            GetComponent<TaldenixAnimation>().zhuan();
            // The speed is the base rate times bingdongtime times shijianzanting. If either factor
            // is 0 the clip time stops, so no window or end check below moves on until that factor
            // changes.
            gameObject.GetComponent<Animation>()["gongji01"].speed = 1.3f * gameObject.GetComponent<TaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * gameObject.GetComponent<TaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        if (gameObject.GetComponent<Animation>()["gongji01"].time > 0.85f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.13f)
        {
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime * 12f * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime * 2f * zhuangtai.shijianzanting;
        }

        // A constant downward movey on every step; unlike movez, it is not scaled by
        // shijianzanting.
        GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 5f;//模型重力


        // End test: with a clip length of 1.5 and ccyanchi 0, the move ends once time passes 1.4,
        // so the last 0.1 s of the clip is not waited for; a larger ccyanchi ends the move sooner.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f - fps.ccyanchi)//如果一个动作播放完毕;
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
        }
        // This collider test runs after the end test, so its result sets the collider for this
        // step. The box is 1.8 by 1 both inside and outside the 0.9 to 1.1 window.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > 0.9f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.1f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1);
        }
    }
    /// <summary>
    /// Two strikes in one clip. zhuan() runs before 0.8 and again from 1.2 to 1.4. The first lunge,
    /// at 14 per second, spans 0.45 to 0.95, and the second, at 18 per second, spans 1.4 to 1.75.
    /// The collider opens from 0.65 to 0.85 and from 1.3 to 1.6, and movez is 0 outside the lunges.
    /// </summary>
    private void attack2()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
        gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * gameObject.GetComponent<TaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        if (gameObject.GetComponent<Animation>()["gongji02"].time < 0.8f || (gameObject.GetComponent<Animation>()["gongji02"].time > 1.2f && gameObject.GetComponent<Animation>()["gongji02"].time < 1.4f))
        {
            GetComponent<TaldenixAnimation>().zhuan();
        }
        GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["gongji02"].time > 0.45f && gameObject.GetComponent<Animation>()["gongji02"].time < 0.95f)
        {
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime * 14f * zhuangtai.shijianzanting;
        }
        else if (gameObject.GetComponent<Animation>()["gongji02"].time > 1.4f && gameObject.GetComponent<Animation>()["gongji02"].time < 1.75f)
        {
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime * 18f * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<TaldenixAnimation>().movez = 0;
        }
        // Unlike most moves, the collider is not disabled here; the collider block below still
        // runs this step, and the next FixedUpdate disables it once the state is idle.
        if (gameObject.GetComponent<Animation>()["gongji02"].time > gameObject.GetComponent<Animation>()["gongji02"].length - 0.1f - fps.ccyanchi)//如果一个动作播放完毕;
        {
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
        }
        if ((gameObject.GetComponent<Animation>()["gongji02"].time > 0.65f && gameObject.GetComponent<Animation>()["gongji02"].time < 0.85f) || (gameObject.GetComponent<Animation>()["gongji02"].time > 1.3f && gameObject.GetComponent<Animation>()["gongji02"].time < 1.6f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1);
        }
    }
    /// <summary>
    /// Both speed branches give the same rate, so the 1.3 split only decides how long zhuan() is
    /// called.
    /// </summary>
    private void attack3()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji03", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji03"].time < 1.3f)
        {
            GetComponent<TaldenixAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["gongji03"].speed = 1f * gameObject.GetComponent<TaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji03"].speed = 1f * gameObject.GetComponent<TaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }


        // movez stays 0 for the whole clip, and the collider is only touched at the end, where it
        // is disabled.
        GetComponent<TaldenixAnimation>().movez = 0;
        GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 5f;

        if (gameObject.GetComponent<Animation>()["gongji03"].time > gameObject.GetComponent<Animation>()["gongji03"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// The wind-up runs at 0.7 of the base rate until clip time 0.4, then at 0.9. The second movez
    /// phase starts at 0.75, a little before its collider window opens at 0.79.
    /// </summary>
    private void attack4()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji04", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji04"].time < 0.4f)
        {
            GetComponent<TaldenixAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["gongji04"].speed = 0.7f * gameObject.GetComponent<TaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji04"].speed = 0.9f * gameObject.GetComponent<TaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        if (gameObject.GetComponent<Animation>()["gongji04"].time > 0.45f && gameObject.GetComponent<Animation>()["gongji04"].time < 0.65f)
        {
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime * 12f * zhuangtai.shijianzanting;
        }
        else if (gameObject.GetComponent<Animation>()["gongji04"].time > 0.75f && gameObject.GetComponent<Animation>()["gongji04"].time < 0.95f)
        {
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime * 3f * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<TaldenixAnimation>().movez = 0;
        }
        GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 5f;
        // This sets no idle state: switching to attack5 keeps the TaldenixAnimation state at
        // attack, so the next step crossfades into gongji05 and chains the two clips.
        if (gameObject.GetComponent<Animation>()["gongji04"].time > gameObject.GetComponent<Animation>()["gongji04"].length - 0.1f - fps.ccyanchi)//如果一个动作播放完毕;
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.attack5;
        }
        // Inside both windows the box shrinks to 1.7 by 1; outside them it goes back to 1.8 by 1.
        if ((gameObject.GetComponent<Animation>()["gongji04"].time > 0.45f && gameObject.GetComponent<Animation>()["gongji04"].time < 0.65f) || (gameObject.GetComponent<Animation>()["gongji04"].time > 0.79f && gameObject.GetComponent<Animation>()["gongji04"].time < 0.95f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.7f, 1f, 1);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1);
        }
    }
    /// <summary>
    /// zhuan() runs only during the first 0.3 of clip time, and the rate stays at the base 1
    /// throughout. The lunge from 0.35 to 0.6 starts before the collider window from 0.45 to 0.65
    /// and stops just before that window closes.
    /// </summary>
    private void attack5()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji05", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji05"].time < 0.3f)
        {
            GetComponent<TaldenixAnimation>().zhuan();
        }
        gameObject.GetComponent<Animation>()["gongji05"].speed = 1f * gameObject.GetComponent<TaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        if (gameObject.GetComponent<Animation>()["gongji05"].time > 0.35f && gameObject.GetComponent<Animation>()["gongji05"].time < 0.6f)
        {
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime * 14f * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<TaldenixAnimation>().movez = 0;
        }
        GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["gongji05"].time > gameObject.GetComponent<Animation>()["gongji05"].length - 0.1f - fps.ccyanchi)//如果一个动作播放完毕;
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["gongji05"].time > 0.45f && gameObject.GetComponent<Animation>()["gongji05"].time < 0.65f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1);
        }
    }
    /// <summary>
    /// Short dash: between 0.3 and 0.45, movez is 54 per second, so a 0.02 s step at factor 1
    /// writes 1.08 per step. The collider is open over the same open interval, and the wind-up
    /// before 0.3 runs at 0.7 of the base rate.
    /// </summary>
    private void attack6()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji06", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji06"].time < 0.3f)
        {
            GetComponent<TaldenixAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["gongji06"].speed = 0.7f * gameObject.GetComponent<TaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji06"].speed = 1f * gameObject.GetComponent<TaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        if (gameObject.GetComponent<Animation>()["gongji06"].time > 0.3f && gameObject.GetComponent<Animation>()["gongji06"].time < 0.45f)
        {
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime * 54f * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<TaldenixAnimation>().movez = 0;
        }
        GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["gongji06"].time > gameObject.GetComponent<Animation>()["gongji06"].length - 0.1f - fps.ccyanchi)//如果一个动作播放完毕;
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["gongji06"].time > 0.3f && gameObject.GetComponent<Animation>()["gongji06"].time < 0.45f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1);
        }
    }
    /// <summary>
    /// Reuses the gongji01 clip at a flat rate of 1, since both branches match, and calls zhuan()
    /// before 1.0. It has movez phases from 1.0 to 1.4 (10 per second) and from 1.4 to 1.9 (4 per
    /// second), and a smaller 1.2 by 1.2 box between 1.0 and 1.3.
    /// </summary>
    private void attack7()
    {
        gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
        if (gameObject.GetComponent<Animation>()["gongji01"].time < 1f)
        {
            GetComponent<TaldenixAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * gameObject.GetComponent<TaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * gameObject.GetComponent<TaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        if (gameObject.GetComponent<Animation>()["gongji01"].time > 1f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.4f)
        {
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime * 10f * zhuangtai.shijianzanting;
        }
        else if (gameObject.GetComponent<Animation>()["gongji01"].time > 1.4f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.9f)
        {
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime * 4f * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<TaldenixAnimation>().movez = 0;
        }
        GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 5f;
        // Ends 0.9 s before the clip end rather than 0.1. With gongji01 of length L, the move
        // stops once time passes L − 0.9 − ccyanchi, so any part of the 1.4 to 1.9 phase beyond
        // that point is cut off.
        if (gameObject.GetComponent<Animation>()["gongji01"].time > gameObject.GetComponent<Animation>()["gongji01"].length - 0.9f - fps.ccyanchi)//如果一个动作播放完毕;
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["gongji01"].time > 1f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.3f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.2f, 1.2f, 1);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1);
        }
    }
    /// <summary>
    /// Plays at 0.7 of the base rate with movez 0 and only the downward movey. After the end check,
    /// the collider is disabled on every step and kept at the 1.8 by 1 size.
    /// </summary>
    private void fangyu()
    {
        gameObject.GetComponent<Animation>().CrossFade("fangyu_xunhuan", 0.2f);
        gameObject.GetComponent<Animation>()["fangyu_xunhuan"].speed = 0.7f * gameObject.GetComponent<TaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;//播放速度降低





        GetComponent<TaldenixAnimation>().movez = 0;
        GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["fangyu_xunhuan"].time > gameObject.GetComponent<Animation>()["fangyu_xunhuan"].length - 0.1f - fps.ccyanchi)//如果一个动作播放完毕;
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
        }
        wuqi.GetComponent<BoxCollider>().enabled = false;
        wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1);
    }
    /// <summary>
    /// Neither the speed nor zhuan() is set here. Because paqiangnew drives the same paqiang state,
    /// the clip runs at whatever speed was last set on it. movey is a positive 2.5 per second and
    /// movez is 0.
    /// </summary>
    private void paqiang1()
    {
        gameObject.GetComponent<Animation>().CrossFade("paqiang", 0.2f);
        if (gameObject.GetComponent<Animation>()["paqiang"].time < 1.1f)
        {
        }
        GetComponent<TaldenixAnimation>().movey = Time.deltaTime * 2.5f;




        GetComponent<TaldenixAnimation>().movez = 0;
        
        // Each time the clip nears its end the counter rises. Starting from 0, the clip rewinds at
        // counts 1 to 4 and hands over at 5, so it plays five times before kaichangover is set and
        // the state moves to paqiang2 without leaving the attack phase.
        if (gameObject.GetComponent<Animation>()["paqiang"].time > gameObject.GetComponent<Animation>()["paqiang"].length - 0.1f - fps.ccyanchi)//如果一个动作播放完毕;
        {
            paqiangnum++;
            if (paqiangnum < 5)
            {
                gameObject.GetComponent<Animation>()["paqiang"].time = 0;///1 - 4 循环
            }
            else
            {
                gameObject.GetComponent<TaldenixCaozuo>().kaichangover = true;//跑枪开场动作完成
                state = Hero_Attack.paqiang2;
            }
        }
    }
    private void paqiang2()
    {
        // The clip speed is a fixed 1, not scaled by bingdongtime or shijianzanting, and movez and
        // movey here are not scaled by shijianzanting either.
        gameObject.GetComponent<Animation>().CrossFade("pajinqu",0.1f);
        gameObject.GetComponent<Animation>()["pajinqu"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["pajinqu"].time < 1.1f)
        {
        }

        // Phases: movey 1 per second from 0 to 0.5, then 15 up with 10 forward to 0.7, then 8 up
        // with 5 forward to 0.8, then a 15 per second fall until the CharacterController reports
        // grounded. The intervals are open, so clip time of exactly 0, 0.5, 0.7 or 0.8 falls
        // through to the grounded test.
        if (gameObject.GetComponent<Animation>()["pajinqu"].time > 0f && gameObject.GetComponent<Animation>()["pajinqu"].time < 0.5f)
        {
            GetComponent<TaldenixAnimation>().movez = 0;
            GetComponent<TaldenixAnimation>().movey = Time.deltaTime * 1f;
        }
        else if (gameObject.GetComponent<Animation>()["pajinqu"].time > 0.5f && gameObject.GetComponent<Animation>()["pajinqu"].time < 0.7f)
        {
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime * 10f;
            GetComponent<TaldenixAnimation>().movey = Time.deltaTime * 15f;
        }
        else if (gameObject.GetComponent<Animation>()["pajinqu"].time > 0.7f && gameObject.GetComponent<Animation>()["pajinqu"].time < 0.8f)
        {
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime * 5f;
            GetComponent<TaldenixAnimation>().movey = Time.deltaTime * 8f;
        }
        else if(!gameObject.GetComponent<CharacterController>().isGrounded)
        {
            GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 15f;
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime * 0f;
        }
        else
        {
            GetComponent<TaldenixAnimation>().movey = 0;
            GetComponent<TaldenixAnimation>().movez = 0;
        }
        // Sets kaichangover again, after paqiang1 already did, and returns to idle; neither
        // paqiang1 nor paqiang2 touches the collider.
        if (gameObject.GetComponent<Animation>()["pajinqu"].time > gameObject.GetComponent<Animation>()["pajinqu"].length - 0.1f - fps.ccyanchi)//如果一个动作播放完毕;
        {
            gameObject.GetComponent<TaldenixCaozuo>().kaichangover = true;//跑枪开场动作完成
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// A rate of 0.1 while clip time is under 0.1 stretches that first 0.1 s of clip over roughly 1
    /// s of play. These speeds ignore bingdongtime and shijianzanting.
    /// </summary>
    private void tiaoyue()
    {
        gameObject.GetComponent<Animation>().CrossFade("tiaoyue", 0.2f);
        if (gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            gameObject.GetComponent<Animation>()["tiaoyue"].speed = 0.1f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["tiaoyue"].speed = 1f;
        }


        // Five 0.1-wide rising phases have movey falling from 8 to 2 per second, with movez
        // shrinking from 12 to 4. Two descending phases follow at 6 and 12 per second with movez
        // 4, then 32 down and 2 forward until grounded, and 0 once on the ground. Clip time of
        // exactly 0 or any 0.1 boundary falls through to the grounded test.
        if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0 && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            GetComponent<TaldenixAnimation>().movez = 0;
            GetComponent<TaldenixAnimation>().movey = 0;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.1f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.2f)
        {
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime * 12f;
            GetComponent<TaldenixAnimation>().movey = Time.deltaTime* 8f;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.2f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.3f)
        {
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime * 8f;
            GetComponent<TaldenixAnimation>().movey = Time.deltaTime * 6f;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.3f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.4f)
        {
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime * 6f;
            GetComponent<TaldenixAnimation>().movey = Time.deltaTime * 3f;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.4f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.5f)
        {
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime * 4f;
            GetComponent<TaldenixAnimation>().movey = Time.deltaTime * 2f;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.5f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.6f)
        {
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime * 4f;
            GetComponent<TaldenixAnimation>().movey = -Time.deltaTime*6f;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.6f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.7f)
        {
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime*4;
            GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 12;
        }
        else if (!gameObject.GetComponent<CharacterController>().isGrounded)
        {
            GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 32f;
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime * 2f;
        }
        else
        {
            GetComponent<TaldenixAnimation>().movey = 0;
            GetComponent<TaldenixAnimation>().movez = 0;
        }
        
            
        // Finishing tiaoyue sets the same kaichangover flag as paqiang1 and paqiang2 before
        // returning to idle.
        if (gameObject.GetComponent<Animation>()["tiaoyue"].time > gameObject.GetComponent<Animation>()["tiaoyue"].length - 0.1f - fps.ccyanchi)//如果一个动作播放完毕;
        {
            gameObject.GetComponent<TaldenixCaozuo>().kaichangover = true;//跑枪开场动作完成
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// A rate of 0.2 while clip time is under 0.1 means that, at factor 1, the first 0.1 s of clip
    /// takes about 0.5 s, with zhuan() called during it. movez is 2 per second from 0.3 to 0.55 and
    /// 5 per second from 0.55 to 1.2, and unlike the attacks it is not scaled by shijianzanting.
    /// </summary>
    private void enter001()
    {
        gameObject.GetComponent<Animation>().CrossFade("enter001", 0.2f);
        if (gameObject.GetComponent<Animation>()["enter001"].time < 0.1f)
        {
            GetComponent<TaldenixAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["enter001"].speed = 0.2f * gameObject.GetComponent<TaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["enter001"].speed = 1f * gameObject.GetComponent<TaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        if (gameObject.GetComponent<Animation>()["enter001"].time > 0.3f && gameObject.GetComponent<Animation>()["enter001"].time < 0.55f)
        {
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime * 2f ;
        }
        else if (gameObject.GetComponent<Animation>()["enter001"].time > 0.55f && gameObject.GetComponent<Animation>()["enter001"].time < 1.2f)
        {
            GetComponent<TaldenixAnimation>().movez = Time.deltaTime * 5f;
        }
        else
        {
            GetComponent<TaldenixAnimation>().movez = 0;
        }
        GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["enter001"].time > gameObject.GetComponent<Animation>()["enter001"].length - 0.1f - fps.ccyanchi)//如果一个动作播放完毕;
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Uses the same paqiang clip as paqiang1 but plays it once. It runs at a 0.2 rate for the
    /// first 0.1 s of clip and keeps no counter. Its end margin is 0.18 instead of 0.1, after which
    /// the state goes straight to idle without touching kaichangover.
    /// </summary>
    private void paqiangnew()
    {
        gameObject.GetComponent<Animation>().CrossFade("paqiang", 0.2f);
        if (gameObject.GetComponent<Animation>()["paqiang"].time < 0.1f)
        {
            gameObject.GetComponent<Animation>()["paqiang"].speed = 0.2f * gameObject.GetComponent<TaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["paqiang"].speed = 1f * gameObject.GetComponent<TaldenixAnimation>().bingdongtime * zhuangtai.shijianzanting;
        }

        GetComponent<TaldenixAnimation>().movez = 0;
        GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["paqiang"].time > gameObject.GetComponent<Animation>()["paqiang"].length - 0.18f - fps.ccyanchi)//如果一个动作播放完毕;
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
        }
    }
    void Lookat_Target()
    {
        
    }
}
