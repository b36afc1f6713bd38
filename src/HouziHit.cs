/*
 * Turns contacts from the attacks of nan1, nan2, nv1 and nv2 into damage and a hit reaction for
 * one monster. OnTriggerEnter matches the touching object's name, subtracts life, writes
 * knock-back factors into the fields z and y, and calls a Houzihit method that puts HouziAnimation
 * into hit and records the reaction in state. Each physics step, FixedUpdate runs AttackUpdate to
 * play that reaction's clip and feed movey and movez to HouziAnimation, refills the per-source
 * cooldown gates, and handles nv2's grab moves. When life reaches zero or less, the end of
 * OnTriggerEnter spawns death effects and destroys the monster.
 */
using UnityEngine;

public class HouziHit : MonoBehaviour
{
    /// <summary>
    /// Optional object that is activated just before the monster is destroyed in the death block;
    /// when it is left unassigned, nothing is activated.
    /// </summary>
    public GameObject shuaguai;
    /// <summary>
    /// Point that nv2 is drawn toward by Vector3.Lerp during the dmshangtiao1, dmshangtiao2 and
    /// zhongjie grabs in FixedUpdate; it must be assigned whenever nv2 can grab this monster.
    /// </summary>
    public Transform nv2zhua_target;
    public static float life_h1 = 10000f;
    public static float life_h2 = 10000f;
    public static float life_h3 = 10000f;
    /// <summary>
    /// Reaction that AttackUpdate plays while HouziAnimation is in its hit state. hit0 has no case
    /// in the switch, so while state is hit0 no clip is driven even if HouziAnimation says hit.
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
    /// Written by the Houzihit methods and returned to hit0 by most reaction methods near their
    /// clip end; hitxiapi switches it to hitfukong directly on landing, and hitfukong leaves it
    /// unchanged when it finishes.
    /// </summary>
    public Hero_Hit state;

    /// <summary>
    /// Knock-back factor shared by all reactions. Each hit branch writes it before calling a
    /// Houzihit method, and the reaction methods multiply it into movez every step. The sign
    /// matters: a negative z makes movez positive, the opposite of ordinary knock-back.
    /// </summary>
    float z = 0f;

    /// <summary>
    /// Vertical factor read only by hitfukong, hit6 and hit7; hit1, hit2, hit3, hit10 and hitdazhao
    /// use their own fixed movey. Negative values flip the sign of movey in hit6 and hit7.
    /// </summary>
    float y = 1f;

    Transform target_ren;

    /// <summary>
    /// Object whose MouseLookcc.person tells Update which of the four characters to compare with
    /// when deciding whether this monster's xuetiao_houzi is shown; it must carry MouseLookcc.
    /// </summary>
    public GameObject xiangjitarget;

    /// <summary>
    /// Progress counter for xinshouui's xinshoutck checks. nan2's attack1-3 hits add to it while
    /// puji is set, nan2's dmhuali2 hits while jineng is set, and LeftShift presses during the
    /// monster's attack while duoshan is set.
    /// </summary>
    int xinshoupuji = 0;

    /// <summary>
    /// One-shot latch for nv2's grab damage in FixedUpdate: set when the damage window fires and
    /// cleared once the clip passes the window's end, so one pass through the clip deals damage
    /// once. Both dmshangtiao branches use this same flag.
    /// </summary>
    bool chufa;

    bool laguai = false;

    /// <summary>
    /// Playback speed that hitdazhao gives beiji01; nothing in this class changes it from 1.
    /// </summary>
    float dazhaosudu = 1f;

    /// <summary>
    /// Object whose shouji_muisc.shoujiyinxiao() is called on most full-damage hits; it must be
    /// assigned because it is used without a null check.
    /// </summary>
    public GameObject shoujiyinxiao;

    /// <summary>
    /// Cooldown gate for nan1's weapon and jianqi1. FixedUpdate adds Time.deltaTime to tm until tm
    /// exceeds mintime and then opens tmpd; a landed hit closes tmpd, zeroes tm and chooses a new
    /// mintime for the move. Example with mintime 0.3 and a 0.02 s step: tm reaches 0.32 after 16
    /// steps and tmpd opens on step 17.
    /// </summary>
    private float mintime = 0.3f;

    /// <summary>
    /// Elapsed time since nan1's last gated hit; frozen once it exceeds mintime.
    /// </summary>
    private float tm;

    /// <summary>
    /// True while nan1's next weapon or jianqi1 contact may deal damage; starts false, so the first
    /// contact waits for the first threshold to pass.
    /// </summary>
    private bool tmpd;
    
    /// <summary>
    /// Same gate for nan2's weapon, wuqi_nan2, with its own threshold, timer and flag.
    /// </summary>
    private float mintime2 = 0.3f;

    private float tm2;

    private bool tmpd2;
    
    /// <summary>
    /// Same gate for nv1's projectiles, for qishou1cc and for huoshao(); the nv2 grab damage in
    /// FixedUpdate also resets mintime3 to 0.3.
    /// </summary>
    private float mintime3 = 0.3f;

    private float tm3;

    private bool tmpd3;
    
    /// <summary>
    /// Same gate for nv2's arrows, rope, dazhao objects and foot bones; a jian_huali2 contact
    /// closes it without needing it open.
    /// </summary>
    private float mintime4 = 0.3f;

    private float tm4;

    private bool tmpd4;

    /// <summary>
    /// Separate gate used only by jian_dingshen contacts, so those ticks neither wait for nor
    /// consume the arrow gate tmpd4.
    /// </summary>
    private float mintime_nv2dingshen = 0.3f;

    private float tm_nv2dingshen;

    private bool tmpd_nv2dingshen;

    public bool qianhoupd = false;

    /// <summary>
    /// Window in seconds at the start of beijiluodi. A grounded hit while HouziAnimation is in
    /// jumpluodi and beijiluodi.time is below this counts as hitting a monster that has just
    /// landed, and most branches then choose the airborne reactions hit6 or hit7 instead of hit1 to
    /// hit3.
    /// </summary>
    private float luodilianzhao = .35f;

    /// <summary>
    /// Effect prefabs handed to dajitexiao on hits; texiao3 is loaded from Resources in Start if
    /// left empty.
    /// </summary>
    public GameObject texiao1;
    public GameObject texiao2;
    public GameObject texiao3;
    public GameObject gongtexiao;
    public GameObject huotexiao;
    public GameObject bingtexiao;
    /// <summary>
    /// Extra effect prefabs spawned through dajitexiao on many hits; dajitexiao skips prefabs with
    /// certain names unless zhuangtai.red is set.
    /// </summary>
    public GameObject xueji1;

    public GameObject xueji2;

    /// <summary>
    /// Not instantiated like xueji1 and xueji2: its xueji1 component's chuxue method is called with
    /// this monster.
    /// </summary>
    public GameObject xueji3;
    /// <summary>
    /// Death effect spawned when the monster dies on the ground; siwangkong below is used when it
    /// dies airborne.
    /// </summary>
    public GameObject siwang;
    
    public GameObject siwangkong;

    /// <summary>
    /// Rotation buffer reused by every dajitexiao call; each call overwrites its euler angles
    /// before Instantiate reads it.
    /// </summary>
    Quaternion cc = new Quaternion();
    /// <summary>
    /// Hit points; replaced in Start for hard 1 to 3. Any value above 9999 makes OnTriggerEnter
    /// return before any damage or death handling.
    /// </summary>
    public float life = 100;
    /// <summary>
    /// Object whose lianjicc component receives addpingjia_nan1, addpingjia_nan2, addpingjia_nv1 or
    /// addpingjia_nv2 with a weight and a move name on credited hits.
    /// </summary>
    public GameObject wupin;
    /// <summary>
    /// The four character transforms that hit branches query; each must carry its PersonAttack,
    /// PersonAnimation and caozuo components, which are fetched without null checks on every
    /// contact.
    /// </summary>
    public Transform nan1;
    public Transform nan2;
    public Transform nv1;
    public Transform nv2;
    /// <summary>
    /// Pool of objects shown one per credited nv2 arrow hit; jiannum indexes it and wraps from 11
    /// to 0, so it needs at least twelve entries.
    /// </summary>
    public GameObject[] jian;
    /// <summary>
    /// Static, so the pool position is shared by every HouziHit instance rather than kept per
    /// monster.
    /// </summary>
    public static int jiannum = 0;
    /// <summary>
    /// Activated with its children by a jian_huali2 contact; later contacts from an object named
    /// jian_dingshen deal small ticks through the separate dingshen gate.
    /// </summary>
    public GameObject jian_dingshen;

    /// <summary>
    /// Object whose jinghua_open component is given this monster's HouziCaozuo target and opened in
    /// the death block.
    /// </summary>
    public GameObject jingyuan;

    /// <summary>
    /// Optional. When assigned, Update reports progress to its xinshoutck component, and the death
    /// block refuses to kill the monster until xinshoutck.chenggong is true.
    /// </summary>
    public GameObject xinshouui;

    void Start()
    {
        // No reaction is queued at spawn.
        state = Hero_Hit.hit0;
        // GameObject.Find returns null when no object has that name, and reading transform on null
        // throws, so the scene must contain an object named gongjimubiao.
        target_ren = GameObject.Find("gongjimubiao").transform;
        // Difficulty scaling: hard 1 gives 180 life, 2 gives 300, 3 gives 350; any other value
        // keeps the serialized life, 100 by default.
        if (zhuangtai.hard == 1)
        {
            life = 180f;
        }
        else if (zhuangtai.hard == 2)
        {
            life = 300f;
        }
        else if (zhuangtai.hard == 3)
        {
            life = 350f;
        }
        // Fallback so that the nan1 zhongjie1 branch has a prefab to spawn; Resources.Load returns
        // null if the asset is missing, and the as-cast keeps that null, which dajitexiao would
        // then dereference.
        if (texiao3 == null)
        {
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
        }
    }

    void Update()
    {
        // Progress reporting for xinshoutck: only the first of puji, duoshan and jineng that is
        // true is examined in a frame.
        if (xinshouui != null)
        {
            // puji counts nan2's attack1, attack2 and attack3 hits credited in OnTriggerEnter;
            // three of them set chenggong.
            if (xinshouui.GetComponent<xinshoutck>().puji == true)
            {
                if (xinshoupuji >= 3)
                {
                    xinshouui.GetComponent<xinshoutck>().chenggong = true;
                }
            }
            else if (xinshouui.GetComponent<xinshoutck>().duoshan == true)
            {
                // duoshan counts LeftShift presses made while this monster's HouziAnimation is in
                // attack; a single press is enough to set chenggong.
                if (Input.GetKeyDown(KeyCode.LeftShift) && gameObject.GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.attack)
                {
                    xinshoupuji++;
                }
                if (xinshoupuji >= 1)
                {
                    xinshouui.GetComponent<xinshoutck>().chenggong = true;
                }
            }
            else if (xinshouui.GetComponent<xinshoutck>().jineng == true)
            {
                // jineng counts nan2's dmhuali2 hits; like puji it needs three.
                if (xinshoupuji >= 3)
                {
                    xinshouui.GetComponent<xinshoutck>().chenggong = true;
                }
            }
        }
        // A monster that falls below y = -250 is destroyed without the death block, so no death
        // effect, no jingyuan call, no guai.chouhen reset and no shuaguai activation happen.
        if (gameObject.transform.position.y < -250)
        {
            Destroy(gameObject);
        }
        // xuetiao_houzi is enabled only on the monster that is target_guai of whichever character
        // MouseLookcc.person currently is; every other monster turns its own off. If person is
        // none of the four, the component keeps its current state.
        if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv2)
        {
            if (gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
            {
                gameObject.GetComponent<xuetiao_houzi>().enabled = true;
            }
            else
            {
                gameObject.GetComponent<xuetiao_houzi>().enabled = false;
            }
        }
        else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan2)
        {
            if (gameObject.transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
            {
                gameObject.GetComponent<xuetiao_houzi>().enabled = true;
            }
            else
            {
                gameObject.GetComponent<xuetiao_houzi>().enabled = false;
            }
        }
        else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nan1)
        {
            if (gameObject.transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                gameObject.GetComponent<xuetiao_houzi>().enabled = true;
            }
            else
            {
                gameObject.GetComponent<xuetiao_houzi>().enabled = false;
            }
        }
        else if (xiangjitarget.GetComponent<MouseLookcc>().person.transform == nv1)
        {
            if (gameObject.transform == nv1.GetComponent<PersonAnimation_nv1>().target_guai)
            {
                gameObject.GetComponent<xuetiao_houzi>().enabled = true;
            }
            else
            {
                gameObject.GetComponent<xuetiao_houzi>().enabled = false;
            }
        }
    }

    private void FixedUpdate()
    {
        // Reactions queued by trigger contacts since the previous step are played before the gates
        // are refilled.
        AttackUpdate();
        // Each gate works the same way: once the timer passes its threshold the flag opens and the
        // timer stops growing; until then the timer accumulates. Inside FixedUpdate,
        // Time.deltaTime returns the fixed step, so thresholds measure game time and stretch in
        // real time whenever a hit lowers Time.timeScale.
        if (tm > mintime)
        {
            // The flag stays open until a hit closes it; nothing else here resets it.
            tmpd = true;
        }
        else
        {
            // The timer grows only below the threshold, so it overshoots mintime by at most one
            // step.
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
        // nv2's grab handling applies only when this monster's HouziCaozuo.target is nv2 and nv2
        // has chosen this monster as target_guai.
        if (gameObject.GetComponent<HouziCaozuo>().target == nv2)
        {
            // nv2's current attack decides which grab phase applies; states not listed here leave
            // the monster alone in this method.
            if (nv2.GetComponent<PersonAnimation_nv2>().target_guai == gameObject.transform)
            {
                // shengzi_genjin: once nv2's laguai clip is past 0.02 s, every step re-queues the
                // reaction and then forces its clip to time 0.02 at speed 0.1, holding the monster
                // in the opening pose. From the second step on, state already matches, so
                // Houzihit1 or Houzihit6 first rewinds to 0 and the following line puts it back to
                // 0.02.
                if(nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.shengzi_genjin && nv2.gameObject.GetComponent<Animation>()["laguai"].time > 0.02f){
                    // Grounded monsters are held in beiji01, airborne ones in beiji06; z and y are
                    // zeroed so hit1 adds no knock-back and hit6 no vertical push.
                    if (gameObject.GetComponent<CharacterController>().isGrounded)
                    {
                        z = 0;
                        y = 0f;
                        Houzihit1();
                        // AttackUpdate plays hit1 before this line on the next step and advances
                        // time slightly, but this assignment returns it to 0.02 each step, so the
                        // clip never passes its 0.2 s turning window.
                        gameObject.GetComponent<Animation>()["beiji01"].time = 0.02f;
                        gameObject.GetComponent<Animation>()["beiji01"].speed = 0.1f;
                    }
                    else
                    {
                        z = 0;
                        y = 0f;
                        Houzihit6();
                        gameObject.GetComponent<Animation>()["beiji06"].time = 0.02f;
                        gameObject.GetComponent<Animation>()["beiji06"].speed = 0.1f;
                    }
                }else if(nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao1){  //女2 地面上挑
                    // Lerp with t = deltaTime × 10: at a 0.02 s step t is 0.2, so nv2 closes a
                    // fifth of the remaining gap each step and reaches about 89% of it in ten
                    // steps.
                    if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.2f)
                    {
                        nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10);
                    }else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.6f){
                        // Held with y 0 and z 1: hit1 then writes movez = -0.02 × 1 × 3 = -0.06
                        // per 0.02 s step, since the clip time stays inside its 0.3 s push window.
                        y = 0f;
                        if (gameObject.GetComponent<CharacterController>().isGrounded)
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
                    else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.6f && nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time < 0.8f && chufa == false)
                    {
                        // The latch is set first, so later steps inside the same 0.6 to 0.8 window
                        // skip this whole block.
                        chufa = true;
                        // Resets nv1's projectile threshold to 0.3; nv2's own gates are untouched
                        // here.
                        mintime3 = 0.3f;
                        // Launch values for hit6: with z -3.5, movez = -0.02 × -3.5 × 3 = +0.21
                        // per 0.02 s step, the opposite sign of ordinary knock-back, and with y
                        // 2.3 movey is -0.138, both for the first 0.1 s of beiji06.
                        y = 2.3f;
                        z = -3.5f;
                        // Damage = 20 + a pingjia bonus (3 → 2.5, 4 → 5, 5 → 10, 6 → 17.5, 7 → 25,
                        // any other value 0) + half of gongjiadd_nv2 + buff_gongjiadd while either
                        // nv2 buff timer is positive. Example: pingjia 6, gongjiadd_nv2 10, no
                        // buff gives 20 + 17.5 + 5 = 42.5.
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
                        // gongjiadd_nv2 contributes at half weight: a value of 30 adds 15.
                        life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                        // The flat buff bonus applies if either the attack buff or the wudi buff
                        // timer of nv2 is still running.
                        if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            life -= zhuangtai.buff_gongjiadd;
                        }
                        // Each landed grab adds 5 to nv2's nuqi; there is no caozuo_nv2 check on
                        // this path.
                        zhuangtai.nuqi_nv2 += 5;
                        Houzihit6();
                        // dajitexiao arguments are euler offsets from the monster's rotation and a
                        // height: here the effect is turned 88 degrees about z and placed 2.5
                        // units above the pivot.
                        dajitexiao(texiao2, 0f, 0f, 88f, 2.5f);
                        // layuan and layuanfx are statics of MouseLookcc; many branches in this
                        // class write the pair with different layuanfx values, and the last write
                        // before MouseLookcc reads them is what counts.
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = 2f;
                        // lianjicc.lianji and lianjidjs are statics: each counted hit adds one to
                        // lianji and puts lianjidjs back to 1.
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        dajitexiao(xueji1, 86f, 135f, 55f, 2.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 2.5f);
                        // Camera.main must carry CameraShake; Camera.main is null when no camera
                        // is tagged MainCamera, and this call would then throw.
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 6f);
                        // The grab is credited to nv2's rating with weight 2 and the move name
                        // xiapi_nv2.
                        wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "xiapi_nv2");
                        // This path comes from FixedUpdate, not a trigger, so death is processed
                        // by calling OnTriggerEnter with the monster's own CharacterController as
                        // the collider; that method's early returns still run before its death
                        // block.
                        if (life <= 0) { OnTriggerEnter(GetComponent<CharacterController>()); }
                    }
                    else if (nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time > 0.8f)
                    {
                        // Clearing the latch once kongzhongcaita passes 0.8 lets the next pass
                        // through the clip deal damage again.
                        chufa = false;
                    }
                }else if(nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dmshangtiao2){  //女2 地面上挑
                    // Drawing in and holding happen in the same phase here, unlike dmshangtiao1
                    // where they are separate time ranges.
                    if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.2f)
                    {
                        nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10);
                        y = 0f;
                        if (gameObject.GetComponent<CharacterController>().isGrounded)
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
                    }else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.2f && nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time < 0.4f && chufa == false)
                    {
                        // Shares chufa with dmshangtiao1, so switching between the two moves while
                        // the latch is set skips the other move's damage until a clip passes its
                        // end.
                        chufa = true;
                        mintime3 = 0.3f;
                        // y 1 and z 3.5 feed hitfukong: its first band gives movey = 0.02 × 18.5 ×
                        // 1 × 3 = 1.11 and movez = -0.02 × 1.5 × 3.5 × 3 = -0.315 per 0.02 s step.
                        y = 1f;
                        z = 3.5f;
                        // Same damage formula as the dmshangtiao1 hit with base 20; only the
                        // reaction and launch values differ.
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
                        // Launch instead of the hit6 used by dmshangtiao1.
                        Houzihitfukong();
                        dajitexiao(texiao2, 0f, 0f, 88f, 2.5f);
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = 2f;
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        dajitexiao(xueji1, 86f, 135f, 55f, 2.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 2.5f);
                        // A slightly weaker shake than the dmshangtiao1 hit.
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6f);
                        wupin.GetComponent<lianjicc>().addpingjia_nv2(2f, "shangtiao_nv2");
                        if (life <= 0) { OnTriggerEnter(GetComponent<CharacterController>()); }
                    }
                    else if (nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time > 0.4f)
                    {
                        chufa = false;
                    }
                }else if(nv2.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.zhongjie){
                    if (nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 0.9f)
                    {
                        nv2.position = Vector3.Lerp(nv2.position, nv2zhua_target.position, Time.deltaTime * 10);
                    }
                }
            }
        }
    }

    void AttackUpdate()
    {
        // Reactions are driven only while HouziAnimation reports hit; hitfukong, hit6 and hit7 end
        // by switching it to jumpdaiji, which stops this dispatch.
        if (gameObject.GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.hit)
        {
            // hit0 has no case, so a hit state with no queued reaction does nothing here.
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

        // CursorHit is enabled only on nv2's current target_guai and disabled on the others; while
        // nv2 has no target the component keeps its state.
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
    /// Ground reaction on beiji01. Called from FixedUpdate, so Time.deltaTime is the fixed step and
    /// every movement value below is per physics step.
    /// </summary>
    void hit1()
    {
        // Play is issued every step; on a clip already playing it does not rewind, so the time
        // keeps advancing between steps and only the Houzihit methods restart it.
        gameObject.GetComponent<Animation>().Play("beiji01");
        // For the first 0.2 s the monster turns through HouziAnimation.zhuan at full speed; after
        // that the clip plays at 0.7, which stretches the rest by about 1.4 times in game time.
        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            GetComponent<HouziAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["beiji01"].speed = 1;
        }else{
            gameObject.GetComponent<Animation>()["beiji01"].speed = 0.7f;
        }
        // Fixed movey of -5 units per second, independent of y.
        GetComponent<HouziAnimation>().movey = -Time.deltaTime * 5;
        
        // Knock-back lasts the first 0.3 s of the clip; with z 1.5 and a 0.02 s step movez is
        // -0.09 each step, then zero for the rest of the clip.
        if (gameObject.GetComponent<Animation>()["beiji01"].time > 0 && gameObject.GetComponent<Animation>()["beiji01"].time < 0.3f)
        {
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * z * 3;
        }
        else
        {
            GetComponent<HouziAnimation>().movez = 0f;
        }

        // Ends 0.1 s plus fps.ccyanchi before the clip's length and hands control back by setting
        // state hit0 and HouziAnimation idle. Example: a 1.0 s clip with ccyanchi 0.05 ends once
        // time exceeds 0.85.
        if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length-0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;

            gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.idle;
        }
    }

    /// <summary>
    /// Held reaction on beiji01 at speed dazhaosudu: no vertical movement and a fixed small drift
    /// of -0.02 × 0.1 × 3 = -0.006 per 0.02 s step for the whole clip, independent of z.
    /// </summary>
    void hitdazhao()
    {
        gameObject.GetComponent<Animation>().Play("beiji01");
        // Speed is set every step, so nothing else can slow this clip while the reaction runs.
        gameObject.GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            GetComponent<HouziAnimation>().zhuan();
        }
        GetComponent<HouziAnimation>().movey = 0f;

        GetComponent<HouziAnimation>().movez = -Time.deltaTime * 0.1f * 3;

        if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length-0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;

            gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Same timing as hit1 on beiji02: turning and full speed for 0.2 s, 0.7 speed after, and a z
    /// push for the first 0.3 s.
    /// </summary>
    void hit2()
    {
        gameObject.GetComponent<Animation>().Play("beiji02");
        if (gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            GetComponent<HouziAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["beiji02"].speed = 1f;
        }else{
            gameObject.GetComponent<Animation>()["beiji02"].speed = 0.7f;
        }
        

        GetComponent<HouziAnimation>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["beiji02"].time > 0 && gameObject.GetComponent<Animation>()["beiji02"].time < 0.3f)
        {
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * z * 3;
        }
        else
        {
            GetComponent<HouziAnimation>().movez = 0f;
        }

        if (gameObject.GetComponent<Animation>()["beiji02"].time > gameObject.GetComponent<Animation>()["beiji02"].length-0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;

            gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Like hit2 on beiji03, but the z push lasts 0.35 s; with z 2 and a 0.02 s step each push is
    /// -0.12.
    /// </summary>
    void hit3()
    {
        gameObject.GetComponent<Animation>().Play("beiji03");
        if (gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
        {
            GetComponent<HouziAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["beiji03"].speed = 1f;
        }else{
            gameObject.GetComponent<Animation>()["beiji03"].speed = 0.7f;
        }
        

        GetComponent<HouziAnimation>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["beiji03"].time > 0 && gameObject.GetComponent<Animation>()["beiji03"].time < 0.35f)
        {
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * z * 3;
        }
        else
        {
            GetComponent<HouziAnimation>().movez = 0f;
        }

        if (gameObject.GetComponent<Animation>()["beiji03"].time > gameObject.GetComponent<Animation>()["beiji03"].length-0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;

            gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Ground reaction on beiji10 with the longest z push of the ground reactions, 0.55 s.
    /// </summary>
    void hit10()
    {
        gameObject.GetComponent<Animation>().Play("beiji10");
        if (gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
        {
            GetComponent<HouziAnimation>().zhuan();
            gameObject.GetComponent<Animation>()["beiji10"].speed = 1f;
        }else{
            // After the first 0.2 s the speed comes from HouziAnimation.suijiqishen rather than a
            // constant.
            gameObject.GetComponent<Animation>()["beiji10"].speed = gameObject.GetComponent<HouziAnimation>().suijiqishen;
        }
        

        GetComponent<HouziAnimation>().movey = -Time.deltaTime * 5;

        // With z 8 and a 0.02 s step, each step in the 0.55 s window writes movez = -0.48.
        if (gameObject.GetComponent<Animation>()["beiji10"].time > 0 && gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
        {
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * z * 3;
        }
        else
        {
            GetComponent<HouziAnimation>().movez = 0f;
        }

        if (gameObject.GetComponent<Animation>()["beiji10"].time > gameObject.GetComponent<Animation>()["beiji10"].length-0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;

            gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.idle;
        }
    }
    /// <summary>
    /// Launch reaction on beiji_tiao. A table of clip-time bands gives movey factors that fall from
    /// 18.5 to 2 times y × 3 per second, then zero, then a small negative factor, while the speed
    /// drops from 1 to 0.3 so the later bands last longer.
    /// </summary>
    void hitfukong()
    {
        gameObject.GetComponent<Animation>().Play("beiji_tiao");
        // The monster turns toward its target only during the first 0.2 s.
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
        {
            GetComponent<HouziAnimation>().zhuan();
        }
       

        GetComponent<HouziAnimation>().movey = -Time.deltaTime * 5;

        // Each band pushes movez by 1.5 × z × 3 per second. Example with y 1, z 1 and a 0.02 s
        // step: first band movey 1.11 and movez -0.09; band 0.18-0.22 movey 0.12. Times exactly on
        // a band edge, and every time past 0.35, give no movement.
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0 && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * 1.5f*z * 3;
            GetComponent<HouziAnimation>().movey = Time.deltaTime * 18.5f * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * 1.5f*z * 3;
            GetComponent<HouziAnimation>().movey = Time.deltaTime * 13.5f * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 1;

        }else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * 1.5f*z * 3;
            GetComponent<HouziAnimation>().movey = Time.deltaTime * 10.5f * y * 3;
            // From this band on the speed steps down, so the tail of the launch covers less clip
            // time per step.
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.9f;
        }else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.18f)
        {
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * 1.5f*z * 3;
            GetComponent<HouziAnimation>().movey = Time.deltaTime * 5.5f * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.8f;
        }else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.18f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * 1.5f*z * 3;
            GetComponent<HouziAnimation>().movey = Time.deltaTime * 2f * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.7f;
        }else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * 1.5f*z * 3;
            GetComponent<HouziAnimation>().movey = 0f;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.5f;
        }else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.28f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.35f)
        {
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * 1.5f*z * 3;
            // Last band: a small negative movey factor of 1 × y × 3 per second before movement
            // stops.
            GetComponent<HouziAnimation>().movey = -Time.deltaTime*1 * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.3f;
        }
        else
        {
            GetComponent<HouziAnimation>().movez = 0f;
            GetComponent<HouziAnimation>().movey = 0f;
        }

        // Hands over to HouziAnimation's jumpdaiji near the clip end but leaves state at
        // hitfukong, so a later Houzihitfukong call sees the same state and rewinds beiji_tiao to
        // 0.
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > gameObject.GetComponent<Animation>()["beiji_tiao"].length-0.1f - fps.ccyanchi)
        {
            gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// Airborne reaction on beiji06 at a fixed speed of 1.
    /// </summary>
    void hit6()
    {
        gameObject.GetComponent<Animation>().Play("beiji06");
        gameObject.GetComponent<Animation>()["beiji06"].speed = 1;
        if (gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
        {
            GetComponent<HouziAnimation>().zhuan();
        }

        // During the first 0.1 s, movey = -dt × y × 3 and movez = -dt × z × 3: a positive y gives
        // negative movey and a negative y positive movey, e.g. y -8 gives +0.48 per 0.02 s step.
        if (gameObject.GetComponent<Animation>()["beiji06"].time > 0 && gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            GetComponent<HouziAnimation>().movey = -Time.deltaTime * y * 3;
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * z * 3;
        }
        else
        {
            GetComponent<HouziAnimation>().movey = 0f;
            GetComponent<HouziAnimation>().movez = 0f;
        }

        // Ends in jumpdaiji rather than idle, with state reset to hit0.
        if (gameObject.GetComponent<Animation>()["beiji06"].time > gameObject.GetComponent<Animation>()["beiji06"].length-0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;

            gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// Same as hit6 on beiji07, including the 0.1 s push window and the jumpdaiji hand-over.
    /// </summary>
    void hit7()
    {
        gameObject.GetComponent<Animation>().Play("beiji07");
        gameObject.GetComponent<Animation>()["beiji07"].speed = 1;
        if (gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {
            GetComponent<HouziAnimation>().zhuan();
        }

        if (gameObject.GetComponent<Animation>()["beiji07"].time > 0 && gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            GetComponent<HouziAnimation>().movey = -Time.deltaTime * y * 3;
            GetComponent<HouziAnimation>().movez = -Time.deltaTime * z * 3;
        }
        else
        {
            GetComponent<HouziAnimation>().movey = 0f;
            GetComponent<HouziAnimation>().movez = 0f;
        }

        if (gameObject.GetComponent<Animation>()["beiji07"].time > gameObject.GetComponent<Animation>()["beiji07"].length-0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;

            gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// Slam reaction: while airborne, movey is forced to -58 units per second; on the first step
    /// the CharacterController reports grounded, the impact fires once and the reaction becomes
    /// hitfukong.
    /// </summary>
    void hitxiapi()
    {
        // beijidaiji plays at 0.1 speed, so its 0.2 s turning window lasts about 2 s of game time.
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        // CrossFade over 0.2 s each step; repeated calls on a clip already fading in keep blending
        // rather than restarting it.
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        if (gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            GetComponent<HouziAnimation>().zhuan();
        }
        // isGrounded reflects the last CharacterController.Move, so landing is seen one step after
        // the contact.
        if (GetComponent<CharacterController>().isGrounded)
        {
            y = 0.5f;
            z = 1f;
            GetComponent<HouziAnimation>().movey = 0f;
            GetComponent<HouziAnimation>().movez = 0f;
            // The shake and the impact effects fire only on this landing step, because state
            // changes before the next call.
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 7f);
            dajitexiao(texiao2, 0f, 0f, -5f, 1.5f);
            dajitexiao(xueji1, 86f, 135f, 55f, 3.5f);
            dajitexiao(xueji2, 178f, 135f, 55f, 3.5f);
            // State switches straight to hitfukong without Houzihitfukong, so beiji_tiao is not
            // rewound; the bounce uses y 0.5 and z 1 set above.
            state = Hero_Hit.hitfukong;
        }
        else
        {
            // -0.02 × 58 = -1.16 per 0.02 s step until the ground is reached.
            GetComponent<HouziAnimation>().movey = -Time.deltaTime * 58;
        }
    }
    /// <summary>
    /// Entry point used by every hit branch: puts HouziAnimation into hit so AttackUpdate runs, and
    /// when hit1 is already the active reaction rewinds beiji01 to 0 so a repeated hit restarts it.
    /// The other Houzihit methods follow the same pattern for their own clips.
    /// </summary>
    public void Houzihit1()
    {
        gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.hit;
        // The comparison happens before state is overwritten; a switch from another reaction keeps
        // beiji01's old time, and the Play in hit1 then starts it.
        if (state == Hero_Hit.hit1)
        {
            gameObject.GetComponent<Animation>()["beiji01"].time = 0f;
        }
        // AttackUpdate picks this up on the next physics step.
        state = Hero_Hit.hit1;
    }
    public void Houzihit2()
    {
        gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit2)
        {
            gameObject.GetComponent<Animation>()["beiji02"].time = 0f;
        }
        state = Hero_Hit.hit2;
    }

    public void Houzihit3()
    {
        gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit3)
        {
            gameObject.GetComponent<Animation>()["beiji03"].time = 0f;
        }
        state = Hero_Hit.hit3;
    }

    public void Houzihit10()
    {
        gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit10)
        {
            gameObject.GetComponent<Animation>()["beiji10"].time = 0f;
        }
        state = Hero_Hit.hit10;
    }

    public void Houzihitfukong()
    {
        gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitfukong)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
        }
        state = Hero_Hit.hitfukong;
    }

    public void Houzihit6()
    {
        gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit6)
        {
            gameObject.GetComponent<Animation>()["beiji06"].time = 0f;
        }
        state = Hero_Hit.hit6;
    }

    public void Houzihit7()
    {
        gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.hit;
        if (state == Hero_Hit.hit7)
        {
            gameObject.GetComponent<Animation>()["beiji07"].time = 0f;
        }
        state = Hero_Hit.hit7;
    }

    public void Houzihitxiapi()
    {
        gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.hit;
        if (state == Hero_Hit.hitxiapi)
        {
            gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
        }
        state = Hero_Hit.hitxiapi;
    }
    /// <summary>
    /// No rewind here, so calling it again while hitdazhao is already active lets beiji01 continue
    /// from its current time.
    /// </summary>
    public void Houzihitdazhao()
    {
        gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.hit;
        state = Hero_Hit.hitdazhao;
    }

    
    /// <summary>
    /// Single entry for damage. The touching object's name selects the source: nan1's weapon,
    /// jianqi1 and nan2's weapon are tested in independent if blocks, nv1's projectiles form one
    /// else-if chain, and nv2's objects, qishou1cc and the foot bones another, so one contact
    /// applies at most one branch of each chain. The death block at the end runs on every call that
    /// passes the early returns.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // On hard 3, contacts are ignored during two windows of the monster's own attacks:
        // gongji01 between 1.1 and 1.5 s of attack1, gongji02 between 1.5 and 1.9 s of attack2.
        if (zhuangtai.hard == 3 && gameObject.GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.attack)
        {
            if (gameObject.GetComponent<HouziAttack>().state == HouziAttack.Hero_Attack.attack1 && gameObject.GetComponent<Animation>()["gongji01"].time > 1.1f && gameObject.GetComponent<Animation>()["gongji01"].time < 1.5f)
            {
                // The early return skips everything, including the death block.
                return;
            }
            else if (gameObject.GetComponent<HouziAttack>().state == HouziAttack.Hero_Attack.attack2 && gameObject.GetComponent<Animation>()["gongji02"].time > 1.5f && gameObject.GetComponent<Animation>()["gongji02"].time < 1.9f)
            {
                return;
            }
        }
        // No damage or reaction at all while HouziCaozuo.chuchang is set.
        if (gameObject.GetComponent<HouziCaozuo>().chuchang)
        {
            return;
        }
        // Above 9999 life the monster ignores every contact, including the death block.
        if (life > 9999)
        {
            return;
        }
        // Touching any of these named objects sets life to 0; processing continues, so the death
        // block at the end removes the monster in the same call.
        if (other.gameObject.name == "diaoluo_hei" || other.gameObject.name == "diaoluo_hei_nan1" || other.gameObject.name == "diao_bug")
        {
            life = 0;
        }
        //男1
        if (other.gameObject.name == "wuqi_nan1" && tmpd == true)
        {
            // Full damage only when nan1's caozuo_nan1 is enabled; otherwise the hit costs 1 life
            // but still closes the gate and may queue a reaction below.
            if (nan1.GetComponent<caozuo_nan1>().enabled == true)
            {
                // When BleedBehavior.BloodAmount is under 0.2, a roll of 6 to 9 out of 0 to 9
                // (40%) adds 0.5 to it; minBloodAmount is then zeroed on every full-damage hit.
                if(BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                BleedBehavior.minBloodAmount = 0f;
                // Full damage = 15 + pingjia bonus + half of gongjiadd_nan1 + buff_gongjiadd
                // during an nan1 buff. Example: pingjia 5, gongjiadd_nan1 20, no buff gives 15 +
                // 10 + 10 = 35.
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
                // Same half-weight rule as nv2's: gongjiadd_nan1 40 adds 20.
                life -= zhuangtai.gongjiadd_nan1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                // The hit sound plays only on full-damage contacts.
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                // Reduced damage when caozuo_nan1 is disabled; the pingjia, gongjiadd and buff
                // terms are skipped as well.
                life -= 1f;
            }
            // Closing the gate and zeroing its timer here means every matching branch below runs
            // at most once per cooldown.
            tmpd = false;
            tm = 0;
            // dazhong is set only if this monster is nan1's current target_guai; the slam branches
            // below set it without that check.
            if (gameObject.transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                PersonAttack_nan1.dazhong = true;
            }
            // Default cooldown for nan1 states not given their own value below.
            mintime = 0.2f;
            // Every gated nan1 weapon contact adds 1 to nuqi_nan1, before any branch adds more.
            zhuangtai.nuqi_nan1 += 1f;
            // attack1 reaction at z 1.5: grounded and just landed (beijiluodi below luodilianzhao
            // while in jumpluodi) gives hit6, otherwise grounded gives hit1, airborne gives hit6.
            // With caozuo_nan1 disabled this happens only below hard 3.
            if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack1)
            {

                mintime = 0.3f;
                z = 1.5f;
                // The hard-3 rule recurs in many branches: below hard 3 the reaction always
                // happens, on hard 3 only when the attacker's caozuo component is enabled, so
                // those hits on hard 3 still cost life but cause no flinch.
                if (zhuangtai.hard < 3)
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        // Both conditions must hold: a monster still in jumpluodi after 0.35 s of
                        // beijiluodi counts as a normal grounded hit.
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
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
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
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
                // The effect spawns even with caozuo_nan1 disabled; combo count, rating and blood
                // effects need it enabled.
                dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // Random.Range(0, 10) returns 0 to 9 with the upper bound excluded, so < 5
                    // succeeds half the time.
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                        // xueji3's chuxue receives this monster so it can act on the struck
                        // object.
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    // attack1 is credited with weight 1 under the name putonggongji1_nan1.
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack2)
            {

                // attack2 uses z 2.5 with the hit2/hit7 pair: just landed or airborne gives hit7,
                // otherwise hit2.
                mintime = 0.3f;
                z = 2.5f;
                if (zhuangtai.hard < 3)
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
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
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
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
                // The effect's z offset differs per move: -55 for attack1, -10 here, 55 for
                // attack3.
                dajitexiao(texiao1, 0f, 0f, -10f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack3)
            {

                // attack3 keeps z 6 for the hit6 cases but lowers it to 2 before the grounded
                // hit3, where the push then gives -0.12 per 0.02 s step.
                mintime = 0.3f;
                z = 6f;
                if (zhuangtai.hard < 3)
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit6();
                        }
                        else
                        {
                            z = 2f;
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
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit6();
                        }
                        else
                        {
                            z = 2f;
                            Houzihit3();
                        }
                    }
                    else
                    {
                        Houzihit6();
                    }
                }
                // Enabled attack3 hits also shake the camera and set layuanfx to 1.
                dajitexiao(texiao1, 0f, 0f, 55f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 7f);
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongji1_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack4)
            {

                // attack4 is split by nan1's putonggongji4 time into windows 0.2-0.4, 0.5-0.7,
                // 0.8-1.0 and 1.6-1.9 s. Contacts outside them have already taken damage and
                // closed the gate above but get no reaction, combo count or rating here, and keep
                // the 0.2 s cooldown.
                mintime = 0.2f;
                if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.2f && nan1.GetComponent<Animation>()["putonggongji4"].time < 0.4f)
                {
                    // A near-zero z makes the first three windows almost push-free: hit1 writes
                    // -0.02 × 0.01 × 3 = -0.0006 per 0.02 s step.
                    z = 0.01f;
                    if (zhuangtai.hard < 3)
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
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
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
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
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        // layuanfx is the negated putonggongji4 time of this monster's
                        // HouziAnimation.target; at 0.3 s it is -0.3.
                        MouseLookcc.layuanfx = -GetComponent<HouziAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
                        dajitexiao(texiao1, 0f, 0f, 25f, 1.5f);
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                        // attack4 hits are credited at half weight, 0.5, in every window.
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                    }
                }
                else if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.5f && nan1.GetComponent<Animation>()["putonggongji4"].time < 0.7f)
                {
                    // Second window: same near-zero push, but the grounded case gives hit2 and the
                    // airborne or landing cases hit6.
                    z = 0.01f;
                    if (zhuangtai.hard < 3)
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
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
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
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
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -GetComponent<HouziAnimation>().target.GetComponent<Animation>()["putonggongji4"].time;
                        dajitexiao(texiao1, 0f, 0f, -15f, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
                            dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
                            xueji3.GetComponent<xueji1>().chuxue(gameObject);
                        }
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                    }
                }
                else if (nan1.GetComponent<Animation>()["putonggongji4"].time > 0.8f && nan1.GetComponent<Animation>()["putonggongji4"].time < 1f)
                {
                    // Third window repeats the first window's reactions.
                    z = 0.01f;
                    if (zhuangtai.hard < 3)
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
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
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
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
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        // Doubled in the third window: at 0.9 s layuanfx is -1.8.
                        MouseLookcc.layuanfx = -GetComponent<HouziAnimation>().target.GetComponent<Animation>()["putonggongji4"].time*2;
                        dajitexiao(texiao1, 0f, 0f, 25f, 1.5f);
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                    }
                }
                else if (nan1.GetComponent<Animation>()["putonggongji4"].time > 1.6f && nan1.GetComponent<Animation>()["putonggongji4"].time < 1.9f)
                {

                    // Finisher window: a 0.35 s cooldown and z 18, so hit7 pushes -0.02 × 18 × 3 =
                    // -1.08 per 0.02 s step for its first 0.1 s.
                    mintime = 0.35f;
                    z = 18f;
                    if (zhuangtai.hard < 3)
                    {
                        if (GetComponent<CharacterController>().isGrounded)
                        {
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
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
                            if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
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
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        // At 1.7 s this gives -3.4.
                        MouseLookcc.layuanfx = -GetComponent<HouziAnimation>().target.GetComponent<Animation>()["putonggongji4"].time*2;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 6f);
                        dajitexiao(texiao1, 0f, 0f, -35f, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
                            dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
                            xueji3.GetComponent<xueji1>().chuxue(gameObject);
                            // timeScale drops to 0.8 only together with the 50% blood effects.
                            Time.timeScale = 0.8f;
                        }
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "putonggongji4_nan1");
                    }
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack5)
            {

                // attack5 always uses hit10 at z 6, apart from the hard-3 rule.
                mintime = 0.3f;
                z = 6f;
                if (zhuangtai.hard < 3)
                {

                    Houzihit10();

                }
                else if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {

                    Houzihit10();

                }
                dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    // Fixed layuanfx of -2 for this move.
                    MouseLookcc.layuanfx = -2;
                    dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    // Time is slowed to 0.4 on every enabled attack5 hit; nothing in this class
                    // sets timeScale back.
                    Time.timeScale = 0.4f;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 7f);
                    zhuangtai.nuqi_nan1 += 8f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "putonggongji5_nan1");
                    // Extra 35 on top of the common damage, so the pingjia 5 example above totals
                    // 70 for attack5.
                    life -= 35;
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali2)
            {
                // dmhuali2 sets z 3.5 and y 0.5 as defaults and rolls suiji in 0 to 2 before
                // looking at the clip.
                z = 3.5f;
                y = 0.5f;
                int suiji = UnityEngine.Random.Range(0, 3);
                mintime = 0.1f;
                // Between 1.55 and 1.8 s of dimianhuali2 the monster is launched with hitfukong
                // with no push; at other times the landing/grounded/airborne choice below applies.
                if (nan1.GetComponent<Animation>()["dimianhuali2"].time > 1.55f  && nan1.GetComponent<Animation>()["dimianhuali2"].time < 1.8f)
                {
                    z = 0f;
                    y = 0.1f;
                    // The CharacterController radius is shrunk to 0.00011 in this window; no line
                    // in this class sets it back.
                    GetComponent<CharacterController>().radius = 0.00011f;
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {

                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                        // The 0.3 timeScale here requires caozuo_nan1, while the launch itself
                        // does not.
                        Time.timeScale = 0.3f;
                    }
                    Houzihitfukong();
                }
                else if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        // Just landed: z 8.5 and hit7 on rolls 0 and 2, hit6 on roll 1, so hit7
                        // comes two times in three.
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
                        // Grounded: z 3 and one of hit1, hit2, hit3 with equal odds.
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
                    // layuanfx doubles the dimianhuali2 time: 1.6 s gives 3.2.
                    MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["dimianhuali2"].time * 2;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 75f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 85f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1)
            {
                // zhongjie1: only the 0.25-0.5 s window of zhongjieji_KongZhong_1 queues a
                // reaction, a hitfukong with y 0.01 and no push; contacts at other times get no
                // reaction but still count below.
                z = 3.5f;
                y = 0.5f;
                int suiji = UnityEngine.Random.Range(0, 3);
                mintime = 0.1f;
                if (nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time > 0.25f && nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time < 0.5f)
                {
                    z = 0f;
                    y = 0.01f;
                    GetComponent<CharacterController>().radius = 0.00011f;
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                    }
                    // y 0.01 makes the first band's movey 0.02 × 18.5 × 0.01 × 3 ≈ 0.011, a
                    // near-flat launch.
                    Houzihitfukong();
                }

                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time * 2;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // texiao3 is the prefab loaded in Start when none is assigned.
                    dajitexiao(texiao3, 0f, 0f, 0f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 75f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 85f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2_nan1");
                    // Extra 10 on enabled hits.
                    life -= 10;

                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmhuali1)
            {
                // dmhuali1: z -0.1 gives hit1 a movez of +0.006 per 0.02 s step. Grounded monsters
                // that did not just land take hit1 or hit2 with equal odds; airborne ones take
                // hit6.
                z = -0.1f;
                mintime = 0.1f;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit7();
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
                else
                {
                    Houzihit6();
                }
                dajitexiao(texiao1, 0f, 0f, -55f, 2.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    // Negated dimianhualijineng1 time; there is no rating call for this move.
                    MouseLookcc.layuanfx = -nan1.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 2.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 2.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishou1_2)
            {
                // qishou1_2: inside 1.4-1.6 s of dimianqishou1_2 the hit becomes hit10 at z 5.5
                // with blood effects whether or not caozuo_nan1 is enabled; at any other time the
                // usual choice applies at z 3.5.
                y = 0f;
                z = 3.5f;
                if (nan1.GetComponent<Animation>()["dimianqishou1_2"].time > 1.4f && nan1.GetComponent<Animation>()["dimianqishou1_2"].time < 1.6f)
                {
                    z = 5.5f;
                    dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    Houzihit10();
                    mintime = 0.3f;
                }
                else
                {
                    mintime = 0.3f;
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit7();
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
                    else
                    {
                        Houzihit6();
                    }
                }
                // Range(1, 350) returns an integer from 1 to 349, used as a random z rotation of
                // the effect.
                dajitexiao(texiao1, 0f, 0f, UnityEngine.Random.Range(1, 350), 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4f);
                    // Every enabled qishou1_2 hit slows time to 0.8.
                    Time.timeScale = 0.8f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "qishou_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji)
            {
                // dmzhongji always launches with hitfukong at y 1, z 0.5, ignoring grounding and
                // difficulty.
                mintime = 0.3f;
                y = 1f;
                z = 0.5f;
                Houzihitfukong();
                dajitexiao(texiao1, 0f, 0f, -95f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                    dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6f);
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3)
            {
                // dmzhongji3: the longest nan1 cooldown here, 0.6 s, and hit10 at z 8; enabled
                // hits cost an extra 35 and add 9 nuqi_nan1 on top of the common 1.
                mintime = 0.6f;
                z = 8f;
                Houzihit10();
                dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1.5f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4f, 9f);
                    zhuangtai.nuqi_nan1 += 9f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "zhongji_nan1");
                    life -= 35;
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongshangtiao)
            {
                // kongshangtiao: air launch with hitfukong at y 1.5 and z 1.5; the 0.1 s cooldown
                // lets the next contact count soon after.
                y = 1.5f;
                z = 1.5f;
                mintime = 0.1f;
                Houzihitfukong();
                dajitexiao(texiao1, 0f, 0f, 88f, 5.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(xueji1, 86f, 135f, 55f, 5.5f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 5.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 5f);
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2f;
                    Time.timeScale = 0.8f;
                    // With the common 1, nuqi_nan1 grows by 3 per enabled kongshangtiao hit.
                    zhuangtai.nuqi_nan1 += 2f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(2f, "shangtiaokong_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack1)
            {
                // kongattack1: y -2 makes hit6's movey positive: -0.02 × -2 × 3 = +0.12 per 0.02 s
                // step for the first 0.1 s.
                mintime = 0.3f;
                z = 1f;
                y = -2f;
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
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(texiao1, 0f, 0f, -25f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack2)
            {
                // kongattack2: hitfukong with y 0 gives no vertical launch, and z 0.5 gives movez
                // -0.045 per 0.02 s step.
                mintime = 0.3f;
                z = 0.5f;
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
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(texiao1, 0f, 0f, -20f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongattack3)
            {
                // kongattack3: hit6 with y and z both 0.5, so both pushes are -0.03 per 0.02 s
                // step.
                mintime = 0.3f;
                z = 0.5f;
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
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(texiao1, 0f, 0f, 15f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "putonggongjikong_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali2)
            {
                // konghuali2 follows dmhuali2 on kongzhonghuali2, with its launch window at
                // 1.65-1.85 s and y 0.2.
                z = 3f;
                y = 0.5f;
                int suiji = UnityEngine.Random.Range(0, 3);
                mintime = 0.1f;
                // Outside the launch window z stays 3 in every case, unlike dmhuali2's 8.5 for
                // landing or airborne hits.
                if (nan1.GetComponent<Animation>()["kongzhonghuali2"].time > 1.65f && nan1.GetComponent<Animation>()["kongzhonghuali2"].time < 1.85f)
                {
                    y = 0.2f;
                    z = 0f;
                    GetComponent<CharacterController>().radius = 0.00011f;
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                        Time.timeScale = 0.3f;
                    }
                    Houzihitfukong();
                }
                else if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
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
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    // Doubled clip time, as in dmhuali2: at 1.7 s layuanfx is 3.4.
                    MouseLookcc.layuanfx = nan1.GetComponent<Animation>()["kongzhonghuali2"].time * 2;
                    dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 75f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 85f, 0f, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "huali2kong_nan1");
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1)
            {
                // konghuali1 resets z and y, rolls suiji for the reaction and suiji_jiaodu in 0 to
                // 349 for a shared effect angle.
                z = 0f;
                y = 0f;
                int suiji = UnityEngine.Random.Range(0, 3);
                int suiji_jiaodu = UnityEngine.Random.Range(0, 350);
                // Between 0.2 and 0.6 s of kongzhonghuali_1, hit6 with y -8 and z 3 is queued only
                // when caozuo_nan1 is enabled; movey is then +0.48 and movez -0.18 per 0.02 s
                // step.
                if (nan1.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && nan1.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
                {
                    mintime = 0.1f;
                    y = -8f;
                    z = 3f;
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        // The combo count comes before the reaction in this window, and both are
                        // skipped with caozuo_nan1 disabled.
                        Houzihit6();
                        dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                    }
                }
                else
                {
                    mintime = 0.1f;
                    // Outside the window: y 2 and z 0, so grounded hit1-hit3 have no push while
                    // hit6/hit7 get movey -0.12 per 0.02 s step.
                    y = 2f;
                    z = 0f;
                    // Radius shrinks to 0.00001, a tenth of the value used in the launch windows.
                    GetComponent<CharacterController>().radius = 0.00001f;
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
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
                            z = 0f;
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
                        lianjicc.lianjidjs = 1f;
                        MouseLookcc.layuan = true;
                        // Negated kongzhonghuali_1 time: at 1.0 s layuanfx is -1.
                        MouseLookcc.layuanfx = -nan1.GetComponent<Animation>()["kongzhonghuali_1"].time;
                        // The same random angle turns texiao1 about z and, on the 50% roll, xueji1
                        // and xueji2 about y.
                        dajitexiao(texiao1, 0f, 0f, suiji_jiaodu, 1.5f);
                        if (UnityEngine.Random.Range(0, 10) < 5)
                        {
                            dajitexiao(xueji1, 0f, suiji_jiaodu, -5f, 1.5f);
                            dajitexiao(xueji2, 0f, suiji_jiaodu, 0f, 1.5f);
                        }
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 5f);
                        wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "hualikong_nan1");
                    }
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.konghuali1_2)
            {
                // konghuali1_2: hitfukong at y 0.3 with no push and a shrunken radius.
                y = 0.3f;
                z = 0f;
                mintime = 0.3f;
                Houzihitfukong();
                GetComponent<CharacterController>().radius = 0.00001f;
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // Time slows to 0.4 only with caozuo_nan1 enabled.
                    Time.timeScale = 0.4f;
                    dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                    dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                    dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2)
            {
                // kongxiapi_2: the slam branch repeats the gate reset made above and sets dazhong
                // without the target_guai check.
                tmpd = false;
                tm = 0;
                PersonAttack_nan1.dazhong = true;
                mintime = 0.3f;
                // This branch was chosen on kongxiapi_2, so the condition holds and Houzihitxiapi
                // is always queued.
                if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongxiapi_2 || nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
                {
                    Houzihitxiapi();
                }


                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1f;
                    Time.timeScale = 0.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
                    life -= 35;
                }
            }
            else if (nan1.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.xiapiluodi)
            {
                // Reached when nan1's animation state is xiapiluodi while its attack state matched
                // none of the branches above; same slam without the 0.5 timeScale.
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
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(3f, "xiapi_nan1");
                    life -= 35;
                }
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
            {
                // dazhao1_1: every gated contact zeroes nuqi_nan1. The dazhao3 time selects the
                // reaction: before 1 s hit1, 1.25-1.5 s a hitfukong launch, 1.6-6 s repeated hit6,
                // 6.4-6.8 s the slam; contacts in the gaps between get no reaction.
                zhuangtai.nuqi_nan1 = 0f;
                mintime = 0.15f;
                z = 0f;
                // z starts at 0, so contacts in the gaps leave z at 0 for whatever reaction is
                // already running.
                if (nan1.GetComponent<Animation>()["dazhao3"].time < 1f)
                {
                    z = 1f;
                    Houzihit1();
                }
                else if (nan1.GetComponent<Animation>()["dazhao3"].time > 1.25f && nan1.GetComponent<Animation>()["dazhao3"].time < 1.5f)
                {
                    // Launch with y 1.2: first-band movey is 0.02 × 18.5 × 1.2 × 3 ≈ 1.33 per 0.02
                    // s step.
                    z = 1f;
                    y = 1.2f;
                    Houzihitfukong();
                    Time.timeScale = 0.4f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 5f);
                }
                else if (nan1.GetComponent<Animation>()["dazhao3"].time > 1.6f && nan1.GetComponent<Animation>()["dazhao3"].time < 6f)
                {
                    // Middle stretch: hit6 with y -0.2 gives movey +0.012 and movez -0.03 per 0.02
                    // s step.
                    z = .5f;
                    y = -0.2f;
                    Houzihit6();
                    MouseLookcc.layuan = true;
                    // layuanfx scales with the clip: at 3.5 s it is -0.35.
                    MouseLookcc.layuanfx = -nan1.GetComponent<Animation>()["dazhao3"].time*.1f;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 5f);
                    // Two stretches, 3.3-3.8 s and 4.9-5.2 s, also slow time to 0.3.
                    if ((nan1.GetComponent<Animation>()["dazhao3"].time > 3.3f && nan1.GetComponent<Animation>()["dazhao3"].time < 3.8f)
                        || (nan1.GetComponent<Animation>()["dazhao3"].time > 4.9f && nan1.GetComponent<Animation>()["dazhao3"].time < 5.2f))
                    {
                        Time.timeScale = 0.3f;
                    }
                }
                else if (nan1.GetComponent<Animation>()["dazhao3"].time > 6.4f && nan1.GetComponent<Animation>()["dazhao3"].time < 6.8f)
                {
                    // The closing slam uses hitxiapi with its strong downward movey until the
                    // monster lands.
                    Houzihitxiapi();
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4f, 8f);
                    Time.timeScale = 0.3f;
                }
                // Range(0, 180) gives a random z rotation from 0 to 179 degrees.
                dajitexiao(texiao1, 0f, 0f, UnityEngine.Random.Range(0, 180), 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f, "dazhao_nan1");
                }
                // Extra 2 per contact whether or not caozuo_nan1 is enabled.
                life -= 2;
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi)
            {
                // dmyuancheng_yuandi: the push scales with distance in the opposite sign to normal
                // knock-back.
                mintime = 0.1f;
                // At 10 units z is -10, so hit1's movez is +0.6 per 0.02 s step for the first 0.3
                // s of beiji01; at 2 units it is +0.12.
                z = -Vector3.Distance(nan1.transform.position, gameObject.transform.position) * 1f;
                Houzihit1();
                dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1.5f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                }
            }
        }

        // jianqi1 shares nan1's gate: full damage is 10 + pingjia bonus + half gongjiadd_nan1 +
        // buff, or 1 when caozuo_nan1 is disabled. Every gated contact launches with hitfukong at
        // y 0.5, z 1 and sets dazhong without the target_guai check.
        if (other.gameObject.name == "jianqi1" && tmpd == true)
        {
            if (nan1.GetComponent<caozuo_nan1>().enabled == true)
            {
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 1.5f;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 8f);
                dajitexiao(texiao1, 0f, 0f, -55f, 3.5f);
                // > 4 selects 5 to 9, half of the rolls.
                if (UnityEngine.Random.Range(0, 10) > 4)
                {
                    dajitexiao(xueji1, 86f, 135f, 55f, 3.5f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 3.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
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
                life -= zhuangtai.gongjiadd_nan1 * 0.5f;
                if (zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }

                // jianqi1 adds 1 nuqi_nan1 only on full-damage contacts.
                zhuangtai.nuqi_nan1 += 1f;
                wupin.GetComponent<lianjicc>().addpingjia_nan1(1f, "yuancheng_nan1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                life -= 1f;
            }
            tmpd = false;
            tm = 0;
            PersonAttack_nan1.dazhong = true;
            mintime = 0.3f;
            y = 0.5f;
            z = 1f;
            // No hard-3 rule: the launch is queued for every gated jianqi1 contact.
            Houzihitfukong();
        }
        //--------------------------------------------男2
        if (other.gameObject.name == "wuqi_nan2" && tmpd2 == true)
        {
            // nan2's weapon block follows nan1's layout with nan2's components and gate: full
            // damage base is 20, and every gated contact adds 1.5 nuqi_nan2.
            if (nan2.GetComponent<caozuo_nan2>().enabled == true)
            {
                // Same BloodAmount roll as nan1: 40% when below 0.2.
                if(BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                BleedBehavior.minBloodAmount = 0f;
                // Example: pingjia 7, gongjiadd_nan2 10, a running nan2 buff with buff_gongjiadd 8
                // gives 20 + 25 + 5 + 8 = 58.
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
            else
            {
                life -= 1f;
            }
            // The gate closes whether or not caozuo_nan2 is enabled.
            tmpd2 = false;
            tm2 = 0;
            // dazhong for nan2 is set only when this monster is nan2's target_guai.
            if (gameObject.transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
            {
                PersonAttack_nan2.dazhong = true;
            }
            mintime2 = 0.2f;
            // This 1.5 is added before the dazhao1_1 to dazhao1_3 branches subtract 1.5, which
            // leaves nuqi_nan2 unchanged for those moves.
            zhuangtai.nuqi_nan2 += 1.5f;
            if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack1)
            {
                // nan2's attack1-3 hits count toward xinshoupuji while xinshoutck.puji is set.
                if (xinshouui != null)
                {
                    if (xinshouui.GetComponent<xinshoutck>().puji == true)
                    {
                        xinshoupuji++;
                    }
                }
                // attack1 keeps z 5.5 for the hit6 cases and lowers it to 2.5 for the grounded
                // hit1, where movez becomes -0.15 per 0.02 s step.
                mintime2 = 0.3f;
                z = 5.5f;
                if (zhuangtai.hard < 3)
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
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
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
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
                // texiao1 is turned 40 degrees about z for this move.
                dajitexiao(texiao1, 0f, 0f, 40f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji1_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack2)
            {
                if (xinshouui != null)
                {
                    if (xinshouui.GetComponent<xinshoutck>().puji == true)
                    {
                        xinshoupuji++;
                    }
                }
                // attack2 at z 5.5: unlike nan1's attack2, grounded hits use hit6, and just-landed
                // or airborne ones hit7.
                mintime2 = 0.3f;
                z = 5.5f;
                if (zhuangtai.hard < 3)
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit7();
                        }
                        else
                        {
                            // hit6 on the ground still runs its 0.1 s push and ends in jumpdaiji.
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
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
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
                dajitexiao(texiao1, 0f, 0f, 15f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    // attack2 adds a small shake that attack1 lacks.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3f);
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongji2_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack3)
            {
                if (xinshouui != null)
                {
                    if (xinshouui.GetComponent<xinshoutck>().puji == true)
                    {
                        xinshoupuji++;
                    }
                }
                // attack3 always uses hit10 at z 6, apart from the hard-3 rule.
                mintime2 = 0.3f;
                z = 6f;
                if (zhuangtai.hard < 3)
                {
                    Houzihit10();

                }
                else if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {

                    Houzihit10();

                }
                dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -2;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 8f);
                    // Enabled attack3 hits slow time to 0.7, add 6.5 nuqi_nan2 and cost an extra
                    // 35.
                    Time.timeScale = 0.7f;
                    zhuangtai.nuqi_nan2 += 6.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
                    life -= 35;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.zhongjie)
            {
                // zhongjie: the hit10 reaction and the effect happen whether or not caozuo_nan2 is
                // enabled, with no hard-3 rule.
                mintime2 = 0.3f;
                z = 6f;
                // hit10 at z 6 gives movez -0.36 per 0.02 s step for 0.55 s.
                Houzihit10();
                dajitexiao(texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 8f);
                    Time.timeScale = 0.7f;
                    zhuangtai.nuqi_nan2 += 2.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji3_nan2");
                    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                    // Extra 55 on enabled hits.
                    life -= 55;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.attack5)
            {
                // attack5 always queues hit3 at z 2 and spawns texiao2 regardless of caozuo_nan2.
                mintime2 = 0.3f;
                z = 2f;
                Houzihit3();
                dajitexiao(texiao2, 0f, 0f, -55f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                    // Range(1, 10) returns 1 to 9, so < 5 succeeds four times in nine.
                    if (UnityEngine.Random.Range(1, 10) < 5)
                    {
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    // Enabled attack5 hits slow time to 0.4.
                    Time.timeScale = 0.4f;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 8f);
                    zhuangtai.nuqi_nan2 += 2.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time > 3f)
            {
                // dazhao1_4 is split over three branches by dazhao2new time: this one takes times
                // over 3 s, the branch further down takes times under 2 s, and the last dazhao1_4
                // branch catches 2 to 3 s, e.g. a contact at 2.5 s.
                mintime2 = 0.3f;
                z = 2f;
                // Over 4 s the hit is hit10 at z 8 with a 0.3 timeScale; between 3 and 4 s it is
                // hit6 or hit7 with equal odds at z 2.
                if (nan2.GetComponent<Animation>()["dazhao2new"].time > 4f)
                {
                    z = 8f;
                    Houzihit10();
                    Time.timeScale = 0.3f;
                }
                else if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    Houzihit6();
                }
                else
                {
                    Houzihit7();
                }
                dajitexiao(texiao2, 0f, 0f, -55f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.3f, 5f);
                    zhuangtai.nuqi_nan2 += 8.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(3f, "putonggongji5_nan2");
                }
                // Extra 35 whether or not caozuo_nan2 is enabled.
                life -= 35;

            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao1)
            {
                // dmshangtiao1 for nan2: launch with hitfukong at y 1, z 1; no rating, nuqi bonus
                // or extra damage.
                mintime2 = 0.3f;
                y = 1f;
                z = 1f;
                Houzihitfukong();
                dajitexiao(texiao1, 0f, 0f, 88f, 2.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(xueji1, 86f, 135f, 55f, 2.5f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 2.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmshangtiao2)
            {
                // dmshangtiao2: a very short 0.1 s cooldown with a near-flat launch.
                mintime2 = 0.1f;
                // y 0.008 gives a first-band movey of 0.02 × 18.5 × 0.008 × 3 ≈ 0.009 per 0.02 s
                // step.
                y = 0.008f;
                z = 1.3f;
                Houzihitfukong();
                dajitexiao(texiao1, 0f, 0f, 55f, 6f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // < 8 means 0 to 7, 80% of the rolls.
                    if (UnityEngine.Random.Range(0, 10) < 8)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 7f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 7f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "shangtiaozhuijia_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali2)
            {
                // dmhuali2 hits count toward xinshoupuji while xinshoutck.jineng is set.
                if (xinshouui != null)
                {
                    if (xinshouui.GetComponent<xinshoutck>().jineng == true)
                    {
                        xinshoupuji++;
                    }
                }
                // z 0.5 and a suiji roll in 0 to 2 are set before the clip is examined.
                z = .5f;
                int suiji = UnityEngine.Random.Range(0, 3);
                mintime2 = 0.1f;
                // Before 1.65 s of nan2's dimianhuali2 every hit is hit7 or hit6 by roll,
                // regardless of grounding, with y 1; from 1.65 s on it becomes a hitfukong launch
                // at y 0.4 with no push.
                if (nan2.GetComponent<Animation>()["dimianhuali2"].time < 1.65f)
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
                    // Same radius shrink as nan1's launch windows.
                    GetComponent<CharacterController>().radius = 0.00011f;
                    z = 0f;
                    y = 0.4f;
                    Houzihitfukong();
                }
                // Random z rotation from 0 to 349 degrees.
                dajitexiao(texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 75f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 85f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.8f, 6f);
                    // This timeScale test reads nan1's dimianhuali2 clip.
                    if (nan1.gameObject.GetComponent<Animation>()["dimianhuali2"].time > 1.65f)
                    {
                        Time.timeScale = 0.5f;
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "huali_nan2");
                    life -= 10;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmhuali1)
            {
                // dmhuali1 for nan2 mirrors nan1's: z -0.1, a 0.1 s cooldown and the hit1/hit2
                // coin flip for grounded monsters that did not just land.
                z = -0.1f;
                mintime2 = 0.1f;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit7();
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
                else
                {
                    Houzihit6();
                }
                dajitexiao(texiao1, 0f, 0f, UnityEngine.Random.Range(0, 350), 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    // < 4 means 0 to 3, so blood effects on 40% of enabled hits.
                    if (UnityEngine.Random.Range(0, 10) < 4)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, .5f, 1f);
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f, "putonggongjibianzhao_nan2");
                    life -= 10;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou1_2)
            {
                // qishou1_2 for nan2: the usual landing/grounded/airborne choice at z 3.5 with a
                // 0.1 s cooldown and no rating.
                y = 0f;
                z = 3.5f;
                mintime2 = 0.1f;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit7();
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
                else
                {
                    Houzihit6();
                }
                dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4f);
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.qishou2)
            {
                // qishou2: hitfukong at y 0.5, z 1.
                y = 0.5f;
                z = 1f;
                // 0.8 s, the longest cooldown nan2 uses.
                mintime2 = 0.8f;
                Houzihitfukong();
                dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 4f);
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "qishou_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmzhongji)
            {
                // dmzhongji for nan2 mirrors nan1's launch, adding 1.5 nuqi_nan2 and a 0.8
                // timeScale on enabled hits.
                mintime2 = 0.3f;
                y = 1f;
                z = 0.5f;
                Houzihitfukong();
                dajitexiao(texiao1, 0f, 0f, -95f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                    dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 6f);
                    Time.timeScale = 0.8f;
                    zhuangtai.nuqi_nan2 += 1.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(2f, "shangtiao_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4 && nan2.GetComponent<Animation>()["dazhao2new"].time < 2)
            {
                // dazhao1_4 before 2 s of dazhao2new: a dmzhongji-style launch with texiao2.
                mintime2 = 0.3f;
                y = 1f;
                z = 0.5f;
                Houzihitfukong();
                dajitexiao(texiao2, 0f, 0f, -95f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 2;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                    dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                    // < 3 means 0 to 2, so chuxue fires on 30% of enabled hits.
                    if (UnityEngine.Random.Range(0, 10) < 3)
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
                // dmzhongji3 for nan2: 0.6 s cooldown and hit10 at z 8, with no hard-3 rule.
                mintime2 = 0.6f;
                z = 8f;

                Houzihit10();
                dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = 1.5f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4f, 9f);
                    Time.timeScale = 0.8f;
                    // Extra 40 when zhuangtai.rumo is above 0.1, otherwise 70.
                    if (zhuangtai.rumo > 0.1f)
                    {
                        life -= 40;
                    }
                    else
                    {
                        life -= 70;
                    }

                    zhuangtai.nuqi_nan2 += 3.5f;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "zhongji_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongshangtiao)
            {
                // kongshangtiao for nan2: launch at y 1.5 and z 3.5; movez is -0.315 per 0.02 s
                // step in every band. No nuqi, rating or timeScale change.
                y = 1.5f;
                z = 3.5f;
                mintime2 = 0.3f;
                Houzihitfukong();
                dajitexiao(texiao1, 0f, 0f, 88f, 5.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(xueji1, 86f, 135f, 55f, 5.5f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 5.5f);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                }
            }

            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack1)
            {
                // kongattack1 for nan2: hit6 at y 0.5, so movey is -0.03 per 0.02 s step, where
                // nan1's version uses y -2.
                mintime2 = 0.2f;
                z = 1f;
                // z 1 gives movez -0.06 per 0.02 s step for 0.1 s.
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
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack2)
            {
                // kongattack2 for nan2: hit7 at z and y 0.5.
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
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(texiao1, 0f, 0f, -20f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "putonggongjikong_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongattack3)
            {
                // kongattack3: hitfukong at y 0.1 with a 0.15 s cooldown; counted as a combo hit
                // but given no rating.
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
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(texiao1, 0f, 0f, 35f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 85f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 95f, 0f, 1.5f);
                    }
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali2)
            {
                // konghuali2 for nan2: launch window 1.65-1.85 s of kongzhonghualijineng_2;
                // outside it z stays 3.
                z = 3f;
                y = 0.5f;
                int suiji = UnityEngine.Random.Range(0, 3);
                mintime2 = 0.1f;
                // y 0.8 gives a first-band movey of about 0.89 per 0.02 s step.
                if (nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time > 1.65f && nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time < 1.85f)
                {
                    y = 0.8f;
                    z = 0f;
                    // The shake and the 0.3 timeScale here fire even when caozuo_nan2 is disabled.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 5f);
                    Time.timeScale = 0.3f;
                    Houzihitfukong();
                }
                else if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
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
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(texiao1, 0f, 0f, 5f, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 75f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 85f, 0f, 1.5f);
                    }
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1)
            {
                // konghuali1 for nan2 follows nan1's, with differences noted below.
                z = 0f;
                y = 0f;
                int suiji = UnityEngine.Random.Range(0, 3);
                int suiji_jiaodu = UnityEngine.Random.Range(0, 350);
                if (nan2.GetComponent<Animation>()["kongzhonghuali_1"].time > 0.2f && nan2.GetComponent<Animation>()["kongzhonghuali_1"].time < 0.6f)
                {
                    // The 0.2-0.6 s window uses a 0.3 s cooldown here instead of nan1's 0.1.
                    mintime2 = 0.3f;
                    y = -8f;
                    z = 3f;
                    if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                    {
                        lianjicc.lianji++;
                        lianjicc.lianjidjs = 1f;
                        Houzihit6();
                        dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                    }
                }
                else
                {
                    // Outside the window the shake fires every time, and the combo count and
                    // effects below run without a caozuo_nan2 check.
                    mintime2 = 0.1f;
                    y = 2f;
                    z = 0f;
                    // Shake comes before the reaction choice.
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3f);
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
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
                            z = 0f;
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

                    // Counted whether or not caozuo_nan2 is enabled.
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    dajitexiao(texiao1, 0f, 0f, suiji_jiaodu, 1.5f);
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, suiji_jiaodu, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, suiji_jiaodu, 0f, 1.5f);
                    }
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.konghuali1_2)
            {
                // konghuali1_2 for nan2: the combo count, launch, 0.4 timeScale and effects do not
                // depend on caozuo_nan2.
                y = 0.3f;
                z = 0f;
                mintime2 = 0.3f;
                // Counted before the launch.
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Houzihitfukong();
                Time.timeScale = 0.4f;
                dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongqishou_1)
            {
                // kongqishou_1: grounded hits use the landing check and the hit1/hit2 coin flip,
                // all at z 3.5 and y 2.
                y = 2f;
                z = 3.5f;
                mintime2 = 0.1f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4f);
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit7();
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
                else
                {
                    // Airborne hits take hit6 or hit7 with equal odds.
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        Houzihit7();
                    }
                }

                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2)
            {
                // kongxiapi_2 for nan2: the slam is queued, counted, and costs an extra 50 whether
                // or not caozuo_nan2 is enabled.
                tmpd2 = false;
                tm2 = 0;
                // Sets PersonAttack.dazhong, not PersonAttack_nan2.dazhong.
                PersonAttack.dazhong = true;
                mintime2 = 0.3f;
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
                {
                    Houzihitxiapi();
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                // With the common formula the slam totals at least 70 when caozuo_nan2 is enabled.
                life -= 50;
                wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
            }
            else if (nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
            {
                // nan2 in xiapiluodi with an attack state that matched nothing above: same slam
                // with layuanfx -1 and 3.5 more nuqi_nan2.
                tmpd2 = false;
                tm2 = 0;
                PersonAttack.dazhong = true;
                mintime2 = 0.3f;
                MouseLookcc.layuan = true;
                // Unlike the kongxiapi_2 branch, this one also sets the camera values.
                MouseLookcc.layuanfx = -1;
                if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.kongxiapi_2 || nan2.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
                {
                    Houzihitxiapi();
                }
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                life -= 50;
                zhuangtai.nuqi_nan2 += 3.5f;
                wupin.GetComponent<lianjicc>().addpingjia_nan2(4f, "xiapi_nan2");
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
            {
                // dazhao1_1: draining 1.5 here cancels the 1.5 added for every gated contact, so
                // nuqi_nan2 is unchanged by these hits.
                zhuangtai.nuqi_nan2 -= 1.5f;
                mintime2 = 0.2f;
                z = 5.5f;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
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
                dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    life -= 10;
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
            {
                // dazhao1_2: same nuqi balance; z 6.5 for the hit6 cases, lowered to 2.5 for the
                // grounded hit3.
                zhuangtai.nuqi_nan2 -= 1.5f;
                mintime2 = 0.2f;
                z = 6.5f;
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit6();
                    }
                    else
                    {
                        z = 2.5f;
                        // Enabled dazhao1_2 hits cost an extra 15.
                        Houzihit3();
                    }
                }
                else
                {
                    Houzihit6();
                }
                dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7f);
                    life -= 15;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f, "dazhao_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
            {
                // dazhao1_3: same nuqi balance with a 0.4 s cooldown.
                zhuangtai.nuqi_nan2 -= 1.5f;
                mintime2 = 0.4f;
                // After 0.4 s of dazhao3 the hit becomes hit10 at z 6, with camera values and a
                // 0.3 timeScale when enabled; before that hit6 at z 5.
                if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                {
                    z = 6f;
                    Houzihit10();
                }
                else
                {
                    z = 5f;
                    Houzihit6();
                }
                dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (nan2.GetComponent<Animation>()["dazhao3"].time > 0.4f)
                    {
                        MouseLookcc.layuan = true;
                        MouseLookcc.layuanfx = -2;
                        Camera.main.GetComponent<CameraShake>().Shake(gameObject, 4f, 9f);
                    }
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    if (nan2.GetComponent<Animation>()["dazhao3"].time > .4f)
                    {
                        Time.timeScale = 0.3f;
                    }
                    life -= 30;
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "dazhao_nan2");
                }
            }
            else if (nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
            {
                // Last dazhao1_4 branch, reached at 2 to 3 s of dazhao2new after the earlier
                // branches take the rest.
                mintime2 = 0.1f;
                z = 0f;
                // y -3 makes hit7's movey +0.18 per 0.02 s step for 0.1 s, with no z push.
                y = -3f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 3f);
                Houzihit7();
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(texiao1, 0f, 0f, -55f, 1.5f);
                // Slows time to 0.3 regardless of caozuo_nan2.
                Time.timeScale = 0.3f;
                if (UnityEngine.Random.Range(0, 10) < 5)
                {
                    dajitexiao(xueji1, 86f, 135f, 55f, 1.5f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1.5f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                }
            }
            // A separate if after the chain; only dmyuancheng_yuandi reaches it, and no branch
            // above handles that state.
            if(nan2.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi)
            {
                mintime2 = 0.1f;
                // Distance-based pull as in nan1's version: at 5 units z is -5 and hit1's movez is
                // +0.3 per 0.02 s step.
                z = -Vector3.Distance(nan2.transform.position, gameObject.transform.position) * 1f;
                Houzihit1();
                dajitexiao(texiao1, 0f, 0f, -5f, 1.5f);
                if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                {
                    MouseLookcc.layuan = true;
                    MouseLookcc.layuanfx = -1.5f;
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    if (UnityEngine.Random.Range(0, 10) < 5)
                    {
                        dajitexiao(xueji1, 0f, 195f, -5f, 1.5f);
                        dajitexiao(xueji2, 0f, 185f, 0f, 1.5f);
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                    wupin.GetComponent<lianjicc>().addpingjia_nan2(1f, "gouzi_nan2");
                }
            }
        }

        // nv1's projectiles share tmpd3. Full qigong damage = 6 + a smaller pingjia table (3 → 1,
        // 4 → 2, 5 → 4, 6 → 7, 7 → 10) + 0.2 × gongjiadd_nv1 + 0.4 × buff_gongjiadd during an nv1
        // buff.
        if ((other.gameObject.name == "qigong(Clone)" || other.gameObject.name == "qigong_dazhao(Clone)") && tmpd3 == true)
        {
            // Added on every gated qigong contact, even when caozuo_nv1 is disabled.
            zhuangtai.nuqi_nv1 += 1f;
            // The qigong_dazhao object is consumed on contact; plain qigong objects stay unless
            // caozuo_nv1 is disabled.
            if (other.gameObject.name == "qigong_dazhao(Clone)")
            {
                Destroy(other.gameObject);
            }
            // With caozuo_nv1 enabled, a combo hit, a light shake and the scaled damage apply.
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2.5f);
                dajitexiao(texiao2, 0f, 0f, -55f, 1f);
                // > 6 means 7 to 9, 30% of the rolls.
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1f);
                }
                // Example: pingjia 4, gongjiadd_nv1 10, no buff gives 6 + 2 + 2 = 10.
                life -= 6f;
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
                // A mild 0.9 slowdown on every enabled qigong contact.
                Time.timeScale = 0.9f;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qigong_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                // With caozuo_nv1 disabled, any qigong object is destroyed on contact and costs
                // 0.5.
                Destroy(other.gameObject);
                dajitexiao(texiao2, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            // The gate closes for 0.3 s after any gated qigong contact.
            tmpd3 = false;
            tm3 = 0;
            mintime3 = 0.3f;
            y = 0f;
            z = 0.3f;
            // Grounded and just landed gives hit1 with y 0 and z 0.3 (movez -0.018 per 0.02 s
            // step); other grounded hits set y 2 and pick hit1 on rolls 6 to 9 or hit2 otherwise.
            if (zhuangtai.hard < 3)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        y = 2f;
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
                else
                {
                    // Airborne: y -2.5 and z 2.3, so hit6 or hit7 get movey +0.15 and movez -0.138
                    // per 0.02 s step.
                    y = -2.5f;
                    z = 2.3f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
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
                // The hard-3 rule for nv1: reactions need caozuo_nv1 enabled on hard 3.
                if (GetComponent<CharacterController>().isGrounded) 
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        y = 2f;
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
                else
                {
                    y = -2.5f;
                    z = 2.3f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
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
        else if (other.gameObject.name == "qishou1(Clone)" && tmpd3 == true)
        {
            // qishou1: base 10 with the standard pingjia table and half gongjiadd_nv1.
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                // huotexiao is spawned in both the enabled and the disabled branch.
                dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1f);
                    xueji3.GetComponent<xueji1>().chuxue(gameObject);
                }
                life -= 10f;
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
                // Sets huoshaotime 0.6 on HouziAnimation while resetting bingdongtime to 1 and
                // bingdongpd to 0; the bing branches set the opposite pair.
                gameObject.GetComponent<HouziAnimation>().huoshaotime = 0.6f;
                gameObject.GetComponent<HouziAnimation>().bingdongtime = 1f;
                gameObject.GetComponent<HouziAnimation>().bingdongpd = 0f;
                Time.timeScale = 0.8f;
                zhuangtai.nuqi_nv1 += 1;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou1_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            // nv1's dazhong is set on every gated qishou1 contact, unlike qigong.
            PersonAttack_nv1.dazhong = true;
            // 0.5 s cooldown.
            mintime3 = 0.5f;
            y = 0f;
            z = 0.3f;
            // Random.Range(0, 10) never returns a negative value, so this test always passes and
            // the reaction always runs; the same test recurs in the branches below.
            if ((float)UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        // Grounded hits that did not just land take hit3 with y 2 and z 5.3, so
                        // movez is -0.318 per 0.02 s step for 0.35 s.
                        y = 2f;
                        z = 5.3f;
                        Houzihit3();
                    }
                }
                else
                {
                    y = -1.5f;
                    z = 5.3f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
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
            // qishou2: base 10 with bingdongtime 0.6 and huoshaotime reset to 1.
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
                life -= 10f;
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
                gameObject.GetComponent<HouziAnimation>().bingdongtime = 0.6f;
                gameObject.GetComponent<HouziAnimation>().huoshaotime = 1f;
                gameObject.GetComponent<HouziAnimation>().huoshaopd = 0f;
                MouseLookcc.layuan = true;
                // Ten times nv1's bingwu time: 0.3 s gives layuanfx 3.
                MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["bingwu"].time * 10;
                zhuangtai.nuqi_nv1 += 1;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "qishou2_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            // The cooldown depends on whether nv1 is still playing bingwu: 0.5 s while it is, 0.15
            // s otherwise.
            if (nv1.GetComponent<Animation>().IsPlaying("bingwu"))
            {
                mintime3 = 0.5f;
            }
            else
            {
                mintime3 = 0.15f;
            }
            y = 0f;
            z = 0f;
            // Grounded: hit1 when just landed, else hit3 with y 2 and z -0.05; airborne: hit6 or
            // hit7 with y 1.5 and z -0.1.
            if ((float)UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        y = 2f;
                        // A small negative z gives hit3 a movez of +0.003 per 0.02 s step.
                        z = -0.05f;
                        Houzihit3();
                    }
                }
                else
                {
                    y = 1.5f;
                    z = -0.1f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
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
            // bing1: base 20, bingdongtime 0.6 and huoshaotime 1.
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
                // Example: pingjia 3, gongjiadd_nv1 0, no buff gives 22.5.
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
                gameObject.GetComponent<HouziAnimation>().bingdongtime = 0.6f;
                gameObject.GetComponent<HouziAnimation>().huoshaotime = 1f;
                gameObject.GetComponent<HouziAnimation>().huoshaopd = 0f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2;
                zhuangtai.nuqi_nv1 += 2;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "bing1_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0f;
            z = 0.3f;
            // Grounded monsters are launched with hitfukong at y 1.2 and z 0.3; airborne ones take
            // hit6 or hit7 with y -3.5 and z 5.3.
            if ((float)UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    // y 1.2 raises the first-band movey to about 1.33 per 0.02 s step.
                    y = 1.2f;
                    Houzihitfukong();
                }
                else
                {
                    y = -3.5f;
                    z = 5.3f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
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
            // bing2: base 30, bingdongtime 0.5, half the nuqi and rating of bing1.
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++; 
                lianjicc.lianjidjs = 1f;
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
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
                gameObject.GetComponent<HouziAnimation>().bingdongtime = 0.5f;
                gameObject.GetComponent<HouziAnimation>().huoshaotime = 1f;
                gameObject.GetComponent<HouziAnimation>().huoshaopd = 0f;
                zhuangtai.nuqi_nv1 += 0.5f;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "bing2_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            // 0.6 s cooldown, the longest for the damaging nv1 projectiles.
            mintime3 = 0.6f;
            y = 0f;
            z = 0.3f;
            if ((float)UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    // Grounded: z 1 with hit1 or hit2; airborne: y -3.5, z 1 with hit6 or hit7.
                    z = 1f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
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
                    z = 1f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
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
            // bing2jiansu: no caozuo_nv1 check and no damage; it counts a combo hit, sets
            // bingdongtime to 0.1, resets huoshaotime and huoshaopd, and queues no reaction.
            lianjicc.lianji++;
            lianjicc.lianjidjs = 1f;
            dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
            gameObject.GetComponent<HouziAnimation>().bingdongtime = 0.1f;
            gameObject.GetComponent<HouziAnimation>().huoshaotime = 1f;
            gameObject.GetComponent<HouziAnimation>().huoshaopd = 0f;
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            // The 0.7 s cooldown delays every other nv1 projectile on this monster as well.
            mintime3 = 0.7f;
            y = 0f;
            z = 0f;
        }
        else if (other.gameObject.name == "bing3(Clone)" && tmpd3 == true)
        {
            // bing3: base 100, bingdongtime 0.4, a strong shake and 5 nuqi_nv1 when enabled.
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
                // Example: pingjia 7, gongjiadd_nv1 20 and a running buff with buff_gongjiadd 10
                // gives 100 + 25 + 10 + 10 = 145.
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
                gameObject.GetComponent<HouziAnimation>().bingdongtime = 0.4f;
                gameObject.GetComponent<HouziAnimation>().huoshaotime = 1f;
                gameObject.GetComponent<HouziAnimation>().huoshaopd = 0f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 8f);
                zhuangtai.nuqi_nv1 += 5;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(4f, "bing3_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.3f;
            y = 0f;
            z = 0.3f;
            if ((float)UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    // Both grounding cases queue hit10 at z 8.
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
        else if (other.gameObject.name == "huo1(Clone)" && tmpd3 == true)
        {
            // huo1: base 20 with huoshaotime 0.6 and layuanfx -2.
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
                // Every gated huo1 contact takes hit6 or hit7 with y 3.5 and z 1.3, grounded or
                // not.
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
                gameObject.GetComponent<HouziAnimation>().huoshaotime = 0.6f;
                gameObject.GetComponent<HouziAnimation>().bingdongtime = 1f;
                gameObject.GetComponent<HouziAnimation>().bingdongpd = 0f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = -2f;
                zhuangtai.nuqi_nv1 += 1;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(2f, "huo1_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0f;
            z = 0.3f;
            if ((float)UnityEngine.Random.Range(0, 10) >= 0)
            {
                // y 3.5 makes hit6/hit7 movey -0.21 per 0.02 s step.
                y = 3.5f;
                z = 1.3f;
                if (UnityEngine.Random.Range(0, 10) > 5)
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
            // huo2: base 60 with huoshaotime 0.3.
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
                // Example: pingjia 5, gongjiadd_nv1 10, no buff gives 60 + 10 + 5 = 75.
                life -= 60;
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
                gameObject.GetComponent<HouziAnimation>().huoshaotime = 0.3f;
                gameObject.GetComponent<HouziAnimation>().bingdongtime = 1f;
                gameObject.GetComponent<HouziAnimation>().bingdongpd = 0f;
                zhuangtai.nuqi_nv1 += 1;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(1f, "huo2_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            y = 0f;
            z = 0.3f;
            if ((float)UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    // Grounded: z 5 with hit3 or hit10; airborne: y -3.5 and z 7 with hit6 or
                    // hit7.
                    z = 5f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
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
                    z = 7f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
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
            // huo3: base 20 with huoshaotime 0.1, a shake and a 0.7 timeScale.
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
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
                // The shortest huoshaotime that the fire contacts set.
                gameObject.GetComponent<HouziAnimation>().huoshaotime = 0.1f;
                gameObject.GetComponent<HouziAnimation>().bingdongtime = 1f;
                gameObject.GetComponent<HouziAnimation>().bingdongpd = 0f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, 5f);
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                Time.timeScale = 0.7f;
                zhuangtai.nuqi_nv1 += 0.5f;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f, "huo3_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.3f;
            y = 0f;
            z = 0.3f;
            if ((float)UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    // Grounded: z 5 with hit3 or hit2; airborne as in huo2.
                    z = 5f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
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
                    z = 7f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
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
            // dazhao1: every gated contact zeroes nuqi_nv1, even when caozuo_nv1 is disabled.
            zhuangtai.nuqi_nv1 = 0f;
            if (nv1.GetComponent<caozuo_nv1>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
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
                gameObject.GetComponent<HouziAnimation>().bingdongtime = 0.9f;
                gameObject.GetComponent<HouziAnimation>().huoshaotime = 1f;
                gameObject.GetComponent<HouziAnimation>().huoshaopd = 0f;
                // The shake's third argument and layuanfx follow binghuodazhao time: at 2 s they
                // are 3 and 0.5.
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2f, nv1.GetComponent<Animation>()["binghuodazhao"].time+1);
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = nv1.GetComponent<Animation>()["binghuodazhao"].time - 1.5f;
                wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f, "dazhao_nv1");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(bingtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd3 = false;
            tm3 = 0;
            PersonAttack_nv1.dazhong = true;
            mintime3 = 0.5f;
            // z is not reset here; each grounding case below writes its own value.
            y = 0f;
            if ((float)UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    // Grounded hits take hit1 or hit2 with no push; airborne ones y -3.5, z 1.
                    z = 0f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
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
                    z = 1f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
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

        //--------------------------------------------------------------------

        if (other.gameObject.name == "jian(Clone)" && tmpd4 == true)
        {

            // nv2's arrows: each gated contact adds 1 nuqi_nv2 and destroys the arrow, whether or
            // not caozuo_nv2 is enabled.
            zhuangtai.nuqi_nv2 += 1f;
            // Destroy is deferred to the end of the frame, so the arrow's other trigger contacts
            // in this step still arrive.
            Destroy(other.gameObject);
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 2f);
                dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                // > 6 means 7 to 9, 30% of the rolls.
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1f);
                }
                // Full damage = 8 + the smaller table (1, 2, 4, 7, 10) + 0.2 × gongjiadd_nv2 + 0.4
                // × buff. Example: pingjia 6, gongjiadd_nv2 20, no buff gives 8 + 7 + 4 = 19.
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
                    life -= zhuangtai.buff_gongjiadd *0.4f;
                }
                // Shows the next pool entry and resets its jianxiaoshi.showtime; jiannum 11 wraps
                // to 0, any other value increments, e.g. 4 becomes 5.
                jian[jiannum].SetActive(true);
                jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
                if (jiannum == 11)
                {
                    jiannum = 0;
                }
                else
                {
                    jiannum++;
                }
                wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            // The gate closes for only 0.05 s, so arrows arriving in quick succession still count.
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            // 0.05 s is under three 0.02 s steps.
            mintime4 = 0.05f;
            y = 0f;
            z = 0.3f;
            // Grounded: z 1, hit1 when just landed, otherwise hit1 on rolls 6 to 9 or hit2;
            // airborne: y 1, z 2.3 with hit6 or hit7. On hard 3 only with caozuo_nv2 enabled.
            if (zhuangtai.hard < 3)
            {
                
                if (GetComponent<CharacterController>().isGrounded)
                {
                    z = 1f;
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit1();
                    }
                    else if (UnityEngine.Random.Range(0, 10) > 5)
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
                    y = 1f;
                    z = 2.3f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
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
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit1();
                    }
                    else if (UnityEngine.Random.Range(0, 10) > 5)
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
                    y = 1f;
                    z = 2.3f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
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
        else if (other.gameObject.name == "shengsuocc" && tmpd4 == true && gameObject.transform == nv2.GetComponent<PersonAnimation_nv2>().target_guai)
        {
            // The rope connects only with nv2's current target_guai within 22 units of nv2;
            // farther away the contact does nothing and the gate stays open.
            if (Vector3.Distance(nv2.transform.position, gameObject.transform.position) < 22f)
            {
                // Static flag on PersonAttack_nv2 set when the rope connects.
                PersonAttack_nv2.shengzistop = true;

                // The rope object is consumed on contact.
                Destroy(other.gameObject);
                if (nv2.GetComponent<caozuo_nv2>().enabled == true)
                {
                    lianjicc.lianji++;
                    lianjicc.lianjidjs = 1f;
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.5f, 4f);
                    dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                    if (UnityEngine.Random.Range(0, 10) > 6)
                    {
                        dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                        dajitexiao(xueji2, 178f, 135f, 55f, 1f);
                    }
                    // Base 4 plus the standard pingjia table only; no gongjiadd or buff terms for
                    // the rope.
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
                    zhuangtai.nuqi_nv2 += 3f;
                    wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
                    shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
                }
                else
                {
                    dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                    life -= 0.5f;
                }
                tmpd4 = false;
                tm4 = 0;
                PersonAttack_nv2.dazhong = true;
                mintime4 = 0.05f;
                y = 0f;
                z = 0.3f;
                if ((float)UnityEngine.Random.Range(0, 10) >= 0)
                {
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                        {
                            Houzihit1();
                        }
                        else
                        {
                            // Grounded hits that did not just land use y 2 with hit1 or hit2;
                            // airborne ones y -1.5, z 2.3.
                            y = 2f;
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
                    else
                    {
                        y = -1.5f;
                        z = 2.3f;
                        if (UnityEngine.Random.Range(0, 10) > 5)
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
        else if ((other.gameObject.name == "jian_huali1(Clone)" && tmpd4 == true) || (other.gameObject.name == "jian_konghuali1(Clone)" && tmpd4 == true))
        {
            // jian_huali1 and jian_konghuali1 share this branch.
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 2f);
                // The hit effect appears only on a 30% roll, 7 to 9.
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                    dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1f);
                }
                // Damage = 8 + a table of 2, 4, 8, 14, 20 for pingjia 3-7 + 0.4 × gongjiadd_nv2 +
                // full buff. Example: pingjia 5, gongjiadd_nv2 10 gives 8 + 8 + 4 = 20.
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
                // The factors 0.5 × 0.8 make 0.4.
                life -= zhuangtai.gongjiadd_nv2 * 0.5f * 0.8f;
                if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                // Each enabled hit shows one more pool entry, as for plain arrows.
                jian[jiannum].SetActive(true);
                jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
                if (jiannum == 11)
                {
                    jiannum = 0;
                }
                else
                {
                    jiannum++;
                }
                // Only 0.2 nuqi_nv2 per hit, so 5 hits add 1.
                zhuangtai.nuqi_nv2 += 0.2f;
                wupin.GetComponent<lianjicc>().addpingjia_nv2(0.5f, "huali_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                }
                // With caozuo_nv2 disabled the contact costs 0.5, and the effect still needs its
                // 30% roll.
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            // 0.1 s cooldown with z 1 for grounded hits.
            mintime4 = 0.1f;
            y = 0f;
            z = 1f;
            if ((float)UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit1();
                    }
                    else if (UnityEngine.Random.Range(0, 10) > 5)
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
                    // Airborne: z 4 and y -2 give hit6/hit7 movez -0.24 and movey +0.12 per 0.02 s
                    // step.
                    z = 4f;
                    y = -2f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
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
        else if ((other.gameObject.name == "jian_zhongji(Clone)" && tmpd4 == true) || (other.gameObject.name == "jian_zhongji1(Clone)" && tmpd4 == true))
        {
            // jian_zhongji and jian_zhongji1 share damage and effects; their reactions differ
            // below.
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1f);
                    // chuxue fires only for grounded monsters on the 40% roll.
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                }
                // Base 35 with the standard table, half gongjiadd_nv2 and buff.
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
                // Same BloodAmount roll as the melee hits.
                if(BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                BleedBehavior.minBloodAmount = 0f;
                // 5 nuqi_nv2 per enabled hit, plus the rating at weight 3.
                zhuangtai.nuqi_nv2 += 5;
                wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.3f;
            y = 0f;
            // z 6 applies to grounded jian_zhongji hits: hit1 or hit2 push -0.36 per 0.02 s step.
            z = 6f;
            // The object's name chooses the reaction: jian_zhongji gives the usual ground choice
            // or an airborne hit6/hit7 at z 9, y -2; jian_zhongji1 always launches with hitfukong
            // at y 1, z 0.2.
            if (other.gameObject.name == "jian_zhongji(Clone)")
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit1();
                    }
                    else if (UnityEngine.Random.Range(0, 10) > 5)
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
                    z = 9f;
                    y = -2f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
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
                // Near-zero push: movez is -0.018 per 0.02 s step.
                z = .2f;
                y = 1f;
                Houzihitfukong();
            }
        }

        else if (other.gameObject.name == "jian_huali2(Clone)")
        {

            // jian_huali2 is not gated by tmpd4: each contact destroys the object, closes the
            // arrow gate for 0.1 s and activates jian_dingshen; it deals no damage itself.
            Destroy(other.gameObject);
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            mintime4 = 0.1f;

            // jian_dingshen and all its children become active.
            jian_dingshen.SetActiveRecursively(true);

        }
        else if (other.gameObject.name == "jian_dingshen" && tmpd_nv2dingshen == true && life > 0f)
        {
            // jian_dingshen ticks use their own gate and skip monsters whose life is already 0 or
            // less.
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1f, 1f);
                // Range(0, 360) turns the effect to a random angle from 0 to 359 degrees.
                dajitexiao(gongtexiao, 0f, 0f, UnityEngine.Random.Range(0, 360), 1f);
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1f);
                }
                // 4 life per tick when caozuo_nv2 is enabled, 0.1 otherwise; no pingjia, gongjiadd
                // or buff terms.
                life -= 4;
                zhuangtai.nuqi_nv2 += 0.1f;
                wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "suoming_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                dajitexiao(gongtexiao, 0f, 0f, UnityEngine.Random.Range(0, 360), 1f);
                life -= 0.1f;
            }
            // Closes the dingshen gate for 0.15 s.
            tmpd_nv2dingshen = false;
            tm_nv2dingshen = 0;
            PersonAttack_nv2.dazhong = true;
            // With a 0.02 s step this allows about one tick every 8 to 9 steps.
            mintime_nv2dingshen = 0.15f;
            y = 0f;
            z = 0f;
            if (GetComponent<CharacterController>().isGrounded)
            {
                if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                {
                    Houzihit1();
                }
                else if (UnityEngine.Random.Range(0, 10) > 5)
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
                if (UnityEngine.Random.Range(0, 10) > 5)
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
            // dazhao1_qy: base 10 with the standard table, half gongjiadd_nv2 and buff, and one
            // pool entry per hit.
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 1.6f, 5f);
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                    dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1f);
                }
                // Example: pingjia 4, gongjiadd_nv2 10, no buff gives 10 + 5 + 5 = 20.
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
                jian[jiannum].SetActive(true);
                jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
                if (jiannum == 11)
                {
                    jiannum = 0;
                }
                else
                {
                    jiannum++;
                }
                // Credited under dazhao_nv2 at weight 0.6.
                wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "dazhao_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            else
            {
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                }
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            // 0.2 s cooldown and z 0.5 for grounded hits.
            mintime4 = 0.2f;
            y = 0f;
            // Airborne hits raise z to 4 and set y -2 below.
            z = 0.5f;
            if ((float)UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit1();
                    }
                    else if (UnityEngine.Random.Range(0, 10) > 5)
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
                    z = 4f;
                    y = -2f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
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
            // dazhao2: base 160 plus the standard terms, with a 0.5 s cooldown.
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3f, 7f);
                // > 3 means 4 to 9, 60% of the rolls.
                if (UnityEngine.Random.Range(0, 10) > 3)
                {
                    dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                    dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1f);

                }
                // Example: pingjia 7, gongjiadd_nv2 20, no buff gives 160 + 25 + 10 = 195.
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
                jian[jiannum].SetActive(true);
                jian[jiannum].GetComponent<jianxiaoshi>().showtime = 0f;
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
                if (UnityEngine.Random.Range(0, 10) > 6)
                {
                    dajitexiao(gongtexiao, 0f, 0f, -55f, 1f);
                }
                life -= 0.5f;
            }
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            // 0.5 s cooldown.
            mintime4 = 0.5f;
            y = 0f;
            z = 5f;
            if ((float)UnityEngine.Random.Range(0, 10) >= 0)
            {
                // The guard always passes, so every gated dazhao2 contact queues hit10 at z 5.
                Houzihit10();
            }
        }
        //-------------------------------------------------
        else if (other.gameObject.name == "qishou1cc(Clone)" && tmpd3 == true)
        {
            // qishou1cc sits in nv2's else-if chain but uses nv1's gate tmpd3. There is no caozuo
            // check: damage is always 20 + table + half gongjiadd_nv1 + buff, with qishou1's
            // reaction choice.
            lianjicc.lianji++;
            lianjicc.lianjidjs = 1f;
            dajitexiao(huotexiao, 0f, 0f, -55f, 1f);
            if (UnityEngine.Random.Range(0, 10) > 5)
            {
                dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                dajitexiao(xueji2, 178f, 135f, 55f, 1f);
                xueji3.GetComponent<xueji1>().chuxue(gameObject);
            }
            // Example: pingjia 5, gongjiadd_nv1 10, no buff gives 20 + 10 + 5 = 35.
            life -= 20f;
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
            zhuangtai.nuqi_nv1 += 1;
            shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            // The gate closes for 0.5 s, which also blocks nv1's own projectiles on this monster.
            tmpd3 = false;
            tm3 = 0;
            mintime3 = 0.5f;
            y = 0f;
            z = 0.3f;
            if ((float)UnityEngine.Random.Range(0, 10) >= 0)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (GetComponent<Animation>()["beijiluodi"].time < luodilianzhao && GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
                    {
                        Houzihit1();
                    }
                    else
                    {
                        y = 2f;
                        z = 5.3f;
                        Houzihit3();
                    }
                }
                else
                {
                    y = -1.5f;
                    z = 5.3f;
                    if (UnityEngine.Random.Range(0, 10) > 5)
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
        else if (other.gameObject.name == "Bip01 L Toe0Nub" && tmpd4 == true || other.gameObject.name == "Bip01 R Toe0Nub" && tmpd4 == true)
        {
            // Matches the bones Bip01 L Toe0Nub and Bip01 R Toe0Nub; && binds tighter than ||, so
            // each name is paired with its own tmpd4 test.
            if (nv2.GetComponent<caozuo_nv2>().enabled == true)
            {

                lianjicc.lianji++;
                lianjicc.lianjidjs = 1f;
                MouseLookcc.layuan = true;
                MouseLookcc.layuanfx = 2f;
                dajitexiao(texiao2, 0f, 0f, -55f, 1f);
                if (UnityEngine.Random.Range(0, 10) > 5)
                {
                    dajitexiao(xueji1, 86f, 135f, 55f, 1f);
                    dajitexiao(xueji2, 178f, 135f, 55f, 1f);
                    if (GetComponent<CharacterController>().isGrounded)
                    {
                        xueji3.GetComponent<xueji1>().chuxue(gameObject);
                    }
                }
                // With caozuo_nv2 enabled the foot adds only the pingjia, gongjiadd and buff
                // terms; the flat 15 or 25 below applies in every case.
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
                // Half of gongjiadd_nv2, as in the other nv2 branches.
                life -= zhuangtai.gongjiadd_nv2 * 0.5f;
                if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                {
                    life -= zhuangtai.buff_gongjiadd;
                }
                if(BleedBehavior.BloodAmount < 0.2f && UnityEngine.Random.Range(0, 10) > 5)
                {
                    BleedBehavior.BloodAmount += 0.5f;
                }
                BleedBehavior.minBloodAmount = 0f;
                wupin.GetComponent<lianjicc>().addpingjia_nv2(3f, "zhongji_nv2");
                shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
            }
            // The gate and dazhong are reset whether or not caozuo_nv2 is enabled.
            tmpd4 = false;
            tm4 = 0;
            PersonAttack_nv2.dazhong = true;
            // Before 2.2 s of nv2's kongzhong_zhongjieji: a light launch at y 0.1, z 0.2 with a
            // 0.25 s cooldown and 15 damage.
            if (nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 2.2f)
            {
                mintime4 = 0.25f;
                z = 0.2f;
                y = 0.1f;
                Houzihitfukong();
                life -= 15;
            }
            else
            {
                // From 2.2 s on: y 0.22, z 1, a 0.1 s cooldown and 25 damage, so more contacts
                // land and each hits harder.
                mintime4 = 0.1f;
                z = 1f;
                y = 0.22f;
                Houzihitfukong();
                life -= 25;
            }
        }

        // Death block, reached by every call that passed the early returns, including calls made
        // from FixedUpdate.
        if (life <= 0)
        {
            // While xinshouui is assigned and xinshoutck.chenggong is still false, the monster
            // cannot die: life is raised by 50 and the call returns, e.g. from -5 to 45.
            if (xinshouui != null && xinshouui.GetComponent<xinshoutck>().chenggong == false)
            {
                // A monster far below zero may need several such calls; -120 becomes -70 and still
                // counts as dead on the next contact.
                life += 50;
                return;
            }
            // zhuangtai.red chooses a 0.5 height offset for the death effect, 1.5 otherwise;
            // grounding chooses siwang or siwangkong.
            if (zhuangtai.red)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    dajitexiao(siwang, 0f, 195f, -5f, 0.5f);
                }
                else
                {
                    dajitexiao(siwangkong, 0f, 195f, -5f, 0.5f);
                }
            }
            else
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    dajitexiao(siwang, 0f, 195f, -5f, 1.5f);
                }
                else
                {
                    dajitexiao(siwangkong, 0f, 195f, -5f, 1.5f);
                }
            }
            // jingyuan's jinghua_open receives the GameObject of this monster's HouziCaozuo target
            // before open() is called; that target must not be null.
            jingyuan.GetComponent<jinghua_open>().target = gameObject.GetComponent<HouziCaozuo>().target.gameObject;
            jingyuan.GetComponent<jinghua_open>().open();
            // guai.chouhen is a static reset to 0 on every death.
            guai.chouhen = 0;
            // Destroy takes effect after the current frame's updates, so the monster is moved far
            // out of play at once.
            gameObject.transform.position = new Vector3(10000f, -10000f, 100000f);
            // A roll of 0 to 2 (30%) slows time to 0.3, but only when the character this monster
            // targeted has its caozuo component enabled.
            if (UnityEngine.Random.Range(0, 10) < 3)
            {
                // If the target is none of the four transforms, time is left alone.
                if (gameObject.GetComponent<HouziCaozuo>().target == nv2)
                {
                    if (nv2.GetComponent<caozuo_nv2>().enabled == true)
                    {
                        Time.timeScale = 0.3f;
                    }
                }
                else if (gameObject.GetComponent<HouziCaozuo>().target == nan1)
                {
                    if (nan1.GetComponent<caozuo_nan1>().enabled == true)
                    {
                        Time.timeScale = 0.3f;
                    }
                }
                else if (gameObject.GetComponent<HouziCaozuo>().target == nan2)
                {
                    if (nan2.GetComponent<caozuo_nan2>().enabled == true)
                    {
                        Time.timeScale = 0.3f;
                    }
                }
                else if (gameObject.GetComponent<HouziCaozuo>().target == nv1)
                {
                    if (nv1.GetComponent<caozuo_nv1>().enabled == true)
                    {
                        Time.timeScale = 0.3f;
                    }
                }
            }
            // shuaguai is activated only if assigned.
            if (shuaguai != null)
            {
                shuaguai.SetActive(true);
            }
            // Destroy is the last step; the position move above covers the rest of the frame.
            Destroy(gameObject);
        }
    }
    /// <summary>
    /// Public entry that closes nv1's gate for 0.05 s, takes 1 life, counts a combo hit and queues
    /// hit1 or hit2 with no push. It does not run the death block; that happens on the next contact
    /// that passes OnTriggerEnter's early returns.
    /// </summary>
    public void huoshao()
    {
        tmpd3 = false;
        tm3 = 0;
        PersonAttack_nv1.dazhong = true;
        // With a 0.02 s step the gate reopens after three steps.
        mintime3 = 0.05f;
        life -= 1f;
        lianjicc.lianji++;
        lianjicc.lianjidjs = 1f;
        z = 0f;
        // < 5 selects hit1 for 0 to 4 and hit2 for 5 to 9, equal odds.
        if (UnityEngine.Random.Range(0, 10) < 5)
        {
            Houzihit1();
        }
        else
        {
            Houzihit2();
        }
    }

    /// <summary>
    /// Spawns an effect at the monster's position raised by posy, rotated by the monster's rotation
    /// plus the (x, y, z) euler offsets. The parameters y and z hide the fields of the same name,
    /// so calls never change the knock-back values.
    /// </summary>
    void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
    {
        // Unless zhuangtai.red is set, prefabs with the listed names are skipped; a null texiao
        // throws when its name is read.
        if (!zhuangtai.red)
        {
            if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
            {
                return;
            }
        }
        // Euler offsets add component-wise: a monster at yaw 90 with offsets (0, 195, -5) gives
        // (0, 285, -5).
        Vector3 fj1 = transform.rotation.eulerAngles;
        fj1 = fj1 + new Vector3(x, y, z);
        // cc is shared by every call; Quaternion is a struct, so Instantiate receives the value
        // current at the call.
        cc.eulerAngles = fj1;
        // posy is added to the world y of the monster's position, not along its local up.
        Instantiate(texiao, transform.position + new Vector3(0f, posy, 0f), cc);
    }
}
