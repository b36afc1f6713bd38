/*
 * Runs a guard's patrol and detection until it decides to fight. Each frame Update points the
 * guard's FjCaozuo and FjAnimation at the player model, raises lookpd and lookren from proximity,
 * attack, running and jump cues, fills a sight meter (faxiantime) through a view cone and raycast,
 * and watches for objects tagged jianshengyin and shiti. With no cue the guard walks the pos
 * waypoints or holds its standing post. With a cue, jingjie plays an alert, spawns the exclamation
 * effect and counts alerts, then hands off to an investigate walk to faxianpos. kaishizhandou ends
 * all of this by enabling the combat components, disabling this one and waking the linked spawns
 * in shuaguaiwu.
 */
using UnityEngine;
using UnityEngine.AI;

public partial class Fjxunluo : MonoBehaviour {
	
	public GameObject duizhang_duihua;
	public GameObject fj;
	public GameObject fj_wanjia_obj;
	/// <summary>
	/// The two player models Update switches between; Start fills both from the PersonAttack_nan1
	/// fields of fj.
	/// </summary>
	GameObject fj_obj;
	GameObject fl_obj;
	public GameObject gantaohao;
	
	public Transform[] pos;
	/// <summary>
	/// Objects that kaishizhandou activates and pulls into combat together with this guard.
	/// </summary>
	public GameObject[] shuaguaiwu;
	
	public GameObject jiguanchufa;
	
	AudioClip[] peiyin_mod;
	string daijiname="";
	int num;
	/// <summary>
	/// Patrol direction along pos: true walks toward higher indexes, false toward lower ones.
	/// </summary>
	bool fx=true;
	RaycastHit hit;
	/// <summary>
	/// Sight meter. It rises while the player is seen, decays at 0.3 per second otherwise, and
	/// starts combat once it passes 1.5.
	/// </summary>
	float faxiantime;//发现时间
	/// <summary>
	/// Timer that throttles the tag searches for feibiaopos and shitipos to once every half second.
	/// </summary>
	float feibiaojiance;
	GameObject feibiaopos;
	GameObject shitipos;
	/// <summary>
	/// When true, reaching the last waypoint wraps back to index 0 instead of turning around, and
	/// the guard never pauses at a waypoint.
	/// </summary>
	public bool yizhizou;
	int zhongjieuipd;
	float gongjitimecc;
	float zoulutimecc;
	float faxianbugtime;
	/// <summary>
	/// Picks the pause at a waypoint: below 4 plays beiwuqi_daiji, 4 to 6 plays jian_daiji, 7 or
	/// more moves on at once.
	/// </summary>
	int suiji;
	/// <summary>
	/// True while the guard investigates faxianpos after an alert; it freezes the sight meter decay
	/// and replaces patrolling.
	/// </summary>
	bool jingjiepd;
	/// <summary>
	/// lookpd requests an alert through jingjie; lookren tells jingjie the cue came from the player
	/// rather than from a dart or body.
	/// </summary>
	public bool lookpd;
	public bool lookren;
	/// <summary>
	/// texiaonum makes jingjie spawn the exclamation once per alert; gantannum counts the alerts
	/// spawned so far.
	/// </summary>
	int texiaonum;
	int gantannum;
	/// <summary>
	/// budongpos and budongrot are the standing post of a guard without waypoints; faxianpos is the
	/// spot an alert sends the guard to.
	/// </summary>
	Vector3 budongpos, budongrot, faxianpos;

	void Start () {
		if(fj==null)
		{
			fj=GameObject.Find("fj");
		}
		if(fj.GetComponent<PersonAttack_nan1>().fangli_model)
		{
			fj_obj=fj;
			fl_obj=fj.GetComponent<PersonAttack_nan1>().fangli_model;
		}else if(fj.GetComponent<PersonAttack_nan1>().fangjin_model)
		{
			fl_obj=fj;
			fj_obj=fj.GetComponent<PersonAttack_nan1>().fangjin_model;
		}
		// With no waypoints, the spawn position and rotation become the post that the guard
		// returns to and turns back toward.
		if(pos.Length==0)
		{
			budongpos=gameObject.transform.position;
			budongrot=gameObject.transform.eulerAngles;
		}
	}


void Update () 
	{
		//切换用于判断的模型，防止出错
		if(zhuangtai.fjwuqi==4)
		{
			if(fj!=fl_obj)
				fj=fl_obj;
		}else{
			if(fj!=fj_obj)
				fj=fj_obj;
		}
		//避免脱战
		maincc.ansha=true;

			
			gameObject.GetComponent<FjCaozuo>().target=fj.transform;
			gameObject.GetComponent<FjAnimation>().target=fj.transform;
			// This is a squared distance, so each threshold below is a squared length: 25 means 5
			// units, 5.8*5.8 means 5.8 units, and 4 means 2 units.
			float dis=Vector3.SqrMagnitude(gameObject.GetComponent<FjCaozuo>().target.position- gameObject.transform.position);
			if(dis<25){
				// Inside 5 units, an active QTE alerts the guard at once.
				if(zhuangtai.QTEpd)
				{
					lookpd=true;
					lookren=true;
				}
			}
			if(dis<5.8*5.8)
			{
				// Inside 5.8 units the player being in the hit state alerts the guard.
				if(fj.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.hit)
				{
					lookpd=true;
					lookren=true;
				}
			}
			// Inside 8 units, an attack that is none of the listed ranged, heavy, guard or charge
			// states alerts the guard after it lasts over 0.4 seconds of play.
			if(dis<8*8)
			{
				//攻击
				if(fj.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.attack
		  	 &&fj.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao
		  	 &&fj.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1
		  	 &&fj.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2
		  	 &&fj.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.dmzhongji1
		  	 &&fj.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.dmzhongji2
		 	 &&fj.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.fangyu1
		  	 &&fj.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.fangyu2
		  	 &&fj.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.fangyu3
		  	 &&fj.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.fangyu_fan
		  	 &&fj.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao
		  	 &&fj.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.luanwuxuli
		  	 &&fj.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.qiang_xuli
		  	 &&fj.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.jiting
					)
					{
					//当击右距离才被发现
					if(fj.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.miss)
					{
						// A miss sets the timer straight past 0.4, so a missed swing alerts the
						// guard in the same frame.
						gongjitimecc=99;
					}
					gongjitimecc+=Time.deltaTime;
					if(gongjitimecc>0.4f)
					{
						lookpd=true;
						lookren=true;
					}
				
				}else{
					gongjitimecc=0;
				}
			}else{
				gongjitimecc=0;
			}
			// Above difficulty 2 two more cues count: running that is not walking inside 5.3 units
			// for over 0.18 seconds, and any jump state inside 3.5 units.
			if(zhuangtai.hard>2)
			{
				//跑动
				if(dis<5.3*5.3)//显示范围
				{
					if(fj.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.run && !fj.GetComponent<PersonAnimation_nan1>().zoulu)
					{
						zoulutimecc+=Time.deltaTime;
						if(zoulutimecc>0.18f)
						{
							lookpd=true;
							lookren=true;
						}
						
					}else{
						zoulutimecc=0;
					}
				}else{
					zoulutimecc=0;
				}
				//起跳
				 if(dis<3.5*3.5&&fj.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.jumpluodi
					||dis<3.5*3.5&&fj.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.jumpdaiji
					||dis<3.5*3.5&&fj.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.jumpqitiao
				   )
				{
					lookpd=true;
					lookren=true;
				}
			}
			//近距离无条件发现
			if(dis<4)
			{
				// Inside 2 units the guard is alerted whatever the player is doing.
				if(!lookpd)
				{	
					lookpd=true;
					lookren=true;
				}
			}
			//找小飞的距离来判定
		if(gameObject.GetComponent<FjAnimation>().state==FjAnimation.Hero_State.hit)
			{
				// Being hit skips all detection and starts combat directly.
				kaishizhandou();
			}else{
				
				//在结界里不寻找任何东西
				if(jiguanchufa)
				if(jiguanchufa.GetComponent<tuijiguan>().menmove)
				{
					// While the linked mechanism's menmove is set, the guard goes straight to
					// combat and the rest of the frame is skipped.
					kaishizhandou();
					return;
				}
				
				// Sight range in units: 11, or 13 above difficulty 5, and one less when
				// zhuangtai.citiao14 is nonzero, so difficulty 6 with it set gives 12.
				float kuandu=11;
				if(zhuangtai.hard>3)
				kuandu=11;
				if(zhuangtai.hard>5)
				kuandu=13;
				if(zhuangtai.citiao14!=0)kuandu--;

						// The view cone is 85 degrees each side of forward, 170 degrees in all,
						// and the player must also be within 3 units of the guard's height.
						if(Vector3.Angle(gameObject.GetComponent<FjCaozuo>().target.position-transform.position,transform.forward)<85)
						{
							//判断是否看得见
							if(dis<kuandu*kuandu)
							{
								if(gameObject.GetComponent<FjCaozuo>().target.position.y<this.transform.position.y+3)
								{
									if(gameObject.GetComponent<FjCaozuo>().target.position.y>this.transform.position.y-3)
									{
										// The ray starts at the guard's pivot and aims 1.2 units
										// above the target's position, with a reach equal to the
										// sight range.
										if(Physics.Raycast(transform.position,(gameObject.GetComponent<FjCaozuo>().target.position-transform.position+new Vector3(0,1.2f,0)),out hit,kuandu))
										{
											// A first hit on layer 9, 10 or 14 counts as blocked
											// sight and lets the meter decay; any other hit counts
											// as seeing the player.
											if(hit.collider.gameObject.layer==9||hit.collider.gameObject.layer==10||hit.collider.gameObject.layer==14)
											{
												//经介不加分
												if(!jingjiepd)
												{
													if(faxiantime>0){
													faxiantime-=Time.deltaTime*0.3f;
													}else{
														faxiantime=0;}
													
												}
											}else{
												// Once the meter passes 1.5 it is clamped to 1.5 and
												// combat starts, ending this Update.
												if(faxiantime>1.5f)
												{
													faxiantime=1.5f;
													kaishizhandou();
													return;
												}else{
														//增加注视时间
													if(dis<9)
													{
														// Within 3 units (squared 9) the meter gains 155.2
														// per second, passing 1.5 in about 0.01 seconds.
														// Farther out it gains 3.2 per second and needs
														// about 0.47 seconds from zero.
														faxiantime+=Time.deltaTime*155.2f;
													}else{
														faxiantime+=Time.deltaTime*3.2f;
													}
														
														if(!lookpd)
														{	
															lookpd=true;
															lookren=true;
														}
														
													
												}
											}
											
										}
									}else{
										if(!jingjiepd)
										{
											if(faxiantime>0){
											faxiantime-=Time.deltaTime*0.3f;
											}else{
												faxiantime=0;}
										}
									}
									
								}else{
									if(!jingjiepd)
									{
										if(faxiantime>0){
										faxiantime-=Time.deltaTime*0.3f;
										}else{
											faxiantime=0;}
									}
								}
								
							}else{
								if(!jingjiepd)
								{
									if(faxiantime>0){
									faxiantime-=Time.deltaTime*0.3f;
									}else{
										faxiantime=0;}
								}
							}
						}else{
							if(!jingjiepd)
								{
									if(faxiantime>0){
									faxiantime-=Time.deltaTime*0.3f;
									}else{
										faxiantime=0;}
								}
						}
					//找飞标
					feibiaojiance+=Time.deltaTime*2;
					// Adding twice the frame time and resetting past 1 runs these two tag searches
					// every 0.5 seconds rather than every frame.
					if(feibiaojiance>1)
					{
						feibiaojiance=0;
						feibiaopos=GameObject.FindWithTag("jianshengyin");
						shitipos=GameObject.FindWithTag("shiti");
					}
					
					if(feibiaopos!=null)
					if(Vector3.SqrMagnitude(feibiaopos.transform.position-transform.position)<(kuandu+3)*(kuandu+3))
					{
						// A dart counts only within the sight range plus 3 units and when it is
						// above the guard's pivot. It sets the meter to 1 and raises an alert with
						// lookren false, so jingjie looks at the dart.
						if(feibiaopos.transform.position.y>transform.position.y)
						{
							faxiantime=1;
							if(!lookpd)
							{	
								lookpd=true;
								lookren=false;
							}
						}
						
					}
					if(shitipos!=null)
					{
						// A body within 6.6 units sets the meter to 1. On the first alert it
						// causes, the body object is destroyed so it cannot set the meter again.
						if(Vector3.SqrMagnitude(shitipos.transform.position-transform.position)<6.6f*6.6f)
						{
							{
								faxiantime=1;
								if(!lookpd)
								{	
									lookpd=true;
									lookren=false;
									if(shitipos)Destroy(shitipos);
								}
							}
						}
					}
	
				if(!lookpd)
				{
					if(!jingjiepd)
					{
						
						
						//巡逻
						if(pos.Length!=0)
						{
							// Only the entry equal to num acts, so each frame handles just the
							// current waypoint pos[num].
							for(var n =0;n<pos.Length;n++)
							{
								if(num==n)
								{
									// Arrival means within 2 units (squared 4) of the waypoint.
									if(Vector3.SqrMagnitude(gameObject.transform.position-pos[n].transform.position)<4f)
									{
										//到达节点
										if(suiji<4)
										{
											GetComponent<NavMeshAgent>().enabled=false;
											GetComponent<Animation>().CrossFade("beiwuqi_daiji",0.2f);
											GetComponent<Animation>()["beiwuqi_daiji"].speed=0.4f*zhuangtai.shijianzanting;
											// The index advances once the idle clip is within 0.1
											// seconds plus fps.ccyanchi of its end.
											if(GetComponent<Animation>()["beiwuqi_daiji"].time>GetComponent<Animation>()["beiwuqi_daiji"].length-0.1f-fps.ccyanchi)
											{
												{
													// The guard walks the waypoints back and forth. fx
													// flips at either end, so the index never leaves
													// 0..Length-1.
													if(num==pos.Length-1)
													{
														fx=false;
													}
													if(num==0)
													{
														fx=true;
													}
													if(fx==true)
													{
														num=Mathf.Min(num+1,pos.Length-1);
													}else{
														num=num-1;
													}
												}
											}
										}else if(suiji>=4&&suiji<7)
										{
											GetComponent<NavMeshAgent>().enabled=false;
											GetComponent<Animation>().CrossFade("jian_daiji",0.2f);
											GetComponent<Animation>()["jian_daiji"].speed=1f*zhuangtai.shijianzanting;
											if(GetComponent<Animation>()["jian_daiji"].time>GetComponent<Animation>()["jian_daiji"].length-0.1f-fps.ccyanchi)
											{
												{
													if(num==pos.Length-1)
													{
														fx=false;
													}
													if(num==0)
													{
														fx=true;
													}
													if(fx==true)
													{
														num=Mathf.Min(num+1,pos.Length-1);
													}else{
														num=num-1;
													}
												}
											}
										}else{
											// No pause here: the index moves at once, ping-ponging
											// when yizhizou is false or wrapping from the last
											// waypoint to 0 when it is true.
											if(yizhizou==false)
											{
												//走完停下，返回
												
													if(num==pos.Length-1)
													{
														fx=false;
													}
													if(num==0)
													{
														fx=true;
													}
													if(fx==true)
													{
														num=Mathf.Min(num+1,pos.Length-1);
													}else{
														num=num-1;
													}
											}else{
												//走完停下，不返回
												if(num<pos.Length-1)
												{
													num=num+1;
												}else{
													num=0;
												}
											}
											
										}
									}else{
										//移动到节点
										if(gameObject.GetComponent<FjCaozuo>().lianwang)
										{
											// With lianwang set, the NavMeshAgent stays off, so
											// this code moves nothing and only the walk animation
											// plays.
											GetComponent<NavMeshAgent>().enabled=false;
										}else
										{
											GetComponent<NavMeshAgent>().speed=2f*zhuangtai.shijianzanting;
											GetComponent<NavMeshAgent>().enabled=true;
											GetComponent<NavMeshAgent>().SetDestination(pos[n].transform.position);
										}
										GetComponent<Animation>().CrossFade("kongshouzou",0.2f);
										GetComponent<Animation>()["kongshouzou"].speed=1f*zhuangtai.shijianzanting;
										// kongshouzou is looped by hand: its time is rewound once
										// it passes the clip length.
										if(GetComponent<Animation>()["kongshouzou"].time>GetComponent<Animation>()["kongshouzou"].length)
										{
											GetComponent<Animation>()["kongshouzou"].time=0;
										}
										//----------随机数更新
										if(yizhizou==false){
											// The random pick is followed by suiji=4, so with
											// yizhizou false the guard arrives in the jian_daiji
											// pause. With yizhizou true suiji is 8 and the guard
											// walks on without pausing.
											if(zhuangtai.hard==1||zhuangtai.hard==2)
											{
												suiji=4;
											}else if(zhuangtai.hard==3||zhuangtai.hard==4)
											{
												suiji=Random.Range(0,7);
											}else{
												suiji=Random.Range(0,10);
											}
										suiji=4;}else{
										suiji=8;
										}
										// Rewinding both idle clips while walking makes the
										// end-of-clip check on arrival wait a full clip.
										GetComponent<Animation>()["beiwuqi_daiji"].time=0;
										GetComponent<Animation>()["jian_daiji"].time=0;
									}
								}
							}
						}else{
							
							
							// Within 0.3 units of its post, the guard idles and eases its Euler
							// angles toward budongrot at twice the frame time per frame.
							if(Vector3.SqrMagnitude(gameObject.transform.position- budongpos)<0.3f*0.3f)
							{
								//原地待机
								GetComponent<NavMeshAgent>().enabled=false;
								GetComponent<Animation>().CrossFade("beiwuqi_daiji",0.2f);
								GetComponent<Animation>()["beiwuqi_daiji"].speed=1f*zhuangtai.shijianzanting;
								//原地回转
								
								gameObject.transform.eulerAngles=Vector3.Lerp(
									gameObject.transform.eulerAngles,
									budongrot,
									Time.deltaTime*2);
								if(GetComponent<Animation>()["beiwuqi_daiji"].time>GetComponent<Animation>()["beiwuqi_daiji"].length)
								{
									GetComponent<Animation>()["beiwuqi_daiji"].time=0;
								}
							}else{
								//返回节点
										if(gameObject.GetComponent<FjCaozuo>().lianwang)
										{
											GetComponent<NavMeshAgent>().enabled=false;
										}else
										{
											GetComponent<NavMeshAgent>().speed=2f*zhuangtai.shijianzanting;
											GetComponent<NavMeshAgent>().enabled=true;
											GetComponent<NavMeshAgent>().SetDestination(budongpos);
										}
										GetComponent<Animation>().CrossFade("kongshouzou",0.2f);
										GetComponent<Animation>()["kongshouzou"].speed=1f*zhuangtai.shijianzanting;
										if(GetComponent<Animation>()["kongshouzou"].time>GetComponent<Animation>()["kongshouzou"].length)
										{
											GetComponent<Animation>()["kongshouzou"].time=0;
										}
							}
							
		
						}
						
						
					}else{
						
						// Within 4.2 units of faxianpos the guard plays jian_daiji once, and the
						// investigation ends as that clip nears its end.
						if(Vector3.SqrMagnitude(gameObject.transform.position- faxianpos)<4.2f*4.2f)
						{
							//感叹节点姿势
							GetComponent<NavMeshAgent>().enabled=false;
							GetComponent<Animation>().CrossFade("jian_daiji",0.2f);
							GetComponent<Animation>()["jian_daiji"].speed=0.9f*zhuangtai.shijianzanting;
							if(GetComponent<Animation>()["jian_daiji"].time>GetComponent<Animation>()["jian_daiji"].length-0.1f-fps.ccyanchi)
							{
								jingjiepd=false;
							}
							
							faxianbugtime=0;
						}else{
							
							faxianbugtime+=Time.deltaTime;
							// If the guard hasn't reached faxianpos within 8 seconds of walking,
							// it gives up and resumes patrolling.
							if(faxianbugtime>8)
							{
								//回到原位
								faxianbugtime=0;
								jingjiepd=false;
							}
							//返回现场
							if(gameObject.GetComponent<FjCaozuo>().lianwang)
							{
								GetComponent<NavMeshAgent>().enabled=false;
							}else
							{
								
								// Investigating walks faster than patrolling: 2.8 against 2, and
								// the walk clip plays at 1.4 against 1.
								GetComponent<NavMeshAgent>().speed=2.8f*zhuangtai.shijianzanting;
								GetComponent<NavMeshAgent>().enabled=true;
								GetComponent<NavMeshAgent>().SetDestination(faxianpos);
							}
							GetComponent<Animation>().CrossFade("kongshouzou",0.2f);
							GetComponent<Animation>()["kongshouzou"].speed=1.4f*zhuangtai.shijianzanting;
							if(GetComponent<Animation>()["kongshouzou"].time>GetComponent<Animation>()["kongshouzou"].length)
							{
								GetComponent<Animation>()["kongshouzou"].time=0;
							}
						}
						
						
					}
				}else{
					jingjie();
					
				}
				
				
			}
			
		
		
	}
	/// <summary>
	/// Hands the guard from patrolling to combat. Update sets maincc.ansha every frame while this
	/// component runs; clearing it here sticks because this component disables itself. Each
	/// shuaguaiwu entry is activated, pointed at the current player model, and switched from its
	/// patrol script to its combat scripts, but only if its controller still has xunluo set.
	/// Entries are matched by which controller family they carry. An entry with more than one of
	/// these controllers gets each matching block in turn.
	/// </summary>
	public void kaishizhandou()
	{
		if(GetComponent<AudioSource>()&&GetComponent<AudioSource>().isPlaying)
		{
			GetComponent<AudioSource>().Stop();
		}
		xuetiao_zhujue.zhongjiejiui=false;
		
		maincc.ansha=false;
		//切换到原来的

		
		
		gameObject.GetComponent<FjCaozuo>().xuruotime=0;
		gameObject.GetComponent<FjCaozuo>().xunluo=false;
		gameObject.GetComponent<FjAnimation>().enabled=true;
		gameObject.GetComponent<FjCaozuo>().enabled=true;
		// Disabling this component stops Update, so no detection runs again unless something
		// re-enables it.
		this.enabled=false;
		
		if(duizhang_duihua)
		{
			duizhang_duihua.SetActive(true);
		}
		
		
		for(var i=0;i<shuaguaiwu.Length;i++)
		{
			if(shuaguaiwu[i])
			{
			shuaguaiwu[i].SetActive(true);
			if(shuaguaiwu[i].GetComponent<FjCaozuo>())
			if(shuaguaiwu[i].GetComponent<FjCaozuo>().xunluo)
			{
			shuaguaiwu[i].GetComponent<FjCaozuo>().xuruotime=0;
			shuaguaiwu[i].GetComponent<FjCaozuo>().xunluo=false;
			shuaguaiwu[i].GetComponent<FjAnimation>().enabled=true;
			shuaguaiwu[i].GetComponent<FjCaozuo>().enabled=true;
			shuaguaiwu[i].GetComponent<Fjxunluo>().enabled=false;
				if(shuaguaiwu[i].GetComponent<Fjxunluo>().duizhang_duihua)
				{
					shuaguaiwu[i].GetComponent<Fjxunluo>().duizhang_duihua.SetActive(true);
				}
			}
			
			
			if(shuaguaiwu[i].GetComponent<TaldenixCaozuo>())
			{
				shuaguaiwu[i].GetComponent<TaldenixCaozuo>().target=fj.transform;
				shuaguaiwu[i].GetComponent<TaldenixAnimation>().target=fj.transform;
				if(shuaguaiwu[i].GetComponent<TaldenixCaozuo>().xunluo)
				{
					shuaguaiwu[i].GetComponent<TaldenixCaozuo>().xuruotime=0;
					shuaguaiwu[i].GetComponent<TaldenixCaozuo>().xunluo=false;
					shuaguaiwu[i].GetComponent<TaldenixAnimation>().enabled=true;
					// movebug is set to 50 only for the Taldenix, Xlx and Zlx families.
					shuaguaiwu[i].GetComponent<TaldenixAnimation>().movebug=50;
					shuaguaiwu[i].GetComponent<TaldenixCaozuo>().enabled=true;
					shuaguaiwu[i].GetComponent<Xmyxunluo>().enabled=false;
					if(shuaguaiwu[i].GetComponent<Xmyxunluo>().duizhang_duihua)
					{
						shuaguaiwu[i].GetComponent<Xmyxunluo>().duizhang_duihua.SetActive(true);
					}
				}
			}
			
			
			if(shuaguaiwu[i].GetComponent<BTaldenixCaozuo>())
			{
				shuaguaiwu[i].GetComponent<BTaldenixCaozuo>().target=fj.transform;
				shuaguaiwu[i].GetComponent<BTaldenixAnimation>().target=fj.transform;
				if(shuaguaiwu[i].GetComponent<BTaldenixCaozuo>().xunluo)
				{
					shuaguaiwu[i].GetComponent<BTaldenixCaozuo>().xuruotime=0;
					shuaguaiwu[i].GetComponent<BTaldenixCaozuo>().xunluo=false;
					shuaguaiwu[i].GetComponent<BTaldenixAnimation>().enabled=true;
					shuaguaiwu[i].GetComponent<BTaldenixCaozuo>().enabled=true;
					shuaguaiwu[i].GetComponent<BXmyxunluo>().enabled=false;
					if(shuaguaiwu[i].GetComponent<BXmyxunluo>().duizhang_duihua)
					{
						shuaguaiwu[i].GetComponent<BXmyxunluo>().duizhang_duihua.SetActive(true);
					}
				}
			}
			
			if(shuaguaiwu[i].GetComponent<XlxCaozuo>())
			{
				shuaguaiwu[i].GetComponent<XlxCaozuo>().target=fj.transform;
				shuaguaiwu[i].GetComponent<XlxAnimation>().target=fj.transform;
				if(shuaguaiwu[i].GetComponent<XlxCaozuo>().xunluo)
				{
					shuaguaiwu[i].GetComponent<XlxCaozuo>().xuruotime=0;
					shuaguaiwu[i].GetComponent<XlxCaozuo>().xunluo=false;
					shuaguaiwu[i].GetComponent<XlxAnimation>().enabled=true;
					shuaguaiwu[i].GetComponent<XlxAnimation>().movebug=50;
					shuaguaiwu[i].GetComponent<XlxCaozuo>().enabled=true;
					shuaguaiwu[i].GetComponent<Xlxxunluo>().enabled=false;
					if(shuaguaiwu[i].GetComponent<Xlxxunluo>().duizhang_duihua)
					{
						shuaguaiwu[i].GetComponent<Xlxxunluo>().duizhang_duihua.SetActive(true);
					}
				}
			}
			
			if(shuaguaiwu[i].GetComponent<ZlxCaozuo>())
			{
				shuaguaiwu[i].GetComponent<ZlxCaozuo>().target=fj.transform;
				shuaguaiwu[i].GetComponent<ZlxAnimation>().target=fj.transform;
				if(shuaguaiwu[i].GetComponent<ZlxCaozuo>().xunluo)
				{
					shuaguaiwu[i].GetComponent<ZlxCaozuo>().xuruotime=0;
					shuaguaiwu[i].GetComponent<ZlxCaozuo>().xunluo=false;
					shuaguaiwu[i].GetComponent<ZlxAnimation>().enabled=true;
					shuaguaiwu[i].GetComponent<ZlxAnimation>().movebug=50;
					shuaguaiwu[i].GetComponent<ZlxCaozuo>().enabled=true;
					shuaguaiwu[i].GetComponent<Zlxxunluo>().enabled=false;
					if(shuaguaiwu[i].GetComponent<Zlxxunluo>().duizhang_duihua)
					{
						shuaguaiwu[i].GetComponent<Zlxxunluo>().duizhang_duihua.SetActive(true);
					}
				}
			}
			
			if(shuaguaiwu[i].GetComponent<GarrovelCaozuo>())
			{
				shuaguaiwu[i].GetComponent<GarrovelCaozuo>().target=fj.transform;
				shuaguaiwu[i].GetComponent<GarrovelAnimation>().target=fj.transform;
				if(shuaguaiwu[i].GetComponent<GarrovelCaozuo>().xunluo)
				{
					shuaguaiwu[i].GetComponent<GarrovelCaozuo>().xuruotime=0;
					shuaguaiwu[i].GetComponent<GarrovelCaozuo>().xunluo=false;
					shuaguaiwu[i].GetComponent<GarrovelAnimation>().enabled=true;
					shuaguaiwu[i].GetComponent<GarrovelCaozuo>().enabled=true;
					shuaguaiwu[i].GetComponent<Dlxxunluo>().enabled=false;
					if(shuaguaiwu[i].GetComponent<Dlxxunluo>().duizhang_duihua)
					{
						shuaguaiwu[i].GetComponent<Dlxxunluo>().duizhang_duihua.SetActive(true);
					}
				}
			}
			
			
			if(shuaguaiwu[i].GetComponent<TufuCaozuo>())
			{
				shuaguaiwu[i].GetComponent<TufuCaozuo>().target=fj.transform;
				shuaguaiwu[i].GetComponent<TufuAnimation>().target=fj.transform;
				if(shuaguaiwu[i].GetComponent<TufuCaozuo>().xunluo)
				{
					shuaguaiwu[i].GetComponent<TufuCaozuo>().xuruotime=0;
					shuaguaiwu[i].GetComponent<TufuCaozuo>().xunluo=false;
					shuaguaiwu[i].GetComponent<TufuAnimation>().enabled=true;
					shuaguaiwu[i].GetComponent<TufuCaozuo>().enabled=true;
					shuaguaiwu[i].GetComponent<Tufuxunluo>().enabled=false;
					if(shuaguaiwu[i].GetComponent<Tufuxunluo>().duizhang_duihua)
					{
						shuaguaiwu[i].GetComponent<Tufuxunluo>().duizhang_duihua.SetActive(true);
					}
				}
			}
		}
		}
	}
	/// <summary>
	/// Rotation reused by jingjie when spawning the exclamation effect.
	/// </summary>
	Quaternion cc=new Quaternion();
	/// <summary>
	/// Runs the alert called by Update while lookpd is set. Turning and the effect spawn happen
	/// only in the first 0.2 seconds of jian_daiji, once per alert through texiaonum. When the clip
	/// nears its end, lookpd is cleared and jingjiepd set, so Update moves on to investigating
	/// faxianpos. Each alert raises gantannum, and combat starts once it passes the difficulty
	/// limit.
	/// </summary>
	void jingjie()
	{
		lookpd=true;	
		if(GetComponent<Animation>()["jian_daiji"].time<0.2f)
		{
		//转向
		if(texiaonum==0)
		{
			texiaonum=1;

			
			if(lookren)
			{
				// A player cue records the player's current position as faxianpos and turns toward
				// it. Any other cue aims at the body or the dart, and the dart wins if both exist.
				faxianpos=gameObject.GetComponent<FjCaozuo>().target.position;
				
				zhuan();
				
				gameObject.transform.eulerAngles=new Vector3(0,gameObject.transform.eulerAngles.y,0);
				
			}else{
				if(shitipos)
				{
					faxianpos=shitipos.transform.position-new Vector3(0,0.35f,0);
				}
				if(feibiaopos)
				{
					faxianpos=feibiaopos.transform.position-new Vector3(0,1.35f,0);
				}
				
				gameObject.transform.LookAt(faxianpos);
				gameObject.transform.eulerAngles=new Vector3(0,gameObject.transform.eulerAngles.y,0);
				
			}
			gameObject.transform.eulerAngles=new Vector3(0,gameObject.transform.eulerAngles.y,0);
			
			
			Vector3 tempv;
			tempv=transform.rotation.eulerAngles;
			tempv+=new Vector3(0,0,0);
			// Adding a zero vector leaves the guard's own rotation, so the effect spawns with the
			// guard's facing.
			cc.eulerAngles=tempv;
			 
			
		    // The exclamation effect appears 3.5 units above the guard, with only its Dlxshengyin
		    // sound object enabled and played.
		    GameObject aa=Instantiate(gantaohao,transform.position+new Vector3(0,3.5f,0), cc);
			aa.GetComponent<gantan_texiao>().xmyshengyin.SetActive(false);
			aa.GetComponent<gantan_texiao>().xlxshengyin.SetActive(false);
			aa.GetComponent<gantan_texiao>().Dlxshengyin.SetActive(true);
			aa.GetComponent<gantan_texiao>().Dlxshengyin.GetComponent<AudioSource>().Play();
	
			gantannum++;
		}
		
		}
		
		
		GetComponent<NavMeshAgent>().enabled=false;
		GetComponent<Animation>().CrossFade("jian_daiji",0.2f);
		GetComponent<Animation>()["jian_daiji"].speed=0.9f*zhuangtai.shijianzanting;
		// The same end-of-clip test as patrolling ends the alert. Clearing texiaonum lets the next
		// alert spawn another effect.
		if(GetComponent<Animation>()["jian_daiji"].time>GetComponent<Animation>()["jian_daiji"].length-0.1f-fps.ccyanchi)
		{
			lookpd=false;
			jingjiepd=true;
			if(gameObject.GetComponent<FjCaozuo>().lianwang)
			{
				GetComponent<NavMeshAgent>().enabled=false;
			}else
			{
				GetComponent<NavMeshAgent>().speed=3.2f;
				GetComponent<NavMeshAgent>().enabled=true;
			}
			texiaonum=0;
		}
		// While the cue is the player, faxianpos and the facing keep following the player for the
		// whole alert.
		if(lookren)
		{
			faxianpos=gameObject.GetComponent<FjCaozuo>().target.position;
			zhuan();
			gameObject.transform.eulerAngles=new Vector3(0,gameObject.transform.eulerAngles.y,0);
		}
		
		
		// Alert limit by difficulty: 20 for 1 and 2, 5 for 3 and 4, and 2 otherwise. For example,
		// at difficulty 3 the sixth alert starts combat, because the test is strictly greater.
		int ansha=2;
		if(zhuangtai.hard==1||zhuangtai.hard==2)
		{
			ansha=20;
		}else if(zhuangtai.hard==3||zhuangtai.hard==4)
		{
			ansha=5;
		}else if(zhuangtai.hard==5||zhuangtai.hard==6)
		{
			ansha=2;
		}
		
		if(gantannum > ansha)
		{
            kaishizhandou();
		}
		
	}
	/// <summary>
	/// Turns the guard toward its target in the horizontal plane only. The target point takes the
	/// guard's own height, LookRotation of the guard-minus-target vector faces away, and adding 180
	/// degrees of yaw faces back at the target. Slerp then covers a fraction of five times the
	/// frame time, scaled by zhuangtai.shijianzanting, each call.
	/// </summary>
	public void zhuan()
	{//转体
		Vector3 face;//定义一个三位向量
		//获取瞎子的坐标
		face=new Vector3(gameObject.GetComponent<FjCaozuo>().target.position.x,transform.position.y,gameObject.GetComponent<FjCaozuo>().target.position.z);
		
		//四元数对象，代表一个面向
		Quaternion tt=new Quaternion();

		//获取玩家与目标方向的面相
		tt=Quaternion.LookRotation(transform.position-face);
		tt.eulerAngles+=new Vector3(0,180f,0);
		//掉头
		transform.rotation=Quaternion.Slerp(transform.rotation,tt,Time.deltaTime*5*zhuangtai.shijianzanting);
	}
}
