/*
 * Decides how one object reacts when colliders belonging to four characters (nan1, nan2, nv1, nv2)
 * touch it. OnTriggerEnter matches the touching collider's name and that character's current
 * attack state. It then subtracts from life, sets the knockback factors y and z, and starts a
 * reaction through one of the Houzihit methods. Those methods put ShitouAnimation into its hit
 * state and set this class's state field. Every physics step, FixedUpdate calls AttackUpdate,
 * which plays the matching clip and writes movey and movez into ShitouAnimation until the clip
 * nears its end. FixedUpdate also runs five cooldown timers that limit how often each character
 * can hit, and handles nv2's grab moves. siwangpanding runs after every trigger and after nv2's
 * grab damage, and at zero life it spawns effects, grants rewards and destroys the object.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class ShitouHit : MonoBehaviour {

    /// <summary>
    /// Reaction currently being played. hit0 is the resting value, and AttackUpdate's switch has no
    /// case for it. Every other value has one method of the same name that drives a clip and the
    /// movement written into ShitouAnimation.
    /// </summary>
    public enum Hero_Hit
	{
		hit0,
		hit1,
		hit2,
        hit3,
        hit10,
        hitfukong,
        hit6,
        hit7,
        hitxiapi,
        hitdazhao
    }
		
    /// <summary>
    /// Point toward which nv2 itself is pulled, by the Lerp in FixedUpdate, during the first 0.2 s
    /// of its kongzhongcaita and dimianshangti clips.
    /// </summary>
    public Transform nv2zhua_target;
    /// <summary>
    /// Written by the Houzihit methods and by hitxiapi. Most reaction methods set it back to hit0
    /// when their clip ends. AttackUpdate reads it only while ShitouAnimation's own state is hit.
    /// </summary>
    public Hero_Hit state;
	/// <summary>
	/// z scales every reaction's movez, so larger values push harder and negative values push the
	/// opposite way. Each hit branch sets it just before its Houzihit call, and it keeps its value
	/// until the next hit writes it.
	/// </summary>
	private	float z;
	/// <summary>
	/// Vertical factor, read only by hitfukong, hit6 and hit7. It starts at 1, so a hitfukong
	/// reaction that runs before any hit has set y still rises. z starts at 0.
	/// </summary>
	private	float y = 1;
	/// <summary>
	/// Filled in Start by looking up the scene object named gongjimubiao. GameObject.Find returns
	/// null when nothing has that name, and reading .transform then throws.
	/// </summary>
	private	Transform target_ren;

	/// <summary>
	/// Object whose MouseLookcc.person decides, in Update, which character's target_guai is
	/// compared against this object.
	/// </summary>
	public GameObject xiangjitarget;

    /// <summary>
    /// Latch for nv2's grab moves in FixedUpdate. It is set when a one-shot damage window fires and
    /// cleared once the grab clip runs past that window, so each pass through the window deals
    /// damage once.
    /// </summary>
    bool chufa;
    bool laguai;

    /// <summary>
    /// Playback speed of beiji01 during hitdazhao. Nothing in this class changes it from 1.
    /// </summary>
    private float dazhaosudu = 1;

    /// <summary>
    /// Object carrying a shouji_muisc component, whose shoujiyinxiao method is called on most hits
    /// that apply full damage.
    /// </summary>
    public GameObject shoujiyinxiao;

    /// <summary>
    /// Cooldown shared by nan1's weapon and jianqi1. FixedUpdate adds time to tm until it passes
    /// mintime and then raises tmpd. A hit counts only while tmpd is true, and it resets tm to 0.
    /// The branch that fires also rewrites mintime, which sets the length of the cooldown it just
    /// started.
    /// </summary>
    private float mintime = 0.3f;
    private float tm;
    private bool tmpd;

    /// <summary>
    /// Same cooldown pattern for nan2's weapon, kept separate so nan1 and nan2 can both land hits
    /// in the same moment.
    /// </summary>
    private float mintime2 = 0.3f;
    private float tm2;
    private bool tmpd2;

    /// <summary>
    /// Same cooldown pattern, shared by every nv1 projectile name and by qishou1cc(Clone). A fire
    /// hit and an ice hit therefore cannot both count inside one cooldown.
    /// </summary>
    private float mintime3 = 0.3f;
    private float tm3;
    private bool tmpd3;

    /// <summary>
    /// Same cooldown pattern for nv2's hits. FixedUpdate's grab code also sets mintime4 to 0.3 when
    /// its damage window fires.
    /// </summary>
    private float mintime4 = 0.3f;
    private float tm4;
    private bool tmpd4;

    /// <summary>
    /// Cooldown used only by jian_dingshen contacts, so those contacts never consume tmpd4 and do
    /// not block nv2's other hits.
    /// </summary>
    private float mintime_nv2dingshen = 0.3f;
    private float tm_nv2dingshen;
    private bool tmpd_nv2dingshen;

    public bool qianhoupd;

    private float luodilianzhao = 0.35f;

    /// <summary>
    /// Effect spawned when a hit arrives while ShitouAnimation is in its attack state. In that case
    /// the reaction, combo count and score are skipped, though damage already applied stays
    /// applied.
    /// </summary>
    public GameObject fangyu;
    /// <summary>
    /// Hit effects passed to dajitexiao. Start fills texiao3 from Resources when the inspector left
    /// it empty.
    /// </summary>
    public GameObject texiao1;
    public GameObject texiao2;
    public GameObject texiao3;
    /// <summary>
    /// Element-specific hit effects: gongtexiao for nv2's projectiles, huotexiao for nv1's fire
    /// hits and bingtexiao for nv1's ice hits.
    /// </summary>
    public GameObject gongtexiao;
    public GameObject huotexiao;
    public GameObject bingtexiao;

    /// <summary>
    /// xueji1 and xueji2 are spawned through dajitexiao. dajitexiao drops them when zhuangtai.red
    /// is false and their prefab name is on its list. xueji3 is never spawned; only its xueji1
    /// component's chuxue method is called, with this object as the argument.
    /// </summary>
    public GameObject xueji1;
    public GameObject xueji2;
    public GameObject xueji3;

    /// <summary>
    /// Death effects chosen by siwangpanding: siwang when the CharacterController is grounded,
    /// siwangkong when it is not.
    /// </summary>
    public GameObject siwang;
	public GameObject siwangkong;
    public static float life_h1 = 10000;
    public static float life_h2 = 10000;
    public static float life_h3 = 10000;

	/// <summary>
	/// Single rotation reused for every dajitexiao spawn. Only its eulerAngles are written before
	/// each Instantiate, and Quaternion is a struct, so each call receives its own copy.
	/// </summary>
	Quaternion cc = new Quaternion();

    /// <summary>
    /// Hit points. Start replaces 100 with 400, 550 or 600 for zhuangtai.hard 1, 2 or 3, and
    /// siwangpanding runs the death sequence at or below 0. Any value above 9999 makes
    /// OnTriggerEnter ignore every collider.
    /// </summary>
    public float life = 100;

    /// <summary>
    /// Object carrying both a lianjicc component, which receives the addpingjia_* calls, and a
    /// wupin component, whose open is called on death.
    /// </summary>
    public GameObject wupin;

    /// <summary>
    /// The four characters this class reacts to. Each one is checked through its own
    /// PersonAttack_*, PersonAnimation_* and caozuo_* components. With its caozuo component
    /// disabled, a character's hits do only token damage in most branches.
    /// </summary>
    public Transform nan1;
    public Transform nan2;
    public Transform nv1;
    public Transform nv2;

    /// <summary>
    /// Objects switched on one after another by nv2's jian, dazhao1_qy and dazhao2 hits. jiannum
    /// steps through them and wraps from 11 back to 0, so the array needs at least 12 entries.
    /// jiannum is static, so every ShitouHit shares the same position in the cycle.
    /// </summary>
    public GameObject[] jian;
    public static int jiannum;

    /// <summary>
    /// Activated together with its children when a jian_huali2(Clone) hit lands. A collider named
    /// jian_dingshen has its own branch in OnTriggerEnter, with its own cooldown.
    /// </summary>
    public GameObject jian_dingshen;

    /// <summary>
    /// When true, siwangpanding adds 12 to the zhuangtai life of every character whose caozuo
    /// component is enabled at the moment of death.
    /// </summary>
    public bool mimipd;

    /// <summary>
    /// Object carrying jinghua_open. On death it is given ShitouCaozuo's target and opened.
    /// </summary>
    public GameObject jingyuan;

    // Use this for initialization
    void Start () {
        // Starts with no reaction, so AttackUpdate's switch does nothing until some Houzihit
        // method is called.
        state = Hero_Hit.hit0;
        target_ren = GameObject.Find("gongjimubiao").transform;
        // Difficulty sets the starting life, and any hard value other than 1, 2 or 3 keeps the
        // field's 100. Example: hard 2 gives 550, so a 35-damage hit leaves 515.
        if (zhuangtai.hard == 1)life = 400;
        else if(zhuangtai.hard == 2)life = 550;
        else if(zhuangtai.hard == 3)life = 600;
        // Falls back to a prefab in a Resources folder when no effect was assigned. Resources.Load
        // returns null for a missing path, and dajitexiao would then fail when it reads
        // texiao.name.
        if (texiao3 == null)
        {
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
        }
    }
	// Update is called once per frame
	void Update () {
        // Anything below y = -250 is destroyed. Destroy only takes effect at the end of the frame,
        // so the rest of this Update still runs on the object.
        if(gameObject.transform.position.y < -250)
        {
            Destroy(gameObject);
        }
		// Enables this object's xuetiao_shitouguai only when the character held by
		// MouseLookcc.person is targeting it. Each character keeps target_guai on a different
		// component type, hence four branches. When person is none of the four, the component
		// keeps its last setting.
		if(xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv2)
		{
			if(gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
			{
				gameObject.GetComponent<xuetiao_shitouguai> ().enabled = true;
			}
			else
			{
				gameObject.GetComponent<xuetiao_shitouguai> ().enabled = false;
			}
		}
		else if(xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan2)
		{
			if(gameObject.transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
			{
				gameObject.GetComponent<xuetiao_shitouguai> ().enabled = true;
			}
			else
			{
				gameObject.GetComponent<xuetiao_shitouguai> ().enabled = false;
			}
		}
		else if(xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan1)
		{
			if(gameObject.transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
			{
				gameObject.GetComponent<xuetiao_shitouguai> ().enabled = true;
			}
			else
			{
				gameObject.GetComponent<xuetiao_shitouguai> ().enabled = false;
			}
		}
		else if(xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv1)
		{
			if(gameObject.transform == nv1.GetComponent<PersonAnimation_nv1>().target_guai)
			{
				gameObject.GetComponent<xuetiao_shitouguai> ().enabled = true;
			}
			else
			{
				gameObject.GetComponent<xuetiao_shitouguai> ().enabled = false;
			}
		}
    }
    /// <summary>
    /// Reaction movement runs first, then the cooldown timers, then nv2's grab handling. A reaction
    /// started by the grab code at the bottom is therefore first played by AttackUpdate on the next
    /// physics step.
    /// </summary>
    void FixedUpdate()
    {
        AttackUpdate();
        // Each timer grows by the step's delta (the fixed step inside FixedUpdate) until it
        // exceeds its limit. Then its flag is raised and the timer stops growing until a hit
        // resets it to 0. Example: mintime 0.3 with a 0.02 s step needs about 15 to 16 adds. The
        // flag is raised on the step after the crossing, because the comparison runs before the
        // add.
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

        // jian_dingshen's timer follows the same rule. A limit of 0.15 s with a 0.02 s step lets a
        // contact count about every 9 steps.
        if (tm_nv2dingshen > mintime_nv2dingshen)
        {
            tmpd_nv2dingshen = true;
        }
        else
        {
            tm_nv2dingshen += Time.deltaTime;
        }




        // Grab handling runs only while targeting holds in both directions: ShitouCaozuo.target is
        // nv2, and nv2's target_guai is this transform.
        if (gameObject.GetComponent<ShitouCaozuo>().target == nv2 && nv2.GetComponent<PersonAnimation_nv2>().target_guai == gameObject.transform)
        {
			// While nv2 is in shengzi_genjin and its laguai clip is past 0.02 s, the object is put
			// into hit1 with no knockback on every step. beiji01 is then pinned at 0.02 s and
			// slowed to 0.1. This overrides the 0.15 start that Houzihit1 sets and the 0.7 speed
			// that hit1 sets on the next step, so the pose stays near the start of the clip.
			if (nv2.GetComponent<PersonAttack_nv2> ().state == PersonAttack_nv2.Hero_Attack.shengzi_genjin && 
				nv2.gameObject.GetComponent<Animation>()["laguai"].time>0.02f)
            {
                z = 0;
                y = 0;
                Houzihit1();
                gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
            }
			else if (nv2.GetComponent<PersonAttack_nv2> ().state == PersonAttack_nv2.Hero_Attack.dmshangtiao1)
            {
				// During the first 0.2 s of kongzhongcaita, nv2 itself is pulled toward
				// nv2zhua_target. With a 0.02 s step the Lerp factor is 0.2, so each step closes a
				// fifth of the remaining gap.
				if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.2f)
                {
                    nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10);
                }
				else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.6f)
                {
                    y = 0;
                    z = 1;
                    Houzihit1();
                    gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                    gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                }
				else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.6f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.8f && !chufa)
				{	
					chufa = true;
					mintime4 = 0.3f;
					// z = -3.5 turns hit3's movez positive, so this hit pushes the object the
					// opposite way from most hits. y = 2.3 is stored for any later reaction that
					// reads y. mintime4 is shortened at the same time.
					y = 2.3f;
					z = -3.5f;
					// Damage is a base 20, plus a bonus from zhuangtai.pingjia (3 → 2.5, 4 → 5, 5
					// → 10, 6 → 17.5, 7 → 25, any other value nothing), plus half of
					// gongjiadd_nv2, plus the full buff_gongjiadd while either nv2 buff timer is
					// positive. Example: pingjia 5, gongjiadd_nv2 12 and no buff gives 20 + 10 + 6
					// = 36.
					life -= 20;
                    if (zhuangtai.pingjia == 3)
                    {
                        life -= 2.5f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        life -= 5;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        life -= 10;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        life -= 17.5f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        life -= 25;
                    }
					life -= zhuangtai.gongjiadd_nv2 * 0.5f;

					if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
					{
						life -= zhuangtai.buff_gongjiadd;
					}
					zhuangtai.nuqi_nv2 += 5;

					Houzihit3();
                    dajitexiao(texiao2, 0, 0, 88, 2.5f);
                    // Setting layuan to true goes together with a layuanfx value on notable hits
                    // in every branch. lianjicc.lianji is incremented with lianjidjs set to 1 each
                    // time, and the camera shake uses this object as its first argument.
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 86, 135, 55, 2.5f);
                    dajitexiao(xueji2, 178, 135, 55, 2.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject,2, 6);
					wupin.GetComponent<lianjicc>().addpingjia_nv2(2, "xiapi_nv2");
					// The death check must be called here directly, because this damage happens in
					// FixedUpdate, outside OnTriggerEnter's finally block.
					siwangpanding();
				}
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.8f)
                {

					// Once kongzhongcaita passes 0.8 s the latch is cleared, so the next run of
					// the clip can deal damage again.
					chufa = false;
				}
            }
			else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao2)
            {
				// For dimianshangti, the pull and the pinned hit1 share the first 0.2 s, and the
				// one-shot damage window is 0.2 to 0.4 s.
				if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.2f)
                {
                    nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10);
                    y = 0;
                    z = 1;
                    Houzihit1();
                    gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                    gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                }
				else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.4f && !chufa)				
				{	
					chufa = true;
					mintime4 = 0.3f;
					// Here y = 1 and z = 3.5 give a lift with an ordinary push, unlike
					// dmshangtiao1's negative z. The damage formula below is identical to
					// dmshangtiao1's.
					y = 1f;
					z = 3.5f;
					life -= 20;
					if (zhuangtai.pingjia == 3)
					{
						life -= 2.5f;
					}
					else if (zhuangtai.pingjia == 4)
					{
						life -= 5;
					}
					else if (zhuangtai.pingjia == 5)
					{
						life -= 10;
					}
					else if (zhuangtai.pingjia == 6)
					{
						life -= 17.5f;
					}
					else if (zhuangtai.pingjia == 7)
					{
						life -= 25;
					}

					life -= zhuangtai.gongjiadd_nv2 * 0.5f;

					if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
					{
						life -= zhuangtai.buff_gongjiadd;
					}
					zhuangtai.nuqi_nv2 +=5;

					Houzihit3();
					dajitexiao(texiao2, 0, 0, 88, 2.5f);
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1;
					dajitexiao(xueji1, 86, 135, 55, 2.5f);
					dajitexiao(xueji2, 178, 135, 55, 2.5f);
					// A lighter shake (1.5) than dmshangtiao1's 2, and a different score label
					// passed to addpingjia_nv2.
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f, 6);
					wupin.GetComponent<lianjicc>().addpingjia_nv2(2, "shangtiao_nv2");
					siwangpanding();
				}
                else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.4f)
                {
					// chufa is shared by both grab moves, so it is cleared by whichever clip is
					// running once that clip passes its window.
					chufa = false;
				}
            }
        }

    }
    /// <summary>
    /// Drives the chosen reaction only while ShitouAnimation reports the hit state. Each reaction
    /// method ends by switching ShitouAnimation to idle or jumpdaiji, which stops further dispatch
    /// until the next Houzihit call.
    /// </summary>
    void AttackUpdate()
	{
		
		if(gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.hit)
		{
			// hitxiapi can rewrite state to hitfukong from inside this switch, and the new
			// reaction then runs from the next step.
			switch (state)
			{
			case Hero_Hit.hit1:
				
				hit1 ();
				break;
			case Hero_Hit.hit2:
				
                hit2 ();
                break;
			case Hero_Hit.hit3:
			   
                hit3 ();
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

            }
        }
        // CursorHit follows nv2's targeting only. It is enabled when nv2 targets this object,
        // disabled when nv2 targets another, and left unchanged when nv2 has no target.
        if (nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
        {
            if (nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai == gameObject.transform)
            {
                GetComponent<CursorHit>().enabled = true;
            }
            else
            {
                GetComponent<CursorHit>().enabled = false;
            }
        }


	}
	/// <summary>
	/// Plays beiji01 at 0.7 speed and calls ShitouAnimation.zhuan while the clip is under 0.2 s.
	/// movey is a constant downward -5 × delta, and movez is backward only between 0 and 0.3 s.
	/// Houzihit1 starts the clip at 0.15, so zhuan runs for only about 0.05 s of clip time. Example
	/// with z = 1.5 and a 0.02 s step: movez is -0.02 × 1.5 × 3.8 = -0.114 per step.
	/// </summary>
	void hit1()
    {

        gameObject.GetComponent<Animation>().Play("beiji01");
        gameObject.GetComponent<Animation>()["beiji01"].speed = 0.7f;
        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            GetComponent<ShitouAnimation>().zhuan();
        }
        GetComponent<ShitouAnimation>().movey = -Time.deltaTime * 5;
		if(gameObject.GetComponent<Animation>()["beiji01"].time > 0 && gameObject.GetComponent<Animation>()["beiji01"].time < 0.3f)
		{
            GetComponent<ShitouAnimation>().movez = -Time.deltaTime * z * 3.8f;
		}
		else
		{
			GetComponent<ShitouAnimation>().movez = 0;
		}

		// The reaction ends 0.1 s plus fps.ccyanchi before the clip's length. For a 1.2 s clip
		// with ccyanchi 0.05, that is once clip time passes 1.05 s. state returns to hit0 and
		// ShitouAnimation to idle.
		if (gameObject.GetComponent<Animation>()["beiji01"].time > 
			gameObject.GetComponent<Animation>()["beiji01"].length-0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.idle;
		}
    }
    /// <summary>
    /// Same clip as hit1, played at dazhaosudu speed with no vertical movement and a fixed tiny
    /// backward drift. The z set by the hit is not read here.
    /// </summary>
    void hitdazhao()
    {

        gameObject.GetComponent<Animation>().Play("beiji01");
        gameObject.GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            GetComponent<ShitouAnimation>().zhuan();
        }
        GetComponent<ShitouAnimation>().movey = 0;
        GetComponent<ShitouAnimation>().movez = -Time.deltaTime * 0.1f;

        if (gameObject.GetComponent<Animation>()["beiji01"].time >
            gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Same structure and timing as hit1, using beiji02. Houzihit2 starts this clip at 0.15 s as
    /// well.
    /// </summary>
    void hit2()
    {
        gameObject.GetComponent<Animation>().Play("beiji02");
        gameObject.GetComponent<Animation>()["beiji02"].speed = 0.7f;
        if (gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            GetComponent<ShitouAnimation>().zhuan();
        }
        GetComponent<ShitouAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["beiji02"].time > 0 && gameObject.GetComponent<Animation>()["beiji02"].time < 0.3f)
        {
            GetComponent<ShitouAnimation>().movez = -Time.deltaTime * z * 3.8f;
        }
        else
        {
            GetComponent<ShitouAnimation>().movez = 0;
        }

        if (gameObject.GetComponent<Animation>()["beiji02"].time >
            gameObject.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Same as hit1 using beiji03, with a slightly longer push window (up to 0.35 s). Houzihit3
    /// only rewinds this clip when hit3 is already running.
    /// </summary>
    void hit3()
    {
        gameObject.GetComponent<Animation>().Play("beiji03");
        gameObject.GetComponent<Animation>()["beiji03"].speed = 0.7f;
        if (gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            GetComponent<ShitouAnimation>().zhuan();
        }
        GetComponent<ShitouAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["beiji03"].time > 0 && gameObject.GetComponent<Animation>()["beiji03"].time < 0.35f)
        {
            GetComponent<ShitouAnimation>().movez = -Time.deltaTime * z * 3.8f;
        }
        else
        {
            GetComponent<ShitouAnimation>().movez = 0;
        }

        if (gameObject.GetComponent<Animation>()["beiji03"].time >
            gameObject.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.idle;
        }
    }


    /// <summary>
    /// Plays beiji10 at speed 1 for its first 0.2 s, then at ShitouAnimation.suijiqishen. z pushes
    /// in two phases: factor 2 until 0.55 s, then factor 0.8 until 1.85 s. Example with z = 6 and a
    /// 0.02 s step: -0.24 per step in the first phase, then -0.096.
    /// </summary>
    void hit10()
    {
        gameObject.GetComponent<Animation>().Play("beiji10");
        if (gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
        {
            GetComponent<ShitouAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["beiji10"].speed = 1;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji10"].speed = gameObject.GetComponent<ShitouAnimation>().suijiqishen;
        }
        GetComponent<ShitouAnimation>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["beiji10"].time > 0 && gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
        {
            GetComponent<ShitouAnimation>().movez = -Time.deltaTime * z * 2;
        }
        else if (gameObject.GetComponent<Animation>()["beiji10"].time > 0.55f && gameObject.GetComponent<Animation>()["beiji10"].time < 1.85f)
        {
            GetComponent<ShitouAnimation>().movez = -Time.deltaTime * z * 0.8f;
        }
        else
        {
            GetComponent<ShitouAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji10"].time >
            gameObject.GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Launches the object in an arc. movey is positive and falls through time bands (18.5, 13.5,
    /// 10.5, 5.5 and 2 times y, then 0, then -1 times y), while the clip slows from speed 1 to 0.2
    /// around the top. Example with y = 1 and a 0.02 s step: +0.37 per step at first, +0.04 in the
    /// fifth band.
    /// </summary>
    void hitfukong()
    {
        gameObject.GetComponent<Animation>().Play("beiji_tiao");
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
        {
            GetComponent<ShitouAnimation>().zhuan();
        }
        GetComponent<ShitouAnimation>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0 && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            GetComponent<ShitouAnimation>().movez = -Time.deltaTime * 2.5f*z;
            GetComponent<ShitouAnimation>().movey = Time.deltaTime * 18.5f * y;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            GetComponent<ShitouAnimation>().movez = -Time.deltaTime * 2.5f * z;
            GetComponent<ShitouAnimation>().movey = Time.deltaTime * 13.5f * y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            GetComponent<ShitouAnimation>().movez = -Time.deltaTime * 2.5f * z;
            GetComponent<ShitouAnimation>().movey = Time.deltaTime  * 10.5f * y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.8f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.18f)
        {
            GetComponent<ShitouAnimation>().movez = -Time.deltaTime * 2.5f * z;
            GetComponent<ShitouAnimation>().movey = Time.deltaTime * 5.5f * y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.5f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.18f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            GetComponent<ShitouAnimation>().movez = -Time.deltaTime * 2.5f * z;
            GetComponent<ShitouAnimation>().movey = Time.deltaTime * 2 * y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.4f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            // From 0.22 s the push drops to 1.5 × z and vertical movement stops, then turns
            // slightly downward.
            GetComponent<ShitouAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<ShitouAnimation>().movey = 0;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.3f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.28f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.35f)
        {
            GetComponent<ShitouAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<ShitouAnimation>().movey = -Time.deltaTime * 1f * y;
			gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.2f;
        }
        else
        {
            GetComponent<ShitouAnimation>().movez = 0;
            GetComponent<ShitouAnimation>().movey = 0;
        }
        // Near the clip's end the object moves to ShitouAnimation's jumpdaiji state while state
        // keeps the value hitfukong. That stored value is inert, because dispatch needs the hit
        // state, but it makes a later Houzihitfukong rewind beiji_tiao to 0.
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time >
            gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f  - fps.ccyanchi)
        {
            GetComponent<ShitouAnimation>().movez = 0;
            GetComponent<ShitouAnimation>().movey = 0;
            gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// Short pushback: movey from y and movez from z × 2.2, applied only in the first 0.1 s of
    /// beiji06. Afterwards both are zero, and the clip finishes into jumpdaiji with state back at
    /// hit0. Example with z = 1: -0.044 per 0.02 s step.
    /// </summary>
    void hit6()
    {

        gameObject.GetComponent<Animation>().Play("beiji06");
        gameObject.GetComponent<Animation>()["beiji06"].speed = 1f;
         if (gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            GetComponent<ShitouAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["beiji06"].time > 0 && gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            GetComponent<ShitouAnimation>().movey = -Time.deltaTime * y;
            GetComponent<ShitouAnimation>().movez = -Time.deltaTime * z *2.2f;
        }
        else
        {
            GetComponent<ShitouAnimation>().movey = 0;
            GetComponent<ShitouAnimation>().movez = 0;
        }

        if (gameObject.GetComponent<Animation>()["beiji06"].time >
            gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// Same as hit6, using beiji07.
    /// </summary>
    void hit7()
    {
        gameObject.GetComponent<Animation>().Play("beiji07");
        gameObject.GetComponent<Animation>()["beiji07"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            GetComponent<ShitouAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > 0 && gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            GetComponent<ShitouAnimation>().movey = -Time.deltaTime * y;
            GetComponent<ShitouAnimation>().movez = -Time.deltaTime * z * 2.2f;
        }
        else
        {
            GetComponent<ShitouAnimation>().movey = 0;
            GetComponent<ShitouAnimation>().movez = 0;
        }

        if (gameObject.GetComponent<Animation>()["beiji07"].time >
            gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f- fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// Drives the object down while it is airborne, at -58 × delta, which is -1.16 per 0.02 s step.
    /// On landing it zeroes movement, shakes the camera, spawns effects and switches state to
    /// hitfukong with y = 0.5 and z = 1, so the next step plays a small bounce.
    /// </summary>
    void hitxiapi()
    {
        // The speed is set before CrossFade so that the fade-in already runs at 0.1.
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        if (gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            GetComponent<ShitouAnimation>().zhuan();
        }

        if (GetComponent<CharacterController>().isGrounded)
        {
			y = 0.5f;
			z = 1f;
			GetComponent<ShitouAnimation>().movey = 0;
			GetComponent<ShitouAnimation>().movez = 0;
			Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 7);
            dajitexiao(texiao2, 0, 0, -5, 1.5f);
            dajitexiao(xueji1, 86, 135, 55, 3.5f);
            dajitexiao(xueji2, 178, 135, 55, 3.5f);
            state = Hero_Hit.hitfukong;
        }
        else
        {
            GetComponent<ShitouAnimation>().movey = -Time.deltaTime * 58;
        }
        


    }

    /// <summary>
    /// Houzihit1 and Houzihit2 set their clip to 0.15 s on every call, so repeated hits always
    /// restart the reaction part-way into the clip. AttackUpdate plays the reaction from the next
    /// physics step.
    /// </summary>
    public void Houzihit1()
    {

        gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["beiji01"].time = 0.15f;
        state = Hero_Hit.hit1;
    }
    public void Houzihit2()
    {
        gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["beiji02"].time = 0.15f;
        state = Hero_Hit.hit2;
    }
    /// <summary>
    /// Rewinds beiji03 only when hit3 is already running, so back-to-back hit3 hits restart the
    /// clip. Coming from another reaction, the clip time is left as the Animation component holds
    /// it. Houzihit10, Houzihitfukong, Houzihit6 and Houzihit7 follow the same rule for their
    /// clips.
    /// </summary>
    public void Houzihit3()
    {
        gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit3)
        {
            gameObject.GetComponent<Animation>()["beiji03"].time = 0;

        }
        state = Hero_Hit.hit3;
    }
    public void Houzihit10()
    {
        gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit10)
        {
            gameObject.GetComponent<Animation>()["beiji10"].time = 0;

        }
        state = Hero_Hit.hit10;
    }
    public void Houzihitfukong()
    {
        gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitfukong)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;

        }
        state = Hero_Hit.hitfukong;
    }
    public void Houzihit6()
    {
        gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit6)
        {
            gameObject.GetComponent<Animation>()["beiji06"].time = 0;

        }
        state = Hero_Hit.hit6;
    }
    public void Houzihit7()
    {
        gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit7)
        {
            gameObject.GetComponent<Animation>()["beiji07"].time = 0;

        }
        state = Hero_Hit.hit7;
    }
    public void Houzihitxiapi()
    {
        gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitxiapi)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;

        }
        state = Hero_Hit.hitxiapi;
    }
    /// <summary>
    /// Sets no clip time, so beiji01 continues from wherever the Animation component has it.
    /// </summary>
    public void Houzihitdazhao()
    {
        gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.hit;
        state = Hero_Hit.hitdazhao;
    }
    /// <summary>
    /// Matches the touching collider by its exact GameObject name, so spawned copies must keep the
    /// "(Clone)" suffix that some names expect. The per-character sections are separate if
    /// statements, while nv1's and nv2's sources each form an else-if chain. Almost every branch
    /// also requires that source's cooldown flag.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {

        // This return sits outside the try, so the finally block's death check is skipped too.
        if (life > 9999)
        {
            return;
        }
        // Every return inside the try, including the early returns of blocked hits, still runs
        // finally, so the death check sees all damage from this contact.
        try
        {


        // Touching any of these three names sets life to 0 without any cooldown. The finally block
        // then runs the death sequence.
        if (other.gameObject.name == "diaoluo_hei" || other.gameObject.name == "diaoluo_hei_nan1" || other.gameObject.name == "diao_bug")
        {
            life = 0;
        }


        // nan1 weapon hit. Damage is applied first, and only when caozuo_nan1 is enabled. When it
        // is disabled, every counted contact costs exactly 1 life.
        if (other.gameObject.name == "wuqi_nan1" && tmpd)
        {
			if (nan1.GetComponent<caozuo_nan1>().enabled)
			{
				// Damage is 15, plus the pingjia table, plus half of gongjiadd_nan1, plus half of
				// buff_gongjiadd while a nan1 buff timer runs. Example: pingjia 4, gongjiadd_nan1
				// 10 and an active buff with buff_gongjiadd 8 gives 15 + 5 + 5 + 4 = 29.
				life -= 15;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25;
                }
                life -= zhuangtai.gongjiadd_nan1 * 0.5f;
				shoujiyinxiao.GetComponent<shouji_muisc> ().shoujiyinxiao ();
				if (zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd * 0.5f;
				}
			}
			else
			{
				life--;
			}
           


			// The cooldown restarts before the attack branches. A hit that is blocked below
			// therefore still uses up the cooldown and keeps the damage already taken.
			tmpd = false;
            tm = 0;

			// dazhong is set only when nan1 is currently targeting this object.
			if (gameObject.transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
			{
				PersonAttack_nan1.dazhong = true;

			}
			// Cooldown used when nan1's state matches no branch below. Each matching branch
			// overwrites it.
			mintime = 0.2f;

			zhuangtai.nuqi_nan1 += 1;
			// One branch per PersonAttack_nan1 state sets the cooldown, the knockback factors and
			// the reaction. attack1 to attack3 show the usual shape: block check, reaction,
			// effect, then combo and score.
			if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack1)
			{
				mintime = 0.3f;
				z = 1.5f;
				// While ShitouAnimation is in its attack state, the hit is shown with the fangyu
				// effect. The method then returns before any reaction, combo count or score.
				if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
				{
					dajitexiao(fangyu, 0, 0, -5, 2);
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

					}
					return;
				}
				// Below hard 3 every hit starts a reaction. At hard 3 and above, a reaction starts
				// only when caozuo_nan1 is enabled.
				if (zhuangtai.hard < 3 )
				{
					Houzihit1();
				}
				else if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					Houzihit1();
				}
                dajitexiao(texiao1, 0, 0, -55, 1.5f);
				// Combo count, blood effects and score come only with caozuo_nan1 enabled.
				// Random.Range(0, 10) returns 0 to 9, so < 5 is an even chance.
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongji1_nan1");
				}
            }
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack2)
			{
				// attack2 differs only in a stronger push (z = 2.5), plays hit2 and spawns its
				// effect at another angle.
				mintime = 0.3f;
				z = 2.5f;
				if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
				{
					dajitexiao(fangyu, 0, 0, -5, 2);
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

					}
					return;
				}
				if (zhuangtai.hard < 3)
				{

					Houzihit2();
				}
				else if (nan1.GetComponent<caozuo_nan1>().enabled)
				{

					Houzihit2();
				}
                dajitexiao(texiao1, 0, 0, -10, 1.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0, 85, -5, 1.5f);
						dajitexiao(xueji2, 0, 95, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongji1_nan1");
				}
            }
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack3)
			{
				// attack3 adds a layuanfx of 1 and a 2/7 shake on top of the usual effects.
				mintime = 0.3f;
				z = 2f;
				if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
				{
					dajitexiao(fangyu, 0, 0, -5, 2);
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

					}
					return;
				}
				if (zhuangtai.hard < 3 )
				{

					Houzihit3();
				}
				else if (nan1.GetComponent<caozuo_nan1>().enabled)
				{

					Houzihit3();
				}
                dajitexiao(texiao1, 0, 0, 55, 1.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1f;

					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86, 135, 55, 1.5f);
						dajitexiao(xueji2, 178, 135, 55, 1.5f);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 7);
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongji1_nan1");
				}
            }
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack4)
			{
				// attack4 has four contact windows in putonggongji4's clip time. A contact between
				// them, for example at 0.45 s, only sets mintime to 0.2 and keeps the damage taken
				// above.
				mintime = 0.2f;
                if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.2f && nan1.GetComponent<Animation>()["putonggongji4"].time < 0.4f)
				{
					// A z of 0.01 keeps the object almost in place for the quick strikes of this
					// combo.
					z = 0.01f;
					if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
					{
						dajitexiao(fangyu, 0, 0, -5, 2);
						if (nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

						}
						return;
					}
					Houzihit1();
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1;
						MouseLookcc.layuan = true;
						// layuanfx here comes from the clip time of ShitouAnimation.target's
						// putonggongji4, negated. At 0.3 s it is -0.3.
						MouseLookcc.layuanfx = -gameObject.GetComponent<ShitouAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
						dajitexiao(texiao1, 0, 0, 25, 1.5f);
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
					}
				}
				else if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.5f && nan1.GetComponent<Animation>()["putonggongji4"].time < 0.7f)
				{
					z = 0.01f;
					if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
					{
						dajitexiao(fangyu, 0, 0, -5, 2);
						if (nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

						}
						return;
					}
					Houzihit2();
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1;
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -gameObject.GetComponent<ShitouAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
						dajitexiao(texiao1, 0, 0, -15, 1.5f);
						if (Random.Range(0, 10) < 5)
						{
							dajitexiao(xueji1, 0, 85, -5, 1.5f);
							dajitexiao(xueji2, 0, 95, 0, 1.5f);
						}
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
					}
				}
				else if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.8f && nan1.GetComponent<Animation>()["putonggongji4"].time < 1f)
				{
					z = 0.01f;
					if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
					{
						dajitexiao(fangyu, 0, 0, -5, 2);
						if (nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

						}
						return;
					}
					Houzihit1();
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1;
						MouseLookcc.layuan = true;
						// In the third window layuanfx doubles the clip time: at 0.9 s it is -1.8.
						MouseLookcc.layuanfx = -gameObject.GetComponent<ShitouAnimation>().target.GetComponent<Animation>()["putonggongji4"].time*2;
						dajitexiao(texiao1, 0, 0, 25, 1.5f);
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
					}
				}
				else if (nan1.GetComponent<Animation>()["putonggongji4"].time > 1.6f && nan1.GetComponent<Animation>()["putonggongji4"].time < 1.9f)
				{
					// The last window uses a longer 0.35 s cooldown and a strong push (z = 3) into
					// hit3.
					mintime = 0.35f;
					z = 3f;
					if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
					{
						dajitexiao(fangyu, 0, 0, -5, 2);
						if (nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

						}
						return;
					}
					Houzihit3();
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1;
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -gameObject.GetComponent<ShitouAnimation>().target.GetComponent<Animation>()["putonggongji4"].time*2;
						Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6);
						dajitexiao(texiao1, 0, 0, -35, 1.5f);
						if (Random.Range(0, 10) < 5)
						{
							dajitexiao(xueji1, 0, 85, -5, 1.5f);
							dajitexiao(xueji2, 0, 95, 0, 1.5f);
							// Time.timeScale is a global setting, so this slowdown affects the
							// whole game, not just this object.
							Time.timeScale = 0.8f;
						}
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
					}
				}
            }
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack5)
            {
				// attack5 has no block check. It starts hit10 with z = 6 below hard 3, or at any
				// difficulty when caozuo_nan1 is enabled. The extra 35 damage and 8 nuqi come only
				// with caozuo_nan1 enabled.
				mintime = 0.3f;
				z = 6f;
				if (zhuangtai.hard < 3 )
				{
				    Houzihit10();
				}
				else if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
				    Houzihit10();
				}
                dajitexiao(texiao1,0,0,-55,1.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -2f;
					dajitexiao(xueji1, 86, 135, 55, 1.5f);
					dajitexiao(xueji2, 178, 135, 55, 1.5f);
					Time.timeScale = 0.4f;
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 7);
					zhuangtai.nuqi_nan1 += 8;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3, "putonggongji5_nan1");
					life -= 35;
				}
            }
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali2)
            {

				// Defaults for dmhuali2. id chooses one of three reactions, and Random.Range(0, 3)
				// with int arguments returns 0, 1 or 2.
				z = 3.5f;
                y = 0.5f;
				int id = Random.Range(0, 3);

				mintime = 0.1f;
				// In the 1.55 to 1.8 s window of dimianhuali2, the object is lifted with no push
				// and its CharacterController radius is shrunk to a tiny value before the block
				// check and hit3.
				if (nan1.GetComponent<Animation>()["dimianhuali2"].time > 1.55f && nan1.GetComponent<Animation>()["dimianhuali2"].time < 1.8f)
				{
                    z = 0;
                    y = 0.4f;
					GetComponent<CharacterController>().radius = 0.00011f;
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
						Time.timeScale = 0.3f;
					}
					if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
					{
						dajitexiao(fangyu, 0, 0, -5, 2);
						if (nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

						}
						return;
					}
					Houzihit3();
				}
				else
				{
					// Outside the window a block check still applies, and id picks hit1, hit2 or
					// hit3 with equal odds.
					if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
					{
						dajitexiao(fangyu, 0, 0, -5, 2);
						if (nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

						}
						return;
					}
					if (id == 0)
					{

						Houzihit1();
					}
					else if (id == 1)
					{

						Houzihit2();
					}
					else if (id == 2)
					{

						Houzihit3();
					}
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					// layuanfx grows with clip time: at 1.6 s it is 3.2.
					MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["dimianhuali2"].time * 2;

					lianjicc.lianji++;
					lianjicc.lianjidjs = 1;
                    dajitexiao(texiao1, 0, 0, 5, 1.5f);
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0, 75, -5, 1.5f);
						dajitexiao(xueji2, 0, 85, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
				}

            }
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1)
            {
				// zhongjie1 has no block check. Outside its 0.25 to 0.5 s window it starts no
				// reaction at all, yet the effects, score and an extra 10 damage still apply when
				// caozuo_nan1 is enabled.
				z = 3.5f;
				y = 0.5f;
				int id = Random.Range(0, 3);

				mintime = 0.1f;
				if (nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.25f&&
					nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.5f)
				{
					z = 0;
					y = 0.01f;
					GetComponent<CharacterController>().radius = 0.00011f;
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
					}
				
					Houzihit3();
				}				
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time * 2;

					lianjicc.lianji++;
					lianjicc.lianjidjs = 1;
                    // Uses texiao3, the effect that Start may have loaded from Resources.
                    dajitexiao(texiao3, 0, 0, 5, 1.5f);
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0, 75, -5, 1.5f);
						dajitexiao(xueji2, 0, 85, 0, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
					life -= 10;
				}

            }
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali1)
			{
				// A small negative z makes hit1 or hit2 push slightly the opposite way. The two
				// reactions have equal odds.
				z = - 0.1f;
				mintime = 0.1f;
				if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
				{
					dajitexiao(fangyu, 0, 0, -5, 2);
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

					}
					return;
				}
				if (Random.Range(0, 10) < 5)
				{
					Houzihit1();
				}
				else
				{
					Houzihit2();
				}
				dajitexiao(texiao1, 0, 0, -55, 2.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					// layuanfx is the negated dimianhualijineng1 clip time.
					MouseLookcc.layuanfx = -nan1.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86, 135, 55, 2.5f);
						dajitexiao(xueji2, 178, 135, 55, 2.5f);
					}
				}

			}

			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishou1_2)
            {
                // qishou1_2 inside 1.4 to 1.6 s of dimianqishou1_2 always shows blood and plays
                // hit3, with no block check and no caozuo_nan1 test for those effects. Outside
                // that window a block check applies, and hit1 or hit2 is chosen evenly.
                y = 0;
                z = 3.5f;

				if (nan1.GetComponent<Animation>()["dimianqishou1_2"].time > 1.4f && 
					nan1.GetComponent<Animation>()["dimianqishou1_2"].time < 1.6f)
				{
					z = 3.5f;
					dajitexiao(xueji1, 86, 135, 55, 1.5f);
					dajitexiao(xueji2, 178, 135, 55, 1.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
					Houzihit3();

					mintime = 0.3f;
				}
				else
				{
					mintime = 0.3f;
					if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
					{
						dajitexiao(fangyu, 0, 0, -5, 2);
						if (nan1.GetComponent<caozuo_nan1>().enabled)
						{
							Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

						}
						return;
					}
					if (Random.Range(0, 10) < 5)
					{

						Houzihit1();
					}
					else
					{
	
						Houzihit2();
					}
				}
				// Random.Range(1, 350) with int arguments gives 1 to 349, used as the effect's z
				// rotation offset.
				dajitexiao(texiao1, 0, 0, Random.Range(1, 350), 1.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86, 135, 55, 1.5f);
						dajitexiao(xueji2, 178, 135, 55, 1.5f);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4);
					Time.timeScale = 0.8f;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "qishou_nan1");
				}
            }
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji)
			{
				// dmzhongji lifts with y = 1 and a small push into hit3, and shakes the camera at
				// 2.5/6 when caozuo_nan1 is enabled.
				mintime = 0.3f;
				y = 1;
				z = 0.5f;
				if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
				{
					dajitexiao(fangyu, 0, 0, -5, 2);
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

					}
					return;
				}
				Houzihit3();
				dajitexiao(texiao1, 0, 0, -95, 1.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1;
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6);
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3)
			{
				// dmzhongji3 cannot be blocked. It uses a long 0.6 s cooldown and z = 8 for hit10,
				// whose first phase then moves -0.32 per 0.02 s step.
				mintime = 0.6f;
				z = 8f;

				Houzihit10();
				dajitexiao(texiao1, 0, 0, 5, 1.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 1.5f;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 86, 135, 55, 1.5f);
						dajitexiao(xueji2, 178, 135, 55, 1.5f);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 9);
					zhuangtai.nuqi_nan1 += 9;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3, "zhongji_nan1");
					life -= 35;
				}

			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongshangtiao)
			{
				// kongshangtiao effects are spawned 5.5 units above the object, since dajitexiao's
				// last argument is the height offset.
				y = 1.5f;
				z = 1.5f;
				mintime = 0.1f;
				if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
				{
					dajitexiao(fangyu, 0, 0, -5, 2);
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

					}
					return;
				}
				Houzihit1();
				dajitexiao(texiao1, 0, 0,88, 5.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1;
					dajitexiao(xueji1, 86, 135, 55, 5.5f);
					dajitexiao(xueji2, 178, 135, 55, 5.5f);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 5);
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2;
					Time.timeScale = 0.8f;
					zhuangtai.nuqi_nan1 += 2;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(2, "shangtiaokong_nan1");
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack1)
			{
				mintime = 0.3f;
				z = 0.3f;
				// y = -2 is stored, but hit2, started below, does not read y. The value only
				// matters if a later reaction that reads y starts before another hit rewrites it.
				y = -2f;
				if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
				{
					dajitexiao(fangyu, 0, 0, -5, 2);
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

					}
					return;
				}
				Houzihit2();
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1;
					dajitexiao(texiao1, 0, 0, -5, 1.5f);
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongjikong_nan1");
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack2)
			{

				mintime = 0.3f;
				z = 0.3f;
				y = 0;
				if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
				{
					dajitexiao(fangyu, 0, 0, -5, 2);
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

					}
					return;
				}
				Houzihit1();
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1;
					dajitexiao(texiao1, 0, 0, -20, 1.5f);
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0, 85, -5, 1.5f);
						dajitexiao(xueji2, 0, 95, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongjikong_nan1");
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack3)
			{

				mintime = 0.3f;
				z = 0.3f;
				y = 0.5f;
				if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
				{
					dajitexiao(fangyu, 0, 0, -5, 2);
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

					}
					return;
				}
				Houzihit3();
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1;
					dajitexiao(texiao1, 0, 0, 35, 1.5f);
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0, 85, -5, 1.5f);
						dajitexiao(xueji2, 0, 95, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongjikong_nan1");
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali2)
			{
				// In 1.65 to 1.85 s of kongzhonghuali2, the object is lifted with no push, the
				// CharacterController is shrunk and hit3 is forced with no block check. Outside
				// that window it is hit2 or hit3 at even odds with z = 3, also without a block
				// check.
				z = 3;
				y = 0.5f;
				int id = Random.Range(0, 3);

				mintime = 0.1f;
				if (nan1.GetComponent<Animation>()["kongzhonghuali2"].time > 1.65f &&	nan1.GetComponent<Animation>()["kongzhonghuali2"].time < 1.85f)
				{
					y = 0.8f;
					z = 0;
					GetComponent<CharacterController>().radius = 0.00011f;
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
						Time.timeScale = 0.3f;
					}
					Houzihit3();
				}
				else
				{
					z = 3;
					if (Random.Range(0, 10) < 5)
					{

						Houzihit2();
					}
					else
					{

						Houzihit3();
					}
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["kongzhonghuali2"].time * 2;
                    dajitexiao(texiao1, 0, 0, 5, 1.5f);
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0, 75, -5, 1.5f);
						dajitexiao(xueji2, 0, 85, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2kong_nan1");
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1)
			{
				// Every contact of this move shrinks the CharacterController radius. qo is one
				// random angle, reused for the effect and both blood effects. Inside 0.2 to 0.6 s
				// a reaction happens only when caozuo_nan1 is enabled.
				z = 0;
				y = 0;
				int id = Random.Range(0, 3);
				int qo = Random.Range(0, 350);
				GetComponent<CharacterController>().radius = 0.00001f;
				if (nan1.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && 
					nan1.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
				{
					mintime = 0.1f;
					y = -8;
					z = 3;
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1;
						Houzihit3 ();
						dajitexiao(texiao1, 0, 0, -5, 1.5f);
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
				}
				else
				{
					// Outside that window the object is lifted (y = 2) with no push into hit1 or
					// hit2, without a block check.
					mintime = 0.1f;
					y = 2f;
					z = 0;
					if (Random.Range(0, 10) < 5)
					{

						Houzihit1();
					}
					else
					{

						Houzihit2();
					}
					if (nan1.GetComponent<caozuo_nan1>().enabled)
					{
						lianjicc.lianji++;
						lianjicc.lianjidjs = 1;
						MouseLookcc.layuan = true;
						MouseLookcc.layuanfx = -nan1.GetComponent<Animation>()["kongzhonghuali_1"].time;
						dajitexiao(texiao1, 0, 0, qo, 1.5f);
						if (Random.Range(0, 10) < 5)
						{
							dajitexiao(xueji1, 0, qo, -5, 1.5f);
							dajitexiao(xueji2, 0, qo, 0, 1.5f);
						}
						Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 5);
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "hualikong_nan1");
					}
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1_2)
			{
				// konghuali1_2 always plays hit3, with a small lift and no block check, and
				// shrinks the CharacterController radius after the reaction starts.
				y = 0.3f;
				z = 0;
				mintime = 0.3f;
				Houzihit3();
				GetComponent<CharacterController>().radius = 0.00001f;
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1;
					Time.timeScale = 0.4f;
					dajitexiao(texiao1, 0, 0, -5, 1.5f);
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
				}
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2)
			{
				// This branch restarts the cooldown again and sets PersonAttack_nan1.dazhong
				// unconditionally, not only when this object is nan1's target as at the top. It
				// adds 35 more damage when caozuo_nan1 is enabled.
				tmpd = false;
				tm = 0;
				PersonAttack_nan1.dazhong = true;
				mintime = 0.3f;
				if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 || nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
				{
					z = 0;
					Houzihit3();

				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1f;
					Time.timeScale = 0.5f;
					dajitexiao(texiao1, 0, 0, -5, 1.5f);
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3, "xiapi_nan1");
					life -= 35;
				}
			}
			else if (nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
			{
				tmpd = false;
				tm = 0;
				PersonAttack_nan1.dazhong = true;
				mintime = 0.3f;
				if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 ||nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
				{
					z = 0;
					Houzihit3();	
				}
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1f;
					dajitexiao(texiao1, 0, 0, -5, 1.5f);
					dajitexiao(xueji1, 0, 195, -5, 1.5f);
					dajitexiao(xueji2, 0, 185, 0, 1.5f);
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3, "xiapi_nan1");
					life -= 35;
				}
			}

			//大招


			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
			{	
				// Each contact during this move empties nuqi_nan1 and costs a fixed 2 life on top
				// of the damage at the top, whether or not caozuo_nan1 is enabled.
				zhuangtai.nuqi_nan1 = 0;
				mintime = 0.15f;
				z = 0;

				// Reactions follow dazhao3's clip time: hit1 before 1 s, a lifting hit3 at 1.25 to
				// 1.5 s, alternating hit1 and hit2 from 1.6 to 6 s, and hit10 at 6.5 to 6.7 s.
				// Contacts in the gaps start no reaction.
				if (nan1.GetComponent<Animation>()["dazhao3"].time < 1)
				{
					z = 1;
					Houzihit1();
				}
				else if (nan1.GetComponent<Animation>()["dazhao3"].time > 1.25f && nan1.GetComponent<Animation>()["dazhao3"].time < 1.5f)
				{
					z = 1.5f;
					y = 1;
					Houzihit3();
					Time.timeScale = 0.4f;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2f;
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 5);
				}
				else if (
					nan1.GetComponent<Animation>()["dazhao3"].time > 1.6f &&
					nan1.GetComponent<Animation>()["dazhao3"].time < 6)
				{
					z = 0.8f;
					y = -0.2f;
					if (Random.Range(0, 10) < 5)
					{

						Houzihit1();
					}
					else
					{

						Houzihit2();
					}
					MouseLookcc.layuan = true;
					// layuanfx shrinks as the clip advances: at 4 s it is -0.4.
					MouseLookcc.layuanfx = -nan1.GetComponent<Animation>()["dazhao3"].time * 0.1f;
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 5);
					// Two short stretches inside the long window slow time further, to 0.3.
					if ((nan1.GetComponent<Animation>()["dazhao3"].time > 3.3f &&
						nan1.GetComponent<Animation>()["dazhao3"].time < 3.8f) ||
						nan1.GetComponent<Animation>()["dazhao3"].time > 4.9f &&
						nan1.GetComponent<Animation>()["dazhao3"].time < 5.2f)
					{
						Time.timeScale = 0.3f;
					}
				}
				else if (
					nan1.GetComponent<Animation>()["dazhao3"].time > 6.5f &&
					nan1.GetComponent<Animation>()["dazhao3"].time < 6.7f)
				{
					z = 5.5f;
					Houzihit10();
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 8);
					Time.timeScale = 0.3f;
				}
                dajitexiao(texiao1, 0, 0, Random.Range(0, 180), 1.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1;

					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "dazhao_nan1");
				}
				life -= 2;
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi)
			{
				mintime = 0.1f;
				// z is the negative distance to nan1, so hit1's push is reversed and grows with
				// distance. Example: 5 units apart gives z = -5 and movez = +0.38 per 0.02 s step.
				z = -Vector3.Distance(nan1.transform.position, gameObject.transform.position) * 1;
				Houzihit1();
                dajitexiao(texiao1, 0, 0, -5, 1.5f);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = -1.5f;
					lianjicc.lianji++;
					lianjicc.lianjidjs = 1;
					if (Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1, 0, 195, -5, 1.5f);
						dajitexiao(xueji2, 0, 185, 0, 1.5f);
					}
					life -= 15;
				}
			}
		}

		// jianqi1 shares nan1's cooldown tmpd/tm, so a weapon hit and a jianqi1 hit cannot both
		// count inside one cooldown. Random.Range(0, 10) > 4 is an even chance.
		if (other.gameObject.name == "jianqi1" && tmpd)
		{
			if (nan1.GetComponent<caozuo_nan1>().enabled)
			{
				MouseLookcc.layuan = true;
				MouseLookcc.layuanfx = 1.5f;
				lianjicc.lianji++;
				lianjicc.lianjidjs = 1;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 8);
                dajitexiao(texiao1, 0, 0, -55, 3.5f);
				if (Random.Range(0, 10) > 4)
				{
					dajitexiao(xueji1, 86, 135, 55, 3.5f);
					dajitexiao(xueji2, 178, 135, 55, 3.5f);
				}
				// Damage is 10, plus the pingjia table, plus half of gongjiadd_nan1, plus half of
				// the buff. With caozuo_nan1 disabled a contact costs 1.
				life -= 10;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25;
                }
                life -= zhuangtai.gongjiadd_nan1 * 0.5f;

				if (zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd * 0.5f;
				}
				zhuangtai.nuqi_nan1++;
				wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "yuancheng_nan1");
				shoujiyinxiao.GetComponent<shouji_muisc> ().shoujiyinxiao ();
			}
			else
			{
				life--;
			}

			tmpd = false;
			tm = 0;
			// Unlike the weapon branch, dazhong is set here without checking that nan1 targets
			// this object.
			PersonAttack_nan1.dazhong = true;

			mintime = 0.3f;
			// Every jianqi1 hit that is not blocked plays hit3, with a small lift and z = 1.
			y = 0.5f;
			z = 1;
			if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
			{
				dajitexiao(fangyu, 0, 0, -5, 2);
				if (nan1.GetComponent<caozuo_nan1>().enabled)
				{
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

				}
				return;
			}
			Houzihit3();
            
        }

        // Same scheme as nan1's weapon, with its own cooldown. Damage is base 20, plus the pingjia
        // table, plus half of gongjiadd_nan2, plus the full buff_gongjiadd during nan2's buffs.
        // With caozuo_nan2 disabled a contact costs 1.
        if (other.gameObject.name == "wuqi_nan2" && tmpd2)
        {

            if (nan2.GetComponent<caozuo_nan2>().enabled)
            {
                life -= 20;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25;
                }
				life -= zhuangtai.gongjiadd_nan2 * 0.5f;
				if (zhuangtai.buff_gongjitime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				shoujiyinxiao.GetComponent<shouji_muisc> ().shoujiyinxiao ();

            }
            else
            {
                life--;
            }

            tmpd2 = false;
            tm2 = 0;

            if (gameObject.transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
            {
                PersonAttack_nan2.dazhong = true;

            }
            mintime2 = 0.2f;

            // nuqi_nan2 gains 1.5 on every counted contact, even when caozuo_nan2 is disabled or
            // the hit is then blocked.
            zhuangtai.nuqi_nan2 += 1.5f;
            if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack1)
            {
                mintime2 = 0.3f;
                z = 1.5f;
                if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0, 0, -5, 2);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

                    }
                    return;
                }
                if (zhuangtai.hard < 3 )
                {
                    Houzihit1();
                }
                else if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    Houzihit1();
                }
                dajitexiao(texiao1, 0, 0, 40, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "putonggongji1_nan2");
                }

            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack2)
            {
                mintime2 = 0.3f;
                z = 1.5f;
                if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0, 0, -5, 2);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

                    }
                    return;
                }
				// attack2 picks hit3 or hit2 at even odds, under the same difficulty rule as
				// attack1.
				if (zhuangtai.hard < 3 )
                {
                    
                    if (Random.Range(0, 10) < 5)
                    {

                        Houzihit3();
                    }
                    else
                    {

                        Houzihit2();
                    }
                }
                else if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    
                    if (Random.Range(0, 10) < 5)
                    {

                        Houzihit3();
                    }
                    else
                    {

                        Houzihit2();
                    }
                }
                dajitexiao(texiao1, 0, 0, 15, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 85, -5, 1.5f);
                        dajitexiao(xueji2, 0, 95, 0, 1.5f);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 3);
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "putonggongji2_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack3)
            {
                mintime2 = 0.3f;
                // attack3 cannot be blocked. Its extra 35 damage, 6.5 nuqi and 0.7 time scale come
                // only with caozuo_nan2 enabled.
                z = 6f;
				if (zhuangtai.hard < 3 )
				{
				     Houzihit10();
				}
				else if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
				     Houzihit10();
				}
                dajitexiao(texiao1, 0, 0, -55, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -2f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 8);
                    Time.timeScale = 0.7f;
					zhuangtai.nuqi_nan2 += 6.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3, "putonggongji3_nan2");
					life -= 35;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.zhongjie)
            {
                // zhongjie always plays hit10 with z = 6 and cannot be blocked. With caozuo_nan2
                // enabled it deals an extra 55 and may call chuxue.
                mintime2 = 0.3f;
                z = 6f;

                Houzihit10();
                dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 8);
                    Time.timeScale = 0.7f;
					zhuangtai.nuqi_nan2 += 2.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3, "putonggongji3_nan2");
					shoujiyinxiao.GetComponent<shouji_muisc> ().shoujiyinxiao ();
					life -= 55;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack5)
            {
                // attack5 always plays hit3 with z = 2, and with caozuo_nan2 enabled slows time to
                // 0.4.
                mintime2 = 0.3f;
                z = 2f;
                Houzihit3();
                dajitexiao(texiao2, 0, 0, -55, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 86, 135, 55, 1.5f);
                    dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    Time.timeScale = 0.4f;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 8);
					zhuangtai.nuqi_nan2 += 2.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3, "putonggongji5_nan2");

                }
            }

            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time > 3)
            {
                // dazhao1_4 is split by dazhao2new's clip time. This branch covers times after 3
                // s: hit10 after 4 s, hit1 or hit2 before that. A later branch covers times before
                // 2 s, so contacts between 2 and 3 s match neither and start no reaction. The 35
                // extra damage here applies even with caozuo_nan2 disabled.
                mintime2 = 0.3f;
                z = 2f;
                if (nan2.GetComponent<Animation>()["dazhao2new"].time > 4)
                {
                    z = 8f;
                    Houzihit10();
                    Time.timeScale = 0.3f;
                }
                else
                {
                    if (Random.Range(0, 10) < 5)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        Houzihit2();
                    }
                }
                dajitexiao(texiao2, 0, 0, -55, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 86, 135, 55, 1.5f);
                    dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.3f, 5);
                    zhuangtai.nuqi_nan2 += 8.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3, "putonggongji5_nan2");
                }
                life -= 35;
            }
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao1)
            {
                // dmshangtiao1 from nan2 always plays hit3 with z = 1, with no block check and no
                // score call.
                mintime2 = 0.3f;
                z = 1f;

                Houzihit3();
                dajitexiao(texiao1, 0, 0, 88, 2.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 86, 135, 55, 2.5f);
                    dajitexiao(xueji2, 178, 135, 55, 2.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
                }
            }
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao2)
            {
				// Short 0.1 s cooldown and effects spawned high (6 and 7 above the object). Blood
				// shows 80% of the time, since < 8 covers 0 to 7.
				mintime2 = 0.1f;
				y = 0.008f;
                z = 1f;

                Houzihit3();
                dajitexiao(texiao1, 0, 0, 55, 6f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 8)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 7);
                        dajitexiao(xueji2, 178, 135, 55, 7);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "shangtiaozhuijia_nan2");
                }

            }
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali2)
            {
                // No push, and hit1 or hit3 at even odds. The CharacterController shrink at the
                // end is skipped for blocked hits, because the block check returns first.
                z = 0;
                int id = Random.Range(0, 3);

                mintime2 = 0.1f;
                if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0, 0, -5, 2);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

                    }
                    return;
                }
                if (Random.Range(0, 10) < 5)
                {

                    Houzihit1();
                }
                else
                {

                    Houzihit3();
                }
                dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 75, -5, 1.5f);
                        dajitexiao(xueji2, 0, 85, 0, 1.5f);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.8f, 6);
					// The extra slowdown to 0.5 applies only once nan2's dimianhuali2 clip has
					// passed 1.65 s.
					if (nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time > 1.65f)
					{
						Time.timeScale = 0.5f;
					}
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "huali_nan2");
                    life -= 10;

                }
                GetComponent<CharacterController>().radius = 0.00011f;
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali1)
            {
                // A slight reverse push with a 0.2 s cooldown. Blood shows 40% of the time (< 4)
                // and the shake is light.
                z = -0.1f;
                mintime2 = 0.2f;
                if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0, 0, -5, 2);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

                    }
                    return;
                }
                if (Random.Range(0, 10) < 5)
                {
                    Houzihit1();
                }
                else
                {
                    Houzihit3();
                }
                dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 4)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, .5f, 1);
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "putonggongjibianzhao_nan2");
                    life -= 10;
                }
            }
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou1_2)
            {

                // qishou1_2 from nan2 has no block check. It plays hit1 or hit3 evenly with z =
                // 3.5 and no lift.
                y = 0;
                z = 3.5f;
                mintime2 = 0.1f;
                if (Random.Range(0, 10) < 5)
                {
                    Houzihit1();
                }
                else
                {
                    Houzihit3();
                }
                dajitexiao(texiao1, 0, 0, -55, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4);
                }
            }
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou2)
            {
                z = 1;
                y = 0.5f;
                // A long 0.8 s cooldown, so qishou2 counts at most about once per 0.8 s.
                mintime2 = 0.8f;
                if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0, 0, -5, 2);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

                    }
                    return;
                }
                if (Random.Range(0, 10) < 5)
                {
                    Houzihit1();
                }
                else
                {
                    Houzihit3();
                }
                dajitexiao(texiao1, 0, 0, -55, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 4);
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "qishou_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji)
            {
                // dmzhongji from nan2 has no block check. It plays hit1 or hit3 evenly with a lift
                // of 1.
                mintime2 = 0.3f;
                y = 1;
                z = 0.5f;
                if (Random.Range(0, 10) < 5)
                {
                    Houzihit1();
                }
                else
                {
                    Houzihit3();
                }
                dajitexiao(texiao1, 0, 0, -95, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6);
                    Time.timeScale = 0.8f;
					zhuangtai.nuqi_nan2 += 1.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(2, "shangtiao_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time < 2)
            {
                // The early part of dazhao1_4 (before 2 s of dazhao2new) always plays hit3 with a
                // lift. chuxue is called 30% of the time, since < 3 covers 0 to 2.
                mintime2 = 0.3f;
                y = 1;
                z = 0.5f;
                Houzihit3();
                dajitexiao(texiao2, 0, 0, -95, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    if (Random.Range(0, 10) < 3)
                    {
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6);
                    Time.timeScale = 0.8f;
					zhuangtai.nuqi_nan2 += 1.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(2, "shangtiao_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji3)
            {
                // dmzhongji3 cannot be blocked. It plays hit10 with z = 8 and a 0.6 s cooldown.
                mintime2 = 0.6f;
                z = 8f;

                Houzihit10();
                dajitexiao(texiao1, 0, 0, 5, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1.5f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 9);
                    Time.timeScale = 0.8f;
                    // The extra damage depends on zhuangtai.rumo: 40 when it is above 0.1,
                    // otherwise 70.
                    if (zhuangtai.rumo > 0.1f)
                    {
                        life -= 40;
                    }
                    else
                    {
                        life -= 70;
                    }
					zhuangtai.nuqi_nan2 += 2.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(4, "zhongji_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongshangtiao)
            {
                // kongshangtiao from nan2 has no block check and spawns its effects 5.5 units
                // above the object.
                y = 1.5f;
                z = 3.5f;
                mintime2 = 0.3f;
                if (Random.Range(0, 10) < 5)
                {
                    Houzihit1();
                }
                else
                {
                    Houzihit3();
                }
                dajitexiao(texiao1, 0, 0, 88, 5.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 86, 135, 55, 5.5f);
                    dajitexiao(xueji2, 178, 135, 55, 5.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack1)
            {
                // Air attacks 1 and 2 can be blocked. Each picks between two reactions at even
                // odds.
                mintime2 = 0.3f;
                z = 1;
                y = 0.5f;
                if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0, 0, -5, 2);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

                    }
                    return;
                }
                if (Random.Range(0, 10) < 5)
                {
                    Houzihit1();
                }
                else
                {
                    Houzihit3();
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(texiao1, 0, 0, -5, 1.5f);
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "putonggongjikong_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack2)
            {
                mintime2 = 0.3f;
                z = 0.5f;
                y = 0.5f;
                if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0, 0, -5, 2);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

                    }
                    return;
                }
                if (Random.Range(0, 10) < 5)
                {
                    Houzihit2();
                }
                else
                {
                    Houzihit3();
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(texiao1, 0, 0, -20, 1.5f);
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 85, -5, 1.5f);
                        dajitexiao(xueji2, 0, 95, 0, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "putonggongjikong_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack3)
            {
                // kongattack3 has no block check and sends no score.
                mintime2 = 0.1f;
                z = 0.5f;
                y = 0.5f;
                if (Random.Range(0, 10) < 5)
                {
                    Houzihit1();
                }
                else
                {
                    Houzihit3();
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(texiao1, 0, 0, 35, 1.5f);
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 85, -5, 1.5f);
                        dajitexiao(xueji2, 0, 95, 0, 1.5f);
                    }
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2)
            {
                // The kongxiapi_2 branch applies its 50 damage, combo count and score whether or
                // not caozuo_nan2 is enabled. The landing branch below keeps them behind that
                // check.
                tmpd2 = false;
                tm2 = 0;
                PersonAttack.dazhong = true;
                mintime2 = 0.3f;
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
                {
                    z = 3;
                    if (Random.Range(0, 10) < 5)
                    {

                        Houzihit1();
                    }
                    else
                    {

                        Houzihit3();
                    }
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(texiao1, 0, 0, -5, 1.5f);
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
                life -= 50;
                wupin.GetComponent<lianjicc>().addpingjia_nan2(4, "xiapi_nan2");
            }
            else if (nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
            {
                // Matches nan2's landing animation when no attack-state branch above did. It sets
                // the camera pull before the reaction.
                tmpd2 = false;
                tm2 = 0;
                PersonAttack.dazhong = true;
                mintime2 = 0.3f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -1f;
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
                {
                    z = 3;
                    if (Random.Range(0, 10) < 5)
                    {

                        Houzihit2();
                    }
                    else
                    {

                        Houzihit3();
                    }
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(texiao1, 0, 0, -5, 1.5f);
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    life -= 50;
					zhuangtai.nuqi_nan2 += 2.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(4, "xiapi_nan2");
                }
            }

            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
            {
				// Each contact during nan2's dazhao1 parts subtracts 1.5 from nuqi_nan2, after the
				// 1.5 added at the top, so the net change is 0.
				zhuangtai.nuqi_nan2 -= 1.5f;
                mintime2 = 0.2f;

                z = 2.5f;

                if (Random.Range(0, 10) < 5)
                {
                    Houzihit2();
                }
                else
                {
                    Houzihit3();
                }
                dajitexiao(texiao1, 0, 0, -5, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                    life -= 10;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
            {
				// dazhao1_2 chooses hit1 or hit2 at even odds. With caozuo_nan2 enabled it deals
				// an extra 15.
				zhuangtai.nuqi_nan2 -= 1.5f;
                mintime2 = 0.2f;

                z = 2.5f;

                if (Random.Range(0, 10) < 5)
                {
                    Houzihit1();
                }
                else
                {
                    Houzihit2();
                }
                dajitexiao(texiao1, 0, 0, -55, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7);
                    life -= 15;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f, "dazhao_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
            {
				zhuangtai.nuqi_nan2 -= 1.5f;
                mintime2 = 0.4f;
                // dazhao1_3 switches on dazhao3's clip time: after 0.4 s it plays hit10 with z =
                // 6, otherwise hit1 with z = 3. The camera pull, strong shake and 0.3 slowdown use
                // the same test.
                if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                {

                    z = 6f;

                    Houzihit10();
                }
                else
                {

                    z = 3f;

                    Houzihit1();
                }
                dajitexiao(texiao1, 0, 0, -55, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {

                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                    {
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -2f;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4, 9);
                    }
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    }
                    if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                    {
                        Time.timeScale = 0.3f;
                    }
                    life -= 30;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "dazhao_nan2");
                }
            }
            // A separate if, not part of the chain above, so it is tested after whichever branch
            // ran. z is the negative distance to nan2, as in nan1's version.
            if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi)
            {
                mintime2 = 0.1f;

                z = -Vector3.Distance(nan2.transform.position, gameObject.transform.position) * 1;
                Houzihit1();
                dajitexiao(texiao1, 0, 0, -5, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1.5f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "gouzi_nan2");
                }
            }
        }

        // nv1's projectiles form one else-if chain that shares the cooldown tmpd3. && binds before
        // ||, so each name carries its own tmpd3 test. Every counted qigong contact adds 1 to
        // nuqi_nv1. A qigong_dazhao projectile is always destroyed, and with caozuo_nv1 disabled
        // so is a plain qigong.
        if (other.gameObject.name == "qigong(Clone)" && tmpd3 || other.gameObject.name == "qigong_dazhao(Clone)" && tmpd3)
        {
            zhuangtai.nuqi_nv1++;
            if (other.gameObject.name == "qigong_dazhao(Clone)")
                Destroy(other.gameObject);
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2.5f);
                dajitexiao(texiao2, 0, 0, -55, 1f);
                if (Random.Range(0, 10) > 6)
                {
                    dajitexiao(xueji1, 86, 135, 55, 1f);
                    dajitexiao(xueji2, 178, 135, 55, 1f);
                }
                // Weaker scaling than the other hits: base 6, a halved pingjia table (3 → 1 up to
                // 7 → 10), a fifth of gongjiadd_nv1 and 0.4 of the buff. Example: pingjia 6 and
                // gongjiadd_nv1 15 gives 6 + 7 + 3 = 16.
                life -= 6;
                if (zhuangtai.pingjia == 3)
                {
                    life--;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 2;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 4;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 7;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 10;
                }
				life -= zhuangtai.gongjiadd_nv1 * 0.2f;

				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				Time.timeScale = 0.9f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1, "qigong_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc> ().shoujiyinxiao ();
            }
            else
            {
                Destroy(other.gameObject);
                dajitexiao(texiao2, 0, 0, -55, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            mintime3 = 0.3f;
            y = 0f;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0, 0, -5, 2);
                    if (nv1.GetComponent<caozuo_nv1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

                    }
                    return;
                }

                if (nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                }
                // > 5 covers 6 to 9, so hit1 plays 40% of the time and hit2 60%.
                if (Random.Range(0, 10) > 5)
                {
                    Houzihit1();
                }
                else
                {
                    Houzihit2();
                }
            }



        }
        else if (other.gameObject.name == "qishou1(Clone)" && tmpd3)
        {
            // Fire hit from qishou1. Damage starts at 10 with a 0.5 s cooldown, and the reaction
            // is always hit3 with y = 2 and z = 5.3, with no block check.
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(huotexiao, 0, 0, -55, 1f);
                if (Random.Range(0, 10) > 5)
                {
                    dajitexiao(xueji1, 86, 135, 55, 1f);
                    dajitexiao(xueji2, 178, 135, 55, 1f);
                }
                life -= 10;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25;
                }
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale = 0.8f;
                zhuangtai.nuqi_nv1++;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(1, "qishou1_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc> ().shoujiyinxiao ();
            }
            else
            {
                dajitexiao(huotexiao, 0, 0, -55, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            // Every nv1 branch from here sets PersonAttack_nv1.dazhong without checking targeting.
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0f;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {

                y = 2f;
                z = 5.3f;
                Houzihit3();
                
            }
        }
        else if (other.gameObject.name == "qishou2" && tmpd3)
        {
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(bingtexiao, 0, 0, -55, 1f);
                life -= 10;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25;
                }
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
      
                MouseLookcc.layuan = true;
                // layuanfx scales with bingwu's clip time: at 0.3 s it is 3.
                MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["bingwu"].time * 10;
						zhuangtai.nuqi_nv1++;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(1, "qishou2_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc> ().shoujiyinxiao ();
            }
            else
            {
                dajitexiao(bingtexiao, 0, 0, -55, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
			// The cooldown depends on whether nv1 is still playing bingwu: 0.5 s while it plays,
			// 0.15 s otherwise.
			if (nv1.GetComponent<Animation> ().IsPlaying ("bingwu")) {
				mintime3 = 0.5f;
			} else {
				mintime3 = 0.15f;
			}
            y = 0f;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                y = 2f;
                // A tiny negative z makes hit3 drift slightly the opposite way.
                z = -0.05f;
                Houzihit3();
            }
        }
        else if (other.gameObject.name == "bing1(Clone)" && tmpd3)
        {
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(bingtexiao, 0, 0, -55, 1f);
                // bing1 deals 20 base damage with the usual pingjia, gongjiadd_nv1 and buff terms.
                life -= 20;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25;
                }
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale = 0.9f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                zhuangtai.nuqi_nv1 += 2;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(2, "bing1_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc> ().shoujiyinxiao ();
            }
            else
            {
                dajitexiao(bingtexiao, 0, 0, -55, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0f;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {

                // Grounded targets get hit10, whose push uses the z of 0.3 set above. Airborne
                // targets are given y = -3.5 and z = 2.3 and play hit1 (40%) or hit2.
                if (GetComponent<CharacterController>().isGrounded)
                {
                    y = 1.2f;
                    Houzihit10();
                }
                else
                {
                    y = -3.5f;
                    z = 2.3f;
                    if (Random.Range(0, 10) > 5)
                    {

                        Houzihit1();
                    }
                    else
                    {

                        Houzihit2();
                    }
                }

            }
        }
        else if (other.gameObject.name == "bing2(Clone)" && tmpd3)
        {
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(bingtexiao, 0, 0, -55, 1f);
                // bing2 deals 30 base damage with a 0.6 s cooldown, and plays hit1 or hit2 with z
                // = 1.
                life -= 30;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25;
                }
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
      
				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale = 0.9f;
                zhuangtai.nuqi_nv1 += 0.5f;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "bing2_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc> ().shoujiyinxiao ();
            }
            else
            {
                dajitexiao(bingtexiao, 0, 0, -55, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.6f;
            y = 0f;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                z = 1f;

                if (Random.Range(0, 10) > 5)
                {
                    Houzihit1();
                }
                else
                {
                    Houzihit2();
                }
            }
        }
        else if (other.gameObject.name == "bing3(Clone)" && tmpd3)
        {
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(bingtexiao, 0, 0, -55, 1f);
                // The heaviest nv1 projectile: 100 base damage, and always hit10 with z = 8
                // whether grounded or not.
                life -= 100;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25;
                }
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;

				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale = 0.8f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 8);
                zhuangtai.nuqi_nv1 += 5;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(4, "bing3_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc> ().shoujiyinxiao ();
            }
            else
            {
                dajitexiao(bingtexiao, 0, 0, -55, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.3f;
            y = 0f;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {

                if (GetComponent<CharacterController>().isGrounded)
                {
                    z = 8f;
                    Houzihit10();
                }
                else
                {
                    z = 8f;
                    Houzihit10();
                }
            }
        }
        else if (other.gameObject.name == "huo1(Clone)" && tmpd3)
        {
            // huo1 deals 20 base damage and plays hit1 or hit2 with a lift of 3.5 and z = 1.3.
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(huotexiao, 0, 0, -55, 1f);
                life -= 20;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25;
                }
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale = 0.9f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -2f;
                zhuangtai.nuqi_nv1++;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(2, "huo1_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc> ().shoujiyinxiao ();
            }
            else
            {
                dajitexiao(huotexiao, 0, 0, -55, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;

            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0f;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                y = 3.5f;
                z = 1.3f;
                if (Random.Range(0, 10) > 5)
                {
                    Houzihit1();
                }
                else
                {
                    Houzihit2();
                }
            }
        }
        else if (other.gameObject.name == "huo2(Clone)" && tmpd3)
        {
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(huotexiao, 0, 0, -55, 1f);
                // huo2 deals 60 base damage and plays hit3 (40%) or hit10 (60%) with z = 5.
                life -= 60;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25;
                }
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				zhuangtai.nuqi_nv1++;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(1, "huo2_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc> ().shoujiyinxiao ();
            }
            else
            {
                dajitexiao(huotexiao, 0, 0, -55, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;

            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0f;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                z = 5f;
                if (Random.Range(0, 10) > 5)
                {
                    Houzihit3();
                }
                else
                {
                    Houzihit10();
                }
            }
        }
        else if (other.gameObject.name == "huo3" && tmpd3)
        {
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(huotexiao, 0, 0, -55, 1f);
                life -= 20;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25;
                }
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 5);
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                Time.timeScale = 0.7f;
				zhuangtai.nuqi_nv1 +=0.5f;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f, "huo3_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc> ().shoujiyinxiao ();
            }
            else
            {
                dajitexiao(huotexiao, 0, 0, -55, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;

            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.3f;
            y = 0f;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                z = 5f;
                if (Random.Range(0, 10) > 5)
                {
                    Houzihit3();
                }
                else
                {
                    Houzihit2();
                }
            }
        }
        else if (other.gameObject.name == "dazhao1(Clone)" && tmpd3)
        {

			// Each dazhao1 contact empties nuqi_nv1, even with caozuo_nv1 disabled. The shake and
			// layuanfx grow with binghuodazhao's clip time: at 2 s the shake's third argument is 3
			// and layuanfx is 0.5.
			zhuangtai.nuqi_nv1 = 0;
			if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(bingtexiao, 0, 0, -55, 1f);
                life -= 30;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25;
                }
				life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				Time.timeScale = 0.9f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2,
                    nv1.GetComponent<Animation>()["binghuodazhao"].time + 1);
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["binghuodazhao"].time-1.5f;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "dazhao_nv1");
				shoujiyinxiao.GetComponent<shouji_muisc> ().shoujiyinxiao ();
            }
            else
            {
                dajitexiao(bingtexiao, 0, 0, -55, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0f;
            z = 0.05f;
            if (Random.Range(0, 10) >= 0)
            {
                // z = 0, so hit1 or hit2 plays in place.
                z = 0;
                if (Random.Range(0, 10) > 5)
                {
                    Houzihit1();
                }
                else
                {
                    Houzihit2();
                }
            }
        }




        //夜神
        if (other.gameObject.name == "jian(Clone)" && tmpd4)
        {
            // Each jian(Clone) is destroyed on contact and adds 1 to nuqi_nv2, even with
            // caozuo_nv2 disabled. The short 0.05 s cooldown lets a stream of them count about
            // every third physics step at a 0.02 s step.
            zhuangtai.nuqi_nv2++;
            Destroy(other.gameObject);
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 2);
                // Impact effects are skipped while this object is in its attack state, since the
                // block effect is shown below instead.
                if (gameObject.GetComponent<ShitouAnimation>().state != ShitouAnimation.Hero_State.attack)
                {
                    dajitexiao(gongtexiao, 0, 0, -55, 1f);
                    if (Random.Range(0, 10) > 6)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1f);
                        dajitexiao(xueji2, 178, 135, 55, 1f);
                    }
                }
                // Damage is 8, plus a halved pingjia table, plus a fifth of gongjiadd_nv2, plus
                // 0.4 of the buff.
                life -= 8;
                if (zhuangtai.pingjia == 3)
                {
                    life--;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 2;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 4;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 7;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 10;
                }
				life -= zhuangtai.gongjiadd_nv2 * 0.2f;
				if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
				{
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				// Switches on the next object in the jian ring and zeroes its
				// jianxiaoshi.showtime. jiannum runs 0 to 11 and then returns to 0.
				jian[jiannum].active = true;
                jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
                if (jiannum == 11)
                {
                    jiannum = 0;
                }
                else
                {
                    jiannum++;
                }
                wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(gongtexiao, 0, 0, -55, 1f);
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.05f;
            y = 0f;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                z = 1;

                if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0, 0, -5, 2);
                    if (nv2.GetComponent<caozuo_nv2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

                    }
                    return;
                }

                if (nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                }
                if (Random.Range(0, 10) > 5)
                {
                    Houzihit1();
                }
                else
                {
                    Houzihit2();
                }
            }

        }
        else if (other.gameObject.name == "shengsuocc" && tmpd4 && gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
        {
            if (Vector3.Distance(nv2.transform.position, gameObject.transform.position) < 22)
            {
                PersonAttack_nv2.shengzistop = true;
                Destroy(other.gameObject);
                if (nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4);
                    dajitexiao(gongtexiao, 0, 0, -55, 1f);
                    if (Random.Range(0, 10) > 6)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1f);
                        dajitexiao(xueji2, 178, 135, 55, 1f);
                    }
                    // Damage is 4 plus the pingjia table, with no gongjiadd or buff terms.
                    life -= 4;
                    if (zhuangtai.pingjia == 3)
                    {
                        life -= 2.5f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        life -= 5;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        life -= 10;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        life -= 17.5f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        life -= 25;
                    }
                    zhuangtai.nuqi_nv2 += 3;
                    wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
                    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
                else
                {
                    dajitexiao(gongtexiao, 0, 0, -55, 1f);
                    life -= 0.5f;
                }
                tmpd4 = false;
                tm4 = 0;
                PersonAttack_nv2.dazhong = true;
                mintime4 = 0.05f;
                y = 0f;
                z = 0.3f;
                if (Random.Range(0, 10) >= 0)
                {

                    if (Random.Range(0, 10) > 5)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        Houzihit2();
                    }
                }
            }

        }
        else if ((other.gameObject.name == "jian_huali1(Clone)" && tmpd4) || (other.gameObject.name == "jian_konghuali1(Clone)" && tmpd4))
        {

            // jian_huali1 and jian_konghuali1 share this branch. Impact effects appear 30% of the
            // time (> 6) and only outside the attack state.
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2);
                if (gameObject.GetComponent<ShitouAnimation>().state != ShitouAnimation.Hero_State.attack && Random.Range(0, 10) > 6)
                {
                    dajitexiao(gongtexiao, 0, 0, -55, 1f);
                    dajitexiao(xueji1, 86, 135, 55, 1f);
                    dajitexiao(xueji2, 178, 135, 55, 1f);
                }
                life -= 8;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 4;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 8;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 14;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 20;
                }
				// Here 0.4 of gongjiadd_nv2 (0.5 × 0.8) applies, together with a smaller pingjia
				// table (3 → 2 up to 7 → 20).
				life -= zhuangtai.gongjiadd_nv2 * 0.5f * 0.8f;
				if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				jian[jiannum].active = true;
                jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
                if (jiannum == 11)
                {
                    jiannum = 0;
                }
                else
                {
                    jiannum++;
                }
				zhuangtai.nuqi_nv2 += 0.2f;
                wupin.GetComponent<lianjicc>().addpingjia_nv2(0.5f, "huali_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                if (Random.Range(0, 10) > 6)
                {
                    dajitexiao(gongtexiao, 0, 0, -55, 1f);
                }
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.1f;
            y = 0f;
            z = 1;
            if (Random.Range(0, 10) >= 0)
            {
                if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0, 0, -5, 2);
                    if (nv2.GetComponent<caozuo_nv2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

                    }
                    return;
                }
                if (nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                }
                if (Random.Range(0, 10) > 5)
                {
                    Houzihit1();
                }
                else
                {
                    Houzihit2();
                }
            }



        }
        else if ((other.gameObject.name == "jian_zhongji(Clone)" && tmpd4) || (other.gameObject.name == "jian_zhongji1(Clone)" && tmpd4))
        {
            // jian_zhongji and jian_zhongji1 share damage (35 base) and have no block check. They
            // differ only in the reaction chosen below.
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                dajitexiao(gongtexiao, 0, 0, -55, 1f);
                if (Random.Range(0, 10) > 5)
                {
                    dajitexiao(xueji1, 86, 135, 55, 1f);
                    dajitexiao(xueji2, 178, 135, 55, 1f);
                }
                life -= 35;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25;
                }
				life -= zhuangtai.gongjiadd_nv2 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				zhuangtai.nuqi_nv2 += 5;

                wupin.GetComponent<lianjicc>().addpingjia_nv2(3, "zhongji_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(gongtexiao, 0, 0, -55, 1f);
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.3f;
            y = 0f;
            z = 6f;
            // jian_zhongji plays hit2 or hit3 with z = 6. jian_zhongji1 instead gives a lift of 1
            // and a small z into hit10.
            if (other.gameObject.name == "jian_zhongji(Clone)")
            {
                if (Random.Range(0, 10) > 5)
                {
                    Houzihit2();
                }
                else
                {
                    Houzihit3();
                }
            }
            else if (other.gameObject.name == "jian_zhongji1(Clone)")
            {
                z = 0.2f;
                y = 1f;
                Houzihit10();
            }
        }
        else if (other.gameObject.name == "jian_huali2(Clone)" && tmpd4)
        {
            // Deals no damage. It destroys the projectile, restarts tmpd4's cooldown and activates
            // jian_dingshen with its children.
            Destroy(other.gameObject);
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.1f;
            jian_dingshen.SetActiveRecursively(true);
        }
        else if (other.gameObject.name == "jian_dingshen" && tmpd_nv2dingshen && life > 0)
        {

            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 1);
                if (gameObject.GetComponent<ShitouAnimation>().state != ShitouAnimation.Hero_State.attack)
                {
                    // Random.Range(0, 360) with int arguments gives a random z rotation of 0 to
                    // 359 degrees for the effect.
                    dajitexiao(gongtexiao, 0, 0, Random.Range(0, 360), 1f);
                    if (Random.Range(0, 10) > 6)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1f);
                        dajitexiao(xueji2, 178, 135, 55, 1f);
                    }
                }
                life -= 4;
				zhuangtai.nuqi_nv2 += 0.1f;
                wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "suoming_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(gongtexiao, 0, 0, Random.Range(0, 360), 1f);
                life -= 0.1f;
            }
            tmpd_nv2dingshen = false;
            tm_nv2dingshen = 0;
            PersonAttack_nv2.dazhong = true;
            mintime_nv2dingshen = 0.15f;
            y = 0f;
            z = 0;
            if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
            {
                dajitexiao(fangyu, 0, 0, -5, 2);
                if (nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

                }
                return;
            }

            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
            }
            if (Random.Range(0, 10) > 5)
            {
                Houzihit1();
            }
            else
            {
                Houzihit2();
            }
        }
        else if (other.gameObject.name == "dazhao1_qy(Clone)" && tmpd4)
        {
            // dazhao1_qy uses the same damage shape as the other nv2 hits, from a base of 10,
            // advances the jian ring, and plays hit1 or hit2 with z = 1 after a block check.
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.6f, 5);
                if (gameObject.GetComponent<ShitouAnimation>().state != ShitouAnimation.Hero_State.attack && Random.Range(0, 10) > 6)
                {
                    dajitexiao(gongtexiao, 0, 0, -55, 1f);
                    dajitexiao(xueji1, 86, 135, 55, 1f);
                    dajitexiao(xueji2, 178, 135, 55, 1f);
                }
                life -= 10;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25;
                }
				life -= zhuangtai.gongjiadd_nv2 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				jian[jiannum].active = true;
                jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
                if (jiannum == 11)
                {
                    jiannum = 0;
                }
                else
                {
                    jiannum++;
                }
                wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "dazhao_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                if (Random.Range(0, 10) > 6)
                {
                    dajitexiao(gongtexiao, 0, 0, -55, 1f);
                }
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.2f;
            y = 0f;
            z = 1;
            if (Random.Range(0, 10) >= 0)
            {
                if (gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0, 0, -5, 2);
                    if (nv2.GetComponent<caozuo_nv2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 6);

                    }
                    return;
                }
                if (nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                }
                if (Random.Range(0, 10) > 5)
                {
                    Houzihit1();
                }
                else
                {
                    Houzihit2();
                }
            }
        }
        else if (other.gameObject.name == "dazhao2(Clone)" && tmpd4)
        {
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 7);
                // > 3 covers 4 to 9, so these effects show 60% of the time.
                if (Random.Range(0, 10) > 3)
                {
                    dajitexiao(gongtexiao, 0, 0, -55, 1f);
                    dajitexiao(xueji1, 86, 135, 55, 1f);
                    dajitexiao(xueji2, 178, 135, 55, 1f);
                }
                // The largest hit here: 160 base damage. It always plays hit10 with z = 5 and uses
                // a 0.5 s cooldown.
                life -= 160;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25;
                }
				life -= zhuangtai.gongjiadd_nv2 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				jian[jiannum].active = true;
                jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
                if (jiannum == 11)
                {
                    jiannum = 0;
                }
                else
                {
                    jiannum++;
                }
                wupin.GetComponent<lianjicc>().addpingjia_nv2(2, "dazhao_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                if (Random.Range(0, 10) > 6)
                {
                    dajitexiao(gongtexiao, 0, 0, -55, 1f);
                }
                life -= 0.5f;
            }

            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.5f;
            y = 0f;
            z = 5;
            if (Random.Range(0, 10) >= 0)
            {
                Houzihit10();
            }
        }
        else if (other.gameObject.name == "qishou1cc(Clone)" && tmpd3)
        {
            lianjicc.lianji++;
            lianjicc.lianjidjs = 1;
            dajitexiao(huotexiao, 0, 0, -55, 1f);
            if (Random.Range(0, 10) > 5)
            {
                dajitexiao(xueji1, 86, 135, 55, 1f);
                dajitexiao(xueji2, 178, 135, 55, 1f);
            }
            life -= 20;
            if (zhuangtai.pingjia == 3)
            {
                life -= 2.5f;
            }
            else if (zhuangtai.pingjia == 4)
            {
                life -= 5;
            }
            else if (zhuangtai.pingjia == 5)
            {
                life -= 10;
            }
            else if (zhuangtai.pingjia == 6)
            {
                life -= 17.5f;
            }
            else if (zhuangtai.pingjia == 7)
            {
                life -= 25;
            }
			life -= zhuangtai.gongjiadd_nv1 * 0.5f;
				
			if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
			{
				life -= zhuangtai.buff_gongjiadd;
			}
				
			Time.timeScale = 0.8f;	
			zhuangtai.nuqi_nv1++;
            shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            tmpd3 = false;
            tm3 = 0;
            mintime3 = 0.5f;
            y = 0f;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                y = 2f;
                z = 5.3f;
                Houzihit3();
            }
        }
        else if ((other.gameObject.name == "Bip01 L Toe0Nub" && tmpd4) || (other.gameObject.name == "Bip01 R Toe0Nub" && tmpd4))
        {
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                dajitexiao(texiao2, 0, 0, -55, 1f);
                if (Random.Range(0, 10) > 5)
                {
                    dajitexiao(xueji1, 86, 135, 55, 1f);
                    dajitexiao(xueji2, 178, 135, 55, 1f);
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                }
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 5;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 10;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 25;
                }
				life -= zhuangtai.gongjiadd_nv2 * 0.5f;
				if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
				{
					life -= zhuangtai.buff_gongjiadd;
				}
				// BloodAmount gains 0.5 only when it is under 0.2, at 40% odds. minBloodAmount is
				// set to 0 on every enabled contact.
				if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                BleedBehavior.minBloodAmount = 0;
                wupin.GetComponent<lianjicc>().addpingjia_nv2(3, "zhongji_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }

            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            // Before 2.2 s of kongzhong_zhongjieji the kick is light (15 damage, small push, 0.25
            // s cooldown). After that it is heavier (25 damage, z = 1, 0.1 s cooldown). Neither
            // path has a block check.
            if (nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.2f)
            {
                mintime4 = 0.25f;
                z = 0.2f;
                y = 0.1f;
                Houzihit3();
                life -= 15;
            }
            else
            {
                mintime4 = 0.1f;
                z = 1;
                y = 0.22f;
                Houzihit3();
                life -= 25;
            }
        }



        }
        finally
        {
            // Runs after every path through the try, including the returns of blocked hits, so
            // death is checked after any damage from this contact.
            siwangpanding();
        }
    }
    /// <summary>
    /// Runs the death sequence once life has reached zero.
    /// </summary>
    private void siwangpanding()
    {
        if (life <= 0)
        {
            // wupin.open receives this transform and 0.1. The death effect is spawned 0.5 above
            // the object when zhuangtai.red is true and 1.5 above otherwise, and siwang or
            // siwangkong is chosen by whether the CharacterController is grounded.
            wupin.GetComponent<wupin>().open(gameObject.transform, 0.1f);
            if (zhuangtai.red)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    dajitexiao(siwang, 0, 195, -5, 0.5f);
                }
                else
                    dajitexiao(siwangkong, 0, 195, -5, 0.5f);
            }
            else
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    dajitexiao(siwang, 0, 195, -5, 1.5f);
                    
                }
                else
                    dajitexiao(siwangkong, 0, 195, -5, 1.5f);
            }

            // jinghua_open is given ShitouCaozuo's target before open is called, so that target
            // must be set when death happens, or reading .gameObject throws.
            jingyuan.GetComponent<jinghua_open>().target =
                gameObject.GetComponent<ShitouCaozuo>().target.gameObject;
            jingyuan.GetComponent<jinghua_open>().open();

            // guai.chouhen is reset to 0 on every death.
            guai.chouhen = 0;
			// The position changes at once, while Destroy takes effect at the end of the frame.
			// Until then the object sits at this point rather than where it died.
			gameObject.transform.position = new Vector3(10000, -10000, 100000);
            // Slows the game to 0.3 when the character in ShitouCaozuo.target has its caozuo
            // component enabled. If target is none of the four, the time scale is left unchanged.
            if (gameObject.GetComponent<ShitouCaozuo>().target == nv2)
            {
                if (nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    Time.timeScale = 0.3f;
                }
            }
            else if (gameObject.GetComponent<ShitouCaozuo>().target == nan1)
            {
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    Time.timeScale = 0.3f;
                }
            }
            else if (gameObject.GetComponent<ShitouCaozuo>().target == nan2)
            {

                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    Time.timeScale = 0.3f;
                }
            }
            else if (gameObject.GetComponent<ShitouCaozuo>().target == nv1)
            {
                if (nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    Time.timeScale = 0.3f;
                }
            }
			// With mimipd set, each character whose caozuo component is enabled gains 12 zhuangtai
			// life. With several enabled, each one gains 12.
			if (mimipd) {
				if (nan1.GetComponent<caozuo_nan1> ().enabled) {
					zhuangtai.life_nan1 +=12f;
				}
				if (nan2.GetComponent<caozuo_nan2> ().enabled) {
					zhuangtai.life_nan2 +=12f;
				}
				if (nv1.GetComponent<caozuo_nv1> ().enabled) {
					zhuangtai.life_nv1 +=12f;
				}
				if (nv2.GetComponent<caozuo_nv2> ().enabled) {
					zhuangtai.life_nv2 +=12f;
				}
			}
            Destroy(gameObject);
        }
    }
    public void huoshao()
    {


    }

    /// <summary>
    /// Spawns an effect at this object's position raised by posy, rotated by this object's Euler
    /// angles plus (x, y, z). The parameters y and z hide the knockback fields of the same names
    /// inside this method. Example: facing (0, 90, 0) with arguments (0, 195, -5) gives (0, 285,
    /// -5).
    /// </summary>
    void dajitexiao(GameObject texiao, float x, float y, float z,float posy)
    {
        // When zhuangtai.red is false, prefabs with any of these five names are not spawned. The
        // test is on the prefab's name, so a prefab under another name always spawns.
        if (!zhuangtai.red)
        {
            if (texiao.name == "xueji" || texiao.name == "xuejiboss"
                || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            {
                return;
            }
        }
		// The offsets are added component by component and not wrapped. Setting eulerAngles turns
		// the sum into the rotation used for the spawn.
		Vector3 dazhaoyinz6 = transform.rotation.eulerAngles;
		dazhaoyinz6 += new Vector3(x, y, z);
		cc.eulerAngles = dazhaoyinz6;
        Instantiate(texiao, transform.position+new Vector3(0,posy,0), cc);
			
    }
}
