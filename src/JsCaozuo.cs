/*
 * Drives one enemy's behaviour each frame by writing states into its JsAnimation and JsAttack
 * components. When xunlu is set, it also steers a NavMeshAgent toward target. Start either
 * prepares the spawn-in (hiding the body, removing guaichu children, rolling a random delay) or,
 * when kaichangdh is set, leaves the opening sequence to Update; it then raises the attack
 * interval cc by zhuangtai.hard. Update first plays out the spawn or opening phases and returns
 * early for states that must not be interrupted. It then picks chase, strafe, retreat or attack
 * from the distance to target, pacing attacks with attack1time against cc and the shared
 * guai.guaiattack flag.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using DG.Tweening;

/// <summary>
/// Needs JsAnimation, JsAttack and Animation on the same object; target must carry the player-side
/// components read below, and a CharacterController for the airborne check.
/// </summary>
public class JsCaozuo : MonoBehaviour {

    /// <summary>
    /// When true, movement goes through the NavMeshAgent instead of the JsAnimation run states.
    /// </summary>
    public bool xunlu;
    /// <summary>
    /// True while the spawn delay is running; Update then only plays idle and returns.
    /// </summary>
    public bool chuchang;
    /// <summary>
    /// Grows only while chuchang is true and is compared against chuchangtimesuiji.
    /// </summary>
    float timechuchang;
    public Transform target;
    public bool julijin;
    /// <summary>
    /// Spawn effect prefab; if it is null, Start skips the spawn-in and shows the body at once.
    /// </summary>
    public GameObject chuchangxl;
    /// <summary>
    /// Set once the spawn effect has been instantiated, so it is created a single time.
    /// </summary>
    public bool chuchangpd;
    /// <summary>
    /// Random spawn delay from Random.Range(0, 15) * 0.1, i.e. 0 to 1.4 s in 0.1 s steps.
    /// </summary>
    float chuchangtimesuiji;
    Transform[] trancc;
    public GameObject chuchangwuqi;
    /// <summary>
    /// Timer between picks of a new strafe pose; values of 3 or 4 exceed the lowest re-pick
    /// threshold of 2.5, so the next strafe frame can roll a pose at once.
    /// </summary>
    float paihuaitime=3f;      
    /// <summary>
    /// Rolled value that selects the movement state; it stays 0 until the first roll, which falls
    /// into the lowest band.
    /// </summary>
    float paihuaizitai;
    /// <summary>
    /// Seconds the enemy must stay in close range before attacking; Start raises it by difficulty.
    /// </summary>
    public float cc;
    float attack1time;   
    /// <summary>
    /// Counts the first 0.3 s of active frames, during which the enemy is held in idle.
    /// </summary>
    float kaishibudongpd;
    /// <summary>
    /// When true and zhuangtai.hard &gt; 0, the attack timer ignores guai.guaiattack.
    /// </summary>
    public bool nan;
    /// <summary>
    /// Activated 0.4 s into chuchang_new; while it exists, that phase keeps returning each frame.
    /// </summary>
    public GameObject chuchangxj;
    public bool chuchang_new;
    float chuchang_newtime;
    public bool kaichang_paqiang = true;
    public bool kaichangdh;
    public bool kaichang_tiaoyue;
    /// <summary>
    /// While false during the opening, the animation state is forced to attack every frame.
    /// </summary>
    public bool kaichangover;
    /// <summary>
    /// Random idle delay for the tiaoyue opening, 0 to 0.99 s.
    /// </summary>
    float tiaoyuetimesuiji;
    float timesuiji;
    void Start () {
        if (kaichangdh == false)
        {
            // Body stays hidden until the spawn effect is handed it in Update.
            gameObject.GetComponent<JsAnimation>().body.SetActive(false);
            if (chuchangxl!=null)
            {
                // A false chuchangpd means the spawn effect has not run yet, so the delay phase
                // starts.
                if (chuchangpd == false) {
                    chuchang = true;
                }
                if (chuchangpd == true && chuchang == false)
                {
                    gameObject.GetComponent<JsAnimation>().body.SetActive(true);
                }
                // GetComponentsInChildren includes this object's own Transform, so a root with one
                // of these names would also be matched.
                trancc = gameObject.GetComponentsInChildren<Transform>();
                for (int i = 0; i < trancc.Length; i++)
                {
                    if (trancc[i].gameObject.name== "guaichu") {
                        Destroy(trancc[i].gameObject);
                    }
                    if (trancc[i].gameObject.name == "guaichu_new")
                    {
                        Destroy(trancc[i].gameObject);
                    }
                    // This child mesh is kept as chuchangwuqi and hidden rather than destroyed.
                    if (trancc[i].gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface225")
                    {
                        chuchangwuqi = trancc[i].gameObject;
                        chuchangwuqi.SetActive(false);
                    }
                }
                chuchangtimesuiji = UnityEngine.Random.Range(0, 15) * 0.1f;   
            }
            else
            {
                // Without a spawn prefab the spawn phase is marked done and the body is shown
                // immediately.
                chuchang = false;
                chuchangpd = true;
                gameObject.GetComponent<JsAnimation>().body.SetActive(true);
            }
            
        }
        // Difficulty 2 adds 0.3 s and any value other than 1 or 2 adds 0.15 s, so a base cc of 1
        // becomes 1.3 or 1.15.
        if (zhuangtai.hard == 1)
        {
            cc = cc;
        }
        else if (zhuangtai.hard == 2)
        {
            cc = cc + 0.3f;
        }
        else
        {
            cc = cc + 0.15f;
        }
        tiaoyuetimesuiji= UnityEngine.Random.Range(0, 100) * 0.01f;
    }
    void Update () {
        if (kaichangdh == false)
        {
            if (chuchangpd == false)
            {
                // timechuchang advances in the chuchang branch below, so the effect appears one
                // frame after the delay passes.
                if (timechuchang > chuchangtimesuiji)
                {
                    chuchangpd = true;
                    GameObject gg = Instantiate(chuchangxl, gameObject.transform.position, gameObject.transform.rotation);
                    // The effect receives the hidden body as Orig.
                    gg.GetComponent<TongYong_Appear>().Orig = gameObject.GetComponent<JsAnimation>().body;
                }
            }
            if (chuchang)
            {
                timechuchang += Time.deltaTime;
                if (timechuchang < chuchangtimesuiji)
                {
                    // Returning here keeps every later step, including the distance checks, from
                    // running during the delay.
                    gameObject.GetComponent<Animation>().Play("putongdaiji");
                    return;
                }
                else
                {
                    chuchang = false;
                }
            }
            if (chuchang_new)
            {
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime > 0.4f)
                {
                    // Unity's bool conversion treats a destroyed object as false, so this phase
                    // ends once chuchangxj is gone.
                    if (chuchangxj)
                    {
                        chuchangxj.SetActive(true);
                        gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                        return;
                    }
                    else {
                        chuchang_new = false;
                    }
                }
            }
        }
        else {
            // Opening branch: attack states are written every frame until kaichangover is set;
            // paqiang1 comes before tiaoyue, so tiaoyue wins when both flags are true.
            if (kaichangover==false) {
                gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.attack;
            }
            if (kaichang_paqiang)
            {
                gameObject.GetComponent<JsAttack>().state = JsAttack.Hero_Attack.paqiang1;
            }
            if (kaichang_tiaoyue)
            {
                gameObject.GetComponent<JsAttack>().state = JsAttack.Hero_Attack.tiaoyue;
                timesuiji += Time.deltaTime;
                // For the first tiaoyuetimesuiji seconds the jump waits in idle, and the method
                // returns either way while kaichang_tiaoyue is set.
                if (timesuiji< tiaoyuetimesuiji)
                {
                    gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.idle;
                }
                return ;
            }
        }
        // Landing from a jump is never interrupted by the logic below.
        if (gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpluodi)
        {
            return ;
        }
        if (kaichangdh == true&& kaichangover==false)
        {
            if (gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.idle)
            {
                chuchang_newtime += Time.deltaTime;
                if (chuchang_newtime < 0.0f)
                {
                    return;
                }
            }
        }
        // The distance bands drive everything below: over 15 chase, 2.5 to 15 approach or strafe,
        // under 2.5 attack or circle, and under 1 also back away.
        float dis = Vector3.Distance(target.position, gameObject.transform.position);
        if (dis > 13)
        {
            // During the opening, the fast run beyond 13 waits until chuchang_newtime passes 0.5
            // s, which only grows while the state is idle.
            if (kaichangdh == false || (kaichangdh == true && chuchang_newtime>0.5f))
            {
                gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.runqiankuai;
                return;
            }   
        }
        // The agent is switched off in these states so it does not move the body while they play.
        if (gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.idle ||
            gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.runhou ||
            gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack ||
            gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.hit)
        {
            if (GetComponent<NavMeshAgent>())
            {
                GetComponent<NavMeshAgent>().enabled = false;
            }
        }
        if (kaishibudongpd < 0.3f)
        {
            kaishibudongpd += Time.deltaTime;
            gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.idle;
            gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
            return;
        }
        if (gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.hit)
        {
            return;
        }
        // While attacking, the target may be told to face this enemy once it has idled more than 2
        // s; name "fj" selects the nan1 components, any other name nan2.
        if (gameObject.GetComponent<JsAnimation>().state==JsAnimation.Hero_State.attack) {
            if (target.name == "fj") {
                if (target.GetComponent<caozuo_nan1>().target_idletime > 2f)
                {
                    target.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
                }
                
            }   
            else
            {
                if (target.GetComponent<caozuo_nan2>().target_idletime > 2f)
                {
                    target.GetComponent<PersonAnimation_nan2>().target_guai = gameObject.transform;
                }
            }
            // A touji1 attack from the target drops this enemy back to idle.
            if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack)
            {
                if (target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.touji1)
                {
                    gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.idle;
                }
            }
            return;
        }
        if (gameObject.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.jumpdaiji)
        {
            return;
        }
        // The enemy holds still while the target is in one of these dazhao states; which component
        // is read depends on the target's name.
        if (target.name == "fj")
        {
            if (target.GetComponent<PersonAttack_nan1>().state== PersonAttack_nan1.Hero_Attack.dazhao1_1)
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
        else {
            if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_0)
            {
                return;
            }
            if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
            {
                return;
            }
            if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
            {
                return;
            }
            if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
            {
                return;
            }
            if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
            {
                return;
            }
            if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_5)
            {
                return;
            }
        }


        if (dis > 15)
        {
            if (xunlu == false)
            {
                // Resetting paihuaitime to 4 makes the strafe logic re-roll a pose on its first
                // frame in range.
                paihuaitime = 4;
                gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.runqian;
            }
            else {
                // The agent moves the body at speed 8 while zouqian plays at double speed; the
                // state is set to die and the animation is driven directly here.
                GetComponent<NavMeshAgent>().enabled = true;
                GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                GetComponent<NavMeshAgent>().speed = 8;
                gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.die;
                gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                gameObject.GetComponent<Animation>()["zouqian"].speed = 2;
            }
           
        }
        else if (dis > 2.5f)
        {
            if (xunlu==false)
            {
                if (julijin==true) {
                    paihuaitime += Time.deltaTime;
                    // The threshold is re-rolled every frame, between 2.5 and 3.4 s.
                    if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                    {
                        paihuaitime = 0;
                        paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                    }
                    // paihuaizitai ranges from 1.6 to 2.9, so roughly 1.6–1.8 gives runyou,
                    // 1.9–2.2 runzuo, 2.3–2.5 runqiankuai and 2.6–2.9 runqian.
                    if (paihuaizitai < 1.9f)
                    {
                        gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.runyou;
                    }
                    else if (paihuaizitai < 2.3f)
                    {
                        gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.runzuo;
                    }
                    else if (paihuaizitai < 2.6f)
                    {
                        gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.runqiankuai;
                    }
                    else if (paihuaizitai < 3.1f)
                    {
                        gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.runqian;
                    }
                    else
                    {
                        gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.runqian;
                    }
                }
                else {
                    paihuaitime = 4;
                    gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.runqian;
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
                // With the agent, a roll of about 1.6–2.1 stands idle and the rest walks toward
                // the target at speed 3.2.
                if (paihuaizitai < 2.2f)
                {
                    GetComponent<NavMeshAgent>().enabled = false;
                    gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.idle;
                }
                else
                {
                    GetComponent<NavMeshAgent>().enabled = true;
                    GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                    GetComponent<NavMeshAgent>().speed = 3.2f;
                    gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.die;
                    gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                    gameObject.GetComponent<Animation>()["zouqian"].speed = 1;
                }
          
            }
          
        }
        else
        {
            if (dis < 1)
            {
                if (xunlu == false)
                {
                    gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.runhou;
                }
                else
                {
                    GetComponent<NavMeshAgent>().enabled = false;
                    gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.idle;
                }

            }
            // attack1time only grows in this close band; when guai.guaiattack is set, the timer
            // resets to 0, unless nan is true and difficulty is above 0.
            if (nan == true)
            {
                if (zhuangtai.hard > 0)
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
          
            if (attack1time > cc)
            {
                // Against an airborne target, 7 of 10 rolls skip the attack without resetting
                // attack1time, so it is retried next frame.
                if (target.gameObject.GetComponent<CharacterController>().isGrounded == false)
                {
                    if (UnityEngine.Random.Range(0, 10) > 2)
                    {
                        return;
                    }
                }
                gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.attack;
                gameObject.GetComponent<JsAttack>().state = JsAttack.Hero_Attack.attack1;
                attack1time = 0;
            }
            else
            {
                
                if (xunlu == false)
                {
                    // The timer runs at double speed here, and both the threshold and the rolled
                    // pose are shifted by cc.
                    paihuaitime += Time.deltaTime * 2;
                    if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f+ cc)
                    {
                        paihuaitime = 0;
                        paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f + cc;
                    }
                    // With cc = 1 the roll spans 2.6 to 3.9: below 3.0 gives runyou, below 3.5
                    // runzuo, and the rest idle.
                    if (paihuaizitai < 2.0f + cc)
                    {
                        gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.runyou;
                    }
                    else if (paihuaizitai < 2.5f + cc)
                    {
                        gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.runzuo;
                    }
                    else  
                    {
                        gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.idle;
                    }
                }  
                else
                {
                    // With the agent, the enemy keeps walking toward the target at speed 4 until
                    // attack1time exceeds cc.
                    GetComponent<NavMeshAgent>().enabled = true;
                    GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                    GetComponent<NavMeshAgent>().speed = 4;
                    gameObject.GetComponent<JsAnimation>().state = JsAnimation.Hero_State.die;
                    gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                    gameObject.GetComponent<Animation>()["zouqian"].speed = 1;

                }
            }
           
        }
    }
}
