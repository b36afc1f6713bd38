/*
 * Runs the boss's attack moves one physics step at a time. While ShaerdanAnimation reports the
 * attack state, FixedUpdate dispatches on the selected Hero_Attack value to a method that
 * cross-fades that move's animation clip and sets its speed from zhuangtai.hard. From the clip's
 * current time, that method drives turning, movement, camera shake, the weapon collider, particles
 * or trails. ShaerdanCaozuo picks the move by writing state here and switching ShaerdanAnimation
 * into attack. Each move ends itself shortly before its clip finishes: it writes cooldown values
 * on ShaerdanCaozuo and puts ShaerdanAnimation back to idle, which stops further calls.
 */
using UnityEngine;

public class ShaerdanAttack : MonoBehaviour
{
	public GameObject touhuo;
	/// <summary>
	/// Selects which move AttackUpdate runs; other components write it before switching
	/// ShaerdanAnimation into the attack state.
	/// </summary>
	public enum Hero_Attack
	{
		attack1,
		attack2,
		attack2_1,
		attack3,
		attack4,
		attack5,
	}

	public Hero_Attack state;

	/// <summary>
	/// Only attack2_1 switches and resizes wuqi's BoxCollider.
	/// </summary>
	public GameObject wuqi;
	public GameObject wuqi1;

	/// <summary>
	/// Trail holders for attack4; every element must be non-null and carry a TrailRenderer, or the
	/// enable and disable loops throw.
	/// </summary>
	public GameObject[] zhijia_zuo;
	public GameObject[] zhijia_you;

	public GameObject pengzhuangzuo;
	public GameObject pengzhuangyou;
	public GameObject pengzhuangtou;
	private int caidinum;

	void Start ()
	{
		state = Hero_Attack.attack1;
	}
	
	void FixedUpdate ()
	{
		// No move advances outside the attack state, so the selected move simply waits in state
		// until the next attack.
		if (gameObject.GetComponent<ShaerdanAnimation> ().state != ShaerdanAnimation.Hero_State.attack) {
			return;
		}

		AttackUpdate ();
	}

	void Update ()
	{
	}

	void AttackUpdate ()
	{
		if (gameObject.GetComponent<ShaerdanAnimation> ().state == ShaerdanAnimation.Hero_State.attack) {
			switch (state) {
			case Hero_Attack.attack1:
				attack1 ();
				break;
			case Hero_Attack.attack2:
				attack2 ();
				break;
			case Hero_Attack.attack2_1:
				attack2_1 ();
				break;
			case Hero_Attack.attack3:
				attack3 ();
				break;
			case Hero_Attack.attack4:
				attack4 ();
				break;
			case Hero_Attack.attack5:
				attack5 ();
				break;
			}
				
		}


	}

	void attack1 ()
	{
		gameObject.GetComponent<Animation> ().CrossFade ("gongji01", 0.2f);
		// Clip speed follows zhuangtai.hard: 1 gives 0.8, 2 gives 0.9 and 3 gives 1; any other
		// value keeps the clip's previous speed.
		if (zhuangtai.hard == 1) {
			gameObject.GetComponent<Animation> () ["gongji01"].speed = 0.8f;
		} else if (zhuangtai.hard == 2) {
			gameObject.GetComponent<Animation> () ["gongji01"].speed = 0.9f;
		}else if(zhuangtai.hard==3){
			gameObject.GetComponent<Animation>()["gongji01"].speed = 1f;
		}



		// zhuan is called only during the first 0.3 s of clip time, so the boss turns while
		// winding up and then holds its facing.
		if (gameObject.GetComponent<Animation> () ["gongji01"].time < 0.3f) {
			GetComponent<ShaerdanAnimation> ().zhuan ();

		}
		// Ends the move before the clip is done: with a 2 s clip and fps.ccyanchi of 0.1, exit
		// happens once time passes 1.6. ShaerdanCaozuo counts idletime down at ten times
		// deltaTime, so 3 gives roughly 0.3 s of forced idle.
		if (gameObject.GetComponent<Animation> () ["gongji01"].time > gameObject.GetComponent<Animation>()["gongji01"].length - 0.3f - fps.ccyanchi) {
			gameObject.GetComponent<ShaerdanCaozuo> ().idletime = 3f;
			gameObject.GetComponent<ShaerdanCaozuo> ().attack1time = 1f;
			gameObject.GetComponent<ShaerdanAnimation> ().state = ShaerdanAnimation.Hero_State.idle;
		}
	}

	void attack2 ()
	{
		gameObject.GetComponent<Animation> ().CrossFade ("gongji02", 0.2f);
		if (zhuangtai.hard == 1) {
			gameObject.GetComponent<Animation> () ["gongji02"].speed = 0.8f;
		} else if (zhuangtai.hard == 2) {
			gameObject.GetComponent<Animation> () ["gongji02"].speed = 0.9f;
		}else if(zhuangtai.hard==3){
			gameObject.GetComponent<Animation>()["gongji02"].speed = 1f;
		}
		if (gameObject.GetComponent<Animation> () ["gongji02"].time < 0.3f) {
			if (caidinum > 1) {
				caidinum=0;
			}
			GetComponent<ShaerdanAnimation> ().zhuan ();
		} 


		// Uses a 0.1 s margin instead of 0.3 and sets no idletime, so ShaerdanCaozuo can move the
		// boss again on the very next step.
		if (gameObject.GetComponent<Animation> () ["gongji02"].time > gameObject.GetComponent<Animation>()["gongji02"].length - 0.1f - fps.ccyanchi) {
			gameObject.GetComponent<ShaerdanCaozuo> ().attack1time = 1f;
			gameObject.GetComponent<ShaerdanAnimation> ().state = ShaerdanAnimation.Hero_State.idle;
		}
	}

	void attack2_1 ()
	{
		// Every phase below is keyed to clip time, so changing this clip's length or speed shifts
		// all the windows.
		gameObject.GetComponent<Animation> ().CrossFade ("gongji02", 0.2f);



		// Before 2.8 s the clip plays faster by zhuangtai.hard (1.1, 1.3, 1.5) and the boss keeps
		// turning; after that it slows to 0.7 whatever the setting.
		if (gameObject.GetComponent<Animation> () ["gongji02"].time < 2.8f) {
			if(zhuangtai.hard==1){
				gameObject.GetComponent<Animation> () ["gongji02"].speed = 1.1f;
			}else if(zhuangtai.hard==2){
				gameObject.GetComponent<Animation> () ["gongji02"].speed = 1.3f;
			}else if(zhuangtai.hard==3){
				gameObject.GetComponent<Animation> () ["gongji02"].speed = 1.5f;
			}

			GetComponent<ShaerdanAnimation> ().zhuan ();	
		}else{
			gameObject.GetComponent<Animation> () ["gongji02"].speed = 0.7f;
		}
	
		GetComponent<ShaerdanAnimation> ().movey = -Time.deltaTime * 5f;
		// Until 2.1 s the boss stays still while the camera shakes. From 2.1 to 2.6 movey is
		// deltaTime × 5, and from 2.6 to 3.2 it is deltaTime × -80. After that both movey and
		// movez are zeroed.
		if (gameObject.GetComponent<Animation> () ["gongji02"].time < 2.1f) {
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,0.1f,1.5f);
			GetComponent<ShaerdanAnimation> ().movez = 0;
			GetComponent<ShaerdanAnimation> ().movey =0;

	
		} else if (gameObject.GetComponent<Animation> () ["gongji02"].time > 2.1f && gameObject.GetComponent<Animation> () ["gongji02"].time < 2.6f) {
			GetComponent<ShaerdanAnimation> ().movey = Time.deltaTime * 5f;
			
		} else if (gameObject.GetComponent<Animation> () ["gongji02"].time >2.6f && gameObject.GetComponent<Animation> () ["gongji02"].time <3.2f) {
			GetComponent<ShaerdanAnimation> ().movey = -Time.deltaTime * 80f;
			
		} else {
			GetComponent<ShaerdanAnimation> ().movez = 0;
			GetComponent<ShaerdanAnimation> ().movey = 0;
		}
		
		
		if (gameObject.GetComponent<Animation> () ["gongji02"].time > gameObject.GetComponent<Animation>()["gongji02"].length - 0.3f - fps.ccyanchi) {
			gameObject.GetComponent<ShaerdanCaozuo> ().attack1time = 1f;
			gameObject.GetComponent<ShaerdanAnimation> ().state = ShaerdanAnimation.Hero_State.idle;
		}
		// The weapon collider is enabled and enlarged only between 2.5 and 3.1 s, which overlaps
		// the fast downward phase; outside that window it is disabled and shrunk back.
		if (gameObject.GetComponent<Animation> () ["gongji02"].time >2.5f&& gameObject.GetComponent<Animation> () ["gongji02"].time <3.1f  ) {
			wuqi.GetComponent<BoxCollider> ().enabled = true;
			wuqi.GetComponent<BoxCollider>().size=new Vector3(0.22f,0.18f,0.18f);
		} else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider>().size=new Vector3(0.12f,0.08f,0.08f);
		}
	}

	void attack3 ()
	{
		gameObject.GetComponent<Animation> ().CrossFade ("gongji03", 0.2f);
		// Speed is fixed at 1, so zhuangtai.hard does not affect this move.
		gameObject.GetComponent<Animation> () ["gongji03"].speed = 1f;
		if (gameObject.GetComponent<Animation> () ["gongji03"].time < 2f) {
			GetComponent<ShaerdanAnimation> ().zhuan ();
		}
		// Particles emit after the first second of clip time. They are also switched off at exit,
		// because once the state is idle this method stops running and nothing else would clear
		// them.
		if (gameObject.GetComponent<Animation> () ["gongji03"].time >1f) {
			touhuo.GetComponent<ParticleEmitter>().emit=true;
		} else {
			touhuo.GetComponent<ParticleEmitter>().emit=false;
		}
		// Sets attack1time to 2 here, where the other moves use 1.
		if (gameObject.GetComponent<Animation> () ["gongji03"].time > gameObject.GetComponent<Animation>()["gongji03"].length - 0.3f - fps.ccyanchi) {
			gameObject.GetComponent<ShaerdanCaozuo> ().idletime = 3f;
			gameObject.GetComponent<ShaerdanCaozuo> ().attack1time = 2f;
			touhuo.GetComponent<ParticleEmitter>().emit=false;
			gameObject.GetComponent<ShaerdanAnimation> ().state = ShaerdanAnimation.Hero_State.idle;
		}
	}

	void attack4 ()
	{
		gameObject.GetComponent<Animation> ().CrossFade ("gongji04", 0.2f);
		if(zhuangtai.hard==1){
			gameObject.GetComponent<Animation> () ["gongji04"].speed = 1f;
		}else if(zhuangtai.hard==2){
			gameObject.GetComponent<Animation> () ["gongji04"].speed = 1.2f;
		}else if(zhuangtai.hard==3){
			gameObject.GetComponent<Animation> () ["gongji04"].speed = 1.4f;
		}
		// Turning runs on every step of this move, with no time window.
		GetComponent<ShaerdanAnimation> ().zhuan ();
		if (gameObject.GetComponent<Animation> () ["gongji04"].time > gameObject.GetComponent<Animation>()["gongji04"].length - 0.3f - fps.ccyanchi) {
			// Trails are switched off before returning to idle, because attack4 is not called
			// again to clear them.
			for (int a=0; a<zhijia_zuo.Length; a++) {
				zhijia_zuo [a].GetComponent<TrailRenderer> ().enabled = false;
			}
			for (int a=0; a<zhijia_you.Length; a++) {
				zhijia_you [a].GetComponent<TrailRenderer> ().enabled = false;
			}
			
	
		
			gameObject.GetComponent<ShaerdanCaozuo> ().attack1time = 1f;
			gameObject.GetComponent<ShaerdanAnimation> ().state = ShaerdanAnimation.Hero_State.idle;
			return;
		}
		// Trails are re-enabled every step until the exit step, which disables them and returns
		// before reaching this point.
		for (int a=0; a<zhijia_zuo.Length; a++) {
			zhijia_zuo [a].GetComponent<TrailRenderer> ().enabled = true;
		}
		for (int a=0; a<zhijia_you.Length; a++) {
			zhijia_you [a].GetComponent<TrailRenderer> ().enabled = true;
		}
	}

	void attack5 ()
	{
		gameObject.GetComponent<Animation> ().CrossFade ("gongji05", 0.2f);
		if(zhuangtai.hard==1){
			gameObject.GetComponent<Animation> () ["gongji05"].speed = 1f;
		}else if(zhuangtai.hard==2){
			gameObject.GetComponent<Animation> () ["gongji05"].speed = 1.2f;
		}else if(zhuangtai.hard==3){
			gameObject.GetComponent<Animation> () ["gongji05"].speed = 1.4f;
		}
		// Turning and camera shake last only while clip time is under 4.8 s.
		if (gameObject.GetComponent<Animation> () ["gongji05"].time < 4.8f) {
			GetComponent<ShaerdanAnimation> ().zhuan ();
			Camera.main.GetComponent<CameraShake>().Shake(gameObject,0.1f,2.5f);
		}
		// movey and movez are overwritten on every step, so the boss sinks steadily and makes no
		// forward motion for the whole move.
		GetComponent<ShaerdanAnimation> ().movey = -Time.deltaTime * 5f;
		GetComponent<ShaerdanAnimation> ().movez =0;
		if (gameObject.GetComponent<Animation> () ["gongji05"].time > gameObject.GetComponent<Animation>()["gongji05"].length - 0.3f - fps.ccyanchi) {
			gameObject.GetComponent<ShaerdanCaozuo> ().attack1time = 1f;
			gameObject.GetComponent<ShaerdanAnimation> ().state = ShaerdanAnimation.Hero_State.idle;
		}
	}

	void Lookat_Target ()
	{
	}
}
