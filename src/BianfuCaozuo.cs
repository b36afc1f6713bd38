/*
 * Drives one enemy's behaviour each frame by setting states on its BianfuAnimation and
 * BianfuAttack components; other code turns those states into movement and attacks. Start chooses
 * how the enemy appears, adjusts the attack interval cc for difficulty, finds the spine bone and
 * attaches a ditu_guai child. Update is a chain of early returns, each able to stop the frame: the
 * spawn and intro delays, the network-client branch, the one-second freeze, hit, QTE or pause
 * avoidance, attack, jump, and the xuruo and pomu timers. After those come NavMesh pursuit, the
 * distance-based strafing and attack rules for the zhonglei type, and a final raycast that can
 * cancel an attack. The target transform and the squared distance dis are shared by all these
 * steps.
 */
using UnityEngine;
using System.Xml.Serialization;
using InControl;
using UnityEngine.SceneManagement;
using Facepunch.Steamworks;
using UnityEngine.AI;
using DG.Tweening;
using UnityEngine.UI;
using ralretix;
using UnityEngine.EventSystems;

public class BianfuCaozuo : MonoBehaviour
{
    /// <summary>
    /// Selects which of the two movement and attack blocks in Update runs; any value other than 1
    /// or 2 skips both, leaving the state set by earlier steps.
    /// </summary>
    public int zhonglei = 1;//1重步 2轻步
    public bool lianwang;
    /// <summary>
    /// Countdown in seconds. While it is positive Update forces the xuruo state, and within 3.2
    /// units the player's P key or joystick Y makes this enemy the target's target_guai.
    /// </summary>
    public float xuruotime;
    /// <summary>
    /// Countdown that forces the pomu state; it only starts to fall once xuruotime has run out,
    /// because the xuruo step returns first.
    /// </summary>
    public float pomutime;
    /// <summary>
    /// When true and more than 12 units away, the enemy chases with the NavMeshAgent. It also
    /// disables the close-range back-off and the long-range runqiankuai shortcut.
    /// </summary>
    public bool xunlu;
    public bool chuchang;
    /// <summary>
    /// Seconds that have passed while chuchang is set; this is compared with chuchangtimesuiji.
    /// </summary>
    float timechuchang;
    public Transform target;
    /// <summary>
    /// Strafe timer. Charging code sets it to 4, which is above any limit from Random.Range(25, 35)
    /// * 0.1f (2.5 to 3.4). The first strafing frame after a charge therefore picks a new
    /// paihuaizitai at once.
    /// </summary>
    private float paihuaitime = 3f;
    public bool julijin;
    public GameObject chuchangxl;
    public bool chuchangpd;
    /// <summary>
    /// Random spawn delay of 0 to 1.4 seconds, because the integer Random.Range(0, 15) gives 0 to
    /// 14.
    /// </summary>
    float chuchangtimesuiji;
    Transform[] trancc;
    public GameObject chuchangwuqi;
    GameObject xj;
    public Transform Bip01_Spine1;
    /// <summary>
    /// Strafe pattern value from 1.6 to 2.9, taken from the integers 16 to 29 times 0.1. For
    /// example, 2.0 gives runzuo in both strafe branches, and 1.7 gives runyou.
    /// </summary>
    float paihuaizitai;
    /// <summary>
    /// Seconds that attack1time must exceed before an attack starts; Start moves it by difficulty.
    /// </summary>
    public float cc;
    /// <summary>
    /// Grows only while guai.guaiattack_ny is false and is set back to 0 while that flag is true or
    /// when an attack begins.
    /// </summary>
    float attack1time;
    /// <summary>
    /// Seconds spent in the initial freeze; Update holds the enemy idle until this reaches 1.
    /// </summary>
    float kaishibudongpd;
    public bool nan;
    public GameObject chuchangxj;
    public bool chuchang_new;
    float chuchang_newtime;
    public bool kaichangdh;
    public bool kaichang_tiaoyue;
    public bool kaichang_paqiang = true;
    public bool kaichangover;
    float tiaoyuetimesuiji;
    float timesuiji;
    float xiuxitime;
    /// <summary>
    /// 0 means no avoidance move has been chosen. During a QTE or pause one value from 1 to 3 is
    /// picked and held, and it goes back to 0 when that ends.
    /// </summary>
    int qteyidong;
    /// <summary>
    /// Squared distance to the target, so every threshold is written squared, such as 20 * 20 for
    /// 20 units.
    /// </summary>
    float dis;
    public float look_yadianna_time;
    /// <summary>
    /// Seconds since the first Update, used to limit the layer reset to the first 5 seconds.
    /// </summary>
    float time_youhua;

    // Use this for initialization
    void Start()
    {

        // The main camera; its forward direction is compared with the enemy's forward to choose
        // strafe and attack behaviour.
        xj = Camera.main.gameObject;


        // In intro mode (kaichangdh) all of the spawn-effect setup is skipped.
        if (!kaichangdh)
        {
            // The body is hidden only when no skin mod is set; with a skin mod the body object is
            // never touched here.
            if (zhuangtai.mod_bianfu_pifu == null)
            {
                this.gameObject.GetComponent<BianfuAnimation>().body.SetActive(false);       
            }

            if (chuchangxl != null)
            {
                // With no preset chuchangpd, chuchang is set so that Update holds the enemy idle
                // until the random delay passes and then spawns chuchangxl.
                if (!chuchangpd)
                {
                    chuchang = true;
                }
                // When chuchangpd is preset and chuchang is not set, no spawn effect will play, so
                // the body is shown at once.
                if (chuchangpd && !chuchang)
                {
                    if (zhuangtai.mod_bianfu_pifu == null)
                    {
                        this.gameObject.GetComponent<BianfuAnimation>().body.SetActive(true);
                    }
                }

                // Removes the guaichu and guaichu_new child markers and stores and hides the named
                // weapon mesh.
                trancc = this.gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform cc in trancc)
                {
                    if (cc.gameObject.name == "guaichu")
                    {
                        Object.Destroy(cc.gameObject);
                    }
                    if (cc.gameObject.name == "guaichu_new")
                    {
                        Object.Destroy(cc.gameObject);
                    }
                    if (cc.gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface225")
                    {
                        chuchangwuqi = cc.gameObject;
                        chuchangwuqi.SetActive(false);
                    }
                }

                // For example, Random.Range returning 7 gives a delay of 0.7 seconds.
                chuchangtimesuiji =  Random.Range(0, 15) * 0.1f;
            }
            else
            {
                // Without a spawn effect the enemy is active immediately; chuchangpd = true stops
                // Update from trying to spawn one.
                chuchang = false;
                chuchangpd = true;

                if (zhuangtai.mod_bianfu_pifu == null)
                {
                    this.gameObject.GetComponent<BianfuAnimation>().body.SetActive(true);
                }
            }

        }
        // Difficulties 1 and 2 add 0.5 and 3 and 4 add 0.2; 5 adds nothing and 6 subtracts 0.1.
        // Each also adds jitter from -0.20 to +0.19. For example, cc = 2 on difficulty 1 with a
        // roll of 10 becomes 2.6. Any other difficulty leaves cc unchanged.
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            cc = cc + 0.5f + Random.Range(-20, 20) * 0.01f;
        }

        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            cc = cc + 0.2f + Random.Range(-20, 20) * 0.01f;
        }
        else if (zhuangtai.hard == 5)
        {
            cc = cc + Random.Range(-20, 20) * 0.01f;
        }
        else if (zhuangtai.hard == 6)
        {
            cc = cc - 0.1f + Random.Range(-20, 20) * 0.01f;
        }
        // Jump-intro delay of 0 to 0.99 seconds.
        tiaoyuetimesuiji = Random.Range(0, 100) * 0.01f;
        // If several children are named Bip01 Spine1 the last one wins; if none is found, the
        // inspector value stays.
        trancc = this.gameObject.GetComponentsInChildren<Transform>();
        foreach (Transform transformc in trancc)
        {
            if (transformc.gameObject.name == "Bip01 Spine1")
            {
                Bip01_Spine1 = transformc;
            }
        }
        // Attaches a ditu_guai instance under this enemy and links it back through its
        // gensui_new.ren.
        GameObject ooo = Instantiate(Resources.Load("ditunew/ditu_guai")) as GameObject;
        ooo.transform.parent = this.gameObject.transform;
        ooo.GetComponent<gensui_new>().ren = this.gameObject;
    }

    // Update is called once per frame
    void Update()
    {

        // During the first 5 seconds, in the three listed scenes and on every 18th frame, child
        // objects are moved to layer 0. Children with a collider, a SwiftShadow or layer 16 are
        // kept as they are. Because it repeats, children added during that window are also caught.
        time_youhua += Time.deltaTime;
        if (time_youhua < 5f)
        {
            if (zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk")
            {
                if (Time.frameCount % 18 == 0)
                {
                    Transform[] cs = this.gameObject.GetComponentsInChildren<Transform>();
                    foreach (Transform q in cs)
                    {
                        if (q.gameObject != this.gameObject)
                        {
                            if (q.gameObject.GetComponent<BoxCollider>())
                            {
                                continue;
                            }
                            if (q.gameObject.GetComponent<SphereCollider>())
                            {
                                continue;
                            }
                            if (q.gameObject.GetComponent<CapsuleCollider>())
                            {
                                continue;
                            }
                            if (q.gameObject.GetComponent<MeshCollider>())
                            {
                                continue;
                            }
                            if (q.gameObject.GetComponent<SwiftShadow>())
                            {
                                continue;
                            }
                            if (q.gameObject.layer == 16)
                            {
                                continue;
                            }
                            q.gameObject.layer = 0;
                        }
                    }
                }
            }
        }

        // lianwang is true only on a networked game instance that is not the host.
        if (ralretix.NetMgr.isNetGame)
        {
            if (NetMgr.isHost)
            {
                lianwang = false;
            }
            else
            {
                lianwang = true;
            }

        }
        else
        {
            lianwang = false;
        }
        if (!kaichangdh)
        {
            // Spawns the appearance effect once the delay has passed, which is one frame after
            // chuchang clears. chuchangpd stops it spawning again, and the body is passed to the
            // effect only without a skin mod.
            if (chuchangpd == false && timechuchang > chuchangtimesuiji)
            {
                chuchangpd = true;
                GameObject aa = Instantiate(chuchangxl, this.gameObject.transform.position, this.gameObject.transform.rotation);
                if (zhuangtai.mod_bianfu_pifu==null)
                {
                    aa.GetComponent<TongYong_Appear>().Orig = this.gameObject.GetComponent<BianfuAnimation>().body;
                }
            }
            if (chuchang)
            {
                timechuchang += Time.deltaTime;
                // Until the delay passes, only the idle clip plays and all other logic is skipped.
                if (timechuchang < chuchangtimesuiji)
                {
                    this.gameObject.GetComponent<Animation>().Play("putongdaiji");
                    return;
                }
                else
                {
                    chuchang = false;
                }
            }
            // After 0.4 seconds, while chuchangxj still refers to a live object, the enemy is kept
            // idle and the rest of Update is skipped. Once it is null or destroyed, chuchang_new
            // clears.
            if (chuchang_new)
            {
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime > 0.4f)
                {
                    if (chuchangxj)
                    {
                        chuchangxj.SetActive(true);
                        this.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                        return;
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
            // Until kaichangover, the intro forces the attack state. tiaoyue is assigned after
            // paqiang1, so it wins when both are set. During the jump delay the animation state is
            // idle, and the jump intro always ends the frame, while the climb intro alone falls
            // through to the rest of Update.
            if (kaichangover == false)
            {
                this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.attack;
                if (kaichang_paqiang)
                {
                    this.gameObject.GetComponent<BianfuAttack>().state = BianfuAttack.Hero_Attack.paqiang1;
                }
                if (kaichang_tiaoyue)
                {
                    this.gameObject.GetComponent<BianfuAttack>().state = BianfuAttack.Hero_Attack.tiaoyue;
                    timesuiji += Time.deltaTime;
                    if (timesuiji < tiaoyuetimesuiji)
                    {
                        this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.idle;
                    }
                    return;
                }


            }
            else if (this.gameObject.GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.idle)
            {
                // After the intro this timer keeps growing while idle; the long-range charge at
                // the dis > 20 * 20 check also waits for it to pass 0.5.
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime < 0)
                {
                    return;
                }
            }



        }

        // 联网

        if (lianwang)
        {
            // A network client runs none of the decision logic below; it only loops the walk clip
            // while pathfinding in the die state.
            if (xunlu && this.gameObject.GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.die)
            {
                this.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                this.gameObject.GetComponent<Animation>()["zouqian"].speed = 1 * zhuangtai.shijianzanting;
                // The clip time is wrapped by hand so that the walk clip keeps looping.
                if (this.gameObject.GetComponent<Animation>()["zouqian"].time > this.gameObject.GetComponent<Animation>()["zouqian"].length)
                {
                    this.gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                }

            }
            return;
        }

        // When the target is inactive, the target is replaced with the guai target reached through
        // BianfuHit.wupin. BianfuAnimation is updated too so both components stay in step.
        if (!target.gameObject.activeSelf)
        {
            this.GetComponent<BianfuAnimation>().target = this.gameObject.GetComponent<BianfuHit>().wupin.GetComponent<guai>().target;
            target = this.gameObject.GetComponent<BianfuHit>().wupin.GetComponent<guai>().target;
        }


        // During a QTE, dis is not refreshed and keeps its last value.
        if (!zhuangtai.QTEpd)
        {
            dis = Vector3.SqrMagnitude(target.position - this.gameObject.transform.position);
        }


        if (xuruotime > 0 && dis < 3.2f * 3.2f)
        {
            if (Input.GetKey(KeyCode.P) || (ralretix.JoyStickMapping.Instance == null ? false : ralretix.JoyStickMapping.Instance.Y_IsPressed))
            {
                target.GetComponent<PersonAnimation_nan1>().target_guai = this.gameObject.transform;
            }
        }

        // Beyond 20 units, when not weak, not in pomu and not pathfinding, the enemy charges with
        // runqiankuai and skips the rest of Update. In intro mode it waits until chuchang_newtime
        // is above 0.5.
        if (dis > 20 * 20 && xuruotime <= 0 && pomutime <= 0 && xunlu == false)
        {
            if (kaichangdh == false || (kaichangdh && chuchang_newtime > 0.5f))
            {
                this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.runqiankuai;
                return;
            }
        }


        // The agent is turned off in these states so that it does not move the enemy during them;
        // only the xunlu branch turns it back on.
        if (this.gameObject.GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.idle ||
            this.gameObject.GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.runhou ||
            this.gameObject.GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.attack ||
            this.gameObject.GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.hit)
        {
            if (this.GetComponent<NavMeshAgent>())
            {
                this.GetComponent<NavMeshAgent>().enabled = false;
            }

        }
        // Holds the enemy idle for about the first second that Update reaches this point, for
        // example about 60 frames at 60 fps.
        if (kaishibudongpd < 1)
        {
            kaishibudongpd += Time.deltaTime;
            this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.idle;
            this.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
            return;
        }

        if (this.gameObject.GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.hit)
        {
            return;
        }

        // During a QTE, a listed player interaction or death state, dialogue or pause, the enemy
        // keeps clear. Within 7 units it backs away; otherwise it idles, strafes left or strafes
        // right according to qteyidong.
        if (zhuangtai.QTEpd || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.shixuejiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.bgoujiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tufujiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 || zhuangtai.duihuapd || zhuangtai.Zantingpd)
        {
            if (qteyidong == 0)
            {
                qteyidong = Random.Range(1, 4);
            }
            if (dis < 7 * 7)
            {
                this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.runhou;
            }
            else if (qteyidong == 1)
            {
                this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.idle;
            }
            else if (qteyidong == 2)
            {
                this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.runzuo;
            }
            else if (qteyidong == 3)
            {
                this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.runyou;
            }
            return;
        }
        else
        {
            qteyidong = 0;
        }

        // While attacking, the rest is skipped. If the fj target has been idle for more than 2
        // seconds, it is pointed at this enemy.
        if (this.gameObject.GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.attack)
        {
            if (target.name == "fj" && target.GetComponent<caozuo_nan1>().target_idletime > 2.0f)
            {
                target.GetComponent<PersonAnimation_nan1>().target_guai = this.gameObject.transform;
            }

            return;
        }

        if (this.gameObject.GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.jumpdaiji)
        {
            return;
        }

        if (this.gameObject.GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.jumpluodi)
        {
            return;
        }

        if (target.name == "fj" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
        {
            return;
        }

        // These timers only count down on frames that reach here, so they pause during hit,
        // attack, QTE, jumps and the fj dazhao1_1 move.
        xuruotime -= Time.deltaTime;
        if (xuruotime > 0)
        {
            this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.xuruo;
            return;
        }

        pomutime -= Time.deltaTime;
        if (pomutime > 0)
        {
            this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.pomu;
            return;
        }



        // When pathfinding beyond 12 units, the agent chases at 7 times the time scale and plays
        // the walk clip. Between 11.5 and 12 units the agent is left as it was, so it does not
        // switch on and off at the edge. Closer than that, it is turned off.
        if (xunlu)
        {
            if (dis > 12 * 12)
            {
                this.GetComponent<NavMeshAgent>().enabled = true;
                this.GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                this.GetComponent<NavMeshAgent>().speed = 7 * zhuangtai.shijianzanting;
                this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.die;
                this.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                this.gameObject.GetComponent<Animation>()["zouqian"].speed = 1 * zhuangtai.shijianzanting;
                if (this.gameObject.GetComponent<Animation>()["zouqian"].time > this.gameObject.GetComponent<Animation>()["zouqian"].length)
                {
                    this.gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                }
                return;
            }
            else if (dis < 12 * 12 && dis > 11.5f * 11.5f)
            {

            }
            else
            {
                this.GetComponent<NavMeshAgent>().enabled = false;
            }
        }
        else
        {
            this.GetComponent<NavMeshAgent>().enabled = false;
        }



        // Heavy type. Beyond 20 units it advances, and from 5 to 20 units it strafes. When its
        // facing is within 100 degrees of the camera's facing, only left or right is used, with
        // the timer running at half speed. When julijin is set, a mix of moves is used; otherwise
        // it advances.
        if (zhonglei == 1)
        {
            if (dis > 20 * 20)
            {
                paihuaitime = 4;
                this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.runqian;
            }
            else
            {
                if (dis > 5 * 5)
                {
                    if (Vector3.Angle(this.gameObject.transform.forward, xj.transform.forward) < 100)
                    {
                        paihuaitime += Time.deltaTime * 0.5f;
                        if (paihuaitime > Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            paihuaizitai = Random.Range(16, 30) * 0.1f;
                        }
                        if (paihuaizitai < 2.3f)
                        {
                            this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.runyou;
                        }
                        else
                        {
                            this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.runzuo;
                        }

                    }
                    else if (julijin)
                    {
                        paihuaitime += Time.deltaTime;
                        if (paihuaitime > Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            paihuaizitai = Random.Range(16, 30) * 0.1f;
                        }
                        // The thresholds divide the range 1.6 to 2.9: below 1.9 gives right, below
                        // 2.3 left, below 2.6 back, and the rest idle.
                        if (paihuaizitai < 1.9f)
                        {
                            this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.runyou;
                        }
                        else if (paihuaizitai < 2.3f)
                        {
                            this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.runzuo;
                        }
                        else if (paihuaizitai < 2.6f)
                        {
                            this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.runhou;
                        }
                        else if (paihuaizitai < 3.1f)
                        {
                            this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.idle;
                        }
                        else
                        {
                            this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.runhou;
                        }
                    }
                    else
                    {
                        paihuaitime = 4;
                        this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.runqian;
                    }
                }
                else if (dis < 4 * 4 && xunlu == false)
                {
                    this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.runhou;
                }

                // Attack band of 4 to 9 units, which overlaps the strafe band. An attack set here
                // replaces this frame's strafe state. When the enemy's facing is within 80 degrees
                // of the camera's, the attack timer is not advanced.
                if (dis > 4 * 4 && dis < 9 * 9)
                {
                    if (Vector3.Angle(this.gameObject.transform.forward, xj.transform.forward) < 80)
                    {
                        return;
                    }
                    if (guai.guaiattack_ny == false)
                    {
                        attack1time += Time.deltaTime;
                    }
                    else
                    {
                        attack1time = 0;
                    }
                    // For example, with cc = 2.6 an attack starts on the first frame that
                    // attack1time passes 2.6. The life_nan1 > -1000 test must also hold.
                    if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                    {

                        this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.attack;
                        this.gameObject.GetComponent<BianfuAttack>().state = BianfuAttack.Hero_Attack.attack1;
                        attack1time = 0;
                    }
                }

            }

        }
        // Light type: the same scheme with wider ranges, advancing beyond 6.6 units, backing off
        // inside 5.6 and attacking from 6 to 11 units.
        if (zhonglei == 2)
        {
            if (dis > 20 * 20)
            {
                paihuaitime = 4;
                this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.runqian;
            }
            else
            {
                if (dis > 6.6f * 6.6f)
                {
                    if (Vector3.Angle(this.gameObject.transform.forward, xj.transform.forward) < 100)
                    {
                        paihuaitime += Time.deltaTime * 0.5f;
                        if (paihuaitime > Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            paihuaizitai = Random.Range(16, 30) * 0.1f;
                        }
                        if (paihuaizitai < 2.3f)
                        {
                            this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.runyou;
                        }
                        else
                        {
                            this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.runzuo;
                        }

                    }
                    else if (julijin)
                    {
                        paihuaitime += Time.deltaTime;
                        if (paihuaitime > Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            paihuaizitai = Random.Range(16, 30) * 0.1f;
                        }
                        if (paihuaizitai < 1.9f)
                        {
                            this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.runyou;
                        }
                        else if (paihuaizitai < 2.3f)
                        {
                            this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.runzuo;
                        }
                        else if (paihuaizitai < 2.6f)
                        {
                            this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.runhou;
                        }
                        else if (paihuaizitai < 3.1f)
                        {
                            this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.idle;
                        }
                        else
                        {
                            this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.idle;
                        }
                    }
                    else
                    {
                        paihuaitime = 4;
                        this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.runqian;
                    }
                }
                else if (dis < 5.6f * 5.6f && xunlu == false)
                {
                    this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.runhou;
                }

                if (dis > 6 * 6 && dis < 11 * 11)
                {
                    if (Vector3.Angle(this.gameObject.transform.forward, xj.transform.forward) < 100)
                    {
                        return;
                    }
                    if (guai.guaiattack_ny == false)
                    {
                        attack1time += Time.deltaTime;
                    }
                    else
                    {
                        attack1time = 0;
                    }
                    if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                    {
                        this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.attack;
                        // Random.Range(0, 10) < 5 is true for 5 of its 10 integer results, giving
                        // an even split between attack3 and attack2.
                        if (Random.Range(0, 10) < 5)
                        {
                            this.gameObject.GetComponent<BianfuAttack>().state = BianfuAttack.Hero_Attack.attack3;
                            // attack3 starts the gongji02 clip 1.5 seconds in.
                            this.gameObject.GetComponent<Animation>()["gongji02"].time = 1.5f;
                            attack1time = 0;
                        }
                        else
                        {
                            this.gameObject.GetComponent<BianfuAttack>().state = BianfuAttack.Hero_Attack.attack2;
                            attack1time = 0;
                        }

                    }
                }
            }
        }

        // Casts up to 18 units toward a point 1.2 units above the target. Any earlier attack state
        // returned at the attack check, so this can only cancel an attack chosen this frame, when
        // the first hit is on layer 0, 9, 10 or 14.
        RaycastHit hit;
        if (Physics.Raycast(base.transform.position, target.position - base.transform.position + new Vector3(0, 1.2f, 0), out hit, 18))
        {
            if (hit.collider.gameObject.layer == 9 || hit.collider.gameObject.layer == 10 || hit.collider.gameObject.layer == 14 || hit.collider.gameObject.layer == 0)
            {
                if (this.gameObject.GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.attack)
                {
                    this.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.idle;
                }
            }
        }


    }
}
