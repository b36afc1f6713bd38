/*
 * Drives the hero's attack moves one animation clip at a time. Each method crossfades to its clip,
 * sets the clip speed, and reads the clip's current time to decide four things: when to release
 * the two input locks, when to set the attack state back to attack0, when to set the
 * PersonAnimation_wanjia1 state back to idle, and which of the two weapon models to show. Every
 * method sets attackLock and attackLockjn to true first and clears them further down once the time
 * passes a threshold, so after any call the locks reflect only the current clip time, and a move's
 * method must keep being called while it plays. Thresholds are measured back from the clip end,
 * and each one also subtracts fps.ccyanchi, which shifts them all by the same amount. The boss
 * methods drive matching clips on qiboss and qifj and take their timing from qiboss; the other
 * methods use this object's own Animation.
 */
using UnityEngine;


public partial class PersonAttack_wanjia1 : MonoBehaviour
{
	/// <summary>
	/// Plays attack01_3 on qiboss and qifj together with identical speeds, but every time test
	/// reads qiboss only. The speeds are fixed numbers, not scaled by the zhuangtai factors the
	/// player moves use. With length 2.0 and fps.ccyanchi 0, attackLockjn clears after 1.15,
	/// attackLock after 1.25, and the states return to attack0/idle after 1.75.
	/// </summary>
	void bossgongji3()
	{
		// Re-asserted on every call; the threshold checks below clear them again in the same call
		// once the time is late enough, so a lock can never stay cleared while the clip time is
		// before its threshold.
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>().CrossFade("attack01_3", 0.2f);
		gameObject.GetComponent<PersonAnimation_wanjia1>().qifj.GetComponent<Animation>().CrossFade("attack01_3", 0.2f);
		// Two-stage rate: 0.8 until the clip reaches 0.8 s, then 0.7 for the rest, applied to both
		// objects so they stay in step.
		if (gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_3"].time < 0.8f)
		{
			gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_3"].speed = 0.8f;
			gameObject.GetComponent<PersonAnimation_wanjia1>().qifj.GetComponent<Animation>()["attack01_3"].speed = 0.8f;
		}
		else
		{
			gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_3"].speed = 0.7f;
			gameObject.GetComponent<PersonAnimation_wanjia1>().qifj.GetComponent<Animation>()["attack01_3"].speed = 0.7f;
		}

		// The largest threshold, so the move ends after both locks have already been released.
		if (gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_3"].time > gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_3"].length - 0.25f - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_3"].time > gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_3"].length - 0.75f - fps.ccyanchi)
		{
			attackLock = false;
		}

		if (gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_3"].time > gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack01_3"].length - 0.85f - fps.ccyanchi)
		{
			attackLockjn = false;
		}

	}
	/// <summary>
	/// Same pattern as bossgongji3 for attack02, with a switch from 0.95 to 0.8 speed at 2.1 s.
	/// With length 3.0 and fps.ccyanchi 0, attackLockjn clears after 2.5, attackLock after 2.6, and
	/// the states reset after 2.7.
	/// </summary>
	void bosszhonggongji()
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>().CrossFade("attack02", 0.2f);
		gameObject.GetComponent<PersonAnimation_wanjia1>().qifj.GetComponent<Animation>().CrossFade("attack02", 0.2f);
		// The speed switch is tested against qiboss time alone; qifj simply receives the same
		// value.
		if (gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack02"].time < 2.1f)
		{
			gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack02"].speed = 0.95f;
			gameObject.GetComponent<PersonAnimation_wanjia1>().qifj.GetComponent<Animation>()["attack02"].speed = 0.95f;
		}
		else
		{
			gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack02"].speed = 0.8f;
			gameObject.GetComponent<PersonAnimation_wanjia1>().qifj.GetComponent<Animation>()["attack02"].speed = 0.8f;
		}

		if (gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack02"].time > gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack02"].length - 0.3f - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack02"].time > gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack02"].length - 0.4f - fps.ccyanchi)
		{
			attackLock = false;
		}

		if (gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack02"].time > gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack02"].length - 0.5f - fps.ccyanchi)
		{
			attackLockjn = false;
		}

	}
	/// <summary>
	/// Same pattern for attack03, but the first stage runs faster than normal: 1.25 until 1.2 s,
	/// then 0.99. The release offsets 0.3/0.4/0.5 match bosszhonggongji.
	/// </summary>
	void bossyuancheng()
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>().CrossFade("attack03", 0.2f);
		gameObject.GetComponent<PersonAnimation_wanjia1>().qifj.GetComponent<Animation>().CrossFade("attack03", 0.2f);
		if (gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack03"].time < 1.2f)
		{
			gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack03"].speed = 1.25f;
			gameObject.GetComponent<PersonAnimation_wanjia1>().qifj.GetComponent<Animation>()["attack03"].speed = 1.25f;
		}
		else
		{
			gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack03"].speed = 0.99f;
			gameObject.GetComponent<PersonAnimation_wanjia1>().qifj.GetComponent<Animation>()["attack03"].speed = 0.99f;

		}

		if (gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack03"].time > gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack03"].length - 0.3f - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack03"].time > gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack03"].length - 0.4f - fps.ccyanchi)
		{
			attackLock = false;
		}

		if (gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack03"].time > gameObject.GetComponent<PersonAnimation_wanjia1>().qiboss.GetComponent<Animation>()["attack03"].length - 0.5f - fps.ccyanchi)
		{
			attackLockjn = false;
		}
	}
	/// <summary>
	/// First hit of the basic chain. It never clears either lock and never sets the
	/// PersonAnimation_wanjia1 state. Once the time passes 0.28 - fps.ccyanchi it switches state to
	/// attack2, so the locks stay held straight into attack2.
	/// </summary>
	void attack1()
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade("putonggongji1", 0.2f);
		// Base rate times zhuangtai.shijianzanting_shadan and zhuangtai.jian_speed, recomputed on
		// each call so a change in either factor takes effect mid-clip; e.g. 0.95 × 1 × 1.2 =
		// 1.14. If either factor is 0, the product is 0 and the clip stops advancing.
		gameObject.GetComponent<Animation>()["putonggongji1"].speed = 0.95f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed;
		if (gameObject.GetComponent<Animation>()["putonggongji1"].time > 0.28f - fps.ccyanchi)
		{
			state = Hero_Attack.attack2;
		}
		// wuqi_model shows only while the time is strictly between 0.1 and 0.7; at time 0 and
		// after 0.7, wuqijianqiao_model shows instead, so exactly one of the two is active after
		// each call.
		if (gameObject.GetComponent<Animation>()["putonggongji1"].time > 0.1f && gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.7f)
		{
			wuqi_model.SetActive(true);
			wuqijianqiao_model.SetActive(false);
		}
		else
		{
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}
	}
	/// <summary>
	/// The state reset has no extra offset here and waits for length - fps.ccyanchi. With length
	/// 1.5 and offset 0, attackLockjn clears after 0.5, attackLock after 0.65, and the state resets
	/// after 1.5. For a clip shorter than 1.0 s the attackLockjn threshold is negative, so that
	/// lock clears on the first call.
	/// </summary>
	void attack2()
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade("putonggongji2", 0.2f);
		gameObject.GetComponent<Animation>()["putonggongji2"].speed = 0.95f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed;
		if (gameObject.GetComponent<Animation>()["putonggongji2"].time > gameObject.GetComponent<Animation>()["putonggongji2"].length - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["putonggongji2"].time > gameObject.GetComponent<Animation>()["putonggongji2"].length - 0.85f - fps.ccyanchi)
		{
			attackLock = false;
		}

		if (gameObject.GetComponent<Animation>()["putonggongji2"].time > gameObject.GetComponent<Animation>()["putonggongji2"].length - 1.0f - fps.ccyanchi)
		{
			attackLockjn = false;
		}
		// The strict > 0 test keeps the sheath model showing on a call where the time is still
		// exactly 0.
		if (gameObject.GetComponent<Animation>()["putonggongji2"].time > 0f && gameObject.GetComponent<Animation>()["putonggongji2"].time < 0.45f)
		{
			wuqi_model.SetActive(true);
			wuqijianqiao_model.SetActive(false);
		}
		else
		{
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}
	}
	/// <summary>
	/// Same structure as attack2 at base speed 1, with the weapon drawn while the time is between 0
	/// and 0.6.
	/// </summary>
	void attack3()
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade("putonggongji3", 0.2f);
		gameObject.GetComponent<Animation>()["putonggongji3"].speed =  1f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed;
		if (gameObject.GetComponent<Animation>()["putonggongji3"].time > gameObject.GetComponent<Animation>()["putonggongji3"].length - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["putonggongji3"].time > gameObject.GetComponent<Animation>()["putonggongji3"].length - 0.85f - fps.ccyanchi)
		{
			attackLock = false;
		}

		// Clears attackLockjn 0.15 s of clip time before attackLock, so the later lock to open is
		// attackLock.
		if (gameObject.GetComponent<Animation>()["putonggongji3"].time > gameObject.GetComponent<Animation>()["putonggongji3"].length - 1.0f - fps.ccyanchi)
		{
			attackLockjn = false;
		}
		if (gameObject.GetComponent<Animation>()["putonggongji3"].time > 0f && gameObject.GetComponent<Animation>()["putonggongji3"].time < 0.6f)
		{
			wuqi_model.SetActive(true);
			wuqijianqiao_model.SetActive(false);
		}
		else
		{
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}
	}
	/// <summary>
	/// Same structure with offsets 0.8 for attackLock and 1.05 for attackLockjn, and the weapon
	/// drawn while the time is between 0 and 0.7.
	/// </summary>
	void attack4()
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade("putonggongji4", 0.2f);
		gameObject.GetComponent<Animation>()["putonggongji4"].speed = 1f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed;
		if (gameObject.GetComponent<Animation>()["putonggongji4"].time > gameObject.GetComponent<Animation>()["putonggongji4"].length - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["putonggongji4"].time > gameObject.GetComponent<Animation>()["putonggongji4"].length - 0.8f - fps.ccyanchi)
		{
			attackLock = false;
		}

		if (gameObject.GetComponent<Animation>()["putonggongji4"].time > gameObject.GetComponent<Animation>()["putonggongji4"].length - 1.05f - fps.ccyanchi)
		{
			attackLockjn = false;
		}

		if (gameObject.GetComponent<Animation>()["putonggongji4"].time > 0f && gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.7f)
		{
			wuqi_model.SetActive(true);
			wuqijianqiao_model.SetActive(false);
		}
		else
		{
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}
	}
	/// <summary>
	/// Fades in over 0.1 instead of 0.2, so it blends in faster than the other moves. Offsets are
	/// 0.75/1.02, and the weapon is drawn only from 0.33 to 1.58, so the sheath model shows during
	/// the clip's opening.
	/// </summary>
	void attack5()
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade("putonggongji5", 0.1f);
		gameObject.GetComponent<Animation>()["putonggongji5"].speed = 1f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed;
		if (gameObject.GetComponent<Animation>()["putonggongji5"].time > gameObject.GetComponent<Animation>()["putonggongji5"].length - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["putonggongji5"].time > gameObject.GetComponent<Animation>()["putonggongji5"].length - 0.75f - fps.ccyanchi)
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["putonggongji5"].time > gameObject.GetComponent<Animation>()["putonggongji5"].length - 1.02f - fps.ccyanchi)
		{
			attackLockjn = false;
		}
		if (gameObject.GetComponent<Animation>()["putonggongji5"].time > 0.33f && gameObject.GetComponent<Animation>()["putonggongji5"].time < 1.58f)
		{
			wuqi_model.SetActive(true);
			wuqijianqiao_model.SetActive(false);
		}
		else
		{
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}
	}
	/// <summary>
	/// Both branches below set the same speed, 0.92 times the two factors, so the 0.15–0.3 window
	/// affects only zhongjixulipd1.
	/// </summary>
	void attackzhong1()
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade("zhonggongji_1", 0.2f);
		if (gameObject.GetComponent<Animation>()["zhonggongji_1"].time > 0.15f && gameObject.GetComponent<Animation>()["zhonggongji_1"].time < 0.3f)
		{
			gameObject.GetComponent<Animation>()["zhonggongji_1"].speed = 1f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed * 0.92f;
			// Set true whenever a call lands inside the window; this method never sets it back to
			// false.
			zhongjixulipd1 = true;
		}
		else
		{
			gameObject.GetComponent<Animation>()["zhonggongji_1"].speed = 1f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed * 0.92f;
		}


		if (gameObject.GetComponent<Animation>()["zhonggongji_1"].time > gameObject.GetComponent<Animation>()["zhonggongji_1"].length - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		// attackLock clears at length - 0.65 and attackLockjn at length - 0.7, only 0.05 s of clip
		// time apart.
		if (gameObject.GetComponent<Animation>()["zhonggongji_1"].time > gameObject.GetComponent<Animation>()["zhonggongji_1"].length - 0.65f - fps.ccyanchi)
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["zhonggongji_1"].time > gameObject.GetComponent<Animation>()["zhonggongji_1"].length - 0.7f - fps.ccyanchi)
		{
			attackLockjn = false;
		}
		// The weapon appears only from 0.3 on, after the 0.15–0.3 window has passed.
		if (gameObject.GetComponent<Animation>()["zhonggongji_1"].time > 0.3f && gameObject.GetComponent<Animation>()["zhonggongji_1"].time < 0.7f)
		{
			wuqi_model.SetActive(true);
			wuqijianqiao_model.SetActive(false);
		}
		else
		{
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}
	}
	/// <summary>
	/// Plays the clip zhonggongji_3. Inside the 0.05–0.2 window the rate is 0.9 × factors; outside
	/// it, including the very first call at time 0, it is 0.9 × 0.9 = 0.81 × factors. With both
	/// factors 1 that gives 0.9 inside and 0.81 outside.
	/// </summary>
	void attackzhong2()
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade("zhonggongji_3", 0.2f);
		if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time > 0.05f && gameObject.GetComponent<Animation>()["zhonggongji_3"].time < 0.2f)
		{
			gameObject.GetComponent<Animation>()["zhonggongji_3"].speed = 1f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed * 0.9f;
			// Raised on any call inside the window and left set by this method.
			zhongjixulipd2 = true;
		}
		else
		{
			gameObject.GetComponent<Animation>()["zhonggongji_3"].speed = 0.9f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed * 0.9f;
		}
		if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time > gameObject.GetComponent<Animation>()["zhonggongji_3"].length - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time > gameObject.GetComponent<Animation>()["zhonggongji_3"].length - 0.70f - fps.ccyanchi)
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time > gameObject.GetComponent<Animation>()["zhonggongji_3"].length - 0.77f - fps.ccyanchi)
		{
			attackLockjn = false;
		}
		if (gameObject.GetComponent<Animation>()["zhonggongji_3"].time > 0f && gameObject.GetComponent<Animation>()["zhonggongji_3"].time < 0.62f)
		{
			wuqi_model.SetActive(true);
			wuqijianqiao_model.SetActive(false);
		}
		else
		{
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}
	}
	/// <summary>
	/// Plays the clip zhonggongji_4. It runs slowly during its opening: 0.58 × 0.9 = 0.522 ×
	/// factors while the time is strictly between 0 and 0.18, then 0.9 × factors. At time exactly 0
	/// the else branch applies, so the first call uses 0.9.
	/// </summary>
	void attackzhong3()
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade("zhonggongji_4", 0.2f);
		if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time > 0f && gameObject.GetComponent<Animation>()["zhonggongji_4"].time < 0.18f)
		{
			gameObject.GetComponent<Animation>()["zhonggongji_4"].speed = 0.58f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed * 0.9f;
			// Set on the same calls that get the slow rate, and not cleared here.
			zhongjixulipd3 = true;
		}
		else
		{
			gameObject.GetComponent<Animation>()["zhonggongji_4"].speed = 1f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed * 0.9f;
		}
		if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time > gameObject.GetComponent<Animation>()["zhonggongji_4"].length - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time > gameObject.GetComponent<Animation>()["zhonggongji_4"].length - 0.7f - fps.ccyanchi)
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time > gameObject.GetComponent<Animation>()["zhonggongji_4"].length - 0.79f - fps.ccyanchi)
		{
			attackLockjn = false;
		}
		// The upper bound 1.0500001 sits just above 1.05, so the weapon still shows on a call
		// landing at 1.05.
		if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time > 0f && gameObject.GetComponent<Animation>()["zhonggongji_4"].time < 1.0500001f)
		{
			wuqi_model.SetActive(true);
			wuqijianqiao_model.SetActive(false);
		}
		else
		{
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}
	}
	/// <summary>
	/// Combo step at 0.8 base speed with offsets 0.7/0.9. The weapon window is 0.15–1.15, so the
	/// sheath model shows for the first 0.15 s of clip time.
	/// </summary>
	void zuhe2_1()
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade("zuhe2_1", 0.2f);
		gameObject.GetComponent<Animation>()["zuhe2_1"].speed = 0.8f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed;
		if (gameObject.GetComponent<Animation>()["zuhe2_1"].time > gameObject.GetComponent<Animation>()["zuhe2_1"].length - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["zuhe2_1"].time > gameObject.GetComponent<Animation>()["zuhe2_1"].length - 0.7f - fps.ccyanchi)
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["zuhe2_1"].time > gameObject.GetComponent<Animation>()["zuhe2_1"].length - 0.9f - fps.ccyanchi)
		{
			attackLockjn = false;
		}
		if (gameObject.GetComponent<Animation>()["zuhe2_1"].time > 0.15f && gameObject.GetComponent<Animation>()["zuhe2_1"].time < 1.15f)
		{
			wuqi_model.SetActive(true);
			wuqijianqiao_model.SetActive(false);
		}
		else
		{
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}
	}
	/// <summary>
	/// Same structure at 0.8 base speed with offsets 0.8/0.98 and a weapon window of 0–0.85.
	/// </summary>
	void zuhe2_2()
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade("zuhe2_2", 0.2f);
		gameObject.GetComponent<Animation>()["zuhe2_2"].speed = 0.8f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed;
		if (gameObject.GetComponent<Animation>()["zuhe2_2"].time > gameObject.GetComponent<Animation>()["zuhe2_2"].length - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["zuhe2_2"].time > gameObject.GetComponent<Animation>()["zuhe2_2"].length - 0.8f - fps.ccyanchi)
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["zuhe2_2"].time > gameObject.GetComponent<Animation>()["zuhe2_2"].length - 0.98f - fps.ccyanchi)
		{
			attackLockjn = false;
		}
		if (gameObject.GetComponent<Animation>()["zuhe2_2"].time > 0f && gameObject.GetComponent<Animation>()["zuhe2_2"].time < 0.85f)
		{
			wuqi_model.SetActive(true);
			wuqijianqiao_model.SetActive(false);
		}
		else
		{
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}
	}
	/// <summary>
	/// Base speed 1 with the widest release offsets of these moves, 1.15/1.45, so with length 3.0
	/// and offset 0, attackLockjn clears after 1.55 and attackLock after 1.85.
	/// </summary>
	void zuhe2_3()
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade("zuhe2_3", 0.2f);
		gameObject.GetComponent<Animation>()["zuhe2_3"].speed = 1f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed;
		if (gameObject.GetComponent<Animation>()["zuhe2_3"].time > gameObject.GetComponent<Animation>()["zuhe2_3"].length - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["zuhe2_3"].time > gameObject.GetComponent<Animation>()["zuhe2_3"].length - 1.15f - fps.ccyanchi)
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["zuhe2_3"].time > gameObject.GetComponent<Animation>()["zuhe2_3"].length - 1.45f - fps.ccyanchi)
		{
			attackLockjn = false;
		}
		if (gameObject.GetComponent<Animation>()["zuhe2_3"].time > 0f && gameObject.GetComponent<Animation>()["zuhe2_3"].time < 1.8f)
		{
			wuqi_model.SetActive(true);
			wuqijianqiao_model.SetActive(false);
		}
		else
		{
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}
	}
	/// <summary>
	/// A looping step: this method never changes state or clears either lock, so it repeats for as
	/// long as it keeps being called.
	/// </summary>
	void zuhe3_1()
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade("zuhe3_1", 0.2f);
		gameObject.GetComponent<Animation>()["zuhe3_1"].speed = 0.88f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed;
		// Each pass beyond 0.7 rewinds the clip to 0, adds one to zuhe3_1num and sets anle to
		// false; three passes leave the counter 3 higher.
		if (gameObject.GetComponent<Animation>()["zuhe3_1"].time > 0.7f)
		{
			gameObject.GetComponent<Animation>()["zuhe3_1"].time = 0f;
			zuhe3_1num++;
			anle = false;
		}
		// After a rewind the time is exactly 0 and this test is strict, so the sheath model shows
		// on the rewinding call. Because time is rewound after 0.7, it reaches the 1.65 bound only
		// if a single advance jumps past it.
		if (gameObject.GetComponent<Animation>()["zuhe3_1"].time > 0f && gameObject.GetComponent<Animation>()["zuhe3_1"].time < 1.65f)
		{
			wuqi_model.SetActive(true);
			wuqijianqiao_model.SetActive(false);
		}
		else
		{
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}
	}
	/// <summary>
	/// Ends in PersonAnimation_wanjia1.Hero_State.jumpdaiji instead of idle. The state reset and
	/// attackLock share the length - 0.1 threshold, and attackLockjn clears 0.05 s earlier.
	/// </summary>
	void zuhe3_2()
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade("zuhe3_2", 0.2f);
		gameObject.GetComponent<Animation>()["zuhe3_2"].speed = 0.9f * zhuangtai.shijianzanting_shadan * zhuangtai.jian_speed;
		if (gameObject.GetComponent<Animation>()["zuhe3_2"].time > gameObject.GetComponent<Animation>()["zuhe3_2"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
		}
		if (gameObject.GetComponent<Animation>()["zuhe3_2"].time > gameObject.GetComponent<Animation>()["zuhe3_2"].length - 0.1f - fps.ccyanchi)
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["zuhe3_2"].time > gameObject.GetComponent<Animation>()["zuhe3_2"].length - 0.15f - fps.ccyanchi)
		{
			attackLockjn = false;
		}
		if (gameObject.GetComponent<Animation>()["zuhe3_2"].time > 0f && gameObject.GetComponent<Animation>()["zuhe3_2"].time < 2.05f)
		{
			wuqi_model.SetActive(true);
			wuqijianqiao_model.SetActive(false);
		}
		else
		{
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}
	}
	/// <summary>
	/// Its speed is scaled by zhuangtai.shijianzanting_shadan only, not by jian_speed, so a
	/// jian_speed change leaves this clip's rate alone; e.g. factor 1 gives 0.7. It uses the same
	/// thresholds as zuhe3_2 but returns to idle.
	/// </summary>
	void zuhe4_1()
	{
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation>().CrossFade("zuhe4_1", 0.2f);
		gameObject.GetComponent<Animation>()["zuhe4_1"].speed = 0.7f * zhuangtai.shijianzanting_shadan;
		if (gameObject.GetComponent<Animation>()["zuhe4_1"].time > gameObject.GetComponent<Animation>()["zuhe4_1"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["zuhe4_1"].time > gameObject.GetComponent<Animation>()["zuhe4_1"].length - 0.1f - fps.ccyanchi)
		{
			attackLock = false;
		}
		if (gameObject.GetComponent<Animation>()["zuhe4_1"].time > gameObject.GetComponent<Animation>()["zuhe4_1"].length - 0.15f - fps.ccyanchi)
		{
			attackLockjn = false;
		}
		// The weapon shows while the time is between 0 and 0.98.
		if (gameObject.GetComponent<Animation>()["zuhe4_1"].time > 0f && gameObject.GetComponent<Animation>()["zuhe4_1"].time < 0.98f)
		{
			wuqi_model.SetActive(true);
			wuqijianqiao_model.SetActive(false);
		}
		else
		{
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}
	}

}
