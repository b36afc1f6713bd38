/*
 * Three per-frame attack steps on the player object, each driving one named Animation clip. Each
 * reads its clip's elapsed time and, by time band, sets the attack lock flags, the
 * movex/movey/movez values on PersonAnimation_nan1, which weapon models are active, and whether
 * the weapon's BoxCollider is enabled and how large it is. Near the clip's end each step sets
 * state back to Hero_Attack.attack0 and gives PersonAnimation_nan1 a follow-up state. The fields
 * dazhong, dazhongtime and dazhong_pz are shared across the steps, so a hold started in one step
 * can affect the collider in the next.
 */
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour
{
    /// <summary>
    /// Runs once per call as a single step: it sets flags, restarts or continues the crossfade,
    /// applies an optional hold, then sets motion, models and hitbox from the clip time. Motion
    /// values are scaled by Time.deltaTime, so the step assumes one call per frame.
    /// </summary>
    void shuangchi_zuhe3()
    {
        // state_yushe is forced to attack0 only in the first 0.18 of clip time; after that, a
        // value set elsewhere is left alone.
        if (gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time < 0.18f)
        {
            state_yushe = Hero_Attack_yushe.attack0;
        }
        // The object named "fj" writes the value to zhuangtai; other objects write it to their
        // Person_lianwang_wanjia component, if they have one. Objects with neither are skipped.
        // The value is 2 here and in shuangchi_kongzuhe1, and 1 in shuangchi_zuhe4.
        if (name == "fj")
        {
            zhuangtai.shuangchiqiehuan = 2;
        }
        else if (gameObject.GetComponent<Person_lianwang_wanjia>())
        {
            gameObject.GetComponent<Person_lianwang_wanjia>().wanjia_shuangchiqiehuan = 2;
        }
        // Both locks are raised again on every call. The releases further down therefore hold only
        // for the call in which their thresholds are passed, unless this step stops being run.
        attackLock = true;
        attackLockjn = true;
        // CrossFade is called on every call. The band checks below read this clip's own
        // AnimationState time, not the blended result.
        gameObject.GetComponent<Animation>().CrossFade("shuangchi_zuhe3", 0.158f);
        // The hold runs only for the "fj" object while its caozuo_nan1 component is enabled. For
        // any other object the dazhong flag is ignored here.
        if (gameObject.GetComponent<caozuo_nan1>().enabled && name == "fj")
        {
            // Example with ysbs and dundao at 1 and 60 fps: each held call adds about 0.0167*2.8*3
            // ≈ 0.14. The first held call moves dazhongtime from 0 to 0.14, and the next call sees
            // it above 0.1 and ends the hold, so it lasts about one frame.
            if (dazhongtime > 0.1f)
            {
                dazhong = false;
                dazhongtime = 0;
            }
            if (dazhong)
            {
                // A speed of 0.01 nearly stops the clip, so its time, and every band chosen from
                // it, stays put while held. The early return skips all later steps, including the
                // speed reset.
                gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].speed = 0.01f;
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 3;
                GetComponent<PersonAnimation_nan1>().movez = 0;
                GetComponent<PersonAnimation_nan1>().movey = 0;
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
                // dazhong_pz keeps the collider disabled for the rest of the current hit window
                // after the hold ends. It is cleared only when the clip time leaves the window.
                dazhong_pz = true;
                return;
            }
        }
        // shijianzanting_shadan scales playback; at 0 the clip time stops advancing and the step
        // repeats the same band every frame.
        gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].speed = 0.858f * zhuangtai.shijianzanting_shadan;

        // Facing via lookat() is applied only during the first 0.15 of clip time; huanyuanjiaodu()
        // runs every call.
        if (gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time < 0.15f)
        {
            lookat();
        }
        huanyuanjiaodu();
        // The bands are open intervals, so gaps fall to the final else. Example: at time 0.2, or
        // exactly 0.35, movez becomes 0 and movey becomes -Time.deltaTime*5.
        if (gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time > 0 && gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time < 0.15f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3.58f;
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time > 0.25f && gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time < 0.35f)
        {
            // movey is positive only between 0.25 and 0.55, the only stretch of this step that
            // rises.
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 12.5f * 0.5f;
            GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 10;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time > 0.35f && gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time < 0.55f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.5f * 0.5f;
            GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 6;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time > 0.55f && gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time < 0.7f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.5f;
            GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 0;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time > 0.7f && gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time < 0.88f)
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 2;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        }


        // ccyanchi moves the hand-back earlier by its own amount. Example: a clip of length 1.0
        // with ccyanchi 0 hands back after time 0.82.
        if (gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time > gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].length - 0.18f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
        }
        if (gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time > gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].length - 0.18f - fps.ccyanchi)
        {
            attackLock = false;
        }
        // attackLockjn releases 0.4 earlier than attackLock. For a length of 1.0 and ccyanchi 0,
        // that is after 0.42 instead of 0.82.
        if (gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time > gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].length - 0.58f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        // Model swap by time: below 0.28 the two qing models are active; from 0.28 to 0.75 only
        // the zhong model is; from 0.75 the zhonghb model replaces it. The last branch does not
        // touch the qing models, so they keep their earlier state.
        if (gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time < 0.75f)
        {
            if (gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time < 0.28f)
            {
                wuqishuangchiqing_model1.SetActive(true);
                wuqishuangchiqing_model2.SetActive(true);
                wuqishuangchiqinghb_model.SetActive(false);
                wuqishuangchizhong_model.SetActive(false);
                wuqishuangchizhonghb_model.SetActive(false);
            }
            else
            {
                wuqishuangchizhong_model.SetActive(true);
                wuqishuangchizhonghb_model.SetActive(false);
                wuqishuangchiqing_model1.SetActive(false);
                wuqishuangchiqing_model2.SetActive(false);
                wuqishuangchiqinghb_model.SetActive(false);
            }
        }
        else
        {
            wuqishuangchizhong_model.SetActive(false);
            wuqishuangchizhonghb_model.SetActive(true);
        }
        // The hitbox is live only strictly between 0.3 and 0.45 of clip time.
        if (gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time > 0.3f && gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time < 0.45f)
        {
            if (!dazhong_pz)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }

            // With PKboss set, the collider is enabled at the same 1x1x1 size used when it is
            // idle, instead of the enlarged box.
            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f, 3.58f, 7.8f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            }

        }
        else
        {
            // Outside the window, the collider is shut off and reset, and dazhong_pz is cleared so
            // the next window can enable it again.
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            dazhong_pz = false;
        }

        // This landing check runs after the end check. If both pass in one call, jumpluodi
        // overwrites jumpdaiji.
        if (gameObject.GetComponent<Animation>()["shuangchi_zuhe3"].time > 0.58f && GetComponent<CharacterController>().isGrounded)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpluodi;
        }
    }
    /// <summary>
    /// A grounded step with no hold path. It lunges toward target_guai, sways sideways across three
    /// hit windows, and then goes idle.
    /// </summary>
    void shuangchi_zuhe4()
    {
        // state_yushe is reset for a longer stretch here, up to 0.66 of clip time.
        if (gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.66f)
        {
            state_yushe = Hero_Attack_yushe.attack0;
        }
        if (name == "fj")
        {
            zhuangtai.shuangchiqiehuan = 1;
        }
        else if (gameObject.GetComponent<Person_lianwang_wanjia>())
        {
            gameObject.GetComponent<Person_lianwang_wanjia>().wanjia_shuangchiqiehuan = 1;
        }

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("shuangchi_zuhe4", 0.158f);
        // dazhong is cleared on every call, so a pending hold from another step is discarded and
        // never applied here.
        dazhong = false;
        gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
        if (gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.1f)
        {
            lookat();
        }
        huanyuanjiaodu();
        // movey is a constant downward value for the whole step; only movez and movex change by
        // band.
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > 0 && gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.15f)
        {
            // The squared distance is compared with squared limits, 14.44 and 249.64. Example: a
            // target 10 units away gives KK 100, which gets the 25.8 lunge; at 2 units, KK is 4
            // and the slower 3.2 is used, as it is with no target.
            if (gameObject.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                float KK = Vector3.SqrMagnitude(gameObject.transform.position - gameObject.GetComponent<PersonAnimation_nan1>().target_guai.position);
                if (KK > 3.8f * 3.8f && KK < 15.8f * 15.8f)
                {
                    // Multiplying by the clip speed keeps travel per unit of clip time fixed, so
                    // shijianzanting_shadan slows motion and animation together.
                    GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 25.8f * gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].speed;
                }
                else
                {
                    GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3.2f * gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].speed;
                }
            }
            else
            {
                GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3.2f * gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].speed;
            }
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.16f && gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.6f)
        {
            // Times from 0.15 to 0.16 and from 0.6 to 0.7 match no band and fall to movez 0.
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 11.8f * gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].speed * 0.358f;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.7f && gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.95f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.8f * gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].speed;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }



        // Since movex and the clip time both advance with Time.deltaTime times the clip speed,
        // each factor acts per unit of clip time. The bands sum to about -2.77, then +6.16, then
        // -3.18, for a net of about +0.21.
        if (gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.16f && gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.24f)
        {
            GetComponent<PersonAnimation_nan1>().movex = Time.deltaTime * -25.8f * gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.24f && gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.3f)
        {
            GetComponent<PersonAnimation_nan1>().movex = Time.deltaTime * -11.8f * gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.3f && gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.38f)
        {
            GetComponent<PersonAnimation_nan1>().movex = Time.deltaTime * 51.8f * gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.38f && gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.44f)
        {
            GetComponent<PersonAnimation_nan1>().movex = Time.deltaTime * 21.8f * gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.44f && gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.5f)
        {
            GetComponent<PersonAnimation_nan1>().movex = Time.deltaTime * 11.8f * gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.5f && gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.58f)
        {
            GetComponent<PersonAnimation_nan1>().movex = Time.deltaTime * -25.8f * gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.58f && gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.64f)
        {
            GetComponent<PersonAnimation_nan1>().movex = Time.deltaTime * -12.8f * gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.64f && gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.7f)
        {
            GetComponent<PersonAnimation_nan1>().movex = Time.deltaTime * -5.8f * gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].speed;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movex = 0;
        }


        // Example: for a clip of length 1.5 with ccyanchi 0, attackLockjn releases after 0.32,
        // attackLock after 0.582, and the step hands back to idle after 1.15.
        if (gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].length - 0.35f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].length - 0.918f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].length - 1.18f - fps.ccyanchi)
        {
            attackLockjn = false;

        }
        // Model order is the reverse of shuangchi_zuhe3. The zhong model is active below 0.2, the
        // two qing models from 0.2 to 1.05, and then qinghb takes over while zhong is left as it
        // was.
        if (gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 1.05f)
        {
            if (gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.2f)
            {
                wuqishuangchiqing_model1.SetActive(false);
                wuqishuangchiqing_model2.SetActive(false);
                wuqishuangchiqinghb_model.SetActive(false);
                wuqishuangchizhong_model.SetActive(true);
                wuqishuangchizhonghb_model.SetActive(false);
            }
            else
            {
                wuqishuangchizhong_model.SetActive(false);
                wuqishuangchizhonghb_model.SetActive(false);
                wuqishuangchiqing_model1.SetActive(true);
                wuqishuangchiqing_model2.SetActive(true);
                wuqishuangchiqinghb_model.SetActive(false);
            }
        }
        else
        {
            wuqishuangchiqing_model1.SetActive(false);
            wuqishuangchiqing_model2.SetActive(false);
            wuqishuangchiqinghb_model.SetActive(true);
        }

        // There are three hit windows: 0.15–0.26, 0.3–0.45 and 0.5–0.65. In each gap the collider
        // goes off and dazhong_pz is cleared, so a flag carried in from another step lasts at most
        // until the first gap.
        if ((gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.15f && gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.26f) || (gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.3f && gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.45f) || (gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time > 0.5f && gameObject.GetComponent<Animation>()["shuangchi_zuhe4"].time < 0.65f))
        {
            if (!dazhong_pz)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }

            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(3.5f, 2.8f, 5.8f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            dazhong_pz = false;
        }
    }
    /// <summary>
    /// The airborne counterpart of shuangchi_zuhe3, with the same hold logic for "fj". It uses a
    /// two-rate speed, keeps height until mid-clip, and has one hit window.
    /// </summary>
    void shuangchi_kongzuhe1()
    {
        if (gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time < 0.18f)
        {
            state_yushe = Hero_Attack_yushe.attack0;
        }
        if (name == "fj")
        {
            zhuangtai.shuangchiqiehuan = 2;
        }
        else if (gameObject.GetComponent<Person_lianwang_wanjia>())
        {
            gameObject.GetComponent<Person_lianwang_wanjia>().wanjia_shuangchiqiehuan = 2;
        }

        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("shuangchi_kongzuhe1", 0.158f);
        // The hold works as in shuangchi_zuhe3: about one frame at 60 fps with ysbs and dundao at
        // 1, freezing the clip and collider and returning early.
        if (gameObject.GetComponent<caozuo_nan1>().enabled && name == "fj")
        {
            if (dazhongtime > 0.1f)
            {
                dazhong = false;
                dazhongtime = 0;
            }
            if (dazhong)
            {
                gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].speed = 0.01f;
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 3;
                GetComponent<PersonAnimation_nan1>().movez = 0;
                GetComponent<PersonAnimation_nan1>().movey = 0;
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
                dazhong_pz = true;
                return;
            }
        }
        // Playback is 0.8 below 0.2 of clip time and 0.9 after, both scaled by
        // shijianzanting_shadan. The band factors below multiply by this speed as well.
        if (gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time < 0.2f)
        {
            gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
        }
        else
        {
            gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].speed = 0.9f * zhuangtai.shijianzanting_shadan;
        }


        if (gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time < 0.15f)
        {
            lookat();
        }
        huanyuanjiaodu();


        // Below 0.5 there is no vertical motion; above 0.58 there is a downward pull. Between 0.5
        // and 0.58 neither branch runs, so movey keeps the value it had from the previous call.
        if (gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time < 0.5f)
        {
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time > 0.58f)
        {
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        }

        // There is no forward motion in the first 0.2 of clip time. The lunge then decays through
        // 15.8, 11.8, 5.8 and 1.8 until 0.6, and stops after that.
        if (gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time > 0.2f && gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time < 0.3f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 15.8f * gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time > 0.3f && gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time < 0.35f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 11.8f * gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time > 0.35f && gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time < 0.4f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.8f * gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time > 0.4f && gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time < 0.6f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.8f * gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].speed;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }

        // The hand-back comes only 0.1 before the clip's end, less ccyanchi, and attackLock
        // releases at the same moment.
        if (gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time > gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
        }
        if (gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time > gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].length - 0.1f - fps.ccyanchi)
        {
            attackLock = false;
        }
        // attackLockjn releases 0.48 before attackLock. For a length of 1.0 and ccyanchi 0, that
        // is after 0.42 instead of 0.9.
        if (gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time > gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].length - 0.58f - fps.ccyanchi)
        {
            attackLockjn = false;
        }




        // This uses the same model sequence as shuangchi_zuhe3, but the switch from the qing
        // models to zhong comes earlier, at 0.12.
        if (gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time < 0.75f)
        {
            if (gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time < 0.12f)
            {
                wuqishuangchiqing_model1.SetActive(true);
                wuqishuangchiqing_model2.SetActive(true);
                wuqishuangchiqinghb_model.SetActive(false);
                wuqishuangchizhong_model.SetActive(false);
                wuqishuangchizhonghb_model.SetActive(false);
            }
            else
            {
                wuqishuangchizhong_model.SetActive(true);
                wuqishuangchizhonghb_model.SetActive(false);
                wuqishuangchiqing_model1.SetActive(false);
                wuqishuangchiqing_model2.SetActive(false);
                wuqishuangchiqinghb_model.SetActive(false);
            }
        }
        else
        {
            wuqishuangchizhong_model.SetActive(false);
            wuqishuangchizhonghb_model.SetActive(true);
        }

        // The single hit window runs strictly between 0.2 and 0.35 of clip time, with a narrower
        // box than shuangchi_zuhe3.
        if (gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time > 0.2f && gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time < 0.35f)
        {
            if (!dazhong_pz)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }

            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 2.8f, 5.8f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            }

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            dazhong_pz = false;
        }


        // If the object is grounded after 0.58, the step ends early with jumpluodi. This check
        // runs last, so it overrides the jumpdaiji set by the end check.
        if (gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time > 0.58f && GetComponent<CharacterController>().isGrounded)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpluodi;
        }
    }
}
