/*
 * Plays the attack moves of the object that also carries ShujingAnimation, ShujingCaozuo and an
 * Animation. While ShujingAnimation.state is attack, FixedUpdate dispatches on this component's
 * own state to one routine per move. Each routine cross-fades a clip, usually scales its speed by
 * zhuangtai.hard, and enables the wuqi or wuqi1 box colliders and trail renderers only within set
 * clip-time windows. Near the clip's end it writes counters on ShujingCaozuo and sets
 * ShujingAnimation back to idle. Outside attack, FixedUpdate disables both weapon colliders, and
 * Update restores the three pengzhuang controllers, trails and touhuo emission. Start sets
 * attack1; nothing else here changes state.
 */
using UnityEngine;

public class ShujingAttack : MonoBehaviour {
	public enum Hero_Attack
	{
		attack1,
		attack2,
		attack2_1,
		attack3,
		attack4,
		attack5,
	}
	/// <summary>
	/// Its particle emission is turned on by attack3 and turned off whenever the character is not
	/// attacking.
	/// </summary>
	public GameObject touhuo;

	public Hero_Attack state;

	/// <summary>
	/// wuqi's box collider is the hit volume for attack1, attack2's first window and attack2_1.
	/// wuqi1's is the hit volume for attack2's second window.
	/// </summary>
	public GameObject wuqi;

	public GameObject wuqi1;
	/// <summary>
	/// Every loop below walks the full array, so an empty array simply toggles no trails.
	/// </summary>
	public GameObject[] zhijia_zuo;
	public GameObject[] zhijia_you;
	/// <summary>
	/// Each of these must carry a CharacterController. Their radius is 0.78 on the sides and 0.38
	/// on the head, except during attack2 and attack4.
	/// </summary>
	public GameObject pengzhuangzuo;
	public GameObject pengzhuangyou;
	public GameObject pengzhuangtou;
	// Use this for initialization
	void Start () {
		state = Hero_Attack.attack1;
		
	}
	
	/// <summary>
	/// Outside attack, both weapon colliders are forced off on every physics step. This also covers
	/// any collider a move left enabled on its last step.
	/// </summary>
	void FixedUpdate () {
		if (gameObject.GetComponent<ShujingAnimation>().state != ShujingAnimation.Hero_State.attack) {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi1.GetComponent<BoxCollider> ().enabled = false;
		} else {

			AttackUpdate ();
		}

						}

	/// <summary>
	/// Runs every frame, so the controller radii follow the current state and move with at most a
	/// frame's delay.
	/// </summary>
	void Update ()
	{
	
		if (gameObject.GetComponent<ShujingAnimation> ().state != ShujingAnimation.Hero_State.attack) {
			pengzhuangyou.GetComponent<CharacterController>().enabled = true;
			pengzhuangzuo.GetComponent<CharacterController>().enabled = true;
			pengzhuangtou.GetComponent<CharacterController>().enabled = true;
			pengzhuangyou.GetComponent<CharacterController>().radius = 0.78f;
			pengzhuangzuo.GetComponent<CharacterController>().radius = 0.78f;
			pengzhuangtou.GetComponent<CharacterController>().radius = 0.38f; 
			touhuo.GetComponent<ParticleEmitter>().emit = false;

			for (int i=0; i<zhijia_zuo.Length; i++) {
				zhijia_zuo[i].GetComponent<TrailRenderer>().enabled = false;
			}
			for (int i=0; i<zhijia_you.Length; i++) {
				zhijia_you[i].GetComponent<TrailRenderer>().enabled = false;
			}
		}else if (state == Hero_Attack.attack2||state == Hero_Attack.attack4) {
			// During attack2 and attack4 the three controllers shrink to a near-zero radius.
			pengzhuangyou.GetComponent<CharacterController>().radius = 0.001f;
			pengzhuangzuo.GetComponent<CharacterController>().radius = 0.001f;
			pengzhuangtou.GetComponent<CharacterController>().radius = 0.001f;

		} else {
			pengzhuangyou.GetComponent<CharacterController>().radius = 0.78f;
			pengzhuangzuo.GetComponent<CharacterController>().radius = 0.78f;
			pengzhuangtou.GetComponent<CharacterController>().radius = 0.38f;
		}
	}



	void AttackUpdate()
	{
		if (gameObject.GetComponent<ShujingAnimation> ().state == ShujingAnimation.Hero_State.attack)
		{
			// attack2 and attack2_1 share the gongji02 clip but use different speeds, windows and
			// movement.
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

	void attack1()
	{
		gameObject.GetComponent<Animation>().CrossFade ("gongji01", 0.2f);
		// hard 1, 2 and 3 give speeds 0.9, 1.0 and 1.1; any other value keeps the clip's current
		// speed.
		if (zhuangtai.hard == 1) {

			gameObject.GetComponent<Animation>()["gongji01"].speed = 0.9f;
		} else if (zhuangtai.hard == 2) {

			gameObject.GetComponent<Animation>()["gongji01"].speed = 1.0f;
		} else if (zhuangtai.hard == 3) {

			gameObject.GetComponent<Animation>()["gongji01"].speed = 1.1f;
		}
		
		// Ends the move 0.3 s plus fps.ccyanchi before the clip ends. For example, a length of 2.0
		// with no margin ends it after 1.7. It sets idletime to 3 and attack1time to 1, then
		// returns to idle.
		if(gameObject.GetComponent<Animation>()["gongji01"].time > (gameObject.GetComponent<Animation>()["gongji01"].length-0.3f-fps.ccyanchi))
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;

			gameObject.GetComponent<ShujingCaozuo>().idletime = 3;
			gameObject.GetComponent<ShujingCaozuo>().attack1time = 1;

	
			for (int i=0; i<zhijia_you.Length; i++) {
				zhijia_you[i].GetComponent<TrailRenderer>().enabled = false;
			}
			gameObject.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.idle;
		}
		
		// The hit window runs strictly between 1.3 and 1.7 s. Outside it, the collider and the
		// zhijia_you trails are turned off on every step.
		if(gameObject.GetComponent<Animation>()["gongji01"].time > 1.3f&& gameObject.GetComponent<Animation>()["gongji01"].time < 1.7f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
			for (int i=0; i<zhijia_you.Length; i++) {
				zhijia_you[i].GetComponent<TrailRenderer>().enabled = true;
			}
		}else{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
			for (int i=0; i<zhijia_you.Length; i++) {
				zhijia_you[i].GetComponent<TrailRenderer>().enabled = false;
			}
		}
	}
	
	void attack2()
	{
		gameObject.GetComponent<Animation>().CrossFade ("gongji02", 0.2f);
		// Speed is only set before 6.2 s; after that it keeps its last value.
		if(gameObject.GetComponent<Animation>()["gongji02"].time < 6.2f)		{
		if (zhuangtai.hard == 1) {

			gameObject.GetComponent<Animation>()["gongji02"].speed = 0.8f;
		} else if (zhuangtai.hard == 2) {

			gameObject.GetComponent<Animation>()["gongji02"].speed = 0.9f;
		} else if (zhuangtai.hard == 3) {

			gameObject.GetComponent<Animation>()["gongji02"].speed = 1.0f;
		}}


		if(gameObject.GetComponent<Animation>()["gongji02"].time > (gameObject.GetComponent<Animation>()["gongji02"].length-0.3f-fps.ccyanchi))
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi1.GetComponent<BoxCollider>().enabled = false;

			gameObject.GetComponent<ShujingCaozuo>().attack1time = 1;
			for (int i=0; i<zhijia_zuo.Length; i++) {
				zhijia_zuo[i].GetComponent<TrailRenderer>().enabled = false;
			}
			for (int i=0; i<zhijia_you.Length; i++) {
				zhijia_you[i].GetComponent<TrailRenderer>().enabled = false;
			}
			gameObject.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.idle;
		}


		// First window, 0.8 to 1.1 s: wuqi with a 1.5 box and the zhijia_you trails.
		if(gameObject.GetComponent<Animation>()["gongji02"].time > 0.8f&& gameObject.GetComponent<Animation>()["gongji02"].time < 1.1f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f,1.5f,1.5f);
			
			for (int i=0; i<zhijia_you.Length; i++) {
				zhijia_you[i].GetComponent<TrailRenderer>().enabled = true;
			}
		}else{

			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
			
			for (int i=0; i<zhijia_you.Length; i++) {
				zhijia_you[i].GetComponent<TrailRenderer>().enabled = false;
			}

		}

		// Second window, 1.6 to 1.9 s: wuqi1 and the zhijia_zuo trails. It does not overlap the
		// first window, so only one weapon is live at a time.
		if(gameObject.GetComponent<Animation>()["gongji02"].time > 1.6f && gameObject.GetComponent<Animation>()["gongji02"].time < 1.9f)
		{
			wuqi1.GetComponent<BoxCollider>().enabled = true;
			wuqi1.GetComponent<BoxCollider>().size = new Vector3(1.5f,1.5f,1.5f);
			
			for (int i=0; i<zhijia_zuo.Length; i++) {
				zhijia_zuo[i].GetComponent<TrailRenderer>().enabled = true;
			}
		}else{
			
			wuqi1.GetComponent<BoxCollider>().enabled = false;
			wuqi1.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);

			for (int i=0; i<zhijia_zuo.Length; i++) {
				zhijia_zuo[i].GetComponent<TrailRenderer>().enabled = false;
			}

		}
	}

	void attack2_1()
	{
		gameObject.GetComponent<Animation>().CrossFade ("gongji02", 0.2f);
		// Before 2.8 s, hard 1, 2 and 3 give speeds 1.1, 1.3 and 1.5. After that the clip slows to
		// 0.7 whatever hard is.
		if(gameObject.GetComponent<Animation>()["gongji02"].time < 2.8f)		{
			if (zhuangtai.hard == 1) {
				
				gameObject.GetComponent<Animation>()["gongji02"].speed = 1.1f;
			} else if (zhuangtai.hard == 2) {
				
				gameObject.GetComponent<Animation>()["gongji02"].speed = 1.3f;
			} else if (zhuangtai.hard == 3) {
				
				gameObject.GetComponent<Animation>()["gongji02"].speed = 1.5f;
			}

		}else{
			gameObject.GetComponent<Animation>()["gongji02"].speed = 0.7f;
			
		}


		// This sets the default downward movey, which the chain below overrides. Before 2.1 s the
		// camera shakes and movement is zero. From 2.1 to 2.6 s movey is upward, from 2.6 to 3.2 s
		// it falls fast (1.6 at a 0.02 s step), and after that it is zero. Times exactly on a
		// boundary also get zero.
		GetComponent<ShujingAnimation>().movey = -Time.deltaTime*5;

		if(gameObject.GetComponent<Animation>()["gongji02"].time < 2.1f)
		{
			Camera.main.GetComponent<CameraShake> ().Shake(this.gameObject,0.1f,1.5f);

			GetComponent<ShujingAnimation>().movez = 0;
			GetComponent<ShujingAnimation>().movey = 0;
		}
		else if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.1f && gameObject.GetComponent<Animation>()["gongji02"].time < 2.6f)
		{

			GetComponent<ShujingAnimation>().movey = Time.deltaTime*5;
		}
		else if (gameObject.GetComponent<Animation>()["gongji02"].time > 2.6f && gameObject.GetComponent<Animation>()["gongji02"].time < 3.2f)
		{
			GetComponent<ShujingAnimation>().movey = -Time.deltaTime*80;
		}
		else{

			GetComponent<ShujingAnimation>().movez = 0;
			GetComponent<ShujingAnimation>().movey = 0;
		}

		// Unlike attack1, this leaves idletime alone and turns off no collider. Once the state is
		// no longer attack, FixedUpdate disables wuqi on its next step.
		if(gameObject.GetComponent<Animation>()["gongji02"].time > (gameObject.GetComponent<Animation>()["gongji02"].length-0.3f-fps.ccyanchi))
		{

			gameObject.GetComponent<ShujingCaozuo>().attack1time = 1;

			gameObject.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.idle;
		}

		//另起一个碰撞体
		if(gameObject.GetComponent<Animation>()["gongji02"].time > 2.5f&& gameObject.GetComponent<Animation>()["gongji02"].time < 3.1f)
		{
			// Between 2.5 and 3.1 s the collider grows to 0.22×0.18×0.18. Outside that window it
			// is disabled and kept at 0.12×0.08×0.08.
			wuqi.GetComponent<BoxCollider>().enabled = true;

			wuqi.GetComponent<BoxCollider>().size = new Vector3(0.22f,0.18f,0.18f);

		}else{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(0.12f,0.08f,0.08f);
		}
	}

	void attack3()
	{
		gameObject.GetComponent<Animation>().CrossFade ("gongji03", 0.2f);
		// This move's speed is fixed at 1.0 and ignores hard.
		gameObject.GetComponent<Animation>()["gongji03"].speed = 1.0f;

		// Flame emission stays on from 1 s into the clip until the end check below stops it.
		if (gameObject.GetComponent<Animation>()["gongji03"].time > 1f) {
						touhuo.GetComponent<ParticleEmitter> ().emit = true;
				} else {

						touhuo.GetComponent<ParticleEmitter> ().emit = false;
				}
		
		// Sets attack1time to 2, unlike the other moves, and idletime to 3.
		if(gameObject.GetComponent<Animation>()["gongji03"].time > (gameObject.GetComponent<Animation>()["gongji03"].length-0.3f-fps.ccyanchi))
		{
			
			gameObject.GetComponent<ShujingCaozuo>().idletime = 3;
			gameObject.GetComponent<ShujingCaozuo>().attack1time = 2;

			touhuo.GetComponent<ParticleEmitter> ().emit = false;

			gameObject.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.idle;
		}
		

	}

	void attack4()
	{
		gameObject.GetComponent<Animation>().CrossFade ("gongji04", 0.2f);
		// hard 1, 2 and 3 give speeds 1.0, 1.2 and 1.4.
		if (zhuangtai.hard == 1) {

			gameObject.GetComponent<Animation>()["gongji04"].speed = 1.0f;
		} else if (zhuangtai.hard == 2) {

			gameObject.GetComponent<Animation>()["gongji04"].speed = 1.2f;
		} else if (zhuangtai.hard == 3) {

			gameObject.GetComponent<Animation>()["gongji04"].speed = 1.4f;
		}
		

		
		if(gameObject.GetComponent<Animation>()["gongji04"].time > (gameObject.GetComponent<Animation>()["gongji04"].length-0.3f-fps.ccyanchi))
		{

			for (int i=0; i<zhijia_zuo.Length; i++) {
				zhijia_zuo[i].GetComponent<TrailRenderer>().enabled = false;
			}
			for (int i=0; i<zhijia_you.Length; i++) {
				zhijia_you[i].GetComponent<TrailRenderer>().enabled = false;
			}
			gameObject.GetComponent<ShujingCaozuo>().attack1time = 1;

			gameObject.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.idle;
		}

		// Trails are switched on every step after the end check, even on the step that returns to
		// idle. Update turns them off on the next frame once the state is no longer attack.
		for (int i=0; i<zhijia_zuo.Length; i++) {
			zhijia_zuo[i].GetComponent<TrailRenderer>().enabled = true;
		}
		for (int i=0; i<zhijia_you.Length; i++) {
			zhijia_you[i].GetComponent<TrailRenderer>().enabled = true;
		}
		
	}

	void attack5()
	{
		gameObject.GetComponent<Animation>().CrossFade ("gongji05", 0.2f);
		if (zhuangtai.hard == 1) {
			
			gameObject.GetComponent<Animation>()["gongji05"].speed = 1.0f;
		} else if (zhuangtai.hard == 2) {
			
			gameObject.GetComponent<Animation>()["gongji05"].speed = 1.2f;
		} else if (zhuangtai.hard == 3) {
			
			gameObject.GetComponent<Animation>()["gongji05"].speed = 1.4f;
		}

		// The camera shakes on every step until 4.8 s into the clip.
		if(gameObject.GetComponent<Animation>()["gongji05"].time < 4.8f)
		{
			Camera.main.GetComponent<CameraShake> ().Shake(this.gameObject,0.1f,2.5f);
		}

		// Every step pushes the character slightly downward and cancels forward motion.
		GetComponent<ShujingAnimation>().movey = -Time.deltaTime*5;
		GetComponent<ShujingAnimation>().movez = 0;
		
		if(gameObject.GetComponent<Animation>()["gongji05"].time > (gameObject.GetComponent<Animation>()["gongji05"].length-0.3f-fps.ccyanchi))
		{
			gameObject.GetComponent<ShujingCaozuo>().attack1time = 1;
			
			gameObject.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.idle;
		}


	}

	void Lookat_Target ()
	{

	}

}
