/*
 * Per-frame handlers for individual movement and greatsword states of the hero. Each call holds
 * the attack locks, cross-fades a legacy Animation clip and sets its speed, scaled by
 * zhuangtai.shijianzanting_shadan. It then writes this frame's forward and vertical step into
 * PersonAnimation_nan1.movez and movey, chosen by the clip's current time. Near the clip's end,
 * trimmed by margins such as fps.ccyanchi, the handler returns state to attack0 and the animation
 * state to idle, and it clears attackLock and attackLockjn at earlier times so follow-up input is
 * accepted before the clip finishes. The two dajian handlers also open the weapon BoxCollider as a
 * hitbox in a short window and pause on the static dazhong flag.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using ralretix;

public partial class PersonAttack_nan1 : MonoBehaviour {

	/// <summary>
	/// Holds the character still on the clip named tizidaiji2 and polls vertical input to leave it.
	/// The clip is looped by hand rather than left to finish, so this state lasts until input
	/// changes it.
	/// </summary>
	private void tizidaiji2(){
	
		state_yushe = Hero_Attack_yushe.attack0;
		attackLock = true;
		attackLockjn = true;
		huanyuanjiaodu ();	
		gameObject.GetComponent<Animation> ().CrossFade ("tizidaiji2", 0.2f);
		gameObject.GetComponent<Animation> () ["tizidaiji2"].speed = 1 * zhuangtai.shijianzanting_shadan;
		GetComponent<PersonAnimation_nan1> ().movez = 0;
		GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 0;

		// JoyStickMapping.Instance is tested through Unity's object truthiness, so with no mapping
		// present the stick counts as centered and only the keyboard matters.
		if (Input.GetKey (KeyCode.W) || (ralretix.JoyStickMapping.Instance?ralretix.JoyStickMapping.Instance.LeftJoy_XY.y:0) > 0.5f) {

			if (!shangtizino) {
				state = Hero_Attack.shangtizi_loop2;
				gameObject.GetComponent<Animation> () ["shangtizi_loop2"].time = 0.02f;
			}

		}

	

		// Runs after the up check, so when up and down are both held the downward state overwrites
		// the upward one.
		if (Input.GetKey (KeyCode.S)|| (ralretix.JoyStickMapping.Instance?ralretix.JoyStickMapping.Instance.LeftJoy_XY.y:0) < -0.5f) {

			state = Hero_Attack.xiatizi_loop2;
			gameObject.GetComponent<Animation> () ["xiatizi_loop2"].time = 0.02f;

		}



		// Manual loop: with a length of 1.0 and ccyanchi of 0.02, time snaps back to 0 once it
		// passes 0.97.
		if (gameObject.GetComponent<Animation> () ["tizidaiji2"].time > (gameObject.GetComponent<Animation> () ["tizidaiji2"].length - 0.01f - fps.ccyanchi)) {
			gameObject.GetComponent<Animation> () ["tizidaiji2"].time = 0;
		}


	}

	/// <summary>
	/// Both branches issue the same cross-fade.
	/// </summary>
	private void zhuanshen(){
		attackLock = true;
		attackLockjn = true;
		huanyuanjiaodu ();	

		if(gameObject.GetComponent<Animation> () ["paozhuanshen"].time>0.16f){
			GetComponent<Animation> ().CrossFade ("paozhuanshen", 0.052f);	
		}else{
			GetComponent<Animation> ().CrossFade ("paozhuanshen", 0.052f);	
		}



		// The clip runs at 0.56 of the scaled speed for its first 0.06 seconds and at 0.66 after
		// that.
		if(gameObject.GetComponent<Animation> () ["paozhuanshen"].time>0.06f){
			gameObject.GetComponent<Animation> () ["paozhuanshen"].speed = 1 * zhuangtai.shijianzanting_shadan*0.66f;
		}else{
			gameObject.GetComponent<Animation> () ["paozhuanshen"].speed = 1 * zhuangtai.shijianzanting_shadan*0.56f;
		}



		// Rotation uses unscaled Time.deltaTime at about 620 degrees per second. With shadan at 1,
		// the 0.2 seconds of clip time at speed 0.66 take about 0.3 real seconds, giving roughly
		// 188 degrees of turn.
		if (gameObject.GetComponent<Animation> () ["paozhuanshen"].time > 0.06f && gameObject.GetComponent<Animation> () ["paozhuanshen"].time < 0.26f) {
			
			gameObject.transform.Rotate (new Vector3 (0, -330f * Time.deltaTime * 1.88f, 0));

		} 

		// Forward push starts only after 0.2 seconds of clip time, so the body turns before it
		// moves.
		if(gameObject.GetComponent<Animation> () ["paozhuanshen"].time>0.2f){

			GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 5.8f;

		}else{

			GetComponent<PersonAnimation_nan1> ().movez = 0;

		}


		// A steady downward step of 5 units per second is written every call, whatever the clip
		// time.
		GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime* 5;


		if (gameObject.GetComponent<Animation> () ["paozhuanshen"].time > (gameObject.GetComponent<Animation> () ["paozhuanshen"].length - 0.278f)) {
			//使用的，待机

			state = Hero_Attack.attack0;

			gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;

		}


		// Both locks open at length minus 0.288, 0.01 seconds of clip time before the exit at
		// length minus 0.278.
		if (gameObject.GetComponent<Animation> () ["paozhuanshen"].time > (gameObject.GetComponent<Animation> () ["paozhuanshen"].length - 0.288f)) {
			attackLock = false;
		}

		if (gameObject.GetComponent<Animation> () ["paozhuanshen"].time > (gameObject.GetComponent<Animation> () ["paozhuanshen"].length - 0.288f)) {
			attackLockjn = false;
		}

	}

	/// <summary>
	/// Only attackLock is held here. attackLockjn is cleared on every call further down, so the
	/// other action stays available for the whole stop.
	/// </summary>
	private void jiting(){

		attackLock = true;
	
		huanyuanjiaodu ();	
		gameObject.GetComponent<Animation> ().CrossFade ("paoting", 0.25f);

		gameObject.GetComponent<Animation> () ["paoting"].speed = 0.99f * zhuangtai.shijianzanting_shadan;


		// Early forward drift is multiplied by the clip speed, so a slowed clip also shortens the
		// slide.
		if (gameObject.GetComponent<Animation> () ["paoting"].time < 0.35f) {
			
			GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 1.8f * gameObject.GetComponent<Animation> () ["paoting"].speed;

		} else {

			GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 1.5f * 0;

		}






		GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime* 5;


		// The exit margin also subtracts 0.6 of zhuangtai.meimeijian, which ends the stop earlier
		// as that value grows.
		if (gameObject.GetComponent<Animation> () ["paoting"].time > (gameObject.GetComponent<Animation> () ["paoting"].length - 0.03f - fps.ccyanchi-zhuangtai.meimeijian*0.6f)) {
			//使用的，待机

			state = Hero_Attack.attack0;

			gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;

		}


		if (gameObject.GetComponent<Animation> () ["paoting"].time > (gameObject.GetComponent<Animation> () ["paoting"].length - 0.3f - fps.ccyanchi)) {
			attackLock = false;
		}

		attackLockjn = false;

		// Runs last, so if the body has been airborne long enough its jumpdaiji state replaces the
		// idle state set above.
		panduanluodi ();


	}

	/// <summary>
	/// Forward speed steps down from 3 to 2 to 1 units per second at clip times 0.7, 0.85 and 1,
	/// then stops.
	/// </summary>
	private void miss_jiting(){

		attackLock = true;
		attackLockjn = true;
		huanyuanjiaodu ();	

		gameObject.GetComponent<Animation> ().CrossFade ("paobu_jiting", 0.2f);

		gameObject.GetComponent<Animation> () ["paobu_jiting"].speed = 0.92f * zhuangtai.shijianzanting_shadan;



		if (gameObject.GetComponent<Animation> () ["paobu_jiting"].time < 0.7f) {
			GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 3f;
		} else if(gameObject.GetComponent<Animation> () ["paobu_jiting"].time < 0.85f){
			GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 2f;
		} else if(gameObject.GetComponent<Animation> () ["paobu_jiting"].time <1){
			GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 1f;
		} else{
			GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 1.5f * 0;
		}



		GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime* 5;


		if (gameObject.GetComponent<Animation> () ["paobu_jiting"].time > (gameObject.GetComponent<Animation> () ["paobu_jiting"].length - fps.ccyanchi-zhuangtai.meimeijian*0.6f)) {

			state = Hero_Attack.attack0;

			gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;

		}


		if (gameObject.GetComponent<Animation> () ["paobu_jiting"].time > (gameObject.GetComponent<Animation> () ["paobu_jiting"].length - 0.35f - fps.ccyanchi)) {
			attackLock = false;
		}

		// attackLockjn opens at length minus 0.55, before attackLock at minus 0.35, so the lock
		// order is the reverse of the locking at the top.
		if (gameObject.GetComponent<Animation> () ["paobu_jiting"].time > (gameObject.GetComponent<Animation> () ["paobu_jiting"].length - 0.55f - fps.ccyanchi)) {
			attackLockjn = false;
		}

		panduanluodi ();



	}

	/// <summary>
	/// Objects named fj_wanjia or its clone skip the check entirely.
	/// </summary>
	private void panduanluodi(){
		if(gameObject.name =="fj_wanjia" || gameObject.name =="fj_wanjia(Clone)"){

		}else{
			if(!GetComponent<CharacterController>().isGrounded){

				// Airborne time accumulates only while the CharacterController reports not
				// grounded and is reset on contact. At 60 fps it takes eight consecutive frames
				// (about 0.133 s) to pass the 0.12 threshold.
				kongtimepd += Time.deltaTime;
			}else{
				kongtimepd =0 ;
			}

			if(kongtimepd > 0.12f){

				state = Hero_Attack.attack0;

				gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.jumpdaiji;

			}
		}
	}

	/// <summary>
	/// Opening greatsword attack on the clip named dajian_kongzhonggongji2.
	/// </summary>
	private void dajian_qishou(){
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation> ().CrossFade ("dajian_kongzhonggongji2", 0.2f);

		// The hit-stop branch applies only to an object named fj whose caozuo_nan1 is enabled.
		// dazhong is static and shared by every instance.
		if (gameObject.GetComponent<caozuo_nan1> ().enabled && gameObject.name == "fj") {


			// dazhongtime grows by deltaTime·2.8·ysbs·dundao·1.3. With both factors at 1 and 60
			// fps, it passes 0.1 after two frames, and the third call clears dazhong.
			if(dazhongtime>0.1f){
				PersonAttack_nan1.dazhong = false;
				dazhongtime = 0;
			}
			if (PersonAttack_nan1.dazhong) {


				// While paused, the clip nearly stops and the hitbox is shut and shrunk.
				// dazhong_pz then keeps the collider from reopening for the rest of the current
				// hit window.
				gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].speed = 0.01f;

				dazhongtime+=Time.deltaTime*2.8f*zhuangtai.ysbs*zhuangtai.dundao*1.3f;

				GetComponent<PersonAnimation_nan1> ().movez = 0;

				GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 0.1f;
				wuqi.GetComponent<BoxCollider> ().enabled = false;
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1,1,1);
				dazhong_pz = true;
				return;

			}

		}

		// Speed is 1.15 outside the 0.5–1.2 band and 1.35 inside it. A time of exactly 0.5 falls
		// to the final branch.
		if (gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].time < 0.5f) {

			gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].speed = 1.15f * zhuangtai.shijianzanting_shadan;

		} else if (gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].time > 0.5f && gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].time< 1.2f) {
			
			gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].speed = 1.35f * zhuangtai.shijianzanting_shadan;

		} else{
			gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].speed = 1.15f * zhuangtai.shijianzanting_shadan;
		}




		if (gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].time < 0.6f) {
			//使用的，飞行方向
			gameObject.GetComponent<PersonAnimation_nan1>().zhuan ();
		}
		huanyuanjiaodu ();	


		// Between 0.6 and 0.7, and after 1.29, neither band matches, so the default downward step
		// of 5 applies. The 0.7–1.29 band drives a fast drop of 45 units per second.
		if (gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].time > 0f && gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].time < 0.6f) {

			GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 7.5f;
			GetComponent<PersonAnimation_nan1> ().movey = Time.deltaTime * 2;		
		
		} else if(gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].time > 0.7f && gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].time < 1.29f){

			GetComponent<PersonAnimation_nan1> ().movez = 0;
			GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 45;		

		}else{

			GetComponent<PersonAnimation_nan1> ().movez = 0;			
			GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime* 5;		

		}


		if (gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].time > (gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].length - 0.1f - fps.ccyanchi)) {
			//使用的，待机

			state = Hero_Attack.attack0;

			gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;

		}


		// attackLockjn opens at length minus 2.05, well before attackLock at length minus 1.25.
		if (gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].time > (gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].length - 1.25f - fps.ccyanchi)) {
			attackLock = false;
		}

		if (gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].time > (gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].length - 2.05f - fps.ccyanchi)) {
			attackLockjn = false;
		}


		// Swaps which of the two weapon models is shown, so one is visible inside the 0.1–2.58
		// span and the other outside it.
		if (gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].time > (0.1f) && gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].time < (2.58f)) {


			wuqidajian_model.SetActive (true);
			wuqidajianhb_model.SetActive (false);

		} else {

			wuqidajian_model.SetActive (false);
			wuqidajianhb_model.SetActive (true);

		}

		// Inside the hit window the box is enlarged and both shakes fire on every call. Outside
		// it, the box returns to unit size and dazhong_pz resets for the next swing.
		if (gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].time > (0.76f) && gameObject.GetComponent<Animation> () ["dajian_kongzhonggongji2"].time < (0.99f)) {

				if (!dazhong_pz) {
					wuqi.GetComponent<BoxCollider> ().enabled = true;
				}
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (3.8f,2.58f,4.5f);
				Camera.main.GetComponent<CameraShake1> ().Shake (this.gameObject, 1.5f, 4);
				shoubing_shake.Shake (this.gameObject, 1.8f, 0.7f);

		} else {

			wuqi.GetComponent<BoxCollider> ().enabled = false;

			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1,1,1);

			dazhong_pz = false;
		}
	}



	/// <summary>
	/// dajianzuhepd1 was set on an earlier call, so the dajigan call runs at the top of every frame
	/// after the charge succeeds.
	/// </summary>
	private void dajian_zhongduangongji1(){
		if (dajianzuhepd1) {
			dajigan (0.12f, 0.08f);
		}
		attackLock = true;
		attackLockjn = true;
		gameObject.GetComponent<Animation> ().CrossFade ("dajian_zhongduangongji1", 0.2f);

		if (gameObject.GetComponent<caozuo_nan1> ().enabled && gameObject.name == "fj") {


			if(dazhongtime>0.1f){
				PersonAttack_nan1.dazhong = false;
				dazhongtime = 0;
			}
			if (PersonAttack_nan1.dazhong) {


				gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].speed = 0.01f;

				// Same pause as the opening attack but without the extra 1.3 factor, so it lasts
				// slightly longer, and with a stronger downward step.
				dazhongtime+=Time.deltaTime*2.8f*zhuangtai.ysbs*zhuangtai.dundao;
				GetComponent<PersonAnimation_nan1> ().movez = 0;

				GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 5;
				wuqi.GetComponent<BoxCollider> ().enabled = false;
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1,1,1);
				dazhong_pz = true;
				return;

			}

		}

		// For objects not named fj_wanjia, holding Y slows the clip toward 0.21 during 0.35–0.55.
		// The Lerp factor is deltaTime·10, so at 60 fps one step takes a speed of 1 to about 0.87.
		if (gameObject.name != "fj_wanjia(Clone)" && gameObject.name != "fj_wanjia") {
			if (ralretix.JoyStickMapping.Instance ? ralretix.JoyStickMapping.Instance.Y_IsPressed : false) {

				if (gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time > 0.25f && gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time < 0.7f) {
					alt_antime += Time.deltaTime * 0.1f;
				}

				if (gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time > 0.35f && gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time < 0.55f) {

					gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].speed = Mathf.Lerp (gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].speed, 0.21f, Time.deltaTime * 10) * zhuangtai.shijianzanting_shadan;

				} else {
					gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].speed = 1f * zhuangtai.shijianzanting_shadan;
				}




				// The charge counts only if speed has dropped below 0.22 while time is in the
				// 0.5–0.55 window. Since the Lerp never goes below 0.21, Y must be held for most
				// of the slowed span.
				if (gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time > 0.5f && gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time < 0.55f && gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].speed < 0.22f) {
					dajianzuhepd1 = true;
				}
			}else{
				gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].speed = 1.15f * zhuangtai.shijianzanting_shadan;
			}

		} else {

			// Objects named fj_wanjia read no input here. The flag depends only on a speed already
			// set on the clip elsewhere.
			if (gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time > 0.5f && gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time < 0.55f && gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].speed < 0.22f) {
				dajianzuhepd1 = true;
			}

		}


		// Clears the charge flag while the swing is early, so each new swing starts uncharged.
		if (gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time < 0.45f) {
			dajianzuhepd1 = false;
		}

		if (
			(gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time > (0.5f) && gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time < (0.66f)) ||  (gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time > (0) && gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time < (0.35f))) {
			//使用的，飞行方向
			gameObject.GetComponent<PersonAnimation_nan1>().zhuan ();
		}
		huanyuanjiaodu ();	

		GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime* 5;

		// Forward steps scale with clip speed, so the slowed charge also slows the advance.
		if(gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time > 0.1f && gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time < 0.8f) {

				GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 3 * gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].speed;

		} else if( gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time > 1.3f &&  gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time < 1.6f) {

		
				GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 1.5f * gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].speed;


		} else {
			
			GetComponent<PersonAnimation_nan1> ().movez = 0 ;	

		}

		if (gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time > (gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].length - 0.1f - fps.ccyanchi)) {
			//使用的，待机

			state = Hero_Attack.attack0;

			gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;

		}


		if (gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time > (gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].length - 1.4f - fps.ccyanchi)) {
			attackLock = false;
		}

		// When sanduanfangfan is 2, attackLockjn opens 0.25 seconds of clip time earlier.
		if (sanduanfangfan == 2) {
			if (gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time > (gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].length - 1.85f - fps.ccyanchi)) {
				attackLockjn = false;
			}
		} else {
			
			if (gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time > (gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].length - 1.6f - fps.ccyanchi)) {
				attackLockjn = false;
			}

		}

		if (gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time > (0f) && gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time < (2.2f)) {


			wuqidajian_model.SetActive (true);
			wuqidajianhb_model.SetActive (false);

		} else {

			wuqidajian_model.SetActive (false);
			wuqidajianhb_model.SetActive (true);

		}

		if (gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time > (0.7f) && gameObject.GetComponent<Animation> () ["dajian_zhongduangongji1"].time < (0.85f)) {

			if (!dazhong_pz) {
				wuqi.GetComponent<BoxCollider> ().enabled = true;
			}

			// A charged swing uses a longer box (8.88 deep instead of 6.5) and stronger shakes,
			// and sets MouseLookcc.mohu with mohufx at 0.03.
			if (!dajianzuhepd1) {
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (3,2f,6.5f);
				Camera.main.GetComponent<CameraShake1> ().Shake (this.gameObject, 1.5f, 4);
				shoubing_shake.Shake (this.gameObject, 1.2f, 0.3f);
			} else {
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (3,2f,8.88f);
				Camera.main.GetComponent<CameraShake1> ().Shake (this.gameObject, 2.1f, 7);
				MouseLookcc.mohu = true;
				MouseLookcc.mohufx = 0.03f;
				shoubing_shake.Shake (this.gameObject, 1.8f, 0.7f);
			}

		} else {

			wuqi.GetComponent<BoxCollider> ().enabled = false;

			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1,1,1);

			dazhong_pz = false;
		}
	}
}
