/*
 * Turns trigger contacts from named objects into subtractions from the static life pool, and into
 * hit reactions played on the boss object's Animation. OnTriggerEnter matches the entering
 * object's exact name and checks one of five static cooldown gates. It then subtracts a base
 * amount plus bonuses read from zhuangtai, spawns effects through dajitexiao and may request a
 * reaction through the Houzi* methods. FixedUpdate advances those gates, runs the pull-and-tick
 * logic tied to nv2, fades the white flash, and calls AttackUpdate, which steps the reaction
 * stored in state while the boss's Shaerdan_touAnimation reports hit. Because life, siwang, the
 * timers, shouji and jiannum are static, every instance of this component reads and writes the
 * same values.
 */
using System;
using UnityEngine;
public partial class Shaerdan_touHit : MonoBehaviour
{
    /// <summary>
    /// Point that nv2 is lerped toward while its dmshangtiao1, dmshangtiao2 or zhongjie attack is
    /// aimed at this object. It is dereferenced on every FixedUpdate where those conditions hold,
    /// so it must be assigned in any scene where nv2 can target this object.
    /// </summary>
    public Transform nv2zhua_target;
    /// <summary>
    /// Object that carries the Animation, Shaerdan_touAnimation and Shaerdan_touCaozuo components
    /// read and driven here. FixedUpdate, every reaction method and every Houzi* entry point
    /// dereference it, so it must be assigned before the first physics step.
    /// </summary>
    public GameObject boss;

    /// <summary>
    /// Current reaction. hit0 means none, and AttackUpdate has no case for it. The Houzi* methods
    /// write it, and each reaction method writes hit0 back when its clip reaches the end threshold,
    /// except hit4, which hands over to die.
    /// </summary>
    public Shaerdan_touHit.Hero_Hit state;
    private float z;
    private float y;
    /// <summary>
    /// Gate length for tm. Because tm grows at half the rate of the other timers, the real gap is
    /// about twice this value: 0.3 gives roughly 0.6 s between accepted contacts. Each accepted
    /// wuqi_nan1 or jianqi1 contact rewrites it to choose the gap before the next one.
    /// </summary>
    public static float mintime = 0.3f;// nan1
    /// <summary>
    /// Gate length for tm2, which grows at full rate, so 0.2 waits about 0.2 s of physics time. The
    /// shared wuqi_nan2 handling sets 0.2, and the attack branch that follows usually overwrites
    /// it.
    /// </summary>
    public static float mintime2 = 0.3f;// nan2
    /// <summary>
    /// Gate length for tm3, rewritten by every nv1 projectile branch and by qishou1cc. The values
    /// used range from 0.15 to 0.5.
    /// </summary>
    public static float mintime3 = 0.3f;// nv1
    /// <summary>
    /// Gate length for tm4, shared by the jian, shengsuocc, dazhao and toe contacts. The jian
    /// contacts set it as low as 0.05. The pull-and-tick damage in FixedUpdate sets it to 0.3
    /// without resetting tm4 itself.
    /// </summary>
    public static float mintime4 = 0.3f;// nv2
    /// <summary>
    /// Separate gate used only by the jian_dingshen contact, so those repeated ticks do not consume
    /// the tm4 gate that the other nv2 contacts depend on.
    /// </summary>
    public static float mintime_nv2dingshen = 0.3f;
    public bool pd_zuo;
    public bool pd_you;
    public bool pd_zhong;
    public bool pd_tou;
    /// <summary>
    /// Its Renderer material color is set to white on most accepted contacts, and FixedUpdate
    /// lowers it again. It must carry a Renderer, since FixedUpdate reads that Renderer every step.
    /// </summary>
    public GameObject bossshenti;
    /// <summary>
    /// Latch for the damage tick in FixedUpdate. It is set when the tick lands inside its clip-time
    /// window and cleared once the clip moves past the window. A window spans several physics
    /// steps, so without the latch one swing would deal damage on every step inside it.
    /// </summary>
    private bool chufa;
    /// <summary>
    /// It is set only by a gated contact that arrives while life is already below zero, not by the
    /// damage that pushes life below zero. Once it is set, most trigger branches no longer match,
    /// the guarded Houzi* methods refuse, and Update disables the CharacterController.
    /// </summary>
    public static bool siwang;
    /// <summary>
    /// Playback speed for the hitdazhao clip. The constructor fixes it at 1, and it is private, so
    /// Unity serialization leaves it alone.
    /// </summary>
    private float dazhaosudu;
    /// <summary>
    /// Shared pool for every instance. Start overwrites it from zhuangtai.hard, so the 1000 here
    /// only holds until Start runs, or when hard is outside 1 to 3.
    /// </summary>
    public static float life = 1000f;
    /// <summary>
    /// Seconds spent in the xuanyun reaction, which ends once this passes 2. Many trigger branches
    /// reset it to 0 after qingshouji, so accepted contacts during xuanyun restart the 2 s count.
    /// </summary>
    private float xuanyuntime;
    /// <summary>
    /// Object holding the shouji_muisc component. Its shoujiyinxiao method is called on the enabled
    /// branch of most contacts.
    /// </summary>
    public GameObject shoujiyinxiao;
    private int touhitpd;
    private int youhitpd;
    private int zuohitpd;
    private bool zhongjipd;

    /// <summary>
    /// Cooldown pairs. Each tm grows in FixedUpdate until it exceeds its mintime, and then its tmpd
    /// flag turns true. The matching trigger branch accepts one contact, sets the flag false and
    /// the timer to 0, and picks a new mintime, which starts the cycle again.
    /// </summary>
    public static float tm;
    /// <summary>
    /// Ready flag for tm. It stays true from the first FixedUpdate after tm passes mintime until a
    /// wuqi_nan1 or jianqi1 contact consumes it.
    /// </summary>
    public static bool tmpd;
    public static float tm2;
    public static bool tmpd2;
    public static float tm3;
    public static bool tmpd3;
    public static float tm4;
    public static bool tmpd4;
    /// <summary>
    /// Timer pair used only by the jian_dingshen branch. FixedUpdate advances it exactly like the
    /// other four.
    /// </summary>
    public static float tm_nv2dingshen;
    public static bool tmpd_nv2dingshen;
    public bool qianhoupd;
    private float luodilianzhao;
    /// <summary>
    /// Effect prefabs passed to dajitexiao. texiao1 and texiao2 are spawned by many branches, while
    /// huotexiao, bingtexiao and gongtexiao are each spawned by particular projectile branches.
    /// </summary>
    public GameObject texiao1;
    public GameObject texiao2;
    public GameObject gongtexiao;
    public GameObject huotexiao;
    public GameObject bingtexiao;
    /// <summary>
    /// Spawned through dajitexiao, which may skip a prefab based on its name and the zhuangtai.red
    /// and zhuangtai.shezhi settings.
    /// </summary>
    public GameObject xueji1;
    public GameObject xueji2;
    /// <summary>
    /// Unlike the other xueji fields, this one is not spawned. It is a scene object whose xueji1
    /// component gets chuxue called with this object.
    /// </summary>
    public GameObject xueji3;
    /// <summary>
    /// Spawned at a fixed (-180, 0, 0) rotation offset on the wuqi_nan1 and wuqi_nan2 enabled
    /// branches, on an 80% roll.
    /// </summary>
    public GameObject xueji4;
    private int oldlife;
    /// <summary>
    /// Holder of the lianjicc component. Its addpingjia_* methods are called with an amount and a
    /// tag string on most enabled branches.
    /// </summary>
    public GameObject wupin;
    /// <summary>
    /// These transforms are queried for their attack state, animation clip times and caozuo
    /// component whenever a matching contact arrives. The branch for each one dereferences it, so
    /// each must be assigned in any scene where its objects can touch this one.
    /// </summary>
    public Transform nan1;
    public Transform nan2;
    public Transform nv1;
    public Transform nv2;
    /// <summary>
    /// Pool of objects switched on in round-robin order by jiannum. jiannum wraps after index 11,
    /// so the array needs at least twelve entries.
    /// </summary>
    public GameObject[] jian;
    /// <summary>
    /// Next jian slot, from 0 to 11. It is static, so several instances of this component share one
    /// counter.
    /// </summary>
    public static int jiannum;
    /// <summary>
    /// Switched on together with its children when jian_huali2(Clone) arrives. Contacts from the
    /// object named jian_dingshen are then handled by their own branch on the tm_nv2dingshen gate.
    /// </summary>
    public GameObject jian_dingshen;
    /// <summary>
    /// Set true by most enabled branches. The branches guarded by !shouji call qingshouji only
    /// while it is false, and this file only ever sets it to true.
    /// </summary>
    public static bool shouji;
    /// <summary>
    /// Scratch rotation reused by dajitexiao. It assigns eulerAngles before every Instantiate, so
    /// its starting value does not matter.
    /// </summary>
    Quaternion cc;

    /// <summary>
    /// Reaction states dispatched by AttackUpdate. Every value except hit0 has a handler there, and
    /// hit4 is the only one whose handler leads to die.
    /// </summary>
    public enum Hero_Hit
    {
        hit0,
        hit1,
        hit2,
        hit3,
        hit4,
        hitqing1,
        hitqing1_1,
        hitqing1_2,
        hitqing2,
        hitqing2_1,
        hitqing2_2,
        hitqing3,
        hitqing4,
        hitxuanyun,
        hitdazhao,
        die
    }

    /// <summary>
    /// Sets the private defaults. These fields are private and not marked for serialization, so the
    /// values set here are the ones the component runs with.
    /// </summary>
    public Shaerdan_touHit()
    {
        this.y = 1f;
        this.dazhaosudu = 1f;
        this.luodilianzhao = 0.35f;
        this.cc = default(Quaternion);
    }

    /// <summary>
    /// Prepares a fight. It clears state and siwang and sets life from zhuangtai.hard: 1 gives 800,
    /// 2 gives 1000 and 3 gives 1200. The cooldown timers, shouji and jiannum are not touched here.
    /// </summary>
    private void Start()
    {
        this.state = Hero_Hit.hit0;
        // Any hard value outside 1 to 3 keeps whatever life already holds. Since life is static,
        // that can be the leftover value from an earlier fight in the same session.
        if (zhuangtai.hard == 1)
        {
            Shaerdan_touHit.life = 800f;
        }
        else if (zhuangtai.hard == 2)
        {
            Shaerdan_touHit.life = 1000f;
        }
        else if (zhuangtai.hard == 3)
        {
            Shaerdan_touHit.life = 1200f;
        }
        // This has to be cleared here because the flag is static and would otherwise carry over
        // from a previous fight.
        Shaerdan_touHit.siwang = false;
        
    }

    /// <summary>
    /// Runs on the physics step, so Time.deltaTime here returns the fixed step. Each step it
    /// advances the reaction first, then the five cooldown gates, then the nv2 pull-and-tick logic,
    /// then the flash fade.
    /// </summary>
    private void FixedUpdate()
    {
        // AttackUpdate only acts while the boss's Shaerdan_touAnimation state is hit. A reaction
        // requested by a trigger callback therefore starts playing on the following physics step.
        this.AttackUpdate();
        // Example with a 0.02 s step and mintime 0.1. tm grows by 0.01 per step, so it needs about
        // eleven increments to exceed 0.1. tmpd then turns true on the next step, about 0.24 s
        // after the contact that reset tm.
        if (Shaerdan_touHit.tm > Shaerdan_touHit.mintime)
        {
            Shaerdan_touHit.tmpd = true;
        }
        else
        {
            // Half rate. This gate alone takes roughly twice its mintime in real physics time.
            Shaerdan_touHit.tm += Time.deltaTime * 0.5f;
        }
        // Same pattern at full rate. With mintime2 0.2 and a 0.02 s step, tm2 exceeds the limit
        // after about eleven increments, and tmpd2 is set on the step after that.
        if (Shaerdan_touHit.tm2 > Shaerdan_touHit.mintime2)
        {
            Shaerdan_touHit.tmpd2 = true;
        }
        else
        {
            Shaerdan_touHit.tm2 += Time.deltaTime;
        }
        if (Shaerdan_touHit.tm3 > Shaerdan_touHit.mintime3)
        {
            Shaerdan_touHit.tmpd3 = true;
        }
        else
        {
            Shaerdan_touHit.tm3 += Time.deltaTime;
        }
        if (Shaerdan_touHit.tm4 > Shaerdan_touHit.mintime4)
        {
            Shaerdan_touHit.tmpd4 = true;
        }
        else
        {
            Shaerdan_touHit.tm4 += Time.deltaTime;
        }
        // The jian_dingshen gate follows the same rule. With its 0.05 limit and a 0.02 s step, it
        // reopens about every fourth step.
        if (Shaerdan_touHit.tm_nv2dingshen > Shaerdan_touHit.mintime_nv2dingshen)
        {
            Shaerdan_touHit.tmpd_nv2dingshen = true;
        }
        else
        {
            Shaerdan_touHit.tm_nv2dingshen += Time.deltaTime;
        }
        // The pull-and-tick logic runs only when the boss is targeting nv2 and nv2's target_guai
        // is this very object, so other instances of this component ignore it.
        if (this.boss.GetComponent<Shaerdan_touCaozuo>().target == this.nv2)
        {
            if (this.nv2.GetComponent<PersonAnimation_nv2>().target_guai == base.gameObject.transform)
            {
                // kongzhongcaita timing. Before 0.2 s nv2 is pulled toward nv2zhua_target; between
                // 0.6 and 0.8 s one damage tick lands; after 0.8 s the latch is cleared for the
                // next swing. Clip times from 0.2 to 0.6 s fall through every test and do nothing.
                if (this.nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao1)
                {
                    
                    // The Animation component on nv2 must contain kongzhongcaita, since indexing a
                    // missing clip name yields no state to read.
                    if (this.nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.2f)
                    {
                        // The Lerp factor is 10 times the step. With a 0.02 s step nv2 covers 20%
                        // of the remaining gap each step: from 5 units away it is 4 away after one
                        // step and about 0.54 away after ten.
                        this.nv2.position = Vector3.Lerp(this.nv2.position, this.nv2zhua_target.position, Time.deltaTime * 10f);
                    }
                    else if (this.nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.6f && this.nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.8f && !this.chufa)
                    {
                        // The latch is set before any damage, so the remaining steps inside the
                        // window skip this branch.
                        this.chufa = true;
                        // This only changes the tm4 gap for the next jian-type contacts. tm4 and
                        // tmpd4 are left as they are, and this tick itself does not wait on any
                        // gate or on the siwang flag.
                        mintime4 = 0.3f;
                        // Effects spawned here sit 1.5 above this object's origin (posy 2.5 minus
                        // 1).
                        this.dajitexiao(this.texiao2, 0f, 0f, 88f, 2.5f);
                        // Damage is 20 base plus a pingjia step (3→1, 4→2, 5→4, 6→7, 7→10; other
                        // values add nothing), plus 0.2 × gongjiadd_nv2, plus 0.4 × buff_gongjiadd
                        // while an nv2 buff time is positive. Example: pingjia 6, gongjiadd_nv2 15
                        // and no buff give 20 + 7 + 3 = 30.
                        life -= 20f;
                        // This pingjia ladder recurs in most branches below. Only the step sizes
                        // change: the jian(Clone) and qigong branches use a quarter of them, and
                        // wuqi_nan2 uses one and a half times them.
                        if (zhuangtai.pingjia == 3)
                        {
                            life -= 1f;
                        }
                        else if (zhuangtai.pingjia == 4)
                        {
                            life -= 2f;
                        }
                        else if (zhuangtai.pingjia == 5)
                        {
                            life -= 4f;
                        }
                        else if (zhuangtai.pingjia == 6)
                        {
                            life -= 7f;
                        }
                        else if (zhuangtai.pingjia == 7)
                        {
                            life -= 10f;
                        }
                        // Both checks look at the nv2-specific time fields. Either
                        // buff_gongjitime_nv2 or buff_wuditime_nv2 above zero is enough.
                        life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                        if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                        {
                            life -= zhuangtai.buff_gongjiadd * 0.4f;
                        }
                        // The MouseLookcc statics are only set here; whatever reads them lies
                        // outside this component. layuanfx takes a fixed 2 for this tick.
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = 2f;
                        // lianjidjs is reset to 1 on every counted contact throughout this file,
                        // always right after lianji is incremented.
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
                        // The boss-facing object passed to Shake is this one; the two numbers go
                        // straight to CameraShake.
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 6f);
                        // The tag string passed with the amount differs per attack, and callers
                        // elsewhere presumably match on it, so keep the tags unchanged.
                        this.wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "xiapi_nv2");
                    }
                    else if (this.nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.8f)
                    {
                        // Reopens the latch once the clip is past the window, so the next swing or
                        // loop of kongzhongcaita can tick again.
                        this.chufa = false;
                    }
                }
                else if (this.nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao2)
                {
                    
                    // dimianshangti timing: pull before 0.2 s, one tick strictly between 0.2 and
                    // 0.4 s, latch cleared after 0.4 s. A clip time of exactly 0.2 matches none of
                    // the tests, so that step does nothing.
                    if (this.nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.2f)
                    {
                        // Same 20%-per-step pull as for kongzhongcaita when the step is 0.02 s.
                        this.nv2.position = Vector3.Lerp(this.nv2.position, this.nv2zhua_target.position, Time.deltaTime * 10f);
                        this.y = 0f;
                    }
                    else if (this.nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.2f && this.nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.4f && !this.chufa)
                    {
                        // The same latch serves both clips. Switching attacks while it is set
                        // therefore blocks the new clip's first tick until that clip passes its
                        // own clear threshold.
                        this.chufa = true;
                        mintime4 = 0.3f;
                        this.dajitexiao(this.texiao2, 0f, 0f, 88f, 2.5f);
                        // Same damage formula as the kongzhongcaita tick. Only the shake strength
                        // and the tag string differ.
                        life -= 20f;
                        if (zhuangtai.pingjia == 3)
                        {
                            life -= 1f;
                        }
                        else if (zhuangtai.pingjia == 4)
                        {
                            life -= 2f;
                        }
                        else if (zhuangtai.pingjia == 5)
                        {
                            life -= 4f;
                        }
                        else if (zhuangtai.pingjia == 6)
                        {
                            life -= 7f;
                        }
                        else if (zhuangtai.pingjia == 7)
                        {
                            life -= 10f;
                        }
                        life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                        if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                        {
                            life -= zhuangtai.buff_gongjiadd * 0.4f;
                        }
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = 2f;
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
                        // A smaller first Shake argument than the kongzhongcaita tick, 1.5 against
                        // 2.
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 6f);
                        this.wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "shangtiao_nv2");
                    }
                    else if (this.nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.4f)
                    {
                        // Cleared after 0.4 s, the end of this clip's window.
                        this.chufa = false;
                    }
                }
                else if (this.nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.zhongjie && this.nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 0.9f)
                {
                    // During zhongjie, nv2 keeps being pulled until 0.9 s into
                    // kongzhong_zhongjieji. No damage is dealt here; the toe contacts in
                    // OnTriggerEnter deal it.
                    this.nv2.position = Vector3.Lerp(this.nv2.position, this.nv2zhua_target.position, Time.deltaTime * 10f);
                    
                }
            }
        }
        // Flash fade. Contacts set the color to white, and each step lowers red, green and blue by
        // 5 × step until red is no longer above 0.5. With a 0.02 s step that is 0.1 per step, so
        // white fades to about half in five steps.
        if (this.bossshenti.GetComponent<Renderer>().material.color.r > 0.5f)
        {
            // A new white flash from a contact restarts the fade from full brightness.
            this.bossshenti.GetComponent<Renderer>().material.color -= new Color(Time.deltaTime * 5f, Time.deltaTime * 5f, Time.deltaTime * 5f, 1f);
        }
    }

    /// <summary>
    /// Once life is below zero and the siwang flag is set, the CharacterController is disabled
    /// every frame. The null check lets this run on objects that lack one.
    /// </summary>
    private void Update()
    {
        // Both conditions are needed. A negative life alone does not disable the controller until
        // a later contact sets siwang.
        if (Shaerdan_touHit.life < 0f && Shaerdan_touHit.siwang && base.gameObject.GetComponent<CharacterController>() != null)
        {
            base.gameObject.GetComponent<CharacterController>().enabled = false;
        }
    }

    /// <summary>
    /// Steps the stored reaction only while the boss animation component reports hit. If another
    /// script moves the boss out of hit, the reaction stops advancing but state keeps its value,
    /// and it resumes when hit is set again.
    /// </summary>
    private void AttackUpdate()
    {
        // Houzi* methods set this hit state together with state. Setting state directly without it
        // has no visible effect.
        if (this.boss.GetComponent<Shaerdan_touAnimation>().state == Shaerdan_touAnimation.Hero_State.hit)
        {
            // hit0 has no case, so an idle state passes through doing nothing.
            switch (this.state)
            {
                case Shaerdan_touHit.Hero_Hit.hit1:
                    this.hit1();
                    break;
                case Shaerdan_touHit.Hero_Hit.hit2:
                    this.hit2();
                    break;
                case Shaerdan_touHit.Hero_Hit.hit3:
                    this.hit3();
                    break;
                case Shaerdan_touHit.Hero_Hit.hit4:
                    this.hit4();
                    break;
                case Shaerdan_touHit.Hero_Hit.hitqing1:
                    this.hitqing1();
                    break;
                case Shaerdan_touHit.Hero_Hit.hitqing1_1:
                    this.hitqing1_1();
                    break;
                case Shaerdan_touHit.Hero_Hit.hitqing1_2:
                    this.hitqing1_2();
                    break;
                case Shaerdan_touHit.Hero_Hit.hitqing2:
                    this.hitqing2();
                    break;
                case Shaerdan_touHit.Hero_Hit.hitqing2_1:
                    this.hitqing2_1();
                    break;
                case Shaerdan_touHit.Hero_Hit.hitqing2_2:
                    this.hitqing2_2();
                    break;
                case Shaerdan_touHit.Hero_Hit.hitqing3:
                    this.hitqing3();
                    break;
                case Shaerdan_touHit.Hero_Hit.hitqing4:
                    this.hitqing4();
                    break;
                case Shaerdan_touHit.Hero_Hit.hitxuanyun:
                    this.xuanyun();
                    break;
                case Shaerdan_touHit.Hero_Hit.hitdazhao:
                    this.hitdazhao();
                    break;
                case Shaerdan_touHit.Hero_Hit.die:
                    this.die();
                    break;
            }
        }
    }

    /// <summary>
    /// Cross-fades into beiji01, nudges the boss backward during the first 0.3 s of clip time, and
    /// returns to idle at the end threshold. movez is a per-step amount: with a 0.02 s step it is
    /// -0.04 each step, so about 0.6 units over the 0.3 s push at speed 1.
    /// </summary>
    private void hit1()
    {
        Animation animation = this.boss.GetComponent<Animation>();
        // CrossFade is called every step. Once the clip is the fading target, repeated calls keep
        // the same target, so this does not restart the reaction.
        animation.CrossFade("beiji01", 0.2f);
        animation["beiji01"].speed = 1f;
        // Outside the window movez is written back to 0 every step, so the push stops as soon as
        // the window closes.
        if (animation["beiji01"].time > 0f && animation["beiji01"].time < 0.3f)
            this.boss.GetComponent<Shaerdan_touAnimation>().movez = -Time.deltaTime * 2f;
        else this.boss.GetComponent<Shaerdan_touAnimation>().movez = 0;
        // End test used by every reaction: leave once clip time passes length - 0.1 -
        // fps.ccyanchi. For a 1.2 s clip with ccyanchi 0 that is after 1.1 s; a larger ccyanchi
        // ends the reaction earlier.
        if (animation["beiji01"].time > animation["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            // state and the boss animation state are reset together. Resetting state alone would
            // leave the boss animation state at hit with nothing for AttackUpdate to play.
            this.state = Shaerdan_touHit.Hero_Hit.hit0;
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Plays beiji01 at dazhaosudu and zeroes both movey and movez, so the boss holds its place.
    /// Unlike hit1 it uses Play, with no 0.2 s blend.
    /// </summary>
    private void hitdazhao()
    {
        Animation animation = this.boss.GetComponent<Animation>();
        // Play is called every step while this reaction is active. The end test still works
        // because the clip's time keeps advancing between calls.
        animation.Play("beiji01");
        animation["beiji01"].speed = this.dazhaosudu;
        this.boss.GetComponent<Shaerdan_touAnimation>().movey = 0f;
        this.boss.GetComponent<Shaerdan_touAnimation>().movez = 0f;
        // Same end threshold as the other reactions, applied to beiji01 at dazhaosudu.
        if (animation["beiji01"].time > animation["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            // Clears the xuanyun timer on finish, so a following xuanyun reaction starts its 2 s
            // from zero.
            this.xuanyuntime = 0f;
            this.state = Shaerdan_touHit.Hero_Hit.hit0;
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Same shape as hit1 but on beiji02: a 0.3 s backward push at 2 units per second of step time,
    /// then idle.
    /// </summary>
    private void hit2()
    {
        Animation animation = this.boss.GetComponent<Animation>();
        animation.CrossFade("beiji02", 0.2f);
        animation["beiji02"].speed = 1f;
        // The window bounds are clip time, not real time; at speed 1 they coincide.
        if (animation["beiji02"].time > 0f && animation["beiji02"].time < 0.3f)
            this.boss.GetComponent<Shaerdan_touAnimation>().movez = -Time.deltaTime * 2f;
        else this.boss.GetComponent<Shaerdan_touAnimation>().movez = 0;
        if (animation["beiji02"].time > animation["beiji02"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Shaerdan_touHit.Hero_Hit.hit0;
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// beiji03 runs at 0.9 speed, so the clip takes about 11% longer in real time. The push window
    /// is a slightly longer 0.35 s of clip time.
    /// </summary>
    private void hit3()
    {
        Animation animation = this.boss.GetComponent<Animation>();
        animation.CrossFade("beiji03", 0.2f);
        // Since the end threshold is in clip time, the lower speed delays the return to idle by
        // the same 11%.
        animation["beiji03"].speed = 0.9f;
        if (animation["beiji03"].time > 0f && animation["beiji03"].time < 0.35f)
            this.boss.GetComponent<Shaerdan_touAnimation>().movez = -Time.deltaTime * 2f;
        else this.boss.GetComponent<Shaerdan_touAnimation>().movez = 0;
        if (animation["beiji03"].time > animation["beiji03"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Shaerdan_touHit.Hero_Hit.hit0;
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Two push phases on beiji04: 3 units per step-second until 0.4 s, none from 0.4 to 0.5 s,
    /// then 2 until 1.2 s. At the end it switches to die instead of idle and leaves the boss
    /// animation state at hit, so AttackUpdate keeps calling die.
    /// </summary>
    private void hit4()
    {
        Animation animation = this.boss.gameObject.GetComponent<Animation>();
        // Play rather than CrossFade, so there is no blend from the previous pose.
        animation.Play("beiji04");
        animation["beiji04"].speed = 0.9f;
        // The time > 0 test also applies to the first window. A clip time of exactly 0 leaves
        // movez at 0.
        if (animation["beiji04"].time > 0f && animation["beiji04"].time < 0.4f)
        {
            this.boss.GetComponent<Shaerdan_touAnimation>().movez = -Time.deltaTime * 3f;
        }
        else if (this.boss.gameObject.GetComponent<Animation>()["beiji04"].time > 0.5f && animation["beiji04"].time < 1.2f)
        {
            this.boss.GetComponent<Shaerdan_touAnimation>().movez = -Time.deltaTime * 2f;
        }
        else this.boss.GetComponent<Shaerdan_touAnimation>().movez = 0;
        // At 0.9 speed the threshold is reached about 11% later in real time than at speed 1.
        if (this.boss.GetComponent<Animation>()["beiji04"].time > this.boss.GetComponent<Animation>()["beiji04"].length - 0.1f - fps.ccyanchi)
        {
            // The boss animation state is deliberately not set to idle here. It must stay hit for
            // AttackUpdate to reach die.
            this.state = Shaerdan_touHit.Hero_Hit.die;
        }
    }

    /// <summary>
    /// Loops the xuanyun clip by rewinding it near its end and counts time separately. The reaction
    /// ends after 2 s in total: with a 0.02 s step, about 100 steps. While state is hitxuanyun, the
    /// guarded Houzi* methods refuse to change it.
    /// </summary>
    private void xuanyun()
    {
        Animation animation = this.boss.GetComponent<Animation>();
        // Cross-fading every step keeps xuanyun as the target even if something else starts
        // another clip on the boss.
        animation.CrossFade("xuanyun", 0.2f);
        animation["xuanyun"].speed = 0.8f;
        this.boss.GetComponent<Shaerdan_touAnimation>().movez = 0f;
        // This is the fixed step because the method runs from FixedUpdate, so the 2 s limit is
        // physics time and follows Time.timeScale.
        this.xuanyuntime += Time.deltaTime;
        // The timer is checked before the rewind, so the 2 s limit wins whatever the clip length
        // is.
        if (this.xuanyuntime > 2f)
        {
            this.zhongjipd = false;
            this.xuanyuntime = 0f;
            this.state = Shaerdan_touHit.Hero_Hit.hit0;
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.idle;
        }
        else if (animation["xuanyun"].time > animation["xuanyun"].length - 0.1f - fps.ccyanchi)
        {
            // Rewinding by hand, rather than relying on the clip's wrap mode, keeps the pose
            // cycling until the 2 s limit.
            animation["xuanyun"].time = 0f;
        }
    }

    /// <summary>
    /// Plays siwang at 0.8 speed with movement stopped. Once past the end threshold, the clip is
    /// pinned at length - 0.08 and slowed to 0.1.
    /// </summary>
    private void die()
    {
        this.boss.gameObject.GetComponent<Animation>().Play("siwang");
        this.boss.GetComponent<Animation>()["siwang"].speed = 0.8f;
        this.boss.GetComponent<Shaerdan_touAnimation>().movez = 0f;
        // Example: length 2 and ccyanchi 0 give a threshold of 1.9, and the clip is pinned at
        // 1.92. That is still past the threshold, so the pin and slow speed are reapplied on every
        // later step and the last pose holds.
        if (this.boss.GetComponent<Animation>()["siwang"].time > this.boss.GetComponent<Animation>()["siwang"].length - 0.1f - fps.ccyanchi)
        {
            // The pin must stay above the threshold. With ccyanchi at zero or more, length - 0.08
            // always is.
            this.boss.GetComponent<Animation>()["siwang"].time = this.boss.GetComponent<Animation>()["siwang"].length - 0.08f;
            this.boss.GetComponent<Animation>()["siwang"].speed = 0.1f;
        }
    }

    /// <summary>
    /// Short reaction on beiji01. For the first 0.3 s of clip time, zhuan is called every step
    /// alongside a backward push of 1 per step-second, and the boss returns to idle at the end
    /// threshold.
    /// </summary>
    private void hitqing1()
    {
        Animation animation = this.boss.GetComponent<Animation>();
        animation.Play("beiji01");
        animation["beiji01"].speed = 1f;
        // There is no time > 0 test here, so the push and the zhuan call also run on the very
        // first step.
        if (animation["beiji01"].time < 0.3f)
        {
            // zhuan is called on every step of the window, not once. Its per-call effect is
            // defined in Shaerdan_touAnimation.
            this.boss.GetComponent<Shaerdan_touAnimation>().zhuan();
            this.boss.GetComponent<Shaerdan_touAnimation>().movez = -Time.deltaTime * 1f;
        }
        else this.boss.GetComponent<Shaerdan_touAnimation>().movez = 0;
        if (this.boss.GetComponent<Animation>()["beiji01"].time > this.boss.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Shaerdan_touHit.Hero_Hit.hit0;
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Stationary reaction on beiji05 with movement zeroed. It returns to idle at the end
    /// threshold. qingshouji never picks it; only a direct Houzihitqing1_1 call reaches it.
    /// </summary>
    private void hitqing1_1()
    {
        Animation component = this.boss.GetComponent<Animation>();
        component.Play("beiji05");
        component["beiji05"].speed = 1f;
        this.boss.GetComponent<Shaerdan_touAnimation>().movez = 0f;
        if (component["beiji05"].time > component["beiji05"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Shaerdan_touHit.Hero_Hit.hit0;
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Stationary reaction on beiji06, reached only through Houzihitqing1_2. It ends at the same
    /// threshold.
    /// </summary>
    private void hitqing1_2()
    {
        Animation animation = this.boss.GetComponent<Animation>();
        animation.Play("beiji06");
        animation["beiji06"].speed = 1f;
        this.boss.GetComponent<Shaerdan_touAnimation>().movez = 0f;
        if (animation["beiji06"].time > animation["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Shaerdan_touHit.Hero_Hit.hit0;
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Mirror of hitqing1 on beiji02: zhuan plus a backward push of 1 per step-second for the first
    /// 0.3 s. qingshouji chooses it on a roll of 0 to 2.
    /// </summary>
    private void hitqing2()
    {
        Animation animation = this.boss.GetComponent<Animation>();
        animation.Play("beiji02");
        animation["beiji02"].speed = 1f;
        if (animation["beiji02"].time < 0.3f)
        {
            this.boss.GetComponent<Shaerdan_touAnimation>().zhuan();
            this.boss.GetComponent<Shaerdan_touAnimation>().movez = -Time.deltaTime * 1f;
        }
        else this.boss.GetComponent<Shaerdan_touAnimation>().movez = 0;
        if (animation["beiji02"].time > animation["beiji02"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Shaerdan_touHit.Hero_Hit.hit0;
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Stationary reaction on beiji07, reached only through Houzihitqing2_1.
    /// </summary>
    private void hitqing2_1()
    {
        Animation animation = this.boss.GetComponent<Animation>();
        animation.Play("beiji07");
        animation["beiji07"].speed = 1f;
        this.boss.GetComponent<Shaerdan_touAnimation>().movez = 0f;
        if (animation["beiji07"].time > animation["beiji07"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Shaerdan_touHit.Hero_Hit.hit0;
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Stationary reaction on beiji08, reached only through Houzihitqing2_2.
    /// </summary>
    private void hitqing2_2()
    {
        Animation animation = this.boss.GetComponent<Animation>();
        animation.Play("beiji08");
        animation["beiji08"].speed = 1f;
        this.boss.GetComponent<Shaerdan_touAnimation>().movez = 0f;
        if (animation["beiji08"].time > animation["beiji08"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Shaerdan_touHit.Hero_Hit.hit0;
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// beiji03 at full speed with a 0.3 s push of 1 per step-second and no zhuan call. qingshouji
    /// chooses it on a roll of 6 to 9.
    /// </summary>
    private void hitqing3()
    {
        Animation animation = this.boss.GetComponent<Animation>();
        animation.Play("beiji03");
        animation["beiji03"].speed = 1f;
        if (animation["beiji03"].time > 0f && animation["beiji03"].time < 0.3f)
            this.boss.GetComponent<Shaerdan_touAnimation>().movez = -Time.deltaTime * 1f;
        else this.boss.GetComponent<Shaerdan_touAnimation>().movez = 0;
        if (animation["beiji03"].time > animation["beiji03"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Shaerdan_touHit.Hero_Hit.hit0;
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// beiji04 at full speed with a 0.3 s push. Unlike hit4 it returns to idle rather than moving
    /// on to die.
    /// </summary>
    private void hitqing4()
    {
        Animation animation = this.boss.GetComponent<Animation>();
        animation.Play("beiji04");
        animation["beiji04"].speed = 1f;
        if (animation["beiji04"].time > 0f && animation["beiji04"].time < 0.3f)
            this.boss.GetComponent<Shaerdan_touAnimation>().movez = -Time.deltaTime * 1f;
        else this.boss.GetComponent<Shaerdan_touAnimation>().movez = 0;
        if (animation["beiji04"].time > animation["beiji04"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Shaerdan_touHit.Hero_Hit.hit0;
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Entry point for hit1. It is ignored once life is below zero and the siwang flag is set, and
    /// while state is hitxuanyun, so an xuanyun reaction can't be cut short. Otherwise it sets the
    /// boss animation state to hit, which AttackUpdate needs before it plays anything.
    /// </summary>
    public void Houzihit1()
    {
        // Both conditions must hold. A negative life with siwang still false lets the request
        // through.
        if (Shaerdan_touHit.life < 0f && Shaerdan_touHit.siwang)
        {
            return;
        }
        // A request refused here leaves both state and the boss animation state unchanged.
        if (this.state != Shaerdan_touHit.Hero_Hit.hitxuanyun)
        {
            // The boss animation state is set before state, and both are needed for AttackUpdate
            // to dispatch.
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.hit;
            this.state = Shaerdan_touHit.Hero_Hit.hit1;
        }
    }

    /// <summary>
    /// Same guards as Houzihit1, selecting hit2. The dazhao1_4 branch of wuqi_nan2 chooses between
    /// these two on a 50/50 roll.
    /// </summary>
    public void Houzihit2()
    {
        if (Shaerdan_touHit.life < 0f && Shaerdan_touHit.siwang)
        {
            return;
        }
        if (this.state != Shaerdan_touHit.Hero_Hit.hitxuanyun)
        {
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.hit;
            this.state = Shaerdan_touHit.Hero_Hit.hit2;
        }
    }

    /// <summary>
    /// Same guards as Houzihit1, selecting hit3.
    /// </summary>
    public void Houzihit3()
    {
        if (Shaerdan_touHit.life < 0f && Shaerdan_touHit.siwang)
        {
            return;
        }
        if (this.state != Shaerdan_touHit.Hero_Hit.hitxuanyun)
        {
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.hit;
            this.state = Shaerdan_touHit.Hero_Hit.hit3;
        }
    }

    /// <summary>
    /// Has no guard on life, siwang or xuanyun. It overrides an xuanyun reaction, and since hit4
    /// ends in die, it is the route into the die state.
    /// </summary>
    public void Houzihit4()
    {
        
            // Called after death, it would still restart the hit4 sequence from whatever state is
            // current.
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.hit;
            this.state = Shaerdan_touHit.Hero_Hit.hit4;
        
    }

    /// <summary>
    /// Unguarded like Houzihit4. It cancels an xuanyun reaction, and hitdazhao clears xuanyuntime
    /// when it finishes.
    /// </summary>
    public void Houzihitdazhao()
    {
        
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.hit;
            this.state = Shaerdan_touHit.Hero_Hit.hitdazhao;
        
    }

    /// <summary>
    /// Starts or refreshes the xuanyun reaction, with no guard on life or siwang.
    /// </summary>
    public void Houzixuanyun()
    {
        
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.hit;
            // When already in xuanyun, the clip is rewound. xuanyuntime is not reset here, so a
            // refresh does not by itself lengthen the 2 s total.
            if (this.state == Shaerdan_touHit.Hero_Hit.hitxuanyun)
            {
                this.boss.GetComponent<Animation>()["xuanyun"].time = 0f;
            }
            this.state = Shaerdan_touHit.Hero_Hit.hitxuanyun;
        
    }

    /// <summary>
    /// Guarded entry for hitqing1. qingshouji's rolls of 3 to 5 land here.
    /// </summary>
    public void Houzihitqing1()
    {
        if (Shaerdan_touHit.life < 0f && Shaerdan_touHit.siwang)
        {
            return;
        }
        if (this.state != Shaerdan_touHit.Hero_Hit.hitxuanyun)
        {
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.hit;
            this.state = Shaerdan_touHit.Hero_Hit.hitqing1;
        }
    }

    /// <summary>
    /// Guarded entry for hitqing1_1. This file only calls it from outside qingshouji, through its
    /// public visibility.
    /// </summary>
    public void Houzihitqing1_1()
    {
        if (Shaerdan_touHit.life < 0f && Shaerdan_touHit.siwang)
        {
            return;
        }
        if (this.state != Shaerdan_touHit.Hero_Hit.hitxuanyun)
        {
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.hit;
            this.state = Shaerdan_touHit.Hero_Hit.hitqing1_1;
        }
    }

    /// <summary>
    /// Guarded entry for hitqing1_2. The guards are the same as for Houzihit1.
    /// </summary>
    public void Houzihitqing1_2()
    {
        if (Shaerdan_touHit.life < 0f && Shaerdan_touHit.siwang)
        {
            return;
        }
        if (this.state != Shaerdan_touHit.Hero_Hit.hitxuanyun)
        {
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.hit;
            this.state = Shaerdan_touHit.Hero_Hit.hitqing1_2;
        }
    }

    /// <summary>
    /// Guarded entry for hitqing2. qingshouji's rolls of 0 to 2 land here.
    /// </summary>
    public void Houzihitqing2()
    {
        if (Shaerdan_touHit.life < 0f && Shaerdan_touHit.siwang)
        {
            return;
        }
        if (this.state != Shaerdan_touHit.Hero_Hit.hitxuanyun)
        {
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.hit;
            this.state = Shaerdan_touHit.Hero_Hit.hitqing2;
        }
    }

    /// <summary>
    /// Guarded entry for hitqing2_1. The guards are the same as for Houzihit1.
    /// </summary>
    public void Houzihitqing2_1()
    {
        if (Shaerdan_touHit.life < 0f && Shaerdan_touHit.siwang)
        {
            return;
        }
        if (this.state != Shaerdan_touHit.Hero_Hit.hitxuanyun)
        {
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.hit;
            this.state = Shaerdan_touHit.Hero_Hit.hitqing2_1;
        }
    }

    /// <summary>
    /// Guarded entry for hitqing2_2. The guards are the same as for Houzihit1.
    /// </summary>
    public void Houzihitqing2_2()
    {
        if (Shaerdan_touHit.life < 0f && Shaerdan_touHit.siwang)
        {
            return;
        }
        if (this.state != Shaerdan_touHit.Hero_Hit.hitxuanyun)
        {
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.hit;
            this.state = Shaerdan_touHit.Hero_Hit.hitqing2_2;
        }
    }

    /// <summary>
    /// Guarded entry for hitqing3. qingshouji's rolls of 6 to 9 land here.
    /// </summary>
    public void Houzihitqing3()
    {
        if (Shaerdan_touHit.life < 0f && Shaerdan_touHit.siwang)
        {
            return;
        }
        if (this.state != Shaerdan_touHit.Hero_Hit.hitxuanyun)
        {
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.hit;
            this.state = Shaerdan_touHit.Hero_Hit.hitqing3;
        }
    }

    /// <summary>
    /// Guarded entry for hitqing4. qingshouji does not choose it.
    /// </summary>
    public void Houzihitqing4()
    {
        if (Shaerdan_touHit.life < 0f && Shaerdan_touHit.siwang)
        {
            return;
        }
        if (this.state != Shaerdan_touHit.Hero_Hit.hitxuanyun)
        {
            this.boss.GetComponent<Shaerdan_touAnimation>().state = Shaerdan_touAnimation.Hero_State.hit;
            this.state = Shaerdan_touHit.Hero_Hit.hitqing4;
        }
    }

    /// <summary>
    /// Picks a random short reaction, and does nothing while the boss animation state is attack, so
    /// an attack in progress is not interrupted. The chosen Houzi* method still refuses during
    /// xuanyun or once the siwang flag is set.
    /// </summary>
    private void qingshouji()
    {
        // Only attack is excluded. A call during idle, hit or any other state goes ahead and
        // replaces the current reaction.
        if (this.boss.GetComponent<Shaerdan_touAnimation>().state != Shaerdan_touAnimation.Hero_State.attack)
        {
            // Random.Range(0, 10) is the int overload, so the roll is 0 to 9, converted to float.
            // 0–2 gives hitqing2 (30%), 3–5 gives hitqing1 (30%) and 6–9 gives hitqing3 (40%).
            float num = UnityEngine.Random.Range(0, 10);
            if (num < 3f)
            {
                this.Houzihitqing2();
            }
            else if (num < 6f)
            {
                this.Houzihitqing1();
            }
            else
            {
                this.Houzihitqing3();
            }
        }
    }

    private void zhongshouji()
    {
    }

    /// <summary>
    /// Dispatches on the exact name of the entering object. Instantiated prefabs match only with
    /// Unity's "(Clone)" suffix, and renaming a prefab or bone disables its branch without any
    /// error. Five independent tests cover wuqi_nan1, jianqi1, wuqi_nan2, the nv1 projectiles, and
    /// the nv2 objects including the toe bones. Each test checks its own gate.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        // wuqi_nan1 contact, gated by tmpd. The body handles the siwang rule first, then damage
        // and the reaction, then the shared gate reset. The branch chosen by nan1's
        // PersonAttack_nan1 state then sets the final gate length and the effects.
        if (other.gameObject.name == "wuqi_nan1" && Shaerdan_touHit.tmpd && !Shaerdan_touHit.siwang)
        {
            // siwang rule used by nearly every branch: the first gated contact after life has
            // dropped below zero sets siwang and returns, with no damage and no gate reset.
            // Example: life 3 and a 16-point contact leave life at -13 with siwang still false;
            // the next qualifying contact sets the flag.
            if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
            {
                Shaerdan_touHit.siwang = true;
                return;
            }
            // The damage and reaction path below runs only while caozuo_nan1 is enabled. Otherwise
            // the contact costs a flat 1 with no reaction, flash or sound, but the attack branches
            // further down still spawn their unconditional effects and set their gate.
            if (this.nan1.GetComponent<caozuo_nan1>().enabled)
            {
                // Here qingshouji is called on every accepted contact, unlike most other branches,
                // which call it only while shouji is false.
                this.qingshouji();
                this.xuanyuntime = 0f;
                Shaerdan_touHit.shouji = true;
                this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);

                // Adds 0.5 to BleedBehavior.BloodAmount only when it is under 0.2 and a 0–9 roll
                // is 6 or more, a 40% chance. From 0.1 that gives 0.6.
                if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                // minBloodAmount is forced to 0 on every enabled contact, whether or not the roll
                // above added anything.
                BleedBehavior.minBloodAmount = 0f;
                // Damage is 5 base plus the pingjia step (3→1, 4→2, 5→4, 6→7, 7→10), plus 0.2 ×
                // gongjiadd_nan1, plus 0.25 × buff_gongjiadd while a nan1 buff time is positive.
                // Example: pingjia 5, gongjiadd_nan1 10 and buff_gongjiadd 20 with a buff give 5 +
                // 4 + 2 + 5 = 16.
                Shaerdan_touHit.life -= 5f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 10f;
                }
                // This is a linear bonus: each point of gongjiadd_nan1 removes 0.2 life per
                // accepted contact.
                life -= zhuangtai.gongjiadd_nan1 * 0.2f;
                // The 0.25 factor here is smaller than the 0.4 used by the nv1 and nv2 formulas.
                if (zhuangtai.buff_gongjitime_nan1 > 0f || zhuangtai.buff_wuditime_nan1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.25f;
                }
                // The effect spawns on rolls 0 to 7 of 0 to 9, an 80% chance.
                if (UnityEngine.Random.Range(0, 10) < 8)
                {
                    this.dajitexiao(this.xueji4, -180f, 0f, 0f, 1.5f);
                }
                // The sound call sits inside the enabled branch, so contacts while caozuo_nan1 is
                // disabled are silent here.
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                // Flat cost with caozuo_nan1 disabled. The formula and pingjia steps do not apply.
                Shaerdan_touHit.life -= 1f;
            }
            // The gate reset comes before the attack branches, and every attack branch below sets
            // mintime again. The 0.1 here stands only when no branch matches. Because tm grows at
            // half rate, 0.1 means about 0.2 s before the next wuqi_nan1 contact counts.
            Shaerdan_touHit.tmpd = false;
            Shaerdan_touHit.tm = 0f;
            PersonAttack_nan1.dazhong = true;
            Shaerdan_touHit.mintime = 0.1f;
            // nuqi_nan1 gains 1 on every accepted contact, whether or not the enabled path ran.
            // Some attacks add more below, and dazhao1_1 sets it back to 0.
            zhuangtai.nuqi_nan1 += 1f;
            // The chain tests PersonAttack_nan1.state first and falls back to PersonAnimation_nan1
            // only at the xiapiluodi test. That test sits mid-chain, so when it holds it takes
            // precedence over dazhao1_1 and dmyuancheng_yuandi.
            if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack1)
            {
                // attack1 keeps the 0.1 gate, about 0.2 s at half rate. The enabled path spawns
                // the xueji pair and calls chuxue together on a 50% roll, then calls
                // addpingjia_nan1 with 1.
                Shaerdan_touHit.mintime = 0.1f;
                this.z = 1.5f;
                this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack2)
            {
                // attack2 matches attack1 except for the effect angles and the absence of the
                // chuxue call in its 50% roll.
                Shaerdan_touHit.mintime = 0.1f;
                this.z = 2.5f;
                this.dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack3)
            {
                // attack3 doubles the gate to 0.2, about 0.4 s at half rate. The enabled path adds
                // the MouseLookcc flag with layuanfx 1 and a Shake of 2 and 7.
                Shaerdan_touHit.mintime = 0.2f;
                this.z = 10f;
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack4)
            {
                // attack4 splits by the clip time of putonggongji4 on nan1 into four windows:
                // 0.2–0.4, 0.5–0.7, 0.8–1.0 and 1.6–1.9 s. Contacts outside them keep only the
                // shared handling above with mintime 0.1. Only the last window raises the gate, to
                // 0.15, about 0.3 s.
                Shaerdan_touHit.mintime = 0.1f;
                // The first and third windows spawn both xueji effects with no roll. The second
                // and fourth use a 50% roll.
                if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 0.2f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 0.4f)
                {
                    this.z = 0.01f;
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        this.dajitexiao(this.texiao1, 0f, 0f, 25f, 1.5f);
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                    }
                }
                else if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 0.5f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 0.7f)
                {
                    this.z = 0.01f;
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        this.dajitexiao(this.texiao1, 0f, 0f, -15f, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                            this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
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
                        lianjicc.lianjidjs = 1f;
                        this.dajitexiao(this.texiao1, 0f, 0f, 25f, 1.5f);
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                    }
                }
                else if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 1.6f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 1.9f)
                {
                    // The last window is the only one with a camera shake, and on its 50% roll
                    // also a timeScale of 0.8.
                    Shaerdan_touHit.mintime = 0.15f;
                    this.z = 18f;
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 6f);
                        this.dajitexiao(this.texiao1, 0f, 0f, -35f, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                            this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                            this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                            // Slowdown happens only on the same 50% roll that spawns the xueji
                            // effects.
                            Time.timeScale = 0.8f;
                        }
                        this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                    }
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack5)
            {
                // attack5 uses a 0.2 gate. The enabled path always spawns the xueji pair, drops
                // timeScale to 0.6 and adds 8 nuqi_nan1 on top of the shared 1, so 9 in total.
                Shaerdan_touHit.mintime = 0.2f;
                this.z = 6f;
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -2f;
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    // Time.timeScale is global, so this slows every time-scaled system, including
                    // the cooldown timers in FixedUpdate, until something sets it again.
                    Time.timeScale = 0.6f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 7f);
                    zhuangtai.nuqi_nan1 += 8f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "putonggongji5_nan1");
                    if (UnityEngine.Random.Range(0, 10) > 8)
                    {
                        this.z = 2f;
                    }
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali2)
            {
                // dmhuali2 uses a 0.1 gate. Inside 1.55–1.8 s of dimianhuali2 on nan1, the enabled
                // path also shakes the camera and drops timeScale to 0.3.
                this.z = 3.5f;
                this.y = 0.5f;
                int num = UnityEngine.Random.Range(0, 3);
                Shaerdan_touHit.mintime = 0.1f;
                // The window bounds are strict, so clip times of exactly 1.55 or 1.8 fall outside
                // it.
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
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    // layuanfx follows clip time: 1.0 s gives 2 and 1.7 s gives 3.4.
                    MouseLookcc.layuanfx = this.nan1.GetComponent<Animation>()["dimianhuali2"].time * 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1)
            {
                // zhongjie1 is handled like dmhuali2 but on zhongjieji_KongZhong_1, with its
                // window at 0.25–0.5 s. The enabled path also takes an extra 5 life on top of the
                // formula above.
                this.z = 3.5f;
                this.y = 0.5f;
                int num = UnityEngine.Random.Range(0, 3);
                Shaerdan_touHit.mintime = 0.1f;
                // Inside the window the CharacterController radius is changed whether or not
                // caozuo_nan1 is enabled.
                if (this.nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.25f && this.nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.5f)
                {
                    this.z = 0f;
                    this.y = 0.01f;
                    // GetComponent is dereferenced directly here, so this object must carry a
                    // CharacterController or the callback throws. The radius is not restored
                    // anywhere in this file.
                    base.GetComponent<CharacterController>().radius = 0.00011f;
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                    }
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = this.nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time * 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
                    // This extra 5 comes on top of the 5-based formula, so a zhongjie1 contact
                    // with pingjia 3 and no bonuses costs 5 + 1 + 5 = 11.
                    life -= 5f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali1)
            {
                // dmhuali1 uses a 0.1 gate and spawns texiao1 at posy 2.5 on every contact.
                // layuanfx is the negative clip time of dimianhualijineng1, so 0.5 s gives -0.5.
                // There is no addpingjia_nan1 call.
                this.z = -0.1f;
                Shaerdan_touHit.mintime = 0.1f;
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 2.5f);
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    // The clip is read from nan1's own Animation, so nan1 must contain
                    // dimianhualijineng1.
                    MouseLookcc.layuanfx = -this.nan1.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                }
            }
            
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishou1_2)
            {
                // qishou1_2 uses a 0.3 gate, about 0.6 s at half rate, and on the enabled path
                // sets timeScale to 0.8.
                this.y = 0f;
                this.z = 3.5f;
                Shaerdan_touHit.mintime = 0.3f;
                // Random.Range(1, 350) is the int overload, so the angle is 1 to 349 degrees.
                this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(1, 350), 1.5f);
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
                    Time.timeScale = 0.8f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "qishou_nan1");
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji)
            {
                // dmzhongji uses a 0.3 gate. Its enabled path always spawns the xueji pair, calls
                // chuxue and shakes the camera, with no roll. It makes no addpingjia_nan1 call.
                Shaerdan_touHit.mintime = 0.3f;   
                this.y = 1f;
                this.z = 0.5f;
                this.dajitexiao(this.texiao1, 0f, 0f, -95f, 1.5f);
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3)
            {
                // dmzhongji3 has the longest nan1 gate, 0.6, about 1.2 s at half rate. The enabled
                // path adds 9 nuqi_nan1 and shakes hardest, with 4 and 9.
                Shaerdan_touHit.mintime = 0.6f;
                this.z = 8f;
                this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1.5f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
                    zhuangtai.nuqi_nan1 += 9f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "zhongji_nan1");
                    // Rolls 6 to 9 of 0 to 9, a 40% chance.
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        this.z = 2f;
                    }
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongshangtiao)
            {
                // kongshangtiao uses a 0.3 gate. Its effects are spawned 4.5 above the origin
                // (posy 5.5 minus 1), and the enabled path adds 2 nuqi_nan1 and a timeScale of
                // 0.8.
                this.y = 1.5f;
                this.z = 1.5f;
                Shaerdan_touHit.mintime = 0.3f;
                // This spawn does not depend on caozuo_nan1; only the xueji pair below does.
                this.dajitexiao(this.texiao1, 0f, 0f, 88f, 5.5f);
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 5.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 5.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 5f);
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nan1 += 2f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(2f, "shangtiaokong_nan1");
                }
            }

            
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack1)
            {
                // kongattack1 uses a 0.2 gate, about 0.4 s. All of its effects and the
                // addpingjia_nan1 call sit inside the enabled path.
                Shaerdan_touHit.mintime = 0.2f;
                this.z = 1f;
                this.y = -2f;
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack2)
            {
                // kongattack2 uses a 0.1 gate, about 0.2 s, otherwise matching kongattack1 with
                // different angles.
                Shaerdan_touHit.mintime = 0.1f;
                this.z = 0.5f;
                this.y = 0f;
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.texiao1, 0f, 0f, -20f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack3)
            {
                // kongattack3 uses a 0.3 gate, about 0.6 s, otherwise matching kongattack1 with
                // different angles.
                Shaerdan_touHit.mintime = 0.3f;
                this.z = 0.5f;
                this.y = 0.5f;
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.texiao1, 0f, 0f, 35f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali2)
            {
                // konghuali2 uses a 0.1 gate. Inside 1.65–1.85 s of kongzhonghuali2 on nan1, the
                // enabled path shakes the camera and drops timeScale to 0.3.
                this.z = 3f;
                this.y = 0.5f;
                int num = UnityEngine.Random.Range(0, 3);
                Shaerdan_touHit.mintime = 0.1f;
                // The bounds are strict; exactly 1.65 or 1.85 falls outside the window.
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
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = this.nan1.GetComponent<Animation>()["kongzhonghuali2"].time * 2f;
                    this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2kong_nan1");
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1)
            {
                // konghuali1 splits by kongzhonghuali_1 clip time. Inside 0.2–0.6 s the enabled
                // path spawns fixed-angle effects with no roll. Outside that window it spawns
                // effects at one random angle, adds the MouseLookcc values and a Shake, and calls
                // addpingjia_nan1.
                this.z = 0f;
                this.y = 0f;
                int num = UnityEngine.Random.Range(0, 3);
                int num2 = UnityEngine.Random.Range(0, 350);
                // Both sides set mintime to 0.1, so the window changes only the effects, not the
                // gate.
                if (this.nan1.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && this.nan1.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
                {
                    Shaerdan_touHit.mintime = 0.1f;
                    this.y = -8f;
                    this.z = 3f;
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                }
                else
                {
                    Shaerdan_touHit.mintime = 0.1f;
                    this.y = 2f;
                    this.z = 0f;
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -this.nan1.GetComponent<Animation>()["kongzhonghuali_1"].time;
                        // num2 is drawn once per contact from 0 to 349, so texiao1 and both xueji
                        // effects share one angle.
                        this.dajitexiao(this.texiao1, 0f, 0f, num2, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            this.dajitexiao(this.xueji1, 0f, num2, -5f, 1.5f);
                            this.dajitexiao(this.xueji2, 0f, num2, 0f, 1.5f);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
                        this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "hualikong_nan1");
                    }
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1_2)
            {
                // konghuali1_2 uses a 0.3 gate. The enabled path drops timeScale to 0.4 and always
                // spawns texiao1 and the xueji pair, with no addpingjia_nan1 call.
                this.y = 0.3f;
                this.z = 0f;
                Shaerdan_touHit.mintime = 0.3f;
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    Time.timeScale = 0.4f;
                    this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                    this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2)
            {
                // kongxiapi_2 uses a 0.3 gate. The enabled path sets timeScale to 0.5 and calls
                // addpingjia_nan1 with 3. Its last roll passes only on 9, a 10% case.
                Shaerdan_touHit.tmpd = false;
                Shaerdan_touHit.tm = 0f;
                PersonAttack_nan1.dazhong = true;
                Shaerdan_touHit.mintime = 0.3f;
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1f;
                    Time.timeScale = 0.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
                    if (UnityEngine.Random.Range(0, 10) > 8)
                    {
                        this.z = 2f;
                    }
                }
            }
            else if (this.nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
            {
                // This test reads nan1's animation state rather than its attack state. It
                // otherwise matches kongxiapi_2 without the timeScale change.
                Shaerdan_touHit.tmpd = false;
                Shaerdan_touHit.tm = 0f;
                PersonAttack_nan1.dazhong = true;
                Shaerdan_touHit.mintime = 0.3f;
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
                    if (UnityEngine.Random.Range(0, 10) > 8)
                    {
                        this.z = 2f;
                    }
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
            {
                // Every accepted contact during dazhao1_1 sets nuqi_nan1 to 0, which cancels the
                // +1 above. It uses a 0.15 gate, about 0.3 s at half rate, and always costs 2
                // extra life, even with caozuo_nan1 disabled.
                zhuangtai.nuqi_nan1 = 0f;
                Shaerdan_touHit.mintime = 0.15f;
                this.z = 0f;
                // dazhao3 clip time picks the camera response. Before 1 s there is none. In
                // 1.25–1.5 s: MouseLookcc with layuanfx 2, a Shake and timeScale 0.4. In 1.6–6 s:
                // a Shake, with timeScale 0.3 during 3.3–3.8 s and 4.9–5.2 s. In 6.4–6.8 s: a
                // strong Shake and timeScale 0.3.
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
                    MouseLookcc.layuanfx = 2f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
                }
                else if (this.nan1.GetComponent<Animation>()["dazhao3"].time > 1.6f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 6f)
                {
                    
                    this.z = 0.5f;
                    this.y = -0.2f;
                    MouseLookcc.layuan = true;
                    // layuanfx is minus a tenth of clip time, so 4 s gives -0.4.
                    MouseLookcc.layuanfx = -this.nan1.GetComponent<Animation>()["dazhao3"].time * 0.1f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 5f);
                    // && binds tighter than ||, so this reads as two separate ranges, 3.3–3.8 s or
                    // 4.9–5.2 s.
                    if (this.nan1.GetComponent<Animation>()["dazhao3"].time > 3.3f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 3.8f || this.nan1.GetComponent<Animation>()["dazhao3"].time > 4.9f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 5.2f)
                    {
                        Time.timeScale = 0.3f;
                    }
                }
                else if (this.nan1.GetComponent<Animation>()["dazhao3"].time > 6.4f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 6.8f)
                {
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 8f);
                    Time.timeScale = 0.3f;
                }
                // Random.Range(0, 180) is the int overload, giving 0 to 179 degrees.
                this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 180), 1.5f);
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "dazhao_nan1");
                }
                // This extra 2 is outside the caozuo_nan1 check, so it applies on every accepted
                // dazhao1_1 contact on top of the formula or the flat 1.
                life -= 2f;
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi)
            {
                // dmyuancheng_yuandi uses a 0.1 gate and spawns texiao1 on every contact. The
                // enabled path sets layuanfx to -1.5 and spawns the xueji pair with chuxue on a
                // 50% roll, with no addpingjia_nan1 call.
                Shaerdan_touHit.mintime = 0.1f;
                this.z = -Vector3.Distance(this.nan1.transform.position, base.gameObject.transform.position) * 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1.5f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                }
            }
        }

        // jianqi1 shares nan1's tm gate and the siwang rule. Either way the contact then sets
        // mintime to 0.3, about 0.6 s at half rate, before the next jianqi1 or wuqi_nan1 contact
        // counts.
        if (other.gameObject.name == "jianqi1" && Shaerdan_touHit.tmpd && !Shaerdan_touHit.siwang)
        {
            if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
            {
                Shaerdan_touHit.siwang = true;
                return;
            }
            // The enabled path calls qingshouji only while shouji is false, flashes the body, sets
            // MouseLookcc, shakes the camera and takes 1 life. With caozuo_nan1 disabled it takes
            // the same 1 life without any effects.
            if (this.nan1.GetComponent<caozuo_nan1>().enabled)
            {
                // In this file shouji is only ever set to true, so after the first such contact
                // these guarded branches stop requesting reactions.
                if (!Shaerdan_touHit.shouji)
                {
                    this.qingshouji();
                    this.xuanyuntime = 0f;
                }
                Shaerdan_touHit.shouji = true;

                this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 1.5f;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 8f);
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 3.5f);
                // Rolls 5 to 9, a 50% chance, with the effects spawned 2.5 above the origin.
                if (UnityEngine.Random.Range(0, 10) > 4)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 3.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 3.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
                Shaerdan_touHit.life -= 1f;
                zhuangtai.nuqi_nan1 += 1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "yuancheng_nan1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                Shaerdan_touHit.life -= 1f;
            }
            // jianqi1 resets the same tm gate as wuqi_nan1, so a jianqi1 contact also delays the
            // next wuqi_nan1 contact.
            Shaerdan_touHit.tmpd = false;
            Shaerdan_touHit.tm = 0f;
            PersonAttack_nan1.dazhong = true;
            Shaerdan_touHit.mintime = 0.3f;
            this.y = 0.5f;
            this.z = 1f;
        }
        // wuqi_nan2 contact on the tm2 gate, which grows at full rate, so the mintime2 values
        // below are close to real seconds of physics time. The structure matches the wuqi_nan1
        // branch, with one and a half times its bonuses.
        if (other.gameObject.name == "wuqi_nan2" && Shaerdan_touHit.tmpd2 && !Shaerdan_touHit.siwang)
        {
            if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
            {
                Shaerdan_touHit.siwang = true;
                return;
            }
            // On the enabled path qingshouji runs only while shouji is false. With caozuo_nan2
            // disabled the contact costs a flat 1.
            if (this.nan2.GetComponent<caozuo_nan2>().enabled)
            {
                if (!Shaerdan_touHit.shouji)
                {
                    this.qingshouji();
                    this.xuanyuntime = 0f;
                }
                Shaerdan_touHit.shouji = true;
                this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);

                if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                BleedBehavior.minBloodAmount = 0f;
                // Damage is 10 base plus a pingjia step (3→1.5, 4→3, 5→6, 6→10.5, 7→15.000001),
                // plus 0.3 × gongjiadd_nan2, plus 0.6 × buff_gongjiadd under an nan2 buff.
                // Example: pingjia 4 and gongjiadd_nan2 10 with no buff give 10 + 3 + 3 = 16.
                Shaerdan_touHit.life -= 10f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 3f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 6f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 10.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 15.000001f;
                }
                // Each point of gongjiadd_nan2 costs 0.3 life per accepted contact, half again the
                // wuqi_nan1 rate.
                life -= zhuangtai.gongjiadd_nan2 * 0.3f;
                if (zhuangtai.buff_gongjitime_nan2 > 0f || zhuangtai.buff_wuditime_nan2 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.6f;
                }
                if (UnityEngine.Random.Range(0, 10) < 8)
                {
                    this.dajitexiao(this.xueji4, -180f, 0f, 0f, 1.5f);
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                Shaerdan_touHit.life -= 1f;
            }
            // Shared reset before the attack branches. 0.2 stands when none of them matches, and
            // nuqi_nan2 gains 1.5 on every accepted contact.
            Shaerdan_touHit.tmpd2 = false;
            Shaerdan_touHit.tm2 = 0f;
            PersonAttack_nan2.dazhong = true;
            Shaerdan_touHit.mintime2 = 0.2f;
            zhuangtai.nuqi_nan2 += 1.5f;
            // attack1 uses a 0.3 gate. Its enabled path matches the wuqi_nan1 attack1 path,
            // including chuxue on the 50% roll.
            if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack1)
            {
                
                Shaerdan_touHit.mintime2 = 0.3f;
                this.z = 5.5f;
                this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji1_nan2");
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack2)
            {
                // attack2 uses a 0.2 gate and adds a light Shake of 1.5 and 3 on the enabled path.
                Shaerdan_touHit.mintime2 = 0.2f;
                this.z = 5.5f;
                this.dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji2_nan2");
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack3)
            {
                // attack3 uses a 0.3 gate. The enabled path uses layuanfx -2, a Shake of 3 and 8,
                // timeScale 0.5 and 6.5 extra nuqi_nan2, 8 per contact with the shared 1.5.
                Shaerdan_touHit.mintime2 = 0.3f;
                this.z = 6f;
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -2f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 8f);
                    Time.timeScale = 0.5f;
                    zhuangtai.nuqi_nan2 += 6.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
                    // Rolls 6 to 9, a 40% chance.
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        this.z = 2f;
                    }
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.zhongjie)
            {
                // zhongjie uses a 0.3 gate and spawns texiao1 at a random 0 to 349 degrees on
                // every contact. The enabled path takes an extra 15 life and adds 2.5 nuqi_nan2.
                Shaerdan_touHit.mintime2 = 0.3f;
                this.z = 6f;
                if (UnityEngine.Random.Range(0, 10) > 3)
                {
                    this.z = 2f;
                }
                this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 8f);
                    Time.timeScale = 0.7f;
                    zhuangtai.nuqi_nan2 += 2.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
                    // The shoujiyinxiao call above also runs for this contact, so a zhongjie
                    // contact calls it twice.
                    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                    life -= 15f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack5)
            {
                // attack5 spawns texiao2 and uses a 0.3 gate. The enabled path always spawns the
                // xueji pair with chuxue, drops timeScale to 0.4 and adds 8.5 nuqi_nan2.
                Shaerdan_touHit.mintime2 = 0.3f;
                this.z = 2f;
                this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    Time.timeScale = 0.4f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 8f);
                    zhuangtai.nuqi_nan2 += 8.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
                }
            }

            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && this.nan2.GetComponent<Animation>()["dazhao2new"].time > 3f)
            {
                // Handles dazhao1_4 past 3 s of dazhao2new on nan2. Each contact requests hit1 or
                // hit2 on a 50/50 roll; the request is still refused during xuanyun or after
                // siwang. The contact costs 35 life even with caozuo_nan2 disabled. The same
                // attack before 2 s is handled further down, and from 2 to 3 s by the last plain
                // dazhao1_4 branch.
                Shaerdan_touHit.mintime2 = 0.15f;
                this.z = 0.8f;
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    // This bypasses qingshouji, so it replaces the reaction even while the boss
                    // animation state is attack.
                    this.Houzihit1();
                }
                else
                {
                    this.Houzihit2();
                }
                
                this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 7f);
                    zhuangtai.nuqi_nan2 += 8.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
                }
                // The 35 is outside the caozuo_nan2 check and comes on top of the 10-based formula
                // or the flat 1.
                life -= 35f;
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao1)
            {
                // dmshangtiao1 uses a 0.3 gate. Effects spawn at posy 2.5, and the enabled path
                // always spawns the xueji pair and calls chuxue, with no addpingjia_nan2 call.
                Shaerdan_touHit.mintime2 = 0.3f;
                this.y = 1f;
                this.z = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, 88f, 2.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao2)
            {
                // dmshangtiao2 uses a 0.1 gate, with texiao1 5 above the origin (posy 6).
                Shaerdan_touHit.mintime2 = 0.1f;
                this.y = 0.008f;
                this.z = 1.3f;
                this.dajitexiao(this.texiao1, 0f, 0f, 55f, 6f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // Rolls 0 to 7, an 80% chance, spawning the xueji pair 6 above the origin
                    // (posy 7).
                    if (UnityEngine.Random.Range(0, 10) < 8)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 7f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 7f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "shangtiaozhuijia_nan2");
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali2)
            {
                // dmhuali2 uses a 0.1 gate, with texiao1 at a random 0 to 349 degrees on every
                // contact.
                this.z = 0.5f;
                int num = UnityEngine.Random.Range(0, 3);
                Shaerdan_touHit.mintime2 = 0.1f;
                this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.8f, 6f);
                    // This check reads the dimianhuali2 clip time from nan1, not nan2, and lowers
                    // timeScale to 0.5 past 1.65 s.
                    if(nan1.gameObject.GetComponent<Animation>()["dimianhuali2"].time > 1.65f)
                    {
                        Time.timeScale = 0.5f;
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "huali_nan2");
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali1)
            {
                // dmhuali1 uses a 0.1 gate and a random texiao1 angle. The xueji pair spawns on a
                // roll of 0 to 3, a 40% chance, and the Shake is light at 0.5 and 1.
                this.z = -0.1f;
                Shaerdan_touHit.mintime2 = 0.1f;
                this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 2.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // Rolls 0 to 3 of 0 to 9, a 40% chance.
                    if (UnityEngine.Random.Range(0, 10) < 4)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 0.5f, 1f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "putonggongjibianzhao_nan2");
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou1_2)
            {
                // qishou1_2 uses a 0.1 gate and a fixed -55 texiao1 angle. The enabled path has no
                // addpingjia_nan2 call.
                this.y = 0f;
                this.z = 3.5f;
                Shaerdan_touHit.mintime2 = 0.1f;
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou2)
            {
                // qishou2 has the longest nan2 gate, 0.8 s. The enabled path calls addpingjia_nan2
                // with 1.
                this.y = 0.5f;
                this.z = 1f;
                Shaerdan_touHit.mintime2 = 0.8f;
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 4f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "qishou_nan2");
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        this.z = 2f;
                    }
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji)
            {
                // dmzhongji uses a 0.3 gate. The enabled path always spawns the xueji pair with
                // chuxue, sets timeScale to 0.8, adds 1.5 nuqi_nan2 and calls addpingjia_nan2 with
                // 2.
                Shaerdan_touHit.mintime2 = 0.3f;
                this.y = 1f;
                this.z = 0.5f;
                this.dajitexiao(this.texiao1, 0f, 0f, -95f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nan2 += 1.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        this.z = 2f;
                    }
                }
            }
            else if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time < 2f)
            {
                // Handles dazhao1_4 before 2 s of dazhao2new. The response is the same as
                // dmzhongji except for texiao2 and a 30% chuxue roll.
                Shaerdan_touHit.mintime2 = 0.3f;
                this.y = 1f;
                this.z = 0.5f;
                this.dajitexiao(this.texiao2, 0f, 0f, -95f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    // Rolls 0 to 2, a 30% chance.
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nan2 += 1.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji3)
            {
                // dmzhongji3 uses a 0.6 gate. The enabled path takes an extra 10 life when
                // zhuangtai.rumo is above 0.1 and 20 otherwise, and adds 10.5 nuqi_nan2.
                Shaerdan_touHit.mintime2 = 0.6f;
                this.z = 8f;
                this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1.5f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
                    Time.timeScale = 0.8f;
                    // The threshold is strict: a rumo of exactly 0.1 takes the 20 path.
                    if(zhuangtai.rumo > 0.1f)
                    {
                        Shaerdan_touHit.life -= 10f;
                    }
                    else
                    {
                        Shaerdan_touHit.life -= 20f;
                    }
                    zhuangtai.nuqi_nan2 += 10.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "zhongji_nan2");
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        this.z = 2f;
                    }
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongshangtiao)
            {
                // kongshangtiao uses a 0.3 gate, with effects 4.5 above the origin. The enabled
                // path has no addpingjia_nan2 call.
                this.y = 1.5f;
                this.z = 3.5f;
                Shaerdan_touHit.mintime2 = 0.3f;
                this.dajitexiao(this.texiao1, 0f, 0f, 88f, 5.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 5.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 5.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack1)
            {
                // kongattack1 uses a 0.2 gate. Everything except the gate and the stored values
                // sits inside the enabled path.
                Shaerdan_touHit.mintime2 = 0.2f;
                this.z = 1f;
                this.y = 0.5f;
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack2)
            {
                // kongattack2 uses a 0.3 gate, otherwise matching kongattack1 with a -20 angle.
                Shaerdan_touHit.mintime2 = 0.3f;
                this.z = 0.5f;
                this.y = 0.5f;
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.texiao1, 0f, 0f, -20f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack3)
            {
                // kongattack3 uses a 0.1 gate and also sets MouseLookcc and a Shake on the enabled
                // path.
                Shaerdan_touHit.mintime2 = 0.1f;
                this.z = 0.5f;
                this.y = 0.1f;
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    this.dajitexiao(this.texiao1, 0f, 0f, 35f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali2)
            {
                // konghuali2 uses a 0.1 gate. Inside 1.65–1.85 s of kongzhonghualijineng_2, the
                // Shake and timeScale 0.3 apply whether or not caozuo_nan2 is enabled, unlike the
                // wuqi_nan1 version.
                this.z = 3f;
                this.y = 0.5f;
                int num = UnityEngine.Random.Range(0, 3);
                Shaerdan_touHit.mintime2 = 0.1f;
                // The bounds are strict, as in the wuqi_nan1 version.
                if (this.nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time > 1.65f && this.nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time < 1.85f)
                {
                    this.y = 0.8f;
                    this.z = 0f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                    Time.timeScale = 0.3f;
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.texiao1, 0f, 0f, 5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                    }
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1)
            {
                // konghuali1 splits by kongzhonghuali_1 time on nan2. Inside 0.2–0.6 s the gate is
                // 0.3 and only the enabled path spawns fixed effects. Outside it the gate is 0.1,
                // and the Shake, lianji increment and random-angle effects run without any
                // caozuo_nan2 check.
                this.z = 0f;
                this.y = 0f;
                int num = UnityEngine.Random.Range(0, 3);
                int num2 = UnityEngine.Random.Range(0, 350);
                // The window bounds are strict; clip times of exactly 0.2 or 0.6 take the else
                // path.
                if (this.nan2.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && this.nan2.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
                {
                    Shaerdan_touHit.mintime2 = 0.3f;
                    this.y = -8f;
                    this.z = 3f;
                    if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                }
                else
                {
                    // num2, drawn once from 0 to 349, is shared by texiao1 and the xueji pair.
                    Shaerdan_touHit.mintime2 = 0.1f;
                    this.y = 2f;
                    this.z = 0f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.texiao1, 0f, 0f, num2, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, num2, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, num2, 0f, 1.5f);
                    }
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1_2)
            {
                // konghuali1_2 uses a 0.3 gate and applies the lianji increment, timeScale 0.4 and
                // its effects without checking caozuo_nan2.
                this.y = 0.3f;
                this.z = 0f;
                Shaerdan_touHit.mintime2 = 0.3f;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Time.timeScale = 0.4f;
                this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongqishou_1)
            {
                // kongqishou_1 uses a 0.1 gate, shakes the camera and applies lianji and effects
                // without checking caozuo_nan2. The xueji pair and chuxue come on a 50% roll.
                this.y = 2f;
                this.z = 3.5f;
                Shaerdan_touHit.mintime2 = 0.1f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2)
            {
                // kongxiapi_2 uses a 0.3 gate. Every contact takes an extra 10 life and calls
                // addpingjia_nan2 with 4, with no caozuo_nan2 check. The roll of 6 to 9 is a 40%
                // case.
                Shaerdan_touHit.tmpd2 = false;
                Shaerdan_touHit.tm2 = 0f;
                PersonAttack.dazhong = true;
                Shaerdan_touHit.mintime2 = 0.3f;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Shaerdan_touHit.life -= 10f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    this.z = 2f;
                }
            }
            else if (this.nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
            {
                // Reads nan2's animation state rather than its attack state. Every contact takes
                // 10 extra life, adds 8.5 nuqi_nan2 and calls addpingjia_nan2 with 4, with no
                // caozuo_nan2 check.
                Shaerdan_touHit.tmpd2 = false;
                Shaerdan_touHit.tm2 = 0f;
                PersonAttack.dazhong = true;
                Shaerdan_touHit.mintime2 = 0.3f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -1f;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Shaerdan_touHit.life -= 10f;
                zhuangtai.nuqi_nan2 += 8.5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
            {
                // Each contact in dazhao1_1, dazhao1_2 and dazhao1_3 takes 1.5 nuqi_nan2 back,
                // which cancels the 1.5 added above. dazhao1_1 uses a 0.2 gate, and the enabled
                // path takes an extra 5 life.
                zhuangtai.nuqi_nan2 -= 1.5f;
                Shaerdan_touHit.mintime2 = 0.2f;
                this.z = 5.5f;
                this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    life -= 5f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
            {
                // dazhao1_2 uses a 0.2 gate. The enabled path shakes the camera, takes an extra 10
                // life and calls addpingjia_nan2 with 0.4.
                zhuangtai.nuqi_nan2 -= 1.5f;
                Shaerdan_touHit.mintime2 = 0.2f;
                this.z = 6.5f;
                this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 7f);
                    life -= 10f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f, "dazhao_nan2");
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
            {
                // dazhao1_3 uses a 0.4 gate. The enabled path takes an extra 10 life. Past 0.4 s
                // of dazhao3 on nan2 it also sets layuanfx -2, a Shake of 4 and 9, and timeScale
                // 0.3.
                zhuangtai.nuqi_nan2 -= 1.5f;
                Shaerdan_touHit.mintime2 = 0.4f;
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // Both timed blocks use the same strict 0.4 s test, so either both run or
                    // neither does.
                    if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                    {
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -2f;
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
                    }
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                    {
                        Time.timeScale = 0.3f;
                    }
                    life -= 10f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "dazhao_nan2");
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
            {
                // Reached only for dazhao1_4 when dazhao2new time lies from 2 to 3 s inclusive,
                // since the two earlier dazhao1_4 branches take the rest. It uses a 0.1 gate and
                // timeScale 0.3, and applies lianji and effects without checking caozuo_nan2.
                Shaerdan_touHit.mintime2 = 0.1f;
                this.z = 0f;
                this.y = -3f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                Time.timeScale = 0.3f;
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
            }
            // This is a separate if, not part of the chain. It runs after whichever branch matched
            // above, so together with the xiapiluodi animation branch both can apply on the same
            // contact. The gate is 0.1 and the enabled path calls addpingjia_nan2 with 1.
            if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi)
            {
                Shaerdan_touHit.mintime2 = 0.1f;
                this.z = -Vector3.Distance(this.nan2.transform.position, base.gameObject.transform.position) * 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1.5f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "gouzi_nan2");
                }
            }
        }
        // The nv1 projectiles share tm3. This chain runs through dazhao1(Clone); qishou1cc,
        // further down in the nv2 chain, also uses tm3. None of the qigong contacts request a
        // reaction.
        if((other.gameObject.name == "qigong(Clone)" && Shaerdan_touHit.tmpd3 && !Shaerdan_touHit.siwang) || (other.gameObject.name == "qigong_dazhao(Clone)" && Shaerdan_touHit.tmpd3 && !Shaerdan_touHit.siwang))
        {
            if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
            {
                Shaerdan_touHit.siwang = true;
                return;
            }
            // nuqi_nv1 gains 1 before the caozuo_nv1 check, so even the flat-cost path adds it.
            zhuangtai.nuqi_nv1 += 1f;
            // qigong_dazhao(Clone) is destroyed on every accepted contact. Plain qigong(Clone) is
            // destroyed only on the disabled path.
            if (other.gameObject.name == "qigong_dazhao(Clone)")
            {
                UnityEngine.Object.Destroy(other.gameObject);
            }
            // No qingshouji call here, so these contacts never request a reaction.
            if (this.nv1.GetComponent<caozuo_nv1>().enabled)
            {
                Shaerdan_touHit.shouji = true;
                this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2.5f);
                this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                }
                // Damage is 4 base plus a quarter-size pingjia step (3→0.25, 4→0.5, 5→1, 6→1.75,
                // 7→2.5), plus 0.05 × gongjiadd_nv1, plus 0.1 × buff_gongjiadd. Example: pingjia 7
                // and gongjiadd_nv1 20 with no buff give 4 + 2.5 + 1 = 7.5.
                Shaerdan_touHit.life -= 4f;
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
                    life -= 1f;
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
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.1f;
                }
                Time.timeScale = 0.9f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qigong_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                // With caozuo_nv1 disabled the object is destroyed, texiao2 is spawned and the
                // contact costs 0.5.
                UnityEngine.Object.Destroy(other.gameObject);
                this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
                Shaerdan_touHit.life -= 0.5f;
            }
            // Gate 0.3 on tm3, about 0.3 s at full rate.
            Shaerdan_touHit.tmpd3 = false;
            Shaerdan_touHit.tm3 = 0f;
            Shaerdan_touHit.mintime3 = 0.3f;
        }
        else if (other.gameObject.name == "qishou1(Clone)" && Shaerdan_touHit.tmpd3 && !Shaerdan_touHit.siwang)
        {
            if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
            {
                Shaerdan_touHit.siwang = true;
                return;
            }
            // qishou1(Clone) uses the standard nv1 formula: base plus the pingjia step
            // (1/2/4/7/10), plus 0.2 × gongjiadd_nv1, plus 0.4 × buff_gongjiadd. The base is 5
            // here. Either path ends with a 0.5 gate.
            if (this.nv1.GetComponent<caozuo_nv1>().enabled)
            {
                if (!Shaerdan_touHit.shouji)
                {
                    this.qingshouji();
                    this.xuanyuntime = 0f;
                }
                Shaerdan_touHit.shouji = true;
                this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
                // Example: pingjia 5 and gongjiadd_nv1 10 with no buff give 5 + 4 + 2 = 11.
                Shaerdan_touHit.life -= 5f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 10f;
                }
                life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                // timeScale 0.8 on the enabled path, plus 1 nuqi_nv1 and a 40% roll for the stored
                // value.
                Time.timeScale = 0.8f;
                zhuangtai.nuqi_nv1 += 1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou1_nv1");
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    this.z = 2f;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                Shaerdan_touHit.life -= 0.5f;
            }
            Shaerdan_touHit.tmpd3 = false;
            Shaerdan_touHit.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            // The gate is 0.5 for both paths, about 0.5 s of physics time before the next nv1
            // contact counts.
            Shaerdan_touHit.mintime3 = 0.5f;
            this.y = 0f;
            this.z = 0.3f;
        }
        else if (other.gameObject.name == "qishou2" && Shaerdan_touHit.tmpd3 && !Shaerdan_touHit.siwang)
        {
            if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
            {
                Shaerdan_touHit.siwang = true;
                return;
            }
            // qishou2 has no "(Clone)" suffix, so it matches a scene object or a renamed instance
            // named exactly qishou2. The base is 5 with the standard nv1 formula.
            if (this.nv1.GetComponent<caozuo_nv1>().enabled)
            {
                if (!Shaerdan_touHit.shouji)
                {
                    this.qingshouji();
                    this.xuanyuntime = 0f;
                }
                Shaerdan_touHit.shouji = true;
                this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                // Example: pingjia 3 with no gongjiadd_nv1 and no buff gives 5 + 1 = 6.
                Shaerdan_touHit.life -= 5f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 10f;
                }
                life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                MouseLookcc.layuan = true;
                // layuanfx is ten times the bingwu clip time on nv1, so 0.3 s gives 3.
                MouseLookcc.layuanfx = this.nv1.GetComponent<Animation>()["bingwu"].time * 10f;
                zhuangtai.nuqi_nv1 += 1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou2_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                Shaerdan_touHit.life -= 0.5f;
            }
            Shaerdan_touHit.tmpd3 = false;
            Shaerdan_touHit.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            // The gate depends on whether nv1 is still playing bingwu: 0.5 while it plays, 0.15
            // otherwise.
            if (this.nv1.GetComponent<Animation>().IsPlaying("bingwu"))
            {
                Shaerdan_touHit.mintime3 = 0.5f;
            }
            else
            {
                Shaerdan_touHit.mintime3 = 0.15f;
            }
            this.y = 0f;
            this.z = 0.3f;
        }
        else if (other.gameObject.name == "bing1(Clone)" && Shaerdan_touHit.tmpd3)
        {
            // bing1(Clone) uses base 20 with the standard nv1 formula, timeScale 0.9, layuanfx 2
            // and 2 nuqi_nv1. Its gate is 0.5.
            if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
            {
                Shaerdan_touHit.siwang = true;
                return;
            }
            if (this.nv1.GetComponent<caozuo_nv1>().enabled)
            {
                if (!Shaerdan_touHit.shouji)
                {
                    this.qingshouji();
                    this.xuanyuntime = 0f;
                }
                Shaerdan_touHit.shouji = true;
                this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                // Example: pingjia 6 and gongjiadd_nv1 5 with no buff give 20 + 7 + 1 = 28.
                Shaerdan_touHit.life -= 20f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 10f;
                }
                life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                Time.timeScale = 0.9f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                zhuangtai.nuqi_nv1 += 2f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "bing1_nv1");
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    this.z = 2f;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                Shaerdan_touHit.life -= 0.5f;
            }
            Shaerdan_touHit.tmpd3 = false;
            Shaerdan_touHit.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            // The 0.5 gate applies on both paths.
            Shaerdan_touHit.mintime3 = 0.5f;
            this.y = 0f;
            this.z = 0.8f;
        }
        else if (other.gameObject.name == "bing2(Clone)" && Shaerdan_touHit.tmpd3 && !Shaerdan_touHit.siwang)
        {
            // bing2(Clone) uses base 30 with the standard nv1 formula and a shorter 0.2 gate.
            if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
            {
                Shaerdan_touHit.siwang = true;
                return;
            }
            if (this.nv1.GetComponent<caozuo_nv1>().enabled)
            {
                if (!Shaerdan_touHit.shouji)
                {
                    this.qingshouji();
                    this.xuanyuntime = 0f;
                }
                Shaerdan_touHit.shouji = true;
                this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                // Example: pingjia 4 with no bonuses gives 30 + 2 = 32.
                Shaerdan_touHit.life -= 30f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 10f;
                }
                life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                Time.timeScale = 0.9f;
                zhuangtai.nuqi_nv1 += 0.5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "bing2_nv1");
                // Rolls 5 to 9, a 50% chance.
                if (UnityEngine.Random.Range(0, 10) > 4)
                {
                    this.z = 2f;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                Shaerdan_touHit.life -= 0.5f;
            }
            Shaerdan_touHit.tmpd3 = false;
            Shaerdan_touHit.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            // The gate is 0.2, about 0.2 s, shorter than bing1's.
            Shaerdan_touHit.mintime3 = 0.2f;
        }
        else if (other.gameObject.name == "bing3(Clone)" && Shaerdan_touHit.tmpd3 && !Shaerdan_touHit.siwang)
        {
            // bing3(Clone) uses base 80 with the standard nv1 formula, a Shake of 3.5 and 8, 5
            // nuqi_nv1 and a 0.3 gate.
            if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
            {
                Shaerdan_touHit.siwang = true;
                return;
            }
            if (this.nv1.GetComponent<caozuo_nv1>().enabled)
            {
                if (!Shaerdan_touHit.shouji)
                {
                    this.qingshouji();
                    this.xuanyuntime = 0f;
                }
                Shaerdan_touHit.shouji = true;
                this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                // Example: pingjia 7, gongjiadd_nv1 10 and buff_gongjiadd 10 with an nv1 buff give
                // 80 + 10 + 2 + 4 = 96.
                Shaerdan_touHit.life -= 80f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 10f;
                }
                life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                Time.timeScale = 0.8f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 8f);
                zhuangtai.nuqi_nv1 += 5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(4f, "bing3_nv1");
                // Rolls 3 to 9, a 70% chance.
                if (UnityEngine.Random.Range(0, 10) > 2)
                {
                    this.z = 2f;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                Shaerdan_touHit.life -= 0.5f;
            }
            Shaerdan_touHit.tmpd3 = false;
            Shaerdan_touHit.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            Shaerdan_touHit.mintime3 = 0.3f;
        }
        else if (other.gameObject.name == "huo1(Clone)" && Shaerdan_touHit.tmpd3)
        {
            // huo1(Clone) uses base 20 with the standard nv1 formula, layuanfx -2 and a 0.5 gate.
            if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
            {
                Shaerdan_touHit.siwang = true;
                return;
            }
            if (this.nv1.GetComponent<caozuo_nv1>().enabled)
            {
                if (!Shaerdan_touHit.shouji)
                {
                    this.qingshouji();
                    this.xuanyuntime = 0f;
                }
                Shaerdan_touHit.shouji = true;
                this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                // With the bonuses at zero, a contact costs exactly 20.
                Shaerdan_touHit.life -= 20f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 10f;
                }
                life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                Time.timeScale = 0.9f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -2f;
                zhuangtai.nuqi_nv1 += 1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "huo1_nv1");
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    this.z = 2f;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                Shaerdan_touHit.life -= 0.5f;
            }
            Shaerdan_touHit.tmpd3 = false;
            Shaerdan_touHit.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            // The 0.5 gate applies on both paths.
            Shaerdan_touHit.mintime3 = 0.5f;
        }
        else if (other.gameObject.name == "huo2(Clone)" && Shaerdan_touHit.tmpd3 && !Shaerdan_touHit.siwang)
        {
            // huo2(Clone) uses base 10 with the standard nv1 formula, no timeScale change and a
            // 0.2 gate.
            if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
            {
                Shaerdan_touHit.siwang = true;
                return;
            }
            if (this.nv1.GetComponent<caozuo_nv1>().enabled)
            {
                if (!Shaerdan_touHit.shouji)
                {
                    this.qingshouji();
                    this.xuanyuntime = 0f;
                }
                Shaerdan_touHit.shouji = true;
                this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                // Example: pingjia 5 gives 10 + 4 = 14.
                Shaerdan_touHit.life -= 10f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 10f;
                }
                life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                zhuangtai.nuqi_nv1 += 1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "huo2_nv1");
                if (UnityEngine.Random.Range(0, 10) > 4)
                {
                    this.z = 2f;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                Shaerdan_touHit.life -= 0.5f;
            }
            Shaerdan_touHit.tmpd3 = false;
            Shaerdan_touHit.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            // Gate 0.2 on tm3.
            Shaerdan_touHit.mintime3 = 0.2f;
        }
        else if (other.gameObject.name == "huo3" && Shaerdan_touHit.tmpd3 && !Shaerdan_touHit.siwang)
        {
            // huo3 has no "(Clone)" suffix. It uses base 10 with the standard nv1 formula, a
            // Shake, layuanfx 2 and timeScale 0.7.
            if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
            {
                Shaerdan_touHit.siwang = true;
                return;
            }
            if (this.nv1.GetComponent<caozuo_nv1>().enabled)
            {
                if (!Shaerdan_touHit.shouji)
                {
                    this.qingshouji();
                    this.xuanyuntime = 0f;
                }
                Shaerdan_touHit.shouji = true;
                this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                // With pingjia 6 and no other bonuses a contact costs 17.
                Shaerdan_touHit.life -= 10f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 10f;
                }
                life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                // 0.7 is the strongest slowdown among the nv1 contacts.
                Time.timeScale = 0.7f;
                zhuangtai.nuqi_nv1 += 0.5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f, "huo3_nv1");
                if (UnityEngine.Random.Range(0, 10) > 2)
                {
                    this.z = 2f;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
                Shaerdan_touHit.life -= 0.5f;
            }
            Shaerdan_touHit.tmpd3 = false;
            Shaerdan_touHit.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            Shaerdan_touHit.mintime3 = 0.3f;
        }
        else if (other.gameObject.name == "dazhao1(Clone)" && Shaerdan_touHit.tmpd3 && !Shaerdan_touHit.siwang)
        {
            // dazhao1(Clone) sets nuqi_nv1 to 0 on every contact that gets past the siwang check.
            // The base is 30 with the standard nv1 formula, and the gate is 0.5.
            if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
            {
                Shaerdan_touHit.siwang = true;
                return;
            }
            // This comes before the caozuo_nv1 check, so the disabled path zeroes it as well.
            zhuangtai.nuqi_nv1 = 0f;
            if (this.nv1.GetComponent<caozuo_nv1>().enabled)
            {
                if (!Shaerdan_touHit.shouji)
                {
                    this.qingshouji();
                    this.xuanyuntime = 0f;
                }
                Shaerdan_touHit.shouji = true;
                this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                // Example: pingjia 3 with no bonuses gives 30 + 1 = 31.
                Shaerdan_touHit.life -= 30f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 10f;
                }
                life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                Time.timeScale = 0.9f;
                // The Shake duration is the binghuodazhao clip time plus 1, so 2 s gives 3.
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, this.nv1.GetComponent<Animation>()["binghuodazhao"].time + 1f);
                MouseLookcc.layuan = true;
                // layuanfx is the clip time minus 1.5, so 2 s gives 0.5 and 1 s gives -0.5.
                MouseLookcc.layuanfx = this.nv1.GetComponent<Animation>()["binghuodazhao"].time - 1.5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "dazhao_nv1");
                this.z = 2f;
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                this.dajitexiao(this.bingtexiao, 0f, 0f, -55f, 1f);
                Shaerdan_touHit.life -= 0.5f;
            }
            Shaerdan_touHit.tmpd3 = false;
            Shaerdan_touHit.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            Shaerdan_touHit.mintime3 = 0.5f;
        }
        if (other.gameObject.name == "jian(Clone)" && Shaerdan_touHit.tmpd4 && !Shaerdan_touHit.siwang)
        {
            // jian(Clone) uses the tm4 gate and the siwang rule. The object is destroyed on every
            // accepted contact, and nuqi_nv2 gains 1 before the caozuo_nv2 check. No reaction is
            // requested.
            if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
            {
                Shaerdan_touHit.siwang = true;
                return;
            }
            // Gained on the disabled path too.
            zhuangtai.nuqi_nv2 += 1f;
            // Destroying the object here means each one counts at most once.
            UnityEngine.Object.Destroy(other.gameObject);
            if (this.nv2.GetComponent<caozuo_nv2>().enabled)
            {
                Shaerdan_touHit.shouji = true;
                this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 2f);
                this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                }
                // Damage is 4 base plus the quarter-size pingjia step (0.25/0.5/1/1.75/2.5), plus
                // 0.05 × gongjiadd_nv2, plus 0.1 × buff_gongjiadd. Example: pingjia 5 and
                // gongjiadd_nv2 20 give 4 + 1 + 1 = 6.
                Shaerdan_touHit.life -= 4f;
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
                    life -= 1f;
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
                if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.1f;
                }
                // Switches on the next pooled jian and resets its showtime.
                this.jian[Shaerdan_touHit.jiannum].active = true;
                this.jian[Shaerdan_touHit.jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
                // jiannum walks 0 to 11 and wraps, so after slot 11 the next contact reuses slot 0
                // even if that object is still showing.
                if(jiannum == 11)
                {
                    jiannum = 0;
                }
                else
                {
                    jiannum++;
                }
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                Shaerdan_touHit.life -= 0.5f;
            }
            Shaerdan_touHit.tmpd4 = false;
            Shaerdan_touHit.tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            // Gate 0.05, the shortest, so jian contacts count again after about 0.05 s of physics
            // time.
            Shaerdan_touHit.mintime4 = 0.05f;
        }
        else if (other.gameObject.name == "shengsuocc" && Shaerdan_touHit.tmpd4 && !Shaerdan_touHit.siwang && base.gameObject.transform == this.nv2.GetComponent<PersonAnimation_nv2>().target_guai)
        {
            // shengsuocc counts only within 22 units of nv2. A farther contact is ignored
            // entirely: the object survives and the gate is left untouched.
            if (Vector3.Distance(this.nv2.transform.position, base.gameObject.transform.position) < 22f)
            {
                if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
                {
                    Shaerdan_touHit.siwang = true;
                    return;
                }
                // PersonAttack_nv2.shengzistop is set and the object destroyed before damage, on
                // both paths.
                PersonAttack_nv2.shengzistop = true;
                UnityEngine.Object.Destroy(other.gameObject);
                if (this.nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    if (!Shaerdan_touHit.shouji)
                    {
                        this.qingshouji();
                        this.xuanyuntime = 0f;
                    }
                    Shaerdan_touHit.shouji = true;

                    this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
                    this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                    if (UnityEngine.Random.Range(0, 10) > 6)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    }
                    // This branch uses the full-size pingjia step with base 4. Example: pingjia 6
                    // with no other bonuses gives 4 + 7 = 11. The gate is 0.05.
                    Shaerdan_touHit.life -= 4f;
                    if (zhuangtai.pingjia == 3)
                    {
                        life -= 1f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        life -= 2f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        life -= 4f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        life -= 7f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        life -= 10f;
                    }
                    life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                    {
                        life -= zhuangtai.buff_gongjiadd * 0.4f;
                    }
                    zhuangtai.nuqi_nv2 += 3f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
                    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
                else
                {
                    this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                    Shaerdan_touHit.life -= 0.5f;
                }
                Shaerdan_touHit.tmpd4 = false;
                Shaerdan_touHit.tm4 = 0f;
                PersonAttack_nv2.dazhong = true;
                Shaerdan_touHit.mintime4 = 0.05f;
            }
        }
        else if ((other.gameObject.name == "jian_huali1(Clone)" && Shaerdan_touHit.tmpd4 && !Shaerdan_touHit.siwang) || (other.gameObject.name == "jian_konghuali1(Clone)" && Shaerdan_touHit.tmpd4 && !Shaerdan_touHit.siwang))
        {
            // jian_huali1(Clone) and jian_konghuali1(Clone) share this branch: base 8 with the
            // standard nv2 formula, a pooled jian shown, and a 0.1 gate.
            if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
            {
                Shaerdan_touHit.siwang = true;
                return;
            }
            if (this.nv2.GetComponent<caozuo_nv2>().enabled)
            {
                if (!Shaerdan_touHit.shouji)
                {
                    this.qingshouji();
                    this.xuanyuntime = 0f;
                }
                Shaerdan_touHit.shouji = true;

                this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 3f);
                // Effects spawn only on rolls 7 to 9, a 30% chance, on both paths.
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                }
                // Example: pingjia 4 with no bonuses gives 8 + 2 = 10.
                Shaerdan_touHit.life -= 8f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 10f;
                }
                life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                // Same round-robin as the jian(Clone) branch. It advances the shared jiannum.
                this.jian[Shaerdan_touHit.jiannum].active = true;
                this.jian[Shaerdan_touHit.jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
                if (jiannum == 11)
                {
                    jiannum = 0;
                }
                else
                {
                    jiannum++;
                }
                zhuangtai.nuqi_nv2 += 1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.5f, "huali_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                }
                Shaerdan_touHit.life -= 0.5f;
            }
            Shaerdan_touHit.tmpd4 = false;
            Shaerdan_touHit.tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            // The gate is 0.1 on both paths.
            Shaerdan_touHit.mintime4 = 0.1f;
        }
        else if ((other.gameObject.name == "jian_zhongji(Clone)" && Shaerdan_touHit.tmpd4 && !Shaerdan_touHit.siwang) || (other.gameObject.name == "jian_zhongji1(Clone)" && Shaerdan_touHit.tmpd4 && !Shaerdan_touHit.siwang))
        {
            // jian_zhongji(Clone) and jian_zhongji1(Clone) share this branch: base 35 with the
            // standard nv2 formula, plus the BleedBehavior roll, 5 nuqi_nv2 and a 0.3 gate.
            if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
            {
                Shaerdan_touHit.siwang = true;
                return;
            }
            if (this.nv2.GetComponent<caozuo_nv2>().enabled)
            {
                if (!Shaerdan_touHit.shouji)
                {
                    this.qingshouji();
                    this.xuanyuntime = 0f;
                }
                Shaerdan_touHit.shouji = true;

                this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    // chuxue is called only when the CharacterController reports isGrounded, which
                    // reflects its last Move.
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                }
                // Example: pingjia 7, gongjiadd_nv2 10 and buff_gongjiadd 10 under an nv2 buff
                // give 35 + 10 + 2 + 4 = 51.
                Shaerdan_touHit.life -= 35f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 10f;
                }
                life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                BleedBehavior.minBloodAmount = 0f;
                zhuangtai.nuqi_nv2 += 5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
                if (UnityEngine.Random.Range(0, 10) > 4)
                {
                    this.z = 2f;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                Shaerdan_touHit.life -= 0.5f;
            }
            Shaerdan_touHit.tmpd4 = false;
            Shaerdan_touHit.tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            // The gate is 0.3, the longest among the jian-type contacts.
            Shaerdan_touHit.mintime4 = 0.3f;
        }
        else if (other.gameObject.name == "jian_huali2(Clone)")
        {
            // jian_huali2(Clone) skips the gate, the siwang check and the caozuo_nv2 check. It
            // destroys the object, resets the tm4 gate to 0.1 and activates jian_dingshen. It
            // deals no damage itself.
            UnityEngine.Object.Destroy(other.gameObject);
            Shaerdan_touHit.tmpd4 = false;
            Shaerdan_touHit.tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            Shaerdan_touHit.mintime4 = 0.1f;
            // After this call, contacts from jian_dingshen are handled by the next branch on their
            // own gate.
            this.jian_dingshen.SetActiveRecursively(true);
        }
        else if (other.gameObject.name == "jian_dingshen" && Shaerdan_touHit.tmpd_nv2dingshen && Shaerdan_touHit.life > 0f)
        {
            // jian_dingshen uses its own tm_nv2dingshen gate at 0.05. The outer test also requires
            // life above 0, so these ticks stop once life reaches zero. Each enabled tick costs 1
            // and each disabled tick 0.1.
            if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
            {
                Shaerdan_touHit.siwang = true;
                return;
            }
            if (this.nv2.GetComponent<caozuo_nv2>().enabled)
            {
                if (!Shaerdan_touHit.shouji)
                {
                    this.qingshouji();
                    this.xuanyuntime = 0f;
                }
                Shaerdan_touHit.shouji = true;

                this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 1f);
                // Random.Range(0, 360) is the int overload, so the angle is 0 to 359.
                this.dajitexiao(this.gongtexiao, 0f, 0f, UnityEngine.Random.Range(0, 360), 1f);
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                }
                // No pingjia or gongjiadd bonus applies here, only the flat 1.
                Shaerdan_touHit.life -= 1f;
                zhuangtai.nuqi_nv2 += 0.1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "suoming_nv2");
                if (UnityEngine.Random.Range(0, 10) > 8)
                {
                    this.z = 2f;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                this.dajitexiao(this.gongtexiao, 0f, 0f, UnityEngine.Random.Range(0, 360), 1f);
                Shaerdan_touHit.life -= 0.1f;
            }
            // Only the dingshen gate is reset, so these ticks do not delay the tm4 contacts.
            Shaerdan_touHit.tmpd_nv2dingshen = false;
            Shaerdan_touHit.tm_nv2dingshen = 0f;
            PersonAttack_nv2.dazhong = true;
            // With a 0.02 s step, a 0.05 gate lets a tick through about every fourth step, roughly
            // 12 per second.
            Shaerdan_touHit.mintime_nv2dingshen = 0.05f;
        }
        else if (other.gameObject.name == "dazhao1_qy(Clone)" && !Shaerdan_touHit.siwang)
        {
            // dazhao1_qy(Clone) checks only !siwang on entry, not tmpd4, yet still resets the tm4
            // gate at the end to 0.1. It uses base 10 with the standard nv2 formula and shows a
            // pooled jian.
            if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
            {
                Shaerdan_touHit.siwang = true;
                return;
            }
            if (this.nv2.GetComponent<caozuo_nv2>().enabled)
            {
                if (!Shaerdan_touHit.shouji)
                {
                    this.qingshouji();
                    this.xuanyuntime = 0f;
                }
                Shaerdan_touHit.shouji = true;

                this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.6f, 5f);
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                }
                // Example: pingjia 5 with no bonuses gives 10 + 4 = 14.
                Shaerdan_touHit.life -= 10f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 10f;
                }
                life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                this.jian[Shaerdan_touHit.jiannum].active = true;
                this.jian[Shaerdan_touHit.jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
                if (jiannum == 11)
                {
                    jiannum = 0;
                }
                else
                {
                    jiannum++;
                }
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "dazhao_nv2");
                this.z = 2f;
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                }
                Shaerdan_touHit.life -= 0.5f;
            }
            Shaerdan_touHit.tmpd4 = false;
            Shaerdan_touHit.tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            // Since entry ignores tmpd4, this branch can fire on every contact; the reset only
            // delays the other nv2 contacts.
            Shaerdan_touHit.mintime4 = 0.1f;
        }
        else if (other.gameObject.name == "dazhao2(Clone)" && Shaerdan_touHit.tmpd4 && !Shaerdan_touHit.siwang)
        {
            // dazhao2(Clone) uses base 160 with the standard nv2 formula, a Shake of 3 and 7,
            // layuanfx 2 and a 0.5 gate. Its effects spawn on rolls 4 to 9, a 60% chance.
            if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
            {
                Shaerdan_touHit.siwang = true;
                return;
            }
            if (this.nv2.GetComponent<caozuo_nv2>().enabled)
            {
                if (!Shaerdan_touHit.shouji)
                {
                    this.qingshouji();
                    this.xuanyuntime = 0f;
                }
                Shaerdan_touHit.shouji = true;

                this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 7f);
                if (UnityEngine.Random.Range(0, 10) > 3)
                {
                    this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                }
                // Example: pingjia 7 with no other bonuses gives 160 + 10 = 170.
                Shaerdan_touHit.life -= 160f;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 10f;
                }
                life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                this.jian[Shaerdan_touHit.jiannum].active = true;
                this.jian[Shaerdan_touHit.jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
                if (jiannum == 11)
                {
                    jiannum = 0;
                }
                else
                {
                    jiannum++;
                }
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "dazhao_nv2");
                this.z = 2f;
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    this.dajitexiao(this.gongtexiao, 0f, 0f, -55f, 1f);
                }
                Shaerdan_touHit.life -= 0.5f;
            }
            Shaerdan_touHit.tmpd4 = false;
            Shaerdan_touHit.tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            // The gate is 0.5 on both paths.
            Shaerdan_touHit.mintime4 = 0.5f;
        }
        else if (other.gameObject.name == "qishou1cc(Clone)" && Shaerdan_touHit.tmpd3 && !Shaerdan_touHit.siwang)
        {
            // qishou1cc(Clone) uses the nv1 gate tm3 but checks no caozuo component. Every
            // accepted contact takes the full path with base 10 and the standard nv1 formula, and
            // ends with a 0.5 gate.
            if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
            {
                Shaerdan_touHit.siwang = true;
                return;
            }
            // Same !shouji guard as the nv1 branches.
            if (!Shaerdan_touHit.shouji)
            {
                this.qingshouji();
                this.xuanyuntime = 0f;
            }
            Shaerdan_touHit.shouji = true;

            this.bossshenti.GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, 1f);
            lianjicc.lianji++;
            lianjicc.lianjidjs = 1f;
            this.dajitexiao(this.huotexiao, 0f, 0f, -55f, 1f);
            if (UnityEngine.Random.Range(0, 10) > 5)
            {
                this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
            }
            // Example: pingjia 4 and gongjiadd_nv1 5 give 10 + 2 + 1 = 13.
            Shaerdan_touHit.life -= 10f;
            if (zhuangtai.pingjia == 3)
            {
                life -= 1f;
            }
            else if (zhuangtai.pingjia == 4)
            {
                life -= 2f;
            }
            else if (zhuangtai.pingjia == 5)
            {
                life -= 4f;
            }
            else if (zhuangtai.pingjia == 6)
            {
                life -= 7f;
            }
            else if (zhuangtai.pingjia == 7)
            {
                life -= 10f;
            }
            life -= zhuangtai.gongjiadd_nv1 * 0.2f;
            if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
            {
                life -= zhuangtai.buff_gongjiadd * 0.4f;
            }
            Time.timeScale = 0.8f;
            zhuangtai.nuqi_nv1 += 1f;
            if (UnityEngine.Random.Range(0, 10) > 5)
            {
                this.z = 2f;
            }
            shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            // Only the gate is reset here.
            Shaerdan_touHit.tmpd3 = false;
            Shaerdan_touHit.tm3 = 0f;
            Shaerdan_touHit.mintime3 = 0.5f;
            this.y = 0f;
            this.z = 0.3f;
        }
        else if ((other.gameObject.name == "Bip01 L Toe0Nub" && Shaerdan_touHit.tmpd4) || (other.gameObject.name == "Bip01 R Toe0Nub" && Shaerdan_touHit.tmpd4))
        {
            // The two toe bones share the tm4 gate. The enabled path adds only the bonus part of
            // the nv2 formula: the pingjia step, 0.2 × gongjiadd_nv2 and 0.4 × buff_gongjiadd,
            // with no base. The base is taken afterwards on every accepted contact.
            if (this.nv2.GetComponent<caozuo_nv2>().enabled)
            {
                // The siwang check sits inside the caozuo_nv2 check, so with caozuo_nv2 disabled a
                // contact at negative life still falls through to the base damage below.
                if (Shaerdan_touHit.life < 0f && !Shaerdan_touHit.siwang)
                {
                    Shaerdan_touHit.siwang = true;
                    return;
                }
                
                
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1f);
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        this.xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                }
                // With pingjia 6 and no other bonuses this part adds 7. Before 2.2 s of
                // kongzhong_zhongjieji the total is 7 + 6 = 13.
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 10f;
                }
                life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                BleedBehavior.minBloodAmount = 0f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }

            // The gate is reset on both paths, and then the clip time of kongzhong_zhongjieji
            // decides the rest.
            Shaerdan_touHit.tmpd4 = false;
            Shaerdan_touHit.tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            // Before 2.2 s of kongzhong_zhongjieji the gate is 0.25 and the base 6. From 2.2 s on,
            // the gate is 0.1 and the base 10.
            if (this.nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.2f)
            {
                Shaerdan_touHit.mintime4 = 0.25f;
                this.z = 0.2f;
                this.y = 0.1f;
                this.qingshouji();
                // qingshouji is called on both sides, without the !shouji guard, so each accepted
                // toe contact may request a reaction.
                Shaerdan_touHit.life -= 6f;
            }
            else
            {
                Shaerdan_touHit.mintime4 = 0.1f;
                this.z = 1f;
                this.y = 0.22f;
                this.qingshouji();
                // The later part of the clip costs 10 per contact but gates at only 0.1, so it can
                // land more often.
                Shaerdan_touHit.life -= 10f;
            }
        }
    }

    /// <summary>
    /// Spawns texiao at this object's position raised by posy - 1, rotated by this object's Euler
    /// angles plus (x, y, z). Example: posy 1.5 and offset (86, 135, 55) on an object at Euler (0,
    /// 90, 0) spawn 0.5 up at (86, 225, 55). The parameters y and z hide the fields of the same
    /// names, which are left untouched.
    /// </summary>
    private void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
    {
        // While zhuangtai.red is false, prefabs with any of the five listed names are not spawned.
        // The name must match exactly, so a renamed prefab bypasses the filter.
        if (!zhuangtai.red)
        {
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            {
                return;
            }
        }
        // While zhuangtai.shezhi is below 3, three of those names are also skipped, whatever
        // zhuangtai.red is.
        if (zhuangtai.shezhi < 3)
        {
            if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss")
            {
                return;
            }
        }
        // Reads world rotation as Euler angles, in the 0 to 360 range that Unity returns.
        Vector3 a = base.transform.rotation.eulerAngles;
        // The sum is not wrapped. Assigning it through eulerAngles gives the equivalent rotation,
        // so 270 + 135 = 405 acts as 45.
        a += new Vector3(x, y, z);
        this.cc.eulerAngles = a;
        // The spawn point depends only on posy, not on the rotation offset, so every effect from
        // one call sits directly above this object's origin.
        UnityEngine.Object.Instantiate(texiao, base.transform.position + new Vector3(0f, posy - 1f, 0f), this.cc);
    }
}
