/*
 * Drives a fighter's reactions to being struck. The public Houzi methods start a reaction: they
 * set TaldenixAnimation.state to hit, rewind or offset the matching clip, and store a Hero_Hit
 * value in this component's state. The private methods each run one step of a reaction, scaling
 * movement by Time.deltaTime. They read the clip's AnimationState.time to choose playback speed
 * and the TaldenixAnimation movey/movez steps. Most of them leave the reaction once time passes
 * the clip length minus 0.1 and fps.ccyanchi, then hand control back through
 * TaldenixAnimation.state. Every starter except Houzihitdazhao sends the three component states
 * and the current y and z through NetMgr.Instance.Do_HitEnemy, unless it returned early.
 */
using UnityEngine;
using ralretix;

public partial class TaldenixHit : MonoBehaviour
{
    /// <summary>
    /// Stagger on clip beiji10 in three speed phases, with a backward push during the first 0.55 s
    /// and a death check once the clip passes 0.1 s minus ccyanchi.
    /// </summary>
    void hit10()
    {
        gameObject.GetComponent<Animation>().Play("beiji10");
        // Before 0.3 s the body turns toward nan1 and the clip speed depends on the dazhong test.
        // After 0.6 s the clip runs at twice TaldenixAnimation.suijiqishen, and between 0.3 and
        // 0.6 s at that rate alone, both times zhuangtai.shijianzanting. Example: suijiqishen 1
        // and shijianzanting 1 give speed 1 at time 0.45 and 2 at time 0.7.
        if (gameObject.GetComponent<Animation>()["beiji10"].time < 0.3f)
        {
            gameObject.transform.LookAt(nan1.transform);
            // LookAt alone can tilt the transform when nan1 stands higher or lower; keeping only
            // the yaw keeps the body upright.
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)   //大众武器打中的目标能减少受击后退、2020.7.16
            {
                // With dazhongtime above zero the clip is almost frozen at speed 0.01, so the
                // opening stagger is stretched out. The Houzi starters reset dazhongtime to 0 or
                // -1, and either value fails this test.
                gameObject.GetComponent<Animation>()["beiji10"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                gameObject.GetComponent<Animation>()["beiji10"].speed = 1f * zhuangtai.shijianzanting;
            }
        }else if (gameObject.GetComponent<Animation>()["beiji10"].time > 0.6f)
        {
            gameObject.GetComponent<Animation>()["beiji10"].speed = gameObject.GetComponent<TaldenixAnimation>().suijiqishen * 2 * zhuangtai.shijianzanting;//2020.7.6手机BUG修改中
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji10"].speed = gameObject.GetComponent<TaldenixAnimation>().suijiqishen * zhuangtai.shijianzanting; //2020.7.6手机BUG修改中
        }
        // A constant downward step of 5 units per second is applied on every call, whatever the
        // clip time.
        GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 5;
        // The backward push lasts only while the clip is between 0 and 0.55 s. Example: deltaTime
        // 0.02, z 1.8 and shijianzanting 1 give movez -0.108 for that frame.
        if (gameObject.GetComponent<Animation>()["beiji10"].time > 0 && gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
        {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                // The trailing factor 0 makes this step zero, so under the dazhong condition the
                // target does not slide back at all.
                GetComponent<TaldenixAnimation>().movez = -Time.deltaTime * z * 3 * 0;
            }
            else
            {
                GetComponent<TaldenixAnimation>().movez = -Time.deltaTime * z * 3 * zhuangtai.shijianzanting; //2020.6.13新BUG修改
            }
        }
        else
        {
            // Outside the push window movez is set to 0 rather than left at its last value.
            GetComponent<TaldenixAnimation>().movez = 0;
        }
        // The reaction ends slightly before the clip does: with a 1.0 s clip and ccyanchi 0.02 it
        // ends once time passes 0.88. Both this component and TaldenixAnimation are reset, here to
        // hit0 and idle.
        if (gameObject.GetComponent<Animation>()["beiji10"].time > gameObject.GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi) //2020.12.18，fps.ccyanchi的加入是为了修复60帧打死怪物会继续保持生命找回的时间，减去他，迅速打死怪物
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
        }
        // When TaldenixCaozuo.lianwang is set, the death test reads life_host instead of life; the
        // clip-time threshold is the same in both branches.
        if (!gameObject.GetComponent<TaldenixCaozuo>().lianwang)
        {
            if (life <= 0 && gameObject.GetComponent<Animation>()["beiji10"].time > 0.1f - fps.ccyanchi)  //2020911因为攻击伤害在0.03到0.1s判断造成，故这样判断死亡，反正好像没失败
            {
                siwangfangfa("beiji10");
            }
        }
        else
        {
            if (life_host <= 0 && gameObject.GetComponent<Animation>()["beiji10"].time > 0.1f - fps.ccyanchi)  //2020911因为攻击伤害在0.03到0.1s判断造成，故这样判断死亡，反正好像没失败
            {
                siwangfangfa("beiji10");
            }
        }
    }

    /// <summary>
    /// Launch reaction on beiji_tiao. Time bands first push the body back and up, then hold it,
    /// then let it fall, while slowing playback step by step. Example with y 0.2 from hitxiapi: the
    /// first band gives movey = deltaTime * 18.5 * 0.2 * 3.3 = deltaTime * 12.21.
    /// </summary>
    void hitfukong()
    {
        gameObject.GetComponent<Animation>().Play("beiji_tiao");
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
        {
            // zhuan on TaldenixAnimation is called only during the first 0.2 s of the clip.
            GetComponent<TaldenixAnimation>().zhuan();
        }
        GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0 && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            // In the band from 0 to 0.05 s the push is strongest, at speed 0.777. The later
            // speeds, 0.6216 and 0.1554, are 0.8 and 0.2 times that value.
            GetComponent<TaldenixAnimation>().movez = -Time.deltaTime * 3.5f * z * 4;
            GetComponent<TaldenixAnimation>().movey = Time.deltaTime * 18.5f * y * 3.3f;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;  //2020.8.13新BUG修改时加的减速，配合y，z的时间修改，处理抚摸无尽跳
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            GetComponent<TaldenixAnimation>().movez = -Time.deltaTime * 2.5f * z * 4;
            GetComponent<TaldenixAnimation>().movey = Time.deltaTime * 13.5f * y * 3.3f;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;  //2020.8.13新BUG修改时加的减速，配合y，z的时间修改，处理抚摸无尽跳
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            GetComponent<TaldenixAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<TaldenixAnimation>().movey = Time.deltaTime * 10.5f * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.6216f;  //2020.8.13新BUG修改时加的减速，配合y，z的时间修改，处理抚摸无尽跳
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f) //2020.8.13新BUG修改时，0.22代替0.25，处理抚摸无尽跳
        {
            // From 0.15 to 0.22 s vertical movement stops and playback drops to 0.1554, so the
            // body stays near the top of the arc while z still pushes it back.
            GetComponent<TaldenixAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<TaldenixAnimation>().movey = 0;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.1554f;  //2020.8.13新BUG修改时加的减速，配合y，z的时间修改，处理抚摸无尽跳
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            // From 0.22 s movey turns negative: gently until 0.28 s, then three times faster in
            // the final band.
            GetComponent<TaldenixAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 1 * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.1554f;  //2020.8.13新BUG修改时加的减速，配合y，z的时间修改，处理抚摸无尽跳
        }
        else
        {
            GetComponent<TaldenixAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 3 * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.1554f;  //2020.8.13新BUG修改时加的减速，配合y，z的时间修改，处理抚摸无尽跳
        }
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
        {
            // Both steps are cleared at the end, and TaldenixAnimation goes to jumpdaiji instead
            // of idle.
            GetComponent<TaldenixAnimation>().movez = 0;
            GetComponent<TaldenixAnimation>().movey = 0;
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.jumpdaiji; //2020.5.11修复xiaolian被打死离开地面时无法加载可用按键，用jumpdaiji代替idle
        }
        // Death is checked from 0.05 s minus ccyanchi, earlier than the 0.1 s used by hit10.
        if (!gameObject.GetComponent<TaldenixCaozuo>().lianwang)
        {
            if (life <= 0 && gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f - fps.ccyanchi)
            {
                siwangfangfa("beiji_tiao");
            }
        }
        else
        {
            if (life_host <= 0 && gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f - fps.ccyanchi)
            {
                siwangfangfa("beiji_tiao");
            }
        }
    }

    /// <summary>
    /// Short stagger on beiji06, played at shijianzanting speed. A push in the first 0.1 s is much
    /// stronger when nan1's CharacterController reports grounded. Example with deltaTime 0.02, z 1
    /// and shijianzanting 1: grounded gives movez -0.02 * 2.4 * 8.18 ≈ -0.393, airborne gives
    /// -0.072.
    /// </summary>
    void hit6()
    {
        gameObject.GetComponent<Animation>().Play("beiji06");
        gameObject.GetComponent<Animation>()["beiji06"].speed = 1f * zhuangtai.shijianzanting;
        if (gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            GetComponent<TaldenixAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["beiji06"].time > 0 && gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * y * 3 * zhuangtai.shijianzanting;
            if (nan1.GetComponent<CharacterController>().isGrounded)
            {
                GetComponent<TaldenixAnimation>().movez = -Time.deltaTime * z * 0.8f * 3 * zhuangtai.shijianzanting*8.18f;
            }
            else
            {
                GetComponent<TaldenixAnimation>().movez = -Time.deltaTime * z * 0.8f * 3 * zhuangtai.shijianzanting*1.5f;
            }
        }
        else
        {
            // After 0.1 s both steps are zeroed, so all the displacement of this reaction happens
            // in its first tenth of a second.
            GetComponent<TaldenixAnimation>().movey = 0;
            GetComponent<TaldenixAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji06"].time > gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            // The reaction ends with TaldenixAnimation in jumpdaiji rather than idle.
            state = Hero_Hit.hit0;
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.jumpdaiji;
        }
        if (!gameObject.GetComponent<TaldenixCaozuo>().lianwang)
        {
            // The 0.15 s death threshold lies past the push window, so death is only tested once
            // the knockback is finished.
            if (life <= 0 && gameObject.GetComponent<Animation>()["beiji06"].time > 0.15f - fps.ccyanchi)   //2020911因为受伤害在0.11s，考虑死亡不可再减速
            {
                siwangfangfa("beiji06");
            }
        }
        else
        {
            if (life_host <= 0 && gameObject.GetComponent<Animation>()["beiji06"].time > 0.15f - fps.ccyanchi)   //2020911因为受伤害在0.11s，考虑死亡不可再减速
            {
                siwangfangfa("beiji06");
            }
        }
    }

    /// <summary>
    /// Same flow as hit6 on clip beiji07, with identical timings, factors and death threshold, so a
    /// change to one usually needs the same change in the other.
    /// </summary>
    void hit7()
    {
        gameObject.GetComponent<Animation>().Play("beiji07");
        gameObject.GetComponent<Animation>()["beiji07"].speed = 1f * zhuangtai.shijianzanting;
        if (gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            GetComponent<TaldenixAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > 0 && gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * y * 3 * zhuangtai.shijianzanting;
            if (nan1.GetComponent<CharacterController>().isGrounded)
            {
                GetComponent<TaldenixAnimation>().movez = -Time.deltaTime * z * 0.8f * 3 * zhuangtai.shijianzanting * 8.18f;
            }
            else
            {
                GetComponent<TaldenixAnimation>().movez = -Time.deltaTime * z * 0.8f * 3 * zhuangtai.shijianzanting * 1.5f;
            }
        }
        else
        {
            GetComponent<TaldenixAnimation>().movey = 0;
            GetComponent<TaldenixAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.jumpdaiji;
        }
        if (!gameObject.GetComponent<TaldenixCaozuo>().lianwang)
        {
            if (life <= 0 && gameObject.GetComponent<Animation>()["beiji07"].time > 0.15f - fps.ccyanchi) //2020911因为受伤害在0.11s，考虑死亡不可再减速
            {
                siwangfangfa("beiji07");
            }
        }
        else
        {
            if (life_host <= 0 && gameObject.GetComponent<Animation>()["beiji07"].time > 0.15f - fps.ccyanchi) //2020911因为受伤害在0.11s，考虑死亡不可再减速
            {
                siwangfangfa("beiji07");
            }
        }
    }

    /// <summary>
    /// Falling phase. While airborne it forces a fast drop under a slow beijidaiji clip. The first
    /// grounded call picks y and z from nan1's PersonAttack_nan1 attack state, fires the impact
    /// effects and switches to hitfukong, whose arc multiplies by those y and z.
    /// </summary>
    void hitxiapi()
    {
        // The speed is set again on every call, before the crossfade is requested.
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        if (gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            GetComponent<TaldenixAnimation>().zhuan();
        }
        if (GetComponent<CharacterController>().isGrounded)
        {
            // Example: an attacker in shuangchi_kongattackzhong2 gives y 0.2 and z 0.4. Any state
            // not listed gives y 0.2 and z 1.8, the strongest backward arc of the three.
            if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_kongattack1 || nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_kongattackzhong1)
            {
                y = 0.15f;
                z = 0.4f;
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shuangchi_kongattackzhong2)
            {
                y = 0.2f;
                z = 0.4f;
            }
            else
            {
                y = 0.2f;
                z = 1.8f;
            }

            GetComponent<TaldenixAnimation>().movey = 0;
            // movez is set to a flat 1.8 here and is not scaled by Time.deltaTime, unlike the
            // other steps in this file.
            GetComponent<TaldenixAnimation>().movez = 1.8f;
            // The camera shake and three dajitexiao calls run in the same call that switches state
            // to hitfukong, so they accompany the landing.
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 7f);
            dajitexiao(texiao2, 0, 0, -5, 1.5f);
            dajitexiao(xueji1, 86, 135, 55, 3.5f);
            dajitexiao(xueji2, 178, 135, 55, 3.5f);
            state = Hero_Hit.hitfukong;
        }
        else
        {
            // Airborne drop of 58 units per second, for example -1.16 at deltaTime 0.02; movez is
            // not touched in this branch.
            GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 58f;
        }
    }

    /// <summary>
    /// Light blocked hit. It plays no death check and ends in the attack state with TaldenixAttack set
    /// to fangyu, so the fighter returns to guarding.
    /// </summary>
    void fangyushouji()
    {
        gameObject.GetComponent<Animation>().Play("fangyu_qingshouji");
        // The first 0.2 s play at speed 1 with zhuan turning the body; the rest plays at 0.7,
        // which stretches the recovery.
        if (gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time < 0.2f)
        {
            GetComponent<TaldenixAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed = 1f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed = 0.7f;
        }
        GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time > 0 && gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time < 0.1f)
        {
            // The push covers only the first 0.1 s: for example z 1 at deltaTime 0.02 gives
            // -0.144.
            GetComponent<TaldenixAnimation>().movez = -Time.deltaTime * z * 1.2f * 6;
        }
        else
        {
            GetComponent<TaldenixAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time > gameObject.GetComponent<Animation>()["fangyu_qingshouji"].length - 0.1f - fps.ccyanchi)
        {
            // Control passes to the attack side by setting TaldenixAnimation to attack and
            // TaldenixAttack to fangyu.
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.attack;
            gameObject.GetComponent<TaldenixAttack>().state = TaldenixAttack.Hero_Attack.fangyu;
        }
    }

    /// <summary>
    /// Heavy blocked hit. Playback runs at normal speed for 0.2 s, drops to 0.2 between 0.2 and 0.4
    /// s, then returns to normal. The push window lasts 0.2 s, twice the light block's, and the end
    /// resets to hit0 and idle. Unlike the light block, this reaction checks for death from 0.1 s
    /// minus ccyanchi.
    /// </summary>
    void fangyuzhongshouji()
    {
        gameObject.GetComponent<Animation>().Play("fangyu_zhongshouji");
        if (gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
        {
            GetComponent<TaldenixAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1f;
        }else if (gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > 0.2f && gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.4f)
        {
            gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed = 0.2f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1f;
        }
        GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > 0 && gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
        {
            GetComponent<TaldenixAnimation>().movez = -Time.deltaTime * z * 1.2f * 6;
        }
        else
        {
            GetComponent<TaldenixAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;
        }
        if (!gameObject.GetComponent<TaldenixCaozuo>().lianwang)
        {
            if (life <= 0 && gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > 0.1f - fps.ccyanchi)
            {
                siwangfangfa("beiji03");
            }
        }
        else
        {
            if (life_host <= 0 && gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > 0.1f - fps.ccyanchi)
            {
                siwangfangfa("beiji03");
            }
        }
    }

    /// <summary>
    /// Starts light reaction hit1, unless the fighter is already in beiji10 under 1.6 s or
    /// beijiluodi under 1.5 s. In that case only a pending death is resolved, and the method
    /// returns before any network message.
    /// </summary>
    public void Houzihit1()  //攻击后的判断命中后的处理方法。2020.6.30
    {
        if ((gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time < 1.6f) || 
            (gameObject.GetComponent<Animation>().IsPlaying("beijiluodi") && gameObject.GetComponent<Animation>()["beijiluodi"].time < 1.5f))    //当处于高速后退的话，不能受攻击，2020.5.13
        {
            if (!gameObject.GetComponent<TaldenixCaozuo>().lianwang)
            {
                if (life <= 0)
                {
                    siwangfangfa("beiji10");
                }
            }
            else
            {
                if (life_host <= 0)
                {
                    siwangfangfa("beiji10");
                }
            }
            return;
        }
        else
        {
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.hit;
            // Starting beiji01 at 0.06 s skips the clip's opening frames.
            gameObject.GetComponent<Animation>()["beiji01"].time = 0.06f;
            state = Hero_Hit.hit1;

            dazhongtime = 0;    //5.5代码添加  hit+防御武器打中对应对象，都减少后退、防止重叠、漂移
            // dazhongtime becomes 0 for ordinary targets and -1 when TaldenixAnimation.target is
            // named "xiaohuaiqing_ai". Either value fails the dazhongtime > 0 test in hit10, so a
            // new hit starts without reduced knockback.
            if (gameObject.GetComponent<TaldenixAnimation>().target.gameObject.name == "xiaohuaiqing_ai")
            {
                dazhongtime = -1;
            }             
        }

        // Only sent when the Taldenix_lianwang component exists and the match is networked.
        if (gameObject.GetComponent<Taldenix_lianwang>() && NetMgr.isNetGame)
        {
            // hit_youhuatime is set to 0.1 before sending. The three state ints are read after the
            // changes above, so the message carries the new hit state. The Vector3 packs the
            // current y and z, with x fixed at 0.
            gameObject.GetComponent<Taldenix_lianwang>().hit_youhuatime = 0.1f;
            int s1 = (int)gameObject.GetComponent<TaldenixAnimation>().state;
            int s2 = (int)gameObject.GetComponent<TaldenixAttack>().state;
            int s3 = (int)gameObject.GetComponent<TaldenixHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject,new HeroState(s1, s2, s3), new Vector3(0, y, z));
        }
    }
    /// <summary>
    /// Same guard, dazhongtime handling and network send as Houzihit1, but it starts beiji02 at
    /// 0.06 s in state hit2.
    /// </summary>
    public void Houzihit2()  //攻击后的判断命中后的处理方法。2020.6.30
    {
        if ((gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time < 1.6f) ||
            (gameObject.GetComponent<Animation>().IsPlaying("beijiluodi") && gameObject.GetComponent<Animation>()["beijiluodi"].time < 1.5f))    //当处于高速后退的话，不能受攻击，2020.5.13
        {
            if (!gameObject.GetComponent<TaldenixCaozuo>().lianwang)
            {
                if (life <= 0)
                {
                    siwangfangfa("beiji10");
                }
            }
            else
            {
                if (life_host <= 0)
                {
                    siwangfangfa("beiji10");
                }
            }
            return;

        }
        else
        {
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.hit;
            gameObject.GetComponent<Animation>()["beiji02"].time = 0.06f;
            state = Hero_Hit.hit2;

            dazhongtime = 0;    //5.5代码添加  hit+防御武器打中对应对象，都减少后退、防止重叠、漂移
            if (gameObject.GetComponent<TaldenixAnimation>().target.gameObject.name == "xiaohuaiqing_ai")
            {
                dazhongtime = -1;
            }             
        }

        if (gameObject.GetComponent<Taldenix_lianwang>() && NetMgr.isNetGame)
        {
            gameObject.GetComponent<Taldenix_lianwang>().hit_youhuatime = 0.1f;
            int s1 = (int)gameObject.GetComponent<TaldenixAnimation>().state;
            int s2 = (int)gameObject.GetComponent<TaldenixAttack>().state;
            int s3 = (int)gameObject.GetComponent<TaldenixHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(s1, s2, s3), new Vector3(0, y, z));
        }
    }
    /// <summary>
    /// Same pattern as Houzihit1 for beiji03 and hit3, with the clip starting at 0.05 s instead of
    /// 0.06 s.
    /// </summary>
    public void Houzihit3()  //攻击后的判断命中后的处理方法。2020.6.30
    {
        if ((gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time < 1.6f) ||
            (gameObject.GetComponent<Animation>().IsPlaying("beijiluodi") && gameObject.GetComponent<Animation>()["beijiluodi"].time < 1.5f))    //当处于高速后退的话，不能受攻击，2020.5.13
        {
            if (!gameObject.GetComponent<TaldenixCaozuo>().lianwang)
            {
                if (life <= 0)
                {
                    siwangfangfa("beiji10");
                }
            }
            else
            {
                if (life_host <= 0)
                {
                    siwangfangfa("beiji10");
                }
            }
            return;

        }
        else
        {
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.hit;
            gameObject.GetComponent<Animation>()["beiji03"].time = 0.05f;
            state = Hero_Hit.hit3;

            dazhongtime = 0;    //5.5代码添加  hit+防御武器打中对应对象，都减少后退、防止重叠、漂移
            if (gameObject.GetComponent<TaldenixAnimation>().target.gameObject.name == "xiaohuaiqing_ai")
            {
                dazhongtime = -1;
            }

        }
        
        if (gameObject.GetComponent<Taldenix_lianwang>() && NetMgr.isNetGame)
        {
            gameObject.GetComponent<Taldenix_lianwang>().hit_youhuatime = 0.1f;
            int s1 = (int)gameObject.GetComponent<TaldenixAnimation>().state;
            int s2 = (int)gameObject.GetComponent<TaldenixAttack>().state;
            int s3 = (int)gameObject.GetComponent<TaldenixHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(s1, s2, s3), new Vector3(0, y, z));
        }
    }

    /// <summary>
    /// There is no guard here, so a new beiji10 hit is accepted even while an earlier beiji10 is
    /// still playing, and the clip restarts at 0.05 s.
    /// </summary>
    public void Houzihit10()  //攻击后的判断命中后的处理方法。2020.6.30
    {
        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["beiji10"].time = 0.05f;
        state = Hero_Hit.hit10;

        dazhongtime = 0;    //5.5代码添加  hit+防御武器打中对应对象，都减少后退、防止重叠、漂移
        if (gameObject.GetComponent<TaldenixAnimation>().target.gameObject.name == "xiaohuaiqing_ai")
        {
            dazhongtime = -1;
        }        

        if (gameObject.GetComponent<Taldenix_lianwang>() && NetMgr.isNetGame)
        {
            gameObject.GetComponent<Taldenix_lianwang>().hit_youhuatime = 0.1f;
            int s1 = (int)gameObject.GetComponent<TaldenixAnimation>().state;
            int s2 = (int)gameObject.GetComponent<TaldenixAttack>().state;
            int s3 = (int)gameObject.GetComponent<TaldenixHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(s1, s2, s3), new Vector3(0, y, z));
        }
    }
    /// <summary>
    /// beiji_tiao is rewound only when the fighter is already in hitfukong, so a repeat launch
    /// restarts the arc. Coming from any other state, the clip time is left as it was.
    /// </summary>
    public void Houzihitfukong()  //攻击后的判断命中后的处理方法。2020.6.30
    {
        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitfukong)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
        state = Hero_Hit.hitfukong;

        if (gameObject.GetComponent<Taldenix_lianwang>() && NetMgr.isNetGame)
        {
            gameObject.GetComponent<Taldenix_lianwang>().hit_youhuatime = 0.1f;
            int s1 = (int)gameObject.GetComponent<TaldenixAnimation>().state;
            int s2 = (int)gameObject.GetComponent<TaldenixAttack>().state;
            int s3 = (int)gameObject.GetComponent<TaldenixHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(s1, s2, s3), new Vector3(0, y, z));
        }
    }
    /// <summary>
    /// Guarded like Houzihit1 and starts beiji06 from 0, but dazhongtime is not touched here,
    /// unlike the hit1, hit2, hit3 and hit10 starters.
    /// </summary>
    public void Houzihit6()  //攻击后的判断命中后的处理方法。2020.6.30
    {
        if ((gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time < 1.6f) ||
            (gameObject.GetComponent<Animation>().IsPlaying("beijiluodi") && gameObject.GetComponent<Animation>()["beijiluodi"].time < 1.5f))    //当处于高速后退的话，不能受攻击，2020.5.13
        {
            if (!gameObject.GetComponent<TaldenixCaozuo>().lianwang)
            {
                if (life <= 0)
                {
                    siwangfangfa("beiji10");
                }
            }
            else
            {
                if (life_host <= 0)
                {
                    siwangfangfa("beiji10");
                }
            }
            return;
        }
        else
        {
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.hit;
            gameObject.GetComponent<Animation>()["beiji06"].time = 0;
            state = Hero_Hit.hit6;
        }

        if (gameObject.GetComponent<Taldenix_lianwang>() && NetMgr.isNetGame)
        {
            gameObject.GetComponent<Taldenix_lianwang>().hit_youhuatime = 0.1f;
            int s1 = (int)gameObject.GetComponent<TaldenixAnimation>().state;
            int s2 = (int)gameObject.GetComponent<TaldenixAttack>().state;
            int s3 = (int)gameObject.GetComponent<TaldenixHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(s1, s2, s3), new Vector3(0, y, z));
        }
    }
    /// <summary>
    /// Mirror of Houzihit6 for beiji07 and hit7.
    /// </summary>
    public void Houzihit7()  //攻击后的判断命中后的处理方法。2020.6.30
    {
        if ((gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time < 1.6f) ||
            (gameObject.GetComponent<Animation>().IsPlaying("beijiluodi") && gameObject.GetComponent<Animation>()["beijiluodi"].time < 1.5f))    //当处于高速后退的话，不能受攻击，2020.5.13
        {
            if (!gameObject.GetComponent<TaldenixCaozuo>().lianwang)
            {
                if (life <= 0)
                {
                    siwangfangfa("beiji10");
                }
            }
            else
            {
                if (life_host <= 0)
                {
                    siwangfangfa("beiji10");
                }
            }
            return;
        }
        else
        {
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.hit;
            gameObject.GetComponent<Animation>()["beiji07"].time = 0;
            state = Hero_Hit.hit7;
        }

        if (gameObject.GetComponent<Taldenix_lianwang>() && NetMgr.isNetGame)
        {
            gameObject.GetComponent<Taldenix_lianwang>().hit_youhuatime = 0.1f;
            int s1 = (int)gameObject.GetComponent<TaldenixAnimation>().state;
            int s2 = (int)gameObject.GetComponent<TaldenixAttack>().state;
            int s3 = (int)gameObject.GetComponent<TaldenixHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(s1, s2, s3), new Vector3(0, y, z));
        }
    }
    /// <summary>
    /// Enters the falling phase; hitxiapi later moves the fighter on to hitfukong when it is
    /// grounded.
    /// </summary>
    public void Houzihitxiapi()  //攻击后的判断命中后的处理方法。2020.6.30
    {
        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitxiapi)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
        state = Hero_Hit.hitxiapi;

        if (gameObject.GetComponent<Taldenix_lianwang>() && NetMgr.isNetGame)
        {
            gameObject.GetComponent<Taldenix_lianwang>().hit_youhuatime = 0.1f;
            int s1 = (int)gameObject.GetComponent<TaldenixAnimation>().state;
            int s2 = (int)gameObject.GetComponent<TaldenixAttack>().state;
            int s3 = (int)gameObject.GetComponent<TaldenixHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(s1, s2, s3), new Vector3(0, y, z));
        }
    }
    /// <summary>
    /// Sets only the two states: there is no clip reset, no dazhongtime change and no network
    /// message.
    /// </summary>
    public void Houzihitdazhao()  //攻击后的判断命中后的处理方法。2020.6.30
    {
        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.hit;
        state = Hero_Hit.hitdazhao;
    }
    /// <summary>
    /// Starts the light block reaction with fangyu_qingshouji from time 0, then sends the usual
    /// network update.
    /// </summary>
    public void Houzifangyushouji ()  //攻击后的判断命中后的处理方法。2020.8.6
    {
        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time = 0;
        state = Hero_Hit.fangyushouji;

        if (gameObject.GetComponent<Taldenix_lianwang>() && NetMgr.isNetGame)
        {
            gameObject.GetComponent<Taldenix_lianwang>().hit_youhuatime = 0.1f;
            int s1 = (int)gameObject.GetComponent<TaldenixAnimation>().state;
            int s2 = (int)gameObject.GetComponent<TaldenixAttack>().state;
            int s3 = (int)gameObject.GetComponent<TaldenixHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(s1, s2, s3), new Vector3(0, y, z));
        }
    }

    /// <summary>
    /// Starts the heavy block reaction with fangyu_zhongshouji from time 0, following the same
    /// order as the light block: states first, then the network send.
    /// </summary>
    public void Houzifangyuzhongshouji()  //攻击后的判断命中后的处理方法。2020.8.6
    {
        gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time = 0;
        state = Hero_Hit.fangyuzhongshouji;

        if (gameObject.GetComponent<Taldenix_lianwang>() && NetMgr.isNetGame)
        {
            gameObject.GetComponent<Taldenix_lianwang>().hit_youhuatime = 0.1f;
            int s1 = (int)gameObject.GetComponent<TaldenixAnimation>().state;
            int s2 = (int)gameObject.GetComponent<TaldenixAttack>().state;
            int s3 = (int)gameObject.GetComponent<TaldenixHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(s1, s2, s3), new Vector3(0, y, z));
        }
    }
}
