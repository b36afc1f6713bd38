/*
 * Drives the boss's combat decisions each frame by writing states into its Torvero111Animation and
 * Torvero111Attack components. Update is a chain of early returns: the low-life transformation
 * comes first, then reactions while being hit, then waiting on a running attack, jumps and the
 * hero's big moves. Only after those does it make the distance-based choice of attack, wandering
 * or backing off, and guarding comes last. Three timers share the cooldown cc, which Start raises
 * by difficulty. The target's GameObject name decides which hero components are read.
 */
using UnityEngine;

public class Torvero111Caozuo : MonoBehaviour
{

    /// <summary>
    /// Counts seconds spent blocking a hit (fangyushouji); once it passes cc the boss counters and
    /// the timer is cleared.
    /// </summary>
    private float attack2time = 0;
    /// <summary>
    /// Counts seconds while within 30 units and guai.guaiattack is false; passing cc triggers the
    /// random attack roll.
    /// </summary>
    private float attack1time = 0;
    /// <summary>
    /// When set, life falling below 100 starts the transformation sequence instead of normal
    /// behaviour.
    /// </summary>
    public  bool bianshen;
    public GameObject xhqguai;
    /// <summary>
    /// Latch so bianshentexiao is spawned only on the first transformation frame.
    /// </summary>
    private bool texiaopd;
    public GameObject bianshentexiao;
    /// <summary>
    /// Moved onto the boss's position and rotation at the end of the transformation, on the same
    /// frame life is set to 0.
    /// </summary>
    public GameObject mhxhq;

    public Transform target;
    public bool julijin;
    /// <summary>
    /// Counts at 1.5 times real time while being hit without blocking; past 3 + cc the boss flips
    /// away.
    /// </summary>
    private float duoshantime = 0;
    /// <summary>
    /// Wander re-roll timer, compared each frame against a fresh threshold of 2.5 to 3.4 seconds;
    /// setting it to 4 forces a re-roll on the next wandering frame.
    /// </summary>
    private float paihuaitime=3;
    /// <summary>
    /// Wander roll from 1.6 to 3.0 that is mapped to a movement direction; it starts at 0, which
    /// maps to runyou until the first re-roll.
    /// </summary>
    private float paihuaizitai;

    /// <summary>
    /// Shared cooldown in seconds for the counter, the attack roll and the flip delay: the
    /// inspector value plus a difficulty bonus added in Start.
    /// </summary>
    public float cc;
    /// <summary>
    /// Adds to cc by zhuangtai.hard: 1 adds 2, 2 adds 1, 3 adds 0.5, and any other value adds
    /// nothing. With an inspector value of 1, hard 1 gives 3 s between attack rolls and hard 3
    /// gives 1.5 s.
    /// </summary>
    void Start()
    {
        if (zhuangtai.hard==1)
        {
            cc = cc + 2f;
        }
        if (zhuangtai.hard == 2)
        {
            cc = cc + 1f;
        }
        if (zhuangtai.hard == 3)
        {
            cc = cc + 0.5f;
        }
    }

    /// <summary>
    /// Each branch that returns keeps every later decision from overwriting the state it set this
    /// frame, so the order of the checks matters.
    /// </summary>
    void Update()
    {
        // The transformation returns every frame, so none of the code below runs while it plays.
        if(bianshen==true&&Torvero111Hit.life<100)
        {


            if (texiaopd==false)
            {
                texiaopd = true;
                Instantiate(bianshentexiao, gameObject.transform.position, gameObject.transform.rotation);

            }

            // Stops forward movement and lowers movey by 15 per second while Attack and Hit are
            // switched off, so no hit reaction or attack can interrupt the clip.
            GetComponent<Torvero111Animation>().movez = 0f;
            GetComponent<Torvero111Animation>().movey -= Time.deltaTime*15f;
            gameObject.GetComponent<Torvero111Attack>().enabled = false;
            gameObject.GetComponent<Torvero111Hit>().enabled = false;
            gameObject.GetComponent<Animation>().CrossFade("gongji05_1", 0.2f);

            // The clip plays at 0.7 speed for its first second and then slows to 0.2. At clip time
            // 1.32 life is set to 0, which keeps the outer life check true on every later frame.
            if (gameObject.GetComponent<Animation>()["gongji05_1"].time > 1)
            {
                gameObject.GetComponent<Animation>()["gongji05_1"].speed = 0.2f;
            }
            else
            {
                gameObject.GetComponent<Animation>()["gongji05_1"].speed = 0.7f;
            }
            if (gameObject.GetComponent<Animation>()["gongji05_1"].time > 1.32f)
            {
                mhxhq.transform.position = gameObject.transform.position;
                mhxhq.transform.eulerAngles = gameObject.transform.eulerAngles;
                Torvero111Hit.life = 0;
            }




            return;
        }




        // While being hit, the boss counters or flips after a delay. It then stays passive if
        // airborne or in hit10, hitfukong or hitxiapi; a grounded hit of any other kind falls
        // through to the later checks.
        if (gameObject.GetComponent<Torvero111Animation>().state == Torvero111Animation.Hero_State.hit)
        {

            // The counter and flip timers only advance while lianxichang is false; otherwise they
            // keep their values.
            if (gameObject.GetComponent<Torvero111Hit>().lianxichang==false)
            {
                
                if (gameObject.GetComponent<Torvero111Hit>().state == Torvero111Hit.Hero_Hit.fangyushouji)
                {

                    // Random.Range(0, 10) returns 0 to 9, so values 0 to 6 (70%) counter with
                    // attack2 and 7 to 9 (30%) with attack3.
                    attack2time = attack2time + Time.deltaTime * 1f;
                    if (attack2time > cc)
                    {
                        if (Random.Range(0, 10) < 7)
                        {
                            gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.attack;
                            gameObject.GetComponent<Torvero111Attack>().state = Torvero111Attack.Hero_Attack.attack2;
                            attack2time = 0;
                        }
                        else
                        {
                            gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.attack;
                            gameObject.GetComponent<Torvero111Attack>().state = Torvero111Attack.Hero_Attack.attack3;
                            attack2time = 0;
                        }


                        attack2time = 0;
                    }


                }
                else
                {
                    // With cc = 2 the flip is due after 5 / 1.5, about 3.3 seconds of being hit.
                    // If target.name matches none of the four heroes, no flip starts and the timer
                    // keeps growing.
                    duoshantime = duoshantime + Time.deltaTime * 1.5f;
                    if (duoshantime > (3 + cc))
                    {

                        // Heroes are told apart by GameObject name. fj and lh get a backward flip
                        // (houkongfan) and welnetro and qy get a forward one (qiankongfan). No flip is
                        // started during the hero's dazhao1_1, so the timer stays full and the
                        // flip fires once that move ends.
                        if (target.name == "fj")
                        {
                            if (target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dazhao1_1)
                            {
                                gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.attack;
                                gameObject.GetComponent<Torvero111Attack>().state = Torvero111Attack.Hero_Attack.houkongfan;
                                duoshantime = 0;
                            }
                        }
                        else if (target.name == "lh")
                        {
                            if (target.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.dazhao1_1)
                            {
                                gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.attack;
                                gameObject.GetComponent<Torvero111Attack>().state = Torvero111Attack.Hero_Attack.houkongfan;
                                duoshantime = 0;
                            }
                        }
                        else if (target.name == "welnetro")
                        {
                            if (target.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.dazhao1_1)
                            {
                                gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.attack;
                                gameObject.GetComponent<Torvero111Attack>().state = Torvero111Attack.Hero_Attack.qiankongfan;
                                duoshantime = 0;
                            }
                        }
                        else if (target.name == "qy")
                        {
                            if (target.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.dazhao1_1)
                            {
                                gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.attack;
                                gameObject.GetComponent<Torvero111Attack>().state = Torvero111Attack.Hero_Attack.qiankongfan;
                                duoshantime = 0;
                            }
                        }
                    }
                }

            }

          

            // Falls through to the rest of Update only when grounded and in none of these three
            // hit states.
            if (gameObject.GetComponent<CharacterController>().isGrounded == false || gameObject.GetComponent<Torvero111Hit>().state == Torvero111Hit.Hero_Hit.hit10 || gameObject.GetComponent<Torvero111Hit>().state == Torvero111Hit.Hero_Hit.hitfukong || gameObject.GetComponent<Torvero111Hit>().state == Torvero111Hit.Hero_Hit.hitxiapi)
            {
                return;
            }
        }

        if (gameObject.GetComponent<Torvero111Animation>().state == Torvero111Animation.Hero_State.attack)
        {
            // During an attack, heroes fj and any unmatched name get this boss as target_guai once
            // their target_idletime passes 2. qy and welnetro are left unchanged. Any unmatched name is
            // read through the nan2 components.
            if (target.name == "fj")
            {
                if (target.GetComponent<caozuo_nan1>().target_idletime > 2)
                {
                    target.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
                }
            }else
            {
                if (target.name == "qy")
                {
                    
                }else
                {
                    if (target.name == "welnetro")
                    {

                    }else
                    {

                        if (target.GetComponent<caozuo_nan2>().target_idletime > 2)
                        {
                            target.GetComponent<PersonAnimation_nan2>().target_guai = gameObject.transform;
                        }
                    }
                   
                }
            }
            // A running attack blocks every later choice except fangyu. That one falls through, so
            // a new attack roll or a movement state can replace the guard.
            if (gameObject.GetComponent<Torvero111Attack>().state != Torvero111Attack.Hero_Attack.fangyu)
            {
                return;
            }


        }



        // The boss makes no decisions while in either jump state.
        if (gameObject.GetComponent<Torvero111Animation>().state == Torvero111Animation.Hero_State.jumpdaiji)
        {

            return;
        }

        if (gameObject.GetComponent<Torvero111Animation>().state == Torvero111Animation.Hero_State.jumpluodi)
        {

            return;
        }

        // While the hero performs the listed special moves the boss does nothing further this
        // frame. For any name other than fj, qy and welnetro, all six dazhao1 stages are checked.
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



        // a is the straight-line distance to the hero and picks the mode. Beyond 30 the boss
        // chases; otherwise it rolls attacks, then wanders beyond 3, backs off under 2.5, and from
        // 2.5 to 3 falls through to guarding.
        float a = Vector3.Distance(target.position, gameObject.transform.position);
        if (a > 30)
        {
            // 4 is above any threshold drawn from Random.Range(25, 35) * 0.1 (2.5 to 3.4), so a
            // new wander roll happens on the first frame back within range.
            paihuaitime = 4;
            gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.runqiankuai;
            return;
        }
        else
        {
            // The cooldown is cleared on every frame guai.guaiattack is true, so this boss waits a
            // full cc after that flag goes false.
            if (guai.guaiattack == false)
            {
                
                attack1time = attack1time + Time.deltaTime * 1f;
            }
            else
            {
                attack1time = 0;
            }
            if ((attack1time > cc))
            {
                attack1time = 0;
                // b, from 0 to 999, is tested against rising thresholds, each also needing a
                // distance or life condition. A failed condition passes b on to the next test: b =
                // 150 at a = 5 fails the first two (a is not above 6 or 7) and picks attack1. b =
                // 900 at a = 2.2 with life 600 or more picks nothing, and the timer is already
                // cleared, so the next roll waits another cc.
                int b = Random.Range(0, 1000);
                if (b < 200&&a>6)
                {
                    gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.attack;
                    gameObject.GetComponent<Torvero111Attack>().state = Torvero111Attack.Hero_Attack.qiankongfan;
                    attack1time = 0;
                    return;
                }
                if (b < 400&&a>7)
                {
                    gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.attack;
                    gameObject.GetComponent<Torvero111Attack>().state = Torvero111Attack.Hero_Attack.attack2;
                    attack1time = 0;
                    return;
                }
                if (b < 550 && a > 2)
                {
                    gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.attack;
                    gameObject.GetComponent<Torvero111Attack>().state = Torvero111Attack.Hero_Attack.attack1;
                    attack1time = 0;
                    return;
                }
                // attack3 needs life above 400 and attack5_1 needs life below 600, so between
                // those values either can be picked.
                if (b < 700 && Torvero111Hit.life>400)
                {
                    gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.attack;
                    gameObject.GetComponent<Torvero111Attack>().state = Torvero111Attack.Hero_Attack.attack3;
                    attack1time = 0;
                    return;
                }
                if (b < 850&&a>10)
                {
                    gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.attack;
                    gameObject.GetComponent<Torvero111Attack>().state = Torvero111Attack.Hero_Attack.attack4;
                    attack1time = 0;
                    return;
                }
                if (b < 1000&&Torvero111Hit.life<600)
                {
                    gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.attack;
                    gameObject.GetComponent<Torvero111Attack>().state = Torvero111Attack.Hero_Attack.attack5_1;
                    attack1time = 0;
                    return;
                }
            }

            // A new direction roll is drawn every 2.5 to 3.4 seconds, but the state is only
            // changed from idle, runqian or runqiankuai, so a strafe or back-step already set is
            // not replaced here.
            if (a > 3)
            {
                paihuaitime = paihuaitime + Time.deltaTime;
                if (paihuaitime > Random.Range(25, 35) * 0.1f)
                {
                    paihuaitime = 0;
                    paihuaizitai = Random.Range(16, 31) * 0.1f;
                }
                if (gameObject.GetComponent<Torvero111Animation>().state == Torvero111Animation.Hero_State.idle || gameObject.GetComponent<Torvero111Animation>().state == Torvero111Animation.Hero_State.runqian || gameObject.GetComponent<Torvero111Animation>().state == Torvero111Animation.Hero_State.runqiankuai)
                {
                    // Below 1.9 gives runyou, below 2.2 runzuo and below 2.4 runhou, and each of
                    // these re-rolls at once. Below 2.9 gives runqian and anything else idle; both
                    // keep the roll, so that choice holds until the timer re-rolls. For example,
                    // 2.3 gives runhou and draws a new value.
                    if (paihuaizitai < 1.9f)
                    {
                        paihuaizitai = Random.Range(16, 31) * 0.1f;
                        gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.runyou;
                    }
                    else if (paihuaizitai < 2.2f)
                    {
                        paihuaizitai = Random.Range(16, 31) * 0.1f;
                        gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.runzuo;
                    }
                    else if (paihuaizitai < 2.4f)
                    {
                        paihuaizitai = Random.Range(16, 31) * 0.1f;
                        gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.runhou;
                    }
                    else if (paihuaizitai < 2.9f)
                    {
                        gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.runqian;
                    }
                    else
                    {
                        gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.idle;
                    }

                }
                return;
            }
            else if (a < 2.5f)
            {
                gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.runhou;
                return;
            }

        }


        // Guarding is also reached after an attack is picked or from inside the 2.5 to 3 band. The
        // guard only starts if the boss is not already attacking. Each hero has its own trigger
        // range: fj 14, qy 27, welnetro 10, others 8. For fj the guard is skipped if the hero's own
        // move is fangyu2 or the boss is already blocking a hit.
        if (gameObject.GetComponent<Torvero111Hit>().lianxichang==false)
        {
            if (target.name == "fj")
            {
                if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && gameObject.GetComponent<Torvero111Animation>().state != Torvero111Animation.Hero_State.attack && gameObject.GetComponent<Torvero111Hit>().state != Torvero111Hit.Hero_Hit.fangyushouji && Vector3.Distance(gameObject.transform.position, target.position) < 14)
                {
                    gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.attack;
                    gameObject.GetComponent<Torvero111Attack>().state = Torvero111Attack.Hero_Attack.fangyu;
                    return;
                }

            }
            else if (target.name == "qy")
            {
                if (target.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack && gameObject.GetComponent<Torvero111Animation>().state != Torvero111Animation.Hero_State.attack && Vector3.Distance(gameObject.transform.position, target.position) < 27)
                {
                    gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.attack;
                    gameObject.GetComponent<Torvero111Attack>().state = Torvero111Attack.Hero_Attack.fangyu;
                    return;

                }
            }
            else if (target.name == "welnetro")
            {
                if (target.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.attack && gameObject.GetComponent<Torvero111Animation>().state != Torvero111Animation.Hero_State.attack && Vector3.Distance(gameObject.transform.position, target.position) < 10)
                {
                    gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.attack;
                    gameObject.GetComponent<Torvero111Attack>().state = Torvero111Attack.Hero_Attack.fangyu;
                    return;

                }
            }
            else
            {
                // Any name other than the three is read through the nan2 components, so that
                // hero's GameObject must carry PersonAnimation_nan2.
                if (target.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.attack && gameObject.GetComponent<Torvero111Animation>().state != Torvero111Animation.Hero_State.attack && Vector3.Distance(gameObject.transform.position, target.position) < 8)
                {
                    gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.attack;
                    gameObject.GetComponent<Torvero111Attack>().state = Torvero111Attack.Hero_Attack.fangyu;
                    return;
                }
            }
        }

    }
}
