/*
 * Moves a CharacterController character each physics step and plays the matching legacy Animation
 * clip. FixedUpdate picks a handler from state; the handler fills moveDirection in local space and
 * cross-fades a clip. FixedUpdate then converts that vector to world space, scales it by speed,
 * adds gravity while airborne and passes it to controller.Move. Flags come from a TaldenixCaozuo
 * component on the same object, which FixedUpdate reads every step, so that component must exist.
 * Start can swap in a replacement model when zhuangtai.mod is set, and every run handler turns the
 * body toward target through zhuan.
 */
using UnityEngine;


public partial class TaldenixAnimation : MonoBehaviour{

	public Transform target;
	/// <summary>
	/// Selects the handler FixedUpdate calls. jumpdaiji moves itself to jumpluodi on landing, and
	/// jumpluodi moves itself to idle near the end of its clip.
	/// </summary>
	public Hero_State state;
	public enum Hero_State
	{
		idle,
		runqian,
		runqiankuai,
		runhou,
		runhoukuai,
		runzuo,
		runzuokuai,
		runzuoman,
		runyou,
		runyoukuai,
		runyouman,
                jumpdaiji,
                jumpluodi,
		attack,
		hit,
		die,
		xuruo,
		pomu,
	}


	public float speed = 600;
	/// <summary>
	/// Each airborne step subtracts gravity * deltaTime * 4.1 * zhuangtai.ysbs_zhongli *
	/// zhuangtai.shijianzanting from the y velocity, except in attack or hit or while chuchang_new
	/// is set.
	/// </summary>
	public float gravity = 2000;
	/// <summary>
	/// Rebuilt on every grounded step. While airborne it keeps its last value (unless the state is
	/// attack or hit), so falling speed builds up step by step.
	/// </summary>
	public Vector3 moveDirection;
	public CharacterController controller;
	 private GameObject pifu;
	 private GameObject pifuobj;
	private float xialuotime;
	public float height;
	/// <summary>
	/// Multiplies both clip speed and step distance in every run handler that uses it. At 1 nothing
	/// changes; at 0.5 both are halved.
	/// </summary>
	public float bingdongtime = 1;
	public Material bingdongcaizhi;
	public float huoshaotime = 1;
	public Material huoshaocaizhi;
	 private Material zhengchangcaizhi;
	 /// <summary>
	 /// movez and movey form the base local vector on grounded steps and in airborne attack or hit;
	 /// most state handlers then overwrite it.
	 /// </summary>
	 public float movez ;
	 public float movey;
	public GameObject[] body;
	 private bool huijia;
	/// <summary>
	/// Seconds since spawn that gate movement. Under 0.6 nothing moves. From 0.6 to 4.6 every state
	/// moves. Past 4.6 only non-idle states move.
	/// </summary>
	public float movebug;
	/// <summary>
	/// A movement multiplier below 1 slows the character. FixedUpdate waits for timejiansu to run
	/// out, then eases jiansu back to 1.
	/// </summary>
	public float jiansu = 1;
	public float timejiansu;
	public float bingdongpd;
	public float huoshaopd;
	 private float huoshaojiange;
	public float suijiqishen =0;
	Vector3 chushipos;
	void Start (){
		controller = GetComponent<CharacterController>();
		moveDirection = Vector3.zero;
		state = Hero_State.idle;
		// Random.Range with int arguments excludes the maximum, so this yields 8 to 14 times 0.1,
		// giving 0.8 to 1.4.
		suijiqishen = Random.Range(8,15)*0.1f;
		chushipos = gameObject.transform.position;
     // pifu is assigned only here, so the model swap below happens only in mod mode.
     if(zhuangtai.mod) pifu = zhuangtai.mod_taldenix_pifu;
       if(pifu && pifuobj == null){
              pifuobj = Instantiate(pifu);
              pifuobj.SetActive(true);
              GameObject pifuobj2 = null;
              // The later lines dereference pifuobj2, so the model needs a child with this name.
              // If several children match, the last one is used.
              Transform[] child = gameObject.GetComponentsInChildren<Transform>();
              for(int i = 0;i<child.Length;i++){

                     if(child[i].gameObject.name == "dijimoyao_new") pifuobj2 = child[i].gameObject;
              }
              // Gives the new root the same Person_muou_xg data as the old model, marked zhu =
              // true.
              if(pifuobj2.GetComponent<Person_muou_xg>()){
                     pifuobj.AddComponent<Person_muou_xg>();
                     pifuobj.GetComponent<Person_muou_xg>().zhu = true;
                     pifuobj.GetComponent<Person_muou_xg>().person = pifuobj2.GetComponent<Person_muou_xg>().person;
                     pifuobj.GetComponent<Person_muou_xg>().oldname = pifuobj2.GetComponent<Person_muou_xg>().oldname;
              }
              // Moves every part of the new model to the old model's layer. The Bip01 bone gets
              // its own Person_muou_xg, marked as the root bone (jiagenjiedian) rather than zhu.
              Transform[] pifuobj3 = pifuobj.GetComponentsInChildren<Transform>();
       for(int i = 0;i<pifuobj3.Length;i++){
              pifuobj3[i].gameObject.layer	= pifuobj2.layer;
              if(pifuobj3[i].name == "Bip01" && pifuobj2.GetComponent<Person_muou_xg>()){
                     pifuobj3[i].gameObject.AddComponent<Person_muou_xg>();
                     pifuobj3[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                     pifuobj3[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
              pifuobj3[i].gameObject.GetComponent<Person_muou_xg>().person = pifuobj2.GetComponent<Person_muou_xg>().person;
              pifuobj3[i].gameObject.GetComponent<Person_muou_xg>().oldname = pifuobj2.GetComponent<Person_muou_xg>().oldname;
              }
       }
       // Reparents the new model and copies the old model's local transform so it sits exactly
       // where the old one did, then hides the old one.
       pifuobj.transform.parent = pifuobj2.transform.parent;
       pifuobj.transform.localPosition = pifuobj2.transform.localPosition;
       pifuobj.transform.localEulerAngles = pifuobj2.transform.localEulerAngles ;
       pifuobj.transform.localScale = pifuobj2.transform.localScale ;
       pifuobj2.SetActive(false);
       }
    }


	//移动
	void FixedUpdate() {
// Example: with jiansu 0.5 and timejiansu 2, nothing changes for 2 seconds. After that, each step
// lerps jiansu toward 1 by deltaTime, and it snaps to 1 once above 0.95.
if(jiansu < 1){
         timejiansu -= Time.deltaTime*1;
         if(timejiansu < 0){
              jiansu = Mathf.Lerp(jiansu,1,Time.deltaTime);
              if(jiansu > 0.95f){
                     jiansu = 1;
                     timejiansu = 0;
              }
         }
    }
// While chuchang is set, the step ends here with no animation, gravity or movement. The jiansu
// recovery above still runs.
if(gameObject.GetComponent<TaldenixCaozuo>().chuchang==true)return;
if(gameObject.GetComponent<TaldenixCaozuo>().chuchangwuqi && gameObject.GetComponent<TaldenixCaozuo>().chuchangwuqi.activeSelf == false)gameObject.GetComponent<TaldenixCaozuo>().chuchangwuqi.SetActive(true);//出场武器

// Both branches set the same controller shape.
if(gameObject.GetComponent<TaldenixCaozuo>().zhonglei ==4){//宠物碰撞体修改
   GetComponent<CharacterController>().radius= 0.3f;
GetComponent<CharacterController>().stepOffset= 0.3f;
   GetComponent<CharacterController>().center= new Vector3(0, 1.05f, 0);
   GetComponent<CharacterController>().height= 2;
}else{
  GetComponent<CharacterController>().radius= 0.3f;
GetComponent<CharacterController>().stepOffset= 0.3f;
   GetComponent<CharacterController>().center= new Vector3(0, 1.05f, 0);
   GetComponent<CharacterController>().height= 2;
}
	// Grounded layer is 8. It becomes 13 while the target's own controller is airborne and the
	// target's attack state is neither zhongjie1 nor zhongjie1_fangli.
	if(controller.isGrounded){
	gameObject.layer = 8;
	if(gameObject.GetComponent<TaldenixCaozuo>().target &&  gameObject.GetComponent<TaldenixCaozuo>().target.GetComponent<PersonAnimation_nan1>() &&  gameObject.GetComponent<TaldenixCaozuo>().target.GetComponent<PersonAnimation_nan1>().controller && !gameObject.GetComponent<TaldenixCaozuo>().target.GetComponent<PersonAnimation_nan1>().controller.isGrounded && gameObject.GetComponent<TaldenixCaozuo>().target.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.zhongjie1  && gameObject.GetComponent<TaldenixCaozuo>().target.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.zhongjie1_fangli){
     	gameObject.layer = 13;
     }

        	// States with no grounded handler, such as attack, hit and die, keep this vector built
        	// from movez and movey.
        	moveDirection = new Vector3(0, movey, movez);//前后或左右

       		if (state == Hero_State.idle)idle();
       		else if (state == Hero_State.xuruo)xuruo();
       		else if (state == Hero_State.pomu)pomu();
			else if(state == Hero_State.runqian)runqian();
        else if (state == Hero_State.runhou) runhou();
        else if (state == Hero_State.runhoukuai) runhoukuai();
        else if (state == Hero_State.runzuo) runzuo();
        else if (state == Hero_State.runzuoman) runzuoman();
        else if (state == Hero_State.runzuokuai) runzuokuai();
        else if (state == Hero_State.runyou) runyou();
        else if (state == Hero_State.runyouman) runyouman();
        else if (state == Hero_State.runyoukuai) runyoukuai();
        else if (state == Hero_State.runqiankuai) runqiankuai();

// Clears only the horizontal components, so gravity and the downward push still apply. A hit
// character can still be moved.
if(gameObject.GetComponent<TaldenixCaozuo>().lianwang && state != Hero_State.hit){moveDirection.x = 0;moveDirection.z = 0;}//连网不能移动

        	// Handler values are relative to the character's facing, so this turns them into world
        	// space before speed scales them.
        	moveDirection = transform.TransformDirection(moveDirection);
        	moveDirection *= speed;

		

	}else{
	//空格走
	if(gameObject.GetComponent<TaldenixCaozuo>().target && gameObject.GetComponent<TaldenixCaozuo>().target.GetComponent<PersonAttack_nan1>()){if(gameObject.GetComponent<TaldenixCaozuo>().target.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.zhongjie1  && gameObject.GetComponent<TaldenixCaozuo>().target.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.zhongjie1_fangli){
     	gameObject.layer = 13;}else{gameObject.layer = 8;}
     }
	// Only attack and hit rebuild the vector in the air. Other states keep last step's velocity
	// plus gravity.
	if(state == Hero_State.attack || state == Hero_State.hit){
		   moveDirection = new Vector3(0, movey, movez);//前后或左右
		   if(gameObject.GetComponent<TaldenixCaozuo>().lianwang && state != Hero_State.hit){moveDirection.x = 0;moveDirection.z = 0;}//连网不能移动
        	moveDirection = transform.TransformDirection(moveDirection);
        	moveDirection *= speed;
		   }
		   }

// Runs after both branches, so the jump handlers override whatever vector the grounded path built.
if(state == Hero_State.jumpdaiji)jump2();
else if(state == Hero_State.jumpluodi)jump3();
 if(state!=Hero_State.attack  && state!=Hero_State.hit && !gameObject.GetComponent<TaldenixCaozuo>().chuchang_new)moveDirection.y -= gravity * Time.deltaTime*4.10f*zhuangtai.ysbs_zhongli*zhuangtai.shijianzanting;//Y轴下落
movebug += Time.deltaTime;
if(gameObject.GetComponent<TaldenixCaozuo>().kaichangdh)movebug = 5;
// While an enabled NavMeshAgent is present, this script does not move the controller.
if(gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>()){
   if(!gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled){
     // The movebug increment here makes the timer run twice as fast during the first 0.6 seconds.
     if(movebug>4.6f){if(state != Hero_State.idle)controller.Move(moveDirection * 0.3f * Time.deltaTime*zhuangtai.ysbs*jiansu);}else if(movebug>0.6f){controller.Move(moveDirection * 0.3f * Time.deltaTime*zhuangtai.ysbs*jiansu);}else{movebug += Time.deltaTime;}
     }
}else{
if(movebug>4.6f){if(state != Hero_State.idle)controller.Move(moveDirection * 0.3f * Time.deltaTime*zhuangtai.ysbs*jiansu);}else if(movebug>0.6f){controller.Move(moveDirection * 0.3f * Time.deltaTime*zhuangtai.ysbs*jiansu);}else{movebug += Time.deltaTime;}
}
	}
		

void idle()//休息
	{
		// Fade time is divided by shijianzanting and clip speed is multiplied by it. For example,
		// at 0.5 the fade takes 0.4 seconds and the clip plays at half speed.
		GetComponent<Animation>().CrossFade("putongdaiji",0.2f*(1/zhuangtai.shijianzanting));
       		moveDirection = Vector3.zero;
GetComponent<Animation>()["putongdaiji"].speed = 1*zhuangtai.shijianzanting;
  // Resets the looping idle clip to 0 once it passes its length.
  if(GetComponent<Animation>()["putongdaiji"].time > GetComponent<Animation>()["putongdaiji"].length)GetComponent<Animation>()["putongdaiji"].time =0 ;
	}

void xuruo()
	{
		GetComponent<Animation>().CrossFade("xuruo",0.2f);
       		moveDirection = Vector3.zero;
GetComponent<Animation>()["xuruo"].speed = 1*zhuangtai.shijianzanting;
	}
void pomu()
	{
		GetComponent<Animation>().CrossFade("pomu",0.2f);
       		moveDirection = Vector3.zero;
GetComponent<Animation>()["pomu"].speed = 1*zhuangtai.shijianzanting;
	}
void jump2(){
   // Resetting time to 0 every call holds beijidaiji on its first frame while airborne.
   GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
   GetComponent<Animation>()["beijidaiji"].time = 0;
  GetComponent<Animation>().CrossFade("beijidaiji",0.2f);
 			// Keeps only vertical velocity, so the character falls straight down.
 			moveDirection = new Vector3(0, moveDirection.y, 0);
 			if(controller.isGrounded)state = Hero_State.jumpluodi;
}
void jump3(){
movez = 0;
 GetComponent<Animation>().Play("beijiluodi");
	 			moveDirection = new Vector3(0, -10, 0);
                // The first 0.15 seconds play at normal speed. After that the clip plays at
                // suijiqishen * 2, which is 1.6 to 2.8 times normal speed.
                if(GetComponent<Animation>()["beijiluodi"].time>0.15f){
                     GetComponent<Animation>()["beijiluodi"].speed = suijiqishen*2*zhuangtai.shijianzanting;
                }else{
             GetComponent<Animation>()["beijiluodi"].speed = 1*zhuangtai.shijianzanting;
                }
	 // Returns to idle 0.15 seconds plus fps.ccyanchi before the clip ends.
	 if(GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length-0.15f-fps.ccyanchi)state = Hero_State.idle;
}
void runqian()	{
                // zhonglei 5 uses a slower clip and a smaller step.
                if(gameObject.GetComponent<TaldenixCaozuo>().zhonglei!=5){
                     GetComponent<Animation>()["zouqian"].speed = 1*bingdongtime*zhuangtai.shijianzanting;
                      // Example: with deltaTime 0.02 and both multipliers at 1, z = 0.16. Times
                      // speed 600 gives 96, and Move applies 96 * 0.3 * 0.02, about 0.58 units per
                      // step. The y of -2 becomes a downward push of about 7.2 units per step,
                      // which keeps the controller grounded.
                      moveDirection = new Vector3(0, -2, Time.deltaTime * bingdongtime * 8*zhuangtai.shijianzanting);//前后或左右
                }else{
                     GetComponent<Animation>()["zouqian"].speed = 0.8f*bingdongtime*zhuangtai.shijianzanting;
                     moveDirection = new Vector3(0, -2, Time.deltaTime * bingdongtime * 1.8f*zhuangtai.shijianzanting);//前后或左右
                  }
          GetComponent<Animation>().CrossFade("zouqian",0.2f);
		zhuan();
         // Subtracting the length, rather than setting 0, keeps the overshoot so the loop has no
         // hitch.
         if(GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;		        
}
void runqiankuai(){
                          GetComponent<Animation>()["zouqian"].speed = 1*bingdongtime*zhuangtai.shijianzanting;
                          GetComponent<Animation>().CrossFade("zouqian",0.2f);
                      moveDirection = new Vector3(0, -2, Time.deltaTime * bingdongtime * 8*zhuangtai.shijianzanting);//前后或左右
		zhuan();
         if(GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
}

void runhou()	{	
                if(gameObject.GetComponent<TaldenixCaozuo>().zhonglei!=5){
                     GetComponent<Animation>()["zouhou"].speed = 1*bingdongtime*zhuangtai.shijianzanting;
                      moveDirection = new Vector3(0, -2, - Time.deltaTime * bingdongtime * 3.6f*zhuangtai.shijianzanting);//前后或左右
                }else{
                     GetComponent<Animation>()["zouhou"].speed = 0.7f*bingdongtime*zhuangtai.shijianzanting;
                     moveDirection = new Vector3(0, -2, - Time.deltaTime * bingdongtime * 1f*zhuangtai.shijianzanting);//前后或左右
                  }
      GetComponent<Animation>().CrossFade("zouhou",0.2f);		zhuan();
       if(GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;    
}
void runhoukuai(){
                          // The fast back step plays the clip 1.6 times faster and covers twice
                          // the distance of runhou.
                          GetComponent<Animation>()["zouhou"].speed = 1*bingdongtime*zhuangtai.shijianzanting*1.6f;
                          GetComponent<Animation>().CrossFade("zouhou",0.2f);
                      moveDirection = new Vector3(0, -2, - Time.deltaTime * bingdongtime * 3.6f*zhuangtai.shijianzanting*2);//前后或左右
		zhuan();
       if(GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;    
}
		
void runzuo(){	
                if(gameObject.GetComponent<TaldenixCaozuo>().zhonglei!=5){
                      GetComponent<Animation>()["zouzuo"].speed = 1*bingdongtime*zhuangtai.shijianzanting;
                      moveDirection = new Vector3(Time.deltaTime * bingdongtime * 7*zhuangtai.shijianzanting, -2,0);//前后或左右

                }else{
                     GetComponent<Animation>()["zouzuo"].speed = 0.7f*bingdongtime*zhuangtai.shijianzanting;
                     moveDirection = new Vector3( - Time.deltaTime * bingdongtime * 1.1f*zhuangtai.shijianzanting, -2,0);//前后或左右
                  }
        GetComponent<Animation>().CrossFade("zouzuo",0.2f);		zhuan();
      if(GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;    
}
void runzuoman(){
                     // The slow variants play the clip at 0.6 speed and cover half the distance of
                     // the normal side step.
                     GetComponent<Animation>()["zouzuo"].speed = 1*bingdongtime*zhuangtai.shijianzanting*0.6f;
                     GetComponent<Animation>().CrossFade("zouzuo",0.2f);
                     moveDirection = new Vector3(Time.deltaTime * bingdongtime * 7*zhuangtai.shijianzanting*0.5f, -2,0);//前后或左右
     		zhuan();
   if(GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;    
}
void runzuokuai(){
                          // The fast variants play the clip at 1.15 speed and cover 1.2 times the
                          // distance of the normal side step.
                          GetComponent<Animation>()["zouzuo"].speed = 1.15f*bingdongtime*zhuangtai.shijianzanting;
                          GetComponent<Animation>().CrossFade("zouzuo",0.2f);
                      moveDirection = new Vector3(Time.deltaTime * bingdongtime * 7*1.2f*zhuangtai.shijianzanting, -2,0);//前后或左右
		zhuan();
    if(GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;    
}

void runyou(){	
                if(gameObject.GetComponent<TaldenixCaozuo>().zhonglei!=5){
                     GetComponent<Animation>()["zouyou"].speed = 1*bingdongtime*zhuangtai.shijianzanting;
                     // In the normal branch, runyou steps along local negative x, while runzuo
                     // steps along positive x.
                     moveDirection = new Vector3(- Time.deltaTime * bingdongtime * 7*zhuangtai.shijianzanting, -2,0);//前后或左右
                }else{
                     GetComponent<Animation>()["zouyou"].speed = 0.7f*bingdongtime*zhuangtai.shijianzanting;
                     moveDirection = new Vector3( Time.deltaTime * bingdongtime * 1.2f*zhuangtai.shijianzanting, -2,0);//前后或左右
                  }
        GetComponent<Animation>().CrossFade("zouyou",0.2f);		zhuan();		    
       if(GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
}
void runyouman(){
                     GetComponent<Animation>()["zouyou"].speed = 1*bingdongtime*zhuangtai.shijianzanting*0.6f;
                     GetComponent<Animation>().CrossFade("zouyou",0.2f);
                     moveDirection = new Vector3(- Time.deltaTime * bingdongtime * 7*zhuangtai.shijianzanting*0.5f, -2,0);//前后或左右
                   zhuan();
     if(GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;		        
}
void runyoukuai(){
                          GetComponent<Animation>()["zouyou"].speed = 1.15f*bingdongtime*zhuangtai.shijianzanting;
                          GetComponent<Animation>().CrossFade("zouyou",0.2f);
                      moveDirection = new Vector3(- Time.deltaTime * bingdongtime * 7*1.2f*zhuangtai.shijianzanting, -2,0);//前后或左右
		zhuan();
         if(GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
}		
/// <summary>
/// Flattens the target to this object's height so the body only yaws. It looks away from the
/// target, then adds 180 degrees to face it, and slerps there at 5 * deltaTime * shijianzanting per
/// step. target must be set.
/// </summary>
public void zhuan(){
Vector3 targetPosition = new Vector3(target.position.x,transform.position.y,target.position.z);//面对目标
Quaternion rotation = new Quaternion();
rotation = Quaternion.LookRotation(transform.position - targetPosition);
rotation.eulerAngles = rotation.eulerAngles + new Vector3(0,180,0);
transform.rotation = Quaternion.Slerp(transform.rotation, rotation , Time.deltaTime *5*zhuangtai.shijianzanting);
		}
/// <summary>
/// If mouse x is within ±0.05, returns a look-away rotation from cc. Otherwise both branches roll z
/// by -3 times mouse x; for example, 0.2 lowers z by 0.6 degrees.
/// </summary>
private Quaternion qingxieshenti(Quaternion rotation,Vector3 cc){
if(!(Input.GetAxis("mouse x")*2>0.1f ||Input.GetAxis("mouse x")*2<-0.1f)){rotation = Quaternion.LookRotation(transform.position - cc);}
else if(Input.GetAxis("mouse x")*2>0.1f){rotation.eulerAngles = rotation.eulerAngles - new Vector3(0,0,Input.GetAxis("mouse x")*3);}
else if(Input.GetAxis("mouse x")*2<-0.1f){rotation.eulerAngles = rotation.eulerAngles + new Vector3(0,0,Input.GetAxis("mouse x")*-3);}
return rotation;
}
}
