/*
 * Runs one step of five attack moves on the character. Each method cross-fades to its own
 * Animation clip, then uses that clip's time in seconds to set fixed-window values: clip speed,
 * the forward and downward movement on PersonAnimation_nan1, the size and enabled flag of the
 * weapon BoxCollider, which of two weapon models is shown, and camera shake. All five share
 * attackLock and attackLockjn, which each method raises on entry and lowers near the clip end.
 * Some also share dazhong, dazhongtime and dazhong_pz, which pause the clip or slow Time.timeScale
 * and keep the collider off for the rest of the current hit window.
 */
using UnityEngine;
using DG;

public partial class PersonAttack_nan1 : MonoBehaviour
{
    /// <summary>
    /// One step of the zhonggongji_3 move. When caozuo_nan1 is enabled on the object named fj and
    /// dazhong is set, the clip is held nearly still and the rest of the method is skipped until
    /// dazhongtime passes 0.1. Otherwise the clip time picks the speed, movement, hit window and
    /// lock release.
    /// </summary>
    private void attackzhong2()
    {
        // Both locks are raised on every call, and only the end-of-clip checks below lower them,
        // so they stay up for the whole move.
        attackLock = true;
        attackLockjn = true;

        gameObject.GetComponent<Animation>().CrossFade("zhonggongji_3", 0.2f);
        if (gameObject.GetComponent<caozuo_nan1>().enabled == true && transform.name == "fj")
        {
            // The reset check comes before the freeze, so a dazhongtime already past 0.1 ends the
            // freeze on this call instead of holding one more frame.
            if (dazhongtime > 0.1f)
            {
                dazhong = false;
                dazhongtime = 0f;
            }
            // Speed 0.01 holds the pose while dazhongtime grows by deltaTime*2.8*ysbs*dundao*0.8;
            // at 1/60 s with both factors 1 that adds about 0.037, so after three calls the check
            // above ends it on the fourth. Closing the collider and setting dazhong_pz stops the
            // hit window below from reopening it, and the return skips every later step.
            if (dazhong == true)
            {
                gameObject.GetComponent<Animation>()["zhonggongji_3"].speed = 0.01f;
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao*0.8f;
                GetComponent<PersonAnimation_nan1>().movez = 0;
                GetComponent<PersonAnimation_nan1>().movey = -(Time.deltaTime * 5);
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
                dazhong_pz = true;
                
                return;
            }
        }
        // From 0.05 to 0.2 s the clip plays at the full rate and marks zhongjixulipd2, which this
        // method does not clear. Elsewhere the rate is 0.9 of that, e.g. 0.81 against 0.9 when
        // shijianzanting_shadan and jian_speed are 1.
        if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time > 0.05f && gameObject.GetComponent<Animation>()["zhonggongji_3"].time < 0.2f)
        {
            gameObject.GetComponent<Animation>()["zhonggongji_3"].speed = 1f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed*0.9f;
            zhongjixulipd2 = true;
        }
        else
        {
            gameObject.GetComponent<Animation>()["zhonggongji_3"].speed = 0.9f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed * 0.9f;
        }
        // lookat runs only during the first 0.15 s, while huanyuanjiaodu runs on every call after
        // it.
        if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time < 0.15f)
        {
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -(Time.deltaTime * 5);
        // The forward steps at 0–0.12 s, 0.15–0.28 s and 0.55–0.7 s scale with clip speed, so a
        // slowed clip also moves less. The gaps give movez 0. For example, deltaTime 0.02 and
        // speed 0.81 in the middle window give 0.02*3*0.81 = 0.0486.
        if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time > 0 && gameObject.GetComponent<Animation>()["zhonggongji_3"].time < 0.12f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1 *gameObject.GetComponent<Animation>()["zhonggongji_3"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time > 0.15f  && gameObject.GetComponent<Animation>()["zhonggongji_3"].time < 0.28f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3 * gameObject.GetComponent<Animation>()["zhonggongji_3"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time > 0.55f && gameObject.GetComponent<Animation>()["zhonggongji_3"].time < 0.7f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1 * gameObject.GetComponent<Animation>()["zhonggongji_3"].speed;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }

        // The move ends meimeijian plus ccyanchi before the clip length, setting state back to
        // attack0 and PersonAnimation_nan1 to idle.
        if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time > gameObject.GetComponent<Animation>()["zhonggongji_3"].length - fps.ccyanchi - zhuangtai.meimeijian)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // The locks drop before the clip ends, attackLockjn first because its margin 0.77 exceeds
        // 0.62. With length 1.5 and ccyanchi 0.1, attackLockjn clears after 0.63 s and attackLock
        // after 0.78 s.
        if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time > gameObject.GetComponent<Animation>()["zhonggongji_3"].length - 0.62f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time > gameObject.GetComponent<Animation>()["zhonggongji_3"].length - 0.77f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        // Exactly one of the two weapon models is active: wuqi_model during 0–0.62 s, and
        // wuqijianqiao_model otherwise, including at time 0.
        if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time > 0 && gameObject.GetComponent<Animation>()["zhonggongji_3"].time < 0.62f)
        {
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
        // In the 0.2–0.4 s hit window, shake is requested on each call, and the collider turns on
        // only while dazhong_pz is false. Outside it the collider is off and back to unit size,
        // and dazhong_pz is cleared, which lets a later window hit again.
        if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time > 0.2f && gameObject.GetComponent<Animation>()["zhonggongji_3"].time < 0.4f)
        {
            Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 1.5f, 4f);
            if (dazhong_pz == false)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            // A set zhongjixulipd2 gives a box of 2.8x2.8x7 instead of 1.5x1.5x3.5.
            if (zhongjixulipd2 == false)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 3.5f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f, 2.8f, 7f);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            dazhong_pz = false;
        }
        // For the object named fj, the early return above means dazhong is already false by the
        // time this block runs, so its dazhong branch acts only on objects with other names.
        if (gameObject.GetComponent<caozuo_nan1>().enabled == true)
        {
            if (dazhong == true )
            {
                // Time.timeScale 0.06 also scales Time.deltaTime, so dazhongtime creeps. At 60 fps
                // with ysbs 1, each call adds 0.001*1.8*1.5 = 0.0027, so about 38 calls pass 0.1.
                dazhongtime += Time.deltaTime * 1.8f * zhuangtai.ysbs *1.5f;
                if (gameObject.GetComponent<PersonAnimation_nan1>().target_guai != null)
                {
                    Time.timeScale = 0.06f;
                }
            }
            // This is the only place in the method that puts Time.timeScale back to 1.
            if (dazhongtime > 0.1f)
            {
                dazhong = false;
                Time.timeScale = 1;
                dazhongtime = 0f;
            }
        }
    }
    /// <summary>
    /// One step of zhonggongji_4. It has no freeze branch, so a pending dazhong is handled only by
    /// the time-scale block at the end, which stops once dazhongtime passes 0.06.
    /// </summary>
    private void attackzhong3()
    {
        dajigan(0.15f, 0.05f);
        // Before 0.6 s, state_yushe is overwritten with attack0 on every call, so any value set
        // elsewhere in that span does not last.
        if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time < 0.6f)
        {
            state_yushe = Hero_Attack_yushe.attack0;
        }
        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("zhonggongji_4", 0.2f);

        // The 0–0.18 s windup plays at 0.58 of the later rate. Time must be above 0, so a call at
        // time 0 takes the else branch. zhongjixulipd3 is set here and not cleared by this method.
        if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time > 0f && gameObject.GetComponent<Animation>()["zhonggongji_4"].time < 0.18f)
        {
            gameObject.GetComponent<Animation>()["zhonggongji_4"].speed = 0.58f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed * 0.9f;
            zhongjixulipd3= true;
        }
        else
        {
            gameObject.GetComponent<Animation>()["zhonggongji_4"].speed = 1f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed * 0.9f;
        }
        if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time > 0.1f && gameObject.GetComponent<Animation>()["zhonggongji_4"].time < 0.15f)
        {
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -(Time.deltaTime * 5);
        // The lunge runs from 0.15 to 0.46 s at deltaTime*5.8 scaled by clip speed.
        if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time > 0.15f && gameObject.GetComponent<Animation>()["zhonggongji_4"].time < 0.46f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.8f * gameObject.GetComponent<Animation>()["zhonggongji_4"].speed;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time > gameObject.GetComponent<Animation>()["zhonggongji_4"].length - fps.ccyanchi- zhuangtai.meimeijian)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // The margins 0.7 and 0.79 release attackLockjn 0.09 s before attackLock.
        if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time > gameObject.GetComponent<Animation>()["zhonggongji_4"].length - 0.7f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time > gameObject.GetComponent<Animation>()["zhonggongji_4"].length - 0.79f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time > 0 && gameObject.GetComponent<Animation>()["zhonggongji_4"].time < 1.0500001f)
        {
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
        // The 0.25–0.45 s hit window works like the one in attackzhong2 and adds a shoubing_shake
        // call. Once zhongjixulipd3 is set, it uses the 2.3x2.3x6.6 box.
        if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time > 0.25f && gameObject.GetComponent<Animation>()["zhonggongji_4"].time < 0.45000002f)
        {
            Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 1.8f, 7f);
            if (dazhong_pz == false)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            if (zhongjixulipd3 == false)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 1.5f, 3.8f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.3f, 2.3f, 6.6f);
            }
            shoubing_shake.Shake(gameObject, 1.8f, 0.7f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            dazhong_pz = false;
        }
        if (gameObject.GetComponent<caozuo_nan1>().enabled == true)
        {
            if (dazhong == true)
            {
                // The rate is 2.8*1.5 against a 0.06 threshold. With Time.timeScale at 0.06, 60
                // fps and ysbs 1, each call adds about 0.0042, so about 15 calls end the
                // slow-down.
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs*1.5f;
                if (gameObject.GetComponent<PersonAnimation_nan1>().target_guai != null)
                {
                    Time.timeScale = 0.06f;
                }
            }
            if (dazhongtime > 0.06f)
            {
                dazhong = false;
                Time.timeScale = 1;
                dazhongtime = 0f;
            }
        }
    }
    /// <summary>
    /// One step of zuhe2_1, a move with three short hits and no hit-stop handling of its own.
    /// </summary>
    private void zuhe2_1()
    {
        attackLock = true;
        attackLockjn = true;

        gameObject.GetComponent<Animation>().CrossFade("zuhe2_1", 0.2f);
        // Inside 0.25–0.65 s, zuhe2_1canying goes from 0 to 1, and a non-zero value is left as it
        // is. Outside the window it and zuhe2_1canying2 and zuhe2_1canying3 drop to 0, so the
        // raise happens again on the next pass through the window.
        if (gameObject.GetComponent<Animation>()["zuhe2_1"].time > 0.25f && gameObject.GetComponent<Animation>()["zuhe2_1"].time < 0.65f)
        {
            if (zuhe2_1canying == 0)
            {
                zuhe2_1canying = 1;
            }
        }
        else
        {
            zuhe2_1canying = 0;
            zuhe2_1canying2 = 0;
            zuhe2_1canying3 = 0;
        }
        // Speed is a single rate per call, 0.8*shijianzanting_shadan*jian_speed, with no separate
        // windup rate.
        gameObject.GetComponent<Animation>()["zuhe2_1"].speed = 0.8f * zhuangtai.shijianzanting_shadan*zhuangtai.jian_speed;
        if (gameObject.GetComponent<Animation>()["zuhe2_1"].time < 0.3f)
        {
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -(Time.deltaTime * 5);
        // Movement here scales with jian_speed rather than clip speed. The first window gives
        // deltaTime*9.54*jian_speed, e.g. 0.19 at 0.02 s, and the later windows take 0.3 of
        // smaller bases. Times 0.35–0.4 s, 0.5–0.52 s and after 0.98 s give 0.
        if (gameObject.GetComponent<Animation>()["zuhe2_1"].time > 0.15f && gameObject.GetComponent<Animation>()["zuhe2_1"].time < 0.35f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3 * 3.18f * zhuangtai.jian_speed;
        }
        else if (gameObject.GetComponent<Animation>()["zuhe2_1"].time > 0.4f && gameObject.GetComponent<Animation>()["zuhe2_1"].time < 0.5f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 7 * 0.8f * zhuangtai.jian_speed*0.3f;
        }
        else if (gameObject.GetComponent<Animation>()["zuhe2_1"].time > 0.52f && gameObject.GetComponent<Animation>()["zuhe2_1"].time < 0.8f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3.5f * 0.8f * zhuangtai.jian_speed*0.3f;
        }
        else if (gameObject.GetComponent<Animation>()["zuhe2_1"].time > 0.8f && gameObject.GetComponent<Animation>()["zuhe2_1"].time < 0.98f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2 * 0.8f * zhuangtai.jian_speed * 0.3f;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }

        if (gameObject.GetComponent<Animation>()["zuhe2_1"].time > gameObject.GetComponent<Animation>()["zuhe2_1"].length - fps.ccyanchi- zhuangtai.meimeijian)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["zuhe2_1"].time > gameObject.GetComponent<Animation>()["zuhe2_1"].length - 0.7f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["zuhe2_1"].time > gameObject.GetComponent<Animation>()["zuhe2_1"].length - 0.9f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        // The weapon model appears only from 0.15 s, so wuqijianqiao_model shows during the first
        // 0.15 s.
        if (gameObject.GetComponent<Animation>()["zuhe2_1"].time > 0.15f && gameObject.GetComponent<Animation>()["zuhe2_1"].time < 1.15f)
        {
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
        // In the three 0.1 s hit windows, dazhong_pz and the collider are reset in the gaps, so
        // each window can enable the collider afresh even if the one before was blocked.
        if ((gameObject.GetComponent<Animation>()["zuhe2_1"].time > 0.44f && gameObject.GetComponent<Animation>()["zuhe2_1"].time < 0.54f)
            || (gameObject.GetComponent<Animation>()["zuhe2_1"].time > 0.6f && gameObject.GetComponent<Animation>()["zuhe2_1"].time < 0.7f)
            || (gameObject.GetComponent<Animation>()["zuhe2_1"].time > 0.8f && gameObject.GetComponent<Animation>()["zuhe2_1"].time < 0.9f))
        {
            if (dazhong_pz == false)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 2.2f, 2.5f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            dazhong_pz = false;
        }
    }
    /// <summary>
    /// One step of zuhe2_2, built like zuhe2_1 with its own windows and one canying counter.
    /// </summary>
    private void zuhe2_2()
    {
        attackLock = true;
        attackLockjn = true;

        gameObject.GetComponent<Animation>().CrossFade("zuhe2_2", 0.2f);
        if (gameObject.GetComponent<Animation>()["zuhe2_2"].time > 0.45f && gameObject.GetComponent<Animation>()["zuhe2_2"].time < 0.65f)
        {
            if (zuhe2_2canying == 0)
            {
                zuhe2_2canying = 1;
            }
        }
        else
        {
            zuhe2_2canying = 0;
        }
        gameObject.GetComponent<Animation>()["zuhe2_2"].speed = 0.8f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed;
        if (gameObject.GetComponent<Animation>()["zuhe2_2"].time < 0.4f)
        {
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -(Time.deltaTime * 5);
        // Forward movement is deltaTime*1.05, independent of both jian_speed and clip speed.
        if (gameObject.GetComponent<Animation>()["zuhe2_2"].time > 0.1f && gameObject.GetComponent<Animation>()["zuhe2_2"].time < 0.45f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3.5f * 1f * 0.3f;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }

        if (gameObject.GetComponent<Animation>()["zuhe2_2"].time > gameObject.GetComponent<Animation>()["zuhe2_2"].length - fps.ccyanchi- zhuangtai.meimeijian)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // attackLockjn clears 0.18 s before attackLock, from the margins 0.98 and 0.8.
        if (gameObject.GetComponent<Animation>()["zuhe2_2"].time > gameObject.GetComponent<Animation>()["zuhe2_2"].length - 0.8f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["zuhe2_2"].time > gameObject.GetComponent<Animation>()["zuhe2_2"].length - 0.98f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        if (gameObject.GetComponent<Animation>()["zuhe2_2"].time > 0 && gameObject.GetComponent<Animation>()["zuhe2_2"].time < 0.85f)
        {
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
        // Hits land at 0.1–0.2, 0.3–0.4 and 0.5–0.6 s, and the first one starts together with the
        // forward movement.
        if ((gameObject.GetComponent<Animation>()["zuhe2_2"].time > 0.1f && gameObject.GetComponent<Animation>()["zuhe2_2"].time < 0.2f)
            || (gameObject.GetComponent<Animation>()["zuhe2_2"].time > 0.3f && gameObject.GetComponent<Animation>()["zuhe2_2"].time < 0.4f)
            || (gameObject.GetComponent<Animation>()["zuhe2_2"].time > 0.5f && gameObject.GetComponent<Animation>()["zuhe2_2"].time < 0.6f))
        {
            if (dazhong_pz == false)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 2.2f, 2.5f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            dazhong_pz = false;
        }
    }
    /// <summary>
    /// One step of zuhe2_3: the same fj freeze as attackzhong2 with factor 0.9, then one wide dash
    /// hit. Nothing later touches Time.timeScale or dazhongtime, so the freeze ends only through
    /// the reset check at the top.
    /// </summary>
    private void zuhe2_3()
    {
        dajigan(0.15f, 0.05f);
        attackLock = true;
        attackLockjn = true;

        gameObject.GetComponent<Animation>().CrossFade("zuhe2_3", 0.2f);
        if (gameObject.GetComponent<caozuo_nan1>().enabled == true && transform.name=="fj")
        {
            if (dazhongtime > 0.1f)
            {
                dazhong = false;
                dazhongtime = 0f;
            }
            if (dazhong == true)
            {
                gameObject.GetComponent<Animation>()["zuhe2_3"].speed = 0.01f;
                // At 1/60 s with ysbs and dundao 1, each call adds 0.042, so three calls pass 0.1.
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs*zhuangtai.dundao*0.9f;
                GetComponent<PersonAnimation_nan1>().movez = 0;
                GetComponent<PersonAnimation_nan1>().movey = -(Time.deltaTime * 5);
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
                dazhong_pz = true;
                return;
            }
        }
        // zuhe2_3canying follows the same raise-then-reset rule as zuhe2_1canying, over 0.25–0.65
        // s.
        if (gameObject.GetComponent<Animation>()["zuhe2_3"].time > 0.25f && gameObject.GetComponent<Animation>()["zuhe2_3"].time < 0.65f)
        {
            if (zuhe2_3canying == 0)
            {
                zuhe2_3canying = 1;
            }
        }
        else
        {
            zuhe2_3canying = 0;
        }
        gameObject.GetComponent<Animation>()["zuhe2_3"].speed =1f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed;
        if (gameObject.GetComponent<Animation>()["zuhe2_3"].time < 0.4f)
        {
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -(Time.deltaTime * 5);
        // The dash moves deltaTime*11.8 per call from 0.25 to 0.45 s, with no speed factor.
        if (gameObject.GetComponent<Animation>()["zuhe2_3"].time > 0.25f && gameObject.GetComponent<Animation>()["zuhe2_3"].time < 0.45f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 11.8f * 1f;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }

        if (gameObject.GetComponent<Animation>()["zuhe2_3"].time > gameObject.GetComponent<Animation>()["zuhe2_3"].length - fps.ccyanchi- zhuangtai.meimeijian)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // The margins 1.15 and 1.45 free the locks well before the end. With length 2.0 and
        // ccyanchi 0.1, attackLockjn clears after 0.45 s and attackLock after 0.75 s. A clip
        // shorter than 1.45 plus ccyanchi releases attackLockjn from the first call.
        if (gameObject.GetComponent<Animation>()["zuhe2_3"].time > gameObject.GetComponent<Animation>()["zuhe2_3"].length - 1.15f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["zuhe2_3"].time > gameObject.GetComponent<Animation>()["zuhe2_3"].length - 1.45f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        if (gameObject.GetComponent<Animation>()["zuhe2_3"].time > 0 && gameObject.GetComponent<Animation>()["zuhe2_3"].time < 1.8f)
        {
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }
        // The 0.42–0.6 s hit window begins just before the dash ends at 0.45 s and always uses the
        // 2.9x2.9x6.2 box, with camera and shoubing_shake requests on each call inside it.
        if (gameObject.GetComponent<Animation>()["zuhe2_3"].time > 0.42f && gameObject.GetComponent<Animation>()["zuhe2_3"].time < 0.6f)
        {
            Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 1.8f, 7f);
            if (dazhong_pz == false)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.9f, 2.9f, 6.2f);
            shoubing_shake.Shake(gameObject, 1.8f, 0.6f);
            
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            dazhong_pz = false;
        }
    }
}
