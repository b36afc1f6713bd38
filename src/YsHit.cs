/*
 * Tracks this object's life and its reactions to being struck by nan1, nan2, nv1 and nv2.
 * OnTriggerEnter matches the other collider's name against each attacker's objects and subtracts
 * damage, then updates static counters in lianjicc, zhuangtai and MouseLookcc. It spawns prefabs
 * through dajitexiao and picks a reaction through one of the Houzi* setters. Those setters only
 * put YsAnimation into its hit state and choose a Hero_Hit value; AttackUpdate, first in each
 * FixedUpdate, then plays that clip and writes movey and movez until the clip nears its end. Each
 * attacker has its own cooldown gate (tm/tmpd and the numbered copies) that FixedUpdate refills,
 * and the shared fields z and y carry the push chosen by the last contact into the running
 * reaction. When life is zero or below at the end of OnTriggerEnter, the object calls wupin.open,
 * spawns siwang or siwangkong, can raise the four characters' life totals, and destroys itself.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Every method fetches YsAnimation, YsAttack, YsCaozuo, Animation, CharacterController, xuetiao_ys
/// and CursorHit from this same GameObject with GetComponent and uses the result directly. The
/// GameObject therefore needs all of these components for Update, FixedUpdate and OnTriggerEnter to
/// run.
/// </summary>
public class YsHit : MonoBehaviour {
    /// <summary>
    /// The point nv2 is drawn toward by Vector3.Lerp in FixedUpdate while nv2's PersonAttack_nv2
    /// state is dmshangtiao1, dmshangtiao2 or zhongjie and this object is nv2's target_guai.
    /// </summary>
    public Transform nv2zhua_target;
    /// <summary>
    /// AttackUpdate switches on this value each fixed step, but only while YsAnimation's state is
    /// hit. hit0 means no reaction runs. The Houzi* setters write it, and most reaction handlers
    /// put it back to hit0 when their clip ends.
    /// </summary>
    public Hero_Hit state = Hero_Hit.hit0;
    /// <summary>
    /// Static, so one index is shared by every instance of this class even though each instance has
    /// its own jian array. It steps 0 to 11 and then wraps to 0, so every jian array must hold at
    /// least 12 entries.
    /// </summary>
    public static int jiannum = 0;
    /// <summary>
    /// Every value except hit0 has a matching case and handler in AttackUpdate; hit0 falls to the
    /// default case and runs nothing.
    /// </summary>
    public enum Hero_Hit
    {
        hit0, hit1, hit2, hit3, hit10, hitfukong, hit6, hit7, hitxiapi, hitdazhao, fangyushouji
    }
    /// <summary>
    /// Push factor read by the reaction handlers as movez = -Time.deltaTime * z * k, with k varying
    /// by handler (2.4 for hit1 to hit3, 1 then 0.5 for hit10, 1.5 for hitfukong). A negative z
    /// reverses the sign of movez. Whichever contact branch ran last decides it.
    /// </summary>
    float z = 0;
    /// <summary>
    /// Vertical factor read by hitfukong (scaled by each band's rate), hit6 and hit7. hit1, hit2,
    /// hit3 and hit10 ignore it, so a value set alongside one of them stays in place for a later
    /// reaction that does read it.
    /// </summary>
    float y = 1;
    /// <summary>
    /// Set in Start from the object named gongjimubiao.
    /// </summary>
    Transform target_ren;
    public GameObject xiangjitarget;
    /// <summary>
    /// One latch shared by the dmshangtiao1 and dmshangtiao2 damage windows in FixedUpdate, so each
    /// window's damage block runs once per pass through the window. It is cleared only once the
    /// clip time goes past the window's upper bound.
    /// </summary>
    bool chufa;
    bool laguai;
    /// <summary>
    /// Playback speed that hitdazhao gives beiji01; this class never changes it from 1.
    /// </summary>
    float dazhaosudu = 1;
    /// <summary>
    /// Holds the shouji_muisc component whose shoujiyinxiao method is called after most damaging
    /// contacts taken with the attacker's caozuo component enabled.
    /// </summary>
    public GameObject shoujiyinxiao;
    /// <summary>
    /// Cooldown length for contacts gated by tmpd, which are wuqi_nan1 and jianqi1. FixedUpdate
    /// adds the step to tm until tm passes mintime, then opens tmpd. A registered contact closes
    /// tmpd, zeroes tm and usually writes a new mintime for the next window.
    /// </summary>
    float mintime = 0.3f;
    /// <summary>
    /// Time accumulated since the last tmpd contact. It stops growing once it passes mintime.
    /// </summary>
    float tm = 0;
    /// <summary>
    /// True when a wuqi_nan1 or jianqi1 contact may register.
    /// </summary>
    bool tmpd = false;
    /// <summary>
    /// The same cooldown scheme for wuqi_nan2, using tm2 and tmpd2.
    /// </summary>
    float mintime2 = 0.3f;
    float tm2 = 0;
    bool tmpd2 = false;
    /// <summary>
    /// The same cooldown scheme for the objects that feed nv1's counters (qigong, qishou, bing,
    /// huo, dazhao1, qishou1cc). huoshao also closes this gate.
    /// </summary>
    float mintime3 = 0.3f;
    float tm3 = 0;
    bool tmpd3 = false;
    /// <summary>
    /// The same cooldown scheme for nv2's objects and the two toe bone contacts.
    /// </summary>
    float mintime4 = 0.3f;
    float tm4 = 0;
    bool tmpd4 = false;
    /// <summary>
    /// A separate gate for jian_dingshen contacts, so its repeated ticks do not close or wait on
    /// tmpd4.
    /// </summary>
    float mintime_nv2dingshen = 0.3f;
    float tm_nv2dingshen = 0;
    bool tmpd_nv2dingshen = false;
    public bool qianhoupd;
    float luodilianzhao=0.35f;
    /// <summary>
    /// Prefabs passed to dajitexiao. When zhuangtai.red is false, dajitexiao skips any prefab named
    /// xueji, xuejiboss, Blood_Splash_Cone, Blood_Splash_Cone_Boss or shujingxue. siwang and
    /// siwangkong are the grounded and airborne prefabs used when life reaches zero.
    /// </summary>
    public GameObject fangyu, texiao1, texiao2,texiao3, gongtexiao, huotexiao, bingtexiao, xueji1, xueji2,xueji3, siwang,siwangkong;
    /// <summary>
    /// The default of 100 survives only when zhuangtai.hard is not 1, 2 or 3. Contact branches
    /// subtract from it, and the block at the end of OnTriggerEnter removes the object once it is
    /// zero or below.
    /// </summary>
    public float life = 100;
    /// <summary>
    /// Object carrying the lianjicc component, whose addpingjia_* methods receive a value and a
    /// move tag on many hits, and the wupin component, whose open runs when life reaches zero.
    /// </summary>
    public GameObject wupin;

    /// <summary>
    /// The four attackers. Contact branches read their PersonAttack_*, PersonAnimation_*, caozuo_*
    /// and Animation components, and Update compares them with MouseLookcc.person, so all four must
    /// be assigned.
    /// </summary>
    public Transform nan1, nan2, nv1, nv2;
    /// <summary>
    /// Switched on one at a time by nv2's jian, jian_huali1, jian_konghuali1, dazhao1_qy and
    /// dazhao2 hits. Each entry needs a jianxiaoshi component, whose showtime is reset to 0 when
    /// that entry is shown.
    /// </summary>
    public GameObject[] jian;
    /// <summary>
    /// Activated with SetActiveRecursively when jian_huali2 touches this object; its own contacts
    /// are then handled by the jian_dingshen branch.
    /// </summary>
    public GameObject jian_dingshen;
    /// <summary>
    /// A scratch rotation that dajitexiao overwrites before every Instantiate call.
    /// </summary>
    Quaternion cc;
    /// <summary>
    /// When true, reaching zero life adds 12 to the zhuangtai life total of each character whose
    /// caozuo component is enabled.
    /// </summary>
    public bool mimipd;
    /// <summary>
    /// Its jinghua_open component is given this object's YsCaozuo target and then opened when life
    /// reaches zero.
    /// </summary>
    public GameObject jingyuan;
    /// <summary>
    /// Chooses the starting life from zhuangtai.hard: 1 gives 400, 2 gives 550, 3 gives 600, and
    /// any other value keeps 100. It also ensures texiao3 has a prefab.
    /// </summary>
    void Start()
    {
        state = Hero_Hit.hit0;
        // GameObject.Find returns null when no active object has this name, and reading .transform
        // from null throws, so the scene must contain an active object named gongjimubiao.
        target_ren = GameObject.Find("gongjimubiao").transform;
        if (zhuangtai.hard == 1)
        {
            life = 400;
        }
        else if (zhuangtai.hard == 2)
        {
            life = 550;
        }
        else if (zhuangtai.hard == 3)
        {
            life = 600;
        }

        // Resources.Load is tried only when no prefab was assigned in the Inspector. If the path
        // is missing, the cast leaves texiao3 null and dajitexiao fails on its name check when
        // zhongjie1 uses it.
        if (texiao3 == null)
        {
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
        }


    }
    /// <summary>
    /// Runs once per rendered frame. It removes objects that have fallen below y = -250 and enables
    /// xuetiao_ys only on the object that the currently followed character holds as its
    /// target_guai.
    /// </summary>
    void Update()
    {
        // Destroy takes effect at the end of the frame, so the checks below still run once for an
        // object that has just fallen out.
        if (gameObject.transform.position.y < -250)
        {
            Destroy(gameObject);
        }
        // MouseLookcc.person on xiangjitarget decides which character's target_guai is compared.
        // If that person is none of the four, xuetiao_ys keeps whatever enabled state it already
        // had.
        if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv2)
        {
            // For nv2 the target comes from PersonAnimation_nv2. Each instance of this class runs
            // the same test, so only the one object equal to target_guai ends up enabled.
            if (gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
            {
                gameObject.GetComponent<xuetiao_ys>().enabled = true;
            }
            else
            {
                gameObject.GetComponent<xuetiao_ys>().enabled = false;
            }
        }
        else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan2)
        {
            // The same rule for nan2, read from PersonAnimation_nan2.
            if (gameObject.transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
            {
                gameObject.GetComponent<xuetiao_ys>().enabled = true;
            }
            else
            {
                gameObject.GetComponent<xuetiao_ys>().enabled = false;
            }
        }
        else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan1)
        {
            // The same rule for nan1, read from PersonAnimation_nan1.
            if (gameObject.transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                gameObject.GetComponent<xuetiao_ys>().enabled = true;
            }
            else
            {
                gameObject.GetComponent<xuetiao_ys>().enabled = false;
            }
        }
        else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv1)
        {
            // The same rule for nv1, read from PersonAnimation_nv1.
            if (gameObject.transform == nv1.GetComponent<PersonAnimation_nv1>().target_guai)
            {
                gameObject.GetComponent<xuetiao_ys>().enabled = true;
            }
            else
            {
                gameObject.GetComponent<xuetiao_ys>().enabled = false;
            }
        }
    }
    /// <summary>
    /// Runs at the physics rate, where Time.deltaTime returns the fixed timestep. The order is
    /// deliberate: AttackUpdate drives the current reaction first, then the five cooldowns refill,
    /// then the nv2 pull sequence may overwrite beiji01's time and speed. Because those overrides
    /// come last in the step, their values are the ones left on the clip when the step ends.
    /// </summary>
    void FixedUpdate()
    {
        AttackUpdate();
        // tm grows only while it is at or below mintime, and the step after it passes mintime
        // opens tmpd. Example with a 0.02 s step and mintime 0.3: tm passes 0.3 after about 16
        // steps and tmpd opens on the next, roughly a third of a second after the contact.
        if (tm > mintime)
        {
            tmpd = true;
        }
        else
        {
            tm += Time.deltaTime;
        }
        // nan2's gate refills the same way.
        if (tm2 > mintime2)
        {
            tmpd2 = true;
        }
        else
        {
            tm2 += Time.deltaTime;
        }
        // nv1's gate refills the same way.
        if (tm3 > mintime3)
        {
            tmpd3 = true;
        }
        else
        {
            tm3 += Time.deltaTime;
        }
        // nv2's gate refills the same way.
        if (tm4 > mintime4)
        {
            tmpd4 = true;
        }
        else
        {
            tm4 += Time.deltaTime;
        }
        // jian_dingshen's gate refills the same way, with its own length.
        if (tm_nv2dingshen > mintime_nv2dingshen)
        {
            tmpd_nv2dingshen = true;
        }
        else
        {
            tm_nv2dingshen += Time.deltaTime;
        }

        // The pull sequence applies only when this object's YsCaozuo target is nv2 and nv2 holds
        // this object as target_guai. That limits it to the single object nv2 is locked onto.
        if (gameObject.GetComponent<YsCaozuo>().target == nv2 && nv2.GetComponent<PersonAnimation_nv2>().target_guai == gameObject.transform)
        {
            // While nv2 is in shengzi_genjin and its laguai clip is past 0.02 s, this object is
            // held in place. Zeroing z and y makes hit1 push nothing, and beiji01 is pinned at
            // 0.02 s every step.
            if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.shengzi_genjin && nv2.gameObject.GetComponent<Animation>()["laguai"].time > 0.02f)
            {
                z = 0;
                y = 0;
                // Houzihit1 sets beiji01's time to 0.15 s; the next line replaces that with 0.02
                // s, so the clip never advances past its start while the hold lasts.
                Houzihit1();
                gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                // hit1 already set beiji01 to speed 0.7 earlier in this step through AttackUpdate.
                // Writing 0.1 afterwards makes 0.1 the value left on the clip.
                gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
            }
            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao1)
            {
                // dmshangtiao1 uses three windows on nv2's kongzhongcaita clip. Before 0.2 s nv2
                // is drawn toward nv2zhua_target; from 0.2 to 0.6 s this object is held with z 1;
                // from 0.6 to 0.8 s one damaging hit is applied. Clip times of exactly 0.2, 0.6 or
                // 0.8 match none of the windows.
                if(nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.2f)
                {
                    // Lerp with Time.deltaTime * 10 closes a fixed fraction of the remaining gap
                    // each step. At a 0.02 s step that is 20%, so a 10 unit gap becomes 8, then
                    // 6.4, then 5.12.
                    nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10);
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.6f)
                {
                    // z 1 with the same hold as shengzi_genjin. hit1 would push by z, but beiji01
                    // stays pinned at 0.02 s, inside hit1's 0 to 0.3 s push window.
                    y = 0;
                    z = 1;
                    Houzihit1();
                    gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                    gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.6f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.8f && !chufa)
                {
                    // chufa makes the damage below run only once, although the 0.6 to 0.8 s window
                    // lasts several fixed steps.
                    chufa = true;
                    mintime4 = 0.3f;
                    // A negative z turns hit3's push around. movez becomes -0.02 * -3.5 * 2.4 =
                    // +0.168 per step at a 0.02 s step, the opposite sign of an ordinary hit; y
                    // 2.3 waits for a reaction that reads y.
                    y = 2.3f;
                    z = -3.5f;
                    // Damage is a base of 20, plus a pingjia bonus (pingjia 3 to 7 add 2.5, 5, 10,
                    // 17.5 or 25; other values add nothing), plus half of gongjiadd_nv2, plus
                    // buff_gongjiadd while either nv2 buff timer is positive. Example: pingjia 5,
                    // gongjiadd_nv2 8, no buff gives 20 + 10 + 4 = 34.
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
                    // Half of zhuangtai.gongjiadd_nv2 is subtracted on every pass, whatever
                    // pingjia is.
                    life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                    // The full buff_gongjiadd applies when either buff_gongjitime_nv2 or
                    // buff_wuditime_nv2 is above zero.
                    if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    {
                        life -= zhuangtai.buff_gongjiadd;
                    }
                    zhuangtai.nuqi_nv2 += 5;
                    // Houzihit3 comes after z and y are set, so hit3 uses these values when
                    // AttackUpdate runs it in the next step.
                    Houzihit3();
                    // The middle three arguments of dajitexiao are Euler offsets added to this
                    // object's rotation, and the last is a height. Here an 88 degree z offset with
                    // 2.5 spawns texiao2 3.5 units above the pivot.
                    dajitexiao(texiao2, 0, 0, 88, 2.5f);
                    // layuan and layuanfx are static fields of MouseLookcc. Branches throughout
                    // this class set layuan to true and give layuanfx either a constant or a value
                    // taken from an attacker's clip time.
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    // lianjicc.lianji is a static counter raised once per counted hit, and
                    // lianjidjs is set to 1 alongside it every time.
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 86, 135, 55, 2.5f);
                    dajitexiao(xueji2, 178, 135, 55, 2.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 6f);
                    // The move tag passed to addpingjia_nv2 names the attack that registered this
                    // hit.
                    wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "xiapi_nv2");
                    // This damage can bring life to zero outside any trigger event, so
                    // OnTriggerEnter is called directly with this object's own
                    // CharacterController. That collider's name is this object's name, which none
                    // of the branches test, so the call reaches the life check at the end of
                    // OnTriggerEnter. If YsCaozuo.chuchang is true, the call returns before that
                    // check.
                    if (life <= 0) { OnTriggerEnter(GetComponent<CharacterController>()); }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.8f)
                {
                    // Clearing chufa past 0.8 s lets the next pass through kongzhongcaita deal
                    // damage again.
                    chufa = false;
                }
            }
            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao2)
            {
                // dmshangtiao2 follows the same pattern on nv2's dimianshangti clip with earlier
                // windows. The pull and the hold share the first 0.2 s, and the single damaging
                // hit lands between 0.2 and 0.4 s.
                if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.2f)
                {
                    // Unlike dmshangtiao1, the pull and the hold on beiji01 happen in the same
                    // step during the first 0.2 s.
                    nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10);
                    y = 0;
                    z = 1;
                    Houzihit1();
                    gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                    gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                }
                else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.4f&&!chufa)
                {
                    // This shares the chufa latch with dmshangtiao1. The latch is cleared only
                    // when dimianshangti passes 0.4 s.
                    chufa = true;
                    mintime4 = 0.3f;
                    // A positive z 3.5 with y 1 gives hit3 a movez of -0.168 per step at a 0.02 s
                    // step, the mirror of dmshangtiao1's reversed push.
                    y = 1;
                    z = 3.5f;
                    // The damage follows the same formula as dmshangtiao1, and the move tag
                    // shangtiao_nv2 tells the two apart.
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
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 86, 135, 55, 2.5f);
                    dajitexiao(xueji2, 178, 135, 55, 2.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f, 6f);
                    wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "shangtiao_nv2");
                    if (life <= 0) { OnTriggerEnter(GetComponent<CharacterController>()); }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.4f)
                {
                    // Once dimianshangti passes 0.4 s the latch reopens for the next use of
                    // dmshangtiao2 or dmshangtiao1.
                    chufa = false;
                }
            }else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.zhongjie)
            {
                // During zhongjie this block only pulls nv2 toward nv2zhua_target, for the first
                // 0.9 s of kongzhong_zhongjieji. It applies no damage and starts no reaction.
                if (nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 0.9f)
                {
                    nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10);
                }
            }
        }
    }
    /// <summary>
    /// Dispatches the current reaction only while YsAnimation's state is hit. Outside that state,
    /// state may still hold a reaction value but nothing plays, and the value stays until a Houzi*
    /// setter or a handler changes it.
    /// </summary>
    void AttackUpdate()
    {
        // When a handler ends its reaction it sets YsAnimation to idle or jumpdaiji. From the next
        // step this test fails, even for hitfukong, which leaves state unchanged.
        if (gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.hit)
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
                // hit0 lands here and does nothing.
                default:
                    break;
            }
        }
        // CursorHit is enabled only on the object nv2 targets; the other three characters' targets
        // are not consulted. While nv2's target_guai is null, CursorHit keeps its previous enabled
        // state.
        if (nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
        {
            if (nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai == gameObject.transform)
            {
                gameObject.GetComponent<CursorHit>().enabled = true;
            }
            else
            {
                gameObject.GetComponent<CursorHit>().enabled = false;
            }
        }
    }
    /// <summary>
    /// The fangyushouji reaction plays its clip at speed 1 and turns through zhuan during the first
    /// 0.2 s. It also holds a constant negative movey and pushes back only for clip times 0 to 0.3
    /// s, at 0.2 times z.
    /// </summary>
    void fangyushouji()
    {
        gameObject.GetComponent<Animation>().Play("fangyushouji");
        gameObject.GetComponent<Animation>()["fangyushouji"].speed = 1;
        // zhuan runs on every step while the clip time is under 0.2 s. Rewinding the clip to 0.15
        // s in Houzifangyu therefore brings back a few steps of turning.
        if (gameObject.GetComponent<Animation>()["fangyushouji"].time < 0.2f)
        {
            GetComponent<YsAnimation>().zhuan();
        }
        // movey is rewritten every step as -5 times the step, which is -0.1 per step at a 0.02 s
        // step, for as long as this reaction runs.
        GetComponent<YsAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["fangyushouji"].time > 0 && gameObject.GetComponent<Animation>()["fangyushouji"].time < 0.3f)
        {
            // Example: nan1's attack1 sets z 1.5, giving -0.02 * 1.5 * 0.2 = -0.006 per step, a
            // twelfth of hit1's push for the same z.
            GetComponent<YsAnimation>().movez = -Time.deltaTime * z * 0.2f;
        }
        else
        {
            GetComponent<YsAnimation>().movez = 0;
        }
        // The end test subtracts 0.1 s and fps.ccyanchi from the clip length, so control returns
        // shortly before the clip finishes. If the clip is shorter than that margin, the test
        // passes on the first step.
        if (gameObject.GetComponent<Animation>()["fangyushouji"].time > gameObject.GetComponent<Animation>()["fangyushouji"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// The beiji01 reaction plays at speed 0.7. Houzihit1 starts it at clip time 0.15, so the 0 to
    /// 0.3 s push window covers 0.15 s of clip, about 0.21 s of real time at that speed.
    /// </summary>
    void hit1()
    {
        gameObject.GetComponent<Animation>().Play("beiji01");
        // Speed is set every step, which is why the nv2 hold in FixedUpdate must write its own
        // speed after AttackUpdate runs.
        gameObject.GetComponent<Animation>()["beiji01"].speed = 0.7f;
        // zhuan runs during the first 0.2 s of clip. Because Houzihit1 starts at 0.15 s, only
        // about 0.05 s of clip, roughly 0.07 s of real time, is spent turning.
        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            GetComponent<YsAnimation>().zhuan();
        }
        // The step's negative movey is applied throughout the reaction, not only inside the push
        // window.
        GetComponent<YsAnimation>().movey = -Time.deltaTime * 5;
        // The lower bound is exclusive, so a clip pinned at exactly 0 gets no push, while the nv2
        // hold at 0.02 s does fall inside the window.
        if (gameObject.GetComponent<Animation>()["beiji01"].time > 0 && gameObject.GetComponent<Animation>()["beiji01"].time < 0.3f)
        {
            // The push per step is Time.deltaTime * z * 2.4. Example: z 1.5 and a 0.02 s step give
            // movez -0.072.
            GetComponent<YsAnimation>().movez = -Time.deltaTime * z * 0.8f*3f;
        }
        else
        {
            GetComponent<YsAnimation>().movez = 0;
        }
        // The same early-end margin as fangyushouji; after it, YsAnimation's state is idle and
        // AttackUpdate stops dispatching.
        if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            // Resetting state to hit0 means a later Houzihit3, Houzihit10 and similar setters do
            // not treat their next call as a repeat, so they do not rewind their clip.
            state = Hero_Hit.hit0;
            gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Used after Houzihitdazhao. It plays beiji01 at dazhaosudu with movey held at 0 and a small
    /// fixed negative movez that ignores z. Houzihitdazhao sets no clip time, so beiji01 continues
    /// from wherever it was.
    /// </summary>
    void hitdazhao()
    {
        gameObject.GetComponent<Animation>().Play("beiji01");
        gameObject.GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            GetComponent<YsAnimation>().zhuan();
        }
        GetComponent<YsAnimation>().movey = 0;
        // -0.1 times the step is -0.002 per step at a 0.02 s step, independent of the z left by
        // any earlier contact.
        GetComponent<YsAnimation>().movez = -Time.deltaTime * 0.1f;
        if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Same shape as hit1 on beiji02, which Houzihit2 starts at 0.15 s.
    /// </summary>
    void hit2()
    {
        gameObject.GetComponent<Animation>().Play("beiji02");
        gameObject.GetComponent<Animation>()["beiji02"].speed = 0.7f;
        if (gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            GetComponent<YsAnimation>().zhuan();
        }
        GetComponent<YsAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["beiji02"].time > 0 && gameObject.GetComponent<Animation>()["beiji02"].time < 0.3f)
        {
            GetComponent<YsAnimation>().movez = -Time.deltaTime * z * 0.8f * 3f;
        }
        else
        {
            GetComponent<YsAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji02"].time > gameObject.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Same shape as hit1 on beiji03, with the push window extended to 0.35 s. Houzihit3 rewinds
    /// beiji03 to 0 only when hit3 was already running.
    /// </summary>
    void hit3()
    {
        gameObject.GetComponent<Animation>().Play("beiji03");
        gameObject.GetComponent<Animation>()["beiji03"].speed = 0.7f;
        if (gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            GetComponent<YsAnimation>().zhuan();
        }
        GetComponent<YsAnimation>().movey = -Time.deltaTime * 5;
        // When Houzihit3 rewinds the clip to 0, the full 0.35 s window is available, which is 0.5
        // s of real time at speed 0.7.
        if (gameObject.GetComponent<Animation>()["beiji03"].time > 0 && gameObject.GetComponent<Animation>()["beiji03"].time < 0.35f)
        {
            GetComponent<YsAnimation>().movez = -Time.deltaTime * z * 0.8f * 3f;
        }
        else
        {
            GetComponent<YsAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji03"].time > gameObject.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// The beiji10 reaction turns at speed 1 during the first 0.2 s, then plays at
    /// YsAnimation.suijiqishen. The push is z per unit time up to 0.55 s of clip and half of that
    /// up to 1.85 s.
    /// </summary>
    void hit10()
    {
        gameObject.GetComponent<Animation>().Play("beiji10");
        // Unlike hit1, the speed depends on the clip time, so the 0.2 s turning phase always plays
        // at 1.
        if (gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
        {
            GetComponent<YsAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["beiji10"].speed = 1;
        }
        else
        {
            // The speed after 0.2 s comes from YsAnimation.suijiqishen, so the real-time length of
            // the rest of the clip depends on that value.
            gameObject.GetComponent<Animation>()["beiji10"].speed = gameObject.GetComponent<YsAnimation>().suijiqishen;
        }
        GetComponent<YsAnimation>().movey = -Time.deltaTime * 5;
        // Example: z 6 from nan1's attack5 with a 0.02 s step gives -0.12 per step up to 0.55 s of
        // clip.
        if (gameObject.GetComponent<Animation>()["beiji10"].time > 0 && gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
        {
            GetComponent<YsAnimation>().movez = -Time.deltaTime * z;
        }
        else if (gameObject.GetComponent<Animation>()["beiji10"].time > 0.55f&& gameObject.GetComponent<Animation>()["beiji10"].time < 1.85f)
        {
            // The second band halves the push, to -0.06 per step in the same example, until 1.85
            // s.
            GetComponent<YsAnimation>().movez = -Time.deltaTime * z * 0.5f;
        }
        else
        {
            GetComponent<YsAnimation>().movez = 0;
        }
        // On the end test the reaction returns to hit0 and idle, as hit1 does.
        if (gameObject.GetComponent<Animation>()["beiji10"].time > gameObject.GetComponent<Animation>()["beiji10"].length - 0.1f- fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// The beiji_tiao reaction. Up to 0.35 s of clip, movez stays at -1.5 z per unit time while
    /// movey steps through 18.5, 13.5, 10.5, 5.5, 2, 0 and -1 times y. Playback speed falls from 1
    /// to 0.2 across the same bands, so the later bands last longer in real time. Example with y 1
    /// and a 0.02 s step: movey is 0.37 per step in the first band and 0.11 in the fourth.
    /// </summary>
    void hitfukong()
    {
        gameObject.GetComponent<Animation>().Play("beiji_tiao");
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
        {
            GetComponent<YsAnimation>().zhuan();
        }
        // This default negative movey is overwritten inside the bands, so it applies only at the
        // exact band edges and after the clip passes 0.35 s, where the else branch zeroes it
        // anyway.
        GetComponent<YsAnimation>().movey = -Time.deltaTime * 5;
        // The bands are open intervals, so a clip time of exactly 0.05, 0.1 and so on falls
        // through to the else branch and zeroes both movements for that step.
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0 && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            GetComponent<YsAnimation>().movez = -Time.deltaTime*1.5f* z;
            GetComponent<YsAnimation>().movey = Time.deltaTime * 18.5f*y;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            GetComponent<YsAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<YsAnimation>().movey = Time.deltaTime * 13.5f * y;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            GetComponent<YsAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<YsAnimation>().movey = Time.deltaTime *10.5f*y;
            // From here the clip slows: at 0.8 speed the 0.05 s band takes about 0.0625 s of real
            // time, and at 0.2 speed the last 0.07 s band takes 0.35 s.
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.8f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.18f)
        {
            GetComponent<YsAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<YsAnimation>().movey = Time.deltaTime * 5.5f * y;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.5f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.18f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            GetComponent<YsAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<YsAnimation>().movey = Time.deltaTime * 2f * y;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.4f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            GetComponent<YsAnimation>().movez = -Time.deltaTime * 1.5f * z;
            // movey reaches 0 in this band and turns negative in the next.
            GetComponent<YsAnimation>().movey = 0;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.3f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.28f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.35f)
        {
            GetComponent<YsAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<YsAnimation>().movey = -Time.deltaTime * 1f * y;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.2f;
        }
        else
        {
            // Past 0.35 s both movements are zeroed for the rest of the clip.
            GetComponent<YsAnimation>().movez = 0;
            GetComponent<YsAnimation>().movey = 0;
        }
        // Unlike the ground reactions, state is not set back to hit0 here. YsAnimation moves to
        // jumpdaiji while state stays hitfukong until a Houzi* setter replaces it.
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > gameObject.GetComponent<Animation>()["beiji_tiao"].length- 0.1f - fps.ccyanchi)
        {
            GetComponent<YsAnimation>().movez = 0;
            GetComponent<YsAnimation>().movey = 0;
            gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// The beiji06 reaction plays at speed 1. movey uses y and movez uses 1.2 z, but only during
    /// the first 0.1 s of clip; after that both are zero. It ends in jumpdaiji rather than idle.
    /// </summary>
    void hit6()
    {
        gameObject.GetComponent<Animation>().Play("beiji06");
        gameObject.GetComponent<Animation>()["beiji06"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            GetComponent<YsAnimation>().zhuan();
        }
        // Example: y 1 and z 2 with a 0.02 s step give movey -0.02 and movez -0.048 per step
        // inside the window.
        if (gameObject.GetComponent<Animation>()["beiji06"].time > 0 && gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            GetComponent<YsAnimation>().movey = -Time.deltaTime*y;
            GetComponent<YsAnimation>().movez = -Time.deltaTime*z * 1.2f;
        }
        else
        {
            GetComponent<YsAnimation>().movey = 0;
            GetComponent<YsAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji06"].time > gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            // state returns to hit0 while YsAnimation moves to jumpdaiji, so AttackUpdate stops
            // dispatching from the next step.
            gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// Same as hit6 on beiji07, including the 0.1 s window and the jumpdaiji ending.
    /// </summary>
    void hit7()
    {
        gameObject.GetComponent<Animation>().Play("beiji07");
        gameObject.GetComponent<Animation>()["beiji07"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            GetComponent<YsAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > 0 && gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            GetComponent<YsAnimation>().movey = -Time.deltaTime * y;
            GetComponent<YsAnimation>().movez = -Time.deltaTime * z * 1.2f;
        }
        else
        {
            GetComponent<YsAnimation>().movey = 0;
            GetComponent<YsAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// While the CharacterController is not grounded, movey is -58 per unit time, which is -1.16
    /// per step at a 0.02 s step. On the first grounded step it sets y 0.5 and z 1, shakes the
    /// camera, spawns texiao2, xueji1 and xueji2, and switches state straight to hitfukong. From
    /// then on hitfukong's bands apply.
    /// </summary>
    void hitxiapi()
    {
        // The speed is written before CrossFade on every step, so beijidaiji plays at 0.1 however
        // many times the cross-fade is requested.
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji",0.2f);
        if (gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            GetComponent<YsAnimation>().zhuan();
        }
        // isGrounded reflects the CharacterController's last Move call, so this test reads the
        // result of the previous step's movement.
        if(GetComponent<CharacterController>().isGrounded)
        {
            y = 0.5f;
            z = 1;
            GetComponent<YsAnimation>().movey = 0;
            GetComponent<YsAnimation>().movez = 0;
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 7f);
            dajitexiao(texiao2, 0f, 0f, -5, 1.5f);
            dajitexiao(xueji1, 86, 135, 55, 3.5f);
            dajitexiao(xueji2, 178, 135, 55, 3.5f);
            // state is assigned directly instead of through Houzihitfukong, so beiji_tiao's time
            // is not rewound by this switch.
            state = Hero_Hit.hitfukong;
        }
        else
        {
            // The fall speed is rewritten every airborne step. movez is not touched here and keeps
            // whatever value it last had.
            GetComponent<YsAnimation>().movey = -Time.deltaTime * 58;
        }
    }
    /// <summary>
    /// Starts or restarts the fangyushouji reaction. A repeat rewinds the clip to 0.15 s. A first
    /// call leaves the clip time as the Animation component has it.
    /// </summary>
    public void Houzifangyu()
    {
        // Putting YsAnimation into hit is what lets AttackUpdate dispatch the reaction on the next
        // fixed step.
        gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.hit;
        if(state== Hero_Hit.fangyushouji)
        {
            gameObject.GetComponent<Animation>()["fangyushouji"].time = 0.15f;
        }
        state = Hero_Hit.fangyushouji;
    }
    /// <summary>
    /// Always jumps beiji01 to 0.15 s, whether or not hit1 was already running, so each call
    /// replays the reaction from that point.
    /// </summary>
    public void Houzihit1()
    {
        gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["beiji01"].time = 0.15f;
        state = Hero_Hit.hit1;
    }
    /// <summary>
    /// Same as Houzihit1 but for beiji02 and hit2.
    /// </summary>
    public void Houzihit2()
    {
        gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["beiji02"].time = 0.15f;
        state = Hero_Hit.hit2;
    }
    /// <summary>
    /// Rewinds beiji03 to 0 only when hit3 was already the reaction. Switching to hit3 from another
    /// reaction leaves beiji03's time as it was.
    /// </summary>
    public void Houzihit3()
    {
        gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.hit;
        if (state==Hero_Hit.hit3)
        {
            gameObject.GetComponent<Animation>()["beiji03"].time = 0;
        }
        state = Hero_Hit.hit3;
    }
    /// <summary>
    /// The same repeat-only rewind rule for beiji10 and hit10.
    /// </summary>
    public void Houzihit10()
    {
        gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit10)
        {
            gameObject.GetComponent<Animation>()["beiji10"].time = 0.0f;
        }
        
        state = Hero_Hit.hit10;
    }
    /// <summary>
    /// The same repeat-only rewind rule for beiji_tiao and hitfukong.
    /// </summary>
    public void Houzihitfukong()
    {
        gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitfukong)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
        }
       
        state = Hero_Hit.hitfukong;
    }
    /// <summary>
    /// The same repeat-only rewind rule for beiji06 and hit6.
    /// </summary>
    public void Houzihit6()
    {
        gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit6)
        {
            gameObject.GetComponent<Animation>()["beiji06"].time = 0;
        }
     
        state = Hero_Hit.hit6;
    }
    /// <summary>
    /// The same repeat-only rewind rule for beiji07 and hit7.
    /// </summary>
    public void Houzihit7()
    {
        gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit7)
        {
            gameObject.GetComponent<Animation>()["beiji07"].time = 0f;
        }
    
        state = Hero_Hit.hit7;
    }
    /// <summary>
    /// On a repeat it rewinds beiji_tiao, the clip hitfukong plays after landing, while beijidaiji,
    /// the clip hitxiapi itself plays, keeps its time.
    /// </summary>
    public void Houzihitxiapi()
    {
        gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitxiapi)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
   
        state = Hero_Hit.hitxiapi;
    }
    /// <summary>
    /// Sets no clip time, so hitdazhao picks up beiji01 wherever it stands.
    /// </summary>
    public void Houzihitdazhao()
    {
        gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.hit;
        state = Hero_Hit.hitdazhao;
    }
    /// <summary>
    /// Each branch tests the other collider's name and requires that attacker's gate (tmpd, tmpd2,
    /// tmpd3, tmpd4 or tmpd_nv2dingshen) to be open. A matched branch usually subtracts damage,
    /// closes its gate, sets z and y, and starts a reaction. In many branches, an object whose
    /// YsAnimation state is attack only shows the fangyu prefab and returns, and in the fangyu case
    /// it also starts the fangyushouji reaction. Any return before the end skips the life check, so
    /// life lowered before such a return is acted on by a later call.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // While YsCaozuo.chuchang is true every contact is ignored, including the diaoluo objects
        // and the life check at the end.
        if (gameObject.GetComponent<YsCaozuo>().chuchang)
        {
            return;
        }
        // Contact with objects of these three names sets life to 0. No later branch tests these
        // names, so the method falls through to the life check at its end.
        if(other.gameObject.name== "diaoluo_hei"|| other.gameObject.name == "diaoluo_hei_nan1" || other.gameObject.name== "diao_bug")
        {
            life  =0;
        }
        // wuqi_nan1 contacts. Damage is taken before the attack-specific branches and their fangyu
        // tests, so even a contact that ends in fangyushouji costs life.
        if (other.gameObject.name == "wuqi_nan1" && tmpd)
        {
            // The full formula applies only when caozuo_nan1 is enabled; otherwise every
            // registered contact costs exactly 1.
            if (nan1.GetComponent<caozuo_nan1>().enabled)
            {
                // Base 15, plus the pingjia bonus, plus half of gongjiadd_nan1, plus half of
                // buff_gongjiadd while a nan1 buff timer is positive. Example: pingjia 4,
                // gongjiadd_nan1 10, buff_gongjiadd 6 with a buff running gives 15 + 5 + 5 + 3 =
                // 28.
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
                if (zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd*0.5f;
                }
                // The shouji_muisc sound call sits inside the caozuo_nan1 test, so contacts while
                // it is disabled stay silent here.
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else { life--; }
            // The gate closes before the attack branches, so even the branches that return early
            // still start the cooldown.
            tmpd = false;
            tm = 0;
            // PersonAttack_nan1.dazhong is raised here only when this object is nan1's current
            // target_guai.
            if (gameObject.transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                PersonAttack_nan1.dazhong = true;
            }
            // 0.2 s is the cooldown left in place when nan1's attack state matches none of the
            // branches below; most branches replace it.
            mintime = 0.2f;
            // Every registered wuqi_nan1 contact adds 1 to zhuangtai.nuqi_nan1, including contacts
            // that end in a fangyu return.
            zhuangtai.nuqi_nan1 += 1;
            // Most branches from here have three outcomes. If YsAttack is in fangyu while
            // YsAnimation is in attack, the object gets fangyushouji. If it is in attack in any
            // other YsAttack state, it only shows the fangyu prefab and keeps its current action.
            // Otherwise it takes the reaction chosen in that branch.
            if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack1)
            {
                // The cooldown for the attack1 to attack3 contacts.
                mintime = 0.3f;
                z = 1.5f;
                // Both conditions must hold: the fangyu attack state on its own, without
                // YsAnimation in attack, falls through to the ordinary reaction.
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    // No Houzi* setter is called, so YsAnimation stays in attack and the current
                    // action is not interrupted.
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else
                {
                    // z 1.5 with beiji01; the effect rotation offset of -55 degrees on z differs
                    // per attack.
                    Houzihit1();
                    dajitexiao(texiao1, 0f, 0f, -55, 1.5f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        // The lianji counter, the xueji effects and addpingjia_nan1 are all tied
                        // to caozuo_nan1 being enabled; with it disabled, only the reaction and
                        // texiao1 happen.
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        // Random.Range with int arguments returns 0 to 9, so < 5 is a 50% chance.
                        if(Random.Range(0,10) < 5)
                        {
                            dajitexiao(xueji1, 0f, 195f, -5, 1.5f);
                            dajitexiao(xueji2, 0f, 185f, 0, 1.5f);
                        }
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    }
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack2)
            {
                // attack2 uses the same cooldown as attack1 with a stronger push, z 2.5, and the
                // beiji02 reaction.
                mintime = 0.3f;
                z = 2.5f;
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else
                {
                    Houzihit2();
                    dajitexiao(texiao1, 0f, 0f, -10, 1.5f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0f, 85f, -5, 1.5f);
                            dajitexiao(xueji2, 0f, 95f, 0, 1.5f);
                        }
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    }
                }

            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack3)
            {
                // attack3 uses z 2 with beiji03. With caozuo_nan1 enabled it also sets layuanfx to
                // 1 and adds a second, lighter camera shake.
                mintime = 0.3f;
                z = 2f;
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else
                {
                    Houzihit3();
                    dajitexiao(texiao1, 0f, 0f, 55, 1.5f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        // layuan is set with a fixed layuanfx of 1 here, unlike attack4 below,
                        // which reads nan1's clip time.
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = 1;
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 86, 135, 55, 1.5f);
                            dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 7f);
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    }
                }

            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack4 )
            {
                // attack4 is a multi-hit attack. Only contacts while nan1's putonggongji4 time is
                // in 0.2 to 0.4, 0.5 to 0.7, 0.8 to 1.0 or 1.6 to 1.9 s start a reaction. Contacts
                // outside those windows were already damaged and gated above but do nothing more.
                mintime = 0.2f;
                // The first three windows use z 0.01, so hit1 and hit2 barely move the object. The
                // last window switches to z 3 with a longer 0.35 s cooldown.
                if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.2f && nan1.GetComponent<Animation>()["putonggongji4"].time < 0.4f)
                {
                    // z 0.01 gives hit1 only -0.02 * 0.01 * 2.4 = -0.00048 per step at a 0.02 s
                    // step.
                    z = 0.01f;
                    if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                    {
                        Houzifangyu();
                        dajitexiao(fangyu, 0f, 0f, -5, 2f);
                        if (nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                        }
                        return;
                    }
                    else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                    {
                        dajitexiao(fangyu, 0f, 0f, -5, 2f);
                        if (nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                        }
                        return;
                    }
                    else
                    {
                        Houzihit1();
                        if (nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            lianjicc.lianji++;
                            lianjicc.lianjidjs = 1;
                            MouseLookcc.layuan = true;
                            // layuanfx takes the negated putonggongji4 time from the Animation on
                            // YsAnimation.target, not from nan1 directly. A contact at 0.3 s gives
                            // -0.3.
                            MouseLookcc.layuanfx = -gameObject.GetComponent<YsAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
                            dajitexiao(texiao1, 0f, 0f, 25, 1.5f);
                            dajitexiao(xueji1, 0f, 195f, -5, 1.5f);
                            dajitexiao(xueji2, 0f, 185f, 0, 1.5f);
                            wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                        }

                    }
                }
                else if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.5f && nan1.GetComponent<Animation>()["putonggongji4"].time < 0.7f)
                {
                    // The second window gives beiji02 and a -15 degree z offset for texiao1.
                    z = 0.01f;
                    if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                    {
                        Houzifangyu();
                        dajitexiao(fangyu, 0f, 0f, -5, 2f);
                        if (nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                        }
                        return;
                    }
                    else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                    {
                        dajitexiao(fangyu, 0f, 0f, -5, 2f);
                        if (nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                        }
                        return;
                    }
                    else
                    {
                        Houzihit2();
                        if (nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            lianjicc.lianji++;
                            lianjicc.lianjidjs = 1;
                            MouseLookcc.layuan = true;
                            MouseLookcc.layuanfx = -gameObject.GetComponent<YsAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
                            dajitexiao(texiao1, 0f, 0f, -15, 1.5f);
                            if (Random.Range(0, 10) < 5)
                            {
                                dajitexiao(xueji1, 0f, 85f, -5, 1.5f);
                                dajitexiao(xueji2, 0f, 95f, 0, 1.5f);
                            }
                            wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                        }
                    }
                }
                else if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.8f && nan1.GetComponent<Animation>()["putonggongji4"].time < 1f)
                {
                    z = 0.01f;
                    if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                    {
                        Houzifangyu();
                        dajitexiao(fangyu, 0f, 0f, -5, 2f);
                        if (nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                        }
                        return;
                    }
                    else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                    {
                        dajitexiao(fangyu, 0f, 0f, -5, 2f);
                        if (nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                        }
                        return;
                    }
                    else
                    {
                        Houzihit1();
                        if (nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            lianjicc.lianji++;
                            lianjicc.lianjidjs = 1;
                            MouseLookcc.layuan = true;
                            // In the third window the time is doubled, so a contact at 0.9 s gives
                            // -1.8.
                            MouseLookcc.layuanfx = -gameObject.GetComponent<YsAnimation>().target.GetComponent<Animation>()["putonggongji4"].time * 2f;
                            dajitexiao(texiao1, 0f, 0f, 25, 1.5f);
                            dajitexiao(xueji1, 0f, 195f, -5, 1.5f);
                            dajitexiao(xueji2, 0f, 185f, 0, 1.5f);
                            wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                        }
                    }
                }
                else if (nan1.GetComponent<Animation>()["putonggongji4"].time > 1.6f && nan1.GetComponent<Animation>()["putonggongji4"].time < 1.9f)
                {
                    // The 1.6 to 1.9 s window uses a longer cooldown of 0.35 s and z 3 with
                    // beiji03.
                    mintime = 0.35f;
                    // z 3 pushes hit3 by -0.144 per step at a 0.02 s step.
                    z = 3f;
                    if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                    {
                        Houzifangyu();
                        dajitexiao(fangyu, 0f, 0f, -5, 2f);
                        if (nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                        }
                        return;
                    }
                    else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                    {
                        dajitexiao(fangyu, 0f, 0f, -5, 2f);
                        if (nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                        }
                        return;
                    }
                    else
                    {
                        Houzihit3();
                        if (nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            lianjicc.lianji++;
                            lianjicc.lianjidjs = 1;
                            MouseLookcc.layuan = true;
                            MouseLookcc.layuanfx = -gameObject.GetComponent<YsAnimation>().target.GetComponent<Animation>()["putonggongji4"].time * 2f;
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6f);
                            dajitexiao(texiao1, 0f, 0f, -35, 1.5f);
                            if (Random.Range(0, 10) < 5)
                            {
                                dajitexiao(xueji1, 0f, 85f, -5, 1.5f);
                                dajitexiao(xueji2, 0f, 95f, 0, 1.5f);
                                // Time.timeScale is global, so this slows every object in the
                                // scene, not just this one.
                                Time.timeScale = 0.8f;
                            }
                            wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                        }
                    }
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack5)
            {
                // attack5 has no fangyu test, so the reaction starts even on an object in attack.
                mintime = 0.3f;
                z = 6;
                // With zhuangtai.hard below 3 the object always gets hit10. On hard 3 or above it
                // gets hit10 only when caozuo_nan1 is enabled, although texiao1 still spawns
                // either way.
                if (zhuangtai.hard < 3)
                {
                    Houzihit10();
                }
                else if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    Houzihit10();
                }
                // texiao1 spawns for every attack5 contact, including the hard 3 case where no
                // reaction starts.
                dajitexiao(texiao1, 0f, 0f, -55, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -2;
                    dajitexiao(xueji1, 86, 135, 55, 1.5f);
                    dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    Time.timeScale = 0.4f;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 7);
                    zhuangtai.nuqi_nan1 += 8;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "putonggongji5_nan1");
                    // With caozuo_nan1 enabled this adds 35 to the 15-based damage above, and
                    // zhuangtai.nuqi_nan1 gains 8 on top of the 1 from every contact.
                    life -= 35;
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali2)
            {
                // These values apply outside dimianhuali2's 1.55 to 1.8 s window. Inside it z
                // drops to 0, y to 0.4, the CharacterController radius shrinks to 0.00011, and
                // beiji03 is used.
                z = 3.5f;
                y = 0.5f;
                // suiji is 0, 1 or 2, giving hit1, hit2 or hit3 with equal odds outside the
                // window.
                int suiji = Random.Range(0, 3);
                mintime = 0.1f;
                // The window is open on both ends, so contacts at exactly 1.55 or 1.8 s use the
                // random reaction.
                if (nan1.GetComponent<Animation>()["dimianhuali2"].time > 1.55f && nan1.GetComponent<Animation>()["dimianhuali2"].time < 1.8f)
                {
                    z = 0;
                    y = 0.4f;
                    // The radius change is written on every contact inside this window, and this
                    // method does not restore it.
                    GetComponent<CharacterController>().radius = 0.00011f;
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                        // With caozuo_nan1 enabled the window also sets Time.timeScale to 0.3,
                        // before the fangyu test, so the slowdown happens even when that test
                        // returns.
                        Time.timeScale = 0.3f;
                    }
                    // Inside the window only the fangyu test returns early; an object in attack
                    // without fangyu still gets Houzihit3.
                    if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                    {
                        Houzifangyu();
                        dajitexiao(fangyu, 0f, 0f, -5, 2f);
                        if (nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                        }
                        return;
                    }
                    // This runs after the fangyu test has passed, so it cannot override a
                    // fangyushouji reaction.
                    Houzihit3();
                }

                else
                {
                    if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                    {
                        Houzifangyu();
                        dajitexiao(fangyu, 0f, 0f, -5, 2f);
                        if (nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                        }
                        return;
                    }
                    // Outside the window the same single fangyu test applies before the random
                    // reaction.
                    if (suiji == 0)
                    {
                        Houzihit1();
                    }
                    else if (suiji == 1)
                    {
                        Houzihit2();
                    }
                    else if (suiji == 2)
                    {
                        Houzihit3();
                    }
                }
                // This block runs for both the window and the random case.
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    // layuanfx follows the combo clip: a contact at 1.6 s gives 3.2.
                    MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["dimianhuali2"].time * 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(texiao1, 0f, 0f, 5, 1.5f);
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 75f, -5, 1.5f);
                        dajitexiao(xueji2, 0f, 85f, 0, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1)
            {
                // zhongjie1 has no fangyu test. Inside 0.25 to 0.5 s of zhongjieji_KongZhong_1 the
                // object is held with z 0 and y 0.01, its radius shrunk, and beiji03 started.
                z = 3.5f;
                y = 0.5f;
                // The suiji value drawn here is not used in this branch.
                int suiji = Random.Range(0, 3);
                mintime = 0.1f;
                // Outside the window no reaction starts, so the z 3.5 and y 0.5 set above are
                // picked up by whatever reaction is already running.
                if (nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.25f && nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.5f)
                {
                    z = 0;
                    y = 0.01f;
                    GetComponent<CharacterController>().radius = 0.00011f;
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                    }
                    // Houzihit3 runs regardless of caozuo_nan1, but the damage, effects and
                    // counters below need it enabled.
                    Houzihit3();
                }

                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time*2;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    // texiao3 is the prefab Start loads from Resources when none was assigned.
                    dajitexiao(texiao3, 0f, 0f, 5, 1.5f);
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 75f, -5, 1.5f);
                        dajitexiao(xueji2, 0f, 85f, 0, 1.5f);
                        // xueji3's xueji1 component is handed this object on the same 50% roll
                        // that spawns the xueji effects.
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
                    // Ten more damage on top of the 15-based formula, and only with caozuo_nan1
                    // enabled.
                    life -= 10;
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali1)
            {
                // z -0.1 reverses the push slightly: hit1 or hit2 moves by +0.0048 per step at a
                // 0.02 s step.
                z = -0.1f;
                mintime = 0.1f;
 

                // The usual two-part fangyu test applies here.
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else
                {
                    // Even odds between hit1 and hit2.
                    if (Random.Range(0, 10) < 5)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        Houzihit2();
                    }
                    dajitexiao(texiao1, 0f, 0f, -55, 1.5f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        MouseLookcc.layuan = true;
                        // layuanfx reads nan1's dimianhualijineng1 clip through nan1.gameObject,
                        // negated.
                        MouseLookcc.layuanfx = -nan1.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 86, 135, 55, 2.5f);
                            dajitexiao(xueji2, 178, 135, 55, 2.5f);
                        }
                    }
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishou1_2)
            {
                // qishou1_2 uses y 0 and z 3.5 with the usual fangyu test.
                y = 0;
                z = 3.5f;
                mintime = 0.3f;
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else
                {
                    // Even odds between hit1 and hit2.
                    if (Random.Range(0, 10) < 5)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        Houzihit2();
                    }
                    // Random.Range with int arguments excludes its upper bound, so the rotation
                    // offset is 1 to 349 degrees.
                    dajitexiao(texiao1, 0f, 0f, Random.Range(1,350), 1.5f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 86, 135, 55, 1.5f);
                            dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4f);
                        // Time.timeScale drops to 0.8 globally while caozuo_nan1 is enabled.
                        Time.timeScale = 0.8f;
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "qishou_nan1");
                    }
                }

            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji)
            {
                // dmzhongji has only the first fangyu test. An object in attack without fangyu
                // still takes beiji03 with y 1 and z 0.5.
                mintime = 0.3f;
                y = 1;
                z = 0.5f;
                // There is no second, attack-only branch here, so the else covers every other
                // case.
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else
                {
                    Houzihit3();
                    dajitexiao(texiao1, 0f, 0f, -95, 1.5f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = 2f;
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        dajitexiao(xueji1, 0f, 195f, -5, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0, 1.5f);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6f);
                    }
                }

            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3)
            {
                // dmzhongji3 has a 0.6 s cooldown, no fangyu test and always hit10. z 8 gives
                // -0.16 per step for the first 0.55 s of beiji10 at a 0.02 s step, then -0.08.
                mintime = 0.6f;
                z = 8;
                Houzihit10();
                dajitexiao(texiao1, 0f, 0f, 5, 1.5f);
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
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4f, 9f);
                    zhuangtai.nuqi_nan1 += 9;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "zhongji_nan1");
                    // With caozuo_nan1 enabled this adds 35 to the 15-based damage, and nuqi_nan1
                    // gains 9.
                    life -= 35;
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongshangtiao)
            {
                // kongshangtiao uses a 0.1 s cooldown with y 1.5 and z 1.5 and the usual fangyu
                // test.
                y = 1.5f;
                z = 1.5f;
                mintime = 0.1f;
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else
                {
                    Houzihit1();
                    // The last argument 5.5 spawns texiao1 6.5 units above the pivot, higher than
                    // most branches.
                    dajitexiao(texiao1, 0f, 0f, 88, 5.5f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        dajitexiao(xueji1, 86, 135, 55, 5.5f);
                        dajitexiao(xueji2, 178, 135, 55, 5.5f);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 5f);
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = 2;
                        Time.timeScale = 0.8f;
                        zhuangtai.nuqi_nan1 += 2;
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(2f, "shangtiaokong_nan1");
                    }
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack1)
            {
                // The kongattack branches use a 0.3 s cooldown with a small z of 0.3 and the usual
                // fangyu test.
                mintime = 0.3f;
                z = 0.3f;
                // y -2 is set, but hit2 reads only z, so y stays in place for a later reaction
                // that reads it.
                y = -2;
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else
                {
                    // beiji02 for the first air attack; kongattack2 and kongattack3 use beiji01
                    // and beiji03.
                    Houzihit2();
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        dajitexiao(texiao1, 0f, 0f, -25, 1.5f);
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0f, 195f, -5, 1.5f);
                            dajitexiao(xueji2, 0f, 185f, 0, 1.5f);
                        }
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                    }
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack2)
            {
                // Same as kongattack1 with y 0 and beiji01.
                mintime = 0.3f;
                z = 0.3f;
                y = 0;
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else
                {
                    Houzihit1();
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        dajitexiao(texiao1, 0f, 0f, -20, 1.5f);
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0f, 85f, -5, 1.5f);
                            dajitexiao(xueji2, 0f, 95f, 0, 1.5f);
                        }
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                    }
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack3)
            {
                // Same as kongattack1 with y 0.5 and beiji03.
                mintime = 0.3f;
                z = 0.3f;
                y = 0.5f;
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else
                {
                    Houzihit3();
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        dajitexiao(texiao1, 0f, 0f, 15, 1.5f);
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0f, 85f, -5, 1.5f);
                            dajitexiao(xueji2, 0f, 95f, 0, 1.5f);
                        }
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                    }
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali2)
            {
                // konghuali2 has no fangyu test. During 1.65 to 1.85 s of kongzhonghuali2 the
                // object gets y 0.8, z 0, a shrunk radius and beiji03; otherwise it gets z 3 and
                // hit2 or hit3 at even odds.
                z = 3f;
                y = 0.5f;
                int suiji = Random.Range(0, 3);
                mintime = 0.1f;
                // This window has the same shape as dimianhuali2's but later bounds.
                if (nan1.GetComponent<Animation>()["kongzhonghuali2"].time > 1.65f && nan1.GetComponent<Animation>()["kongzhonghuali2"].time < 1.85f)
                {
                    y = 0.8f;
                    z = 0;
                    GetComponent<CharacterController>().radius = 0.00011f;
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                        Time.timeScale = 0.3f;
                    }
                    // Houzihit3 runs even with caozuo_nan1 disabled, while the timeScale change
                    // above needs it enabled.
                    Houzihit3();
                }
                else
                {
                    // This restates the z 3 already set at the top of the branch.
                    z = 3f;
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
                    // layuanfx is the kongzhonghuali2 time doubled, for example 3.4 at 1.7 s.
                    MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["kongzhonghuali2"].time * 2;
                    dajitexiao(texiao1, 0f, 0f, 5, 1.5f);
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 75f, -5, 1.5f);
                        dajitexiao(xueji2, 0f, 85f, 0, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2kong_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1)
            {
                // konghuali1 shrinks the radius on every contact. Inside 0.2 to 0.6 s of
                // kongzhonghuali_1, the reaction and its effects happen only when caozuo_nan1 is
                // enabled. Outside that window the object always gets hit1 or hit2.
                z = 0;
                y = 0;
                int suiji = Random.Range(0, 3);
                // sui is a single random angle of 0 to 349, shared by texiao1 and both xueji
                // effects outside the window so they face the same way.
                int sui = Random.Range(0, 350);
                // The radius is set to 0.00001 here, smaller than the 0.00011 used by the other
                // branches.
                GetComponent<CharacterController>().radius = 0.00001f;
                
                // Inside the window y is -8 and z is 3; hit3 reads only z, so y waits for a later
                // reaction that reads it.
                if (nan1.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && nan1.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
                {
                    mintime = 0.1f;
                    y = -8;
                    z = 3;
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        Houzihit3();
                        dajitexiao(texiao1, 0f, 0f, -5, 1.5f);
                        dajitexiao(xueji1, 0f, 195f, -5, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0, 1.5f);
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "hualikong_nan1");
                    }
                }
                else
                {
                    // Outside the window z 0 means hit1 or hit2 pushes nothing, and y 2 is left
                    // for a later reaction.
                    mintime = 0.1f;
                    y = 2;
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
                        // texiao1 uses the random sui as its z offset, and the xueji effects use
                        // it as their y offset.
                        dajitexiao(texiao1, 0f, 0f, sui, 1.5f);
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0f, sui, -5, 1.5f);
                            dajitexiao(xueji2, 0f, sui, 0, 1.5f);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 5f);
                    }
                }

            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1_2)
            {
                // konghuali1_2 always gets beiji03 with y 0.3 and z 0, and also shrinks the
                // radius.
                y = 0.3f;
                z = 0;
                mintime = 0.3f;
                Houzihit3();
                GetComponent<CharacterController>().radius = 0.00001f;
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    // This branch sets Time.timeScale to 0.4 with caozuo_nan1 enabled and adds no
                    // extra damage or addpingjia_nan1 call.
                    Time.timeScale = 0.4f;
                    dajitexiao(texiao1, 0f, 0f, -5, 1.5f);
                    dajitexiao(xueji1, 0f, 195f, -5, 1.5f);
                    dajitexiao(xueji2, 0f, 185f, 0, 1.5f);
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2)
            {
                // The gate is closed again, although the general code above already closed it for
                // this contact.
                tmpd = false;
                tm = 0;
                // This branch raises dazhong without the target_guai test that the general code
                // above applies.
                PersonAttack_nan1.dazhong = true;
                mintime = 0.3f;
                // This branch is entered only when nan1's state is kongxiapi_2, so this test
                // passes and beiji03 starts with z 0.
                if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 || nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
                {
                    z= 0;
                    Houzihit3();
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1;
                    Time.timeScale = 0.5f;
                    dajitexiao(texiao1, 0f, 0f, -5, 1.5f);
                    dajitexiao(xueji1, 0f, 195f, -5, 1.5f);
                    dajitexiao(xueji2, 0f, 185f, 0, 1.5f);
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
                    // With caozuo_nan1 enabled this adds 35 damage and drops Time.timeScale to
                    // 0.5.
                    life -= 35;
                }
            }
            else if (nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
            {
                // This branch tests nan1's PersonAnimation_nan1 state, not its attack state. It is
                // reached only when the attack state matched none of the branches above.
                tmpd = false;
                tm = 0;
                PersonAttack_nan1.dazhong = true;
                mintime = 0.3f;
                // The attack state did not match, so this test passes through its xiapiluodi half
                // and beiji03 starts with z 0.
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
                    MouseLookcc.layuanfx = -1;
                    dajitexiao(texiao1, 0f, 0f, -5, 1.5f);
                    dajitexiao(xueji1, 0f, 195f, -5, 1.5f);
                    dajitexiao(xueji2, 0f, 185f, 0, 1.5f);
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
                    life -= 35;
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
            {
                // Every dazhao1_1 contact zeroes zhuangtai.nuqi_nan1 and, at the end of the
                // branch, takes 2 more life whether or not caozuo_nan1 is enabled.
                zhuangtai.nuqi_nan1 = 0;
                // 0.15 s lets the many contacts across this long clip register close together.
                mintime = 0.15f;
                z = 0;
                // The stages follow nan1's dazhao3 time: under 1 s, hit1 with z 1; 1.25 to 1.5 s,
                // hit3 with z 1.5 and y 1; 1.6 to 6 s, hit1 or hit2 with z 0.8 and y -0.2; 6.5 to
                // 6.7 s, hit10 with z 5.5. Contacts in the gaps between stages only spawn texiao1
                // and update the counters.
                if (nan1.GetComponent<Animation>()["dazhao3"].time < 1)
                {
                    z = 1;
                    Houzihit1();
                }
                else if (nan1.GetComponent<Animation>()["dazhao3"].time > 1.25f && nan1.GetComponent<Animation>()["dazhao3"].time < 1.5f)
                {
                    // The second stage also sets Time.timeScale to 0.4 and a camera pull, whether
                    // or not caozuo_nan1 is enabled.
                    z = 1.5f;
                    y = 1;
                    Houzihit3();
                    Time.timeScale = 0.4f;

                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 5f);
                }
                else if (nan1.GetComponent<Animation>()["dazhao3"].time > 1.6f && nan1.GetComponent<Animation>()["dazhao3"].time < 6)
                {
                    // In the long middle stage hit1 and hit2 read z 0.8, and y -0.2 is left for a
                    // later reaction that reads y.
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
                    // layuanfx is a tenth of the negated clip time, for example -0.4 at 4 s.
                    MouseLookcc.layuanfx = -nan1.GetComponent<Animation>()["dazhao3"].time*0.1f;

                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 5f);
                    // && binds tighter than ||, so each pair of bounds is tested together.
                    // Time.timeScale drops to 0.3 in 3.3 to 3.8 s and again in 4.9 to 5.2 s.
                    if (nan1.GetComponent<Animation>()["dazhao3"].time >3.3f && nan1.GetComponent<Animation>()["dazhao3"].time < 3.8f|| nan1.GetComponent<Animation>()["dazhao3"].time > 4.9f && nan1.GetComponent<Animation>()["dazhao3"].time < 5.2f)
                    { 
                        Time.timeScale = 0.3f;
                    }
                }
                else if (nan1.GetComponent<Animation>()["dazhao3"].time > 6.5f && nan1.GetComponent<Animation>()["dazhao3"].time < 6.7f)
                {
                    // The final stage, hit10 with z 5.5, gives -0.11 per step at a 0.02 s step
                    // during beiji10's first 0.55 s.
                    z = 5.5f;
                    Houzihit10();
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4f, 8f);
                    Time.timeScale = 0.3f;
                }
                // texiao1 spawns on every dazhao1_1 contact, including those in the stage gaps,
                // with a random 0 to 179 degree z offset.
                dajitexiao(texiao1, 0f, 0f, Random.Range(0, 180), 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "dazhao_nan1");
                }
                // These 2 points come on top of the 15-based formula and apply even when
                // caozuo_nan1 is disabled and the contact cost only 1 above.
                life -= 2;
            }

            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi)
            {
                // dmyuancheng_yuandi uses a 0.1 s cooldown and has no fangyu test.
                mintime = 0.1f;
                // z is the negated distance to nan1, so the push grows with range and points the
                // other way from a normal hit. Example: 5 units away gives z -5 and, at a 0.02 s
                // step, movez of +0.24 per step inside beiji01's push window.
                z = -Vector3.Distance(nan1.transform.position, gameObject.transform.position) * 1;
                Houzihit1();
                dajitexiao(texiao1, 0f, 0f, -5, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1.5f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0, 1.5f);
                    }
                }
            }
        }

        #region MyRegion
        else if (other.gameObject.name == "jianqi1" && tmpd)
        {
            // jianqi1 shares nan1's gate tmpd with wuqi_nan1, so the two cannot both register
            // within one cooldown. With caozuo_nan1 enabled the damage is base 10, plus the
            // pingjia bonus, plus half of gongjiadd_nan1, with no buff term.
            if (nan1.GetComponent<caozuo_nan1>().enabled)
            {
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx =1.5f;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 8f);
                dajitexiao(texiao1, 0f, 0f, -55, 3.5f);
                // Random.Range(0, 10) > 4 is true for 5 to 9, a 50% chance.
                if (Random.Range(0, 10) > 4)
                {
                    dajitexiao(xueji1, 86, 135, 55, 3.5f);
                    dajitexiao(xueji2, 178, 135, 55, 3.5f);
                }
                // Example: pingjia 6 and gongjiadd_nan1 6 give 10 + 17.5 + 3 = 30.5.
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
                // nuqi_nan1 gains 1 only inside the caozuo_nan1 test here, unlike the wuqi_nan1
                // branch, which adds it for every contact.
                zhuangtai.nuqi_nan1++;
                wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "yuancheng_nan1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else { life--; }
            
            // jianqi1 closes the gate after damage, as the wuqi_nan1 branch does, but it raises
            // dazhong without the target_guai test.
            tmpd = false;
            tm = 0;
            PersonAttack_nan1.dazhong = true;
            // Unlike wuqi_nan1, the cooldown here is a fixed 0.3 s.
            mintime = 0.3f;
            // y 0.5 and z 1 feed the hit3 reaction at the end of this branch.
            y = 0.5f;
            z = 1;
            // The usual two-part fangyu test, placed after the damage.
            if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
            {
                Houzifangyu();
                dajitexiao(fangyu, 0f, 0f, -5, 2f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                }
                return;
            }
            else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
            {
                dajitexiao(fangyu, 0f, 0f, -5, 2f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                }
                return;
            }
            else
            {
                // An object that is neither in fangyu nor in attack gets beiji03.
                Houzihit3();
            }
        }
        else if (other.gameObject.name == "wuqi_nan2" && tmpd2)
        {
            // wuqi_nan2 contacts use their own gate tmpd2 and cooldown mintime2. Damage needs
            // caozuo_nan2 enabled; otherwise each contact costs 1.
            if (nan2.GetComponent<caozuo_nan2>().enabled)
            {
                // Base 20, plus the pingjia bonus, plus half of gongjiadd_nan2, plus the full
                // buff_gongjiadd while a nan2 buff timer is positive. Example: pingjia 6,
                // gongjiadd_nan2 4, buff_gongjiadd 10 with a buff running gives 20 + 17.5 + 2 + 10
                // = 49.5.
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
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else { life--; }
            // The gate is closed before the attack branches, so the early-return branches still
            // start the cooldown.
            tmpd2 = false;
            tm2 = 0;
            // As with nan1, dazhong is raised here only when this object is nan2's target_guai.
            if (gameObject.transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
            {
                PersonAttack_nan2.dazhong = true;
            }
            // 0.2 s stays in force when nan2's attack state matches none of the branches below.
            mintime2 = 0.2f;
            // Every registered wuqi_nan2 contact adds 1.5 to zhuangtai.nuqi_nan2.
            zhuangtai.nuqi_nan2 += 1.5f;
            // nan2's attack1 and attack2 both use z 1.5 with the usual fangyu test; attack1 gives
            // beiji01.
            if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack1)
            {
                mintime2 = 0.3f;
                z = 1.5f;
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else
                {
                    Houzihit1();
                    dajitexiao(texiao1, 0f, 0f, 40, 1.5f);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0f, 195f, -5, 1.5f);
                            dajitexiao(xueji2, 0f, 185f, 0, 1.5f);
                        }
                        wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji1_nan2");
                    }
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack2)
            {
                mintime2 = 0.3f;
                z = 1.5f;
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else
                {
                    // attack2 picks beiji03 or beiji02 at even odds.
                    if (Random.Range(0, 10) < 5)
                    {
                        Houzihit3();
                    }
                    else
                    {
                        Houzihit2();
                    }
                    dajitexiao(texiao1, 0f, 0f, 15, 1.5f);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0f, 85f, -5, 1.5f);
                            dajitexiao(xueji2, 0f, 95f, 0, 1.5f);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 3);
                        wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji2_nan2");
                    }
                }

            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack3)
            {
                // attack3 for nan2 has the same structure as nan1's attack5: no fangyu test, z 6,
                // and on zhuangtai.hard 3 or above, hit10 only when caozuo_nan2 is enabled.
                mintime2 = 0.3f;
                z = 6f;
                // Below hard 3 every attack3 contact starts hit10.
                if (zhuangtai.hard < 3)
                {
                    Houzihit10();
                }
                else if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    Houzihit10();
                }
                dajitexiao(texiao1, 0f, 0f, -55, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -2;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 8);
                    Time.timeScale = 0.7f;
                    zhuangtai.nuqi_nan2 += 6.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
                    // With caozuo_nan2 enabled this adds 25 to the 20-based damage above.
                    life -= 25;
                }

            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.zhongjie)
            {
                // zhongjie always gets hit10 with z 6, with no difficulty condition and no fangyu
                // test.
                mintime2 = 0.3f;
                z = 6f;
                Houzihit10();
                // The z offset for texiao1 is a random 0 to 349 degrees.
                dajitexiao(texiao1, 0f, 0f, Random.Range(0,350), 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 8);
                    Time.timeScale = 0.7f;
                    zhuangtai.nuqi_nan2 += 2.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
                    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                    // With caozuo_nan2 enabled this adds 35 damage and plays the shouji sound a
                    // second time in the same contact.
                    life -= 35;
                }

            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack5)
            {
                // attack5 always gets beiji03 with z 2 and spawns texiao2 rather than texiao1.
                mintime2 = 0.3f;
                z = 2;
                Houzihit3();
                // texiao2 spawns even with caozuo_nan2 disabled; the xueji effects and counters
                // below need it enabled.
                dajitexiao(texiao2, 0f, 0f, -55, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 86, 135, 55, 1.5f);
                    dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    Time.timeScale = 0.4f;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 8);
                    zhuangtai.nuqi_nan2 += 2.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4&& nan2.GetComponent<Animation>()["dazhao2new"].time >3)
            {
                // This branch covers only dazhao2new past 3 s. Past 4 s the object gets hit10 with
                // z 8 and a global 0.3 time scale; between 3 and 4 s it gets hit1 or hit2 with z
                // 2.
                mintime2 = 0.3f;
                z = 2;
                // Contacts while dazhao2new is between 2 and 3 s match neither dazhao1_4 branch
                // and fall through the chain after the base damage.
                if (nan2.GetComponent<Animation>()["dazhao2new"].time > 4)
                {
                    z = 8;
                    Houzihit10();
                    Time.timeScale = 0.3f;
                }
                else if (Random.Range(0, 10) < 5)
                {
                    Houzihit1();
                }
                else
                {
                    Houzihit2();
                }
                
                dajitexiao(texiao2, 0f, 0f, -55, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 86, 135, 55, 1.5f);
                    dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.3f, 5);
                    zhuangtai.nuqi_nan2 += 8.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
                }
                // These 35 points apply whether or not caozuo_nan2 is enabled.
                life -= 35;
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao1)
            {
                // dmshangtiao1 for nan2 always gives beiji03 with z 1; no fangyu test and no
                // addpingjia_nan2 call.
                mintime2 = 0.3f;
                z = 1;
                Houzihit3();
                dajitexiao(texiao1, 0f, 0f, 88, 2.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 86, 135, 55, 2.5f);
                    dajitexiao(xueji2, 178, 135, 55, 2.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao2)
            {
                // dmshangtiao2 for nan2 uses a 0.1 s cooldown with a very small y and z 1, always
                // beiji03.
                mintime2 = 0.1f;
                y = 0.008f;
                z = 1;
                Houzihit3();
                dajitexiao(texiao1, 0f, 0f, 55, 6f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    // < 8 is true for 0 to 7, an 80% chance.
                    if (Random.Range(0, 10) < 8)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 7f);
                        dajitexiao(xueji2, 178, 135, 55, 7f);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "shangtiaozhuijia_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali2)
            {
                // z 0 means hit1 or hit3 here pushes nothing.
                z = 0f;
                // suiji is drawn but not used in this branch.
                int suiji = Random.Range(0, 3);
                mintime2 = 0.1f;

                // Besides YsAttack fangyu while YsAnimation is in attack, this test also accepts
                // an object already in the fangyushouji reaction. A running fangyushouji therefore
                // keeps taking these contacts through Houzifangyu.
                if ((gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)||state==Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else
                {
                    if (Random.Range(0, 10) < 5)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        Houzihit3();
                    }
                    dajitexiao(texiao1, 0f, 0f, Random.Range(0, 350), 1.5f);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0f, 75f, -5, 1.5f);
                            dajitexiao(xueji2, 0f, 85f, 0, 1.5f);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.8f, 6f);
                        // The 0.5 time scale depends on the dimianhuali2 time read from nan1's
                        // Animation.
                        if (nan1.gameObject.GetComponent<Animation>()["dimianhuali2"].time > 1.65f)
                        {
                            Time.timeScale = 0.5f;
                        }
                        wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "huali_nan2");
                        // With caozuo_nan2 enabled this adds 10 damage to the 20-based formula.
                        life -= 10;
                    }
                }
                // The radius is shrunk only when the contact gets through, because both fangyu
                // outcomes return before this line.
                GetComponent<CharacterController>().radius = 0.00011f;
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali1)
            {
                // dmhuali1 for nan2 uses a 0.2 s cooldown and a slight reversed push, z -0.1, with
                // the same widened fangyu test as dmhuali2.
                z = -0.1f;
                mintime2 = 0.2f;


                if ((gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack) || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        // The fangyu outcomes here use a much lighter camera shake than the other
                        // branches.
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 1f);
                    }
                    return;
                }
                else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 1f);
                    }
                    return;
                }
                else
                {
                    if (Random.Range(0, 10) < 5)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        Houzihit3();
                    }
                    dajitexiao(texiao1, 0f, 0f, Random.Range(0, 350), 2.5f);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        // < 4 is true for 0 to 3, a 40% chance for the xueji effects.
                        if (Random.Range(0, 10) < 4)
                        {
                            dajitexiao(xueji1, 86, 135, 55, 1.5f);
                            dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.5f, 1);
                        wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "putonggongjibianzhao_nan2");
                        life -= 10;
                    }
                }
            }

            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou1_2)
            {
                // qishou1_2 for nan2 has no fangyu test. It gives hit1 or hit3 with z 3.5 and a
                // 0.1 s cooldown.
                y = 0;
                z = 3.5f;
                mintime2 = 0.1f;
                // Even odds between hit1 and hit3.
                if (Random.Range(0, 10) < 5)
                {
                    Houzihit1();
                }
                else
                {
                    Houzihit3();
                }
                dajitexiao(texiao1, 0f, 0f, -55, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4f);
                }

            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou2)
            {
                // qishou2 has the usual fangyu test and gives hit1 or hit3 with y 0.5 and z 1.
                y = 0.5f;
                z = 1;
                // At 0.8 s this is nan2's longest cooldown, so a single qishou2 contact registers
                // per 0.8 s.
                mintime2 = 0.8f;
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else
                {
                    if (Random.Range(0, 10) < 5)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        Houzihit3();
                    }
                    dajitexiao(texiao1, 0f, 0f, -55, 1.5f);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 86, 135, 55, 1.5f);
                            dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 4f);
                        wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "qishou_nan2");
                    }
                }

            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji)
            {
                // dmzhongji for nan2 has no fangyu test and gives hit1 or hit3 at even odds with y
                // 1 and z 0.5.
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
                dajitexiao(texiao1, 0f, 0f, -95, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 0f, 195f, -5, 1.5f);
                    dajitexiao(xueji2, 0f, 185f, 0, 1.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6f);
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nan2 += 1.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
                }

            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4&&nan2.GetComponent<Animation>()["dazhao2new"].time<2)
            {
                // This covers only dazhao2new below 2 s and always gives beiji03 with y 1 and z
                // 0.5.
                mintime2 = 0.3f;
                y = 1;
                z = 0.5f;
                Houzihit3();
                dajitexiao(texiao2, 0f, 0f, -95, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 0f, 195f, -5, 1.5f);
                    dajitexiao(xueji2, 0f, 185f, 0, 1.5f);
                    // < 3 is true for 0 to 2, a 30% chance for the xueji3 call.
                    if (Random.Range(0, 10) < 3)
                    { 
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6f);
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nan2 += 1.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
                }

            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji3)
            {
                // dmzhongji3 for nan2 uses a 0.6 s cooldown and always hit10 with z 8, with no
                // fangyu test.
                mintime2 = 0.6f;
                z = 8;
                Houzihit10();
                dajitexiao(texiao1, 0f, 0f, 5, 1.5f);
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
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4f, 9f);
                    Time.timeScale = 0.8f;
                    // The extra damage depends on zhuangtai.rumo: 40 when it is above 0.1, 70
                    // otherwise. Example: rumo 0 and pingjia 0 give 20 + 70 = 90 in total.
                    if (zhuangtai.rumo > 0.1f)
                    {
                        life -= 40;
                    }
                    else
                    {
                        life -= 70;
                    }
                    
                    zhuangtai.nuqi_nan2 += 2.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "zhongji_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongshangtiao)
            {
                // kongshangtiao for nan2 has no fangyu test and gives hit1 or hit3 with y 1.5 and
                // z 3.5.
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
                dajitexiao(texiao1, 0f, 0f, 88, 5.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 86, 135, 55, 5.5f);
                    dajitexiao(xueji2, 178, 135, 55, 5.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack1)
            {
                // kongattack1 has the usual fangyu test, then hit1 or hit3 with z 1.
                mintime2 = 0.3f;
                z = 1f;
                y = 0.5f;
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else
                {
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
                        dajitexiao(texiao1, 0f, 0f, -5, 1.5f);
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0f, 195f, -5, 1.5f);
                            dajitexiao(xueji2, 0f, 185f, 0, 1.5f);
                        }
                        wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                    }
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack2)
            {
                // kongattack2 has the usual fangyu test, then hit2 or hit3 with z 0.5.
                mintime2 = 0.3f;
                z = 0.5f;
                y = 0.5f;
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else
                {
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
                        dajitexiao(texiao1, 0f, 0f, -20, 1.5f);
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0f, 85f, -5, 1.5f);
                            dajitexiao(xueji2, 0f, 95f, 0, 1.5f);
                        }
                        wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                    }
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack3)
            {
                // kongattack3 has no fangyu test and gives hit1 or hit3 with z 0.5.
                mintime2 = 0.3f;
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
                    dajitexiao(texiao1, 0f, 0f, 35, 1.5f);
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 85f, -5, 1.5f);
                        dajitexiao(xueji2, 0f, 95f, 0, 1.5f);
                    }
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2)
            {
                // As with nan1, the gate is closed again inside this branch.
                tmpd2 = false;
                tm2 = 0;
                // This sets PersonAttack.dazhong, a field of PersonAttack rather than
                // PersonAttack_nan2.
                PersonAttack.dazhong = true;
                mintime2 = 0.3f;
                // The branch was entered on kongxiapi_2, so this test passes and the reaction is
                // hit1 or hit3 with z 3.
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
                dajitexiao(texiao1, 0f, 0f, -5, 1.5f);
                dajitexiao(xueji1, 0f, 195f, -5, 1.5f);
                dajitexiao(xueji2, 0f, 185f, 0, 1.5f);
                // The counters, effects, 50 damage and addpingjia_nan2 here apply whether or not
                // caozuo_nan2 is enabled.
                life -= 50;
                wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
            }
            else if (nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
            {
                // This branch is reached when nan2's animation state is xiapiluodi and its attack
                // state matched none of the branches above. It also sets the MouseLookcc pull to
                // -1 before the reaction.
                tmpd2 = false;
                tm2 = 0;
                PersonAttack.dazhong = true;
                mintime2 = 0.3f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -1;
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
                    dajitexiao(texiao1, 0f, 0f, -5, 1.5f);
                    dajitexiao(xueji1, 0f, 195f, -5, 1.5f);
                    dajitexiao(xueji2, 0f, 185f, 0, 1.5f);
                    life -= 50;
                    zhuangtai.nuqi_nan2 += 2.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
                }
                
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
            {
                // Each contact during dazhao1_1, dazhao1_2 and dazhao1_3 lowers
                // zhuangtai.nuqi_nan2 by 1.5, against the 1.5 every wuqi_nan2 contact added above,
                // so these contacts leave it where it was.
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
                dajitexiao(texiao1, 0f, 0f, -5, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0, 1.5f);
                    }
                    life -= 10;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
            {
                // dazhao1_2 gives hit1 or hit2 with z 2.5 and, with caozuo_nan2 enabled, 15 more
                // damage.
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
                dajitexiao(texiao1, 0f, 0f, -55, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0, 1.5f);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7f);
                    life -= 15;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f, "dazhao_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
            {
                // dazhao1_3 past 0.4 s of nan2's dazhao3 gives hit10 with z 6. With caozuo_nan2
                // enabled it also sets a camera pull, a heavy shake and a 0.3 time scale. Before
                // 0.4 s it gives hit1 with z 3.
                zhuangtai.nuqi_nan2 -= 1.5f;
                mintime2 = 0.4f;
                // nan1 and nan2 both have a clip named dazhao3; this reads nan2's.
                if(nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                {
                    z = 6;
                    Houzihit10();
                }
                else
                {
                    z = 3;
                    Houzihit1();
                }
                dajitexiao(texiao1, 0f, 0f, -55, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                    {
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -2;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4f, 9f);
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
                    // These 30 points need caozuo_nan2 enabled, on top of the 20-based formula.
                    life -= 30;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "dazhao_nan2");
                }
            }
            
            // A separate if, reached after the chain above unless one of its branches returned.
            if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi)
            {
                mintime2 = 0.1f;
                // As in nan1's version, z is the negated distance, here to nan2, so a farther nan2
                // gives a stronger reversed push in beiji01.
                z = -Vector3.Distance(nan2.transform.position, gameObject.transform.position) * 1;
                Houzihit1();
                dajitexiao(texiao1, 0f, 0f, -5, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1.5f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "gouzi_nan2");
                }
            }
        }
        else if ((other.gameObject.name == "qigong(Clone)" && tmpd3) || (other.gameObject.name == "qigong_dazhao(Clone)" && tmpd3))
        {
            // All of the objects tested with tmpd3 share nv1's gate. Every qigong or qigong_dazhao
            // contact adds 1 to zhuangtai.nuqi_nv1 before anything else.
            zhuangtai.nuqi_nv1++;
            // qigong_dazhao is destroyed on every registered contact; a plain qigong object is
            // destroyed only in the else branch below.
            if (other.gameObject.name == "qigong_dazhao(Clone)")
            {
                Destroy(other.gameObject);
            }
            // With caozuo_nv1 enabled, the camera shake, texiao2 and the xueji roll happen before
            // the fangyu test, so they appear even when no damage is taken.
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2.5f);
                dajitexiao(texiao2, 0f, 0f, -55, 1f);
                // > 6 is true for 7 to 9, a 30% chance.
                if (Random.Range(0, 10) > 6)
                {
                    dajitexiao(xueji1, 86, 135, 55, 1f);
                    dajitexiao(xueji2, 178, 135, 55, 1f);
                }
                // The empty branch means no damage while YsAttack is in fangyu, while this
                // component's own state is fangyushouji, or while YsAnimation is in attack.
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu || gameObject.GetComponent<YsHit>().state == Hero_Hit.fangyushouji|| gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                }
                else
                {
                    // Base 6, plus a smaller pingjia table of 1, 2, 4, 7 or 10, plus a fifth of
                    // gongjiadd_nv1, plus 0.4 of buff_gongjiadd during an nv1 buff. Example:
                    // pingjia 7, gongjiadd_nv1 5, no buff gives 6 + 10 + 1 = 17.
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
                        life -= zhuangtai.buff_gongjiadd*0.4f;
                    }
                }
                    // The global time scale drops to 0.9 even when the fangyu test above skipped
                    // the damage.
                    Time.timeScale = 0.9f;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qigong_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                // With caozuo_nv1 disabled, any qigong object is destroyed here and costs 0.5.
                Destroy(other.gameObject);
                dajitexiao(texiao2, 0f, 0f, -55, 1f);
                life -= 0.5f;
            }
            // The gate closes and the cooldown is fixed at 0.3 s for both qigong names.
            tmpd3 = false;
            tm3 = 0;
            mintime3 = 0.3f;
            // y 0 and z 0.3 give hit1 or hit2 a light push of -0.0144 per step at a 0.02 s step.
            y = 0;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                // The usual two-part fangyu test, placed after the damage logic.
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nv1.GetComponent<caozuo_nv1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2.5f);
                    }
                    return;
                }
                else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nv1.GetComponent<caozuo_nv1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2.5f);
                    }
                    return;
                }
                else
                {
                    if (nv1.GetComponent<caozuo_nv1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                    }
                    // > 5 is true for 6 to 9, so hit1 has 40% odds and hit2 60%.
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
        else if (other.gameObject.name == "qishou1(Clone)" && tmpd3)
        {
            // qishou1 with caozuo_nv1 enabled has base 10, plus the pingjia bonus, plus half of
            // gongjiadd_nv1, plus the full buff_gongjiadd during an nv1 buff.
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {

                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(huotexiao, 0f, 0f, -55, 1f);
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
                // huo1, huo2, huo3, qishou1 and qishou1cc's siblings write a low huoshaotime, set
                // bingdongtime to 1 and bingdongpd to 0. qishou2, the bing objects and dazhao1
                // write a low bingdongtime, set huoshaotime to 1 and huoshaopd to 0.
                gameObject.GetComponent<YsAnimation>().huoshaotime = 0.6f;
                gameObject.GetComponent<YsAnimation>().bingdongtime = 1f;
                gameObject.GetComponent<YsAnimation>().bingdongpd = 0;
                // The global time scale drops to 0.8 for this hit.
                Time.timeScale = 0.8f;
                zhuangtai.nuqi_nv1++;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou1_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(huotexiao, 0f, 0f, -55, 1f);
                life -= 0.5f;
            }
            // As in every nv1 branch, the gate closes after the damage.
            tmpd3 = false;
            tm3 = 0;
            // The nv1 branches raise PersonAttack_nv1.dazhong with no target_guai test.
            PersonAttack_nv1.dazhong = true;
            // A 0.5 s cooldown for qishou1.
            mintime3 = 0.5f;
            y = 0;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                // These launch values replace the 0 and 0.3 written just above before Houzihit3
                // reads z; y 2 stays in place for a later reaction that reads y.
                y = 2f;
                z = 5.3f;
                Houzihit3();
            }
        }
        else if (other.gameObject.name == "qishou2" && tmpd3)
        {
            // qishou2 has the same damage formula as qishou1, with bingtexiao and the bingdongtime
            // status.
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {

                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(bingtexiao, 0f, 0f, -55, 1f);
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

                // qishou2 writes the bingdongtime set rather than the huoshaotime set.
                gameObject.GetComponent<YsAnimation>().bingdongtime = 0.6f;
                gameObject.GetComponent<YsAnimation>().huoshaotime = 1f;
                gameObject.GetComponent<YsAnimation>().huoshaopd = 0;
                MouseLookcc.layuan = true;
                // layuanfx is ten times nv1's bingwu time, for example 5 at 0.5 s.
                MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["bingwu"].time*10;
                zhuangtai.nuqi_nv1++;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou2_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(bingtexiao, 0f, 0f, -55, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            // The cooldown depends on whether nv1 is playing bingwu: 0.5 s while it plays, 0.15 s
            // otherwise.
            if (nv1.GetComponent<Animation>().IsPlaying("bingwu"))
            {
                mintime3 = 0.5f;
            }
            else
            {
                mintime3 = 0.15f;
            }
            
            y = 0;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                y = 2f;
                // z -0.05 reverses hit3's push slightly, to +0.0024 per step at a 0.02 s step.
                z = -0.05f;
                Houzihit3();
            }
        }
        else if (other.gameObject.name == "bing1(Clone)" && tmpd3)
        {
            // bing1 with caozuo_nv1 enabled has base 20, plus the pingjia bonus, plus half of
            // gongjiadd_nv1, plus the buff term.
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {

                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(bingtexiao, 0f, 0f, -55, 1f);
                // Example: pingjia 3, gongjiadd_nv1 4, no buff gives 20 + 2.5 + 2 = 24.5.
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
                gameObject.GetComponent<YsAnimation>().bingdongtime = 0.6f;
                gameObject.GetComponent<YsAnimation>().huoshaotime = 1f;
                gameObject.GetComponent<YsAnimation>().huoshaopd = 0;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2;
                zhuangtai.nuqi_nv1 += 2;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "bing1_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(bingtexiao, 0f, 0f, -55, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                // A grounded object gets hit10 with y 1.2 and the z 0.3 set above. An airborne one
                // gets y -3.5, z 2.3 and hit1 or hit2 at 40/60 odds.
                if (GetComponent<CharacterController>().isGrounded)
                {
                    // hit10 reads only z, so y 1.2 waits for a reaction that reads y.
                    y = 1.2f;
                    Houzihit10();
                }
                else
                {
                    // In the air, z 2.3 gives hit1 or hit2 -0.1104 per step at a 0.02 s step.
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
            // bing2 with caozuo_nv1 enabled has base 30 with the usual additions, and
            // zhuangtai.nuqi_nv1 gains 0.5.
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {

                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(bingtexiao, 0f, 0f, -55, 1f);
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
                // bingdongtime is set to 0.5 here, between bing1's 0.6 and bing3's 0.4.
                gameObject.GetComponent<YsAnimation>().bingdongtime = 0.5f;
                gameObject.GetComponent<YsAnimation>().huoshaotime = 1f;
                gameObject.GetComponent<YsAnimation>().huoshaopd = 0;
                zhuangtai.nuqi_nv1 += 0.5f;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "bing2_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(bingtexiao, 0f, 0f, -55, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            // A 0.6 s cooldown, longer than bing1's.
            mintime3 = 0.6f;
            y = 0;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                // z 1 with hit1 or hit2 at 40/60 odds.
                z = 1;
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
        else if (other.gameObject.name == "bing2jiansu" && tmpd3)
        {

            // bing2jiansu does no damage and has no caozuo_nv1 test. It raises the lianji counter,
            // refreshes the status timers and closes tmpd3 for 0.7 s, without starting a reaction.
            lianjicc.lianji++;
            lianjicc.lianjidjs = 1;
            dajitexiao(bingtexiao, 0f, 0f, -55, 1f);
            // 0.1 is the lowest bingdongtime any branch writes.
            gameObject.GetComponent<YsAnimation>().bingdongtime = 0.1f;
            gameObject.GetComponent<YsAnimation>().huoshaotime = 1f;
            gameObject.GetComponent<YsAnimation>().huoshaopd = 0;
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            // 0.7 s is the longest nv1 cooldown, so other nv1 objects are locked out for that long
            // after this contact.
            mintime3 = 0.7f;
            y = 0;
            // z and y are zeroed, so a reaction already running stops pushing.
            z = 0;
        }
        else if (other.gameObject.name == "bing3(Clone)" && tmpd3)
        {
            // bing3 has base 100 with the usual additions. With caozuo_nv1 enabled it adds 5 to
            // nuqi_nv1 and drops the time scale to 0.8.
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(bingtexiao, 0f, 0f, -55, 1f);
                // Example: pingjia 5, gongjiadd_nv1 10, buff_gongjiadd 8 with a buff running gives
                // 100 + 10 + 5 + 8 = 123.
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
                // bing3 sets bingdongtime to 0.4.
                gameObject.GetComponent<YsAnimation>().bingdongtime = 0.4f;
                gameObject.GetComponent<YsAnimation>().huoshaotime = 1f;
                gameObject.GetComponent<YsAnimation>().huoshaopd = 0;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 8f);
                zhuangtai.nuqi_nv1 += 5;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(4f, "bing3_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(bingtexiao, 0f, 0f, -55, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.3f;
            y = 0;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                // Grounded and airborne objects get the same outcome here: hit10 with z 8.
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
            // huo1 has base 20 with the usual additions. It sets huoshaotime to 0.6 and the camera
            // pull to -2.
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(huotexiao, 0f, 0f, -55, 1f);
                // Example: pingjia 4 and gongjiadd_nv1 2 with no buff give 20 + 5 + 1 = 26.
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
                // huoshaotime 0.6 here, against 0.3 for huo2 and 0.1 for huo3.
                gameObject.GetComponent<YsAnimation>().huoshaotime = 0.6f;
                gameObject.GetComponent<YsAnimation>().bingdongtime = 1f;
                gameObject.GetComponent<YsAnimation>().bingdongpd = 0;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -2;
                zhuangtai.nuqi_nv1++;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "huo1_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(huotexiao, 0f, 0f, -55, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                // y 3.5 and z 1.3, then hit1 or hit2 at 40/60 odds; neither reaction reads y.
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
            // huo2 has base 25 with the usual additions and no camera pull.
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(huotexiao, 0f, 0f, -55, 1f);
                // Example: pingjia 0 and gongjiadd_nv1 0 give exactly 25.
                life -= 25;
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
                // huoshaotime 0.3 for huo2.
                gameObject.GetComponent<YsAnimation>().huoshaotime = 0.3f;
                gameObject.GetComponent<YsAnimation>().bingdongtime = 1f;
                gameObject.GetComponent<YsAnimation>().bingdongpd = 0;
                zhuangtai.nuqi_nv1++;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "huo2_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(huotexiao, 0f, 0f, -55, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                // z 5 with hit3 at 40% and hit10 at 60%. hit10 then pushes -0.1 per step for its
                // first 0.55 s at a 0.02 s step.
                z = 5;
                // > 5 is true for 6 to 9, so hit3 gets 40%.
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
            // huo3 has base 20 with the usual additions, huoshaotime 0.1, a camera pull of 2 and a
            // 0.7 time scale.
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {

                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(huotexiao, 0f, 0f, -55, 1f);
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
                // 0.1 is the lowest huoshaotime any branch writes.
                gameObject.GetComponent<YsAnimation>().huoshaotime = 0.1f;
                gameObject.GetComponent<YsAnimation>().bingdongtime = 1f;
                gameObject.GetComponent<YsAnimation>().bingdongpd = 0;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 5f);
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2;
                // The time scale drops to 0.7 only inside the caozuo_nv1 test.
                Time.timeScale = 0.7f;
                zhuangtai.nuqi_nv1 += 0.5f;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f, "huo3_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(huotexiao, 0f, 0f, -55, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.3f;
            y = 0;
            z = 0.3f;
            // z 5 with hit3 at 40% and hit2 at 60%.
            if (Random.Range(0, 10) >= 0)
            {
                // hit2 and hit3 both push by z times 2.4, so z 5 gives -0.24 per step at a 0.02 s
                // step.
                z = 5;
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
        else if ((other.gameObject.name == "dazhao1(Clone)" && tmpd3))
        {
            // Every dazhao1 contact zeroes zhuangtai.nuqi_nv1, even with caozuo_nv1 disabled.
            zhuangtai.nuqi_nv1 = 0;
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(bingtexiao, 0f, 0f, -55, 1f);
                // Base 30 with the usual additions.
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
                gameObject.GetComponent<YsAnimation>().bingdongtime = 0.9f;
                gameObject.GetComponent<YsAnimation>().huoshaotime = 1f;
                gameObject.GetComponent<YsAnimation>().huoshaopd = 0;
                // The last Shake argument is nv1's binghuodazhao time plus 1, for example 3 at 2
                // s.
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, nv1.GetComponent<Animation>()["binghuodazhao"].time+1);
                MouseLookcc.layuan = true;
                // layuanfx is binghuodazhao time minus 1.5, for example 0.5 at 2 s and -1 at 0.5
                // s.
                MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["binghuodazhao"].time-1.5f;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "dazhao_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(bingtexiao, 0f, 0f, -55, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0;
            // z 0.05 is replaced by 0 just below, so the hit1 or hit2 reaction pushes nothing.
            z = 0.05f;
            if (Random.Range(0, 10) >= 0)
            {
                // Zero push while the dazhao1 contacts keep coming.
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
        #endregion
        // This starts a second if chain after the first. Its branches test nv2's names and gate
        // plus the qishou1cc and toe bone contacts, and none of those names appear in the first
        // chain.
        if (other.gameObject.name == "jian(Clone)" && tmpd4)
        {
            // Every jian contact adds 1 to nuqi_nv2 and destroys the jian object, including
            // contacts that hit the fangyu test.
            zhuangtai.nuqi_nv2 ++;
            // Destroy on the other object takes effect at the end of the frame, so its name is
            // still readable for the rest of this call.
            Destroy(other.gameObject);
            // With caozuo_nv2 enabled the damage depends on the fangyu test below; with it
            // disabled every contact costs 0.5.
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 2f);
                // && binds before ||, so this reads as (fangyu while attacking) or an already
                // running fangyushouji.
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack || state == Hero_Hit.fangyushouji)
                {
                }
                else
                {
                    // Base 8, plus the small pingjia table of 1, 2, 4, 7 or 10, plus a fifth of
                    // gongjiadd_nv2, plus 0.4 of buff_gongjiadd. Example: pingjia 4, gongjiadd_nv2
                    // 10, no buff gives 8 + 2 + 2 = 12.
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
                        life -= zhuangtai.buff_gongjiadd*0.4f;
                    }
                    dajitexiao(gongtexiao, 0f, 0f, -55, 1f);
                    if (Random.Range(0, 10) > 6)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1f);
                        dajitexiao(xueji2, 178, 135, 55, 1f);
                    }
                    // Shows the next jian entry, resets its showtime, and advances the static
                    // index with a wrap from 11 back to 0. Twelve hits across all instances cycle
                    // once through slots 0 to 11.
                    jian[jiannum].active = true;
                    jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
                    // The wrap is tested against 11 only, so it relies on jiannum never being set
                    // above 11 elsewhere.
                    if (jiannum == 11)
                    {
                        jiannum = 0;
                    }
                    else
                    {
                        jiannum++;
                    }
                    // addpingjia_nv2 is called only on the damaging path, not on fangyu contacts.
                    wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(gongtexiao, 0f, 0f, -55, 1f);
                life -= 0.5f;
            }
            // The gate closes for every jian contact, including those taken in fangyu.
            tmpd4 = false;
            tm4 = 0;
            // nv2's branches raise PersonAttack_nv2.dazhong without a target_guai test.
            PersonAttack_nv2.dazhong = true;
            // A 0.05 s cooldown, so rapid jian contacts can each register about three fixed steps
            // apart at a 0.02 s step.
            mintime4 = 0.05f;
            y = 0;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                // z 1 with hit1 or hit2 at 40/60 odds when the fangyu test does not return.
                z = 1;
                // The same widened fangyu test as above; it decides the reaction here after having
                // decided the damage earlier.
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nv2.GetComponent<caozuo_nv2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2.5f);
                    }
                    return;
                }
                else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nv2.GetComponent<caozuo_nv2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2.5f);
                    }
                    return;
                }
                else
                {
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
        }
        else if (other.gameObject.name == "shengsuocc" && tmpd4&& gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
        {
            // Only the object nv2 holds as target_guai reaches this branch, and only within 22
            // units of nv2. Farther contacts leave the gate open and change nothing.
            if (Vector3.Distance(nv2.transform.position, gameObject.transform.position)<22)
            {
                // A close contact sets PersonAttack_nv2.shengzistop and destroys the shengsuocc
                // object.
                PersonAttack_nv2.shengzistop = true;
                // The object is destroyed only inside the distance test, so a contact beyond 22
                // units leaves it in place.
                Destroy(other.gameObject);
                if (nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4f);
                    dajitexiao(gongtexiao, 0f, 0f, -55, 1f);
                    if (Random.Range(0, 10) > 6)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1f);
                        dajitexiao(xueji2, 178, 135, 55, 1f);
                    }
                    // Base 4, plus the full pingjia bonus, plus half of gongjiadd_nv2, plus the
                    // buff term. Example: pingjia 5 and gongjiadd_nv2 6 with no buff give 4 + 10 +
                    // 3 = 17. nuqi_nv2 then gains 3.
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
                    life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    {
                        life -= zhuangtai.buff_gongjiadd;
                    }
                    zhuangtai.nuqi_nv2 += 3;
                    
                    wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
                    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
                else
                {
                    dajitexiao(gongtexiao, 0f, 0f, -55, 1f);
                    life -= 0.5f;
                }
                tmpd4 = false;
                tm4 = 0;
                PersonAttack_nv2.dazhong = true;
                // A 0.05 s cooldown, as for jian.
                mintime4 = 0.05f;
                y = 0;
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
        else if ((other.gameObject.name == "jian_huali1(Clone)" && tmpd4)||(other.gameObject.name == "jian_konghuali1(Clone)" && tmpd4))
        {
            // jian_huali1 and jian_konghuali1 share this branch. Damage uses 0.8 of the usual
            // table: base 8, a pingjia bonus of 2, 4, 8, 14 or 20, 0.4 of gongjiadd_nv2, and the
            // full buff_gongjiadd.
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2f);
                // The same widened fangyu test as jian, so an object in fangyu or fangyushouji
                // takes no damage.
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack || state == Hero_Hit.fangyushouji)
                {
                }
                else
                {
                    // texiao for these names spawns only on the 30% roll, unlike jian, which
                    // always spawns gongtexiao when damage applies.
                    if (Random.Range(0, 10) > 6)
                    {
                        dajitexiao(gongtexiao, 0f, 0f, -55, 1f);
                        dajitexiao(xueji1, 86, 135, 55, 1f);
                        dajitexiao(xueji2, 178, 135, 55, 1f);
                    }
                    // Example: pingjia 6 and gongjiadd_nv2 10 with no buff give 8 + 14 + 4 = 26.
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
                    // 0.5 * 0.8 is 0.4 of gongjiadd_nv2.
                    life -= zhuangtai.gongjiadd_nv2 * 0.5f * 0.8f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    {
                        life -= zhuangtai.buff_gongjiadd;
                    }
                    // Uses the same static jiannum cycle as jian.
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
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                // With caozuo_nv2 disabled gongtexiao appears on a 30% roll and the contact costs
                // 0.5.
                if (Random.Range(0, 10) > 6)
                {
                    dajitexiao(gongtexiao, 0f, 0f, -55, 1f);
                }
                life -= 0.5f;
            }
            // These objects are not destroyed on contact, unlike jian.
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            // A 0.1 s cooldown with z 1.
            mintime4 = 0.1f;
            y = 0;
            z = 1f;
            if (Random.Range(0, 10) >= 0)
            {
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nv2.GetComponent<caozuo_nv2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nv2.GetComponent<caozuo_nv2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else
                {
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

         }
        else if ((other.gameObject.name == "jian_zhongji(Clone)" && tmpd4) || (other.gameObject.name == "jian_zhongji1(Clone)" && tmpd4))
        {
            // jian_zhongji and jian_zhongji1 have no fangyu test. With caozuo_nv2 enabled the
            // damage is base 35 with the usual additions, and nuqi_nv2 gains 5.
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2;
                dajitexiao(gongtexiao, 0f, 0f, -55, 1f);
                if (Random.Range(0, 10) > 5)
                {
                    dajitexiao(xueji1, 86, 135, 55, 1f);
                    dajitexiao(xueji2, 178, 135, 55, 1f);
                }
                // Example: pingjia 7 and gongjiadd_nv2 4 with no buff give 35 + 25 + 2 = 62.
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
                wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(gongtexiao, 0f, 0f, -55, 1f);
                life -= 0.5f;
            }
            // These objects are not destroyed on contact either.
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.3f;
            // y 0 and z 6 apply to jian_zhongji; jian_zhongji1 overrides both below.
            y = 0;
            z = 6;
            // jian_zhongji gives hit2 or hit3 at 40/60 odds, pushing -0.288 per step at a 0.02 s
            // step.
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
                // jian_zhongji1 gives hit10 with z 0.2 and y 1, so it barely moves the object.
                z = 0.2f;
                y = 1;
                Houzihit10();
            }
        }

        else if (other.gameObject.name == "jian_huali2(Clone)" && tmpd4)
        {
            // jian_huali2 deals no damage itself. It closes tmpd4 for 0.1 s and activates
            // jian_dingshen, whose contacts the next branch handles.
            Destroy(other.gameObject);
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.1f;
            // SetActiveRecursively(true) activates jian_dingshen and all its children.
            jian_dingshen.SetActiveRecursively(true);
        }
        else if (other.gameObject.name == "jian_dingshen" && tmpd_nv2dingshen && life > 0)
        {
            // jian_dingshen uses its own gate and runs only while life is above 0. Each registered
            // tick costs 4 with caozuo_nv2 enabled, skipped in fangyu or fangyushouji, or 0.1 with
            // it disabled.
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 1f);
                // The same widened fangyu test as jian; the camera shake happens either way.
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack || state == Hero_Hit.fangyushouji)
                {
                }
                else
                {
                    dajitexiao(gongtexiao, 0f, 0f, Random.Range(0, 360), 1f);
                    if (Random.Range(0, 10) > 6)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1f);
                        dajitexiao(xueji2, 178, 135, 55, 1f);
                    }
                    // 4 points per tick with no pingjia or gongjiadd terms.
                    life -= 4;
                    wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "suoming_nv2");
                }
                zhuangtai.nuqi_nv2 += 0.1f;
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                // The random gongtexiao rotation is 0 to 359 degrees here.
                dajitexiao(gongtexiao, 0f, 0f, Random.Range(0, 360), 1f);
                life -= 0.1f;
            }
            // This closes only tmpd_nv2dingshen, so tmpd4 stays open for nv2's other objects.
            tmpd_nv2dingshen = false;
            tm_nv2dingshen = 0;
            PersonAttack_nv2.dazhong = true;
            // 0.15 s between ticks; at a 0.02 s step the gate reopens about nine steps later.
            mintime_nv2dingshen = 0.15f;
            y = 0;
            z = 0;
            if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack || state == Hero_Hit.fangyushouji)
            {
                Houzifangyu();
                dajitexiao(fangyu, 0f, 0f, -5, 2f);
                if (nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                }
                return;
            }
            else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
            {
                dajitexiao(fangyu, 0f, 0f, -5, 2f);
                if (nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                }
                return;
            }
            else
            {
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
        else if (other.gameObject.name == "dazhao1_qy(Clone)" && tmpd4)
        {
            // dazhao1_qy has base 10 with the full pingjia table, half of gongjiadd_nv2 and the
            // buff term, skipped in fangyu or fangyushouji.
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.6f, 5f);
                // The same widened fangyu test as jian.
                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack || state == Hero_Hit.fangyushouji)
                {
                }
                else
                {
                    if (Random.Range(0, 10) > 6)
                    {
                        dajitexiao(gongtexiao, 0f, 0f, -55, 1f);
                        dajitexiao(xueji1, 86, 135, 55, 1f);
                        dajitexiao(xueji2, 178, 135, 55, 1f);
                    }
                    // Example: pingjia 4 and gongjiadd_nv2 2 with no buff give 10 + 5 + 1 = 16.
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
                }
                
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                if (Random.Range(0, 10) > 6)
                {
                    dajitexiao(gongtexiao, 0f, 0f, -55, 1f);
                }
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            // A 0.2 s cooldown with z 1.
            mintime4 = 0.2f;
            y = 0;
            z = 1;
            if (Random.Range(0, 10) >= 0)
            {

                if (gameObject.GetComponent<YsAttack>().state == YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack || state == Hero_Hit.fangyushouji)
                {
                    Houzifangyu();
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nv2.GetComponent<caozuo_nv2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else if (gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu && gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
                {
                    dajitexiao(fangyu, 0f, 0f, -5, 2f);
                    if (nv2.GetComponent<caozuo_nv2>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 6f);
                    }
                    return;
                }
                else
                {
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
        }
        else if (other.gameObject.name == "dazhao2(Clone)" && tmpd4)
        {
            // dazhao2 has no fangyu test. With caozuo_nv2 enabled the damage is base 160 with the
            // usual additions; the object always gets hit10 with z 5.
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 7f);
                // > 3 is true for 4 to 9, a 60% chance for the three effects.
                if (Random.Range(0, 10) > 3)
                {
                    dajitexiao(gongtexiao, 0f, 0f, -55, 1f);
                    dajitexiao(xueji1, 86, 135, 55, 1f);
                    dajitexiao(xueji2, 178, 135, 55, 1f);
                }
                // Example: pingjia 5 and gongjiadd_nv2 10 with buff_gongjiadd 8 during a buff give
                // 160 + 10 + 5 + 8 = 183.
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
                wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "dazhao_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                if (Random.Range(0, 10) > 6)
                {
                    dajitexiao(gongtexiao, 0f, 0f, -55, 1f);
                }
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            // A 0.5 s cooldown.
            mintime4 = 0.5f;
            y = 0;
            // z 5 gives hit10 -0.1 per step for its first 0.55 s at a 0.02 s step.
            z = 5;
            if (Random.Range(0, 10) >= 0)
            {
                // The reaction starts whether or not caozuo_nv2 is enabled.
                Houzihit10();
            }
        }
        else if (other.gameObject.name == "qishou1cc(Clone)" && tmpd3)
        {

                // qishou1cc uses nv1's gate but has no caozuo_nv1 test and no fangyu test. The
                // counters, base 20 damage with the usual nv1 additions, the 0.8 time scale and
                // the sound all apply on every registered contact.
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(huotexiao, 0f, 0f, -55, 1f);
                if (Random.Range(0, 10) > 5)
                {
                    dajitexiao(xueji1, 86, 135, 55, 1f);
                    dajitexiao(xueji2, 178, 135, 55, 1f);
                }
                // Example: pingjia 0 and gongjiadd_nv1 6 with no buff give 20 + 3 = 23.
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
                // Time.timeScale is global.
                Time.timeScale = 0.8f;
                zhuangtai.nuqi_nv1++;
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            // The gate closes with a 0.5 s cooldown. Unlike qishou1, dazhong is not raised here.
            tmpd3 = false;
            tm3 = 0;
            mintime3 = 0.5f;
            y = 0;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                y = 2f;
                z = 5.3f;
                Houzihit3();
            }
        }
        else if ((other.gameObject.name== "Bip01 L Toe0Nub" && tmpd4)|| (other.gameObject.name == "Bip01 R Toe0Nub" && tmpd4))
        {
            // Contacts from the objects named Bip01 L Toe0Nub and Bip01 R Toe0Nub, gated by tmpd4.
            // With caozuo_nv2 enabled only the pingjia bonus, half of gongjiadd_nv2 and the buff
            // term apply inside the test. The base damage below is taken either way: 15 while
            // nv2's kongzhong_zhongjieji is under 2.2 s, 25 after.
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2;
                // texiao2 and the layuanfx pull of 2 happen only with caozuo_nv2 enabled.
                dajitexiao(texiao2, 0f, 0f, -55, 1f);
                if (Random.Range(0, 10) > 5)
                {
                    dajitexiao(xueji1, 86, 135, 55, 1f);
                    dajitexiao(xueji2, 178, 135, 55, 1f);
                    // xueji3 is handed this object only when the 40% effect roll succeeds and the
                    // object is grounded.
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                }
                // There is no base value in this test; the base comes after the gate code below.
                if(zhuangtai.pingjia == 3)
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
                // Half of gongjiadd_nv2, as in most nv2 branches.
                life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                // Raises BleedBehavior.BloodAmount by 0.5 on a 40% roll when it is below 0.2.
                // minBloodAmount is set to 0 on every such hit regardless of the roll.
                if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                // BleedBehavior's fields are static, so this affects whatever reads them, not only
                // this object.
                BleedBehavior.minBloodAmount = 0;
                wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            // No fangyu test here; the gate closes and a reaction always starts.
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            // Before 2.2 s of kongzhong_zhongjieji: a 0.25 s cooldown, z 0.2, y 0.1, beiji03 and
            // 15 damage. After: a 0.1 s cooldown, z 1, y 0.22, beiji03 and 25 damage.
            if (nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.2f)
            {
                mintime4 = 0.25f;
                z = 0.2f;
                y = 0.1f;
                Houzihit3();
                // These 15 points apply even with caozuo_nv2 disabled.
                life -= 15f;
            }
            else
            {
                mintime4 = 0.1f;
                z = 1;
                y = 0.22f;
                Houzihit3();
                // These 25 points apply even with caozuo_nv2 disabled.
                life -= 25f;
            }
        }

        // Reached at the end of every call that did not return early. In order it calls wupin.open
        // here, spawns a death prefab by grounded state, retargets and opens jinghua_open, zeroes
        // guai.chouhen, and moves the object far away. It then sets a global 0.3 time scale if the
        // YsCaozuo target's caozuo component is enabled, applies the optional mimipd life bonus,
        // and calls Destroy.
        if (life <= 0)
        {

            // The 0.1 passed to wupin.open is the same on every removal.
            wupin.GetComponent<wupin>().open(gameObject.transform, 0.1f);
            // siwang is used when the CharacterController is grounded and siwangkong otherwise,
            // whichever way zhuangtai.red is set.
            if(zhuangtai.red)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    dajitexiao(siwang, 0f, 195f, -5, 0.5f);
                }
                else
                {
                    dajitexiao(siwangkong, 0f, 195f, -5, 0.5f);
                }
            }
            else if (GetComponent<CharacterController>().isGrounded)
            {
                dajitexiao(siwang, 0f, 195f, -5, 0.5f);
            }
            else
            {
                dajitexiao(siwangkong, 0f, 195f, -5, 0.5f);
            }

            // YsCaozuo.target is read here and in the tests below, so it must be assigned when
            // life reaches zero.
            jingyuan.GetComponent<jinghua_open>().target = gameObject.GetComponent<YsCaozuo>().target.gameObject;
            // jinghua_open.open runs after its target is set, so it sees this object's YsCaozuo
            // target.
            jingyuan.GetComponent<jinghua_open>().open();
            // guai.chouhen is a static field; zeroing it here affects every reader of that field.
            guai.chouhen = 0;
            // Destroy takes effect only at the end of the frame, so this move keeps the object at
            // a far position until then.
            gameObject.transform.position = new Vector3(10000 , -10000, 100000);
            // The time scale drops to 0.3 only when the YsCaozuo target is one of the four and
            // that character's caozuo component is enabled.
            if (gameObject.GetComponent<YsCaozuo>().target == nv2 )
            {
                if (nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    Time.timeScale = 0.3f;
                }
            }
            else if (gameObject.GetComponent<YsCaozuo>().target == nan1)
            {
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    Time.timeScale = 0.3f;
                }
            }
            else if (gameObject.GetComponent<YsCaozuo>().target == nan2)
            {
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    Time.timeScale = 0.3f;
                }
            }
            else if (gameObject.GetComponent<YsCaozuo>().target == nv1)
            {
                if (nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    Time.timeScale = 0.3f;
                }
            }
            // Each of the four gains 12 independently, so more than one gains if several caozuo
            // components are enabled.
            if (mimipd)
            {
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    zhuangtai.life_nan1 += 12;
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    zhuangtai.life_nan2 += 12;
                }
                if (nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    zhuangtai.life_nv1 += 12;
                }
                if (nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    zhuangtai.life_nv2 += 12;
                }
            }
            // Destroy is called once per path that reaches here; a later OnTriggerEnter on the
            // same frame would run the block again while life is still zero or below.
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// A public entry that registers a one-point hit on nv1's gate outside any trigger event. It
    /// closes tmpd3 with a 0.05 s cooldown, raises PersonAttack_nv1.dazhong and the lianji counter,
    /// zeroes z, and starts hit1 or hit2. It performs no life check, so a call that brings life to
    /// zero is acted on at the end of the next OnTriggerEnter.
    /// </summary>
    public void huoshao()
    {
        tmpd3 = false;
        tm3 = 0;
        PersonAttack_nv1.dazhong = true;
        // 0.05 s lets calls to this method and nv1's other objects register about three fixed
        // steps apart.
        mintime3 = 0.05f;
        // Exactly 1 point, with no pingjia or gongjiadd terms.
        life--;
        lianjicc.lianji++;
        lianjicc.lianjidjs = 1;
        // z 0 means the hit1 or hit2 reaction started here pushes nothing.
        z = 0;
        // < 5 is a 50% chance for each reaction.
        if (Random.Range(0, 10) < 5)
        {
            Houzihit1();
        }
        else
        {
            Houzihit2();
        }
    }
    /// <summary>
    /// Spawns an effect prefab rotated relative to this object. The parameters x, y and z shadow
    /// the fields y and z, so inside this method they are Euler offsets, not push factors. Example:
    /// an object rotation of (0, 90, 0) with offsets (0, 0, -55) and posy 1.5 gives rotation (0,
    /// 90, -55) at 2.5 units above the pivot.
    /// </summary>
    void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
    {
        // With zhuangtai.red false the listed prefabs are not spawned. The test compares the
        // prefab's name, so a prefab with any other name is always spawned.
        if (!zhuangtai.red)
        {
            // texiao.name is read without a null test, so passing a null prefab throws here.
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            {
                return;
            }
        }
        // eulerAngles returns each angle in 0 to 360; adding offsets can go past that, and
        // assigning the sum back to eulerAngles wraps it.
        Vector3 a = transform.rotation.eulerAngles;
        a += new Vector3(x, y, z);
        // cc is overwritten on every call, so no rotation carries over between spawns.
        cc.eulerAngles = a;
        // The spawn point is posy + 1 above the object's position along world up, independent of
        // its rotation.
        Instantiate(texiao, transform.position + new Vector3(0, posy + 1, 0), cc);
    }
}
