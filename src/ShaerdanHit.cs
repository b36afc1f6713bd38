/*
 * Subtracts from a boss's health when weapon and effect objects belonging to nan1, nan2, nv1 and
 * nv2 enter its trigger, and plays the matching hit reaction. OnTriggerEnter identifies each
 * source by the entering object's name. A source passes only while its static cooldown flag is
 * set; it then lowers the static life pool shared by every instance and updates lianjicc,
 * zhuangtai, MouseLookcc, camera and effect state. Some contacts also pick a reaction through
 * qingshouji and the Houzihit methods. FixedUpdate refills the cooldowns, steps the reaction
 * through AttackUpdate, moves nv2 during two of her moves, and fades the body colour. Most
 * reactions start only while the components named by hit_qita1 and hit_qita2 are both at hit0.
 */
using System;
using UnityEngine;

public class ShaerdanHit : MonoBehaviour
{
    /// <summary>
    /// Reaction states that AttackUpdate dispatches each fixed step. hit0 is the resting state, and
    /// most Houzihit methods require it of both sibling components before starting a new reaction.
    /// Inside this class, die is entered only from hit4 when the beiji04 clip runs out. Each other
    /// value maps to one reaction method and one clip.
    /// </summary>
    public enum Hero_Hit
    {
        hit0, hit1, hit2, hit3, hit4,
        hitqing1, hitqing1_1, hitqing1_2, hitqing2, hitqing2_1, hitqing2_2, hitqing3, hitqing4,
        hitxuanyun, hitdazhao,
        die
    }

    /// <summary>
    /// Other objects that carry ShaerdanHit. Most Houzihit methods change this component's state
    /// only while both siblings report hit0, so a new reaction here waits until neither of them is
    /// mid-reaction. Houzihitdazhao and Houzixuanyun skip this check.
    /// </summary>
    public GameObject hit_qita1;
    public GameObject hit_qita2;

    /// <summary>
    /// Point that nv2 is lerped toward in FixedUpdate during the first part of her dmshangtiao1,
    /// dmshangtiao2 and zhongjie moves, while the boss targets her and she targets this object.
    /// </summary>
    public Transform nv2zhua_target;

    public GameObject boss;
    /// <summary>
    /// Current reaction. The Houzihit methods set it and AttackUpdate reads it every fixed step.
    /// Every reaction method except xuanyun and die returns it to hit0 when its clip nears its end;
    /// xuanyun ends on its own timer, and die never leaves.
    /// </summary>
    public Hero_Hit state;

    /// <summary>
    /// Written by the OnTriggerEnter branches with per-attack values. Inside dajitexiao, the y and
    /// z parameters shadow these fields, so that method never sees them.
    /// </summary>
    private float z;
    private float y = 1f;
    /// <summary>
    /// Static cooldown threshold for contacts from wuqi_nan1 and jianqi1, compared against tm. Each
    /// passing contact writes the threshold for the next gap. Because tm grows at half the step
    /// length, a threshold of 0.3 takes 0.6 s of game time to pass.
    /// </summary>
    public static float mintime = 0.3f;
    /// <summary>
    /// Set per instance and read only by qingshouji. pd_tou or pd_zhong is tested first and leads
    /// to hitqing2, then pd_you, also hitqing2, then pd_zuo, which leads to hitqing1. With none
    /// set, qingshouji starts nothing.
    /// </summary>
    public bool pd_zuo;
    public bool pd_you;
    public bool pd_zhong;
    public bool pd_tou;
    /// <summary>
    /// Static, so every ShaerdanHit instance reads and lowers the same value; contacts on any of
    /// them drain one pool. Start overwrites it from zhuangtai.hard. The 1000 here is only the
    /// value before any Start has run.
    /// </summary>
    public static float life = 1000f;
    /// <summary>
    /// Its renderer's material is set to white on each counted contact, and FixedUpdate darkens it
    /// again step by step.
    /// </summary>
    public GameObject bossshenti;
    /// <summary>
    /// Latch that lets each play of nv2's dmshangtiao1 or dmshangtiao2 clip apply its FixedUpdate
    /// hit only once. It is set when the hit lands and cleared once the clip time passes the end of
    /// that move's window.
    /// </summary>
    private bool chufa;
    /// <summary>
    /// Static flag shared by all instances. It is set by the first contact that passes its gate
    /// while life is already below zero, and that contact is dropped. Once it is true, most
    /// OnTriggerEnter branches skip all contacts, and Houzihit1–3 and the Houzihitqing methods
    /// return at once while life is below zero. Start clears it.
    /// </summary>
    public static bool siwang;

    /// <summary>
    /// Playback speed that hitdazhao gives the beiji01 clip.
    /// </summary>
    private float dazhaosudu = 1f;
    /// <summary>
    /// Time spent in the xuanyun reaction. xuanyun adds the step length each step and leaves the
    /// reaction once this passes 2. OnTriggerEnter zeroes it whenever it calls qingshouji for a
    /// first contact, and hitdazhao zeroes it when it finishes.
    /// </summary>
    private float xuanyuntime;
    public GameObject shoujiyinxiao;
    /// <summary>
    /// Cycle counters advanced by qingshouji. touhitpd alternates between 0 and 1; youhitpd and
    /// zuohitpd run 0, 1, 2 and wrap back to 0.
    /// </summary>
    private int touhitpd;
    private int youhitpd;
    private int zuohitpd;
    private bool zhongjipd;
    /// <summary>
    /// Cooldown groups. Each has a threshold, an accumulator and a ready flag that FixedUpdate
    /// refills at full step length. Group 2 serves wuqi_nan2. Group 3 serves nv1's effect objects
    /// and qishou1cc. Group 4 serves nv2's jian objects, shengsuocc, dazhao2 and the toe bones. The
    /// nv2dingshen group serves jian_dingshen alone.
    /// </summary>
    public static float mintime2 = 0.3f;
    public static float tm2;
    public static bool tmpd2;
    public static float mintime3 = 0.3f;
    public static float tm3;
    public static bool tmpd3;
    public static float mintime4 = 0.3f;
    public static float tm4;
    public static bool tmpd4;
    public static float mintime_nv2dingshen = 0.3f;
    public static float tm_nv2dingshen;
    public static bool tmpd_nv2dingshen;
    public bool qianhoupd;
    private float luodilianzhao = 0.35f;

    /// <summary>
    /// Effect prefabs passed to dajitexiao, which spawns copies at this object. xueji3 is not
    /// spawned; instead its xueji1 component's chuxue is called with this object.
    /// </summary>
    public GameObject texiao1;
    public GameObject texiao2;
    public GameObject gongtexiao;
    public GameObject huotexiao;
    public GameObject bingtexiao;
    /// <summary>
    /// Scratch rotation that dajitexiao rebuilds before every spawn.
    /// </summary>
    private Quaternion cc;
    public GameObject xueji1;
    public GameObject xueji2;
    public GameObject xueji3;
    public GameObject xueji4;
    private int oldlife;

    /// <summary>
    /// Accumulator and ready flag for the mintime cooldown. A passing contact clears tmpd and
    /// zeroes tm. FixedUpdate sets tmpd again once tm passes mintime.
    /// </summary>
    public static float tm;
    public static bool tmpd;

    /// <summary>
    /// Object whose lianjicc component receives the addpingjia calls made on counted contacts.
    /// </summary>
    public GameObject wupin;
    public Transform nan1;
    public Transform nan2;
    public Transform nv1;
    public Transform nv2;
    /// <summary>
    /// Ring of objects that nv2's jian contacts switch on one at a time. The index is the static
    /// jiannum, which wraps from 11 back to 0, so the array needs at least 12 entries.
    /// </summary>
    public GameObject[] jian;
    /// <summary>
    /// Static, so every instance walks the same ring position. It runs from 0 to 11.
    /// </summary>
    public static int jiannum;
    /// <summary>
    /// Object switched on, together with its children, by a jian_huali2 contact.
    /// </summary>
    public GameObject jian_dingshen;

    /// <summary>
    /// Static. Counted contacts set it true. While it is false, a contact calls qingshouji first to
    /// start a reaction. No code in this class sets it back to false.
    /// </summary>
    public static bool shouji=false;

    /// <summary>
    /// Resets the reaction state and siwang, then sets the shared life from zhuangtai.hard: 1 gives
    /// 600, 2 gives 800, 3 gives 1000. Any other value keeps whatever life already held, and
    /// because the field is static that can be a value left from an earlier fight in the same
    /// session.
    /// </summary>
    private void Start()
    {
        state = Hero_Hit.hit0;
        if (zhuangtai.hard == 1)
        {
            life = 600;
        }
        else if (zhuangtai.hard == 2)
        {
            life = 800;
        }
        else if (zhuangtai.hard == 3)
        {
            life = 1000;
        }
        siwang = false;
    }

    /// <summary>
    /// Runs once per physics step, in this order: the reaction state machine, the five cooldown
    /// groups, the nv2 moves, then the body colour fade. Inside FixedUpdate, Time.deltaTime returns
    /// the fixed step length, so every timer here advances in scaled game time and slows along with
    /// Time.timeScale.
    /// </summary>
    private void FixedUpdate()
    {
        AttackUpdate();
        // tm grows at half the step length. With a 0.02 s step it gains 0.01 per step, passes a
        // threshold of 0.1 after 11 steps, and the 12th step sets tmpd. Once past the threshold,
        // tm stops growing and tmpd stays true until a contact clears it.
        if (tm > mintime)
        {
            tmpd = true;
        }
        else
        {
            tm += Time.deltaTime*0.5f;
        }
        // The remaining groups count at the full step length. With a 0.02 s step, a 0.3 threshold
        // is passed after roughly 15 or 16 steps.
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
        // These moves run only while the boss's ShaerdanCaozuo targets nv2 and nv2's
        // PersonAnimation_nv2 targets this very object. With several ShaerdanHit instances, only
        // the targeted one moves her and applies the hit. GetComponent is called again every step,
        // so a missing component on nv2 or the boss throws here.
        if (boss.GetComponent<ShaerdanCaozuo>().target == nv2 && nv2.GetComponent<PersonAnimation_nv2>().target_guai == base.gameObject.transform)
        {
            // Timeline of dmshangtiao1 on nv2's kongzhongcaita clip. Before 0.2 s she is pulled
            // toward nv2zhua_target. Between 0.6 and 0.8 s the hit is applied once. After 0.8 s
            // the latch reopens for the next play.
            if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao1)
            {
                if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.2f)
                {
                    // Lerp with t = deltaTime×10 closes that fraction of the remaining gap each
                    // step. With a 0.02 s step she covers 20% of the distance per step, so a
                    // 5-unit gap becomes 4, then 3.2, then 2.56.
                    nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10);
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.6f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.8f && !chufa)
                {
                    // chufa is set first so that later steps inside the same 0.6–0.8 s window skip
                    // this block. mintime4 is reset to 0.3, which changes the gap for nv2's group
                    // 4 contacts.
                    chufa = true;
                    mintime4 = 0.3f;
                    dajitexiao(this.texiao2, 0f, 0f, 88f, 2.5f);
                    // Life drops by 20, plus a bonus from zhuangtai.pingjia (3→1, 4→2, 5→4, 6→7,
                    // 7→10; any other value adds nothing), plus gongjiadd_nv2×0.2, plus
                    // buff_gongjiadd×0.4 while either nv2 buff timer is positive. Example: pingjia
                    // 6, gongjiadd_nv2 10 and an active buff with buff_gongjiadd 15 give 20+7+2+6
                    // = 35.
                    life -= 20;
                    if (zhuangtai.pingjia == 3)
                    {
                        life -= 1;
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
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    // Every counted hit in this class increments lianjicc.lianji and sets
                    // lianjicc.lianjidjs to 1. This pair is repeated in each branch.
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
                    // Every CameraShake and addpingjia call in this class targets the same
                    // objects: Camera.main's CameraShake with this object, and wupin's lianjicc
                    // with a value and a tag string. Only the numbers and tags differ between
                    // branches.
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2, 6);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "xiapi_nv2");
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.8f)
                {
                    // Clearing the latch after 0.8 s lets the next play of kongzhongcaita hit
                    // again.
                    chufa = false;
                }
            }
            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao2)
            {
                // dmshangtiao2 on the dimianshangti clip uses an earlier window. The pull runs
                // before 0.2 s and also sets the y field to 0. The single hit lands between 0.2
                // and 0.4 s, and the latch resets after 0.4 s. Both moves share the one chufa
                // latch.
                if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.2f)
                {
                    nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10);
                    y = 0;
                }
                else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.4f && !chufa)
                {
                    chufa = true;
                    mintime4 = 0.3f;
                    dajitexiao(this.texiao2, 0f, 0f, 88f, 2.5f);
                    // Same life formula as the dmshangtiao1 hit above; only the Shake values and
                    // the addpingjia tag differ.
                    life -= 20;
                    if (zhuangtai.pingjia == 3)
                    {
                        life -= 1;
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
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 6);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "shangtiao_nv2");
                }
                else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.4f)
                {
                    // The latch reopens once dimianshangti passes 0.4 s, ready for the next play.
                    chufa = false;
                }
            }
            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.zhongjie)
            {
                // In zhongjie, nv2 is only pulled during the first 0.9 s of kongzhong_zhongjieji,
                // and no life is taken here. The toe-bone branch of OnTriggerEnter reads the same
                // clip's time to choose its amount.
                if (nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 0.9f)
                {
                    nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10);
                }
            }
        }
        // Each counted contact sets the body colour to white. Every step then lowers red, green
        // and blue by deltaTime×5 until red is no longer above 0.5. With a 0.02 s step that is 0.1
        // per step, so white reaches about half brightness in five steps.
        if (bossshenti.GetComponent<Renderer>().material.color.r > 0.5f)
        {
            bossshenti.GetComponent<Renderer>().material.color -= new Color(Time.deltaTime * 5, Time.deltaTime * 5, Time.deltaTime * 5, 1);
        }
    }

    private void Update()
    {
        if (life < 0 && siwang)
        {
            return;
        }
    }

    /// <summary>
    /// Dispatches the current reaction only while the boss's ShaerdanAnimation state is hit. In any
    /// other boss state the reaction does not advance, and it resumes if the boss returns to hit.
    /// The hit0 case does nothing.
    /// </summary>
    private void AttackUpdate()
    {
        if (boss.GetComponent<ShaerdanAnimation>().state == ShaerdanAnimation.Hero_State.hit)
        {
            switch (this.state)
            {
                case Hero_Hit.hit0:
                    break;
                case Hero_Hit.hit1:
                    this.hit1();
                    break;
                case Hero_Hit.hit2:
                    this.hit2();
                    break;
                case Hero_Hit.hit3:
                    this.hit3();
                    break;
                case Hero_Hit.hit4:
                    this.hit4();
                    break;
                case Hero_Hit.hitxuanyun:
                    this.xuanyun();
                    break;
                case Hero_Hit.hitqing1:
                    this.hitqing1();
                    break;
                case Hero_Hit.hitqing1_1:
                    this.hitqing1_1();
                    break;
                case Hero_Hit.hitqing1_2:
                    this.hitqing1_2();
                    break;
                case Hero_Hit.hitqing2:
                    this.hitqing2();
                    break;
                case Hero_Hit.hitqing2_1:
                    this.hitqing2_1();
                    break;
                case Hero_Hit.hitqing2_2:
                    this.hitqing2_2();
                    break;
                case Hero_Hit.hitqing3:
                    this.hitqing3();
                    break;
                case Hero_Hit.hitqing4:
                    this.hitqing4();
                    break;
                case Hero_Hit.hitdazhao:
                    this.hitdazhao();
                    break;
                case Hero_Hit.die:
                    this.die();
                    break;
            }
        }
    }

    /// <summary>
    /// Reaction on beiji01 started with a 0.2 s crossfade at speed 1. Each step it calls zhuan
    /// during the first 0.2 s of the clip and sets movey to −deltaTime×5 (−0.1 at a 0.02 s step).
    /// It also sets movez to −deltaTime×2 for the first 0.3 s and to 0 after that.
    /// </summary>
    private void hit1()
    {
        boss.GetComponent<Animation>().CrossFade("beiji01", 0.2f);
        boss.GetComponent<Animation>()["beiji01"].speed = 1;

        if (boss.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            boss.GetComponent<ShaerdanAnimation>().zhuan();
        }
        boss.GetComponent<ShaerdanAnimation>().movey = -Time.deltaTime * 5;
        if (boss.GetComponent<Animation>()["beiji01"].time > 0 && boss.GetComponent<Animation>()["beiji01"].time < 0.3f)
        {
            boss.GetComponent<ShaerdanAnimation>().movez = -Time.deltaTime * 2;
        }
        else
        {
            boss.GetComponent<ShaerdanAnimation>().movez = 0;
        }
        // End rule shared by every reaction except xuanyun and die: once clip time passes length −
        // 0.1 − fps.ccyanchi, the reaction ends. Example: length 1.2 with ccyanchi 0.05 ends after
        // 1.05 s. Here that means going back to hit0 and putting the boss in idle, so AttackUpdate
        // stops dispatching.
        if (boss.GetComponent<Animation>()["beiji01"].time > boss.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Reaction started by Houzihitdazhao. It uses Play rather than a crossfade, at dazhaosudu
    /// speed, and holds the boss in place with movey and movez at 0. When it ends, it also zeroes
    /// xuanyuntime, along with the usual return to hit0 and idle.
    /// </summary>
    private void hitdazhao()
    {
        boss.GetComponent<Animation>().Play("beiji01");
        boss.GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
        if (boss.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            boss.GetComponent<ShaerdanAnimation>().zhuan();
        }
        boss.GetComponent<ShaerdanAnimation>().movey = 0;
        boss.GetComponent<ShaerdanAnimation>().movez = 0;
        if (boss.GetComponent<Animation>()["beiji01"].time > boss.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            xuanyuntime = 0;
            state = Hero_Hit.hit0;
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Same steps as hit1, applied to the beiji02 clip.
    /// </summary>
    private void hit2()
    {
        boss.GetComponent<Animation>().CrossFade("beiji02", 0.2f);
        boss.GetComponent<Animation>()["beiji02"].speed = 1;

        if (boss.GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            boss.GetComponent<ShaerdanAnimation>().zhuan();
        }
        boss.GetComponent<ShaerdanAnimation>().movey = -Time.deltaTime * 5;
        if (boss.GetComponent<Animation>()["beiji02"].time > 0 && boss.GetComponent<Animation>()["beiji02"].time < 0.3f)
        {
            boss.GetComponent<ShaerdanAnimation>().movez = -Time.deltaTime * 2;
        }
        else
        {
            boss.GetComponent<ShaerdanAnimation>().movez = 0;
        }
        if (boss.GetComponent<Animation>()["beiji02"].time > boss.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Like hit1 but on beiji03 at 0.9 speed, with the movez push stretched to the first 0.35 s of
    /// clip time. At 0.9 speed the clip time advances 0.9 s per second of game time, so the push
    /// lasts about 0.39 s of game time.
    /// </summary>
    private void hit3()
    {
        boss.GetComponent<Animation>().CrossFade("beiji03", 0.2f);
        boss.GetComponent<Animation>()["beiji03"].speed = 0.9f;

        if (boss.GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            boss.GetComponent<ShaerdanAnimation>().zhuan();
        }
        boss.GetComponent<ShaerdanAnimation>().movey = -Time.deltaTime * 5;
        if (boss.GetComponent<Animation>()["beiji03"].time > 0 && boss.GetComponent<Animation>()["beiji03"].time < 0.35f)
        {
            boss.GetComponent<ShaerdanAnimation>().movez = -Time.deltaTime * 2;
        }
        else
        {
            boss.GetComponent<ShaerdanAnimation>().movez = 0;
        }
        if (boss.GetComponent<Animation>()["beiji03"].time > boss.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Reaction on beiji04, started with Play at 0.9 speed. movez is −deltaTime×3 for the first 0.4
    /// s of clip time, 0 from 0.4 to 0.5, −deltaTime×2 from 0.5 to 1.2, and 0 after that. At the
    /// end it moves to die rather than hit0 and leaves the boss's state at hit, so AttackUpdate
    /// goes on dispatching die.
    /// </summary>
    private void hit4()
    {
        boss.gameObject.GetComponent<Animation>().Play("beiji04");
        boss.GetComponent<Animation>()["beiji04"].speed = 0.9f;

        if (boss.GetComponent<Animation>()["beiji04"].time < 0.2f)
        {
            boss.GetComponent<ShaerdanAnimation>().zhuan();
        }
        boss.GetComponent<ShaerdanAnimation>().movey = -Time.deltaTime * 5;
        if (boss.GetComponent<Animation>()["beiji04"].time > 0 && boss.GetComponent<Animation>()["beiji04"].time < 0.4f)
        {
            boss.GetComponent<ShaerdanAnimation>().movez = -Time.deltaTime * 3;
        }
        else if (boss.gameObject.GetComponent<Animation>()["beiji04"].time > 0.5f && boss.GetComponent<Animation>()["beiji04"].time < 1.2f)
        {
            boss.GetComponent<ShaerdanAnimation>().movez = -Time.deltaTime * 2;
        }
        else
        {
            boss.GetComponent<ShaerdanAnimation>().movez = 0;
        }
        if (boss.GetComponent<Animation>()["beiji04"].time > boss.GetComponent<Animation>()["beiji04"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.die;
        }
    }

    /// <summary>
    /// The xuanyun clip plays at 0.8 speed while xuanyuntime grows by the step length. After more
    /// than 2 s, about 100 steps at 0.02 s, the reaction returns to hit0 and the boss to idle.
    /// Before that, the clip is rewound whenever it nears its end.
    /// </summary>
    private void xuanyun()
    {
        boss.GetComponent<Animation>().CrossFade("xuanyun", 0.2f);
        boss.GetComponent<Animation>()["xuanyun"].speed = 0.8f;
        if (boss.GetComponent<Animation>()["xuanyun"].time < 0.2f)
        {
        }
        boss.GetComponent<ShaerdanAnimation>().movez = 0;
        boss.GetComponent<ShaerdanAnimation>().movey = -Time.deltaTime * 5;
        xuanyuntime += Time.deltaTime;
        if (xuanyuntime > 2)
        {
            // Clears zhongjipd and the stun timer when the stun ends.
            zhongjipd = false;
            xuanyuntime = 0;
            state = Hero_Hit.hit0;
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.idle;
        }
        else if (boss.GetComponent<Animation>()["xuanyun"].time > boss.GetComponent<Animation>()["xuanyun"].length - 0.1f - fps.ccyanchi)
        {
            // Rewinding the clip keeps it looping for as long as the 2 s count runs.
            boss.GetComponent<Animation>()["xuanyun"].time = 0;
        }
    }

    /// <summary>
    /// Plays siwang at 0.8 speed. Near the end it pins the clip time 0.08 s before the end and
    /// drops the speed to 0.1. With fps.ccyanchi at zero or more, the pinned time always lies past
    /// the end threshold, so this block runs again every step and holds the clip there. Example:
    /// length 2 pins at 1.92 against a threshold of 1.9 or less.
    /// </summary>
    private void die()
    {
        boss.gameObject.GetComponent<Animation>().Play("siwang");
        boss.GetComponent<Animation>()["siwang"].speed = 0.8f;
        boss.GetComponent<ShaerdanAnimation>().movey = -Time.deltaTime * 5;
        boss.GetComponent<ShaerdanAnimation>().movez = 0;
        if (boss.GetComponent<Animation>()["siwang"].time > boss.GetComponent<Animation>()["siwang"].length - 0.1f - fps.ccyanchi)
        {
            boss.GetComponent<Animation>()["siwang"].time = boss.GetComponent<Animation>()["siwang"].length - 0.08f;
            boss.GetComponent<Animation>()["siwang"].speed = 0.1f;
        }
    }

    /// <summary>
    /// Reaction on beiji01 started with Play at speed 1. It follows hit1's turn, drop and end rules
    /// but pushes only half as hard: movez is −deltaTime×1 for the first 0.3 s.
    /// </summary>
    private void hitqing1()
    {
        boss.GetComponent<Animation>().Play("beiji01");
        boss.GetComponent<Animation>()["beiji01"].speed = 1;

        if (boss.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            boss.GetComponent<ShaerdanAnimation>().zhuan();
        }
        boss.GetComponent<ShaerdanAnimation>().movey = -Time.deltaTime * 5;
        if (boss.GetComponent<Animation>()["beiji01"].time > 0 && boss.GetComponent<Animation>()["beiji01"].time < 0.3f)
        {
            boss.GetComponent<ShaerdanAnimation>().movez = -Time.deltaTime * 1;
        }
        else
        {
            boss.GetComponent<ShaerdanAnimation>().movez = 0;
        }
        if (boss.GetComponent<Animation>()["beiji01"].time > boss.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Same steps as hitqing1, applied to the beiji05 clip.
    /// </summary>
    private void hitqing1_1()
    {
        boss.GetComponent<Animation>().Play("beiji05");
        boss.GetComponent<Animation>()["beiji05"].speed = 1;

        if (boss.GetComponent<Animation>()["beiji05"].time < 0.2f)
        {
            boss.GetComponent<ShaerdanAnimation>().zhuan();
        }
        boss.GetComponent<ShaerdanAnimation>().movey = -Time.deltaTime * 5;
        if (boss.GetComponent<Animation>()["beiji05"].time > 0 && boss.GetComponent<Animation>()["beiji05"].time < 0.3f)
        {
            boss.GetComponent<ShaerdanAnimation>().movez = -Time.deltaTime * 1;
        }
        else
        {
            boss.GetComponent<ShaerdanAnimation>().movez = 0;
        }
        if (boss.GetComponent<Animation>()["beiji05"].time > boss.GetComponent<Animation>()["beiji05"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Same steps as hitqing1, applied to the beiji06 clip.
    /// </summary>
    private void hitqing1_2()
    {
        boss.GetComponent<Animation>().Play("beiji06");
        boss.GetComponent<Animation>()["beiji06"].speed = 1;

        if (boss.GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            boss.GetComponent<ShaerdanAnimation>().zhuan();
        }
        boss.GetComponent<ShaerdanAnimation>().movey = -Time.deltaTime * 5;
        if (boss.GetComponent<Animation>()["beiji06"].time > 0 && boss.GetComponent<Animation>()["beiji06"].time < 0.3f)
        {
            boss.GetComponent<ShaerdanAnimation>().movez = -Time.deltaTime * 1;
        }
        else
        {
            boss.GetComponent<ShaerdanAnimation>().movez = 0;
        }
        if (boss.GetComponent<Animation>()["beiji06"].time > boss.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Same as hit2 on beiji02, except that Play replaces the crossfade and the movez push is
    /// halved to −deltaTime×1.
    /// </summary>
    private void hitqing2()
    {
        boss.GetComponent<Animation>().Play("beiji02");
        boss.GetComponent<Animation>()["beiji02"].speed = 1;

        if (boss.GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            boss.GetComponent<ShaerdanAnimation>().zhuan();
        }
        boss.GetComponent<ShaerdanAnimation>().movey = -Time.deltaTime * 5;
        if (boss.GetComponent<Animation>()["beiji02"].time > 0 && boss.GetComponent<Animation>()["beiji02"].time < 0.3f)
        {
            boss.GetComponent<ShaerdanAnimation>().movez = -Time.deltaTime * 1;
        }
        else
        {
            boss.GetComponent<ShaerdanAnimation>().movez = 0;
        }
        if (boss.GetComponent<Animation>()["beiji02"].time > boss.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Same steps as hitqing1, applied to the beiji07 clip.
    /// </summary>
    private void hitqing2_1()
    {
        boss.GetComponent<Animation>().Play("beiji07");
        boss.GetComponent<Animation>()["beiji07"].speed = 1;

        if (boss.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            boss.GetComponent<ShaerdanAnimation>().zhuan();
        }
        boss.GetComponent<ShaerdanAnimation>().movey = -Time.deltaTime * 5;
        if (boss.GetComponent<Animation>()["beiji07"].time > 0 && boss.GetComponent<Animation>()["beiji07"].time < 0.3f)
        {
            boss.GetComponent<ShaerdanAnimation>().movez = -Time.deltaTime * 1;
        }
        else
        {
            boss.GetComponent<ShaerdanAnimation>().movez = 0;
        }
        if (boss.GetComponent<Animation>()["beiji07"].time > boss.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Same steps as hitqing1, applied to the beiji08 clip.
    /// </summary>
    private void hitqing2_2()
    {
        boss.GetComponent<Animation>().Play("beiji08");
        boss.GetComponent<Animation>()["beiji08"].speed = 1;

        if (boss.GetComponent<Animation>()["beiji08"].time < 0.2f)
        {
            boss.GetComponent<ShaerdanAnimation>().zhuan();
        }
        boss.GetComponent<ShaerdanAnimation>().movey = -Time.deltaTime * 5;
        if (boss.GetComponent<Animation>()["beiji08"].time > 0 && boss.GetComponent<Animation>()["beiji08"].time < 0.3f)
        {
            boss.GetComponent<ShaerdanAnimation>().movez = -Time.deltaTime * 1;
        }
        else
        {
            boss.GetComponent<ShaerdanAnimation>().movez = 0;
        }
        if (boss.GetComponent<Animation>()["beiji08"].time > boss.GetComponent<Animation>()["beiji08"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Same as hit3 on beiji03, except that it plays at speed 1 instead of 0.9 and pushes for 0.3 s
    /// at −deltaTime×1.
    /// </summary>
    private void hitqing3()
    {
        boss.GetComponent<Animation>().Play("beiji03");
        boss.GetComponent<Animation>()["beiji03"].speed = 1;

        if (boss.GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            boss.GetComponent<ShaerdanAnimation>().zhuan();
        }

        boss.GetComponent<ShaerdanAnimation>().movey = -Time.deltaTime * 5;
        if (boss.GetComponent<Animation>()["beiji03"].time > 0 && boss.GetComponent<Animation>()["beiji03"].time < 0.3f)
        {
            boss.GetComponent<ShaerdanAnimation>().movez = -Time.deltaTime * 1;
        }
        else
        {
            boss.GetComponent<ShaerdanAnimation>().movez = 0;
        }
        if (boss.GetComponent<Animation>()["beiji03"].time > boss.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Same clip as hit4, but at speed 1 with a single 0.3 s push at −deltaTime×1. It ends in hit0
    /// and idle rather than moving on to die.
    /// </summary>
    private void hitqing4()
    {
        boss.GetComponent<Animation>().Play("beiji04");
        boss.GetComponent<Animation>()["beiji04"].speed = 1;

        if (boss.GetComponent<Animation>()["beiji04"].time < 0.2f)
        {
            boss.GetComponent<ShaerdanAnimation>().zhuan();
        }

        boss.GetComponent<ShaerdanAnimation>().movey = -Time.deltaTime * 5;
        if (boss.GetComponent<Animation>()["beiji04"].time > 0 && boss.GetComponent<Animation>()["beiji04"].time < 0.3f)
        {
            boss.GetComponent<ShaerdanAnimation>().movez = -Time.deltaTime * 1;
        }
        else
        {
            boss.GetComponent<ShaerdanAnimation>().movez = 0;
        }
        if (boss.GetComponent<Animation>()["beiji04"].time > boss.GetComponent<Animation>()["beiji04"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Returns at once while life is below zero and siwang is set. Does nothing while the boss is
    /// in xiuxiandaiji or this component is in hitxuanyun. Otherwise it puts the boss in hit, and
    /// starts hit1 only if both siblings are at hit0; if either is busy, this component's state is
    /// left as it was.
    /// </summary>
    public void Houzihit1()
    {
        if (life < 0 && siwang)
        {
            return;
        }
        if (boss.GetComponent<ShaerdanAnimation>().state != ShaerdanAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
        {
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.hit;
            if (hit_qita1.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0)
            {
                state = Hero_Hit.hit1;
            }
        }
    }

    /// <summary>
    /// Same guards and order as Houzihit1, starting hit2. The nan2 dazhao1_4 branch calls Houzihit1
    /// or this method with even odds.
    /// </summary>
    public void Houzihit2()
    {
        if (life < 0 && siwang)
        {
            return;
        }
        if (boss.GetComponent<ShaerdanAnimation>().state != ShaerdanAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
        {
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.hit;
            if (hit_qita1.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0)
            {
                state = Hero_Hit.hit2;
            }
        }
    }

    /// <summary>
    /// Same guards and order as Houzihit1, starting hit3.
    /// </summary>
    public void Houzihit3()
    {
        if (life < 0 && siwang)
        {
            return;
        }
        if (boss.GetComponent<ShaerdanAnimation>().state != ShaerdanAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
        {
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.hit;
            if (hit_qita1.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0)
            {
                state = Hero_Hit.hit3;
            }
        }
    }

    /// <summary>
    /// Unlike Houzihit1–3, this method has no life, xiuxiandaiji or hitxuanyun guard, so it can
    /// replace a running xuanyun reaction. It still waits for both siblings to be at hit0.
    /// </summary>
    public void Houzihit4()
    {
        boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.hit;
        if (hit_qita1.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0)
        {
            state = Hero_Hit.hit4;
        }
    }

    /// <summary>
    /// Forces hitdazhao with no guards at all. It overrides any current reaction, including xuanyun
    /// and die, and ignores the siblings.
    /// </summary>
    public void Houzihitdazhao()
    {
        boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.hit;
        state = Hero_Hit.hitdazhao;
    }

    /// <summary>
    /// Starts or restarts the xuanyun reaction without any guard. If it is already running, the
    /// clip is rewound to 0. xuanyuntime is not reset, so the 2 s count carries on from its current
    /// value.
    /// </summary>
    public void Houzixuanyun()
    {
        boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitxuanyun)
        {
            boss.GetComponent<Animation>()["xuanyun"].time = 0;
        }
        state = Hero_Hit.hitxuanyun;
    }

    /// <summary>
    /// Same guards and order as Houzihit1, starting hitqing1. qingshouji calls it for objects
    /// flagged pd_zuo.
    /// </summary>
    public void Houzihitqing1()
    {
        if (life < 0 && siwang)
        {
            return;
        }
        if (boss.GetComponent<ShaerdanAnimation>().state != ShaerdanAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
        {
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.hit;
            if (hit_qita1.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0)
            {
                state = Hero_Hit.hitqing1;
            }
        }
    }

    /// <summary>
    /// Same guards and order as Houzihit1, starting hitqing1_1.
    /// </summary>
    public void Houzihitqing1_1()
    {
        if (life < 0 && siwang)
        {
            return;
        }
        if (boss.GetComponent<ShaerdanAnimation>().state != ShaerdanAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
        {
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.hit;
            if (hit_qita1.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0)
            {
                state = Hero_Hit.hitqing1_1;
            }
        }
    }

    /// <summary>
    /// Same guards and order as Houzihit1, starting hitqing1_2.
    /// </summary>
    public void Houzihitqing1_2()
    {
        if (life < 0 && siwang)
        {
            return;
        }
        if (boss.GetComponent<ShaerdanAnimation>().state != ShaerdanAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
        {
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.hit;
            if (hit_qita1.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0)
            {
                state = Hero_Hit.hitqing1_2;
            }
        }
    }

    /// <summary>
    /// Same guards and order as Houzihit1, starting hitqing2. qingshouji calls it for objects
    /// flagged pd_tou, pd_zhong or pd_you.
    /// </summary>
    public void Houzihitqing2()
    {
        if (life < 0 && siwang)
        {
            return;
        }
        if (boss.GetComponent<ShaerdanAnimation>().state != ShaerdanAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
        {
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.hit;
            if (hit_qita1.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0)
            {
                state = Hero_Hit.hitqing2;
            }
        }
    }

    /// <summary>
    /// Same guards and order as Houzihit1, starting hitqing2_1.
    /// </summary>
    public void Houzihitqing2_1()
    {
        if (life < 0 && siwang)
        {
            return;
        }
        if (boss.GetComponent<ShaerdanAnimation>().state != ShaerdanAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
        {
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.hit;
            if (hit_qita1.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0)
            {
                state = Hero_Hit.hitqing2_1;
            }
        }
    }

    /// <summary>
    /// Same guards and order as Houzihit1, starting hitqing2_2.
    /// </summary>
    public void Houzihitqing2_2()
    {
        if (life < 0 && siwang)
        {
            return;
        }
        if (boss.GetComponent<ShaerdanAnimation>().state != ShaerdanAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
        {
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.hit;
            if (hit_qita1.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0)
            {
                state = Hero_Hit.hitqing2_2;
            }
        }
    }

    /// <summary>
    /// Same guards and order as Houzihit1, starting hitqing3.
    /// </summary>
    public void Houzihitqing3()
    {
        if (life < 0 && siwang)
        {
            return;
        }
        if (boss.GetComponent<ShaerdanAnimation>().state != ShaerdanAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
        {
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.hit;
            if (hit_qita1.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0)
            {
                state = Hero_Hit.hitqing3;
            }
        }
    }

    /// <summary>
    /// Same guards and order as Houzihit1, starting hitqing4.
    /// </summary>
    public void Houzihitqing4()
    {
        if (life < 0 && siwang)
        {
            return;
        }
        if (boss.GetComponent<ShaerdanAnimation>().state != ShaerdanAnimation.Hero_State.xiuxiandaiji && state != Hero_Hit.hitxuanyun)
        {
            boss.GetComponent<ShaerdanAnimation>().state = ShaerdanAnimation.Hero_State.hit;
            if (hit_qita1.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0 && hit_qita2.GetComponent<ShaerdanHit>().state == Hero_Hit.hit0)
            {
                state = Hero_Hit.hitqing4;
            }
        }
    }


    /// <summary>
    /// Starts a hitqing reaction only when the boss's animation state is not attack, and then only
    /// when Random.Range(0, 10) &lt; 8. The integer overload excludes 10, so values 0–7 pass, an
    /// 80% chance. The pd flags are tested in priority order, and the matching counter advances on
    /// every pass.
    /// </summary>
    void qingshouji()
    {
        if (boss.GetComponent<ShaerdanAnimation>().state != ShaerdanAnimation.Hero_State.attack)
        {
            if (UnityEngine.Random.Range(0, 10) < 8)
            {
                if (pd_tou || pd_zhong)
                {
                    if (touhitpd == 0)
                    {
                        Houzihitqing2();
                        touhitpd = 1;
                    }
                    else if (touhitpd == 1)
                    {
                        Houzihitqing2();
                        touhitpd = 0;
                    }
                }
                else if (pd_you)
                {
                    if (youhitpd == 0)
                    {
                        Houzihitqing2();
                        youhitpd = 1;
                    }
                    else if (youhitpd == 1)
                    {
                        Houzihitqing2();
                        youhitpd = 2;
                    }
                    else if (youhitpd == 2)
                    {
                        Houzihitqing2();
                        youhitpd = 0;
                    }
                }
                else if (pd_zuo)
                {
                    if (zuohitpd == 0)
                    {
                        Houzihitqing1();
                        zuohitpd = 1;
                    }
                    else if (zuohitpd == 1)
                    {
                        Houzihitqing1();
                        zuohitpd = 2;
                    }
                    else if (zuohitpd == 2)
                    {
                        Houzihitqing1();
                        zuohitpd = 0;
                    }
                }
            }
        }
    }

    void zhongshouji()
    {
    }

    /// <summary>
    /// Handles contacts in separate if statements for wuqi_nan1, jianqi1 and wuqi_nan2, then one
    /// else-if chain for nv1's objects and another for nv2's objects. Each block follows the same
    /// order. First, a contact arriving with life already below zero sets siwang and is dropped.
    /// Next, the full effects apply if that actor's caozuo component is enabled, and only a small
    /// life loss otherwise. Last, that source's cooldown restarts with a new threshold.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        // wuqi_nan1 and jianqi1 share the tmpd cooldown, so a passing contact from either one
        // blocks both until tm passes mintime again.
        if (other.gameObject.name == "wuqi_nan1" && tmpd && !siwang)
        {
            // The contact that takes life below zero does not set siwang. The next contact that
            // passes this block's gate sets it and is dropped, and from then on the !siwang tests
            // shut this and most other branches.
            if (life < 0 && !siwang)
            {
                siwang = true;
                return;
            }
            // Full effects only while nan1's caozuo_nan1 component is enabled. Otherwise the else
            // branch takes 1 from life. The cooldown restart and the per-attack block below run in
            // both cases.
            if (nan1.GetComponent<caozuo_nan1>().enabled)
            {
                // While shouji is false, the first contact starts a hitqing reaction through
                // qingshouji and zeroes xuanyuntime. Setting shouji right after means later
                // contacts skip this for as long as it stays true.
                if (!shouji)
                {
                    qingshouji();
                    xuanyuntime = 0;
                }
                shouji = true;
                bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                // BleedBehavior.BloodAmount gains 0.5 only when it is below 0.2 and
                // Random.Range(0, 10) > 5 passes (values 6–9, a 40% chance). minBloodAmount is set
                // to 0 either way.
                if (BleedBehavior.BloodAmount < 0.2f)
                {
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        BleedBehavior.BloodAmount += 0.5f;
                    }
                }
                BleedBehavior.minBloodAmount = 0;
                // Life drops by 5, plus the pingjia bonus (3→1, 4→2, 5→4, 6→7, 7→10), plus
                // gongjiadd_nan1×0.2, plus buff_gongjiadd×0.25 while either nan1 buff timer is
                // positive. Example: pingjia 5, gongjiadd_nan1 10 and an active buff with
                // buff_gongjiadd 20 give 5+4+2+5 = 16. Some attack states below take more on top.
                life -= 5;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1;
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
                life -= zhuangtai.gongjiadd_nan1 * 0.2f;
                if(zhuangtai.buff_gongjitime_nan1>0 || zhuangtai.buff_wuditime_nan1 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.25f;
                }
                // xueji4 spawns on Random.Range(0, 10) < 8, an 80% chance, rotated −180 on x and
                // 1.5 − 1 = 0.5 units above this object's origin.
                if (UnityEngine.Random.Range(0, 10) < 8)
                {
                    dajitexiao(this.xueji4, -180f, 0f, 0f, 1.5f);
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                life -= 1;
            }
            // Closes the shared nan1 cooldown and sets PersonAttack_nan1.dazhong. The default next
            // gap is 0.1, which most attack branches below overwrite. At tm's half speed, 0.1
            // means about 0.2 s of game time.
            tmpd = false;
            tm = 0f;
            PersonAttack_nan1.dazhong = true;
            mintime = 0.1f;
            // zhuangtai.nuqi_nan1 grows by 1 on every passing contact, even when caozuo_nan1 is
            // disabled. dmzhongji3 and three other branches add more, and dazhao1_1 sets it to 0.
            zhuangtai.nuqi_nan1 += 1f;
            // The rest of this block reads nan1's PersonAttack_nan1 state and sets per-attack
            // follow-up: the next mintime, the y and z fields, effect angles, MouseLookcc,
            // Time.timeScale and addpingjia. Most texiao1 spawns happen whatever the caozuo_nan1
            // state; the lianjicc, addpingjia and camera calls run only while it is enabled.
            if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack1)
            {
                mintime = 0.1f;
                this.z = 1.5f;
                dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    // Random.Range(0, 10) < 5 passes for values 0–4, a 50% chance. Most xueji
                    // spawns below use this roll.
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack2)
            {
                mintime = 0.1f;
                this.z = 2.5f;
                dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack3)
            {
                // attack3 sets a 0.2 gap (0.4 s at tm's half speed) and z 10. With caozuo_nan1
                // enabled, it sets MouseLookcc.layuan with layuanfx 1 and calls Shake with 2 and
                // 7.
                mintime = 0.2f;
                this.z = 10f;
                dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2, 7);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack4)
            {
                // putonggongji4 has four windows, read from nan1's clip time. 0.2–0.4, 0.5–0.7 and
                // 0.8–1.0 s each add one lianji and addpingjia 0.5 and set z to 0.01. 1.6–1.9 s
                // sets a 0.15 gap and z 18 and adds a Shake. A contact outside every window still
                // lost life above but adds nothing here.
                mintime = 0.1f;
                if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 0.2f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 0.4f)
                {
                    this.z = 0.01f;
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        dajitexiao(this.texiao1, 0f, 0f, 25f, 1.5f);
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                    }
                }
                else if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 0.5f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 0.7f)
                {
                    this.z = 0.01f;
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        dajitexiao(this.texiao1, 0f, 0f, -15f, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                            dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                            this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                        this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                    }
                }
                else if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 0.8f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 1f)
                {
                    this.z = 0.01f;
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        dajitexiao(this.texiao1, 0f, 0f, 25f, 1.5f);
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                    }
                }
                else if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 1.6f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 1.9f)
                {
                    mintime = 0.15f;
                    this.z = 18f;
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 6f);
                        dajitexiao(this.texiao1, 0f, 0f, -35f, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                            dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                            this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                            // The slow-down to 0.8 happens only when this xueji roll passes. No
                            // code in this class raises Time.timeScale again; every branch here
                            // only lowers it.
                            Time.timeScale = 0.8f;
                        }
                        this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                    }
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack5)
            {
                // attack5 sets a 0.2 gap and z 6. With caozuo_nan1 enabled it always spawns
                // xueji1, xueji2 and xueji3, sets Time.timeScale to 0.6, adds 8 to nuqi_nan1 (9
                // counting the 1 above) and calls addpingjia with 3.
                mintime = 0.2f;
                this.z = 6f;
                dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -2;
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    Time.timeScale = 0.6f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 7);
                    zhuangtai.nuqi_nan1 += 8f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "putonggongji5_nan1");
                    // Random.Range(0, 10) > 8 passes only for 9, so z becomes 2 on one contact in
                    // ten.
                    if (UnityEngine.Random.Range(0, 10) > 8)
                    {
                        z = 2;
                    }
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali2)
            {
                // The defaults are z 3.5, y 0.5 and a 0.1 gap. Inside the 1.55–1.8 s window of
                // dimianhuali2, z becomes 0 and y 0.4, and with caozuo_nan1 enabled Time.timeScale
                // drops to 0.3.
                this.z = 3.5f;
                this.y = 0.5f;
                int num = UnityEngine.Random.Range(0, 3);
                mintime = 0.1f;
                if (this.nan1.GetComponent<Animation>()["dimianhuali2"].time > 1.55f && this.nan1.GetComponent<Animation>()["dimianhuali2"].time < 1.8f)
                {
                    this.z = 0f;
                    this.y = 0.4f;
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                        Time.timeScale = 0.3f;
                    }
                }
                else
                {
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    // layuanfx grows with the move's progress: twice the clip time, so a contact
                    // at 1.6 s writes 3.2.
                    MouseLookcc.layuanfx = this.nan1.GetComponent<Animation>()["dimianhuali2"].time * 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1)
            {
                // Defaults as in dmhuali2. Inside the 0.25–0.5 s window of zhongjieji_KongZhong_1,
                // z becomes 0, y 0.01, and this object's CharacterController radius is set to
                // 0.00011.
                this.z = 3.5f;
                this.y = 0.5f;
                int num = UnityEngine.Random.Range(0, 3);
                mintime = 0.1f;
                if (this.nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.25f && this.nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.5f)
                {
                    this.z = 0f;
                    this.y = 0.01f;
                    base.GetComponent<CharacterController>().radius = 0.00011f;
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                    }
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    // layuanfx is twice the zhongjieji_KongZhong_1 clip time, and with caozuo_nan1
                    // enabled each contact takes 5 more from life below.
                    MouseLookcc.layuanfx = this.nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time * 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
                    life -= 5;
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali1)
            {
                // dmhuali1 sets z to −0.1. layuanfx is the negative of nan1's dimianhualijineng1
                // clip time, so a contact at 0.8 s writes −0.8.
                z = -0.1f;
                mintime = 0.1f;
                dajitexiao(this.texiao1, 0f, 0f, -55f, 2.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -nan1.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishou1_2)
            {
                // The texiao1 angle on z comes from Random.Range(1, 350). With integer bounds the
                // upper bound is excluded, so the angle is 1–349. Time.timeScale drops to 0.8 only
                // when caozuo_nan1 is enabled.
                y = 0f;
                z = 3.5f;
                mintime = 0.3f;
                dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(1, 350), 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4);
                    Time.timeScale = 0.8f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "qishou_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji)
            {
                // dmzhongji sets a 0.3 gap, y 1 and z 0.5. With caozuo_nan1 enabled it always
                // spawns xueji1, xueji2 and xueji3 and calls Shake with 2.5 and 6.
                mintime = 0.3f;
                y = 1f;
                z = 0.5f;
                dajitexiao(this.texiao1, 0f, 0f, -95f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6);
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3)
            {
                // dmzhongji3 has the longest nan1 gap, 0.6, which is 1.2 s of game time at tm's
                // half speed. With caozuo_nan1 enabled it calls Shake with 4 and 9, adds 9 to
                // nuqi_nan1 and calls addpingjia with 3.
                mintime = 0.6f;
                this.z = 8f;
                dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1.5f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4, 9);
                    zhuangtai.nuqi_nan1 += 9f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "zhongji_nan1");
                    // Random.Range(0, 10) > 5 passes for 6–9, so z becomes 2 on 40% of contacts.
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        z = 2;
                    }
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongshangtiao)
            {
                // kongshangtiao spawns its effects with posy 5.5, which is 4.5 units above this
                // object's origin, against 0.5 for most branches.
                this.y = 1.5f;
                this.z = 1.5f;
                mintime = 0.3f;
                dajitexiao(this.texiao1, 0f, 0f, 88f, 5.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 5.5f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 5.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 5);
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nan1 += 2f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(2f, "shangtiaokong_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack1)
            {
                // kongattack1–3 set z to 1, 0.5 and 0.5, y to −2, 0 and 0.5, and gaps of 0.2, 0.1
                // and 0.3. Their texiao1 spawns happen only while caozuo_nan1 is enabled.
                mintime = 0.2f;
                this.z = 1f;
                this.y = -2f;
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack2)
            {
                mintime = 0.1f;
                this.z = 0.5f;
                this.y = 0f;
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(this.texiao1, 0f, 0f, -20f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack3)
            {
                mintime = 0.3f;
                this.z = 0.5f;
                this.y = 0.5f;
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(this.texiao1, 0f, 0f, 35f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali2)
            {
                // Defaults z 3 and y 0.5. Inside the 1.65–1.85 s window of kongzhonghuali2, y
                // becomes 0.8 and z 0, and with caozuo_nan1 enabled Time.timeScale drops to 0.3.
                this.z = 3f;
                this.y = 0.5f;
                int num = UnityEngine.Random.Range(0, 3);
                mintime = 0.1f;
                if (this.nan1.GetComponent<Animation>()["kongzhonghuali2"].time > 1.65f && this.nan1.GetComponent<Animation>()["kongzhonghuali2"].time < 1.85f)
                {
                    this.y = 0.8f;
                    this.z = 0f;
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                        Time.timeScale = 0.3f;
                    }
                }
                else
                {
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    // layuanfx is twice the kongzhonghuali2 clip time, so a contact at 1.7 s
                    // writes 3.4.
                    MouseLookcc.layuanfx = this.nan1.GetComponent<Animation>()["kongzhonghuali2"].time * 2f;
                    dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2kong_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1)
            {
                // There are two phases on kongzhonghuali_1. From 0.2 to 0.6 s, y becomes −8 and z
                // 3. At any other time, y becomes 2 and z 0. In the second phase, num2 (0–349) is
                // the shared y angle of the texiao1 and xueji spawns, and layuanfx is the negative
                // clip time.
                this.z = 0f;
                this.y = 0f;
                int num = UnityEngine.Random.Range(0, 3);
                int num2 = UnityEngine.Random.Range(0, 350);
                if (this.nan1.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && this.nan1.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
                {
                    mintime = 0.1f;
                    this.y = -8f;
                    this.z = 3f;
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                }
                else
                {
                    mintime = 0.1f;
                    this.y = 2f;
                    this.z = 0f;
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -this.nan1.GetComponent<Animation>()["kongzhonghuali_1"].time;
                        dajitexiao(this.texiao1, 0f, 0f, num2, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            dajitexiao(this.xueji1, 0f, num2, -5f, 1.5f);
                            dajitexiao(this.xueji2, 0f, num2, 0f, 1.5f);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
                        this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "hualikong_nan1");
                    }
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1_2)
            {
                // konghuali1_2 sets y 0.3, z 0 and a 0.3 gap. With caozuo_nan1 enabled,
                // Time.timeScale drops to 0.4 and texiao1, xueji1 and xueji2 always spawn.
                this.y = 0.3f;
                this.z = 0f;
                mintime = 0.3f;
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    Time.timeScale = 0.4f;
                    dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                    dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2)
            {
                // Repeats the cooldown restart done above and sets its own 0.3 gap. With
                // caozuo_nan1 enabled, it sets layuanfx −1, Time.timeScale 0.5, calls addpingjia
                // with 3, and sets z to 2 on a one-in-ten roll.
                tmpd = false;
                tm = 0f;
                PersonAttack_nan1.dazhong = true;
                mintime = 0.3f;
                if (this.nan1.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongxiapi_2 && this.nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
                {
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1;
                    Time.timeScale = 0.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3, "xiapi_nan1");
                    if (UnityEngine.Random.Range(0, 10) > 8)
                    {
                        z = 2;
                    }
                }
            }
            else if (nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
            {
                // Reached only when no PersonAttack_nan1 state above matched. This test reads
                // nan1's PersonAnimation_nan1 state instead. It matches kongxiapi_2's effects
                // except for the Time.timeScale change.
                tmpd = false;
                tm = 0f;
                PersonAttack_nan1.dazhong = true;
                mintime = 0.3f;
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3, "xiapi_nan1");
                    if (UnityEngine.Random.Range(0, 10) > 8)
                    {
                        z = 2;
                    }
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
            {
                // Every contact during dazhao1_1 sets nuqi_nan1 to 0, overriding the +1 above. The
                // dazhao3 clip time picks the phase. Under 1 s, z is 1. From 1.25 to 1.5 s it adds
                // y 1.2, Time.timeScale 0.4 and layuanfx 2. From 1.6 to 6 s it shakes and writes
                // layuanfx −time×0.1. From 6.4 to 6.8 s it gives Shake 4, 8 and Time.timeScale
                // 0.3.
                zhuangtai.nuqi_nan1 = 0f;
                mintime = 0.15f;
                this.z = 0f;
                if (this.nan1.GetComponent<Animation>()["dazhao3"].time < 1f)
                {
                    this.z = 1f;
                }
                else if (this.nan1.GetComponent<Animation>()["dazhao3"].time > 1.25f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 1.5f)
                {
                    this.z = 1f;
                    this.y = 1.2f;
                    Time.timeScale = 0.4f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2, 5);
                }
                else if (this.nan1.GetComponent<Animation>()["dazhao3"].time > 1.6f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 6f)
                {
                    this.z = 0.5f;
                    this.y = -0.2f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -this.nan1.GetComponent<Animation>()["dazhao3"].time * 0.1f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3, 5);
                    // Within the 1.6–6 s phase, time slows to 0.3 during 3.3–3.8 s and 4.9–5.2 s.
                    // Example: a contact at 4 s writes layuanfx −0.4 and leaves Time.timeScale as
                    // it was.
                    if ((this.nan1.GetComponent<Animation>()["dazhao3"].time > 3.3f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 3.8f)
                        || (this.nan1.GetComponent<Animation>()["dazhao3"].time > 4.9f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 5.2f))
                    {
                        Time.timeScale = 0.3f;
                    }
                }
                else if (this.nan1.GetComponent<Animation>()["dazhao3"].time > 6.4f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 6.8f)
                {
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4, 8);
                    Time.timeScale = 0.3f;
                }
                dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 180), 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "dazhao_nan1");
                }
                // Each dazhao1_1 contact takes 2 more from life, whether or not caozuo_nan1 is
                // enabled.
                life -= 2;
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi)
            {
                mintime = 0.1f;
                // z is the negative distance from nan1 to this object. At 4 units it is −4, the
                // only branch where z depends on position.
                this.z = -Vector3.Distance(this.nan1.transform.position, base.gameObject.transform.position) * 1f;
                dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1.5f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                }
            }
        }
        // jianqi1 shares nan1's tmpd cooldown. After the block, the gap is 0.3 (0.6 s at half
        // speed), y 0.5 and z 1, whether or not caozuo_nan1 was enabled.
        if (other.gameObject.name == "jianqi1" && tmpd && !siwang)
        {
            if (life < 0 && !siwang)
            {
                siwang = true;
                return;
            }
            if (nan1.GetComponent<caozuo_nan1>().enabled)
            {
                if (!shouji)
                {
                    qingshouji();
                    xuanyuntime = 0;
                    if (pd_tou)
                    {
                    }
                }
                shouji = true;
                bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 1.5f;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 8);
                dajitexiao(this.texiao1, 0f, 0f, -55f, 3.5f);
                // Random.Range(0, 10) > 4 passes for 5–9, a 50% chance of the xueji spawns.
                if (UnityEngine.Random.Range(0, 10) > 4)
                {
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 3.5f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 3.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
                // Life drops by 1, plus the same pingjia bonus and nan1 scaling as wuqi_nan1.
                // Example: pingjia 7, gongjiadd_nan1 5 and no buff give 1+10+1 = 12.
                life -= 1;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1;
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
                life -= zhuangtai.gongjiadd_nan1 * 0.2f;
                if (zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.25f;
                }
                zhuangtai.nuqi_nan1 += 1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "yuancheng_nan1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                life -= 1;
            }
            tmpd = false;
            tm = 0f;
            PersonAttack_nan1.dazhong = true;
            mintime = 0.3f;
            y = 0.5f;
            z = 1;
        }
        // wuqi_nan2 uses its own group 2 cooldown, so its contacts are not blocked by nan1's.
        if (other.gameObject.name == "wuqi_nan2" && tmpd2 && !siwang)
        {
            if (life < 0 && !siwang)
            {
                siwang = true;
                return;
            }
            if (nan2.GetComponent<caozuo_nan2>().enabled)
            {
                if (!shouji)
                {
                    qingshouji();
                    xuanyuntime = 0;
                    if (pd_tou)
                    {
                    }
                }
                shouji = true;
                bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                if (BleedBehavior.BloodAmount < 0.2f)
                {
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        BleedBehavior.BloodAmount += 0.5f;
                    }
                }
                BleedBehavior.minBloodAmount = 0;
                // Life drops by 10, plus a pingjia bonus 1.5 times nan1's (1.5, 3, 6, 10.5, 15),
                // plus gongjiadd_nan2×0.3, plus buff_gongjiadd×0.6 while a nan2 buff timer is
                // positive. Example: pingjia 4, gongjiadd_nan2 10 and an active buff with
                // buff_gongjiadd 20 give 10+3+3+12 = 28.
                life -= 10;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 3;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 6.0f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 10.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 15.000001f;
                }
                life -= zhuangtai.gongjiadd_nan2 * 0.3f;
                if (zhuangtai.buff_gongjitime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.6f;
                }
                if (UnityEngine.Random.Range(0, 10) < 8)
                {
                    dajitexiao(this.xueji4, -180f, 0f, 0f, 1.5f);
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                life -= 1;
            }
            // Closes group 2 and sets PersonAttack_nan2.dazhong. The default gap is 0.2; tm2 runs
            // at the full step length, so that is 0.2 s. nuqi_nan2 grows by 1.5 on every passing
            // contact before the per-attack block below.
            tmpd2 = false;
            tm2 = 0f;
            PersonAttack_nan2.dazhong = true;
            mintime2 = 0.2f;
            zhuangtai.nuqi_nan2 += 1.5f;
            // attack1 and attack2 both set z 5.5, with gaps of 0.3 and 0.2. Only attack1's 50%
            // xueji roll also calls xueji3.
            if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack1)
            {
                mintime2 = 0.3f;
                z = 5.5f;
                dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji1_nan2");
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack2)
            {
                mintime2 = 0.2f;
                z = 5.5f;
                dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji2_nan2");
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack3)
            {
                // attack3 sets a 0.3 gap and z 6. With caozuo_nan2 enabled it sets layuanfx −2,
                // calls Shake with 3 and 8, sets Time.timeScale to 0.5, adds 6.5 to nuqi_nan2 and
                // calls addpingjia with 3. z becomes 2 on a 40% roll.
                mintime2 = 0.3f;
                z = 6f;
                dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -2;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3, 8);
                    Time.timeScale = 0.5f;
                    zhuangtai.nuqi_nan2 += 6.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        z = 2;
                    }
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.zhongjie)
            {
                // z starts at 6 and becomes 2 on Random.Range(0, 10) > 3 (values 4–9, 60%); this
                // happens before the caozuo_nan2 check. With caozuo_nan2 enabled the contact takes
                // 15 more from life and adds 2.5 to nuqi_nan2.
                mintime2 = 0.3f;
                z = 6f;
                if (UnityEngine.Random.Range(0, 10) > 3)
                {
                    z = 2;
                }
                dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 8);
                    Time.timeScale = 0.7f;
                    zhuangtai.nuqi_nan2 += 2.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
                    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                    life -= 15;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack5)
            {
                // attack5 spawns texiao2 rather than texiao1. With caozuo_nan2 enabled it always
                // spawns xueji, sets Time.timeScale to 0.4 and adds 8.5 to nuqi_nan2.
                mintime2 = 0.3f;
                z = 2;
                dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    Time.timeScale = 0.4f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 8);
                    zhuangtai.nuqi_nan2 += 8.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && this.nan2.GetComponent<Animation>()["dazhao2new"].time > 3f)
            {
                // In the late phase of dazhao2new (clip time above 3 s), each contact starts hit1
                // or hit2 at even odds through Houzihit1 or Houzihit2, and takes 35 more from life
                // whatever the caozuo_nan2 state. dazhao1_4 appears in three branches: this one
                // above 3 s, another below 2 s, and the plain dazhao1_4 branch, which catches 2 to
                // 3 s, for example 2.5 s.
                mintime2 = 0.15f;
                z = 0.8f;
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    Houzihit1();
                }
                else
                {
                    Houzihit2();
                }
                dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 7);
                    zhuangtai.nuqi_nan2 += 8.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
                }
                life -= 35;
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao1)
            {
                // dmshangtiao1 sets a 0.3 gap, y 1 and z 1, with effects at posy 2.5, which is 1.5
                // units up.
                mintime2 = 0.3f;
                y = 1f;
                z = 1f;
                dajitexiao(this.texiao1, 0f, 0f, 88f, 2.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5);
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao2)
            {
                // dmshangtiao2 spawns texiao1 at posy 6 (5 units up) and the xueji spawns at posy
                // 7 (6 units up), with an 80% xueji roll.
                mintime2 = 0.1f;
                y = 0.008f;
                z = 1.3f;
                dajitexiao(this.texiao1, 0f, 0f, 55f, 6f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 8)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 7f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 7f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "shangtiaozhuijia_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali2)
            {
                // dmhuali2 sets z 0.5 and a 0.1 gap. The texiao1 angle is random in 0–349.
                z = 0.5f;
                int num = UnityEngine.Random.Range(0, 3);
                mintime2 = 0.1f;
                dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.8f, 6);
                    if (nan1.gameObject.GetComponent<Animation>()["dimianhuali2"].time > 1.65f)
                    {
                        Time.timeScale = 0.5f;
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "huali_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali1)
            {
                // dmhuali1 sets z −0.1. Its xueji roll is Random.Range(0, 10) < 4, values 0–3, a
                // 40% chance.
                z = -0.1f;
                mintime2 = 0.1f;
                dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 2.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 4)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 0.5f, 1);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "putonggongjibianzhao_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou1_2)
            {
                // qishou1_2 sets y 0, z 3.5 and a 0.1 gap, with no addpingjia call.
                y = 0f;
                z = 3.5f;
                mintime2 = 0.1f;
                dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4);
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou2)
            {
                // qishou2 has the longest nan2 gap here, 0.8 s. z becomes 2 on a 40% roll when
                // caozuo_nan2 is enabled.
                y = 0.5f;
                z = 1f;
                mintime2 = 0.8f;
                dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 4);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "qishou_nan2");
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        z = 2;
                    }
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji)
            {
                // dmzhongji sets a 0.3 gap, y 1 and z 0.5. With caozuo_nan2 enabled it always
                // spawns xueji1, xueji2 and xueji3, sets Time.timeScale to 0.8 and adds 1.5 to
                // nuqi_nan2.
                mintime2 = 0.3f;
                y = 1f;
                z = 0.5f;
                dajitexiao(this.texiao1, 0f, 0f, -95f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6);
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nan2 += 1.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        z = 2;
                    }
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time < 2f)
            {
                // Early phase of dazhao1_4, with dazhao2new below 2 s. Its effects match dmzhongji
                // but use texiao2, and xueji3 bleeds only on Random.Range(0, 10) < 3, a 30%
                // chance.
                mintime2 = 0.3f;
                y = 1f;
                z = 0.5f;
                dajitexiao(this.texiao2, 0f, 0f, -95f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6);
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nan2 += 1.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji3)
            {
                // dmzhongji3 uses a 0.6 gap. With caozuo_nan2 enabled, the extra life loss depends
                // on zhuangtai.rumo: 10 when it is above 0.1, otherwise 20. It also adds 10.5 to
                // nuqi_nan2.
                mintime2 = 0.6f;
                z = 8f;
                dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1.5f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4, 9);
                    Time.timeScale = 0.8f;
                    if (zhuangtai.rumo > 0.1f)
                    {
                        life -= 10;
                    }
                    else
                    {
                        life -= 20;
                    }
                    zhuangtai.nuqi_nan2 += 10.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "zhongji_nan2");
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        z = 2;
                    }
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongshangtiao)
            {
                // kongshangtiao sets y 1.5 and z 3.5, with effects at posy 5.5, and calls no
                // addpingjia.
                this.y = 1.5f;
                this.z = 3.5f;
                mintime2 = 0.3f;
                dajitexiao(this.texiao1, 0f, 0f, 88f, 5.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 5.5f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 5.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5);
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack1)
            {
                // kongattack1–3 set z to 1, 0.5 and 0.5 and y to 0.5, 0.5 and 0.1, with gaps of
                // 0.2, 0.3 and 0.1.
                mintime2 = 0.2f;
                this.z = 1f;
                this.y = 0.5f;
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack2)
            {
                mintime2 = 0.3f;
                this.z = 0.5f;
                this.y = 0.5f;
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(this.texiao1, 0f, 0f, -20f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack3)
            {
                mintime2 = 0.1f;
                this.z = 0.5f;
                this.y = 0.1f;
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    dajitexiao(this.texiao1, 0f, 0f, 35f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5);
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali2)
            {
                // Defaults z 3 and y 0.5. Inside the 1.65–1.85 s window of kongzhonghualijineng_2,
                // y becomes 0.8 and z 0, and the Shake and the drop to 0.3 happen whatever the
                // caozuo_nan2 state.
                this.z = 3f;
                this.y = 0.5f;
                int num = UnityEngine.Random.Range(0, 3);
                mintime2 = 0.1f;
                if (this.nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time > 1.65f && this.nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time < 1.85f)
                {
                    this.y = 0.8f;
                    this.z = 0f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                    Time.timeScale = 0.3f;
                }
                else
                {
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                    }
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1)
            {
                // There are two phases on nan2's kongzhonghuali_1. From 0.2 to 0.6 s, y becomes −8
                // and z 3, with a 0.3 gap. At other times, y becomes 2 and z 0, with a 0.1 gap.
                // The second phase increments lianji and shakes without testing caozuo_nan2, and
                // it uses num2 (0–349) as the shared effect angle.
                this.z = 0f;
                this.y = 0f;
                int num = UnityEngine.Random.Range(0, 3);
                int num2 = UnityEngine.Random.Range(0, 350);
                if (this.nan2.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && this.nan2.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
                {
                    mintime2 = 0.3f;
                    this.y = -8f;
                    this.z = 3f;
                    if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                }
                else
                {
                    mintime2 = 0.1f;
                    this.y = 2f;
                    this.z = 0f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3);
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(this.texiao1, 0f, 0f, num2, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, num2, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, num2, 0f, 1.5f);
                    }
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1_2)
            {
                // konghuali1_2 increments lianji, sets Time.timeScale to 0.4 and spawns its
                // effects without testing caozuo_nan2.
                this.y = 0.3f;
                this.z = 0f;
                mintime2 = 0.3f;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                Time.timeScale = 0.4f;
                dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongqishou_1)
            {
                // kongqishou_1 sets y 2, z 3.5 and a 0.1 gap, and shakes and spawns without
                // testing caozuo_nan2.
                this.y = 2f;
                this.z = 3.5f;
                mintime2 = 0.1f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2)
            {
                // kongxiapi_2 repeats the group 2 restart and takes 10 more from life whatever the
                // caozuo_nan2 state. z becomes 2 on a 40% roll.
                tmpd2 = false;
                tm2 = 0f;
                PersonAttack.dazhong = true;
                mintime2 = 0.3f;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                life -= 10;
                this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    z = 2;
                }
            }
            else if (nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
            {
                // Reached only when no PersonAttack_nan2 state above matched and nan2's
                // PersonAnimation_nan2 state is xiapiluodi. It takes 10 more from life and adds
                // 8.5 to nuqi_nan2.
                tmpd2 = false;
                tm2 = 0f;
                PersonAttack.dazhong = true;
                mintime2 = 0.3f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -1;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                life -= 10;
                zhuangtai.nuqi_nan2 += 8.5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
            {
                // dazhao1_1 through dazhao1_3 each take 1.5 back from nuqi_nan2, so with the +1.5
                // above, those contacts leave it unchanged. dazhao1_1 takes 5 more from life with
                // caozuo_nan2 enabled.
                zhuangtai.nuqi_nan2 -= 1.5f;
                mintime2 = 0.2f;
                this.z = 5.5f;
                dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    life -= 5;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
            {
                // dazhao1_2 sets a 0.2 gap and z 6.5. With caozuo_nan2 enabled it takes 10 more
                // from life and calls addpingjia with 0.4.
                zhuangtai.nuqi_nan2 -= 1.5f;
                mintime2 = 0.2f;
                this.z = 6.5f;
                dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 7);
                    life -= 10;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f, "dazhao_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
            {
                // dazhao1_3 sets a 0.4 gap. The MouseLookcc pull, Shake 4, 9 and the drop to 0.3
                // apply only after 0.4 s of nan2's dazhao3 clip, and each counted contact takes 10
                // more from life.
                zhuangtai.nuqi_nan2 -= 1.5f;
                mintime2 = 0.4f;
                dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (this.nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                    {
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -2;
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4, 9);
                    }
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    if (this.nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                    {
                        Time.timeScale = 0.3f;
                    }
                    life -= 10;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "dazhao_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
            {
                // The plain dazhao1_4 branch covers dazhao2new times from 2 to 3 s. It sets y −3
                // and Time.timeScale 0.3 whatever the caozuo_nan2 state.
                mintime2 = 0.1f;
                this.z = 0f;
                this.y = -3f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                Time.timeScale = 0.3f;
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
            }
            // Checked as its own if after the chain rather than as another else-if. z is the
            // negative distance from nan2 to this object, for example −6 at 6 units.
            if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi)
            {
                mintime2 = 0.1f;
                z = -Vector3.Distance(nan2.transform.position, this.gameObject.transform.position) * 1f;
                dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1.5f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "gouzi_nan2");
                }
            }
        }

        // && binds tighter than ||, so each object name is paired with its own tmpd3 and siwang
        // test.
        if (other.gameObject.name == "qigong(Clone)" && tmpd3 && !siwang || other.gameObject.name=="qigong_dazhao(Clone)" && tmpd3 && !siwang)
        {
            if (life < 0 && !siwang)
            {
                siwang = true;
                return;
            }
            // nuqi_nv1 grows by 1 before the caozuo_nv1 check, so every passing qigong contact
            // counts.
            zhuangtai.nuqi_nv1 += 1;
            // With caozuo_nv1 enabled, only the dazhao variant is destroyed. In the else branch,
            // the entering object is destroyed for either name.
            if (other.gameObject.name == "qigong_dazhao(Clone)")
            {
                Destroy(other.gameObject);
            }
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                // This branch never tests shouji or calls qingshouji, so qigong contacts do not
                // start a reaction.
                shouji = true;
                bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2.5f);
                dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                }
                // Life drops by 4, plus a quarter-size pingjia bonus (0.25, 0.5, 1, 1.75, 2.5),
                // plus gongjiadd_nv1×0.05, plus buff_gongjiadd×0.1 during an nv1 buff. Example:
                // pingjia 7, gongjiadd_nv1 20 and an active buff of 10 give 4+2.5+1+1 = 8.5.
                life -= 4;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 0.25f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 0.5f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 1.0f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 1.75f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 2.5f;
                }
                life -= zhuangtai.gongjiadd_nv1 * 0.05f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.1f;
                }
                Time.timeScale = 0.9f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qigong_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                Destroy(other.gameObject);
                dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
                // Without caozuo_nv1, nv1's objects take 0.5 from life, half of the chip loss in
                // nan1's branches.
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0f;
            mintime3 = 0.3f;
        }
        else if (other.gameObject.name == "qishou1(Clone)" && tmpd3 && !siwang)
        {
            if (life < 0 && !siwang)
            {
                siwang = true;
                return;
            }
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                if (!shouji)
                {
                    qingshouji();
                    xuanyuntime = 0;
                    if (pd_tou)
                    {
                    }
                }
                shouji = true;
                bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
                life -= 10;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1;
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
                Time.timeScale = 0.8f;
                zhuangtai.nuqi_nv1 += 1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou1_nv1");
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    z = 2;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            // After the block the gap is 0.5 s and z is 0.3 whatever happened above, so this value
            // replaces any z set inside the branch.
            tmpd3 = false;
            tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0f;
            z = 0.3f;
        }
        else if (other.gameObject.name == "qishou2" && tmpd3 && !siwang)
        {
            if (life < 0 && !siwang)
            {
                siwang = true;
                return;
            }
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                if (!shouji)
                {
                    qingshouji();
                    xuanyuntime = 0;
                }
                shouji = true;
                bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                life -= 5;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1;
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
                MouseLookcc.layuan = true;
                // layuanfx is ten times nv1's bingwu clip time, so a contact at 0.3 s writes 3.
                MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["bingwu"].time * 10;
                zhuangtai.nuqi_nv1 += 1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou2_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            // The next gap depends on nv1's animation: 0.5 s while bingwu is playing, otherwise
            // 0.15 s.
            if (nv1.GetComponent<Animation>().IsPlaying("bingwu"))
            {
                mintime3 = 0.5f;
            }
            else
            {
                mintime3 = 0.15f;
            }
            y = 0f;
            z = 0.3f;
        }
        else if (other.gameObject.name == "bing1(Clone)" && tmpd3)
        {
            if (life < 0 && !siwang)
            {
                siwang = true;
                return;
            }
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                if (!shouji)
                {
                    qingshouji();
                    xuanyuntime = 0;
                }
                shouji = true;
                bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                // bing1 takes 20 from life plus the nv1 scaling. With caozuo_nv1 enabled it sets
                // Time.timeScale to 0.9, layuanfx 2, adds 2 to nuqi_nv1 and calls addpingjia with
                // 2.
                life -= 20;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1;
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
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2;
                zhuangtai.nuqi_nv1 += 2f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "bing1_nv1");
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    z = 2;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0f;
            z = 0.8f;
        }
        else if (other.gameObject.name == "bing2(Clone)" && tmpd3 && !siwang)
        {
            if (life < 0 && !siwang)
            {
                siwang = true;
                return;
            }
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                if (!shouji)
                {
                    qingshouji();
                    xuanyuntime = 0;
                }
                shouji = true;
                bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                // bing2 also takes 20 but adds only 0.5 to nuqi_nv1 and uses a shorter 0.2 s gap.
                // z becomes 2 on a 50% roll.
                life -= 20;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1;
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
                zhuangtai.nuqi_nv1 += 0.5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "bing2_nv1");
                if (UnityEngine.Random.Range(0, 10) > 4)
                {
                    z = 2;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.2f;
        }
        else if (other.gameObject.name == "bing3(Clone)" && tmpd3 && !siwang)
        {
            if (life < 0 && !siwang)
            {
                siwang = true;
                return;
            }
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                if (!shouji)
                {
                    qingshouji();
                    xuanyuntime = 0;
                }
                shouji = true;
                bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                // bing3 takes 80 from life plus the nv1 scaling, with Shake 3.5, 8, an addition of
                // 5 to nuqi_nv1 and addpingjia with 4. Random.Range(0, 10) > 2 passes for 3–9, so
                // z becomes 2 on 70% of contacts.
                life -= 80;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1;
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
                Time.timeScale = 0.8f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 8);
                zhuangtai.nuqi_nv1 += 5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(4f, "bing3_nv1");
                if (UnityEngine.Random.Range(0, 10) > 2)
                {
                    z = 2;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.3f;
        }

        else if (other.gameObject.name == "huo1(Clone)" && tmpd3)
        {
            if (life < 0 && !siwang)
            {
                siwang = true;
                return;
            }
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                if (!shouji)
                {
                    qingshouji();
                    xuanyuntime = 0;
                }
                shouji = true;
                bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                // huo1 takes 20 plus the nv1 scaling, writes layuanfx −2 and uses a 0.5 s gap.
                life -= 20;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1;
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
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -2;
                zhuangtai.nuqi_nv1 += 1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "huo1_nv1");
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    z = 2;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
        }
        else if (other.gameObject.name == "huo2(Clone)" && tmpd3 && !siwang)
        {
            if (life < 0 && !siwang)
            {
                siwang = true;
                return;
            }
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                if (!shouji)
                {
                    qingshouji();
                    xuanyuntime = 0;
                }
                shouji = true;
                bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                // huo2 takes 10 plus the nv1 scaling, with no Time.timeScale change and a 0.2 s
                // gap.
                life -= 10;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1;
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
                zhuangtai.nuqi_nv1 += 1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "huo2_nv1");
                if (UnityEngine.Random.Range(0, 10) > 4)
                {
                    z = 2;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.2f;
        }
        else if (other.gameObject.name == "huo3" && tmpd3 && !siwang)
        {
            if (life < 0 && !siwang)
            {
                siwang = true;
                return;
            }
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                if (!shouji)
                {
                    qingshouji();
                    xuanyuntime = 0;
                }
                shouji = true;
                bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                // huo3 is matched without "(Clone)". It takes 20 plus the nv1 scaling, calls Shake
                // with 2 and 5, and sets Time.timeScale to 0.7.
                life -= 20;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1;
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
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2, 5);
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2;
                Time.timeScale = 0.7f;
                zhuangtai.nuqi_nv1 += 0.5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f, "huo3_nv1");
                if (UnityEngine.Random.Range(0, 10) > 2)
                {
                    z = 2;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.3f;
        }
        else if (other.gameObject.name == "dazhao1(Clone)" && tmpd3 && !siwang)
        {
            if (life < 0 && !siwang)
            {
                siwang = true;
                return;
            }
            // Every dazhao1 contact sets nuqi_nv1 to 0, even when caozuo_nv1 is disabled.
            zhuangtai.nuqi_nv1 = 0f;
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                if (!shouji)
                {
                    qingshouji();
                    xuanyuntime = 0;
                }
                shouji = true;
                bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
                // dazhao1 takes 30 plus the nv1 scaling.
                life -= 30;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1;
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
                // Both the Shake value and layuanfx track nv1's binghuodazhao clip time. At 2 s,
                // Shake's third argument is 3 and layuanfx is 0.5.
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2, nv1.GetComponent<Animation>()["binghuodazhao"].time + 1);
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["binghuodazhao"].time - 1.5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "dazhao_nv1");
                z = 2;
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
        }

        // Each jian contact adds 1 to nuqi_nv2 and destroys the entering object before the
        // caozuo_nv2 check, so the object goes whether or not the full effects apply.
        if (other.gameObject.name == "jian(Clone)" && tmpd4 && !siwang)
        {
            if (life < 0 && !siwang)
            {
                siwang = true;
                return;
            }
            zhuangtai.nuqi_nv2 += 1f;
            Destroy(other.gameObject);
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                shouji = true;
                bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 2);
                dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                }
                // Life drops by 4, plus the quarter-size pingjia bonus, plus gongjiadd_nv2×0.05,
                // plus buff_gongjiadd×0.1 during an nv2 buff. Example: pingjia 5, gongjiadd_nv2 20
                // and no buff give 4+1+1 = 6.
                life -= 4;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 0.25f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 0.5f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 1.0f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 1.75f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 2.5f;
                }
                life -= zhuangtai.gongjiadd_nv2 * 0.05f;
                if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.1f;
                }
                // Switches on the next object in the jian ring and sets its jianxiaoshi showtime
                // to 0. jiannum 11 wraps to 0 and any other value steps up by 1, so jian[0] to
                // jian[11] are reused in turn.
                jian[jiannum].active = true;
                jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
                if (jiannum == 11)
                {
                    jiannum = 0;
                }
                else
                {
                    jiannum = jiannum + 1;
                }
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            // With a 0.05 s gap on the full-speed tm4 counter, repeated jian contacts register at
            // most once every few steps, for example 3 steps at a 0.02 s step.
            mintime4 = 0.05f;
        }
        else if (other.gameObject.name == "shengsuocc" && tmpd4 && !siwang && base.gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
        {
            if (UnityEngine.Vector3.Distance(nv2.transform.position, this.gameObject.transform.position) < 22)
            {
                if (life < 0 && !siwang)
                {
                    siwang = true;
                    return;
                }
                // Sets PersonAttack_nv2.shengzistop and destroys the object before the caozuo_nv2
                // check.
                PersonAttack_nv2.shengzistop = true;
                Destroy(other.gameObject);
                if (nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    if (!shouji)
                    {
                        qingshouji();
                        xuanyuntime = 0;
                        if (pd_tou)
                        {
                        }
                    }
                    shouji = true;
                    bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4);
                    dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                    if (UnityEngine.Random.Range(0, 10) > 6)
                    {
                        dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                        dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    }
                    // Life drops by 4 with the full-size nv2 table (1, 2, 4, 7, 10),
                    // gongjiadd_nv2×0.2 and buff_gongjiadd×0.4, and nuqi_nv2 grows by 3.
                    life -= 4;
                    if (zhuangtai.pingjia == 3)
                    {
                        life -= 1;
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
                    zhuangtai.nuqi_nv2 += 3f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
                    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
                else
                {
                    dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                    life -= 0.5f;
                }
                tmpd4 = false;
                tm4 = 0f;
                PersonAttack_nv2.dazhong = true;
                mintime4 = 0.05f;
            }
        }
        else if (other.gameObject.name == "jian_huali1(Clone)" && tmpd4 && !siwang || other.gameObject.name == "jian_konghuali1(Clone)" && tmpd4 && !siwang)
        {
            if (life < 0 && !siwang)
            {
                siwang = true;
                return;
            }
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                if (!shouji)
                {
                    qingshouji();
                    xuanyuntime = 0;
                    if (pd_tou)
                    {
                    }
                }
                shouji = true;
                bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 3);
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                }
                // Life drops by 8 plus the full nv2 scaling. This branch also switches on the next
                // jian ring object.
                life -= 8;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1;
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
                jian[jiannum].active = true;
                jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
                if (jiannum == 11)
                {
                    jiannum = 0;
                }
                else
                {
                    jiannum = jiannum + 1;
                }
                zhuangtai.nuqi_nv2 += 1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.5f, "huali_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                }
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.1f;
        }
        else if (other.gameObject.name == "jian_zhongji(Clone)" && tmpd4 && !siwang || other.gameObject.name == "jian_zhongji1(Clone)" && tmpd4 && !siwang)
        {
            if (life < 0 && !siwang)
            {
                siwang = true;
                return;
            }
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                if (!shouji)
                {
                    qingshouji();
                    xuanyuntime = 0;
                    if (pd_tou)
                    {
                    }
                }
                shouji = true;
                bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2;
                dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                }
                life -= 35;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1;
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
                if (BleedBehavior.BloodAmount < 0.2f)
                {
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        BleedBehavior.BloodAmount += 0.5f;
                    }
                }
                BleedBehavior.minBloodAmount = 0;
                zhuangtai.nuqi_nv2 += 5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
                // Random.Range(0, 10) > 4 passes for 5–9, so z becomes 2 on half of these
                // contacts.
                if (UnityEngine.Random.Range(0, 10) > 4)
                {
                    z = 2;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.3f;
        }
        else if (other.gameObject.name == "jian_huali2(Clone)")
        {
            Destroy(other.gameObject);
            tmpd4 = false;
            tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.1f;
            jian_dingshen.SetActiveRecursively(true);
        }
        else if (other.gameObject.name == "jian_dingshen" && tmpd_nv2dingshen && life > 0)
        {
            if (life < 0 && !siwang)
            {
                siwang = true;
                return;
            }
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                if (!shouji)
                {
                    qingshouji();
                    xuanyuntime = 0;
                    if (pd_tou)
                    {
                    }
                }
                shouji = true;
                bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 1);
                dajitexiao(this.gongtexiao, 0f, 0f, UnityEngine.Random.Range(0, 360), 1f);
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                }
                // Each tick takes 1 from life, with no pingjia or gongjiadd scaling, and adds 0.1
                // to nuqi_nv2. The 0.05 gap below lets it tick every few steps.
                life -= 1;
                zhuangtai.nuqi_nv2 += 0.1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "suoming_nv2");
                if (UnityEngine.Random.Range(0, 10) > 8)
                {
                    z = 2;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(this.gongtexiao, 0f, 0f, UnityEngine.Random.Range(0, 360), 1f);
                life -= 0.1f;
            }
            tmpd_nv2dingshen = false;
            tm_nv2dingshen = 0f;
            PersonAttack_nv2.dazhong = true;
            mintime_nv2dingshen = 0.05f;
        }
        else if (other.gameObject.name == "dazhao1_qy(Clone)" && !siwang)
        {
            if (life < 0 && !siwang)
            {
                siwang = true;
                return;
            }
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                if (!shouji)
                {
                    qingshouji();
                    xuanyuntime = 0;
                    if (pd_tou)
                    {
                    }
                }
                shouji = true;
                bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.6f, 5);
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                }
                // Life drops by 10 plus the full nv2 scaling. Each counted contact also switches
                // on the next jian ring object and sets z to 2.
                life -= 10;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1;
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
                jian[jiannum].active = true;
                jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
                if (jiannum == 11)
                {
                    jiannum = 0;
                }
                else
                {
                    jiannum = jiannum + 1;
                }
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "dazhao_nv2");
                z = 2;
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                }
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.1f;
        }
        else if (other.gameObject.name == "dazhao2(Clone)" && tmpd4 && !siwang)
        {
            if (life < 0 && !siwang)
            {
                siwang = true;
                return;
            }
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                if (!shouji)
                {
                    qingshouji();
                    xuanyuntime = 0;
                    if (pd_tou)
                    {
                    }
                }
                shouji = true;
                bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 7);
                if (UnityEngine.Random.Range(0, 10) > 3)
                {
                    dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                }
                // dazhao2 takes 160 from life plus the full nv2 scaling, the largest base in this
                // class, and uses a 0.5 s gap.
                life -= 160;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1;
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
                jian[jiannum].active = true;
                jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
                if (jiannum == 11)
                {
                    jiannum = 0;
                }
                else
                {
                    jiannum = jiannum + 1;
                }
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "dazhao_nv2");
                z = 2;
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                }
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.5f;
        }
        else if (other.gameObject.name == "qishou1cc(Clone)" && tmpd3 && !siwang)
        {
            if (life < 0 && !siwang)
            {
                siwang = true;
                return;
            }
            if (!shouji)
            {
                qingshouji();
                xuanyuntime = 0;
                if (pd_tou)
                {
                }
            }
            shouji = true;
            bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
            lianjicc.lianji++;
            lianjicc.lianjidjs = 1;
            dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
            if (UnityEngine.Random.Range(0, 10) > 5)
            {
                dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
            }
            life -= 10;
            if (zhuangtai.pingjia == 3)
            {
                life -= 1;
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
            Time.timeScale = 0.8f;
            zhuangtai.nuqi_nv1 += 1f;
            if (UnityEngine.Random.Range(0, 10) > 5)
            {
                z = 2;
            }
            shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            tmpd3 = false;
            tm3 = 0f;
            mintime3 = 0.5f;
            y = 0f;
            z = 0.3f;
        }
        else if (other.gameObject.name == "Bip01 L Toe0Nub" && tmpd4 || other.gameObject.name == "Bip01 R Toe0Nub" && tmpd4)
        {
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                if (life < 0 && !siwang)
                {
                    siwang = true;
                    return;
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2;
                dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                }
                // No base amount inside this block; the base is applied after it from the
                // kongzhong_zhongjieji clip time.
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1;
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
                if (BleedBehavior.BloodAmount < 0.2f)
                {
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        BleedBehavior.BloodAmount += 0.5f;
                    }
                }
                BleedBehavior.minBloodAmount = 0;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            tmpd4 = false;
            tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            // Base loss and gap come from nv2's kongzhong_zhongjieji clip time. Before 2.2 s, the
            // gap is 0.25 and the loss 6. After that, the gap is 0.1 and the loss 10. Both paths
            // call qingshouji on every contact, not only the first.
            if (this.nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.2f)
            {
                mintime4 = 0.25f;
                z = 0.2f;
                y = 0.1f;
                qingshouji();
                life -= 6;
            }
            else
            {
                mintime4 = 0.1f;
                z = 1;
                y = 0.22f;
                qingshouji();
                life -= 10;
            }
        }
    }

    /// <summary>
    /// Spawns a copy of texiao at this object. The rotation is this object's euler angles plus (x,
    /// y, z), and the height offset is posy − 1. Example: yaw 90 with arguments (0, 195, −5, 1.5)
    /// gives euler angles (0, 285, −5) at 0.5 units up. Prefabs are matched by name to decide
    /// whether to skip them.
    /// </summary>
    private void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
    {
        // When zhuangtai.red is false, all five listed names are skipped.
        if (!zhuangtai.red)
        {
            if (texiao.name == "xueji" ||
             texiao.name == "xuejiboss" ||
             texiao.name == "Blood_Splash_Cone" ||
             texiao.name == "Blood_Splash_Cone_Boss" ||
            texiao.name == "shujingxue")
            {
                return;
            }
        }
        // When zhuangtai.shezhi is below 3, xueji, Blood_Splash_Cone and Blood_Splash_Cone_Boss
        // are skipped, while xuejiboss and shujingxue still spawn.
        if (zhuangtai.shezhi < 3)
        {
            if (texiao.name == "xueji" ||
            texiao.name == "Blood_Splash_Cone" ||
            texiao.name == "Blood_Splash_Cone_Boss")
            {
                return;
            }
        }
        Vector3 vector = base.transform.rotation.eulerAngles;
        vector += new Vector3(x, y, z);
        // Setting eulerAngles on cc builds the rotation. Quaternion is a struct, so Instantiate
        // receives its own copy, and rebuilding cc on the next call does not alter earlier spawns.
        this.cc.eulerAngles = vector;
        UnityEngine.Object.Instantiate<GameObject>(texiao, base.transform.position + new Vector3(0f, posy - 1f, 0f), this.cc);
    }
}
