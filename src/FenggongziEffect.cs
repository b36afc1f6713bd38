/*
 * Spawns the boss's attack effects and projectiles at set points of its animation clips. Each
 * physics tick, while FenggongziAnimation is in the attack state, it reads the clip's playback
 * time and branches on FenggongziAttack's state. Each spawn window is 0.2 seconds of clip time and
 * can span several ticks. The chufa flag therefore latches after a spawn and is cleared only when
 * the clip time lies outside every window of the current attack.
 */
using UnityEngine;

public class FenggongziEffect : MonoBehaviour {

	/// <summary>
	/// A single latch is shared by all attacks. After a switch to another attack while it is set,
	/// that attack's clip time must first fall outside its windows before anything spawns.
	/// </summary>
	private bool chufa;
	public GameObject gongji1;
	public GameObject gongji1target;
	public GameObject gongji1_1target;
	public GameObject gongji2;
	public GameObject gongji2_1;
	public GameObject gongji2target;
	public GameObject gongji3;
	public GameObject gongji3texiao;
	public GameObject duoshan;
	public GameObject xishou;
	/// <summary>
	/// Rotation reused for each spawn, set from the boss's current Euler angles.
	/// </summary>
	Quaternion cc;
	/// <summary>
	/// The target's height, captured on the first tick that has a target while this is still 0.
	/// xishou spawns 3.5 above this stored height, not above the target's current height.
	/// </summary>
	float starty;
	void Start () {
	}
	
	void FixedUpdate () {
		if (starty == 0 && gameObject.GetComponent<FenggongziAnimation> ().target != null) {
			starty = gameObject.GetComponent<FenggongziAnimation> ().target.position.y;
		}
		if (gameObject.GetComponent<FenggongziAnimation> ().state == FenggongziAnimation.Hero_State.attack) {
			switch (gameObject.GetComponent<FenggongziAttack> ().state) {
			case FenggongziAttack.Hero_Attack.attack2:
				// gongji2_1 spawns twice at gongji2target, near 1.2s and near 1.8s of gongji02,
				// each time with a camera shake. The clear between the windows lets the second
				// spawn happen.
				if (gameObject.GetComponent<Animation> () ["gongji02"].time > 1.1f && gameObject.GetComponent<Animation> () ["gongji02"].time < 1.3f && !chufa) {
					chufa = true;

					Vector3 aa = transform.rotation.eulerAngles;
					cc.eulerAngles = aa; 
					GameObject b = GameObject.Instantiate (gongji2_1, gongji2target.transform.position, cc);
					Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 2, 5);
				
				} else if (gameObject.GetComponent<Animation> () ["gongji02"].time > 1.7f && gameObject.GetComponent<Animation> () ["gongji02"].time < 1.9f && !chufa) {
					chufa = true;
					Vector3 aa = transform.rotation.eulerAngles;
					cc.eulerAngles = aa; 
					GameObject b = GameObject.Instantiate (gongji2_1, gongji2target.transform.position, cc);
					Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 2, 5);
				} else if (gameObject.GetComponent<Animation> () ["gongji02"].time < 1.1f || (gameObject.GetComponent<Animation> () ["gongji02"].time > 1.3f && gameObject.GetComponent<Animation> () ["gongji02"].time < 1.7f) || gameObject.GetComponent<Animation> () ["gongji02"].time > 1.9f) {
					chufa = false;
				}
				break;
			case FenggongziAttack.Hero_Attack.attack3:
				
				if (gameObject.GetComponent<Animation> () ["gongji03"].time > 1.4f && gameObject.GetComponent<Animation> () ["gongji03"].time < 1.6f && !chufa) {
					chufa = true;
					Vector3 aa = transform.rotation.eulerAngles;
					cc.eulerAngles = aa;
					// Each gongji1 projectile is aimed 1 unit above the target and given this boss
					// as guai. The first comes from gongji1target and the second from
					// gongji1_1target.
					GameObject b = GameObject.Instantiate (gongji1, gongji1target.transform.position + new Vector3 (0, 0, 0), cc);
					b.transform.LookAt (gameObject.GetComponent<FenggongziAnimation>().target.position +new Vector3(0,1,0));
					b.GetComponent<HouziQuantou> ().guai = gameObject;
					Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 2, 6);
				} else if (gameObject.GetComponent<Animation> () ["gongji03"].time > 1.8f && gameObject.GetComponent<Animation> () ["gongji03"].time < 2f && !chufa) {
					chufa = true;
					Vector3 aa = transform.rotation.eulerAngles;
					cc.eulerAngles = aa;
					GameObject b = GameObject.Instantiate (gongji1, gongji1_1target.transform.position + new Vector3 (0, 0, 0), cc);
					b.transform.LookAt (gameObject.GetComponent<FenggongziAnimation>().target.position +new Vector3(0,1,0));
					b.GetComponent<HouziQuantou> ().guai = gameObject;
					Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 2, 6);
				} else if (gameObject.GetComponent<Animation> () ["gongji03"].time < 1.4f || (gameObject.GetComponent<Animation> () ["gongji03"].time > 1.6f && gameObject.GetComponent<Animation> () ["gongji03"].time < 1.8f) || gameObject.GetComponent<Animation> () ["gongji03"].time > 2f) {
					chufa = false;
				}
				break;
			case FenggongziAttack.Hero_Attack.attack4:
				if (gameObject.GetComponent<Animation> () ["gongji04"].time > 5.2f && gameObject.GetComponent<Animation> () ["gongji04"].time < 5.4f && !chufa) {
					chufa = true;
					Vector3 aa = transform.rotation.eulerAngles;
					cc.eulerAngles = aa;
					// Placed at the target's x and z but at starty plus 3.5, so a target that is
					// higher than starty does not raise it. The spawned xishou is given this boss.
					GameObject b = GameObject.Instantiate (xishou, new Vector3(gameObject.GetComponent<FenggongziAnimation>().target.position.x,starty+3.5f,gameObject.GetComponent<FenggongziAnimation>().target.position.z), cc);
					Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 2, 6);
					b.GetComponent<xishou> ().boss = gameObject;
				} else if (gameObject.GetComponent<Animation> () ["gongji04"].time > 5.4f|| gameObject.GetComponent<Animation> () ["gongji04"].time < 5.2f ) {
					chufa = false;
				}
				break;
			case FenggongziAttack.Hero_Attack.fangyu:
				if ((gameObject.GetComponent<Animation> () ["duoshan"].time > 0.2f && gameObject.GetComponent<Animation> () ["duoshan"].time < 0.4f && !chufa) 
					|| (gameObject.GetComponent<Animation> () ["duoshan"].time > 0.5f && gameObject.GetComponent<Animation> () ["duoshan"].time < 0.7f && !chufa) ){
					chufa = true;
					Vector3 aa = transform.rotation.eulerAngles;
					// Adds 90 degrees on the X axis to the boss's rotation before spawning duoshan
					// 1.6 above the boss's position. This happens in both windows, which are
					// cleared apart between 0.4 and 0.5s.
					aa+=new Vector3(90,0,0);
					cc.eulerAngles = aa;
					GameObject.Instantiate (duoshan, gameObject.transform.position+new Vector3(0,1.6f,0), cc);
				} else if (gameObject.GetComponent<Animation> () ["duoshan"].time < 0.2f || ( gameObject.GetComponent<Animation> () ["duoshan"].time > 0.4f && gameObject.GetComponent<Animation> () ["duoshan"].time < 0.5f) || gameObject.GetComponent<Animation> () ["duoshan"].time > 0.7f ) {
					chufa = false;
				}
				break;
			}
		}
	}

}
