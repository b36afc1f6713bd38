/*
 * Runs per-call state handlers for one heavy-sword follow-up strike and six skills. Each handler
 * drives one legacy Animation clip and reads its current time to choose speed, movement, effects
 * and weapon models. Every handler sets attackLock and attackLockjn at the top, then clears them
 * once the clip passes thresholds counted back from its length minus fps.ccyanchi. At the very end
 * each handler returns state to attack0 and the sibling PersonAnimation_nan1 to idle, or to
 * jumpdaiji for the airborne skill. Movement goes to PersonAnimation_nan1 through movey and movez,
 * and the six skills share the hundunpd activation gate and the fjwuqi weapon-model swap.
 */
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour
{
	/// <summary>
	/// Plays dajian_zhongduangongji2 and uses its current time to pick this call's playback speed,
	/// forward drive, hitbox, weapon model and hit-stop. Holding the joystick Y button through the
	/// slow section sets dajianzuhepd2, which switches on a stronger variant with a longer lunge,
	/// larger box and heavier shake.
	/// </summary>
	private void dajian_zhongduangongji2()
	{
		// Both locks are set again on every call and are only released further down in the same
		// call. A release therefore holds only while the clip time stays past its threshold.
		this.attackLock = true;
		this.attackLockjn = true;
		// CrossFade targets the same clip on every call, and while that clip is already playing
		// its time keeps running. All time checks below compare clip seconds, which speed changes
		// stretch or compress.
		base.GetComponent<global::UnityEngine.Animation>().CrossFade("dajian_zhongduangongji2", 0.2f);
		// Inside 0.53–0.69 s zhongduangongji2canying is raised from 0 to 1, and a nonzero value
		// already set there is left untouched. Outside the window it is forced back to 0.
		if (base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time > 0.53f && base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time < 0.69f)
		{
			if (this.zhongduangongji2canying == 0)
			{
				this.zhongduangongji2canying = 1;
			}
		}
		else
		{
			this.zhongduangongji2canying = 0;
		}
		// Objects named fj_wanjia or fj_wanjia(Clone) skip the joystick handling and its speed
		// control. For every other object the Y button shapes the speed curve.
		if (this.gameObject.name != "fj_wanjia(Clone)" && this.gameObject.name != "fj_wanjia")
		{
			// A missing JoyStickMapping instance counts as Y not pressed, which leads to the
			// constant 1.1 speed branch.
			if (((!(ralretix.JoyStickMapping.Instance == null)) ? ralretix.JoyStickMapping.Instance.Y_IsPressed : false) == true)
			{
				if (base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time > 0.3f && base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time < 0.6f)
				{
					// alt_antime grows by 0.1 per second of scaled time, and only while Y is held
					// between 0.3 and 0.6 s.
					this.alt_antime += 0.1f * global::UnityEngine.Time.deltaTime;
				}
				// Holding Y gives a three-step curve, each step scaled by
				// zhuangtai.shijianzanting_shadan: 0.9 up to 0.42 s, a pull toward 0.1 between
				// 0.42 and 0.5 s, then 1.1.
				if (base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time <= 0.42f)
				{
					base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].speed = 0.9f * zhuangtai.shijianzanting_shadan;
				}
				else if (base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time > 0.42f && base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time < 0.5f)
				{
					// Mathf.Lerp clamps its factor to 1. At 60 fps the factor is 130 × 0.0167 ≈
					// 2.2, so the speed snaps straight to 0.1 times the scale, and it only eases
					// in over several frames above 130 fps. The current speed is the start value,
					// so the scale is applied again on every frame of this window.
					base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].speed = global::UnityEngine.Mathf.Lerp(base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].speed, 0.1f, 130f * global::UnityEngine.Time.deltaTime) * zhuangtai.shijianzanting_shadan;
				}
				else
				{
					base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].speed = 1.1f * zhuangtai.shijianzanting_shadan;
				}
				// The combo flag is set only between 0.48 and 0.55 s, and only if the speed has
				// really dropped under 0.11. With a scale of 1, the 0.1 target passes this test,
				// while releasing Y puts the speed at 1.1 and fails it.
				if (base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time > 0.48f && base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time < 0.55f && base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].speed < 0.11f)
				{
					this.dajianzuhepd2 = true;
				}
			}
			else
			{
				base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].speed = 1.1f * zhuangtai.shijianzanting_shadan;
			}
		}
		else if (base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time > 0.48f && base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time < 0.55f && base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].speed < 0.11f)
		{
			// This branch never changes the speed itself, so for fj_wanjia objects the flag is set
			// only if the speed is already below 0.11 in that window.
			this.dajianzuhepd2 = true;
		}
		// Clearing the flag under 0.4 s stops a flag left over from an earlier pass from reaching
		// the next slow-down check.
		if (base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time < 0.4f)
		{
			this.dajianzuhepd2 = false;
		}
		if ((base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time > 0.46f && base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time < 0.58f) || (base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time > 0f && base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time < 0.38f))
		{
			this.gameObject.GetComponent<PersonAnimation_nan1>().zhuan();
		}
		this.huanyuanjiaodu();
		// movey gets a downward step of 5 units per second on every call, whatever the clip time.
		base.GetComponent<PersonAnimation_nan1>().movey = -global::UnityEngine.Time.deltaTime * 5f;
		// Forward drive is multiplied by the current clip speed, so a slowed clip also slows the
		// lunge. Between 0.5 and 0.8 s it is 20 per second with the combo flag and 10 without; for
		// example, 20 × 0.0167 × 1.1 ≈ 0.37 per frame at 60 fps. A small 1.5 drift runs from 1.2
		// to 1.5 s, and the drive is zero elsewhere.
		if (base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time > 0.5f && base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time < 0.8f)
		{
			if (this.dajianzuhepd2)
			{
				base.GetComponent<PersonAnimation_nan1>().movez = global::UnityEngine.Time.deltaTime * 20f * base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].speed;
			}
			else
			{
				base.GetComponent<PersonAnimation_nan1>().movez = global::UnityEngine.Time.deltaTime * 10f * base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].speed;
			}
		}
		else if (base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time > 1.2f && base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time < 1.5f)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = global::UnityEngine.Time.deltaTime * 1.5f * base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].speed;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		// Because fps.ccyanchi is subtracted, a larger value ends every stage sooner. For a 3 s
		// clip and ccyanchi 0.05, the state resets once the time passes 2.85 s.
		if (base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time > base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].length - 0.1f - global::fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		// attackLock lifts 1.4 s before the end, well ahead of the state reset, so it is already
		// off for the clip's last stretch.
		if (base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time > base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].length - 1.4f - global::fps.ccyanchi)
		{
			this.attackLock = false;
		}
		// When sanduanfangfan is 3, attackLockjn lifts at length − 1.85 s instead of length − 1.6
		// s, which is 0.25 s earlier.
		if (this.sanduanfangfan == 3)
		{
			if (base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time > base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].length - 1.85f - global::fps.ccyanchi)
			{
				this.attackLockjn = false;
			}
		}
		else if (base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time > base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].length - 1.6f - global::fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// wuqidajian_model is shown for times above 0 and under 2.08 s. wuqidajianhb_model is
		// shown otherwise, including at a time of exactly 0.
		if (base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time > 0f && base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time < 2.08f)
		{
			this.wuqidajian_model.SetActive(true);
			this.wuqidajianhb_model.SetActive(false);
		}
		else
		{
			this.wuqidajian_model.SetActive(false);
			this.wuqidajianhb_model.SetActive(true);
		}
		// The weapon collider is live only from 0.6 to 0.8 s. The combo flag enlarges the box,
		// strengthens the camera and controller shakes, and sets MouseLookcc.mohu with mohufx
		// 0.03. Both shakes are called on every call inside the window, not just once.
		if (base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time > 0.6f && base.GetComponent<global::UnityEngine.Animation>()["dajian_zhongduangongji2"].time < 0.8f)
		{
			this.wuqi.GetComponent<global::UnityEngine.BoxCollider>().enabled = true;
			if (!this.dajianzuhepd2)
			{
				this.wuqi.GetComponent<global::UnityEngine.BoxCollider>().size = new global::UnityEngine.Vector3(3f, 3f, 6.5f);
				global::UnityEngine.Camera.main.GetComponent<CameraShake1>().Shake(this.gameObject, 1.5f, 4f);
				shoubing_shake.Shake(this.gameObject, 1.2f, 0.3f);
			}
			else
			{
				this.wuqi.GetComponent<global::UnityEngine.BoxCollider>().size = new global::UnityEngine.Vector3(3.5f, 3.5f, 7f);
				global::UnityEngine.Camera.main.GetComponent<CameraShake1>().Shake(this.gameObject, 2.1f, 7f);
				MouseLookcc.mohu = true;
				MouseLookcc.mohufx = 0.03f;
				shoubing_shake.Shake(this.gameObject, 1.6f, 0.7f);
			}
		}
		else
		{
			// Outside the window the collider is disabled and shrunk back to 1×1×1, so every
			// activation sets its size again.
			this.wuqi.GetComponent<global::UnityEngine.BoxCollider>().enabled = false;
			this.wuqi.GetComponent<global::UnityEngine.BoxCollider>().size = new global::UnityEngine.Vector3(1f, 1f, 1f);
		}
		// Hit-stop runs only while caozuo_nan1 is enabled. dazhong is static, so its value is
		// shared by all PersonAttack_nan1 instances.
		if (base.GetComponent<caozuo_nan1>().enabled)
		{
			if (PersonAttack_nan1.dazhong)
			{
				// dazhongtime advances by deltaTime × 4.2 × zhuangtai.ysbs. Since deltaTime is
				// already scaled by timeScale, the count runs in slowed time. With ysbs at 1, 60
				// fps and timeScale 0.1, each frame adds about 0.0167 × 0.1 × 4.2 ≈ 0.007, so the
				// 0.08 limit is reached after roughly a dozen frames.
				this.dazhongtime += global::UnityEngine.Time.deltaTime * 2.8f * zhuangtai.ysbs * 1.5f;
				if (base.GetComponent<PersonAnimation_nan1>().target_guai != null)
				{
					// Targets named ls, nvdaoshi or xiashi get a milder slow-down of 0.15 instead
					// of 0.1. With no target the counter still runs, but timeScale is not touched
					// here.
					if (base.GetComponent<PersonAnimation_nan1>().target_guai.name != "ls" && base.GetComponent<PersonAnimation_nan1>().target_guai.name != "nvdaoshi" && base.GetComponent<PersonAnimation_nan1>().target_guai.name != "xiashi")
					{
						global::UnityEngine.Time.timeScale = 0.1f;
					}
					else
					{
						global::UnityEngine.Time.timeScale = 0.15f;
					}
				}
			}
			// This check sits outside the dazhong branch. Any count above 0.08 therefore restores
			// timeScale to 1, zeroes the counter and clears dazhong, even if dazhong is already
			// false.
			if (this.dazhongtime > 0.08f)
			{
				PersonAttack_nan1.dazhong = false;
				global::UnityEngine.Time.timeScale = 1f;
				this.dazhongtime = 0f;
			}
		}
	}

	/// <summary>
	/// Plays zhouyin_fenshen at a fixed speed of 1, without a facing step, and holds the character
	/// in place with movez at 0. attackLockjn lifts at length − 0.3 s, attackLock at length − 0.15
	/// s, and everything resets 0.1 s before the end.
	/// </summary>
	private void zhouyin_baozou()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.GetComponent<global::UnityEngine.Animation>().CrossFade("zhouyin_fenshen", 0.2f);
		base.GetComponent<global::UnityEngine.Animation>()["zhouyin_fenshen"].speed = 1f;
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -global::UnityEngine.Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_fenshen"].time > base.GetComponent<global::UnityEngine.Animation>()["zhouyin_fenshen"].length - 0.1f - global::fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			this.attackLock = false;
			this.attackLockjn = false;
		}
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_fenshen"].time > base.GetComponent<global::UnityEngine.Animation>()["zhouyin_fenshen"].length - 0.15f - global::fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_fenshen"].time > base.GetComponent<global::UnityEngine.Animation>()["zhouyin_fenshen"].length - 0.3f - global::fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_fenshen"].time > 0.45f)
		{
			// hundunpd gates a one-time start. It is raised to 1 on the first call past 0.45 s,
			// and nothing in these methods sets it back to 0, so later calls skip this setup. The
			// setup resets hundunstarttime to −0.1 and both hunduntouming values to 0, then plays
			// both particle systems and turns on hundunlight.
			if (this.hundunpd == 0)
			{
				this.hundun.SetActive(true);
				this.hundunpd = 1;
				this.hundunstarttime = -0.1f;
				this.hunduntouming = 0f;
				this.hunduntouming1 = 0f;
				this.hunduntexiao1.GetComponent<global::UnityEngine.ParticleSystem>().Play();
				this.hunduntexiao2.GetComponent<global::UnityEngine.ParticleSystem>().Play();
				this.hundunlight.SetActive(true);
			}
			// hundunstarttime is not advanced here. While this branch runs, any value above 1 is
			// pulled back to 0.9, and for this skill the branch has no upper time bound, so the
			// clamp lasts until the clip is left.
			if (this.hundunstarttime > 1f)
			{
				this.hundunstarttime = 0.9f;
			}
		}
		// The weapon collider stays off for the whole skill. The weapon chosen by zhuangtai.fjwuqi
		// (1, 2 or 3) swaps its main model for its alternate, and any other value leaves the
		// models unchanged.
		this.wuqi.GetComponent<global::UnityEngine.BoxCollider>().enabled = false;
		if (zhuangtai.fjwuqi == 1)
		{
			this.wuqi_model.SetActive(false);
			this.wuqijianqiao_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 2)
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 3)
		{
			this.wuqidajian_model.SetActive(false);
			this.wuqidajianhb_model.SetActive(true);
		}
	}

	/// <summary>
	/// Follows the zhouyin_baozou flow but on the zhouyin_baozou clip. It faces the target through
	/// lookat until 0.95 s and plays the first 1.2 clip seconds at speed 1.2, so that stretch lasts
	/// 1.0 real second.
	/// </summary>
	private void zhouyin_zhongji()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.GetComponent<global::UnityEngine.Animation>().CrossFade("zhouyin_baozou", 0.2f);
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_baozou"].time < 0.95f)
		{
			this.lookat();
		}
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_baozou"].time < 1.2f)
		{
			base.GetComponent<global::UnityEngine.Animation>()["zhouyin_baozou"].speed = 1.2f;
		}
		else
		{
			base.GetComponent<global::UnityEngine.Animation>()["zhouyin_baozou"].speed = 1f;
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -global::UnityEngine.Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_baozou"].time > base.GetComponent<global::UnityEngine.Animation>()["zhouyin_baozou"].length - 0.1f - global::fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			this.attackLock = false;
			this.attackLockjn = false;
		}
		// The locks lift far before the end. For a 3 s clip with ccyanchi 0, attackLockjn clears
		// after 1.5 s and attackLock after 1.75 s, while the state only resets after 2.9 s.
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_baozou"].time > base.GetComponent<global::UnityEngine.Animation>()["zhouyin_baozou"].length - 1.25f - global::fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_baozou"].time > base.GetComponent<global::UnityEngine.Animation>()["zhouyin_baozou"].length - 1.5f - global::fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// As in zhouyin_baozou, the hundun window is open-ended above 0.45 s, so a long frame that
		// jumps past 0.45 still starts it on the next call.
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_baozou"].time > 0.45f)
		{
			if (this.hundunpd == 0)
			{
				this.hundun.SetActive(true);
				this.hundunpd = 1;
				this.hundunstarttime = -0.1f;
				this.hunduntouming = 0f;
				this.hunduntouming1 = 0f;
				this.hunduntexiao1.GetComponent<global::UnityEngine.ParticleSystem>().Play();
				this.hunduntexiao2.GetComponent<global::UnityEngine.ParticleSystem>().Play();
				this.hundunlight.SetActive(true);
			}
			if (this.hundunstarttime > 1f)
			{
				this.hundunstarttime = 0.9f;
			}
		}
		// Weapon handling matches zhouyin_baozou: the collider is off and the fjwuqi-selected
		// model is swapped for its alternate.
		this.wuqi.GetComponent<global::UnityEngine.BoxCollider>().enabled = false;
		if (zhuangtai.fjwuqi == 1)
		{
			this.wuqi_model.SetActive(false);
			this.wuqijianqiao_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 2)
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 3)
		{
			this.wuqidajian_model.SetActive(false);
			this.wuqidajianhb_model.SetActive(true);
		}
	}

	/// <summary>
	/// Uses the same timings as zhouyin_zhongji: lookat until 0.95 s, speed 1.2 before 1.2 s, locks
	/// at length − 1.5 s and − 1.25 s, and hundun past 0.45 s. It plays the zhouyin_fenshen clip,
	/// which zhouyin_baozou also plays, so that clip's length sets when the locks lift.
	/// </summary>
	private void zhouyin_pomu()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.GetComponent<global::UnityEngine.Animation>().CrossFade("zhouyin_fenshen", 0.2f);
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_fenshen"].time < 0.95f)
		{
			this.lookat();
		}
		// The time is read before the speed is set, so the drop to speed 1 applies from the first
		// call whose time is at or past 1.2 s.
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_fenshen"].time < 1.2f)
		{
			base.GetComponent<global::UnityEngine.Animation>()["zhouyin_fenshen"].speed = 1.2f;
		}
		else
		{
			base.GetComponent<global::UnityEngine.Animation>()["zhouyin_fenshen"].speed = 1f;
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -global::UnityEngine.Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_fenshen"].time > base.GetComponent<global::UnityEngine.Animation>()["zhouyin_fenshen"].length - 0.1f - global::fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			this.attackLock = false;
			this.attackLockjn = false;
		}
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_fenshen"].time > base.GetComponent<global::UnityEngine.Animation>()["zhouyin_fenshen"].length - 1.25f - global::fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_fenshen"].time > base.GetComponent<global::UnityEngine.Animation>()["zhouyin_fenshen"].length - 1.5f - global::fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_fenshen"].time > 0.45f)
		{
			if (this.hundunpd == 0)
			{
				this.hundun.SetActive(true);
				this.hundunpd = 1;
				this.hundunstarttime = -0.1f;
				this.hunduntouming = 0f;
				this.hunduntouming1 = 0f;
				this.hunduntexiao1.GetComponent<global::UnityEngine.ParticleSystem>().Play();
				this.hunduntexiao2.GetComponent<global::UnityEngine.ParticleSystem>().Play();
				this.hundunlight.SetActive(true);
			}
			if (this.hundunstarttime > 1f)
			{
				this.hundunstarttime = 0.9f;
			}
		}
		// The collider is kept off and the fjwuqi weapon swap is the same as in the other skills.
		this.wuqi.GetComponent<global::UnityEngine.BoxCollider>().enabled = false;
		if (zhuangtai.fjwuqi == 1)
		{
			this.wuqi_model.SetActive(false);
			this.wuqijianqiao_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 2)
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 3)
		{
			this.wuqidajian_model.SetActive(false);
			this.wuqidajianhb_model.SetActive(true);
		}
	}

	/// <summary>
	/// Plays zhouyin_zhanting, facing the target until 0.56 s. Between 0.6 and 1.2 s of clip time
	/// it slows to 0.4, so that 0.6 s stretch lasts 1.5 real seconds. The locks lift at length −
	/// 0.5 s and length − 0.25 s.
	/// </summary>
	private void zhouyin_jiguang()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.GetComponent<global::UnityEngine.Animation>().CrossFade("zhouyin_zhanting", 0.2f);
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_zhanting"].time < 0.56f)
		{
			this.lookat();
		}
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_zhanting"].time > 0.6f && base.GetComponent<global::UnityEngine.Animation>()["zhouyin_zhanting"].time < 1.2f)
		{
			base.GetComponent<global::UnityEngine.Animation>()["zhouyin_zhanting"].speed = 0.4f;
		}
		else
		{
			base.GetComponent<global::UnityEngine.Animation>()["zhouyin_zhanting"].speed = 1f;
		}
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -global::UnityEngine.Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_zhanting"].time > base.GetComponent<global::UnityEngine.Animation>()["zhouyin_zhanting"].length - 0.1f - global::fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			this.attackLock = false;
			this.attackLockjn = false;
		}
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_zhanting"].time > base.GetComponent<global::UnityEngine.Animation>()["zhouyin_zhanting"].length - 0.25f - global::fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_zhanting"].time > base.GetComponent<global::UnityEngine.Animation>()["zhouyin_zhanting"].length - 0.5f - global::fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// Here hundun can start only between 1.05 and 1.35 s. At speed 0.4 until 1.2 s and 1
		// after, that window lasts about 0.375 + 0.15 ≈ 0.53 real seconds, so a call must fall
		// inside it or the effect is not started during this play.
		if (base.GetComponent<global::UnityEngine.Animation>()["zhouyin_zhanting"].time > 1.05f && base.GetComponent<global::UnityEngine.Animation>()["zhouyin_zhanting"].time < 1.35f)
		{
			if (this.hundunpd == 0)
			{
				this.hundun.SetActive(true);
				this.hundunpd = 1;
				this.hundunstarttime = -0.1f;
				this.hunduntouming = 0f;
				this.hunduntouming1 = 0f;
				this.hunduntexiao1.GetComponent<global::UnityEngine.ParticleSystem>().Play();
				this.hunduntexiao2.GetComponent<global::UnityEngine.ParticleSystem>().Play();
				this.hundunlight.SetActive(true);
			}
			// The clamp on hundunstarttime applies only while the clip is inside this window.
			if (this.hundunstarttime > 1f)
			{
				this.hundunstarttime = 0.9f;
			}
		}
		this.wuqi.GetComponent<global::UnityEngine.BoxCollider>().enabled = false;
		if (zhuangtai.fjwuqi == 1)
		{
			this.wuqi_model.SetActive(false);
			this.wuqijianqiao_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 2)
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 3)
		{
			this.wuqidajian_model.SetActive(false);
			this.wuqidajianhb_model.SetActive(true);
		}
	}

	/// <summary>
	/// Plays dmyuancheng_feibiao at speed 1, and before 0.56 s calls both lookat and
	/// PersonAnimation_nan1.attackzhuan. It resets 0.2 s before the end rather than 0.1 s, lifts
	/// attackLock at length − 0.6 s and lifts attackLockjn at length − 0.8 s.
	/// </summary>
	private void zhouyin_yanshizhadan()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.GetComponent<global::UnityEngine.Animation>().CrossFade("dmyuancheng_feibiao", 0.2f);
		if (base.GetComponent<global::UnityEngine.Animation>()["dmyuancheng_feibiao"].time < 0.56f)
		{
			this.lookat();
			base.GetComponent<PersonAnimation_nan1>().attackzhuan();
		}
		base.GetComponent<global::UnityEngine.Animation>()["dmyuancheng_feibiao"].speed = 1f;
		this.huanyuanjiaodu();
		base.GetComponent<PersonAnimation_nan1>().movey = -global::UnityEngine.Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		if (base.GetComponent<global::UnityEngine.Animation>()["dmyuancheng_feibiao"].time > base.GetComponent<global::UnityEngine.Animation>()["dmyuancheng_feibiao"].length - 0.2f - global::fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			this.attackLock = false;
			this.attackLockjn = false;
		}
		if (base.GetComponent<global::UnityEngine.Animation>()["dmyuancheng_feibiao"].time > base.GetComponent<global::UnityEngine.Animation>()["dmyuancheng_feibiao"].length - 0.6f - global::fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.GetComponent<global::UnityEngine.Animation>()["dmyuancheng_feibiao"].time > base.GetComponent<global::UnityEngine.Animation>()["dmyuancheng_feibiao"].length - 0.8f - global::fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// hundun starts only between 0.66 and 0.95 s of clip time, and the hundunstarttime clamp
		// is limited to the same window.
		if (base.GetComponent<global::UnityEngine.Animation>()["dmyuancheng_feibiao"].time > 0.66f && base.GetComponent<global::UnityEngine.Animation>()["dmyuancheng_feibiao"].time < 0.95f)
		{
			if (this.hundunpd == 0)
			{
				this.hundun.SetActive(true);
				this.hundunpd = 1;
				this.hundunstarttime = -0.1f;
				this.hunduntouming = 0f;
				this.hunduntouming1 = 0f;
				this.hunduntexiao1.GetComponent<global::UnityEngine.ParticleSystem>().Play();
				this.hunduntexiao2.GetComponent<global::UnityEngine.ParticleSystem>().Play();
				this.hundunlight.SetActive(true);
			}
			if (this.hundunstarttime > 1f)
			{
				this.hundunstarttime = 0.9f;
			}
		}
		this.wuqi.GetComponent<global::UnityEngine.BoxCollider>().enabled = false;
		if (zhuangtai.fjwuqi == 1)
		{
			this.wuqi_model.SetActive(false);
			this.wuqijianqiao_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 2)
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 3)
		{
			this.wuqidajian_model.SetActive(false);
			this.wuqidajianhb_model.SetActive(true);
		}
	}

	/// <summary>
	/// Airborne variant that plays feibiao_kongzhong at zhuangtai.shijianzanting_shadan speed. It
	/// sets both movey and movez to 0, so there is no downward step, and it does not call
	/// huanyuanjiaodu. On finishing it gives PersonAnimation_nan1 the jumpdaiji state instead of
	/// idle.
	/// </summary>
	private void zhouyin_yanshizhadankong()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		base.GetComponent<global::UnityEngine.Animation>().CrossFade("feibiao_kongzhong", 0.2f);
		base.GetComponent<global::UnityEngine.Animation>()["feibiao_kongzhong"].speed = 1f * zhuangtai.shijianzanting_shadan;
		// Before 0.15 s lookat handles facing. After that, Transform.LookAt turns straight at
		// target_guai, which also pitches the character toward the target. When there is no
		// target, Unity's null test skips the turn.
		if (base.GetComponent<global::UnityEngine.Animation>()["feibiao_kongzhong"].time < 0.15f)
		{
			this.lookat();
		}
		else if (base.GetComponent<PersonAnimation_nan1>().target_guai)
		{
			// A target carrying TaldenixCaozuo is tracked only while its xunluo is false. A target
			// without that component is always tracked.
			if (base.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<TaldenixCaozuo>())
			{
				if (!base.GetComponent<PersonAnimation_nan1>().target_guai.GetComponent<TaldenixCaozuo>().xunluo)
				{
					this.gameObject.transform.LookAt(base.GetComponent<PersonAnimation_nan1>().target_guai);
				}
			}
			else
			{
				this.gameObject.transform.LookAt(base.GetComponent<PersonAnimation_nan1>().target_guai);
			}
		}
		base.GetComponent<PersonAnimation_nan1>().movey = 0f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		// The state hand-off and the attackLock release share the length − 0.1 s threshold, while
		// attackLockjn lifts earlier at length − 0.258 s.
		if (base.GetComponent<global::UnityEngine.Animation>()["feibiao_kongzhong"].time > base.GetComponent<global::UnityEngine.Animation>()["feibiao_kongzhong"].length - 0.1f - global::fps.ccyanchi)
		{
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
		}
		if (base.GetComponent<global::UnityEngine.Animation>()["feibiao_kongzhong"].time > base.GetComponent<global::UnityEngine.Animation>()["feibiao_kongzhong"].length - 0.1f - global::fps.ccyanchi)
		{
			this.attackLock = false;
		}
		if (base.GetComponent<global::UnityEngine.Animation>()["feibiao_kongzhong"].time > base.GetComponent<global::UnityEngine.Animation>()["feibiao_kongzhong"].length - 0.258f - global::fps.ccyanchi)
		{
			this.attackLockjn = false;
		}
		// For this skill the hundun window is 0.3–0.55 s of clip time.
		if (base.GetComponent<global::UnityEngine.Animation>()["feibiao_kongzhong"].time > 0.3f && base.GetComponent<global::UnityEngine.Animation>()["feibiao_kongzhong"].time < 0.55f)
		{
			if (this.hundunpd == 0)
			{
				this.hundun.SetActive(true);
				this.hundunpd = 1;
				this.hundunstarttime = -0.1f;
				this.hunduntouming = 0f;
				this.hunduntouming1 = 0f;
				this.hunduntexiao1.GetComponent<global::UnityEngine.ParticleSystem>().Play();
				this.hunduntexiao2.GetComponent<global::UnityEngine.ParticleSystem>().Play();
				this.hundunlight.SetActive(true);
			}
			if (this.hundunstarttime > 1f)
			{
				this.hundunstarttime = 0.9f;
			}
		}
		// The weapon collider is off and the fjwuqi-selected model is swapped for its alternate,
		// as in the ground skills.
		this.wuqi.GetComponent<global::UnityEngine.BoxCollider>().enabled = false;
		if (zhuangtai.fjwuqi == 1)
		{
			this.wuqi_model.SetActive(false);
			this.wuqijianqiao_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 2)
		{
			this.wuqiqiang_model.SetActive(false);
			this.wuqiqianghb_model.SetActive(true);
		}
		else if (zhuangtai.fjwuqi == 3)
		{
			this.wuqidajian_model.SetActive(false);
			this.wuqidajianhb_model.SetActive(true);
		}
	}
}
