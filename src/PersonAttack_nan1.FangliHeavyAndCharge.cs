/*
 * Per-frame attack handlers for this character, each driving one animation clip. Every method
 * cross-fades to its clip and reads that clip's current time in seconds to decide movement
 * (movez/movey on PersonAnimation_nan1), when the weapon BoxCollider on wuqi is live and how big
 * it is, and when attackLock, attackLockjn and the attack state are released. Each call adds
 * Time.deltaTime to counters, so the methods are built to run every frame while their state is
 * active. The methods share the fields dazhong, dazhongtime and dazhong_pz for hit-stop.
 * xuli_fangli accumulates xulishijian and hands off to the charged spin or to the
 * dmyuancheng_feibiao_fangli state.
 */
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour {
	void attack5_fangli(){
		// While the clip is below 0.75 s, state_yushe is forced back to attack0 every frame, so
		// only a value written after that point survives.
		if( this.gameObject.GetComponent<Animation>()["putonggongji5"].time < 0.75f ){
			state_yushe =Hero_Attack_yushe. attack0;
		}

		// Both locks are set on every call and are only cleared by the length-based checks further
		// down, so they stay set until the clip nears its end.
		attackLock = true;
		attackLockjn = true;
		this.gameObject.GetComponent<Animation>().CrossFade ("putonggongji5",0.2f);

		// Hit-stop runs only when caozuo_nan1 is enabled and the object is named "fj". The reset
		// sits before the dazhong test, so the frame after dazhongtime passes 0.1 falls through to
		// normal play. Example: with ysbs and dundao at 1 and 60 fps, each frame adds about
		// 0.0167*2.8*0.7 ≈ 0.033, so the stop lasts four frames (0.131 > 0.1) and play resumes on
		// the fifth.
		if( this.gameObject.GetComponent<caozuo_nan1>().enabled && this.gameObject.name == "fj" ){
			if( dazhongtime > 0.1f ){
				dazhong = false;
				dazhongtime = 0;
			}
			if( dazhong ){
				this.gameObject.GetComponent<Animation>()["putonggongji5"].speed = 0.02f;
				dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 0.7f;
				this.GetComponent<PersonAnimation_nan1> ().movez = 0;
				this.GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 5;
				wuqi.GetComponent<BoxCollider> ().enabled = false;
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1, 1, 1);
				// dazhong_pz stays true after the stop ends, which keeps the collider off for the
				// rest of the current hit window. It is cleared only when the clip leaves that
				// window.
				dazhong_pz = true;
				return;
			}
		}
			
		// The hit-stop speed of 0.02 is overwritten here on the first frame after the stop. Play
		// runs at 0.66 of shijianzanting_shadan before 0.12 s and 1.1 of it afterwards.
		if(this.gameObject.GetComponent<Animation> () ["putonggongji5"].time < 0.12){
			this.gameObject.GetComponent<Animation> () ["putonggongji5"].speed = 0.66f *  zhuangtai.shijianzanting_shadan;
		}else{
			this.gameObject.GetComponent<Animation> () ["putonggongji5"].speed = 1.1f *  zhuangtai.shijianzanting_shadan;
		}
		if(this.gameObject.GetComponent<Animation> () ["putonggongji5"].time < 0.3f ){
			lookat ();
		}
		huanyuanjiaodu ();
		this.GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 5;
		// Forward push is multiplied by the clip speed, so the slow opening also slows the lunge.
		// The push is 5.8 between 0.1 and 0.3 s and 1.1 between 0.75 and 1.2 s; at any other time
		// movez is zero.
		if (this.gameObject.GetComponent<Animation> () ["putonggongji5"].time > 0.1f && this.gameObject.GetComponent<Animation> () ["putonggongji5"].time < 0.3f) {
			
				this.GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 5.8f * this.gameObject.GetComponent<Animation> () ["putonggongji5"].speed;
			
		} else if(this.gameObject.GetComponent<Animation> () ["putonggongji5"].time > 0.75f && this.gameObject.GetComponent<Animation> () ["putonggongji5"].time < 1.2f){
				this.GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 1.1f * this.gameObject.GetComponent<Animation> () ["putonggongji5"].speed;
		}else{
			this.GetComponent<PersonAnimation_nan1> ().movez = 0;
		}
		// All three exits are measured back from the clip end and shortened by fps.ccyanchi.
		// Example: with a 2.0 s clip and ccyanchi 0, attackLockjn clears after 1.1 s, attackLock
		// after 1.2 s, and the state returns to attack0/idle after 1.42 s.
		if (this.gameObject.GetComponent<Animation> () ["putonggongji5"].time > this.gameObject.GetComponent<Animation> () ["putonggongji5"].length -0.58f - fps.ccyanchi) {
			state = Hero_Attack.attack0;
			this.gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (this.gameObject.GetComponent<Animation> () ["putonggongji5"].time > this.gameObject.GetComponent<Animation> () ["putonggongji5"].length - 0.8f - fps.ccyanchi) {
			attackLock = false;
		}
		if (this.gameObject.GetComponent<Animation> () ["putonggongji5"].time > this.gameObject.GetComponent<Animation> () ["putonggongji5"].length - 0.9f - fps.ccyanchi) {
			attackLockjn = false;
		}


		// In the 0.19–0.4 s hit window the collider grows to 3.54×1×2.36, but only outside PKboss.
		// Against a boss it keeps 1×1×1.
		if (this.gameObject.GetComponent<Animation> () ["putonggongji5"].time > 0.19f && this.gameObject.GetComponent<Animation> () ["putonggongji5"].time < 0.4f) {
			if(!dazhong_pz){
				wuqi.GetComponent<BoxCollider> ().enabled = true;
			}
			if (!PKboss) {
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (3.54f, 1, 2.36f);
			} else {
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1, 1, 1);
			}
		} else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
			dazhong_pz = false;
		}
	}
	/// <summary>
	/// The air attack uses the same hit-stop pattern at speed 0.01 and factor 1, with no vertical
	/// drift while stopped. Unlike the ground attacks it never resets state_yushe and never calls
	/// huanyuanjiaodu.
	/// </summary>
	void kongattack1_fangli(){

		attackLock = true;
		attackLockjn = true;
		this.gameObject.GetComponent<Animation>().CrossFade ("kongzhong_gj1",0.2f);



		if( this.gameObject.GetComponent<caozuo_nan1>().enabled && this.gameObject.name == "fj" ){
			if( dazhongtime > 0.1f ){
				dazhong = false;
				dazhongtime = 0;
			}
			if( dazhong ){
				this.gameObject.GetComponent<Animation>()["kongzhong_gj1"].speed = 0.01f;
				dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 1;
				this.GetComponent<PersonAnimation_nan1> ().movez = 0;
				this.GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 0;
				wuqi.GetComponent<BoxCollider> ().enabled = false;
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1, 1, 1);
				dazhong_pz = true;
				return;
			}
		}
		this.gameObject.GetComponent<Animation> () ["kongzhong_gj1"].speed = 1f *  zhuangtai.shijianzanting_shadan;
		if(this.gameObject.GetComponent<Animation> () ["kongzhong_gj1"].time < 0.3f ){
			lookat ();
		}


		// Both axes are zeroed first, so outside the 0.05–0.95 s drift windows movey stays at 0.
		// The descent is 0.5 per second early and 1 per second later.
		this.GetComponent<PersonAnimation_nan1> ().movez =0;
		this.GetComponent<PersonAnimation_nan1> ().movey =0;
		if (this.gameObject.GetComponent<Animation> () ["kongzhong_gj1"].time > 0.05f && this.gameObject.GetComponent<Animation> () ["kongzhong_gj1"].time < 0.65f) {
			this.GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 0.5f;
		} else if(this.gameObject.GetComponent<Animation> () ["kongzhong_gj1"].time > 0.65f && this.gameObject.GetComponent<Animation> () ["kongzhong_gj1"].time < 0.95f){
			this.GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 1;
		}else{
			this.GetComponent<PersonAnimation_nan1> ().movez = 0;
		}

		// Near the clip end the state goes to jumpdaiji. The landing check at the bottom runs
		// after this one, so if the character is grounded past 0.55 s the same frame ends in
		// jumpluodi instead.
		if (this.gameObject.GetComponent<Animation> () ["kongzhong_gj1"].time > this.gameObject.GetComponent<Animation> () ["kongzhong_gj1"].length -0.15f - fps.ccyanchi) {
			state = Hero_Attack.attack0;
			this.gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
		}

		// These locks use absolute clip times rather than length-based ones. attackLockjn frees at
		// 0.5 s, before attackLock at 0.8 s.
		if (this.gameObject.GetComponent<Animation> () ["kongzhong_gj1"].time >0.8f ) {
			attackLock = false;
		}
		if (this.gameObject.GetComponent<Animation> () ["kongzhong_gj1"].time >0.5f ) {
			attackLockjn = false;
		}
		// The hit window is 0.21–0.38 s at 2.4×1.3×2.4. Outside it the collider is parked at
		// 2×0.5×0.5, not 1×1×1.
		if (this.gameObject.GetComponent<Animation> () ["kongzhong_gj1"].time > 0.21f && this.gameObject.GetComponent<Animation> () ["kongzhong_gj1"].time < 0.38f) {
			if(!dazhong_pz){
				wuqi.GetComponent<BoxCollider> ().enabled = true;
			}
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (2.4f, 1.3f, 2.4f);
		} else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (2f, 0.5f, 0.5f);
			dazhong_pz = false;
		}

		if (this.gameObject.GetComponent<Animation> () ["kongzhong_gj1"].time >0.55f && this.GetComponent<CharacterController> ().isGrounded) {
			state = Hero_Attack.attack0;
			this.gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.jumpluodi;
		}
	}
	/// <summary>
	/// The heavy attack on "zhongji1" clears state_yushe before 0.5 s and tracks the target via
	/// lookat until 0.45 s. It lunges at 2 and then 4 units per second, scaled by clip speed, and
	/// releases the state, attackLock and attackLockjn at length minus 0.15, 0.35 and 0.5
	/// respectively.
	/// </summary>
	void attackzhong1_fangli(){
		if( this.gameObject.GetComponent<Animation>()["zhongji1"].time < 0.5f ){
			state_yushe =Hero_Attack_yushe. attack0;
		}

		attackLock = true;
		attackLockjn = true;
		this.gameObject.GetComponent<Animation>().CrossFade ("zhongji1",0.2f);

		if( this.gameObject.GetComponent<caozuo_nan1>().enabled && this.gameObject.name == "fj" ){
			if( dazhongtime > 0.1f ){
				dazhong = false;
				dazhongtime = 0;
			}
			if( dazhong ){
				this.gameObject.GetComponent<Animation>()["zhongji1"].speed = 0.01f;
				dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 1;
				this.GetComponent<PersonAnimation_nan1> ().movez = 0;
				this.GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 0;
				wuqi.GetComponent<BoxCollider> ().enabled = false;
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1, 1, 1);
				dazhong_pz = true;
				return;
			}
		}
		this.gameObject.GetComponent<Animation> () ["zhongji1"].speed = 1f *  zhuangtai.shijianzanting_shadan;
		if(this.gameObject.GetComponent<Animation> () ["zhongji1"].time < 0.45f ){
			lookat ();
		}
		huanyuanjiaodu ();
		this.GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 3;
		if (this.gameObject.GetComponent<Animation> () ["zhongji1"].time > 0 && this.gameObject.GetComponent<Animation> () ["zhongji1"].time < 0.35f) {
			this.GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 2f * this.gameObject.GetComponent<Animation> () ["zhongji1"].speed;
		} else if(this.gameObject.GetComponent<Animation> () ["zhongji1"].time > 0.35f && this.gameObject.GetComponent<Animation> () ["zhongji1"].time < 0.55f){
			this.GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 4f * this.gameObject.GetComponent<Animation> () ["zhongji1"].speed;
		}else{
			this.GetComponent<PersonAnimation_nan1> ().movez = 0;
		}

		if (this.gameObject.GetComponent<Animation> () ["zhongji1"].time > this.gameObject.GetComponent<Animation> () ["zhongji1"].length -0.15f - fps.ccyanchi) {
			state = Hero_Attack.attack0;
			this.gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;
		}

		if (this.gameObject.GetComponent<Animation> () ["zhongji1"].time > this.gameObject.GetComponent<Animation> () ["zhongji1"].length -0.35f - fps.ccyanchi) {
			attackLock = false;
		}
		if (this.gameObject.GetComponent<Animation> () ["zhongji1"].time > this.gameObject.GetComponent<Animation> () ["zhongji1"].length -0.5f - fps.ccyanchi) {
			attackLockjn = false;
		}
		// This window ignores dazhong_pz and never clears it, so a stop carried over from another
		// attack does not suppress this hit. shoubing_shake.Shake is called on every frame inside
		// 0.45–0.65 s.
		if (this.gameObject.GetComponent<Animation> () ["zhongji1"].time > 0.45f && this.gameObject.GetComponent<Animation> () ["zhongji1"].time < 0.65f) {
			wuqi.GetComponent<BoxCollider> ().enabled = true;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (4.13f, 1.3f, 4.13f);
			shoubing_shake.Shake (this.gameObject, 1.8f, 0.5f);
		} else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
		}
	}
	void xuli_fangli(){
		
		this.gameObject.GetComponent<Animation>().CrossFade ("xuli_fangli",0.2f);
		this.gameObject.GetComponent<Animation> () ["xuli_fangli"].speed = 1f *  zhuangtai.shijianzanting_shadan;
		huanyuanjiaodu ();
		this.GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 5;
		this.GetComponent<PersonAnimation_nan1> ().movez = 0;
		// Charging adds 3.16 per second, so going from 0 to past 3.2 takes just over a second.
		// Passing 3.2 starts the spin with its clip already at 0.6 s, clears its loop counter and
		// arms the anger drain.
		xulishijian += Time.deltaTime * 2 * 1.58f;
		if (xulishijian > 3.2f) {
			zhongjilook = 0;
			state = Hero_Attack.xuligongji_fangli;
			this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time = 0.6f;
			xuligongji_fanglinum = 0;
			xuligongji_fangli_jiannuqi = true;

			PersonAttack_hundun.fangfanchenggong = 0;
		} else if(!( ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.B_IsPressed : false) && xulishijian <= 3f){
			state = Hero_Attack.dmyuancheng_feibiao_fangli;
			if (this.gameObject.GetComponent<Animation> () ["zhouyin_gaosu"].time > 0.818f) {
				this.gameObject.GetComponent<Animation> () ["zhouyin_gaosu"].time = 0.058f;
			} else if (this.gameObject.GetComponent<Animation> () ["zhouyin_gaosu"].time < 0.158f) {
				this.gameObject.GetComponent<Animation> () ["zhouyin_gaosu"].time = 0.158f;
			}
		}


		// These thresholds are in seconds of "xuli_fangli" clip time, so the locks stay set until
		// the clip passes 10 s and 10.9 s.
		if (this.gameObject.GetComponent<Animation> () ["xuli_fangli"].time > 10.9f) {
			attackLock = false;
		}
		if (this.gameObject.GetComponent<Animation> () ["xuli_fangli"].time > 10f) {
			attackLockjn = false;
		}
			if( this.gameObject.GetComponent<caozuo_nan1>().enabled ){
				Camera.main.GetComponent<CameraShake1> ().Shake (this.gameObject, 0.2f, 1.5f);
			}



		// The weapon is kept off and reset for the whole charge.
		wuqi.GetComponent<BoxCollider> ().enabled = false;
		wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);

	}
	void xuligongji_fangli(){
		
		// xulishijian is pinned to 1 and dazhong is cleared every frame, so no hit-stop can start
		// during the spin.
		xulishijian = 1f;
		dazhong = false;
		alt_antime += Time.deltaTime * 0.1f;
		attackLock = true;
		attackLockjn = true;
		this.gameObject.GetComponent<Animation>().CrossFade ("zhongjie_beihou",0.2f);
		this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].speed = 0.8f * zhuangtai.shijianzanting_shadan;


		// After a miss, the 1.0–1.7 s loop section is skipped straight to the 1.7 s finish.
		if(missfangli_gj){
			if (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time > 1.0f && this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time < 1.7f) {
				this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time = 1.7f;
			}

		}else{


			if(xuligongji_fangli_jiannuqi && this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time > 0.8f ){
				zhuangtai.nuqi_nan1 -= Time.deltaTime* 18.8f;
			}

			// While nuqi_nan1 stays above 2, passing 1.6 s jumps back to 0.9 twice (counter 0→1→2)
			// and then to 0.83 with the counter reset, so the spin repeats until anger runs out.
			// Example: at speed 0.8, one 0.9→1.6 pass takes 0.875 s and drains about 16.45 anger.
			if(zhuangtai.nuqi_nan1>2){


				if (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time > 1.6f && xuligongji_fanglinum < 2) {
					this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time = 0.9f;
					xuligongji_fanglinum += 1;
				} else if (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time > 1.6f && xuligongji_fanglinum == 2) {
					this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time = 0.83f;
					xuligongji_fanglinum = 0;
				}


			}else{
				if (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time < 1.7f) {
					this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time = 1.7f;
				}

			}
		}
		// PersonAnimation_nan1.zhuan is called every frame before 1.8 s. After that, zhongjilook
		// is zeroed instead.
		if (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time < 1.8f) {
			this.gameObject.GetComponent<PersonAnimation_nan1> ().zhuan ();
		} else {
			zhongjilook = 0;
		}

		huanyuanjiaodu ();
		this.GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 15;
		if (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time > 0.8f && this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time < 1.6f) {
			this.GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 2f*4.4f;
		} else if(this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time > 1.6f && this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time < 1.8f){
			this.GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 4f;
		}else{
			this.GetComponent<PersonAnimation_nan1> ().movez = 0;
		}

		// The state change and the attackLock release share one threshold. state_yushe keeps being
		// reset until attackLockjn frees at 0.88 s.
		if (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time > this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].length -0.15f - fps.ccyanchi) {
			state = Hero_Attack.attack0;
			this.gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;
		}

		if (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time > this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].length -0.15f - fps.ccyanchi) {
			attackLock = false;
		}
		if (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time >0.88f ) {
			attackLockjn = false;
		}else{
			state_yushe =Hero_Attack_yushe. attack0;
		}

		// Seven 0.1 s pulses spaced 0.15 s apart switch the collider off and on between hits.
		// Looping back to 0.83 or 0.9 replays the middle pulses. This check does not consult
		// dazhong_pz.
		if ((this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time > 0.8f && this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time < 0.9f)
			||
			(this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time > 0.95f && this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time < 1.05f)
			|| (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time > 1.1f && this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time < 1.2f)
			|| (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time > 1.25f && this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time < 1.35f)
			|| (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time > 1.4f && this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time < 1.5f)
			|| (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time > 1.55f && this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time < 1.65f)
			|| (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time > 1.7f && this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time < 1.8f)) {
			wuqi.GetComponent<BoxCollider> ().enabled = true;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.5f, 2.3f, 2.3f);
		} else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
		}
	}
	/// <summary>
	/// This variant runs the same looping spin without the miss skip and without draining
	/// nuqi_nan1, so the loop continues as long as anger stays above 2. Its lunge is slower (6.6
	/// instead of 8.8), and the weapon collider stays disabled on every frame.
	/// </summary>
	void xuligongji_fangli_run(){
		
        xulishijian = 1f;
		dazhong = false;
		alt_antime += Time.deltaTime * 0.1f;
		attackLock = true;
		attackLockjn = true;
		this.gameObject.GetComponent<Animation>().CrossFade ("zhongjie_beihou",0.2f);
		this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].speed = 0.8f * zhuangtai.shijianzanting_shadan;


			if(zhuangtai.nuqi_nan1>2){


				if (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time > 1.6f && xuligongji_fanglinum < 2) {
					this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time = 0.9f;
					xuligongji_fanglinum += 1;
				} else if (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time > 1.6f && xuligongji_fanglinum == 2) {
					this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time = 0.83f;
					xuligongji_fanglinum = 0;
				}


			}else{
				if (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time < 1.7f) {
					this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time = 1.7f;
				}

			}

		if (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time < 1.8f) {
			this.gameObject.GetComponent<PersonAnimation_nan1> ().zhuan ();
		} else {
			zhongjilook = 0;
		}

		huanyuanjiaodu ();
		this.GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 15;
		if (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time > 0.8f && this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time < 1.6f) {
			this.GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 2f*3.3f;
		} else if(this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time > 1.6f && this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time < 1.8f){
			this.GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 4f;
		}else{
			this.GetComponent<PersonAnimation_nan1> ().movez = 0;
		}

		if (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time > this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].length -0.15f - fps.ccyanchi) {
			state = Hero_Attack.attack0;
			this.gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;
		}

		if (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time > this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].length -0.15f - fps.ccyanchi) {
			attackLock = false;
		}
		if (this.gameObject.GetComponent<Animation> () ["zhongjie_beihou"].time >0.88f ) {
			attackLockjn = false;
		}else{
			state_yushe =Hero_Attack_yushe. attack0;
		}


		wuqi.GetComponent<BoxCollider> ().enabled = false;
		wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
	}
}
