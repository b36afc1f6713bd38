/*
 * Holds an enemy in a pre-combat state until it notices its target and hands control to its combat
 * scripts. Each frame Update chooses which object to track, sets the lookpd and lookren flags from
 * distance and from the target's animation and attack states, and fills a detection meter using a
 * forward view cone and a raycast. While nothing is noticed, the enemy walks back and forth along
 * the pos waypoints, or returns to and rests at the spot it started on. Once lookpd is set,
 * jingjie plays the jingxia animation, spawns the gantaohao effect once per alert, then sets
 * jingjiepd so the enemy walks to faxianpos. kaishizhandou ends the state when the meter passes
 * 1.5, when the enemy is hit, when jiguanchufa reports menmove, or when the alert count passes a
 * cap set by difficulty; it also wakes every object in shuaguaiwu. Start must run first, because
 * it fills fj_obj, fl_obj, the idle clip name and the voice clips that Update and jingjie read.
 */
using UnityEngine;
using UnityEngine.AI;

public partial class Dlxxunluo : MonoBehaviour
{
    /// <summary>
    /// Optional object switched on when combat starts. Each woken ally's own duizhang_duihua is
    /// switched on as well.
    /// </summary>
    public GameObject duizhang_duihua;
    /// <summary>
    /// Current target whose transform is pushed into GarrovelCaozuo and GarrovelAnimation every
    /// frame. If it is unassigned, Start finds it by the name "fj"; Update then swaps it between
    /// fj_obj, fl_obj and fj_wanjia_obj.
    /// </summary>
    public GameObject fj;
    /// <summary>
    /// Optional second candidate target. It is chosen only when it is within 12 units (144 squared)
    /// and closer than fj_obj.
    /// </summary>
    public GameObject fj_wanjia_obj;
    /// <summary>
    /// Start fills fj_obj and fl_obj from the fangli_model or fangjin_model of PersonAttack_nan1.
    /// Update uses fl_obj when zhuangtai.fjwuqi is 4 and fj_obj otherwise.
    /// </summary>
    private GameObject fj_obj;
    private GameObject fl_obj;
    /// <summary>
    /// Prefab instantiated 3.5 units above the enemy once for each alert in jingjie.
    /// </summary>
    public GameObject gantaohao;
    /// <summary>
    /// Waypoints walked in order. An empty array makes the enemy hold the position and rotation
    /// that Start recorded.
    /// </summary>
    public Transform[] pos;
    /// <summary>
    /// Objects activated and taken out of their own waiting state by kaishizhandou; null entries
    /// are skipped.
    /// </summary>
    public GameObject[] shuaguaiwu;
    /// <summary>
    /// Optional; when its tuijiguan reports menmove, combat starts at once.
    /// </summary>
    public GameObject jiguanchufa;
    /// <summary>
    /// Five clips taken from ArrWeapon[52] when zhuangtai.mod is set. jingjie uses them only when
    /// all five are non-null.
    /// </summary>
    private AudioClip[] peiyin_mod;
    /// <summary>
    /// Idle clip name chosen from zhonglei 1 to 4; it stays empty for any other value.
    /// </summary>
    private string daijiname = "";
    /// <summary>
    /// Index of the waypoint being walked to or waited at.
    /// </summary>
    private int num;
    /// <summary>
    /// Travel direction along pos: true moves to higher indices, false to lower ones.
    /// </summary>
    private bool fx = true;
    private RaycastHit hit;
    /// <summary>
    /// Detection meter: it rises while the target is seen, decays by 0.3 per second otherwise, and
    /// starts combat once it is above 1.5. At the far rate of 3.2 per second, a meter starting from
    /// 0 needs about 0.47 s to get past 1.5.
    /// </summary>
    private float faxiantime;
    /// <summary>
    /// Grows by 2 per second, so the two tag searches below run about every half second instead of
    /// every frame.
    /// </summary>
    private float feibiaojiance;
    /// <summary>
    /// Cached results of the tag searches for "jianshengyin" and "shiti". They stay null when no
    /// such object exists.
    /// </summary>
    private GameObject feibiaopos;
    private GameObject shitipos;
    /// <summary>
    /// Decides what happens at a reached waypoint: below 4 plays the idle clip, 4 to 6 plays
    /// "wunai", and 7 or more moves straight on.
    /// </summary>
    private int suiji;
    /// <summary>
    /// When true, the enemy never stops at waypoints and jumps from the last index back to 0
    /// instead of reversing.
    /// </summary>
    public bool yizhizou;
    private int zhongjieuipd;
    /// <summary>
    /// Seconds the target has spent in a counted attack state within 8 units. It is reset to 0
    /// whenever that condition fails.
    /// </summary>
    private float gongjitimecc;
    /// <summary>
    /// Seconds the target has been running (not zoulu) within 6.6 units, used only when hard is
    /// above 2.
    /// </summary>
    private float zoulutimecc;
    /// <summary>
    /// Seconds spent walking toward faxianpos; after 8 s jingjiepd is cleared so the enemy returns
    /// to its route.
    /// </summary>
    private float faxianbugtime;
    /// <summary>
    /// Set when jingxia finishes. While it is true, the meter does not decay in the blocked or
    /// unseen cases, and the enemy heads to faxianpos instead of its route.
    /// </summary>
    private bool jingjiepd;
    /// <summary>
    /// Once true, Update sends control to jingjie every frame; jingjie clears it when jingxia ends.
    /// </summary>
    public bool lookpd;
    /// <summary>
    /// Chooses whether the alert faces and tracks the target (true) or a found object's position
    /// (false).
    /// </summary>
    public bool lookren;
    /// <summary>
    /// Guard so the effect and voice fire once per jingxia playthrough; it returns to 0 when the
    /// clip ends.
    /// </summary>
    private int texiaonum;
    /// <summary>
    /// Number of alerts so far; nothing here resets it, so alerts add up toward the cap in jingjie.
    /// </summary>
    private int gantannum;
    /// <summary>
    /// budongpos and budongrot are set only when pos is empty. faxianpos is set in jingjie.
    /// </summary>
    Vector3 budongpos, budongrot, faxianpos;
    /// <summary>
    /// Rotation given to the spawned alert effect.
    /// </summary>
    Quaternion cc;
    private void Start()
    {
        // Adds a looping, fully 3D ambient source heard between 1.5 and 10 units. kaishizhandou
        // stops it when combat starts.
        base.gameObject.AddComponent<AudioSource>();
        base.gameObject.GetComponent<AudioSource>().clip = Resources.Load("xinyinxiao/dlxdaiji") as AudioClip;
        base.gameObject.GetComponent<AudioSource>().loop = true;
        base.gameObject.GetComponent<AudioSource>().volume = 0.36f;
        base.gameObject.GetComponent<AudioSource>().pitch = 1.3f;
        base.gameObject.GetComponent<AudioSource>().minDistance = 1.5f;
        base.gameObject.GetComponent<AudioSource>().maxDistance = 10f;
        base.gameObject.GetComponent<AudioSource>().spatialBlend = 1f;
        base.gameObject.GetComponent<AudioSource>().Play();
        if (fj == null)
        {
            fj = GameObject.Find("fj");
        }
        // Whichever model is present on PersonAttack_nan1 decides which object becomes fj_obj and
        // which becomes fl_obj. If neither is set, both stay null.
        if ((bool)fj.GetComponent<PersonAttack_nan1>().fangli_model)
        {
            fj_obj = fj;
            fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
        }
        else if ((bool)fj.GetComponent<PersonAttack_nan1>().fangjin_model)
        {
            fl_obj = fj;
            fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
        }
        // With no waypoints, the spawn pose becomes the resting point that Update walks back to.
        if (pos.Length == 0)
        {
            budongpos = base.gameObject.transform.position;
            budongrot = base.gameObject.transform.eulerAngles;
        }
        if (base.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 1)
        {
            daijiname = "putongdaiji1";
        }
        else if (base.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 2)
        {
            daijiname = "putongdaiji2";
        }
        else if (base.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 3)
        {
            daijiname = "putongdaiji3";
        }
        else if (base.gameObject.GetComponent<GarrovelCaozuo>().zhonglei == 4)
        {
            daijiname = "putongdaiji4";
        }
        peiyin_mod = new AudioClip[5];
        // The clips are copied only in mod mode and only if slot 52 holds an object. Otherwise
        // every entry stays null and jingjie keeps the prefab's own clip.
        if (zhuangtai.mod && (bool)ralretix.WorkshopHelp.ArrWeapon[52])
        {
            peiyin_mod[0] = (ralretix.WorkshopHelp.ArrWeapon[52] as GameObject).GetComponent<ralretix.AudioContainer>().audioClips[0];
            peiyin_mod[1] = (ralretix.WorkshopHelp.ArrWeapon[52] as GameObject).GetComponent<ralretix.AudioContainer>().audioClips[1];
            peiyin_mod[2] = (ralretix.WorkshopHelp.ArrWeapon[52] as GameObject).GetComponent<ralretix.AudioContainer>().audioClips[2];
            peiyin_mod[3] = (ralretix.WorkshopHelp.ArrWeapon[52] as GameObject).GetComponent<ralretix.AudioContainer>().audioClips[3];
            peiyin_mod[4] = (ralretix.WorkshopHelp.ArrWeapon[52] as GameObject).GetComponent<ralretix.AudioContainer>().audioClips[4];
        }
        // Range(0, 10) gives 0 to 9, so the walk clip starts at 0.0 to 0.9 s, and enemies sharing
        // it are staggered.
        base.gameObject.GetComponent<Animation>()["zouqian_slow"].time = UnityEngine.Random.Range(0, 10) * 0.1f;
    }

    /// <summary>
    /// Runs the full waiting logic each frame. Combat triggers are checked first; then it either
    /// raises an alert through jingjie, walks toward faxianpos while jingjiepd is set, or walks the
    /// waypoints or returns to its resting point.
    /// </summary>
    private void Update()
    {
        // Target choice depends on zhuangtai.fjwuqi; the distance check below may then override
        // it.
        if (zhuangtai.fjwuqi == 4)
        {
            if (fj != fl_obj)
            {
                fj = fl_obj;
            }
        }
        else if (fj != fj_obj)
        {
            fj = fj_obj;
        }
        // Example: fj_obj at 10 units (100) and fj_wanjia_obj at 11 units (121) gives fj_obj. If
        // both are beyond 12 units, the weapon-based choice above stands.
        if ((bool)fj_wanjia_obj)
        {
            float juli_fj = Vector3.SqrMagnitude(base.transform.position - fj_obj.transform.position);
            float juli_wanjia = Vector3.SqrMagnitude(base.transform.position - fj_wanjia_obj.transform.position);
            if ((juli_fj < 144f) && (juli_fj < juli_wanjia))
            {
                fj = fj_obj;
            }
            else if ((juli_wanjia < 144f) && (juli_wanjia < juli_fj))
            {
                fj = fj_wanjia_obj;
            }
        }
        // maincc.ansha stays true while this component runs; kaishizhandou sets it back to false.
        maincc.ansha = true;
        base.gameObject.GetComponent<GarrovelCaozuo>().target = fj.transform;
        base.gameObject.GetComponent<GarrovelAnimation>().target = fj.transform;
        // juli is a squared distance, so the thresholds below are squares: 25 is 5 units, 33.64 is
        // 5.8, 64 is 8, 43.56 is 6.6, 12.25 is 3.5 and 4 is 2.
        float juli = Vector3.SqrMagnitude(base.gameObject.GetComponent<GarrovelCaozuo>().target.position - base.gameObject.transform.position);
        if ((juli < 25f) && zhuangtai.QTEpd)
        {
            lookpd = true;
            lookren = true;
        }
        if ((juli < 33.640003f) && (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit))
        {
            lookpd = true;
            lookren = true;
        }
        // Only attack states outside the listed exclusions count. The target must also be in the
        // attack animation state within 8 units.
        if ((juli < 64f) && (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack) && (fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao) && (fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1) && (fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2) && (fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmzhongji1) && (fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmzhongji2) && (fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1) && (fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2) && (fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3) && (fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu_fan) && (fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao) && (fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luanwuxuli) && (fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.qiang_xuli) && (fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting))
        {
            // A miss pushes the timer to 99, so it passes 0.4 in the same frame and the flags are
            // set at once.
            if (fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.miss)
            {
                gongjitimecc = 99f;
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
            gongjitimecc = 0f;
        }
        if (zhuangtai.hard > 2)
        {
            if ((juli < 43.559998f) && ((fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.run) && !fj.GetComponent<PersonAnimation_nan1>().zoulu))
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
                zoulutimecc = 0f;
            }
            // At hard above 2, any of the three jump states within 3.5 units is noticed at once.
            if (((juli < 12.25f) && (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpluodi)) || ((juli < 12.25f) && (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpdaiji)) || ((juli < 12.25f) && (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpqitiao)))
            {
                lookpd = true;
                lookren = true;
            }
        }
        // Within 2 units the enemy always notices, whatever the target is doing.
        if ((juli < 4f) && !lookpd)
        {
            lookpd = true;
            lookren = true;
        }
        // Being hit or a moving jiguanchufa starts combat at once, skipping detection and alerts.
        if (base.gameObject.GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.hit)
        {
            kaishizhandou();
        }
        else if ((bool)jiguanchufa && jiguanchufa.GetComponent<tuijiguan>().menmove)
        {
            kaishizhandou();
        }
        else
        {
            // Sight range: 11 by default, 13 when hard is above 5, and 1 less when citiao14 is
            // nonzero. Example: hard 6 with citiao14 gives 12.
            float zhaojiudistant = 11f;
            if (zhuangtai.hard > 3)
            {
                zhaojiudistant = 11f;
            }
            if (zhuangtai.hard > 5)
            {
                zhaojiudistant = 13f;
            }
            if (zhuangtai.citiao14 != 0)
            {
                zhaojiudistant -= 1f;
            }
            Vector3 vector = base.gameObject.GetComponent<GarrovelCaozuo>().target.position - base.transform.position;
            // A half-angle under 85 degrees gives a forward cone about 170 degrees wide; outside
            // it, the meter only decays.
            if (Vector3.Angle(vector, base.transform.forward) < 85f)
            {
                bool shiyenei = false;
                // The target must be within sight range and within 3 units above or below the
                // enemy.
                if (juli < (zhaojiudistant * zhaojiudistant))
                {
                    if (base.gameObject.GetComponent<GarrovelCaozuo>().target.position.y < (base.transform.position.y + 3f))
                    {
                        if (base.gameObject.GetComponent<GarrovelCaozuo>().target.position.y > (base.transform.position.y - 3f))
                        {
                            // The ray aims 1.2 units above the target and is as long as the sight
                            // range. If it hits nothing, the meter neither rises nor decays this
                            // frame.
                            if (Physics.Raycast(base.transform.position, (base.gameObject.GetComponent<GarrovelCaozuo>().target.position - base.transform.position) + new Vector3(0f, 1.2f, 0f), out hit, zhaojiudistant))
                            {
                                // A first hit on layer 9, 10 or 14 counts as blocked sight, so the
                                // meter decays as if the target were unseen.
                                if (((hit.collider.gameObject.layer == 9) || (hit.collider.gameObject.layer == 10)) || (hit.collider.gameObject.layer == 14))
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
                                    // The meter is checked before this frame's increase, so combat
                                    // starts the frame after it passes 1.5. The return skips the
                                    // rest of Update.
                                    if (faxiantime > 1.5f)
                                    {
                                        faxiantime = 1.5f;
                                        kaishizhandou();
                                        return;
                                    }
                                    // Within 3 units (9 squared) the meter rises by 155.2 per
                                    // second, which fills it in about 0.01 s, usually a single
                                    // frame.
                                    if (juli < 9f)
                                    {
                                        faxiantime += ((Time.deltaTime * 155.2f));
                                    }
                                    else
                                    {
                                        faxiantime += ((Time.deltaTime * 3.2f));
                                    }
                                    if (!lookpd)
                                    {
                                        lookpd = true;
                                        lookren = true;
                                    }
                                }
                            }
                            // Marked as in view whenever the range and height checks pass, even
                            // when the ray hit nothing, so the decay below is skipped.
                            shiyenei = true;
                        }
                    }
                }
                if (!shiyenei && !jingjiepd)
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
            else if (!jingjiepd)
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
            // The searches return the first object found with each tag, and the results stay
            // cached between searches.
            feibiaojiance += Time.deltaTime * 2f;
            if ((feibiaojiance > 1f))
            {
                feibiaojiance = 0f;
                feibiaopos = GameObject.FindGameObjectWithTag("jianshengyin");
                shitipos = GameObject.FindGameObjectWithTag("shiti");
            }
            if (feibiaopos != null)
            {
                // An object tagged "jianshengyin" within sight range plus 3 and higher than the
                // enemy sets the meter to 1. It raises an alert aimed at that object instead of
                // the target.
                if (Vector3.SqrMagnitude(feibiaopos.transform.position - base.transform.position) < ((zhaojiudistant + 3f) * (zhaojiudistant + 3f)))
                {
                    if (feibiaopos.transform.position.y > base.transform.position.y)
                    {
                        faxiantime = 1f;
                        if (!lookpd)
                        {
                            lookpd = true;
                            lookren = false;
                        }
                    }
                }
            }
            if (shitipos != null)
            {
                // An object tagged "shiti" within 6.6 units does the same. It is destroyed only
                // when it starts a new alert.
                if ((Vector3.SqrMagnitude(shitipos.transform.position - base.transform.position) < 43.559998f))
                {
                    faxiantime = 1f;
                    if (!lookpd)
                    {
                        lookpd = true;
                        lookren = false;
                        if ((bool)shitipos)
                        {
                            UnityEngine.Object.Destroy(shitipos);
                        }
                    }
                }
            }
            // No alert pending: walk the route, hold the resting point, or, when jingjiepd is set,
            // search faxianpos.
            if (!lookpd)
            {
                if (!jingjiepd)
                {
                    if (pos.Length != 0)
                    {
                        // Only the entry matching num does anything; the loop just picks pos[num].
                        for (int i = 0; i < pos.Length; i++)
                        {
                            if (num == i)
                            {
                                // Within 2 units the waypoint counts as reached and the agent is
                                // switched off for the pause.
                                if (Vector3.SqrMagnitude(base.gameObject.transform.position - pos[i].transform.position) < 4f)
                                {
                                    if (suiji < 4)
                                    {
                                        base.gameObject.GetComponent<NavMeshAgent>().enabled = false;
                                        base.gameObject.GetComponent<Animation>().CrossFade(daijiname, 0.2f);
                                        base.gameObject.GetComponent<Animation>()[daijiname].speed = ((0.4f * zhuangtai.shijianzanting));
                                        // A stop ends when the clip time is within 0.1 plus
                                        // fps.ccyanchi of its length.
                                        if ((base.gameObject.GetComponent<Animation>()[daijiname].time > (base.gameObject.GetComponent<Animation>()[daijiname].length - 0.1f - fps.ccyanchi)))
                                        {
                                            // The route runs back and forth between its ends.
                                            // Example with three waypoints: 0, 1, 2, then fx turns
                                            // false and it goes 1, 0, then fx turns true again.
                                            if (i == (pos.Length - 1))
                                            {
                                                fx = false;
                                            }
                                            if (i == 0)
                                            {
                                                fx = true;
                                            }
                                            if (fx)
                                            {
                                                // Mathf.Min keeps num inside the array, even with a
                                                // single waypoint where index 0 is also the last.
                                                num = Mathf.Min(num + 1, pos.Length - 1);
                                            }
                                            else
                                            {
                                                num--;
                                            }
                                        }
                                    }
                                    else if ((suiji >= 4) && (suiji < 7))
                                    {
                                        base.gameObject.GetComponent<NavMeshAgent>().enabled = false;
                                        base.gameObject.GetComponent<Animation>().CrossFade("wunai", 0.2f);
                                        base.gameObject.GetComponent<Animation>()["wunai"].speed = ((1f * zhuangtai.shijianzanting));
                                        if ((base.gameObject.GetComponent<Animation>()["wunai"].time > (base.gameObject.GetComponent<Animation>()["wunai"].length - 0.1f - fps.ccyanchi)))
                                        {
                                            if (i == (pos.Length - 1))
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
                                        if (i == (pos.Length - 1))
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
                                    else if (i == (pos.Length - 1))
                                    {
                                        num = 0;
                                    }
                                    else
                                    {
                                        num++;
                                    }
                                }
                                else
                                {
                                    // With lianwang set, the agent stays off and the enemy is not
                                    // sent anywhere here.
                                    if (base.gameObject.GetComponent<GarrovelCaozuo>().lianwang)
                                    {
                                        base.gameObject.GetComponent<NavMeshAgent>().enabled = false;
                                    }
                                    else
                                    {
                                        base.gameObject.GetComponent<NavMeshAgent>().speed = (2f * zhuangtai.shijianzanting);
                                        base.gameObject.GetComponent<NavMeshAgent>().enabled = true;
                                        base.gameObject.GetComponent<NavMeshAgent>().SetDestination(pos[i].transform.position);
                                    }
                                    // The clip time is reset by hand once it runs past its length.
                                    base.gameObject.GetComponent<Animation>().CrossFade("zouqian_slow", 0.2f);
                                    base.gameObject.GetComponent<Animation>()["zouqian_slow"].speed = (1f * zhuangtai.shijianzanting);
                                    if ((base.gameObject.GetComponent<Animation>()["zouqian_slow"].time > base.gameObject.GetComponent<Animation>()["zouqian_slow"].length))
                                    {
                                        base.gameObject.GetComponent<Animation>()["zouqian_slow"].time = 0f;
                                    }
                                    // Whatever the draws above give, the final assignment leaves
                                    // suiji at 4 when yizhizou is false, so every stop plays
                                    // "wunai". With yizhizou true, 8 skips the stop.
                                    if (!yizhizou)
                                    {
                                        if ((zhuangtai.hard == 1) || (zhuangtai.hard == 2))
                                        {
                                            suiji = 4;
                                        }
                                        else if ((zhuangtai.hard == 3) || (zhuangtai.hard == 4))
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
                                        suiji = 8;
                                    }

                                    // Rewinding both stop clips while walking makes the next
                                    // stop's end check start from zero.
                                    base.gameObject.GetComponent<Animation>()[daijiname].time = 0f;
                                    base.gameObject.GetComponent<Animation>()["wunai"].time = 0f;
                                }
                            }
                        }
                    }
                    else if ((Vector3.SqrMagnitude(base.gameObject.transform.position - budongpos) < 0.09f))
                    {
                        base.gameObject.GetComponent<NavMeshAgent>().enabled = false;
                        base.gameObject.GetComponent<Animation>().CrossFade("xiuxian", 0.2f);
                        base.gameObject.GetComponent<Animation>()["xiuxian"].speed = ((1f * zhuangtai.shijianzanting));
                        // Lerping Euler angles component by component can take the long way round
                        // when yaw crosses 0 or 360.
                        base.gameObject.transform.eulerAngles = Vector3.Lerp(base.gameObject.transform.eulerAngles, budongrot, Time.deltaTime * 2f);
                        if ((base.gameObject.GetComponent<Animation>()["xiuxian"].time > base.gameObject.GetComponent<Animation>()["xiuxian"].length))
                        {
                            base.gameObject.GetComponent<Animation>()["xiuxian"].time = 0f;
                        }
                    }
                    else
                    {
                        if (base.gameObject.GetComponent<GarrovelCaozuo>().lianwang)
                        {
                            base.gameObject.GetComponent<NavMeshAgent>().enabled = false;
                        }
                        else
                        {
                            base.gameObject.GetComponent<NavMeshAgent>().speed = 2f * zhuangtai.shijianzanting;
                            base.gameObject.GetComponent<NavMeshAgent>().enabled = true;
                            base.gameObject.GetComponent<NavMeshAgent>().SetDestination(budongpos);
                        }
                        base.gameObject.GetComponent<Animation>().CrossFade("zouqian_slow", 0.2f);
                        base.gameObject.GetComponent<Animation>()["zouqian_slow"].speed = 1f * zhuangtai.shijianzanting;
                        if ((base.gameObject.GetComponent<Animation>()["zouqian_slow"].time > base.gameObject.GetComponent<Animation>()["zouqian_slow"].length))
                        {
                            base.gameObject.GetComponent<Animation>()["zouqian_slow"].time = 0f;
                        }
                    }
                }
                else if ((Vector3.SqrMagnitude(base.gameObject.transform.position - faxianpos) < 17.639997f))
                {
                    base.gameObject.GetComponent<NavMeshAgent>().enabled = false;
                    base.gameObject.GetComponent<Animation>().CrossFade("wunai", 0.2f);
                    base.gameObject.GetComponent<Animation>()["wunai"].speed = ((0.9f * zhuangtai.shijianzanting));
                    if ((base.gameObject.GetComponent<Animation>()["wunai"].time > (base.gameObject.GetComponent<Animation>()["wunai"].length - 0.1f - fps.ccyanchi)))
                    {
                        jingjiepd = false;
                    }
                    faxianbugtime = 0f;
                }
                else
                {
                    // If faxianpos is not reached within 8 s, for example because no path exists,
                    // jingjiepd is cleared anyway.
                    faxianbugtime += Time.deltaTime;
                    if (faxianbugtime > 8f)
                    {
                        faxianbugtime = 0f;
                        jingjiepd = false;
                    }
                    if (base.gameObject.GetComponent<GarrovelCaozuo>().lianwang)
                    {
                        base.gameObject.GetComponent<NavMeshAgent>().enabled = false;
                    }
                    else
                    {
                        // The search walk is faster than the route walk: the agent moves at 2.8
                        // and the clip plays at 1.4.
                        base.gameObject.GetComponent<NavMeshAgent>().speed = 2.8f * zhuangtai.shijianzanting;
                        base.gameObject.GetComponent<NavMeshAgent>().enabled = true;
                        base.gameObject.GetComponent<NavMeshAgent>().SetDestination(faxianpos);
                    }
                    base.gameObject.GetComponent<Animation>().CrossFade("zouqian_slow", 0.2f);
                    base.gameObject.GetComponent<Animation>()["zouqian_slow"].speed = 1.4f * zhuangtai.shijianzanting;
                    if ((base.gameObject.GetComponent<Animation>()["zouqian_slow"].time > base.gameObject.GetComponent<Animation>()["zouqian_slow"].length))
                    {
                        base.gameObject.GetComponent<Animation>()["zouqian_slow"].time = 0f;
                    }
                }
            }
            else
            {
                jingjie();
            }
        }
    }
    /// <summary>
    /// Hands this enemy and its shuaguaiwu group to their combat scripts. Disabling this component
    /// stops Update, so the enemy stops patrolling and nothing here runs again unless it is
    /// re-enabled.
    /// </summary>
    public void kaishizhandou()
    {
        if ((bool)base.gameObject.GetComponent<AudioSource>() && base.gameObject.GetComponent<AudioSource>().isPlaying)
        {
            base.gameObject.GetComponent<AudioSource>().Stop();
        }
        xuetiao_zhujue.zhongjiejiui = false;
        maincc.ansha = false;
        base.gameObject.GetComponent<GarrovelCaozuo>().xuruotime = 0f;
        base.gameObject.GetComponent<GarrovelCaozuo>().xunluo = false;
        base.gameObject.GetComponent<GarrovelAnimation>().enabled = true;
        base.gameObject.GetComponent<GarrovelCaozuo>().enabled = true;
        base.enabled = false;
        if (duizhang_duihua != null)
        {
            duizhang_duihua.SetActive(true);
        }
        for (int i = 0; i < shuaguaiwu.Length; i++)
        {
            if ((bool)shuaguaiwu[i])
            {
                shuaguaiwu[i].SetActive(true);
                // Garrovel allies are woken only while their xunluo is set, and their target is
                // not reassigned here. The other types below get fj as their target even when
                // already awake.
                if (((bool)shuaguaiwu[i].GetComponent<GarrovelCaozuo>() && shuaguaiwu[i].GetComponent<GarrovelCaozuo>().xunluo))
                {
                    shuaguaiwu[i].GetComponent<GarrovelCaozuo>().xuruotime = 0f;
                    shuaguaiwu[i].GetComponent<GarrovelCaozuo>().xunluo = false;
                    shuaguaiwu[i].GetComponent<GarrovelAnimation>().enabled = true;
                    shuaguaiwu[i].GetComponent<GarrovelCaozuo>().enabled = true;
                    shuaguaiwu[i].GetComponent<Dlxxunluo>().enabled = false;
                    if (shuaguaiwu[i].GetComponent<Dlxxunluo>().duizhang_duihua != null)
                    {
                        shuaguaiwu[i].GetComponent<Dlxxunluo>().duizhang_duihua.SetActive(true);
                    }
                }
                // Each type below requires its matching animation and waiting component on the
                // same object; those are fetched with no null check.
                if ((bool)shuaguaiwu[i].GetComponent<TaldenixCaozuo>())
                {
                    shuaguaiwu[i].GetComponent<TaldenixCaozuo>().target = fj.transform;
                    shuaguaiwu[i].GetComponent<TaldenixAnimation>().target = fj.transform;
                    if (shuaguaiwu[i].GetComponent<TaldenixCaozuo>().xunluo)
                    {
                        shuaguaiwu[i].GetComponent<TaldenixCaozuo>().xuruotime = 0f;
                        shuaguaiwu[i].GetComponent<TaldenixCaozuo>().xunluo = false;
                        shuaguaiwu[i].GetComponent<TaldenixAnimation>().enabled = true;
                        // Taldenix, Xlx and Zlx allies also get movebug set to 50 when woken. The other
                        // types do not.
                        shuaguaiwu[i].GetComponent<TaldenixAnimation>().movebug = 50f;
                        shuaguaiwu[i].GetComponent<TaldenixCaozuo>().enabled = true;
                        shuaguaiwu[i].GetComponent<Xmyxunluo>().enabled = false;
                        if (shuaguaiwu[i].GetComponent<Xmyxunluo>().duizhang_duihua != null)
                        {
                            shuaguaiwu[i].GetComponent<Xmyxunluo>().duizhang_duihua.SetActive(true);
                        }
                    }
                }
                if ((bool)shuaguaiwu[i].GetComponent<BTaldenixCaozuo>())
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
                        if (shuaguaiwu[i].GetComponent<BXmyxunluo>().duizhang_duihua != null)
                        {
                            shuaguaiwu[i].GetComponent<BXmyxunluo>().duizhang_duihua.SetActive(true);
                        }
                    }
                }
                if ((bool)shuaguaiwu[i].GetComponent<XlxCaozuo>())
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
                        if (shuaguaiwu[i].GetComponent<Xlxxunluo>().duizhang_duihua != null)
                        {
                            shuaguaiwu[i].GetComponent<Xlxxunluo>().duizhang_duihua.SetActive(true);
                        }
                    }
                }
                if ((bool)shuaguaiwu[i].GetComponent<ZlxCaozuo>())
                {
                    shuaguaiwu[i].GetComponent<ZlxCaozuo>().target = fj.transform;
                    shuaguaiwu[i].GetComponent<ZlxAnimation>().target = fj.transform;
                    if (shuaguaiwu[i].GetComponent<ZlxCaozuo>().xunluo)
                    {
                        shuaguaiwu[i].GetComponent<ZlxCaozuo>().xuruotime = 0f;
                        shuaguaiwu[i].GetComponent<ZlxCaozuo>().xunluo = false;
                        shuaguaiwu[i].GetComponent<ZlxAnimation>().enabled = true;
                        shuaguaiwu[i].GetComponent<ZlxAnimation>().movebug = 50f;
                        shuaguaiwu[i].GetComponent<ZlxCaozuo>().enabled = true;
                        shuaguaiwu[i].GetComponent<Zlxxunluo>().enabled = false;
                        if (shuaguaiwu[i].GetComponent<Zlxxunluo>().duizhang_duihua != null)
                        {
                            shuaguaiwu[i].GetComponent<Zlxxunluo>().duizhang_duihua.SetActive(true);
                        }
                    }
                }
                if ((bool)shuaguaiwu[i].GetComponent<FjCaozuo>())
                {
                    shuaguaiwu[i].GetComponent<FjCaozuo>().target = fj.transform;
                    shuaguaiwu[i].GetComponent<FjAnimation>().target = fj.transform;
                    if (shuaguaiwu[i].GetComponent<FjCaozuo>().xunluo)
                    {
                        shuaguaiwu[i].GetComponent<FjCaozuo>().xuruotime = 0f;
                        shuaguaiwu[i].GetComponent<FjCaozuo>().xunluo = false;
                        shuaguaiwu[i].GetComponent<FjAnimation>().enabled = true;
                        shuaguaiwu[i].GetComponent<FjCaozuo>().enabled = true;
                        shuaguaiwu[i].GetComponent<Fjxunluo>().enabled = false;
                        if (shuaguaiwu[i].GetComponent<Fjxunluo>().duizhang_duihua != null)
                        {
                            shuaguaiwu[i].GetComponent<Fjxunluo>().duizhang_duihua.SetActive(true);
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Runs every frame while an alert is active. It spawns the effect on the clip's first frame,
    /// turns toward the target or found object, and after jingxia hands off to the faxianpos
    /// search. It starts combat once the alert count passes the cap.
    /// </summary>
    private void jingjie()
    {
        lookpd = true;
        // jingxia still being near its start together with texiaonum 0 marks the first frame of a
        // new alert.
        if ((base.gameObject.GetComponent<Animation>()["jingxia"].time < 0.2f) && (texiaonum == 0))
        {
            texiaonum = 1;
            if (lookren)
            {
                faxianpos = base.gameObject.GetComponent<GarrovelCaozuo>().target.position;
                zhuan();
                base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
            }
            else
            {
                // If both objects exist, feibiaopos is applied last, so its position wins. Each is
                // lowered by its own offset.
                if (shitipos)
                {
                    faxianpos = shitipos.transform.position - new Vector3(0f, 0.35f, 0f);
                }
                if (feibiaopos)
                {
                    faxianpos = feibiaopos.transform.position - new Vector3(0f, 1.35f, 0f);
                }
                base.gameObject.transform.LookAt(faxianpos);
                base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
            }
            base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
            Vector3 vector = base.transform.rotation.eulerAngles;
            vector += new Vector3(0f, 0f, 0f);
            cc.eulerAngles = vector;
            GameObject obj = UnityEngine.Object.Instantiate(gantaohao, base.transform.position + new Vector3(0f, 3.5f, 0f), cc);
            obj.GetComponent<gantan_texiao>().xmyshengyin.SetActive(false);
            obj.GetComponent<gantan_texiao>().xlxshengyin.SetActive(false);
            obj.GetComponent<gantan_texiao>().Dlxshengyin.SetActive(true);
            // A random voice replaces the prefab's clip only when all five mod clips loaded.
            if ((peiyin_mod[0] != null) && (peiyin_mod[1] != null) && (peiyin_mod[2] != null) && (peiyin_mod[3] != null) && (peiyin_mod[4] != null))
            {
                obj.GetComponent<gantan_texiao>().Dlxshengyin.GetComponent<AudioSource>().clip = peiyin_mod[UnityEngine.Random.Range(0, peiyin_mod.Length)];
            }
            obj.GetComponent<gantan_texiao>().Dlxshengyin.GetComponent<AudioSource>().Play();
            gantannum++;
        }
        base.gameObject.GetComponent<NavMeshAgent>().enabled = false;
        base.gameObject.GetComponent<Animation>().CrossFade("jingxia", 0.2f);
        base.gameObject.GetComponent<Animation>()["jingxia"].speed = ((0.9f * zhuangtai.shijianzanting));
        // When jingxia ends, the flags switch so that Update walks to faxianpos next frame. This
        // agent speed of 3.2 is not scaled by zhuangtai.shijianzanting.
        if ((base.gameObject.GetComponent<Animation>()["jingxia"].time > (base.gameObject.GetComponent<Animation>()["jingxia"].length - 0.1f - fps.ccyanchi)))
        {
            lookpd = false;
            jingjiepd = true;
            if (base.gameObject.GetComponent<GarrovelCaozuo>().lianwang)
            {
                base.gameObject.GetComponent<NavMeshAgent>().enabled = false;
            }
            else
            {
                base.gameObject.GetComponent<NavMeshAgent>().speed = 3.2f;
                base.gameObject.GetComponent<NavMeshAgent>().enabled = true;
            }
            texiaonum = 0;
        }
        // While lookren is set, faxianpos and facing follow the target every frame of the alert.
        if (lookren)
        {
            faxianpos = base.gameObject.GetComponent<GarrovelCaozuo>().target.position;
            zhuan();
            base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
        }
        // Alert cap by difficulty: 20 for hard 1 to 2, 5 for 3 to 4, and 2 otherwise. Example: at
        // hard 5, the third alert makes gantannum 3, which is greater than 2, so combat starts.
        int gantanshangxian = 2;
        if ((zhuangtai.hard == 1) || (zhuangtai.hard == 2))
        {
            gantanshangxian = 20;
        }
        else if ((zhuangtai.hard == 3) || (zhuangtai.hard == 4))
        {
            gantanshangxian = 5;
        }
        else if ((zhuangtai.hard == 5) || (zhuangtai.hard == 6))
        {
            gantanshangxian = 2;
        }
        if (gantannum > gantanshangxian)
        {
            kaishizhandou();
        }
    }
    /// <summary>
    /// Turns the enemy's yaw toward the target. The look point uses the enemy's own height, so
    /// there is no pitch.
    /// </summary>
    public void zhuan()
    {
        Vector3 vector;
        vector = new Vector3(base.gameObject.GetComponent<GarrovelCaozuo>().target.position.x, base.transform.position.y, base.gameObject.GetComponent<GarrovelCaozuo>().target.position.z);
        Quaternion collider;
        collider = new Quaternion();
        // LookRotation points from the target back to the enemy; adding 180 degrees of yaw flips
        // it to face the target.
        collider = Quaternion.LookRotation(base.transform.position - vector);
        collider.eulerAngles = collider.eulerAngles + new Vector3(0f, 180f, 0f);
        // Slerp by 5 times deltaTime each frame eases toward the facing rather than snapping.
        // zhuangtai.shijianzanting scales the rate.
        base.transform.rotation = Quaternion.Slerp(base.transform.rotation, collider, Time.deltaTime * 5f * zhuangtai.shijianzanting);
    }
}
