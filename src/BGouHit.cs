/*
 * Drives an enemy object's life, death and hit reactions. Start sets life from the difficulty in
 * zhuangtai.hard, and Update turns life into lifexuetiao, shows or hides indicator objects from
 * BGouCaozuo timers, and tears the object down once life reaches zero. FixedUpdate advances
 * dazhongtime and five cooldown counters, then calls AttackUpdate. AttackUpdate only acts while
 * BGouAnimation.state is hit; it picks a reaction method from the state field. Each reaction plays
 * a legacy Animation clip, sets its speed, writes movey and movez on BGouAnimation, and near the
 * clip's end hands BGouAnimation back to idle or jumpdaiji.
 */
using UnityEngine;
public partial class BGouHit : MonoBehaviour {

    public Transform nv2zhua_target;
    /// <summary>
    /// Picks the reaction method that AttackUpdate runs. Most reactions put it back to hit0 when
    /// they finish; hitfukong leaves it unchanged.
    /// </summary>
    public Hero_Hit state;
    /// <summary>
    /// Signed scale for the backward push in the reactions. hit3 and hit10 negate it when they turn
    /// the object around, so its sign flips on each such turn.
    /// </summary>
    public float z = 0;
    /// <summary>
    /// Scale for the vertical motion in hitfukong, hit6 and hit7; nothing in this class changes it
    /// from 1.
    /// </summary>
    float y = 1;

    /// <summary>
    /// Set in Start with Random.Range(0, 10) on ints, so it holds 0 to 9 inclusive.
    /// </summary>
    public int qtesuiji;

    public float lifexuetiao;
    public float lifexuetiaoyanchi;
    public Transform shoujibianse;
    public float lifemax;

    public bool jiaoxue;

    public GameObject xiangjitarget;
    public GameObject qteanniu;
    public GameObject pomutexiao;
    public GameObject yanshizhadan_jianqi;

    public Vector2 zb;

    /// <summary>
    /// Counts down in Update while the mesh emission is red. It is parked at -10 once the colour
    /// has been cleared, so the clearing runs only once.
    /// </summary>
    float shoujibiansetime;

    public float xuetiao_show;

    /// <summary>
    /// Negative means idle. FixedUpdate counts it up from zero and resets it to -1 once it passes
    /// 0.1. While it is positive and PersonAttack_nan1.dazhong is set, the reactions nearly freeze
    /// their clip and stop the push.
    /// </summary>
    float dazhongtime;
    bool chufa;
    bool laguai;

    /// <summary>
    /// Fixed playback speed for the hitdazhao clip; unlike the other reactions it is not scaled by
    /// zhuangtai.shijianzanting.
    /// </summary>
    float dazhaosudu = 1;

    /// <summary>
    /// Makes the facing choice in hit3 and hit10 run only once per reaction. It is cleared whenever
    /// a clip passes its first 0.2 seconds.
    /// </summary>
    bool hit1lookpd=false;

    public GameObject shoujiyinxiao;

    /// <summary>
    /// Each pair counts up in FixedUpdate until it passes its 0.3 second minimum; its flag then
    /// turns true and counting stops until the counter is lowered again.
    /// </summary>
    float mintime=0.3f;float tm=0;bool tmpd=false;
    float mintime2=0.3f;float tm2=0;bool tmpd2=false;
    float mintime3=0.3f;float tm3=0;bool tmpd3=false;
    float mintime4 =0.3f; float tm4 = 0; bool tmpd4 = false;

    float mintime_nv2dingshen=0.3f;float tm_nv2dingshen=0;bool tmpd_nv2dingshen=false;

    public bool qianhoupd;

    float luodilianzhao=0.35f;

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

    public float life = 100;
    public float life_host = 100;
    public float life_dunpai = 200;
    float life_powu;
    int num_powu;
    int max_powu;


    public GameObject dunpai;
    public GameObject dunpaibroke;
    public GameObject wupin;

    public Transform nan1;
    public Transform nan2;
    public Transform nv1;
    public Transform nv2;


    public GameObject[] jian;
    public GameObject jian_dingshen;

    float oldlife;

    public GameObject jingyuan;

    public GameObject shuaguai;

    public GameObject daoguang;
    /// <summary>
    /// Reused rotation buffer for spawning the yanshizhadan effect, so no new Quaternion is
    /// declared each time.
    /// </summary>
    Quaternion cc;
    // Use this for initialization
    void Start () {
        // Falls back to scene objects found by name when the inspector fields were left empty;
        // GameObject.Find returns null if no such object is active.
        if (xiangjitarget == null)
        {
            xiangjitarget = GameObject.Find("target");
        }
        if (xueji3 == null)
        {
            xueji3 = GameObject.Find("xueji1");
        }
        // Makes sure an Obj_shake component exists, adding one only when it is absent so it is
        // never doubled.
        if (gameObject.GetComponent<Obj_shake>())
        {

        }
        else
        {
            gameObject.AddComponent<Obj_shake>();
        }
        state = Hero_Hit.hit0;
        // Only objects whose BGouCaozuo.zhonglei is 1 get a life set by difficulty; any other kind
        // keeps the inspector value. At hard 1 the result is 480 * 1.5 = 720.
        if (zhuangtai.hard == 1)
        {
            if (gameObject.GetComponent<BGouCaozuo>().zhonglei == 1)
            {
                life = 480 * 1.5f;
            }
        }
        else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            if (gameObject.GetComponent<BGouCaozuo>().zhonglei == 1)
            {
                life = 800;
            }
        }
        else if (zhuangtai.hard == 5)
        {
            if (gameObject.GetComponent<BGouCaozuo>().zhonglei == 1)
            {
                life = 880;
            }
        }
        else if (zhuangtai.hard == 6)
        {
            if (gameObject.GetComponent<BGouCaozuo>().zhonglei == 1)
            {
                life = 960.00006f;
            }
        }
        // life_powu starts as a copy of the adjusted life, so it must come after the difficulty
        // branch above.
        life_powu = life * 1f;
        max_powu = 2;

        if (texiao3 == null)
        {
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
        }
        qtesuiji = Random.Range(0, 10);

        // lifemax records life after the difficulty change, so it matches the starting value the
        // object actually has.
        lifemax = life;

        // Transform.Find looks for a child by that name and yields null when none exists; Update
        // checks for null before touching its renderer.
        shoujibianse = gameObject.transform.Find("Shenti001");
    }
	
	// Update is called once per frame
	void Update () {
        // Each factor makes lifexuetiao exactly 100 at full life for its difficulty. For example
        // 800 * 0.125 = 100 at hard 2 to 4, and 720 * 0.1388889 ≈ 100 at hard 1. The value is only
        // recomputed for zhonglei 1.
        if (gameObject.GetComponent<BGouCaozuo>().zhonglei == 1)
        {
            if (zhuangtai.hard == 1)
            {
                lifexuetiao = life * 0.1388889f;
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                lifexuetiao = life * 0.125f;
            }
            else if (zhuangtai.hard == 5)
            {
                lifexuetiao = life * 0.11363636f;
            }
            else if (zhuangtai.hard == 6)
            {
                lifexuetiao = life * 0.104166664f;
            }
        }
        // Eases the trailing value toward lifexuetiao by deltaTime * 1.75 of the gap each frame;
        // at 60 fps that is about 2.9 percent of the gap per frame.
        lifexuetiaoyanchi = Mathf.Lerp(lifexuetiaoyanchi, lifexuetiao, Time.deltaTime * 1.75f);



        // qteanniu shows while xuruotime is positive, unless the nan1 animation has qibosspd set.
        // It hides as soon as the timer runs out.
        if (gameObject.GetComponent<BGouCaozuo>().xuruotime > 0)
        {
            if (!nan1.GetComponent<PersonAnimation_nan1>().qibosspd)
            {
                qteanniu.SetActive(true);
            }
            
        }
        else
        {
            qteanniu.SetActive(false);
        }


        // Same pattern as above, driven by pomutime and pomutexiao.
        if (gameObject.GetComponent<BGouCaozuo>().pomutime > 0)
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

        // The two death branches are the same apart from the fourth argument passed to dajitexiao:
        // 0 when lianwang is false and -5 when it is true.
        if (!(gameObject.GetComponent<BGouCaozuo>().lianwang))
        {
            if (life <= 0)
            {
                
                // siwang is used only when the object is grounded and xuejino is false; when
                // airborne or when xuejino is set, siwangkong is used.
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (!xuejino)
                    {
                        dajitexiao(siwang, 0f, 195, 0, 0.5f);
                    }
                    else
                    {
                        dajitexiao(siwangkong, 0f, 195, 0, 0.5f);
                    }
                }
                else
                {
                    dajitexiao(siwangkong, 0f, 195, 0, 0.5f);
                }


                // Points jingyuan's jinghua_open at the current BGouCaozuo target before opening
                // it, so the target must still be set at death.
                jingyuan.GetComponent<jinghua_open>().target = gameObject.GetComponent<BGouCaozuo>().target.gameObject;
                jingyuan.GetComponent<jinghua_open>().open();

                guai.chouhen = 0;
                // Destroy only takes effect at the end of the frame, so the object is moved far
                // out of the scene for the rest of this frame.
                gameObject.transform.position = new Vector3(10000, -10000, 100000);

                if (shuaguai)
                {
                    shuaguai.SetActive(true);
                }
                   
                Destroy(gameObject);
            }
        }
        else
        {
            if (life <= 0)
            {
                
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (!xuejino) {
                        dajitexiao(siwang, 0f, 195, -5f, 0.5f);
                    }
                    else
                    {
                        dajitexiao(siwangkong, 0f, 195, -5f, 0.5f);
                    }
                }
                else
                {
                    dajitexiao(siwangkong, 0f, 195, -5f, 0.5f);
                }

                jingyuan.GetComponent<jinghua_open>().target = gameObject.GetComponent<BGouCaozuo>().target.gameObject;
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

        // Creates the yanshizhadan effect lazily, once the skeleton's Bip01_Spine1 exists. Unity
        // reports a destroyed object as null, so a destroyed effect is created again on the next
        // frame.
        if(yanshizhadan_jianqi == null)
        {
            if (gameObject.GetComponent<BGouCaozuo>().Bip01_Spine1 != null)
            {
                GameObject yan = Resources.Load("texiao/yanshizhadan") as GameObject;
                Vector3 vv = transform.rotation.eulerAngles;
                cc.eulerAngles = vv;

                GameObject kk = GameObject.Instantiate(yan, transform.position + new Vector3(0f, 0f, 0f), cc);
                // The effect is parented to the spine's parent and then placed at local (-1, 0.8,
                // 0) with zero local rotation. Setting the local values after parenting places it
                // relative to that bone, not to the spawn rotation.
                kk.transform.parent = gameObject.GetComponent<BGouCaozuo>().Bip01_Spine1.parent;
                kk.transform.localPosition = new Vector3(-1f, 0.8f, 0f);

                kk.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                yanshizhadan_jianqi = kk;
            }
        }

        // xuetiao_show keeps falling every frame. zb is refreshed only while it is positive and
        // BGouCaozuo.dis is below 324; otherwise zb keeps its last value.
        xuetiao_show -= Time.deltaTime;
        if (xuetiao_show > 0 && GetComponent<BGouCaozuo>().dis < 324)
        {
            zb = Camera.main.WorldToScreenPoint(GetComponent<BGouCaozuo>().Bip01_Spine1.position + new Vector3(0, 1.5999999f, 0));
            // WorldToScreenPoint measures y from the bottom of the screen; subtracting it from
            // Screen.height measures it from the top instead.
            zb = new Vector2(zb.x,Screen.height-zb.y);
        }

        if(shoujibiansetime > 0)
        {
            // Uses fixedDeltaTime instead of the frame time, so it drops by a fixed step each
            // frame (0.236 with the default 0.02 step) whatever the frame rate.
            shoujibiansetime -= Time.fixedDeltaTime * 11.8f;
            if (shoujibianse)
            {
                shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0.188f,0,0));
            }
        }else if(shoujibiansetime > -5)
        {
            shoujibiansetime = -10;
            if (shoujibianse)
            {
                shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0, 0, 0));
            }
        }
    }

    void FixedUpdate()
    {
        // Once dazhongtime passes 0.1 it is parked at -1. The check comes before the increment, so
        // the value can exceed 0.1 for one fixed step.
        if (dazhongtime > 0.1f)
        {
            dazhongtime = -1;
        }
        if (dazhongtime >= 0)
        {
            // With ysbs and dundao at 1 and a 0.02 step, it rises 0.0168 per step. It passes 0.1
            // on the sixth step and is reset on the seventh.
            dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 0.3f;
        }

        // In a network game dazhongtime is forced negative every step, so the near-freeze in the
        // reactions never applies there.
        if (ralretix.NetMgr.isNetGame)
        {
            dazhongtime = -1;
        }

        // Reactions run before the cooldown counters advance, both in the fixed timestep.
        AttackUpdate();

        // Once tm exceeds mintime it stops growing, so tmpd stays true until tm is lowered again.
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
    /// Runs nothing unless BGouAnimation.state is hit; hit0 and any value without a case also do
    /// nothing.
    /// </summary>
    void AttackUpdate()
    {
        if (gameObject.GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.hit)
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
    /// Called every fixed step during the reaction. Animation.Play on a clip that is already
    /// playing does not rewind it, so the clip keeps advancing.
    /// </summary>
    void hit1()
    {
        GetComponent<Animation>().Play("beiji01");

        // For the first 0.2 seconds the object is kept upright (only yaw kept) and the clip runs
        // at normal speed; after that it plays at 0.7. Either phase drops to 0.01 while the
        // dazhong window is open.
        if (GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<Animation>()["beiji01"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                GetComponent<Animation>()["beiji01"].speed = 1f * zhuangtai.shijianzanting;
            }
        }
        else
        {
            hit1lookpd = false;
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<Animation>()["beiji01"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                GetComponent<Animation>()["beiji01"].speed = 0.7f * zhuangtai.shijianzanting;
            }
        }

        // A steady downward movey of 5 units per second keeps the object pressed down for the
        // whole reaction.
        GetComponent<BGouAnimation>().movey = -Time.deltaTime * 5f;
        // The push only applies between 0 and 0.15 seconds into the clip. For example, with z = 1,
        // a 0.02 step and shijianzanting at 1, movez is -0.02 * 1.2 * 3 * 1.08 ≈ -0.078 per step.
        // During the dazhong window the trailing factor 0 makes it zero.
        if (GetComponent<Animation>()["beiji01"].time > 0 &&
            GetComponent<Animation>()["beiji01"].time < 0.15f)
        {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<BGouAnimation>().movez = -Time.deltaTime * z * 1.2f * 3 * 0;
            }
            else
            {
                GetComponent<BGouAnimation>().movez = -Time.deltaTime * z * 1.2f * 3 * zhuangtai.shijianzanting*1.08f;
            }
        }
        else
        {
            GetComponent<BGouAnimation>().movez = 0;
        }

        // The reaction ends 0.1 seconds plus fps.ccyanchi before the clip's length. With a 1.0
        // second clip and ccyanchi at 0, it hands back to idle at 0.9 seconds.
        if (GetComponent<Animation>()["beiji01"].time >
            GetComponent<Animation>()["beiji01"].length - 0.1f-fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.idle;
        }

    }
    /// <summary>
    /// Faces nan1 during the first 0.2 seconds and plays at dazhaosudu. It uses no vertical motion
    /// and a small fixed backward drift (0.3 units per second) that ignores z.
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

        GetComponent<BGouAnimation>().movey =0;
        GetComponent<BGouAnimation>().movez = -Time.deltaTime *  0.1f*3; 

        if (GetComponent<Animation>()["beiji01"].time >
            GetComponent<Animation>()["beiji01"].length - 0.1f-fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.idle;
        }

    }
    /// <summary>
    /// Same timing, speeds and push window as hit1, applied to the beiji02 clip.
    /// </summary>
    void hit2()
    {
        GetComponent<Animation>().Play("beiji02");

        if (GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<Animation>()["beiji02"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                GetComponent<Animation>()["beiji02"].speed = 1f * zhuangtai.shijianzanting;
            }
        }
        else
        {
            hit1lookpd = false;
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<Animation>()["beiji02"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                GetComponent<Animation>()["beiji02"].speed = 0.7f * zhuangtai.shijianzanting;
            }
        }

        GetComponent<BGouAnimation>().movey = -Time.deltaTime * 5f;
        if (GetComponent<Animation>()["beiji02"].time > 0 &&
            GetComponent<Animation>()["beiji02"].time < 0.15f)
        {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<BGouAnimation>().movez = -Time.deltaTime * z * 1.2f * 3 * 0; 
            }
            else
            {
                GetComponent<BGouAnimation>().movez = -Time.deltaTime * z * 1.2f * 3 * zhuangtai.shijianzanting * 1.08f;
            }

        }
        else
        {
            GetComponent<BGouAnimation>().movez = 0;
        }

        if (GetComponent<Animation>()["beiji02"].time >
            GetComponent<Animation>()["beiji02"].length - 0.1f-fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.idle;
        }

    }
    /// <summary>
    /// Sets the speed to 1 first, then overrides it below by phase and by the dazhong window.
    /// </summary>
    void hit3()
    {
        GetComponent<Animation>().Play("beiji03");
        GetComponent<Animation>()["beiji03"].speed = 1f;
        if (GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            // Runs once per reaction. If the object's forward is more than 50 degrees from nan1's
            // forward, it just turns to face nan1. Otherwise it faces nan1, turns 180 degrees and
            // negates z. For example, at an angle of 0 the object ends up facing away from nan1
            // and z changes sign.
            if (!hit1lookpd)
            {
                hit1lookpd = true;
                if (nan1)
                {
                    if (Vector3.Angle(transform.forward, nan1.forward) > 50)
                    {
                        gameObject.transform.LookAt(nan1.transform);
                        gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    }
                    else
                    {
                        gameObject.transform.LookAt(nan1.transform);
                        gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y + 180, 0);
                        z *= -1;
                    }
                }

            }
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<Animation>()["beiji03"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                GetComponent<Animation>()["beiji03"].speed = 1f * zhuangtai.shijianzanting;
            }

        }
        else
        {
            hit1lookpd = false;
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<Animation>()["beiji03"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                GetComponent<Animation>()["beiji03"].speed = 0.7f * zhuangtai.shijianzanting;
            }
        }

        GetComponent<BGouAnimation>().movey = -Time.deltaTime * 5f;
        // The push window here is 0.2 seconds and the multiplier is 3 * 1.08 without the extra 1.2
        // used by hit1 and hit2.
        if (GetComponent<Animation>()["beiji03"].time > 0 &&
            GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<BGouAnimation>().movez = -Time.deltaTime * z * 1 * 3 * 0;
            }
            else
            {
                GetComponent<BGouAnimation>().movez = -Time.deltaTime * z * 1 * 3 * zhuangtai.shijianzanting * 1.08f;
            }

        }
        else
        {
            GetComponent<BGouAnimation>().movez = 0;
        }

        if (GetComponent<Animation>()["beiji03"].time >
            GetComponent<Animation>()["beiji03"].length - 0.1f-fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.idle;
        }
        
    }
    /// <summary>
    /// Uses the same facing choice as hit3, but without first clearing pitch and roll.
    /// </summary>
    void hit10()
    {
        GetComponent<Animation>().Play("beiji10");

        if (GetComponent<Animation>()["beiji10"].time < 0.2f)
        {
            if (!hit1lookpd)
            {
                hit1lookpd = true;
                if (nan1)
                {
                    if (Vector3.Angle(transform.forward, nan1.forward) > 50)
                    {
                        gameObject.transform.LookAt(nan1.transform);
                        gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    }
                    else
                    {
                        gameObject.transform.LookAt(nan1.transform);
                        gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y + 180, 0);
                        z *= -1;
                    }
                }

            }
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<Animation>()["beiji10"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                GetComponent<Animation>()["beiji10"].speed = 1f * zhuangtai.shijianzanting;
            }

        }
        else
        {
            hit1lookpd = false;
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<Animation>()["beiji10"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                // After 0.2 seconds the speed comes from BGouAnimation.suijiqishen, scaled by
                // shijianzanting, instead of the fixed 0.7.
                GetComponent<Animation>()["beiji10"].speed = GetComponent<BGouAnimation>().suijiqishen*zhuangtai.shijianzanting;
            }
        }

        GetComponent<BGouAnimation>().movey = -Time.deltaTime * 5f;
        // A longer push window of 0.55 seconds at 2 * z per second, scaled by shijianzanting.
        if (GetComponent<Animation>()["beiji10"].time > 0 &&
            GetComponent<Animation>()["beiji10"].time < 0.55f)
        {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<BGouAnimation>().movez = -Time.deltaTime * z * 3 * 0;
            }
            else
            {
                GetComponent<BGouAnimation>().movez = -Time.deltaTime * z * 2*zhuangtai.shijianzanting;
            }
            
        }
        else
        {
            GetComponent<BGouAnimation>().movez = 0;
        }
        
        if (GetComponent<Animation>()["beiji10"].time >
            GetComponent<Animation>()["beiji10"].length - 0.1f-fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Drives a launch arc by clip time. The rise in movey shrinks step by step (18.5, 13.5, 10.5
    /// times y) while the clip slows (0.777, 0.6216, 0.1554). It then holds height from 0.15 to
    /// 0.22 seconds and starts falling after 0.22.
    /// </summary>
    void hitfukong()
    {
        GetComponent<Animation>().Play("beiji_tiao");

        if (GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
        {
            // During the first 0.2 seconds BGouAnimation.zhuan is called on every step.
            GetComponent<BGouAnimation>().zhuan();
        }

        GetComponent<BGouAnimation>().movey = -Time.deltaTime * 5f;
        // The windows use strict bounds, so a time exactly equal to a bound (0, 0.05, 0.1, 0.15,
        // 0.22 or 0.28) falls through to the final falling branch for that step.
        if (GetComponent<Animation>()["beiji_tiao"].time > 0 &&
            GetComponent<Animation>()["beiji_tiao"].time < 0.05)
        {
            GetComponent<BGouAnimation>().movez = -Time.deltaTime * 3.5f * z * 4;
            GetComponent<BGouAnimation>().movey = Time.deltaTime * 18.5f * y *3.3f;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
        }
        else if (GetComponent<Animation>()["beiji_tiao"].time >0.05f &&
            GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            GetComponent<BGouAnimation>().movez = -Time.deltaTime * 2.5f * z * 4;
            GetComponent<BGouAnimation>().movey = Time.deltaTime * 13.5f * y *3.3f;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;

        }
        else if (GetComponent<Animation>()["beiji_tiao"].time > 0.1f && 
            GetComponent<Animation>()["beiji_tiao"].time < 0.15)
        {
            GetComponent<BGouAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<BGouAnimation>().movey = Time.deltaTime * 10.5f * y *3f;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.62160003f;
        }
        else if (GetComponent<Animation>()["beiji_tiao"].time > 0.15f && 
            GetComponent<Animation>()["beiji_tiao"].time < 0.22)
        {
            GetComponent<BGouAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<BGouAnimation>().movey = 0;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.15540001f;
        }
        else if (GetComponent<Animation>()["beiji_tiao"].time > 0.22f &&
            GetComponent<Animation>()["beiji_tiao"].time < 0.28)
        {
            GetComponent<BGouAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<BGouAnimation>().movey = -Time.deltaTime * 1 * y *3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.15540001f;
        }
        else
        {
            GetComponent<BGouAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<BGouAnimation>().movey = -Time.deltaTime * 3 * y *3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.15540001f;
        }

        // On finishing, motion is zeroed and BGouAnimation moves to jumpdaiji. The state field is
        // not reset here, unlike most other reactions.
        if (GetComponent<Animation>()["beiji_tiao"].time >
            GetComponent<Animation>()["beiji_tiao"].length - 0.1f-fps.ccyanchi)
        {
            GetComponent<BGouAnimation>().movez = 0;
            GetComponent<BGouAnimation>().movey = 0;
            gameObject.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// A short knock of 0.1 seconds, moving at y * 3 down and z * 2.4 back per second. After that,
    /// motion is zeroed until the clip ends and BGouAnimation moves to jumpdaiji.
    /// </summary>
    void hit6()
    {
        GetComponent<Animation>().Play("beiji06");
        GetComponent<Animation>()["beiji06"].speed = 1f;

        if (GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            GetComponent<BGouAnimation>().zhuan();
        }

        if (GetComponent<Animation>()["beiji06"].time > 0 &&
            GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            GetComponent<BGouAnimation>().movey = -Time.deltaTime * y * 3;
            GetComponent<BGouAnimation>().movez = -Time.deltaTime * z * 0.8f * 3;


        }
        else
        {
            GetComponent<BGouAnimation>().movey = 0;
            GetComponent<BGouAnimation>().movez = 0;
        }

        if (GetComponent<Animation>()["beiji06"].time >
            GetComponent<Animation>()["beiji06"].length - 0.1f-fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// Same as hit6, driven by the beiji07 clip.
    /// </summary>
    void hit7()
    {
        GetComponent<Animation>().Play("beiji07");
        GetComponent<Animation>()["beiji07"].speed = 1f;

        if (GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            GetComponent<BGouAnimation>().zhuan();
        }

        if (GetComponent<Animation>()["beiji07"].time > 0 &&
            GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            GetComponent<BGouAnimation>().movey = -Time.deltaTime * y * 3;
            GetComponent<BGouAnimation>().movez = -Time.deltaTime * z * 0.8f * 3;


        }
        else
        {
            GetComponent<BGouAnimation>().movey = 0;
            GetComponent<BGouAnimation>().movez = 0;
        }

        if (GetComponent<Animation>()["beiji07"].time >
            GetComponent<Animation>()["beiji07"].length - 0.1f-fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.jumpdaiji;
        }
    }
}
