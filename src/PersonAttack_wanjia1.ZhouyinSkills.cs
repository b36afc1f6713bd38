/*
 * Runs one skill or basic attack of a player character per call: each method cross-fades to one
 * animation clip, sets its playback speed from the clip's current time, and compares that time
 * with thresholds counted back from the clip's end. Those thresholds first release attackLock and
 * attackLockjn, then return state to attack0 and the PersonAnimation_wanjia1 state to idle. Every
 * call first raises both locks and only the threshold checks lower them, so a lock opens only on a
 * call made after its threshold has passed. All zhouyin methods also start the hundun effect once
 * past a set clip time, guarded by hundunpd, and all skill methods turn off the weapon's
 * BoxCollider and swap the weapon model chosen by zhuangtai.fjwuqi. The quan_attack methods skip
 * the effect and weapon steps and scale speed by zhuangtai.shijianzanting_shadan.
 */
using UnityEngine;

public partial class PersonAttack_wanjia1:MonoBehaviour{
	//------------------------------------------------- 周胤（技能）
	// 周胤========================================>>> 重击
	private void zhouyin_zhongji(){
		// Both locks are raised at the top of every call and can only be lowered below, so after
		// each call their values depend only on the current clip time.
		attackLock = true;
		attackLockjn = true;
		
		gameObject.GetComponent<Animation>().CrossFade("zhouyin_baozou",0.2f);
		// For the first 1.2 clip seconds the clip plays at 1.2x, then at normal speed, so that
		// fast opening takes 1.2 / 1.2 = 1.0 second of scaled time.
		if (gameObject.GetComponent<Animation>()["zhouyin_baozou"].time < 1.2) {
			gameObject.GetComponent<Animation>()["zhouyin_baozou"].speed = 1.2f;
		}else{
			gameObject.GetComponent<Animation>()["zhouyin_baozou"].speed = 1f;
		}
		
		// Within 0.1 clip seconds of the end, less fps.ccyanchi, the skill finishes: state returns
		// to attack0, the animation component to idle, and both locks open; with a 2.0-second clip
		// and ccyanchi 0 this happens once time passes 1.9.
		if (gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > gameObject.GetComponent<Animation>()["zhouyin_baozou"].length-0.1f-fps.ccyanchi) {
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
			attackLock = false;
			attackLockjn = false;
		}
		
		// attackLock opens 1.25 seconds before the end and attackLockjn 1.5 seconds before, so
		// attackLockjn opens first; with a 2.0-second clip and ccyanchi 0 they open after 0.75 and
		// 0.5.
		if (gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > gameObject.GetComponent<Animation>()["zhouyin_baozou"].length-1.25f-fps.ccyanchi) {
			attackLock = false;
		}
		
		// fps.ccyanchi is subtracted from every threshold, so a larger value moves each release
		// and the finish earlier by that much clip time; for a clip shorter than the offset the
		// threshold is below zero and the lock opens as soon as time is above it.
		if (gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > gameObject.GetComponent<Animation>()["zhouyin_baozou"].length-1.5f-fps.ccyanchi) {
			attackLockjn = false;
		}
		
		
		// Past 0.45 clip seconds the hundun effect starts once: hundunpd going from 0 to 1 keeps
		// this block from running again, and no method here sets it back to 0, so the effect
		// restarts only when hundunpd is 0 again.
		if (gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > 0.45f) {
			if(hundunpd == 0){
				hundun.SetActive(true);
				hundunpd = 1;
				// hundunstarttime starts from -0.1 and hunduntouming and hunduntouming1 from 0
				// each time the effect is started.
				hundunstarttime = -0.1f;
				hunduntouming = 0;
				hunduntouming1 = 0;
				// The two particle systems are started only inside this one-time block, so later
				// calls do not restart them.
				hunduntexiao1.GetComponent<ParticleSystem>().Play();
				hunduntexiao2.GetComponent<ParticleSystem>().Play();
				hundunlight.SetActive(true);
			}
			// While clip time stays past 0.45, a hundunstarttime above 1 is pulled back to 0.9, so
			// after each such call it is at most 1.
			if(hundunstarttime > 1){
				hundunstarttime = 0.9f;
			}
		}
		
		
		// The weapon collider is turned off on every call and nothing in these methods turns it
		// back on.
		wuqi.GetComponent<BoxCollider>().enabled = false;
		
		//武器
		if(zhuangtai.fjwuqi == 1){
			// fjwuqi values 1, 2 and 3 each hide one weapon model and show its paired model; any
			// other value leaves every model as it is, and repeating the SetActive calls on later
			// frames changes nothing.
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}else if(zhuangtai.fjwuqi == 2){
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}else if(zhuangtai.fjwuqi == 3){
			wuqidajian_model.SetActive(false);
			wuqidajianhb_model.SetActive(true);
		}
	}
	
	// 周胤========================================>>> 破幕
	private void zhouyin_pomu(){
		// Same steps as zhouyin_zhongji on the zhouyin_fenshen clip, with the same 1.2x opening,
		// the 1.25 and 1.5 lock offsets and the 0.45 effect start.
		attackLock = true;
		attackLockjn = true;
		
		gameObject.GetComponent<Animation>().CrossFade("zhouyin_fenshen",0.2f);
		if (gameObject.GetComponent<Animation>()["zhouyin_fenshen"].time < 1.2) {
			gameObject.GetComponent<Animation>()["zhouyin_fenshen"].speed = 1.2f;
		}else{
			gameObject.GetComponent<Animation>()["zhouyin_fenshen"].speed = 1f;
		}
		
		if (gameObject.GetComponent<Animation>()["zhouyin_fenshen"].time > gameObject.GetComponent<Animation>()["zhouyin_fenshen"].length-0.1f-fps.ccyanchi) {
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
			attackLock = false;
			attackLockjn = false;
		}
		
		if (gameObject.GetComponent<Animation>()["zhouyin_fenshen"].time > gameObject.GetComponent<Animation>()["zhouyin_fenshen"].length-1.25f-fps.ccyanchi) {
			attackLock = false;
		}
		
		if (gameObject.GetComponent<Animation>()["zhouyin_fenshen"].time > gameObject.GetComponent<Animation>()["zhouyin_fenshen"].length-1.5f-fps.ccyanchi) {
			attackLockjn = false;
		}
		
		
		if (gameObject.GetComponent<Animation>()["zhouyin_fenshen"].time > 0.45f) {
			if(hundunpd == 0){
				hundun.SetActive(true);
				hundunpd = 1;
				hundunstarttime = -0.1f;
				hunduntouming = 0;
				hunduntouming1 = 0;
				hunduntexiao1.GetComponent<ParticleSystem>().Play();
				hunduntexiao2.GetComponent<ParticleSystem>().Play();
				hundunlight.SetActive(true);
			}
			if(hundunstarttime > 1){
				hundunstarttime = 0.9f;
			}
		}
		
		wuqi.GetComponent<BoxCollider>().enabled = false;
		//武器
		if(zhuangtai.fjwuqi == 1){
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}else if(zhuangtai.fjwuqi == 2){
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}else if(zhuangtai.fjwuqi == 3){
			wuqidajian_model.SetActive(false);
			wuqidajianhb_model.SetActive(true);
		}
	}
	// 周胤========================================>>> 极光
	private void zhouyin_jiguang(){
		attackLock = true;
		attackLockjn = true;
		
		gameObject.GetComponent<Animation>().CrossFade("zhouyin_zhanting",0.2f);
		// Between 0.6 and 1.2 clip seconds the clip slows to 0.4x, so those 0.6 clip seconds take
		// 0.6 / 0.4 = 1.5 seconds; outside that span, including exactly 0.6 and 1.2, it runs at
		// normal speed.
		if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > 0.6f && gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time < 1.2f) {
			gameObject.GetComponent<Animation>()["zhouyin_zhanting"].speed = 0.4f;
		}else{
			gameObject.GetComponent<Animation>()["zhouyin_zhanting"].speed = 1f;
		}
		
		if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length-0.1f-fps.ccyanchi) {
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
			attackLock = false;
			attackLockjn = false;
		}
		
		// The shorter 0.25 and 0.5 offsets open the locks closer to the end: for a 3.0-second clip
		// and ccyanchi 0, attackLockjn opens past 2.5, attackLock past 2.75 and the skill ends
		// past 2.9.
		if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length-0.25f-fps.ccyanchi) {
			attackLock = false;
		}
		
		if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length-0.5f-fps.ccyanchi) {
			attackLockjn = false;
		}
		
		
		// The effect can start only between 1.05 and 1.35 clip seconds, inside the slowed span,
		// and the hundunstarttime clamp applies only in that span too.
		if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > 1.05f && gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time < 1.35f) {
			if(hundunpd == 0){
				hundun.SetActive(true);
				hundunpd = 1;
				hundunstarttime = -0.1f;
				hunduntouming = 0;
				hunduntouming1 = 0;
				hunduntexiao1.GetComponent<ParticleSystem>().Play();
				hunduntexiao2.GetComponent<ParticleSystem>().Play();
				hundunlight.SetActive(true);
			}
			if(hundunstarttime > 1){
				hundunstarttime = 0.9f;
			}
		}
		
		wuqi.GetComponent<BoxCollider>().enabled = false;
		//武器
		if(zhuangtai.fjwuqi == 1){
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}else if(zhuangtai.fjwuqi == 2){
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}else if(zhuangtai.fjwuqi == 3){
			wuqidajian_model.SetActive(false);
			wuqidajianhb_model.SetActive(true);
		}
	}
	
	// 周胤========================================>>> 运势（气场）
	private void zhouyin_yunshi(){
		// Uses the zhouyin_baozou clip like zhouyin_zhongji but at a constant speed of 1 and with
		// 0.25 and 0.5 lock offsets.
		attackLock = true;
		attackLockjn = true;
		
		gameObject.GetComponent<Animation>().CrossFade("zhouyin_baozou",0.2f);
		gameObject.GetComponent<Animation>()["zhouyin_baozou"].speed = 1f;
		
		if (gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > gameObject.GetComponent<Animation>()["zhouyin_baozou"].length-0.1f-fps.ccyanchi) {
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
			attackLock = false;
			attackLockjn = false;
		}
		
		if (gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > gameObject.GetComponent<Animation>()["zhouyin_baozou"].length-0.25f-fps.ccyanchi) {
			attackLock = false;
		}
		
		if (gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > gameObject.GetComponent<Animation>()["zhouyin_baozou"].length-0.5f-fps.ccyanchi) {
			attackLockjn = false;
		}
		
		
		if (gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > 0.45f) {
			if(hundunpd == 0){
				hundun.SetActive(true);
				hundunpd = 1;
				hundunstarttime = -0.1f;
				hunduntouming = 0;
				hunduntouming1 = 0;
				hunduntexiao1.GetComponent<ParticleSystem>().Play();
				hunduntexiao2.GetComponent<ParticleSystem>().Play();
				hundunlight.SetActive(true);
			}
			if(hundunstarttime > 1){
				hundunstarttime = 0.9f;
			}
		}
		
		wuqi.GetComponent<BoxCollider>().enabled = false;
		//武器
		if(zhuangtai.fjwuqi == 1){
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}else if(zhuangtai.fjwuqi == 2){
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}else if(zhuangtai.fjwuqi == 3){
			wuqidajian_model.SetActive(false);
			wuqidajianhb_model.SetActive(true);
		}
	}
	// 周胤========================================>>> 嬉戏
	private void zhouyin_xishou(){
		// Plays zhouyin_nuhou at speed 1 with 0.25 and 0.5 lock offsets and an earlier effect
		// start at 0.35 clip seconds.
		attackLock = true;
		attackLockjn = true;
		
		gameObject.GetComponent<Animation>().CrossFade("zhouyin_nuhou",0.2f);
		gameObject.GetComponent<Animation>()["zhouyin_nuhou"].speed = 1f;
		
		if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > gameObject.GetComponent<Animation>()["zhouyin_nuhou"].length-0.1f-fps.ccyanchi) {
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
			attackLock = false;
			attackLockjn = false;
		}
		
		if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > gameObject.GetComponent<Animation>()["zhouyin_nuhou"].length-0.25f-fps.ccyanchi) {
			attackLock = false;
		}
		
		if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > gameObject.GetComponent<Animation>()["zhouyin_nuhou"].length-0.5f-fps.ccyanchi) {
			attackLockjn = false;
		}
		
		
		if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > 0.35f) {
			if(hundunpd == 0){
				hundun.SetActive(true);
				hundunpd = 1;
				hundunstarttime = -0.1f;
				hunduntouming = 0;
				hunduntouming1 = 0;
				hunduntexiao1.GetComponent<ParticleSystem>().Play();
				hunduntexiao2.GetComponent<ParticleSystem>().Play();
				hundunlight.SetActive(true);
			}
			if(hundunstarttime > 1){
				hundunstarttime = 0.9f;
			}
		}
		
		wuqi.GetComponent<BoxCollider>().enabled = false;
		//武器
		if(zhuangtai.fjwuqi == 1){
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}else if(zhuangtai.fjwuqi == 2){
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}else if(zhuangtai.fjwuqi == 3){
			wuqidajian_model.SetActive(false);
			wuqidajianhb_model.SetActive(true);
		}
	}
	// 周胤========================================>>> 怒吼
	private void zhouyin_nuhou(){
		// Same timings as zhouyin_xishou; both branches of the speed test set 1, so the clip
		// always runs at normal speed.
		attackLock = true;
		attackLockjn = true;
		
		gameObject.GetComponent<Animation>().CrossFade("zhouyin_nuhou",0.2f);
		if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time < 1.2) {
			gameObject.GetComponent<Animation>()["zhouyin_nuhou"].speed = 1f;
		}else{
			gameObject.GetComponent<Animation>()["zhouyin_nuhou"].speed = 1f;
		}
		
		if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > gameObject.GetComponent<Animation>()["zhouyin_nuhou"].length-0.1f-fps.ccyanchi) {
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
			attackLock = false;
			attackLockjn = false;
		}
		
		if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > gameObject.GetComponent<Animation>()["zhouyin_nuhou"].length-0.25f-fps.ccyanchi) {
			attackLock = false;
		}
		
		if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > gameObject.GetComponent<Animation>()["zhouyin_nuhou"].length-0.5f-fps.ccyanchi) {
			attackLockjn = false;
		}
		
		
		if (gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time > 0.35f) {
			if(hundunpd == 0){
				hundun.SetActive(true);
				hundunpd = 1;
				hundunstarttime = -0.1f;
				hunduntouming = 0;
				hunduntouming1 = 0;
				hunduntexiao1.GetComponent<ParticleSystem>().Play();
				hunduntexiao2.GetComponent<ParticleSystem>().Play();
				hundunlight.SetActive(true);
			}
			if(hundunstarttime > 1){
				hundunstarttime = 0.9f;
			}
		}
		
		wuqi.GetComponent<BoxCollider>().enabled = false;
		//武器
		if(zhuangtai.fjwuqi == 1){
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}else if(zhuangtai.fjwuqi == 2){
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}else if(zhuangtai.fjwuqi == 3){
			wuqidajian_model.SetActive(false);
			wuqidajianhb_model.SetActive(true);
		}
	}
	// 周胤========================================>>> 暂停
	private void zhouyin_zanting(){
		// Plays zhouyin_zhanting at speed 1 and starts the effect past 0.35 clip seconds.
		attackLock = true;
		attackLockjn = true;
		
		gameObject.GetComponent<Animation>().CrossFade("zhouyin_zhanting",0.2f);
		gameObject.GetComponent<Animation>()["zhouyin_zhanting"].speed = 1f;
		
		if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length-0.1f-fps.ccyanchi) {
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
			attackLock = false;
			attackLockjn = false;
		}
		
		// With 0.15 and 0.3 offsets and a 2.0-second clip, attackLockjn opens after 1.7,
		// attackLock after 1.85 and the skill ends after 1.9, taking ccyanchi as 0.
		if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length-0.15f-fps.ccyanchi) {
			attackLock = false;
		}
		
		if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length-0.3f-fps.ccyanchi) {
			attackLockjn = false;
		}
		
		
		if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > 0.35f) {
			if(hundunpd == 0){
				hundun.SetActive(true);
				hundunpd = 1;
				hundunstarttime = -0.1f;
				hunduntouming = 0;
				hunduntouming1 = 0;
				hunduntexiao1.GetComponent<ParticleSystem>().Play();
				hunduntexiao2.GetComponent<ParticleSystem>().Play();
				hundunlight.SetActive(true);
			}
			if(hundunstarttime > 1){
				// This clamp pulls hundunstarttime back to 0.5 rather than 0.9, a larger step back
				// each time it passes 1.
				hundunstarttime = 0.5f;
			}
		}
		
		
		wuqi.GetComponent<BoxCollider>().enabled = false;
		//武器
		if(zhuangtai.fjwuqi == 1){
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}else if(zhuangtai.fjwuqi == 2){
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}else if(zhuangtai.fjwuqi == 3){
			wuqidajian_model.SetActive(false);
			wuqidajianhb_model.SetActive(true);
		}
	}
	// 周胤========================================>>> 防护
	private void zhouyin_fanghu(){
		// Same clip, speed, lock offsets, effect start and 0.5 clamp as zhouyin_zanting.
		attackLock = true;
		attackLockjn = true;
		
		gameObject.GetComponent<Animation>().CrossFade("zhouyin_zhanting",0.2f);
		gameObject.GetComponent<Animation>()["zhouyin_zhanting"].speed = 1f;
		
		if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length-0.1f-fps.ccyanchi) {
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
			attackLock = false;
			attackLockjn = false;
		}
		
		if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length-0.15f-fps.ccyanchi) {
			attackLock = false;
		}
		
		if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > gameObject.GetComponent<Animation>()["zhouyin_zhanting"].length-0.3f-fps.ccyanchi) {
			attackLockjn = false;
		}
		
		
		if (gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > 0.35f) {
			if(hundunpd == 0){
				hundun.SetActive(true);
				hundunpd = 1;
				hundunstarttime = -0.1f;
				hunduntouming = 0;
				hunduntouming1 = 0;
				hunduntexiao1.GetComponent<ParticleSystem>().Play();
				hunduntexiao2.GetComponent<ParticleSystem>().Play();
				hundunlight.SetActive(true);
			}
			if(hundunstarttime > 1){
				hundunstarttime = 0.5f;
			}
		}
		
		
		wuqi.GetComponent<BoxCollider>().enabled = false;
		//武器
		if(zhuangtai.fjwuqi == 1){
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}else if(zhuangtai.fjwuqi == 2){
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}else if(zhuangtai.fjwuqi == 3){
			wuqidajian_model.SetActive(false);
			wuqidajianhb_model.SetActive(true);
		}
	}
	
	//------------------------------------------------- 气刀（技能）
	// 气刀========================================>>> 单刀（长按）
	private void qidao(){
		// Plays the cundang clip at speed 1 with no early lock release and no hundun effect, so
		// both locks stay raised until the finish check passes.
		attackLock = true;
		attackLockjn = true;
		
		gameObject.GetComponent<Animation>().CrossFade("cundang",0.2f);
		gameObject.GetComponent<Animation>()["cundang"].speed = 1f;
		
		// The finish comes 0.2 clip seconds before the end, less ccyanchi; for a 1.5-second clip
		// and ccyanchi 0 that is after 1.3.
		if (gameObject.GetComponent<Animation>()["cundang"].time > gameObject.GetComponent<Animation>()["cundang"].length-0.2f-fps.ccyanchi) {
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
			attackLock = false;
			attackLockjn = false;
		}
		
		wuqi.GetComponent<BoxCollider>().enabled = false;
		//武器
		if(zhuangtai.fjwuqi == 1){
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}else if(zhuangtai.fjwuqi == 2){
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}else if(zhuangtai.fjwuqi == 3){
			wuqidajian_model.SetActive(false);
			wuqidajianhb_model.SetActive(true);
		}
	}
	
	// 气刀========================================>>> 双刀（前冲）
	private void zhouyin_fenshen(){
		// Plays zhouyin_baozou at speed 1 with 0.15 and 0.3 lock offsets.
		attackLock = true;
		attackLockjn = true;
		
		gameObject.GetComponent<Animation>().CrossFade("zhouyin_baozou",0.2f);
		gameObject.GetComponent<Animation>()["zhouyin_baozou"].speed = 1f;
		
		
		
		if (gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > gameObject.GetComponent<Animation>()["zhouyin_baozou"].length-0.1f-fps.ccyanchi) {
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
			attackLock = false;
			attackLockjn = false;
		}
		
		if (gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > gameObject.GetComponent<Animation>()["zhouyin_baozou"].length-0.15f-fps.ccyanchi) {
			attackLock = false;
		}
		
		if (gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > gameObject.GetComponent<Animation>()["zhouyin_baozou"].length-0.3f-fps.ccyanchi) {
			attackLockjn = false;
		}
		
		
		// The effect can start only between 0.35 and 1.4 clip seconds, and the clamp inside resets
		// hundunstarttime to 0.5.
		if (gameObject.GetComponent<Animation>()["zhouyin_baozou"].time > 0.35f && gameObject.GetComponent<Animation>()["zhouyin_baozou"].time < 1.4f) {
			if(hundunpd == 0){
				hundun.SetActive(true);
				hundunpd = 1;
				hundunstarttime = -0.1f;
				hunduntouming = 0;
				hunduntouming1 = 0;
				hunduntexiao1.GetComponent<ParticleSystem>().Play();
				hunduntexiao2.GetComponent<ParticleSystem>().Play();
				hundunlight.SetActive(true);
			}
			if(hundunstarttime > 1){
				hundunstarttime = 0.5f;
			}
		}
		
		wuqi.GetComponent<BoxCollider>().enabled = false;
		//武器
		if(zhuangtai.fjwuqi == 1){
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}else if(zhuangtai.fjwuqi == 2){
			wuqiqiang_model.SetActive(false);
			wuqiqianghb_model.SetActive(true);
		}else if(zhuangtai.fjwuqi == 3){
			wuqidajian_model.SetActive(false);
			wuqidajianhb_model.SetActive(true);
		}
	}
	
	// ===============================================================================================================================
	//------------------------------------------------- 达拉（普通攻击）
	// 达拉=================================>>> 攻击一
	private void quan_attack1(){
		// Basic attacks use a shorter 0.1-second cross-fade and leave the weapon and the hundun
		// effect untouched.
		attackLock = true;
		attackLockjn = true;
		
		gameObject.GetComponent<Animation>().CrossFade("quan_putonggongji1",0.1f);
		
		// Speed runs in three phases, each scaled by zhuangtai.shijianzanting_shadan: 0.75x before
		// 0.2 clip seconds, 0.88x strictly between 0.2 and 0.5, and 1.15x otherwise, which
		// includes a time of exactly 0.2.
		if(gameObject.GetComponent<Animation>()["quan_putonggongji1"].time < 0.2f){
			gameObject.GetComponent<Animation>()["quan_putonggongji1"].speed = 0.75f*zhuangtai.shijianzanting_shadan;
		}else if(gameObject.GetComponent<Animation>()["quan_putonggongji1"].time > 0.2f && gameObject.GetComponent<Animation>()["quan_putonggongji1"].time < 0.5f){
			gameObject.GetComponent<Animation>()["quan_putonggongji1"].speed = 0.88f*zhuangtai.shijianzanting_shadan;
		}else{
			gameObject.GetComponent<Animation>()["quan_putonggongji1"].speed = 1.15f*zhuangtai.shijianzanting_shadan;
		}
		
		
		// Finishing here resets only the two states, not the locks; since the lock offsets 0.35
		// and 0.55 exceed 0.01, whenever this test passes the two lock tests below pass as well.
		if (gameObject.GetComponent<Animation>()["quan_putonggongji1"].time > gameObject.GetComponent<Animation>()["quan_putonggongji1"].length-0.01f-fps.ccyanchi) {
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		
		// With a 1.0-second clip and ccyanchi 0, attackLockjn opens after 0.45, attackLock after
		// 0.65, and the attack ends after 0.99.
		if (gameObject.GetComponent<Animation>()["quan_putonggongji1"].time > gameObject.GetComponent<Animation>()["quan_putonggongji1"].length-0.35f-fps.ccyanchi) {
			attackLock = false;
		}
		
		if (gameObject.GetComponent<Animation>()["quan_putonggongji1"].time > gameObject.GetComponent<Animation>()["quan_putonggongji1"].length-0.55f-fps.ccyanchi) {
			attackLockjn = false;
		}
	}
	// ============================================>>> 攻击二
	private void quan_attack2(){
		attackLock = true;
		attackLockjn = true;
		
		gameObject.GetComponent<Animation>().CrossFade("quan_putonggongji2",0.1f);
		// Speed is a flat 1x times zhuangtai.shijianzanting_shadan; a factor of 0 gives speed 0,
		// so clip time stops and no threshold is reached while it stays 0.
		gameObject.GetComponent<Animation>()["quan_putonggongji2"].speed = 1f*zhuangtai.shijianzanting_shadan;
		
		if (gameObject.GetComponent<Animation>()["quan_putonggongji2"].time > gameObject.GetComponent<Animation>()["quan_putonggongji2"].length-0.01f-fps.ccyanchi) {
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		
		// The 0.65 and 0.8 offsets open both locks earlier before the end than quan_attack1 does:
		// for a 1.2-second clip and ccyanchi 0, attackLockjn opens after 0.4 and attackLock after
		// 0.55.
		if (gameObject.GetComponent<Animation>()["quan_putonggongji2"].time > gameObject.GetComponent<Animation>()["quan_putonggongji2"].length-0.65f-fps.ccyanchi) {
			attackLock = false;
		}
		
		if (gameObject.GetComponent<Animation>()["quan_putonggongji2"].time > gameObject.GetComponent<Animation>()["quan_putonggongji2"].length-0.8f-fps.ccyanchi) {
			attackLockjn = false;
		}
	}
	// ============================================>>> 攻击三
	private void quan_attack3(){
		attackLock = true;
		attackLockjn = true;
		
		gameObject.GetComponent<Animation>().CrossFade("quan_putonggongji3",0.1f);
		// Same speed rule and timings as quan_attack2, on the third clip.
		gameObject.GetComponent<Animation>()["quan_putonggongji3"].speed = 1f*zhuangtai.shijianzanting_shadan;
		
		if (gameObject.GetComponent<Animation>()["quan_putonggongji3"].time > gameObject.GetComponent<Animation>()["quan_putonggongji3"].length-0.01f-fps.ccyanchi) {
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		
		if (gameObject.GetComponent<Animation>()["quan_putonggongji3"].time > gameObject.GetComponent<Animation>()["quan_putonggongji3"].length-0.65f-fps.ccyanchi) {
			attackLock = false;
		}
		
		if (gameObject.GetComponent<Animation>()["quan_putonggongji3"].time > gameObject.GetComponent<Animation>()["quan_putonggongji3"].length-0.8f-fps.ccyanchi) {
			attackLockjn = false;
		}
	}
	// ============================================攻击四
	private void quan_attack4(){
		attackLock = true;
		attackLockjn = true;
		
		gameObject.GetComponent<Animation>().CrossFade("quan_putonggongji4",0.1f);
		gameObject.GetComponent<Animation>()["quan_putonggongji4"].speed = 1f*zhuangtai.shijianzanting_shadan;
		
		if (gameObject.GetComponent<Animation>()["quan_putonggongji4"].time > gameObject.GetComponent<Animation>()["quan_putonggongji4"].length-0.01f-fps.ccyanchi) {
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_wanjia1>().state = PersonAnimation_wanjia1.Hero_State.idle;
		}
		
		// The widest offsets, 1.25 and 1.35: with a 2.0-second clip and ccyanchi 0, attackLockjn
		// opens after 0.65 and attackLock after 0.75, and a clip shorter than 1.25 seconds opens
		// both on the first call with time above zero.
		if (gameObject.GetComponent<Animation>()["quan_putonggongji4"].time > gameObject.GetComponent<Animation>()["quan_putonggongji4"].length-1.25f-fps.ccyanchi) {
			attackLock = false;
		}
		
		if (gameObject.GetComponent<Animation>()["quan_putonggongji4"].time > gameObject.GetComponent<Animation>()["quan_putonggongji4"].length-1.35f-fps.ccyanchi) {
			attackLockjn = false;
		}
	}
}
