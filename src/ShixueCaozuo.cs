/*
 * Runs the per-frame decision logic for one enemy. It does this mostly by writing state enums on
 * its sibling ShixueAnimation and ShixueAttack components and on the target's
 * PersonAnimation_nan1, PersonAttack_nan1 and PersonHit_nan1 components. Start disables patrol and
 * navigation, prepares the spawn or intro sequence, scales cc by difficulty, finds the spine bone
 * and attaches a UI prefab. Update passes through a fixed chain of early returns: spawn or intro,
 * a 0.3 s enter001 lock, the network-client path, grabs and stun follow-ups, fytime-driven attack
 * cycles, special attacks while in the hit state, and finally idle movement. Timers kept between
 * frames (fytime, xuruotime, duoshantimejg, gongjitimecc) and the pugong1num cycle index carry
 * decisions from one frame to the next.
 */
using UnityEngine;

public class ShixueCaozuo : MonoBehaviour {
	/// <summary>
	/// Recomputed at the top of every Update: true only in a net game when this machine is not the
	/// host, in which case Update only loops the walk clip and returns.
	/// </summary>
	public bool lianwang = false;
	/// <summary>
	/// Countdown that drains every frame in the combat path; while positive the idle path switches
	/// to the xuruo state, and values between 0 and 3 allow the grab on a target named "fj".
	/// </summary>
	public float xuruotime = 0;
	/// <summary>
	/// Decremented only on the idle path, and only once xuruotime has run out; while it is positive
	/// the state is held at pomu.
	/// </summary>
	public float pomutime = 0;
	/// <summary>
	/// When true, the enemy uses the NavMeshAgent to walk after a target more than 21.5 m away.
	/// </summary>
	public bool xunlu = false;
	/// <summary>
	/// Once true, control passes to Shixuexunluo and this component disables itself.
	/// </summary>
	public bool xunluo = false;
	/// <summary>
	/// Grows while the target is beyond 25 m and shrinks otherwise; once it passes 5 it sets
	/// xunluo.
	/// </summary>
	float huiguixunluotime = 0;
	/// <summary>
	/// True while the random spawn delay runs; during that delay Update plays putongdaiji and
	/// returns early.
	/// </summary>
	public bool chuchang = false;
	float timechuchang = 0;
	/// <summary>
	/// Behaviour variant: 5 and 6 run the fytime attack cycles, 1 to 4 dodge and fire special
	/// attacks from the hit state, and 6 also has the low-life finisher prompt.
	/// </summary>
	public int zhonglei = 1;
	public Transform target;
	public bool julijin = false;
	public GameObject chuchangxl;
	/// <summary>
	/// Set once the spawn effect has been created, so it is instantiated a single time.
	/// </summary>
	public bool chuchangpd = false;
	/// <summary>
	/// Random.Range(0, 8) returns an int from 0 to 7, so the spawn delay is 0.0 to 0.7 s.
	/// </summary>
	float chuchangtimesuiji;
	Transform[] trancc;
	public GameObject chuchangwuqi;
	GameObject xj;
	public Transform Bip01_Spine1;
	/// <summary>
	/// Phase 1 to 3; selects the attack order, the fytime threshold and the stun follow-ups.
	/// </summary>
	public int jieduan = 1;
	/// <summary>
	/// Strafe choice rolled from 1.6 to 2.9 and mapped to a run state in the movement block.
	/// </summary>
	float paihuaizitai = 0;
	/// <summary>
	/// Timer for re-rolling the strafe choice; starts at 3 so the first roll comes early.
	/// </summary>
	float paihuaitime = 3f;
	/// <summary>
	/// Offset by difficulty in Start: +0.5 on hard 1 to 2, +0.1 on hard 3 to 4, unchanged on 5 and
	/// -0.1 on 6.
	/// </summary>
	public float cc = 0;
	float attack1time = 0;
	public bool kaichang_paqiang = true;
	/// <summary>
	/// Counts up to 0.3 s after the intro; until then the enter001 attack is forced every frame.
	/// </summary>
	float kaishibudongpd = 0;
	public bool nan = false;
	public GameObject chuchangxj;
	public bool chuchang_new = false;
	float chuchang_newtime = 0;
	public bool kaichangdh = false;
	public bool kaichang_tiaoyue = false;
	public bool kaichangover = false;
	/// <summary>
	/// Random 0.00 to 0.99 s that the jump intro spends in idle before the tiaoyue attack shows.
	/// </summary>
	float tiaoyuetimesuiji = 0;
	float timesuiji = 0;
	/// <summary>
	/// Dodge readiness: it grows at a rate set by difficulty, and a dodge is allowed above 5, which
	/// resets it to 0.
	/// </summary>
	float duoshantimejg = 5f;
	float dicitime = 5f;
	/// <summary>
	/// Index 0 to 3 into the current phase's four-attack cycle; it wraps to 0 after reaching 4.
	/// </summary>
	public int pugong1num = 0;
	/// <summary>
	/// Attack readiness meter. It fills while the enemy is not attacking, and passing a phase
	/// threshold fires the next attack in the cycle, which resets it to 0.
	/// </summary>
	public float fytime = 0;
	/// <summary>
	/// Counts special attacks fired from the hit state, capping them at 1 or 3 depending on
	/// zhonglei.
	/// </summary>
	int zhaohuannum = 0;
	/// <summary>
	/// Set to 1 on every attack frame and drained at 4 per second on the idle path, giving 0.25 s
	/// of idle after an attack before strafing resumes.
	/// </summary>
	float gongjitimecc = 0;
	/// <summary>
	/// Cached target distance; it is not refreshed while zhuangtai.QTEpd is set, so those frames
	/// use the last value.
	/// </summary>
	float dis = 0;
	/// <summary>
	/// Records that this instance turned on the shared xuetiao_zhujue.jiaohuui flag, so it only
	/// clears the flag when it was the one that set it.
	/// </summary>
	int zhongjieuipd = 0;
	void Start () {
	// Patrol and navigation start off; Update turns them on later, based on distance and the
	// xunluo and xunlu flags.
	if(GetComponent<Shixuexunluo> ()){
	GetComponent<Shixuexunluo> ().enabled = false;
	}
	if(GetComponent<UnityEngine.AI.NavMeshAgent> ()){
	GetComponent<UnityEngine.AI.NavMeshAgent> ().enabled = false;
	}
	xj = Camera.main.gameObject;
	    //出场
	    if(!kaichangdh){
		// Without the intro animation, the body parts are hidden first; the spawn effect receives
		// them through Origcc in Update.
		int i = 0 ;
		for (i =0; i<GetComponent<ShixueAnimation> ().body.Length;i++){
		GetComponent<ShixueAnimation> ().body [i].SetActive (false);
		}
		// If chuchangpd is false, chuchang is set and Update waits for the delay; if chuchangpd is
		// already true and chuchang is false, the body is shown again at once.
		if (chuchangxl != null) {
			if (!chuchangpd) {
				chuchang = true;
			}
			if (chuchangpd && !chuchang) {
				int i1 = 0;
				for (i1 = 0; i1 < GetComponent<ShixueAnimation> ().body.Length; i1++) {
					GetComponent<ShixueAnimation> ().body [i1].SetActive (true);
				}
			}
			// Children named guaichu or guaichu_new are destroyed, and the weapon child is hidden
			// but kept in chuchangwuqi.
			trancc = GetComponentsInChildren<Transform> ();
			foreach (Transform temp in trancc) {
				if (temp.gameObject.name == "guaichu") {
					Destroy (temp.gameObject);
				}
				if (temp.gameObject.name == "guaichu_new") {
					Destroy (temp.gameObject);
				}
				if (temp.gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface225") {
					chuchangwuqi = temp.gameObject;
					chuchangwuqi.SetActive (false);
				}
			}
			chuchangtimesuiji = UnityEngine.Random.Range (0, 8) * 0.1f;
		}else{
		chuchang = false;
		chuchangpd=true;
		for (i =0; i<GetComponent<ShixueAnimation> ().body.Length;i++){
		GetComponent<ShixueAnimation> ().body [i].SetActive (true);
		}
		}
		}
		// Difficulty adjusts cc; for example, on hard 2 a cc of 1 becomes 1.5.
		if(zhuangtai.hard==1||zhuangtai.hard==2){
		cc = cc + 0.5f;	
		}else if(zhuangtai.hard==3||zhuangtai.hard==4){
		cc = cc + 0.1f;
		}else if(zhuangtai.hard==5){
		cc = cc;
		}else if(zhuangtai.hard==6){
		cc = cc - 0.1f;
		}
		tiaoyuetimesuiji = UnityEngine.Random.Range (0, 100) * 0.01f;
		// A second scan of the children finds the spine bone; if several match, the last one found
		// is kept.
		trancc = GetComponentsInChildren<Transform> ();
		foreach (Transform temp in trancc) {
			if (temp.gameObject.name == "Bip01 Spine1") {
				Bip01_Spine1 = temp;
			}
		}
		//设置生呲比例UI
		GameObject shengceshijianet = Instantiate(Resources.Load("ditunew/ditu_boss"))as GameObject;
		// The loaded UI prefab is parented to this enemy and given it as ren.
		shengceshijianet.transform.parent = this.gameObject.transform;
		shengceshijianet.GetComponent<gensui_new>().ren = this.gameObject;
	}
	public float look_yadianna_time;
	float time_youhua = 0;
	void Update () {
	time_youhua = time_youhua + Time.deltaTime;
	// Offline and host instances run the full AI; only net clients (lianwang true) take the
	// reduced path.
	if(!ralretix.NetMgr.isNetGame){
	lianwang = false;
	}else if(ralretix.NetMgr.isHost) {
	lianwang = false;
	}else{
	lianwang = true;
	}

	// Dodge and dicitime rates by difficulty; for example, duoshantimejg gains 0.125/s on hard 1
	// to 2 (40 s to pass 5), 0.5/s on 3 to 4 (10 s), and 0.75/s on 5 to 6 (about 6.7 s).
	if(zhuangtai.hard==1||zhuangtai.hard==2){
				//闪避间隔加快
				duoshantimejg = duoshantimejg + Time.deltaTime * 0.5f * 0.25f;
		dicitime = dicitime + Time.deltaTime * 0.25f;
		}else if(zhuangtai.hard==3||zhuangtai.hard==4){
				duoshantimejg = duoshantimejg + Time.deltaTime * 0.5f;
		dicitime = dicitime + Time.deltaTime;
		}else if(zhuangtai.hard==5||zhuangtai.hard==6){
				duoshantimejg = duoshantimejg + Time.deltaTime * 0.5f * 1.5f;
		dicitime = dicitime + Time.deltaTime * 2f;
		}


	// Debug builds only: holding P forces attack6.
	if(Debug.isDebugBuild && Input.GetKey(KeyCode.P)){
	GetComponent<ShixueAnimation>().state= ShixueAnimation.Hero_State.attack;
	GetComponent<ShixueAttack>().state= ShixueAttack.Hero_Attack.attack6;
	}


	//出场
	if(!kaichangdh){
			// This check runs before the timer below, so the spawn effect appears on the frame
			// after timechuchang passes the delay; timechuchang only advances while chuchang is
			// true.
			if (!chuchangpd && timechuchang > chuchangtimesuiji) {
				chuchangpd = true;
				GameObject chuchangxlnew = Instantiate (chuchangxl, this.gameObject.transform.position, this.gameObject.transform.rotation);
				// The effect receives the body objects hidden in Start.
				chuchangxlnew.GetComponent<TongYong_Appear> ().Origcc = this.gameObject.GetComponent<ShixueAnimation> ().body;
			}
			if (chuchang) {
				timechuchang = timechuchang + Time.deltaTime;
				if (timechuchang < chuchangtimesuiji) {
					this.gameObject.GetComponent<Animation> ().Play ("putongdaiji");
					return;
				} else {
					chuchang = false;
				}
			}
			// 0.4 s after chuchang_new is set, chuchangxj is shown and idle is held each frame
			// while chuchangxj exists; once that object is gone (Unity's null check), the flag is
			// cleared.
			if (chuchang_new) {
				chuchang_newtime = chuchang_newtime + Time.deltaTime;
				if (chuchang_newtime > 0.4f) {
					if (chuchangxj) {
						chuchangxj.SetActive (true);
						this.gameObject.GetComponent<Animation> ().CrossFade ("putongdaiji", 0.2f);
						return;
					} else {
						chuchang_new = false;
					}
				}
			}
		}
		 else{
		 	// Intro path, active until kaichangover is set: the state is forced to attack,
		 	// paqiang1 is chosen if kaichang_paqiang is set, and tiaoyue takes priority and
		 	// returns every frame.
		 	if(!kaichangover){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				if (kaichang_paqiang) {
					GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.paqiang1;
				}
				if (kaichang_tiaoyue) {
					GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.tiaoyue;
					timesuiji = timesuiji + Time.deltaTime;
					// The jump intro stays idle until its random delay passes; for example, a
					// delay of 0.42 gives about 0.42 s of idle before tiaoyue plays.
					if (timesuiji < tiaoyuetimesuiji) {
						GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.idle;
					}
					return;
				}	
			}
		if(GetComponent<ShixueAnimation> ().state == ShixueAnimation.Hero_State.idle){
		chuchang_newtime = chuchang_newtime + Time.deltaTime;
		if(chuchang_newtime < 0){
		return;
		}
		}
		 }
	// For the first 0.3 s after the earlier gates, enter001 is forced, starting at least 0.4 s
	// into its clip, and everything below is skipped.
	if(kaishibudongpd < 0.3f){
	kaishibudongpd = kaishibudongpd + Time.deltaTime;
	 GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
	 GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.enter001;
	 if(this.gameObject.GetComponent<Animation>()["enter001"].time < 0.4f){
		this.gameObject.GetComponent<Animation>()["enter001"].time = 0.4f;
		}
	return;
	}

// Net clients only keep the walk loop playing while xunlu is set and the state is die, which is
// the state the navigation chase below uses for walking.
if(lianwang){
if(xunlu ){
	if(this.gameObject.GetComponent<ShixueAnimation> ().state==ShixueAnimation.Hero_State.die){
		this.gameObject.GetComponent<Animation>().CrossFade("zouqian",0.2f);
		this.gameObject.GetComponent<Animation> ()["zouqian"].speed = 1 * zhuangtai.shijianzanting;
		if(this.gameObject.GetComponent<Animation>()["zouqian"].time > this.gameObject.GetComponent<Animation>()["zouqian"].length){
		this.gameObject.GetComponent<Animation>()["zouqian"].time = 0;
		}
	}

}
return;
}

// When the target object is inactive, a new target is taken from the guai on ShixueHit.wupin, and
// ShixueAnimation is updated to match.
if (!target.gameObject.activeSelf) {
			GetComponent<ShixueAnimation> ().target = this.gameObject.GetComponent<ShixueHit> ().wupin.GetComponent<guai> ().target;
			target = this.gameObject.GetComponent<ShixueHit> ().wupin.GetComponent<guai> ().target;
		}
			if (!zhuangtai.QTEpd) {
				dis = Vector3.Distance (target.position, this.gameObject.transform.position);
		}
		// Finisher setup for zhonglei 6: while life is below 150, xuruotime is set to 10 on every
		// frame unless one of the transform flags is active; within 3.2 m a prompt shows, and the
		// right trigger registers this enemy as the target's target_guai_zhongjie.
		if(zhonglei==6 && zhuangtai.shixue_bianshen!=0){//血快没了变身
			if(this.gameObject.GetComponent<ShixueHit> ().life<150){
					if(!zhuangtai.qiboss&&!zhuangtai.biangou&&!zhuangtai.biandagou){
					xuruotime=10;
					}else{
					xuruotime = 0;
					}
			}
				if(xuruotime>0&&dis<3.2f&&this.gameObject.GetComponent<ShixueHit> ().life<150){
					xuetiao_zhujue.jiaohuui=true;
					zhongjieuipd=1;
						if(ralretix.JoyStickMapping.Instance!=null?ralretix.JoyStickMapping.Instance.RightTrigger_IsPressed:false){
							target.GetComponent<PersonAnimation_nan1> ().target_guai_zhongjie = this.gameObject.transform;
						}
				}else if(zhongjieuipd==1){
					xuetiao_zhujue.jiaohuui=false;
					zhongjieuipd=0;
				}
		}


							//角色离怪物1.7米 停止滚动摇杆
							    if(dis<1.7f ){
						// Within 1.7 m, the player's movez is zeroed.
						if(target.gameObject.GetComponent<PersonAnimation_nan1> ().movez != 0){
						target.gameObject.GetComponent<PersonAnimation_nan1> ().movez = 0;
						}
						}
	// The NavMeshAgent is turned off in states that do not use it.
	if(GetComponent<ShixueAnimation> ().state == ShixueAnimation.Hero_State.idle ||
	   GetComponent<ShixueAnimation> ().state == ShixueAnimation.Hero_State.runhou||
	   GetComponent<ShixueAnimation> ().state == ShixueAnimation.Hero_State.attack||
	   GetComponent<ShixueAnimation> ().state == ShixueAnimation.Hero_State.hit
	   ){
	if(GetComponent<UnityEngine.AI.NavMeshAgent> ()){
	GetComponent<UnityEngine.AI.NavMeshAgent> ().enabled = false;
	}
	}

	// Offline, once the player's life is gone, the enemy idles unless it is attacking or being
	// hit.
	if(zhuangtai.life_nan1<=0 &&
		GetComponent<ShixueAnimation> ().state != ShixueAnimation.Hero_State.attack &&
	   GetComponent<ShixueAnimation> ().state != ShixueAnimation.Hero_State.hit &&
		!ralretix.NetMgr.isNetGame
		){
	GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.idle;
	return;
	}
		//猛一看被寄生者
		if(xuruotime>0 && xuruotime<3 && target.gameObject.name=="fj" &&
			!ralretix.NetMgr.isNetGame&&zhuangtai.fenshen<=0&&zhuangtai.zantingtime<=0&&!zhuangtai.biangou&&!zhuangtai.biandagou&&!zhuangtai.bianshixue){
			// Grab while weakened: beyond 3.2 m it runs in; if xuruotime drops below 0.3 before it
			// arrives, the grab is dropped and baozoujuqing is shown; in range, it plays touji and
			// puts the target into shixuejiaohu.
			if(dis>3.2f){
			GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
				if(xuruotime<0.3f){
				xuruotime=0;
				if(this.gameObject.GetComponent<ShixueAttack>().baozoujuqing!=null&&!this.gameObject.GetComponent<ShixueAttack>().baozoujuqing.activeSelf){
				this.gameObject.GetComponent<ShixueAttack>().baozoujuqing.SetActive(true);
				}
				}
			}else{
			GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
			GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.touji;
			target.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.hit;
			target.GetComponent<PersonAttack_nan1> ().state = PersonAttack_nan1.Hero_Attack.attack0;
			target.GetComponent<PersonAttack_nan1> ().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
			target.GetComponent<PersonHit_nan1> ().state = PersonHit_nan1.Hero_Hit.shixuejiaohu;	
			fytime=0;
			xuruotime=0;
			}
		}

		// fytime fills only while the enemy is alive, not attacking and xuruotime has run out;
		// offline, the player must also be alive.
		if(GetComponent<ShixueAnimation> ().state != ShixueAnimation.Hero_State.attack &&  
			(
			(zhuangtai.life_nan1>0 &&xuruotime <= 0 && GetComponent<ShixueHit>().life>0 && !ralretix.NetMgr.isNetGame) ||
			(xuruotime <= 0 && GetComponent<ShixueHit>().life>0 && ralretix.NetMgr.isNetGame)
		)

		){
		// Against the two dajian attacks, fytime fills at 3.5/s; otherwise it fills by difficulty,
		// for example 0.8*2*0.9 = 1.44/s on hard 3 to 4, which passes a threshold of 3 in about
		// 2.1 s.
		if(
		target.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong3||
		target.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1
		){
		fytime = fytime + Time.deltaTime * 3.5f;
		}else{
				if(zhuangtai.hard==1||zhuangtai.hard==2){
				fytime = fytime + Time.deltaTime * 0.7f * 2f*0.9f;	
				}
				if(zhuangtai.hard==3||zhuangtai.hard==4){
				fytime = fytime + Time.deltaTime * 0.8f * 2f*0.9f;
				}
				if(zhuangtai.hard==5){
				fytime = fytime + Time.deltaTime * 0.9f * 2f*0.9f;
				}
				if(zhuangtai.hard==6){
				fytime = fytime + Time.deltaTime * 1 * 2f*0.9f;
				}
		}
		//第二阶段被击飞,	有控制仇恨者
		if(
		jieduan==2 && target.GetComponent<caozuo_nan1> ().xuanyuntime > 0
		){
		// In phase 2, if the target is stunned (xuanyuntime > 0), gongji04 is played from 2.1 s,
		// fytime is cleared and the frame ends.
		GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
		GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack4;
				GetComponent<Animation> () ["gongji04"].time = 2.1f;
		fytime = 0;
		return;
		}else if(
			jieduan==3 
			){
			// Phase 3 uses the same stun follow-up, but gongji04 starts from 2.4 s.
			if(target.GetComponent<caozuo_nan1> ().xuanyuntime > 0){
			GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
			GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack4;
					GetComponent<Animation> () ["gongji04"].time = 2.4f;
			fytime = 0;
			 return;
				}
				// Phase 3 counter: while fytime is between 0 and 5, the game runs at normal speed,
				// play is offline and no transform flag is set, a heavy or charged attack from the
				// player (or alt_antime > 0.5) makes the enemy run in beyond 3 m, or grab with
				// touji when closer.
				if(fytime>0 && fytime < 5 && zhuangtai.shijianzanting==1 && !ralretix.NetMgr.isNetGame && GetComponent<ShixueHit>().state!=ShixueHit.Hero_Hit.hit10
					&&zhuangtai.fenshen<=0&&zhuangtai.zantingtime<=0&&!zhuangtai.biangou&&!zhuangtai.biandagou&&!zhuangtai.bianshixue){
					if(
					target.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong3||
					target.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1||
					target.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.dmzhongji3||
					target.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.luanwu1||
					target.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.qiang_xuligongji||
					target.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.dajian_xuligongji1||
						target.GetComponent<PersonAttack_nan1> ().alt_antime>0.5f||
						target.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.xuligongji_fangli
					){
			            if(dis>3){
						GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
						}else{
						GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
						GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.touji;
						target.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.hit;
						target.GetComponent<PersonAttack_nan1> ().state = PersonAttack_nan1.Hero_Attack.attack0;
						target.GetComponent<PersonAttack_nan1> ().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
						target.GetComponent<PersonHit_nan1> ().state = PersonHit_nan1.Hero_Hit.shixuejiaohu;	
						fytime=0;
						}
					}
				}
		}
		//第一阶段审判，有控制仇恨者
		if(fytime>3&&zhonglei==6&&jieduan==1 ){
				// While in hit10, the empty branch leaves the cycle where it is and fytime keeps
				// filling.
				if(GetComponent<ShixueAnimation> ().state==ShixueAnimation.Hero_State.hit && GetComponent<ShixueHit>().state==ShixueHit.Hero_Hit.hit10){

				}//第2招
				else if(pugong1num==0){
				// Each step works the same way: beyond its range, with fytime under 8, the enemy
				// runs forward; otherwise it attacks, advances pugong1num and clears fytime. For
				// example, if the target stays 4 m away, attack1 fires once fytime reaches 8,
				// about 5.6 s at 1.44/s.
				if(dis>3 && fytime<8){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
				}else{
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack1;
				pugong1num = pugong1num + 1;
				fytime = 0;
				}
				}//第3招
				else if(pugong1num==1){
						if(dis>5 && fytime<8){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
							}else{
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack2;
				pugong1num = pugong1num + 1;
				fytime = 0;
							}
				}else if(pugong1num==2){
				if(dis>9 && fytime<8){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
				}else{
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack3;
				pugong1num = pugong1num + 1;
				fytime = 0;
				}
				}else if(pugong1num==3){
						if(dis>5 && fytime<8){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
							}else{
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.baofa;
				pugong1num = pugong1num + 1;
				fytime = 0;
							}
				}
				// After the fourth attack, the cycle starts over at the first.
				if(pugong1num>=4){
				pugong1num=0;
				}
		}else if( fytime>2&&zhonglei==6&&jieduan==2 ){
		if(GetComponent<ShixueAnimation> ().state==ShixueAnimation.Hero_State.hit && GetComponent<ShixueHit>().state==ShixueHit.Hero_Hit.hit10){

		}//第1招
				else if(pugong1num==0){
					if(dis>5 && fytime<8){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
					}else{
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack2;
				pugong1num = pugong1num + 1;
				fytime = 0;
					}
				}//第4招
				else if(pugong1num==1){
				if(dis>15 && fytime<8){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
				}else{
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack4;
						// Starting the clip 1.2 s in skips the opening part of gongji04.
						GetComponent<Animation> () ["gongji04"].time = 1.2f;
				pugong1num = pugong1num + 1;
				fytime = 0;
				}
				}else if(pugong1num==2){
						if(dis>3.5f && fytime<8){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
							}else{
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack5;
				pugong1num = pugong1num + 1;
				fytime = 0;
							}
				}else if(pugong1num==3){
				if(dis>9 && fytime<8){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
				}else{
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack6;
						GetComponent<Animation> () ["gongji06"].time = 0.5f;
				pugong1num = pugong1num + 1;
				fytime = 0;
				}
				}
				if(pugong1num>=4){
				pugong1num=0;
				}
		}else if( fytime>2.5f&&zhonglei==6&&jieduan==3 ){
			if(GetComponent<ShixueAnimation> ().state==ShixueAnimation.Hero_State.hit && GetComponent<ShixueHit>().state==ShixueHit.Hero_Hit.hit10){

			}//第3招
				else if(pugong1num==0){
				if(dis>6 && fytime<8){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
				}else{
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.baofa;
						GetComponent<Animation> () ["baofa"].time = 0.15f;
				pugong1num = pugong1num + 1;
				fytime = 0;
				}

				}//第1招
				else if(pugong1num==1){
				if(dis>6 && fytime<8){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
				}else{
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack2;
				pugong1num = pugong1num + 1;
				fytime = 0;
				}
				}else if(pugong1num==2){
						if(dis>6.5f && fytime<8){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
							}else{
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack5;
						GetComponent<Animation> () ["gongji05"].time = 0.45f;
				pugong1num = pugong1num + 1;
				fytime = 0;
							}
				}else if(pugong1num==3){
				if(dis>9 && fytime<8){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
				}else{
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack6;
						GetComponent<Animation> () ["gongji06"].time = 1.05f;
				pugong1num = pugong1num + 1;
				fytime = 0;
				}
				}
				if(pugong1num>=4){
				pugong1num=0;
				}
		}

		//第一阶段，没控制仇恨者
		if(fytime>4&&zhonglei==5&&jieduan==1 ){
				if(GetComponent<ShixueAnimation> ().state==ShixueAnimation.Hero_State.hit && GetComponent<ShixueHit>().state==ShixueHit.Hero_Hit.hit10){

				}//第2招
				else if(pugong1num==0){
				if(dis>3 && fytime<8){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
				}else{
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack1;
				pugong1num = pugong1num + 1;
				fytime = 0;
				}
				}//第3招
				else if(pugong1num==1){
						if(dis>5 && fytime<8){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
							}else{
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack2;
				pugong1num = pugong1num + 1;
				fytime = 0;
							}
				}else if(pugong1num==2){
				if(dis>9 && fytime<8){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
				}else{
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack3;
				pugong1num = pugong1num + 1;
				fytime = 0;
				}
				}else if(pugong1num==3){
						if(dis>15 && fytime<8){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
							}else{
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack4;
				pugong1num = pugong1num + 1;
				fytime = 0;
							}
				}
				if(pugong1num>=4){
				pugong1num=0;
				}
		}else if( fytime>3.5f&&zhonglei==5&&jieduan==2 ){
		if(GetComponent<ShixueAnimation> ().state==ShixueAnimation.Hero_State.hit && GetComponent<ShixueHit>().state==ShixueHit.Hero_Hit.hit10){

		}//第1招
				else if(pugong1num==0){
					if(dis>5 && fytime<8){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
					}else{
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack2;
				pugong1num = pugong1num + 1;
				fytime = 0;
					}
				}//第4招
				else if(pugong1num==1){
				if(dis>15 && fytime<8){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
				}else{
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack4;
						GetComponent<Animation> () ["gongji04"].time = 1.2f;
				pugong1num = pugong1num + 1;
				fytime = 0;
				}
				}else if(pugong1num==2){
						if(dis>3.5f && fytime<8){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
							}else{
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack5;
				pugong1num = pugong1num + 1;
				fytime = 0;
							}
				}else if(pugong1num==3){
				if(dis>9 && fytime<8){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqiankuai;
				}else{
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack6;
						GetComponent<Animation> () ["gongji06"].time = 0.5f;
				pugong1num = pugong1num + 1;
				fytime = 0;
				}
				}
				if(pugong1num>=4){
				pugong1num=0;
				}
		}
		}else if(fytime > 0){
		fytime = fytime - Time.deltaTime * 10.85f;	
		}else{
		fytime = 0;
		}
		//被寄生减慢
		if(zhuangtai.shijianzanting==1){
// xuruotime drains at 1/s at normal time scale and at 0.5/s when shijianzanting is not 1.
xuruotime = xuruotime - Time.deltaTime;
		}else{
		xuruotime = xuruotime - Time.deltaTime * 0.5f;

		}
				//判断是否在虚幻状态
			if(this.gameObject.GetComponent<Shixue_xuzhang>()){
			xuruotime = xuruotime - Time.deltaTime * 0.75f;
			}


					//受击被打断和召唤，吸大豪的血
		if(GetComponent<ShixueAnimation> ().state == ShixueAnimation.Hero_State.hit){
		// Special attacks from the hit state, excluding fangyushouji. zhonglei 1 (life < 200)
		// fires xuligongji once after fytime passes 2. zhonglei 2 (life < 400) fires attack9 up to
		// 3 times after 3. zhonglei 3 (life < 470) fires zhaohuan1 once after 2. zhonglei 4 (life
		// < 400) fires attack15 up to 3 times after 10.
		if(GetComponent<ShixueHit>().state!=ShixueHit.Hero_Hit.fangyushouji && zhonglei==1 && this.gameObject.GetComponent<ShixueHit> ().life<200){
		fytime = fytime + Time.deltaTime * 2;
			if(fytime>2 && zhaohuannum==0){
			zhaohuannum=1;
			GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
			GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.xuligongji;
			}
		}
			if(GetComponent<ShixueHit>().state!=ShixueHit.Hero_Hit.fangyushouji && zhonglei==2 && this.gameObject.GetComponent<ShixueHit> ().life<400){
			fytime = fytime + Time.deltaTime * 2;
				if(fytime>3 && zhaohuannum<3){
				zhaohuannum=zhaohuannum+1;
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack9;
				}
			}
			if(GetComponent<ShixueHit>().state!=ShixueHit.Hero_Hit.fangyushouji && zhonglei==3 && this.gameObject.GetComponent<ShixueHit> ().life<470){
				fytime = fytime + Time.deltaTime * 3;
				if(fytime>2 && zhaohuannum==0){
				zhaohuannum=1;
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
				GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.zhaohuan1;
				}
			}
			if(GetComponent<ShixueHit>().state!=ShixueHit.Hero_Hit.fangyushouji && zhonglei==4 && this.gameObject.GetComponent<ShixueHit> ().life<400){
					fytime = fytime + Time.deltaTime * 2.5f;
					if(fytime>10 && zhaohuannum<3){
					zhaohuannum=zhaohuannum+1;
					GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
					GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.attack15;
					}
			}
		// Any frame spent in the hit state ends here, so none of the movement below runs.
		return;
		}




	// While the player is in a scripted interaction, dying (past 1 s or 0.8 s into the clip),
	// reviving or defeated, or while a dialogue or pause is active, the enemy backs off within 7 m
	// and otherwise idles.
	if(zhuangtai.QTEpd ||
		target.GetComponent<PersonHit_nan1> ().state == PersonHit_nan1.Hero_Hit.cikejiaohu || 
		target.GetComponent<PersonHit_nan1> ().state == PersonHit_nan1.Hero_Hit.bgoujiaohu||
		target.GetComponent<PersonHit_nan1> ().state == PersonHit_nan1.Hero_Hit.tufujiaohu||
		(target.GetComponent<PersonHit_nan1> ().state == PersonHit_nan1.Hero_Hit.die &&
		target.gameObject.GetComponent<Animation> () ["siwang1"].time > 1) ||
		(target.GetComponent<PersonHit_nan1> ().state == PersonHit_nan1.Hero_Hit.die &&
		target.gameObject.GetComponent<Animation> () ["siwang_quan"].time > 1) ||
		(target.GetComponent<PersonHit_nan1> ().state == PersonHit_nan1.Hero_Hit.die1 &&
		target.gameObject.GetComponent<Animation> () ["siwang2"].time > 0.8f) ||
		target.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.zhengtuo_fuhuo ||
		target.GetComponent<PersonHit_nan1> ().state == PersonHit_nan1.Hero_Hit.zhanbai1 ||
		target.GetComponent<PersonHit_nan1> ().state == PersonHit_nan1.Hero_Hit.zhanbai2 ||
		zhuangtai.duihuapd ||
		zhuangtai.Zantingpd){
		if(dis<7){
		GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runhou;
		}else{
		GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.idle;
		}
		return;
		}
		// On attack frames, gongjitimecc is refilled. A target named "fj" that has been idle for
		// more than 2 s is given this enemy as target_guai. A dodge is checked, and the frame
		// always ends.
		if(GetComponent<ShixueAnimation> ().state == ShixueAnimation.Hero_State.attack){
		//攻击时间重新计数，及时闪避
		gongjitimecc = 1;
			//标记为仇恨者
				if(
					target.name=="fj"&&
					target.GetComponent<caozuo_nan1> ().target_idletime>2
					){
					target.GetComponent<PersonAnimation_nan1> ().target_guai = this.gameObject.transform;
				}
				//标记为被仇恨者，偷袭和旋滚到第四段时不用闪避
			if( target.GetComponent<PersonAnimation_nan1> ().state == PersonAnimation_nan1.Hero_State.attack &&
				target.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.miss &&
				target.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.daodimiss &&
				target.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.fangyu1 &&
				target.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.fangyu2 &&
				target.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.fangyu3 &&
				target.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.jiaohuti&&
				GetComponent<ShixueAttack> ().state != ShixueAttack.Hero_Attack.fangfan&&
				GetComponent<ShixueAttack> ().state != ShixueAttack.Hero_Attack.attack4 &&
				GetComponent<ShixueAttack> ().state != ShixueAttack.Hero_Attack.xuligongji &&
				target.GetComponent<PersonAnimation_nan1> ().target_guai == this.gameObject.transform
				){
			// The dodge needs duoshantimejg above 5 and the target attacking this enemy; zhonglei
			// 1 to 4 all use the same rule. Random.Range(0, 10) < 5 covers 5 of 10 ints, so each
			// side has a 50% chance.
			if(
				duoshantimejg > 5 && zhonglei==1
				){
						duoshantimejg = 0;
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
						if(Random.Range (0, 10)<5){
						GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.duoshan_you;
						}else{
						GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.duoshan_zuo;
						}
			}
				if(
					duoshantimejg > 5 && zhonglei==2
					){
					duoshantimejg = 0;
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
								if(Random.Range (0, 10)<5){
						GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.duoshan_you;
						}else{
						GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.duoshan_zuo;
						}
				}
				if(
					duoshantimejg > 5 && zhonglei==3
					){
					duoshantimejg = 0;
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
								if(UnityEngine.Random.Range (0, 10)<5){
						GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.duoshan_you;
						}else{
						GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.duoshan_zuo;
						}
				}
				if(
					duoshantimejg > 5 && zhonglei==4
				){
				duoshantimejg = 0;
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.attack;
						if(Random.Range (0, 10)<5){
						GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.duoshan_you;
						}else{
						GetComponent<ShixueAttack> ().state = ShixueAttack.Hero_Attack.duoshan_zuo;
						}
				}
				return;
				}
			return;
		}
			// These states are left to finish on their own.
			if(GetComponent<ShixueAnimation> ().state == ShixueAnimation.Hero_State.jumpdaiji){
			return;
			}
			if(GetComponent<ShixueAnimation> ().state == ShixueAnimation.Hero_State.jumpluodi){
			return;
			}
			if(GetComponent<ShixueAnimation> ().state == ShixueAnimation.Hero_State.runqiankuai){
			return;
			}
						// While the player is in dazhao1_1, the enemy does not move.
						if(target.name=="fj"&&
					target.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.dazhao1_1
					){
					return;
				}

				// A weakened enemy holds xuruo until xuruotime runs out.
				if(xuruotime > 0){
				GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.xuruo;
					return;
				}else{
						pomutime = pomutime - Time.deltaTime;
							if(pomutime > 0){
							GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.pomu;
							return;
							}
								// An enemy below y -999 stops patrol and navigation and does
								// nothing more.
								if(this.gameObject.transform.position.y<-999f){
								this.xunluo = false;
								xunlu = false;
								if(this.gameObject.GetComponent<Shixuexunluo>()){
								this.gameObject.GetComponent<Shixuexunluo>().enabled = false;
								}
								if(GetComponent<UnityEngine.AI.NavMeshAgent> ()){
								GetComponent<UnityEngine.AI.NavMeshAgent> ().enabled = false;
								}
								return;
								}
						//全程巡逻
						if(this.gameObject.GetComponent<Shixuexunluo>() && this.gameObject.GetComponent<ShixueHit>().life>0 && !this.gameObject.GetComponent<Shixuexunluo>().enabled){
								//超过25米的距离
									if(dis>25){
									// The target must stay beyond 25 m for more than 5 s in total
									// to trigger the patrol; time spent closer lowers the count at
									// the same rate.
									huiguixunluotime = huiguixunluotime + Time.deltaTime;
									}else if(huiguixunluotime>0){
									huiguixunluotime = huiguixunluotime - Time.deltaTime;
									}
									// Resets the look flags on Shixuexunluo so that it starts
									// patrolling fresh.
									if(huiguixunluotime>5){
									this.xunluo = true;
									huiguixunluotime = 0;
									this.gameObject.GetComponent<Shixuexunluo>().lookpd = false;
									this.gameObject.GetComponent<Shixuexunluo>().lookren = false;
									}
									}
									// The hand-off disables this component and ShixueAnimation, so
									// Update stops until something re-enables them.
									if(this.xunluo){
								this.enabled = false;
								this.gameObject.GetComponent<ShixueAnimation>().enabled = false;
								this.gameObject.GetComponent<Shixuexunluo>().enabled = true;
									this.gameObject.GetComponent<HeadLookController> ().effect = 0;
									}else{
									//身体面向玩家
		this.gameObject.GetComponent<HeadLookController> ().effect = 1;
									// Navigation chase: beyond 21.5 m the agent heads to the
									// target; between 21 and 21.5 m it is left as it is; below 21
									// m it is turned off. The 0.5 m band keeps the agent from
									// flicking on and off at the boundary.
									if(xunlu){
									//巡线	超过21.5米的距离
									if(dis>21.5f){
									//玩家跑的太远了
									//开启Agent
									GetComponent<UnityEngine.AI.NavMeshAgent> ().enabled = true;
									GetComponent<UnityEngine.AI.NavMeshAgent> ().SetDestination(target.transform.position);
									// Agent speed is 8 scaled by the time-pause factor and by
									// ShixueAnimation.jiansu.
									GetComponent<UnityEngine.AI.NavMeshAgent> ().speed = 8 * zhuangtai.shijianzanting* this.gameObject.GetComponent<ShixueAnimation>().jiansu;
									GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.die;
									this.gameObject.GetComponent<Animation>().CrossFade("zouqian",0.2f);
									this.gameObject.GetComponent<Animation> ()["zouqian"].speed = 1 * zhuangtai.shijianzanting;
									// Resets the clip time once it passes the clip length, so
									// zouqian loops while walking.
									if(this.gameObject.GetComponent<Animation>()["zouqian"].time > this.gameObject.GetComponent<Animation>()["zouqian"].length){
									this.gameObject.GetComponent<Animation>()["zouqian"].time = 0;
									}
									return;
									}else if(dis <21.5f && dis>21f){
									//正常行走
									}else{
									//停止导航
									GetComponent<UnityEngine.AI.NavMeshAgent> ().enabled = false;
									}
									}else{
									//停止导航
									GetComponent<UnityEngine.AI.NavMeshAgent> ().enabled = false;
									}
								// Movement for living zhonglei 5 or 6: beyond 17 m it runs
								// forward; from 1.1 to 17 m it idles out gongjitimecc and then
								// strafes; closer than that it backs off.
								if(zhonglei==6 && this.gameObject.GetComponent<ShixueHit>().life>0||zhonglei==5 && this.gameObject.GetComponent<ShixueHit>().life>0){
							//追逐
							if(dis>17f){
							// Setting paihuaitime to 4 ensures that the first frame back in range
							// exceeds any re-roll threshold and picks a fresh strafe.
							paihuaitime = 4;
							GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runqian;
							}else if(dis>1.1f){
								if(gongjitimecc>0){
								gongjitimecc = gongjitimecc - Time.deltaTime * 4;
								GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.idle;
								}else{
								// paihuaitime grows at 0.6/s against a threshold re-drawn every
								// frame from 2.5 to 3.4, so re-rolls come about every 4 to 6 s.
								paihuaitime = paihuaitime + Time.deltaTime * 0.6f;
									if(paihuaitime>UnityEngine.Random.Range (25,35)*0.1f){
									paihuaitime = 0 ;
									paihuaizitai = UnityEngine.Random.Range (16,30)*0.1f;
									}
									// The roll maps to a run state; for example, 2.0 falls in
									// [1.9, 2.3) and gives runzuo, while 2.7 gives runyou.
									if(paihuaizitai<1.9f){
									GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runyou;
									}else if(paihuaizitai<2.3f){
									GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runzuo;
									}else if(paihuaizitai<2.6f){
									GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runhou;
									}else if(paihuaizitai<3.1f){
									GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runyou;
									}else{
									GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runhou;
									}

								}
							}else if(dis<1.6f){
							// At 1.1 m or closer, the enemy backs off and attack1time is cleared.
							GetComponent<ShixueAnimation> ().state = ShixueAnimation.Hero_State.runhou;
							attack1time = 0;
							}
							}

					}

	}
}
}
