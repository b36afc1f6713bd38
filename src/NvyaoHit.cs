/*
 * Runs an enemy's hit reactions, health bar and death on physics and frame ticks. FixedUpdate
 * calls AttackUpdate. While NvyaoAnimation is in its hit state, AttackUpdate picks a reaction
 * method from `state`. Each reaction plays its clip, writes per-step movement into
 * NvyaoAnimation's movey and movez, and near the clip's end hands control back by changing
 * NvyaoAnimation's state. Update turns life into a percentage with a lagging copy and shows the
 * QTE and pomu effects from NvyaoCaozuo timers. At zero life it runs the death sequence and
 * destroys the object. It also fades the red hit tint.
 */
using UnityEngine;
using DG.Tweening;

public partial class NvyaoHit : MonoBehaviour {
    public Transform nv2zhua_target;

    /// <summary>
    /// hit0 has no case in AttackUpdate, so setting it makes the dispatch do nothing; the reaction
    /// methods use it as their resting value.
    /// </summary>
    public enum Hero_Hit
    {
        
        hit0, //.待机
        hit1,
        hit2,
        hit3,
        hit10,
        hitfukong,
        hit6,
        hit7,
        hitxiapi,
        hitdazhao,
        fangyushouji,
        fangyuzhongshouji,
    }

    /// <summary>
    /// Read by AttackUpdate every fixed step. Most reactions set it back to hit0 near their clip's
    /// end; hitxiapi instead switches it to hitfukong on landing.
    /// </summary>
    public Hero_Hit state;

    /// <summary>
    /// Scales the backward knockback of every reaction. hitxiapi sets it to 1.8 on landing, so the
    /// hitfukong bounce that follows pushes back 1.8 times as far.
    /// </summary>
    public float z = 1;
    /// <summary>
    /// Scales vertical movement in hitfukong, hit6 and hit7. hitxiapi lowers it to 0.2, so the
    /// landing bounce rises to a fifth of a normal launch.
    /// </summary>
    private float y = 1;
    /// <summary>
    /// Set in Start with the integer Random.Range, whose upper bound is excluded, giving 0 to 9.
    /// </summary>
    public int qtesuiji;

    /// <summary>
    /// Life as a percentage of the starting maximum. Update computes it only for zhonglei 1.
    /// </summary>
    public float lifexuetiao;
    /// <summary>
    /// Eases toward lifexuetiao each frame, so it trails the real value after a hit.
    /// </summary>
    public float lifexuetiaoyanchi;

    public Transform shoujibianse;
    public bool jiaoxue;
    public GameObject xiangjitarget;
    public GameObject qteanniu;
    public GameObject pomutexiao;
    public GameObject yanshizhadan_jianqi;
    public Vector2 zb;
    /// <summary>
    /// While positive, the mesh glows red. Update drops it to -10 after clearing, so the black
    /// reset is applied only once.
    /// </summary>
    private float shoujibiansetime;
    /// <summary>
    /// Counts down every frame with no floor; zb is refreshed only while this is positive.
    /// </summary>
    public float xuetiao_show;
    private bool chufa;
    private bool laguai;
    /// <summary>
    /// Clip speed for hitdazhao. Unlike the other reactions, it is not multiplied by
    /// zhuangtai.shijianzanting.
    /// </summary>
    private float dazhaosudu = 1;
    public GameObject shoujiyinxiao;

    /// <summary>
    /// Each tm counts up in FixedUpdate until it passes its mintime, after which its tmpd flag
    /// latches true. With a 0.02 s step, a flag turns on after 16 steps (0.32 s).
    /// </summary>
    private float mintime = 0.3f;
   private float tm;
    private bool tmpd;

    private float mintime2 = 0.3f;
    private float tm2;
    private bool tmpd2;
    private float mintime3 = 0.3f;
    private float tm3;
    private bool tmpd3;
    private float mintime4 = 0.3f;
    private float tm4;
    private bool tmpd4;

    private float mintime_nv2dingshen = 0.3f;
    private float tm_nv2dingshen;
    private bool tmpd_nv2dingshen;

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

    public GameObject siwang;//特效
    public GameObject siwangkong;//特效

    /// <summary>
    /// Start overwrites this for zhonglei 1 and 2. For any other zhonglei, or a hard value outside
    /// 1 to 6, it stays 100.
    /// </summary>
    public float life = 100;
    /// <summary>
    /// When NvyaoCaozuo.lianwang is set, death is judged on this value instead of life.
    /// </summary>
    public float life_host = 100;
    public float life_dunpai = 200;

    private float life_powu = 100;
    private int num_powu;
    private int max_powu = 2;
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
    /// <summary>
    /// Reused rotation holder for instantiating the yanshizhadan effect.
    /// </summary>
    Quaternion cc;

    // Use this for initialization
    void Start () {
        // Looks up scene objects by name only when no reference was assigned; GameObject.Find
        // returns null if none matches.
        if(xiangjitarget==null)
            xiangjitarget = GameObject.Find("target");
        if (xueji3 == null)
            xueji3 = GameObject.Find("xueji1");

        // Ensures the object carries an Obj_shake, adding one if absent.
        if (GetComponent<Obj_shake>())
        {

        }else
        gameObject.AddComponent<Obj_shake>();

        state = Hero_Hit.hit0;
        // Starting life by kind and difficulty. zhonglei 1 gets 450 at hard 1, 500 at hard 2 to 4,
        // 550 at 5 and 600 at 6. zhonglei 2 gets 0.6 of those: 270, 300, 330, 360.
        if(gameObject.GetComponent<NvyaoCaozuo>().zhonglei==1)
        {
            if (zhuangtai.hard == 1)
            {
                life = 450;
            }else if(zhuangtai.hard==2||zhuangtai.hard==3|| zhuangtai.hard == 4)
            {
                life = 500;
            }
            else if (zhuangtai.hard == 5)
            {
                life = 550;
            }
            else if (zhuangtai.hard == 6)
            {
                life = 600;
            }
        }
        else if (gameObject.GetComponent<NvyaoCaozuo>().zhonglei == 2)
        {
            if (zhuangtai.hard == 1)
            {
                life = 270;
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                life = 300;
            }
            else if (zhuangtai.hard == 5)
            {
                life = 330;
            }
            else if (zhuangtai.hard == 6)
            {
                life = 360;
            }
        }

            // life_powu starts equal to the life just chosen, for example 500 at hard 3 for
            // zhonglei 1.
            life_powu = life*1;
        max_powu = 2;

        if (texiao3 == null)
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian")as GameObject;

        qtesuiji = Random.Range(0,10);

        // Transform.Find searches child paths by name. If nothing matches, the red hit tint in
        // Update is skipped.
        shoujibianse = gameObject.transform.Find("NYL01");
    }
	
	// Update is called once per frame
	void Update () {

        // The divisors repeat Start's life table, so full life reads 100. Example: hard 5 with
        // life 275 gives 275/550*100 = 50.
        if (gameObject.GetComponent<NvyaoCaozuo>().zhonglei == 1)
        {
            if (zhuangtai.hard == 1)
            {
                lifexuetiao = life / 450*100;
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                lifexuetiao = life / 500 * 100;
            }
            else if (zhuangtai.hard == 5)
            {
                lifexuetiao = life / 550 * 100;
            }
            else if (zhuangtai.hard == 6)
            {
                lifexuetiao = life / 600 * 100;
            }
        }

        // Lerp factor is deltaTime*1.75. At 60 fps that is about 0.029, so the trailing bar closes
        // roughly 2.9% of the gap per frame.
        lifexuetiaoyanchi = Mathf.Lerp(lifexuetiaoyanchi,lifexuetiao,Time.deltaTime*1.75f);

        // The QTE button is shown while xuruotime is positive, unless nan1's qibosspd is set; in
        // that case it is left as it was. It is hidden once xuruotime is zero or below.
        if (gameObject.GetComponent<NvyaoCaozuo>().xuruotime>0)
        {
            if (!nan1.GetComponent<PersonAnimation_nan1>().qibosspd)
            {
                qteanniu.SetActive(true);
            }
        }else
            qteanniu.SetActive(false);


        if (gameObject.GetComponent<NvyaoCaozuo>().pomutime > 0)
        {
            if (!nan1.GetComponent<PersonAnimation_nan1>().qibosspd)
            {
                pomutexiao.SetActive(true);
            }
        }
        else
            pomutexiao.SetActive(false);


        // Offline play dies on life and lianwang play on life_host. The two branches are otherwise
        // identical.
        if (!gameObject.GetComponent<NvyaoCaozuo>().lianwang)
        {
            if (life <= 0)
            {

                // Death order: open the wupin drop at this transform, spawn a death effect, point
                // jingyuan at NvyaoCaozuo's target and open it, reset guai.chouhen, then remove
                // this object.
                this.wupin.GetComponent<wupin>().open(gameObject.transform, 0.05f);
                if (GetComponent<CharacterController>().isGrounded)
                {
                    // The siwang effect is used only when grounded and xuejino is false; airborne
                    // deaths always use siwangkong.
                    if (!xuejino)
                    {
                        dajitexiao(siwang, 0, 195, 0, 1.4f);
                    }
                    else
                    {
                        dajitexiao(siwangkong, 0, 195, 0, 1.4f);
                    }
                }
                else
                {
                    dajitexiao(siwangkong, 0, 195, 0, 1.4f);
                }
               jingyuan.GetComponent<jinghua_open>().target = gameObject.GetComponent<NvyaoCaozuo>().target.gameObject;
                jingyuan.GetComponent<jinghua_open>().open();
                guai.chouhen = 0;

                // Destroy takes effect at the end of the frame, so the object is moved far off
                // first and cannot be seen or touched in the meantime.
                gameObject.transform.position = new Vector3(10000, -10000, 100000);
                if (shuaguai)
                {
                    // Activates the optional follow-up object, if one is assigned, just before
                    // this object goes away.
                    shuaguai.SetActive(true);
                }
                Destroy(gameObject);
            }

        }else
        {
            // Same sequence as above, triggered by life_host.
            if (life_host <= 0)
            {
                this.wupin.GetComponent<wupin>().open(gameObject.transform, 0.05f);
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (!xuejino)
                    {
                        dajitexiao(siwang, 0, 195, 0, 1.4f);
                    }
                    else
                    {
                        dajitexiao(siwangkong, 0, 195, 0, 1.4f);
                    }
                }
                else
                {
                    dajitexiao(siwangkong, 0, 195, 0, 1.4f);
                }
                jingyuan.GetComponent<jinghua_open>().target = gameObject.GetComponent<NvyaoCaozuo>().target.gameObject;
                jingyuan.GetComponent<jinghua_open>().open();
                guai.chouhen = 0;
                gameObject.transform.position = new Vector3(10000, -10000, 100000);
                if (shuaguai)
                {
                    shuaguai.SetActive(true);
                }
                Destroy(gameObject);
            }
        }


        // Created only after the spine bone is known. The reference is kept so it is not
        // recreated, unless the effect object is destroyed and the reference compares as null
        // again.
        if(yanshizhadan_jianqi==null&&gameObject.GetComponent<NvyaoCaozuo>().Bip01_Spine1!=null)
        {
            GameObject tx = Resources.Load("texiao/yanshizhadan")as GameObject;
            Vector3 r2 = transform.rotation.eulerAngles;
            cc.eulerAngles = r2;
            GameObject t = Instantiate(tx,transform.position+new Vector3(0,0,0), cc);
            t.transform.parent = gameObject.GetComponent<NvyaoCaozuo>().Bip01_Spine1.parent;
            // Parented to the spine's parent, then set to a local offset of 0.158 up with zero
            // local rotation, so the spawn rotation from cc is replaced.
            t.transform.localPosition = new Vector3(0, 0.158f, 0);
            t.transform.localEulerAngles = new Vector3(0, 0, 0);

            yanshizhadan_jianqi = t;
        }



        xuetiao_show -= Time.deltaTime;
        if (xuetiao_show > 0&&GetComponent<NvyaoCaozuo>().dis<18)
        {
            zb = Camera.main.WorldToScreenPoint(GetComponent<NvyaoCaozuo>().Bip01_Spine1.position + new Vector3(0, 1.5f, 0));

            // WorldToScreenPoint measures y from the bottom of the screen; this flips it to
            // measure from the top. For example, y 200 on a 1080-pixel screen becomes 880.
            zb = new Vector2(zb.x, Screen.height - zb.y);
        }

        if (shoujibiansetime > 0)
        {
            // Uses the fixed step even in Update. With a 0.02 step, a value of 1 lasts about
            // 1/(0.02*5.8) ≈ 8.6 frames.
            shoujibiansetime -= Time.fixedDeltaTime * 5.8f;
            if (shoujibianse)
            shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", (new Color(0.258f,0, 0)));
        } else if (shoujibiansetime > -5)
        {
            // Once the timer is at or below zero, this branch clears the glow once. Setting -10
            // keeps it from running again until the timer is made positive.
            shoujibiansetime = -10;
            if (shoujibianse)
            shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", (new Color(0, 0, 0)));
        }

    }

    /// <summary>
    /// Reactions run on the physics step, so movey and movez are per-step amounts. Inside
    /// FixedUpdate, Time.deltaTime returns the fixed timestep.
    /// </summary>
    private void FixedUpdate()
    {

        AttackUpdate();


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


    /// <summary>
    /// Reactions advance only while NvyaoAnimation's state is hit. Changing that state, as every
    /// reaction does at its end, stops the dispatch.
    /// </summary>
    private void AttackUpdate()
    {

        if (gameObject.GetComponent<NvyaoAnimation>().state == NvyaoAnimation.Hero_State.hit)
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

            }
        }
    }

   


    /// <summary>
    /// Animation.Play on a clip that is already playing does not rewind it, so calling it every
    /// step just keeps the clip running. For the first 0.2 s the enemy turns to face nan1 on yaw
    /// only and plays at full speed; after that it plays at 0.7 speed.
    /// </summary>
    void hit1()
    {
        GetComponent<Animation>().Play("beiji01");
        if (GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            gameObject.transform.LookAt(nan1.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            GetComponent<Animation>()["beiji01"].speed = 1f* zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["beiji01"].speed = 0.7f* zhuangtai.shijianzanting;
        }
        // A steady downward push of 5 units per second keeps the controller on the ground.
        GetComponent<NvyaoAnimation>().movey = -Time.deltaTime * 5f *1;

        if (GetComponent<Animation>()["beiji01"].time > 0 && GetComponent<Animation>()["beiji01"].time < 0.3f)
        {
            // Knockback for the first 0.3 s of the clip. With a 0.02 step, z=1 and
            // shijianzanting=1, that is 0.02*1.2*3 = 0.072 back per step.
            GetComponent<NvyaoAnimation>().movez = -Time.deltaTime * z * 1.2f * 3 * zhuangtai.shijianzanting*1;
        }
        else
        {
            GetComponent<NvyaoAnimation>().movez = 0;
        }


        // Ends 0.1 s plus fps.ccyanchi before the clip's length. Example: length 1.0 and ccyanchi
        // 0.05 end it once time passes 0.85.
        if (GetComponent<Animation>()["beiji01"].time > GetComponent<Animation>()["beiji01"].length - 0.1f-fps.ccyanchi)
        {
            state = Hero_Hit.hit0;  //这样角色的行为就变成了待机（在攻击之后
            GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Big-hit reaction: fixed dazhaosudu speed, no vertical push and only a slight drift of 0.3
    /// units per second back.
    /// </summary>
    void hitdazhao()
    {
        GetComponent<Animation>().Play("beiji01");
        GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
        if (GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            gameObject.transform.LookAt(nan1.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
        }
        
        GetComponent<NvyaoAnimation>().movey = 0;
        GetComponent<NvyaoAnimation>().movez = -Time.deltaTime * 0.1f*3*1;

        if (GetComponent<Animation>()["beiji01"].time > GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;  //这样角色的行为就变成了待机（在攻击之后
            GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Same timing and knockback as hit1, on the beiji02 clip.
    /// </summary>
    void hit2()
    {
        GetComponent<Animation>().Play("beiji02");
        if (GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            gameObject.transform.LookAt(nan1.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            GetComponent<Animation>()["beiji02"].speed = 1f* zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["beiji02"].speed = 0.7f* zhuangtai.shijianzanting;
        }
        GetComponent<NvyaoAnimation>().movey = -Time.deltaTime * 5f*1;

        if (GetComponent<Animation>()["beiji02"].time >0 && GetComponent<Animation>()["beiji02"].time < 0.3f)
        {
            GetComponent<NvyaoAnimation>().movez = -Time.deltaTime * z * 1.2f * 3 * zhuangtai.shijianzanting*1;
        }
        else
        {
            GetComponent<NvyaoAnimation>().movez = 0;
        }


        if (GetComponent<Animation>()["beiji02"].time > GetComponent<Animation>()["beiji02"].length - 0.1f-fps.ccyanchi)
        {
            state = Hero_Hit.hit0;  //这样角色的行为就变成了待机（在攻击之后
            GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Like hit1, but knockback lasts 0.35 s at factor 3 instead of 0.3 s at 3.6.
    /// </summary>
    void hit3()
    {
        GetComponent<Animation>().Play("beiji03");
        GetComponent<Animation>()["beiji03"].speed = 1f;
        if (GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            gameObject.transform.LookAt(nan1.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            GetComponent<Animation>()["beiji03"].speed = 1f* zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["beiji03"].speed = 0.7f* zhuangtai.shijianzanting;
        }
        GetComponent<NvyaoAnimation>().movey = -Time.deltaTime * 5f*1;

        if (GetComponent<Animation>()["beiji03"].time > 0 && GetComponent<Animation>()["beiji03"].time < 0.35f)
        {
            GetComponent<NvyaoAnimation>().movez = -Time.deltaTime * z * 1f*3 * zhuangtai.shijianzanting*1;
        }
        else
        {
            GetComponent<NvyaoAnimation>().movez = 0;
        }


        if (GetComponent<Animation>()["beiji03"].time > GetComponent<Animation>()["beiji03"].length - 0.1f-fps.ccyanchi)
        {
            state = Hero_Hit.hit0;  //这样角色的行为就变成了待机（在攻击之后
            GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Three speed bands: full speed for the first 0.2 s, NvyaoAnimation.suijiqishen from 0.2 to
    /// 0.6 s, then twice that. Knockback runs for 0.55 s at factor 3.
    /// </summary>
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
            GetComponent<Animation>()["beiji10"].speed = GetComponent<NvyaoAnimation>().suijiqishen*2 * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["beiji10"].speed = GetComponent<NvyaoAnimation>().suijiqishen * zhuangtai.shijianzanting;
        }
        GetComponent<NvyaoAnimation>().movey = -Time.deltaTime * 5f*1;

        if (GetComponent<Animation>()["beiji10"].time > 0 && GetComponent<Animation>()["beiji10"].time < 0.55f)
        {
            GetComponent<NvyaoAnimation>().movez = -Time.deltaTime * z * 3 * zhuangtai.shijianzanting*1;
        }
        else
        {
            GetComponent<NvyaoAnimation>().movez = 0;
        }


        if (GetComponent<Animation>()["beiji10"].time > GetComponent<Animation>()["beiji10"].length - 0.1f-fps.ccyanchi)
        {
            state = Hero_Hit.hit0;  //这样角色的行为就变成了待机（在攻击之后
            GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.idle;
        }

    }

    /// <summary>
    /// Launch arc driven by clip time. The rise weakens over the first 0.15 s, movement hangs still
    /// from 0.15 to 0.22 s, then the enemy falls while still drifting back. The clip runs at 0.777
    /// of normal speed, dropping to 0.2 of that from 0.15 s on.
    /// </summary>
    void hitfukong()
    {
        GetComponent<Animation>().Play("beiji_tiao");
        if (GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
        {
            GetComponent<NvyaoAnimation>().zhuan();
        }

        GetComponent<NvyaoAnimation>().movey = -Time.deltaTime * 5f*1;
        if (GetComponent<Animation>()["beiji_tiao"].time > 0 && GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            GetComponent<NvyaoAnimation>().movez = -Time.deltaTime * 3.5f * z*4;
            // With a 0.02 step and y=1, the first band lifts 18.5*3.3*0.02 ≈ 1.22 units per step.
            GetComponent<NvyaoAnimation>().movey = (Time.deltaTime * 18.5f * y * 3.3f)*1;
            GetComponent<Animation>()["beiji_tiao"].speed = 1*0.777f;
        }
        else if (GetComponent<Animation>()["beiji_tiao"].time > 0.05f && GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            GetComponent<NvyaoAnimation>().movez = -Time.deltaTime * 2.5f * z*4;
            GetComponent<NvyaoAnimation>().movey = (Time.deltaTime * 13.5f * y * 3.3f)*1;
            GetComponent<Animation>()["beiji_tiao"].speed = 1*0.777f;
        }
        else if (GetComponent<Animation>()["beiji_tiao"].time > 0.1f && GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            GetComponent<NvyaoAnimation>().movez = -Time.deltaTime * 1.5f * z*3;
            GetComponent<NvyaoAnimation>().movey = (Time.deltaTime * 10.5f * y * 3f)*1;
            GetComponent<Animation>()["beiji_tiao"].speed = 0.8f * 0.777f;
        }
        else if (GetComponent<Animation>()["beiji_tiao"].time > 0.15f && GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            GetComponent<NvyaoAnimation>().movez = -Time.deltaTime * 1.5f * z*3;
            GetComponent<NvyaoAnimation>().movey = 0f;
            GetComponent<Animation>()["beiji_tiao"].speed = 0.2f * 0.777f;
        }
        else if (GetComponent<Animation>()["beiji_tiao"].time > 0.22f && GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            GetComponent<NvyaoAnimation>().movez = -Time.deltaTime * 1.5f * z*3;
            GetComponent<NvyaoAnimation>().movey = -Time.deltaTime * 1f * y * 3f*1;
            GetComponent<Animation>()["beiji_tiao"].speed = 0.2f * 0.777f;
        }
        else
        {
            GetComponent<NvyaoAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<NvyaoAnimation>().movey = -Time.deltaTime * 3f * y * 3f;
            GetComponent<Animation>()["beiji_tiao"].speed = 0.2f * 0.777f;
        }




        // Near the end, movement is zeroed and control passes to jumpdaiji. `state` stays
        // hitfukong, which is harmless because AttackUpdate stops once the animation state leaves
        // hit.
        if (GetComponent<Animation>()["beiji_tiao"].time > GetComponent<Animation>()["beiji_tiao"].length - 0.1f-fps.ccyanchi)
        {
            GetComponent<NvyaoAnimation>().movez = 0;
            GetComponent<NvyaoAnimation>().movey = 0;
            GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// Brief reaction: a 0.1 s nudge down and back scaled by y and z, then standing still until the
    /// clip ends into jumpdaiji.
    /// </summary>
    void hit6()
    {
        GetComponent<Animation>().Play("beiji06");
        GetComponent<Animation>()["beiji06"].speed = 1;
        if (GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            GetComponent<NvyaoAnimation>().zhuan();
        }
        if (GetComponent<Animation>()["beiji06"].time > 0 && GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            GetComponent<NvyaoAnimation>().movey = -Time.deltaTime * y * 3f*1;
            GetComponent<NvyaoAnimation>().movez = (-Time.deltaTime * z * 0.8f * 3);
        }
        else
        {
            GetComponent<NvyaoAnimation>().movey = 0;
            GetComponent<NvyaoAnimation>().movez = 0;

        }

        if (GetComponent<Animation>()["beiji06"].time > GetComponent<Animation>()["beiji06"].length - 0.1f-fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.jumpdaiji;
        }


    }

    /// <summary>
    /// Identical to hit6, on the beiji07 clip.
    /// </summary>
    void hit7()
    {
        GetComponent<Animation>().Play("beiji07");
        GetComponent<Animation>()["beiji07"].speed = 1;
        if (GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            GetComponent<NvyaoAnimation>().zhuan();
        }
        if (GetComponent<Animation>()["beiji07"].time > 0 && GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            GetComponent<NvyaoAnimation>().movey = -Time.deltaTime * y * 3f*1;
            GetComponent<NvyaoAnimation>().movez = (-Time.deltaTime * z * 0.8f * 3);
        }
        else
        {
            GetComponent<NvyaoAnimation>().movey = 0;
            GetComponent<NvyaoAnimation>().movez = 0;

        }

        if (GetComponent<Animation>()["beiji07"].time > GetComponent<Animation>()["beiji07"].length - 0.1f-fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.jumpdaiji;
        }


    }
    /// <summary>
    /// Airborne slam. While not grounded, a slowly cross-faded clip holds and the enemy is pulled
    /// down at 58 units per second.
    /// </summary>
    void hitxiapi()
    {

        GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        if (GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            GetComponent<NvyaoAnimation>().zhuan();
        }
        // On landing, y and z are changed and the camera shakes. Hit effects spawn, and `state`
        // becomes hitfukong, so the next step starts the bounce using the new y and z.
        if (GetComponent<CharacterController>().isGrounded)
        {
            y = 0.2f;
            z = 1.8f;

            GetComponent<NvyaoAnimation>().movey = 0 ;
            // A positive movez here, unlike the negative knockback elsewhere, is a one-step value
            // of 1.8 written on landing.
            GetComponent<NvyaoAnimation>().movez = 1.8f;
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 7);
            dajitexiao(texiao2, 0, 0, -5, 1.5f);

            dajitexiao(xueji1, 86, 135, 55, 3.5f);
            dajitexiao(xueji2, 178, 135, 55, 3.5f);
            state = Hero_Hit.hitfukong;
        }
        else
        {
            GetComponent<NvyaoAnimation>().movey = -Time.deltaTime * 58*1;
        }
    }

    

    /// <summary>
    /// Guarded hit: a strong push (factor 7.2) for only the first 0.1 s. Clip speeds are not scaled
    /// by shijianzanting.
    /// </summary>
    void fangyushouji()
    {

        GetComponent<Animation>().Play("fangyu_qingshouji");
        if (GetComponent<Animation>()["fangyu_qingshouji"].time < 0.2f)
        {
            GetComponent<NvyaoAnimation>().zhuan();
            GetComponent<Animation>()["fangyu_qingshouji"].speed = 1;
        }else
        {
            GetComponent<Animation>()["fangyu_qingshouji"].speed = 0.7f;
        }
        GetComponent<NvyaoAnimation>().movey = -Time.deltaTime * 5f*1;

        if (GetComponent<Animation>()["fangyu_qingshouji"].time > 0 && GetComponent<Animation>()["fangyu_qingshouji"].time < 0.1f)
        {
            GetComponent<NvyaoAnimation>().movez = -Time.deltaTime * z * 1.2f * 6*1;
        }
        else
        {
            GetComponent<NvyaoAnimation>().movez = 0;
        }
        if (GetComponent<Animation>()["fangyu_qingshouji"].time > GetComponent<Animation>()["fangyu_qingshouji"].length - 0.1f-fps.ccyanchi)
        {
            // Instead of idling, it hands off to NvyaoAttack's fangyu state through this same
            // object's components.
            GetComponent<NvyaoAnimation>().state = NvyaoAnimation.Hero_State.attack;
            GetComponent<NvyaoAnimation>().GetComponent<NvyaoAttack>().state = NvyaoAttack.Hero_Attack.fangyu;
        }
    }


}
