/*
 * Runs the fist heavy attacks, two air attacks and a combo opener, each as one step that sets its
 * clip's speed, the character's movement, the wuqi hitbox and two locks from the clip's current
 * time. Amounts scale by Time.deltaTime, so each call advances the motion by one frame. Every
 * routine sets attackLock and attackLockjn on entry and clears them at release points later in the
 * clip. For the object named "fj" with caozuo_nan1 enabled, a set dazhong flag causes a short
 * hitstop that nearly freezes the clip and returns early. The hitstop sets dazhong_pz, which keeps
 * the collider off for the rest of that hit window, and routines finish by setting state to
 * attack0 and handing PersonAnimation_nan1 its next state.
 */
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour {

	/// <summary>
	/// Grounded heavy punch one: lunges toward target_guai when it is in range, opens the hitbox
	/// between 0.12 and 0.28 s of clip time with camera shake, and returns to idle near the clip's
	/// end.
	/// </summary>
	void quan_attackzhong1(){

		// Both locks are set on every call and cleared only further down once the clip passes its
		// release points, so they also stay set through the hitstop branch.
		attackLock = true;
		attackLockjn = true;

		GetComponent<Animation>().CrossFade ("quan_zhonggongji1", 0.1f);

		// Hitstop applies only to the object named "fj" whose caozuo_nan1 is enabled; other
		// instances go straight to normal playback.
		if(GetComponent<caozuo_nan1>().enabled && gameObject.name == "fj"){
		// Worked example: with ysbs and dundao at 1 and 60 fps, one frozen call adds 1/60*2.8*3 =
		// 0.14 to dazhongtime, so the next call passes 0.1, clears dazhong and resumes, and the
		// freeze lasts one call.
		if(dazhongtime > 0.1f){
			dazhong = false;
			dazhongtime = 0f;
		}
		if(dazhong){
			// Speed 0.01 nearly stops the clip rather than pausing it, so clip time barely moves
			// while dazhong holds.
			GetComponent<Animation>() ["quan_zhonggongji1"].speed = 0.01f;

			dazhongtime += Time.deltaTime*2.8f*zhuangtai.ysbs*zhuangtai.dundao*3f;
			
			// Forward motion stops but the downward pull stays, so the character keeps settling
			// during the freeze.
			GetComponent<PersonAnimation_nan1>().movez = 0f;
			GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime*5f;
	
			// The collider is shut and dazhong_pz is set so the current hit window will not reopen
			// it after the freeze; the window's else branch clears dazhong_pz once the window has
			// passed.
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
			
			dazhong_pz = true;
			

			// Returning skips the speed assignment below, which would otherwise undo the 0.01
			// freeze within the same call.
			return;
		}
		}
		// shijianzanting_shadan multiplies playback speed, and the lunge below also multiplies by
		// this speed, so motion slows together with the clip.
		GetComponent<Animation>() ["quan_zhonggongji1"].speed = 1f*zhuangtai.shijianzanting_shadan;

			// Facing is corrected only in the first 0.3 s and only while qiang_attack1suole is
			// false.
			if(GetComponent<Animation>()["quan_zhonggongji1"].time < 0.3f && !qiang_attack1suole){	
			lookat();
			}
			huanyuanjiaodu();
		GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime*5f;		



		if(GetComponent<Animation>()["quan_zhonggongji1"].time > 0.06f && GetComponent<Animation>()["quan_zhonggongji1"].time < 0.15f){
			if(gameObject.GetComponent<PersonAnimation_nan1>().target_guai && zhuangtai.cjname != "_GameClient_Game_pk"){
				// 3.24 and 116.64 are 1.8 and 10.8 squared, so the fast lunge of 15.8 per second
				// applies between 1.8 and 10.8 units away; closer, farther, no target, or the
				// "_GameClient_Game_pk" scene get the slow 2.5.
				float jl = Vector3.SqrMagnitude(gameObject.transform.position - gameObject.GetComponent<PersonAnimation_nan1>().target_guai.position);
				if(jl > 3.24f && jl < 116.64f){
					GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime*15.8f*gameObject.GetComponent<Animation>()["quan_zhonggongji1"].speed;
				}else{
					GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime*2.5f*gameObject.GetComponent<Animation>()["quan_zhonggongji1"].speed;
				}
			}else{
					GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime*2.5f*gameObject.GetComponent<Animation>()["quan_zhonggongji1"].speed;



			}

		}else{
			// Outside 0.06–0.15 s forward motion is zeroed, so the lunge covers only that slice.
			GetComponent<PersonAnimation_nan1>().movez = 0f;
		}

		// The exit point moves earlier by fps.ccyanchi and zhuangtai.meimeijian; for example, with
		// a 1.2 s clip and both at 0, the routine hands back idle after 1.19 s.
		if(GetComponent<Animation>()["quan_zhonggongji1"].time > GetComponent<Animation>()["quan_zhonggongji1"].length - 0.01f-fps.ccyanchi-zhuangtai.meimeijian){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;	
		}
		// Locks release before the clip ends: with a 1.2 s clip and ccyanchi 0, attackLockjn
		// clears at 0.37 s and attackLock at 0.62 s, so attackLockjn frees first.
		if(GetComponent<Animation>()["quan_zhonggongji1"].time > GetComponent<Animation>()["quan_zhonggongji1"].length-0.58f-fps.ccyanchi){
			attackLock = false;
		}
		if(GetComponent<Animation>()["quan_zhonggongji1"].time > GetComponent<Animation>()["quan_zhonggongji1"].length-0.83f-fps.ccyanchi){
			attackLockjn = false;
		}


		if(GetComponent<Animation>()["quan_zhonggongji1"].time > 0.12f && GetComponent<Animation>()["quan_zhonggongji1"].time < 0.28f){
			// Shake is requested on every call inside the window, not once per swing.
			Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 1f, 2f);
			// dazhong_pz keeps the collider off after a hitstop in this window, so one swing
			// cannot reopen it.
			if(!dazhong_pz){
				wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			// With PKboss set, the box stays at its 1×1×1 resting size instead of the wide
			// 3.8×1.5×2 one.
			if(!PKboss){
				wuqi.GetComponent<BoxCollider>().size = new Vector3(3.8f,1.5f,2f);
			}else{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
			}
		}else{
			// Leaving the window restores the resting box and clears dazhong_pz so the next window
			// can open the collider again.
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
			dazhong_pz = false;
		}


	}





	/// <summary>
	/// Grounded heavy punch two: plays at 0.9 speed, steps forward between 0.15 and 0.33 s, and
	/// opens a 3.2×3.2×2.8 box between 0.19 and 0.31 s without camera shake.
	/// </summary>
	void quan_attackzhong2(){

		// The three quanzuhe5 charge flags are cleared on every call of this attack, including
		// during hitstop.
		quanzuhe5_1xuli = false;
		quanzuhe5_2xuli = false;
		quanzuhe5_3xuli = false;

		attackLock = true;
		attackLockjn = true;
		
		GetComponent<Animation>().CrossFade ("quan_zhonggongji2", 0.1f);

		if(GetComponent<caozuo_nan1>().enabled && gameObject.name == "fj"){
			if(dazhongtime > 0.1f){
				dazhong = false;
				dazhongtime = 0f;
			}
			if(dazhong){
				GetComponent<Animation>() ["quan_zhonggongji2"].speed = 0.01f;

				dazhongtime += Time.deltaTime*2.8f*zhuangtai.ysbs*zhuangtai.dundao*3f;
				
				GetComponent<PersonAnimation_nan1>().movez = 0f;
				GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime*5f;
				
				wuqi.GetComponent<BoxCollider>().enabled = false;
				wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
				
				dazhong_pz = true;
				
				
				
				return;
			}
		}
		GetComponent<Animation>() ["quan_zhonggongji2"].speed = 0.9f*zhuangtai.shijianzanting_shadan;
			if(GetComponent<Animation>()["quan_zhonggongji2"].time < 0.3f && !qiang_attack1suole){
			lookat();
			}
			huanyuanjiaodu();
		GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime*5f;




		// Step distance per call is deltaTime*2.88*speed; at 60 fps and speed 0.9 that is about
		// 0.043 per call.
		if(GetComponent<Animation>()["quan_zhonggongji2"].time > 0.15f && GetComponent<Animation>()["quan_zhonggongji2"].time < 0.33f){
			GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime*2.88f*gameObject.GetComponent<Animation>()["quan_zhonggongji2"].speed;
		}else{
			GetComponent<PersonAnimation_nan1>().movez = 0f;
		}



		if(GetComponent<Animation>()["quan_zhonggongji2"].time > GetComponent<Animation>()["quan_zhonggongji2"].length - 0.01f-fps.ccyanchi-zhuangtai.meimeijian){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			
		}
		// With a 1.2 s clip and ccyanchi 0, attackLock clears after 0.6 s and attackLockjn after
		// 0.32 s.
		if(GetComponent<Animation>()["quan_zhonggongji2"].time > GetComponent<Animation>()["quan_zhonggongji2"].length-0.6f-fps.ccyanchi){
			attackLock = false;
		}
		if(GetComponent<Animation>()["quan_zhonggongji2"].time > GetComponent<Animation>()["quan_zhonggongji2"].length-0.88f-fps.ccyanchi){
			attackLockjn = false;
		}
		
		
		if(GetComponent<Animation>()["quan_zhonggongji2"].time > 0.19f && GetComponent<Animation>()["quan_zhonggongji2"].time < 0.31f){



			if(!dazhong_pz){
				wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if(!PKboss){
				wuqi.GetComponent<BoxCollider>().size = new Vector3(3.2f,3.2f,2.8f);
			}else{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
			}
		}else{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
			dazhong_pz = false;
		}
		

		
	}



	/// <summary>
	/// Heavy punch three: two movement phases and two hit windows with differently shaped boxes,
	/// the first of them with stronger camera shake.
	/// </summary>
	void quan_attackzhong3(){
		
		attackLock = true;
		attackLockjn = true;
		
		GetComponent<Animation>().CrossFade ("quan_zhonggongji3", 0.1f);

		if(GetComponent<caozuo_nan1>().enabled && gameObject.name == "fj"){
		if(dazhongtime > 0.1f){
			dazhong = false;
			dazhongtime = 0f;
		}
		if(dazhong){
			GetComponent<Animation>() ["quan_zhonggongji3"].speed = 0.01f;
			
			dazhongtime += Time.deltaTime*2.8f*zhuangtai.ysbs*zhuangtai.dundao*3f;
			
			GetComponent<PersonAnimation_nan1>().movez = 0f;
			GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime*5f;
			
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
			
			dazhong_pz = true;
			
			
			
			return;
		}
		}
		GetComponent<Animation>() ["quan_zhonggongji3"].speed = 1f*zhuangtai.shijianzanting_shadan;
			if(GetComponent<Animation>()["quan_zhonggongji3"].time < 0.3f && !qiang_attack1suole){
			lookat();
			}
			huanyuanjiaodu();
		GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime*5f;
		
		
		

		// A slow creep runs up to 0.3 s and a faster push from 0.35 to 0.75 s; the gap at 0.3–0.35
		// s and everything after 0.75 s hold still.
		if(GetComponent<Animation>()["quan_zhonggongji3"].time > 0f && GetComponent<Animation>()["quan_zhonggongji3"].time < 0.3f){
			GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime*1.18f*gameObject.GetComponent<Animation>()["quan_zhonggongji3"].speed;
		}else if(GetComponent<Animation>()["quan_zhonggongji3"].time > 0.35f && GetComponent<Animation>()["quan_zhonggongji3"].time < 0.75f){
			GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime*2.88f*gameObject.GetComponent<Animation>()["quan_zhonggongji3"].speed;
		}else{
			GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		
		



		
		
		if(GetComponent<Animation>()["quan_zhonggongji3"].time > GetComponent<Animation>()["quan_zhonggongji3"].length - 0.01f-fps.ccyanchi-zhuangtai.meimeijian){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			
		}
		// Here the two release points sit 0.5 and 0.6 s before the end, so both locks clear within
		// 0.1 s of each other.
		if(GetComponent<Animation>()["quan_zhonggongji3"].time > GetComponent<Animation>()["quan_zhonggongji3"].length-0.5f-fps.ccyanchi){
			attackLock = false;
		}
		if(GetComponent<Animation>()["quan_zhonggongji3"].time > GetComponent<Animation>()["quan_zhonggongji3"].length-0.6f-fps.ccyanchi){
			attackLockjn = false;
		}
		
		
		// The first hit runs 0.48–0.63 s with a 2×2×3 box and camera shake, and the second
		// 0.75–0.9 s with a taller 2×3×2 box; the else branch between them clears dazhong_pz, so a
		// hitstop in the first hit does not block the second.
		if(GetComponent<Animation>()["quan_zhonggongji3"].time > 0.48f && GetComponent<Animation>()["quan_zhonggongji3"].time < 0.63f){
			Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 1f, 3f);
			if(!dazhong_pz){
				wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if(!PKboss){
				wuqi.GetComponent<BoxCollider>().size = new Vector3(2f,2f,3f);
			}else{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
			}
		}else if(GetComponent<Animation>()["quan_zhonggongji3"].time > 0.75f && GetComponent<Animation>()["quan_zhonggongji3"].time < 0.9f){
			if(!dazhong_pz){
				wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if(!PKboss){
				wuqi.GetComponent<BoxCollider>().size = new Vector3(2f,3f,2f);
			}else{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
			}
		}else{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
			dazhong_pz = false;
		}

		
	}










	/// <summary>
	/// Light air punch: drifts down slowly, rises briefly, then falls faster, and ends either in
	/// jumpdaiji near the clip's end or in jumpluodi on landing.
	/// </summary>
	void quan_kongattack1(){

		attackLock = true;
		attackLockjn = true;
		

		GetComponent<Animation>().CrossFade ("quan_kongputonggongji1", 0.2f);

		// Air hitstop builds with 1.8 instead of 3; at 60 fps with multipliers 1 that is 0.084 per
		// call, so two frozen calls pass before dazhongtime exceeds 0.1.
		if(GetComponent<caozuo_nan1>().enabled && gameObject.name == "fj"){
		if(dazhongtime > 0.1f){
			dazhong = false;
			dazhongtime = 0f;
		}
			if(dazhong){
				GetComponent<Animation>() ["quan_kongputonggongji1"].speed = 0.01f;
				
				dazhongtime += Time.deltaTime*2.8f*zhuangtai.ysbs*zhuangtai.dundao*1.8f;
				
				GetComponent<PersonAnimation_nan1>().movez = 0f;
				// Only a tiny downward pull applies while frozen, so the character hangs in the
				// air.
				GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime*0.1f;
				
				wuqi.GetComponent<BoxCollider>().enabled = false;
				wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
				
				dazhong_pz = true;
				
				
				
				return;
			}
		}
		GetComponent<Animation>() ["quan_kongputonggongji1"].speed = 1f*zhuangtai.shijianzanting_shadan;
		// Unlike the grounded attacks, facing here ignores qiang_attack1suole.
		if(GetComponent<Animation>()["quan_kongputonggongji1"].time < 0.3f){
				lookat();
		}
		GetComponent<PersonAnimation_nan1>().movez = 0f;



		// Vertical step per call: down 1.58 per second until 0.43 s, up 1.5 until 0.8 s, then down
		// 3.5; at exactly 0.43 s the last branch applies.
		if(GetComponent<Animation>()["quan_kongputonggongji1"].time > 0f && GetComponent<Animation>()["quan_kongputonggongji1"].time < 0.43f){
			GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime*1.58f;
		}else if(GetComponent<Animation>()["quan_kongputonggongji1"].time > 0.43f && GetComponent<Animation>()["quan_kongputonggongji1"].time < 0.8f){
			GetComponent<PersonAnimation_nan1>().movey = Time.deltaTime*1.5f;
		}else{
			GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime*3.5f;
		}
		
		



		
		
		// Hands back jumpdaiji rather than idle, 0.15 s before the end less ccyanchi.
		if(GetComponent<Animation>()["quan_kongputonggongji1"].time > GetComponent<Animation>()["quan_kongputonggongji1"].length - 0.15f-fps.ccyanchi){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
			
		}



		// Air locks use fixed clip times rather than offsets from the length: skills free at 0.7 s
		// and normal attacks at 0.8 s.
		if(GetComponent<Animation>()["quan_kongputonggongji1"].time > 0.8f){
			attackLock = false;
		}
		if(GetComponent<Animation>()["quan_kongputonggongji1"].time > 0.7f){
			attackLockjn = false;
		}
		
		
		if(GetComponent<Animation>()["quan_kongputonggongji1"].time > 0.5f && GetComponent<Animation>()["quan_kongputonggongji1"].time < 0.63f){
		if(!dazhong_pz){
			wuqi.GetComponent<BoxCollider>().enabled = true;
		}
		// With PKboss set, the size is not touched here, so the box keeps the size it was last
		// given, which after a normal lead-in is 2×0.5×0.5.
		if(!PKboss){
			wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f,2.8f,3.8f);
		}
		}else{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			// The air rest size is 2×0.5×0.5, unlike the 1×1×1 used by the grounded attacks.
			wuqi.GetComponent<BoxCollider>().size = new Vector3(2f,0.5f,0.5f);
			dazhong_pz = false;
		}






		// This check runs after the end check, so touching ground after 0.55 s overrides jumpdaiji
		// with jumpluodi in the same call.
		if(GetComponent<Animation>()["quan_kongputonggongji1"].time > 0.55f && GetComponent<CharacterController>().isGrounded){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpluodi;
		}



		
		

	}

	/// <summary>
	/// Heavy air punch: dashes forward, recoils slightly back, then drops at 15 per second, opening
	/// a large 4.6×4.6×2.8 box from 0.5 to 0.7 s.
	/// </summary>
	void quan_kongattackzhong1(){
		
		attackLock = true;
		attackLockjn = true;
		

		GetComponent<Animation>().CrossFade ("quan_kongzhonggongji1", 0.1f);

		if(GetComponent<caozuo_nan1>().enabled && gameObject.name == "fj"){
		if(dazhongtime > 0.1f){
			dazhong = false;
			dazhongtime = 0f;
		}
			if(dazhong){
				GetComponent<Animation>() ["quan_kongzhonggongji1"].speed = 0.01f;
				
				dazhongtime += Time.deltaTime*2.8f*zhuangtai.ysbs*zhuangtai.dundao*1.8f;
				
				GetComponent<PersonAnimation_nan1>().movez = 0f;
				GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime*0.1f;
				
				wuqi.GetComponent<BoxCollider>().enabled = false;
				wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
				
				dazhong_pz = true;
				
				
				
				return;
			}
		}

		// The wind-up plays 1.08 times faster until 0.35 s, then at the normal rate, both scaled
		// by shijianzanting_shadan.
		if(GetComponent<Animation>()["quan_kongzhonggongji1"].time < 0.35f){
		GetComponent<Animation>() ["quan_kongzhonggongji1"].speed = 1.08f*zhuangtai.shijianzanting_shadan;
		}else{
			GetComponent<Animation>() ["quan_kongzhonggongji1"].speed = 1f*zhuangtai.shijianzanting_shadan;
		}

		// Facing is corrected only in the first 0.15 s.
		if(GetComponent<Animation>()["quan_kongzhonggongji1"].time < 0.15f){
		lookat();
			}
		
		
		


		// Forward speed is 6.6 per second on the ground and 3 in the air and, unlike the grounded
		// attacks, is not scaled by clip speed; from 0.5 to 0.6 s the character is pulled back at
		// 3.5 per second.
		if(GetComponent<Animation>()["quan_kongzhonggongji1"].time > 0f && GetComponent<Animation>()["quan_kongzhonggongji1"].time < 0.45f){
			if(GetComponent<CharacterController>().isGrounded){
		GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime*6.6f;
			}else{
				GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime*3f;
			}
		}else if(GetComponent<Animation>()["quan_kongzhonggongji1"].time > 0.5f && GetComponent<Animation>()["quan_kongzhonggongji1"].time < 0.6f){
      
		GetComponent<PersonAnimation_nan1>().movez = -Time.deltaTime*3.5f;
		}else{

      
		GetComponent<PersonAnimation_nan1>().movez = 0f;

		}

		// The character is nearly weightless until 0.5 s, then falls fast; at exactly 0 or 0.5 s
		// movey is zero.
		if(GetComponent<Animation>()["quan_kongzhonggongji1"].time > 0f && GetComponent<Animation>()["quan_kongzhonggongji1"].time < 0.5f){
			GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime*0.18f;
		}else if(GetComponent<Animation>()["quan_kongzhonggongji1"].time > 0.5f){

			GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime*15f;

		}else{

			GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime*0f;

		}


		
		
		// Unlike the light air punch, this ends in idle, 0.05 s before the end less ccyanchi, with
		// no landing check.
		if(GetComponent<Animation>()["quan_kongzhonggongji1"].time > GetComponent<Animation>()["quan_kongzhonggongji1"].length - 0.05f-fps.ccyanchi){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			
		}
		if(GetComponent<Animation>()["quan_kongzhonggongji1"].time > 0.8f){
			attackLock = false;
		}
		if(GetComponent<Animation>()["quan_kongzhonggongji1"].time > 0.7f){
			attackLockjn = false;
		}
		
		
		if(GetComponent<Animation>()["quan_kongzhonggongji1"].time > 0.5f && GetComponent<Animation>()["quan_kongzhonggongji1"].time < 0.7f){
		if(!dazhong_pz){
			wuqi.GetComponent<BoxCollider>().enabled = true;
		}
		if(!PKboss){
			wuqi.GetComponent<BoxCollider>().size = new Vector3(4.6f,4.6f,2.8f);
		}
		}else{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(2f,0.5f,0.5f);
			dazhong_pz = false;
		}


	}



	/// <summary>
	/// Combo opener: plays at 0.8 speed with a longer 0.18 hitstop threshold, steps forward at
	/// 0.18–0.45 s and strikes at 0.2–0.3 s with both camera shake and shoubing_shake.
	/// </summary>
	void quan_zuhe1(){
	
		attackLock = true;
		attackLockjn = true;
		
		GetComponent<Animation>().CrossFade ("quan_zuhe1", 0.1f);

		if(GetComponent<caozuo_nan1>().enabled && gameObject.name == "fj"){
			// At 60 fps with multipliers 1, each frozen call adds 0.14; 0.14 stays under 0.18, so
			// a second call freezes too, and the third resumes at 0.28.
			if(dazhongtime > 0.18f){
				dazhong = false;
				dazhongtime = 0f;
			}
			if(dazhong){
				GetComponent<Animation>() ["quan_zuhe1"].speed = 0.01f;

				dazhongtime += Time.deltaTime*2.8f*zhuangtai.ysbs*zhuangtai.dundao*3f;
				
				GetComponent<PersonAnimation_nan1>().movez = 0f;
				GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime*5f;
				
				wuqi.GetComponent<BoxCollider>().enabled = false;
				wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
				
				dazhong_pz = true;
				
				
				
				return;
			}
		}
		GetComponent<Animation>() ["quan_zuhe1"].speed = 0.8f*zhuangtai.shijianzanting_shadan;
		// Facing is corrected only in the first 0.15 s and only while qiang_attack1suole is false.
		if(GetComponent<Animation>()["quan_zuhe1"].time < 0.15f && !qiang_attack1suole){
				lookat();
			}
		huanyuanjiaodu();
		GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime*5f;
		
		
		
		
		if(GetComponent<Animation>()["quan_zuhe1"].time > 0.18f && GetComponent<Animation>()["quan_zuhe1"].time < 0.45f){
			GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime*3.5f*gameObject.GetComponent<Animation>()["quan_zuhe1"].speed;
		}else{
			GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		
		
		

		
		if(GetComponent<Animation>()["quan_zuhe1"].time > GetComponent<Animation>()["quan_zuhe1"].length - 0.01f-fps.ccyanchi-zhuangtai.meimeijian){
			state = Hero_Attack.attack0;
			GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;	
			
		}
		if(GetComponent<Animation>()["quan_zuhe1"].time > GetComponent<Animation>()["quan_zuhe1"].length-0.5f-fps.ccyanchi){
			attackLock = false;
		}
		if(GetComponent<Animation>()["quan_zuhe1"].time > GetComponent<Animation>()["quan_zuhe1"].length-0.6f-fps.ccyanchi){
			attackLockjn = false;
		}
		
		
		if(GetComponent<Animation>()["quan_zuhe1"].time > 0.2f && GetComponent<Animation>()["quan_zuhe1"].time < 0.3f){
			if(!dazhong_pz){
				wuqi.GetComponent<BoxCollider>().enabled = true;
			}
			if(!PKboss){
				wuqi.GetComponent<BoxCollider>().size = new Vector3(2f,2.18f,3.58f);
			}else{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
			}
			// Both shakes are requested on each call inside the 0.1 s window.
			Camera.main.GetComponent<CameraShake1>().Shake(gameObject, 0.1f, 5f);
			shoubing_shake.Shake(gameObject, 0.5f, 0.6f);
		}else{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
			dazhong_pz = false;
		}
	}

}
