/*
 * Drives one character from keyboard and gamepad input each frame, and regenerates the life and
 * nuqi values held in static fields of zhuangtai. Update reads and writes the state field of the
 * PersonAnimation_nv1 component on the same object, which acts as the shared state machine. Hit,
 * jump, landing and airborne states end the method early, while the movement branches below switch
 * between run and idle. Jump input is checked ahead of the attack, jump and airborne exits, so a
 * jump can start from any grounded state other than hit. Gamepad direction flags are latched at
 * the end of each frame and consumed by the movement branches on the next one.
 */
using UnityEngine;
public class caozuo_nv1 : MonoBehaviour
{
    private int num;
    private float runtime;
    private bool chongfengpd;
    /// <summary>
    /// Seconds since the character was last in the attack or hit state. It is reset to 0 on every
    /// frame spent in either state and otherwise grows by frame time.
    /// </summary>
    public float target_idletime;
    /// <summary>
    /// Run-reassert timer. It is set to 1.8 while the character is attacking, hit, or in any state
    /// but run or mo. It grows while a direction is held, and each time it passes 1 it forces the
    /// run state and restarts from 0.
    /// </summary>
    private float zhuangqiangpd;
    /// <summary>
    /// Set true while a direction is held, the state is run, gamenum is not 2, and both x and z
    /// velocity stay inside ±2.8. Set false when either component reaches 2.8 in magnitude, or on a
    /// fresh direction input once either reaches 0.8.
    /// </summary>
    public bool zhuangle;
    /// <summary>
    /// Zero until the stick branch first fires for a deflection. It is nonzero afterwards, so later
    /// frames take the held-stick branch, and it is cleared when both axes return to 0.
    /// </summary>
    private float shoubing_antime;
    /// <summary>
    /// Latched stick directions, set only on full deflection at the end of Update and cleared
    /// together when both axes read 0.
    /// </summary>
    private bool shoubing_xia, shoubing_shang, shoubing_zuo, shoubing_you;
    /// <summary>
    /// Seconds until the next regeneration tick. The first tick comes after 5 s; each tick resets
    /// the timer to 0.5 s, so regeneration then runs twice a second.
    /// </summary>
    private float lifetime = 5;
    // Use this for initialization
    void Start()
    {
    }
    // Update is called once per frame
    void Update()
    {
        // A dead character gets no regeneration and no input handling.
        if (zhuangtai.life_nv1 <= 0)
        {
            return;
        }
        // When gamenum is 4 the timer is frozen, so no regeneration happens in that mode.
        if (maincc.gamenum != 4)
            lifetime -= Time.deltaTime;
        if (lifetime <= 0)
        {
            lifetime = 0.5f;
            //生命恢复
            if (zhuangtai.lifeadd_nv1 > 0)
            {
                if (zhuangtai.life_nv1 < zhuangtai.lifemax_nv1)
                {
                    // Each tick adds a tenth of lifeadd_nv1: with lifeadd_nv1 at 20 that is 2 per
                    // tick, or 4 per second. Once life is at or above the cap it is set to the cap
                    // instead.
                    zhuangtai.life_nv1 += zhuangtai.lifeadd_nv1 * 0.1f;
                }
                else
                {
                    zhuangtai.life_nv1 = zhuangtai.lifemax_nv1;
                }
            }
            //怒气恢复
            if (zhuangtai.nuqiadd_nv1 > 0)
            {
                if (zhuangtai.nuqi_nv1 < 100)
                {
                    // Same rule for nuqi_nv1 with a fixed cap of 100: a nuqiadd_nv1 of 10 adds 1
                    // per half-second tick.
                    zhuangtai.nuqi_nv1 += zhuangtai.nuqiadd_nv1 * 0.1f;
                }
                else
                {
                    zhuangtai.nuqi_nv1 = 100;
                }
            }
        }
        // Attack and hit restart the idle counter and arm zhuangqiangpd at 1.8, so the next
        // held-direction frame passes its threshold of 1 at once.
        if (this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.attack || this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.hit)
        {
            target_idletime = 0;
            zhuangqiangpd = 1.8f;
        }
        else
        {
            target_idletime += Time.deltaTime;
        }
        // Any state other than run or mo rearms the same 1.8 value. After leaving run, holding a
        // direction again therefore re-enters run on the first held frame.
        if (this.gameObject.GetComponent<PersonAnimation_nv1>().state != PersonAnimation_nv1.Hero_State.run && this.gameObject.GetComponent<PersonAnimation_nv1>().state != PersonAnimation_nv1.Hero_State.mo)
        {
            zhuangqiangpd = 1.8f;
        }
        // While hit, input is ignored. The method only watches for the hit to end, either when the
        // daiji_zhandou clip is playing or when PersonHit_nv1 reports miss, and then returns to
        // idle.
        if (this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.hit)
        {
            if (this.gameObject.GetComponent<Animation>().IsPlaying("daiji_zhandou"))
            {
                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
            }
            if (this.gameObject.GetComponent<PersonHit_nv1>().state == PersonHit_nv1.Hero_Hit.miss)
            {
                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
            }
            return;
        }
        // Holding jump starts jumpqitiao whenever the character is grounded and attackLockjn is
        // clear. Jump here is Space, or joystick button 0 without button 8 held. Both branches set
        // the same state; a qitiaopd above 0 additionally sets qitiaosudu to 0.01.
        if ((Input.GetKey(KeyCode.Space) && !this.gameObject.GetComponent<PersonAttack_nv1>().attackLockjn) || (Input.GetKey(KeyCode.JoystickButton0) && !Input.GetKey(KeyCode.JoystickButton8) && !this.gameObject.GetComponent<PersonAttack_nv1>().attackLockjn))
        {
            if (this.GetComponent<CharacterController>().isGrounded)
            {
                if (this.gameObject.GetComponent<PersonAnimation_nv1>().qitiaopd > 0)
                {
                    this.GetComponent<PersonAnimation_nv1>().qitiaosudu = 0.01f;
                    this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.jumpqitiao;
                }
                else this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.jumpqitiao;
            }
        }
        // On the press frame only, forward movement is zeroed and the jumpqitiao clip time is set
        // to 0.12 s. The joystick path reads A_WasPressed only when the JoyStickMapping singleton
        // exists. The held check above has already set jumpqitiao, so the offset applies to the
        // jump just started.
        if ((Input.GetKeyDown(KeyCode.Space) && !this.gameObject.GetComponent<PersonAttack_nv1>().attackLockjn)
            || ((ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.A_WasPressed : false) && !Input.GetKey(KeyCode.JoystickButton8) && !this.gameObject.GetComponent<PersonAttack_nv1>().attackLockjn))
        {
            GetComponent<PersonAnimation_nv1>().movez = 0F;
            if (this.GetComponent<CharacterController>().isGrounded && this.gameObject.GetComponent<PersonAnimation_nv1>().state != PersonAnimation_nv1.Hero_State.xiapiluodi)
            {
                this.gameObject.GetComponent<Animation>()["jumpqitiao"].time = 0.12f;                
            }
        }
        // An attack holding attackLock cannot be interrupted by movement. An unlocked attack falls
        // through, and a direction input below replaces it with run.
        if (this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.attack && this.gameObject.GetComponent<PersonAttack_nv1>().attackLock)
        {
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
        if (this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.xiapiluodi)
        {
            return;
        }
        // Movement below is processed only on the ground and outside the jump and landing states
        // returned on above.
        if (!this.GetComponent<CharacterController>().isGrounded)
        {
            return;
        }
        // Fresh key press: clears guai.chouhen and enters run. During jumpluodi, run is allowed
        // only after 0.2 s of the landing clip.
        if (Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.D))
        {
            guai.chouhen = 0;
            if (this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.jumpluodi)
            {
                if (this.GetComponent<Animation>()["jumpluodi"].time > 0.2f)
                {
                    this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.run;
                }
            }
            else
            {
                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.run;
            }
            if (this.GetComponent<CharacterController>().velocity.x >= 0.8f || this.GetComponent<CharacterController>().velocity.x <= -0.8f || this.GetComponent<CharacterController>().velocity.z >= 0.8f || this.GetComponent<CharacterController>().velocity.z <= -0.8f)
            {
                zhuangle = false;
            }
        }
        else if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
        {
            guai.chouhen = 0;
            // Held keys accumulate zhuangqiangpd. Because of the 1.8 arming value, the first held
            // frame after any non-run state crosses 1 and forces run. After that, run is
            // reasserted about once per second of holding.
            zhuangqiangpd += Time.deltaTime;
            if (this.GetComponent<CharacterController>().velocity.x < 2.8f && this.GetComponent<CharacterController>().velocity.x > -2.8f && this.GetComponent<CharacterController>().velocity.z < 2.8f && this.GetComponent<CharacterController>().velocity.z > -2.8f && this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.run && maincc.gamenum != 2)
            {
                zhuangle = true;
            }
            // Once either velocity component reaches 2.8 in magnitude, zhuangle clears and run is
            // forced, subject to the same 0.2 s landing rule.
            if (this.GetComponent<CharacterController>().velocity.x >= 2.8f || this.GetComponent<CharacterController>().velocity.x <= -2.8f || this.GetComponent<CharacterController>().velocity.z >= 2.8f || this.GetComponent<CharacterController>().velocity.z <= -2.8f)
            {
                zhuangle = false;
                if (this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.jumpluodi)
                {
                    if (this.GetComponent<Animation>()["jumpluodi"].time > 0.2f)
                    {
                        this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.run;
                    }
                }
                else
                {
                    this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.run;
                }
            }
            if (zhuangqiangpd > 1f)
            {
                zhuangqiangpd = 0;
                if (this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.jumpluodi)
                {
                    if (this.GetComponent<Animation>()["jumpluodi"].time > 0.2f)
                    {
                        this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.run;
                    }
                }
                else
                {
                    this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.run;
                }
            }
        }
        else if ( (shoubing_xia && shoubing_antime == 0) || (shoubing_shang && shoubing_antime == 0) || (shoubing_zuo && shoubing_antime == 0) || (shoubing_you && shoubing_antime == 0))
        {
			zhuangtai.shoubing = true;
			shoubing_antime += zhuangtai.time_ui;
            guai.chouhen = 0;
            if (this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.jumpluodi)
            {
                if (this.GetComponent<Animation>()["jumpluodi"].time > 0.2f)
                {
                    this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.run;
                }
            }
            else
            {
                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.run;
            }
            if (this.GetComponent<CharacterController>().velocity.x >= 0.8f || this.GetComponent<CharacterController>().velocity.x <= -0.8f || this.GetComponent<CharacterController>().velocity.z >= 0.8f || this.GetComponent<CharacterController>().velocity.z <= -0.8f)
            {
                zhuangle = false;
            }
        }
        else if (shoubing_xia || shoubing_shang || shoubing_zuo || shoubing_you)
        {
            guai.chouhen = 0;
            zhuangqiangpd += Time.deltaTime; 
            if (this.GetComponent<CharacterController>().velocity.x < 2.8f && this.GetComponent<CharacterController>().velocity.x > -2.8f && this.GetComponent<CharacterController>().velocity.z < 2.8f && this.GetComponent<CharacterController>().velocity.z > -2.8f && this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.run && maincc.gamenum != 2)
            {
                zhuangle = true;
            }
            if (this.GetComponent<CharacterController>().velocity.x >= 2.8f || this.GetComponent<CharacterController>().velocity.x <= -2.8f || this.GetComponent<CharacterController>().velocity.z >= 2.8f || this.GetComponent<CharacterController>().velocity.z <= -2.8f)
            {
                zhuangle = false;
                if (this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.jumpluodi)
                {
                    if (this.GetComponent<Animation>()["jumpluodi"].time > 0.2f)
                    {
                        this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.run;
                    }
                }
                else
                {
                    this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.run;
                }
            }
            if (zhuangqiangpd > 1f)
            {
                zhuangqiangpd = 0;
                if (this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.jumpluodi)
                {
                    if (this.GetComponent<Animation>()["jumpluodi"].time > 0.2f)
                    {
                        this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.run;
                    }
                }
                else
                {
                    this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.run;
                }
            }
        }
        else
        {
            // With no direction input, an attack keeps running and the frame ends here. Other
            // states fall back to idle, except jumpluodi, xiapiluodi and ting, which are left to
            // finish.
            if (this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.attack)
            {
                return;
            }
            if (this.gameObject.GetComponent<PersonAnimation_nv1>().state != PersonAnimation_nv1.Hero_State.jumpluodi
                && this.gameObject.GetComponent<PersonAnimation_nv1>().state != PersonAnimation_nv1.Hero_State.ting
                && this.gameObject.GetComponent<PersonAnimation_nv1>().state != PersonAnimation_nv1.Hero_State.xiapiluodi)
            {
                this.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
            }
        }
        if (this.gameObject.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.run)
        {
            runtime += Time.deltaTime;
        }
        else
        {
            runtime = 0;
        }
        // Only an exact full deflection (-1 or 1) sets a flag; partial deflection keeps whatever
        // flags are already set. Opposite flags are never cleared individually, so reversing one
        // axis while the other is off zero leaves both set until both axes read 0.
        if (Input.GetAxis("Vertical") == -1)
		{
			shoubing_xia = true;
		}
		else if (Input.GetAxis("Vertical") == 1) {
			shoubing_shang = true;
		}
		if (Input.GetAxis("Horizontal") == -1) {
			shoubing_zuo = true;
		} else if (Input.GetAxis("Horizontal") == 1) {
			shoubing_you = true;
		}		
		if (Input.GetAxis ("Vertical") == 0 && Input.GetAxis("Horizontal") == 0) {
			shoubing_xia = false;
			shoubing_shang = false;
			shoubing_zuo = false;
			shoubing_you = false;
			shoubing_antime = 0;
		}
    }
}
