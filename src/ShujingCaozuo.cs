/*
 * Runs the decision loop of the enemy this component sits on, reading its health from the static
 * ShujingHit.life. Update removes the object once the "siwang" clip has played, eases the main
 * camera's xiangjipz.julicc toward 10, and switches which CursorHit components are active based on
 * the current target's name. FixedUpdate returns early while shujingbati is set, on death, or in
 * the hit, attack or xiuxiandaiji states, and counts down idletime. It then fills attack1time and,
 * once that passes cc + 1, picks an attack from a random roll and the health band, writing the
 * choice into ShujingAnimation.state and ShujingAttack.state.
 */
using UnityEngine;

public class ShujingCaozuo : MonoBehaviour
{
    public GameObject juqing;
    /// <summary>
    /// Copied from ShujingAnimation.target in Start; Update and FixedUpdate read its name and
    /// position every frame.
    /// </summary>
    public Transform target;
    public bool julijin;
    public GameObject nan1head;
    public GameObject nan2head;
    public GameObject nv2head;
    float paihuaitime = 3;
    float paihuaizitai;
    /// <summary>
    /// Base of the attack interval: an attack is started once attack1time exceeds cc + 1, so a
    /// larger cc means rarer attacks.
    /// </summary>
    public float cc;
    float attacktime;
    /// <summary>
    /// Accumulator compared against cc + 1; it is zeroed each time the threshold is crossed,
    /// whether or not a branch picks an attack.
    /// </summary>
    public float attack1time;
    /// <summary>
    /// Countdown in seconds; while above zero, FixedUpdate forces the idle state and skips attack
    /// timing.
    /// </summary>
    public float idletime;
    int sj;
    public float kaichangtime;
    public static bool kaichangpd = false;
    public GameObject xiangji;
    public GameObject beijingyinyue;
    public AudioClip bossmuisc;
    /// <summary>
    /// When true, Update leaves the three head CursorHit components as they are.
    /// </summary>
    public bool xuegongpd;
    public GameObject hit_zuoshou, hit_youshou, hit_tou;
    public GameObject qte;
    public GameObject zhuxiangji;
    float qtestart;
    /// <summary>
    /// When true, FixedUpdate returns at once, so no state, head-look or attack change is made.
    /// </summary>
    public bool shujingbati;
    // Use this for initialization
    void Start()
    {
        target = GetComponent<ShujingAnimation>().target;
        // A zhuangtai.hard value of 1 adds 2 to cc and a value of 2 adds 1; other values leave cc
        // unchanged. Example: cc 3 becomes 5 on hard 1, so attacks need attack1time above 6.
        if (zhuangtai.hard == 1)
        {
            cc = cc + 2;
        }
        else if (zhuangtai.hard == 2)
        {
            cc = cc + 1;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Death is handled only after life reaches zero and the "siwang" clip is past 1.5 seconds,
        // so part of the death animation plays first. juqing is activated if it is assigned, and
        // xuetiao_shujing is disabled before the object is destroyed.
        if (ShujingHit.life <= 0 && this.gameObject.GetComponent<Animation>()["siwang"].time > 1.5f)
        {
            
            if (juqing != null)
            {
                juqing.SetActive(true);
            }
            gameObject.GetComponent<xuetiao_shujing>().enabled = false;
            Destroy(this.gameObject);
        }
        // Destroys the object once "siwang" passes 5 seconds, independent of the life check.
        if (this.gameObject.GetComponent<Animation>()["siwang"].time > 5f)
        {
            Destroy(this.gameObject);
        }
        // Lerp with t = deltaTime * 0.5 moves julicc a small fraction toward 10 each frame; at 60
        // fps t is about 0.0083, so a value of 20 moves by about 0.083.
        zhuxiangji.GetComponent<xiangjipz>().julicc = Mathf.Lerp(zhuxiangji.GetComponent<xiangjipz>().julicc, 10, Time.deltaTime * 0.5f);
        // For target "qy", only the hit part equal to PersonAnimation_nv2.target_guai gets its
        // CursorHit enabled. If none of the three matches, all keep their current state.
        if (target.name == "qy")
        {
            if (target.gameObject.GetComponent<PersonAnimation_nv2>().target_guai == hit_zuoshou.transform)
            {
                hit_zuoshou.GetComponent<CursorHit>().enabled = true;
                hit_youshou.GetComponent<CursorHit>().enabled = false;
                hit_tou.GetComponent<CursorHit>().enabled = false;

            }
            else if (target.gameObject.GetComponent<PersonAnimation_nv2>().target_guai == hit_youshou.transform)
            {
                hit_youshou.GetComponent<CursorHit>().enabled = true;
                hit_zuoshou.GetComponent<CursorHit>().enabled = false;
                hit_tou.GetComponent<CursorHit>().enabled = false;

            }
            else if (target.gameObject.GetComponent<PersonAnimation_nv2>().target_guai == hit_tou.transform)
            {
                hit_zuoshou.GetComponent<CursorHit>().enabled = false;
                hit_youshou.GetComponent<CursorHit>().enabled = false;
                hit_tou.GetComponent<CursorHit>().enabled = true;

            }
        }
        // Enables only the head CursorHit that matches the target name "fj", "lh" or "qy"; any
        // other name changes nothing.
        if (!xuegongpd)
        {
            if (target.gameObject.name == "fj")
            {

                nan1head.GetComponent<CursorHit>().enabled = true;
                nan2head.GetComponent<CursorHit>().enabled = false;
                nv2head.GetComponent<CursorHit>().enabled = false;

            }
            else if (target.gameObject.name == "lh")
            {

                nan2head.GetComponent<CursorHit>().enabled = true;
                nan1head.GetComponent<CursorHit>().enabled = false;
                nv2head.GetComponent<CursorHit>().enabled = false;

            }
            else if (target.gameObject.name == "qy")
            {
                nan2head.GetComponent<CursorHit>().enabled = false;
                nan1head.GetComponent<CursorHit>().enabled = false;
                nv2head.GetComponent<CursorHit>().enabled = true;

            }
        }
    }

    void FixedUpdate()
    {
        if (shujingbati)
        {
            return;
        }
        if (ShujingHit.life <= 0)
        {
            this.gameObject.GetComponent<HeadLookController>().enabled = false;
            return;
        }
        if (gameObject.GetComponent<ShujingAnimation>().state == ShujingAnimation.Hero_State.hit)
        {

            return;
        }
        // Cleared on every fixed step that gets past the death and hit-state checks.
        ShujingHit.shouji = false;
        if (gameObject.GetComponent<ShujingAnimation>().state == ShujingAnimation.Hero_State.attack)
        {
            this.gameObject.GetComponent<HeadLookController>().enabled = false;
            return;
        }
        this.gameObject.GetComponent<HeadLookController>().enabled = true;
        if (gameObject.GetComponent<ShujingAnimation>().state == ShujingAnimation.Hero_State.xiuxiandaiji)
        {
            return;
        }
        // Distance to the target, used only to choose between attack2 and attack1.
        float juli = Vector3.Distance(target.position, this.gameObject.transform.position);
        if (idletime > 0)
        {
            idletime -= Time.deltaTime;
            gameObject.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.idle;
            return;
        }
        if (gameObject.GetComponent<ShujingAnimation>().state != ShujingAnimation.Hero_State.attack)
        {
            // Grows 1.6 units per second of fixed time, so a threshold of cc + 1 = 5 is reached
            // after about 3.1 seconds.
            attack1time += Time.deltaTime * 1.6f;
        }

        if (attack1time > cc + 1)
        {
            attack1time = 0;
            // sk is in the range 0 to 999, and the branches are tested in order, so the health
            // band decides which one applies. Example: with life 500, an sk of 450 gives attack2
            // within 20 units and attack1 otherwise, while an sk of 700 gives attack4. With life
            // 700 and sk 300 or more, no branch matches, so no attack starts until the counter
            // fills again.
            int sk = Random.Range(0, 1000);
            if (sk < 300 && ShujingHit.life > 400)//gongji1
            {
                gameObject.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.attack;
                gameObject.GetComponent<ShujingAttack>().state = ShujingAttack.Hero_Attack.attack1;




            }
            else if (sk < 600 && ShujingHit.life > 200 && ShujingHit.life < 600)///gongji2
            {
                if (juli < 20)
                {
                    gameObject.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.attack;
                    gameObject.GetComponent<ShujingAttack>().state = ShujingAttack.Hero_Attack.attack2;
                }
                else
                {
                    gameObject.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.attack;
                    gameObject.GetComponent<ShujingAttack>().state = ShujingAttack.Hero_Attack.attack1;
                }
            }
            else if (sk < 800 && ShujingHit.life <= 400)//gongji3
            {
                gameObject.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.attack;
                gameObject.GetComponent<ShujingAttack>().state = ShujingAttack.Hero_Attack.attack3;

            }
            else if (sk < 980 && ShujingHit.life <= 600)//gongji4
            {

                gameObject.GetComponent<ShujingAnimation>().state = ShujingAnimation.Hero_State.attack;
                gameObject.GetComponent<ShujingAttack>().state = ShujingAttack.Hero_Attack.attack4;

            }

        }

    }

}
