/*
 * Decides this enemy's behaviour each frame by writing states into its MhxhqAnimation and
 * MhxhqAttack components, which other components on the object act on. Start shifts the attack
 * interval cc by zhuangtai.hard once, before any Update. Update then runs in a fixed order. It
 * issues a one-time opening attack and a dodge while in the hit state. It exits early while an
 * attack runs or while the target, told apart by its name, is in one of its dazhao1 states.
 * Otherwise it chases, starts timed random attacks, strafes or backs off by distance. When
 * zhuangtai.hard is above 2, a last step can override all of this with a houkongfan counter.
 */
using UnityEngine;
public class MhxhqCaozuo : MonoBehaviour
{
    public Transform target;
    public bool julijin;
    int nanducc;
    /// <summary>
    /// Set to a random value from 1.6 to 3.0 whenever the strafe timer runs out; its band picks the
    /// strafing direction while the target is more than 4 units away.
    /// </summary>
    float paihuaizitai;
    /// <summary>
    /// Attack interval in seconds, set in the Inspector and raised in Start; a timed attack starts
    /// once attack1time exceeds cc + 1.
    /// </summary>
    public float cc;
    /// <summary>
    /// Grows with frame time while guai.guaiattack is false, is held at zero while it is true, and
    /// is reset to zero by each timed attack.
    /// </summary>
    float attack1time;
    /// <summary>
    /// Time spent in the hit state since the last dodge; it is reset only when a dodge is actually
    /// issued.
    /// </summary>
    float duoshantime;
    int juezhaopd;
    float yunxuantime;

    /// <summary>
    /// Set on the first Update so the opening attack is issued once.
    /// </summary>
    bool kaichang;
    /// <summary>
    /// Starts at 3 and is forced to 4 while chasing. Because the strafe threshold is at most 3.4 s,
    /// the first strafing frame after a chase always draws a new paihuaizitai.
    /// </summary>
    float paihuaitime = 3f;
    void Start()
    {
        // At hard 1 this adds 2 s to cc, at hard 2 it adds 1 s, and any other value leaves cc as
        // set; e.g. cc = 3 at hard 1 becomes 5, so timed attacks then need attack1time above 6.
        if (zhuangtai.hard == 1)
        {
            cc = cc + 2;
        }
        else if (zhuangtai.hard == 2)
        {
            cc = cc + 1;
        }
        if (zhuangtai.hard == 2)
        {
            nanducc = 5;
        }
        else if (zhuangtai.hard == 3)
        {
            nanducc = 10;
        }
    }


    void Update()
    {
        if (!kaichang)//开场攻击1-1
        {
            this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.attack;
            this.gameObject.GetComponent<MhxhqAttack>().state = MhxhqAttack.Hero_Attack.attack4_1;
            // With the state now attack, the attack check further down returns this frame, so
            // nothing later overrides the opening move.
            kaichang = true;
        }
        if (this.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.hit)
        {
            // yunxuan ends all decision making for the frame, while lianxichang only stops the
            // dodge timer.
            if (this.gameObject.GetComponent<MhxhqHit>().state == MhxhqHit.Hero_Hit.yunxuan)
            {
                return;
            }
            if (!this.gameObject.GetComponent<MhxhqHit>().lianxichang)
            {
                duoshantime += Time.deltaTime;
                // The wait shrinks with difficulty: more than 3 s at hard 1, more than 2 s at hard
                // 2 and more than 1 s at hard 3.
                if (duoshantime > 4 - zhuangtai.hard)
                {
                    // Within 8 units the dodge is houkongfan, issued only if the target has one of
                    // the four matched names and is not in its dazhao1_1 state; otherwise
                    // duoshantime is not reset and the check repeats next frame. Farther away,
                    // qiankongfan is issued without looking at the target.
                    if (Vector3.Distance(target.transform.position, this.gameObject.transform.position) < 8)
                    {


                        if (Random.Range(0, 10) < zhuangtai.hard - 1)
                        {

                        }
                        if (target.name == "fj")
                        {
                            if (target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dazhao1_1)
                            {
                                this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<MhxhqAttack>().state = MhxhqAttack.Hero_Attack.houkongfan;
                                duoshantime = 0;


                            }
                        }
                        else if (target.name == "lh")
                        {
                            if (target.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.dazhao1_1)
                            {
                                this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<MhxhqAttack>().state = MhxhqAttack.Hero_Attack.houkongfan;
                                duoshantime = 0;
                            }
                        }
                        else if (target.name == "welnetro")
                        {
                            if (target.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.dazhao1_1)
                            {
                                this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<MhxhqAttack>().state = MhxhqAttack.Hero_Attack.houkongfan;
                                duoshantime = 0;
                            }
                        }
                        else if (target.name == "qy")
                        {
                            if (target.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.dazhao1_1)
                            {
                                this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.attack;
                                this.gameObject.GetComponent<MhxhqAttack>().state = MhxhqAttack.Hero_Attack.houkongfan;
                                duoshantime = 0;
                            }
                        }
                    }
                    else
                    {
                        this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.attack;
                        this.gameObject.GetComponent<MhxhqAttack>().state = MhxhqAttack.Hero_Attack.qiankongfan;
                        duoshantime = 0;
                    }
                }
            }
            // The code below still adds full frame time within 32 units when guai.guaiattack is
            // false, so while hit and not dodging attack1time grows at a net 0.9 × deltaTime.
            attack1time -= Time.deltaTime * 0.1f;
        }
        // While an attack plays, a target named "fj", or one with any name other than "qy" and
        // "welnetro", gets its target_guai pointed at this enemy once its target_idletime exceeds
        // 2. The frame then ends here unless the attack is fangyu, which lets the movement logic
        // keep running.
        if (this.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.attack)
        {
            if (target.name == "fj")
            {
                if (target.GetComponent<caozuo_nan1>().target_idletime > 2)
                {
                    target.GetComponent<PersonAnimation_nan1>().target_guai = this.gameObject.transform;
                }
            }
            else if (target.name == "qy" || target.name == "welnetro")
            {

            }
            else
            {
                if (target.GetComponent<caozuo_nan2>().target_idletime > 2)
                {
                    target.GetComponent<PersonAnimation_nan2>().target_guai = this.gameObject.transform;
                }
            }
            if (this.gameObject.GetComponent<MhxhqAttack>().state != MhxhqAttack.Hero_Attack.fangyu)
            {
                return;
            }
        }
        // No decision is made while the target's dazhao plays: the nan2 branch, reached by any
        // unmatched name, covers dazhao1_0 to dazhao1_5, and the other branches cover only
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


        float juli = Vector3.Distance(target.position, this.gameObject.transform.position);
        // Beyond 32 units the enemy only chases. Setting paihuaitime to 4 makes strafing pick a
        // fresh direction as soon as it is back in range.
        if (juli > 32)
        {
            paihuaitime = 4;
            this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.runqiankuai;
        }
        else
        {

            // While guai.guaiattack is true the timer is held at zero, so no timed attack can
            // start.
            if (!guai.guaiattack)
            {
                attack1time += Time.deltaTime;
            }
            else
            {
                attack1time = 0;
            }
            if (attack1time > cc + 1)
            {
                // sjcc runs from 0 to 999. With MhxhqHit.life above 500, 0–349 gives attack1,
                // 350–699 gives attack2 and 700–999 gives attack4_1 (35/35/30 %). At life 500 or
                // less, both earlier checks fail and every roll gives attack4_1.
                int sjcc = Random.Range(0, 1000);
                if (sjcc < 350 && MhxhqHit.life > 500)
                {
                    this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.attack;
                    this.gameObject.GetComponent<MhxhqAttack>().state = MhxhqAttack.Hero_Attack.attack1;
                    attack1time = 0;
                    return;
                }
                if (sjcc < 700 && MhxhqHit.life > 500)
                {
                    this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.attack;
                    this.gameObject.GetComponent<MhxhqAttack>().state = MhxhqAttack.Hero_Attack.attack2;
                    attack1time = 0;
                    return;
                }
                if (sjcc < 1000)
                {
                    this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.attack;
                    this.gameObject.GetComponent<MhxhqAttack>().state = MhxhqAttack.Hero_Attack.attack4_1;
                    attack1time = 0;
                    return;
                }

            }
            // A hit frame that started no timed attack ends here, so strafing and idle states do
            // not replace the hit state.
            if (this.gameObject.GetComponent<MhxhqAnimation>().state == MhxhqAnimation.Hero_State.hit)
            {
                return;
            }
            if (juli > 4f)
            {
                paihuaitime += Time.deltaTime;
                // The threshold is redrawn every frame from 2.5 to 3.4 s, so the time between
                // direction changes varies.
                if (paihuaitime > Random.Range(25, 35) * 0.1f)
                {
                    paihuaitime = 0;
                    paihuaizitai = Random.Range(16, 31) * 0.1f;
                }

                // Each band of paihuaizitai maps to one movement state; e.g. 2.5 lies in [2.4,
                // 2.9) and gives runqian, while 3.0 falls through to idle.
                if (paihuaizitai < 1.9f)
                {
                    this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.runyou;
                }
                else if (paihuaizitai < 2.2f)
                {
                    this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.runzuo;
                }
                else if (paihuaizitai < 2.4f)
                {
                    this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.runhou;
                }
                else if (paihuaizitai < 2.9f)
                {
                    this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.runqian;
                }
                else
                {
                    this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
                }
            }
            else
            {
                // Closer than 2.4 units the enemy backs off; between 2.4 and 4 units it ends the
                // frame idle.
                if (juli < 2.4f)
                {
                    this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.runhou;
                }
                else
                {
                    // This is a second increment in the same frame as the one above, so in this
                    // band attack1time grows at 2 × deltaTime and timed attacks come about twice
                    // as fast.
                    if (!guai.guaiattack)
                    {
                        attack1time += Time.deltaTime;
                    }
                    else
                    {
                        attack1time = 0;
                    }

                    if (attack1time > cc && !guai.guaiattack && !this.gameObject.GetComponent<MhxhqHit>().lianxichang)
                    {

                    }
                    else
                    {
                        this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
                    }

                    this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.idle;
                }

            }
        }
        // Runs after every other choice this frame and can override it. Each branch also needs
        // Random.Range(0, 10) < 3, which passes 3 of 10 values, or 30 % per frame, so a qualifying
        // attack from the target usually triggers houkongfan within a few frames.
        if (target != null && zhuangtai.hard > 2)
        {
            if (target.name == "fj")
            {
                // Range depends on the hero: 5 for fj, 27 for qy, 32 for welnetro, 4 for the rest;
                // defensive and miss states of the hero are ignored.
                if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.miss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.kongmiss && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss && this.gameObject.GetComponent<MhxhqAnimation>().state != MhxhqAnimation.Hero_State.attack && this.gameObject.GetComponent<MhxhqHit>().state != MhxhqHit.Hero_Hit.fangyushouji && Vector3.Distance(this.gameObject.transform.position, target.position) < 5 && Random.Range(0, 10) < 3)
                {
                    this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.attack;
                    this.gameObject.GetComponent<MhxhqAttack>().state = MhxhqAttack.Hero_Attack.houkongfan;
                }
            }
            else if (target.name == "qy")
            {
                if (target.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack && target.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.miss && this.gameObject.GetComponent<MhxhqAnimation>().state != MhxhqAnimation.Hero_State.attack && Vector3.Distance(this.gameObject.transform.position, target.position) < 27f && Random.Range(0, 10) < 3)
                {
                    this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.attack;
                    this.gameObject.GetComponent<MhxhqAttack>().state = MhxhqAttack.Hero_Attack.houkongfan;
                }
            }
            else if (target.name == "welnetro")
            {
                if (target.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.attack && target.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.miss && target.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.fangyu1 && target.GetComponent<PersonAttack_nv1>().state != PersonAttack_nv1.Hero_Attack.fangyu2 && this.gameObject.GetComponent<MhxhqAnimation>().state != MhxhqAnimation.Hero_State.attack && Vector3.Distance(this.gameObject.transform.position, target.position) < 32f && Random.Range(0, 10) < 3)
                {
                    this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.attack;
                    this.gameObject.GetComponent<MhxhqAttack>().state = MhxhqAttack.Hero_Attack.houkongfan;
                }
            }
            else if (target.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.attack && target.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.miss && target.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.fangyu1 && this.gameObject.GetComponent<MhxhqAnimation>().state != MhxhqAnimation.Hero_State.attack && Vector3.Distance(this.gameObject.transform.position, target.position) < 4 && Random.Range(0, 10) < 3)
            {
                this.gameObject.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.attack;
                this.gameObject.GetComponent<MhxhqAttack>().state = MhxhqAttack.Hero_Attack.houkongfan;
            }

        }

    }

}
