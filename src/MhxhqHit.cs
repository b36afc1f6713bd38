/*
 * Applies contacts, damage and knockback reactions to the object this component sits on, for four
 * characters held in nan1, nan2, nv1 and nv2. OnTriggerEnter picks a branch from the touching
 * collider's GameObject name and the attacker's current attack state. The branch subtracts from
 * the static life pool, spawns effects through dajitexiao, and usually calls one of the public
 * Houzi* setters, which store a Hero_Hit value and put MhxhqAnimation into its hit state. Each
 * FixedUpdate then calls AttackUpdate, which runs that reaction until its clip ends, and advances
 * five cooldown timers that limit how often each attacker can land a hit. FixedUpdate also drives
 * nv2's grab attacks directly, and the death block at the end of OnTriggerEnter removes the object
 * once life is at or below zero.
 */
using System;
using UnityEngine;


/// <summary>
/// All instances share the static life and jiannum, so every MhxhqHit in a scene draws from one
/// health value and walks one index. Start on each instance overwrites life, so the instance whose
/// Start runs last decides the starting value. Most members are read and written only by
/// OnTriggerEnter and the reaction methods. The parts touching other objects reach them through
/// GetComponent on each use, so a missing component throws NullReferenceException at that line.
/// </summary>
public class MhxhqHit : MonoBehaviour
{
    /// <summary>
    /// Point that FixedUpdate pulls nv2 toward with Vector3.Lerp during the opening part of the
    /// dmshangtiao1, dmshangtiao2 and zhongjie attacks. It must be assigned whenever nv2 can target
    /// this object with those attacks, or those lines throw.
    /// </summary>
    public Transform nv2zhua_target;

    /// <summary>
    /// Static, so one value serves every instance. Start replaces the initializer's 100 with 1200,
    /// 1500 or 1800 for zhuangtai.hard 1, 2 or 3, or with 1e11 when lianxichang is set. Each hit
    /// subtracts from it, and the end of OnTriggerEnter destroys the object once it is at or below
    /// 0. Nothing here adds to it or clamps it, so it can go well below zero on a large hit.
    /// </summary>
    public static float life = 100f;

    /// <summary>
    /// Reaction chosen by the latest Houzi* setter. AttackUpdate dispatches on it only while
    /// MhxhqAnimation.state is hit, and hit0 has no case there, so hit0 means no reaction is
    /// running.
    /// </summary>
    public MhxhqHit.Hero_Hit state;

    /// <summary>
    /// Horizontal knockback factor that the reaction methods turn into movez = -Time.deltaTime * z
    /// * k. A positive z gives a negative movez. A negative z, set by the dmshangtiao1 grab and
    /// dmyuancheng_yuandi, gives the opposite sign. Hit branches write it before calling a setter,
    /// so a reaction always uses the value left by the most recent contact, even one that ran no
    /// reaction of its own.
    /// </summary>
    private float z;

    /// <summary>
    /// Vertical factor. hit3 and hitfukong add Time.deltaTime * y (times a table factor in
    /// hitfukong), so a positive y lifts and a negative y presses down. hit6 and hit7 subtract it
    /// instead. hit1, hit2, hit10, hitdazhao and fangyushouji ignore it. It starts at 1 and, like
    /// z, keeps the value from the most recent branch.
    /// </summary>
    private float y = 1f;

    /// <summary>
    /// Set in Start by looking up the object named gongjimubiao. If no such object exists,
    /// GameObject.Find returns null and reading transform throws there, which stops the rest of
    /// Start.
    /// </summary>
    private Transform target_ren;

    /// <summary>
    /// Inspector flag. When true, Start raises life to 1e11 and sets maincc.gamenum to 2, and
    /// Update refills all four nuqi values to 100 every frame.
    /// </summary>
    public bool lianxichang;

    /// <summary>
    /// Object carrying MouseLookcc. Update compares its person with the four character transforms
    /// to learn which one the view follows.
    /// </summary>
    public GameObject xiangjitarget;

    /// <summary>
    /// Inspector flag. When true, Update enables this object's xuetiao_mhxhq only while the
    /// followed character's target_guai is this transform.
    /// </summary>
    public bool xiaoguaixuetiao;

    /// <summary>
    /// Latch for the nv2 grab sequences in FixedUpdate. It is set when the damaging window runs, so
    /// the damage lands once per pass of the clip although the clip stays inside that window for
    /// several steps. It is cleared once the clip time passes the window's end.
    /// </summary>
    private bool chufa;

    /// <summary>
    /// Accumulated time in the yunxuan reaction. Houziyunxuan zeroes it, and yunxuan ends the
    /// reaction once it passes 12.
    /// </summary>
    private float yunxuantime;

    private bool laguai;

    /// <summary>
    /// Playback speed of beiji01 in hitdazhao. Nothing in this class changes it from 1.
    /// </summary>
    private float dazhaosudu = 1f;

    /// <summary>
    /// Object holding both shouji_muisc and fangyu_muisc. dajitexiao calls one of them after each
    /// spawned effect, and two hit branches also call shouji_muisc directly, so those contacts
    /// trigger it twice.
    /// </summary>
    public GameObject shoujiyinxiao;

    public GameObject shoujiyinxiaopeiyin;

    /// <summary>
    /// Cooldown group 1, used by wuqi_nan1 and jianqi1 contacts. FixedUpdate adds the step time to
    /// tm until tm exceeds mintime, then sets tmpd. A hit needs tmpd, and it clears tmpd, zeroes tm
    /// and picks the next mintime. With mintime 0.3 and a 0.02 s fixed step, tm passes 0.3 after
    /// about 16 steps and tmpd is set on the step after that.
    /// </summary>
    private float mintime = 0.3f;

    private float tm;

    private bool tmpd;

    /// <summary>
    /// Cooldown group 2, the same scheme as group 1, for wuqi_nan2 contacts.
    /// </summary>
    private float mintime2 = 0.3f;

    private float tm2;

    private bool tmpd2;

    /// <summary>
    /// Cooldown group 3, the same scheme, for the nv1 projectiles and qishou1cc(Clone). huoshao
    /// also resets it.
    /// </summary>
    private float mintime3 = 0.3f;

    private float tm3;

    private bool tmpd3;

    /// <summary>
    /// Cooldown group 4, the same scheme, for jian, shengsuocc, the foot-bone names and the nv2
    /// dazhao contacts. FixedUpdate also sets mintime4 to 0.3 when an nv2 grab lands.
    /// </summary>
    private float mintime4 = 0.3f;

    private float tm4;

    private bool tmpd4;

    /// <summary>
    /// Separate cooldown for jian_dingshen contacts, so they do not compete with group 4. Each
    /// contact sets the wait to 0.15 s.
    /// </summary>
    private float mintime_nv2dingshen = 0.3f;

    private float tm_nv2dingshen;

    private bool tmpd_nv2dingshen;

    public bool qianhoupd;

    /// <summary>
    /// Window, in seconds of the beijiluodi clip, during which an object in MhxhqAnimation state
    /// jumpluodi gets a different reaction from several nan2 attacks. That reaction is hit2 in two
    /// of three random cases for konghuali2 and konghuali1, always hit2 for kongqishou_1 and
    /// dazhao1_1.
    /// </summary>
    private float luodilianzhao = 0.35f;

    /// <summary>
    /// Effect prefabs spawned through dajitexiao. texiao3 is loaded from Resources in Start when it
    /// is left unassigned.
    /// </summary>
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

    /// <summary>
    /// Spawned by the death block: siwang when the controller is grounded, siwangkong when it is
    /// airborne.
    /// </summary>
    public GameObject siwang;

    public GameObject siwangkong;

    /// <summary>
    /// Holds the lianjicc component whose addpingjia_nan1, addpingjia_nan2, addpingjia_nv1 and
    /// addpingjia_nv2 receive an amount and a string key on most hits.
    /// </summary>
    public GameObject wupin;

    /// <summary>
    /// The four character transforms. Whether their caozuo_* component is enabled decides, branch
    /// by branch, whether a contact gets the full damage, lianji, effects and addpingjia, or only a
    /// small fixed amount such as 1 or 0.5.
    /// </summary>
    public Transform nan1;

    public Transform nan2;

    public Transform nv1;

    public Transform nv2;

    /// <summary>
    /// Twelve-slot ring, indices 0 to 11, walked with the static jiannum. Each qualifying nv2 hit
    /// activates jian[jiannum], zeroes its jianxiaoshi.showtime and advances the index, wrapping 11
    /// back to 0. The array needs at least 12 entries, or index 11 throws IndexOutOfRangeException.
    /// </summary>
    public GameObject[] jian;

    /// <summary>
    /// Static, so all instances advance one shared index into their own jian arrays.
    /// </summary>
    public static int jiannum;

    /// <summary>
    /// Activated with its children by a jian_huali2(Clone) contact. Its own contacts arrive as the
    /// name jian_dingshen and use the dingshen cooldown.
    /// </summary>
    public GameObject jian_dingshen;

    /// <summary>
    /// On death, its jinghua_open receives the MhxhqCaozuo target, and open() is called.
    /// </summary>
    public GameObject jingyuan;

    private int shoujipeiyinpd;

    /// <summary>
    /// Runs once before the first Update. It resets the reaction to hit0, finds gongjimubiao, sets
    /// life from the difficulty, applies the lianxichang override and loads texiao3 if it is
    /// missing.
    /// </summary>
    private void Start()
    {
        this.state = MhxhqHit.Hero_Hit.hit0;
        this.target_ren = GameObject.Find("gongjimubiao").transform;
        // Only hard values 1, 2 and 3 change life. Any other value keeps what life already holds,
        // which is 100 from the initializer unless an earlier instance changed it.
        if (zhuangtai.hard == 1)
        {
            MhxhqHit.life = 1200f;
        }
        else if (zhuangtai.hard == 2)
        {
            MhxhqHit.life = 1500f;
        }
        else if (zhuangtai.hard == 3)
        {
            MhxhqHit.life = 1800f;
        }
        // Checked after the difficulty table, so its 1e11 replaces whatever the table chose.
        if (this.lianxichang)
        {
            maincc.gamenum = 2;
            MhxhqHit.life = 100000000000f;
        }
        // Resources.Load returns null when texiao/fj_zhongjie_baodian is not in a Resources
        // folder, and the as-cast returns null when the asset is not a GameObject. In either case
        // texiao3 stays null, and dajitexiao would throw on texiao.name when the zhongjie1 branch
        // passes it.
        if (this.texiao3 == null)
        {
            this.texiao3 = (Resources.Load("texiao/fj_zhongjie_baodian") as GameObject);
        }
    }

    /// <summary>
    /// Per-frame work that does not depend on contacts: the lianxichang nuqi refill and the
    /// xuetiao_mhxhq switch.
    /// </summary>
    private void Update()
    {
        // Runs every frame while lianxichang is set, so any nuqi spent in between is restored by
        // the next frame.
        if (lianxichang)
        {
            zhuangtai.nuqi_nan1 = 100f;
            zhuangtai.nuqi_nan2 = 100f;
            zhuangtai.nuqi_nv1 = 100f;
            zhuangtai.nuqi_nv2 = 100f;
        }
        // At most one of the four branches runs, chosen by which transform MouseLookcc.person is.
        // If it is none of them, xuetiao_mhxhq keeps its current enabled state.
        if (this.xiaoguaixuetiao)
        {
            // Each branch reads the matching PersonAnimation_* component, so every character must
            // carry the one named for it.
            if (this.xiangjitarget.GetComponent<MouseLookcc>().person.transform == this.nv2)
            {
                if (base.gameObject.transform == this.nv2.GetComponent<PersonAnimation_nv2>().target_guai)
                {
                    base.gameObject.GetComponent<xuetiao_mhxhq>().enabled = true;
                }
                else
                {
                    base.gameObject.GetComponent<xuetiao_mhxhq>().enabled = false;
                }
            }
            else if (this.xiangjitarget.GetComponent<MouseLookcc>().person.transform == this.nan2)
            {
                if (base.gameObject.transform == this.nan2.GetComponent<PersonAnimation_nan2>().target_guai)
                {
                    base.gameObject.GetComponent<xuetiao_mhxhq>().enabled = true;
                }
                else
                {
                    base.gameObject.GetComponent<xuetiao_mhxhq>().enabled = false;
                }
            }
            else if (this.xiangjitarget.GetComponent<MouseLookcc>().person.transform == this.nan1)
            {
                if (base.gameObject.transform == this.nan1.GetComponent<PersonAnimation_nan1>().target_guai)
                {
                    base.gameObject.GetComponent<xuetiao_mhxhq>().enabled = true;
                }
                else
                {
                    base.gameObject.GetComponent<xuetiao_mhxhq>().enabled = false;
                }
            }
            else if (this.xiangjitarget.GetComponent<MouseLookcc>().person.transform == this.nv1)
            {
                if (base.gameObject.transform == this.nv1.GetComponent<PersonAnimation_nv1>().target_guai)
                {
                    base.gameObject.GetComponent<xuetiao_mhxhq>().enabled = true;
                }
                else
                {
                    base.gameObject.GetComponent<xuetiao_mhxhq>().enabled = false;
                }
            }
        }
    }

    /// <summary>
    /// Runs at the physics rate, so Time.deltaTime here returns the fixed step. AttackUpdate comes
    /// first, so a reaction chosen by a contact in the previous physics step is played now. The
    /// five cooldown timers follow, then the nv2 grab block.
    /// </summary>
    private void FixedUpdate()
    {
        AttackUpdate();
        // Each timer grows only while it is at or below its mintime. Once past it, the flag is set
        // and tm stops growing, so the flag stays true until a hit clears it.
        if (this.tm > this.mintime)
        {
            this.tmpd = true;
        }
        else
        {
            // Example: tm 0.28, mintime 0.3, step 0.02: tm becomes 0.30. It is not yet above 0.3,
            // so another step is added before tmpd turns true.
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

        // The negated OR reads as: the MhxhqCaozuo target is nv2, and nv2's target_guai is this
        // transform. Only then does nv2's grab state steer this object.
        if (!(base.gameObject.GetComponent<MhxhqCaozuo>().target != nv2 || nv2.GetComponent<PersonAnimation_nv2>().target_guai != base.gameObject.transform))
        {
            // While this object runs an attack other than fangyu, the grab block does nothing for
            // this step, so such attacks are not interrupted by it.
            if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack && base.gameObject.GetComponent<MhxhqAttack>().state != MhxhqAttack.Hero_Attack.fangyu)
            {
                return;
            }
            // shengzi_genjin, after the first 0.02 s of nv2's laguai clip, pins this object in
            // place. Grounded or airborne, y and z are zeroed, so hit1 pushes nowhere, and
            // Houzihit1 is called on every step.
            if ((nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.shengzi_genjin && nv2.gameObject.GetComponent<Animation>()["laguai"].time > 0.02f))
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    this.y = 0f;
                    this.z = 0.0f;
                    this.Houzihit1();
                    // These lines come after Houzihit1 and replace its 0.15 s start with 0.02 s at
                    // speed 0.1, so beiji01 stays near its start and its end test does not fire
                    // while the grab lasts.
                    base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                    base.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                }
                else
                {
                    this.y = 0f;
                    this.z = 0.0f;
                    this.Houzihit1();
                    base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                    base.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                }
            }
            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao1)
            {
                if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.2f)
                {
                    // Lerp by Time.deltaTime * 10 moves nv2 a fixed share of the remaining
                    // distance each step. With a 0.02 s step that share is 0.2, so a 5-unit gap
                    // becomes 4, then 3.2, then 2.56.
                    this.nv2.position = Vector3.Lerp(this.nv2.position, this.nv2zhua_target.position, Time.deltaTime * 10f);
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.6f)
                {
                    // With y 0 and z 1, hit1 writes movez = -0.02 * 1 * 1.2 = -0.024 per 0.02 s
                    // step while beiji01 time is inside 0 to 0.3. The restart to 0.02 below keeps
                    // it inside that range.
                    this.y = 0;
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        this.z = 1;
                        this.Houzihit1();
                        base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                        base.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                    }
                    else
                    {
                        this.z = 1;
                        this.Houzihit1();
                        base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                        base.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                    }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.6f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.8f && !this.chufa)
                {
                    this.chufa = true;
                    // Changes the threshold that the group-4 timer compares against, whether or
                    // not it is counting now. tmpd4 itself is left as it is.
                    this.mintime4 = 0.3f;
                    // hit1 does not read y. z -3.5 gives a movez of -0.02 * -3.5 * 1.2 = +0.084
                    // per 0.02 s step, the opposite sign of an ordinary knockback.
                    this.y = 2.3f;
                    this.z = -3.5f;
                    this.Houzihit1();
                    this.dajitexiao(texiao2, 0f, 0f, 88f, 2.5f);
                    // Damage is 20, plus the pingjia bonus (3→1, 4→2, 5→4, 6→7, 7→10, any other
                    // value 0), plus gongjiadd_nv2 * 0.2, plus buff_gongjiadd * 0.4 while either
                    // nv2 buff timer is positive. Example: pingjia 7, gongjiadd_nv2 20, buff
                    // active with buff_gongjiadd 10 gives 20 + 10 + 4 + 4 = 38 off life.
                    MhxhqHit.life -= 20f;
                    if (zhuangtai.pingjia == 3)
                    {
                        MhxhqHit.life -= 1f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        MhxhqHit.life -= 2f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        MhxhqHit.life -= 4f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        MhxhqHit.life -= 7f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        MhxhqHit.life -= 10f;
                    }
                    MhxhqHit.life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                    {
                        MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                    }
                    // Raises MouseLookcc.layuan and gives layuanfx the value 2. Both are static,
                    // so the camera code reads whatever the latest hit wrote.
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    // lianji is incremented and lianjidjs set to 1, the same pair written by
                    // nearly every player-side hit in this class.
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 6f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "xiapi_nv2");
                    // The death block sits at the end of OnTriggerEnter, so this grab reaches it
                    // by calling that method with this object's own CharacterController as the
                    // Collider. CharacterController derives from Collider, and its GameObject is
                    // this one. So, as long as this object's name is none of the checked names, no
                    // hit branch matches and only the early returns and the death block can act.
                    if (MhxhqHit.life <= 0f) { this.OnTriggerEnter(base.GetComponent<CharacterController>()); }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.8f)
                {
                    // Clears the latch, so the next use of dmshangtiao1 can damage again.
                    this.chufa = false;
                }
            }
            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao2)
            {
                if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.2f)
                {
                    this.nv2.position = Vector3.Lerp(this.nv2.position, this.nv2zhua_target.position, Time.deltaTime * 10f);
                    this.y = 0;
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        this.z = 1;
                        this.Houzihit1();
                        base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                        base.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                    }
                    else
                    {
                        this.z = 1;
                        this.Houzihit1();
                        base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                        base.gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                    }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.4f && !this.chufa)
                {
                    this.chufa = true;
                    this.mintime4 = 0.3f;
                    // Unlike dmshangtiao1, this pass uses hit3. With y 1, its movey =
                    // Time.deltaTime * y lifts by 0.02 per 0.02 s step for the whole clip, and
                    // movez = -0.02 * 3.5 = -0.07 per step during the first 0.35 s of beiji03.
                    this.y = 1f;
                    this.z = 3.5f;
                    this.Houzihit3();
                    this.dajitexiao(texiao2, 0f, 0f, 88f, 2.5f);
                    MhxhqHit.life -= 20f;
                    if (zhuangtai.pingjia == 3)
                    {
                        MhxhqHit.life -= 1f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        MhxhqHit.life -= 2f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        MhxhqHit.life -= 4f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        MhxhqHit.life -= 7f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        MhxhqHit.life -= 10f;
                    }
                    MhxhqHit.life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                    {
                        MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                    }
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
                    // Same damage formula as the dmshangtiao1 pass, with a smaller second Shake
                    // argument and a different addpingjia key.
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 6f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "shangtiao_nv2");
                    if (MhxhqHit.life <= 0f) { this.OnTriggerEnter(base.GetComponent<CharacterController>()); }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.4f)
                {
                    // Clears the latch once dimianshangti passes 0.4 s.
                    this.chufa = false;
                }
            }
            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.zhongjie && nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 0.9f)
            {
                this.nv2.position = Vector3.Lerp(this.nv2.position, this.nv2zhua_target.position, Time.deltaTime * 10f);
            }
        }

    }

    /// <summary>
    /// Runs one step of the stored reaction while MhxhqAnimation.state is hit. If that state
    /// changes, the reaction stops being driven although state may keep its value. Afterwards it
    /// mirrors nv2's target choice onto CursorHit.
    /// </summary>
    private void AttackUpdate()
    {
        // The switch has no hit0 case, so a hit state with no chosen reaction plays nothing here.
        if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.hit)
        {
            switch (this.state)
            {
                case Hero_Hit.hit1:
                    this.hit1();
                    break;
                case Hero_Hit.hit2:
                    this.hit2();
                    break;
                case Hero_Hit.hit3:
                    this.hit3();
                    break;
                case Hero_Hit.hit10:
                    this.hit10();
                    break;
                case Hero_Hit.hitfukong:
                    this.hitfukong();
                    break;
                case Hero_Hit.hit6:
                    this.hit6();
                    break;
                case Hero_Hit.hit7:
                    this.hit7();
                    break;
                case Hero_Hit.hitxiapi:
                    this.hitxiapi();
                    break;
                case Hero_Hit.hitdazhao:
                    this.hitdazhao();
                    break;
                case Hero_Hit.fangyushouji:
                    this.fangyushouji();
                    break;
                case Hero_Hit.yunxuan:
                    this.yunxuan();
                    break;
            }
        }
        // When nv2 has no target_guai, CursorHit keeps its last enabled state. Otherwise it is
        // enabled only on the object nv2 targets, and disabled on all others.
        if (nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai != null)
        {
            if (nv2.gameObject.GetComponent<PersonAnimation_nv2>().target_guai == base.gameObject.transform)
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
    /// Looping reaction. The clip is rewound near its end instead of finishing, while a small
    /// downward movey keeps pressing the controller down. The reaction ends only after yunxuantime
    /// passes 12 s of accumulated fixed steps. Hit branches treat this state like attacking and
    /// spawn only effects.
    /// </summary>
    private void yunxuan()
    {
        // CrossFade blends in over 0.2 s, where the other reactions use Play and switch at once.
        base.gameObject.GetComponent<Animation>().CrossFade("yunxuan", 0.2f);
        base.gameObject.GetComponent<Animation>()["yunxuan"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["yunxuan"].time < 0.2f)
        {
        }
        base.gameObject.GetComponent<MhxhqAnimation>().movez = 0f;
        // -Time.deltaTime * 0.2 is -0.004 per 0.02 s step.
        base.gameObject.GetComponent<MhxhqAnimation>().movey = -Time.deltaTime * 0.2f;
        // Grows by the fixed step each call. At 0.02 s per step, 12 s takes 600 steps.
        this.yunxuantime += Time.deltaTime;
        // Checked before the clip test, so once 12 s have passed the reaction ends whatever the
        // clip time is.
        if (this.yunxuantime > 12f)
        {
            this.state = Hero_Hit.hit0;
            base.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
        }
        else if (base.gameObject.GetComponent<Animation>()["yunxuan"].time > base.gameObject.GetComponent<Animation>()["yunxuan"].length - 0.1f - fps.ccyanchi)
        {
            base.gameObject.GetComponent<Animation>()["yunxuan"].time = 0f;
        }
    }

    /// <summary>
    /// Reaction set by Houzifangyu. It uses half the usual push, movez = -Time.deltaTime * z * 0.5
    /// during the first 0.3 s, and a steady movey of -5 * Time.deltaTime. It returns to idle at the
    /// clip's end.
    /// </summary>
    private void fangyushouji()
    {
        base.gameObject.GetComponent<Animation>().Play("fangyushouji");
        base.gameObject.GetComponent<Animation>()["fangyushouji"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["fangyushouji"].time < 0.2f)
        {
            // zhuan() on MhxhqAnimation is called on every step during the first 0.2 s of the
            // clip, the same as in the other reactions.
            base.GetComponent<MhxhqAnimation>().zhuan();
        }
        // -5 * 0.02 = -0.1 per step, for the whole reaction.
        base.GetComponent<MhxhqAnimation>().movey = -Time.deltaTime * 5f;
        if (base.gameObject.GetComponent<Animation>()["fangyushouji"].time > 0f && base.gameObject.GetComponent<Animation>()["fangyushouji"].time < 0.3f)
        {
            // Example: z 3, 0.02 s step: -0.02 * 3 * 0.5 = -0.03 per step.
            base.GetComponent<MhxhqAnimation>().movez = -Time.deltaTime * this.z * 0.5f;
        }
        else
        {
            base.GetComponent<MhxhqAnimation>().movez = 0f;
        }
        // Setting state to hit0 together with the idle animation state is what stops AttackUpdate
        // from dispatching here again.
        if (base.gameObject.GetComponent<Animation>()["fangyushouji"].time > base.gameObject.GetComponent<Animation>()["fangyushouji"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Hit.hit0;
            base.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// The common reaction shape: play the clip, call zhuan() while under 0.2 s, write movey and
    /// movez on MhxhqAnimation each step, and hand back to idle when the end test fires. Houzihit1
    /// starts beiji01 at 0.15 s, so only the last 0.15 s of the 0 to 0.3 s push window runs.
    /// </summary>
    private void hit1()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji01");
        base.gameObject.GetComponent<Animation>()["beiji01"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            base.GetComponent<MhxhqAnimation>().zhuan();
        }
        // -0.1 * 0.02 = -0.002 per step; hit1 ignores y.
        base.GetComponent<MhxhqAnimation>().movey = -Time.deltaTime * 0.1f;
        // Example: z 1.5, 0.02 s step: movez = -0.02 * 1.5 * 1.2 = -0.036 per step, about seven
        // steps' worth when the clip starts at 0.15 s.
        if (base.gameObject.GetComponent<Animation>()["beiji01"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji01"].time < 0.3f)
        {
            base.GetComponent<MhxhqAnimation>().movez = -Time.deltaTime * this.z * 1.2f;
        }
        else
        {
            base.GetComponent<MhxhqAnimation>().movez = 0f;
        }
        // Clip time beyond the end test also ends the reaction when another caller has set beiji01
        // forward, as the grab block can.
        if (base.gameObject.GetComponent<Animation>()["beiji01"].time > base.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Hit.hit0;
            base.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Drift reaction: no vertical move and a fixed movez of -0.1 * Time.deltaTime, independent of
    /// z. Speed comes from dazhaosudu, and the end test returns it to idle.
    /// </summary>
    private void hitdazhao()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji01");
        // dazhaosudu is 1, so beiji01 plays at normal speed here.
        base.gameObject.GetComponent<Animation>()["beiji01"].speed = this.dazhaosudu;
        if (base.gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            base.GetComponent<MhxhqAnimation>().zhuan();
        }
        base.GetComponent<MhxhqAnimation>().movey = 0f;
        // -0.1 * 0.02 = -0.002 per step, for the whole clip.
        base.GetComponent<MhxhqAnimation>().movez = -Time.deltaTime * 0.1f;
        if (base.gameObject.GetComponent<Animation>()["beiji01"].time > base.gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Hit.hit0;
            base.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// The same as hit1, but on beiji02. Houzihit2 also starts it at 0.15 s, so the push window is
    /// shortened the same way.
    /// </summary>
    private void hit2()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji02");
        base.gameObject.GetComponent<Animation>()["beiji02"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            base.GetComponent<MhxhqAnimation>().zhuan();
        }
        base.GetComponent<MhxhqAnimation>().movey = -Time.deltaTime * 0.1f;
        if (base.gameObject.GetComponent<Animation>()["beiji02"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji02"].time < 0.3f)
        {
            base.GetComponent<MhxhqAnimation>().movez = -Time.deltaTime * this.z * 1.2f;
        }
        else
        {
            base.GetComponent<MhxhqAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["beiji02"].time > base.gameObject.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Hit.hit0;
            base.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Reaction on beiji03. movey = Time.deltaTime * y runs for the whole clip, so positive y lifts
    /// and negative y, as set by the xiapi and dazhao branches, presses down. movez uses z,
    /// unscaled, for the first 0.35 s.
    /// </summary>
    private void hit3()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji03");
        base.gameObject.GetComponent<Animation>()["beiji03"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            base.GetComponent<MhxhqAnimation>().zhuan();
        }
        // Example: y 4 from dazhao1_1 lifts by 0.08 per 0.02 s step, and y -3 presses down by
        // 0.06.
        base.GetComponent<MhxhqAnimation>().movey = Time.deltaTime * this.y;
        // Example: z 6 from nan1 attack5 gives -0.12 per 0.02 s step for 0.35 s of clip time.
        if (base.gameObject.GetComponent<Animation>()["beiji03"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji03"].time < 0.35f)
        {
            base.GetComponent<MhxhqAnimation>().movez = -Time.deltaTime * this.z * 1f;
        }
        else
        {
            base.GetComponent<MhxhqAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["beiji03"].time > base.gameObject.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Hit.hit0;
            base.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Speed is 1 for the first 0.2 s and MhxhqAnimation.suijiqishen after that, so that value sets
    /// how long the rest of beiji10 takes. movez applies for 0.55 s with the full z, without a
    /// multiplier.
    /// </summary>
    private void hit10()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji10");
        if (base.gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
        {
            base.GetComponent<MhxhqAnimation>().zhuan();
            base.gameObject.GetComponent<Animation>()["beiji10"].speed = 1f;
        }
        else
        {
            // Read on every step after 0.2 s, so a change to suijiqishen during the reaction takes
            // effect at once.
            base.gameObject.GetComponent<Animation>()["beiji10"].speed = base.gameObject.GetComponent<MhxhqAnimation>().suijiqishen;
        }
        base.GetComponent<MhxhqAnimation>().movey = -Time.deltaTime * 0.1f;
        // With z 2 and a 0.02 s step, that is -0.04 per step.
        if (base.gameObject.GetComponent<Animation>()["beiji10"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
        {
            base.GetComponent<MhxhqAnimation>().movez = -Time.deltaTime * this.z;
        }
        else
        {
            base.GetComponent<MhxhqAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["beiji10"].time > base.gameObject.GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Hit.hit0;
            base.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Airborne arc driven by beiji_tiao time. Upward movey falls in steps of 14.5, 11.5, 8.5, 5.5,
    /// 2, 0 and -1 times y, across windows ending at 0.05, 0.1, 0.15, 0.18, 0.22, 0.28 and 0.35 s.
    /// Meanwhile the clip slows from speed 1 to 0.2, so the later windows last longer in real time.
    /// movez is -1.5 * z * Time.deltaTime throughout.
    /// </summary>
    private void hitfukong()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji_tiao");
        if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
        {
            base.GetComponent<MhxhqAnimation>().zhuan();
        }
        base.GetComponent<MhxhqAnimation>().movey = -Time.deltaTime * 5f;

        if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            base.GetComponent<MhxhqAnimation>().movez = -Time.deltaTime * 1.5f * z;
            // Example: y 1.5, 0.02 s step: 0.02 * 14.5 * 1.5 = 0.435 per step in this first
            // window.
            base.GetComponent<MhxhqAnimation>().movey = Time.deltaTime * 14.5f * y;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            base.GetComponent<MhxhqAnimation>().movez = -Time.deltaTime * 1.5f * z;
            base.GetComponent<MhxhqAnimation>().movey = Time.deltaTime * 11.5f * y;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            base.GetComponent<MhxhqAnimation>().movez = -Time.deltaTime * 1.5f * z;
            base.GetComponent<MhxhqAnimation>().movey = Time.deltaTime * 8.5f * y;
            // Speed drops here, so the 0.05 s of clip time in this window takes 0.0625 s of real
            // time.
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.8f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.18f)
        {
            base.GetComponent<MhxhqAnimation>().movez = -Time.deltaTime * 1.5f * z;
            base.GetComponent<MhxhqAnimation>().movey = Time.deltaTime * 5.5f * y;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.5f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.18f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            base.GetComponent<MhxhqAnimation>().movez = -Time.deltaTime * 1.5f * z;
            base.GetComponent<MhxhqAnimation>().movey = Time.deltaTime * 2f * y;
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.4f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            base.GetComponent<MhxhqAnimation>().movez = -Time.deltaTime * 1.5f * z;
            base.GetComponent<MhxhqAnimation>().movey = 0f;
            // At speed 0.3, this 0.06 s window of clip time takes 0.2 s of real time with no
            // vertical move.
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.3f;
        }
        else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.28f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.35f)
        {
            base.GetComponent<MhxhqAnimation>().movez = -Time.deltaTime * 1.5f * z;
            base.GetComponent<MhxhqAnimation>().movey = -Time.deltaTime * 1f * y;
            // At speed 0.2, these 0.07 s of clip time take 0.35 s, dropping by Time.deltaTime * y
            // each step.
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.2f;
        }
        else
        {
            // After 0.35 s, and at any clip time matching no window, both moves are zero until the
            // clip ends.
            base.GetComponent<MhxhqAnimation>().movez = 0f;
            base.GetComponent<MhxhqAnimation>().movey = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > base.gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
        {
            base.GetComponent<MhxhqAnimation>().movez = 0f;
            base.GetComponent<MhxhqAnimation>().movey = 0f;
            // Ends into jumpdaiji without resetting state to hit0. Once MhxhqAnimation.state is no
            // longer hit, AttackUpdate stops calling this method.
            base.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// Short reaction. For the first 0.1 s of beiji06 it moves down by Time.deltaTime * y and back
    /// by Time.deltaTime * z * 1.2, then holds still until the clip ends.
    /// </summary>
    private void hit6()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji06");
        base.gameObject.GetComponent<Animation>()["beiji06"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            base.GetComponent<MhxhqAnimation>().zhuan();
        }
        // Example: y 2, z 1, 0.02 s step: movey -0.04 and movez -0.024 per step, for 0.1 s of clip
        // time.
        if (base.gameObject.GetComponent<Animation>()["beiji06"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            base.GetComponent<MhxhqAnimation>().movey = -Time.deltaTime * this.y;
            base.GetComponent<MhxhqAnimation>().movez = -Time.deltaTime * this.z * 1.2f;
        }
        else
        {
            base.GetComponent<MhxhqAnimation>().movey = 0f;
            base.GetComponent<MhxhqAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["beiji06"].time > base.gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Hit.hit0;
            // Ends into jumpdaiji rather than idle.
            base.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// Identical to hit6, but on beiji07.
    /// </summary>
    private void hit7()
    {
        base.gameObject.GetComponent<Animation>().Play("beiji07");
        base.gameObject.GetComponent<Animation>()["beiji07"].speed = 1f;
        if (base.gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            base.GetComponent<MhxhqAnimation>().zhuan();
        }
        if (base.gameObject.GetComponent<Animation>()["beiji07"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            base.GetComponent<MhxhqAnimation>().movey = -Time.deltaTime * this.y;
            base.GetComponent<MhxhqAnimation>().movez = -Time.deltaTime * this.z * 1.2f;
        }
        else
        {
            base.GetComponent<MhxhqAnimation>().movey = 0f;
            base.GetComponent<MhxhqAnimation>().movez = 0f;
        }
        if (base.gameObject.GetComponent<Animation>()["beiji07"].time > base.gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
        {
            this.state = Hero_Hit.hit0;
            base.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// Falls fast until grounded; the movey of -58 * Time.deltaTime is -1.16 per 0.02 s step. On
    /// the first grounded step it sets y 0.5 and z 1, stops moving, shakes the camera, spawns
    /// effects and switches to hitfukong. On the next step, hitfukong's first window lifts it by
    /// 0.02 * 14.5 * 0.5 = 0.145.
    /// </summary>
    private void hitxiapi()
    {
        // Speed is set before CrossFade, and beijidaiji plays at a tenth of its normal rate during
        // the fall.
        base.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        base.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        if (base.gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            base.GetComponent<MhxhqAnimation>().zhuan();
        }
        if (base.GetComponent<CharacterController>().isGrounded)
        {
            this.y = 0.5f;
            this.z = 1f;
            base.GetComponent<MhxhqAnimation>().movey = 0f;
            base.GetComponent<MhxhqAnimation>().movez = 0f;
            // Runs once per landing, because the state changes to hitfukong on the same step.
            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 7f);
            this.dajitexiao(this.texiao2, 0f, 0f, -5f, 1.5f);
            this.dajitexiao(this.xueji1, 86f, 135f, 55f, 3.5f);
            this.dajitexiao(this.xueji2, 178f, 135f, 55f, 3.5f);
            // Only the Hero_Hit value changes. MhxhqAnimation stays in hit, so AttackUpdate calls
            // hitfukong from the next step.
            this.state = Hero_Hit.hitfukong;
        }
        else
        {
            base.GetComponent<MhxhqAnimation>().movey = -Time.deltaTime * 58f;
        }
    }

    /// <summary>
    /// Public entry for the fangyushouji reaction. No branch of OnTriggerEnter calls it.
    /// </summary>
    public void Houzifangyu()
    {
        base.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.hit;
        if (this.state == MhxhqHit.Hero_Hit.fangyushouji)
        {
            // Only a repeated call rewinds the clip, to 0.05 s, so blocking again restarts the
            // reaction near its start.
            base.gameObject.GetComponent<Animation>()["fangyushouji"].time = 0.05f;
        }
        this.state = MhxhqHit.Hero_Hit.fangyushouji;
    }

    /// <summary>
    /// Puts MhxhqAnimation into hit and starts beiji01 at 0.15 s on every call, so each new hit
    /// restarts the clip from that point, even in the middle of a hit1 reaction.
    /// </summary>
    public void Houzihit1()
    {
        base.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.hit;
        base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.15f;
        this.state = Hero_Hit.hit1;
    }

    /// <summary>
    /// Like Houzihit1, for beiji02.
    /// </summary>
    public void Houzihit2()
    {
        base.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.hit;
        base.gameObject.GetComponent<Animation>()["beiji02"].time = 0.15f;
        this.state = Hero_Hit.hit2;
    }

    /// <summary>
    /// Rewinds beiji03 to 0 only when hit3 is already running; when coming from another reaction it
    /// leaves the clip time alone.
    /// </summary>
    public void Houzihit3()
    {
        base.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.hit;
        if (this.state == Hero_Hit.hit3)
        {
            base.gameObject.GetComponent<Animation>()["beiji03"].time = 0f;
        }
        this.state = Hero_Hit.hit3;
    }

    /// <summary>
    /// Same pattern as Houzihit3, for beiji10. No branch in this class calls it.
    /// </summary>
    public void Houzihit10()
    {
        base.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.hit;
        if (this.state == Hero_Hit.hit10)
        {
            base.gameObject.GetComponent<Animation>()["beiji10"].time = 0f;
        }
        this.state = Hero_Hit.hit10;
    }

    /// <summary>
    /// Same pattern, for beiji_tiao. The nan2 kongshangtiao, konghuali2 and konghuali1_2 branches
    /// use it to launch this object.
    /// </summary>
    public void Houzihitfukong()
    {
        base.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.hit;
        if (this.state == Hero_Hit.hitfukong)
        {
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
        }
        this.state = Hero_Hit.hitfukong;
    }

    /// <summary>
    /// Same pattern, for beiji06.
    /// </summary>
    public void Houzihit6()
    {
        base.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.hit;
        if (this.state == Hero_Hit.hit6)
        {
            base.gameObject.GetComponent<Animation>()["beiji06"].time = 0f;
        }
        this.state = Hero_Hit.hit6;
    }

    /// <summary>
    /// Same pattern, for beiji07.
    /// </summary>
    public void Houzihit7()
    {
        base.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.hit;
        if (this.state == Hero_Hit.hit7)
        {
            base.gameObject.GetComponent<Animation>()["beiji07"].time = 0f;
        }
        this.state = Hero_Hit.hit7;
    }

    /// <summary>
    /// The rewind targets beiji_tiao, the clip of hitfukong, which hitxiapi switches to on landing.
    /// beijidaiji itself is never rewound here.
    /// </summary>
    public void Houzihitxiapi()
    {
        base.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.hit;
        if (this.state == Hero_Hit.hitxiapi)
        {
            base.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
        }
        this.state = Hero_Hit.hitxiapi;
    }

    /// <summary>
    /// Never rewinds, so beiji01 continues from its current time.
    /// </summary>
    public void Houzihitdazhao()
    {
        base.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.hit;
        this.state = Hero_Hit.hitdazhao;
    }

    /// <summary>
    /// Zeroes yunxuantime on every call, so each call restarts the 12 s limit. The clip itself is
    /// rewound only when yunxuan was already running.
    /// </summary>
    public void Houziyunxuan()
    {
        this.yunxuantime = 0f;
        base.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.hit;
        if (this.state == Hero_Hit.yunxuan)
        {
            base.gameObject.GetComponent<Animation>()["yunxuan"].time = 0f;
        }
        this.state = Hero_Hit.yunxuan;
    }


    /// <summary>
    /// Handles every trigger contact. After two early returns, four independent blocks run in turn:
    /// wuqi_nan1, jianqi1 and wuqi_nan2 as separate ifs, then one else-if chain for the nv1
    /// sources, then one for the nv2 sources. A matched branch clears its cooldown flag, subtracts
    /// from life and usually adds nuqi. Most branches skip the reaction while this object is
    /// attacking or in yunxuan. The death check at the end runs after every contact, matched or
    /// not.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        // During MhxhqAttack.attack5, contacts are ignored entirely, including the death check
        // below.
        if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack && base.gameObject.GetComponent<MhxhqAttack>().state == MhxhqAttack.Hero_Attack.attack5)
        {
            return;
        }
        // Above difficulty 2, houkongfan also ignores contacts.
        if (zhuangtai.hard > 2 && base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack && base.gameObject.GetComponent<MhxhqAttack>().state == MhxhqAttack.Hero_Attack.houkongfan)
        {
            return;
        }

        // wuqi_nan1 contacts take a shared base damage first, then extra damage by
        // PersonAttack_nan1 state. With caozuo_nan1 enabled, the base is the pingjia bonus (3→1,
        // 4→2, 5→4, 6→7, 7→10), gongjiadd_nan1 * 0.2, and buff_gongjiadd * 0.25 while a nan1 buff
        // timer is positive. Otherwise the base is just 1.
        if (other.gameObject.name == "wuqi_nan1" && this.tmpd)
        {
            if (this.nan1.GetComponent<caozuo_nan1>().enabled)
            {
                // BloodAmount gets 0.5 only when it is below 0.2 and Random.Range(0, 10) returns 6
                // to 9, a 40% chance.
                if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                BleedBehavior.minBloodAmount = 0f;
                if (zhuangtai.pingjia == 3)
                {
                    MhxhqHit.life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    MhxhqHit.life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    MhxhqHit.life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    MhxhqHit.life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    MhxhqHit.life -= 10f;
                }
                MhxhqHit.life -= zhuangtai.gongjiadd_nan1 * 0.2f;
                if (zhuangtai.buff_gongjitime_nan1 > 0f || zhuangtai.buff_wuditime_nan1 > 0f)
                {
                    MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.25f;
                }
            }
            else
            {
                MhxhqHit.life -= 1f;
            }
            // The cooldown is cleared after the base damage and before the state branches, with a
            // default wait of 0.2 s; most branches then set their own.
            this.tmpd = false;
            this.tm = 0f;
            // PersonAttack_nan1.dazhong is static and set on every wuqi_nan1 contact, whichever
            // state branch follows.
            PersonAttack_nan1.dazhong = true;
            this.mintime = 0.2f;
            zhuangtai.nuqi_nan1 += 1f;
            // The reaction pattern most branches follow: while this object is attacking or in
            // yunxuan, only the effect spawns; otherwise hit1 runs when caozuo_nan1 is enabled,
            // and the effect spawns. Extra damage, lianji and addpingjia also need caozuo_nan1.
            // Example: pingjia 5, gongjiadd_nan1 10, no buff: 4 + 2 + 15 = 21 off life.
            if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack1)
            {
                this.mintime = 0.3f;
                // z 1.5 is written in both paths. In the attacking path no reaction runs, so the
                // value waits for a later one.
                this.z = 1.5f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0, 0, -55, 1.5f);
                }
                else
                {
                    this.z = 1.5f;
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Houzihit1();
                    }
                    this.dajitexiao(this.texiao1, 0, 0, -55, 1.5f);
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // Random.Range(0, 10) < 5 holds for 0 to 4, half the calls, and gates the
                    // blood effects.
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    MhxhqHit.life -= 15f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack2)
            {
                this.mintime = 0.3f;
                this.z = 2.5f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0, 0, -10, 1.5f);
                }
                else
                {
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Houzihit2();
                    }
                    this.dajitexiao(this.texiao1, 0, 0, -10, 1.5f);
                }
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
                    MhxhqHit.life -= 15f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack3)
            {
                this.mintime = 0.3f;
                // z 10 applies only in the attacking path, where no reaction runs. The reacting
                // path overwrites it with 3 and sets y 0 before hit3.
                this.z = 10f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0, 0, 55, 1.5f);
                }
                else
                {
                    this.z = 3f;
                    this.y = 0f;
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Houzihit3();
                    }
                    this.dajitexiao(this.texiao1, 0, 0, 55, 1.5f);
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    // layuanfx is a fixed 1 here, while attack4 derives it from the clip time.
                    MouseLookcc.layuanfx = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                    MhxhqHit.life -= 15f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack4)
            {
                // attack4 is split by nan1's putonggongji4 clip time into four windows: 0.2 to
                // 0.4, 0.5 to 0.7, 0.8 to 1.0 and 1.6 to 1.9 s. A contact outside them still took
                // the base damage and cooldown above, but nothing more.
                this.mintime = 0.2f;
                if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 0.2f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 0.4f)
                {
                    // z 0.01 gives hit1 a movez of about -0.00024 per 0.02 s step.
                    this.z = 0.01f;
                    if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                    {
                        this.dajitexiao(this.texiao1, 0, 0, 25, 1.5f);
                    }
                    else if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        this.Houzihit1();
                    }
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        // layuanfx follows the putonggongji4 clip time on MhxhqAnimation.target:
                        // at 0.3 s it becomes -0.3. The third and fourth windows double it, so 0.9
                        // s gives -1.8.
                        MouseLookcc.layuanfx = -base.GetComponent<MhxhqAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
                        this.dajitexiao(this.texiao1, 0, 0, 25, 1.5f);
                        this.dajitexiao(this.xueji1, 0, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0, 185f, 0f, 1.5f);
                        this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                        MhxhqHit.life -= 15f;
                    }
                }
                else if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 0.5f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 0.7f)
                {
                    this.z = 0.01f;
                    if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                    {
                        this.dajitexiao(this.texiao1, 0, 0, -15, 1.5f);
                    }
                    else if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        this.Houzihit2();
                    }
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -base.GetComponent<MhxhqAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
                        this.dajitexiao(this.texiao1, 0, 0, -15, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                            this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                            xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        }
                        this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                        MhxhqHit.life -= 15f;
                    }
                }
                else if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 0.8f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 1f)
                {
                    this.z = 0.01f;
                    if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                    {
                        this.dajitexiao(this.texiao1, 0, 0, 25, 1.5f);
                    }
                    else if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        this.Houzihit1();
                    }
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -base.GetComponent<MhxhqAnimation>().target.GetComponent<Animation>()["putonggongji4"].time * 2f;
                        this.dajitexiao(this.texiao1, 0, 0, 25, 1.5f);
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                        MhxhqHit.life -= 15f;
                    }
                }
                else if (this.nan1.GetComponent<Animation>()["putonggongji4"].time > 1.6f && this.nan1.GetComponent<Animation>()["putonggongji4"].time < 1.9f)
                {
                    // The last window waits longer, 0.35 s, and knocks back with z 4 through hit3.
                    this.mintime = 0.35f;
                    this.y = 0f;
                    this.z = 4f;
                    if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                    {
                        this.dajitexiao(this.texiao1, 0, 0, -35, 1.5f);
                    }
                    else if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        this.Houzihit3();
                    }
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -base.GetComponent<MhxhqAnimation>().target.GetComponent<Animation>()["putonggongji4"].time * 2f;
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 6f);
                        this.dajitexiao(this.texiao1, 0, 0, -35, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                            this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                            xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                            // Inside the 50% blood roll, so time slows to 0.8 only on those
                            // contacts.
                            Time.timeScale = 0.8f;
                        }
                        this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                        MhxhqHit.life -= 15f;
                    }
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack5)
            {
                // The effect spawns before the reaction test, so it appears in both paths. z 6
                // with y 0 gives hit3 a movez of -0.12 per 0.02 s step.
                this.mintime = 0.3f;
                this.z = 6f;
                this.y = 0f;
                this.dajitexiao(this.texiao2, 0, 0, -55, 1.5f);
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                }
                else if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    this.Houzihit3();
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -2;
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    // Sets the game's time scale to 0.4 on each such contact, together with 8 more
                    // nuqi_nan1.
                    Time.timeScale = 0.4f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 7f);
                    zhuangtai.nuqi_nan1 += 8f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "putonggongji5_nan1");
                    MhxhqHit.life -= 15f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali2)
            {
                this.z = 3.5f;
                this.y = 0.5f;
                int hitIndex = UnityEngine.Random.Range(0, 3);
                this.mintime = 0.1f;
                if (this.nan1.GetComponent<Animation>()["dimianhuali2"].time > 1.55f && this.nan1.GetComponent<Animation>()["dimianhuali2"].time < 1.8f)
                {
                    this.z = 4f;
                    this.y = 0f;
                    if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                    {
                        this.dajitexiao(this.texiao1, 0, 0, -5, 1.5f);
                    }
                    else
                    {
                        // Shrinks the CharacterController radius to 0.00011.
                        base.GetComponent<CharacterController>().radius = 0.00011f;
                        if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                            Time.timeScale = 0.3f;
                        }
                        // This hit3 call does not check caozuo_nan1; only the shake and slowdown
                        // above do.
                        Houzihit3();
                    }
                }
                else if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0, 0, -5, 1.5f);
                }
                else
                {
                    this.z = 3f;
                    if (hitIndex == 0)
                    {
                        Houzihit1();
                    }
                    else if (hitIndex == 1)
                    {
                        Houzihit2();
                    }
                    else if (hitIndex == 2)
                    {
                        Houzihit3();
                    }
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    // layuanfx is twice the dimianhuali2 time: at 1.6 s it is 3.2.
                    MouseLookcc.layuanfx = this.nan1.GetComponent<Animation>()["dimianhuali2"].time * 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.texiao1, 0, 0, 5, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
                    MhxhqHit.life -= 15f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1)
            {
                this.z = 3.5f;
                this.y = 0.5f;
                int hitIndex = UnityEngine.Random.Range(0, 3);
                this.mintime = 0.1f;
                if (this.nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.25f && this.nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.5f)
                {
                    this.z = 0f;
                    // y 0.01 with z 0 makes hit3 lift by only 0.0002 per 0.02 s step.
                    this.y = 0.01f;
                    base.GetComponent<CharacterController>().radius = 0.00011f;
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                    }
                    Houzihit3();
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = this.nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time * 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.texiao3, 0, 0, 5, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
                    // This state takes 10 extra, less than the 15 of most nan1 states.
                    MhxhqHit.life -= 10f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali1)
            {
                this.z = -0.1f;
                this.mintime = 0.1f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0, 0, -5, 1.5f);
                }
                else
                {
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.Houzihit1();
                    }
                    else
                    {
                        this.Houzihit2();
                    }
                    this.dajitexiao(this.texiao1, 0, 0, -55, 2.5f);
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -this.nan1.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    MhxhqHit.life -= 15f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishou1_2)
            {
                this.y = 0f;
                this.z = 3.5f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0, 0, -5, 1.5f);
                }
                else
                {
                    if (this.nan1.GetComponent<Animation>()["dimianqishou1_2"].time > 1.4f && this.nan1.GetComponent<Animation>()["dimianqishou1_2"].time < 1.6f)
                    {
                        this.z = 3.5f;
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                        Houzihit3();
                        this.mintime = 0.3f;
                    }
                    else
                    {
                        this.mintime = 0.3f;
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            Houzihit1();
                        }
                        else
                        {
                            Houzihit2();
                        }
                    }
                    this.dajitexiao(this.texiao1, 0, 0, UnityEngine.Random.Range(1, 350), 1.5f);
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
                    // Every caozuo_nan1 contact in this state sets the time scale to 0.8.
                    Time.timeScale = 0.8f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "qishou_nan1");
                    MhxhqHit.life -= 15f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji)
            {
                this.mintime = 0.3f;
                this.y = 0f;
                this.z = 0.5f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit3();
                }
                this.dajitexiao(this.texiao1, 0, 0, -95, 1.5f);
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
                    MhxhqHit.life -= 35f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3)
            {
                this.mintime = 0.6f;
                this.z = 8f;
                this.y = 0f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit3();
                    this.dajitexiao(this.texiao1, 0, 0, 5, 1.5f);
                }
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
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
                    zhuangtai.nuqi_nan1 += 9f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "zhongji_nan1");
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongshangtiao)
            {
                this.y = 1.5f;
                this.z = 0.2f;
                this.mintime = 0.1f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit1();
                }
                this.dajitexiao(this.texiao1, 0, 0, 88, 5.5f);
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 5.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 5.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 5f);
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nan1 += 2;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(2f, "shangtiaokong_nan1");
                    MhxhqHit.life -= 22f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack1)
            {
                this.mintime = 0.3f;
                this.z = 1f;
                // hit1 does not read y, so the 2 only matters if a later reaction uses it.
                this.y = 2f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0, 0, -25, 1.5f);
                }
                else
                {
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Houzihit1();
                    }
                    this.dajitexiao(this.texiao1, 0, 0, -25, 1.5f);
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                    MhxhqHit.life -= 15f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack2)
            {
                this.mintime = 0.3f;
                this.z = 1f;
                this.y = 2f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0, 0, -20, 1.5f);
                }
                else
                {
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Houzihit2();
                    }
                    this.dajitexiao(this.texiao1, 0, 0, -20, 1.5f);
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                    MhxhqHit.life -= 15f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack3)
            {
                this.mintime = 0.3f;
                this.z = 0.5f;
                // y 0 with z 0.5 gives hit3 a level push of -0.01 per 0.02 s step.
                this.y = 0f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0, 0, 15, 1.5f);
                }
                else
                {
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Houzihit3();
                    }
                    this.dajitexiao(this.texiao1, 0, 0, 15, 1.5f);
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                    MhxhqHit.life -= 25f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali2)
            {
                this.z = 3f;
                this.y = 0.5f;
                int hitIndex = UnityEngine.Random.Range(0, 3);
                this.mintime = 0.1f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0, 0, -5, 1.5f);
                }
                else
                {
                    if (this.nan1.GetComponent<Animation>()["kongzhonghuali2"].time > 1.65f && this.nan1.GetComponent<Animation>()["kongzhonghuali2"].time < 1.85f)
                    {
                        this.y = 0f;
                        this.z = 0f;
                        base.GetComponent<CharacterController>().radius = 0.00011f;
                        if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                            Time.timeScale = 0.3f;
                        }
                        Houzihit3();
                    }
                    else
                    {
                        z = 3f;
                        y = 0f;
                        if (hitIndex == 0)
                        {
                            Houzihit1();
                        }
                        else if (hitIndex == 1)
                        {
                            Houzihit2();
                        }
                        else if (hitIndex == 2)
                        {
                            Houzihit3();
                        }
                    }
                    this.dajitexiao(this.texiao1, 0, 0, 5, 1.5f);
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    // At 1.7 s of kongzhonghuali2, layuanfx becomes 3.4.
                    MouseLookcc.layuanfx = this.nan1.GetComponent<Animation>()["kongzhonghuali2"].time * 2;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2kong_nan1");
                    MhxhqHit.life -= 15f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1)
            {
                this.z = 0f;
                this.y = 0f;
                int hitIndex = UnityEngine.Random.Range(0, 3);
                int angle = UnityEngine.Random.Range(0, 350);
                base.GetComponent<CharacterController>().radius = 0.00001f;
                if (this.nan1.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && this.nan1.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
                {
                    this.mintime = 0.3f;
                    this.y = -8f;
                    this.z = 3f;
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        // Unlike most branches, this test does not look at yunxuan.
                        if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack && base.gameObject.GetComponent<MhxhqAttack>().state != MhxhqAttack.Hero_Attack.houkongfan && base.gameObject.GetComponent<MhxhqAttack>().state != MhxhqAttack.Hero_Attack.qiankongfan)
                        {
                        }
                        else
                        {
                            this.Houzihit2();
                        }
                        this.dajitexiao(this.texiao1, 0, 0, -5, 1.5f);
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        MhxhqHit.life -= 15f;
                    }
                }
                else
                {
                    this.mintime = 0.1f;
                    this.y = 0f;
                    this.z = 0f;
                    if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                    {
                    }
                    else
                    {
                        this.z = 0f;
                        if (hitIndex == 0)
                        {
                            Houzihit1();
                        }
                        else if (hitIndex == 1)
                        {
                            Houzihit2();
                        }
                        else if (hitIndex == 2)
                        {
                            Houzihit3();
                        }
                    }
                    if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        // layuanfx is the negative kongzhonghuali_1 time, so 0.7 s gives -0.7.
                        MouseLookcc.layuanfx = -this.nan1.GetComponent<Animation>()["kongzhonghuali_1"].time;
                        this.dajitexiao(this.texiao1, 0, 0, angle, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            this.dajitexiao(this.xueji1, 0f, angle, -5f, 1.5f);
                            this.dajitexiao(this.xueji2, 0f, angle, 0f, 1.5f);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
                        this.wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "hualikong_nan1");
                        MhxhqHit.life -= 15f;
                    }
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1_2)
            {
                this.y = 0f;
                this.z = 0f;
                this.mintime = 0.3f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit3();
                }
                base.GetComponent<CharacterController>().radius = 0.00001f;
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    Time.timeScale = 0.4f;
                    this.dajitexiao(this.texiao1, 0, 0, -5, 1.5f);
                    this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    MhxhqHit.life -= 15f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2)
            {
                this.tmpd = false;
                this.tm = 0f;
                PersonAttack_nan1.dazhong = true;
                this.mintime = 0.3f;
                this.y = -2f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit3();
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    // posy 0 places the effect at the object's origin, where most effects here are
                    // raised by 1.5.
                    this.dajitexiao(this.texiao2, 0, 0, -5, 0f);
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1f;
                    Time.timeScale = 0.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
                    MhxhqHit.life -= 35f;
                }
            }
            else if (this.nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
            {
                this.tmpd = false;
                this.tm = 0f;
                PersonAttack_nan1.dazhong = true;
                this.mintime = 0.3f;
                this.y = -2f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit3();
                }
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    this.dajitexiao(this.texiao2, 0, 0, -5, 0f);
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
                    MhxhqHit.life -= 35f;
                }
            }
            else if (this.nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
            {
                zhuangtai.nuqi_nan1 = 0f;
                this.mintime = 0.15f;
                this.z = 0f;
                if (this.nan1.GetComponent<Animation>()["dazhao3"].time < 1)
                {
                    this.z = 0.7f;
                    Houzihit1();
                }
                else if (this.nan1.GetComponent<Animation>()["dazhao3"].time > 1.25f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 1.5f)
                {
                    this.z = 1f;
                    this.y = 4f;
                    Houzihit3();
                    Time.timeScale = 0.4f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
                }
                else if (this.nan1.GetComponent<Animation>()["dazhao3"].time > 1.6f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 6f)
                {
                    this.z = 0.1f;
                    this.y = 0f;
                    Houzihit1();
                    MouseLookcc.layuan = true;
                    // layuanfx is -0.1 times the clip time: -0.2 at 2 s, -0.5 at 5 s.
                    MouseLookcc.layuanfx = -this.nan1.GetComponent<Animation>()["dazhao3"].time * 0.1f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 5f);
                    if (((this.nan1.GetComponent<Animation>()["dazhao3"].time > 3.3f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 3.8f) || (this.nan1.GetComponent<Animation>()["dazhao3"].time > 4.9f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 5.2f)))
                    {
                        Time.timeScale = 0.3f;
                    }
                }
                else if (this.nan1.GetComponent<Animation>()["dazhao3"].time > 6.5f && this.nan1.GetComponent<Animation>()["dazhao3"].time < 6.7f)
                {
                    this.y = -3f;
                    Houzihit3();
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 8f);
                    Time.timeScale = 0.3f;
                }
                // Random.Range(0, 180) rolls a new effect angle from 0 to 179 on each contact.
                this.dajitexiao(this.texiao1, 0, 0, UnityEngine.Random.Range(0, 180), 1.5f);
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
                    // Random.Range(15, 20) on ints returns 15 to 19, converted to float for the
                    // subtraction.
                    MhxhqHit.life -= UnityEngine.Random.Range(15, 20);
                }
            }
        }
        // A separate if, not part of the wuqi_nan1 block, but it shares tmpd, so a wuqi_nan1 hit
        // within the current wait blocks it, and the reverse. Without caozuo_nan1 it takes only 1
        // life. With it, the loss is 10 plus the pingjia bonus, whether or not a reaction runs.
        if (other.gameObject.name == "jianqi1" && this.tmpd)
        {
            this.tmpd = false;
            this.tm = 0f;
            PersonAttack_nan1.dazhong = true;
            this.mintime = 0.3f;
            this.y = 0f;
            this.z = 3f;
            if (this.nan1.GetComponent<caozuo_nan1>().enabled)
            {
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 1.5f;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0, 0, -5, 1.5f);
                    MhxhqHit.life -= 10f;
                    if (zhuangtai.pingjia == 3)
                    {
                        MhxhqHit.life -= 1f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        MhxhqHit.life -= 2f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        MhxhqHit.life -= 4f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        MhxhqHit.life -= 7f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        MhxhqHit.life -= 10f;
                    }
                }
                else
                {
                    Houzihit3();
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 8f);
                    this.dajitexiao(this.texiao1, 0, 0, -55, 3.5f);
                    // > 4 holds for 5 to 9, half the calls.
                    if (UnityEngine.Random.Range(0, 10) > 4)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 3.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 3.5f);
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    MhxhqHit.life -= 10f;
                    if (zhuangtai.pingjia == 3)
                    {
                        MhxhqHit.life -= 1f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        MhxhqHit.life -= 2f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        MhxhqHit.life -= 4f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        MhxhqHit.life -= 7f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        MhxhqHit.life -= 10f;
                    }
                }
                // nuqi_nan1 and addpingjia are raised in both the attacking and the reacting path.
                zhuangtai.nuqi_nan1 += 1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "yuancheng_nan1");
            }
            else
            {
                MhxhqHit.life -= 1f;
            }
        }
        // nan2's weapon uses the nan1 scheme with bigger factors. The pingjia bonus runs from 1.5
        // to 15, 1.5 times nan1's table; gongjiadd_nan2 counts at 0.3 and buff_gongjiadd at 0.6.
        // Example: pingjia 6, gongjiadd_nan2 10, no buff: 10.5 + 3 = 13.5 before the state branch,
        // and attack1 then takes 20 more.
        if (other.gameObject.name == "wuqi_nan2" && this.tmpd2)
        {
            if (this.nan2.GetComponent<caozuo_nan2>().enabled)
            {
                if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                BleedBehavior.minBloodAmount = 0f;
                if (zhuangtai.pingjia == 3)
                {
                    MhxhqHit.life -= 1.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    MhxhqHit.life -= 3f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    MhxhqHit.life -= 6f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    MhxhqHit.life -= 10.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    MhxhqHit.life -= 15.000001f;
                }
                MhxhqHit.life -= zhuangtai.gongjiadd_nan2 * 0.3f;
                if (zhuangtai.buff_gongjitime_nan2 > 0f || zhuangtai.buff_wuditime_nan2 > 0f)
                {
                    MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.6f;
                }
            }
            else
            {
                MhxhqHit.life -= 1f;
            }
            this.tmpd2 = false;
            this.tm2 = 0f;
            PersonAttack_nan2.dazhong = true;
            this.mintime2 = 0.2f;
            // Every wuqi_nan2 contact adds 1.5 nuqi_nan2 before the state branches; the dazhao1
            // branches subtract it again.
            zhuangtai.nuqi_nan2 += 1.5f;
            if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack1)
            {
                this.mintime2 = 0.3f;
                // z 5.5 is used only in the attacking path, where nothing reacts. The reacting
                // path lowers it to 2.5 before hit1.
                this.z = 5.5f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, 40f, 1.5f);
                }
                else
                {
                    this.z = 2.5f;
                    if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Houzihit1();
                    }
                    this.dajitexiao(this.texiao1, 0f, 0f, 40f, 1.5f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji1_nan2");
                    MhxhqHit.life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack2)
            {
                this.mintime2 = 0.3f;
                this.z = 2.5f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
                }
                else
                {
                    if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Houzihit2();
                    }
                    this.dajitexiao(this.texiao1, 0f, 0f, 15f, 1.5f);
                }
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
                    MhxhqHit.life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack3)
            {
                this.mintime2 = 0.3f;
                this.z = 6f;
                // y -2 is set for hit3, which then presses down by 0.04 per 0.02 s step.
                this.y = -2f;
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                }
                else if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    Houzihit3();
                }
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
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 8f);
                    Time.timeScale = 0.7f;
                    zhuangtai.nuqi_nan2 += 6.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
                    MhxhqHit.life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.zhongjie)
            {
                this.mintime2 = 0.3f;
                this.z = 6f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                }
                else if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    Houzihit3();
                }
                this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 8f);
                    Time.timeScale = 0.7f;
                    zhuangtai.nuqi_nan2 += 2.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
                    this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                    MhxhqHit.life -= 55f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack5)
            {
                // Here the reaction runs whether or not caozuo_nan2 is enabled.
                this.mintime2 = 0.3f;
                this.z = 2f;
                this.y = 0f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
                }
                else
                {
                    Houzihit3();
                    this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    // Random.Range(1, 10) < 5 holds for 1 to 4, four out of nine values.
                    if (UnityEngine.Random.Range(1, 10) < 5)
                    {
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Time.timeScale = 0.4f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 8f);
                    zhuangtai.nuqi_nan2 += 8.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
                    MhxhqHit.life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && this.nan2.GetComponent<Animation>()["dazhao2new"].time > 3f)
            {
                this.mintime2 = 0.3f;
                this.z = 3f;
                this.y = 0f;
                Houzihit3();
                this.dajitexiao(this.texiao2, 0f, 0f, -55f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.3f, 5f);
                    zhuangtai.nuqi_nan2 += 8.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
                }
                MhxhqHit.life -= 35f;
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao1)
            {
                this.mintime2 = 0.3f;
                this.y = 0f;
                // y 0 and z 1 give hit3 a level push of -0.02 per 0.02 s step.
                this.z = 1f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, 88f, 1.5f);
                }
                else
                {
                    Houzihit3();
                    this.dajitexiao(this.texiao1, 0f, 0f, 88f, 2.5f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 2.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 2.5f);
                    xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                    MhxhqHit.life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao2)
            {
                // The shortest group-2 wait, 0.1 s, lets these contacts land in quick succession.
                this.mintime2 = 0.1f;
                this.y = 0f;
                this.z = 1f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, 55f, 1.5f);
                }
                else
                {
                    Houzihit3();
                    this.dajitexiao(this.texiao1, 0f, 0f, 55f, 6f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // Random.Range(0, 10) < 8 gives blood effects on 80% of contacts.
                    if (UnityEngine.Random.Range(0, 10) < 8)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 7f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 7f);
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "shangtiaozhuijia_nan2");
                    MhxhqHit.life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali2)
            {
                this.z = 0f;
                int hitIndex = UnityEngine.Random.Range(0, 3);
                this.mintime2 = 0.1f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
                }
                else
                {
                    this.y = 0f;
                    if (hitIndex == 0)
                    {
                        Houzihit1();
                    }
                    else if (hitIndex == 1)
                    {
                        Houzihit2();
                    }
                    else if (hitIndex == 2)
                    {
                        Houzihit3();
                    }
                    this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 75f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 85f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.8f, 6f);
                    if (this.nan1.gameObject.GetComponent<Animation>()["dimianhuali2"].time > 1.65f)
                    {
                        Time.timeScale = 0.5f;
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "huali_nan2");
                    MhxhqHit.life -= 20f;
                }
                base.GetComponent<CharacterController>().radius = 0.00011f;
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali1)
            {
                // z -0.1 flips the push to +0.0024 per 0.02 s step.
                this.z = -0.1f;
                this.mintime2 = 0.1f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
                }
                else
                {
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        Houzihit2();
                    }
                    this.dajitexiao(this.texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // < 4 holds for 0 to 3, 40% of contacts.
                    if (UnityEngine.Random.Range(0, 10) < 4)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 0.5f, 1f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "putonggongjibianzhao_nan2");
                    MhxhqHit.life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou1_2)
            {
                this.y = 0f;
                this.z = 3.5f;
                this.mintime2 = 0.1f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                }
                else
                {
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        Houzihit2();
                    }
                    this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
                    MhxhqHit.life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou2)
            {
                this.y = 0f;
                this.z = 2f;
                this.mintime2 = 0.8f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit3();
                }
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 4f);
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "qishou_nan2");
                    MhxhqHit.life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji)
            {
                // y 1 lifts by 0.02 per 0.02 s step in hit3, while z 0.5 pushes back 0.01.
                this.mintime2 = 0.3f;
                this.y = 1f;
                this.z = 0.5f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit3();
                }
                this.dajitexiao(this.texiao1, 0, 0, -95, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nan2 += 1.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
                    MhxhqHit.life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && this.nan2.GetComponent<Animation>()["dazhao2new"].time < 2f)
            {
                this.mintime2 = 0.3f;
                this.y = 1f;
                this.z = 0.5f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit3();
                }
                this.dajitexiao(this.texiao2, 0, 0, -95, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                    this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    // < 3 holds for 0 to 2, 30% of contacts.
                    if (UnityEngine.Random.Range(0, 10) < 3)
                    {
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 6f);
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nan2 += 1.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji3)
            {
                this.mintime2 = 0.6f;
                this.z = 8f;
                this.y = 0f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit3();
                }
                this.dajitexiao(this.texiao1, 0, 0, 5, 1.5f);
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
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
                    Time.timeScale = 0.8f;
                    if (zhuangtai.rumo > 0.1f)
                    {
                        MhxhqHit.life -= 20f;
                    }
                    else
                    {
                        MhxhqHit.life -= 30f;
                    }
                    zhuangtai.nuqi_nan2 += 10.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "zhongji_nan2");
                    MhxhqHit.life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongshangtiao)
            {
                this.y = 1.5f;
                this.z = 3.5f;
                this.mintime2 = 0.3f;
                Houzihitfukong();
                this.dajitexiao(this.texiao1, 0, 0, 88, 5.5f);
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
                this.mintime2 = 0.3f;
                this.z = 1f;
                this.y = 0.5f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0, 0, -5, 1.5f);
                }
                else
                {
                    if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Houzihit1();
                    }
                    this.dajitexiao(this.texiao1, 0, 0, -5, 1.5f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                    MhxhqHit.life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack2)
            {
                this.mintime2 = 0.3f;
                this.z = 0.5f;
                this.y = 0.5f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0, 0, -20, 1.5f);
                }
                else
                {
                    if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Houzihit2();
                    }
                    this.dajitexiao(this.texiao1, 0, 0, -20, 1.5f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                    MhxhqHit.life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack3)
            {
                this.mintime2 = 0.3f;
                this.z = 0.5f;
                this.y = 0.1f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0, 0, -20, 1.5f);
                }
                else
                {
                    if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Houzihit3();
                    }
                    this.dajitexiao(this.texiao1, 0, 0, -20, 1.5f);
                }
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 85f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                    MhxhqHit.life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali2)
            {
                this.z = 3f;
                this.y = 0.5f;
                int hitIndex = UnityEngine.Random.Range(0, 3);
                this.mintime2 = 0.1f;
                if (this.nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time > 1.65f && this.nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time < 1.85f)
                {
                    this.y = 0.8f;
                    this.z = 0f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 5f);
                    Time.timeScale = 0.3f;
                    Houzihitfukong();
                }
                else if (base.GetComponent<CharacterController>().isGrounded)
                {
                    // Example: beijiluodi at 0.2 s while jumpluodi is below 0.35, so the landing
                    // table applies.
                    if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && base.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.jumpluodi)
                    {
                        if (hitIndex == 0)
                        {
                            Houzihit2();
                        }
                        else if (hitIndex == 1)
                        {
                            Houzihit1();
                        }
                        else if (hitIndex == 2)
                        {
                            Houzihit2();
                        }
                    }
                    else
                    {
                        z = 3f;
                        if (hitIndex == 0)
                        {
                            Houzihit1();
                        }
                        else if (hitIndex == 1)
                        {
                            Houzihit2();
                        }
                        else if (hitIndex == 2)
                        {
                            Houzihit3();
                        }
                    }
                }
                else
                {
                    if (hitIndex == 0)
                    {
                        Houzihit2();
                    }
                    else if (hitIndex == 1)
                    {
                        Houzihit1();
                    }
                    else if (hitIndex == 2)
                    {
                        Houzihit2();
                    }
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
                this.z = 0f;
                this.y = 0f;
                int hitIndex = UnityEngine.Random.Range(0, 3);
                int angle = UnityEngine.Random.Range(0, 350);
                if (this.nan2.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && this.nan2.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
                {
                    this.mintime2 = 0.3f;
                    this.y = -8f;
                    this.z = 3f;
                    if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        Houzihit1();
                        this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                    }
                }
                else
                {
                    this.mintime2 = 0.1f;
                    this.y = 2f;
                    this.z = 0f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && base.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.jumpluodi)
                        {
                            if (hitIndex == 0)
                            {
                                Houzihit2();
                            }
                            else if (hitIndex == 1)
                            {
                                Houzihit1();
                            }
                            else if (hitIndex == 2)
                            {
                                Houzihit2();
                            }
                        }
                        else
                        {
                            z = 0f;
                            if (hitIndex == 0)
                            {
                                Houzihit1();
                            }
                            else if (hitIndex == 1)
                            {
                                Houzihit2();
                            }
                            else if (hitIndex == 2)
                            {
                                Houzihit3();
                            }
                        }
                    }
                    else
                    {
                        if (hitIndex == 0)
                        {
                            Houzihit2();
                        }
                        else if (hitIndex == 1)
                        {
                            Houzihit1();
                        }
                        else if (hitIndex == 2)
                        {
                            Houzihit2();
                        }
                    }
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.texiao1, 0f, 0f, angle, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, angle, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, angle, 0f, 1.5f);
                    }
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1_2)
            {
                this.y = 0.3f;
                this.z = 0f;
                this.mintime2 = 0.3f;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Houzihitfukong();
                Time.timeScale = 0.4f;
                this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongqishou_1)
            {
                this.y = 2f;
                this.z = 3.5f;
                this.mintime2 = 0.1f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && base.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit2();
                    }
                    else if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        Houzihit2();
                    }
                }
                else if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    Houzihit1();
                }
                else
                {
                    Houzihit2();
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2)
            {
                this.tmpd2 = false;
                this.tm2 = 0f;
                PersonAttack.dazhong = true;
                this.mintime2 = 0.3f;
                this.y = -3f;
                this.dajitexiao(this.texiao2, 0f, 0f, -55f, 0f);
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit3();
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                MhxhqHit.life -= 20f;
                MhxhqHit.life -= 20f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
            }
            else if (this.nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
            {
                this.tmpd2 = false;
                this.tm2 = 0f;
                PersonAttack.dazhong = true;
                this.mintime2 = 0.3f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -1f;
                this.y = -3f;
                this.dajitexiao(this.texiao2, 0f, 0f, -55f, 0f);
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit3();
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                MhxhqHit.life -= 20f;
                MhxhqHit.life -= 20f;
                zhuangtai.nuqi_nan2 += 8.5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
            {
                zhuangtai.nuqi_nan2 -= 1.5f;
                this.mintime2 = 0.2f;
                this.z = 5.5f;
                if ((base.GetComponent<Animation>()["beijiluodi"].time < this.luodilianzhao) && base.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.jumpluodi)
                {
                    Houzihit2();
                }
                else
                {
                    this.z = 2.5f;
                    Houzihit1();
                }
                this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    // With caozuo_nan2 the branch takes 30 extra life, as 10 and 20.
                    MhxhqHit.life -= 10f;
                    MhxhqHit.life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
            {
                // Also leaves nuqi_nan2 unchanged. Always hit3, pressing down with y -1 and
                // pushing with z 2.5, and 35 extra life with caozuo_nan2.
                zhuangtai.nuqi_nan2 -= 1.5f;
                this.mintime2 = 0.2f;
                this.y = -1f;
                this.z = 2.5f;
                Houzihit3();
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 0f, 195f, -5f, 1.5f);
                        this.dajitexiao(this.xueji2, 0f, 185f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2.5f, 7f);
                    MhxhqHit.life -= 15f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f, "dazhao_nan2");
                    MhxhqHit.life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
            {
                zhuangtai.nuqi_nan2 -= 1.5f;
                this.mintime2 = 0.4f;
                this.z = 6f;
                this.y = 0f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit3();
                }
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (this.nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                    {
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -2f;
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 4f, 9f);
                    }
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    if (this.nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                    {
                        Time.timeScale = 0.3f;
                    }
                    MhxhqHit.life -= 30f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "dazhao_nan2");
                    MhxhqHit.life -= 20f;
                }
            }
            else if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
            {
                this.mintime2 = 0.1f;
                this.z = 0f;
                this.y = -3f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 3f);
                Houzihit2();
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.texiao1, 0f, 0f, -55f, 1.5f);
                Time.timeScale = 0.3f;
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1.5f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                }
            }
            // A separate if after the chain, so it runs in addition to whichever chain branch
            // matched. z is the negative distance to nan2, which flips hit3's push: at 6 units, z
            // is -6 and movez is +0.12 per 0.02 s step for 0.35 s.
            if (this.nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi)
            {
                this.mintime2 = 0.1f;
                this.y = -1f;
                this.z = -Vector3.Distance(this.nan2.transform.position, this.gameObject.transform.position) * 1f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                }
                else
                {
                    Houzihit3();
                    this.dajitexiao(this.texiao1, 0f, 0f, -5f, 1.5f);
                }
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
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "gouzi_nan2");
                    MhxhqHit.life -= 20f;
                }
            }
        }
        // The first branch of one else-if chain covering the nv1 sources, so a contact matches at
        // most one of them. && binds tighter than ||, so each name pairs with tmpd3.
        // qigong_dazhao(Clone) objects are destroyed on contact; plain qigong(Clone) only in the
        // path where caozuo_nv1 is disabled and this object reacts.
        if (other.gameObject.name == "qigong(Clone)" && this.tmpd3 || other.gameObject.name == "qigong_dazhao(Clone)" && this.tmpd3)
        {
            zhuangtai.nuqi_nv1 += 1f;
            if (other.gameObject.name == "qigong_dazhao(Clone)")
            {
                UnityEngine.Object.Destroy(other.gameObject);
            }
            this.tmpd3 = false;
            this.tm3 = 0f;
            this.mintime3 = 0.3f;
            this.y = 0f;
            this.z = 0.3f;
            // While attacking or in yunxuan, the loss is 4 plus the pingjia bonus, gongjiadd_nv1 *
            // 0.2 and buff_gongjiadd * 0.4 when caozuo_nv1 is enabled, and nothing otherwise; no
            // reaction runs. Otherwise, with caozuo_nv1, the same loss comes with effects and the
            // time scale set to 0.9; without it, the loss is 0.5.
            if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
            {
                this.dajitexiao(this.texiao2, 0, 0, -20, 1.5f);
                if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    MhxhqHit.life -= 4f;
                    if (zhuangtai.pingjia == 3)
                    {
                        MhxhqHit.life -= 1f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        MhxhqHit.life -= 2f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        MhxhqHit.life -= 4f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        MhxhqHit.life -= 7f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        MhxhqHit.life -= 10f;
                    }
                    MhxhqHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                    {
                        MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                    }
                }
            }
            else
            {
                if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2.5f);
                    this.dajitexiao(this.texiao2, 0, 0, -55, 1f);
                    // > 6 holds for 7 to 9, 30% of contacts.
                    if (UnityEngine.Random.Range(0, 10) > 6)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    }
                    MhxhqHit.life -= 4f;
                    if (zhuangtai.pingjia == 3)
                    {
                        MhxhqHit.life -= 1f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        MhxhqHit.life -= 2f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        MhxhqHit.life -= 4f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        MhxhqHit.life -= 7f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        MhxhqHit.life -= 10f;
                    }
                    MhxhqHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                    {
                        MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                    }
                    Time.timeScale = 0.9f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qigong_nv1");
                }
                else
                {
                    UnityEngine.Object.Destroy(other.gameObject);
                    this.dajitexiao(this.texiao2, 0, 0, -55, 1f);
                    MhxhqHit.life -= 0.5f;
                }
                if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    // > 5 holds for 6 to 9: hit1 on 40% of contacts, hit2 on 60%.
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        this.Houzihit1();
                    }
                    else
                    {
                        this.Houzihit2();
                    }
                }
            }
        }
        else if (other.gameObject.name == "qishou1(Clone)" && this.tmpd3)
        {
            this.tmpd3 = false;
            this.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.5f;
            this.y = 0f;
            this.z = 0.3f;
            if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
            {
                this.dajitexiao(this.huotexiao, 0, 0, -20, 1.5f);
                MhxhqHit.life -= 10f;
                if (zhuangtai.pingjia == 3)
                {
                    MhxhqHit.life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    MhxhqHit.life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    MhxhqHit.life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    MhxhqHit.life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    MhxhqHit.life -= 10f;
                }
                MhxhqHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
            }
            else
            {
                if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.huotexiao, 0, 0, -55, 1f);
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                    MhxhqHit.life -= 10f;
                    if (zhuangtai.pingjia == 3)
                    {
                        MhxhqHit.life -= 1f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        MhxhqHit.life -= 2f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        MhxhqHit.life -= 4f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        MhxhqHit.life -= 7f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        MhxhqHit.life -= 10f;
                    }
                    MhxhqHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                    {
                        MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                    }
                    base.gameObject.GetComponent<MhxhqAnimation>().bingdongpd = 0f;
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nv1 += 1f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou1_nv1");
                }
                else
                {
                    this.dajitexiao(this.huotexiao, 0, 0, -55, 1f);
                    MhxhqHit.life -= 0.5f;
                }
                // z 5.3 gives hit3 a movez of -0.106 per 0.02 s step.
                this.y = 0f;
                this.z = 5.3f;
                this.Houzihit3();
            }
        }
        else if (other.gameObject.name == "qishou2" && this.tmpd3)
        {
            this.tmpd3 = false;
            this.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            if (this.nv1.GetComponent<Animation>().IsPlaying("bingwu"))
            {
                this.mintime3 = 0.5f;
            }
            else
            {
                this.mintime3 = 0.15f;
            }
            this.y = 0f;
            this.z = 0.3f;
            if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
            {
                this.dajitexiao(this.bingtexiao, 0, 0, -20, 1.5f);
                MhxhqHit.life -= 10f;
                if (zhuangtai.pingjia == 3)
                {
                    MhxhqHit.life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    MhxhqHit.life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    MhxhqHit.life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    MhxhqHit.life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    MhxhqHit.life -= 10f;
                }
                MhxhqHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
            }
            else
            {
                if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.bingtexiao, 0, 0, -55, 1f);
                    MhxhqHit.life -= 10f;
                    if (zhuangtai.pingjia == 3)
                    {
                        MhxhqHit.life -= 1f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        MhxhqHit.life -= 2f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        MhxhqHit.life -= 4f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        MhxhqHit.life -= 7f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        MhxhqHit.life -= 10f;
                    }
                    MhxhqHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                    {
                        MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                    }
                    base.gameObject.GetComponent<MhxhqAnimation>().huoshaopd = 0f;
                    MouseLookcc.layuan = true;
                    // layuanfx is ten times the bingwu time, so 0.25 s gives 2.5.
                    MouseLookcc.layuanfx = this.nv1.GetComponent<Animation>()["bingwu"].time * 10f;
                    zhuangtai.nuqi_nv1 += 1f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou2_nv1");
                }
                else
                {
                    this.dajitexiao(this.bingtexiao, 0, 0, -55, 1f);
                    MhxhqHit.life -= 0.5f;
                }
                this.y = 0f;
                this.z = -0.05f;
                this.Houzihit3();
            }
        }
        else if (other.gameObject.name == "bing1(Clone)" && this.tmpd3)
        {
            if (this.nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.bingtexiao, 0, 0, -55, 1f);
                MhxhqHit.life -= 20f;
                if (zhuangtai.pingjia == 3)
                {
                    MhxhqHit.life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    MhxhqHit.life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    MhxhqHit.life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    MhxhqHit.life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    MhxhqHit.life -= 10f;
                }
                MhxhqHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                Time.timeScale = 0.9f;
                base.gameObject.GetComponent<MhxhqAnimation>().huoshaopd = 0f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2;
                zhuangtai.nuqi_nv1 += 2f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "bing1_nv1");
            }
            else
            {
                this.dajitexiao(this.bingtexiao, 0, 0, -55, 1f);
                MhxhqHit.life -= 0.5f;
            }
            this.tmpd3 = false;
            this.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.5f;
            // y 1 with z 1.3 lifts by 0.02 and pushes by -0.026 per 0.02 s step in hit3.
            this.y = 1f;
            this.z = 1.3f;
            if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
            {
            }
            else
            {
                Houzihit3();
            }
        }
        else if (other.gameObject.name == "bing2(Clone)" && this.tmpd3)
        {
            this.tmpd3 = false;
            this.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.6f;
            this.y = 0f;
            this.z = 1.3f;
            if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
            {
                this.dajitexiao(this.bingtexiao, 0, 0, -20, 1.5f);
                MhxhqHit.life -= 10f;
                if (zhuangtai.pingjia == 3)
                {
                    MhxhqHit.life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    MhxhqHit.life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    MhxhqHit.life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    MhxhqHit.life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    MhxhqHit.life -= 10f;
                }
                MhxhqHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
            }
            else
            {
                if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.texiao2, 0, 0, -55, 1f);
                    MhxhqHit.life -= 10f;
                    if (zhuangtai.pingjia == 3)
                    {
                        MhxhqHit.life -= 1f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        MhxhqHit.life -= 2f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        MhxhqHit.life -= 4f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        MhxhqHit.life -= 7f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        MhxhqHit.life -= 10f;
                    }
                    MhxhqHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                    {
                        MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                    }
                    Time.timeScale = 0.9f;
                    base.gameObject.GetComponent<MhxhqAnimation>().huoshaopd = 0f;
                    zhuangtai.nuqi_nv1 += 0.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "bing2_nv1");
                }
                else
                {
                    this.dajitexiao(this.bingtexiao, 0, 0, -55, 1f);
                    MhxhqHit.life -= 0.5f;
                }
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    this.Houzihit1();
                }
                else
                {
                    this.Houzihit2();
                }
            }
        }
        else if (other.gameObject.name == "bing3(Clone)" && this.tmpd3)
        {
            if (this.nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.bingtexiao, 0, 0, -55, 1f);
                MhxhqHit.life -= 80f;
                if (zhuangtai.pingjia == 3)
                {
                    MhxhqHit.life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    MhxhqHit.life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    MhxhqHit.life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    MhxhqHit.life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    MhxhqHit.life -= 10f;
                }
                MhxhqHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                Time.timeScale = 0.8f;
                base.gameObject.GetComponent<MhxhqAnimation>().huoshaopd = 0f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 8f);
                zhuangtai.nuqi_nv1 += 5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(4f, "bing3_nv1");
            }
            else
            {
                this.dajitexiao(this.bingtexiao, 0, 0, -55, 1f);
                MhxhqHit.life -= 0.5f;
            }
            this.tmpd3 = false;
            this.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.3f;
            this.y = 0f;
            this.z = 8f;
            if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
            {
            }
            else
            {
                Houzihit3();
            }
        }
        else if (other.gameObject.name == "huo1(Clone)" && this.tmpd3)
        {
            if (this.nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.huotexiao, 0, 0, -55, 1f);
                MhxhqHit.life -= 20f;
                if (zhuangtai.pingjia == 3)
                {
                    MhxhqHit.life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    MhxhqHit.life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    MhxhqHit.life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    MhxhqHit.life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    MhxhqHit.life -= 10f;
                }
                MhxhqHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                Time.timeScale = 0.9f;
                base.gameObject.GetComponent<MhxhqAnimation>().bingdongpd = 0f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -2;
                zhuangtai.nuqi_nv1 += 1f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "huo1_nv1");
            }
            else
            {
                this.dajitexiao(this.huotexiao, 0, 0, -55, 1f);
                MhxhqHit.life -= 0.5f;
            }
            this.tmpd3 = false;
            this.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.5f;
            this.y = 0f;
            this.z = 0.3f;
            if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
            {
            }
            else if (UnityEngine.Random.Range(0, 10) > 5)
            {
                this.Houzihit1();
            }
            else
            {
                this.Houzihit2();
            }
        }
        else if (other.gameObject.name == "huo2(Clone)" && this.tmpd3)
        {
            this.tmpd3 = false;
            this.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.5f;
            this.y = 0f;
            this.z = 0.3f;
            if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
            {
                this.dajitexiao(this.huotexiao, 0, 0, -20, 1.5f);
                MhxhqHit.life -= 30f;
                if (zhuangtai.pingjia == 3)
                {
                    MhxhqHit.life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    MhxhqHit.life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    MhxhqHit.life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    MhxhqHit.life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    MhxhqHit.life -= 10f;
                }
                MhxhqHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
            }
            else
            {
                if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.texiao2, 0, 0, -55, 1f);
                    MhxhqHit.life -= 30f;
                    if (zhuangtai.pingjia == 3)
                    {
                        MhxhqHit.life -= 1f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        MhxhqHit.life -= 2f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        MhxhqHit.life -= 4f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        MhxhqHit.life -= 7f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        MhxhqHit.life -= 10f;
                    }
                    MhxhqHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                    {
                        MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                    }
                    base.gameObject.GetComponent<MhxhqAnimation>().bingdongpd = 0f;
                    zhuangtai.nuqi_nv1 += 1f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "huo2_nv1");
                }
                else
                {
                    this.dajitexiao(this.huotexiao, 0, 0, -55, 1f);
                    MhxhqHit.life -= 0.5f;
                }
                this.z = 5f;
                this.y = 0f;
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    this.Houzihit3();
                }
                else
                {
                    this.Houzihit2();
                }
            }
        }
        else if (other.gameObject.name == "huo3" && this.tmpd3)
        {
            this.tmpd3 = false;
            this.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.3f;
            this.y = 0f;
            this.z = 0.3f;
            if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
            {
                this.dajitexiao(this.huotexiao, 0, 0, -20, 1.5f);
                MhxhqHit.life -= 10f;
                if (zhuangtai.pingjia == 3)
                {
                    MhxhqHit.life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    MhxhqHit.life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    MhxhqHit.life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    MhxhqHit.life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    MhxhqHit.life -= 10f;
                }
                MhxhqHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
            }
            else
            {
                if (this.nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    this.dajitexiao(this.huotexiao, 0, 0, -55, 1f);
                    MhxhqHit.life -= 10f;
                    if (zhuangtai.pingjia == 3)
                    {
                        MhxhqHit.life -= 1f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        MhxhqHit.life -= 2f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        MhxhqHit.life -= 4f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        MhxhqHit.life -= 7f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        MhxhqHit.life -= 10f;
                    }
                    MhxhqHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                    {
                        MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                    }
                    base.gameObject.GetComponent<MhxhqAnimation>().bingdongpd = 0f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, 5f);
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    Time.timeScale = 0.7f;
                    zhuangtai.nuqi_nv1 += 0.5f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f, "huo3_nv1");
                }
                else
                {
                    this.dajitexiao(this.huotexiao, 0, 0, -55, 1f);
                    MhxhqHit.life -= 0.5f;
                }
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    this.Houzihit3();
                }
                else
                {
                    this.Houzihit2();
                }
            }
        }
        else if (other.gameObject.name == "dazhao1(Clone)" && this.tmpd3 && base.gameObject.GetComponent<MhxhqCaozuo>().target.name == "welnetro")
        {
            zhuangtai.nuqi_nv1 = 0f;
            if (this.nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                this.dajitexiao(this.bingtexiao, 0, 0, -55, 1f);
                MhxhqHit.life -= 30f;
                if (zhuangtai.pingjia == 3)
                {
                    MhxhqHit.life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    MhxhqHit.life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    MhxhqHit.life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    MhxhqHit.life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    MhxhqHit.life -= 10f;
                }
                MhxhqHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
                {
                    MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                Time.timeScale = 0.9f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 2f, this.nv1.GetComponent<Animation>()["binghuodazhao"].time + 1f);
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = this.nv1.GetComponent<Animation>()["binghuodazhao"].time - 1.5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "dazhao_nv1");
            }
            else
            {
                this.dajitexiao(this.bingtexiao, 0, 0, -55, 1f);
                MhxhqHit.life -= 0.5f;
            }
            this.tmpd3 = false;
            this.tm3 = 0f;
            PersonAttack_nv1.dazhong = true;
            this.mintime3 = 0.5f;
            this.y = 0f;
            // z -1 flips the push to +0.024 per 0.02 s step in hit1 or hit2.
            this.z = -1f;
            if (UnityEngine.Random.Range(0, 10) > 5)
            {
                this.Houzihit1();
            }
            else
            {
                this.Houzihit2();
            }
        }

        // Starts the nv2 chain, which also holds qishou1cc(Clone). jian(Clone) projectiles are
        // destroyed on contact, and group 4 then waits only 0.05 s.
        if (other.gameObject.name == "jian(Clone)" && this.tmpd4)
        {
            zhuangtai.nuqi_nv2 += 1f;
            UnityEngine.Object.Destroy(other.gameObject);
            this.tmpd4 = false;
            this.tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            this.mintime4 = 0.05f;
            this.y = 0f;
            this.z = 0.3f;
            if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
            {
                this.dajitexiao(this.gongtexiao, 0, 0, -20, 1.5f);
                if (this.nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    MhxhqHit.life -= 4f;
                    if (zhuangtai.pingjia == 3)
                    {
                        MhxhqHit.life -= 1f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        MhxhqHit.life -= 2f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        MhxhqHit.life -= 4f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        MhxhqHit.life -= 7f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        MhxhqHit.life -= 10f;
                    }
                    MhxhqHit.life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                    {
                        MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                    }
                }
            }
            else
            {
                if (this.nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 2f);
                    this.dajitexiao(this.gongtexiao, 0, 0, -55, 1f);
                    if (UnityEngine.Random.Range(0, 10) > 6)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    }
                    MhxhqHit.life -= 4f;
                    if (zhuangtai.pingjia == 3)
                    {
                        MhxhqHit.life -= 1f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        MhxhqHit.life -= 2f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        MhxhqHit.life -= 4f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        MhxhqHit.life -= 7f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        MhxhqHit.life -= 10f;
                    }
                    MhxhqHit.life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                    {
                        MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                    }
                    // Ring step: jian[jiannum] is shown and the index advances, with 11 wrapping
                    // to 0. For example, jiannum 11 uses jian[11] and leaves jiannum at 0.
                    this.jian[MhxhqHit.jiannum].active = true;
                    this.jian[MhxhqHit.jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
                    if (MhxhqHit.jiannum == 11)
                    {
                        MhxhqHit.jiannum = 0;
                    }
                    else
                    {
                        MhxhqHit.jiannum++;
                    }
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
                }
                else
                {
                    this.dajitexiao(this.gongtexiao, 0, 0, -55, 1f);
                    MhxhqHit.life -= 0.5f;
                }
                if (this.nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        this.Houzihit1();
                    }
                    else
                    {
                        this.Houzihit2();
                    }
                }

            }
        }
        else if (other.gameObject.name == "shengsuocc" && this.tmpd4 && base.transform == this.nv2.GetComponent<PersonAnimation_nv2>().target_guai)
        {
            if (Vector3.Distance(this.nv2.transform.position, base.gameObject.transform.position) < 22f)
            {
                PersonAttack_nv2.shengzistop = true;
                UnityEngine.Object.Destroy(other.gameObject);
                this.tmpd4 = false;
                this.tm4 = 0f;
                PersonAttack_nv2.dazhong = true;
                this.mintime4 = 0.05f;
                this.y = 0f;
                this.z = 0.3f;
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                    this.dajitexiao(this.gongtexiao, 0, 0, -20, 1.5f);
                    MhxhqHit.life -= 4f;
                    if (zhuangtai.pingjia == 3)
                    {
                        MhxhqHit.life -= 1f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        MhxhqHit.life -= 2f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        MhxhqHit.life -= 4f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        MhxhqHit.life -= 7f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        MhxhqHit.life -= 10f;
                    }
                    MhxhqHit.life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                    {
                        MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                    }
                }
                else
                {
                    if (this.nv2.GetComponent<caozuo_nv2>().enabled)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.5f, 4f);
                        this.dajitexiao(this.gongtexiao, 0, 0, -55, 1f);
                        if (UnityEngine.Random.Range(0, 10) > 6)
                        {
                            this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                            this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                        }
                        MhxhqHit.life -= 4f;
                        if (zhuangtai.pingjia == 3)
                        {
                            MhxhqHit.life -= 1f;
                        }
                        else if (zhuangtai.pingjia == 4)
                        {
                            MhxhqHit.life -= 2f;
                        }
                        else if (zhuangtai.pingjia == 5)
                        {
                            MhxhqHit.life -= 4f;
                        }
                        else if (zhuangtai.pingjia == 6)
                        {
                            MhxhqHit.life -= 7f;
                        }
                        else if (zhuangtai.pingjia == 7)
                        {
                            MhxhqHit.life -= 10f;
                        }
                        MhxhqHit.life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                        if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                        {
                            MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                        }
                        zhuangtai.nuqi_nv2 += 3f;
                        this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
                    }
                    else
                    {
                        this.dajitexiao(this.gongtexiao, 0, 0, -55, 1f);
                        MhxhqHit.life -= 0.5f;
                    }
                    if (UnityEngine.Random.Range(0, 10) >= 0)
                    {
                        if (UnityEngine.Random.Range(0, 10) > 5)
                        {
                            this.Houzihit1();
                        }
                        else
                        {
                            this.Houzihit2();
                        }
                    }
                }
            }
        }
        else if (((other.gameObject.name == "jian_huali1(Clone)" && this.tmpd4) || (other.gameObject.name == "jian_konghuali1(Clone)" && this.tmpd4)))
        {
            this.tmpd4 = false;
            this.tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            this.mintime4 = 0.1f;
            this.y = 0f;
            this.z = 1f;
            if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
            {
                this.dajitexiao(this.gongtexiao, 0, 0, -20, 1.5f);
                MhxhqHit.life -= 8f;
                if (zhuangtai.pingjia == 3)
                {
                    MhxhqHit.life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    MhxhqHit.life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    MhxhqHit.life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    MhxhqHit.life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    MhxhqHit.life -= 10f;
                }
                MhxhqHit.life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                {
                    MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
            }
            else
            {
                if (this.nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 2f);
                    if (UnityEngine.Random.Range(0, 10) > 6)
                    {
                        this.dajitexiao(this.gongtexiao, 0, 0, -55, 1f);
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    }
                    MhxhqHit.life -= 8f;
                    if (zhuangtai.pingjia == 3)
                    {
                        MhxhqHit.life -= 1f;
                    }
                    else if (zhuangtai.pingjia == 4)
                    {
                        MhxhqHit.life -= 2f;
                    }
                    else if (zhuangtai.pingjia == 5)
                    {
                        MhxhqHit.life -= 4f;
                    }
                    else if (zhuangtai.pingjia == 6)
                    {
                        MhxhqHit.life -= 7f;
                    }
                    else if (zhuangtai.pingjia == 7)
                    {
                        MhxhqHit.life -= 10f;
                    }
                    MhxhqHit.life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                    {
                        MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                    }
                    this.jian[MhxhqHit.jiannum].active = true;
                    this.jian[MhxhqHit.jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
                    if (MhxhqHit.jiannum == 11)
                    {
                        MhxhqHit.jiannum = 0;
                    }
                    else
                    {
                        MhxhqHit.jiannum++;
                    }
                    zhuangtai.nuqi_nv2 += 1f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.5f, "huali_nv2");
                }
                else
                {
                    if (UnityEngine.Random.Range(0, 10) > 6)
                    {
                        this.dajitexiao(this.gongtexiao, 0, 0, -55, 1f);
                    }
                    MhxhqHit.life -= 0.5f;
                }
                if (UnityEngine.Random.Range(0, 10) >= 0)
                {
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        this.Houzihit1();
                    }
                    else
                    {
                        this.Houzihit2();
                    }
                }
            }
        }
        else if (((other.gameObject.name == "jian_zhongji(Clone)" && this.tmpd4) || (other.gameObject.name == "jian_zhongji1(Clone)" && this.tmpd4)))
        {
            if (this.nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                this.dajitexiao(this.gongtexiao, 0, 0, -55, 1f);
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                }
                MhxhqHit.life -= 35f;
                if (zhuangtai.pingjia == 3)
                {
                    MhxhqHit.life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    MhxhqHit.life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    MhxhqHit.life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    MhxhqHit.life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    MhxhqHit.life -= 10f;
                }
                MhxhqHit.life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                {
                    MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                BleedBehavior.minBloodAmount = 0f;
                zhuangtai.nuqi_nv2 += 5f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
            }
            else
            {
                this.dajitexiao(this.gongtexiao, 0, 0, -55, 1f);
                MhxhqHit.life -= 0.5f;
            }
            this.tmpd4 = false;
            this.tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            this.mintime4 = 0.3f;
            this.y = 0f;
            this.z = 6f;
            if (this.nv2.GetComponent<caozuo_nv2>().enabled)
            {
                if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        this.Houzihit1();
                    }
                    else
                    {
                        this.Houzihit2();
                    }
                }
            }
        }
        else if ((other.gameObject.name == "jian_huali2(Clone)" && this.tmpd4))
        {
            UnityEngine.Object.Destroy(other.gameObject);
            this.tmpd4 = false;
            this.tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            this.mintime4 = 0.1f;
            this.jian_dingshen.SetActiveRecursively(true);
        }
        else if (other.gameObject.name == "jian_dingshen" && this.tmpd_nv2dingshen && MhxhqHit.life > 0f)
        {
            this.tmpd_nv2dingshen = false;
            this.tm_nv2dingshen = 0f;
            PersonAttack_nv2.dazhong = true;
            this.mintime_nv2dingshen = 0.15f;
            this.y = 0f;
            this.z = 0f;
            if (base.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack || this.state == Hero_Hit.yunxuan)
            {
                this.dajitexiao(this.gongtexiao, 0, 0, -20, 1.5f);
                MhxhqHit.life -= 4f;
            }
            else
            {
                if (this.nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1f, 1f);
                    this.dajitexiao(this.gongtexiao, 0, 0, UnityEngine.Random.Range(0, 360), 1f);
                    if (UnityEngine.Random.Range(0, 10) > 6)
                    {
                        this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                        this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    }
                    MhxhqHit.life -= 4f;
                    zhuangtai.nuqi_nv2 += 0.1f;
                    this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "suoming_nv2");
                }
                else
                {
                    this.dajitexiao(this.gongtexiao, 0, 0, UnityEngine.Random.Range(0, 360), 1f);
                    MhxhqHit.life -= 0.1f;
                }
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    this.Houzihit1();
                }
                else
                {
                    this.Houzihit2();
                }
            }
        }
        else if (other.gameObject.name == "dazhao1_qy(Clone)" && this.tmpd4 && base.gameObject.GetComponent<MhxhqCaozuo>().target.name == "qy")
        {
            if (this.nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 1.6f, 5f);
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    this.dajitexiao(this.gongtexiao, 0, 0, -55, 1f);
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                }
                MhxhqHit.life -= 10f;
                if (zhuangtai.pingjia == 3)
                {
                    MhxhqHit.life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    MhxhqHit.life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    MhxhqHit.life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    MhxhqHit.life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    MhxhqHit.life -= 10f;
                }
                MhxhqHit.life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                {
                    MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                this.jian[MhxhqHit.jiannum].active = true;
                this.jian[MhxhqHit.jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
                if (MhxhqHit.jiannum == 11)
                {
                    MhxhqHit.jiannum = 0;
                }
                else
                {
                    MhxhqHit.jiannum++;
                }
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "dazhao_nv2");
            }
            else
            {
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    this.dajitexiao(this.gongtexiao, 0, 0, -55, 1f);
                }
                MhxhqHit.life -= 0.5f;
            }
            this.tmpd4 = false;
            this.tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            this.mintime4 = 0.2f;
            this.y = 0f;
            this.z = 1f;
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    this.Houzihit1();
                }
                else
                {
                    this.Houzihit2();
                }
            }
        }
        else if (other.gameObject.name == "dazhao2(Clone)" && this.tmpd4)
        {
            if (this.nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3f, 7f);
                if (UnityEngine.Random.Range(0, 10) > 3)
                {
                    this.dajitexiao(this.gongtexiao, 0, 0, -55, 1f);
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                }
                MhxhqHit.life -= 160f;
                if (zhuangtai.pingjia == 3)
                {
                    MhxhqHit.life -= 1f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    MhxhqHit.life -= 2f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    MhxhqHit.life -= 4f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    MhxhqHit.life -= 7f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    MhxhqHit.life -= 10f;
                }
                MhxhqHit.life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                {
                    MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                this.jian[MhxhqHit.jiannum].active = true;
                this.jian[MhxhqHit.jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
                if (MhxhqHit.jiannum == 11)
                {
                    MhxhqHit.jiannum = 0;
                }
                else
                {
                    MhxhqHit.jiannum++;
                }
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "dazhao_nv2");
            }
            else
            {
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    this.dajitexiao(this.gongtexiao, 0, 0, -55, 1f);
                }
                MhxhqHit.life -= 0.5f;
            }
            this.tmpd4 = false;
            this.tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            this.mintime4 = 0.5f;
            this.y = 0f;
            this.z = 5f;
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                this.Houzihit3();
            }
        }
        else if (other.gameObject.name == "qishou1cc(Clone)" && this.tmpd3)
        {
            this.tmpd3 = false;
            this.tm3 = 0f;
            this.mintime3 = 0.5f;
            this.y = 0f;
            this.z = 0.3f;
            lianjicc.lianji++;
            lianjicc.lianjidjs = 1f;
            this.dajitexiao(this.huotexiao, 0, 0, -55, 1f);
            if (UnityEngine.Random.Range(0, 10) > 5)
            {
                this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
            }
            MhxhqHit.life -= 10f;
            if (zhuangtai.pingjia == 3)
            {
                MhxhqHit.life -= 1f;
            }
            else if (zhuangtai.pingjia == 4)
            {
                MhxhqHit.life -= 2f;
            }
            else if (zhuangtai.pingjia == 5)
            {
                MhxhqHit.life -= 4f;
            }
            else if (zhuangtai.pingjia == 6)
            {
                MhxhqHit.life -= 7f;
            }
            else if (zhuangtai.pingjia == 7)
            {
                MhxhqHit.life -= 10f;
            }
            MhxhqHit.life -= zhuangtai.gongjiadd_nv1 * 0.2f;
            if (zhuangtai.buff_gongjitime_nv1 > 0f || zhuangtai.buff_wuditime_nv1 > 0f)
            {
                MhxhqHit.life -= zhuangtai.buff_gongjiadd * 0.4f;
            }
            Time.timeScale = 0.8f;
            zhuangtai.nuqi_nv1 += 1f;
            this.y = 0f;
            this.z = 5.3f;
            this.Houzihit3();
        }
        else if (other.gameObject.name == "Bip01 L Toe0Nub" && this.tmpd4 || other.gameObject.name == "Bip01 R Toe0Nub" && this.tmpd4)
        {
            if (this.nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                this.dajitexiao(this.texiao2, 0, 0, -55, 1f);
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    this.dajitexiao(this.xueji1, 86f, 135f, 55f, 1f);
                    this.dajitexiao(this.xueji2, 178f, 135f, 55f, 1f);
                    if (base.GetComponent<CharacterController>().isGrounded)
                    {
                        xueji3.GetComponent<xueji1>().chuxue(base.gameObject);
                    }
                }
                if (zhuangtai.pingjia == 3)
                {
                    MhxhqHit.life -= 2.5f;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    MhxhqHit.life -= 5f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    MhxhqHit.life -= 10f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    MhxhqHit.life -= 17.5f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    MhxhqHit.life -= 25f;
                }
                MhxhqHit.life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv2 > 0f || zhuangtai.buff_wuditime_nv2 > 0f)
                {
                    MhxhqHit.life -= zhuangtai.buff_gongjiadd;
                }
                if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                BleedBehavior.minBloodAmount = 0f;
                this.wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            this.tmpd4 = false;
            this.tm4 = 0f;
            PersonAttack_nv2.dazhong = true;
            if (this.nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.2f)
            {
                this.mintime4 = 0.25f;
                this.z = 0.2f;
                this.y = 0.5f;
                Houzihit3();
                MhxhqHit.life -= 15f;
            }
            else
            {
                this.mintime4 = 0.1f;
                this.z = 1f;
                // The late contact lifts with y 2.22, which is 0.0444 per 0.02 s step in hit3.
                this.y = 2.22f;
                Houzihit3();
                MhxhqHit.life -= 25f;
            }
        }
        // Runs after every contact. It spawns siwang or siwangkong, hands the target to jingyuan,
        // zeroes guai.chouhen, moves the object far away and destroys it. Object.Destroy takes
        // effect at the end of the frame, so the move takes the object out of the scene area right
        // away.
        if (MhxhqHit.life <= 0f)
        {
            // With zhuangtai.red the death effect spawns 0.5 above the origin, otherwise 1.5.
            if (zhuangtai.red)
            {
                if (base.GetComponent<CharacterController>().isGrounded)
                {
                    this.dajitexiao(this.siwang, 0, 195f, -5f, 0.5f);
                }
                else
                {
                    this.dajitexiao(this.siwangkong, 0, 195f, -5f, 0.5f);
                }
            }
            else if (base.GetComponent<CharacterController>().isGrounded)
            {
                this.dajitexiao(this.siwang, 0, 195f, -5f, 1.5f);
            }
            else
            {
                this.dajitexiao(this.siwangkong, 0, 195f, -5f, 1.5f);
            }
            this.jingyuan.GetComponent<jinghua_open>().target = base.gameObject.GetComponent<MhxhqCaozuo>().target.gameObject;
            this.jingyuan.GetComponent<jinghua_open>().open();
            guai.chouhen = 0;
            base.gameObject.transform.position = new Vector3(10000f, -10000f, 100000f);
            // The time scale drops to 0.3 only when the character that MhxhqCaozuo targets has its
            // caozuo_* component enabled.
            if (base.gameObject.GetComponent<MhxhqCaozuo>().target == this.nv2)
            {
                if (this.nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    UnityEngine.Time.timeScale = 0.3f;
                }
            }
            else if (base.gameObject.GetComponent<MhxhqCaozuo>().target == this.nan1)
            {
                if (this.nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    UnityEngine.Time.timeScale = 0.3f;
                }
            }
            else if (base.gameObject.GetComponent<MhxhqCaozuo>().target == this.nan2)
            {
                if (this.nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    UnityEngine.Time.timeScale = 0.3f;
                }
            }
            else if (base.gameObject.GetComponent<MhxhqCaozuo>().target == this.nv1 && this.nv1.GetComponent<caozuo_nv1>().enabled)
            {
                UnityEngine.Time.timeScale = 0.3f;
            }
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }

    /// <summary>
    /// Public; applies a small hit with no reaction: 1 life, a lianji step, z 0, and a 0.05 s
    /// group-3 wait. That wait also blocks nv1 projectiles for as long. It does not run the death
    /// block, which lives only in OnTriggerEnter.
    /// </summary>
    public void huoshao()
    {
        this.tmpd3 = false;
        this.tm3 = 0f;
        PersonAttack_nv1.dazhong = true;
        this.mintime3 = 0.05f;
        MhxhqHit.life -= 1f;
        lianjicc.lianji++;
        lianjicc.lianjidjs = 1f;
        this.z = 0f;
    }

    /// <summary>
    /// Reused rotation for dajitexiao. Its eulerAngles setter replaces the whole rotation on each
    /// call.
    /// </summary>
    private Quaternion cc = default(Quaternion);
    /// <summary>
    /// Spawns an effect prefab at the object's position raised by posy, rotated by the object's
    /// Euler angles plus (x, y, z), then plays a hit sound. Example: at yaw 90, a call with (0, 0,
    /// -55, 1.5) spawns at Euler (0, 90, -55), 1.5 units up. Filtered prefabs return before
    /// Instantiate, so they also skip the sound.
    /// </summary>
    private void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
    {
        // Without zhuangtai.red, five prefab names are never spawned. With shezhi below 3, three
        // of them are dropped even when red is set. A null texiao throws NullReferenceException on
        // texiao.name.
        if (!zhuangtai.red)
        {
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" ||
                texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" ||
                texiao.name == "shujingxue")
            {
                return;
            }
        }
        if (zhuangtai.shezhi < 3)
        {
            if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" ||
                texiao.name == "Blood_Splash_Cone_Boss")
            {
                return;
            }
        }
        Vector3 angles = base.transform.rotation.eulerAngles;
        // The offsets are added to Euler angles rather than combined as rotations, so x, y and z
        // shift pitch, yaw and roll directly.
        angles += new Vector3(x, y, z);
        this.cc.eulerAngles = angles;
        UnityEngine.Object.Instantiate<GameObject>(texiao, base.transform.position + new Vector3(0f, posy, 0f), this.cc);
        // The name check is on the prefab passed in, not the clone, so fangyutexiao matches
        // without the (Clone) suffix.
        if (texiao.name == "fangyutexiao")
        {
            this.shoujiyinxiao.GetComponent<fangyu_muisc>().shoujiyinxiao();
        }
        else
        {
            this.shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
        }
    }

    /// <summary>
    /// Reaction kinds, stored in state and dispatched by AttackUpdate, which has a case for every
    /// value except hit0.
    /// </summary>
    public enum Hero_Hit
    {
        /// <summary>
        /// Resting value, set in Start and when most reactions end.
        /// </summary>
        hit0,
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
        yunxuan
    }
}
