/*
 * Works out how one enemy reacts when a hero's weapon, projectile or skill object touches it.
 * OnTriggerEnter matches the touching object by name, takes life away, spawns effects and picks a
 * reaction by setting z and y and then calling a Houzihit method. FixedUpdate calls AttackUpdate,
 * which runs the matching hit method on every step; that method plays the clip, writes movey and
 * movez on NanyurenAnimation and hands back to idle or jumpdaiji near the clip's end. Per-hero
 * cooldown trios limit how often hits register. Update and FixedUpdate also handle the health-bar
 * toggle and nv2's grab moves, and the tail of OnTriggerEnter kills the enemy.
 */
using UnityEngine;
using DG.Tweening;

/// <summary>
/// Expects these components on the same object: NanyurenAnimation, NanyurenCaozuo, NanyurenAttack,
/// CharacterController, Animation, CursorHit and xuetiao_nanyuren. The methods below fetch them
/// with GetComponent on every use and never check for null. The Animation component must also hold
/// the clips beiji01, beiji02, beiji03, beiji06, beiji07, beiji10, beiji_tiao, beijidaiji,
/// beijiluodi and gongji01, because they are indexed by name and a missing state returns null.
/// </summary>
public class NanyurenHit : MonoBehaviour {

    public static float life_h1 = 10000;
    public static float life_h2 = 10000;
    public static float life_h3 = 10000;
    /// <summary>
    /// Optional object switched on just before this enemy is destroyed on death. If it is left
    /// unassigned, nothing is activated and death proceeds as usual.
    /// </summary>
    public GameObject shuaguai;
    /// <summary>
    /// Point that nv2 is lerped toward during her dmshangtiao1, dmshangtiao2 and zhongjie moves
    /// against this enemy (see FixedUpdate). It must be assigned whenever nv2 can take this enemy
    /// as target_guai, or those branches throw.
    /// </summary>
    public Transform nv2zhua_target;
    /// <summary>
    /// Selects which hit method AttackUpdate runs. hit0 has no case there, so it means no reaction
    /// is playing. hit1, hit2, hit3, hit10 and hitdazhao finish in idle, and hit6 and hit7 finish
    /// in jumpdaiji. hitfukong also finishes in jumpdaiji but leaves this value unchanged, and
    /// hitxiapi turns into hitfukong once the enemy is grounded.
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
    }
    /// <summary>
    /// Current reaction. The Houzihit methods write it, and most hit methods reset it to hit0 at
    /// their clip's end. Houzihit3, 6, 7, 10, fukong and xiapi compare against it first, so a
    /// repeated reaction of the same kind rewinds its clip.
    /// </summary>
    public Hero_Hit state;

    /// <summary>
    /// Horizontal knock-back scale that the hit methods read on every step. It is set just before
    /// each Houzihit call, and a negative value reverses the sign of movez. Example in hit1 at a
    /// 0.02 s step with z = 1.5: movez = -0.02 × 1.5 × 1.2 × 3 = -0.108.
    /// </summary>
    private float z;
    /// <summary>
    /// Vertical scale. In hitfukong a larger y throws the enemy higher. In hit6 and hit7, movey is
    /// -deltaTime × y × 3 for the first 0.1 s, so there a positive y presses the enemy down and a
    /// negative y lifts it.
    /// </summary>
    float y = 1;
    /// <summary>
    /// Looked up in Start by the object name gongjimubiao. GameObject.Find returns null when no
    /// active object has that name, and reading .transform on null then throws in Start.
    /// </summary>
    private Transform target_ren;
    /// <summary>
    /// Object carrying MouseLookcc; Update reads its person field to learn which of the four heroes
    /// is currently followed.
    /// </summary>
    public GameObject xiangjitarget;
    /// <summary>
    /// Latch for nv2's dmshangtiao1 and dmshangtiao2 damage windows in FixedUpdate. It is set when
    /// the single hit lands and cleared once the clip passes the window, so damage applies once per
    /// pass rather than on every fixed step inside it. Both moves share this one flag.
    /// </summary>
    bool chufa;
    bool laguai;
    /// <summary>
    /// Playback speed that hitdazhao forces onto beiji01 on every step; it starts at 1.
    /// </summary>
    float dazhaosudu = 1;
    /// <summary>
    /// Object with a shouji_muisc component; its shoujiyinxiao method is called on most
    /// full-strength hits below.
    /// </summary>
    public GameObject shoujiyinxiao;

    /// <summary>
    /// Cooldown trio for nan1's weapon and jianqi1 hits. OnTriggerEnter clears tmpd, zeroes tm and
    /// sets mintime for the move. FixedUpdate then adds deltaTime to tm until it exceeds mintime
    /// and sets tmpd, and a nan1 hit registers only while tmpd is true.
    /// </summary>
    float mintime = 0.3f;
    float tm = 0;
    bool tmpd ;

    /// <summary>
    /// Same cooldown scheme as tm, mintime and tmpd, but for nan2's weapon (wuqi_nan2) only.
    /// </summary>
    float mintime2 = 0.3f;
    float tm2 = 0;
    bool tmpd2;

    /// <summary>
    /// Same scheme for nv1's projectiles and for qishou1cc; huoshao also restarts this timer with a
    /// 0.05 s window.
    /// </summary>
    float mintime3 = 0.3f;
    float tm3 = 0;
    bool tmpd3;

    /// <summary>
    /// Same scheme for nv2's arrows, rope, kicks and dazhao objects. FixedUpdate's dmshangtiao
    /// branches also write mintime4 when their single hit lands.
    /// </summary>
    float mintime4 = 0.3f;
    float tm4 = 0;
    bool tmpd4;

    /// <summary>
    /// Separate cooldown for jian_dingshen contacts. Its hits therefore do not use up nv2's main
    /// tmpd4 window, and the other nv2 hits do not block it.
    /// </summary>
    float mintime_nv2dingshen = 0.3f;
    float tm_nv2dingshen = 0;
    bool tmpd_nv2dingshen;

    public bool qianhoupd;
    /// <summary>
    /// Landing window in seconds. When the enemy is in jumpluodi and its beijiluodi clip has played
    /// less than this, OnTriggerEnter picks the airborne reaction even though isGrounded is true.
    /// Example: beijiluodi at 0.2 s gives hit6 or hit7; at 0.4 s the normal ground reaction plays.
    /// </summary>
    float luodilianzhao = 0.35f;

    /// <summary>
    /// Effect prefabs handed to dajitexiao. texiao1 is the usual slash, texiao2 is used by nan2's
    /// heavy moves and nv2's grab and kicks, and texiao3 falls back to a Resources asset in Start
    /// if it is empty.
    /// </summary>
    public GameObject texiao1;
    public GameObject texiao2;
    public GameObject texiao3;
    /// <summary>
    /// gongtexiao, huotexiao and bingtexiao are the effects for nv2's arrows, nv1's fire objects
    /// and nv1's ice objects respectively.
    /// </summary>
    public GameObject gongtexiao;
    public GameObject huotexiao;
    public GameObject bingtexiao;
    /// <summary>
    /// xueji1 and xueji2 are spawned through dajitexiao, which skips them by prefab name when
    /// zhuangtai.red is false.
    /// </summary>
    public GameObject xueji1;
    public GameObject xueji2;
    /// <summary>
    /// xueji3 is not spawned; instead its xueji1 component's chuxue method is called with this
    /// enemy as argument.
    /// </summary>
    public GameObject xueji3;
    /// <summary>
    /// Death effects, chosen by isGrounded at the moment life reaches zero: siwang on the ground,
    /// siwangkong in the air.
    /// </summary>
    public GameObject siwang;
    public GameObject siwangkong;
    /// <summary>
    /// Inspector default, replaced in Start when zhuangtai.hard is 1 to 3. At zero or below, the
    /// tail of OnTriggerEnter kills the enemy; above 9999, OnTriggerEnter ignores every contact.
    /// </summary>
    public float life = 100;
    /// <summary>
    /// Object carrying both lianjicc (used by the addpingjia_* calls) and wupin (whose open method
    /// runs on death); both components must be present.
    /// </summary>
    public GameObject wupin;
    /// <summary>
    /// The four hero transforms. Each must carry its own PersonAnimation_*, PersonAttack_*,
    /// caozuo_* and Animation components, because the code below reads them without null checks.
    /// AttackUpdate reads nv2 on every fixed step, so nv2 must always be assigned.
    /// </summary>
    public Transform nan1;
    public Transform nan2;
    public Transform nv1;
    public Transform nv2;
    /// <summary>
    /// Object with a jinghua_open component; on death it is handed the enemy's current target and
    /// opened.
    /// </summary>
    public GameObject jingyuan;
    /// <summary>
    /// Starts with no reaction, looks up gongjimubiao and sets starting life by zhuangtai.hard: 1
    /// gives 245, 2 gives 410 and 3 gives 451. Any other value keeps the inspector life.
    /// </summary>
    void Start()
    {     
        state = Hero_Hit.hit0;
        target_ren = GameObject.Find("gongjimubiao").transform;

        if (zhuangtai.hard == 1)
        {
            life = 245;
        }
        else if (zhuangtai.hard == 2)
        {
            life = 410;
        }
        else if (zhuangtai.hard == 3)
        {
            life = 451;
        }

        // When the inspector slot is empty, tries the Resources path instead. Resources.Load
        // returns null if no asset exists there, and the as cast then leaves texiao3 null.
        if (texiao3 == null)
        {
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        // Enemies that fall below y = -250 are destroyed. Destroy only takes effect at the end of
        // the frame, so the rest of this Update still runs on this call.
        if (transform.position.y < -250)
        {
            Destroy(gameObject);
        }

        // Enables xuetiao_nanyuren only on the enemy that the currently followed hero has as its
        // target_guai, and disables it on every other enemy. If the followed person is none of the
        // four heroes, the component keeps whatever state it had. The test is written once per
        // hero because each hero keeps target_guai on a differently typed component.
        if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv2)
        {
            if (transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
            {
                GetComponent<xuetiao_nanyuren>().enabled = true;
            }
            else
            {
                GetComponent<xuetiao_nanyuren>().enabled = false;
            }
        }//NV2
        else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan2)
        {
            if (transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
            {
                GetComponent<xuetiao_nanyuren>().enabled = true;
            }
            else
            {
                GetComponent<xuetiao_nanyuren>().enabled = false;
            }
        }//NAN2
        else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan1)
        {
            if (transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                GetComponent<xuetiao_nanyuren>().enabled = true;
            }
            else
            {
                GetComponent<xuetiao_nanyuren>().enabled = false;
            }
        }//NAN1
        else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv1)
        {
            if (transform == nv1.GetComponent<PersonAnimation_nv1>().target_guai)
            {
                GetComponent<xuetiao_nanyuren>().enabled = true;
            }
            else
            {
                GetComponent<xuetiao_nanyuren>().enabled = false;
            }
        }//NV1
    }

    /// <summary>
    /// Runs the reaction step first, then advances the five hit cooldowns, then applies nv2's grab
    /// moves. Time.deltaTime read inside FixedUpdate returns the fixed step, so every timer and
    /// movement value here scales with the physics rate rather than the frame rate.
    /// </summary>
    void FixedUpdate()
    {
        AttackUpdate();


        // Each block either marks its window open or counts toward it; the flag is cleared only by
        // a registered hit. Example with mintime 0.3 at a 0.02 s step: tm passes 0.3 after about
        // 16 steps and the following step sets tmpd, so the next nan1 hit can land roughly a third
        // of a second after the last. All flags start false, so a fresh enemy cannot be hit by a
        // given hero until that hero's first window has passed.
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


        // Grab handling applies only while this enemy's NanyurenCaozuo target is nv2 and nv2 has
        // this enemy as target_guai. Both conditions are checked again on every fixed step.
        if (GetComponent<NanyurenCaozuo>().target == nv2 && nv2.GetComponent<PersonAnimation_nv2>().target_guai == gameObject.transform)
        {
            // While nv2 is in shengzi_genjin and her laguai clip is past 0.02 s, the enemy is
            // pinned on every step. z and y are zeroed, and beiji01 (on the ground) or beiji06 (in
            // the air) is held near its start at speed 0.1. Houzihit1 sets beiji01 to 0.15 s, and
            // the lines that follow pull it back to 0.02 s.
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
                    Houzihit6();
                    gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                    gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                }
            }
            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao1)
            {
                // dmshangtiao1 is staged by the time of nv2's kongzhongcaita clip. Before 0.2 s
                // nv2 is pulled in, from 0.2 to 0.6 s the enemy is held, from 0.6 to 0.8 s one
                // damage hit lands, and after 0.8 s the latch reopens. All bounds are strict, so a
                // step that lands exactly on 0.2, 0.6 or 0.8 matches no branch.
                if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.2f)
                {
                    // Lerp with t = deltaTime × 10 closes a fixed share of the remaining gap on
                    // each step. At 0.02 s that share is 20 %, so a 5-unit gap shrinks to 4, then
                    // 3.2, then 2.56, approaching the target without reaching it.
                    nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10f);
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.6f )
                {
                    // Holding phase: y = 0 and z = 1, with the reaction clip pinned at 0.02 s and
                    // speed 0.1, so the enemy stays in the first frames of its reaction for the
                    // whole band.
                    y = 0;
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        
                        z = 1;
                        Houzihit1();
                        gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                        gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                    }
                    else
                    {
                        z = 1;
                        Houzihit6();
                        gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                        gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                    }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.6f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.8f )
                {
                    // chufa makes this block fire once per pass through the 0.6–0.8 s band rather
                    // than on every fixed step inside it.
                    if (chufa == false)
                    {
                        chufa = true;
                        // mintime4 is raised to 0.3 here, but tm4 is not touched, so this only
                        // changes the threshold of nv2's current cooldown.
                        mintime4 = 0.3f;
                        // These values feed hit6. y = 2.3 gives movey = -0.02 × 2.3 × 3 = -0.138
                        // per step, and z = -3.5 flips movez to +0.252, both during the first 0.1
                        // s of beiji06.
                        y = 2.3f;
                        z = -3.5f;
                        // Damage is a base of 20 plus a bonus from zhuangtai.pingjia: 3 adds 2.5,
                        // 4 adds 5, 5 adds 10, 6 adds 17.5, 7 adds 25, and any other value adds
                        // nothing. Then come half of gongjiadd_nv2 and buff_gongjiadd while either
                        // nv2 buff timer is positive. Example: pingjia 5, gongjiadd_nv2 10, no
                        // buff gives 20 + 10 + 5 = 35.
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
                        // The buff bonus applies when either the attack-buff timer or the wudi
                        // timer of nv2 is above zero; the two are not added twice.
                        if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            life -= zhuangtai.buff_gongjiadd;
                        }
                        // nv2 gains 5 nuqi for this landed hit; this happens whether or not
                        // caozuo_nv2 is enabled, since this branch never checks it.
                        zhuangtai.nuqi_nv2 += 5;
                        Houzihit6();


                        // dajitexiao takes the prefab, three Euler offsets added to the enemy's
                        // own rotation, and a spawn height above its position. Here (0, 0, 88)
                        // tilts the effect 88° around the local z axis, 2.5 units up.
                        dajitexiao(texiao2, 0, 0, 88, 2.5f);

                        // Sets MouseLookcc's static layuan flag and layuanfx value; many hits
                        // below set the same pair with their own value.
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = 2;
                        

                        // Increments the static lianjicc.lianji counter and sets lianjidjs to 1;
                        // every counted hit in this class repeats this pair.
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        dajitexiao(xueji1, 86, 135, 55, 2.5f);
                        dajitexiao(xueji2, 178, 135, 55, 2.5f);
                        // CameraShake must be present on Camera.main; Camera.main returns null
                        // when no camera is tagged MainCamera, and this line would then throw.
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 6);
                        // addpingjia_nv2 on the wupin object's lianjicc receives an amount and a
                        // move name. The same call shape appears for every hero further down.
                        wupin.GetComponent<lianjicc>().addpingjia_nv2(2, "xiapi_nv2");
                        // Reuses OnTriggerEnter for its death block. Passing the enemy's own
                        // CharacterController matches none of the attack names tested there, as
                        // long as the enemy itself is not named like one. Control then falls
                        // through to the life-at-or-below-zero handling at the end, unless one of
                        // the two early returns at its top applies first.
                        if (life <= 0) { OnTriggerEnter(GetComponent<CharacterController>()); }
                    }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.8f)
                {
                    // Reopens the latch once kongzhongcaita is past 0.8 s, so the next
                    // dmshangtiao1 swing can hit again.
                    chufa = false;
                }
            }
            else if (nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao2)
            {
                // dmshangtiao2 uses nv2's dimianshangti clip. Before 0.2 s nv2 is pulled in and
                // the enemy held; from 0.2 to 0.4 s one launch hit lands; after 0.4 s the latch
                // reopens.
                if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.2f)
                {
                    nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10f);
                    y = 0;
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            z = 1;
                            Houzihit1();
                            gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                            gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                        }
                        else
                        {
                            z = 1;
                            Houzihit6();
                            gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                            gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                        }
                }
                else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.4f )
                {
                    if (chufa == false)
                    {
                        chufa = true;
                        mintime4 = 0.3f;
                        // These values feed hitfukong. In its first 0.05 s band at a 0.02 s step,
                        // movey = 0.02 × 14.5 × 1 × 4 = 1.16 per step and movez = -0.02 × 1.5 ×
                        // 3.5 × 3 = -0.315 per step.
                        y = 1f;
                        z = 3.5f;
                        // Uses the same base-plus-pingjia-plus-bonus formula as the dmshangtiao1
                        // hit above.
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
                        zhuangtai.nuqi_nv2 += 5;
                        
                        // A launch rather than hit6: the enemy rises through hitfukong and hands
                        // over to jumpdaiji when the clip ends.
                        Houzihitfukong();

                        dajitexiao(texiao2, 0, 0, 88, 2.5f);
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = 2;

                        

                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        dajitexiao(xueji1, 86, 135, 55, 2.5f);
                        dajitexiao(xueji2, 178, 135, 55, 2.5f);
                        // A shorter shake (1.5 instead of 2) than the dmshangtiao1 hit, with the
                        // same second argument of 6.
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6);
                        wupin.GetComponent<lianjicc>().addpingjia_nv2(2, "shangtiao_nv2");
                        if (life <= 0) { OnTriggerEnter(GetComponent<CharacterController>()); }
                    }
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
    /// Runs only the reaction that matches state, and only while NanyurenAnimation is in its hit
    /// state. Every Houzihit call sets that state, so a new hit begins its reaction on the next
    /// fixed step. While state is hit0, nothing runs.
    /// </summary>
    void AttackUpdate()
    {
        if (gameObject.GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.hit)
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
                
            }
        }

        // CursorHit is enabled only on the enemy that nv2 currently targets. When nv2 has no
        // target at all, the component is left as it was.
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
    /// Ground stagger on beiji01. Under 0.2 s the clip plays at speed 1 and zhuan keeps turning the
    /// enemy; after that the clip slows to 0.7. movey is a steady -deltaTime × 5 fall, and movez
    /// pushes by z only while the clip is between 0 and 0.3 s. Because Houzihit1 starts the clip at
    /// 0.15 s, the push lasts about 0.05 s at speed 1 plus about 0.14 s at speed 0.7.
    /// </summary>
    void hit1()//后背受击【1】
    {
        gameObject.GetComponent<Animation>().Play("beiji01");
        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            GetComponent<NanyurenAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["beiji01"].speed = 1;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji01"].speed = 0.7f;
        }
       
        GetComponent<NanyurenAnimation>().movey = -Time.deltaTime * 5 ;
        if (gameObject.GetComponent<Animation>()["beiji01"].time > 0 && gameObject.GetComponent<Animation>()["beiji01"].time < 0.3f)
        {
            GetComponent<NanyurenAnimation>().movez = -Time.deltaTime * z * 1.2f * 3;
        }
        else
        {
            GetComponent<NanyurenAnimation>().movez = 0;
        }
        // Ends the reaction 0.1 s plus fps.ccyanchi before the clip's length; a larger ccyanchi
        // ends it earlier. Example: length 1.0 and ccyanchi 0.05 end it once time passes 0.85.
        // state returns to hit0 and NanyurenAnimation to idle.
        if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Held reaction for dazhao hits on beiji01. The clip plays at dazhaosudu, movey stays 0, and
    /// only a small constant push of -deltaTime × 0.3 applies, regardless of z. Houzihitdazhao
    /// never sets the clip time, so the clip continues from wherever beiji01 stood.
    /// </summary>
    void hitdazhao()//后背受击【6+技能】
    {
        gameObject.GetComponent<Animation>().Play("beiji01");
        gameObject.GetComponent<Animation>()["beiji01"].speed = dazhaosudu; 
        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            GetComponent<NanyurenAnimation>().zhuan();
        }
        GetComponent<NanyurenAnimation>().movey = 0;
        GetComponent<NanyurenAnimation>().movez = -Time.deltaTime * 0.1f * 3;

        if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Same structure as hit1 but on beiji02: speed 1 with turning under 0.2 s, speed 0.7 after, a
    /// push by z while under 0.3 s, and an end into idle. Houzihit2 also starts the clip at 0.15 s.
    /// </summary>
    void hit2()//胸口受击【1-2】
    {
        gameObject.GetComponent<Animation>().Play("beiji02");
        if (gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            GetComponent<NanyurenAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["beiji02"].speed = 1;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji02"].speed = 0.7f;
        }

        GetComponent<NanyurenAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["beiji02"].time > 0 && gameObject.GetComponent<Animation>()["beiji02"].time < 0.3f)
        {
            GetComponent<NanyurenAnimation>().movez = -Time.deltaTime * z * 1.2f * 3;
        }
        else
        {
            GetComponent<NanyurenAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji02"].time > gameObject.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Knock-back on beiji03. Like hit2, but the push factor is z × 3 without the 1.2, and the push
    /// lasts until 0.35 s. Example: z = 2 at a 0.02 s step gives movez = -0.12 per step.
    /// </summary>
    void hit3()//击飞【2-3】
    {
        gameObject.GetComponent<Animation>().Play("beiji03");
        if (gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            GetComponent<NanyurenAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["beiji03"].speed = 1;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji03"].speed = 0.7f;
        }

        GetComponent<NanyurenAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["beiji03"].time > 0 && gameObject.GetComponent<Animation>()["beiji03"].time < 0.35f )
        {
            GetComponent<NanyurenAnimation>().movez = -Time.deltaTime * z *1*3;
        }
        else
        {
            GetComponent<NanyurenAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji03"].time > gameObject.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Knock-down on beiji10. After 0.2 s the clip plays at NanyurenAnimation.suijiqishen rather
    /// than a fixed 0.7, and the push by z × 3 lasts until 0.55 s, the longest of the ground
    /// reactions. With z = 6 that is -0.36 per 0.02 s step.
    /// </summary>
    void hit10()//击倒【10】
    {
        gameObject.GetComponent<Animation>().Play("beiji10");
        if (gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
        {
            GetComponent<NanyurenAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["beiji10"].speed = 1;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji10"].speed = gameObject.GetComponent<NanyurenAnimation>().suijiqishen;
        }

        GetComponent<NanyurenAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["beiji10"].time > 0 && gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
        {
            GetComponent<NanyurenAnimation>().movez = -Time.deltaTime * z * 3;
        }
        else
        {
            GetComponent<NanyurenAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji10"].time > gameObject.GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Launch on beiji_tiao, shaped as a table of clip-time bands. movey starts strongly upward and
    /// shrinks band by band. It is zero between 0.22 and 0.28 s, then slightly negative until 0.35
    /// s. Over the same bands the clip speed drops from 1 to 0.2, stretching the top of the arc.
    /// </summary>
    void hitfukong()//地面上挑【7】还有其他
    {
        gameObject.GetComponent<Animation>().Play("beiji_tiao");
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
        {
            GetComponent<NanyurenAnimation>().zhuan();
        }
        GetComponent<NanyurenAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0 && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            GetComponent<NanyurenAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            // Example with y = 1 at a 0.02 s step: 0.02 × 14.5 × 4 = 1.16 per step in this band.
            // The next bands give 0.92, then 0.34, then 0.22, then 0.08, because their factors
            // change from 14.5 × 4 to 11.5 × 4, 8.5 × 2, 5.5 × 2 and 2 × 2.
            GetComponent<NanyurenAnimation>().movey = Time.deltaTime * 14.5f * y * 2*2;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            GetComponent<NanyurenAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<NanyurenAnimation>().movey = Time.deltaTime * 11.5f * y * 2*2;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            GetComponent<NanyurenAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<NanyurenAnimation>().movey = Time.deltaTime * 8.5f * y * 1 * 2;
            // From here the clip speed falls to 0.8, 0.5, 0.4, 0.3 and 0.2 in turn, so each later
            // band lasts longer in real time than its clip-time width. The 0.15–0.18 band, for
            // example, takes 0.06 s at speed 0.5.
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.8f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.18f)
        {
            GetComponent<NanyurenAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<NanyurenAnimation>().movey = Time.deltaTime * 5.5f * y * 1 * 2;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.5f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.18f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            GetComponent<NanyurenAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<NanyurenAnimation>().movey = Time.deltaTime * 2 * y * 1 *2;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.4f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            // Near the apex: vertical motion stops, and the forward factor drops from 3 to 2 for
            // this band and the next.
            GetComponent<NanyurenAnimation>().movez = -Time.deltaTime * 1.5f * z * 2;
            GetComponent<NanyurenAnimation>().movey = 0;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.3f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.28f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.35f)
        {
            GetComponent<NanyurenAnimation>().movez = -Time.deltaTime * 1.5f * z * 2;
            // Slight descent before control is handed over: with y = 1 this is -0.04 per 0.02 s
            // step.
            GetComponent<NanyurenAnimation>().movey = -Time.deltaTime * 1 * y * 1*2;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.2f;
        }
        else
        {
            // Outside every band (clip time 0, past 0.35 s, or exactly on a band edge) all
            // movement is zeroed; this also overrides the fall set at the top of this method.
            GetComponent<NanyurenAnimation>().movez = 0;
            GetComponent<NanyurenAnimation>().movey = 0;
        }
        // At the end, movement is zeroed and NanyurenAnimation goes to jumpdaiji, but state stays
        // hitfukong. The next Houzihitfukong call therefore finds it equal and rewinds beiji_tiao
        // to 0.
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
        {
            GetComponent<NanyurenAnimation>().movez = 0;
            GetComponent<NanyurenAnimation>().movey = 0;
            gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// Airborne reaction on beiji06 at a fixed speed of 1. During the first 0.1 s, movey =
    /// -deltaTime × y × 3 and movez = -deltaTime × z × 3.6; after that both are zero. It ends into
    /// hit0 and jumpdaiji. Example: y = -2 and z = 0.3 at 0.02 s give movey = +0.12 and movez =
    /// -0.0216.
    /// </summary>
    void hit6()//胸口受击2【4-6】
    {
        gameObject.GetComponent<Animation>().Play("beiji06");
        gameObject.GetComponent<Animation>()["beiji06"].speed = 1;
        if (gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            GetComponent<NanyurenAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["beiji06"].time > 0 && gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            GetComponent<NanyurenAnimation>().movey = -Time.deltaTime * y * 3;
            GetComponent<NanyurenAnimation>().movez = -Time.deltaTime * z * 1.2f * 3;
        }
        else
        {
            GetComponent<NanyurenAnimation>().movey = 0;
            GetComponent<NanyurenAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji06"].time > gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.jumpdaiji;
        }


    }
    /// <summary>
    /// Uses the same movement and ending rules as hit6, on beiji07, which Houzihit7 rewinds on a
    /// repeat. The random hit6-or-hit7 picks in OnTriggerEnter therefore differ only in the clip
    /// that plays.
    /// </summary>
    void hit7()//后背【4+6】击退
    {
        gameObject.GetComponent<Animation>().Play("beiji07");
        gameObject.GetComponent<Animation>()["beiji07"].speed = 1;
        if (gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            GetComponent<NanyurenAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > 0 && gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            GetComponent<NanyurenAnimation>().movey = -Time.deltaTime * y * 3;
            GetComponent<NanyurenAnimation>().movez = -Time.deltaTime * z * 1.2f * 3;
        }
        else
        {
            GetComponent<NanyurenAnimation>().movey = 0;
            GetComponent<NanyurenAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.jumpdaiji;
        }


    }
    /// <summary>
    /// Slam. The enemy crossfades into beijidaiji at speed 0.1 and falls at -deltaTime × 58 per
    /// step, which is 1.16 at 0.02 s, until isGrounded. On the first grounded step it sets y = 0.5
    /// and z = 1, shakes the camera and spawns effects. It then switches state straight to
    /// hitfukong, so the next step bounces the enemy up without calling Houzihitfukong.
    /// </summary>
    void hitxiapi()//下劈【8】还有其他
    {
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        if (gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            GetComponent<NanyurenAnimation>().zhuan();
            
        }
        
        if (GetComponent<CharacterController>().isGrounded)
        {
            y = 0.5f;
            z = 1f;
            GetComponent<NanyurenAnimation>().movey = 0;
            GetComponent<NanyurenAnimation>().movez = 0;
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 7);
            dajitexiao(texiao2, 0, 0, -5, 1.5f);

            dajitexiao(xueji1, 86, 135, 55, 3.5f);
            dajitexiao(xueji2, 178, 135, 55, 3.5f);

            state = Hero_Hit.hitfukong;
        }
        else
        {
            GetComponent<NanyurenAnimation>().movey = -Time.deltaTime * 58 ;
        }
    }

    /// <summary>
    /// Entry point for a beiji01 stagger. It puts NanyurenAnimation in hit, places the clip at 0.15
    /// s on every call and selects hit1. Callers set z first, because hit1 reads it on the steps
    /// that follow.
    /// </summary>
    public void Houzihit1()
    {
        gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["beiji01"].time = 0.15f;
        state = Hero_Hit.hit1;
    }

    /// <summary>
    /// Same as Houzihit1 but for beiji02, which is also placed at 0.15 s on every call.
    /// </summary>
    public void Houzihit2()
    {
        gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.hit;
        gameObject.GetComponent<Animation>()["beiji02"].time = 0.15f;
        state = Hero_Hit.hit2;
    }
    /// <summary>
    /// Rewinds beiji03 only when hit3 is already the state, so a repeated knock-back restarts from
    /// the beginning. When coming from another reaction, the clip time is left as it was.
    /// </summary>
    public void Houzihit3()
    {
        gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit3)
        {
            gameObject.GetComponent<Animation>()["beiji03"].time = 0;
        }
        state = Hero_Hit.hit3;
    }
    /// <summary>
    /// Same rule for beiji10: a second knock-down landing during the first restarts it.
    /// </summary>
    public void Houzihit10()
    {
        gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit10)
        {
            gameObject.GetComponent<Animation>()["beiji10"].time = 0;
        }
        state = Hero_Hit.hit10;
    }
    /// <summary>
    /// Same rule for beiji_tiao. Since hitfukong leaves state at hitfukong when it finishes, a
    /// later launch also counts as a repeat and starts from 0.
    /// </summary>
    public void Houzihitfukong()
    {
        gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitfukong)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
        state = Hero_Hit.hitfukong;
    }
    /// <summary>
    /// Same rule for beiji06; hit6 moves the enemy only in the first 0.1 s of this clip, so a
    /// rewind reapplies that movement.
    /// </summary>
    public void Houzihit6()
    {
        gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit6)
        {
            gameObject.GetComponent<Animation>()["beiji06"].time = 0;
        }
        state = Hero_Hit.hit6;
    }
    /// <summary>
    /// Same rule for beiji07, with the same 0.1 s movement window in hit7.
    /// </summary>
    public void Houzihit7()
    {
        gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit7)
        {
            gameObject.GetComponent<Animation>()["beiji07"].time = 0;
        }
        state = Hero_Hit.hit7;
    }

    /// <summary>
    /// Selects the slam. On a repeat it rewinds beiji_tiao, the clip hitfukong plays after the slam
    /// lands; beijidaiji's own time is not changed here.
    /// </summary>
    public void Houzihitxiapi()
    {
        gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitxiapi)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
        state = Hero_Hit.hitxiapi;
    }
    /// <summary>
    /// Selects the dazhao hold without touching any clip time, so hitdazhao picks beiji01 up
    /// wherever it stands.
    /// </summary>
    public void Houzihitdazhao()
    {
        gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.hit;
        state = Hero_Hit.hitdazhao;
    }


    /// <summary>
    /// Must hold at least 12 entries, each with a jianxiaoshi component, because jiannum cycles 0,
    /// 1, …, 11, 0 and indexes this array directly. jiannum is static, so all enemies of this class
    /// advance one shared counter. The slot an enemy shows next therefore depends on hits other
    /// enemies have taken.
    /// </summary>
    public GameObject[] jian;//用来显示掉落的剑和实现每个敌人可以有不同数量的剑
    public static int jiannum = 0;
    /// <summary>
    /// Switched on with its children when jian_huali2 hits. Its own collider then reaches this
    /// method as jian_dingshen and is timed by the separate dingshen cooldown.
    /// </summary>
    public GameObject jian_dingshen;
    /// <summary>
    /// Identifies the attacker only by the touching GameObject's name; instantiated projectiles
    /// carry Unity's (Clone) suffix in those names. The nan1 weapon, jianqi1, nan2 weapon, nv1
    /// group and nv2 group are separate if blocks, each guarded by its own cooldown flag. The death
    /// block at the bottom runs on every call that gets past the two early returns.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        // On hard 3, while the enemy is in attack3 with gongji01 between 1.9 and 2.3 s, every
        // contact is ignored. That includes the falling zones checked just below.
        if (zhuangtai.hard == 3 && gameObject.GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.attack && gameObject.GetComponent<NanyurenAttack>().state == NanyurenAttack.Hero_Attack.attack3 && gameObject.GetComponent<Animation>()["gongji01"].time > 1.9f && gameObject.GetComponent<Animation>()["gongji01"].time < 2.3f)
        {
            return;
        }
        // Any life above 9999 turns this method into a no-op, death handling included.
        if (life > 9999)
        {
            return;
        }



        // Touching one of these zones sets life to 0. The death block at the end of this same call
        // then runs without any cooldown check.
        if (other.gameObject.name == "diaoluo_hei" || other.gameObject.name == "diaoluo_hei_nan1" || other.gameObject.name == "diao_bug")
        {
            life = 0;
        }

        //被男1打的
        if (other.gameObject.name == "wuqi_nan1" && tmpd == true)
        {

            // Full damage only while nan1's caozuo_nan1 is enabled: 15 base, plus the pingjia
            // bonus, half of gongjiadd_nan1 and buff_gongjiadd during nan1's buffs. Otherwise the
            // hit costs only 1 life. Example: pingjia 6, gongjiadd_nan1 4, buff active with
            // buff_gongjiadd 5 gives 15 + 17.5 + 2 + 5 = 39.5.
            if (nan1.GetComponent<caozuo_nan1>().enabled == true)
            {
                // Random.Range(0, 10) returns 0 to 9, so > 5 accepts 6 to 9, a 40 % chance. The
                // boost happens only while BloodAmount is below 0.2.
                if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                BleedBehavior.minBloodAmount = 0f;
                life -= 15;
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
                life -= zhuangtai.gongjiadd_nan1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();

            }

            else
            {
                life -= 1;
            }


            // Closes nan1's window and restarts its timer. mintime starts at 0.2 and the attack
            // branches below overwrite it for their move, so the last value written decides the
            // wait.
            tmpd = false;
            tm = 0;
            // PersonAttack_nan1.dazhong is set only when this enemy is nan1's current target_guai.
            if (transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                PersonAttack_nan1.dazhong = true;
            }
            mintime = 0.2f;
            // nan1 gains 1 nuqi per registered hit, whether or not caozuo_nan1 is enabled.
            zhuangtai.nuqi_nan1 += 1;

            // Each branch below keys on nan1's current attack state. On hard 1 or 2 the reaction
            // always plays; on hard 3 it plays only while caozuo_nan1 is enabled. On hard 3 the
            // other hits still cost life but leave the enemy's current motion as it is.
            if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack1)//普通攻击1
            {
                mintime = 0.3f;
                z = 1.5f;
                if (zhuangtai.hard < 3)
                {
                    // Ground hits normally stagger with hit1. An enemy that has just landed, in
                    // jumpluodi with beijiluodi under luodilianzhao, takes hit6 as if still
                    // airborne.
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit6();
                        }
                        else
                        {
                            z = 1.5f;
                            Houzihit1();
                        }
                    }
                    else
                    {
                        Houzihit6();
                    }

                }
                else if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit6();
                        }
                        else
                        {
                            z = 1.5f;
                            Houzihit1();
                        }
                    }
                    else
                    {
                        Houzihit6();
                    }
                }//没法控制

                // The slash effect spawns for every nan1 attack1 hit. The counter, blood and
                // addpingjia_nan1 only follow when caozuo_nan1 is enabled. Random.Range(0, 10) < 5
                // accepts 0 to 4, a 50 % chance.
                dajitexiao(texiao1, 0, 0, -55, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongji1_nan1");
                }//只给男1加连击

            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack2)
            {
                // attack2 pushes harder with z = 2.5 and keeps that z for both the ground stagger
                // hit2 and the air reaction hit7.
                mintime = 0.3f;
                z = 2.5f;
                if (zhuangtai.hard < 3)
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit7();
                        }
                        else
                        {
                            Houzihit2();
                        }
                    }
                    else
                    {
                        Houzihit7();
                    }

                }
                else if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit7();
                        }
                        else
                        {
                            Houzihit2();
                        }
                    }
                    else
                    {
                        Houzihit7();
                    }
                }//没法控制

                dajitexiao(texiao1, 0, 0, -10, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 85, -5, 1.5f);
                        dajitexiao(xueji2, 0, 95, 0, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongji1_nan1");
                }//只给男1加连击
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack3)
            {
                // attack3 sets z = 6 for the air reaction but drops it to 2 before the ground
                // knock-back hit3. Example: hit3 then moves -0.12 per step instead of -0.36.
                mintime = 0.3f;
                z = 6;
                if (zhuangtai.hard < 3)
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit6();
                        }
                        else
                        {
                            z = 2;
                            Houzihit3();
                        }
                    }
                    else
                    {
                        Houzihit6();
                    }

                }
                else if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit6();
                        }
                        else
                        {
                            z = 2;
                            Houzihit3();
                        }
                    }
                    else
                    {
                        Houzihit6();
                    }
                }//没法控制

                dajitexiao(texiao1, 0, 0, 55, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    // attack3 also sets layuan with a positive layuanfx of 1, the opposite sign of
                    // attack5's -2.
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 7);
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongji1_nan1");
                }//只给男1加连击
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack4)
            {

                // attack4 is a multi-hit move, and only contacts inside these putonggongji4
                // windows pick a reaction and effects. The windows are 0.2–0.4, 0.5–0.7, 0.8–1.0
                // and 1.6–1.9 s. A contact outside them has already cost life and restarted the
                // cooldown above, but leaves the reaction unchanged.
                mintime = 0.2f;

                if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.2f && nan1.GetComponent<Animation>()["putonggongji4"].time < 0.4f)
                {
                    // z = 0.01 gives almost no push. In hit1 that is -0.02 × 0.01 × 3.6 ≈ -0.0007
                    // per step.
                    z = 0.01f;
                    if (zhuangtai.hard < 3)
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                            {
                                Houzihit7();
                            }
                            else
                            {
                                Houzihit1();
                            }
                        }
                        else
                        {
                            Houzihit7();
                        }
                    }
                    else if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                            {
                                Houzihit7();
                            }
                            else
                            {
                                Houzihit1();
                            }
                        }
                        else
                        {
                            Houzihit7();
                        }
                    }//没法控制
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        MouseLookcc.layuan = true;
                        // layuanfx is read from the putonggongji4 clip of the enemy's own
                        // NanyurenAnimation target, not from nan1 directly, and negated. A clip
                        // time of 0.3 s gives -0.3.
                        MouseLookcc.layuanfx = -GetComponent<NanyurenAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
                        dajitexiao(texiao1, 0, 0, 25, 1.5f);
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                    }//只给男1加连击
                }
                else if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.5f && nan1.GetComponent<Animation>()["putonggongji4"].time < 0.7f)
                {
                    z = 0.01f;
                    if (zhuangtai.hard < 3)
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                            {
                                Houzihit6();
                            }
                            else
                            {
                                Houzihit2();
                            }
                        }
                        else
                        {
                            Houzihit6();
                        }
                    }
                    else if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                            {
                                Houzihit6();
                            }
                            else
                            {
                                Houzihit2();
                            }
                        }
                        else
                        {
                            Houzihit6();
                        }
                    }//没法控制
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -GetComponent<NanyurenAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
                        dajitexiao(texiao1, 0, 0, -15, 1.5f);
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0, 85, -5, 1.5f);
                            dajitexiao(xueji2, 0, 95, 0, 1.5f);
                            xueji3.GetComponent<xueji1>().chuxue(gameObject);
                        }
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                    }//只给男1加连击
                }
                else if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.8f && nan1.GetComponent<Animation>()["putonggongji4"].time < 1f)
                {
                    z = 0.01f;
                    if (zhuangtai.hard < 3)
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                            {
                                Houzihit7();
                            }
                            else
                            {
                                Houzihit1();
                            }
                        }
                        else
                        {
                            Houzihit7();
                        }
                    }
                    else if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                            {
                                Houzihit7();
                            }
                            else
                            {
                                Houzihit1();
                            }
                        }
                        else
                        {
                            Houzihit7();
                        }
                    }//没法控制
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        MouseLookcc.layuan = true;
                        // The third window doubles the factor: at 0.9 s layuanfx becomes -1.8.
                        MouseLookcc.layuanfx = -GetComponent<NanyurenAnimation>().target.GetComponent<Animation>()["putonggongji4"].time * 2f;
                        dajitexiao(texiao1, 0, 0, 25, 1.5f);
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                    }//只给男1加连击
                }
                else if (nan1.GetComponent<Animation>()["putonggongji4"].time > 1.6f && nan1.GetComponent<Animation>()["putonggongji4"].time < 1.9f)
                {
                    // Final swing of attack4: a 0.35 s window and z = 18, the strongest push in
                    // this class. In hit7 that moves -0.02 × 18 × 3.6 ≈ -1.3 per step during its
                    // first 0.1 s.
                    mintime = 0.35f;
                    z = 18f;
                    if (zhuangtai.hard < 3)
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                            {
                                Houzihit6();
                            }
                            else
                            {
                                Houzihit7();
                            }
                        }
                        else
                        {
                            Houzihit6();
                        }
                    }
                    else if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                            {
                                Houzihit6();
                            }
                            else
                            {
                                Houzihit7();
                            }
                        }
                        else
                        {
                            Houzihit6();
                        }
                    }//没法控制
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -GetComponent<NanyurenAnimation>().target.GetComponent<Animation>()["putonggongji4"].time * 2f;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6);
                        dajitexiao(texiao1, 0, 0, -35, 1.5f);
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0, 85, -5, 1.5f);
                            dajitexiao(xueji2, 0, 95, 0, 1.5f); 
                            xueji3.GetComponent<xueji1>().chuxue(gameObject);
                            // Time.timeScale is global, so this 0.8 slows the whole game, not only
                            // this enemy; the same holds for every timeScale line below.
                            Time.timeScale = 0.8f;
                        }
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                    }//只给男1加连击


                }



            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack5)
            {
                // attack5 always knocks down with hit10 and z = 6. When caozuo_nan1 is enabled, it
                // also adds a flat 35 damage, 8 nuqi and a global slow-down to 0.4 on top of the
                // base hit.
                mintime = 0.3f;
                z = 6;
                if (zhuangtai.hard < 3)
                {
                    Houzihit10();
                }
                else if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    Houzihit10();
                }
                dajitexiao(texiao1, 0, 0, -55, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -2;

                    dajitexiao(xueji1, 86, 135, 55, 1.5f);
                    dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);

                    Time.timeScale = 0.4f;

                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 7);
                    zhuangtai.nuqi_nan1 += 8;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(3, "putonggongji5_nan1");
                    life -= 35;
                }//只给男1加连击

            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali2)
            {
       
                    // dmhuali2 defaults to z = 3.5 and y = 0.5 with a short 0.1 s window. suiji,
                    // drawn from 0 to 2, picks one of three reactions below.
                    z = 3.5f;
                    y = 0.5f;
                    int suiji = Random.Range(0, 3);
                    mintime = 0.1f;
                // In the 1.55–1.8 s band of dimianhuali2 the hit becomes a launch instead. It uses
                // no push and a tiny y, and the CharacterController radius is shrunk to 0.00011.
                if (nan1.GetComponent<Animation>()["dimianhuali2"].time > 1.55f
                        && nan1.GetComponent<Animation>()["dimianhuali2"].time < 1.8f)
                    {
                        z = 0;
                        y = 0.1f;
                        GetComponent<CharacterController>().radius = 0.00011f;
                        if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                        {
                            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
                            Time.timeScale = 0.3f ;
                        }
                        
                        Houzihitfukong();

                    }
                    else if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                        {
                            // Just landed: z = 8.5, and suiji 0 and 2 both pick hit7, so hit7
                            // comes up two times in three and hit6 one time in three.
                            z = 8.5f;
                            if (suiji == 0)
                            {
                                Houzihit7();
                            }
                            else if (suiji == 1)
                            {
                                Houzihit6();
                            }
                            else if (suiji == 2)
                            {
                                Houzihit7();
                            }
                        }
                        else
                        {
                            // Ordinary ground hit: z = 3, with suiji 0, 1, 2 mapping to hit1,
                            // hit2, hit3, one chance in three each.
                            z = 3f;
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
                    }
                    else
                    {
                        // Airborne: the same z = 8.5 and two-in-three hit7 split as the
                        // just-landed case.
                        z = 8.5f;
                        if (suiji == 0)
                        {
                            Houzihit7();
                        }
                        else if (suiji == 1)
                        {
                            Houzihit6();
                        }
                        else if (suiji == 2)
                        {
                            Houzihit7();
                        }
                    }
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        MouseLookcc.layuan = true;
                        // A positive layuanfx that grows with the clip: at 1.0 s of dimianhuali2
                        // it is 2.0.
                        MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["dimianhuali2"].time * 2;
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        dajitexiao(texiao1, 0, 0, 5, 1.5f);
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0, 75, -5, 1.5f);
                            dajitexiao(xueji2, 0, 85, 0, 1.5f);
                            xueji3.GetComponent<xueji1>().chuxue(gameObject);
                        }
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
                    }//只给男1加连击


            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1)
            {
                
                // zhongjie1 launches only inside the 0.25–0.5 s band of zhongjieji_KongZhong_1.
                // Outside it no reaction is chosen, but the base damage above and the block below
                // still apply. That block adds an extra 10 life when caozuo_nan1 is enabled.
                z = 3.5f;
                y = 0.5f;
                int suiji = Random.Range(0, 3);
                mintime = 0.1f;
                if (nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.25f
                        && nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.5f)
                {
                    z = 0;
                    y = 0.1f;
                    GetComponent<CharacterController>().radius = 0.00011f;
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
                    }
                        
                        
                        Houzihitfukong();
                        
                }
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time * 2;
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        // The only place this class spawns texiao3, the effect Start may have
                        // loaded from Resources.
                        dajitexiao(texiao3, 0, 0, 5, 1.5f);
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0, 75, -5, 1.5f);
                            dajitexiao(xueji2, 0, 85, 0, 1.5f);
                            xueji3.GetComponent<xueji1>().chuxue(gameObject);
                        }
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
                        life -= 10f;
                    }//只给男1加连击
                
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali1)
            {
                // z = -0.1 reverses the sign of movez in whichever of hit1, hit2 or hit6 is
                // picked. On the ground the 50/50 roll chooses hit1 for 0 to 4 and hit2 for 5 to
                // 9.
                z = -0.1f;
                mintime = 0.1f;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit7();
                    }
                    else
                    {
                        if (Random.Range(0, 10) < 5)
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
                    Houzihit6();
                }

                dajitexiao(texiao1, 0, 0, -55, 2.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    // layuanfx is minus nan1's dimianhualijineng1 clip time, so it grows more
                    // negative as the move plays.
                    MouseLookcc.layuanfx = -nan1.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 2.5f);
                        dajitexiao(xueji2, 178, 135, 55, 2.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                }//只给男1加连击
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishou1_2)
            {
                // Defaults to y = 0 and z = 3.5. In the 1.4–1.6 s band of dimianqishou1_2 the hit
                // becomes a knock-down with z = 5.5, and its blood effects spawn regardless of
                // caozuo_nan1.
                y = 0f;
                z = 3.5f;
                
                if (nan1.GetComponent<Animation>()["dimianqishou1_2"].time > 1.4f
                    && nan1.GetComponent<Animation>()["dimianqishou1_2"].time < 1.6f)
                {
                    z = 5.5f;
                    dajitexiao(xueji1, 86, 135, 55, 1.5f);
                    dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    Houzihit10();
                    mintime = 0.3f;
                }
                else
                {
                    mintime = 0.3f;
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit7();
                        }
                        else
                        {
                            if (Random.Range(0, 10) < 5)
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
                        Houzihit6();
                    }
                }
                // Random.Range with int arguments excludes the upper bound, so the angle is 0 to
                // 349 degrees.
                dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f,4);
                    Time.timeScale = 0.8f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "qishou_nan1");
                }//只给男1加连击
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji)//中技
            {
                // dmzhongji always launches, with y = 1 and z = 0.5, regardless of hard.
                mintime = 0.3f;
                y = 1f;
                z = 0.5f;
                Houzihitfukong();
                dajitexiao(texiao1, 0, 0, -95, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6);
                }//只给男1加连击
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3)
            {
                // dmzhongji3 gives a long 0.6 s window and a knock-down with z = 8. When
                // caozuo_nan1 is enabled, it adds 9 nuqi and a flat 35 damage.
                mintime = 0.6f;
                z = 8;

                Houzihit10();
                dajitexiao(texiao1, 0, 0, 5, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1.5f;

                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4f, 9);
                    zhuangtai.nuqi_nan1 += 9;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(3, "zhongji_nan1");
                    life -= 35f;
                }//只给男1加连击
                
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongshangtiao)
            {
                // kongshangtiao always launches, with y = 1.5 and z = 1.5, and uses a 0.1 s
                // window.
                y = 1.5f;
                z = 1.5f;
                mintime = 0.1f;
                Houzihitfukong();
                dajitexiao(texiao1, 0, 0, 88, 5.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;

                    dajitexiao(xueji1, 86, 135, 55, 5.5f);
                    dajitexiao(xueji2, 178, 135, 55, 5.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 5);

                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;

                    Time.timeScale = 0.8f;

                    zhuangtai.nuqi_nan1 += 2f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(2, "shangtiaokong_nan1");
                }//只给男1加连击

            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack1)
            {
                // y = -2 lifts the enemy in hit6, since hit6 negates y: movey = -0.02 × -2 × 3 =
                // +0.12 per step.
                mintime = 0.3f;
                z = 0.3f;
                y = -2;
                if (zhuangtai.hard < 3)
                {
                    Houzihit6();
                }
                else if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    Houzihit6();
                }

                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(texiao1, 0, 0, -25, 1.5f);
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongjikong_nan1");
                }//只给男1加连击

            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack2)
            {
                // With y = 0, hitfukong gives no lift at all and the enemy only moves by z = 0.3.
                mintime = 0.3f;
                z = 0.3f;
                y = 0f;
                if (zhuangtai.hard < 3)
                {
                    Houzihitfukong();
                }
                else if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    Houzihitfukong();
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(texiao1, 0, 0, -20, 1.5f);
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 85, -5, 1.5f);
                        dajitexiao(xueji2, 0, 95, 0, 1.5f);
                        
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongjikong_nan1");
                }//只给男1加连击

            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack3)
            {
                mintime = 0.3f;
                z = 0.3f;
                // y = 0.5 presses the enemy down in hit6, at -0.03 per 0.02 s step.
                y = 0.5f;
                if (zhuangtai.hard < 3)
                {
                    Houzihit6();
                }
                else if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    Houzihit6();
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(texiao1, 0, 0, 15, 1.5f);
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 85, -5, 1.5f);
                        dajitexiao(xueji2, 0, 95, 0, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongjikong_nan1");
                }//只给男1加连击

            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali2)
            {
                // Works like dmhuali2, with the launch band at 1.65–1.85 s of kongzhonghuali2 and
                // a slightly higher y of 0.6. In the air and just-landed cases z stays at 3,
                // because it is not changed there.
                z = 3f;
                y = 0.5f;
                int suiji = Random.Range(0, 3);
                mintime = 0.1f;
                if (nan1.GetComponent<Animation>()["kongzhonghuali2"].time > 1.65f
                        && nan1.GetComponent<Animation>()["kongzhonghuali2"].time < 1.85f)
                {
                    y = 0.6f;
                    z = 0;
                    GetComponent<CharacterController>().radius = 0.00011f;
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
                        Time.timeScale = 0.3f;

                    }
                   
                    
                    
                    Houzihitfukong();
                    
                }
                    else if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                        {
                            if (suiji == 0)
                            {
                                Houzihit7();
                            }
                            else if (suiji == 1)
                            {
                                Houzihit6();
                            }
                            else if (suiji == 2)
                            {
                                Houzihit7();
                            }
                        }
                        else
                        {
                            z = 3;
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
                    }
                    else
                    {

                        if (suiji == 0)
                        {
                            Houzihit7();
                        }
                        else if (suiji == 1)
                        {
                            Houzihit6();
                        }
                        else if (suiji == 2)
                        {
                            Houzihit7();
                        }
                    }
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {



                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["kongzhonghuali2"].time * 2;
                        dajitexiao(texiao1, 0, 0, 5, 1.5f);
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0, 75, -5, 1.5f);
                            dajitexiao(xueji2, 0, 85, 0, 1.5f);
                        }
                       
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2kong_nan1");
                    }//只给男1加连击
                

            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1)
            {
                // The radius shrinks on every hit of this move. Inside the 0.2–0.6 s band of
                // kongzhonghuali_1, the reaction is hit6 with y = -8, a lift in hit6, and z = 3.
                // That reaction is applied only when caozuo_nan1 is enabled; otherwise no reaction
                // is chosen in that band.
                z = 0;
                y = 0;
                int suiji = Random.Range(0, 3);
                int suiji2 = Random.Range(0, 350);
                GetComponent<CharacterController>().radius = 0.00001f;
                if (nan1.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f
                    && nan1.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
                {
                    mintime = 0.1f;
                    y = -8;
                    z = 3;
                    
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        Houzihit6();
                        dajitexiao(texiao1, 0, 0, -5, 1.5f);
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        }
                }
                else
                {
                    mintime = 0.1f;
                    // Outside the band: y = 2 and z = 0, so the random reactions move the enemy
                    // down without pushing it.
                    y = 2;
                    z = 0;
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                        {
                            if (suiji == 0)
                            {
                                Houzihit7();
                            }
                            else if (suiji == 1)
                            {
                                Houzihit6();
                            }
                            else if (suiji == 2)
                            {
                                Houzihit7();
                            }
                        }
                        else
                        {
                            z = 0;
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
                    }
                    else
                    {

                        if (suiji == 0)
                        {
                            Houzihit7();
                        }
                        else if (suiji == 1)
                        {
                            Houzihit6();
                        }
                        else if (suiji == 2)
                        {
                            Houzihit7();
                        }
                    }
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -nan1.GetComponent<Animation>()["kongzhonghuali_1"].time;
                        // suiji2 is reused as the random angle for all three effects, so they
                        // share one orientation.
                        dajitexiao(texiao1, 0, 0, suiji2, 1.5f);
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0, suiji2, -5, 1.5f);
                            dajitexiao(xueji2, 0, suiji2, 0, 1.5f);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 5);
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "hualikong_nan1");
                    }//只给男1加连击
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1_2)
            {
                // konghuali1_2 launches with y = 0.3 and no push, shrinks the radius, and when
                // caozuo_nan1 is enabled slows the game to 0.4.
                y = 0.3f;
                z = 0;
                mintime = 0.3f;

                
                Houzihitfukong();
                GetComponent<CharacterController>().radius = 0.00001f;
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    Time.timeScale = 0.4f;
                    dajitexiao(texiao1, 0, 0, -5, 1.5f);
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                }

            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2)
            {
                // Restarts the cooldown again and marks dazhong whether or not this enemy is
                // nan1's target, then plays the slam. When caozuo_nan1 is enabled, it adds a flat
                // 35 damage and a slow-down to 0.5.
                tmpd = false;
                tm = 0;
                PersonAttack_nan1.dazhong = true;
                mintime = 0.3f;
                if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 || nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
                {
                    Houzihitxiapi();
                }

                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1f;
                    Time.timeScale = 0.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(3, "xiapi_nan1");
                    life -= 35f;
                }//只给男1加连击

            }
            else if (nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
            {
                // Tested on nan1's animation state, so it applies when her attack state matched
                // none of the branches above but she is in xiapiluodi. The slam and, when enabled,
                // the extra 35 damage are the same as above.
                tmpd = false;
                tm = 0;
                PersonAttack_nan1.dazhong = true;
                mintime = 0.3f;
                if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 || nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
                {
                    Houzihitxiapi();
                }
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(3, "xiapi_nan1");
                    life -= 35;
                }//只给男1加连击
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
            {
                // Each hit of this move zeroes nan1's nuqi. The move is staged by dazhao3 time:
                // under 1 s a stagger, 1.25–1.5 s a launch with slow-down to 0.4, 1.6–6 s repeated
                // air hits, and 6.5–6.7 s a slam. In gaps such as 1.0–1.25 s, z stays 0 and no
                // reaction is picked.
                zhuangtai.nuqi_nan1 = 0;
                mintime = 0.15f;
                z = 0;
                if (nan1.GetComponent<Animation>()["dazhao3"].time < 1)
                {
                    z = 1;
                    Houzihit1();
                }
                else if (nan1.GetComponent<Animation>()["dazhao3"].time > 1.25f
                    && nan1.GetComponent<Animation>()["dazhao3"].time < 1.5f)
                {
                    z = 1.5f;
                    y = 1;
                    Houzihitfukong();
                    Time.timeScale = 0.4f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 5);
                }
                else if (nan1.GetComponent<Animation>()["dazhao3"].time > 1.6f
                    && nan1.GetComponent<Animation>()["dazhao3"].time < 6)
                {
                    z = 0.8f;
                    y = -0.2f;
                    Houzihit6();
                    MouseLookcc.layuan = true;
                    // layuanfx here is a tenth of the clip time, negated: at 3 s it is -0.3.
                    MouseLookcc.layuanfx = -nan1.GetComponent<Animation>()["dazhao3"].time * 0.1f;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 5);

                    // && binds tighter than ||, so this reads as two bands, 3.3–3.8 s and 4.9–5.2
                    // s, and the slow-down to 0.3 applies only inside them.
                    if (nan1.GetComponent<Animation>()["dazhao3"].time > 3.3f && nan1.GetComponent<Animation>()["dazhao3"].time < 3.8f
                || nan1.GetComponent<Animation>()["dazhao3"].time > 4.9f && nan1.GetComponent<Animation>()["dazhao3"].time < 5.2f)
                    {
                        Time.timeScale = 0.3f;
                    }
                }
                else if (nan1.GetComponent<Animation>()["dazhao3"].time > 6.5f
                && nan1.GetComponent<Animation>()["dazhao3"].time < 6.7f)
                {
                    Houzihitxiapi();
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4f, 8);
                    Time.timeScale = 0.3f;
                }

               
                
                dajitexiao(texiao1, 0, 0, Random.Range(0, 180), 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "dazhao_nan1");
                }//只给男1加连击
                // Every hit of dazhao1_1 costs an extra 2 life, even when caozuo_nan1 is disabled.
                life -= 2f;
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi)//1从远处发射的东西地面
            {
                mintime = 0.1f;
                // z is minus the distance to nan1, so hit1's push is reversed and scales with
                // range. At 5 units, z = -5 and movez = +0.36 per 0.02 s step while beiji01 is
                // under 0.3 s.
                z = -Vector3.Distance(nan1.transform.position, gameObject.transform.position)*1f;
                Houzihit1();
                dajitexiao(texiao1, 0, 0, -5, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1.5f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                }//只给男1加连击
            }
        }
        //被男1小技能打的
        if (other.gameObject.name == "jianqi1" && tmpd == true)
        {
            // jianqi1 deals 10 base plus the same pingjia table and nan1 bonuses as the weapon, or
            // 1 life when caozuo_nan1 is disabled. Random.Range(0, 10) > 4 accepts 5 to 9, a 50 %
            // chance for blood.
            if (nan1.GetComponent<caozuo_nan1>().enabled == true)
            {
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 1.5f;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 8);
                dajitexiao(texiao1, 0, 0, -55, 3.5f);
                if (Random.Range(0, 10) > 4)
                {
                    dajitexiao(xueji1, 86, 135, 55, 3.5f);
                    dajitexiao(xueji2, 178, 135, 55, 3.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                }
                
                    life -= 10;
                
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
                life -= zhuangtai.gongjiadd_nan1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                zhuangtai.nuqi_nan1 += 1;
                wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "yuancheng_nan1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }

            else
            {
                life -= 1;
            }

            // Shares nan1's cooldown, so a jianqi1 hit and a weapon hit cannot both register
            // inside one window. dazhong is set here regardless of target, and the reaction is
            // always a launch with y = 0.5 and z = 1, whatever the difficulty.
            tmpd = false;
            tm = 0;
            PersonAttack_nan1.dazhong = true;
            mintime = 0.3f;
            y = 0.5f;
            z = 1f;
            Houzihitfukong();


        }
        //被男2打的
        if (other.gameObject.name == "wuqi_nan2" && tmpd2 == true)
        {
            
            // nan2's weapon deals 20 base plus the pingjia table, half of gongjiadd_nan2 and
            // buff_gongjiadd during nan2's buffs. When caozuo_nan2 is disabled, it deals 1.
            if (nan2.GetComponent<caozuo_nan2>().enabled == true)
            {
                if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                BleedBehavior.minBloodAmount = 0f;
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
                life -= zhuangtai.gongjiadd_nan2 * 0.5f;
                if (zhuangtai.buff_gongjitime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }

            else
            {
                life -= 1;
            }
            tmpd2 = false;
            tm2 = 0;
            // As with nan1, PersonAttack_nan2.dazhong is set only when this enemy is nan2's
            // current target_guai.
            if (transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
            {
                PersonAttack_nan2.dazhong = true;
            }
            // nan2's default window is 0.2 s, and each registered hit gives nan2 1.5 nuqi before
            // the branches below.
            mintime2 = 0.2f;
            zhuangtai.nuqi_nan2 += 1.5f;

            if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack1)
            {
                mintime2 = 0.3f;
                // z = 5.5 is used for the air reaction and lowered to 2.5 before the ground
                // stagger hit1.
                z = 5.5f;
                if (zhuangtai.hard < 3)
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit6();
                        }
                        else
                        {
                            z = 2.5f;
                            Houzihit1();
                        }
                    }
                    else
                    {
                        Houzihit6();
                    }
                }
                else if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit6();
                        }
                        else
                        {
                            z = 2.5f;
                            Houzihit1();
                        }
                    }
                    else
                    {
                        Houzihit6();
                    }
                }//没法控制
                dajitexiao(texiao1, 0, 0, 40, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "putonggongji1_nan2");
                }//只给男2加连击

            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack2)
            {
                mintime2 = 0.3f;
                // Unlike nan1's attack2, the normal ground reaction here is hit6 and the air one
                // is hit7, both with z = 5.5.
                z = 5.5f;
                if (zhuangtai.hard < 3)
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit7();
                        }
                        else
                        {
                            Houzihit6();
                        }
                    }
                    else
                    {
                        Houzihit7();
                    }
                }
                else if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit7();
                        }
                        else
                        {
                            Houzihit6();
                        }
                    }
                    else
                    {
                        Houzihit7();
                    }
                }//没法控制
                dajitexiao(texiao1, 0, 0, 15, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 85, -5, 1.5f);
                        dajitexiao(xueji2, 0, 95, 0, 1.5f);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3);
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "putonggongji2_nan2");
                }//只给男2加连击
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack3)
            {
                // attack3 is a knock-down with z = 6. When caozuo_nan2 is enabled, it adds a
                // slow-down to 0.5, 6.5 nuqi and a flat 30 damage.
                mintime2 = 0.3f;
                z = 6;
                if (zhuangtai.hard < 3)
                {
                    Houzihit10();
                }
                else if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    Houzihit10();
                }
                dajitexiao(texiao1, 0, 0, -55, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -2;

                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Time.timeScale = 0.5f;

                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 8);
                    zhuangtai.nuqi_nan2 += 6.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3, "putonggongji3_nan2");
                    life -= 30f;
                }//只给男2加连击
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.zhongjie)
            {
                // zhongjie always knocks down, regardless of hard. When enabled, it adds a flat 55
                // damage and a slow-down to 0.7.
                mintime2 = 0.3f;
                z = 6;



                Houzihit10();
                dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
   
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 8);
                    
                    Time.timeScale = 0.7f;
                    zhuangtai.nuqi_nan2 += 2.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3, "putonggongji3_nan2");
                    life -= 55f;
                }//只给男2加连击
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack5)
            {
                mintime2 = 0.3f;
                // attack5 always plays hit3 with z = 2. The blood call below uses Random.Range(1,
                // 10) < 5, which accepts 1 to 4 out of 1 to 9, a chance of 4 in 9.
                z = 2;
                Houzihit3();
                dajitexiao(texiao2, 0, 0, -55, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;

                    dajitexiao(xueji1, 86, 135, 55, 1.5f);
                    dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    if (Random.Range(1, 10) < 5)
                    {
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Time.timeScale = 0.4f;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 8);
                    zhuangtai.nuqi_nan2 += 2.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3, "putonggongji5_nan2");
                }//只给男2加连击
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4
                    && nan2.GetComponent<Animation>()["dazhao2new"].time > 3)
            {
                // dazhao1_4 is tested three times in this chain, and the order decides the case.
                // Above 3 s of dazhao2new the hit lands here: a knock-down with z = 8 and
                // slow-down past 4 s, otherwise a 50/50 hit6 or hit7. Under 2 s it reaches the
                // launch branch further down, and 2 to 3 s falls to the last dazhao1_4 branch.
                mintime2 = 0.2f;
                z = 2f;
                if (nan2.GetComponent<Animation>()["dazhao2new"].time > 4)
                {
                    z = 8;
                    Houzihit10();
                    Time.timeScale = 0.3f;
                }
                else
                {
                    if (Random.Range(0, 10) < 5)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        Houzihit7();
                    }
                }

                dajitexiao(texiao2, 0, 0, -55, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 86, 135, 55, 1.5f);
                    dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.3f, 5);
                    zhuangtai.nuqi_nan2 += 8.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3, "putonggongji5_nan2");
                }
                // 35 life per hit here, whether or not caozuo_nan2 is enabled.
                life -= 35;
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao1)
            {
                mintime2 = 0.3f;
                // dmshangtiao1 from nan2 always launches, with y = 1 and z = 1.
                y = 1f;
                z = 1f;
                Houzihitfukong();
                dajitexiao(texiao1, 0, 0, 88, 2.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(xueji1, 86, 135, 55, 2.5f);
                    dajitexiao(xueji2, 178, 135, 55, 2.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
                    
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao2)
            {
                // y = 0.008 keeps the launch almost flat: 0.02 × 14.5 × 0.008 × 4 ≈ 0.009 per step
                // in hitfukong's first band. Random.Range(0, 10) < 8 below gives blood an 80 %
                // chance.
                mintime2 = 0.1f;
                y = 0.008f;
                z = 1f;
                Houzihitfukong();
                dajitexiao(texiao1, 0, 0, 55, 6f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 8)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 7f);
                        dajitexiao(xueji2, 178, 135, 55, 7f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "shangtiaozhuijia_nan2");
                }//只给男2加连击
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali2)
            {
                // Before 1.65 s of dimianhuali2, y = 1 feeds hit7 (two in three) or hit6, which
                // presses the enemy down during their first 0.1 s; from 1.65 s on it is a launch
                // with y = 0.4. The radius shrink at the end of this branch runs on every dmhuali2
                // hit.
                z = 0;
                int suiji = Random.Range(0, 3);
                mintime2 = 0.1f;
                if (nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time < 1.65f)
                {
                    y = 1f;
                    if (suiji == 0)
                    {
                        Houzihit7();
                    }
                    else if (suiji == 1)
                    {
                        Houzihit6();
                    }
                    else if (suiji == 2)
                    {
                        Houzihit7();
                    }
                }
                else
                {
                    y = 0.4f;
                    Houzihitfukong();
                }
                dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 75, -5, 1.5f);
                        dajitexiao(xueji2, 0, 85, 0, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.8f, 6);
                    if (nan2.gameObject.GetComponent<Animation>()["dimianhuali2"].time > 1.65f)
                    {
                        Time.timeScale = 0.5f;
                    }
                    
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "huali_nan2");
                    life -= 10f;
                }//只给男2加连击
                GetComponent<CharacterController>().radius = 0.00011f;
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali1)
            {
                // Same rules as nan1's dmhuali1, but blood uses < 4, a 40 % chance, and
                // caozuo_nan2 adds a flat 10 damage.
                z = -0.1f;
                mintime2 = 0.1f;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit7();
                    }
                    else
                    {
                        if (Random.Range(0, 10) < 5)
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
                    Houzihit6();
                }

                dajitexiao(texiao1, 0, 0, Random.Range(0, 350), 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 4)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }

                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.5f, 1);
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "putonggongjibianzhao_nan2");
                    life -= 10f;

                }//只给男2加连击
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou1_2)
            {
                // Matches nan1's qishou1_2, except that outside the 1.4–1.6 s band the window is
                // only 0.1 s.
                y = 0f;
                z = 3.5f;

                
                    if (nan2.GetComponent<Animation>()["dimianqishou1_2"].time > 1.4f
                    && nan2.GetComponent<Animation>()["dimianqishou1_2"].time < 1.6f)
                    {
                        z = 5.5f;
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                        Houzihit10();
                        mintime2 = 0.3f;
                    }
                    else
                    {
                    mintime2 = 0.1f;
                    if (GetComponent<CharacterController>().isGrounded)
                        {
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                            {
                                Houzihit7();
                            }
                            else
                            {
                                if (Random.Range(0, 10) < 5)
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
                            Houzihit6();
                        }
                    dajitexiao(texiao1, 0, 0, -55, 1.5f);
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 86, 135, 55, 1.5f);
                            dajitexiao(xueji2, 178, 135, 55, 1.5f);
                            xueji3.GetComponent<xueji1>().chuxue(gameObject);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f,4);
                    }//只给男2加连击
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou2)
            {
                // qishou2 sets a 0.8 s window, the longest for nan2, with a launch of y = 0.5 and
                // z = 1.
                y = 0.5f;
                z = 1;
                mintime2 = 0.8f;
                Houzihitfukong();
                dajitexiao(texiao1, 0, 0, -55, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 4);
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "qishou_nan2");
                }//只给男2加连击
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji)
            {
                // dmzhongji always launches with y = 1 and z = 0.5. When enabled, it adds 1.5 nuqi
                // and a slow-down to 0.8.
                mintime2 = 0.3f;
                y = 1;
                z = 0.5f;
                Houzihitfukong();
                dajitexiao(texiao1, 0, 0, -95, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    
                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6);
                    
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nan2 += 1.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(2, "shangtiao_nan2");
                }//只给男2加连击
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4
                && nan2.GetComponent<Animation>()["dazhao2new"].time < 2)
            {
                // dazhao1_4 with dazhao2new under 2 s: a launch with the same values as dmzhongji,
                // using texiao2. Blood from xueji3 is limited to a 30 % roll here (< 3).
                mintime2 = 0.3f;
                y = 1;
                z = 0.5f;
                Houzihitfukong();
                dajitexiao(texiao2, 0, 0, -95, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;

                    dajitexiao(xueji1, 0, 195, -5, 1.5f);
                    dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    if (Random.Range(0, 10) < 3)
                    {
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6);

                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nan2 += 1.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(2, "shangtiao_nan2");
                }//只给男2加连击
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji3)
            {
                // dmzhongji3: a 0.6 s window and a knock-down with z = 8. When enabled, the extra
                // damage depends on zhuangtai.rumo: 40 above 0.1, otherwise 70.
                mintime2 = 0.6f;
                z = 8;

                Houzihit10();
                dajitexiao(texiao1, 0, 0, 5, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1.5f;

                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4f, 9);
                    Time.timeScale = 0.8f;
                    if (zhuangtai.rumo > 0.1f)
                    {
                        life -= 40f;
                    }
                    else
                    {
                        life -= 70f;
                    }
                    zhuangtai.nuqi_nan2 += 3.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(4, "zhongji_nan2");
                }//只给男2加连击

            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongshangtiao)
            {
                // kongshangtiao from nan2 launches with y = 1.5 but pushes harder than nan1's,
                // with z = 3.5.
                y = 1.5f;
                z = 3.5f;
                mintime2 = 0.3f;
                Houzihitfukong();
                dajitexiao(texiao1, 0, 0, 88, 5.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;

                    dajitexiao(xueji1, 86, 135, 55, 5.5f);
                    dajitexiao(xueji2, 178, 135, 55, 5.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
                }//只给男2加连击

            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack1)
            {
                mintime2 = 0.3f;
                z = 1;
                // y = 0.5 presses the enemy down in hit6, at -0.03 per 0.02 s step.
                y = 0.5f;
                if (zhuangtai.hard < 3)
                {
                    Houzihit6();
                }
                else if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    Houzihit6();
                }

                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(texiao1, 0, 0, -5, 1.5f);
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "putonggongjikong_nan2");
                }//只给男2加连击

            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack2)
            {
                mintime2 = 0.3f;
                z = 0.5f;
                y = 0.5f;
                if (zhuangtai.hard < 3)
                {
                    Houzihit7();
                }
                else if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    Houzihit7();
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(texiao1, 0, 0, -20, 1.5f);
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 85, -5, 1.5f);
                        dajitexiao(xueji2, 0, 95, 0, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "putonggongjikong_nan2");
                }//只给男2加连击

            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack3)
            {
                // kongattack3 uses a 0.15 s window and a nearly flat launch with y = 0.1.
                mintime2 = 0.15f;
                z = 0.5f;
                y = 0.1f;
                if (zhuangtai.hard < 3)
                {
                    Houzihitfukong();
                }
                else if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    Houzihitfukong();
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(texiao1, 0, 0, 35, 1.5f);
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 85, -5, 1.5f);
                        dajitexiao(xueji2, 0, 95, 0, 1.5f);
                    }
                }//只给男2加连击

            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali2)
            {
                z = 3;
                y = 0.5f;
                int suiji = Random.Range(0, 3);
                mintime2 = 0.1f;

                // The launch band is 1.65–1.85 s of kongzhonghualijineng_2. Here the shake and the
                // slow-down to 0.3 happen regardless of caozuo_nan2.
                if (nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time > 1.65f
                        && nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time < 1.85f)
                {
                    y = 0.8f;
                    z = 0;

                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5);
                    Time.timeScale = 0.3f;

                    Houzihitfukong();
                }
                else if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                    {
                        if (suiji == 0)
                        {
                            Houzihit7();
                        }
                        else if (suiji == 1)
                        {
                            Houzihit6();
                        }
                        else if (suiji == 2)
                        {
                            Houzihit7();
                        }
                    }
                    else
                    {
                        z = 3;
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
                }
                else
                {

                    if (suiji == 0)
                    {
                        Houzihit7();
                    }
                    else if (suiji == 1)
                    {
                        Houzihit6();
                    }
                    else if (suiji == 2)
                    {
                        Houzihit7();
                    }
                }
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    
                    
                        dajitexiao(texiao1, 0, 0, 5, 1.5f);
                        if (Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0, 75, -5, 1.5f);
                            dajitexiao(xueji2, 0, 85, 0, 1.5f);
                        }
                    }//只给男2加连击


            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1)
            {
                z = 0f;
                y = 0;

                int suiji = Random.Range(0, 3);
                int suiji2 = Random.Range(0, 350);
                // Inside the 0.2–0.6 s band of kongzhonghuali_1, the hit6 with y = -8 and z = 3
                // and its effects apply only when caozuo_nan2 is enabled, with a 0.3 s window.
                // Outside the band, the 0.1 s window, reactions, counter and effects apply whether
                // or not it is enabled.
                if (nan2.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f
                 && nan2.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
                {
                    mintime2 = 0.3f;
                    y = -8;
                    z = 3;


                    if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                    {
                        
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        Houzihit6();
                        dajitexiao(texiao1, 0, 0, -5, 1.5f);
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                    }
                }
                else
                {
                    mintime2 = 0.1f;
                    y = 2;
                    z = 0;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3);
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                        {
                            if (suiji == 0)
                            {
                                Houzihit7();
                            }
                            else if (suiji == 1)
                            {
                                Houzihit6();
                            }
                            else if (suiji == 2)
                            {
                                Houzihit7();
                            }
                        }
                        else
                        {
                            z = 0;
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
                    }
                    else
                    {

                        if (suiji == 0)
                        {
                            Houzihit7();
                        }
                        else if (suiji == 1)
                        {
                            Houzihit6();
                        }
                        else if (suiji == 2)
                        {
                            Houzihit7();
                        }
                    }
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    dajitexiao(texiao1, 0, 0, suiji2, 1.5f);
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, suiji2, -5, 1.5f);
                        dajitexiao(xueji2, 0, suiji2, 0, 1.5f);
                    }
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1_2)
            {
                // konghuali1_2 from nan2 applies its launch, counter, slow-down and effects
                // without checking caozuo_nan2.
                y = 0.3f;
                z = 0;
                mintime2 = 0.3f;

                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;

                Houzihitfukong();
                Time.timeScale = 0.4f;
                
                dajitexiao(texiao1, 0, 0, -5, 1.5f);
                dajitexiao(xueji1, 0, 195, -5, 1.5f);
                dajitexiao(xueji2, 0, 185, 0, 1.5f);
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongqishou_1)
            {
                // kongqishou_1 uses y = 2 and z = 3.5. On the ground it picks hit1 or hit2 50/50,
                // and in the air hit6 or hit7 50/50. Its counter and effects apply without
                // checking caozuo_nan2.
                y = 2;
                z = 3.5f;
                mintime2 = 0.1f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4);
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit7();
                    }
                    else
                    {
                        if (Random.Range(0, 10) < 5)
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
                    if (Random.Range(0, 10) < 5)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        Houzihit7();
                    }
                }


                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                dajitexiao(texiao1, 0, 0, -55, 1.5f);
                if (Random.Range(0, 10) < 5)
                {
                    dajitexiao(xueji1, 86, 135, 55, 1.5f);
                    dajitexiao(xueji2, 178, 135, 55, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2)
            {
                // The slam from nan2 costs a flat 50 life and gives addpingjia_nan2 4 without
                // checking caozuo_nan2.
                tmpd2 = false;
                tm2 = 0;
                PersonAttack.dazhong = true;
                mintime2 = 0.3f;
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
                {
                    Houzihitxiapi();
                }

                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                life -= 50f;
                wupin.GetComponent<lianjicc>().addpingjia_nan2(4, "xiapi_nan2");
            }
            else if (nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
            {
                // Tested on nan2's animation state, like nan1's xiapiluodi branch. It adds 3.5
                // nuqi on top of the same 50 damage.
                tmpd2 = false;
                tm2 = 0;
                PersonAttack.dazhong = true;
                mintime2 = 0.3f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -1f;
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
                {
                    Houzihitxiapi();
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                life -= 50;
                zhuangtai.nuqi_nan2 += 3.5f;
                wupin.GetComponent<lianjicc>().addpingjia_nan2(4, "xiapi_nan2");
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
            {
                // Each hit of dazhao1_1, dazhao1_2 and dazhao1_3 removes 1.5 nuqi from nan2,
                // cancelling the 1.5 added above, so these moves leave nuqi unchanged.
                zhuangtai.nuqi_nan2 -= 1.5f;
                mintime2 = 0.2f;
                z = 5.5f;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        z = 2.5f;
                        Houzihit1();
                    }
                }
                else
                {
                    Houzihit6();
                }
                dajitexiao(texiao1, 0, 0, -5, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    life -= 10;
                }//只给男2加连击
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
            {
                zhuangtai.nuqi_nan2 -= 1.5f;
                mintime2 = 0.2f;
                // dazhao1_2 uses z = 6.5 for the air reaction and 2.5 with hit3 on the ground.
                // When enabled, it deals a flat 15.
                z = 6.5f;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        z = 2.5f;
                        Houzihit3();
                    }
                }
                else
                {
                    Houzihit6();
                }
                dajitexiao(texiao1, 0, 0, -55, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7);
                    life -= 15f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f, "dazhao_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
            {
                zhuangtai.nuqi_nan2 -= 1.5f;
                // dazhao1_3 uses a 0.4 s window. After 0.4 s of dazhao3 it is a knock-down with z
                // = 6, plus camera extras and slow-down to 0.3 when enabled; before that, hit6
                // with z = 5.
                mintime2 = 0.4f;
                if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                {
                    z = 6;
                    Houzihit10();
                }
                else
                {
                    z = 5;
                    Houzihit6();
                }
                dajitexiao(texiao1, 0, 0, -55, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                    {
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -2;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4f, 9);
                    }

                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                    {
                        Time.timeScale = 0.3f;
                    }
                    life -= 30f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "dazhao_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
            {
                // Reached for dazhao1_4 between 2 and 3 s of dazhao2new, both ends included. It
                // plays hit7 with z = 0 and y = -3, which lifts the enemy by 0.18 per 0.02 s step
                // during hit7's first 0.1 s. Everything here runs without checking caozuo_nan2.
                mintime2 = 0.1f;
                z = 0;
                y = -3;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3);
                Houzihit7();
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                
                    dajitexiao(texiao1, 0, 0, -55, 1.5f);


                    Time.timeScale = 0.3f;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1.5f);
                        dajitexiao(xueji2, 178, 135, 55, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
            }
            // A separate if after the chain. It therefore also runs when the xiapiluodi branch
            // above matched on nan2's animation state while her attack state is
            // dmyuancheng_yuandi. z is minus the distance to nan2, as in nan1's ranged branch.
            if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi)//1从远处发射的东西地面
            {
                mintime2 = 0.1f;
                z = -Vector3.Distance(nan2.transform.position, gameObject.transform.position) * 1f;
                Houzihit1();
                dajitexiao(texiao1, 0, 0, -5, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1.5f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1;
                    if (Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0, 195, -5, 1.5f);
                        dajitexiao(xueji2, 0, 185, 0, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "gouzi_nan2");
                }//只给男2加连击
            }
        }
        //被女1小技能打的
        if (other.gameObject.name == "qigong(Clone)" && tmpd3 == true || other.gameObject.name == "qigong_dazhao(Clone)" && tmpd3 == true)
        {
            // nv1 gains 1 nuqi on every registered qigong contact, before the enabled check. The
            // dazhao variant is always destroyed on contact, and when caozuo_nv1 is disabled,
            // either variant is destroyed.
            zhuangtai.nuqi_nv1 += 1;
            if (other.gameObject.name == "qigong_dazhao(Clone)")
            {
                Destroy(other.gameObject);
            }
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2.5f);
                dajitexiao(texiao2, 0, 0, -55, 1f);
                // > 6 accepts 7 to 9, a 30 % chance for the blood effects.
                if (Random.Range(0, 10) > 6)
                {
                    dajitexiao(xueji1, 86, 135, 55, 1f);
                    dajitexiao(xueji2, 178, 135, 55, 1f);
                }
                // Lighter formula: 6 base plus a smaller table (3 adds 1, 4 adds 2, 5 adds 4, 6
                // adds 7, 7 adds 10), a fifth of gongjiadd_nv1 and 0.4 × buff_gongjiadd. Example:
                // pingjia 7, gongjiadd_nv1 10, no buff gives 6 + 10 + 2 = 18. When caozuo_nv1 is
                // disabled, it deals 0.5.
                life -= 6;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1;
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
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                Time.timeScale = 0.9f;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(1, "qigong_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }

            else
            {
                Destroy(other.gameObject);
                dajitexiao(texiao2, 0, 0, -55, 1f);
                life -= 0.5f;
            }

            tmpd3 = false;
            tm3 = 0;
            mintime3 = 0.3f;
            y = 0f;
            z = 0.3f;
            // These reactions apply on hard 1 or 2, or on hard 3 when caozuo_nv1 is enabled. On
            // the ground, a just-landed enemy gets hit1; otherwise hit1 on > 5 (40 %) and hit2 on
            // the rest. In the air, y = -2.5 (a lift in hit6 and hit7) and z = 2.3.
            if (zhuangtai.hard < 3)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        y = 2;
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
                else
                {
                    y = -2.5f;
                    z = 2.3f;
                    if (Random.Range(0, 10) > 5)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        Houzihit7();
                    }
                }
            }
            else if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        y = 2;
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
                else
                {
                    y = -2.5f;
                    z = 2.3f;
                    if (Random.Range(0, 10) > 5)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        Houzihit7();
                    }
                }
            }//没法控制
        }
        //被女1打的
        else if (other.gameObject.name == "qishou1(Clone)" && tmpd3 == true)
        {
            // qishou1 deals 10 base with the full pingjia table and nv1 bonuses, or 0.5 when
            // caozuo_nv1 is disabled.
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                    dajitexiao(huotexiao, 0, 0, -55, 1f);
                    if (Random.Range(0, 10) > 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1f);
                        dajitexiao(xueji2, 178, 135, 55, 1f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    life -= 10f;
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
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                // Fire-type hits set huoshaotime and reset the bing fields to bingdongtime 1 and
                // bingdongpd 0. The ice-type hits below do the reverse with bingdongtime,
                // huoshaotime and huoshaopd.
                gameObject.GetComponent<NanyurenAnimation>().huoshaotime = 0.6f;
                gameObject.GetComponent<NanyurenAnimation>().bingdongtime = 1f;
                gameObject.GetComponent<NanyurenAnimation>().bingdongpd = 0;
                Time.timeScale = 0.8f;
                zhuangtai.nuqi_nv1 += 1;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(1, "qishou1_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }

            else
            {

                    dajitexiao(huotexiao, 0, 0, -55, 1f);
                    life -= 0.5f;
            }
            // A 0.5 s window. PersonAttack_nv1.dazhong is set on every nv1 object hit, whatever
            // the target.
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0f;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {


                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        // On the ground, y = 2 and z = 5.3 with hit3, which does not read y. In
                        // the air, y = -1.5 (a lift in hit6 and hit7) and z = 5.3.
                        y = 2;
                        z = 5.3f;
                        Houzihit3();
                    }
                }
                else
                {

                    y = -1.5f;
                    z = 5.3f;
                    if (Random.Range(0, 10) > 5)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        Houzihit7();
                    }


                }
            }
        }
        else if (other.gameObject.name == "qishou2" && tmpd3 == true)
        {
            // qishou2 deals 10 base with the full bonuses and sets the ice fields.
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                    dajitexiao(bingtexiao, 0, 0, -55, 1f);
                    life -= 10;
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
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                gameObject.GetComponent<NanyurenAnimation>().bingdongtime = 0.6f;
                gameObject.GetComponent<NanyurenAnimation>().huoshaotime = 1f;
                gameObject.GetComponent<NanyurenAnimation>().huoshaopd = 0;
                MouseLookcc.layuan = true;
                // layuanfx scales nv1's bingwu clip time by 10: at 0.2 s it is 2.
                MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["bingwu"].time * 10;
                zhuangtai.nuqi_nv1 += 1;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(1, "qishou2_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            
            else
            {

                    dajitexiao(bingtexiao, 0, 0, -55, 1f);
                    life -= 0.5f;
            }

            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            // The window is a longer 0.5 s while nv1 is playing bingwu, and 0.15 s otherwise.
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
            if (Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {


                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        y = 2;
                        // z = -0.05 gives a tiny reversed push in hit3, hit6 or hit7.
                        z = -0.05f;
                        Houzihit3();
                    }
                }
                else
                {

                    y = -1.5f;
                    z = -0.05f;
                    if (Random.Range(0, 10) > 5)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        Houzihit7();
                    }


                }
            }
        }
        else if (other.gameObject.name == "bing1(Clone)" && tmpd3 == true)
        {
            // bing1 deals 20 base. A grounded enemy is launched with y = 1.2; an airborne one is
            // pushed down with y = 3.5.
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                    dajitexiao(bingtexiao, 0, 0, -55, 1f);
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
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                Time.timeScale = 0.9f;
                gameObject.GetComponent<NanyurenAnimation>().bingdongtime = 0.6f;
                gameObject.GetComponent<NanyurenAnimation>().huoshaotime = 1f;
                gameObject.GetComponent<NanyurenAnimation>().huoshaopd = 0;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2;
                zhuangtai.nuqi_nv1 += 2f;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(2, "bing1_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            
            else
            {
                    dajitexiao(bingtexiao, 0, 0, -55, 1f);
                    life -= 0.5f;
            }

            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0f;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    y = 1.2f;
                    Houzihitfukong();
                }
                else
                {

                    y = -3.5f;
                    z = 5.3f;
                    if (Random.Range(0, 10) > 5)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        Houzihit7();
                    }


                }
            }
        }
        else if (other.gameObject.name == "bing2(Clone)" && tmpd3 == true)
        {
            // bing2 deals 30 base with a 0.6 s window, and uses a 40/60 split between the two
            // reactions on the ground and in the air.
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                    dajitexiao(bingtexiao, 0, 0, -55, 1f);
                    life -= 30;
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
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                Time.timeScale = 0.9f;
                gameObject.GetComponent<NanyurenAnimation>().bingdongtime = 0.5f;
                gameObject.GetComponent<NanyurenAnimation>().huoshaotime = 1f;
                gameObject.GetComponent<NanyurenAnimation>().huoshaopd = 0;
                zhuangtai.nuqi_nv1 += 0.5f;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "bing2_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            
            else
            {

                    dajitexiao(bingtexiao, 0, 0, -55, 1f);
                    life -= 0.5f;
            }

            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.6f;
            y = 0f;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {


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
                else
                {

                    y = -3.5f;
                    z = 1;
                    if (Random.Range(0, 10) > 5)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        Houzihit7();
                    }


                }
            }
        }
        else if (other.gameObject.name == "bing2jiansu" && tmpd3 == true)
        {
            // Deals no damage and picks no reaction. It only sets bingdongtime to 0.1, resets the
            // huoshao fields, counts toward lianji and holds nv1's window for 0.7 s, whether or
            // not caozuo_nv1 is enabled.
            lianjicc.lianji++;
            lianjicc.lianjidjs = 1;
            dajitexiao(bingtexiao, 0, 0, -55, 1f);
            gameObject.GetComponent<NanyurenAnimation>().bingdongtime = 0.1f;
            gameObject.GetComponent<NanyurenAnimation>().huoshaotime = 1f;
            gameObject.GetComponent<NanyurenAnimation>().huoshaopd = 0;

            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.7f;
            y = 0f;
            z = 0f;


        }
        else if (other.gameObject.name == "bing3(Clone)" && tmpd3 == true)
        {
            // bing3 deals 100 base and always knocks down with hit10 and z = 8, on the ground or
            // in the air.
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                    dajitexiao(bingtexiao, 0, 0, -55, 1f);
                    life -= 100;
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
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                Time.timeScale = 0.8f;
                gameObject.GetComponent<NanyurenAnimation>().bingdongtime = 0.4f;
                gameObject.GetComponent<NanyurenAnimation>().huoshaotime = 1f;
                gameObject.GetComponent<NanyurenAnimation>().huoshaopd = 0;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 8);
                zhuangtai.nuqi_nv1 += 5;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(4, "bing3_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            
            else
            {

                    dajitexiao(bingtexiao, 0, 0, -55, 1f);
                    life -= 0.5f;
            }

            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.3f;
            y = 0f;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {


                    z = 8;
                    Houzihit10();

                }
                else
                {

                    z = 8;
                    Houzihit10();


                }
            }
        }
        else if (other.gameObject.name == "huo1(Clone)" && tmpd3 == true)
        {
            // huo1 deals 20 base. It always plays hit6 or hit7, even on the ground, with y = 3.5,
            // which presses down by 0.21 per 0.02 s step, and z = 1.3.
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                    dajitexiao(huotexiao, 0, 0, -55, 1f);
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
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                Time.timeScale = 0.9f;
                gameObject.GetComponent<NanyurenAnimation>().huoshaotime = 0.6f;
                gameObject.GetComponent<NanyurenAnimation>().bingdongtime = 1f;
                gameObject.GetComponent<NanyurenAnimation>().bingdongpd = 0;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -2f;
                zhuangtai.nuqi_nv1 += 1;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "huo1_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            
            else
            {

                    dajitexiao(huotexiao, 0, 0, -55, 1f);
                    life -= 0.5f;
            }

            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0f;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {




                y = 3.5f;
                z = 1.3f;
                if (Random.Range(0, 10) > 5)
                {
                    Houzihit6();
                }
                else
                {
                    Houzihit7();
                }


            }
        }
        else if (other.gameObject.name == "huo2(Clone)" && tmpd3 == true)
        {
            // huo2 deals 60 base with a 0.5 s window.
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                    dajitexiao(huotexiao, 0, 0, -55, 1f);
                    life -= 60;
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
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                gameObject.GetComponent<NanyurenAnimation>().huoshaotime = 0.3f;
                gameObject.GetComponent<NanyurenAnimation>().bingdongtime = 1f;
                gameObject.GetComponent<NanyurenAnimation>().bingdongpd = 0;
                zhuangtai.nuqi_nv1 += 1;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(1, "huo2_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            
            else
            {

                    dajitexiao(huotexiao, 0, 0, -55, 1f);
                    life -= 0.5f;
            }

            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0f;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {


                    // On the ground: hit3 on > 5 (40 %) and hit10 otherwise (60 %), both with z =
                    // 5.
                    z = 5;
                    if (Random.Range(0, 10) > 5)
                    {
                        Houzihit3();
                    }
                    else
                    {
                        Houzihit10();
                    }
                }
                else
                {

                    y = -3.5f;
                    z = 7;
                    if (Random.Range(0, 10) > 5)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        Houzihit7();
                    }


                }
            }
        }
        else if (other.gameObject.name == "huo3" && tmpd3 == true)
        {
            // huo3 deals 20 base. On the ground it picks hit3 or hit2 with z = 5; in the air, hit6
            // or hit7 with z = 7.
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                    dajitexiao(huotexiao, 0, 0, -55, 1f);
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
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                gameObject.GetComponent<NanyurenAnimation>().huoshaotime = 0.1f;
                gameObject.GetComponent<NanyurenAnimation>().bingdongtime = 1f;
                gameObject.GetComponent<NanyurenAnimation>().bingdongpd = 0;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, 5);
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2;
                Time.timeScale = 0.7f;

                zhuangtai.nuqi_nv1 += 0.5f;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f, "huo3_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            
            else
            {

                    dajitexiao(huotexiao, 0, 0, -55, 1f);
                    life -= 0.5f;
            }


            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.3f;
            y = 0f;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {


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
                else
                {

                    y = -3.5f;
                    z = 7;
                    if (Random.Range(0, 10) > 5)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        Houzihit7();
                    }


                }
            }
        }
        else if (other.gameObject.name == "dazhao1(Clone)" && tmpd3 == true)
        {
            // Every registered contact of this object zeroes nv1's nuqi, whether or not caozuo_nv1
            // is enabled.
            zhuangtai.nuqi_nv1 = 0;
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                    dajitexiao(bingtexiao, 0, 0, -55, 1f);
                    life -= 30;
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
                life -= zhuangtai.gongjiadd_nv1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                Time.timeScale = 0.9f;
                gameObject.GetComponent<NanyurenAnimation>().bingdongtime = 0.9f;
                gameObject.GetComponent<NanyurenAnimation>().huoshaotime = 1f;
                gameObject.GetComponent<NanyurenAnimation>().huoshaopd = 0;
                // The shake's last argument grows with nv1's binghuodazhao clip time (time + 1).
                // layuanfx is that time minus 1.5, so it turns positive after 1.5 s.
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2, nv1.GetComponent<Animation>()["binghuodazhao"].time + 1);
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["binghuodazhao"].time - 1.5f;
        
                wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "dazhao_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            
            else
            {

                    dajitexiao(bingtexiao, 0, 0, -55, 1f);
                    life -= 0.5f;
            }

            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0f;
            z = 0.05f;
            if (Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {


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
                else
                {

                    y = -3.5f;
                    z = 1;
                    if (Random.Range(0, 10) > 5)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        Houzihit7();
                    }


                }
            }
        }


        //被女2打的
        if (other.gameObject.name == "jian(Clone)" && tmpd4 == true)
        {
            // The arrow is always destroyed and gives nv2 1 nuqi before the enabled check.
            zhuangtai.nuqi_nv2 += 1;
            Destroy(other.gameObject);
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {

                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 2);
                    dajitexiao(gongtexiao, 0, 0, -55, 1f);
                    if (Random.Range(0, 10) > 6)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1f);
                        dajitexiao(xueji2, 178, 135, 55, 1f);
                    }
                    // 8 base plus the small table (1, 2, 4, 7, 10), a fifth of gongjiadd_nv2 and
                    // 0.4 × buff_gongjiadd. When caozuo_nv2 is disabled, it deals 0.5.
                    life -= 8;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 1;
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
                if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd * 0.4f;
                }
                // Shows the next jian object and restarts its jianxiaoshi showtime. The static
                // index wraps from 11 back to 0.
                jian[jiannum].SetActive(true);
                jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
                if (jiannum == 11)
                {
                    jiannum = 0;
                }
                else
                {
                    jiannum += 1;
                }
                wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            
            else
            {

                    dajitexiao(gongtexiao, 0, 0, -55, 1f);
                    life -= 0.5f;
            }

            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            // A 0.05 s window, the shortest in this class, so a new arrow can register after only
            // a few fixed steps.
            mintime4 = 0.05f;
            y = 0f;
            z = 0.3f;
            // Same difficulty rule as the other heroes: the reaction always plays on hard 1 or 2,
            // and on hard 3 only while caozuo_nv2 is enabled.
            if (zhuangtai.hard < 3)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    z = 1f;
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit1();
                    }
                    else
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
                else
                {

                    y = 1;
                    z = 2.3f;
                    if (Random.Range(0, 10) > 5)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        Houzihit7();
                    }


                }
            }
            else if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    z = 1f;
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit1();
                    }
                    else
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
                else
                {

                    y = 1;
                    z = 2.3f;
                    if (Random.Range(0, 10) > 5)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        Houzihit7();
                    }


                }
            }//没法控制
        }
        else if (other.gameObject.name == "shengsuocc" && tmpd4 == true)
        {
            // The rope registers only on nv2's current target and within 22 units of nv2.
            // Otherwise the contact is ignored entirely and the rope object stays.
            if (transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
            {
                if (Vector3.Distance(nv2.transform.position, gameObject.transform.position) < 22)
                {
                    PersonAttack_nv2.shengzistop = true;
                    Destroy(other.gameObject);
                    if (nv2.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4);
                        dajitexiao(gongtexiao, 0, 0, -55, 1f);
                        if (Random.Range(0, 10) > 6)
                        {
                            dajitexiao(xueji1, 86, 135, 55, 1f);
                            dajitexiao(xueji2, 178, 135, 55, 1f);
                        }
                        // 4 base plus the pingjia table, with no gongjiadd or buff bonus, and 3
                        // nuqi for nv2.
                        life -= 4;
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
                        zhuangtai.nuqi_nv2 += 3;

                        wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
                        shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                    }
                    else
                    {

                            dajitexiao(gongtexiao, 0, 0, -55, 1f);
                            life -= 0.5f;
                    }

                    tmpd4 = false;
                    tm4 = 0;
                    PersonAttack_nv2.dazhong = true;
                    mintime4 = 0.05f;
                    y = 0f;
                    z = 0.3f;
                    if (Random.Range(0, 10) >= 0)
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                            {
                                Houzihit1();
                            }
                            else
                            {
                                y = 2;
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
                        else
                        {

                            y = -1;
                            z = 2.3f;
                            if (Random.Range(0, 10) > 5)
                            {
                                Houzihit6();
                            }
                            else
                            {
                                Houzihit7();
                            }


                        }
                    }
                }
            }
        }
        else if (other.gameObject.name == "jian_huali1(Clone)" && tmpd4 == true || other.gameObject.name == "jian_konghuali1(Clone)" && tmpd4 == true)
        {
            // 8 base, a reduced table (2, 4, 8, 14, 20), 0.4 × gongjiadd_nv2 and the full buff
            // bonus. Its effects appear only on a 30 % roll. Example: pingjia 4, gongjiadd_nv2 10
            // gives 8 + 4 + 4 = 16.
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2);
                    if (Random.Range(0, 10) > 6)
                    {
                        dajitexiao(gongtexiao, 0, 0, -55, 1f);
                        dajitexiao(xueji1, 86, 135, 55, 1f);
                        dajitexiao(xueji2, 178, 135, 55, 1f);
                    }

                    life -= 8;
                if (zhuangtai.pingjia == 3)
                {
                    life -= 2;
                }
                else if (zhuangtai.pingjia == 4)
                {
                    life -= 4f;
                }
                else if (zhuangtai.pingjia == 5)
                {
                    life -= 8f;
                }
                else if (zhuangtai.pingjia == 6)
                {
                    life -= 14f;
                }
                else if (zhuangtai.pingjia == 7)
                {
                    life -= 20f;
                }
                life -= zhuangtai.gongjiadd_nv2 * 0.5f * 0.8f;
                if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                jian[jiannum].SetActive(true);
                jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
                if (jiannum == 11)
                {
                    jiannum = 0;
                }
                else
                {
                    jiannum += 1;
                }
                zhuangtai.nuqi_nv2 += 0.2f;
                wupin.GetComponent<lianjicc>().addpingjia_nv2(0.5f, "huali_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            
            else
            {
                    if (Random.Range(0, 10) > 6)
                    {
                        dajitexiao(gongtexiao, 0, 0, -55, 1f);
                    }
                    life -= 0.5f;
            }

            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.1f;
            y = 0f;
            z = 1f;
            if (Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit1();
                    }
                    else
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
                else
                {

                    z = 4f;
                    y = -2;
                    if (Random.Range(0, 10) > 5)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        Houzihit7();
                    }


                }
            }
        }
        else if (other.gameObject.name == "jian_zhongji(Clone)" && tmpd4 == true || other.gameObject.name == "jian_zhongji1(Clone)" && tmpd4 == true)
        {
            // 35 base with the full bonuses, 5 nuqi and the BleedBehavior boost. Within the 40 %
            // blood roll, xueji3's chuxue runs only on a grounded enemy.
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2;
                    dajitexiao(gongtexiao, 0, 0, -55, 1f);
                    if (Random.Range(0, 10) > 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1f);
                        dajitexiao(xueji2, 178, 135, 55, 1f);
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    }
                    life -= 35;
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
                if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                BleedBehavior.minBloodAmount = 0f;
                zhuangtai.nuqi_nv2 += 5;
                wupin.GetComponent<lianjicc>().addpingjia_nv2(3, "zhongji_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            
            else
            {

                    dajitexiao(gongtexiao, 0, 0, -55, 1f);
                    life -= 0.5f;
            }

            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.3f;
            y = 0f;
            z = 6;
            // The two object names share the damage but split the reaction. jian_zhongji staggers,
            // or in the air throws with z = 9 and y = -2; jian_zhongji1 launches with y = 1 and z
            // = 0.2.
            if (other.gameObject.name == "jian_zhongji(Clone)")
            {
                if (GetComponent<CharacterController>().isGrounded)
                {


                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit1();
                    }
                    else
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
                else
                {
                    z = 9;
                    y = -2;

                    if (Random.Range(0, 10) > 5)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        Houzihit7();
                    }

                }
            }
            else if (other.gameObject.name == "jian_zhongji1(Clone)")
            {
                z = 0.2f;
                y = 1f;
                Houzihitfukong();
            }

        }
        else if (other.gameObject.name == "jian_huali2(Clone)" && tmpd4 == true)
        {
            // Deals no damage. It destroys the object, starts nv2's window at 0.1 s and switches
            // on jian_dingshen, whose later contacts arrive under the dingshen cooldown.
            Destroy(other.gameObject);

            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.1f;

            jian_dingshen.SetActiveRecursively(true);
        }
        else if (other.gameObject.name == "jian_dingshen" && tmpd_nv2dingshen == true && life > 0)
        {


            // Runs only while life is above 0. It costs 4 life per hit (0.1 when caozuo_nv2 is
            // disabled), with no pingjia or buff bonus and a random effect angle from 0 to 359°.
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {

                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 1);
                dajitexiao(gongtexiao, 0, 0, Random.Range(0, 360), 1f);
                if (Random.Range(0, 10) > 6)
                {
                    dajitexiao(xueji1, 86, 135, 55, 1f);
                    dajitexiao(xueji2, 178, 135, 55, 1f);
                }

                life -= 4;

                zhuangtai.nuqi_nv2 += 0.1f;
                wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "suoming_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(gongtexiao, 0, 0, Random.Range(0, 360), 1f);
                life -= 0.1f;
            }
            tmpd_nv2dingshen = false;
            tm_nv2dingshen = 0;
            PersonAttack_nv2.dazhong = true;
            // 0.15 s between jian_dingshen hits, about 8 fixed steps at 0.02 s.
            mintime_nv2dingshen = 0.15f;
            y = 0f;
            z = 0f;
            if (GetComponent<CharacterController>().isGrounded)
            {
                if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                {
                    Houzihit1();
                }
                else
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
            else
            {
                if (Random.Range(0, 10) > 5)
                {
                    Houzihit6();
                }
                else
                {
                    Houzihit7();
                }
            }
        }
        else if (other.gameObject.name == "dazhao1_qy(Clone)" && tmpd4 == true)
        {
            // dazhao1_qy deals 10 base with the full bonuses and a 0.2 s window; its effects spawn
            // on a 30 % roll.
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.6f, 5);
                    if (Random.Range(0, 10) > 6)
                    {
                        dajitexiao(gongtexiao, 0, 0, -55, 1f);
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
                jian[jiannum].SetActive(true);
                jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
                if (jiannum == 11)
                {
                    jiannum = 0;
                }
                else
                {
                    jiannum += 1;
                }
                wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "dazhao_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            
            else
            {
                    if (Random.Range(0, 10) > 6)
                    {
                        dajitexiao(gongtexiao, 0, 0, -55, 1f);
                    }
                    life -= 0.5f;
            }

            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.2f;
            y = 0f;
            z = 1f;
            if (Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {


                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit1();
                    }
                    else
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
                else
                {

                    z = 4;
                    y = -2;

                    if (Random.Range(0, 10) > 5)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        Houzihit7();
                    }


                }
            }
        }
        else if (other.gameObject.name == "dazhao2(Clone)" && tmpd4 == true)
        {
            // dazhao2 deals 160 base, the heaviest single hit in this class. It always knocks down
            // with z = 5 and uses a 0.5 s window.
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {

                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3, 7);
                    // > 3 accepts 4 to 9, a 60 % chance for the effects.
                    if (Random.Range(0, 10) > 3)
                    {
                        dajitexiao(gongtexiao, 0, 0, -55, 1f);
                        dajitexiao(xueji1, 86, 135, 55, 1f);
                        dajitexiao(xueji2, 178, 135, 55, 1f);
                    }
                    life -= 160;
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
                jian[jiannum].SetActive(true);
                jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0;
                if (jiannum == 11)
                {
                    jiannum = 0;
                }
                else
                {
                    jiannum += 1;
                }
                wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "dazhao_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            
            else
            {
                    if (Random.Range(0, 10) > 6)
                    {
                        dajitexiao(gongtexiao, 0, 0, -55, 1f);
                    }
                    life -= 0.5f;
            }

            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.5f;
            y = 0f;
            z = 5;
            if (Random.Range(0, 10) >= 0)
            {
                Houzihit10();
            }
        }
        else if (other.gameObject.name == "qishou1cc(Clone)" && tmpd3 == true)
        {
            // Uses nv1's cooldown and bonuses but has no caozuo_nv1 check, so the full 20-base
            // damage always applies. Its reaction follows the same pattern as qishou1's.
            lianjicc.lianji++;
            lianjicc.lianjidjs = 1;
                dajitexiao(huotexiao, 0, 0, -55, 1f);
                if (Random.Range(0, 10) > 5)
                {
                    dajitexiao(xueji1, 86, 135, 55, 1f);
                    dajitexiao(xueji2, 178, 135, 55, 1f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                }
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
            life -= zhuangtai.gongjiadd_nv1 * 0.5f;
            if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0)
            {
                life -= zhuangtai.buff_gongjiadd;
            }
            Time.timeScale = 0.8f;
            zhuangtai.nuqi_nv1 += 1;
            shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();


            tmpd3 = false;
            tm3 = 0;
            mintime3 = 0.5f;
            y = 0f;
            z = 0.3f;
            if (Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {


                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        y = 2;
                        z = 5.3f;
                        Houzihit3();
                    }
                }
                else
                {

                    y = -1.5f;
                    z = 5.3f;
                    if (Random.Range(0, 10) > 5)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        Houzihit7();
                    }


                }
            }
        }
        else if (other.gameObject.name == "Bip01 L Toe0Nub" && tmpd4 || other.gameObject.name == "Bip01 R Toe0Nub" && tmpd4)
        {
            // nv2's foot bones. When caozuo_nv2 is enabled, only the pingjia table, half of
            // gongjiadd_nv2 and the buff bonus are applied here; the flat part below applies to
            // every contact.
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {

                lianjicc.lianji++;
                lianjicc.lianjidjs = 1;
                MouseLookcc.layuan = true; 
                MouseLookcc.layuanfx = 2;
                    dajitexiao(texiao2, 0, 0, -55, 1f);
                    if (Random.Range(0, 10) > 5)
                    {
                        dajitexiao(xueji1, 86, 135, 55, 1f);
                        dajitexiao(xueji2, 178, 135, 55, 1f);
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    }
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
                if (BleedBehavior.BloodAmount < 0.2f && Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                BleedBehavior.minBloodAmount = 0f;
                wupin.GetComponent<lianjicc>().addpingjia_nv2(3, "zhongji_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }


            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            // Before 2.2 s of nv2's kongzhong_zhongjieji: a light launch (y = 0.2, z = 0.2), a
            // 0.25 s window and 15 life. After that: a stronger launch (y = 0.32, z = 1), a 0.1 s
            // window and 25 life.
            if (nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.2f)
            {
                mintime4 = 0.25f;
                z = 0.2f;
                y = 0.2f;
                Houzihitfukong();
                life -= 15f;
            }
            else
            {
                mintime4 = 0.1f;
                z = 1f;
                y = 0.32f;
                Houzihitfukong();
                life -= 25f;
            }

        }
        // Death handling, reached on any call that gets past the early returns once life is at or
        // below zero.
        if (life <= 0)
        {
            // wupin.open receives the enemy's transform and 0.066 while the enemy is still at its
            // death position.
            wupin.GetComponent<wupin>().open(gameObject.transform, 0.066f);
            // zhuangtai.red chooses the effect height, 0.5 when set and 1.5 otherwise; isGrounded
            // chooses between siwang and siwangkong.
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
            // jinghua_open is given NanyurenCaozuo.target, the hero this enemy was targeting,
            // which need not be the hero that landed the killing hit.
            jingyuan.GetComponent<jinghua_open>().target = GetComponent<NanyurenCaozuo>().target.gameObject;
            jingyuan.GetComponent<jinghua_open>().open();
            // Resets the static guai.chouhen to 0.
            guai.chouhen = 0;
            // Moves the body to a remote point straight away, since the Destroy below only takes
            // effect at the end of the frame.
            gameObject.transform.position = new Vector3(10000, -10000, 100000);
            // A 40 % chance (0 to 3 out of 0 to 9) of a global slow-down to 0.3. It applies only
            // when the targeted hero's caozuo component is enabled.
            if (Random.Range(0, 10) < 4)
            {
                if (GetComponent<NanyurenCaozuo>().target == nv2)
                {
                    if (nv2.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        Time.timeScale = 0.3f;
                    }
                }
                else if (GetComponent<NanyurenCaozuo>().target == nan1)
                {
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        Time.timeScale = 0.3f;
                    }
                }
                else if (GetComponent<NanyurenCaozuo>().target == nan2)
                {
                    if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                    {
                        Time.timeScale = 0.3f;
                    }
                }
                else if (GetComponent<NanyurenCaozuo>().target == nv1)
                {
                    if (nv1.GetComponent<caozuo_nv1>().enabled == true)
                    {
                        Time.timeScale = 0.3f;
                    }
                }
            }
            if (shuaguai != null)
            {
                shuaguai.SetActive(true);
            }               

            Destroy(gameObject);

        }

           
    }
    

    /// <summary>
    /// Costs 1 life per call and restarts nv1's cooldown with a 0.05 s window. It marks
    /// PersonAttack_nv1.dazhong, counts toward lianji, then plays hit1 or hit2 on a 50/50 roll with
    /// z = 0, so there is no push. Death is not checked here; it happens the next time
    /// OnTriggerEnter runs.
    /// </summary>
    public void huoshao()
    {
        
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.05f;
            life -= 1;
            lianjicc.lianji++;
            lianjicc.lianjidjs = 1;
            z = 0;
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
    /// Spawns an effect rotated by the enemy's Euler angles plus (x, y, z) and raised posy units
    /// above its position. When zhuangtai.red is false, prefabs named xueji, xuejiboss,
    /// Blood_Splash_Cone, Blood_Splash_Cone_Boss or shujingxue are skipped, so red decides whether
    /// these appear. The spawned instance is not kept.
    /// </summary>
    void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
    {
        if (zhuangtai.red == false)
        {
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            {
                return;
            }
           
        }
        // Offsets are added to Euler angles and converted back, so values past 360 wrap. For
        // example, a yaw of 300 plus 135 gives 435, the same rotation as 75.
        Vector3 eulerAngles = transform.rotation.eulerAngles;
        eulerAngles += new Vector3(x, y, z);
        cc.eulerAngles = eulerAngles;
        GameObject gg = Instantiate(texiao, transform.position + new Vector3(0, posy, 0), cc);
    }
    /// <summary>
    /// Scratch rotation reused by dajitexiao and assigned before each use.
    /// </summary>
    Quaternion cc;
}
