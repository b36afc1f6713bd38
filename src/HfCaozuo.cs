/*
 * Drives one enemy's combat behaviour each frame by writing state values into the HfAnimation and
 * HfAttack components on the same object, which then play the chosen moves. Start picks between
 * showing the body at once or running a timed appearance, deletes or hides some named children,
 * and shifts the attack delay cc by the global difficulty zhuangtai.hard. Update is a long chain
 * of early returns: pause key, appearance or opening sequence, a 0.3 s hold, death, a reaction
 * meter, hit and attack states, global idle conditions, xuruo and pomu timers and optional
 * navigation. Only frames that pass every gate reach the per-zhonglei block, which picks a
 * movement state and steps through an attack cycle counted by pugong1num.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
/// <summary>
/// Needs HfAnimation, HfAttack, HfHit and Animation on the same object. NavMeshAgent is needed once
/// xunlu is read, and HfEffect when zhonglei is 3. The assigned target must carry
/// PersonAttack_nan1, PersonAnimation_nan1 and PersonHit_nan1, because those are read on most
/// frames without a null check.
/// </summary>
public class HfCaozuo : MonoBehaviour
{
    /// <summary>
    /// Selects which of the three behaviour blocks at the end of Update runs and which reaction
    /// thresholds apply. A value of 0 also skips the global idle check, and any value outside 1–3
    /// leaves the enemy with no movement or attack choice of its own.
    /// </summary>
    public int zhonglei=1;//种类，1普通猥琐怪  2高级 3终极
    /// <summary>
    /// Only read when zhonglei is 3. While true, the fifth attack step is skipped, and once the
    /// player's life reaches zero wudijuqing is activated.
    /// </summary>
    public bool wudi;
    public GameObject wudijuqing;
    /// <summary>
    /// Counts down only on frames that pass every earlier gate, so time spent in hit, attack, pause
    /// or the start hold does not shorten it. Any positive value forces the xuruo state; for
    /// example 1.5 gives about 1.5 s of decision-free frames.
    /// </summary>
    public float xuruotime;//虚弱时间
    /// <summary>
    /// Same countdown pattern as xuruotime but checked after it, so xuruo wins when both are
    /// positive. Both keep falling below zero, so a new hold needs a fresh positive value; adding
    /// to the old negative value gives a shorter hold.
    /// </summary>
    public float pomutime;//破姆时间计时器+
    /// <summary>
    /// When true and the target is more than 11.5 units away, the NavMeshAgent chases and Update
    /// returns before any attack choice. When false, the agent is switched off on every frame that
    /// gets that far.
    /// </summary>
    public bool xunlu;//标志位，判断是否可以寻路
    /// <summary>
    /// While true, timechuchang runs and Update plays zhanlidaiji and returns, until the timer
    /// reaches chuchangtimesuiji.
    /// </summary>
    public bool chuchang;
    /// <summary>
    /// Advances only while chuchang is true, so after the hold ends it stays fixed just past
    /// chuchangtimesuiji.
    /// </summary>
    private float timechuchang;//出场时间
    /// <summary>
    /// Read every frame for distance and player state. If this object becomes inactive, it is
    /// replaced from the guai component on HfHit.wupin.
    /// </summary>
    public Transform target;
    public bool julijin;
    /// <summary>
    /// Prefab spawned once at this object's position and rotation when the random delay passes.
    /// Whether it is assigned decides, in Start, between the timed appearance and showing the body
    /// straight away.
    /// </summary>
    public GameObject chuchangxl;
    /// <summary>
    /// False means the appearance prefab has not been spawned yet. Start forces it true when
    /// chuchangxl is missing, so the spawn branch in Update only runs with a prefab assigned.
    /// </summary>
    public bool chuchangpd;
    /// <summary>
    /// Rolled once in Start as Random.Range(0, 15) * 0.1. The integer part is 0–14, so the delay is
    /// 0 to 1.4 s in 0.1 s steps.
    /// </summary>
    float chuchangtimesuiji;//出场动作等待时间
    /// <summary>
    /// Scratch array holding every Transform under this object, including the root. It is refilled
    /// by each of the two searches in Start.
    /// </summary>
    Transform[] trancc;
    /// <summary>
    /// Filled in Start from the child with the long mesh name and deactivated there. This class
    /// never activates it again.
    /// </summary>
    public GameObject chuchangwuqi;
    /// <summary>
    /// Main camera object, cached once in Start. Its forward vector is compared with this enemy's
    /// forward to choose between the two movement sets.
    /// </summary>
    GameObject xj;
    /// <summary>
    /// An assignment made in the inspector is kept. Start only fills this from a child named Bip01
    /// Spine1 while it is still null.
    /// </summary>
    public Transform Bip01_Spine1;
    //发呆计时器
    float paihuaizitai;
    /// <summary>
    /// Seconds since the last movement roll. Setting it to 4 while far away makes a new roll happen
    /// on the first frame the enemy is within range.
    /// </summary>
    float paihuaitime = 3;

    /// <summary>
    /// Added to the 2.15 s base wait before an attack may start. Start shifts it by difficulty, so
    /// an inspector value of 0 becomes 0.35 on hard 1 and the wait becomes 2.5 s.
    /// </summary>
    public float cc;//随机变化攻击时间
    /// <summary>
    /// Grows on each decision frame (1.6 times faster for zhonglei 3) and resets to 0 whenever an
    /// attack step fires. Past 7 s inside the attack window (6 s for zhonglei 2 and 3), it forces
    /// attack3.
    /// </summary>
    public float attack1time;//攻击时间计时器
    /// <summary>
    /// Accumulates only during the first 0.3 s of frames that reach it. During that time the enemy
    /// is pinned to idle and nothing else runs; nothing resets it afterwards.
    /// </summary>
    float kaishibudongpd;//开始不动判定
    public bool nan;//难度,true需要修正
    /// <summary>
    /// Activated once chuchang_newtime passes 0.4 s. While it is assigned and chuchang_new stays
    /// true, every later frame returns at that point.
    /// </summary>
    public GameObject chuchangxj;
    /// <summary>
    /// Only read when kaichangdh is false. It starts a 0.4 s timer and then either holds the enemy
    /// in idle or clears itself.
    /// </summary>
    public bool chuchang_new;
    /// <summary>
    /// Shared by the chuchang_new timer and the idle check in the opening branch. Only one of the
    /// two runs, chosen by kaichangdh.
    /// </summary>
    float chuchang_newtime;

    //新版switch选项
    public bool kaichangdh;
    /// <summary>
    /// When kaichangdh is true and kaichangover is false, this picks paqiang1 as the forced opening
    /// attack. If kaichang_tiaoyue is also true, tiaoyue replaces it in the same frame.
    /// </summary>
    public bool kaichang_paqiang=true;
    /// <summary>
    /// Takes priority over kaichang_paqiang because it is assigned after it. It also makes Update
    /// return on every frame until kaichangover is set.
    /// </summary>
    public bool kaichang_tiaoyue;
    /// <summary>
    /// The opening attack is forced each frame until this becomes true.
    /// </summary>
    public bool kaichangover;
    /// <summary>
    /// Rolled in Start as Random.Range(0, 100) * 0.01, giving 0 to 0.99 s of idle before the
    /// tiaoyue opening plays.
    /// </summary>
    float tiaoyuetimesuiji;
    /// <summary>
    /// Time already spent in the tiaoyue opening, compared against tiaoyuetimesuiji.
    /// </summary>
    float timesuiji;
    /// <summary>
    /// Index of the next step in the attack cycle. It wraps to 0 after step 3 (after step 4 for
    /// zhonglei 3) and only moves when a step fires or is spent without attacking.
    /// </summary>
    public int pugong1num;
    /// <summary>
    /// Alternates 0 and 1 to choose duoshan_you and then duoshan_zuo. It only wraps on reaching
    /// exactly 2, so it must start at 0 or 1 for the alternation to work.
    /// </summary>
    public int pugong2num;
    /// <summary>
    /// Cooldown for counters while the enemy is in the attack state. It starts at 5 and a counter
    /// needs more than 7, so at hard 3–4 the first counter is ready after about 4 s and later ones
    /// about 14 s after each reset.
    /// </summary>
    float duoshantimejg=5;

    /// <summary>
    /// Reaction meter. It fills while the enemy is being hit or blocking and drains otherwise;
    /// crossing 3.4 (2.6 for zhonglei 3) triggers an escape move and resets it to 0.
    /// </summary>
    public float fytime;//反应时间
    float dicitime=5;
    /// <summary>
    /// Only refreshed while zhuangtai.QTEpd is false, so during a QTE every distance check reuses
    /// the last measured value.
    /// </summary>
    float dis;//与目标的距离
    /// <summary>
    /// Runs once before the first Update. The values it sets for chuchang, chuchangpd and cc are
    /// what the appearance gate and the attack timer in Update depend on.
    /// </summary>
    void Start()
    {
        // Camera.main is looked up once here, so xj keeps pointing at the camera that was main at
        // start.
        xj = Camera.main.gameObject;
        // The appearance setup only applies when no opening sequence is used. The cc adjustment
        // and the spine lookup below run in both cases.
        if (kaichangdh == false)
        {
            if (zhuangtai.mod_hf_pifu == null)
            {
                // Hidden first so the spawned effect can take over the body. The branches below
                // show it again when no appearance effect will run.
                this.gameObject.GetComponent<HfAnimation>().body.SetActive(false);
            }
            //如果有出场系列特效才增加
            if (chuchangxl != null)
            {
                //如果不可战斗则必出场
                if (chuchangpd == false)
                {
                    // A timed appearance runs whenever chuchangpd starts false. If it starts true
                    // and chuchang is false, the body is shown at once instead.
                    chuchang = true;
                }
                //如果可战斗且不出场则显示模型
                if (chuchangpd == true && chuchang == false)
                {
                    if (zhuangtai.mod_hf_pifu == null)
                    {
                        this.gameObject.GetComponent<HfAnimation>().body.SetActive(true);
                    }
                }
                // Deletes children named guaichu or guaichu_new and hides the weapon mesh. A name
                // that is not found simply leaves things unchanged.
                trancc = this.gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform tra in trancc)
                {
                    //去除模拟武器
                    if (tra.gameObject.name == "guaichu")
                    {
                        GameObject.Destroy(tra.gameObject);
                    }
                    if (tra.gameObject.name == "guaichu_new")
                    {
                        GameObject.Destroy(tra.gameObject);
                    }

                    //寻找武器      
                    if (tra.gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface225")
                    {
                        chuchangwuqi = tra.gameObject;
                        chuchangwuqi.SetActive(false);
                    }
                }
                //随机的出场时间
                chuchangtimesuiji = Random.Range(0, 15) * 0.1f;
            }
            else
            {
                //不出场模式
                chuchang = false;
                // Without a prefab the enemy is marked as ready and visible immediately. This also
                // means the spawn branch in Update is never entered.
                chuchangpd = true;
                if (zhuangtai.mod_hf_pifu == null)
                {
                    this.gameObject.GetComponent<HfAnimation>().body.SetActive(true);
                }
            }
        }
        //根据困难度，浮动随机攻击时间
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            //简单最慢
            cc = cc + 0.35f;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            // Levels 1–2 added 0.35 above; levels 3–4 add 0.15, level 5 keeps the inspector value,
            // level 6 subtracts 0.1, and any other level changes nothing. For example, cc 0 at
            // hard 4 makes attacks wait 2.3 s.
            cc = cc + 0.15f;
        }
        else if (zhuangtai.hard == 5)
        {
            cc = cc;
        }
        else if (zhuangtai.hard == 6)
        {
            cc = cc - 0.1f;
        }

        //获取随机停止时间
        tiaoyuetimesuiji = Random.Range(0, 100) * 0.01f;
        //寻找模拟动作点位置
        trancc = this.gameObject.GetComponentsInChildren<Transform>();
        foreach (Transform tra in trancc)
        {
            if (tra.gameObject.name == "Bip01 Spine1")
            {
                // The null check keeps an inspector assignment. When several children carry that
                // name, the first one found wins.
                if (Bip01_Spine1 == null)
                {
                    Bip01_Spine1 = tra;
                }

            }
        }
    }

    /// <summary>
    /// Gates run in a fixed order and most of them return early, so a state set by an earlier gate
    /// (idle, xuruo, pomu) stands for the whole frame. Reordering gates changes which conditions
    /// can interrupt which.
    /// </summary>
    void Update()
    {
        //根据困难度，浮动可躲闪时间
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            //简单最慢
            duoshantimejg = duoshantimejg + Time.deltaTime * 0.25f * 0.5f;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            // Depending on difficulty, the counter cooldown grows at 0.125, 0.5 or 0.75 per
            // second. It grows before the pause check, so it keeps filling while P is held.
            duoshantimejg = duoshantimejg + Time.deltaTime * 0.5f;
        }
        else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
        {
            //困难最快
            duoshantimejg = duoshantimejg + Time.deltaTime * 0.5f * 1.5f;
        }
        //如果时间暂停
        if (Input.GetKey(KeyCode.P))
        {
            // Holding P skips everything below, so every other timer and decision freezes for
            // those frames.
            return;
        }
        if (this.gameObject.GetComponent<HeadLookController>())
        {
            // Switched off on every frame past the pause check, so a re-enabled HeadLookController
            // is turned off again on the next such frame.
            this.gameObject.GetComponent<HeadLookController>().enabled = false;
        }


        //出场逻辑
        if (kaichangdh == false)
        {
            // Spawns the appearance prefab once, on the frame after the chuchang hold ends. The
            // hold clears chuchang as timechuchang reaches the delay, and the next frame finds
            // timechuchang already past it.
            if (chuchangpd == false) { if (timechuchang > chuchangtimesuiji)
                {
                    //开启出场特效
                    chuchangpd = true;
                    GameObject a = GameObject.Instantiate(chuchangxl, this.gameObject.transform.position, this.gameObject.transform.rotation);
                    //向出场特效中传入模型
                    if (zhuangtai.mod_hf_pifu == null)
                    {
                        // The effect receives the body object only when mod_hf_pifu is null, which
                        // matches the cases where Start hid that body.
                        a.GetComponent<TongYong_Appear>().Orig = this.gameObject.GetComponent<HfAnimation>().body;
                    }
                }
            }
            // Example: with chuchangtimesuiji at 0.8, the enemy plays zhanlidaiji and returns on
            // each frame for about 0.8 s, then falls through to the normal logic.
            if (chuchang == true)
            {
                timechuchang = timechuchang + Time.deltaTime;
                if (timechuchang < chuchangtimesuiji)
                {
                    //出场逻辑，启动动作
                    this.gameObject.GetComponent<Animation>().Play("zhanlidaiji");
                    //强制停止出场
                    return;
                }
                else
                {
                    chuchang = false;
                }
            }
            if (chuchang_new == true)
            {
                chuchang_newtime = chuchang_newtime + Time.deltaTime;
                // After 0.4 s of chuchang_new, if chuchangxj is assigned it is switched on and the
                // enemy idles, returning on every such frame. With no chuchangxj, the flag is
                // cleared once and normal logic resumes.
                if (chuchang_newtime > 0.4f)
                {
                    if (chuchangxj)
                    {
                        chuchangxj.SetActive(true);
                        this.gameObject.GetComponent<Animation>().CrossFade("zhanlidaiji", 0.2f);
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
            // Until kaichangover is true, the opening forces the attack state each frame. With
            // paqiang1 the rest of Update still runs, but it returns at the attack-state block.
            if (kaichangover == false)
            {
                this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                if (kaichang_paqiang == true)
                {
                    this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.paqiang1;
                }
                if (kaichang_tiaoyue == true)
                {
                    this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.tiaoyue;
                    timesuiji = timesuiji + Time.deltaTime;
                    if (timesuiji < tiaoyuetimesuiji)
                    {
                        // Overrides the attack state back to idle until timesuiji reaches the
                        // rolled delay, so tiaoyue starts after 0 to 0.99 s.
                        this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
                    }
                    return;
                }
            }
            if (this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.idle)
            {
                chuchang_newtime = chuchang_newtime + Time.deltaTime;
                if (chuchang_newtime < 0)
                {
                    return;
                }

            }
        }
        //获取玩家
        if (target.gameObject.activeSelf == false)
        {
            // Both this script and HfAnimation switch to the guai target, so they stay aimed at
            // the same object.
            this.GetComponent<HfAnimation>().target = this.gameObject.GetComponent<HfHit>().wupin.GetComponent<guai>().target;
            target = this.gameObject.GetComponent<HfHit>().wupin.GetComponent<guai>().target;
        }

        //延时动作
        if (zhuangtai.QTEpd == false)
        {
            //获取路程
            dis = Vector3.Distance(target.position, this.gameObject.transform.position);
        }
        //如果在奔跑、正常跑，关闭导航控件
        if (this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.idle || this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.runhou || this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.attack || this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.hit)
        {
            // In idle, runhou, attack and hit the navigation agent is turned off, so it does not
            // move the enemy while those states play. The xunlu branch turns it back on when a
            // chase is needed.
            if (this.GetComponent<NavMeshAgent>())
            {
                this.GetComponent<NavMeshAgent>().enabled = false;
            }

        }
        //开始保持不动
        if (kaishibudongpd < 0.3f)
        {
            // Pins the enemy to idle with zhanlidaiji and returns. Because this counter is never
            // reset, the hold happens only at the start of the object's life.
            kaishibudongpd = kaishibudongpd + Time.deltaTime;
            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
            this.gameObject.GetComponent<Animation>().CrossFade("zhanlidaiji", 0.2f);
            //强制退出，不允许做任何事情
            return;
        }

        //如果血量小于0，停止攻击操作
        if (this.gameObject.GetComponent<HfHit>().life <= 0)
        {
            // At zero or negative life, nothing below runs, including the reaction meter and every
            // state choice.
            return;
        }
        //设定反应时间
        if ((this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.hit && this.gameObject.GetComponent<HfHit>().state == HfHit.Hero_Hit.fangyushouji) ||
            (this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.attack && this.gameObject.GetComponent<HfAttack>().state == HfAttack.Hero_Attack.fangyu) ||
            (this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.hit && this.gameObject.GetComponent<HfHit>().state == HfHit.Hero_Hit.hit1) ||
            (this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.hit && this.gameObject.GetComponent<HfHit>().state == HfHit.Hero_Hit.hit2) ||
            (this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.hit && this.gameObject.GetComponent<HfHit>().state == HfHit.Hero_Hit.hit3) ||
            (this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.hit && this.gameObject.GetComponent<HfHit>().state == HfHit.Hero_Hit.hit10))

        {
            //当目标进入了非攻击状态时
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
                // A hit or block frame while the player is in one of these states, or has
                // alt_antime above 3.5, fills the meter at 3.7 per second, so passing 3.4 takes
                // about 0.9 s.
                fytime = fytime + Time.deltaTime * 3.7f;
            }
            else if ((this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.hit && this.gameObject.GetComponent<HfHit>().state == HfHit.Hero_Hit.fangyushouji) ||
                        (this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.attack && this.gameObject.GetComponent<HfAttack>().state == HfAttack.Hero_Attack.fangyu)
            )
            {
                // Blocking fills the meter at 0.672, 0.768, 0.816 or 0.864 per second depending on
                // difficulty. At hard 3, about 4.4 s of blocking reaches 3.4; levels outside 1–6
                // add nothing.
                if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                {
                    fytime = fytime + Time.deltaTime * 0.7f * 0.96f;
                }
                if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                {
                    fytime = fytime + Time.deltaTime * 0.8f * 0.96f;
                }
                if (zhuangtai.hard == 5)
                {
                    fytime = fytime + Time.deltaTime * 0.85f * 0.96f;
                }
                if (zhuangtai.hard == 6)
                {
                    fytime = fytime + Time.deltaTime * 0.9f * 0.96f;
                }
            }
            else if ((this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.hit && this.gameObject.GetComponent<HfHit>().state == HfHit.Hero_Hit.hit1) ||
                        (this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.hit && this.gameObject.GetComponent<HfHit>().state == HfHit.Hero_Hit.hit2) ||
                        (this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.hit && this.gameObject.GetComponent<HfHit>().state == HfHit.Hero_Hit.hit3) ||
                        (this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.hit && this.gameObject.GetComponent<HfHit>().state == HfHit.Hero_Hit.hit10))
            {
                // Being hit fills the meter at 1.14, 1.216, 1.292 or 1.368 per second. At hard 1,
                // it reaches 3.4 after about 3 s of hit states.
                if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                {
                    fytime = fytime + Time.deltaTime * 0.75f * 2f * 0.76f;
                }
                if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                {
                    fytime = fytime + Time.deltaTime * 0.8f * 2f * 0.76f;
                }
                if (zhuangtai.hard == 5)
                {
                    fytime = fytime + Time.deltaTime * 0.85f * 2f * 0.76f;
                }
                if (zhuangtai.hard == 6)
                {
                    fytime = fytime + Time.deltaTime * 0.9f * 2f * 0.76f;
                }
            }

            // Between 2 and 3.4 nothing fires. In the hit10 state, the escape waits until beiji10
            // has played 0.88 s while the meter keeps climbing.
            if (fytime > 2 && zhonglei == 1)
            {
                if (this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.hit && this.gameObject.GetComponent<HfHit>().state == HfHit.Hero_Hit.hit10 && this.gameObject.GetComponent<Animation>()["beiji10"].time < 0.88f)
                {

                }
                else
                {
                    if (fytime > 3.4f)
                    {
                        this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                        this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.houkongfan;
                        // houkongfan starts with the duoshan clip moved to 0.37 s before its end,
                        // so playback begins at that point of the clip.
                        this.gameObject.GetComponent<Animation>()["duoshan"].time = this.gameObject.GetComponent<Animation>()["duoshan"].length - 0.37f;
                        fytime = 0;
                    }
                }
            }
            else if (fytime > 2 && zhonglei == 2)
            {
                if (this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.hit && this.gameObject.GetComponent<HfHit>().state == HfHit.Hero_Hit.hit10 && this.gameObject.GetComponent<Animation>()["beiji10"].time < 0.88f)
                {

                }
                else
                {
                    if (fytime > 3.4f)
                    {
                        this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;

                        //判定左右边的躲闪方式
                        if (pugong2num == 0)
                        {
                            // Alternates right and left escapes: pugong2num 0 gives duoshan_you, 1
                            // gives duoshan_zuo, and the wrap at 2 brings it back to 0.
                            this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.duoshan_you;
                        }
                        else if (pugong2num == 1)
                        {
                            this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.duoshan_zuo;
                        }
                        pugong2num = pugong2num + 1;
                        if (pugong2num == 2)
                        {
                            pugong2num = 0;
                        }
                        fytime = 0;
                    }
                }
            }
            else if (fytime > 2 && zhonglei == 3)
            {
                if (this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.hit && this.gameObject.GetComponent<HfHit>().state == HfHit.Hero_Hit.hit10 && this.gameObject.GetComponent<Animation>()["beiji10"].time < 0.88f)
                {

                }
                else
                {
                    // zhonglei 3 reacts sooner, firing at 2.6 instead of 3.4. At hard 6 while
                    // being hit, that is about 1.9 s.
                    if (fytime > 2.6f)
                    {
                        this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;

                        //判定左右边的躲闪方式
                        if (pugong2num == 0)
                        {
                            this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.duoshan_you;
                        }
                        else if (pugong2num == 1)
                        {
                            this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.duoshan_zuo;
                        }
                        pugong2num = pugong2num + 1;
                        if (pugong2num == 2)
                        {
                            pugong2num = 0;
                        }
                        fytime = 0;
                    }
                }
            }

        }
        else
        {
            // Outside hit and block states the meter drains at 10.85 per second, so a value of 3
            // empties in about 0.28 s. A frame that takes it below zero is snapped back to 0 on
            // the next one.
            if (fytime > 0)
            {
                fytime = fytime - Time.deltaTime * 10.85f;
            }
            else
            {
                fytime = 0;
            }
        }


        //受击判定，增加动作过渡
        if (this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.hit)
        {
            // Hit frames stop here after the reaction meter has been updated, so no later decision
            // overrides the hit state.
            return;
        }

        // With zhonglei 3 and wudi set, the player's death activates wudijuqing. Activating an
        // object that is already active changes nothing, so repeating this each frame is harmless.
        if (zhonglei == 3 && wudi == true)
        {
            if (zhuangtai.life_nan1 <= 0)
            {
                if (wudijuqing)
                {
                    wudijuqing.SetActive(true);                                       
                }
            }
        }

        //攻击状态处理
        if (this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.attack)
        {
            // When the target named fj has been idle for more than 2 s, its target_guai is pointed
            // at this enemy. That lock is also one of the conditions for the counter below.
            if (target.name == "fj")
            {
                //长时间不攻击后触发强行锁定代码
                if (target.GetComponent<caozuo_nan1>().target_idletime > 2)
                {
                    target.GetComponent<PersonAnimation_nan1>().target_guai = this.gameObject.transform;
                }
            }
            //如果玩家靠近，则进行随机反击躲闪操作，目标正在攻击状态，自身处于不可攻防的非守住状态时
            if (dis < 7 && target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack &&
                target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss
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
              && this.gameObject.GetComponent<HfAttack>().state != HfAttack.Hero_Attack.houkongfan
              && this.gameObject.GetComponent<HfAttack>().state == HfAttack.Hero_Attack.shouzhao
              && target.GetComponent<PersonAnimation_nan1>().target_guai == this.gameObject.transform
                )
            {
                // A counter needs all of these: the target within 7 units, attacking in a state
                // not on the excluded list, and locked onto this enemy; this enemy in shouzhao;
                // and the cooldown above 7. zhonglei 1 dodges above 4000 life and blocks between
                // 3000 and 4000; at exactly 4000, or 3000 and below, it does nothing.
                if (duoshantimejg > 7 && zhonglei == 1 && this.gameObject.GetComponent<HfHit>().life > 4000)
                {
                    duoshantimejg = 0;
                    this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                    //判定左右边的躲闪方式
                    if (pugong2num == 0)
                    {
                        this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.duoshan_you;
                    }
                    else if (pugong2num == 1)
                    {
                        this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.duoshan_zuo;
                    }
                    pugong2num = pugong2num + 1;
                    if (pugong2num == 2)
                    {
                        pugong2num = 0;
                    }
                }
                else if (duoshantimejg > 7 && zhonglei == 1 && this.gameObject.GetComponent<HfHit>().life > 3000 && this.gameObject.GetComponent<HfHit>().life < 4000)
                {
                    duoshantimejg = 0;
                    this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                    this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.fangyu;
                }
                // zhonglei 2 only blocks, and only strictly between 1000 and 3000 life. zhonglei 3
                // blocks at any life.
                if (duoshantimejg > 7 && zhonglei == 2 && this.gameObject.GetComponent<HfHit>().life > 1000 && this.gameObject.GetComponent<HfHit>().life < 3000)
                {
                    duoshantimejg = 0;
                    this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                    this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.fangyu;
                }



                if (duoshantimejg > 7 && zhonglei == 3)
                {
                    duoshantimejg = 0;
                    this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                    this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.fangyu;
                }

            }
            //强制退出，不允许做任何事情
            return;
        }
        //当有攻击机制时，才会进入攻击后制止待机
        if (zhonglei != 0)
        {
            // The attack-state block returns whether or not a counter fired, so decisions resume
            // only after the state changes away from attack. Here, any QTE, player interaction-hit
            // state, player death, dialogue or pause flag pins a nonzero zhonglei to idle.
            if (zhuangtai.QTEpd || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.shixuejiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.bgoujiaohu || target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.tufujiaohu || zhuangtai.life_nan1 <= 0 || zhuangtai.duihuapd == true || zhuangtai.Zantingpd == true)
            {
                this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
                return;
            }
        }
        // jumpdaiji and jumpluodi keep their state and skip the rest of the frame.
        if (this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.jumpdaiji)
        {
            //技能跳跃则强制退出操作机制，增加事件结算过程
            return;
        }
        if (this.gameObject.GetComponent<HfAnimation>().state == HfAnimation.Hero_State.jumpluodi)
        {
            //击飞则强制退出操作机制，增加事件结算过程
            return;
        }
        // While the fj target is in dazhao1_1, the enemy keeps its current state and makes no
        // decision.
        if (target.name == "fj" && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
        {
            //被孙悟空抓住则强制退出操作机制，增加事件结算过程
            return;
        }
        //虚弱
        xuruotime = xuruotime - Time.deltaTime;
        // Checked before pomu, so a positive xuruotime takes priority for as long as both are
        // positive.
        if (xuruotime > 0)
        {
            //如果虚弱，则强制待机，不允许做任何事情
            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.xuruo;
            return;
        }


        pomutime = pomutime - Time.deltaTime;
        // Counts down only on frames that pass the xuruo gate, so while xuruo holds, the pomu time
        // is not reduced.
        if (pomutime > 0)
        {
            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.pomu;
            return;
        }


        //没事干跑去找玩家
        if (xunlu == true)
        {
            //寻找中            
            if (dis > 11.5f)
            {
                // Beyond 11.5 units the agent chases at 5 times zhuangtai.shijianzanting, and
                // zouqian plays at the same factor. The return keeps the attack logic from running
                // during the chase.
                this.GetComponent<NavMeshAgent>().enabled = true;
                this.GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                this.GetComponent<NavMeshAgent>().speed = 5f * zhuangtai.shijianzanting;
                //导航中
                this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.die;
                this.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                this.gameObject.GetComponent<Animation>()["zouqian"].speed = 1f * zhuangtai.shijianzanting;
                return;
            }
            else if (dis < 11.5f && dis > 11f)
            {
            }
            else
            {
                // Between 11 and 11.5 units the agent's enabled state is left as it was, so a
                // target hovering near 11.5 does not switch it on and off every frame. Closer than
                // 11, it is switched off.
                this.GetComponent<NavMeshAgent>().enabled = false;
            }
        }
        else
        {
            this.GetComponent<NavMeshAgent>().enabled = false;
        }

        //寻路完成
        if (zhonglei == 1)
        {
            // Past 18 units the enemy runs in fast, and paihuaitime is set to 4, above the largest
            // roll threshold of 3.4. The first frame within range therefore rolls a new
            // paihuaizitai.
            if (dis > 18)
            {
                paihuaitime = 4;
                //远距离跑过来
                this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqiankuai;
            }
            else
            {
                //开始躲闪吧
                if (dis > 3.5f)
                {
                    // When this enemy faces within 100 degrees of the camera's forward, it picks
                    // sideways or forward movement. Otherwise it mostly uses runqianman, with
                    // runqian only for high rolls.
                    if (Vector3.Angle(this.gameObject.transform.forward, xj.transform.forward) < 100)
                    {
                        //发呆获取转折时间
                        paihuaitime = paihuaitime + Time.deltaTime;
                        // The threshold is re-rolled every frame as 2.5 to 3.4 s, so a switch can
                        // come any time after 2.5 s and always once the timer passes 3.4 s.
                        if (paihuaitime > Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            // paihuaizitai rolls 1.6 to 2.9 in 0.1 steps and starts at 0, so
                            // frames before the first roll use the lowest band.
                            paihuaizitai = Random.Range(16, 30) * 0.1f;
                        }

                        // About 1.6–1.8 picks runyou, 1.9–2.2 runzuo, 2.3–2.5 runyou and 2.6–2.9
                        // runqian. For example, a roll of 2.0 strafes with runzuo.
                        if (paihuaizitai < 1.9f)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runyou;
                        }
                        else if (paihuaizitai < 2.3f)
                        {

                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runzuo;

                        }
                        else if (paihuaizitai < 2.6f)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runyou;

                        }
                        else if (paihuaizitai < 3.1f)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqian;
                        }
                        else
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runyou;
                        }
                    }
                    else
                    {
                        //发呆获取转折时间
                        paihuaitime = paihuaitime + Time.deltaTime;
                        if (paihuaitime > Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            paihuaizitai = Random.Range(16, 30) * 0.1f;
                        }

                        // The same roll mapped for this branch: up to about 2.5 gives runqianman,
                        // and 2.6–2.9 gives runqian.
                        if (paihuaizitai < 1.9f)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqianman;
                        }
                        else if (paihuaizitai < 2.3f)
                        {

                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqianman;

                        }
                        else if (paihuaizitai < 2.6f)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqianman;

                        }
                        else if (paihuaizitai < 3.1f)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqian;
                        }
                        else
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
                        }
                    }

                }
                //发呆循环2秒后，开始用攻击代替发呆循环
                attack1time = attack1time + Time.deltaTime;

                //当距离小于4时，攻击时间强制归为2
                if (dis < 4 && attack1time < 2)
                {
                    // At 3.5 units or closer the movement state is left as it was. Being closer
                    // than 4 skips the first part of the wait: the timer jumps to 2, so with cc at
                    // 0.15 an attack can start about 0.3 s later.
                    attack1time = 2;
                }

                // Both the wait and a living player are needed. The state is first set to
                // runqiankuai, then replaced by whichever attack step fires in the same frame.
                if (attack1time > 2.15f + cc && zhuangtai.life_nan1 > 0)
                {
                    //靠近逻辑
                    this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqiankuai;
                    // If no step has fired for more than 7 s, attack3 is forced and the timer
                    // reset. A step below can still replace it in the same frame; for example,
                    // step 0 with the target under 4 units switches it to attack1_1.
                    if (attack1time > 7)
                    {
                        this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                        this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.attack3;
                        attack1time = 0;
                    }
                    // zhonglei 1 cycle: attack1_1 under 4 units, attack2 under 6, then attack5 or
                    // xiapi1 depending on life, then attack3 or xuli1. When a step's range is not
                    // met, it waits with the timer still growing.
                    if (pugong1num == 0)
                    {
                        if (dis < 4)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                            this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.attack1_1;
                            pugong1num = pugong1num + 1;
                            attack1time = 0;
                        }
                    }
                    else if (pugong1num == 1)
                    {
                        if (dis < 6)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                            this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.attack2;
                            pugong1num = pugong1num + 1;
                            attack1time = 0;
                        }
                    }
                    else if (pugong1num == 2)
                    {
                        if (this.gameObject.GetComponent<HfHit>().life > 4000)
                        {
                            if (dis < 4)
                            {
                                this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.attack5;
                                pugong1num = pugong1num + 1;
                                attack1time = 0;
                            }
                        }
                        else
                        {
                            // In the scene named sence_fenjidi5, xiapi1 is skipped, but the step
                            // still advances and the timer resets, so the cycle moves on to step
                            // 3.
                            if (zhuangtai.cjname != "sence_fenjidi5")
                            {
                                this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.xiapi1;
                            }

                            pugong1num = pugong1num + 1;
                            attack1time = 0;
                        }
                    }
                    else if (pugong1num == 3)
                    {
                        if (this.gameObject.GetComponent<HfHit>().life > 4000)
                        {
                            // Above 4000 life, attack3 fires between 7 and 14 units. Beyond 14
                            // units the step waits; at 7 or closer the step is spent without
                            // attacking.
                            if (dis < 14)
                            {
                                if (dis > 7)
                                {
                                    this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                                    this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.attack3;
                                    pugong1num = pugong1num + 1;
                                    attack1time = 0;
                                }
                                else
                                {
                                    //终结躲闪
                                    pugong1num = pugong1num + 1;
                                    // Setting the timer to 10 means the next decision frame
                                    // exceeds 7 and forces attack3. If the target is within 4
                                    // units, wrapped step 0 replaces that with attack1_1.
                                    attack1time = 10;

                                }
                            }
                        }
                        else
                        {
                            if (dis < 8)
                            {
                                this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.xuli1;
                                pugong1num = pugong1num + 1;
                                attack1time = 0;
                            }
                        }
                    }

                    // Step 4 wraps to 0 in the same frame that produced it, so the counter never
                    // stays at 4 between frames.
                    if (pugong1num == 4)
                    {
                        pugong1num = 0;
                    }
                }
            }
        }
        else if (zhonglei == 2)
        {
            // zhonglei 2 repeats the zhonglei 1 movement logic unchanged. Only the attack cycle
            // and the 6 s fallback differ.
            if (dis > 18)
            {
                paihuaitime = 4;
                //远距离跑过来
                this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqiankuai;
            }
            else
            {
                //开始躲闪吧
                if (dis > 3.5f)
                {
                    if (Vector3.Angle(this.gameObject.transform.forward, xj.transform.forward) < 100)
                    {
                        //发呆获取转折时间
                        paihuaitime = paihuaitime + Time.deltaTime;
                        if (paihuaitime > Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            paihuaizitai = Random.Range(16, 30) * 0.1f;
                        }

                        if (paihuaizitai < 1.9f)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runyou;
                        }
                        else if (paihuaizitai < 2.3f)
                        {

                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runzuo;

                        }
                        else if (paihuaizitai < 2.6f)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runyou;

                        }
                        else if (paihuaizitai < 3.1f)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqian;
                        }
                        else
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runyou;
                        }
                    }
                    else
                    {
                        //发呆获取转折时间
                        paihuaitime = paihuaitime + Time.deltaTime;
                        if (paihuaitime > Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            paihuaizitai = Random.Range(16, 30) * 0.1f;
                        }

                        if (paihuaizitai < 1.9f)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqianman;
                        }
                        else if (paihuaizitai < 2.3f)
                        {

                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqianman;

                        }
                        else if (paihuaizitai < 2.6f)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqianman;

                        }
                        else if (paihuaizitai < 3.1f)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqian;
                        }
                        else
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
                        }
                    }

                }

                //发呆循环2秒后，开始用攻击代替发呆循环
                attack1time = attack1time + Time.deltaTime;

                //当距离小于4时，攻击时间强制归为2
                if (dis < 4 && attack1time < 2)
                {
                    attack1time = 2;
                }

                if (attack1time > 2.15f + cc && zhuangtai.life_nan1 > 0)
                {
                    //靠近逻辑
                    this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqiankuai;
                    if (attack1time > 6)
                    {
                        this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                        this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.attack3;
                        attack1time = 0;
                    }
                    // zhonglei 2 cycle: above 2000 life it opens with xiapi1 at any distance,
                    // otherwise dazhao1 under 7 units. Then come attack2 under 6, xuli1 under 5,
                    // and finally attack1_1 under 5 or, at 2000 life and below, houkongfan at any
                    // distance.
                    if (pugong1num == 0)
                    {
                        if (this.gameObject.GetComponent<HfHit>().life > 2000)
                        {
                            if (zhuangtai.cjname != "sence_fenjidi5")
                            {
                                this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.xiapi1;
                            }

                            pugong1num = pugong1num + 1;
                            attack1time = 0;
                        }
                        else
                        {
                            if (dis < 7)
                            {
                                this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.dazhao1;
                                pugong1num = pugong1num + 1;
                                attack1time = 0;
                            }
                        }
                    }
                    else if (pugong1num == 1)
                    {
                        if (dis < 6)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                            this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.attack2;
                            pugong1num = pugong1num + 1;
                            attack1time = 0;
                        }
                    }
                    else if (pugong1num == 2)
                    {
                        if (dis < 5)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                            this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.xuli1;
                            pugong1num = pugong1num + 1;
                            attack1time = 0;
                        }
                    }
                    else if (pugong1num == 3)
                    {
                        if (this.gameObject.GetComponent<HfHit>().life > 2000)
                        {
                            if (dis < 5)
                            {
                                this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.attack1_1;
                                pugong1num = pugong1num + 1;
                                attack1time = 0;
                            }
                        }
                        else
                        {
                            //终结横扫
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                            this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.houkongfan;
                            this.gameObject.GetComponent<Animation>()["duoshan"].time = this.gameObject.GetComponent<Animation>()["duoshan"].length - 0.37f;
                            pugong1num = pugong1num + 1;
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
            // zhonglei 3 shares the same movement logic and adds one rule: closer than 3 units it
            // switches to runqianman.
            if (dis > 18)
            {
                paihuaitime = 4;
                //远距离跑过来
                this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqiankuai;
            }
            else
            {
                //开始躲闪吧
                if (dis > 3.5f)
                {
                    if (Vector3.Angle(this.gameObject.transform.forward, xj.transform.forward) < 100)
                    {
                        //发呆获取转折时间
                        paihuaitime = paihuaitime + Time.deltaTime;
                        if (paihuaitime > Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            paihuaizitai = Random.Range(16, 30) * 0.1f;
                        }

                        if (paihuaizitai < 1.9f)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runyou;
                        }
                        else if (paihuaizitai < 2.3f)
                        {

                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runzuo;

                        }
                        else if (paihuaizitai < 2.6f)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runyou;

                        }
                        else if (paihuaizitai < 3.1f)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqian;
                        }
                        else
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runyou;
                        }
                    }
                    else
                    {
                        //发呆获取转折时间
                        paihuaitime = paihuaitime + Time.deltaTime;
                        if (paihuaitime > Random.Range(25, 35) * 0.1f)
                        {
                            paihuaitime = 0;
                            paihuaizitai = Random.Range(16, 30) * 0.1f;
                        }

                        if (paihuaizitai < 1.9f)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqianman;
                        }
                        else if (paihuaizitai < 2.3f)
                        {

                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqianman;

                        }
                        else if (paihuaizitai < 2.6f)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqianman;

                        }
                        else if (paihuaizitai < 3.1f)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqian;
                        }
                        else
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
                        }
                    }
                }
                else if (dis < 3)
                {
                    // Between 3 and 3.5 units, no branch here sets a state, so the previous
                    // movement state carries over.
                    this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqianman;
                }

                //发呆循环2秒后，开始用攻击代替发呆循环
                attack1time = attack1time + Time.deltaTime * 1.6f;

                //当距离小于4时，攻击时间强制归为2
                if (dis < 4 && attack1time < 2)
                {
                    // The timer grows 1.6 times faster here, so the 2 s base takes 1.25 s. With cc
                    // at 0, an attack can start after about 1.34 s.
                    attack1time = 2;
                }

                //如果巴拉拉被受击了，则停止攻击直到结束眩晕
                if (target.gameObject.GetComponent<caozuo_nan1>().xuanyuntime > 0 && attack1time < 2)
                {
                    //发呆循环的基础为2秒
                    attack1time = 2;
                }

                // A target with xuanyuntime above 0 also lifts the timer to 2, just as the
                // close-range rule does, which shortens the wait. For zhonglei 3 this requires
                // caozuo_nan1 on the target.
                if (attack1time > 2.15f + cc && zhuangtai.life_nan1 > 0)
                {
                    //靠近逻辑
                    this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.runqiankuai;
                    if (attack1time > 6)
                    {
                        this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                        this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.attack3;
                        attack1time = 0;
                    }
                    // zhonglei 3 has a five-step cycle: dazhao1 under 7 units, houkongfan under 9,
                    // hundun3 under 6, hundun2 under 11, then hundun4. The hundun steps also set
                    // the playback time of a named clip on the Animation of HfEffect.hundun, which
                    // must contain that clip.
                    if (pugong1num == 0)
                    {
                        if (dis < 7)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                            this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.dazhao1;
                            pugong1num = pugong1num + 1;
                            attack1time = 0;
                        }
                    }
                    else if (pugong1num == 1)
                    {
                        if (dis < 9)
                        {
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                            this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.houkongfan;
                            this.gameObject.GetComponent<Animation>()["duoshan"].time = this.gameObject.GetComponent<Animation>()["duoshan"].length - 0.37f;
                            pugong1num = pugong1num + 1;
                            attack1time = 0;
                        }
                    }
                    else if (pugong1num == 2)
                    {
                        if (dis < 6)
                        {
                            //前鬼上右攻击
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                            // Starts HF_Ghost_DZ at 0.1 s. hundun4 later reuses the same clip
                            // starting at 2.3 s.
                            this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.hundun3;
                            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time = 0.1f;
                            pugong1num = pugong1num + 1;
                            attack1time = 0;
                        }
                    }
                    else if (pugong1num == 3)
                    {
                        if (dis < 11)
                        {
                            //后鬼上跳，下落中跳踩攻击
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                            this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.hundun2;
                            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DMZJJ"].time = 2.1f;
                            pugong1num = pugong1num + 1;
                            attack1time = 0;
                        }
                    }
                    else if (pugong1num == 4)
                    {
                        //如果能开启无敌，前鬼放个电转一圈，如果不能放就跳过，因为无敌判定在召唤武士阶段
                        if (wudi == false)
                        {
                            // With wudi true, the fifth step does nothing but still advances and
                            // resets the timer, so the cycle returns to dazhao1.
                            this.gameObject.GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                            this.gameObject.GetComponent<HfAttack>().state = HfAttack.Hero_Attack.hundun4;
                            this.gameObject.GetComponent<HfEffect>().hundun.GetComponent<Animation>()["HF_Ghost_DZ"].time = 2.3f;
                        }

                        pugong1num = pugong1num + 1;
                        attack1time = 0;
                    }
                    // Wraps after five steps instead of four, matching the extra hundun4 step.
                    if (pugong1num == 5)
                    {
                        pugong1num = 0;
                    }
                }
            }
        }
    }
}
