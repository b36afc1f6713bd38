/*
 * Runs one enemy's behaviour outside combat. It walks between patrol points or back to its spawn
 * spot, builds a sighting timer from view-cone, distance, height and raycast checks against the
 * chosen target, and reacts to objects found by tag nearby. Update picks the target each frame,
 * then on throttled frames sets lookpd when any detection rule fires, which routes control into
 * jingjie for the startle animation, the marker effect and a walk to the noticed position.
 * kaishizhandou ends this stage: it enables the XlxAnimation and XlxCaozuo components, disables
 * this script, and may wake the objects listed in shuaguaiwu. Static fields on zhuangtai, maincc
 * and xuetiao_zhujue are read and written here as shared state.
 */
using UnityEngine;
using UnityEngine.AI;
using ralretix;

//警戒范围（主角发现后地精是否开始攻击） 
//注意：此脚本是寻路脚本英文字母xlx是地精寻路
public partial class Xlxxunluo : MonoBehaviour {
    /// <summary>
    /// Optional object activated when combat starts; when it is unset, kaishizhandou handles
    /// anshachufa3 instead.
    /// </summary>
    public GameObject duizhang_duihua;
    /// <summary>
    /// fj is the current target, looked up by name in Start when unassigned and re-chosen at the
    /// top of every Update; fj_wanjia_obj, when set, competes with the hero model for that role by
    /// distance.
    /// </summary>
    public GameObject fj, fj_wanjia_obj;
    /// <summary>
    /// The two hero models resolved in Start: Update targets fj_obj for most weapons and fl_obj
    /// when zhuangtai.fjwuqi is 4.
    /// </summary>
    private GameObject fj_obj, fl_obj;
    /// <summary>
    /// Prefab spawned above the head once at the start of each alert in jingjie.
    /// </summary>
    public GameObject gantaohao;
    /// <summary>
    /// Patrol points visited back and forth; when empty, the object instead holds the position and
    /// rotation it had in Start.
    /// </summary>
    public Transform[] pos;
    /// <summary>
    /// Objects activated, and switched to combat if they are still patrolling, when this object
    /// starts fighting.
    /// </summary>
    public GameObject[] shuaguaiwu;
    /// <summary>
    /// Optional object whose tuijiguan.menmove starts combat at once, without any sighting.
    /// </summary>
    public GameObject jiguanchufa;

    /// <summary>
    /// Five optional voice clips for the alert sound, filled in Start only when zhuangtai.mod is
    /// set.
    /// </summary>
    AudioClip[] peiyin_mod;
    /// <summary>
    /// Index into pos of the patrol point currently being walked to or paused at.
    /// </summary>
    int num;
    /// <summary>
    /// Patrol direction: true steps num up, false steps it down; flipped at either end of pos.
    /// </summary>
    bool fx = true;
    /// <summary>
    /// Result of the line-of-sight raycast in Update.
    /// </summary>
    RaycastHit hit;
    /// <summary>
    /// 发现时间
    /// </summary>
    public float faxiantime;
    /// <summary>
    /// Timer that spaces out the tag lookups to about every half second of processed time instead
    /// of every frame.
    /// </summary>
    float feibiaojiance;
    /// <summary>
    /// Latest object found with tag jianshengyin; noticing it sends the alert toward its position.
    /// </summary>
    GameObject feibiaopos;
    /// <summary>
    /// Latest object found with tag shiti; it is destroyed when it causes an alert.
    /// </summary>
    GameObject shitipos;
    /// <summary>
    /// 随机
    /// </summary>
    int suiji;
    /// <summary>
    /// Set to 1 while this instance holds xuetiao_zhujue.zhongjiejiui true, so only the instance
    /// that raised the shared flag lowers it again.
    /// </summary>
    int zhongjieuipd;

    /// <summary>
    /// 攻击时间
    /// </summary>
    float gongjitimecc;
    /// <summary>
    /// 走路时间
    /// </summary>
    float zoulutimecc;

    //优化累计时间
    float time_youhua;
    //发现地点被抢走了
    float faxianbugtime;
    /// <summary>
    /// True after the startle animation ends, while the object walks to faxianpos; while it is true
    /// the sighting timer does not decay.
    /// </summary>
    bool jingjiepd;
    /// <summary>
    /// lookpd routes Update into jingjie; lookren says the cause was the target itself (turn toward
    /// it) rather than a tagged object (turn toward that spot).
    /// </summary>
    public bool lookpd, lookren;
    /// <summary>
    /// 特效次数
    /// </summary>
    int texiaonum;
    //gan 数量
    int gantannum;
    /// <summary>
    /// Level triggers destroyed in Start when the matching zhuangtai.ansha flag is already set.
    /// </summary>
    public GameObject anshachufa1, anshachufa2, anshachufa3;
    /// <summary>
    /// budongpos and budongrot keep the spawn pose used when pos is empty; faxianpos is where an
    /// alert sends the object.
    /// </summary>
    Vector3 budongpos, budongrot, faxianpos;
    /// <summary>
    /// Rotation given to the alert marker; only its yaw is filled in.
    /// </summary>
    Quaternion cc;



    /// <summary>
    /// Resolves the two hero models, records the spawn pose and removes spent level triggers;
    /// Update reads fj_obj and fl_obj as set here.
    /// </summary>
    void Start()
    {
        if (fj == null)
        {
            fj = GameObject.Find("fj");
        }
        // Whichever model fj turns out to be, the other comes from its PersonAttack_nan1, so
        // fj_obj and fl_obj end up as the same pair either way; if neither model field is set,
        // both stay unassigned.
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
        if (pos.Length == 0)
        {
            //刚生成的位置固定
            budongpos = this.gameObject.transform.position;
            budongrot = this.gameObject.transform.eulerAngles;
        }
        //关卡1暗杀删除控制
        if (zhuangtai.ansha1)
        {
            if (anshachufa1) Destroy(anshachufa1);
        }
        //关卡2暗杀删除控制
        if (zhuangtai.ansha2)
        {
            if (anshachufa2) Destroy(anshachufa2);
        }
        //关卡3暗杀删除控制
        if (zhuangtai.ansha3)
        {
            if (anshachufa3) Destroy(anshachufa3);
        }
        // Always sized five so jingjie can test every slot; without a loaded mod the entries stay
        // null and the marker keeps its own sound.
        peiyin_mod = new AudioClip[5];
        //皇子专用武器不为空
        if (zhuangtai.mod && ralretix.WorkshopHelp.ArrWeapon[50] != null) {
            // Entry 50 of WorkshopHelp.ArrWeapon must be a GameObject whose AudioContainer holds
            // at least five clips.
            peiyin_mod[0] = (ralretix.WorkshopHelp.ArrWeapon[50] as GameObject).GetComponent<AudioContainer>().audioClips[0];
            peiyin_mod[1] = (ralretix.WorkshopHelp.ArrWeapon[50] as GameObject).GetComponent<AudioContainer>().audioClips[1];
            peiyin_mod[2] = (ralretix.WorkshopHelp.ArrWeapon[50] as GameObject).GetComponent<AudioContainer>().audioClips[2];
            peiyin_mod[3] = (ralretix.WorkshopHelp.ArrWeapon[50] as GameObject).GetComponent<AudioContainer>().audioClips[3];
            peiyin_mod[4] = (ralretix.WorkshopHelp.ArrWeapon[50] as GameObject).GetComponent<AudioContainer>().audioClips[4];
          
        }
    }


    /// <summary>
    /// Chooses the target on every frame; all detection, patrol and alert logic below runs only on
    /// throttled frames.
    /// </summary>
    void Update()
    {
        //切换敌人
        if (zhuangtai.fjwuqi == 4)//武器是暗器时
        {
            // Weapon 4 switches to the fl_obj model; the comparison skips rewriting fj when it
            // already matches.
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
        //附近有替身玩家
        if (fj_wanjia_obj)
        {
            // Squared distances avoid a square root, so 12 * 12 means a 12 unit radius. Example:
            // hero at 5 units (a = 25) and fj_wanjia_obj at 10 (b = 100) keeps the hero as target;
            // if neither is within 12 units, or both are equally far, fj keeps the weapon-based
            // choice.
            float a = Vector3.SqrMagnitude(transform.position - fj_obj.transform.position);
            float b = Vector3.SqrMagnitude(transform.position - fj_wanjia_obj.transform.position);
            if (a < 12 * 12 && a < b)
            {
                fj = fj_obj;
            }
            else if (b < 12 * 12 && b < a)
            {
                fj = fj_wanjia_obj;
            }
        }

        //优化时间
        time_youhua += Time.deltaTime * 0.8f;
        // The counter grows at 0.8 times frame time; frames below 0.1 return early, and once it
        // passes 0.2 it resets to 0 while that frame still runs. At 60 fps each frame adds about
        // 0.013, so about seven frames are skipped and eight or nine run in each cycle. Every
        // timer below that adds Time.deltaTime therefore advances only on frames that run.
        if (time_youhua < 0.1f)
        {
            return;
        }
        else if (time_youhua > 0.2f)
        {
            time_youhua = 0;
        }
        // Set on every processed frame; kaishizhandou clears it when combat begins.
        maincc.ansha = true;
        // Both components get the same transform; the distance, cone and height checks below read
        // it back through XlxCaozuo.
        this.gameObject.GetComponent<XlxCaozuo>().target = fj.transform;
        this.gameObject.GetComponent<XlxAnimation>().target = fj.transform;
        //主角离怪物距离
        float dis = Vector3.SqrMagnitude(this.gameObject.GetComponent<XlxCaozuo>().target.position - this.gameObject.transform.position);
        //5、测试单人死法问题
        if (dis < 25f && zhuangtai.QTEpd)
        {
            // Within 5 units (25 squared) while zhuangtai.QTEpd is set, detection is immediate;
            // like every rule below, it sets both flags so jingjie turns toward the hero.
            lookpd = true;
            lookren = true;
        }
        //6、暴击问题
        if (dis < 5.8f * 5.8f && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
        {
            // Within 5.8 units while the hero is in its hit state.
            lookpd = true;
            lookren = true;
        }
        //7、测试充气球问题
        if (dis < 8 * 8 && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack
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
            && fj.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting
            )
        {
            // Only attack states outside the excluded list reach here. A miss jumps the timer to
            // 99 so the 0.4 test passes on this frame; any other counted attack must last over 0.4
            // s of processed time.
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
            // Leaving the 8 unit range or switching to an excluded state restarts the count.
            gongjitimecc = 0;
        }

        //8、测试走路加速问题
        if (zhuangtai.hard > 2)
        {
            // Above difficulty 2 only: the hero running rather than walking within 6.6 units.
            if (dis < 6.6f * 6.6f && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.run && !fj.GetComponent<PersonAnimation_nan1>().zoulu)
            {
                // Grows at 1.5 times frame time, so the 0.18 threshold takes about 0.12 s of
                // processed frames.
                zoulutimecc += Time.deltaTime * 1.5f;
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

            //9、测试跳跃
            if (dis < 3.5f * 3.5f && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpluodi || (dis < 3.5f * 3.5f && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpdaiji || dis < 3.5f * 3.5f && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpqitiao))
            {
                // All three alternatives require the 3.5 unit range, so this fires for any of the
                // three jump states nearby.
                lookpd = true;
                lookren = true;
            }
        }


        //地精触发主角
        if (dis < 3 * 3 && !lookpd && 
            !this.gameObject.GetComponent<Animation>().IsPlaying("jingxia")
            && Vector3.Angle(transform.forward, this.gameObject.GetComponent<XlxCaozuo>().target.forward) < 75
            && zhuangtai.shixue_ansha == 1 && fj_wanjia_obj == null)
        {
            // Within 3 units, undetected, not playing jingxia, with the two forward vectors under
            // 75 degrees apart, zhuangtai.shixue_ansha at 1 and no fj_wanjia_obj present, the
            // object becomes open to a finishing move: the shared prompt flag is raised and
            // xuruotime set to 1.
            xuetiao_zhujue.zhongjiejiui = true;
            zhongjieuipd = 1;
            this.gameObject.GetComponent<XlxCaozuo>().xuruotime = 1;
        }
        else
        {
            // Lowers the shared flag only if this instance raised it.
            if (zhongjieuipd == 1) {
                xuetiao_zhujue.zhongjiejiui = false;
                zhongjieuipd = 0;
            }
            // xuruotime is cleared on each processed frame the conditions fail, so the weak window
            // lasts only while they all hold.
            this.gameObject.GetComponent<XlxCaozuo>().xuruotime = 0;
        }
        //当虚弱状态时
        if (this.gameObject.GetComponent<XlxCaozuo>().xuruotime > 0)
        {
            // Pressing the right trigger during the weak window hands this transform to the hero's
            // PersonAnimation_nan1 as both target fields.
            if (JoyStickMapping.Instance != null && JoyStickMapping.Instance.RightTrigger_IsPressed)
            {
                this.gameObject.GetComponent<XlxCaozuo>().target.GetComponent<PersonAnimation_nan1>().target_guai=this.gameObject.transform;
                this.gameObject.GetComponent<XlxCaozuo>().target.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie=this.gameObject.transform;
            } 
        }










        //地精受伤
        if (this.gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.hit)
        {
            // Taking a hit always starts combat; hit6 and hit7 first get Houzihit3 and a z of 1.2
            // on XlxHit.
            if (this.gameObject.GetComponent<XlxHit>().state == XlxHit.Hero_Hit.hit6 || this.gameObject.GetComponent<XlxHit>().state == XlxHit.Hero_Hit.hit7)
            {
                this.gameObject.GetComponent<XlxHit>().Houzihit3();
                this.gameObject.GetComponent<XlxHit>().z = 1.2f;
            }
            kaishizhandou();
        }
        //是否开始发现流程
        else if (jiguanchufa && this.jiguanchufa.GetComponent<tuijiguan>().menmove)
        {
            // The linked mechanism moving starts combat without any sighting.
            kaishizhandou();
        }
        else
        {
            //解决自盲问题
            float guige = 10;
            // guige is the sight range in units: 10, or 12 above difficulty 5, minus 1 when
            // zhuangtai.citiao14 is nonzero, so it lies between 9 and 12.
            if (zhuangtai.hard > 3)
            {
                guige = 10;
            }
            if (zhuangtai.hard > 5)
            {
                guige = 12;
            }
            //集科护镜
            if (zhuangtai.citiao14 != 0)
            {
                guige -= 1f;
            }
            //无视距离检查射线
            Vector3 direction = this.gameObject.GetComponent<XlxCaozuo>().target.position - transform.position;
            //夹角小于75度
            if (Vector3.Angle(direction, transform.forward) < 75)
            {
                // The cone test compares the direction to the target with this object's forward;
                // under 75 degrees on either side gives a 150 degree view.
                if (dis < guige * guige)
                {

                    // The target must be within 3 units above or below this object's height.
                    if (this.gameObject.GetComponent<XlxCaozuo>().target.position.y < transform.position.y + 3)
                    {
                        if (this.gameObject.GetComponent<XlxCaozuo>().target.position.y > transform.position.y - 3)
                        {
                            // The ray aims 1.2 units above the target's position and reaches guige
                            // units; if it hits nothing, faxiantime is left unchanged this frame.
                            if (Physics.Raycast(transform.position, this.gameObject.GetComponent<XlxCaozuo>().target.position - transform.position + new Vector3(0, 1.2f, 0), out hit, guige))
                            {
                                // A first hit on layer 9, 10 or 14 counts as no sighting; then
                                // faxiantime decays at 0.3 per second, floored at 0, unless
                                // jingjiepd is set.
                                if (hit.collider.gameObject.layer == 9 || hit.collider.gameObject.layer == 10 || hit.collider.gameObject.layer == 14)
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
                                else
                                {
                                    //如果地精进入警戒了，时间不被累加了
                                    if (faxiantime > 1.5f)
                                    {
                                        // Tested before adding, so combat starts on the processed
                                        // frame after the timer passes 1.5; the value is clamped,
                                        // and the return skips the rest of Update since
                                        // kaishizhandou disables this script.
                                        faxiantime = 1.5f;
                                        kaishizhandou();
                                        return;
                                    }
                                    else
                                    {
                                        if (dis < 3 * 3)
                                        {
                                            // Rates: 155.2 per second within 3 units reaches 1.5
                                            // in about 0.01 s, 3.2 per second elsewhere in about
                                            // 0.47 s of processed time, while decay at 0.3 per
                                            // second needs 5 s to drain 1.5.
                                            faxiantime += Time.deltaTime * 155.2f;
                                        }
                                        else
                                        {
                                            faxiantime += Time.deltaTime * 3.2f;
                                        }
                                        if (!lookpd)
                                        {
                                            // Raising lookpd sends control into jingjie at the end
                                            // of this Update.
                                            lookpd = true;
                                            lookren = true;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Target outside the height band: same decay.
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
                }
                else
                {
                    // Target beyond guige: same decay.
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
                // Target outside the view cone: same decay.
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

            //飞鸟发现地精 、、射线检测
            feibiaojiance += Time.deltaTime * 2;
            // Refreshes the cached objects when the timer, growing at twice frame time, passes 1;
            // between refreshes the cached references are reused.
            if (feibiaojiance > 1f)
            {
                feibiaojiance = 0;
               
                    feibiaopos = GameObject.FindGameObjectWithTag("jianshengyin");
                shitipos = GameObject.FindGameObjectWithTag("shiti");
            }
            // A jianshengyin object within guige + 3 units (13 when guige is 10) and higher than
            // this object sets faxiantime to 1 and starts an alert; lookren false makes jingjie
            // face that object rather than the hero.
            if (feibiaopos != null && Vector3.SqrMagnitude(feibiaopos.transform.position - transform.position) < ((guige + 3) * (guige + 3)))
            {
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

            //解决尸体发现漏洞
            if (shitipos != null && Vector3.SqrMagnitude(shitipos.transform.position - transform.position) < 6.6f * 6.6f)
            {
                // Within 6.6 units of a shiti object the same alert starts; faxiantime becomes 1
                // in every case, but the object is destroyed only when this check is what raised
                // lookpd.
                faxiantime = 1;
                if (!lookpd)
                {
                    lookpd = true;
                    lookren = false;
                    //尸体销毁
                    if (shitipos) Destroy(shitipos);
                }
            }
            //巡逻
            if (!lookpd)
            {
                //非警戒状态
                if (!jingjiepd)
                {
                    //有巡逻点
                    if (pos.Length != 0)
                    {
                        // Only the element at index num is processed; the loop just finds it.
                        for (int a = 0; a < pos.Length; a++)
                        {
                            // Arriving means coming within 2 units of the point; otherwise the
                            // object walks toward it.
                            if (num == a)
                            {
                                //巡路方式2个
                                if (Vector3.SqrMagnitude(this.gameObject.transform.position - pos[a].transform.position) < 2 * 2)
                                {
                                    //到达目的地
                                    if (suiji < 4)
                                    {
                                        // suiji below 4: pause in putongdaiji at 0.4 speed and
                                        // move on once the clip is within 0.1 + fps.ccyanchi of
                                        // its end.
                                        this.gameObject.GetComponent<NavMeshAgent>().enabled = false;
                                        this.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                                        this.gameObject.GetComponent<Animation>()["putongdaiji"].speed = 0.4f * zhuangtai.shijianzanting;
                                        //提个fps.ccyanchi
                                        if (this.gameObject.GetComponent<Animation>()["putongdaiji"].time > this.gameObject.GetComponent<Animation>()["putongdaiji"].length - 0.1f- fps.ccyanchi)
                                        {
                                            // Back and forth: at the last point the direction
                                            // turns down, at the first it turns up. With three
                                            // points the order is 0, 1, 2, 1, 0, 1 and so on. With
                                            // a single point both tests hold, fx ends true, and
                                            // Mathf.Min keeps num at 0.
                                            if (a == pos.Length - 1)
                                            {
                                                fx = false;
                                            }
                                            if (a == 0)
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
                                        // suiji from 4 to 6: pause in wunai at normal speed, with
                                        // the same end test.
                                        this.gameObject.GetComponent<NavMeshAgent>().enabled = false;
                                        this.gameObject.GetComponent<Animation>().CrossFade("wunai", 0.2f);
                                        this.gameObject.GetComponent<Animation>()["wunai"].speed = 1f * zhuangtai.shijianzanting;
                                        //提个fps.ccyanchi
                                        if (this.gameObject.GetComponent<Animation>()["wunai"].time > this.gameObject.GetComponent<Animation>()["wunai"].length - 0.1f - fps.ccyanchi)
                                        {
                                            if (a == pos.Length - 1)
                                            {
                                                fx = false;
                                            }
                                            if (a == 0)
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
                                        // suiji of 7 or more: move on at once without pausing.
                                        if (a == pos.Length - 1)
                                        {
                                            fx = false;
                                        }
                                        if (a == 0)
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
                                    //设置目的点
                                    if (this.gameObject.GetComponent<XlxCaozuo>().lianwang)
                                    {
                                        // With XlxCaozuo.lianwang set the agent is kept off and
                                        // only the walk clip plays here.
                                        this.gameObject.GetComponent<NavMeshAgent>().enabled = false;
                                    }
                                    else
                                    {
                                        // Patrol speed is 2.3 * 0.58, about 1.33 at
                                        // zhuangtai.shijianzanting 1; that factor also scales the
                                        // clip speeds, so a value of 0 freezes both movement and
                                        // animation.
                                        this.gameObject.GetComponent<NavMeshAgent>().speed = 2.3f * zhuangtai.shijianzanting * 0.58f;
                                        this.gameObject.GetComponent<NavMeshAgent>().enabled = true;
                                        this.gameObject.GetComponent<NavMeshAgent>().SetDestination(pos[a].transform.position);
                                    }
                                    this.gameObject.GetComponent<Animation>().CrossFade("zouqian_slow", 0.2f);
                                    this.gameObject.GetComponent<Animation>()["zouqian_slow"].speed = 1f * zhuangtai.shijianzanting;
                                    // The walk clip is rewound by hand when its time passes its
                                    // length, so it keeps repeating.
                                    if (this.gameObject.GetComponent<Animation>()["zouqian_slow"].time > this.gameObject.GetComponent<Animation>()["zouqian_slow"].length)
                                    {
                                        this.gameObject.GetComponent<Animation>()["zouqian_slow"].time = 0;
                                    }
                                    //还原状态
                                    this.gameObject.GetComponent<Animation>()["putongdaiji"].time = 0;
                                    // Rewinding the pause clips while walking makes the next stop
                                    // play them from the start. A pause style is then drawn by
                                    // difficulty: 4 on 1 and 2, 0 to 6 on 3 and 4, 0 to 9
                                    // otherwise (integer Random.Range excludes its upper bound);
                                    // the assignment after the draw replaces the result with 4, so
                                    // each stop takes the wunai branch.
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
                                  
                                    //强行设置巡逻点停留方式，不使用随机数
                                    suiji=4;

                                    this.gameObject.GetComponent<Animation>()["wunai"].time = 0;
                                }
                            }
                        }
                    }
                    //没有巡逻点设置
                    else
                    {
                        // With no patrol points: within 0.3 units of the spawn point it idles in
                        // xiuxian and eases back to the spawn rotation; farther away it walks
                        // back.
                        if (Vector3.SqrMagnitude(this.gameObject.transform.position - budongpos) < 0.3f * 0.3f)
                        {
                            this.gameObject.GetComponent<NavMeshAgent>().enabled = false;
                            this.gameObject.GetComponent<Animation>().CrossFade("xiuxian", 0.2f);
                            this.gameObject.GetComponent<Animation>()["xiuxian"].speed = 1f * zhuangtai.shijianzanting;
                            // Each processed frame closes Time.deltaTime * 2 of the gap on each
                            // Euler axis, about 3% at 60 fps.
                            this.gameObject.transform.eulerAngles = Vector3.Lerp(this.gameObject.transform.eulerAngles, budongrot, Time.deltaTime * 2f);
                            if (this.gameObject.GetComponent<Animation>()["xiuxian"].time > this.gameObject.GetComponent<Animation>()["xiuxian"].length)
                            {
                                this.gameObject.GetComponent<Animation>()["xiuxian"].time = 0;
                            }
                        }
                        else
                        {
                            // Same agent handling and walk clip as on patrol, with the spawn point
                            // as destination.
                            if (this.gameObject.GetComponent<XlxCaozuo>().lianwang)
                            {
                                this.gameObject.GetComponent<NavMeshAgent>().enabled = false;
                            }
                            else
                            {
                                this.gameObject.GetComponent<NavMeshAgent>().speed = 2.3f * zhuangtai.shijianzanting * 0.58f;
                                this.gameObject.GetComponent<NavMeshAgent>().enabled = true;
                                this.gameObject.GetComponent<NavMeshAgent>().SetDestination(budongpos);
                            }
                            this.gameObject.GetComponent<Animation>().CrossFade("zouqian_slow", 0.2f);
                            this.gameObject.GetComponent<Animation>()["zouqian_slow"].speed = 1f * zhuangtai.shijianzanting;
                            if (this.gameObject.GetComponent<Animation>()["zouqian_slow"].time > this.gameObject.GetComponent<Animation>()["zouqian_slow"].length)
                            {
                                this.gameObject.GetComponent<Animation>()["zouqian_slow"].time = 0;
                            }
                        }
                    }
                }
                //警戒地精追赶主角
                else
                {
                    //到达目的地
                    if (Vector3.SqrMagnitude(this.gameObject.transform.position - faxianpos) < 3.6f * 3.6f)
                    {
                        // Within 3.6 units of faxianpos: look around in wunai, and once the clip
                        // nearly ends, clear jingjiepd to go back to patrol.
                        this.gameObject.GetComponent<NavMeshAgent>().enabled = false;
                        this.gameObject.GetComponent<Animation>().CrossFade("wunai", 0.2f);
                        this.gameObject.GetComponent<Animation>()["wunai"].speed = 0.9f * zhuangtai.shijianzanting;
                        //提个fps.ccyanchi
                        if (this.gameObject.GetComponent<Animation>()["wunai"].time > this.gameObject.GetComponent<Animation>()["wunai"].length - 0.1f - fps.ccyanchi)
                        {
                            jingjiepd = false;
                        }
                        // Reset here so the give-up timer only counts while the object is still
                        // travelling.
                        faxianbugtime = 0;
                    }
                    //跑向聚集点
                    else
                    {
                        //地精追赶主角时技术不到位
                        faxianbugtime += Time.deltaTime;
                        // After 8 s of processed time without arriving, the alert ends and patrol
                        // resumes.
                        if (faxianbugtime > 8)
                        {
                            faxianbugtime = 0;
                            jingjiepd = false;
                        }
                        if (this.gameObject.GetComponent<XlxCaozuo>().lianwang)
                        {
                            this.gameObject.GetComponent<NavMeshAgent>().enabled = false;
                        }
                        else
                        {
                            // Alert walking speed is 2.3 * 1.4, about 3.22 at shijianzanting 1,
                            // matched by zoulu at 1.4 speed.
                            this.gameObject.GetComponent<NavMeshAgent>().speed = 2.3f * 1.4f * zhuangtai.shijianzanting;
                            this.gameObject.GetComponent<NavMeshAgent>().enabled = true;
                            this.gameObject.GetComponent<NavMeshAgent>().SetDestination(faxianpos);
                        }
                        this.gameObject.GetComponent<Animation>().CrossFade("zoulu", 0.2f);
                        this.gameObject.GetComponent<Animation>()["zoulu"].speed = 1.4f * zhuangtai.shijianzanting;
                        if (this.gameObject.GetComponent<Animation>()["zoulu"].time > this.gameObject.GetComponent<Animation>()["zoulu"].length)
                        {
                            this.gameObject.GetComponent<Animation>()["zoulu"].time = 0;
                        }
                    }

                }
            }
            //进入警戒状态
            else
            {
                // lookpd stays true until jingjie reaches the end of its clip, so this branch
                // repeats on every processed frame until then.
                jingjie();
            }
        }
    }



    //开始战斗状态
    /// <summary>
    /// 开始战斗
    /// </summary>
    void kaishizhandou()
    {
        //关卡3暗杀删除控制

        if (!duizhang_duihua && anshachufa3)
        {
            // Only without a dialogue object: the first call sets zhuangtai.ansha3 and shows
            // anshachufa3; when the flag is already set, the trigger is destroyed instead.
            if (zhuangtai.ansha3)
            {
                Destroy(anshachufa3);
            }
            else
            {
                zhuangtai.ansha3 = true;
                anshachufa3.SetActive(true);
            }
        }
        // Clears the shared prompts, ends the weak window and hands this object to its combat
        // components.
        xuetiao_zhujue.zhongjiejiui = false;
        //消除暗杀提示
        maincc.ansha = false;
        this.gameObject.GetComponent<XlxCaozuo>().xuruotime = 0;
        this.gameObject.GetComponent<XlxCaozuo>().xunluo = false;
        this.gameObject.GetComponent<XlxAnimation>().enabled = true;
        this.gameObject.GetComponent<XlxAnimation>().movebug = 50;
        this.gameObject.GetComponent<XlxCaozuo>().enabled = true;
        // Disabling stops later Update calls, but the rest of this method still runs.
        enabled = false;
        //禁止搜寻
        if (PersonAttack_nan1.quan_zhongjiepd)
        {
            // When PersonAttack_nan1.quan_zhongjiepd is set, or the hero is in shuangchi_zhongjie,
            // no dialogue is shown and no other objects are woken.
            return;
        }
        if (fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shuangchi_zhongjie)
        {
            return;
        }
        //对战对话
        if (duizhang_duihua) {
            duizhang_duihua.SetActive(true);
        }
            
        //刷怪物
        for (int i = 0; i < shuaguaiwu.Length; i++)
        {
            // Null entries are skipped; every listed object is activated, and for each controller
            // type it carries, the matching handover below runs.
            if (shuaguaiwu[i])
            {
                shuaguaiwu[i].SetActive(true);
                //地精
                if (shuaguaiwu[i].GetComponent<XlxCaozuo>())
                {
                    // Only objects still patrolling (xunluo true) are switched, in the same order
                    // of steps used for this object, and their own dialogue object is shown;
                    // objects already fighting are left as they are.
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
                //米亚
                if (shuaguaiwu[i].GetComponent<TaldenixCaozuo>())
                {
                    // For this and the controller types below, both the controller and the
                    // animation component get fj's transform as target before the patrol check.
                    shuaguaiwu[i].GetComponent<TaldenixCaozuo>().target = fj.transform;
                    shuaguaiwu[i].GetComponent<TaldenixAnimation>().target = fj.transform;
                    if (shuaguaiwu[i].GetComponent<TaldenixCaozuo>().xunluo)
                    {
                        shuaguaiwu[i].GetComponent<TaldenixCaozuo>().xuruotime = 0;
                        shuaguaiwu[i].GetComponent<TaldenixCaozuo>().xunluo = false;
                        shuaguaiwu[i].GetComponent<TaldenixAnimation>().enabled = true;
                        shuaguaiwu[i].GetComponent<TaldenixAnimation>().movebug = 50;
                        shuaguaiwu[i].GetComponent<TaldenixCaozuo>().enabled = true;
                        shuaguaiwu[i].GetComponent<Xmyxunluo>().enabled = false;
                        if (shuaguaiwu[i].GetComponent<Xmyxunluo>().duizhang_duihua)
                        {
                            shuaguaiwu[i].GetComponent<Xmyxunluo>().duizhang_duihua.SetActive(true);
                        }
                    }
                }
                //布尔看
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
                //怪熊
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
                //杜力克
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
            }
        }
    }


    /// <summary>
    /// 警戒
    /// </summary>
    void jingjie()
    {
        // Keeps lookpd true so Update keeps calling this method until the clip end clears it.
        lookpd = true;
        //控制暗杀提示特效
        if (this.gameObject.GetComponent<Animation>()["jingxia"].time < 0.2f && texiaonum == 0)
        {
            // The setup below runs once per alert: texiaonum blocks repeats until the clip end
            // sets it back to 0, and the jingxia time test limits it to the start of the clip.
            texiaonum = 1;
            if (lookren)
            {
                // Alerted by the hero: remember its position and start turning toward it.
                faxianpos = this.gameObject.GetComponent<XlxCaozuo>().target.position;
                zhuan();
                transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            }
            else
            {
                if (shitipos)
                {
                    // Alerted by a tagged object: when both exist the jianshengyin object wins,
                    // being assigned last; each position is lowered by a fixed offset before
                    // LookAt, and the result is cut back to yaw.
                    faxianpos = shitipos.transform.position - new Vector3(0, 0.35f, 0);
                }
                if (feibiaopos)
                {
                    faxianpos = feibiaopos.transform.position - new Vector3(0, 1.35f, 0);
                }
                transform.LookAt(faxianpos);
                transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            }

            //clone
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
            // The marker takes only this object's yaw, copied through cc.
            Vector3 haha = transform.rotation.eulerAngles;
            haha = haha + new Vector3(0, 0, 0);
            cc.eulerAngles = haha;
            GameObject jingxing = Instantiate(gantaohao, transform.position + new Vector3(0, 2.5f, 0), cc);
            jingxing.GetComponent<gantan_texiao>().xmyshengyin.SetActive(false);
            jingxing.GetComponent<gantan_texiao>().xlxshengyin.SetActive(true);
            // A random one of the five loaded clips replaces the marker's clip only when all five
            // are present; Random.Range(0, 5) yields 0 to 4.
            if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null) {
                jingxing.GetComponent<gantan_texiao>().xlxshengyin.GetComponent<AudioSource>().clip = peiyin_mod[UnityEngine.Random.Range(0,peiyin_mod.Length)];
            }
            jingxing.GetComponent<gantan_texiao>().xlxshengyin.GetComponent<AudioSource>().Play();

            // Counts alerts, once per setup; compared with n at the end of this method.
            gantannum++;
        }
        // The agent stays off for the whole startle animation.
        this.gameObject.GetComponent<NavMeshAgent>().enabled = false;
        this.gameObject.GetComponent<Animation>().CrossFade("jingxia", 0.2f);
        this.gameObject.GetComponent<Animation>()["jingxia"].speed = 0.9f * zhuangtai.shijianzanting;
        //提个fps.ccyanchi
        if (this.gameObject.GetComponent<Animation>()["jingxia"].time > this.gameObject.GetComponent<Animation>()["jingxia"].length - 0.1f- fps.ccyanchi)
        {
            // Clip nearly over: Update takes over with the walk to faxianpos (jingjiepd), and the
            // one-shot setup is re-armed.
            lookpd = false;
            jingjiepd = true;
            if (this.gameObject.GetComponent<XlxCaozuo>().lianwang)
            {
                this.gameObject.GetComponent<NavMeshAgent>().enabled = false;
            }
            else
            {
                // Update sets its own alert speed each frame once it walks to faxianpos.
                this.gameObject.GetComponent<NavMeshAgent>().speed = 2.3f;
                this.gameObject.GetComponent<NavMeshAgent>().enabled = true;
            }
            texiaonum = 0;

        }
        if (lookren)
        {
            // When the hero caused the alert, faxianpos and the facing follow it on every call,
            // not only during setup.
            faxianpos = this.gameObject.GetComponent<XlxCaozuo>().target.position;
            zhuan();
            transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);
        }


        // Alert limit by difficulty: 20 on 1 and 2, 5 on 3 and 4, 2 on 5, 6 and any other value.
        // Example on difficulty 3: the sixth alert makes gantannum 6, above 5, and combat starts
        // in that same call.
        int n = 2;
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            n = 20;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            n = 5;
        }
        else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
        {
            n = 2;
        }
        if (gantannum > n)
        {
            //多次警戒后发现主角
            kaishizhandou();
        }
    }
    /// <summary>
    /// 转向目标
    /// </summary>
    public void zhuan()
    {

        // The target position is flattened to this object's height, so only the yaw changes.
        Vector3 target = new Vector3(this.gameObject.GetComponent<XlxCaozuo>().target.position.x, this.transform.position.y, this.gameObject.GetComponent<XlxCaozuo>().target.position.z);
        Quaternion targetRotation = new Quaternion();
        // LookRotation from the target toward this object faces away; adding 180 degrees of yaw
        // turns it to face the target. Slerp then covers Time.deltaTime * 5 *
        // zhuangtai.shijianzanting of the remaining turn per call, about 8% at 60 fps, so repeated
        // calls ease toward the target.
        targetRotation = Quaternion.LookRotation(transform.position - target);
        targetRotation.eulerAngles = targetRotation.eulerAngles + new Vector3(0, 180, 0); //目的值修正
        //面向目标
        transform.rotation = Quaternion.Slerp(transform.rotation, targetRotation, Time.deltaTime * 5f * zhuangtai.shijianzanting);
    }

}
