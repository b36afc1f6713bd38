/*
 * Runs a player character each frame from keyboard, joystick buttons and the gamepad axes, and
 * also ticks health and rage regeneration. Update first applies regeneration from the static
 * zhuangtai values. It then reads PersonAnimation_nv2.state and flags on PersonHit_nv2 and
 * PersonAttack_nv2, and returns early in the hit, jump, landing, airborne and attack-locked cases.
 * Movement input is checked in priority order: key press, key held, first stick frame, stick held,
 * then nothing, and the result is written back as the run or idle state. The stick direction flags
 * are written at the end of Update and read on the next frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class caozuo_nv2 : MonoBehaviour
{


    int num = 0;

    /// <summary>
    /// Seconds spent continuously in the run state. It resets to 0 on any frame that ends in
    /// another state.
    /// </summary>
    float runtime = 0;
    bool chongfengpd = false;

    /// <summary>
    /// Seconds since the character was last in attack or hit. It is reset to 0 every frame spent in
    /// either state.
    /// </summary>
    public float target_idletime = 0;

    /// <summary>
    /// Timer that re-forces the run state while a move input is held. It is preset to 1.8 in any
    /// state other than run or idle, so the first held frame afterwards (1.8 &gt; 1) switches to
    /// run at once. After that it fires again roughly once per second of holding.
    /// </summary>
    float zhuangqiangpd = 0;


    /// <summary>
    /// True while a move input is held in the run state but the speed stays under 2.8 on both axes.
    /// It goes back to false once the speed reaches the 0.8 or 2.8 thresholds checked below.
    /// </summary>
    public bool zhuangle = false;


    /// <summary>
    /// Regeneration countdown. The first tick comes after 5 seconds, and each later tick comes 0.5
    /// seconds after the one before.
    /// </summary>
    float lifetime = 5f;



    /// <summary>
    /// Nonzero once the first-stick-frame branch has run. It stops that branch from repeating until
    /// both axes return to exactly 0.
    /// </summary>
    float shoubing_antime = 0;
    /// <summary>
    /// Sticky per-direction stick flags. Each is set when its axis reads exactly -1 or 1, and all
    /// of them are cleared only when both axes read 0.
    /// </summary>
    bool shoubing_xia = false, shoubing_shang = false, shoubing_zuo = false, shoubing_you = false;

    void Start()
    {
    }

    void Update()
    {
        // A dead character does nothing, so regeneration also stops.
        if (zhuangtai.life_nv2 <= 0)
            return;

        // The countdown is frozen while maincc.gamenum is 4, which pauses regeneration.
        if (maincc.gamenum != 4)
        {
            lifetime -= Time.deltaTime;
        }
        if (lifetime <= 0)
        {
            // Each tick adds one tenth of the rate. Because the cap is checked before adding, life
            // 99 with max 100 and rate 20 becomes 101, and the next tick clamps it back to 100.
            // Rage behaves the same way against its cap of 100.
            lifetime = 0.5f;

            if (zhuangtai.lifeadd_nv2 > 0)
            {
                if (zhuangtai.life_nv2 < zhuangtai.lifemax_nv2)
                    zhuangtai.life_nv2 += zhuangtai.lifeadd_nv2 * 0.1f;
                else
                    zhuangtai.life_nv2 = zhuangtai.lifemax_nv2;
            }
            if (zhuangtai.nuqiadd_nv2 > 0)
            {
                if (zhuangtai.nuqi_nv2 < 100)
                    zhuangtai.nuqi_nv2 += zhuangtai.nuqiadd_nv2 * 0.1f;
                else
                    zhuangtai.nuqi_nv2 = 100;
            }
        }

        // Attack and hit restart the idle timer and arm the run re-force timer.
        if (GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack || GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.hit)
        {
            target_idletime = 0;

            zhuangqiangpd = 1.8f;
        }
        else
            target_idletime += Time.deltaTime;
        if (GetComponent<PersonAnimation_nv2>().state != PersonAnimation_nv2.Hero_State.run && GetComponent<PersonAnimation_nv2>().state != PersonAnimation_nv2.Hero_State.idle)
        {
            zhuangqiangpd = 1.8f;
        }




        // During a hit, the state goes back to idle once the combat idle clip plays or
        // PersonHit_nv2 reports idle. Either way the frame ends here, so no input is read while
        // the character is hit.
        if (GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.hit)
        {
            if (GetComponent<Animation>().IsPlaying("daiji_zhandou"))
            {
                GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
            }
            if (GetComponent<PersonHit_nv2>().state == PersonHit_nv2.Hero_Hit.idle)
            {
                GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
            }

            return;
        }

        // The && clauses bind before ||, so this means either Space held, or button 0 held without
        // button 8, in both cases only when attackLockjn is false.
        if (Input.GetKey(KeyCode.Space) && GetComponent<PersonAttack_nv2>().attackLockjn == false || Input.GetKey(KeyCode.JoystickButton0) && !Input.GetKey(KeyCode.JoystickButton8) && GetComponent<PersonAttack_nv2>().attackLockjn == false)
        {

            if (GetComponent<CharacterController>().isGrounded == true)
            {
                // Both paths enter jumpqitiao. When qitiaopd is positive, qitiaosudu is also set
                // to 0.01.
                if (GetComponent<PersonAnimation_nv2>().qitiaopd > 0)
                {
                    GetComponent<PersonAnimation_nv2>().qitiaosudu = 0.01f;
                    GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpqitiao;
                }
                else
                {
                    GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpqitiao;
                }
            }
        }
        // The joystick clause only counts when a JoyStickMapping instance exists; without one it
        // evaluates to false.
        if (Input.GetKeyDown(KeyCode.Space) && GetComponent<PersonAttack_nv2>().attackLockjn == false
            || (ralretix.JoyStickMapping.Instance ? ralretix.JoyStickMapping.Instance.A_WasPressed : false) && !Input.GetKey(KeyCode.JoystickButton8) && GetComponent<PersonAttack_nv2>().attackLockjn == false)
        {
            if (GetComponent<CharacterController>().isGrounded == true && GetComponent<PersonAnimation_nv2>().state != PersonAnimation_nv2.Hero_State.xiapiluodi)
            {
                // On the press frame the take-off clip starts 0.12 seconds in, except when the
                // character is in the xiapiluodi landing.
                GetComponent<Animation>()["jumpqitiao"].time = 0.12f;
            }
        }

        // Every early return from here down also skips the stick flag update at the end. As a
        // result, the flags are neither set nor cleared while airborne, jumping, landing or
        // attack-locked.
        if (GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack && GetComponent<PersonAttack_nv2>().attackLock == true)
        {
            return;
        }

        if (GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.jumpqitiao)
        {
            return;
        }
        if (GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.jumpdaiji)
        {
            return;
        }
        if (GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.xiapiluodi)
        {
            return;
        }
        if (GetComponent<CharacterController>().isGrounded == false)
            return;

        if (PersonAttack_nv2.mousedown > 0)
        {
            return;
        }

        // GetKeyDown is checked first, so the press frame never reaches the held branch and
        // zhuangqiangpd is not advanced on that frame.
        if (Input.GetKeyDown(KeyCode.W) ||
            Input.GetKeyDown(KeyCode.S) ||
            Input.GetKeyDown(KeyCode.A) ||
            Input.GetKeyDown(KeyCode.D))
        {
            guai.chouhen = 0;
            // While landing, the run state is only allowed once the jumpluodi clip is past 0.1
            // seconds, so the start of the landing clip is not cut off.
            if (GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.jumpluodi)
            {
                if (GetComponent<Animation>()["jumpluodi"].time > 0.1f)
                {
                    GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.run;
                }
            }
            else
            {
                GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.run;
            }
            // This reads x >= 0.8, or x <= -0.8, or z >= 0.8, or z
            // <= -0.8.
            if (GetComponent<CharacterController>().velocity.x >= 0.8f || GetComponent<CharacterController>().velocity.x <= -0.8f || GetComponent<CharacterController>().velocity.z >= 0.8f || GetComponent<CharacterController>().velocity.z <= -0.8f)
            {
                zhuangle = false;
            }
        }
        else
        if (Input.GetKey(KeyCode.W) ||
            Input.GetKey(KeyCode.S) ||
            Input.GetKey(KeyCode.A) ||
            Input.GetKey(KeyCode.D))
        {
            guai.chouhen = 0;
            // Counts up while keys are held. Once it passes 1, the block below forces run again.
            zhuangqiangpd += Time.deltaTime;

            // With velocity (1.0, 0, 0.5) in the run state, both axes are under 2.8, so zhuangle
            // becomes true. The exception is maincc.gamenum 2, where it is never set.
            if (GetComponent<CharacterController>().velocity.x < 2.8 && GetComponent<CharacterController>().velocity.x > -2.8 && GetComponent<CharacterController>().velocity.z < 2.8 && GetComponent<CharacterController>().velocity.z > -2.8)
            {
                if (GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.run && maincc.gamenum != 2)
                {
                    zhuangle = true;
                }
            }
            // Same test as above, but with the 2.8 threshold.
            if (GetComponent<CharacterController>().velocity.x >= 2.8f || GetComponent<CharacterController>().velocity.x <= -2.8f || GetComponent<CharacterController>().velocity.z >= 2.8f || GetComponent<CharacterController>().velocity.z <= -2.8f)
            {
                zhuangle = false;

                if (GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.jumpluodi)
                {
                    if (GetComponent<Animation>()["jumpluodi"].time > 0.1f)
                    {
                        GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.run;
                    }
                }
                else
                {
                    GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.run;
                }
            }
            if (zhuangqiangpd > 1)
            {
                zhuangqiangpd = 0;
                if (GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.jumpluodi)
                {
                    if (GetComponent<Animation>()["jumpluodi"].time > 0.1f)
                    {
                        GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.run;
                    }
                }
                else
                {
                    GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.run;
                }
            }
        }
        else
        if (shoubing_xia == true && shoubing_antime == 0 || shoubing_shang == true && shoubing_antime == 0 || shoubing_zuo == true && shoubing_antime == 0 || shoubing_you == true && shoubing_antime == 0)
        {
            // Marks the stick as the active input and sets shoubing_antime to a nonzero value so
            // this branch does not run again. If zhuangtai.time_ui is 0, shoubing_antime stays 0
            // and this branch runs every frame.
            zhuangtai.shoubing = true;
            shoubing_antime += zhuangtai.time_ui;
            guai.chouhen = 0;
            if (GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.jumpluodi)
            {
                if (GetComponent<Animation>()["jumpluodi"].time > 0.1f)
                {
                    GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.run;
                }
            }
            else
            {
                GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.run;
            }
            if (GetComponent<CharacterController>().velocity.x >= 0.8f || GetComponent<CharacterController>().velocity.x <= -0.8f || GetComponent<CharacterController>().velocity.z >= 0.8f || GetComponent<CharacterController>().velocity.z <= -0.8f)
            {
                zhuangle = false;
            }
        }
        else
        if (shoubing_xia == true || shoubing_shang == true || shoubing_zuo == true || shoubing_you == true)
        {
            // Stick-held counterpart of the key-held branch, using the same timer and thresholds.
            guai.chouhen = 0;
            zhuangqiangpd += Time.deltaTime;

            if (GetComponent<CharacterController>().velocity.x < 2.8 && GetComponent<CharacterController>().velocity.x > -2.8 && GetComponent<CharacterController>().velocity.z < 2.8 && GetComponent<CharacterController>().velocity.z > -2.8)
            {
                if (GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.run && maincc.gamenum != 2)
                {
                    zhuangle = true;
                }
            }
            if (GetComponent<CharacterController>().velocity.x >= 2.8f || GetComponent<CharacterController>().velocity.x <= -2.8f || GetComponent<CharacterController>().velocity.z >= 2.8f || GetComponent<CharacterController>().velocity.z <= -2.8f)
            {
                zhuangle = false;

                if (GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.jumpluodi)
                {
                    if (GetComponent<Animation>()["jumpluodi"].time > 0.1f)
                    {
                        GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.run;
                    }
                }
                else
                {
                    GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.run;
                }
            }
            if (zhuangqiangpd > 1)
            {
                zhuangqiangpd = 0;
                if (GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.jumpluodi)
                {
                    if (GetComponent<Animation>()["jumpluodi"].time > 0.1f)
                    {
                        GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.run;
                    }
                }
                else
                {
                    GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.run;
                }
            }
        }
        else
        {
            // With no input, an attack keeps its state and the frame ends, which also skips the
            // runtime and stick flag updates.
            if (GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack)
                return;
            // Landing, ting and xiapiluodi are left to finish on their own. Every other state
            // falls back to idle.
            if (GetComponent<PersonAnimation_nv2>().state != PersonAnimation_nv2.Hero_State.jumpluodi && GetComponent<PersonAnimation_nv2>().state != PersonAnimation_nv2.Hero_State.ting && GetComponent<PersonAnimation_nv2>().state != PersonAnimation_nv2.Hero_State.xiapiluodi)
                GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
        }


        if (GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.run)
        {
            runtime += Time.deltaTime;
        }
        else
        {
            runtime = 0;
        }



        // Only exact full-deflection values set a flag, so a partly tilted stick leaves the flags
        // as they were.
        if (Input.GetAxis("Vertical") == -1)
        {
            shoubing_xia = true;
        }
        else if (Input.GetAxis("Vertical") == 1)
        {
            shoubing_shang = true;
        }
        if (Input.GetAxis("Horizontal") == -1)
        {
            shoubing_zuo = true;
        }
        else if (Input.GetAxis("Horizontal") == 1)
        {
            shoubing_you = true;
        }

        // Both axes must read exactly 0 to clear all the flags and re-arm the first-stick-frame
        // branch.
        if (Input.GetAxis("Vertical") == 0 && Input.GetAxis("Horizontal") == 0)
        {
            shoubing_xia = false;
            shoubing_shang = false;
            shoubing_zuo = false;
            shoubing_you = false;
            shoubing_antime = 0;
        }
    }
}
