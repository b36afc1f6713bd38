/*
 * Runs the hit reactions of the object this component sits on. The public Houzi* entry points set
 * the boss's SJAnimation state to hit, rewind a clip where needed and choose a Hero_Hit value for
 * state. The private per-state methods then play that clip. They drive SJAnimation's movey and
 * movez from the clip's current time, and near the end of the clip they set state back to hit0 or
 * hand control to the boss's SJAnimation and SJAttack states.
 */
using UnityEngine;

public partial class SJHit : MonoBehaviour {

	/// <summary>
	/// Plays beiji07 at normal speed. It calls zhuan while the clip time is below 0.2 and applies a
	/// short backward push.
	/// </summary>
	void hit7(){
		gameObject.GetComponent<Animation>().Play ("beiji07");
		gameObject.GetComponent<Animation>() ["beiji07"].speed = 1f;
		if (gameObject.GetComponent<Animation>() ["beiji07"].time < 0.2f) {
			GetComponent<SJAnimation> ().zhuan ();
		}
		// The push only runs while clip time is strictly between 0 and 0.1; otherwise both axes
		// are zeroed so the push stops. For example, with deltaTime 0.02 and y 0.2, movey is
		// -0.012.
		if(gameObject.GetComponent<Animation>() ["beiji07"].time > 0f&&gameObject.GetComponent<Animation>() ["beiji07"].time < 0.1f){
			GetComponent<SJAnimation> ().movey = - Time.deltaTime * y*3;
			GetComponent<SJAnimation> ().movez = - Time.deltaTime * z*0.8f*3;
		}
		else{
			GetComponent<SJAnimation> ().movey = 0;
			GetComponent<SJAnimation> ().movez = 0;
		}
		// Ends 0.1 seconds plus fps.ccyanchi before the clip length. With a length of 1.0 and a
		// ccyanchi of 0.05, it ends once time passes 0.85, then puts the boss into jumpdaiji.
		if (gameObject.GetComponent<Animation>() ["beiji07"].time > gameObject.GetComponent<Animation>() ["beiji07"].length - 0.1f-fps.ccyanchi) {
			state = Hero_Hit.hit0;
			boss.GetComponent<SJAnimation> ().state = SJAnimation.Hero_State.jumpdaiji;

		}
	}
	/// <summary>
	/// Holds the beijidaiji pose while falling and stays in this state each frame until the
	/// CharacterController reports grounded.
	/// </summary>
	void hitxiapi(){
		// The speed is set before CrossFade, so the blend already plays at 0.1 speed.
		gameObject.GetComponent<Animation>() ["beijidaiji"].speed = 0.1f;
		gameObject.GetComponent<Animation> ().CrossFade ("beijidaiji",0.2f);
		if (gameObject.GetComponent<Animation>() ["beijidaiji"].time < 0.2f) {
			GetComponent<SJAnimation> ().zhuan ();
		}
		if (GetComponent<CharacterController> ().isGrounded) {
			// The y and z values stored here are the ones hit7 and the defence reactions later
			// multiply into their pushes.
			y = 0.2f;
			z = 1.8f;
			GetComponent<SJAnimation> ().movey = 0;
			GetComponent<SJAnimation> ().movez = 1.8f;
			// The landing effects are a camera shake and three dajitexiao calls. They run only on
			// the frame the grounding is first seen, because state then switches to hitfukong.
			Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 3.5f, 7f);
			dajitexiao (texiao2, 0, 0, -5, 1.5f);
			dajitexiao (xueji1, 86, 135, 55, 3.5f);
			dajitexiao (xueji2, 178, 135, 55, 3.5f);
			state = Hero_Hit.hitfukong;
		} else {
			// The fall speed scales with frame time. At deltaTime 0.02, movey is -1.16 per frame.
			GetComponent<SJAnimation> ().movey = -Time.deltaTime * 58f;
		}
	}
	/// <summary>
	/// A light defensive hit: the clip plays at speed 1 for its first 0.2 seconds, then at 0.7.
	/// Downward movey is applied on every frame.
	/// </summary>
	void fangyushouji(){
		gameObject.GetComponent<Animation>().Play ("fangyu_qingshouji");
		if (gameObject.GetComponent<Animation>() ["fangyu_qingshouji"].time < 0.2f) {
			GetComponent<SJAnimation> ().zhuan ();
			gameObject.GetComponent<Animation>() ["fangyu_qingshouji"].speed = 1f;
		}
		else{
			gameObject.GetComponent<Animation>() ["fangyu_qingshouji"].speed = 0.7f;
		}
			GetComponent<SJAnimation> ().movey = - Time.deltaTime * 5;
		// The push-back window is 0 to 0.1 seconds of clip time, using z at 7.2 times per unit of
		// deltaTime.
		if(gameObject.GetComponent<Animation>() ["fangyu_qingshouji"].time > 0f&&gameObject.GetComponent<Animation>() ["fangyu_qingshouji"].time < 0.1f){
			GetComponent<SJAnimation> ().movez = - Time.deltaTime * z*1.2f*6;
		}
		else
			GetComponent<SJAnimation> ().movez = 0;
		// At the end, the boss is sent to attack with SJAttack set to fangyu. This component's own
		// state is left as it is here.
		if (gameObject.GetComponent<Animation>() ["fangyu_qingshouji"].time > gameObject.GetComponent<Animation>() ["fangyu_qingshouji"].length - 0.1f-fps.ccyanchi) {
			boss.GetComponent<SJAnimation> ().state = SJAnimation.Hero_State.attack;
			boss.GetComponent<SJAttack> ().state = SJAttack.Hero_Attack.fangyu;

		}
	}
	/// <summary>
	/// A heavy defensive hit with a pause built into its playback speed.
	/// </summary>
	void fangyuzhongshouji(){
		gameObject.GetComponent<Animation>().Play ("fangyu_zhongshouji");
		if (gameObject.GetComponent<Animation>() ["fangyu_zhongshouji"].time < 0.2f) {
			GetComponent<SJAnimation> ().zhuan ();
			gameObject.GetComponent<Animation>() ["fangyu_zhongshouji"].speed = 1f;
		}
		else if(gameObject.GetComponent<Animation>() ["fangyu_zhongshouji"].time > 0.2f&&gameObject.GetComponent<Animation>() ["fangyu_zhongshouji"].time < 0.4f){
			gameObject.GetComponent<Animation>() ["fangyu_zhongshouji"].speed =0.2f;
		}
		else{
			gameObject.GetComponent<Animation>() ["fangyu_zhongshouji"].speed = 1f;
		}
		GetComponent<SJAnimation> ().movey = -Time.deltaTime*5;
		// The push-back lasts twice as long as the light version, from 0 to 0.2 seconds.
		if(gameObject.GetComponent<Animation>() ["fangyu_zhongshouji"].time > 0f&&gameObject.GetComponent<Animation>() ["fangyu_zhongshouji"].time < 0.2f){
			GetComponent<SJAnimation> ().movez = - Time.deltaTime * z*1.2f*6;
		}
		else
			GetComponent<SJAnimation> ().movez = 0;
		// Uses the same end test as hit7, but resets state to hit0 and returns the boss to idle.
		if (gameObject.GetComponent<Animation>() ["fangyu_zhongshouji"].time > gameObject.GetComponent<Animation>() ["fangyu_zhongshouji"].length - 0.1f-fps.ccyanchi) {
			state = Hero_Hit.hit0;
			boss.GetComponent<SJAnimation> ().state = SJAnimation.Hero_State.idle;

		}
	}

	/// <summary>
	/// Applies a hit only when the boss is not already in hit and xuruotime is at most zero, so
	/// repeat calls during a reaction do nothing. The object's name picks the clip: hit_zuoshou
	/// maps to beiji01 at 0.1 and hit1, hit_youshou to beiji02 at 0.1 and hit2, and hit_tou to
	/// beiji04 at 0 and hit3. Any other name changes nothing.
	/// </summary>
	public void Houzihit1(){
		if(boss.GetComponent<SJAnimation>().state!=SJAnimation.Hero_State.hit&&boss.GetComponent<SJCaozuo>().xuruotime<=0){
			if(gameObject.name == "hit_zuoshou"){
				if(Random.Range(1,10)<15||boss.GetComponent<SJCaozuo>().xuruotime>3){
					boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
					boss.GetComponent<Animation>()["beiji01"].time = 0.1f;
					state = Hero_Hit.hit1;
				}
			}
			else if(gameObject.name == "hit_youshou"){
				if(Random.Range(1,10)<15||boss.GetComponent<SJCaozuo>().xuruotime>3){
					boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
					boss.GetComponent<Animation>()["beiji02"].time = 0.1f;
					state = Hero_Hit.hit2;
				}
			}
			else if(gameObject.name == "hit_tou"){
				if(Random.Range(1,10)<15||boss.GetComponent<SJCaozuo>().xuruotime>3){
					boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
					boss.GetComponent<Animation>()["beiji04"].time = 0f;
					state = Hero_Hit.hit3;
				}
			}
		}
			
	}

	/// <summary>
	/// Uses the same gating and name-to-clip mapping as Houzihit1.
	/// </summary>
	public void Houzihit2(){
		if(boss.GetComponent<SJAnimation>().state!=SJAnimation.Hero_State.hit&&boss.GetComponent<SJCaozuo>().xuruotime<=0){
			if(gameObject.name == "hit_zuoshou"){
				if(Random.Range(1,10)<15||boss.GetComponent<SJCaozuo>().xuruotime>3){
				boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
				boss.GetComponent<Animation>()["beiji01"].time = 0.1f;
				state = Hero_Hit.hit1;
				}
			}
			else if(gameObject.name == "hit_youshou"){
				if(Random.Range(1,10)<15||boss.GetComponent<SJCaozuo>().xuruotime>3){
				boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
				boss.GetComponent<Animation>()["beiji02"].time = 0.1f;
				state = Hero_Hit.hit2;
				}
			}
			else if(gameObject.name == "hit_tou"){
				if(Random.Range(1,10)<15||boss.GetComponent<SJCaozuo>().xuruotime>3){
				boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
				boss.GetComponent<Animation>()["beiji04"].time = 0f;
				state = Hero_Hit.hit3;
				}
			}
		}

	}
	public void Houzihit3(){
		// Skips the hit entirely while nan1 is attacking with the zhengtuo attack. Otherwise it
		// behaves like Houzihit1.
		if (nan1.GetComponent<PersonAnimation_nan1> ().state == PersonAnimation_nan1.Hero_State.attack
		    && nan1.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.zhengtuo) {
			return;
		}
		if(boss.GetComponent<SJAnimation>().state!=SJAnimation.Hero_State.hit&&boss.GetComponent<SJCaozuo>().xuruotime<=0){
			if(gameObject.name == "hit_zuoshou"){
				if(Random.Range(1,10)<15||boss.GetComponent<SJCaozuo>().xuruotime>3){
					boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
					boss.GetComponent<Animation>()["beiji01"].time = 0.1f;
					state = Hero_Hit.hit1;
				}
			}
			else if(gameObject.name == "hit_youshou"){
				if(Random.Range(1,10)<15||boss.GetComponent<SJCaozuo>().xuruotime>3){
					boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
					boss.GetComponent<Animation>()["beiji02"].time = 0.1f;
					state = Hero_Hit.hit2;
				}
			}
			else if(gameObject.name == "hit_tou"){
				if(Random.Range(1,10)<15||boss.GetComponent<SJCaozuo>().xuruotime>3){
					boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
					boss.GetComponent<Animation>()["beiji04"].time = 0f;
					state = Hero_Hit.hit3;
				}
			}
		}
		
	}
	/// <summary>
	/// Uses the same gating and name-to-clip mapping as Houzihit1.
	/// </summary>
	public void Houzihit10(){
		if(boss.GetComponent<SJAnimation>().state!=SJAnimation.Hero_State.hit&&boss.GetComponent<SJCaozuo>().xuruotime<=0){
			if(gameObject.name == "hit_zuoshou"){
				if(Random.Range(1,10)<15||boss.GetComponent<SJCaozuo>().xuruotime>3){
					boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
					boss.GetComponent<Animation>()["beiji01"].time = 0.1f;
					state = Hero_Hit.hit1;
				}
			}
			else if(gameObject.name == "hit_youshou"){
				if(Random.Range(1,10)<15||boss.GetComponent<SJCaozuo>().xuruotime>3){
					boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
					boss.GetComponent<Animation>()["beiji02"].time = 0.1f;
					state = Hero_Hit.hit2;
				}
			}
			else if(gameObject.name == "hit_tou"){
				if(Random.Range(1,10)<15||boss.GetComponent<SJCaozuo>().xuruotime>3){
					boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
					boss.GetComponent<Animation>()["beiji04"].time = 0f;
					state = Hero_Hit.hit3;
				}
			}
		}

	}

	/// <summary>
	/// Unlike the guarded entry points, this sets the boss to hit without any check. It rewinds
	/// beiji_tiao only if this object is already in hitfukong, so a repeated hit restarts that clip
	/// while a first entry keeps its current time.
	/// </summary>
	public void Houzihitfukong(){
		boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
		if(state == Hero_Hit.hitfukong)
		{
			gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
		}
		state = Hero_Hit.hitfukong;
	}

	/// <summary>
	/// Rewinds beiji06 on this object's Animation unconditionally before switching to hit6.
	/// </summary>
	public void Houzihit6(){
		boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
	gameObject.GetComponent<Animation>()["beiji06"].time = 0f;
		state = Hero_Hit.hit6;
	}

	public void Houzihit7(){
		boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
		gameObject.GetComponent<Animation>()["beiji07"].time = 0f;
		state = Hero_Hit.hit7;
	}

	/// <summary>
	/// Follows the same rewind-only-on-repeat pattern as Houzihitfukong, using the beiji_tiao clip.
	/// </summary>
	public void Houzihitxiapi(){
		boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
		if(state == Hero_Hit.hitxiapi)
		{
			gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
		}
		state = Hero_Hit.hitxiapi;
	}

	/// <summary>
	/// No clip is rewound here; only the two states are set.
	/// </summary>
	public void Houzihitdazhao(){
		boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
		state = Hero_Hit.hitdazhao;
	}

	/// <summary>
	/// Starts the light defensive reaction from time 0 so that its 0.2 and 0.1 second windows in
	/// fangyushouji apply from the beginning.
	/// </summary>
	public void Houzifangyushouji(){
		boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
		gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time = 0f;
		state = Hero_Hit.fangyushouji;
	}
	/// <summary>
	/// Starts the heavy defensive reaction from time 0 so that the slow stretch in
	/// fangyuzhongshouji falls at its intended point.
	/// </summary>
	public void Houzifangyuzhongshouji(){
		boss.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
		gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time = 0f;
		state = Hero_Hit.fangyuzhongshouji;

	}
}
