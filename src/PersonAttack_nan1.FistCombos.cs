/*
 * Drives a chain of fist-combo attacks for PersonAttack_nan1, one method per clip, each doing one
 * frame's step of its clip and meant to be called repeatedly while its attack state is current.
 * Each call sets the two attack locks, plays its clip, may hold the clip almost frozen while the
 * dazhong flag is set, then derives speed, facing, movez/movey on PersonAnimation_nan1 and the
 * wuqi BoxCollider from the clip's current time. They share dazhong, dazhongtime and dazhong_pz,
 * so a freeze started in one frame shapes the collider in later frames. Finished clips hand
 * control back by setting state to attack0 and the animation state to idle, while quan_zuhe4 loops
 * itself and hands off to quan_zuhe5_3.
 */
using UnityEngine;
using UnityEngine.Timeline;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Rendering;
using ralretix;
public partial class PersonAttack_nan1 : MonoBehaviour
{
    /// <summary>
    /// Every decision below reads the clip's current time, so the order matters: freeze check
    /// first, then speed, aiming, movement, end-of-clip transition, lock release and finally the
    /// hit window.
    /// </summary>
    void quan_zuhe2_1()
    {
        // Both locks are raised at the top of every call and only lowered further down once time
        // passes their thresholds, so each call leaves a lock down only if its threshold is
        // already passed; the early return below leaves both raised.
        attackLock = true; attackLockjn = true;
        GetComponent<Animation>().CrossFade("quan_zuhe2_1", 0.1f);
        /*怪大众*/
        if (gameObject.GetComponent<caozuo_nan1>().enabled && gameObject.name == "fj")
        {
            // The check runs before the increment, so a frame that pushes dazhongtime over 0.01
            // still freezes and release comes on the next call. With deltaTime 0.016 and ysbs and
            // dundao both 1, one call adds 0.016 × 2.8 × 3 = 0.1344, so the clip is held for
            // exactly one call.
            if (dazhongtime > 0.01f)
            {
                dazhong = false;
                dazhongtime = 0;
            }
            if (dazhong)
            {
                // Speed 0.01 nearly stops the clip, and the return skips the normal speed line
                // below, so the clip stays slow until dazhong is cleared.
                GetComponent<Animation>()["quan_zuhe2_1"].speed = 0.01f;
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 3f;
                gameObject.GetComponent<PersonAnimation_nan1>().movez = 0;
                gameObject.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
                // Setting dazhong_pz keeps the collider from being re-enabled for the rest of the
                // current hit window; only leaving the window clears it.
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1.0f, 1f);
                dazhong_pz = true;
                return;
            }
        }
        // If zhuangtai.shijianzanting_shadan is 0 the clip stops advancing, which also stops
        // forward movement and every later time threshold.
        GetComponent<Animation>()["quan_zuhe2_1"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
        if (GetComponent<Animation>()["quan_zuhe2_1"].time < 0.15f && !qiang_attack1suole)
        {
            /*自动校准*/
            lookat();
        }
        huanyuanjiaodu();
        gameObject.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        if (GetComponent<Animation>()["quan_zuhe2_1"].time > 0.2f && GetComponent<Animation>()["quan_zuhe2_1"].time < 0.6f)
        {
            // Forward step scales with clip speed, so a slowed or frozen clip also slows the body:
            // at speed 0.8 and deltaTime 0.016 this is 0.016 × 2.58 × 0.8 ≈ 0.033.
            gameObject.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.58f * GetComponent<Animation>()["quan_zuhe2_1"].speed;

        }
        else
        {
            gameObject.GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        // End check: with length 1.0, ccyanchi 0.05 and meimeijian 0 the state changes once time
        // passes 0.94, slightly before the clip ends.
        if (GetComponent<Animation>()["quan_zuhe2_1"].time > GetComponent<Animation>()["quan_zuhe2_1"].length - 0.01f - fps.ccyanchi - zhuangtai.meimeijian)
        {
            state = PersonAttack_nan1.Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // attackLock is released at length − 0.83 − ccyanchi, later than attackLockjn below at
        // length − 0.95 − ccyanchi; with length 1.0 and ccyanchi 0 these are 0.17 and 0.05. A clip
        // shorter than those offsets gives a negative threshold, so the lock drops at the end of
        // every call.
        if (GetComponent<Animation>()["quan_zuhe2_1"].time > GetComponent<Animation>()["quan_zuhe2_1"].length - 0.83f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["quan_zuhe2_1"].time > GetComponent<Animation>()["quan_zuhe2_1"].length - 0.95f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        // Three hit windows 0.1 long with open bounds, so a frame landing exactly on 0.25 or 0.4
        // counts as outside and turns the collider off.
        if ((GetComponent<Animation>()["quan_zuhe2_1"].time > 0.15f && GetComponent<Animation>()["quan_zuhe2_1"].time < 0.25f) ||
            (GetComponent<Animation>()["quan_zuhe2_1"].time > 0.3f && GetComponent<Animation>()["quan_zuhe2_1"].time < 0.4f)
            || (GetComponent<Animation>()["quan_zuhe2_1"].time > 0.45f && GetComponent<Animation>()["quan_zuhe2_1"].time < 0.55f)
            )
        {
            if (!dazhong_pz)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            // Against PKboss the box stays at 1 × 1 × 1 even inside the window.
            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.98f, 1.8f, 1.5f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            }

        }
        else
        {
            // Outside the windows the box is turned off and shrunk, and dazhong_pz is cleared so
            // the next window can enable it again.
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1.0f, 1f);
            dazhong_pz = false;
        }

    }
    /// <summary>
    /// Same flow as quan_zuhe2_1, with forward factor 2.68 and hit windows moved later.
    /// </summary>
    void quan_zuhe2_2()
    {
        attackLock = true; attackLockjn = true;
        GetComponent<Animation>().CrossFade("quan_zuhe2_2", 0.1f);
        /*怪大众*/
        if (gameObject.GetComponent<caozuo_nan1>().enabled && gameObject.name == "fj")
        {
            if (dazhongtime > 0.01f)
            {
                dazhong = false;
                dazhongtime = 0;
            }
            if (dazhong)
            {
                GetComponent<Animation>()["quan_zuhe2_2"].speed = 0.01f;
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 3f;
                gameObject.GetComponent<PersonAnimation_nan1>().movez = 0;
                gameObject.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1.0f, 1f);
                dazhong_pz = true;
                return;
            }
        }
        GetComponent<Animation>()["quan_zuhe2_2"].speed = 0.8f * zhuangtai.shijianzanting_shadan;

        if (GetComponent<Animation>()["quan_zuhe2_2"].time < 0.15f && !qiang_attack1suole)
        {
            /*自动校准*/
            lookat();
        }
        huanyuanjiaodu();
        gameObject.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        if (GetComponent<Animation>()["quan_zuhe2_2"].time > 0.2f && GetComponent<Animation>()["quan_zuhe2_2"].time < 0.6f)
        {
            gameObject.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.68f * GetComponent<Animation>()["quan_zuhe2_2"].speed;

        }
        else
        {
            gameObject.GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        if (GetComponent<Animation>()["quan_zuhe2_2"].time > GetComponent<Animation>()["quan_zuhe2_2"].length - 0.01f - fps.ccyanchi - zhuangtai.meimeijian)
        {
            state = PersonAttack_nan1.Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        if (GetComponent<Animation>()["quan_zuhe2_2"].time > GetComponent<Animation>()["quan_zuhe2_2"].length - 0.83f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["quan_zuhe2_2"].time > GetComponent<Animation>()["quan_zuhe2_2"].length - 0.95f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        // Windows 0.18–0.28, 0.35–0.45 and 0.55–0.65; the last extends past the 0.2–0.6 movement
        // span, so the final hit lands while standing still.
        if ((GetComponent<Animation>()["quan_zuhe2_2"].time > 0.18f && GetComponent<Animation>()["quan_zuhe2_2"].time < 0.28f) ||
            (GetComponent<Animation>()["quan_zuhe2_2"].time > 0.35f && GetComponent<Animation>()["quan_zuhe2_2"].time < 0.45f)
            || (GetComponent<Animation>()["quan_zuhe2_2"].time > 0.55f && GetComponent<Animation>()["quan_zuhe2_2"].time < 0.65f)
            )
        {
            if (!dazhong_pz)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.98f, 1.8f, 1.5f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            }

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1.0f, 1f);
            dazhong_pz = false;
        }


    }
    /// <summary>
    /// Same flow with one long hit window, two movement phases and a longer freeze threshold.
    /// </summary>
    void quan_zuhe2_3()
    {
        attackLock = true; attackLockjn = true;
        GetComponent<Animation>().CrossFade("quan_zuhe2_3", 0.1f);
        /*怪大众*/
        if (gameObject.GetComponent<caozuo_nan1>().enabled && gameObject.name == "fj")
        {
            // The 0.18 threshold allows two frozen calls at 0.1344 per call (0.1344, then 0.2688),
            // with release on the third.
            if (dazhongtime > 0.18f)
            {
                dazhong = false;
                dazhongtime = 0;
            }
            if (dazhong)
            {
                GetComponent<Animation>()["quan_zuhe2_3"].speed = 0.01f;
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 3f;
                gameObject.GetComponent<PersonAnimation_nan1>().movez = 0;
                gameObject.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1.0f, 1f);
                dazhong_pz = true;
                return;
            }
        }
        GetComponent<Animation>()["quan_zuhe2_3"].speed = 0.8f * zhuangtai.shijianzanting_shadan;

        if (GetComponent<Animation>()["quan_zuhe2_3"].time < 0.15f && !qiang_attack1suole)
        {
            /*自动校准*/
            lookat();
        }
        huanyuanjiaodu();
        gameObject.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        // A fast forward burst at 9.5 from 0.25 to 0.50, a gap with no movement, then a slow drift
        // at 1.5 from 0.75 to 1.15.
        if (GetComponent<Animation>()["quan_zuhe2_3"].time > 0.25f && GetComponent<Animation>()["quan_zuhe2_3"].time < 0.50f)
        {
            gameObject.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 9.5f * GetComponent<Animation>()["quan_zuhe2_3"].speed;

        }
        else if (GetComponent<Animation>()["quan_zuhe2_3"].time > 0.75f && GetComponent<Animation>()["quan_zuhe2_3"].time < 1.15f)
        {
            gameObject.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.5f * GetComponent<Animation>()["quan_zuhe2_3"].speed;

        }
        else
        {
            gameObject.GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        if (GetComponent<Animation>()["quan_zuhe2_3"].time > GetComponent<Animation>()["quan_zuhe2_3"].length - 0.01f - fps.ccyanchi - zhuangtai.meimeijian)
        {
            state = PersonAttack_nan1.Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // These offsets are smaller than in the earlier clips (0.65 and 0.8), so the locks stay
        // raised until nearer the clip's end.
        if (GetComponent<Animation>()["quan_zuhe2_3"].time > GetComponent<Animation>()["quan_zuhe2_3"].length - 0.65f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["quan_zuhe2_3"].time > GetComponent<Animation>()["quan_zuhe2_3"].length - 0.8f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        // A single window 0.25–0.4 with a tall 2 × 5 × 2 box.
        if (GetComponent<Animation>()["quan_zuhe2_3"].time > 0.25f && GetComponent<Animation>()["quan_zuhe2_3"].time < 0.4f)
        {
            if (!dazhong_pz)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 5f, 2f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            }
            //摄像机震动
            Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 0.15f, 6f);
            // Both shakes are requested on every call inside the window, so about 0.15 of clip
            // time at speed 0.8 triggers them on many consecutive frames.
            shoubing_shake.Shake(gameObject, 0.5f, 0.66f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1.0f, 1f);
            dazhong_pz = false;
        }

    }
    /// <summary>
    /// Same flow at clip speed 1.1, with the hit coming late in the clip.
    /// </summary>
    void quan_zuhe3()
    {
        attackLock = true; attackLockjn = true;
        GetComponent<Animation>().CrossFade("quan_zuhe3", 0.1f);
        /*怪大众*/
        if (gameObject.GetComponent<caozuo_nan1>().enabled && gameObject.name == "fj")
        {
            if (dazhongtime > 0.18f)
            {
                dazhong = false;
                dazhongtime = 0;
            }
            if (dazhong)
            {
                GetComponent<Animation>()["quan_zuhe3"].speed = 0.01f;
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 3f;
                gameObject.GetComponent<PersonAnimation_nan1>().movez = 0;
                gameObject.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1.0f, 1f);
                dazhong_pz = true;
                return;
            }
        }
        GetComponent<Animation>()["quan_zuhe3"].speed = 1.1f * zhuangtai.shijianzanting_shadan;
        // Aiming continues until 1.2, just before the 1.3 hit window opens, unlike the 0.15
        // cut-off in the other clips.
        if (GetComponent<Animation>()["quan_zuhe3"].time < 1.2f && !qiang_attack1suole)
        {
            /*自动校准*/
            lookat();
        }
        huanyuanjiaodu();
        gameObject.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        // At exactly 1.8 neither open range matches, so movez is 0 for that frame.
        if (GetComponent<Animation>()["quan_zuhe3"].time > 0.88f && GetComponent<Animation>()["quan_zuhe3"].time < 1.8f)
        {
            gameObject.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3.5f * GetComponent<Animation>()["quan_zuhe3"].speed;

        }
        else if ((GetComponent<Animation>()["quan_zuhe3"].time > 1.8f && GetComponent<Animation>()["quan_zuhe3"].time < 1.95f))
        {
            gameObject.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.5f * GetComponent<Animation>()["quan_zuhe3"].speed;

        }
        else
        {
            gameObject.GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        if (GetComponent<Animation>()["quan_zuhe3"].time > GetComponent<Animation>()["quan_zuhe3"].length - 0.01f - fps.ccyanchi - zhuangtai.meimeijian)
        {
            state = PersonAttack_nan1.Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        if (GetComponent<Animation>()["quan_zuhe3"].time > GetComponent<Animation>()["quan_zuhe3"].length - 0.65f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["quan_zuhe3"].time > GetComponent<Animation>()["quan_zuhe3"].length - 0.8f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        // One window 1.3–1.5 with a 7 × 7 × 7 box, the largest in this chain.
        if (GetComponent<Animation>()["quan_zuhe3"].time > 1.3f && GetComponent<Animation>()["quan_zuhe3"].time < 1.5f)
        {
            if (!dazhong_pz)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(7f, 7f, 7f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1.0f, 1f);
            dazhong_pz = false;
        }

    }
    /// <summary>
    /// A repeating clip: each time its time passes 0.5 it either rewinds for another pass, counting
    /// passes in zuhe3_1num, or switches to quan_zuhe5_3. Nothing here clears the locks or sets
    /// attack0, so leaving this state goes through that switch.
    /// </summary>
    void quan_zuhe4()
    {
        attackLock = true; attackLockjn = true;
        GetComponent<Animation>().CrossFade("quan_zuhe4", 0.1f);
        /*怪大众*/
        if (gameObject.GetComponent<caozuo_nan1>().enabled && gameObject.name == "fj")
        {
            if (dazhongtime > 0.01f)
            {
                dazhong = false;
                dazhongtime = 0;
            }
            if (dazhong)
            {
                GetComponent<Animation>()["quan_zuhe4"].speed = 0.01f;
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 3f;
                gameObject.GetComponent<PersonAnimation_nan1>().movez = 0;
                gameObject.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1.0f, 1f);
                dazhong_pz = true;
                return;
            }
        }
        GetComponent<Animation>()["quan_zuhe4"].speed = 0.75f * zhuangtai.shijianzanting_shadan;
        if (GetComponent<Animation>()["quan_zuhe4"].time < .15f && !qiang_attack1suole)
        {
            /*自动校准*/
            lookat();
        }
        huanyuanjiaodu();
        gameObject.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        if (GetComponent<Animation>()["quan_zuhe4"].time > 0 && GetComponent<Animation>()["quan_zuhe4"].time < 1.8f)
        {
            // Movement covers 0 to 1.8, but rewinds at 0.5 keep time inside that span, so the slow
            // step (1.5 × 0.58 × speed × deltaTime) applies on almost every call.
            gameObject.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.5f * GetComponent<Animation>()["quan_zuhe4"].speed * 0.58f;

        }
        else
        {
            gameObject.GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        // Only objects not named fj_wanjia or fj_wanjia(Clone) read the joystick and can leave the
        // loop; for those two names the clip rewinds on every pass and zuhe3_1num keeps growing.
        if (gameObject.name != "fj_wanjia(Clone)" && gameObject.name != "fj_wanjia")
        {
            // anle records an X press anywhere in the current pass and is cleared at each rewind
            // or switch.
            if (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.X_WasPressed : false)
            {
                anle = true;
            }
            // With zuhe3_1num starting at 0 and X pressed in every pass: pass one rewinds to 1,
            // pass two rewinds to 2, and at the end of pass three 2 > 1 forces the switch. A pass
            // with no press switches at once.
            if (GetComponent<Animation>()["quan_zuhe4"].time > .5f)
            {
                if (zuhe3_1num > 1)
                {
                    state = PersonAttack_nan1.Hero_Attack.quan_zuhe5_3;
                    // The next clip is started at 0.05, and the collider is turned off here
                    // because the return skips the hit-window code below.
                    GetComponent<Animation>()["quan_zuhe5_3"].time = 0.05f;
                    wuqi.GetComponent<BoxCollider>().enabled = false;
                    anle = false;
                    return;
                }
                else if (!anle)
                {
                    state = PersonAttack_nan1.Hero_Attack.quan_zuhe5_3;
                    GetComponent<Animation>()["quan_zuhe5_3"].time = 0.05f;
                    wuqi.GetComponent<BoxCollider>().enabled = false;
                    anle = false;
                    return;
                }
            }
        }
        // Reached only when neither switch applied, or for the excluded names; the rewind runs
        // before the hit check, so this pass gets no further hit checks.
        if (GetComponent<Animation>()["quan_zuhe4"].time > .5f)
        {
            GetComponent<Animation>()["quan_zuhe4"].time = 0;
            zuhe3_1num++;
            anle = false;
        }
        // Because time above 0.5 is rewound first, the last window 0.42–0.52 is in effect
        // 0.42–0.5.
        if ((GetComponent<Animation>()["quan_zuhe4"].time > 0.08f && GetComponent<Animation>()["quan_zuhe4"].time < 0.18f) ||
            (GetComponent<Animation>()["quan_zuhe4"].time > 0.25f && GetComponent<Animation>()["quan_zuhe4"].time < 0.35f)
            || (GetComponent<Animation>()["quan_zuhe4"].time > 0.42f && GetComponent<Animation>()["quan_zuhe4"].time < 0.52f)
            )
        {
            if (!dazhong_pz)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.8f, 1.5f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            }

        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1.0f, 1f);
            dazhong_pz = false;
        }

    }
    /// <summary>
    /// A dash punch whose opening can be held: holding X slows the clip near 0.15, and reaching
    /// that point slow sets quanzuhe5_1xuli, which lengthens the dash and sets the MouseLookcc
    /// flags.
    /// </summary>
    void quan_zuhe5_1()
    {
        attackLock = true; attackLockjn = true;
        GetComponent<Animation>().CrossFade("quan_zuhe5_1", 0.1f);
        /*怪大众*/
        if (gameObject.GetComponent<caozuo_nan1>().enabled && gameObject.name == "fj")
        {
            if (dazhongtime > 0.18f)
            {
                dazhong = false;
                dazhongtime = 0;
            }
            if (dazhong)
            {
                GetComponent<Animation>()["quan_zuhe5_1"].speed = 0.01f;
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 3f;
                gameObject.GetComponent<PersonAnimation_nan1>().movez = 0;
                gameObject.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1.0f, 1f);
                dazhong_pz = true;
                return;
            }
        }
        // The flag is cleared at the start of each run so an earlier hold does not carry over.
        if (GetComponent<Animation>()["quan_zuhe5_1"].time < 0.1f)
        {
            quanzuhe5_1xuli = false;
        }
        // Objects with names other than fj_wanjia or fj_wanjia(Clone) set clip speed from the
        // joystick here; for those two names this method never sets speed, so the clip keeps
        // whatever speed it already had.
        if (this.gameObject.name != "fj_wanjia(Clone)" && this.gameObject.name != "fj_wanjia")
        {
            if (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.X_IsPressed : false)
            {
                if (GetComponent<Animation>()["quan_zuhe5_1"].time > 0.00f && GetComponent<Animation>()["quan_zuhe5_1"].time < 0.15f)
                {
                    alt_antime += Time.deltaTime * 0.1f;
                }
                if (GetComponent<Animation>()["quan_zuhe5_1"].time > 0.08f && GetComponent<Animation>()["quan_zuhe5_1"].time < 0.15f)
                {
                    // Mathf.Lerp clamps its factor to 1, so with deltaTime 0.016 the factor 1.408
                    // sets speed straight to 0.1 (times shijianzanting_shadan). At 0.1 the clip
                    // takes about 0.7 seconds of real time to cross 0.08–0.15 while X is held.
                    GetComponent<Animation>()["quan_zuhe5_1"].speed = Mathf.Lerp(GetComponent<Animation>()["quan_zuhe5_1"].speed, 0.1f, Time.deltaTime * 88f) * zhuangtai.shijianzanting_shadan;
                }
                else
                {
                    GetComponent<Animation>()["quan_zuhe5_1"].speed = 0.7f * zhuangtai.shijianzanting_shadan;
                }
                // The check needs time in 0.145–0.15 and speed under 0.10018. At speed 0.1 each
                // frame moves time about 0.0016, so a frame lands in the window; at 0.7 a step of
                // about 0.011 can skip the 0.005-wide window, and the speed fails the test anyway.
                if (GetComponent<Animation>()["quan_zuhe5_1"].time > 0.145f && GetComponent<Animation>()["quan_zuhe5_1"].time < 0.15f
                    && GetComponent<Animation>()["quan_zuhe5_1"].speed < 0.10018f
                    )
                {
                    quanzuhe5_1xuli = true;
                }
            }
            else
            {
                // Releasing X restores normal speed and resets alt_antime, but an already set
                // quanzuhe5_1xuli stays until its later reset points.
                alt_antime = 0;
                GetComponent<Animation>()["quan_zuhe5_1"].speed = 0.7f * zhuangtai.shijianzanting_shadan;
            }
        }
        else
        {
            // For these names the flag is only set if the clip's speed is already below 0.10018.
            if (GetComponent<Animation>()["quan_zuhe5_1"].time > 0.145f && GetComponent<Animation>()["quan_zuhe5_1"].time < 0.15f
                   && GetComponent<Animation>()["quan_zuhe5_1"].speed < 0.10018f
                   )
            {
                quanzuhe5_1xuli = true;
            }
        }

        if (GetComponent<Animation>()["quan_zuhe5_1"].time < 0.1f && !qiang_attack1suole)
        {
            /*自动校准*/
            lookat();
        }
        huanyuanjiaodu();
        gameObject.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        // alt_antime is zeroed on every call in the dash span, so accumulation only counts before
        // the dash. With speed 0.7 and deltaTime 0.016 the normal step is about 0.386 and the held
        // step about 0.746.
        if (GetComponent<Animation>()["quan_zuhe5_1"].time > 0.15f && GetComponent<Animation>()["quan_zuhe5_1"].time < 0.23f)
        {
            alt_antime = 0;
            if (!quanzuhe5_1xuli)
            {
                gameObject.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 25.5f * GetComponent<Animation>()["quan_zuhe5_1"].speed * 1.35f;
            }
            else
            {
                gameObject.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 25.8f * GetComponent<Animation>()["quan_zuhe5_1"].speed * 2.58f;
                // Both MouseLookcc flags are set only for the held dash; nothing in this method
                // resets them.
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 0.5f;
            }


        }
        else
        {
            gameObject.GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        if (GetComponent<Animation>()["quan_zuhe5_1"].time > GetComponent<Animation>()["quan_zuhe5_1"].length - 0.01f - fps.ccyanchi - zhuangtai.meimeijian)
        {
            state = PersonAttack_nan1.Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // Here attackLock drops at length − 0.3, later than attackLockjn at length − 0.7, which
        // also clears quanzuhe5_1xuli.
        if (GetComponent<Animation>()["quan_zuhe5_1"].time > GetComponent<Animation>()["quan_zuhe5_1"].length - 0.3f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (GetComponent<Animation>()["quan_zuhe5_1"].time > GetComponent<Animation>()["quan_zuhe5_1"].length - 0.7f - fps.ccyanchi)
        {
            attackLockjn = false;
            quanzuhe5_1xuli = false;
        }
        // Hit window 0.15–0.3 covers the 0.15–0.23 dash and continues after the body stops, with
        // both shakes requested on every call inside it.
        if (GetComponent<Animation>()["quan_zuhe5_1"].time > 0.15f && GetComponent<Animation>()["quan_zuhe5_1"].time < 0.3f)
        {
            if (!dazhong_pz)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f, 1.88f, 1.8f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            }
            //摄像机震动
            Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 0.15f, 5f);
            shoubing_shake.Shake(gameObject, 0.5f, 0.5f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1.0f, 1f);
            dazhong_pz = false;

        }

    }
}
