/*
 * Drives the same character automatically by writing the state fields of its PersonAnimation_nv1
 * and PersonAttack_nv1 components each frame, and switches itself off while caozuo_nv1 is enabled.
 * Update runs a chain of early exits, then chases a target_guai farther than 18 units. Inside that
 * range it dodges visible enemy weapon swings, idles with rare random jumps or blocks, and attacks
 * when the attackbool cooldown drops below 1. Attacks go through attack_AI1 (random moves) or
 * attack_AI2 (a fixed sequence). Both share the attack_AI1_num counter and end after seven counted
 * calls by resetting it and setting a long cooldown.
 */
using UnityEngine;
public class caozuo_nv1ai : MonoBehaviour
{
    /// <summary>
    /// Attack cooldown, drained at half a unit per second only while within 18 units; attacks are
    /// allowed below 1. Starting at 2, the first attack waits 2 s. The 3 set after a combo means 4
    /// s, and the 1 set on being hit allows an attack on the next in-range frame.
    /// </summary>
    private float attackbool = 2f;
    /// <summary>
    /// Three-frame cycle 0, 1, 2 that picks the in-range idle action: plain idle, a possible jump,
    /// or a possible block.
    /// </summary>
    private float ai_dongzuo_pd;
    private int attack_AI1_num = 6, xuanguainum;//攻击方式选择
    /// <summary>
    /// attackzhonglei_suiji holds the rolled attack style and is rerolled only while not attacking,
    /// so one style persists through an attack.
    /// </summary>
    private float attack_AI1_suiji, attackzhonglei_suiji;
    /// <summary>
    /// Object of another character. When its guai component is enabled and that component's target
    /// shares this character's target_guai, attacks are held back for a while.
    /// </summary>
    public GameObject guai;
    /// <summary>
    /// When true, the shared-target wait is skipped.
    /// </summary>
    public bool pkboss;
    /// <summary>
    /// When true, the AI does nothing at all.
    /// </summary>
    public bool yeningyigongzi;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
		// A target named xiashi_lianxi pauses the AI. The Unity object truth test keeps a missing
		// or destroyed target from reaching the name check.
		if(this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai && this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.name == "xiashi_lianxi"){
			return;
		}
        // The static shuaguai.danrenstatic flag also pauses the AI.
        if (shuaguai.danrenstatic)
        {
            return;
        }
        if (yeningyigongzi)
        {
            return;
        }
        // A block (fangyu1) or dazhao1_1 already in progress is never overridden.
        if (this.gameObject.GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.fangyu1 || this.gameObject.GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.dazhao1_1)
        {
            return;
        }
        if (zhuangtai.life_nv1 <= 0)
        {
            return;
        }
        // Player control and AI are exclusive: an enabled caozuo_nv1 disables this component, and
        // gamenum 3 does the same. The rest of this frame still runs, because disabling only stops
        // later Update calls.
        if (this.gameObject.GetComponent<caozuo_nv1>().enabled)
        {
            this.gameObject.GetComponent<caozuo_nv1ai>().enabled = false;
        }

        if (maincc.gamenum == 3)
        {
            this.enabled = false;
        }

        // Being hit resets the cooldown to 1 and the move counter to 6. The AI can then strike
        // back on its first in-range frame after recovering, and attack_AI2 restarts from attack1.
        if (this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.hit)
        {
            attackbool = 1f;
            attack_AI1_num = 6;
            return;
        }
        if (this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.jumpqitiao)
        {
            return;
        }
        if (this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.jumpdaiji)
        {
            return;
        }
        if (this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.jumpluodi)
        {
            return;
        }
        // The miss state set by the dodge branches below blocks all further decisions until
        // PersonAttack_nv1 leaves it.
        if (this.gameObject.GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.miss)
        {
            return;
        }
        // A missing target, or one that is the main camera's transform, leaves the character idle
        // through the else branch at the end.
        if (this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai != Camera.main.transform && this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai != null)
        {
            // Beyond 18 units the AI presets attack0 and runs toward the target, turning via
            // attackzhuan only when the target is grounded. Nothing changes while attackLockjn is
            // set, and the cooldown does not drain at this range.
            if (Vector3.Distance(this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.position, this.gameObject.transform.position) > 18)
            {
                this.gameObject.GetComponent<PersonAttack_nv1>().state_yushe = PersonAttack_nv1.Hero_Attack_yushe.attack0;
                if (!this.gameObject.GetComponent<PersonAttack_nv1>().attackLockjn)
                {
                    if (this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.GetComponent<CharacterController>().isGrounded)
                    {
                        this.gameObject.GetComponent<PersonAnimation_nv1>().attackzhuan();
                    }
                    this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.run;
                }
            }
            else
            {
                // Within 18 units the cooldown drains, and for each known enemy name the AI checks
                // whether that enemy is attacking with its weapon BoxCollider enabled. If so, it
                // dodges by entering attack with PersonAttack_nv1 state miss and ends the frame.
                attackbool -= Time.deltaTime * 0.5f;
                if (this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.name == "ls")
                {
                    if (this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.attack && this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.GetComponent<ChuiziAttack>().wuqi.GetComponent<BoxCollider>().enabled)
                    {
                        this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
                        this.gameObject.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.miss;
                        return;
                    }
                }
                else if (this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.name == "nvdaoshi")
                {
                }
                else if (this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.name == "xiashi")
                {
                    if (this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.attack && this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.GetComponent<JiankeAttack>().wuqi.GetComponent<BoxCollider>().enabled)
                    {
                        this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
                        this.gameObject.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.miss;
                        return;
                    }
                }
                else if (this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.name == "xiaohuaiqing")
                {
                    if (this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack && this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.GetComponent<TorveroAttack>().wuqi.GetComponent<BoxCollider>().enabled)
                    {
                        this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
                        this.gameObject.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.miss;
                        return;
                    }
                }
                else if (this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.name == "fenggongzi")
                {
                    if (this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.attack && this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.GetComponent<FenggongziAttack>().wuqi.GetComponent<BoxCollider>().enabled)
                    {
                        this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
                        this.gameObject.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.miss;
                        return;
                    }
                }
                else if (this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.GetComponent<BossHit>())
                {
                    GameObject bossA = this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.GetComponent<BossHit>().boss;
                    if (bossA.GetComponent<BossAnimation>().state == BossAnimation.Hero_State.attack && bossA.GetComponent<BossAttack>().wuqi.GetComponent<BoxCollider>().enabled)
                    {
                        this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
                        this.gameObject.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.miss;
                        return;
                    }
                }
            }
            // The test is strictly under 18, so a target at exactly 18 gets neither the chase nor
            // this block. attackzhuan runs on every frame here.
            if (Vector3.Distance(this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.position, this.gameObject.transform.position) < 18)
            {
                this.gameObject.GetComponent<PersonAnimation_nv1>().attackzhuan();
                if (this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.GetComponent<CharacterController>().isGrounded)
                {
                    if (this.gameObject.GetComponent<PersonAnimation_nv1>().state != PersonAnimation_nv1.Hero_State.attack)
                    {
                        // With a grounded target, the cycle gives idle on frame 0. Frame 1 gives
                        // jumpqitiao when Random.Range(0, 1000) returns 993–999, a 7 in 1000
                        // chance. Frame 2 gives a block (fangyu1) only on 999, a 1 in 1000 chance;
                        // every other roll gives idle.
                        if (ai_dongzuo_pd == 0)
                        {
                            ai_dongzuo_pd = 1f;
                            this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
                        }
                        else if (ai_dongzuo_pd == 1)
                        {
                            ai_dongzuo_pd = 2f;
                            if (Random.Range(0, 1000) > 992)
                            {
                                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.jumpqitiao;
                            }
                            else this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
                        }
                        else
                        {
                            ai_dongzuo_pd = 0;
                            if (Random.Range(0, 1000) > 998)
                            {
                                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
                                this.gameObject.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.fangyu1;
                            }
                            else this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
                        }
                    }
                }
                else
                {
                    // An airborne target only resets a non-attacking character to idle.
                    if (this.gameObject.GetComponent<PersonAnimation_nv1>().state != PersonAnimation_nv1.Hero_State.attack)
                    {
                        this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
                    }
                }

            }

            if (attackbool < 1)
            {
                // No attack starts while one of the five named regular enemies is airborne.
                if (!this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.GetComponent<CharacterController>().isGrounded && this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.name == "fenggongzi"
                     || !this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.GetComponent<CharacterController>().isGrounded && this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.name == "xiashi"
                     || !this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.GetComponent<CharacterController>().isGrounded && this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.name == "ls"
                     || !this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.GetComponent<CharacterController>().isGrounded && this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.name == "nvdaoshi"
                     || !this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.GetComponent<CharacterController>().isGrounded && this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai.name == "xiaohuaiqing")
                {
                    return;
                }
                // Unless pkboss is set, the AI holds its attack on frames where the character
                // reached through guai's target has the same target_guai. Each such frame counts
                // up xuanguainum and returns, while a differing target resets it to 0. Once it
                // reaches 10 the check is skipped and the attack proceeds. PersonAnimation_nan1,
                // then nan2, then nv1 are tried on that target.
                if (!pkboss)
                {
                    if (xuanguainum < 10)
                    {
                        if (this.guai.GetComponent<guai>())
                            if (this.guai.GetComponent<guai>().enabled)
                            {
                                if (this.guai.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>() != null)
                                {
                                    if (this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai == this.guai.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai)
                                    {
                                        xuanguainum++;
                                        return;
                                    }
                                    else xuanguainum = 0;
                                }
                                else if (this.guai.GetComponent<guai>().target.GetComponent<PersonAnimation_nan2>() != null)
                                {
                                    if (this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai == this.guai.GetComponent<guai>().target.GetComponent<PersonAnimation_nan2>().target_guai)
                                    {
                                        xuanguainum++;
                                        return;
                                    }
                                    else xuanguainum = 0;
                                }
                                else if (this.guai.GetComponent<guai>().target.GetComponent<PersonAnimation_nv1>() != null)
                                {
                                    if (this.gameObject.GetComponent<PersonAnimation_nv1>().target_guai == this.guai.GetComponent<guai>().target.GetComponent<PersonAnimation_nv1>().target_guai)
                                    {
                                        xuanguainum++;
                                        return;
                                    }
                                    else xuanguainum = 0;
                                }
                            }
                    }
                }
                // Random.Range(0, 10) returns 0–9. Rolls 0–7 choose attack_AI2 (80%) and 8–9
                // choose attack_AI1 (20%); the style is kept while the attack state lasts.
                if (this.gameObject.GetComponent<PersonAnimation_nv1>().state != PersonAnimation_nv1.Hero_State.attack)
                {
                    attackzhonglei_suiji = Random.Range(0, 10);
                }

                if (attackzhonglei_suiji < 8)
                {
                    attack_AI2();
                }
                else if (attackzhonglei_suiji >= 8)
                {
                    attack_AI1();
                }
            }
        }
        else
        {
            this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
        }
    }

    /// <summary>
    /// 攻击方式1
    /// </summary>
    private void attack_AI1()//普通方式
    {
        // Sets the attack state on every call, but picks a move only while attackLockjn is clear,
        // and only those calls count attack_AI1_num down.
        this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
        // From 6, the counter allows seven counted picks and ends at -1. The next call resets it
        // to 6 and sets attackbool to 3, which means 4 s of in-range draining before the next
        // attack.
        if (attack_AI1_num >= 0)
        {
            if (!this.gameObject.GetComponent<PersonAttack_nv1>().attackLockjn)
            {
                attack_AI1_num--;
                // Random.Range(0, 7) returns 0–6. Values 0–5 each set one move, and 6 leaves the
                // current PersonAttack_nv1 state as it is.
                attack_AI1_suiji = Random.Range(0, 7);
                if (attack_AI1_suiji == 0)
                {
                    this.gameObject.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.qishou1;

                }
                else if (attack_AI1_suiji == 1)
                {
                    this.gameObject.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.qishou2;

                }
                else if (attack_AI1_suiji == 2)
                {
                    this.gameObject.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.bing2;

                }
                else if (attack_AI1_suiji == 3)
                {
                    this.gameObject.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.miss;

                }
                else if (attack_AI1_suiji == 4)
                {
                    this.gameObject.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.attack1;

                }
                else if (attack_AI1_suiji == 5)
                {
                    this.gameObject.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.huo2;
                }

            }
        }
        else
        {
            attack_AI1_num = 6;
            attackbool = 3f;
        }
    }
    /// <summary>
    /// 攻击方式2
    /// </summary>
    private void attack_AI2()//连击方式
    {
        // Same counting as attack_AI1, but with a fixed combo read from the counter after its
        // decrement: 5 attack1, 4 attack2, 3 attack3, 2 attack2, 1 attack1, 0 attack3. At -1 no
        // new move is set, and the following call resets the counter and cooldown. Because the
        // counter is shared, a switch from attack_AI1 continues from the current count.
        this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
        if (attack_AI1_num >= 0)
        {
            if (!this.gameObject.GetComponent<PersonAttack_nv1>().attackLockjn)
            {
                attack_AI1_num--;
                if (attack_AI1_num == 5)
                {
                    this.gameObject.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.attack1;
                }
                else if (attack_AI1_num == 4)
                {
                    this.gameObject.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.attack2;
                }
                else if (attack_AI1_num == 3)
                {
                    this.gameObject.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.attack3;
                }
                else if (attack_AI1_num == 2)
                {
                    this.gameObject.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.attack2;
                }
                else if (attack_AI1_num == 1)
                {
                    this.gameObject.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.attack1;
                }
                else if (attack_AI1_num == 0)
                {
                    this.gameObject.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.attack3;
                }
            }
        }
        else
        {
            attack_AI1_num = 6;
            attackbool = 3f;
        }
    }

    private void attack_AI3()//连击方式dazhao pugong
    {
        this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.attack;
        if (attack_AI1_num >= 0)
        {
            if (!this.gameObject.GetComponent<PersonAttack_nv1>().attackLockjn)
            {
                attack_AI1_num--;
                if (attack_AI1_num == 0)
                {
                    this.gameObject.GetComponent<PersonAttack_nv1>().state = PersonAttack_nv1.Hero_Attack.dazhao1_1;
                }
            }
        }
        else
        {
            attack_AI1_num = 6;
            attackbool = 3f;
        }
    }
}
