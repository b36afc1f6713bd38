/*
 * Drives an enemy's movement, walk and idle animations, facing and death cleanup with a simple
 * state machine. FixedUpdate builds a local move vector from the current state, then converts it
 * to world space and scales it by speed. Gravity is added unless the state is attack or hit.
 * Update sends that vector to the CharacterController only when no NavMeshAgent is active. Update
 * also watches the shared BossHit.life and this object's BossCaozuo to fade the materials, release
 * jingyuan and destroy the object when the death animation ends. Other components set the state;
 * this class moves it back to idle only after idle1, jump3 and the jump2 landing.
 */
using UnityEngine;

public class BossAnimation : MonoBehaviour {//敌人inspector中更改速度。
	public Transform target;
	public Hero_State state;
	/// <summary>
	/// Multiplies the per-state local vector. For example, in runqian on a non-small enemy, z is
	/// 1.65 × deltaTime, which with a 0.02 s step becomes 0.033 × 600 = 19.8.
	/// </summary>
	public float speed=600.0f;
	public float gravity = 2000.0f;
	public float movez;
	public float movey;

	public CharacterController controller;

	private float xialuotime;
	public GameObject caizhi1;
	public GameObject caizhi2;
	public GameObject caizhi3;

	public GameObject jingyuan;//小怪死后生成li
	/// <summary>
	/// Seconds waited before Update first moves the controller. The 0.5 s delay also ensures
	/// FixedUpdate has assigned controller.
	/// </summary>
	private float movebug=0;
	private float xiuxiandaijispeed = 1;//随机休闲待机动画速度。
	private Vector3 moveDirection = new Vector3 ();
	// Use this for initialization 
	void Start () {
		moveDirection = Vector3.zero;
		state = Hero_State.idle;
		// The integer range gives 80 to 109, so the idle1 animation plays at 0.80 to 1.09 speed.
		xiuxiandaijispeed = Random.Range (80, 110) * 0.01f;
	}

	void FixedUpdate (){
		// Reassigned every physics step; Update depends on this field being set.
		controller = GetComponent<CharacterController>();

		// movey and movez are only a fallback. Most states overwrite or zero moveDirection, and
		// only jumpdaiji, jumpluodi, attack, hit and die keep it.
		moveDirection = new Vector3 (0, movey, movez);

		if (state == Hero_State.idle) {
			idle();
		}else if(state == Hero_State.runqian){
			runqian ();
		}else if(state == Hero_State.runhou){
			runhou ();
		}else if(state == Hero_State.runzuo){
			runzuo ();
		}else if(state == Hero_State.runyou){
			runyou ();
		}else if(state == Hero_State.zuozhuan){
			zuozhuan ();
		}else if(state == Hero_State.youzhuan){
			youzhuan ();
		}else if (state == Hero_State.runqiankuai) {
			runqiankuai ();
		} else if (state == Hero_State.xiuxiandaiji) {
			idle1 ();
		}

		moveDirection = transform.TransformDirection(moveDirection);

		// The jump states run after scaling, so their zeroing of movez only takes effect on the
		// next step.
		moveDirection *= speed;

		if (state == Hero_State.jumpdaiji) {
			jump2 ();
		}else if(state == Hero_State.jumpluodi){
			jump3 ();
		}

		/**************重力********************/
		if (state != Hero_State.attack && state != Hero_State.hit) {
			if (gameObject.GetComponent<BossCaozuo> ().kaichangtime > 3) {
				// moveDirection is rebuilt every step, so gravity does not build up over time. It
				// subtracts a fixed amount per step, for example 2000 × 0.02 = 40, and applies
				// only once kaichangtime passes 3.
				moveDirection.y -= gravity * Time.deltaTime;
			}
		}
	}
	void Update(){
		if (gameObject.GetComponent<UnityEngine.AI.NavMeshAgent> ()) {
			if (gameObject.GetComponent<UnityEngine.AI.NavMeshAgent> ().enabled == false) {
				if (movebug > 0.5f) {
					// Movement is scaled again by deltaTime, the global zhuangtai.ysbs and 0.8.
					// Both branches use the same formula and differ only in when the agent allows
					// it.
					controller.Move (moveDirection * Time.deltaTime * 1.0f * zhuangtai.ysbs*0.8f);
				} else {
					movebug += Time.deltaTime;
				}
			}
		} else {
			if (movebug > 0.5f) {
				controller.Move (moveDirection * Time.deltaTime * 1.0f * zhuangtai.ysbs*0.8f);
			} else {
				movebug += Time.deltaTime;
			}
		}
		if (BossHit.life <= 0) {
			// The death end is reached once the siwang clip is within 0.1 plus fps.ccyanchi of its
			// length. From then on the three material Timed components run, and the object is
			// destroyed after the first one passes 1.
			if(gameObject.GetComponent<Animation> () ["siwang"].time>gameObject.GetComponent<Animation> () ["siwang"].length-0.1f-fps.ccyanchi){
				caizhi1.GetComponent<Timed> ().enabled = true;
				caizhi2.GetComponent<Timed> ().enabled = true;
				caizhi3.GetComponent<Timed> ().enabled = true;
				if (caizhi1.GetComponent<Timed> ().m_fTime > 1) {
					Destroy (gameObject);
				}
			}
		}
		if (gameObject.GetComponent<BossCaozuo> ().small) {
			if (gameObject.GetComponent<BossCaozuo> ().smalllife <= 0) {
				if(gameObject.GetComponent<Animation> () ["siwang"].time>gameObject.GetComponent<Animation> () ["siwang"].length-0.1f-fps.ccyanchi){
					caizhi1.GetComponent<Timed> ().enabled = true;
					caizhi2.GetComponent<Timed> ().enabled = true;
					caizhi3.GetComponent<Timed> ().enabled = true;
					if (caizhi1.GetComponent<Timed> ().m_fTime > 1) {
						Destroy (gameObject);
					}
					// For the small variant, jingyuan is aimed at target and opened once the fade
					// passes 0.3. This condition stays true, so open() is called on every later
					// frame until the object is destroyed.
					if (caizhi1.GetComponent<Timed> ().m_fTime > 0.3f) {
						if (jingyuan != null) {
							jingyuan.GetComponent<jinghua_open> ().target = target.gameObject;
							jingyuan.GetComponent<jinghua_open> ().open ();
						}
					}
				}
			}
		}
		if (BossHit.life <= 0) {
			gameObject.GetComponent<HeadLookController> ().enabled = false;
		}
	}

	void idle(){
		gameObject.GetComponent<Animation> ().CrossFade ("putongdaiji", 0.5f);

		moveDirection = Vector3.zero;
	}
	void idle1(){
		movez = 0;
		gameObject.GetComponent<Animation> ().CrossFade ("xiuxiandaiji", 0.5f);
		gameObject.GetComponent<Animation> () ["xiuxiandaiji"].speed = xiuxiandaijispeed;
		// Before returning to idle, sets BossCaozuo.idletime to 1 once the clip is within 1.5 plus
		// ccyanchi of its end.
		if (GetComponent<Animation> () ["xiuxiandaiji"].time > GetComponent<Animation> () ["xiuxiandaiji"].length -1.5f-fps.ccyanchi) {
			GetComponent<BossCaozuo>().idletime=1;
			state = Hero_State.idle;
		}
		// After 1.5 s into the clip, the camera shake is requested on every frame that remains.
		if (GetComponent<Animation> () ["xiuxiandaiji"].time > 1.5f) {
			if (Camera.main) {
				if (Camera.main.GetComponent<CameraShake> ()) {
					Camera.main.GetComponent<CameraShake> ().Shake (gameObject, 0.3f, 3f);
				}
			}
		}
	}
	void jump2(){
		// Slows the hit-idle clip to 0.1 speed and shrinks the controller height while airborne.
		// Landing switches to jumpluodi.
		gameObject.GetComponent<Animation> () ["beijidaiji"].speed = 0.1f;
		gameObject.GetComponent<Animation> ().CrossFade ("beijidaiji", 0.2f);
		GetComponent<CharacterController>().height = 0.04f;
		if (controller.isGrounded) {
			state = Hero_State.jumpluodi;
		}
	}
	void jump3(){
		MouseLookcc.layuan = false;
		movez = 0;
		GetComponent<Animation> ().Play ("beijiluodi");
		// Play restarts the clip on every call. The state returns to idle once the clip is within
		// 0.15 plus ccyanchi of its end.
		if(GetComponent<Animation> () ["beijiluodi"].time>GetComponent<Animation> () ["beijiluodi"].length -0.15f-fps.ccyanchi){
			state=Hero_State.idle;
		}
	}


	void runqian(){
		gameObject.GetComponent<Animation> ()["zouqian"].speed = 0.6f;
		gameObject.GetComponent<Animation> ().CrossFade ("zouqian", 0.5f);
		if (!gameObject.GetComponent<BossCaozuo> ().small) {
			// The -20 y component is multiplied by speed like the rest, which keeps the controller
			// pressed to the ground while walking. The small variant walks at 1.0 instead of 1.5
			// times deltaTime.
			moveDirection = new Vector3 (0, -20, Time.deltaTime * 1.5f*1.1f);
		} else {
			moveDirection = new Vector3 (0, -20, Time.deltaTime * 1f*1.1f);
		}
		zhuan();
		// Subtracting the length wraps the clip time, so the walk loops without resetting.
		if (GetComponent<Animation> () ["zouqian"].time > GetComponent<Animation> () ["zouqian"].length) {
			GetComponent<Animation> () ["zouqian"].time -= GetComponent<Animation> () ["zouqian"].length;
		}
	}
	void runqiankuai(){
		gameObject.GetComponent<Animation> ()["zouqian"].speed = 0.6f*1.6f;
		gameObject.GetComponent<Animation> ().CrossFade ("zouqian", 0.2f);
		// 1.6 times runqian's speed, matching the faster clip playback set above.
		moveDirection = new Vector3 (0, -20, Time.deltaTime * 1.5f*1.6f*1.1f);

		zhuan();
		if (GetComponent<Animation> () ["zouqian"].time > GetComponent<Animation> () ["zouqian"].length) {
			GetComponent<Animation> () ["zouqian"].time -= GetComponent<Animation> () ["zouqian"].length;
		}
	}
	void runhou(){
		gameObject.GetComponent<Animation> ()["zouhou"].speed = 0.6f;
		gameObject.GetComponent<Animation> ().CrossFade ("zouhou", 0.5f);

		moveDirection = new Vector3 (0, -20, -Time.deltaTime*1.5f);

		zhuan();
	}
	void runzuo(){
		gameObject.GetComponent<Animation> ()["zouzuo"].speed = 0.6f;
		gameObject.GetComponent<Animation> ().CrossFade ("zouzuo", 0.5f);
		if (!gameObject.GetComponent<BossCaozuo> ().small) {
			moveDirection = new Vector3 (-Time.deltaTime * 1.4f, -20, 0);
		} else {
			moveDirection = new Vector3 (-Time.deltaTime * 0.9f, -20, 0);
		}
		zhuan();
		if (GetComponent<Animation> () ["zouzuo"].time > GetComponent<Animation> () ["zouzuo"].length) {
			GetComponent<Animation> () ["zouzuo"].time -= GetComponent<Animation> () ["zouzuo"].length;
		}
	}
	/// <summary>
	/// Turns in place: no movement, a slow walk clip, and zhuan doing the rotation.
	/// </summary>
	void zuozhuan(){
		gameObject.GetComponent<Animation> ()["zouqian"].speed = 0.3f;
		gameObject.GetComponent<Animation> ().CrossFade ("zouqian", 0.5f);
		moveDirection = Vector3.zero;
		movez = 0;
		zhuan();
		if (GetComponent<Animation> () ["zouqian"].time > GetComponent<Animation> () ["zouqian"].length) {
			GetComponent<Animation> () ["zouqian"].time -= GetComponent<Animation> () ["zouqian"].length;
		}
	}

	void runyou(){
		gameObject.GetComponent<Animation> ()["zouyou"].speed = 0.6f;
		gameObject.GetComponent<Animation> ().CrossFade ("zouyou", 0.5f);
		if (!gameObject.GetComponent<BossCaozuo> ().small) {
			moveDirection = new Vector3 (Time.deltaTime * 1.4f, -20, 0);
		} else {
			moveDirection = new Vector3 (Time.deltaTime * 0.9f, -20, 0);
		}
		zhuan();
		if (GetComponent<Animation> () ["zouyou"].time > GetComponent<Animation> () ["zouyou"].length) {
			GetComponent<Animation> () ["zouyou"].time -= GetComponent<Animation> () ["zouyou"].length;
		}
	}
	void youzhuan(){
		gameObject.GetComponent<Animation> ()["zouqian"].speed = 0.3f;
		gameObject.GetComponent<Animation> ().CrossFade ("zouqian", 0.5f);
		moveDirection = Vector3.zero;
		movez = 0;
		zhuan();
		if (GetComponent<Animation> () ["zouqian"].time > GetComponent<Animation> () ["zouqian"].length) {
			GetComponent<Animation> () ["zouqian"].time -= GetComponent<Animation> () ["zouqian"].length;
		}
	}
	public void zhuan(){
		// Uses the target's x and z at this object's own height, so the enemy turns only around
		// the vertical axis.
		Vector3 targetPostion = new Vector3( target.position.x,
			this.transform.position.y,
			target.position.z );
		Quaternion rotation = new Quaternion();
		rotation = Quaternion.LookRotation(transform.position - targetPostion);//角色朝向附近一点
		// LookRotation from the target to this object points away from it. The 180° yaw flips it
		// to face the target.
		rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 180,0);//角色默认朝向180度方向
		// Rotates a fraction of 1.5 × deltaTime of the remaining angle per call, so turning slows
		// as the facing lines up.
		transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 1.5f);//角色朝向转向指定方向
	}
	Quaternion qingxieshenti(Quaternion rotation,Vector3 cc){//清斜身体	
		// Horizontal mouse movement rolls the given rotation around z. Without it, the rotation is
		// reset to face away from point cc.
		if (Input.GetAxis ("mouse x") * 2 > 0.1f) {	
			rotation.eulerAngles = rotation.eulerAngles - new Vector3 (0, 0, Input.GetAxis ("mouse x") * 3);	
		} else if (Input.GetAxis ("mouse x") * 2 < -0.1f) {	
			rotation.eulerAngles = rotation.eulerAngles + new Vector3 (0, 0, Input.GetAxis ("mouse x") * -3);	
		} else {	
			rotation = Quaternion.LookRotation(transform.position - cc);	
		}	
		return rotation;	
	}
	public enum Hero_State {
		idle,//空闲
		runqian,
		runqiankuai,
		runhou,
		runzuo,
		runyou,

		jumpdaiji,
		jumpluodi,
		attack,
		hit,
		die,

		xiuxiandaiji,
		zuozhuan,
		youzhuan,
	}


}
