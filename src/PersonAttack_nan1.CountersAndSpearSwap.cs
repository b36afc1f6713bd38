/*
 * Runs the hero's spear dash, spear parry, spear counter, greatsword parry, greatsword charged
 * counter, and the swap to the spear. Each method scales by Time.deltaTime and reads one clip's
 * current time, so each call does one frame of its action and must be called again every frame
 * while its state is active. Clip-time windows decide facing calls, movey/movez deltas on
 * PersonAnimation_nan1, size and enabling of the wuqi BoxCollider, shakes, which weapon model is
 * shown, and Time.timeScale slow-downs. The methods share attackLock and attackLockjn, which each
 * raises and then drops at a point measured back from the clip's end, less fps.ccyanchi. Near the
 * end, each method except the plain spear parry sets state to attack0, and every method sets
 * PersonAnimation_nan1.state to idle. Hit-stop is shared through dazhong and dazhongtime.
 */
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour
{
     //*******************************************************刀枪剑盾************************************************

    private void qiang_qishou()
    {
        // Both locks are raised on every call and only dropped further down once the clip passes
        // their thresholds, so within one frame they end up false only after those points.
        attackLock = true;
        attackLockjn = true;

        // Every check below reads this clip's time, so all thresholds are in clip seconds, and
        // playback speed stretches them in real time.
        gameObject.GetComponent<Animation>().CrossFade("qiang_shunyigongji", 0.2f);
        // With shijianzanting_shadan at 1 the speed is 0.7, so the 0.38 s facing window lasts
        // about 0.54 s of real time.
        gameObject.GetComponent<Animation>()["qiang_shunyigongji"].speed = 0.7f * zhuangtai.shijianzanting_shadan;
        // qishoupd grows for as long as the dash runs and is zeroed only in the end branch below.
        qishoupd += Time.deltaTime;
        //************调整朝向****************
        if (gameObject.GetComponent<Animation>()["qiang_shunyigongji"].time <0.38f)
        {
            // Before 0.38 s the preset attack is cleared and zhuan runs every frame, and pdqishou
            // marks that the dash is still inside this window; it goes false once the window ends.
            state_yushe = Hero_Attack_yushe.attack0;
            this.gameObject.GetComponent<PersonAnimation_nan1>().zhuan();
            if (!pdqishou)
            {
                pdqishou = true;
            }
        }
        else
        {
            pdqishou = false;
        }
        //************调整朝向****************
        huanyuanjiaodu();

        #region 位移

        // movey is -15·dt in every branch. movez is 5·dt before 0.2 s and 14·dt between 0.35 and
        // 0.52, otherwise 0. At 60 fps (dt ≈ 0.0167) that is about 0.083 and 0.233 forward per
        // frame. The gap from 0.2 to 0.35 falls into the else branch.
        if (gameObject.GetComponent<Animation>()["qiang_shunyigongji"].time < 0.2f)
        {
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 15;
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5;
            if (qiang_qishouhuanying == 0)
            {
                // qiang_qishouhuanying goes to 1 during the first window and back to 0 only in the
                // else branch, so it keeps its value through the 0.35–0.52 window.
                qiang_qishouhuanying = 1;
            }
        }
        else if (gameObject.GetComponent<Animation>()["qiang_shunyigongji"].time > 0.35f && gameObject.GetComponent<Animation>()["qiang_shunyigongji"].time < 0.52f)
        {
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 15;
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 14;
        }
        else
        {
            qiang_qishouhuanying = 0;
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 15;
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 0;
        }
        #endregion

        #region 状态
        //*************************结束*******************
        if (gameObject.GetComponent<Animation>()["qiang_shunyigongji"].time > gameObject.GetComponent<Animation>()["qiang_shunyigongji"].length - 0.15f - fps.ccyanchi)
        {
            // The end is reached when time > length − 0.15 − fps.ccyanchi. For example, a 1.6 s
            // clip with ccyanchi 0.05 ends at 1.4 s, where movement is zeroed and both state
            // machines return to rest.
            qishoupd = 0;

            GetComponent<PersonAnimation_nan1>().movez = 0;
            GetComponent<PersonAnimation_nan1>().movey = 0;
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // The three thresholds release in order of their offsets. For a 2.0 s clip with ccyanchi
        // 0, attackLockjn drops at 0.7 s, attackLock at 1.05 s, and the state ends at 1.85 s.
        if (gameObject.GetComponent<Animation>()["qiang_shunyigongji"].time > gameObject.GetComponent<Animation>()["qiang_shunyigongji"].length - 0.95f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["qiang_shunyigongji"].time > gameObject.GetComponent<Animation>()["qiang_shunyigongji"].length - 1.3f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        #endregion

        #region wuqi碰撞开关
        // Because && binds tighter than ||, there are two separate hit windows, 0.08–0.2 and
        // 0.4–0.55. Outside them the box is only disabled, and its 2×2×5 size is left as it was.
        if (gameObject.GetComponent<Animation>()["qiang_shunyigongji"].time > 0.08f && gameObject.GetComponent<Animation>()["qiang_shunyigongji"].time < 0.2f
            || gameObject.GetComponent<Animation>()["qiang_shunyigongji"].time > 0.4f && gameObject.GetComponent<Animation>()["qiang_shunyigongji"].time < 0.55f  )
        {
            Camera.main.GetComponent<CameraShake1>().Shake(gameObject,1.8f,3);
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2, 2, 5);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
        }
        #endregion


        #region 打重
        // Hit-stop runs only while caozuo_nan1 is enabled. While dazhong is set, dazhongtime grows
        // by dt·1.8·ysbs·2. Time.deltaTime is itself scaled, so at timeScale 0.15, 60 fps, and
        // ysbs 1, dt ≈ 0.0025, each frame adds about 0.009, and it takes about 6 frames to pass
        // 0.05.
        if (gameObject.GetComponent<caozuo_nan1>().enabled == true)
        {
            if (dazhong == true)
            {
                dazhongtime += Time.deltaTime * 1.8f * zhuangtai.ysbs * 2;
                if (this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai != null)
                {
                    // Targets named ls, nvdaoshi or xiashi get a milder 0.2 slow-down instead of
                    // 0.15. With no target_guai the time scale is left unchanged, but the timer
                    // still runs.
                    if (this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.name != "ls" && this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.name != "nvdaoshi" && this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.name != "xiashi")
                    {
                        Time.timeScale = 0.15f;
                    }
                    else
                    {
                        Time.timeScale = 0.2f;
                    }
                }
            }
            if (dazhongtime > 0.05f)
            {
                // Clearing dazhong, the time scale and the timer together ends the hit-stop, and
                // the next hit can start it again.
                dazhong = false;
                Time.timeScale = 1;
                dazhongtime = 0;
            }
        }
        #endregion

        #region 武器

        // The drawn spear shows from just after 0 to 1.5 s and the holstered one otherwise,
        // including the first frame where time is still exactly 0.
        if (gameObject.GetComponent<Animation>()["qiang_shunyigongji"].time > 0 && gameObject.GetComponent<Animation>()["qiang_shunyigongji"].time < 1.5f)
        {
            wuqiqiang_model.SetActive(true);
            wuqiqianghb_model.SetActive(false);
        }
        else
        {
            wuqiqiang_model.SetActive(false);
            wuqiqianghb_model.SetActive(true);
        }

        #endregion

    }   //枪前冲

    /// <summary>
    /// Plays the spear counter clip qiangfangyufanji with a lunge, one wide hit window, shakes, and
    /// a slow-down. Facing is set by lookat rather than zhuan.
    /// </summary>
    private void qiang_fangfanchenggong()
    {
        //*****************************************************反反gonggongjitiaozhuan
        if (gameObject.GetComponent<Animation>()["qiangfangyufanji"].time < 0.45f)
        {
            // alt_antime grows at one tenth of dt during the first 0.45 s and is zeroed after
            // that. It is updated before this frame's CrossFade, so it reads the time left from
            // the last call.
            alt_antime += Time.deltaTime * 0.1f;
        }
        else
        {
            alt_antime = 0f;
        }
        //**************************************************
        attackLock = true;
        attackLockjn = true;

        gameObject.GetComponent<Animation>().CrossFade("qiangfangyufanji", 0.1f);
        gameObject.GetComponent<Animation>()["qiangfangyufanji"].speed = 1 * zhuangtai.shijianzanting_shadan;
        //************调整朝向****************
        if (gameObject.GetComponent<Animation>()["qiangfangyufanji"].time<0.1f)
        {
            // Aiming happens only in the first 0.1 s, so the counter commits to its direction
            // almost at once.
            lookat();
        }
        //************调整朝向****************
        huanyuanjiaodu();

        #region 位移

        // movez is 5.5·dt for 0.18–0.33 s, 2.5·dt for 0.75–0.95 s, and 0 otherwise, while movey
        // stays at −5·dt throughout.
        if (gameObject.GetComponent<Animation>()["qiangfangyufanji"].time > 0.18f && gameObject.GetComponent<Animation>()["qiangfangyufanji"].time < 0.33f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.5f;
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        }
        else if (gameObject.GetComponent<Animation>()["qiangfangyufanji"].time > 0.75f && gameObject.GetComponent<Animation>()["qiangfangyufanji"].time < 0.95f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime *2.5f;  
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        }
        #endregion

        #region 状态

        // Offsets are 0.1 for the end, 0.7 for attackLock and 0.9 for attackLockjn, so skills free
        // up first, then normal attacks, then the state ends.
        if (gameObject.GetComponent<Animation>()["qiangfangyufanji"].time > gameObject.GetComponent<Animation>()["qiangfangyufanji"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["qiangfangyufanji"].time > gameObject.GetComponent<Animation>()["qiangfangyufanji"].length - 0.7f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["qiangfangyufanji"].time > gameObject.GetComponent<Animation>()["qiangfangyufanji"].length - 0.9f - fps.ccyanchi)
        {
            attackLockjn = false;
        }

        #endregion

        #region wuqi碰撞开关
        if (gameObject.GetComponent<Animation>()["qiangfangyufanji"].time > 0.25f && gameObject.GetComponent<Animation>()["qiangfangyufanji"].time < 0.4f)
        {
            // Inside 0.25–0.4 s, every frame shakes the camera and the shoubing_shake target and
            // widens the box to 3×3×5. Outside it, the box is disabled and shrunk back to 1×1×1.
            Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 2.2f, 7);
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3, 3, 5);
            shoubing_shake.Shake(gameObject, 2.1f, 0.8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
        }
        #endregion

        #region 打重

        // Time.timeScale drops to 0.35 during 0.3–0.5 s, and this method never sets it back; a
        // later write elsewhere, such as the reset to 1 in the first 0.06 s of dajian_fangfan or
        // the hit-stop reset in qiang_qishou, does that.
        if (gameObject.GetComponent<Animation>()["qiangfangyufanji"].time > 0.3f && gameObject.GetComponent<Animation>()["qiangfangyufanji"].time < 0.5f)
            Time.timeScale = 0.35f;

        #endregion

        #region 武器

        // The drawn spear shows from just after 0 to 1.25 s.
        if (gameObject.GetComponent<Animation>()["qiangfangyufanji"].time > 0 && gameObject.GetComponent<Animation>()["qiangfangyufanji"].time < 1.25f)
        {
            wuqiqiang_model.SetActive(true);
            wuqiqianghb_model.SetActive(false);
        }
        else
        {
            wuqiqiang_model.SetActive(false);
            wuqiqianghb_model.SetActive(true);
        }

        #endregion
    }   //枪反击成功   //有位移输入

    /// <summary>
    /// Holds the spear parry pose with no forward movement and a hitbox that stays off. On
    /// finishing it sets only the animation state to idle and leaves state as it is.
    /// </summary>
    private void qiang_fangfan()                
    {
        // The collider is switched off before anything else, so this pose never hits.
        wuqi.GetComponent<BoxCollider>().enabled = false;
        if (gameObject.GetComponent<Animation>()["qiang_fangfan"].time < 0.75f)
        {
            // The locks are raised only before 0.75 s. Later calls leave them alone until the
            // release thresholds below drop them.
            attackLock = true;
            attackLockjn = true;
        }
        gameObject.GetComponent<Animation>().CrossFade("qiang_fangfan", 0.2f);

        //***********************调速
        if (gameObject.GetComponent<Animation>()["qiang_fangfan"].time < 0.4f)
        {
            // The first 0.4 s play at 1.35× and the rest at 1.1×, both times
            // shijianzanting_shadan.
            gameObject.GetComponent<Animation>()["qiang_fangfan"].speed = 1.35f * zhuangtai.shijianzanting_shadan;
        }
        else
        {
            gameObject.GetComponent<Animation>()["qiang_fangfan"].speed = 1.1f * zhuangtai.shijianzanting_shadan;
        }
        //*************************调速
        if (gameObject.GetComponent<Animation>()["qiang_fangfan"].time < 0.15f)
        {
            //************调整朝向****************
              this.gameObject.GetComponent<PersonAnimation_nan1>().zhuan();
        }
        //************调整朝向****************
        huanyuanjiaodu();

        #region 位移

        // movey is set every frame and movez is forced to 0, so the character only settles in
        // place.
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nan1>().movez = 0;
        #endregion
        if (gameObject.GetComponent<Animation>()["qiang_fangfan"].time > gameObject.GetComponent<Animation>()["qiang_fangfan"].length - 0.2f - fps.ccyanchi)
        {

            // Only the animation state returns to idle here; state is not reset in this method.
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }

        // The preset attack is cleared on every frame of the parry, not just at the start.
        state_yushe = Hero_Attack_yushe.attack0;
        #region 武器

        // The drawn spear shows from just after 0 to 1.18 s.
        if (gameObject.GetComponent<Animation>()["qiang_fangfan"].time > 0 && gameObject.GetComponent<Animation>()["qiang_fangfan"].time < 1.18f)
        {
            wuqiqiang_model.SetActive(true);
            wuqiqianghb_model.SetActive(false);
        }
        else
        {
            wuqiqiang_model.SetActive(false);
            wuqiqianghb_model.SetActive(true);
        }

        #endregion
        // The release offsets are 1.05 and 1.15 from the end. attackLockjn, with the larger
        // offset, drops first.
        if (gameObject.GetComponent<Animation>()["qiang_fangfan"].time > gameObject.GetComponent<Animation>()["qiang_fangfan"].length - 1.05f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["qiang_fangfan"].time > gameObject.GetComponent<Animation>()["qiang_fangfan"].length - 1.15f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
    }
    /*******************************************大剑*************************************/

    private void dajian_fangfan()
    {

        // Plays the greatsword parry clip dajianfangyufanji. On the object named fj, once a parry
        // has succeeded, it can jump into a follow-up heavy attack.
        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("dajianfangyufanji", 0.1f);
        gameObject.GetComponent<Animation>()["dajianfangyufanji"].speed = 1 * zhuangtai.shijianzanting_shadan;

        if (gameObject.GetComponent<Animation>()["dajianfangyufanji"].time < 0.06f)
        {
            // In the first 0.06 s the time scale goes back to 1, clearing any slow-down left by an
            // earlier action.
            Time.timeScale = 1f;
        }
        //************调整朝向****************
        if (gameObject.GetComponent<Animation>()["dajianfangyufanji"].time < 0.2f)
        {
            // zhuan runs only during the first 0.2 s.
            gameObject.GetComponent<PersonAnimation_nan1>().zhuan();                        //*********调整朝向
        }
        //************调整朝向****************
        huanyuanjiaodu();
        #region 位移
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;

        // Three small forward pushes, of 3·dt, 2·dt and 1.5·dt, fall in 0.1–0.28, 0.35–0.5 and
        // 0.8–1.2 s. Between them movez is 0.
        if (gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > 0.1f && gameObject.GetComponent<Animation>()["dajianfangyufanji"].time < 0.28f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3;
        }
        else if (gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > 0.35f && gameObject.GetComponent<Animation>()["dajianfangyufanji"].time < 0.5f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2;
        }
        else if (gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > 0.8f && gameObject.GetComponent<Animation>()["dajianfangyufanji"].time < 1.2f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.5f;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        #endregion
        if (this.gameObject.name == ("fj"))
        {
            // sanduanfangfan cycles 1→2→3→1. Past 0.55 s, each step switches state to the next
            // follow-up, clears its dajianzuhepd flag, and sets that clip's time so it starts
            // partway in. For example, 2 leads to dajian_zhongduangongji2 from 0.4 s and sets the
            // counter to 3. Values outside 1–3 trigger nothing.
            if (PersonAttack_hundun.fangfanchenggong > 0)            //**********反反重击中招后，锁下次动作播对应选项，给锁与
            {
                if (sanduanfangfan == 1)
                {
                    //触发下段重击
                    if (gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > 0.55f)
                    {
                        dajianzuhepd1 = false;
                        sanduanfangfan = 2;
                        state = Hero_Attack.dajian_zhongduangongji1;
                        gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time = 0.35f;
                    }
                }
                else if (sanduanfangfan == 2)
                {
                    //触发中段重击
                    if (gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > 0.55f)
                    {
                        dajianzuhepd2 = false;
                        sanduanfangfan = 3;
                        state = Hero_Attack.dajian_zhongduangongji2;
                        gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time = 0.4f;
                    }
                }
                else if (sanduanfangfan == 3)
                {
                    //触发蓄力重击1
                    if (gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > 0.55f)
                    {
                        dajianzuhepd3 = false;
                        sanduanfangfan = 1;
                        state = Hero_Attack.dajian_xuligongji1;
                        // The charged follow-up enters at 1.8 s of dajian_xuligongji1, so it
                        // starts partway into that clip.
                        gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time = 1.8f;
                    }
                }
            }
        }
        #region 状态

        // The rest of this call still runs after a follow-up is picked, and this end check can put
        // state back to attack0 if the clip is already near its end.
        if (gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > gameObject.GetComponent<Animation>()["dajianfangyufanji"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }

        #endregion
        #region 武器

        // The drawn greatsword shows from just after 0 to 1.3 s.
        if (gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > 0 && gameObject.GetComponent<Animation>()["dajianfangyufanji"].time < 1.3f)
        {
            wuqidajian_model.SetActive(true);
            wuqidajianhb_model.SetActive(false);
        }
        else
        {
            wuqidajian_model.SetActive(false);
            wuqidajianhb_model.SetActive(true);
        }

        #endregion

        // attackLock drops at length − 0.9 and attackLockjn earlier, at length − 1.2.
        if (gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > gameObject.GetComponent<Animation>()["dajianfangyufanji"].length - 0.9f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > gameObject.GetComponent<Animation>()["dajianfangyufanji"].length - 1.2f - fps.ccyanchi)
        {
            attackLockjn = false;
        }


    }   //有位移调整角度
    /// <summary>
    /// Plays dajian_xuligongji1 as the greatsword counter, skipping parts of the clip and stopping
    /// almost dead during hit-stop. The hitbox does not come back on within the same swing after a
    /// hit-stop.
    /// </summary>
    private void dajian_fangfanchenggong()
    {
        //*****************************************************反反gonggongjitiaozhuan
        dajigan(0.12f, 0.08f);
        // The clip time is moved forward before CrossFade: anything under 0.6 s jumps to 0.7, and
        // 1.33–1.63 jumps to 2, so those stretches are never played. For example, a fresh start at
        // 0 plays from 0.7.
        if (gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 0.6f)
        {
            gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time = 0.7f;
        }
        if (gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.33f && gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time <1.63f)
        {
            gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time = 2f;
        }
        //**************************************************
        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("dajian_xuligongji1", 0.2f);
        // Hit-stop is applied only to the object named fj while caozuo_nan1 is enabled.
        if (gameObject.GetComponent<caozuo_nan1>().enabled == true && this.gameObject.name==("fj"))
        {
            // The clear check comes before the increment, so with ysbs and dundao at 1 and 60 fps
            // (+0.047 per frame), dazhongtime reads 0.047, 0.093, then 0.14. The fourth call
            // clears it, which gives three frozen frames.
            if (dazhongtime > 0.1f)
            {
                dazhong = false;
                dazhongtime = 0;
            }
            if (dazhong == true)
            {

                // A speed of 0.01 all but freezes the clip instead of changing Time.timeScale.
                gameObject.GetComponent<Animation>()["dajian_xuligongji1"].speed = 0.01f;
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs*  zhuangtai.dundao * 1f;
                #region 位移

                
                GetComponent<PersonAnimation_nan1>().movez = 0;
                GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;

                #endregion
                #region wuqi碰撞开关               
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
                #endregion
                // dazhong_pz keeps the collider off for the rest of the current 1.05–2.4 s window.
                // It is cleared only when the clip leaves that window.
                dazhong_pz = true;

                // The early return skips facing, movement, state, hitbox and model updates for
                // this frame.
                return;
            }
        }
        gameObject.GetComponent<Animation>()["dajian_xuligongji1"].speed = 1 * zhuangtai.shijianzanting_shadan;

        // zhuan keeps running until 2.4 s, so the swing can track a moving target through nearly
        // all of it.
        if (gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.4f)
        {
            //************调整朝向****************
            this.gameObject.GetComponent<PersonAnimation_nan1>().zhuan();                        //*********调整朝向
        }
        //************调整朝向****************
        huanyuanjiaodu();

        #region 位移
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 15;

        // Forward drive is 4·dt during 0.9–2.4 s, the same span as most of the hit window, and 0
        // outside it.
        if (gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.9f && gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.4f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 4;
        }
        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        #endregion
        #region 状态

        if (gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > gameObject.GetComponent<Animation>()["dajian_xuligongji1"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > gameObject.GetComponent<Animation>()["dajian_xuligongji1"].length - 1.2f - fps.ccyanchi)
        {
            attackLock = false;
        }
        // Until attackLockjn drops at length − 1.8, the preset attack is cleared every frame, so
        // inputs buffered earlier in the swing are discarded.
        if (gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > gameObject.GetComponent<Animation>()["dajian_xuligongji1"].length - 1.8f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        else
        {
            state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
        }
        #endregion

        #region wuqi碰撞开关
        if (gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.05f && gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.4f)
        {
            // The box is resized every frame in the window, but it is only enabled while no
            // hit-stop has happened in this swing.
            if (dazhong_pz == false)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2, 2, 6);
            if (gameObject.GetComponent<caozuo_nan1>().enabled == true)
            {
                // Camera shake applies only while caozuo_nan1 is enabled, but shoubing_shake runs
                // either way.
                Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 0.2f, 5);
            }
            shoubing_shake.Shake(gameObject, 2f, 0.8f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            dazhong_pz = false;
        }
        #endregion

        #region 武器

        // The drawn greatsword shows from 0.18 to 4 s.
        if (gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.18f && gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 4f)
        {
            wuqidajian_model.SetActive(true);
            wuqidajianhb_model.SetActive(false);
        }
        else
        {
            wuqidajian_model.SetActive(false);
            wuqidajianhb_model.SetActive(true);
        }

        #endregion

    }       //大剑反击可伺机继续重击  // 有位移调整角度
    //*********************************************************换武器 

    void huanqiang()
    {
        // Plays zhonggongji_5 and, near its end, switches the carried weapon to the spear by
        // setting zhuangtai.fjwuqi to 2.
        state_yushe = Hero_Attack_yushe.attack0;
        attackLock = true;
        attackLockjn = true;

        gameObject.GetComponent<Animation>().CrossFade("zhonggongji_5", 0.2f);
        // This speed is a fixed 0.9 and is not multiplied by shijianzanting_shadan.
        gameObject.GetComponent<Animation>()["zhonggongji_5"].speed = 0.9f;
        if (gameObject.GetComponent<Animation>()["zhonggongji_5"].time < 0.3f)
        {
            //************调整朝向****************

            lookat();
        }
        //************调整朝向****************

        huanyuanjiaodu();
        #region 位移

        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["zhonggongji_5"].time > 0f && gameObject.GetComponent<Animation>()["zhonggongji_5"].time < 0.25f)
        {
            // movez is also multiplied by the clip speed. For example, the 0.35–0.52 s lunge gives
            // 15 × 0.9 = 13.5·dt per frame.
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 4 * gameObject.GetComponent<Animation>()["zhonggongji_5"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["zhonggongji_5"].time > 0.35f && gameObject.GetComponent<Animation>()["zhonggongji_5"].time < 0.52f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 15 * gameObject.GetComponent<Animation>()["zhonggongji_5"].speed;
        }
        else if (gameObject.GetComponent<Animation>()["zhonggongji_5"].time > 0.90f && gameObject.GetComponent<Animation>()["zhonggongji_5"].time < 1.1f)
        {
            GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1 * gameObject.GetComponent<Animation>()["zhonggongji_5"].speed;
        }

        else
        {
            GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        #endregion
        #region 状态

        // The state ends at length − 0.7, the same point where attackLock drops.
        if (gameObject.GetComponent<Animation>()["zhonggongji_5"].time > gameObject.GetComponent<Animation>()["zhonggongji_5"].length - 0.7f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;

        }
        if (gameObject.GetComponent<Animation>()["zhonggongji_5"].time > gameObject.GetComponent<Animation>()["zhonggongji_5"].length - 0.7f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["zhonggongji_5"].time > gameObject.GetComponent<Animation>()["zhonggongji_5"].length - 0.9f - fps.ccyanchi)
        {
            attackLockjn = false;
        }

        #endregion


        #region 武器

        // The unsheathed weapon shows from just after 0 to 1.1 s and the sheath model otherwise.
        // The weapon change at the end of this method can override this for the same frame.
        if (gameObject.GetComponent<Animation>()["zhonggongji_5"].time > 0 && gameObject.GetComponent<Animation>()["zhonggongji_5"].time < 1.1f)
        {
            wuqi_model.SetActive(true);
            wuqijianqiao_model.SetActive(false);
        }
        else
        {
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
        }

        #endregion


        #region wuqi碰撞开关
        // The single hit window is 0.4–0.6 s, with a 1.8×1.8×4 box. Outside it the box is reset to
        // 1×1×1.
        if (gameObject.GetComponent<Animation>()["zhonggongji_5"].time > 0.4f && gameObject.GetComponent<Animation>()["zhonggongji_5"].time < 0.6f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1.8f, 4);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
        }
        #endregion
        #region 打重
        if (gameObject.GetComponent<caozuo_nan1>().enabled == true)
        {
            if (dazhong == true)
            {
                // Each frame adds dt·2.8·ysbs·1.5, which is 4.2·dt·ysbs. At timeScale 0.1 and 60
                // fps real time, dt ≈ 0.00167 and each frame adds about 0.007, so passing 0.1
                // takes about 15 frames.
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * 1.5f;
                if (this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai != null)
                {
                    if (this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.name != "ls" && this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.name != "nvdaoshi" && this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.name != "xiashi")
                    {
                        // This is a deeper slow-down than the spear dash: 0.1, or 0.15 for the
                        // three named targets.
                        Time.timeScale = 0.1f;
                    }
                    else
                    {
                        Time.timeScale = 0.15f;
                    }
                }
            }
            if (dazhongtime > 0.1f)
            {
                dazhong = false;
                Time.timeScale = 1;
                dazhongtime = 0;
            }
        }
        #endregion

        // The weapon change starts at length − 1, before the state ends at length − 0.7. For a 2 s
        // clip with ccyanchi 0 that is 1.0 s against 1.3 s. From then on, each frame hides the
        // sword and sheath models and shows the spear.
        if (gameObject.GetComponent<Animation>()["zhonggongji_5"].time > gameObject.GetComponent<Animation>()["zhonggongji_5"].length - 1f - fps.ccyanchi)
        {
            zhuangtai.fjwuqi = 2;
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(false);
            wuqijianqiao_model1.SetActive(false);
            wuqiqiang_model.SetActive(true);
            wuqiqianghb_model.SetActive(false);
        }
    }
}
