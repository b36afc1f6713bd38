/*
 * Drives how one enemy reacts to being hit: it sets starting health from the difficulty level,
 * plays and times the matching hit-reaction clip, and feeds per-step push values into the sibling
 * ShouweiAnimation component. FixedUpdate runs AttackUpdate first, which dispatches on `state`
 * only while ShouweiAnimation is in its hit state; each reaction method hands control back by
 * setting that state to idle or jumpdaiji near the end of its clip. FixedUpdate then handles the
 * grab moves of the nv2 character, reading nv2's attack state and animation times to pull nv2 in,
 * hold this enemy, and apply one-shot damage, effects and combo credit. Update shows this enemy's
 * health bar only while the character followed by the camera targets it.
 */
using DG.Tweening;
using UnityEngine;

public partial class ShouweiHit : MonoBehaviour
{
    public bool gongzishouwei;
    public Transform nv2zhua_target;
    /// <summary>
    /// Current hit reaction picked by AttackUpdate; hit0 matches no branch there, so it means no
    /// reaction is playing.
    /// </summary>
    public Hero_Hit state = Hero_Hit.hit0;
    /// <summary>
    /// Horizontal push scale read by the reaction methods; they apply it negated, so a negative
    /// value such as -3.5 moves the enemy the opposite way from a positive one.
    /// </summary>
    private float z = 0;
    /// <summary>
    /// Vertical push scale, used by hitfukong for launch height and by hit6/hit7 for their short
    /// downward drop.
    /// </summary>
    private float y = 1;
    private Transform target_ren;
    public GameObject xiangjitarget;
    /// <summary>
    /// One-shot gate for the nv2 grab finishers: set when the damage is dealt and cleared only once
    /// the nv2 clip passes the finisher window, so each swing hits once.
    /// </summary>
    private bool chufa = false;
    private bool laguai = false;
    private float dazhaosudu = 1;
    public GameObject shoujiyinxiao;
    private float mintime = 0.3f;
    /// <summary>
    /// Each tm/mintime/tmpd trio works as a timer: FixedUpdate adds the step time to tm until it
    /// passes mintime, then sets tmpd to true; FixedUpdate never sets tmpd back to false.
    /// </summary>
    private float tm = 0;
    private bool tmpd = false;
    private float mintime2 = 0.3f;
    private float tm2 = 0;
    private bool tmpd2 = false;
    private float mintime3 = 0.3f;
    private float tm3 = 0;
    private bool tmpd3 = false;
    private float mintime4 = 0.3f;
    private float tm4 = 0;
    private bool tmpd4 = false;

    private float mintime_nv2dingshen = 0.3f;
    private float tm_nv2dingshen = 0;
    private bool tmpd_nv2dingshen = false;
    public bool qianhoupd = false;
    private float luodilianzhao = 0.35f;
    public GameObject texiao1, texiao2, texiao3, gongtexiao, huotexiao, bingtexiao
                    , xueji1, xueji2, xueji3, siwang, siwangkong;
    public float life = 100;//生命
    public GameObject wupin;
    public Transform nan1, nan2, nv1, nv2;
    public GameObject[] jian;
    public GameObject jian_dingshen;
    /// <summary>
    /// When true, damage dealt during the nv2 grab block in a step is undone if this enemy is on
    /// the ground at the end of that step.
    /// </summary>
    public bool kongzhongdiaoxue;
    /// <summary>
    /// Health snapshot taken at the start of the nv2 grab block, and restored at its end when
    /// kongzhongdiaoxue is set and the controller is grounded.
    /// </summary>
    private float lifekongpd = new float();
    public GameObject jingyuan;
    Quaternion cc;
    //状态判定
    void Start()
    {
        state = Hero_Hit.hit0;
        target_ren = GameObject.Find("gongjimubiao").transform;
        // Difficulty 1, 2 and 3 give 300, 450 and 500 health; any other value keeps the health set
        // on the component, 100 by default.
        if (zhuangtai.hard == 1)
        {
            life = 300f;
        }
        else if (zhuangtai.hard == 2)
        {
            life = 450f;
        }
        else if (zhuangtai.hard == 3)
        {
            life = 500f;
        }
        // When guagou is set, the health becomes 1e11, so the enemy cannot be killed by damage in
        // practice; Update also returns early for it.
        if (this.gameObject.GetComponent<ShouweiAnimation>().guagou == true)
        {
            life = 100000000000;
        }
        // Falls back to loading the effect prefab from Resources when none was assigned.
        if (texiao3 == null)
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
    }


    void Update()
    {
        // Enemies with guagou set skip all per-frame work, including the fall-out-of-world removal
        // below.
        if (this.gameObject.GetComponent<ShouweiAnimation>().guagou == true)
        {
            return;
        }
        // Removes the enemy once it has fallen below y = -250.
        if (this.gameObject.transform.position.y < -250)
        {
            Destroy(this.gameObject);
        }
        // The health bar is enabled only when the character the camera follows
        // (MouseLookcc.person) has this enemy as its target_guai, and disabled for any other one
        // of the four characters; if the camera follows none of them, the bar keeps its last
        // state.
        if (this.gameObject.GetComponent<xuetiao_gzbb_dao>())
        {
            if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv2)
            {
                if (this.gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
                {
                    this.gameObject.GetComponent<xuetiao_gzbb_dao>().enabled = true;
                }
                else
                {
                    this.gameObject.GetComponent<xuetiao_gzbb_dao>().enabled = false;
                }
            }
            else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan2)
            {
                if (this.gameObject.transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
                {
                    this.gameObject.GetComponent<xuetiao_gzbb_dao>().enabled = true;
                }
                else
                {
                    this.gameObject.GetComponent<xuetiao_gzbb_dao>().enabled = false;
                }
            }
            else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan1)
            {
                if (this.gameObject.transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
                {
                    this.gameObject.GetComponent<xuetiao_gzbb_dao>().enabled = true;
                }
                else
                {
                    this.gameObject.GetComponent<xuetiao_gzbb_dao>().enabled = false;
                }
            }
            else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv1)
            {
                if (this.gameObject.transform == nv1.GetComponent<PersonAnimation_nv1>().target_guai)
                {
                    this.gameObject.GetComponent<xuetiao_gzbb_dao>().enabled = true;
                }
                else
                {
                    this.gameObject.GetComponent<xuetiao_gzbb_dao>().enabled = false;
                }
            }
        }
        

    }
    void FixedUpdate()
    {
        // Reaction movement is set before the timers and the nv2 grab logic, so a grab branch that
        // changes y, z or `state` only takes effect in the next physics step.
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
        // The grab logic runs only while this enemy's ShouweiCaozuo targets nv2 and nv2 also
        // targets this enemy back.
        if (this.gameObject.GetComponent<ShouweiCaozuo>().target == nv2 && nv2.GetComponent<PersonAnimation_nv2>().target_guai == this.gameObject.transform)
        {
            if (kongzhongdiaoxue)
            {
                lifekongpd = life;
            }
            // While nv2 holds the rope follow state and its laguai clip has started, the enemy's
            // velocity scales are zeroed and its beiji01 or beiji06 clip is pinned near its start
            // at 0.1 speed, so it appears held in place.
            if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.shengzi_genjin &&
                                nv2.gameObject.GetComponent<Animation>()["laguai"].time > 0.02f)
            {
                if (this.GetComponent<CharacterController>().isGrounded)
                {
                    z = 0;
                    y = 0;
                    Houzihit1();
                    this.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                    this.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                }
                else
                {
                    z = 0;
                    y = 0;
                    Houzihit6();
                    this.gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                    this.gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                }
            }
            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao1)
            {
                // Phase 1 of the air down-strike grab: nv2 is eased toward nv2zhua_target,
                // covering deltaTime*10 of the remaining gap each step (0.2 of it at 0.02 s).
                if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.2f)//升起
                {
                    nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10);
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.2f &&
                    nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.6f)//升起
                {
                    // Phase 2 (clip time 0.2 to 0.6): the enemy is held in its grounded or
                    // airborne hit pose with z = 1 and no vertical push. A time of exactly 0.2 or
                    // 0.6 falls into none of these branches.
                    y = 0;
                    if (this.GetComponent<CharacterController>().isGrounded)
                    {
                        z = 1;
                        Houzihit1();
                        this.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                        this.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                    }
                    else
                    {
                        z = 1;
                        Houzihit6();
                        this.gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                        this.gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;

                    }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.6f &&
                    nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.8f && chufa == false)//处罚下劈
                {
                    chufa = true;
                    mintime4 = 0.3f;
                    // y = 2.3 and z = -3.5 feed the next reaction; with z negative, the reaction
                    // methods push the enemy forward, for example hit6 gives -0.02*(-3.5)*1.2 =
                    // +0.084 per step at a 0.02 s step.
                    y = 2.3f;
                    z = -3.5f;
                    // Damage is 20 plus a rank bonus (pingjia 3 to 7 adds 2.5, 5, 10, 17.5 or 25),
                    // plus half of gongjiadd_nv2, plus buff_gongjiadd while an attack or
                    // invincibility buff runs; e.g. pingjia 5, gongjiadd_nv2 10 and no buff gives
                    // 20 + 10 + 5 = 35.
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
                        life -= zhuangtai.buff_gongjiadd ;
                    }
                    // Each finisher also adds 5 rage to nv2, raises the combo counter and resets
                    // its countdown to 1 second.
                    zhuangtai.nuqi_nv2 += 5;
                    Houzihit6();
                    dajitexiao(texiao2, 0, 0, 88, 2.5f);
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(xueji1, 86, 135, 55, 2.5f);
                    dajitexiao(xueji2, 178, 135, 55, 2.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 2f, 6f);
                    wupin.GetComponent<lianjicc>().addpingjia_nv2(2, "xiapi_nv2");
                    // Death is routed through OnTriggerEnter, passing this enemy's own
                    // CharacterController as the collider.
                    if (life <= 0) { OnTriggerEnter(GetComponent<CharacterController>()); }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.8f)
                {
                    // Re-arms the gate once the clip passes 0.8, so the next swing of the same
                    // move can hit again.
                    chufa = false;
                }
            }
            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao2)
            {
                // Phase 1 of the ground up-lift grab: nv2 is pulled in while the enemy is held in
                // a hit pose, both within the first 0.2 of the dimianshangti clip.
                if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.2f)//升起
                {
                    nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10);
                    y = 0;
                    if (this.GetComponent<CharacterController>().isGrounded)
                    {
                        z = 1;
                        Houzihit1();
                        this.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                        this.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                    }
                    else
                    {
                        z = 1;
                        Houzihit6();
                        this.gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                        this.gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;

                    }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.2f &&
                    nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.4f && chufa == false)//处罚上挑
                {
                    chufa = true;
                    mintime4 = 0.3f;
                    // Upward finisher: y = 1 and z = 3.5 are the scales the launch in hitfukong
                    // uses next, after Houzihitfukong runs below.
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
                    zhuangtai.nuqi_nv2 += 5;
                    Houzihitfukong();
                    dajitexiao(texiao2, 0, 0, 88, 2.5f);
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(xueji1, 86, 135, 55, 2.5f);
                    dajitexiao(xueji2, 178, 135, 55, 2.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 1.5f, 6f);
                    wupin.GetComponent<lianjicc>().addpingjia_nv2(2, "shangtiao_nv2");
                    if (life <= 0) { OnTriggerEnter(GetComponent<CharacterController>()); }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.4f)
                {
                    chufa = false;
                }
            }
            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.zhongjie &&
                     nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 0.9f)
            {
                // During the finishing move nv2 keeps being eased toward the grab point until its
                // clip reaches 0.9.
                nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10);
            }
            // Undoes this step's grab damage when grounded, by restoring the health snapshot taken
            // at the start of the block.
            if (kongzhongdiaoxue == true)
            {
                if (this.GetComponent<CharacterController>().isGrounded == true)
                {
                    life = lifekongpd;
                }
            }
        }
    }
    //攻击动作测试
    void AttackUpdate()
    {
        // Reaction methods run only while ShouweiAnimation is in its hit state; once a method sets
        // that state to idle or jumpdaiji, dispatch stops even if `state` is not reset to hit0.
        if (this.gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.hit)
        {
            if (state == Hero_Hit.hit1)
                hit1();
            else if (state == Hero_Hit.hit2)
                hit2();
            else if (state == Hero_Hit.hit3)
                hit3();
            else if (state == Hero_Hit.hit10)
                hit10();
            else if (state == Hero_Hit.hitfukong)
                hitfukong();
            else if (state == Hero_Hit.hit6)
                hit6();
            else if (state == Hero_Hit.hit7)
                hit7();
            else if (state == Hero_Hit.hitxiapi)
                hitxiapi();
            else if (state == Hero_Hit.hitdazhao)
                hitdazhao();
        }
        // CursorHit is switched on only for nv2's current target; when nv2 has no target, every
        // enemy keeps its previous setting.
        if (nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
        {
            if (nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai == this.gameObject.transform)
            {
                this.gameObject.GetComponent<CursorHit>().enabled = true;
            }
            else
            {
                this.gameObject.GetComponent<CursorHit>().enabled = false;
            }
        }

    }
    /// <summary>
    /// Light hit reaction: plays beiji01 at normal speed, turns the enemy during the first 0.2 s of
    /// the clip, presses it down each step and pushes it back by z for the first 0.3 s, then
    /// returns to idle shortly before the clip ends.
    /// </summary>
    void hit1()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji01");
        this.gameObject.GetComponent<Animation>()["beiji01"].speed = 1f;
        //位移
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)//录制时站立位置面朝的反方向
        {
            this.GetComponent<ShouweiAnimation>().zhuan();//旋转方法是录制时的方向，为反方向
        }
        // A constant downward move of 5 units per second keeps the controller pressed to the
        // ground while the clip plays.
        this.GetComponent<ShouweiAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time > 0f &&
            this.gameObject.GetComponent<Animation>()["beiji01"].time < 0.3f)
        {
            // At z = 1 and a 0.02 s step this moves -0.024 per step, about -0.36 in total over the
            // 0.3 s window.
            this.GetComponent<ShouweiAnimation>().movez = -Time.deltaTime * z * 1.2f;
        }
        else
        {
            this.GetComponent<ShouweiAnimation>().movez = 0;
        }
        // Ends 0.1 s plus fps.ccyanchi before the clip's length, so the idle state takes over
        // before the clip finishes.
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time > this.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Reaction to a special attack: beiji01 at dazhaosudu speed, with no vertical move and only a
    /// tiny backward drift of 0.1 units per second.
    /// </summary>
    void hitdazhao()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji01");
        this.gameObject.GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
        //位移
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)//录制时站立位置面朝的反方向
        {
            this.GetComponent<ShouweiAnimation>().zhuan();//旋转方法是录制时的方向，为反方向
        }
        this.GetComponent<ShouweiAnimation>().movey = 0;
        this.GetComponent<ShouweiAnimation>().movez = -Time.deltaTime * 0.1f;
        if (this.gameObject.GetComponent<Animation>()["beiji01"].time > this.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Same pattern as hit1, using the beiji02 clip.
    /// </summary>
    void hit2()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji02");
        this.gameObject.GetComponent<Animation>()["beiji02"].speed = 1f;
        //位移
        if (this.gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)//录制时站立位置面朝的反方向
        {
            this.GetComponent<ShouweiAnimation>().zhuan();//旋转方法是录制时的方向，为反方向
        }
        this.GetComponent<ShouweiAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["beiji02"].time > 0f &&
            this.gameObject.GetComponent<Animation>()["beiji02"].time < 0.3f)
        {
            this.GetComponent<ShouweiAnimation>().movez = -Time.deltaTime * z * 1.2f;
        }
        else
        {
            this.GetComponent<ShouweiAnimation>().movez = 0;
        }
        if (this.gameObject.GetComponent<Animation>()["beiji02"].time > this.gameObject.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Same pattern as hit1 with beiji03, but the push lasts 0.35 s at scale 1 instead of 1.2.
    /// </summary>
    void hit3()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji03");
        this.gameObject.GetComponent<Animation>()["beiji03"].speed = 1f;
        //位移
        if (this.gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)//录制时站立位置面朝的反方向
        {
            this.GetComponent<ShouweiAnimation>().zhuan();//旋转方法是录制时的方向，为反方向
        }
        this.GetComponent<ShouweiAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["beiji03"].time > 0f &&
            this.gameObject.GetComponent<Animation>()["beiji03"].time < 0.35f)
        {
            this.GetComponent<ShouweiAnimation>().movez = -Time.deltaTime * z * 1;
        }
        else
        {
            this.GetComponent<ShouweiAnimation>().movez = 0;
        }
        if (this.gameObject.GetComponent<Animation>()["beiji03"].time > this.gameObject.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Knockdown reaction: the first 0.2 s plays at normal speed, and the rest plays at
    /// ShouweiAnimation's suijiqishen rate, which sets how long the enemy takes to get up.
    /// </summary>
    void hit10()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji10");
        if (this.gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
        {
            this.GetComponent<ShouweiAnimation>().zhuan();
            this.gameObject.GetComponent<Animation>()["beiji10"].speed = 1f;
        }
        else
        {
            // A suijiqishen below 1 lengthens the rest of the clip in real time, so the end check
            // below fires later.
            this.gameObject.GetComponent<Animation>()["beiji10"].speed = this.gameObject.GetComponent<ShouweiAnimation>().suijiqishen;
        }
        this.GetComponent<ShouweiAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["beiji10"].time > 0f &&
            this.gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
        {
            this.GetComponent<ShouweiAnimation>().movez = -Time.deltaTime * z;
        }
        else
        {
            this.GetComponent<ShouweiAnimation>().movez = 0;
        }
        if (this.gameObject.GetComponent<Animation>()["beiji10"].time > this.gameObject.GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Launch reaction: across the beiji_tiao clip, vertical speed steps down through 18.5, 13.5,
    /// 10.5, 5.5, 2, 0 and -1 times y per second, while the clip slows from 1 to 0.2 speed, giving
    /// an arc that hangs at its top.
    /// </summary>
    void hitfukong()//抛起6+7
    {
        this.gameObject.GetComponent<Animation>().Play("beiji_tiao");
        //位移a
        if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
        {
            this.GetComponent<ShouweiAnimation>().zhuan();
        }
        this.GetComponent<ShouweiAnimation>().movey = -Time.deltaTime * 5;
        if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0 &&
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            // With y = 1 and a 0.02 s step, the first window lifts 0.37 per step; hitxiapi sets y
            // to 0.5 before switching here, which halves each lift.
            this.GetComponent<ShouweiAnimation>().movez = -Time.deltaTime * 1.5f * z;
            this.GetComponent<ShouweiAnimation>().movey = Time.deltaTime * 18.5f * y;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f &&
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            this.GetComponent<ShouweiAnimation>().movez = -Time.deltaTime * 1.5f * z;
            this.GetComponent<ShouweiAnimation>().movey = Time.deltaTime * 13.5f * y;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f &&
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            this.GetComponent<ShouweiAnimation>().movez = -Time.deltaTime * 1.5f * z;
            this.GetComponent<ShouweiAnimation>().movey = Time.deltaTime * 10.5f * y;
            // Slowing the clip stretches each later window in real time; the 0.28–0.35 window at
            // 0.2 speed lasts 0.07 / 0.2 = 0.35 s.
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.8f;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f &&
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.18f)
        {
            this.GetComponent<ShouweiAnimation>().movez = -Time.deltaTime * 1.5f * z;
            this.GetComponent<ShouweiAnimation>().movey = Time.deltaTime * 5.5f * y;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.5f;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.18f &&
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            this.GetComponent<ShouweiAnimation>().movez = -Time.deltaTime * 1.5f * z;
            this.GetComponent<ShouweiAnimation>().movey = Time.deltaTime * 2 * y;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.4f;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f &&
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            this.GetComponent<ShouweiAnimation>().movez = -Time.deltaTime * 1.5f * z;
            this.GetComponent<ShouweiAnimation>().movey = 0;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.3f;
        }
        else if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.28f &&
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.35f)
        {
            this.GetComponent<ShouweiAnimation>().movez = -Time.deltaTime * 1.5f * z;
            this.GetComponent<ShouweiAnimation>().movey = -Time.deltaTime * 1 * y;
            this.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.2f;
        }
        else
        {
            // Past 0.35 s all movement stops and the clip keeps the last speed set, 0.2.
            this.GetComponent<ShouweiAnimation>().movez = 0;
            this.GetComponent<ShouweiAnimation>().movey = 0;
        }
        // Leaves `state` at hitfukong and hands control to jumpdaiji, so dispatch stops until
        // ShouweiAnimation is next set to hit.
        if (this.gameObject.GetComponent<Animation>()["beiji_tiao"].time >
                    this.gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
        {
            this.GetComponent<ShouweiAnimation>().movez = 0;
            this.GetComponent<ShouweiAnimation>().movey = 0;
            this.gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// Airborne hit reaction: beiji06 at normal speed, with a short downward and backward push by y
    /// and z during the first 0.1 s of the clip.
    /// </summary>
    void hit6()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji06");
        this.gameObject.GetComponent<Animation>()["beiji06"].speed = 1f;
        //位移a
        if (this.gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            this.GetComponent<ShouweiAnimation>().zhuan();
        }
        if (this.gameObject.GetComponent<Animation>()["beiji06"].time > 0f &&
            this.gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            this.GetComponent<ShouweiAnimation>().movey = -Time.deltaTime * y;
            this.GetComponent<ShouweiAnimation>().movez = -Time.deltaTime * z * 1.2f;
        }
        else
        {
            this.GetComponent<ShouweiAnimation>().movey = 0;
            this.GetComponent<ShouweiAnimation>().movez = 0;
        }
        if (this.gameObject.GetComponent<Animation>()["beiji06"].time >
                    this.gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            // Ends in jumpdaiji rather than idle, since this reaction is used while the enemy is
            // off the ground.
            this.gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// Same pattern as hit6, using the beiji07 clip.
    /// </summary>
    void hit7()
    {
        this.gameObject.GetComponent<Animation>().Play("beiji07");
        this.gameObject.GetComponent<Animation>()["beiji07"].speed = 1f;
        //位移a
        if (this.gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            this.GetComponent<ShouweiAnimation>().zhuan();
        }
        if (this.gameObject.GetComponent<Animation>()["beiji07"].time > 0f &&
            this.gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            this.GetComponent<ShouweiAnimation>().movey = -Time.deltaTime * y;
            this.GetComponent<ShouweiAnimation>().movez = -Time.deltaTime * z * 1.2f;
        }
        else
        {
            this.GetComponent<ShouweiAnimation>().movey = 0;
            this.GetComponent<ShouweiAnimation>().movez = 0;
        }
        if (this.gameObject.GetComponent<Animation>()["beiji07"].time >
                    this.gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            this.gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// Down-strike fall: the hold clip plays slowed to 0.1 while the enemy drops, and landing
    /// switches the reaction to the launch with reduced height.
    /// </summary>
    void hitxiapi()
    {
        // The speed is set before CrossFade so the slowed rate applies as soon as the fade begins.
        this.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        this.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        if (this.gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            this.GetComponent<ShouweiAnimation>().zhuan();
        }
        // On landing, y = 0.5 and z = 1 set up a half-height bounce in hitfukong, together with
        // camera shake and impact effects.
        if (this.GetComponent<CharacterController>().isGrounded)
        {
            y = 0.5f;
            z = 1;
            this.GetComponent<ShouweiAnimation>().movey = 0;
            this.GetComponent<ShouweiAnimation>().movez = 0;
            Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 3.5f, 7f);
            dajitexiao(texiao2, 0, 0, -5, 1.5f);
            dajitexiao(xueji1, 86, 135, 55, 3.5f);
            dajitexiao(xueji2, 178, 135, 55, 3.5f);
            // Switching `state` takes effect on the next AttackUpdate, as long as ShouweiAnimation
            // is still in its hit state.
            state = Hero_Hit.hitfukong;
        }
        else
        {
            // Falls at 58 units per second, about 1.16 per 0.02 s step, until the controller
            // reports grounded.
            this.GetComponent<ShouweiAnimation>().movey = -Time.deltaTime * 58;
        }
    }
}
