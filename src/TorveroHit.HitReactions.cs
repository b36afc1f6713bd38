/*
 * Runs the enemy's hit reactions. The public Houzi methods put it into a hit state and rewind or
 * offset the matching clip. The private methods then advance those states by reading the clip
 * time. Time windows in each clip decide when the enemy turns through zhuan, and when movey and
 * movez push it down or back, scaled by the y and z fields that hitxiapi sets on landing. Near the
 * end of a clip (length minus 0.1 minus fps.ccyanchi), control goes back to TorveroAnimation as
 * idle, jumpdaiji or attack. Houzihit3 can instead hand the enemy to TorveroAttack for a counter,
 * chosen from nan1's current attack state and random rolls.
 */
using UnityEngine;

public partial class TorveroHit : MonoBehaviour
{
    private void hit7()//下劈
    {
        // Play does not rewind a clip that is already playing, so the time set to 0 by Houzihit7
        // is where the windows below start.
        gameObject.GetComponent<Animation>().Play("beiji07");
        gameObject.GetComponent<Animation>()["beiji07"].speed = 1;

        if (gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f) { GetComponent<TorveroAnimation>().zhuan(); }
        // For the first 0.1 s the enemy is pushed down and back, scaled by y and z. With y 0.2, z
        // 1.8 and a 0.02 s frame, movey is -0.012 and movez is -0.02*1.8*0.8*3 = -0.0864. Outside
        // the window both are zeroed so the push does not linger.
        if (gameObject.GetComponent<Animation>()["beiji07"].time > 0 && gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            GetComponent<TorveroAnimation>().movey = -Time.deltaTime * y * 3;
            GetComponent<TorveroAnimation>().movez = -Time.deltaTime * z * 0.8f * 3;
        }
        else
        {
            GetComponent<TorveroAnimation>().movey = 0;
            GetComponent<TorveroAnimation>().movez = 0;
        }

        // Ends the reaction just before the clip does: with length 1.0 and ccyanchi 0.05 it fires
        // once time passes 0.85. Both the hit state and the animation state are switched, so
        // neither stays on beiji07.
        if (gameObject.GetComponent<Animation>()["beiji07"].time > gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f-fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.jumpdaiji;
        }
    }

    private void hitxiapi()//下劈
    {

        // The clip is held at a tenth of normal speed, so the pose barely moves while the enemy is
        // still in the air.
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;

        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);


        if (gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f) { GetComponent<TorveroAnimation>().zhuan(); }

        // Landing is detected only through the CharacterController; until then the else branch
        // keeps pulling the enemy down.
        if (GetComponent<CharacterController>().isGrounded)
        {
            // y and z are fields read later by hit7 and the guard recoils. If nan1's attack is
            // quan_kongattack1 or quan_kongattackzhong1, the landing sets a smaller push (0.15,
            // 0.4); otherwise it sets (0.2, 1.8).
            if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_kongattack1 || nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_kongattackzhong1)
            {
                y = 0.15f;
                z = 0.4f;
            }
            else
            {
                y = 0.2f;
                z = 1.8f;
            }

            GetComponent<TorveroAnimation>().movey = 0;
            GetComponent<TorveroAnimation>().movez = 1.8f;
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 7);//抖动

            dajitexiao(texiao2, 0, 0, -5, 1.5f);
            dajitexiao(xueji1, 86, 135, 55, 3.5f);
            dajitexiao(xueji2, 178, 135, 55, 3.5f);


            // The shake, effects and push are issued on this grounded pass, and then the hit state
            // moves on to hitfukong.
            state = Hero_Hit.hitfukong;//状态
        }
        else//还在天上安装以前方法走
        {
            // Fixed fall rate of 58 per second: with a 0.02 s frame, movey is -1.16.
            GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 58;
        }
    }

    private void fangyushouji()//防御受击
    {
        gameObject.GetComponent<Animation>().Play("fangyu_qingshouji");

        // For the first 0.2 s the enemy turns and plays at full speed. After that the clip slows
        // to 0.7, so the guard recoil lasts longer.
        if (gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time < 0.2f)
        {
            GetComponent<TorveroAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed = 1;
        }
        else
        {
            gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed = 0.7f;
        }
        // This downward pull applies throughout the recoil, unlike movez, which acts only in the
        // first 0.1 s.
        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time > 0 && gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time < 0.1f)
        {
            // Knockback runs at z*1.2*6 per second: with z 1.8 and a 0.02 s frame, movez is about
            // -0.259.
            GetComponent<TorveroAnimation>().movez = -Time.deltaTime * z * 1.2f * 6;
        }
        else
        {
            GetComponent<TorveroAnimation>().movez = 0;
        }
        // After the guard recoil the enemy returns to its guard stance through TorveroAttack, not to
        // idle.
        if (gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time > gameObject.GetComponent<Animation>()["fangyu_qingshouji"].length - 0.1f - fps.ccyanchi)
        {
            // Only the animation and attack states change here; the Hero_Hit state stays
            // fangyushouji.
            gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
            gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.fangyu;
        }
    }

    private void fangyuzhongshouji()//防御中故意受击
    {
        gameObject.GetComponent<Animation>().Play("beiji03");

        // Three speed bands. Below 0.2 s the clip plays at full speed and the enemy turns. Between
        // 0.25 and 0.45 s it slows to 0.2, stretching the stagger. In the gap from 0.2 to 0.25 s
        // and after 0.45 s it plays at full speed again.
        if (gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            GetComponent<TorveroAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["beiji03"].speed = 1;
        }
        else if (gameObject.GetComponent<Animation>()["beiji03"].time > 0.25f && gameObject.GetComponent<Animation>()["beiji03"].time < 0.45f)
        {
            gameObject.GetComponent<Animation>()["beiji03"].speed = 0.2f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji03"].speed = 1f;
        }

        GetComponent<TorveroAnimation>().movey = -Time.deltaTime * 5;
        // Knockback lasts 0.2 s here, twice the guard recoil's window, at the same rate.
        if (gameObject.GetComponent<Animation>()["beiji03"].time > 0 && gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f) 
        {
            GetComponent<TorveroAnimation>().movez = -Time.deltaTime * z * 1.2f * 6;
        }
        else
        {
            GetComponent<TorveroAnimation>().movez = 0;
        }
        // Unlike the guard recoil, this one ends in idle and resets the hit state to hit0.
        if (gameObject.GetComponent<Animation>()["beiji03"].time > gameObject.GetComponent<Animation>()["beiji03"].length - 0.1f-fps.ccyanchi)
        {
            state = Hero_Hit.hit0;//动画转为idle
            gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.idle;
        }
    }

    public void Houzihit1()//左劈被攻击
    {
        // If the enemy is already in the beiji10 launch and that clip is under 2.1 s, a new hit
        // only winds the clip back 0.18 s. This extends the airborne part instead of starting
        // beiji01.
        if (gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time < 2.1f)
        {
            gameObject.GetComponent<Animation>()["beiji10"].time -= 0.18f;//击飞动作回退
        }
        else
        {
            gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;
            // beiji01 starts at 0.06 s rather than 0, skipping its first frames.
            gameObject.GetComponent<Animation>()["beiji01"].time = 0.06f;
            state = Hero_Hit.hit1;
            dazhongtime = 0.0f;
            // dazhongtime is reset to 0 when the target's object is named fj, and to -1 otherwise.
            if (gameObject.GetComponent<TorveroAnimation>().target.gameObject.name != "fj")
            {
                dazhongtime = -1;
            }
        }
    }

    public void Houzihit2()
    {
        if (gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time < 2.1f)
        {
            gameObject.GetComponent<Animation>()["beiji10"].time -= 0.18f;//击飞动作回退
        }
        else
        {
            gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;
            // Same pattern as Houzihit1, using beiji02 and hit2.
            gameObject.GetComponent<Animation>()["beiji02"].time = 0.06f;
            state = Hero_Hit.hit2;
            dazhongtime = 0.0f;
            if (gameObject.GetComponent<TorveroAnimation>().target.gameObject.name != "fj")
            {
                dazhongtime = -1;
            }
        }
    }

    public void Houzihit3()
    {
        if (gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time < 2.1f)
        {
            gameObject.GetComponent<Animation>()["beiji10"].time -= 0.18f;//击飞动作回退
        }
        else
        {
            // A roll happens only when zhonglei is 5 and nan1 is in zhengtuo, zhongjie1 or
            // zhongjie1_fangli. Because the state test comes first and && short-circuits, only the
            // matching clause's Range(0,10) < 6 runs, giving a 60% chance over the values 0 to 9.
            if (nan1 && nan1.GetComponent<PersonAttack_nan1>() && nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo && UnityEngine.Random.Range(0, 10) < 6 && gameObject.GetComponent<TorveroCaozuo>().zhonglei == 5 ||
                nan1 && nan1.GetComponent<PersonAttack_nan1>() && nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1 && UnityEngine.Random.Range(0, 10) < 6 && gameObject.GetComponent<TorveroCaozuo>().zhonglei == 5 ||
                nan1 && nan1.GetComponent<PersonAttack_nan1>() && nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1_fangli && UnityEngine.Random.Range(0, 10) < 6 && gameObject.GetComponent<TorveroCaozuo>().zhonglei == 5
                )
            {
                // When the counter branch is taken, state stays unchanged and no hit clip is
                // rewound. The enemy takes no hit and hands control to TorveroAttack instead.
                gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;//魔剑专属
                // 70% fangfan, 30% houkongfan.
                if (UnityEngine.Random.Range(0, 10) < 7)
                {
                    gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.fangfan;
                }
                else
                {
                    gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.houkongfan;
                }
            }
            else if (nan1 && nan1.GetComponent<PersonAttack_nan1>() && nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3 && UnityEngine.Random.Range(0, 10) < 7 && gameObject.GetComponent<TorveroCaozuo>().zhonglei == 5 ||
                    nan1 && nan1.GetComponent<PersonAttack_nan1>() && nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_zuhe5_3 && UnityEngine.Random.Range(0, 10) < 7 && gameObject.GetComponent<TorveroCaozuo>().zhonglei == 5 ||
                    nan1 && nan1.GetComponent<PersonAttack_nan1>() && nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwu2 && UnityEngine.Random.Range(0, 10) < 7 && gameObject.GetComponent<TorveroCaozuo>().zhonglei == 5 ||
                    nan1 && nan1.GetComponent<PersonAttack_nan1>() && nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_fangfanchenggong && UnityEngine.Random.Range(0, 10) < 7 && gameObject.GetComponent<TorveroCaozuo>().zhonglei == 5 ||
                    nan1 && nan1.GetComponent<PersonAttack_nan1>() && nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_fangfan && UnityEngine.Random.Range(0, 10) < 3 && gameObject.GetComponent<TorveroCaozuo>().zhonglei == 5 ||
                     nan1 && nan1.GetComponent<PersonAttack_nan1>() && nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xuligongji_fangli && UnityEngine.Random.Range(0, 10) < 7 && gameObject.GetComponent<TorveroCaozuo>().zhonglei == 5 ||
                     nan1 && nan1.GetComponent<PersonAttack_nan1>() && nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shuangchi_attackzhongbianxing && UnityEngine.Random.Range(0, 10) < 7 && gameObject.GetComponent<TorveroCaozuo>().zhonglei == 5
                    )
            {
                // The second group of nan1 states rolls at 70%, except dajian_fangfan at 30%. The
                // counter is then houkongfan 60% of the time and duoshan_you 40%.
                gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;//魔剑 对面防反
                if (UnityEngine.Random.Range(0, 10) < 6)
                {
                    gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.houkongfan;
                }
                else
                {
                    gameObject.GetComponent<TorveroAttack>().state = TorveroAttack.Hero_Attack.duoshan_you;
                }
            }
            else
            {
                gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;
                // The ordinary hit starts beiji03 at 0.05 s.
                gameObject.GetComponent<Animation>()["beiji03"].time = 0.05f;
                state = Hero_Hit.hit3;
            }
            // dazhongtime is set for all three outcomes, counters included.
            dazhongtime = 0.0f;
            if (gameObject.GetComponent<TorveroAnimation>().target.gameObject.name != "fj")
            {
                dazhongtime = -1;
            }
        }
    }

    public void Houzihit10()
    {
        gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;
        // Starts the launch clip beiji10 at 0.05 s. Houzihit1 to Houzihit3 check this clip and
        // wind it back while it is under 2.1 s.
        gameObject.GetComponent<Animation>()["beiji10"].time = 0.05f;
        state = Hero_Hit.hit10;
        dazhongtime = 0.0f;
        if (gameObject.GetComponent<TorveroAnimation>().target.gameObject.name != "fj")
        {
            dazhongtime = -1;
        }
    }



    public void Houzihitfukong()//浮空
    {
        gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;
        // beiji_tiao is rewound only when the enemy is already floating, so a repeated float hit
        // restarts it. Coming from another state, its time is left as it was.
        if (state == Hero_Hit.hitfukong)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
        state = Hero_Hit.hitfukong;
    }

    public void Houzihit6()
    {
        gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;
        // Rewinding to 0 makes the per-state time windows start fresh for each new hit.
        gameObject.GetComponent<Animation>()["beiji06"].time = 0;
        state = Hero_Hit.hit6;
    }

    public void Houzihit7()
    {
        gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;
        // Rewound so that hit7's turn window and 0.1 s push start over.
        gameObject.GetComponent<Animation>()["beiji07"].time = 0;
        state = Hero_Hit.hit7;
    }


    public void Houzihitxiapi()
    {
        gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;
        // As in Houzihitfukong, beiji_tiao is rewound only on a repeat hitxiapi.
        if (state == Hero_Hit.hitxiapi)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
        state = Hero_Hit.hitxiapi;
    }

    public void Houzihitdazhao()
    {
        gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;
        // No clip time is touched here; only the two states change.
        state = Hero_Hit.hitdazhao;
    }


    public void Houzifangyushouji()
    {
        gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;
        // Reset to 0 so that fangyushouji's turn window and 0.1 s push run again for each guarded
        // hit.
        gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time = 0;
        state = Hero_Hit.fangyushouji;
    }

    public void Houzifangyuzhongshouji()
    {
        gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;
        // Same clip that the ordinary hit3 starts at 0.05 s; here it starts at 0, so
        // fangyuzhongshouji's turn and push windows run in full.
        gameObject.GetComponent<Animation>()["beiji03"].time = 0;
        state = Hero_Hit.fangyuzhongshouji;
    }

}
