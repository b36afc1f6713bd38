/*
 * Drives one enemy each frame by writing states into its YsAnimation and YsAttack components.
 * Start hides the body, adds the Inspector value cc to a difficulty bonus from zhuangtai.hard,
 * and, when chuchangxl is set, prepares an intro: it hides, removes or collects child objects and
 * rolls a random delay. Update first runs that intro, spawning chuchangxl and holding the idle
 * clip. It then stops early while the enemy is hit, jumping or mid-attack, or while the target is
 * in a dazhao state. Otherwise it picks a movement or attack state from the distance to the
 * target, and last switches to fangyu when the target attacks nearby.
 */
using UnityEngine;

public class YsCaozuo : MonoBehaviour
{
    /// <summary>
    /// Every Transform under this object, its own included, gathered once in Start.
    /// </summary>
    private Transform[] trancc;
    /// <summary>
    /// Update uses this object's name to choose which component types to read: "fj", "qy" and
    /// "welnetro" each have a branch, and any other name is read as carrying the nan2 components.
    /// </summary>
    public Transform target;

    /// <summary>
    /// Seconds counted toward the next close-range attack; an attack fires once it passes cc, and
    /// then it resets to 0.
    /// </summary>
    private float attack1time = 0;
    /// <summary>
    /// Strafe timer: when it passes a random threshold, a new paihuaizitai is rolled. Update sets
    /// it to 4 while running straight in, which is above the far-band threshold of 2.5 to 3.4, so
    /// the first strafe frame rerolls at once.
    /// </summary>
    private float paihuaitime = 3f;
    /// <summary>
    /// Attack interval in seconds. Start adds 0.6, 0.3 or 0.15 for hard 1, 2 or 3, so an Inspector
    /// value of 1 becomes 1.3 on hard 2.
    /// </summary>
    public float cc = 0;
    /// <summary>
    /// True while the intro plays; Update holds the idle clip and skips all other logic until it
    /// turns false.
    /// </summary>
    public bool chuchang = false;
    /// <summary>
    /// Seconds since the intro began; it only advances while chuchang is true.
    /// </summary>
    private float timechuchang = 0;
    public GameObject chuchangxl;
    /// <summary>
    /// Set once chuchangxl has been spawned, or when there is no intro, so the spawn in Update
    /// happens at most once.
    /// </summary>
    public bool chuchangpd = false;
    /// <summary>
    /// Random delay before the spawn: 0 to 1.4 seconds in steps of 0.1.
    /// </summary>
    private float chuchangtimesuiji = 0;
    public GameObject chuchangwuqi;
    public GameObject chuchangwuqi1;

    /// <summary>
    /// The bodytexiao fields receive the first ten children named "dazhaolong5", in the order
    /// GetComponentsInChildren returns them.
    /// </summary>
    public GameObject bodytexiao1;
    public GameObject bodytexiao2;
    public GameObject bodytexiao3;
    public GameObject bodytexiao4;
    public GameObject bodytexiao5;
    public GameObject bodytexiao6;
    public GameObject bodytexiao7;
    public GameObject bodytexiao8;
    public GameObject bodytexiao9;
    public GameObject bodytexiao10;
    /// <summary>
    /// When true, the 6 to 15 unit band strafes in random directions; when false, the enemy runs
    /// straight in.
    /// </summary>
    public bool julijin = false;
    /// <summary>
    /// Number of "dazhaolong5" children found so far; it picks the bodytexiao slot for the next
    /// one, and any past the tenth are counted but not stored.
    /// </summary>
    private int texiaonum = 0;
    public GameObject[] wuqi1tx, wuqi1tx1;
    void Start()
    {
        // The body starts hidden with a jsgongpingmu added; Update reads its lookyes flag every
        // frame.
        this.gameObject.GetComponent<YsAnimation>().body.AddComponent<jsgongpingmu>();
        this.gameObject.GetComponent<YsAnimation>().body.SetActive(false);
        // Any other hard value leaves cc at its Inspector value.
        if (zhuangtai.hard == 1)  //入门难度
        {
            this.cc = this.cc + 0.6f;
        }
        else if (zhuangtai.hard == 2)  //普通难度
        {
            this.cc = this.cc + 0.3f;
        }
        else if (zhuangtai.hard == 3)   //困难难度
        {
            this.cc=this.cc+0.15f;
        }
        if (chuchangxl != null)
        {
            // chuchangpd false means the spawn is still pending, so the intro timer must run.
            if (chuchangpd == false)
            {
                chuchang = true;
            }
            // If chuchangpd was already true from the Inspector, the intro is skipped and the body
            // is shown at once.
            if (chuchangpd == true && chuchang == false)
            {
                this.gameObject.GetComponent<YsAnimation>().body.SetActive(true);
            }
            trancc = this.gameObject.GetComponentsInChildren<Transform>();
            // Destroy only takes effect after the current frame, so removing objects here does not
            // disturb this loop.
            foreach (Transform tra in trancc)
            {
                if (tra.gameObject.name == "guaichu")
                {
                    Destroy(tra.gameObject);
                }
                if (tra.gameObject.name == "guaichu_new")
                {
                    Destroy(tra.gameObject);
                }
                if (tra.gameObject.name == "dun")
                {
                    // Cached and hidden.
                    chuchangwuqi = tra.gameObject;
                    chuchangwuqi.SetActive(false);
                }
                if (tra.gameObject.name == "weapon")
                {
                    chuchangwuqi1 = tra.gameObject;
                    chuchangwuqi1.SetActive(false);
                }
                // Each such child has its particle emission turned off and goes into the next free
                // bodytexiao slot.
                if (tra.gameObject.name == "dazhaolong5")
                {
                    tra.gameObject.GetComponent<ParticleEmitter>().emit = false;
                    if (texiaonum == 0)
                    {
                        bodytexiao1 = tra.gameObject;
                    }
                    else if (texiaonum == 1)
                    {
                        bodytexiao2 = tra.gameObject;
                    }
                    else if (texiaonum == 2)
                    {
                        bodytexiao3 = tra.gameObject;
                    }
                    else if (texiaonum == 3)
                    {
                        bodytexiao4 = tra.gameObject;
                    }
                    else if (texiaonum == 4)
                    {
                        bodytexiao5 = tra.gameObject;
                    }
                    else if (texiaonum == 5)
                    {
                        bodytexiao6 = tra.gameObject;
                    }
                    else if (texiaonum == 6)
                    {
                        bodytexiao7 = tra.gameObject;
                    }
                    else if (texiaonum == 7)
                    {
                        bodytexiao8 = tra.gameObject;
                    }
                    else if (texiaonum == 8)
                    {
                        bodytexiao9 = tra.gameObject;
                    }
                    else if (texiaonum == 9)
                    {
                        bodytexiao10 = tra.gameObject;
                    }
                    texiaonum++;
                }
            }
            // On ints, Range(0, 15) returns 0 to 14. For example, 7 gives 0.7 s: the spawn follows
            // just after 0.7 s, and the intro ends at 3.2 s.
            chuchangtimesuiji = UnityEngine.Random.Range(0, 15) * 0.1f;
        }
        else
        {
            // No intro: mark the spawn as done and show the body at once.
            chuchang = false;
            chuchangpd = true;
            this.gameObject.GetComponent<YsAnimation>().body.SetActive(true);
        }

    }

    /// <summary>
    /// Strafe stance roll; its value chooses the run direction, or idle, in the two strafe bands.
    /// </summary>
    private float paihuaizitai = 0;
    void Update()
    {
        // timechuchang is tested before this frame's increment, so the spawn comes one frame after
        // the delay has passed.
        if(chuchangpd==false&&timechuchang>chuchangtimesuiji)
        {
            chuchangpd = true;
            GameObject xunlu =Instantiate(chuchangxl, this.gameObject.transform.position,this.gameObject.transform.rotation);
            // The spawned object gets the still hidden body through YuanSu_Appear.Orig.
            xunlu.GetComponent<YuanSu_Appear>().Orig = this.gameObject.GetComponent<YsAnimation>().body;
        }
        if (chuchang == true)   //播放出场时机
        {
            timechuchang = timechuchang + Time.deltaTime;
            // Returning here blocks every later step, blocking included, until 2.5 s after the
            // delay.
            if (timechuchang < chuchangtimesuiji + 2.5f)
            {
                this.gameObject.GetComponent<Animation>().Play("putongdaiji");
                return;
            }
            else
            {
                chuchang = false;
            }
        }
        // A hit enemy makes no new decisions.
        if (this.gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.hit)
        {
            return;
        }
        // While attacking, this enemy becomes the target's target_guai once that target has been
        // idle for over 2 seconds; only "fj" and the default nan2 targets get this.
        if (this.gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
        {
            if (target.name == "fj")
            {
                if(target.GetComponent<caozuo_nan1>().target_idletime > 2f)
                {
                     target.GetComponent<PersonAnimation_nan1>().target_guai = this.gameObject.transform;
                }
                
            }
            else if(target.name == "qy")
            {
                  
            }
            else if (target.name == "welnetro")
            {

            }
            else
            {
                if (target.GetComponent<caozuo_nan2>().target_idletime>2f)
                {
                    target.GetComponent<PersonAnimation_nan2>().target_guai = this.gameObject.transform;
                }
            }
            // Only a fangyu block lets the rest of Update run during an attack. Movement can then
            // replace it, and the check at the end puts it back only while the target still
            // attacks within range.
            if (this.gameObject.GetComponent<YsAttack>().state != YsAttack.Hero_Attack.fangyu)
            {
                return;
            }
        }
        // No decisions while a jump is in progress.
        if (this.gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.jumpdaiji)
        {
            return;
        }
        if (this.gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.jumpluodi)
        {
            return;
        }
        // Freezes decisions while the target is in a dazhao state; the default nan2 branch checks
        // six of them, dazhao1_0 to dazhao1_5.
        if (target.name == "fj")
        {
            if (target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
            {
                return;
            }
        }
        else if (target.name == "qy")
        {
            if (target.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dazhao1_1)
            {
                return;
            }
        }
        else if (target.name == "welnetro")
        {
            if (target.GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.dazhao1_1)
            {
                return;
            }
        }
        else 
        {
            if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_0)
            {
                return;
            }
            else if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
            {
                return;
            }
            else if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
            {
                return;
            }
            else if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
            {
                return;
            }
            else if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
            {
                return;
            }
            else if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_5)
            {
                return;
            }
        }
        // If the body's jsgongpingmu reports lookyes false, the enemy stands idle, and the block
        // check below is skipped too.
        if (!this.gameObject.GetComponent<YsAnimation>().body.GetComponent<jsgongpingmu>().lookyes)
        {
            this.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.idle;
        }
        else
        {
            float distance = Vector3.Distance(target.position, this.gameObject.transform.position);
            
            // Far away: run in fast, and preset paihuaitime so that strafing rerolls its stance on
            // its first frame within range.
            if (distance > 15f)
            {
                paihuaitime = 4f;
                this.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.runqiankuai;
            }
            else
            {
                // Per-frame chance of attack2 between 7.5 and 10.5 units while guai.guaiattack is
                // false. Range(0, 1000) gives 0 to 999, so hard 1 needs above 990 (9 in 1000),
                // hard 2 above 975 (24 in 1000) and hard 3 above 960 (39 in 1000).
                if (distance > 7.5f && distance < 10.5f && (UnityEngine.Random.Range(0, 1000) > (1005 - zhuangtai.hard * 15)) && (guai.guaiattack == false))
                {
                    this.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.attack;
                    this.gameObject.GetComponent<YsAttack>().state = YsAttack.Hero_Attack.attack2;
                }
                else
                {
                    if (distance > 6f)
                    {
                        if (julijin)
                        {
                            paihuaitime = paihuaitime + Time.deltaTime;
                            // The threshold of 2.5 to 3.4 s is rolled again every frame, so the
                            // moment of the reroll varies.
                            if (paihuaitime > (UnityEngine.Random.Range(25, 35) * 0.1f))
                            {
                                paihuaitime = 0f;
                                // The stance is 1.6 to 2.9 in steps of 0.1; for example, 2.0 gives
                                // runzuo and 2.8 gives runqian.
                                paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                            }
                            if (paihuaizitai < 1.9f)
                            {
                                this.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.runyou;
                            }
                            else if (paihuaizitai < 2.3f)
                            {
                                this.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.runzuo;
                            }
                            else if (paihuaizitai < 2.7f)
                            {
                                this.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.runhou;
                            }
                            else if (paihuaizitai < 3.1f)
                            {
                                this.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.runqian;
                            }
                            else
                            {
                                this.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.runqiankuai;
                            }
                        }
                        else
                        {
                            paihuaitime = 4f;
                            // Without julijin the enemy closes straight in, and paihuaitime 4
                            // forces a reroll once strafing applies.
                            this.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.runqian;
                        }

                    }
                    else if (distance < 1f)
                    {
                        // Closer than 1 unit: back off.
                        this.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.runhou;
                    }
                    else
                    {    
                        // Between 1 and 6 units the attack timer runs. On hard 1 it counts only
                        // while guai.guaiattack is false and drops to 0 otherwise.
                        if(zhuangtai.hard > 1)  //大于非入门，攻击时间不变
                        {
                            attack1time = attack1time + Time.deltaTime;
                        }
                        else if (guai.guaiattack == false)
                        {
                            attack1time = attack1time + Time.deltaTime;
                        }
                        else
                        {
                            attack1time = 0f;
                        }
                        
                        // With cc at 1.3, the enemy attacks after 1.3 s of counted time in this
                        // band.
                        if (attack1time > cc)
                        {
                            this.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.attack;
                            // Range(0, 10) gives 0 to 9, so 0 to 4 (half the rolls) picks attack1
                            // and rewinds gongji01 to its start; the rest pick attack3.
                            if (UnityEngine.Random.Range(0, 10) < 5)
                            {
                                this.gameObject.GetComponent<YsAttack>().state = YsAttack.Hero_Attack.attack1;
                                this.gameObject.GetComponent<Animation>()["gongji01"].time = 0;
                            }
                            else
                            {
                                this.gameObject.GetComponent<YsAttack>().state = YsAttack.Hero_Attack.attack3;
                            }
                            attack1time = 0f;
                        }
                        else
                        {
                            // Near-band strafing: the timer runs at double speed, and cc raises
                            // the reroll threshold.
                            paihuaitime = paihuaitime + Time.deltaTime * 2f;
                            if (paihuaitime > (UnityEngine.Random.Range(25, 35) * 0.1f + cc))
                            {
                                paihuaitime = 0f;
                                // cc is added to both the roll and the comparisons below, so the
                                // choice does not depend on it; for example, a base roll of 2.2
                                // gives runzuo and 2.7 gives idle at any cc.
                                paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f + cc;
                            }
                            if (paihuaizitai < 2f + cc)
                            {
                                this.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.runyou;
                            }
                            else if (paihuaizitai < 2.5f + cc)
                            {
                                this.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.runzuo;
                            }
                            else
                            {
                                this.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.idle;
                            }
                        }
                    }
                
                }
            }
            // The block check runs after the movement choice and overrides it. If the target's
            // animation state is attack and this enemy is not already attacking, it switches to
            // fangyu within 7 units of "fj" or 8 units of any other target.
            if (target.name == "fj")   //格挡判断
            {
                if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack)
                {
                    if ((this.gameObject.GetComponent<YsAnimation>().state != YsAnimation.Hero_State.attack))
                    {
                        if(Vector3.Distance(this.gameObject.transform.position,target.position)<7f)
                        {
                           //攻击我的距离小于7时，会格挡
                            this.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.attack;
                            this.gameObject.GetComponent<YsAttack>().state = YsAttack.Hero_Attack.fangyu;
                        }
                    }
                }
            }
            else if(target.name=="qy")
            {
              if (target.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack)
                {
                    if ((this.gameObject.GetComponent<YsAnimation>().state != YsAnimation.Hero_State.attack))
                    {
                        if(Vector3.Distance(this.gameObject.transform.position,target.position)<8f)
                        {

                            this.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.attack;
                            this.gameObject.GetComponent<YsAttack>().state = YsAttack.Hero_Attack.fangyu;
                        }
                    }
                }
            }
            else if (target.name == "welnetro")
            {
                if (target.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.attack)
                {
                    if ((this.gameObject.GetComponent<YsAnimation>().state != YsAnimation.Hero_State.attack))
                    {
                        if (Vector3.Distance(this.gameObject.transform.position, target.position) < 8f)
                        {

                            this.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.attack;
                            this.gameObject.GetComponent<YsAttack>().state = YsAttack.Hero_Attack.fangyu;
                        }
                    }
                }
            }
            else
            {
              if (target.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.attack)
                {
                    if ((this.gameObject.GetComponent<YsAnimation>().state != YsAnimation.Hero_State.attack))
                    {
                        if(Vector3.Distance(this.gameObject.transform.position,target.position)<8f)
                        {
                            this.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.attack;
                            this.gameObject.GetComponent<YsAttack>().state = YsAttack.Hero_Attack.fangyu;
                        }
                    }
                }
            }
        }
    }
}
