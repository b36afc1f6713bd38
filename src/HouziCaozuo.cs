/*
 * Drives one monkey enemy each frame by writing states into HouziAnimation and HouziAttack and,
 * when xunlu is set, by steering a NavMeshAgent. Start adds to the attack delay cc by
 * zhuangtai.hard and sets up the entrance. The entrance either spawns the chuchangxl prefab after
 * a random delay and hands it the hidden body, or shows the body at once. Update then runs a chain
 * of early exits: entrance, chuchangxj attack, a 1.2 s freeze, hit, attack, jumps, the target's
 * dazhao states and lookyes. Only after these does it pick a state from the distance to target.
 */
using UnityEngine;
using UnityEngine.AI;

public class HouziCaozuo : MonoBehaviour
{
    public bool jiaoxueshift;

    public bool chuchang;
    /// <summary>
    /// Counts entrance time only while chuchang is true; Update compares it with chuchangtimesuiji
    /// both to end the idle wait and to decide when chuchangxl is spawned.
    /// </summary>
    float timechuchang;
    public GameObject targetfj;

    public bool xunlu;
    public Transform target;

    public bool julijin;

    public GameObject chuchangxl;
    public bool chuchangpd;
    float chuchangtimesuiji;
    Transform[] trancc;
    /// <summary>
    /// paihuaitime accumulates toward a random re-roll threshold, and paihuaizitai holds the last
    /// rolled value that picks the wander state; paihuaizitai starts at 0, which selects runyou
    /// until the first roll.
    /// </summary>
    float paihuaitime = 3f, paihuaizitai;
    /// <summary>
    /// Seconds attack1time must exceed before attack1 fires; Start adds to the Inspector value by
    /// difficulty, e.g. 1.0 on hard 1 becomes 1.4, and sets it to 0 when jiaoxueshift is set.
    /// </summary>
    public float cc;

    /// <summary>
    /// attack1time charges toward cc; kaishibudongpd counts the 1.2 s hold after the entrance
    /// phases, during which the monkey is kept idle.
    /// </summary>
    float attack1time, kaishibudongpd;

    public GameObject chuchangxj;

    public bool chuchang_new;
    void Start()
    {
        // The body stays hidden until the entrance decides to show it; the added jsgongpingmu
        // supplies the lookyes flag that Update checks before moving.
        gameObject.GetComponent<HouziAnimation>().body.AddComponent<jsgongpingmu>();
        gameObject.GetComponent<HouziAnimation>().body.SetActive(false);

        // Any hard value other than 1 or 2 takes the smallest increase of 0.15.
        if (zhuangtai.hard == 1)
        {
            cc = cc + 0.4f;
        }
        else if (zhuangtai.hard == 2)
        {
            cc = cc + 0.3f;
        }
        else
        {
            cc = cc + 0.15f;

        }

        if (jiaoxueshift)
        {
            cc = 0;
        }

        if (chuchangxl != null)
        {
            // Without chuchangpd preset, the entrance runs: chuchang keeps Update idle for the
            // random delay, and chuchangpd being false makes Update spawn chuchangxl afterwards.
            if (!chuchangpd)
            {
                chuchang = true;
            }

            // With chuchangpd preset and chuchang false, no entrance prefab is spawned and the
            // body is shown now.
            if (chuchangpd && !chuchang)
            {
                gameObject.GetComponent<HouziAnimation>().body.SetActive(true);
            }


            trancc = gameObject.GetComponentsInChildren<Transform>();
            foreach (Transform son in trancc)
            {

                if (son.gameObject.name == "guaichu")
                {
                    Destroy(son.gameObject);
                }
                if (son.gameObject.name == "guaichu_new")
                {
                    Destroy(son.gameObject);
                }
            }

            // Random.Range(0, 15) returns an int from 0 to 14, so the delay is 0 to 1.4 s in 0.1 s
            // steps.
            chuchangtimesuiji = Random.Range(0, 15) * 0.1f;
        }
        else
        {
            // With no entrance prefab, the entrance is skipped and the body is shown at once.
            chuchang = false;
            chuchangpd = true;
            gameObject.GetComponent<HouziAnimation>().body.SetActive(true);

        }


    }


    // Update is called once per frame
    void Update()
    {

        // Runs before the timer update below, so the prefab appears on the frame after
        // timechuchang passes the delay; chuchangpd is set first so only one prefab is spawned,
        // and HouZi_Appear receives the hidden body through Orig.
        if (chuchangpd == false)
        {
            if (timechuchang > chuchangtimesuiji)
            {
                chuchangpd = true;
                GameObject hm = Instantiate(chuchangxl, this.gameObject.transform.position, this.gameObject.transform.rotation);
                hm.GetComponent<HouZi_Appear>().Orig = this.gameObject.GetComponent<HouziAnimation>().body;

            }

        }

        if (chuchang == true)
        {

            timechuchang += Time.deltaTime;

            // While waiting, putongdaiji plays and all other logic is skipped; once timechuchang
            // reaches the delay, chuchang clears and later frames continue.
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

        // While chuchangxj still exists, it is kept active and gongji02 is cross-faded every
        // frame; a destroyed chuchangxj tests as false, which ends this phase for good.
        if (chuchang_new)
        {
            if (chuchangxj)
            {
                chuchangxj.SetActive(true);
                this.gameObject.GetComponent<Animation>().CrossFade(("gongji02"), 0.2f);
                return;
            }
            else { chuchang_new = false; }
        }
        // targetfj overrides target every frame and is passed to HouziAnimation, so both scripts
        // follow the same object.
        if (targetfj != null)
        {
            target = targetfj.transform;
            gameObject.GetComponent<HouziAnimation>().target = targetfj.transform;
        }


        // States moved by animation turn the agent off; die does so only outside xunlu, because
        // xunlu uses die while the agent walks.
        if ((gameObject.GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.die && !xunlu) || gameObject.GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.runhou
        || gameObject.GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.attack || gameObject.GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.hit)
        {
            if (gameObject.GetComponent<NavMeshAgent>())
            {
                gameObject.GetComponent<NavMeshAgent>().enabled = false;
            }
        }

        // kaishibudongpd grows only on frames that get past the entrance phases above.
        if (kaishibudongpd < 1.2f)
        {

            kaishibudongpd += Time.deltaTime;
            gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.idle;
            return;
        }

        // Being hit cancels any charged attack1 time.
        if (gameObject.GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.hit)
        {//开始有受击--自动脱离
            attack1time = 0;
            return;
        }

        if (gameObject.GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.attack)
        {
            // The target is sorted by its GameObject name. Any name other than fj, qy or welnetro is
            // treated as the nan2 hero and must carry the caozuo_nan2 and PersonAnimation_nan2
            // components.
            if (target.name == "fj")
            {
                if (target.GetComponent<caozuo_nan1>().target_idletime > 2)
                {
                    target.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
                }
            }
            else if (target.name == "qy")
            {
            }
            else if (target.name == "welnetro")
            {
            }
            else
            {
                if (target.GetComponent<caozuo_nan2>().target_idletime > 2)
                {
                    target.GetComponent<PersonAnimation_nan2>().target_guai = gameObject.transform;
                }
            }
            return;
        }
        if (gameObject.GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpdaiji)
        {
            return;
        }
        if (gameObject.GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.jumpluodi)
        {
            return;
        }
        // While the target is in one of the listed dazhao states, every decision is skipped and
        // the current state is left as it is; nan2 checks dazhao1_0 to dazhao1_5, the others only
        // dazhao1_1.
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

        // When the body's jsgongpingmu reports lookyes false, the monkey stays idle instead of
        // acting on distance.
        if (gameObject.GetComponent<HouziAnimation>().body.GetComponent<jsgongpingmu>().lookyes == false)
        {
            gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.idle;
            return;
        }



        // Bands: over 22 chase, 7.5 to 9.5 a chance of attack2, over 6 wander, under 5.5 back off,
        // 5.5 to 6 hold and strafe; the first two bands also fall into the khh > 6 block below.
        float khh = Vector3.Distance(target.position, gameObject.transform.position);
        if (khh > 22)
        {
            if (!xunlu)
            {
                // 4 exceeds any re-roll threshold (2.5 to 3.4), so the khh > 6 block below rolls a
                // fresh paihuaizitai and sets the state again on this same frame.
                paihuaitime = 4;
                gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.runqiankuai;
            }
            else
            {
                // The xunlu part of the khh > 6 block also runs on this frame and may set speed
                // back to 4 or disable the agent.
                GetComponent<NavMeshAgent>().enabled = true;
                GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                GetComponent<NavMeshAgent>().speed = 8;
                // In pathfinding mode the state is set to die, so that HouziAnimation's own
                // animation does not override the walk clip played here. In pathfinding mode the
                // die state does not disable the agent, so its path and velocity carry over.
                gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.die;
                gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                gameObject.GetComponent<Animation>()["zouqian"].speed = 2;
            }

        }
        else if (khh > 7.5f && khh < 9.5f)
        {//概率判定
            // Random.Range(0, 1000) yields 0 to 999, so the chance per frame is (hard*15 -
            // 6)/1000: hard 1 needs over 990 (9 in 1000), hard 3 over 960 (39 in 1000);
            // guai.guaiattack must also be false.
            if (Random.Range(0, 1000) > 1005 - zhuangtai.hard * 15 && guai.guaiattack == false)
            {
                gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.attack;
                gameObject.GetComponent<HouziAttack>().state = HouziAttack.Hero_Attack.attack2;
                return;

            }
            else if (jiaoxueshift)
            {
                gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.attack;
                gameObject.GetComponent<HouziAttack>().state = HouziAttack.Hero_Attack.attack2;
                return;

            }

        }
        if (khh > 6)
        {

            if (!xunlu)
            {
                // The threshold is redrawn every frame between 2.5 and 3.4 s; on reset
                // paihuaizitai is rolled in 1.6 to 2.9 in 0.1 steps, e.g. 2.2 gives idle and 2.7
                // runqiankuai.
                paihuaitime += Time.deltaTime;
                if (paihuaitime > Random.Range(25, 35) * 0.1f)
                {
                    paihuaitime = 0;
                    paihuaizitai = Random.Range(16, 30) * 0.1f;

                }
                if (paihuaizitai < 1.8f)
                {
                    gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.runyou;

                }
                else if (paihuaizitai < 2f)
                {
                    gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.runzuo;

                }
                else if (paihuaizitai < 2.5f)
                {
                    gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.idle;

                }

                else if (paihuaizitai < 3.1f)
                {
                    gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.runqiankuai;
                }
                else
                {
                    gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.runqian;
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
                // Rolls below 2.4 stand still with the agent off; higher rolls walk to the target
                // at speed 4.
                if (paihuaizitai < 2.4f)
                {
                    GetComponent<NavMeshAgent>().enabled = false;
                    gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.idle;

                }
                else
                {
                    GetComponent<NavMeshAgent>().enabled = true;
                    GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                    GetComponent<NavMeshAgent>().speed = 4;
                    gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.die;
                    gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                    gameObject.GetComponent<Animation>()["zouqian"].speed = 1;

                }
            }

            // Only above hard 2 does the attack1 timer keep charging at wander range.
            if (zhuangtai.hard > 2)
            {
                attack1time += Time.deltaTime;
            }

        }
        else if (khh < 5.5f)
        {

            if (!xunlu)
            {
                // runhou also turns the agent off through the check near the top of Update.
                gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.runhou;
            }
            else
            {
                GetComponent<NavMeshAgent>().enabled = false;
                gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.idle;
            }
            // On hard 1 or lower the timer charges only while guai.guaiattack is false and resets
            // to 0 when it is true.
            if (zhuangtai.hard > 1)
            {
                attack1time += Time.deltaTime;
            }
            else
            {
                if (guai.guaiattack == false)
                    attack1time += Time.deltaTime;
                else
                {
                    attack1time = 0;
                }
            }

            // Fires attack1 once the timer passes cc, e.g. cc 1.4 means about 1.4 s spent in
            // range; starting the clip at 0.7 s brings HouziEffect's 1.7 to 1.9 s spawn window
            // about 1 s closer.
            if (attack1time > cc)
            {
                gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.attack;
                gameObject.GetComponent<HouziAttack>().state = HouziAttack.Hero_Attack.attack1;
                gameObject.GetComponent<Animation>()["gongji01"].time = 0.7f;//下个动作提前   
                attack1time = 0;
            }



        }
        else
        {

            // Reached only from 5.5 to 6 units: the same attack timer runs, otherwise the monkey
            // strafes or, with xunlu, walks in.
            if (zhuangtai.hard > 1)
            {
                attack1time += Time.deltaTime;
            }
            else
            {
                if (guai.guaiattack == false)
                    attack1time += Time.deltaTime;
                else
                {
                    attack1time = 0;
                }
            }

            if (attack1time > cc)
            {
                gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.attack;
                gameObject.GetComponent<HouziAttack>().state = HouziAttack.Hero_Attack.attack1;
                gameObject.GetComponent<Animation>()["gongji01"].time = 0.7f;//下个动作提前   
                attack1time = 0;
            }
            else if (!xunlu)
            {
                // Strafing advances the timer at double rate with thresholds shifted by cc: for cc
                // 1.4 the roll is 3.0 to 4.3, below 3.4 gives runyou, below 3.9 runzuo, else idle.
                paihuaitime += Time.deltaTime * 2;
                if (paihuaitime > Random.Range(25, 35) * 0.1f + cc)
                {
                    paihuaitime = 0;
                    paihuaizitai = Random.Range(16, 30) * 0.1f + cc;

                }
                if (paihuaizitai < 2f + cc)
                {
                    gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.runyou;

                }
                else if (paihuaizitai < 2.5f + cc)
                {
                    gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.runzuo;

                }
                else
                {
                    gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.idle;

                }


            }
            else
            {
                GetComponent<NavMeshAgent>().enabled = true;
                GetComponent<NavMeshAgent>().SetDestination(target.transform.position);
                GetComponent<NavMeshAgent>().speed = 4;
                gameObject.GetComponent<HouziAnimation>().state = HouziAnimation.Hero_State.die;
                gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                gameObject.GetComponent<Animation>()["zouqian"].speed = 1;

            }

        }

    }
}
