/*
 * Drives one player character each frame: it regenerates life and nuqi on a timer, watches the
 * PersonAnimation_nan2 state, and turns WASD/Space and gamepad stick/button input into states such
 * as run, runguodu, idle, jumpqitiao, chongfeng and ting. All work happens in Update, which reads
 * and writes sibling components (PersonAnimation_nan2, PersonAttack_nan2, PersonHit_nan2,
 * Animation, CharacterController) and static fields on zhuangtai, maincc and guai. Update is a
 * chain of early returns: death, being hit, the post-pause jump guard, jump or locked-attack
 * states, and being airborne each end the frame before later steps run. Gamepad direction flags
 * are latched at the end of one frame and read by the next frame's movement logic.
 */
using UnityEngine;
using ralretix;

public class caozuo_nan2 : MonoBehaviour
{

    private int num;
    private float runtime;
    /// <summary>
    /// Charge flag. Update clears it whenever the state is outside chongfeng and the three jump
    /// states, and the movement branches enter chongfeng only while it is true.
    /// </summary>
    private bool chongfengpd; //是否跑动
    /// <summary>
    /// Seconds since the last frame spent in attack or hit. It is reset to 0 in those states and
    /// otherwise grows by Time.deltaTime, even while standing still.
    /// </summary>
    public float target_idletime; //站立时间
    /// <summary>
    /// Timer for the held-movement branches. It grows while a direction is held without charging,
    /// and once it passes 1 it is reset and run is reasserted. Preloading it to 1.8 in other states
    /// makes the first held-direction frame force run at once.
    /// </summary>
    private float zhuangqiangpd;  //撞墙的判断
    /// <summary>
    /// Set true while a direction is held in run but neither horizontal velocity component reaches
    /// 2.8 (outside gamenum 2). Cleared again once speed picks up: at 0.8 on a fresh key or stick
    /// press, or at 2.8 while held.
    /// </summary>
    public bool zhuangle; //撞墙

    /// <summary>
    /// Cleared on attack or hit and in the held-move and no-input branches. If it is still true
    /// when the character comes to rest, the no-input branch picks ting instead of idle.
    /// </summary>
    public bool chongfengtiaopd;//跳跃时的冲锋判断

    /// <summary>
    /// Keeps its last value after charging stops. Codes are assigned in the charge-direction block
    /// of Update.
    /// </summary>
    public int chongfengfangxiang; //冲锋方向

    public GameObject tck; //ui
    /// <summary>
    /// Countdown to the next regeneration tick. The first tick comes after 5 seconds and later ones
    /// every 0.5 seconds.
    /// </summary>
    private float lifetime = 5;

    /// <summary>
    /// Seconds of unpaused time since Time.timeScale was last 0. A held jump input is ignored until
    /// this reaches 0.2.
    /// </summary>
    private float shoubingspacetime; //j结束延时（）

    //手柄冲锋
    private float shoubing_antime; //是否保持相反方向     0.3秒内保持
    /// <summary>
    /// One gamepad flag per full stick deflection: xia is Vertical −1, shang +1, zuo Horizontal −1,
    /// you +1. They are set at the end of Update and cleared together, along with shoubing_antime,
    /// only when both axes read exactly 0.
    /// </summary>
    private bool shoubing_xia;  //是否低0.3秒内都未前进方向
    private bool shoubing_shang;  //是否低0.3秒内都未前进方向
    private bool shoubing_zuo;  //是否低0.3秒内都未前进方向
    private bool shoubing_you;  //是否低0.3秒内都未前进方向


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // While paused, the post-pause jump guard is held at zero so it starts counting again from
        // resume.
        if (Time.timeScale == 0)
        {
            shoubingspacetime = 0;
        }
        else
        {
            shoubingspacetime += Time.deltaTime;
        }

        // A dead character (life_nan2 at or below 0) gets no regeneration, state handling or
        // input. Only the pause timer above keeps running.
        if (zhuangtai.life_nan2 <= 0)
        {
            return;
        }
        // In gamenum 4 the countdown never advances, so regeneration is suspended there.
        if(maincc.gamenum!=4)
        {
            lifetime -= Time.deltaTime;
        }
        if(lifetime <=0)
        {
            // Each tick adds one tenth of the add rate; for example, lifeadd_nan2 20 gives +2 life
            // every 0.5 s. The value is set to the cap only on a tick that finds it at or above
            // the cap. A tick that starts below the cap adds the full amount.
            lifetime =0.5f;
            if (zhuangtai.lifeadd_nan2 > 0)
            {
                if (zhuangtai.life_nan2 < zhuangtai.lifemax_nan2)
                {
                    zhuangtai.life_nan2 += zhuangtai.lifeadd_nan2 *0.1f;
                }
                else
                {
                    zhuangtai.life_nan2 = zhuangtai.lifemax_nan2;
                }
            }
            // Nuqi follows the same scheme with a fixed cap of 100; for example, nuqiadd_nan2 5
            // adds 0.5 per tick.
            if (zhuangtai.nuqiadd_nan2 > 0)
            {
                if (zhuangtai.nuqi_nan2 < 100)
                {
                    zhuangtai.nuqi_nan2 += zhuangtai.nuqiadd_nan2 * 0.1f;
                }
                else
                {
                    zhuangtai.nuqi_nan2 = 100;
                }
            }
        }

        // Attack and hit restart target_idletime and drop the jump-charge flag. They also preload
        // zhuangqiangpd, so movement afterward reasserts run immediately.
        if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.attack || gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.hit)
        {
            chongfengtiaopd = false;
            target_idletime = 0;
            zhuangqiangpd = 1.8f;
        }
        else
        {
            target_idletime += Time.deltaTime;
        }

        //碰到一般
        if (gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.run && gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.idle)
        {
            // Any state other than run or idle also preloads the timer. It therefore counts up
            // from 0 only through uninterrupted run or idle.
            zhuangqiangpd = 1.8f;
        }

        if (gameObject.GetComponent<caozuo_nan2>().enabled)
        {
            // Outside the charge and jump states (jumpluodi included), the charge flag is dropped.
            // A charge therefore survives a jump but ends once the state moves on into anything
            // else.
            if (gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.chongfeng && gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.jumpqitiao && gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.jumpdaiji && gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.jumpluodi)
            {
                chongfengpd = false;
            }
            if (chongfengpd && gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.chongfeng)
            {
                // While charging, the field of view eases toward 78. A Lerp factor of
                // Time.deltaTime*3 closes about 5% of the gap per frame at 60 fps.
                Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, 78, Time.deltaTime * 3);

                // Diagonals are tested before single directions, so W+A yields 1 rather than 5.
                // The codes are 1 W+A, 2 W+D, 3 S+A, 4 S+D, 5 W, 6 S, 7 A, 8 D. Each is also
                // matched when the stick axes read exactly ±1 (W as Vertical 1, A as Horizontal
                // −1). With no direction held, the previous code stays.
                if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.A) || Input.GetAxis("Vertical") == 1 && Input.GetAxis("Horizontal") == -1)
                {
                    chongfengfangxiang = 1;
                }
                else if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.D) || Input.GetAxis("Vertical") == 1 && Input.GetAxis("Horizontal") == 1)
                {
                    chongfengfangxiang = 2;
                }
                else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.A) || Input.GetAxis("Vertical") == -1 && Input.GetAxis("Horizontal") == -1)
                {
                    chongfengfangxiang = 3;
                }
                else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.D) || Input.GetAxis("Vertical") == -1 && Input.GetAxis("Horizontal") == 1)
                {
                    chongfengfangxiang = 4;
                }
                else if (Input.GetKey(KeyCode.W) || Input.GetAxis("Vertical") == 1)
                {
                    chongfengfangxiang = 5;
                }
                else if (Input.GetKey(KeyCode.S) || Input.GetAxis("Vertical") == -1)
                {
                    chongfengfangxiang = 6;
                }
                else if (Input.GetKey(KeyCode.A) || Input.GetAxis("Horizontal") == -1)
                {
                    chongfengfangxiang = 7;
                }
                else if (Input.GetKey(KeyCode.D) || Input.GetAxis("Horizontal") == 1)
                {
                    chongfengfangxiang = 8;
                }
            }
        }


        // While in hit, the state returns to idle once clip daiji_zhandou is playing or
        // PersonHit_nan2 reports hit1. Either way the frame ends here, so no input is read during
        // a hit.
        if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.hit)
        {
            if (gameObject.GetComponent<Animation>().IsPlaying("daiji_zhandou"))
            {
                gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
            }
            if (gameObject.GetComponent<PersonHit_nan2>().state == PersonHit_nan2.Hero_Hit.hit1)
            {
                gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
            }
            return;
        }

        // Held jump input (Space or joystick button 0) requires attackLockjn to be false. It puts
        // a grounded character into jumpqitiao, and when qitiaopd is positive it first sets
        // qitiaosudu to 0.01.
        if (Input.GetKey(KeyCode.Space) && gameObject.GetComponent<PersonAttack_nan2>().attackLockjn == false
            || (Input.GetKey(KeyCode.JoystickButton0)) && gameObject.GetComponent<PersonAttack_nan2>().attackLockjn == false)
        {
            // Within 0.2 s of unpausing, a held jump input is ignored and the rest of Update is
            // skipped for the frame as well.
            if (shoubingspacetime < 0.2f)
            {
                return;
            }
            if (GetComponent<CharacterController>().isGrounded)
            {
                if (gameObject.GetComponent<PersonAnimation_nan2>().qitiaopd > 0)
                {
                    GetComponent<PersonAnimation_nan2>().qitiaosudu = 0.01f;
                    gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpqitiao;
                }
                else
                {
                    gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpqitiao;
                }
            }

        }

        // This runs on the frame the jump is first pressed: Space, or the mapped A button, which
        // counts as not pressed when JoyStickMapping.Instance is null. It starts clip jumpqitiao
        // 0.08 s in, after the held check above has already switched the state on a grounded
        // frame. It is not applied during xiapiluodi.
        if (Input.GetKeyDown(KeyCode.Space) && gameObject.GetComponent<PersonAttack_nan2>().attackLockjn == false
            || (JoyStickMapping.Instance != null ? JoyStickMapping.Instance.A_WasPressed : false) && gameObject.GetComponent<PersonAttack_nan2>().attackLockjn == false)
        {
            if (GetComponent<CharacterController>().isGrounded && gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.xiapiluodi)
            {
                gameObject.GetComponent<Animation>()["jumpqitiao"].time = 0.08f;
            }
        }

        // With no WASD key held and no gamepad flag latched from the previous frame, a charge
        // stops and the state returns to idle.
        if (!Input.GetKey(KeyCode.W) && !Input.GetKey(KeyCode.S) && !Input.GetKey(KeyCode.A) && !Input.GetKey(KeyCode.D) && shoubing_xia == false && shoubing_shang == false && shoubing_zuo == false && shoubing_you == false)
        {
            if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.chongfeng)
            {
                gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
            }
        }
        // A locked attack, jumpqitiao, jumpdaiji and xiapiluodi each end the frame here. That also
        // leaves runtime and the gamepad flags untouched.
        if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.attack && gameObject.GetComponent<PersonAttack_nan2>().attackLock == true)
        {
            return;
        }
        if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.jumpqitiao)
        {
            return;
        }
        if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.jumpdaiji)
        {
            return;
        }
        if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
        {
            return;
        }

        // Movement is resolved only on the ground. The branches are checked in order: a WASD key
        // pressed this frame, a WASD key held, the first frame of a latched stick direction, a
        // held stick direction, and no input.
        if (GetComponent<CharacterController>().isGrounded)
        {

            if (Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.D))
            {
                // On a key press, zhuangtai.shoubing switches to false (the stick branch sets it
                // true) and guai.chouhen is reset. Run then starts unless the character is
                // charging.
                zhuangtai.shoubing = false;
                guai.chouhen = 0;
                if (gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.chongfeng)
                {
                    // From jumpluodi, the switch waits until that clip has played past 0.15 s. The
                    // same gate guards every state change out of jumpluodi below.
                    if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.jumpluodi)
                    {
                        if (GetComponent<Animation>()["jumpluodi"].time > 0.15f)
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.run;
                        }
                    }
                    else
                    {
                        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.run;
                    }

                }
                // A horizontal speed of at least 0.8 on either axis clears zhuangle. For example,
                // velocity (0.9, 0, 0) clears it, but (0.5, 0, 0.7) does not.
                if (GetComponent<CharacterController>().velocity.x >= 0.8f || GetComponent<CharacterController>().velocity.x <= -0.8f ||
                   GetComponent<CharacterController>().velocity.z >= 0.8f || GetComponent<CharacterController>().velocity.z <= -0.8f)
                {
                    zhuangle = false;
                }

            }
            else if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
            {
                // guai.chouhen is reset on every grounded frame with movement input, in all four
                // input branches.
                guai.chouhen = 0;

                if (chongfengpd)
                {
                    if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.jumpluodi)
                    {
                        if (GetComponent<Animation>()["jumpluodi"].time > 0.15f)
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.chongfeng;
                        }
                    }
                    else
                    {
                        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.chongfeng;
                    }

                }
                else
                {
                    // For a held move without charge, zhuangqiangpd counts up. The character is
                    // marked blocked (zhuangle true) while running with both velocity.x and
                    // velocity.z strictly between −2.8 and 2.8, outside gamenum 2.
                    chongfengtiaopd = false;
                    zhuangqiangpd += Time.deltaTime;
                    if (GetComponent<CharacterController>().velocity.x < 2.8f && GetComponent<CharacterController>().velocity.x > -2.8f &&
                       GetComponent<CharacterController>().velocity.z < 2.8f && GetComponent<CharacterController>().velocity.z > -2.8f && gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.run && maincc.gamenum != 2)
                    {
                        zhuangle = true;
                    }


                    // Velocity (3, 0, 0.5) passes on x, so zhuangle is cleared and run is set.
                    // Velocity (2, 0, 2) stays below on both axes, so zhuangle is left as set
                    // above.
                    if (GetComponent<CharacterController>().velocity.x >= 2.8f || GetComponent<CharacterController>().velocity.x <= -2.8f ||
                       GetComponent<CharacterController>().velocity.z >= 2.8f || GetComponent<CharacterController>().velocity.z <= -2.8f)
                    {
                        zhuangle = false;
                        if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.jumpluodi)
                        {
                            if (GetComponent<Animation>()["jumpluodi"].time > 0.15f)
                            {
                                gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.run;
                            }
                        }
                        else
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.run;
                        }

                    }
                    // After a second of held movement, or at once after a 1.8 preload, run is
                    // forced again even if velocity stayed low. This replaces states such as
                    // runguodu or ting left over from stopping.
                    if (zhuangqiangpd > 1)
                    {
                        zhuangqiangpd = 0;
                        if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.jumpluodi)
                        {
                            if (GetComponent<Animation>()["jumpluodi"].time > 0.15f)
                            {
                                gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.run;
                            }
                        }
                        else
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.run;
                        }

                    }


                }

            }
            else if (shoubing_xia == true && shoubing_antime == 0 || shoubing_shang == true && shoubing_antime == 0 || shoubing_zuo == true && shoubing_antime == 0 || shoubing_you == true && shoubing_antime == 0)
            {
                // On the first frame of a stick direction (shoubing_antime still 0), stick input
                // is marked in zhuangtai.shoubing and zhuangtai.time_ui is added to
                // shoubing_antime. While that sum is non-zero, later frames take the held-stick
                // branch until both axes return to 0.
                zhuangtai.shoubing = true;
                shoubing_antime += zhuangtai.time_ui;
                guai.chouhen = 0;
                if (gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.chongfeng)
                {
                    if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.jumpluodi)
                    {
                        if (GetComponent<Animation>()["jumpluodi"].time > 0.15f)
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.run;
                        }
                    }
                    else
                    {
                        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.run;
                    }


                }

                // This is the same 0.8 per-axis test as in the key-press branch.
                if (GetComponent<CharacterController>().velocity.x >= 0.8f || GetComponent<CharacterController>().velocity.x <= -0.8f ||
                   GetComponent<CharacterController>().velocity.z >= 0.8f || GetComponent<CharacterController>().velocity.z <= -0.8f)
                {
                    zhuangle = false;
                }
            }
            else if (shoubing_xia == true || shoubing_shang == true || shoubing_zuo == true || shoubing_you == true)
            {
                guai.chouhen = 0;

                // The held stick mirrors the held-key branch, except that entering chongfeng also
                // requires nuqi_nan2 to be at least 0.
                if (chongfengpd && zhuangtai.nuqi_nan2 >= 0)
                {
                    if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.jumpluodi)
                    {
                        if (GetComponent<Animation>()["jumpluodi"].time > 0.15f)
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.chongfeng;
                        }
                    }
                    else
                    {
                        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.chongfeng;
                    }

                }
                else
                {
                    // Blocked detection and run reassertion use the same 2.8 per-axis and
                    // one-second rules as the held-key branch.
                    chongfengtiaopd = false;
                    zhuangqiangpd += Time.deltaTime;
                    if (GetComponent<CharacterController>().velocity.x < 2.8f && GetComponent<CharacterController>().velocity.x > -2.8f &&
                       GetComponent<CharacterController>().velocity.z < 2.8f && GetComponent<CharacterController>().velocity.z > -2.8f && gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.run && maincc.gamenum != 2)
                    {
                        zhuangle = true;
                    }


                    if (GetComponent<CharacterController>().velocity.x >= 2.8f || GetComponent<CharacterController>().velocity.x <= -2.8f ||
                       GetComponent<CharacterController>().velocity.z >= 2.8f || GetComponent<CharacterController>().velocity.z <= -2.8f)
                    {
                        zhuangle = false;
                        if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.jumpluodi)
                        {
                            if (GetComponent<Animation>()["jumpluodi"].time > 0.15f)
                            {
                                gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.run;
                            }
                        }
                        else
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.run;
                        }

                    }
                    if (zhuangqiangpd > 1)
                    {
                        zhuangqiangpd = 0;
                        if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.jumpluodi)
                        {
                            if (GetComponent<Animation>()["jumpluodi"].time > 0.15f)
                            {
                                gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.run;
                            }
                        }
                        else
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.run;
                        }

                    }


                }

            }
            else
            {
                // With no input on the ground, an attack keeps its state and ends the frame before
                // runtime and the gamepad flags are updated.
                if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.attack)
                {
                    return;
                }
                // While xxdaijipd is below 5, a running character moves to runguodu and stays
                // there. At 5 or above, the state settles to idle, or to ting when chongfengtiaopd
                // is still set. States already in jumpluodi, ting or xiapiluodi are left as they
                // are.
                if (gameObject.GetComponent<PersonAnimation_nan2>().xxdaijipd < 5)
                {
                    if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.run || gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.runguodu)
                    {
                        gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.runguodu;
                    }
                }
                else
                {
                    if (gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.jumpluodi && gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.ting && gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.xiapiluodi)
                    {
                        if (chongfengtiaopd == false)
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
                        }
                        else
                        {
                            gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.ting;
                            // ting starts its chongfengting clip 0.3 s in.
                            gameObject.GetComponent<Animation>()["chongfengting"].time = 0.3f;

                        }


                    }
                }
                // The flag is cleared on every no-input grounded frame that gets this far, whether
                // or not it chose ting.
                chongfengtiaopd = false;
            }


        }
        else
        {
            // Airborne frames stop here, leaving runtime and the gamepad flags as they were.
            return;
        }


        // runtime adds up only over consecutive frames that reach this point in run. Any other
        // state reaching here zeroes it.
        if (gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.run)
        {
            runtime += Time.deltaTime;
        }
        else
        {
            runtime = 0;
        }
  
        // Flags latch only on full deflection. An axis value of exactly ±1 sets the matching flag,
        // while a partial value such as 0.5 neither sets nor clears it. Opposite flags can both be
        // true after a flip that skips 0.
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
        // Only both axes at exactly 0 release all four flags. Zeroing shoubing_antime here also
        // re-arms the first-frame stick branch.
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
