/*
 * Per-frame attack-state handlers for one character. Each method CrossFades a legacy Animation
 * clip and reads that clip's own time to decide several things: facing, the movez/movey deltas
 * handed to PersonAnimation_nan1, when the wuqi BoxCollider hit box is on and how big it is, which
 * weapon or sheath model shows, and when attackLock/attackLockjn are released. They accumulate
 * Time.deltaTime, so they expect to run once per frame while their state is selected. They hand
 * over control only by assigning state, and sometimes PersonAnimation_nan1.state. They share the
 * hitstop fields dazhong, dazhongtime and dazhong_pz, and the charge timers xulishijian and
 * xulishijian_luanwu that carry values from one state to the next.
 */
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour {
	private void qishou1_2(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade("shunyi_gongji",0.2f);
		// Hitstop only applies to the object named "fj" while caozuo_nan1 is enabled. dazhongtime
		// is tested before it grows, so the freeze ends one frame after it passes 0.1. Example:
		// with ysbs and dundao at 1 and a delta of 0.0167, each frame adds about 0.047. That gives
		// 0.047, 0.093 and 0.14, and the fourth frame clears dazhong and plays normally.
		if(gameObject.GetComponent<caozuo_nan1>().enabled && gameObject.name == "fj"){
			if(dazhongtime > 0.1f){
				dazhong = false;
				dazhongtime = 0;
			}
			// The clip at speed 0.01 is nearly frozen, and the early return skips all movement and
			// lock logic. dazhong_pz stays set so the hit window below cannot re-enable the
			// collider until the clip has left that window.
			if(dazhong){
				GetComponent<Animation>()["shunyi_gongji"].speed = 0.01f;
				dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 1f;
				GetComponent<PersonAnimation_nan1>().movez = 0f;
				GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				wuqi.GetComponent<BoxCollider>().enabled = false;
				wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
				dazhong_pz = true;
				return;
			}
		}
		// The first second plays at 1.0 and the rest at 1.45, both scaled by
		// shijianzanting_shadan.
		if(GetComponent<Animation>()["shunyi_gongji"].time < 1.0f){
			GetComponent<Animation>()["shunyi_gongji"].speed = 1.0f * zhuangtai.shijianzanting_shadan;
		}
		else{
			GetComponent<Animation>()["shunyi_gongji"].speed = 1.45f * zhuangtai.shijianzanting_shadan;
		}
		qishoupd += Time.deltaTime;
		// qishoupdccc grows by one for every frame spent in the clip's last 0.1 seconds.
		if(GetComponent<Animation>()["shunyi_gongji"].time > GetComponent<Animation>()["shunyi_gongji"].length - 0.1f){
			qishoupdccc += 1;
		}
		// For the first 0.2 seconds the character only turns. Both branches return, so movement,
		// hit box, model and lock updates wait until this windup has passed.
		if(GetComponent<Animation>()["shunyi_gongji"].time < 0.20f){
			state_yushe = Hero_Attack_yushe.attack0;
			GetComponent<PersonAnimation_nan1>().zhuan();
			if(!pdqishou){
				pdqishou = true;
				return;
			}
			return;
		}
		else{
			pdqishou = false;
		}
		huanyuanjiaodu();
		// movey is set every frame, and forward drift of 5 units per second happens only before
		// 0.4. qishouhuanying is 1 inside that span and 0 after it.
		if(GetComponent<Animation>()["shunyi_gongji"].time < 0.4f){
			GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 15f;
			GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5f;
			if(qishouhuanying == 0){
				qishouhuanying = 1;
			}
		}
		else{
			qishouhuanying = 0;
			GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 15f;
			GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 0f;
		}
		// ccyanchi moves every end threshold earlier by the same amount, so the state returns to
		// attack0/idle slightly before the clip finishes.
		if(GetComponent<Animation>()["shunyi_gongji"].time > GetComponent<Animation>()["shunyi_gongji"].length-0.15f-fps.ccyanchi){
			qishoupd = 0;
			GetComponent<PersonAnimation_nan1>().movez = 0f;
			GetComponent<PersonAnimation_nan1>().movey = 0;
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		
		// attackLockjn uses the larger margin, so it frees first. Example: with a 2.0 s clip and
		// ccyanchi 0, attackLockjn frees after 0.45 s and attackLock after 0.65 s.
		if(GetComponent<Animation>()["shunyi_gongji"].time > GetComponent<Animation>()["shunyi_gongji"].length-1.35f-fps.ccyanchi){
			attackLock = false;//动作锁定期间不能移动视角，不能攻击
		}
		if(GetComponent<Animation>()["shunyi_gongji"].time > GetComponent<Animation>()["shunyi_gongji"].length-1.55f-fps.ccyanchi){
			attackLockjn = false;//动作锁定期间不能移动视角，不能攻击
		}
		// The shake is requested on every frame of the 0.3–0.5 window. Leaving the window both
		// disables the collider and clears dazhong_pz, which ends the hitstop lockout for the next
		// swing.
		if(GetComponent<Animation>()["shunyi_gongji"].time > 0.30f && GetComponent<Animation>()["shunyi_gongji"].time < 0.50f){
            Camera.main.GetComponent<CameraShake>().Shake(gameObject,0.8f,3.0f);
			if(!dazhong_pz){
				wuqi.GetComponent<BoxCollider>().enabled = true;
			}
		}
		else{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			dazhong_pz = false;
		}
		// The size is written every frame whether or not the collider is enabled. A boss fight
		// uses a thin box.
		if(!PKboss){
			wuqi.GetComponent<BoxCollider>().size = new Vector3(4f,2f,5.5f);
		}
		else{
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,0.1f,0.1f);
		}

		if(GetComponent<Animation>()["shunyi_gongji"].time > 0.20f && GetComponent<Animation>()["shunyi_gongji"].time < 1.45f){
			wuqi_model.SetActive(true);
			wuqijianqiao_model.SetActive(false);
		}
		else{
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}
	}	

	/// <summary>
	/// Same clip as qishou1_2 but with no hitstop branch, no hit box and no early return. The
	/// character keeps aiming through lookat for the first 0.25 s while already drifting forward at
	/// 7 units per second.
	/// </summary>
	private void qishoufeibiao(){
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade("shunyi_gongji",0.2f);
		if(GetComponent<Animation>()["shunyi_gongji"].time < 0.20f){
			GetComponent<Animation>()["shunyi_gongji"].speed = 1.25f * zhuangtai.shijianzanting_shadan;
		}
		else{
			GetComponent<Animation>()["shunyi_gongji"].speed = 1f * zhuangtai.shijianzanting_shadan;
		}
		if(GetComponent<Animation>()["shunyi_gongji"].time < 0.25f){
			state_yushe = Hero_Attack_yushe.attack0;
			lookat();
		}
		huanyuanjiaodu();	
		if(GetComponent<Animation>()["shunyi_gongji"].time < 0.4f){
			GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 15f;
			GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 7f;

		}
		else{
			GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 15f;
			GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 0f;
		}
		// Exit comes at length-1.5, well before the clip ends. Both lock thresholds are larger, so
		// the locks are freed a little before the state changes.
		if(GetComponent<Animation>()["shunyi_gongji"].time > GetComponent<Animation>()["shunyi_gongji"].length-1.5f-fps.ccyanchi){
			GetComponent<PersonAnimation_nan1>().movez = 0f;
			GetComponent<PersonAnimation_nan1>().movey = 0;
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}	
		if(GetComponent<Animation>()["shunyi_gongji"].time > GetComponent<Animation>()["shunyi_gongji"].length-1.55f-fps.ccyanchi){
			attackLock = false;//动作锁定期间不能移动视角，不能攻击
		}
		if(GetComponent<Animation>()["shunyi_gongji"].time > GetComponent<Animation>()["shunyi_gongji"].length-1.65f-fps.ccyanchi){
			attackLockjn = false;//动作锁定期间不能移动视角，不能攻击
		}
		// Only the model set chosen by fjwuqi 1, 2 or 3 is switched to its holstered variant; any
		// other value leaves the models as they are.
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
	
	/// <summary>
	/// Windup for the charged heavy attack. The character stays in place, and near the clip end it
	/// moves to dmzhongji2 with the charge already at 1.
	/// </summary>
	private void dmzhongji1(){
		attackLock = true;
		attackLockjn = true;//蓄力
		GetComponent<Animation>().CrossFade("dimianzhongji_1",0.2f);
		GetComponent<Animation>()["dimianzhongji_1"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
		if(GetComponent<Animation>()["dimianzhongji_1"].time < 0.3f){
			lookat();
		}
		huanyuanjiaodu();
		this.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime*5f;
		this.GetComponent<PersonAnimation_nan1>().movez = 0f;
		if(this.GetComponent<Animation>()["dimianzhongji_1"].time > this.GetComponent<Animation>()["dimianzhongji_1"].length-0.3f-fps.ccyanchi){
			xulishijian = 1f;//蓄力时间
			state = Hero_Attack.dmzhongji2;
		}
		
		
		// Unlike the other handlers, these lock releases use absolute clip times rather than
		// offsets from the clip length.
		if(this.GetComponent<Animation>()["dimianzhongji_1"].time > 1.9f){
			attackLock = false;//动作锁定期间不能移动视角，不能攻击
		}
		if(this.GetComponent<Animation>()["dimianzhongji_1"].time > 1f){
			attackLockjn = false;//动作锁定期间不能移动视角，不能攻击
		}
	}
	/// <summary>
	/// Charge loop. Its speed is not scaled by shijianzanting_shadan, and it keeps the collider off
	/// and the weapon sheathed every frame.
	/// </summary>
	private void dmzhongji2(){
		GetComponent<Animation>().CrossFade("jian_xulinew",0.2f);
		GetComponent<Animation>()["jian_xulinew"].speed = 0.8f;
		huanyuanjiaodu();
		GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime*5f;
		GetComponent<PersonAnimation_nan1>().movez = 0f;
		// Charging is skipped for objects named fj_wanjia, so those never leave this state from
		// here. The charge grows by 1.9 per second: starting from the 1 set in dmzhongji1, it
		// passes 3 after about 1.05 s.
		if(gameObject.name != "fj_wanjia(Clone)" && gameObject.name != "fj_wanjia"){
			xulishijian += Time.deltaTime * 2f * 0.95f;//蓄力时间
			// The full-charge branch enters dmzhongji3 with xuligongji_01 already at 0.4, so that
			// clip starts inside its first hit window.
			if(xulishijian > 3f){
				zhongjilook = 0;
				state = Hero_Attack.dmzhongji3;
				GetComponent<Animation>()["xuligongji_01"].time = 0.4f;
			}
			else if(!ralretix.JoyStickMapping.Instance.Y_IsPressed && xulishijian <= 3f){
				// Releasing Y early drops to the normal heavy attack and advances zhonggongji_1 to
				// at least 0.1.
				state = Hero_Attack.attackzhong1;
				if(GetComponent<Animation>()["zhonggongji_1"].time < 0.1f){
				GetComponent<Animation>()["zhonggongji_1"].time = 0.1f;
			}
			}
		}
		
		// These thresholds only take effect if the looping clip's time runs past 10 seconds.
		if(GetComponent<Animation>()["jian_xulinew"].time > 10.9f){
			attackLock = false;//动作锁定期间不能移动视角，不能攻击
		}
		if(GetComponent<Animation>()["jian_xulinew"].time > 10f){
			attackLockjn = false;//动作锁定期间不能移动视角，不能攻击
		}
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1,1,1f);
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
	}
	private void dmzhongji3(){
		// Clearing dazhong keeps any pending hitstop from carrying into the charged release. The
		// hit boxes here never check dazhong_pz.
		dazhong = false;

		// alt_antime grows by 0.1 per second until 1.6 and is reset to 0 afterwards.
		if(GetComponent<Animation>()["xuligongji_01"].time < 1.6f){
			alt_antime += Time.deltaTime*0.1f;
		}
		else{
			alt_antime = 0;
		}
		attackLock = true;
		attackLockjn = true;//蓄力
		GetComponent<Animation>().CrossFade("xuligongji_01",0.2f);
		GetComponent<Animation>()["xuligongji_01"].speed = 0.88f * zhuangtai.shijianzanting_shadan;
		if(GetComponent<Animation>()["xuligongji_01"].time < 1.4f){
			GetComponent<PersonAnimation_nan1>().zhuan();
		}
		else{
			zhongjilook = 0;
		}
		huanyuanjiaodu();
		GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime*15f;
		if(GetComponent<Animation>()["xuligongji_01"].time > 0.1f && GetComponent<Animation>()["xuligongji_01"].time < 1.6f){
			GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime*5f;
		}
		else{
		GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		if(GetComponent<Animation>()["xuligongji_01"].time > GetComponent<Animation>()["xuligongji_01"].length-0.1f-fps.ccyanchi){
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if(GetComponent<Animation>()["xuligongji_01"].time > GetComponent<Animation>()["xuligongji_01"].length-1.05f-fps.ccyanchi){
			attackLock = false;//动作锁定期间不能移动视角，不能攻击
		}
		// state_yushe keeps being reset to attack0 on every frame until attackLockjn is freed.
		if(GetComponent<Animation>()["xuligongji_01"].time > GetComponent<Animation>()["xuligongji_01"].length-1.3f-fps.ccyanchi){
			attackLockjn = false;//动作锁定期间不能移动视角，不能攻击
		}
		else{
			state_yushe = Hero_Attack_yushe.attack0;
		}
		//判定盒子
		if(GetComponent<Animation>()["xuligongji_01"].time > 0.15f && GetComponent<Animation>()["xuligongji_01"].time < 1.20f){
			// First hit window, 0.15–1.2: a 2×2×2 box, with camera shake only for the locally
			// controlled character.
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(2f,2f,2f);
            //摄像机相关抖动
            if (gameObject.GetComponent<caozuo_nan1>().enabled){
                Camera.main.GetComponent<CameraShake1>().Shake(gameObject,0.5f,3.0f);
            }
			MouseLookcc.mohu = true;
			MouseLookcc.mohufx = 0.03f;
		}
		else if(GetComponent<Animation>()["xuligongji_01"].time > 1.4f && GetComponent<Animation>()["xuligongji_01"].time < 1.52f){
			// Final blow, 1.4–1.52: a larger box, stronger camera shake and a controller shake.
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(2.2f,2.2f,2.6f);
			if (gameObject.GetComponent<caozuo_nan1>().enabled){
				Camera.main.GetComponent<CameraShake1>().Shake(gameObject,2f,6f);
			}
			MouseLookcc.mohu = true;
			MouseLookcc.mohufx = 0.03f;

			shoubing_shake.Shake(gameObject,2f,0.7f);
		}
		else{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1,1,1f);
		}
		// Any time between 1.8 and 2.1 is jumped to 2.1, which cuts that stretch out of the
		// recovery.
		if (GetComponent<Animation>()["xuligongji_01"].time > 1.8f && GetComponent<Animation>()["xuligongji_01"].time < 2.1f)
		{
			GetComponent<Animation>()["xuligongji_01"].time = 2.1f;
		}

		if(GetComponent<Animation>()["xuligongji_01"].time > 0.00f && GetComponent<Animation>()["xuligongji_01"].time < 2.25f){
			wuqi_model.SetActive(true);
			wuqijianqiao_model.SetActive(false);
		}
		else{
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}
		// dajigan is applied on every frame past 1.4, and only while caozuo_nan1 is enabled.
		if (gameObject.GetComponent<caozuo_nan1>().enabled && GetComponent<Animation>()["xuligongji_01"].time > 1.4f){
			dajigan(0.15f,0.1f);
		}
	}
	/// <summary>
	/// Charge loop for luanwu. It does not set the locks itself or reset xulishijian_luanwu on
	/// entry, so charging continues from whatever value the timer holds.
	/// </summary>
	private void luanwuxuli()
	{
        GetComponent<Animation>().CrossFade("jian_xulinew",0.2f);
		GetComponent<Animation>()["jian_xulinew"].speed = 0.8f * zhuangtai.shijianzanting_shadan;
		huanyuanjiaodu();
		GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime*5f;
		GetComponent<PersonAnimation_nan1>().movez = 0f;
		if(gameObject.name != "fj_wanjia(Clone)" && gameObject.name != "fj_wanjia"){
			// The charge grows by 1.9 per second. Passing 2.5 enters luanwu1 in its charged mode,
			// with luanwu1bianzhao false.
			xulishijian_luanwu += Time.deltaTime * 2f * 0.95f;//蓄力时间
			if(xulishijian_luanwu > 2.5f){
				luanwu1bianzhao = false;
				state = Hero_Attack.luanwu1;
			}
			else if(!(ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.X_IsPressed) && xulishijian_luanwu <= 2.5f){
				// Releasing X, or having no JoyStickMapping instance, before full charge falls
				// back to attack1.
				state = Hero_Attack.attack1;
			}
		}
		if(GetComponent<Animation>()["jian_xulinew"].time > 10.9f){
			attackLock = false;//动作锁定期间不能移动视角，不能攻击
		}
		if(GetComponent<Animation>()["jian_xulinew"].time > 10f){
			attackLockjn = false;//动作锁定期间不能移动视角，不能攻击
		}
		wuqi.GetComponent<BoxCollider>().enabled = false;
		wuqi_model.SetActive(false);
		wuqijianqiao_model.SetActive(true);
	}
	/// <summary>
	/// luanwu1 runs in two modes. With luanwu1bianzhao false it is the charged entry from
	/// luanwuxuli. With it true the charge is zeroed every frame and X presses decide which part of
	/// the combo is skipped.
	/// </summary>
	void luanwu1()//国士无双
	{
		if(!luanwu1bianzhao){
			if(GetComponent<Animation>()["luanwu_01"].time < 1.95f){
				alt_antime += Time.deltaTime*0.1f;
			}
			else{
				alt_antime = 0;
			}
		}
		else{
			alt_antime = 0;
			xulishijian_luanwu = 0;//蓄力时间
		}
		attackLock = true;
		attackLockjn = true;
		GetComponent<Animation>().CrossFade("luanwu_01",0.2f);
		// Same hitstop as qishou1_2, but with a 0.01 threshold and a 2.5× gain. At a delta of
		// 0.0167 one frame adds about 0.117, so the freeze lasts a single frame.
		if(gameObject.GetComponent<caozuo_nan1>().enabled && gameObject.name == "fj"){
			if(dazhongtime > 0.01f){
				dazhong = false;
				dazhongtime = 0;
			}
			if(dazhong){
				GetComponent<Animation>()["luanwu_01"].speed = 0.01f;
				dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 2.5f;
				GetComponent<PersonAnimation_nan1>().movez = 0f;
				GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				wuqi.GetComponent<BoxCollider>().enabled = false;
				wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
				dazhong_pz = true;
				return;
			}
		}
		// In the charged mode the speed is 0.88 throughout; otherwise the first 0.2 s runs at 0.78
		// and the rest at 0.86.
		if(!luanwu1bianzhao){
			GetComponent<Animation>()["luanwu_01"].speed = 0.88f * zhuangtai.shijianzanting_shadan;
		}
		else if(GetComponent<Animation>()["luanwu_01"].time > 0.2f){
			GetComponent<Animation>()["luanwu_01"].speed = 0.86f * zhuangtai.shijianzanting_shadan;
		}
		else{
			GetComponent<Animation>()["luanwu_01"].speed = 0.78f * zhuangtai.shijianzanting_shadan;
		}
		// Facing is updated in the first 0.1 s and while a hit box is active before 1.2. The
		// charged mode uses zhuan and the other mode uses lookat.
		if((wuqi.GetComponent<BoxCollider>().enabled &&GetComponent<Animation>()["luanwu_01"].time < 1.2f) || GetComponent<Animation>()["luanwu_01"].time < 0.1f){
			if(!luanwu1bianzhao){
				GetComponent<PersonAnimation_nan1>().zhuan();
			}
			else{
				lookat();
			}
		}
		huanyuanjiaodu();
		GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 15f;
		// luanwu1canying is 1 only inside 0.25–0.5.
		if(GetComponent<Animation>()["luanwu_01"].time > 0.25f && GetComponent<Animation>()["luanwu_01"].time < 0.5f){
			if(luanwu1canying == 0){
				luanwu1canying = 1;
			}
		}
		else{
			luanwu1canying = 0;
		}
		// Forward steps are tied to specific clip-time windows, each scaled by 0.58, with no drift
		// between them.
		if(GetComponent<Animation>()["luanwu_01"].time > 0 && GetComponent<Animation>()["luanwu_01"].time < 0.20f){
			GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		else if(GetComponent<Animation>()["luanwu_01"].time > 0.25 && GetComponent<Animation>()["luanwu_01"].time < 0.4){
			GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 9f*0.58f;
		}
		else if(GetComponent<Animation>()["luanwu_01"].time > 0.5 && GetComponent<Animation>()["luanwu_01"].time < 0.60f){
			GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 6f*0.58f;
		}
		else if(GetComponent<Animation>()["luanwu_01"].time > 0.9 && GetComponent<Animation>()["luanwu_01"].time < 1.05f){
			GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 5f*0.58f;
		}
		else if(GetComponent<Animation>()["luanwu_01"].time > 1.25 && GetComponent<Animation>()["luanwu_01"].time < 1.45f){
			GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 7f*0.90f*0.58f;
		}
		else if(GetComponent<Animation>()["luanwu_01"].time > 1.6 && GetComponent<Animation>()["luanwu_01"].time < 1.85f){
			GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 7f*0.90f*0.58f;
		}
		else{
			GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		// Only the charged mode can chain into luanwu2, and only once the charge exceeds 4.
		if(GetComponent<Animation>()["luanwu_01"].time > GetComponent<Animation>()["luanwu_01"].length-1.65f-fps.ccyanchi && xulishijian_luanwu > 4f && !luanwu1bianzhao){
			state = Hero_Attack.luanwu2;
		}
		// anle_luanwu1 is cleared at the clip start and again after 2.2, so each pass through the
		// combo reads fresh input.
		if(luanwu1bianzhao && gameObject.name != "fj_wanjia(Clone)" && gameObject.name != "fj_wanjia"){
			if(GetComponent<Animation>()["luanwu_01"].time < 0.2f){
				anle_luanwu1 = 0;
			}
			if(ralretix.JoyStickMapping.Instance.X_WasPressed){
				// An X press in 0.2–0.63 selects 1, and a later press before 1.4 selects 2. A
				// press at 1.4 or later does not change the value.
				if(GetComponent<Animation>()["luanwu_01"].time > 0.2f && GetComponent<Animation>()["luanwu_01"].time < 0.63f){
					anle_luanwu1 = 1;//快速
				}
				else if(GetComponent<Animation>()["luanwu_01"].time < 1.4f){
					anle_luanwu1 = 2;//只加1
				}
			}
			// With no press, the clip jumps from 0.63 straight to 2.2, skipping every hit window
			// from 0.66 through 1.95. With value 1 it jumps from 1.4 instead, and value 2 plays
			// all the way through.
			if(anle_luanwu1 == 0){
				if(GetComponent<Animation>()["luanwu_01"].time > 0.63f && GetComponent<Animation>()["luanwu_01"].time < 2.20f){//2.2是进入下一个攻击
					GetComponent<Animation>()["luanwu_01"].time = 2.20f;
				}
			}
			else if(anle_luanwu1 == 1){
				if(GetComponent<Animation>()["luanwu_01"].time > 1.4f && GetComponent<Animation>()["luanwu_01"].time < 2.20f){//2.2是进入下一个攻击
					GetComponent<Animation>()["luanwu_01"].time = 2.20f;
				}
			}
			if(GetComponent<Animation>()["luanwu_01"].time > 2.20f){
				anle_luanwu1 = 0;
			}
		}
		// The end check sends the state back to attack0/idle.
		if(GetComponent<Animation>()["luanwu_01"].time > GetComponent<Animation>()["luanwu_01"].length-0.15f-fps.ccyanchi){
			state = Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
		// attackLockjn uses the larger margin, so it is freed before attackLock.
		if(GetComponent<Animation>()["luanwu_01"].time > GetComponent<Animation>()["luanwu_01"].length-1.10f-fps.ccyanchi){
			attackLock = false;//动作锁定期间不能移动视角，不能攻击
		}
		if(GetComponent<Animation>()["luanwu_01"].time > GetComponent<Animation>()["luanwu_01"].length-1.6f-fps.ccyanchi){
			attackLockjn = false;//动作锁定期间不能移动视角，不能攻击
		}
		else{
			state_yushe = Hero_Attack_yushe.attack0;
		}
		//判定盒子
		if(GetComponent<Animation>()["luanwu_01"].time > 0.21f && GetComponent<Animation>()["luanwu_01"].time < 0.36f
			|| (GetComponent<Animation>()["luanwu_01"].time > 0.46f && GetComponent<Animation>()["luanwu_01"].time < 0.59f)
			|| (GetComponent<Animation>()["luanwu_01"].time > 0.66f && GetComponent<Animation>()["luanwu_01"].time < 0.78f)
			|| (GetComponent<Animation>()["luanwu_01"].time > 0.91f && GetComponent<Animation>()["luanwu_01"].time < 1.06f)
			|| (GetComponent<Animation>()["luanwu_01"].time > 1.21f && GetComponent<Animation>()["luanwu_01"].time < 1.36f)
			|| (GetComponent<Animation>()["luanwu_01"].time > 1.46f && GetComponent<Animation>()["luanwu_01"].time < 1.61f)){
			// These are six short hit windows of a 1.7×1.7×2.2 box. A hitstop that happened
			// earlier in the same window keeps the collider off through dazhong_pz.
			if(!dazhong_pz){
				wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.7f,1.7f,2.2f);
			MouseLookcc.mohu = true;
			MouseLookcc.mohufx = 0.03f;
		}
		else if(GetComponent<Animation>()["luanwu_01"].time > 1.75 && GetComponent<Animation>()["luanwu_01"].time < 1.95){
			// The final hit in 1.75–1.95 uses a longer box. Falling outside every window disables
			// and shrinks the box and clears dazhong_pz.
			if(!dazhong_pz){
				wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			wuqi.GetComponent<BoxCollider>().size = new Vector3(2f,2f,3.2f);
			MouseLookcc.mohu = true;
			MouseLookcc.mohufx = 0.03f;
		}
		else{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1,1,1f);
			dazhong_pz = false;
		}

		// The drawn weapon shows from 0.22 to 3.2; the sheath model shows otherwise.
		if(GetComponent<Animation>()["luanwu_01"].time > 0.22f && GetComponent<Animation>()["luanwu_01"].time < 3.2f){
			wuqi_model.SetActive(true);
			wuqijianqiao_model.SetActive(false);
		}
		else{
			wuqi_model.SetActive(false);
			wuqijianqiao_model.SetActive(true);
		}
	}	
}
