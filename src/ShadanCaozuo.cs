/*
 * Runs the per-frame AI of one enemy object and drives its sibling ShadanAnimation, ShadanAttack
 * and NavMeshAgent components. Start sets which body parts are visible, removes some child
 * objects, shifts cc by difficulty, finds the spine bone and attaches a map marker prefab. Update
 * passes through gates in a fixed order (entrance delay, opening mode, a 0.3-second freeze,
 * network-client mode), and each gate returns early so later logic cannot overwrite the state it
 * set. Past the gates it chases with the navmesh, fills the fytime meter that picks zhonglei 10
 * attacks from a pugong1num rotation, and chooses states by distance for zhonglei 10 and 11. All
 * decisions read the static zhuangtai settings and are written into ShadanAnimation.state and
 * ShadanAttack.state.
 */
using UnityEngine;
using ralretix;

public class ShadanCaozuo : MonoBehaviour
{
    /// <summary>
    /// Chooses the variant: 10 gets the ditu_boss marker, a navmesh speed of 3 and the fytime
    /// attack rotation; 11 gets the distance-timed attacks at the end of Update. Other values skip
    /// most of the AI branches.
    /// </summary>
    public int zhonglei = 1;
    /// <summary>
    /// For zhonglei 10, picks the fytime rotation: 1 is a four-step cycle gated at fytime 1.8, 2 is
    /// a five-step cycle gated at 1.2 with random special attacks.
    /// </summary>
    public int jieduan = 1; // 阶段
    /// <summary>
    /// Any inspector value is overwritten each Update: true only for a networked game on a
    /// non-host, and then Update ends after the patrol walk animation.
    /// </summary>
    public bool lianwang = false;
    /// <summary>
    /// While positive, the main branch puts the enemy in the xuruo state. Update counts it down at
    /// full or half rate, so it can go below zero, and all checks only compare against 0 and 3.
    /// </summary>
    public float xuruotime = 0;
    /// <summary>
    /// Counted down only on frames that reach the state-selection branch with xuruotime expired;
    /// while positive the state is pomu.
    /// </summary>
    public float pomutime = 0;
    /// <summary>
    /// Enables navmesh chasing beyond 11.5 units, plus the walk animation in network-client mode.
    /// </summary>
    public bool xunlu = false;
    /// <summary>
    /// While true, Update plays the idle clip and returns until timechuchang passes
    /// chuchangtimesuiji.
    /// </summary>
    public bool chuchang = false;
    float timechuchang = 0;
    public Transform target;
    public bool julijin = false;
    /// <summary>
    /// Entrance effect prefab. When it is null, Start skips the entrance and shows the body at
    /// once.
    /// </summary>
    public GameObject chuchangxl;
    /// <summary>
    /// Set to false in the inspector to run the entrance: Start then sets chuchang, and Update
    /// spawns chuchangxl once and sets this flag so the spawn does not repeat.
    /// </summary>
    public bool chuchangpd = false;
    /// <summary>
    /// Random entrance delay of 0.0 to 0.7 s, because Random.Range with ints excludes the upper
    /// bound 8.
    /// </summary>
    float chuchangtimesuiji = 0;
    /// <summary>
    /// Scratch array of this object's transforms and all its children, including inactive ones only
    /// if Unity's default excludes them; reused for the name searches in Start.
    /// </summary>
    private Transform[] trancc;
    public GameObject chuchangwuqi;
    private GameObject xj;
    public Transform Bip01_Spine1;
    /// <summary>
    /// Rises at 0.6 per second in the mid-range band and goes back to 0 when it passes a random
    /// 2.5–3.4 threshold. It is set to 4 when the target is beyond 17 units, so the next threshold
    /// check is passed at once.
    /// </summary>
    float paihuaitime = 3f;
    float paihuaizitai = 0;
    /// <summary>
    /// Delay threshold for the zhonglei 11 attacks: one fires once attack1time exceeds cc - 0.1.
    /// Example: inspector 1.0 on hard 2 becomes 1.5 in Start, so 1.4 s of unbroken accumulation is
    /// needed.
    /// </summary>
    public float cc = 0;
    float attack1time = 0;
    /// <summary>
    /// The first 0.3 s of Update force idle and return, before any other AI runs.
    /// </summary>
    float kaishibudongpd = 0;
    public bool nan = false;
    public GameObject chuchangxj;
    /// <summary>
    /// After 0.4 s, if chuchangxj is set, it is activated and Update returns idle every frame for
    /// as long as this flag stays true; without chuchangxj the flag clears and the AI goes on.
    /// </summary>
    public bool chuchang_new = false; // 新出场时间较慢
    float chuchang_newtime = 0; // 新出场时间
    /// <summary>
    /// Switches Update to the opening-animation path instead of the entrance path. Start then
    /// leaves body visibility alone.
    /// </summary>
    public bool kaichangdh = false; // 是否为开场动画
    /// <summary>
    /// In opening mode before kaichangover, Update returns every frame: idle until timesuiji passes
    /// tiaoyuetimesuiji, attack after that.
    /// </summary>
    public bool kaichang_tiaoyue = false;
    public bool kaichang_paqiang = true;
    /// <summary>
    /// Until true in opening mode, every frame forces the attack state before any other check.
    /// </summary>
    public bool kaichangover = false;
    /// <summary>
    /// Random jump delay of 0.00 to 0.99 s (0..99 × 0.01).
    /// </summary>
    float tiaoyuetimesuiji = 0f;
    float timesuiji = 0;
    /// <summary>
    /// Step in the fytime attack rotation. It wraps to 0 after four steps in jieduan 1 and after
    /// five in jieduan 2.
    /// </summary>
    public int pugong1num;
    /// <summary>
    /// Aggression meter. It rises while not attacking and both sides are alive, drains at 0.85/s
    /// otherwise (including during attacks) and is clamped at 0. Each attack resets it to 0, 2 or
    /// 5, so the gap before the next choice varies.
    /// </summary>
    public float fytime = 0;
    int zhaohuannum = 0; // 召唤数量记录
    /// <summary>
    /// This value and dicitime grow each frame at difficulty-scaled rates: hard 1–2 give 0.125 and
    /// 0.25 per second, 3–4 give 0.5 and 1, 5–6 give 0.75 and 2. Other hard values leave both
    /// unchanged.
    /// </summary>
    float duoshantimejg = 5;
    float dicitime = 5;
    /// <summary>
    /// Set to 1 on every attacking frame. In the mid-range band it counts down while forcing idle,
    /// which gives about a 1-second pause after an attack ends before the approach resumes.
    /// </summary>
    private float gongjitimecc = 0;
    /// <summary>
    /// Its SJ_houbei.jinrupd flag makes the rotation pick special attacks in place of the normal
    /// step.
    /// </summary>
    public GameObject houbei;
    /// <summary>
    /// Distance to target. It is updated only while zhuangtai.QTEpd is false, so during a QTE the
    /// last value is kept.
    /// </summary>
    public float dis = 10;
    public float look_yadianna_time = 0;
    float time_youhua = 0;
    /// <summary>
    /// Body parts are hidden first and then shown again by the entrance path, but only when
    /// zhuangtai.mod_shadan_pifu is null.
    /// </summary>
    void Start()
    {
        xj = Camera.main.gameObject;
        if (kaichangdh == false)
        {
            if (zhuangtai.mod_shadan_pifu == null)
            {
                for (int i = 0; i < this.gameObject.GetComponent<ShadanAnimation>().body.Length; i++)
                {
                    this.gameObject.GetComponent<ShadanAnimation>().body[i].SetActive(false);
                }
            }
            // With an entrance prefab: if chuchangpd is false, the delay starts and the body stays
            // hidden (Update later hands the body array to TongYong_Appear). If chuchangpd is true
            // and chuchang is false, the body is shown now.
            if (chuchangxl != null)
            {
                if (chuchangpd == false)
                {
                    chuchang = true;
                }
                if (chuchangpd == true && chuchang == false)
                {
                    if (zhuangtai.mod_shadan_pifu == null)
                    {
                        for (int i = 0; i < this.gameObject.GetComponent<ShadanAnimation>().body.Length; i++)
                        {
                            this.gameObject.GetComponent<ShadanAnimation>().body[i].SetActive(true);
                        }
                    }
                }
                // Destroy is deferred to the end of the frame, so removing the guaichu children
                // while walking the array is fine; the weapon child is found by name and hidden.
                trancc = this.gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform traa in trancc)
                {
                    if (traa.gameObject.name == "guaichu")
                    {
                        Destroy(traa.gameObject);
                    }
                    if (traa.gameObject.name == "guaichu_new")
                    {
                        Destroy(traa.gameObject);
                    }
                    if (traa.gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface225")
                    {
                        chuchangwuqi = traa.gameObject;
                        chuchangwuqi.SetActive(false);
                    }
                }
                chuchangtimesuiji = Random.Range(0, 8) * 0.1f;
            }
            else
            {
                // No entrance prefab: the entrance is marked done and the body is shown right
                // away.
                chuchang = false;
                chuchangpd = true;
                if (zhuangtai.mod_shadan_pifu == null)
                {
                    for (int i = 0; i < this.gameObject.GetComponent<ShadanAnimation>().body.Length; i++)
                    {
                        this.gameObject.GetComponent<ShadanAnimation>().body[i].SetActive(true);
                    }
                }
            }
        }

        // Difficulty offset on cc: +0.5 for hard 1–2, +0.1 for 3–4, none for 5, −0.1 for 6. Any
        // other hard value leaves the inspector value as it is.
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            cc = cc + 0.5f;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            cc = cc + 0.1f;
        }
        else if (zhuangtai.hard == 5)
        {
            cc = cc;
        }
        else if (zhuangtai.hard == 6)
        {
            cc = cc - 0.1f;
        }
        tiaoyuetimesuiji = Random.Range(0, 100) * 0.01f;
        // If several children share the spine name, the last one found wins.
        trancc = this.gameObject.GetComponentsInChildren<Transform>();
        foreach (Transform traa in trancc)
        {
            if (traa.gameObject.name == "Bip01 Spine1")
            {
                Bip01_Spine1 = traa;
            }
        }
        // zhonglei 10 gets the ditu_boss marker and every other value gets ditu_guai. Either one
        // is parented here and told to follow this object through gensui_new.ren.
        if (this.zhonglei == 10)
        {
            GameObject ranshao = Instantiate(Resources.Load("ditunew/ditu_boss")) as GameObject;
            ranshao.transform.parent = gameObject.transform;
            ranshao.GetComponent<gensui_new>().ren = this.gameObject;
        }
        else
        {
            GameObject ranshao = Instantiate(Resources.Load("ditunew/ditu_guai")) as GameObject;
            ranshao.transform.parent = gameObject.transform;
            ranshao.GetComponent<gensui_new>().ren = this.gameObject;
        }
    }
    private void Update()
    {
        time_youhua += Time.deltaTime;
        // Offline games and hosts run the full AI; only networked clients get lianwang and the
        // animation-only branch below.
        if (NetMgr.isNetGame == false)
        {
            lianwang = false;
        }
        else
        {
            if (NetMgr.isHost == true)
            {
                lianwang = false;
            }
            else
            {
                lianwang = true;
            }
        }
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            duoshantimejg += Time.deltaTime * 0.5f * 0.25f;
            dicitime += Time.deltaTime * 0.25f;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            duoshantimejg += Time.deltaTime * 0.5f;
            dicitime += Time.deltaTime;
        }
        else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
        {
            duoshantimejg += Time.deltaTime * 0.5f * 1.5f;
            dicitime += Time.deltaTime * 2f;
        }
        if (Input.GetKey(KeyCode.M))
        {
        }
        if (kaichangdh == false)
        {
            // This check runs before the timer below advances, so the effect spawns on the frame
            // after the hold is released. Example: a 0.0 s delay releases on frame 1 and spawns on
            // frame 2.
            if (chuchangpd == false && timechuchang > chuchangtimesuiji)
            {
                chuchangpd = true;
                GameObject ranshao = Instantiate(chuchangxl, this.gameObject.transform.position, this.gameObject.transform.rotation);
                if (zhuangtai.mod_shadan_pifu == null)
                {
                    ranshao.GetComponent<TongYong_Appear>().Origcc = this.gameObject.GetComponent<ShadanAnimation>().body;
                }
            }
            if (chuchang == true)
            {
                timechuchang += Time.deltaTime;
                if (timechuchang < chuchangtimesuiji)
                {
                    // The return keeps the freeze and all AI from running until the delay has
                    // passed.
                    GetComponent<Animation>().Play("putongdaiji");
                    return;
                }
                else
                {
                    chuchang = false;
                }
            }
            if (chuchang_new == true) // 新出场时间较慢
            {
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime > 0.4f)
                {
                    if (chuchangxj)
                    {
                        chuchangxj.SetActive(true);
                        GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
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
            if (kaichangover == false)
            {
                // Opening mode forces attack each frame until kaichangover is true.
                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.attack;
                if (kaichang_paqiang)
                {
                }
                if (kaichang_tiaoyue) // 跳跃
                {
                    timesuiji += Time.deltaTime;
                    if (timesuiji < tiaoyuetimesuiji)
                    {
                        gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
                    }
                    return;
                }
            }
            if (gameObject.GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.idle)
            {
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime < 0f)
                {
                    return;
                }
            }

        }
        if (kaishibudongpd < 0.3f)
        {
            kaishibudongpd += Time.deltaTime;
            // Also makes sure the idle clip plays during the freeze, whatever state earlier gates
            // left.
            gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
            GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
            return;
        }
        // Client mode plays only the walk clip, and only while state is die, which is the state
        // the offline chase branch sets while walking.
        if (lianwang == true) //连网怪物模式
        {
            if (xunlu == true)//巡逻
            {
                if (gameObject.GetComponent<ShadanAnimation>().state != ShadanAnimation.Hero_State.attack)
                {
                    if (gameObject.GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.die)
                    {
                        GetComponent<Animation>().CrossFade("walk", 0.2f);
                        // Walk speed is halved during the clip windows 0.15–0.18 s and 1.15–1.18
                        // s; zhonglei 11 runs 1.2 times faster. Example: shijianzanting 1 and
                        // zhonglei 10 give 0.45 inside a window and 0.9 outside. Other zhonglei
                        // values leave the speed unchanged.
                        if ((GetComponent<Animation>()["walk"].time > 0.15f && GetComponent<Animation>()["walk"].time < 0.18f) || (GetComponent<Animation>()["walk"].time > 1.15f && GetComponent<Animation>()["walk"].time < 1.18f))
                        {
                            if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
                            {
                                GetComponent<Animation>()["walk"].speed = 0.9f * zhuangtai.shijianzanting * 0.5f * 1.0f;
                            }
                            else if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
                            {
                                GetComponent<Animation>()["walk"].speed = 0.9f * zhuangtai.shijianzanting * 0.5f * 1.0f * 1.2f;
                            }
                        }
                        else
                        {
                            if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
                            {
                                GetComponent<Animation>()["walk"].speed = 0.9f * zhuangtai.shijianzanting * 1.0f;
                            }
                            else if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
                            {
                                GetComponent<Animation>()["walk"].speed = 0.9f * zhuangtai.shijianzanting * 1.0f * 1.2f;
                            }
                        }
                        // Wraps the clip time back to 0 by hand once it passes the clip length.
                        if (this.GetComponent<Animation>()["walk"].time > this.GetComponent<Animation>()["walk"].length)
                        {
                            this.GetComponent<Animation>()["walk"].time = 0;
                        }
                    }
                }
            }
            return;
        }

        // When the target is deactivated, a new one is taken from the guai on ShadanHit.wupin, for
        // both this script and ShadanAnimation.
        if (target.gameObject.activeSelf == false)
        {
            GetComponent<ShadanAnimation>().target = gameObject.GetComponent<ShadanHit>().wupin.GetComponent<guai>().target;
            target = gameObject.GetComponent<ShadanHit>().wupin.GetComponent<guai>().target;
        }
        if (zhuangtai.QTEpd == false)
        {
            dis = Vector3.Distance(target.position, this.gameObject.transform.position);
        }
        if (dis < 2.1f)
        {
            if (target.gameObject.GetComponent<PersonAnimation_nan1>().movez != 0)
            {

            }
        }
        // Stops navmesh steering in these states so it does not fight attack, hit or idle
        // movement; the GetComponent check allows objects with no agent here.
        if (gameObject.GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.idle || gameObject.GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.runhou || gameObject.GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.attack || gameObject.GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.hit)
        {
            if (GetComponent<UnityEngine.AI.NavMeshAgent>())
            {
                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            }
        }
        // Offline with the player dead: idle unless an attack or hit is already under way.
        if (zhuangtai.life_nan1 <= 0 && gameObject.GetComponent<ShadanAnimation>().state != ShadanAnimation.Hero_State.attack && gameObject.GetComponent<ShadanAnimation>().state != ShadanAnimation.Hero_State.hit && !NetMgr.isNetGame)
        {
            gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
            return;
        }
        else if (xunlu == true && gameObject.GetComponent<ShadanAnimation>().state != ShadanAnimation.Hero_State.attack && gameObject.GetComponent<ShadanAnimation>().state != ShadanAnimation.Hero_State.hit && gameObject.GetComponent<ShadanAnimation>().state != ShadanAnimation.Hero_State.xuruo)
        {
            // Chases beyond 11.5 units at 3 (zhonglei 10) or 2 units per second, times
            // shijianzanting and ShadanAnimation.jiansu; example 3 × 1 × 0.5 = 1.5. The return
            // skips all attack logic while chasing.
            if (dis > 11.5f)
            {
                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(target.transform.position);
                if (zhonglei == 10)
                {
                    GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 3.0f * zhuangtai.shijianzanting * gameObject.GetComponent<ShadanAnimation>().jiansu;
                }
                else
                {
                    GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 2.0f * zhuangtai.shijianzanting * gameObject.GetComponent<ShadanAnimation>().jiansu;
                }
                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.die;
                GetComponent<Animation>().CrossFade("walk", 0.2f);
                if ((GetComponent<Animation>()["walk"].time > 0.15f && GetComponent<Animation>()["walk"].time < 0.18f) || (GetComponent<Animation>()["walk"].time > 1.15f && GetComponent<Animation>()["walk"].time < 1.18f))
                {
                    if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
                    {
                        GetComponent<Animation>()["walk"].speed = 0.9f * zhuangtai.shijianzanting * 0.5f * 1.0f;
                    }
                    else if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
                    {
                        GetComponent<Animation>()["walk"].speed = 0.9f * zhuangtai.shijianzanting * 0.5f * 1.0f * 1.2f;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
                    {
                        GetComponent<Animation>()["walk"].speed = 0.9f * zhuangtai.shijianzanting * 1.0f;
                    }
                    else if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
                    {
                        GetComponent<Animation>()["walk"].speed = 0.9f * zhuangtai.shijianzanting * 1.0f * 1.2f;
                    }
                }
                if (this.GetComponent<Animation>()["walk"].time > this.GetComponent<Animation>()["walk"].length)
                {
                    this.GetComponent<Animation>()["walk"].time = 0;
                }
                return;
            }
            else if (dis < 11.5f && dis > 11)
            {

            }
            else
            {
                // Within 11 units the agent is turned off; between 11 and 11.5 it keeps its
                // previous enabled state, which stops flickering at the edge.
                GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            }
        }
        else
        {
            GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        }
        // Counter while weakened: xuruotime in (0, 3), target named "fj", and zhuangtai fenshen,
        // zantingtime and Zantingpd all clear. It forces attack5. Zeroing xuruotime makes it fire
        // only once per weakened spell.
        if (xuruotime > 0 && xuruotime < 3 && target.gameObject.name == "fj" && zhuangtai.fenshen <= 0 && zhuangtai.zantingtime <= 0 && zhuangtai.Zantingpd == false)
        {
            gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.attack;
            gameObject.GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.attack5;
            fytime = 5;
            xuruotime = 0;
        }
        // The meter fills only when not attacking, not weakened and still alive; offline it also
        // needs the player alive.
        if ((gameObject.GetComponent<ShadanAnimation>().state != ShadanAnimation.Hero_State.attack && zhuangtai.life_nan1 > 0 && xuruotime <= 0 && gameObject.GetComponent<ShadanHit>().life > 0 && !NetMgr.isNetGame) || (gameObject.GetComponent<ShadanAnimation>().state != ShadanAnimation.Hero_State.attack && xuruotime <= 0 && gameObject.GetComponent<ShadanHit>().life > 0 && NetMgr.isNetGame))
        {
            if (target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong3 || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1)
            {
                // Rises faster, 3.5 per second, while the target is in those two attack states.
                fytime += Time.deltaTime * 3.5f;
            }
            else
            {

                // Base rate is 0.7/0.8/0.9/1.0 × 2 × 1.18 per second by difficulty. Example: hard
                // 3 gives 1.888/s, so from 0 the 1.8 gate is reached in about 0.95 s. Other hard
                // values add nothing.
                if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                {
                    fytime += Time.deltaTime * 0.7f * 2 * 1.18f;
                }
                if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                {
                    fytime += Time.deltaTime * 0.8f * 2 * 1.18f;
                }
                if (zhuangtai.hard == 5)
                {
                    fytime += Time.deltaTime * 0.9f * 2 * 1.18f;
                }
                if (zhuangtai.hard == 6)
                {
                    fytime += Time.deltaTime * 1.0f * 2 * 1.18f;
                }
            }

            // Jieduan 1 rotation. It is skipped while ShadanHit is in hit10, and fytime keeps
            // climbing during that time.
            if (fytime > 1.8f && zhonglei == 10 && jieduan == 1)
            {
                if (gameObject.GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.hit && gameObject.GetComponent<ShadanHit>().state == ShadanHit.Hero_Hit.hit10)
                {

                }
                else
                {
                    // Only reachable if fytime grew past 15 while the rotation was held back, as
                    // in the hit10 case above.
                    if (fytime > 15)
                    {
                        gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.attack;
                        gameObject.GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.attack3;
                        fytime = 2;
                        return;
                    }
                    else if (houbei.GetComponent<SJ_houbei>().jinrupd)
                    {
                        gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.attack;
                        gameObject.GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.attack6;
                        fytime = 2;
                        return;
                    }
                    else
                    {
                        // Each step runs toward the target while it is farther than the step's
                        // range and fytime is under 8. Past that, the attack fires at any
                        // distance. Ranges 4, 25, 11, 7 give attack1, attack1, attack4, attack6.
                        if (pugong1num == 0)
                        {
                            if (dis > 4 && fytime < 8)
                            {
                                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.runqian;
                            }
                            else
                            {
                                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.attack;
                                gameObject.GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.attack1;
                                this.pugong1num = this.pugong1num + 1;
                                // Resetting to 2 instead of 0 shortens the wait after the first
                                // step. Example: a 1-second attack drains this to 1.15, and about
                                // 0.34 s at hard 3 reaches 1.8 again.
                                fytime = 2;
                            }
                        }
                        else if (pugong1num == 1)
                        {
                            if (dis > 25 && fytime < 8)
                            {
                                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.runqian;
                            }
                            else
                            {
                                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.attack;
                                gameObject.GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.attack1;
                                this.pugong1num = this.pugong1num + 1;
                                fytime = 0;
                            }
                        }
                        else if (pugong1num == 2)
                        {
                            if (dis > 11 && fytime < 8)
                            {
                                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.runqian;
                            }
                            else
                            {
                                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.attack;
                                gameObject.GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.attack4;
                                this.pugong1num = this.pugong1num + 1;
                                fytime = 0;
                            }
                        }
                        else if (pugong1num == 3)
                        {
                            if (dis > 7 && fytime < 8)
                            {
                                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.runqian;
                            }
                            else
                            {
                                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.attack;
                                gameObject.GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.attack6;
                                this.pugong1num = this.pugong1num + 1;
                                fytime = 0;
                            }
                        }
                        // At most one step runs per frame, so this wraps the index right after the
                        // fourth step.
                        if (pugong1num >= 4)
                        {
                            pugong1num = 0;
                        }
                    }
                }
            }
            else if (fytime > 1.2f && zhonglei == 10 && jieduan == 2)
            {
                // Jieduan 2 rotation with a lower 1.2 gate. Again it is skipped during hit10.
                if (gameObject.GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.hit && gameObject.GetComponent<ShadanHit>().state == ShadanHit.Hero_Hit.hit10)
                {
                }
                else
                {

                    // fytime goes past 5 only when the meter keeps rising without an attack, for
                    // example during a long run. Then a coin flip picks attack2 or, by
                    // shijianzanting_shadan, attack5 or attack3.
                    if (fytime > 5)
                    {
                        gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.attack;
                        if (Random.Range(0, 10) < 5)
                        {
                            gameObject.GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.attack2;
                        }
                        else
                        {
                            if (zhuangtai.shijianzanting_shadan > 0.8f)
                            {
                                gameObject.GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.attack5;
                            }
                            else
                            {
                                gameObject.GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.attack3;
                            }
                        }
                        fytime = 5;
                        return;
                    }
                    else if (houbei.GetComponent<SJ_houbei>().jinrupd)
                    {
                        gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.attack;
                        // Random.Range(0, 10) gives 0..9: 40% attack6, 40% attack4, 20% attack5.
                        int i = Random.Range(0, 10);
                        if (i < 4)
                        {
                            gameObject.GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.attack6;
                        }
                        else if (i < 8)
                        {
                            gameObject.GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.attack4;
                        }
                        else
                        {
                            gameObject.GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.attack5;
                        }
                        fytime = 5;
                        return;
                    }
                    else
                    {
                        // Ranges 4, 25, 11, 21, 7 give attack1, attack2, attack4, attack5,
                        // attack7, with resets of 2, 0, 5, 5, 0. After a reset to 5, the attack's
                        // drain keeps the meter below 5, so the next step runs normally.
                        if (pugong1num == 0)
                        {
                            if (dis > 4 && fytime < 8)
                            {
                                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.runqian;
                            }
                            else
                            {
                                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.attack;
                                gameObject.GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.attack1;
                                this.pugong1num = this.pugong1num + 1;
                                fytime = 2;
                            }
                        }
                        else if (pugong1num == 1)
                        {
                            if (dis > 25 && fytime < 8)
                            {
                                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.runqian;
                            }
                            else
                            {
                                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.attack;
                                gameObject.GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.attack2;
                                this.pugong1num = this.pugong1num + 1;
                                fytime = 0;
                            }
                        }
                        else if (pugong1num == 2)
                        {
                            if (dis > 11 && fytime < 8)
                            {
                                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.runqian;
                            }
                            else
                            {
                                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.attack;
                                gameObject.GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.attack4;
                                this.pugong1num = this.pugong1num + 1;
                                fytime = 5;
                            }
                        }
                        else if (pugong1num == 3)
                        {
                            if (dis > 21 && fytime < 8)
                            {
                                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.runqian;
                            }
                            else
                            {
                                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.attack;
                                gameObject.GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.attack5;
                                this.pugong1num = this.pugong1num + 1;
                                fytime = 5;
                            }
                        }
                        else if (pugong1num == 4)
                        {
                            if (dis > 7 && fytime < 8)
                            {
                                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.runqian;
                            }
                            else
                            {
                                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.attack;
                                gameObject.GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.attack7;
                                this.pugong1num = this.pugong1num + 1;
                                fytime = 0;
                            }
                        }
                        // Wraps after the fifth step.
                        if (pugong1num >= 5)
                        {
                            pugong1num = 0;
                        }
                    }
                }
            }
        }
        else
        {
            // Drains the meter during attacks and weakened or dead periods; the clamp keeps it at
            // 0.
            if (fytime > 0)
            {
                fytime -= Time.deltaTime * 0.85f;
            }
            else
            {
                fytime = 0;
            }
        }

        // xuruotime runs at full speed only when shijianzanting is exactly 1, and at half speed
        // otherwise.
        if (zhuangtai.shijianzanting == 1)
        {
            xuruotime -= Time.deltaTime;
        }
        else
        {
            xuruotime -= Time.deltaTime * 0.5f;
        }

        if (gameObject.GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.hit)
        {

        }
        else if (zhuangtai.QTEpd == true || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.bgoujiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.shixuejiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tufujiaohu || (target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && target.gameObject.GetComponent<Animation>()["siwang1"].time > 1f) || (target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && target.gameObject.GetComponent<Animation>()["siwang_quan"].time > 1f) || (target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 && target.gameObject.GetComponent<Animation>()["siwang2"].time > 0.8f) || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo_fuhuo || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai1 || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhanbai2 || zhuangtai.duihuapd == true || zhuangtai.Zantingpd == true)
        {

            // Forced idle during QTEs, dialogue, pause, target interactions or defeat, and late in
            // the target's death clips. Clearing fytime means no charged attack fires once these
            // end.
            gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
            fytime = 0;

        }
        else
        {
            if (gameObject.GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.attack)
            {
                // Keeps the post-attack cooldown at 1 for as long as the attack lasts, so the
                // countdown starts when the attack ends.
                this.gongjitimecc = 1;
                // Makes this enemy the "fj" target's target_guai once that target has been idle
                // for more than 2.
                if (target.name == "fj" && target.GetComponent<caozuo_nan1>().target_idletime > 2)
                {
                    target.GetComponent<PersonAnimation_nan1>().target_guai = this.gameObject.transform;
                }
            }
            else if (gameObject.GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.jumpdaiji)
            {

            }
            else if (gameObject.GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.jumpluodi)
            {

            }
            else if (gameObject.GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.runqiankuai)
            {

            }
            else if (target.name == "fj" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
            {

            }
            else
            {
                if (xuruotime > 0)
                {
                    // Being weakened takes priority over pomu and distance logic.
                    gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.xuruo;
                }
                else
                {
                    // pomutime only counts down on frames that reach this branch.
                    pomutime -= Time.deltaTime;
                    if (pomutime > 0)
                    {
                        gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.pomu;
                    }
                    else
                    {
                        // Once Shadan_shixiang is enabled, control is handed over: this script and
                        // ShadanAnimation are disabled, and Update stops until something enables
                        // them again.
                        if (gameObject.GetComponent<Shadan_shixiang>())
                        {
                            if (gameObject.GetComponent<Shadan_shixiang>().enabled)
                            {
                                if (this.zhonglei == 11)
                                {
                                    gameObject.GetComponent<HeadLookController>().effect = 0;
                                }
                                this.enabled = false;
                                gameObject.GetComponent<ShadanAnimation>().enabled = false;
                                return;
                            }
                            else
                            {
                                gameObject.GetComponent<HeadLookController>().effect = 1;
                            }
                        }


                        // Boss bands: beyond 17 run; 5.1–17 cooldown idle, then run; under 3.6
                        // idle; 3.6–5.1 keeps the current state. The boss attacks only through the
                        // fytime rotation.
                        if (zhonglei == 10 && gameObject.GetComponent<ShadanHit>().life > 0)
                        {
                            if (dis > 17)
                            {
                                paihuaitime = 4;
                                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.runqian;
                            }
                            else if (dis > 5.1f)
                            {
                                if (this.gongjitimecc > 0)
                                {
                                    this.gongjitimecc -= Time.deltaTime;
                                    gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
                                }
                                else
                                {
                                    paihuaitime += Time.deltaTime * 0.6f;
                                    // The threshold is rerolled every frame, from 2.5 to 3.4
                                    // (25..34 × 0.1).
                                    if (paihuaitime > Random.Range(25, 35) * 0.1f)
                                    {
                                        paihuaitime = 0;
                                        paihuaizitai = Random.Range(16, 30) * 0.1f;
                                    }
                                    gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.runqian;
                                }
                            }
                            else if (dis < 3.6f)
                            {
                                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
                                attack1time = 0;
                            }
                        }
                        // zhonglei 11 bands: beyond 17 run; 5–17 cooldown, then run with an
                        // attack4 window at 5–6; under 4.5 attack7 after a delay, else idle; 4.5–5
                        // keeps the current state.
                        if (zhonglei == 11 && gameObject.GetComponent<ShadanHit>().life > 0)
                        {
                            if (dis > 17)
                            {
                                paihuaitime = 4;
                                gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.runqian;
                            }
                            else if (dis > 5)
                            {
                                if (this.gongjitimecc > 0)
                                {
                                    this.gongjitimecc -= Time.deltaTime;
                                    gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
                                }
                                else
                                {
                                    paihuaitime += Time.deltaTime * 0.6f;
                                    if (paihuaitime > Random.Range(25, 35) * 0.1f)
                                    {
                                        paihuaitime = 0;
                                        paihuaizitai = Random.Range(16, 30) * 0.1f;
                                    }
                                    gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.runqian;
                                    if (dis > 5 && dis < 6)//攻击
                                    {
                                        // On hard above 10 the delay always builds. Otherwise it
                                        // builds only while the static guai.guaiattack is false
                                        // and restarts from 0 while it is true.
                                        if (zhuangtai.hard > 10)
                                        {
                                            attack1time += Time.deltaTime;
                                        }
                                        else if (guai.guaiattack == false)
                                        {
                                            attack1time += Time.deltaTime;
                                        }
                                        else
                                        {
                                            attack1time = 0;
                                        }
                                        // Needs the player alive. Example: cc 1.5 means 1.4 s
                                        // inside the band before attack4.
                                        if (attack1time > cc - 0.1f && zhuangtai.life_nan1 > 0)
                                        {
                                            gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.attack;
                                            gameObject.GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.attack4;
                                            attack1time = 0;
                                        }
                                    }
                                }
                            }
                            else if (dis < 4.5f)
                            {
                                // Same delay rules as the attack4 window, but gating the close
                                // attack7.
                                if (zhuangtai.hard > 10)
                                {
                                    attack1time += Time.deltaTime;
                                }
                                else if (guai.guaiattack == false)
                                {
                                    attack1time += Time.deltaTime;
                                }
                                else
                                {
                                    attack1time = 0;
                                }
                                if (attack1time > cc - 0.1f && zhuangtai.life_nan1 > 0)
                                {
                                    gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.attack;
                                    gameObject.GetComponent<ShadanAttack>().state = ShadanAttack.Hero_Attack.attack7;
                                    attack1time = 0;
                                }
                                else
                                {
                                    // Waits in idle while the delay builds.
                                    gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
                                }
                            }
                        }
                    }
                }
            }
        }
    }
}
