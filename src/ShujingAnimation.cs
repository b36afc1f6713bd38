/*
 * Runs the character's movement and idle behaviour once per physics step from the public state
 * field. FixedUpdate calls at most one handler for the current state; each handler cross-fades a
 * named clip, sets its speed and moveDirection, and some hand control back to idle shortly before
 * the clip ends. The two forward handlers and runhou turn the body toward target through zhuan,
 * while runzuo and runyou change the yaw directly. ShujingAttack reads state, writes movez and
 * movey, and sets state back to idle when an attack clip ends.
 */
using UnityEngine;

public partial class ShujingAnimation : MonoBehaviour {
	/// <summary>
	/// FixedUpdate has no branch for jumpdaiji, jumpluodi, attack, hit or die, so nothing here runs
	/// in those states; ShujingAttack acts on attack.
	/// </summary>
	public enum Hero_State
	{
		idle,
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
	}
	public Transform target;
	public Hero_State state;
	public float speed;
	public float gravity;
	public float movez;
	public float movey;
	public CharacterController controller;
	float xialuotime;

	public GameObject caizhi1;
	public GameObject caizhi2;
	public GameObject caizhi3;
	Vector3 moveDirection;
	/// <summary>
	/// These defaults can be overwritten by inspector values. Start then clears moveDirection again
	/// and forces state to idle.
	/// </summary>
	public ShujingAnimation()
	{
		speed = 600;

		gravity = 2000f;

		moveDirection=Vector3.zero;
	}
	void Start () {
		moveDirection = Vector3.zero;
		state = Hero_State.idle;
		
	}
	/// <summary>
	/// The else-if chain calls at most one handler per physics step.
	/// </summary>
	void FixedUpdate () {
		if(state == Hero_State.idle)
		{
			idle();
		}
		else if(state == Hero_State.runqian)
		{
			runqian();
		}
		else if(state == Hero_State.runhou)
		{
			runhou();
		}
		else if(state == Hero_State.runzuo)
		{
			runzuo();
		}
		else if(state == Hero_State.runyou)
		{
			runyou();
		}
		else if(state == Hero_State.runqiankuai)
		{
			runqiankuai();
		}
		else if(state == Hero_State.xiuxiandaiji)
		{
			idle1();
		}
		
		
	}

	// Update is called once per frame
	void Update () {
		
	}

	/////////////////////////////////////
	void idle()
	{
		gameObject.GetComponent<Animation>().CrossFade("putongdaiji",0.2f);
		
		moveDirection = Vector3.zero;
	}

	void idle1()
	{
		movez = 0;
		gameObject.GetComponent<Animation>().CrossFade("xiuxiandaiji",0.5f);
		// Leaves the idle variant 0.5 s plus fps.ccyanchi before the clip's end, sets
		// ShujingCaozuo.idletime to 1 and returns to idle. Example: a clip length of 4 and a
		// margin of 0.1 switch once time exceeds 3.4.
		if (GetComponent<Animation> () ["xiuxiandaiji"].time > GetComponent<Animation> ()["xiuxiandaiji"].length-0.5f-fps.ccyanchi) {
			GetComponent<ShujingCaozuo> ().idletime = 1;
			state = Hero_State.idle;
		}
		// Shakes the camera on every step past 1.5 s into the clip. This includes the step on
		// which the check above switches back to idle.
		if (GetComponent<Animation>()["xiuxiandaiji"].time > 1.5f) {
			Camera.main.GetComponent<CameraShake> ().Shake (this.gameObject,0.3f,3);
		}


	}

	void jump2()
	{
		// Plays the clip at a tenth of normal speed and shrinks the controller height, then moves
		// to jumpluodi once the controller reports ground contact.
		gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;

		gameObject.GetComponent<Animation>().CrossFade("beijidaiji",0.2f);
		
		GetComponent<CharacterController>().height = 0.04f;
		
		if(controller.isGrounded)
		{
			state = Hero_State.jumpluodi;
		}

		
	}
	
	void jump3()
	{
		// Clears MouseLookcc.layuan and movez on every step, and returns to idle 0.15 s plus
		// fps.ccyanchi before the clip ends.
		MouseLookcc.layuan = false;
		
		movez = 0;
		
		GetComponent<Animation>().Play("beijiluodi");
		
		if(GetComponent<Animation>()["beijiluodi"].time > (GetComponent<Animation>()["beijiluodi"].length-0.15f-fps.ccyanchi))
		{
			state = Hero_State.idle;
		}
	}
	
	void runqian()
	{
		gameObject.GetComponent<Animation>()["zouqian"].speed = 0.6f;
		gameObject.GetComponent<Animation>().CrossFade("zouqian",0.5f);
		// y is a constant -20, and z scales with the step. Inside FixedUpdate a 0.02 s step gives
		// z = 0.03.
		moveDirection = new Vector3(0,-20,Time.deltaTime*1.5f);

		zhuan ();

		// Wraps the clip time back by one length once it runs past the end, for example 2.3 on a
		// clip of length 2 becomes 0.3.
		if (GetComponent<Animation> () ["zouqian"].time > GetComponent<Animation> () ["zouqian"].length) {
			GetComponent<Animation> () ["zouqian"].time -= GetComponent<Animation> () ["zouqian"].length;
		}

	}

	/// <summary>
	/// Same as runqian, except the cross-fade is 0.2 s instead of 0.5 s.
	/// </summary>
	void runqiankuai()
	{
		gameObject.GetComponent<Animation>()["zouqian"].speed = 0.6f;
		gameObject.GetComponent<Animation>().CrossFade("zouqian",0.2f);
		moveDirection = new Vector3(0,-20,Time.deltaTime*1.5f);

		zhuan ();

		if (GetComponent<Animation> () ["zouqian"].time > GetComponent<Animation> () ["zouqian"].length) {
			GetComponent<Animation> () ["zouqian"].time -= GetComponent<Animation> () ["zouqian"].length;
		}

	}
	void runhou()
	{
		gameObject.GetComponent<Animation>()["zouhou"].speed = 0.6f;
		
		gameObject.GetComponent<Animation>().CrossFade("zouhou",0.5f);

		// The negated z mirrors runqian for walking backward.
		moveDirection = new Vector3(0,-20,-Time.deltaTime*1.5f);

		zhuan ();
	
	}
	
	void runzuo()
	{
		gameObject.GetComponent<Animation>()["zouzuo"].speed = 1.1f;
		
		gameObject.GetComponent<Animation>().CrossFade("zouzuo",0.2f);
		
		// Returns to idle 0.1 s plus fps.ccyanchi before the clip ends.
		if(GetComponent<Animation>()["zouzuo"].time > (GetComponent<Animation>()["zouzuo"].length-0.1f-fps.ccyanchi))
		{
			state = Hero_State.idle;
		}
		
		// Lowers the yaw by 60 degrees per second of step time.
		gameObject.transform.eulerAngles-=new Vector3(0,Time.deltaTime*60,0);
	}
	
	void runyou()
	{
		gameObject.GetComponent<Animation>()["zouyou"].speed = 1.1f;
		
		gameObject.GetComponent<Animation>().CrossFade("zouyou",0.2f);
		
		if(GetComponent<Animation>()["zouyou"].time > (GetComponent<Animation>()["zouyou"].length-0.1f-fps.ccyanchi))
		{
			
			state = Hero_State.idle;
			
		}
		
		// Subtracting a negative value raises the yaw by 56 degrees per second, which turns the
		// opposite way from runzuo.
		gameObject.transform.eulerAngles-=new Vector3(0,-Time.deltaTime*56,0);
	}
	///////////////////////////////////////////

	public void zhuan ()
	{
		// Uses the target's x and z with this object's own y, so the rotation below only turns
		// about the vertical axis.
		Vector3 targetPos1 = new Vector3 (target.position.x, transform.position.y, target.position.z);
		
		Quaternion rotation = new Quaternion ();
		
		// The vector points from the target toward this object, which faces away from the target;
		// the 180 degree yaw added next flips it to face the target.
		rotation = Quaternion.LookRotation (transform.position - targetPos1);
		rotation.eulerAngles = rotation.eulerAngles + new Vector3 (0, 180, 0);
		
		// Moves only a fraction of the way each step, for example 0.04 with a 0.02 s step, so the
		// turn eases in instead of snapping.
		transform.rotation=Quaternion.Slerp(transform.rotation,rotation,Time.deltaTime*2);
	}

	/// <summary>
	/// If the doubled mouse x axis leaves the ±0.1 dead zone, both branches lower the roll by three
	/// times the axis value; for example, an axis of 0.2 lowers it by 0.6 degrees. Inside the dead
	/// zone it returns a look rotation from cc toward this object.
	/// </summary>
	Quaternion qingxieshenti (Quaternion rotation,Vector3 cc){
		float mouse = Input.GetAxis ("mouse x") * 2;
		if (mouse > 0.1f) {

			rotation.eulerAngles = rotation.eulerAngles - new Vector3 (0, 0, Input.GetAxis ("mouse x") * 3);
		} else if (mouse < -0.1f) {

			rotation.eulerAngles = rotation.eulerAngles + new Vector3 (0, 0, Input.GetAxis ("mouse x") * -3);
		}else {

			rotation = Quaternion.LookRotation (transform.position - cc);
		}
		return rotation;
	}

}
