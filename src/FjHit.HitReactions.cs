/*
 * Drives a set of Hero_Hit state handlers, each playing one legacy Animation clip, tuning its
 * playback speed by elapsed clip time, and writing Time.deltaTime-scaled movey and movez values
 * into the sibling FjAnimation component. Clip time is the only clock here, so pushes, speed
 * changes and exits all happen at fixed points in the clip rather than through separate timers.
 * When a clip nears its end (its length minus a margin minus fps.ccyanchi), the handler passes
 * control on by setting this class's state and FjAnimation's or FjAttack's state. Houzihit1 and
 * Houzihit2 are the public entry points: they either start hit1 or hit2 or rewind a running
 * beiji10, and in a net game they report the new states. hitxiapi and hitfukong chain together: on
 * landing, hitxiapi sets y and z and switches to hitfukong, which scales its moves by those
 * values.
 */
using UnityEngine;

public partial class FjHit : MonoBehaviour {

	/// <summary>
	/// Plays beiji01 at 0.88 × shijianzanting (0.8 × 1.1) for the first 0.2 s and at 0.6 ×
	/// shijianzanting (0.5 × 1.2) after that, unless the dazhong branch slows it to 0.01. It pushes
	/// movez only while clip time is in (0, 0.288) and returns to hit0/idle near the clip end.
	/// </summary>
	private void hit2()
	{
		gameObject.GetComponent<Animation>().Play("beiji01");
		if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
		{
			// Turns toward nan1, then keeps only the yaw so the model stays upright instead of
			// tilting toward the target's height.
			gameObject.transform.LookAt(nan1.transform);
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
			// This branch needs PersonAttack_nan1.dazhong and a positive dazhongtime; Houzihit1/2
			// set dazhongtime to 0 or -1, so the branch stays off until dazhongtime is raised
			// above zero.
			if (PersonAttack_nan1.dazhong && dazhongtime > 0) {
			gameObject.GetComponent<Animation>()["beiji01"].speed = 0.01f * zhuangtai.shijianzanting;
			} else {
			gameObject.GetComponent<Animation>()["beiji01"].speed = 0.8f * zhuangtai.shijianzanting * 1.1f;
			}
		}
		else 
		{
			if (PersonAttack_nan1.dazhong && dazhongtime > 0) {
			gameObject.GetComponent<Animation>()["beiji01"].speed = 0.01f * zhuangtai.shijianzanting;
			} else {
			gameObject.GetComponent<Animation>()["beiji01"].speed = 0.5f * zhuangtai.shijianzanting * 1.2f;
			}
		}
		// Scaled by Time.deltaTime, so the value written grows with frame time; here it is a
		// constant -5 × deltaTime downward.
		GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
		if (gameObject.GetComponent<Animation>()["beiji01"].time > 0f && gameObject.GetComponent<Animation>()["beiji01"].time < 0.288f)
		{
			if (PersonAttack_nan1.dazhong && dazhongtime > 0) {
			// The factor 0 cancels the push while the dazhong branch holds, matching the nearly
			// stopped clip.
			GetComponent<FjAnimation>().movez = -Time.deltaTime * z * 1.2f * 2 * (0);
			} else {
			GetComponent<FjAnimation>().movez = -Time.deltaTime * z * 1.2f * 2 * zhuangtai.shijianzanting * 1;
			}
		}
		else
		{
			GetComponent<FjAnimation> ().movez = 0;
		}
		// Exit point: for a 1.0 s clip with fps.ccyanchi 0.02, the handler leaves once time passes
		// 1.0 - 0.18 - 0.02 = 0.8, returning this class to hit0 and FjAnimation to idle.
		if (gameObject.GetComponent<Animation> () ["beiji01"].time > gameObject.GetComponent<Animation> () ["beiji01"].length -0.18f- fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Same structure as hit2 but on beiji03, with a longer push window (0, 0.336) and a z factor
	/// of 1 × 2 instead of 1.2 × 2.
	/// </summary>
	private void hit3()
	{
		gameObject.GetComponent<Animation>().Play("beiji03");
		if (gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
		{
			gameObject.transform.LookAt(nan1.transform);
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
			if (PersonAttack_nan1.dazhong && dazhongtime > 0) {
			gameObject.GetComponent<Animation>()["beiji03"].speed = 0.01f * zhuangtai.shijianzanting;
			} else {
			gameObject.GetComponent<Animation>()["beiji03"].speed = 0.8f * zhuangtai.shijianzanting * 1.1f;
			}
		}
		else 
		{
			if (PersonAttack_nan1.dazhong && dazhongtime > 0) {
			gameObject.GetComponent<Animation>()["beiji03"].speed = 0.01f * zhuangtai.shijianzanting;
			} else {
			gameObject.GetComponent<Animation>()["beiji03"].speed = 0.5f * zhuangtai.shijianzanting * 1.2f;
			}
		}
		GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
		if (gameObject.GetComponent<Animation>()["beiji03"].time > 0f && gameObject.GetComponent<Animation>()["beiji03"].time < 0.336f)
		{
			if (PersonAttack_nan1.dazhong && dazhongtime > 0) {
			GetComponent<FjAnimation>().movez = -Time.deltaTime * z * 1 * 2 * (0);
			} else {
			GetComponent<FjAnimation>().movez = -Time.deltaTime * z * 1 * 2 * zhuangtai.shijianzanting * 1;
			}
		}
		else
		{
			GetComponent<FjAnimation> ().movez = 0;
		}
		if (gameObject.GetComponent<Animation> () ["beiji03"].time > gameObject.GetComponent<Animation> () ["beiji03"].length -0.18f- fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Plays beiji10, scales speed after the first 0.2 s by FjAnimation.suijiqishen, and pushes in
	/// two falling-off phases. Once per pass beyond 0.88 s, it rolls a difficulty-based chance to
	/// switch into FjAttack's daodimiss state with a random missfx.
	/// </summary>
	private void hit10()
	{
		gameObject.GetComponent<Animation>().Play("beiji10");
		if (gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
		{
			gameObject.transform.LookAt(nan1.transform);
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
			if (PersonAttack_nan1.dazhong && dazhongtime > 0) {
			gameObject.GetComponent<Animation>()["beiji10"].speed = 0.01f * zhuangtai.shijianzanting;
			} else {
			gameObject.GetComponent<Animation>()["beiji10"].speed = 1f * zhuangtai.shijianzanting;
			}
		}
		else if (gameObject.GetComponent<Animation>()["beiji10"].time > 2.1f)
		{
			gameObject.GetComponent<Animation>()["beiji10"].speed = gameObject.GetComponent<FjAnimation>().suijiqishen * 0.58f * zhuangtai.shijianzanting;
		}
		else 
		{
			gameObject.GetComponent<Animation>()["beiji10"].speed = gameObject.GetComponent<FjAnimation>().suijiqishen * 0.98f * zhuangtai.shijianzanting;
		}
		GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;

		// The push is 2.58 × z up to 0.66 s, then 0.58 × z up to 0.8 s; at exactly 0.66 neither
		// range matches, so movez is zeroed for that call.
		if (gameObject.GetComponent<Animation>()["beiji10"].time > 0f && gameObject.GetComponent<Animation>()["beiji10"].time < 0.66f) 
	    {
			if (PersonAttack_nan1.dazhong && dazhongtime > 0) {
				GetComponent<FjAnimation> ().movez = -Time.deltaTime * z * 3 * 0;
			} else {
				GetComponent<FjAnimation> ().movez = -Time.deltaTime * z * 2.58f * zhuangtai.shijianzanting;
			}
		}
		else if (gameObject.GetComponent<Animation>()["beiji10"].time > 0.66f && gameObject.GetComponent<Animation>()["beiji10"].time < 0.8f) 
		{
			if (PersonAttack_nan1.dazhong && dazhongtime > 0) {
				GetComponent<FjAnimation> ().movez = -Time.deltaTime * z * 3 * (0);
			} else {
				GetComponent<FjAnimation> ().movez = -Time.deltaTime * z * 0.58f * zhuangtai.shijianzanting;
			}
		}
		else
		{
			GetComponent<FjAnimation> ().movez = 0;
		}
		if (gameObject.GetComponent<Animation> () ["beiji10"].time > gameObject.GetComponent<Animation> () ["beiji10"].length -0.15f-fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
		}

		// daodimisspd is cleared whenever clip time is below 0.88, so the roll below fires once
		// each time the clip crosses 0.88; a Houzihit1/2 rewind that drops time under 0.88 re-arms
		// it.
		if (gameObject.GetComponent<Animation> () ["beiji10"].time < 0.88f) {
			daodimisspd = false;
		}

		if (gameObject.GetComponent<Animation> () ["beiji10"].time > 0.88f && daodimisspd == false) 
		{
			daodimisspd = true;
			// grate is a percentage: hard 1–2 gives 25, 3–4 gives 58, 5–6 gives 88, and any other
			// value keeps 1.
			int grate = 1;

			if (zhuangtai.hard == 1 || zhuangtai.hard == 2) {
				grate = 25;
			} else if (zhuangtai.hard == 3 || zhuangtai.hard == 4) {
				grate = 58;
			} else if (zhuangtai.hard == 5 || zhuangtai.hard == 6) {
				grate = 88;
			}

			// Random.Range with int arguments returns 0–99, so grate 58 succeeds for 58 of the 100
			// values.
			if (Random.Range (0, 100) < grate) {
				state = Hero_Hit.hit0;
				gameObject.GetComponent<FjAnimation> ().state = FjAnimation.Hero_State.attack;
				// Hands control to FjAttack's daodimiss state, clearing this class to hit0 and
				// putting FjAnimation into attack; missfx supplies the direction string it uses.
				gameObject.GetComponent<FjAttack> ().state = FjAttack.Hero_Attack.daodimiss;

				// Each zhonglei chooses between two missfx strings with Random.Range(0, 10) < 6,
				// giving 6 of 10 values to the first string and 4 to the second; a zhonglei
				// outside 0–3 leaves missfx unchanged.
				if (gameObject.GetComponent<FjCaozuo> ().zhonglei == 1) {
					if (Random.Range (0, 10) < 6) {
						gameObject.GetComponent<FjAttack> ().missfx = "zuo";
					} else {
						gameObject.GetComponent<FjAttack> ().missfx = "you";
					}
				} else if (gameObject.GetComponent<FjCaozuo> ().zhonglei == 2) {
					if (Random.Range (0, 10) < 6) {
						gameObject.GetComponent<FjAttack> ().missfx = "you";
					} else {
						gameObject.GetComponent<FjAttack> ().missfx = "hou";
					}
				} else if (gameObject.GetComponent<FjCaozuo> ().zhonglei == 3) {
					if (Random.Range (0, 10) < 6) {
						gameObject.GetComponent<FjAttack> ().missfx = "qian";
					} else {
						gameObject.GetComponent<FjAttack> ().missfx = "hou";
					}
				} else if (gameObject.GetComponent<FjCaozuo> ().zhonglei == 0) {
					if (Random.Range (0, 10) < 6) {
						gameObject.GetComponent<FjAttack> ().missfx = "qian";
					} else {
						gameObject.GetComponent<FjAttack> ().missfx = "zuo";
					}
				}

			}
		}

	}

	/// <summary>
	/// Plays beiji_tiao as a staged arc. In 0.05 s steps it pushes movez back and lifts movey by
	/// decreasing amounts, holds movey at 0 from 0.15 to 0.22 s, and then sinks, while the clip
	/// slows from 0.777 to 0.6216 to 0.1554.
	/// </summary>
	private void hitfukong()
	{
		gameObject.GetComponent<Animation>().Play("beiji_tiao");
		if (gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
		{
			GetComponent<FjAnimation>().zhuan();
		}
		GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
		if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f) {
			
				// With y = 0.2 and z = 1.8 as set by hitxiapi, this phase gives movez = -deltaTime
				// × 3.5 × 1.8 × 4 = -25.2 × deltaTime and movey = deltaTime × 18.5 × 0.2 × 3.3 =
				// 12.21 × deltaTime.
				GetComponent<FjAnimation> ().movez = -Time.deltaTime * 3.5f  * z * 4;
				GetComponent<FjAnimation> ().movey = Time.deltaTime * 18.5f * y * 3.3f;
				gameObject.GetComponent<Animation> () ["beiji_tiao"].speed = 0.777f;
			} else if (gameObject.GetComponent<Animation> () ["beiji_tiao"].time > 0.05f && gameObject.GetComponent<Animation> () ["beiji_tiao"].time < 0.1f) {
			
				GetComponent<FjAnimation> ().movez = -Time.deltaTime * 2.5f * z * 4;
				GetComponent<FjAnimation> ().movey = Time.deltaTime * 13.5f * y * 3.3f;
				gameObject.GetComponent<Animation> () ["beiji_tiao"].speed = 0.777f;

			} else if (gameObject.GetComponent<Animation> () ["beiji_tiao"].time > 0.1f && gameObject.GetComponent<Animation> () ["beiji_tiao"].time < 0.15f) {
				
				GetComponent<FjAnimation> ().movez = -Time.deltaTime * 1.5f * z * 3;
				GetComponent<FjAnimation> ().movey = Time.deltaTime * 10.5f * y * 3f;
				
				gameObject.GetComponent<Animation> () ["beiji_tiao"].speed = 0.6216f;

			}
		else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)  
	    {
			GetComponent<FjAnimation> ().movez = -Time.deltaTime * 1.5f * z *3;
			GetComponent<FjAnimation> ().movey = 0;

			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.1554f;

		} 
		else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)  
		{
			GetComponent<FjAnimation> ().movez = -Time.deltaTime * 1.5f * z *3;
			GetComponent<FjAnimation> ().movey = -Time.deltaTime * 1f * y * 3;

			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.1554f;

		} 
		else
		{
			// Clip time 0, or a time exactly on a boundary such as 0.05, also lands here, so those
			// calls take the sinking motion.
			GetComponent<FjAnimation> ().movez = -Time.deltaTime * 1.5f * z * 3;
			GetComponent<FjAnimation> ().movey = -Time.deltaTime * 3f * y * 3;

			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.1554f;
		}
		// On exit both moves are zeroed and FjAnimation goes to jumpdaiji; unlike hit6 and hit7,
		// this class's own state is left as hitfukong.
		if (gameObject.GetComponent<Animation> () ["beiji_tiao"].time > gameObject.GetComponent<Animation> () ["beiji_tiao"].length-0.1F-fps.ccyanchi)
		{
			GetComponent<FjAnimation> ().movez = 0;
			GetComponent<FjAnimation> ().movey = 0;
			gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.jumpdaiji;
		}
	}

	/// <summary>
	/// Plays beiji06 at a fixed speed of 1 and turns via FjAnimation.zhuan during the first 0.2 s.
	/// It applies a downward and backward move only in the first 0.1 s, then hands off to hit0 with
	/// FjAnimation in jumpdaiji near the end.
	/// </summary>
	private void hit6()
	{
		gameObject.GetComponent<Animation>().Play("beiji06");
		gameObject.GetComponent<Animation> () ["beiji06"].speed = 1;
		if (gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
		{
			GetComponent<FjAnimation>().zhuan();
		}
		if (gameObject.GetComponent<Animation>()["beiji06"].time > 0f && gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
		{
			GetComponent<FjAnimation>().movey = -Time.deltaTime * y * 3;
			GetComponent<FjAnimation>().movez = -Time.deltaTime * z * 0.8f * 3;
		}
		else
		{   
			GetComponent<FjAnimation> ().movey = 0;
			GetComponent<FjAnimation> ().movez = 0;
		}
		if (gameObject.GetComponent<Animation> () ["beiji06"].time > gameObject.GetComponent<Animation> () ["beiji06"].length-0.1F-fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.jumpdaiji;
		}
	}

	/// <summary>
	/// Identical to hit6 except that it uses the beiji07 clip.
	/// </summary>
	private void hit7()
	{
		gameObject.GetComponent<Animation>().Play("beiji07");
		gameObject.GetComponent<Animation> () ["beiji07"].speed = 1;
		if (gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
		{
			GetComponent<FjAnimation>().zhuan();
		}
		if (gameObject.GetComponent<Animation>()["beiji07"].time > 0f && gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
		{
			GetComponent<FjAnimation>().movey = -Time.deltaTime * y * 3;
			GetComponent<FjAnimation>().movez = -Time.deltaTime * z * 0.8f * 3;
		}
		else
		{   
			GetComponent<FjAnimation> ().movey = 0;
			GetComponent<FjAnimation> ().movez = 0;
		}
		if (gameObject.GetComponent<Animation> () ["beiji07"].time > gameObject.GetComponent<Animation> () ["beiji07"].length-0.1F-fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.jumpdaiji;
		}
	}

	/// <summary>
	/// Cross-fades to beijidaiji slowed to 0.1 and pulls movey down by 58 × deltaTime until the
	/// CharacterController reports grounded.
	/// </summary>
	private void hitxiapi()
	{
		gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
		gameObject.GetComponent<Animation> ().CrossFade("beijidaiji",0.2f);
		if (gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
		{
		GetComponent<FjAnimation>().zhuan();
		}
		// On landing it stores y = 0.2 and z = 1.8, shakes the main camera, spawns three effects
		// through dajitexiao, and switches to hitfukong. y and z must be set before the switch
		// because hitfukong scales its moves by them.
		if (GetComponent<CharacterController>().isGrounded == true)
		{
			this.y = 0.2f;
			this.z = 1.8f;
		GetComponent<FjAnimation>().movey = 0;
		// movez is set to a raw 1.8 here, not scaled by deltaTime like the other moves.
		GetComponent<FjAnimation>().movez = 1.8f;
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,3.5f,7);
		dajitexiao(texiao2,0,0,-5,1.5f);
			dajitexiao(xueji1,86,135,55,3.5f);
			dajitexiao(xueji2,178,135,55,3.5f);
		state = Hero_Hit.hitfukong;
		}
		else
		{
			GetComponent<FjAnimation>().movey = -Time.deltaTime * 58;
		}
	}

	/// <summary>
	/// Picks a clip by FjAttack.wuqinum (1, 2 or 5; any other value does nothing) and plays it at
	/// speed 1 for 0.2 s and 0.7 after that. It pushes movez by -7.2 × z × deltaTime for the first
	/// 0.1 s and, near the end, switches FjAttack to fangyu1 with FjAnimation in attack.
	/// </summary>
	private void fangyushouji()
	{
		if (gameObject.GetComponent<FjAttack>().wuqinum == 1) {
			
			gameObject.GetComponent<Animation>().Play("jianfangyuqingshouji");
			if (gameObject.GetComponent<Animation>()["jianfangyuqingshouji"].time < 0.2f)
			{
				GetComponent<FjAnimation>().zhuan();
				gameObject.GetComponent<Animation>()["jianfangyuqingshouji"].speed = 1;
			} 
			else 
			{
				gameObject.GetComponent<Animation>()["jianfangyuqingshouji"].speed = 0.7f;
			}
			GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
			if (gameObject.GetComponent<Animation>()["jianfangyuqingshouji"].time > 0f && gameObject.GetComponent<Animation>()["jianfangyuqingshouji"].time < 0.1f)
			{
				GetComponent<FjAnimation>().movez = -Time.deltaTime * z * 1.2f * 6;
			}
			else
			{
				GetComponent<FjAnimation> ().movez = 0;
			}
			// Only FjAnimation and FjAttack change here; this class's own state is not reset.
			if (gameObject.GetComponent<Animation> () ["jianfangyuqingshouji"].time > gameObject.GetComponent<Animation> () ["jianfangyuqingshouji"].length-0.1F-fps.ccyanchi)
			{
				gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
				gameObject.GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fangyu1;
			}

		} 
		else if (gameObject.GetComponent<FjAttack>().wuqinum == 2) {
			gameObject.GetComponent<Animation>().Play("qiangfangyuqingshouji");
			if (gameObject.GetComponent<Animation>()["qiangfangyuqingshouji"].time < 0.2f)
			{
				GetComponent<FjAnimation>().zhuan();
				gameObject.GetComponent<Animation>()["qiangfangyuqingshouji"].speed = 1;
			} 
			else 
			{
				gameObject.GetComponent<Animation>()["qiangfangyuqingshouji"].speed = 0.7f;
			}
			GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
			if (gameObject.GetComponent<Animation>()["qiangfangyuqingshouji"].time > 0f && gameObject.GetComponent<Animation>()["qiangfangyuqingshouji"].time < 0.1f)
			{
				GetComponent<FjAnimation>().movez = -Time.deltaTime * z * 1.2f * 6;
			}
			else
			{
				GetComponent<FjAnimation> ().movez = 0;
			}
			if (gameObject.GetComponent<Animation> () ["qiangfangyuqingshouji"].time > gameObject.GetComponent<Animation> () ["qiangfangyuqingshouji"].length-0.1F-fps.ccyanchi)
			{
				gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
				gameObject.GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fangyu1;
			}

		}
		else if (gameObject.GetComponent<FjAttack>().wuqinum == 5) {
			gameObject.GetComponent<Animation>().Play("shuangchi_fangyuqingshouji");
			if (gameObject.GetComponent<Animation>()["shuangchi_fangyuqingshouji"].time < 0.2f)
			{
				GetComponent<FjAnimation>().zhuan();
				gameObject.GetComponent<Animation>()["shuangchi_fangyuqingshouji"].speed = 1;
			} 
			else 
			{
				gameObject.GetComponent<Animation>()["shuangchi_fangyuqingshouji"].speed = 0.7f;
			}
			GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
			if (gameObject.GetComponent<Animation>()["shuangchi_fangyuqingshouji"].time > 0f && gameObject.GetComponent<Animation>()["shuangchi_fangyuqingshouji"].time < 0.1f)
			{
				GetComponent<FjAnimation>().movez = -Time.deltaTime * z * 1.2f * 6;
			}
			else
			{
				GetComponent<FjAnimation> ().movez = 0;
			}
			if (gameObject.GetComponent<Animation> () ["shuangchi_fangyuqingshouji"].time > gameObject.GetComponent<Animation> () ["shuangchi_fangyuqingshouji"].length-0.1F-fps.ccyanchi)
			{
				gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
				gameObject.GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fangyu1;
			}

		}

	}

	/// <summary>
	/// Reuses beiji03 with its own timing: speed 1, dropped to 0.2 between 0.25 and 0.45 s, a movez
	/// push of -7.2 × z × deltaTime for the first 0.2 s, and a return to hit0/idle near the end.
	/// Between 0.2 and 0.25 s the else branch keeps speed 1.
	/// </summary>
	private void fangyuzhongshouji()
	{
		gameObject.GetComponent<Animation>().Play("beiji03");
		if (gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
		{
			GetComponent<FjAnimation>().zhuan();
			gameObject.GetComponent<Animation>()["beiji03"].speed = 1;
		}
		else if (gameObject.GetComponent<Animation>()["beiji03"].time > 0.25f && gameObject.GetComponent<Animation>()["beiji03"].time < 0.45f) 
		{
			gameObject.GetComponent<Animation> () ["beiji03"].speed = 0.2f;
		}
		else 
		{
			gameObject.GetComponent<Animation>()["beiji03"].speed = 1;
		}
		GetComponent<FjAnimation>().movey = -Time.deltaTime * 5;
		if (gameObject.GetComponent<Animation>()["beiji03"].time > 0f && gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
		{
			GetComponent<FjAnimation>().movez = -Time.deltaTime * z * 1.2f * 6;
		}
		else
		{
			GetComponent<FjAnimation> ().movez = 0;
		}
		if (gameObject.GetComponent<Animation> () ["beiji03"].time > gameObject.GetComponent<Animation> () ["beiji03"].length-0.1F-fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Public entry point. If beiji10 is playing and under 1.4 s, it only rewinds that clip by 0.18
	/// s (1.0 becomes 0.82), lengthening it; otherwise it starts hit1 with beiji02 preset to 0.08
	/// s.
	/// </summary>
	public void Houzihit1()
	{
		if (gameObject.GetComponent<Animation> ().IsPlaying ("beiji10") == true && gameObject.GetComponent<Animation> () ["beiji10"].time < 1.4f)
		{
			gameObject.GetComponent<Animation> () ["beiji10"].time -= 0.18f;
		}
		else 
		{
			gameObject.GetComponent<FjAnimation> ().state = FjAnimation.Hero_State.hit;
			gameObject.GetComponent<Animation> () ["beiji02"].time = 0.08f;
			state = Hero_Hit.hit1;
			// dazhongtime becomes 0, or -1 when FjAnimation.target's name is "xiaohuaiqing_ai";
			// either way the dazhong branches in hit2, hit3 and hit10 stay off.
			dazhongtime = 0;
			if (gameObject.GetComponent<FjAnimation> ().target.gameObject.name == "xiaohuaiqing_ai")
			{
				dazhongtime = -1;
			}
			// The component test is true when Fj_lianwang exists. In a net game, hit_youhuatime is
			// set to 0.1, and the states are read after being changed just above, so the message
			// carries Hero_State hit and Hero_Hit hit1 together with (0, y, z).
			if (gameObject.GetComponent<Fj_lianwang> () && ralretix.NetMgr.isNetGame) {
				gameObject.GetComponent<Fj_lianwang> ().hit_youhuatime = 0.1f;

				int iHero_State = (int)gameObject.GetComponent<FjAnimation> ().state;
				int iHero_Attack = (int)gameObject.GetComponent<FjAttack> ().state;
				int iHero_Hit = (int)gameObject.GetComponent<FjHit> ().state;
				ralretix.NetMgr.Instance.Do_HitEnemy (gameObject, new ralretix.HeroState (iHero_State, iHero_Attack, iHero_Hit), new Vector3 (0, this.y, this.z));
			}
		}
	}

	/// <summary>
	/// Same as Houzihit1, but it starts hit2 with beiji01 preset to 0.08 s.
	/// </summary>
	public void Houzihit2()
	{
		if (gameObject.GetComponent<Animation> ().IsPlaying ("beiji10") == true && gameObject.GetComponent<Animation> () ["beiji10"].time < 1.4f)
		{
			gameObject.GetComponent<Animation> () ["beiji10"].time -= 0.18f;
		}
		else 
		{
			gameObject.GetComponent<FjAnimation> ().state = FjAnimation.Hero_State.hit;
			gameObject.GetComponent<Animation> () ["beiji01"].time = 0.08f;
			state = Hero_Hit.hit2;
			dazhongtime = 0;
			if (gameObject.GetComponent<FjAnimation> ().target.gameObject.name == "xiaohuaiqing_ai") {
				dazhongtime = -1;
			}
			if (gameObject.GetComponent<Fj_lianwang> () && ralretix.NetMgr.isNetGame) {
				gameObject.GetComponent<Fj_lianwang> ().hit_youhuatime = 0.1f;
				int iHero_State = (int)gameObject.GetComponent<FjAnimation> ().state;
				int iHero_Attack = (int)gameObject.GetComponent<FjAttack> ().state;
				int iHero_Hit = (int)gameObject.GetComponent<FjHit> ().state;
				ralretix.NetMgr.Instance.Do_HitEnemy (gameObject, new ralretix.HeroState (iHero_State, iHero_Attack, iHero_Hit), new Vector3 (0, this.y, this.z));
			}
		}
	}
}
