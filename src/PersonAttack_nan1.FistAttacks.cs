/*
 * Steps a character through several attack moves: a summon-style move, a long special move and
 * four punch combo stages. Each method scales by Time.deltaTime and acts on its clip's current
 * time, so a move only advances when the method is called again on later frames. On each call it
 * sets attackLock and attackLockjn, reads the clip time to set PersonAnimation_nan1's movez and
 * movey and to size or toggle the wuqi BoxCollider, and releases the locks at fixed offsets before
 * the clip ends. Near the end it returns state to attack0 and the animation state to idle. The
 * punch stages share dazhong, dazhongtime and dazhong_pz for a brief freeze, and the first two
 * moves share the hundun fields to start an effect once.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

public partial class PersonAttack_nan1 : MonoBehaviour {

	/// <summary>
	/// Cross-fades zhouyin_dieying in over 0.2 s and holds horizontal movement at zero. The weapon
	/// collider stays off for the whole move.
	/// </summary>
	void zhouyin_fenshen_fangli ()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		gameObject.GetComponent<Animation> ().CrossFade ("zhouyin_dieying", 0.2f);
		gameObject.GetComponent<Animation> () ["zhouyin_dieying"].speed = 1f;
		huanyuanjiaodu ();
		// At 60 fps, deltaTime is about 0.0167, so movey is about -0.083 on each frame of this
		// move.
		GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 5f;
		GetComponent<PersonAnimation_nan1> ().movez = 0;
		// These three checks release things in order: attackLockjn after length - 0.3, attackLock
		// after length - 0.15, and then both locks along with the state reset after length - 0.1.
		// For example, with length 2.0 and ccyanchi 0 the thresholds are 1.7, 1.85 and 1.9. A
		// larger ccyanchi moves all three earlier by the same amount.
		if (gameObject.GetComponent<Animation> () ["zhouyin_dieying"].time > gameObject.GetComponent<Animation> () ["zhouyin_dieying"].length - 0.1f - fps.ccyanchi) {				
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;
			this.attackLock = false;
			this.attackLockjn = false;
		}
		if (gameObject.GetComponent<Animation> () ["zhouyin_dieying"].time > gameObject.GetComponent<Animation> () ["zhouyin_dieying"].length - 0.15f - fps.ccyanchi) {	
			this.attackLock = false;
		}
		if (gameObject.GetComponent<Animation> () ["zhouyin_dieying"].time > gameObject.GetComponent<Animation> () ["zhouyin_dieying"].length - 0.3f - fps.ccyanchi) {	
			attackLockjn = false;
		}

		// hundunpd works as a once-only latch. Nothing in these methods sets it back to 0, so the
		// activation block runs on the first frame inside 0.35–1.4 s and is skipped after that
		// until hundunpd is cleared.
		if (gameObject.GetComponent<Animation> () ["zhouyin_dieying"].time > 0.35f && gameObject.GetComponent<Animation> () ["zhouyin_dieying"].time < 1.4f) {
			if (hundunpd == 0) {
				hundun.SetActive (true); 			
				hundunpd = 1;
				hundunstarttime = -0.1f;
				hunduntouming = 0f;
				hunduntouming1 = 0f;
				hunduntexiao1.GetComponent<ParticleSystem> ().Play ();
				hunduntexiao2.GetComponent<ParticleSystem> ().Play ();
				hundunlight.SetActive (true); 
			}
			// While the clip is in this window, any hundunstarttime above 1 is pulled back to 0.5.
			if (hundunstarttime > 1f) {
				hundunstarttime = 0.5f;
			}
		}
		wuqi.GetComponent<BoxCollider> ().enabled = false;
	}

	/// <summary>
	/// Uses Play instead of CrossFade and runs the clip at 1.15 speed. It aims during the opening,
	/// skips the middle of the clip, switches the weapon box on in short windows, drains
	/// zhuangtai.rumo, and sets the MouseLookcc layuan values from the clip time.
	/// </summary>
	void dazhao1_2_fangli ()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		gameObject.GetComponent<Animation> ().Play ("zhouyindiehai1");
		gameObject.GetComponent<Animation> () ["zhouyindiehai1"].speed = 1.15f;
		// For the first 0.6 s of clip time, zhuantimepd is set to 1 and lookat runs on every
		// frame.
		if(gameObject.GetComponent<Animation> ()["zhouyindiehai1"].time < 0.6f){
			zhuantimepd=1;
			lookat ();
		}
		huanyuanjiaodu ();
		GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 5f;
		GetComponent<PersonAnimation_nan1> ().movez = 0;
		// The locks clear before the reset: attackLockjn after length - 0.35 and attackLock after
		// length - 0.2. By the time the state reset fires at length - 0.15, both locks are already
		// false, so this branch does not need to clear them.
		if (gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time > gameObject.GetComponent<Animation> () ["zhouyindiehai1"].length - 0.15f - fps.ccyanchi) {				
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time > gameObject.GetComponent<Animation> () ["zhouyindiehai1"].length - 0.2f - fps.ccyanchi) {	
			this.attackLock = false;
		}
		if (gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time > gameObject.GetComponent<Animation> () ["zhouyindiehai1"].length - 0.35f - fps.ccyanchi) {	
			attackLockjn = false;
		}

		// Once the clip time passes 1.85 it is moved to 3.9 on that same frame, so playback
		// continues from 3.9. The end-of-clip thresholds above are therefore reached sooner than
		// the full clip length would suggest.
		if (gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time > 1.85f && gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time < 3.9f) {
			gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time = 3.9f;
		}
		// The collider is enabled only inside these short time windows. The first window
		// (0.35–0.55) uses a 3×1.8×3 box and every other window uses 7×17×16. Outside all windows
		// the box shrinks to 1×1×1 and is disabled. For example, at time 1.8 the collider is on
		// with the large box.
		if (gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time > 0.35f && gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time < 0.55f || (gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time > 1.7f && gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time < 1.85f || (gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time > 2.2f && gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time < 2.35f || (gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time > 2.7f && gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time < 2.85f || (gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time > 3.2f && gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time < 3.35f || (gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time > 3.7f && gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time < 3.85f || (gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time > 4.2f && gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time < 4.35f))))))) {
			wuqi.GetComponent<BoxCollider> ().enabled = true;
			if (gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time > 0.35f && gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time < 0.55f) {
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (3f, 1.8f, 3f);
			} else {
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (7f, 17f, 16f);
			}
		} else {
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
			wuqi.GetComponent<BoxCollider> ().enabled = false;
		}
		// rumo drops by 0.4 per second while this move runs, which is about 0.0067 per frame at 60
		// fps. No lower bound is applied here.
		zhuangtai.rumo -= Time.deltaTime*0.4f;
		// After 1.5 s, layuanfx is 1.5. Between 0.73 and 1 s it is -1.5. Any other time turns
		// layuan off and sets layuanfx to 0.
		if (gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time > 1.5f) {
			MouseLookcc.layuan=true;
			MouseLookcc.layuanfx=1.5f;
		} else {
			if(gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time > 0.73f && gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time < 1f){
				MouseLookcc.layuan=true;
				MouseLookcc.layuanfx=-1.5f;
			}else{			
				MouseLookcc.layuan=false;
				MouseLookcc.layuanfx=0;
			}
		}
		// This uses the same once-only hundun latch as the first move. The jump from 1.85 to 3.9
		// keeps the clip time inside this 1.75–4.3 window, so the jump does not cut the effect
		// short.
		if (gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time > 1.75f && gameObject.GetComponent<Animation> () ["zhouyindiehai1"].time < 4.3f) {
			if (hundunpd == 0) {
				hundun.SetActive (true); 			
				hundunpd = 1;
				hundunstarttime = -0.1f;
				hunduntouming = 0f;
				hunduntouming1 = 0f;
				hunduntexiao1.GetComponent<ParticleSystem> ().Play ();
				hunduntexiao2.GetComponent<ParticleSystem> ().Play ();
				hundunlight.SetActive (true); 
			}
			if (hundunstarttime > 1f) {
				hundunstarttime = 0.5f;
			}
		}
	}

	/// <summary>
	/// First punch stage. Its speed ramps up as the clip plays, it lunges toward a target inside a
	/// distance band, and it has two hit windows.
	/// </summary>
	void quan_attack1 ()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		gameObject.GetComponent<Animation> ().CrossFade ("quan_putonggongji1", 0.1f);
		// The freeze applies only when caozuo_nan1 is enabled and the object is named "fj". While
		// dazhong is true, the clip is slowed to 0.01, movement stops, the collider is switched
		// off and the method returns early. dazhongtime grows by dt × 2.8 × ysbs × dundao × 3. The
		// check for 0.1 runs before the add, so with both factors at 1 at 60 fps, the first call
		// reaches about 0.14 and the next call ends the freeze.
		if(gameObject.GetComponent<caozuo_nan1> ().enabled==true&&gameObject.name=="fj"){
			if(dazhongtime>0.1f){
				dazhong=false;
				dazhongtime=0;
			}
			if(dazhong==true){
				gameObject.GetComponent<Animation> () ["quan_putonggongji1"].speed =0.01f;
				dazhongtime+=Time.deltaTime*2.8f*zhuangtai.ysbs*zhuangtai.dundao*3;
				GetComponent<PersonAnimation_nan1> ().movez = 0;
				GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 5f;
				wuqi.GetComponent<BoxCollider> ().enabled = false;
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
				// Once dazhong_pz is set, the hit-window branch below will not re-enable the
				// collider. It is cleared only when the clip time is outside every hit window, so
				// a freeze inside a window keeps the collider off for the rest of that window.
				dazhong_pz=true;
				return;
			}
		}
		// The speed ramps from 0.75 (under 0.2 s) to 0.88 (between 0.2 and 0.5 s) to 1.15 after
		// that, each scaled by shijianzanting_shadan. A time of exactly 0.2 fails both strict
		// tests and gets 1.15.
		if (gameObject.GetComponent<Animation> () ["quan_putonggongji1"].time < 0.2f) {
			gameObject.GetComponent<Animation> () ["quan_putonggongji1"].speed = 0.75f * zhuangtai.shijianzanting_shadan;
		} else {
			if (gameObject.GetComponent<Animation> () ["quan_putonggongji1"].time > 0.2f && gameObject.GetComponent<Animation> () ["quan_putonggongji1"].time < 0.5f) {
				gameObject.GetComponent<Animation> () ["quan_putonggongji1"].speed = 0.88f * zhuangtai.shijianzanting_shadan;
			} else {
				gameObject.GetComponent<Animation> () ["quan_putonggongji1"].speed = 1.15f * zhuangtai.shijianzanting_shadan;
			}
		}
		if(gameObject.GetComponent<Animation> () ["quan_putonggongji1"].time<0.3f&&qiang_attack1suole==false){
			lookat ();
		}
		huanyuanjiaodu ();
		GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 5f;
		// Between 0.05 and 0.15 s, comparing squared distances against 10.8² (116.64) and 1.8²
		// (3.24) avoids a square root. A target 5 units away (25) falls inside the band and gets
		// the fast lunge: at 60 fps and speed 0.75 that is 0.0167 × 22.8 × 0.75 ≈ 0.285 per frame.
		// The pk scene name, a missing target, or a distance outside the band all use the 4.2
		// rate.
		if (gameObject.GetComponent<Animation> () ["quan_putonggongji1"].time > 0.05f && gameObject.GetComponent<Animation> () ["quan_putonggongji1"].time < 0.15f) {
			if (gameObject.GetComponent<PersonAnimation_nan1> ().target_guai && zhuangtai.cjname != "_GameClient_Game_pk") {
				float juli = Vector3.SqrMagnitude (gameObject.transform.position - gameObject.GetComponent<PersonAnimation_nan1> ().target_guai.position);
				if (juli < 10.8f * 10.8f && juli > 1.8f * 1.8f) {
					GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime *22.8f * gameObject.GetComponent<Animation> () ["quan_putonggongji1"].speed;
				} else {
					GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime *4.2f * gameObject.GetComponent<Animation> () ["quan_putonggongji1"].speed;
				}
			} else {
				GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime *4.2f* gameObject.GetComponent<Animation> () ["quan_putonggongji1"].speed;
			}
		} else {
			// A small second step forward between 0.25 and 0.31 s. Outside both windows, forward
			// motion is zero.
			if (gameObject.GetComponent<Animation> () ["quan_putonggongji1"].time > 0.25f && gameObject.GetComponent<Animation> () ["quan_putonggongji1"].time < 0.31f) {
				GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime *4f* gameObject.GetComponent<Animation> () ["quan_putonggongji1"].speed;
			} else {
				GetComponent<PersonAnimation_nan1> ().movez = 0;
			}
		}
		// The reset threshold also subtracts zhuangtai.meimeijian, so that value ends the attack
		// earlier without moving the lock release points. With length 1.0 and both offsets at 0,
		// attackLockjn clears at 0.45, attackLock at 0.65, and the state resets at 0.99.
		if (gameObject.GetComponent<Animation> () ["quan_putonggongji1"].time > gameObject.GetComponent<Animation> () ["quan_putonggongji1"].length - 0.01f - fps.ccyanchi-zhuangtai.meimeijian) {				
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation> () ["quan_putonggongji1"].time > gameObject.GetComponent<Animation> () ["quan_putonggongji1"].length - 0.35f - fps.ccyanchi) {	
			this.attackLock = false;
		}
		if (gameObject.GetComponent<Animation> () ["quan_putonggongji1"].time > gameObject.GetComponent<Animation> () ["quan_putonggongji1"].length - 0.55f - fps.ccyanchi) {	
			attackLockjn = false;
		}

		// There are two hit windows. The box size is set even while dazhong_pz keeps the collider
		// off, and when PKboss is true the box is held at 1×1×1.
		if (gameObject.GetComponent<Animation> () ["quan_putonggongji1"].time > 0.08f && gameObject.GetComponent<Animation> () ["quan_putonggongji1"].time < 0.18f || (gameObject.GetComponent<Animation> () ["quan_putonggongji1"].time > 0.24f && gameObject.GetComponent<Animation> () ["quan_putonggongji1"].time < 0.35f)) {
			if (dazhong_pz==false) {
				wuqi.GetComponent<BoxCollider> ().enabled = true;
			}
			if(PKboss==false){
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (2.5f, 1.8f, 1.5f);
			}else{
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
			}
		} else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
			dazhong_pz=false;
		}
	}

	/// <summary>
	/// Second punch stage, following the same pattern as the first. It runs at a constant speed,
	/// lunges once at the 8.2 rate between 0.04 and 0.14 s, and has one hit window from 0.08 to
	/// 0.22 s.
	/// </summary>
	void quan_attack2 ()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		gameObject.GetComponent<Animation> ().CrossFade ("quan_putonggongji2", 0.1f);
		if(gameObject.GetComponent<caozuo_nan1> ().enabled==true&&gameObject.name=="fj"){
			if(dazhongtime>0.1f){
				dazhong=false;
				dazhongtime=0;
			}
			if(dazhong==true){
				gameObject.GetComponent<Animation> () ["quan_putonggongji2"].speed =0.01f;
				dazhongtime+=Time.deltaTime*2.8f*zhuangtai.ysbs*zhuangtai.dundao*3;
				GetComponent<PersonAnimation_nan1> ().movez = 0;
				GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 5f;
				wuqi.GetComponent<BoxCollider> ().enabled = false;
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
				dazhong_pz=true;
				return;
			}
		}
		// No speed ramp here: the speed is always 1 × shijianzanting_shadan, so the lunge and the
		// time windows follow that scale directly.
		gameObject.GetComponent<Animation> () ["quan_putonggongji2"].speed =1f* zhuangtai.shijianzanting_shadan;
		if(gameObject.GetComponent<Animation> () ["quan_putonggongji2"].time<0.2f&&qiang_attack1suole==false){
			lookat ();
		}
		huanyuanjiaodu ();
		GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		if (gameObject.GetComponent<Animation> () ["quan_putonggongji2"].time > 0.04f && gameObject.GetComponent<Animation> () ["quan_putonggongji2"].time < 0.14f) {
			GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 8.2f* gameObject.GetComponent<Animation> () ["quan_putonggongji2"].speed;
		} else {
			GetComponent<PersonAnimation_nan1> ().movez = 0;
		}
		if (gameObject.GetComponent<Animation> () ["quan_putonggongji2"].time > gameObject.GetComponent<Animation> () ["quan_putonggongji2"].length - 0.01f - fps.ccyanchi-zhuangtai.meimeijian) {				
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;
		}
		// The offsets of 0.65 and 0.8 release the locks well before the state reset at length -
		// 0.01.
		if (gameObject.GetComponent<Animation> () ["quan_putonggongji2"].time > gameObject.GetComponent<Animation> () ["quan_putonggongji2"].length - 0.65f - fps.ccyanchi) {	
			this.attackLock = false;
		}
		if (gameObject.GetComponent<Animation> () ["quan_putonggongji2"].time > gameObject.GetComponent<Animation> () ["quan_putonggongji2"].length - 0.8f - fps.ccyanchi) {	
			attackLockjn = false;
		}

		// The hit window starts halfway through the lunge window, so the box turns on while the
		// character is still moving forward.
		if (gameObject.GetComponent<Animation> () ["quan_putonggongji2"].time > 0.08f && gameObject.GetComponent<Animation> () ["quan_putonggongji2"].time < 0.22f) {
			if (dazhong_pz==false) {
				wuqi.GetComponent<BoxCollider> ().enabled = true;
			}
			if(PKboss==false){
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1.5f, 2f, 2.8f);
			}else{
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
			}
		} else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
			dazhong_pz=false;
		}
	}

	/// <summary>
	/// Third punch stage. It has the strongest lunge of the constant-speed stages, at 13.2 between
	/// 0.12 and 0.21 s, and a hit window from 0.13 to 0.3 s.
	/// </summary>
	void quan_attack3 ()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		gameObject.GetComponent<Animation> ().CrossFade ("quan_putonggongji3", 0.1f);
		if(gameObject.GetComponent<caozuo_nan1> ().enabled==true&&gameObject.name=="fj"){
			if(dazhongtime>0.1f){
				dazhong=false;
				dazhongtime=0;
			}
			if(dazhong==true){
				gameObject.GetComponent<Animation> () ["quan_putonggongji3"].speed =0.01f;
				dazhongtime+=Time.deltaTime*2.8f*zhuangtai.ysbs*zhuangtai.dundao*3;
				GetComponent<PersonAnimation_nan1> ().movez = 0;
				GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 5f;
				wuqi.GetComponent<BoxCollider> ().enabled = false;
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
				dazhong_pz=true;
				return;
			}
		}
		gameObject.GetComponent<Animation> () ["quan_putonggongji3"].speed = 1f* zhuangtai.shijianzanting_shadan;
		if(gameObject.GetComponent<Animation> () ["quan_putonggongji3"].time<0.2f&&qiang_attack1suole==false){
			lookat ();
		}
		huanyuanjiaodu ();
		GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		// The lunge and the hit window start only 0.01 s apart, so the collider comes on almost as
		// soon as the forward push begins.
		if (gameObject.GetComponent<Animation> () ["quan_putonggongji3"].time > 0.12f && gameObject.GetComponent<Animation> () ["quan_putonggongji3"].time < 0.21f) {
			GetComponent<PersonAnimation_nan1> ().movez = Time.deltaTime * 13.2f* gameObject.GetComponent<Animation> () ["quan_putonggongji3"].speed;
		} else {
			GetComponent<PersonAnimation_nan1> ().movez = 0;
		}
		if (gameObject.GetComponent<Animation> () ["quan_putonggongji3"].time > gameObject.GetComponent<Animation> () ["quan_putonggongji3"].length - 0.01f - fps.ccyanchi-zhuangtai.meimeijian) {				
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation> () ["quan_putonggongji3"].time > gameObject.GetComponent<Animation> () ["quan_putonggongji3"].length - 0.65f - fps.ccyanchi) {	
			this.attackLock = false;
		}
		if (gameObject.GetComponent<Animation> () ["quan_putonggongji3"].time > gameObject.GetComponent<Animation> () ["quan_putonggongji3"].length - 0.8f - fps.ccyanchi) {	
			attackLockjn = false;
		}

		if (gameObject.GetComponent<Animation> () ["quan_putonggongji3"].time > 0.13f && gameObject.GetComponent<Animation> () ["quan_putonggongji3"].time < 0.3f) {
			if (dazhong_pz==false) {
				wuqi.GetComponent<BoxCollider> ().enabled = true;
			}
			if(PKboss==false){
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (2.5f, 1.8f, 1.5f);
			}else{
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
			}
		} else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
			dazhong_pz=false;
		}
	}

	/// <summary>
	/// Fourth punch stage. It has a long slow lunge from 0.1 to 0.5 s and then a single hit window
	/// from 0.5 to 0.65 s with camera shake.
	/// </summary>
	void quan_attack4 ()
	{
		this.attackLock = true;
		this.attackLockjn = true;
		gameObject.GetComponent<Animation> ().CrossFade ("quan_putonggongji4", 0.1f);
		if(gameObject.GetComponent<caozuo_nan1> ().enabled==true&&gameObject.name=="fj"){
			if(dazhongtime>0.1f){
				dazhong=false;
				dazhongtime=0;
			}
			if(dazhong==true){
				gameObject.GetComponent<Animation> () ["quan_putonggongji4"].speed =0.01f;
				dazhongtime+=Time.deltaTime*2.8f*zhuangtai.ysbs*zhuangtai.dundao*3;
				GetComponent<PersonAnimation_nan1> ().movez = 0;
				GetComponent<PersonAnimation_nan1> ().movey = -Time.deltaTime * 5f;
				wuqi.GetComponent<BoxCollider> ().enabled = false;
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
				dazhong_pz=true;
				return;
			}
		}
		gameObject.GetComponent<Animation> () ["quan_putonggongji4"].speed =1f* zhuangtai.shijianzanting_shadan;
		if(gameObject.GetComponent<Animation> () ["quan_putonggongji4"].time<0.2f&&qiang_attack1suole==false){
			lookat ();
		}
		huanyuanjiaodu ();
		GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		if (gameObject.GetComponent<Animation> () ["quan_putonggongji4"].time > 0.1f && gameObject.GetComponent<Animation> () ["quan_putonggongji4"].time < 0.5f) {
			GetComponent<PersonAnimation_nan1> ().movez =Time.deltaTime * 5.2f* gameObject.GetComponent<Animation> () ["quan_putonggongji4"].speed;
		} else {
			GetComponent<PersonAnimation_nan1> ().movez = 0;
		}
		if (gameObject.GetComponent<Animation> () ["quan_putonggongji4"].time > gameObject.GetComponent<Animation> () ["quan_putonggongji4"].length - 0.01f - fps.ccyanchi-zhuangtai.meimeijian) {				
			this.state = PersonAttack_nan1.Hero_Attack.attack0;
			gameObject.GetComponent<PersonAnimation_nan1> ().state = PersonAnimation_nan1.Hero_State.idle;
		}
		// The large offsets release the locks early. For example, if the clip were 2.0 s long with
		// ccyanchi 0, attackLockjn would clear at 0.65 and attackLock at 0.75, both soon after the
		// hit window opens.
		if (gameObject.GetComponent<Animation> () ["quan_putonggongji4"].time > gameObject.GetComponent<Animation> () ["quan_putonggongji4"].length - 1.25f - fps.ccyanchi) {	
			this.attackLock = false;
		}
		if (gameObject.GetComponent<Animation> () ["quan_putonggongji4"].time > gameObject.GetComponent<Animation> () ["quan_putonggongji4"].length - 1.35f - fps.ccyanchi) {	
			attackLockjn = false;
		}

		if (gameObject.GetComponent<Animation> () ["quan_putonggongji4"].time > 0.5f && gameObject.GetComponent<Animation> () ["quan_putonggongji4"].time < 0.65f) {
			// Shake is called on every frame the clip time is inside the hit window, not once per
			// hit.
			Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 1, 4);
			if (dazhong_pz==false) {
				wuqi.GetComponent<BoxCollider> ().enabled = true;
			}
			if(PKboss==false){
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (2.8f, 3f, 2.5f);
			}else{
				wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
			}
		} else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (1f, 1f, 1f);
			dazhong_pz=false;
		}
	}
}
