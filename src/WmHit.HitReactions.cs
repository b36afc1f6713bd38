/*
 * Drives this character's reactions to being struck. The public Houzi entry points are called when
 * a blow lands: each sets WmAnimation.state to hit, usually rewinds the matching clip, and sets
 * this component's state to the value named like one of the private handlers. Those handlers
 * (hit6, hit7, hitxiapi, fangyushouji, fangyuzhongshouji) read the clip's current time to set
 * WmAnimation.movey and movez. When the clip nears its end they hand control back by changing
 * WmAnimation.state, and in most cases by resetting state to hit0. Houzihit1 and Houzihit3 first
 * roll dice, based on WmCaozuo.zhonglei and the opponent nan1's PersonAttack_nan1.state, to
 * sometimes switch WmAttack into a counter or dodge instead of taking the hit. Shared fields here
 * are state, y, z, dazhongtime and nan1, and every handler's end time is shortened by
 * fps.ccyanchi.
 */
using UnityEngine;

public partial class WmHit : MonoBehaviour
{
    /// <summary>
    /// Runs the beiji06 knockback. Calling Play on a legacy Animation clip that is already playing
    /// does not rewind it, so the clip time used below only starts at 0 because Houzihit6 sets it
    /// there.
    /// </summary>
    void hit6()
    {
        gameObject.GetComponent<Animation>().Play("beiji06");
        gameObject.GetComponent<Animation>()["beiji06"].speed = 1f;
        // zhuan is called on every frame while the clip is in its first 0.2 seconds.
        if (gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            GetComponent<WmAnimation>().zhuan();
        }

        // Pushes the character back only during the first 0.1 seconds, scaled by y and z and by
        // the frame time. For example, with y = 0.2, z = 1.8 and deltaTime = 0.02, movey = -0.012
        // and movez = -0.02 * 1.8 * 2.4 = -0.0864.
        if (gameObject.GetComponent<Animation>()["beiji06"].time > 0f && gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            GetComponent<WmAnimation>().movey = -Time.deltaTime * y * 3f;
            GetComponent<WmAnimation>().movez = -Time.deltaTime * z * 0.8f * 3f;

        }
        else
        {
            GetComponent<WmAnimation>().movey = 0f;
            GetComponent<WmAnimation>().movez = 0f;
        }
        // Ends 0.1 seconds plus fps.ccyanchi before the clip's length. For example, with length
        // 1.0 and ccyanchi 0.05, it ends once time passes 0.85. It then clears the hit state and
        // sets WmAnimation to jumpdaiji.
        if (gameObject.GetComponent<Animation>()["beiji06"].time > gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            state = WmHit.Hero_Hit.hit0;
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// Does the same as hit6, using the beiji07 clip, which Houzihit7 rewinds.
    /// </summary>
    void hit7()
    {
        gameObject.GetComponent<Animation>().Play("beiji07");
        gameObject.GetComponent<Animation>()["beiji07"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            GetComponent<WmAnimation>().zhuan();
        }

        if (gameObject.GetComponent<Animation>()["beiji07"].time > 0f && gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            GetComponent<WmAnimation>().movey = -Time.deltaTime * y * 3f;
            GetComponent<WmAnimation>().movez = -Time.deltaTime * z * 0.8f * 3f;

        }
        else
        {
            GetComponent<WmAnimation>().movey = 0f;
            GetComponent<WmAnimation>().movez = 0f;
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
        {
            state = WmHit.Hero_Hit.hit0;
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// Airborne phase of the xiapi hit. It loops until CharacterController reports ground contact,
    /// then hands over to hitfukong.
    /// </summary>
    void hitxiapi()
    {
        // Speed is set before the crossfade so the 0.2-second blend already runs the clip at one
        // tenth speed.
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        if (gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            GetComponent<WmAnimation>().zhuan();
        }

        // On landing, y and z are set to 0.2 and 1.8, the factors later used by the handlers that
        // scale movement by y and z. movez gets a flat 1.8 that is not scaled by deltaTime, the
        // camera shakes, and three effects are spawned through dajitexiao before the state becomes
        // hitfukong.
        if (GetComponent<CharacterController>().isGrounded)
        {
            y = 0.2f;
            z = 1.8f;
            GetComponent<WmAnimation>().movey = 0f;
            GetComponent<WmAnimation>().movez = 1.8f;
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 7f);

            dajitexiao(texiao2, 0f, 0f, -5f, 1.5f);
            dajitexiao(xueji1, 86f, 135f, 55f, 3.5f);
            dajitexiao(xueji2, 178f, 135f, 55f, 3.5f);
            state = WmHit.Hero_Hit.hitfukong;

        }
        else
        {
            GetComponent<WmAnimation>().movey = -Time.deltaTime * 58f;
        }
    }
    /// <summary>
    /// Reaction for a light blow taken while guarding. At the end it returns to guarding through
    /// WmAttack instead of resetting this component's state.
    /// </summary>
    void fangyushouji()
    {
        gameObject.GetComponent<Animation>().Play("fangyu_qingshouji");
        // During the first 0.2 seconds the character turns toward nan1 at normal speed. After that
        // the clip slows to 0.7.
        if (gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time < 0.2f)
        {
            gameObject.transform.LookAt(nan1.transform);
            // Keeps only the yaw from LookAt, so a height difference to nan1 does not tilt the
            // body.
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed = 1f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed = 0.7f;
        }
        // Applies a small constant downward push on every frame, whatever the clip time.
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5f;
        // Pushes back during the first 0.1 seconds at z * 7.2 per second. With z = 1.8 and
        // deltaTime = 0.02, movez = -0.2592.
        if (gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time > 0f && gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time < 0.1f)
        {
            GetComponent<WmAnimation>().movez = -Time.deltaTime * z * 1.2f * 6f;

        }
        else
        {
            GetComponent<WmAnimation>().movez = 0f;
        }
        // Uses the same end rule as hit6. It sets WmAnimation to attack and WmAttack to fangyu so
        // the guard pose resumes.
        if (gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time > gameObject.GetComponent<Animation>()["fangyu_qingshouji"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
            gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.fangyu;
        }
    }
    /// <summary>
    /// Reaction for a heavy blow taken while guarding. It has a longer push-back and a slowed
    /// middle section, then returns to idle.
    /// </summary>
    void fangyuzhongshouji()
    {
        gameObject.GetComponent<Animation>().Play("fangyu_zhongshouji");
        // Time splits into three bands. Below 0.2 the character turns and plays at speed 1.
        // Strictly between 0.2 and 0.4 the clip drops to 0.2 speed, which holds the pose.
        // Otherwise speed is 1, and that includes a time of exactly 0.2.
        if (gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
        {
            GetComponent<WmAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1f;
        }
        else if (gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > 0.2f && gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.4f)
        {
            gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed = 0.2f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1f;
        }
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5f;
        // The push-back window is 0.2 seconds here, twice the light version, at the same rate of z
        // * 7.2 per second.
        if (gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > 0f && gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
        {
            GetComponent<WmAnimation>().movez = -Time.deltaTime * z * 1.2f * 6f;

        }
        else
        {
            GetComponent<WmAnimation>().movez = 0f;
        }
        // On completion it clears the hit state and sets WmAnimation to idle rather than to a
        // guard state.
        if (gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].length - 0.1f - fps.ccyanchi)
        {
            state = WmHit.Hero_Hit.hit0;
            GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Entry point for a hit1 blow. It may dodge or counter instead, depending on zhonglei and the
    /// opponent's current attack.
    /// </summary>
    public void Houzihit1()
    {

        // While beiji10 is playing and has not reached 1.4 seconds, a new blow pulls its time back
        // by 0.18 seconds and the method returns. This extends the current reaction instead of
        // starting hit1. For example, a time of 1.0 becomes 0.82. dazhongtime is not reset on this
        // path.
        if (gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time < 1.4f)
        {
            gameObject.GetComponent<Animation>()["beiji10"].time = gameObject.GetComponent<Animation>()["beiji10"].time - 0.18f;
            return;
        }
        // Only for zhonglei 10. When nan1 is in qiang_fangfanchenggong, a roll below 7 out of 0..9
        // (70%) avoids the hit. Because of &&, the roll only happens when that state matches.
        if (gameObject.GetComponent<WmCaozuo>().zhonglei == 10)
        {
            if ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_fangfanchenggong && UnityEngine.Random.Range(0, 10) < 7))
            {

                gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
                // Splits 50/50 between fangfan2, with fangfan2man set, and duoshan_hou, with
                // attack1time set to 2.58. Overall that is 35% for each while nan1 is in that
                // state.
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.fangfan2;
                    gameObject.GetComponent<WmAttack>().fangfan2man = true;
                }
                else
                {
                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_hou;
                    gameObject.GetComponent<WmCaozuo>().attack1time = 2.58f;
                }
            }
            else
            {
                gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.hit;
                // The normal hit path starts beiji01 at 0.05 seconds and selects hit1.
                gameObject.GetComponent<Animation>()["beiji01"].time = 0.05f;
                state = WmHit.Hero_Hit.hit1;
            }

        }
        else if (gameObject.GetComponent<WmCaozuo>().zhonglei == 20)
        {
            if ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_fangfanchenggong && UnityEngine.Random.Range(0, 10) < 8))
            {

                gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
                if (UnityEngine.Random.Range(0, 10) < 4)
                {

                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.fangfan2;
                    gameObject.GetComponent<WmAttack>().fangfan2man = true;
                }
                else
                {
                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_hou;
                    gameObject.GetComponent<WmCaozuo>().attack1time = 2.58f;
                }
            }
            else
            {
                gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.hit;
                gameObject.GetComponent<Animation>()["beiji01"].time = 0.05f;
                state = WmHit.Hero_Hit.hit1;
            }

        }
        else if (gameObject.GetComponent<WmCaozuo>().zhonglei == 30)
        {
            if ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_fangfanchenggong && UnityEngine.Random.Range(0, 10) < 9))
            {

                gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
                int sd = UnityEngine.Random.Range(0, 100);
                if (sd < 30)
                {
                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_youshunyi;
                    gameObject.GetComponent<WmCaozuo>().attack1time = 2.58f;
                }
                else if (sd < 60)
                {
                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_zuoshunyi;
                    gameObject.GetComponent<WmCaozuo>().attack1time = 2.58f;
                }
                else
                {
                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.fangfan2;
                    gameObject.GetComponent<WmAttack>().fangfan2man = true;
                }
            }
            else
            {
                gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.hit;
                gameObject.GetComponent<Animation>()["beiji01"].time = 0.05f;
                state = WmHit.Hero_Hit.hit1;
            }

        }
        else
        {
            gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.hit;
            gameObject.GetComponent<Animation>()["beiji01"].time = 0.05f;
            state = WmHit.Hero_Hit.hit1;
        }
        // dazhongtime is reset after every branch except the early beiji10 return.
        dazhongtime = 0;

    }
    /// <summary>
    /// Entry point for a hit2 blow. Apart from the same beiji10 extension, it has no dodge branch
    /// and always takes the hit.
    /// </summary>
    public void Houzihit2()
    {

        if (gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time < 1.4f)
        {
            gameObject.GetComponent<Animation>()["beiji10"].time = gameObject.GetComponent<Animation>()["beiji10"].time - 0.18f;
            return;
        }

        gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["beiji02"].time = 0.05f;
        state = WmHit.Hero_Hit.hit2;
        dazhongtime = 0;

    }
    /// <summary>
    /// Entry point for a hit3 blow. The avoid branches also need WmCaozuo.xuruotime to be zero or
    /// less. Otherwise the final else always takes the hit.
    /// </summary>
    public void Houzihit3()
    {

        if (gameObject.GetComponent<Animation>().IsPlaying("beiji10") && gameObject.GetComponent<Animation>()["beiji10"].time < 1.4f)
        {
            gameObject.GetComponent<Animation>()["beiji10"].time = gameObject.GetComponent<Animation>()["beiji10"].time - 0.18f;
            return;
        }
        // For zhonglei 10 the opponent's states fall into two groups. Each clause rolls only when
        // its state matches, and nan1 holds a single state, so at most one roll runs and the
        // chance is 70%.
        if (gameObject.GetComponent<WmCaozuo>().zhonglei == 10 && gameObject.GetComponent<WmCaozuo>().xuruotime <= 0)
        {
            // When nan1 is in zhengtuo, zhongjie1 or zhongjie1_fangli, the answer is a sideways
            // dodge, 50/50 between duoshan_zuo and duoshan_you. attack1time is set to 2.58 in
            // either case.
            if ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo && UnityEngine.Random.Range(0, 10) < 7)
                   || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1 && UnityEngine.Random.Range(0, 10) < 7)
                   || (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1_fangli && UnityEngine.Random.Range(0, 10) < 7)))
            {

                gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
                if (UnityEngine.Random.Range(0, 10) < 5)
                {

                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_zuo;
                }
                else
                {
                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_you;
                }
                gameObject.GetComponent<WmCaozuo>().attack1time = 2.58f;
            }
            else if ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3 && UnityEngine.Random.Range(0, 10) < 7)
                || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_zuhe5_3 && UnityEngine.Random.Range(0, 10) < 7)
                || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwu2 && UnityEngine.Random.Range(0, 10) < 7)
                || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_fangfanchenggong && UnityEngine.Random.Range(0, 10) < 7)
                || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_fangfan && UnityEngine.Random.Range(0, 10) < 7)
                || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xuligongji_fangli && UnityEngine.Random.Range(0, 10) < 7)
                || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shuangchi_attackzhongbianxing && UnityEngine.Random.Range(0, 10) < 7))))))))
            {


                gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.fangfan2;
                    gameObject.GetComponent<WmAttack>().fangfan2man = true;
                }
                else
                {
                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_hou;
                    gameObject.GetComponent<WmCaozuo>().attack1time = 2.58f;
                }
            }
            else
            {
                gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.hit;
                // This hit path starts beiji03 at 0, while the zhonglei 30 and default paths start
                // it at 0.05.
                gameObject.GetComponent<Animation>()["beiji03"].time = 0;
                state = WmHit.Hero_Hit.hit3;
            }

        }
        else if (gameObject.GetComponent<WmCaozuo>().zhonglei == 20 && gameObject.GetComponent<WmCaozuo>().xuruotime <= 0)
        {
            if ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo && UnityEngine.Random.Range(0, 10) < 8)
                  || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1 && UnityEngine.Random.Range(0, 10) < 8)
                  || (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1_fangli && UnityEngine.Random.Range(0, 10) < 8)
                  || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3 && UnityEngine.Random.Range(0, 10) < 8)
                  || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_zuhe5_3 && UnityEngine.Random.Range(0, 10) < 8)
                  || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwu2 && UnityEngine.Random.Range(0, 10) < 8)
                  || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_fangfanchenggong && UnityEngine.Random.Range(0, 10) < 8)
                  || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_fangfan && UnityEngine.Random.Range(0, 10) < 8)
                  || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xuligongji_fangli && UnityEngine.Random.Range(0, 10) < 8)
                  || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shuangchi_attackzhongbianxing && UnityEngine.Random.Range(0, 10) < 8))))))))))
            {


                gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
                if (UnityEngine.Random.Range(0, 10) < 4)
                {

                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.fangfan2;
                    gameObject.GetComponent<WmAttack>().fangfan2man = true;
                }
                else
                {
                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_hou;
                    gameObject.GetComponent<WmCaozuo>().attack1time = 2.58f;
                }
            }
            else
            {
                gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.hit;
                gameObject.GetComponent<Animation>()["beiji03"].time = 0;
                state = WmHit.Hero_Hit.hit3;
            }

        }
        else if (gameObject.GetComponent<WmCaozuo>().zhonglei == 30 && gameObject.GetComponent<WmCaozuo>().xuruotime <= 0)
        {
            if ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo && UnityEngine.Random.Range(0, 10) < 9)
                  || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1 && UnityEngine.Random.Range(0, 10) < 9)
                  || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1_fangli && UnityEngine.Random.Range(0, 10) < 9)
                   || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3 && UnityEngine.Random.Range(0, 10) < 9)
                   || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_zuhe5_3 && UnityEngine.Random.Range(0, 10) < 9)
                   || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwu2 && UnityEngine.Random.Range(0, 10) < 9)
                   || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_fangfanchenggong && UnityEngine.Random.Range(0, 10) < 9)
                   || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_fangfan && UnityEngine.Random.Range(0, 10) < 9)
                   || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xuligongji_fangli && UnityEngine.Random.Range(0, 10) < 9)
                   || ((nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shuangchi_attackzhongbianxing && UnityEngine.Random.Range(0, 10) < 9)))))))))))
            {


                gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
                int sd = UnityEngine.Random.Range(0, 100);
                if (sd < 30)
                {
                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_youshunyi;
                    gameObject.GetComponent<WmCaozuo>().attack1time = 2.58f;
                }
                else if (sd < 60)
                {
                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_zuoshunyi;
                    gameObject.GetComponent<WmCaozuo>().attack1time = 2.58f;
                }
                else
                {
                    gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.fangfan2;
                    gameObject.GetComponent<WmAttack>().fangfan2man = true;
                }
            }
            else
            {
                gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.hit;
                gameObject.GetComponent<Animation>()["beiji03"].time = 0.05f;
                state = WmHit.Hero_Hit.hit3;
            }

        }
        else
        {
            gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.hit;
            gameObject.GetComponent<Animation>()["beiji03"].time = 0.05f;
            state = WmHit.Hero_Hit.hit3;
        }
        dazhongtime = 0;

    }
    /// <summary>
    /// Entry point for the beiji10 reaction. It starts the clip at 0.05 seconds and resets
    /// dazhongtime. It has no beiji10 extension check, so a new beiji10 hit restarts the clip.
    /// </summary>
    public void Houzihit10()
    {
        gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.hit;
        if (gameObject.GetComponent<WmCaozuo>().zhonglei == 3)
        {
            gameObject.GetComponent<Animation>()["beiji10"].time = 0.05f;
            state = WmHit.Hero_Hit.hit10;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji10"].time = 0.05f;
            state = WmHit.Hero_Hit.hit10;
        }
        dazhongtime = 0;
    }
    /// <summary>
    /// Entry point for the hitfukong hit. beiji_tiao is rewound to 0 only when this state is
    /// already active, so repeated blows restart it. The first entry leaves the clip time as it is.
    /// </summary>
    public void Houzihitfukong()
    {
        gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.hit;
        if (state == WmHit.Hero_Hit.hitfukong)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
        state = WmHit.Hero_Hit.hitfukong;
    }

    /// <summary>
    /// Rewinds beiji06 to 0 so the time windows in hit6 start fresh.
    /// </summary>
    public void Houzihit6()
    {
        gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["beiji06"].time = 0;
        state = WmHit.Hero_Hit.hit6;
    }

    /// <summary>
    /// Rewinds beiji07 to 0 so the time windows in hit7 start fresh.
    /// </summary>
    public void Houzihit7()
    {
        gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["beiji07"].time = 0;
        state = WmHit.Hero_Hit.hit7;

    }
    /// <summary>
    /// Like Houzihitfukong, it rewinds beiji_tiao only when hitxiapi is already the active state.
    /// </summary>
    public void Houzihitxiapi()
    {
        gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.hit;
        if (state == WmHit.Hero_Hit.hitxiapi)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
        state = WmHit.Hero_Hit.hitxiapi;
    }
    /// <summary>
    /// Switches to hitdazhao without rewinding any clip or resetting dazhongtime.
    /// </summary>
    public void Houzihitdazhao()
    {
        gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.hit;

        state = WmHit.Hero_Hit.hitdazhao;

    }
    /// <summary>
    /// Rewinds fangyu_qingshouji to 0 so the turn window and push window in fangyushouji run from
    /// the start.
    /// </summary>
    public void Houzifangyushouji()
    {
        gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time = 0;
        state = WmHit.Hero_Hit.fangyushouji;

    }
    /// <summary>
    /// Rewinds fangyu_zhongshouji to 0 so all three speed bands in fangyuzhongshouji run in order.
    /// </summary>
    public void Houzifangyuzhongshouji()
    {
        gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time = 0;
        state = WmHit.Hero_Hit.fangyuzhongshouji;

    }
}
