/*
 * Runs the character's heavy-weapon attacks one frame at a time. Each method cross-fades to its
 * clip, reads the clip's current time, and uses time windows to set several things: playback
 * speed, facing, the movez/movey values written to PersonAnimation_nan1, the two attack locks,
 * which weapon models are visible, and the enabled state and size of the wuqi BoxCollider that
 * serves as the hit volume. Movement is scaled by Time.deltaTime and every effect is chosen from
 * clip time, so a method only behaves correctly when it is called again every frame while its
 * attack runs. All methods share the hit-stop fields dazhong, dazhongtime and dazhong_pz. Near
 * each clip's end they hand control back by setting state to attack0 and the animation state to
 * idle or a jump state.
 */
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour
{
    #region 砸挂准备
    /// <summary>
    /// Plays zhonggongji_3 as a slowed three-stage swing with one hit window. Past 0.95 s into the
    /// clip it switches the visible weapon models and sets zhuangtai.fjwuqi to 1.
    /// </summary>
    private void huanjian()
    {
        // state_yushe is reset on every call, so any value stored there is cleared for as long as
        // this attack runs.
        state_yushe = Hero_Attack_yushe.attack0;
        attackLock = true;
        attackLockjn = true;
        // CrossFade is issued on every call; all the time checks below read the progress of this
        // same clip state.
        this.gameObject.GetComponent<Animation>().CrossFade("zhonggongji_3", 0.2f);
        #region 动画时间变化
        // Speed is staged by clip time: 0.5 before 0.15 s, 0.7 from 0.15 to 0.45 s, then 1.1. For
        // example, at time 0.3 the clip advances at 0.7 of normal rate.
        if (this.gameObject.GetComponent<Animation>()["zhonggongji_3"].time < 0.15f)//第一段攻击
        {
            this.gameObject.GetComponent<Animation>()["zhonggongji_3"].speed = 0.5f;
        }
        else if (this.gameObject.GetComponent<Animation>()["zhonggongji_3"].time < 0.45f)//第二段
        {
            this.gameObject.GetComponent<Animation>()["zhonggongji_3"].speed = 0.7f;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["zhonggongji_3"].speed = 1.1f;
        }
        #endregion
        //角色角度多少
        if (this.gameObject.GetComponent<Animation>()["zhonggongji_3"].time < 0.2f)
        {
            // Facing is only steered during the first 0.2 s. After that the swing keeps its
            // direction.
            lookat();
        }
        //恢复角色角度
        huanyuanjiaodu();
        //角色位移
        this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        // Forward push only during the first 0.25 s, scaled by the current clip speed. At 60 fps
        // with speed 0.5, movez is about 0.0167 × 4 × 0.5 ≈ 0.033 per frame.
        if (this.gameObject.GetComponent<Animation>()["zhonggongji_3"].time > 0f && this.gameObject.GetComponent<Animation>()["zhonggongji_3"].time < 0.25f)
        {
            this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 4f * this.gameObject.GetComponent<Animation>()["zhonggongji_3"].speed;
        }
        else
        {
            this.GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        //动
        if (this.gameObject.GetComponent<Animation>()["zhonggongji_3"].time > this.gameObject.GetComponent<Animation>()["zhonggongji_3"].length - 0.1f - fps.ccyanchi)
        {
            // The end test uses length minus 0.1 minus fps.ccyanchi. Because fps.ccyanchi is
            // subtracted in all three end-relative tests, it moves all three thresholds earlier by
            // the same amount.
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        if (this.gameObject.GetComponent<Animation>()["zhonggongji_3"].time > this.gameObject.GetComponent<Animation>()["zhonggongji_3"].length - 0.5f - fps.ccyanchi)
        {
            // attackLock is released 0.5 s before the end and attackLockjn 0.7 s before it, so
            // attackLockjn frees first. For a clip 1.5 s long with fps.ccyanchi at 0, attackLockjn
            // drops at 0.8 s, attackLock at 1.0 s, and state resets at 1.4 s.
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["zhonggongji_3"].time > this.gameObject.GetComponent<Animation>()["zhonggongji_3"].length - 0.7f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        if (this.gameObject.GetComponent<Animation>()["zhonggongji_3"].time > 0 && this.gameObject.GetComponent<Animation>()["zhonggongji_3"].time < 1.1f)
        {
            // Between 0 and 1.1 s wuqiqiang_model is shown and wuqiqianghb_model hidden; outside
            // that range the two are swapped.
            wuqiqiang_model.SetActive(true);
            wuqiqianghb_model.SetActive(false);
        }
        else
        {
            wuqiqiang_model.SetActive(false);
            wuqiqianghb_model.SetActive(true);
        }
        //受击
        if (this.gameObject.GetComponent<Animation>()["zhonggongji_3"].time > 0.23f && this.gameObject.GetComponent<Animation>()["zhonggongji_3"].time < 0.35f)
        {
            // The collider is enabled and enlarged only from 0.23 to 0.35 s. On every other frame
            // it is disabled and returned to unit size, so each frame leaves it in a known state.
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 2.5f, 4.5f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
        // Hit-stop handling runs only while caozuo_nan1 is enabled. Unlike the heavy-weapon
        // attacks below, it slows the whole game through Time.timeScale rather than freezing the
        // clip.
        if (this.gameObject.GetComponent<caozuo_nan1>().enabled == true)
        {
            if (dazhong == true)
            {
                // Time.deltaTime is itself reduced by timeScale, so the accumulation slows during
                // the stop. At 60 fps with ysbs 1 and timeScale 0.1, each call adds about 0.00167
                // × 2.8 × 1.5 ≈ 0.007, crossing 0.1 after roughly 15 calls.
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * 1.5f;
                if (this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai != null)
                {
                    // Targets named "ls", "nvdaoshi" or "xiashi" get a milder 0.15 scale; any
                    // other named target gets 0.1. With no target, dazhongtime still grows but
                    // timeScale is left as it is.
                    if (this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.name != "ls" && this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.name != "nvdaoshi" && this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.name != "xiashi")
                    {
                        Time.timeScale = 0.1f;
                    }
                    else
                    {
                        Time.timeScale = 0.15f;
                    }
                }
                //攻击动作停止
            }
            // Once dazhongtime passes 0.1, the flag clears, normal time scale returns and the
            // counter restarts from zero.
            if (dazhongtime > 0.1f)
            {
                dazhong = false;
                Time.timeScale = 1f;
                dazhongtime = 0f;
            }
        }
        // This block runs after the model toggle above, so from 0.95 to 1.1 s its SetActive(false)
        // on wuqiqiang_model overrides the earlier SetActive(true) in the same frame.
        if (this.gameObject.GetComponent<Animation>()["zhonggongji_3"].time > 0.95f)
        {
            zhuangtai.fjwuqi = 1;
            wuqi_model.SetActive(false);
            wuqijianqiao_model.SetActive(true);
            wuqijianqiao_model1.SetActive(true);
            wuqiqiang_model.SetActive(false);
            wuqiqianghb_model.SetActive(false);
        }
    }
    #endregion
    #region 大剑普攻
    /// <summary>
    /// First heavy-weapon ground swing. During hit-stop the clip is frozen and the rest of the
    /// frame is skipped; otherwise it drives two forward lunges and a hit window from 0.6 to 0.74
    /// s.
    /// </summary>
    private void dajian_attack1()
    {
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("dajian_putonggongji1", 0.2f);
        // Hit-stop applies only to the object named "fj" while caozuo_nan1 is enabled. Other
        // instances never freeze here.
        if (this.gameObject.GetComponent<caozuo_nan1>().enabled == true && this.gameObject.name == "fj") //本人
        {
            // The expiry test runs before accumulation, so a stop whose counter passed 0.1 on the
            // previous call ends at the start of this one and the swing proceeds normally in the
            // same frame.
            if (dazhongtime > 0.1f)
            {
                dazhong = false;
                dazhongtime = 0f;
            }
            if (dazhong == true)
            {
                // Speed 0.01 nearly freezes the clip instead of touching Time.timeScale. The speed
                // assignment further down restores normal speed on the first frame after the stop.
                this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].speed = 0.01f;
                // With ysbs and dundao at 1 and 60 fps, each call adds about 0.0167 × 2.8 × 0.95 ≈
                // 0.044. The counter passes 0.1 after three calls and is cleared on the fourth.
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 0.95f;
                this.GetComponent<PersonAnimation_nan1>().movez = 0;
                this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
                // dazhong_pz stops the hit window from re-enabling the collider after the stop, so
                // the swing cannot hit again. It is cleared only when the clip time leaves the hit
                // window.
                dazhong_pz = true;
                //攻击动作停止
                return;
            }
        }

        #region 动画时间变化
        // Speed is recomputed every non-frozen frame from shijianzanting_shadan and dajian_speed.
        this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].speed = 1.05f * zhuangtai.shijianzanting_shadan * zhuangtai.dajian_speed;
        #endregion
        //角色角度多少
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.5f)
        {
            lookat();
        }
        //恢复角色角度
        huanyuanjiaodu();

        //角色位移
        this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > 0f && this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.1f)
        {
            // movez multiplies the clip speed, which already includes dajian_speed, by
            // dajian_speed again. With dajian_speed 1.2 and shadan 1, speed is 1.26 and movez is
            // deltaTime × 5.2 × 1.26 × 1.2.
            this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.2f * this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].speed * zhuangtai.dajian_speed;
        }
        else if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > 0.36f && this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.85f)
        {
            this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.8f * this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].speed * zhuangtai.dajian_speed;
        }
        else
        {
            this.GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        //动
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].length - 0.1f - fps.ccyanchi)
        {
            // Finishing returns to idle. This requires the clip to reach length − 0.1 −
            // fps.ccyanchi.
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].length - 1.5f - fps.ccyanchi)
        {
            // Both locks drop well before the end, 1.5 and 1.85 s from it. attackLockjn frees
            // first.
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].length - 1.85f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
         // The heavy-weapon model is visible from 0.02 to 1.95 s; outside that range the alternate
         // model is shown.
         if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > 0.02f && this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 1.95f)
        {
            wuqidajian_model.SetActive(true);
            wuqidajianhb_model.SetActive(false);
        }
        else
        {
            wuqidajian_model.SetActive(false);
            wuqidajianhb_model.SetActive(true);
        }
        //受击
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > 0.6f && this.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.74f)
        {
            // Camera and handle shakes are requested on every frame inside the hit window, not
            // once per swing.
            Camera.main.GetComponent<CameraShake1>().Shake(this.gameObject, 1f, 3f);
            if (dazhong_pz == false)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            // With PKboss set the collider stays at unit size, so the enlarged hit volume is used
            // only when PKboss is false.
            if (PKboss == false)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1.8f, 4.7f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            }
            shoubing_shake.Shake(this.gameObject, 1.2f, 0.2f);
        }
        else
        {
            // Leaving the hit window resets collider size and dazhong_pz, which arms the next hit
            // window.
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            dazhong_pz = false;
        }
    }
    #endregion
    #region 大剑普攻
    /// <summary>
    /// Second heavy-weapon ground swing. It uses the same hit-stop freeze as the first swing, a
    /// two-stage speed, two lunges and a hit window from 0.3 to 0.44 s.
    /// </summary>
    private void dajian_attack2()
    {
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("dajian_putonggongji2", 0.2f);
        if (this.gameObject.GetComponent<caozuo_nan1>().enabled == true && this.gameObject.name == "fj") //本人
        {
            if (dazhongtime > 0.1f)
            {
                dazhong = false;
                dazhongtime = 0f;
            }
            if (dazhong == true)
            {
                this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].speed = 0.01f;
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 0.95f;
                this.GetComponent<PersonAnimation_nan1>().movez = 0;
                this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
                dazhong_pz = true;
                //攻击动作停止
                return;
            }
        }

        #region 动画时间变化
        // Speed factor is 0.7 until 0.6 s and 0.9 afterward, each multiplied by
        // shijianzanting_shadan and dajian_speed.
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time < 0.6f)
        {
            this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].speed = 0.7f * zhuangtai.shijianzanting_shadan * zhuangtai.dajian_speed;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].speed = 0.9f * zhuangtai.shijianzanting_shadan * zhuangtai.dajian_speed;
        }
        #endregion
        //角色角度多少
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time < 0.2f)
        {
            lookat();
        }
        //恢复角色角度
        huanyuanjiaodu();

        //角色位移
        this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time > 0.25f && this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time < 0.55f)
        {
            // The strong lunge runs from 0.25 to 0.55 s and the lighter drift from 0.7 to 1.1 s.
            // Like the first swing, both apply dajian_speed twice.
            this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5.2f * this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].speed * zhuangtai.dajian_speed;
        }
        else if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time > 0.7f && this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time < 1.1f)
        {
            this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2f * this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].speed * zhuangtai.dajian_speed;
        }
        else
        {
            this.GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        //动
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time > this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // attackLock is released 1.58 s before the end and attackLockjn 1.72 s before it.
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time > this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].length - 1.58f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time > this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].length - 1.72f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
         if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time > 0f && this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time < 1.6f)
        {
            wuqidajian_model.SetActive(true);
            wuqidajianhb_model.SetActive(false);
        }
        else
        {
            wuqidajian_model.SetActive(false);
            wuqidajianhb_model.SetActive(true);
        }
        //受击
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time > 0.3f && this.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time < 0.44f)
        {
            // The hit window here is earlier and shorter than in the first swing. Its collider,
            // 2.5 × 2.3 × 6.6, is longer when PKboss is false.
            Camera.main.GetComponent<CameraShake1>().Shake(this.gameObject, 1f, 3f);
            if (dazhong_pz == false)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            if (PKboss == false)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 2.3f, 6.6f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            }
            shoubing_shake.Shake(this.gameObject, 1.2f, 0.3f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            dazhong_pz = false;
        }
    }
    #endregion
    #region 大剑普攻
    /// <summary>
    /// Third heavy-weapon ground swing, the largest of the three. It has the biggest collider,
    /// stronger shakes, and a shorter hit-stop factor of 0.85.
    /// </summary>
    private void dajian_attack3()
    {
        // state_yushe is cleared only during the first 0.1 s of the clip. A value set later in the
        // swing survives until the next attack reads it.
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time < 0.1f)
        {
            state_yushe = Hero_Attack_yushe.attack0;
        }
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("dajian_putonggongji3", 0.2f);
        if (this.gameObject.GetComponent<caozuo_nan1>().enabled == true && this.gameObject.name == "fj") //本人
        {
            if (dazhongtime > 0.1f)
            {
                dazhong = false;
                dazhongtime = 0f;
            }
            if (dazhong == true)
            {
                this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].speed = 0.01f;
                // The 0.85 factor makes this stop last longer than the 0.95 swings. At 60 fps with
                // ysbs and dundao at 1, each call adds about 0.040, so the counter passes 0.1
                // after three calls.
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 0.85f;
                this.GetComponent<PersonAnimation_nan1>().movez = 0;
                this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
                dazhong_pz = true;
                //攻击动作停止
                return;
            }
        }

        #region 动画时间变化
        // A single speed of 1.1 applies for the whole clip, scaled by shijianzanting_shadan and
        // dajian_speed.
        this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].speed = 1.1f * zhuangtai.shijianzanting_shadan * zhuangtai.dajian_speed;
        #endregion
        //角色角度多少
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time < 0.5f)
        {
            lookat();
        }
        //恢复角色角度
        huanyuanjiaodu();

        //角色位移
        this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time > 0f && this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time < 0.85f)
        {
            // A long forward drive covers 0 to 0.85 s and a short drift covers 1.55 to 1.8 s;
            // between and after them movez is zero.
            this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 4.2f * this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].speed * zhuangtai.dajian_speed;
        }
        else if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time > 1.55f && this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time < 1.8f)
        {
            this.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2f * this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].speed * zhuangtai.dajian_speed;
        }
        else
        {
            this.GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        //动
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time > this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // attackLock is released 1.65 s before the end and attackLockjn 1.9 s before it. The model
        // toggle below keeps the weapon shown until 2.42 s.
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time > this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].length - 1.65f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time > this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].length - 1.9f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
         if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time > 0f && this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time < 2.42f)
        {
            wuqidajian_model.SetActive(true);
            wuqidajianhb_model.SetActive(false);
        }
        else
        {
            wuqidajian_model.SetActive(false);
            wuqidajianhb_model.SetActive(true);
        }
        //受击
        if (this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time > 0.75f && this.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time < 0.95f)
        {
            // The hit window runs from 0.75 to 0.95 s with the strongest shakes (2.5/7 and
            // 2.2/0.7) and a 4 × 4 × 8 collider when PKboss is false.
            Camera.main.GetComponent<CameraShake1>().Shake(this.gameObject, 2.5f, 7f);
            if (dazhong_pz == false)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            if (PKboss == false)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(4f, 4f, 8f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            }
            shoubing_shake.Shake(this.gameObject, 2.2f, 0.7f);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            dazhong_pz = false;
        }
    }
    #endregion
    #region 大剑空攻击
    /// <summary>
    /// Airborne heavy-weapon attack. It holds the character nearly still in the air, swings from
    /// 0.55 to 0.7 s, and ends either in a jump idle state or, once grounded after 0.8 s, in a
    /// landing state.
    /// </summary>
    private void dajian_kongattack1()
    {
        attackLock = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("dajian_kongzhonggongji1", 0.2f);
        if (this.gameObject.GetComponent<caozuo_nan1>().enabled == true && this.gameObject.name == "fj") //本人
        {
            if (dazhongtime > 0.1f)
            {
                dazhong = false;
                dazhongtime = 0f;
            }
            if (dazhong == true)
            {
                this.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].speed = 0.01f;
                // The 1.8 factor keeps this hit-stop short. At 60 fps with ysbs and dundao at 1,
                // each call adds about 0.084, passing 0.1 after the second call.
                dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 1.8f;
                this.GetComponent<PersonAnimation_nan1>().movez = 0;
                // During the stop, downward motion is only deltaTime × 0.1, far smaller than the
                // ground attacks' −deltaTime × 5, so the character barely sinks while frozen.
                this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 0.1f;
                wuqi.GetComponent<BoxCollider>().enabled = false;
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
                dazhong_pz = true;
                //攻击动作停止
                return;
            }
        }
        #region 动画时间变化
        // The speed here omits zhuangtai.dajian_speed; only shijianzanting_shadan scales this
        // clip.
        this.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].speed = 1.05f * zhuangtai.shijianzanting_shadan;
        #endregion

        #region
        //角色角度多少
        if (this.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].time < 0.2f)
        {
            lookat();
        }
        #endregion
        #region 角色位移
        // Both axes are zeroed first, so any frame outside the windows below has no movement.
        this.GetComponent<PersonAnimation_nan1>().movez = 0;
        this.GetComponent<PersonAnimation_nan1>().movey = 0;
        if (this.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].time > 0f && this.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].time < 0.7f)
        {
            // A slight upward drift runs until 0.7 s. Because the first branch already covers 0.65
            // to 0.7, the downward branch below only applies from 0.7 to 0.95 s.
            this.GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime * 0.2f;
        }
        else if (this.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].time > 0.65f && this.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].time < 0.95f)
        {
            this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 1f;
        }
        else
        {
            this.GetComponent<PersonAnimation_nan1>().movez = 0;
        }
        #endregion
        #region 动
        // At the clip end the character returns to jumpdaiji rather than idle, since this attack
        // is used in the air.
        if (this.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].time > this.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
        }
        // Unlike the ground swings, both locks are released at fixed clip times (0.8 and 0.7 s)
        // rather than relative to the clip length.
        if (this.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].time > 0.8f)
        {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].time > 0.7f)
        {
            attackLockjn = false;
        }
         // The hit window runs from 0.55 to 0.7 s. When PKboss is true the size is not set here,
         // so the collider keeps whatever size it had on the previous frame.
         if (this.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].time > 0.55f && this.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].time < 0.7f)
        {
            if (dazhong_pz == false)
            {
                wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            if (PKboss == false)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 2.5f, 6.9f);
            }
            shoubing_shake.Shake(this.gameObject, 1.2f, 0.3f);
        }
        else
        {
            // Outside the hit window the collider is resized to 2 × 0.5 × 0.5, not the unit size
            // the ground swings use.
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 0.5f, 0.5f);
            dazhong_pz = false;
        }
        if (this.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].time > 0.2f && this.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].time < 1.2f)
        {
            wuqidajian_model.SetActive(true);
            wuqidajianhb_model.SetActive(false);
        }
        else
        {
            wuqidajian_model.SetActive(false);
            wuqidajianhb_model.SetActive(true);
        }
        // Landing after 0.8 s switches to jumpluodi. This check comes after the clip-end check, so
        // if both hold in the same frame, jumpluodi is the state that remains.
        if (this.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].time > 0.8f && this.GetComponent<CharacterController>().isGrounded)
        {
            state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpluodi;
        }
        #endregion
    }
    #endregion
}
