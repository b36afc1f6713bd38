/*
 * Sets up and runs this object's hit and guard-hit reactions. The public Houzi* methods are entry
 * points: each puts XnAnimation into its hit state (except counters in Houzihit3), usually sets a
 * named clip's playback time, and stores the matching Hero_Hit value in the shared state field.
 * The two private guard handlers read their clip's current time to pick playback speed, set
 * movement values and decide when to hand control back. Their exit thresholds subtract
 * fps.ccyanchi, so a larger value ends the reaction earlier.
 */
using UnityEngine;
 
public partial class XnHit : MonoBehaviour {

	void fangyushouji(){
		z = 0;
		gameObject.GetComponent<Animation>().Play ("fangyu_qingshouji");
		// For the first 0.2 s of clip time zhuan runs and speed stays 1. After that playback slows
		// to 0.7, so 0.5 s of remaining clip takes about 0.71 s.
		if (gameObject.GetComponent<Animation> () ["fangyu_qingshouji"].time < 0.2f) {
			GetComponent<XnAnimation> ().zhuan ();
			gameObject.GetComponent<Animation> () ["fangyu_qingshouji"].speed = 1;

		} else {
			gameObject.GetComponent<Animation> () ["fangyu_qingshouji"].speed = 0.7f;
		}
		// The value scales with frame time: at 60 fps it is about -0.083.
		GetComponent<XnAnimation> ().movey = -Time.deltaTime * 5;
		if (gameObject.GetComponent<Animation> () ["fangyu_qingshouji"].time > 0 && gameObject.GetComponent<Animation> () ["fangyu_qingshouji"].time < 0.1f) {
			GetComponent<XnAnimation> ().movez = -Time.deltaTime * z * 1.2f*6;

		}else{
			GetComponent<XnAnimation> ().movez = 0;
		}

		// With a 1.0 s clip and ccyanchi at 0, this fires once time passes 0.9. Control passes to
		// the fangyu attack, and that clip is set to 0.95 instead of starting from 0.
		if (gameObject.GetComponent<Animation> () ["fangyu_qingshouji"].time > gameObject.GetComponent<Animation> () ["fangyu_qingshouji"].length - 0.1f-fps.ccyanchi) {
			gameObject.GetComponent<XnAnimation> ().state = XnAnimation.Hero_State.attack;
			gameObject.GetComponent<XnAttack> ().state = XnAttack.Hero_Attack.fangyu;
			gameObject.GetComponent<Animation> () ["fangyu"].time = 0.95f;
		}

	}	
	void fangyuzhongshouji(){
		gameObject.GetComponent<Animation>().Play ("fangyu_zhongshouji");
		// There are three phases: 0 to 0.2 at full speed with zhuan, 0.2 to 0.4 at speed 0.2 (0.2
		// s of clip takes 1 s), then full speed again. A time of exactly 0.2 falls to the last
		// branch.
		if (gameObject.GetComponent<Animation> () ["fangyu_zhongshouji"].time < 0.2f) {
			GetComponent<XnAnimation> ().zhuan ();
			gameObject.GetComponent<Animation> () ["fangyu_zhongshouji"].speed = 1;
		} else if (gameObject.GetComponent<Animation> () ["fangyu_zhongshouji"].time > 0.2f&&gameObject.GetComponent<Animation> () ["fangyu_zhongshouji"].time < 0.4f) {
			gameObject.GetComponent<Animation> () ["fangyu_zhongshouji"].speed = 0.2f;
		}else{
			gameObject.GetComponent<Animation> () ["fangyu_zhongshouji"].speed = 1;
		}
		GetComponent<XnAnimation> ().movey = -Time.deltaTime * 5;
		if (gameObject.GetComponent<Animation> () ["fangyu_zhongshouji"].time > 0 && gameObject.GetComponent<Animation> () ["fangyu_zhongshouji"].time < 0.2f) {
			GetComponent<XnAnimation> ().movez = -Time.deltaTime * z * 1.2f*6;
		}else{
			GetComponent<XnAnimation> ().movez = 0;
		}

		// This ends in hit0 and idle, while the light guard hit above hands off to an attack.
		if (gameObject.GetComponent<Animation> () ["fangyu_zhongshouji"].time > gameObject.GetComponent<Animation> () ["fangyu_zhongshouji"].length - 0.1f-fps.ccyanchi) {
			state = Hero_Hit.hit0;
			gameObject.GetComponent<XnAnimation> ().state = XnAnimation.Hero_State.idle;
		}

	}
	/// <summary>
	/// Houzihit1 and Houzihit2 start their clips at 0.15 s, skipping the opening.
	/// </summary>
	public void Houzihit1(){

		gameObject.GetComponent<XnAnimation> ().state = XnAnimation.Hero_State.hit;

		gameObject.GetComponent<Animation> () ["beiji01"].time = 0.15f;
		state = Hero_Hit.hit1;
	}
	public void Houzihit2(){

		gameObject.GetComponent<XnAnimation> ().state = XnAnimation.Hero_State.hit;

		gameObject.GetComponent<Animation> () ["beiji02"].time = 0.15f;
		state = Hero_Hit.hit2;
	}
	public void Houzihit3(){
		// A counter needs zhonglei equal to 5, nan1 in zhengtuo or zhongjie1, and a roll below 6
		// out of 0 to 9, a 60% chance. It then picks fangfan with 70% and houkongfan with 30%.
		if ((nan1.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.zhengtuo && Random.Range (0, 10) < 6 && gameObject.GetComponent<XnCaozuo>().zhonglei==5)
			|| (nan1.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.zhongjie1 && Random.Range (0, 10) < 6 && gameObject.GetComponent<XnCaozuo>().zhonglei==5)) {
			gameObject.GetComponent<XnAnimation> ().state = XnAnimation.Hero_State.attack;
			if (Random.Range (0, 10) < 7) {
				gameObject.GetComponent<XnAttack> ().state = XnAttack.Hero_Attack.fangfan;		
			} else {
				gameObject.GetComponent<XnAttack> ().state = XnAttack.Hero_Attack.houkongfan;
			}
		} else if (nan1.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.dmzhongji3 && Random.Range (0, 10) < 7 && gameObject.GetComponent<XnCaozuo>().zhonglei==5
			|| nan1.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.luanwu2 && Random.Range (0, 10) < 7&& gameObject.GetComponent<XnCaozuo>().zhonglei==5
			|| nan1.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.qiang_fangfanchenggong && Random.Range (0, 10) < 7&& gameObject.GetComponent<XnCaozuo>().zhonglei==5) {
			// This branch is reached for dmzhongji3, luanwu2 or qiang_fangfanchenggong with a 70%
			// roll. It then picks houkongfan with 60% and duoshan_you with 40%.
			gameObject.GetComponent<XnAnimation> ().state = XnAnimation.Hero_State.attack;
			if (Random.Range (0, 10) < 6) {
				gameObject.GetComponent<XnAttack> ().state = XnAttack.Hero_Attack.houkongfan;		
			} else {
				gameObject.GetComponent<XnAttack> ().state = XnAttack.Hero_Attack.duoshan_you;		
			}

		} else {
			gameObject.GetComponent<XnAnimation> ().state = XnAnimation.Hero_State.hit;
			gameObject.GetComponent<Animation> () ["beiji03"].time = 0f;		
			state = Hero_Hit.hit3;
		}	
	}
	public void Houzihit10(){

		gameObject.GetComponent<XnAnimation> ().state = XnAnimation.Hero_State.hit;
		// The clip is rewound only on a repeated hit10, and entering from another state leaves its
		// time alone.
		if (state == Hero_Hit.hit10) {
			gameObject.GetComponent<Animation> () ["beiji10"].time = 0f;
		}
		state = Hero_Hit.hit10;
	}
	public void Houzihitfukong(){

		gameObject.GetComponent<XnAnimation> ().state = XnAnimation.Hero_State.hit;
		// hitfukong and hitxiapi share beiji_tiao. Switching from one to the other does not rewind
		// it.
		if (state == Hero_Hit.hitfukong) {
			gameObject.GetComponent<Animation> () ["beiji_tiao"].time = 0f;
		}
		state = Hero_Hit.hitfukong;
	}
	public void Houzihit6(){
		gameObject.GetComponent<XnAnimation> ().state = XnAnimation.Hero_State.hit;
		gameObject.GetComponent<Animation> () ["beiji06"].time = 0f;		
		state = Hero_Hit.hit6;
	}
	public void Houzihit7(){
		gameObject.GetComponent<XnAnimation> ().state = XnAnimation.Hero_State.hit;
		gameObject.GetComponent<Animation> () ["beiji07"].time = 0f;		
		state = Hero_Hit.hit7;
	}
	public void Houzihitxiapi(){

		gameObject.GetComponent<XnAnimation> ().state = XnAnimation.Hero_State.hit;
		if (state == Hero_Hit.hitxiapi) {
			gameObject.GetComponent<Animation> () ["beiji_tiao"].time = 0f;
		}
		state = Hero_Hit.hitxiapi;
	}
	public void Houzihitdazhao(){
		gameObject.GetComponent<XnAnimation> ().state = XnAnimation.Hero_State.hit;
		// No clip time is set here.
		state = Hero_Hit.hitdazhao;
	}

	public void Houzifangyushouji(){
		
		gameObject.GetComponent<XnAnimation> ().state = XnAnimation.Hero_State.hit;

		// Rewinding to 0 makes the handler's time thresholds start over.
		gameObject.GetComponent<Animation> () ["fangyu_qingshouji"].time = 0f;
		state = Hero_Hit.fangyushouji;
	}
    public void Houzifangyuzhongshouji()
    {

        gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.hit;

        gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time = 0f;
        state = Hero_Hit.fangyuzhongshouji;
    } 
}
