/*
 * Runs one enemy's decisions each frame without moving it directly. It writes states into
 * GouAnimation and GouAttack, and those components act on them. Start sets up the entrance (hiding
 * or showing the body and removing marker children), shifts the attack interval cc by
 * zhuangtai.hard, finds the spine bone and attaches a ditunew/ditu_guai child. Update passes
 * through a chain of gates that can end the frame early: network role, entrance or opening phase,
 * missing target, QTE and player-state holds, the hit, attack and jump states, and the pomu timer.
 * It then picks movement and attacks from the distance dis and from zhonglei. It shares static
 * state with zhuangtai, guai.guaiattack and xuetiao_zhujue.jiaohuui.
 */
using UnityEngine;
using InControl;
using UnityStandardAssets.ImageEffects;

public class GouCaozuo : MonoBehaviour
{
    /// <summary>
    /// Selects the decision branch at the end of Update: 1 uses distance bands with
    /// attack1/attack2, 2 uses attack3 within 9 units; any other value sets no movement or attack
    /// state there.
    /// </summary>
    public int zhonglei = 1;//狗的种类
    /// <summary>
    /// Recomputed at the top of every Update: true only in a network game on a non-host, in which
    /// case Update only plays the walk loop and returns.
    /// </summary>
    public bool lianwang = false;
    /// <summary>
    /// While above zero and within 3.2 units, the interaction UI is shown; it is decremented only
    /// on frames that get past all the hold gates.
    /// </summary>
    public float xuruotime = 0f;
    /// <summary>
    /// Counted down alongside xuruotime; while positive it forces the pomu state and ends the
    /// frame.
    /// </summary>
    public float pomutime = 0f;
    /// <summary>
    /// When true, beyond 12 units the NavMeshAgent chases the target, and the dis &gt; 18 run
    /// shortcut is skipped.
    /// </summary>
    public bool xunlu = false;
    /// <summary>
    /// True while the randomized entrance delay is still running; Update plays putongdaiji and
    /// returns until the delay passes.
    /// </summary>
    public bool chuchang = false;
    /// <summary>
    /// Grows only while chuchang is true; compared with chuchangtimesuiji both for the hold and for
    /// spawning the effect.
    /// </summary>
    float timechuchang;
    public Transform target;//敌人位置
    public bool julijin;//是否限制距离
    public bool kaichang_paqiang = true;
    public GameObject chuchangxl;//出场特效
    public bool chuchangpd = false;//没有出场特效
    /// <summary>
    /// Random entrance delay: Random.Range(0, 15) yields 0..14, so 0 to 1.4 seconds in 0.1 steps.
    /// </summary>
    float chuchangtimesuiji;
    Transform[] trancc;
    public GameObject chuchangwuqi;
    GameObject xj;
    public Transform Bip01_Spine1;
    /// <summary>
    /// Rolled as Random.Range(16, 30) * 0.1, i.e. 1.6 to 2.9; the thresholds in the strafing blocks
    /// map it to right, left, forward or idle. Starts at 0, which picks runyou until the first
    /// roll.
    /// </summary>
    float paihuaizitai;//排坏姿态
    /// <summary>
    /// Start shifts this by difficulty, e.g. 2 on hard 1 becomes 2.5 plus -0.20..+0.19.
    /// </summary>
    public float cc;//攻击频率
    /// <summary>
    /// Seconds accumulated toward cc; reaching above cc triggers an attack and resets it to 0.
    /// </summary>
    float attack1time = 0f;
    /// <summary>
    /// Rises by 2.58 per second, so the idle hold lasts about 1 / 2.58 ≈ 0.39 s after the earlier
    /// gates first let a frame through.
    /// </summary>
    float kaishibudongpd = 0;//开始时候让狗不动
    /// <summary>
    /// Starts at 3 and resets to 0 whenever it exceeds a threshold rerolled each frame between 2.5
    /// and 3.4. Setting it to 4 makes the next strafing frame reroll at once.
    /// </summary>
    float paihuaitime = 3f;
    public bool nan = false;
    public GameObject chuchangxj;
    public bool chuchang_new=false;
    /// <summary>
    /// Used for two timers: the 0.4 s delay before chuchangxj appears, and, on the opening path,
    /// idle time that must exceed 0.5 s before the long-range run is allowed.
    /// </summary>
    float chuchang_newtime=0;
    public bool kaichangdh = false;
    public bool kaichang_tiaoyue = false;
    public bool kaichangover = false;
    /// <summary>
    /// Delay before the opening jump starts: Random.Range(0, 100) * 0.01, so 0 to 0.99 s.
    /// </summary>
    float tiaoyuetimesuiji;
    float timesuiji = 0;
    /// <summary>
    /// Cycles 0→5 s: below 4 the approach or strafe logic runs, between 4 and 5 idle overrides it,
    /// then it wraps to 0.
    /// </summary>
    float xiuxitime = 0;
    float gongjitimecc = 0;//第一次攻击冷却时间
    /// <summary>
    /// 0 means no hold movement chosen yet; 1, 2 and 3 mean idle, runzuo and runyou for the current
    /// hold.
    /// </summary>
    int qteyidong;//面对QTE时期的移动状态
    /// <summary>
    /// Only refreshed when lianwang is false, zhuangtai.QTEpd is false and target is set; otherwise
    /// it keeps its last value.
    /// </summary>
    public float dis;//与主角距离
    /// <summary>
    /// Records that this instance turned xuetiao_zhujue.jiaohuui on, so only this instance turns it
    /// back off.
    /// </summary>
    int zhongjieuipd = 0;
    public float look_yadianna_time;
    /// <summary>
    /// Seconds since the first Update, used to limit the child-layer pass to the first 5 seconds.
    /// </summary>
    float time_youhua;
    RaycastHit hit;
    // Use this for initialization
    void Start()
    {
        // A Gouxiaodi component is added on every Start, before anything else is set up.
        gameObject.AddComponent<Gouxiaodi>();
        xj = Camera.main.gameObject;
        // The entrance setup is skipped entirely for the opening-animation path, which Update
        // handles separately.
        if (!kaichangdh)
        {
            // With no skin override the body starts hidden; it is shown again below when there is
            // no entrance effect, or handed to the effect later in Update.
            if(zhuangtai.mod_xiaogou_pifu==null)
                gameObject.GetComponent<GouAnimation>().body.SetActive(false);

            if (chuchangxl != null)
            {
                // An effect prefab plus chuchangpd false means the entrance will play, so the
                // delay hold in Update is enabled.
                if (chuchangpd == false)
                {
                    chuchang = true;
                }
                // With the effect suppressed and no entrance pending, the body is made visible
                // immediately.
                if(chuchangpd==true&& chuchang==false && zhuangtai.mod_xiaogou_pifu == null)
                    gameObject.GetComponent<GouAnimation>().body.SetActive(true);
                // Removes the guaichu and guaichu_new marker children and hides the named weapon
                // mesh, keeping a reference in chuchangwuqi.
                trancc = gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform chuchang_tran in trancc)
                {
                    if (chuchang_tran.gameObject.name == "guaichu")
                    {
                        Destroy(chuchang_tran.gameObject);
                    }
                    if (chuchang_tran.gameObject.name == "guaichu_new")
                    {
                        Destroy(chuchang_tran.gameObject);
                    }
                    if (chuchang_tran.gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface225")
                    {
                        chuchangwuqi = chuchang_tran.gameObject;
                        chuchangwuqi.SetActive(false);
                    }
                }
                chuchangtimesuiji = Random.Range(0, 15) * 0.1f;
            }
            else
            {
                // No effect prefab: the entrance is marked done so Update never spawns one.
                chuchang = false;
                chuchangpd = true;
                if (zhuangtai.mod_xiaogou_pifu == null)
                    gameObject.GetComponent<GouAnimation>().body.SetActive(true);
            }
        }
        // Difficulty shifts the attack interval. Random.Range(-20, 20) gives -20..19, so the
        // jitter is -0.20 to +0.19 s; hard 1–2 adds 0.5, 3–4 adds 0.2, 5 adds none, 6 subtracts
        // 0.1. Any other hard value leaves cc as set in the inspector.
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
        tiaoyuetimesuiji = Random.Range(0, 100) * 0.01f;
        // If both spine names exist, the one met later in the hierarchy order wins.
        trancc = gameObject.GetComponentsInChildren<Transform>();
        foreach (Transform bip in trancc)
        {
            if (bip.gameObject.name == "Bip01 Spine1")
            {
                Bip01_Spine1 = bip;
            }
            if (bip.gameObject.name == "Bip001 Spine1")
            {
                Bip01_Spine1 = bip;
            }
        }

        // Spawns the ditunew/ditu_guai prefab as a child and points its gensui_new.ren back at
        // this object.
        GameObject obj = Instantiate((GameObject)Resources.Load("ditunew/ditu_guai"));
        obj.transform.parent = gameObject.transform;
        obj.GetComponent<gensui_new>().ren = gameObject;

    }
    void Update()
    {
        time_youhua += Time.deltaTime;
        // For the first 5 seconds in the listed scenes, every 18th frame, children with no
        // collider or SwiftShadow that are not on layer 16 are moved to layer 0. At 60 fps this
        // runs about 3 times per second.
        if (time_youhua < 5f)
        {
            if (zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk" || zhuangtai.cjname == "sence_zhulindaroubo")
            {
                if (Time.frameCount % 18 == 0)
                {
                    Transform[] tran = this.gameObject.GetComponentsInChildren<Transform>();
                    foreach (Transform tt in tran)
                    {
                        if (tt.gameObject != this.gameObject)
                        {
                            if (tt.gameObject.GetComponent<BoxCollider>())
                            {
                            }
                            else if (tt.gameObject.GetComponent<SphereCollider>())
                            {

                            }
                            else if (tt.gameObject.GetComponent<CapsuleCollider>())
                            {
                            }
                            else if (tt.gameObject.GetComponent<MeshCollider>())
                            {
                            }
                            else if (tt.gameObject.GetComponent<SwiftShadow>())
                            {
                            }
                            else if (tt.gameObject.layer == 16)
                            {
                            }
                            else
                            {
                                tt.gameObject.layer = 0;
                            }
                        }
                    }
                }
            }
        }
        // Offline and host both run the AI locally; only a network client treats the enemy as
        // driven elsewhere.
        if (ralretix.NetMgr.isNetGame == false)
        {
            lianwang = false;
        }
        else
        {
            if (ralretix.NetMgr.isHost)
            {
                lianwang = false;
            }
            else
            {
                lianwang = true;
            }
        }
        if (this.gameObject.GetComponent<HeadLookController>())
        {
            // Head tracking is switched off during hit, attack, xuruo and pomu, and back on in
            // every other state.
            if (gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.hit ||
              gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.attack ||
              gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.xuruo ||
              gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.pomu)
            {
                this.gameObject.GetComponent<HeadLookController>().effect = 0;
                this.gameObject.GetComponent<HeadLookController>().enabled = false;
            }
            else
            {
                this.gameObject.GetComponent<HeadLookController>().effect = 1f;
                this.gameObject.GetComponent<HeadLookController>().enabled = true;
            }
        }


        if (kaichangdh == false)
        {
            // chuchangpd is set before spawning, so the entrance effect is created only once. It
            // fires on the frame after timechuchang first passes the delay.
            if (chuchangpd == false && timechuchang > chuchangtimesuiji)
            {
                chuchangpd = true;
                GameObject obj = Instantiate(chuchangxl, gameObject.transform.position, gameObject.transform.rotation);
                if (zhuangtai.mod_xiaogou_pifu == null)
                    obj.GetComponent<TongYong_Appear>().Orig = gameObject.GetComponent<GouAnimation>().body;
            }
            // Each frame of the delay plays the idle clip and ends Update, so nothing below runs
            // until the delay is over.
            if (chuchang == true)
            {
                timechuchang += Time.deltaTime;
                if (timechuchang < chuchangtimesuiji)
                {
                    gameObject.GetComponent<Animation>().Play("putongdaiji");
                    return;
                }
                else
                {
                    chuchang = false;
                }
            }
            // After 0.4 s the entrance object is shown and Update keeps returning while it exists.
            // Once it is gone, Unity's null check fails and the flag clears.
            if (chuchang_new == true)
            {
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime > 0.4f)
                {
                    if (chuchangxj)
                    {
                        chuchangxj.SetActive(true);
                        gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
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
            // Until kaichangover is set, the opening forces an attack state. If both flags are
            // set, tiaoyue overrides paqiang1, and the jump waits in idle for its random delay.
            if (kaichangover == false)
            {
                gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.attack;
                if (kaichang_paqiang) { gameObject.GetComponent<GouAttack>().state = GouAttack.Hero_Attack.paqiang1; }
                if (kaichang_tiaoyue)
                {
                    gameObject.GetComponent<GouAttack>().state = GouAttack.Hero_Attack.tiaoyue;
                    timesuiji += Time.deltaTime;
                    if (timesuiji < tiaoyuetimesuiji)
                    {
                        gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
                        return;
                    }
                }
            }
            if (gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.idle)
            {
                // Idle time collected here is what the long-range run check needs, more than 0.5
                // s, before it can take over on the opening path.
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime < 0)
                {
                    return;
                }
            }
        }
        if (lianwang == false)
        {
            // A deactivated target is replaced by the target of the guai on GouHit.wupin, and
            // GouAnimation gets the same one.
            if (target && target.gameObject.activeSelf == false)
            {
                GetComponent<GouAnimation>().target = gameObject.GetComponent<GouHit>().wupin.GetComponent<guai>().target;
                target = gameObject.GetComponent<GouHit>().wupin.GetComponent<guai>().target;
            }

            if (zhuangtai.QTEpd == false)
            {

                // Without a target outside QTE, the enemy idles and does nothing else this frame.
                if (target)
                {
                    dis = Vector3.Distance(target.position, gameObject.transform.position);
                }
                else
                {
                    gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
                    return;
                }

            }
        }
        if (lianwang == true)
        {
            // On a network client only the walk loop is played, while the state is die and xunlu
            // is set. zhonglei 2 plays it 3.5 times faster, and time is wrapped past the clip
            // length so it loops.
            if (this.gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.die)
            {
                if (xunlu == true)
                {
                    if (zhonglei == 1)
                    {
                        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                        gameObject.GetComponent<Animation>()["zouqian"].speed = 1f * zhuangtai.shijianzanting;
                        if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                        {
                            gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                        }
                    }
                    else if (zhonglei == 2)
                    {

                        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                        gameObject.GetComponent<Animation>()["zouqian"].speed = 3.5f * zhuangtai.shijianzanting;
                        if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                        {
                            gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                        }
                    }
                }
            }
            return;
        }

        // While the condition holds, xuruotime is reset to 10 every frame, so its countdown only
        // starts once life rises or the flags change.
        if (gameObject.GetComponent<GouHit>().life < 50f && zhuangtai.shixue_bianshen != 0 && zhonglei == 1)
        {
            if (zhuangtai.qiboss == false && zhuangtai.biangou == false && zhuangtai.biandagou == false)
                xuruotime = 10f;
            else
                xuruotime = 0f;
        }
        // Within 3.2 units while weak, the shared interaction UI is shown. Holding the right
        // trigger registers this enemy as the target's target_guai_zhongjie, and a missing
        // JoyStickMapping counts as not pressed.
        if (xuruotime > 0 && dis < 3.2f)
        {
            xuetiao_zhujue.jiaohuui = true;
            zhongjieuipd = 1;
            if (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.RightTrigger_IsPressed : false)
            {
                if(target.GetComponent<PersonAnimation_nan1>())
                    target.GetComponent<PersonAnimation_nan1>().target_guai_zhongjie = gameObject.transform;
            }
        }
        else
        {
            if (zhongjieuipd == 1)
            {
                xuetiao_zhujue.jiaohuui = false;
                zhongjieuipd = 0;
            }
        }
        // Beyond 18 units, with no weakness, pomu or pathfinding, the enemy runs fast toward the
        // target and skips all other logic this frame.
        if (dis > 18f && xuruotime <= 0f && pomutime <= 0f && !xunlu)
        {
            if (kaichangdh == false || (kaichangdh == true && chuchang_newtime > 0.5f))
            {
                gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runqiankuai;
                return;
            }
        }
        // Movement by NavMeshAgent is only wanted for pathfinding, so the agent is off in these
        // stationary or scripted states.
        if (gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.idle || gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.runhou || gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.attack || gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.hit)
        {
            if (GetComponent<UnityEngine.AI.NavMeshAgent>())
            {
                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            }
        }
        // Holds idle briefly after the earlier gates let a frame through; see kaishibudongpd.
        if (kaishibudongpd < 1f)
        {
            kaishibudongpd += Time.deltaTime * 2.58f;
            gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
            gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
            return;
        }
        if (gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.hit)
        {
            return;
        }
        // While the player is in QTE, dialogue, pause, an interaction, late in a death clip,
        // reviving or defeated, the enemy holds. Random.Range(1, 4) picks 1..3 once, and that
        // movement is kept for the whole hold.
        if (target.GetComponent<PersonAnimation_nan1>())
        {
            if (zhuangtai.QTEpd || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.shixuejiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.bgoujiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tufujiaohu
                || zhuangtai.duihuapd || zhuangtai.Zantingpd || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && target.gameObject.GetComponent<Animation>()["siwang1"].time>1 || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && target.gameObject.GetComponent<Animation>()["siwang_quan"].time > 1 || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 && target.gameObject.GetComponent<Animation>()["siwang2"].time > 0.8f
                || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo_fuhuo || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai1 || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai2)
            {
                if (qteyidong == 0)
                {
                    qteyidong = Random.Range(1, 4);
                }
                if (qteyidong == 1)
                {
                    gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
                }
                else if (qteyidong == 2)
                {
                    gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runzuo;
                }
                else if (qteyidong == 3)
                {
                    gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runyou;
                }
                return;
            }
        }
        // Clearing the choice outside a hold makes the next hold roll a new movement.
        qteyidong = 0;

        if (gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.attack)
        {
            // Setting gongjitimecc to 1 makes the 4–17 unit band idle for 0.5 s after the attack
            // ends, because it is decremented at 2 per second.
            gongjitimecc = 1f;
            // The player object named fj, idle for over 2 s, gets this enemy registered as
            // target_guai.
            if (target.name == "fj" && target.GetComponent<caozuo_nan1>().target_idletime > 2)
            {
                target.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
            }
            return;
        }
        if (gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.jumpdaiji)
        {
            return;
        }
        if (gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.jumpluodi)
        {
            return;
        }
        // The player's dazhao1_1 attack freezes this enemy's decisions and timers.
        if (target.name == "fj" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
        {
            return;
        }
        // These timers are only decremented past all the hold gates, so they pause during hit,
        // attack, QTE and similar states.
        xuruotime -= Time.deltaTime;
        pomutime -= Time.deltaTime;
        if (pomutime > 0)
        {
            gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.pomu;
            return;
        }
        if (xunlu == true)
        {
            // Beyond 12 units the agent chases the target at 7 × shijianzanting ×
            // GouAnimation.jiansu. The die state is used while the zouqian clip loops, and the
            // frame ends there.
            if (dis > 12)
            {
                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(target.transform.position);
                GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 7f * zhuangtai.shijianzanting * gameObject.GetComponent<GouAnimation>().jiansu;
                gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.die;

                if (zhonglei == 1)
                {
                    gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                    gameObject.GetComponent<Animation>()["zouqian"].speed = 1f * zhuangtai.shijianzanting;
                    if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                    {
                        gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                    }
                }
                else if (zhonglei == 2)
                {

                    gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                    gameObject.GetComponent<Animation>()["zouqian"].speed = 3.5f * zhuangtai.shijianzanting;
                    if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
                    {
                        gameObject.GetComponent<Animation>()["zouqian"].time = 0;
                    }
                }
                return;
            }
            else
            {
                // Between 11.5 and 12 units the agent is left as it was, so it does not toggle on
                // and off right at the 12 unit boundary.
                if (dis < 12 && dis > 11.5f)
                {

                }
                else
                {
                    GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                }
            }
        }
        else
        {
            GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        }
        // zhonglei 1 bands: above 17 run forward; 4–17 approach or strafe, with attack2 between
        // 3.3 and 6; 0–3 attack1 or strafe. Distances between 3 and 4 match no band, so the state
        // set earlier in the frame stands.
        if (zhonglei == 1)
        {
            if (dis > 17f)
            {
                paihuaitime = 4;
                gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runqian;
            }
            else if (dis > 4f)
            {
                if (xiuxitime < 4)
                {
                    if (gongjitimecc > 0)
                    {
                        gongjitimecc -= Time.deltaTime * 2f;
                        gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
                    }
                    else
                    {
                        // With julijin set, the enemy strafes on a cycle. For example,
                        // paihuaizitai 2.0 is not below 1.9 but is below 2.3, so it picks runzuo;
                        // values from 2.3 upward all pick runqian.
                        if (julijin == true)
                        {
                            paihuaitime += Time.deltaTime;
                            if (paihuaitime > Random.Range(25, 35) * 0.1f)
                            {
                                paihuaitime = 0;
                                paihuaizitai = Random.Range(16, 30) * 0.1f;
                            }


                            if (paihuaizitai < 1.9f)
                            {
                                gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runyou;
                            }
                            else if (paihuaizitai < 2.3f)
                            {
                                gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runzuo;
                            }
                            else if (paihuaizitai < 2.6f)
                            {
                                gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runqian;
                            }
                            else if (paihuaizitai < 3.1f)
                            {
                                gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runqian;
                            }
                            else
                            {
                                gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runqian;
                            }
                        }
                        else
                        {
                            paihuaitime = 4;
                            gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runqian;
                        }
                    }
                }
                // This cycle runs in the whole 4–17 band; between 4 and 5 s it overrides the
                // movement chosen above with idle.
                xiuxitime += Time.deltaTime;
                if (xiuxitime > 4 && xiuxitime < 5)
                {
                    gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
                }
                else if (xiuxitime > 5)
                {
                    xiuxitime = 0;
                }
                // Above difficulty 10 the timer always grows. Otherwise it resets while the shared
                // guai.guaiattack flag is set, so it cannot build up during that time.
                if (dis > 3.3f && dis < 6f)
                {
                    if (zhuangtai.hard > 10)
                    {
                        attack1time += Time.deltaTime;
                    }
                    else
                    {
                        if (guai.guaiattack == false)
                        {
                            attack1time += Time.deltaTime;
                        }
                        else
                        {
                            attack1time = 0;
                        }
                    }


                    // An attack needs attack1time above cc and zhuangtai.life_nan1 above -1000.
                    // Also, neither biangou nor biandagou may be set, or exactly one is set and
                    // the target is not fj. With both set, no attack starts.
                    if ((attack1time > cc && zhuangtai.life_nan1 > -1000 && zhuangtai.biangou == false && zhuangtai.biandagou == false) //可以攻击
                      || (attack1time > cc && zhuangtai.life_nan1 > -1000 && zhuangtai.biangou == false && zhuangtai.biandagou == true && target.gameObject.name != "fj") //可以攻击
                      || (attack1time > cc && zhuangtai.life_nan1 > -1000 && zhuangtai.biangou == true && zhuangtai.biandagou == false && target.gameObject.name != "fj")) //可以攻击
                    {
                        // Against an airborne fj, Random.Range(0, 10) > 2 holds for 3..9, so 7 of
                        // 10 frames skip the attack. attack1time stays above cc, so the roll
                        // repeats next frame.
                        if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.name == "fj")//如果玩家在空中
                        {
                            if (Random.Range(0, 10) > 2)
                            {
                                return;
                            }
                        }
                        gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.attack;
                        gameObject.GetComponent<GouAttack>().state = GouAttack.Hero_Attack.attack2;
                        attack1time = 0;
                    }



                }
            }
            else if (dis >= 0f && dis <= 3f)
            {
                // Only nan enemies on difficulty above 10 ignore guai.guaiattack at close range;
                // all others reset on it.
                if (nan == true)
                {
                    if (zhuangtai.hard > 10)
                    {
                        attack1time += Time.deltaTime;
                    }
                    else
                    {
                        if (guai.guaiattack == false)
                        {
                            attack1time += Time.deltaTime;
                        }
                        else
                        {
                            attack1time = 0;
                        }
                    }
                }
                else
                {
                    if (guai.guaiattack == false)
                    {
                        attack1time += Time.deltaTime;
                    }
                    else
                    {
                        attack1time = 0;
                    }
                }

                if ((attack1time > cc && zhuangtai.life_nan1 > -1000 && zhuangtai.biangou == false && zhuangtai.biandagou == false) //可以攻击
                  || (attack1time > cc && zhuangtai.life_nan1 > -1000 && zhuangtai.biangou == false && zhuangtai.biandagou == true && target.gameObject.name != "fj") //可以攻击
                  || (attack1time > cc && zhuangtai.life_nan1 > -1000 && zhuangtai.biangou == true && zhuangtai.biandagou == false && target.gameObject.name != "fj")) //可以攻击
                {
                    if (target.gameObject.GetComponent<CharacterController>().isGrounded == false && target.name == "fj")//如果玩家在空中
                    {
                        if (Random.Range(0, 10) > 2)
                        {
                            return;
                        }
                    }
                    gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.attack;
                    gameObject.GetComponent<GouAttack>().state = GouAttack.Hero_Attack.attack1;
                    attack1time = 0;

                }
                else
                {
                    // Close-range strafing advances 1.5 times faster than in the far band.
                    // paihuaizitai below 2.1 gives runyou, below 2.7 runzuo, and otherwise idle.
                    paihuaitime += Time.deltaTime * 1.5f;
                    if (paihuaitime > Random.Range(25, 35) * 0.1f)
                    {
                        paihuaitime = 0;
                        paihuaizitai = Random.Range(16, 30) * 0.1f;
                    }


                    if (paihuaizitai < 2.1f)
                    {
                        gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runyou;
                    }
                    else if (paihuaizitai < 2.7f)
                    {
                        gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runzuo;
                    }
                    else
                    {
                        gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
                    }
                }
            }
            else if (dis < 0f)
            {
                attack1time += Time.deltaTime;
                if ((attack1time > 2.05f && zhuangtai.biangou == false && zhuangtai.biandagou == false) //可以攻击
                   || (attack1time > 2.05f && zhuangtai.biangou == false && zhuangtai.biandagou == true && target.gameObject.name != "fj") //可以攻击
                   || (attack1time > 2.05f && zhuangtai.biangou == true && zhuangtai.biandagou == false && target.gameObject.name != "fj")) //可以攻击
                {
                    gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.attack;
                    if (Random.Range(0, 10) < 5)
                    {
                        gameObject.GetComponent<GouAttack>().state = GouAttack.Hero_Attack.attack1;
                    }
                    else
                    {
                        gameObject.GetComponent<GouAttack>().state = GouAttack.Hero_Attack.attack1;
                    }
                    attack1time = 0;
                }
            }
        }
        else if (zhonglei == 2)
        {
            // zhonglei 2 runs forward beyond 18 units and otherwise strafes or advances on the
            // same xiuxitime cycle. Within 9 units it uses attack3 with no guai.guaiattack or
            // transformation checks.
            if (dis > 18)
            {
                paihuaitime = 4;
                gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runqian;
            }
            else
            {
                if (xiuxitime < 4)
                {
                    if (julijin == true)
                    {
                        paihuaitime += Time.deltaTime;
                        if (paihuaitime > Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            paihuaizitai = Random.Range(16, 30) * 0.1f;
                        }


                        if (paihuaizitai < 1.9f)
                        {
                            gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runyou;
                        }
                        else if (paihuaizitai < 2.3f)
                        {
                            gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runzuo;
                        }
                        else if (paihuaizitai < 2.6f)
                        {
                            gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runqian;
                        }
                        else if (paihuaizitai < 3.1f)
                        {
                            gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runqian;
                        }
                        else
                        {
                            gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runqian;
                        }
                    }
                    else
                    {
                        paihuaitime = 4;
                        gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.runqian;
                    }
                }
                xiuxitime += Time.deltaTime;
                if (xiuxitime > 4 && xiuxitime < 5)
                {
                    gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
                }
                else if (xiuxitime > 5)
                {
                    xiuxitime = 0;
                }
                if (dis < 9f)
                {
                    attack1time += Time.deltaTime;
                    if (attack1time > cc && zhuangtai.life_nan1 > -1000)
                    {
                        gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.attack;
                        gameObject.GetComponent<GouAttack>().state = GouAttack.Hero_Attack.attack3;
                        attack1time = 0;
                    }
                }
            }
        }

        // Casts up to 18 units toward the target's position raised by 1.2. If the first thing hit
        // is on layer 9, 10, 14 or 0, an attack chosen this frame is downgraded to idle, while
        // GouAttack.state keeps the attack.
        if (Physics.Raycast(transform.position, target.position - transform.position + new Vector3(0, 1.2f, 0), out hit, 18f))
        {
            if (hit.collider.gameObject.layer == 9 || hit.collider.gameObject.layer == 10 || hit.collider.gameObject.layer == 14 || hit.collider.gameObject.layer == 0)
            {
                if (gameObject.GetComponent<GouAnimation>().state == GouAnimation.Hero_State.attack)
                {
                    gameObject.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.idle;
                }
            }
        }
    }
}
