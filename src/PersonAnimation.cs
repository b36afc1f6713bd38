/*
 * Drives a CharacterController-based hero as a state machine on the Hero_State value, choosing
 * animation clips, movement and facing on each physics step. FixedUpdate is the single entry
 * point: it rebuilds the move vector from movey and movez while grounded, calls the handler for
 * the current state, applies gravity and finally hands the vector to CharacterController.Move. The
 * handlers read the playback time of the Animation component's clips to shape vertical speed and
 * to advance the state, so a jump runs jumpqitiao to jumpdaiji to jumpluodi to idle. Facing comes
 * from zhuan and jumpfx, which aim the body relative to target according to the W, A, S and D
 * keys, while qingxieshenti adds a roll from horizontal mouse motion.
 */
using UnityEngine;
using System;
using DG.Tweening;

/// <summary>
/// FixedUpdate and jump2 read the CharacterController on every step, so the component must be on
/// the same object.
/// </summary>
[RequireComponent(typeof(CharacterController))]

//角色状态 站立  运动 跳跃  攻击
public class PersonAnimation : MonoBehaviour {
    /// <summary>
    /// FixedUpdate dispatches on these values; ground handlers exist only for idle, run, ting and
    /// xiapiluodi, and the jump handlers run after the ground step whether or not the controller is
    /// grounded.
    /// </summary>
    public enum Hero_State   // 枚举类
    {
        idle,

        ting,

        run,//奔跑

        jumpqitiao,//跳跃1

        jump2ci,

        jump2ci2,

        jumpdaiji,//跳跃待机

        jumpluodi,//跳跃落地

        attack,

        hit,

        die,

        xiapiluodi,

    }

    /// <summary>
    /// Reference point for heading: zhuan and jumpfx build their base rotation from the line
    /// between this transform and the hero, with the target flattened to the hero's height so the
    /// base has no pitch.
    /// </summary>
    public Transform target;
    /// <summary>
    /// Looked at by attackzhuan, which keeps only the resulting yaw.
    /// </summary>
    public Transform target_guai;
    public Hero_State state;
    /// <summary>
    /// Multiplies the world-space ground move vector on each step; Move then scales the result
    /// again by Time.deltaTime.
    /// </summary>
    public float speed = 600F;
    /// <summary>
    /// Base for every vertical and airborne horizontal value the jump handlers write; each use is
    /// multiplied by Time.deltaTime and a phase factor, for example 8 × 0.02 × 4 = 0.64 in the
    /// first jumpqitiao band with a 0.02 s step.
    /// </summary>
    public float jumpSpeed = 8F; //跳跃速度
    /// <summary>
    /// Subtracted from moveDirection.y as gravity × Time.deltaTime on each step except in
    /// jumpqitiao and attack; with a 0.02 s step y falls by 40 per step.
    /// </summary>
    public float gravity = 2000F; //重力

    /// <summary>
    /// Local forward component used when the ground move vector is rebuilt; ting sets it, jump3 and
    /// xiapiluodi clear it, and otherwise it keeps its value between steps.
    /// </summary>
    public float movez = 0;

    /// <summary>
    /// Local vertical component used together with movez in the ground vector and in the airborne
    /// attack and hit vector.
    /// </summary>
    public float movey;

    public CharacterController controller;

    /// <summary>
    /// Persists between steps, so in the air any component not rewritten on a step keeps its old
    /// value and gravity keeps accumulating on y.
    /// </summary>
    public Vector3 moveDirection = new Vector3();

    /// <summary>
    /// Seconds spent off the ground outside the jump, attack and hit states; reset on every
    /// grounded step.
    /// </summary>
    private float xialuotime;

    public float height;

    /// <summary>
    /// Seconds since the last step spent in attack, hit, either double jump or xiapiluodi.
    /// </summary>
    private float tilitimepd;

    /// <summary>
    /// Seconds of idle without horizontal mouse motion; past 10 a long idle clip plays, and
    /// FixedUpdate zeroes it whenever the state is not idle.
    /// </summary>
    public float xxdaijipd;

    private System.Random daijisj = new System.Random();

    /// <summary>
    /// Roll from 0 to 99 that picks the long idle clip; it is re-rolled on every idle step while
    /// xxdaijipd is 10 or below, so the choice is fixed once a long clip starts.
    /// </summary>
    private int sj = 0;

    /// <summary>
    /// Crossfade duration used when jump1 starts the jumpqitiao clip.
    /// </summary>
    public float qitiaosudu = 0.01f;//起跳时间

    /// <summary>
    /// Set to 1 on touching down in jumpdaiji and lowered by Time.deltaTime × 8 on every step
    /// outside jumpluodi; with a 0.02 s step it drops 0.16 per step and goes below zero on the
    /// seventh.
    /// </summary>
    public float qitiaopd;//起跳判断

    /// <summary>
    /// Seconds accumulated while not grounded; jump3 reads it to choose the landing clip, and jump3
    /// and xiapiluodi reset it.
    /// </summary>
    private float luodipd = 0; //落地判断

    /// <summary>
    /// Name of the landing clip chosen by jump3; it is kept between steps, so after luodipd is
    /// reset the same clip keeps being played.
    /// </summary>
    private string luodi;


    // Use this for initialization
    void Start()
    {

        moveDirection = Vector3.zero;

        state = Hero_State.idle;
        Cursor.visible = false;//设置鼠标为不可见


    }
    /// <summary>
    /// Each physics step runs in a fixed order: the idle and tilitimepd timers, the grounded or
    /// airborne branch, the jump handlers, gravity, qitiaopd decay, Move and the LegAnimator
    /// toggle; each stage works on the vector and state left by the one before.
    /// </summary>
    void FixedUpdate()
    {

        // Any non-idle step restarts the long-idle countdown, so the long idle clips appear only
        // after 10 uninterrupted idle seconds.
        if (state != Hero_State.idle)
        {
            xxdaijipd = 0;
        }
        if (state == Hero_State.attack || state == Hero_State.hit || state == Hero_State.jump2ci || state == Hero_State.jump2ci2 || state == Hero_State.xiapiluodi)
        {
            tilitimepd = 0;
        }
        else
        {
            tilitimepd += Time.deltaTime;
            if (tilitimepd > 5)
            {
            }
        }

        controller = this.GetComponent<CharacterController>();

        // isGrounded reflects the previous Move call; the gravity added further down keeps the
        // controller pressing into the ground so it still reads as grounded on the next step.
        if (controller.isGrounded)
        {
            xialuotime = 0;
            // Rebuilt in local space before the handler runs, so a movez that ting sets on this
            // step only takes effect on the next one; idle overwrites the vector with zero.
            moveDirection = new Vector3(0, movey, movez);
            if (state == Hero_State.idle)
            {
                idle();
            }
            else if (state == Hero_State.run)
            {
                run();
            }
            else if (state == Hero_State.ting)
            {
                ting();
            }
            else if (state == Hero_State.xiapiluodi)
            {
                xiapiluodi();
            }
            // Local to world, then scaled by speed: with movez 0.06 from ting at a 0.02 s step,
            // forward becomes 0.06 × 600 = 36, and Move later multiplies by Time.deltaTime to
            // travel 0.72 units this step.
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;



        }
        else
        {

            // Airborne time that jump3 later uses to choose between the two landing clips.
            luodipd += Time.deltaTime;
            // Attack and hit keep the ground-style move vector in the air instead of falling
            // through to jumpdaiji.
            if (state == Hero_State.attack || state == Hero_State.hit)
            {
                moveDirection = new Vector3(0, movey, movez);
                moveDirection = transform.TransformDirection(moveDirection);
                moveDirection *= speed;

            }
            else if (state != Hero_State.jumpqitiao && state != Hero_State.jump2ci && state != Hero_State.jump2ci2 && state != Hero_State.hit)
            {
                // A grace period: only after more than 0.1 s off the ground, around six steps at
                // 0.02 s, does a non-jump state switch to the falling state jumpdaiji.
                xialuotime += Time.deltaTime;
                if(xialuotime>0.1f)
                {
                    state = Hero_State.jumpdaiji;
                }
            }

        }

        // The jump handlers run after the ground step, so their y and horizontal values override
        // the rebuilt ground vector; the num passed to jumpfx scales airborne steering, 0.8 at
        // takeoff, 0.5 while falling and 1.5 in the double jumps.
        if (state == Hero_State.jumpqitiao)
        {
            jumpfx(0.8f);
            jump1();
        }
        else if (state == Hero_State.jumpdaiji)
        {
            jumpfx(0.5f);
            jump2();
        }
        else if (state == Hero_State.jump2ci)
        {
            jumpfx(1.5f);
            jump2ci();
        }
        else if (state == Hero_State.jump2ci2)
        {
            jumpfx(1.5f);
            jump2ci2();
        }
        else if (state == Hero_State.jumpluodi)
        {
            jump3();
        }



        // jumpqitiao and attack skip gravity, so in those states y is exactly what the handler
        // last set.
        if (state != Hero_State.jumpqitiao && state != Hero_State.attack)
        {
            moveDirection.y -= gravity * Time.deltaTime;
        }

        if (state != Hero_State.jumpluodi)
        {
            qitiaopd -= Time.deltaTime * 8f;

        }

        // Move takes a displacement, so the velocity-like vector is scaled by the step time here.
        controller.Move(moveDirection * Time.deltaTime);

        if (state == Hero_State.idle)
        {
            gameObject.GetComponent<LegAnimator>().enabled = true;
        }
        else
        {
            gameObject.GetComponent<LegAnimator>().enabled = false;
        }

    }



    void idle()
    {

        moveDirection = Vector3.zero;
        // The axis times 200 × 0.01 is nonzero exactly when the axis is nonzero, so any horizontal
        // mouse motion plays the plain daiji clip and restarts the countdown.
        if (Input.GetAxis("mouse x") * 200 * 0.01f != 0)
        {
            gameObject.GetComponent<Animation>().CrossFade("daiji", 0.2f);
            xxdaijipd=0;
        }
        else
        {
            xxdaijipd += Time.deltaTime;
            if (xxdaijipd > 10)
            { 
                // sj is 0 to 99: 0–29 picks xiuxiandaiji3, 30–59 xiuxiandaiji1 and 60–99
                // xiuxiandaiji2, giving 30, 30 and 40 percent.
                if (sj < 30)//30%
                {
                    gameObject.GetComponent<Animation>().CrossFade("xiuxiandaiji3", 0.2f);
                    // Once the clip is within 0.1 s plus fps.ccyanchi of its length the countdown
                    // resets, so the next step returns to daiji and rolls sj again.
                    if( gameObject.GetComponent<Animation>()["xiuxiandaiji3"].time > gameObject.GetComponent<Animation>()["xiuxiandaiji3"].length - 0.1f - fps.ccyanchi)
                    {
                        xxdaijipd = 0;
                    }
                }
                else if (sj >= 30 && sj < 60)
                {
                    gameObject.GetComponent<Animation>().CrossFade("xiuxiandaiji1", 0.2f);
                    if (gameObject.GetComponent<Animation>()["xiuxiandaiji1"].time > gameObject.GetComponent<Animation>()["xiuxiandaiji1"].length - 0.1f - fps.ccyanchi)
                    {
                        xxdaijipd = 0;
                    }
                }
                else
                {
                    gameObject.GetComponent<Animation>().CrossFade("xiuxiandaiji2", 0.2f);
                    if (gameObject.GetComponent<Animation>()["xiuxiandaiji2"].time > gameObject.GetComponent<Animation>()["xiuxiandaiji2"].length - 0.1f - fps.ccyanchi)
                    {
                        xxdaijipd = 0;
                    }
                }
            }
            else
            {
                gameObject.GetComponent<Animation>().CrossFade("daiji", 0.2f);
                sj = daijisj.Next(0, 100);
            }
        }

        // Eases roll back toward zero at 35 degrees per second; eulerAngles reports z from 0 to
        // 360, so small positive rolls lie below 90 and small negative ones above 270, e.g. z = 10
        // becomes 9.3 after a 0.02 s step, and values within 0.1 of zero are left as they are.
        if (transform.eulerAngles.z > 0.1f && transform.eulerAngles.z < 90)
        {
            transform.eulerAngles -= new Vector3(0, 0, Time.deltaTime * 35);
        }
        else if (transform.eulerAngles.z < 359.9f && transform.eulerAngles.z > 270)
        {
            transform.eulerAngles += new Vector3(0, 0, Time.deltaTime * 35);
        }

    }

    /// <summary>
    /// Plays ting at 1.1 speed, pushes forward through movez while the clip time is between 0 and
    /// 1.3, and returns to idle 0.1 s plus fps.ccyanchi before the clip ends.
    /// </summary>
    void ting()
    {

        gameObject.GetComponent<Animation>()["ting"].speed = 1.1f;
        this.GetComponent<Animation>().Play("ting");
        // Play on a clip that is already playing does not rewind it, so the time read here grows
        // across steps.
        if (this.GetComponent<Animation>()["ting"].time > 0 && this.GetComponent<Animation>()["ting"].time < 1.3f)
        {
            movez = Time.deltaTime * 3;
        }
        else
        {
            movez = 0;
        }



        if (this.GetComponent<Animation>()["ting"].time > this.GetComponent<Animation>()["ting"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_State.idle;
        }


    }

    /// <summary>
    /// Crossfades the run clip, enables HeadLookController and turns toward the key-selected
    /// heading through zhuan; it does not set movez itself.
    /// </summary>
    void run()
    {

        gameObject.GetComponent<Animation>().CrossFade("run", 0.2f);
        this.GetComponent<HeadLookController>().enabled = true;
        zhuan();

        // When the clip time passes one length it is pulled back by one length, keeping the value
        // read here within a single cycle.
        if (this.GetComponent<Animation>()["run"].time > this.GetComponent<Animation>()["run"].length)
        {
            this.GetComponent<Animation>()["run"].time -= this.GetComponent<Animation>()["run"].length;
        }

    }

    /// <summary>
    /// Builds a heading from the held keys and slerps toward it: W keeps the base look rotation, S
    /// adds 180 degrees of yaw, A and D subtract and add 90, and the diagonals use ±45 and ±135;
    /// qingxieshenti adds mouse roll before the yaw offset is applied.
    /// </summary>
    public void zhuan()
    {
        Vector3 v3_target = new Vector3(target.position.x, this.transform.position.y, target.position.z);
        Quaternion rotation = new Quaternion();

        if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.A))//w + a


        {

            rotation = Quaternion.LookRotation(transform.position - v3_target);
            rotation = qingxieshenti(rotation, v3_target);
            rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 45, 0);

        }
        else if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.D))//w + d
        {
            rotation = Quaternion.LookRotation(transform.position - v3_target);
            rotation = qingxieshenti(rotation, v3_target);
            rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 45, 0);
        }
        else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.A))//s + a
        {

            rotation = Quaternion.LookRotation(transform.position - v3_target);
            rotation = qingxieshenti(rotation, v3_target);
            rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 135, 0);
        }
        else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.D))//s + d
        {
            rotation = Quaternion.LookRotation(transform.position - v3_target);
            rotation = qingxieshenti(rotation, v3_target);
            rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 135, 0);
        }
        else if (Input.GetKey(KeyCode.W))
        {
            
            rotation = Quaternion.LookRotation(transform.position - v3_target);
            rotation = qingxieshenti(rotation, v3_target);
        }
        else if (Input.GetKey(KeyCode.S))//下
        {
            rotation = Quaternion.LookRotation(transform.position - v3_target);
            rotation = qingxieshenti(rotation, v3_target);
            rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 180, 0);
        }
        else if (Input.GetKey(KeyCode.A))//左
        {
            rotation = Quaternion.LookRotation(transform.position - v3_target);
            rotation = qingxieshenti(rotation, v3_target);
            rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 90, 0);

        }
        else if (Input.GetKey(KeyCode.D))//右
        {
            rotation = Quaternion.LookRotation(transform.position - v3_target);
            rotation = qingxieshenti(rotation, v3_target);
            rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 90, 0);

        }

        // The blend factor Time.deltaTime × 18 covers about 0.36 of the remaining angle per 0.02 s
        // step.
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 18);


    }


    /// <summary>
    /// Drives takeoff from the jumpqitiao clip time at 1.4 speed; the else-if chain tests the
    /// larger thresholds first, so at time 0.5 the 0.45 branch wins, y becomes jumpSpeed ×
    /// Time.deltaTime × 0.2 and the clip speeds up to 2.
    /// </summary>
    void jump1()
    {

        gameObject.GetComponent<Animation>()["jumpqitiao"].speed = 1.4f;
        gameObject.GetComponent<Animation>().CrossFade("jumpqitiao", qitiaosudu);
        // At or below 0.05 s, or exactly at 0.25, no branch matches and y keeps its previous
        // value, which gravity does not change in this state.
        if (this.GetComponent<Animation>()["jumpqitiao"].time > 0.05f && this.GetComponent<Animation>()["jumpqitiao"].time < 0.25f)
        {
            moveDirection.y = jumpSpeed * Time.deltaTime * 4;
        }
        else if (this.GetComponent<Animation>()["jumpqitiao"].time > 0.45f)
        {
            moveDirection.y = jumpSpeed * Time.deltaTime * 0.2f;
            this.GetComponent<Animation>()["jumpqitiao"].speed = 2f;
        }
        else if (this.GetComponent<Animation>()["jumpqitiao"].time > 0.35f)
        {
            moveDirection.y = jumpSpeed * Time.deltaTime * 0.6f;
            this.GetComponent<Animation>()["jumpqitiao"].speed = 1.8f;
        }
        else if (this.GetComponent<Animation>()["jumpqitiao"].time > 0.25f)
        {
            moveDirection.y = jumpSpeed * Time.deltaTime * 1.2f;
        }

        // Ends takeoff 0.1 s plus fps.ccyanchi before the clip length and hands over to jumpdaiji.
        if (this.GetComponent<Animation>()["jumpqitiao"].time > this.GetComponent<Animation>()["jumpqitiao"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_State.jumpdaiji;
        }

    }

    /// <summary>
    /// Double jump with erliantiao_1 at 1.6 speed: y is set to 0.1, 3, 1.8 and 1.4 times jumpSpeed
    /// × Time.deltaTime for clip times below 0.3, 0.3–0.6, 0.6–0.7 and 0.7–0.8; after 0.8, or
    /// exactly on a band edge, y is not written and only gravity changes it.
    /// </summary>
    void jump2ci()
    {

        gameObject.GetComponent<Animation>()["erliantiao_1"].speed = 1.6f;
        this.GetComponent<Animation>().Play("erliantiao_1");
        if (this.GetComponent<Animation>()["erliantiao_1"].time < 0.3f)
        {
            moveDirection.y = jumpSpeed * Time.deltaTime * 0.1f;
        }
        else if (this.GetComponent<Animation>()["erliantiao_1"].time > 0.3f && this.GetComponent<Animation>()["erliantiao_1"].time < 0.6f)
        {
            moveDirection.y = jumpSpeed * Time.deltaTime * 3;
        }
        else if (this.GetComponent<Animation>()["erliantiao_1"].time > 0.6f && this.GetComponent<Animation>()["erliantiao_1"].time < 0.7f)
        {
            moveDirection.y = jumpSpeed * Time.deltaTime * 1.8f;
        }
        else if (this.GetComponent<Animation>()["erliantiao_1"].time > 0.7f && this.GetComponent<Animation>()["erliantiao_1"].time < 0.8f)
        {
            moveDirection.y = jumpSpeed * Time.deltaTime * 1.4f;
        }



        if (this.GetComponent<Animation>()["erliantiao_1"].time > this.GetComponent<Animation>()["erliantiao_1"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_State.jumpdaiji;
        }


    }

    /// <summary>
    /// Same bands, speed and exit as jump2ci, using the erliantiao_2 clip.
    /// </summary>
    void jump2ci2()
    {
        gameObject.GetComponent<Animation>()["erliantiao_2"].speed = 1.6f;
        this.GetComponent<Animation>().Play("erliantiao_2");
        if (this.GetComponent<Animation>()["erliantiao_2"].time < 0.3f)
        {
            moveDirection.y = jumpSpeed * Time.deltaTime * 0.1f;
        }
        else if (this.GetComponent<Animation>()["erliantiao_2"].time > 0.3f && this.GetComponent<Animation>()["erliantiao_2"].time < 0.6f)
        {
            moveDirection.y = jumpSpeed * Time.deltaTime * 3;
        }
        else if (this.GetComponent<Animation>()["erliantiao_2"].time > 0.6f && this.GetComponent<Animation>()["erliantiao_2"].time < 0.7f)
        {
            moveDirection.y = jumpSpeed * Time.deltaTime * 1.8f;
        }
        else if (this.GetComponent<Animation>()["erliantiao_2"].time > 0.7f && this.GetComponent<Animation>()["erliantiao_2"].time < 0.8f)
        {
            moveDirection.y = jumpSpeed * Time.deltaTime * 1.4f;
        }
        if (this.GetComponent<Animation>()["erliantiao_2"].time > this.GetComponent<Animation>()["erliantiao_2"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_State.jumpdaiji;
        }


    }

    /// <summary>
    /// Falling state: loops jumpdaiji at half speed until the controller reports ground, then sets
    /// qitiaopd to 1 and moves to jumpluodi.
    /// </summary>
    void jump2()
    {
        gameObject.GetComponent<Animation>()["jumpdaiji"].speed = 0.5f;
        gameObject.GetComponent<Animation>().CrossFade("jumpdaiji", 0.2f);
        // This check sees the result of the previous step's Move, because it runs before this
        // step's Move.
        if (controller.isGrounded)
        {
            qitiaopd = 1;
            state = Hero_State.jumpluodi;
        }

    }
    /// <summary>
    /// Landing: on the first step after an airborne stretch it picks luodi02 when more than 4 s
    /// were spent off the ground and jumpluodi otherwise, then zeroes luodipd so later steps reuse
    /// that choice.
    /// </summary>
    void jump3()
    {
        if (luodipd != 0)
        {
            if (luodipd > 4)
            {
                luodi = "luodi02";
                this.GetComponent<Animation>()[luodi].speed = 1f;
                luodipd = 0;
            }
            else
            {
                luodi = "jumpluodi";
                this.GetComponent<Animation>()[luodi].speed = 1f;
                luodipd = 0;
            }
        }
        movez = 0;
        // Any exception from Play is swallowed, so the pitch and roll correction below still runs.
        try
        {
            this.GetComponent<Animation>().Play(luodi);
        }
        catch { }

        transform.eulerAngles = Vector3.Lerp(transform.eulerAngles, new Vector3(0, transform.eulerAngles.y, transform.eulerAngles.z), Time.deltaTime * 10);
        if (transform.eulerAngles.z > 0.1f && transform.eulerAngles.z < 90)
        {
            transform.eulerAngles -= new Vector3(0, 0, Time.deltaTime * 35);
        }
        else if (transform.eulerAngles.z < 359.9f && transform.eulerAngles.z > 270)
        {
            transform.eulerAngles += new Vector3(0, 0, Time.deltaTime * 35);
        }
        // Pitch is forced to zero after the easing, which removes the 10 degrees of pitch that
        // jumpfx adds while airborne.
        transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, transform.eulerAngles.z);
        // If reading the clip throws, the state falls back to idle; otherwise idle is entered 0.15
        // s plus fps.ccyanchi before the clip ends.
        try
        {
            if (this.GetComponent<Animation>()[luodi].time > this.GetComponent<Animation>()[luodi].length - 0.15f - fps.ccyanchi)
            {
                state = Hero_State.idle;
            }
        }
        catch
        {
            state = Hero_State.idle;
        }


    }

    /// <summary>
    /// Ground handler for kongzhongxiapi_3: stops forward motion, clears luodipd, levels pitch and
    /// roll, and returns to idle 0.15 s plus fps.ccyanchi before the clip ends.
    /// </summary>
    void xiapiluodi()
    {
        movez = 0;
        this.GetComponent<Animation>()["kongzhongxiapi_3"].speed = 1f;
        luodipd = 0;

        this.GetComponent<Animation>().Play("kongzhongxiapi_3");
        transform.eulerAngles = Vector3.Lerp(transform.eulerAngles, new Vector3(0, transform.eulerAngles.y, transform.eulerAngles.z), Time.deltaTime * 10);
        // Once the clip time passes 0.1 s, the BoxCollider on PersonAttack's wuqi_tui object is
        // switched off on every step.
        if(this.GetComponent<Animation>()["kongzhongxiapi_3"].time > 0.1f)
        {
            GetComponent<PersonAttack>().wuqi_tui.GetComponent<BoxCollider>().enabled = false;

        }

        if (transform.eulerAngles.z > 0.1f && transform.eulerAngles.z < 90)
        {
            transform.eulerAngles -= new Vector3(0, 0, Time.deltaTime * 35);
        }
        else if (transform.eulerAngles.z < 359.9f && transform.eulerAngles.z > 270)
        {
            transform.eulerAngles += new Vector3(0, 0, Time.deltaTime * 35);
        }

        transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, transform.eulerAngles.z);

        if (this.GetComponent<Animation>()["kongzhongxiapi_3"].time > this.GetComponent<Animation>()["kongzhongxiapi_3"].length - 0.15f - fps.ccyanchi)
        {
            state = Hero_State.idle;
        }

    }

    /// <summary>
    /// Airborne steering: any movement key gives a local forward push of jumpSpeed × Time.deltaTime
    /// × 1.2 × num, e.g. 8 × 0.02 × 1.2 × 0.8 = 0.1536 at takeoff, plus a sideways part with factor
    /// 0.01 instead of 1.2, both taken in the body's current facing. Meanwhile the body slerps
    /// toward the key heading, pitched 10 degrees in every branch, at Time.deltaTime × 3, so the
    /// push follows the turn; with no key held, x and z are cleared.
    /// </summary>
    void jumpfx(float num)
    {
        Vector3 v3_target = new Vector3(target.position.x, this.transform.position.y, target.position.z);
        Quaternion rotation = new Quaternion();

        if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.A))//w + a
        {
            moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
            moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
            // Only the horizontal part is transformed, so the y value that jump1 and gravity
            // depend on is kept.
            moveDirection = Vector3.Scale(transform.TransformDirection(new Vector3(moveDirection.x, 0, moveDirection.z)), new Vector3(1, 0, 1)) + new Vector3(0, moveDirection.y, 0);
            rotation = Quaternion.LookRotation(transform.position - v3_target);
            rotation = qingxieshenti(rotation, v3_target);
            rotation.eulerAngles = rotation.eulerAngles - new Vector3(-10, 45, 0);

        }
        else if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.D))//w + d
        {
            moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
            moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
            moveDirection = Vector3.Scale(transform.TransformDirection(new Vector3(moveDirection.x, 0, moveDirection.z)), new Vector3(1, 0, 1)) + new Vector3(0, moveDirection.y, 0);
            rotation = Quaternion.LookRotation(transform.position - v3_target);
            rotation = qingxieshenti(rotation, v3_target);
            rotation.eulerAngles = rotation.eulerAngles + new Vector3(10, 45, 0);
        }
        else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.A))//s + a
        {
            moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
            moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
            moveDirection = Vector3.Scale(transform.TransformDirection(new Vector3(moveDirection.x, 0, moveDirection.z)), new Vector3(1, 0, 1)) + new Vector3(0, moveDirection.y, 0);
            rotation = Quaternion.LookRotation(transform.position - v3_target);
            rotation = qingxieshenti(rotation, v3_target);
            rotation.eulerAngles = rotation.eulerAngles - new Vector3(-10, 135, 0);
        }
        else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.D))//s + d
        {
            moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
            moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
            moveDirection = Vector3.Scale(transform.TransformDirection(new Vector3(moveDirection.x, 0, moveDirection.z)), new Vector3(1, 0, 1)) + new Vector3(0, moveDirection.y, 0);
            rotation = Quaternion.LookRotation(transform.position - v3_target);
            rotation = qingxieshenti(rotation, v3_target);
            rotation.eulerAngles = rotation.eulerAngles + new Vector3(10, 135, 0);
        }
        else if (Input.GetKey(KeyCode.W))
        {
            moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
            moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
            moveDirection = Vector3.Scale(transform.TransformDirection(new Vector3(moveDirection.x, 0, moveDirection.z)), new Vector3(1, 0, 1)) + new Vector3(0, moveDirection.y, 0);
            rotation = Quaternion.LookRotation(transform.position - v3_target);
            rotation = qingxieshenti(rotation, v3_target);
            rotation.eulerAngles = rotation.eulerAngles - new Vector3(-10, 0, 0);
        }
        else if (Input.GetKey(KeyCode.S))//下
        {
            moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
            moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
            moveDirection = Vector3.Scale(transform.TransformDirection(new Vector3(moveDirection.x, 0, moveDirection.z)), new Vector3(1, 0, 1)) + new Vector3(0, moveDirection.y, 0);
            rotation = Quaternion.LookRotation(transform.position - v3_target);
            rotation = qingxieshenti(rotation, v3_target);
            rotation.eulerAngles = rotation.eulerAngles - new Vector3(-10, 180, 0);
        }
        else if (Input.GetKey(KeyCode.A))//左
        {
            // The A and D branches skip qingxieshenti, so mouse motion adds no roll while only one
            // of these keys is held.
            moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
            moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
            moveDirection = Vector3.Scale(transform.TransformDirection(new Vector3(moveDirection.x, 0, moveDirection.z)), new Vector3(1, 0, 1)) + new Vector3(0, moveDirection.y, 0);
            rotation = Quaternion.LookRotation(transform.position - v3_target);
            rotation.eulerAngles = rotation.eulerAngles - new Vector3(-10, 90, 0);
        }
        else if (Input.GetKey(KeyCode.D))//右
        {
            moveDirection.z = jumpSpeed * Time.deltaTime * 1.2f * num;
            moveDirection.x = jumpSpeed * Time.deltaTime * 0.01f * num;
            moveDirection = Vector3.Scale(transform.TransformDirection(new Vector3(moveDirection.x, 0, moveDirection.z)), new Vector3(1, 0, 1)) + new Vector3(0, moveDirection.y, 0);
            rotation = Quaternion.LookRotation(transform.position - v3_target);
            rotation.eulerAngles = rotation.eulerAngles + new Vector3(10, 90, 0);
        }
        else
        {
            moveDirection.z = 0;
            moveDirection.x = 0;
        }

        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 3);


    }

    /// <summary>
    /// The axis is doubled (× 200 × 0.01) and compared with ±0.1, giving a dead zone of |mouse x| ≤
    /// 0.05 where the heading is rebuilt from cc without roll. Outside it, roll changes by mouse x
    /// × (3 − 5 × fps.ccyanchi), in opposite directions for each sign: with fps.ccyanchi at 0,
    /// mouse x 0.5 lowers z by 1.5 and −0.5 raises it by 1.5.
    /// </summary>
    Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
    {
        if (Input.GetAxis("mouse x") * 200 * 0.01f > 0.1f)
        {
            rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 0, Input.GetAxis("mouse x") * (3 - (fps.ccyanchi * 5)));
        }
        else if (Input.GetAxis("mouse x") * 200 * 0.01f < -0.1f)
        {
            rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 0, Input.GetAxis("mouse x") * (-3 + (fps.ccyanchi * 5)));
        }
        else
        {
            rotation = Quaternion.LookRotation(transform.position - cc);
        }
        return rotation;
    }

    /// <summary>
    /// Turns straight to target_guai, then clears pitch and roll so only the yaw of the look
    /// direction remains.
    /// </summary>
    public void attackzhuan()
    {
        transform.LookAt(target_guai);
        gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
    }

}
