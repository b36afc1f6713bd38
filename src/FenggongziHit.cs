/*
 * Runs the hit reactions of the object this component sits on, and applies the damage dealt to it
 * by nv2. Each FixedUpdate first calls AttackUpdate. While FenggongziAnimation is in its hit
 * state, AttackUpdate picks a handler from the Hero_Hit value in state; that handler plays a clip,
 * writes FenggongziAnimation.movey and movez, and when the clip nears its end sets the animation
 * state back to idle or jumpdaiji. FixedUpdate then advances five timer pairs. When this object
 * and nv2 target each other, it reads nv2's attack state and clip time to pull nv2, hold this
 * object's hit clips, and apply one damage hit per clip window to the static life. The fields z
 * and y are shared: the nv2 branches write them before calling Houzihit1, Houzihit6 or
 * Houzihitfukong, and the handlers read them as knockback scales.
 */
using UnityEngine;

public partial class FenggongziHit : MonoBehaviour
{
    /// <summary>
    /// Point that nv2 is lerped toward during the dmshangtiao1, dmshangtiao2 and zhongjie phases in
    /// FixedUpdate.
    /// </summary>
    public Transform nv2zhua_target;

    /// <summary>
    /// Value that AttackUpdate switches on. Start sets it to hit0, and most handlers set it back to
    /// hit0 when their clip ends.
    /// </summary>
    public FenggongziHit.Hero_Hit state;
    /// <summary>
    /// Horizontal knockback scale read by the handlers. The nv2 branches set it to 0, 1, 3.5 or
    /// -3.5 before triggering a reaction.
    /// </summary>
    private float z;
    /// <summary>
    /// Vertical knockback scale. It starts at 1 and is set to 0, 1 or 2.3 by the nv2 branches.
    /// hitfukong, hit6 and hit7 read it.
    /// </summary>
    private float y;
    private Transform target_ren;
    /// <summary>
    /// When true, Start sets maincc.gamenum to 2 and a very large life, and Update holds the four
    /// nuqi values at 100.
    /// </summary>
    public bool lianxichang;
    /// <summary>
    /// Latch that lets the damage block of a clip window run only once. It is cleared when nv2's
    /// clip passes the window's end (0.8 s for kongzhongcaita, 0.4 s for dimianshangti).
    /// </summary>
    private bool chufa;
    /// <summary>
    /// Seconds spent in yunxuan. Once it passes 12, yunxuan hands control back to idle.
    /// </summary>
    private float yunxuantime;
    private bool laguai;
    /// <summary>
    /// Playback speed of beiji01 while in hitdazhao. The constructor sets it to 1.
    /// </summary>
    private float dazhaosudu;
    public GameObject shoujiyinxiao;
    public GameObject shoujiyinxiaopeiyin;
    /// <summary>
    /// Each mintime/tm/tmpd triple forms one timer: FixedUpdate grows tm until it exceeds mintime,
    /// then sets tmpd to true.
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
    public bool qianhoupd;
    private float luodilianzhao;
    public GameObject fangyu;
    public GameObject texiao1;
    public GameObject texiao2;
    public GameObject texiao3;
    public GameObject gongtexiao;
    public GameObject huotexiao;
    public GameObject bingtexiao;
    public GameObject xueji1;
    public GameObject xueji2;
    public GameObject xueji3;
    public GameObject siwang;
    public GameObject siwangkong;
    public GameObject wupin;

    public Transform nan1;
    public Transform nan2;
    public Transform nv1;
    public Transform nv2;

    public GameObject[] jian;
    public static int jiannum;
    public GameObject jian_dingshen;
    public GameObject jingyuan;
    /// <summary>
    /// Counter field that nothing in this file reads or writes.
    /// </summary>
    private int shoujipeiyinpd;
    Quaternion cc;

    /// <summary>
    /// Sets starting values. With y and dazhaosudu at 1, the vertical knockback and the hitdazhao
    /// playback are unscaled until they are changed. Every timer threshold starts at 0.3 s.
    /// </summary>
    public FenggongziHit()
    {
        this.y = 1f;
        this.dazhaosudu = 1f;
        this.mintime = 0.3f;
        this.mintime2 = 0.3f;
        this.mintime3 = 0.3f;
        this.mintime4 = 0.3f;
        this.mintime_nv2dingshen = 0.3f;
        this.luodilianzhao = 0.35f;
        this.cc = new Quaternion();
    }

    /// <summary>
    /// Sets the initial hit state, finds the target, sets life from the difficulty and practice
    /// mode, and loads a fallback effect. The scene must contain an object named gongjimubiao;
    /// otherwise GameObject.Find returns null and reading .transform throws.
    /// </summary>
    private void Start()
    {
        this.state = FenggongziHit.Hero_Hit.hit0;
        this.target_ren = GameObject.Find("gongjimubiao").transform;
        // Difficulty 1, 2 and 3 give life 1700, 2000 and 2500. Any other value leaves life as it
        // was. life is static, so every FenggongziHit instance shares this one value.
        if (zhuangtai.hard == 1)
        {
            FenggongziHit.life = 1700f;
        }
        else if (zhuangtai.hard == 2)
        {
            FenggongziHit.life = 2000f;
        }
        else if (zhuangtai.hard == 3)
        {
            FenggongziHit.life = 2500f;
        }
        // This check comes after the difficulty branches, so in practice mode the huge life
        // overrides any difficulty value.
        if (this.lianxichang)
        {
            maincc.gamenum = 2;
            FenggongziHit.life = 100000000000f;
        }
        // Only an unassigned texiao3 is filled. If the resource is missing or is not a GameObject,
        // the field stays null.
        if (this.texiao3 == null)
        {
            this.texiao3 = (Resources.Load("texiao/fj_zhongjie_baodian") as GameObject);
        }
    }

    private void Update()
    {
        // The four nuqi values are reset to 100 every frame, so in practice mode any spending is
        // undone by the next Update.
        if (this.lianxichang)
        {
            zhuangtai.nuqi_nan1 = 100f;
            zhuangtai.nuqi_nan2 = 100f;
            zhuangtai.nuqi_nv1 = 100f;
            zhuangtai.nuqi_nv2 = 100f;
        }
    }

    /// <summary>
    /// The order of steps matters. AttackUpdate runs first, so the nv2 branches further down can
    /// override the clip time and speed the handlers have just set in the same step. Inside
    /// FixedUpdate, Time.deltaTime gives the fixed step length.
    /// </summary>
    private void FixedUpdate()
    {
        this.AttackUpdate();
        // Once tm exceeds its threshold it stops growing and the flag stays true. Nothing in this
        // method clears the flag or resets tm.
        if (this.tm > this.mintime)
        {
            this.tmpd = true;
        }
        else
        {
            this.tm += Time.deltaTime;
        }
        if (this.tm2 > this.mintime2)
        {
            this.tmpd2 = true;
        }
        else
        {
            this.tm2 += Time.deltaTime;
        }
        if (this.tm3 > this.mintime3)
        {
            this.tmpd3 = true;
        }
        else
        {
            this.tm3 += Time.deltaTime;
        }
        if (this.tm4 > this.mintime4)
        {
            this.tmpd4 = true;
        }
        else
        {
            this.tm4 += Time.deltaTime;
        }
        if (this.tm_nv2dingshen > this.mintime_nv2dingshen)
        {
            this.tmpd_nv2dingshen = true;
        }
        else
        {
            this.tm_nv2dingshen += Time.deltaTime;
        }
        // Runs only while this object's FenggongziCaozuo target is nv2 and nv2's target_guai is
        // this object. Both links must hold.
        if (base.gameObject.GetComponent<FenggongziCaozuo>().target == this.nv2 && this.nv2.GetComponent<PersonAnimation_nv2>().target_guai == base.gameObject.transform)
        {
            // The method returns early while this object is in an attack other than fangyu, or
            // while it is in yunxuan. In that case nv2 is not pulled and no damage is applied.
            if ((base.gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && base.gameObject.GetComponent<FenggongziAttack>().state != FenggongziAttack.Hero_Attack.fangyu) || this.state == FenggongziHit.Hero_Hit.yunxuan)
            {
                return;
            }
            // Once nv2's laguai clip passes 0.02 s, this object reacts with Houzihit1 if grounded
            // or Houzihit6 if airborne. z and y are zeroed first so the handler moves it nowhere.
            if (this.nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.shengzi_genjin && this.nv2.gameObject.GetComponent<Animation>()["laguai"].time > 0.02f)
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    this.z = 0f;
                    this.y = 0f;
                    this.Houzihit1();
                    // These lines run after the handler set speed 1 in the same step. Resetting
                    // the clip to 0.02 s at speed 0.1 holds the reaction near its start for as
                    // long as nv2 stays in this state.
                    base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                    base.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                }
                else
                {
                    this.z = 0f;
                    this.y = 0f;
                    this.Houzihit6();
                    base.gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                    base.gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                }
            }
            else if (this.nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao1)
            {
                if (this.nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.2f)
                {
                    // Lerp with t = deltaTime*10. With a 0.02 s step, nv2 covers 20% of the
                    // remaining distance per step.
                    this.nv2.position = Vector3.Lerp(this.nv2.position, this.nv2zhua_target.position, Time.deltaTime * 10f);
                }
                else if (this.nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.2f && this.nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.6f)
                {
                    this.y = 0f;
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        this.z = 1f;
                        this.Houzihit1();
                        base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                        base.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                    }
                    else
                    {
                        this.z = 1f;
                        this.Houzihit6();
                        base.gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                        base.gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                    }
                }
                else if (this.nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.6f && this.nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.8f && !this.chufa)
                {
                    // The latch is set before anything else, so the later steps of the same window
                    // skip this block.
                    this.chufa = true;
                    this.mintime4 = 0.3f;
                    // z is negative here, so Houzihit6's movez = -dt*z*1.2 comes out positive.
                    // With dt 0.02, that is 0.084 per step, against -0.024 for z=1. y=2.3 gives
                    // movey -0.046 during the first 0.1 s of beiji06.
                    this.y = 2.3f;
                    this.z = -3.5f;
                    this.Houzihit6();
                    // Damage is a base of 20, plus a pingjia bonus (3: 2.5, 4: 5, 5: 10, 6: 17.5,
                    // 7: 25, otherwise 0), plus half of gongjiadd_nv2, plus buff_gongjiadd while
                    // either nv2 buff timer is positive. Example: pingjia 5, gongjiadd_nv2 10,
                    // active buff with buff_gongjiadd 8 gives 20+10+5+8 = 43.
                    FenggongziHit.life -= 20f;
                    if (zhuangtai.pingjia == 3)
                    {
                        FenggongziHit.life -= 2.5f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        FenggongziHit.life -= 5f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        FenggongziHit.life -= 10f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        FenggongziHit.life -= 17.5f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        FenggongziHit.life -= 25f;
                    }
                    FenggongziHit.life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                    {
                        FenggongziHit.life -= zhuangtai.buff_gongjiadd;
                    }
                    // Effects, the MouseLookcc flags, the combo counter (lianji plus one,
                    // lianjidjs set to 1), camera shake and rating all run before the life check,
                    // so a killing blow still counts toward the combo.
                    this.dajitexiao(this.texiao2, 0f, 0f, 88f, 2.5f);
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 6f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "xiapi_nv2");
                    // OnTriggerEnter is called with this object's own CharacterController once the
                    // shared life is at or below zero.
                    if (FenggongziHit.life <= 0f) { this.OnTriggerEnter(base.GetComponent<CharacterController>()); }
                }
                else if (this.nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.8f)
                {
                    this.chufa = false;
                }
            }
            else if (this.nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao2)
            {
                if (this.nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.2f)
                {
                    this.nv2.position = Vector3.Lerp(this.nv2.position, this.nv2zhua_target.position, Time.deltaTime * 10f);
                    this.y = 0f;
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        this.z = 1f;
                        this.Houzihit1();
                        base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                        base.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                    }
                    else
                    {
                        this.z = 1f;
                        this.Houzihit6();
                        base.gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                        base.gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                    }
                }
                else if (this.nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.2f && this.nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.4f && !this.chufa)
                {
                    this.chufa = true;
                    this.mintime4 = 0.3f;
                    // y=1 and z=3.5 scale the Houzihitfukong launch. In hitfukong, with dt 0.02,
                    // this gives movez -0.105 and, in the first 0.05 s, movey 0.29 per step.
                    this.y = 1f;
                    this.z = 3.5f;
                    this.Houzihitfukong();
                    FenggongziHit.life -= 20f;
                    if (zhuangtai.pingjia == 3)
                    {
                        FenggongziHit.life -= 2.5f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        FenggongziHit.life -= 5f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        FenggongziHit.life -= 10f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        FenggongziHit.life -= 17.5f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        FenggongziHit.life -= 25f;
                    }
                    FenggongziHit.life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                    {
                        FenggongziHit.life -= zhuangtai.buff_gongjiadd;
                    }
                    this.dajitexiao(this.texiao2, 0f, 0f, 88f, 2.5f);
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
                    // Shake strength here is 1.5, against 2 for the dmshangtiao1 hit. The rating
                    // key is shangtiao_nv2.
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 6f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "shangtiao_nv2");
                    if (FenggongziHit.life <= 0f) { this.OnTriggerEnter(base.GetComponent<CharacterController>()); }
                }
                else if (this.nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.4f)
                {
                    this.chufa = false;
                }
            }
            else if (this.nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.zhongjie)
            {
                if (this.nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 0.9f)
                {
                    this.nv2.position = Vector3.Lerp(this.nv2.position, this.nv2zhua_target.position, Time.deltaTime * 10f);
                }
            }
        }
    }

    /// <summary>
    /// Runs the handler for the current Hero_Hit value, but only while FenggongziAnimation is in
    /// its hit state. hit0, and any value without a case, does nothing.
    /// </summary>
    private void AttackUpdate()
    {
        if (base.gameObject.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.hit)
        {
            switch (this.state)
            {
                case FenggongziHit.Hero_Hit.hit1:
                    {
                        this.hit1();
                        break;
                    }
                case FenggongziHit.Hero_Hit.hit2:
                    {
                        this.hit2();
                        break;
                    }
                case FenggongziHit.Hero_Hit.hit3:
                    {
                        this.hit3();
                        break;
                    }
                case FenggongziHit.Hero_Hit.hit10:
                    {
                        this.hit10();
                        break;
                    }
                case FenggongziHit.Hero_Hit.hitfukong:
                    {
                        this.hitfukong();
                        break;
                    }
                case FenggongziHit.Hero_Hit.hit6:
                    {
                        this.hit6();
                        break;
                    }
                case FenggongziHit.Hero_Hit.hit7:
                    {
                        this.hit7();
                        break;
                    }
                case FenggongziHit.Hero_Hit.hitxiapi:
                    {
                        this.hitxiapi();
                        break;
                    }
                case FenggongziHit.Hero_Hit.hitdazhao:
                    {
                        this.hitdazhao();
                        break;
                    }
                case FenggongziHit.Hero_Hit.fangyushouji:
                    {
                        this.fangyushouji();
                        break;
                    }
                case FenggongziHit.Hero_Hit.yunxuan:
                    {
                        this.yunxuan();
                        break;
                    }
            }
        }
        // CursorHit is enabled only while nv2's target_guai is this object. While target_guai is
        // null, CursorHit keeps whatever state it had.
        if (this.nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
        {
            if (this.nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai == base.gameObject.transform)
            {
                base.gameObject.GetComponent<CursorHit>().enabled = true;
            }
            else
            {
                base.gameObject.GetComponent<CursorHit>().enabled = false;
            }
        }
    }

    /// <summary>
    /// Loops the yunxuan clip with no horizontal movement and a small downward movey. yunxuantime
    /// accumulates across steps, and once it passes 12 s the handler returns to hit0 and idle.
    /// </summary>
    private void yunxuan()
    {
        base.gameObject.GetComponent<Animation>().CrossFade("yunxuan", 0.2f);
        base.gameObject.GetComponent<Animation>()["yunxuan"].speed = 1f;
        base.gameObject.GetComponent<FenggongziAnimation>().movez = 0f;
        base.gameObject.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * 5f;
        this.yunxuantime += Time.deltaTime;
        // The 12 s limit is checked first, so it ends the state even in a step where the loop
        // check would also match.
        if (this.yunxuantime > 12f)
        {
            this.state = FenggongziHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.idle;
        }
        else if (base.gameObject.GetComponent<Animation>()["yunxuan"].time > base.gameObject.GetComponent<Animation>()["yunxuan"].length - 0.1f - fps.ccyanchi)
        {
            base.gameObject.GetComponent<Animation>()["yunxuan"].time = 0f;
        }
    }

    /// <summary>
    /// Follows the hit1 pattern on the fangyushouji clip, but pushes back at half of z instead of
    /// 1.2 times z.
    /// </summary>
    private void fangyushouji()
    {
        base.gameObject.GetComponent<Animation>().Play("fangyushouji");
        base.gameObject.GetComponent<Animation>()["fangyushouji"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["fangyushouji"].time < 0.2f)
        {
            base.GetComponent<FenggongziAnimation>().zhuan();
        }
        base.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["fangyushouji"].time > 0f && base.gameObject.GetComponent<Animation>()["fangyushouji"].time < 0.3f)
        {
            // With z=1 and dt 0.02, movez is -0.01 per step while the clip is between 0 and 0.3 s.
            base.GetComponent<FenggongziAnimation>().movez = -Time.deltaTime * this.z * 0.5f;
        }
        else
        {
            base.GetComponent<FenggongziAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["fangyushouji"].time > base.gameObject.GetComponent<Animation>()["fangyushouji"].length - 0.1f - fps.ccyanchi)
        {
            this.state = FenggongziHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Plays beiji01 at speed 1 and calls zhuan while the clip is under 0.2 s. movey stays at -dt*5
    /// for the whole clip, and the pushback lasts only from 0 to 0.3 s.
    /// </summary>
    private void hit1()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji01");
        base.gameObject.GetComponent<Animation>()["beiji01"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            base.GetComponent<FenggongziAnimation>().zhuan();
        }

        base.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * 5f;
        // The lower bound is strict, so the step where the clip time is exactly 0 gets no
        // pushback. Example: z=1 and dt 0.02 give movez -0.024 per step in the window.
        if (base.gameObject.GetComponent<Animation>()["beiji01"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji01"].time < 0.3f)
        {
            base.GetComponent<FenggongziAnimation>().movez = -Time.deltaTime * this.z * 1.2f;
        }
        else
        {
            base.GetComponent<FenggongziAnimation>().movez = 0f;
        }
        // Near the clip end, control returns to hit0 and idle. The beiji01 time the nv2 branch
        // keeps resetting to 0.02 stops this from firing while that hold lasts.
        if (base.gameObject.GetComponent<Animation>()["beiji01"].time > base.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            this.state = FenggongziHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Uses beiji01 at speed dazhaosudu. Unlike hit1 it ignores z and y: movey is 0, and movez is a
    /// constant -dt*0.1 for the whole clip.
    /// </summary>
    private void hitdazhao()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji01");
        base.gameObject.GetComponent<Animation>()["beiji01"].speed = this.dazhaosudu;
        if (base.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            base.GetComponent<FenggongziAnimation>().zhuan();
        }
        base.GetComponent<FenggongziAnimation>().movey = 0f;
        base.GetComponent<FenggongziAnimation>().movez = -Time.deltaTime * 0.1f;
        if (base.gameObject.GetComponent<Animation>()["beiji01"].time > base.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            this.state = FenggongziHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Same steps as hit1 on the beiji02 clip: pushback of 1.2 times z for 0 to 0.3 s, then back to
    /// hit0 and idle near the end.
    /// </summary>
    private void hit2()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji02");
        base.gameObject.GetComponent<Animation>()["beiji02"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            base.GetComponent<FenggongziAnimation>().zhuan();
        }

        base.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["beiji02"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji02"].time < 0.3f)
        {
            base.GetComponent<FenggongziAnimation>().movez = -Time.deltaTime * this.z * 1.2f;
        }
        else
        {
            base.GetComponent<FenggongziAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["beiji02"].time > base.gameObject.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
        {
            this.state = FenggongziHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Same as hit1 on beiji03, but the pushback window is 0.35 s and the factor is 1 instead of
    /// 1.2.
    /// </summary>
    private void hit3()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji03");
        base.gameObject.GetComponent<Animation>()["beiji03"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            base.GetComponent<FenggongziAnimation>().zhuan();
        }

        base.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["beiji03"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji03"].time < 0.35f)
        {
            base.GetComponent<FenggongziAnimation>().movez = -Time.deltaTime * this.z * 1f;
        }
        else
        {
            base.GetComponent<FenggongziAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["beiji03"].time > base.gameObject.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
        {
            this.state = FenggongziHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Plays beiji10 at speed 1 for the first 0.2 s, then at FenggongziAnimation.suijiqishen, which
    /// sets how fast the rest of the clip runs. Pushback equals z and lasts until 0.55 s.
    /// </summary>
    private void hit10()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji10");
        if (base.gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
        {
            base.GetComponent<FenggongziAnimation>().zhuan();
            base.gameObject.GetComponent<Animation>()["beiji10"].speed = 1f;
        }
        else
        {
            base.gameObject.GetComponent<Animation>()["beiji10"].speed = base.gameObject.GetComponent<FenggongziAnimation>().suijiqishen;
        }

        base.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["beiji10"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
        {
            base.GetComponent<FenggongziAnimation>().movez = -Time.deltaTime * this.z;
        }
        else
        {
            base.GetComponent<FenggongziAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["beiji10"].time > base.gameObject.GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi)
        {
            this.state = FenggongziHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Launch reaction: movez stays at -dt*1.5*z through 0.35 s, while the lift factor steps down
    /// 14.5, 11.5, 8.5, 5.5, 2, 0, -1. Clip speed drops 1, 1, 0.8, 0.5, 0.4, 0.3, 0.2 over the same
    /// bands, so the later bands last longer in real time. The band from 0.28 s to 0.35 s takes
    /// 0.35 s of real time.
    /// </summary>
    private void hitfukong()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji_tiao");
        if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
        {
            base.GetComponent<FenggongziAnimation>().zhuan();
        }
        // This downward value only ever holds for part of a step: every branch below writes movey
        // again.
        base.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            base.GetComponent<FenggongziAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
            base.GetComponent<FenggongziAnimation>().movey = Time.deltaTime * 14.5f * this.y;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            base.GetComponent<FenggongziAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
            base.GetComponent<FenggongziAnimation>().movey = Time.deltaTime * 11.5f * this.y;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            base.GetComponent<FenggongziAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
            base.GetComponent<FenggongziAnimation>().movey = Time.deltaTime * 8.5f * this.y;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.8f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.18f)
        {
            base.GetComponent<FenggongziAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
            base.GetComponent<FenggongziAnimation>().movey = Time.deltaTime * 5.5f * this.y;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.5f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.18f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            base.GetComponent<FenggongziAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
            base.GetComponent<FenggongziAnimation>().movey = Time.deltaTime * 2f * this.y;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.4f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            base.GetComponent<FenggongziAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
            base.GetComponent<FenggongziAnimation>().movey = 0f;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.3f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.28f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.35f)
        {
            base.GetComponent<FenggongziAnimation>().movez = -Time.deltaTime * 1.5f * this.z;
            base.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * 1f * this.y;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.2f;
        }
        else
        {
            base.GetComponent<FenggongziAnimation>().movez = 0f;
            base.GetComponent<FenggongziAnimation>().movey = 0f;
        }
        // Only the animation state changes, to jumpdaiji. state stays hitfukong, unlike in the
        // other handlers.
        if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > base.gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
        {
            base.GetComponent<FenggongziAnimation>().movez = 0f;
            base.GetComponent<FenggongziAnimation>().movey = 0f;
            base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// Airborne reaction on beiji06. Movement happens only in the first 0.1 s, with movey = -dt*y
    /// and movez = -dt*z*1.2, and the handler exits to hit0 and jumpdaiji rather than idle.
    /// </summary>
    private void hit6()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji06");
        base.gameObject.GetComponent<Animation>()["beiji06"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            base.GetComponent<FenggongziAnimation>().zhuan();
        }
        if (base.gameObject.GetComponent<Animation>()["beiji06"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            base.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * this.y;
            base.GetComponent<FenggongziAnimation>().movez = -Time.deltaTime * this.z * 1.2f;
        }
        else
        {
            base.GetComponent<FenggongziAnimation>().movey = 0f;
            base.GetComponent<FenggongziAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["beiji06"].time > base.gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            this.state = FenggongziHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// Same steps as hit6 on the beiji07 clip: a 0.1 s burst scaled by y and z, then hit0 and
    /// jumpdaiji near the clip end.
    /// </summary>
    private void hit7()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji07");
        base.gameObject.GetComponent<Animation>()["beiji07"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            base.GetComponent<FenggongziAnimation>().zhuan();
        }
        if (base.gameObject.GetComponent<Animation>()["beiji07"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            base.GetComponent<FenggongziAnimation>().movey = -Time.deltaTime * this.y;
            base.GetComponent<FenggongziAnimation>().movez = -Time.deltaTime * this.z * 1.2f;
        }
        else
        {
            base.GetComponent<FenggongziAnimation>().movey = 0f;
            base.GetComponent<FenggongziAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["beiji07"].time > base.gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
        {
            this.state = FenggongziHit.Hero_Hit.hit0;
            base.gameObject.GetComponent<FenggongziAnimation>().state = FenggongziAnimation.Hero_State.jumpdaiji;
        }
    }
}
