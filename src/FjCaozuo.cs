/*
 * Drives one enemy unit's combat choices frame by frame. Update reads the shared zhuangtai
 * globals, its own FjHit life and nuqi, and the target's PersonAttack_nan1, PersonAnimation_nan1
 * and PersonHit_nan1 states, then writes a Hero_State into FjAnimation and a Hero_Attack into
 * FjAttack for those components to act on. Start hides the body for an optional appearance
 * sequence, caches the camera and spine bone, and attaches a map marker. Update then passes a
 * chain of gates with early returns before a movement and combo table picked by zhonglei runs.
 * Pacing carries across frames in attack1time, fytime, duoshantimejg, hittime, pugong1num and
 * pugong2num.
 */
using UnityEngine;
using UnityEngine.AI;
using DG.Tweening;
/// <summary>
/// Each component this class drives on its own GameObject is fetched with GetComponent at the point
/// of use rather than cached. HeadLookController, and Fjxunluo in the patrol timer, are tested
/// before use. Elsewhere components are dereferenced directly, so a missing FjAnimation, FjAttack,
/// FjHit, Animation, NavMeshAgent or renji component makes the line that reads it throw.
/// </summary>
public class FjCaozuo : MonoBehaviour
{
    /// <summary>
    /// When set, the unit follows the renji rules. cc is pinned per hard level on every Update. The
    /// NavMeshAgent is switched off unless the state is die. Wandering goes through
    /// Fj_renji.xunlu_target(). Counters and special moves spend FjHit.nuqi according to
    /// zhuangtai_zhuangbei_renji.ainum.
    /// </summary>
    public bool renjipd;
    /// <summary>
    /// Read only where zhonglei is 30. It chooses which FjAttack objects are shown (the _huo
    /// variants and the baohuo array versus the plain ones), the duoshantimejg growth rates, the
    /// zhendong counter threshold, the counter move, the dodge direction cycle and which of the two
    /// zhonglei 30 combo tables runs.
    /// </summary>
    public bool baohuopd;
    /// <summary>
    /// Rewritten near the top of every Update from ralretix.NetMgr, so an inspector value does not
    /// last. It is true just in a net game on a non-host, and then Update returns before any
    /// decision logic.
    /// </summary>
    public bool lianwang;
    /// <summary>
    /// Enables the weapon switch. Without it, neither hittime passing 5 nor life first entering the
    /// 1300 to 1500 band changes the weapon.
    /// </summary>
    public bool huanwuqi;
    /// <summary>
    /// Selects the behaviour table. Update has table branches for 0, 1, 2, 3, 5 and 30, and other
    /// values reach none of them. The weapon switch overwrites this field with a value from 0 to 3
    /// and mirrors it into FjAttack.wuqinum. The range-cancel and dodge rules in the attack block
    /// also key on it.
    /// </summary>
    public int zhonglei = 1;
    /// <summary>
    /// Counted down in the free branch on each frame that reaches it. While it is still above zero
    /// after the subtraction, the state is forced to xuruo and the frame ends there. pomutime does
    /// not count down meanwhile.
    /// </summary>
    public float xuruotime;
    /// <summary>
    /// Second hold after xuruotime. It is counted down only once xuruotime has run out, and while
    /// it is positive the state is forced to pomu. Example: xuruotime 1 and pomutime 2 give one
    /// second of xuruo followed by two seconds of pomu.
    /// </summary>
    public float pomutime;
    /// <summary>
    /// When set and the target is more than 11.5 away, Update enables the NavMeshAgent, walks
    /// toward the target and returns before the combat table. On a networked client it only keeps
    /// the kongshouzou loop running while the state is die.
    /// </summary>
    public bool xunlu;
    /// <summary>
    /// When true on reaching the free branch, this component and FjAnimation disable themselves and
    /// Fjxunluo is enabled. The huiguixunluotime timer sets it.
    /// </summary>
    public bool xunluo;

    /// <summary>
    /// Seconds since the last wander pose reroll, compared per frame with a fresh random limit
    /// between 2.5 and 3.4. Beyond the far range it is pinned at 4, and 4 plus a frame exceeds any
    /// limit, so a new pose is drawn on the first wander frame after the target comes within range.
    /// </summary>
    private float paihuaitime = 3;
    /// <summary>
    /// Patrol return timer. It grows while dis exceeds 1225, shrinks while dis does not, and above
    /// 5 sets xunluo. Example: five seconds spent beyond 1225 switch the unit to patrol, and time
    /// spent closer drains it at one per second.
    /// </summary>
    private float huiguixunluotime;

    /// <summary>
    /// Appearance wait flag. While it is set and timechuchang is below chuchangtimesuiji, Update
    /// plays jian_daiji and returns. It clears itself once the delay has passed.
    /// </summary>
    public bool chuchang; //出场动画
    /// <summary>
    /// Seconds spent in the appearance wait. It counts only while chuchang is set, and it also
    /// gates the one-time spawn of chuchangxl.
    /// </summary>
    private float timechuchang;
    /// <summary>
    /// Transform this unit chases and reacts to. Everything after the network gate needs it
    /// non-null. Its name is compared with "xiaohuaiqing_ai" and "fj" to decide which of the
    /// target's components are read.
    /// </summary>
    public Transform target; //追踪的目的地  
    public bool julijin;
    /// <summary>
    /// Appearance prefab. When it is assigned, Start arms the appearance wait and Update spawns the
    /// prefab once at this unit's pose. When it is null, Start skips the sequence and shows the
    /// body at once.
    /// </summary>
    public GameObject chuchangxl;
    /// <summary>
    /// Marks the appearance prefab as spawned, so the spawn in Update happens once. Start sets it
    /// true when there is no prefab, so no spawn is attempted.
    /// </summary>
    public bool chuchangpd;
    /// <summary>
    /// Random appearance delay from Random.Range(0, 15) * 0.1, so one of 0.0, 0.1 and so on up to
    /// 1.4 seconds.
    /// </summary>
    float chuchangtimesuiji;
    /// <summary>
    /// Scratch array filled by GetComponentsInChildren in Start. It includes this object's own
    /// Transform, so the name checks also see the root.
    /// </summary>
    Transform[] trancc;

    public bool kaichang_paqiang = true;

    /// <summary>
    /// Stagger meter behind the weapon switch. It grows while in hit (twice as fast under 1500
    /// life) and drains at a quarter rate while attacking. Above 5 it triggers a switch, and the
    /// switch resets it to 0.
    /// </summary>
    float hittime;
    /// <summary>
    /// Child weapon mesh found by its exact name in Start and hidden there.
    /// </summary>
    public GameObject chuchangwuqi;
    /// <summary>
    /// Main camera GameObject cached in Start. The wander code compares this unit's forward with
    /// the camera's forward to pick movement states.
    /// </summary>
    GameObject xj;
    /// <summary>
    /// Child transform named "Bip01 Spine1", found in Start. It stays at its inspector value if no
    /// child has that name.
    /// </summary>
    public Transform Bip01_Spine1;
    /// <summary>
    /// Wander pose value from Random.Range(16, 30) * 0.1, so 1.6 to 2.9 in steps of 0.1. Its band
    /// against 1.9, 2.3, 2.6 and 3.1 picks the movement state. A value exactly on a boundary falls
    /// in the higher band. It starts at 0, which sits in the first band until the first reroll.
    /// </summary>
    float paihuaizitai;

    /// <summary>
    /// Offset on the attack threshold, which is 2.015 + cc, so a larger cc slows attacks. Renji
    /// units have it overwritten every frame to 0.318, 0.118 or -0.1 for hard 1, 4 and 6, which
    /// gives thresholds of 2.333, 2.133 and 1.915. Start lowers it by 0.1 at hard 6.
    /// </summary>
    public float cc;
    /// <summary>
    /// Attack pacing timer. Each table raises it at its own rate, floors it to 2 when the target is
    /// near or attacking, and starts a move once it passes 2.015 + cc. Moves write 0, 1, 2 or 3 to
    /// set the next wait. Counters and dodges write 2 or 3, so the follow-up comes sooner.
    /// </summary>
    public float attack1time;
    /// <summary>
    /// Opening freeze timer. For the first 0.3 seconds after a target exists, Update forces idle
    /// and jian_daiji and returns.
    /// </summary>
    float kaishibudongpd;
    public bool nan;
    /// <summary>
    /// Object enabled by the chuchang_new sequence after 0.4 seconds. While it is assigned, the
    /// sequence keeps cross-fading to jian_daiji and returning. Once it is null, the sequence ends.
    /// </summary>
    public GameObject chuchangxj;
    /// <summary>
    /// Second appearance mode, timed by chuchang_newtime instead of chuchangtimesuiji.
    /// </summary>
    public bool chuchang_new;
    /// <summary>
    /// Shared by two holds. It counts toward 0.4 in the chuchang_new sequence. When kaichangdh is
    /// set, it holds an idle unit only while the value is below zero, so the default of 0 causes no
    /// hold.
    /// </summary>
    private float chuchang_newtime;

    /// <summary>
    /// When set, Start leaves the body and child props untouched, and Update skips both appearance
    /// sequences and uses the chuchang_newtime idle hold instead.
    /// </summary>
    public bool kaichangdh; //是否开场动画
    public bool kaichang_tiaoyue;
    public bool kaichangover;
    /// <summary>
    /// Random value from 0.00 to 0.99, written in Start from Random.Range(0, 100) * 0.01.
    /// </summary>
    private float tiaoyuetimesuiji;

    private float timesuiji;
    /// <summary>
    /// Step index of the current combo table. It advances when a step fires and wraps at the
    /// table's length: 5 for zhonglei 0, 1 and 2, 4 for zhonglei 3 and 30, and 3 for zhonglei 5. A
    /// step whose distance test fails and has no fallback does not advance, so the unit waits on
    /// that step.
    /// </summary>
    public int pugong1num = 0; //普攻行为
    /// <summary>
    /// Alternates the reactive dodge direction. Values 0 and 1 pick the two missfx strings, and it
    /// wraps at 2. The baohuopd zhonglei 30 dodge instead cycles through three values.
    /// </summary>
    public int pugong2num;
    /// <summary>
    /// Guard meter. It rises while guarding or in light hit states, faster when the target uses
    /// heavy moves, and drains quickly otherwise. Passing the zhendong threshold fires a counter
    /// attack and resets it to 0.
    /// </summary>
    public float fytime;
    /// <summary>
    /// Count of counter attacks fired while life is under 888.
    /// </summary>
    private int jisuzhengtuonum;
    /// <summary>
    /// Cleared in the zhonglei 2 and 3 tables while attack1time is below 2.
    /// </summary>
    private bool qiankongfanpd;
    /// <summary>
    /// Distance to the target, refreshed per frame unless zhuangtai.QTEpd is set, in which case the
    /// last value is kept.
    /// </summary>
    public float dis;
    /// <summary>
    /// Dodge cooldown, starting at 5 so the first reactive dodge comes early. Dodges need it above
    /// 6, or above 12 for zhonglei 30, and reset it to 0.
    /// </summary>
    private float duoshantimejg = 5;
    /// <summary>
    /// Set to 1 by the projectile dodges of zhonglei 0 and 3.
    /// </summary>
    public int duoshancishu;
    /// <summary>
    /// Latch so the life-band trigger of the weapon switch fires once.
    /// </summary>
    private bool huanwuqiyici;
    public float look_yadianna_time;
    /// <summary>
    /// Grows at 0.8 per second in every state. The renji hejiu move needs it above 15, 35, 25 or 20
    /// for zhonglei 0, 1, 3 and 5. Example: a threshold of 25 takes 31.25 seconds to reach after a
    /// reset.
    /// </summary>
    private float hejiutime;
    /// <summary>
    /// Runs once before the first Update. It sets up or skips the appearance sequence, adjusts cc
    /// at hard 6, caches the spine bone and attaches the map marker. Body parts hidden here are
    /// later handed to the appearance prefab through TongYong_Appear.Origcc when it spawns.
    /// </summary>
    void Start()
    {
        // Needs a camera tagged MainCamera at this point. Camera.main is null otherwise, and this
        // line throws.
        xj = Camera.main.gameObject;

        // With kaichangdh set, the body and child props keep whatever state the prefab gave them.
        if (!kaichangdh)
        {
            //看看是初始出场动画，如果是则初始属性关掉
            if (zhuangtai.mod_fj_pifu == null)
            {
                // With no skin override (zhuangtai.mod_fj_pifu null), every body part starts
                // hidden. The branches below show them again when no appearance spawn will follow.
                for (int i = 0; i < GetComponent<FjAnimation>().body.Length; i++)
                {
                    GetComponent<FjAnimation>().body[i].SetActive(false);
                }
            }
            // An appearance prefab means the unit waits and then spawns it. Without one, the else
            // branch shows the body immediately.
            if (chuchangxl != null)
            {
                // Not yet spawned, so the wait is armed and Update plays jian_daiji until
                // chuchangtimesuiji passes.
                if (!chuchangpd)
                {
                    chuchang = true;
                }
                // Already marked as spawned and not waiting. Update will not spawn the prefab, so
                // the hidden body is shown here instead.
                if (chuchangpd && !chuchang)
                {
                    if (zhuangtai.mod_fj_pifu == null)
                    {
                        for (int i = 0; i < GetComponent<FjAnimation>().body.Length; i++)
                        {
                            GetComponent<FjAnimation>().body[i].SetActive(true);
                        }
                    }
                }

                // Child scan. Objects named guaichu and guaichu_new are destroyed, and the named
                // weapon mesh is stored in chuchangwuqi and hidden. Destroy is deferred to the end
                // of the frame, so these calls do not alter the array being iterated.
                trancc = GetComponentsInChildren<Transform>();
                foreach (var tr in trancc)
                {
                    if (tr.gameObject.name == "guaichu")
                    {
                        Destroy(tr.gameObject);
                    }
                    if (tr.gameObject.name == "guaichu_new")
                    {
                        Destroy(tr.gameObject);
                    }
                    if (tr.gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface225")
                    {
                        chuchangwuqi = tr.gameObject;
                        chuchangwuqi.SetActive(false);
                    }
                }
                // Drawn only when a prefab exists. Without one the delay stays 0.
                chuchangtimesuiji = Random.Range(0, 15) * 0.1f;
            }
            else
            {
                // No prefab: the wait is turned off and the spawn is marked done, so Update does
                // not try to spawn.
                chuchang = false;
                chuchangpd = true;
                if (zhuangtai.mod_fj_pifu == null)
                {
                    for (int i = 0; i < GetComponent<FjAnimation>().body.Length; i++)
                    {
                        GetComponent<FjAnimation>().body[i].SetActive(true);
                    }
                }
            }
        }

        // At hard 6 every unit starts with cc lowered by 0.1, which drops its attack threshold by
        // 0.1. Renji units have cc overwritten in Update anyway.
        if (zhuangtai.hard == 6)
        {
            cc = cc - 0.1f;
        }
        // Stored here and not read by the code shown in this class.
        tiaoyuetimesuiji = Random.Range(0, 100) * 0.01f;

        // Second scan for the spine bone. If several children share the name, the last one visited
        // wins.
        trancc = GetComponentsInChildren<Transform>();
        foreach (var tr in trancc)
        {
            if (tr.gameObject.name == "Bip01 Spine1")
            {
                Bip01_Spine1 = tr;
            }
        }

        // Loads the map marker prefab from Resources, parents it under this unit so it follows,
        // and points its gensui_new.ren back at this GameObject.
        GameObject aa = Instantiate(Resources.Load("ditunew/ditu_boss")) as GameObject;
        aa.transform.parent = gameObject.transform;
        aa.GetComponent<gensui_new>().ren = gameObject;
    }
    /// <summary>
    /// Order matters. Per-frame visuals and timers come first. Then gates return early: network
    /// client, appearance waits, no target, opening freeze, death. Next come the weapon switch and
    /// guard meter, then the attack-state block. When the unit is neither attacking nor hit, the
    /// free branch runs holds, navigation and the zhonglei table. A table step sets the state to
    /// attack, so the next step is considered only once the state is neither attack nor hit again.
    /// </summary>
    void Update()
    {
        // Renji units get cc pinned per hard level on every frame. Hard values other than 1, 4 and
        // 6 leave cc as it was.
        if (renjipd)
        {
            if (zhuangtai.hard == 1)
            {
                cc = 0.318f;
            }
            else if (zhuangtai.hard == 4)
            {
                cc = 0.118f;
            }
            else if (zhuangtai.hard == 6)
            {
                cc = -0.1f;
            }
        }
        // Feeds the hejiu cooldown. It keeps growing regardless of state, distance or target.
        hejiutime += Time.deltaTime * 0.8f;
        // For zhonglei 30 the shown weapon set is reapplied every frame from baohuopd, so flipping
        // baohuopd swaps in the _huo objects and the baohuo array on the next frame.
        if (zhonglei == 30)
        {
            if (baohuopd)
            {
                gameObject.GetComponent<FjAttack>().fuzi_huo.SetActive(true);
                gameObject.GetComponent<FjAttack>().fuzi_huohb.SetActive(true);
                gameObject.GetComponent<FjAttack>().maomao_huo.SetActive(true);
                gameObject.GetComponent<FjAttack>().fuzi.SetActive(false);
                gameObject.GetComponent<FjAttack>().fuzihb.SetActive(false);
                gameObject.GetComponent<FjAttack>().maomao.SetActive(false);
                for (int i = 0; i < gameObject.GetComponent<FjAttack>().baohuo.Length; i++)
                {
                    gameObject.GetComponent<FjAttack>().baohuo[i].SetActive(true);
                }
            }
            else
            {
                gameObject.GetComponent<FjAttack>().fuzi_huo.SetActive(false);
                gameObject.GetComponent<FjAttack>().fuzi_huohb.SetActive(false);
                gameObject.GetComponent<FjAttack>().maomao_huo.SetActive(false);
                gameObject.GetComponent<FjAttack>().fuzi.SetActive(true);
                gameObject.GetComponent<FjAttack>().fuzihb.SetActive(true);
                gameObject.GetComponent<FjAttack>().maomao.SetActive(true);
                for (int i = 0; i < gameObject.GetComponent<FjAttack>().baohuo.Length; i++)
                {
                    gameObject.GetComponent<FjAttack>().baohuo[i].SetActive(false);
                }
            }
        }
        // Network role. Single player and the host keep the full logic. A client sets lianwang and
        // stops after the kongshouzou check further down.
        if (!ralretix.NetMgr.isNetGame)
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

        // Dodge cooldown growth per second by hard level: 0.2 at 1 and 2, 1.18 at 3 and 4, 1.77 at
        // 5 and 6. Hard values outside 1 to 6 add nothing. Example: at hard 3 with full life,
        // refilling from 0 past 6 takes about 5.1 seconds.
        if (zhonglei != 30)
        {
            if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
            {
                duoshantimejg += Time.deltaTime * (0.8f * 0.25f);
            }
            else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                duoshantimejg += Time.deltaTime * 1.18f;
            }
            else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
            {
                duoshantimejg += Time.deltaTime * (1.18f * 1.5f);
            }
            // The low-life bonus of 0.59 per second stacks on the hard-level rate. At hard 3 under
            // 800 life the rate is 1.77, so a refill takes about 3.4 seconds.
            if (gameObject.GetComponent<FjHit>().life < 800)
            {
                duoshantimejg += Time.deltaTime * (1.18f * 0.5f);
            }
        }
        else
        {
            // zhonglei 30 uses its own rates and has no low-life bonus. With baohuopd the rates
            // are about 0.44, 0.89 and 1.02 per second; without it they are 0.59, 1.18 and 1.36.
            // Its dodge needs more than 12, so at hard 3 a refill takes about 10.2 seconds without
            // baohuopd and 13.6 with it.
            if (baohuopd)
            {
                if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                {
                    duoshantimejg += Time.deltaTime * (1.18f * 0.5f * 0.75f);
                }
                else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                {
                    duoshantimejg += Time.deltaTime * (1.18f * 0.75f);
                }
                else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
                {
                    duoshantimejg += Time.deltaTime * (1.18f * 1.15f * 0.75f);
                }
            }
            else
            {
                if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                {
                    duoshantimejg += Time.deltaTime * (1.18f * 0.5f);
                }
                else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                {
                    duoshantimejg += Time.deltaTime * 1.18f;
                }
                else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
                {
                    duoshantimejg += Time.deltaTime * (1.18f * 1.15f);
                }
            }

        }

        // The P key forces the zhouyin_yunshi attack with its clip jumped to 0.58 seconds. This
        // runs only in the editor and development builds, whatever the current state.
        if (Debug.isDebugBuild && Input.GetKey(KeyCode.P))
        {
            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
            GetComponent<FjAttack>().state = FjAttack.Hero_Attack.zhouyin_yunshi;
            GetComponent<Animation>()["zhouyin_baozou"].time = 0.58f;
        }

        // Only units that carry a HeadLookController go through this block.
        if (gameObject.GetComponent<HeadLookController>())
        {
            // The head look effect is set to 0 during hit, attack, xuruo and pomu, and to 1 in
            // other states.
            if (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit || GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack || GetComponent<FjAnimation>().state == FjAnimation.Hero_State.xuruo || GetComponent<FjAnimation>().state == FjAnimation.Hero_State.pomu)
            {
                gameObject.GetComponent<HeadLookController>().effect = 0;
                gameObject.GetComponent<HeadLookController>().enabled = false;
            }
            else
            {
                gameObject.GetComponent<HeadLookController>().effect = 1;
                gameObject.GetComponent<HeadLookController>().enabled = true;
            }
            gameObject.GetComponent<HeadLookController>().enabled = false;
        }

        // Both appearance sequences apply only without kaichangdh. The else branch handles the
        // kaichangdh idle hold.
        if (!kaichangdh)
        {
            //出场动画
            if (!chuchangpd && timechuchang > chuchangtimesuiji)
            {
                // Spawns the appearance prefab once, after the random delay, at this unit's
                // position and rotation. Without a skin override it receives the body array that
                // Start hid.
                chuchangpd = true;
                GameObject aa = UnityEngine.Object.Instantiate(chuchangxl, this.gameObject.transform.position, gameObject.transform.rotation);
                if (zhuangtai.mod_fj_pifu == null)
                {
                    aa.GetComponent<TongYong_Appear>().Origcc = GetComponent<FjAnimation>().body;
                }
            }
            // Appearance wait. While the elapsed time is under the delay, the unit plays
            // jian_daiji and the frame ends. Example: with a 0.7 second delay, the frame on which
            // timechuchang passes 0.7 clears chuchang. The spawn check above ran earlier that
            // frame on the old value, so the prefab appears one frame later.
            if (chuchang)
            {
                timechuchang += Time.deltaTime;
                if (timechuchang < chuchangtimesuiji)
                {
                    GetComponent<Animation>().Play("jian_daiji");
                    return;
                }
                else
                {
                    chuchang = false;
                }
            }
            // chuchang_new sequence. Before 0.4 seconds it does not hold the unit. After 0.4
            // seconds it enables chuchangxj and holds the unit on jian_daiji by returning, frame
            // after frame, for as long as chuchangxj is assigned. Once that reference is null the
            // flag clears and normal logic resumes.
            if (chuchang_new)
            {
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime > 0.4f)
                {
                    if (chuchangxj)
                    {
                        chuchangxj.SetActive(true);
                        gameObject.GetComponent<Animation>().CrossFade("jian_daiji", 0.2f);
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
            // With kaichangdh set, an idle unit is held while chuchang_newtime is negative. The
            // value counts up by frame time, so a starting value of -2 gives a two-second hold,
            // and other states are not held at all.
            if (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.idle)
            {
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime < 0)
                {
                    return;
                }
            }
        }
        // Networked client: no decisions are made here. With xunlu set and the state die, it keeps
        // kongshouzou looping at 1.1 times zhuangtai.shijianzanting, wrapping its time back to 0
        // when it passes the clip length.
        if (lianwang)
        {
            if (xunlu)
            {
                if (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.die)
                {
                    GetComponent<Animation>().CrossFade("kongshouzou", 0.2f);
                    GetComponent<Animation>()["kongshouzou"].speed = 1.1f * zhuangtai.shijianzanting;
                    if (GetComponent<Animation>()["kongshouzou"].time > GetComponent<Animation>()["kongshouzou"].length)
                    {
                        GetComponent<Animation>()["kongshouzou"].time = 0;
                    }
                }
            }
            return;
        }
        // Renji units keep the NavMeshAgent off unless in die. Die is the state the renji wander
        // code sets alongside Fj_renji.xunlu_target().
        if (renjipd)
        {
            if (GetComponent<FjAnimation>().state != FjAnimation.Hero_State.die)
            {
                GetComponent<NavMeshAgent>().enabled = false;
            }
        }
        // Without a target nothing below runs, including the opening freeze timer.
        if (target == null)
            return;
        // An inactive target is replaced for non-renji units by the target of the guai on
        // FjHit.wupin, both in FjAnimation and here. Renji units keep the inactive one.
        if (!target.gameObject.activeSelf)
        {
            if (!renjipd)
            {
                GetComponent<FjAnimation>().target = gameObject.GetComponent<FjHit>().wupin.GetComponent<guai>().target;
                target = gameObject.GetComponent<FjHit>().wupin.GetComponent<guai>().target;
            }
        }

        // During a QTE dis keeps its last value, so the distance checks below use the position
        // from before the QTE.
        if (!zhuangtai.QTEpd)
        {
            dis = Vector3.Distance(target.position, transform.position); //目标距离	
        }

        // In idle, runhou, attack and hit, a non-renji unit's NavMeshAgent is switched off. The
        // GetComponent test lets units without an agent pass through.
        if (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.idle || GetComponent<FjAnimation>().state == FjAnimation.Hero_State.runhou || GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack || GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit)
        {
            if (GetComponent<NavMeshAgent>() && !renjipd)
            {
                GetComponent<NavMeshAgent>().enabled = false; //设置导航关闭
            }
        }

        // Opening freeze. The first 0.3 seconds with a target force idle and jian_daiji. Because
        // it sits after the target and network gates, the clock starts only once a target is
        // present on a non-client.
        if (kaishibudongpd < 0.3f)
        {
            kaishibudongpd += Time.deltaTime;
            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
            GetComponent<Animation>().CrossFade("jian_daiji", 0.2f);
            return;
        }
        // A unit with life at or below 0 stops here, before the weapon switch, the guard meter or
        // any decision.
        if (gameObject.GetComponent<FjHit>().life <= 0)
        {
            return;
        }
        // While in hit, hittime rises by 2 per second below 1500 life and by 1 per second
        // otherwise. Example: at 1200 life, 2.5 seconds of being hit pass the switch limit of 5;
        // at full life it takes 5 seconds.
        if ((GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state != FjHit.Hero_Hit.fangyushouji) || (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state != FjHit.Hero_Hit.fangyuzhongshouji))
        {
            if (gameObject.GetComponent<FjHit>().life < 1500)
            {
                hittime += Time.deltaTime * 2;
            }
            else
            {
                hittime += Time.deltaTime;
            }
        }
        else if (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack && hittime > 0)
        {
            // While attacking, stagger drains at 0.25 per second. It is not lowered below the
            // first frame that crosses 0, so it may end slightly negative.
            hittime -= Time.deltaTime * 0.25f;
        }

        // Weapon switch triggers: the stagger limit, or life within the 1300 to 1500 band before
        // the latch is set. The switch needs huanwuqi and waits until the unit is out of hit. A
        // band entry seen while in hit is retried on later frames.
        if (hittime > 5 || (gameObject.GetComponent<FjHit>().life < 1500 && gameObject.GetComponent<FjHit>().life > 1300 && !huanwuqiyici))
        {
            if (huanwuqi)
            {
                // Entering through the band sets huanwuqiyici, so the band cannot trigger again.
                // Stagger switches stay possible.
                if (GetComponent<FjAnimation>().state != FjAnimation.Hero_State.hit)
                {
                    if (gameObject.GetComponent<FjHit>().life < 1500 && gameObject.GetComponent<FjHit>().life > 1300)
                    {
                        huanwuqiyici = true;
                    }
                    // Picks a new weapon from 0 to 3, rerolling up to three times if it equals the
                    // current zhonglei (read through GetComponent<FjCaozuo>()). Keeping the same
                    // weapon has odds of 1 in 256. For zhonglei 5 or 30 no roll can match, so the
                    // first roll stands.
                    int gg = 0;
                    gg = Random.Range(0, 4);
                    if (gg == gameObject.GetComponent<FjCaozuo>().zhonglei)
                    {
                        gg = Random.Range(0, 4);
                    }
                    if (gg == gameObject.GetComponent<FjCaozuo>().zhonglei)
                    {
                        gg = Random.Range(0, 4);
                    }
                    if (gg == gameObject.GetComponent<FjCaozuo>().zhonglei)
                    {
                        gg = Random.Range(0, 4);
                    }
                    // The switch clears stagger, writes the new zhonglei and FjAttack.wuqinum,
                    // opens with a heavy move of the new weapon, and ends the frame through the
                    // return below.
                    hittime = 0;
                    gameObject.GetComponent<FjCaozuo>().zhonglei = gg;
                    gameObject.GetComponent<FjAttack>().wuqinum = gg;
                    if (gg == 0)
                    {
                        gameObject.GetComponent<FjAttack>().state = FjAttack.Hero_Attack.quan_zhua;
                    }
                    else if (gg == 1)
                    {
                        gameObject.GetComponent<FjAttack>().state = FjAttack.Hero_Attack.attackzhong3;
                        // Starts zhonggongji_4 at least 0.15 seconds in. A clip that is already
                        // further along is left where it is.
                        if (gameObject.GetComponent<Animation>()["zhonggongji_4"].time < 0.15f)
                        {
                            gameObject.GetComponent<Animation>()["zhonggongji_4"].time = 0.15f;
                        }
                    }
                    else if (gg == 2)
                    {
                        gameObject.GetComponent<FjAttack>().state = FjAttack.Hero_Attack.qiang_attackzhong1;
                        // The same minimum start of 0.15 seconds for qiang_zhonggongji.
                        if (gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time < 0.15f)
                        {
                            gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time = 0.15f;
                        }
                    }
                    else if (gg == 3)
                    {
                        gameObject.GetComponent<FjAttack>().state = FjAttack.Hero_Attack.dajian_attackzhong1;
                    }
                    return;
                }
            }
        }
        // Guard meter. It fills while guarding (fangyushouji, fangyuzhongshouji, fangyu1, fangyu2)
        // or in light hits (hit1, hit2, hit3, hit10). It drains in every other state through the
        // final else.
        if ((GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.fangyushouji) ||
            (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.fangyuzhongshouji) ||
            (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack && GetComponent<FjAttack>().state == FjAttack.Hero_Attack.fangyu1) ||
            (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack && GetComponent<FjAttack>().state == FjAttack.Hero_Attack.fangyu2) ||
            (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.hit1) ||
            (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.hit2) ||
            (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.hit3) ||
            (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.hit10)
            )
        {
            // Heavy or charged target moves, or a target alt_antime above 3.5, fill the meter at
            // 3.7 per second in place of the normal rates. At that rate it reaches 3.88 in about
            // 1.05 seconds. Targets named xiaohuaiqing_ai or without PersonAttack_nan1 fall
            // through to the normal rates.
            if ((target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji2) ||
               (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwuxuli) ||
               (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_xuli) ||
               (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong1) ||
               (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong3) ||
               (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1) ||
               (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAttack_nan1>().alt_antime > 3.5f) ||
               (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xuli_fangli)
               )
            {
                fytime += Time.deltaTime * 3.7f;
            }
            else if ((GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.fangyushouji) ||
                (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.fangyuzhongshouji) ||
                (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack && GetComponent<FjAttack>().state == FjAttack.Hero_Attack.fangyu1) ||
                (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack && GetComponent<FjAttack>().state == FjAttack.Hero_Attack.fangyu2)
               )
            {
                // Guard fill per second: 0.672 at hard 1 and 2, 0.768 at 3 and 4, 0.816 at 5,
                // 0.864 at 6. Example: at hard 4 reaching 3.88 takes about 5.05 seconds of
                // guarding.
                if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                {
                    fytime += Time.deltaTime * 0.7f * 0.96f;
                }
                else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                {
                    fytime += Time.deltaTime * 0.8f * 0.96f;
                }
                else if (zhuangtai.hard == 5)
                {
                    fytime += Time.deltaTime * 0.85f * 0.96f;
                }
                else if (zhuangtai.hard == 6)
                {
                    fytime += Time.deltaTime * 0.9f * 0.96f;
                }
            }
            else if ((GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.hit1) ||
                (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.hit2) ||
                (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.hit3) ||
                (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.hit10)
                )
            {
                // Light-hit fill per second: about 1.00 at hard 1 and 2, 1.29 at 3 and 4, and 1.49
                // at 5 and 6. Reaching 3.88 takes roughly 3.9, 3.0 and 2.6 seconds respectively.
                if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                {
                    fytime += Time.deltaTime * 0.66f * 2 * 0.76f;
                }
                else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                {
                    fytime += Time.deltaTime * 0.85f * 2 * 0.76f;
                }
                else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
                {
                    fytime += Time.deltaTime * 0.98f * 2 * 0.76f;
                }
            }
            // Counter threshold. It is 3.88, or 2.58 below 588 life so a weakened unit counters
            // sooner. zhonglei 30 replaces it with 3.88 under baohuopd and 2.58 otherwise,
            // whatever its life.
            float zhendong = 3.88f;
            if (gameObject.GetComponent<FjHit>().life < 588)
            {

                zhendong = 2.58f;
            }
            if (zhonglei == 30)
            {
                if (baohuopd)
                {
                    zhendong = 3.88f;
                }
                else
                {
                    zhendong = 2.58f;
                }
                // No counter fires from hit10. The meter still fills there and keeps its value for
                // a later state.
                if ((GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.hit10))
                {

                }
                else
                {
                    // Crossing the threshold fires the counter and, in every case, resets the
                    // meter below.
                    if (fytime > zhendong)
                    {

                        // The counter is withheld while the target throws dmyuancheng_feibiao,
                        // feibiao1 or feibiao2, but the meter still resets. A target named
                        // xiaohuaiqing_ai is countered whatever its state.
                        if (target.name != "xiaohuaiqing_ai" && (target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao && target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 && target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2) || target.name == "xiaohuaiqing_ai")
                        {
                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                            // Without baohuopd the counter cycles through pugong1num: 0
                            // fuzi_zhongattack, 1 fuzi_xulihengkan, 2 fuzi_zhongattack, 3
                            // fuzi_attack1, then back to 0. It shares pugong1num with the zhonglei
                            // 30 combo table, so counters shift where the combo resumes. With
                            // baohuopd the counter is fuzi_fangfan.
                            if (!baohuopd)
                            {
                                if (pugong1num == 0)
                                {
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fuzi_zhongattack;
                                }
                                else if (pugong1num == 1)
                                {
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fuzi_xulihengkan;
                                }
                                else if (pugong1num == 2)
                                {
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fuzi_zhongattack;
                                }
                                else if (pugong1num == 3)
                                {
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fuzi_attack1;
                                }

                                pugong1num++;
                                if (pugong1num == 4)
                                {
                                    pugong1num = 0;
                                }
                            }
                            else
                            {
                                GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fuzi_fangfan;
                            }
                        }
                        // Reset whether or not the counter was allowed, so a withheld counter
                        // costs the whole buildup.
                        fytime = 0;

                    }
                }
            }
            else
            {
                if ((GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit && gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.hit10))
                {

                }
                else
                {
                    // Renji units with ainum 2 or 3, facing a target whose PersonAnimation_nan1 is
                    // enabled, get a minimum fytime per hard level, so less guarding is needed.
                    // Example: ainum 2 at hard 6 is lifted to 2.38, leaving 1.5 to the 3.88
                    // threshold.
                    if (renjipd)
                    {
                        // Floors for ainum 2 are 1.18, 2.08 and 2.38 at hard 1, 4 and 6. Other
                        // hard levels get no floor.
                        if (gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 2 && target.GetComponent<PersonAnimation_nan1>() && target.GetComponent<PersonAnimation_nan1>().enabled)
                        {
                            if (zhuangtai.hard == 1)
                            {
                                if (fytime < 1.18f)
                                {
                                    fytime = 1.18f;
                                }
                            }
                            else if (zhuangtai.hard == 4)
                            {
                                if (fytime < 2.08f)
                                {
                                    fytime = 2.08f;
                                }
                            }
                            else if (zhuangtai.hard == 6)
                            {
                                if (fytime < 2.38f)
                                {
                                    fytime = 2.38f;
                                }
                            }
                        }
                        else if (gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && target.GetComponent<PersonAnimation_nan1>() && target.GetComponent<PersonAnimation_nan1>().enabled)
                        {
                            // Floors for ainum 3 are lower: 0.18, 0.38 and 0.58 at hard 1, 4 and
                            // 6.
                            if (zhuangtai.hard == 1)
                            {
                                if (fytime < 0.18f)
                                {
                                    fytime = 0.18f;
                                }
                            }
                            else if (zhuangtai.hard == 4)
                            {
                                if (fytime < 0.38f)
                                {
                                    fytime = 0.38f;
                                }
                            }
                            else if (zhuangtai.hard == 6)
                            {
                                if (fytime < 0.58f)
                                {
                                    fytime = 0.58f;
                                }
                            }
                        }
                    }
                    // The threshold test for every weapon other than zhonglei 30.
                    if (fytime > zhendong)
                    {
                        // As with zhonglei 30, the feibiao target moves withhold the counter. Here
                        // a target not named xiaohuaiqing_ai and lacking PersonAttack_nan1 also
                        // withholds it.
                        if (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && (target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao && target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 && target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2) || (target.name == "xiaohuaiqing_ai"))
                        {
                            // Non-renji units counter with zhengtuo at no cost. Renji units pay 15
                            // nuqi. They qualify when ainum 1 has more than 15 at a hard level
                            // other than 1 or 4, or when ainum 2 or 3 has more than 30 at a hard
                            // level other than 1. Example: ainum 2 with 40 nuqi at hard 4 counters
                            // and is left with 25, so the next counter needs more than 30 again.
                            if (zhonglei != 5)
                            {
                                if (!renjipd)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.zhengtuo;
                                }
                                else
                                {
                                    if (gameObject.GetComponent<FjHit>().nuqi > 15 && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 1 && zhuangtai.hard != 1 && zhuangtai.hard != 4 || (gameObject.GetComponent<FjHit>().nuqi > 30 && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 2 && zhuangtai.hard != 1) || (gameObject.GetComponent<FjHit>().nuqi > 30 && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && zhuangtai.hard != 1))
                                    {
                                        gameObject.GetComponent<FjHit>().nuqi -= 15;
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                        GetComponent<FjAttack>().state = FjAttack.Hero_Attack.zhengtuo;
                                    }
                                }
                            }
                            else
                            {
                                // Non-renji zhonglei 5 units counter with shuangchi_attackzhong1,
                                // started 0.15 seconds in, and set FjAttack.shuangchi_fangfanpd.
                                if (!renjipd)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.shuangchi_attackzhong1;
                                    GetComponent<Animation>()["shuangchi_zhonggongji1"].time = 0.15f;
                                    GetComponent<FjAttack>().shuangchi_fangfanpd = true;
                                }
                                else
                                {
                                    if (!renjipd)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                        GetComponent<FjAttack>().state = FjAttack.Hero_Attack.zhengtuo;
                                    }
                                    else
                                    {
                                        if (gameObject.GetComponent<FjHit>().nuqi > 15 && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 1 && zhuangtai.hard != 1 && zhuangtai.hard != 4 || (gameObject.GetComponent<FjHit>().nuqi > 30 && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 2 && zhuangtai.hard != 1) || (gameObject.GetComponent<FjHit>().nuqi > 30 && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && zhuangtai.hard != 1))
                                        {
                                            gameObject.GetComponent<FjHit>().nuqi -= 15;
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                            GetComponent<FjAttack>().state = FjAttack.Hero_Attack.zhengtuo;
                                        }
                                    }
                                }
                            }
                            // These lines run whenever the target check passed, even if a renji
                            // unit lacked the nuqi and no counter started. attack1time 3 sits
                            // above the attack threshold unless cc is above 0.985, so the next
                            // table attack can start without waiting.
                            if (gameObject.GetComponent<FjHit>().life < 888)
                            {
                                jisuzhengtuonum++;
                            }
                            attack1time = 3;
                        }
                        // The meter resets once it crosses the threshold, whether or not a counter
                        // started.
                        fytime = 0;
                    }
                }
            }

        }
        else
        {
            // Outside guard and light hits the meter drains at 10.85 per second, so a value of 3.0
            // empties in under 0.3 seconds. A small negative overshoot is set to 0 on the next
            // frame.
            if (fytime > 0)
            {
                fytime -= Time.deltaTime * 10.85f;
            }
            else
            {
                fytime = 0;
            }
        }

        // In hit nothing else is decided this frame.
        if (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.hit)
        {
            return;
        }

        // Attack-state block. While a move plays, the unit may draw the target's focus, cancel
        // into a miss at range, or dodge a target attack aimed at it. The combo table is not
        // reached from here.
        if (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack)
        {
            // For a target named fj that has idled more than 2 seconds
            // (caozuo_nan1.target_idletime), its PersonAnimation_nan1.target_guai is pointed at
            // this unit. That focus is what the reactive dodge below checks.
            if (target.name == "fj")
            {
                if (target.GetComponent<caozuo_nan1>().target_idletime > 2)
                {
                    target.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
                }
            }

            // Range cancel applies at hard 5 or above (except zhonglei 30) or to any renji unit,
            // and not during zhengtuo, zhengtuo_fuhuo, hejiu, zhouyin_nuhou, dazhao1_2,
            // zhouyin_zhongji or zhouyin_yunshi. If the target is beyond the weapon's reach, the
            // current move is replaced with a miss.
            if (zhuangtai.hard >= 5 && zhonglei != 30 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.zhengtuo && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.zhengtuo_fuhuo && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.hejiu && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.zhouyin_nuhou && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dazhao1_2 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.zhouyin_zhongji && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.zhouyin_yunshi || (renjipd && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.zhengtuo && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.zhengtuo_fuhuo && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.hejiu && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.zhouyin_nuhou && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dazhao1_2 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.zhouyin_zhongji && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.zhouyin_yunshi))
            {
                // Reach per zhonglei: 7 for 0, 8 for 1, 10 for 2, 11 for 3 and 10 for 5. Each list
                // of excluded states covers misses already playing and that weapon's own
                // long-range moves. The missfx draw is 60 percent zuo and 40 percent you.
                if (dis > 7 && zhonglei == 0 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.miss && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.daodimiss && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dmyuancheng_feibiao)
                {

                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.miss;
                    if (UnityEngine.Random.Range(0, 10) < 6)
                    {
                        GetComponent<FjAttack>().missfx = "zuo";
                    }
                    else
                    {
                        GetComponent<FjAttack>().missfx = "you";
                    }
                }
                else if (dis > 8 && zhonglei == 1 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.miss && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.daodimiss && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dmyuancheng_feibiao && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.zuhe4_2 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.kongzhongji && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dmzhongji2 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dmzhongji3)
                {

                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.miss;
                    if (UnityEngine.Random.Range(0, 10) < 6)
                    {
                        GetComponent<FjAttack>().missfx = "zuo";
                    }
                    else
                    {
                        GetComponent<FjAttack>().missfx = "you";
                    }
                }
                else if (dis > 10 && zhonglei == 2 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.miss && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.daodimiss && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dmyuancheng_feibiao && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.qiang_attack4 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.qiang_attackzhong1 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.qiang_kongzhongji && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.qiang_tingdungongji3_1 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.qiang_tingdungongji2_1 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.qiang_tingdungongji2_2 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.qiang_xuli && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.qiang_xuligongji)
                {

                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.miss;
                    if (UnityEngine.Random.Range(0, 10) < 6)
                    {
                        GetComponent<FjAttack>().missfx = "zuo";
                    }
                    else
                    {
                        GetComponent<FjAttack>().missfx = "you";
                    }
                }
                else if (dis > 11 && zhonglei == 3 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.miss && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.daodimiss && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dmyuancheng_feibiao && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dajian_attackzhong3 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dajian_zhongduangongji2 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dajian_xuligongji1)
                {

                    // zhonglei 3 leaves missfx as it was.
                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.miss;
                }
                else if (dis > 10 && zhonglei == 5 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.miss && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.daodimiss && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dmyuancheng_feibiao && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.shuangchi_attackzhongbianxing && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.shuangchi_kongattackzhong2 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.shuangchi_zuhe1_1 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.shuangchi_zuhe1_2 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.shuangchi_zuhe1_3 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.shuangchi_zuhe2_1 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.shuangchi_zuhe2_2 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.shuangchi_zuhe3 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.shuangchi_zuhe4)
                {

                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.miss;
                    if (UnityEngine.Random.Range(0, 10) < 6)
                    {
                        GetComponent<FjAttack>().missfx = "zuo";
                    }
                    else
                    {
                        GetComponent<FjAttack>().missfx = "you";
                    }
                }
            }
            // Reactive dodge. The target, not named xiaohuaiqing_ai, must be in an attack whose
            // move is not in the listed set. This unit must not already be missing or in one of
            // its own listed moves.
            if (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shiqu && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kaixiangzi && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongmiss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiaohuti && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.daodimiss && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.miss && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.zhengtuo && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.zhengtuo_fuhuo && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.hejiu && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.zhouyin_nuhou && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dazhao1_2 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.zhouyin_zhongji && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.zhouyin_yunshi && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.quan_shanbi && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.zuhe4_2 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.kongzhongji && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dmzhongji2 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dmzhongji3 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.qiang_kongzhongji && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.qiang_tingdungongji3_1 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.qiang_tingdungongji2_1 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.qiang_tingdungongji2_2 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.qiang_xuli && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.qiang_xuligongji && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dajian_attackzhong3 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dajian_zhongduangongji2 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.dajian_xuligongji1 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.shuangchi_attackzhongbianxing && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.shuangchi_kongattackzhong2 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.shuangchi_zuhe3 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.shuangchi_zuhe4 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.fuzi_fangfan)
            {
                if (target.name != "xiaohuaiqing_ai")
                {
                    if (target.GetComponent<PersonAttack_nan1>())
                    {
                        // Only the unit the target has focused through
                        // PersonAnimation_nan1.target_guai dodges. Other units in the fight ignore
                        // the attack.
                        if (target.GetComponent<PersonAnimation_nan1>().target_guai == gameObject.transform)
                        {
                            // Dodge radius by zhuangtai.fjwuqi: 5 for 0, 6.6 for 1 or 5, 8 for 2,
                            // 9 for 3, and 7 for any other value.
                            float faji = 7;
                            if (zhuangtai.fjwuqi == 0)
                            {
                                faji = 5;
                            }
                            else if (zhuangtai.fjwuqi == 1 || zhuangtai.fjwuqi == 5)
                            {
                                faji = 6.6f;
                            }
                            else if (zhuangtai.fjwuqi == 2)
                            {
                                faji = 8;
                            }
                            else if (zhuangtai.fjwuqi == 3)
                            {
                                faji = 9;
                            }

                            // Each weapon needs duoshantimejg above 6 and the target inside the
                            // radius. A dodge resets the cooldown and sets attack1time to 2, so
                            // the next attack follows soon. zhonglei 1 alternates zuo and you
                            // through pugong2num.
                            if (duoshantimejg > 6 && zhonglei == 1 && dis < faji)
                            {
                                duoshantimejg = 0;
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                GetComponent<FjAttack>().state = FjAttack.Hero_Attack.miss;
                                attack1time = 2;
                                if (pugong2num == 0)
                                {
                                    GetComponent<FjAttack>().missfx = "zuo";
                                }
                                else if (pugong2num == 1)
                                {
                                    GetComponent<FjAttack>().missfx = "you";
                                }
                                pugong2num++;
                                if (pugong2num == 2)
                                {
                                    pugong2num = 0;
                                }
                            }
                            else if (duoshantimejg > 6 && zhonglei == 2 && dis < faji)
                            {
                                // zhonglei 2 alternates qian and hou, with hou forced below 800
                                // life. pugong2num still advances in that case, so the alternation
                                // keeps its place.
                                duoshantimejg = 0;
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                GetComponent<FjAttack>().state = FjAttack.Hero_Attack.miss;
                                attack1time = 2;
                                if (pugong2num == 0)
                                {
                                    GetComponent<FjAttack>().missfx = "qian";
                                }
                                else if (pugong2num == 1)
                                {
                                    GetComponent<FjAttack>().missfx = "hou";
                                }
                                if (gameObject.GetComponent<FjHit>().life < 800)
                                {
                                    GetComponent<FjAttack>().missfx = "hou";
                                }
                                pugong2num++;
                                if (pugong2num == 2)
                                {
                                    pugong2num = 0;
                                }
                            }
                            else if (duoshantimejg > 6 && zhonglei == 3 && dis < faji)
                            {
                                // zhonglei 3 uses the same qian and hou alternation with the same
                                // low-life override.
                                duoshantimejg = 0;
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                GetComponent<FjAttack>().state = FjAttack.Hero_Attack.miss;
                                attack1time = 2;
                                if (pugong2num == 0)
                                {
                                    GetComponent<FjAttack>().missfx = "qian";
                                }
                                else if (pugong2num == 1)
                                {
                                    GetComponent<FjAttack>().missfx = "hou";
                                }
                                if (gameObject.GetComponent<FjHit>().life < 800)
                                {
                                    GetComponent<FjAttack>().missfx = "hou";
                                }
                                pugong2num++;
                                if (pugong2num == 2)
                                {
                                    pugong2num = 0;
                                }
                            }
                            else if (duoshantimejg > 6 && zhonglei == 0 && dis < faji)
                            {
                                // zhonglei 0 inside the radius dodges qian or hou like zhonglei 2.
                                duoshantimejg = 0;
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                GetComponent<FjAttack>().state = FjAttack.Hero_Attack.miss;
                                attack1time = 2;
                                if (pugong2num == 0)
                                {
                                    GetComponent<FjAttack>().missfx = "qian";
                                }
                                else if (pugong2num == 1)
                                {
                                    GetComponent<FjAttack>().missfx = "hou";
                                }
                                if (gameObject.GetComponent<FjHit>().life < 800)
                                {
                                    GetComponent<FjAttack>().missfx = "hou";
                                }
                                pugong2num++;
                                if (pugong2num == 2)
                                {
                                    pugong2num = 0;
                                }
                            }
                            else if (duoshantimejg > 6 && zhonglei == 0 && dis < faji + 2)
                            {
                                // Reached only when zhonglei 0 is at or beyond the radius but
                                // within 2 more, because closer cases took the branch above. Here
                                // it sidesteps zuo or you. Example with fjwuqi 0: under 5 it is
                                // qian or hou, and from 5 up to 7 it is zuo or you.
                                duoshantimejg = 0;
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                GetComponent<FjAttack>().state = FjAttack.Hero_Attack.miss;
                                attack1time = 2;
                                if (pugong2num == 0)
                                {
                                    GetComponent<FjAttack>().missfx = "zuo";
                                }
                                else if (pugong2num == 1)
                                {
                                    GetComponent<FjAttack>().missfx = "you";
                                }
                                pugong2num++;
                                if (pugong2num == 2)
                                {
                                    pugong2num = 0;
                                }
                            }
                            else if (duoshantimejg > 6 && zhonglei == 5 && dis < faji && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.shuangchi_attackzhong1 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.fangyu1 && GetComponent<FjAttack>().state != FjAttack.Hero_Attack.fangyu2)
                            {
                                // zhonglei 5 does not dodge out of shuangchi_attackzhong1, fangyu1
                                // or fangyu2.
                                duoshantimejg = 0;
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                GetComponent<FjAttack>().state = FjAttack.Hero_Attack.miss;
                                attack1time = 2;
                                if (pugong2num == 0)
                                {
                                    GetComponent<FjAttack>().missfx = "zuo";
                                }
                                else if (pugong2num == 1)
                                {
                                    GetComponent<FjAttack>().missfx = "you";
                                }
                                pugong2num++;
                                if (pugong2num == 2)
                                {
                                    pugong2num = 0;
                                }
                            }
                            else if (duoshantimejg > 12 && zhonglei == 30 && dis < faji && gameObject.GetComponent<FjEffect>().pofangcaizhi1.GetComponent<Renderer>().material.GetFloat("_Alpha") == 0)
                            {
                                // zhonglei 30 dodges with daodimiss_fuzi only when duoshantimejg
                                // exceeds 12 and the pofangcaizhi1 material's _Alpha is exactly 0.
                                // Without baohuopd it alternates zuo and you, wrapping with >= so
                                // that a 2 left over from the baohuopd cycle still resets to 0.
                                // With baohuopd it cycles zuo, you, hou.
                                duoshantimejg = 0;
                                if (!baohuopd)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.daodimiss_fuzi;
                                    attack1time = 2;
                                    if (pugong2num == 0)
                                    {
                                        GetComponent<FjAttack>().missfx = "zuo";
                                    }
                                    else if (pugong2num == 1)
                                    {
                                        GetComponent<FjAttack>().missfx = "you";
                                    }
                                    pugong2num++;
                                    if (pugong2num >= 2)
                                    {
                                        pugong2num = 0;
                                    }
                                }
                                else
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.daodimiss_fuzi;
                                    attack1time = 2;
                                    if (pugong2num == 0)
                                    {
                                        GetComponent<FjAttack>().missfx = "zuo";
                                    }
                                    else if (pugong2num == 1)
                                    {
                                        GetComponent<FjAttack>().missfx = "you";
                                    }
                                    else if (pugong2num == 2)
                                    {
                                        GetComponent<FjAttack>().missfx = "hou";
                                    }
                                    pugong2num++;
                                    if (pugong2num == 3)
                                    {
                                        pugong2num = 0;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            // Free-branch holds: a QTE; the target in a cikejiaohu, shixuejiaohu, bgoujiaohu or
            // tufujiaohu hit; zhuangtai.life_nan1 at or below 0 in single player outside scene
            // sence_zhulindaroubo; or zhuangtai.Zantingpd or duihuapd. The unit idles, and no
            // timer below advances, including xuruotime and pomutime.
            if (zhuangtai.QTEpd || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu) || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.shixuejiaohu) || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.bgoujiaohu) || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tufujiaohu) || (zhuangtai.life_nan1 <= 0 && !ralretix.NetMgr.isNetGame && zhuangtai.cjname != "sence_zhulindaroubo") || (zhuangtai.Zantingpd || zhuangtai.duihuapd))
            {
                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
                return;
            }
            // The jumpdaiji and jumpluodi states play out without decisions or timer updates.
            if (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.jumpdaiji)
                return;
            if (GetComponent<FjAnimation>().state == FjAnimation.Hero_State.jumpluodi)
                return;
            // While a target named fj performs dazhao1_1, the unit makes no decisions.
            if (target.name == "fj")
            {
                if (target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
                {
                    return;
                }
            }
            // The value is decremented before the test, so a xuruotime of 0.5 holds xuruo for
            // about 0.5 seconds.
            xuruotime -= Time.deltaTime;
            if (xuruotime > 0)
            {
                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.xuruo;
                return;
            }
            // This countdown runs only once xuruo has finished, because the xuruo branch returns
            // first.
            pomutime -= Time.deltaTime;
            if (pomutime > 0)
            {
                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.pomu;
                return;
            }
            // Patrol return applies to units carrying a disabled Fjxunluo. huiguixunluotime fills
            // at 1 per second while dis exceeds 1225 and drains at the same rate otherwise.
            if (gameObject.GetComponent<Fjxunluo>())
            {
                if (!gameObject.GetComponent<Fjxunluo>().enabled)
                {
                    if (dis > 1225)
                    {
                        huiguixunluotime += Time.deltaTime;
                    }
                    else
                    {
                        if (huiguixunluotime > 0)
                        {
                            huiguixunluotime -= Time.deltaTime;
                        }
                    }
                    // Above 5 seconds the unit switches to patrol and clears Fjxunluo's lookpd and
                    // lookren, so patrol starts without a previous look target.
                    if (huiguixunluotime > 5)
                    {
                        xunluo = true;
                        huiguixunluotime = 0;
                        gameObject.GetComponent<Fjxunluo>().lookpd = false;
                        gameObject.GetComponent<Fjxunluo>().lookren = false;
                    }
                }
            }
            // Hand-off to patrol. Disabling this component stops this Update until it is enabled
            // again, FjAnimation is disabled, and Fjxunluo is enabled.
            if (xunluo)
            {
                this.enabled = false;
                gameObject.GetComponent<FjAnimation>().enabled = false;
                gameObject.GetComponent<Fjxunluo>().enabled = true;
                return;
            }
            else
            {
                // Chase by navigation above 11.5. The agent is enabled and aimed at the target's
                // current position each frame, and the walk clip is driven by hand with the state
                // set to die. Speeds are multiplied by zhuangtai.shijianzanting and
                // FjAnimation.jiansu.
                if (xunlu)
                {
                    if (dis > 11.5f)
                    {
                        GetComponent<NavMeshAgent>().enabled = true;                  //开导航
                        GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                        if (zhonglei != 5)
                        {

                            // zhonglei 30 at hard 6 moves at 6.6 with beiwuqipao at 0.8. Other
                            // non-5 weapons move at 1.58 with kongshouzou at 1.1. Each clip is
                            // rewound by hand when its time passes its length, which keeps the
                            // walk looping.
                            if (zhonglei == 30 && zhuangtai.hard == 6)
                            {
                                GetComponent<NavMeshAgent>().speed = 6.6f * zhuangtai.shijianzanting * gameObject.GetComponent<FjAnimation>().jiansu;
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                GetComponent<Animation>().CrossFade("beiwuqipao", 0.2f);
                                GetComponent<Animation>()["beiwuqipao"].speed = 0.8f * zhuangtai.shijianzanting;
                                if (GetComponent<Animation>()["beiwuqipao"].time > GetComponent<Animation>()["beiwuqipao"].length)
                                {
                                    GetComponent<Animation>()["beiwuqipao"].time = 0;
                                }
                            }
                            else
                            {
                                GetComponent<NavMeshAgent>().speed = 1.58f * zhuangtai.shijianzanting * gameObject.GetComponent<FjAnimation>().jiansu;
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                GetComponent<Animation>().CrossFade("kongshouzou", 0.2f);
                                GetComponent<Animation>()["kongshouzou"].speed = 1.1f * zhuangtai.shijianzanting;
                                if (GetComponent<Animation>()["kongshouzou"].time > GetComponent<Animation>()["kongshouzou"].length)
                                {
                                    GetComponent<Animation>()["kongshouzou"].time = 0;
                                }
                            }
                        }
                        else
                        {
                            // zhonglei 5 moves at 6.6 with beiwuqipao at 0.9.
                            GetComponent<NavMeshAgent>().speed = 6.6f * zhuangtai.shijianzanting * gameObject.GetComponent<FjAnimation>().jiansu;
                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                            GetComponent<Animation>().CrossFade("beiwuqipao", 0.2f);
                            GetComponent<Animation>()["beiwuqipao"].speed = 0.9f * zhuangtai.shijianzanting;
                            if (GetComponent<Animation>()["beiwuqipao"].time > GetComponent<Animation>()["beiwuqipao"].length)
                            {
                                GetComponent<Animation>()["beiwuqipao"].time = 0;
                            }
                        }
                        // Navigation frames skip the combat table entirely.
                        return;
                    }
                    else if (dis < 11.5f && dis > 11f)
                    {
                        // Between 11 and 11.5 the agent keeps its current on or off state, so a
                        // unit hovering around 11.5 does not switch it off and on every frame.
                        // Only the beiwuqipao wrap runs here, and the combat table below still
                        // runs.
                        if (GetComponent<Animation>()["beiwuqipao"].time > GetComponent<Animation>()["beiwuqipao"].length)
                        {
                            GetComponent<Animation>()["beiwuqipao"].time = 0;
                        }
                    }
                    else
                    {
                        // At 11 or closer, or at exactly 11.5, navigation stops and the table
                        // below takes over.
                        GetComponent<NavMeshAgent>().enabled = false; //关闭导航
                    }
                }
                else
                {
                    // Without xunlu, non-renji units keep the agent off. Renji units leave it as
                    // it is here.
                    if (!renjipd)
                    {
                        GetComponent<NavMeshAgent>().enabled = false; //关闭导航
                    }
                }
            }
            // zhonglei 0 table.
            if (zhonglei == 0)
            {
                // A target not named xiaohuaiqing_ai that throws any feibiao variant or
                // qishoufeibiao is answered with a miss dodge. attack1time 3 and duoshancishu 1
                // follow.
                if ((target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao) ||
               (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1) ||
               (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2) ||
               (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao) ||
               (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao_fangli) ||
               (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1_fangli) ||
               (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2_fangli) ||
               (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao_fangli) ||
               (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishoufeibiao)
                )
                {
                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.miss;
                    attack1time = 3;
                    duoshancishu = 1;
                }
                else
                {
                    // Beyond 58 the unit runs straight in, unless it is already in runhou, and
                    // paihuaitime is primed so a fresh pose is drawn on arriving within range.
                    if (dis > 58)
                    {
                        paihuaitime = 4;
                        if (GetComponent<FjAnimation>().state != FjAnimation.Hero_State.runhou)
                        {
                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                        }
                    }
                    else
                    {
                        // Between 1.5 and 58 the unit wanders, rerolling its pose every 2.5 to 3.4
                        // seconds.
                        if (dis > 1.5f)
                        {
                            if (!renjipd)
                            {
                                // With its forward within 100 degrees of the camera forward, the
                                // poses are 1.6 to 1.8 runyou, 1.9 to 2.2 runzuo, 2.3 to 2.5
                                // runyou, and 2.6 to 2.9 runqian. That gives runyou for 6 of the
                                // 14 possible draws, runzuo for 4 and runqian for 4.
                                if (Vector3.Angle(transform.forward, xj.transform.forward) < 100)
                                {
                                    paihuaitime += Time.deltaTime;
                                    if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                                    {
                                        paihuaitime = 0;
                                        paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                                    }
                                    if (paihuaizitai < 1.9f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runyou;
                                    }
                                    else if (paihuaizitai < 2.3f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runzuo;
                                    }
                                    else if (paihuaizitai < 2.6f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runyou;
                                    }
                                    else if (paihuaizitai < 3.1f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                    }
                                    else
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runyou;
                                    }
                                }
                                else
                                {
                                    // Facing otherwise, the poses are 1.6 to 1.8 runzuo, 1.9 to
                                    // 2.2 runyou, 2.3 to 2.5 runqianman, and 2.6 to 2.9 runqian.
                                    // The last two become runhou below 800 life at hard 6.
                                    paihuaitime += Time.deltaTime;
                                    if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                                    {
                                        paihuaitime = 0;
                                        paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                                    }
                                    if (paihuaizitai < 1.9f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runzuo;
                                    }
                                    else if (paihuaizitai < 2.3f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runyou;
                                    }
                                    else if (paihuaizitai < 2.6f)
                                    {
                                        if (gameObject.GetComponent<FjHit>().life < 800 && zhuangtai.hard == 6)
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                        }
                                        else
                                        {
                                            if (renjipd)
                                            {
                                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                            }
                                            else
                                            {
                                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqianman;
                                            }
                                        }
                                    }
                                    else if (paihuaizitai < 3.1f)
                                    {
                                        if (gameObject.GetComponent<FjHit>().life < 800 && zhuangtai.hard == 6)
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                        }
                                        else
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                        }
                                    }
                                    else
                                    {
                                        if (gameObject.GetComponent<FjHit>().life < 800 && zhuangtai.hard == 6)
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                        }
                                        else
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Renji wander. The unit paths through Fj_renji.xunlu_target()
                                // with the state set to die. In the 2.3 to 2.9 bands, an ainum 3
                                // unit under 220 life whose target has an enabled
                                // PersonAnimation_nan1 backs off with runhou instead.
                                paihuaitime += Time.deltaTime;
                                if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                                {
                                    paihuaitime = 0;
                                    paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                                }
                                if (paihuaizitai < 1.9f)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                    GetComponent<Fj_renji>().xunlu_target();
                                }
                                else if (paihuaizitai < 2.3f)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                    GetComponent<Fj_renji>().xunlu_target();
                                }
                                else if (paihuaizitai < 2.6f)
                                {
                                    if (gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().life < 220 && target.GetComponent<PersonAnimation_nan1>() && target.GetComponent<PersonAnimation_nan1>().enabled)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                    }
                                    else
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                        GetComponent<Fj_renji>().xunlu_target();
                                    }
                                }
                                else if (paihuaizitai < 3.1f)
                                {
                                    if (gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().life < 220 && target.GetComponent<PersonAnimation_nan1>() && target.GetComponent<PersonAnimation_nan1>().enabled)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                    }
                                    else
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                        GetComponent<Fj_renji>().xunlu_target();
                                    }
                                }
                                else
                                {
                                    if (gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().life < 220 && target.GetComponent<PersonAnimation_nan1>() && target.GetComponent<PersonAnimation_nan1>().enabled)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                    }
                                    else
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                        GetComponent<Fj_renji>().xunlu_target();
                                    }
                                }
                            }
                        }
                        else if (dis < 3) //停止
                        {
                            // Within 1.5 the unit stands idle.
                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
                        }
                        // Renji units within 5 test line of sight between points 1.58 above both
                        // positions with zhuangtai.zudangjiance. When that returns true, they path
                        // with xunlu_target and skip attacking this frame.
                        if (dis < 5 && renjipd)
                        {
                            if (zhuangtai.zudangjiance(gameObject.transform.position + new Vector3(0, 1.58f, 0), target.gameObject.transform.position + new Vector3(0, 1.58f, 0)))
                            {
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                GetComponent<Fj_renji>().xunlu_target();
                                return;
                            }
                        }
                        // Attack timer rate for zhonglei 0: 1.58 per second below 800 life or for
                        // renji, otherwise 0.018. Example: a non-renji unit at full life, far away
                        // and not under attack, needs about 112 seconds to climb from 0 to 2.015.
                        if (gameObject.GetComponent<FjHit>().life < 800 || renjipd)
                        {
                            attack1time += Time.deltaTime * 1.58f;
                        }
                        else
                        {
                            attack1time += Time.deltaTime * 0.018f;
                        }
                        // If the target is more than 5 away but in a real attack (not a miss,
                        // stop, evasion or guard state), the timer jumps to 2 so the unit answers.
                        if (dis > 5 && attack1time < 2 && (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongmiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongmiss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu_fan))
                        {
                            attack1time = 2;
                        }
                        // Within 5 the timer is raised to at least 2. With cc 0 and the slow rate,
                        // the remaining 0.015 then takes about 0.83 seconds.
                        if (dis < 5 && attack1time < 2)
                        {
                            attack1time = 2;
                        }
                        // Attack gate: the threshold is 2.015 + cc, and nothing starts once
                        // zhuangtai.life_nan1 is -1000 or lower. Example: a renji unit at hard 6
                        // has threshold 1.915, so a floor of 2 opens the gate on the same frame.
                        if (attack1time > 2.015f + cc && zhuangtai.life_nan1 > -1000)
                        {
                            // Non-renji units beyond 6 may open with dmyuancheng_feibiao. There is
                            // one draw per frame that reaches here: 5 percent at hard 1, 30
                            // percent at hard 4, certain at hard 6, and none at other levels. The
                            // clip is rewound and attack1time set to 1.
                            if (dis > 6 && attack1time > 2 && !renjipd)
                            {
                                if (zhuangtai.hard == 1 && Random.Range(0, 100) < 5 || zhuangtai.hard == 4 && Random.Range(0, 100) < 30 || zhuangtai.hard == 6)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.dmyuancheng_feibiao;
                                    GetComponent<Animation>()["dmyuancheng_feibiao"].time = 0;
                                    attack1time = 1;
                                    return;
                                }
                            }
                            // Renji ainum 3 units under 600 life, more than 6 from the target,
                            // with attack1time above 2.58 and hejiutime above 15, use hejiu on an
                            // 80 percent draw. hejiutime resets, so the next use needs another
                            // 18.75 seconds.
                            if (dis > 6 && attack1time > 2.58f && renjipd && renjipd && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().life < 600 && zhuangtai.hard >= 1 && Random.Range(0, 10) < 8 && hejiutime > 15f && target.GetComponent<PersonAnimation_nan1>())
                            {
                                hejiutime = 0;
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                GetComponent<FjAttack>().state = FjAttack.Hero_Attack.hejiu;
                                attack1time = 1;
                                return;
                            }
                            // At hard 6, a target attacking with fangyu2, fangyu_fan,
                            // dajian_fangfan, quan_kongattackzhong1, kongzhongji,
                            // qiang_kongzhongji or dajian_kongattackzhong1 is answered with
                            // dmyuancheng_feibiao and attack1time 1.
                            if (dis > 0.5f && attack1time > 2 && zhuangtai.hard == 6)
                            {
                                if (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.fangyu2 || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.fangyu_fan) || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_fangfan) || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_kongattackzhong1) || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongzhongji) || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_kongzhongji) || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1))
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.dmyuancheng_feibiao;
                                    GetComponent<Animation>()["dmyuancheng_feibiao"].time = 0;
                                    attack1time = 1;
                                    return; 
                                }
                            }
                            // zhonglei 0 combo, five steps: miss, quan_attack1, miss, daodimiss,
                            // quan_attackzhong1. The miss steps do not reset attack1time, so the
                            // following step can start as soon as the state leaves attack. Step 0
                            // advances even at 0.5 or closer, where no move starts.
                            if (pugong1num == 0)
                            {
                                if (dis > 0.5f)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.miss;
                                    // Rewinds duoshan so the dodge plays from its start. Below 800
                                    // life missfx becomes hou.
                                    GetComponent<Animation>()["duoshan"].time = 0;
                                    if (gameObject.GetComponent<FjHit>().life < 800)
                                    {
                                        GetComponent<FjAttack>().missfx = "hou";
                                    }

                                }
                                pugong1num++;
                            }
                            else if (pugong1num == 1)
                            {
                                // Step 1 waits, without advancing, until the target is within 5.
                                // It clears FjAttack.quan_zuhe2_1pd and quan_zuhe4pd before the
                                // punch.
                                if (dis < 5)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.quan_attack1;
                                    GetComponent<FjAttack>().quan_zuhe2_1pd = false;
                                    GetComponent<FjAttack>().quan_zuhe4pd = false;
                                    pugong1num++;
                                    attack1time = 0;
                                }
                            }
                            else if (pugong1num == 2)
                            {
                                // Step 2 is a second miss with the same rewind and low-life hou
                                // rule.
                                if (dis > 0.5f)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.miss;
                                    GetComponent<Animation>()["duoshan"].time = 0;
                                    if (gameObject.GetComponent<FjHit>().life < 800)
                                    {
                                        GetComponent<FjAttack>().missfx = "hou";
                                    }
                                }
                                pugong1num++;
                                // Renji ainum 3 units at hard 6 with more than 20 nuqi replace
                                // this step's miss with zhouyin_nuhou on a 40 percent draw, paying
                                // 20.
                                if (renjipd && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().nuqi > 20 && zhuangtai.hard >= 6 && Random.Range(0, 10) < 4 && target.GetComponent<PersonAnimation_nan1>() && target.GetComponent<PersonAnimation_nan1>().enabled)
                                {
                                    gameObject.GetComponent<FjHit>().nuqi -= 20;
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.zhouyin_nuhou;
                                    attack1time = 2;
                                }
                            }
                            else if (pugong1num == 3)
                            {
                                // Step 3 rolls with daodimiss, rewinding fangun.
                                if (dis > 0.5f)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.daodimiss;
                                    GetComponent<Animation>()["fangun"].time = 0;
                                    if (gameObject.GetComponent<FjHit>().life < 800)
                                    {
                                        GetComponent<FjAttack>().missfx = "hou";
                                    }
                                }
                                pugong1num++;
                            }
                            else if (pugong1num == 4)
                            {
                                // Step 4 waits until within 5, then uses quan_attackzhong1 with
                                // quan_zuhe4pd cleared.
                                if (dis < 5)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.quan_attackzhong1;
                                    GetComponent<FjAttack>().quan_zuhe4pd = false;
                                    pugong1num++;
                                    // Renji ainum 3 units at hard 4 or above with more than 10
                                    // nuqi turn the heavy punch into zhouyin_zhongji half the
                                    // time. zhouyin_baozou jumps to 0.8 seconds, and the move
                                    // costs 10 nuqi.
                                    if (renjipd && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().nuqi > 10 && zhuangtai.hard >= 4 && Random.Range(0, 10) < 5)
                                    {
                                        gameObject.GetComponent<FjHit>().nuqi -= 10;
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                        GetComponent<FjAttack>().state = FjAttack.Hero_Attack.zhouyin_zhongji;
                                        GetComponent<Animation>()["zhouyin_baozou"].time = 0.8f;
                                        attack1time = 2;
                                    }
                                }
                            }
                            // Wrap after the fifth step.
                            if (pugong1num == 5)
                            {
                                pugong1num = 0;
                            }
                        }
                    }
                }
            }
            //剑操作
            else if (zhonglei == 1)
            {
                // zhonglei 1 table. Any feibiao variant or qishoufeibiao from the target is
                // blocked with fangyu1, and the frame ends.
                if (target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao ||
               target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 ||
               target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 ||
               target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao ||
               target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao_fangli ||
               target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1_fangli ||
               target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2_fangli ||
               target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao_fangli ||
               target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishoufeibiao
                )
                {
                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fangyu1;
                    return;
                }
                else
                {
                    // Beyond 58 it runs in with runqian, with no runhou exception.
                    if (dis > 58)
                    {
                        paihuaitime = 4;
                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                    }
                    else
                    {
                        if (dis > 1.5f)
                        {
                            if (!renjipd)
                            {
                                // Camera-aligned wander uses the same bands as zhonglei 0: mostly
                                // runyou, with runzuo and runqian.
                                if (Vector3.Angle(transform.forward, xj.transform.forward) < 100)
                                {
                                    paihuaitime += Time.deltaTime;
                                    if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                                    {
                                        paihuaitime = 0;
                                        paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                                    }
                                    if (paihuaizitai < 1.9f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runyou;
                                    }
                                    else if (paihuaizitai < 2.3f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runzuo;
                                    }
                                    else if (paihuaizitai < 2.6f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runyou;
                                    }
                                    else if (paihuaizitai < 3.1f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                    }
                                    else
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runyou;
                                    }
                                }
                                else
                                {
                                    // Facing otherwise, the poses are 1.6 to 1.8 runzuo, 1.9 to
                                    // 2.2 runyou, and runqianman from 2.3 to 2.9. The 2.3 to 2.9
                                    // bands become runhou below 800 life at hard 6.
                                    paihuaitime += Time.deltaTime;
                                    if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                                    {
                                        paihuaitime = 0;
                                        paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                                    }
                                    if (paihuaizitai < 1.9f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runzuo;
                                    }
                                    else if (paihuaizitai < 2.3f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runyou;
                                    }
                                    else if (paihuaizitai < 2.6f)
                                    {
                                        if (gameObject.GetComponent<FjHit>().life < 800 && zhuangtai.hard == 6)
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                        }
                                        else
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqianman;
                                        }
                                    }
                                    else if (paihuaizitai < 3.1f)
                                    {
                                        if (gameObject.GetComponent<FjHit>().life < 800 && zhuangtai.hard == 6)
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                        }
                                        else
                                        {
                                            if (renjipd)
                                            {
                                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                            }
                                            else
                                            {
                                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqianman;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (renjipd)
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                        }
                                        else
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqianman;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Renji wander as in zhonglei 0, except that the runhou retreat
                                // also needs a hard level other than 1.
                                paihuaitime += Time.deltaTime;
                                if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                                {
                                    paihuaitime = 0;
                                    paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                                }
                                if (paihuaizitai < 1.9f)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                    GetComponent<Fj_renji>().xunlu_target();
                                }
                                else if (paihuaizitai < 2.3f)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                    GetComponent<Fj_renji>().xunlu_target();
                                }
                                else if (paihuaizitai < 2.6f)
                                {
                                    if (gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().life < 220 && zhuangtai.hard != 1 && target.GetComponent<PersonAnimation_nan1>() && target.GetComponent<PersonAnimation_nan1>().enabled)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                    }
                                    else
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                        GetComponent<Fj_renji>().xunlu_target();
                                    }
                                }
                                else if (paihuaizitai < 3.1f)
                                {
                                    if (gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().life < 220 && zhuangtai.hard != 1 && target.GetComponent<PersonAnimation_nan1>() && target.GetComponent<PersonAnimation_nan1>().enabled)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                    }
                                    else
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                        GetComponent<Fj_renji>().xunlu_target();
                                    }
                                }
                                else
                                {
                                    if (gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().life < 220 && zhuangtai.hard != 1 && target.GetComponent<PersonAnimation_nan1>() && target.GetComponent<PersonAnimation_nan1>().enabled)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                    }
                                    else
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                        GetComponent<Fj_renji>().xunlu_target();
                                    }
                                }
                            }
                        }
                        else if (dis < 3) //停止
                        {
                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
                        }
                        if (dis < 5 && renjipd)
                        {
                            if (zhuangtai.zudangjiance(gameObject.transform.position + new Vector3(0, 1.58f, 0), target.gameObject.transform.position + new Vector3(0, 1.58f, 0)))
                            {
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                GetComponent<Fj_renji>().xunlu_target();
                                return;
                            }
                        }
                        // Rate is 1.58 below 800 life or for renji, otherwise 0.058. From the
                        // floor of 2 with cc 0, the gate opens after about 0.26 seconds at the
                        // slow rate.
                        if (gameObject.GetComponent<FjHit>().life < 800 || renjipd)
                        {
                            attack1time += Time.deltaTime * 1.58f;
                        }
                        else
                        {
                            attack1time += Time.deltaTime * 0.058f;
                        }
                        if (dis > 5 && attack1time < 2 && (target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongmiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongmiss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu_fan))
                        {
                            attack1time = 2;
                        }
                        if (dis < 5 && attack1time < 2)
                        {
                            attack1time = 2;
                        }
                        if (attack1time > 2.015f + cc && zhuangtai.life_nan1 > -1000)
                        {
                            // Long-range feibiao opener from beyond 6.5, with the same per-frame
                            // chances as zhonglei 0.
                            if (dis > 6.5f && attack1time > 2 && !renjipd)
                            {
                                if (zhuangtai.hard == 1 && Random.Range(0, 100) < 5 || zhuangtai.hard == 4 && Random.Range(0, 100) < 30 || zhuangtai.hard == 6)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.dmyuancheng_feibiao;
                                    GetComponent<Animation>()["dmyuancheng_feibiao"].time = 0;
                                    attack1time = 1;
                                    return;
                                }
                            }

                            // hejiu needs attack1time above 2.18 and hejiutime above 35, so at
                            // least 43.75 seconds pass between uses.
                            if (dis > 6 && attack1time > 2.18f && renjipd && renjipd && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().life < 600 && zhuangtai.hard >= 1 && Random.Range(0, 10) < 8 && hejiutime > 35f && target.GetComponent<PersonAnimation_nan1>())
                            {
                                hejiutime = 0;
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                GetComponent<FjAttack>().state = FjAttack.Hero_Attack.hejiu;
                                attack1time = 1;
                                return;
                            }
                            // The hard 6 answer is as in zhonglei 0, but attack1time is set to 0,
                            // so the next move waits for a full timer.
                            if (dis > 0.5f && attack1time > 2 && zhuangtai.hard == 6)
                            {
                                if (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.fangyu2 || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.fangyu_fan) || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_fangfan) || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_kongattackzhong1) || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongzhongji) || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_kongzhongji) || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1))
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.dmyuancheng_feibiao;
                                    GetComponent<Animation>()["dmyuancheng_feibiao"].time = 0;
                                    attack1time = 0;
                                    return;
                                }
                            }
                            // zhonglei 1 combo, five steps: attack1_1 within 5, attackzhong1
                            // within 6, a miss, attack1_1 with zuhe3_1pd set, and attackzhong1.
                            // Steps 0 and 1 wait when the target is out of range. Steps 3 and 4
                            // fall back to daodimiss or dmzhongji2 instead.
                            if (pugong1num == 0)
                            {
                                if (dis < 5)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.attack1_1;
                                    GetComponent<FjAttack>().zuhe3_1pd = false;
                                    GetComponent<FjAttack>().zuhe4_2pd = false;
                                    pugong1num++;
                                    attack1time = 0;
                                }

                            }
                            else if (pugong1num == 1)
                            {
                                if (dis < 6)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.attackzhong1;
                                    pugong1num++;
                                    attack1time = 0;
                                    // Renji ainum 3 units at hard 6 with more than 20 nuqi may
                                    // swap in zhouyin_nuhou on a 40 percent draw, paying 20 and
                                    // setting attack1time to 2.
                                    if (renjipd && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().nuqi > 20 && zhuangtai.hard >= 6 && Random.Range(0, 10) < 4 && target.GetComponent<PersonAnimation_nan1>() && target.GetComponent<PersonAnimation_nan1>().enabled)
                                    {
                                        gameObject.GetComponent<FjHit>().nuqi -= 20;
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                        GetComponent<FjAttack>().state = FjAttack.Hero_Attack.zhouyin_nuhou;
                                        attack1time = 2;
                                    }
                                }


                            }
                            else if (pugong1num == 2)
                            {
                                // Step 2 dodges at any distance and keeps attack1time, so step 3
                                // follows as soon as the dodge ends.
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                GetComponent<FjAttack>().state = FjAttack.Hero_Attack.miss;
                                if (gameObject.GetComponent<FjHit>().life < 800)
                                {
                                    GetComponent<FjAttack>().missfx = "hou";
                                }
                                pugong1num++;
                            }
                            else if (pugong1num == 3)
                            {
                                // The second attack1_1 sets zuhe3_1pd, unlike step 0, so FjAttack
                                // receives a different flag pair for the same move.
                                if (dis < 6)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.attack1_1;
                                    GetComponent<FjAttack>().zuhe3_1pd = true;
                                    GetComponent<FjAttack>().zuhe4_2pd = false;

                                    pugong1num++;
                                    attack1time = 0;
                                    // Renji ainum 3 units at hard 4 or above with more than 60
                                    // nuqi swap in dazhao1_2 on a 40 percent draw, paying 60.
                                    if (renjipd && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().nuqi > 60 && zhuangtai.hard >= 4 && Random.Range(0, 10) < 4 && target.GetComponent<PersonAnimation_nan1>())
                                    {
                                        gameObject.GetComponent<FjHit>().nuqi -= 60;
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                        GetComponent<FjAttack>().state = FjAttack.Hero_Attack.dazhao1_2;
                                        attack1time = 2;
                                    }
                                }
                                else
                                {
                                    // Out of range, step 3 becomes daodimiss and still advances.
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.daodimiss;
                                    if (gameObject.GetComponent<FjHit>().life < 800)
                                    {
                                        GetComponent<FjAttack>().missfx = "hou";
                                    }
                                    pugong1num++;
                                }

                            }
                            else if (pugong1num == 4)
                            {
                                if (dis < 6)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.attackzhong1;
                                    pugong1num++;
                                    // The same 60-nuqi dazhao1_2 swap is offered on the closing
                                    // heavy attack.
                                    if (renjipd && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().nuqi > 60 && zhuangtai.hard >= 4 && Random.Range(0, 10) < 4 && target.GetComponent<PersonAnimation_nan1>())
                                    {
                                        gameObject.GetComponent<FjHit>().nuqi -= 60;
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                        GetComponent<FjAttack>().state = FjAttack.Hero_Attack.dazhao1_2;
                                        attack1time = 2;
                                    }
                                }
                                else
                                {
                                    // Out of range, step 4 uses dmzhongji2 and resets the timer.
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.dmzhongji2;
                                    pugong1num++;
                                    attack1time = 0;
                                }

                            }
                            if (pugong1num == 5)
                            {
                                pugong1num = 0;
                            }
                        }
                    }
                }
            }
            else if (zhonglei == 2)
            {
                // zhonglei 2 table. Projectile target moves are blocked with fangyu1, ending the
                // frame.
                if (target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao ||
                    target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 ||
                    target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 ||
                    target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao ||
                    target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao_fangli ||
                    target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1_fangli ||
                    target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2_fangli ||
                    target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao_fangli ||
                    target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishoufeibiao
                )
                {
                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fangyu1;
                    return;
                }
                else
                {
                    // Beyond 58 it runs in with runqian.
                    if (dis > 58)
                    {
                        paihuaitime = 4;
                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                    }
                    else
                    {
                        if (dis > 1.5f)
                        {
                            if (!renjipd)
                            {
                                // Camera-aligned wander for zhonglei 2 is runqian in every band,
                                // so the unit closes in.
                                if (Vector3.Angle(transform.forward, xj.transform.forward) < 100)
                                {
                                    paihuaitime += Time.deltaTime;
                                    if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                                    {
                                        paihuaitime = 0;
                                        paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                                    }
                                    if (paihuaizitai < 1.9f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                    }
                                    else if (paihuaizitai < 2.3f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                    }
                                    else if (paihuaizitai < 2.6f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                    }
                                    else if (paihuaizitai < 3.1f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                    }
                                    else
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                    }
                                }
                                else
                                {
                                    // Facing otherwise, the poses are 1.6 to 1.8 runzuo, 1.9 to
                                    // 2.2 runyou, 2.3 to 2.5 runqianman, and 2.6 to 2.9 runqian.
                                    // The last two become runhou below 800 life at hard 6.
                                    paihuaitime += Time.deltaTime;
                                    if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                                    {
                                        paihuaitime = 0;
                                        paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                                    }
                                    if (paihuaizitai < 1.9f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runzuo;
                                    }
                                    else if (paihuaizitai < 2.3f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runyou;
                                    }
                                    else if (paihuaizitai < 2.6f)
                                    {
                                        if (gameObject.GetComponent<FjHit>().life < 800 && zhuangtai.hard == 6)
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                        }
                                        else
                                        {
                                            if (renjipd)
                                            {
                                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                            }
                                            else
                                            {
                                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqianman;
                                            }
                                        }
                                    }
                                    else if (paihuaizitai < 3.1f)
                                    {
                                        if (gameObject.GetComponent<FjHit>().life < 800 && zhuangtai.hard == 6)
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                        }
                                        else
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                        }
                                    }
                                    else
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                    }
                                }
                            }
                            else
                            {
                                // Renji wander. The 2.3 to 2.9 bands allow the ainum 3 low-life
                                // retreat when hard is not 1.
                                paihuaitime += Time.deltaTime;
                                if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                                {
                                    paihuaitime = 0;
                                    paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                                }
                                if (paihuaizitai < 1.9f)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                    GetComponent<Fj_renji>().xunlu_target();
                                }
                                else if (paihuaizitai < 2.3f)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                    GetComponent<Fj_renji>().xunlu_target();
                                }
                                else if (paihuaizitai < 2.6f)
                                {
                                    if (gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().life < 220 && zhuangtai.hard != 1 && target.GetComponent<PersonAnimation_nan1>() && target.GetComponent<PersonAnimation_nan1>().enabled)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                    }
                                    else
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                        GetComponent<Fj_renji>().xunlu_target();
                                    }
                                }
                                else if (paihuaizitai < 3.1f)
                                {
                                    if (gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().life < 220 && zhuangtai.hard != 1 && target.GetComponent<PersonAnimation_nan1>() && target.GetComponent<PersonAnimation_nan1>().enabled)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                    }
                                    else
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                        GetComponent<Fj_renji>().xunlu_target();
                                    }
                                }
                                else
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                    GetComponent<Fj_renji>().xunlu_target();
                                }
                            }
                        }
                        else if (dis < 3) //停止
                        {
                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
                        }
                        if (dis < 5 && renjipd)
                        {
                            if (zhuangtai.zudangjiance(gameObject.transform.position + new Vector3(0, 1.58f, 0), target.gameObject.transform.position + new Vector3(0, 1.58f, 0)))
                            {
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                GetComponent<Fj_renji>().xunlu_target();
                                return;
                            }
                        }
                        // Rate is 1.58 below 800 life or for renji, otherwise 0.58, which takes
                        // about 3.5 seconds from 0 to 2.015.
                        if (gameObject.GetComponent<FjHit>().life < 800 || renjipd)
                        {
                            attack1time += Time.deltaTime * 1.58f;
                        }
                        else
                        {
                            attack1time += Time.deltaTime * 0.58f;
                        }
                        if (dis > 5 && attack1time < 2 && (target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongmiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongmiss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu_fan))
                        {
                            attack1time = 2;
                        }
                        // The close floor applies within 4 rather than 5. Between 4 and 5 the
                        // timer climbs at its own rate.
                        if (dis < 4 && attack1time < 2)
                        {
                            attack1time = 2;
                        }
                        // qiankongfanpd is cleared while the timer is under 2.
                        if (attack1time < 2)
                        {
                            qiankongfanpd = false;
                        }
                        if (attack1time > 2.015f + cc && zhuangtai.life_nan1 > -1000)
                        {
                            // Feibiao opener from beyond 6.5, with the same chances as zhonglei 0.
                            if (dis > 6.5f && attack1time > 2 && !renjipd)
                            {
                                if (zhuangtai.hard == 1 && Random.Range(0, 100) < 5 || zhuangtai.hard == 4 && Random.Range(0, 100) < 30 || zhuangtai.hard == 6)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.dmyuancheng_feibiao;
                                    GetComponent<Animation>()["dmyuancheng_feibiao"].time = 0;
                                    attack1time = 1;
                                    return;
                                }
                            }
                            // At hard 6, the answer to the listed target moves is qiang_xuli, with
                            // attack1time reset to 0.
                            if (dis > 0.5f && attack1time > 2 && zhuangtai.hard == 6)
                            {
                                if (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.fangyu2 || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.fangyu_fan) || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_fangfan) || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_kongattackzhong1) || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongzhongji) || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_kongzhongji) || (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1))
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.qiang_xuli;
                                    attack1time = 0;
                                    return;
                                }
                            }



                            // zhonglei 2 combo, five steps: qiang_attackzhong1 within 6,
                            // qiang_attack1 within 5, a miss within 15, daodimiss at any range,
                            // then qiang_attack1 within 5 or qiang_xuli farther.
                            if (pugong1num == 0)
                            {
                                if (dis < 6)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.qiang_attackzhong1;
                                    // Starts qiang_zhonggongji at least 0.05 seconds in.
                                    if (gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time < 0.05f)
                                    {
                                        gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time = 0.05f;
                                    }
                                    pugong1num++;
                                    attack1time = 0;
                                }

                            }
                            else if (pugong1num == 1)
                            {
                                // Step 1 clears both zqiang_tingdungongji flags before
                                // qiang_attack1.
                                if (dis < 5)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.qiang_attack1;
                                    GetComponent<FjAttack>().zqiang_tingdungongji2_1pd = false;
                                    GetComponent<FjAttack>().zqiang_tingdungongji3_1pd = false;
                                    pugong1num++;
                                    attack1time = 0;
                                    // Renji ainum 3 units at hard 4 or above with more than 60
                                    // nuqi swap in dazhao1_2 on a 40 percent draw, paying 60.
                                    if (renjipd && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().nuqi > 60 && zhuangtai.hard >= 4 && Random.Range(0, 10) < 4 && target.GetComponent<PersonAnimation_nan1>())
                                    {
                                        gameObject.GetComponent<FjHit>().nuqi -= 60;
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                        GetComponent<FjAttack>().state = FjAttack.Hero_Attack.dazhao1_2;
                                        attack1time = 2;
                                    }
                                }

                            }
                            else if (pugong1num == 2)
                            {
                                // Step 2 waits if the target is 15 or farther.
                                if (dis < 15)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.miss;
                                    if (gameObject.GetComponent<FjHit>().life < 800)
                                    {
                                        GetComponent<FjAttack>().missfx = "hou";
                                    }
                                    pugong1num++;
                                }

                            }
                            else if (pugong1num == 3)
                            {
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                GetComponent<FjAttack>().state = FjAttack.Hero_Attack.daodimiss;
                                if (gameObject.GetComponent<FjHit>().life < 800)
                                {
                                    GetComponent<FjAttack>().missfx = "hou";
                                }
                                pugong1num++;
                                // Renji ainum 3 units within 8 at hard 6 with more than 20 nuqi
                                // may turn the daodimiss into zhouyin_nuhou on a 40 percent draw.
                                if (dis < 8 && renjipd && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().nuqi > 20 && zhuangtai.hard >= 6 && Random.Range(0, 10) < 4 && target.GetComponent<PersonAnimation_nan1>() && target.GetComponent<PersonAnimation_nan1>().enabled)
                                {
                                    gameObject.GetComponent<FjHit>().nuqi -= 20;
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.zhouyin_nuhou;
                                    attack1time = 2;
                                }
                            }
                            else if (pugong1num == 4)
                            {
                                // Step 4 always advances: qiang_attack1 up close, qiang_xuli from
                                // 5 and beyond.
                                if (dis < 5)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.qiang_attack1;
                                    GetComponent<FjAttack>().zqiang_tingdungongji2_1pd = false;
                                    GetComponent<FjAttack>().zqiang_tingdungongji3_1pd = false;
                                    pugong1num++;
                                    attack1time = 0;
                                }
                                else
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.qiang_xuli;
                                    pugong1num++;
                                    attack1time = 0;
                                }

                            }
                            if (pugong1num == 5)
                            {
                                pugong1num = 0;
                            }
                        }
                    }
                }
            }
            else if (zhonglei == 3)
            {
                // zhonglei 3 table. Projectiles are dodged with a miss, setting duoshancishu to 1
                // and attack1time to 3. The rest of the table sits in the else, so no return is
                // needed.
                if (target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao ||
                   target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 ||
                   target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 ||
                   target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao ||
                   target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao_fangli ||
                   target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1_fangli ||
                   target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2_fangli ||
                   target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao_fangli ||
                   target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishoufeibiao
                )
                {
                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.miss;
                    duoshancishu = 1;
                    attack1time = 3;
                }
                else
                {
                    // Beyond 58 it runs in with runqian.
                    if (dis > 58)
                    {
                        paihuaitime = 4;
                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                    }
                    else
                    {
                        if (dis > 1.5f)
                        {
                            // zhonglei 3 has no camera test. Non-renji wander gives 1.6 to 1.8
                            // runzuo, 1.9 to 2.2 runyou, and runqianman from 2.3 to 2.9, with
                            // runhou below 800 life at hard 6.
                            if (!renjipd)
                            {
                                paihuaitime += Time.deltaTime;
                                if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                                {
                                    paihuaitime = 0;
                                    paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                                }
                                if (paihuaizitai < 1.9f)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runzuo;
                                }
                                else if (paihuaizitai < 2.3f)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runyou;
                                }
                                else if (paihuaizitai < 2.6f)
                                {
                                    if (gameObject.GetComponent<FjHit>().life < 800 && zhuangtai.hard == 6)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                    }
                                    else
                                    {
                                        if (renjipd)
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                        }
                                        else
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqianman;
                                        }
                                    }
                                }
                                else if (paihuaizitai < 3.1f)
                                {
                                    if (gameObject.GetComponent<FjHit>().life < 800 && zhuangtai.hard == 6)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                    }
                                    else
                                    {
                                        if (renjipd)
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                        }
                                        else
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqianman;
                                        }
                                    }
                                }
                                else if (renjipd)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                }
                                else
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqianman;
                                }
                            }
                            else
                            {
                                // Renji units path with xunlu_target in every band, with no
                                // retreat option.
                                paihuaitime += Time.deltaTime;
                                if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                                {
                                    paihuaitime = 0;
                                    paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                                }
                                if (paihuaizitai < 1.9f)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                    GetComponent<Fj_renji>().xunlu_target();
                                }
                                else if (paihuaizitai < 2.3f)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                    GetComponent<Fj_renji>().xunlu_target();
                                }
                                else if (paihuaizitai < 2.6f)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                    GetComponent<Fj_renji>().xunlu_target();
                                }
                                else if (paihuaizitai < 3.1f)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                    GetComponent<Fj_renji>().xunlu_target();
                                }
                                else
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                    GetComponent<Fj_renji>().xunlu_target();
                                }
                            }

                        }
                        else if (dis < 3) //停止
                        {
                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
                        }
                        if (dis < 5 && renjipd)
                        {
                            if (zhuangtai.zudangjiance(gameObject.transform.position + new Vector3(0, 1.58f, 0), target.gameObject.transform.position + new Vector3(0, 1.58f, 0)))
                            {
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                GetComponent<Fj_renji>().xunlu_target();
                                return;
                            }
                        }
                        // Rate is 1.58 below 800 life, otherwise 1.0, and renji units get no
                        // faster rate here. From 0 at full life the gate with cc 0 opens after
                        // about 2 seconds unless a floor lifts the timer first.
                        if (gameObject.GetComponent<FjHit>().life < 800)
                        {
                            attack1time += Time.deltaTime * 1.58f;
                        }
                        else
                        {
                            attack1time += Time.deltaTime * 1f;
                        }
                        if (dis > 5 && attack1time < 2 && (target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongmiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongmiss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu_fan))
                        {
                            attack1time = 2;
                        }
                        // The close floor applies within 4.
                        if (dis < 4 && attack1time < 2)
                        {
                            attack1time = 2;
                        }
                        if (attack1time < 2)
                        {
                            qiankongfanpd = false;
                        }
                        if (attack1time > 2.015f + cc && zhuangtai.life_nan1 > -1000)
                        {
                            // Feibiao opener from beyond 6.8.
                            if (dis > 6.8f && attack1time > 2 && !renjipd)
                            {
                                if (zhuangtai.hard == 1 && Random.Range(0, 100) < 5 || zhuangtai.hard == 4 && Random.Range(0, 100) < 30 || zhuangtai.hard == 6)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.dmyuancheng_feibiao;
                                    GetComponent<Animation>()["dmyuancheng_feibiao"].time = 0;
                                    attack1time = 1;
                                    return;
                                }
                            }

                            // hejiu needs attack1time above 2.08 and hejiutime above 25.
                            if (dis > 6 && attack1time > 2.08f && renjipd && renjipd && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().life < 600 && zhuangtai.hard >= 1 && Random.Range(0, 10) < 8 && hejiutime > 25f && target.GetComponent<PersonAnimation_nan1>())
                            {
                                hejiutime = 0;
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                GetComponent<FjAttack>().state = FjAttack.Hero_Attack.hejiu;
                                attack1time = 1;
                                return;
                            }
                            // zhonglei 3 combo, four steps. Step 0 opens with dajian_attack1 at
                            // any distance, with the clip moved to at least 0.2 seconds.
                            // dajian_xuligongji1pd is set only when the target is 6 or farther.
                            if (pugong1num == 0)
                            {
                                if (dis < 6)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.dajian_attack1;
                                    if (gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.2f)
                                    {
                                        gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time = 0.2f;
                                    }
                                    GetComponent<FjAttack>().dajian_zhongduangongji2pd = false;
                                    GetComponent<FjAttack>().dajian_xuligongji1pd = false;
                                    pugong1num++;
                                    attack1time = 0;
                                }
                                else
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.dajian_attack1;
                                    if (gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.2f)
                                    {
                                        gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time = 0.2f;
                                    }
                                    GetComponent<FjAttack>().dajian_zhongduangongji2pd = false;
                                    GetComponent<FjAttack>().dajian_xuligongji1pd = true;
                                    pugong1num++;
                                    attack1time = 0;
                                }
                            }
                            else if (pugong1num == 1)
                            {
                                // Step 1, within 7, uses dajian_attackzhong1 from at least 0.25
                                // seconds. attack1time is set to 1 rather than 0, so the next step
                                // comes sooner. Renji units may swap in dazhao1_2 for 60 nuqi.
                                if (dis < 7)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.dajian_attackzhong1;
                                    if (gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 0.25f)
                                    {
                                        gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time = 0.25f;
                                    }
                                    pugong1num++;
                                    attack1time = 1;
                                    if (renjipd && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().nuqi > 60 && zhuangtai.hard >= 4 && Random.Range(0, 10) < 4 && target.GetComponent<PersonAnimation_nan1>())
                                    {
                                        gameObject.GetComponent<FjHit>().nuqi -= 60;
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                        GetComponent<FjAttack>().state = FjAttack.Hero_Attack.dazhao1_2;
                                        attack1time = 2;
                                    }
                                }

                            }
                            else if (pugong1num == 2)
                            {
                                // Step 2, within 10, uses dajian_attack1 with
                                // dajian_zhongduangongji2pd set. Renji ainum 3 units at hard 6
                                // with more than 30 nuqi may use zhouyin_yunshi instead, with
                                // zhouyin_baozou at 0.58 seconds, on a 40 percent draw.
                                if (dis < 10)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.dajian_attack1;
                                    if (gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.2f)
                                    {
                                        gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time = 0.2f;
                                    }

                                    GetComponent<FjAttack>().dajian_zhongduangongji2pd = true;
                                    GetComponent<FjAttack>().dajian_xuligongji1pd = false;
                                    pugong1num++;
                                    attack1time = 0;
                                    if (renjipd && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().nuqi > 30 && zhuangtai.hard >= 6 && Random.Range(0, 10) < 4 && target.GetComponent<PersonAnimation_nan1>())
                                    {
                                        gameObject.GetComponent<FjHit>().nuqi -= 30;
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                        GetComponent<FjAttack>().state = FjAttack.Hero_Attack.zhouyin_yunshi;
                                        GetComponent<Animation>()["zhouyin_baozou"].time = 0.58f;
                                        attack1time = 2;
                                    }
                                }

                            }
                            else if (pugong1num == 3)
                            {
                                // Step 3 uses dajian_attack1 with xuligongji1pd set within 8.
                                // Farther away it uses a rewound dmyuancheng_feibiao that keeps
                                // attack1time.
                                if (dis < 8)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.dajian_attack1;
                                    if (gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.2f)
                                    {
                                        gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time = 0.2f;
                                    }
                                    GetComponent<FjAttack>().dajian_zhongduangongji2pd = false;
                                    GetComponent<FjAttack>().dajian_xuligongji1pd = true;
                                    pugong1num++;
                                    attack1time = 0;
                                }
                                else
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.dmyuancheng_feibiao;
                                    GetComponent<Animation>()["dmyuancheng_feibiao"].time = 0;
                                    pugong1num++;
                                }
                            }
                            // Wrap after the fourth step.
                            if (pugong1num == 4)
                            {
                                pugong1num = 0;
                            }
                        }
                    }

                }

            }
            else if (zhonglei == 5)
            {
                // zhonglei 5 table. When guai.guaiattack_jy is set, non-renji units restart the
                // timer from 0 on every free frame, so it cannot build past the floor of 2 plus
                // one frame's growth.
                if (guai.guaiattack_jy && !renjipd)
                {
                    attack1time = 0;
                }
                // Projectile target moves are blocked with fangyu1. The rest of the table sits in
                // the else.
                if (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao ||
                   target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 ||
                   target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 ||
                   target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao ||
                   target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao_fangli ||
                   target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1_fangli ||
                   target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2_fangli ||
                   target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.kongyuancheng_feibiao_fangli ||
                   target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qishoufeibiao
                )
                {
                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fangyu1;
                }
                else
                {
                    // Beyond 58 it runs in with runqian.
                    if (dis > 58)
                    {
                        paihuaitime = 4;
                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                    }
                    else
                    {
                        if (dis > 1.5f)
                        {
                            if (!renjipd)
                            {
                                // Camera-aligned wander uses the same bands as zhonglei 0.
                                if (Vector3.Angle(transform.forward, xj.transform.forward) < 100)
                                {
                                    paihuaitime += Time.deltaTime;
                                    if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                                    {
                                        paihuaitime = 0;
                                        paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                                    }
                                    if (paihuaizitai < 1.9f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runyou;
                                    }
                                    else if (paihuaizitai < 2.3f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runzuo;
                                    }
                                    else if (paihuaizitai < 2.6f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runyou;
                                    }
                                    else if (paihuaizitai < 3.1f)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                    }
                                    else
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runyou;
                                    }
                                }
                                else
                                {
                                    paihuaitime += Time.deltaTime;
                                    if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                                    {
                                        paihuaitime = 0;
                                        paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                                    }


                                    // Facing otherwise, non-renji units run in: runqian from 1.6
                                    // to 2.2 and runqianman from 2.3 to 2.9.
                                    if (!renjipd)
                                    {
                                        if (paihuaizitai < 1.9f)
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                        }
                                        else if (paihuaizitai < 2.3f)
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                        }
                                        else if (paihuaizitai < 2.6f)
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqianman;
                                        }
                                        else if (paihuaizitai < 3.1f)
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqianman;
                                        }
                                        else
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqianman;
                                        }
                                    }
                                    else
                                    {
                                        if (paihuaizitai < 1.9f)
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runzuo;
                                        }
                                        else if (paihuaizitai < 2.3f)
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runyou;
                                        }
                                        else if (paihuaizitai < 2.6f)
                                        {
                                            if (gameObject.GetComponent<FjHit>().life < 800 && zhuangtai.hard == 6)
                                            {
                                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                            }
                                            else
                                            {
                                                if (renjipd)
                                                {
                                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                                }
                                                else
                                                {
                                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqianman;
                                                }
                                            }
                                        }
                                        else if (paihuaizitai < 3.1f)
                                        {
                                            if (gameObject.GetComponent<FjHit>().life < 800 && zhuangtai.hard == 6)
                                            {
                                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                            }
                                            else
                                            {
                                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                            }
                                        }
                                        else
                                        {
                                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Renji wander. The 2.3 to 2.9 bands allow the ainum 3 low-life
                                // retreat when hard is not 1.
                                paihuaitime += Time.deltaTime;
                                if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                                {
                                    paihuaitime = 0;
                                    paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                                }
                                if (paihuaizitai < 1.9f)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                    GetComponent<Fj_renji>().xunlu_target();
                                }
                                else if (paihuaizitai < 2.3f)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                    GetComponent<Fj_renji>().xunlu_target();
                                }
                                else if (paihuaizitai < 2.6f)
                                {
                                    if (gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().life < 220 && zhuangtai.hard != 1 && target.GetComponent<PersonAnimation_nan1>() && target.GetComponent<PersonAnimation_nan1>().enabled)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                    }
                                    else
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                        GetComponent<Fj_renji>().xunlu_target();
                                    }
                                }
                                else if (paihuaizitai < 3.1f)
                                {
                                    if (gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().life < 220 && zhuangtai.hard != 1 && target.GetComponent<PersonAnimation_nan1>() && target.GetComponent<PersonAnimation_nan1>().enabled)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                    }
                                    else
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                        GetComponent<Fj_renji>().xunlu_target();
                                    }
                                }
                                else
                                {
                                    if (gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().life < 220 && zhuangtai.hard != 1 && target.GetComponent<PersonAnimation_nan1>() && target.GetComponent<PersonAnimation_nan1>().enabled)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runhou;
                                    }
                                    else
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                        GetComponent<Fj_renji>().xunlu_target();
                                    }
                                }
                            }

                        }
                        else if (dis < 3) //停止
                        {
                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
                        }
                        if (dis < 5 && renjipd)
                        {
                            if (zhuangtai.zudangjiance(gameObject.transform.position + new Vector3(0, 1.58f, 0), target.gameObject.transform.position + new Vector3(0, 1.58f, 0)))
                            {
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.die;
                                GetComponent<Fj_renji>().xunlu_target();
                                return;
                            }
                        }
                        // Rate is 1.58 below 800 life or for renji, otherwise 0.058.
                        if (gameObject.GetComponent<FjHit>().life < 800 || renjipd)
                        {
                            attack1time += Time.deltaTime * 1.58f;
                        }
                        else
                        {
                            attack1time += Time.deltaTime * 0.058f;
                        }
                        if (dis > 5 && attack1time < 2 && (target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>() && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongmiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongmiss_fangli && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu_fan))
                        {
                            attack1time = 2;
                        }
                        if (dis < 5 && attack1time < 2)
                        {
                            attack1time = 2;
                        }
                        // hejiu is checked before the attack gate here. It needs the target beyond
                        // 5, attack1time above 2.08 and hejiutime above 20, which is 25 seconds
                        // after a reset.
                        if (dis > 5 && attack1time > 2.08f && renjipd && renjipd && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().life < 600 && zhuangtai.hard >= 1 && Random.Range(0, 10) < 8 && hejiutime > 20f && target.GetComponent<PersonAnimation_nan1>())
                        {
                            hejiutime = 0;
                            GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                            GetComponent<FjAttack>().state = FjAttack.Hero_Attack.hejiu;
                            attack1time = 1;
                            return;
                        }
                        if (attack1time > 2.015f + cc && zhuangtai.life_nan1 > -1000)
                        {
                            // zhonglei 5 combo, three steps, each shaped by
                            // FjAttack.shuangchiqiehuan: 1 uses shuangchi_attack1, and 2 uses
                            // shuangchi_attackzhong1 with shuangchi_fangfanpd cleared. Step 0
                            // clears the zuhe flags. If shuangchiqiehuan is neither 1 nor 2, the
                            // flags are still cleared and the step still advances without a move.
                            if (pugong1num == 0)
                            {
                                if (dis < 6)
                                {
                                    if (gameObject.GetComponent<FjAttack>().shuangchiqiehuan == 1)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                        GetComponent<FjAttack>().state = FjAttack.Hero_Attack.shuangchi_attack1;
                                    }
                                    else if (gameObject.GetComponent<FjAttack>().shuangchiqiehuan == 2)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                        GetComponent<FjAttack>().state = FjAttack.Hero_Attack.shuangchi_attackzhong1;
                                        GetComponent<FjAttack>().shuangchi_fangfanpd = false;
                                    }
                                    GetComponent<FjAttack>().shuangchi_zuhe2pd = false;
                                    GetComponent<FjAttack>().shuangchi_zuhe3pd = false;
                                    GetComponent<FjAttack>().shuangchi_zuhe4pd = false;
                                    pugong1num++;
                                    attack1time = 0;
                                }

                            }
                            else if (pugong1num == 1)
                            {
                                if (dis < 6)
                                {
                                    // Step 1 sets zuhe3pd in mode 1 or zuhe4pd in mode 2.
                                    if (gameObject.GetComponent<FjAttack>().shuangchiqiehuan == 1)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                        GetComponent<FjAttack>().state = FjAttack.Hero_Attack.shuangchi_attack1;
                                        GetComponent<FjAttack>().shuangchi_zuhe2pd = false;
                                        GetComponent<FjAttack>().shuangchi_zuhe3pd = true;
                                        GetComponent<FjAttack>().shuangchi_zuhe4pd = false;
                                    }
                                    else if (gameObject.GetComponent<FjAttack>().shuangchiqiehuan == 2)
                                    {
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                        GetComponent<FjAttack>().state = FjAttack.Hero_Attack.shuangchi_attackzhong1;
                                        GetComponent<FjAttack>().shuangchi_fangfanpd = false;
                                        GetComponent<FjAttack>().shuangchi_zuhe2pd = false;
                                        GetComponent<FjAttack>().shuangchi_zuhe3pd = false;
                                        GetComponent<FjAttack>().shuangchi_zuhe4pd = true;
                                    }
                                    pugong1num++;
                                    attack1time = 0;
                                    // Renji ainum 3 units at hard 6 with more than 30 nuqi may
                                    // swap in zhouyin_yunshi on a 40 percent draw, paying 30.
                                    if (renjipd && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().nuqi > 30 && zhuangtai.hard >= 6 && Random.Range(0, 10) < 4 && target.GetComponent<PersonAnimation_nan1>())
                                    {
                                        gameObject.GetComponent<FjHit>().nuqi -= 30;
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                        GetComponent<FjAttack>().state = FjAttack.Hero_Attack.zhouyin_yunshi;
                                        GetComponent<Animation>()["zhouyin_baozou"].time = 0.58f;
                                        attack1time = 2;
                                    }
                                }

                            }
                            else if (pugong1num == 2)
                            {
                                // Step 2, within 6, is shuangchi_attack1 with zuhe2pd set; renji
                                // units may swap in zhouyin_zhongji on a 70 percent draw for 10
                                // nuqi. Farther away it is a qian miss. The step advances either
                                // way and then wraps.
                                if (dis < 6)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.shuangchi_attack1;
                                    GetComponent<FjAttack>().shuangchi_zuhe2pd = true;
                                    GetComponent<FjAttack>().shuangchi_zuhe3pd = false;
                                    GetComponent<FjAttack>().shuangchi_zuhe4pd = false;
                                    if (renjipd && gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && gameObject.GetComponent<FjHit>().nuqi > 10 && zhuangtai.hard >= 4 && Random.Range(0, 10) < 7)
                                    {
                                        gameObject.GetComponent<FjHit>().nuqi -= 10;
                                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                        GetComponent<FjAttack>().state = FjAttack.Hero_Attack.zhouyin_zhongji;
                                        GetComponent<Animation>()["zhouyin_baozou"].time = 0.8f;
                                        attack1time = 2;
                                    }
                                }
                                else
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.miss;
                                    GetComponent<FjAttack>().missfx = "qian";
                                }
                                pugong1num++;

                            }
                            if (pugong1num == 3)
                            {
                                pugong1num = 0;
                            }
                        }
                    }
                }
            }
            else if (zhonglei == 30)
            {
                // zhonglei 30 table, with no projectile reaction and no renji path. Beyond 158 it
                // runs straight in.
                if (dis > 158)
                {
                    paihuaitime = 4;
                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                }
                else
                {
                    if (dis > 1.5f)
                    {
                        // Camera-aligned wander is runqianman in every band. Facing otherwise it
                        // is runqian from 1.6 to 2.2 and runqianman from 2.3 to 2.9.
                        if (Vector3.Angle(transform.forward, xj.transform.forward) < 100)
                        {
                            paihuaitime += Time.deltaTime;
                            if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                            {
                                paihuaitime = 0;
                                paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                            }
                            if (paihuaizitai < 1.9f)
                            {
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqianman;
                            }
                            else if (paihuaizitai < 2.3f)
                            {
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqianman;
                            }
                            else if (paihuaizitai < 2.6f)
                            {
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqianman;
                            }
                            else if (paihuaizitai < 3.1f)
                            {
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqianman;
                            }
                            else
                            {
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqianman;
                            }
                        }
                        else
                        {
                            paihuaitime += Time.deltaTime;
                            if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                            {
                                paihuaitime = 0;
                                paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                            }
                            if (paihuaizitai < 1.9f)
                            {
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                            }
                            else if (paihuaizitai < 2.3f)
                            {
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqian;
                            }
                            else if (paihuaizitai < 2.6f)
                            {
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqianman;
                            }
                            else if (paihuaizitai < 3.1f)
                            {
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqianman;
                            }
                            else
                            {
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.runqianman;
                            }
                        }
                    }
                    else if (dis < 3) //停止
                    {
                        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
                    }
                    // The timer grows at 1.58 per second at any life.
                    attack1time += Time.deltaTime * 1.58f;
                    if (dis > 5 && attack1time < 2 && target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting && target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting && target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli && target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongmiss && target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongmiss_fangli && target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1 && target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3 && target.name != "xiaohuaiqing_ai" && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu_fan)
                    {
                        attack1time = 2;
                    }
                    if (dis < 5 && attack1time < 2)
                    {
                        attack1time = 2;
                    }
                    // With baohuopd, a stunned target (caozuo_nan1.xuanyuntime above 0) lifts the
                    // timer to at least 1.8. With cc 0 the gate then opens after about 0.14
                    // seconds.
                    if (baohuopd && target.name != "xiaohuaiqing_ai" && target.GetComponent<caozuo_nan1>().xuanyuntime > 0 && attack1time < 1.8f)
                    {
                        attack1time = 1.8f;
                    }
                    if (attack1time > 2.015f + cc && zhuangtai.life_nan1 > -1000)
                    {
                        if (!baohuopd)
                        {
                            // Without baohuopd there are four steps chosen by range. Step 0 is
                            // fuzi_attack1 within 6 or fuzi_tiaopi within 18. Step 1 is
                            // fuzi_zhongattack within 7 or tiaopi within 18. Step 2 is
                            // fuzi_xulihengkan within 8 or a qian daodimiss_fuzi within 20. Step 3
                            // is a qian daodimiss_fuzi at any range. Steps whose ranges all fail
                            // wait.
                            if (pugong1num == 0)
                            {
                                if (dis < 6)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fuzi_attack1;
                                    pugong1num++;
                                    attack1time = 0;
                                }
                                else if (dis < 18)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fuzi_tiaopi;
                                    pugong1num++;
                                    attack1time = 0;
                                }

                            }
                            else if (pugong1num == 1)
                            {
                                if (dis < 7)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fuzi_zhongattack;
                                    pugong1num++;
                                    attack1time = 0;
                                }
                                else if (dis < 18)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fuzi_tiaopi;
                                    pugong1num++;
                                    attack1time = 0;

                                }

                            }
                            else if (pugong1num == 2)
                            {
                                if (dis < 8)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fuzi_xulihengkan;
                                    pugong1num++;
                                    attack1time = 0;
                                }
                                else if (dis < 20)
                                {
                                    // daodimiss_fuzi keeps attack1time, so the next step can
                                    // follow as soon as the state leaves attack.
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.daodimiss_fuzi;
                                    GetComponent<FjAttack>().missfx = "qian";
                                    pugong1num++;
                                }

                            }
                            else if (pugong1num == 3)
                            {
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                GetComponent<FjAttack>().state = FjAttack.Hero_Attack.daodimiss_fuzi;
                                GetComponent<FjAttack>().missfx = "qian";
                                pugong1num++;
                            }
                            if (pugong1num == 4)
                            {
                                pugong1num = 0;
                            }
                        }
                        else
                        {
                            // With baohuopd the opening two steps match, except that the step 1
                            // tiaopi sets attack1time to 2. Step 2 is fuzi_xulizadi within 18.
                            // Step 3 is a hou daodimiss_fuzi within 10 or fuzi_penhuo farther.
                            if (pugong1num == 0)
                            {
                                if (dis < 6)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fuzi_attack1;
                                    pugong1num++;
                                    attack1time = 0;
                                }
                                else if (dis < 18)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fuzi_tiaopi;
                                    pugong1num++;
                                    attack1time = 0;
                                }

                            }
                            else if (pugong1num == 1)
                            {
                                if (dis < 7)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fuzi_zhongattack;
                                    pugong1num++;
                                    attack1time = 0;
                                }
                                else if (dis < 18)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fuzi_tiaopi;
                                    pugong1num++;
                                    attack1time = 2;

                                }

                            }
                            else if (pugong1num == 2)
                            {
                                if (dis < 18)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fuzi_xulizadi;
                                    pugong1num++;
                                    attack1time = 0;
                                }
                            }
                            else if (pugong1num == 3)
                            {
                                if (dis < 10)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.daodimiss_fuzi;
                                    GetComponent<FjAttack>().missfx = "hou";
                                    pugong1num++;
                                }
                                else
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fuzi_penhuo;
                                    attack1time = 0;
                                    pugong1num++;
                                }
                            }
                            if (pugong1num == 4)
                            {
                                pugong1num = 0;
                            }
                            // After the step is chosen, a target beyond 15 replaces it with
                            // fuzi_penhuo, while pugong1num keeps the advance the step made.
                            if (dis > 15)
                            {
                                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fuzi_penhuo;
                                attack1time = 0;
                            }
                            // A stunned target replaces the move again: 60 percent fuzi_penhuo and
                            // 40 percent fuzi_zhongattack, and the timer resets.
                            if (target.name != "xiaohuaiqing_ai" && target.GetComponent<caozuo_nan1>().xuanyuntime > 0)
                            {
                                if (Random.Range(0, 10) < 6)
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fuzi_penhuo;
                                }
                                else
                                {
                                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.fuzi_zhongattack;
                                }
                                attack1time = 0;
                            }
                        }
                    }
                }
            }
        }
    }
}
