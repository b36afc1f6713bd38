/*
 * Runs the patrol and alert behaviour of an enemy that also carries BTaldenixCaozuo,
 * BTaldenixAnimation, a NavMeshAgent and a legacy Animation. Each frame, Update picks which object
 * fj points at and aims both controllers at it. It then runs range, cone and raycast checks that
 * either request a reaction (lookpd and lookren) or fill the faxiantime meter. When the meter
 * passes 1.5, the enemy is hit, or the linked mechanism's menmove is set, kaishizhandou hands
 * control to the combat components and disables this script. While lookpd is set, jingjie plays
 * "jingxia" and spawns an exclamation effect, then sets jingjiepd so Update walks to faxianpos.
 * Otherwise the enemy walks the pos route or holds its starting pose.
 */
using UnityEngine;
using UnityEngine.AI;
using ralretix;

public partial class BXmyxunluo : MonoBehaviour
{
    /// <summary>
    /// Optional object shown when combat starts, both for this enemy and for any shuaguaiwu entry
    /// whose patrol script holds one.
    /// </summary>
    public GameObject duizhang_duihua;
    /// <summary>
    /// Located by the name "fj" in Start when not assigned. Start needs a PersonAttack_nan1 on it,
    /// and Update reassigns it every frame.
    /// </summary>
    public GameObject fj;
    /// <summary>
    /// The two candidates fj switches between, set in Start from PersonAttack_nan1. If neither
    /// fangli_model nor fangjin_model is set, both stay null.
    /// </summary>
    GameObject fj_obj;
    GameObject fl_obj;
    /// <summary>
    /// Prefab spawned 3.5 units above the enemy by jingjie. It must carry gantan_texiao with all
    /// three sound children assigned.
    /// </summary>
    public GameObject gantaohao;
    /// <summary>
    /// Patrol waypoints. An empty array switches Update to guarding the start pose instead of
    /// walking a route.
    /// </summary>
    public Transform[] pos;
    /// <summary>
    /// Objects woken by kaishizhandou. Null entries are skipped.
    /// </summary>
    public GameObject[] shuaguaiwu;
    /// <summary>
    /// Optional. When its tuijiguan.menmove is true, Update starts combat at once.
    /// </summary>
    public GameObject jiguanchufa;
    /// <summary>
    /// Five voice clips taken from the workshop slot in Start. jingjie uses them only when all five
    /// are non-null.
    /// </summary>
    AudioClip[] peiyin_mod;
    /// <summary>
    /// Index into pos of the waypoint currently being walked to or waited at.
    /// </summary>
    private int num;
    /// <summary>
    /// Direction of the back-and-forth route: true moves num up, false moves it down.
    /// </summary>
    private bool fx = true;
    private RaycastHit hit;
    /// <summary>
    /// Detection meter. It rises while line of sight holds, drains at 0.3 per second when sight
    /// fails and jingjiepd is false, and starts combat above 1.5.
    /// </summary>
    private float faxiantime;
    /// <summary>
    /// Scan timer grown by 2 per second, so the tag scans below run every 0.5 s.
    /// </summary>
    private float feibiaojiance;
    private GameObject feibiaopos;
    private GameObject shitipos;
    /// <summary>
    /// Chooses what happens at a reached waypoint: below 4 idles with "putongdaiji", 4 to 6 plays
    /// "wunai", 7 or more moves straight on.
    /// </summary>
    private int suiji;
    /// <summary>
    /// When true, the route loops 0..last then back to 0 with no pauses, instead of running back
    /// and forth.
    /// </summary>
    public bool yizhizou;
    private int zhongjieuipd;
    private float gongjitimecc;
    private float zoulutimecc;
    /// <summary>
    /// Time spent walking toward faxianpos. After 8 s the investigation is dropped.
    /// </summary>
    private float faxianbugtime;
    /// <summary>
    /// Set at the end of jingxia to make Update walk to faxianpos. While true, faxiantime does not
    /// drain.
    /// </summary>
    private bool jingjiepd;
    /// <summary>
    /// While true, Update delegates to jingjie each frame. jingjie clears it when jingxia nearly
    /// finishes.
    /// </summary>
    public bool lookpd = false;
    /// <summary>
    /// True when the target itself triggered the reaction, false when a noise or body did. This
    /// picks where jingjie turns and what faxianpos becomes.
    /// </summary>
    public bool lookren = false;
    /// <summary>
    /// Rotation reused by jingjie to orient the spawned exclamation effect.
    /// </summary>
    private Quaternion cc;
    /// <summary>
    /// Latch so only one exclamation is spawned per jingxia play. It is reset when the animation
    /// nears its end.
    /// </summary>
    private int texiaonum;
    /// <summary>
    /// Count of exclamations spawned. Exceeding the difficulty limit in jingjie starts combat.
    /// </summary>
    private int gantannum;
    /// <summary>
    /// budongpos and budongrot are the guard pose recorded in Start. faxianpos is where the enemy
    /// investigates after a reaction.
    /// </summary>
    Vector3 budongpos, budongrot, faxianpos;

    void Start()
    {
        // A missing reference falls back to a scene lookup by name; if that also fails, the next
        // statement throws.
        if (fj == null)
        {
            fj = GameObject.Find("fj");
        }

        // Whichever model PersonAttack_nan1 names decides the mapping. With fangli_model set, fj
        // itself becomes fj_obj and the model becomes fl_obj; with fangjin_model set, the roles
        // are mirrored.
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

        // The guard pose is recorded only for enemies without waypoints, since only that branch of
        // Update reads it.
        if (pos.Length == 0)
        {
            this.budongpos = this.gameObject.transform.position;
            this.budongrot = this.gameObject.transform.eulerAngles;
        }

        // Allocated unconditionally so jingjie's null checks on the five entries work even when
        // zhuangtai.mod is false.
        peiyin_mod = new AudioClip[5];
        if (zhuangtai.mod)
        {
            // The clips come from the AudioContainer on the ArrWeapon entry at index 54, which
            // needs at least five audioClips.
            if (WorkshopHelp.ArrWeapon[54])
            {
                peiyin_mod[0] = ((GameObject)WorkshopHelp.ArrWeapon[54]).GetComponent<AudioContainer>().audioClips[0];
                peiyin_mod[1] = ((GameObject)WorkshopHelp.ArrWeapon[54]).GetComponent<AudioContainer>().audioClips[1];
                peiyin_mod[2] = ((GameObject)WorkshopHelp.ArrWeapon[54]).GetComponent<AudioContainer>().audioClips[2];
                peiyin_mod[3] = ((GameObject)WorkshopHelp.ArrWeapon[54]).GetComponent<AudioContainer>().audioClips[3];
                peiyin_mod[4] = ((GameObject)WorkshopHelp.ArrWeapon[54]).GetComponent<AudioContainer>().audioClips[4];
            }
        }
        //敌人巡逻的时候播放巡逻动画先播放的随机时间
        gameObject.GetComponent<Animation>()["zoulu"].time = Random.Range(0, 10) * 0.1f;
    }


    /// <summary>
    /// Ordering matters: target selection and aiming come first, then every trigger check, then the
    /// early exits to combat, then sight and meter updates, and finally exactly one of reaction,
    /// investigation, patrol or guard.
    /// </summary>
    void Update()
    {
        // fj is re-picked every frame, so a change of zhuangtai.fjwuqi mid-patrol retargets the
        // enemy on the next frame.
        if (zhuangtai.fjwuqi == 4)
        {
            if (fj != fl_obj)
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

        // Set every frame while patrolling; kaishizhandou clears it when combat begins.
        maincc.ansha = true;
        // Both controllers get the same target here, and all later distance and angle reads go
        // through BTaldenixCaozuo.target.
        gameObject.GetComponent<BTaldenixCaozuo>().target = fj.transform;
        gameObject.GetComponent<BTaldenixAnimation>().target = fj.transform;
        // Squared distance, so every range test compares against a squared radius, e.g. 5 * 5 = 25
        // means within 5 units.
        float geliju = Vector3.SqrMagnitude(gameObject.GetComponent<BTaldenixCaozuo>().target.position - gameObject.transform.position);
        if (geliju < 15*15)
        {
            if(fj.GetComponent<PersonAnimation_nan1>().target_guai==null)
            { }

        }
        // Within 5 units while zhuangtai.QTEpd is set, the target is noticed.
        if (geliju < 5 * 5)
        {
            if(zhuangtai.QTEpd)
            {
                lookpd = true;
                lookren = true;
            }
        }
        // Within 5.8 units while the target's animation is in the hit state, the target is
        // noticed.
        if(geliju < 5.8f * 5.8f)
        {
            if(fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
            {

                lookpd = true;
                lookren = true;
            }
        }
        // Within 8 units while the target attacks with any state not listed here, the attack is
        // noticed only after it lasts more than 0.4 s of game time.
        if (geliju < 8 * 8 && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack
            && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao
            && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1
            && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2
            && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmzhongji1
            && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmzhongji2
            && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1
            && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2
            && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3
            && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu_fan
            && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao
            && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luanwuxuli
            && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.qiang_xuli
            && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting)
        {
            // A miss preloads the timer with 99, so it passes 0.4 in the same frame.
            if (fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.miss)
            {
                gongjitimecc = 99;
            }
            gongjitimecc += Time.deltaTime;
            if (gongjitimecc > 0.4f)
            {
                lookpd = true;
                lookren = true;
            }
        }
        else
        {
            // Any frame that breaks the condition resets the timer, so separate short attacks
            // never add up.
            gongjitimecc = 0;
        }
        // The footstep and landing checks apply only above difficulty 2.
        if (zhuangtai.hard > 2)
        {
            // Running (not walking, per zoulu) within 6.6 units is noticed after 0.18 s of
            // continuous running.
            if (geliju < 6.6f * 6.6f && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.run && !fj.GetComponent<PersonAnimation_nan1>().zoulu)
            {
                zoulutimecc += Time.deltaTime;
                if (zoulutimecc > 0.18f)
                {
                    lookpd = true;
                    lookren = true;
                }
            }
            else
            {
                zoulutimecc = 0;
            }
            // Each alternative carries its own 3.5-unit test, so this reduces to: within 3.5 units
            // and in any of the three jump states.
            if (geliju < 3.5f * 3.5f && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpluodi || (geliju < 3.5f * 3.5f && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpdaiji || geliju < 3.5f * 3.5f && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpqitiao))
            {
                lookpd = true;
                lookren = true;
            }
        }

        // Within 2 units, the target is noticed regardless of facing or cover.
        if (geliju < 2 * 2)
        {
            if (lookpd == false)
            {
                //发现主角
                lookpd = true;
                lookren = true;
            }
        }

        // Taking a hit skips all detection and goes straight to combat; the return keeps the rest
        // of the frame from running on a disabled script.
        if (gameObject.GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.hit)
        {
            kaishizhandou();
            return;
        }

        // A triggered mechanism likewise starts combat immediately.
        if (this.jiguanchufa)
        {
            if (this.jiguanchufa.GetComponent<tuijiguan>().menmove)
            {
                kaishizhandou();
                return;
            }
        }

        // Sight range is 12 units, raised to 14 above difficulty 5. The noise check below uses
        // juli + 3.
        float juli = 12;
        if (zhuangtai.hard > 3)
        {
            juli = 12;
        }
        if (zhuangtai.hard > 5)
        {
            juli = 14;
        }
        // A view cone of 80 degrees either side of forward, i.e. 160 degrees total.
        Vector3 dir = gameObject.GetComponent<BTaldenixCaozuo>().target.position - transform.position;//方向
        if (Vector3.Angle(dir, transform.forward) < 80)
        {
            if (geliju < juli * juli)
            {
                // The target must be within 3 units above or below the enemy's pivot to be seen.
                if (gameObject.GetComponent<BTaldenixCaozuo>().target.position.y < transform.position.y + 3)
                {
                    if (gameObject.GetComponent<BTaldenixCaozuo>().target.position.y > transform.position.y - 3)
                    {
                        // The ray is cast toward a point 1.2 units above the target's pivot and is
                        // limited to the sight range.
                        if (Physics.Raycast(
                            transform.position,
                            gameObject.GetComponent<BTaldenixCaozuo>().target.position - transform.position + new Vector3(0, 1.2f, 0),
                            out hit,
                            juli))
                        {
                            //碰撞不到的地方及层级
                            if (hit.collider.gameObject.layer == 9
                                || hit.collider.gameObject.layer == 10
                                || hit.collider.gameObject.layer == 14)
                            {
                                // Draining stops while investigating (jingjiepd), so suspicion is
                                // kept until the investigation ends. At 0.3 per second, a full 1.5
                                // drains in 5 s.
                                if (jingjiepd == false)
                                {
                                    if (faxiantime > 0)
                                    {
                                        faxiantime -= Time.deltaTime * 0.3f;
                                    }
                                    else
                                    {
                                        faxiantime = 0;
                                    }
                                }
                            }
                            else
                            {
                                // Past 1.5, the meter is clamped and combat starts. This is
                                // checked before adding, so the trigger fires on the frame after
                                // the threshold is crossed.
                                if (faxiantime > 1.5f)
                                {
                                    faxiantime = 1.5f;
                                    kaishizhandou();
                                    return;
                                }
                                // Within 3 units the meter fills at 155.2 per second, passing 1.5
                                // in about 0.01 s. Farther away it fills at 3.2 per second, taking
                                // 1.5 / 3.2 ≈ 0.47 s from empty.
                                if (geliju < 3 * 3)
                                {
                                    faxiantime += Time.deltaTime * 155.2f;
                                }
                                else
                                {
                                    faxiantime += Time.deltaTime * 3.2f;
                                }
                                // Being seen also starts the reaction as a target sighting.
                                if (lookpd == false)
                                {
                                    lookpd = true;
                                    lookren = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Outside the vertical band the meter drains in the same way as a blocked
                        // ray.
                        if (jingjiepd == false)
                        {
                            if (faxiantime > 0)
                            {
                                faxiantime -= Time.deltaTime * 0.3f;
                            }
                            else
                            {
                                faxiantime = 0;
                            }
                        }
                    }
                }
                else
                {
                    // Beyond sight range the meter drains too.
                    if (jingjiepd == false)
                    {
                        if (faxiantime > 0)
                        {
                            faxiantime -= Time.deltaTime * 0.3f;
                        }
                        else
                        {
                            faxiantime = 0;
                        }
                    }
                }
            }
            else
            {
                if (jingjiepd == false)
                {
                    if (faxiantime > 0)
                    {
                        faxiantime -= Time.deltaTime * 0.3f;
                    }
                    else
                    {
                        faxiantime = 0;
                    }
                }
            }
        }
        else
        {
            // Outside the view cone the meter drains too.
            if (jingjiepd == false)
            {
                if (faxiantime > 0)
                {
                    faxiantime -= Time.deltaTime * 0.3f;
                }
                else
                {
                    faxiantime = 0;
                }
            }
        }
        // FindGameObjectWithTag returns a single tagged object. The results persist between scans
        // and compare as null once their objects are destroyed.
        feibiaojiance += Time.deltaTime * 2;
        if (feibiaojiance > 1)
        {
            feibiaojiance = 0;
            feibiaopos = GameObject.FindGameObjectWithTag("jianshengyin");
            shitipos = GameObject.FindGameObjectWithTag("shiti");
        }

        // A "jianshengyin" object within juli + 3 units (15 or 17) and higher than the enemy's
        // pivot sets the meter to 1. If no reaction is running yet, it starts one as a non-target
        // cause.
        if (feibiaopos != null)
        {
            if (Vector3.SqrMagnitude(feibiaopos.transform.position - transform.position) < (juli + 3) * (juli + 3))
            {
                if (feibiaopos.transform.position.y > transform.position.y)
                {
                    faxiantime = 1;
                    if (lookpd == false)
                    {
                        lookpd = true;
                        lookren = false;
                    }
                }
            }
        }
        // A "shiti" object within 6.6 units sets the meter to 1. When it starts a new reaction,
        // the object is destroyed so the same body cannot trigger again.
        if (shitipos != null)
        { 
            if (Vector3.SqrMagnitude(shitipos.transform.position - transform.position) < 6.6f*6.6f)
            {
                faxiantime = 1;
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

        // With no reaction pending, the enemy patrols, guards or investigates, depending on
        // jingjiepd and whether pos is empty.
        if (lookpd == false)
        {
            if (jingjiepd == false)
            {
                if (pos.Length != 0)
                {
                    // Only the entry whose index equals num is acted on; the loop just locates it.
                    for (int i = 0; i < pos.Length; i++)
                    {
                        if (num == i)
                        {
                            // Arrival means being within 2 units of the waypoint.
                            if (Vector3.SqrMagnitude(gameObject.transform.position - pos[i].transform.position) < 2 * 2)
                            {
                                // The idle pause ends when "putongdaiji" is within 0.1 +
                                // fps.ccyanchi seconds of its end, and then num advances.
                                if (suiji < 4)
                                {
                                    gameObject.GetComponent<NavMeshAgent>().enabled = false;
                                    gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                                    gameObject.GetComponent<Animation>()["putongdaiji"].speed = 0.4f * zhuangtai.shijianzanting;
                                    if (gameObject.GetComponent<Animation>()["putongdaiji"].time > gameObject.GetComponent<Animation>()["putongdaiji"].length - 0.1f - fps.ccyanchi)
                                    {
                                        // Back-and-forth turnaround at both ends. With 3 waypoints
                                        // the order is 0, 1, 2, 1, 0, 1, ...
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
                                            // The clamp keeps num inside the array even when fx is
                                            // true at the last index.
                                            num = Mathf.Min(num + 1, pos.Length - 1);
                                        }
                                        else
                                        {
                                            num --;
                                        }
                                    }
                                }
                                else if(suiji >= 4 && suiji < 7)
                                { 
                                    // Same advance rule as the idle case, but after a "wunai" play
                                    // at normal speed.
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
                                else
                                { 
                                    // No pause here. With yizhizou false the route runs back and
                                    // forth; with it true it loops, e.g. 0, 1, 2, 0, 1, ... for 3
                                    // waypoints.
                                    if (yizhizou == false)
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
                            }
                            else
                            {
                                // Walking to the waypoint: agent speed 2 and "zoulu" at 0.77, both
                                // scaled by zhuangtai.shijianzanting. "zoulu" is rewound by hand
                                // once its time passes its length.
                                gameObject.GetComponent<NavMeshAgent>().speed = 2 * zhuangtai.shijianzanting;
                                gameObject.GetComponent<NavMeshAgent>().enabled = true;
                                gameObject.GetComponent<NavMeshAgent>().SetDestination(pos[i].transform.position);
                                gameObject.GetComponent<Animation>().CrossFade("zoulu", 0.2f);
                                gameObject.GetComponent<Animation>()["zoulu"].speed = 0.77f * zhuangtai.shijianzanting;
                                if (gameObject.GetComponent<Animation>()["zoulu"].time > gameObject.GetComponent<Animation>()["zoulu"].length)
                                {
                                    gameObject.GetComponent<Animation>()["zoulu"].time = 0;
                                }
                                // Rewinding the idle clip while walking lets the next pause play
                                // it from the start, so the end-of-clip test in the arrival branch
                                // is not met at once.
                                gameObject.GetComponent<Animation>()["putongdaiji"].time = 0;
                                if (yizhizou == false)
                                {
                                    if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                                    {
                                        suiji = 4;
                                    }
                                    else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                                    {
                                        suiji = Random.Range(0, 7);
                                    }
                                    else
                                    {
                                        suiji = Random.Range(0, 10);
                                    }
                                    suiji = 4;
                                }
                                else
                                {
                                    // Looping routes use suiji 8, which falls into the no-pause
                                    // branch at every waypoint.
                                    suiji = 8;
                                }
                                // "wunai" is rewound for the same reason as "putongdaiji".
                                gameObject.GetComponent<Animation>()["wunai"].time = 0;
                            }
                        }
                    }
                }
                else
                {
                    // Guard mode: within 0.3 units of the start, the agent is stopped, the enemy
                    // idles and its Euler angles ease toward the recorded ones at 2 × deltaTime
                    // per frame.
                    if (Vector3.SqrMagnitude(gameObject.transform.position - budongpos) < 0.3f*0.3f)
                    {
                        gameObject.GetComponent<NavMeshAgent>().enabled = false;
                        gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                        gameObject.GetComponent<Animation>()["putongdaiji"].speed = 0.4f * zhuangtai.shijianzanting;
                        gameObject.transform.eulerAngles = Vector3.Lerp(gameObject.transform.eulerAngles, budongrot, Time.deltaTime * 2);
                        if (gameObject.GetComponent<Animation>()["putongdaiji"].time > gameObject.GetComponent<Animation>()["putongdaiji"].length)
                        {
                            gameObject.GetComponent<Animation>()["putongdaiji"].time = 0;
                        }
                    }
                    else
                    {
                        // Away from the guard spot, the enemy walks back at the same speed as on
                        // patrol.
                        gameObject.GetComponent<NavMeshAgent>().speed = 2 * zhuangtai.shijianzanting;
                        gameObject.GetComponent<NavMeshAgent>().enabled = true;
                        gameObject.GetComponent<NavMeshAgent>().SetDestination(budongpos);
                        gameObject.GetComponent<Animation>().CrossFade("zoulu", 0.2f);
                        gameObject.GetComponent<Animation>()["zoulu"].speed = 0.77f * zhuangtai.shijianzanting;
                        if (gameObject.GetComponent<Animation>()["zoulu"].time > gameObject.GetComponent<Animation>()["zoulu"].length)
                        {
                            gameObject.GetComponent<Animation>()["zoulu"].time = 0;
                        }
                    }
                }
            }
            else
            {
                // Investigating: within 4.2 units of faxianpos, the enemy stops and plays "wunai".
                // Near its end, jingjiepd is cleared and the next frame resumes patrol.
                if (Vector3.SqrMagnitude(gameObject.transform.position - faxianpos) < 4.2f*4.2f)
                {
                    gameObject.GetComponent<NavMeshAgent>().enabled = false;
                    gameObject.GetComponent<Animation>().CrossFade("wunai", 0.2f);
                    gameObject.GetComponent<Animation>()["wunai"].speed = 0.9f* zhuangtai.shijianzanting;
                    if (gameObject.GetComponent<Animation>()["wunai"].time > gameObject.GetComponent<Animation>()["wunai"].length - 0.1f - fps.ccyanchi)
                    {
                        jingjiepd = false;
                    }
                    faxianbugtime = 0;
                }
                else
                {
                    // The 8 s limit ends investigations whose destination is never reached.
                    faxianbugtime += Time.deltaTime;
                    if (faxianbugtime > 8)
                    {
                        faxianbugtime = 0;
                        jingjiepd = false;
                    }
                    // The investigation walk is 1.4 times patrol pace: 2 × 1.4 = 2.8 for the agent
                    // and 0.77 × 1.4 = 1.078 for "zoulu".
                    gameObject.GetComponent<NavMeshAgent>().speed = 2.8f* zhuangtai.shijianzanting;
                    gameObject.GetComponent<NavMeshAgent>().enabled = true;
                    gameObject.GetComponent<NavMeshAgent>().SetDestination(faxianpos);
                    gameObject.GetComponent<Animation>().CrossFade("zoulu", 0.2f);
                    gameObject.GetComponent<Animation>()["zoulu"].speed = 1.078f * zhuangtai.shijianzanting;
                    if (gameObject.GetComponent<Animation>()["zoulu"].time > gameObject.GetComponent<Animation>()["zoulu"].length)
                    {
                        gameObject.GetComponent<Animation>()["zoulu"].time = 0;
                    }
                }
            }
        }
        else
        {
            // A pending reaction replaces all movement for this frame.
            jingjie();
        }
    }

    /// <summary>
    /// Switches this enemy from patrol to combat and wakes every object in shuaguaiwu. Disabling
    /// this script stops its Update, so the call only needs to happen once.
    /// </summary>
    public void kaishizhandou()
    {
        // These two globals are cleared here; Update sets maincc.ansha back to true on every frame
        // it runs.
        xuetiao_zhujue.zhongjiejiui = false;
        maincc.ansha = false;
        // Combat is handed to the two BTaldenix components by clearing their patrol flag and
        // enabling both.
        gameObject.GetComponent<BTaldenixCaozuo>().xuruotime = 0;
        gameObject.GetComponent<BTaldenixCaozuo>().xunluo = false;
        gameObject.GetComponent<BTaldenixAnimation>().enabled = true;
        gameObject.GetComponent<BTaldenixCaozuo>().enabled = true;
        this.enabled = false;
        if (duizhang_duihua)
        {
            duizhang_duihua.SetActive(true);
        }

        // Each entry is activated, then handled for every controller family it carries. A family
        // is switched over only while its xunluo flag is set, and its patrol script must be
        // present because it is disabled and read unconditionally.
        for (int i = 0; i < shuaguaiwu.Length; i++)
        {
            if (shuaguaiwu[i])
            {
                shuaguaiwu[i].SetActive(true);
                // The BTaldenix family on a woken entry is switched the same way as this enemy,
                // through its own BXmyxunluo.
                if (shuaguaiwu[i].GetComponent<BTaldenixCaozuo>())
                {
                    if (shuaguaiwu[i].GetComponent<BTaldenixCaozuo>().xunluo)
                    {
                        shuaguaiwu[i].GetComponent<BTaldenixCaozuo>().xuruotime = 0;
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
                // For the Taldenix, Xlx, Zlx and Garrovel families, target is set before the
                // xunluo test, so entries already in combat are retargeted too.
                if (shuaguaiwu[i].GetComponent<TaldenixCaozuo>())
                {
                    shuaguaiwu[i].GetComponent<TaldenixCaozuo>().target = fj.transform;
                    shuaguaiwu[i].GetComponent<TaldenixAnimation>().target = fj.transform;
                    if (shuaguaiwu[i].GetComponent<TaldenixCaozuo>().xunluo)
                    {
                        shuaguaiwu[i].GetComponent<TaldenixCaozuo>().xuruotime = 0;
                        shuaguaiwu[i].GetComponent<TaldenixCaozuo>().xunluo = false;
                        shuaguaiwu[i].GetComponent<TaldenixAnimation>().enabled = true;
                        // The Taldenix, Xlx and Zlx animation components also get movebug set to
                        // 50 on switch-over.
                        shuaguaiwu[i].GetComponent<TaldenixAnimation>().movebug = 50;
                        shuaguaiwu[i].GetComponent<TaldenixCaozuo>().enabled = true;
                        shuaguaiwu[i].GetComponent<Xmyxunluo>().enabled = false;
                        if (shuaguaiwu[i].GetComponent<Xmyxunluo>().duizhang_duihua)
                        {
                            shuaguaiwu[i].GetComponent<Xmyxunluo>().duizhang_duihua.SetActive(true);
                        }
                    }
                }
                if (shuaguaiwu[i].GetComponent<XlxCaozuo>())
                {
                    shuaguaiwu[i].GetComponent<XlxCaozuo>().target = fj.transform;
                    shuaguaiwu[i].GetComponent<XlxAnimation>().target = fj.transform;
                    if (shuaguaiwu[i].GetComponent<XlxCaozuo>().xunluo)
                    {
                        shuaguaiwu[i].GetComponent<XlxCaozuo>().xuruotime = 0;
                        shuaguaiwu[i].GetComponent<XlxCaozuo>().xunluo = false;
                        shuaguaiwu[i].GetComponent<XlxAnimation>().enabled = true;
                        shuaguaiwu[i].GetComponent<XlxAnimation>().movebug = 50;
                        shuaguaiwu[i].GetComponent<XlxCaozuo>().enabled = true;
                        shuaguaiwu[i].GetComponent<Xlxxunluo>().enabled = false;
                        if (shuaguaiwu[i].GetComponent<Xlxxunluo>().duizhang_duihua)
                        {
                            shuaguaiwu[i].GetComponent<Xlxxunluo>().duizhang_duihua.SetActive(true);
                        }
                    }
                }
                if (shuaguaiwu[i].GetComponent<ZlxCaozuo>())
                {
                    shuaguaiwu[i].GetComponent<ZlxCaozuo>().target = fj.transform;
                    shuaguaiwu[i].GetComponent<ZlxAnimation>().target = fj.transform;
                    if (shuaguaiwu[i].GetComponent<ZlxCaozuo>().xunluo)
                    {
                        shuaguaiwu[i].GetComponent<ZlxCaozuo>().xuruotime = 0;
                        shuaguaiwu[i].GetComponent<ZlxCaozuo>().xunluo = false;
                        shuaguaiwu[i].GetComponent<ZlxAnimation>().enabled = true;
                        shuaguaiwu[i].GetComponent<ZlxAnimation>().movebug = 50;
                        shuaguaiwu[i].GetComponent<ZlxCaozuo>().enabled = true;
                        shuaguaiwu[i].GetComponent<Zlxxunluo>().enabled = false;
                        if (shuaguaiwu[i].GetComponent<Zlxxunluo>().duizhang_duihua)
                        {
                            shuaguaiwu[i].GetComponent<Zlxxunluo>().duizhang_duihua.SetActive(true);
                        }
                    }
                }
                if (shuaguaiwu[i].GetComponent<GarrovelCaozuo>())
                {
                    shuaguaiwu[i].GetComponent<GarrovelCaozuo>().target = fj.transform;
                    shuaguaiwu[i].GetComponent<GarrovelAnimation>().target = fj.transform;
                    if (shuaguaiwu[i].GetComponent<GarrovelCaozuo>().xunluo)
                    {
                        shuaguaiwu[i].GetComponent<GarrovelCaozuo>().xuruotime = 0;
                        shuaguaiwu[i].GetComponent<GarrovelCaozuo>().xunluo = false;
                        shuaguaiwu[i].GetComponent<GarrovelAnimation>().enabled = true;
                        shuaguaiwu[i].GetComponent<GarrovelCaozuo>().enabled = true;
                        // The Garrovel family's patrol script is Dlxxunluo.
                        shuaguaiwu[i].GetComponent<Dlxxunluo>().enabled = false;
                        if (shuaguaiwu[i].GetComponent<Dlxxunluo>().duizhang_duihua)
                        {
                            shuaguaiwu[i].GetComponent<Dlxxunluo>().duizhang_duihua.SetActive(true);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs every frame while lookpd holds. It keeps lookpd set, plays "jingxia", fires the
    /// exclamation once per play, releases back to Update near the clip's end, and escalates to
    /// combat after too many reactions.
    /// </summary>
    private void jingjie()
    {
        lookpd = true;
        // The spawn window is the first 0.2 s of "jingxia"; texiaonum keeps it to one spawn per
        // play.
        if (gameObject.GetComponent<Animation>()["jingxia"].time < 0.2f)
        {
            if (texiaonum == 0)
            {
                texiaonum = 1;
                // For a target sighting, faxianpos follows the target and zhuan turns toward it
                // gradually.
                if (lookren)
                {
                    faxianpos = gameObject.GetComponent<BTaldenixCaozuo>().target.position;
                    zhuan();
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                }
                else
                {
                    // For a noise or body, faxianpos is set from the object's position lowered by
                    // 0.35 or 1.35. When both exist, the "jianshengyin" one wins because it is
                    // assigned second.
                    if (shitipos)
                    {
                        faxianpos = shitipos.transform.position - new Vector3(0, 0.35f, 0);
                    }
                    if (feibiaopos)
                    {
                        faxianpos = feibiaopos.transform.position - new Vector3(0, 1.35f, 0);
                    }
                    // The enemy snaps to face the point, then only yaw is kept so it stays
                    // upright.
                    gameObject.transform.LookAt(faxianpos);
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                }

                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                // cc takes the enemy's current rotation, so the effect spawns facing the same way.
                Vector3 jia = transform.rotation.eulerAngles;
                jia += new Vector3(0, 0, 0);
                cc.eulerAngles = jia;
                GameObject gantan = Instantiate(gantaohao, transform.position + new Vector3(0, 3.5f, 0), cc);

                // Of the effect's three sound children, only Bxmyshengyin is left active and
                // played.
                gantan.GetComponent<gantan_texiao>().xmyshengyin.SetActive(false);
                gantan.GetComponent<gantan_texiao>().xlxshengyin.SetActive(false);
                gantan.GetComponent<gantan_texiao>().Bxmyshengyin.SetActive(true);
                // The default clip is replaced by one of the five at random only when all five
                // loaded; the integer Random.Range excludes its upper bound, giving indices 0 to
                // 4.
                if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
                {
                    gantan.GetComponent<gantan_texiao>().Bxmyshengyin.GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length)];
                }
                gantan.GetComponent<gantan_texiao>().Bxmyshengyin.GetComponent<AudioSource>().Play();
                gantannum++;
            }
        }
        // The agent stays off during the reaction, so the enemy does not move while "jingxia"
        // plays.
        gameObject.GetComponent<NavMeshAgent>().enabled = false;
        gameObject.GetComponent<Animation>().CrossFade("jingxia", 0.2f);
        gameObject.GetComponent<Animation>()["jingxia"].speed = 0.9f * zhuangtai.shijianzanting;
        // Near the end of "jingxia", lookpd is cleared so Update resumes next frame. jingjiepd
        // makes it walk to faxianpos, and the latch is reset for the next reaction.
        if (gameObject.GetComponent<Animation>()["jingxia"].time > gameObject.GetComponent<Animation>()["jingxia"].length - 0.1f - fps.ccyanchi)
        {
            lookpd = false;
            jingjiepd = true;
            gameObject.GetComponent<NavMeshAgent>().speed = 3.2f;
            gameObject.GetComponent<NavMeshAgent>().enabled = true;
            texiaonum = 0;
        }
        // Outside the spawn window the enemy keeps turning toward the target each frame, and
        // faxianpos follows it.
        if (lookren)
        {
            faxianpos = gameObject.GetComponent<BTaldenixCaozuo>().target.position;
            zhuan();
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
        }
        // The reaction limit depends on difficulty: 20 at 1–2, 5 at 3–4, 2 otherwise. At
        // difficulty 5 the third exclamation makes gantannum 3 > 2, which starts combat in the
        // same frame.
        int maxgantannum = 2;
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            maxgantannum = 20;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            maxgantannum = 5;
        }
        else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
        {
            maxgantannum = 2;
        }
        if (gantannum > maxgantannum)
        {
            kaishizhandou();
        }
    }

    /// <summary>
    /// Turns part of the way toward the target on the horizontal plane. The target point takes the
    /// enemy's own height, LookRotation of self minus target points away from it, and the added 180
    /// degrees of yaw flips that to face the target. Each call covers a fraction 5 × deltaTime ×
    /// zhuangtai.shijianzanting of the remaining turn, about 0.083 at 60 fps with a factor of 1.
    /// </summary>
    public void zhuan()
    {
        Vector3 nihao;
        nihao = new Vector3(gameObject.GetComponent<BTaldenixCaozuo>().target.position.x, transform.position.y, gameObject.GetComponent<BTaldenixCaozuo>().target.position.z);
        Quaternion rotation;
        rotation = new Quaternion();
        rotation = Quaternion.LookRotation(transform.position - nihao);
        rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 180f, 0);
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 5 * zhuangtai.shijianzanting);
    }
}
