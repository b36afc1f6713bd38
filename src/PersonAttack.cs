/*
 * Runs a player character's strikes, dodges, ranged moves and guard as a state machine stepped
 * once per physics tick. FixedUpdate reads mouse buttons, LeftShift, W/A/S/D and the last
 * characters of the jj string on the jianpancc component, picks a Hero_Attack value, and then
 * calls AttackUpdate, which runs that value's method while the sibling PersonAnimation is in its
 * attack state. Each move method works from the current time of its legacy Animation clip: it
 * crossfades the clip, writes per-tick movement into PersonAnimation.movez and movey, and opens
 * and resizes the wuqi BoxCollider inside its strike windows. Near the clip's end a move either
 * chains to another move or hands PersonAnimation back to idle, jumpdaiji or jumpluodi. Shared
 * state ties this together: the two attackLock flags, the static dazhong flag with the dazhongtime
 * counter, and the static qishoupdccc counter.
 */
using InControl;
using UnityEngine;

#pragma warning disable CS0618, 109, CS0169, 0414, CS0649, CS0108, IDE1006
public class PersonAttack:MonoBehaviour {
	/// <summary>
	/// The move AttackUpdate currently runs. FixedUpdate rewrites it from input, and each move
	/// method rewrites it when its clip reaches its exit time. attack0 has no case in the dispatch
	/// switch, so while it is set nothing runs.
	/// </summary>
	public Hero_Attack state;
	/// <summary>
	/// Raised at the top of most move methods on every tick and cleared further down once the clip
	/// passes a per-move time. AttackUpdate also clears it whenever PersonAnimation is not in its
	/// attack state.
	/// </summary>
	public bool attackLock;
	/// <summary>
	/// Input gate: while true, FixedUpdate skips its whole input block from the !attackLockjn check
	/// on. Only the combo-window and dodge follow-up checks above that block can then change the
	/// move. Moves raise it at the start of a tick and drop it past a clip time, so FixedUpdate
	/// sees the value left at the end of the previous tick.
	/// </summary>
	public bool attackLockjn;
	/// <summary>
	/// Its BoxCollider is the strike volume. Move methods enable it inside their strike windows
	/// and, outside them, mostly disable it and reset its size to (2, 0.5, 0.5).
	/// </summary>
	public GameObject wuqi;
	/// <summary>
	/// Its BoxCollider is enabled on every tick of kongxiapi2.
	/// </summary>
	public GameObject wuqi_tui;
	public GameObject wuqi_model;
	/// <summary>
	/// When true, most strike windows use a thinner collider, often (1, 0.1, 0.1), and lookat
	/// returns without turning the character.
	/// </summary>
	public bool PKboss=false;
	/// <summary>
	/// Slowdown counter. Moves add 1.8 × deltaTime while dazhong is set and reset it to 0 once it
	/// passes that move's limit. It is a single field for all moves, so a value left when a move is
	/// cut short carries into the next move that checks it.
	/// </summary>
	private float dazhongtime;
	/// <summary>
	/// Static, so every instance of this class shares it. While it is true, the running move drops
	/// its clip speed to between 0.1 and 0.3 until dazhongtime crosses that move's limit. The move
	/// then clears the flag and restores the normal speed.
	/// </summary>
	public static bool dazhong=false;
	public GameObject dazhaoxj;
	/// <summary>
	/// Time gathered while in qishou1_2. That stage cannot move on to qishou1_3 until this exceeds
	/// 1, and it is zeroed on that transition.
	/// </summary>
	private float qishoupd;
	private int dazhao1num;
	/// <summary>
	/// Every move this component can be in. AttackUpdate maps most values to a method with a
	/// matching name, and values without a case run nothing.
	/// </summary>
	public enum Hero_Attack {
		/// <summary>
		/// Resting value, set at Start and whenever a move finishes.
		/// </summary>
		attack0,
		attack1,
		attack2,
		attack3,
		attack4,
		attack5,
		miss,            //闪避
		kongmiss,          //空中闪避
		daodimiss,          //倒地闪避
		dmshangtiao1,       //地面跳跃攻击
		dmshangtiao2,       //地面跳跃攻击
		kongattack1,       //空中攻击1
		kongattack2,       //空中攻击2
		kongattack3,       //空中攻击3
		dmhuali2,         //滑砂2
		dmhuali3,          //滑砂3
		konghuali1,      //空中滑砂1
		konghuali1_2,    //空中滑砂1_2
		konghuali2,      //空中滑砂2
		konghuali3,      //空中滑砂3
		kongshangtiao,   //空中上挑攻击
		kongxiapi,      //空中下劈攻击
		kongxiapi_2,      //空中下劈摔
		kongqishou_1,      //空中气手  
		qishou1_1,      //地面气手1_1起手
		qishou1_2,      //地面气手1_2蓄力
		qishou1_3,      //地面气手1_3攻击
		qishou2,		//地面气手2
		dmzhongji1,       //地面重击1
		dmzhongji2,       //地面重击2
		dmzhongji3,       //地面重击3
		dmyuancheng_yuandi, //远攻
		dmyuancheng_qian,   //远程_前
		dmyuancheng_hou,    //远程_后
		dmyuancheng_zuo,    //远程_左
		dmyuancheng_you,    //远程_右
		kongyuancheng1,    //空中远程
		dazhao1_0,          //大招1释放（起手，摆pose）
		dazhao1_1,          //大招1释放（快速连击）
		dazhao1_2,          //大招1释放（跳跃攻击）
		dazhao1_3,			//大招1释放（快速连击2）
		dazhao1_4,			//大招1释放（快速连击3）
		dazhao1_5,			//大招1释放（导弹飞击）
		fangyu1,			//蹲地防御1
		fangyu2,			//蹲地防御2
		fangyu3,			//蹲地防御3
	}
	/// <summary>
	/// Starts at rest, so no move method runs until input selects one.
	/// </summary>
	void Start () {
		state=Hero_Attack.attack0;
	}
	/// <summary>
	/// Runs once per physics step in three parts: two early exits, then input handling that may
	/// pick a new move, then AttackUpdate. Inside FixedUpdate, Time.deltaTime is the fixed step, so
	/// the movement rates in the move methods are per-tick amounts scaled by that step. Later
	/// checks in the same tick overwrite earlier ones.
	/// </summary>
	void FixedUpdate(){
		// For the first 0.2 s of the landing clip nothing here runs, not even AttackUpdate. The
		// current move is frozen and no new one can start on landing.
		if(GetComponent<PersonAnimation>().state==PersonAnimation.Hero_State.jumpluodi&&GetComponent<Animation>()["jumpluodi"].time<0.2f)return;
		// While PersonAnimation reports a hit, the strike collider is shut and the tick ends
		// before input or AttackUpdate. A move cut off by the hit therefore leaves no open
		// collider.
		if(GetComponent<PersonAnimation>().state==PersonAnimation.Hero_State.hit){
			wuqi.GetComponent<BoxCollider>().enabled=false;
			return;
		}
		// A plain click with fewer than two characters in jj tests the combo windows, and the
		// first matching range wins. Example: putonggongji_1 at 0.9 s lies in (0.72, 1.38), so the
		// next move is attack2; at 1.5 s the clip is stopped and the chain restarts at attack1.
		// This block is not gated by attackLockjn, so a click inside a window continues the chain
		// even while that lock is up.
		if(
		(Input.GetMouseButtonDown(0))
		   &&gameObject.GetComponent<jianpancc>().jj.Length<2){
			// Set here for every such click, which is why the grounded plain-click branch further
			// down only changes state.
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.attack;
			if(GetComponent<Animation>()["putonggongji_1"].time>0.72f&&GetComponent<Animation>()["putonggongji_1"].time<1.38f){
				state=Hero_Attack.attack2;
			}else if(GetComponent<Animation>()["putonggongji_1"].time>=1.38f){
				// Stopping the finished clip takes it out of these windows for later clicks. The
				// plain-click branch below then starts attack1 at 0.25 s.
				GetComponent<Animation>().Stop("putonggongji_1");
				state=Hero_Attack.attack1;
			}else if(GetComponent<Animation>()["putonggongji_2"].time>0.36f&&GetComponent<Animation>()["putonggongji_2"].time<1f){
				state=Hero_Attack.attack3;
			}else if(GetComponent<Animation>()["putonggongji_2"].time>=1f){
				GetComponent<Animation>().Stop("putonggongji_2");
				state=Hero_Attack.attack1;
			}else if(GetComponent<Animation>()["putonggongji_3"].time>1f&&GetComponent<Animation>()["putonggongji_3"].time<1.8f){
				state=Hero_Attack.attack4;
			}else if(GetComponent<Animation>()["putonggongji_3"].time>=1.8f){
				GetComponent<Animation>().Stop("putonggongji_3");
				state=Hero_Attack.attack1;
			}else if(GetComponent<Animation>()["putonggongji_4"].time>1.6f&&GetComponent<Animation>()["putonggongji_4"].time<2.4f){
				state=Hero_Attack.attack5;
				GetComponent<Animation>()["putonggongji_5"].time=0.5f;
			}else if(GetComponent<Animation>()["putonggongji_4"].time>=2.4f){
				GetComponent<Animation>().Stop("putonggongji_4");
				state=Hero_Attack.attack1;
			}
			// Air chain, tested after the ground windows and independent of them, so a match here
			// overrides their choice. A click while kongzhongputonggongji_1 is in (0.5, 1.38) goes
			// to kongattack2; a click while _2 is in (0.4, 1.38) goes to kongattack3.
			if(GetComponent<Animation>()["kongzhongputonggongji_1"].time>0.5f&&GetComponent<Animation>()["kongzhongputonggongji_1"].time<1.38f){
				state=Hero_Attack.kongattack2;
			}else if(GetComponent<Animation>()["kongzhongputonggongji_2"].time>0.4f&&GetComponent<Animation>()["kongzhongputonggongji_2"].time<1.38f){
				state=Hero_Attack.kongattack3;
			}
		}
		// Follow-up from the ground dodge: once duoshan is past 0.1 s, a click goes straight into
		// qishou1_2 and skips qishou1_1. qishoupdccc is zeroed so that qishou1_2's opening lunge
		// is allowed again.
		if(state==Hero_Attack.miss
		&&Input.GetMouseButtonDown(0)
		&&GetComponent<Animation>()["duoshan"].time>0.1f){
			qishoupdccc=0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.attack;
			state=Hero_Attack.qishou1_2;
		}
		// Follow-up from the air dodge: after 0.1 s of kongzhongqianchong a click starts
		// kongqishou_1. Like the check above, it ignores attackLockjn.
		if(state==Hero_Attack.kongmiss&&Input.GetMouseButtonDown(0)&&GetComponent<Animation>()["kongzhongqianchong"].time>0.1f){
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.attack;
			state=Hero_Attack.kongqishou_1;
		}
		// Everything inside runs only after the current move has dropped attackLockjn. The branch
		// taken then depends on CharacterController.isGrounded.
		if(!attackLockjn){//左键
		if(GetComponent<CharacterController>().isGrounded){//普通状态攻击
			// Plain click on the ground. During qishou2 it becomes attack2, and during either
			// slide it becomes attack3. Otherwise, unless the chain is already in attack2 to
			// attack5, it starts attack1 with the clip at 0.25 s. When the combo check above has
			// just restarted at attack1, this branch sees attack1 and applies the same 0.25 s
			// start.
			if(Input.GetMouseButtonDown(0)&&gameObject.GetComponent<jianpancc>().jj.Length<2){
				if(state==Hero_Attack.qishou2){
					state=Hero_Attack.attack2;
				}else if(state==Hero_Attack.dmhuali2||state==Hero_Attack.dmhuali3){
					// The follow-up's start depends on how far the slide got: past 1.8 s in either
					// slide clip, putonggongji_3 starts at 0.2 s, otherwise at 0.5 s.
					if(GetComponent<Animation>()["dimianhualijineng_3"].time>1.8f||GetComponent<Animation>()["dimianhualijineng_2"].time>1.8f){
						GetComponent<Animation>()["putonggongji_3"].time=0.2f;
					}else{
						GetComponent<Animation>()["putonggongji_3"].time=0.5f;
					}
					state=Hero_Attack.attack3;
				}else if(state!=Hero_Attack.attack2&&state!=Hero_Attack.attack3&&state!=Hero_Attack.attack4&&state!=Hero_Attack.attack5){
					GetComponent<Animation>()["putonggongji_1"].time=0.25f;
					state=Hero_Attack.attack1;}
			}else if(Input.GetMouseButtonDown(1)){
				GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.attack;
				state=Hero_Attack.dmyuancheng_yuandi;
			}else if(Input.GetKeyDown(KeyCode.LeftShift)){
				GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.attack;
				if(state!=Hero_Attack.daodimiss)
				{
					if(Input.GetKey(KeyCode.W)||Input.GetKey(KeyCode.S)||
						Input.GetKey(KeyCode.A)||Input.GetKey(KeyCode.D)){
						state=Hero_Attack.miss;
					}else{state=Hero_Attack.fangyu1;}}
			}
			// Three-character suffixes of jj plus a click on the ground. "203" starts dmhuali2,
			// and "302" starts dmzhongji2, the stage that waits for the button to be released.
			if(gameObject.GetComponent<jianpancc>().jj.Length>=3){//普通状态下指令攻击
				if(gameObject.GetComponent<jianpancc>().jj.Substring(gameObject.GetComponent<jianpancc>().jj.Length-3,3)=="203"
				&&Input.GetMouseButtonDown(0)//控制输入
				){
					GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.attack;
						state=Hero_Attack.dmhuali2;
				}else if(gameObject.GetComponent<jianpancc>().jj.Substring(gameObject.GetComponent<jianpancc>().jj.Length-3,3)=="302"
				&&Input.GetMouseButtonDown(0)//控制输入
				){
					GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.attack;
					state=Hero_Attack.dmzhongji2;
				}
			}
			// Two-character suffixes on the ground: "11" starts dmshangtiao2, "00" starts
			// dmshangtiao1 and "10" starts qishou2.
			if(gameObject.GetComponent<jianpancc>().jj.Length>=2){
				if(gameObject.GetComponent<jianpancc>().jj.Substring(gameObject.GetComponent<jianpancc>().jj.Length-2,2)=="11"
				&&Input.GetMouseButtonDown(0)//控制输入
				){
					GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.attack;
						state=Hero_Attack.dmshangtiao2;
				}
				else if(gameObject.GetComponent<jianpancc>().jj.Substring(gameObject.GetComponent<jianpancc>().jj.Length-2,2)=="00"
				&&Input.GetMouseButtonDown(0)//控制输入
				){
					GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.attack;
						state=Hero_Attack.dmshangtiao1;
				}else if(gameObject.GetComponent<jianpancc>().jj.Substring(gameObject.GetComponent<jianpancc>().jj.Length-2,2)=="10"
				&&Input.GetMouseButtonDown(0)//控制输入
				){
					// If a move is already running, qishou2 starts at 0.85 s, past the stretch of
					// dimianqishou_2 that qishou2 plays at 0.6 and then 30 times speed. From rest
					// the clip time is left as it is.
					if(GetComponent<PersonAnimation>().state==PersonAnimation.Hero_State.attack){
						GetComponent<Animation>()["dimianqishou_2"].time=0.85f;
						state=Hero_Attack.qishou2;
					}else{
						GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.attack;
						state=Hero_Attack.qishou2;}
				}
			}
			if(gameObject.GetComponent<jianpancc>().jj.Length>=5){//普通状态下指令攻击
				if(gameObject.GetComponent<jianpancc>().jj.Substring(gameObject.GetComponent<jianpancc>().jj.Length-5,5)=="23230"
				&&Input.GetMouseButtonDown(0)//控制输入
				){
				}
			}
		}else{//空中攻击状态
			// Airborne plain click. During konghuali1 it moves on to konghuali1_2. During
			// kongattack2 or kongattack3 nothing changes, which keeps the step the air combo check
			// above just chose. Otherwise it starts kongattack1 with its clip at 0.15 s.
			if(Input.GetMouseButtonDown(0)
			&&gameObject.GetComponent<jianpancc>().jj.Length<2){
				if(state==Hero_Attack.konghuali1){
					state=Hero_Attack.konghuali1_2;			
				}else if(state==Hero_Attack.kongattack2||state==Hero_Attack.kongattack3){
				}else{
				GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.attack;
				GetComponent<Animation>()["kongzhongputonggongji_1"].time=0.15f;
				state=Hero_Attack.kongattack1;}
			}else if(Input.GetMouseButtonDown(1)){
				GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.attack;
				state=Hero_Attack.kongyuancheng1;
			}
			// Air two-character suffixes: "11" starts kongxiapi and "00" starts kongshangtiao with
			// its clip at 0.1 s.
			if(gameObject.GetComponent<jianpancc>().jj.Length>=2){
				if(gameObject.GetComponent<jianpancc>().jj.Substring(gameObject.GetComponent<jianpancc>().jj.Length-2,2)=="11"
				&&Input.GetMouseButtonDown(0)//控制输入
				){
					GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.attack;
						state=Hero_Attack.kongxiapi;
				}
				else if(gameObject.GetComponent<jianpancc>().jj.Substring(gameObject.GetComponent<jianpancc>().jj.Length-2,2)=="00"
				&&Input.GetMouseButtonDown(0)//控制输入
				){
					GetComponent<Animation>()["kongzhongshangtiao"].time=0.1f;
					GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.attack;
						state=Hero_Attack.kongshangtiao;
				}
			}
			// Checked after the two-character suffixes, so it wins when both match. Example: jj
			// ending in "100" first matches "00" and picks kongshangtiao, then matches "100" and
			// ends as konghuali1.
			if(gameObject.GetComponent<jianpancc>().jj.Length>=3){//空中状态下指令攻击
				if(gameObject.GetComponent<jianpancc>().jj.Substring(gameObject.GetComponent<jianpancc>().jj.Length-3,3)=="203"
				&&Input.GetMouseButtonDown(0)//控制输入
				){
					GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.attack;
						state=Hero_Attack.konghuali2;
				}else if(gameObject.GetComponent<jianpancc>().jj.Substring(gameObject.GetComponent<jianpancc>().jj.Length-3,3)=="100"
				&&Input.GetMouseButtonDown(0)//控制输入
				){
					GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.attack;
						state=Hero_Attack.konghuali1;
				}
			}
			// Checked last in the air branch and with no test of direction keys. LeftShift pressed
			// in the same tick as a click therefore replaces the attack choice with kongmiss.
			if(Input.GetKeyDown(KeyCode.LeftShift)){
				GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.attack;
					state=Hero_Attack.kongmiss;
			}
		}
		}
		// Runs on every tick that got past the two early exits, whether or not input changed
		// anything.
		AttackUpdate();
	}
	/// <summary>
	/// Runs the current move's method only while PersonAnimation is in its attack state.
	/// </summary>
	void AttackUpdate(){
		if(GetComponent<PersonAnimation>().state==PersonAnimation.Hero_State.attack){
				switch(state){
					 case(Hero_Attack.attack1):{attack1();break;}//地面普攻1
					 case(Hero_Attack.attack2):{attack2();break;}//地面普攻2
					 case(Hero_Attack.attack3):{attack3();break;}//地面普攻3
					 case(Hero_Attack.attack4):{attack4();break;}//地面普攻4
					 case(Hero_Attack.attack5):{attack5();break;}//地面普攻5
					 case(Hero_Attack.miss):{miss();break;}//闪避
					 case(Hero_Attack.kongmiss):{kongmiss();break;}//空中闪避
					 case(Hero_Attack.daodimiss):{daodimiss();break;}//倒地闪避
					 case(Hero_Attack.dmshangtiao1):{dmshangtiao1();break;}//地面跳跃攻击1
					 case(Hero_Attack.dmshangtiao2):{dmshangtiao2();break;}//地面跳跃攻击2
					 case(Hero_Attack.kongattack1):{kongattack1();break;}//空中攻击1
					 case(Hero_Attack.kongattack2):{kongattack2();break;}//空中攻击2 暂时
					 case(Hero_Attack.kongattack3):{kongattack3();break;}//空中攻击3 暂时
					 case(Hero_Attack.dmhuali2):{dmhuali2();break;}//地面滑砂2
					 case(Hero_Attack.dmhuali3):{dmhuali3();break;}//地面滑砂3
					 case(Hero_Attack.konghuali1):{konghuali1();break;}//空中滑砂1
					 case(Hero_Attack.konghuali1_2):{konghuali1_2();break;}//空中滑砂1_2
					 case(Hero_Attack.konghuali2):{konghuali2();break;}//空中滑砂2
					 case(Hero_Attack.kongqishou_1):{kongqishou1();break;}//空中气手
					 case(Hero_Attack.konghuali3):{konghuali3();break;}//空中滑砂3
					 case(Hero_Attack.kongshangtiao):{kongshangtiao();break;}//空中上挑攻击
					 case(Hero_Attack.kongxiapi):{kongxiapi();break;}//空中下劈攻击
					 case(Hero_Attack.kongxiapi_2):{kongxiapi2();break;}//空中下劈摔
					 case(Hero_Attack.qishou1_1):{qishou1_1();break;}//地面气手1_1
					 case(Hero_Attack.qishou1_2):{qishou1_2();break;}//地面气手1_2
					 case(Hero_Attack.qishou1_3):{qishou1_3();break;}//地面气手1_3
					 case(Hero_Attack.qishou2):{qishou2();break;}//地面气手2 暂时
					 case(Hero_Attack.dmzhongji1):{dmzhongji1();break;}//地面重击1
					 case(Hero_Attack.dmzhongji2):{dmzhongji2();break;}//地面重击2
					 case(Hero_Attack.dmzhongji3):{dmzhongji3();break;}//地面重击3
					 case(Hero_Attack.dmyuancheng_yuandi):{dmyuancheng_yuandi();break;}//地面远程_原地
					 case(Hero_Attack.dmyuancheng_qian):{dmyuancheng_qian();break;}//地面远程_向前
					 case(Hero_Attack.dmyuancheng_hou):{dmyuancheng_hou();break;}//地面远程_向后
					 case(Hero_Attack.kongyuancheng1):{kongyuancheng1();break;}//空中远程
					 case(Hero_Attack.dazhao1_0):{dazhao1_0();break;}//大招
					 case(Hero_Attack.dazhao1_1):{dazhao1_1();break;}//大招
					 case(Hero_Attack.dazhao1_2):{dazhao1_2();break;}//大招
					 case(Hero_Attack.dazhao1_3):{dazhao1_3();break;}//大招
					 case(Hero_Attack.dazhao1_4):{dazhao1_4();break;}//大招
					 case(Hero_Attack.dazhao1_5):{dazhao1_5();break;}//大招
					 case(Hero_Attack.fangyu1):{fangyu1();break;}//防御
					 case(Hero_Attack.fangyu2):{fangyu2();break;}//防御
					 case(Hero_Attack.fangyu3):{fangyu3();break;}//防御
				}
		}else{
			// In any other state both locks are dropped, so input opens again on the tick after a
			// move hands PersonAnimation back to idle, jumpdaiji or jumpluodi.
			attackLock=false;
			attackLockjn=false;
		}
	}
	/// <summary>
	/// Like the other moves, this runs again on every tick while selected. CrossFade keeps the clip
	/// as the target, the speed is rewritten, and every decision is made from the clip's current
	/// time.
	/// </summary>
	private void attack1(){//普通攻击后的前冲
	// Both locks go up at the start of each tick and come down below once the clip passes their
	// times. The release is therefore recomputed every tick rather than latched.
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("putonggongji_1",0.2f);
		GetComponent<Animation>()["putonggongji_1"].speed=1.5f;
		// lookat runs only in the first 0.1 s, so the facing is fixed once the swing is under way.
		if(GetComponent<Animation>()["putonggongji_1"].time<0.1f)
		lookat();
		huanyuanjiaodu();

		// movey and movez are written as rate × deltaTime. The steady movey of −5 is written on
		// every tick of most ground moves.
		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		// movez rate 5.2 × 1.2 = 6.24 during 0.4–0.6 s, about 0.125 per tick at a 0.02 s step. A
		// rate of 1.8 follows during 1.5–1.75 s, and all other times write 0.
		if(GetComponent<Animation>()["putonggongji_1"].time>0.4f
		&&GetComponent<Animation>()["putonggongji_1"].time<0.6f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*5.2f*1.2f;
		}else if(GetComponent<Animation>()["putonggongji_1"].time>1.5f
		&&GetComponent<Animation>()["putonggongji_1"].time<1.75f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*1.5f*1.2f;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
		}
		// Exit: once the clip is within 0.4 s plus fps.ccyanchi of its length, the move returns to
		// attack0 and PersonAnimation to idle. Example: a 2.4 s clip with ccyanchi 0 exits after
		// 2.0 s, and a larger ccyanchi makes the exit earlier.
		if(GetComponent<Animation>()["putonggongji_1"].time
		>GetComponent<Animation>()["putonggongji_1"].length-0.4f-fps.ccyanchi
		){state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.idle;
		}
		// attackLockjn drops at 0.8 s, before attackLock at 1 s. The combo window for this clip in
		// FixedUpdate opens at 0.72 s and ignores both locks.
		if(GetComponent<Animation>()["putonggongji_1"].time>1f){attackLock=false;}
		if(GetComponent<Animation>()["putonggongji_1"].time>0.8f){attackLockjn=false;}
		// Strike window 0.4–0.6 s: the collider is on and sized by PKboss. Outside it the collider
		// is off and reset to (2, 0.5, 0.5), which is the size the next move starts from.
		if(GetComponent<Animation>()["putonggongji_1"].time>0.4f
		&&GetComponent<Animation>()["putonggongji_1"].time<0.6f){
		wuqi.GetComponent<BoxCollider>().enabled=true;
		if(!PKboss){
				wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);
		}else{
				wuqi.GetComponent<BoxCollider>().size=new Vector3(1f,0.1f,0.1f);
		}
		}
		else{wuqi.GetComponent<BoxCollider>().enabled=false;
		wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);}
		// Slowdown: while dazhong is set the clip runs at 0.2 speed and dazhongtime grows by 1.8 ×
		// deltaTime; once it passes 0.2 the flag is cleared and the speed restored. At a 0.02 s
		// step each tick adds 0.036, so the sixth tick (0.216) ends it.
		if(dazhong){
			GetComponent<Animation>()["putonggongji_1"].speed=0.2f;
			dazhongtime+=Time.deltaTime*1.8f;
		}
		if(dazhongtime>0.2f){
			dazhong=false;
			GetComponent<Animation>()["putonggongji_1"].speed=1.5f;
			dazhongtime=0;
		}
	}
	/// <summary>
	/// Second ground strike. lookat runs on every tick, so the character keeps turning throughout.
	/// The movez burst, rate 7.2 × 1.2 = 8.64, covers 0.25–0.4 s, the same span in which the
	/// collider is open. There is no slowdown handling here, so dazhong is left set for the next
	/// move that checks it.
	/// </summary>
	private void attack2(){//普通攻击后的后退
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("putonggongji_2",0.2f);
		GetComponent<Animation>()["putonggongji_2"].speed=1.5f;
		lookat();
		huanyuanjiaodu();

		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		if(GetComponent<Animation>()["putonggongji_2"].time>0.25f
		&&GetComponent<Animation>()["putonggongji_2"].time<0.4f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*7.2f*1.2f;
		}else if(GetComponent<Animation>()["putonggongji_2"].time>0.9f
		&&GetComponent<Animation>()["putonggongji_2"].time<1.15f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*1.5f*1.2f;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
		}
		if(GetComponent<Animation>()["putonggongji_2"].time
		>GetComponent<Animation>()["putonggongji_2"].length-0.4f-fps.ccyanchi
		){state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.idle;
		}
		// attackLock drops at 0.7 s and attackLockjn at 0.5 s. The next combo window for this clip
		// opens in FixedUpdate at 0.36 s.
		if(GetComponent<Animation>()["putonggongji_2"].time>0.7f){attackLock=false;}
		if(GetComponent<Animation>()["putonggongji_2"].time>0.5f){attackLockjn=false;}
		if(GetComponent<Animation>()["putonggongji_2"].time>0.25f
		&&GetComponent<Animation>()["putonggongji_2"].time<0.4f){
		wuqi.GetComponent<BoxCollider>().enabled=true;
		if(!PKboss){
				wuqi.GetComponent<BoxCollider>().size=new Vector3(3f,2f,2f);
		}else{
				wuqi.GetComponent<BoxCollider>().size=new Vector3(1f,0.1f,0.1f);
		}
		}
		else{wuqi.GetComponent<BoxCollider>().enabled=false;
		wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);}
	}
	/// <summary>
	/// Third ground strike. It starts with a small negative movez in 0.1–0.2 s, then a movez burst
	/// of rate 7.44 during 0.6–0.95 s, with the collider open in the narrower 0.72–0.92 s. lookat
	/// runs only in the first 0.3 s.
	/// </summary>
	private void attack3(){//普通攻击后的后退
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("putonggongji_3",0.2f);
		GetComponent<Animation>()["putonggongji_3"].speed=1.5f;
		if(GetComponent<Animation>()["putonggongji_3"].time<0.3f)
		lookat();
		huanyuanjiaodu();

		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		if(GetComponent<Animation>()["putonggongji_3"].time>0.1f
		&&GetComponent<Animation>()["putonggongji_3"].time<0.2f){
			GetComponent<PersonAnimation>().movez=-Time.deltaTime*1.2f;
		}else if(GetComponent<Animation>()["putonggongji_3"].time>0.6f
		&&GetComponent<Animation>()["putonggongji_3"].time<0.95f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*6.2f*1.2f;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
		}
		if(GetComponent<Animation>()["putonggongji_3"].time
		>GetComponent<Animation>()["putonggongji_3"].length-0.4f-fps.ccyanchi
		){state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.idle;
		}
		// attackLockjn drops at 1.1 s. The combo window from this clip to attack4 in FixedUpdate
		// is 1–1.8 s.
		if(GetComponent<Animation>()["putonggongji_3"].time>1.3f){attackLock=false;}
		if(GetComponent<Animation>()["putonggongji_3"].time>1.1f){attackLockjn=false;}
		if(GetComponent<Animation>()["putonggongji_3"].time>0.72f
		&&GetComponent<Animation>()["putonggongji_3"].time<0.92f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
			if(!PKboss){
				wuqi.GetComponent<BoxCollider>().size=new Vector3(3f,0.5f,0.5f);
			}else{
				wuqi.GetComponent<BoxCollider>().size=new Vector3(1f,0.1f,0.1f);

			}
		}
		else{wuqi.GetComponent<BoxCollider>().enabled=false;}
		// The slowdown here is deeper, at 0.1 speed, with the same 0.2 limit on dazhongtime.
		if(dazhong){
			GetComponent<Animation>()["putonggongji_3"].speed=0.1f;
			dazhongtime+=Time.deltaTime*1.8f;
		}
		if(dazhongtime>0.2f){
			dazhong=false;
			GetComponent<Animation>()["putonggongji_3"].speed=1.5f;
			dazhongtime=0;
		}
	}
	/// <summary>
	/// Multi-hit strike: the collider opens in four separate 0.2 s windows (0.12–0.32, 0.42–0.62,
	/// 0.72–0.92 and 1.2–1.4). Its size is reapplied from PKboss on every tick, whether the
	/// collider is open or not. The movez burst, rate 8.64, coincides with the last window.
	/// </summary>
	private void attack4(){//普通攻击后的后退
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("putonggongji_4",0.2f);
		GetComponent<Animation>()["putonggongji_4"].speed=1.4f;
		lookat();
		huanyuanjiaodu();

		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		if(GetComponent<Animation>()["putonggongji_4"].time>0.1f
		&&GetComponent<Animation>()["putonggongji_4"].time<0.2f){
			GetComponent<PersonAnimation>().movez=-Time.deltaTime*1.2f;
		}else if(GetComponent<Animation>()["putonggongji_4"].time>1.2f
		&&GetComponent<Animation>()["putonggongji_4"].time<1.4f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*7.2f*1.2f;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
		}
		if(GetComponent<Animation>()["putonggongji_4"].time
		>GetComponent<Animation>()["putonggongji_4"].length-0.4f-fps.ccyanchi
		){state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.idle;
		}
		// Locks drop at 1.8 s and 1.6 s. The finisher window in FixedUpdate is 1.6–2.4 s.
		if(GetComponent<Animation>()["putonggongji_4"].time>1.8f){attackLock=false;}
		if(GetComponent<Animation>()["putonggongji_4"].time>1.6f){attackLockjn=false;}
		if(GetComponent<Animation>()["putonggongji_4"].time>0.12f
		&&GetComponent<Animation>()["putonggongji_4"].time<0.32f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
		}else if(GetComponent<Animation>()["putonggongji_4"].time>0.42f
		&&GetComponent<Animation>()["putonggongji_4"].time<0.62f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
		}else if(GetComponent<Animation>()["putonggongji_4"].time>0.72f
		&&GetComponent<Animation>()["putonggongji_4"].time<0.92f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
		}else if(GetComponent<Animation>()["putonggongji_4"].time>1.2f
		&&GetComponent<Animation>()["putonggongji_4"].time<1.4f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
		}else{
			wuqi.GetComponent<BoxCollider>().enabled=false;
		}
			if(!PKboss){
				wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);
			}else{
				wuqi.GetComponent<BoxCollider>().size=new Vector3(1f,0.1f,0.1f);
			}
		// Only the last window is slowed: dazhongtime grows whenever dazhong is set, but the speed
		// drops to 0.1 only during 1.2–1.4 s. The limit here is 0.35, passed on the tenth tick of
		// 0.036 (0.36).
		if(dazhong){
			if(GetComponent<Animation>()["putonggongji_4"].time>1.2f
			&&GetComponent<Animation>()["putonggongji_4"].time<1.4f)
			GetComponent<Animation>()["putonggongji_4"].speed=0.1f;
			dazhongtime+=Time.deltaTime*1.8f;
		}
		if(dazhongtime>0.35f){
			dazhong=false;
			GetComponent<Animation>()["putonggongji_4"].speed=1.4f;
			dazhongtime=0;
		}
	}
		/// <summary>
		/// Finisher, entered from FixedUpdate with its clip already at 0.5 s, so playback starts
		/// past its first window. The movez burst during 0.7–0.95 s has rate 22.2 × 1.2 = 26.64,
		/// several times the earlier strikes, and the collider is open over the same span.
		/// </summary>
		private void attack5(){//第五招普攻，需要释放
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("putonggongji_5",0.1f);
		GetComponent<Animation>()["putonggongji_5"].speed=1.3f;
		if(GetComponent<Animation>()["putonggongji_5"].time<0.2f)
		lookat();
		huanyuanjiaodu();

		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		if(GetComponent<Animation>()["putonggongji_5"].time>0.1f
		&&GetComponent<Animation>()["putonggongji_5"].time<0.2f){
			GetComponent<PersonAnimation>().movez=-Time.deltaTime*1.2f;
		}else if(GetComponent<Animation>()["putonggongji_5"].time>0.7f
		&&GetComponent<Animation>()["putonggongji_5"].time<0.95f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*22.2f*1.2f;
		}else if(GetComponent<Animation>()["putonggongji_5"].time>1.85f
		&&GetComponent<Animation>()["putonggongji_5"].time<2.2f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*2.2f*1.2f;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
		}
		if(GetComponent<Animation>()["putonggongji_5"].time
		>GetComponent<Animation>()["putonggongji_5"].length-0.4f-fps.ccyanchi
		){state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.idle;
		}
		if(GetComponent<Animation>()["putonggongji_5"].time>1.8f){attackLock=false;}
		if(GetComponent<Animation>()["putonggongji_5"].time>1.6f){attackLockjn=false;}
		if(GetComponent<Animation>()["putonggongji_5"].time>0.7f
		&&GetComponent<Animation>()["putonggongji_5"].time<0.95f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
			if(!PKboss){
				wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);
			}else{
				wuqi.GetComponent<BoxCollider>().size=new Vector3(1f,0.1f,0.1f);
			}
		}
		else{wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);wuqi.GetComponent<BoxCollider>().enabled=false;}
	}
	
	/// <summary>
	/// Ground dodge. It turns with PersonAnimation.zhuan for the first 0.3 s instead of lookat,
	/// then writes movez at rate 9.6 during 0.1–0.6 s. This method never touches the strike
	/// collider, and its exit margin is 0.3 s rather than 0.4.
	/// </summary>
	private void miss(){//闪避
	attackLock=true;attackLockjn=true;
	GetComponent<Animation>().CrossFade("duoshan",0.2f);
		GetComponent<Animation>()["duoshan"].speed=1.4f;
		if(GetComponent<Animation>()["duoshan"].time<0.3f)
		GetComponent<PersonAnimation>().zhuan();
		huanyuanjiaodu();
		
		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		if(GetComponent<Animation>()["duoshan"].time>0.1f
		&&GetComponent<Animation>()["duoshan"].time<0.6f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*8f*1.2f;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
		}
		if(GetComponent<Animation>()["duoshan"].time
		>GetComponent<Animation>()["duoshan"].length-0.3f-fps.ccyanchi
		){state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.idle;
		}
		// These locks do not stop the follow-up: FixedUpdate's check for miss runs before the lock
		// gate, so a click after 0.1 s turns the dodge into qishou1_2.
		if(GetComponent<Animation>()["duoshan"].time>0.8f){attackLock=false;}
		if(GetComponent<Animation>()["duoshan"].time>0.6f){attackLockjn=false;}
	}
	
		/// <summary>
		/// Air dodge. Play switches to the clip at once without the blend that CrossFade gives.
		/// Movement comes in three bands with movez rates 8, 20 and 5 and a small negative movey,
		/// and both values are zeroed outside 0.15–1.3 s.
		/// </summary>
		private void kongmiss(){//空中闪避
	attackLock=true;attackLockjn=true;
	GetComponent<Animation>().Play("kongzhongqianchong");
		GetComponent<Animation>()["kongzhongqianchong"].speed=1.4f;
		if(GetComponent<Animation>()["kongzhongqianchong"].time<0.1f)
		lookat();
		huanyuanjiaodu();
		
		if(GetComponent<Animation>()["kongzhongqianchong"].time>0.15f
		&&GetComponent<Animation>()["kongzhongqianchong"].time<0.6f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*8f;
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*2;
		}else if(GetComponent<Animation>()["kongzhongqianchong"].time>0.6f
		&&GetComponent<Animation>()["kongzhongqianchong"].time<1f){
			// Peak band: movez rate 20, about 0.4 per tick at a 0.02 s step, with movey eased to
			// −1.
			GetComponent<PersonAnimation>().movez=Time.deltaTime*20f;
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*1;
			}else if(GetComponent<Animation>()["kongzhongqianchong"].time>1f
		&&GetComponent<Animation>()["kongzhongqianchong"].time<1.3f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*5f;
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*2;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
			GetComponent<PersonAnimation>().movey=0f;
		}
		// Reaching the end sets jumpdaiji. The ground check comes afterwards, so landing wins and
		// sets jumpluodi, whose first 0.2 s then freezes FixedUpdate.
		if(GetComponent<Animation>()["kongzhongqianchong"].time
		>GetComponent<Animation>()["kongzhongqianchong"].length-0.1f-fps.ccyanchi
		){state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpdaiji;
		}
		if(GetComponent<Animation>()["kongzhongqianchong"].time>0.8f){attackLock=false;}
		if(GetComponent<Animation>()["kongzhongqianchong"].time>0.6f){attackLockjn=false;}
		if(GetComponent<CharacterController>().isGrounded){
			state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpluodi;
		}
	}
	
		/// <summary>
		/// Same pattern as miss, but movez rate 9.6 lasts 0.1–0.9 s and the exit margin is 0.2 s.
		/// FixedUpdate's LeftShift branch leaves daodimiss in place, so the dodge key cannot
		/// replace it.
		/// </summary>
		private void daodimiss(){//倒地弹射闪避
	attackLock=true;attackLockjn=true;
	GetComponent<Animation>().CrossFade("daodiduoshan",0.2f);
		GetComponent<Animation>()["daodiduoshan"].speed=1.4f;
		if(GetComponent<Animation>()["daodiduoshan"].time<0.3f)
		GetComponent<PersonAnimation>().zhuan();
		huanyuanjiaodu();
		
		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		if(GetComponent<Animation>()["daodiduoshan"].time>0.1f
		&&GetComponent<Animation>()["daodiduoshan"].time<0.9f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*8f*1.2f;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
		}
		if(GetComponent<Animation>()["daodiduoshan"].time
		>GetComponent<Animation>()["daodiduoshan"].length-0.2f-fps.ccyanchi
		){state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.idle;
		}
		if(GetComponent<Animation>()["daodiduoshan"].time>0.8f){attackLock=false;}
		if(GetComponent<Animation>()["daodiduoshan"].time>0.6f){attackLockjn=false;}
	}
	/// <summary>
	/// Launcher played on the ground: negative movez (rate 2) during 0.3–0.85 s with a light
	/// negative movey. If the controller leaves the ground after 0.4 s, the move ends early into
	/// jumpdaiji. In PKboss mode the collider keeps its length of 3 but is only 0.1 thick.
	/// </summary>
	private void dmshangtiao1(){//地面上挑1
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("dimianshangtiao_1",0.2f);
		GetComponent<Animation>()["dimianshangtiao_1"].speed=1.4f;
		lookat();
		huanyuanjiaodu();
		if(GetComponent<Animation>()["dimianshangtiao_1"].time>0.3f
		&&GetComponent<Animation>()["dimianshangtiao_1"].time<0.85f){
			GetComponent<PersonAnimation>().movez=-Time.deltaTime*2f;
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*1f;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
		}
		if(GetComponent<Animation>()["dimianshangtiao_1"].time
		>GetComponent<Animation>()["dimianshangtiao_1"].length-0.3f-fps.ccyanchi
		){state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.idle;
		}
		if(GetComponent<Animation>()["dimianshangtiao_1"].time>0.9f){attackLock=false;}
		if(GetComponent<Animation>()["dimianshangtiao_1"].time>0.8f){attackLockjn=false;}
		if(GetComponent<Animation>()["dimianshangtiao_1"].time>0.4f
		&&!GetComponent<CharacterController>().isGrounded){
			state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpdaiji;
		}
		if(GetComponent<Animation>()["dimianshangtiao_1"].time>0.38f
		&&GetComponent<Animation>()["dimianshangtiao_1"].time<0.65f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
			if(!PKboss){
				wuqi.GetComponent<BoxCollider>().size=new Vector3(3f,1.5f,1.5f);
			}else{
				wuqi.GetComponent<BoxCollider>().size=new Vector3(3f,0.1f,0.1f);

			}
		}
		else{wuqi.GetComponent<BoxCollider>().enabled=false;
		wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);}
		// Slowdown limit 0.23, passed on the seventh tick of 0.036 (0.252) at a 0.02 s step.
		if(dazhong){
			GetComponent<Animation>()["dimianshangtiao_1"].speed=0.1f;
			dazhongtime+=Time.deltaTime*1.8f;
		}
		if(dazhongtime>0.23f){
			dazhong=false;
			GetComponent<Animation>()["dimianshangtiao_1"].speed=1.4f;
			dazhongtime=0;
		}
	}
		/// <summary>
		/// Rising strike. Between 0.4 and 0.8 s, movey steps down through rates 18, 4 and 2 while
		/// movez goes 10, 5 and 2; the first band alone writes a movey of 0.36 per tick at a 0.02 s
		/// step. After 0.8 s both values are zeroed.
		/// </summary>
		private void dmshangtiao2(){//地面上挑2
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("dimianshangtiao2",0.2f);
		GetComponent<Animation>()["dimianshangtiao2"].speed=1.4f;
		lookat();
		huanyuanjiaodu();
		
		if(GetComponent<Animation>()["dimianshangtiao2"].time>0.4f
		&&GetComponent<Animation>()["dimianshangtiao2"].time<0.6f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*10f;
			GetComponent<PersonAnimation>().movey=Time.deltaTime*18f;
		}else if(GetComponent<Animation>()["dimianshangtiao2"].time>=0.6f
		&&GetComponent<Animation>()["dimianshangtiao2"].time<0.7f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*5f;
			GetComponent<PersonAnimation>().movey=Time.deltaTime*4f;
		}else if(GetComponent<Animation>()["dimianshangtiao2"].time>=0.7f
		&&GetComponent<Animation>()["dimianshangtiao2"].time<0.8f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*2f;
			GetComponent<PersonAnimation>().movey=Time.deltaTime*2f;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
			GetComponent<PersonAnimation>().movey=0f;
		}
		if(GetComponent<Animation>()["dimianshangtiao2"].time>0.8f){attackLockjn=false;}
		// Unlike the ground strikes, it releases attackLock only at the clip's end. It hands over
		// to jumpdaiji with movey zeroed, so the air branch of FixedUpdate takes the next input.
		if(GetComponent<Animation>()["dimianshangtiao2"].time
		>GetComponent<Animation>()["dimianshangtiao2"].length-0.1f-fps.ccyanchi
		){attackLock=false;
		GetComponent<PersonAnimation>().movey=0;state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpdaiji;
		}
		if(GetComponent<Animation>()["dimianshangtiao2"].time>0.38f
		&&GetComponent<Animation>()["dimianshangtiao2"].time<0.65f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
			if(!PKboss){
				wuqi.GetComponent<BoxCollider>().size=new Vector3(3.5f,1.5f,1.5f);
			}else{
				wuqi.GetComponent<BoxCollider>().size=new Vector3(1f,0.1f,0.1f);

			}
		}
		else{wuqi.GetComponent<BoxCollider>().enabled=false;
		wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);}
	}
	/// <summary>
	/// Ground slide. A long wind-up with negative movez (rate 5) during 0.4–1.55 s already has the
	/// collider open; a movez dash at rate 40 follows during 1.55–1.8 s. lookat runs until the dash
	/// begins, so the dash keeps the facing from 1.55 s. Both locks drop together at 1.9 s.
	/// </summary>
	private void dmhuali2(){//地面滑砂2
		attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("dimianhualijineng_2",0.2f);
		GetComponent<Animation>()["dimianhualijineng_2"].speed=1.5f;
		if(GetComponent<Animation>()["dimianhualijineng_2"].time<1.55f)
		lookat();
		huanyuanjiaodu();
		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		if(
		GetComponent<Animation>()["dimianhualijineng_2"].time>0.4f
		&&GetComponent<Animation>()["dimianhualijineng_2"].time<1.55f){
			GetComponent<PersonAnimation>().movez=-Time.deltaTime*5f;
		}else if(GetComponent<Animation>()["dimianhualijineng_2"].time>=1.55f
		&&GetComponent<Animation>()["dimianhualijineng_2"].time<1.8f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*40f;
		}else if(GetComponent<Animation>()["dimianhualijineng_2"].time>=2.1f
		&&GetComponent<Animation>()["dimianhualijineng_2"].time<2.25f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*5f;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
		}
		if(GetComponent<Animation>()["dimianhualijineng_2"].time
		>GetComponent<Animation>()["dimianhualijineng_2"].length-0.1f-fps.ccyanchi
		){state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.idle;
		}
		if(GetComponent<Animation>()["dimianhualijineng_2"].time>1.9f){attackLock=false;}
		if(GetComponent<Animation>()["dimianhualijineng_2"].time>1.9f){attackLockjn=false;}
		// The collider covers both movement spans. In PKboss mode it uses (2, 0.5, 0.5), the same
		// size as the reset value.
		if(
		GetComponent<Animation>()["dimianhualijineng_2"].time>0.4f
		&&GetComponent<Animation>()["dimianhualijineng_2"].time<1.55f
		||
		GetComponent<Animation>()["dimianhualijineng_2"].time>1.55f
		&&GetComponent<Animation>()["dimianhualijineng_2"].time<1.8f
		){
			wuqi.GetComponent<BoxCollider>().enabled=true;
			if(!PKboss){
				wuqi.GetComponent<BoxCollider>().size=new Vector3(3f,2f,2f);
			}else{
				wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);

			}
		}
		else{wuqi.GetComponent<BoxCollider>().enabled=false;
		wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);}
		// Short slowdown: the 0.09 limit is passed on the third tick of 0.036 (0.108) at a 0.02 s
		// step.
		if(dazhong){
			GetComponent<Animation>()["dimianhualijineng_2"].speed=0.1f;
			dazhongtime+=Time.deltaTime*1.8f;
		}
		if(dazhongtime>0.09f){
			dazhong=false;
			GetComponent<Animation>()["dimianhualijineng_2"].speed=1.5f;
			dazhongtime=0;
		}
	}
	/// <summary>
	/// Ground move driven by the kongzhonghualijineng_3 clip. During 0.4–1.65 s, movez is 5 while
	/// movey climbs through rates 1, 4 and 12. During 1.65–1.8 s both values are zeroed. Then comes
	/// a movez dash at rate 38, followed by smaller movez with negative movey until 3 s. lookat
	/// runs until 1.8 s.
	/// </summary>
	private void dmhuali3(){//空中滑砂3（实际是地面滑砂3）
		attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("kongzhonghualijineng_3",0.2f);
		GetComponent<Animation>()["kongzhonghualijineng_3"].speed=1.3f;
		if(GetComponent<Animation>()["kongzhonghualijineng_3"].time<1.8f)
		lookat();
		huanyuanjiaodu();
		
		if(GetComponent<Animation>()["kongzhonghualijineng_3"].time>0.4f
		&&GetComponent<Animation>()["kongzhonghualijineng_3"].time<1.65f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*5f;
			if(GetComponent<Animation>()["kongzhonghualijineng_3"].time>0.4f
			&&GetComponent<Animation>()["kongzhonghualijineng_3"].time<0.8f){
				GetComponent<PersonAnimation>().movey=Time.deltaTime*1;
			}else if(GetComponent<Animation>()["kongzhonghualijineng_3"].time>0.8f
			&&GetComponent<Animation>()["kongzhonghualijineng_3"].time<1.2f){
				GetComponent<PersonAnimation>().movey=Time.deltaTime*4;
			}else if(GetComponent<Animation>()["kongzhonghualijineng_3"].time>1.2f
			&&GetComponent<Animation>()["kongzhonghualijineng_3"].time<1.65f){
				GetComponent<PersonAnimation>().movey=Time.deltaTime*12;
			}
		}else if(GetComponent<Animation>()["kongzhonghualijineng_3"].time>=1.8f
		&&GetComponent<Animation>()["kongzhonghualijineng_3"].time<1.95f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*38f;
		}else if(GetComponent<Animation>()["kongzhonghualijineng_3"].time>=1.95f
		&&GetComponent<Animation>()["kongzhonghualijineng_3"].time<2.1f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*15f;
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*2;
		}else if(GetComponent<Animation>()["kongzhonghualijineng_3"].time>=2.1f
		&&GetComponent<Animation>()["kongzhonghualijineng_3"].time<2.2f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*5f;
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*3;
		}else if(GetComponent<Animation>()["kongzhonghualijineng_3"].time>=2.2f
		&&GetComponent<Animation>()["kongzhonghualijineng_3"].time<3f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*2f;
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
			GetComponent<PersonAnimation>().movey=0f;
		}
		if(GetComponent<Animation>()["kongzhonghualijineng_3"].time
		>GetComponent<Animation>()["kongzhonghualijineng_3"].length-0.1f-fps.ccyanchi
		){state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.idle;
		}
		if(GetComponent<Animation>()["kongzhonghualijineng_3"].time>2.1f){attackLock=false;}
		if(GetComponent<Animation>()["kongzhonghualijineng_3"].time>2f){attackLockjn=false;}
		// The collider is open over the climb and over 1.75–2.0 s. Its size is set only when
		// PKboss is false, so in PKboss mode it keeps whatever size it last had.
		if(
		GetComponent<Animation>()["kongzhonghualijineng_3"].time>0.4f
		&&GetComponent<Animation>()["kongzhonghualijineng_3"].time<1.65f
		||
		GetComponent<Animation>()["kongzhonghualijineng_3"].time>1.75f
		&&GetComponent<Animation>()["kongzhonghualijineng_3"].time<2.0f
		){
			wuqi.GetComponent<BoxCollider>().enabled=true;
			if(!PKboss){
				wuqi.GetComponent<BoxCollider>().size=new Vector3(3f,2f,2f);
			}
		}
		else{wuqi.GetComponent<BoxCollider>().enabled=false;
		wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);}
	}
	/// <summary>
	/// Wind-up that chains to qishou1_2 instead of ending. It turns with zhuan for the first second
	/// and writes movez at rate 4 after 0.1 s. At the end it zeroes both movement values and
	/// switches state, leaving PersonAnimation in attack. It never opens the collider.
	/// </summary>
	private void qishou1_1(){//地面气手1_1起手
		attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("dimianqishou1_1",0.2f);
		GetComponent<Animation>()["dimianqishou1_1"].speed=1.4f;
		if(GetComponent<Animation>()["dimianqishou1_1"].time<1f)
		GetComponent<PersonAnimation>().zhuan();
		huanyuanjiaodu();
		
		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		if(
		GetComponent<Animation>()["dimianqishou1_1"].time>0.1f
		){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*4;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
		}
		if(GetComponent<Animation>()["dimianqishou1_1"].time
		>GetComponent<Animation>()["dimianqishou1_1"].length-0.1f-fps.ccyanchi
		){GetComponent<PersonAnimation>().movez=0;
		GetComponent<PersonAnimation>().movey=0;
		state=Hero_Attack.qishou1_2;
		}
		if(GetComponent<Animation>()["dimianqishou1_1"].time>2.2f){attackLock=false;}
		if(GetComponent<Animation>()["dimianqishou1_1"].time>2f){attackLockjn=false;}
	}
	/// <summary>
	/// Static, so every instance shares it. It counts ticks spent in the last 0.1 s of
	/// dimianqishou1_2, and qishou1_2 may lunge only while it is 0. The dodge follow-up in
	/// FixedUpdate resets it.
	/// </summary>
	public static int qishoupdccc;
	/// <summary>
	/// Charge stage. It moves on only when two conditions hold together: the clip is within 0.4 s
	/// plus fps.ccyanchi of its end, and qishoupd has gathered more than 1 s.
	/// </summary>
	private void qishou1_2(){//地面气手1_2蓄力
		attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("dimianqishou1_2",0.2f);
		GetComponent<Animation>()["dimianqishou1_2"].speed=1.4f;
		qishoupd+=Time.deltaTime;
		if(GetComponent<Animation>()["dimianqishou1_2"].time
		>GetComponent<Animation>()["dimianqishou1_2"].length-0.1f
		){qishoupdccc++;}
		if(GetComponent<Animation>()["dimianqishou1_2"].time<0.1f)
		lookat();
		huanyuanjiaodu();

		// Opening lunge: in the first 0.1 s of the clip, and only while qishoupdccc is 0, movez is
		// written at rate 60 if the squared distance to the target exceeds 1. Example: a target 3
		// units away gives 9 > 1, so 1.2 per tick at a 0.02 s step. At 0.8 units the value is
		// 0.64, and movez is not written that tick.
		if(
		GetComponent<Animation>()["dimianqishou1_2"].time<0.1f
		&&qishoupdccc==0
		){
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;

			if(Vector3.SqrMagnitude(gameObject.transform.position - GetComponent<PersonAnimation>().target.position) > 1f)
			GetComponent<PersonAnimation>().movez=Time.deltaTime*60f;
		}else{
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
			GetComponent<PersonAnimation>().movez=Time.deltaTime*4;
		}
		// Moving on clears qishoupd and shuts the collider before qishou1_3 takes over, so the
		// next charge counts from zero.
		if(GetComponent<Animation>()["dimianqishou1_2"].time
		>GetComponent<Animation>()["dimianqishou1_2"].length-0.4f-fps.ccyanchi
		&&qishoupd>1
		){qishoupd=0;GetComponent<PersonAnimation>().movez=0;GetComponent<PersonAnimation>().movey=0;
		wuqi.GetComponent<BoxCollider>().enabled=false;state=Hero_Attack.qishou1_3;
		}
		if(GetComponent<Animation>()["dimianqishou1_2"].time>2.2f){attackLock=false;}
		if(GetComponent<Animation>()["dimianqishou1_2"].time>2f){attackLockjn=false;}
		// Three short collider windows: 0–0.1 s, 0.2–0.3 s and the last 0.1 s of the clip. The
		// size follows PKboss on every tick.
		if(GetComponent<Animation>()["dimianqishou1_2"].time>0f
		&&GetComponent<Animation>()["dimianqishou1_2"].time<0.1f){
		wuqi.GetComponent<BoxCollider>().enabled=true;
		}else if(GetComponent<Animation>()["dimianqishou1_2"].time>0.2f
		&&GetComponent<Animation>()["dimianqishou1_2"].time<0.3f){
		wuqi.GetComponent<BoxCollider>().enabled=true;
		}else if(GetComponent<Animation>()["dimianqishou1_2"].time>
		GetComponent<Animation>()["dimianqishou1_2"].length-0.1f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
		}else{wuqi.GetComponent<BoxCollider>().enabled=false;}
			if(!PKboss){
			wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);
			}else{
			wuqi.GetComponent<BoxCollider>().size=new Vector3(1f,0.1f,0.1f);
			}
		if(dazhong){
			GetComponent<Animation>()["dimianqishou1_2"].speed=0.1f;
			dazhongtime+=Time.deltaTime*1.8f;
		}
		if(dazhongtime>0.3f){
			dazhong=false;
			GetComponent<Animation>()["dimianqishou1_2"].speed=1.4f;
			dazhongtime=0;
		}
	}
	/// <summary>
	/// Release stage. Play jumps to the clip with no blend. movez falls through rates 6, 4 and 2
	/// over the first 0.6 s, then turns slightly negative during 0.8–1 s. The collider is forced
	/// off on every tick, and the locks drop early (0.3 s and 0.1 s), so input returns almost at
	/// once.
	/// </summary>
	private void qishou1_3(){//地面气手1_3攻击
		attackLock=true;attackLockjn=true;
		GetComponent<Animation>().Play("dimianqishou1_3");
		GetComponent<Animation>()["dimianqishou1_3"].speed=1f;
		huanyuanjiaodu();
		
		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		if(GetComponent<Animation>()["dimianqishou1_3"].time>0f
		&&GetComponent<Animation>()["dimianqishou1_3"].time<0.2f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*6;
		}else if(GetComponent<Animation>()["dimianqishou1_3"].time>0.2f
		&&GetComponent<Animation>()["dimianqishou1_3"].time<0.4f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*4;
		}else if(GetComponent<Animation>()["dimianqishou1_3"].time>0.4f
		&&GetComponent<Animation>()["dimianqishou1_3"].time<0.6f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*2;
		}else if(GetComponent<Animation>()["dimianqishou1_3"].time>0.8f
		&&GetComponent<Animation>()["dimianqishou1_3"].time<1f){
			GetComponent<PersonAnimation>().movez=-Time.deltaTime*2;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
		}
		
		if(GetComponent<Animation>()["dimianqishou1_3"].time
		>GetComponent<Animation>()["dimianqishou1_3"].length-0.1f-fps.ccyanchi
		){state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.idle;
		}
		if(GetComponent<Animation>()["dimianqishou1_3"].time>0.3f){attackLock=false;}
		if(GetComponent<Animation>()["dimianqishou1_3"].time>0.1f){attackLockjn=false;}
		wuqi.GetComponent<BoxCollider>().enabled=false;
	}
	/// <summary>
	/// Speed is chosen from the clip time: 0.6 before 0.35 s, 30 during 0.35–0.6 s, and 1.3 after.
	/// At 30 times speed that 0.25 s stretch takes about 0.008 s, less than one 0.02 s tick, so it
	/// is in effect skipped.
	/// </summary>
	private void qishou2(){//地面气手2
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("dimianqishou_2",0.2f);
		if(GetComponent<Animation>()["dimianqishou_2"].time<0.35f){
			GetComponent<Animation>()["dimianqishou_2"].speed=0.6f;
		}else if(GetComponent<Animation>()["dimianqishou_2"].time>0.35f
		&&GetComponent<Animation>()["dimianqishou_2"].time<0.6f){
			GetComponent<Animation>()["dimianqishou_2"].speed=30f;
		}else{
			GetComponent<Animation>()["dimianqishou_2"].speed=1.3f;
		}
		if(GetComponent<Animation>()["dimianqishou_2"].time<1.2f)
		lookat();
		huanyuanjiaodu();
		
		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		// During 1.1–1.95 s movez is 8, with movey at rate 8 until 1.65 s and −32 from 1.75 s.
		// During 1.65–1.75 s the −5 written just above stays in force.
		if(
		GetComponent<Animation>()["dimianqishou_2"].time>1.1f
		&&GetComponent<Animation>()["dimianqishou_2"].time<1.95f
		){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*8f;
			if(
			GetComponent<Animation>()["dimianqishou_2"].time>1.1f
			&&GetComponent<Animation>()["dimianqishou_2"].time<1.65f
			){
				GetComponent<PersonAnimation>().movey=Time.deltaTime*8;
			}else if(
			GetComponent<Animation>()["dimianqishou_2"].time>1.75f
			&&GetComponent<Animation>()["dimianqishou_2"].time<1.95f
			){
				GetComponent<PersonAnimation>().movey=-Time.deltaTime*32;
			}
		}else if(
		GetComponent<Animation>()["dimianqishou_2"].time>2.3f
		&&GetComponent<Animation>()["dimianqishou_2"].time<2.6f
		){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*3f;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
		}
		if(GetComponent<Animation>()["dimianqishou_2"].time
		>GetComponent<Animation>()["dimianqishou_2"].length-0.1f-fps.ccyanchi
		){state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.idle;
		}
		if(GetComponent<Animation>()["dimianqishou_2"].time>2.2f){attackLock=false;}
		if(GetComponent<Animation>()["dimianqishou_2"].time>2f){attackLockjn=false;}
		// The collider is open at 1.8–2.0 s, overlapping the movey −32 band.
		if(GetComponent<Animation>()["dimianqishou_2"].time>1.8f
		&&GetComponent<Animation>()["dimianqishou_2"].time<2.0f
		){
		wuqi.GetComponent<BoxCollider>().enabled=true;
			if(!PKboss){
			wuqi.GetComponent<BoxCollider>().size=new Vector3(3f,1f,1f);
			}else{
			wuqi.GetComponent<BoxCollider>().size=new Vector3(1f,0.5f,0.5f);
			}
		}
		else{wuqi.GetComponent<BoxCollider>().enabled=false;
		wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);
		}
	}
	
	/// <summary>
	/// Wind-up at 0.6 speed that holds still and does not raise the locks. Near its end it passes
	/// to dmzhongji2.
	/// </summary>
	private void dmzhongji1(){//地面重击1
		GetComponent<Animation>().CrossFade("dimianzhongji_1",0.2f);
		GetComponent<Animation>()["dimianzhongji_1"].speed=0.6f;
		if(GetComponent<Animation>()["dimianzhongji_1"].time<0.3f)
		GetComponent<PersonAnimation>().zhuan();
		huanyuanjiaodu();
		
		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		GetComponent<PersonAnimation>().movez=0;
		if(GetComponent<Animation>()["dimianzhongji_1"].time
		>GetComponent<Animation>()["dimianzhongji_1"].length-0.3f-fps.ccyanchi
		){state=Hero_Attack.dmzhongji2;
		}
		if(GetComponent<Animation>()["dimianzhongji_1"].time>1.9f){attackLock=false;}
		if(GetComponent<Animation>()["dimianzhongji_1"].time>1f){attackLockjn=false;}
	}
	/// <summary>
	/// Hold stage: movez is 0, and the character turns with zhuan for the first 0.3 s. It stays
	/// here while the left button is held. Once the button is up and the clip is past 0.3 s it goes
	/// to dmzhongji3, so even a quick tap plays at least 0.3 s of this stage.
	/// </summary>
	private void dmzhongji2(){//地面重击2
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("dimianzhongji_2",0.2f);
		GetComponent<Animation>()["dimianzhongji_2"].speed=1.4f;
		if(GetComponent<Animation>()["dimianzhongji_2"].time<0.3f)
		GetComponent<PersonAnimation>().zhuan();
		huanyuanjiaodu();
		
		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		GetComponent<PersonAnimation>().movez=0;
		if(!Input.GetMouseButton(0)&&GetComponent<Animation>()["dimianzhongji_2"].time>0.3f
		){state=Hero_Attack.dmzhongji3;
		}
		if(GetComponent<Animation>()["dimianzhongji_2"].time>1.9f){attackLock=false;}
		if(GetComponent<Animation>()["dimianzhongji_2"].time>1f){attackLockjn=false;}
	}
	/// <summary>
	/// Release strike: movez rate 8 for the first 0.25 s, with a large (4, 2, 2) collider during
	/// 0.05–0.3 s. The size is set only when PKboss is false.
	/// </summary>
	private void dmzhongji3(){//地面重击3
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("dimianzhongji_3",0.2f);
		GetComponent<Animation>()["dimianzhongji_3"].speed=1.3f;
		if(GetComponent<Animation>()["dimianzhongji_3"].time<0.3f)
		lookat();
		huanyuanjiaodu();
		
		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		if(GetComponent<Animation>()["dimianzhongji_3"].time>0f
		&&GetComponent<Animation>()["dimianzhongji_3"].time<0.25f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*8;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
		}
		if(GetComponent<Animation>()["dimianzhongji_3"].time
		>GetComponent<Animation>()["dimianzhongji_3"].length-0.1f-fps.ccyanchi
		){state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.idle;
		}
		if(GetComponent<Animation>()["dimianzhongji_3"].time>0.5f){attackLock=false;}
		if(GetComponent<Animation>()["dimianzhongji_3"].time>0.3f){attackLockjn=false;}
		if(GetComponent<Animation>()["dimianzhongji_3"].time>0.05f
		&&GetComponent<Animation>()["dimianzhongji_3"].time<0.3f){
		wuqi.GetComponent<BoxCollider>().enabled=true;
			if(!PKboss){
			wuqi.GetComponent<BoxCollider>().size=new Vector3(4f,2f,2f);
			}
		}else{wuqi.GetComponent<BoxCollider>().enabled=false;
		wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);}
		// Largest slowdown limit in this class, 0.45, passed on the thirteenth tick of 0.036
		// (0.468).
		if(dazhong){
			GetComponent<Animation>()["dimianzhongji_3"].speed=0.1f;
			dazhongtime+=Time.deltaTime*1.8f;
		}
		if(dazhongtime>0.45f){
			dazhong=false;
			GetComponent<Animation>()["dimianzhongji_3"].speed=1.3f;
			dazhongtime=0;
		}
	}
	/// <summary>
	/// Pose stage of a sequence that runs dazhao1_1 to dazhao1_5 without further input, each stage
	/// moving on at a fixed point in its clip. It holds still under lookat and sets
	/// lianjicc.lianjidjs to 1 on every tick.
	/// </summary>
	private void dazhao1_0(){//大招摆pose
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("dazhaopose",0.2f);
		GetComponent<Animation>()["dazhaopose"].speed=1f;
		lookat();
		lianjicc.lianjidjs=1;
		huanyuanjiaodu();
		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		GetComponent<PersonAnimation>().movez=0;
		// Chains into dazhao1_1 with PersonAnimation still in attack, so AttackUpdate keeps
		// dispatching the sequence.
		if(GetComponent<Animation>()["dazhaopose"].time
		>GetComponent<Animation>()["dazhaopose"].length-0.1f-fps.ccyanchi
		){state=Hero_Attack.dazhao1_1;
		}
	}
	/// <summary>
	/// Reuses putonggongji_4 with a stronger movez burst (9.2 × 1.2 = 11.04) and the same four
	/// collider windows as attack4.
	/// </summary>
	private void dazhao1_1(){//大招释放（快速连击）
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("putonggongji_4",0.2f);
		GetComponent<Animation>()["putonggongji_4"].speed=1.4f;
		lookat();
		huanyuanjiaodu();

		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		if(GetComponent<Animation>()["putonggongji_4"].time>0.1f
		&&GetComponent<Animation>()["putonggongji_4"].time<0.2f){
			GetComponent<PersonAnimation>().movez=-Time.deltaTime*1.2f;
		}else if(GetComponent<Animation>()["putonggongji_4"].time>1.2f
		&&GetComponent<Animation>()["putonggongji_4"].time<1.4f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*9.2f*1.2f;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
		}
		// Hands over 1.2 s plus fps.ccyanchi before the clip's end. Any locks released below are
		// raised again by the next stage on its first tick.
		if(GetComponent<Animation>()["putonggongji_4"].time
		>GetComponent<Animation>()["putonggongji_4"].length-1.2f-fps.ccyanchi
		){state=Hero_Attack.dazhao1_2;
		}
		if(GetComponent<Animation>()["putonggongji_4"].time>1.8f){attackLock=false;}
		if(GetComponent<Animation>()["putonggongji_4"].time>1.6f){attackLockjn=false;}
		if(GetComponent<Animation>()["putonggongji_4"].time>0.12f
		&&GetComponent<Animation>()["putonggongji_4"].time<0.32f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
		}else if(GetComponent<Animation>()["putonggongji_4"].time>0.42f
		&&GetComponent<Animation>()["putonggongji_4"].time<0.62f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
		}else if(GetComponent<Animation>()["putonggongji_4"].time>0.72f
		&&GetComponent<Animation>()["putonggongji_4"].time<0.92f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
		}else if(GetComponent<Animation>()["putonggongji_4"].time>1.2f
		&&GetComponent<Animation>()["putonggongji_4"].time<1.4f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
		}else{
			wuqi.GetComponent<BoxCollider>().enabled=false;
		}
			if(!PKboss){
				wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);
			}else{
				wuqi.GetComponent<BoxCollider>().size=new Vector3(1f,0.1f,0.1f);
			}
	}
	/// <summary>
	/// Reuses putonggongji_2 with a movez burst of rate 66.24 during 0.25–0.4 s, about 1.3 per tick
	/// at a 0.02 s step.
	/// </summary>
	private void dazhao1_2(){//大招释放（跳跃攻击）
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("putonggongji_2",0.2f);
		GetComponent<Animation>()["putonggongji_2"].speed=1.3f;
		if(GetComponent<Animation>()["putonggongji_2"].time<0.1f)
		lookat();
		huanyuanjiaodu();

		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		if(GetComponent<Animation>()["putonggongji_2"].time>0.25f
		&&GetComponent<Animation>()["putonggongji_2"].time<0.4f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*55.2f*1.2f;
		}else if(GetComponent<Animation>()["putonggongji_2"].time>0.9f
		&&GetComponent<Animation>()["putonggongji_2"].time<1.15f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*1.5f*1.2f;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
		}
		// Setting putonggongji_3 to 0.5 s here, before dazhao1_3's first CrossFade, is what makes
		// that stage open at 0.5 s.
		if(GetComponent<Animation>()["putonggongji_2"].time
		>GetComponent<Animation>()["putonggongji_2"].length-0.9f-fps.ccyanchi
		){GetComponent<Animation>()["putonggongji_3"].time=0.5f;
			state=Hero_Attack.dazhao1_3;
		}
		if(GetComponent<Animation>()["putonggongji_2"].time>0.25f
		&&GetComponent<Animation>()["putonggongji_2"].time<0.4f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
			if(!PKboss){
				wuqi.GetComponent<BoxCollider>().size=new Vector3(3f,2f,2f);
			}else{
				wuqi.GetComponent<BoxCollider>().size=new Vector3(1f,0.1f,0.1f);

			}
		}
		else{wuqi.GetComponent<BoxCollider>().enabled=false;
		wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);}
	}
	
	/// <summary>
	/// Reuses putonggongji_3 with a movez burst of rate 24.24. It hands over 0.9 s before the
	/// clip's end, after setting putonggongji_5 to 0.5 s for dazhao1_4.
	/// </summary>
	private void dazhao1_3(){//大招释放（快速连击2）
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("putonggongji_3",0.2f);
		GetComponent<Animation>()["putonggongji_3"].speed=1.4f;
		if(GetComponent<Animation>()["putonggongji_3"].time<0.6f)
		lookat();
		huanyuanjiaodu();

		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		if(GetComponent<Animation>()["putonggongji_3"].time>0.1f
		&&GetComponent<Animation>()["putonggongji_3"].time<0.2f){
			GetComponent<PersonAnimation>().movez=-Time.deltaTime*1.2f;
		}else if(GetComponent<Animation>()["putonggongji_3"].time>0.6f
		&&GetComponent<Animation>()["putonggongji_3"].time<0.95f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*20.2f*1.2f;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
		}
		if(GetComponent<Animation>()["putonggongji_3"].time
		>GetComponent<Animation>()["putonggongji_3"].length-0.9f-fps.ccyanchi
		){GetComponent<Animation>()["putonggongji_5"].time=0.5f;
			state=Hero_Attack.dazhao1_4;
		}
		if(GetComponent<Animation>()["putonggongji_3"].time>0.72f
		&&GetComponent<Animation>()["putonggongji_3"].time<0.92f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
			if(!PKboss){
				wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);
			}else{
				wuqi.GetComponent<BoxCollider>().size=new Vector3(1f,0.1f,0.1f);

			}
		}
		else{wuqi.GetComponent<BoxCollider>().enabled=false;}
	}
	/// <summary>
	/// Reuses putonggongji_5 with a movez burst of rate 43.44 and moves to dazhao1_5 1.4 s before
	/// the clip's end.
	/// </summary>
	private void dazhao1_4(){//大招释放（快速连击3）
		attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("putonggongji_5",0.1f);
		GetComponent<Animation>()["putonggongji_5"].speed=1.3f;
		if(GetComponent<Animation>()["putonggongji_5"].time<0.6f)
		lookat();
		huanyuanjiaodu();
		
		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		if(GetComponent<Animation>()["putonggongji_5"].time>0.1f
		&&GetComponent<Animation>()["putonggongji_5"].time<0.2f){
			GetComponent<PersonAnimation>().movez=-Time.deltaTime*1.2f;
		}else if(GetComponent<Animation>()["putonggongji_5"].time>0.7f
		&&GetComponent<Animation>()["putonggongji_5"].time<0.95f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*36.2f*1.2f;
		}else if(GetComponent<Animation>()["putonggongji_5"].time>1.85f
		&&GetComponent<Animation>()["putonggongji_5"].time<2.2f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*2.2f*1.2f;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
		}
		if(GetComponent<Animation>()["putonggongji_5"].time
		>GetComponent<Animation>()["putonggongji_5"].length-1.4f-fps.ccyanchi
		){state=Hero_Attack.dazhao1_5;
		}
		if(GetComponent<Animation>()["putonggongji_5"].time>1.8f){attackLock=false;}
		if(GetComponent<Animation>()["putonggongji_5"].time>1.6f){attackLockjn=false;}
		if(GetComponent<Animation>()["putonggongji_5"].time>0.7f
		&&GetComponent<Animation>()["putonggongji_5"].time<0.95f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
			if(!PKboss){
				wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);
			}else{
				wuqi.GetComponent<BoxCollider>().size=new Vector3(1f,0.1f,0.1f);
			}
		}
		else{wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);wuqi.GetComponent<BoxCollider>().enabled=false;}
	}
	/// <summary>
	/// Final stage: the same clip, movement and timings as dmyuancheng_yuandi, ending in attack0
	/// and idle.
	/// </summary>
	private void dazhao1_5(){//大招释放（导弹飞击）
		attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("dimianyuancheng",0.1f);
		GetComponent<Animation>()["dimianyuancheng"].speed=1.4f;
		if(GetComponent<Animation>()["dimianyuancheng"].time<0.5f)
		lookat();
		huanyuanjiaodu();
		
		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		if(GetComponent<Animation>()["dimianyuancheng"].time>0.1f
		&&GetComponent<Animation>()["dimianyuancheng"].time<0.6f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*4;
		}else if(GetComponent<Animation>()["dimianyuancheng"].time>=1.1f
		&&GetComponent<Animation>()["dimianyuancheng"].time<1.4f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*3;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
		}
		if(GetComponent<Animation>()["dimianyuancheng"].time
		>GetComponent<Animation>()["dimianyuancheng"].length-0.1f-fps.ccyanchi
		){state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.idle;
		}
		if(GetComponent<Animation>()["dimianyuancheng"].time>1.4f){attackLock=false;}
		if(GetComponent<Animation>()["dimianyuancheng"].time>1f){attackLockjn=false;}
	}
	/// <summary>
	/// Ground ranged move: lookat for the first 0.5 s, then small movez steps during 0.1–0.6 s and
	/// 1.1–1.4 s. It makes no change to the strike collider.
	/// </summary>
	private void dmyuancheng_yuandi(){//地面远程原地
		attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("dimianyuancheng",0.1f);
		GetComponent<Animation>()["dimianyuancheng"].speed=1.4f;
		if(GetComponent<Animation>()["dimianyuancheng"].time<0.5f)
		lookat();
		huanyuanjiaodu();
		
		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		if(GetComponent<Animation>()["dimianyuancheng"].time>0.1f
		&&GetComponent<Animation>()["dimianyuancheng"].time<0.6f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*4;
		}else if(GetComponent<Animation>()["dimianyuancheng"].time>=1.1f
		&&GetComponent<Animation>()["dimianyuancheng"].time<1.4f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*3;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
		}
		if(GetComponent<Animation>()["dimianyuancheng"].time
		>GetComponent<Animation>()["dimianyuancheng"].length-0.1f-fps.ccyanchi
		){state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.idle;
		}
		if(GetComponent<Animation>()["dimianyuancheng"].time>1.4f){attackLock=false;}
		if(GetComponent<Animation>()["dimianyuancheng"].time>1f){attackLockjn=false;}
	}
	/// <summary>
	/// movez rate 1 for the whole clip, zeroed on exit. It opens no collider.
	/// </summary>
	private void dmyuancheng_qian(){//地面远程向前
		attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("dimianyuancheng_qian",0.1f);
		GetComponent<Animation>()["dimianyuancheng_qian"].speed=1.2f;
		if(GetComponent<Animation>()["dimianyuancheng_qian"].time<0.3f
		&&!Input.GetKey(KeyCode.LeftShift)
		&&state==Hero_Attack.attack2){
		}
		huanyuanjiaodu();
		
		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		GetComponent<PersonAnimation>().movez=Time.deltaTime*1;
		if(GetComponent<Animation>()["dimianyuancheng_qian"].time
		>GetComponent<Animation>()["dimianyuancheng_qian"].length-0.1f-fps.ccyanchi
		){
			GetComponent<PersonAnimation>().movez=0;
			state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.idle;
		}
		if(GetComponent<Animation>()["dimianyuancheng_qian"].time>0.9f){attackLock=false;}
		if(GetComponent<Animation>()["dimianyuancheng_qian"].time>0.7f){attackLockjn=false;}
	}
	/// <summary>
	/// Same as dmyuancheng_qian but with movez rate −2.
	/// </summary>
	private void dmyuancheng_hou(){//地面远程向后
		attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("dimianyuancheng_hou",0.1f);
		GetComponent<Animation>()["dimianyuancheng_hou"].speed=1.2f;
		if(GetComponent<Animation>()["dimianyuancheng_hou"].time<0.3f
		&&!Input.GetKey(KeyCode.LeftShift)
		&&state==Hero_Attack.attack2){
		}
		huanyuanjiaodu();
		
		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		GetComponent<PersonAnimation>().movez=-Time.deltaTime*2;
		if(GetComponent<Animation>()["dimianyuancheng_hou"].time
		>GetComponent<Animation>()["dimianyuancheng_hou"].length-0.1f-fps.ccyanchi
		){GetComponent<PersonAnimation>().movez=0;
		state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.idle;
		}
		if(GetComponent<Animation>()["dimianyuancheng_hou"].time>0.9f){attackLock=false;}
		if(GetComponent<Animation>()["dimianyuancheng_hou"].time>0.7f){attackLockjn=false;}
	}
	/// <summary>
	/// Air slide: movey rate 2 during 0.2–0.7 s, then −1 until 3 s. lookat runs until 0.8 s. A
	/// click during this move takes FixedUpdate to konghuali1_2.
	/// </summary>
	private void konghuali1(){//空中滑砂1
		attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("kongzhonghuali_1",0.2f);
		GetComponent<Animation>()["kongzhonghuali_1"].speed=1.1f;
		if(GetComponent<Animation>()["kongzhonghuali_1"].time<0.8f)
		lookat();
		if(GetComponent<Animation>()["kongzhonghuali_1"].time>0.2f
		&&GetComponent<Animation>()["kongzhonghuali_1"].time<0.7f){
			GetComponent<PersonAnimation>().movey=Time.deltaTime*2;
			GetComponent<PersonAnimation>().movez=Time.deltaTime*1;
		}else if(GetComponent<Animation>()["kongzhonghuali_1"].time>0.7f
		&&GetComponent<Animation>()["kongzhonghuali_1"].time<3f){
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*1;GetComponent<PersonAnimation>().movez=0;
		}else{
			GetComponent<PersonAnimation>().movey=0;
			GetComponent<PersonAnimation>().movez=0;
		}
		if(GetComponent<Animation>()["kongzhonghuali_1"].time
		>GetComponent<Animation>()["kongzhonghuali_1"].length-0.1f-fps.ccyanchi
		){
			state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpdaiji;
		}
		if(GetComponent<Animation>()["kongzhonghuali_1"].time>2f){attackLock=false;}
		if(GetComponent<Animation>()["kongzhonghuali_1"].time>1.8f){attackLockjn=false;}
		// Landing ends the move before any collider code runs: the collider is shut,
		// PersonAnimation goes to jumpluodi, and the method returns.
		if(GetComponent<CharacterController>().isGrounded){
			wuqi.GetComponent<BoxCollider>().enabled=false;
			state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpluodi;
			return;
		}
		// First hit during 0.2–0.6 s uses a (4, 2, 2) box whatever PKboss is. Between 0.9 and 2.4
		// s the collider is on for 0.1 s in every 0.2 s (0.9–1.0, 1.1–1.2 and so on up to
		// 2.3–2.4), giving a run of repeated hits.
		if(
		GetComponent<Animation>()["kongzhonghuali_1"].time>0.2f
		&&GetComponent<Animation>()["kongzhonghuali_1"].time<0.6f
		){
			wuqi.GetComponent<BoxCollider>().enabled=true;
			wuqi.GetComponent<BoxCollider>().size=new Vector3(4f,2f,2f);
		}else if(
		GetComponent<Animation>()["kongzhonghuali_1"].time>0.9f
		&&GetComponent<Animation>()["kongzhonghuali_1"].time<2.4f
		){
			if(GetComponent<Animation>()["kongzhonghuali_1"].time>0.7f
			&&GetComponent<Animation>()["kongzhonghuali_1"].time<0.8f){
				wuqi.GetComponent<BoxCollider>().enabled=true;
			}else if(GetComponent<Animation>()["kongzhonghuali_1"].time>0.9f
			&&GetComponent<Animation>()["kongzhonghuali_1"].time<1f){
				wuqi.GetComponent<BoxCollider>().enabled=true;
			}else if(GetComponent<Animation>()["kongzhonghuali_1"].time>1.1f
			&&GetComponent<Animation>()["kongzhonghuali_1"].time<1.2f){
				wuqi.GetComponent<BoxCollider>().enabled=true;
			}else if(GetComponent<Animation>()["kongzhonghuali_1"].time>1.3f
			&&GetComponent<Animation>()["kongzhonghuali_1"].time<1.4f){
				wuqi.GetComponent<BoxCollider>().enabled=true;
			}else if(GetComponent<Animation>()["kongzhonghuali_1"].time>1.5f
			&&GetComponent<Animation>()["kongzhonghuali_1"].time<1.6f){
				wuqi.GetComponent<BoxCollider>().enabled=true;
			}else if(GetComponent<Animation>()["kongzhonghuali_1"].time>1.7f
			&&GetComponent<Animation>()["kongzhonghuali_1"].time<1.8f){
				wuqi.GetComponent<BoxCollider>().enabled=true;
			}else if(GetComponent<Animation>()["kongzhonghuali_1"].time>1.9f
			&&GetComponent<Animation>()["kongzhonghuali_1"].time<2.0f){
				wuqi.GetComponent<BoxCollider>().enabled=true;
			}else if(GetComponent<Animation>()["kongzhonghuali_1"].time>2.1f
			&&GetComponent<Animation>()["kongzhonghuali_1"].time<2.2f){
				wuqi.GetComponent<BoxCollider>().enabled=true;
			}else if(GetComponent<Animation>()["kongzhonghuali_1"].time>2.3f
			&&GetComponent<Animation>()["kongzhonghuali_1"].time<2.4f){
				wuqi.GetComponent<BoxCollider>().enabled=true;
			}else{
				wuqi.GetComponent<BoxCollider>().enabled=false;
			}
			if(!PKboss){
				wuqi.GetComponent<BoxCollider>().size=new Vector3(3f,2f,2f);
			}
		}else{wuqi.GetComponent<BoxCollider>().enabled=false;
		wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);}
	}
	
	/// <summary>
	/// Air follow-up. movey climbs through rates 3, 5 and 8 while movez is negative. During
	/// 0.45–0.7 s movey is −20 and movez 20, with the collider open. After that movey stays at −12
	/// until just before the exit.
	/// </summary>
	private void konghuali1_2(){//空中滑砂1_2
		attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("kongzhonghuali_2",0.2f);
		GetComponent<Animation>()["kongzhonghuali_2"].speed=1.4f;
		if(GetComponent<Animation>()["kongzhonghuali_2"].time<0.3f){
			GetComponent<PersonAnimation>().zhuan();
			if(!Input.GetKey(KeyCode.LeftShift)
			&&state==Hero_Attack.attack2){
			}
		}
		if(GetComponent<Animation>()["kongzhonghuali_2"].time>0f
		&&GetComponent<Animation>()["kongzhonghuali_2"].time<0.2f){
			GetComponent<PersonAnimation>().movey=Time.deltaTime*3;
			GetComponent<PersonAnimation>().movez=-Time.deltaTime*4;
		}else if(GetComponent<Animation>()["kongzhonghuali_2"].time>0.2f
		&&GetComponent<Animation>()["kongzhonghuali_2"].time<0.35f){
			GetComponent<PersonAnimation>().movey=Time.deltaTime*5;
			GetComponent<PersonAnimation>().movez=-Time.deltaTime*2;
		}else if(GetComponent<Animation>()["kongzhonghuali_2"].time>0.35f
		&&GetComponent<Animation>()["kongzhonghuali_2"].time<0.45f){
			GetComponent<PersonAnimation>().movey=Time.deltaTime*8;
			GetComponent<PersonAnimation>().movez=-Time.deltaTime*1;
		}else if(GetComponent<Animation>()["kongzhonghuali_2"].time>0.45f
		&&GetComponent<Animation>()["kongzhonghuali_2"].time<0.7f){
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*20;
			GetComponent<PersonAnimation>().movez=Time.deltaTime*20;
		}else if(GetComponent<Animation>()["kongzhonghuali_2"].time
		<
		GetComponent<Animation>()["kongzhonghuali_2"].length-0.1f-fps.ccyanchi-0.1f){
			// The −12 band ends 0.2 s plus fps.ccyanchi before the clip's end. That is 0.1 s
			// earlier than the exit check below, leaving a short interval with no movement.
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*12;GetComponent<PersonAnimation>().movez=0f;
		}else{
			GetComponent<PersonAnimation>().movey=0;
			GetComponent<PersonAnimation>().movez=0;
		}
		if(GetComponent<Animation>()["kongzhonghuali_2"].time
		>GetComponent<Animation>()["kongzhonghuali_2"].length-0.1f-fps.ccyanchi
		){
			state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpdaiji;
		}
		if(GetComponent<Animation>()["kongzhonghuali_2"].time>1f)
		{attackLock=false;}
		if(GetComponent<Animation>()["kongzhonghuali_2"].time>0.8f)
		{attackLockjn=false;}
		// Same landing rule as konghuali1: the collider is shut and the method returns before the
		// windows below could reopen it.
		if(GetComponent<CharacterController>().isGrounded){
			wuqi.GetComponent<BoxCollider>().enabled=false;
			state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpluodi;
			return;
		}
		if(GetComponent<Animation>()["kongzhonghuali_2"].time>0.45f
		&&GetComponent<Animation>()["kongzhonghuali_2"].time<0.7f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
			if(!PKboss){
				wuqi.GetComponent<BoxCollider>().size=new Vector3(3f,2f,2f);
			}else{
				wuqi.GetComponent<BoxCollider>().size=new Vector3(1f,0.5f,0.5f);

			}
		}
		else{wuqi.GetComponent<BoxCollider>().enabled=false;
		wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);}
	}
	/// <summary>
	/// Air slide with a long drift (movez 3, movey −2) during 0.4–1.45 s. A movez dash at rate 185
	/// × 0.2 = 37 follows during 1.6–1.85 s, with movez then easing to 2 and 1. lookat runs until
	/// the drift ends at 1.45 s.
	/// </summary>
	private void konghuali2(){//空中滑砂2
		attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("kongzhonghualijineng_2",0.2f);
		GetComponent<Animation>()["kongzhonghualijineng_2"].speed=1.3f;
		if(GetComponent<Animation>()["kongzhonghualijineng_2"].time<1.45f)
		lookat();
		if(GetComponent<Animation>()["kongzhonghualijineng_2"].time>0.4f
		&&GetComponent<Animation>()["kongzhonghualijineng_2"].time<1.45f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*3;
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*2;
		}else if(GetComponent<Animation>()["kongzhonghualijineng_2"].time>1.6f
		&&GetComponent<Animation>()["kongzhonghualijineng_2"].time<1.85f){
			// About 0.74 per tick at a 0.02 s step.
			GetComponent<PersonAnimation>().movez=Time.deltaTime*185*0.2f;
			GetComponent<PersonAnimation>().movey=Time.deltaTime*1;
		}else if(GetComponent<Animation>()["kongzhonghualijineng_2"].time>1.85f
		&&GetComponent<Animation>()["kongzhonghualijineng_2"].time<2.05f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*10*0.2f;
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*1;
		}else if(GetComponent<Animation>()["kongzhonghualijineng_2"].time>2.05f
		&&GetComponent<Animation>()["kongzhonghualijineng_2"].time<2.35f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*5*0.2f;
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*2;
		}else{
			GetComponent<PersonAnimation>().movey=0;
			GetComponent<PersonAnimation>().movez=0;
		}
		if(GetComponent<Animation>()["kongzhonghualijineng_2"].time
		>GetComponent<Animation>()["kongzhonghualijineng_2"].length-0.1f-fps.ccyanchi
		){
			state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpdaiji;
		}
		if(GetComponent<Animation>()["kongzhonghualijineng_2"].time>1.2f){attackLock=false;}
		if(GetComponent<Animation>()["kongzhonghualijineng_2"].time>1f){attackLockjn=false;}
		if(GetComponent<CharacterController>().isGrounded){
			wuqi.GetComponent<BoxCollider>().enabled=false;
			state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpluodi;
			return;
		}
		// The collider is open over the drift and over 1.65–1.85 s of the dash. In PKboss mode it
		// uses (2, 0.5, 0.5).
		if(GetComponent<Animation>()["kongzhonghualijineng_2"].time>0.4f
		&&GetComponent<Animation>()["kongzhonghualijineng_2"].time<1.45f
		||GetComponent<Animation>()["kongzhonghualijineng_2"].time>1.65f
		&&GetComponent<Animation>()["kongzhonghualijineng_2"].time<1.85f
		){
		wuqi.GetComponent<BoxCollider>().enabled=true;
			if(!PKboss){
			wuqi.GetComponent<BoxCollider>().size=new Vector3(3f,2f,2f);
			}else{
				wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);
			}
		}else{wuqi.GetComponent<BoxCollider>().enabled=false;
		wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);}
	}
	/// <summary>
	/// Same shape as konghuali2 on kongzhonghualijineng_3, but with a slower dash (25 × 0.2 = 5)
	/// and no collider code; it turns with zhuan for the first 0.3 s. During 1.6–1.85 s movey is
	/// not written, so it normally keeps the 0 written in the gap before.
	/// </summary>
	private void konghuali3(){//空中滑砂统一为地面滑砂3
		attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("kongzhonghualijineng_3",0.2f);
		GetComponent<Animation>()["kongzhonghualijineng_3"].speed=1.3f;
		if(GetComponent<Animation>()["kongzhonghualijineng_3"].time<0.3f){
			GetComponent<PersonAnimation>().zhuan();
			if(!Input.GetKey(KeyCode.LeftShift)
			&&state==Hero_Attack.attack2){
			}
		}
		if(GetComponent<Animation>()["kongzhonghualijineng_3"].time>0.4f
		&&GetComponent<Animation>()["kongzhonghualijineng_3"].time<1.45f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*3;
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*2;
		}else if(GetComponent<Animation>()["kongzhonghualijineng_3"].time>1.6f
		&&GetComponent<Animation>()["kongzhonghualijineng_3"].time<1.85f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*25*0.2f;
		}else if(GetComponent<Animation>()["kongzhonghualijineng_3"].time>1.85f
		&&GetComponent<Animation>()["kongzhonghualijineng_3"].time<2.05f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*10*0.2f;
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*1;
		}else if(GetComponent<Animation>()["kongzhonghualijineng_3"].time>2.05f
		&&GetComponent<Animation>()["kongzhonghualijineng_3"].time<2.4f){
			GetComponent<PersonAnimation>().movez=Time.deltaTime*5*0.2f;
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*2;
		}else{
			GetComponent<PersonAnimation>().movey=0;
			GetComponent<PersonAnimation>().movez=0;
		}
		if(GetComponent<Animation>()["kongzhonghualijineng_3"].time
		>GetComponent<Animation>()["kongzhonghualijineng_3"].length-0.1f-fps.ccyanchi
		){
			state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpdaiji;
		}
		if(GetComponent<Animation>()["kongzhonghualijineng_3"].time>1.2f){attackLock=false;}
		if(GetComponent<Animation>()["kongzhonghualijineng_3"].time>1f){attackLockjn=false;}
		// Landing sets jumpluodi without returning, since no collider code follows in this method.
		if(GetComponent<CharacterController>().isGrounded){
			state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpluodi;
		}
	}
		/// <summary>
		/// Air follow-up from the air dodge. For the first 0.2 s it writes movey at rate 10, plus
		/// movez at rate 30 while the target is more than 1 unit away (squared distance above 1).
		/// It then drifts with small movey and movez until 1.45 s. The collider opens in five short
		/// windows between 0.1 and 1.3 s.
		/// </summary>
		private void kongqishou1(){//空中气手
		attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("kongzhongqishou_1",0.2f);
		GetComponent<Animation>()["kongzhongqishou_1"].speed=1.4f;
		if(GetComponent<Animation>()["kongzhongqishou_1"].time<0.2f)
		lookat();
		if(GetComponent<Animation>()["kongzhongqishou_1"].time<0.2f){
			if(Vector3.SqrMagnitude(gameObject.transform.position - GetComponent<PersonAnimation>().target.position) > 1f)
			GetComponent<PersonAnimation>().movez=Time.deltaTime*30;
			GetComponent<PersonAnimation>().movey=Time.deltaTime*10;
		}else if(GetComponent<Animation>()["kongzhongqishou_1"].time>0.2f
		&&GetComponent<Animation>()["kongzhongqishou_1"].time<1.45f){
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*2;
			GetComponent<PersonAnimation>().movez=Time.deltaTime*1;
		}else{
			GetComponent<PersonAnimation>().movey=0;
			GetComponent<PersonAnimation>().movez=0;
		}
		if(GetComponent<Animation>()["kongzhongqishou_1"].time
		>GetComponent<Animation>()["kongzhongqishou_1"].length-0.1f-fps.ccyanchi
		){
			state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpdaiji;
		}
		if(GetComponent<Animation>()["kongzhongqishou_1"].time>1.7f){attackLock=false;}
		if(GetComponent<Animation>()["kongzhongqishou_1"].time>1.5f){attackLockjn=false;}
		if(GetComponent<CharacterController>().isGrounded){
		wuqi.GetComponent<BoxCollider>().enabled=false;
			state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpluodi;
			return;
		}
		if(GetComponent<Animation>()["kongzhongqishou_1"].time>0.1f
		&&GetComponent<Animation>()["kongzhongqishou_1"].time<0.2f){
		wuqi.GetComponent<BoxCollider>().enabled=true;
		}else if(GetComponent<Animation>()["kongzhongqishou_1"].time>0.3f
		&&GetComponent<Animation>()["kongzhongqishou_1"].time<0.4f){
		wuqi.GetComponent<BoxCollider>().enabled=true;
		}else if(GetComponent<Animation>()["kongzhongqishou_1"].time>0.6f
		&&GetComponent<Animation>()["kongzhongqishou_1"].time<0.7f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
		}else if(GetComponent<Animation>()["kongzhongqishou_1"].time>0.8f
		&&GetComponent<Animation>()["kongzhongqishou_1"].time<0.9f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
		}else if(GetComponent<Animation>()["kongzhongqishou_1"].time>1f
		&&GetComponent<Animation>()["kongzhongqishou_1"].time<1.3f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
		}
		else{wuqi.GetComponent<BoxCollider>().enabled=false;}
			if(!PKboss){
			wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);
			}else{
			wuqi.GetComponent<BoxCollider>().size=new Vector3(1f,0.1f,0.1f);
			}
		// Slowdown limit 0.25, passed on the seventh tick of 0.036 (0.252) at a 0.02 s step.
		if(dazhong){
			GetComponent<Animation>()["kongzhongqishou_1"].speed=0.1f;
			dazhongtime+=Time.deltaTime*1.8f;
		}
		if(dazhongtime>0.25f){
			dazhong=false;
			GetComponent<Animation>()["kongzhongqishou_1"].speed=1.4f;
			dazhongtime=0;
		}
	}
	
	/// <summary>
	/// Air rising strike, entered with its clip at 0.1 s. It turns with zhuan for 0.3 s, writes
	/// movey 8 and movez 4 during 0.3–0.7 s, then movey −4. It exits into jumpdaiji 0.3 s plus
	/// fps.ccyanchi before the clip's end.
	/// </summary>
	private void kongshangtiao(){//空中上挑
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("kongzhongshangtiao",0.2f);
		GetComponent<Animation>()["kongzhongshangtiao"].speed=1.4f;
		if(GetComponent<Animation>()["kongzhongshangtiao"].time<0.3f){
			GetComponent<PersonAnimation>().zhuan();
			if(!Input.GetKey(KeyCode.LeftShift)
			&&state==Hero_Attack.attack2){
			}
		}
		if(GetComponent<Animation>()["kongzhongshangtiao"].time>0.3f
		&&GetComponent<Animation>()["kongzhongshangtiao"].time<0.7f){
			GetComponent<PersonAnimation>().movey=Time.deltaTime*8;
			GetComponent<PersonAnimation>().movez=Time.deltaTime*4;
		}else if(GetComponent<Animation>()["kongzhongshangtiao"].time>0.7f
		&&GetComponent<Animation>()["kongzhongshangtiao"].time<3f){
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*4;GetComponent<PersonAnimation>().movez=0;
		}else{
			GetComponent<PersonAnimation>().movey=0;
			GetComponent<PersonAnimation>().movez=0;
		}
		if(GetComponent<Animation>()["kongzhongshangtiao"].time
		>GetComponent<Animation>()["kongzhongshangtiao"].length-0.3f-fps.ccyanchi
		){
			state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpdaiji;
		}
		if(GetComponent<Animation>()["kongzhongshangtiao"].time>0.8f){attackLock=false;}
		if(GetComponent<Animation>()["kongzhongshangtiao"].time>0.6f){attackLockjn=false;}
		if(GetComponent<CharacterController>().isGrounded){
			wuqi.GetComponent<BoxCollider>().enabled=false;
			state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpluodi;
			return;
		}
		if(GetComponent<Animation>()["kongzhongshangtiao"].time>0.36f
		&&GetComponent<Animation>()["kongzhongshangtiao"].time<0.65f){
			wuqi.GetComponent<BoxCollider>().enabled=true;
			if(!PKboss){
				wuqi.GetComponent<BoxCollider>().size=new Vector3(3f,2f,2f);
			}else{
				wuqi.GetComponent<BoxCollider>().size=new Vector3(3f,0.1f,0.1f);

			}
		}
		else{wuqi.GetComponent<BoxCollider>().enabled=false;
		wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);}
		// Slowdown limit 0.3, passed on the ninth tick of 0.036 (0.324).
		if(dazhong){
			GetComponent<Animation>()["kongzhongshangtiao"].speed=0.1f;
			dazhongtime+=Time.deltaTime*1.8f;
		}
		if(dazhongtime>0.3f){
			dazhong=false;
			GetComponent<Animation>()["kongzhongshangtiao"].speed=1.4f;
			dazhongtime=0;
		}
	}
	/// <summary>
	/// First stage of kongxiapi: movey rate 4 for 0.4 s, then −8. At the exit point it switches to
	/// kongxiapi_2 rather than ending, so PersonAnimation stays in attack.
	/// </summary>
	private void kongxiapi(){//空中下劈
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("kongzhongxiapi_1",0.2f);

		GetComponent<Animation>()["kongzhongxiapi_1"].speed=1f;
		if(GetComponent<Animation>()["kongzhongxiapi_1"].time<0.3f)
		lookat();
		if(GetComponent<Animation>()["kongzhongxiapi_1"].time>0f
		&&GetComponent<Animation>()["kongzhongxiapi_1"].time<0.4f){
			GetComponent<PersonAnimation>().movey=Time.deltaTime*4;
			GetComponent<PersonAnimation>().movez=Time.deltaTime*1;
		}else if(GetComponent<Animation>()["kongzhongxiapi_1"].time>0.4f
		&&GetComponent<Animation>()["kongzhongxiapi_1"].time
		<GetComponent<Animation>()["kongzhongxiapi_1"].length-0.1f-fps.ccyanchi){
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*8;
			GetComponent<PersonAnimation>().movez=0;
		}else{
			GetComponent<PersonAnimation>().movey=0;
			GetComponent<PersonAnimation>().movez=0;
		}
		if(GetComponent<Animation>()["kongzhongxiapi_1"].time
		>GetComponent<Animation>()["kongzhongxiapi_1"].length-0.1f-fps.ccyanchi
		){
			state=Hero_Attack.kongxiapi_2;
		}
		if(GetComponent<Animation>()["kongzhongxiapi_1"].time
		>0.8f){attackLock=false;}
		if(GetComponent<Animation>()["kongzhongxiapi_1"].time>0.6f){attackLockjn=false;}
	}
	/// <summary>
	/// Slam: movey rate −118 (2.36 per tick at a 0.02 s step) on every tick until the controller is
	/// grounded, with a long 0.5 s blend. There is no clip-time exit, so landing ends it: movey is
	/// zeroed, both locks drop, and PersonAnimation goes to xiapiluodi.
	/// </summary>
	private void kongxiapi2(){//空中下劈摔
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("kongzhongxiapi_2",0.5f);
		GetComponent<Animation>()["kongzhongxiapi_2"].speed=1f;
		GetComponent<PersonAnimation>().movey=-Time.deltaTime*118;
		GetComponent<PersonAnimation>().movez=0;
		if(GetComponent<CharacterController>().isGrounded){
			GetComponent<PersonAnimation>().movey=0;
			attackLock=false;attackLockjn=false;
			state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.xiapiluodi;
		}
		// Enabled on every tick of this stage, including the tick that lands.
		wuqi_tui.GetComponent<BoxCollider>().enabled=true;
	}
/// <summary>
/// Air ranged move: movey −2 for 0.6 s. Between 0.6 and 1 s movez is negative (rates 16, 10, 5)
/// with a short positive movey. After that movey is −8. Landing switches to jumpluodi without an
/// early return, and the method has no collider code.
/// </summary>
private void kongyuancheng1(){//空中远程
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("kongzhongyuancheng_2",0.2f);
		GetComponent<Animation>()["kongzhongyuancheng_2"].speed=1.5f;

		if(GetComponent<Animation>()["kongzhongyuancheng_2"].time<0.3f)
		lookat();
		if(GetComponent<Animation>()["kongzhongyuancheng_2"].time<0.6f){
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*2;
			GetComponent<PersonAnimation>().movez=0;
		}else if(GetComponent<Animation>()["kongzhongyuancheng_2"].time>0.6f
		&&GetComponent<Animation>()["kongzhongyuancheng_2"].time<0.8f){
			GetComponent<PersonAnimation>().movey=Time.deltaTime*12;
			GetComponent<PersonAnimation>().movez=-Time.deltaTime*16;
		}else if(GetComponent<Animation>()["kongzhongyuancheng_2"].time>0.8f
		&&GetComponent<Animation>()["kongzhongyuancheng_2"].time<0.9f){
			GetComponent<PersonAnimation>().movey=Time.deltaTime*2;
			GetComponent<PersonAnimation>().movez=-Time.deltaTime*10;
		}else if(GetComponent<Animation>()["kongzhongyuancheng_2"].time>0.9f
		&&GetComponent<Animation>()["kongzhongyuancheng_2"].time<1f){
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*2;
			GetComponent<PersonAnimation>().movez=-Time.deltaTime*5;
		}else{
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*8;
			GetComponent<PersonAnimation>().movez=0;
		}
		if(GetComponent<Animation>()["kongzhongyuancheng_2"].time
		>GetComponent<Animation>()["kongzhongyuancheng_2"].length-0.1f-fps.ccyanchi
		){
			state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpdaiji;
		}
		if(GetComponent<Animation>()["kongzhongyuancheng_2"].time>1.2f){attackLock=false;}
		if(GetComponent<Animation>()["kongzhongyuancheng_2"].time>1.1f){attackLockjn=false;}
		if(GetComponent<CharacterController>().isGrounded){
			state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpluodi;
		}
	}
	/// <summary>
	/// First air strike, entered with its clip at 0.15 s. Both movement values are zeroed first, so
	/// outside the two negative-movey bands (rates 1.5 then 4) the character is given no movement.
	/// The collider is open during 0.35–0.6 s.
	/// </summary>
	private void kongattack1(){//空中攻击1
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("kongzhongputonggongji_1",0.2f);
		GetComponent<Animation>()["kongzhongputonggongji_1"].speed=1.5f;
		if(GetComponent<Animation>()["kongzhongputonggongji_1"].time<0.3f)
		lookat();
		GetComponent<PersonAnimation>().movez=0;
		GetComponent<PersonAnimation>().movey=0;
		if(GetComponent<Animation>()["kongzhongputonggongji_1"].time>0.05f
		&&GetComponent<Animation>()["kongzhongputonggongji_1"].time<0.65f){
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*1.5f;
		}else if(GetComponent<Animation>()["kongzhongputonggongji_1"].time>0.65f
		&&GetComponent<Animation>()["kongzhongputonggongji_1"].time<0.95f){
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*4f;
		}else{
			GetComponent<PersonAnimation>().movez=0f;
		}
		if(GetComponent<Animation>()["kongzhongputonggongji_1"].time
		>GetComponent<Animation>()["kongzhongputonggongji_1"].length-0.1f-fps.ccyanchi
		){state=Hero_Attack.attack0;
		GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpdaiji;
		}
		if(GetComponent<Animation>()["kongzhongputonggongji_1"].time>0.7f){attackLock=false;}
		if(GetComponent<Animation>()["kongzhongputonggongji_1"].time>0.5f){attackLockjn=false;}
		// The landing check comes before the collider window, so a strike that lands never reopens
		// the collider on its last tick.
		if(GetComponent<CharacterController>().isGrounded){
			wuqi.GetComponent<BoxCollider>().enabled=false;
			state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpluodi;
			return;
		}
		if(GetComponent<Animation>()["kongzhongputonggongji_1"].time>0.35f
		&&GetComponent<Animation>()["kongzhongputonggongji_1"].time<0.6f){
		wuqi.GetComponent<BoxCollider>().enabled=true;
			if(!PKboss){
			wuqi.GetComponent<BoxCollider>().size=new Vector3(3f,2f,2f);
			}
		}
		else{wuqi.GetComponent<BoxCollider>().enabled=false;
		wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);}
	}
	/// <summary>
	/// Second air strike: movey −0.5 until 0.65 s, then −4. movez is written only in the first
	/// band, so elsewhere it keeps its last value.
	/// </summary>
	private void kongattack2(){//空中攻击2
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("kongzhongputonggongji_2",0.2f);
		GetComponent<Animation>()["kongzhongputonggongji_2"].speed=1.5f;
		if(GetComponent<Animation>()["kongzhongputonggongji_2"].time<0.3f)
		lookat();
		if(GetComponent<Animation>()["kongzhongputonggongji_2"].time>0.05f
		&&GetComponent<Animation>()["kongzhongputonggongji_2"].time<0.65f){
			GetComponent<PersonAnimation>().movez=0f;
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*0.5f;
		}else if(GetComponent<Animation>()["kongzhongputonggongji_2"].time>0.65f
		&&GetComponent<Animation>()["kongzhongputonggongji_2"].time<0.95f){
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*4f;
		}else{
			GetComponent<PersonAnimation>().movey=0;
		}
		if(GetComponent<Animation>()["kongzhongputonggongji_2"].time
		>GetComponent<Animation>()["kongzhongputonggongji_2"].length-0.1f-fps.ccyanchi
		){state=Hero_Attack.attack0;
		GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpdaiji;
		}
		if(GetComponent<Animation>()["kongzhongputonggongji_2"].time>0.6f){attackLock=false;}
		if(GetComponent<Animation>()["kongzhongputonggongji_2"].time>0.4f){attackLockjn=false;}
		if(GetComponent<CharacterController>().isGrounded){
			wuqi.GetComponent<BoxCollider>().enabled=false;
			state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpluodi;
			return;
		}
		if(GetComponent<Animation>()["kongzhongputonggongji_2"].time>0.15f
		&&GetComponent<Animation>()["kongzhongputonggongji_2"].time<0.4f){
		wuqi.GetComponent<BoxCollider>().enabled=true;
			if(!PKboss){
			wuqi.GetComponent<BoxCollider>().size=new Vector3(3f,2f,2f);
			}
		}
		else{wuqi.GetComponent<BoxCollider>().enabled=false;
		wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);}
		// Slowdown at 0.3 speed with a 0.16 limit, passed on the fifth tick of 0.036 (0.18).
		if(dazhong){
			GetComponent<Animation>()["kongzhongputonggongji_2"].speed=0.3f;
			dazhongtime+=Time.deltaTime*1.8f;
		}
		if(dazhongtime>0.16f){
			dazhong=false;
			GetComponent<Animation>()["kongzhongputonggongji_2"].speed=1.5f;
			dazhongtime=0;
		}
	}
	/// <summary>
	/// Third air strike. It turns with zhuan for 0.3 s, writes movey −0.2 until 0.65 s, then −4
	/// during 0.85–1.5 s. It exits 0.8 s plus fps.ccyanchi before the clip's end, a larger margin
	/// than the other air strikes.
	/// </summary>
	private void kongattack3(){//空中攻击3
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("kongzhongputonggongji_3",0.2f);
		GetComponent<Animation>()["kongzhongputonggongji_3"].speed=1.5f;

		if(GetComponent<Animation>()["kongzhongputonggongji_3"].time<0.3f){
			GetComponent<PersonAnimation>().zhuan();
			if(!Input.GetKey(KeyCode.LeftShift)
			&&state==Hero_Attack.attack2){
			}
		}
		if(GetComponent<Animation>()["kongzhongputonggongji_3"].time>0.05f
		&&GetComponent<Animation>()["kongzhongputonggongji_3"].time<0.65f){
			GetComponent<PersonAnimation>().movez=0f;
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*0.2f;
		}else if(GetComponent<Animation>()["kongzhongputonggongji_3"].time>0.85f
		&&GetComponent<Animation>()["kongzhongputonggongji_3"].time<1.5f){
			GetComponent<PersonAnimation>().movey=-Time.deltaTime*4f;
		}else{
			GetComponent<PersonAnimation>().movey=0;
		}
		if(GetComponent<Animation>()["kongzhongputonggongji_3"].time
		>GetComponent<Animation>()["kongzhongputonggongji_3"].length-0.8f-fps.ccyanchi
		){state=Hero_Attack.attack0;
		GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpdaiji;
		}
		if(GetComponent<Animation>()["kongzhongputonggongji_3"].time>0.8f){attackLock=false;}
		if(GetComponent<Animation>()["kongzhongputonggongji_3"].time>0.6f){attackLockjn=false;}
		if(GetComponent<CharacterController>().isGrounded){
			wuqi.GetComponent<BoxCollider>().enabled=false;
			state=Hero_Attack.attack0;
			GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.jumpluodi;
			return;
		}
		if(GetComponent<Animation>()["kongzhongputonggongji_3"].time>0.3f
		&&GetComponent<Animation>()["kongzhongputonggongji_3"].time<0.55f){
		wuqi.GetComponent<BoxCollider>().enabled=true;
			if(!PKboss){
			wuqi.GetComponent<BoxCollider>().size=new Vector3(3f,2f,2f);
			}
		}
		else{wuqi.GetComponent<BoxCollider>().enabled=false;
		wuqi.GetComponent<BoxCollider>().size=new Vector3(2f,0.5f,0.5f);}
		// Slowdown at 0.1 speed with a 0.15 limit, also passed on the fifth tick of 0.036.
		if(dazhong){
			GetComponent<Animation>()["kongzhongputonggongji_3"].speed=0.1f;
			dazhongtime+=Time.deltaTime*1.8f;
		}
		if(dazhongtime>0.15f){
			dazhong=false;
			GetComponent<Animation>()["kongzhongputonggongji_3"].speed=1.5f;
			dazhongtime=0;
		}
	}
	/// <summary>
	/// Guard entry: holds still and moves to fangyu2 0.15 s plus fps.ccyanchi before the clip's
	/// end.
	/// </summary>
	private void fangyu1(){//格挡起手式
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("fangyu1",0.2f);
		GetComponent<Animation>()["fangyu1"].speed=1.5f;
		huanyuanjiaodu();

		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		GetComponent<PersonAnimation>().movez=0;
		if(GetComponent<Animation>()["fangyu1"].time
		>GetComponent<Animation>()["fangyu1"].length-0.15f-fps.ccyanchi
		){state=Hero_Attack.fangyu2;
		}
		if(GetComponent<Animation>()["putonggongji_1"].time>0.5f){attackLock=false;}
		if(GetComponent<Animation>()["putonggongji_1"].time>0.3f){attackLockjn=false;}
	}
	/// <summary>
	/// Held guard: stays for as long as LeftShift is held, and releasing the key moves to fangyu3.
	/// attackLockjn is raised every tick and never dropped here, so FixedUpdate's gated input block
	/// stays shut while guarding.
	/// </summary>
	private void fangyu2(){//格挡起手动画释放
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("fangyu2",0.2f);
		GetComponent<Animation>()["fangyu2"].speed=1.2f;
		huanyuanjiaodu();

		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		GetComponent<PersonAnimation>().movez=0;
		if(
		!Input.GetKey(KeyCode.LeftShift)
		){state=Hero_Attack.fangyu3;
		}
	}
	/// <summary>
	/// Guard release: returns to attack0 and idle near the end of its clip. Locks drop at 0.6 s and
	/// 0.4 s.
	/// </summary>
	private void fangyu3(){//格挡起手完成
	attackLock=true;attackLockjn=true;
		GetComponent<Animation>().CrossFade("fangyu3",0.2f);
		GetComponent<Animation>()["fangyu3"].speed=1.2f;
		huanyuanjiaodu();

		GetComponent<PersonAnimation>().movey=-Time.deltaTime*5;
		GetComponent<PersonAnimation>().movez=0;
		if(GetComponent<Animation>()["fangyu3"].time
		>GetComponent<Animation>()["fangyu3"].length-0.15f-fps.ccyanchi
		){state=Hero_Attack.attack0;
		GetComponent<PersonAnimation>().state=PersonAnimation.Hero_State.idle;
		}
		if(GetComponent<Animation>()["fangyu3"].time>0.6f){attackLock=false;}
		if(GetComponent<Animation>()["fangyu3"].time>0.4f){attackLockjn=false;}
	}
	void Lookat_Target(){}
	/// <summary>
	/// Eases roll (z) and pitch (x) back toward zero at 35 degrees per second. Angles in (0.1, 90)
	/// are lowered and angles in (270, 359.9) are raised, since eulerAngles reports negative tilts
	/// as values near 360. Example: z = 10 drops by 0.7 per 0.02 s tick. Angles between 90 and 270
	/// are left alone.
	/// </summary>
	void huanyuanjiaodu(){
		if(transform.eulerAngles.z>0.1f&&transform.eulerAngles.z<90f){
			transform.eulerAngles-=new Vector3(0,0,Time.deltaTime*35);
		}else if(transform.eulerAngles.z<359.9f&&transform.eulerAngles.z>270f){
			transform.eulerAngles+=new Vector3(0,0,Time.deltaTime*35);
		}
		if(transform.eulerAngles.x>0.1f&&transform.eulerAngles.x<90f){
			transform.eulerAngles-=new Vector3(Time.deltaTime*35,0,0);
		}else if(transform.eulerAngles.x<359.9f&&transform.eulerAngles.x>270f){
			transform.eulerAngles+=new Vector3(Time.deltaTime*35,0,0);
		}
	}
	/// <summary>
	/// Facing used by the move methods; in PKboss mode it does nothing. With guai.suoding set, it
	/// calls attackzhuan when no W, S, A or D key is held; with a direction key held it only zeroes
	/// guai.chouhen, and only when PersonAnimation is in its run state. With guai.suoding clear it
	/// calls zhuan.
	/// </summary>
	void lookat(){
		if(!PKboss){
		if(guai.suoding){
			if(
			
				Input.GetKey(KeyCode.W)||Input.GetKey(KeyCode.S)||
				Input.GetKey(KeyCode.A)||Input.GetKey(KeyCode.D)
				){
				if(GetComponent<PersonAnimation>().state==PersonAnimation.Hero_State.run){
				guai.chouhen=0;}
			}else{GetComponent<PersonAnimation>().attackzhuan();}
		}else{GetComponent<PersonAnimation>().zhuan();}
	}else{
		}
}
}
