/*
 * Drives the player's spear and greatsword attack, counter and charge moves, one method per move,
 * by re-reading the state of that move's clip on the shared Animation component each time it runs.
 * Most methods set attackLock and attackLockjn, cross-fade their clip, and scale its speed by
 * zhuangtai.shijianzanting_shadan. They then compare the clip's current time with thresholds to
 * release the two locks, to return state to attack0 with PersonAnimation_wanjia1 set to idle, and
 * to choose which of two weapon models is shown. Because progress is read from clip time, a method
 * only advances if it is called again while its clip plays. dajian_fangfan can hand control to
 * other greatsword moves by changing state and presetting the target clip's time before it plays.
 */
using UnityEngine;
using DG.Tweening;

public partial class PersonAttack_wanjia1 : MonoBehaviour
{
    /// <summary>
    /// Spear move on clip qiang_tingdungongji2_2 at 0.8 speed; attackLockjn is released first and
    /// attackLock later, both counted back from the clip end.
    /// </summary>
    private void qiang_tingdungongji2_2()
    {
        // Both locks are raised on every call before the threshold checks below; the checks then
        // lower them in the same call once the clip is far enough along, so this order must be
        // kept.
        this.attackLock = true;
        this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_tingdungongji2_2", 0.2f);
        // The speed scale multiplies the base rate; if shijianzanting_shadan is 0 the clip's time
        // stops advancing, and none of the time thresholds below are reached.
        base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
		// Finishes the move just before the clip ends, at length - 0.1 - fps.ccyanchi. For a 3.0 s
		// clip with ccyanchi 0.05 this fires once time passes 2.85; any change to ccyanchi moves
		// every end-relative threshold in this file by the same amount.
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_wanjia1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		// With the same 3.0 s clip and ccyanchi 0.05, attackLock drops after 1.70 s and
		// attackLockjn (the next check) after 1.00 s.
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].length - 1.25f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].length - 1.95f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// Bounds are strict, so at time exactly 0, for instance on the first frame of the
		// cross-fade, the else branch shows wuqiqianghb_model instead.
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time < 2.05f)
		{
			this.wuqiqiang_model.SetActive(true);
			this.wuqiqianghb_model.SetActive(false);
		}
		else
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
    }


    /// <summary>
    /// Spear move on clip qiang_tingdungongji3_1, same pattern as the previous method with later
    /// lock releases and a weapon window up to 2.95 s.
    /// </summary>
    private void qiang_tingdungongji3_1()
    {
        this.attackLock = true;
        this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_tingdungongji3_1", 0.2f);
        // dazhong is cleared on every call while this move runs, not only when it starts.
        dazhong = false;
        base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_wanjia1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].length - 1.9f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].length - 2.05f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 2.95f)
		{
			this.wuqiqiang_model.SetActive(true);
			this.wuqiqianghb_model.SetActive(false);
		}
		else
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
    }

    /// <summary>
    /// Charge stance: loops qiang_xuli by hand and switches state to qiang_xuligongji once the
    /// charge counter passes 3. It never raises the locks, it only lowers them.
    /// </summary>
    private void qiang_xuli()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("qiang_xuli", 0.2f);
        base.gameObject.GetComponent<Animation>()["qiang_xuli"].speed = 1f * zhuangtai.shijianzanting_shadan;
        // The counter grows at 2 * 0.9 = 1.8 per second of Time.deltaTime, so from 0 it passes 3
        // after about 1.67 s. It is not reset here, so a counter left above 3 switches state on
        // the first call.
        qiang_xulishijian += Time.deltaTime * 2f * (0.9f);
        if (qiang_xulishijian > 3f)
        {
            state = PersonAttack_wanjia1.Hero_Attack.qiang_xuligongji;
        }
        // Absolute clip times; since the clip is wrapped back to 0 at its length below, these
        // releases can only happen if the clip is longer than 10 s.
        if (base.gameObject.GetComponent<Animation>()["qiang_xuli"].time > 10.9f)
        {
            this.attackLock = false;
        }
        if (base.gameObject.GetComponent<Animation>()["qiang_xuli"].time > 10f)
        {
            this.attackLockjn = false;
        }
        // The weapon collider is disabled and the spear model forced visible for the whole charge.
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
        this.wuqiqiang_model.SetActive(true);
        this.wuqiqianghb_model.SetActive(false);
        // Manual loop: once time passes length it is put back to 0, so the clip replays for as
        // long as this method keeps being called.
        if (this.GetComponent<Animation>()["qiang_xuli"].time > this.GetComponent<Animation>()["qiang_xuli"].length)
        {
            this.GetComponent<Animation>()["qiang_xuli"].time = 0f;
        }
    }

    /// <summary>
    /// Charged spear strike on clip qiang_xuligongji, played at 0.68 speed; clears dazhong and
    /// follows the usual lock and end pattern.
    /// </summary>
    private void qiang_xuligongji()
    {
        dazhong = false;
        this.attackLock = true;
        this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_xuligongji", 0.2f);
        base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].speed = 0.68f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_wanjia1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].length - 1.05f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].length - 1.35f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_xuligongji"].time < 2.55f)
		{
			this.wuqiqiang_model.SetActive(true);
			this.wuqiqianghb_model.SetActive(false);
		}
		else
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
    }

    /// <summary>
    /// Plays clip qiang_shunyigongji at 0.7 speed and counts elapsed frame time in qishoupd while
    /// it runs.
    /// </summary>
    private void qiang_qishou()
    {
        this.attackLock = true;
        this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_shunyigongji", 0.2f);
        base.gameObject.GetComponent<Animation>()["qiang_shunyigongji"].speed = 0.7f * zhuangtai.shijianzanting_shadan;
        // qishoupd accumulates Time.deltaTime on every call and is only reset below when the clip
        // finishes, so it holds the time spent in this move.
        this.qishoupd += Time.deltaTime;
		// This move ends slightly earlier than most, at length - 0.15 - fps.ccyanchi.
		if (base.gameObject.GetComponent<Animation>()["qiang_shunyigongji"].time > base.gameObject.GetComponent<Animation>()["qiang_shunyigongji"].length - 0.15f - fps.ccyanchi)
		{
			this.qishoupd = 0f;
			this.state = PersonAttack_wanjia1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_shunyigongji"].time > base.gameObject.GetComponent<Animation>()["qiang_shunyigongji"].length - 0.95f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_shunyigongji"].time > base.gameObject.GetComponent<Animation>()["qiang_shunyigongji"].length - 1.3f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_shunyigongji"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_shunyigongji"].time < 1.5f)
		{
			this.wuqiqiang_model.SetActive(true);
			this.wuqiqianghb_model.SetActive(false);
		}
		else
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
    }

    /// <summary>
    /// Spear counter on clip qiangfangyufanji, using a shorter 0.1 s cross-fade than the other
    /// moves so the counter takes over quickly.
    /// </summary>
    private void qiang_fangfanchenggong()
    {
        this.attackLock = true;
        this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("qiangfangyufanji", 0.1f);
        base.gameObject.GetComponent<Animation>()["qiangfangyufanji"].speed = 1f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["qiangfangyufanji"].time > base.gameObject.GetComponent<Animation>()["qiangfangyufanji"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_wanjia1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["qiangfangyufanji"].time > base.gameObject.GetComponent<Animation>()["qiangfangyufanji"].length - 0.7f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiangfangyufanji"].time > base.gameObject.GetComponent<Animation>()["qiangfangyufanji"].length - 0.9f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiangfangyufanji"].time > 0f && base.gameObject.GetComponent<Animation>()["qiangfangyufanji"].time < 1.25f)
		{
			this.wuqiqiang_model.SetActive(true);
			this.wuqiqianghb_model.SetActive(false);
		}
		else
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
    }

    /// <summary>
    /// Spear guard on clip qiang_fangfan. Unlike the other moves it raises the locks only early in
    /// the clip and, at the end, resets only PersonAnimation_wanjia1's state, leaving this.state
    /// unchanged.
    /// </summary>
    private void qiang_fangfan()
    {
        // The weapon collider is switched off on every call during the guard.
        this.wuqi.GetComponent<BoxCollider>().enabled = false;
        // Locks are raised only while time is under 0.75. If a release threshold below (length -
        // 1.05 - ccyanchi) falls under 0.75, frames between it and 0.75 raise and lower the lock
        // in the same call; past 0.75 the locks keep whatever value they last had.
        if (base.gameObject.GetComponent<Animation>()["qiang_fangfan"].time < 0.75f)
        {
            this.attackLock = true;
            this.attackLockjn = true;
        }
		base.gameObject.GetComponent<Animation>().CrossFade("qiang_fangfan", 0.2f);
		// Two-speed playback: 1.35x for the first 0.4 s of clip time, then 1.1x, both scaled by
		// shijianzanting_shadan.
		if (base.gameObject.GetComponent<Animation>()["qiang_fangfan"].time < 0.4f)
		{
			base.gameObject.GetComponent<Animation>()["qiang_fangfan"].speed = 1.35f * zhuangtai.shijianzanting_shadan;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["qiang_fangfan"].speed = 1.1f * zhuangtai.shijianzanting_shadan;
		}
		// Only the animation component's state returns to idle here; this.state is not set to
		// attack0 in this method.
		if (base.gameObject.GetComponent<Animation>()["qiang_fangfan"].time > base.gameObject.GetComponent<Animation>()["qiang_fangfan"].length - 0.2f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_fangfan"].time > 0f && base.gameObject.GetComponent<Animation>()["qiang_fangfan"].time < 1.18f)
		{
			this.wuqiqiang_model.SetActive(true);
			this.wuqiqianghb_model.SetActive(false);
		}
		else
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_fangfan"].time > base.gameObject.GetComponent<Animation>()["qiang_fangfan"].length - 1.05f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["qiang_fangfan"].time > base.gameObject.GetComponent<Animation>()["qiang_fangfan"].length - 1.15f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
    }


    /// <summary>
    /// Greatsword counter on clip dajianfangyufanji. While PersonAttack_hundun.fangfanchenggong is
    /// positive it chains into a follow-up attack chosen by sanduanfangfan, which cycles 1, 2, 3, 1
    /// on each chain.
    /// </summary>
    private void dajian_fangfan()
    {
        this.attackLock = true;
        this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("dajianfangyufanji", 0.1f);
        base.gameObject.GetComponent<Animation>()["dajianfangyufanji"].speed = 1f * zhuangtai.shijianzanting_shadan;

        // Chaining only happens for the values 1, 2 and 3; any other sanduanfangfan value leaves
        // the counter to play out and end normally.
        if (PersonAttack_hundun.fangfanchenggong > 0)
        {
            if (sanduanfangfan == 1)
            {
                // After 0.55 s of the counter clip, switches to zhongduangongji1 and presets that
                // clip to 0.35 s so it starts part-way in; dajianzuhepd1 is cleared and the next
                // counter will use step 2.
                if (base.gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > 0.55f)
                {
                    this.state = PersonAttack_wanjia1.Hero_Attack.dajian_zhongduangongji1;
                    base.gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time = 0.35f;
                    this.dajianzuhepd1 = false;
                    sanduanfangfan = 2;

                }

            }
            else if (sanduanfangfan == 2)
            {
                // Step 2: after 0.55 s, switches to zhongduangongji2 starting at 0.4 s, clears
                // dajianzuhepd2 and moves the cycle on to 3.
                if (base.gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > 0.55f)
                {
                    this.state = PersonAttack_wanjia1.Hero_Attack.dajian_zhongduangongji2;
                    base.gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time = 0.4f;
                    this.dajianzuhepd2 = false;

					sanduanfangfan = 3;

                }

            }
            else if (sanduanfangfan == 3)
            {
                // Step 3: after 0.55 s, switches to xuligongji1 starting at 1.8 s, clears
                // dajianzuhepd3 and wraps the cycle back to 1. Since 1.8 is past the 1.33 to 1.63
                // window, dajian_xuligongji1's skip does not apply to this entry.
                if (base.gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > 0.55f)
                {
                    this.state = PersonAttack_wanjia1.Hero_Attack.dajian_xuligongji1;
                    base.gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time = 1.8f;
                    this.dajianzuhepd3 = false;

                    sanduanfangfan = 1;

                }

            }
        }
		// This end check runs after the chaining above in the same call, so if the clip is already
		// within 0.1 + ccyanchi of its end it overrides the chosen follow-up with attack0.
		if (base.gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > base.gameObject.GetComponent<Animation>()["dajianfangyufanji"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_wanjia1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > 0f && base.gameObject.GetComponent<Animation>()["dajianfangyufanji"].time < 1.3f)
		{
			this.wuqidajian_model.SetActive(true);
			this.wuqidajianhb_model.SetActive(false);
		}
		else
		{
			this.wuqidajian_model.SetActive(false);
			this.wuqidajianhb_model.SetActive(true);
		}
		if (base.gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > base.gameObject.GetComponent<Animation>()["dajianfangyufanji"].length - 0.9f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > base.gameObject.GetComponent<Animation>()["dajianfangyufanji"].length - 1.2f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
    }


    /// <summary>
    /// Plays dajian_xuligongji1 with two forward jumps in clip time: any time under 0.6 becomes
    /// 0.7, and time inside 1.33 to 1.63 becomes 2. Unlike dajian_xuligongji1 itself, the second
    /// jump does not depend on dajianzuhepd3.
    /// </summary>
    private void dajian_fangfanchenggong()
    {
        // The jumps are written before CrossFade and the threshold checks, so those checks see the
        // adjusted time in the same call. From a fresh start at 0 the clip begins at 0.7.
        if (this.GetComponent<Animation>()["dajian_xuligongji1"].time < 0.6f)
        {
            this.GetComponent<Animation>()["dajian_xuligongji1"].time = 0.7f;
        }

        if (this.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.33f && this.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.63f)
        {
			this.GetComponent<Animation>()["dajian_xuligongji1"].time = 2f;
        }

        this.attackLock = true;
        this.attackLockjn = true;
        this.GetComponent<Animation>().CrossFade("dajian_xuligongji1", 0.2f);
        this.GetComponent<Animation>()["dajian_xuligongji1"].speed = 1f * zhuangtai.shijianzanting_shadan;
        if (this.GetComponent<Animation>()["dajian_xuligongji1"].time > this.GetComponent<Animation>()["dajian_xuligongji1"].length - 0.1f - fps.ccyanchi)
        {
            this.state = PersonAttack_wanjia1.Hero_Attack.attack0;
            base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
        }
        if (this.GetComponent<Animation>()["dajian_xuligongji1"].time > this.GetComponent<Animation>()["dajian_xuligongji1"].length - 1.2f - fps.ccyanchi)
        {
            this.attackLock = false;
        }
        if (this.GetComponent<Animation>()["dajian_xuligongji1"].time > this.GetComponent<Animation>()["dajian_xuligongji1"].length - 1.8f - fps.ccyanchi)
        {
            this.attackLockjn = false;
        }
        // Weapon window is 0.18 to 4 s of clip time; outside it wuqidajianhb_model is shown.
        if (this.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.18f && this.GetComponent<Animation>()["dajian_xuligongji1"].time < 4f)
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
    /// Greatsword light attack 1 on clip dajian_putonggongji1. Its speed also scales by
    /// zhuangtai.dajian_speed: with both scales at 1 it plays at 1.05, with dajian_speed 1.2 at
    /// 1.26.
    /// </summary>
    private void dajian_attack1()
    {
        this.attackLock = true;
        this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("dajian_putonggongji1", 0.2f);
        base.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].speed = 1.05f * zhuangtai.shijianzanting_shadan * zhuangtai.dajian_speed;
		if (base.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > base.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_wanjia1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > base.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].length - 0.8f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		// attackLockjn is released well before attackLock here: 1.85 s versus 0.8 s before the
		// end, less ccyanchi.
		if (base.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > base.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].length - 1.85f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time > 0.02f && base.gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 1.95f)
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
    /// Greatsword light attack 2: the clip plays at 0.7x until 0.6 s of clip time, then at 0.9x,
    /// both further scaled by shijianzanting_shadan and dajian_speed.
    /// </summary>
    private void dajian_attack2()
    {
        this.attackLock = true;
        this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("dajian_putonggongji2", 0.2f);
		// The speed chosen depends on the time read in this call, so the switch to 0.9x applies
		// from the first call after time passes 0.6.
		if (base.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time < 0.6f)
		{
			base.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].speed = 0.7f * zhuangtai.shijianzanting_shadan * zhuangtai.dajian_speed;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].speed = 0.9f * zhuangtai.shijianzanting_shadan * zhuangtai.dajian_speed;
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time > base.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_wanjia1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time > base.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].length - 0.95f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time > base.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].length - 1.72f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time > 0f && base.gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time < 1.6f)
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
    /// Greatsword light attack 3 on clip dajian_putonggongji3 at 1.1x, with the longest weapon
    /// window of the light attacks (up to 2.42 s).
    /// </summary>
    private void dajian_attack3()
    {
        this.attackLock = true;
        this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("dajian_putonggongji3", 0.2f);
        base.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].speed = 1.1f * zhuangtai.shijianzanting_shadan * zhuangtai.dajian_speed;
		if (base.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time > base.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_wanjia1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time > base.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].length - 1.15f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time > base.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].length - 1.9f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time > 0f && base.gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time < 2.42f)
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
    /// Airborne greatsword attack. It uses absolute lock times rather than offsets from the clip
    /// end and, on finishing, sets the animation component to jumpdaiji instead of idle.
    /// </summary>
    private void dajian_kongattack1()
    {
        this.attackLock = true;
        this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("dajian_kongzhonggongji1", 0.2f);
        // No dajian_speed factor here, unlike the ground light attacks.
        base.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].speed = 1.05f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].time > base.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_wanjia1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
		}
		// attackLockjn drops at 0.7 s and attackLock at 0.8 s of clip time, independent of clip
		// length and ccyanchi.
		if (base.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].time > 0.8f)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].time > 0.7f)
		{
			this.attackLockjn = false;
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].time > 0.2f && base.gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].time < 1.2f)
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
    /// Charged greatsword attack 1 on clip dajian_xuligongji1. While dajianzuhepd3 is false it
    /// skips clip time 1.33 to 1.63 by jumping to 2; otherwise it plays straight through.
    /// </summary>
    private void dajian_xuligongji1()
    {
        // The jump is applied before CrossFade so the threshold checks below use the new time;
        // when dajianzuhepd3 is true the 1.33 to 1.63 span plays normally.
        if (!this.dajianzuhepd3 && this.GetComponent<Animation>()["dajian_xuligongji1"].time > 1.33f && this.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.63f)
        {
            this.GetComponent<Animation>()["dajian_xuligongji1"].time = 2f;
        }

        this.attackLock = true;
        this.attackLockjn = true;
        this.GetComponent<Animation>().CrossFade("dajian_xuligongji1", 0.2f);
		this.GetComponent<Animation>()["dajian_xuligongji1"].speed = 1f * zhuangtai.shijianzanting_shadan;
		if (this.GetComponent<Animation>()["dajian_xuligongji1"].time > this.GetComponent<Animation>()["dajian_xuligongji1"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_wanjia1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (this.GetComponent<Animation>()["dajian_xuligongji1"].time > this.GetComponent<Animation>()["dajian_xuligongji1"].length - 0.8f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		// attackLockjn is released 2.1 s before the end (less ccyanchi), much earlier than
		// attackLock at 0.8 s.
		if (this.GetComponent<Animation>()["dajian_xuligongji1"].time > this.GetComponent<Animation>()["dajian_xuligongji1"].length - 2.1f - fps.ccyanchi)
		{
			this.attackLockjn = false;
        }
        if (this.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.18f && this.GetComponent<Animation>()["dajian_xuligongji1"].time < 4f)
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
    /// Charged greatsword attack 2 on clip dajian_xuligongji2 at base speed 1, without
    /// dajian_speed; the weapon is shown between 0.16 and 2.4 s of clip time.
    /// </summary>
    private void dajian_xuligongji2()
    {
        this.attackLock = true;
        this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("dajian_xuligongji2", 0.2f);
        base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].speed = 1f * zhuangtai.shijianzanting_shadan;
		if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].time > base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_wanjia1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].time > base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].length - 0.78f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].time > base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].length - 1.4f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].time > 0.16f && base.gameObject.GetComponent<Animation>()["dajian_xuligongji2"].time < 2.4f)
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
	/// Greatsword heavy attack 1 on clip dajian_zhonggongji1 at 1.1x, scaled by both
	/// shijianzanting_shadan and dajian_speed.
	/// </summary>
	private void dajian_attackzhong1()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.gameObject.GetComponent<Animation>().CrossFade("dajian_zhonggongji1", 0.2f);
		base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].speed = 1.1f * zhuangtai.shijianzanting_shadan * zhuangtai.dajian_speed;
		if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonAttack_wanjia1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].length - 0.9f - fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].length - 1.6f - fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// The lower bound of 0.016 s means the first calls after the clip restarts at 0 still show
		// wuqidajianhb_model.
		if (base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time > 0.016f && base.gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 2.42f)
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
}
