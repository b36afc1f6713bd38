/*
 * Runs one patrolling enemy's pre-combat behaviour each frame until it switches itself to combat.
 * Update first chooses which target `fj` refers to and passes it to ZlxCaozuo and ZlxAnimation. It
 * then runs several proximity, field-of-view and raycast tests that either set the alert flags
 * `lookpd` and `lookren` or fill the `faxiantime` meter. While not alerted the enemy walks its
 * `pos` waypoints, returns to its recorded start pose, or walks to `faxianpos` after an alert.
 * While alerted, jingjie plays the "jingxia" reaction. kaishizhandou disables this component,
 * hands control to ZlxCaozuo and ZlxAnimation, and wakes the `shuaguaiwu` group.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using ralretix;

public partial class Zlxxunluo : MonoBehaviour
{
    #region Variable Declarations
    /// <summary>
    /// Optional object that kaishizhandou activates when combat starts and the group is woken.
    /// </summary>
    public GameObject duizhang_duihua;
    public GameObject fj;
    public GameObject fj_wanjia_obj;
    private GameObject fj_obj;
    private GameObject fl_obj;
    public GameObject gantaohao;
    /// <summary>
    /// Patrol waypoints. When empty, the enemy guards the position and rotation it had in Start.
    /// </summary>
    public Transform[] pos;
    /// <summary>
    /// Objects activated by kaishizhandou. Any that carry a supported enemy controller still in
    /// patrol mode are switched to combat as well.
    /// </summary>
    public GameObject[] shuaguaiwu;
    /// <summary>
    /// Five voice clips taken from the workshop container. They are used only when all five are
    /// non-null, so the array is allocated even when no mod is loaded.
    /// </summary>
    private AudioClip[] peiyin_mod;
    /// <summary>
    /// Index of the waypoint currently being walked to or waited at.
    /// </summary>
    private int num;
    /// <summary>
    /// Patrol direction for the back-and-forth waypoint walk: true steps up the indices, false
    /// steps down.
    /// </summary>
    private bool fx = true;
    private RaycastHit hit;
    /// <summary>
    /// Detection meter. It rises while the target is visible and decays at 0.3 per second
    /// otherwise. When it is above 1.5 at the moment the target is seen, combat starts.
    /// </summary>
    private float faxiantime;
    /// <summary>
    /// Throttle for the tag searches. It grows at 2 per second and resets past 1, so the searches
    /// run about every 0.5 s.
    /// </summary>
    private float feibiaojiance;
    private GameObject feibiaopos;
    private GameObject shitipos;
    /// <summary>
    /// Chooses the behaviour on arriving at a waypoint: below 4 pauses with "putongdaiji", 4 to 6
    /// pauses with "wunai", and 7 or more moves on at once.
    /// </summary>
    private int suiji;
    /// <summary>
    /// When true, waypoints are walked in a loop (last back to 0) with no pause at each one.
    /// </summary>
    public bool yizhizou;
    /// <summary>
    /// Set to 1 only when this instance raised xuetiao_zhujue.zhongjiejiui, so only this instance
    /// clears the flag again.
    /// </summary>
    private int zhongjieuipd;
    /// <summary>
    /// Time the target has spent in a qualifying attack state nearby. The alert needs more than 0.4
    /// of it without a break.
    /// </summary>
    private float gongjitimecc;
    /// <summary>
    /// Scaled time the target has spent running nearby. It grows at 1.5 per second, so the 0.18
    /// threshold is reached after about 0.12 s.
    /// </summary>
    private float zoulutimecc;
    /// <summary>
    /// Time spent walking toward `faxianpos` without arriving. After 8 s the investigation is
    /// abandoned.
    /// </summary>
    private float faxianbugtime;
    /// <summary>
    /// True after the "jingxia" reaction finishes. While set, the enemy investigates `faxianpos`
    /// instead of patrolling, and `faxiantime` does not decay.
    /// </summary>
    private bool jingjiepd;
    /// <summary>
    /// Alert flag. While it is true, Update ends by calling jingjie every frame instead of
    /// patrolling.
    /// </summary>
    public bool lookpd;
    /// <summary>
    /// True when the alert came from the target itself, so jingjie turns toward the target. False
    /// when it came from a tagged object, so jingjie looks at that object's position instead.
    /// </summary>
    public bool lookren;
    /// <summary>
    /// One-shot guard so the alert effect spawns once per play of "jingxia". It is cleared when the
    /// clip ends.
    /// </summary>
    private int texiaonum;
    /// <summary>
    /// Number of alert effects spawned over this component's life. Exceeding the difficulty limit
    /// in jingjie starts combat.
    /// </summary>
    private int gantannum;
    /// <summary>
    /// `budongpos`/`budongrot` are the home pose recorded in Start when there are no waypoints;
    /// `faxianpos` is the point investigated after an alert.
    /// </summary>
    Vector3 budongpos, budongrot, faxianpos;
    Quaternion cc;
    #endregion

    /// <summary>
    /// Must run before Update, because Update assigns `fj` from `fj_obj`/`fl_obj`, which are filled
    /// only here.
    /// </summary>
    private void Start()
    {
        // Falls back to a scene search by name when no target was assigned in the inspector.
        if(fj == null)
        {
            fj = GameObject.Find("fj");
        }
        // Whichever model reference is set on the target's PersonAttack_nan1 decides which object
        // becomes `fj_obj` and which becomes `fl_obj`. If neither is set, both stay null.
        if (fj.GetComponent<PersonAttack_nan1>().fangli_model)
        {
            fj_obj = fj;
            fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
        }
        else if (fj.GetComponent<PersonAttack_nan1>().fangjin_model)
        {
            fl_obj = fj;
            fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
        }
        // The home pose is recorded only for enemies without waypoints. The patrol code uses it as
        // the place to return to and the rotation to settle into.
        if (pos.Length == 0)
        {
            budongpos = gameObject.transform.position;
            budongrot = gameObject.transform.eulerAngles;
        }
        peiyin_mod = new AudioClip[5];
        // Clips are loaded only in mod mode and only when the workshop entry exists. Otherwise the
        // array stays all null, and jingjie keeps the effect's own clip.
        if (zhuangtai.mod)
        {
            if (WorkshopHelp.ArrWeapon[51])
            {
                peiyin_mod[0] = ((GameObject)WorkshopHelp.ArrWeapon[51]).GetComponent<AudioContainer>().audioClips[0];
                peiyin_mod[1] = ((GameObject)WorkshopHelp.ArrWeapon[51]).GetComponent<AudioContainer>().audioClips[1];
                peiyin_mod[2] = ((GameObject)WorkshopHelp.ArrWeapon[51]).GetComponent<AudioContainer>().audioClips[2];
                peiyin_mod[3] = ((GameObject)WorkshopHelp.ArrWeapon[51]).GetComponent<AudioContainer>().audioClips[3];
                peiyin_mod[4] = ((GameObject)WorkshopHelp.ArrWeapon[51]).GetComponent<AudioContainer>().audioClips[4];
            }
        }
    }

    private void Update()
    {
        // Re-resolves `fj` every frame: weapon state 4 selects `fl_obj`, and any other value
        // selects `fj_obj`.
        if (zhuangtai.fjwuqi == 4)
        {
            if(fj != fl_obj)
            {
                fj = fl_obj;
            }
        }
        else
        {
            if (fj != fj_obj)
            {
                fj = fj_obj;
            }
        }
        // With a second candidate present, the closer of `fj_obj` and `fj_wanjia_obj` wins, but
        // only within 12 units. For example, distances of 10 and 7 give squared values of 100 and
        // 49; 49 is under 144 and under 100, so `fj_wanjia_obj` is chosen. If both are beyond 12,
        // the choice made above stands. The local `num` here shadows the waypoint index field.
        if (fj_wanjia_obj)
        {
            float num = Vector3.SqrMagnitude(transform.position - fj_obj.transform.position);
            float num2 = Vector3.SqrMagnitude(transform.position - fj_wanjia_obj.transform.position);
            if (num < 12f*12f && num < num2)
            {
                fj = fj_obj;
            }
            else if (num2 < 12f*12f && num2 < num)
            {
                fj = fj_wanjia_obj;
            }
        }
        // Held true every frame while patrolling. kaishizhandou clears it when combat starts.
        maincc.ansha = true;
        // The target is pushed into the combat components every frame, so they already hold the
        // current target when they are enabled.
        gameObject.GetComponent<ZlxCaozuo>().target = fj.transform;
        gameObject.GetComponent<ZlxAnimation>().target = fj.transform;
        // Squared distance to the target. Every range test below compares it with a squared
        // radius, for example 5f*5f = 25.
        float zljl = Vector3.SqrMagnitude(gameObject.GetComponent<ZlxCaozuo>().target.position - gameObject.transform.position);
        // Alert trigger: a QTE is active while the target is within 5 units.
        if(zljl < 5f*5f && zhuangtai.QTEpd)
        {
            lookpd = true;
            lookren = true;
        }
        // Alert trigger: the target is within 5.8 units and in its hit animation state.
        if(zljl < 5.8f*5.8f && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
        {
            lookpd = true;
            lookren = true;
        }
        // Alert trigger: the target is within 8 units, in the attack animation state, and not in
        // any of the listed attack sub-states.
        if (zljl < 8f*8f && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmzhongji1 && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmzhongji2 && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu_fan && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luanwuxuli && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.qiang_xuli && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting)
        {
            // A miss jumps the timer to 99, so the 0.4 s wait is skipped and the alert fires in
            // this same frame.
            if(fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.miss)
            {
                gongjitimecc = 99f;
            }
            gongjitimecc += Time.deltaTime;
            if(gongjitimecc > 0.4f)
            {
                lookpd = true;
                lookren = true;
            }
        }
        else
        {
            // Resetting whenever the condition fails means the 0.4 s must be continuous.
            gongjitimecc = 0f;
        }
        // The running and jumping triggers apply only above difficulty 2.
        if (zhuangtai.hard > 2)
        {
            // Running counts only while the target's `zoulu` flag is off, within 6.6 units.
            if (zljl < 6.6f*6.6f && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.run && !fj.GetComponent<PersonAnimation_nan1>().zoulu)
            {
                zoulutimecc += Time.deltaTime * 1.5f;
                if (zoulutimecc > 0.18f)
                {
                    lookpd = true;
                    lookren = true;
                }
            }
            else
            {
                zoulutimecc = 0f;
            }
            // Jump landing, jump idle or jump take-off within 3.5 units alerts at once, with no
            // timer.
            if (zljl < 3.5f*3.5f && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpluodi || zljl < 3.5f*3.5f && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpdaiji || zljl < 3.5f*3.5f && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpqitiao)
            {
                lookpd = true;
                lookren = true;
            }
        }
        // Opens the close-range window when the target is within 3 units and the enemy is not
        // alerted or playing "jingxia". The two forward vectors must differ by less than 80
        // degrees, `shixue_ansha` must be 1, and there must be no second candidate.
        if (zljl < 3f*3f && lookpd == false && !gameObject.GetComponent<Animation>().IsPlaying("jingxia") && Vector3.Angle(transform.forward, gameObject.GetComponent<ZlxCaozuo>().target.forward) < 80f && zhuangtai.shixue_ansha == 1 && fj_wanjia_obj == null)
        {
            xuetiao_zhujue.zhongjiejiui = true;
            zhongjieuipd = 1;
            gameObject.GetComponent<ZlxCaozuo>().xuruotime = 1f;
        }
        else
        {
            // Clears the shared UI flag only if this instance raised it, so one enemy leaving the
            // window does not hide the flag another enemy raised.
            if (zhongjieuipd == 1)
            {
                xuetiao_zhujue.zhongjiejiui = false;
                zhongjieuipd = 0;
            }
            gameObject.GetComponent<ZlxCaozuo>().xuruotime = 0f;
        }
        // While the window is open and the right trigger is held, this enemy's transform is handed
        // to the target's PersonAnimation_nan1 as its current enemy.
        if (gameObject.GetComponent<ZlxCaozuo>().xuruotime > 0f)
        {
            if (JoyStickMapping.Instance && JoyStickMapping.Instance.RightTrigger_IsPressed)
            {
                gameObject.GetComponent<ZlxCaozuo>().target.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
                gameObject.GetComponent<ZlxCaozuo>().target.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie = gameObject.transform;
            }
        }
        // Taking a hit ends patrol immediately. Hit states 6 and 7 are first replaced through
        // Houzihit3 with `z` set to 1.2. The return skips all detection and movement for this
        // frame.
        if (gameObject.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.hit)
        {
            if (gameObject.GetComponent<ZlxHit>().state == ZlxHit.Hero_Hit.hit6 || gameObject.GetComponent<ZlxHit>().state == ZlxHit.Hero_Hit.hit7)
            {
                gameObject.GetComponent<ZlxHit>().Houzihit3();
                gameObject.GetComponent<ZlxHit>().z = 1.2f;
            }
            kaishizhandou();
            return;
        }
        // Sight range: 14 by default, 16 above difficulty 5, and 1 less when `citiao14` is
        // non-zero. For example, difficulty 6 with `citiao14` set gives 15, so the squared test
        // below uses 225.
        float num4 = 14f;
        if (zhuangtai.hard > 3)
        {
            num4 = 14f;
        }
        if (zhuangtai.hard > 5)
        {
            num4 = 16f;
        }
        if (zhuangtai.citiao14 != 0)
        {
            num4 -= 1f;
        }
        Vector3 from = gameObject.GetComponent<ZlxCaozuo>().target.position - transform.position;
        // Field of view of 85 degrees either side of forward. Outside it, the meter only decays.
        if (Vector3.Angle(from, transform.forward) < 85f)
        {
            // The target must also be within 3 units vertically of the enemy. This stops sightings
            // across floors.
            if (zljl < num4 * num4 && gameObject.GetComponent<ZlxCaozuo>().target.position.y < transform.position.y + 3f && gameObject.GetComponent<ZlxCaozuo>().target.position.y > transform.position.y - 3f)
            {
                // The ray aims 1.2 units above the target's origin and is limited to the sight
                // range. If it hits nothing, the meter is left unchanged this frame.
                if (Physics.Raycast(transform.position, gameObject.GetComponent<ZlxCaozuo>().target.position - transform.position + new Vector3(0f, 1.2f, 0f), out hit, num4))
                {
                    // A hit on layer 9, 10 or 14 counts as blocked sight, so the meter decays as
                    // if the target were unseen.
                    if (hit.collider.gameObject.layer == 9 || hit.collider.gameObject.layer == 10 || hit.collider.gameObject.layer == 14)
                    {
                        if (!jingjiepd)
                        {
                            if (faxiantime > 0f)
                            {
                                faxiantime -= Time.deltaTime * 0.3f;
                            }
                            else
                            {
                                faxiantime = 0f;
                            }
                        }
                    }
                    else
                    {
                        // The threshold is checked before this frame's increase, so combat begins
                        // on the first sighted frame after the meter has passed 1.5.
                        if (faxiantime > 1.5f)
                        {
                            faxiantime = 1.5f;
                            kaishizhandou();
                            return;
                        }
                        // Very close sightings fill the meter at 155.2 per second, passing 1.5 in
                        // about 0.01 s. Farther ones fill at 3.2 per second, needing about 0.47 s
                        // of unbroken sight from zero.
                        if (Vector3.SqrMagnitude(gameObject.GetComponent<ZlxCaozuo>().target.position - transform.position) < 3f*3f)
                        {
                            faxiantime += Time.deltaTime * 155.2f;
                        }
                        else
                        {
                            faxiantime += Time.deltaTime * 3.2f;
                        }
                        // The first sighting also raises the alert aimed at the target. This
                        // starts jingjie while the meter keeps filling on later sighted frames.
                        if (lookpd == false)
                        {
                            lookpd = true;
                            lookren = true;
                        }
                    }
                }
            }
            else if (!jingjiepd)
            {
                // Out of range or vertical band: decay at 0.3 per second, clamped at zero, and
                // paused while investigating.
                if (faxiantime > 0f)
                {
                    faxiantime -= Time.deltaTime * 0.3f;
                }
                else
                {
                    faxiantime = 0f;
                }
            }
        }
        else if (!jingjiepd)
        {
            // Outside the field of view: the same decay as above.
            if (faxiantime > 0f)
            {
                faxiantime -= Time.deltaTime * 0.3f;
            }
            else
            {
                faxiantime = 0f;
            }
        }
        // Tag lookups are costly, so they run about every 0.5 s. Between searches the cached
        // references are reused and may point to destroyed objects, which Unity treats as null.
        feibiaojiance += Time.deltaTime*2f;
        if(feibiaojiance > 1f)
        {
            feibiaojiance = 0f;
            feibiaopos = GameObject.FindGameObjectWithTag("jianshengyin");
            shitipos = GameObject.FindGameObjectWithTag("shiti");
        }
        // A "jianshengyin" object within sight range plus 3 and above the enemy's height sets the
        // meter to 1. It also raises an alert aimed at the object's position rather than at the
        // target.
        if(feibiaopos != null)
        {
            var feibiaojl = Vector3.SqrMagnitude(feibiaopos.transform.position - transform.position);
            if(feibiaojl < (num4+3f)*(num4+3f))
            {
                if(feibiaopos.transform.position.y > transform.position.y)
                {
                    faxiantime = 1f;
                    if (lookpd == false)
                    {
                        lookpd = true;
                        lookren = false;
                    }
                }
            }
        }
        // A "shiti" object within 6.6 units does the same. It is destroyed when it raises the
        // alert, so that object cannot trigger this enemy again.
        if (shitipos != null)
        {
            var shitijl = Vector3.SqrMagnitude(shitipos.transform.position - transform.position);
            if (shitijl < 6.6f*6.6f)
            {
                faxiantime = 1f;
                if (lookpd == false)
                {
                    lookpd = true;
                    lookren = false;
                    if (shitipos)
                    {
                        Destroy(shitipos);
                    }
                }
            }
        }
        // Movement below runs only while not alerted. Alerted frames go to jingjie instead.
        if (lookpd == false)
        {
            if (!jingjiepd)
            {
                // Waypoint patrol. Without waypoints, the enemy idles at or walks back to its home
                // pose.
                if (pos.Length > 0)
                {
                    // The loop acts only on index `num`, so each frame handles exactly the current
                    // waypoint.
                    for (int i = 0; i < pos.Length; i++)
                    {
                        if (num == i)
                        {
                            float num5 = Vector3.SqrMagnitude(gameObject.transform.position - pos[i].transform.position);
                            // A waypoint counts as reached within 2 units.
                            if (num5 < 2f*2f)
                            {
                                // Pauses with "putongdaiji" at 0.4 speed. The index advances only
                                // once the clip is within 0.1 + `fps.ccyanchi` seconds of its end.
                                if (suiji < 4)
                                {
                                    gameObject.GetComponent<NavMeshAgent>().enabled = false;
                                    gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                                    gameObject.GetComponent<Animation>()["putongdaiji"].speed = 0.4f * zhuangtai.shijianzanting;
                                    if (gameObject.GetComponent<Animation>()["putongdaiji"].time > gameObject.GetComponent<Animation>()["putongdaiji"].length - 0.1f - fps.ccyanchi)
                                    {
                                        // Back-and-forth walk: reaching the last waypoint turns
                                        // `fx` down and reaching the first turns it up. With three
                                        // waypoints the order is 0,1,2,1,0,1... Mathf.Min keeps
                                        // the index from passing the last waypoint.
                                        if (i == pos.Length - 1)
                                        {
                                            fx = false;
                                        }
                                        if (i == 0)
                                        {
                                            fx = true;
                                        }
                                        if (fx)
                                        {
                                            num = Mathf.Min(num + 1, pos.Length - 1);
                                        }
                                        else
                                        {
                                            num--;
                                        }
                                    }
                                }
                                else if (suiji >= 4 && suiji < 7)
                                {
                                    gameObject.GetComponent<NavMeshAgent>().enabled = false;
                                    gameObject.GetComponent<Animation>().CrossFade("wunai", 0.2f);
                                    gameObject.GetComponent<Animation>()["wunai"].speed = 1f * zhuangtai.shijianzanting;
                                    if (gameObject.GetComponent<Animation>()["wunai"].time > gameObject.GetComponent<Animation>()["wunai"].length - 0.1f - fps.ccyanchi)
                                    {
                                        if (i == pos.Length - 1)
                                        {
                                            fx = false;
                                        }
                                        if (i == 0)
                                        {
                                            fx = true;
                                        }
                                        if (fx)
                                        {
                                            num = Mathf.Min(num + 1, pos.Length - 1);
                                        }
                                        else
                                        {
                                            num--;
                                        }
                                    }
                                }
                                else if (!yizhizou)
                                {
                                    if (i == pos.Length - 1)
                                    {
                                        fx = false;
                                    }
                                    if (i == 0)
                                    {
                                        fx = true;
                                    }
                                    if (fx)
                                    {
                                        num = Mathf.Min(num + 1, pos.Length - 1);
                                    }
                                    else
                                    {
                                        num--;
                                    }
                                }
                                else
                                {
                                    if (i == pos.Length - 1)
                                    {
                                        num = 0;
                                    }
                                    else
                                    {
                                        num++;
                                    }
                                }
                            }
                            else
                            {
                                // With `lianwang` set, the agent is kept off and only the walking
                                // clip plays. Otherwise the agent walks to the waypoint at 2.3 ×
                                // 0.58, scaled by `shijianzanting`.
                                if (gameObject.GetComponent<ZlxCaozuo>().lianwang)
                                {
                                    gameObject.GetComponent<NavMeshAgent>().enabled = false;
                                }
                                else
                                {
                                    gameObject.GetComponent<NavMeshAgent>().speed = 2.3f * zhuangtai.shijianzanting * 0.58f;
                                    gameObject.GetComponent<NavMeshAgent>().enabled = true;
                                    gameObject.GetComponent<NavMeshAgent>().SetDestination(pos[i].transform.position);
                                }
                                gameObject.GetComponent<Animation>().CrossFade("zouqian_slow", 0.2f);
                                gameObject.GetComponent<Animation>()["zouqian_slow"].speed = 1f * zhuangtai.shijianzanting;
                                // The walking clip is wrapped by hand when its time passes its
                                // length.
                                if (gameObject.GetComponent<Animation>()["zouqian_slow"].time > gameObject.GetComponent<Animation>()["zouqian_slow"].length)
                                {
                                    gameObject.GetComponent<Animation>()["zouqian_slow"].time = 0f;
                                }
                                // The pause clips are rewound while walking, so each pause at the
                                // next waypoint plays from its start.
                                gameObject.GetComponent<Animation>()["putongdaiji"].time = 0f;
                                // `suiji` is decided while walking, so its value is fixed by the
                                // time the waypoint is reached.
                                if (!yizhizou)
                                {
                                    if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                                    {
                                        suiji = 4;
                                    }
                                    else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                                    {
                                        suiji = UnityEngine.Random.Range(0, 7);
                                    }
                                    else
                                    {
                                        suiji = UnityEngine.Random.Range(0, 10);
                                    }
                                    suiji = 4;
                                }
                                else
                                {
                                    // 8 always falls into the no-pause branches, matching the
                                    // looping walk.
                                    suiji = 8;
                                }
                                gameObject.GetComponent<Animation>()["wunai"].time = 0f;
                            }
                        }
                    }
                }
                else if (Vector3.SqrMagnitude(gameObject.transform.position - budongpos) < 0.3f*0.3f)
                {
                    gameObject.GetComponent<NavMeshAgent>().enabled = false;
                    gameObject.GetComponent<Animation>().CrossFade("xiuxian", 0.2f);
                    gameObject.GetComponent<Animation>()["xiuxian"].speed = 1f * zhuangtai.shijianzanting;
                    gameObject.transform.eulerAngles = Vector3.Lerp(gameObject.transform.eulerAngles, budongrot, Time.deltaTime * 2f);
                    if (gameObject.GetComponent<Animation>()["xiuxian"].time > gameObject.GetComponent<Animation>()["xiuxian"].length)
                    {
                        gameObject.GetComponent<Animation>()["xiuxian"].time = 0f;
                    }
                }
                else
                {
                    // Away from home, the enemy walks back with the same agent speed and clip used
                    // on patrol.
                    if (gameObject.GetComponent<ZlxCaozuo>().lianwang)
                    {
                        gameObject.GetComponent<NavMeshAgent>().enabled = false;
                    }
                    else
                    {
                        gameObject.GetComponent<NavMeshAgent>().speed = 2.3f * zhuangtai.shijianzanting * 0.58f;
                        gameObject.GetComponent<NavMeshAgent>().enabled = true;
                        gameObject.GetComponent<NavMeshAgent>().SetDestination(budongpos);
                    }
                    gameObject.GetComponent<Animation>().CrossFade("zouqian_slow", 0.2f);
                    gameObject.GetComponent<Animation>()["zouqian_slow"].speed = 1f * zhuangtai.shijianzanting;
                    if (gameObject.GetComponent<Animation>()["zouqian_slow"].time > gameObject.GetComponent<Animation>()["zouqian_slow"].length)
                    {
                        gameObject.GetComponent<Animation>()["zouqian_slow"].time = 0f;
                    }
                }
            }
            else
            {
                // Investigation after an alert: within 4.2 units of `faxianpos`, the enemy stops
                // and plays "wunai". The clip's end clears `jingjiepd` and returns to patrol.
                float num6 = Vector3.SqrMagnitude(gameObject.transform.position - faxianpos);
                if (num6 < 4.2f*4.2f)
                {
                    gameObject.GetComponent<NavMeshAgent>().enabled = false;
                    gameObject.GetComponent<Animation>().CrossFade("wunai", 0.2f);
                    gameObject.GetComponent<Animation>()["wunai"].speed = 0.9f * zhuangtai.shijianzanting;
                    if (gameObject.GetComponent<Animation>()["wunai"].time > gameObject.GetComponent<Animation>()["wunai"].length - 0.1f - fps.ccyanchi)
                    {
                        jingjiepd = false;
                    }
                    faxianbugtime = 0f;
                }
                else
                {
                    // If the point is not reached within 8 s, investigation is abandoned and the
                    // enemy returns to patrol.
                    faxianbugtime += Time.deltaTime;
                    if(faxianbugtime > 8f)
                    {
                        faxianbugtime = 0f;
                        jingjiepd = false;
                    }
                    if (gameObject.GetComponent<ZlxCaozuo>().lianwang)
                    {
                        gameObject.GetComponent<NavMeshAgent>().enabled = false;
                    }
                    else
                    {
                        // Investigation moves faster than patrol: 2.3 × 1.4, with "zoulu" at 1.4
                        // speed.
                        gameObject.GetComponent<NavMeshAgent>().speed = 2.3f * 1.4f * zhuangtai.shijianzanting;
                        gameObject.GetComponent<NavMeshAgent>().enabled = true;
                        gameObject.GetComponent<NavMeshAgent>().SetDestination(faxianpos);
                    }
                    gameObject.GetComponent<Animation>().CrossFade("zoulu", 0.2f);
                    gameObject.GetComponent<Animation>()["zoulu"].speed = 1.4f * zhuangtai.shijianzanting;
                    if (gameObject.GetComponent<Animation>()["zoulu"].time > gameObject.GetComponent<Animation>()["zoulu"].length)
                    {
                        gameObject.GetComponent<Animation>()["zoulu"].time = 0f;
                    }
                }
            }
        }
        else
        {
            jingjie();
        }
    }

    /// <summary>
    /// Switches from patrol to combat. It clears the shared flags, enables the combat components
    /// and disables this component, so Update stops running after this call.
    /// </summary>
    public void kaishizhandou()
    {
        xuetiao_zhujue.zhongjiejiui = false;
        maincc.ansha = false;
        gameObject.GetComponent<ZlxCaozuo>().xuruotime = 0f;
        gameObject.GetComponent<ZlxCaozuo>().xunluo = false;
        gameObject.GetComponent<ZlxAnimation>().enabled = true;
        gameObject.GetComponent<ZlxAnimation>().movebug = 50f;
        gameObject.GetComponent<ZlxCaozuo>().enabled = true;
        enabled = false;
        // The group is woken only when `quan_zhongjiepd` is off and the target is not in the
        // `shuangchi_zhongjie` attack state.
        if (!PersonAttack_nan1.quan_zhongjiepd && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shuangchi_zhongjie)
        {
            if (duizhang_duihua)
            {
                duizhang_duihua.SetActive(true);
            }
            // Each non-null entry is activated. Then every supported controller found on it is
            // checked, and a controller still in patrol mode is switched to combat the same way
            // this one was.
            for (int i = 0; i < shuaguaiwu.Length; i++)
            {
                if (shuaguaiwu[i])
                {
                    shuaguaiwu[i].SetActive(true);
                    // The neighbour's patrol component is disabled directly rather than through
                    // its kaishizhandou, so that neighbour's own `shuaguaiwu` list is not woken in
                    // turn.
                    if (shuaguaiwu[i].GetComponent<ZlxCaozuo>())
                    {
                        if (shuaguaiwu[i].GetComponent<ZlxCaozuo>().xunluo)
                        {
                            shuaguaiwu[i].GetComponent<ZlxCaozuo>().xuruotime = 0f;
                            shuaguaiwu[i].GetComponent<ZlxCaozuo>().xunluo = false;
                            shuaguaiwu[i].GetComponent<ZlxAnimation>().enabled = true;
                            shuaguaiwu[i].GetComponent<ZlxAnimation>().movebug = 50f;
                            shuaguaiwu[i].GetComponent<ZlxCaozuo>().enabled = true;
                            shuaguaiwu[i].GetComponent<Zlxxunluo>().enabled = false;
                            if (shuaguaiwu[i].GetComponent<Zlxxunluo>().duizhang_duihua)
                            {
                                shuaguaiwu[i].GetComponent<Zlxxunluo>().duizhang_duihua.SetActive(true);
                            }
                        }
                    }
                    // Unlike the branch above, this and the following kinds also get their target
                    // set to `fj`, whether or not they were still patrolling.
                    if (shuaguaiwu[i].GetComponent<XlxCaozuo>())
                    {
                        shuaguaiwu[i].GetComponent<XlxCaozuo>().target = fj.transform;
                        shuaguaiwu[i].GetComponent<XlxAnimation>().target = fj.transform;
                        if (shuaguaiwu[i].GetComponent<XlxCaozuo>().xunluo)
                        {
                            shuaguaiwu[i].GetComponent<XlxCaozuo>().xuruotime = 0f;
                            shuaguaiwu[i].GetComponent<XlxCaozuo>().xunluo = false;
                            shuaguaiwu[i].GetComponent<XlxAnimation>().enabled = true;
                            shuaguaiwu[i].GetComponent<XlxAnimation>().movebug = 50f;
                            shuaguaiwu[i].GetComponent<XlxCaozuo>().enabled = true;
                            shuaguaiwu[i].GetComponent<Xlxxunluo>().enabled = false;
                            if (shuaguaiwu[i].GetComponent<Xlxxunluo>().duizhang_duihua)
                            {
                                shuaguaiwu[i].GetComponent<Xlxxunluo>().duizhang_duihua.SetActive(true);
                            }
                        }
                    }
                    // This kind and the BTaldenix kind get no `movebug` value when switched.
                    if (shuaguaiwu[i].GetComponent<GarrovelCaozuo>())
                    {
                        shuaguaiwu[i].GetComponent<GarrovelCaozuo>().target = fj.transform;
                        shuaguaiwu[i].GetComponent<GarrovelAnimation>().target = fj.transform;
                        if (shuaguaiwu[i].GetComponent<GarrovelCaozuo>().xunluo)
                        {
                            shuaguaiwu[i].GetComponent<GarrovelCaozuo>().xuruotime = 0f;
                            shuaguaiwu[i].GetComponent<GarrovelCaozuo>().xunluo = false;
                            shuaguaiwu[i].GetComponent<GarrovelAnimation>().enabled = true;
                            shuaguaiwu[i].GetComponent<GarrovelCaozuo>().enabled = true;
                            shuaguaiwu[i].GetComponent<Dlxxunluo>().enabled = false;
                            if (shuaguaiwu[i].GetComponent<Dlxxunluo>().duizhang_duihua)
                            {
                                shuaguaiwu[i].GetComponent<Dlxxunluo>().duizhang_duihua.SetActive(true);
                            }
                        }
                    }
                    if (shuaguaiwu[i].GetComponent<TaldenixCaozuo>())
                    {
                        shuaguaiwu[i].GetComponent<TaldenixCaozuo>().target = fj.transform;
                        shuaguaiwu[i].GetComponent<TaldenixAnimation>().target = fj.transform;
                        if (shuaguaiwu[i].GetComponent<TaldenixCaozuo>().xunluo)
                        {
                            shuaguaiwu[i].GetComponent<TaldenixCaozuo>().xuruotime = 0f;
                            shuaguaiwu[i].GetComponent<TaldenixCaozuo>().xunluo = false;
                            shuaguaiwu[i].GetComponent<TaldenixAnimation>().enabled = true;
                            shuaguaiwu[i].GetComponent<TaldenixAnimation>().movebug = 50f;
                            shuaguaiwu[i].GetComponent<TaldenixCaozuo>().enabled = true;
                            shuaguaiwu[i].GetComponent<Xmyxunluo>().enabled = false;
                            if (shuaguaiwu[i].GetComponent<Xmyxunluo>().duizhang_duihua)
                            {
                                shuaguaiwu[i].GetComponent<Xmyxunluo>().duizhang_duihua.SetActive(true);
                            }
                        }
                    }
                    if (shuaguaiwu[i].GetComponent<BTaldenixCaozuo>())
                    {
                        shuaguaiwu[i].GetComponent<BTaldenixCaozuo>().target = fj.transform;
                        shuaguaiwu[i].GetComponent<BTaldenixAnimation>().target = fj.transform;
                        if (shuaguaiwu[i].GetComponent<BTaldenixCaozuo>().xunluo)
                        {
                            shuaguaiwu[i].GetComponent<BTaldenixCaozuo>().xuruotime = 0f;
                            shuaguaiwu[i].GetComponent<BTaldenixCaozuo>().xunluo = false;
                            shuaguaiwu[i].GetComponent<BTaldenixAnimation>().enabled = true;
                            shuaguaiwu[i].GetComponent<BTaldenixCaozuo>().enabled = true;
                            shuaguaiwu[i].GetComponent<BXmyxunluo>().enabled = false;
                            if (shuaguaiwu[i].GetComponent<BXmyxunluo>().duizhang_duihua)
                            {
                                shuaguaiwu[i].GetComponent<BXmyxunluo>().duizhang_duihua.SetActive(true);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Called every frame while `lookpd` is true. It re-asserts the flag, turns the enemy, and
    /// counts toward combat.
    /// </summary>
    private void jingjie()
    {
        lookpd = true;
        // Runs once near the start of each "jingxia" play, guarded by `texiaonum`. It sets the
        // investigation point, turns the enemy, and spawns the alert effect 2.5 units above the
        // enemy.
        if (gameObject.GetComponent<Animation>()["jingxia"].time < 0.2f && texiaonum == 0)
        {
            texiaonum = 1;
            if (lookren)
            {
                // Target-caused alerts record the target's position and turn toward it smoothly
                // through zhuan, keeping only the yaw.
                faxianpos = gameObject.GetComponent<ZlxCaozuo>().target.position;
                zhuan();
                gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0f);
            }
            else
            {
                // Noise-caused alerts snap to face the object, lowered by a fixed offset. The
                // "jianshengyin" object is checked second, so it wins when both exist.
                if (shitipos)
                {
                    faxianpos = shitipos.transform.position - new Vector3(0f, 0.35f, 0f);
                }
                if (feibiaopos)
                {
                    faxianpos = feibiaopos.transform.position - new Vector3(0f, 1.35f, 0f);
                }
                gameObject.transform.LookAt(faxianpos);
                gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0f);
            }
            gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0f);
            // The effect is spawned with the enemy's yaw-only rotation, held in `cc`.
            Vector3 eulerAngles = transform.rotation.eulerAngles;
            eulerAngles += new Vector3(0f, 0f, 0f);
            cc.eulerAngles = eulerAngles;
            GameObject gantan = UnityEngine.Object.Instantiate<GameObject>(gantaohao, transform.position + new Vector3(0f, 2.5f, 0f), cc);
            gantan.GetComponent<gantan_texiao>().xmyshengyin.SetActive(false);
            gantan.GetComponent<gantan_texiao>().xlxshengyin.SetActive(true);
            // A random clip is assigned only when all five voice clips loaded. Otherwise the
            // effect's existing clip plays.
            if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
            {
                gantan.GetComponent<gantan_texiao>().xlxshengyin.GetComponent<AudioSource>().clip = peiyin_mod[UnityEngine.Random.Range(0, peiyin_mod.Length - 1)];
            }
            gantan.GetComponent<gantan_texiao>().xlxshengyin.GetComponent<AudioSource>().Play();
            // Counts alerts over the component's life. It is not reset when an alert ends, so
            // repeated alerts build toward combat.
            gantannum++;
        }
        // The enemy stands still for the whole reaction.
        gameObject.GetComponent<NavMeshAgent>().enabled = false;
        gameObject.GetComponent<Animation>().CrossFade("jingxia", 0.2f);
        gameObject.GetComponent<Animation>()["jingxia"].speed = 0.9f * zhuangtai.shijianzanting;
        // Near the clip's end the alert ends and `jingjiepd` is set, so the next Update takes the
        // investigation branch toward `faxianpos`. The effect guard is cleared for the next alert.
        if (gameObject.GetComponent<Animation>()["jingxia"].time > gameObject.GetComponent<Animation>()["jingxia"].length - 0.1f - fps.ccyanchi)
        {
            lookpd = false;
            jingjiepd = true;
            if (!gameObject.GetComponent<ZlxCaozuo>().lianwang)
            {
                gameObject.GetComponent<NavMeshAgent>().speed = 2.3f;
                gameObject.GetComponent<NavMeshAgent>().enabled = true;
                texiaonum = 0;
            }
            else
            {
                gameObject.GetComponent<NavMeshAgent>().enabled = false;
                texiaonum = 0;
            }
        }
        // While the alert is aimed at the target, the investigation point follows the target and
        // the enemy keeps turning toward it every frame.
        if (lookren)
        {
            faxianpos = gameObject.GetComponent<ZlxCaozuo>().target.position;
            zhuan();
            gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0f);
        }
        // Alert limit by difficulty: 20 at difficulty 1–2, 5 at 3–4, and 2 otherwise. For example,
        // at difficulty 3 the sixth alert makes `gantannum` 6, which is over 5, so combat starts.
        int num = 2;
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            num = 20;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            num = 5;
        }
        else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
        {
            num = 2;
        }
        if (gantannum > num)
        {
            kaishizhandou();
        }
    }

    /// <summary>
    /// Turns smoothly toward the target, ignoring the height difference.
    /// </summary>
    public void zhuan()
    {
        Quaternion to = default(Quaternion);
        // The target's position is taken at the enemy's own height, so the look direction stays
        // horizontal.
        Vector3 vector = new Vector3(gameObject.GetComponent<ZlxCaozuo>().target.position.x, transform.position.y, gameObject.GetComponent<ZlxCaozuo>().target.position.z);
        // LookRotation of the vector from the target to the enemy faces away from the target.
        // Adding 180 degrees of yaw turns it to face the target.
        to = Quaternion.LookRotation(transform.position - vector);
        to.eulerAngles += new Vector3(0f, 180f, 0f);
        // The Slerp factor of 5 × deltaTime × `shijianzanting` turns only part of the way each
        // frame, so the turn eases in over successive calls.
        transform.rotation = Quaternion.Slerp(transform.rotation, to, Time.deltaTime * 5f * zhuangtai.shijianzanting);
    }
}
