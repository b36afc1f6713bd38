/*
 * Drives a character's reactions to being hit. The public Houzi* entry methods pick a reaction:
 * they set this component's hit state, mark XlxAnimation as hit and usually rewind the matching
 * clip. The private per-state methods then move that reaction forward on each call. Each one plays
 * or cross-fades its clip and reads the clip time to choose movey and movez deltas and a playback
 * speed on XlxAnimation. Near the clip's end it hands control to another state, and several also
 * check life, or life_host when XlxCaozuo.lianwang is set, before calling siwangfangfa. All entry
 * methods but Houzihitdazhao also send the three state values and the current y and z through
 * NetMgr in a network game with an Xlx_lianwang component.
 */
using UnityEngine;
using ralretix;

public partial class XlxHit : MonoBehaviour
{

    /// <summary>
    /// Runs one step of the airborne launch reaction on beiji_tiao. The clip time picks a band that
    /// sets backward drift (movez, scaled by z), vertical motion (movey, scaled by y) and playback
    /// speed, so the body rises fast, hangs at the top, then falls. hitxiapi sets y and z before it
    /// switches here.
    /// </summary>
    void hitfukong()  //全硬直-跳跃下砍浮空命中
    {
        GetComponent<Animation>().Play("beiji_tiao");

        // Turning through zhuan() happens only during the first 0.2 seconds of the clip.
        if (GetComponent<Animation>()["beiji_tiao"].time<0.2f)
        {
            GetComponent<XlxAnimation>().zhuan();
        }
   
        GetComponent<XlxAnimation>().movey = -Time.deltaTime * 5; //恒定向下分量

        // The bands are open intervals: a time of exactly 0, 0.05, 0.1, 0.15, 0.22 or 0.28 matches
        // none of them and takes the final else branch. Example for this first band with deltaTime
        // 0.02, z 0.4 and y 0.2: movez = -0.02*3.5*0.4*4 = -0.112 and movey = 0.02*18.5*0.2*3.2 =
        // 0.2368.
        if (GetComponent<Animation>()["beiji_tiao"].time > 0 && GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            GetComponent<XlxAnimation>().movez = -Time.deltaTime * 3.5f * z*4;
            GetComponent<XlxAnimation>().movey = Time.deltaTime * 18.5f * y * 3.2f; //上冲位移量
            // In the later bands speed drops to 0.6216 and then 0.1554, which stretches the top
            // and the fall of the arc in real time.
            GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
        }
        else if (GetComponent<Animation>()["beiji_tiao"].time > 0.05f && GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            GetComponent<XlxAnimation>().movez = -Time.deltaTime * 2.5f * z * 4;
            GetComponent<XlxAnimation>().movey = Time.deltaTime * 13.5f * y * 3.1f; //上冲位移量
            GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
        }
        else if (GetComponent<Animation>()["beiji_tiao"].time > 0.1f && GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            GetComponent<XlxAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<XlxAnimation>().movey = Time.deltaTime * 10.5f * y * 3;
            GetComponent<Animation>()["beiji_tiao"].speed = 0.6216f;
        }
        else if (GetComponent<Animation>()["beiji_tiao"].time > 0.15f && GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            GetComponent<XlxAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            // In the apex band vertical motion is zeroed while the backward drift goes on.
            GetComponent<XlxAnimation>().movey = 0;
            GetComponent<Animation>()["beiji_tiao"].speed = 0.1554f;
        }
        else if (GetComponent<Animation>()["beiji_tiao"].time > 0.22f && GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            GetComponent<XlxAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            // From 0.22 seconds the descent starts slowly, at 3*y per second.
            GetComponent<XlxAnimation>().movey = -Time.deltaTime * 1 * y * 3;
            GetComponent<Animation>()["beiji_tiao"].speed = 0.1554f;
        }
        else
        {
            // After 0.28 seconds the body falls at its fastest rate, 9*y per second.
            GetComponent<XlxAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<XlxAnimation>().movey = -Time.deltaTime * 3 * y * 3; //最大向下分量
            GetComponent<Animation>()["beiji_tiao"].speed = 0.1554f;
        }
         // This check runs after the bands, so the zeroed movement here replaces whatever the band
         // set on this call. A positive fps.ccyanchi moves the exit earlier, to the clip length
         // minus 0.128 minus that value.
         if (GetComponent<Animation>()["beiji_tiao"].time > GetComponent<Animation>()["beiji_tiao"].length - 0.128f - fps.ccyanchi)
        {
            GetComponent<XlxAnimation>().movez = 0;
            GetComponent<XlxAnimation>().movey = 0;
            GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.jumpdaiji;
        }

        // Offline the local life is checked; in a lianwang session life_host is used instead.
        // Death waits until the clip passes 0.05 seconds minus fps.ccyanchi.
        if (!GetComponent<XlxCaozuo>().lianwang)
        {

            if (life<=0)
            {
                if (GetComponent<Animation>()["beiji_tiao"].time > 0.05f - fps.ccyanchi)
                    siwangfangfa("beiji_tiao");
            }
        }
        else
        {
            if (life_host <= 0)
            {
                if (GetComponent<Animation>()["beiji_tiao"].time > 0.05f - fps.ccyanchi)
                    siwangfangfa("beiji_tiao");
            }
        }
    }

    /// <summary>
    /// 仅限战技爪击的CR专用受击动作
    /// </summary>
    void hit6()
    {
        GetComponent<Animation>().Play("beiji06");
        // Playback speed and all movement below are multiplied by zhuangtai.shijianzanting, so a
        // value of 0 freezes both the clip and the knockback.
        GetComponent<Animation>()["beiji06"].speed = 1* zhuangtai.shijianzanting;

        if (GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            GetComponent<XlxAnimation>().zhuan();
        }

        if (GetComponent<Animation>()["beiji06"].time > 0 && GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            GetComponent<XlxAnimation>().movey = -Time.deltaTime * y * 3 * zhuangtai.shijianzanting;

            // Grounding is read from nan1's CharacterController, not this object's. Example with
            // deltaTime 0.02, z 1.8 and a factor of 1: grounded movez = -0.02*1.8*0.8*3*8.18 ≈
            // -0.707, and airborne movez ≈ -0.130.
            if (nan1.GetComponent<CharacterController>().isGrounded)
            {
                GetComponent<XlxAnimation>().movez = -Time.deltaTime * z * 0.8f * 3 * zhuangtai.shijianzanting*8.18f;
            }
            else
            {
                GetComponent<XlxAnimation>().movez = -Time.deltaTime * z * 0.8f * 3*zhuangtai.shijianzanting*1.5f;
            }
        }
        else
        {
            // After the first 0.1 seconds the character stays still for the rest of the clip.
            GetComponent<XlxAnimation>().movey =0;
            GetComponent<XlxAnimation>().movez = 0;
        }
        // Near the end the hit state goes back to hit0 and XlxAnimation moves to jumpdaiji, which
        // ends this reaction.
        if (GetComponent<Animation>()["beiji06"].time > GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.jumpdaiji;
        }

        if (!GetComponent<XlxCaozuo>().lianwang)
        {

            if (life <= 0)
            {
                // Death here waits until the clip passes 0.15 seconds minus fps.ccyanchi.
                if (GetComponent<Animation>()["beiji06"].time > 0.15f - fps.ccyanchi)
                    siwangfangfa("beiji06");
            }
        }
        else
        {
            if (life_host <= 0)
            {
                if (GetComponent<Animation>()["beiji06"].time > 0.15f - fps.ccyanchi)
                    siwangfangfa("beiji06");
            }
        }
    }

    void hit7()  //匍匐状态受击动画
    {
        // Uses the same timing, knockback, exit and death rules as hit6, applied to the beiji07
        // clip.
        GetComponent<Animation>().Play("beiji07");
        GetComponent<Animation>()["beiji07"].speed = 1 * zhuangtai.shijianzanting;

        if (GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            GetComponent<XlxAnimation>().zhuan();
        }


        if (GetComponent<Animation>()["beiji07"].time > 0 && GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            GetComponent<XlxAnimation>().movey = -Time.deltaTime * y * 3 * zhuangtai.shijianzanting;

            if (nan1.GetComponent<CharacterController>().isGrounded)
            {
                GetComponent<XlxAnimation>().movez = -Time.deltaTime * z * 0.8f * 3 * zhuangtai.shijianzanting * 8.18f;
            }
            else
            {
                GetComponent<XlxAnimation>().movez = -Time.deltaTime * z * 0.8f * 3 * zhuangtai.shijianzanting * 1.5f;
            }
        }
        else
        {
            GetComponent<XlxAnimation>().movey = 0;
            GetComponent<XlxAnimation>().movez = 0;
        }


        if (GetComponent<Animation>()["beiji07"].time > GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.jumpdaiji;
        }

        if (!GetComponent<XlxCaozuo>().lianwang)
        {

            if (life <= 0)
            {

                if (GetComponent<Animation>()["beiji07"].time > 0.15f - fps.ccyanchi)
                    siwangfangfa("beiji07");
            }
        }
        else
        {
            if (life_host <= 0)
            {

                if (GetComponent<Animation>()["beiji07"].time > 0.15f - fps.ccyanchi)
                    siwangfangfa("beiji07");
            }
        }


    }

    void hitxiapi()  //地面下砍浮空命中
    {
        // Speed is set before the cross-fade, so the 0.2-second blend into beijidaiji already
        // plays at one tenth speed.
        GetComponent<Animation>()["beijidaiji"].speed = 0.1f;

        GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);

        if (GetComponent<Animation>()["beijidaiji"].time<0.2f)
        {
            GetComponent<XlxAnimation>().zhuan();
        }


         // Nothing switches until the character lands. On the landing call, y and z are chosen for
         // the launch that hitfukong then plays.
         if (GetComponent<CharacterController>().isGrounded==true)
        {
            // Launch strength depends on the attack nan1 is performing: the two quan air attacks
            // give y 0.15 and z 0.4, shuangchi_kongattackzhong2 gives y 0.2 and z 0.4, and any
            // other attack gives y 0.2 and z 1.8.
            if (nan1.GetComponent<PersonAttack_nan1>().state== PersonAttack_nan1.Hero_Attack.quan_kongattack1 || nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_kongattackzhong1)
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

            GetComponent<XlxAnimation>().movey =0;
            // movez is a fixed 1.8 for this call only; hitfukong overwrites it in every band once
            // it runs.
            GetComponent<XlxAnimation>().movez = 1.8f;

            // Landing feedback is a camera shake on this object and three dajitexiao effects, and
            // then the state switches to the airborne launch reaction.
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 7);
            dajitexiao(texiao2, 0, 0, -5, 1.5f);
            dajitexiao(xueji1, 86, 135, 55, 3.5f);
            dajitexiao(xueji2, 178, 135, 55, 3.5f);
            state = Hero_Hit.hitfukong;
        }
        else
        {
            // While still airborne the character is pulled down at 58 units per second.
            GetComponent<XlxAnimation>().movey = -Time.deltaTime * 58;
        }
    }

    void fangyushouji()  //防御格挡受击
    {  
        GetComponent<Animation>().Play("fangyu_qingshouji");

        // The light block plays at full speed with turning for the first 0.2 seconds, then at 0.7
        // speed for the rest of the clip.
        if (GetComponent<Animation>()["fangyu_qingshouji"].time < 0.2f)
        {
            GetComponent<XlxAnimation>().zhuan();
            GetComponent<Animation>()["fangyu_qingshouji"].speed = 1;
        }
        else
        {
            GetComponent<Animation>()["fangyu_qingshouji"].speed = 0.7f;
        }

        GetComponent<XlxAnimation>().movey = -Time.deltaTime * 5; //恒定向下分量


        // Pushback lasts only the first 0.1 seconds. With deltaTime 0.02 and z 1 it is
        // 0.02*1*1.2*6 = 0.144 per call.
        if (GetComponent<Animation>()["fangyu_qingshouji"].time > 0 && GetComponent<Animation>()["fangyu_qingshouji"].time < 0.1f)
        {
            GetComponent<XlxAnimation>().movez = -Time.deltaTime * z * 1.2f*6;
        }
        else
        {
            GetComponent<XlxAnimation>().movez = 0;
        }

        // On finishing, control goes back to the guard: XlxAnimation goes to attack and XlxAttack
        // to fangyu. This reaction has no death check and leaves this component's state unchanged.
        if (GetComponent<Animation>()["fangyu_qingshouji"].time > GetComponent<Animation>()["fangyu_qingshouji"].length - 0.1f - fps.ccyanchi)
        {
            GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.attack;
            GetComponent<XlxAttack>().state = XlxAttack.Hero_Attack.fangyu;
        }
    }

    void fangyuzhongshouji()  //防御格挡受击
    {
        GetComponent<Animation>().Play("fangyu_zhongshouji");
        // Speed runs at full below 0.2 seconds, at 0.2 between 0.2 and 0.4 seconds, and at full
        // again afterwards, which holds the recoil in the middle of the heavy block.
        if (GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
        {
            GetComponent<XlxAnimation>().zhuan();
            GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1;
        }
        else if (GetComponent<Animation>()["fangyu_zhongshouji"].time > 0.2f &&
            GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.4f)
        {
            GetComponent<Animation>()["fangyu_zhongshouji"].speed = 0.2f;
        }
        else
        { 
            GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1;
        }

        GetComponent<XlxAnimation>().movey = -Time.deltaTime * 5; //恒定向下分量


        // Pushback lasts twice as long as in the light block, for the first 0.2 seconds.
        if (GetComponent<Animation>()["fangyu_zhongshouji"].time > 0 && GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
        {
            GetComponent<XlxAnimation>().movez = -Time.deltaTime * z * 1.2f * 6;
        }
        else
        {
            GetComponent<XlxAnimation>().movez = 0;
        }

        // Unlike the light block, this one ends the reaction outright: the hit state becomes hit0
        // and XlxAnimation goes to idle.
        if (GetComponent<Animation>()["fangyu_zhongshouji"].time > GetComponent<Animation>()["fangyu_zhongshouji"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.idle;
        }

        if (!GetComponent<XlxCaozuo>().lianwang)
        {

            if (life <= 0)
            {
                // The death check reads this clip's time but passes beiji03 to siwangfangfa.
                if (GetComponent<Animation>()["fangyu_zhongshouji"].time > 0.1f - fps.ccyanchi)
                    siwangfangfa("beiji03");
            }
        }
        else
        {
            if (life_host <= 0)
            {
                if (GetComponent<Animation>()["fangyu_zhongshouji"].time > 0.1f - fps.ccyanchi)
                    siwangfangfa("beiji03");
            }
        }

    }

    /// <summary>
    /// 响应技能打击，播放击中反应
    /// </summary>
    public void Houzihit1()
    {
        // && binds tighter than ||, so this is true when beiji10 is playing and under 2.4 seconds,
        // or beijiluodi is playing and under 1.7 seconds. In that window a new hit starts no
        // reaction. It only lets a pending death go through siwangfangfa with beiji10, and then
        // returns.
        if (GetComponent<Animation>().IsPlaying("beiji10") && GetComponent<Animation>()["beiji10"].time <2.3999999f ||
        GetComponent<Animation>().IsPlaying("beijiluodi") && GetComponent<Animation>()["beijiluodi"].time <1.6999999f)
        {
            if (!GetComponent<XlxCaozuo>().lianwang)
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


        // The states are set before the network block, so the values sent below already describe
        // this hit.
        GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.hit;
        // beiji01 starts 0.06 seconds into the clip rather than from 0.
        GetComponent<Animation>()["beiji01"].time = 0.06f;
        state = Hero_Hit.hit1;

        // dazhongtime is zeroed on every accepted hit of this kind.
        dazhongtime = 0;


        // Sync runs only in a network game and only when an Xlx_lianwang component exists. The
        // three ints are the enum values of the animation, attack and hit states, in that order.
        // The vector carries the current y and z with x fixed at 0.
        if (GetComponent<Xlx_lianwang>() && NetMgr.isNetGame)
        {
            GetComponent<Xlx_lianwang>().hit_youhuatime = 0.1f;
            int x1_state = (int)GetComponent<XlxAnimation>().state;
            int x2_state = (int)GetComponent<XlxAttack>().state;
            int x3_state = (int)GetComponent<XlxHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(x1_state, x2_state, x3_state), new Vector3(0, y, z));
        }
    }

    public void Houzihit2()
    {
         // Uses the same guard, state setup and sync as Houzihit1, with beiji02 and hit2.
         if (GetComponent<Animation>().IsPlaying("beiji10") && GetComponent<Animation>()["beiji10"].time <2.3999999f ||
        GetComponent<Animation>().IsPlaying("beijiluodi") && GetComponent<Animation>()["beijiluodi"].time <1.6999999f)
        {
            if (!GetComponent<XlxCaozuo>().lianwang)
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


        GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.hit;
        GetComponent<Animation>()["beiji02"].time = 0.06f;
        state = Hero_Hit.hit2;

        dazhongtime = 0;

        if (GetComponent<Xlx_lianwang>() && NetMgr.isNetGame)
        {
            GetComponent<Xlx_lianwang>().hit_youhuatime = 0.1f;
            int x1_state = (int)GetComponent<XlxAnimation>().state;
            int x2_state = (int)GetComponent<XlxAttack>().state;
            int x3_state = (int)GetComponent<XlxHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(x1_state, x2_state, x3_state), new Vector3(0, y, z));
        }
    }

    public void Houzihit3()
    {
         // Works as Houzihit1 does, but beiji03 restarts at 0.05 seconds.
         if (GetComponent<Animation>().IsPlaying("beiji10") && GetComponent<Animation>()["beiji10"].time < 2.3999999f ||
        GetComponent<Animation>().IsPlaying("beijiluodi") && GetComponent<Animation>()["beijiluodi"].time < 1.6999999f)
        {
            if (!GetComponent<XlxCaozuo>().lianwang)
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


        GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.hit;
        GetComponent<Animation>()["beiji03"].time = 0.05f;
        state = Hero_Hit.hit3;

        dazhongtime = 0;

        if (GetComponent<Xlx_lianwang>() && NetMgr.isNetGame)
        {
            GetComponent<Xlx_lianwang>().hit_youhuatime = 0.1f;
            int x1_state = (int)GetComponent<XlxAnimation>().state;
            int x2_state = (int)GetComponent<XlxAttack>().state;
            int x3_state = (int)GetComponent<XlxHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(x1_state, x2_state, x3_state), new Vector3(0, y, z));
        }
    }

    public void Houzihit10()
    {
        // There is no guard for the lying-down window here: this method starts beiji10 itself and
        // rewinds it to 0.05 seconds, even when it is already playing.
        GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.hit;
        GetComponent<Animation>()["beiji10"].time = 0.05f;
        state = Hero_Hit.hit10;

        dazhongtime = 0;

        if (GetComponent<Xlx_lianwang>() && NetMgr.isNetGame)
        {
            GetComponent<Xlx_lianwang>().hit_youhuatime = 0.1f;
            int x1_state = (int)GetComponent<XlxAnimation>().state;
            int x2_state = (int)GetComponent<XlxAttack>().state;
            int x3_state = (int)GetComponent<XlxHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(x1_state, x2_state, x3_state), new Vector3(0, y, z));
        }
    }

    public void Houzihitfukong()
    {
        GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.hit;
        // The launch clip is rewound only when the state is already hitfukong, so a hit in mid-air
        // restarts the arc. dazhongtime is not reset here.
        if (state == Hero_Hit.hitfukong)
        {
            GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
        state = Hero_Hit.hitfukong;

        if (GetComponent<Xlx_lianwang>() && NetMgr.isNetGame)
        {
            GetComponent<Xlx_lianwang>().hit_youhuatime = 0.1f;
            int x1_state = (int)GetComponent<XlxAnimation>().state;
            int x2_state = (int)GetComponent<XlxAttack>().state;
            int x3_state = (int)GetComponent<XlxHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(x1_state, x2_state, x3_state), new Vector3(0, y, z));
        }
    }

    public void Houzihit6()
    {
        // Guarded as in Houzihit1. beiji06 restarts from 0 and dazhongtime is left unchanged.
        if (GetComponent<Animation>().IsPlaying("beiji10") && GetComponent<Animation>()["beiji10"].time < 2.3999999f ||
        GetComponent<Animation>().IsPlaying("beijiluodi") && GetComponent<Animation>()["beijiluodi"].time < 1.6999999f)
        {
            if (!GetComponent<XlxCaozuo>().lianwang)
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
        GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.hit;
        GetComponent<Animation>()["beiji06"].time = 0f;
        state = Hero_Hit.hit6;

        if (GetComponent<Xlx_lianwang>() && NetMgr.isNetGame)
        {
            GetComponent<Xlx_lianwang>().hit_youhuatime = 0.1f;
            int x1_state = (int)GetComponent<XlxAnimation>().state;
            int x2_state = (int)GetComponent<XlxAttack>().state;
            int x3_state = (int)GetComponent<XlxHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(x1_state, x2_state, x3_state), new Vector3(0, y, z));
        }
    }

    public void Houzihit7()
    {
        // Guarded as in Houzihit1. beiji07 restarts from 0 and dazhongtime is left unchanged.
        if (GetComponent<Animation>().IsPlaying("beiji10") && GetComponent<Animation>()["beiji10"].time < 2.3999999f ||
        GetComponent<Animation>().IsPlaying("beijiluodi") && GetComponent<Animation>()["beijiluodi"].time < 1.6999999f)
        {
            if (!GetComponent<XlxCaozuo>().lianwang)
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
        GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.hit;
        GetComponent<Animation>()["beiji07"].time = 0f;
        state = Hero_Hit.hit7;

        if (GetComponent<Xlx_lianwang>() && NetMgr.isNetGame)
        {
            GetComponent<Xlx_lianwang>().hit_youhuatime = 0.1f;
            int x1_state = (int)GetComponent<XlxAnimation>().state;
            int x2_state = (int)GetComponent<XlxAttack>().state;
            int x3_state = (int)GetComponent<XlxHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(x1_state, x2_state, x3_state), new Vector3(0, y, z));
        }
    }

    public void Houzihitxiapi()
    {
        GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.hit;
        // On a repeat hitxiapi hit this rewinds beiji_tiao, not beijidaiji. The landing check in
        // hitxiapi then decides when the launch begins.
        if (state == Hero_Hit.hitxiapi)
        {
            GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
        state = Hero_Hit.hitxiapi;

        if (GetComponent<Xlx_lianwang>() && NetMgr.isNetGame)
        {
            GetComponent<Xlx_lianwang>().hit_youhuatime = 0.1f;
            int x1_state = (int)GetComponent<XlxAnimation>().state;
            int x2_state = (int)GetComponent<XlxAttack>().state;
            int x3_state = (int)GetComponent<XlxHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(x1_state, x2_state, x3_state), new Vector3(0, y, z));
        }
    }

    public void Houzihitdazhao()
    {
        // Only sets the two states: there is no clip rewind, no dazhongtime reset and no network
        // message.
        GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.hit;
        state = Hero_Hit.hitdazhao;
    }

    public void Houzifangyushouji()  //响应防御动作的防御受击
    {
        GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.hit;
        // The light block clip restarts from 0 each time, so repeated blocked hits replay the full
        // recoil.
        GetComponent<Animation>()["fangyu_qingshouji"].time = 0f;
        state = Hero_Hit.fangyushouji;

        if (GetComponent<Xlx_lianwang>() && NetMgr.isNetGame)
        {
            GetComponent<Xlx_lianwang>().hit_youhuatime = 0.1f;
            int x1_state = (int)GetComponent<XlxAnimation>().state;
            int x2_state = (int)GetComponent<XlxAttack>().state;
            int x3_state = (int)GetComponent<XlxHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(x1_state, x2_state, x3_state), new Vector3(0, y, z));
        }
    }

    public void Houzifangyuzhongshouji()  //响应防御动作的防御受击
    {
        GetComponent<XlxAnimation>().state = XlxAnimation.Hero_State.hit;
        // The heavy block clip likewise restarts from 0 on every call.
        GetComponent<Animation>()["fangyu_zhongshouji"].time = 0f;
        state = Hero_Hit.fangyuzhongshouji;

        if (GetComponent<Xlx_lianwang>() && NetMgr.isNetGame)
        {
            GetComponent<Xlx_lianwang>().hit_youhuatime = 0.1f;
            int x1_state = (int)GetComponent<XlxAnimation>().state;
            int x2_state = (int)GetComponent<XlxAttack>().state;
            int x3_state = (int)GetComponent<XlxHit>().state;
            NetMgr.Instance.Do_HitEnemy(gameObject, new HeroState(x1_state, x2_state, x3_state), new Vector3(0, y, z));
        }
    }

}
