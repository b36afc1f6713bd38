/*
 * Drives four attack moves on this character, one method per move, each playing a single Animation
 * clip and steered entirely by that clip's current time. Each call sets attackLock and
 * attackLockjn, cross-fades to its clip, then uses clip time to set movey/movez on
 * PersonAnimation_nan1, enable and resize the wuqi BoxCollider as a hit box, shake camera and
 * controller, and swap wuqidajian_model with wuqidajianhb_model. Near the clip's end each method
 * frees the locks and returns state to attack0 and idle. Three of them let a held joystick Y
 * button slow the clip and set a charge flag that enlarges the hit box and strengthens the
 * effects. All four share the static dazhong flag and the dazhongtime counter for a short hitstop,
 * and because counters grow by Time.deltaTime, their timings assume one call per frame.
 */
using InControl;
using UnityEngine;
using ralretix;

public partial class PersonAttack_nan1 : MonoBehaviour
{
    /// <summary>
    /// Charged attack on the dajian_xuligongji1 clip. The dajianzuhepd3 flag, earned by holding Y
    /// through the slowed section, decides whether the clip plays its full hit sequence or skips
    /// part of it.
    /// </summary>
    private void dajian_xuligongji1()
    {
        // This runs before the flag is refreshed below, so it uses the value earned earlier in
        // this playthrough. Without the flag, any time in 1.33–1.63 jumps to 2, which passes over
        // the hit windows at 1.35–1.55 and 1.75–1.95. An uncharged swing therefore lands only the
        // 0.95 and 2.15 hits, while a charged one lands all four.
        if (!this.dajianzuhepd3 && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.33f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.63f)
        {
            base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time = 2f;
        }
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("dajian_xuligongji1", 0.2f);
        // Only objects not named fj_wanjia or fj_wanjia(Clone) read the joystick here. For those
        // two names this method never sets the clip speed.
        if (base.gameObject.name != "fj_wanjia(Clone)" && base.gameObject.name != "fj_wanjia")
        {
            if (JoyStickMapping.Instance != null && JoyStickMapping.Instance.Y_IsPressed)
            {
                // alt_antime grows by a tenth of frame time while Y is held through 0.45–0.9,
                // about 0.0017 per frame at 60 frames per second.
                if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.45f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 0.9f)
                {
                    this.alt_antime += Time.deltaTime * 0.1f;
                }
                // Each frame the speed moves 10×deltaTime of the way toward 0.21 and is then
                // scaled by shijianzanting_shadan. With deltaTime 0.02 and the multiplier at 1,
                // speed goes 1 → 0.842 → 0.716 and needs about 20 frames to fall under 0.22, so
                // the flag test below passes only if Y stays held deep into the slowed section.
                if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.55f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 0.75f)
                {
                    base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].speed = Mathf.Lerp(base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].speed, 0.21f, Time.deltaTime * 10f) * zhuangtai.shijianzanting_shadan;
                }
                else
                {
                    base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].speed = 1f * zhuangtai.shijianzanting_shadan;
                }
                // The time window and the speed under 0.22 must both hold in the same frame.
                // Releasing Y snaps speed back to full, so this test then fails.
                if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.7f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 0.75f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].speed < 0.22f)
                {
                    this.dajianzuhepd3 = true;
                }
            }
            else
            {
                base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].speed = 1f * zhuangtai.shijianzanting_shadan;
            }
        }
        else if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.7f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 0.75f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].speed < 0.22f)
        {
            this.dajianzuhepd3 = true;
        }
        // zhuan() runs before 0.38 and again through 0.88–2.4, but not in the gap between.
        if ((base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.88f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.4f) || (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 0.38f))
        {
            base.gameObject.GetComponent<PersonAnimation_nan1>().zhuan();
        }
        // The flag clears while time is under 0.5, so a replay that passes through the start drops
        // the charge from an earlier swing.
        if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 0.5f)
        {
            this.dajianzuhepd3 = false;
        }
        this.huanyuanjiaodu();
        // movey is rewritten every frame. movez is chosen by clip time: 5.2×deltaTime in 0.9–2.25,
        // 1.5×deltaTime in 2.8–3.1, and zero otherwise.
        base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 15f;
        if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.9f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.25f)
        {
            base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 4f * 1.3f;
        }
        else if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 2.8f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 3.1f)
        {
            base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.5f;
        }
        else
        {
            base.GetComponent<PersonAnimation_nan1>().movez = 0f;
        }
        // The three end checks count back from the clip length, each pulled earlier by
        // fps.ccyanchi. For a 4-second clip with ccyanchi 0, attackLockjn frees after 1.9,
        // attackLock after 3.2, and the state returns to attack0 and idle after 3.9.
        if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].length - 0.8f - fps.ccyanchi)
        {
            this.attackLock = false;
        }
        // Until attackLockjn frees, state_yushe is forced back to attack0 every frame, so any move
        // queued earlier in the swing is dropped.
        if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].length - 2.1f - fps.ccyanchi)
        {
            this.attackLockjn = false;
        }
        else
        {
            this.state_yushe = Hero_Attack_yushe.attack0;
        }
        // There are four 0.2-second hit windows. Outside them the box is disabled and shrunk to
        // 1×1×1, so it is not active between hits.
        if ((base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.95f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.15f) || (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.35f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.55f) || (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.75f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.95f) || (base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 2.15f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 2.35f))
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 6f);
            // Camera shake runs only while caozuo_nan1 is enabled; the controller shake below runs
            // regardless.
            if (base.gameObject.GetComponent<caozuo_nan1>().enabled)
            {
                Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 0.2f, 5f);
            }
            // A charged swing sets MouseLookcc.mohu and mohufx and shakes the controller at 2.4
            // instead of 1.4.
            if (this.dajianzuhepd3)
            {
                MouseLookcc.mohu = true;
                MouseLookcc.mohufx = 0.03f;
                shoubing_shake.Shake(base.gameObject, 2.4f, 0.3f);
            }
            else
            {
                shoubing_shake.Shake(base.gameObject, 1.4f, 0.3f);
            }
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
        // This is the hitstop. While the static dazhong flag is set, Time.timeScale drops to 0.1
        // or 0.2, chosen by the time of the xuligongji_01 clip rather than this one.
        if (base.gameObject.GetComponent<caozuo_nan1>().enabled)
        {
            if (PersonAttack_nan1.dazhong)
            {
                if (base.gameObject.GetComponent<Animation>()["xuligongji_01"].time > 1.4f)
                {
                    Time.timeScale = 0.1f;
                }
                else
                {
                    Time.timeScale = 0.2f;
                }
                // Time.deltaTime is already scaled by timeScale, so the counter grows slowly in
                // slow motion. At 60 frames per second, timeScale 0.2 and ysbs 1, each frame adds
                // 0.02, and the 0.1 limit is passed after 6 frames, about a tenth of a real
                // second.
                this.dazhongtime += Time.deltaTime * 2f * zhuangtai.ysbs * 3f;
            }
            // This check runs even when dazhong is off. Once the counter passes 0.1, it clears the
            // flag, restores timeScale to 1 and zeroes the counter for the next hit.
            if (this.dazhongtime > 0.1f)
            {
                PersonAttack_nan1.dazhong = false;
                Time.timeScale = 1f;
                this.dazhongtime = 0f;
            }
        }
        // Exactly one of the two weapon models is active each frame: wuqidajian_model during
        // 0.18–4, and wuqidajianhb_model otherwise.
        if ((base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.18f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 4f))
        {
            this.wuqidajian_model.SetActive(true);
            this.wuqidajianhb_model.SetActive(false);
        }
        else
        {
            this.wuqidajian_model.SetActive(false);
            this.wuqidajianhb_model.SetActive(true);
        }
    }

    /// <summary>
    /// Follow-up attack on dajian_xuligongji2 with no charge input. Speed is reset to
    /// 1×shijianzanting_shadan every frame, and lookat() runs only during the first 0.55 of clip
    /// time.
    /// </summary>
    private void dajian_xuligongji2()
    {
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("dajian_xuligongji2", 0.2f);
        base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].speed = 1f * zhuangtai.shijianzanting_shadan;
        if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].time < 0.55f)
        {
            this.lookat();
        }
        this.huanyuanjiaodu();
        base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 15f;
        if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].time > 0.8f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].time < 1.1f)
        {
            base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5f;
        }
        else
        {
            base.GetComponent<PersonAnimation_nan1>().movez = 0f;
        }
        // End checks work as in dajian_xuligongji1 but with offsets 0.1, 0.78 and 1.4. For a
        // 2.5-second clip with ccyanchi 0, attackLockjn frees after 1.1, attackLock after 1.72,
        // and idle returns after 2.4.
        if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].time > base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].time > base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].length - 0.78f - fps.ccyanchi)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].time > base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].length - 1.4f - fps.ccyanchi)
        {
            this.attackLockjn = false;
        }
        else
        {
            this.state_yushe = Hero_Attack_yushe.attack0;
        }
        // A single 0.2-second hit window uses a 3.5×3.5×9.5 box. Here the camera shake is not
        // gated on caozuo_nan1.
        if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].time > 0.8f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].time < 1f)
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = true;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3.5f, 3.5f, 9.5f);
            Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 1.8f, 7f);
            shoubing_shake.Shake(base.gameObject, 1.8f, 0.6f);
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
        }
        if (base.gameObject.GetComponent<caozuo_nan1>().enabled)
        {
            if (PersonAttack_nan1.dazhong)
            {
                // This is the same hitstop as in dajian_xuligongji1, except the lighter step uses
                // a timeScale of 0.15 instead of 0.2.
                if (base.gameObject.GetComponent<Animation>()["xuligongji_01"].time > 1.4f)
                {
                    Time.timeScale = 0.1f;
                }
                else
                {
                    Time.timeScale = 0.15f;
                }
                this.dazhongtime += Time.deltaTime * 2f * zhuangtai.ysbs * 3f;
            }
            if (this.dazhongtime > 0.1f)
            {
                PersonAttack_nan1.dazhong = false;
                Time.timeScale = 1f;
                this.dazhongtime = 0f;
            }
        }
        // The model swap window for this clip is 0.16–2.4.
        if ((base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].time > 0.16f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].time < 2.4f))
        {
            this.wuqidajian_model.SetActive(true);
            this.wuqidajianhb_model.SetActive(false);
        }
        else
        {
            this.wuqidajian_model.SetActive(false);
            this.wuqidajianhb_model.SetActive(true);
        }
    }

    /// <summary>
    /// Heavy attack on dajian_zhonggongji1. When the object is named fj, a hit stalls the clip
    /// instead of changing Time.timeScale, and the attack can be charged by holding Y when
    /// zhuangtai.dajian_zhonggongjixuli is 1.
    /// </summary>
    private void dajian_attackzhong1()
    {
        // dajigan runs on every call from the moment dajianxulipd1 is set until the flag clears
        // near the start of a later playthrough.
        if (this.dajianxulipd1)
        {
            this.dajigan(0.12f, 0.08f);
        }
        // This clears any queued state_yushe during the first 0.8 of clip time, because this
        // method has no else branch on the attackLockjn check.
        if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 0.8f)
        {
            this.state_yushe = Hero_Attack_yushe.attack0;
        }
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("dajian_zhonggongji1", 0.2f);
        // Only an object named exactly fj with caozuo_nan1 enabled takes this stall path.
        if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
        {
            // The reset comes before the freeze, so the attack resumes in the same call once
            // dazhongtime has passed 0.1. With deltaTime 1/60 and ysbs and dundao at 1, each
            // frozen frame adds about 0.037, so three frames stay frozen and the fourth call
            // clears the flag.
            if (this.dazhongtime > 0.1f)
            {
                PersonAttack_nan1.dazhong = false;
                this.dazhongtime = 0f;
            }
            // While stalled, the clip runs at speed 0.01, forward motion stops and the hit box is
            // off. The early return skips every later step, including the end-of-clip checks, the
            // lock releases and the model swap.
            if (PersonAttack_nan1.dazhong)
            {
                base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed = 0.01f;
                this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 0.8f;
                base.GetComponent<PersonAnimation_nan1>().movez = 0f;
                base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
                this.wuqi.GetComponent<BoxCollider>().enabled = false;
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
                // dazhong_pz keeps the hit box from being re-enabled for the rest of the current
                // hit window after the stall ends.
                this.dazhong_pz = true;
                return;
            }
        }
        if (base.gameObject.name != "fj_wanjia(Clone)" && base.gameObject.name != "fj_wanjia")
        {
            // Holding Y charges only when zhuangtai.dajian_zhonggongjixuli is 1. Otherwise speed
            // is the normal 1.1×shijianzanting_shadan×dajian_speed.
            if (JoyStickMapping.Instance != null && JoyStickMapping.Instance.Y_IsPressed && zhuangtai.dajian_zhonggongjixuli == 1)
            {
                if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 0.2f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 1.1f)
                {
                    this.alt_antime += Time.deltaTime * 0.1f;
                }
                if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 0.35f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 0.55f)
                {
                    // Speed slows toward 0.21 through 0.35–0.55. The flag test below needs speed
                    // under 0.25 inside 0.5–0.55.
                    base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed = Mathf.Lerp(base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed, 0.21f, Time.deltaTime * 10f) * zhuangtai.shijianzanting_shadan;
                }
                else
                {
                    base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed = 1.1f * zhuangtai.shijianzanting_shadan * zhuangtai.dajian_speed;
                }
                if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 0.5f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 0.55f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed < 0.25f)
                {
                    this.dajianxulipd1 = true;
                }
            }
            else
            {
                base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed = 1.1f * zhuangtai.shijianzanting_shadan * zhuangtai.dajian_speed;
            }
        }
        else if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 0.5f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 0.55f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed < 0.25f)
        {
            this.dajianxulipd1 = true;
        }
        // The charge flag clears under 0.45, just before its 0.5–0.55 window can set it.
        if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 0.45f)
        {
            this.dajianxulipd1 = false;
        }
        if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 0.9f)
        {
            base.gameObject.GetComponent<PersonAnimation_nan1>().zhuan();
        }
        this.huanyuanjiaodu();
        base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        // The forward step scales with the clip's own speed, so slowing the clip while charging
        // also slows the advance. Normal speed already includes dajian_speed, so that factor
        // enters twice. With dajian_speed 1.2 and shijianzanting_shadan 1, speed is 1.32 and movez
        // in 0.38–1.05 is deltaTime×2.5×1.32×1.2, about 3.96×deltaTime.
        if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 0.02f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 0.33f)
        {
            base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2f * base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed * zhuangtai.dajian_speed;
        }
        else if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 0.38f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 1.05f)
        {
            base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.5f * base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed * zhuangtai.dajian_speed;
        }
        else if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 1.68f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 1.83f)
        {
            base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2.5f * base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed * zhuangtai.dajian_speed;
        }
        else
        {
            base.GetComponent<PersonAnimation_nan1>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // attackLock frees 1.4 before the end and attackLockjn 1.6 before it, both pulled earlier
        // by fps.ccyanchi.
        if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].length - 1.4f - fps.ccyanchi)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].length - 1.6f - fps.ccyanchi)
        {
            this.attackLockjn = false;
        }
        if ((base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 0.016f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 2.42f))
        {
            this.wuqidajian_model.SetActive(true);
            this.wuqidajianhb_model.SetActive(false);
        }
        else
        {
            this.wuqidajian_model.SetActive(false);
            this.wuqidajianhb_model.SetActive(true);
        }
        // There is one hit window, 1.083–1.25. A charged swing widens the box from 4×4×6.5 to
        // 4.5×4.5×8.9, shakes harder, and sets MouseLookcc.mohu and mohufx.
        if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 1.083f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 1.25f)
        {
            if (!this.dazhong_pz)
            {
                this.wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            if (!this.dajianxulipd1)
            {
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(4f, 4f, 6.5f);
                Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 1.5f, 4f);
                shoubing_shake.Shake(base.gameObject, 1.8f, 0.7f);
            }
            else
            {
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(4.5f, 4.5f, 8.9f);
                Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 2.1f, 7f);
                MouseLookcc.mohu = true;
                MouseLookcc.mohufx = 0.03f;
                shoubing_shake.Shake(base.gameObject, 2.2f, 0.9f);
            }
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            // Leaving the window clears dazhong_pz, so the next hit window can enable the box
            // again.
            this.dazhong_pz = false;
        }
    }

    /// <summary>
    /// Second heavy attack on dajian_zhonggongji2. It uses the same stall and charge logic as
    /// dajian_attackzhong1, but with earlier, shorter windows and no clearing of state_yushe.
    /// </summary>
    private void dajian_attackzhong2()
    {
        if (this.dajianxulipd2)
        {
            this.dajigan(0.12f, 0.08f);
        }
        this.attackLock = true;
        this.attackLockjn = true;
        base.gameObject.GetComponent<Animation>().CrossFade("dajian_zhonggongji2", 0.2f);
        if (base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
        {
            if (this.dazhongtime > 0.1f)
            {
                PersonAttack_nan1.dazhong = false;
                this.dazhongtime = 0f;
            }
            if (PersonAttack_nan1.dazhong)
            {
                base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed = 0.01f;
                // The counter grows 25% faster than in dajian_attackzhong1, with factor 1 instead
                // of 0.8. At deltaTime 1/60 with ysbs and dundao at 1 it adds about 0.047 per
                // frame, so it still takes three frozen frames before the fourth call clears the
                // flag.
                this.dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 1f;
                base.GetComponent<PersonAnimation_nan1>().movez = 0f;
                base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
                this.wuqi.GetComponent<BoxCollider>().enabled = false;
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
                this.dazhong_pz = true;
                return;
            }
        }
        if (base.gameObject.name != "fj_wanjia(Clone)" && base.gameObject.name != "fj_wanjia")
        {
            if (JoyStickMapping.Instance != null && JoyStickMapping.Instance.Y_IsPressed && zhuangtai.dajian_zhonggongjixuli == 1)
            {
                if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.1f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.5f)
                {
                    this.alt_antime += Time.deltaTime * 0.1f;
                }
                if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.15f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.38f)
                {
                    // Speed slows toward 0.28 through 0.15–0.38. The flag needs speed under 0.33
                    // within 0.35–0.38, a window only 0.03 long, and it clears again whenever time
                    // is under 0.3.
                    base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed = Mathf.Lerp(base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed, 0.28f, Time.deltaTime * 10f) * zhuangtai.shijianzanting_shadan;
                }
                else
                {
                    base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed = 1f * zhuangtai.shijianzanting_shadan * zhuangtai.dajian_speed;
                }
                if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.35f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.38f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed < 0.33f)
                {
                    this.dajianxulipd2 = true;
                }
            }
            else
            {
                base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed = 1f * zhuangtai.shijianzanting_shadan * zhuangtai.dajian_speed;
            }
        }
        else if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.35f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.38f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed < 0.33f)
        {
            this.dajianxulipd2 = true;
        }
        if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.3f)
        {
            this.dajianxulipd2 = false;
        }
        if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.4f)
        {
            base.gameObject.GetComponent<PersonAnimation_nan1>().zhuan();
        }
        this.huanyuanjiaodu();
        base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
        // The forward step is 3.5 over 0.02–0.66 and 2 over 1.25–1.4, scaled by clip speed and
        // dajian_speed as in dajian_attackzhong1.
        if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.02f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.66f)
        {
            base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3.5f * base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed * zhuangtai.dajian_speed;
        }
        else if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 1.25f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 1.4f)
        {
            base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 2f * base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].speed * zhuangtai.dajian_speed;
        }
        else
        {
            base.GetComponent<PersonAnimation_nan1>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
        }
        // attackLock frees 1.65 before the end and attackLockjn 1.85 before it, each minus
        // fps.ccyanchi.
        if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].length - 1.65f - fps.ccyanchi)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].length - 1.85f - fps.ccyanchi)
        {
            this.attackLockjn = false;
        }
        // The lower bound is strict, so at time exactly 0 wuqidajianhb_model is the one shown.
        if ((base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 2.3f))
        {
            this.wuqidajian_model.SetActive(true);
            this.wuqidajianhb_model.SetActive(false);
        }
        else
        {
            this.wuqidajian_model.SetActive(false);
            this.wuqidajianhb_model.SetActive(true);
        }
        // The hit window is 0.5–0.7, after the charge flag's 0.35–0.38 window, so a charged swing
        // already has the larger 3.4×3.4×9.15 box when it lands.
        if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time > 0.5f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.7f)
        {
            if (!this.dazhong_pz)
            {
                this.wuqi.GetComponent<BoxCollider>().enabled = true;
            }
            if (!this.dajianxulipd2)
            {
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 6.5f);
                Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 1.5f, 4f);
                shoubing_shake.Shake(base.gameObject, 1.3f, 0.4f);
            }
            else
            {
                this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3.4f, 3.4f, 9.15f);
                Camera.main.GetComponent<CameraShake1>().Shake(base.gameObject, 2.1f, 7f);
                MouseLookcc.mohu = true;
                MouseLookcc.mohufx = 0.03f;
                shoubing_shake.Shake(base.gameObject, 1.8f, 0.7f);
            }
        }
        else
        {
            this.wuqi.GetComponent<BoxCollider>().enabled = false;
            this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            // Clearing dazhong_pz outside the window re-arms the hit box for the next time the
            // window is reached.
            this.dazhong_pz = false;
        }
    }
}
