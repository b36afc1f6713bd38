/*
 * Drives a creature's behaviour each frame by writing state values into the YaoluAnimation,
 * YaoluAttack and YaoluEffect components on the same object, choosing the branch by zhonglei.
 * Start decides how the body first appears: hidden until a delayed appearance effect, shown at
 * once, or left to a scripted opening when kaichangdh is set. Start also scales the phase speed cc
 * by zhuangtai.hard. Update then runs a chain of early returns: the appearance delay, the opening
 * sequence, the networked-client gate, the hit state and a short idle hold at start. Timed
 * branches advance the shared fytime counter through attack or particle phases and reset it at the
 * end of each cycle.
 */
using UnityEngine;
using UnityEngine.AI;
using ralretix;

public class YaoluCaozuo : MonoBehaviour
{
    /// <summary>
    /// When fangyutapd is true, the lianwang gate in Update is bypassed and dis is pinned to 1
    /// instead of being measured to target. lianwang is rewritten from NetMgr at the top of every
    /// Update, so values set elsewhere do not last.
    /// </summary>
    public bool fangyutapd, lianwang;
    public float xuruotime, pomutime;
    public bool xunlu;
    public bool chuchang;
    /// <summary>
    /// Counts seconds only while chuchang is true, and is compared against chuchangtimesuiji.
    /// </summary>
    float timechuchang;

    public Transform target;
    public bool julijin;
    public GameObject chuchangxl;
    public bool chuchangpd;
    /// <summary>
    /// Random appearance delay: the integer Random.Range(0, 15) returns 0 to 14, so the delay is
    /// 0.0 to 1.4 seconds in steps of 0.1.
    /// </summary>
    float chuchangtimesuiji;
    Transform[] trancc;
    public GameObject chuchangwuqi;
    private GameObject xj;

    float paihuaizitai;
    /// <summary>
    /// Rate multiplier for fytime in the timed zhonglei branches. Start adds to it once, based on
    /// zhuangtai.hard.
    /// </summary>
    public float cc;
    /// <summary>
    /// Selects which behaviour branch Update runs. Values 1–3 depend on distance; 4, 6, 10, 11 and
    /// 12 are timed cycles; 7 and 8 attack every frame; 5 only spawns an extra object in Start.
    /// </summary>
    public int zhonglei = 1;
    float paihuaitime = 3;
    float attack1time;

    /// <summary>
    /// Accumulates frame time so that the first 0.3 seconds reaching that check in Update force
    /// idle.
    /// </summary>
    float kaishibudongpd;
    public bool nan;
    public GameObject chuchangxj;

    public bool chuchang_new;
    float chuchang_newtime;
    public bool kaichangdh;
    public bool kaichang_paqiang = true;
    public bool kaichang_tiaoyue;
    public bool kaichangover;
    /// <summary>
    /// Random delay from 0.00 to 0.99 seconds before the tiaoyue opening leaves idle.
    /// </summary>
    float tiaoyuetimesuiji;
    float timesuiji;
    float xiuxitime;
    /// <summary>
    /// Phase timer shared by every timed zhonglei branch. Because it is public, a starting value
    /// can offset the cycle; for zhonglei 4 a negative value falls into the idle branch until it
    /// climbs past 0.
    /// </summary>
    public float fytime;
    /// <summary>
    /// When zhuangtai.QTEpd is true, dis is not recomputed, so the last measured distance keeps
    /// driving zhonglei 1 and 3.
    /// </summary>
    float dis;

    // Use this for initialization
    void Start()
    {
        // The main camera is cached so that the spawned appearance effect can face it.
        xj = Camera.main.gameObject;

        if (!kaichangdh)
        {
            // Every body part starts hidden. The branches below decide whether they come back at
            // once or through the appearance effect.
            for (int i = 0; i < gameObject.GetComponent<YaoluAnimation>().body.Length; i++)
            {
                gameObject.GetComponent<YaoluAnimation>().body[i].SetActive(false);
            }
            if (chuchangxl != null)
            {
                // With chuchangpd unset, chuchang makes Update wait for the random delay and then
                // spawn chuchangxl, which receives the hidden body.
                if (!chuchangpd)
                {
                    chuchang = true;
                }

                // If chuchangpd was preset and no wait is pending, no effect will be spawned, so
                // the body is shown immediately.
                if (chuchangpd && (!chuchang))
                {
                    for (int i = 0; i < gameObject.GetComponent<YaoluAnimation>().body.Length; i++)
                    {
                        gameObject.GetComponent<YaoluAnimation>().body[i].SetActive(true);
                    }
                }
                // The default GetComponentsInChildren skips inactive objects, so anything under a
                // body part deactivated above is not matched by these name checks. Destroy is
                // deferred to the end of the frame, so the loop can keep iterating.
                trancc = gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform tran in trancc)
                {
                    if (tran.gameObject.name == "guaichu")
                    {
                        Destroy(tran.gameObject);
                    }
                    if (tran.gameObject.name == "guaichu_new")
                    {
                        Destroy(tran.gameObject);
                    }

                    if (tran.gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface225")
                    {
                        // If several children share this name, the last one found becomes
                        // chuchangwuqi.
                        chuchangwuqi = tran.gameObject;
                        chuchangwuqi.SetActive(false);
                    }
                }
                chuchangtimesuiji = Random.Range(0, 15) * 0.1f;
            }
            else
            {
                // No appearance effect is assigned, so the wait is skipped. Setting chuchangpd
                // true also stops Update from trying to instantiate chuchangxl.
                chuchang = false;
                chuchangpd = true;
                for (int i = 0; i < gameObject.GetComponent<YaoluAnimation>().body.Length; i++)
                {
                    gameObject.GetComponent<YaoluAnimation>().body[i].SetActive(true);
                }
            }
        }

        // Example: with cc at 1, hard 1 or 2 gives 1.6, hard 3 or 4 gives 1.2, hard 5 leaves 1 and
        // hard 6 gives 0.9. Any other hard value leaves cc unchanged.
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            cc += 0.6f;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            cc += 0.2f;
        }
        else if (zhuangtai.hard == 5)
        {
            cc += 0;
        }
        else if (zhuangtai.hard == 6)
        {
            cc -= 0.1f;
        }

        tiaoyuetimesuiji = Random.Range(0, 100) * 0.01f;

        if (zhonglei == 5)
        {
            // Loads and instantiates the prefab, parents it to this object, and points its
            // gensui_new.ren back at this object.
            GameObject dd = (GameObject)Instantiate(Resources.Load("ditunew/ditu_guai"));
            dd.transform.parent = this.gameObject.transform;
            dd.GetComponent<gensui_new>().ren = this.gameObject;
        }
    }

    // Update is called once per frame
    void Update()
    {
        //----------是否连网----------
        if (!NetMgr.isNetGame)
        {
            // lianwang ends up true only in a networked game on a non-host. That makes Update stop
            // at the gate further down unless fangyutapd is set.
            lianwang = false;
        }
        else if (NetMgr.isHost)
        {
            lianwang = false;
        }
        else if (!NetMgr.isHost)
        {
            lianwang = true;
        }

        if (Input.GetKey(KeyCode.P))
        {
        }

        if (!kaichangdh)
        {
            // chuchangpd is set before spawning, so the effect is created once. Because
            // timechuchang grows further below, the spawn happens on the frame after the delay has
            // passed.
            if (!chuchangpd && timechuchang > chuchangtimesuiji)
            {
                chuchangpd = true;

                // The effect is placed 2.58 units above the object and turned toward the camera,
                // then tilted 90 degrees on x. The body array is handed to it so it can take over
                // the hidden parts.
                GameObject gg = Instantiate(chuchangxl, gameObject.transform.position + new Vector3(0, 2.58f, 0), this.gameObject.transform.rotation);
                gg.transform.LookAt(xj.transform);
                gg.transform.eulerAngles = new Vector3(gg.transform.eulerAngles.x + 90, gg.transform.eulerAngles.y, gg.transform.eulerAngles.z);
                gg.GetComponent<TongYong_Appear>().Origcc = gameObject.GetComponent<YaoluAnimation>().body;
            }

            // Until the delay elapses, the whole rest of Update is skipped. Once it has elapsed,
            // chuchang is cleared and normal processing continues in the same frame.
            if (chuchang)
            {
                timechuchang += Time.deltaTime;
                if (timechuchang < chuchangtimesuiji)
                {
                    return;
                }
                else
                {
                    chuchang = false;
                }
            }

            // After 0.4 seconds, chuchangxj is activated on every frame. If none is assigned,
            // chuchang_new is cleared so this branch stops running.
            if (chuchang_new)
            {
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime > 0.4f)
                {
                    if (chuchangxj)
                    {
                        chuchangxj.SetActive(true);
                    }
                    else
                    {
                        chuchang_new = false;
                    }
                }
            }
        }
        else
        {
            // The opening sequence runs until kaichangover becomes true. The animation is forced
            // to attack, and the attack is chosen from the kaichang flags.
            if (!kaichangover)
            {
                gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.attack;
                if (kaichang_paqiang)
                {
                    gameObject.GetComponent<YaoluAttack>().state = YaoluAttack.Hero_Attack.paqiang1;
                }
                // Because tiaoyue is assigned after paqiang1, it wins when both flags are set.
                // While it runs, the animation is held idle until timesuiji reaches the random
                // delay, and Update always returns here.
                if (kaichang_tiaoyue)
                {
                    gameObject.GetComponent<YaoluAttack>().state = YaoluAttack.Hero_Attack.tiaoyue;
                    timesuiji += Time.deltaTime;
                    if (timesuiji < tiaoyuetimesuiji)
                    {
                        gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.idle;
                    }
                    return;
                }
            }
            if (gameObject.GetComponent<YaoluAnimation>().state == YaoluAnimation.Hero_State.idle)
            {
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime < 0)
                {
                    return;
                }
            }
        }

        // Networked non-host instances stop here unless fangyutapd is set.
        if (lianwang && !fangyutapd)
        {
            return;
        }

        if (!zhuangtai.QTEpd)
        {
            if (!fangyutapd)
            {
                // Since fangyutapd pins dis to 1, the dis < 30 checks for zhonglei 1 and 3 always
                // pass in that mode.
                dis = Vector3.Distance(target.position, gameObject.transform.position);
            }
            else if (fangyutapd)
            {
                dis = 1;
            }
        }

        // In these four states the NavMeshAgent is disabled if present. This class never turns it
        // back on.
        if (gameObject.GetComponent<YaoluAnimation>().state == YaoluAnimation.Hero_State.idle || gameObject.GetComponent<YaoluAnimation>().state == YaoluAnimation.Hero_State.runhou ||
            gameObject.GetComponent<YaoluAnimation>().state == YaoluAnimation.Hero_State.attack || gameObject.GetComponent<YaoluAnimation>().state == YaoluAnimation.Hero_State.hit)
        {
            if (GetComponent<NavMeshAgent>())
                GetComponent<NavMeshAgent>().enabled = false;
        }

        // Frames only count here once the earlier gates have passed, so the 0.3 seconds of forced
        // idle start after the appearance wait.
        if (kaishibudongpd < 0.3f)
        {
            kaishibudongpd += Time.deltaTime;
            gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.idle;
            return;
        }

        // The cycle advances at cc × 0.7 per second; with cc = 1 that is 0.7, so the 0–10 attack1
        // window lasts about 14.3 seconds. The gaps 10–11, 23–25 and 35–36 fall to idle, and past
        // 36 the cycle restarts.
        if (zhonglei == 4)
        {
            fytime += Time.deltaTime * cc * 0.7f;
            if (fytime > 0 && fytime < 10)
            {
                gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.attack;
                gameObject.GetComponent<YaoluAttack>().state = YaoluAttack.Hero_Attack.attack1;
            }
            else if (fytime > 11 && fytime < 23)
            {
                gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.attack;
                gameObject.GetComponent<YaoluAttack>().state = YaoluAttack.Hero_Attack.attack2;
            }
            else if (fytime > 25 && fytime < 35)
            {
                gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.attack;
                gameObject.GetComponent<YaoluAttack>().state = YaoluAttack.Hero_Attack.attack3;
            }
            else if (fytime > 36)
            {
                fytime = 0;
            }
            else
            {
                gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.idle;
            }
        }

        // attack4 runs from 0 to 25 and attack5 from 26 to 47. In the 25–26 gap the object idles
        // and, on every frame of that gap, activates one group of bossxiaobing objects chosen by
        // xiaobingnum.
        if (zhonglei == 6)
        {
            fytime += Time.deltaTime * cc * 0.7f;
            if (fytime > 0 && fytime < 25)
            {
                gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.attack;
                gameObject.GetComponent<YaoluAttack>().state = YaoluAttack.Hero_Attack.attack4;
            }
            else if (fytime > 26 && fytime < 47)
            {
                gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.attack;
                gameObject.GetComponent<YaoluAttack>().state = YaoluAttack.Hero_Attack.attack5;
            }
            else if (fytime > 47)
            {
                // Each completed cycle increments xiaobingnum, so the next gap activates the next
                // group. Once the value passes 2, no group matches and the gap just idles.
                fytime = 0;
                gameObject.GetComponent<YaoluEffect>().xiaobingnum++;
            }
            else
            {
                if (fytime > 25)
                {
                    if (gameObject.GetComponent<YaoluEffect>().xiaobingnum == 0)
                    {
                        if (gameObject.GetComponent<YaoluEffect>().bossxiaobing1)
                        {
                            gameObject.GetComponent<YaoluEffect>().bossxiaobing1.SetActive(true);
                        }
                        if (gameObject.GetComponent<YaoluEffect>().bossxiaobing2)
                        {
                            gameObject.GetComponent<YaoluEffect>().bossxiaobing2.SetActive(true);
                        }
                        if (gameObject.GetComponent<YaoluEffect>().bossxiaobing3)
                        {
                            gameObject.GetComponent<YaoluEffect>().bossxiaobing3.SetActive(true);
                        }
                    }
                    else if (gameObject.GetComponent<YaoluEffect>().xiaobingnum == 1)
                    {
                        if (gameObject.GetComponent<YaoluEffect>().bossxiaobing4)
                        {
                            gameObject.GetComponent<YaoluEffect>().bossxiaobing4.SetActive(true);
                        }
                        if (gameObject.GetComponent<YaoluEffect>().bossxiaobing5)
                        {
                            gameObject.GetComponent<YaoluEffect>().bossxiaobing5.SetActive(true);
                        }
                        if (gameObject.GetComponent<YaoluEffect>().bossxiaobing6)
                        {
                            gameObject.GetComponent<YaoluEffect>().bossxiaobing6.SetActive(true);
                        }
                    }
                    else if (gameObject.GetComponent<YaoluEffect>().xiaobingnum == 2)
                    {
                        if (gameObject.GetComponent<YaoluEffect>().bossxiaobing7)
                        {
                            gameObject.GetComponent<YaoluEffect>().bossxiaobing7.SetActive(true);
                        }
                        if (gameObject.GetComponent<YaoluEffect>().bossxiaobing8)
                        {
                            gameObject.GetComponent<YaoluEffect>().bossxiaobing8.SetActive(true);
                        }
                        if (gameObject.GetComponent<YaoluEffect>().bossxiaobing9)
                        {
                            gameObject.GetComponent<YaoluEffect>().bossxiaobing9.SetActive(true);
                        }
                    }
                }
                gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.idle;

            }
        }

        if (zhonglei == 7)
        {
            gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.attack;
            gameObject.GetComponent<YaoluAttack>().state = YaoluAttack.Hero_Attack.attack7;
        }

        if (zhonglei == 8)
        {
            gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.attack;
            gameObject.GetComponent<YaoluAttack>().state = YaoluAttack.Hero_Attack.attack8;
        }

        if (zhonglei == 10)
        {
            // Shows the parent of the guaiwu particles and hides the fj parent, so only the guaiwu
            // set is visible for this type.
            gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu1.transform.parent.gameObject.SetActive(true);
            gameObject.GetComponent<YaoluEffect>().fj_jiansu1.transform.parent.gameObject.SetActive(false);

            fytime += Time.deltaTime * cc;
            // With cc = 1 the cycle runs 18 seconds. Below 1.5 guaiwu_jiansu2 is played; from 1.5
            // to 10 guaiwu_jiansu1 is started and guaiwu_jiansu3 shown; from 10 to 18 all three
            // are stopped or hidden; past 18 the cycle resets.
            if (fytime < 1.5f)
            {
                gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu2.GetComponent<ParticleSystem>().Play();
            }
            else if (fytime > 1.5f && fytime < 10)
            {
                if (!gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu1.GetComponent<ParticleSystem>().isPlaying)
                {
                    gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu1.GetComponent<ParticleSystem>().Play();
                    gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu3.SetActive(true);
                }
            }
            else if (fytime > 10 && fytime < 18)
            {
                if (gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu1.GetComponent<ParticleSystem>().isPlaying)
                {
                    gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu1.GetComponent<ParticleSystem>().Stop();
                    gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu2.GetComponent<ParticleSystem>().Stop();
                    gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu3.SetActive(false);
                }
            }
            else if (fytime > 18)
            {
                fytime = 0;
            }
        }

        if (zhonglei == 11)
        {
            // Mirror of zhonglei 10 using the fj objects. The rate is cc × 0.88, the stop window
            // is 10–16, and the reset happens past 16.
            gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu1.transform.parent.gameObject.SetActive(false);
            gameObject.GetComponent<YaoluEffect>().fj_jiansu1.transform.parent.gameObject.SetActive(true);

            fytime += Time.deltaTime * cc * 0.88f;
            if (fytime < 1.5f)
            {
                gameObject.GetComponent<YaoluEffect>().fj_jiansu2.GetComponent<ParticleSystem>().Play();
            }
            else if (fytime > 1.5f && fytime < 10)
            {
                if (!gameObject.GetComponent<YaoluEffect>().fj_jiansu1.GetComponent<ParticleSystem>().isPlaying)
                {
                    gameObject.GetComponent<YaoluEffect>().fj_jiansu1.GetComponent<ParticleSystem>().Play();
                    gameObject.GetComponent<YaoluEffect>().fj_jiansu3.SetActive(true);
                }
            }
            else if (fytime > 10 && fytime < 16)
            {
                if (gameObject.GetComponent<YaoluEffect>().fj_jiansu1.GetComponent<ParticleSystem>().isPlaying)
                {
                    gameObject.GetComponent<YaoluEffect>().fj_jiansu1.GetComponent<ParticleSystem>().Stop();
                    gameObject.GetComponent<YaoluEffect>().fj_jiansu2.GetComponent<ParticleSystem>().Stop();
                    gameObject.GetComponent<YaoluEffect>().fj_jiansu3.SetActive(false);
                }
            }
            else if (fytime > 16)
            {
                fytime = 0;
            }
        }

        if (zhonglei == 12)
        {
            // Alternates the fj set (0–13) and the guaiwu set (13–26) in one cycle. The extra
            // steps change the speed per window: with cc = 1 it advances 1.5 per second below 5
            // and 13–18 (about 3.3 seconds for 0–5), and 0.8 per second in 6–12 and 19–25 (7.5
            // seconds for 6–12).
            fytime += Time.deltaTime * cc;
            if (fytime < 5)
            {
                fytime += Time.deltaTime * 0.5f;
                // In this window the fj parent is shown but its particles are stopped, so the set
                // is visible with no active emission before 5–6 starts fj_jiansu2.
                gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu1.transform.parent.gameObject.SetActive(false);
                gameObject.GetComponent<YaoluEffect>().fj_jiansu1.transform.parent.gameObject.SetActive(true);
                if (gameObject.GetComponent<YaoluEffect>().fj_jiansu1.GetComponent<ParticleSystem>().isPlaying)
                {
                    gameObject.GetComponent<YaoluEffect>().fj_jiansu1.GetComponent<ParticleSystem>().Stop();
                    gameObject.GetComponent<YaoluEffect>().fj_jiansu2.GetComponent<ParticleSystem>().Stop();
                    gameObject.GetComponent<YaoluEffect>().fj_jiansu3.SetActive(false);
                }
            }
            else if (fytime < 6)
            {
                gameObject.GetComponent<YaoluEffect>().fj_jiansu2.GetComponent<ParticleSystem>().Play();
            }
            else if (fytime > 6 && fytime < 12)
            {
                fytime -= Time.deltaTime * 0.2f;
                if (!gameObject.GetComponent<YaoluEffect>().fj_jiansu1.GetComponent<ParticleSystem>().isPlaying)
                {
                    gameObject.GetComponent<YaoluEffect>().fj_jiansu1.GetComponent<ParticleSystem>().Play();
                    gameObject.GetComponent<YaoluEffect>().fj_jiansu3.SetActive(true);
                }
            }
            else if (fytime > 12 && fytime < 13)
            {
                if (gameObject.GetComponent<YaoluEffect>().fj_jiansu1.GetComponent<ParticleSystem>().isPlaying)
                {
                    gameObject.GetComponent<YaoluEffect>().fj_jiansu1.GetComponent<ParticleSystem>().Stop();
                    gameObject.GetComponent<YaoluEffect>().fj_jiansu2.GetComponent<ParticleSystem>().Stop();
                    gameObject.GetComponent<YaoluEffect>().fj_jiansu3.SetActive(false);
                }
            }
            else if (fytime > 13 && fytime < 18)
            {
                fytime += Time.deltaTime * 0.5f;
                // Switches visibility to the guaiwu set and stops anything still playing there, so
                // the second half starts from the same silent state as the first.
                gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu1.transform.parent.gameObject.SetActive(true);
                gameObject.GetComponent<YaoluEffect>().fj_jiansu1.transform.parent.gameObject.SetActive(false);
                if (gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu1.GetComponent<ParticleSystem>().isPlaying)
                {
                    gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu1.GetComponent<ParticleSystem>().Stop();
                    gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu2.GetComponent<ParticleSystem>().Stop();
                    gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu3.SetActive(false);
                }
            }
            else if (fytime > 18 && fytime < 19)
            {
                gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu2.GetComponent<ParticleSystem>().Play();
            }
            else if (fytime > 19 && fytime < 25)
            {
                fytime -= Time.deltaTime * 0.2f;
                if (!gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu1.GetComponent<ParticleSystem>().isPlaying)
                {
                    gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu1.GetComponent<ParticleSystem>().Play();
                    gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu3.SetActive(true);
                }
            }
            else if (fytime > 25 && fytime < 26)
            {
                if (gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu1.GetComponent<ParticleSystem>().isPlaying)
                {
                    gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu1.GetComponent<ParticleSystem>().Stop();
                    gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu2.GetComponent<ParticleSystem>().Stop();
                    gameObject.GetComponent<YaoluEffect>().guaiwu_jiansu3.SetActive(false);
                }
            }
            else if (fytime > 26)
            {
                fytime = 0;
            }
        }

        // A hit state ends the frame here, so the distance-based types 1–3 never override it. The
        // timed branches above have already written their state by this point.
        if (gameObject.GetComponent<YaoluAnimation>().state == YaoluAnimation.Hero_State.hit)
        {
            return;
        }

        // With the default zhonglei of 1, the object attacks with attack1 while the target is
        // within 30 units and idles otherwise.
        if (zhonglei == 1)
        {
            if (dis < 30)
            {
                paihuaizitai = 0;
                gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.attack;
                gameObject.GetComponent<YaoluAttack>().state = YaoluAttack.Hero_Attack.attack1;
            }
            else
            {
                gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.idle;
            }
        }
        else if (zhonglei == 2)
        {
            // zhonglei 2 attacks every frame that reaches this point, ignoring distance.
            gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.attack;
            gameObject.GetComponent<YaoluAttack>().state = YaoluAttack.Hero_Attack.attack2;
        }
        else if (zhonglei == 3)
        {
            // Same rule as zhonglei 1, with attack3.
            if (dis < 30)
            {
                paihuaizitai = 0;
                gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.attack;
                gameObject.GetComponent<YaoluAttack>().state = YaoluAttack.Hero_Attack.attack3;
            }
            else
            {
                gameObject.GetComponent<YaoluAnimation>().state = YaoluAnimation.Hero_State.idle;
            }
        }
    }
}
