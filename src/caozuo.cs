/*
 * Maps keyboard input to the states of PersonAnimation and PersonAttack each frame. Being hit
 * blocks everything. Space in the air alternates between two double-jump states. Locked attack,
 * jump-phase, falling-landing and airborne states then return early. On the ground, Space starts a
 * jump, W/A/S/D runs, and no key stops the character with either ting or idle. runtime counts
 * seconds spent running and decides which stop is used. The early returns skip the update at the
 * bottom, so runtime keeps its value during those frames.
 */
using UnityEngine;

public class caozuo : MonoBehaviour
{
    private int num;
    private float runtime;
    void Start()
    {

    }


    void Update()
    {
        if (gameObject.GetComponent<PersonAnimation>().state == PersonAnimation.Hero_State.hit)
        {
            return;
        }
        // Every Space press in the air resets the attack state and increments num, whether or not
        // the state changes.
        if (Input.GetKeyDown(KeyCode.Space) && !GetComponent<CharacterController>().isGrounded)//空中
        {
            GetComponent<PersonAttack>().state = PersonAttack.Hero_Attack.attack0;
            num++;
            if (num % 2 == 1)
            {
                // An odd press enters jump2ci when not already in a double jump. From a
                // double-jump state it needs erliantiao_2 to be past 0.7 seconds. If that clip is
                // not far enough along, the press is still counted, so the next press is even.
                if (gameObject.GetComponent<PersonAnimation>().state != PersonAnimation.Hero_State.jump2ci && gameObject.GetComponent<PersonAnimation>().state != PersonAnimation.Hero_State.jump2ci2)
                {
                    gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.jump2ci;
                }
                else if (GetComponent<Animation>()["erliantiao_2"].time > 0.7f)
                {
                    gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.jump2ci;
                }

            }
            else
            {
                // An even press enters jump2ci2 under the same rule, checking clip erliantiao_1.
                // For example, a second press while in jump2ci switches only if erliantiao_1 is
                // past 0.7 seconds.
                if (gameObject.GetComponent<PersonAnimation>().state != PersonAnimation.Hero_State.jump2ci && gameObject.GetComponent<PersonAnimation>().state != PersonAnimation.Hero_State.jump2ci2)
                {
                    gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.jump2ci2;
                }
                else if (GetComponent<Animation>()["erliantiao_1"].time > 0.7f)
                {
                    gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.jump2ci2;
                }
            }
        }
        // This return and the ones below skip the runtime update at the end of the method.
        if (gameObject.GetComponent<PersonAnimation>().state == PersonAnimation.Hero_State.attack && gameObject.GetComponent<PersonAttack>().attackLock == true)//攻击状态下
        {
            return;
        }
        if (gameObject.GetComponent<PersonAnimation>().state == PersonAnimation.Hero_State.jumpqitiao)
        {
            return;
        }
        if (gameObject.GetComponent<PersonAnimation>().state == PersonAnimation.Hero_State.jumpdaiji)
        {
            return;
        }
        if (gameObject.GetComponent<PersonAnimation>().state == PersonAnimation.Hero_State.xiapiluodi)
        {
            return;
        }
        if (!GetComponent<CharacterController>().isGrounded)
        {
            return;
        }
        if (Input.GetKeyDown(KeyCode.Space))//起跳
        {
            if (GetComponent<CharacterController>().isGrounded == true)
            {
                // qitiaopd above 0 gives a takeoff speed of 0.2, and otherwise 0.01.
                if (gameObject.GetComponent<PersonAnimation>().qitiaopd > 0)
                {
                    GetComponent<PersonAnimation>().qitiaosudu = 0.2f;
                }
                else
                {
                    GetComponent<PersonAnimation>().qitiaosudu = 0.01f;
                }

                gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.jumpqitiao;
            }
        }
        else if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))//跑
        {
            // guai.chouhen is set to 0 on every grounded frame with a movement key held.
            guai.chouhen = 0;

            // While landing, running starts only once jumpluodi or luodi02 is past 0.12 seconds.
            // Until then the landing state is kept.
            if (gameObject.GetComponent<PersonAnimation>().state == PersonAnimation.Hero_State.jumpluodi)
            {
                if (GetComponent<Animation>()["jumpluodi"].time > 0.12f)
                {
                    gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.run;
                }
                else if (GetComponent<Animation>()["luodi02"].time > 0.12f)
                {
                    gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.run;
                }

            }
            else
            {
                gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.run;
                gameObject.GetComponent<PersonAttack>().state = PersonAttack.Hero_Attack.attack0;
            }

        }
        else//不跑
        {

            // An unlocked attack with no key held keeps the attack state and skips the runtime
            // update.
            if (gameObject.GetComponent<PersonAnimation>().state == PersonAnimation.Hero_State.attack)
            {
                return;
            }
            gameObject.GetComponent<PersonAttack>().state = PersonAttack.Hero_Attack.attack0;
            if (gameObject.GetComponent<PersonAnimation>().state == PersonAnimation.Hero_State.run)
            {
                // If the run lasted over 2 seconds, ting starts 0.015 seconds ahead of the run
                // clip's time so the stop follows the stride. A shorter run goes straight to idle.
                if (runtime > 2)
                {
                    GetComponent<Animation>()["ting"].time = GetComponent<Animation>()["run"].time + 0.015f;
                    gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.ting;
                }
                else if (gameObject.GetComponent<PersonAnimation>().state != PersonAnimation.Hero_State.jumpluodi && gameObject.GetComponent<PersonAnimation>().state != PersonAnimation.Hero_State.ting && gameObject.GetComponent<PersonAnimation>().state != PersonAnimation.Hero_State.xiapiluodi)
                {
                    gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.idle;
                }
            }
            else if (gameObject.GetComponent<PersonAnimation>().state != PersonAnimation.Hero_State.jumpluodi && gameObject.GetComponent<PersonAnimation>().state != PersonAnimation.Hero_State.ting && gameObject.GetComponent<PersonAnimation>().state != PersonAnimation.Hero_State.xiapiluodi)
            {
                gameObject.GetComponent<PersonAnimation>().state = PersonAnimation.Hero_State.idle;
            }
        }
        // For example, releasing after 2.5 seconds of running gives ting, and releasing after 1
        // second gives idle. Any state other than run sets runtime back to 0.
        if (gameObject.GetComponent<PersonAnimation>().state == PersonAnimation.Hero_State.run)
        {
            runtime = runtime + Time.deltaTime;
        }
        else
        {
            runtime = 0;
        }
    }
}
