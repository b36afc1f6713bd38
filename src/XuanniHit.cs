/*
 * Tracks one character's hit points and reacts when weapons, projectiles and skill objects of the
 * four characters nan1, nan2, nv1 and nv2 touch it. OnTriggerEnter finds the source by the
 * touching object's name, then finds the move from that character's attack or animation state. It
 * subtracts damage from the shared static life, picks a Hero_Hit reaction through a Houzi* method
 * and spawns effects through dajitexiao. FixedUpdate advances the reaction through AttackUpdate,
 * runs one cooldown clock per source and drags or holds this character during nv2's grab moves.
 * When life reaches zero, the last block of OnTriggerEnter runs the death sequence and destroys
 * the object.
 */
using System;
using UnityEngine;

public class XuanniHit : MonoBehaviour
{
    public static float life_h1 = 10000;
    public static float life_h2 = 10000;
    public static float life_h3 = 10000;

    /// <summary>
    /// Static, so every XuanniHit instance and every method here reads and writes one shared value.
    /// Start overwrites it by difficulty. OnTriggerEnter and the nv2 grab code in FixedUpdate
    /// subtract from it. A value at or below zero makes the final block of OnTriggerEnter run the
    /// death sequence. A value above 9999 makes OnTriggerEnter return before doing anything.
    /// </summary>
    public static float life = 100;
    /// <summary>
    /// Reactions dispatched by AttackUpdate while XuanniAnimation is in its hit state. hit0 has no
    /// case there, so it stands for no running reaction. Each Houzi* method sets one of the other
    /// values. Most reaction methods set hit0 again when their clip ends. The exceptions are
    /// hitfukong, which hands over to jumpdaiji and keeps its own value, and hitxiapi, which
    /// switches to hitfukong on landing.
    /// </summary>
    public enum Hero_Hit
    {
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
        yunxuan,
    };

    public Transform nv2zhua_target;//女2属性
    public Hero_Hit state;//决定角色状态
    /// <summary>
    /// Horizontal knockback factor. Reactions set movez to -Time.deltaTime * z, times a
    /// per-reaction multiplier, during an early part of their clip. Hit branches set it just before
    /// they call a Houzi* method, and the value holds until some branch sets it again. A negative
    /// value, as in dmhuali1 or dmyuancheng_yuandi, turns the sign of movez around.
    /// </summary>
    float z = 0;
    /// <summary>
    /// Vertical factor, read as movey by hit3, hit6, hit7 and hitfukong. hit1, hit2, hit10,
    /// hitdazhao and fangyushouji use fixed vertical values instead. So a y set just before
    /// Houzihit1 or Houzihit2 only has an effect when a later reaction that reads y starts before y
    /// is changed again.
    /// </summary>
    float y = 1;
    /// <summary>
    /// Filled in Start with GameObject.Find, which only finds active objects. Start therefore needs
    /// an active object named gongjimubiao in the scene, or reading .transform throws.
    /// </summary>
    Transform target_ren;
    /// <summary>
    /// When true, Start sets maincc.gamenum to 2 and life to 1e11, and Update sets all four nuqi
    /// values to 100 every frame. Because life then stays above 9999, OnTriggerEnter returns at
    /// once for every contact in this mode.
    /// </summary>
    public bool lianxichang = false;
    /// <summary>
    /// One-shot latch for the damage windows of the nv2 grab moves in FixedUpdate. It is set when a
    /// window fires and cleared once the clip passes the window's end, so each pass of
    /// kongzhongcaita or dimianshangti deals its damage once.
    /// </summary>
    bool chufa = false;


    /// <summary>
    /// Seconds of step time spent in the yunxuan reaction. Houziyunxuan zeroes it, and yunxuan ends
    /// the stun once it passes 12.
    /// </summary>
    float yunxuantime = 0;
    bool laguai = false;
    /// <summary>
    /// Playback speed that hitdazhao gives beiji01 on every step. Nothing else reads it.
    /// </summary>
    float dazhaosudu = 1;
    /// <summary>
    /// Object whose shouji_muisc or fangyu_muisc component dajitexiao calls after spawning each
    /// effect. The zhongjie and toe-kick branches also call shouji_muisc directly, so those hits
    /// ask for a second sound.
    /// </summary>
    public GameObject shoujiyinxiao;
    public GameObject shoujiyinxiaopeiyin;

    /// <summary>
    /// Cooldown triple for the wuqi_nan1 and jianqi1 contacts. mintime is the required gap in
    /// seconds, tm the time since the last accepted contact, and tmpd the gate that OnTriggerEnter
    /// tests. FixedUpdate raises tmpd once tm exceeds mintime. An accepted contact sets tmpd false,
    /// tm to 0 and mintime to a gap chosen for that move, so later contacts from the same source
    /// are ignored until that gap has passed.
    /// </summary>
    float mintime = 0.3f;
    float tm = 0;
    bool tmpd = false;

    /// <summary>
    /// Same cooldown triple for nan2's wuqi_nan2 contacts. Moves set mintime2 anywhere from 0.1 to
    /// 0.8 seconds.
    /// </summary>
    float mintime2 = 0.3f;
    float tm2 = 0;
    bool tmpd2 = false;

    /// <summary>
    /// Cooldown triple for nv1's projectiles and skill objects. The qishou1cc branch and huoshao
    /// also close and reset it.
    /// </summary>
    float mintime3 = 0.3f;
    float tm3 = 0;
    bool tmpd3 = false;


    /// <summary>
    /// Cooldown triple for nv2's arrows, rope, kicks and skill objects. The dmshangtiao1 and
    /// dmshangtiao2 grab windows in FixedUpdate also write mintime4.
    /// </summary>
    float mintime4 = 0.3f;
    float tm4 = 0;
    bool tmpd4 = false;

    /// <summary>
    /// Kept apart from nv2's other triple, so jian_dingshen ticks and nv2's other hits do not block
    /// each other. Each accepted tick sets the gap to 0.15.
    /// </summary>
    float mintime_nv2dingshen = 0.3f;//女2冰隙时间间隔
    float tm_nv2dingshen = 0;
    bool tmpd_nv2dingshen = false;

	public bool qianhoupd;
	/// <summary>
	/// Sets the starting life from zhuangtai.hard: 1, 2 and 3 give 2500, 3000 and 3500. Any other
	/// value keeps whatever the shared static already holds, which is 100 before any instance has
	/// changed it. The value is copied to XuanniCaozuo.oldlife before the practice override, so
	/// oldlife never receives 1e11.
	/// </summary>
	void Start()
    {
        state = Hero_Hit.hit0;
        target_ren = GameObject.Find("gongjimubiao").transform;
        if (zhuangtai.hard == 1)
        {
            life = 2500;
        }
        else if (zhuangtai.hard == 2)
        {
            life = 3000; 
        }
        else if (zhuangtai.hard == 3)
        {
            life = 3500;
        }
        GetComponent<XuanniCaozuo>().oldlife = life;
        if (lianxichang)
        {
            maincc.gamenum = 2;
            // Far above the 9999 limit tested at the top of OnTriggerEnter, so contacts are
            // ignored.
            life = 100000000000f;
        }
        // texiao3 is the effect spawned by nan1's zhongjie1 contacts. When it is not assigned, it
        // is loaded from Resources by path. Resources.Load returns null when nothing is found
        // there.
        if (texiao3 == null)
        {
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
        }
    
    }
    /// <summary>
    /// Only does work in practice mode, where it sets every character's nuqi to 100 each frame,
    /// whatever the hits in OnTriggerEnter add or remove.
    /// </summary>
    void Update()
    {
        if (lianxichang)
        {
            zhuangtai.nuqi_nan1 = 100;
            zhuangtai.nuqi_nan2 = 100;
            zhuangtai.nuqi_nv1 = 100;
            zhuangtai.nuqi_nv2 = 100;
        }
        if (Input.GetKeyDown(KeyCode.O))
        {
            
           
        }
    }
    /// <summary>
    /// Time limit, in seconds, near the start of the beijiluodi clip. It is used by several nan2
    /// moves: when this character is grounded, in jumpluodi, and beijiluodi has not yet reached
    /// 0.35, the move picks from its landing table, which favours hit2, instead of its normal
    /// reactions.
    /// </summary>
    float luodilianzhao = 0.35f;
    public GameObject fangyu;
    /// <summary>
    /// Effect prefabs handed to dajitexiao. texiao1 and texiao2 serve the melee contacts and some
    /// heavy hits, texiao3 serves zhongjie1, gongtexiao the nv2 arrows and skills, and huotexiao
    /// and bingtexiao the nv1 fire and ice objects.
    /// </summary>
    public GameObject texiao1;
    public GameObject texiao2;
    public GameObject texiao3;
    public GameObject gongtexiao;
    public GameObject huotexiao;
    public GameObject bingtexiao;

    /// <summary>
    /// xueji1 and xueji2 are spawned as effects through dajitexiao, which may skip them by name.
    /// xueji3 is never spawned: its xueji1 component's chuxue is called with this object.
    /// </summary>
    public GameObject xueji1;
    public GameObject xueji2;
    public GameObject xueji3;
    /// <summary>
    /// Death effects: siwang when grounded, siwangkong when airborne, chosen by
    /// CharacterController.isGrounded in the death block.
    /// </summary>
    public GameObject siwang;
    public GameObject siwangkong;
    /// <summary>
    /// Holds the lianjicc component that receives every addpingjia_* rating call, and the wupin
    /// component whose open is called on death. Both must be present for those calls to succeed.
    /// </summary>
    public GameObject wupin;
    /// <summary>
    /// The four characters whose components OnTriggerEnter reads to learn which move is landing.
    /// nv2 must be assigned, because AttackUpdate and FixedUpdate read it on every physics step.
    /// Each of the others is read as soon as a contact from that character arrives.
    /// </summary>
    public Transform nan1;
    public Transform nan2;
    public Transform nv1;
    public Transform nv2;
    /// <summary>
    /// Ring of arrow objects switched on by nv2 hits. jiannum runs 0 to 11 and then wraps to 0, so
    /// the array needs at least 12 entries, each with a jianxiaoshi component.
    /// </summary>
    public GameObject[] jian;
  
    /// <summary>
    /// Switched on, with all its children, by a jian_huali2 contact.
    /// </summary>
    public GameObject jian_dingshen;
    /// <summary>
    /// Receives XuanniCaozuo.target as its target and is opened in the death block.
    /// </summary>
    public GameObject jingyuan;
    /// <summary>
    /// Static, so every instance shares one write position in the jian rings. A new hit on one
    /// instance continues from the slot where another instance's last hit left off.
    /// </summary>
    public static int jiannum = 0;
    int shoujipeiyinpd = 0;
    /// <summary>
    /// Runs every physics step. It first advances the current reaction through AttackUpdate, then
    /// the five cooldown clocks, then the nv2 grab logic. Inside FixedUpdate, Time.deltaTime
    /// returns the fixed step, so the clocks advance in fixed increments. With a 0.02 s step and a
    /// 0.3 s gap, a gate reopens about 16 to 17 steps after the contact that closed it.
    /// </summary>
    void FixedUpdate()
    {
        AttackUpdate();
		// Each clock only counts while its gate is closed. On the step where tm is found above
		// mintime, the gate opens and tm stops growing until the next accepted contact resets it.
		if (tm > mintime)
            tmpd = true;
        else
            tm += Time.deltaTime;
        if (tm2 > mintime2)
            tmpd2 = true;
        else
            tm2 += Time.deltaTime;
        if (tm3 > mintime3)
            tmpd3 = true;
        else
            tm3 += Time.deltaTime;
        if (tm4 > mintime4)
            tmpd4 = true;
        else
            tm4 += Time.deltaTime;
        if (tm_nv2dingshen > mintime_nv2dingshen)
            tmpd_nv2dingshen = true;
        else
            tm_nv2dingshen += Time.deltaTime;
        // The grab block only acts while this character is XuanniCaozuo's target and nv2's
        // target_guai is this transform, so it touches only the one character both sides point at.
        if(GetComponent<XuanniCaozuo>().target == nv2 && nv2.GetComponent<PersonAnimation_nv2>().target_guai == gameObject.transform)
        {
		// While this character is in any attack other than fangyu, the whole grab block is skipped
		// for this step: no pull, no hold and no damage window.
		if(GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack && GetComponent<XuanniAttack>().state != XuanniAttack.Hero_Attack.fangyu)
		{
			return;
		}
            // shengzi_genjin, once nv2's laguai clip is past 0.02 s: this character is held in
            // hit1 with no push. Both isGrounded branches do the same thing. AttackUpdate has
            // already run hit1 this step and set speed 1. Rewinding beiji01 to 0.02 and slowing it
            // to 0.1 afterwards keeps the clip near its start, so hit1's end test is not reached
            // while the hold lasts.
            if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.shengzi_genjin && nv2.gameObject.GetComponent<Animation>()["laguai"].time > 0.02f)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    z = 0;
                    y = 0;
                    Houzihit1();
                    gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                    gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                }
                else
                {
                    z = 0;
                    y = 0;
                    Houzihit1();
                    gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                    gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                }
            }
            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao1)
            {
                // dmshangtiao1 is timed on nv2's kongzhongcaita clip in three windows. Before 0.2
                // s nv2 is drawn toward nv2zhua_target. From 0.2 to 0.6 s this character is held
                // in hit1 with z = 1. From 0.6 to 0.8 s one damaging hit lands. Lerp with
                // Time.deltaTime * 10 closes about a fifth of the remaining gap each step when the
                // step is 0.02 s.
                if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.2f)
                {
                    nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10);
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.6f)
                {
                    // y is zeroed for the hold. hit1 ignores y, so the zero only matters for a
                    // reaction that reads y and starts before y is changed again.
                    y = 0;
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        z = 1f;
                        Houzihit1();
                        gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                        gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                    }
                    else
                    {
                        z = 1f;
                        Houzihit1();
                        gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                        gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                    }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.6f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.8f && !chufa)
                {
                    // chufa limits this window to one hit per pass of the clip. y 2.3 and z -3.5
                    // are left for the hit1 that follows; hit1 reads only z.
                    chufa = true;
                    mintime4 = 0.3f;
                    y = 2.3f;
                    z = -3.5f;
                    Houzihit1();
                    // Damage: 20 base, then a bonus from zhuangtai.pingjia (3 to 7 give 2.5, 5,
                    // 10, 17.5 and 25; other values add nothing), half of gongjiadd_nv2, and
                    // buff_gongjiadd in full while either nv2 buff timer is above zero. Example:
                    // pingjia 5, gongjiadd_nv2 8 and no buff give 20 + 10 + 4 = 34.
                    life -= 20;
                    if (zhuangtai.pingjia == 3)
                    { life -= 2.5f; }
                    else if (zhuangtai.pingjia == 4)
                    { life -= 5; }
                    else if (zhuangtai.pingjia == 5)
                    { life -= 10; }
                    else if (zhuangtai.pingjia == 6)
                    { life -= 17.5f; }
                    else if (zhuangtai.pingjia == 7)
                    { life -= 25; }
                    life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    { life -= zhuangtai.buff_gongjiadd; }
                    dajitexiao(texiao2, 0, 0, 88, 2.5f);
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    // Every counted hit in this file raises lianji by one and sets lianjidjs to 1.
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 86, 135, 55, 2.5f);
                    dajitexiao(xueji2, 178, 135, 55, 2.5f);
                    // Camera.main must exist and carry a CameraShake component. Camera.main is
                    // null when no enabled camera is tagged MainCamera, and this line then throws.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.0f, 6);
                    // The rating goes through wupin's lianjicc with a weight of 2 and a tag that
                    // names the move.
                    wupin.GetComponent<lianjicc>().addpingjia_nv2(2, "xiapi_nv2");
                    // OnTriggerEnter is called with this character's own controller, which is a
                    // Collider. Its early guards still apply. The name tests in the middle compare
                    // this object's own name, and with life at or below zero the final block runs
                    // the death sequence.
                    if (life <= 0) { OnTriggerEnter(GetComponent<CharacterController>()); }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.8f)
                {
                    // Once the clip is past 0.8 s the latch opens again for the clip's next pass.
                    chufa = false;
                }

            }
            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao2)
            {
                // dmshangtiao2 is timed on nv2's dimianshangti clip. Before 0.2 s nv2 is drawn in
                // while this character is held in hit1 with z 1. From 0.2 to 0.4 s a single hit3
                // lands with y 1.0 and z 3.5, which lifts and pushes this character. After 0.4 s
                // the latch clears.
                if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.2f)
                {
                    nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10);
                    y = 0;
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        z = 1f;
                        Houzihit1();
                        gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                        gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                    }
                    else
                    {
                        z = 1f;
                        Houzihit1();
                        gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                        gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                    }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.4f && !chufa)
                {
                    chufa = true;
                    mintime4 = 0.3f;
                    y = 1.0f;
                    z = 3.5f;
                    Houzihit3();
                    // Same damage formula and example as the dmshangtiao1 hit. Only the Shake
                    // argument and the rating tag differ, and the reaction is hit3 instead of
                    // hit1.
                    life -= 20;
                    if (zhuangtai.pingjia == 3)
                    { life -= 2.5f; }
                    else if (zhuangtai.pingjia == 4)
                    { life -= 5; }
                    else if (zhuangtai.pingjia == 5)
                    { life -= 10; }
                    else if (zhuangtai.pingjia == 6)
                    { life -= 17.5f; }
                    else if (zhuangtai.pingjia == 7)
                    { life -= 25; }
                    life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    { life -= zhuangtai.buff_gongjiadd; }
                    dajitexiao(texiao2, 0, 0, 88, 2.5f);
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 86, 135, 55, 2.5f);
                    dajitexiao(xueji2, 178, 135, 55, 2.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6);
                    wupin.GetComponent<lianjicc>().addpingjia_nv2(2, "shangtiao_nv2");
                    if (life <= 0) { OnTriggerEnter(GetComponent<CharacterController>()); }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.4f)
                {
                    chufa = false;
                }
            }
            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.zhongjie && nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 0.9f)
            {
                nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10);
            }
        }
    }

    /// <summary>
    /// Advances the reaction chosen by the last Houzi* call, one step per FixedUpdate, and only
    /// while XuanniAnimation is in its hit state. Once a reaction moves XuanniAnimation to idle or
    /// jumpdaiji, nothing here runs until another Houzi* call sets hit again. It then matches
    /// CursorHit to nv2's target choice.
    /// </summary>
    void AttackUpdate()
    {
        if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.hit)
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
                case Hero_Hit.yunxuan:
                    yunxuan();
                    break;
            }
        }

        // CursorHit is enabled only on the character nv2 currently targets. While nv2 has no
        // target, the component keeps its last setting.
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
    /// Stun loop. It cross-fades to yunxuan, holds horizontal movement at zero with a slight
    /// downward movey, and rewinds the clip just before its end so it repeats. After 12 seconds of
    /// step time it returns to hit0 and idle.
    /// </summary>
    void yunxuan()
    {
        gameObject.GetComponent<Animation>().CrossFade("yunxuan", 0.2f);
        gameObject.GetComponent<Animation>()["yunxuan"].speed = 1;

        if (gameObject.GetComponent<Animation>()["yunxuan"].time < 0.2f)
        {
        }
        GetComponent<XuanniAnimation>().movez = 0;
        GetComponent<XuanniAnimation>().movey = -Time.deltaTime * 0.2f;

        //////正常结束
        yunxuantime += Time.deltaTime;
        // With a 0.02 s step that is about 600 calls. A Houziyunxuan call during the stun zeroes
        // yunxuantime, so the full 12 s starts again from that call.
        if (yunxuantime > 12)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
        }
        else if (gameObject.GetComponent<Animation>()["yunxuan"].time > gameObject.GetComponent<Animation>()["yunxuan"].length - 0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<Animation>()["yunxuan"].time = 0;
        }
    }



    /// <summary>
    /// Reaction to a blocked hit. It plays fangyushouji, calls zhuan during the first 0.2 s, sets
    /// movey to -Time.deltaTime * 5, and between 0 and 0.3 s pushes by z at half strength. It
    /// returns to hit0 and idle when the clip ends.
    /// </summary>
    void fangyushouji()
    {
        gameObject.GetComponent<Animation>().Play("fangyushouji");
        gameObject.GetComponent<Animation>()["fangyushouji"].speed = 1;
        if (gameObject.GetComponent<Animation>()["fangyushouji"].time < 0.2f)
        {
            GetComponent<XuanniAnimation>().zhuan();
        }
        GetComponent<XuanniAnimation>().movey = -Time.deltaTime * 5.0f;
        if (gameObject.GetComponent<Animation>()["fangyushouji"].time > 0.0f && gameObject.GetComponent<Animation>()["fangyushouji"].time < 0.3f)
        {
            GetComponent<XuanniAnimation>().movez = -Time.deltaTime * z * 0.5f;
        }
        else
        {
            GetComponent<XuanniAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["fangyushouji"].time > gameObject.GetComponent<Animation>()["fangyushouji"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
        }

    }
    /// <summary>
    /// Light flinch on beiji01 at normal speed: zhuan in the first 0.2 s, a small downward movey,
    /// and a push of z * 1.2 between 0 and 0.3 s. Example: z = 1.5 and a 0.02 s step give movez =
    /// -0.036 on those steps. Houzihit1 starts the clip at 0.15 s, so about 0.15 s of push remains.
    /// </summary>
    void hit1()
    {
        gameObject.GetComponent<Animation>().Play("beiji01");
        gameObject.GetComponent<Animation>()["beiji01"].speed = 1;
        // zhuan is called on every step while the clip is under 0.2 s, not once.
        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            GetComponent<XuanniAnimation>().zhuan();
        }
        GetComponent<XuanniAnimation>().movey = -Time.deltaTime * 0.1f;
        if (gameObject.GetComponent<Animation>()["beiji01"].time > 0.0f && gameObject.GetComponent<Animation>()["beiji01"].time < 0.3f)
        {
            GetComponent<XuanniAnimation>().movez = -Time.deltaTime * z*1.2f;
        }
        else
        {
            GetComponent<XuanniAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Flinch started by Houzihitdazhao. beiji01 plays at dazhaosudu, movey is zero, and movez is a
    /// fixed small value that ignores z. It returns to hit0 and idle at the end.
    /// </summary>
    void hitdazhao()
    {
        gameObject.GetComponent<Animation>().Play("beiji01");
        gameObject.GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            GetComponent<XuanniAnimation>().zhuan();
        }
        GetComponent<XuanniAnimation>().movey = 0;
        GetComponent<XuanniAnimation>().movez = -Time.deltaTime * 0.1f;
        if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
        }
    }


    /// <summary>
    /// Same shape as hit1 on beiji02, so choosing between Houzihit1 and Houzihit2 changes only the
    /// clip.
    /// </summary>
    void hit2()
    {
        gameObject.GetComponent<Animation>().Play("beiji02");
        gameObject.GetComponent<Animation>()["beiji02"].speed = 1;
        if (gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            GetComponent<XuanniAnimation>().zhuan();
        }
        GetComponent<XuanniAnimation>().movey = -Time.deltaTime * 0.1f;
        if (gameObject.GetComponent<Animation>()["beiji02"].time > 0.0f && gameObject.GetComponent<Animation>()["beiji02"].time < 0.3f)
        {
            GetComponent<XuanniAnimation>().movez = -Time.deltaTime * z*1.2f;
        }
        else
        {
            GetComponent<XuanniAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji02"].time > gameObject.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Heavy reaction on beiji03. movey is Time.deltaTime * y for the whole clip, so a positive y
    /// lifts and a negative y drives down, and z pushes at full strength from 0 to 0.35 s. Example:
    /// y = -3 and z = 6 at a 0.02 s step give movey -0.06 and movez -0.12.
    /// </summary>
    void hit3()
    {
        gameObject.GetComponent<Animation>().Play("beiji03");
        gameObject.GetComponent<Animation>()["beiji03"].speed = 1;
        if (gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            GetComponent<XuanniAnimation>().zhuan();
        }
        GetComponent<XuanniAnimation>().movey = Time.deltaTime * y;
        if (gameObject.GetComponent<Animation>()["beiji03"].time > 0.0f && gameObject.GetComponent<Animation>()["beiji03"].time < 0.35f)
        {
            GetComponent<XuanniAnimation>().movez = -Time.deltaTime * z*1;
        }
        else
        {
            GetComponent<XuanniAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji03"].time > gameObject.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// beiji10 plays at speed 1 for its first 0.2 s and then at XuanniAnimation.suijiqishen. The
    /// push lasts until 0.55 s.
    /// </summary>
    void hit10()
    {
        gameObject.GetComponent<Animation>().Play("beiji10");
        if (gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
        {
            GetComponent<XuanniAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["beiji10"].speed = 1;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji10"].speed = gameObject.GetComponent<XuanniAnimation>().suijiqishen;
                
        }
        GetComponent<XuanniAnimation>().movey = -Time.deltaTime * 0.1f;
        if (gameObject.GetComponent<Animation>()["beiji10"].time > 0.0f && gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
        {
            GetComponent<XuanniAnimation>().movez = -Time.deltaTime * z;
        }
        else
        {
            GetComponent<XuanniAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji10"].time > gameObject.GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Launch reaction on beiji_tiao. A stepped curve sets movey to 14.5, 11.5, 8.5, 5.5, 2, 0 and
    /// -1 times y per second while the clip slows from speed 1 down to 0.2, giving a fast rise and
    /// a hang. Example: y = 1.5 at a 0.02 s step gives movey 0.435 during the first 0.05 s. At the
    /// end it switches XuanniAnimation to jumpdaiji and leaves state at hitfukong.
    /// </summary>
    void hitfukong()
    {
        gameObject.GetComponent<Animation>().Play("beiji_tiao");
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
        {
            GetComponent<XuanniAnimation>().zhuan();
        }
        GetComponent<XuanniAnimation>().movey = -Time.deltaTime * 5;
        // The windows are open intervals. A time that lands exactly on a boundary such as 0.05
        // falls to the else branch and stops movement for that step.
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.0f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            GetComponent<XuanniAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<XuanniAnimation>().movey = Time.deltaTime * 14.5f * y;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            GetComponent<XuanniAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<XuanniAnimation>().movey = Time.deltaTime * 11.5f * y;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            GetComponent<XuanniAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<XuanniAnimation>().movey = Time.deltaTime * 8.5f * y;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.8f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.18f)
        {
            GetComponent<XuanniAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<XuanniAnimation>().movey = Time.deltaTime * 5.5f * y;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.5f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.18f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            GetComponent<XuanniAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<XuanniAnimation>().movey = Time.deltaTime * 2 * y;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.4f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            GetComponent<XuanniAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<XuanniAnimation>().movey = 0;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.3f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.28f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.35f)
        {
            GetComponent<XuanniAnimation>().movez = -Time.deltaTime * 1.5f * z;
            GetComponent<XuanniAnimation>().movey = -Time.deltaTime * 1 * y;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.2f;
        }
        else
        {
            GetComponent<XuanniAnimation>().movez = 0;
            GetComponent<XuanniAnimation>().movey = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
        {
            GetComponent<XuanniAnimation>().movez = 0;
            GetComponent<XuanniAnimation>().movey = 0;
            gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// beiji06 moves by y and z only during its first 0.1 s and then stands still. When the clip
    /// ends, state returns to hit0 and XuanniAnimation goes to jumpdaiji rather than idle.
    /// </summary>
    void hit6()
    {
        gameObject.GetComponent<Animation>().Play("beiji06");
        gameObject.GetComponent<Animation>()["beiji06"].speed = 1;
        if (gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            GetComponent<XuanniAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["beiji06"].time > 0.0f && gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            GetComponent<XuanniAnimation>().movey = -Time.deltaTime * y;
            GetComponent<XuanniAnimation>().movez = -Time.deltaTime * z*1.2f;
        }
        else
        {
            GetComponent<XuanniAnimation>().movey = 0;
            GetComponent<XuanniAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji06"].time > gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// Same as hit6 on beiji07.
    /// </summary>
    void hit7()
    {
        gameObject.GetComponent<Animation>().Play("beiji07");
        gameObject.GetComponent<Animation>()["beiji07"].speed = 1;
        if (gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            GetComponent<XuanniAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > 0.0f && gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            GetComponent<XuanniAnimation>().movey = -Time.deltaTime * y;
            GetComponent<XuanniAnimation>().movez = -Time.deltaTime * z*1.2f;
        }
        else
        {
            GetComponent<XuanniAnimation>().movey = 0;
            GetComponent<XuanniAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// Slam-down. While airborne, movey is forced to -58 per second of step. On the first grounded
    /// step it sets y 0.5 and z 1, stops movement, shakes the camera, spawns impact effects and
    /// switches straight to hitfukong, whose launch curve then uses those values. beijidaiji plays
    /// at speed 0.1 while falling.
    /// </summary>
    void hitxiapi()
    {
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        if (gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            GetComponent<XuanniAnimation>().zhuan();
        }
        if (GetComponent<CharacterController>().isGrounded)
        {
            y = 0.5f;
            z = 1;
            GetComponent<XuanniAnimation>().movey = 0;
            GetComponent<XuanniAnimation>().movez = 0;
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f,7);
            dajitexiao(texiao2, 0, 0, -5, 1.5f);
            dajitexiao(xueji1, 86, 135, 55,3.5f);
            dajitexiao(xueji2, 178, 135, 55,3.5f);
            state = Hero_Hit.hitfukong;
        }
        else
        {
            GetComponent<XuanniAnimation>().movey = -Time.deltaTime * 58;
        }

    }

    /// <summary>
    /// Each Houzi* method puts XuanniAnimation into hit and names the reaction that AttackUpdate
    /// runs from the next step on. Callers in this file set z and y first, because the reaction
    /// reads them. A repeat block rewinds fangyushouji to 0.05 s, so the block reaction starts
    /// again.
    /// </summary>
    public void Houzifangyu()
    {
        gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.hit;
        if (state == Hero_Hit.fangyushouji)
        {
            gameObject.GetComponent<Animation>()["fangyushouji"].time = 0.05f;
        }
        state = Hero_Hit.fangyushouji;
    }
    /// <summary>
    /// beiji01 is rewound to 0.15 s on every call, even when hit1 is already running. Each new
    /// light hit restarts the flinch from that point, which is still inside the 0.2 s zhuan window
    /// and the 0.3 s push window.
    /// </summary>
    public void Houzihit1()
    {
        gameObject.GetComponent<XuanniAnimation>().state =XuanniAnimation.Hero_State.hit;

        gameObject.GetComponent<Animation>()["beiji01"].time = 0.15f;
        state = Hero_Hit.hit1;
    }
    /// <summary>
    /// Same as Houzihit1 for beiji02.
    /// </summary>
    public void Houzihit2()
    {
        gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["beiji02"].time = 0.15f;

        state = Hero_Hit.hit2;
    }
    /// <summary>
    /// beiji03 is rewound to 0 only when hit3 is already the reaction, so a repeat heavy hit
    /// restarts the clip. When coming from another reaction, the clip time is left unchanged here.
    /// </summary>
    public void Houzihit3()
    {
        gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit3)
        {
            gameObject.GetComponent<Animation>()["beiji03"].time = 0;
        }
        state = Hero_Hit.hit3;
    }
    /// <summary>
    /// Same pattern as Houzihit3 for beiji10.
    /// </summary>
    public void Houzihit10()
    {
        gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit10)
        {
            gameObject.GetComponent<Animation>()["beiji10"].time = 0;
        }
        state = Hero_Hit.hit10;
    }
    /// <summary>
    /// Same pattern for beiji_tiao. A repeat launch restarts the rise curve from its strongest
    /// step.
    /// </summary>
    public void Houzihitfukong()
    {
        gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitfukong)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
        state = Hero_Hit.hitfukong;
    }


    /// <summary>
    /// Same pattern for beiji06.
    /// </summary>
    public void Houzihit6()
    {
        gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit6)
        {
            gameObject.GetComponent<Animation>()["beiji06"].time = 0;
        }
        state = Hero_Hit.hit6;
    }
    /// <summary>
    /// Same pattern for beiji07.
    /// </summary>
    public void Houzihit7()
    {
        gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit7)
        {
            gameObject.GetComponent<Animation>()["beiji07"].time = 0;
        }
        state = Hero_Hit.hit7;
    }
    /// <summary>
    /// A repeat call rewinds beiji_tiao, the clip hitfukong plays after the slam lands, while
    /// hitxiapi itself plays beijidaiji.
    /// </summary>
    public void Houzihitxiapi()
    {
        gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitxiapi)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
        state = Hero_Hit.hitxiapi;
        
    }
    /// <summary>
    /// No rewind: a repeat call lets hitdazhao continue its clip.
    /// </summary>
    public void Houzihitdazhao()
    {
        gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.hit;
        state = Hero_Hit.hitdazhao;

    }
    /// <summary>
    /// yunxuantime is zeroed on every call, so the 12 s stun always counts from the latest call.
    /// The clip itself is rewound only on a repeat.
    /// </summary>
    public void Houziyunxuan()
    {
        yunxuantime = 0;
        gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.hit;
        if (state == Hero_Hit.yunxuan)
        {
            gameObject.GetComponent<Animation>()["yunxuan"].time = 0;
        }
        state = Hero_Hit.yunxuan;

    }
    /// <summary>
    /// Scratch rotation that dajitexiao reuses for every effect it spawns.
    /// </summary>
    Quaternion cc;
    /// <summary>
    /// Unity calls this for each trigger contact. The touching object's name picks the source, the
    /// source's attack or animation state picks the move, and a gate per source (tmpd to tmpd4,
    /// tmpd_nv2dingshen) drops contacts inside that source's cooldown. Most branches apply damage,
    /// a reaction, effects, combo and rating, doing all of it only while that character's caozuo
    /// component is enabled and otherwise dealing 0.5 or 1. Any call that leaves life at or below
    /// zero ends in the death block.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // The order of these guards matters. The practice value and XuanniEffect.dazhaopd both
        // make the entire call do nothing, including the death block at the end.
        if(life > 9999)
		{
			return;
		}
		if (gameObject.GetComponent<XuanniEffect>().dazhaopd)
        {
            return;
        }
        // An attack5 attack ignores every contact. At difficulty above 2, houkongfan does too.
        if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack)
        {
            if (gameObject.GetComponent<XuanniAttack>().state == XuanniAttack.Hero_Attack.attack5)
            {
                return;
            }
        }
        if (zhuangtai.hard > 2 && gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack)
        {
            if (gameObject.GetComponent<XuanniAttack>().state == XuanniAttack.Hero_Attack.houkongfan)
            {
                return;
            }
        }

        // wuqi_nan1 contact. The prelude below adds damage before the move is known. With
        // caozuo_nan1 enabled it is the pingjia bonus, half of gongjiadd_nan1 and, during a nan1
        // buff, half of buff_gongjiadd; otherwise it is 1. Each move branch then adds its own
        // base. Example: attack1 at pingjia 4 with gongjiadd_nan1 10 and no buff gives 5 + 5 + 15
        // = 25.
        if (other.gameObject.name == "wuqi_nan1"&&tmpd)
        {
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        // Random.Range(0, 10) returns 0 to 9, so > 5 passes 4 times in 10.
                        // BloodAmount only rises while it is below 0.2.
                        if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                        { BleedBehavior.BloodAmount += 0.5f; }
                        BleedBehavior.minBloodAmount = 0;
                        if (zhuangtai.pingjia == 3)
                        { life -= 2.5f; }
                        else if (zhuangtai.pingjia == 4)
                        { life -= 5; }
                        else if (zhuangtai.pingjia == 5)
                        { life -= 10; }
                        else if (zhuangtai.pingjia == 6)
                        { life -= 17.5f; }
                        else if (zhuangtai.pingjia == 7)
                        { life -= 25; }
                        life -= zhuangtai.gongjiadd_nan1 * 0.5f;
                        if (zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0)
                        { life -= zhuangtai.buff_gongjiadd * 0.5f; }
                    }
                    else
                    {
                        life -= 1;
                    }
                
            // Every accepted wuqi_nan1 contact closes the gate with a 0.2 s gap, sets
            // PersonAttack_nan1.dazhong and adds 1 to nuqi_nan1, whatever caozuo_nan1's state. The
            // move branches then replace the gap, and a move matching no branch keeps 0.2 and
            // deals only the prelude damage.
            tmpd = false;
            tm = 0;
            PersonAttack_nan1.dazhong = true;
            mintime = 0.2f;
            zhuangtai.nuqi_nan1 += 1;
            // attack1. While this character is attacking or stunned in yunxuan, only the effect
            // spawns and no reaction starts. Otherwise it flinches with hit1 and z 1.5, but only
            // while caozuo_nan1 is enabled. Most branches below guard their reaction with the same
            // attacking-or-yunxuan test.
            if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack1)
            {
                mintime = 0.3f;
                z = 1.5f;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0, 0,-55, 1.5f);
                }
                else
                {
                    z = 1.5f;
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Houzihit1();
                    }
                        dajitexiao(texiao1, 0, 0,-55, 1.5f);
                }
               
                // Combo, blood, rating and the 15 base damage apply only while caozuo_nan1 is
                // enabled. Range(0, 10) < 5 passes for 0 to 4, half the time.
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);

                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongji1_nan1");
                    life -= 15;
                }



            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack2)
            {
                mintime = 0.3f;
                z = 2.5f;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0, 0,-10, 1.5f);
                }
                else
                {

                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Houzihit2();
                    }
                        dajitexiao(texiao1, 0, 0, -10, 1.5f);
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 85, -5, 1.5f);
                        dajitexiao(xueji2, 0, 95, 0, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongji1_nan1");
                    life -= 15;
                }
            }

            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack3)
            {
                mintime = 0.3f;
                z = 10;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0, 0, 55, 1.5f);
                }
                else
                {
                        z = 3;
                        y = 0f;
                        if (nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Houzihit3();
                        }
                        dajitexiao(texiao1, 0, 0,55, 1.5f);
                }
                
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);

                    }
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.0f, 7);
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongji1_nan1");
                    life -= 15;
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack4)
            {
                mintime = 0.2f;
                if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.2f && nan1.GetComponent<Animation>()["putonggongji4"].time < 0.4f)
                {
                    z = 0.01f;
                    if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                    {
                        dajitexiao(texiao1, 0, 0, 25, 1.5f);
                    }
                    else if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Houzihit1();
                    }

                   
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji += 1;
                        lianjicc.lianjidjs = 1;
                        MouseLookcc.layuan = true;
                        // layuanfx takes the negated putonggongji4 time of XuanniAnimation.target.
                        // The third and fourth windows double it, so a hit at 1.7 s gives -3.4.
                        MouseLookcc.layuanfx = -gameObject.GetComponent<XuanniAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
                        dajitexiao(texiao1, 0, 0, 25, 1.5f);
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                        life -= 15;
                    }
                }
                else if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.5f && nan1.GetComponent<Animation>()["putonggongji4"].time < 0.7f)
                {
                    z = 0.01f;
                    if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                    {
                        dajitexiao(texiao1, 0, 0, -15, 1.5f);
                    }
                    else if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Houzihit2();
                    }

                    
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji += 1;
                        lianjicc.lianjidjs = 1;
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -gameObject.GetComponent<XuanniAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
                        dajitexiao(texiao1, 0, 0, -15, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0, 85, -5, 1.5f);
                            dajitexiao(xueji2, 0, 95, 0, 1.5f);
                            xueji3.GetComponent<xueji1>().chuxue(gameObject);

                        }
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                        life -= 15;
                    }
                }
                else if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.8f && nan1.GetComponent<Animation>()["putonggongji4"].time < 1.0f)
                {
                    z = 0.01f;
                    if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                    {
                        dajitexiao(texiao1, 0, 0, 25, 1.5f);
                    }
                    else if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Houzihit1();
                    }

                   
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji += 1;
                        lianjicc.lianjidjs = 1;
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -gameObject.GetComponent<XuanniAnimation>().target.GetComponent<Animation>()["putonggongji4"].time * 2;
                        dajitexiao(texiao1, 0, 0, 25, 1.5f);
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                        life -= 15;
                    }
                }
                else if (nan1.GetComponent<Animation>()["putonggongji4"].time > 1.6f && nan1.GetComponent<Animation>()["putonggongji4"].time < 1.9f)
                {
                    mintime = 0.35f;
                    z = 4;
                    y = 0f;
                    if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                    {
                        dajitexiao(texiao1, 0, 0, -35, 1.5f);
                    }
                    else if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Houzihit3();
                    }

                   
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji += 1;
                        lianjicc.lianjidjs = 1;
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -gameObject.GetComponent<XuanniAnimation>().target.GetComponent<Animation>()["putonggongji4"].time * 2;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6);
                        dajitexiao(texiao1, 0, 0, -35, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0, 85, -5, 1.5f);
                            dajitexiao(xueji2, 0, 95, 0, 1.5f);
                            xueji3.GetComponent<xueji1>().chuxue(gameObject);
                            // Inside the half-chance blood roll, the last window also sets
                            // Time.timeScale to 0.8.
                            Time.timeScale = 0.8f;
                        }
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                        life -= 15;
                    }
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack5)
            {
                mintime = 0.3f;
                z = 6;
                y = 0;
                dajitexiao(texiao2, 0, 0,-55, 1.5f);
                
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Houzihit3();
                    }
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -2;
                    dajitexiao(xueji1, 86, 135, 55,1.5f);
                    dajitexiao(xueji2, 178, 135, 55,1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    Time.timeScale = 0.4f;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.0f, 7);
                    zhuangtai.nuqi_nan1 += 8;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(3, "putonggongji5_nan1");
                    life -= 35;
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali2)
            {
                z = 3.5f;
                y = 0.5f;
                int sujizhongji = UnityEngine.Random.Range(0, 3);
                // A 0.1 s gap lets this move count several contacts per second, each adding 15
                // with caozuo_nan1 enabled.
                mintime = 0.1f;
                if (nan1.GetComponent<Animation>()["dimianhuali2"].time > 1.55f && nan1.GetComponent<Animation>()["dimianhuali2"].time < 1.80f)
                {
                    z = 4;
                    y = 0f;
                    if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                    {
                        dajitexiao(texiao1, 0, 0, -5, 1.5f);
                    }
                    else
                    {
                        GetComponent<CharacterController>().radius = 0.00011f;
                        if (nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
                            Time.timeScale = 0.3f;
                        }
                        Houzihit3();
                    }
                }
                else
                {
                    if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                    {
                        dajitexiao(texiao1, 0, 0, -5, 1.5f);
                    }
                    else
                    {
                        z = 3;
                        if (sujizhongji == 0)
                        {
                            Houzihit1();
                        }
                        else if (sujizhongji == 1)
                        {
                            Houzihit2();
                        }
                        else if (sujizhongji == 2)
                        {
                            Houzihit3();
                        }
                    }
                }
                

                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["dimianhuali2"].time * 2;
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(texiao1, 0, 0, 5, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 75, -5, 1.5f);
                        dajitexiao(xueji2, 0, 85, 0, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);

                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
                    life -= 15;
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1)
            {
                z = 3.5f;
                y = 0.5f;
                int sujizhongji = UnityEngine.Random.Range(0, 3);
                mintime = 0.1f;
                if (nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.25f && nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.5f)
                {
                    z = 0;
                    y = 0.01f;

                    GetComponent<CharacterController>().radius = 0.00011f;
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
                    }
                    Houzihit3();

                }


                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time * 2;
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    // texiao3 may have been loaded from Resources in Start.
                    dajitexiao(texiao3, 0, 0, 5, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 75, -5, 1.5f);
                        dajitexiao(xueji2, 0, 85, 0, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);

                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
                    life -= 10;
                }
            }


            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali1)
            {
                z = -0.1f;
                mintime = 0.1f;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0, 0, -5, 1.5f);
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
                    dajitexiao(texiao1, 0, 0, -55, 2.5f);
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -nan1.GetComponent<Animation>()["dimianhualijineng1"].time;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 2.5f);
                        dajitexiao(xueji2, 178, 135, 55, 2.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);

                    }
                    life -= 15;
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishou1_2)
            {
                y = 0;
                z = 3.5f;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0, 0, -5, 1.5f);
                }
                else
                {
                    if (nan1.GetComponent<Animation>()["dimianqishou1_2"].time > 1.4f && nan1.GetComponent<Animation>()["dimianqishou1_2"].time < 1.6f)
                    {
                        z = 3.5f;
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                        Houzihit3();
                        mintime = 0.3f;
                    }
                    else
                    {
                        mintime = 0.3f;
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            Houzihit1();
                        }
                        else
                        {
                            Houzihit2();
                        }
                    }
                    
                    dajitexiao(texiao1, 0, 0, UnityEngine.Random.Range(1,350), 1.5f);
                    
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);

                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4);
                    Time.timeScale = 0.8f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "qishou_nan1");
                    life -= 15;
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji)
            {
                mintime = 0.3f;
                y = 0;
                z = 0.5f;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit3();
                    
                }
                dajitexiao(texiao1, 0, 0,-95, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6);
                    life -= 35;

                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3)
            {
                mintime = 0.6f;
                z = 8;
                y = 0;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit3();
                    
                    dajitexiao(texiao1, 0, 0, 5, 1.5f);
                    
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1.5f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1,86, 135, 55, 1.5f);
                        dajitexiao(xueji2,178, 135, 55, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);

                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4.0f, 9);
                    zhuangtai.nuqi_nan1 += 9;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(3, "zhongji_nan1");
                    life -= 35;
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongshangtiao)
            {
                y = 1.5f;
                z = 0.2f;
                mintime = 0.1f;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit1();
                    
                }
                dajitexiao(texiao1, 0, 0, 88, 5.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 86, 135, 55, 5.5f);
                    dajitexiao(xueji2, 178, 135, 55, 5.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 5);
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nan1 += 2;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(2, "shangtiaokong_nan1");
                    life -= 22;
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack1)
            {
                mintime = 0.3f;
                z = 1.0f;
                y = 2;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0, 0, -25, 1.5f);
                }
                else
                {

                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Houzihit1();
                    }
                        dajitexiao(texiao1, 0, 0, -25, 1.5f);
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongjikong_nan1");
                    life -= 15;
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack2)
            {
                mintime = 0.3f;
                z = 1.0f;
                y = 2;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0, 0, -20, 1.5f);
                }
                else
                {

                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Houzihit2();
                    }
                        dajitexiao(texiao1, 0, 0, -20, 1.5f);
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 85, -5, 1.5f);
                        dajitexiao(xueji2, 0, 95, 0, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongjikong_nan1");
                    life -= 15;
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack3)
            {
                mintime = 0.3f;
                z = 0.5f;
                y = 0f;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0, 0, 15, 1.5f);
                }
                else
                {

                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        Houzihit3();
                    }
                        dajitexiao(texiao1, 0, 0, 15, 1.5f);
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 85, -5, 1.5f);
                        dajitexiao(xueji2, 0, 95, 0, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongjikong_nan1");
                    life -= 25;
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali2)
            {
                z = 3.0f;
                y = 0.5f;
                int sujizhongji = UnityEngine.Random.Range(0, 3);
                mintime = 0.1f;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0, 0, -5, 1.5f);
                }
                else
                {
                    if (nan1.GetComponent<Animation>()["kongzhonghuali2"].time > 1.65f && nan1.GetComponent<Animation>()["kongzhonghuali2"].time < 1.85f)
                    {
                        y = 0f;
                        z = 0;
                        GetComponent<CharacterController>().radius = 0.00011f;
                        if (nan1.GetComponent<caozuo_nan1>().enabled)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
                            Time.timeScale = 0.3f;
                            
                        }
                        Houzihit3();
                    }
                    else
                    {
                        z = 3;
                        y = 0f;
                        if (sujizhongji == 0)
                        {
                            Houzihit1();
                        }
                        else if (sujizhongji == 1)
                        {
                            Houzihit2();
                        }
                        else if (sujizhongji == 2)
                        {
                            Houzihit3();
                        }
                    }
                    dajitexiao(texiao1, 0, 0, 5, 1.5f);
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["kongzhonghuali2"].time * 2;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 75, -5, 1.5f);
                        dajitexiao(xueji2, 0, 85, 0, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2kong_nan1");
                    life -= 15;
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1)
            {
                z = 0.0f;
                y = 0.0f;
                int sujizhongji = UnityEngine.Random.Range(0, 3);
                // huoxing, 0 to 349, is used later as the spark angle and also inside the two
                // blood effects' angles, so all three line up.
                int huoxing = UnityEngine.Random.Range(0, 350);
                GetComponent<CharacterController>().radius = 0.00001f;
                if (nan1.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && nan1.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
                {
                    mintime = 0.3f;
                    y = -8;
                    z = 3;
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji += 1;
                        lianjicc.lianjidjs = 1;
                        if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack &&
                            gameObject.GetComponent<XuanniAttack>().state != XuanniAttack.Hero_Attack.houkongfan &&
                            gameObject.GetComponent<XuanniAttack>().state != XuanniAttack.Hero_Attack.qiankongfan)
                        {
                        }else
                        {
                            Houzihit2();
                        }
                       
                        dajitexiao(texiao1, 0, 0, -5, 1.5f);
                        dajitexiao(xueji1, 0, 195, -5,1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    
                        
                        life -= 15;
                    }
                    
                }
                else
                {
                    mintime = 0.1f;
                    y = 0f;
                    z = 0;
                    if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                    {
                    }
                    else
                    {
                        z = 0;
                        if (sujizhongji == 0)
                        {
                            Houzihit1();
                        }
                        else if (sujizhongji == 1)
                        {
                            Houzihit2();
                        }
                        else if (sujizhongji == 2)
                        {
                            Houzihit3();
                        }
                    }
                    if (nan1.GetComponent<caozuo_nan1>().enabled)
                    {
                        lianjicc.lianji += 1;
                        lianjicc.lianjidjs = 1;
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -nan1.GetComponent<Animation>()["kongzhonghuali_1"].time;
                        dajitexiao(texiao1, 0, 0, huoxing, 1.5f);

                        
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0, huoxing, -5, 1.5f);
                            dajitexiao(xueji2, 0, huoxing, 0, 1.5f);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.0f, 5);
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "hualikong_nan1");
                        life -= 15;

                    }

                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1_2)
            {
                y = 0f;
                z = 0;
                mintime = 0.3f;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    
                    Houzihit3();
                    
                }
                GetComponent<CharacterController>().radius = 0.00001f;
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    Time.timeScale = 0.4f;
                    dajitexiao(texiao1, 0, 0, -5, 1.5f);
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    
                    life -= 15;
                }
            }


            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2)
            {
                tmpd = false;
                tm = 0;
                PersonAttack_nan1.dazhong = true;
                mintime = 0.3f;
                y = -2;
                
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                }
                else
                {

                    Houzihit3();
                    
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    dajitexiao(texiao2, 0, 0, -5, 0);
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1;
                    Time.timeScale = 0.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(3, "xiapi_nan1");
                    life -= 35;
                }
            }
            else if (nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
            {
                tmpd = false;
                tm = 0;
                PersonAttack_nan1.dazhong = true;
                mintime = 0.3f;
                y = -2;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit3();
                   
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    dajitexiao(texiao2, 0, 0, -5, 0);
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(3, "xiapi_nan1");
                    life -= 35;
                }
            }


            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
            {
                zhuangtai.nuqi_nan1 = 0;
                mintime = 0.15f;
                z = 0f;
                if (nan1.GetComponent<Animation>()["dazhao3"].time < 1)
                {                   
                    z = 0.7f;
                    Houzihit1();
                }
                else if (nan1.GetComponent<Animation>()["dazhao3"].time > 1.25f && nan1.GetComponent<Animation>()["dazhao3"].time < 1.5f)
                {
                    z = 1f;
                    y = 4;
                    Houzihit3();
                    Time.timeScale = 0.4f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.0f, 5);
                }
                else if (nan1.GetComponent<Animation>()["dazhao3"].time > 1.6f && nan1.GetComponent<Animation>()["dazhao3"].time < 6f)
                {
                    z = 0.1f;
                    y = 0;
                    Houzihit1();
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -nan1.GetComponent<Animation>()["dazhao3"].time * 0.1f;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.0f, 5);
                    if (((nan1.GetComponent<Animation>()["dazhao3"].time > 3.3f && nan1.GetComponent<Animation>()["dazhao3"].time < 3.8f) ||
                        (nan1.GetComponent<Animation>()["dazhao3"].time > 4.9f && nan1.GetComponent<Animation>()["dazhao3"].time < 5.2f)))
                    {
                        Time.timeScale = 0.3f;
                    }
                }
                else if (nan1.GetComponent<Animation>()["dazhao3"].time > 6.5f && nan1.GetComponent<Animation>()["dazhao3"].time < 6.7f)
                {
                    y = -3;
                    Houzihit3();
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4.0f, 8);
                    Time.timeScale = 0.3f;

                }
                
                dajitexiao(texiao1, 0, 0, UnityEngine.Random.Range(0, 180), 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }

                    wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "dazhao_nan1");
                    life -= UnityEngine.Random.Range(15, 20);
                }
            }
        }
        // jianqi1 is a separate if, not an else, and shares nan1's gate. Its damage is 10 plus the
        // pingjia bonus, without gongjiadd or buff. It applies even while this character is
        // attacking or stunned; only the hit3 reaction is skipped then. With caozuo_nan1 disabled
        // it deals 1 and does nothing else.
        if (other.gameObject.name == "jianqi1"  && tmpd)
        {
            tmpd = false;
            tm = 0;
            PersonAttack_nan1.dazhong = true;
            mintime = 0.3f;
            y = 0;
            z = 3;
            if (nan1.GetComponent<caozuo_nan1>().enabled)
            {
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 1.5f;
                lianjicc.lianji += 1;
                lianjicc.lianjidjs = 1;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0, 0, -5, 1.5f);
                    life -= 10;
                    if (zhuangtai.pingjia == 3)
                    { life -= 2.5f; }
                    else if (zhuangtai.pingjia == 4)
                    { life -= 5; }
                    else if (zhuangtai.pingjia == 5)
                    { life -= 10; }
                    else if (zhuangtai.pingjia == 6)
                    { life -= 17.5f; }
                    else if (zhuangtai.pingjia == 7)
                    { life -= 25; }

                }
                else
                {
                    Houzihit3();
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 8);
                    dajitexiao(texiao1, 0, 0,-55, 3.5f);
                    // > 4 passes for 5 to 9, half the time.
                    if (UnityEngine.Random.Range(0, 10) > 4)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 3.5f);
                        dajitexiao(xueji2, 178, 135, 55, 3.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    life -= 10;
                    if (zhuangtai.pingjia == 3)
                    { life -= 2.5f; }
                    else if (zhuangtai.pingjia == 4)
                    { life -= 5; }
                    else if (zhuangtai.pingjia == 5)
                    { life -= 10; }
                    else if (zhuangtai.pingjia == 6)
                    { life -= 17.5f; }
                    else if (zhuangtai.pingjia == 7)
                    { life -= 25; }
                }
                zhuangtai.nuqi_nan1 += 1;
                wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "yuancheng_nan1");
            }
            else
            {
                life -= 1;
            }
        }
        // wuqi_nan2 mirrors the nan1 weapon block with its own gate. The prelude adds the full
        // buff_gongjiadd instead of half, and every accepted contact adds 1.5 nuqi_nan2. Most move
        // branches add 20 base damage with caozuo_nan2 enabled. Example at pingjia 3 with
        // gongjiadd_nan2 4 and no buff: 2.5 + 2 + 20 = 24.5.
        if (other.gameObject.name == "wuqi_nan2" && tmpd2)
        {
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                    { BleedBehavior.BloodAmount += 0.5f; }
                    BleedBehavior.minBloodAmount = 0;
                    if (zhuangtai.pingjia == 3)
                    { life -= 2.5f; }
                    else if (zhuangtai.pingjia == 4)
                    { life -= 5; }
                    else if (zhuangtai.pingjia == 5)
                    { life -= 10; }
                    else if (zhuangtai.pingjia == 6)
                    { life -= 17.5f; }
                    else if (zhuangtai.pingjia == 7)
                    { life -= 25; }
                    life -= zhuangtai.gongjiadd_nan2 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                    { life -= zhuangtai.buff_gongjiadd; }
                }
                else
                {
                    life -= 1;
                }
            
                
            tmpd2 = false;
            tm2 = 0;
            PersonAttack_nan2.dazhong = true;
            mintime2 = 0.2f;
            zhuangtai.nuqi_nan2 += 1.5f;
            // attack1: z 5.5 on the effect-only path, 2.5 when hit1 runs.
            if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack1)
            {
                mintime2 = 0.3f;
                z = 5.5f;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0, 0, 40, 1.5f);
                }
                else
                {
                        z = 2.5f;
                        if (nan2.GetComponent<caozuo_nan2>().enabled)
                        {
                            Houzihit1();
                        }
                        dajitexiao(texiao1, 0, 0, 40, 1.5f);
                }

                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);

                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "putonggongji1_nan2");
                    life -= 20;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack2)
            {
                mintime2 = 0.3f;
                z = 2.5f;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0, 0,15,1.5f);
                }
                else
                {
                        if (nan2.GetComponent<caozuo_nan2>().enabled)
                        {
                            Houzihit2();
                        }
                        dajitexiao(texiao1, 0, 0,15,1.5f);
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0,85, -5,1.5f);
                        dajitexiao(xueji2, 0,95, -0,1.5f);
                        
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3);
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "putonggongji2_nan2");
                    life -= 20;
                }
            }

            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack3)
            {
                mintime2 = 0.3f;
                z = 6;
                y = -2;
                dajitexiao(texiao1, 0, 0, -55,1.5f);
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Houzihit3();
                    }
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -2;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1,86, 135, 55,1.5f);
                        dajitexiao(xueji2,178, 135, 55,1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);

                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.0f, 8);
                    Time.timeScale = 0.7f;
                    zhuangtai.nuqi_nan2 += 6.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3, "putonggongji3_nan2");
                    life -= 20;
                }
            }
			else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.zhongjie)
			{
				mintime2 = 0.3f;
				z = 6;
				y = -1;
				if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
				{
				}
				else
				{
					if (nan2.GetComponent<caozuo_nan2>().enabled)
					{
						Houzihit3();
					}
				}
				dajitexiao(texiao1, 0, 0, UnityEngine.Random.Range(0,350),1.5f);
				
				if (nan2.GetComponent<caozuo_nan2>().enabled)
				{
					lianjicc.lianji += 1;
					lianjicc.lianjidjs = 1;
					MouseLookcc.layuan = true;
					MouseLookcc.layuanfx = 2;
					if (UnityEngine.Random.Range(0, 10) < 5)
					{
						dajitexiao(xueji1,86, 135, 55,1.5f);
						dajitexiao(xueji2,178, 135, 55,1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);

					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.0f, 8);
					Time.timeScale = 0.7f;
					zhuangtai.nuqi_nan2 += 2.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(3, "putonggongji3_nan2");
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
					life -= 35;
				}
			}

            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack5)
            {
                mintime2 = 0.3f;
                z = 2;
                y = 0;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao2, 0, 0,-55,1.5f);
                }
                else
                {
                    Houzihit3();
                    dajitexiao(texiao2, 0, 0,-55,1.5f);
                    
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 86, 135, 55, 1.5f);
                    dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    if (UnityEngine.Random.Range(1, 10) < 5)
                    {
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Time.timeScale = 0.4f;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 8);
                    zhuangtai.nuqi_nan2 += 8.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3, "putonggongji5_nan2");
                    life -= 20;
                }
            }

            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time > 3)
            {
                    mintime2 = 0.3f;
                    z = 3;
                    y = 0;
                    Houzihit3();
                    dajitexiao(texiao2, 0, 0,-55,1.5f);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        lianjicc.lianji += 1;
                        lianjicc.lianjidjs = 1;
                        dajitexiao(xueji1,86, 135, 55,1.5f);
                        dajitexiao(xueji2,178, 135, 55,1.5f);
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.3f, 5);
                        zhuangtai.nuqi_nan2 += 8.5f;
                        wupin.GetComponent<lianjicc>().addpingjia_nan2(3, "putonggongji5_nan2");

                    }
                    life -= 35;
            }



            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao1)
            {
                mintime2 = 0.3f;
                y = 0;
                z = 1f;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0, 0, 88, 1.5f);
                }
                else
                {
                    Houzihit3();
                    dajitexiao(texiao1, 0, 0, 88, 2.5f);
                    
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 86, 135, 55, 2.5f);
                    dajitexiao(xueji2, 178, 135, 55, 2.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
                    life -= 20;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao2)
            {
                mintime2 = 0.1f;
                y = 0;
                z = 1f;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0, 0, 55, 1.5f);
                }
                else
                {
                    Houzihit3();
                    dajitexiao(texiao1, 0, 0, 55, 6);
                    
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 8)
                    {
                        dajitexiao(xueji1, 86, 135, 55,7);
                        dajitexiao(xueji2, 178, 135, 55,7);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "shangtiaozhuijia_nan2");
                    life -= 20;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali2)
            {
                z = 0f;
                int sujizhongji = UnityEngine.Random.Range(0, 3);
                mintime2 = 0.1f;

                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0, 0, UnityEngine.Random.Range(0, 350), 1.5f);
                }
                else
                {
                    y = 0f;
                    if (sujizhongji == 0)
                    {
                        Houzihit1();
                    }
                    else if (sujizhongji == 1)
                    {
                        Houzihit2();
                    }
                    else if (sujizhongji == 2)
                    {
                        Houzihit3();
                    }

                    dajitexiao(texiao1, 0, 0, UnityEngine.Random.Range(0, 350), 1.5f);
                    
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 75, -5,1.5f);
                        dajitexiao(xueji2, 0, 85, 0,1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);

                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.8f, 6);
                    if (nan1.GetComponent<Animation>()["dimianhuali2"].time > 1.65f)
                    {
                        Time.timeScale = 0.5f;
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "huali_nan2");
                    life -= 20;
                }
                GetComponent<CharacterController>().radius = 0.00011f;
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali1)
            {
                z = -0.1f;

                mintime2 = 0.1f;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0, 0, UnityEngine.Random.Range(0, 350), 1.5f);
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
                    dajitexiao(texiao1, 0, 0,UnityEngine.Random.Range(0, 350), 1.5f);
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 4)
                    {
                        dajitexiao(xueji1,86, 135, 55,1.5f);
                        dajitexiao(xueji2,178, 135, 55,1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);

                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.5f, 1);
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "putonggongjibianzhao_nan2");
                    life -= 20;
                }
            }

            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou1_2)
            {
                y = 0;
                z = 3.5f;
                mintime2 = 0.1f;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0, 0,-55,1.5f);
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

                    dajitexiao(texiao1, 0, 0,-55,1.5f);
                    
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);

                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4);
                    life -= 20;
                }
            }


            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou2)
            {
                y = 0;
                z = 2;
                mintime2 = 0.8f;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit3();
                    
                }
                dajitexiao(texiao1, 0, 0,-55,1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55,1.5f);
                        dajitexiao(xueji2,178, 135, 55,1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);

                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.0f, 4);
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "qishou_nan2");
                    life -= 20;
                }
            }




            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji)
            {
                mintime2 = 0.3f;
                y = 1;
                z = 0.5f;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit3();
                    
                }
                dajitexiao(texiao1, 0, 0,-95, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6);
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nan2 += 1.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(2, "shangtiao_nan2");
                    life -= 20;
                }
            }
           else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time < 2)
            {
                    mintime2 = 0.3f;
                    y = 1;
                    z = 0.5f;
                    if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                    {
                    }
                    else
                    {
                        Houzihit3();
                        
                    }
                    dajitexiao(texiao2, 0, 0, -95, 1.5f);
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = 2;
                        lianjicc.lianji += 1;
                        lianjicc.lianjidjs = 1;
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 3)
                        {
                            xueji3.GetComponent<xueji1>().chuxue(gameObject);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6);
                        Time.timeScale = 0.8f;
                        zhuangtai.nuqi_nan2 += 1.5f;
                        wupin.GetComponent<lianjicc>().addpingjia_nan2(2, "shangtiao_nan2");
                    }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji3)
            {
                mintime2 = 0.6f;
                z = 8;
                y = 0;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit3();
                }
                dajitexiao(texiao1, 0, 0, 5, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1.5f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4.0f, 9);
                    Time.timeScale = 0.8f;
                    if (zhuangtai.rumo > 0.1f)
                    {
                        life -= 40;
                    }
                    else
                    {
                        life -= 70;
                    }
                    zhuangtai.nuqi_nan2 += 10.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(4, "zhongji_nan2");
                    life -= 20;
                }
            }




            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongshangtiao)
            {
                y = 1.5f;
                z = 3.5f;
                mintime2 = 0.3f;
                Houzihitfukong();
                dajitexiao(texiao1, 0, 0, 88, 5.5f);

                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 86, 135, 55, 5.5f);
                    dajitexiao(xueji2, 178, 135, 55, 5.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);


                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack1)
            {
                mintime2 = 0.3f;
                z = 1.0f;
                y = 0.5f;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0, 0, -5, 1.5f);
                }
                else
                {

                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Houzihit1();
                    }
                        dajitexiao(texiao1, 0, 0, -5, 1.5f);
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);

                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "putonggongjikong_nan2");
                    life -= 20;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack2)
            {
                mintime2 = 0.3f;
                z = 0.5f;
                y = 0.5f;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0, 0, -20, 1.5f);
                }
                else
                {

                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Houzihit2();
                    }
                        dajitexiao(texiao1, 0, 0, -20, 1.5f);
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 85, -5, 1.5f);
                        dajitexiao(xueji2, 0, 95, 0, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "putonggongjikong_nan2");
                    life -= 20;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack3)
            {
                mintime2 = 0.3f;
                z = 0.5f;
                y = 0.1f;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0, 0, -20, 1.5f);
                }
                else
                {

                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        Houzihit3();
                    }
                        dajitexiao(texiao1, 0, 0, -20, 1.5f);
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 85, -5, 1.5f);
                        dajitexiao(xueji2, 0, 95, 0, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "putonggongjikong_nan2");
                    life -= 20;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali2)
            {
                z = 3.0f;
                y = 0.5f;
                int sujizhongji = UnityEngine.Random.Range(0, 3);
                mintime2 = 0.1f;
                if (nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time > 1.65f && nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time < 1.85f)
                {
                    y = 0.8f;
                    z = 0f;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
                    Time.timeScale = 0.3f;
                    Houzihitfukong();

                }
                else
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.jumpluodi)
                        {
                            if (sujizhongji == 0)
                            {
                                Houzihit2();
                            }
                            else if (sujizhongji == 1)
                            {
                                Houzihit1();
                            }
                            else if (sujizhongji == 2)
                            {
                                Houzihit2();
                            }
                        }
                        else
                        {
                            z = 3;
                            if (sujizhongji == 0)
                            {
                                Houzihit1();
                            }
                            else if (sujizhongji == 1)
                            {
                                Houzihit2();
                            }
                            else if (sujizhongji == 2)
                            {
                                Houzihit3();
                            }
                        }
                    }
                    else
                    {
                        if (sujizhongji == 0)
                        {
                            Houzihit2();
                        }
                        else if (sujizhongji == 1)
                        {
                            Houzihit1();
                        }
                        else if (sujizhongji == 2)
                        {
                            Houzihit2();
                        }

                    }
                    
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(texiao1, 0, 0, 5, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 75, -5, 1.5f);
                        dajitexiao(xueji2, 0, 85, 0, 1.5f);
                    }
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1)
            {
                z = 0.0f;
                y = 0.0f;
                int sujizhongji = UnityEngine.Random.Range(0, 3);
                int huoxing = UnityEngine.Random.Range(0, 350);
                if (nan2.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && nan2.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
                {
                    mintime2 = 0.3f;
                    y = -8;
                    z = 3;
                    if (nan2.GetComponent<caozuo_nan2>().enabled)
                    {
                        lianjicc.lianji += 1;
                        lianjicc.lianjidjs = 1;
                        Houzihit1();
                        dajitexiao(texiao1, 0, 0, -5, 1.5f);
                        dajitexiao(xueji1, 0, 195, -5,1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        
                    }

                }
                else
                {
                    mintime2 = 0.1f;
                    y = 2.0f;
                    z = 0;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3);
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.jumpluodi)
                        {
                            if (sujizhongji == 0)
                            {
                                Houzihit2();
                            }
                            else if (sujizhongji == 1)
                            {
                                Houzihit1();
                            }
                            else if (sujizhongji == 2)
                            {
                                Houzihit2();
                            }
                        }
                        else
                        {
                            z = 0;
                            if (sujizhongji == 0)
                            {
                                Houzihit1();
                            }
                            else if (sujizhongji == 1)
                            {
                                Houzihit2();
                            }
                            else if (sujizhongji == 2)
                            {
                                Houzihit3();
                            }
                        }
                    }
                    else
                    {
                        if (sujizhongji == 0)
                        {
                            Houzihit2();
                        }
                        else if (sujizhongji == 1)
                        {
                            Houzihit1();
                        }
                        else if (sujizhongji == 2)
                        {
                            Houzihit2();
                        }
                    }
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(texiao1, 0, 0, huoxing, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, huoxing, -5, 1.5f);
                        dajitexiao(xueji2, 0, huoxing, 0, 1.5f);
                    }
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1_2)
            {
                y = 0.3f;
                z = 0;
                mintime2 = 0.3f;
                lianjicc.lianji += 1;
                lianjicc.lianjidjs = 1;
                Houzihitfukong();
                Time.timeScale = 0.4f;
                dajitexiao(texiao1, 0, 0, -5, 1.5f);
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);

            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongqishou_1)
            {
                y = 2;
                z = 3.5f;
                mintime2 = 0.1f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4);
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit2();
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
                    }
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
                }
                lianjicc.lianji += 1;
                lianjicc.lianjidjs = 1;
                dajitexiao(texiao1, 0, 0,-55, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    dajitexiao(xueji1, 86, 135, 55, 1.5f);
                    dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);

                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2)
            {
                tmpd2 = false;
                tm2 = 0;
                PersonAttack.dazhong = true;
                mintime2 = 0.3f;
                y = -3;
                dajitexiao(texiao2, 0, 0, -55, 0);
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit3();
                   
                }
                lianjicc.lianji += 1;
                lianjicc.lianjidjs = 1;
                life -= 30;
                life -= 20;


                wupin.GetComponent<lianjicc>().addpingjia_nan2(4, "xiapi_nan2");

            }
            else if (nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
            {
                tmpd2 = false;
                tm2 = 0;
                PersonAttack.dazhong = true;
                mintime2 = 0.3f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -1;
                y = -3;
                dajitexiao(texiao2, 0, 0, -55, 0);
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit3();
                 
                }
                lianjicc.lianji += 1;
                lianjicc.lianjidjs = 1;
                life -= 30;
                life -= 20;
                zhuangtai.nuqi_nan2 += 8.5f;

                wupin.GetComponent<lianjicc>().addpingjia_nan2(4, "xiapi_nan2");

            }

            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
            {
                zhuangtai.nuqi_nan2 -= 1.5f;
                mintime2 = 0.2f;
                z = 5.5f;
                if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.jumpluodi)
                {
                    Houzihit2();  
                }
                else
                {
                    z = 2.5f;
                    Houzihit1();
                }
                    dajitexiao(texiao1, 0, 0,-5,1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 195, -5,1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);

                    }
                    life -= 10;
                    life -= 20;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
            {
                zhuangtai.nuqi_nan2 -= 1.5f;
                mintime2 = 0.2f;
                y = -1;
                z = 2.5f;
                Houzihit3();
                dajitexiao(texiao1, 0, 0, -55,1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 195, -5,1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);

                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7);
                    life -= 15;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f, "dazhao_nan2");
                    life -= 20;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
            {
                zhuangtai.nuqi_nan2 -= 1.5f;
                mintime2 = 0.4f;
                z = 6;
                y = 0;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    Houzihit3();
                    
                }
                dajitexiao(texiao1, 0, 0,-55, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                    {
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -2;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4.0f, 9);
                       }
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);

                    }
                    if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                    {
                        Time.timeScale = 0.3f;
                    }
                    life -= 30;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "dazhao_nan2");
                    life -= 20;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
            {
                mintime2 = 0.1f;
                z = 0.0f;
                y = -3;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3);
                Houzihit2();
                lianjicc.lianji += 1;
                lianjicc.lianjidjs = 1;
                dajitexiao(texiao1, 0, 0, -55,1.5f);
                Time.timeScale = 0.3f;
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    dajitexiao(xueji1, 86, 135, 55,1.5f);
                    dajitexiao(xueji2, 178, 135, 55,1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);

                }
            }

            // A separate if after the chain, so it runs in addition to any earlier match. z is the
            // negated distance to nan2, which turns hit3's push around and scales it with range.
            // At 6 units, z is -6 and movez is +0.12 per 0.02 s step during the first 0.35 s.
            if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi)
            {
                mintime2 = 0.1f;
                y = -1;
                z = -Vector3.Distance(nan2.transform.position, gameObject.transform.position) * 1;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(texiao1, 0, 0,-5, 1.5f);
                }
                else
                {
                    Houzihit3();
                    dajitexiao(texiao1, 0, 0,-5, 1.5f);
                    
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1.5f;

                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0 , 195, -5,1.5f);
                        dajitexiao(xueji2, 0 ,185, 0, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "gouzi_nan2");
                    life -= 20;
                }
            }
        }



        ///////女1攻击////////////////
        if (other.gameObject.name == "qigong(Clone)" && tmpd3 || other.gameObject.name == "qigong_dazhao(Clone)" && tmpd3)
        {
            zhuangtai.nuqi_nv1 += 1;
            // The dazhao variant is destroyed on every contact. A plain qigong is destroyed only
            // when caozuo_nv1 is disabled and this character is neither attacking nor stunned.
            if (other.gameObject.name == "qigong_dazhao(Clone)")
            { Destroy(other.gameObject); }
            tmpd3 = false;
            tm3 = 0;
            mintime3 = 0.3f;
            y = 0.0f;
            z = 0.3f;
            // While this character is attacking or stunned, damage still applies with caozuo_nv1
            // enabled, but there is no combo, shake or reaction.
            if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)       
            {
                dajitexiao(texiao2, 0, 0, -20, 1.5f);
                if (nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    life -= 8;
                    if (zhuangtai.pingjia == 3)
                    { life -= 1; }
                    else if (zhuangtai.pingjia == 4)
                    { life -= 2; }
                    else if (zhuangtai.pingjia == 5)
                    { life -= 4; }
                    else if (zhuangtai.pingjia == 6)
                    { life -= 7; }
                    else if (zhuangtai.pingjia == 7)
                    { life -= 10; }
                    life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    { life -= zhuangtai.buff_gongjiadd * 0.4f; }
                }


            }
            else
            {
                if (nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;               
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.0f, 2.5f);
                    dajitexiao(texiao2, 0, 0, -55, 1);
                    if (UnityEngine.Random.Range(0, 10) > 6)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1);
                        dajitexiao(xueji2, 178, 135, 55, 1);
                    }
                    life -= 8;
                    if (zhuangtai.pingjia == 3)
                    { life -= 1; }
                    else if (zhuangtai.pingjia == 4)
                    { life -= 2; }
                    else if (zhuangtai.pingjia == 5)
                    { life -= 4; }
                    else if (zhuangtai.pingjia == 6)
                    { life -= 7; }
                    else if (zhuangtai.pingjia == 7)
                    { life -= 10; }
                    life -= zhuangtai.gongjiadd_nv1 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    { life -= zhuangtai.buff_gongjiadd * 0.4f; }
                    Time.timeScale = 0.9f;
                    wupin.GetComponent<lianjicc>().addpingjia_nv1(1, "qigong_nv1");
                }
                else
                {
                    Destroy(other.gameObject);
                    dajitexiao(texiao2, 0, 0, -55, 1);
                    life -= 0.5f;
                }
                if (nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    if (UnityEngine.Random.Range(0, 10) > 5)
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
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0;
            z = 0.3f;
            if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
            {
                dajitexiao(huotexiao, 0, 0, -20, 1.5f);
                if (nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    life -= 10;
                    if (zhuangtai.pingjia == 3)
                    { life -= 2.5f; }
                    else if (zhuangtai.pingjia == 4)
                    { life -= 5; }
                    else if (zhuangtai.pingjia == 5)
                    { life -= 10; }
                    else if (zhuangtai.pingjia == 6)
                    { life -= 17.5f; }
                    else if (zhuangtai.pingjia == 7)
                    { life -= 25; }
                    life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    { life -= zhuangtai.buff_gongjiadd; }
                }
            }
            else
            {
                if (nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(huotexiao,0, 0,-55,1);
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1);
                        dajitexiao(xueji2, 178, 135, 55, 1);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    life -= 10;
                    if (zhuangtai.pingjia == 3)
                    { life -= 2.5f; }
                    else if (zhuangtai.pingjia == 4)
                    { life -= 5; }
                    else if (zhuangtai.pingjia == 5)
                    { life -= 10; }
                    else if (zhuangtai.pingjia == 6)
                    { life -= 17.5f; }
                    else if (zhuangtai.pingjia == 7)
                    { life -= 25; }
                    life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    { life -= zhuangtai.buff_gongjiadd; }

                    gameObject.GetComponent<XuanniAnimation>().bingdongpd = 0;
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nv1 += 1;
                    wupin.GetComponent<lianjicc>().addpingjia_nv1(1, "qishou1_nv1");
                }
                else
                {
                    dajitexiao(huotexiao, 0, 0,-55,1);
                    life -= 0.5f;
                }
                y = 0;
                z = 5.3f;
                Houzihit3();

            }

        }
        else if (other.gameObject.name == "qishou2" && tmpd3)
        {
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            // The gap depends on whether nv1 is playing bingwu: 0.5 s during it, 0.15 s otherwise.
            if(nv1.GetComponent<Animation>().IsPlaying("bingwu"))
            {
                mintime3 = 0.5f;
            }else
            {
                mintime3 = 0.15f;
            }
           
            y = 0;
            z = 0.3f;
            if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
            {
                dajitexiao(bingtexiao, 0, 0, -20, 1.5f);
                if (nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    life -= 10;
                    if (zhuangtai.pingjia == 3)
                    { life -= 2.5f; }
                    else if (zhuangtai.pingjia == 4)
                    { life -= 5; }
                    else if (zhuangtai.pingjia == 5)
                    { life -= 10; }
                    else if (zhuangtai.pingjia == 6)
                    { life -= 17.5f; }
                    else if (zhuangtai.pingjia == 7)
                    { life -= 25; }
                    life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    { life -= zhuangtai.buff_gongjiadd; }
                }
            }
            else
            {
                if (nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(bingtexiao,0, 0,-55,1);
                    life -= 10;
                    if (zhuangtai.pingjia == 3)
                    { life -= 2.5f; }
                    else if (zhuangtai.pingjia == 4)
                    { life -= 5; }
                    else if (zhuangtai.pingjia == 5)
                    { life -= 10; }
                    else if (zhuangtai.pingjia == 6)
                    { life -= 17.5f; }
                    else if (zhuangtai.pingjia == 7)
                    { life -= 25; }
                    life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    { life -= zhuangtai.buff_gongjiadd; }
                    gameObject.GetComponent<XuanniAnimation>().huoshaopd = 0;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["bingwu"].time * 10;
                    zhuangtai.nuqi_nv1 += 1;
                    wupin.GetComponent<lianjicc>().addpingjia_nv1(1, "qishou2_nv1");
                }
                else
                {
                    dajitexiao(bingtexiao, 0, 0,-55,1.0f);
                    life -= 0.5f;
                }
                // y -1 and z -0.05 give hit3 a slight downward move and a tiny push the other way.
                y = -1;
                z = -0.05f;
                Houzihit3();

            }

        }
        else if (other.gameObject.name == "bing1(Clone)" && tmpd3)
        {
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji += 1;
                lianjicc.lianjidjs = 1;
                dajitexiao(bingtexiao,0, 0,-55,1);
                life -= 20;
                if (zhuangtai.pingjia == 3)
                { life -= 2.5f; }
                else if (zhuangtai.pingjia == 4)
                { life -= 5; }
                else if (zhuangtai.pingjia == 5)
                { life -= 10; }
                else if (zhuangtai.pingjia == 6)
                { life -= 17.5f; }
                else if (zhuangtai.pingjia == 7)
                { life -= 25; }
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                { life -= zhuangtai.buff_gongjiadd; }
                Time.timeScale = 0.9f;
                gameObject.GetComponent<XuanniAnimation>().huoshaopd = 0;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2;
                zhuangtai.nuqi_nv1 += 2;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(2, "bing1_nv1");
            }
            else
            {
                dajitexiao(bingtexiao,0, 0,-55,1);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 1;
            z = 1.3f;
            if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
            {


            }
            else
            {
                Houzihit3();
                
            }


        }
        else if (other.gameObject.name == "bing2(Clone)" && tmpd3)
        {
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.6f;
            y = 0;
            z = 1.3f;
            if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
            {
                dajitexiao(bingtexiao, 0, 0, -20, 1.5f);
                if (nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    life -= 30;
                    if (zhuangtai.pingjia == 3)
                    { life -= 2.5f; }
                    else if (zhuangtai.pingjia == 4)
                    { life -= 5; }
                    else if (zhuangtai.pingjia == 5)
                    { life -= 10; }
                    else if (zhuangtai.pingjia == 6)
                    { life -= 17.5f; }
                    else if (zhuangtai.pingjia == 7)
                    { life -= 25; }
                    life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    { life -= zhuangtai.buff_gongjiadd; }
                }
            }
            else
            {
                if (nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(bingtexiao,0, 0,-55,1);
                    life -= 30;
                    if (zhuangtai.pingjia == 3)
                    { life -= 2.5f; }
                    else if (zhuangtai.pingjia == 4)
                    { life -= 5; }
                    else if (zhuangtai.pingjia == 5)
                    { life -= 10; }
                    else if (zhuangtai.pingjia == 6)
                    { life -= 17.5f; }
                    else if (zhuangtai.pingjia == 7)
                    { life -= 25; }
                    life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    { life -= zhuangtai.buff_gongjiadd; }
                    Time.timeScale = 0.9f;
                    gameObject.GetComponent<XuanniAnimation>().huoshaopd = 0;
                    zhuangtai.nuqi_nv1 += 0.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "bing2_nv1");
                }
                else
                {
                    dajitexiao(bingtexiao, 0, 0,-55,1);
                    life -= 0.5f;
                }
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    Houzihit1();
                }
                else
                {
                    Houzihit2();
                }
            }

        }
        else if (other.gameObject.name == "bing3(Clone)" && tmpd3)
        {
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji += 1;
                lianjicc.lianjidjs = 1;
                dajitexiao(bingtexiao,0, 0,-55,1);
                life -= 100;
                if (zhuangtai.pingjia == 3)
                { life -= 2.5f; }
                else if (zhuangtai.pingjia == 4)
                { life -= 5; }
                else if (zhuangtai.pingjia == 5)
                { life -= 10; }
                else if (zhuangtai.pingjia == 6)
                { life -= 17.5f; }
                else if (zhuangtai.pingjia == 7)
                { life -= 25; }
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                { life -= zhuangtai.buff_gongjiadd; }
                Time.timeScale = 0.8f;
                gameObject.GetComponent<XuanniAnimation>().huoshaopd = 0;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 8);
                zhuangtai.nuqi_nv1 += 5;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(4, "bing3_nv1");
            }
            else
            {
                dajitexiao(bingtexiao, 0, 0,-55,1);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.3f;
            y = 0;
            z = 8;
            if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
            {
            }
            else
            {
                Houzihit3();
               
            }


        }


        else if (other.gameObject.name == "huo1(Clone)" && tmpd3)
        {
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji += 1;
                lianjicc.lianjidjs = 1;
                dajitexiao(huotexiao, 0, 0,-55,1);
                life -= 20;
                if (zhuangtai.pingjia == 3)
                { life -= 2.5f; }
                else if (zhuangtai.pingjia == 4)
                { life -= 5; }
                else if (zhuangtai.pingjia == 5)
                { life -= 10; }
                else if (zhuangtai.pingjia == 6)
                { life -= 17.5f; }
                else if (zhuangtai.pingjia == 7)
                { life -= 25; }
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                { life -= zhuangtai.buff_gongjiadd; }
                Time.timeScale = 0.9f;
                gameObject.GetComponent<XuanniAnimation>().bingdongpd = 0;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -2;
                zhuangtai.nuqi_nv1 += 1;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(2, "huo1_nv1");
            }
            else
            {
                dajitexiao(huotexiao, 0, 0,-55,1);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0;
            z = 0.3f;
            if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
            {


            }
            else
            {
                if (UnityEngine.Random.Range(0, 10) > 5)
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
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0;
            z = 0.3f;
            if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
            {
                dajitexiao(huotexiao, 0, 0, -20, 1.5f);
                life -= 60;
                if (zhuangtai.pingjia == 3)
                { life -= 2.5f; }
                else if (zhuangtai.pingjia == 4)
                { life -= 5; }
                else if (zhuangtai.pingjia == 5)
                { life -= 10; }
                else if (zhuangtai.pingjia == 6)
                { life -= 17.5f; }
                else if (zhuangtai.pingjia == 7)
                { life -= 25; }
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                { life -= zhuangtai.buff_gongjiadd; }
            }
            else
            {
                if (nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(huotexiao,0, 0,-55,1);                  
                    life -= 60;
                    if (zhuangtai.pingjia == 3)
                    { life -= 2.5f; }
                    else if (zhuangtai.pingjia == 4)
                    { life -= 5; }
                    else if (zhuangtai.pingjia == 5)
                    { life -= 10; }
                    else if (zhuangtai.pingjia == 6)
                    { life -= 17.5f; }
                    else if (zhuangtai.pingjia == 7)
                    { life -= 25; }
                    life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    { life -= zhuangtai.buff_gongjiadd; }
                    gameObject.GetComponent<XuanniAnimation>().bingdongpd = 0;
                    zhuangtai.nuqi_nv1 += 1;
                    wupin.GetComponent<lianjicc>().addpingjia_nv1(1, "huo2_nv1");
                }
                else
                {
                    dajitexiao(huotexiao, 0, 0, -55, 1);
                    life -= 0.5f;
                }
                z = 5;
                y = 0;
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    Houzihit3();
                }
                else
                {
                    Houzihit2();
                }
            }



        }
        else if (other.gameObject.name == "huo3" && tmpd3)
        {
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.3f;
            y =0 ;
            z = 0.3f;
            if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
            {
                dajitexiao(huotexiao, 0, 0, -20, 1.5f);
                life -= 20;
                if (zhuangtai.pingjia == 3)
                { life -= 2.5f; }
                else if (zhuangtai.pingjia == 4)
                { life -= 5; }
                else if (zhuangtai.pingjia == 5)
                { life -= 10; }
                else if (zhuangtai.pingjia == 6)
                { life -= 17.5f; }
                else if (zhuangtai.pingjia == 7)
                { life -= 25; }
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                { life -= zhuangtai.buff_gongjiadd; }
            }
            else
            {
                if (nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(huotexiao, 0, 0,-55,1);                  
                    life -= 20;
                    if (zhuangtai.pingjia == 3)
                    { life -= 2.5f; }
                    else if (zhuangtai.pingjia == 4)
                    { life -= 5; }
                    else if (zhuangtai.pingjia == 5)
                    { life -= 10; }
                    else if (zhuangtai.pingjia == 6)
                    { life -= 17.5f; }
                    else if (zhuangtai.pingjia == 7)
                    { life -= 25; }
                    life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                    { life -= zhuangtai.buff_gongjiadd; }
                    gameObject.GetComponent<XuanniAnimation>().bingdongpd = 0;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.0f, 5);
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    Time.timeScale = 0.7f;
                    zhuangtai.nuqi_nv1 += 0.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f, "huo3_nv1");
                }
                else
                {
                    dajitexiao(huotexiao, 0, 0, -55, 1);
                    life -= 0.5f;
                }
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    Houzihit3();
                }
                else
                {
                    Houzihit2();
                }
            }


        }
        else if (other.gameObject.name == "dazhao1(Clone)" && tmpd3 && gameObject.GetComponent<XuanniCaozuo>().target.name == "welnetro")
        {
            zhuangtai.nuqi_nv1 = 0;
            if (nv1.GetComponent<caozuo_nv1>().enabled)
            {
                lianjicc.lianji += 1;
                lianjicc.lianjidjs = 1;
                dajitexiao(bingtexiao, 0, 0,-55,1);            
                life -= 30;
                if (zhuangtai.pingjia == 3)
                { life -= 2.5f; }
                else if (zhuangtai.pingjia == 4)
                { life -= 5; }
                else if (zhuangtai.pingjia == 5)
                { life -= 10; }
                else if (zhuangtai.pingjia == 6)
                { life -= 17.5f; }
                else if (zhuangtai.pingjia == 7)
                { life -= 25; }
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                { life -= zhuangtai.buff_gongjiadd; }
                Time.timeScale = 0.9f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.0f, nv1.GetComponent<Animation>()["binghuodazhao"].time + 1);
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["binghuodazhao"].time - 1.5f;

                wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "dazhao_nv1");
            }
            else
            {
                dajitexiao(bingtexiao, 0, 0,-55,1);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y =0 ;
            z = -1;
            if (UnityEngine.Random.Range(0, 10) > 5)
            {
                Houzihit1();
            }
            else
            {
                Houzihit2();
            }
        }
        ////女2/////////////////////////////
        if (other.gameObject.name == "jian(Clone)" && tmpd4)
        {
            zhuangtai.nuqi_nv2+=1;
            Destroy(other.gameObject);
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.05f;
            y = 0;
            z = 0.3f;
            if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
            {
                dajitexiao(gongtexiao, 0, 0, -20, 1.5f);
                if (nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    life -= 4;

                    if (zhuangtai.pingjia == 3)
                    { life -= 1; }
                    else if (zhuangtai.pingjia == 4)
                    { life -= 2; }
                    else if (zhuangtai.pingjia == 5)
                    { life -= 4; }
                    else if (zhuangtai.pingjia == 6)
                    { life -= 7; }
                    else if (zhuangtai.pingjia == 7)
                    { life -= 10; }
                    life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    { life -= zhuangtai.buff_gongjiadd * 0.4f; }
                }
            }
            else
            {
                if (nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 2);
                    dajitexiao(gongtexiao,0, 0,-55,1);
                    if (UnityEngine.Random.Range(0, 10) > 6)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1);
                        dajitexiao(xueji2, 178, 135, 55, 1);
                    }
                    life -= 4;

                    if (zhuangtai.pingjia == 3)
                    { life -= 1; }
                    else if (zhuangtai.pingjia == 4)
                    { life -= 2; }
                    else if (zhuangtai.pingjia == 5)
                    { life -= 4; }
                    else if (zhuangtai.pingjia == 6)
                    { life -= 7; }
                    else if (zhuangtai.pingjia == 7)
                    { life -= 10; }
                    life -= zhuangtai.gongjiadd_nv2 * 0.2f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    { life -= zhuangtai.buff_gongjiadd * 0.4f; }
                    // Shows the next arrow in jian and restarts its jianxiaoshi timer. jiannum
                    // goes 0, 1, ..., 11 and then back to 0.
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
                    wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");

                }
                else
                {
                    dajitexiao(gongtexiao, 0, 0,-55,1);
                    life -= 0.5f;
                }
                if (nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    if (UnityEngine.Random.Range(0, 10) > 5)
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

        else if (other.gameObject.name == "shengsuocc" && tmpd4 && gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
        {
            if (Vector3.Distance(nv2.transform.position, gameObject.transform.position) < 22)
            {
                PersonAttack_nv2.shengzistop = true;
                Destroy(other.gameObject);
                tmpd4 = false;
                tm4 = 0;
                PersonAttack_nv2.dazhong = true;
                mintime4 = 0.05f;
                y = 0;
                z = 0.3f;
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(gongtexiao, 0, 0, -20, 1.5f);
                    life -= 4;
                    if (zhuangtai.pingjia == 3)
                    { life -= 2.5f; }
                    else if (zhuangtai.pingjia == 4)
                    { life -= 5; }
                    else if (zhuangtai.pingjia == 5)
                    { life -= 10; }
                    else if (zhuangtai.pingjia == 6)
                    { life -= 17.5f; }
                    else if (zhuangtai.pingjia == 7)
                    { life -= 25; }
                    life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    { life -= zhuangtai.buff_gongjiadd; }
                }
                else
                {
                    if (nv2.GetComponent<caozuo_nv2>().enabled)
                    {
                        lianjicc.lianji += 1;
                        lianjicc.lianjidjs = 1;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4);
                        dajitexiao(gongtexiao,0, 0, -55,1);
                        if (UnityEngine.Random.Range(0, 10) > 6)
                        {
                            dajitexiao(xueji1, 86, 135, 55, 1);
                            dajitexiao(xueji2, 178, 135, 55, 1);
                        }
                        life -= 4;
                        if (zhuangtai.pingjia == 3)
                        { life -= 2.5f; }
                        else if (zhuangtai.pingjia == 4)
                        { life -= 5; }
                        else if (zhuangtai.pingjia == 5)
                        { life -= 10; }
                        else if (zhuangtai.pingjia == 6)
                        { life -= 17.5f; }
                        else if (zhuangtai.pingjia == 7)
                        { life -= 25; }
                        life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                        if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        { life -= zhuangtai.buff_gongjiadd; }
                        zhuangtai.nuqi_nv2 += 3;
                        wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");

                    }
                    else
                    {
                        dajitexiao(gongtexiao,0, 0, -55,1);
                        life -= 0.5f;
                    }
                    // The outer test holds for every value Range(0, 10) returns, so the inner coin
                    // flip alone picks hit1 (6 to 9) or hit2 (0 to 5).
                    if (UnityEngine.Random.Range(0, 10) >= 0)
                    {
                        if (UnityEngine.Random.Range(0, 10) > 5)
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
        }
        else if (other.gameObject.name == "jian_huali1(Clone)" && tmpd4 || other.gameObject.name == "jian_konghuali1(Clone)" && tmpd4)
        {
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.1f;
            y = 0;
            z = 1f;
            if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
            {
                dajitexiao(gongtexiao, 0, 0, -20, 1.5f);
                life -= 10;
                if (zhuangtai.pingjia == 3)
                { life -= 2.5f; }
                else if (zhuangtai.pingjia == 4)
                { life -= 5; }
                else if (zhuangtai.pingjia == 5)
                { life -= 10; }
                else if (zhuangtai.pingjia == 6)
                { life -= 17.5f; }
                else if (zhuangtai.pingjia == 7)
                { life -= 25; }
                life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                { life -= zhuangtai.buff_gongjiadd; }
            }
            else
            {
                if (nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    lianjicc.lianji += 1;
                    lianjicc.lianjidjs = 1;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.0f, 2);
                    if (UnityEngine.Random.Range(0, 10) > 6)
                    {
                        dajitexiao(gongtexiao,0, 0,-55,1);
                        dajitexiao(xueji1, 86, 135, 55, 1);
                        dajitexiao(xueji2, 178, 135, 55, 1);
                    }
                    life -= 10;
                    if (zhuangtai.pingjia == 3)
                    { life -= 2.5f; }
                    else if (zhuangtai.pingjia == 4)
                    { life -= 5; }
                    else if (zhuangtai.pingjia == 5)
                    { life -= 10; }
                    else if (zhuangtai.pingjia == 6)
                    { life -= 17.5f; }
                    else if (zhuangtai.pingjia == 7)
                    { life -= 25; }
                    life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                    if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    { life -= zhuangtai.buff_gongjiadd; }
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
                    zhuangtai.nuqi_nv2 += 1;
                    wupin.GetComponent<lianjicc>().addpingjia_nv2(0.5f, "huali_nv2");

                }
                else
                {
                    if (UnityEngine.Random.Range(0, 10) > 6)
                    {
                        dajitexiao(gongtexiao, 0, 0,-55,1);
                    }
                    life -= 0.5f;
                }
                if (UnityEngine.Random.Range(0, 10) >= 0)
                {
                    if (UnityEngine.Random.Range(0, 10) > 5)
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



        else if (other.gameObject.name == "jian_zhongji(Clone)" && tmpd4 || other.gameObject.name == "jian_zhongji1(Clone)" && tmpd4)
        {
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji += 1;
                lianjicc.lianjidjs = 1;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2;
                dajitexiao(gongtexiao,0, 0,-55,1);
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    dajitexiao(xueji1, 86, 135, 55, 1);
                    dajitexiao(xueji2, 178, 135, 55, 1);
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                }
                life -= 35;
                if (zhuangtai.pingjia == 3)
                { life -= 2.5f; }
                else if (zhuangtai.pingjia == 4)
                { life -= 5; }
                else if (zhuangtai.pingjia == 5)
                { life -= 10; }
                else if (zhuangtai.pingjia == 6)
                { life -= 17.5f; }
                else if (zhuangtai.pingjia == 7)
                { life -= 25; }
                life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                { life -= zhuangtai.buff_gongjiadd; }
                if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                { BleedBehavior.BloodAmount += 0.5f; }
                BleedBehavior.minBloodAmount = 0;
                zhuangtai.nuqi_nv2 += 5;
                wupin.GetComponent<lianjicc>().addpingjia_nv2(3, "zhongji_nv2");
            }
            else
            {
                dajitexiao(gongtexiao, 0, 0,-55,1);
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.3f;
            y = 0;
            z = 6;
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                }
                else
                {
                    if (UnityEngine.Random.Range(0, 10) > 5)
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
        else if (other.gameObject.name == "jian_huali2(Clone)" && tmpd4)
        {
            Destroy(other.gameObject);
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.1f;

            jian_dingshen.SetActiveRecursively(true);
            
        }

        else if (other.gameObject.name == "jian_dingshen" && tmpd_nv2dingshen && life > 0)
        {
                tmpd_nv2dingshen = false;
                tm_nv2dingshen = 0;
                PersonAttack_nv2.dazhong = true;
                mintime_nv2dingshen = 0.15f;
                y = 0;
                z = 0;

                if (gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack || state == Hero_Hit.yunxuan)
                {
                    dajitexiao(gongtexiao, 0, 0, -20, 1.5f);
                    life -= 4;
                }
            else
            {
                    if (nv2.GetComponent<caozuo_nv2>().enabled)
                    {
                        lianjicc.lianji += 1;
                        lianjicc.lianjidjs = 1;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.0f, 1);
                        dajitexiao(gongtexiao,0, 0,UnityEngine.Random.Range(0, 360),1);
                        if (UnityEngine.Random.Range(0, 10) > 6)
                        {
                            dajitexiao(xueji1, 86, 135, 55, 1);
                            dajitexiao(xueji2, 178, 135, 55, 1);
                        }
                        life -= 4;
                        zhuangtai.nuqi_nv2 += 0.1f;
                        wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "suoming_nv2");

                    }
                    else
                    {
                        dajitexiao(gongtexiao, 0, 0,UnityEngine.Random.Range(0, 360),1);
                        life -= 0.1f;
                    }
                    if (UnityEngine.Random.Range(0, 10) > 5)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        Houzihit2();
                    }
                
            }
        }
        else if (other.gameObject.name == "dazhao1_qy(Clone)" && tmpd4 && gameObject.GetComponent<XuanniCaozuo>().target.name == "qy")
        {
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji += 1;
                lianjicc.lianjidjs = 1;

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.6f, 5);
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(gongtexiao, 0, 0, -55, 1);
                    dajitexiao(xueji1, 86, 135, 55, 1);
                    dajitexiao(xueji2, 178, 135, 55, 1);
                }
                life -= 10;
                if (zhuangtai.pingjia == 3)
                { life -= 2.5f; }
                else if (zhuangtai.pingjia == 4)
                { life -= 5; }
                else if (zhuangtai.pingjia == 5)
                { life -= 10; }
                else if (zhuangtai.pingjia == 6)
                { life -= 17.5f; }
                else if (zhuangtai.pingjia == 7)
                { life -= 25; }
                life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                { life -= zhuangtai.buff_gongjiadd; }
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
            else
            {
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(gongtexiao, 0, 0, -55, 1);
                }
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.2f;
            y = 0;
            z = 1f;
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    Houzihit1();
                }
                else
                {
                    Houzihit2();
                }
            }
        }
        else if (other.gameObject.name == "dazhao2(Clone)" && tmpd4)
        {
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji += 1;
                lianjicc.lianjidjs = 1;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2;

                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.0f, 7);
                if (UnityEngine.Random.Range(0, 10) > 3)
                {
                    dajitexiao(gongtexiao, 0, 0,-55,1);
                    dajitexiao(xueji1, 86, 135, 55, 1);
                    dajitexiao(xueji2, 178, 135, 55, 1);
                }
                life -= 160;
                if (zhuangtai.pingjia == 3)
                { life -= 2.5f; }
                else if (zhuangtai.pingjia == 4)
                { life -= 5; }
                else if (zhuangtai.pingjia == 5)
                { life -= 10; }
                else if (zhuangtai.pingjia == 6)
                { life -= 17.5f; }
                else if (zhuangtai.pingjia == 7)
                { life -= 25; }
                life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                { life -= zhuangtai.buff_gongjiadd; }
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
                wupin.GetComponent<lianjicc>().addpingjia_nv2(2, "dazhao_nv2");
            }
            else
            {
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(gongtexiao, 0, 0, -55, 1);
                }
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.5f;
            y = 0;
            z = 5;
            if (UnityEngine.Random.Range(0, 10) >= 0)
            {
                Houzihit3();
            }
        }
        else if (other.gameObject.name == "qishou1cc(Clone)" && tmpd3)
        {
            tmpd3 = false;
            tm3 = 0;
            mintime3 = 0.5f;
            y = 0;
            z = 0.3f;
            lianjicc.lianji += 1;
            lianjicc.lianjidjs = 1;
            dajitexiao(huotexiao, 0, 0,-55,1);
            if (UnityEngine.Random.Range(0, 10) > 5)
            {
                dajitexiao(xueji1, 86, 135, 55, 1);
                dajitexiao(xueji2, 178, 135, 55, 1);
                xueji3.GetComponent<xueji1>().chuxue(gameObject);
            }
            life -= 20;
            if (zhuangtai.pingjia == 3)
            { life -= 2.5f; }
            else if (zhuangtai.pingjia == 4)
            { life -= 5; }
            else if (zhuangtai.pingjia == 5)
            { life -= 10; }
            else if (zhuangtai.pingjia == 6)
            { life -= 17.5f; }
            else if (zhuangtai.pingjia == 7)
            { life -= 25; }
            life -= zhuangtai.gongjiadd_nv1 * 0.5f;
            if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
            { life -= zhuangtai.buff_gongjiadd; }
            Time.timeScale = 0.8f;
            y = 0;
            z = 5.3f;
            Houzihit3();
        }
        else if (other.gameObject.name == "Bip01 L Toe0Nub" && tmpd4 || other.gameObject.name == "Bip01 R Toe0Nub" && tmpd4)
        {
            if (nv2.GetComponent<caozuo_nv2>().enabled)
            {

                lianjicc.lianji += 1;
                lianjicc.lianjidjs = 1;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2;
                dajitexiao(texiao2, 0, 0,-55, 1);
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    dajitexiao(xueji1, 86, 135, 55, 1);
                    dajitexiao(xueji2, 178, 135, 55, 1);
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                }
                if (zhuangtai.pingjia == 3)
                { life -= 2.5f; }
                else if (zhuangtai.pingjia == 4)
                { life -= 5; }
                else if (zhuangtai.pingjia == 5)
                { life -= 10; }
                else if (zhuangtai.pingjia == 6)
                { life -= 17.5f; }
                else if (zhuangtai.pingjia == 7)
                { life -= 25; }
                life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                { life -= zhuangtai.buff_gongjiadd; }
                if (BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                { BleedBehavior.BloodAmount += 0.5f; }
                BleedBehavior.minBloodAmount = 0;

                wupin.GetComponent<lianjicc>().addpingjia_nv2(3, "zhongji_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            
                tmpd4 = false;
                tm4 = 0;
                PersonAttack_nv2.dazhong = true;

                 
                if (nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.2f)
                  {
                    mintime4 = 0.25f;
                    z = 0.2f;
                    y = 0.3f;
                    Houzihit3();
                    life -= 10;
                  }else
                {
                mintime4 = 0.1f;
                z = 1.0f;
                y = 1.22f;
                Houzihit3();
                life -= 20;
                }
          
        }
       
        // Death block. It is reached by any call that leaves life at or below zero, including the
        // call made from the FixedUpdate grab code.
        if (life <= 0)
        {
            gameObject.GetComponent<XuanniEffect>().dazhaopd = false;

            wupin.GetComponent<wupin>().open(gameObject.transform, 0.3f);

            // With zhuangtai.red set, the death effect spawns 0.5 above this character's position,
            // otherwise 1.5.
            if (zhuangtai.red)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    dajitexiao(siwang, 0, 195, -5, 0.5f);
                }
                else
                {
                    dajitexiao(siwangkong, 0, 195, -5, 0.5f);
                }
            }
            else
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    dajitexiao(siwang, 0, 195, -5, 1.5f);
                }
                else
                {
                    dajitexiao(siwangkong, 0, 195, -5, 1.5f);
                }
            }
            // XuanniCaozuo.target must be set here, since its gameObject is read.
            jingyuan.GetComponent<jinghua_open>().target = gameObject.GetComponent<XuanniCaozuo>().target.gameObject;
            jingyuan.GetComponent<jinghua_open>().open();

            // guai.chouhen is reset to 0.
            guai.chouhen = 0;
            // Destroy is carried out at the end of the frame; until then the object sits at this
            // far-off point.
            gameObject.transform.position = new Vector3(10000, -10000, 100000);
            // Slows time to 0.3 when the character in XuanniCaozuo.target is the one whose caozuo
            // component is enabled. Otherwise the time scale stays as the hit left it.
            if (gameObject.GetComponent<XuanniCaozuo>().target == nv2)
            {
                if (nv2.GetComponent<caozuo_nv2>().enabled)
                {
                    Time.timeScale = 0.3f;
                  
                }
            }
            else if (gameObject.GetComponent<XuanniCaozuo>().target == nan1)
            {
                if (nan1.GetComponent<caozuo_nan1>().enabled)
                {
                    Time.timeScale = 0.3f;
                    
                }
            }
            else if (gameObject.GetComponent<XuanniCaozuo>().target == nan2)
            {
                if (nan2.GetComponent<caozuo_nan2>().enabled)
                {
                    Time.timeScale = 0.3f;
                    
                }
            }
            else if (gameObject.GetComponent<XuanniCaozuo>().target == nv1)
            {
                if (nv1.GetComponent<caozuo_nv1>().enabled)
                {
                    Time.timeScale = 0.3f;
                }
            }
            
            Destroy(gameObject);


        }

    }
    /// <summary>
    /// Public tick that closes nv1's gate with a 0.05 s gap, deals 1 damage, counts a combo hit and
    /// zeroes z. It has no death check of its own; only OnTriggerEnter runs the death block.
    /// </summary>
    public void huoshao()
    {
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.05f;
            life -= 1;
            lianjicc.lianji += 1;
            lianjicc.lianjidjs = 1;
        z = 0;
    }

    /// <summary>
    /// 受击痛苦特效
    /// </summary>
    void dajitexiao(GameObject texiao, float x, float y, float z,float posy)
    {
        // Spawns texiao at this character's position raised by posy, rotated by this character's
        // Euler angles plus (x, y, z), then requests a hit sound. Inside this method, y and z are
        // the parameters and hide the knockback fields. With zhuangtai.red false, the five named
        // blood prefabs are skipped; with zhuangtai.shezhi below 3, three of them are. A skipped
        // effect plays no sound either.
        if (!zhuangtai.red)
        {
            if (texiao.name == "xueji" || texiao.name == "xuejiboss"||texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            {
                return;
            }
        }
        if (zhuangtai.shezhi < 3)
        {
            if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss")
            {
                return;
            }
        }
        // Example: with a yaw of 90, dajitexiao(xueji1, 86, 135, 55, 1.5f) spawns at Euler angles
        // (86, 225, 55), 1.5 above this character's origin.
        Vector3 jiaodu = transform.rotation.eulerAngles;
        jiaodu += new Vector3(x, y, z);
        cc.eulerAngles =  jiaodu;
        Instantiate(texiao.gameObject, (transform.position + new Vector3(0, posy, 0)), cc);
        // fangyutexiao gets the fangyu_muisc sound; every other spawned effect gets the
        // shouji_muisc one.
        if (texiao.name == "fangyutexiao")
        {
            shoujiyinxiao.GetComponent<fangyu_muisc>().shoujiyinxiao();
        }else
        {
            shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
        }
    }

    
}
