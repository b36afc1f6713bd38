/*
 * Drives an enemy's reactions to being hit and its death. Update picks baoyi's texture from life
 * bands, breaks and restores the life_dunpai pool through XnCaozuo.xuruotime, and on death zeroes
 * life on linked enemies. FixedUpdate calls AttackUpdate. While XnAnimation is in its hit state,
 * AttackUpdate runs one routine chosen by the public state field. Each routine plays a named clip,
 * faces the attacker early on, and writes movey and movez into XnAnimation. Near the clip's end it
 * hands control back by setting XnAnimation to idle or jumpdaiji.
 */
using UnityEngine;

public partial class XnHit : MonoBehaviour
{
	/// <summary>
	/// Material whose mainTexture is swapped among the six textures below as life falls; Start puts
	/// the first one on.
	/// </summary>
	public Material baoyi;
	public Texture baoyitietu1;
	public Texture baoyitietu2;
	public Texture baoyitietu3;
	public Texture baoyitietu4;
	public Texture baoyitietu5;
	public Texture baoyitietu6;
	public Transform nv2zhua_target;

	/// <summary>
	/// Reaction chosen by AttackUpdate; hit0 has no case there, so it means no reaction runs.
	/// </summary>
	public Hero_Hit state;
	/// <summary>
	/// Push-back strength multiplied into movez by the hit routines; Update sets it to 6 when the
	/// life_dunpai pool breaks, and hitxiapi sets it to 1.8 on landing.
	/// </summary>
	public float z;
	/// <summary>
	/// Vertical multiplier used by hitfukong, hit6 and hit7; starts at 1, and hitxiapi sets it to
	/// 0.2 on landing.
	/// </summary>
	float y=1;
	public int qtesuiji;
	public bool jiaoxue;
	public GameObject xiangjitarget;
	public GameObject qteanniu;
	public GameObject pomutexiao;

	public GameObject jingying1;
	public GameObject jingying2;
	public GameObject jingying3;
	bool chufa;
	bool shuajingyuan;
	public bool xuegongpd;
	bool laguai;
	/// <summary>
	/// Playback speed for hitdazhao; that routine resets it to 1 when its clip ends.
	/// </summary>
	float dazhaosudu =1;

	public GameObject shoujiyinxiao;
	public GameObject shoujiyinxiaopeiyin;

	/// <summary>
	/// Each tm/tmpd pair counts up in FixedUpdate; once tm passes its 0.3 s limit, the flag turns
	/// true and tm stops growing, and setting tm back to 0 restarts the wait.
	/// </summary>
	float mintime = 0.3f;
	float tm;
	bool tmpd;
	float mintime2 = 0.3f;
	float tm2;
	bool tmpd2;
	float mintime3 = 0.3f;
	float tm3;
	bool tmpd3;
	float mintime4 = 0.3f;
	float tm4;
	bool tmpd4;
	float mintime_nv2dingshen = 0.3f;
	float tm_nv2dingshen;
	bool tmpd_nv2dingshen;
	public bool qianhoupd;

	float luodilianzhao=0.35f;


	public GameObject fangyu;
	public GameObject texiao1, texiao1huaban, texiao2, texiao3, gongtexiao, huotexiao, bingtexiao, xueji1, xueji2, xueji3;
	public bool xuejino;
	public GameObject siwang, siwangkong;
	/// <summary>
	/// Starts at 100, is raised to 3000 in Start when zhonglei is 1, and is read by Update for
	/// texture bands and death.
	/// </summary>
	public float life = 100f;
	/// <summary>
	/// Second pool; when it reaches 0, Update starts the xuruotime break and later refills it to
	/// 500.
	/// </summary>
	public float life_dunpai = 1000;
	float life_powu;
	int num_powu;
	int max_powu;
	public GameObject dunpai, dunpaibroke, wupin;
	public Transform nan1, nan2, nv1, nv2;
	public GameObject[] jian;
	public GameObject jian_dingshen;
	float oldlife;
	public GameObject jingyuan;
	public GameObject shuaguai;
	Quaternion cc;
	private void Start()
	{
		// Falls back to scene objects found by name when these fields were not assigned.
		if(xiangjitarget==null)
        {
			xiangjitarget = GameObject.Find("target");
		}
		if (xueji3 == null)
		{
			xueji3 =  GameObject.Find("xueji1");
		}
		// Makes sure an Obj_shake is on the object after Start.
		if (!gameObject.GetComponent<Obj_shake>())
		{
			gameObject.AddComponent<Obj_shake>();
		}
		
		state = Hero_Hit.hit0;
		baoyi.mainTexture = baoyitietu1;
		if (gameObject.GetComponent<XnCaozuo>().zhonglei == 1)
		{
			life = 3000;
			life_dunpai = 500;
		
		}
		// Every zhonglei ends Start with life_dunpai at 500; life_powu copies life after any
		// raise, e.g. 3000 for zhonglei 1.
		life_dunpai = 500;
		life_powu = life * 1f;
		max_powu = 2;
		if (texiao3 == null)
		{
			// Loads the effect prefab when unassigned; the as cast yields null if the loaded asset
			// is not a GameObject.
			texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
		}
		// Integer overload, so the roll is 0 to 9 with the upper bound excluded.
		qtesuiji = Random.Range(0, 10);




		 // Adds xuetiao_xn only when the object does not already have one.
		 if (gameObject.GetComponent<xuetiao_xn>())
		{
		}
		else
		{
			gameObject.AddComponent<xuetiao_xn>();

		}
	}

	void Update()
	{
		// zhonglei 1 uses 500-wide bands over 0 to 3000: life 2600 picks the first texture and
		// 1200 the fourth. Life above 3000 or at or below 0 leaves the texture as it was.
		if(gameObject.GetComponent<XnCaozuo>().zhonglei==1)
        {
			if (life > 2500&&life<=3000)
			{
				baoyi.mainTexture = baoyitietu1;
			}

			else if (life > 2000 && life <= 2500)
			{
				baoyi.mainTexture = baoyitietu2;
			}

			else if (life > 1500 && life <= 2000)
			{
				baoyi.mainTexture = baoyitietu3;
			}


			else if (life > 1000 && life <= 1500)
			{
				baoyi.mainTexture = baoyitietu4;
			}

			else if (life > 500 && life <= 1000)
			{
				baoyi.mainTexture = baoyitietu5;
			}

			else if (life > 0 && life <= 500)
			{
				baoyi.mainTexture = baoyitietu6;
			}
		}
		else if(gameObject.GetComponent<XnCaozuo>().zhonglei==2)
        {
			// zhonglei 2 uses uneven bands over 0 to 1000: life 550 picks the third texture and
			// 100 the sixth. Other zhonglei values never change the texture here.
			if (life > 800 && life <= 1000)
			{
				baoyi.mainTexture = baoyitietu1;
			}

			else if (life > 600 && life <= 800)
			{
				baoyi.mainTexture = baoyitietu2;
			}

			else if (life > 500 && life <= 600)
			{
				baoyi.mainTexture = baoyitietu3;
			}


			else if (life > 300 && life <= 500)
			{
				baoyi.mainTexture = baoyitietu4;
			}

			else if (life > 150 && life <= 300)
			{
				baoyi.mainTexture = baoyitietu5;
			}

			else if (life > 0 && life <= 150)
			{
				baoyi.mainTexture = baoyitietu6;
			}
		}
	
		// The pool is clamped to 0. A break starts only if xuruotime has run out and XnAttack is
		// not already in houkongfan. It then sets xuruotime to 11, hides chibang and sets z to 6
		// for the push.
		if (life_dunpai <= 0)
		{
			life_dunpai = 0;    
		if (gameObject.GetComponent<XnCaozuo>().xuruotime <= 0 && gameObject.GetComponent<XnAttack>().state != XnAttack.Hero_Attack.houkongfan)
			{


				gameObject.GetComponent<XnCaozuo>().xuruotime = 11;
				gameObject.GetComponent<XnCaozuo>().chibang.GetComponent<SkinnedMeshRenderer>().enabled = false;

				Houzihit10();
				z = 6;
			}

			// On the frame a break starts, xuruotime is 11, so this is false. Once xuruotime drops
			// below 1, the object switches to the houkongfan attack and the pool refills to 500,
			// which ends the break.
			if (gameObject.GetComponent<XnCaozuo>().xuruotime < 1)
			{
				gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.attack;
				gameObject.GetComponent<XnAttack>().state = XnAttack.Hero_Attack.houkongfan;
				life_dunpai = 500;
			}
		}
		// The QTE button is hidden every frame.
		qteanniu.SetActive(false);

		// While pomutime is positive and nan1's qibosspd is true, the effect is left in whatever
		// state it already had.
		if(gameObject.GetComponent<XnCaozuo>().pomutime>0)
        {
			if(!nan1.GetComponent<PersonAnimation_nan1>().qibosspd)
            {
				pomutexiao.SetActive(true);
			}
		
        }
		else
        {
			pomutexiao.SetActive(false);
		}

		// Equivalent to life at or below 0 with zhonglei 1 or 2. It is re-applied every frame, so
		// AttackUpdate keeps running die.
		if (life <= 0 && gameObject.GetComponent<XnCaozuo>().zhonglei == 1 || life <= 0 && gameObject.GetComponent<XnCaozuo>().zhonglei == 2)
		{
			life_dunpai = 0;

			// shibei2 linked enemies are expected to carry TaldenixHit, shibei3 ones BTaldenixHit; the wrong
			// component on a gou entry gives a null dereference.
			if (gameObject.GetComponent<XnCaozuo>().shibei2)
			{
				// Null gou entries are skipped; each present entry has its life set to 0.
				for (int i = 0; i < gameObject.GetComponent<XnCaozuo>().shibei2.GetComponent<YaoluEffect>().gou.Length; i++)
				{
					if (gameObject.GetComponent<XnCaozuo>().shibei2.GetComponent<YaoluEffect>().gou[i])
					{
						gameObject.GetComponent<XnCaozuo>().shibei2.GetComponent<YaoluEffect>().gou[i].GetComponent<TaldenixHit>().life = 0;

					}
				}

			}

			if (gameObject.GetComponent<XnCaozuo>().shibei3)
			{

				for (int i = 0; i < gameObject.GetComponent<XnCaozuo>().shibei3.GetComponent<YaoluEffect>().gou.Length; i++)
				{
					if (gameObject.GetComponent<XnCaozuo>().shibei3.GetComponent<YaoluEffect>().gou[i])
					{
						gameObject.GetComponent<XnCaozuo>().shibei3.GetComponent<YaoluEffect>().gou[i].GetComponent<BTaldenixHit>().life = 0;

					}
				}
			}
			// Each elite may carry either BTaldenixHit or GarrovelHit, so both are checked and any present
			// is zeroed.
			if (jingying1)
			{
				if (jingying1.GetComponent<BTaldenixHit>())
				{
					jingying1.GetComponent<BTaldenixHit>().life = 0;
				}
				if (jingying1.GetComponent<GarrovelHit>())
				{
					jingying1.GetComponent<GarrovelHit>().life = 0;
				}
			}

			if (jingying2)
			{
				if (jingying2.GetComponent<BTaldenixHit>())
				{
					jingying2.GetComponent<BTaldenixHit>().life = 0;
				}
				if (jingying2.GetComponent<GarrovelHit>())
				{
					jingying2.GetComponent<GarrovelHit>().life = 0;
				}
			}
			if (jingying3)
			{
				if (jingying3.GetComponent<BTaldenixHit>())
				{
					jingying3.GetComponent<BTaldenixHit>().life = 0;
				}
				if (jingying3.GetComponent<GarrovelHit>())
				{
					jingying3.GetComponent<GarrovelHit>().life = 0;
				}
			}
			gameObject.GetComponent<XnAnimation>().state = XnAnimation.Hero_State.hit;
			gameObject.GetComponent<XnHit>().state = Hero_Hit.die;
		}
	}

	private void OnGUI()
	{
		// Draws life and life_dunpai at the top-left, but only for zhonglei 1 or 2.
		if (gameObject.GetComponent<XnCaozuo>().zhonglei == 1 || gameObject.GetComponent<XnCaozuo>().zhonglei == 2)
		{
			GUI.Label(new Rect(10, 10, 100, 100), life.ToString());
			GUI.Label(new Rect(10, 10, 100, 100), life.ToString());
			GUI.Label(new Rect(10, 40, 100, 100), "翅膀" + life_dunpai.ToString());
			GUI.Label(new Rect(10, 40, 100, 100), "翅膀" + life_dunpai.ToString());
		}

	}

	void FixedUpdate()
	{
		// Reactions run here, and Time.deltaTime inside FixedUpdate returns the fixed step, so
		// every movey and movez below scales with the physics step, not the frame rate.
		AttackUpdate();
		#region 循环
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
		#endregion
	}
	#region 子程序
	void AttackUpdate()
	{
		// Dispatch happens only while XnAnimation is in hit. A routine that sets XnAnimation to
		// idle or jumpdaiji therefore stops its own calls, even if state is left unchanged.
		if (gameObject.GetComponent<XnAnimation>().state == XnAnimation.Hero_State.hit)
		{
			switch (state)
			{
				case Hero_Hit.hit1: hit1(); break;
				case Hero_Hit.hit2: hit2(); break;
				case Hero_Hit.hit3: hit3(); break;
				case Hero_Hit.hit10: hit10(); break;
				case Hero_Hit.hitfukong: hitfukong(); break;
				case Hero_Hit.hit6: hit6(); break;
				case Hero_Hit.hit7: hit7(); break;
				case Hero_Hit.hitxiapi: hitxiapi(); break;
				case Hero_Hit.hitdazhao: hitdazhao(); break;
				case Hero_Hit.fangyushouji: fangyushouji(); break;
				case Hero_Hit.fangyuzhongshouji: fangyuzhongshouji(); break;
				case Hero_Hit.die: die(); break;


			}
		}
	}

	void die()
    {

		// For the first 0.2 s the body faces nan1, and its x and z rotation are zeroed so it turns
		// only about the vertical axis. Speed scales by zhuangtai.shijianzanting.
		GetComponent<Animation>().Play("die");
		if(GetComponent<Animation>()["die"].time<0.2f)
        {
			gameObject.transform.LookAt(nan1.transform);
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
			GetComponent<Animation>()["die"].speed = 1f * zhuangtai.shijianzanting*1;
		}

		else if (GetComponent<Animation>()["die"].time > 4.1f) 
		{
			GetComponent<Animation>()["die"].speed = 0.0f * zhuangtai.shijianzanting*1;
			if(xuegongpd)
            {
				Destroy(gameObject);
			}
		}

		else
		{

			GetComponent<Animation>()["die"].speed = 0.8f * zhuangtai.shijianzanting*1;
		}

		GetComponent<XnAnimation>().movey = -Time.deltaTime * 5;
		GetComponent<XnAnimation>().movez = 0;
		// The clip counts as done at length minus 0.1 minus fps.ccyanchi. While life stays at or
		// below 0, Update restores die on the next frame, so this reset lasts only if life has
		// been raised.
		if (GetComponent<Animation>()["die"].time > GetComponent<Animation>()["die"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			GetComponent<XnAnimation>().state = XnAnimation.Hero_State.idle;
		}
		// shuajingyuan latches, so drops, the jingyuan open and the shuaguai activation happen
		// once per object.
		if (GetComponent<Animation>()["die"].time > 4 && life <= 0 && !shuajingyuan)
		{
			shuajingyuan = true;
			wupin.GetComponent<wupin>().open(this.gameObject.transform, 0.05f);
            jingyuan.GetComponent<jinghua_open>().target = gameObject.GetComponent<XnCaozuo>().target.gameObject;
            jingyuan.GetComponent<jinghua_open>().open();
			guai.chouhen = 0;
			if (shuaguai)
			{
				shuaguai.SetActive(true);
			}
		}
	}
	void hit1()
	{
		
		GetComponent<Animation>().Play("beiji01");
		// For the first 0.2 s the clip plays at 1.3 times normal speed while facing nan1, then at
		// 0.7 times 1.3, which is 0.91.
		if (GetComponent<Animation>()["beiji01"].time < 0.2f)
		{
			gameObject.transform.LookAt(nan1.transform);
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);

			GetComponent<Animation>()["beiji01"].speed = 1 * zhuangtai.shijianzanting*1.3f;

		}
		else
		{
			GetComponent<Animation>()["beiji01"].speed = 0.7f * zhuangtai.shijianzanting*1.3f;
		}
		GetComponent<XnAnimation>().movey = -Time.deltaTime * 5;
		// Pushes back only in the first 0.3 s. With z 6, a 0.02 s step and shijianzanting 1, movez
		// is -0.02 × 6 × 3.6 = -0.432 per step.
		if (GetComponent<Animation>()["beiji01"].time > 0.0f && GetComponent<Animation>()["beiji01"].time < 0.3f)
		{
			
			GetComponent<XnAnimation>().movez = -Time.deltaTime * z * 1.2f*3*zhuangtai.shijianzanting;
		}
		else
		{
			
			GetComponent<XnAnimation>().movez = 0;
		}
		// With a 1.0 s clip and ccyanchi 0, the reaction ends after 0.9 s and returns state to
		// hit0.
		if (GetComponent<Animation>()["beiji01"].time > GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
		{
			
			
			state = Hero_Hit.hit0;
			GetComponent<XnAnimation>().state = XnAnimation.Hero_State.idle;
		}
		
	}

	void hitdazhao()
    {
		GetComponent<Animation>().Play("beiji01");
		// This speed comes from dazhaosudu alone, not scaled by shijianzanting. movey is 0 here,
		// so there is no downward pull during this reaction.
		GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
		if (GetComponent<Animation>()["beiji01"].time < 0.2f)
		{
			gameObject.transform.LookAt(nan1.transform);
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);

			
		}
		GetComponent<XnAnimation>().movey = 0;
		GetComponent<XnAnimation>().movez = -Time.deltaTime * 0.1f*3;
	
		if (GetComponent<Animation>()["beiji01"].time > GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
		{
			
			dazhaosudu = 1;
			state = Hero_Hit.hit0;
			GetComponent<XnAnimation>().state = XnAnimation.Hero_State.idle;
		}
	}

	void hit2()
	{
		// Same shape as hit1, using the beiji02 clip.
		GetComponent<Animation>().Play("beiji02");
		if (GetComponent<Animation>()["beiji02"].time < 0.2f)
		{
			gameObject.transform.LookAt(nan1.transform);
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
			GetComponent<Animation>()["beiji02"].speed = 1 * zhuangtai.shijianzanting*1.3f;

		}
		else
		{
			GetComponent<Animation>()["beiji02"].speed = 0.7f * zhuangtai.shijianzanting*1.3f;
		}
		GetComponent<XnAnimation>().movey = -Time.deltaTime * 5;
		if (GetComponent<Animation>()["beiji02"].time > 0f && GetComponent<Animation>()["beiji02"].time < 0.3f)
		{
			
			GetComponent<XnAnimation>().movez = -Time.deltaTime * z * 1.2f * 3 * zhuangtai.shijianzanting;
		}
		else
		{
			
			GetComponent<XnAnimation>().movez = 0;
		}
	
		if (GetComponent<Animation>()["beiji02"].time > GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			GetComponent<XnAnimation>().state = XnAnimation.Hero_State.idle;
		}
	}

	void hit3()
	{
		GetComponent<Animation>().Play("beiji03");
		GetComponent<Animation>()["beiji03"].speed = 1f;
		if (GetComponent<Animation>()["beiji03"].time < 0.2f)
		{
			gameObject.transform.LookAt(nan1.transform);
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
			GetComponent<Animation>()["beiji03"].speed = 1 * zhuangtai.shijianzanting*1.3f;

		}
		else
		{
			GetComponent<Animation>()["beiji03"].speed = 0.7f * zhuangtai.shijianzanting*1.3f;
		}
		GetComponent<XnAnimation>().movey = -Time.deltaTime * 5;
		// Uses a longer 0.35 s push window and a factor of 3 instead of 3.6.
		if (GetComponent<Animation>()["beiji03"].time > 0f && GetComponent<Animation>()["beiji03"].time < 0.35f)
		{
			
			GetComponent<XnAnimation>().movez = -Time.deltaTime * z * 1 * 3 * zhuangtai.shijianzanting;
		}
		else
		{
			
			GetComponent<XnAnimation>().movez = 0;
		}

		if (GetComponent<Animation>()["beiji03"].time > GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			GetComponent<XnAnimation>().state = XnAnimation.Hero_State.idle;
		}
	}

	void hit10()
	{
		GetComponent<Animation>().Play("beiji10");
		if (GetComponent<Animation>()["beiji10"].time < 0.2f)
		{
			gameObject.transform.LookAt(nan1.transform);
			gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
			GetComponent<Animation>()["beiji10"].speed = 1 * zhuangtai.shijianzanting;

		}
		else if (GetComponent<Animation>()["beiji10"].time > 0.6f)
		{
			// Between 0.2 s and 0.6 s the speed follows XnAnimation.suijiqishen; after 0.6 s it
			// runs 10% faster.
			GetComponent<Animation>()["beiji10"].speed = GetComponent<XnAnimation>().suijiqishen * 1.1f * zhuangtai.shijianzanting;
		}
		else
		{
			GetComponent<Animation>()["beiji10"].speed = GetComponent<XnAnimation>().suijiqishen * zhuangtai.shijianzanting;
		}
		GetComponent<XnAnimation>().movey = -Time.deltaTime * 5;
		// Push window is 0.55 s with a factor of 3: z 6 at a 0.02 s step gives -0.36 per step.
		if (GetComponent<Animation>()["beiji10"].time > 0.0f && GetComponent<Animation>()["beiji10"].time < 0.55f)
		{
			
			GetComponent<XnAnimation>().movez = -Time.deltaTime * z * 3 * zhuangtai.shijianzanting;
		}
		else
		{
			
			GetComponent<XnAnimation>().movez = 0;
		}
	
		if (GetComponent<Animation>()["beiji10"].time > GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			GetComponent<XnAnimation>().state = XnAnimation.Hero_State.idle;
		}
	}

	void hitfukong()
	{
		GetComponent<Animation>().Play("beiji_tiao");
		if (GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
		{
			// Turning goes through XnAnimation.zhuan instead of the LookAt used by the ground
			// reactions.
			GetComponent<XnAnimation>().zhuan();
		}
		GetComponent<XnAnimation>().movey = -Time.deltaTime * 5;

		// This is a launch in phases. With z 6, y 1 and a 0.02 s step, the first 0.05 s gives
		// movez -1.68 and movey 1.221 per step. Lift then shrinks, stops from 0.15 to 0.22 s with
		// the clip slowed to 0.1554 speed, and turns into a fall. A time exactly on a boundary,
		// such as 0.05, falls through to the final falling branch.
		if (GetComponent<Animation>()["beiji_tiao"].time > 0 && GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
		{
			GetComponent<XnAnimation>().movez = -Time.deltaTime * 3.5f * z * 4;
			GetComponent<XnAnimation>().movey = Time.deltaTime * 18.5f * y * 3.3f;
			GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
		}
		else if (GetComponent<Animation>()["beiji_tiao"].time > 0.05f && GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
		{
			GetComponent<XnAnimation>().movez = -Time.deltaTime * 2.5f * z * 4;
			GetComponent<XnAnimation>().movey = Time.deltaTime * 13.5f * y * 3.3f;
			GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;

		}
		else if (GetComponent<Animation>()["beiji_tiao"].time > 0.1f && GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
		{
			GetComponent<XnAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
			GetComponent<XnAnimation>().movey = Time.deltaTime * 10.5f * y * 3f;
			GetComponent<Animation>()["beiji_tiao"].speed = 0.777f * 0.8f;
		}
		else if (GetComponent<Animation>()["beiji_tiao"].time > 0.15f && GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
		{
			GetComponent<XnAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
			GetComponent<XnAnimation>().movey = 0;
			GetComponent<Animation>()["beiji_tiao"].speed = 0.777f * 0.2f;

		}
		else if (GetComponent<Animation>()["beiji_tiao"].time > 0.22f && GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
		{
			GetComponent<XnAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
			GetComponent<XnAnimation>().movey = -Time.deltaTime * 1 * y * 3f;
			GetComponent<Animation>()["beiji_tiao"].speed = 0.777f * 0.2f;


		}
		else
		{
			GetComponent<XnAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
			GetComponent<XnAnimation>().movey = -Time.deltaTime * 3 * y * 3f;
			GetComponent<Animation>()["beiji_tiao"].speed = 0.777f * 0.2f;
		}



		// state is left as hitfukong. Switching XnAnimation to jumpdaiji is what stops
		// AttackUpdate from calling this routine again.
		if (GetComponent<Animation>()["beiji_tiao"].time > GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
		{
			GetComponent<XnAnimation>().movez = 0;
			GetComponent<XnAnimation>().movey = 0;
			GetComponent<XnAnimation>().state = XnAnimation.Hero_State.jumpdaiji;
		}
	}

	void hit6()
	{
		GetComponent<Animation>().Play("beiji06");
		GetComponent<Animation>()["beiji06"].speed = 1f ;
		if (GetComponent<Animation>()["beiji06"].time < 0.2f)
		{
			GetComponent<XnAnimation>().zhuan();
		}
		
		// Pushes only in the first 0.1 s: z 6 at a 0.02 s step gives movez -0.288 and movey -0.06
		// with y 1.
		if (GetComponent<Animation>()["beiji06"].time > 0 && GetComponent<Animation>()["beiji06"].time < 0.1f)
		{
			GetComponent<XnAnimation>().movey = -Time.deltaTime * y * 3;
			GetComponent<XnAnimation>().movez = -Time.deltaTime * z * 0.8f*3;
		}
		else
		{
			GetComponent<XnAnimation>().movey = 0;
			GetComponent<XnAnimation>().movez = 0;
		}
		if (GetComponent<Animation>()["beiji06"].time > GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			GetComponent<XnAnimation>().state = XnAnimation.Hero_State.jumpdaiji;
		}
	}

	void hit7()
	{
		// Same shape as hit6, using the beiji07 clip.
		GetComponent<Animation>().Play("beiji07");
		GetComponent<Animation>()["beiji07"].speed =1f;
		if (GetComponent<Animation>()["beiji07"].time < 0.2f)
		{
			GetComponent<XnAnimation>().zhuan();
		}
		if (GetComponent<Animation>()["beiji07"].time > 0 && GetComponent<Animation>()["beiji07"].time < 0.1f)
		{
			GetComponent<XnAnimation>().movey = -Time.deltaTime * y*3;
			GetComponent<XnAnimation>().movez = -Time.deltaTime * z * 0.8f *3;
		}
		else
		{
			GetComponent<XnAnimation>().movey = 0;
			GetComponent<XnAnimation>().movez = 0;
		}
		if (GetComponent<Animation>()["beiji07"].time > GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			GetComponent<XnAnimation>().state = XnAnimation.Hero_State.jumpdaiji;
		}
	}

	void hitxiapi()
	{
		GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
		GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
		if (GetComponent<Animation>()["beijidaiji"].time < 0.2f)
		{
			GetComponent<XnAnimation>().zhuan();
		}

		// When airborne, the body drops fast at 58 units per second. On touching ground, it shakes
		// the camera and spawns the effects. It then chains into hitfukong with y 0.2, so the
		// bounce lift at a 0.02 s step is 0.02 × 18.5 × 0.2 × 3.3 = 0.2442.
		if (GetComponent<CharacterController>().isGrounded)
		{
    
			y = 0.2f;
			z = 1.8f;
			GetComponent<XnAnimation>().movey = 0;
			// This movez is a flat 1.8, not scaled by deltaTime, for the landing frame; hitfukong
			// overwrites it on the next step.
			GetComponent<XnAnimation>().movez = 1.8f;
			
			Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 7);
			dajitexiao(texiao2, 0, 0, -5, 1.5f);
			dajitexiao(xueji1, 86, 135, 55, 3.5f);
			dajitexiao(xueji2, 178, 135, 55, 3.5f);
			state = Hero_Hit.hitfukong;
        }
		else
		{
			GetComponent<XnAnimation>().movey = -Time.deltaTime * 58;
		}
	}
	#endregion
}
