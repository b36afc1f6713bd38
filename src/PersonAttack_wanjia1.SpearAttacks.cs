/*
 * Drives the hero's spear attacks and one failed-interaction move on the legacy Animation
 * component. Each method cross-fades to its own clip, then reads that clip's playback time to
 * decide what changes. Every call sets attackLock and attackLockjn to true, then clears each one
 * only once the clip passes that lock's own cut-off, so the result of a call depends on how far
 * the clip has played. Near the end, the same kind of time check returns this.state to
 * Hero_Attack.attack0 and sets the PersonAnimation_wanjia1 state to idle or jumpdaiji. The spear
 * methods scale every clip speed by zhuangtai.shijianzanting_shadan and switch between
 * wuqiqiang_model and wuqiqianghb_model by time window; fps.ccyanchi is subtracted from every
 * cut-off measured from the clip's length, which moves that cut-off earlier by the same amount.
 */
using InControl;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// 英雄攻击
/// </summary>
public partial class PersonAttack_wanjia1 : MonoBehaviour
{	
	/// <summary>
	/// Plays cikejiaohu_shibai at a fixed speed of 1, the only clip here not scaled by
	/// zhuangtai.shijianzanting_shadan. All three cut-offs sit near the end. With fps.ccyanchi at
	/// 0, attackLockjn clears 0.35 s before the end, attackLock 0.3 s before, and the state returns
	/// to idle 0.1 s before, so attackLockjn is the first to free.
	/// </summary>
	void jiaohuti()
	{
		attackLock   = true;
		attackLockjn = true;
		this.gameObject.GetComponent<Animation>().CrossFade("cikejiaohu_shibai", 0.2f);
		this.gameObject.GetComponent<Animation>()["cikejiaohu_shibai"].speed = 1f;
		// Measuring from length minus an offset keeps each cut-off the same distance from the
		// clip's end whatever the clip length; a larger fps.ccyanchi makes it fire earlier.
		if (this.gameObject.GetComponent<Animation>()["cikejiaohu_shibai"].time > this.gameObject.GetComponent<Animation>()["cikejiaohu_shibai"].length - 0.1f - fps.ccyanchi) {
			this.state = Hero_Attack.attack0;
			this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (this.gameObject.GetComponent<Animation>()["cikejiaohu_shibai"].time > this.gameObject.GetComponent<Animation>()["cikejiaohu_shibai"].length - 0.3f - fps.ccyanchi) {
			attackLock = false;
		}
		if (this.gameObject.GetComponent<Animation>()["cikejiaohu_shibai"].time > this.gameObject.GetComponent<Animation>()["cikejiaohu_shibai"].length - 0.35f - fps.ccyanchi) {
			attackLockjn = false;
		}
		// When zhuangtai.fjwuqi is 1, this runs on every call, hiding wuqi_model and showing
		// wuqijianqiao_model; any other value leaves both models as they were.
		if (zhuangtai.fjwuqi == 1) {
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}
    }
    /// <summary>
    /// Plays qiang_putonggongji1 in three speed bands: 0.85 before 0.4 s, 1.0 between 0.4 and 0.5
    /// s, 1.1 after. Both bounds of the middle band are strict, so a time of exactly 0.4 falls
    /// through to the else branch and plays at 1.1 for that call.
    /// </summary>
    void qiang_attack1() //标枪
	{ 
		attackLock   = true;
		attackLockjn = true;
		this.gameObject.GetComponent<Animation>().CrossFade("qiang_putonggongji1", 0.2f);
		if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time < 0.4f) {
			this.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].speed = 0.85f * zhuangtai.shijianzanting_shadan;
		} else if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time > 0.4f && this.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time < 0.5f) {
			this.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].speed = 1 * zhuangtai.shijianzanting_shadan;
		} else {
			this.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].speed = 1.1f * zhuangtai.shijianzanting_shadan;
		}
		if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time > this.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].length - 0.1f - fps.ccyanchi) {
			this.state = Hero_Attack.attack0;
			this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		// Worked example: if the clip were 2.5 s long and fps.ccyanchi were 0, attackLockjn would
		// clear after 0.51 s, attackLock after 0.85 s and the state would reset after 2.4 s. For a
		// clip shorter than 1.99 s, attackLockjn clears on the first call.
		if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time > this.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].length - 1.65f - fps.ccyanchi) {
			attackLock = false; 
		}
		if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time > this.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].length - 1.99f - fps.ccyanchi) {
			attackLockjn = false;
		}

		// The spear model is shown only while the time is strictly between 0 and 1.72. At time 0,
		// and from 1.72 on, wuqiqianghb_model is shown instead. Each call sets exactly one of the
		// two active.
		if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time > 0 && this.gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time < 1.72f)
		{
			wuqiqiang_model.SetActive(true);
			wuqiqianghb_model.SetActive(false);
		}
		else
		{
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}
	}
	/// <summary>
	/// Uses six speed bands on qiang_putonggongji2: 0.3 before 0.15 s, 0.8 up to 0.75 s, 1.5 up to
	/// 0.85 s, 1.35 up to 1.36 s, 1.6 up to 1.76 s, then 1.0. A time that lands exactly on a
	/// boundary such as 0.75 falls to the final else and plays at 1.0 for that call.
	/// </summary>
	void qiang_attack2() //怒龙绝斩
	{
		attackLock   = true;
		attackLockjn = true;
		this.gameObject.GetComponent<Animation>().CrossFade("qiang_putonggongji2", 0.2f);
		if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 0.15f) {
			this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].speed = 0.3f * zhuangtai.shijianzanting_shadan;
		} else if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > 0.15f && this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 0.75f) {
			this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
		} else if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > 0.75f && this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 0.85f) {
			this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].speed = 1.5f * zhuangtai.shijianzanting_shadan;
		} else if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > 0.85f && this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 1.36f) {
			this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].speed = 1.35f * zhuangtai.shijianzanting_shadan;
		} else if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > 1.36f && this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 1.76f) {
			this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].speed = 1.6f * zhuangtai.shijianzanting_shadan;
		} else {
			this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].speed = 1f * zhuangtai.shijianzanting_shadan; 
		}
		if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].length - 0.1f - fps.ccyanchi) {
			this.state = Hero_Attack.attack0;
			this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		// attackLockjn clears 0.54 s before attackLock, because its cut-off is 2.39 s from the end
		// against 1.85 s.
		if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].length - 1.85f - fps.ccyanchi) {
			attackLock = false; 
		}
		if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].length - 2.39f - fps.ccyanchi) {
			attackLockjn = false;
		}
		// The spear model stays shown up to 2.45 s, the widest window among these spear moves.
		if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time > 0 && this.gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 2.45f)
		{
			wuqiqiang_model.SetActive(true);
			wuqiqianghb_model.SetActive(false);
		}
		else
		{
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}
    }
	/// <summary>
	/// Starts fast at 1.46 until 0.13 s, slows to 0.85 until 0.4 s, speeds up to 1.2 until 0.8 s,
	/// then plays at 1.1. Each value is multiplied by zhuangtai.shijianzanting_shadan, so a factor
	/// of 0.5 halves all four.
	/// </summary>
	void qiang_attack3() //猛攻斩
	{
		attackLock   = true;
		attackLockjn = true;
		this.gameObject.GetComponent<Animation>().CrossFade("qiang_putonggongji3", 0.2f);
		if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time < 0.13f) {
			this.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].speed = 1.46f * zhuangtai.shijianzanting_shadan;
		} else if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time > 0.13f && this.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time < 0.4f) {
			this.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].speed = 0.85f * zhuangtai.shijianzanting_shadan;
		} else if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time > 0.4f && this.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time < 0.8f) {
			this.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].speed = 1.2f * zhuangtai.shijianzanting_shadan;
		} else {
			this.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].speed = 1.1f * zhuangtai.shijianzanting_shadan;
		}
		if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time > this.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].length - 0.1f - fps.ccyanchi) {
			this.state = Hero_Attack.attack0;
			this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		// attackLock frees 1.75 s before the end and attackLockjn 2.2 s before, which leaves a
		// 0.45 s span where only attackLockjn is false.
		if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time > this.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].length - 1.75f - fps.ccyanchi) {
			attackLock = false; 
		}
		if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time > this.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].length - 2.2f - fps.ccyanchi) {
			attackLockjn = false;
		}
		if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time > 0 && this.gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time < 2.05f)
		{
			wuqiqiang_model.SetActive(true);
			wuqiqianghb_model.SetActive(false);
		}
		else
		{
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}
	}
	/// <summary>
	/// Plays at a constant 1.2 times the shared factor and keeps the clip time from staying below
	/// 0.19 s.
	/// </summary>
	void qiang_attack4() //贯闪刺2.4s
	{
		attackLock   = true;
		attackLockjn = true;
		this.gameObject.GetComponent<Animation>().CrossFade("qiang_putonggongji4", 0.2f);
		this.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].speed = 1.2f * zhuangtai.shijianzanting_shadan;
		// Any call that finds the time under 0.19 moves it to 0.19, so the first 0.19 s of
		// qiang_putonggongji4 is skipped.
		if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time < 0.19f) {
			this.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time = 0.19f;
		}
		if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time > this.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].length - 0.1f - fps.ccyanchi) {
			this.state = Hero_Attack.attack0;
			this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		// attackLock frees 1.4 s before the end and attackLockjn 1.8 s before; the weapon window
		// below closes at 2.4 s.
		if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time > 
            this.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].length - 1.4f - fps.ccyanchi) {
			attackLock = false;
		}
		if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time > this.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].length - 1.8f - fps.ccyanchi) {
			attackLockjn = false;
		}
	if (this.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time > 0 && this.gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time < 2.4f)
		{
			wuqiqiang_model.SetActive(true);
			wuqiqianghb_model.SetActive(false);
		}
		else
		{
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}
	}
	/// <summary>
	/// Unlike the ground attacks, the lock cut-offs here are absolute times: 0.5 s for attackLockjn
	/// and 0.7 s for attackLock. They ignore both clip length and fps.ccyanchi. The state reset
	/// still uses length minus 0.5 and sets the hero animation to jumpdaiji rather than idle.
	/// </summary>
	void qiang_kongattack1() //截击横斩
	{
		attackLock   = true;
		attackLockjn = true;
		this.gameObject.GetComponent<Animation>().CrossFade("qiang_kongzhonggongji1", 0.2f);
		// Speed is 1.3 between 0.35 and 0.8 s and 1.4 above 0.8 s. Otherwise it is 1.05, which
		// covers the opening up to 0.35 and a time of exactly 0.8.
		if (this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time > 0.35f 
		    && this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time < 0.8f) {
			this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].speed = 1.3f * zhuangtai.shijianzanting_shadan;
		} else if (this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time > 0.8f) {
			this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].speed = 1.4f * zhuangtai.shijianzanting_shadan;
		} else {
			this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].speed = 1.05f * zhuangtai.shijianzanting_shadan;
		}
		if (this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time > this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].length - 0.5f - fps.ccyanchi) {
			this.state = Hero_Attack.attack0;
			this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
		}
			
		if (this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time > 0.7f) {
			attackLock = false;

		}
		if (this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time > 0.5f) {
			attackLockjn = false;
		}
		if (this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time > 0 && this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time < 1.52f)
		{
			wuqiqiang_model.SetActive(true);
			wuqiqianghb_model.SetActive(false);
		}
		else
		{
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}
	}
	/// <summary>
	/// Plays qiang_kongzhonggongji1_1 at a constant 0.75 times the factor. It hands back to
	/// jumpdaiji 0.2 s before the end, earlier than the 0.1 s used by most ground attacks.
	/// attackLock clears 0.75 s and attackLockjn 0.9 s before the end, and the weapon window closes
	/// at 1.05 s.
	/// </summary>
	void qiang_kongattack1_1() //截击刺杀
	{
		attackLock   = true;
		attackLockjn = true;
		this.gameObject.GetComponent<Animation>().CrossFade("qiang_kongzhonggongji1_1", 0.2f);
		this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].speed = 0.75f * zhuangtai.shijianzanting_shadan;
		if (this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].time 
		    > this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].length - 0.2f - fps.ccyanchi) {
			this.state = Hero_Attack.attack0;
			this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
		}
		
		if (this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].time 
		    > this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].length - 0.75f - fps.ccyanchi) {
			attackLock = false;

		}
		if (this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].time > this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].length - 0.9f - fps.ccyanchi) {
			attackLockjn = false;
		}
		if (this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].time > 0 && this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1_1"].time < 1.05f)
		{
			wuqiqiang_model.SetActive(true);
			wuqiqianghb_model.SetActive(false);
		}
		else
		{
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}
	}
	/// <summary>
	/// Two speed bands: 0.9 up to and including 0.5 s, 1.1 after. Both locks use absolute times,
	/// with attackLockjn clearing past 0.6 s and attackLock past 0.7 s. The state resets to
	/// jumpdaiji 0.2 s before the end.
	/// </summary>
	void qiang_kongattack2() //空中劈击
	{
		attackLock   = true;
		attackLockjn = true;
		this.gameObject.GetComponent<Animation>().CrossFade("qiang_kongzhonggongji2", 0.2f);
		if (this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].time > 0.5f) {
			this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].speed = 1.1f * zhuangtai.shijianzanting_shadan;
		} else {
			this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].speed = 0.9f * zhuangtai.shijianzanting_shadan;
		}
		if (this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].time 
		    > this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].length - 0.2f - fps.ccyanchi) {
			this.state = Hero_Attack.attack0;
			this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
		}
		if (this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].time > 0.7f) {
			attackLock = false;

		}
		if (this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].time > 0.6f) {
			attackLockjn = false;
		}
		if (this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].time > 0 && this.gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].time < 1.05f)
		{
			wuqiqiang_model.SetActive(true);
			wuqiqianghb_model.SetActive(false);
		}
		else
		{
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}
	}
	/// <summary>
	/// The else-if chain has no lower bounds, so every time falls into exactly one band: below 0.15
	/// plays at 0.5, 0.15 up to 0.4 at 0.66, and 0.4 or more at 1.1. Example: a time of 0.2 fails
	/// the first test, passes the second and plays at 0.66.
	/// </summary>
	void qiang_attackzhong1() //重斩
	{
		attackLock   = true;
		attackLockjn = true;
		this.gameObject.GetComponent<Animation>().CrossFade("qiang_zhonggongji", 0.2f);
		if (this.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time < 0.15f) {
			this.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].speed = 0.5f * zhuangtai.shijianzanting_shadan;
		} else if (this.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time < 0.4f) {
			this.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].speed = 0.66f * zhuangtai.shijianzanting_shadan;
		} else {
			this.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].speed = 1.1f * zhuangtai.shijianzanting_shadan;
		}
		if (this.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time > this.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].length - 0.1f - fps.ccyanchi) {
			this.state = Hero_Attack.attack0;
			this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		// attackLock clears 1.03 s before the end and attackLockjn 1.75 s before, a gap of 0.72 s.
		if (this.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time > this.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].length - 1.03f - fps.ccyanchi) {
			attackLock = false;

		}
		if (this.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time > this.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].length - 1.75f - fps.ccyanchi) {
			attackLockjn = false;
		}
		if (this.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time > 0 && this.gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time < 1.7f)
		{
			wuqiqiang_model.SetActive(true);
			wuqiqianghb_model.SetActive(false);
		}
		else
		{
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}
	}

	/// <summary>
	/// Plays qiang_kongzhongji at a constant 1.0 times the factor and returns the hero animation to
	/// idle, not jumpdaiji, 0.15 s before the end.
	/// </summary>
	void qiang_kongzhongji() //空中技能1
	{
		attackLock   = true;
		attackLockjn = true;
		this.gameObject.GetComponent<Animation>().CrossFade("qiang_kongzhongji", 0.2f);
		this.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].speed = 1 * zhuangtai.shijianzanting_shadan;
		if (this.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time > this.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].length - 0.15f - fps.ccyanchi) {
			this.state = Hero_Attack.attack0;
			this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (this.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time > this.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].length - 1.58f - fps.ccyanchi) {
			attackLock = false;

		}
		// kongzhongjibianzhaopd is cleared at the same cut-off as attackLockjn, 1.99 s before the
		// end; this method never sets it to true.
		if (this.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time > this.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].length - 1.99f - fps.ccyanchi) {
			kongzhongjibianzhaopd = false;
			attackLockjn          = false;
		}
		if (this.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time > 0 && this.gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time < 2.33f)
		{
			wuqiqiang_model.SetActive(true);
			wuqiqianghb_model.SetActive(false);
		}
		else
		{
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}
	}

    /// <summary>
    /// First of the three qiang_tingdungongji1 stages, each a separate method with its own clip.
    /// This one plays at 1.0, frees attackLock 1 s and attackLockjn 1.66 s before the end, and ends
    /// in idle.
    /// </summary>
    void qiang_tingdungongji1_1() //奋血戈斩(一段)
    {
        attackLock   = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("qiang_tingdungongji1_1", 0.2f);
        this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].speed = 1f * zhuangtai.shijianzanting_shadan;
        if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].time > 
            this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].length - 0.1f - fps.ccyanchi) {
            this.state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
        }
        if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].time > this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].length - 1f - fps.ccyanchi) {
            attackLock = false;

        }
        if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].time > this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].length - 1.66f - fps.ccyanchi) {
            attackLockjn = false;
        }
        if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].time > 0 && this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].time < 1.65f)
		{
			wuqiqiang_model.SetActive(true);
			wuqiqianghb_model.SetActive(false);
		}
		else
		{
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}
	}
    /// <summary>
    /// Second stage. It plays at 0.8, frees attackLock 1 s and attackLockjn 1.55 s before the end,
    /// and shows the spear model up to 1.35 s.
    /// </summary>
    void qiang_tingdungongji1_2() //奋血戈斩(二段)
    {
        attackLock   = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("qiang_tingdungongji1_2", 0.2f);
        // dazhong is cleared on every call before any time check, so it reads false after any
        // call, whatever the clip time.
        dazhong                                                         = false;
        this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
        if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].time > 
            this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].length - 0.1f - fps.ccyanchi) {
            this.state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
        }
        if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].time > 
            this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].length - 1f - fps.ccyanchi) {
            attackLock = false;

        }
        if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].time > 
            this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].length - 1.55f - fps.ccyanchi) {
            attackLockjn = false;
        }
        if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].time > 0f && this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].time < 1.35f)
		{
			wuqiqiang_model.SetActive(true);
			wuqiqianghb_model.SetActive(false);
		}
		else
		{
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}
	}
    /// <summary>
    /// Third stage. It also clears dazhong on each call and plays at 0.85. attackLock stays set
    /// until 0.15 s before the end, only 0.05 s before the state resets to jumpdaiji, while
    /// attackLockjn frees 0.7 s before the end.
    /// </summary>
    void qiang_tingdungongji1_3() //奋血戈斩(三段)
    {
        attackLock   = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("qiang_tingdungongji1_3", 0.2f);
        dazhong                                                         = false;
        this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].speed = 0.85f * zhuangtai.shijianzanting_shadan;
        if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time > 
            this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].length - 0.1f - fps.ccyanchi) {
            this.state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
        }
        if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time > 
            this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].length - 0.15f - fps.ccyanchi) {
            attackLock = false;
        }
        if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time > 
            this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].length - 0.7f - fps.ccyanchi) {
            attackLockjn = false;
        }
        if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time > 0f 
            && this.gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time < 1.1f) {
			wuqiqiang_model.SetActive(true);
			wuqiqianghb_model.SetActive(false);
		}
		else
		{
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}
	}
    /// <summary>
    /// Plays qiang_tingdungongji2_1 at 0.8 times the factor. It frees attackLock 1.3 s and
    /// attackLockjn 1.6 s before the end, shows the spear model up to 1.45 s, and ends in idle.
    /// </summary>
    void qiang_tingdungongji2_1() //力贯穿空
    {
        attackLock   = true;
        attackLockjn = true;
        this.gameObject.GetComponent<Animation>().CrossFade("qiang_tingdungongji2_1", 0.2f);
        this.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
        if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time > this.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].length - 0.1f - fps.ccyanchi) {
            this.state = Hero_Attack.attack0;
            this.gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
        }
        if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time > this.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].length - 1.3f - fps.ccyanchi) {
            attackLock = false;

        }
        if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time > this.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].length - 1.6f - fps.ccyanchi) {
            attackLockjn = false;
        }
        if (this.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time > 0 && this.gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time < 1.45f)
		{
			wuqiqiang_model.SetActive(true);
			wuqiqianghb_model.SetActive(false);
		}
		else
		{
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}
    }
}
