/*
 * Runs the per-frame decision logic for an enemy character. Start prepares body visibility and
 * spawn props and offsets the attack threshold cc by difficulty. Update then passes through a long
 * chain of gates that each return early: network client, minion check, spawn delay, intro moves,
 * the first 0.3 s, stagger, player-busy states, attacking, and the xuruo and pomu timers. Only
 * after those gates does it pick a move or attack by distance. Results are written as state values
 * on the sibling NvyaoAnimation and NvyaoAttack components. Timers such as attack1time, fytime and
 * xiuxitime only advance on frames that reach their code, so reordering the gates changes timing.
 */
using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// Reads and writes sibling NvyaoAnimation, NvyaoAttack, NvyaoHit, Animation and NavMeshAgent
/// components on the same object; zhonglei 2 also uses NvyaoEffect.
/// </summary>
public class NvyaoCaozuo : MonoBehaviour {
	/// <summary>
	/// When true, Update destroys this enemy once dis exceeds 30.
	/// </summary>
	public bool baoxiangpd = false;

	/// <summary>
	/// Recomputed every frame: true only in a network game on a non-host, which makes Update stop
	/// right after its walking-clip branch.
	/// </summary>
	public bool lianwang = false;
	/// <summary>
	/// Counts down in Update; while positive the state is forced to xuruo, and within 3.2 units the
	/// P key or joystick Y hands this enemy to the player as target_guai.
	/// </summary>
	public float xuruotime=0;
	/// <summary>
	/// Counts down after xuruotime and forces the pomu state while positive.
	/// </summary>
	public float pomutime=0;

	/// <summary>
	/// When true and dis is over 9, the NavMeshAgent chases the target while the zouqian clip
	/// plays.
	/// </summary>
	public bool xunlu = false;
	/// <summary>
	/// True while the spawn delay runs; Update idles and returns until timechuchang passes
	/// chuchangtimesuiji.
	/// </summary>
	public bool chuchang = false;
	private float timechuchang = 0;

	/// <summary>
	/// Must be assigned; when it becomes inactive it is replaced by the target of the guai on
	/// NvyaoHit.wupin.
	/// </summary>
	public Transform target;
	/// <summary>
	/// In the 4.5 to 17 band, true picks the random wander pattern and false simply runs forward.
	/// </summary>
	public bool julijin;
	public GameObject chuchangxl;
    /// <summary>
    /// Set once the spawn effect has been handled, so chuchangxl is instantiated at most once.
    /// </summary>
    public bool chuchangpd = false;
    /// <summary>
    /// Random spawn delay from Random.Range(0,15) * 0.1, giving 0.0 to 1.4 s because the integer
    /// upper bound is excluded.
    /// </summary>
    private float chuchangtimesuiji = 0;
    private Transform[] trancc;
	public GameObject chuchangwuqi;
	GameObject xj;

	public Transform Bip01_Spine1;

	/// <summary>
	/// Random value in 1.6 to 2.9 that picks the wander move: below 1.9 runyou, below 2.3 runzuo,
	/// then runqian; it is 0 until the first reroll.
	/// </summary>
	private float paihuaizitai;
	/// <summary>
	/// Starts at 3 and is set to 4 when far away, so the next wander frame rerolls at once, because
	/// 4 exceeds the largest threshold of 3.4.
	/// </summary>
	private float paihuaitime = 3;

    /// <summary>
    /// Seconds that attack1time must exceed before an attack; Start adds a difficulty offset, and
    /// baozou pins it to 0.05.
    /// </summary>
    public float cc = 0;
    private float attack1time = 0;

    /// <summary>
    /// The first 0.3 s of AI time are spent in the entry attack before any distance logic runs.
    /// </summary>
    private float kaishibudongpd = 0;

    /// <summary>
    /// In the 1.3 to 4 band, only when true does hard above 10 let attack1time grow regardless of
    /// guai.guaiattack_ny.
    /// </summary>
    public bool nan;

    /// <summary>
    /// While this object exists, chuchang_new keeps it active and halts Update; once it is
    /// destroyed, chuchang_new clears.
    /// </summary>
    public GameObject chuchangxj;

    public bool chuchang_new;
    /// <summary>
    /// Shared between the chuchang_new delay and the kaichangover runqianzhongdou phase; the
    /// far-run gate needs it above 0.5 when kaichangdh is set.
    /// </summary>
    private float chuchang_newtime = 0;

    /// <summary>
    /// Selects the intro path: Start skips body setup, and Update forces paqiang1 or tiaoyue until
    /// kaichangover.
    /// </summary>
    public bool kaichangdh = false;
    public bool kaichang_tiaoyue = false;
    public bool kaichang_paqiang = true;
    public bool kaichangover = false;
    private float tiaoyuetimesuiji = 0;
    private float timesuiji=0;

    /// <summary>
    /// Drives a rest cycle in the 4.5 to 17 band: normal moves up to 3.5 s, idle from 3.5 to 5 s,
    /// then a reset to 0.
    /// </summary>
    private float xiuxitime = 0;
    /// <summary>
    /// Stays 0 until life drops below 188, when attack4 fires once and this becomes 1.
    /// </summary>
    public int dazhao = 0;
    /// <summary>
    /// Set when life is below 220; it also sets attack1time to 5 in the close band, so attack1
    /// starts at once.
    /// </summary>
    public bool baozou = false;

    /// <summary>
    /// Stagger meter: rises while being hit and decays at 0.85 times the frame time otherwise.
    /// </summary>
    private float fytime = 0;
    /// <summary>
    /// 0 means no move is chosen; otherwise 1 to 3 from Random.Range(1,4), kept until the
    /// player-busy condition ends.
    /// </summary>
    private int qteyidong = 0;

    public int zhonglei = 1;

    /// <summary>
    /// For zhonglei 2, once every entry is null or destroyed the enemy locks into jingyingxiaoshi;
    /// an empty array does this on the first frame.
    /// </summary>
    public GameObject[] xiaoguai;
    private bool xiaoguaipd = false;

   
    /// <summary>
    /// Only refreshed when zhuangtai.QTEpd is false, so during a QTE the last distance stays in
    /// use.
    /// </summary>
    public  float dis = 0;
    public float look_yadianna_time = 0;

    void Start () {
        xj = Camera.main.gameObject;
       
		// Body visibility is only set up for the non-intro path; the zhuangtai.mod_nvyao_pifu null
		// check skips it when that value is set.
		if (kaichangdh == false) {
			if (zhonglei == 1) {
                if (zhuangtai.mod_nvyao_pifu == null)
                {
                    gameObject.GetComponent<NvyaoAnimation>().body.SetActive(false);
                }
			} else if (zhonglei == 2) {
                if (zhuangtai.mod_nvyao_pifu == null)
                {
                    gameObject.GetComponent<NvyaoAnimation>().body.GetComponent<SkinnedMeshRenderer>().enabled = false;
                }

				GetComponent<NvyaoEffect> ().huoyan1.SetActive (false);
				GetComponent<NvyaoEffect> ().huoyan2.SetActive (false);
				GetComponent<NvyaoEffect> ().huoyan3.SetActive (false);
				GetComponent<NvyaoEffect> ().huoyan4.SetActive (false);
				GetComponent<NvyaoEffect> ().huoyan5.SetActive (false);
				GetComponent<NvyaoAttack> ().jingyingwuqi.SetActive (false);
			}

			// An assigned chuchangxl means a spawn-in sequence: chuchang starts unless chuchangpd
			// is already set, and the body is shown only if spawning is already done.
			if (chuchangxl != null) {
				if (chuchangpd == false) {
					chuchang = true;
				}
				if (chuchangpd == true && chuchang == false) {
                    if (zhuangtai.mod_nvyao_pifu == null)
                    {
                        gameObject.GetComponent<NvyaoAnimation>().body.SetActive(true);
                    }
				}

				// Removes child marker objects by name and hides one named mesh, keeping it as
				// chuchangwuqi.
				trancc = gameObject.GetComponentsInChildren<Transform> ();
				foreach (Transform cc in trancc) {
					if (cc.gameObject.name == "guaichu") {
						Destroy (cc.gameObject);
					}
					if (cc.gameObject.name == "guaichu_new") {
						Destroy (cc.gameObject);
					}
					if (cc.gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface225") {
						chuchangwuqi=cc.gameObject;
						chuchangwuqi.SetActive (false);
					}
				}

				chuchangtimesuiji=Random.Range(0,15)*0.1f;

			} else {
				// Without a spawn effect the enemy counts as already spawned and the body is shown
				// at once.
				chuchang = false;
				chuchangpd = true;
			    if (zhuangtai.mod_nvyao_pifu == null)
			    {
			        gameObject.GetComponent<NvyaoAnimation>().body.SetActive(true);
			    }
			}
		}

    

        // Adds a base offset plus jitter from Random.Range(-20,20) * 0.01, which is -0.20 to
        // +0.19. For example, hard 1 gives cc 0.2 to 0.59, and hard 6 gives -0.3 to 0.09; other
        // hard values leave cc unchanged.
        if (zhuangtai.hard==1||zhuangtai.hard==2)
        {
            cc = cc + 0.4f + Random.Range(-20, 20) * 0.01f;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            cc = cc + 0.2f + Random.Range(-20, 20) * 0.01f;
        }
        else if (zhuangtai.hard == 5)
        {
            cc = cc + Random.Range(-20, 20) * 0.01f;
        }
        else if (zhuangtai.hard == 6) {
            cc = cc - 0.1f + Random.Range(-20, 20) * 0.01f;
        }

       
        // Jump-intro hold time from 0.00 to 0.99 s.
        tiaoyuetimesuiji = Random.Range(0, 100) * 0.01f;

        // Finds the spine bone by name; if several children match, the last one found wins.
        trancc = gameObject.GetComponentsInChildren<Transform>();
        foreach (Transform cc in trancc)
        {
            if (cc.gameObject.name == "Bip01 Spine1")
            {
                Bip01_Spine1 = cc;
            }
        }

        // Loads the ditu_guai prefab, parents it under this enemy and points its gensui_new.ren
        // back here.
        GameObject gg = Instantiate(Resources.Load("ditunew/ditu_guai")) as GameObject;
        gg.transform.parent = gameObject.transform;
        gg.GetComponent<gensui_new>().ren = gameObject;
    }


    /// <summary>
    /// Accumulates from the first Update, so the layer pass below runs only during the first 5 s.
    /// </summary>
    float time_youhua = 0;
	void Update () {
        
        time_youhua += Time.deltaTime;
        if (time_youhua < 5) {
            if (zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk")
            {
                // In the listed scenes, every 18th frame moves descendants to layer 0, skipping
                // any with a collider, a SwiftShadow component or layer 16.
                if (Time.frameCount % 18 == 0) {
                    Transform[] wzh = this.gameObject.GetComponentsInChildren<Transform>();
                    foreach (Transform y in wzh)
                    {
                        if (y.gameObject != this.gameObject)
                        {//排除自己

                            if (y.gameObject.GetComponent<BoxCollider>())
                            {
                                continue;
                            }
                            if (y.gameObject.GetComponent<SphereCollider>())
                            {
                                continue;
                            }
                            if (y.gameObject.GetComponent<CapsuleCollider>())
                            {
                                continue;
                            }
                            if (y.gameObject.GetComponent<MeshCollider>())
                            {
                                continue;
                            }
                            if (y.gameObject.GetComponent<SwiftShadow>())
                            {
                                continue;
                            }
                            if (y.gameObject.layer == 16)
                            {
                                continue;
                            }
                            y.gameObject.layer = 0;
                        }
                    }
                }

            }
        }
        


        if (!ralretix.NetMgr.isNetGame) {
			lianwang = false;
		} else {
			if (ralretix.NetMgr.isHost) {
				lianwang = false;
			} else {
				lianwang = true;
			}
		}

		// Disabled on every frame, so anything that enables it elsewhere is undone on the next
		// frame.
		if (this.gameObject.GetComponent<HeadLookController>()) {
			this.gameObject.GetComponent<HeadLookController>().enabled = false;
		}
        // Uses Unity's object truth test, so destroyed minions count as absent.
        xiaoguaipd = false;
        for (int i = 0; i < xiaoguai.Length; i++)
        {
            if (xiaoguai[i])
            {
                xiaoguaipd = true;
            }
        }
        if (xiaoguaipd == false && zhonglei == 2) {
            gameObject.GetComponent<NvyaoAnimation>().state=NvyaoAnimation.Hero_State.attack;
            gameObject.GetComponent<NvyaoAttack>().state = NvyaoAttack.Hero_Attack.jingyingxiaoshi;
            return;
        }
         
        if (kaichangdh == false)
        {
            // The spawn effect is checked before timechuchang advances, so it appears one frame
            // after the delay is passed; only zhonglei 1 instantiates chuchangxl, but chuchangpd
            // is set for both.
            if (chuchangpd == false && timechuchang > chuchangtimesuiji)
            {
                chuchangpd = true;
                if (zhonglei == 1)
                {
                    GameObject xl = Instantiate(chuchangxl, gameObject.transform.position, gameObject.transform.rotation);
                    if (zhuangtai.mod_nvyao_pifu == null)
                    {
                        xl.GetComponent<TongYong_Appear>().Orig = gameObject.GetComponent<NvyaoAnimation>().body;
                    }
                    
                }
            }

            if (chuchang == true)
            {
				
                timechuchang += Time.deltaTime;
                if (timechuchang < chuchangtimesuiji)
                {
					gameObject.GetComponent<Animation> ().Play ("putongdaiji");
                    return;
                }
                else
                {
                    chuchang = false;
                }
            }

            if (chuchang_new == true)
            {
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime > 0.4f)
                {
                    if (chuchangxj)
                    {
                        chuchangxj.SetActive(true);
						gameObject.GetComponent<Animation> ().CrossFade ("putongdaiji", 0.2f);
                        return;
                    }
                    else
                    {
                        chuchang_new = false;
                    }
                }
            }
        }
        else
        {
            // The paqiang1 intro falls through to the rest of Update, while tiaoyue returns every
            // frame and holds idle until timesuiji reaches tiaoyuetimesuiji.
            if (kaichangover == false)
            {
                gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.attack;
                if (kaichang_paqiang == true)
                {
                    gameObject.GetComponent<NvyaoAttack>().state = NvyaoAttack.Hero_Attack.paqiang1;
                }
                if (kaichang_tiaoyue == true)
                {
                    gameObject.GetComponent<NvyaoAttack>().state = NvyaoAttack.Hero_Attack.tiaoyue;
                    timesuiji += Time.deltaTime;
                    if (timesuiji < tiaoyuetimesuiji)
                    {
                        gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.idle;
                    }

                    return;
                }
            }
            else
            {
                // After the intro, time spent in runqianzhongdou feeds chuchang_newtime, which
                // later opens the far-run gate.
                if (gameObject.GetComponent<NvyaoAnimation>().state == NvyaoAnimation.Hero_State.runqianzhongdou)
                {
                    chuchang_newtime += Time.deltaTime;
                    if (chuchang_newtime < 0) {
                        return;
                    }

                }
            }
        }

        if (kaishibudongpd < 0.3f)
        {
            kaishibudongpd += Time.deltaTime;
            if (zhonglei == 1)
            {
                gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.attack;
                gameObject.GetComponent<NvyaoAttack>().state = NvyaoAttack.Hero_Attack.enter001;
                // Skips the first 0.35 s of the shunyi clip while the entry move plays.
                if (gameObject.GetComponent<Animation>()["shunyi"].time < 0.35f)
                {
                    gameObject.GetComponent<Animation>()["shunyi"].time = 0.35f;
                }
                
            }
            else if (zhonglei == 2)
            {
                gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.attack;
                gameObject.GetComponent<NvyaoAttack>().state = NvyaoAttack.Hero_Attack.jingyingchuxian;

            }
            return;
        }

        // A non-host client does no AI here; it only keeps zouqian looping while xunlu is set and
        // the state is die.
        if (lianwang == true)
        {
            if (xunlu == true && gameObject.GetComponent<NvyaoAnimation>().state == NvyaoAnimation.Hero_State.die)
            {
				gameObject.GetComponent<Animation> ().CrossFade ("zouqian", 0.2f);
				gameObject.GetComponent<Animation> () ["zouqian"].speed = 1 * zhuangtai.shijianzanting;
				// Wraps the clip time back to 0 once it passes the clip length.
				if(gameObject.GetComponent<Animation> () ["zouqian"].time>gameObject.GetComponent<Animation> () ["zouqian"].length){
                    gameObject.GetComponent<Animation> () ["zouqian"].time =0;
				}
			}
            return;
        }
        // NvyaoHit.wupin must carry a guai component; both this script and NvyaoAnimation take its
        // target.
        if (target.gameObject.activeSelf == false) {
			GetComponent<NvyaoAnimation> ().target=gameObject.GetComponent<NvyaoHit> ().wupin.GetComponent<guai>().target;
			target = gameObject.GetComponent<NvyaoHit> ().wupin.GetComponent<guai> ().target;
		}

        if (zhuangtai.QTEpd == false)
        {

			dis=Vector3.Distance(target.position,gameObject.transform.position);
		}

        if (dis > 30 && baoxiangpd == true)
        {
            Destroy(gameObject);
            this.enabled = false;
            return;
        }

        if (xuruotime > 0 && dis < 3.2f)
        {
            if (Input.GetKey(KeyCode.P) || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.Y_IsPressed== true : false))
            {
                target.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
            }
        }



        // Beyond 18 units, with no xuruo or pomu time, not attacking and not pathing, the enemy
        // sprints; when kaichangdh is set it waits until chuchang_newtime passes 0.5.
        if (dis > 18 && xuruotime <= 0 && pomutime <= 0 && gameObject.GetComponent<NvyaoAnimation>().state!=NvyaoAnimation.Hero_State.attack && xunlu == false)
        {
            if (kaichangdh == false || (kaichangdh == true && chuchang_newtime > 0.5f)) {
                gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.runqiankuai;
                return;
            }
			
		}
        // Turns the agent off in states that move through animation rather than navigation.
        if (gameObject.GetComponent<NvyaoAnimation>().state == NvyaoAnimation.Hero_State.idle || gameObject.GetComponent<NvyaoAnimation>().state == NvyaoAnimation.Hero_State.runhou || gameObject.GetComponent<NvyaoAnimation>().state == NvyaoAnimation.Hero_State.attack || gameObject.GetComponent<NvyaoAnimation>().state == NvyaoAnimation.Hero_State.hit) {
            if (GetComponent<NavMeshAgent>())
            {
                GetComponent<NavMeshAgent>().enabled = false;
            }
        }

        // Example: at life 200 baozou starts and cc becomes 0.05; at life 180 attack4 fires once,
        // because dazhao then becomes 1.
        if (zhonglei == 1)
        {
            if (gameObject.GetComponent<NvyaoHit>().life<220)
            {
                baozou = true;
                cc = 0.05f;
            }

            if (gameObject.GetComponent<NvyaoHit>().life < 188 && dazhao==0) {
                dazhao = 1;
                gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.attack;
                gameObject.GetComponent<NvyaoAttack>().state = NvyaoAttack.Hero_Attack.attack4;
                return;
            }
        }
        


        if ((gameObject.GetComponent<NvyaoAnimation>().state == NvyaoAnimation.Hero_State.hit && gameObject.GetComponent<NvyaoHit> ().state == NvyaoHit.Hero_Hit.hit1) || (gameObject.GetComponent<NvyaoAnimation>().state == NvyaoAnimation.Hero_State.hit && gameObject.GetComponent<NvyaoHit> ().state == NvyaoHit.Hero_Hit.hit2) || (gameObject.GetComponent<NvyaoAnimation>().state == NvyaoAnimation.Hero_State.hit && gameObject.GetComponent<NvyaoHit> ().state == NvyaoHit.Hero_Hit.hit3) || (gameObject.GetComponent<NvyaoAnimation>().state == NvyaoAnimation.Hero_State.hit && gameObject.GetComponent<NvyaoHit> ().state == NvyaoHit.Hero_Hit.hit10)) {
			// Only zhonglei 1 builds the meter; it fills 3.5 times faster during the target's
			// dmzhongji2 or luanwuxuli. After 1.5 s, or about 0.43 s at the faster rate, a shunyi
			// escape fires unless the target is in luanwu1, luanwu2 or dmzhongji3.
			if (zhonglei == 1) {
				if (target.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.dmzhongji2 || target.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.luanwuxuli) {
					fytime += Time.deltaTime*3.5f;
				} else {
					fytime += Time.deltaTime;
				}
				if (fytime > 1.5f && target.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.luanwu1 && target.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.luanwu2 && target.GetComponent<PersonAttack_nan1> ().state != PersonAttack_nan1.Hero_Attack.dmzhongji3) {
					fytime = 0;
					gameObject.GetComponent<NvyaoAnimation> ().state = NvyaoAnimation.Hero_State.attack;
					gameObject.GetComponent<NvyaoAttack> ().state = NvyaoAttack.Hero_Attack.shunyi;
					gameObject.GetComponent<NvyaoAttack> ().shunyiqian = false;
				}
			}
		} else {
			if (fytime > 0) {
				fytime -= Time.deltaTime * 0.85f;
			} else {
				fytime =0;
			}
		}


		if (gameObject.GetComponent<NvyaoAnimation>().state == NvyaoAnimation.Hero_State.hit) {
			return;
		} 

        // While the player is in an interaction, a death clip, a defeat state, dialogue or pause,
        // the enemy keeps its distance. Inside 7 units, or 12 for zhonglei 2, it backs off;
        // otherwise it holds the move chosen in qteyidong.
        if (zhuangtai.QTEpd || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.shixuejiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.bgoujiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tufujiaohu || (target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && target.gameObject.GetComponent<Animation>()["siwang1"].time > 1) || (target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && target.gameObject.GetComponent<Animation>()["siwang_quan"].time > 1) || (target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 && target.gameObject.GetComponent<Animation> () ["siwang2"].time > 0.8f) || (target.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.zhengtuo_fuhuo || target.GetComponent<PersonHit_nan1> ().state == PersonHit_nan1.Hero_Hit.zhanbai1 || target.GetComponent<PersonHit_nan1> ().state == PersonHit_nan1.Hero_Hit.zhanbai2 || zhuangtai.duihuapd == true || zhuangtai.Zantingpd == true)) {
            if (qteyidong == 0)
            {
                qteyidong = Random.Range(1, 4);
            }
            float disxx = 7;
            if (zhonglei == 2) {
                disxx = 12;
            }
            if (dis < disxx)
            {
                gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.runhou;
            }
            else
            {
                if (qteyidong == 1)
                {
                    gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.idle;
                }
                else if (qteyidong == 2)
                {
                    gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.runzuo;
                }
                else if (qteyidong == 3)
                {
                    gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.runyou;
                }

            }
            return;
		}
        qteyidong = 0;

        if (gameObject.GetComponent<NvyaoAnimation>().state == NvyaoAnimation.Hero_State.attack)
        {
            // While attacking, a player named fj who has been idle for more than 2 s gets this
            // enemy set as target_guai.
            if (target.name=="fj"&& target.GetComponent<caozuo_nan1>().target_idletime>2)
            {
                target.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
            }
			

			return;
		}
		if (gameObject.GetComponent<NvyaoAnimation> ().state == NvyaoAnimation.Hero_State.jumpdaiji) {
			return;
		}
		if (gameObject.GetComponent<NvyaoAnimation> ().state == NvyaoAnimation.Hero_State.jumpluodi) {
			return;
		}
		if (target.name=="fj"&&target.GetComponent<PersonAttack_nan1> ().state == PersonAttack_nan1.Hero_Attack.dazhao1_1) {
			return;
		}

		// Both timers tick only on frames that reach here, so attacking, stagger and jumps pause
		// them.
		xuruotime-=Time.deltaTime;
		if (xuruotime > 0) {
			gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.xuruo;
			return;
		} 

		pomutime-=Time.deltaTime;
		if (pomutime > 0) {
			gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.pomu;
			return;
		}
	
		if (xunlu == true) {
			if (dis > 9) {
				// The agent speed scales with zhuangtai.shijianzanting and NvyaoAnimation.jiansu;
				// state die is set while the zouqian clip plays.
				GetComponent<NavMeshAgent> ().enabled = true;
				GetComponent<NavMeshAgent> ().SetDestination (target.transform.position);
				GetComponent<NavMeshAgent> ().speed = 5 * zhuangtai.shijianzanting * gameObject.GetComponent<NvyaoAnimation>().jiansu;
				gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.die;

				gameObject.GetComponent<Animation> ().CrossFade ("zouqian", 0.2f);
				gameObject.GetComponent<Animation> () ["zouqian"].speed = 1 * zhuangtai.shijianzanting;
				if(gameObject.GetComponent<Animation> () ["zouqian"].time>gameObject.GetComponent<Animation> () ["zouqian"].length){
					gameObject.GetComponent<Animation> () ["zouqian"].time =0;
				}
				return;
			} else if (dis < 9 && dis>8.5f) {
				
			} else {
				// Between 8.5 and 9 units the agent keeps its previous enabled state, which gives
				// a dead zone; at or below 8.5, and at exactly 9, it is turned off.
				GetComponent<NavMeshAgent> ().enabled = false;
			}
					
		} else {
			GetComponent<NavMeshAgent> ().enabled = false;
		}

        if (zhonglei == 1)
        {
            // Bands: above 17 run in; 4.5 to 17 wander, with attack windows at 5 to 6 and 7 to 8;
            // below 1.3 back off; 1.3 to 4 melee. From 4 to 4.5 the state is left as it was.
            if (dis > 17)
            {
                paihuaitime = 4;
                gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.runqian;
            }
            else if (dis > 4.5f)
            {
                if (xiuxitime < 3.5f)
                {
                    if (julijin == true)
                    {
                        paihuaitime += Time.deltaTime;
                        // The reroll threshold is redrawn every frame from 2.5 to 3.4 s, so the
                        // exact reroll time varies.
                        if (paihuaitime > Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            paihuaizitai = Random.Range(16, 30) * 0.1f;
                        }
                        if (paihuaizitai < 1.9f)
                        {
                            gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.runyou;
                        }
                        else if (paihuaizitai < 2.3f)
                        {
                            gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.runzuo;
                        }
                        else if (paihuaizitai < 2.6f)
                        {
                            gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.runqian;
                        }
                        else if (paihuaizitai < 3.1f)
                        {
                            gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.runqian;
                        }
                        else
                        {
                            gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.idle;
                        }
                    }
                    else
                    {
                        paihuaitime = 4;
                        gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.runqian;
                    }
                }
                xiuxitime += Time.deltaTime;
                if (xiuxitime > 3.5f && xiuxitime < 5)
                {
                    gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.idle;
                }
                else if (xiuxitime > 5)
                {
                    xiuxitime = 0;
                }



                // Inside the window, attack1time grows at 1x, but is reset while
                // guai.guaiattack_ny is true unless hard is above 10.
                if (dis > 5 && dis < 6)
                {
                    if (zhuangtai.hard > 10)
                    {
                        attack1time += Time.deltaTime;
                    }
                    else
                    {
                        if (guai.guaiattack_ny == false)
                        {

							attack1time += Time.deltaTime;

                        }
                        else
                        {
                            attack1time = 0;
                        }
                    }


                    if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                    {

						// Against an airborne fj, Random.Range(0,10) > 2 skips the attack 7 times
						// in 10; attack1time is kept, so the attack is tried again next frame.
						if (target.gameObject.GetComponent<CharacterController> ().isGrounded == false && target.name == "fj" && Random.Range (0, 10) > 2) {
							return;
						}
              
						gameObject.GetComponent<NvyaoAnimation> ().state = NvyaoAnimation.Hero_State.attack;
						gameObject.GetComponent<NvyaoAttack> ().state = NvyaoAttack.Hero_Attack.attack2;
						attack1time = 0;

                    }

                }
                else if (dis > 7 && dis < 8)
                {
                    if (zhuangtai.hard > 10)
                    {

						attack1time += Time.deltaTime;
					}
                    else
                    {
                        if (guai.guaiattack_ny == false)
                        {

							attack1time += Time.deltaTime*1;
                        }
                        else
                        {
                            attack1time = 0;
                        }
                    }
                    // The 7 to 8 window uses the same timer rules but launches shunyi with
                    // shunyiqian set to true.
                    if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                    {
						
						if (target.gameObject.GetComponent<CharacterController> ().isGrounded == false && target.name == "fj" && Random.Range (0, 10) > 2) {
							return;
						}

						gameObject.GetComponent<NvyaoAnimation> ().state = NvyaoAnimation.Hero_State.attack;
						gameObject.GetComponent<NvyaoAttack> ().state = NvyaoAttack.Hero_Attack.shunyi;
						gameObject.GetComponent<NvyaoAttack> ().shunyiqian = true;
						attack1time = 0;

                    }
                }
            }
            else if (dis < 1.3f)
            {
                // Too close: back off and restart the attack timer.
                gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.runhou;
                attack1time = 0;
            }
            else if (dis >= 1.3f && dis <= 4)
            {
                // The melee band fills attack1time at 3x, so with cc 0.4 the attack comes after
                // about 0.13 s of eligible time.
                if (nan)
                {
                    if (zhuangtai.hard > 10)
                    {
                        attack1time += Time.deltaTime;
                    }
                    else
                    {
                        if (guai.guaiattack_ny == false)
                        {

							attack1time += Time.deltaTime*3;

						}
                        else
                        {
                            attack1time = 0;
                        }
                    }
                }
                else
                {
                    if (guai.guaiattack_ny == false)
                    {

						attack1time += Time.deltaTime * 3;

						
                    }
                    else
                    {
                        attack1time = 0;
                    }
                }
				if (baozou) {
					attack1time = 5;
				}
                if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                {
					
					if (target.gameObject.GetComponent<CharacterController> ().isGrounded == false && target.name == "fj" && Random.Range (0, 10) > 2) {
						return;
					}

					gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.attack;
					gameObject.GetComponent<NvyaoAttack> ().state = NvyaoAttack.Hero_Attack.attack1;
					attack1time = 0;

                }
                else
                {
                    // On frames without an attack, the wander roll still updates, but the state is
                    // idle regardless of it.
                    paihuaitime += Time.deltaTime;
                    if (paihuaitime > Random.Range(25, 35) * 0.1f)
                    {
                        paihuaitime = 0;
                        paihuaizitai = Random.Range(16, 30) * 0.1f;
                    }
                 
                        gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.idle;
                   
                }
            }
        }
        else if (zhonglei == 2) {
            // Elite bands: above 17 run in; 5.5 to 17 advance, or retreat while the target is dead
            // or reviving; below 5, and from 5 to 5.5, attack unless zhuangtai.shijianzanting is
            // below 1.
            if (dis > 17)
            {
                paihuaitime = 4;
                gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.runqian;
            }
            else if (dis > 5.5f)
            {
                if (target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo_fuhuo)
                {
                    gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.runhou;
                }
                else {
                    gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.runqian;
                }
            }
            else if (dis < 5f)
            {
                if (zhuangtai.shijianzanting < 1)
                {
                    gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.idle;
                }
                else
                {
                    gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.attack;
                    gameObject.GetComponent<NvyaoAttack>().state = NvyaoAttack.Hero_Attack.jingyingattack;
                }
                // Only the below-5 branch resets attack1time; the 5 to 5.5 branch leaves it
                // unchanged.
                attack1time = 0;
            }
            else
            {
                if (zhuangtai.shijianzanting < 1)
                {
                    gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.idle;
                }
                else
                {
                    gameObject.GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.attack;
                    gameObject.GetComponent<NvyaoAttack>().state = NvyaoAttack.Hero_Attack.jingyingattack;
                }
            }


        }

	}


  
}
