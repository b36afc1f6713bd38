/*
 * Drives a boss enemy frame by frame. Start prepares its entry by hiding the body and entry
 * effects, applies a difficulty offset to cc and makes sure a xuetiao_SJ component exists. Update
 * fills fytime as an attack-readiness meter at a rate set by zhuangtai.hard, and when it passes a
 * threshold chosen by zhonglei and jieduan it writes the next attack of a fixed rotation into
 * SJAnimation and SJAttack; otherwise it drains the meter. A chain of early returns then gives
 * hit, QTE, player death, attacks and jumps priority, before the weakness timers, NavMeshAgent
 * chasing and distance bands pick the state. In phase 2 the first form activates minions and an
 * elite, and once the elite reference reads as null it activates boss2 and destroys itself.
 */
using System;
using DG.Tweening;
using Glow11;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;

/// <summary>
/// Works alongside SJAnimation, SJAttack and Animation on the same object, and reads zuoshou's
/// SJHit and the target's player components; each is fetched with GetComponent every time it is
/// used.
/// </summary>
public class SJCaozuo : MonoBehaviour
{
    /// <summary>
    /// Runs the entry setup once, then the difficulty offset and random rolls.
    /// </summary>
    private void Start()
    {
        // 得到主相机身体对象
        this.xj = Camera.main.gameObject;
        // With kaichangdh set, the whole entry block is skipped and the body keeps its current
        // visibility.
        if (!kaichangdh)
        {

            // The body starts hidden, and only the branches below show it again.
            gameObject.GetComponent<SJAnimation>().body.SetActive(false);
            //开始镜头、长剑动画、出怪
            if (chuchangxl!=null)
            {
                //出剑和出现动画互穿范围
                if (!chuchangpd)
                {
                    // When chuchangpd is false the entry is flagged to play, so the next check
                    // cannot match in the same call.
                    chuchang = true;
                }
                //不开始镜头、自然出怪
                if (chuchangpd&&!chuchang)
                {
                     // The body shows straight away only when chuchangpd is set and chuchang was
                     // already false from the inspector.
                     gameObject.GetComponent<SJAnimation>().body.SetActive(true);

                }
                //获得出剑物品，删除出怪特效和小石头，隐藏出剑物品
                this.trancc = gameObject.GetComponentsInChildren<Transform>();
                for (int i = 0; i < trancc.Length; i++)
                {
                    //删除出怪特效
                    if (trancc[i].gameObject.name == "guaichu")
                    {
                        Destroy(trancc[i].gameObject);
                    }
                    //删除小石头
                    if (trancc[i].gameObject.name == "guaichu_new")
                    {
                        Destroy(trancc[i].gameObject);
                    }
                    //剑先隐藏
                    if (trancc[i].gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface225")
                    {
                        // Kept in a field so the hidden sword can be shown again later.
                        this.chuchangwuqi = trancc[i].gameObject;
                        chuchangwuqi.SetActive(false);
                    }
                }
                //出怪时间随机
                this.chuchangtimesuiji = UnityEngine.Random.Range(0, 15) * 0.1f;
            }
            else
            {
                //显示模型，出怪已经完成
                chuchang = false;
                chuchangpd = true;
                gameObject.GetComponent<SJAnimation>().body.SetActive(true);
            }
        }


        // The offset is added to the inspector value of cc, and hard values outside 1 to 6 leave
        // it unchanged; for example cc of 1 on hard 2 becomes 1.5.
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            cc += 0.5f;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            cc += 0.1f;
        }
        else if (zhuangtai.hard == 5)
        {
            cc += 0f;
        }
        else if (zhuangtai.hard == 6)
        {
            cc -= 0.1f;
        }
        //判断跳跃（跳走）时间随机数
        this.tiaoyuetimesuiji = UnityEngine.Random.Range(0, 100) * 0.01f;
        // The component is added only when absent, so a second one is never created.
        if (gameObject.GetComponent<xuetiao_SJ>())
        {

        }
        else
        {
            gameObject.AddComponent<xuetiao_SJ>();
        }
    }
    /// <summary>
    /// Works through timers, the phase spawns and the attack meter first, then the early-return
    /// chain, and state selection last.
    /// </summary>
    private void Update()
    {
        // Per second, hard 1–2 adds 0.125 and 0.25, hard 3–4 adds 0.5 and 1, and hard 5–6 adds
        // 0.75 and 2 to the two timers.
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            this.duoshantimejg +=  Time.deltaTime * 0.5f*0.25f;
            this.dicitime += Time.deltaTime * 0.25f;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            this.duoshantimejg +=  Time.deltaTime * 0.5f;
            this.dicitime += Time.deltaTime ;
        }
        else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
        {
            this.duoshantimejg +=  Time.deltaTime * 0.5f * 1.5f;
            this.dicitime += Time.deltaTime * 2f;
        }

        // The distance is measured once per frame, before any state change, and is used by the
        // chase and distance-band logic at the end.
        float d = UnityEngine.Vector3.Distance(this.target.position, base.gameObject.transform.position);
        // In these states the agent is switched off each frame, so only the chase branch below
        // turns it back on.
        if (gameObject.GetComponent<SJAnimation>().state == SJAnimation.Hero_State.idle
        || gameObject.GetComponent<SJAnimation>().state == SJAnimation.Hero_State.runhou
        || gameObject.GetComponent<SJAnimation>().state == SJAnimation.Hero_State.attack
        || gameObject.GetComponent<SJAnimation>().state == SJAnimation.Hero_State.hit)
        {
            if (GetComponent<NavMeshAgent>())
            {
                GetComponent<NavMeshAgent>().enabled=false;
            }
        }

        //开场短暂不动
        if (kaishibudongpd < 0.3f && zhonglei == 1)
        {
            // Type 1 holds the idle clip for the first 0.3 seconds of updates, which is about 18
            // frames at 60 fps, and skips everything else meanwhile.
            kaishibudongpd += Time.deltaTime;
            this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
            this.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
            return;
        }
        //精英怪消失后换成第二形态
        if (zhonglei == 1 && shuajingyingguai == null)
        {
            // Unity's == null also reads true for a destroyed object, so destroying the elite
            // triggers the swap; boss2 must be assigned or this throws.
            boss2.SetActive(true);
            Destroy(gameObject);
            return;
        }
        //第二阶段刷小怪
        if (jieduan == 2 && zhonglei == 1 && xuruotime <= 0f && fytime > 3f)
        {
            for (int i = 0; i < shuaxiaoguai.Length; i++)
            {
                // Because the counter is reset inside the loop, afterwards it is 1 only if the
                // last slot still holds an object; with an empty array it keeps its previous
                // value.
                xiaoguainum = 0;
                if (shuaxiaoguai[i])
                {
                    xiaoguainum = 1;
                    shuaxiaoguai[i].SetActive(true);
                }
            }
            // The elite appears only once the minion check gives 0, the meter is above 5 and more
            // than 25 seconds of non-weak phase-2 time have passed.
            if (jieduan == 2 && zhonglei == 1 && fytime > 5f && xiaoguainum == 0 && xiaoguaitime > 25f && shuajingyingguai)
            {
                shuajingyingguai.SetActive(true);
            }
        }
        if (jieduan == 2 && zhonglei == 1 && xuruotime <= 0f)
        {
            xiaoguaitime += Time.deltaTime;
        }

        //优先级第三普攻
        if (this.gameObject.GetComponent<SJAnimation>().state != SJAnimation.Hero_State.attack &&
            zhuangtai.life_nan1 > 0f && xuruotime<=0f)
        {
            // The target must carry PersonAttack_nan1, or this throws.
            var person_nan1 = target.GetComponent<PersonAttack_nan1>();
            if ((person_nan1.state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong3 || person_nan1.state == PersonAttack_nan1.Hero_Attack.dajian_kongattackzhong1))
            {
                // While the player uses either of these attacks the meter fills at 3.5 per second,
                // faster than any difficulty rate.
                fytime += UnityEngine.Time.deltaTime * 3.5f;

            }
            else
            {
                // Normal rates per second are 1.4, 1.6, 1.8 and 2.0 for hard 1–2, 3–4, 5 and 6;
                // any other value stops the meter from filling.
                if (zhuangtai.hard==1||zhuangtai.hard==2)
                {
                    fytime +=  UnityEngine.Time.deltaTime * 0.7f*2f;
                }
                if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                {
                    fytime += UnityEngine.Time.deltaTime * 0.8f * 2f;
                }
                if (zhuangtai.hard == 5)
                {
                    fytime += UnityEngine.Time.deltaTime * 0.9f * 2f;
                }
                if (zhuangtai.hard == 6)
                {
                    fytime += UnityEngine.Time.deltaTime * 1f * 2f;
                }

            }

            // Worked example: on hard 3 the meter reaches 2.6 after about 1.6 seconds, at 1.6 per
            // second.
            if (fytime > 2.6f&&zhonglei==1&&jieduan==1)

            {
                // While stunned no attack starts, but the meter keeps filling, so an attack fires
                // on the first frame after the stun ends.
                if (gameObject.GetComponent<SJAnimation>().state == SJAnimation.Hero_State.hit && zuoshou.GetComponent<SJHit>().state == SJHit.Hero_Hit.hit_xuanyun)
                {

                }
                else
                {

                    // The phase-1 rotation is attack1, attack2, attack4, and each attack clears
                    // the meter.
                    if (pugong1num == 0)
                    {
                        this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.attack;
                        this.gameObject.GetComponent<SJAttack>().state = SJAttack.Hero_Attack.attack1;
                        pugong1num++;
                        fytime = 0;

                    }
                    else

                    if (pugong1num == 1)
                    {
                        this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.attack;
                        this.gameObject.GetComponent<SJAttack>().state = SJAttack.Hero_Attack.attack2;
                        pugong1num++;
                        fytime = 0;
                    }
                    else

                    if (pugong1num == 2)
                    {
                        this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.attack;
                        this.gameObject.GetComponent<SJAttack>().state = SJAttack.Hero_Attack.attack4;
                        pugong1num++;
                        fytime = 0;

                    }
                    // When the third attack raises the count to 3, it wraps to 0 in the same
                    // frame.
                    if (pugong1num >= 3)
                    {
                        pugong1num = 0;
                    }
                }
            }
            else
            if (fytime > 6f&&zhonglei==1&&jieduan==2)

            {
                if (gameObject.GetComponent<SJAnimation>().state == SJAnimation.Hero_State.hit && zuoshou.GetComponent<SJHit>().state == SJHit.Hero_Hit.hit_xuanyun)
                {

                }
                else
                {
                    if (pugong1num == 0)
                    {
                        this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.attack;
                        // The elite cannot be null here, because a null elite has already
                        // destroyed this object and returned above.
                        if (!shuajingyingguai.activeSelf)
                        {
                            this.gameObject.GetComponent<SJAttack>().state = SJAttack.Hero_Attack.attack3;

                        }
                        else
                        {
                            this.gameObject.GetComponent<SJAttack>().state = SJAttack.Hero_Attack.attack5;
                        }
                        pugong1num++;
                        fytime = 0;
                    }
                
                    // The count is reset right away, so this branch always takes the pugong1num ==
                    // 0 path.
                    if (pugong1num >= 1)
                    {
                        pugong1num = 0;
                    }
                }



            }
            else
            if (fytime > 1.2f && zhonglei == 2 && jieduan == 1)

            {
                if (gameObject.GetComponent<SJAnimation>().state == SJAnimation.Hero_State.hit && zuoshou.GetComponent<SJHit>().state == SJHit.Hero_Hit.hit_xuanyun)
                {

                }
                else
                {
                    if (pugong1num == 0)
                    {
                        this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.attack;
                        this.gameObject.GetComponent<SJAttack>().state = SJAttack.Hero_Attack.attack6;
                        pugong1num++;
                        fytime = 0;

                    }
                    else

                    if (pugong1num == 1)
                    {
                        this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.attack;
                        this.gameObject.GetComponent<SJAttack>().state = SJAttack.Hero_Attack.attack8;
                        pugong1num++;
                        fytime = 0;
                    }
                    else

                    if (pugong1num == 2)
                    {
                        this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.attack;
                        this.gameObject.GetComponent<SJAttack>().state = SJAttack.Hero_Attack.attack7;
                        pugong1num++;
                        fytime = 0;

                    }
                    else
                    if (pugong1num == 3)
                    {
                        this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.attack;
                        this.gameObject.GetComponent<SJAttack>().state = SJAttack.Hero_Attack.attack9;
                        pugong1num++;
                        fytime = 0;

                    }
                    if (pugong1num >= 4)
                    {
                        pugong1num = 0;
                    }
                }
            }

        }
        else

        //优先级第四跳走
        if (this.fytime>0)
        {
            // This else belongs to the outer condition, so the meter drains while attacking, while
            // the player is dead or while weak; a full 2.6 empties in about 0.24 seconds.
            this.fytime -= UnityEngine.Time.deltaTime * 10.85f;

        }
        else
        {
            fytime = 0;
        }
        // Counts down every frame with no floor, so it goes negative and the checks above test for
        // <= 0.
        this.xuruotime -= UnityEngine.Time.deltaTime;
        // Hit returns only after the timers have run, so the meter and the weakness countdown keep
        // moving while staggered.
        if (gameObject.GetComponent<SJAnimation>().state == SJAnimation.Hero_State.hit)
        {

            return;

        }

        // The target must also carry PersonHit_nan1, and forcing idle here stops attacks during a
        // QTE or once the player is down.
        if (zhuangtai.QTEpd
            || this.target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu
            || this.target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die
            || this.target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1)
        {

            
            this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
            return;

        }
        if (this.gameObject.GetComponent<SJAnimation>().state == SJAnimation.Hero_State.attack)
        {
            //自己是否正在被攻击
            if (target.name=="fj")
            {
                // If the player named fj has been idle for more than 2, the player is pointed at
                // this boss as its target.
                if (target.GetComponent<caozuo_nan1>().target_idletime>2)
                {
                    target.GetComponent<PersonAnimation_nan1>().target_guai=base.gameObject.transform;
                }
            }
            return;
        }
        if (gameObject.GetComponent<SJAnimation>().state == SJAnimation.Hero_State.jumpdaiji)
        {
            return;
        }
        if (gameObject.GetComponent<SJAnimation>().state == SJAnimation.Hero_State.jumpluodi)
        {
            return;
        }
        if (gameObject.GetComponent<SJAnimation>().state == SJAnimation.Hero_State.runqiankuai)
        {
            return;
        }
        // The player's dazhao1_1 is checked only when the target is named fj.
        if (target.name=="fj"&& target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
            {
            return;
        }
        // When the target is inactive, both this script and SJAnimation take the target held by
        // the Bossguai on zuoshou's SJHit.wupin.
        if (!target.gameObject.activeSelf==true)
        {
            this.gameObject.GetComponent<SJAnimation>().target = this.zuoshou.GetComponent<SJHit>().wupin.GetComponent<Bossguai>().target;
            this.target = this.zuoshou.GetComponent<SJHit>().wupin.GetComponent<Bossguai>().target;
        }

        //虚弱
        if (this.xuruotime > 0.8f)
        {
            // Head tracking is turned off while weak and is not turned back on in this script.
            gameObject.GetComponent<HeadLookController>().enabled =false;
            this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.xuruo;

        }
        //硬直
        else
        if (this.xuruotime <= 0.8f && this.xuruotime > 0)
        {
            // Worked example: if xuruotime is set to 3, the boss is weak for 2.2 seconds and then
            // staggered for the last 0.8.
            this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.hit;
            this.zuoshou.GetComponent<SJHit>().state = SJHit.Hero_Hit.hit2;

        }
        else
        {
            {
                // Only counts down once weakness is over; while above zero, pomu overrides
                // movement and attack choice.
                pomutime -= Time.deltaTime;
                if (pomutime > 0)
                {
                    this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.pomu;

                    return;
                }
            }

            if (this.xunlu)
            {
                // Beyond 11.5 the boss chases with the agent; between 11 and 11.5 the agent is
                // left as it was, which keeps it from flickering at the edge.
                if (d > 11.5f)
                {
                    //怪物加速
                    this.GetComponent<NavMeshAgent>().enabled = true;
                    this.GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                    // Both the agent speed and the zouqian clip speed are scaled by
                    // zhuangtai.shijianzanting.
                    this.GetComponent<NavMeshAgent>().speed = 5f*zhuangtai.shijianzanting;
                    
                    // This state is not among those checked near the top of Update, so the agent
                    // is not switched off on the next frame.
                    this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.die;
                    this.gameObject.GetComponent<Animation>().CrossFade("zouqian",0.2f);
                    this.gameObject.GetComponent<Animation>()["zouqian"].speed = 1f * zhuangtai.shijianzanting;
                    return;

                }

                //替代方案
                else if (d < 11.5f & d > 11f)
                {

                }

                else
                {
                    //怪物停止导航
                    this.GetComponent<NavMeshAgent>().enabled = false;

                }
            }
            else
            {
                //怪物停止导航
                this.GetComponent<NavMeshAgent>().enabled = false;

            }
            // SJHit.life is read as a static, and type 2 picks its state by distance band; between
            // 12.6 and 13.1 no band matches and the last state stays.
            if (this.zhonglei == 2&&SJHit.life>0)
            {
                //远离
                if (d>25)
                {
                    // Setting 4 beats the largest possible threshold of 3.4, so on entering the
                    // middle band a new posture is rolled on the first frame.
                    this.paihuaitime = 4;
                    this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.runqian;

                }


                //原地
                else
                if (d>13.1f)
                {
                    this.paihuaitime += UnityEngine.Time.deltaTime * 0.6f;

                    // The threshold is re-rolled every frame between 2.5 and 3.4.
                    if (this.paihuaitime > (UnityEngine.Random.Range(25, 35) * 0.1f))
                    {
                        this.paihuaitime = 0;
                        // Rolls 1.6 to 2.9; values below 2.3 (7 of the 14) run forward and the
                        // rest stand idle, and the starting value of 0 runs.
                        this.paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                    }
                    if (this.paihuaizitai < 1.9f)
                    {
                        this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.runqian;
                    }
                    else
                    if (this.paihuaizitai < 2.3f)
                    {

                        this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.runqian;
                    }
                    else
                    if (this.paihuaizitai < 2.6f)
                    {
                        this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
                    }
                    else
                    if (this.paihuaizitai < 3.1f)
                    {

                        this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
                    }
                    else
                    {
                        this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
                    }

                    // Beyond 15.1 a ranged attack7 fires once the meter passes 0.2, overriding the
                    // posture chosen above.
                    if (d > 15.1f && this.fytime > 0.2f)
                    {
                        this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.attack;
                        this.gameObject.GetComponent<SJAttack>().state = SJAttack.Hero_Attack.attack7;
                        return;
                    }

                }


                //靠近
                else
                if (d < 12.6f)
                {
                    
                    // A close attack9 also needs houbei's SJ_houbei.jinrupd to be set.
                    if (d<11.6f&&houbei.GetComponent<SJ_houbei>().jinrupd&&this.fytime > 0.2f)
                    {
                        this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.attack;
                        this.gameObject.GetComponent<SJAttack>().state = SJAttack.Hero_Attack.attack9;
                        return;
                    }

                    this.gameObject.GetComponent<SJAnimation>().state = SJAnimation.Hero_State.idle;
                        this.attack1time = 0;
                    
                }



            }
        }

    }


    /// <summary>
    /// Minion objects that phase 2 activates; empty slots are skipped.
    /// </summary>
    public GameObject[] shuaxiaoguai;

    private int xiaoguainum;

    /// <summary>
    /// Elite object; once it reads as null, the first form is replaced by boss2.
    /// </summary>
    public GameObject shuajingyingguai;

    public GameObject ludi;

    /// <summary>
    /// Weakness timer: above 0.8 gives xuruo, from 0 to 0.8 gives hit, and while above 0 the meter
    /// does not fill.
    /// </summary>
    public float xuruotime;

    public float pomutime;

    /// <summary>
    /// Enables NavMeshAgent chasing when the target is far away.
    /// </summary>
    public bool xunlu;


    public bool chuchang;

    private float timechuchang;

    /// <summary>
    /// Player transform, which may be replaced from zuoshou's SJHit when it goes inactive.
    /// </summary>
    public Transform target;


    public bool julijin;

    /// <summary>
    /// When assigned, Start runs the entry setup; when null, the body is shown at once.
    /// </summary>
    public GameObject chuchangxl;

    public bool chuchangpd;

    /// <summary>
    /// Random entry delay from 0 to 1.4 seconds.
    /// </summary>
    private float chuchangtimesuiji;

    private Transform[] trancc;

    public GameObject chuchangwuqi;

    /// <summary>
    /// Set in Start to the main camera's GameObject.
    /// </summary>
    private GameObject xj;

    private float paihuaizitai;

    /// <summary>
    /// Gets the difficulty offset added in Start.
    /// </summary>
    public float cc;

    private float attack1time;


    /// <summary>
    /// Counts up to 0.3 seconds of opening idle for type 1.
    /// </summary>
    float kaishibudongpd;

    public bool nan;

    public GameObject chuchangxj;

    public bool chuchang_new;

    private float chuchang_newtime;
    /// <summary>
    /// When set, Start skips the entry setup.
    /// </summary>
    public bool kaichangdh;
    public bool kaichang_paqiang = true;
    /// <summary>
    /// 跳跃动画过渡 
    /// </summary>


    public bool kaichang_tiaoyue;

    public bool kaichangover;

    /// <summary>
    /// Value 1 selects the phase-based attack sets and the minion and elite logic; 2 selects the
    /// type-2 rotation and distance bands.
    /// </summary>
    public int zhonglei = 1;

    /// <summary>
    /// Phase number, where 2 enables minions, the elite and the slower attack3/attack5 cycle.
    /// </summary>
    public int jieduan = 1;



    private float tiaoyuetimesuiji;

    private float timesuiji;

    /// <summary>
    /// Index into the current attack rotation.
    /// </summary>
    public int pugong1num;

    /// <summary>
    /// Attack-readiness meter, filled and drained in Update and reset to 0 after each attack.
    /// </summary>
    public float fytime;

    private int zhaohuannum;

    /// <summary>
    /// Seconds spent in phase 2 while not weak; the elite needs more than 25.
    /// </summary>
    private float xiaoguaitime;

    public GameObject houbei;

    /// <summary>
    /// Object whose SJHit supplies the stun state, the hit2 state and the fallback target.
    /// </summary>
    public GameObject zuoshou;

    /// <summary>
    /// Second form, activated when the elite reads as null.
    /// </summary>
    public GameObject boss2;

    /// <summary>
    /// Starts at 3 so the first posture roll comes soon after entering the middle band.
    /// </summary>
    private float paihuaitime = 3f;

    private float duoshantimejg = 5f;

    private float dicitime = 5f;



}
