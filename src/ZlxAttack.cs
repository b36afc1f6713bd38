/*
 * Runs a character's attack moves one fixed step at a time. While the sibling ZlxAnimation
 * component reports the attack state, AttackUpdate picks a routine from the `state` enum. Each
 * routine cross-fades to its clip and scales the clip speed by ZlxAnimation.bingdongtime and
 * zhuangtai.shijianzanting. It writes per-step displacement into ZlxAnimation's movex/movey/movez
 * and opens the weapon BoxCollider only inside fixed clip-time windows. A move ends by setting
 * ZlxAnimation's state to idle, or it chains into another move by reassigning `state` and seeking
 * that move's clip. FixedUpdate clears the hitbox and sideways motion whenever the attack state is
 * left, so an interrupted move never leaves the collider on.
 */
using UnityEngine;
using System;

public class ZlxAttack : MonoBehaviour {
	/// <summary>
	/// Chooses which move routine AttackUpdate runs. Start sets it to attack1, and the routines
	/// reassign it to chain moves. Nothing in this class resets it when a move ends, so the next
	/// attack state resumes whatever value was last left here.
	/// </summary>
	public Hero_Attack state;
	/// <summary>
	/// The BoxCollider on this object is the hit volume. Each move enables it only inside its
	/// damage windows and resizes or recentres it there. Outside those windows it goes back to a
	/// disabled box about 1.8 wide.
	/// </summary>
	public GameObject wuqi;
	/// <summary>
	/// Seconds spent in ZlxAnimation's attack state, summed from Time.deltaTime (the fixed step
	/// inside FixedUpdate). It goes back to 0 on any step where the state is not attack.
	/// </summary>
	public float gongjitime;
	/// <summary>
	/// Set from 0 to 1 by attack3 once its clip passes 1.4 seconds. Nothing in this class sets it
	/// back to 0.
	/// </summary>
	public int beicinum;//被刺次数
	/// <summary>
	/// Float counter of completed "paqiang" clip plays. paqiang1 adds 1 per completion and loops
	/// the clip while the count is under 5. On the fifth completion the count reaches 5 and the
	/// climb moves on to paqiang2. The counter is not reset here.
	/// </summary>
	public float paqiangnum;//爬墙次数 爬到5次自动玩激活行动
	void Start () {
		state = Hero_Attack.attack1;
		// ClampForever holds each clip on its last frame instead of looping. That lets the "time >
		// length - margin" end checks see the clip near its end, and it is why paqiang1 loops by
		// resetting time to 0 by hand.
		gameObject.GetComponent<Animation>().wrapMode = WrapMode.ClampForever;
	}
	void FixedUpdate () {
		// Cleanup for any step outside the attack state. It shrinks and disables the weapon box,
		// zeroes sideways drift and restarts the attack timer. It runs before the hit and freeze
		// early returns, so a move cut short by a hit still loses its hitbox on the next step.
		if(gameObject.GetComponent<ZlxAnimation>().state != ZlxAnimation.Hero_State.attack){
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1.5f,1f);
			wuqi.GetComponent<BoxCollider>().enabled = false;
			GetComponent<ZlxAnimation>().movex = 0f;//开始攻击直位移
			gongjitime = 0;//用来判断招数并造成目标硬直
		}else{
			gongjitime+=Time.deltaTime;
		}
		// While in the hit state, no move routine runs, so none can overwrite movement or the
		// weapon box.
		if(gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.hit){
			return;
		}
		// An exact float comparison: only a bingdongtime of precisely 0.1f skips the moves. Any
		// other value, including 0, still runs them. With 0, every speed below that multiplies by
		// bingdongtime also becomes 0.
		if(gameObject.GetComponent<ZlxAnimation>().bingdongtime == 0.1f){
			return;
		}
		AttackUpdate();
	}
	void AttackUpdate () {//攻击开始
			// The switch only runs in the attack state. Each case calls the routine named after
			// the enum member, once per fixed step, for as long as both the attack state and
			// `state` stay unchanged.
			if(gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.attack){
			switch(state){
			case Hero_Attack.attack1://左刺1
				attack1();
				break;
			case Hero_Attack.attack2://右刺2
				attack2();
				break;
			case Hero_Attack.attack3://顶上direction2
				attack3();
				break;
			case Hero_Attack.attack4://扫腿
				attack4();
				break;
			case Hero_Attack.attack5://下扫背
				attack5();
				break;
			case Hero_Attack.attack6://旋风扫腿
				attack6();
				break;
			case Hero_Attack.attack7://摆手
				attack7();
				break;
			case Hero_Attack.attack8://右侧脱身反杀
				attack8();
				break;
			case Hero_Attack.jiaohu://斩杀破手
				jiaohu();
				break;
			case Hero_Attack.attack9://左侧脱伸正撩
				attack9();
				break;
			case Hero_Attack.attack10://怒突刺
				attack10();
				break;
			case Hero_Attack.attack11://回风落花
				attack11();
				break;
			case Hero_Attack.attack12://后脱身下劈
				attack12();
				break;
			case Hero_Attack.fangfan://自动反击
				fangfan();
				break;
			case Hero_Attack.fangyu://防御
				fangyu();
				break;
			case Hero_Attack.paqiang1:
				paqiang1();
				break;
			case Hero_Attack.paqiang2:
				paqiang2();
				break;
			case Hero_Attack.tiaoyue:
				tiaoyue();
				break;
			case Hero_Attack.zhadan:
				zhadan();
				break;
			case Hero_Attack.duoshan_hou:
				duoshan_hou();
				break;
			case Hero_Attack.duoshan_zuo:
				duoshan_zuo();
				break;
			case Hero_Attack.duoshan_you:
				duoshan_you();
				break;
			case Hero_Attack.fazhentiao:
				fazhentiao();
				break;
			case Hero_Attack.fazhen:
				fazhen();
				break;
			case Hero_Attack.enter001:
				enter001();
				break;
			default:
				break;
			}
		}
	}

	/// <summary>
	/// Two-hit thrust. Before 0.5 s of clip time it calls zhuan and plays at 0.7x; after that it
	/// plays at 0.9x. For example, at clip time 0.3 with both multipliers at 1, the speed is 0.7.
	/// </summary>
	void attack1 () {
		gameObject.GetComponent<Animation>().CrossFade("gongji01",0.2f);
		if(gameObject.GetComponent<Animation>()["gongji01"].time < 0.5f){
			GetComponent<ZlxAnimation>().zhuan();
			gameObject.GetComponent<Animation>()["gongji01"].speed = 0.7f * gameObject.GetComponent<ZlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["gongji01"].speed = 0.9f * gameObject.GetComponent<ZlxAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		// Two forward bursts: 16 units per second between 0.45 and 0.65, then 6 units per second
		// between 1.0 and 1.2. Each is scaled by shijianzanting, and movez is 0 everywhere else.
		if(gameObject.GetComponent<Animation>()["gongji01"].time > 0.45f && gameObject.GetComponent<Animation>()["gongji01"].time < 0.65f){
			GetComponent<ZlxAnimation>().movez = Time.deltaTime * 16f*zhuangtai.shijianzanting;
		}else if(gameObject.GetComponent<Animation>()["gongji01"].time > 1f && gameObject.GetComponent<Animation>()["gongji01"].time <1.2f){
			GetComponent<ZlxAnimation>().movez = Time.deltaTime * 6f*zhuangtai.shijianzanting;
		}else{
			GetComponent<ZlxAnimation>().movez = 0f;
		}
		GetComponent<ZlxAnimation>().movey = -Time.deltaTime*5;
		// End test used by most moves: the move finishes 0.1 s plus fps.ccyanchi before the clip's
		// length. For example, a 1.5 s clip with ccyanchi 0 ends once time passes 1.4.
		if(gameObject.GetComponent<Animation>()["gongji01"].time > gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f -fps.ccyanchi){
			wuqi.GetComponent<BoxCollider>().enabled = false;
			// Random.Range on ints excludes the upper bound, so it yields 0..9. Values 0, 1 and 2
			// (30%) return to idle. The other 70% chain into attack3, seeking gongji03 to 0.23 s
			// so the follow-up skips its opening frames.
			if(UnityEngine.Random.Range(0,10)<3){
				gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
			}else{
				state = Hero_Attack.attack3;
				gameObject.GetComponent<Animation>()["gongji03"].time = 0.23f;
			}
		}
		// Damage is only possible in two windows, 0.52–0.65 and 0.78–0.9. In both, the box widens
		// to 1.7 and is centred on the weapon.
		if((gameObject.GetComponent<Animation>()["gongji01"].time > 0.52f && gameObject.GetComponent<Animation>()["gongji01"].time < 0.65f) || (gameObject.GetComponent<Animation>()["gongji01"].time > 0.78f && gameObject.GetComponent<Animation>()["gongji01"].time < 0.9f)){
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.7f,1f,1f);
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f,0f,0f);
		}else{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f,1f,1f);
		}
	}

	/// <summary>
	/// Leaping strike. The clip plays at 1.0x inside 0.55–0.75 and 0.95–1.75 and at 1.1x elsewhere,
	/// and zhuan is called until 0.7 s.
	/// </summary>
	void attack2 () {
		gameObject.GetComponent<Animation>().CrossFade("gongji02",0.2f);
		if((gameObject.GetComponent<Animation>()["gongji02"].time > 0.55f && gameObject.GetComponent<Animation>()["gongji02"].time < 0.75f) ||  (gameObject.GetComponent<Animation>()["gongji02"].time > 0.95f && gameObject.GetComponent<Animation>()["gongji02"].time < 1.75f)){
			gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["gongji02"].speed = 1.1f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}
		if(gameObject.GetComponent<Animation>()["gongji02"].time <0.7f){
			GetComponent<ZlxAnimation>().zhuan();
		}
		// Vertical arc in clip time: it rises at 3 units per second from 0.25 to 0.75, then drops
		// at 25 per second from 0.75 to 1.05. Otherwise a constant 5 per second downward push
		// applies.
		if(gameObject.GetComponent<Animation>()["gongji02"].time >0.25f && gameObject.GetComponent<Animation>()["gongji02"].time < 0.75f){//先上跳1
			GetComponent<ZlxAnimation>().movey = Time.deltaTime * 3f*zhuangtai.shijianzanting;
		}else if(gameObject.GetComponent<Animation>()["gongji02"].time >0.75f && gameObject.GetComponent<Animation>()["gongji02"].time < 1.05f){
			GetComponent<ZlxAnimation>().movey = -Time.deltaTime * 25f*zhuangtai.shijianzanting;
		}else{
			GetComponent<ZlxAnimation>().movey = -Time.deltaTime * 5* zhuangtai.shijianzanting;
		}
		//突进
		if(gameObject.GetComponent<Animation>()["gongji02"].time >0.25f && gameObject.GetComponent<Animation>()["gongji02"].time < 0.85f){
			// The squared distance is compared with 4, which means a real distance of 2. For a
			// target 3 units away, 9 > 4, so the lunge runs at 21 units per second. Within 2 units
			// it creeps at 1 unit per second instead of overshooting. ZlxAnimation.target must be
			// assigned.
			if(Vector3.SqrMagnitude(gameObject.transform.position - gameObject.GetComponent<ZlxAnimation>().target.position) >4){
				GetComponent<ZlxAnimation>().movez = Time.deltaTime * 21f*zhuangtai.shijianzanting;
			}else{
				GetComponent<ZlxAnimation>().movez = Time.deltaTime * 1f*zhuangtai.shijianzanting;
			}
		}else{
			GetComponent<ZlxAnimation>().movez = 0f;
		}
		if(gameObject.GetComponent<Animation>()["gongji02"].time > gameObject.GetComponent<Animation>()["gongji02"].length - 0.1f - fps.ccyanchi){
			gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
		}
		//			直伤
		if(gameObject.GetComponent<Animation>()["gongji02"].time > 0.82f && gameObject.GetComponent<Animation>()["gongji02"].time < 0.92f){
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.9f,1f,1.2f);
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f,0f,0f);
		}else{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f,1f,1f);
		}
	}

	/// <summary>
	/// Straight lunge. It is also entered mid-clip from attack1 (time 0.23) and duoshan_zuo (time
	/// 0.5), so its opening may never play from 0.
	/// </summary>
	void attack3 () {
		gameObject.GetComponent<Animation>().CrossFade("gongji03",0.2f);
		if(gameObject.GetComponent<Animation>()["gongji03"].time < 1.1f){
			GetComponent<ZlxAnimation>().zhuan();
			gameObject.GetComponent<Animation>()["gongji03"].speed = 1.3f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["gongji03"].speed = 1f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}
		// A very short, fast dash of 52 units per second for 0.18 s of clip time. It coincides
		// with the damage window at 1.1–1.35, where the box is pushed 0.1 forward on z.
		if(gameObject.GetComponent<Animation>()["gongji03"].time > 1.1f && gameObject.GetComponent<Animation>()["gongji03"].time < 1.28f){
			GetComponent<ZlxAnimation>().movez = Time.deltaTime * 52f*zhuangtai.shijianzanting;
		}else{
			GetComponent<ZlxAnimation>().movez = 0f;
		}
		GetComponent<ZlxAnimation>().movey = -Time.deltaTime*5;
		if(gameObject.GetComponent<Animation>()["gongji03"].time > gameObject.GetComponent<Animation>()["gongji03"].length - 0.1f-fps.ccyanchi){
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
		}
		//直伤
		if(gameObject.GetComponent<Animation>()["gongji03"].time > 1.1f && gameObject.GetComponent<Animation>()["gongji03"].time < 1.35f){
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.9f,1f,1.5f);
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f,0f,0.1f);
		}else{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f,1f,1f);
		}
		// Flags beicinum once, the first time the clip passes 1.4 s while the flag is still 0.
		if(gameObject.GetComponent<Animation>()["gongji03"].time >1.4f && beicinum == 0){
			beicinum = 1;
		}
	}

	/// <summary>
	/// The speed is 1x on both sides of 0.75 s, so the time test only limits how long zhuan is
	/// called. This routine never enables the weapon box. It only makes sure the box is off at the
	/// end.
	/// </summary>
	void zhadan () {
		gameObject.GetComponent<Animation>().CrossFade("zhadan",0.2f);
		if(gameObject.GetComponent<Animation>()["zhadan"].time < 0.75f){
			GetComponent<ZlxAnimation>().zhuan();
			gameObject.GetComponent<Animation>()["zhadan"].speed = 1f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["zhadan"].speed = 1f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}
		GetComponent<ZlxAnimation>().movez = 0f;
		GetComponent<ZlxAnimation>().movey = -Time.deltaTime*5;
		if(gameObject.GetComponent<Animation>()["zhadan"].time > gameObject.GetComponent<Animation>()["zhadan"].length - 0.1f-fps.ccyanchi){//完成攻击
				wuqi.GetComponent<BoxCollider>().enabled = false;//关闭判定
				gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// No movement and no damage window. The weapon box is only forced off when the clip ends, and
	/// the step after the state leaves attack keeps it off.
	/// </summary>
	void attack4 () {
		gameObject.GetComponent<Animation>().CrossFade("gongji04",0.2f);
		if(gameObject.GetComponent<Animation>()["gongji04"].time < 1.15f){
			GetComponent<ZlxAnimation>().zhuan();
			gameObject.GetComponent<Animation>()["gongji04"].speed = 0.9f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["gongji04"].speed = 1f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}
		GetComponent<ZlxAnimation>().movez = 0f;
		GetComponent<ZlxAnimation>().movey = -Time.deltaTime*5;
		if(gameObject.GetComponent<Animation>()["gongji04"].time > gameObject.GetComponent<Animation>()["gongji04"].length - 0.1f-fps.ccyanchi){
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Begins with a backward slide: movez is negative, 11 units per second, between 0.12 and 0.8
	/// s. The clip plays at a constant 1x apart from the multipliers.
	/// </summary>
	void attack5 () {
		gameObject.GetComponent<Animation>().CrossFade("gongji05",0.2f);
		if(gameObject.GetComponent<Animation>()["gongji05"].time < 1.4f){
			GetComponent<ZlxAnimation>().zhuan();
		}
		gameObject.GetComponent<Animation>()["gongji05"].speed = 1f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		//先突击
		if(gameObject.GetComponent<Animation>()["gongji05"].time > 0.12f && gameObject.GetComponent<Animation>()["gongji05"].time < 0.8f ){
			GetComponent<ZlxAnimation>().movez = -Time.deltaTime * 11f*zhuangtai.shijianzanting;
		}else{
			GetComponent<ZlxAnimation>().movez = 0f;
		}
		GetComponent<ZlxAnimation>().movey = -Time.deltaTime*5;
		if(gameObject.GetComponent<Animation>()["gongji05"].time > gameObject.GetComponent<Animation>()["gongji05"].length - 0.1f-fps.ccyanchi){
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Long clip: zhuan is called and the speed is 1.2x for the first 2.4 s, then 1x. The character
	/// stays in place throughout.
	/// </summary>
	void attack6 () {
		gameObject.GetComponent<Animation>().CrossFade("gongji06",0.2f);
		if(gameObject.GetComponent<Animation>()["gongji06"].time < 2.4f){
			GetComponent<ZlxAnimation>().zhuan();
			gameObject.GetComponent<Animation>()["gongji06"].speed = 1.2f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["gongji06"].speed = 1f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}
		GetComponent<ZlxAnimation>().movez = 0f;
		GetComponent<ZlxAnimation>().movey = -Time.deltaTime*5;
		if(gameObject.GetComponent<Animation>()["gongji06"].time > gameObject.GetComponent<Animation>()["gongji06"].length - 0.1f-fps.ccyanchi){
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Slow move, 0.45x for the first 0.4 s and then 0.75x. It also zeroes movex every step, so any
	/// sideways drift left by a dodge stops.
	/// </summary>
	void attack7 () {
		gameObject.GetComponent<Animation>().CrossFade("gongji07",0.2f);
		if(gameObject.GetComponent<Animation>()["gongji07"].time < 0.4f){
			GetComponent<ZlxAnimation>().zhuan();
			gameObject.GetComponent<Animation>()["gongji07"].speed = 0.45f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["gongji07"].speed = 0.75f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}
		GetComponent<ZlxAnimation>().movez = 0f;
		GetComponent<ZlxAnimation>().movey = -Time.deltaTime*5;
		GetComponent<ZlxAnimation>().movex = 0f;
		if(gameObject.GetComponent<Animation>()["gongji07"].time > gameObject.GetComponent<Animation>()["gongji07"].length - 0.1f-fps.ccyanchi){
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// The same structure as attack7, with 0.6x and then 0.75x. It is also chained from duoshan_you
	/// without seeking, so it resumes from wherever gongji08's time currently is.
	/// </summary>
	void attack8 () {
		gameObject.GetComponent<Animation>().CrossFade("gongji08",0.2f);
		if(gameObject.GetComponent<Animation>()["gongji08"].time < 0.4f){
			GetComponent<ZlxAnimation>().zhuan();
			gameObject.GetComponent<Animation>()["gongji08"].speed = 0.6f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["gongji08"].speed = 0.75f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}
		GetComponent<ZlxAnimation>().movez = 0f;
		GetComponent<ZlxAnimation>().movey = -Time.deltaTime*5;
		GetComponent<ZlxAnimation>().movex = 0f;
		if(gameObject.GetComponent<Animation>()["gongji08"].time > gameObject.GetComponent<Animation>()["gongji08"].length - 0.1f-fps.ccyanchi){
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Paired finisher that depends on the target. It never calls zhuan, runs at 1.5x until 3.2 s,
	/// and sets movey to 0, so there is no downward push during the clip.
	/// </summary>
	void jiaohu () {
		gameObject.GetComponent<Animation>().CrossFade("jiaohu_chenggong",0.2f);
		if(gameObject.GetComponent<Animation>()["jiaohu_chenggong"].time < 3.2f){
			gameObject.GetComponent<Animation>()["jiaohu_chenggong"].speed = 1.5f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["jiaohu_chenggong"].speed = 1f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}
		GetComponent<ZlxAnimation>().movey = -Time.deltaTime*0;
		// Steps backward at 5 units per second between 4.2 and 5.1 s of clip time.
		if(gameObject.GetComponent<Animation>()["jiaohu_chenggong"].time > 4.2f&& gameObject.GetComponent<Animation>()["jiaohu_chenggong"].time < 5.1f){
			GetComponent<ZlxAnimation>().movez = -Time.deltaTime * 5*zhuangtai.shijianzanting;
		}else{
			GetComponent<ZlxAnimation>().movez = 0f;
		}
		if(gameObject.GetComponent<Animation>()["jiaohu_chenggong"].time > gameObject.GetComponent<Animation>()["jiaohu_chenggong"].length - 0.1f-fps.ccyanchi){
			gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
		}
		// Checked every step: as soon as the target's PersonAnimation_nan1 state is neither attack
		// nor hit, the move aborts to idle. The target object must carry that component. The
		// damage block below can still enable the box on the abort step, and FixedUpdate disables
		// it on the next step.
		if(GetComponent<ZlxAnimation>().target.gameObject.GetComponent<PersonAnimation_nan1>().state !=PersonAnimation_nan1.Hero_State.attack&& GetComponent<ZlxAnimation>().target.gameObject.GetComponent<PersonAnimation_nan1>().state !=PersonAnimation_nan1.Hero_State.hit){

				gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
		}
		//直伤
		if(gameObject.GetComponent<Animation>()["jiaohu_chenggong"].time > 3.33f&& gameObject.GetComponent<Animation>()["jiaohu_chenggong"].time < 3.5f){
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.9f,1f,1.2f);
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f,0f,0f);
		}else{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f,1f,1f);
		}

	}

	/// <summary>
	/// Left-side counter, reached from duoshan_zuo when ZlxCaozuo.zhonglei is 3. It runs at 0.58x
	/// for the first 0.4 s and then 0.8x, and holds position.
	/// </summary>
	void attack9 () {
		gameObject.GetComponent<Animation>().CrossFade("gongji09",0.2f);
		if(gameObject.GetComponent<Animation>()["gongji09"].time < 0.4f){
			GetComponent<ZlxAnimation>().zhuan();
			gameObject.GetComponent<Animation>()["gongji09"].speed = 0.58f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["gongji09"].speed = 0.8f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}
		GetComponent<ZlxAnimation>().movez = 0f;
		GetComponent<ZlxAnimation>().movey = -Time.deltaTime*5;
		GetComponent<ZlxAnimation>().movex = 0f;
		if(gameObject.GetComponent<Animation>()["gongji09"].time > gameObject.GetComponent<Animation>()["gongji09"].length - 0.1f-fps.ccyanchi){
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Multi-hit move with three forward bursts: 7 units per second at 1x between 0.4 and 0.62,
	/// then 5 and 11 units per second (each times 0.8) at 0.8x speed. All other times play at 0.8x.
	/// </summary>
	void attack10 () {
		gameObject.GetComponent<Animation>().CrossFade("gongji10",0.2f);
		//后撤
		if(gameObject.GetComponent<Animation>()["gongji10"].time < 2.2f){
			GetComponent<ZlxAnimation>().zhuan();
		}
		// Unlike most moves, this downward push is not scaled by shijianzanting.
		GetComponent<ZlxAnimation>().movey = -Time.deltaTime*5f*1;
		//后撤
		if(gameObject.GetComponent<Animation>()["gongji10"].time > 0.4f && gameObject.GetComponent<Animation>()["gongji10"].time < 0.62f ){
			GetComponent<ZlxAnimation>().movez = Time.deltaTime * 7f*zhuangtai.shijianzanting;
			gameObject.GetComponent<Animation>()["gongji10"].speed = 1f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else if( gameObject.GetComponent<Animation>()["gongji10"].time > 1.05f && gameObject.GetComponent<Animation>()["gongji10"].time < 1.35f ){
			GetComponent<ZlxAnimation>().movez = Time.deltaTime * 5f*zhuangtai.shijianzanting*0.8f;
			gameObject.GetComponent<Animation>()["gongji10"].speed = 1f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting*0.8f;
		}else if( gameObject.GetComponent<Animation>()["gongji10"].time > 2f && gameObject.GetComponent<Animation>()["gongji10"].time < 2.5f ){
			GetComponent<ZlxAnimation>().movez = Time.deltaTime * 11f*zhuangtai.shijianzanting*0.8f;
			gameObject.GetComponent<Animation>()["gongji10"].speed = 1f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting*0.8f;
		}else{
			GetComponent<ZlxAnimation>().movez = 0f;
			gameObject.GetComponent<Animation>()["gongji10"].speed = 1f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting*0.8f;
		}
		// fangfan can enter this move at time 1.8. It then plays only the third burst and the last
		// two damage windows before this end check returns to idle.
		if(gameObject.GetComponent<Animation>()["gongji10"].time > gameObject.GetComponent<Animation>()["gongji10"].length - 0.1f-fps.ccyanchi){//完成攻击
			gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
		}
		//直伤
		if( (gameObject.GetComponent<Animation>()["gongji10"].time > 0.5f && gameObject.GetComponent<Animation>()["gongji10"].time < 0.65f) ||
			(gameObject.GetComponent<Animation>()["gongji10"].time > 0.8f&& gameObject.GetComponent<Animation>()["gongji10"].time < 0.95f)||
			(gameObject.GetComponent<Animation>()["gongji10"].time > 1.33f&& gameObject.GetComponent<Animation>()["gongji10"].time < 1.5f)||
			(gameObject.GetComponent<Animation>()["gongji10"].time > 1.9f&& gameObject.GetComponent<Animation>()["gongji10"].time < 2.05f) ||
			(gameObject.GetComponent<Animation>()["gongji10"].time > 2.42f&& gameObject.GetComponent<Animation>()["gongji10"].time < 2.6f)){
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.7f,1f,1.7f);
		}else{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
		}

	}

	/// <summary>
	/// Leap that homes in on a target, in clip-time phases. From 0 to 1 s it stands still. From 1.4
	/// to 2.2 it rises while easing toward ZlxCaozuo.target, which is a different target from the
	/// one zhuan-based moves use. From 2.2 to 2.4 it slams down.
	/// </summary>
	void attack11 () {//回风落花
		gameObject.GetComponent<Animation>().CrossFade("gongji11",0.2f);
		if(gameObject.GetComponent<Animation>()["gongji11"].time < 1.5f){
			GetComponent<ZlxAnimation>().zhuan();
		}
		if(gameObject.GetComponent<Animation>()["gongji11"].time > 0 && gameObject.GetComponent<Animation>()["gongji11"].time <1f){//静止
			GetComponent<ZlxAnimation>().movez = Time.deltaTime * 0;
			GetComponent<ZlxAnimation>().movey = -Time.deltaTime*5f;
			gameObject.GetComponent<Animation>()["gongji11"].speed = 1.2f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else if(gameObject.GetComponent<Animation>()["gongji11"].time > 1.4f && gameObject.GetComponent<Animation>()["gongji11"].time < 1.6f){
			if(zhuangtai.shijianzanting==1){
				gameObject.transform.position = new Vector3(Mathf.Lerp(gameObject.transform.position.x,gameObject.GetComponent<ZlxCaozuo>().target.position.x,Time.deltaTime*4),gameObject.transform.position.y,Mathf.Lerp(gameObject.transform.position.z,gameObject.GetComponent<ZlxCaozuo>().target.position.z,Time.deltaTime*2));
			}
			GetComponent<ZlxAnimation>().movey = Time.deltaTime * 10f*zhuangtai.shijianzanting;
			gameObject.GetComponent<Animation>()["gongji11"].speed = 1.2f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else if(gameObject.GetComponent<Animation>()["gongji11"].time > 1.6f && gameObject.GetComponent<Animation>()["gongji11"].time < 1.7f){
			if(zhuangtai.shijianzanting==1){
				gameObject.transform.position = new Vector3(Mathf.Lerp(gameObject.transform.position.x,gameObject.GetComponent<ZlxCaozuo>().target.position.x,Time.deltaTime*3),gameObject.transform.position.y,Mathf.Lerp(gameObject.transform.position.z,gameObject.GetComponent<ZlxCaozuo>().target.position.z,Time.deltaTime*3));
			}
			GetComponent<ZlxAnimation>().movey = Time.deltaTime * 7f*zhuangtai.shijianzanting;
			gameObject.GetComponent<Animation>()["gongji11"].speed = 1.3f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else if(gameObject.GetComponent<Animation>()["gongji11"].time > 1.7f && gameObject.GetComponent<Animation>()["gongji11"].time < 1.8f){
			if(zhuangtai.shijianzanting==1){
				gameObject.transform.position = new Vector3(Mathf.Lerp(gameObject.transform.position.x,gameObject.GetComponent<ZlxCaozuo>().target.position.x,Time.deltaTime*3),gameObject.transform.position.y,Mathf.Lerp(gameObject.transform.position.z,gameObject.GetComponent<ZlxCaozuo>().target.position.z,Time.deltaTime*3));
			}
			GetComponent<ZlxAnimation>().movey = Time.deltaTime * 5f*zhuangtai.shijianzanting;
			gameObject.GetComponent<Animation>()["gongji11"].speed = 1.35f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else if(gameObject.GetComponent<Animation>()["gongji11"].time > 1.8f && gameObject.GetComponent<Animation>()["gongji11"].time < 1.9f){
			if(zhuangtai.shijianzanting==1){
				gameObject.transform.position = new Vector3(Mathf.Lerp(gameObject.transform.position.x,gameObject.GetComponent<ZlxCaozuo>().target.position.x,Time.deltaTime*2),gameObject.transform.position.y,Mathf.Lerp(gameObject.transform.position.z,gameObject.GetComponent<ZlxCaozuo>().target.position.z,Time.deltaTime*2));
			}
			GetComponent<ZlxAnimation>().movey = Time.deltaTime * 3f*zhuangtai.shijianzanting;
			gameObject.GetComponent<Animation>()["gongji11"].speed = 1.4f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else if(gameObject.GetComponent<Animation>()["gongji11"].time > 1.9f && gameObject.GetComponent<Animation>()["gongji11"].time < 2.1f){
			if(zhuangtai.shijianzanting==1){
				gameObject.transform.position = new Vector3(Mathf.Lerp(gameObject.transform.position.x,gameObject.GetComponent<ZlxCaozuo>().target.position.x,Time.deltaTime*2),gameObject.transform.position.y,Mathf.Lerp(gameObject.transform.position.z,gameObject.GetComponent<ZlxCaozuo>().target.position.z,Time.deltaTime*3));
			}
			GetComponent<ZlxAnimation>().movey = Time.deltaTime * 1f*zhuangtai.shijianzanting;
			gameObject.GetComponent<Animation>()["gongji11"].speed = 1.4f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else if(gameObject.GetComponent<Animation>()["gongji11"].time > 2.1f && gameObject.GetComponent<Animation>()["gongji11"].time < 2.2f){
			if(zhuangtai.shijianzanting==1){
				gameObject.transform.position = new Vector3(Mathf.Lerp(gameObject.transform.position.x,gameObject.GetComponent<ZlxCaozuo>().target.position.x,Time.deltaTime*2),gameObject.transform.position.y,Mathf.Lerp(gameObject.transform.position.z,gameObject.GetComponent<ZlxCaozuo>().target.position.z,Time.deltaTime*1));
			}
			GetComponent<ZlxAnimation>().movey = Time.deltaTime * 0f;
			gameObject.GetComponent<Animation>()["gongji11"].speed = 1.3f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else if(gameObject.GetComponent<Animation>()["gongji11"].time > 2.2f && gameObject.GetComponent<Animation>()["gongji11"].time <2.4f){
			GetComponent<ZlxAnimation>().movez = Time.deltaTime * 0f;
			// Slam at 45 units per second downward, lined up with the 2.2–2.5 damage window.
			GetComponent<ZlxAnimation>().movey = -Time.deltaTime*45f*zhuangtai.shijianzanting;
			gameObject.GetComponent<Animation>()["gongji11"].speed = 1f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else if(!(gameObject.GetComponent<Animation>()["gongji11"].time > 2.4f && gameObject.GetComponent<Animation>()["gongji11"].time < 2.5f)){
			GetComponent<ZlxAnimation>().movez = 0f;
			GetComponent<ZlxAnimation>().movey = -Time.deltaTime*5f;
			gameObject.GetComponent<Animation>()["gongji11"].speed = 1f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}
		if(gameObject.GetComponent<Animation>()["gongji11"].time > gameObject.GetComponent<Animation>()["gongji11"].length - 0.1f-fps.ccyanchi){//完成攻击
			wuqi.GetComponent<BoxCollider>().enabled = false;//关闭判定
			gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
		}
		// The widest, tallest box of any move here (1.99 × 1.2 × 1.5). It is open across both the
		// slam and the hold that follows.
		if(gameObject.GetComponent<Animation>()["gongji11"].time > 2.2f&& gameObject.GetComponent<Animation>()["gongji11"].time <2.5f){
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.99f,1.2f,1.5f);
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f,0f,0f);
		}else{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f,1f,1f);
		}
	}

	/// <summary>
	/// Back-step follow-up, entered from duoshan_hou at time 1.4. It holds still at 1.1x until 2 s,
	/// then dashes 25 units per second between 2.1 and 2.5. Clip times from 2.0 to 2.1 take the
	/// else branch at 1x with no movement.
	/// </summary>
	void attack12 () {
		gameObject.GetComponent<Animation>().CrossFade("gongji12",0.2f);
		if(gameObject.GetComponent<Animation>()["gongji12"].time < 2.1f){
			GetComponent<ZlxAnimation>().zhuan();
		}
		GetComponent<ZlxAnimation>().movey = -Time.deltaTime*5f;
		if(gameObject.GetComponent<Animation>()["gongji12"].time > 0 && gameObject.GetComponent<Animation>()["gongji12"].time <2f){//静止
			GetComponent<ZlxAnimation>().movez = Time.deltaTime * 0;
			gameObject.GetComponent<Animation>()["gongji12"].speed = 1.1f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else if(gameObject.GetComponent<Animation>()["gongji12"].time > 2.1f && gameObject.GetComponent<Animation>()["gongji12"].time <2.5f){
			GetComponent<ZlxAnimation>().movez = Time.deltaTime * 25f*zhuangtai.shijianzanting;
			gameObject.GetComponent<Animation>()["gongji12"].speed = 1f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else{
			GetComponent<ZlxAnimation>().movez = 0f;
			gameObject.GetComponent<Animation>()["gongji12"].speed = 1f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}
		if(gameObject.GetComponent<Animation>()["gongji12"].time > gameObject.GetComponent<Animation>()["gongji12"].length - 0.1f-fps.ccyanchi){
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
		}
		// Damage window 2.1–2.42, overlapping the dash, with the same 1.7-deep box as attack10.
		if(gameObject.GetComponent<Animation>()["gongji12"].time > 2.1f&& gameObject.GetComponent<Animation>()["gongji12"].time <2.42f){
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.7f,1f,1.7f);
		}else{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f,1f,1f);
		}
	}
	/// <summary>
	/// Counter-attack. It faces the target with Lookat_Target instead of zhuan during the first 0.5
	/// s and steps forward at 10 units per second between 0.66 and 0.88.
	/// </summary>
	void fangfan () {//封剑后的自动反击
		gameObject.GetComponent<Animation>().CrossFade("fangfan",0.2f);
		if(gameObject.GetComponent<Animation>()["fangfan"].time < 0.5f){
			Lookat_Target();
		}
		gameObject.GetComponent<Animation>()["fangfan"].speed = 1.1f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		if(gameObject.GetComponent<Animation>()["fangfan"].time >0.66f && gameObject.GetComponent<Animation>()["fangfan"].time < 0.88f){
			GetComponent<ZlxAnimation>().movez = Time.deltaTime * 10f*zhuangtai.shijianzanting;
		}else{
			GetComponent<ZlxAnimation>().movez = 0f;
		}
		GetComponent<ZlxAnimation>().movey = -Time.deltaTime*5;
		// This move ends earlier than most: 0.3 s plus ccyanchi before the clip end. Range(0,10) >
		// 2 covers values 3..9, so 70% of the time it chains into attack10 at clip time 1.8. The
		// remaining 30% return to idle.
		if(gameObject.GetComponent<Animation>()["fangfan"].time > gameObject.GetComponent<Animation>()["fangfan"].length - 0.3f-fps.ccyanchi){
			wuqi.GetComponent<BoxCollider>().enabled = false;
			if(UnityEngine.Random.Range(0,10)>2){
				state = Hero_Attack.attack10;
				gameObject.GetComponent<Animation>()["gongji10"].time = 1.8f;
			}else{
				gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
			}
		}
		//	直伤
		if(gameObject.GetComponent<Animation>()["fangfan"].time > 0.8f && gameObject.GetComponent<Animation>()["fangfan"].time < 1f){
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.7f,1f,1.5f);
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f,0f,0f);
		}else{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f,1f,1f);
		}
	}

	/// <summary>
	/// Guard pose held for one pass of the clip at 0.8x, then back to idle. The unconditional lines
	/// at the end keep the weapon box disabled on every step of the guard.
	/// </summary>
	void fangyu () {
		gameObject.GetComponent<Animation>().CrossFade("fangyu_xunhuan",0.2f);
		gameObject.GetComponent<Animation>()["fangyu_xunhuan"].speed = 0.8f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		GetComponent<ZlxAnimation>().movez = 0f;
		GetComponent<ZlxAnimation>().movey = -Time.deltaTime*5;
		if(gameObject.GetComponent<Animation>()["fangyu_xunhuan"].time > gameObject.GetComponent<Animation>()["fangyu_xunhuan"].length - 0.1f-fps.ccyanchi){
			wuqi.GetComponent<BoxCollider>().enabled = false;//关闭判定
			gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
		}
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f,1f,1f);
	}

	/// <summary>
	/// Backward dodge. The time test above has an empty body, so zhuan is called on every step. The
	/// character slides back at 12 units per second for the first 0.36 s of clip time.
	/// </summary>
	void duoshan_hou () {
		gameObject.GetComponent<Animation>().CrossFade("duoshan_hou",0.2f);
		if(gameObject.GetComponent<Animation>()["duoshan_hou"].time < 0.5f){
		}
			GetComponent<ZlxAnimation>().zhuan();
		gameObject.GetComponent<Animation>()["duoshan_hou"].speed = 1 * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		if(gameObject.GetComponent<Animation>()["duoshan_hou"].time >0 && gameObject.GetComponent<Animation>()["duoshan_hou"].time < 0.36f){
			GetComponent<ZlxAnimation>().movez = -Time.deltaTime * 12f*zhuangtai.shijianzanting;
		}else{
			GetComponent<ZlxAnimation>().movez = 0f;
		}
		GetComponent<ZlxAnimation>().movey = -Time.deltaTime*5;
		if(gameObject.GetComponent<Animation>()["duoshan_hou"].time > gameObject.GetComponent<Animation>()["duoshan_hou"].length - 0.1f-fps.ccyanchi){
			wuqi.GetComponent<BoxCollider>().enabled = false;
			// Values 0–3 (40%) end the dodge in idle. The other 60% chain into attack12, seeking
			// its clip to 1.4 s so the follow-up begins close to its dash.
			if(UnityEngine.Random.Range(0, 10)<4){//0.4概率完成闪躲动作
				gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
			}else{//反击
				state = Hero_Attack.attack12;
				gameObject.GetComponent<Animation>()["gongji12"].time = 1.4f;
			}
		}
	}

	/// <summary>
	/// Left dodge: sideways slide at 12 units per second for 0.36 s. The follow-up is decided 0.2 s
	/// plus ccyanchi before the clip ends and depends on ZlxCaozuo.zhonglei.
	/// </summary>
	void duoshan_zuo () {
		gameObject.GetComponent<Animation>().CrossFade("duoshan_zuo",0.2f);
		if(gameObject.GetComponent<Animation>()["duoshan_zuo"].time < 0.5f){

		}
			GetComponent<ZlxAnimation>().zhuan();
		gameObject.GetComponent<Animation>()["duoshan_zuo"].speed = 1 * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		if(gameObject.GetComponent<Animation>()["duoshan_zuo"].time >0 && gameObject.GetComponent<Animation>()["duoshan_zuo"].time <0.36f){
			GetComponent<ZlxAnimation>().movex = -Time.deltaTime * 12f*zhuangtai.shijianzanting;
		}else{
			GetComponent<ZlxAnimation>().movex = 0f;
		}
		GetComponent<ZlxAnimation>().movey = -Time.deltaTime*5;
		GetComponent<ZlxAnimation>().movez = 0f;
		if(gameObject.GetComponent<Animation>()["duoshan_zuo"].time > gameObject.GetComponent<Animation>()["duoshan_zuo"].length - 0.2f-fps.ccyanchi){
			wuqi.GetComponent<BoxCollider>().enabled = false;
			// When zhonglei is 1: 40% idle, 60% attack3 from clip time 0.5.
			if(gameObject.GetComponent<ZlxCaozuo>().zhonglei == 1){//闪躲后出现的攻击动作
				if(UnityEngine.Random.Range(0, 10)<4){//0.4概率完成闪躲动作
					gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
				}else{//正常刺反击
					state = Hero_Attack.attack3;
					gameObject.GetComponent<Animation>()["gongji03"].time = 0.5f;
				}
			}else if(gameObject.GetComponent<ZlxCaozuo>().zhonglei == 3){
				if(UnityEngine.Random.Range(0, 10)<0){
					gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
				}else{
					state = Hero_Attack.attack9;
				}
			}else{
				gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
			}
		}
	}

	/// <summary>
	/// Mirror of duoshan_zuo, sliding right. When zhonglei is 1, it chains into attack1 from 0.15 s
	/// (60%). When zhonglei is 3, it always chains into attack8. Other values end in idle.
	/// </summary>
	void duoshan_you () {
		gameObject.GetComponent<Animation>().CrossFade("duoshan_you",0.2f);
		if(gameObject.GetComponent<Animation>()["duoshan_you"].time < 0.5f){

		}
			GetComponent<ZlxAnimation>().zhuan();
		gameObject.GetComponent<Animation>()["duoshan_you"].speed = 1 * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		if(gameObject.GetComponent<Animation>()["duoshan_you"].time >0 && gameObject.GetComponent<Animation>()["duoshan_you"].time <0.36f){
			GetComponent<ZlxAnimation>().movex = Time.deltaTime * 12f*zhuangtai.shijianzanting;
		}else{
			GetComponent<ZlxAnimation>().movex = 0f;
		}
		GetComponent<ZlxAnimation>().movey = -Time.deltaTime*5;
		GetComponent<ZlxAnimation>().movez = 0f;
		if(gameObject.GetComponent<Animation>()["duoshan_you"].time > gameObject.GetComponent<Animation>()["duoshan_you"].length - 0.2f-fps.ccyanchi){
			wuqi.GetComponent<BoxCollider>().enabled = false;
			if(gameObject.GetComponent<ZlxCaozuo>().zhonglei == 1){
				if(UnityEngine.Random.Range(0, 10)<4){//0.4概率完成闪躲动作
					gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
				}else{
					state = Hero_Attack.attack1;
					gameObject.GetComponent<Animation>()["gongji01"].time = 0.15f;
				}
			}else if(gameObject.GetComponent<ZlxCaozuo>().zhonglei == 3){
				if(UnityEngine.Random.Range(0, 10)<0){
					gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
				}else{
					state = Hero_Attack.attack8;
				}
			}else{
				gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
			}
		}
	}
	/// <summary>
	/// Climbing loop. It moves up 2.5 units per second, ignores the speed multipliers and never
	/// sets the clip speed. For example, after 4 passes paqiangnum is 4 and the clip restarts at 0.
	/// The fifth pass makes it 5, sets kaichangover and hands over to paqiang2.
	/// </summary>
	void paqiang1(){
		gameObject.GetComponent<Animation>().CrossFade("paqiang",0.2f);
		if(gameObject.GetComponent<Animation>()["paqiang"].time < 1.1f){
		}
		GetComponent<ZlxAnimation>().movey = Time.deltaTime*2.5f;
		GetComponent<ZlxAnimation>().movez = 0;
		if(gameObject.GetComponent<Animation>()["paqiang"].time > gameObject.GetComponent<Animation>()["paqiang"].length - 0.1f-fps.ccyanchi){
			paqiangnum ++;
			if(paqiangnum<5){
				gameObject.GetComponent<Animation>()["paqiang"].time = 0f;
			}else{
				gameObject.GetComponent<ZlxCaozuo>().kaichangover = true;
				state = Hero_Attack.paqiang2;
			}
		}
	}
	/// <summary>
	/// Climbs over the top at a fixed 1x speed. The 0.5–0.8 s phases push up and forward. After
	/// that it falls at 15 units per second with a small forward drift until the
	/// CharacterController reports grounded, so the object needs a CharacterController.
	/// </summary>
	void paqiang2(){
		gameObject.GetComponent<Animation>().CrossFade("pajinqu",0.1f);
		gameObject.GetComponent<Animation>()["pajinqu"].speed = 1;
		if(gameObject.GetComponent<Animation>()["pajinqu"].time < 1.1f){
		}
		if(gameObject.GetComponent<Animation>()["pajinqu"].time > 0 && gameObject.GetComponent<Animation>()["pajinqu"].time < 0.5f ){
			GetComponent<ZlxAnimation>().movez = 0f;
			GetComponent<ZlxAnimation>().movey = Time.deltaTime * 1f;
		}else if(gameObject.GetComponent<Animation>()["pajinqu"].time > 0.5f && gameObject.GetComponent<Animation>()["pajinqu"].time < 0.7f){
			GetComponent<ZlxAnimation>().movez = Time.deltaTime *10f;
			GetComponent<ZlxAnimation>().movey = Time.deltaTime *15f;
		}else if(gameObject.GetComponent<Animation>()["pajinqu"].time > 0.7f && gameObject.GetComponent<Animation>()["pajinqu"].time < 0.8f){
			GetComponent<ZlxAnimation>().movez = Time.deltaTime *5f;
			GetComponent<ZlxAnimation>().movey = Time.deltaTime *8f;
		}else if(!gameObject.GetComponent<CharacterController>().isGrounded){
			GetComponent<ZlxAnimation>().movey = -Time.deltaTime*15;
			GetComponent<ZlxAnimation>().movez = Time.deltaTime*3;
		}else{
			GetComponent<ZlxAnimation>().movey = 0;
			GetComponent<ZlxAnimation>().movez = 0;
		}
		// At the clip end it sets kaichangover again and returns to idle, so a character can enter
		// this step directly and still finish the intro.
		if(gameObject.GetComponent<Animation>()["pajinqu"].time > gameObject.GetComponent<Animation>()["pajinqu"].length - 0.1f-fps.ccyanchi){
			gameObject.GetComponent<ZlxCaozuo>().kaichangover = true;
			gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
			}
	}
	/// <summary>
	/// Scripted jump. The first 0.1 s of clip time plays at 0.1x, which holds the crouch still for
	/// about one real second. After that the clip runs at 1x with no time multipliers.
	/// </summary>
	void tiaoyue(){
		gameObject.GetComponent<Animation>().CrossFade("tiaoyue",0.2f);
		if(gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f ){
			gameObject.GetComponent<Animation>()["tiaoyue"].speed = 0.1f;
		}else{
			gameObject.GetComponent<Animation>()["tiaoyue"].speed = 1f;
		}
		if(gameObject.GetComponent<Animation>()["tiaoyue"].time > 0 && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f ){
			GetComponent<ZlxAnimation>().movez = 0f;
			GetComponent<ZlxAnimation>().movey = 0f;
		}else if(gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.1f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.2f){
			GetComponent<ZlxAnimation>().movez = Time.deltaTime *12f;
			GetComponent<ZlxAnimation>().movey = Time.deltaTime *8f;
		}else if(gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.2f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.3f){
			GetComponent<ZlxAnimation>().movez = Time.deltaTime *8f;
			GetComponent<ZlxAnimation>().movey = Time.deltaTime *6f;
		}else if(gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.3f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.4f){
			GetComponent<ZlxAnimation>().movez = Time.deltaTime *6f;
			GetComponent<ZlxAnimation>().movey = Time.deltaTime *3f;
		}else if(gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.4f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.5f){
			GetComponent<ZlxAnimation>().movez = Time.deltaTime *4f;
			GetComponent<ZlxAnimation>().movey = Time.deltaTime *2f;
		}else if(gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.5f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.6f){
			GetComponent<ZlxAnimation>().movez = Time.deltaTime *4f;
			GetComponent<ZlxAnimation>().movey = -Time.deltaTime *6f;
		}else if(gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.6f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.7f){
			GetComponent<ZlxAnimation>().movez = Time.deltaTime *4f;
			GetComponent<ZlxAnimation>().movey = -Time.deltaTime *12f;
		}else if(!gameObject.GetComponent<CharacterController>().isGrounded){
			GetComponent<ZlxAnimation>().movey = -Time.deltaTime*32;
			GetComponent<ZlxAnimation>().movez = Time.deltaTime*2;
		}else{
			GetComponent<ZlxAnimation>().movey = 0;
			GetComponent<ZlxAnimation>().movez = 0;
		}
		if(gameObject.GetComponent<Animation>()["tiaoyue"].time > gameObject.GetComponent<Animation>()["tiaoyue"].length - 0.1f-fps.ccyanchi){
			gameObject.GetComponent<ZlxCaozuo>().kaichangover = true;
			gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
			}
	}
	/// <summary>
	/// attack1 is the first member, so it is also the field's default before Start assigns it. The
	/// dispatch in AttackUpdate has a case for every member.
	/// </summary>
	public enum Hero_Attack {
		attack1,
		attack2,
		attack3,
		attack4,
		attack5,
		attack6,
		attack7,
		attack8,
		jiaohu,
		attack9,
		attack10,
		attack11,
		attack12,
		fangfan,
		fangyu,
		paqiang1,
		paqiang2,
		tiaoyue,
		zhadan,
		duoshan_hou,
		duoshan_zuo,
		duoshan_you,
		fazhentiao,
		fazhen,
		enter001,
	}

	/// <summary>
	/// Plays the "enter001" clip rather than a clip of its own name. movey is decremented rather
	/// than assigned, so the downward push grows each step until another routine assigns movey.
	/// About 0.35 s before the clip ends, it switches to fazhen without returning to idle.
	/// </summary>
	void fazhentiao(){
		gameObject.GetComponent<Animation>().CrossFade("enter001",0.2f);
		if(gameObject.GetComponent<Animation>()["enter001"].time <0.3f){
			gameObject.GetComponent<Animation>()["enter001"].speed = 0.7f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}else{
			gameObject.GetComponent<Animation>()["enter001"].speed = 1 * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		}
		if(gameObject.GetComponent<Animation>()["enter001"].time < 1.1f){
		}
		GetComponent<ZlxAnimation>().movey -= Time.deltaTime*5;
		GetComponent<ZlxAnimation>().movez = 0;
		GetComponent<ZlxAnimation>().movex = 0;
		if(gameObject.GetComponent<Animation>()["enter001"].time > gameObject.GetComponent<Animation>()["enter001"].length - 0.35f-fps.ccyanchi){
			state = Hero_Attack.fazhen;
		}
	}
	/// <summary>
	/// Holds a pose at 0.2x with only the downward push. It never ends itself: the character stays
	/// here until other code changes `state` or ZlxAnimation's state.
	/// </summary>
	void fazhen(){
		gameObject.GetComponent<Animation>().CrossFade("fazhen",0.2f);
			gameObject.GetComponent<Animation>()["fazhen"].speed = 0.2f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
		GetComponent<ZlxAnimation>().movez = 0;
		GetComponent<ZlxAnimation>().movex = 0;
		GetComponent<ZlxAnimation>().movey = -Time.deltaTime*5;
	}
	/// <summary>
	/// Entrance move whose timing depends on zhonglei. For 5, it plays at 0.6x for the first 0.3 s,
	/// then 1.2x, and ends 0.35 s before the clip end. For other values, it plays at 0.2x for the
	/// first 0.1 s, then 0.68x, and ends 0.1 s before the end.
	/// </summary>
	void enter001(){
		gameObject.GetComponent<Animation>().CrossFade("enter001",0.2f);
		if(gameObject.GetComponent<ZlxCaozuo>().zhonglei == 5){
			if(gameObject.GetComponent<Animation>()["enter001"].time <0.3f){
				GetComponent<ZlxAnimation>().zhuan();
				gameObject.GetComponent<Animation>()["enter001"].speed = 0.6f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
			}else{
				gameObject.GetComponent<Animation>()["enter001"].speed = 1.2f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
			}
		}else{
			if(gameObject.GetComponent<Animation>()["enter001"].time <0.1f){
				GetComponent<ZlxAnimation>().zhuan();
				gameObject.GetComponent<Animation>()["enter001"].speed = 0.2f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
			}else{
				gameObject.GetComponent<Animation>()["enter001"].speed = 0.68f * gameObject.GetComponent<ZlxAnimation>().bingdongtime*zhuangtai.shijianzanting;
			}
		}
		// The character hangs with no vertical movement for the first 0.1 s of clip time, then
		// drops at 15.2 units per second.
		if(gameObject.GetComponent<Animation>()["enter001"].time > 0.1f){
			GetComponent<ZlxAnimation>().movey = -Time.deltaTime*15.2f;
		}else{
			GetComponent<ZlxAnimation>().movey = Time.deltaTime*0;
		}
		GetComponent<ZlxAnimation>().movez = 0;
		if(gameObject.GetComponent<ZlxCaozuo>().zhonglei == 5){
			
			if(gameObject.GetComponent<Animation>()["enter001"].time > gameObject.GetComponent<Animation>()["enter001"].length - 0.35f-fps.ccyanchi){
				wuqi.GetComponent<BoxCollider>().enabled = false;
				gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
			}
		}else{
			if(gameObject.GetComponent<Animation>()["enter001"].time > gameObject.GetComponent<Animation>()["enter001"].length - 0.1f-fps.ccyanchi){
				wuqi.GetComponent<BoxCollider>().enabled = false;
				gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
			}
		}
	}

	/// <summary>
	/// Turns to face ZlxAnimation.target, then keeps only the yaw so the character never pitches or
	/// rolls toward a target above or below it. Only fangfan uses it.
	/// </summary>
	void Lookat_Target(){
		gameObject.transform.LookAt (gameObject.GetComponent<ZlxAnimation>().target);
		gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
	}
}
