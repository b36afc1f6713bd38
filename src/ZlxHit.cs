/*
 * Tracks this character's health, hit reactions and hit effects. Start picks the starting life and
 * max_powu from zhuangtai.hard and ZlxCaozuo.zhonglei, spawns attached effects and finds the
 * meshes to tint. Update turns life into a 0–100 bar value with a lagging copy, switches effects
 * from ZlxCaozuo's xuruotime and pomutime, and fades the hit tint. FixedUpdate advances the
 * dazhongtime hit-stop clock and then runs AttackUpdate, which drives the clip chosen by state
 * only while ZlxAnimation is in its hit state, and resets state to hit0 and the animation to idle
 * near the clip's end. Death goes through siwangfangfa, which checks life offline and life_host
 * when lianwang is set.
 */
using UnityEngine;
using ralretix;

public partial class ZlxHit : MonoBehaviour   
{
	/// <summary>
	/// When assigned, Update forces life to zero as soon as this object's TorveroHit life is zero
	/// or less.
	/// </summary>
	public GameObject xhqboss;
	public Transform nv2zhua_target;
	/// <summary>
	/// AttackUpdate reads this only while ZlxAnimation.state is hit, and each reaction writes hit0
	/// back when its clip nears the end.
	/// </summary>
	public Hero_Hit state;	//主状态.
	/// <summary>
	/// z scales the backward push per fixed step in hit1, hit2 and hit3, so a zero z turns
	/// knockback off for them.
	/// </summary>
	public float z,y=1;
	/// <summary>
	/// Rolled once in Start; the integer overload of Random.Range excludes the max, so the value is
	/// 0 to 9.
	/// </summary>
	public int qtesuiji;
	/// <summary>
	/// Life as a percentage of the starting life for the current hard and zhonglei, so full health
	/// reads 100.
	/// </summary>
	public float lifexuetiao;
	/// <summary>
	/// Eases toward lifexuetiao each frame, giving a second bar that trails behind sudden drops.
	/// </summary>
	public float lifexuetiaoyanchi;
	/// <summary>
	/// Skinned meshes whose emission turns dark red while shoujibiansetime is positive;
	/// shoujibianse2 stays unset for zhonglei 5.
	/// </summary>
	public Transform shoujibianse,shoujibianse2;
	/// <summary>
	/// Copy of the starting life, taken after the difficulty table in Start.
	/// </summary>
	public float lifemax;

	/// <summary>
	/// Prefab and instance of the tuxue effect; both stay null for zhonglei 5, because only types 1
	/// to 4 create them.
	/// </summary>
	private GameObject tuxue=null,tuxuecc=null;
	public bool jiaoxue;
	public GameObject xiangjitarget;
	public GameObject qteanniu;
	public GameObject pomutexiao;
	public GameObject yanshizhadan_jianqi=null;
	/// <summary>
	/// GUI-space point above Bip01_Spine1, refreshed only while xuetiao_show is positive and dis is
	/// under 18; otherwise it keeps its last value.
	/// </summary>
	public Vector2 zb;

	/// <summary>
	/// Positive means tint on; Update parks it at -10 after clearing the tint so the clear runs
	/// once.
	/// </summary>
	private float shoujibiansetime;
	/// <summary>
	/// Counts down by deltaTime every frame without a floor; a positive value enables the
	/// screen-position update.
	/// </summary>
	public float xuetiao_show=0;
	/// <summary>
	/// Hit-stop clock: FixedUpdate advances it from zero and switches it off at -1 after it passes
	/// 0.1.
	/// </summary>
	private float dazhongtime;

	private bool chufa,laguai;

	/// <summary>
	/// hit0 is the resting value; AttackUpdate has no case for it, so no reaction runs.
	/// </summary>
	public enum Hero_Hit	//主要角色状态,攻击状态机.
	{
		hit0,//无状态.
		hit1,
		hit2,
		hit3,
		hit10,
		hitfukong,
		hit6,
		hit7,
		hitxiapi,//下劈.
		hitdazhao,
		fangyushouji,
		fangyuzhongshouji
	}
	/// <summary>
	/// Clip speed for hitdazhao, which ignores shijianzanting and hit stop.
	/// </summary>
	private float dazhaosudu=1;
	public GameObject shoujiyinxiao;
	public bool qianhoupd;
	private float luodilianzhao=0.35f;
	public GameObject fangyu;
	public GameObject texiao1;
	public GameObject texiao1huaban;
	public GameObject texiao2;
	public GameObject texiao3;
	public GameObject gongtexiao;
	public GameObject huotexiao;
	public GameObject bingtexiao;
	public GameObject xueji1;
	public GameObject xueji2;
	public GameObject xueji3;
	public bool xuejino;
	public GameObject siwang;
	public GameObject siwangkong;
	/// <summary>
	/// Scratch rotation that is filled from this object's Euler angles before the yanshizhadan
	/// spawn.
	/// </summary>
	Quaternion cc;

	void Start () {
		// Falls back to scene objects found by name when these are not assigned.
		if(xiangjitarget==null)
		{
			xiangjitarget=GameObject.Find("target");
		}
		if(xueji3==null)
		{
			xueji3=GameObject.Find("xueji1");
		}
		// Adds Obj_shake only when none is attached, so the object never ends up with a second
		// copy.
		if(gameObject.GetComponent<Obj_shake>())
		{

		}
		else
		{
			gameObject.AddComponent<Obj_shake>();
		}

			state=Hero_Hit.hit0;

        // Starting life by hard and zhonglei, e.g. hard 5 with zhonglei 4 gives 330. A hard
        // outside 1–6 or a zhonglei outside 1–5 leaves the field default of 100. Update's
        // lifexuetiao factors are 100 divided by these same numbers, so the two tables must change
        // together.
        if (zhuangtai.hard == 1)
        {
            if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 1)
            {
                life = 315;
            }
            else if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 2)
            {
                life = 225;
            }
            else if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 3)
            {
                life = 225;
            }
            else if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 4)
            {
                life = 270;
            }
            else if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 5)
            {
                life = 315;
            }
        }
        else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 1)
            {
                life = 350;
            }
            else if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 2)
            {
                life = 250;
            }
            else if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 3)
            {
                life = 250;
            }
            else if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 4)
            {
                life = 300;
            }
            else if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 5)
            {
                life = 350;
            }
        }
        else if (zhuangtai.hard == 5)
        {
            if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 1)
            {
                life = 385;
            }
            else if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 2)
            {
                life = 275;
            }
            else if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 3)
            {
                life = 275;
            }
            else if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 4)
            {
                life = 330;
            }
            else if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 5)
            {
                life = 385;
            }
        }
        else if (zhuangtai.hard == 6)
        {
            if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 1)
            {
                life = 420.00003f;
            }
            else if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 2)
            {
                life = 300;
            }
            else if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 3)
            {
                life = 300;
            }
            else if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 4)
            {
                life = 360;
            }
            else if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 5)
            {
                life = 420.00003f;
            }
        }

        // life_powu starts equal to the starting life.
        life_powu = life * 1f;

        // hard 1–2 give 1, 3–4 give 2 and 5–6 give 3; any other hard leaves max_powu at 0.
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            max_powu = 1;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            max_powu = 2;
        }
        else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
        {
            max_powu = 3;
        }
        if (texiao3==null)
        {
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject; 
        }

        qtesuiji = Random.Range(0, 10);

		// Only zhonglei 1 to 4 get the tuxue effect, parented at a fixed local offset. Its
		// dimiantexiao is moved out to this object, so deactivating tuxuecc does not stop it,
		// which is why Update also clears that emitter's emit flag.
		if(gameObject.GetComponent<ZlxCaozuo>().zhonglei==1 || gameObject.GetComponent<ZlxCaozuo>().zhonglei==2 || gameObject.GetComponent<ZlxCaozuo>().zhonglei==3 || gameObject.GetComponent<ZlxCaozuo>().zhonglei==4)
		{
			tuxue = Resources.Load ("texiao/tuxue") as GameObject;
			tuxuecc = Instantiate(tuxue);
			tuxuecc.transform.parent = gameObject.transform;
			tuxuecc.transform.localPosition = new Vector3(0.06f,1.2f,0.58f);
			tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.transform.parent = gameObject.transform;
		}

		// jingyuan must be assigned for every zhonglei except 5, because this dereferences it
		// without a check.
		if(gameObject.GetComponent<ZlxCaozuo>().zhonglei!=5)
		{
			jingyuan.GetComponent<jinghua_open>().wupinname1="yulingbei";
			jingyuan.GetComponent<jinghua_open>().wupinname2 = "suimabu";
		}


		lifemax = life;
		// Looks under zlx_new1 first and falls back to zlx_new; zhonglei 5 uses shangyi under
		// menpaidizibangding and leaves shoujibianse2 unset.
		if (gameObject.GetComponent<ZlxCaozuo>().zhonglei!=5) {
            shoujibianse = transform.Find("zlx_new1");
            if (shoujibianse == null)
            {
                shoujibianse = transform.Find("zlx_new").Find("body");
                shoujibianse2 = transform.Find("zlx_new").Find("qunbai");
            }
            else
            {
                shoujibianse = shoujibianse.Find("body");
                shoujibianse2 = shoujibianse.Find("qunbai");
            }
		}
		else {
			shoujibianse = transform.Find("menpaidizibangding").Find("shangyi");
		}
        

	}
		
	/// <summary>
	/// Default only; Start overwrites it from the difficulty table for known hard and zhonglei
	/// values.
	/// </summary>
	public float life=100; 
	/// <summary>
	/// Health checked instead of life when ZlxCaozuo.lianwang is true.
	/// </summary>
	public float life_host=100;
	public float life_dunpai=100;
	private float life_powu;
	private int num_powu;
	private int max_powu;
	public GameObject dunpai;
	public GameObject dunpaibroke;
	public GameObject wupin;

	public Transform nan1;
	public Transform nan2;
	public Transform nv1;
	public Transform nv2;

	public GameObject[] jian;

	public GameObject jian_dingshen;

	private float oldlife;
	public GameObject jingyuan;
	public GameObject shuaguai;
	public GameObject buwawa;
	public GameObject daoguang;

	void Update () 
	{
		// Ties this object's life to the TorveroHit on xhqboss, so its death also zeroes this
		// life.
		if (xhqboss && xhqboss.GetComponent<TorveroHit>().life <= 0)
        {
			life = 0;
		}

        // Each factor is 100 divided by the starting life from Start, e.g. zhonglei 2 at hard 5
        // uses 100/275 ≈ 0.3636, so life 137.5 reads 50. With a hard outside 1–6 the value from
        // the previous frame stays.
        if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 1)
        {
            if (zhuangtai.hard == 1)
            {
                lifexuetiao = life * (100 / 315f);
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                lifexuetiao = life * (100 / 350f);
            }
            else if (zhuangtai.hard == 5)
            {
                lifexuetiao = life * (100 / 385f);
            }
            else if (zhuangtai.hard == 6)
            {
                lifexuetiao = life * 0.23809522f;
            }
        }
        else if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 2)
        {
            if (zhuangtai.hard == 1)
            {
                lifexuetiao = life * (100 / 225f);
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                lifexuetiao = life * (100 / 250f);
            }
            else if (zhuangtai.hard == 5)
            {
                lifexuetiao = life * 0.36363634f;
            }
            else if (zhuangtai.hard == 6)
            {
                lifexuetiao = life * 0.3333333f;
            }
        }
        else if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 3)
        {
            if (zhuangtai.hard == 1)
            {
                lifexuetiao = life * (100 / 225f);
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                lifexuetiao = life * (100 / 250f);
            }
            else if (zhuangtai.hard == 5)
            {
                lifexuetiao = life * 0.36363634f;
            }
            else if (zhuangtai.hard == 6)
            {
                lifexuetiao = life * 0.3333333f;
            }
        }
        else if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 4)
        {
            if (zhuangtai.hard == 1)
            {
                lifexuetiao = life * (100 / 270f);
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                lifexuetiao = life * (100 / 300f);
            }
            else if (zhuangtai.hard == 5)
            {
                lifexuetiao = life * 0.30303028f;
            }
            else if (zhuangtai.hard == 6)
            {
                lifexuetiao = life * 0.27777776f;
            }
        }
        else if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 5)
        {
            if (zhuangtai.hard == 1)
            {
                lifexuetiao = life * (100 / 315f);
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                lifexuetiao = life * (100 / 350f);
            }
            else if (zhuangtai.hard == 5)
            {
                lifexuetiao = life * (100 / 385f);
            }
            else if (zhuangtai.hard == 6)
            {
                lifexuetiao = life * 0.23809522f;
            }
        }

        // At 60 fps the factor is about 1/60 × 1.75 ≈ 0.029, so the lagging bar closes roughly 3%
        // of the gap each frame.
        lifexuetiaoyanchi = Mathf.Lerp(lifexuetiaoyanchi, lifexuetiao, Time.deltaTime*1.75f);


        // While xuruotime runs, the tuxue effect is shown, and only when nan1's qibosspd is false.
        if (gameObject.GetComponent<ZlxCaozuo>().xuruotime > 0)
        {
            if (!nan1.GetComponent<PersonAnimation_nan1>().qibosspd)
            {
                qteanniu.SetActive(false);

                if (tuxuecc)
                {
                    // When Zlxxunluo exists, the effect shows only while that component is
                    // disabled; without it, the effect always shows.
                    if (gameObject.GetComponent<Zlxxunluo>())
                    {
                        if (gameObject.GetComponent<Zlxxunluo>().enabled == false)
                        {
                            tuxuecc.SetActive(true);
                            // The ground emitter runs only while grounded, not in hit10 and with
                            // ZlxAnimation in xuruo.
                            if (GetComponent<CharacterController>().isGrounded && state != Hero_Hit.hit10 && gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.xuruo)
                            {
                                tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.GetComponent<ParticleEmitter>().emit = true;
                            }
                            else
                            {
                                tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.GetComponent<ParticleEmitter>().emit = false;
                            }
                        }
                    }
                    else {
                        tuxuecc.SetActive(true);
                        if (GetComponent<CharacterController>().isGrounded && state != Hero_Hit.hit10 && gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.xuruo)
                        {
                            tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.GetComponent<ParticleEmitter>().emit = true;
                        }
                        else
                        {
                            tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.GetComponent<ParticleEmitter>().emit = false;
                        }
                    }
                }
            }

            // When zhuangtai.red is false, this hides the effect even if the branch above just
            // showed it.
            if (!zhuangtai.red)
            {
                tuxuecc.SetActive(false);
                tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.GetComponent<ParticleEmitter>().emit = false;
            }
        }
        else
        {
            // With no xuruotime, both the qte button and the tuxue effect are hidden.
            qteanniu.SetActive(false);
            if (tuxuecc)
            {
                tuxuecc.SetActive(false);
                tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.GetComponent<ParticleEmitter>().emit = false;
            }
        }

        // When qibosspd is true, pomutexiao is left as it was rather than switched off.
        if (gameObject.GetComponent<ZlxCaozuo>().pomutime > 0)
        {
            if (!nan1.GetComponent<PersonAnimation_nan1>().qibosspd)
            {
                pomutexiao.SetActive(true);
            }
        }
        else
        {
            pomutexiao.SetActive(false);
        }
			// Under lianwang, siwangfangfa is called every frame while life_host stays at zero or
			// below.
			if (gameObject.GetComponent<ZlxCaozuo>().lianwang)
            {
				if (life_host <= 0)
                {
					siwangfangfa ("beiji10");
				}
			}

            // Pins xuruotime at 18 every frame while these hold, so it cannot run out until life
            // reaches 66 or more.
            if (zhuangtai.fjwuqi == 4 && gameObject.GetComponent<ZlxCaozuo>().zhonglei!=5 && life<66 && gameObject.GetComponent<ZlxCaozuo>().zhonglei != 3)
            {
                gameObject.GetComponent<ZlxCaozuo>().xuruotime = 18;
            }
		
			// Runs after the pin above, so in a net game both timers always end the frame at zero.
			if (NetMgr.isNetGame)
			{
				gameObject.GetComponent<ZlxCaozuo>().xuruotime=0;
				gameObject.GetComponent<ZlxCaozuo>().pomutime=0;
			}


		// The null check makes this a one-time spawn, delayed until Bip01_Spine1 exists. The local
		// rotation set afterwards replaces the rotation from cc.
		if (yanshizhadan_jianqi == null&&gameObject.GetComponent<ZlxCaozuo>().Bip01_Spine1!=null) {
			GameObject yanshizhadan = Resources.Load("texiao/yanshizhadan") as GameObject;

			Vector3 temp2=transform.rotation.eulerAngles;
			cc.eulerAngles = temp2;

			GameObject	yanshizhadan_jianqii = Instantiate(yanshizhadan, transform.position+new Vector3(0, 0, 0), cc);//生成特效
			yanshizhadan_jianqii.transform.parent = gameObject.GetComponent<ZlxCaozuo>().Bip01_Spine1.parent;

			yanshizhadan_jianqii.transform.localPosition = new Vector3(-0.0800056f,0.18f,0.02f);
			yanshizhadan_jianqii.transform.localEulerAngles = new Vector3(0,0,0);
			yanshizhadan_jianqi = yanshizhadan_jianqii;
		}

		xuetiao_show -= Time.deltaTime;
		if (xuetiao_show>0&& GetComponent<ZlxCaozuo>().dis<18)
		{
			// WorldToScreenPoint measures y from the bottom, so subtracting from Screen.height
			// gives top-left GUI coordinates; e.g. height 1080 and screen y 900 gives 180.
			zb = Camera.main.WorldToScreenPoint(GetComponent<ZlxCaozuo>().Bip01_Spine1.position+new Vector3(0,1.4f,0));
			zb = new Vector2(zb.x,Screen.height-zb.y);	
		}

		// Subtracting fixedDeltaTime makes the step fixed per rendered frame: with 0.02 it is
		// 0.156, so a value of 1 lasts 7 frames at any frame rate.
		if (shoujibiansetime>0) {
			shoujibiansetime -= Time.fixedDeltaTime*7.8f;
			if (shoujibianse) {
                
                    shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0.18f,0.0f,  0 ));
                
            }
            if (shoujibianse2)
            {
                shoujibianse2.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0.18f, 0.0f, 0));
            }
        } else if (shoujibiansetime > -5) {
			shoujibiansetime = -10;
			if (shoujibianse) {
                shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0, 0,0));
            }
            if (shoujibianse2)
            {
                shoujibianse2.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0, 0, 0));
            }
        }
	}

	void FixedUpdate () 
	{

		// The switch-off check runs before the increment, so the value that first passes 0.1 is
		// still seen as hit stop in this step. With ysbs and dundao at 1 and a 0.02 step, it grows
		// 0.0168 per step and passes 0.1 after 6 steps (0.1008). If either factor is 0, it stays
		// at 0 and the reactions' dazhongtime > 0 test never passes.
		if (dazhongtime > 0.1f) {
			dazhongtime = -1;
		}

		if (dazhongtime >= 0f) {
			dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 0.3f;
		}

		if (NetMgr.isNetGame)
		{
			dazhongtime=-1;
		}


		// Runs after dazhongtime is updated, so the reactions see this step's hit-stop state.
		AttackUpdate ();



		// Each timer counts up to its 0.3 s limit, then stops growing and sets its flag every
		// step; nothing here clears the flags.
		if (tm > mintime)
		{
			tmpd = true;
		}
		else
		{
			tm += Time.deltaTime;
		}

		if (tm2 > mintime2)
		{
			tmpd2 = true;
		}
		else
		{
			tm2 += Time.deltaTime;
		}

		if (tm3 > mintime3)
		{
			tmpd3 = true;
		}
		else
		{
			tm3 += Time.deltaTime;
		}

		if (tm4 > mintime4)
		{
			tmpd4 = true;
		}
		else
		{
			tm4 += Time.deltaTime;
		}

		if (tm_nv2dingshen > mintime_nv2dingshen)
		{
			tmpd_nv2dingshen = true;
		}
		else
		{
			tm_nv2dingshen += Time.deltaTime;
		}
	}

	private void AttackUpdate()		//判定受击用状态机.
	{
		// The reactions run only in ZlxAnimation's hit state; for hit0, or outside hit, the switch
		// does nothing.
		if (gameObject.GetComponent<ZlxAnimation>().state==ZlxAnimation.Hero_State.hit)
		{
			switch(state)
			{
			case Hero_Hit.hit1:	
				hit1();
				break;
			case Hero_Hit.hit2:	
				hit2();
				break;
			case Hero_Hit.hit3:	
				hit3();
				break;
			case Hero_Hit.hit10:	
				hit10();
				break;
			case Hero_Hit.hitfukong:	
				hitfukong();
				break;
			case Hero_Hit.hit6:	
				hit6();
				break;
			case Hero_Hit.hit7:	
				hit7();
				break;
			case Hero_Hit.hitxiapi:	
				hitxiapi();
				break;
			case Hero_Hit.hitdazhao:	
				hitdazhao();
				break;
			
			case Hero_Hit.fangyushouji:	
				fangyushouji();
				break;
			case Hero_Hit.fangyuzhongshouji:	
				fangyuzhongshouji();
				break;
			}
		}
	}

	private void hit1()		
	{
		gameObject.GetComponent<Animation>().Play ("beiji01");
		// For the first 0.2 s of the clip, the character turns toward nan1 on yaw only, because
		// pitch and roll are zeroed.
		if (gameObject.GetComponent<Animation> ()["beiji01"].time < 0.2f)
		{
			gameObject.transform.LookAt (nan1.transform);
			gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
			// Hit stop, when dazhong is set and dazhongtime is positive, slows the clip to 0.01 ×
			// shijianzanting; after 0.2 s the normal speed drops from 1 to 0.5.
			if (PersonAttack_nan1.dazhong && dazhongtime > 0) {
				gameObject.GetComponent<Animation> ()["beiji01"].speed = 0.01f * zhuangtai.shijianzanting;
			} else {
				gameObject.GetComponent<Animation> ()["beiji01"].speed = 1 * zhuangtai.shijianzanting;
			}
		}
		else if (PersonAttack_nan1.dazhong && dazhongtime > 0)
        {
			gameObject.GetComponent<Animation> ()["beiji01"].speed =0.01f * zhuangtai.shijianzanting;
		}

		else
		{
			gameObject.GetComponent<Animation> ()["beiji01"].speed = 0.5f * zhuangtai.shijianzanting;
		}
		// A constant downward value of 5 × deltaTime is written every step, whatever the clip
		// time.
		GetComponent<ZlxAnimation>().movey = -Time.deltaTime * 5;

		// Knockback applies only while the clip time is in (0, 0.15), and hit stop multiplies it
		// by 0. E.g. with z 1, a 0.02 step and shijianzanting 1, this gives −0.02 × 1.2 × 3 × 2.08
		// ≈ −0.15 per step.
		if (gameObject.GetComponent<Animation> ()["beiji01"].time > 0 && gameObject.GetComponent<Animation> ()["beiji01"].time < 0.15f) {
			if (PersonAttack_nan1.dazhong && dazhongtime > 0) {
				GetComponent<ZlxAnimation> ().movez = -Time.deltaTime * z * 1.2f * 3 * 0;
			} else {
				GetComponent<ZlxAnimation> ().movez = -Time.deltaTime * z * 1.2f * 3 * zhuangtai.shijianzanting * 2.08f;
			}
		} else {
			GetComponent<ZlxAnimation> ().movez = 0;
		}

		// The reaction ends 0.1 s plus fps.ccyanchi before the clip length, e.g. past 0.85 for a
		// 1.0 s clip with ccyanchi 0.05.
		if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f-fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
		}

		// Offline games use life and lianwang games use life_host; death triggers only once the
		// clip is past 0.1 − ccyanchi.
		if (gameObject.GetComponent<ZlxCaozuo>().lianwang==false) {
			if (life<=0)
            {
				if (gameObject.GetComponent<Animation> () ["beiji01"].time > 0.1f - fps.ccyanchi)
                {
					siwangfangfa ("beiji01");
				}
			}
		}
		else
		{
			if (life_host<=0)
            {
				if (gameObject.GetComponent<Animation> () ["beiji01"].time > 0.1f - fps.ccyanchi)
                {
					siwangfangfa ("beiji01");
				}
			}
		}

	}

	private void hitdazhao()		
	{
		// The speed is fixed at dazhaosudu, so neither hit stop nor shijianzanting affects this
		// clip.
		gameObject.GetComponent<Animation>().Play ("beiji01");
		gameObject.GetComponent<Animation>() ["beiji01"].speed = dazhaosudu;
		if (gameObject.GetComponent<Animation> ()["beiji01"].time < 0.2f)
		{
			gameObject.transform.LookAt (nan1.transform);
			gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
		}
		// No downward value and only a small steady drift of 0.3 × deltaTime backward; this
		// reaction has no death check.
		GetComponent<ZlxAnimation>().movey = 0;
		GetComponent<ZlxAnimation> ().movez =-Time.deltaTime * 0.1f * 3;
			
		if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f-fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
		}

	}

	private void hit2()		
	{
		// Same flow as hit1 with the beiji02 clip: yaw-only facing for the first 0.2 s, the same
		// speeds, knockback window, end point and death checks.
		gameObject.GetComponent<Animation>().Play ("beiji02");

		if (gameObject.GetComponent<Animation> ()["beiji02"].time < 0.2f)
		{
			gameObject.transform.LookAt (nan1.transform);
			gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
			if (PersonAttack_nan1.dazhong && dazhongtime > 0) {
				gameObject.GetComponent<Animation> ()["beiji02"].speed = 0.01f * zhuangtai.shijianzanting;
            } else {
				gameObject.GetComponent<Animation> ()["beiji02"].speed = 1 * zhuangtai.shijianzanting;
			}
		} else if (PersonAttack_nan1.dazhong && dazhongtime > 0) {
			gameObject.GetComponent<Animation> ()["beiji02"].speed = 0.01f * zhuangtai.shijianzanting;
		} else {
			gameObject.GetComponent<Animation> ()["beiji02"].speed = 0.5f * zhuangtai.shijianzanting;
		}
			
		GetComponent<ZlxAnimation>().movey = -Time.deltaTime * 5;

		if (gameObject.GetComponent<Animation> ()["beiji02"].time > 0 && gameObject.GetComponent<Animation> ()["beiji02"].time < 0.15f) {
			if (PersonAttack_nan1.dazhong && dazhongtime > 0) {
				GetComponent<ZlxAnimation> ().movez = - Time.deltaTime * z * 1.2f * 3 * 0;
			} else {
				GetComponent<ZlxAnimation> ().movez = - Time.deltaTime * z * 1.2f * 3 * zhuangtai.shijianzanting * 2.08f;
			}
		} else {
			GetComponent<ZlxAnimation> ().movez = 0;
		}

		if (gameObject.GetComponent<Animation>()["beiji02"].time > gameObject.GetComponent<Animation>()["beiji02"].length - 0.1f-fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
		}
		if (gameObject.GetComponent<ZlxCaozuo>().lianwang==false) {
			if (life<=0)
            {
				if (gameObject.GetComponent<Animation> () ["beiji02"].time > 0.1f - fps.ccyanchi)
                {
					siwangfangfa ("beiji02");
				}
			}
		}
		else
		{
			if (life_host<=0)
            {
				if (gameObject.GetComponent<Animation> () ["beiji02"].time > 0.1f - fps.ccyanchi)
                {
					siwangfangfa ("beiji02");
				}
			}
		}

	}

	private void hit3()		
	{
		gameObject.GetComponent<Animation>().Play ("beiji03");
		// This speed is always replaced by one of the branches below in the same step.
		gameObject.GetComponent<Animation>() ["beiji03"].speed = 1 * zhuangtai.shijianzanting;
		if (gameObject.GetComponent<Animation> ()["beiji03"].time < 0.2f)
		{
			gameObject.transform.LookAt (nan1.transform);
			gameObject.transform.eulerAngles = new Vector3 (0, gameObject.transform.eulerAngles.y, 0);
			if (PersonAttack_nan1.dazhong && dazhongtime > 0) {
				gameObject.GetComponent<Animation> ()["beiji03"].speed = 0.01f * zhuangtai.shijianzanting;
			} else {
				gameObject.GetComponent<Animation> ()["beiji03"].speed = 1 * zhuangtai.shijianzanting;
			}
		}else if (PersonAttack_nan1.dazhong && dazhongtime > 0) {
			gameObject.GetComponent<Animation> ()["beiji03"].speed = 0.01f * zhuangtai.shijianzanting;
		}
            else{
			gameObject.GetComponent<Animation> ()["beiji03"].speed = 0.5f * zhuangtai.shijianzanting;
		}
		// Writes a downward value of 55 × deltaTime, eleven times that of hit1 and hit2.
		GetComponent<ZlxAnimation>().movey = -Time.deltaTime * 55;

		// The window is longer (0.175) and the factor is 1 instead of 1.2: with z 1 and a 0.02
		// step, this gives −0.02 × 3 × 2.08 ≈ −0.125 per step.
		if (gameObject.GetComponent<Animation> ()["beiji03"].time > 0 && gameObject.GetComponent<Animation> ()["beiji03"].time < 0.175f) {
			if (PersonAttack_nan1.dazhong && dazhongtime > 0) {
				GetComponent<ZlxAnimation> ().movez = -Time.deltaTime * z * 1 * 3 * 0;
			} else {
				GetComponent<ZlxAnimation> ().movez = -Time.deltaTime * z * 1 * 3 * zhuangtai.shijianzanting * 2.08f;
			}
		} else {
			GetComponent<ZlxAnimation> ().movez = 0;
		}

		if (gameObject.GetComponent<Animation>()["beiji03"].time > gameObject.GetComponent<Animation>()["beiji03"].length - 0.1f-fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
		}

		// The death check matches hit1 but names beiji03 for siwangfangfa.
		if (gameObject.GetComponent<ZlxCaozuo>().lianwang==false) {
			if (life<=0)
            {
				if (gameObject.GetComponent<Animation> () ["beiji03"].time > 0.1f - fps.ccyanchi)
                {
					siwangfangfa ("beiji03");
				}
			}
		}
		else
		{
			if (life_host<=0)
            {
				if (gameObject.GetComponent<Animation> () ["beiji03"].time > 0.1f - fps.ccyanchi)
                {
					siwangfangfa ("beiji03");
				}
			}
		}
	}

	/// <summary>
	/// Five count-up timers with a shared 0.3 s limit; FixedUpdate advances each one and latches
	/// its flag.
	/// </summary>
	private bool tmpd;
	private float mintime=0.3f;
	private float tm;
	private bool tmpd2;
	private float mintime2=0.3f;
	private float tm2;
	private bool tmpd3;
	private float mintime3=0.3f;
	private float tm3;
	private bool tmpd4;
	private float mintime4=0.3f;
	private float tm4;
	private bool tmpd_nv2dingshen;
	private float mintime_nv2dingshen=0.3f;
	private float tm_nv2dingshen;
}
