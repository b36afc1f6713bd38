/*
 * Chooses, each frame, which state and attack the character enters, based on Shaerdan_banHit.life,
 * the target's own attack and a timer. Shaerdan_banAttack writes back idletime, attack1time, cc
 * and chuchang when its attacks end. The decision order matters: the life-band chaiqiao switch
 * runs first, then chuchang forcing, the touji1 check, cursor targets, the attack roll, and
 * finally the idle countdown.
 */
using UnityEngine;

public class Shaerdan_banCaozuo : MonoBehaviour

{
    public bool chuchang;

    public GameObject targetlook;

    public GameObject zhuxiangji;

    float paihuaizitai;

    public Transform target;

    public bool julijin;

    public GameObject nan1head;
    public GameObject nan2head;
    public GameObject nv1head;
    public GameObject nv2head;

    float paihuaitime = 3;
    /// <summary>
    /// Start adds 2 when hard is 1 and 1 when hard is 2. For example, cc 0 on hard 1 gives a 3 s
    /// threshold (cc + 1). chaiqiao later sets it to 9.
    /// </summary>
    public float cc; //cc代表从静止到执行攻击的时间
    float attacktime;
    public float attack1time;
    /// <summary>
    /// Counted down only after the attack roll, which can still switch to attack while this is
    /// above zero. Once the state is attack, the early return skips the countdown.
    /// </summary>
    public float idletime;
    int sj;

    public float kaichangtime;

    public GameObject xiangji;

    public static bool kaichangpd = false;

    public GameObject beijingyinyue;

    public AudioClip bossmuisc;

    public bool xuegongpd;

    public GameObject hit_zuoshou;
    public GameObject hit_youshou;

    public GameObject jiguangtarget;

    private void Start()
    {
        target = GetComponent<Shaerdan_banAnimation>().target;
        if (zhuangtai.hard == 1)
        {
            cc += 2;
        }
        else if (zhuangtai.hard == 2)
        {
            cc += 1;
        }
    }

    float timelook;

    public GameObject qte;
    float qtestart;

    private void Update()
    {
        // Fires once when life enters the range 400 to 460 (exclusive). Setting life to 300 moves
        // it out of that range so the chaiqiao switch does not repeat.
        if (Shaerdan_banHit.life < 460 && Shaerdan_banHit.life > 400)
        {
            gameObject.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.attack;
            gameObject.GetComponent<Shaerdan_banAttack>().state = Shaerdan_banAttack.Hero_Attack.chaiqiao;
            Shaerdan_banHit.life = 300;
            Destroy(hit_zuoshou);
            Destroy(hit_youshou);
        }
        if (chuchang)
        {
            gameObject.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.attack;
            gameObject.GetComponent<Shaerdan_banAttack>().state = Shaerdan_banAttack.Hero_Attack.chuchang;
            gameObject.GetComponent<HeadLookController>().enabled = false;
        }
        else
        {
            // While the target is in its touji1 attack, this forces idle and returns, so
            // attacktime does not advance.
            if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.touji1)
            {
                gameObject.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
                return;
            }

            // Only one CursorHit is enabled at a time: jiguangtarget during an active jiguang
            // attack, otherwise nan1head (and only when the target is named "fj").
            if (gameObject.GetComponent<Shaerdan_banAttack>().state != Shaerdan_banAttack.Hero_Attack.jiguang)
            {
                jiguangtarget.GetComponent<CursorHit>().enabled = false;
                if (target.gameObject.name == "fj")
                {
                    nan1head.GetComponent<CursorHit>().enabled = true;
                }

            }
            else
            {
                if (gameObject.GetComponent<Shaerdan_banAnimation>().state == Shaerdan_banAnimation.Hero_State.attack)
                {
                    jiguangtarget.GetComponent<CursorHit>().enabled = true;
                    nan1head.GetComponent<CursorHit>().enabled = false;
                }
                else
                {
                    jiguangtarget.GetComponent<CursorHit>().enabled = false;
                    if (target.gameObject.name == "fj")
                    {
                        nan1head.GetComponent<CursorHit>().enabled = true;
                    }
                }
            }
            
            float distance = Vector3.Distance(target.position, gameObject.transform.position);

            if (gameObject.GetComponent<Shaerdan_banAnimation>().state != Shaerdan_banAnimation.Hero_State.attack)
            {
                attacktime += Time.deltaTime * 1;  //通过攻击时间来控制不同的攻击手段及是否开启攻击
                if (attacktime > cc+1)   //人物静止后到开始攻击的时间
                {
                    // Random.Range with integers excludes 1000, so tt is 0 to 999. Above 650 life,
                    // tt < 300 gives attack1 (30%). Between 460 and 650 it gives attack2. Below
                    // 460, tt < 700 gives jiguang (70%). On a miss, or at exactly 460, attacktime
                    // keeps growing and the roll repeats next frame.
                    int tt = Random.Range(0, 1000);  //随机0到1000数，判断
                    if (tt < 300 && Shaerdan_banHit.life > 650)
                    {
                        gameObject.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.attack;

                        gameObject.GetComponent<Shaerdan_banAttack>().state = Shaerdan_banAttack.Hero_Attack.attack1;

                        attacktime = 0; //攻击时间为0
                    }
                    else if (tt < 300 && Shaerdan_banHit.life > 460)
                    {
                        gameObject.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.attack;

                        gameObject.GetComponent<Shaerdan_banAttack>().state = Shaerdan_banAttack.Hero_Attack.attack2;
                        attacktime = 0; //攻击时间为0
                    }
                    else if (tt < 700 && Shaerdan_banHit.life < 460)
                    {
                        gameObject.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.attack;

                        gameObject.GetComponent<Shaerdan_banAttack>().state = Shaerdan_banAttack.Hero_Attack.jiguang;
                        attacktime = 0; //攻击时间为0
                    }
                }
            }

            if (Shaerdan_banHit.life <= 0)
            {
                gameObject.GetComponent<HeadLookController>().enabled = false;
            }
            else
            {
                if (gameObject.GetComponent<Shaerdan_banAnimation>().state == Shaerdan_banAnimation.Hero_State.hit)  //hit判别
                {

                }
                else
                {
                    // shouji is cleared on every frame where the state is not hit.
                    Shaerdan_banHit.shouji = false;
                }
                if (gameObject.GetComponent<Shaerdan_banAnimation>().state == Shaerdan_banAnimation.Hero_State.attack)
                {
                    return;
                }
                gameObject.GetComponent<HeadLookController>().enabled = true;
                if (gameObject.GetComponent<Shaerdan_banAnimation>().state == Shaerdan_banAnimation.Hero_State.xiuxiandaiji)
                {
                    return;
                }
                // Holds the idle state each frame until the cooldown set by the last attack (0.1,
                // 2 or 3 s) runs out.
                if (idletime > 0)
                {
                    idletime -= Time.deltaTime;
                    gameObject.GetComponent<Shaerdan_banAnimation>().state = Shaerdan_banAnimation.Hero_State.idle;
                    return;
                }
            }
        }
    }

}
