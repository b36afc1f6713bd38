/*
 * Runs an enemy's health, boss phases and hit reactions on one GameObject, working with the
 * sibling WmCaozuo, WmAnimation, WmAttack and Animation components. Start sets the starting life
 * from WmCaozuo.zhonglei and adds helper components if they are missing. Update floors, heals and
 * checks life, moves a boss through phases 10, 20 and 30, and switches to the die reaction at zero
 * life. FixedUpdate advances the hit-stop window and calls AttackUpdate, which runs the reaction
 * named by state only while WmAnimation.state is hit. Each reaction plays a clip, paces it by clip
 * time, writes movez and movey, and hands control back by changing WmAnimation.state near the
 * clip's end.
 */
using UnityEngine;
using DG.Tweening;

public partial class WmHit : MonoBehaviour
{
    public Transform nv2zhua_target;
    /// <summary>
    /// The reaction AttackUpdate runs each physics step; hit0 matches no case, so it means no
    /// reaction.
    /// </summary>
    public Hero_Hit state;
    public float z;
    /// <summary>
    /// Vertical multiplier for the launch movement in hitfukong.
    /// </summary>
    float y = 1;
    public int qtesuiji;
    public Transform shoujibianse;
    public bool jiaoxue;
    public GameObject xiangjitarget;
    public GameObject qteanniu;

    public GameObject pomutexiao;
    public GameObject yanshizhadan_jianqi;
    public bool qiehuan1pd, qiehuan2pd;
    /// <summary>
    /// Seconds of healing left; Update adds 258 life per second while it is positive.
    /// </summary>
    float jiaxuetime = 0;
    /// <summary>
    /// Countdown before the phase-30 boss reappears after vanishing; -9 marks it as spent.
    /// </summary>
    float yinshentime1 = 8;
    /// <summary>
    /// The same countdown for the second vanish below 333 life; its starting value of 8 also
    /// detects the first frame of that vanish.
    /// </summary>
    float yinshentime2 = 8;
    float shoujibiansetime = 0;
    /// <summary>
    /// Hit-stop window: it grows from zero in FixedUpdate and parks at -1 once it passes 0.1, and
    /// reactions freeze their clips only while it is above zero.
    /// </summary>
    float dazhongtime = 0;
    bool chufa = false;
    bool shuajingyuan = false;
    public bool xuegongpd = false;
    bool laguai;
    float dazhaosudu = 1;

    public GameObject shoujiyinxiao;


    /// <summary>
    /// Each tm counter adds up physics time until it passes its mintime, and then sets its tmpd
    /// flag.
    /// </summary>
    float mintime = 0.3f;
    float tm = 0;
    bool tmpd;

    float mintime2 = 0.3f;
    float tm2 = 0;
    bool tmpd2;

    float mintime3 = 0.3f;
    float tm3 = 0;
    bool tmpd3;

    float mintime4 = 0.3f;
    float tm4 = 0;
    bool tmpd4;

    float mintime_nv2dingshen = 0.3f;
    float tm_nv2dingshen = 0;
    bool tmpd_nv2dingshen;
    public bool qianhoupd = false;

    float luodilianzhao = 0.35f;

    public GameObject fangyu;
    public GameObject texiao1;
    public GameObject texiao1huaban;
    public GameObject texiao2, texiao3, gongtexiao, huotexiao, bingtexiao;
    public GameObject xueji1;
    public GameObject xueji2;
    public GameObject xueji3;
    public bool xuejino = false;
    public GameObject siwang;
    public GameObject siwangkong;


	/// <summary>
	/// Inspector default; Start replaces it for zhonglei 10, 20 and 30.
	/// </summary>
	public float life = 100;
	public float life_dunpai = 300;
    float life_powu = 100;
    int num_powu = 0;
    int max_powu = 2;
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
    public bool xiaoshi;
    /// <summary>
    /// Reused rotation for spawning the effect in Update.
    /// </summary>
    Quaternion cc;
    // Use this for initialization
    void Start()
    {

        // Fallback lookup by object name for when the Inspector field is left empty.
        if (xiangjitarget == null)
        {
            xiangjitarget = GameObject.Find("target");
        }
        if (xueji3 == null)
        {
            xueji3 = GameObject.Find("xueji1");
        }
        // Adds Obj_shake only when none is present, so the object never carries two.
        if (this.gameObject.GetComponent<Obj_shake>())
        {

        }
        else
        {
            this.gameObject.AddComponent<Obj_shake>();
        }

        state = Hero_Hit.hit0;
        // Starting life per phase: 10 gives 9999, 20 gives 6666 and 30 gives 3333, which match the
        // thresholds Update uses to move to the next phase. Any other zhonglei keeps the Inspector
        // value, and only 20 and 30 set baohuopd here.
        if (this.gameObject.GetComponent<WmCaozuo>().zhonglei == 10)
        {
            life = 9999f;
        }
        else if (this.gameObject.GetComponent<WmCaozuo>().zhonglei == 20)
        {
            life = 6666f;
            this.gameObject.GetComponent<WmCaozuo>().baohuopd = true;
        }
        else if (this.gameObject.GetComponent<WmCaozuo>().zhonglei == 30)
        {
            life = 3333f;
            this.gameObject.GetComponent<WmCaozuo>().baohuopd = true;
        }

       
        // Copies the final starting life, so it must run after the zhonglei branch above.
        life_powu = life * 1f;
        max_powu = 2;

        if (texiao3 == null)
        {
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;

        }
        // Integer Random.Range excludes its upper bound, so qtesuiji falls in 0 to 9.
        qtesuiji = Random.Range(0, 10);

        if (this.gameObject.GetComponent<xuetiao_wm>())
        {

        }
        else
        {
            this.gameObject.AddComponent<xuetiao_wm>();
        }
        // Transform.Find searches child names and returns null when none matches; the checks in
        // Update allow for that.
        shoujibianse = this.gameObject.transform.Find("Kouqiang");
    }

    // Update is called once per frame
    void Update()
    {
        // While wudi is set, life cannot stay below 188, so the die check further down cannot
        // trigger.
        if (this.gameObject.GetComponent<WmCaozuo>().wudi == true)
        {
            if (life < 188f)
            {
                life = 188f;
            }
        }
        // The healing is not clamped. A 3.8 second heal adds about 3.8 × 258 ≈ 980 life, and 3.58
        // seconds adds about 924.
        if (jiaxuetime > 0)
        {
            jiaxuetime -= Time.deltaTime;
            life += Time.deltaTime * 258f;
        }
        if (this.gameObject.GetComponent<WmCaozuo>().zhonglei == 10)
        {

            // The first frame life drops below the phase-20 start (6666), a 9 second xuruotime
            // begins; qiehuan1pd keeps it from restarting each frame.
            if (life < 1f * 6666f && qiehuan1pd == false)
            {
                qiehuan1pd = true;
                this.gameObject.GetComponent<WmCaozuo>().xuruotime = 9f;

            }
            // Once xuruotime has fallen below 1, the boss is forced into attack3, becomes phase 20
            // and starts healing. If life is already under 3333 at that point, the phase-20 check
            // fires on the next frame.
            if (qiehuan1pd == true && this.gameObject.GetComponent<WmCaozuo>().xuruotime < 1f)
            {
                this.gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
                this.gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.attack3;

                this.gameObject.GetComponent<WmCaozuo>().zhonglei = 20;

                this.gameObject.GetComponent<WmCaozuo>().xuruotime = 0;
                jiaxuetime = 3.8f;

            }
        }
        else if (this.gameObject.GetComponent<WmCaozuo>().zhonglei == 20)
        {
            // Same pattern at the phase-30 start (3333), with its own one-shot flag.
            if (life < 1f * 3333f && qiehuan2pd == false)
            {
                qiehuan2pd = true;
                this.gameObject.GetComponent<WmCaozuo>().xuruotime = 9f;

            }
            // The transition vanishes the boss (yinshenpd with the duoshan_houshunyi attack),
            // resets pugong1num, sets phase 30 and heals for 3.58 seconds.
            if (qiehuan2pd == true && this.gameObject.GetComponent<WmCaozuo>().xuruotime < 1f)
            {
                this.gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
                this.gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_houshunyi;

                this.gameObject.GetComponent<WmCaozuo>().yinshenpd = true;
                this.gameObject.GetComponent<WmCaozuo>().pugong1num = 0;

                this.gameObject.GetComponent<WmCaozuo>().zhonglei = 30;

                this.gameObject.GetComponent<WmCaozuo>().xuruotime = 0;
                jiaxuetime = 3.58f;

            }
        }
        else if (this.gameObject.GetComponent<WmCaozuo>().zhonglei == 30)
        {
            // yinshentime1 counts down from 8 once phase 30 is reached. At zero or below, a single
            // frame forces the reappear attack with a 2.58 second attack1time. Setting -9 fails
            // both the > 0 and > -5 tests, so the branch never runs again.
            if (yinshentime1 > 0)
            {
                yinshentime1 -= Time.deltaTime;
            }
            else if (yinshentime1 > -5)
            {
                this.gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
                this.gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_qianshunyi;
                this.gameObject.GetComponent<WmCaozuo>().yinshenpd = false;
                this.gameObject.GetComponent<WmCaozuo>().attack1time = 2.58f;
                yinshentime1 = -9f;
            }
            // Second vanish below 333 life. On the first such frame yinshentime2 is still exactly
            // 8, so the vanish fires, and the decrement in the same frame keeps it from firing
            // again.
            if (life < 1f * 333f)
            {
                if (yinshentime2 == 8)
                {
                    this.gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
                    this.gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_houshunyi;
                    this.gameObject.GetComponent<WmCaozuo>().yinshenpd = true;
                    this.gameObject.GetComponent<WmCaozuo>().pugong1num = 0;
                }
                // After another 8 seconds the boss reappears the same way, and -9 again marks the
                // countdown as spent.
                if (yinshentime2 > 0)
                {
                    yinshentime2 -= Time.deltaTime;
                }
                else if (yinshentime2 > -5)
                {
                    this.gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.attack;
                    this.gameObject.GetComponent<WmAttack>().state = WmAttack.Hero_Attack.duoshan_qianshunyi;
                    this.gameObject.GetComponent<WmCaozuo>().yinshenpd = false;
                    this.gameObject.GetComponent<WmCaozuo>().attack1time = 2.58f;
                    yinshentime2 = -9f;
                }
            }
        }

        // The effect shows only while xuruotime is running and the boss is not attacking, and it
        // is turned off every other frame.
        if (this.gameObject.GetComponent<WmCaozuo>().xuruotime > 0 && this.gameObject.GetComponent<WmAnimation>().state != WmAnimation.Hero_State.attack)
        {
            pomutexiao.SetActive(true);
        }
        else
        {
            pomutexiao.SetActive(false);
        }

        // This runs every frame, so a reaction that ends and returns to idle is sent straight back
        // to die while life is still at or below zero. The GetComponent call returns this same
        // component.
        if (life <= 0)
        {
            this.gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.hit;
            this.gameObject.GetComponent<WmHit>().state = WmHit.Hero_Hit.die;
        }



        // Spawns the effect once, after the spine bone becomes available. It is parented to the
        // spine's parent at a fixed local offset and kept in yanshizhadan_jianqi so the null check
        // stops further spawns.
        if ((yanshizhadan_jianqi == null) && this.gameObject.GetComponent<WmCaozuo>().Bip01_Spine1 != null)
        {
            GameObject xueji_wm01 = Resources.Load("texiao/yanshizhadan") as GameObject;
            Vector3 A = this.transform.rotation.eulerAngles;
            cc.eulerAngles = A;
            GameObject xueji31 = Instantiate(xueji_wm01, this.transform.position + new Vector3(0, 0, 0), cc);
            xueji31.transform.parent = this.gameObject.GetComponent<WmCaozuo>().Bip01_Spine1.parent;
            xueji31.transform.localPosition = new Vector3(-0.0800056f, 0.18f, -0.035f);
            xueji31.transform.localEulerAngles = new Vector3(0, 0, 0);
            yanshizhadan_jianqi = xueji31;
        }
        // Counts down 8.8 times faster than the physics step per frame. When it runs out it is set
        // to -10, which fails the > -5 test, so the else branch runs only once per countdown.
        if (shoujibiansetime > 0)
        {
            shoujibiansetime -= Time.fixedDeltaTime * 8.8f;
            if (shoujibianse)
            {
            }
        }
        else if (shoujibiansetime > -5f)
        {
            shoujibiansetime = -10;
            if (shoujibianse)
            {
            }
        }

          
    }
    void FixedUpdate()
    {
        // The limit check runs before the increment. The step that pushes the value past 0.1
        // therefore leaves it there until the next step sets -1, and -1 fails the >= 0 test, so
        // growth stops. With ysbs and dundao at 1 the rate is 0.84 per second, so the window lasts
        // about 0.12 s.
        if (dazhongtime > 0.1f)
        {
            dazhongtime = -1f;
        }
        if (dazhongtime >= 0)
        {
            dazhongtime += Time.deltaTime * 1.0f * 2.8f * zhuangtai.ysbs * zhuangtai.dundao* 0.3f;
        }
        // Reactions are driven from FixedUpdate, so clip pacing and movement are set once per
        // physics step. Inside FixedUpdate, Time.deltaTime returns the fixed step.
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
    void AttackUpdate()
    {
        // Nothing runs unless the animation controller is in its hit state. This lets a reaction
        // hand control back simply by changing WmAnimation.state.
        if (this.gameObject.GetComponent<WmAnimation>().state == WmAnimation.Hero_State.hit)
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
    void die()
    {

        // Play is called every step; an already-playing clip keeps its time instead of rewinding,
        // so the time checks below see it advance.
        this.gameObject.GetComponent<Animation>().Play("die");

      
        // Pace by clip time. Before 0.2 s the body turns to face nan1 at normal speed, and after
        // 4.2 s the clip freezes. From 1.8 to 2.4 s it is slowed to 0.358, and from 0.2 to 1 s it
        // runs at 1.158, because the first branch claims 0 to 0.2. All other times, including
        // exactly 1.0, run at 1.05. Every rate is scaled by shijianzanting.
        if (this.gameObject.GetComponent<Animation>()["die"].time < 0.2f)

        {
            // LookAt may tilt the body, so pitch and roll are zeroed to keep only the yaw toward
            // nan1.
            this.gameObject.transform.LookAt(nan1.transform);
            this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);

            this.gameObject.GetComponent<Animation>()["die"].speed = 1f * zhuangtai.shijianzanting*1f;
        }
        else if (this.gameObject.GetComponent<Animation>()["die"].time > 4.2f)
        {
            this.gameObject.GetComponent<Animation>()["die"].speed = 0f * zhuangtai.shijianzanting * 1f;
            // With xuegongpd set, the object is destroyed once the clip passes 4.2 s, which can
            // happen before the drop logic below runs.
            if (xuegongpd)
            {
                Destroy(this.gameObject);
            }

        }
        else if (this.gameObject.GetComponent<Animation>()["die"].time > 1.8f && this.gameObject.GetComponent<Animation>()["die"].time < 2.4f)
        {
            this.gameObject.GetComponent<Animation>()["die"].speed = 0.358f* zhuangtai.shijianzanting * 1f;
        }
        else if (this.gameObject.GetComponent<Animation>()["die"].time > 0 && this.gameObject.GetComponent<Animation>()["die"].time < 1f)
        {
            this.gameObject.GetComponent<Animation>()["die"].speed = 1.158f * zhuangtai.shijianzanting * 1f;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()["die"].speed = 1.05f * zhuangtai.shijianzanting * 1f;
        }
      
      
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5.0f;

        // Knock-back applies only between 0.08 and 0.95 s of the clip.
        if (this.gameObject.GetComponent<Animation>()["die"].time > 0.08f && this.gameObject.GetComponent<Animation>()["die"].time < 0.95f)
        {
            GetComponent<WmAnimation>().movez = -Time.deltaTime * 5.18f ;
        }
        else
        {
            GetComponent<WmAnimation>().movez = 0.0f;
        }
        // Near the end of the clip the reaction hands back to idle. The die check in Update puts
        // it back into die on its next run if life has not risen above zero.
        if (this.gameObject.GetComponent<Animation>()["die"].time > this.gameObject.GetComponent<Animation>()["die"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }

        // One-time death payout after 4.05 s, guarded by shuajingyuan. It requires real zero life,
        // so an enemy held up by wudi never drops anything. It opens the item drop at this
        // position, aims jingyuan at the WmCaozuo target, clears guai.chouhen, activates shuaguai
        // if set, and destroys the object when xiaoshi is set.
        if (this.gameObject.GetComponent<Animation>()["die"].time > 4.05f && life <= 0 && shuajingyuan == false)
        {
            shuajingyuan = true;

            this.wupin.GetComponent<wupin>().open(this.transform, 0.05f);

            this.jingyuan.GetComponent<jinghua_open>().target = this.gameObject.GetComponent<WmCaozuo>().target.gameObject;
            this.jingyuan.GetComponent<jinghua_open>().open();

            guai.chouhen = 0;
            if (this.shuaguai)
            {
                this.shuaguai.SetActive(true );
            }
            if (this.xiaoshi)
            {
                Destroy(this.gameObject);
            }
        }

    }

    void hit1()
    {
        // Light hit. While PersonAttack_nan1.dazhong holds and dazhongtime is above zero, the clip
        // crawls at 0.01 speed and the push is multiplied by zero, which gives a hit-stop.
        // Otherwise the clip runs at 1.1 for the first 0.2 s, then at 0.85 × 1.1 = 0.935.
        this.gameObject.GetComponent<Animation>().Play("beiji01");


        if (this.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)

        {
            this.gameObject.transform.LookAt(nan1.transform);
            this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
            if (PersonAttack_nan1.dazhong == true && (dazhongtime > 0))
            {

                this.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.01f*zhuangtai.shijianzanting;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji01"].speed = 1f * zhuangtai.shijianzanting * 1.1f;
            }
                
        }
        else
        {
            if (PersonAttack_nan1.dazhong == true && (dazhongtime > 0))
            {

                this.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.85f * zhuangtai.shijianzanting * 1.1f;
            }
           
        }
      
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5.0f;

        // Backward push only between 0.01 and 0.38 s, at z × 1.2 × 3 × 0.88 ≈ 3.17 z per second
        // scaled by shijianzanting.
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time > 0.01f && this.gameObject.GetComponent<Animation>()["beiji01"].time < 0.38f)
        {
            if (PersonAttack_nan1.dazhong == true && (dazhongtime > 0))
            {
                GetComponent<WmAnimation>().movez = -Time.deltaTime * z * 1.2f * 3f*0;
            }
            else
            {
                GetComponent<WmAnimation>().movez = -Time.deltaTime * z * 1.2f * 3f * zhuangtai.shijianzanting*0.88f;
            }
                
        }
        else
        {
            GetComponent<WmAnimation>().movez = 0.0f;
        }
        // Ends 0.2 s plus fps.ccyanchi before the clip's length and returns to idle, so the last
        // frames are not played.
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time > this.gameObject.GetComponent<Animation>()["beiji01"].length - 0.2f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }

    }

    /// <summary>
    /// Reaction for big attacks: same clip as hit1, but paced by dazhaosudu with no hit-stop. It
    /// has no vertical movement and only a slow drift backward.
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
       

        GetComponent<WmAnimation>().movey = 0.0f;
        GetComponent<WmAnimation>().movez = -Time.deltaTime * 0.1f*2.0f;

        // Ends 0.1 s plus fps.ccyanchi before the clip's length, later than the 0.2 s margin the
        // other light hits use.
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time > this.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Same pacing and hit-stop as hit1 on the beiji02 clip.
    /// </summary>
    void hit2()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji02");


        if (this.gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)

        {
            this.gameObject.transform.LookAt(nan1.transform);
            this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
            if (PersonAttack_nan1.dazhong == true && (dazhongtime > 0))
            {

                this.gameObject.GetComponent<Animation>()["beiji02"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji02"].speed = 1f * zhuangtai.shijianzanting * 1.1f;
            }
           
        }
        else
        {
            if (PersonAttack_nan1.dazhong == true && (dazhongtime > 0))
            {

                this.gameObject.GetComponent<Animation>()["beiji02"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji02"].speed = 0.85f * zhuangtai.shijianzanting * 1.1f;
            }
           
        }
       
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5.0f;
        // A shorter push window (0 to 0.19 s) at twice hit1's rate, about 6.34 z per second scaled
        // by shijianzanting. A clip time of exactly 0 gets no push.
        if (this.gameObject.GetComponent<Animation>()["beiji02"].time > 0.00f && this.gameObject.GetComponent<Animation>()["beiji02"].time < 0.19f)
        {
            if (PersonAttack_nan1.dazhong == true && (dazhongtime > 0))
            {
                GetComponent<WmAnimation>().movez = -Time.deltaTime * z * 1.2f * 3f*0f;
            }
            else
            {
                GetComponent<WmAnimation>().movez = -Time.deltaTime * z * 1.2f * 3f * zhuangtai.shijianzanting*0.88f*2;
            }
                
        }
        else
        {
            GetComponent<WmAnimation>().movez = 0.0f;
        }
        if (this.gameObject.GetComponent<Animation>()["beiji02"].time > this.gameObject.GetComponent<Animation>()["beiji02"].length - 0.2f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
    }

   
    /// <summary>
    /// Same pacing and hit-stop as hit1 on the beiji03 clip.
    /// </summary>
    void hit3()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji03");


        if (this.gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)

        {
            this.gameObject.transform.LookAt(nan1.transform);
            this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
            if (PersonAttack_nan1.dazhong == true && (dazhongtime > 0))
            {

                this.gameObject.GetComponent<Animation>()["beiji03"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji03"].speed = 1f * zhuangtai.shijianzanting *1.1f;
            }
                
        }
        else
        {
            if (PersonAttack_nan1.dazhong == true && (dazhongtime > 0))
            {

                this.gameObject.GetComponent<Animation>()["beiji03"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji03"].speed = 0.85f * zhuangtai.shijianzanting* 1.1f;
            }
                
        }
        
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5.0f;

        // The push starts late, between 0.15 and 0.38 s, at z × 3 × 0.88 = 2.64 z per second.
        if (this.gameObject.GetComponent<Animation>()["beiji03"].time > 0.15f && this.gameObject.GetComponent<Animation>()["beiji03"].time < 0.38f)
        {
            if (PersonAttack_nan1.dazhong == true && (dazhongtime > 0))
            {
                GetComponent<WmAnimation>().movez = -Time.deltaTime * z * 1.0f * 3f*0f;
            }
            else
            {
                GetComponent<WmAnimation>().movez = -Time.deltaTime * z * 1.0f * 3f * zhuangtai.shijianzanting*0.88f;
            }
                
        }
        else
        {
            GetComponent<WmAnimation>().movez = 0.0f;
        }
        if (this.gameObject.GetComponent<Animation>()["beiji03"].time > this.gameObject.GetComponent<Animation>()["beiji03"].length - 0.2f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
    }


    /// <summary>
    /// Heavy hit. The first 0.2 s run at plain shijianzanting speed, without hit1's 1.1 factor.
    /// After that the rate follows WmAnimation.suijiqishen, cut to 0.68 of it after 1.6 s.
    /// </summary>
    void hit10()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji10");


        if (this.gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)

        {
            this.gameObject.transform.LookAt(nan1.transform);
            this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
            if (PersonAttack_nan1.dazhong == true && (dazhongtime > 0))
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
            if (this.gameObject.GetComponent<Animation>()["beiji10"].time >1.6f)
            {
                this.gameObject.GetComponent<Animation>()["beiji10"].speed = this.gameObject.GetComponent<WmAnimation>().suijiqishen * 0.68f * zhuangtai.shijianzanting;
                
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["beiji10"].speed = this.gameObject.GetComponent<WmAnimation>().suijiqishen * zhuangtai.shijianzanting;

            }
            
        }
       
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5.0f;
        // A long push from 0.1 to 1.15 s at z × 3 × 0.418 ≈ 1.25 z per second, zeroed during
        // hit-stop.
        if (this.gameObject.GetComponent<Animation>()["beiji10"].time > 0.10f && this.gameObject.GetComponent<Animation>()["beiji10"].time < 1.15f)
        {
            if (PersonAttack_nan1.dazhong == true && (dazhongtime > 0))
            {
                GetComponent<WmAnimation>().movez = -Time.deltaTime * z * 3f*0;
            }
            else
            {
                GetComponent<WmAnimation>().movez = -Time.deltaTime * z * 3f * zhuangtai.shijianzanting * 0.418f;
            }
                
        }
        else
        {
            GetComponent<WmAnimation>().movez = 0.0f;
        }
        if (this.gameObject.GetComponent<Animation>()["beiji10"].time > this.gameObject.GetComponent<Animation>()["beiji10"].length - 0.2f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Launch reaction. Clip speed and both movement axes come from time bands, and none of them is
    /// scaled by shijianzanting.
    /// </summary>
    void hitfukong()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji_tiao");



        if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.0f + 0.2f)

        {
            // zhuan runs only during the first 0.2 s of the clip.
            GetComponent<WmAnimation>().zhuan();

           
        }
       
        // Default fall that the bands below overwrite; it stands only when none of them is
        // reached.
        GetComponent<WmAnimation>().movey = -Time.deltaTime * 5.0f;


        // The bands use strict bounds, so a clip time of exactly 0 or exactly a boundary such as
        // 0.05 falls to the final else, which drops 9 y per second at the slowest speed.
        if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0 && this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            // Rise phase: upward speed falls from 18.5 × 3.3 ≈ 61 y per second to about 44.6 and
            // then 31.5, while backward speed falls from 14 z to 10 z to 4.5 z.
            GetComponent<WmAnimation>().movez = -Time.deltaTime * 3.5f * z * 4.0f;
            GetComponent<WmAnimation>().movey = Time.deltaTime * 18.5f * y * 3.3f;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            GetComponent<WmAnimation>().movez = -Time.deltaTime * 2.5f * z * 4.0f;
            GetComponent<WmAnimation>().movey = Time.deltaTime * 13.5f * y * 3.3f;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            GetComponent<WmAnimation>().movez = -Time.deltaTime * 1.5f * z * 3.0f;
            GetComponent<WmAnimation>().movey = Time.deltaTime * 10.5f * y * 3.0f;
            // The clip speeds step down from 0.777 to 0.6216 (0.8 × 0.777) and then 0.1554 (0.2 ×
            // 0.777), which slows the airborne part of the clip.
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.62160003f;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            // Hang time: vertical movement is zero from 0.15 to 0.22 s while the backward drift
            // continues.
            GetComponent<WmAnimation>().movez = -Time.deltaTime * 1.5f * z * 3.0f;
            GetComponent<WmAnimation>().movey = 0.0f;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.15540001f;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            // The descent starts at 3 y per second and becomes 9 y per second after 0.28 s.
            GetComponent<WmAnimation>().movez = -Time.deltaTime * 1.5f * z * 3.0f;
            GetComponent<WmAnimation>().movey = -Time.deltaTime * 1f * y * 3.0f;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.15540001f;
        }
        else
        {
            GetComponent<WmAnimation>().movez = -Time.deltaTime * 1.5f * z * 3.0f;
            GetComponent<WmAnimation>().movey = -Time.deltaTime * 3f * y * 3.0f;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.15540001f;
        }

        // Near the clip's end, movement is cleared and WmAnimation moves to jumpdaiji. state stays
        // hitfukong, but AttackUpdate stops calling it because the animation state is no longer
        // hit.
        if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > this.gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
        {
            GetComponent<WmAnimation>().movez = 0.0f;
            GetComponent<WmAnimation>().movey = 0.0f;
            this.gameObject.GetComponent<WmAnimation>().state = WmAnimation.Hero_State.jumpdaiji;
        }
    }
}
