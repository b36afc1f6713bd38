/*
 * Four routines each drive one attack clip of the shuangchi weapon, and every amount they move by
 * is scaled by Time.deltaTime, so each is driven once per frame while its attack runs. Each call
 * stores the shuangchiqiehuan value, either on zhuangtai for the object named "fj" or on
 * Person_lianwang_wanjia otherwise. It then sets attackLock and attackLockjn and cross-fades its
 * clip. After that it reads the clip's AnimationState.time to pick a playback speed, facing, movey
 * and movez on PersonAnimation_nan1, which weapon models are shown, and the size and enabled state
 * of wuqi's BoxCollider. Near the clip's end, offset by fps.ccyanchi, it hands state back to
 * attack0, sets a PersonAnimation_nan1 state, and clears the two locks.
 */
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour
{
    /// <summary>
    /// Drives the shuangchi_zhonggongji2 clip for one frame and sets shuangchiqiehuan to 2. When
    /// dazhong is set on the controlled "fj" object, the clip is held almost still for a few frames
    /// before the normal timing runs.
    /// </summary>
    private void shuangchi_attackzhong2()
    {
        // The value goes to zhuangtai for the object named "fj", and to Person_lianwang_wanjia on
        // any other object that has one. If neither applies, nothing is stored.
        if (gameObject.name == "fj")
        {
            zhuangtai.shuangchiqiehuan = 2;
        }
        else if (gameObject.GetComponent<Person_lianwang_wanjia>())
        {
            gameObject.GetComponent<Person_lianwang_wanjia>().wanjia_shuangchiqiehuan = 2;
        }
        // Both locks are set on every call and only released by the end-of-clip checks below, so
        // they stay set for the whole swing.
        attackLock = true;
        attackLockjn = true;
        // CrossFade runs on every call. All windows below key off this clip's AnimationState.time,
        // so the ranges are in clip seconds, not wall time.
        gameObject.GetComponent<Animation>().CrossFade("shuangchi_zhonggongji2", 0.1f);       
        // The hold only applies when caozuo_nan1 is enabled on the "fj" object. Other objects skip
        // straight to the normal speed.
        if (gameObject.GetComponent<caozuo_nan1>().enabled && gameObject.name == "fj")
        {
            // The check runs before the accumulate step, so the frame that crosses the limit still
            // holds. Only the next call clears dazhong and resets the counter. With ysbs and
            // dundao at 1 and deltaTime 0.0167, each frame adds about 0.14. The first call reaches
            // 0.14 and the second 0.28, then the third call sees 0.28 > 0.18 and resumes.
            if (dazhongtime > 0.18f)
            {
                dazhong = false;
                dazhongtime = 0;
            }
            if (dazhong)
            {
                gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].speed = 0.01f;
                // The accumulation rate is 2.8 × 3 = 8.4 times deltaTime, further scaled by
                // zhuangtai.ysbs and zhuangtai.dundao. Larger values shorten the hold.
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs*zhuangtai.dundao * 3;

                GetComponent<PersonAnimation_nan1>().movez = 0;
                GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
                // The collider is disabled and shrunk while held. dazhong_pz then stops the hit
                // window below from re-enabling it until the clip leaves that window.
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
                dazhong_pz = true;

                // Returning here skips the speed, movement, release and model logic, so the clip
                // stays at speed 0.01 with only a downward movey.
                return;
            }
        }
        
        // The base rate of 0.8 is multiplied by zhuangtai.shijianzanting_shadan. A value of 0
        // stops the clip and also zeroes every movez below, because movez is scaled by this speed.
        gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].speed = 0.8f*zhuangtai.shijianzanting_shadan;


        //设置位移
        if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.6f)//目标位移
        {
            // The character keeps turning toward its target only during the first 0.6 s of the
            // clip. huanyuanjiaodu runs every frame regardless.
            lookat();
        }
        huanyuanjiaodu();
        // The constant downward movey keeps the character pressed down throughout the swing.
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time > 0.15f && gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.47f)
        {
            // Forward movement comes in three windows, each proportional to the clip speed. For
            // example, with speed 0.8 and deltaTime 0.02, this window gives 0.02 × 2.5 × 0.8 =
            // 0.04 per frame, and the next window gives three times that. Times between or after
            // the windows fall to the else branch and zero movez.
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.5f * gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time > 0.48f && gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.73f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 7.5f * gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time > 1 && gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 1.4f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.2f*gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].speed;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        //设置位移

        if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time > gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].length-0.38f-fps.ccyanchi)
        {
            // These end checks use offsets from the clip length. With a 2 s clip and ccyanchi 0,
            // state returns to attack0 and idle after 1.62 s, attackLock clears after 0.8 s and
            // attackLockjn after 0.55 s. A larger fps.ccyanchi moves all three earlier by the same
            // amount.
            state =  Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;

        }
        // attackLock is released well before the clip ends, at length minus 1.2 s. attackLockjn is
        // released even earlier, at length minus 1.45 s.
        if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time > gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].length - 1.2f-fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time > gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].length - 1.45f-fps.ccyanchi)
        {
            attackLockjn = false;
        }

        // The 1.6 s mark switches from wuqishuangchizhong_model to wuqishuangchizhonghb_model.
        if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 1.6f)
        {
            wuqishuangchizhong_model.SetActive(true);
            wuqishuangchizhonghb_model.SetActive(false);          
        }
        else
        {
            wuqishuangchizhong_model.SetActive(false);
            wuqishuangchizhonghb_model.SetActive(true);          
        }
        // The three qing models are hidden on every frame of this clip, whatever model state a
        // previous attack left.
        wuqishuangchiqing_model1.SetActive(false);
        wuqishuangchiqing_model2.SetActive(false);
        wuqishuangchiqinghb_model.SetActive(false);
     
        // There are two active windows, 0.25–0.4 s and 0.6–0.75 s. Outside them the collider is
        // disabled, reset to unit size, and dazhong_pz is cleared.
        if ((gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time > 0.25f && gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.4f) || (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time > 0.6f && gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.75f))
        {
            // If a hold happened inside this window, dazhong_pz stays true until the window ends,
            // so the collider is not re-enabled for the rest of that window.
            if (!dazhong_pz)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            // With PKboss set, the collider can still be enabled but keeps the unit size instead
            // of the enlarged box.
            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 2.8f, 5.8f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            // This is the only place in this routine where dazhong_pz is cleared, and it needs the
            // clip time to fall outside both windows.
            dazhong_pz = false;
        }
    }
    /// <summary>
    /// Drives the same shuangchi_zhonggongji2 clip as shuangchi_attackzhong2, with its own speed
    /// curve, model sequence, wider collider and slightly different release offsets. It never
    /// holds, because dazhong is cleared on every call.
    /// </summary>
    private void shuangchi_attackzhongbianxing()
    {
        // bianxingzhan_cd is set to 2 on every frame before 0.28 s, so it is held at 2 through
        // that early part rather than set once.
        if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.28f && gameObject.name == "fj")
        {
            bianxingzhan_cd = 2;
        }
        if (gameObject.name == "fj")
        {
            zhuangtai.shuangchiqiehuan = 2;
        }
        else if (gameObject.GetComponent<Person_lianwang_wanjia>())
        {
            gameObject.GetComponent<Person_lianwang_wanjia>().wanjia_shuangchiqiehuan = 2;
        }
        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("shuangchi_zhonggongji2", 0.2f);

        // Clearing dazhong here means a pending hold is cancelled rather than carried into a later
        // attack routine.
        dazhong = false;

        // The speed is 0.8 × shijianzanting_shadan before 0.2 s and after 0.5 s. Between those
        // times it eases toward 0.18 × the same factor. With speed 0.8, factor 1 and deltaTime
        // 0.02, one step gives 0.8 + (0.18 − 0.8) × 0.02 = 0.7876, so the slowdown builds
        // gradually over the window.
        if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.2f)
        {
            gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.5f)
        {
            gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].speed =Mathf.Lerp(gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].speed, 0.18f * zhuangtai.shijianzanting_shadan, Time.deltaTime);
        }
        else
        {
            gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
        }

        //设置位移
        if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.25f)//目标位移
        {
            // Facing is tracked only before 0.25 s here, shorter than the 0.6 s used by
            // shuangchi_attackzhong2.
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time > 0.15f && gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.47f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.5f * gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time > 0.48f && gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.73f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 7.5f * gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time > 1 && gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 1.4f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.2f * gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].speed;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        //设置位移

        if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time > gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].length - 0.38f-fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;

        }
        // The locks use release offsets of 1.18 s and 1.518 s before the clip end, close to but
        // not equal to the 1.2 s and 1.45 s in shuangchi_attackzhong2.
        if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time > gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].length - 1.18f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time > gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].length - 1.518f - fps.ccyanchi)
        {
            attackLockjn = false;
        }

        // The models switch in sequence. Before 0.3 s only wuqishuangchiqinghb_model is shown,
        // then the two qing models until 0.5 s, then wuqishuangchizhong_model until 1.6 s. After
        // 1.6 s only the two zhong models are touched, so the qing models keep their last state.
        if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 1.6f)
        {
            if(gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time <0.3f)
            {
                wuqishuangchiqing_model1.SetActive(false);
                wuqishuangchiqing_model2.SetActive(false);
                wuqishuangchiqinghb_model.SetActive(true);
                wuqishuangchizhong_model.SetActive(false);
                wuqishuangchizhonghb_model.SetActive(false);
            }
            else if(gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.5f)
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

        // There is a single hit window from 0.55 to 0.75 s, with the largest box of the four
        // routines. dazhong_pz still gates re-enabling, although this routine itself never sets
        // it.
        if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time > 0.55f && gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.75f)
        {
            if (!dazhong_pz)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(3.8f, 3.58f, 9.8f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            dazhong_pz = false;
        }
    }
    /// <summary>
    /// Drives the shuangchi_qingbianxing clip and sets shuangchiqiehuan to 1. It uses the same hold
    /// mechanism as shuangchi_attackzhong2, but with a shorter limit.
    /// </summary>
    private void shuangchi_attackqingbianxing()
    {
        // bianxingzhan_cd is pinned to 2 only during the first 0.1 s of the clip.
        if (gameObject.name == "fj" && gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time < 0.1f)
        {
            bianxingzhan_cd = 2;
        }
        if (gameObject.name == "fj")
        {
            zhuangtai.shuangchiqiehuan = 1;
        }
        else if (gameObject.GetComponent<Person_lianwang_wanjia>())
        {
            gameObject.GetComponent<Person_lianwang_wanjia>().wanjia_shuangchiqiehuan = 1;
        }
        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("shuangchi_qingbianxing", 0.158f);

        if (gameObject.GetComponent<caozuo_nan1>().enabled && gameObject.name == "fj")
        {
            // The limit here is 0.1, so at about 0.14 per frame with 60 fps and ysbs and dundao at
            // 1, one call holds. The next call sees 0.14 > 0.1 and resumes.
            if (dazhongtime > 0.1f)
            {
                dazhong = false;
                dazhongtime = 0;
            }
            if (dazhong)
            {
                gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].speed = 0.01f;
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao*3;

                GetComponent<PersonAnimation_nan1>().movez = 0;
                GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
                dazhong_pz = true;

                return;
            }
        }


        // The clip starts slower, at 0.58 × shijianzanting_shadan for the first 0.2 s, then plays
        // at 0.8 × the same factor.
        if (gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time < 0.2f)
        {
            gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].speed = 0.58f * zhuangtai.shijianzanting_shadan;
        }
        else
        {
            gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
        }


        //设置位移
        if (gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time <0.2f)//目标位移
        {
            lookat();
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time > 0.1f && gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time < 0.25f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.2f * gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time > 0.25f && gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time < 0.33f)
        {
            // This window covers 0.25 to 0.33 s with a factor of 18.8, a short burst. With speed
            // 0.8 and deltaTime 0.02 that is about 0.3 per frame, against 0.019 in the window
            // before it.
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 18.8f * gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time > 0.45f && gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time < 0.75f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.2f * gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].speed;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        //设置位移

        if (gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time > gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].length - 0.38f-fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;

        }
        // Both locks clear closer to the end than in the zhong routines, at length minus 0.788 s
        // and minus 0.88 s.
        if (gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time > gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].length - 0.788f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time > gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].length - 0.88f - fps.ccyanchi)
        {
            attackLockjn = false;
        }

        // The sequence before 0.88 s is wuqishuangchizhonghb_model, then wuqishuangchizhong_model
        // from 0.1 s, then both qing models from 0.3 s. After 0.88 s only
        // wuqishuangchiqinghb_model is shown among the qing models, and the zhong models keep
        // their last state.
        if (gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time < 0.88f)
        {
            if(gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time < 0.1f)
            {
                wuqishuangchiqing_model1.SetActive(false);
                wuqishuangchiqing_model2.SetActive(false);
                wuqishuangchiqinghb_model.SetActive(false);
                wuqishuangchizhong_model.SetActive(false);
                wuqishuangchizhonghb_model.SetActive(true);
            }
            else if(gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time < 0.3f)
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

        // The hit window is 0.25–0.4 s, which starts right as the 18.8 forward burst begins.
        if (gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time > 0.25f && gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time < 0.4f)
        {

            if (!dazhong_pz)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 2.8f, 4.58f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            dazhong_pz = false;
        }
    }
    /// <summary>
    /// Drives the airborne shuangchi_kongputonggongji1 clip and sets shuangchiqiehuan to 1. It ends
    /// either in the jumpdaiji state at the clip end, or early in jumpluodi once the
    /// CharacterController reports ground after 0.38 s.
    /// </summary>
    private void shuangchi_kongattack1()
    {
        if (gameObject.name == "fj")
        {
            zhuangtai.shuangchiqiehuan = 1;
        }
        else if (gameObject.GetComponent<Person_lianwang_wanjia>())
        {
            gameObject.GetComponent<Person_lianwang_wanjia>().wanjia_shuangchiqiehuan = 1;
        }
        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("shuangchi_kongputonggongji1", 0.158f);
               
        // This routine never holds, because dazhong is cleared on every call.
        dazhong = false;

        // Playback slows to 0.5 × shijianzanting_shadan between 0.25 and 0.45 s and runs at 0.9 ×
        // the same factor otherwise.
        if (gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time > 0.25f && gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time < 0.45f)
        {
            gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].speed = 0.5f*zhuangtai.shijianzanting_shadan;
        }
        else
        {
            gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].speed = 0.9f * zhuangtai.shijianzanting_shadan;
        }

        //设置位移
        if (gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time < 0.15f)//目标位移
        {
            lookat();
        }
        huanyuanjiaodu();
        // The fall is tiny before 0.5 s, at deltaTime × 0.058. It rises to deltaTime × 2 until 0.6
        // s and deltaTime × 5 afterwards, so the character hangs in the air during the swing and
        // then drops.
        if (gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time > 0.5f && gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time < 0.6f)
        {
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime*2;
        }
        else if(gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time > 0.6f)
        {
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0.058f;
        }

        // Forward drive is 3.2 times deltaTime and speed from 0.15 to 0.3 s, then 1.2 times until
        // 0.45 s, and zero otherwise.
        if (gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time > 0.15f && gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time < 0.3f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3.2f * gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time > 0.3f && gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time < 0.45f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.2f * gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].speed;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        //设置位移

        if (gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time > gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].length - 0.18f-fps.ccyanchi)
        {
            // At the clip end the animation state goes to jumpdaiji rather than idle, keeping the
            // character in its airborne state.
            state =  Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;

        }
        // attackLock clears only 0.188 s before the end, while attackLockjn clears at 0.7 s before
        // the end.
        if (gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time > gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].length - 0.188f-fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time > gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].length - 0.7f-fps.ccyanchi)
        {
            attackLockjn = false;
        }

        // The two qing models are shown from 0.1 to 0.7 s, and wuqishuangchiqinghb_model is shown
        // otherwise. Both zhong models are hidden on every frame of this attack.
        if (gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time > 0.1f && gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time < 0.7f)
        {
            wuqishuangchiqing_model1.SetActive(true);
            wuqishuangchiqing_model2.SetActive(true);
            wuqishuangchiqinghb_model.SetActive(false);
        }
        else
        {
            wuqishuangchiqing_model1.SetActive(false);
            wuqishuangchiqing_model2.SetActive(false);
            wuqishuangchiqinghb_model.SetActive(true);
        }
        wuqishuangchizhong_model.SetActive(false);
        wuqishuangchizhonghb_model.SetActive(false);

        // The hit window from 0.1 to 0.25 s ends before the slowed part of the clip begins.
        if (gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time > 0.1f && gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time < 0.25f)
        {
            if (!dazhong_pz)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }           
            if (!PKboss)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f, 2.58f, 3.8f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            }
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            dazhong_pz = false;
        }
        // This check runs last, so landing after 0.38 s overrides any end-of-clip state set above
        // in the same frame. It switches to jumpluodi instead of letting the clip finish in the
        // air.
        if (gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time > 0.38f && GetComponent<CharacterController>().isGrounded)
        {
            state =  Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpluodi;

        }
    }
}
