using UnityEngine;

/*
 飞僵操作
 * */
public class FlCaozuo : MonoBehaviour
{
    /*
 1默认
2乞丐
3商人
4狩鬼
*/
    public int zhonglei = 1;



    public bool ruo;
    /// <summary>
    /// Counts down in Update only on frames that pass every earlier gate; while it is above zero
    /// the state is forced to xuruo each frame and movement and attacks are skipped.
    /// </summary>
    public float xuruotime;
    /// <summary>
    /// Counts down only on frames where xuruotime is already spent, so pomu follows xuruo when both
    /// are set; while it is above zero the state is forced to pomu.
    /// </summary>
    public float pomutime;
    /// <summary>
    /// When true, the character chases the target with its NavMeshAgent while farther than 11.5;
    /// when false, the agent is switched off before movement is chosen.
    /// </summary>
    public bool xunlu;

    /// <summary>
    /// While true, Update plays daiji and returns until timechuchang passes the random entrance
    /// delay; Start sets it when an entrance prefab exists and its spawn is still pending.
    /// </summary>
    public bool chuchang;
    float timechuchang;
    /// <summary>
    /// The character being fought. Its components are read every frame without null checks. When
    /// its GameObject is inactive, it is replaced by the target of the guai component found through
    /// FlHit.wupin.
    /// </summary>
    public Transform target;
    public bool julijin;
    /// <summary>
    /// Prefab spawned once at this character's position and rotation when the entrance delay ends;
    /// when null, Start skips the entrance and shows the body at once.
    /// </summary>
    public GameObject chuchangxl;
    /// <summary>
    /// Becomes true once the entrance prefab has been spawned, or in Start when there is no prefab,
    /// so the spawn in Update happens at most once.
    /// </summary>
    public bool chuchangpd;
    /// <summary>
    /// Random entrance delay: Random.Range(0, 15) returns an integer from 0 to 14, so the delay is
    /// 0 to 1.4 s in steps of 0.1.
    /// </summary>
    float chuchangtimesuiji;
    /// <summary>
    /// Scratch array holding every Transform under this object, including the object itself, filled
    /// by GetComponentsInChildren in Start.
    /// </summary>
    Transform[] trancc;
    /// <summary>
    /// Child found in Start by its full mesh name and hidden there; it is left unchanged if no
    /// child has that name.
    /// </summary>
    public GameObject chuchangwuqi;
    /// <summary>
    /// Main camera object; its forward direction is compared with this character's forward to
    /// choose between sideways and forward moves while circling.
    /// </summary>
    GameObject xj;

    /// <summary>
    /// Time since the last random pick of paihuaizitai. It is set to 4 while the target is beyond
    /// 18, which is above every threshold from 2.5 to 3.4, so a fresh pick happens on the first
    /// frame back in range.
    /// </summary>
    float paihuaitime = 3;
    /// <summary>
    /// Random value from 1.6 to 2.9 in steps of 0.1 that selects the movement state while circling.
    /// For example, 2.0 gives runzuo when facing along the camera and runqianman otherwise, while
    /// 2.7 gives runqian in both cases.
    /// </summary>
    float paihuaizitai;
    /// <summary>
    /// Set in Start to the child named Bip01 Spine1; left as it was if no child has that name.
    /// </summary>
    public Transform Bip01_Spine1;


    /// <summary>
    /// Extra seconds added to the 2.15 s attack wait. Start adds 0.35 for hard 1 or 2, adds 0.15
    /// for hard 3 or 4, adds nothing for hard 5 and subtracts 0.1 for hard 6. Starting from 0, the
    /// wait therefore becomes 2.5, 2.3, 2.15 or 2.05 s.
    /// </summary>
    public float cc;
    /// <summary>
    /// Counts up on each frame that reaches the attack logic. The next step of the cycle may start
    /// once it exceeds 2.15 + cc, and passing 7 forces a ranged attack.
    /// </summary>
    public float attack1time;//普攻cd
    /// <summary>
    /// Time spent in the initial hold; for the first 0.3 s of frames that reach it, the character
    /// is kept idle playing daiji.
    /// </summary>
    float kaishibudongpd;
    public bool nan;
    /// <summary>
    /// Object activated 0.4 s after chuchang_new is set; while it exists, Update stops at that step
    /// every frame.
    /// </summary>
    public GameObject chuchangxj;
    public bool chuchang_new;
    /// <summary>
    /// Timer for the chuchang_new step. On the opening path it also serves as the idle wait, where
    /// frames return while it is still below zero.
    /// </summary>
    float chuchang_newtime;

    /// <summary>
    /// Selects the scripted opening path instead of the entrance path; when true, Start leaves body
    /// visibility and the entrance fields untouched.
    /// </summary>
    public bool kaichangdh;
    /// <summary>
    /// Opening move: while kaichangover is false, this forces FlAttack into paqiang1 every frame.
    /// </summary>
    public bool kaichang_paqiang = true;
    /// <summary>
    /// Opening move: forces tiaoyue and holds idle until timesuiji passes tiaoyuetimesuiji. It is
    /// checked after kaichang_paqiang, so it wins when both are true.
    /// </summary>
    public bool kaichang_tiaoyue;
    /// <summary>
    /// Once true, the opening no longer forces attack states, and normal gates take over.
    /// </summary>
    public bool kaichangover;
    /// <summary>
    /// Random start delay for the tiaoyue opening, 0 to 0.99 s, set in Start from Random.Range(0,
    /// 100) * 0.01.
    /// </summary>
    float tiaoyuetimesuiji;
    float timesuiji;


    /// <summary>
    /// Dodge meter. It starts at 5, grows each frame at a rate set by the hard level, and above 6
    /// lets a zhonglei 2 or 3 character dodge or counter while attacking. At 0.5 per second for
    /// hard 3 or 4 the first dodge is ready after 2 s. At 0.125 for hard 1 or 2 it takes 8 s, and
    /// at 0.75 for hard 5 or 6 about 1.33 s.
    /// </summary>
    float duoshantimejg = 5;
    /// <summary>
    /// Position 0 to 3 in the four-step attack cycle; it advances only when a step actually starts
    /// and wraps to 0 after step 3.
    /// </summary>
    public int pugong1num;
    /// <summary>
    /// Position shared by the guard-counter cycle, which wraps at 3, and the in-attack dodge cycle,
    /// which wraps at 2. When the counter leaves it at 2, the dodge branch sets no new attack kind
    /// and only resets it to 0.
    /// </summary>
    public int pugong2num;

    /// <summary>
    /// Guard meter. It rises while this character is blocking or being hit, and faster when the
    /// target uses a heavy move. At 3.4 it triggers a counter and resets; otherwise it drains at
    /// 10.85 per second.
    /// </summary>
    public float fytime;
    /// <summary>
    /// Lets qiankongfan start at most once per attack wait; it is cleared whenever attack1time is
    /// below 2.
    /// </summary>
    bool qiankongfanpd;
    /// <summary>
    /// Distance to the target, refreshed only when zhuangtai.QTEpd is false; during a QTE the last
    /// value stays in use.
    /// </summary>
    float dis;
    /// <summary>
    /// Runs once before the first Update. On the entrance path it decides which body parts are
    /// shown, removes the guaichu and guaichu_new children, hides the weapon child and draws the
    /// entrance delay. On every path it then shifts cc by hard level, draws the tiaoyue delay and
    /// finds the spine bone.
    /// </summary>
    private void Start()
    {
        // Camera.main must exist at start, since its GameObject is read without a check.
        xj = Camera.main.gameObject;
        if (!kaichangdh)
        {
            // With no skin mod set in zhuangtai.mod_fl_pifu, the character's own body parts from
            // FlAnimation.body are hidden first, and the branches below decide when they reappear.
            // FlAnimation must be on this object with a body array.
            if (zhuangtai.mod_fl_pifu == null)
            {
                for (int i = 0; i < this.gameObject.GetComponent<FlAnimation>().body.Length; i++)
                {
                    this.gameObject.GetComponent<FlAnimation>().body[i].SetActive(false);
                }
            }


            if (chuchangxl != null)
            {
                // With a prefab present and the spawn not yet done, the entrance wait is started.
                if (!chuchangpd)
                    chuchang = true;
                // If the spawn is already flagged done and no entrance wait is running, the body
                // is shown right away instead of waiting for the prefab.
                if (chuchangpd && !chuchang && zhuangtai.mod_fl_pifu == null)
                {
                    for (int i = 0; i < this.gameObject.GetComponent<FlAnimation>().body.Length; i++)
                    {
                        this.gameObject.GetComponent<FlAnimation>().body[i].SetActive(true);
                    }
                }

                // Destroy takes effect at the end of the frame, so removing the marker children
                // does not disturb the loop over the cached array.
                trancc = this.gameObject.GetComponentsInChildren<Transform>();//获取所有子物体
                foreach (Transform tt in trancc)
                {
                    if (tt.gameObject.name == "guaichu")
                    {
                        Destroy(tt.gameObject);
                    }
                    if (tt.gameObject.name == "guaichu_new")
                    {
                        Destroy(tt.gameObject);
                    }
                    if (tt.gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface225")
                    {
                        chuchangwuqi = tt.gameObject;
                        chuchangwuqi.SetActive(false);
                    }
                }
                chuchangtimesuiji = Random.Range(0, 15) * 0.1f;
            }
            else
            {
                // No prefab: the entrance is skipped and marked done so Update never tries to
                // spawn, and the body is shown at once if no skin mod is active.
                chuchang = false;
                chuchangpd = true;
                if (zhuangtai.mod_fl_pifu == null)
                {
                    for (int i = 0; i < this.gameObject.GetComponent<FlAnimation>().body.Length; i++)
                    {
                        this.gameObject.GetComponent<FlAnimation>().body[i].SetActive(true);
                    }
                }
            }
        }



        // Values of hard outside 1 to 6 leave cc unchanged.
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            cc += 0.35f;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            cc += 0.15f;
        }
        else if (zhuangtai.hard == 5)
        {
            cc = cc + 0;
        }
        else if (zhuangtai.hard == 6)
        {
            cc -= 0.1f;
        }

        tiaoyuetimesuiji = Random.Range(0, 100) * 0.01f;


        // Searched again on every path, because the array above is only filled on the entrance
        // path; if several children share the name, the last one found wins.
        trancc = this.gameObject.GetComponentsInChildren<Transform>();//获取所有子物体
        foreach (Transform tt in trancc)
        {
            if (tt.gameObject.name == "Bip01 Spine1")
            {
                Bip01_Spine1 = tt;
            }
        }


    }
    /// <summary>
    /// Per-frame decision. Order matters: the dodge meter and head look run every frame, then each
    /// gate below may return early. Later logic such as the attack cycle runs only when the
    /// character is out of the entrance, alive, not hit or attacking, not paused and not weakened.
    /// </summary>
    private void Update()
    {
        // The dodge meter pauses only while the target is attacking and this character is in
        // xuligongji_yinji; hard levels outside 1 to 6 never fill it. The target must carry
        // PersonAnimation_nan1 and this object must carry FlAttack, since both are read every
        // frame.
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack
                && this.gameObject.GetComponent<FlAttack>().state == FlAttack.Hero_Attack.xuligongji_yinji)
            {

            }
            else
            {
                duoshantimejg += Time.deltaTime * 0.5f * 0.25f;
            }
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack
                && this.gameObject.GetComponent<FlAttack>().state == FlAttack.Hero_Attack.xuligongji_yinji)
            {

            }
            else
            {
                duoshantimejg += Time.deltaTime * 0.5f;
            }
        }
        else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
        {
            if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack
&& this.gameObject.GetComponent<FlAttack>().state == FlAttack.Hero_Attack.xuligongji_yinji)
            {

            }
            else
            {
                duoshantimejg += Time.deltaTime * 0.5f * 1.5f;
            }
        }


        if (Input.GetKey(KeyCode.P))
        {
        }




        //头部开始
        if (this.gameObject.GetComponent<HeadLookController>())
        {
            // Head tracking gets full effect outside the hit, attack, xuruo and pomu states and no
            // effect inside them.
            if (this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.hit
               || this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.attack
               || this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.xuruo
                || this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.pomu)
            {
                this.gameObject.GetComponent<HeadLookController>().effect = 0;
                this.gameObject.GetComponent<HeadLookController>().enabled = false;
            }
            else
            {
                this.gameObject.GetComponent<HeadLookController>().effect = 1;
                this.gameObject.GetComponent<HeadLookController>().enabled = true;
            }

            this.gameObject.GetComponent<HeadLookController>().enabled = false;
        }
        //头部结束

        if (!kaichangdh)
        {
            // Spawns the entrance prefab once the delay has passed. timechuchang only grows while
            // chuchang is true, so the spawn fires on the frame after the wait ends.
            if (!chuchangpd && timechuchang > chuchangtimesuiji)
            {
                chuchangpd = true;
                GameObject xlxl = Instantiate(chuchangxl, this.gameObject.transform.position, this.gameObject.transform.rotation);
                // Without a skin mod, the spawned TongYong_Appear receives this character's body
                // array as Origcc.
                if (zhuangtai.mod_fl_pifu == null)
                    xlxl.GetComponent<TongYong_Appear>().Origcc = this.gameObject.GetComponent<FlAnimation>().body;
            }

            // Holds daiji and returns until the delay ends. On the frame it ends, chuchang clears
            // and the same frame continues down the chain.
            if (chuchang)//出场动作
            {
                timechuchang += Time.deltaTime;
                if (timechuchang < chuchangtimesuiji)
                {
                    this.gameObject.GetComponent<Animation>().Play("daiji");
                    return;
                }
                else
                    chuchang = false;

            }
            if (chuchang_new)
            {
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime > 0.4f)
                {
                    // A GameObject converts to bool as "exists", so this holds while chuchangxj is
                    // a live object. In that case, each frame activates it, blends in daiji and
                    // returns, so nothing below runs for this character. Only a missing chuchangxj
                    // clears chuchang_new.
                    if (chuchangxj == true)
                    {
                        chuchangxj.SetActive(true);
                        this.gameObject.GetComponent<Animation>().CrossFade("daiji", 0.2f);
                        return;
                    }
                    else
                        chuchang_new = false;
                }
            }
        }
        else
        {
            // Scripted opening: until kaichangover is set, each frame forces the attack state with
            // the chosen opening move, overriding whatever FlAnimation and FlAttack held.
            if (!kaichangover)
            {
                this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                if (kaichang_paqiang)
                    this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.paqiang1;
                // For tiaoyue, the animation state is held at idle until the random delay passes.
                // Update returns every frame either way, so nothing below runs until kaichangover
                // becomes true.
                if (kaichang_tiaoyue)
                {
                    this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.tiaoyue;
                    timesuiji += Time.deltaTime;
                    if (timesuiji < tiaoyuetimesuiji)
                    {
                        this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;
                    }
                    return;
                }
            }
            // After the opening, an idle character waits while chuchang_newtime counts up from a
            // negative value. This method only adds to it, so a wait happens only if it was set
            // below zero.
            if (this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.idle)
            {
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime < 0)
                {
                    return;
                }

            }

        }




        // An inactive target is swapped for the target of the guai component on FlHit.wupin, and
        // FlAnimation gets the same transform so both components aim at one target.
        if (!target.gameObject.activeSelf)
        {
            GetComponent<FlAnimation>().target = this.gameObject.GetComponent<FlHit>().wupin.GetComponent<guai>().target;
            target = this.gameObject.GetComponent<FlHit>().wupin.GetComponent<guai>().target;
        }




        if (!zhuangtai.QTEpd)
        {
            dis = Vector3.Distance(target.position, this.gameObject.transform.position);
        }






        // The NavMeshAgent is switched off in idle, runhou, attack and hit; only the chase branch
        // further down turns it back on.
        if (this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.idle
            || this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.runhou
            || this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.attack
            || this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.hit
            )
        {
            if (this.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>())
            {
                this.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            }
        }
        // For the first 0.3 s of frames that reach here, the character is held idle playing daiji.
        // kaishibudongpd does not grow on frames that earlier gates end.
        if (kaishibudongpd < 0.3f)//开始时
        {
            kaishibudongpd += Time.deltaTime;
            this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;
            this.gameObject.GetComponent<Animation>().CrossFade("daiji", 0.2f);
            return;
        }
        // Nothing further runs once FlHit.life is zero or less.
        if (this.gameObject.GetComponent<FlHit>().life <= 0)
        {
            return;
        }

        // Guard meter block. It applies while blocking, meaning hit with fangyushouji or attack
        // with fangyu, or while in hit1, hit2, hit3 or hit10.
        if (this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.hit
            && this.gameObject.GetComponent<FlHit>().state == FlHit.Hero_Hit.fangyushouji
|| this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.attack
            && this.gameObject.GetComponent<FlAttack>().state == FlAttack.Hero_Attack.fangyu
|| this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.hit
            && this.gameObject.GetComponent<FlHit>().state == FlHit.Hero_Hit.hit1
|| this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.hit
            && this.gameObject.GetComponent<FlHit>().state == FlHit.Hero_Hit.hit2
|| this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.hit
            && this.gameObject.GetComponent<FlHit>().state == FlHit.Hero_Hit.hit3
|| this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.hit
            && this.gameObject.GetComponent<FlHit>().state == FlHit.Hero_Hit.hit10
            )
        {
            // When the target uses one of these heavy or charged moves, or its alt_antime is above
            // 3.5, the meter fills at 3.7 per second regardless of hard level. From 0 it then
            // reaches 3.4 in about 0.92 s.
            if (target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji2
             || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwuxuli
             || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_xuli
             || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong1
             || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong3
             || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1
             || target.GetComponent<PersonAttack_nan1>().alt_antime > 3.5f
            || target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xuli_fangli
             )
            {
                fytime += Time.deltaTime * 3.7f;
            }
            else if (
            this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.hit
            && this.gameObject.GetComponent<FlHit>().state == FlHit.Hero_Hit.fangyushouji
            || this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.attack
            && this.gameObject.GetComponent<FlAttack>().state == FlAttack.Hero_Attack.fangyu)
            {
                // Blocking rate per hard level is 0.672, 0.768, 0.816 or 0.864 per second for hard
                // 1 to 2, 3 to 4, 5 and 6. At hard 1, a counter needs about 5.1 s of blocking from
                // 0.
                if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                {
                    fytime += Time.deltaTime * 0.7f * 0.96f;
                }
                if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                {
                    fytime += Time.deltaTime * 0.8f * 0.96f;
                }
                if (zhuangtai.hard == 5)
                {
                    fytime += Time.deltaTime * 0.85f * 0.96f;
                }
                if (zhuangtai.hard == 6)
                {
                    fytime += Time.deltaTime * 0.9f * 0.96f;
                }
            }
            else if (this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.hit
            && this.gameObject.GetComponent<FlHit>().state == FlHit.Hero_Hit.hit1
            || this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.hit
            && this.gameObject.GetComponent<FlHit>().state == FlHit.Hero_Hit.hit2
            || this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.hit
            && this.gameObject.GetComponent<FlHit>().state == FlHit.Hero_Hit.hit3
            || this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.hit
            && this.gameObject.GetComponent<FlHit>().state == FlHit.Hero_Hit.hit10)
            {
                // Rate while being hit is 1.14, 1.216, 1.292 or 1.368 per second for the same hard
                // groups. At hard 6, a counter follows after about 2.5 s of hits from 0.
                if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                {
                    fytime += Time.deltaTime * 0.75f * 2 * 0.76f;
                }
                if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                {
                    fytime += Time.deltaTime * 0.8f * 2 * 0.76f;
                }
                if (zhuangtai.hard == 5)
                {
                    fytime += Time.deltaTime * 0.85f * 2 * 0.76f;
                }
                if (zhuangtai.hard == 6)
                {
                    fytime += Time.deltaTime * 0.9f * 2 * 0.76f;
                }
            }
            // The counter fires at 3.4, and the check at 2 only gates it. In hit10 no counter
            // starts, but the meter keeps its value and keeps growing, so the counter fires on the
            // first later qualifying frame outside hit10. zhonglei 1 answers with fangfan.
            if (fytime > 2 && zhonglei == 1)
            {
                if (this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.hit
                    && this.gameObject.GetComponent<FlHit>().state == FlHit.Hero_Hit.hit10)
                {

                }
                else
                    if (fytime > 3.4f)
                {
                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                    this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.fangfan;
                    fytime = 0f;
                }
            }
            else if (fytime > 2 && zhonglei == 2)
            {
                if (this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.hit
                    && this.gameObject.GetComponent<FlHit>().state == FlHit.Hero_Hit.hit10)
                {

                }
                else
                    if (fytime > 3.4f)
                {
                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                    // zhonglei 2 counters in a three-step cycle: houkongfan, fangfan, houkongfan,
                    // then back to the start.
                    if (pugong2num == 0)
                    {
                        this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.houkongfan;
                    }
                    else if (pugong2num == 1)
                    {
                        this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.fangfan;
                    }
                    else if (pugong2num == 2)
                    {
                        this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.houkongfan;
                    }
                    pugong2num += 1;
                    if (pugong2num == 3)
                    {
                        pugong2num = 0;
                    }
                    fytime = 0f;
                }
            }
            else if (fytime > 2 && zhonglei == 3)
            {
                if (this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.hit
                  && this.gameObject.GetComponent<FlHit>().state == FlHit.Hero_Hit.hit10)
                {

                }
                else
                    if (fytime > 3.4f)
                {
                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                    // zhonglei 3 counters in the cycle houkongfan, duoshan_zuo, duoshan_you.
                    if (pugong2num == 0)
                    {
                        this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.houkongfan;
                    }
                    else if (pugong2num == 1)
                    {
                        this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.duoshan_zuo;
                    }
                    else if (pugong2num == 2)
                    {
                        this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.duoshan_you;
                    }
                    pugong2num += 1;
                    if (pugong2num == 3)
                    {
                        pugong2num = 0;
                    }
                    fytime = 0f;
                }
            }
        }
        else
        {
            // Outside the guard states the meter drains at 10.85 per second, so a full 3.4 empties
            // in about 0.31 s. The last step can take it below zero, and the next frame clamps it
            // to 0.
            if (fytime > 0)
                fytime -= Time.deltaTime * 10.85f;
            else
                fytime = 0f;
        }


        // While being hit, nothing below runs.
        if (this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.hit)
        {
            return;
        }
        // While attacking, only the target lock and the dodge check run before Update returns, so
        // movement and the attack cycle wait until the state leaves attack.
        if (this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.attack)
        {
            // When the target is the object named fj and its target_idletime is above 2, its
            // target_guai is set to this character, which the dodge check below requires.
            if (target.name == "fj" && target.GetComponent<caozuo_nan1>().target_idletime > 2)
            {
                target.GetComponent<PersonAnimation_nan1>().target_guai = this.gameObject.transform;
            }


            // Dodge check. It needs a target within 7 that is mid-attack with an attack kind
            // outside the excluded list. This character's own attack kind must also be outside its
            // list, and the target's target_guai must be this character.
            if (dis < 7
                && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack
                && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss
                && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_jiting
                && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shiqu
                && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kaixiangzi
                && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.luodi_big
                && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiting
                && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss
                && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss_fangli
                && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongmiss_fangli
                && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu1
                && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2
                && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu3
                && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.jiaohuti
                && this.gameObject.GetComponent<FlAttack>().state != FlAttack.Hero_Attack.houkongfan
                && this.gameObject.GetComponent<FlAttack>().state != FlAttack.Hero_Attack.qiankongfan
                && this.gameObject.GetComponent<FlAttack>().state != FlAttack.Hero_Attack.duoshan_you
                && this.gameObject.GetComponent<FlAttack>().state != FlAttack.Hero_Attack.duoshan_zuo
                && this.gameObject.GetComponent<FlAttack>().state != FlAttack.Hero_Attack.qiehuan
                && this.gameObject.GetComponent<FlAttack>().state != FlAttack.Hero_Attack.xuli
                && this.gameObject.GetComponent<FlAttack>().state != FlAttack.Hero_Attack.xuligongji
                && this.gameObject.GetComponent<FlAttack>().state != FlAttack.Hero_Attack.xuli_yinji
                && this.gameObject.GetComponent<FlAttack>().state != FlAttack.Hero_Attack.xuligongji_yinji
                && this.gameObject.GetComponent<FlAttack>().state != FlAttack.Hero_Attack.yun
                && target.GetComponent<PersonAnimation_nan1>().target_guai == this.gameObject.transform
                )
            {

                // zhonglei 2 alternates duoshan_you and duoshan_zuo each time the meter passes 6,
                // resetting it to 0. At hard 3 the next dodge is then at least 12 s away.
                if (duoshantimejg > 6 && zhonglei == 2)
                {

                    duoshantimejg = 0;
                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                    if (pugong2num == 0)
                    {
                        this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.duoshan_you;
                    }
                    else if (pugong2num == 1)
                    {
                        this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.duoshan_zuo;
                    }
                    pugong2num += 1;
                    if (pugong2num >= 2)
                    {
                        pugong2num = 0;
                    }
                }
                else if (duoshantimejg > 6 && zhonglei == 3)
                {

                    // For zhonglei 3 the meter resets the same way, and the answers alternate
                    // between houkongfan and duoshan_zuo.
                    duoshantimejg = 0;
                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                    if (pugong2num == 0)
                    {
                        this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.houkongfan;
                    }
                    else if (pugong2num == 1)
                    {
                        this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.duoshan_zuo;
                    }
                    pugong2num += 1;
                    if (pugong2num >= 2)
                    {
                        pugong2num = 0;
                    }
                }
            }
            return;
        }

        // zhonglei 1, 2 and 3 all pass this check. The character is set idle and the frame ends in
        // any of these cases: during a QTE, while the target is in one of the listed jiaohu hit
        // states, when life_nan1 is at zero, or while Zantingpd or duihuapd is set.
        if (zhonglei != 0)
        {
        if (zhuangtai.QTEpd ||
                target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu
                || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.shixuejiaohu
                || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.bgoujiaohu
                || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tufujiaohu
                || zhuangtai.life_nan1 <= 0
                || zhuangtai.Zantingpd
                || zhuangtai.duihuapd
                )
            {
                this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;
                return;
            }
        }


        // The jump waiting and landing states, and the dazhao1_1 move of a target named fj, end
        // the frame before any timer below advances.
        if (this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.jumpdaiji)
        {
            return;
        }
        if (this.gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.jumpluodi)
        {
            return;
        }
        if (target.name == "fj" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
        {
            return;
        }



        // xuruo is checked before pomu, and both timers count down only on frames that reach here.
        // Once both are spent, the movement and attack logic runs.
        xuruotime -= Time.deltaTime;
        if (xuruotime > 0)
        {
            this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.xuruo;
        }
        else
        {
            pomutime -= Time.deltaTime;
            if (pomutime > 0)
            {
                this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.pomu;
            }
            else
            {
                if (xunlu)
                {
                    // Beyond 11.5, the agent chases the target at 5 times zhuangtai.shijianzanting
                    // and the character walks with zouqian at the matching speed, then returns.
                    // The state is set to die, which is not among the states that switch the agent
                    // off.
                    if (dis > 11.5f)
                    {
                        this.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                        this.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().SetDestination(target.transform.position);
                        this.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().speed = 5f * zhuangtai.shijianzanting;
                        this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.die;
                        this.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                        this.gameObject.GetComponent<Animation>()["zouqian"].speed = 1f * zhuangtai.shijianzanting;
                        return;
                    }
                    else if (dis < 11.5f && dis > 11)
                    {

                    }
                    else
                    {
                        this.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                    }
                }
                else
                {
                    this.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                }



                // zhonglei 1: beyond 18 it runs in with runqiankuai; otherwise it circles while
                // farther than 3.5 and counts toward the next attack.
                if (zhonglei == 1)
                {
                    if (dis > 18)
                    {
                        paihuaitime = 4;
                        this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runqiankuai;
                    }
                    else
                    {
                        if (dis > 3.5f)
                        {
                            // An angle under 100 degrees between this character's forward and the
                            // camera's forward picks mostly sideways moves. Otherwise the same
                            // value picks runqianman below 2.6 and runqian above.
                            if (Vector3.Angle(this.gameObject.transform.forward, xj.transform.forward) < 100)
                            {
                                paihuaitime += Time.deltaTime;
                                // A new threshold from 2.5 to 3.4 s is drawn every frame, so the
                                // gap between picks varies, but a pick always follows once
                                // paihuaitime passes 3.4.
                                if (paihuaitime > Random.Range(25, 35) * 0.1f)
                                {
                                    paihuaitime = 0;

                                    paihuaizitai = Random.Range(16, 30) * 0.1f;
                                }

                                // For example, 1.7 or 2.4 gives runyou, 2.0 gives runzuo and 2.7
                                // gives runqian.
                                if (paihuaizitai < 1.9f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runyou;
                                }
                                else if (paihuaizitai < 2.3f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runzuo;
                                }
                                else if (paihuaizitai < 2.6f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runyou;
                                }
                                else if (paihuaizitai < 3.1f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runqian;
                                }
                                else
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runyou;
                                }
                            }
                            else
                            {
                                paihuaitime += Time.deltaTime;
                                if (paihuaitime > Random.Range(25, 35) * 0.1f)
                                {
                                    paihuaitime = 0;

                                    paihuaizitai = Random.Range(16, 30) * 0.1f;
                                }
                                if (paihuaizitai < 1.9f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runqianman;
                                }
                                else if (paihuaizitai < 2.3f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runqianman;
                                }
                                else if (paihuaizitai < 2.6f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runqianman;
                                }
                                else if (paihuaizitai < 3.1f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runqian;
                                }
                                else
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;
                                }
                            }
                        }

                        // Within 4 of the target, the wait is pulled up to 2 at once, so the next
                        // attack is 0.15 + cc away: 0.5 s at hard 1 with cc starting at 0.
                        attack1time += Time.deltaTime;
                        if (dis < 4 && attack1time < 2)
                        {
                            attack1time = 2;
                        }
                        // Once the wait passes, the character runs in with runqiankuai unless a
                        // step below starts. Later assignments in this block override earlier ones
                        // in the same frame.
                        if (attack1time > 2.15f + cc && zhuangtai.life_nan1 > 0)
                        {
                            this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runqiankuai;
                            // After 7 s with no step resetting the timer, a ranged attack with
                            // yuanchengnum 2 is forced. A step below that starts in the same frame
                            // replaces its state.
                            if (attack1time > 7)
                            {
                                this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.yuancheng;
                                this.gameObject.GetComponent<FlAttack>().yuanchengnum = 2;
                                attack1time = 0;
                            }
                            // Step 0 starts attack1_1 with zhongpd off only within 4, and step 1
                            // starts zuhe3 only within 6. Until the target is in range, the index
                            // stays put and the character keeps running in.
                            if (pugong1num == 0)
                            {
                                if (dis < 4)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                                    this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.attack1_1;
                                    this.gameObject.GetComponent<FlAttack>().zhongpd = false;
                                    pugong1num += 1;
                                    attack1time = 0;
                                }
                            }
                            else if (pugong1num == 1)
                            {
                                if (dis < 6)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                                    this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.zuhe3;
                                    pugong1num += 1;
                                    attack1time = 0;
                                }

                            }
                            else if (pugong1num == 2)
                            {
                                // Step 2 starts yun at any range and leaves attack1time as it is.
                                // The next time the cycle is reached, the wait is still exceeded,
                                // so step 3, a ranged attack, starts at once.
                                this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.yun;
                                this.gameObject.GetComponent<FlAttack>().yunbig = false;
                                pugong1num += 1;
                            }
                            else if (pugong1num == 3)
                            {
                                this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.yuancheng;
                                this.gameObject.GetComponent<FlAttack>().yuanchengnum = 2;
                                pugong1num += 1;
                                attack1time = 0;
                            }
                            // After step 3 the index wraps to 0.
                            if (pugong1num == 4)
                            {
                                pugong1num = 0;
                            }

                        }
                    }

                }
                else if (zhonglei == 2)
                {
                    // zhonglei 2 moves the same way as zhonglei 1; only its attack cycle and the
                    // qiankongfan jump differ.
                    if (dis > 18)
                    {
                        paihuaitime = 4;
                        this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runqiankuai;
                    }
                    else
                    {
                        if (dis > 3.5f)
                        {
                            if (Vector3.Angle(this.gameObject.transform.forward, xj.transform.forward) < 100)
                            {
                                paihuaitime += Time.deltaTime;
                                if (paihuaitime > Random.Range(25, 35) * 0.1f)
                                {
                                    paihuaitime = 0;

                                    paihuaizitai = Random.Range(16, 30) * 0.1f;
                                }

                                if (paihuaizitai < 1.9f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runyou;
                                }
                                else if (paihuaizitai < 2.3f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runzuo;
                                }
                                else if (paihuaizitai < 2.6f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runyou;
                                }
                                else if (paihuaizitai < 3.1f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runqian;
                                }
                                else
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runyou;
                                }
                            }
                            else
                            {
                                paihuaitime += Time.deltaTime;
                                if (paihuaitime > Random.Range(25, 35) * 0.1f)
                                {
                                    paihuaitime = 0;

                                    paihuaizitai = Random.Range(16, 30) * 0.1f;
                                }
                                if (paihuaizitai < 1.9f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runqianman;
                                }
                                else if (paihuaizitai < 2.3f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runqianman;
                                }
                                else if (paihuaizitai < 2.6f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runqianman;
                                }
                                else if (paihuaizitai < 3.1f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runqian;
                                }
                                else
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;
                                }
                            }
                        }

                        attack1time += Time.deltaTime;
                        if (dis < 4 && attack1time < 2)
                        {
                            attack1time = 2;
                        }
                        // Dropping below 2 means a step just reset the timer, which re-arms
                        // qiankongfan for this wait.
                        if (attack1time < 2)
                        {
                            qiankongfanpd = false;
                        }
                        if (attack1time > 2.15f + cc && zhuangtai.life_nan1 > 0)
                        {
                            // Between 5 and 12 away, once the timer passes 3.58, one qiankongfan
                            // is started per wait. With a 2.5 s wait at hard 1, this leaves about
                            // 1.08 s of running in first.
                            if (dis>5&& dis < 12 && attack1time > 3.58f && !qiankongfanpd)
                            {
                                qiankongfanpd = true;
                                this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.qiankongfan;
                            }
                            else
                            this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runqiankuai;

                            if (attack1time > 7)
                            {
                                this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.yuancheng;
                                this.gameObject.GetComponent<FlAttack>().yuanchengnum = 2;
                                attack1time = 0;
                            }
                            // Steps: attack1_1 with zhongpd on within 4, zuhe2 within 4, xuli at
                            // any range, then dazhao1_2 within 6 with zuhe3pd cleared. Each
                            // started step resets the timer.
                            if (pugong1num == 0)
                            {
                                if (dis < 4)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                                    this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.attack1_1;
                                    this.gameObject.GetComponent<FlAttack>().zhongpd = true;
                                    pugong1num += 1;
                                    attack1time = 0;
                                }
                            }
                            else if (pugong1num == 1)
                            {
                                if (dis < 4)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                                    this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.zuhe2;
                                    pugong1num += 1;
                                    attack1time = 0;
                                }

                            }
                            else if (pugong1num == 2)
                            {
                                this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.xuli;
                                pugong1num += 1;
                                attack1time = 0;
                            }
                            else if (pugong1num == 3)
                            {
                                if (dis < 6)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                                    this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.dazhao1_2;
                                    this.gameObject.GetComponent<FlAttack>().zuhe3pd = false;
                                    pugong1num += 1;
                                    attack1time = 0;
                                }
                            }
                            if (pugong1num == 4)
                            {
                                pugong1num = 0;
                            }
                        }
                    }

                }
                else if (zhonglei == 3)
                {
                    // zhonglei 3 moves like the others. Its qiankongfan can start from 2.58
                    // instead of 3.58, and its forced ranged attack uses yuanchengnum 4.
                    if (dis > 18)
                    {
                        paihuaitime = 4;
                        this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runqiankuai;
                    }
                    else
                    {
                        if (dis > 3.5f)
                        {
                            if (Vector3.Angle(this.gameObject.transform.forward, xj.transform.forward) < 100)
                            {
                                paihuaitime += Time.deltaTime;
                                if (paihuaitime > Random.Range(25, 35) * 0.1f)
                                {
                                    paihuaitime = 0;

                                    paihuaizitai = Random.Range(16, 30) * 0.1f;
                                }

                                if (paihuaizitai < 1.9f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runyou;
                                }
                                else if (paihuaizitai < 2.3f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runzuo;
                                }
                                else if (paihuaizitai < 2.6f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runyou;
                                }
                                else if (paihuaizitai < 3.1f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runqian;
                                }
                                else
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runyou;
                                }
                            }
                            else
                            {
                                paihuaitime += Time.deltaTime;
                                if (paihuaitime > Random.Range(25, 35) * 0.1f)
                                {
                                    paihuaitime = 0;

                                    paihuaizitai = Random.Range(16, 30) * 0.1f;
                                }
                                if (paihuaizitai < 1.9f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runqianman;
                                }
                                else if (paihuaizitai < 2.3f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runqianman;
                                }
                                else if (paihuaizitai < 2.6f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runqianman;
                                }
                                else if (paihuaizitai < 3.1f)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runqian;
                                }
                                else
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;
                                }
                            }
                        }

                        attack1time += Time.deltaTime;
                        if (dis < 4 && attack1time < 2)
                        {
                            attack1time = 2;
                        }
                        if (attack1time < 2)
                        {
                            qiankongfanpd = false;
                        }
                        if (attack1time > 2.15f + cc && zhuangtai.life_nan1 > 0)
                        {
                            if (dis>5&&dis < 12 && attack1time > 2.58f && !qiankongfanpd)
                            {
                                qiankongfanpd = true;
                                this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.qiankongfan;
                            }
                            else
                            this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.runqiankuai;
                            if (attack1time > 7)
                            {
                                this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.yuancheng;
                                this.gameObject.GetComponent<FlAttack>().yuanchengnum = 4;
                                attack1time = 0;
                            }
                            // Steps: attack1_1 with zhongpd on within 4, yun with yunbig on at any
                            // range, xuli at any range, then zuhe2 within 5.
                            if (pugong1num == 0)
                            {
                                if (dis < 4)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                                    this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.attack1_1;
                                    this.gameObject.GetComponent<FlAttack>().zhongpd = true;
                                    pugong1num += 1;
                                    attack1time = 0;
                                }
                            }
                            else if (pugong1num == 1)
                            {
                                this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.yun;
                                this.gameObject.GetComponent<FlAttack>().yunbig = true;
                                pugong1num += 1;
                                // Setting the timer to 1 instead of 0 shortens the next wait by 1
                                // s, for example 1.5 s instead of 2.5 at hard 1. Since 1 is below
                                // 2, it still re-arms qiankongfan.
                                attack1time = 1;
                            }
                            else if (pugong1num == 2)
                            {
                                this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.xuli;
                                pugong1num += 1;
                                attack1time = 0;
                            }
                            else if (pugong1num == 3)
                            {
                                if (dis < 5)
                                {
                                    this.gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack;
                                    this.gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.zuhe2;
                                    pugong1num += 1;
                                    attack1time = 0;
                                }
                            }
                            // After zuhe2 the index wraps to 0, so the cycle restarts at
                            // attack1_1.
                            if (pugong1num == 4)
                            {
                                pugong1num = 0;
                            }
                        }
                    }

                }





            }




        }

    }
}
