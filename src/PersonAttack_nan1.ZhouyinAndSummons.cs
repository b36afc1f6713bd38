/*
 * Skill routines for a character's attack component. Each private method drives one skill by
 * cross-fading to a named clip on the object's Animation, reading that clip's playback time, and
 * acting when that time passes set thresholds. While a skill runs, the methods hold attackLock and
 * attackLockjn true, clear the z movement, push a small downward y movement into the
 * PersonAnimation_nan1 component, and, outside the fjwuqi 4 branches, disable the weapon's
 * BoxCollider. Near the clip's end, with the threshold offset by fps.ccyanchi, they release the
 * locks and return this component's state and the animation component's state to attack0 and idle.
 * Several also start the hundun effect once, guarded by hundunpd, and most swap the visible weapon
 * models according to zhuangtai.fjwuqi.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;


public partial class PersonAttack_nan1 : MonoBehaviour
{
    #region 职业技能
    /// <summary>
    /// Drives the zhouyin_baozou clip at speed 1. Each call reads the clip's current time and
    /// checks every threshold below again, so the skill's work is spread over repeated calls rather
    /// than done in one.
    /// </summary>
    private void zhouyin_yunshi()
    {
        // Both locks are set at the top of every call and only cleared further down. Within one
        // call, the later threshold checks decide their final value, and before any threshold is
        // reached they stay true.
        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("zhouyin_baozou", 0.2f);
        // lookat runs only while clip time is under 0.66 s. Facing follows the target during that
        // opening part and then stays fixed for the rest of the clip.
        if (gameObject.GetComponent<Animation>()["zhouyin_baozou"].time < 0.66f)
        {
            lookat();
        }
        gameObject.GetComponent<Animation>()["zhouyin_baozou"].speed = 1f;
        huanyuanjiaodu();
        // z movement is cleared, and y gets a small negative step scaled by frame time. For
        // example, a 0.02 s frame gives -0.1.
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nan1>().movez = 0;
        // End of skill: with a 2.0 s clip and fps.ccyanchi at 0, this fires once time passes 1.9.
        // It returns this component to attack0 and the animation component to idle, and releases
        // both locks. A larger ccyanchi moves all three end-based thresholds earlier by the same
        // amount.
        if (gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > gameObject.GetComponent<Animation>()["zhouyin_baozou"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            attackLock = false;
            attackLockjn = false;
        }
        // attackLock is released before the state reset. With the same 2.0 s clip, it opens after
        // 1.75 s.
        if (gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > gameObject.GetComponent<Animation>()["zhouyin_baozou"].length - 0.25f - fps.ccyanchi)
        {
            attackLock = false;
        }
        // attackLockjn opens first, 0.5 s before the end (after 1.5 s in the 2.0 s example), so
        // the skill lock lifts before the general attack lock.
        if (gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > gameObject.GetComponent<Animation>()["zhouyin_baozou"].length - 0.5f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        // The hundun effect is tied to clip time 0.45 s. This block keeps running on every later
        // call while the clip is past that point.
        if (gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > 0.45f)
        {
            // hundunpd is a one-shot guard. The first call past the trigger activates the hundun
            // object and its light, plays both particle systems, sets hundunstarttime to -0.1 and
            // both hunduntouming values to 0, then sets the guard to 1 so later calls skip this
            // block.
            if (hundunpd == 0)
            {
                hundun.SetActive(true);
                hundunpd = 1;
                hundunstarttime = -0.1f;
                hunduntouming = 0f;
                hunduntouming1 = 0f;
                hunduntexiao1.GetComponent<ParticleSystem>().Play();
                hunduntexiao2.GetComponent<ParticleSystem>().Play();
                hundunlight.SetActive(true);
            }
            // While the clip is past the trigger, any hundunstarttime above 1 is pulled back to
            // 0.9, so each call made here leaves it at 1 or below.
            if (hundunstarttime > 1f)
            {
                hundunstarttime = 0.9f;
            }
        }
        // The weapon's collider is switched off on every call, so it stays off for the whole
        // skill.
        wuqi.GetComponent<BoxCollider>().enabled = false;
        // fjwuqi selects which weapon pair swaps: 1, 2 and 3 each hide one model and show its
        // counterpart. Any other value leaves the models as they are.
        if (zhuangtai.fjwuqi == 1) { wuqi_model.SetActive(false); wuqijianqiao_model.SetActive(true); }
        else if (zhuangtai.fjwuqi == 2) { wuqiqiang_model.SetActive(false); wuqiqianghb_model.SetActive(true); }
        else if (zhuangtai.fjwuqi == 3) { wuqidajian_model.SetActive(false); wuqidajianhb_model.SetActive(true); }
    }
    /// <summary>
    /// Same flow as zhouyin_yunshi but on the zhouyin_nuhou clip. Facing is updated only before
    /// 0.15 s of clip time.
    /// </summary>
    private void zhouyin_xishou()
    {
        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("zhouyin_nuhou", 0.2f);
        if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time < 0.15f)
        {
            lookat();
        }
        gameObject.GetComponent<Animation>()["zhouyin_nuhou"].speed = 1f;
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nan1>().movez = 0;
        if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > gameObject.GetComponent<Animation>()["zhouyin_nuhou"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            attackLock = false;
            attackLockjn = false;
        }
        if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > gameObject.GetComponent<Animation>()["zhouyin_nuhou"].length - 0.25f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > gameObject.GetComponent<Animation>()["zhouyin_nuhou"].length - 0.5f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        // The hundun trigger sits at clip time 0.35 s, 0.1 s sooner than in zhouyin_yunshi. The
        // one-shot start and the 0.9 cap otherwise behave the same.
        if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > 0.35f)
        {
            if (hundunpd == 0)
            {
                hundun.SetActive(true);
                hundunpd = 1;
                hundunstarttime = -0.1f;
                hunduntouming = 0f;
                hunduntouming1 = 0f;
                hunduntexiao1.GetComponent<ParticleSystem>().Play();
                hunduntexiao2.GetComponent<ParticleSystem>().Play();
                hundunlight.SetActive(true);
            }
            if (hundunstarttime > 1f)
            {
                hundunstarttime = 0.9f;
            }
        }
        wuqi.GetComponent<BoxCollider>().enabled = false;
        if (zhuangtai.fjwuqi == 1) { wuqi_model.SetActive(false); wuqijianqiao_model.SetActive(true); }
        else if (zhuangtai.fjwuqi == 2) { wuqiqiang_model.SetActive(false); wuqiqianghb_model.SetActive(true); }
        else if (zhuangtai.fjwuqi == 3) { wuqidajian_model.SetActive(false); wuqidajianhb_model.SetActive(true); }
    }
    /// <summary>
    /// Plays the zhouyin_nuhou clip with the same thresholds as zhouyin_xishou: the 0.15 s facing
    /// window, the 0.35 s hundun trigger and the 0.9 cap.
    /// </summary>
    private void zhouyin_nuhou()
    {
        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("zhouyin_nuhou", 0.2f);
        if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time < 0.15f)
        {
            lookat();
        }
        if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time < 1.2)
        {
            gameObject.GetComponent<Animation>()["zhouyin_nuhou"].speed = 1f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["zhouyin_nuhou"].speed = 1f;
        }
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nan1>().movez = 0;
        // The locks were set true at the top of this call. Reaching any of the three end-based
        // thresholds below is what leaves them false when the call returns.
        if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > gameObject.GetComponent<Animation>()["zhouyin_nuhou"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            attackLock = false;
            attackLockjn = false;
        }
        if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > gameObject.GetComponent<Animation>()["zhouyin_nuhou"].length - 0.25f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > gameObject.GetComponent<Animation>()["zhouyin_nuhou"].length - 0.5f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > 0.35f)
        {
            if (hundunpd == 0)
            {
                hundun.SetActive(true);
                hundunpd = 1;
                hundunstarttime = -0.1f;
                hunduntouming = 0f;
                hunduntouming1 = 0f;
                hunduntexiao1.GetComponent<ParticleSystem>().Play();
                hunduntexiao2.GetComponent<ParticleSystem>().Play();
                hundunlight.SetActive(true);
            }
            if (hundunstarttime > 1f)
            {
                hundunstarttime = 0.9f;
            }
        }
        wuqi.GetComponent<BoxCollider>().enabled = false;
        if (zhuangtai.fjwuqi == 1) { wuqi_model.SetActive(false); wuqijianqiao_model.SetActive(true); }
        else if (zhuangtai.fjwuqi == 2) { wuqiqiang_model.SetActive(false); wuqiqianghb_model.SetActive(true); }
        else if (zhuangtai.fjwuqi == 3) { wuqidajian_model.SetActive(false); wuqidajianhb_model.SetActive(true); }
    }
    /// <summary>
    /// Drives the zhouyin_zhanting clip at speed 1 with no facing step. Its release offsets are
    /// tighter than in the skills above: 0.15 s before the end for attackLock and 0.3 s for
    /// attackLockjn.
    /// </summary>
    private void zhouyin_zanting()
    {
        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("zhouyin_zhanting", 0.2f);
        gameObject.GetComponent<Animation>()["zhouyin_zhanting"].speed = 1f;
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nan1>().movez = 0;
        if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            attackLock = false;
            attackLockjn = false;
        }
        // Example: a 1.5 s clip with ccyanchi 0 frees attackLockjn after 1.2 s and attackLock
        // after 1.35 s, then resets the states after 1.4 s.
        if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length - 0.15f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length - 0.3f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > 0.35f)
        {
            if (hundunpd == 0)
            {
                hundun.SetActive(true);
                hundunpd = 1;
                hundunstarttime = -0.1f;
                hunduntouming = 0f;
                hunduntouming1 = 0f;
                hunduntexiao1.GetComponent<ParticleSystem>().Play();
                hunduntexiao2.GetComponent<ParticleSystem>().Play();
                hundunlight.SetActive(true);
            }
            // Here the cap pulls hundunstarttime back to 0.5 rather than 0.9, so it drops further
            // below 1 each time it is caught above it.
            if (hundunstarttime > 1f)
            {
                hundunstarttime = 0.5f;
            }
        }
        wuqi.GetComponent<BoxCollider>().enabled = false;
        if (zhuangtai.fjwuqi == 1) { wuqi_model.SetActive(false); wuqijianqiao_model.SetActive(true); }
        else if (zhuangtai.fjwuqi == 2) { wuqiqiang_model.SetActive(false); wuqiqianghb_model.SetActive(true); }
        else if (zhuangtai.fjwuqi == 3) { wuqidajian_model.SetActive(false); wuqidajianhb_model.SetActive(true); }
    }
    /// <summary>
    /// Performs the same steps as zhouyin_zanting: the zhouyin_zhanting clip, the 0.15 s and 0.3 s
    /// lock releases, the 0.35 s hundun trigger and the 0.5 cap.
    /// </summary>
    private void zhouyin_fanghu()
    {
        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("zhouyin_zhanting", 0.2f);
        gameObject.GetComponent<Animation>()["zhouyin_zhanting"].speed = 1f;
        huanyuanjiaodu();
        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nan1>().movez = 0;
        if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            attackLock = false;
            attackLockjn = false;
        }
        if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length - 0.15f - fps.ccyanchi)
        {
            attackLock = false;
        }
        if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length - 0.3f - fps.ccyanchi)
        {
            attackLockjn = false;
        }
        if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > 0.35f)
        {
            // Nothing in these routines sets hundunpd back to 0. If an earlier skill already set
            // it to 1, this start is skipped and only the cap below applies.
            if (hundunpd == 0)
            {
                hundun.SetActive(true);
                hundunpd = 1;
                hundunstarttime = -0.1f;
                hunduntouming = 0f;
                hunduntouming1 = 0f;
                hunduntexiao1.GetComponent<ParticleSystem>().Play();
                hunduntexiao2.GetComponent<ParticleSystem>().Play();
                hundunlight.SetActive(true);
            }
            if (hundunstarttime > 1f)
            {
                hundunstarttime = 0.5f;
            }
        }
        wuqi.GetComponent<BoxCollider>().enabled = false;
        if (zhuangtai.fjwuqi == 1) { wuqi_model.SetActive(false); wuqijianqiao_model.SetActive(true); }
        else if (zhuangtai.fjwuqi == 2) { wuqiqiang_model.SetActive(false); wuqiqianghb_model.SetActive(true); }
        else if (zhuangtai.fjwuqi == 3) { wuqidajian_model.SetActive(false); wuqidajianhb_model.SetActive(true); }
    }
    #endregion
    #region 娜
    /// <summary>
    /// Plays the cundang clip at speed 1 with no facing step and no effect trigger. There are no
    /// early lock releases: both locks stay true until the state reset.
    /// </summary>
    private void qidao()
    {
        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("cundang", 0.2f);
        gameObject.GetComponent<Animation>()["cundang"].speed = 1f;
        huanyuanjiaodu();

        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nan1>().movez = 0;

        // The 0.2 s margin is twice the 0.1 s used elsewhere. With a 1.0 s clip and ccyanchi 0,
        // the reset and unlock come after 0.8 s instead of 0.9 s.
        if (gameObject.GetComponent<Animation>()["cundang"].time > gameObject.GetComponent<Animation>()["cundang"].length - 0.2f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            attackLock = false;
            attackLockjn = false;
        }

        wuqi.GetComponent<BoxCollider>().enabled = false;
        if (zhuangtai.fjwuqi == 1) { wuqi_model.SetActive(false); wuqijianqiao_model.SetActive(true); }
        else if (zhuangtai.fjwuqi == 2) { wuqiqiang_model.SetActive(false); wuqiqianghb_model.SetActive(true); }
        else if (zhuangtai.fjwuqi == 3) { wuqidajian_model.SetActive(false); wuqidajianhb_model.SetActive(true); }
    }
    /// <summary>
    /// Branches on zhuangtai.fjwuqi. Any value other than 4 plays the cundang clip with two-speed
    /// timing. A value of 4 plays zhouyin_xueyong instead, with speed scaled by
    /// zhuangtai.shijianzanting_shadan and its own lock timings.
    /// </summary>
    private void zhaohuanfangyuta1()
	{
        if (zhuangtai.fjwuqi != 4)
        {
            attackLock = true;
            attackLockjn = true;
            gameObject.GetComponent<Animation>().CrossFade("cundang", 0.2f);
            // Playback runs at 1.18 before clip time 0.38 and at 0.88 after. The first 0.38 s of
            // clip time then takes about 0.32 s of real time, and each later second of clip time
            // takes about 1.14 s.
            if (gameObject.GetComponent<Animation>()["cundang"].time < 0.38)
            {
                gameObject.GetComponent<Animation>()["cundang"].speed = 1.18f;
            }
            else
            {
                gameObject.GetComponent<Animation>()["cundang"].speed = 0.88f;
            }
            huanyuanjiaodu();

            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
            GetComponent<PersonAnimation_nan1>().movez = 0;

            // In this branch both locks are held for the whole clip and clear only together with
            // the state reset, 0.1 s before the end.
            if (gameObject.GetComponent<Animation>()["cundang"].time > gameObject.GetComponent<Animation>()["cundang"].length - 0.1f - fps.ccyanchi)
            {
                state = Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                attackLock = false;
                attackLockjn = false;
            }

            wuqi.GetComponent<BoxCollider>().enabled = false;
            // This check sits inside the non-4 branch, so only fjwuqi values 1 to 3 can swap
            // models here.
            if (zhuangtai.fjwuqi == 1) { wuqi_model.SetActive(false); wuqijianqiao_model.SetActive(true); }
            else if (zhuangtai.fjwuqi == 2) { wuqiqiang_model.SetActive(false); wuqiqianghb_model.SetActive(true); }
            else if (zhuangtai.fjwuqi == 3) { wuqidajian_model.SetActive(false); wuqidajianhb_model.SetActive(true); }
        }
        else
        {
            // The clip is never read below 0.018 s: any earlier time is moved forward to 0.018 on
            // each call, so playback skips its first instant. This branch leaves the weapon
            // collider and models untouched.
            if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time < 0.018f)
            {
                gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time = 0.018f;
            }
            // state_yushe is put back to attack0 on every call of this branch, not only at the
            // start.
            state_yushe = Hero_Attack_yushe.attack0;
            attackLock = true;
            attackLockjn = true;
            huanyuanjiaodu();
            gameObject.GetComponent<Animation>().CrossFade("zhouyin_xueyong", 0.1f);
            // Speed is 0.8 times zhuangtai.shijianzanting_shadan. A factor of 1 gives 0.8 and 0.5
            // gives 0.4. A factor of 0 holds the clip still, which also keeps every time threshold
            // below from being reached.
            gameObject.GetComponent<Animation>()["zhouyin_xueyong"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
            GetComponent<PersonAnimation_nan1>().movez = 0;
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
            // At the end, this branch only resets the two states. The locks are cleared only by
            // the two checks that follow.
            if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.1f - fps.ccyanchi)
            {
                state = Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            }
            // With a 2.0 s clip and ccyanchi 0, attackLockjn opens after 1.35 s and attackLock
            // after 1.6 s, both before the 1.9 s state reset.
            if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.4f - fps.ccyanchi)
            {
                attackLock = false;
            }
            if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.65f - fps.ccyanchi)
            {
                attackLockjn = false;
            }
        }
    }
    /// <summary>
    /// Plays the shiqu clip at speed 1 with no facing step and no effect trigger. Both locks hold
    /// until 0.1 s (plus ccyanchi) before the clip ends, then clear together with the state reset.
    /// </summary>
    private void zhaohuanbushoujia1()
    {
        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("shiqu", 0.2f);
        gameObject.GetComponent<Animation>()["shiqu"].speed = 1f;
        huanyuanjiaodu();

        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nan1>().movez = 0;

        // With a 1.2 s clip and ccyanchi 0, the reset and unlock happen once time passes 1.1 s.
        if (gameObject.GetComponent<Animation>()["shiqu"].time > gameObject.GetComponent<Animation>()["shiqu"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            attackLock = false;
            attackLockjn = false;
        }
        wuqi.GetComponent<BoxCollider>().enabled = false;
        if (zhuangtai.fjwuqi == 1) { wuqi_model.SetActive(false); wuqijianqiao_model.SetActive(true); }
        else if (zhuangtai.fjwuqi == 2) { wuqiqiang_model.SetActive(false); wuqiqianghb_model.SetActive(true); }
        else if (zhuangtai.fjwuqi == 3) { wuqidajian_model.SetActive(false); wuqidajianhb_model.SetActive(true); }
    }
    /// <summary>
    /// Same steps as zhaohuanbushoujia1 on the same shiqu clip. The three routines share no code,
    /// so a change made to one of them does not carry over to the others.
    /// </summary>
    private void zhaohuanbushoujia2()
    {
        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("shiqu", 0.2f);
        gameObject.GetComponent<Animation>()["shiqu"].speed = 1f;
        huanyuanjiaodu();

        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nan1>().movez = 0;

        if (gameObject.GetComponent<Animation>()["shiqu"].time > gameObject.GetComponent<Animation>()["shiqu"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            attackLock = false;
            attackLockjn = false;
        }
        wuqi.GetComponent<BoxCollider>().enabled = false;
        if (zhuangtai.fjwuqi == 1) { wuqi_model.SetActive(false); wuqijianqiao_model.SetActive(true); }
        else if (zhuangtai.fjwuqi == 2) { wuqiqiang_model.SetActive(false); wuqiqianghb_model.SetActive(true); }
        else if (zhuangtai.fjwuqi == 3) { wuqidajian_model.SetActive(false); wuqidajianhb_model.SetActive(true); }
    }
    /// <summary>
    /// Third copy of the shiqu routine, with the same speed, lock and reset timing as
    /// zhaohuanbushoujia1.
    /// </summary>
    private void zhaohuanbushoujia3()
    {
        attackLock = true;
        attackLockjn = true;
        gameObject.GetComponent<Animation>().CrossFade("shiqu", 0.2f);
        gameObject.GetComponent<Animation>()["shiqu"].speed = 1f;
        huanyuanjiaodu();

        GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
        GetComponent<PersonAnimation_nan1>().movez = 0;

        if (gameObject.GetComponent<Animation>()["shiqu"].time > gameObject.GetComponent<Animation>()["shiqu"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Attack.attack0;
            gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            attackLock = false;
            attackLockjn = false;
        }
        wuqi.GetComponent<BoxCollider>().enabled = false;
        if (zhuangtai.fjwuqi == 1) { wuqi_model.SetActive(false); wuqijianqiao_model.SetActive(true); }
        else if (zhuangtai.fjwuqi == 2) { wuqiqiang_model.SetActive(false); wuqiqianghb_model.SetActive(true); }
        else if (zhuangtai.fjwuqi == 3) { wuqidajian_model.SetActive(false); wuqidajianhb_model.SetActive(true); }
    }
    /// <summary>
    /// Same two branches as zhaohuanfangyuta1, with the same clip names, speeds and thresholds for
    /// both fjwuqi cases.
    /// </summary>
    private void zhaohuanfangyuta2()
    {
        if (zhuangtai.fjwuqi != 4)
        {
            attackLock = true;
            attackLockjn = true;
            gameObject.GetComponent<Animation>().CrossFade("cundang", 0.2f);
            if (gameObject.GetComponent<Animation>()["cundang"].time < 0.38)
            {
                gameObject.GetComponent<Animation>()["cundang"].speed = 1.18f;
            }
            else
            {
                gameObject.GetComponent<Animation>()["cundang"].speed = 0.88f;
            }
            huanyuanjiaodu();

            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
            GetComponent<PersonAnimation_nan1>().movez = 0;

            if (gameObject.GetComponent<Animation>()["cundang"].time > gameObject.GetComponent<Animation>()["cundang"].length - 0.1f - fps.ccyanchi)
            {
                state = Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                attackLock = false;
                attackLockjn = false;
            }

            wuqi.GetComponent<BoxCollider>().enabled = false;
            if (zhuangtai.fjwuqi == 1) { wuqi_model.SetActive(false); wuqijianqiao_model.SetActive(true); }
            else if (zhuangtai.fjwuqi == 2) { wuqiqiang_model.SetActive(false); wuqiqianghb_model.SetActive(true); }
            else if (zhuangtai.fjwuqi == 3) { wuqidajian_model.SetActive(false); wuqidajianhb_model.SetActive(true); }
        }
        else
        {
            // The start clamp works as in zhaohuanfangyuta1: a clip time of 0 becomes 0.018 on the
            // first call of this branch.
            if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time < 0.018f)
            {
                gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time = 0.018f;
            }
            state_yushe = Hero_Attack_yushe.attack0;
            attackLock = true;
            attackLockjn = true;
            huanyuanjiaodu();
            gameObject.GetComponent<Animation>().CrossFade("zhouyin_xueyong", 0.1f);
            gameObject.GetComponent<Animation>()["zhouyin_xueyong"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
            GetComponent<PersonAnimation_nan1>().movez = 0;
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
            if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.1f - fps.ccyanchi)
            {
                state = Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            }
            if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.4f - fps.ccyanchi)
            {
                attackLock = false;
            }
            if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.65f - fps.ccyanchi)
            {
                attackLockjn = false;
            }
        }
    }
    /// <summary>
    /// Third copy of the fjwuqi-dependent routine. It matches zhaohuanfangyuta1 and
    /// zhaohuanfangyuta2 in every threshold and speed.
    /// </summary>
    private void zhaohuanfangyuta3()
    {
        if (zhuangtai.fjwuqi != 4)
        {
            attackLock = true;
            attackLockjn = true;
            gameObject.GetComponent<Animation>().CrossFade("cundang", 0.2f);
            if (gameObject.GetComponent<Animation>()["cundang"].time < 0.38)
            {
                gameObject.GetComponent<Animation>()["cundang"].speed = 1.18f;
            }
            else
            {
                gameObject.GetComponent<Animation>()["cundang"].speed = 0.88f;
            }
            huanyuanjiaodu();

            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
            GetComponent<PersonAnimation_nan1>().movez = 0;

            // For fjwuqi values 1 to 3, the cundang branch keeps the locks until the final 0.1 s.
            // That is later than the fjwuqi 4 branch lifts them.
            if (gameObject.GetComponent<Animation>()["cundang"].time > gameObject.GetComponent<Animation>()["cundang"].length - 0.1f - fps.ccyanchi)
            {
                state = Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                attackLock = false;
                attackLockjn = false;
            }

            wuqi.GetComponent<BoxCollider>().enabled = false;
            if (zhuangtai.fjwuqi == 1) { wuqi_model.SetActive(false); wuqijianqiao_model.SetActive(true); }
            else if (zhuangtai.fjwuqi == 2) { wuqiqiang_model.SetActive(false); wuqiqianghb_model.SetActive(true); }
            else if (zhuangtai.fjwuqi == 3) { wuqidajian_model.SetActive(false); wuqidajianhb_model.SetActive(true); }
        }
        else
        {
            if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time < 0.018f)
            {
                gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time = 0.018f;
            }
            state_yushe = Hero_Attack_yushe.attack0;
            attackLock = true;
            attackLockjn = true;
            huanyuanjiaodu();
            gameObject.GetComponent<Animation>().CrossFade("zhouyin_xueyong", 0.1f);
            gameObject.GetComponent<Animation>()["zhouyin_xueyong"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
            GetComponent<PersonAnimation_nan1>().movez = 0;
            GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5;
            if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.1f - fps.ccyanchi)
            {
                state = Hero_Attack.attack0;
                gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
            }
            // The release offsets here are 0.4 s and 0.65 s, wider than the 0.25 s and 0.5 s used
            // by the zhouyin skills. The locks therefore lift earlier relative to the clip's end.
            if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.4f - fps.ccyanchi)
            {
                attackLock = false;
            }
            if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.65f - fps.ccyanchi)
            {
                attackLockjn = false;
            }
        }
    }
    #endregion  
}
