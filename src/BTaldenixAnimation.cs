/*
 * Moves and animates a character each physics step from the value in `state`. FixedUpdate first
 * eases the `jiansu` slow factor back toward 1. Unless BTaldenixCaozuo reports `chuchang`, it then
 * sets the CharacterController capsule, picks a layer and runs the per-state action method, which
 * plays a clip and writes a local move vector. That vector is turned into world space, scaled by
 * `speed`, given gravity and passed to `controller.Move` once the `movebug` timer passes its
 * thresholds. Start can put a skin object from `zhuangtai.mod_bxmy_pifu` in place of the child
 * "gaojimoyao_new".
 */
using UnityEngine;
using UnityEngine.AI;
public partial class BTaldenixAnimation : MonoBehaviour
{
	public Transform target; //目标物体
	public Hero_State state;                      //角色状态
	public float speed = 600;                    //角色移动速度
	public float gravity = 2000;                    //重力加速度
	public Vector3 moveDirection = new Vector3();//角色移动向量
	/// <summary>
	/// Local Z and Y used to build moveDirection on the ground and in the attack and hit states;
	/// jump3 resets movez to 0.
	/// </summary>
	public float movez;
	public float movey;
	/// <summary>
	/// Scales both the clip speed and the step length in every run method, so one value slows the
	/// walk animation and the distance covered together.
	/// </summary>
	public float bingdongtime = 1;                //变速攻击时间
	public float huoshaotime = 1;                //火烧攻击时间
	/// <summary>
	/// Multiplier on every controller.Move call; values below 1 slow the character until
	/// FixedUpdate brings it back to 1.
	/// </summary>
	public float jiansu=1;
	/// <summary>
	/// Seconds left before jiansu starts recovering; counted down only while jiansu is below 1.
	/// </summary>
	public float timejiansu;
	public CharacterController controller;    //角色控制器
	GameObject pifu;
	GameObject pifuobj;
	float xialuotime;
	public float height;
    //冰冻速度调整
    public float bingdongpd;
	public Material bingdongcaizhi;//冰冻的材质
    //火烧速度调整
    public float huoshaopd;
	public Material huoshaocaizhi;//火烧的材质
	Material zhengchangcaizhi;
	public GameObject[] body;//需要换材质的部分
	bool huijia;
	/// <summary>
	/// Timer that gates movement: below 0.6 nothing moves, from 0.6 to 4.6 every state moves, above
	/// 4.6 idle stands still.
	/// </summary>
	float movebug;
    float huoshaojiange;
	/// <summary>
	/// Random get-up factor: Random.Range(8,15) with ints gives 8 to 14, so this is 0.8 to 1.4.
	/// </summary>
	public float suijiqishen;
	Vector3 chushipos;

	void Start()
	{
		moveDirection = Vector3.zero;//角色移动方向为0
		state = Hero_State.idle;
        suijiqishen=Random.Range(8,15)*0.1f;
		chushipos=gameObject.transform.position;
		if(zhuangtai.mod){
			pifu=zhuangtai.mod_bxmy_pifu;
		}
		// Builds the skin only when a prefab is set and no skin instance exists yet.
		if(pifu&&pifuobj==null){
			pifuobj=GameObject.Instantiate(pifu);
			pifuobj.SetActive(true);
			GameObject g=null;
			//查找当前的控制器
			Transform[] T=gameObject.GetComponentsInChildren<Transform>();
			for(int i=0; i<T.Length;i++){
				if(T[i].gameObject.name=="gaojimoyao_new")	{
					g=T[i].gameObject;
				}
			}
			// Copies the Person_muou_xg settings onto the skin root with zhu set to true, so the
			// skin carries the same person and oldname as the hidden model.
			if(g.GetComponent<Person_muou_xg>()){
				pifuobj.AddComponent<Person_muou_xg>();
				pifuobj.GetComponent<Person_muou_xg>().zhu=true;
				pifuobj.GetComponent<Person_muou_xg>().person=g.GetComponent<Person_muou_xg>().person;
				pifuobj.GetComponent<Person_muou_xg>().oldname=g.GetComponent<Person_muou_xg>().oldname;
			}
			Transform[] T1=pifuobj.GetComponentsInChildren<Transform>();
			// Every skin transform takes g's layer; the "Bip01" bone also gets its own
			// Person_muou_xg with zhu false and jiagenjiedian true.
			for(int j=0; j<T1.Length;j++){
				T1[j].gameObject.layer=g.layer;
				if(T1[j].name=="Bip01"&&g.GetComponent<Person_muou_xg>()){
					T1[j].gameObject.AddComponent<Person_muou_xg>();
					T1[j].gameObject.GetComponent<Person_muou_xg>().zhu=false;
					T1[j].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian=true;
					T1[j].gameObject.GetComponent<Person_muou_xg>().person=g.GetComponent<Person_muou_xg>().person;
					T1[j].gameObject.GetComponent<Person_muou_xg>().oldname=g.GetComponent<Person_muou_xg>().oldname;
				}
			}
			//皮肤位置与骨骼位置一样
			pifuobj.transform.parent=g.transform.parent;
			pifuobj.transform.localPosition=g.transform.localPosition;
			pifuobj.transform.localEulerAngles=g.transform.localEulerAngles;
			pifuobj.transform.localScale=g.transform.localScale;
			
			// The original model is hidden so that only the skin is drawn.
			g.SetActive(false);
		}
		
	}

	void FixedUpdate()
	{
		// Worked case: with jiansu 0.5 and deltaTime 0.02, once timejiansu is negative each step
		// gives Lerp(0.5,1,0.02)=0.51; above 0.95 it snaps to 1 and clears the timer.
		if(jiansu<1){
			timejiansu-=Time.deltaTime*1f;;
			if(timejiansu<0){
				jiansu=Mathf.Lerp(jiansu,1,Time.deltaTime);
				if(jiansu>0.95f){
					jiansu=1;
					timejiansu=0;
				}
			}
		}
		// During chuchang nothing below runs, but the slow recovery above still does.
		if(gameObject.GetComponent<BTaldenixCaozuo>().chuchang){
			return;
		}
		if(gameObject.GetComponent<BTaldenixCaozuo>().chuchangwuqi&&!gameObject.GetComponent<BTaldenixCaozuo>().chuchangwuqi.activeSelf){
			gameObject.GetComponent<BTaldenixCaozuo>().chuchangwuqi.SetActive(true);
		}
		// The capsule values are written again on every step, so values set elsewhere are
		// overwritten.
		controller = GetComponent<CharacterController>();
		
		//设置主角碰撞框
		GetComponent<CharacterController>().radius = 0.5f;                    //角色半径
		GetComponent<CharacterController>().center = new Vector3(0, 1.52f, 0);    //碰撞中心
		GetComponent<CharacterController>().height = 3.0f;                    //碰撞盒（胶囊体）高度
		GetComponent<CharacterController>().stepOffset = 0.35f;        //垂直偏移值(台阶高度)
		if (controller.isGrounded)                                                                   //判断角色是否在地面上
		{
			// Layer 8 on the ground, switched to 13 when the target's controller is airborne and
			// its attack state is neither zhongjie1 nor zhongjie1_fangli.
			this.gameObject.layer=8;
			if(gameObject.GetComponent<BTaldenixCaozuo>().target&&gameObject.GetComponent<BTaldenixCaozuo>().target.GetComponent<PersonAnimation_nan1>()&&
				gameObject.GetComponent<BTaldenixCaozuo>().target.GetComponent<PersonAnimation_nan1>().controller&&
				!gameObject.GetComponent<BTaldenixCaozuo>().target.GetComponent<PersonAnimation_nan1>().controller.isGrounded&&
				gameObject.GetComponent<BTaldenixCaozuo>().target.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.zhongjie1&&
               gameObject.GetComponent<BTaldenixCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1_fangli)
			{
				this.gameObject.layer=13;
			}
		
			//控制角色动作、方向
			moveDirection = new Vector3(0, movey, movez);                        //设置角色的移动向量与朝向无关
			if (state == Hero_State.idle)                                    //角色状态为站立
			{ 
				idle(); 
			}
			else if (state == Hero_State.xuruo)                                    //角色状态为虚弱
			{ 
				xuruo(); 
			}
			else if (state == Hero_State.pomu)                                    //角色状态为破幕
			{ 
				pomu(); 
			}
			else if (state == Hero_State.runqian)                            //角色状态为前进
			{ 
				runqian();
			}
			else if (state == Hero_State.runhou)                            //角色状态为后退
			{ 
				runhou(); 
			}
			else if (state == Hero_State.runhoukuai)                            //角色状态为后退
			{ 
				runhoukuai();
			}
			else if (state == Hero_State.runzuo)                            //角色状态为左移
			{ 
				runzuo(); 
			}
			else if (state == Hero_State.runzuokuai)                            //角色状态为左移
			{ 
				runzuokuai(); 
			}
			else if (state == Hero_State.runyou)                            //角色状态为右移
			{ 
				runyou(); 
			}
			else if (state == Hero_State.runyoukuai)                            //角色状态为右移
			{ 
				runyoukuai(); 
			}
			else if (state == Hero_State.runqiankuai)                            //角色状态为前进
			{ 
				runqiankuai(); 
			}
			// lianwang freezes horizontal motion in every state except hit; the vertical part is
			// kept.
			if(gameObject.GetComponent<BTaldenixCaozuo>().lianwang&&state!=Hero_State.hit){
				moveDirection.x=0;
				moveDirection.z=0;
			}
			// Worked case for runqiankuai with deltaTime 0.02: local Z is 0.02*8=0.16, and after
			// scaling by speed 600 it becomes 96.
			moveDirection = transform.TransformDirection(moveDirection);        //转换角色向量的坐标系（局部坐标系坐标向量转换到世界坐标系坐标向量）
			//重新计算移动向量（角色移动向量*移动速度）

			moveDirection *= speed;
		}//地面的逻辑部分写好了。
		else{
			// In the air only attack and hit rebuild the vector; other states keep last step's
			// vector, so gravity keeps adding to it while falling.
			this.gameObject.layer=13;
			if (state == Hero_State.attack||state == Hero_State.hit)                                    //角色状态为攻击或受击
			{ 
				moveDirection = new Vector3(0, movey, movez);
				if(gameObject.GetComponent<BTaldenixCaozuo>().lianwang&&state!=Hero_State.hit){
					moveDirection.x=0;
					moveDirection.z=0;
				}
				moveDirection = transform.TransformDirection(moveDirection);        //转换角色向量的坐标系（局部坐标系坐标向量转换到世界坐标系坐标向量）
				//重新计算移动向量（角色移动向量*移动速度）
				moveDirection *= speed;
			}
		}
		// The jump states run whether or not the controller is grounded, after the vector above
		// has been built.
		if (state==Hero_State.jumpdaiji)                                    //角色状态为被击待机
		{ 
			jump2(); 
		}
		else if (state == Hero_State.jumpluodi)                            //角色状态为落地
		{ 
			jump3(); 
		}
		// Gravity is subtracted each step except in attack and hit and while chuchang_new is set;
		// on the ground the vector is rebuilt every step, so it does not accumulate there.
		if(state!=Hero_State.attack&&state!=Hero_State.hit){
			if(!gameObject.GetComponent<BTaldenixCaozuo>().chuchang_new){
				moveDirection.y -=   gravity * Time.deltaTime*4.1f*zhuangtai.ysbs_zhongli;                //受重力、时间影响
			}
		}
		movebug+=Time.deltaTime;
		if(gameObject.GetComponent<BTaldenixCaozuo>().kaichangdh){
			movebug=5;
		}
		// With a NavMeshAgent present, the controller moves the object only while the agent is
		// disabled.
		if(gameObject.GetComponent<NavMeshAgent>()){
			if(!gameObject.GetComponent<NavMeshAgent>().enabled){
				if(movebug>4.6f){
					if(state!=Hero_State.idle){
						controller.Move(moveDirection * Time.deltaTime*0.3f*zhuangtai.ysbs*zhuangtai.shijianzanting*jiansu);
					}
				}
				else if(movebug>0.6f){
					controller.Move(moveDirection * Time.deltaTime*0.3f*zhuangtai.ysbs*zhuangtai.shijianzanting*jiansu);
				}
				else{
					// Before 0.6 seconds the timer gains a second deltaTime here, so it advances
					// twice per step during that window.
					movebug+=Time.deltaTime;
				}
			}
		}
		else{
			if(movebug>4.6f){
				if(state!=Hero_State.idle){
					controller.Move(moveDirection * Time.deltaTime*0.3f*zhuangtai.ysbs*zhuangtai.shijianzanting*jiansu);
				}
			}
			else if(movebug>0.6f){
				controller.Move(moveDirection * Time.deltaTime*0.3f*zhuangtai.ysbs*zhuangtai.shijianzanting*jiansu);
			}
			else{
				movebug+=Time.deltaTime;
			}
		}
	}

	//--------------------------------------------角色动作-------------------------------------------------------------------

	void idle()//角色站立动作
	{
		// Loops the idle clip by hand: its time is wrapped to 0 once it runs past the clip length.
		GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);//播放Idle动画
		moveDirection = Vector3.zero;                             //移动向量为0
		GetComponent<Animation>()["putongdaiji"].speed = 1*zhuangtai.shijianzanting;
		if (GetComponent<Animation>()["putongdaiji"].time > GetComponent<Animation>()["putongdaiji"].length)
		{
			GetComponent<Animation>()["putongdaiji"].time = 0f;
		}
	}
	void xuruo()//角色虚弱动作
	{
		GetComponent<Animation>().CrossFade("xuruo", 0.2f);//播放虚弱动画
		moveDirection = Vector3.zero; 
	}
	void pomu()//角色破幕动作
	{
		GetComponent<Animation>().CrossFade("pomu", 0.2f);//播放破幕动画
		moveDirection = Vector3.zero;                             //移动向量为0
	}
	void jump2()//角色起跳动作
	{
		// Each call resets beijidaiji to time 0 at speed 0.1, so the clip stays near its first
		// frame until the controller lands and the state becomes jumpluodi.
		GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
		GetComponent<Animation>()["beijidaiji"].time = 0;
		GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);//播放Jump_Idle动画
		moveDirection = new Vector3(0, moveDirection.y, 0);
		if (controller.isGrounded)
		{
			state = Hero_State.jumpluodi;
		}
	}
	void jump3()//角色落地动画
	{
		movez = 0;
		GetComponent<Animation>().Play("beijiluodi");//播放落地动画
		// A fixed downward push of -10 is set, and gravity is added to it later in FixedUpdate.
		moveDirection = new Vector3(0,-10,0);
		// The first 0.15 seconds play at normal speed; after that the clip runs at suijiqishen*2,
		// from 1.6 to 2.8 times.
		if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
		{
			GetComponent<Animation>()["beijiluodi"].speed = suijiqishen*2*zhuangtai.shijianzanting;//随机起身速度

		}else{
			GetComponent<Animation>()["beijiluodi"].speed = 1*zhuangtai.shijianzanting;
		}
		// Returns to idle 0.15 seconds plus fps.ccyanchi before the clip ends, so the get-up does
		// not play to its last frame.
		if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length-0.15f-fps.ccyanchi)
		{
			state = Hero_State.idle;
		}
	}//落地动作写好了

	void runqian()//角色前进动作
	{
		// Slow forward walk: the clip runs at 0.95 and the step at 0.9 of the fast version's 8.
		GetComponent<Animation>()["zouqian"].speed = 1*bingdongtime*0.95f*zhuangtai.shijianzanting;//变速攻击
		GetComponent<Animation>().CrossFade("zouqian", 0.2f);//播放WalkForward
		// The step already includes deltaTime, and controller.Move multiplies by deltaTime again;
		// the constant -2 on Y keeps a downward push while walking.
		moveDirection = new Vector3(0, -2, Time.deltaTime *bingdongtime*8*0.9f);                         //向量Z轴向前
		zhuan();
		if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
		{
			GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
		}
	}
	void runqiankuai()//角色前进动作
	{
		GetComponent<Animation>()["zouqian"].speed = 1*bingdongtime*zhuangtai.shijianzanting;//变速攻击
		GetComponent<Animation>().CrossFade("zouqian", 0.2f);//播放WalkForward
		moveDirection = new Vector3(0, -2, Time.deltaTime *bingdongtime*8);                         //向量Z轴向前
		zhuan();
		if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
		{
			GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
		}
	}

	void runhou()//角色后退动作
	{
		// Slow backward walk: the step factor is 5.6*0.8=4.48, against 3.6*2=7.2 in runhoukuai.
		GetComponent<Animation>()["zouhou"].speed = 1*bingdongtime*0.8f*zhuangtai.shijianzanting;//变速攻击
		GetComponent<Animation>().CrossFade("zouhou", 0.2f);//播放WalkBackward
		moveDirection = new Vector3(0, -2,-Time.deltaTime *bingdongtime*5.6f*0.8f);                         //向量Z轴向后
		zhuan();
		if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
		{
			GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
		}
	}
	void runhoukuai()//角色后退动作
	{
		GetComponent<Animation>()["zouhou"].speed = 1.6f*bingdongtime*zhuangtai.shijianzanting;//变速攻击
		GetComponent<Animation>().CrossFade("zouhou", 0.2f);//播放WalkBackward
		moveDirection = new Vector3(0, -2,-Time.deltaTime *bingdongtime*3.6f*2);                         //向量Z轴向后
		zhuan();
		if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
		{
			GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
		}
	}

	void runzuo()//角色左移动作
	{
		GetComponent<Animation>()["zouzuo"].speed = 1*bingdongtime*0.95f*zhuangtai.shijianzanting;//变速攻击
		GetComponent<Animation>().CrossFade("zouzuo", 0.2f);//播放WalkLeft
		// Positive local X is used for runzuo and negative for runyou; the step factor is
		// 7*0.9=6.3 here and 7*1.2=8.4 in the fast versions.
		moveDirection = new Vector3(Time.deltaTime *bingdongtime*7*0.9f, -2, 0);                         //向量X轴向左
		zhuan();
		if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
		{
			GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
		}
	}
	void runzuokuai()//角色左移动作
	{
		GetComponent<Animation>()["zouzuo"].speed = 1.15f*bingdongtime*zhuangtai.shijianzanting;//变速攻击
		GetComponent<Animation>().CrossFade("zouzuo", 0.2f);//播放WalkLeft
		moveDirection = new Vector3(Time.deltaTime *bingdongtime*7*1.2f, -2, 0);                         //向量X轴向左
		zhuan();
		if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
		{
			GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
		}
	}
	void runyou()//角色右移动作
	{
		GetComponent<Animation>()["zouyou"].speed = 1*bingdongtime*0.95f*zhuangtai.shijianzanting;//变速攻击
		GetComponent<Animation>().CrossFade("zouyou", 0.2f);//播放WalkRight
		moveDirection = new Vector3(-Time.deltaTime *bingdongtime*7*0.9f, -2, 0);                         //向量X轴向右
		zhuan();
		if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
		{
			GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
		}
	}
	void runyoukuai()//角色右移动作
	{
		GetComponent<Animation>()["zouyou"].speed = 1.15f*bingdongtime*zhuangtai.shijianzanting;//变速攻击
		GetComponent<Animation>().CrossFade("zouyou", 0.2f);//播放WalkRight
		moveDirection = new Vector3(-Time.deltaTime *bingdongtime*7*1.2f, -2, 0);                         //向量X轴向右
		zhuan();
		if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
		{
			GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
		}
	}
	//脸转向目标
	public void zhuan(){
		// The target is flattened to this object's height, so only yaw changes.
		Vector3 cc=new Vector3(target.position.x,transform.position.y,target.position.z);
		Quaternion rotation=new Quaternion();
		// LookRotation points from the target to this object, and the added 180 degrees of yaw
		// turns it to face the target; target must be set.
		rotation=Quaternion.LookRotation(transform.position - cc);
		rotation.eulerAngles=rotation.eulerAngles+new Vector3(0f,180,0f);
		//脸转向的过渡速度
		transform.rotation=Quaternion.Slerp(transform.rotation,rotation,Time.deltaTime*2f);
	}
	//随鼠标横向移动让身体倾斜
	Quaternion qingxieshenti (Quaternion rotation,Vector3 cc){
		// A roll of 3 times the mouse axis is applied once twice the axis passes 0.1, that is,
		// beyond 0.05 either way; otherwise the rotation resets to look from cc toward this object
		// without the 180-degree turn.
		if(Input.GetAxis("mouse x")*2>0.1f){
			rotation.eulerAngles=rotation.eulerAngles-new Vector3(0,0,Input.GetAxis("mouse x")*3f);
		}
		else if(Input.GetAxis("mouse x")*2<-0.1f){
			rotation.eulerAngles=rotation.eulerAngles+new Vector3(0,0,Input.GetAxis("mouse x")*-3f);
		}
		else{
			rotation=Quaternion.LookRotation(transform.position - cc);
		}
		return rotation;
	}

	/// <summary>
	/// attack, hit and die have no action method; FixedUpdate handles them only through the movey,
	/// movez and gravity branches.
	/// </summary>
	public enum Hero_State//角色状态枚举状态
	{
		idle,
		runqian,runqiankuai,
		runhou,runhoukuai,
		runzuo,runzuokuai,
		runyou,runyoukuai,
		jumpdaiji,jumpluodi,
		attack,hit,
		die,
		xuruo,
		pomu
	}


}
