/*
 * Runs the attack moves for the character whose motion YaoluAnimation handles. Each physics step
 * it disables and shrinks the wuqi box collider whenever YaoluAnimation is not in attack; only in
 * attack does it dispatch on its own Hero_Attack substate. Moves either open collider windows from
 * their own counters, spin xuanzhuanmodel at the shared speed field, or follow an Animation clip
 * while writing movez and movey, which YaoluAnimation turns into motion. Clip moves and the
 * winding-down spins end by setting YaoluAnimation back to idle, and the climb and jump moves also
 * set YaoluCaozuo.kaichangover.
 */
using UnityEngine;

public class YaoluAttack : MonoBehaviour
{
    /// <summary>
    /// Substate for AttackUpdate. Start sets attack1, paqiang1 switches itself to paqiang2, and
    /// none has no handler, so nothing runs for it.
    /// </summary>
    public enum Hero_Attack
    {
        attack1,//攻击1
        attack2,//攻击2
        attack3,//攻击3
        attack4,//螺旋攻击开始
        attack5,// 攻击5螺旋型   
        attack6,// 攻击6
        attack7,// 攻击7
        attack8,// attack8
        fangyu,// fangyu
        paqiang1,
        paqiang2,
        tiaoyue, none,
    }
    public Hero_Attack state;//运动目标的当前状态
    public GameObject wuqi;
    public float attack1time;//攻击1
    public float attack2time;//攻击2
    /// <summary>
    /// Drives attack2's on/off cycle at five times real time.
    /// </summary>
    float pengzhuangtimejiangge;//攻击2间隔
    public float attack3attacktime;//攻击3
    public float attack3time;//攻击3
    public float attack4time;//螺旋攻击
    public GameObject xuanzhuanmodel;//旋转的模型
    public float attack5time;//攻击5
    /// <summary>
    /// Picks the spin direction in attack7 and attack8.
    /// </summary>
    public bool fan;
    /// <summary>
    /// Counts completed plays of the paqiang clip; nothing here resets it.
    /// </summary>
    public float paqiangnum;
    /// <summary>
    /// Spin rate in degrees per second, shared by attack4, attack5, attack7 and attack8. Switching
    /// moves therefore keeps the last rate, and it starts at 1.
    /// </summary>
    float speed = 1;
    public float xuanzhuanspeed = 1.1f;
    private void Start()
    {
        // The substate begins as attack1 when the component starts.
        state = Hero_Attack.attack1;
    }
    private void FixedUpdate()
    {
        // Runs before the early returns, so the weapon collider is off whenever the character is
        // not attacking, even when the checks below return.
        if (this.gameObject.GetComponent<YaoluAnimation>().state != YaoluAnimation.Hero_State.attack)
        {
            wuqi.GetComponent<BoxCollider>().size = new Vector3(10, 10, 1f);
            wuqi.GetComponent<BoxCollider>().enabled = false;
        }
        if (this.gameObject.GetComponent<YaoluAnimation>().state == YaoluAnimation.Hero_State.hit)
        {
            // 消除死亡bug，死亡后停止攻击造成bug
            return;
        }
        // A bingdongtime equal to 0.1 pauses every move, and no move counter advances during that
        // time.
        if (this.gameObject.GetComponent<YaoluAnimation>().bingdongtime == 0.1f)
        {
            return;
        }


        AttackUpdate();

    }
    void AttackUpdate()
    {
        // Dispatch happens only in attack state, so the counters of moves not running keep their
        // values between attacks.
        if (this.gameObject.GetComponent<YaoluAnimation>().state == YaoluAnimation.Hero_State.attack)
        {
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
            }

        }
    }
    void attack1()
    {

        // At 1.58× real time, the 2 to 2.3 window is open from about 1.27 s to 1.46 s and the
        // cycle restarts after about 1.9 s. The move repeats until something else changes the
        // state.
        attack1time += Time.deltaTime * 1.58f;
        if (attack1time > 2f && attack1time < 2.3f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(11, 11, 5.8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(5f, 5f, 1f);
        }
        if (attack1time > 3)
        {
            attack1time = 0;
            return;
        }


    }
    void attack2()
    {
        // attack2time wraps every 11 s, but nothing in this file reads it.
        attack2time += Time.deltaTime;
        if (attack2time > 11)
        {
            attack2time = 0;
        }
        // Each 0 to 2 cycle lasts 0.4 s: 0.2 s with a small disabled collider, then 0.2 s enabled
        // at 15 × 15. A value of exactly 1 or 2 matches no branch and leaves the collider as it
        // was.
        pengzhuangtimejiangge += Time.deltaTime * 5;
        if (pengzhuangtimejiangge > 0 && pengzhuangtimejiangge < 1)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(5f, 5f, 1f);
        }
        else if (pengzhuangtimejiangge > 1 && pengzhuangtimejiangge < 2)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(15, 15, 1f);
        }
        else if (pengzhuangtimejiangge > 2)
        {
            pengzhuangtimejiangge = 0;
        }
    }
    void attack3()
    {

        // Climbs at double speed and snaps back to 0.1 past 0.5; nothing else here reads it.
        attack3attacktime += Time.deltaTime * 2;
        if (attack3attacktime > 0.5f)
        {
            attack3attacktime = 0.1f;
        }
        // Unlike attack1, this counter uses real time, giving a 2 to 2.3 s hit window in a 3 s
        // cycle.
        attack3time += Time.deltaTime;
        if (attack3time > 2f && attack3time < 2.3f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(8.8f, 8.8f, 1.8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(5f, 5f, 1f);
        }
        if (attack3time > 3)
        {
            attack3time = 0;
            return;
        }

    }
    void attack4()
    {
        // Below 1 the counter gains 0.3 per second (about 3.3 s) with the spin held at 0. From 1
        // to 20 it gains 0.6 per second, about 31.7 s of spinning.
        if (attack4time < 1)
        {
            attack4time += Time.deltaTime * 0.3f;
        }
        else
        {
            attack4time += Time.deltaTime * 0.6f;
        }
        // Checked before the spin update. The move ends only once the counter passes 21 and the
        // decaying speed is 1 or less; it then resets the counter and sends YaoluAnimation to
        // idle.
        if (attack4time > 21 && speed <= 1)
        {
            attack4time = 0;
            this.gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.idle;
        }

        if (attack4time < 1 && attack4time > 0)
        {
            speed = 0;
        }
        else if (attack4time < 20)
        {
            // zhuangtai.hard picks the ramp: up to 3 gives +2 per second toward 30, 4 or 5 gives
            // +3 toward 40, and higher gives +4 toward 50. The cap is tested before adding, so
            // speed can pass it by one step's increment.
            if (zhuangtai.hard <= 3)
            {
                if (speed < 30)
                {
                    speed += Time.deltaTime * 2;
                }
            }
            else if (zhuangtai.hard == 4 || zhuangtai.hard == 5)
            {
                if (speed < 40)
                {
                    speed += Time.deltaTime * 3;
                }
            }
            else
            {
                if (speed < 50)
                {
                    speed += Time.deltaTime * 4;
                }
            }
            xuanzhuanmodel.transform.localEulerAngles += new Vector3(0, 0, Time.deltaTime * speed);
        }
        else if (attack4time >= 20)
        {
            // Each step removes the fraction Time.deltaTime × 0.2 of the speed. At a 0.02 s step
            // that is 0.4%, so 30 falls to 1 after roughly 850 steps, about 17 s.
            speed = Mathf.Lerp(speed, 0, Time.deltaTime * 0.2f);
            xuanzhuanmodel.transform.localEulerAngles += new Vector3(0, 0, Time.deltaTime * speed);//旋转
        }
    }
    void attack5()
    {
        // Same shape as attack4, but after 1 the counter runs at 0.7 per second. The ramps are
        // steeper: +30 toward 80, +40 toward 110 and +50 toward 140, by zhuangtai.hard.
        if (attack5time < 1)
        {
            attack5time += Time.deltaTime * 0.3f;
        }
        else
        {
            attack5time += Time.deltaTime * 0.7f;
        }

        if (attack5time > 21 && speed <= 1)
        {
            attack5time = 0;
            this.gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.idle;
        }
        if (attack5time < 1 && attack5time > 0)
        {
            speed = 0;
        }
        else if (attack5time < 20)
        {
            if (zhuangtai.hard <= 3)
            {
                if (speed < 80)
                {
                    speed += Time.deltaTime * 30;
                }
            }
            else if (zhuangtai.hard == 4 || zhuangtai.hard == 5)
            {
                if (speed < 110)
                {
                    speed += Time.deltaTime * 40;
                }
            }
            else
            {
                if (speed < 140)
                {
                    speed += Time.deltaTime * 50;
                }
            }
            xuanzhuanmodel.transform.localEulerAngles += new Vector3(0, 0, Time.deltaTime * speed);
        }
        else if (attack5time >= 20)
        {
            // Factor 0.5 makes the spin fade 2.5× faster than attack4. At a 0.02 s step, 80 falls
            // to 1 in about 436 steps, under 9 s.
            speed = Mathf.Lerp(speed, 0, Time.deltaTime * 0.5f);
            xuanzhuanmodel.transform.localEulerAngles += new Vector3(0, 0, Time.deltaTime * speed);//旋转
        }
    }
    void attack6()
    {
        // CrossFade is called every step. The first 0.3 s of clip time plays at 0.7 × bingdongtime
        // while turning toward the target, then at full bingdongtime without turning.
        GetComponent<Animation>().CrossFade("gongji06", 0.2f);
        if (GetComponent<Animation>()["gongji06"].time < 0.3f)
        {
            GetComponent<YaoluAnimation>().zhuan();
            GetComponent<Animation>()["gongji06"].speed = 0.7f * this.gameObject.GetComponent<YaoluAnimation>().bingdongtime;
        }
        else
        {
            GetComponent<Animation>()["gongji06"].speed = 1f * this.gameObject.GetComponent<YaoluAnimation>().bingdongtime;
        }

        if (GetComponent<Animation>()["gongji06"].time > 0.3f && GetComponent<Animation>()["gongji06"].time < 0.45f)
        {
            // Between 0.3 and 0.45 clip seconds the body lunges. At a 0.02 s step, movez is 1.08,
            // and YaoluAnimation turns that into 1.08 × 600 × 0.02 × 0.3 ≈ 3.9 units per step.
            GetComponent<YaoluAnimation>().movez = Time.deltaTime * 54;
        }
        else
        {
            GetComponent<YaoluAnimation>().movez = 0;
        }
        // A constant downward movey is sent throughout the move.
        GetComponent<YaoluAnimation>().movey = -Time.deltaTime * 5;
        //播放的动画长度

        if (GetComponent<Animation>()["gongji06"].time > GetComponent<Animation>()["gongji06"].length - 0.1f - fps.ccyanchi)
        {
            // The clip counts as finished 0.1 s plus fps.ccyanchi before its end; the collider is
            // disabled and the character returns to idle.
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.idle;
        }
        // The hit window matches the lunge window, so the collider is active only while moving
        // forward.
        if(GetComponent<Animation>()["gongji06"].time > 0.3f && GetComponent<Animation>()["gongji06"].time<0.45f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
        }
    }
    void attack7()
    {
        //非常具有欺骗性
        attack4time += Time.deltaTime * 0.6f;
        // Shares attack4time with attack4 and attack8. Past 20 it wraps to 1, not 0, so after the
        // first pass the spin never pauses or winds down, and the move has no exit of its own.
        if (attack4time > 20)
        {
            attack4time = 1;

        }
        if (attack4time < 1 && attack4time > 0)
        {

        }
        else if (attack4time < 20)
        {
            // Speed grows at 20 per second until about 30, then holds. fan picks the sign and
            // xuanzhuanspeed scales the rate.
            if (speed < 30)
            {
                speed += Time.deltaTime * 20;
            }
            if (fan == false)
            {
                xuanzhuanmodel.transform.localEulerAngles += new Vector3(0, 0, Time.deltaTime * speed * xuanzhuanspeed);//旋转
            }
            else
            {
                xuanzhuanmodel.transform.localEulerAngles -= new Vector3(0, 0, Time.deltaTime * speed * xuanzhuanspeed);//旋转
            }
        }

    }
    void attack8()
    {
        //非常具有欺骗性
        attack4time += Time.deltaTime * 0.6f;
        // Same as attack7, with a fixed 1.1 in place of xuanzhuanspeed.
        if (attack4time > 20)
        {
            attack4time = 1;

        }
        if (attack4time < 1 && attack4time > 0)
        {

        }
        else if (attack4time < 20)
        {
            if (speed < 30)
            {
                speed += Time.deltaTime * 20;
            }
            if (fan == false)
            {
                xuanzhuanmodel.transform.localEulerAngles += new Vector3(0, 0, Time.deltaTime * speed * 1.1f);//旋转
            }
            else
            {
                xuanzhuanmodel.transform.localEulerAngles -= new Vector3(0, 0, Time.deltaTime * speed * 1.1f);//旋转
            }
        }

    }
    void fangyu()
    {
        // Loops fangyu_xunhuan at bingdongtime speed with no forward motion. This move never
        // enables the collider, and it returns to idle near the clip end.
        GetComponent<Animation>().CrossFade("fangyu_xunhuan", 0.2f);
        GetComponent<Animation>()["fangyu_xunhuan"].speed = 1f * this.gameObject.GetComponent<YaoluAnimation>().bingdongtime;
        GetComponent<YaoluAnimation>().movez = 0;
        GetComponent<YaoluAnimation>().movey = -Time.deltaTime * 5;

        if (GetComponent<Animation>()["fangyu_xunhuan"].time > GetComponent<Animation>()["fangyu_xunhuan"].length - 0.1f - fps.ccyanchi)
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            this.gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.idle;
        }
        wuqi.GetComponent<BoxCollider>().enabled = false;
        wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1, 1);
    }

    void paqiang1()
    {
        GetComponent<Animation>().CrossFade("paqiang", 0.2f);
        if (GetComponent<Animation>()["paqiang"].time < 1.1f)
        {

        }
        // Lifts the body by Time.deltaTime × 2.5 per step; YaoluAnimation follows movey in attack
        // state even when airborne.
        GetComponent<YaoluAnimation>().movey = Time.deltaTime * 2.5f;
        GetComponent<YaoluAnimation>().movez = 0;

        if (GetComponent<Animation>()["paqiang"].time > GetComponent<Animation>()["paqiang"].length - 0.1f - fps.ccyanchi)
        {

            // Below 5 the clip is rewound. With paqiangnum starting at 0, it plays five times
            // before kaichangover is set and paqiang2 takes over.
            paqiangnum++;
            if (paqiangnum < 5)
            {
                GetComponent<Animation>()["paqiang"].time = 0;
            }
            else
            {

                this.gameObject.GetComponent<YaoluCaozuo>().kaichangover = true;
                state = Hero_Attack.paqiang2;
            }
        }
    }
    void paqiang2()
    {
        // Plays pajinqu once at normal speed, shaping the climb by clip time: a slow rise until
        // 0.5, a forward and upward push until 0.7, a weaker push until 0.8, then a fall of -15 ×
        // Time.deltaTime with slight forward drift until grounded, and no motion once grounded. An
        // exact boundary time falls through to a later branch.
        GetComponent<Animation>().CrossFade("pajinqu", 0.1f);
        GetComponent<Animation>()["pajinqu"].speed = 1f;
        if (GetComponent<Animation>()["pajinqu"].time < 1.1f)
        {

        }
        if (GetComponent<Animation>()["pajinqu"].time > 0 && GetComponent<Animation>()["pajinqu"].time < 0.5f)
        {
            GetComponent<YaoluAnimation>().movez = 0;
            GetComponent<YaoluAnimation>().movey = Time.deltaTime * 1;
        }
        else if (GetComponent<Animation>()["pajinqu"].time > 0.5f && GetComponent<Animation>()["pajinqu"].time < 0.7f)
        {
            GetComponent<YaoluAnimation>().movez = Time.deltaTime * 10;
            GetComponent<YaoluAnimation>().movey = Time.deltaTime * 15;
        }
        else if (GetComponent<Animation>()["pajinqu"].time > 0.7f && GetComponent<Animation>()["pajinqu"].time < 0.8f)
        {
            GetComponent<YaoluAnimation>().movez = Time.deltaTime * 5;
            GetComponent<YaoluAnimation>().movey = Time.deltaTime * 8;
        }
        else if (this.gameObject.GetComponent<CharacterController>().isGrounded == false)
        {
            GetComponent<YaoluAnimation>().movey = -Time.deltaTime * 15;
            GetComponent<YaoluAnimation>().movez = Time.deltaTime * 3;
        }
        else
        {
            GetComponent<YaoluAnimation>().movey = 0;
            GetComponent<YaoluAnimation>().movez = 0;
        }
        // At the clip end kaichangover is set again and YaoluAnimation goes to idle, while this
        // component's substate stays paqiang2.
        if (GetComponent<Animation>()["pajinqu"].time > GetComponent<Animation>()["pajinqu"].length - 0.1f - fps.ccyanchi)
        {

            this.gameObject.GetComponent<YaoluCaozuo>().kaichangover = true;
            this.gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.idle;
        }
    }
    void tiaoyue()
    {
        GetComponent<Animation>().CrossFade("tiaoyue", 0.2f);
        // The first 0.1 s of clip time plays at 0.1 speed, about a second of wind-up with no
        // motion, then the clip runs at normal speed.
        if (GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            GetComponent<Animation>()["tiaoyue"].speed = 0.1f;
        }
        else
        {
            GetComponent<Animation>()["tiaoyue"].speed = 1f;
        }
        // From 0.1 to 0.7 s the arc is piecewise. Forward steps are 12, 8, 6, 4, 4, 4 and vertical
        // steps are 8, 6, 3, 2, -6, -12, each times Time.deltaTime, so the body rises and then
        // drops. After 0.7 it falls at -32 with a forward drift of 2 until grounded.
        if (GetComponent<Animation>()["tiaoyue"].time > 0 && GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            GetComponent<YaoluAnimation>().movez = 0;
            GetComponent<YaoluAnimation>().movey = 0;
        }
        else if (GetComponent<Animation>()["tiaoyue"].time > 0.1f && GetComponent<Animation>()["tiaoyue"].time < 0.2f)
        {
            GetComponent<YaoluAnimation>().movez = Time.deltaTime * 12f;
            GetComponent<YaoluAnimation>().movey = Time.deltaTime * 8;
        }
        else if (GetComponent<Animation>()["tiaoyue"].time > 0.2f && GetComponent<Animation>()["tiaoyue"].time < 0.3f)
        {
            GetComponent<YaoluAnimation>().movez = Time.deltaTime * 8f;
            GetComponent<YaoluAnimation>().movey = Time.deltaTime * 6;
        }
        else if (GetComponent<Animation>()["tiaoyue"].time > 0.3f && GetComponent<Animation>()["tiaoyue"].time < 0.4f)
        {
            GetComponent<YaoluAnimation>().movez = Time.deltaTime * 6;
            GetComponent<YaoluAnimation>().movey = Time.deltaTime * 3;
        }
        else if (GetComponent<Animation>()["tiaoyue"].time > 0.4f && GetComponent<Animation>()["tiaoyue"].time < 0.5f)
        {
            GetComponent<YaoluAnimation>().movez = Time.deltaTime * 4;
            GetComponent<YaoluAnimation>().movey = Time.deltaTime * 2;
        }
        else if (GetComponent<Animation>()["tiaoyue"].time > 0.5f && GetComponent<Animation>()["tiaoyue"].time < 0.6f)
        {
            GetComponent<YaoluAnimation>().movez = Time.deltaTime * 4;
            GetComponent<YaoluAnimation>().movey = -Time.deltaTime * 6;
        }
        else if (GetComponent<Animation>()["tiaoyue"].time > 0.6f && GetComponent<Animation>()["tiaoyue"].time < 0.7f)
        {
            GetComponent<YaoluAnimation>().movez = Time.deltaTime * 4;
            GetComponent<YaoluAnimation>().movey = -Time.deltaTime * 12;
        }

        else if (this.gameObject.GetComponent<CharacterController>().isGrounded == false)
        {
            GetComponent<YaoluAnimation>().movey = -Time.deltaTime * 32;
            GetComponent<YaoluAnimation>().movez = Time.deltaTime * 2;
        }
        else
        {
            GetComponent<YaoluAnimation>().movey = 0;
            GetComponent<YaoluAnimation>().movez = 0;
        }
        // Like the other clip moves, it ends 0.1 s plus fps.ccyanchi early, sets kaichangover and
        // returns to idle.
        if (GetComponent<Animation>()["tiaoyue"].time > GetComponent<Animation>()["tiaoyue"].length - 0.1f - fps.ccyanchi)
        {

            this.gameObject.GetComponent<YaoluCaozuo>().kaichangover = true;
            this.gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.idle;
        }
    }
    void Lookat_Target()
    {
    }

}
