/*
 * Runs one step of the dual-blade attack moves: two combo follow-ups, a dodge, and a finisher.
 * Each method is meant to be called repeatedly while its move lasts, since it scales by
 * Time.deltaTime. Each call crossfades to its clip, then reads the clip's current time to pick
 * playback speed, the movex/movey/movez deltas handed to PersonAnimation_nan1, which weapon models
 * are visible, and the size and enabled state of the wuqi BoxCollider. The methods share
 * attackLock/attackLockjn, which they set on entry and clear near the clip's end, and the
 * dazhong/dazhongtime/dazhong_pz fields, which can nearly freeze a clip and keep the collider off.
 * Near the end of a clip each method sets state back to attack0 and moves PersonAnimation_nan1 to
 * a follow-up state.
 */
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour {
	/// <summary>
	/// Steps the shuangchi_kongzuhe2 clip; it returns control to jumpdaiji near the clip end, or to
	/// jumpluodi once grounded after 1.8 s of clip time.
	/// </summary>
	void shuangchi_kongzuhe2()
	{
		// Stores mode value 2 on zhuangtai for the object named "fj", otherwise on its
		// Person_lianwang_wanjia component; if it has neither, nothing is stored.
		if (gameObject.name=="fj")
		{
			zhuangtai.shuangchiqiehuan=2;
		}else if(gameObject.GetComponent<Person_lianwang_wanjia>())
		{
			gameObject.GetComponent<Person_lianwang_wanjia>().wanjia_shuangchiqiehuan=2;
		}
		// Both locks are set again on every call, so they only stay released once the time checks
		// near the end clear them.
		attackLock=true;
		attackLockjn=true;
		gameObject.GetComponent<Animation>().CrossFade("shuangchi_kongzuhe2",0.158f);
		// The near-freeze branch runs only for the object named "fj" while its caozuo_nan1
		// component is enabled; other objects never enter it.
		if(gameObject.GetComponent<caozuo_nan1>().enabled && gameObject.name=="fj")
		{
			// Worked example: with deltaTime 0.02 and ysbs, dundao equal to 1, each frozen call
			// adds 0.168, so calls one and two freeze (0 → 0.168 → 0.336) and call three clears
			// dazhong and plays on.
			if (dazhongtime>0.18f)
			{
				dazhong=false;
				dazhongtime=0;
			}
			if(dazhong )
			{
				// Speed 0.01 nearly stops the clip, so every time-based schedule below stays where
				// it was while frozen.
				gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].speed=0.01f;
				dazhongtime+=Time.deltaTime*2.8f*zhuangtai.ysbs*zhuangtai.dundao*3;
				GetComponent<PersonAnimation_nan1>().movez=0;
				GetComponent<PersonAnimation_nan1>().movey=0;
				// dazhong_pz keeps the hit-window code from turning the collider back on until
				// that window has ended.
				wuqi.GetComponent<BoxCollider>().enabled=false;
				wuqi.GetComponent<BoxCollider>().size=new Vector3(1,1,1);
				dazhong_pz=true;
				// Returning here skips the speed schedule, rotation, models and end checks for
				// this call.
				return;
			}
		}
		// Piecewise speed schedule, scaled by shijianzanting_shadan; at exactly 0.3, 0.35, 0.5 or
		// 0.6 no branch matches and the previous speed is kept.
		if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time<0.3f)
		{
			gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].speed=0.9f*zhuangtai.shijianzanting_shadan;
		}else if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time>0.3f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time<0.35f)
		{
			gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].speed=0.318f*zhuangtai.shijianzanting_shadan;
		}else if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time>0.35f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time<0.5f)
		{
			gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].speed=0.9f*zhuangtai.shijianzanting_shadan;
		}else if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time>0.5f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time<0.6f)
		{
			gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].speed=0.758f*zhuangtai.shijianzanting_shadan;
		}else if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time>0.6f)
		{
			gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].speed=1f*zhuangtai.shijianzanting_shadan;
		}
		if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time<0.15f)
		{
			// Turning toward the target only happens in the first 0.15 s of clip time.
			lookat();
		}
		// Clears pitch and roll on every call so only yaw remains.
		huanyuanjiaodu();
		// Vertical schedule: none until 0.45, a rise from 0.45 to 0.85, then descent after 0.95;
		// exact boundary times fall to the else branch, which yields zero.
		if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time<0.45f)
		{
				GetComponent<PersonAnimation_nan1>().movey=-Time.deltaTime*0f;
		}else if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time>0.45f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time<0.65f)
		{
				GetComponent<PersonAnimation_nan1>().movey=Time.deltaTime*5f;
		}else if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time>0.65f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time<0.85f)
		{
				GetComponent<PersonAnimation_nan1>().movey=Time.deltaTime*2f;
		}else if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time>0.85f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time<0.95f)
		{
				GetComponent<PersonAnimation_nan1>().movey=Time.deltaTime*0f;
		}else if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time>0.95f)
		{
				GetComponent<PersonAnimation_nan1>().movey=-Time.deltaTime*5f;
		}
		else
		{
			GetComponent<PersonAnimation_nan1>().movey=-Time.deltaTime*0f;
		}
		
		// Forward delta is scaled by the current clip speed, so slowed phases also slow movement;
		// at time 0.48 with speed 0.9, movez is -7.92 × deltaTime (−0.158 at deltaTime 0.02).
		if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time>0.45f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time<0.55f)
		{
				GetComponent<PersonAnimation_nan1>().movez=Time.deltaTime*-8.8f*gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].speed;
		}else if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time>0.55f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time<0.65f)
		{
				GetComponent<PersonAnimation_nan1>().movez=Time.deltaTime*-3.8f*gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].speed;
		}else if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time>0.65f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time<0.95f)
		{
				GetComponent<PersonAnimation_nan1>().movez=Time.deltaTime*-1.8f*gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].speed;
		}
		else
		{
			GetComponent<PersonAnimation_nan1>().movez=0;
		}
		
		// Worked example: with length 2.0 and ccyanchi 0, after clip time 1.9 the attack state
		// resets and the animation state becomes jumpdaiji; a larger ccyanchi ends it earlier.
		if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time>gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].length-0.1f-fps.ccyanchi)
		{
			state=Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.jumpdaiji;
		}
		
		if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time>gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].length-0.1f-fps.ccyanchi)
		{
			attackLock=false;
		}
		// attackLockjn clears 0.66 s before the end, well before attackLock.
		if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time>gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].length-0.66f-fps.ccyanchi)
		{
			attackLockjn=false;
		}
		// Until 0.45 s the two qing models show, then zhong alone; after 1 s zhong is hidden and
		// zhonghb shown, while the other models keep their last state.
		if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time<1f)
		{
			if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time<0.45f)
			{
				wuqishuangchiqing_model1.SetActive(true);
				wuqishuangchiqing_model2.SetActive(true);
				wuqishuangchiqinghb_model.SetActive(false);
				wuqishuangchizhong_model.SetActive(false);
				wuqishuangchizhonghb_model.SetActive(false);
			}else
			{
				wuqishuangchizhong_model.SetActive(true);
				wuqishuangchizhonghb_model.SetActive(false);
				wuqishuangchiqing_model1.SetActive(false);
				wuqishuangchiqing_model2.SetActive(false);
				wuqishuangchiqinghb_model.SetActive(false);
			}
		}else
		{
			wuqishuangchizhong_model.SetActive(false);
			wuqishuangchizhonghb_model.SetActive(true);
		}
		// The hit window runs from 0.4 to 0.55 s of clip time; outside it the collider is disabled
		// and shrunk to a unit box.
		if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time>0.4f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time<0.55f)
		{
			// A near-freeze earlier in this window leaves the collider off for the rest of it.
			if (!dazhong_pz)
			{
				wuqi.GetComponent<BoxCollider>().enabled=true;
			}
			// With PKboss set the collider stays a unit box even inside the window.
			if (!PKboss)
			{
				wuqi.GetComponent<BoxCollider>().size=new Vector3(3.5f,2.8f,7.8f);
			}
			else
			{
				wuqi.GetComponent<BoxCollider>().size=new Vector3(1,1,1);
			}
		}else
		{
			wuqi.GetComponent<BoxCollider>().enabled=false;
			wuqi.GetComponent<BoxCollider>().size=new Vector3(1,1,1);
			// Clearing dazhong_pz only outside the window means the block lasts just until the
			// current window ends.
			dazhong_pz=false;
		}
		// This runs after the end-of-clip check, so when both hold, jumpluodi overrides jumpdaiji.
		if (gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time>1.8f && GetComponent<CharacterController>().isGrounded)
		{
			state=Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.jumpluodi;
		}
	}
	/// <summary>
	/// Steps shuangchi_kongzuhe3 at a fixed speed with no near-freeze; it has three hit windows and
	/// a sideways movex sequence, and lands once grounded after 0.8 s.
	/// </summary>
	void shuangchi_kongzuhe3()
	{
		// state_yushe is reset to attack0 each call during the first 0.58 s.
		if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time<0.58f)
		{
			state_yushe=Hero_Attack_yushe.attack0;
		}
		if (gameObject.name=="fj")
		{
			zhuangtai.shuangchiqiehuan=1;
		}else if(gameObject.GetComponent<Person_lianwang_wanjia>())
		{
			gameObject.GetComponent<Person_lianwang_wanjia>().wanjia_shuangchiqiehuan=1;
		}
		attackLock=true;
		attackLockjn=true;
		gameObject.GetComponent<Animation>().CrossFade("shuangchi_kongzuhe3",0.158f);
		// Clearing dazhong each call means this move never enters a freeze.
		dazhong=false;
		// Speed is constant at 0.8 scaled by shijianzanting_shadan, unlike the schedule in
		// kongzuhe2.
		gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].speed=0.8f*zhuangtai.shijianzanting_shadan;
		if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time<0.1f)
		{
			lookat();
		}
		huanyuanjiaodu();
		// At exactly 0.58 neither branch matches and movey keeps its last value.
		if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time<0.58f)
		{
				GetComponent<PersonAnimation_nan1>().movey=-Time.deltaTime*0f;
		}else if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time>0.58f)
		{
			GetComponent<PersonAnimation_nan1>().movey=-Time.deltaTime*5f;
		}
		
		// Between 0.1 and 0.16 and between 0.6 and 0.7 the else branch zeroes forward movement.
		if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time>0f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time<0.1f)
		{
				GetComponent<PersonAnimation_nan1>().movez=Time.deltaTime*2.8f*gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].speed;
		}else if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time>0.16f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time<0.6f)
		{
				GetComponent<PersonAnimation_nan1>().movez=Time.deltaTime*11.8f*gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].speed*0.358f;
		}else if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time>0.7f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time<0.95f)
		{
				GetComponent<PersonAnimation_nan1>().movez=Time.deltaTime*1.8f*gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].speed;
		}
		else
		{
			GetComponent<PersonAnimation_nan1>().movez=0;
		}
		
		// Sideways delta swings left, right, then left again; at time 0.32 with speed 0.8 it is
		// 41.44 × deltaTime (0.829 at deltaTime 0.02).
		if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time>0.16f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time<0.24f)
		{
				GetComponent<PersonAnimation_nan1>().movex=Time.deltaTime*-25.8f*gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].speed;
		}else if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time>0.24f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time<0.3f)
		{
				GetComponent<PersonAnimation_nan1>().movex=Time.deltaTime*-11.8f*gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].speed;
		}else if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time>0.3f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time<0.38f)
		{
				GetComponent<PersonAnimation_nan1>().movex=Time.deltaTime*51.8f*gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].speed;
		}else if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time>0.38f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time<0.44f)
		{
				GetComponent<PersonAnimation_nan1>().movex=Time.deltaTime*21.8f*gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].speed;
		}else if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time>0.44f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time<0.5f)
		{
				GetComponent<PersonAnimation_nan1>().movex=Time.deltaTime*11.8f*gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].speed;
		}else if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time>0.5f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time<0.58f)
		{
				GetComponent<PersonAnimation_nan1>().movex=Time.deltaTime*-25.8f*gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].speed;
		}else if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time>0.58f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time<0.64f)
		{
				GetComponent<PersonAnimation_nan1>().movex=Time.deltaTime*-12.8f*gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].speed;
		}
		else if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time>0.64f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time<0.7f)
		{
				GetComponent<PersonAnimation_nan1>().movex=Time.deltaTime*-5.8f*gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].speed;
		}
		else
		{
			GetComponent<PersonAnimation_nan1>().movex=0;
		}

		if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time>gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].length-0.1f-fps.ccyanchi)
		{
			state=Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.jumpdaiji;
		}

		if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time>gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].length-0.1f-fps.ccyanchi)
		{
			attackLock=false;
		}
		// attackLockjn clears 0.8 s before the end, earlier than attackLock at 0.1 s.
		if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time>gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].length-0.8f-fps.ccyanchi)
		{
			attackLockjn=false;
		}
		// zhong shows for the first 0.2 s, then the two qing models; after 1.05 s qinghb replaces
		// them.
		if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time<1.05f)
		{
			if(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time<0.2f)
			{
				wuqishuangchiqing_model1.SetActive(false);
				wuqishuangchiqing_model2.SetActive(false);
				wuqishuangchiqinghb_model.SetActive(false);
				wuqishuangchizhong_model.SetActive(true);
				wuqishuangchizhonghb_model.SetActive(false);
			}else
			{
				wuqishuangchizhong_model.SetActive(false);
				wuqishuangchizhonghb_model.SetActive(false);
				wuqishuangchiqing_model1.SetActive(true);
				wuqishuangchiqing_model2.SetActive(true);
				wuqishuangchiqinghb_model.SetActive(false);
			}
		}else
		{
			wuqishuangchiqing_model1.SetActive(false);
			wuqishuangchiqing_model2.SetActive(false);
			wuqishuangchiqinghb_model.SetActive(true);
		}
		// Three separate hit windows; between them the else branch turns the collider off and
		// clears dazhong_pz.
		if((gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time>0.15f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time<0.26f)||
			(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time>0.3f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time<0.45f)||
			(gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time>0.5f&&gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time<0.65f)
			)
		{
			if (!dazhong_pz)
			{
				wuqi.GetComponent<BoxCollider>().enabled=true;
			}
            if (!PKboss)
            {
				// The depth here is 5.8, shorter than the 7.8 used in kongzuhe2.
				wuqi.GetComponent<BoxCollider>().size=new Vector3(3.5f,2.8f,5.8f);
            }
            else
            {
				wuqi.GetComponent<BoxCollider>().size=new Vector3(1,1,1);
            }
		}else
		{
			wuqi.GetComponent<BoxCollider>().enabled=false;
			wuqi.GetComponent<BoxCollider>().size=new Vector3(1,1,1);
			dazhong_pz=false;
		}
		// Grounded after 0.8 s switches to jumpluodi, overriding the jumpdaiji set above in the
		// same call.
		if (gameObject.GetComponent<Animation>()["shuangchi_kongzuhe3"].time>0.8f && GetComponent<CharacterController>().isGrounded)
		{
			state=Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.jumpluodi;
		}
	}
	/// <summary>
	/// Steps the quan_shanbi clip at a fixed speed, always applies a downward movey, and returns to
	/// idle at the clip end; it does not touch the collider or the mode value.
	/// </summary>
	void shuangchi_shanbi()
	{
		attackLock=true;
		attackLockjn=true;
		gameObject.GetComponent<Animation>().CrossFade("quan_shanbi",0.1f);
		gameObject.GetComponent<Animation>()["quan_shanbi"].speed=0.9f*zhuangtai.shijianzanting_shadan;
		// Turning is skipped while qiang_attack1suole is true, even in the first 0.15 s.
		if(gameObject.GetComponent<Animation>()["quan_shanbi"].time<0.15f && !qiang_attack1suole)
		{
			lookat();
		}
		huanyuanjiaodu();
		GetComponent<PersonAnimation_nan1>().movey=-Time.deltaTime*5f;
		
		if(gameObject.GetComponent<Animation>()["quan_shanbi"].time>0f&&gameObject.GetComponent<Animation>()["quan_shanbi"].time<0.1f)
		{
				// A short backward push in the first 0.1 s, then a small forward one from 0.33 to
				// 0.5 s.
				GetComponent<PersonAnimation_nan1>().movez=-Time.deltaTime*3.5f*gameObject.GetComponent<Animation>()["quan_shanbi"].speed;
		}else if(gameObject.GetComponent<Animation>()["quan_shanbi"].time>0.33f&&gameObject.GetComponent<Animation>()["quan_shanbi"].time<0.5f)
		{
				GetComponent<PersonAnimation_nan1>().movez=Time.deltaTime*2.5f*gameObject.GetComponent<Animation>()["quan_shanbi"].speed;
		}
		else
		{
			GetComponent<PersonAnimation_nan1>().movez=0;
		}
		
		// Ends 0.01 s plus ccyanchi before the clip length; attackLock clears at 0.08 and
		// attackLockjn at 0.2 before it.
		if(gameObject.GetComponent<Animation>()["quan_shanbi"].time>gameObject.GetComponent<Animation>()["quan_shanbi"].length-0.01f-fps.ccyanchi)
		{
			state=Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.idle;
		}
		
		if(gameObject.GetComponent<Animation>()["quan_shanbi"].time>gameObject.GetComponent<Animation>()["quan_shanbi"].length-0.08f-fps.ccyanchi)
		{
			attackLock=false;
		}
		if(gameObject.GetComponent<Animation>()["quan_shanbi"].time>gameObject.GetComponent<Animation>()["quan_shanbi"].length-0.2f-fps.ccyanchi)
		{
			attackLockjn=false;
		}
			// These model changes run on every call regardless of clip time.
			wuqishuangchiqing_model1.SetActive(false);
			wuqishuangchiqing_model2.SetActive(false);
			wuqishuangchiqinghb_model.SetActive(true);
	}
	/// <summary>
	/// Steps the shuangchi_qingbianxing clip with its own near-freeze and a single hit window from
	/// 0.25 to 0.4 s, then returns to idle.
	/// </summary>
	void shuangchi_zhongjie()
	{
		if (gameObject.name=="fj")
		{
			zhuangtai.shuangchiqiehuan=1;
		}else if(gameObject.GetComponent<Person_lianwang_wanjia>())
		{
			gameObject.GetComponent<Person_lianwang_wanjia>().wanjia_shuangchiqiehuan=1;
		}
		attackLock=true;
		attackLockjn=true;
		gameObject.GetComponent<Animation>().CrossFade("shuangchi_qingbianxing",0.158f);
		if(gameObject.GetComponent<caozuo_nan1>().enabled && gameObject.name=="fj")
		{
			// With the 0.1 threshold and 0.168 added per frozen call (deltaTime 0.02, multipliers
			// 1), only one call stays frozen before dazhong clears.
			if (dazhongtime>0.1f)
			{
				dazhong=false;
				dazhongtime=0;
			}
			if(dazhong )
			{
				gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].speed=0.01f;
				dazhongtime+=Time.deltaTime*2.8f*zhuangtai.ysbs*zhuangtai.dundao*3;
				GetComponent<PersonAnimation_nan1>().movez=0;
				// Unlike kongzuhe2, the character keeps falling while the clip is frozen.
				GetComponent<PersonAnimation_nan1>().movey=-Time.deltaTime*5f;
				wuqi.GetComponent<BoxCollider>().enabled=false;
				wuqi.GetComponent<BoxCollider>().size=new Vector3(1,1,1);
				dazhong_pz=true;
				return;
			}
		}
		// Slower start at 0.58 for the first 0.2 s, then 0.8, both scaled by
		// shijianzanting_shadan.
		if(gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time<0.2f)
		{
			gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].speed=0.58f*zhuangtai.shijianzanting_shadan;
		}else
		{
			gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].speed=0.8f*zhuangtai.shijianzanting_shadan;
		}
		if(gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time<0.2f)
		{
			lookat();
		}
		huanyuanjiaodu();
		{
				// Runs on every call that gets past the freeze check.
				GetComponent<PersonAnimation_nan1>().movey=-Time.deltaTime*5f;
		}
		// The main lunge is from 0.25 to 0.33 s; at speed 0.8 movez is 15.04 × deltaTime, and the
		// gap from 0.33 to 0.45 is zeroed.
		if(gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time>0.1f&&gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time<0.25f)
		{
				GetComponent<PersonAnimation_nan1>().movez=Time.deltaTime*1.2f*gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].speed;
		}else if(gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time>0.25f&&gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time<0.33f)
		{
				GetComponent<PersonAnimation_nan1>().movez=Time.deltaTime*18.8f*gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].speed;
		}else if(gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time>0.45f&&gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time<0.75f)
		{
				GetComponent<PersonAnimation_nan1>().movez=Time.deltaTime*2.2f*gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].speed;
		}
		else
		{
			GetComponent<PersonAnimation_nan1>().movez=0;
		}
		
		// Idle starts 0.38 s before the end, later than both locks, which clear at 0.788 and 0.88
		// s before the end.
		if(gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time>gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].length-0.38f-fps.ccyanchi)
		{
			state=Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.idle;
		}
		
		if(gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time>gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].length-0.788f-fps.ccyanchi)
		{
			attackLock=false;
		}
		if(gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time>gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].length-0.88f-fps.ccyanchi)
		{
			attackLockjn=false;
		}
		// Three stages before 0.88 s: zhonghb, then zhong, then the two qing models; afterwards
		// qinghb is shown.
		if(gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time<0.88f)
		{
			if(gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time<0.1f)
			{
				wuqishuangchiqing_model1.SetActive(false);
				wuqishuangchiqing_model2.SetActive(false);
				wuqishuangchiqinghb_model.SetActive(false);
				wuqishuangchizhong_model.SetActive(false);
				wuqishuangchizhonghb_model.SetActive(true);
			}else if(gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time<0.3f)
			{
				wuqishuangchiqing_model1.SetActive(false);
				wuqishuangchiqing_model2.SetActive(false);
				wuqishuangchiqinghb_model.SetActive(false);
				wuqishuangchizhong_model.SetActive(true);
				wuqishuangchizhonghb_model.SetActive(false);
			}else
			{
				wuqishuangchizhong_model.SetActive(false);
				wuqishuangchizhonghb_model.SetActive(false);
				wuqishuangchiqing_model1.SetActive(true);
				wuqishuangchiqing_model2.SetActive(true);
				wuqishuangchiqinghb_model.SetActive(false);
			}
		}else
		{
			wuqishuangchiqing_model1.SetActive(false);
			wuqishuangchiqing_model2.SetActive(false);
			wuqishuangchiqinghb_model.SetActive(true);
		}

		if(gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time>0.25f&&gameObject.GetComponent<Animation>()["shuangchi_qingbianxing"].time<0.4f)
		{
			if (!dazhong_pz)
			{
				wuqi.GetComponent<BoxCollider>().enabled=true;
			}
			if (!PKboss)
			{
				// This move uses a narrower and shorter box than the two combo steps.
				wuqi.GetComponent<BoxCollider>().size=new Vector3(2.5f,2.8f,4.58f);
			}
			else
			{
				wuqi.GetComponent<BoxCollider>().size=new Vector3(1,1,1);
			}
		}else
		{
			wuqi.GetComponent<BoxCollider>().enabled=false;
			wuqi.GetComponent<BoxCollider>().size=new Vector3(1,1,1);
			dazhong_pz=false;
		}
	}
	void Lookat_Target()
	{

	}

	/// <summary>
	/// Keeps only the world yaw, so the character stands upright whatever pitch or roll it had.
	/// </summary>
	void huanyuanjiaodu()
	{
		transform.eulerAngles=new Vector3(0,transform.eulerAngles.y,0);
	}

	/// <summary>
	/// Same as huanyuanjiaodu but in local space, relative to the parent.
	/// </summary>
	void huanyuanjiaodu_local()
	{
		transform.localEulerAngles=new Vector3(0,transform.localEulerAngles.y,0);
	}
}
