/*
 * Handles how the Garrovel character reacts when struck, together with the GarrovelCaozuo,
 * GarrovelAnimation and GarrovelEffect components on the same object. Start picks a starting life
 * from the difficulty zhuangtai.hard and the kind zhonglei, then caches scene objects and the mesh
 * parts that flash when hit. Update turns life into a bar value, shows or hides the QTE and
 * armor-break markers, checks for death, attaches a bomb effect to the spine and drives the red
 * hit flash. FixedUpdate advances the hit-stop timer and several cooldown timers. While
 * GarrovelAnimation is in its hit state, it also runs the reaction that state selects: each
 * reaction plays a clip, applies knockback through movey and movez, and returns to idle near the
 * clip's end.
 */
using UnityEngine;

public partial class GarrovelHit : MonoBehaviour {
    public Transform nv2zhua_target;
    /// <summary>
    /// Selects which reaction AttackUpdate runs. hit0 matches no case, so nothing runs, and each
    /// reaction sets it back to hit0 when its clip nearly ends.
    /// </summary>
    public Hero_Hit state ;
	public float z ;
	float y ;
    /// <summary>
    /// Rolled once in Start with Random.Range(0, 10), so it holds an integer from 0 to 9.
    /// </summary>
    public int qtesuiji;
    /// <summary>
    /// Bar value recomputed every Update from life. The per-kind factors make the Start life of
    /// each kind and difficulty read as 100.
    /// </summary>
    public float lifexuetiao;
    /// <summary>
    /// Lagging copy of lifexuetiao that Update eases toward it a little each frame.
    /// </summary>
    public float lifexuetiaoyanchi;
    /// <summary>
    /// Mesh parts under gaojilingxu whose emission turns red while shoujibiansetime is positive.
    /// Any part that Start leaves null is skipped.
    /// </summary>
    public Transform shoujibianse;
    public Transform shoujibianse2;
    public Transform shoujibianse3;
    public Transform shoujibianse4;
    /// <summary>
    /// Copied from life at the end of Start, after the difficulty, kind and boss-skin rules have
    /// all been applied.
    /// </summary>
    public float lifemax;
    public bool jiaoxue;

    public GameObject xiangjitarget;
    public GameObject qteanniu;
    public GameObject pomutexiao;
    public GameObject yanshizhadan_jianqi;
    
    /// <summary>
    /// Screen point above the spine bone, in top-left-origin coordinates. It is refreshed only
    /// while xuetiao_show is positive and dis is in range.
    /// </summary>
    public Vector2 zb;
    /// <summary>
    /// Hit-flash countdown. Positive values tint the parts red, and Update parks it at -10 after
    /// restoring them so the reset runs only once.
    /// </summary>
    private float shoujibiansetime;
    
    /// <summary>
    /// Countdown lowered by deltaTime every Update with no floor. zb is tracked only while it stays
    /// above zero.
    /// </summary>
    public float xuetiao_show;

    /// <summary>
    /// Runs from 0 up to just past 0.1 in FixedUpdate, then parks at -1. The hit reactions slow
    /// down only while it is above 0.
    /// </summary>
    float dazhongtime;//被打中得停顿时间
    bool chufa;//出发其他动作
    bool laguai;//是否误入怪队伍
    /// <summary>
    /// Each lookpd flag lets its reaction face nan1 once within the first 0.2 s of the clip. It is
    /// cleared after that window so a later hit can turn again.
    /// </summary>
    bool hit1lookpd;
    /// <summary>
    /// Playback speed used by hitdazhao, 1 from the constructor.
    /// </summary>
    float dazhaosudu;
    bool hit2lookpd;
    bool hit3lookpd;
    bool hit10lookpd;

    public GameObject shoujiyinxiao;//受击音效
    /// <summary>
    /// Reused rotation holder for spawning the bomb effect with this object's current Euler angles.
    /// </summary>
    Quaternion cc;
    /// <summary>
    /// Sets defaults before Start runs. The 0.3 s windows are the limits the FixedUpdate timers
    /// count up to, and Start replaces life for recognised difficulty and kind combinations.
    /// </summary>
    public GarrovelHit()
    {
        y = 1f;
        dazhaosudu = 1f;
        mintime = 0.3f;
        mintime2 = 0.3f;
        mintime3 = 0.3f;
        mintime4 = 0.3f;
        mintime_nv2dingshen = 0.3f;
        luodilianzhao = 0.35f;
        cc = new Quaternion();
        life = 100f;
        life_host = 100f;
        life_dunpai = 200f;
    }
    #region 通用
    // Use this for initialization
    void Start () {
        // Instantiate names copies with a (Clone) suffix. Stripping it lets the boss-skin name
        // checks later in Start match both spawned and scene-placed copies.
        if (this.gameObject.name == "m_LX_DJS_boss_skin(Clone)")
        {
            this.gameObject.name = "m_LX_DJS_boss_skin";
        }
        

        // Scene lookups by name fill references only when the inspector left them empty.
        // GameObject.Find returns null if no active object has that name.
        if (xiangjitarget == null)
        {
            xiangjitarget = GameObject.Find("target");
        }

        if (xueji3 == null)
        {
            xueji3 = GameObject.Find("xueji1");
        }

        // Ensures exactly one Obj_shake component exists, without adding a duplicate.
        if (this.gameObject.GetComponent<Obj_shake>())
        {


        }
        else
        {
            this.gameObject.AddComponent<Obj_shake>();
        }
        
        state = Hero_Hit.hit0;
        // Start life depends on the difficulty zhuangtai.hard and the kind zhonglei from
        // GarrovelCaozuo. For example, hard 1 with kind 1 gives 804 * 0.75 = 603, and hard 5 with
        // kind 2 gives 700 * 1.1 = 770. Difficulties outside 1 to 6 or kinds outside 1 to 4 keep
        // the constructor's 100.
        if (zhuangtai.hard == 1)
        {
            if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
            {
                life = 804 * 0.75f * 1f;
            }
            else if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 2)
            {
                life = 840 * 0.75f * 1f;
            }
            else if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 3)
            {
                life = 900 * 0.75f * 1f;
            }
            else if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 4)
            {
                life = 780 * 0.75f * 1f;
            }
            
            
        }
        else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            // Difficulties 2, 3 and 4 share the base values unscaled, for example 670 for kind 1.
            if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
            {
                life = 670*1f;
            }
            else if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 2)
            {
                life = 700*1f;
            }
            else if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 3)
            {
                life = 750*1f;
            }
            else if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 4)
            {
                life = 650*1f;
            }

        }
        else if (zhuangtai.hard == 5)
        {
            
            if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
            {
                life = 670 * 1.1f * 1f;
            }
            else if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 2)
            {
                life = 700 * 1.1f * 1f;
            }
            else if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 3)
            {
                life = 750 * 1.1f * 1f;
            }
            else if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 4)
            {
                life = 650 * 1.1f * 1f;
            }








        }
        else if (zhuangtai.hard == 6)
        {

            // Difficulty 6 scales the base by 1.2, so kind 1 gets 670 * 1.2 = 804.
            if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
            {
                life = 670 * 1.2f * 1f;
            }
            else if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 2)
            {
                life = 700 * 1.2f * 1f;
            }
            else if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 3)
            {
                life = 750 * 1.2f * 1f;
            }
            else if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 4)
            {
                life = 650 * 1.2f * 1f;
            }








        }
        // The boss skin overrides every difficulty result with 1600 * 1.125 = 1800. This must come
        // after the difficulty block and before life_powu and lifemax are copied.
        if (this.gameObject.name == "m_LX_DJS_boss_skin")
        {
            life = 1600*1.125f;
        }
        // life_powu starts equal to the final life, and max_powu starts at 2.
        life_powu = life * 1f;
        max_powu = 2;

        // texiao3 falls back to a prefab loaded from a Resources folder. Resources.Load returns
        // null if the path has no asset, and the as-cast keeps that null.
        if (texiao3 == null)
        {
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
        }

        qtesuiji = Random.Range(0, 10);
        // Only the boss skin receives a xuetiao_garrovel component, and only if it has none yet.
        if (this.gameObject.name == "m_LX_DJS_boss_skin")
        {
            if (this.gameObject.GetComponent<xuetiao_garrovel>())
            {


            }
            else
            {
                this.gameObject.AddComponent<xuetiao_garrovel>();
            }
        }
        
        // jingyuan must be assigned and carry jinghua_open. Otherwise this line throws, and the
        // rest of Start, including lifemax and the flash parts, never runs.
        jingyuan.GetComponent<jinghua_open>().wupinname1 = "yiben";


        lifemax=life;

        // The chained Find calls need a direct child named gaojilingxu, because calling Find on a
        // null Transform throws. A missing second-level part only yields null, which Update checks
        // before use.
        shoujibianse = this.gameObject.transform.Find("gaojilingxu").Find("body");
        shoujibianse2 = this.gameObject.transform.Find("gaojilingxu").Find("P01");
        shoujibianse3 = this.gameObject.transform.Find("gaojilingxu").Find("P03");
        shoujibianse4 = this.gameObject.transform.Find("gaojilingxu").Find("pijian");
    }
	
	// Update is called once per frame
	void Update () {
        #region 血条数值显示
        // Each factor equals 100 divided by the Start life for that kind and difficulty, so a
        // fresh character shows 100. Kind 1 on hard 1 starts at 603, and 603 * 0.16583748 ≈ 100;
        // on hard 6 it starts at 804, and 804 * 0.12437811 ≈ 100.
        if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
        {
            if (zhuangtai.hard == 1)
            {
                lifexuetiao = life * 0.16583748f;
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                lifexuetiao = life * 0.14925373f;
            }
            else if (zhuangtai.hard == 5)
            {
                lifexuetiao = life * 0.1356852f;
            }
            else if (zhuangtai.hard == 6)
            {
                lifexuetiao = life * 0.12437811f;
            }

        }
        else if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 2)
        {
            if (zhuangtai.hard == 1)
            {
                lifexuetiao = life * 0.15873016f;
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                lifexuetiao = life * 0.14285715f;
            }
            else if (zhuangtai.hard == 5)
            {
                lifexuetiao = life * 0.12987013f;
            }
            else if (zhuangtai.hard == 6)
            {
                lifexuetiao = life * 0.11904761f;
            }
        }
        else if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 3)
        {
            if (zhuangtai.hard == 1)
            {
                lifexuetiao = life * 0.14814815f;
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                lifexuetiao = life * 0.13333334f;
            }
            else if (zhuangtai.hard == 5)
            {
                lifexuetiao = life * 0.12121212f;
            }
            else if (zhuangtai.hard == 6)
            {
                lifexuetiao = life * 0.111111104f;
            }
        }
        else if (this.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 4)
        {
            if (zhuangtai.hard == 1)
            {
                lifexuetiao = life * 0.17094018f;
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                lifexuetiao = life * 0.15384616f;
            }
            else if (zhuangtai.hard == 5)
            {
                lifexuetiao = life * 0.13986014f;
            }
            else if (zhuangtai.hard == 6)
            {
                lifexuetiao = life * 0.12820512f;
            }












        }

        // Moves the lagging value by the fraction deltaTime * 1.75 of the gap each frame. At 60
        // frames per second that is about 2.9 percent, so the gap halves in roughly 23 frames.
        lifexuetiaoyanchi=Mathf.Lerp(lifexuetiaoyanchi, lifexuetiao, Time.deltaTime * 1.75f);
        #endregion

        #region qte按钮控制

        // The QTE button is shown while GarrovelCaozuo's xuruotime is positive, unless nan1's
        // qibosspd is set. In that case the button keeps whatever state it had, and it is hidden
        // only once xuruotime is no longer positive.
        if (this.gameObject.GetComponent<GarrovelCaozuo>().xuruotime > 0f)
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

        // The armor-break effect follows the same rule, driven by pomutime.
        if (this.gameObject.GetComponent<GarrovelCaozuo>().pomutime > 0f)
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

        #endregion

        #region 多连王技死亡判定
        // In lianwang mode, death is read from life_host and triggered whenever it is at or below
        // zero. Otherwise this check applies only during an attack while GarrovelEffect's
        // pofangcaizhi1 material has a positive _Alpha. The hit reactions run their own death
        // checks.
        if (this.gameObject.GetComponent<GarrovelCaozuo>().lianwang)
        {
            if (life_host <= 0)
            {
                siwangfangfa("beiji10");
            }

        }
        else
        {
            if (this.gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.attack)
            {
                if (this.gameObject.GetComponent<GarrovelEffect>().pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") > 0f)
                {
                    if (life <= 0)
                    {
                        siwangfangfa("beiji10");
                    }
                }

            }
        }
        #endregion

        #region 创建燕十一炸弹
        // Created once Bip01_Spine1 is available. Because Unity reports a destroyed object as
        // null, the effect is rebuilt on the next frame if it is ever destroyed.
        if (yanshizhadan_jianqi == null)
        {
            if (this.gameObject.GetComponent<GarrovelCaozuo>().Bip01_Spine1!=null)
            {
                GameObject prefab = Resources.Load("texiao/yanshizhadan") as GameObject;
                Vector3 jiaodu = this.transform.rotation.eulerAngles;
                cc.eulerAngles = jiaodu;
                // Spawned at this object's position and rotation, then reparented to the spine
                // bone's parent with a fixed local offset and zero local rotation, so it follows
                // the skeleton.
                GameObject g = Instantiate(prefab, this.transform.position + new Vector3(000, 000, 000), cc); ;
                g.transform.parent = this.gameObject.GetComponent<GarrovelCaozuo>().Bip01_Spine1.parent;
                g.transform.localPosition = new Vector3(-0.08f-0.0000056f, 0.28f, 0.01f);
                g.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                yanshizhadan_jianqi = g;
                
            }
            
        }
        #endregion

        #region 血条文字显示,剑气受击变色
        xuetiao_show-=Time.deltaTime;
        // dis is compared with 18 squared (324), so tracking stops beyond that value even while
        // xuetiao_show is still positive.
        if (xuetiao_show > 0 && this.GetComponent<GarrovelCaozuo>().dis < (18f * 18f))
        {
            zb = Camera.main.WorldToScreenPoint(this.GetComponent<GarrovelCaozuo>().Bip01_Spine1.position + new Vector3(0,1.5999999f,0));
            // WorldToScreenPoint measures y from the bottom of the screen. Subtracting from
            // Screen.height gives the top-left origin used by GUI drawing.
            zb = new Vector2(zb.x, Screen.height - zb.y);
        }

        // Each Update lowers the flash timer by fixedDeltaTime * 8.8. With Unity's default fixed
        // step of 0.02 s that is 0.176 per frame, so a value of 1 keeps the red tint for about six
        // frames.
        if (shoujibiansetime>0)
        {
            shoujibiansetime -= Time.fixedDeltaTime * 8.8f;
            if (shoujibianse)
            {
                shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0.158f, 0, 0));
            }
            if (shoujibianse2)
            {
                shoujibianse2.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0.158f, 0, 0));
            }
            if (shoujibianse3)
            {
                shoujibianse3.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0.158f, 0, 0));
            }
            if (shoujibianse4)
            {
                shoujibianse4.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0.158f, 0, 0));
            }
        }
        else if(shoujibiansetime> - 5)
        {
            // Entered once after the timer drops to zero or below. Setting -10 puts it under the
            // -5 threshold, so the reset to black is not repeated every frame.
            shoujibiansetime = -10;
            if (shoujibianse)
            {
                shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0, 0, 0));
            }
            if (shoujibianse2)
            {
                shoujibianse2.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0, 0, 0));
            }
            if (shoujibianse3)
            {
                shoujibianse3.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0, 0, 0));
            }
            if (shoujibianse4)
            {
                shoujibianse4.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0, 0, 0));
            }
        }
        #endregion

    }
    #endregion
    #region 通用

    void FixedUpdate()
    {
        #region 顿刀
        // The cap is checked before the increment, so the timer may pass 0.1 in one step and is
        // stopped at -1 on the next. Any negative value stays put until set again.
        if (dazhongtime > 0.1f)
        {
            dazhongtime = -1f;
        }
        if (dazhongtime >= 0)
        {
            // The growth rate scales with the global factors ysbs and dundao. With both at 1 it
            // adds 0.84 per second, so a timer started at 0 reaches 0.1 in about 0.12 s.
            dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs*zhuangtai.dundao*0.3f;
        }

        // Networked games cancel hit-stop entirely by overwriting the timer on every physics step.
        if (ralretix.NetMgr.isNetGame)
        {
            dazhongtime = -1f;
        }
        #endregion 
        // Hit reactions run before the cooldown timers advance within the same physics step.
        AttackUpdate();
        // Inside FixedUpdate, Time.deltaTime is the fixed step. Each timer counts up to its 0.3 s
        // window and then sets its flag; nothing here resets the timers or clears the flags.
        if (tm <= mintime)
        {
            tm += Time.deltaTime;
        }
        else
        {
            tmpd = true;
        }

        if (tm2 <= mintime2)
        {
            tm2 += Time.deltaTime;
        }
        else
        {
            tmpd2 = true;
        }

        if (tm3 <= mintime3)
        {
            tm3 += Time.deltaTime;
        }
        else
        {
            tmpd3 = true;
        }

        if (tm4 <= mintime4)
        {
            tm4 += Time.deltaTime;
        }
        else
        {
            tmpd4 = true;
        }
       
        if (tm_nv2dingshen <= mintime_nv2dingshen)
        {
            tm_nv2dingshen += Time.deltaTime;
        }
        else
        {
            tmpd_nv2dingshen = true;
        }
        
	}

    /// <summary>
    /// Dispatches on state only while GarrovelAnimation is in its hit state. hit0 and any value not
    /// listed do nothing.
    /// </summary>
    void AttackUpdate()
    {
        if (this.gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit)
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
 #endregion

    /// <summary>
    /// Runs every physics step while the reaction lasts. The clip's current time decides each
    /// phase: the facing window, the speed, the knockback, the end and the death check.
    /// </summary>
    void hit1()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji01");
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            if (!hit1lookpd)
            {
                hit1lookpd = true;
                this.gameObject.transform.LookAt(nan1.transform);
                this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
                
            }
            // Hit-stop: while the attacker flags dazhong and dazhongtime is positive, the clip
            // crawls at 0.01 times the time scale shijianzanting. Otherwise it plays at 1.18 times
            // that scale, halved after the first 0.2 s.
            if (PersonAttack_nan1.dazhong == true && dazhongtime > 0)
            {
                this.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.01f * zhuangtai.shijianzanting;
               
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji01"].speed = 1 * zhuangtai.shijianzanting * 1.18f;
            }
        }
        else
        {
            hit1lookpd = false;
            if (PersonAttack_nan1.dazhong == true && dazhongtime > 0)
            {
                this.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.01f * zhuangtai.shijianzanting;

            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.5f * zhuangtai.shijianzanting * 1.18f;
            }
            
            
        }
        // movey is pushed down on every step of the reaction, while movez backs the character off
        // only during the first 0.15 s of the clip.
        this.GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5 ;
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time > 0 && this.gameObject.GetComponent<Animation>()["beiji01"].time < 0.15f)
        {
            if (PersonAttack_nan1.dazhong == true && dazhongtime > 0)
            {
                this.GetComponent<GarrovelAnimation>().movez = -Time.deltaTime * z * 1.2f * 3f * 0f;

            }
            else
            {
                // With a 0.02 s step, z = 1 and shijianzanting = 1, this gives -0.02 * 1.2 * 3 *
                // 2.158 ≈ -0.155 per step. During hit-stop the factor 0 above makes it zero.
                this.GetComponent<GarrovelAnimation>().movez = -Time.deltaTime * z * 1.2f * 3f * zhuangtai.shijianzanting * 2.158f;
            }
            
        }
        else
        {
            this.GetComponent<GarrovelAnimation>().movez = 0;
        }
        
        // Ends the reaction 0.1 s plus fps.ccyanchi before the clip's length, returning both state
        // machines to their resting states.
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time > (this.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi))
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;

        }
        // The death check runs after the end check and needs the clip past 0.1 s minus
        // fps.ccyanchi. In lianwang mode it reads life_host instead of life.
        if (this.gameObject.GetComponent<GarrovelCaozuo>().lianwang)
        {
            if (life_host <= 0&& this.gameObject.GetComponent<Animation>()["beiji01"].time > (0.1f - fps.ccyanchi))
            {
                siwangfangfa("beiji01");
            }

        }
        else
        {
            if (life <= 0&& this.gameObject.GetComponent<Animation>()["beiji01"].time > (0.1f - fps.ccyanchi))
            {
                siwangfangfa("beiji01");
            }
        }
        
	}
    /// <summary>
    /// Reuses beiji01 at the fixed speed dazhaosudu, with no hit-stop slowdown. It faces nan1 on
    /// every step of the first 0.2 s rather than once, sets movez to -0.3 times the step
    /// throughout, and has no death check of its own.
    /// </summary>
    void hitdazhao()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji01");
        this.gameObject.GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            this.gameObject.transform.LookAt(nan1.transform);
            this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
        }
        this.GetComponent<GarrovelAnimation>().movey = 0 ;
        this.GetComponent<GarrovelAnimation>().movez = -Time.deltaTime * 0.1f * 3f;

        if (this.gameObject.GetComponent<Animation>()["beiji01"].time > (this.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi))
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;

        }
	}
    /// <summary>
    /// Same flow as hit1, using clip beiji02 and the flag hit2lookpd.
    /// </summary>
    void hit2()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji02");
        if (this.gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            if (!hit2lookpd)
            {
                hit2lookpd = true;
                this.gameObject.transform.LookAt(nan1.transform);
                this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);

            }
            if (PersonAttack_nan1.dazhong == true && dazhongtime > 0)
            {
                this.gameObject.GetComponent<Animation>()["beiji02"].speed = 0.01f * zhuangtai.shijianzanting;

            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji02"].speed = 1 * zhuangtai.shijianzanting * 1.18f;
            }
        }
        else
        {
            hit2lookpd = false;
            if (PersonAttack_nan1.dazhong == true && dazhongtime > 0)
            {
                this.gameObject.GetComponent<Animation>()["beiji02"].speed = 0.01f * zhuangtai.shijianzanting;

            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji02"].speed = 0.5f * zhuangtai.shijianzanting * 1.18f;
            }
            
            
        }
        this.GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["beiji02"].time > 0 && this.gameObject.GetComponent<Animation>()["beiji02"].time < 0.15f)
        {
            if (PersonAttack_nan1.dazhong == true && dazhongtime > 0)
            {
                this.GetComponent<GarrovelAnimation>().movez = -Time.deltaTime * z * 1.2f * 3f * 0f;
            }
            else
            {
                this.GetComponent<GarrovelAnimation>().movez = -Time.deltaTime * z * 1.2f * 3f * zhuangtai.shijianzanting * 2.158f;
                
            }
            
        }
        else
        {
            this.GetComponent<GarrovelAnimation>().movez = 0;
        }
        if (this.gameObject.GetComponent<Animation>()["beiji02"].time > (this.gameObject.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi))
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;

        }
        if (this.gameObject.GetComponent<GarrovelCaozuo>().lianwang)
        {
            if (life_host <= 0&& this.gameObject.GetComponent<Animation>()["beiji02"].time > (0.1f - fps.ccyanchi))
            {
                siwangfangfa("beiji02");
            }

        }
        else
        {
            if (life <= 0&& this.gameObject.GetComponent<Animation>()["beiji02"].time > (0.1f - fps.ccyanchi))
            {
                siwangfangfa("beiji02");
            }
        }
    }

    /// <summary>
    /// Follows hit1 with clip beiji03. The speed of 1 set first is always replaced later in the
    /// same call, and knockback lasts 0.175 s with a factor of 1 instead of 1.2.
    /// </summary>
    void hit3()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji03");
		this.gameObject.GetComponent<Animation>()["beiji03"].speed=1;
        if (this.gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            if (!hit3lookpd)
            {
                hit3lookpd = true;
                this.gameObject.transform.LookAt(nan1.transform);
                this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);

            }
            if (PersonAttack_nan1.dazhong == true && dazhongtime > 0)
            {
                this.gameObject.GetComponent<Animation>()["beiji03"].speed = 0.01f * zhuangtai.shijianzanting;

            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji03"].speed = 1 * zhuangtai.shijianzanting * 1.18f;
            }
        }
        else
        {
            hit3lookpd = false;
            if (PersonAttack_nan1.dazhong == true && dazhongtime > 0)
            {
                this.gameObject.GetComponent<Animation>()["beiji03"].speed = 0.01f * zhuangtai.shijianzanting;

            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji03"].speed = 0.5f * zhuangtai.shijianzanting * 1.18f;
            }
            
            
        }
        this.GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5 ;
        if (this.gameObject.GetComponent<Animation>()["beiji03"].time > 0 && this.gameObject.GetComponent<Animation>()["beiji03"].time < 0.175f)
        {
            if (PersonAttack_nan1.dazhong == true && dazhongtime > 0)
            {
                this.GetComponent<GarrovelAnimation>().movez = -Time.deltaTime * z * 1f * 3f * 0f;
            }
            else
            {
                this.GetComponent<GarrovelAnimation>().movez = -Time.deltaTime * z * 1f * 3f * zhuangtai.shijianzanting * 2.158f;
            }
           
        }
        else
        {
            this.GetComponent<GarrovelAnimation>().movez = 0;
        }
        if (this.gameObject.GetComponent<Animation>()["beiji03"].time > (this.gameObject.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi))
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;

        }
        if (this.gameObject.GetComponent<GarrovelCaozuo>().lianwang)
        {
            if (life_host <= 0&& this.gameObject.GetComponent<Animation>()["beiji03"].time > (0.1f - fps.ccyanchi))
            {
                siwangfangfa("beiji03");
            }

        }
        else
        {
            if (life <= 0&& this.gameObject.GetComponent<Animation>()["beiji03"].time > (0.1f - fps.ccyanchi))
            {
                siwangfangfa("beiji03");
            }
        }
	}
    /// <summary>
    /// Longer reaction on beiji10. After the first 0.2 s its speed comes from GarrovelAnimation's
    /// suijiqishen, doubled once the clip passes 0.6 s, so hit-stop affects speed only in that
    /// first window. Knockback lasts 0.55 s, without the 1.2 and 2.158 factors.
    /// </summary>
    void hit10()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji10");
        if (this.gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
        {
            if (!hit10lookpd)
            {
                hit10lookpd = true;
                this.gameObject.transform.LookAt(nan1.transform);
                this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
                

            }
            if (PersonAttack_nan1.dazhong == true && dazhongtime > 0)
            {
                this.gameObject.GetComponent<Animation>()["beiji10"].speed = 0.01f * zhuangtai.shijianzanting;

            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji10"].speed = 1f * zhuangtai.shijianzanting;
            }
        }
        else
        {
            hit10lookpd = false;
            if (this.gameObject.GetComponent<Animation>()["beiji10"].time > 0.6f)
            {
                this.gameObject.GetComponent<Animation>()["beiji10"].speed = this.gameObject.GetComponent<GarrovelAnimation>().suijiqishen*2f * zhuangtai.shijianzanting;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji10"].speed = this.gameObject.GetComponent<GarrovelAnimation>().suijiqishen * zhuangtai.shijianzanting;
            }
            
        }
        this.GetComponent<GarrovelAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["beiji10"].time > 0 && this.gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
        {
            if (PersonAttack_nan1.dazhong == true && dazhongtime > 0)
            {
                this.GetComponent<GarrovelAnimation>().movez = -Time.deltaTime * z  * 3f * 0f;
            }
            else
            {
                // With a 0.02 s step, z = 1 and shijianzanting = 1, this gives -0.06 per step.
                this.GetComponent<GarrovelAnimation>().movez = -Time.deltaTime * z  * 3f * zhuangtai.shijianzanting;
            }
            
        }
        else
        {
            this.GetComponent<GarrovelAnimation>().movez = 0;
        }
        if (this.gameObject.GetComponent<Animation>()["beiji10"].time > (this.gameObject.GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi))
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<GarrovelAnimation>().state = GarrovelAnimation.Hero_State.idle;

        }
        if (this.gameObject.GetComponent<GarrovelCaozuo>().lianwang)
        {
            if (life_host <= 0&& this.gameObject.GetComponent<Animation>()["beiji10"].time > (0.1f - fps.ccyanchi))
            {
                siwangfangfa("beiji10");
            }

        }
        else
        {
            if (life <= 0&& this.gameObject.GetComponent<Animation>()["beiji10"].time > (0.1f - fps.ccyanchi))
            {
                siwangfangfa("beiji10");
            }
        }
	}
    private float luodilianzhao;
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
	/// mintime through mintime4 and mintime_nv2dingshen are the 0.3 s windows set in the
	/// constructor. Each tm timer in FixedUpdate counts toward its own window and then sets the
	/// matching tmpd flag.
	/// </summary>
	private float mintime;

	private float tm;
    private bool tmpd;
    private float mintime2;

    private float tm2;
    private bool tmpd2;
    private float mintime3;

    private float tm3;
    private bool tmpd3;
    private float mintime4;

    private float tm4;
    private bool tmpd4;
    private float mintime_nv2dingshen;

    private float tm_nv2dingshen;
    private bool tmpd_nv2dingshen; 
    
    
    /// <summary>
    /// life is the health checked in normal mode, and life_host replaces it in lianwang mode. life,
    /// life_host and life_dunpai start at the constructor values of 100, 100 and 200, and Start
    /// changes only life.
    /// </summary>
    public float life ;
    public float life_host ;
    public float life_dunpai;
    private float life_powu;
    private int num_powu;
    private int max_powu;
    public GameObject dunpai;
    public GameObject dunpaibroke;
    public GameObject wupin;
    /// <summary>
    /// Target of the LookAt calls in the hit reactions, and the source of the qibosspd flag read in
    /// Update.
    /// </summary>
    public Transform nan1;
    public Transform nan2;
    public Transform nv1;
    public Transform nv2;
     public GameObject[] jian;
    public GameObject jian_dingshen;
    public bool qianhoupd;
    
    float oldlife;
    public GameObject jingyuan;
    public GameObject shuaguai;
    public GameObject daoguang;
    public GameObject buwawa;
}
