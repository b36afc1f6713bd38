/*
 * Drives a character's hit-reaction and death handling from its life values. Start fills missing
 * references, sets life from zhonglei and zhuangtai.hard, and adds shake components. Each Update
 * checks life thresholds to switch ShadanCaozuo.jieduan, enter the die state, toggle pomutexiao,
 * spawn the yanshizhadan effect once under the spine bone, and place a bar position above the
 * head. Each FixedUpdate, AttackUpdate runs the routine for the current state while
 * ShadanAnimation.state is hit; the routine plays a clip, scales its speed by
 * zhuangtai.shijianzanting, writes movey and movez, and returns to hit0 and idle near the clip's
 * end. The state is shared with ShadanAnimation.state and static zhuangtai and fps values.
 */
using UnityEngine;

public partial class ShadanHit : MonoBehaviour {

	public Transform nv2zhua_target;


	/// <summary>
	/// Read by AttackUpdate only while ShadanAnimation.state is hit; each hit routine puts it back
	/// to hit0 once its clip is close to ending, and Update forces it to die when life reaches
	/// zero.
	/// </summary>
	public ShadanHit.Hero_Hit state;

	/// <summary>
	/// Multiplier for the backward movez push in hit1, hit2, hit3 and hit10; it is private and is
	/// not written in this file.
	/// </summary>
	private float z;
	private float y = 1f;
	public int qtesuiji;
	/// <summary>
	/// For zhonglei 11, Update sets this to life divided by 9, 10 or 11 by difficulty, matching the
	/// 900, 1000 or 1100 given in Start, so full life reads 100: at hard 3, life 450 gives 45.
	/// </summary>
	public float lifexuetiao;
	public float lifexuetiaoyanchi;//血条的预备血量
	public bool jiaoxue;

	public GameObject xiangjitarget;

	public GameObject qteanniu;
	public GameObject pomutexiao;


	public GameObject zhujueyingzi;

	public GameObject yanshizhadan_jianqi;

	/// <summary>
	/// Screen position in GUI space, with y counted from the top, refreshed by Update only while
	/// xuetiao_show is positive.
	/// </summary>
	public Vector2 zb;
	/// <summary>
	/// Countdown in seconds that Update lowers by Time.deltaTime every frame; while it is above
	/// zero and ShadanCaozuo.dis is under 18, zb is recomputed.
	/// </summary>
	public float xuetiao_show;
	private GUIStyle cccc = new GUIStyle();
	private  bool chufa;

	private bool shuajingyuan;


	private bool laguai ;
	private float dazhaosudu = 1f;
	public GameObject shoujiyinxiao;
	/// <summary>
	/// Each tm/mintime/tmpd triple is a one-way timer: FixedUpdate adds to tm until it passes
	/// mintime, then latches tmpd true and stops adding.
	/// </summary>
	float mintime = 0.3f;
	float tm  = 0;
	bool tmpd = false;
	
	float mintime2 = 0.3f;
	float tm2 = 0;
	bool tmpd2 = false;

	float mintime3 = 0.3f;
	float tm3 = 0;
	bool tmpd3 = false;
	float mintime4 = 0.3f;
	float tm4 = 0;
	bool tmpd4 = false;
	float mintime_nv2dingshen = 0.3f;
	float tm_nv2dingshen = 0;
	bool tmpd_nv2dingshen = false;

	public bool qianhoupd;
	private float luodilianzhao = 0.35f;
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
    /// Zero or below sends the object into the die state in Update; life_host at zero or below
    /// destroys the object instead.
    /// </summary>
    public float life = 100;
    public float life_host = 100f;
    public float life_dunpai = 200f;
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
    public GameObject shuaguai;//刷怪物脚本
    Quaternion cc;
    /// <summary>
    /// Order matters here: life must take its zhonglei or difficulty value before life_powu copies
    /// it.
    /// </summary>
    void Start () {

        
        if (xiangjitarget == null)
        {
            xiangjitarget = GameObject.Find("target");
        }

        if (xueji3 == null)
        {
            xueji3 = GameObject.Find("xueji1");
        }
       
        // Adds Obj_shake only when none is found, so the object never ends up with two.
        if ( GetComponent<Obj_shake>())
		{
		}
		else
		{
			gameObject.AddComponent<Obj_shake>();
		}

		if (this.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
		{
			// For zhonglei 10, Obj_shake1 goes on the grandparent of each ShadanEffect foot
			// target, not on the targets themselves.
			this.gameObject.GetComponent<ShadanEffect>().zuojiao_target.transform.parent.parent.gameObject.AddComponent<Obj_shake1>();
			this.gameObject.GetComponent<ShadanEffect>().youjiao_target.transform.parent.parent.gameObject.AddComponent<Obj_shake1>();

		}
	
		state = Hero_Hit.hit0; //主角状态 待机 受击 攻击
		if (this.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
		{
			// Update uses 3000, three fifths of this value, as the line between jieduan 1 and 2.
			life = 5000f;
		}

		if (this.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
		{
			// Difficulties pair up as 1–2, 3–4 and 5–6; any other hard value keeps the life
			// already set on the component.
			if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
			{
				life = 900f;

            }else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
			{
				life = 1000f;

            }else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
			{
				life = 1100f;

            }
		}
		life_powu = life * 1f;
		max_powu = 2;


        if (texiao3 == null)
        {
            // Loaded from Resources only when the inspector left it empty.
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;

        }
        // The int overload of Random.Range excludes its upper bound, so this gives 0 to 9.
        qtesuiji = Random.Range(0, 10);
    }
	void Update () {

        if (this.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
        {
            if(zhuangtai.hard==1|| zhuangtai.hard == 2)
            {
                lifexuetiao = life * 1f / 9f;

            }else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                lifexuetiao = life * 1f / 10f;
            }
            else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
            {
                lifexuetiao = life * 1f / 11f;


            }

            }

        // Sets ShadanAnimation.state to hit together with die because AttackUpdate only dispatches
        // while the animation state is hit; otherwise die() would never run.
        if (life <= 0)
		{
			gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.hit;
			gameObject.GetComponent<ShadanHit>().state = ShadanHit.Hero_Hit.die;
			gameObject.GetComponent<HeadLookController>().enabled=false;
		}

		if (this.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
		{
			// Life above 3000 forces jieduan 1. Dropping below 3000 while at 1 moves to jieduan 2
			// and starts a 12 s xuruotime exactly once, since jieduan is then 2. Example: 3200
			// gives 1; a hit to 2900 gives 2 and 12 s; a later hit to 2500 changes nothing.
			// Exactly 3000 triggers neither branch.
			if (life > 3000)
			{
				this.gameObject.GetComponent<ShadanCaozuo>().jieduan = 1;

			}

			if ((life < 3000 && this.gameObject.GetComponent<ShadanCaozuo>().jieduan == 1))
			{
				this.gameObject.GetComponent<ShadanCaozuo>().jieduan = 2;
				this.gameObject.GetComponent<ShadanCaozuo>().xuruotime = 12f;

			}
			if (life <= 0)
			{
				gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.hit;
				gameObject.GetComponent<ShadanHit>().state = ShadanHit.Hero_Hit.die;
				gameObject.GetComponent<HeadLookController>().enabled=false;
			}

		}


		// pomutexiao shows only while xuruotime is positive and the animation is in xuruo; if
		// nan1's qibosspd is true in that case, the effect keeps whatever active state it already
		// had.
		if (this.gameObject.GetComponent<ShadanCaozuo>().xuruotime > 0 && this.gameObject.GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.xuruo)
		{
			if (!nan1.GetComponent<PersonAnimation_nan1>().qibosspd)
			{
				if (pomutexiao)
				{
					pomutexiao.SetActive(true);
				}

			}

		}
		else
		{
			if(pomutexiao)
            {
                pomutexiao.SetActive(false);
			}

		}

		// Destroy is deferred to the end of the frame, so the rest of this Update still runs once.
		if (life_host <= 0)
		{
            Destroy(this.gameObject);
		}


		// Spawns the effect once, when the spine bone exists and no effect is held. A destroyed
		// effect compares equal to null in Unity, so it would be spawned again on the next frame.
		if (yanshizhadan_jianqi == null && this.gameObject.GetComponent<ShadanCaozuo>().Bip01_Spine1 != null)
		{
			GameObject temp = Resources.Load("texiao/yanshizhadan") as GameObject;
			Vector3 tv3 = this.transform.rotation.eulerAngles;
			// Copies this object's rotation into the reused cc field so the effect starts with the
			// same facing before it is re-parented.
			cc.eulerAngles = tv3;
			GameObject yzzd = Instantiate(temp, transform.position + new Vector3(0f, 0f, 0f), cc);
			yzzd.transform.parent = this.gameObject.GetComponent<ShadanCaozuo>().Bip01_Spine1.parent;
			// Once parented to the spine's parent, the fixed local offset and the zero local
			// rotation replace the spawn pose.
			yzzd.transform.localPosition = new Vector3(-0.0800056f, 1.12f, -0.05f);
			yzzd.transform.localEulerAngles = new Vector3(0f, 0f, 0);
			yanshizhadan_jianqi = yzzd;
		}
		//显示血条
		xuetiao_show -= Time.deltaTime;
		if (xuetiao_show > 0 && (GetComponent<ShadanCaozuo>().dis<18))
		{
			// WorldToScreenPoint measures y from the bottom, while GUI measures from the top; on a
			// 1080-pixel screen a point at y 300 becomes 780.
			zb = Camera.main.WorldToScreenPoint(this.gameObject.transform.position + new Vector3(0, 3.66f, 0f));
			zb = new Vector2(zb.x, Screen.height - zb.y)  ;
			
		}

    }



	void OnGUI()
	{
    

    }


	/// <summary>
	/// Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so the hit routines and
	/// timers advance per physics step rather than per frame.
	/// </summary>
	void FixedUpdate()
	{
		AttackUpdate();


		if (tm > mintime)
		{
			// With a 0.02 s fixed step, tm first passes 0.3 after 16 steps (0.32 s), and tmpd
			// latches from then on.
			tmpd = true; ;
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


	/// <summary>
	/// 受击动作更新 动画
	/// </summary>
	void AttackUpdate()
	{


		// Only states that have a case do anything; hit0 and unlisted states leave movement and
		// clips untouched.
		if (gameObject.GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.hit)
		{

			switch (state)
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
                case Hero_Hit.die:
					die();
					break;
			}
		}

	}


	/// <summary>
	/// Plays die every step. The first 0.2 s turns the character to face nan1 at speed 0.8. Past
	/// 4.85 s the speed is 0, which holds the last pose. In between, the speed is 0.7 for zhonglei
	/// 10 and 1 for zhonglei 11; other kinds keep the last speed set. Every speed is scaled by
	/// zhuangtai.shijianzanting.
	/// </summary>
	void die()
	{
			GetComponent<Animation>().Play("die");
			if (GetComponent<Animation>()["die"].time < 0.2f)
			{
				 gameObject.transform.LookAt(nan1.transform);
				 // LookAt can tilt the transform; keeping only the y angle keeps the body upright.
				 gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0);
				GetComponent<Animation>()["die"].speed = 0.8f * zhuangtai.shijianzanting * 1f;
			}
			else if (GetComponent<Animation>()["die"].time > 4.85f)
			{
				GetComponent<Animation>()["die"].speed = 0f * zhuangtai.shijianzanting * 1f;
			}
			else if (this.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
			{
				GetComponent<Animation>()["die"].speed = 0.7f * zhuangtai.shijianzanting * 1f;
			}

			else if(this.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
			{
				GetComponent<Animation>()["die"].speed = 1f * zhuangtai.shijianzanting * 1f;
			}

			// Keeps a steady downward movey and cancels forward or backward motion for as long as
			// the clip runs.
			GetComponent<ShadanAnimation>().movey = -Time.deltaTime * 5f;
			GetComponent<ShadanAnimation>().movez = 0f;

			// shuajingyuan latches, so this block runs only once per object, 4.1 s into the clip.
			if (GetComponent<Animation>()["die"].time > 4.1f && life <= 0 && shuajingyuan == false)
			{
				zhujueyingzi.SetActive(false);


				shuajingyuan = true;
				if (this.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
				{


                    // Only zhonglei 10 opens wupin and jingyuan; jingyuan gets ShadanCaozuo.target
                    // as its target before open is called.
                    wupin.GetComponent<wupin>().open(this.gameObject.transform, 0.05f);
                    jingyuan.GetComponent<jinghua_open>().target = this.gameObject.GetComponent<ShadanCaozuo>().target.gameObject;
					jingyuan.GetComponent<jinghua_open>().open();
				}

				// Sets the shared guai.chouhen value back to zero, and turns shuaguai on when one
				// is assigned.
				guai.chouhen = 0;
				if(this.shuaguai)
                {
					this.shuaguai.SetActive(true);

				}

			}
		}

	#region hit 受击动作

	/// <summary>
	/// For zhonglei 10 the clip depends on fjwuqi: 1, 2, 4 or 5 plays the qing variant, 3 plays the
	/// plain clip, and any other value plays nothing. The clip ends once time passes length minus
	/// 0.1 minus fps.ccyanchi; with length 1.0 and ccyanchi 0.05 that is 0.85 s. Then state goes to
	/// hit0 and the animation to idle.
	/// </summary>
	void hit1()
	{

		if (this.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
		{
			if (zhuangtai.fjwuqi == 1 || zhuangtai.fjwuqi == 2 || zhuangtai.fjwuqi == 4 || zhuangtai.fjwuqi == 5)
			{
				GetComponent<Animation>().Play("beiji01qing");
				if (GetComponent<Animation>()["beiji01qing"].time < 0.2f)
				{
					// Clears pitch and roll during the first 0.2 s, keeping only the yaw, then
					// plays the rest of the clip at 0.7 speed.
					gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0);
					GetComponent<Animation>()["beiji01qing"].speed = 1f * zhuangtai.shijianzanting * 1f;
				}
				else
				{
					GetComponent<Animation>()["beiji01qing"].speed = 0.7f * zhuangtai.shijianzanting * 1f;
				}

				GetComponent<ShadanAnimation>().movey = -Time.deltaTime * 5f;
				GetComponent<ShadanAnimation>().movez = 0;
				if (GetComponent<Animation>()["beiji01qing"].time > GetComponent<Animation>()["beiji01qing"].length - 0.1f - fps.ccyanchi)
				{
					state = Hero_Hit.hit0;
					GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
				}

			}
			else if (zhuangtai.fjwuqi == 3)
			{
				GetComponent<Animation>().Play("beiji01");
				if (GetComponent<Animation>()["beiji01"].time < 0.2f)
				{
					gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0);
					GetComponent<Animation>()["beiji01"].speed = 1f * zhuangtai.shijianzanting * 1f;
				}
				else
				{
					GetComponent<Animation>()["beiji01"].speed = 0.7f * zhuangtai.shijianzanting * 1f;
				}

				GetComponent<ShadanAnimation>().movey = -Time.deltaTime * 5f;
				GetComponent<ShadanAnimation>().movez = 0;
				if (GetComponent<Animation>()["beiji01"].time > GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
				{
					state = Hero_Hit.hit0;
					GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
				}

			}

		}
		else if (this.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
		{
			// Unlike zhonglei 10, this kind turns to face nan1 during the first 0.2 s and plays
			// that part at 0.8 of the pause-scaled speed.
			GetComponent<Animation>().Play("beiji01qing");
			if (GetComponent<Animation>()["beiji01qing"].time < 0.2f)
			{
			    
                gameObject.transform.LookAt(nan1.transform);
				gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0);
				GetComponent<Animation>()["beiji01qing"].speed = 1f * zhuangtai.shijianzanting * 0.8f;
			}
			else
			{
				GetComponent<Animation>()["beiji01qing"].speed = 0.7f * zhuangtai.shijianzanting * 1f;
			}

            GetComponent<ShadanAnimation>().movey = -Time.deltaTime * 5f;
			// Pushes backward only during the first 0.3 s: with z 1, a 0.02 step and
			// shijianzanting 1, movez is −0.02 × 1.44 = −0.0288 per step.
			if (GetComponent<Animation>()["beiji01qing"].time > 0 && GetComponent<Animation>()["beiji01qing"].time < 0.3f)
			{
				GetComponent<ShadanAnimation>().movez = -Time.deltaTime * z * 1.2f * 3 * 0.4f * zhuangtai.shijianzanting;
			}
			else
			{
				GetComponent<ShadanAnimation>().movez = 0;
			}
			if (GetComponent<Animation>()["beiji01qing"].time > GetComponent<Animation>()["beiji01qing"].length - 0.1f - fps.ccyanchi)
			{
				state = Hero_Hit.hit0;
				GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
			}

		}


	}
	/// <summary>
	/// Speed is dazhaosudu, which starts at 1 and is not scaled by shijianzanting. movey is zero,
	/// and movez is a small constant −0.3 × deltaTime push for the whole clip.
	/// </summary>
	void hitdazhao()
	{

			GetComponent<Animation>().Play("beiji01");
			GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
			if (GetComponent<Animation>()["beiji01"].time < 0.2f)
			{
			gameObject.transform.LookAt(nan1.transform);
			gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0);


		}
			GetComponent<ShadanAnimation>().movey = 0;
			GetComponent<ShadanAnimation>().movez = -Time.deltaTime * 0.1f * 3f;
			if (GetComponent<Animation>()["beiji01"].time > GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
			{
				state = Hero_Hit.hit0;
				GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
			}

	

	}



	/// <summary>
	/// Same selection, timing and end rule as hit1, using the beiji02 clips.
	/// </summary>
	void hit2()
	{
		if (this.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
		{
			if (zhuangtai.fjwuqi == 1 || zhuangtai.fjwuqi == 2 || zhuangtai.fjwuqi == 4 || zhuangtai.fjwuqi == 5)
			{
				GetComponent<Animation>().Play("beiji02qing");
				if (GetComponent<Animation>()["beiji02qing"].time < 0.2f)
				{
					gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0);
					GetComponent<Animation>()["beiji02qing"].speed = 1f * zhuangtai.shijianzanting * 1f;
				}
				else
				{
					GetComponent<Animation>()["beiji02qing"].speed = 0.7f * zhuangtai.shijianzanting * 1f;
				}

				GetComponent<ShadanAnimation>().movey = -Time.deltaTime * 5f;
				GetComponent<ShadanAnimation>().movez = 0;
				if (GetComponent<Animation>()["beiji02qing"].time > GetComponent<Animation>()["beiji02qing"].length - 0.1f - fps.ccyanchi)
				{
					state = Hero_Hit.hit0;
					GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
				}
			}
			else if (zhuangtai.fjwuqi == 3)
			{
				GetComponent<Animation>().Play("beiji02");
				if (GetComponent<Animation>()["beiji02"].time < 0.2f)
				{
					gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0);
					GetComponent<Animation>()["beiji02"].speed = 1f * zhuangtai.shijianzanting * 1f;
				}
				else
				{
					GetComponent<Animation>()["beiji02"].speed = 0.7f * zhuangtai.shijianzanting * 1f;
				}

				GetComponent<ShadanAnimation>().movey = -Time.deltaTime * 5f;
				GetComponent<ShadanAnimation>().movez = 0;
				if (GetComponent<Animation>()["beiji02"].time > GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
				{
					state = Hero_Hit.hit0;
					GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
				}
			}

		}
		else if (this.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
		{
			GetComponent<Animation>().Play("beiji02qing");
			if (GetComponent<Animation>()["beiji02qing"].time < 0.2f)
			{

                gameObject.transform.LookAt(nan1.transform);
				gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0);
				GetComponent<Animation>()["beiji02qing"].speed = 1f * zhuangtai.shijianzanting * 0.8f;
			}
			else
			{
				GetComponent<Animation>()["beiji02qing"].speed = 0.7f * zhuangtai.shijianzanting * 1f;
			}

			GetComponent<ShadanAnimation>().movey = -Time.deltaTime * 5f;
			if (GetComponent<Animation>()["beiji02qing"].time > 0 && GetComponent<Animation>()["beiji02qing"].time < 0.3f)
			{
				GetComponent<ShadanAnimation>().movez = -Time.deltaTime * z * 1.2f * 3 * 0.4f * zhuangtai.shijianzanting;
			}
			else
			{
				GetComponent<ShadanAnimation>().movez = 0;
			}
			if (GetComponent<Animation>()["beiji02qing"].time > GetComponent<Animation>()["beiji02qing"].length - 0.1f - fps.ccyanchi)
			{
				state = Hero_Hit.hit0;
				GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
			}

		}


	}



	/// <summary>
	/// Same structure as hit1 with the beiji03 clips. The speed of 1 set first is overwritten in
	/// the same step by one of the branches below.
	/// </summary>
	void hit3()
	{
		if (this.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
	{
			if (zhuangtai.fjwuqi == 1 || zhuangtai.fjwuqi == 2 || zhuangtai.fjwuqi == 4 || zhuangtai.fjwuqi == 5)
			{
				GetComponent<Animation>().Play("beiji03qing");
				GetComponent<Animation>()["beiji03qing"].speed = 1;
				if (GetComponent<Animation>()["beiji03qing"].time < 0.2f)
				{
					gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0);
					GetComponent<Animation>()["beiji03qing"].speed = 1f * zhuangtai.shijianzanting * 1f;
				}
				else
				{
					GetComponent<Animation>()["beiji03qing"].speed = 0.7f * zhuangtai.shijianzanting * 1f;
				}

				GetComponent<ShadanAnimation>().movey = -Time.deltaTime * 5f;
				GetComponent<ShadanAnimation>().movez = 0;
				if (GetComponent<Animation>()["beiji03qing"].time > GetComponent<Animation>()["beiji03qing"].length - 0.1f - fps.ccyanchi)
				{
					state = Hero_Hit.hit0;
					GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
				}

			}
			else if (zhuangtai.fjwuqi == 3)
			{
				GetComponent<Animation>().Play("beiji03");
				GetComponent<Animation>()["beiji03"].speed = 1;
				if (GetComponent<Animation>()["beiji03"].time < 0.2f)
				{
					gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0);
					GetComponent<Animation>()["beiji03"].speed = 1f * zhuangtai.shijianzanting * 1f;
				}
				else
				{
					GetComponent<Animation>()["beiji03"].speed = 0.7f * zhuangtai.shijianzanting * 1f;
				}

				GetComponent<ShadanAnimation>().movey = -Time.deltaTime * 5f;
				GetComponent<ShadanAnimation>().movez = 0;
				if (GetComponent<Animation>()["beiji03"].time > GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
				{
					state = Hero_Hit.hit0;
					GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
				}
			}
		}
		else if (this.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
		{
			GetComponent<Animation>().Play("beiji03qing");
			GetComponent<Animation>()["beiji03qing"].speed = 1;
			if (GetComponent<Animation>()["beiji03qing"].time < 0.2f)
			{

                gameObject.transform.LookAt(nan1.transform);
				gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0);
				GetComponent<Animation>()["beiji03qing"].speed = 1f * zhuangtai.shijianzanting * 0.8f;
			}
			else
			{
				GetComponent<Animation>()["beiji03qing"].speed = 0.7f * zhuangtai.shijianzanting * 1f;
			}

			GetComponent<ShadanAnimation>().movey = -Time.deltaTime * 5f;
			// The push window here is 0.35 s and the factor is 1 × 3 × 0.4 = 1.2, slightly weaker
			// than the 1.44 used in hit1 and hit2.
			if (GetComponent<Animation>()["beiji03qing"].time > 0 && GetComponent<Animation>()["beiji03qing"].time < 0.35f)
			{
				GetComponent<ShadanAnimation>().movez = -Time.deltaTime * z * 1f * 3 * 0.4f * zhuangtai.shijianzanting;
			}
			else
			{
				GetComponent<ShadanAnimation>().movez = 0;
			}
			if (GetComponent<Animation>()["beiji03qing"].time > GetComponent<Animation>()["beiji03qing"].length - 0.1f - fps.ccyanchi)
			{
				state = Hero_Hit.hit0;
				GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
			}
		}


	}



	/// <summary>
	/// Turns to face nan1 and plays at shijianzanting speed for the first 0.2 s. After that, both
	/// remaining branches give suijiqishen times shijianzanting.
	/// </summary>
	void hit10()
	{

			GetComponent<Animation>().Play("beiji10");
			if (GetComponent<Animation>()["beiji10"].time < 0.2f)
			{
            gameObject.transform.LookAt(nan1.transform);
            gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0);
				GetComponent<Animation>()["beiji10"].speed = 1f * zhuangtai.shijianzanting;
			}
			else if (GetComponent<Animation>()["beiji10"].time > 0.6f)
			{
				GetComponent<Animation>()["beiji10"].speed = this.GetComponent<ShadanAnimation>().suijiqishen * 1f * zhuangtai.shijianzanting ;
			}
			else
			{
				GetComponent<Animation>()["beiji10"].speed = 1f * this.GetComponent<ShadanAnimation>().suijiqishen * zhuangtai.shijianzanting;
			}

			GetComponent<ShadanAnimation>().movey = -Time.deltaTime * 5f;
			// During the first 0.55 s the push factor is 3 × 0.7 = 2.1 for zhonglei 10 and 3 × 0.5
			// = 1.5 for zhonglei 11; any other kind keeps its previous movez.
			if (GetComponent<Animation>()["beiji10"].time > 0 && GetComponent<Animation>()["beiji10"].time < 0.55f)
			{
				if (this.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
				{
					GetComponent<ShadanAnimation>().movez = -Time.deltaTime * z * 3f * 0.7f * zhuangtai.shijianzanting;

				}
				else if (this.gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
				{
					GetComponent<ShadanAnimation>().movez = -Time.deltaTime * z * 3f *0.5f * zhuangtai.shijianzanting;

				}

			}
			else
			{
				GetComponent<ShadanAnimation>().movez = 0;
			}
			// Uses the same end rule as the other hit routines, returning to hit0 and idle.
			if (GetComponent<Animation>()["beiji10"].time > GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi)
			{
				state = Hero_Hit.hit0;
				GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
			}


	}
	#endregion
}
