/*
 * Drives one boss character's attack and movement moves by playing a named legacy Animation clip
 * and sampling that clip's time each physics step. FixedUpdate gates on the sibling BGouAnimation
 * state and then calls AttackUpdate, which picks one action method by the local state enum. Each
 * action method does the same jobs. It scales the clip speed by BGouAnimation.bingdongtime and
 * zhuangtai.shijianzanting, writes per-step movez/movey into BGouAnimation, and turns the wuqi
 * BoxCollider on only inside set time windows. It hands control back by setting BGouAnimation's
 * state to idle once the clip nears its end.
 */
using UnityEngine;

public class BGouAttack : MonoBehaviour {
	/// <summary>
	/// Selects which action method AttackUpdate runs. Inside this class only paqiang1 (to paqiang2)
	/// and duoshan_hou (to attack3 or attack6) change it; any other choice is written from outside
	/// through the public field.
	/// </summary>
	public enum Hero_Attack{
		attack1,
		attack2,
		attack3,
		attack4,
		attack5,
		attack6,
		fangyu,
		paqiang1,
		paqiang2,
		tiaoyue,
		enter001,
		duoshan_hou,
		touji
	};
	
	/// <summary>
	/// Reset to attack1 by Start; read only while BGouAnimation reports the attack state.
	/// </summary>
	public Hero_Attack state ;	
	/// <summary>
	/// Object whose BoxCollider is enabled, resized and recentred per frame by the action methods;
	/// outside the attack state FixedUpdate forces it off at size (1, 1.5, 1).
	/// </summary>
	public GameObject wuqi;
	/// <summary>
	/// Position the grabbed target is pulled toward during touji while its clip time is between 0.8
	/// s and 5 s; jiaohutarget_1 and jiaohutarget1 serve the 6.5–6.8 s and the later window.
	/// </summary>
	public GameObject jiaohutarget;
	public GameObject jiaohutarget_1;
	public GameObject jiaohutarget1;
	/// <summary>
	/// Picks the grab branch of touji when true; nothing in this class sets it true, and
	/// FixedUpdate clears it whenever the BGouAnimation state is not attack.
	/// </summary>
	public bool toujipd;
	/// <summary>
	/// Counts finished paqiang clip plays in paqiang1; the switch to paqiang2 happens once it
	/// reaches 5.
	/// </summary>
	public float paqiangnum;
	/// <summary>
	/// When true, duoshan_hou never follows up with attack6 and always picks attack3.
	/// </summary>
	public bool buzhaogou;
	void Start () {
		state= Hero_Attack.attack1;
		// ClampForever holds each clip on its last pose instead of wrapping time to 0, so the
		// "time > length - margin" exit checks below get a chance to fire.
		gameObject.GetComponent<Animation>().wrapMode = WrapMode.ClampForever;
	}

	/// <summary>
	/// Runs on the physics step, so Time.deltaTime here is the fixed step; every movez/movey value
	/// written below is therefore a per-step distance.
	/// </summary>
	void FixedUpdate () {
		// Whenever the character is not attacking, the weapon collider is shrunk and disabled and
		// the grab flag cleared, so no hit window can stay open after an action is cut short.
		if(gameObject.GetComponent<BGouAnimation>().state != BGouAnimation.Hero_State.attack){
			wuqi.GetComponent<BoxCollider>().size =new Vector3(1f,1.5f,1f);
			wuqi.GetComponent<BoxCollider>().enabled=false;
			toujipd = false;
		}
		// No action logic runs while being hit; the cleanup above still runs first.
		if(gameObject.GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.hit)return;
		// An exact bingdongtime of 0.1 also skips the action update, leaving movez/movey and clip
		// speeds as last written.
		if(gameObject.GetComponent<BGouAnimation>().bingdongtime == 0.1f)return;
		AttackUpdate ();		
	}
	/// <summary>
	/// Dispatches only in the attack state; if state holds a value with no case, nothing happens
	/// that step.
	/// </summary>
	void AttackUpdate (){
		if(gameObject.GetComponent<BGouAnimation>().state ==BGouAnimation.Hero_State.attack){
			switch(state){
				case Hero_Attack.attack1:   attack1 ();  break;
				case Hero_Attack.attack2:   attack2 ();  break;
				case Hero_Attack.attack3:   attack3 ();  break;
				case Hero_Attack.attack4:   attack4 ();  break;
				case Hero_Attack.attack5:   attack5 ();  break;
				case Hero_Attack.attack6:   attack6 ();  break;
				case Hero_Attack.fangyu:   fangyu ();  break;
				case Hero_Attack.paqiang1:   paqiang1 ();  break;
				case Hero_Attack.paqiang2:   paqiang2 ();  break;
				case Hero_Attack.tiaoyue:   tiaoyue ();  break;
				case Hero_Attack.enter001:   enter001 ();  break;
				case Hero_Attack.duoshan_hou:   duoshan_hou ();  break;
				case Hero_Attack.touji:   touji ();  break;	
			}
		}
	}		
	/// <summary>
	/// Long grab move. It turns toward the target early, lunges, drives camera and controller
	/// shake, drains zhuangtai.life_nan1 and, when toujipd is set, keeps the target's sizu_touji
	/// clip and position locked to this clip before releasing it.
	/// </summary>
	private void touji(){
		gameObject.GetComponent<Animation>().CrossFade("touji",0.2f);
		// Turning is allowed only during the first 0.9 s, before the lunge at 0.6–0.95 s ends.
		if(gameObject.GetComponent<Animation>()["touji"].time < 0.9f){
			GetComponent<BGouAnimation>().zhuan ();			
		}
		// From 2.3 s on, the object held by BGouHit.xiangjitarget is told, through
		// MouseLookcc.bossrot, to use this character.
		if(gameObject.GetComponent<Animation>()["touji"].time > 2.3f){
			gameObject.GetComponent<BGouHit>().xiangjitarget.GetComponent<MouseLookcc> ().bossrot = gameObject;
		}
		
		// The else-if order matters: the 2.3–5 s window wins first, and the later checks run from
		// the highest threshold down. For example, at 6.9 s ">7" fails and ">6.8" gives 0.08, so
		// the clip crawls toward 7 s and then freezes at speed 0.
		if(gameObject.GetComponent<Animation>()["touji"].time > 2.3f && gameObject.GetComponent<Animation>()["touji"].time < 5f){
			// Each speed here is a base rate times bingdongtime times shijianzanting, e.g. 1.25 ×
			// 1 × 1 = 1.25, or 0.625 if either factor is 0.5.
			gameObject.GetComponent<Animation>()["touji"].speed = 1.25f * gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,0.2f, 1.5f);
			// Clears the static BGouCaozuo.toujipd every step of this window.
			BGouCaozuo.toujipd = false;
		}else if (gameObject.GetComponent<Animation>()["touji"].time > 0f && gameObject.GetComponent<Animation>()["touji"].time < 0.5f){
			gameObject.GetComponent<Animation>()["touji"].speed = 0.7f * gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else if (gameObject.GetComponent<Animation>()["touji"].time > 7f){
			gameObject.GetComponent<Animation>()["touji"].speed = 0f * gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else if (gameObject.GetComponent<Animation>()["touji"].time > 6.8f){
			gameObject.GetComponent<Animation>()["touji"].speed = 0.08f * gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else if (gameObject.GetComponent<Animation>()["touji"].time > 6f){
			gameObject.GetComponent<Animation>()["touji"].speed = 0.75f * gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["touji"].speed = 0.9f * gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}
		// Drains life_nan1 at 110 per second once past 6.4 s; with the clip frozen past 7 s, the
		// drain continues each step until the move ends.
		if(gameObject.GetComponent<Animation>()["touji"].time > 6.4f){
			zhuangtai.life_nan1 = zhuangtai.life_nan1 - Time.deltaTime*110f;
		}
		
		// Three short windows (6–6.15, 6.3–6.45 and 6.7–6.85 s) each start a controller shake, but
		// only when shoubing_shake.shakeOpen is not positive, so a running shake is not restarted.
		if(gameObject.GetComponent<Animation>()["touji"].time > 6f && gameObject.GetComponent<Animation>()["touji"].time <6.15f && shoubing_shake.shakeOpen<=0f ||
			gameObject.GetComponent<Animation>()["touji"].time > 6.3f && gameObject.GetComponent<Animation>()["touji"].time <6.45f && shoubing_shake.shakeOpen<=0f ||
			gameObject.GetComponent<Animation>()["touji"].time > 6.7f && gameObject.GetComponent<Animation>()["touji"].time <6.85f && shoubing_shake.shakeOpen<=0f){
			shoubing_shake.Shake(gameObject, 1.5f, 5f);
		}
		// Once life_nan1 is at or below 0, BloodAmount rises by 0.9 per second until it reaches at
		// least 0.99, and the minimum is dropped to 0.
		if(zhuangtai.life_nan1 <= 0f){
			if(BleedBehavior.BloodAmount <0.99f){
				BleedBehavior.BloodAmount = BleedBehavior.BloodAmount+ Time.deltaTime*0.9f;
			}
			BleedBehavior.minBloodAmount = 0f;
		}
		// Forward push of 18 × dt during 0.6–0.95 s and a small step back during 1.25–1.65 s;
		// movement is zeroed otherwise, and movey always pushes down.
		if(gameObject.GetComponent<Animation>()["touji"].time > 0.6f && gameObject.GetComponent<Animation>()["touji"].time <0.95f){
			GetComponent<BGouAnimation>().movez =Time.deltaTime*18f;
		}else if(gameObject.GetComponent<Animation>()["touji"].time > 1.25f && gameObject.GetComponent<Animation>()["touji"].time <1.65f){
			GetComponent<BGouAnimation>().movez =-Time.deltaTime*4f;
		}else{
			GetComponent<BGouAnimation>().movez = 0f;
		}
		GetComponent<BGouAnimation>().movey  =-Time.deltaTime*5f;
		
		// Without a grab the move ends early at 1.4 s. With one, it runs close to the full clip
		// and moves the target each step.
		if(!toujipd){
			if(gameObject.GetComponent<Animation>()["touji"].time >  1.4f){
				wuqi.GetComponent<BoxCollider>().enabled=false;
				gameObject.GetComponent<BGouAnimation>().state=BGouAnimation.Hero_State.idle;
			}
		}else{
			// Copies this clip's time onto the target's sizu_touji state, so both animations stay
			// on the same frame.
			gameObject.GetComponent<BGouCaozuo>().target.GetComponent<Animation>()["sizu_touji"].time = gameObject.GetComponent<Animation>()["touji"].time;
			if(gameObject.GetComponent<Animation>()["touji"].time > 0.8f && gameObject.GetComponent<Animation>()["touji"].time <5f){
				// Lerp with factor 15 × dt closes that fraction of the remaining gap each step; at
				// a 0.02 s step it covers 30% per step, so the target eases toward jiaohutarget
				// rather than snapping.
				gameObject.GetComponent<BGouCaozuo>().target.position = Vector3.Lerp(gameObject.GetComponent<BGouCaozuo>().target.position, jiaohutarget.transform.position,Time.deltaTime*15f);
				// Target yaw is this character's yaw minus 180°, so it faces back toward the
				// character.
				gameObject.GetComponent<BGouCaozuo>().target.eulerAngles  = gameObject.transform.eulerAngles-new Vector3(0f,180f,0f);
			}else if(gameObject.GetComponent<Animation>()["touji"].time > 6.5f && gameObject.GetComponent<Animation>()["touji"].time <6.8f){
				gameObject.GetComponent<BGouCaozuo>().target.position = Vector3.Lerp(gameObject.GetComponent<BGouCaozuo>().target.position, jiaohutarget_1.transform.position,Time.deltaTime*25f);
			}else if(gameObject.GetComponent<Animation>()["touji"].time > 6.8f){
				gameObject.GetComponent<BGouCaozuo>().target.position = Vector3.Lerp(gameObject.GetComponent<BGouCaozuo>().target.position, jiaohutarget1.transform.position,Time.deltaTime*15f);
			}
			// Exit margin: with a clip length of 8 s and ccyanchi of 0.05, the move ends once time
			// passes 7.85 s.
			if(gameObject.GetComponent<Animation>()["touji"].time > gameObject.GetComponent<Animation>()["touji"].length - 0.1f - fps.ccyanchi){
				wuqi.GetComponent<BoxCollider>().enabled=false;
				gameObject.GetComponent<BGouAnimation>().state=BGouAnimation.Hero_State.idle;
				// On release the target is raised 2 units.
				gameObject.GetComponent<BGouCaozuo>().target.position = gameObject.GetComponent<BGouCaozuo>().target.position+ new Vector3(0f,2f,0f) ;
			}			
		}
		// The weapon collider is live only during 0.8–1 s, at an enlarged size; at all other times
		// it is disabled and reset to a unit box.
		if(gameObject.GetComponent<Animation>()["touji"].time > 0.8f && gameObject.GetComponent<Animation>()["touji"].time < 1f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
			wuqi.GetComponent<BoxCollider>().size =new Vector3(1.5f,1.5f,1.8f);
			wuqi.GetComponent<BoxCollider>().center =new Vector3(0f,0f,0f);
		}else{
			wuqi.GetComponent<BoxCollider>().enabled=false;
			wuqi.GetComponent<BoxCollider>().size =new Vector3(1f,1f,1f);
			wuqi.GetComponent<BoxCollider>().center =new Vector3(0f,0f,0f);
		}
		// For the first 0.5 s the target's own PersonAnimation_nan1 movement is zeroed.
		if(gameObject.GetComponent<Animation>()["touji"].time < 0.5f){
			gameObject.GetComponent<BGouCaozuo>().target.GetComponent<PersonAnimation_nan1>().movez =0f;
			gameObject.GetComponent<BGouCaozuo>().target.GetComponent<PersonAnimation_nan1>().movey =0f;
		}
		// Sets MouseLookcc.layuan with a negative layuanfx during 2.1–3.7 s and a positive one
		// during 5.5–5.7 s; outside these windows the flags are left as they are.
		if(gameObject.GetComponent<Animation>()["touji"].time > 2.1f && gameObject.GetComponent<Animation>()["touji"].time < 3.7f){
			MouseLookcc.layuan = true;	
			MouseLookcc.layuanfx =  -1.5f;	
		}else if(gameObject.GetComponent<Animation>()["touji"].time > 5.5f && gameObject.GetComponent<Animation>()["touji"].time < 5.7f){
			MouseLookcc.layuan = true;	
			MouseLookcc.layuanfx =  1.5f;				
		}
		// During the grab, after 0.8 s, the character turns on the horizontal plane toward the
		// direction pointing away from the camera, with the yaw offset below, at a Slerp factor of
		// 10.8 × dt.
		if(gameObject.GetComponent<Animation>()["touji"].time >0.8f && toujipd){
			Vector3 target ;
			target = new Vector3(Camera.main.transform.position.x,transform.position.y,Camera.main.transform.position.z);
			Quaternion q;
			q = Quaternion.LookRotation (transform.position - target);	
			// Adds 210° of yaw to that away-from-camera rotation.
			q.eulerAngles =  q.eulerAngles + new Vector3(0f,210f,0f);	
			transform.rotation  =Quaternion.Slerp (transform.rotation,q,Time.deltaTime*10.8f);
		}
		// When grabbing, the move is abandoned as soon as the target's PersonAnimation_nan1 state
		// is neither attack nor hit.
		if(gameObject.GetComponent<BGouAnimation>().target.gameObject.
			GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.attack && 
			gameObject.GetComponent<BGouAnimation>().target.gameObject.
			GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.hit && toujipd){
			gameObject.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.idle;
		}		
	}
	/// <summary>
	/// First melee combo step. When kongzhi is false it turns toward the target and closes
	/// distance; when it is true the forward push is fixed and the exit comes earlier.
	/// </summary>
	private void attack1(){
		gameObject.GetComponent<Animation>().CrossFade("gongji01",0.2f);
		
		// Turning stops at 1.35 s, the end of the lunge window.
		if(gameObject.GetComponent<Animation>()["gongji01"].time < 1.35f && !gameObject.GetComponent<BGouAnimation>().kongzhi){
			GetComponent<BGouAnimation>().zhuan ();
		}
		// Wind-up plays at 1.3× until 1 s and at 1× after.
		if(gameObject.GetComponent<Animation>()["gongji01"].time < 1f){
			gameObject.GetComponent<Animation>()["gongji01"].speed = 1.3f * gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}

		if(gameObject.GetComponent<Animation>()["gongji01"].time > 1f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.35f){
			if(!gameObject.GetComponent<BGouAnimation>().kongzhi){
				// The squared distance is compared with 25, i.e. a distance of 5 units. Farther
				// targets get the 18 × dt lunge; closer ones only creep at 2 × dt.
				if(Vector3.SqrMagnitude (gameObject.transform.position - gameObject.GetComponent<BGouCaozuo>().target.position ) > 25f){
					GetComponent<BGouAnimation>().movez =Time.deltaTime*18f;
				}else{
					GetComponent<BGouAnimation>().movez =Time.deltaTime*2f;
				}
			}else{
				GetComponent<BGouAnimation>().movez =Time.deltaTime*15.8f;
			}

		}else{
			GetComponent<BGouAnimation>().movez = 0f;
		}
		GetComponent<BGouAnimation>().movey  =-Time.deltaTime*5f;
		// With kongzhi the exit margin grows from 0.1 s to 0.3 s, so the character returns to idle
		// sooner.
		if(!gameObject.GetComponent<BGouAnimation>().kongzhi){
			if(gameObject.GetComponent<Animation>()["gongji01"].time > gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f - fps.ccyanchi){
				wuqi.GetComponent<BoxCollider>().enabled=false;
				gameObject.GetComponent<BGouAnimation>().state=BGouAnimation.Hero_State.idle;
			}
		}else{
			if(gameObject.GetComponent<Animation>()["gongji01"].time > gameObject.GetComponent<Animation>()["gongji01"].length -0.3f - fps.ccyanchi){
				wuqi.GetComponent<BoxCollider>().enabled=false;
				gameObject.GetComponent<BGouAnimation>().state=BGouAnimation.Hero_State.idle;
			}			
		}

		// Hit window 1.18–1.34 s with a forward-shifted box; outside it the collider is off and a
		// unit box at the origin.
		if(gameObject.GetComponent<Animation>()["gongji01"].time > 1.18f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.34f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
			wuqi.GetComponent<BoxCollider>().size =new Vector3(1.2f,1f,1.8f);
			wuqi.GetComponent<BoxCollider>().center =new Vector3(0.15f,0f,0.5f);
		}else{
			wuqi.GetComponent<BoxCollider>().enabled=false;
			wuqi.GetComponent<BoxCollider>().size =new Vector3(1f,1f,1f);
			wuqi.GetComponent<BoxCollider>().center =new Vector3(0f,0f,0f);
		}		
	}	
	/// <summary>
	/// Second combo step. The clip jumps forward partway through, and when kongzhi is true the hit
	/// windows are split into short pulses with a larger box.
	/// </summary>
	private void attack2(){
		gameObject.GetComponent<Animation>().CrossFade("gongji02",0.2f);
		if(gameObject.GetComponent<Animation>()["gongji02"].time < 2.1f && !gameObject.GetComponent<BGouAnimation>().kongzhi){
			GetComponent<BGouAnimation>().zhuan();
		}
		// 1.15× before 1.85 s and 0.9× after; movement forward happens only in the slower part.
		if(gameObject.GetComponent<Animation>()["gongji02"].time  <1.85f ){
			gameObject.GetComponent<Animation>()["gongji02"].speed = 1.15f * gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["gongji02"].speed = 0.9f * gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}
		GetComponent<BGouAnimation>().movey  =-Time.deltaTime*5f;
		// Forward lunge of 28 × dt between 1.85 s and 2.55 s.
		if(gameObject.GetComponent<Animation>()["gongji02"].time > 1.85f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.55f){
			GetComponent<BGouAnimation>().movez =Time.deltaTime*28f;
		}else{
			GetComponent<BGouAnimation>().movez = 0f;
		}
		// Exit margins are 0.18 s normally and 0.35 s with kongzhi; unlike attack1, this exit does
		// not disable the collider, because the window code below does that.
		if(!gameObject.GetComponent<BGouAnimation>().kongzhi){
			if(gameObject.GetComponent<Animation>()["gongji02"].time > gameObject.GetComponent<Animation>()["gongji02"].length -0.18f- fps.ccyanchi){
				gameObject.GetComponent<BGouAnimation>().state=BGouAnimation.Hero_State.idle;
			}
		}else{
			if(gameObject.GetComponent<Animation>()["gongji02"].time > gameObject.GetComponent<Animation>()["gongji02"].length -0.35f- fps.ccyanchi){
				gameObject.GetComponent<BGouAnimation>().state=BGouAnimation.Hero_State.idle;
			}
		}
		
		// Any time inside 1.65–1.9 s is pushed to 1.9, so that stretch of the clip is skipped;
		// this runs before the collider checks, which see 1.9 in the same step.
		if(gameObject.GetComponent<Animation>()["gongji02"].time > 1.65f && gameObject.GetComponent<Animation>()["gongji02"].time <1.9f){
			gameObject.GetComponent<Animation>()["gongji02"].time = 1.9f;
		}
		// Without kongzhi, there is one long window (1.4–2.15 s) and one short one (2.25–2.35 s)
		// with a slightly deeper centre.
		if(!gameObject.GetComponent<BGouAnimation>().kongzhi){
			if(gameObject.GetComponent<Animation>()["gongji02"].time > 1.4f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.15f){
				wuqi.GetComponent<BoxCollider>().enabled=true;
				wuqi.GetComponent<BoxCollider>().size =new Vector3(1.05f,1.5f,1.25f);
				wuqi.GetComponent<BoxCollider>().center =new Vector3(0f,0f,0.4f);
			}else if(gameObject.GetComponent<Animation>()["gongji02"].time > 2.25f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.35f){
				wuqi.GetComponent<BoxCollider>().enabled=true;
				wuqi.GetComponent<BoxCollider>().size =new Vector3(1.05f,1.5f,1.25f);
				wuqi.GetComponent<BoxCollider>().center =new Vector3(0f,0f,0.5f);
			}else{
				wuqi.GetComponent<BoxCollider>().enabled=false;
				wuqi.GetComponent<BoxCollider>().size =new Vector3(1f,1f,1f);
				wuqi.GetComponent<BoxCollider>().center =new Vector3(0f,0f,0f);
			}
		}else{
			// With kongzhi, six 0.1 s pulses use a 1.88 × 1.88 × 2.88 box. The time jump above
			// trims the 1.6–1.7 pulse to 1.6–1.65 and starts the 1.85–1.95 pulse at 1.9.
			if((gameObject.GetComponent<Animation>()["gongji02"].time > 1.4f && gameObject.GetComponent<Animation>()["gongji02"].time < 1.5f) ||
				(gameObject.GetComponent<Animation>()["gongji02"].time > 1.6f && gameObject.GetComponent<Animation>()["gongji02"].time < 1.7f)||
				(gameObject.GetComponent<Animation>()["gongji02"].time > 1.85f && gameObject.GetComponent<Animation>()["gongji02"].time < 1.95f)){
				wuqi.GetComponent<BoxCollider>().enabled=true;
				wuqi.GetComponent<BoxCollider>().size =new Vector3(1.88f,1.88f,2.88f);
				wuqi.GetComponent<BoxCollider>().center =new Vector3(0f,0f,0.4f);
			}else if((gameObject.GetComponent<Animation>()["gongji02"].time > 2.05f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.15f)||
				(gameObject.GetComponent<Animation>()["gongji02"].time > 2.25f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.35f)||
				(gameObject.GetComponent<Animation>()["gongji02"].time > 2.45f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.55f)){
				wuqi.GetComponent<BoxCollider>().enabled=true;
				wuqi.GetComponent<BoxCollider>().size =new Vector3(1.88f,1.88f,2.88f);
				wuqi.GetComponent<BoxCollider>().center =new Vector3(0f,0f,0.5f);
			}else{
				wuqi.GetComponent<BoxCollider>().enabled=false;
				wuqi.GetComponent<BoxCollider>().size =new Vector3(1f,1f,1f);
				wuqi.GetComponent<BoxCollider>().center =new Vector3(0f,0f,0f);
			}			
		}

	}	
	/// <summary>
	/// Third combo step, also entered from duoshan_hou at 0.8 s in. It has two lunges, each paired
	/// with a hit window that is larger when kongzhi is true.
	/// </summary>
	private void attack3(){
		gameObject.GetComponent<Animation>().CrossFade("gongji03",0.2f);
		if(gameObject.GetComponent<Animation>()["gongji03"].time < 2f && !gameObject.GetComponent<BGouAnimation>().kongzhi){
			GetComponent<BGouAnimation>().zhuan();
		}
		if(gameObject.GetComponent<Animation>()["gongji03"].time <1.55f){
			gameObject.GetComponent<Animation>()["gongji03"].speed = 1f  * gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["gongji03"].speed = 0.85f * gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}
		// Short push (15 × dt) during 1.05–1.2 s and a stronger one (25 × dt) during 1.6–1.9 s.
		if(gameObject.GetComponent<Animation>()["gongji03"].time > 1.05f && gameObject.GetComponent<Animation>()["gongji03"].time <1.2f){
			GetComponent<BGouAnimation>().movez =Time.deltaTime*15f;
		}else if(gameObject.GetComponent<Animation>()["gongji03"].time >1.6f && gameObject.GetComponent<Animation>()["gongji03"].time <1.9f){
			GetComponent<BGouAnimation>().movez =Time.deltaTime*25f;
		}else{
			GetComponent<BGouAnimation>().movez = 0f;
		}
		GetComponent<BGouAnimation>().movey  =-Time.deltaTime*5f;
		// Exit margins are 0.15 s normally and 0.35 s with kongzhi.
		if(!gameObject.GetComponent<BGouAnimation>().kongzhi){
			if(gameObject.GetComponent<Animation>()["gongji03"].time > gameObject.GetComponent<Animation>()["gongji03"].length -0.15f- fps.ccyanchi){
				wuqi.GetComponent<BoxCollider>().enabled=false;
				gameObject.GetComponent<BGouAnimation>().state=BGouAnimation.Hero_State.idle;
			}
		}else{
			if(gameObject.GetComponent<Animation>()["gongji03"].time > gameObject.GetComponent<Animation>()["gongji03"].length -0.35f- fps.ccyanchi){
				wuqi.GetComponent<BoxCollider>().enabled=false;
				gameObject.GetComponent<BGouAnimation>().state=BGouAnimation.Hero_State.idle;
			}			
		}

		// The first window (1.1–1.3 s) and the second (1.76–1.91 s) enable the collider; the box
		// is wider in the second, and both roughly double with kongzhi.
		if(gameObject.GetComponent<Animation>()["gongji03"].time > 1.1f && gameObject.GetComponent<Animation>()["gongji03"].time < 1.3f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
			if(!gameObject.GetComponent<BGouAnimation>().kongzhi){
				wuqi.GetComponent<BoxCollider>().size =new Vector3(1f,1f,1.3f);
				wuqi.GetComponent<BoxCollider>().center =new Vector3(-0.2f,0f,0.8f);				
			}else{
				wuqi.GetComponent<BoxCollider>().size =new Vector3(2f,2f,2.8f);
				wuqi.GetComponent<BoxCollider>().center =new Vector3(-0.2f,0f,0.58f);				
			}

		}else if(gameObject.GetComponent<Animation>()["gongji03"].time > 1.76f && gameObject.GetComponent<Animation>()["gongji03"].time < 1.91f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
			if(!gameObject.GetComponent<BGouAnimation>().kongzhi){
				wuqi.GetComponent<BoxCollider>().size =new Vector3(2f,1f,1.6f);
				wuqi.GetComponent<BoxCollider>().center =new Vector3(-0.2f,0f,0.8f);				
			}else{
				wuqi.GetComponent<BoxCollider>().size =new Vector3(3f,2f,3.8f);
				wuqi.GetComponent<BoxCollider>().center =new Vector3(-0.2f,0f,0.58f);				
			}
			
		}else{
			wuqi.GetComponent<BoxCollider>().enabled=false;
			wuqi.GetComponent<BoxCollider>().size =new Vector3(1f,1f,1f);
			wuqi.GetComponent<BoxCollider>().center =new Vector3(0f,0f,0f);
		}

	}	
	/// <summary>
	/// Standing swing that ignores kongzhi. It turns only for the first 0.4 s and never moves
	/// forward.
	/// </summary>
	private void attack4(){
		gameObject.GetComponent<Animation>().CrossFade("gongji04",0.2f);
		if(gameObject.GetComponent<Animation>()["gongji04"].time < 0.4f){
			GetComponent<BGouAnimation>().zhuan ();
		}
		// The clip slows to 0.3× between 0.75 s and 1.1 s, just after the hit window, and plays at
		// 1× elsewhere.
		if(gameObject.GetComponent<Animation>()["gongji04"].time < 0.75f || gameObject.GetComponent<Animation>()["gongji04"].time > 1.1f){
			gameObject.GetComponent<Animation>()["gongji04"].speed = 1f * gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["gongji04"].speed = 0.3f * gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}		
		GetComponent<BGouAnimation>().movez = 0f;
		GetComponent<BGouAnimation>().movey  =-Time.deltaTime*5f;
		if(gameObject.GetComponent<Animation>()["gongji04"].time > gameObject.GetComponent<Animation>()["gongji04"].length -0.1f- fps.ccyanchi){
			wuqi.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<BGouAnimation>().state=BGouAnimation.Hero_State.idle;
		}
		// Wide 4 × 2.5 × 2.5 box during 0.5–0.7 s. Only size is set here, so the centre stays
		// wherever the last action left it.
		if(gameObject.GetComponent<Animation>()["gongji04"].time > 0.5f && gameObject.GetComponent<Animation>()["gongji04"].time < 0.7f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
			wuqi.GetComponent<BoxCollider>().size =new Vector3(4f,2.5f,2.5f);
		}else{
			wuqi.GetComponent<BoxCollider>().enabled=false;
			wuqi.GetComponent<BoxCollider>().size =new Vector3(1.8f,1f,1f);
		}		
	}	
	/// <summary>
	/// Standing swing shaped like attack4. It turns and plays at 0.8× for the first 0.5 s, then
	/// hits during 0.56–0.76 s with a 3.8-wide box.
	/// </summary>
	private void attack5(){
		gameObject.GetComponent<Animation>().CrossFade("gongji05",0.2f);
		if(gameObject.GetComponent<Animation>()["gongji05"].time < 0.5f){
			GetComponent<BGouAnimation>().zhuan ();
			gameObject.GetComponent<Animation>()["gongji05"].speed = 0.8f * gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["gongji05"].speed = 1f * gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}
		GetComponent<BGouAnimation>().movez = 0f;
		GetComponent<BGouAnimation>().movey  =-Time.deltaTime*5f;
		if(gameObject.GetComponent<Animation>()["gongji05"].time > gameObject.GetComponent<Animation>()["gongji05"].length -0.1f- fps.ccyanchi){
			wuqi.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<BGouAnimation>().state=BGouAnimation.Hero_State.idle;
		}
		if(gameObject.GetComponent<Animation>()["gongji05"].time > 0.56f && gameObject.GetComponent<Animation>()["gongji05"].time < 0.76f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
			wuqi.GetComponent<BoxCollider>().size =new Vector3(3.8f,1.5f,1.5f);
		}else{
			wuqi.GetComponent<BoxCollider>().enabled=false;
			wuqi.GetComponent<BoxCollider>().size =new Vector3(1.8f,1f,1f);
		}		
	}
	/// <summary>
	/// Plays gongji06 with no turning, movement or collider changes; the exit margin is 0.1 s
	/// normally and 0.25 s with kongzhi.
	/// </summary>
	private void attack6(){
		gameObject.GetComponent<Animation>().CrossFade("gongji06",0.2f);
		if(gameObject.GetComponent<Animation>()["gongji06"].time < 1.3f){
			gameObject.GetComponent<Animation>()["gongji06"].speed = 0.75f * gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["gongji06"].speed = 0.7f * gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}
		GetComponent<BGouAnimation>().movez = 0f;
		GetComponent<BGouAnimation>().movey  =-Time.deltaTime*5f;
		if(!gameObject.GetComponent<BGouAnimation>().kongzhi){
			if(gameObject.GetComponent<Animation>()["gongji06"].time > gameObject.GetComponent<Animation>()["gongji06"].length -0.1f- fps.ccyanchi){
				wuqi.GetComponent<BoxCollider>().enabled=false;
				gameObject.GetComponent<BGouAnimation>().state=BGouAnimation.Hero_State.idle;
			}
		}else{
			if(gameObject.GetComponent<Animation>()["gongji06"].time > gameObject.GetComponent<Animation>()["gongji06"].length -0.25f- fps.ccyanchi){
				wuqi.GetComponent<BoxCollider>().enabled=false;
				gameObject.GetComponent<BGouAnimation>().state=BGouAnimation.Hero_State.idle;
			}			
		}

	}		
	/// <summary>
	/// Holding pose. It turns toward the target each step, stands still and keeps the weapon
	/// collider off for the whole clip before going idle.
	/// </summary>
	private void fangyu(){
		gameObject.GetComponent<Animation>().CrossFade("fangyu_xunhuan",0.2f);
		GetComponent<BGouAnimation>().zhuan ();
		gameObject.GetComponent<Animation>()["fangyu_xunhuan"].speed = 1f * gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
		GetComponent<BGouAnimation>().movez = 0f;
		GetComponent<BGouAnimation>().movey  =-Time.deltaTime*5f;
		if(gameObject.GetComponent<Animation>()["fangyu_xunhuan"].time > gameObject.GetComponent<Animation>()["fangyu_xunhuan"].length -0.1f- fps.ccyanchi){
			wuqi.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<BGouAnimation>().state=BGouAnimation.Hero_State.idle;
		}
		// Disabled every step regardless of the window checks, so this state can never deal a hit.
		wuqi.GetComponent<BoxCollider>().enabled=false;
		wuqi.GetComponent<BoxCollider>().size =new Vector3(1.8f,1f,1f);		
	}	
	/// <summary>
	/// Climbing loop: it raises the character by 2.5 × dt per step and never scales the clip speed.
	/// </summary>
	private void paqiang1(){  //正常上墙
		gameObject.GetComponent<Animation>().CrossFade("paqiang",0.2f);
		GetComponent<BGouAnimation>().movey =Time.deltaTime*2.5f;
		GetComponent<BGouAnimation>().movez = 0f;
		// Each time the clip nears its end, paqiangnum increments. Starting from 0, counts 1–4
		// rewind the clip to 0, and at 5 it sets kaichangover and moves on to paqiang2, so the
		// clip plays five times.
		if(gameObject.GetComponent<Animation>()["paqiang"].time > gameObject.GetComponent<Animation>()["paqiang"].length -0.1f- fps.ccyanchi){
			paqiangnum ++;
			if(paqiangnum <5f){
				gameObject.GetComponent<Animation>()["paqiang"].time =0f;
			}else{
				gameObject.GetComponent<BGouCaozuo>().kaichangover =true;
				state= Hero_Attack.paqiang2;
			}
		}
	}	
	/// <summary>
	/// Climb-over move that plays pajinqu at a fixed 1× and does not return to attack states; it
	/// ends in idle with kaichangover set.
	/// </summary>
	private void paqiang2(){
		gameObject.GetComponent<Animation>().CrossFade("pajinqu",0.1f);
		// Unlike most actions, this speed ignores bingdongtime and shijianzanting.
		gameObject.GetComponent<Animation>()["pajinqu"].speed =1f ;
		// Rises slowly until 0.5 s, then steeply forward and up until 0.8 s. The open intervals
		// mean an exact boundary time falls through to the grounded checks.
		if(gameObject.GetComponent<Animation>()["pajinqu"].time >0f && gameObject.GetComponent<Animation>()["pajinqu"].time < 0.5f){
			GetComponent<BGouAnimation>().movez =0f ;
			GetComponent<BGouAnimation>().movey =Time.deltaTime*1f ;
		}else if(gameObject.GetComponent<Animation>()["pajinqu"].time >0.5f && gameObject.GetComponent<Animation>()["pajinqu"].time < 0.7f){
			GetComponent<BGouAnimation>().movez =Time.deltaTime*10f ;
			GetComponent<BGouAnimation>().movey =Time.deltaTime*15f ;
		}else if(gameObject.GetComponent<Animation>()["pajinqu"].time >0.7f && gameObject.GetComponent<Animation>()["pajinqu"].time < 0.8f){
			GetComponent<BGouAnimation>().movez =Time.deltaTime*5f ;
			GetComponent<BGouAnimation>().movey =Time.deltaTime*8f ;
		}else if(!gameObject.GetComponent<CharacterController>().isGrounded){
			GetComponent<BGouAnimation>().movey= -Time.deltaTime*15f;
			GetComponent<BGouAnimation>().movez = Time.deltaTime*3f;
		}else{
			GetComponent<BGouAnimation>().movey =0f ;
			GetComponent<BGouAnimation>().movez =0f ;
		}
		if(gameObject.GetComponent<Animation>()["pajinqu"].time > gameObject.GetComponent<Animation>()["pajinqu"].length -0.1f- fps.ccyanchi){
			gameObject.GetComponent<BGouCaozuo>().kaichangover =true;
			gameObject.GetComponent<BGouAnimation>().state=BGouAnimation.Hero_State.idle;
		}
		
	}	
	/// <summary>
	/// Jump. After a near-frozen start, movement follows a stepwise arc: up and forward in 0.1 s
	/// bands until 0.5 s, then down, then a fast fall until grounded.
	/// </summary>
	private void tiaoyue(){
		gameObject.GetComponent<Animation>().CrossFade("tiaoyue",0.2f);
		// Speed 0.1 for the first 0.1 s of clip time stretches that opening to about 1 s of real
		// time; the speed is unscaled throughout.
		if(gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f){
			gameObject.GetComponent<Animation>()["tiaoyue"].speed =0.1f;
		}else{
			gameObject.GetComponent<Animation>()["tiaoyue"].speed =1f;
		}
		// The forward and up amounts shrink band by band (12/8, 8/6, 6/3, 4/2) before turning
		// downward at 0.5 s.
		if(gameObject.GetComponent<Animation>()["tiaoyue"].time >0f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f){
			GetComponent<BGouAnimation>().movez =0f ;
			GetComponent<BGouAnimation>().movey =0f ;
		}else if(gameObject.GetComponent<Animation>()["tiaoyue"].time >0.1f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.2f){
			GetComponent<BGouAnimation>().movez =Time.deltaTime*12f ;
			GetComponent<BGouAnimation>().movey =Time.deltaTime*8f ;
		}else if(gameObject.GetComponent<Animation>()["tiaoyue"].time >0.2f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.3f){
			GetComponent<BGouAnimation>().movez =Time.deltaTime*8f ;
			GetComponent<BGouAnimation>().movey =Time.deltaTime*6f ;
		}else if(gameObject.GetComponent<Animation>()["tiaoyue"].time >0.3f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.4f){
			GetComponent<BGouAnimation>().movez =Time.deltaTime*6f ;
			GetComponent<BGouAnimation>().movey =Time.deltaTime*3f ;
		}else if(gameObject.GetComponent<Animation>()["tiaoyue"].time >0.4f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.5f){
			GetComponent<BGouAnimation>().movez =Time.deltaTime*4f ;
			GetComponent<BGouAnimation>().movey =Time.deltaTime*2f ;
		}else if(gameObject.GetComponent<Animation>()["tiaoyue"].time >0.5f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.6f){
			GetComponent<BGouAnimation>().movez =Time.deltaTime*4f ;
			GetComponent<BGouAnimation>().movey =-Time.deltaTime*6f ;
		}else if(gameObject.GetComponent<Animation>()["tiaoyue"].time >0.6f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.7f){
			GetComponent<BGouAnimation>().movez =Time.deltaTime*4f ;
			GetComponent<BGouAnimation>().movey =-Time.deltaTime*12f ;
		}else if(!gameObject.GetComponent<CharacterController>().isGrounded){
			GetComponent<BGouAnimation>().movey= -Time.deltaTime*32f;
			GetComponent<BGouAnimation>().movez = Time.deltaTime*2f;
		}else{
			GetComponent<BGouAnimation>().movey =0f ;
			GetComponent<BGouAnimation>().movez =0f ;
		}
		if(gameObject.GetComponent<Animation>()["tiaoyue"].time > gameObject.GetComponent<Animation>()["tiaoyue"].length -0.1f- fps.ccyanchi){
			gameObject.GetComponent<BGouCaozuo>().kaichangover =true;
			gameObject.GetComponent<BGouAnimation>().state=BGouAnimation.Hero_State.idle;
		}
	}
	/// <summary>
	/// Backward dodge that turns toward the target throughout and chains straight into another
	/// attack instead of going idle; BGouAnimation stays in attack, so the next step runs the
	/// chosen action.
	/// </summary>
	private void duoshan_hou(){
		gameObject.GetComponent<Animation>().CrossFade("duoshan_hou",0.2f);
		if(gameObject.GetComponent<Animation>()["duoshan_hou"].time < 0.1f){
			GetComponent<BGouAnimation>().zhuan();
		}
		GetComponent<BGouAnimation>().zhuan();
		gameObject.GetComponent<Animation>()["duoshan_hou"].speed = 0.92f *  gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
		if(gameObject.GetComponent<Animation>()["duoshan_hou"].time > 0.18f && gameObject.GetComponent<Animation>()["duoshan_hou"].time < 0.52f){
			// Backward push between 0.18 s and 0.52 s; this one is also multiplied by
			// shijianzanting.
			GetComponent<BGouAnimation>().movez =-Time.deltaTime*18f*zhuangtai.shijianzanting;			
		}else{
			GetComponent<BGouAnimation>().movez = 0f;
		}
		GetComponent<BGouAnimation>().movey  =-Time.deltaTime*5f;
		if(gameObject.GetComponent<Animation>()["duoshan_hou"].time > gameObject.GetComponent<Animation>()["duoshan_hou"].length -0.22f- fps.ccyanchi){
			// Follow-up choice: BGouHit.life above 600 always gives attack3 with gongji03 preset
			// to 0.8 s. Otherwise Random.Range(0,10) < 7 (7 of 10 outcomes) gives attack6 unless
			// buzhaogou is set; all other cases fall back to the attack3 path.
			if(gameObject.GetComponent<BGouHit>().life>600f){state = Hero_Attack.attack3;
				gameObject.GetComponent<Animation>()["gongji03"].time =0.8f ;}
			else{if(Random.Range(0,10)<7 &&!buzhaogou){state = Hero_Attack.attack6;}else{state = Hero_Attack.attack3;gameObject.GetComponent<Animation>()["gongji03"].time =0.8f ;}}

		}
		// The collider is kept off for the whole dodge.
		wuqi.GetComponent<BoxCollider>().enabled=false;
	}
	/// <summary>
	/// Entrance move that holds the opening (0.2× for the first 0.1 s, turning meanwhile), then
	/// plays at 1× in place until it returns to idle.
	/// </summary>
	private void enter001(){
		gameObject.GetComponent<Animation>().CrossFade("enter001",0.2f);
		if(gameObject.GetComponent<Animation>()["enter001"].time < 0.1f){

			GetComponent<BGouAnimation>().zhuan ();
			gameObject.GetComponent<Animation>()["enter001"].speed = 0.2f * gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["enter001"].speed = 1f * gameObject.GetComponent<BGouAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}
		GetComponent<BGouAnimation>().movez = 0f;
		GetComponent<BGouAnimation>().movey  =-Time.deltaTime*5f;
		if(gameObject.GetComponent<Animation>()["enter001"].time > gameObject.GetComponent<Animation>()["enter001"].length -0.1f- fps.ccyanchi){
			wuqi.GetComponent<BoxCollider>().enabled=false;
			gameObject.GetComponent<BGouAnimation>().state=BGouAnimation.Hero_State.idle;			
		}		
	}
}
