/*
 * Chooses, each frame, this enemy's movement or attack state and writes it into its
 * NiaorenAnimation and NiaorenAttack components. Start scales the attack wait cc by zhuangtai.hard
 * and, when a chuchangxl prefab is set, prepares a delayed entrance; Update waits out that delay,
 * then spawns the prefab once and hands it the hidden body. After that, Update stops early while
 * the body's jsgongpingmu.lookyes is false, while the enemy is hit, attacking or jumping, or while
 * the target is in a dazhao state. Otherwise the distance to target picks charging, strafing,
 * backing off, or an attack once attack1time exceeds cc plus a combo bonus.
 */
using UnityEngine;

public class NiaorenCaozuo : MonoBehaviour
{
    /// <summary>
    /// Must be assigned before the entrance ends: after the lookyes check, Update reads its
    /// position and name every frame.
    /// </summary>
    public Transform target;
    /// <summary>
    /// When true, the 9.5–15 band strafes with random postures instead of plain forward running.
    /// </summary>
    public bool julijin;

    public bool chuchang;//是否在出场
    /// <summary>
    /// Entrance clock; it only advances while chuchang is true, so it freezes once the delay has
    /// passed.
    /// </summary>
    float timechuchang;
    public GameObject chuchangxl;
    /// <summary>
    /// Marks the entrance prefab as spawned or not needed; an inspector value of true with chuchang
    /// false skips the entrance.
    /// </summary>
    public bool chuchangpd;

    /// <summary>
    /// Strafe timer; when it passes a random threshold a new posture is rolled into paihuaizitai.
    /// Setting it to 4 elsewhere forces a re-roll on the next mid-band strafe frame, since 4
    /// exceeds the largest 3.4 threshold there.
    /// </summary>
    [SerializeField] float paihuaitime = 3;
    /// <summary>
    /// Posture roll shared by both strafe bands, so a value rolled in one band, with cc added, can
    /// carry into the other until the next re-roll.
    /// </summary>
    float paihuaizitai;
    /// <summary>
    /// Random entrance delay: Random.Range(0, 15) on ints yields 0–14, so 0 to 1.4 seconds in 0.1
    /// steps.
    /// </summary>
    float chuchangtimesuiji;
    Transform[] trancc;
    public GameObject chuchangwuqi;

    private void Start()
    {
        gameObject.GetComponent<NiaorenAnimation>().body.AddComponent<jsgongpingmu>();
        gameObject.GetComponent<NiaorenAnimation>().body.SetActive(false);

        // Lower hard values add more to cc and so slow attacks: hard 1 adds 0.5 s, hard 3 only
        // 0.15 s, and any other value leaves cc unchanged.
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
            // A cleared chuchangpd means the entrance still has to play, so the countdown is
            // started.
            if (!chuchangpd)
            {
                chuchang = true;
            }
            // Entrance already marked done and no countdown pending: show the body right away.
            if (chuchangpd && !chuchang)
            {
                gameObject.GetComponent<NiaorenAnimation>().body.SetActive(true);
            }
            // GetComponentsInChildren includes this object itself; children named guaichu or
            // guaichu_new are removed, and yushou_wuqi is kept but hidden in chuchangwuqi.
            trancc = this.gameObject.GetComponentsInChildren<Transform>();
            foreach (Transform tran in trancc)
            {
                if (tran.gameObject.name == "guaichu")
                {
                    Destroy(tran.gameObject);

                }
                if (tran.gameObject.name == "guaichu_new")
                {
                    Destroy(tran.gameObject);
                }
                if (tran.gameObject.name == "yushou_wuqi")
                {
                    chuchangwuqi = tran.gameObject;
                    chuchangwuqi.SetActive(false);
                }
            }

            chuchangtimesuiji = Random.Range(0, 15) * 0.1f;
        }
        else
        {
            // Without an entrance prefab there is nothing to wait for: mark it done and show the
            // body at once.
            chuchang = false;
            chuchangpd = true;
            gameObject.GetComponent<NiaorenAnimation>().body.SetActive(true);
        }
    }
    /// <summary>
    /// Base wait in seconds before an attack in the 0.6–9.5 band, also shifting the close strafe
    /// thresholds; Start adds the difficulty offset once.
    /// </summary>
    public float cc;
    /// <summary>
    /// Seconds spent in attack range since the last attack or hit.
    /// </summary>
    float attack1time;
    void Update()
    {


        // Runs before the timer advances below, so the spawn lands the frame after chuchang
        // clears. Example: a delay of 0 gives no spawn on frame one (0 > 0 is false), chuchang
        // ends that frame, and frame two spawns.
        if (!chuchangpd)
        {
            if (timechuchang > chuchangtimesuiji)
            {
                chuchangpd = true;
                var go = Instantiate(chuchangxl, gameObject.transform.position, gameObject.transform.rotation);
                go.GetComponent<NiaoRen_Appear>().Orig = gameObject.GetComponent<NiaorenAnimation>().body;
            }

        }
        if (chuchang)
        {
            timechuchang += Time.deltaTime;

            if (timechuchang < chuchangtimesuiji)
            {
                // Idle clip during the countdown; returning skips all targeting.
                gameObject.GetComponent<Animation>().Play("putongdaiji");
                return;
            }
            else
            {
                chuchang = false;
            }

        }
        // While lookyes on the body's jsgongpingmu is false, the enemy is forced to idle and
        // nothing below runs.
        if (!this.gameObject.GetComponent<NiaorenAnimation>().body.GetComponent<jsgongpingmu>().lookyes)
        {
            gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.idle;
            return;
        }
        float pl = Vector3.Distance(target.position, gameObject.transform.position);
        if (gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.hit)
        {
            attack1time = 0;
            // Counter-attack chance per frame while hit and within 3 units: Random.Range(0, 1000)
            // gives 0–999, so hard 1 needs above 990 (9 in 1000), hard 3 above 960 (39 in 1000),
            // and hard 0 never passes.
            if (pl < 3 && Random.Range(0, 1000) > 1005 - zhuangtai.hard * 15)
            {
                gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.attack;
                gameObject.GetComponent<NiaorenAttack>().state = NiaorenAttack.Hero_Attack.attack2;
                // Rewinds gongji02 so the clip-time windows in NiaorenEffect start from the
                // beginning.
                gameObject.GetComponent<Animation>()["gongji02"].time = 0;
            }
            return;
        }
        else if (gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.attack)
        {
            // While attacking, a player idle for over 2 seconds gets this monster set as their
            // target; qy and welnetro are left unchanged.
            if (target.name == "fj")
            {
                if (target.GetComponent<caozuo_nan1>().target_idletime > 2)
                    target.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
            }
            else if (target.name == "qy" || target.name == "welnetro")
            {

            }
            else
            {
                if (target.GetComponent<caozuo_nan2>().target_idletime > 2)
                    target.GetComponent<PersonAnimation_nan2>().target_guai = gameObject.transform;
            }
            return;
        }
        else if (gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.jumpdaiji)
        {
            return;
        }
        else if (gameObject.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.jumpluodi)
        {
            return;
        }
        // Freezes the current state while the target performs a dazhao move; which component is
        // read depends on the target's name, and any name other than fj, qy or welnetro is read as
        // PersonAttack_nan2.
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

        // Distance bands: beyond 15 charge, 9.5–15 approach or strafe, under 0.6 back off, and
        // 0.6–9.5 fight.
        if (pl > 15)
        {
            paihuaitime = 4;
            gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.runqiankuai;
        }
        else if (pl > 9.5f)
        {
            if (julijin)
            {
                paihuaitime = paihuaitime + Time.deltaTime;
                // The threshold is re-drawn every frame from 2.5–3.4 s, and a re-roll picks a
                // posture from 1.6–2.9.
                if (paihuaitime > Random.Range(25, 35) * 0.1f)
                {
                    paihuaitime = 0;
                    paihuaizitai = Random.Range(16, 30) * 0.1f;
                }
                // Rolls below 1.9 give runyou, below 2.3 runzuo, and the rest up to 2.9 runqian;
                // runqiankuai only follows a larger value carried over from the close band.
                if (paihuaizitai < 1.9f)
                {
                    gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.runyou;
                }
                else if (paihuaizitai < 2.3f)
                {
                    gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.runzuo;
                }
                else if (paihuaizitai < 2.7f)
                {
                    gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.runqian;
                }
                else if (paihuaizitai < 3.1f)
                {
                    gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.runqian;
                }
                else
                {
                    gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.runqiankuai;
                }
            }
            else
            {
                paihuaitime = 4;
                gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.runqian;
            }

        }
        else if (pl < 0.6f)
        {
            gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.runhou;

        }
        else
        {
            // Above hard 1 the attack timer always runs; at hard 1 or below it is held at zero
            // while guai.guaiattack is true.
            if (zhuangtai.hard > 1)
            {
                attack1time += Time.deltaTime;
            }
            else
            {
                if (guai.guaiattack)
                {
                    attack1time = 0;
                }
                else
                {
                    attack1time += Time.deltaTime;
                }
            }
            float pf = 0;
            // The combo bonus pf lengthens the wait only when lianjicc.lianji exceeds 6, rising
            // with lianjicc.pingfen from 0 up to 1.6; a pingfen above 80 falls through every
            // branch and leaves pf at 0.
            if (lianjicc.lianji > 6)
            {
                if (lianjicc.pingfen <= 10)
                {
                    pf = 0;
                }
                else if (lianjicc.pingfen <= 20)
                {
                    pf = 0.5f;
                }
                else if (lianjicc.pingfen <= 30)
                {
                    pf = 1f;
                }
                else if (lianjicc.pingfen <= 40)
                {
                    pf = 1.2f;
                }
                else if (lianjicc.pingfen <= 50)
                {
                    pf = 1.4f;
                }
                else if (lianjicc.pingfen <= 60)
                {
                    pf = 1.5f;
                }
                else if (lianjicc.pingfen <= 80)
                {
                    pf = 1.6f;
                }

            }
            // Example: with cc at 0.3 after Start, pingfen 25 and lianji 7, pf is 1, so the attack
            // fires once attack1time passes 1.3 s.
            if (attack1time > cc + pf)
            {
                gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.attack;
                // Far side of the fight band: Random.Range(0, 10) below 7 gives attack1 seven
                // times in ten, otherwise attack2; within 5.5 it is always attack3.
                if (pl > 5.5f)
                {
                    if (Random.Range(0, 10) < 7)
                    {
                        gameObject.GetComponent<NiaorenAttack>().state = NiaorenAttack.Hero_Attack.attack1;
                    }
                    else
                    {
                        gameObject.GetComponent<NiaorenAttack>().state = NiaorenAttack.Hero_Attack.attack2;
                    }
                }
                else
                {
                    gameObject.GetComponent<NiaorenAttack>().state = NiaorenAttack.Hero_Attack.attack3;
                }
                // All three clips are rewound because NiaorenEffect reads their times to place its
                // hit effects.
                gameObject.GetComponent<Animation>()["gongji01"].time = 0;
                gameObject.GetComponent<Animation>()["gongji02"].time = 0;
                gameObject.GetComponent<Animation>()["gongji03"].time = 0;
                attack1time = 0;

            }
            else
            {
                // Close strafing ticks the timer at double speed against a threshold raised by cc,
                // so posture is re-rolled roughly every 1.25–1.7 s plus half of cc.
                paihuaitime = paihuaitime + Time.deltaTime * 2;
                if (paihuaitime > Random.Range(25, 35) * 0.1f + cc)
                {
                    paihuaitime = 0;
                    paihuaizitai = Random.Range(16, 30) * 0.1f + cc;
                }
                // Because cc is added to both the roll and the thresholds it cancels out: raw
                // rolls below 2 give runyou, below 2.5 runzuo, and the rest idle.
                if (paihuaizitai < 2 + cc)
                {
                    gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.runyou;
                }
                else if (paihuaizitai < 2.5f + cc)
                {
                    gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.runzuo;
                }
                else
                {
                    gameObject.GetComponent<NiaorenAnimation>().state = NiaorenAnimation.Hero_State.idle;
                }

            }


        }



    }
}
