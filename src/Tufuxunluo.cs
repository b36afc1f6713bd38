/*
 * Runs a guard's out-of-combat behaviour every frame. It picks which of two linked objects to
 * track, fills a detection meter from sight, attacks, footsteps, noise and nearby bodies, and then
 * either patrols, holds its post, walks to a spotted position, or plays an alert reaction. Update
 * runs the detection checks first and the movement branch last. jingjie plays the alert and sets
 * jingjiepd so that later frames walk to faxianpos, and zhuan turns the guard toward the target on
 * the horizontal plane. When detection completes, or the guard is hit, or a linked trigger moves,
 * or too many alerts have played, kaishizhandou enables the combat components, disables this
 * script and wakes the objects in shuaguaiwu. Decisions carry between frames through lookpd,
 * lookren, jingjiepd and faxiantime, and through static flags on zhuangtai and maincc.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public partial class Tufuxunluo : MonoBehaviour
{
    /// <summary>
    /// Optional object that is activated when this guard enters combat; kaishizhandou also
    /// activates the same field on group members it switches over.
    /// </summary>
    public GameObject duizhang_duihua;

    /// <summary>
    /// Object whose transform is written into TufuCaozuo.target and TufuAnimation.target every
    /// frame; if left empty in the inspector, Start looks it up by the name "fj".
    /// </summary>
    public GameObject fj;
    public GameObject fj_wanjia_obj;
    /// <summary>
    /// The two objects Update switches fj between; Start assigns both from the models referenced by
    /// PersonAttack_nan1.
    /// </summary>
    private GameObject fj_obj;
    private GameObject fl_obj;

    /// <summary>
    /// Prefab spawned 3.5 units above the guard once per alert; it must carry gantan_texiao with
    /// its three voice objects assigned.
    /// </summary>
    public GameObject gantaohao;

    /// <summary>
    /// Patrol waypoints visited by index; an empty array makes the guard hold the position and
    /// rotation it had in Start.
    /// </summary>
    public Transform[] pos;

    /// <summary>
    /// Objects that kaishizhandou activates and, where their controller is still patrolling,
    /// switches into combat; null entries are skipped.
    /// </summary>
    public GameObject[] shuaguaiwu;

    /// <summary>
    /// Optional trigger; when its tuijiguan reports menmove, the guard goes straight into combat.
    /// </summary>
    public GameObject jiguanchufa;

    private AudioClip[] peiyin_mod;

    private string daijiname = string.Empty;
    /// <summary>
    /// Index into pos of the waypoint currently being walked to or waited at.
    /// </summary>
    private int num;
    /// <summary>
    /// Direction of a back-and-forth patrol: true steps num up, false steps it down.
    /// </summary>
    private bool fx = true;
    private RaycastHit hit;
    /// <summary>
    /// Detection meter: it rises while the target is seen, decays by 0.3 per second when not, and
    /// combat starts once it is above 1.5 on a frame with a clear line of sight.
    /// </summary>
    private float faxiantime;
    /// <summary>
    /// Throttle counter for the tag lookups of noise and body objects.
    /// </summary>
    private float feibiaojiance;
    private GameObject feibiaopos;
    private GameObject shitipos;
    /// <summary>
    /// Chooses what happens on reaching a waypoint: below 4 the putongdaiji wait, 4 to 6 the wunai
    /// wait, 7 and above move on at once.
    /// </summary>
    private int suiji;
    /// <summary>
    /// When true the patrol loops from the last waypoint back to the first; when false it reverses
    /// at either end.
    /// </summary>
    public bool yizhizou;
    private int zhongjieuipd;
    /// <summary>
    /// Seconds a qualifying close attack has lasted without a break.
    /// </summary>
    private float gongjitimecc;
    /// <summary>
    /// Seconds close running has lasted without a break.
    /// </summary>
    private float zoulutimecc;
    /// <summary>
    /// Seconds spent walking toward faxianpos; after 8 the guard gives up.
    /// </summary>
    private float faxianbugtime;
    /// <summary>
    /// True while the guard investigates faxianpos after an alert; it also stops faxiantime from
    /// decaying.
    /// </summary>
    private bool jingjiepd;
    /// <summary>
    /// True while the alert reaction should play; Update hands every frame to jingjie while it is
    /// set.
    /// </summary>
    public bool lookpd;
    /// <summary>
    /// Whether the alert came from the target itself (face and track it) rather than a noise or
    /// body (face that spot).
    /// </summary>
    public bool lookren;
    /// <summary>
    /// 0 or 1 latch so that only one exclamation effect spawns per alert.
    /// </summary>
    private int texiaonum;
    /// <summary>
    /// Count of alerts spawned so far, compared in jingjie against a limit that depends on
    /// difficulty.
    /// </summary>
    private int gantannum;
    /// <summary>
    /// Post position and rotation for a guard without waypoints, and the spot an investigation
    /// walks to.
    /// </summary>
    Vector3 budongpos, budongrot, faxianpos;
    /// <summary>
    /// Rotation reused to orient the exclamation effect.
    /// </summary>
    Quaternion cc;

    /// <summary>
    /// Resolves fj and works out which object of the pair is which, so that Update can switch
    /// between them later.
    /// </summary>
    void Start()
    {
        if (fj == null)
        {
            fj = GameObject.Find("fj");
        }

        // If fj references a fangli_model, fj itself is the fj_obj side. Otherwise, if it
        // references a fangjin_model, the roles are reversed. If it references neither, both
        // fields keep their defaults.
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

        // pos 없으면 지금 위치로 부동 설정
        if (pos.Length == 0)
        {
            // budongpos and budongrot are read only in the no-waypoint branch, so they are
            // recorded only here.
            budongpos = gameObject.transform.position;
            budongrot = gameObject.transform.eulerAngles;
        }
    }

    /// <summary>
    /// Works in a fixed order each frame: retarget, proximity checks that start an alert, immediate
    /// exits into combat, the sight-cone meter, noise and body checks, and finally either patrol or
    /// investigation movement or the alert reaction.
    /// </summary>
    void Update()
    {
        // zhuangtai.fjwuqi equal to 4 selects fl_obj and any other value selects fj_obj; checking
        // this every frame retargets the guard as soon as the value changes.
        if (zhuangtai.fjwuqi == 4)
        {
            if (fj != fl_obj) fj = fl_obj;
        }
        else
        {
            if (fj != fj_obj) fj = fj_obj;
        }

        // maincc.ansha is set true on every frame this script runs; kaishizhandou sets it false
        // when combat begins.
        maincc.ansha = true;
        gameObject.GetComponent<TufuCaozuo>().target = fj.transform;
        gameObject.GetComponent<TufuAnimation>().target = fj.transform;
        // dist is a squared distance, so every range test below compares it with a squared radius,
        // for example 5 * 5 = 25 for five units.
        float dist = Vector3.SqrMagnitude(gameObject.GetComponent<TufuCaozuo>().target.position - gameObject.transform.position);

        // 인라 가까이에 있을 시
        if (dist < 15 * 15 && fj.GetComponent<PersonAnimation_nan1>().target_guai == null)
        {
        }

        // QTE 중 가까이에 있을 시
        if (dist < 5 * 5 && zhuangtai.QTEpd)
        {
            // Setting lookpd and lookren together starts an alert that faces the target; jingjie
            // picks it up at the end of this Update.
            lookpd = true;
            lookren = true;
        }

        // Within 5.8 units, the target's hit state alone raises an alert, with no sight check.
        if (dist < 5.8f * 5.8f && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
        {
            lookpd = true;
            lookren = true;  // 인라 피격 상태이면 감탄하기
        }

        // 가까이에서 공격 시 발각
        if (dist < 8 * 8
            && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack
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
            // 회피 시 즉시 발각
            if (fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.miss)
            {
                // 99 is far above the 0.4-second threshold below, so a miss raises the alert on
                // this same frame instead of after 0.4 seconds.
                gongjitimecc = 99;
            }

            // Only an unbroken run of qualifying frames counts, because the else branch resets the
            // timer the moment the attack state or the range no longer matches.
            gongjitimecc += Time.deltaTime;
            if (gongjitimecc > 0.4f)
            {
                lookpd = true;
                lookren = true;
            }
        }
        else
        {
            gongjitimecc = 0;
        }

        // 자취 반경 안에서
        if (zhuangtai.hard > 2)
        {
            // Running within 6.6 units while the target's zoulu flag is false must last more than
            // 0.18 seconds before it raises an alert.
            if (dist < 6.6f * 6.6f && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.run && !fj.GetComponent<PersonAnimation_nan1>().zoulu)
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

            // 인라의 점프 시 마찬가지
            if ((dist < 3.5f * 3.5f && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpluodi)
                || (dist < 3.5f * 3.5f && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpdaiji)
                || (dist < 3.5f * 3.5f && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpqitiao))
            {
                lookpd = true;
                lookren = true;
            }
        }

        // A hit, or a moving linked trigger, skips every later check; the return matters because
        // kaishizhandou has just disabled this component and the patrol code must not run again.
        if (gameObject.GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.hit)
        {
            kaishizhandou();
            return;
        }
        if (jiguanchufa && jiguanchufa.GetComponent<tuijiguan>().menmove)
        {
            kaishizhandou();
            return;
        }

        // fajue is the sight radius: 11 up to hard 5, 13 above 5, and one less when
        // zhuangtai.citiao14 is non-zero. For example, hard 6 with citiao14 set gives 12.
        float fajue = 11;
        if (zhuangtai.hard > 3)
        {
            fajue = 11;
        }
        if (zhuangtai.hard > 5)
        {
            fajue = 13;
        }
        if (zhuangtai.citiao14 != 0)
        {
            fajue--;
        }
        // 인라가 시야각 안에 있을 시
        if (Vector3.Angle(gameObject.GetComponent<TufuCaozuo>().target.position - transform.position, transform.forward) < 85)
        {
            // 인라 탐지 범위 들어왔을 시
            if (dist < fajue * fajue && gameObject.GetComponent<TufuCaozuo>().target.position.y < transform.position.y + 3 && gameObject.GetComponent<TufuCaozuo>().target.position.y > transform.position.y - 3)
            {
                // The ray aims 1.2 units above the target's position and stops at fajue. If it
                // hits nothing, the meter neither rises nor decays this frame.
                if (Physics.Raycast(transform.position, gameObject.GetComponent<TufuCaozuo>().target.position - transform.position + new Vector3(0, 1.2f, 0), out hit, fajue))
                {
                    // A first hit on layer 9, 10 or 14 counts as a blocked view; a first hit on
                    // any other layer counts as a clear view of the target.
                    if (hit.collider.gameObject.layer == 9 || hit.collider.gameObject.layer == 10 || hit.collider.gameObject.layer == 14)
                    {
                        // 벽에 가로막히면
                        if (!jingjiepd)
                        {
                            // Decay is paused while jingjiepd is set, so a guard that is
                            // investigating keeps its meter level.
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
                        // The threshold is tested before this frame's increase, so combat starts
                        // on the first clear-view frame after the meter has passed 1.5; the value
                        // is clamped to 1.5 first.
                        if (faxiantime > 1.5f)
                        {
                            faxiantime = 1.5f;
                            kaishizhandou();
                            return;
                        }

                        // Within 3 units the meter rises by 155.2 per second, about 2.6 per frame
                        // at 60 fps, so the next clear frame starts combat. Farther out it rises
                        // by 3.2 per second and goes from 0 to 1.5 in about 0.47 seconds of
                        // continuous sight.
                        if (dist < 3 * 3)
                        {
                            faxiantime += Time.deltaTime * 155.2f;
                        }
                        else
                        {
                            faxiantime += Time.deltaTime * 3.2f;
                        }
                        // The first clear sighting also starts an alert facing the target, unless
                        // one is already running.
                        if (!lookpd)
                        {
                            lookpd = true;
                            lookren = true;
                        }
                    }
                }
            }
            else
            {
                if (!jingjiepd)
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
            if (!jingjiepd)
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

        // The counter gains 2 per second and resets once above 1, so FindGameObjectWithTag runs
        // about every half second; between lookups the cached objects, or null when none were
        // found, are reused.
        feibiaojiance += Time.deltaTime * 2;
        if (feibiaojiance > 1)
        {
            feibiaojiance = 0;
            feibiaopos = GameObject.FindGameObjectWithTag("jianshengyin");
            shitipos = GameObject.FindGameObjectWithTag("shiti");
        }
        // 날아온 칼소리를 들었으면
        if (feibiaopos != null && Vector3.SqrMagnitude(feibiaopos.transform.position - transform.position) < (fajue + 3) * (fajue + 3))
        {
            // Only a noise source above the guard's position and within fajue + 3 units counts. It
            // sets the meter to 1 and starts an alert that turns toward the noise rather than the
            // target.
            if (feibiaopos.transform.position.y > transform.position.y)
            {
                faxiantime = 1;
                if (!lookpd)
                {
                    lookpd = true;
                    lookren = false;
                }
            }
        }
        // 시체 발견 시
        if (shitipos != null && Vector3.SqrMagnitude(shitipos.transform.position - transform.position) < 6.6f * 6.6f)
        {
            // A body within 6.6 units sets the meter to 1 and, if no alert is running, starts one
            // aimed at the body and destroys the body so that it cannot trigger again. Destroy
            // takes effect only after this Update, so jingjie can still read its position this
            // frame.
            faxiantime = 1;
            if (!lookpd)
            {
                lookpd = true;
                lookren = false;
                if (shitipos)
                {
                    Destroy(shitipos);
                }
            }
        }

        // With no alert playing, jingjiepd selects the movement: false means patrol or hold the
        // post, true means walk to faxianpos.
        if (!lookpd)
        {
            // 패트롤 위치가 있을 시
            if (!jingjiepd)
            {
                if (pos.Length != 0)
                {
                    // The loop acts only on the entry whose index equals num, so each frame deals
                    // with the current waypoint alone.
                    for (int i = 0; i < pos.Length; i++)
                    {
                        if (num == i)
                        {
                            // 도착
                            if (Vector3.SqrMagnitude(gameObject.transform.position - pos[i].transform.position) < 2 * 2)
                            {
                                if (suiji < 4)
                                {
                                    // 기본 대기
                                    gameObject.GetComponent<NavMeshAgent>().enabled = false;
                                    gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                                    gameObject.GetComponent<Animation>()["putongdaiji"].speed = 0.4f * zhuangtai.shijianzanting;
                                    // The index advances only once the clip is within 0.1 seconds
                                    // plus fps.ccyanchi of its end.
                                    if (gameObject.GetComponent<Animation>()["putongdaiji"].time > gameObject.GetComponent<Animation>()["putongdaiji"].length - 0.1f - fps.ccyanchi)
                                    {
                                        // Reaching the last index sets fx false and index 0 sets
                                        // it true, so three waypoints run 0,1,2,1,0,1. With a
                                        // single waypoint both tests fire, fx ends true, and
                                        // Mathf.Min keeps num at 0.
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
                                    // 우웅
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
                                    // 왕복 순찰
                                    if (!yizhizou)
                                    {
                                        // The same reversing step as the waits above, but taken on
                                        // arrival without waiting for a clip.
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
                                    // 순환 순찰
                                    else
                                    {
                                        // Loop patrol: after the last index num wraps to 0, so
                                        // three waypoints run 0,1,2,0,1,2.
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
                                // While TufuCaozuo.lianwang is set the NavMeshAgent stays off and
                                // only the walk animation plays.
                                if (gameObject.GetComponent<TufuCaozuo>().lianwang)
                                {
                                    gameObject.GetComponent<NavMeshAgent>().enabled = false;
                                }
                                else
                                {
                                    // Agent speed and clip speed are both multiplied by
                                    // zhuangtai.shijianzanting, so movement and animation follow
                                    // the same factor.
                                    gameObject.GetComponent<NavMeshAgent>().speed = 2f * zhuangtai.shijianzanting;
                                    gameObject.GetComponent<NavMeshAgent>().enabled = true;
                                    gameObject.GetComponent<NavMeshAgent>().SetDestination(pos[i].transform.position);
                                }
                                gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                                gameObject.GetComponent<Animation>()["zouqian"].speed = 1f * zhuangtai.shijianzanting;
                                // Rewinding the walk clip once its time passes its length keeps it
                                // looping.
                                if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                                {
                                    gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                                }

                                if (!yizhizou)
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
                                    // 8 always takes the move-on branch at arrival, so a looping
                                    // guard never pauses at a waypoint.
                                    suiji = 8;
                                }
                                // 모션 초기화
                                gameObject.GetComponent<Animation>()["putongdaiji"].time = 0;
                                gameObject.GetComponent<Animation>()["wunai"].time = 0;
                            }
                        }
                    }
                }
                // 패트롤 위치가 없을 시
                else
                {
                    // A guard without waypoints counts as at its post within 0.3 units. There it
                    // stops the agent, loops gongji07, and eases its Euler angles toward budongrot
                    // at a rate of 2 per second.
                    if (Vector3.SqrMagnitude(gameObject.transform.position - budongpos) < 0.3f * 0.3f)
                    {
                        gameObject.GetComponent<NavMeshAgent>().enabled = false;
                        gameObject.GetComponent<Animation>().CrossFade("gongji07", 0.2f);
                        gameObject.GetComponent<Animation>()["gongji07"].speed = 1f * zhuangtai.shijianzanting;
                        gameObject.transform.eulerAngles = Vector3.Lerp(gameObject.transform.eulerAngles, budongrot, Time.deltaTime * 2f);
                        if (gameObject.GetComponent<Animation>()["gongji07"].time > gameObject.GetComponent<Animation>()["gongji07"].length)
                        {
                            gameObject.GetComponent<Animation>()["gongji07"].time = 0;
                        }
                    }
                    else
                    {
                        // Away from its post the guard walks back to budongpos, using the same
                        // lianwang rule as the patrol walk.
                        if (gameObject.GetComponent<TufuCaozuo>().lianwang)
                        {
                            gameObject.GetComponent<NavMeshAgent>().enabled = false;
                        }
                        else
                        {
                            gameObject.GetComponent<NavMeshAgent>().speed = 2f * zhuangtai.shijianzanting;
                            gameObject.GetComponent<NavMeshAgent>().enabled = true;
                            gameObject.GetComponent<NavMeshAgent>().SetDestination(budongpos);
                        }
                        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                        gameObject.GetComponent<Animation>()["zouqian"].speed = 1f * zhuangtai.shijianzanting;
                        if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                        {
                            gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                        }
                    }
                }
            }
            else
            {
                // Investigation counts as arrived within 4.2 units of faxianpos. The wunai clip
                // plays there, and jingjiepd clears near its end, which returns the guard to
                // patrol on later frames.
                if (Vector3.SqrMagnitude(gameObject.transform.position - faxianpos) < 4.2f * 4.2f)
                {
                    // 도착
                    gameObject.GetComponent<NavMeshAgent>().enabled = false;
                    gameObject.GetComponent<Animation>().CrossFade("wunai", 0.2f);
                    gameObject.GetComponent<Animation>()["wunai"].speed = 0.9f * zhuangtai.shijianzanting;
                    if (gameObject.GetComponent<Animation>()["wunai"].time > gameObject.GetComponent<Animation>()["wunai"].length - 0.1f - fps.ccyanchi)
                    {
                        jingjiepd = false;
                    }
                    faxianbugtime = 0;
                }
                else
                {
                    // If the guard has not arrived after 8 seconds it gives up and resumes patrol;
                    // arriving resets the timer.
                    faxianbugtime += Time.deltaTime;
                    if (faxianbugtime > 8)
                    {
                        faxianbugtime = 0;
                        jingjiepd = false;
                    }
                    if (gameObject.GetComponent<TufuCaozuo>().lianwang)
                    {
                        gameObject.GetComponent<NavMeshAgent>().enabled = false;
                    }
                    else
                    {
                        // The investigation walk is quicker than patrol: agent speed 2.8 and walk
                        // clip 1.4, both times the shijianzanting factor.
                        gameObject.GetComponent<NavMeshAgent>().speed = 2.8f * zhuangtai.shijianzanting;
                        gameObject.GetComponent<NavMeshAgent>().enabled = true;
                        gameObject.GetComponent<NavMeshAgent>().SetDestination(faxianpos);
                    }
                    gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                    gameObject.GetComponent<Animation>()["zouqian"].speed = 1.4f * zhuangtai.shijianzanting;
                    if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                    {
                        gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                    }
                }
            }
        }
        else
        {
            // While lookpd is set all movement above is skipped and jingjie drives the guard.
            jingjie();
        }
    }

    /// <summary>
    /// Switches this guard and its group into combat. Callers in Update return straight after
    /// calling it, because it disables this component.
    /// </summary>
    public void kaishizhandou()
    {
        // 이미 실행 중이면 소리가 겹칠 수 있어 멈춰준다
        if (GetComponent<AudioSource>() && GetComponent<AudioSource>().isPlaying)
        {
            // Stops any clip this object's AudioSource is playing, since combat brings its own
            // sounds.
            GetComponent<AudioSource>().Stop();
        }

        xuetiao_zhujue.zhongjiejiui = false;
        maincc.ansha = false;
        gameObject.GetComponent<TufuCaozuo>().xuruotime = 0;
        gameObject.GetComponent<TufuCaozuo>().xunluo = false;
        gameObject.GetComponent<TufuAnimation>().enabled = true;
        gameObject.GetComponent<TufuCaozuo>().enabled = true;
        // From here Update no longer runs on this object; TufuCaozuo and TufuAnimation take over.
        enabled = false;

        if (duizhang_duihua)
        {
            duizhang_duihua.SetActive(true);
        }

        // Each non-null entry is activated and then checked against every supported controller
        // type; an object with several types gets each switch applied.
        for (int i = 0; i < shuaguaiwu.Length; i++)
        {
            if (shuaguaiwu[i])
            {
                shuaguaiwu[i].SetActive(true);
                // Only a member whose controller still has xunluo set is switched, so members
                // already in combat are left as they are. Tufu members keep their own target,
                // while the other types below get fj.transform before their xunluo test.
                if (shuaguaiwu[i].GetComponent<TufuCaozuo>() && shuaguaiwu[i].GetComponent<TufuCaozuo>().xunluo)
                {
                    shuaguaiwu[i].GetComponent<TufuCaozuo>().xuruotime = 0;
                    shuaguaiwu[i].GetComponent<TufuCaozuo>().xunluo = false;
                    shuaguaiwu[i].GetComponent<TufuAnimation>().enabled = true;
                    shuaguaiwu[i].GetComponent<TufuCaozuo>().enabled = true;
                    shuaguaiwu[i].GetComponent<Tufuxunluo>().enabled = false;
                    if (shuaguaiwu[i].GetComponent<Tufuxunluo>().duizhang_duihua)
                    {
                        shuaguaiwu[i].GetComponent<Tufuxunluo>().duizhang_duihua.SetActive(true);
                    }
                }
                if (shuaguaiwu[i].GetComponent<TaldenixCaozuo>())
                {
                    shuaguaiwu[i].GetComponent<TaldenixCaozuo>().target = fj.transform;
                    shuaguaiwu[i].GetComponent<TaldenixAnimation>().target = fj.transform;
                    if (shuaguaiwu[i].GetComponent<TaldenixCaozuo>().xunluo)
                    {
                        shuaguaiwu[i].GetComponent<TaldenixCaozuo>().xuruotime = 0;
                        shuaguaiwu[i].GetComponent<TaldenixCaozuo>().xunluo = false;
                        shuaguaiwu[i].GetComponent<TaldenixAnimation>().enabled = true;
                        // movebug is set to 50 only for the Taldenix, Xlx and Zlx animation types.
                        shuaguaiwu[i].GetComponent<TaldenixAnimation>().movebug = 50;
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
                        shuaguaiwu[i].GetComponent<Dlxxunluo>().enabled = false;
                        if (shuaguaiwu[i].GetComponent<Dlxxunluo>().duizhang_duihua)
                        {
                            shuaguaiwu[i].GetComponent<Dlxxunluo>().duizhang_duihua.SetActive(true);
                        }
                    }
                }
                if (shuaguaiwu[i].GetComponent<FjCaozuo>())
                {
                    shuaguaiwu[i].GetComponent<FjCaozuo>().target = fj.transform;
                    shuaguaiwu[i].GetComponent<FjAnimation>().target = fj.transform;
                    if (shuaguaiwu[i].GetComponent<FjCaozuo>().xunluo)
                    {
                        shuaguaiwu[i].GetComponent<FjCaozuo>().xuruotime = 0;
                        shuaguaiwu[i].GetComponent<FjCaozuo>().xunluo = false;
                        shuaguaiwu[i].GetComponent<FjAnimation>().enabled = true;
                        shuaguaiwu[i].GetComponent<FjCaozuo>().enabled = true;
                        shuaguaiwu[i].GetComponent<Fjxunluo>().enabled = false;
                        if (shuaguaiwu[i].GetComponent<Fjxunluo>().duizhang_duihua)
                        {
                            shuaguaiwu[i].GetComponent<Fjxunluo>().duizhang_duihua.SetActive(true);
                        }
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Plays one alert reaction. On its first frame it picks faxianpos, turns the guard and spawns
    /// the effect. While the xiuxian clip runs it keeps facing the target if lookren is set. Near
    /// the clip's end it hands over to investigation.
    /// </summary>
    void jingjie()
    {
        // Keeping lookpd true until the clip ends makes Update route every frame back here.
        lookpd = true;
        // xiuxian time stays below 0.2 for several frames, so the texiaonum latch limits the
        // effect and gantannum increase to one per alert.
        if (gameObject.GetComponent<Animation>()["xiuxian"].time < 0.2f && texiaonum == 0)
        {
            texiaonum = 1;
            if (lookren)
            {
                faxianpos = gameObject.GetComponent<TufuCaozuo>().target.position;
                zhuan();
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            }
            else
            {
                // Body and noise positions are lowered by 0.35 and 1.35 units. When both exist the
                // noise wins because it is assigned last; when neither exists, faxianpos keeps its
                // previous value.
                if (shitipos)
                {
                    faxianpos = shitipos.transform.position - new Vector3(0, 0.35f, 0);
                }
                if (feibiaopos)
                {
                    faxianpos = feibiaopos.transform.position - new Vector3(0, 1.35f, 0);
                }
                // LookAt may tilt the guard, so pitch and roll are zeroed right after it.
                gameObject.transform.LookAt(faxianpos);
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            }

            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            // cc takes the guard's current yaw-only rotation so that the effect matches its
            // facing.
            Vector3 a = transform.rotation.eulerAngles;
            a += new Vector3(0f, 0f, 0f);
            cc.eulerAngles = a;
            // The exclamation effect spawns 3.5 units above the guard, with only the Garrovel voice
            // enabled and played.
            GameObject gantan = Object.Instantiate(gantaohao, transform.position + new Vector3(0, 3.5f, 0), cc);
            gantan.GetComponent<gantan_texiao>().xmyshengyin.SetActive(false);
            gantan.GetComponent<gantan_texiao>().xlxshengyin.SetActive(false);
            gantan.GetComponent<gantan_texiao>().Dlxshengyin.SetActive(true);
            gantan.GetComponent<gantan_texiao>().Dlxshengyin.GetComponent<AudioSource>().Play();
            // gantannum is only ever increased, so alerts add up across the guard's lifetime
            // toward the combat limit below.
            gantannum++;
        }

        gameObject.GetComponent<NavMeshAgent>().enabled = false;
        gameObject.GetComponent<Animation>().CrossFade("xiuxian", 0.2f);
        gameObject.GetComponent<Animation>()["xiuxian"].speed = 0.9f * zhuangtai.shijianzanting;
        // Near the clip's end the alert finishes: lookpd clears and jingjiepd sets, so the next
        // Update walks to faxianpos and the meter stops decaying.
        if (gameObject.GetComponent<Animation>()["xiuxian"].time > gameObject.GetComponent<Animation>()["xiuxian"].length - 0.1f - fps.ccyanchi)
        {
            lookpd = false;
            jingjiepd = true;
            if (gameObject.GetComponent<TufuCaozuo>().lianwang)
            {
                gameObject.GetComponent<NavMeshAgent>().enabled = false;
            }
            else
            {
                // This speed is not multiplied by shijianzanting; the investigation branch in
                // Update sets its own speed on later frames.
                gameObject.GetComponent<NavMeshAgent>().speed = 3.2f;
                gameObject.GetComponent<NavMeshAgent>().enabled = true;
            }
            texiaonum = 0;
        }
        if (lookren)
        {
            faxianpos = gameObject.GetComponent<TufuCaozuo>().target.position;
            zhuan();
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
        }
        // The alert limit depends on hard: 20 for 1 or 2, 5 for 3 or 4, and 2 for anything else.
        // Combat starts once gantannum exceeds it; on hard 3, for example, the sixth alert
        // triggers combat in the same frame its effect spawns.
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
    /// Turns the guard toward the target on the horizontal plane. The target point is taken at the
    /// guard's height; LookRotation of guard minus target faces away from it, and adding 180
    /// degrees of yaw turns it around. Slerp then covers 5 × deltaTime × shijianzanting of the
    /// remaining turn each frame.
    /// </summary>
    public void zhuan()
    {
        Vector3 vector = new Vector3(gameObject.GetComponent<TufuCaozuo>().target.position.x, transform.position.y, gameObject.GetComponent<TufuCaozuo>().target.position.z);
        var instance = new Quaternion();
        instance = Quaternion.LookRotation(transform.position - vector);
        instance.eulerAngles = instance.eulerAngles + new Vector3(0, 180, 0);
        transform.rotation = Quaternion.Slerp(transform.rotation, instance, 5 * Time.deltaTime * zhuangtai.shijianzanting);
    }
}
