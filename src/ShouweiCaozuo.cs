/*
 * Runs a guard enemy's behaviour on each physics step. Start raises the attack delay cc by
 * difficulty, removes child objects named guaichu and guaichu_new, and, unless chuchangpd or the
 * ShouweiAnimation guagou flag is set, starts the "Appear" clip at a random offset. FixedUpdate
 * waits for that clip to end, then waits a further 6s when chuchang is set, and stops early during
 * hit, attack and jump states or during the target's special moves. Otherwise it sets a
 * ShouweiAnimation state from the distance to target: chase, approach or strafe, back off, or
 * attack once attack1time exceeds cc. When xunlu is true, movement goes through a NavMeshAgent,
 * and the state is set to die while the "zouqian" clip is cross-faded directly.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.AI;
using DG.Tweening;

public class ShouweiCaozuo : MonoBehaviour
{  
    /// <summary>
    /// Starts at 3 and is set back to 4 while chasing or walking straight in, so the first strafe
    /// check against a 2.5–3.4 threshold passes at once and draws a fresh paihuaizitai.
    /// </summary>
    private float paihuaitime = 3f;//挠头
    public bool xunlu;//寻路
    public bool julijin;//是否距离近
    public bool chuchang;//这个怪物是不是传出来的
    public Transform target;
    private Transform[] trancc;
    /// <summary>
    /// When true, Start skips the Appear clip setup and FixedUpdate skips waiting for it.
    /// </summary>
    public bool chuchangpd;//这个移动搜敌怪物是不是刚刚出场
    private AnimationClip zhongjie1_dh;
    private GameObject luodichentu;
    /// <summary>
    /// Stays 0 until the dust prefab has been spawned, so the spawn happens only once per Appear
    /// clip.
    /// </summary>
    private int chentunum;
    /// <summary>
    /// Range(0, 13) on ints yields 0 to 12, giving an offset of 0 to 1.2s into the Appear clip.
    /// </summary>
    private float chuchangtimesuiji;
    /// <summary>
    /// Random pick in 1.6–2.9 (plus cc at close range) that selects the strafe direction. Before
    /// the first draw it is 0, which selects runyou or idle.
    /// </summary>
    private float paihuaizitai;
    /// <summary>
    /// Seconds counted toward the next attack1. It is compared against cc and reset on each attack
    /// and on hit.
    /// </summary>
    private float attack1time;
    /// <summary>
    /// Attack delay threshold in seconds. At close range it also shifts the strafe roll and its
    /// cut-offs.
    /// </summary>
    public float cc;
    /// <summary>
    /// Counts up only after the Appear wait has ended, for the 6s hold applied to guards with
    /// chuchang set.
    /// </summary>
    private float timechuchang;

    void Start()
    {
        // Runs once per spawn, so the inspector value of cc is the base. Example: base 1.0 at hard
        // 1 becomes 1.5.
        if(zhuangtai.hard == 1)//噩梦就比往常加0.5
        {
            cc += 0.5f;
        }
        else if(zhuangtai.hard == 2)//地狱就比往常加0.3
        {
            cc += 0.3f;
        }
        else if(zhuangtai.hard == 3)//披星戴月
        {
            cc += 0.15f;
        }
        // GetComponentsInChildren also returns this object's own transform. Destroy is deferred to
        // the end of the frame, so iterating the fetched array stays valid.
        trancc = gameObject.GetComponentsInChildren<Transform>();
        foreach (Transform tt in trancc)
        {
            if (tt.gameObject.name == "guaichu")
            {
                Destroy(tt.gameObject);
            }
            if(tt.gameObject.name == "guaichu_new")
            {
                Destroy(tt.gameObject);
            }
        }

        // This is the same flag test that FixedUpdate uses before reading the "Appear" state and
        // luodichentu, so both are loaded whenever they are read.
        if(chuchangpd == false && gameObject.GetComponent<ShouweiAnimation>().guagou == false)
        {
            GameObject objj = Resources.Load<GameObject>("dongzuo/shouwei@Appear");
            zhongjie1_dh = objj.GetComponent<Animation>().clip;
            gameObject.GetComponent<Animation>().AddClip(zhongjie1_dh, "Appear");
            // Example: a roll of 7 starts the clip 0.7s in, which staggers guards spawned
            // together.
            chuchangtimesuiji = UnityEngine.Random.Range(0, 13) * 0.1f;
            gameObject.GetComponent<Animation>().Play("Appear");
            // Keeps only the yaw, so the guard stands upright while appearing.
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            gameObject.GetComponent<Animation>()["Appear"].time = chuchangtimesuiji;
            luodichentu = Resources.Load<GameObject>("dongzuo/shouweichentu");
        }
    }

    
    void FixedUpdate()
    {
        // While Appear is still playing and short of its length minus 0.1s and the fps.ccyanchi
        // margin, nothing else runs this step.
        if (chuchangpd == false && gameObject.GetComponent<ShouweiAnimation>().guagou == false &&
        gameObject.GetComponent<Animation>()["Appear"].time < gameObject.GetComponent<Animation>()["Appear"].length - 0.1f - fps.ccyanchi
        && gameObject.GetComponent<Animation>().IsPlaying("Appear"))
        {
            // Spawns luodichentu at the guard's pose once the clip passes 2s.
            if (gameObject.GetComponent<Animation>()["Appear"].time > 2 && chentunum == 0)
            {
                chentunum = 1;
                GameObject sw = Instantiate<GameObject>(luodichentu, gameObject.transform.position, gameObject.transform.rotation);
            }
            return;
        }

        timechuchang += Time.deltaTime;
        // Guards flagged chuchang hold still for 6s after appearing.
        if (chuchang && timechuchang < 6)
        {
            return;
        }
        // In these four states the agent is switched off. The null check lets guards without an
        // agent pass, but the xunlu branches below fetch the agent unchecked, so xunlu requires
        // one.
        if (gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.idle || gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.runhou
            || gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.attack || gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.hit)
        {
            if( GetComponent<NavMeshAgent>() )
            {
                GetComponent<NavMeshAgent>().enabled = false;
            }
        }
        if (gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.hit)
        {
            // Being hit restarts the attack delay from zero.
            attack1time = 0;
            return;
        }
        // During an attack, if the fj or nan2 player has been idle for more than 2s, that player's
        // target_guai is set to this guard; qy and welnetro are left alone.
        if (gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.attack)
        {
            // Any target name other than fj, qy or welnetro is assumed to carry the nan2
            // components.
            if (target.name == "fj")
            {
                if (target.GetComponent<caozuo_nan1>().target_idletime > 2)
                {
                    target.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
                }
            }
            else if (target.name == "qy" || target.name == "welnetro")
            {
                

            }
            else
            {
                if (target.GetComponent<caozuo_nan2>().target_idletime > 2)
                {
                    target.GetComponent<PersonAnimation_nan2>().target_guai = gameObject.transform;
                }
            }
            // Returning here keeps the running attack from being replaced by movement states
            // below.
            return;
        }
        if(gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpdaiji)
        {
            return;
        }
        if (gameObject.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.jumpluodi)
        {
            return;
        }


        // No decision is taken while the player is in a special move: dazhao1_1 for fj, qy and
        // welnetro, and dazhao1_0 to dazhao1_5 for the nan2 player.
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
        // Full 3D distance, so height difference counts toward the bands below.
        float ddisance = Vector3.Distance(target.position, gameObject.transform.position);
        // Beyond 15 units the guard only closes in and never counts toward an attack.
        if (ddisance > 15)
        {
            if (xunlu == false)
            {
                // Primes the strafe timer so that a direction is drawn as soon as the guard enters
                // the strafe band.
                paihuaitime = 4;
                gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.runqiankuai;
            }
            else
            {
                // Navmesh chase at speed 5, with zouqian played 1.3 times faster to match.
                GetComponent<NavMeshAgent>().enabled = true;
                GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                GetComponent<NavMeshAgent>().speed = 5;
                gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.die;
                gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                gameObject.GetComponent<Animation>()["zouqian"].speed = 1.3f;
            }
            return;
            //不攻击，过来
        }
        else
        {
            // Band 6 < d ≤ 15.
            if (ddisance > 6)//往前走
            {
                if (xunlu == false)
                {
                    // julijin chooses between strafing while approaching and walking straight in
                    // with runqian.
                    if (julijin == true)
                    {
                        paihuaitime += Time.deltaTime;
                        // A new threshold of 2.5–3.4s is drawn on every step, so the switch time
                        // varies rather than being fixed.
                        if (paihuaitime > (UnityEngine.Random.Range(25, 35) * 0.1f))
                        {
                            paihuaitime = 0;
                            paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                        }
                        // Example: a roll of 2.0 fails 1.9 and passes 2.3, so the guard moves with
                        // runzuo.
                        if (paihuaizitai < 1.9f)//右走
                        {
                            gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.runyou;
                        }
                        else if (paihuaizitai < 2.3f)//左
                        {
                            gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.runzuo;
                        }
                        else if (paihuaizitai < 2.7f)//退
                        {
                            gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.runhou;
                        }
                        else if (paihuaizitai < 3.1f)//前
                        {
                            gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.runqian;
                        }
                        else//快跑
                        {
                            gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.runqiankuai;
                        }
                    }
                    else
                    {

                        paihuaitime = 4;
                        gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.runqian;
                    }

                }
                else
                {
                    paihuaitime += Time.deltaTime;
                    if (paihuaitime > (UnityEngine.Random.Range(25, 35) * 0.1f))
                    {
                        paihuaitime = 0;
                        paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                    }
                    // With xunlu, rolls 1.6–1.9 make the guard stand idle with the agent off, and
                    // 2.0–2.9 make it walk to the target at speed 2.2.
                    if (paihuaizitai < 2)
                    {
                        GetComponent<NavMeshAgent>().enabled = false;
                        gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.idle;
                    }
                    else//快跑
                    {
                        GetComponent<NavMeshAgent>().enabled = true;
                        GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                        GetComponent<NavMeshAgent>().speed = 2.2f;
                        gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.die;
                        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                        gameObject.GetComponent<Animation>()["zouqian"].speed = 1f;
                    }



                }

                // Only at hard above 2 does the delay build up during the approach, so an attack
                // can follow soon after the guard reaches closer range.
                if (zhuangtai.hard > 2)
                {
                    attack1time += Time.deltaTime;
                }

            }

            else if (ddisance < 5.5f && ddisance > 3.5f)
            {
                // Band 3.5 < d < 5.5. Without xunlu the guard only backs off here and never
                // attacks.
                if (xunlu == false)
                {
                    gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.runhou;
                }
                else
                {
                    GetComponent<NavMeshAgent>().enabled = false;
                    gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.idle;

                    // At hard above 1 the timer always runs. Otherwise it runs only while
                    // guai.guaiattack is false and is reset while it is true.
                    if (zhuangtai.hard > 1)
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
                    if (attack1time > cc)
                    {
                        gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.attack;
                        gameObject.GetComponent<ShouweiAttack>().state = ShouweiAttack.Hero_Attack.attack1;
                        // Attacks started from this band begin gongji01 at 0.7s, while those at
                        // close range start at 0.
                        gameObject.GetComponent<Animation>()["gongji01"].time = 0.7f;
                        attack1time = 0;
                    }

                }
            }
            else
            {
                // Reached for d ≤ 3.5 and for 5.5 ≤ d ≤ 6, since the band above excludes both
                // ends.
                if (zhuangtai.hard > 1)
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
                if (attack1time > cc)
                {
                    gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.attack;
                    gameObject.GetComponent<ShouweiAttack>().state = ShouweiAttack.Hero_Attack.attack1;
                    gameObject.GetComponent<Animation>()["gongji01"].time = 0;
                    attack1time = 0;
                }
                else if (xunlu == false)
                {
                    // Timer runs at double speed. Both the threshold and the roll are shifted by
                    // cc. Example with cc 1.5: rolls 3.1–3.4 give runyou (below 3.5), 3.5–3.9 give
                    // runzuo (below 4.0), and 4.0–4.4 give idle.
                    paihuaitime += Time.deltaTime * 2;
                    if (paihuaitime > (UnityEngine.Random.Range(25, 35) * 0.1f + cc))
                    {
                        paihuaitime = 0;
                        paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f + cc;
                    }
                    if (paihuaizitai < 2f + cc)//右走
                    {
                        gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.runyou;
                    }
                    else if (paihuaizitai < 2.5f + cc)//左
                    {
                        gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.runzuo;

                    }
                    else
                    {
                        gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.idle;
                    }
                }
                else
                {
                    // With xunlu, a guard that is not attacking keeps walking to the target at
                    // speed 2.2.
                    GetComponent<NavMeshAgent>().enabled = true;
                    GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                    GetComponent<NavMeshAgent>().speed = 2.2f;
                    gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.die;
                    gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                    gameObject.GetComponent<Animation>()["zouqian"].speed = 1f;
                }
            }
        }

    }
}
