/*
 * Drives an enemy's movement and attack choices each frame by writing state values into the
 * NvyurenAnimation and NvyurenAttack components on the same GameObject. Start raises the attack
 * wait cc by difficulty, hides the body and sets up an optional spawn-in phase built on the
 * chuchangxl prefab. Update first runs that spawn-in, then returns early while the enemy is hit,
 * attacking, jumping or has lookyes false, or while the target hero is in listed special-attack
 * states. Otherwise it picks a state from the distance to target. Past 25 units it rushes, above 8
 * it advances or strafes, below 6.5 it backs off, and in between it charges attack1time up to cc
 * plus a combo bonus before attacking.
 */
using System;
using UnityEngine;

public class NvyurenCaozuo : MonoBehaviour
{
    /// <summary>
    /// True during the spawn-in wait; while set, Update plays the idle clip and returns before any
    /// other logic.
    /// </summary>
    public bool chuchang;
    /// <summary>
    /// Seconds since spawn-in began; it only advances while chuchang is true.
    /// </summary>
    private float timechuchang;
    /// <summary>
    /// Strafe timer. Setting it to 4 makes the strafing branch above 8 units reroll on its next
    /// frame, because that branch's threshold is at most 3.4.
    /// </summary>
    private float paihuaitime = 3f;
    /// <summary>
    /// When true, every choice of attack2 becomes attack1.
    /// </summary>
    public bool huxia;
    public Transform target;
    /// <summary>
    /// Chooses, in the band above 8 units, between random strafing (true) and a plain advance
    /// (false).
    /// </summary>
    public bool julijin;
    /// <summary>
    /// Spawn-in effect prefab; when null, Start skips the spawn-in phase entirely.
    /// </summary>
    public GameObject chuchangxl;
    /// <summary>
    /// True once the spawn-in effect has been created, or when none is needed; Update instantiates
    /// the effect only while it is false.
    /// </summary>
    public bool chuchangpd;
    /// <summary>
    /// Random delay before the spawn-in effect appears, from 0 to 2.4 s.
    /// </summary>
    private float chuchangtimesuiji;
    private Transform[] trancc;
    void Start()
    {
        // Update reads lookyes from this component, so it must exist on the body before the first
        // Update.
        gameObject.GetComponent<NvyurenAnimation>().body.AddComponent<jsgongpingmu>();
        gameObject.GetComponent<NvyurenAnimation>().body.SetActive(false);
        // Difficulty adds to the Inspector value of cc; for example, hard 1 with cc 1 gives 1.5 s.
        // Any other hard value leaves cc unchanged.
        if (zhuangtai.hard == 1)
        {
            cc = cc + 0.5f;
        }
        else if (zhuangtai.hard == 2)
        {
            cc = cc + 0.3f;
        }
        else if (zhuangtai.hard == 3)
        {
            cc = cc + 0.15f;
        }
        if (chuchangxl != null)
        {
            // Unless chuchangpd was preset, the spawn-in phase starts and the body stays hidden.
            if (!chuchangpd)
            {
                chuchang = true;
            }
            // With chuchangpd preset, no effect is ever spawned, so the body is shown at once.
            if (chuchangpd && !chuchang)
            {
                gameObject.GetComponent<NvyurenAnimation>().body.SetActive(true);
            }
            // GetComponentsInChildren also returns this object's own transform, so the object
            // itself would be destroyed if it had one of these names.
            trancc = gameObject.GetComponentsInChildren<Transform>();
            foreach (Transform ll in trancc)
            {
                if (ll.gameObject.name == "guaichu")
                {
                    Destroy(ll.gameObject);
                }
                if (ll.gameObject.name == "guaichu_new")
                {
                    Destroy(ll.gameObject);
                }
            }
            // The int overload excludes the upper bound, so the roll is 0–24, giving a delay of 0
            // to 2.4 s.
            chuchangtimesuiji = UnityEngine.Random.Range(0, 25) * 0.1f;
        }
        else
        {
            // With no spawn prefab, the enemy starts active and visible and goes straight to the
            // normal logic.
            chuchang = false;
            chuchangpd = true;
            gameObject.GetComponent<NvyurenAnimation>().body.SetActive(true);
        }
    }
    /// <summary>
    /// Rolled value that picks the strafing state. The rolled range and the thresholds differ
    /// between the two strafing branches below.
    /// </summary>
    private float paihuaizitai;
    void Update()
    {
        // The effect is created once, after the random delay, and is given the body through Orig.
        if (chuchangpd == false)
        {
            if (timechuchang > chuchangtimesuiji)
            {
                chuchangpd = true;
                var ccg = Instantiate(chuchangxl, this.gameObject.transform.position, this.gameObject.transform.rotation);
                ccg.GetComponent<Femalyr_Appear>().Orig = gameObject.GetComponent<NvyurenAnimation>().body;
            }
        }
        // Idle lasts the delay plus 0.5 s. With a 1.2 s delay, the effect appears just after 1.2 s
        // and normal behaviour resumes at 1.7 s.
        if (chuchang == true)
        {
            timechuchang += Time.deltaTime;
            if (timechuchang < chuchangtimesuiji + 0.5f)
            {
                gameObject.GetComponent<Animation>().Play("putongdaiji");
                return;
            }
            else
            {
                chuchang = false;
            }
        }
        // Resetting the timer means the full attack wait starts over after the hit ends.
        if (gameObject.GetComponent<NvyurenAnimation>().state == NvyurenAnimation.Hero_State.hit)
        {
            attack1time = 0;
            return;
        }
        // While attacking, hero "fj", and any other name except "qy" and "welnetro", is made to face
        // this monster once that hero has been idle for more than 2 s. The branch then returns so
        // no new state overrides the attack.
        if (gameObject.GetComponent<NvyurenAnimation>().state == NvyurenAnimation.Hero_State.attack)
        {
            if (target.name == "fj")
            {
                if (target.GetComponent<caozuo_nan1>().target_idletime > 2)
                {
                    target.GetComponent<PersonAnimation_nan1>().target_guai = (transform);
                }
            }
            else if (target.name == "qy" || target.name == "welnetro")
            {
            }
            else
            {
                if (target.GetComponent<caozuo_nan2>().target_idletime > 2)
                {
                    target.GetComponent<PersonAnimation_nan2>().target_guai = (transform);
                }
            }
            return;
        }
        // The jump states are left to run without interference.
        if (gameObject.GetComponent<NvyurenAnimation>().state == NvyurenAnimation.Hero_State.jumpdaiji)
        {
            return;
        }
        if (gameObject.GetComponent<NvyurenAnimation>().state == NvyurenAnimation.Hero_State.jumpluodi)
        {
            return;
        }
        // While the target hero is in one of these special-attack states, the enemy keeps its
        // current state. The component type checked depends on the hero's name, and any unlisted
        // name is read as PersonAttack_nan2 with six states.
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
        // Keeps the enemy idle while the body's lookyes is false.
        if (gameObject.GetComponent<NvyurenAnimation>().body.GetComponent<jsgongpingmu>().lookyes == false)
        {
            gameObject.GetComponent<NvyurenAnimation>().state = NvyurenAnimation.Hero_State.idle;
            return;
        }
        float a = Vector3.Distance(target.position, gameObject.transform.position);
        if (a > 25)
        {
            paihuaitime = 4;
            gameObject.GetComponent<NvyurenAnimation>().state = NvyurenAnimation.Hero_State.runqiankuai;
            return;
        }
        else
        {
            // Gives a rare chance to attack from 8.5–10.5 units. Each frame passes with 9 in 1000
            // (roll 991–999) when guai.guaiattack is false; then 3 in 10 give attack1 and the rest
            // give attack2, or attack1 when huxia is set. If no attack starts, control falls
            // through to the band above 8.
            if (a > 8.5f && a < 10.5f)
            {
                float raa = 0;
                // Combo bonus: it applies only when lianji is over 6 and grows with pingfen. Above
                // 80 it stays 0. For example, pingfen 25 gives 1.0.
                if (lianjicc.lianji > 6)
                {
                    if (lianjicc.pingfen <= 10)
                    {
                        raa = 0f;
                    }
                    else if (lianjicc.pingfen <= 20)
                    {
                        raa = 0.5f;
                    }
                    else if (lianjicc.pingfen <= 30)
                    {
                        raa = 1f;
                    }
                    else if (lianjicc.pingfen <= 40)
                    {
                        raa = 1.2f;
                    }
                    else if (lianjicc.pingfen <= 50)
                    {
                        raa = 1.4f;
                    }
                    else if (lianjicc.pingfen <= 60)
                    {
                        raa = 1.5f;
                    }
                    else if (lianjicc.pingfen <= 80)
                    {
                        raa = 1.6f;
                    }
                }
                // A bonus above 1.2, from pingfen 41–80 with lianji over 6, turns off this
                // long-range attack.
                if (raa <= 1.2f)
                {
                    if (UnityEngine.Random.Range(0, 1000) > 990)
                    {
                        if (guai.guaiattack == false)
                        {
                            if (UnityEngine.Random.Range(0, 10) < 3)
                            {
                                gameObject.GetComponent<NvyurenAnimation>().state = NvyurenAnimation.Hero_State.attack;
                                gameObject.GetComponent<NvyurenAttack>().state = NvyurenAttack.Hero_Attack.attack1;
                            }
                            else
                            {
                                gameObject.GetComponent<NvyurenAnimation>().state = NvyurenAnimation.Hero_State.attack;
                                if (huxia == false)
                                {
                                    gameObject.GetComponent<NvyurenAttack>().state = NvyurenAttack.Hero_Attack.attack2;
                                }
                                else
                                {
                                    gameObject.GetComponent<NvyurenAttack>().state = NvyurenAttack.Hero_Attack.attack1;
                                }
                            }
                            return;
                        }
                    }
                }
            }
            if (a > 8)
            {
                if (julijin)
                {
                    // Every 2.5–3.4 s a new value of 1.6–2.9 is rolled. For example, 1.7 gives
                    // runyou, 1.9 runzuo, 2.2 idle and 2.8 runqian.
                    paihuaitime += Time.deltaTime;
                    if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
                    {
                        paihuaitime = 0;
                        paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
                    }
                    if (paihuaizitai < 1.8f)
                    {
                        gameObject.GetComponent<NvyurenAnimation>().state = NvyurenAnimation.Hero_State.runyou;
                    }
                    else if (paihuaizitai < 2f)
                    {
                        gameObject.GetComponent<NvyurenAnimation>().state = NvyurenAnimation.Hero_State.runzuo;
                    }
                    else if (paihuaizitai < 2.5f)
                    {
                        gameObject.GetComponent<NvyurenAnimation>().state = NvyurenAnimation.Hero_State.idle;
                    }
                    else if (paihuaizitai < 3.1f)
                    {
                        gameObject.GetComponent<NvyurenAnimation>().state = NvyurenAnimation.Hero_State.runqian;
                    }
                    else
                    {
                        gameObject.GetComponent<NvyurenAnimation>().state = NvyurenAnimation.Hero_State.runqiankuai;
                    }
                }
                else
                {
                    // Moves straight forward; keeping the timer high makes the strafing branch
                    // roll a new value as soon as it is used.
                    paihuaitime = 4;
                    gameObject.GetComponent<NvyurenAnimation>().state = NvyurenAnimation.Hero_State.runqian;
                }
                // On hard above 2, the attack timer also charges while advancing, so an attack can
                // fire right after entering the 6.5–8 band.
                if (zhuangtai.hard > 2)
                {
                    attack1time += Time.deltaTime;
                }
            }
            else if (a < 6.5f)
            {
                // Too close: the enemy backs off. The attack timer is neither charged nor reset
                // here.
                gameObject.GetComponent<NvyurenAnimation>().state = NvyurenAnimation.Hero_State.runhou;
            }
            else
            {
                // In the 6.5–8 band, hard above 1 always charges the timer. On lower difficulty it
                // charges only while guai.guaiattack is false, and otherwise it resets.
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
                // The same combo bonus lengthens the wait; for example, cc 1.5 with bonus 1.0
                // attacks after 2.5 s.
                float raa = 0;
                if (lianjicc.lianji > 6)
                {
                    if (lianjicc.pingfen <= 10)
                    {
                        raa = 0f;
                    }
                    else if (lianjicc.pingfen <= 20)
                    {
                        raa = 0.5f;
                    }
                    else if (lianjicc.pingfen <= 30)
                    {
                        raa = 1f;
                    }
                    else if (lianjicc.pingfen <= 40)
                    {
                        raa = 1.2f;
                    }
                    else if (lianjicc.pingfen <= 50)
                    {
                        raa = 1.4f;
                    }
                    else if (lianjicc.pingfen <= 60)
                    {
                        raa = 1.5f;
                    }
                    else if (lianjicc.pingfen <= 80)
                    {
                        raa = 1.6f;
                    }
                }
                if (attack1time > cc + raa)
                {

                    gameObject.GetComponent<NvyurenAnimation>().state = NvyurenAnimation.Hero_State.attack;
                    // Range(1,10) yields 1–9, so 5 of 9 rolls give attack1.
                    if (UnityEngine.Random.Range(1, 10) < 6)
                    {
                        gameObject.GetComponent<NvyurenAttack>().state = NvyurenAttack.Hero_Attack.attack1;
                    }
                    else
                    {
                        if (huxia == false)
                        {
                            gameObject.GetComponent<NvyurenAttack>().state = NvyurenAttack.Hero_Attack.attack2;
                        }
                        else
                        {
                            gameObject.GetComponent<NvyurenAttack>().state = NvyurenAttack.Hero_Attack.attack1;
                        }
                    }
                    // NvyurenEffect reads this clip's time to decide when to spawn projectiles, so
                    // it is rewound to 0.
                    gameObject.GetComponent<Animation>()["gongji01"].time = 0;
                    attack1time = 0;
                }
                else
                {
                    // Here the timer runs at double speed and the threshold is shifted by cc. The
                    // roll of 16–29 tenths plus cc splits into runyou (16–19), runzuo (20–24) and
                    // idle (25–29).
                    paihuaitime += Time.deltaTime * 2;
                    if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f + cc)
                    {
                        paihuaitime = 0;
                        paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f + cc;
                    }
                    if (paihuaizitai < 2f + cc)
                    {
                        gameObject.GetComponent<NvyurenAnimation>().state = NvyurenAnimation.Hero_State.runyou;
                    }
                    else if (paihuaizitai < 2.5f + cc)
                    {
                        gameObject.GetComponent<NvyurenAnimation>().state = NvyurenAnimation.Hero_State.runzuo;
                    }
                    else
                    {
                        gameObject.GetComponent<NvyurenAnimation>().state = NvyurenAnimation.Hero_State.idle;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Base wait in seconds before an attack in the 6.5–8 band; Start raises it by difficulty.
    /// </summary>
    public float cc;
    /// <summary>
    /// Charged by frame time in Update; it is reset on hit, on attack and on low difficulty while
    /// guai.guaiattack is set.
    /// </summary>
    private float attack1time;
}
