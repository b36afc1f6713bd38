/*
 * Each method plays one legacy Animation clip and reads that clip's time, measured back from its
 * length and shifted earlier by fps.ccyanchi, to release attackLock and attackLockjn and to end
 * the action by setting state to Hero_Attack.attack0 and the PersonAnimation_wanjia1 state to idle
 * or run. Every call first sets the locks to true and then clears them if the clip is past its
 * threshold, so a method only works when called again and again while its state is active. The
 * ladder methods hand off to each other through state and rewind the clip they lead into.
 * panduanluodi keeps its own airborne timer, and several methods swap shown and hidden weapon
 * models.
 */
using UnityEngine;
using InControl;

public partial class PersonAttack_wanjia1 : MonoBehaviour{
	
	/// <summary>
	/// attackLockjn is released 0.5 s before attackLock, and the state ends 0.1 s before the clip
	/// does. For a 3 s clip with ccyanchi 0, attackLockjn clears at 1.15 s, attackLock at 1.65 s
	/// and the state at 2.9 s. If the clip is shorter than 1.85 s plus ccyanchi, the threshold is
	/// negative, so attackLockjn is already false after the first call.
	/// </summary>
	private void dajian_attackzhong2(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade ("dajian_zhonggongji2", 0.2f);
		// The speed is reapplied on every call, so a change to shijianzanting_shadan or
		// dajian_speed affects the clip while it is still running.
		GetComponent<Animation>()["dajian_zhonggongji2"].speed = 1f     *zhuangtai.shijianzanting_shadan    *zhuangtai.dajian_speed;
		if(GetComponent<Animation>()["dajian_zhonggongji2"].time > GetComponent<Animation>()["dajian_zhonggongji2"].length - 0.1f-fps.ccyanchi){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if(GetComponent<Animation>()["dajian_zhonggongji2"].time > GetComponent<Animation>()["dajian_zhonggongji2"].length - 1.35f-fps.ccyanchi){
			attackLock = false;
		}
		if(GetComponent<Animation>()["dajian_zhonggongji2"].time > GetComponent<Animation>()["dajian_zhonggongji2"].length - 1.85f-fps.ccyanchi){
			attackLockjn = false;
		}
		
		// At time 0 (before the clip has advanced) and from 2.3 s on, the hb model is shown
		// instead of wuqidajian_model. The bounds are absolute seconds of clip time, not offsets
		// from the length.
		if(GetComponent<Animation>()["dajian_zhonggongji2"].time > 0f&&GetComponent<Animation>()["dajian_zhonggongji2"].time < 2.3f){
			wuqidajian_model.SetActive(true);
			wuqidajianhb_model.SetActive(false);
		}
		else{
			wuqidajian_model.SetActive(false);
			wuqidajianhb_model.SetActive(true);
		}
	}

	private void dajian_attackzhong3(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade ("dajian_zhonggongji3", 0.2f);
		// The clip plays 1.1 times faster than in dajian_attackzhong2, so the 0.99 s and 1.05 s
		// offsets pass in less real time.
		GetComponent<Animation>()["dajian_zhonggongji3"].speed = 1.1f     *zhuangtai.shijianzanting_shadan    *zhuangtai.dajian_speed;
		if(GetComponent<Animation>()["dajian_zhonggongji3"].time > GetComponent<Animation>()["dajian_zhonggongji3"].length - 0.1f-fps.ccyanchi){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if(GetComponent<Animation>()["dajian_zhonggongji3"].time > GetComponent<Animation>()["dajian_zhonggongji3"].length - 0.99f-fps.ccyanchi){
			attackLock = false;
		}
		if(GetComponent<Animation>()["dajian_zhonggongji3"].time > GetComponent<Animation>()["dajian_zhonggongji3"].length - 1.05f-fps.ccyanchi){
			attackLockjn = false;
		}
		
		if(GetComponent<Animation>()["dajian_zhonggongji3"].time > 0f&&GetComponent<Animation>()["dajian_zhonggongji3"].time < 2.85f){
			wuqidajian_model.SetActive(true);
			wuqidajianhb_model.SetActive(false);
		}
		else{
			wuqidajian_model.SetActive(false);
			wuqidajianhb_model.SetActive(true);
		}
	}
	
	/// <summary>
	/// This plays the dajian_kongzhonggongji2 clip, the same clip dajian_qishou uses, but at a
	/// constant speed with no dajian_speed factor. Its weapon window also opens only after 0.1 s.
	/// </summary>
	private void dajian_kongattackzhong1(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade ("dajian_kongzhonggongji2", 0.2f);
		GetComponent<Animation>()["dajian_kongzhonggongji2"].speed = 1f     *zhuangtai.shijianzanting_shadan;
		if(GetComponent<Animation>()["dajian_kongzhonggongji2"].time > GetComponent<Animation>()["dajian_kongzhonggongji2"].length - 0.1f-fps.ccyanchi){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if(GetComponent<Animation>()["dajian_kongzhonggongji2"].time > GetComponent<Animation>()["dajian_kongzhonggongji2"].length - 1.1f-fps.ccyanchi){
			attackLock = false;
		}
		if(GetComponent<Animation>()["dajian_kongzhonggongji2"].time > GetComponent<Animation>()["dajian_kongzhonggongji2"].length - 1.75f-fps.ccyanchi){
			attackLockjn = false;
		}
		
		if(GetComponent<Animation>()["dajian_kongzhonggongji2"].time > 0.1f&&GetComponent<Animation>()["dajian_kongzhonggongji2"].time < 2.58f){
			wuqidajian_model.SetActive(true);
			wuqidajianhb_model.SetActive(false);
		}
		else{
			wuqidajian_model.SetActive(false);
			wuqidajianhb_model.SetActive(true);
		}
	}
	
	private void luodi_big(){
		attackLock = true;
		attackLockjn = true;
		// Play is used instead of CrossFade and only while the clip is not already playing, so the
		// clip starts at once with no blend.
		if(!GetComponent<Animation>().IsPlaying("tiaoyue_zhongluodi")){
			GetComponent<Animation>().Play("tiaoyue_zhongluodi");
		}
		// At 1.58 times speed, the 1.15 s and 1.25 s offsets are clip seconds. In real time they
		// are about 0.73 s and 0.79 s before the end when shijianzanting_shadan is 1.
		GetComponent<Animation>()["tiaoyue_zhongluodi"].speed = 1.58f     *zhuangtai.shijianzanting_shadan;
		if(GetComponent<Animation>()["tiaoyue_zhongluodi"].time > GetComponent<Animation>()["tiaoyue_zhongluodi"].length - 0.1f-fps.ccyanchi){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if(GetComponent<Animation>()["tiaoyue_zhongluodi"].time > GetComponent<Animation>()["tiaoyue_zhongluodi"].length - 1.15f-fps.ccyanchi){
			attackLock = false;
		}
		if(GetComponent<Animation>()["tiaoyue_zhongluodi"].time > GetComponent<Animation>()["tiaoyue_zhongluodi"].length - 1.25f-fps.ccyanchi){
			attackLockjn = false;
		}
	}
	
	private void shiqu(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade ("shiqu", 0.2f);
		GetComponent<Animation>()["shiqu"].speed = 1f     *zhuangtai.shijianzanting_shadan;
		if(GetComponent<Animation>()["shiqu"].time > GetComponent<Animation>()["shiqu"].length - 0.1f-fps.ccyanchi){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		// Both locks clear at the same point, 0.25 s plus ccyanchi before the end, while the state
		// ends only 0.1 s before the end.
		if(GetComponent<Animation>()["shiqu"].time > GetComponent<Animation>()["shiqu"].length - 0.25f-fps.ccyanchi){
			attackLock = false;
		}
		if(GetComponent<Animation>()["shiqu"].time > GetComponent<Animation>()["shiqu"].length - 0.25f-fps.ccyanchi){
			attackLockjn = false;
		}
	}

	private void kaixiangzi(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade ("kaixiangzi", 0.1f);
		GetComponent<Animation>()["kaixiangzi"].speed = 1f     *zhuangtai.shijianzanting_shadan;
		if(GetComponent<Animation>()["kaixiangzi"].time > GetComponent<Animation>()["kaixiangzi"].length - 0.1f-fps.ccyanchi){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if(GetComponent<Animation>()["kaixiangzi"].time > GetComponent<Animation>()["kaixiangzi"].length - 0.25f-fps.ccyanchi){
			attackLock = false;
		}
		if(GetComponent<Animation>()["kaixiangzi"].time > GetComponent<Animation>()["kaixiangzi"].length - 0.25f-fps.ccyanchi){
			attackLockjn = false;
		}
	}
	
	private void shangtizi(){
		attackLock = true;
		attackLockjn = true;
		// No branch here sets the locks to false, so both stay true through the climb and the
		// ladder idle until the exit methods hand control back.
		GetComponent<Animation>().CrossFade ("daiji_shangtizi", 0.2f);
		GetComponent<Animation>()["daiji_shangtizi"].speed = 1f     *zhuangtai.shijianzanting_shadan;
		// The 0.01 s margin lets the clip play almost to its end before state changes to
		// tizidaiji1.
		if(GetComponent<Animation>()["daiji_shangtizi"].time > GetComponent<Animation>()["daiji_shangtizi"].length - 0.01f-fps.ccyanchi){
			state = Hero_Attack.tizidaiji1;
		}
		// All three weapons are switched to their alternate models every call, whatever
		// zhuangtai.fjwuqi holds.
		wuqi_model.SetActive(false);
		wuqijianqiao_model.SetActive(true);
		wuqiqiang_model.SetActive(false);
		wuqiqianghb_model.SetActive(true);
		wuqidajian_model.SetActive(false);
		wuqidajianhb_model.SetActive(true);
	}
	
	private void xiatizi(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade ("daiji_xiatizi", 0.2f);
		GetComponent<Animation>()["daiji_xiatizi"].speed = 1f     *zhuangtai.shijianzanting_shadan;
		if(GetComponent<Animation>()["daiji_xiatizi"].time > GetComponent<Animation>()["daiji_xiatizi"].length - 0.01f-fps.ccyanchi){
			state = Hero_Attack.tizidaiji1;
		}
		wuqi_model.SetActive(false);
		wuqijianqiao_model.SetActive(true);
		wuqiqiang_model.SetActive(false);
		wuqiqianghb_model.SetActive(true);
		wuqidajian_model.SetActive(false);
		wuqidajianhb_model.SetActive(true);
	}

	private void shangtizi_over(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade ("shangtizi_over", 0.2f);
		GetComponent<Animation>()["shangtizi_over"].speed = 1f     *zhuangtai.shijianzanting_shadan;
		// The exit sets state to attack0 but never clears attackLock or attackLockjn. The 0.58 s
		// offset ends this state well before the clip does, unlike the 0.18 s in xiatizi_over.
		if(GetComponent<Animation>()["shangtizi_over"].time > GetComponent<Animation>()["shangtizi_over"].length - 0.58f-fps.ccyanchi){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
	}
	
	private void xiatizi_over(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade ("xiatizi_over", 0.2f);
		GetComponent<Animation>()["xiatizi_over"].speed = 1f     *zhuangtai.shijianzanting_shadan;
		if(GetComponent<Animation>()["xiatizi_over"].time > GetComponent<Animation>()["xiatizi_over"].length - 0.18f-fps.ccyanchi){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
	}
	
	private void shangtizi_loop(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade ("shangtizi_loop", 0.2f);
		// patizi_speed scales all four climb loops, so it sets how fast each rung cycle finishes
		// and hands off to the next idle pose.
		GetComponent<Animation>()["shangtizi_loop"].speed = 1f     *zhuangtai.shijianzanting_shadan    *patizi_speed;
		if(GetComponent<Animation>()["shangtizi_loop"].time > GetComponent<Animation>()["shangtizi_loop"].length - 0.055f-fps.ccyanchi){
			// Upward climbing alternates between pose states. shangtizi_loop ends in tizidaiji2
			// and shangtizi_loop2 ends in tizidaiji1. Each rewinds the target clip to 0 so the
			// idle starts from its beginning.
			state = Hero_Attack.tizidaiji2;
			// Without the rewind, the target clip could still hold a time past its length minus
			// 0.01 s from an earlier visit. tizidaiji2 would then jump straight back to 0 only
			// after one more call.
			GetComponent<Animation>()["tizidaiji2"].time = 0;
		}
	}

	private void shangtizi_loop2(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade ("shangtizi_loop2", 0.2f);
		GetComponent<Animation>()["shangtizi_loop2"].speed = 1f     *zhuangtai.shijianzanting_shadan    *patizi_speed;
		if(GetComponent<Animation>()["shangtizi_loop2"].time > GetComponent<Animation>()["shangtizi_loop2"].length - 0.055f-fps.ccyanchi){
			state = Hero_Attack.tizidaiji1;
			GetComponent<Animation>()["tizidaiji1"].time = 0;
		}
	}
	
	private void xiatizi_loop(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade ("xiatizi_loop", 0.2f);
		GetComponent<Animation>()["xiatizi_loop"].speed = 1f     *zhuangtai.shijianzanting_shadan    *patizi_speed;
		// Downward climbing uses the same alternation as upward climbing, so either direction can
		// start from either idle pose.
		if(GetComponent<Animation>()["xiatizi_loop"].time > GetComponent<Animation>()["xiatizi_loop"].length - 0.055f-fps.ccyanchi){
			state = Hero_Attack.tizidaiji2;
			GetComponent<Animation>()["tizidaiji2"].time = 0;
		}
	}
	
	private void xiatizi_loop2(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade ("xiatizi_loop2", 0.2f);
		GetComponent<Animation>()["xiatizi_loop2"].speed = 1f     *zhuangtai.shijianzanting_shadan    *patizi_speed;
		if(GetComponent<Animation>()["xiatizi_loop2"].time > GetComponent<Animation>()["xiatizi_loop2"].length - 0.055f-fps.ccyanchi){
			state = Hero_Attack.tizidaiji1;
			GetComponent<Animation>()["tizidaiji1"].time = 0;
		}
	}
	
	private void tizidaiji1(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade ("tizidaiji1", 0.2f);
		GetComponent<Animation>()["tizidaiji1"].speed = 1f     *zhuangtai.shijianzanting_shadan;
		// This state has no exit here. It rewinds its own clip to 0 just before the end, so it
		// loops until other code changes state.
		if(GetComponent<Animation>()["tizidaiji1"].time > GetComponent<Animation>()["tizidaiji1"].length - 0.01f-fps.ccyanchi){
			GetComponent<Animation>()["tizidaiji1"].time = 0;
		}
	}

	private void tizidaiji2(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade ("tizidaiji2", 0.2f);
		GetComponent<Animation>()["tizidaiji2"].speed = 1f     *zhuangtai.shijianzanting_shadan;
		if(GetComponent<Animation>()["tizidaiji2"].time > GetComponent<Animation>()["tizidaiji2"].length - 0.01f-fps.ccyanchi){
			GetComponent<Animation>()["tizidaiji2"].time = 0;
		}
	}
	
	private void zhuanshen(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade ("paozhuanshen", 0.2f);
		// Both branches set the same speed, 0.9 times shijianzanting_shadan, so the 0.18 s test
		// has no effect on the result.
		if(GetComponent<Animation>()["paozhuanshen"].time > 0.18f){
			GetComponent<Animation>()["paozhuanshen"].speed = 1f     *zhuangtai.shijianzanting_shadan    *0.9f;
		}
		else{
			GetComponent<Animation>()["paozhuanshen"].speed = 1f     *zhuangtai.shijianzanting_shadan    *0.9f;
		}
		// This action ends in the run state rather than idle, and attackLock clears at the same
		// moment the state ends.
		if(GetComponent<Animation>()["paozhuanshen"].time > GetComponent<Animation>()["paozhuanshen"].length - 0.06f-fps.ccyanchi){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.run;
		}
		if(GetComponent<Animation>()["paozhuanshen"].time > GetComponent<Animation>()["paozhuanshen"].length - 0.06f-fps.ccyanchi){
			attackLock = false;
		}
		if(GetComponent<Animation>()["paozhuanshen"].time > GetComponent<Animation>()["paozhuanshen"].length - 0.12f-fps.ccyanchi){
			attackLockjn = false;
		}
	}
	
	private void jiting(){
		attackLock = true;
		// Only attackLock is held. attackLockjn is cleared unconditionally on every call, so the
		// other lock stays free during this stop.
		GetComponent<Animation>().CrossFade ("paoting", 0.15f);
		GetComponent<Animation>()["paoting"].speed = 0.99f     *zhuangtai.shijianzanting_shadan;
		if(GetComponent<Animation>()["paoting"].time > GetComponent<Animation>()["paoting"].length - 0.03f-fps.ccyanchi){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if(GetComponent<Animation>()["paoting"].time > GetComponent<Animation>()["paoting"].length - 0.3f-fps.ccyanchi){
			attackLock = false;
		}
		attackLockjn = false;
	}

	private void miss_jiting(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade ("paobu_jiting", 0.2f);
		GetComponent<Animation>()["paobu_jiting"].speed = 0.92f     *zhuangtai.shijianzanting_shadan;
		// There is no fixed margin here, so the state ends only when the clip time is within
		// ccyanchi of its length. If ccyanchi is 0, the clip must run past its full length.
		if(GetComponent<Animation>()["paobu_jiting"].time > GetComponent<Animation>()["paobu_jiting"].length - fps.ccyanchi){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if(GetComponent<Animation>()["paobu_jiting"].time > GetComponent<Animation>()["paobu_jiting"].length - 0.35f-fps.ccyanchi){
			attackLock = false;
		}
		if(GetComponent<Animation>()["paobu_jiting"].time > GetComponent<Animation>()["paobu_jiting"].length - 0.55f-fps.ccyanchi){
			attackLockjn = false;
		}
	}
	
	/// <summary>
	/// kongtimepd counts unbroken time off the ground and resets to 0 on any grounded frame. It
	/// takes more than 0.12 s in the air to switch to jumpdaiji. At a steady 60 fps (deltaTime ≈
	/// 0.0167 s), that is 8 calls in a row, since 7 × 0.0167 ≈ 0.117 s.
	/// </summary>
	private void panduanluodi(){
		if(!GetComponent<CharacterController>().isGrounded){
			kongtimepd += Time.deltaTime;
		}
		else{
			kongtimepd = 0f;
		}
		// The method never touches the locks or any clip. It only forces the state change once the
		// timer passes the threshold.
		if(kongtimepd > 0.12f){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
		}
	}
	
	private void dajian_qishou(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade ("dajian_kongzhonggongji2", 0.2f);
		// The speed is split by clip time: 1.15 before 0.5 s, 1.35 strictly between 0.5 s and 1.2
		// s, and 1.15 after that. At exactly 0.5 s, the else branch gives 1.15.
		if(GetComponent<Animation>()["dajian_kongzhonggongji2"].time < 0.5f){
			GetComponent<Animation>()["dajian_kongzhonggongji2"].speed = 1.15f     *zhuangtai.shijianzanting_shadan;
		}
		else if(GetComponent<Animation>()["dajian_kongzhonggongji2"].time > 0.5f&&GetComponent<Animation>()["dajian_kongzhonggongji2"].time < 1.2f){
			GetComponent<Animation>()["dajian_kongzhonggongji2"].speed = 1.35f     *zhuangtai.shijianzanting_shadan;
		}
		else{
			GetComponent<Animation>()["dajian_kongzhonggongji2"].speed = 1.15f     *zhuangtai.shijianzanting_shadan;
		}
		if(GetComponent<Animation>()["dajian_kongzhonggongji2"].time > GetComponent<Animation>()["dajian_kongzhonggongji2"].length - 0.1f-fps.ccyanchi){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if(GetComponent<Animation>()["dajian_kongzhonggongji2"].time > GetComponent<Animation>()["dajian_kongzhonggongji2"].length - 1.25f-fps.ccyanchi){
			attackLock = false;
		}
		// The 2.05 s offset releases attackLockjn 0.8 s of clip time before attackLock, which is
		// earlier than in dajian_kongattackzhong1 with the same clip.
		if(GetComponent<Animation>()["dajian_kongzhonggongji2"].time > GetComponent<Animation>()["dajian_kongzhonggongji2"].length - 2.05f-fps.ccyanchi){
			attackLockjn = false;
		}
		
		if(GetComponent<Animation>()["dajian_kongzhonggongji2"].time > 0.1f&&GetComponent<Animation>()["dajian_kongzhonggongji2"].time < 2.58f){
			wuqidajian_model.SetActive(true);
			wuqidajianhb_model.SetActive(false);
		}
		else{
			wuqidajian_model.SetActive(false);
			wuqidajianhb_model.SetActive(true);
		}
	}
	
	private void dajian_zhongduangongji1(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade ("dajian_zhongduangongji1", 0.2f);
		GetComponent<Animation>()["dajian_zhongduangongji1"].speed = 1.15f     *zhuangtai.shijianzanting_shadan;
		// dajianzuhepd1 is forced to false on every call during the first 0.45 s of clip time.
		// After that, this method leaves it as it is.
		if(GetComponent<Animation>()["dajian_zhongduangongji1"].time < 0.45f){
			dajianzuhepd1 = false;
		}
		if(GetComponent<Animation>()["dajian_zhongduangongji1"].time > GetComponent<Animation>()["dajian_zhongduangongji1"].length - 0.1f-fps.ccyanchi){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if(GetComponent<Animation>()["dajian_zhongduangongji1"].time > GetComponent<Animation>()["dajian_zhongduangongji1"].length - 0.98f-fps.ccyanchi){
			attackLock = false;
		}
		// When sanduanfangfan is 2, attackLockjn clears at length − 1.85 s instead of length − 1.6
		// s, which is 0.25 s of clip time sooner. dajian_zhongduangongji2 applies the same rule
		// when the value is 3.
		if(sanduanfangfan == 2){
			if(GetComponent<Animation>()["dajian_zhongduangongji1"].time > GetComponent<Animation>()["dajian_zhongduangongji1"].length - 1.85f-fps.ccyanchi){
				attackLockjn = false;
			}
		}
		else if(GetComponent<Animation>()["dajian_zhongduangongji1"].time > GetComponent<Animation>()["dajian_zhongduangongji1"].length - 1.6f-fps.ccyanchi){
			attackLockjn = false;
		}
		
		if(GetComponent<Animation>()["dajian_zhongduangongji1"].time > 0f&&GetComponent<Animation>()["dajian_zhongduangongji1"].time < 2.2f){
			wuqidajian_model.SetActive(true);
			wuqidajianhb_model.SetActive(false);
		}
		else{
			wuqidajian_model.SetActive(false);
			wuqidajianhb_model.SetActive(true);
		}
	}
	
	private void dajian_zhongduangongji2(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade ("dajian_zhongduangongji2", 0.2f);
		GetComponent<Animation>()["dajian_zhongduangongji2"].speed = 1.1f     *zhuangtai.shijianzanting_shadan;
		if(GetComponent<Animation>()["dajian_zhongduangongji2"].time > GetComponent<Animation>()["dajian_zhongduangongji2"].length - 0.1f-fps.ccyanchi){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		if(GetComponent<Animation>()["dajian_zhongduangongji2"].time > GetComponent<Animation>()["dajian_zhongduangongji2"].length - 0.98f-fps.ccyanchi){
			attackLock = false;
		}
		if(sanduanfangfan == 3){
			if(GetComponent<Animation>()["dajian_zhongduangongji2"].time > GetComponent<Animation>()["dajian_zhongduangongji2"].length - 1.85f-fps.ccyanchi){
				attackLockjn = false;
			}
		}
		else if(GetComponent<Animation>()["dajian_zhongduangongji2"].time > GetComponent<Animation>()["dajian_zhongduangongji2"].length - 1.6f-fps.ccyanchi){
			attackLockjn = false;
		}
		
		if(GetComponent<Animation>()["dajian_zhongduangongji2"].time > 0f&&GetComponent<Animation>()["dajian_zhongduangongji2"].time < 2.08f){
			wuqidajian_model.SetActive(true);
			wuqidajianhb_model.SetActive(false);
		}
		else{
			wuqidajian_model.SetActive(false);
			wuqidajianhb_model.SetActive(true);
		}
	}
	
	private void zhouyin_baozou(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade ("zhouyin_fenshen", 0.2f);
		// The speed is a fixed 1 and ignores shijianzanting_shadan, so this clip keeps its pace
		// whatever that factor is.
		GetComponent<Animation>()["zhouyin_fenshen"].speed = 1f;
		// Both locks are also cleared here, but the checks 0.15 s and 0.3 s before the end have
		// already cleared them by then.
		if(GetComponent<Animation>()["zhouyin_fenshen"].time > GetComponent<Animation>()["zhouyin_fenshen"].length - 0.1f-fps.ccyanchi){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
			attackLock = false;
			attackLockjn = false;
		}
		if(GetComponent<Animation>()["zhouyin_fenshen"].time > GetComponent<Animation>()["zhouyin_fenshen"].length - 0.15f-fps.ccyanchi){
			attackLock = false;
		}
		if(GetComponent<Animation>()["zhouyin_fenshen"].time > GetComponent<Animation>()["zhouyin_fenshen"].length - 0.3f-fps.ccyanchi){
			attackLockjn = false;
		}
		
		if(GetComponent<Animation>()["zhouyin_fenshen"].time > 0.45f){
			// hundunpd works as a one-shot guard. The setup runs once, when clip time first passes
			// 0.45 s, and repeats only after other code sets hundunpd back to 0.
			if(hundunpd == 0){
				hundun.SetActive(true);
				hundunpd = 1;
				hundunstarttime = -0.1f;
				hunduntouming = 0f;
				hunduntouming1 = 0f;
				hunduntexiao1.GetComponent<ParticleSystem>().Play();
				hunduntexiao2.GetComponent<ParticleSystem>().Play();
				hundunlight.SetActive(true);
			}
			// While clip time is past 0.45 s, any hundunstarttime above 1 is pulled back to 0.9,
			// which keeps it in that range for the rest of the clip.
			if(hundunstarttime > 1f){
				hundunstarttime = 0.9f;
			}
		}
		
		// The weapon BoxCollider is disabled on every call and never re-enabled here. Only the
		// model that matches zhuangtai.fjwuqi (1, 2 or 3) is swapped; any other value leaves the
		// models unchanged.
		wuqi.GetComponent<BoxCollider>().enabled = false;
		if(zhuangtai.fjwuqi == 1){
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}
		else if(zhuangtai.fjwuqi == 2){
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}
		else if(zhuangtai.fjwuqi == 3){
			wuqidajian_model.SetActive(false);
			wuqidajianhb_model.SetActive(true);
		}
	}
}
