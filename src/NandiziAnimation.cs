/*
 * Drives a CharacterController enemy. FixedUpdate builds a velocity from the current Hero_State,
 * running a per-state method that also cross-fades its clip and turns toward target. Update
 * applies that velocity with controller.Move and runs freeze and burn timers that swap the body
 * material. moveDirection is the state they share: it is built in world units per second and used
 * every frame. Other components set state, movez, movey, bingdongtime and huoshaotime, and
 * NandiziHit is read for life and hit state and called for burn damage.
 */
using UnityEngine;
public partial class NandiziAnimation : MonoBehaviour {
	public Transform target;
	
	/// <summary>
	/// Only idle, the five run states and the two jump states have handlers here; in any other
	/// state a grounded body moves by movey and movez, and attack and hit do so in the air too.
	/// </summary>
	public enum Hero_State{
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
	};
	public Hero_State state;
	
	public float speed = 600f;
	public float gravity = 2000f;
	public float movez;
	public float movey;
	private Vector3 moveDirection = new Vector3(0,0,0);
	public CharacterController controller;
	private float xialuotime;
	public float height;
	//冰冻的时间
	public float bingdongtime = 1f;
	//冰冻材质
	public Material bingdongcaizhi;
	//火烧时间
	public float huoshaotime = 1f;
	//火烧材质
	public Material huoshaocaizhi;
	//正常材质
	private Material zhengchangcaizhi;
	public GameObject body;
	//回家标志
	private bool huijia;
	//移动bug补救时间
	private float movebug;
	//冰冻剩余时间
	public float bingdongpd = 0f;
	//火烧剩余时间
	public float huoshaopd = 0;
	//火烧 间隔掉血 这个是时间
	private float huoshaojiange;
	public float suijiqishen;
	Vector3 chushipos;
	// Use this for initialization
	void Start () {
		moveDirection = Vector3.zero;
		state = Hero_State.idle;
		// Random.Range with ints excludes 15, so suijiqishen is 0.8 to 1.4 in steps of 0.1, fixed
		// for this object's life.
		suijiqishen = UnityEngine.Random.Range(8, 15) * 0.1f;
		//原始位置
		chushipos = gameObject.transform.position;
		// Cached so Update can restore it once both freeze and burn have run out.
		zhengchangcaizhi = body.GetComponent<Renderer>().material;

	}

	void FixedUpdate(){
			// Update uses controller only after movebug passes 0.5 s, and this assignment runs at
			// every physics step.
			controller = GetComponent<CharacterController>();
			// While NandiziHit reports hitfukong in these states the collider shape is left alone;
			// every other path sets radius 0.3 and center height 1.05.
			if(state == Hero_State.idle||state == Hero_State.runhou||state == Hero_State.runqian||state == Hero_State.runqiankuai||state == Hero_State.runyou||state == Hero_State.runzuo||state == Hero_State.hit){
				if(gameObject.GetComponent<NandiziHit>().state == NandiziHit.Hero_Hit.hitfukong){
					
					}else if(controller.isGrounded == true){
            if(gameObject.GetComponent<NandiziCaozuo>().target.GetComponent<CharacterController>().isGrounded == false){
              GetComponent<CharacterController>().radius = 0.3f;
              GetComponent<CharacterController>().center = new Vector3(0f, 1.05f, 0f);
              
            }else{
              GetComponent<CharacterController>().radius = 0.3f;
              GetComponent<CharacterController>().center = new Vector3(0f, 1.05f, 0f);
            }
          }else{
            GetComponent<CharacterController>().radius = 0.3f;
            GetComponent<CharacterController>().center = new Vector3(0f, 1.05f, 0f);
          }
      }else{
          GetComponent<CharacterController>().radius = 0.3f;
          GetComponent<CharacterController>().center = new Vector3(0f, 1.05f, 0f);
      }
			
			// On the ground the vector starts as (0, movey, movez), a state method may overwrite
			// it, and it is then turned from local to world space and scaled by speed.
			if(controller.isGrounded){
				moveDirection = new Vector3(0, movey, movez);
				if(state == Hero_State.idle){
					idle();
				}else if(state == Hero_State.runqian){
					runqian();
				}else if(state == Hero_State.runhou){
					runhou();
				}else if(state == Hero_State.runzuo){
					runzuo();
				}else if(state == Hero_State.runyou){
					runyou();
				}else if(state == Hero_State.runqiankuai){
					runqiankuai();
				}
				moveDirection = transform.TransformDirection(moveDirection);
				// For runqian at a 0.02 s step with bingdongtime 1, local (0, -2, 0.04) times 600
				// gives 24 forward and -1200 down, and gravity then takes 40 more, leaving -1240.
				moveDirection *= speed;
				
			//以下为空中的速度。。
			}else if(state == Hero_State.attack||state == Hero_State.hit){
				moveDirection = new Vector3(0, movey, movez);
				moveDirection = transform.TransformDirection(moveDirection);
				moveDirection *= speed;
			}else{
				
			}
			
			// The jump handlers run after the scaling, so their vectors are raw world values:
			// jump3's -10 is not multiplied by speed.
			if(state == Hero_State.jumpdaiji){
				jump2();
			}else if(state == Hero_State.jumpluodi){
				jump3();
			}
			if(state != Hero_State.attack&&state != Hero_State.hit){
				moveDirection.y -= gravity * Time.deltaTime;
			}
	}
	
	void Update () {
		// No movement is applied for the first half second; after that, every frame moves by
		// moveDirection times deltaTime.
		if(movebug > 0.5f){
			controller.Move(moveDirection * Time.deltaTime * 1f);
		}else{
			movebug += Time.deltaTime;
		}
		// Any bingdongtime other than 1 starts a freeze: bingdongpd is set to 8 and counts down,
		// and when it reaches zero bingdongtime returns to 1, so a freeze lasts about 8 s.
		if(bingdongtime != 1){
			if(bingdongpd <= 0f){
				bingdongpd = 8f;
			}
			if(bingdongpd > 0f){
				bingdongpd -= Time.deltaTime;
			}
			//冰冻st 更改材质
			body.GetComponent<Renderer>().material = bingdongcaizhi;
		}
		if(bingdongpd <= 0){
			bingdongtime = 1;
			// The normal material returns only if no burn is counting down.
			if(huoshaopd <= 0){
				//恢复原始材质
				body.GetComponent<Renderer>().material = zhengchangcaizhi;
			}
		}
		// A burn lasts while huoshaotime, rising 0.15 per second, is below 1; from 0.4 that is 4
		// s. huoshaojiange rises 0.7 per second, so damage fires every 1.43 s, twice in that
		// example. This block runs after the freeze block, so the burn material wins while both
		// are active.
		if(huoshaotime < 1){
			if(huoshaopd <= 0f){
				huoshaopd = 6f;
			}
			if(huoshaopd > 0f){
				huoshaopd -= Time.deltaTime;
			}
			//熊熊烈火 更改火烧材质 并持续掉血
			huoshaotime += Time.deltaTime * 0.15f;
			body.GetComponent<Renderer>().material = huoshaocaizhi;
			huoshaojiange += Time.deltaTime * 0.7f;
			if(huoshaojiange > 1){
				gameObject.GetComponent<NandiziHit>().huoshao();//间隔掉血一次
				huoshaojiange = 0f;
			}
		}else{
			huoshaopd = 0f;
			huoshaojiange = 0f;
			huoshaotime = 1f;
			if(bingdongpd <= 0f){
				body.GetComponent<Renderer>().material = zhengchangcaizhi;
			}
		}
	}
 
		void idle(){
			gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.35f);
			moveDirection = Vector3.zero;
			zhuan();
		}
		void jump2(){
			// Resetting time to 0 every step holds the clip on its first frame, and only vertical
			// motion is kept until the ground switches the state to jumpluodi.
			gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
			gameObject.GetComponent<Animation>()["beijidaiji"].time = 0f;
			gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
			moveDirection = new Vector3(0, moveDirection.y, 0);
			if(controller.isGrounded == true){
				state = Hero_State.jumpluodi;
			}
		}
		void jump3(){

			// Zeroed so later grounded steps don't reuse an old forward value.
			movez = 0;
			
			GetComponent<Animation>().Play("beijiluodi");
			moveDirection = new Vector3(0, -10f, 0);
			// The first 0.15 s plays at normal speed, then suijiqishen takes over, so each object
			// gets up at its own pace.
			if(GetComponent<Animation>()["beijiluodi"].time > 0.15f){
				GetComponent<Animation>()["beijiluodi"].speed = suijiqishen;
			}else{
				GetComponent<Animation>()["beijiluodi"].speed = 1;
			}
			// Returns to idle 0.15 s plus fps.ccyanchi before the clip ends.
			if(GetComponent<Animation>()["beijiluodi"].time >(GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)){

				state = Hero_State.idle;
			}
			
			if(GetComponent<Animation>()["beijiluodi"].time > 0.15f){
				GetComponent<CharacterController>().radius = 0.3f;
			}
	
		}
		
		//前走
		void runqian(){
			// bingdongtime scales both clip speed and step length, so a freeze slows walking and
			// its animation together.
			gameObject.GetComponent<Animation>()["zouqian"].speed = 1f * bingdongtime;
			gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
			moveDirection = new Vector3(0, -2f, Time.deltaTime * 2f * bingdongtime);
			zhuan();
			// Subtracting one length keeps the clip time within a single cycle.
			if(GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length){
				GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
			}
		}
		
		//前快走
		void runqiankuai(){
			gameObject.GetComponent<Animation>()["zouqian"].speed = 1.3f * bingdongtime;
			gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
			// The clip plays 1.3 times faster, while the step uses 1.8 instead of runqian's 2.
			moveDirection = new Vector3(0,-2.0f, Time.deltaTime * 1.8f * bingdongtime);
			zhuan();
			if(GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length){
				GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
			}

		}
		//后跑
		void runhou(){
			// Both are scaled by 1.2: the clip runs at 1.08 and the step is -0.84 times deltaTime.
			gameObject.GetComponent<Animation>()["zouhou"].speed = 0.9f * bingdongtime * 1.2f;
			gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
			moveDirection = new Vector3(0 ,-2.0f, -Time.deltaTime * 0.7f * bingdongtime * 1.2f);
			zhuan();
			if(GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length){
				GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
			}
		}
			//左跑
		void runzuo(){
			gameObject.GetComponent<Animation>()["zouzuo"].speed = 1f * bingdongtime;
			gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
			// Positive local x; runyou uses the same size on negative x.
			moveDirection = new Vector3(Time.deltaTime * 2f * bingdongtime,-2.0f, 0 );
			zhuan();
			if(GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length){
				GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
			}
		}
		
		//右跑
		void runyou(){
			gameObject.GetComponent<Animation>()["zouyou"].speed = 1f * bingdongtime;
			gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
			moveDirection = new Vector3(-Time.deltaTime * 2f * bingdongtime,-2.0f, 0);
			zhuan();
			if(GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length){
				GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
			}
		}
		//转向
		public void zhuan(){
			if(gameObject.GetComponent<NandiziHit>().life <= 0){
				return;
			}
			// The target's height is replaced by ours so the turn stays level. LookRotation from
			// target to this object faces away, and the extra 180 degrees of yaw faces target;
			// Slerp by 6 times deltaTime moves 12 percent of the way per 0.02 s step.
			Vector3 targetPostion = new Vector3(target.position.x, transform.position.y, target.position.z);
			Quaternion rotation =  new Quaternion();
			rotation = Quaternion.LookRotation(transform.position - targetPostion);
			rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 180, 0);
			transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 6f);

			
		}
		
		Quaternion qingxieshenti(Quaternion rotation, Vector3 cc){
			// The axis is doubled before comparing with 0.1, so tilt begins past 0.05 either way;
			// both branches set z to z minus 3 times the axis (axis 0.2 lowers z by 0.6 degrees).
			// Otherwise the given rotation is replaced by a look rotation from cc toward this
			// object.
			if(Input.GetAxis("mouse x")*2 > 0.1){
				rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 0, Input.GetAxis("mouse x")*3);
			}else if(Input.GetAxis("mouse x")*2 < -0.1){
				rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 0, Input.GetAxis("mouse x") * -3);
			}else{
				rotation = Quaternion.LookRotation(transform.position-cc);
			}
			return rotation;
		}
}
