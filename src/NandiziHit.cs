/*
 * Drives an enemy's reaction to being hit. FixedUpdate first calls AttackUpdate, which, while the
 * sibling NandiziAnimation is in its hit state, runs the reaction method chosen by state on every
 * physics step. Each reaction plays its clip, writes movey and movez on NandiziAnimation from the
 * knockback factors z and y, and hands control back to idle or jumpdaiji near the clip's end.
 * FixedUpdate also advances five delay timers. When nv2 targets this object, FixedUpdate reads
 * nv2's attack state and clip time to pin this object in a slowed hit pose, pull nv2 toward
 * nv2zhua_target, and deal one damage hit per time window, guarded by chufa. Update holds the
 * defeat pose once life is spent, and turns the xuetiao_Nandizi component on only while the
 * camera's followed character targets this object.
 */
using UnityEngine;

public partial class NandiziHit : MonoBehaviour
{
    /// <summary>
    /// Point that nv2 is lerped toward during its dmshangtiao1, dmshangtiao2 and zhongjie attacks
    /// on this object.
    /// </summary>
    public Transform nv2zhua_target;

    /// <summary>
    /// Selects the reaction AttackUpdate runs; hit0 has no case there, so in that state no reaction
    /// runs.
    /// </summary>
    public enum Hero_Hit
    {
        hit0,
        hit1,
        hit2,
        hit3,
        hit10,
        hit6,
        hit7,
        hitxiapi,
        hitdazhao,
        hitfukong,
        fangyushouji
    }

    /// <summary>
    /// Current reaction; most reactions set it back to hit0 when their clip is about to end.
    /// </summary>
    public Hero_Hit state;

    /// <summary>
    /// Knockback factors read by the reactions: z scales movez and y scales movey, each multiplied
    /// by Time.deltaTime. The reactions negate z, so a positive z gives a negative movez.
    /// </summary>
    private float z, y = 1;

    /// <summary>
    /// Start looks this up by name, so an active object named gongjimubiao must exist when Start
    /// runs, or the .transform access fails.
    /// </summary>
    private Transform target_ren;

    public bool lianxichang = false;//临时联系场景
    public GameObject xiangjitarget;
    /// <summary>
    /// Latch so each nv2 damage window hits only once: set when damage is applied, cleared once
    /// nv2's clip time passes the window's end.
    /// </summary>
    private bool chufa;
    private bool laguai;
    /// <summary>
    /// Playback speed given to beiji01 by hitdazhao.
    /// </summary>
    private float dazhaosudu = 1;
    public GameObject shoujiyinxiao;
    public GameObject shoujiyinxiaopeiyin;
    

    //动画播放最低时间间隔
    private float mintime = 0.3f, tm = 0;
    private bool tmpd = false;

    private float mintime2 = 0.3f, tm2 = 0;
    private bool tmpd2 = false;

    private float mintime3 = 0.3f, tm3 = 0;
    private bool tmpd3 = false;

    /// <summary>
    /// mintime4 is written back to 0.3 each time an nv2 damage window lands.
    /// </summary>
    private float mintime4 = 0.3f, tm4 = 0;
    private bool tmpd4 = false;

    private float mintime_nv2dingshen = 0.3f, tm_nv2dingshen = 0;
    private bool tmpd_nv2dingshen = false;

    public bool qianhoupd = false; //判断前后移动

    private float luodilianzhao = 0.35f; //落地练招

    public GameObject fangyu;

    public GameObject texiao1, texiao2;
    public GameObject gongtexiao;
    public GameObject huotexiao, bingtexiao;

    public GameObject xueji1, xueji2, xueji3;

    public GameObject siwang, siwangkong;

    /// <summary>
    /// Replaced in Start according to difficulty; Update plays the defeat pose once this is at or
    /// below zero and the controller is grounded.
    /// </summary>
    public float life = 100;//生命
    public GameObject wupin;


    /// <summary>
    /// The four characters compared against the camera's followed person in Update.
    /// </summary>
    public Transform nan1, nan2, nv1, nv2;

    public GameObject[] jian;
    public GameObject jian_dingshen;
    public GameObject jingyuan;
    Quaternion cc;


    /// <summary>
    /// Difficulty 1, 2 and 3 give 450, 600 and 850 life; any other value keeps the Inspector value.
    /// Practice mode then overrides whatever life was set.
    /// </summary>
    void Start()
    {
        state = Hero_Hit.hit0;

        target_ren = GameObject.Find("gongjimubiao").transform;

        if (zhuangtai.hard == 1)
        {
            life = 450;
        }
        else if (zhuangtai.hard == 2)
        {
            life = 600;
        }
        else if (zhuangtai.hard == 3)
        {
            life = 850;
        }

       

        if (lianxichang)
        {
            maincc.gamenum = 2;
            // Large enough that no hit in practice mode brings life to zero.
            life = 100000000000;
        }
    }

    /// <summary>
    /// Counter kept alongside the hit-sound fields.
    /// </summary>
    private int shoujipeiyinpd = 0;
    void Update()
    {
        // The defeat pose waits until the controller is grounded, so an airborne enemy finishes
        // falling first. Zeroing z, y, movey and movez stops all knockback.
        if (life <= 0 && GetComponent<CharacterController>().isGrounded)
        {
            z = 0;
            y = 0;
            GetComponent<NandiziAnimation>().movey = 0;
            GetComponent<NandiziAnimation>().movez = 0;
            GetComponent<Animation>().CrossFade("zhanbai", 0.2f);
            // Freezes zhanbai at 0.25 s plus fps.ccyanchi before its end, holding the last pose
            // instead of letting the clip finish. For example, a 2 s clip with ccyanchi 0 stops at
            // 1.75 s.
            if (GetComponent<Animation>()["zhanbai"].time > GetComponent<Animation>()["zhanbai"].length - 0.25f -fps.ccyanchi)
            {
                GetComponent<Animation>()["zhanbai"].speed = 0f;
            }
        }

        // Refills all four nuqi values to 100 every frame while in practice mode.
        if (lianxichang)
        {
            zhuangtai.nuqi_nan1 = 100;
            zhuangtai.nuqi_nan2 = 100;
            zhuangtai.nuqi_nv1 = 100;
            zhuangtai.nuqi_nv2 = 100;
        }

        // The health bar is enabled only if the camera's followed person is one of the four
        // characters and that character's target_guai is this object. If the followed person is
        // none of the four, the enabled flag is left unchanged.
        if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv2)
        {
            if (gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
            {
                GetComponent<xuetiao_Nandizi>().enabled = true;
            }
       
            else
            {
                GetComponent<xuetiao_Nandizi>().enabled = false;
            }
        }
        else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan2)
        {
            if (gameObject.transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
            {
                GetComponent<xuetiao_Nandizi>().enabled = true;
            }
    
            else
            {
                GetComponent<xuetiao_Nandizi>().enabled = false;
            }
        }
        else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan1)
        {
            if (gameObject.transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                GetComponent<xuetiao_Nandizi>().enabled = true;
            }
     
            else
            {
                GetComponent<xuetiao_Nandizi>().enabled = false;
            }
        }
        else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv1)
        {
            if (gameObject.transform == nv1.GetComponent<PersonAnimation_nv1>().target_guai)
            {
                GetComponent<xuetiao_Nandizi>().enabled = true;
            }
       
            else
            {
                GetComponent<xuetiao_Nandizi>().enabled = false;
            }
        }
    }

    /// <summary>
    /// AttackUpdate runs first, so the reaction for the current state uses the z and y from the
    /// previous step. The nv2 block below may then overwrite them and call a reaction again in the
    /// same step.
    /// </summary>
    void FixedUpdate()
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


        // Applies only when this enemy's target is nv2 and nv2's target_guai is this object.
        if (GetComponent<NandiziCaozuo>().target == nv2 && nv2.GetComponent<PersonAnimation_nv2>().target_guai == gameObject.transform)
        {
            // While this enemy is attacking and not blocking, the early return skips every nv2
            // grab effect for this step.
            if (GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
            {
                return;
            }
            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.shengzi_genjin)            {
                // Once nv2's laguai clip passes 0.02 s, knockback is zeroed. The hit pose is
                // pinned by rewinding the clip to 0.02 s at speed 0.1 each step, overriding the
                // speed 1 that hit1 or hit6 just set; an airborne enemy uses beiji06.
                if (nv2.gameObject.GetComponent<Animation>()["laguai"].time > 0.02f)
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        //状态切换  
                        z = 0; y = 0;
                        hit1();
                        gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                        gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                    }
                    else
                    {
                        z = 0; y = 0;
                        hit6();
                        gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                        gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                    }
                }
            }
            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao1)
            {
                // Phases by nv2's kongzhongcaita time: before 0.2 s nv2 is pulled in; from 0.2 to
                // 0.6 s the pose is held; from 0.6 to 0.8 s one hit lands; after 0.8 s the latch
                // resets. A time of exactly 0.2 or 0.6 matches no branch.
                if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.2f)
                {
                    // Each step closes deltaTime*10 of the remaining gap; with a 0.02 s step that
                    // is 20 percent per step.
                    nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10);
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.2f && 
                    nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.6f)
                {
                    // Holding pose with z = 1, so hit1 or hit6 applies a small negative movez each
                    // step.
                    y = 0;
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        //向后
                        z = 1;
                        hit1();
                        gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                        gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                    }
                    else
                    {
                        //向后
                        z = 1;
                        hit6();
                        gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                        gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                    }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.6f 
                    && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.8f && !chufa)
                {
                    // With z = -3.5, hit6 gives movez = -dt*(-3.5)*1.2 = +4.2*dt and movey =
                    // -2.3*dt during beiji06's first 0.1 s.
                    chufa = true;
                    mintime4 = 0.3f;
                    y = 2.3f;
                    z = -3.5f;

                    hit6();

                    {
                        // Damage is 20, plus 2.5, 5, 10, 17.5 or 25 for pingjia 3 to 7 (nothing
                        // for other values), plus half of gongjiadd_nv2, plus buff_gongjiadd while
                        // either nv2 buff timer is positive. For example, pingjia 5 with
                        // gongjiadd_nv2 10 and no buff gives 20+10+5 = 35.
                        life -= 20;
                        if (zhuangtai.pingjia == 3)
                        {
                            life -= 2.5f;
                        }
                        else if (zhuangtai.pingjia == 4)
                        {
                            life -= 5f;
                        }
                        else if (zhuangtai.pingjia == 5)
                        {
                            life -= 10f;
                        }
                        else if (zhuangtai.pingjia == 6)
                        {
                            life -= 17.5f;
                        }
                        else if (zhuangtai.pingjia == 7)
                        {
                            life -= 25f;
                        }
                        life -= zhuangtai.gongjiadd_nv2 * 0.5f;


                        if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            life -= zhuangtai.buff_gongjiadd;
                        }

                        dajitexiao(texiao2, 0, 0, 88, 2.5f);

                        //自动连击等待
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = 2;
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;

                        //血迹效果
                        dajitexiao(xueji1, 86, 135, 55, 2.5f);
                        dajitexiao(xueji2, 178, 135, 55, 2.5f);

                        // Shake strength 2 here, against 1.5 for the dmshangtiao2 hit; the rating
                        // call is tagged xiapi_nv2.
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 6);
                        wupin.GetComponent<lianjicc>().addpingjia_nv2(2, "xiapi_nv2");
                    }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.8f)
                {
                    chufa = false;
                }
            }
            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao2)
            {
                // dimianshangti phases: before 0.2 s nv2 is pulled in while the hit pose is held
                // with z = 1; from 0.2 to 0.4 s one launching hit lands; after 0.4 s the latch
                // resets.
                if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.2f)
                {
                    nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10);
                    //状态切换
                    y = 0;
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        //向后
                        z = 1;
                        hit1();
                        gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                        gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                    }
                    else
                    {
                        //向后
                        z = 1;
                        hit6();
                        gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                        gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                    }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.2f 
                    && nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.4f && !chufa)
                {
                    chufa = true;
                    mintime4 = 0.3f;
                    y = 1;
                    z = 3.5f;

                    // With y = 1 and z = 3.5, hitfukong's first 0.05 s gives movey = 14.5*dt and
                    // movez = -5.25*dt.
                    hitfukong();

                    {
                        // Same damage formula as the kongzhongcaita hit, so the same inputs give
                        // the same total.
                        life -= 20;
                        if (zhuangtai.pingjia == 3)
                        {
                            life -= 2.5f;
                        }
                        else if (zhuangtai.pingjia == 4)
                        {
                            life -= 5f;
                        }
                        else if (zhuangtai.pingjia == 5)
                        {
                            life -= 10f;
                        }
                        else if (zhuangtai.pingjia == 6)
                        {
                            life -= 17.5f;
                        }
                        else if (zhuangtai.pingjia == 7)
                        {
                            life -= 25f;
                        }
                        life -= zhuangtai.gongjiadd_nv2 * 0.5f;

                        if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            life -= zhuangtai.buff_gongjiadd;
                        }
    
                        dajitexiao(texiao2, 0, 0, 88, 2.5f);

                        //自动连击等待
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = 2;
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;

                        //血迹效果
                        dajitexiao(xueji1, 86, 135, 55, 2.5f);
                        dajitexiao(xueji2, 178, 135, 55, 2.5f);

                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6);
                        // Rating call tagged shangtiao_nv2 for this launching hit.
                        wupin.GetComponent<lianjicc>().addpingjia_nv2(2, "shangtiao_nv2");
                    }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.4f)
                {
                    chufa = false;
                }
            }
            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.zhongjie)
            {
                if (nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 0.9f)
                {
                    nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10);
                }
            }
        }
        
        
    }

    /// <summary>
    /// Dispatches the reaction each physics step while NandiziAnimation is in hit. It also turns
    /// CursorHit on only while nv2 targets this object; when nv2 has no target, CursorHit is left
    /// as it was.
    /// </summary>
    void AttackUpdate()
    {
        if (GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.hit)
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
                default: break;
            }

        }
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


    //防御被动作
    void fangyushouji()
    {
        // Calling Play every step keeps the clip running without rewinding it, so its time keeps
        // advancing across calls.
        GetComponent<Animation>().Play("fangyushouji");
        GetComponent<Animation>()["fangyushouji"].speed = 1;

        if (GetComponent<Animation>()["fangyushouji"].time < 0.2f)
        {
            GetComponent<NandiziAnimation>().zhuan();
        }
        GetComponent<NandiziAnimation>().movey = -Time.deltaTime * 5;
        if (GetComponent<Animation>()["fangyushouji"].time > 0 && GetComponent<Animation>()["fangyushouji"].time < 0.3f)
        {
            GetComponent<NandiziAnimation>().movez = -Time.deltaTime * z * 0.5f;
        }
        else
        {
            GetComponent<NandiziAnimation>().movez = 0;
        }
        if (GetComponent<Animation>()["fangyushouji"].time > GetComponent<Animation>()["fangyushouji"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.idle;
        }
    }



    //被动作
    void hit1()
    {
        GetComponent<Animation>().Play("beiji01");
        GetComponent<Animation>()["beiji01"].speed = 1;

        if (GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            GetComponent<NandiziAnimation>().zhuan();
        }
        GetComponent<NandiziAnimation>().movey = -Time.deltaTime * 5;
        if (GetComponent<Animation>()["beiji01"].time > 0 && GetComponent<Animation>()["beiji01"].time < 0.3f)
        {
            GetComponent<NandiziAnimation>().movez = -Time.deltaTime * z * 1.2f;
        }
        else
        {
            GetComponent<NandiziAnimation>().movez = 0;
        }
        if (GetComponent<Animation>()["beiji01"].time > GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Plays beiji01 at dazhaosudu with no vertical motion and a fixed small drift of -0.1*dt,
    /// independent of z.
    /// </summary>
    void hitdazhao()
    {
        GetComponent<Animation>().Play("beiji01");
        GetComponent<Animation>()["beiji01"].speed = dazhaosudu;

        if (GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            GetComponent<NandiziAnimation>().zhuan();
        }
        GetComponent<NandiziAnimation>().movey = 0;

        GetComponent<NandiziAnimation>().movez = -Time.deltaTime * 0.1f;

        if (GetComponent<Animation>()["beiji01"].time > GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Same timings and factors as hit1, applied to the beiji02 clip.
    /// </summary>
    void hit2()
    {
        GetComponent<Animation>().Play("beiji02");
        GetComponent<Animation>()["beiji02"].speed = 1;

        if (GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            GetComponent<NandiziAnimation>().zhuan();
        }
        GetComponent<NandiziAnimation>().movey = -Time.deltaTime * 5;
        if (GetComponent<Animation>()["beiji02"].time > 0 && GetComponent<Animation>()["beiji02"].time < 0.3f)
        {
            GetComponent<NandiziAnimation>().movez = -Time.deltaTime * z * 1.2f;
        }
        else
        {
            GetComponent<NandiziAnimation>().movez = 0;
        }
        if (GetComponent<Animation>()["beiji02"].time > GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Like hit1 on beiji03, but the push lasts 0.35 s with factor 1, giving movez = -dt*z.
    /// </summary>
    void hit3()
    {
        GetComponent<Animation>().Play("beiji03");
        GetComponent<Animation>()["beiji03"].speed = 1;

        if (GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            GetComponent<NandiziAnimation>().zhuan();
        }
        GetComponent<NandiziAnimation>().movey = -Time.deltaTime * 5;
        if (GetComponent<Animation>()["beiji03"].time > 0 && GetComponent<Animation>()["beiji03"].time < 0.35f)
        {
            GetComponent<NandiziAnimation>().movez = -Time.deltaTime * z * 1;
        }
        else
        {
            GetComponent<NandiziAnimation>().movez = 0;
        }
        if (GetComponent<Animation>()["beiji03"].time > GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Runs at speed 1 during the first 0.2 s while turning, then at NandiziAnimation.suijiqishen.
    /// The push movez = -dt*z lasts 0.55 s.
    /// </summary>
    void hit10()
    {
        GetComponent<Animation>().Play("beiji10");

        if (GetComponent<Animation>()["beiji10"].time < 0.2f)
        {
            GetComponent<NandiziAnimation>().zhuan();
            GetComponent<Animation>()["beiji10"].speed = 1;
        }
        else
        {
            GetComponent<Animation>()["beiji10"].speed = GetComponent<NandiziAnimation>().suijiqishen;
        }


        GetComponent<NandiziAnimation>().movey = -Time.deltaTime * 5;
        if (GetComponent<Animation>()["beiji10"].time > 0 && GetComponent<Animation>()["beiji10"].time < 0.55f)
        {
            GetComponent<NandiziAnimation>().movez = -Time.deltaTime * z;
        }
        else
        {
            GetComponent<NandiziAnimation>().movez = 0;
        }
        if (GetComponent<Animation>()["beiji10"].time > GetComponent<Animation>()["beiji10"].length - 0.1f -fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.idle;
        }
    }


    /// <summary>
    /// Launch arc: movey is dt*y times 14.5, 11.5, 8.5, 5.5 and 2 over successive windows, then 0,
    /// then -1 up to 0.35 s. Playback slows from 1 to 0.2 to stretch the apex. With y = 1 and a
    /// 0.02 s step, the first window gives 0.29 per step.
    /// </summary>
    void hitfukong()
    {
        GetComponent<Animation>().Play("beiji_tiao");
        if (GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
        {
            GetComponent<NandiziAnimation>().zhuan();
        }
        GetComponent<NandiziAnimation>().movey = -Time.deltaTime * 5;
        if (GetComponent<Animation>()["beiji_tiao"].time > 0 && GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            GetComponent<NandiziAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<NandiziAnimation>().movey = Time.deltaTime * 14.5f * y;
            GetComponent<Animation>()["beiji_tiao"].speed = 1;
        }
        else if (GetComponent<Animation>()["beiji_tiao"].time > 0.05f && GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            GetComponent<NandiziAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<NandiziAnimation>().movey = Time.deltaTime * 11.5f * y;
            GetComponent<Animation>()["beiji_tiao"].speed = 1;
        }
        else if (GetComponent<Animation>()["beiji_tiao"].time > 0.1f && GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            GetComponent<NandiziAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<NandiziAnimation>().movey = Time.deltaTime * 8.5f * y;
            GetComponent<Animation>()["beiji_tiao"].speed = 0.8f;
        }
        else if (GetComponent<Animation>()["beiji_tiao"].time > 0.15f && GetComponent<Animation>()["beiji_tiao"].time < 0.18f)
        {
            GetComponent<NandiziAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<NandiziAnimation>().movey = Time.deltaTime * 5.5f * y;
            GetComponent<Animation>()["beiji_tiao"].speed = 0.5f;
        }
        else if (GetComponent<Animation>()["beiji_tiao"].time > 0.18f && GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            GetComponent<NandiziAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<NandiziAnimation>().movey = Time.deltaTime * 2f * y;
            GetComponent<Animation>()["beiji_tiao"].speed = 0.4f;
        }
        else if (GetComponent<Animation>()["beiji_tiao"].time > 0.22f && GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            GetComponent<NandiziAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<NandiziAnimation>().movey = 0;
            GetComponent<Animation>()["beiji_tiao"].speed = 0.3f;
        }
        else if (GetComponent<Animation>()["beiji_tiao"].time > 0.28f && GetComponent<Animation>()["beiji_tiao"].time < 0.35f)
        {
            GetComponent<NandiziAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<NandiziAnimation>().movey = -Time.deltaTime * 1 * y;
            GetComponent<Animation>()["beiji_tiao"].speed = 0.2f;
        }
        else
        {
            GetComponent<NandiziAnimation>().movez = 0;
            GetComponent<NandiziAnimation>().movey = 0;
        }
        // Hands over to jumpdaiji with motion cleared; state itself is not changed here.
        if (GetComponent<Animation>()["beiji_tiao"].time > GetComponent<Animation>()["beiji_tiao"].length - 0.1f -fps.ccyanchi)
        {
            GetComponent<NandiziAnimation>().movez = 0;
            GetComponent<NandiziAnimation>().movey = 0;
            GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// Motion applies only during the first 0.1 s: movey = -dt*y and movez = -dt*z*1.2. Outside
    /// that window both are zeroed, and at the clip's end the enemy passes to jumpdaiji with state
    /// reset to hit0.
    /// </summary>
    void hit6()
    {
        GetComponent<Animation>().Play("beiji06");
        GetComponent<Animation>()["beiji06"].speed = 1;

        if (GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            GetComponent<NandiziAnimation>().zhuan();
        }
        if (GetComponent<Animation>()["beiji06"].time > 0 && GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            GetComponent<NandiziAnimation>().movey = -Time.deltaTime * y;
            GetComponent<NandiziAnimation>().movez = -Time.deltaTime * z * 1.2f;
        }
        else
        {
            GetComponent<NandiziAnimation>().movey = 0;
            GetComponent<NandiziAnimation>().movez = 0;
        }
        if (GetComponent<Animation>()["beiji06"].time > GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.jumpdaiji;
        }
    }
}
