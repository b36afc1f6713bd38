/*
 * Runs this enemy's two attacks on top of ShouweilangAnimation. While that component is in the
 * attack state, FixedUpdate plays gongji01 or gongji02 according to state. It turns the body with
 * zhuan and writes movez and movey, which ShouweilangAnimation turns into motion. The wuqi
 * BoxCollider is switched on only during attack1's strike window, and it and the yan1/yan2 objects
 * are switched off outside attacks. At the end of each clip the state is put back to idle.
 */
using UnityEngine;

public class ShouweilangAttack : MonoBehaviour {

	public enum Hero_Attack{
		attack1,
		attack2,
	}
	/// <summary>
	/// Set to attack1 in Start. Nothing in this class changes it.
	/// </summary>
	public Hero_Attack state;
	public GameObject wuqi;
	public GameObject yan1;
	public GameObject yan2;
	// Use this for initialization
	void Start () {
		state = Hero_Attack.attack1;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		if (gameObject.GetComponent<ShouweilangAnimation> ().state == ShouweilangAnimation.Hero_State.hit) {
			return;
		}
		// A freeze multiplier equal to 0.1 halts all attack handling, collider and effect toggling
		// included.
		if (gameObject.GetComponent<ShouweilangAnimation> ().bingdongtime == 0.1f) {
			return;
		}

		if (gameObject.GetComponent<ShouweilangAnimation> ().state != ShouweilangAnimation.Hero_State.attack) {
			// When not attacking, the weapon box shrinks to 3×2×2 and is disabled, and both yan
			// objects are hidden.
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (3, 2, 2);
			wuqi.GetComponent<BoxCollider>().enabled = false;
			yan1.active = false;
			yan2.active = false;
		} else {
			yan1.active = true;
			yan2.active = true;
		}
		AttackUpdate ();
	}
	void AttackUpdate(){
		if (gameObject.GetComponent<ShouweilangAnimation> ().state == ShouweilangAnimation.Hero_State.attack) {
			switch(state){
			case Hero_Attack.attack1:
				attack1();
				break;
			case Hero_Attack.attack2:
				attack2();
				break;
			}
		}
	}

	void attack1(){
		gameObject.GetComponent<Animation>().CrossFade("gongji01",0.2f);

		// The body only tracks the target during the first 1.5 s, so the strike that follows
		// commits to a direction.
		if (gameObject.GetComponent<Animation> () ["gongji01"].time < 1.5f) {
			GetComponent<ShouweilangAnimation> ().zhuan ();
		}
		// The default slight downward push is overridden inside the 1.3–1.65 s hop window below.
		GetComponent<ShouweilangAnimation> ().movey =-Time.deltaTime*5;
		if (gameObject.GetComponent<Animation> () ["gongji01"].time > 0 && gameObject.GetComponent<Animation> () ["gongji01"].time < 1.3f) {
			GetComponent<ShouweilangAnimation> ().movez = Time.deltaTime*0;
			gameObject.GetComponent<Animation> ()["gongji01"].speed = 1f * gameObject.GetComponent<ShouweilangAnimation>().bingdongtime;
		} else if (gameObject.GetComponent<Animation> () ["gongji01"].time > 1.3f && gameObject.GetComponent<Animation> () ["gongji01"].time < 1.65f) {
			GetComponent<ShouweilangAnimation> ().movez = Time.deltaTime*4f;
			GetComponent<ShouweilangAnimation> ().movey = Time.deltaTime*3;
			gameObject.GetComponent<Animation> ()["gongji01"].speed = 1f * gameObject.GetComponent<ShouweilangAnimation>().bingdongtime;
		} else if (gameObject.GetComponent<Animation> () ["gongji01"].time > 1.65f && gameObject.GetComponent<Animation> () ["gongji01"].time < 1.8f) {
			GetComponent<ShouweilangAnimation> ().movez = Time.deltaTime*2f;
			GetComponent<ShouweilangAnimation> ().movey =-Time.deltaTime*25;
			gameObject.GetComponent<Animation> ()["gongji01"].speed = 1f * gameObject.GetComponent<ShouweilangAnimation>().bingdongtime;
		} else {
			GetComponent<ShouweilangAnimation> ().movez = 0;
			gameObject.GetComponent<Animation> ()["gongji01"].speed = 1f * gameObject.GetComponent<ShouweilangAnimation>().bingdongtime;
		}
		// Near the clip end, the weapon is turned off and ShouweilangAnimation goes back to idle,
		// which stops AttackUpdate running this method.
		if (gameObject.GetComponent<Animation> () ["gongji01"].time > gameObject.GetComponent<Animation> () ["gongji01"].length-0.1f-fps.ccyanchi) {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			gameObject.GetComponent<ShouweilangAnimation> ().state = ShouweilangAnimation.Hero_State.idle;
		}
		// The weapon box is live only from 1.65 s to 1.85 s, at size 4×3×3.
		if (gameObject.GetComponent<Animation> () ["gongji01"].time > 1.65f && gameObject.GetComponent<Animation> () ["gongji01"].time < 1.85f) {
			wuqi.GetComponent<BoxCollider> ().enabled = true;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (4, 3, 3);
		} else {
			wuqi.GetComponent<BoxCollider> ().enabled = false;
			wuqi.GetComponent<BoxCollider> ().size = new Vector3 (4, 3, 3);
		}
	}
	/// <summary>
	/// attack2 has no hitbox or movez handling here. It turns toward the target for the first 2.3 s
	/// and returns to idle near the clip end.
	/// </summary>
	void attack2(){
		gameObject.GetComponent<Animation>().CrossFade("gongji02",0.2f);
		gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * gameObject.GetComponent<ShouweilangAnimation>().bingdongtime;
		if (gameObject.GetComponent<Animation> () ["gongji02"].time < 2.3f) {
			GetComponent<ShouweilangAnimation> ().zhuan ();
		}
		GetComponent<ShouweilangAnimation> ().movey =-Time.deltaTime*5;
		if (gameObject.GetComponent<Animation> () ["gongji02"].time > gameObject.GetComponent<Animation> () ["gongji02"].length-0.1f-fps.ccyanchi) {
			gameObject.GetComponent<ShouweilangAnimation> ().state = ShouweilangAnimation.Hero_State.idle;
		}
	}
	
	void Lookat_Target(){
	}
}
