/*
 * Drives one character's movement and legacy Animation clips through a Hero_State machine,
 * producing a velocity that a CharacterController applies. FixedUpdate builds moveDirection: while
 * grounded it starts from movex, movey and movez, lets the current state's handler overwrite it,
 * rotates it into world space and scales it by speed; in the air the jump handlers and jumpfx set
 * its parts and gravity is subtracted. Update then calls controller.Move with moveDirection times
 * the frame time and zhuangtai.ysbs, and sets navigation, the AI script and the collider radius
 * according to maincc.gamenum. state is public, and handlers leave their state when a clip's time
 * passes its length minus a margin and fps.ccyanchi.
 */
using UnityEngine;

public class PersonAnimation_nv2 : MonoBehaviour
{
    public enum Hero_State
    {
        idle,
        ting,
        run,
        runguodu,
        runguodu1,
        chongfeng,

        jumpqitiao,
        jump2ci,
        jump2ci2,
        jumpdaiji,
        jumpluodi,

        attack,
        hit,
        die,
        xiapiluodi,
    }

    /// <summary>
    /// Reference point for facing: zhuan, zhuan_nv2 and jumpfx take its x and z at this character's
    /// height and face along the line from it through the character, so the rotation built from it
    /// has no pitch.
    /// </summary>
    public Transform target;
    /// <summary>
    /// Enemy that attackzhuan turns toward; Update clears it once it is more than 100 units away,
    /// and FixedUpdate clears it on every step while maincc.gamenum is 1.
    /// </summary>
    public Transform target_guai;
    /// <summary>
    /// Read on every physics step to pick a handler; Start sets it to idle, and Update forces idle
    /// when neither control script is enabled.
    /// </summary>
    public Hero_State state = Hero_State.idle;
    /// <summary>
    /// Multiplies the grounded per-step vector: run's fast window gives z = 0.02 * 5 = 0.1 at a
    /// 0.02 s step, and 0.1 * 600 = 60 units per second before zhuangtai.ysbs.
    /// </summary>
    public float speed = 600f;        //运动速率
    public float jumpSpeed = 8f;     //起跳速度
    /// <summary>
    /// Subtracted from moveDirection.y on each physics step, scaled by xiaoluospeed and
    /// zhuangtai.ysbs_zhongli; at a 0.02 s step with both factors at 1 that is 40 per step.
    /// </summary>
    public float gravity = 2000f;     //重力加速度
    /// <summary>
    /// Grounded velocity in local space. FixedUpdate builds moveDirection from these before the
    /// state handler runs, so a handler that only writes movez (ting, xiapiluodi, die) affects the
    /// following step, not the current one.
    /// </summary>
    public float movez, movey, movex;
    /// <summary>
    /// Scales both run's clip speed and its forward step.
    /// </summary>
    public float buffspeed = 1;

    /// <summary>
    /// Assigned with GetComponent on every FixedUpdate; Update calls Move only once it is set, so
    /// nothing moves before the first physics step.
    /// </summary>
    public CharacterController controller;
    /// <summary>
    /// nu1 and nu1_jian are shown while the xiuxiandaiji2 clip is not playing; nu2 and nu2_jian
    /// replace them while it is.
    /// </summary>
    public GameObject nu1;
    public GameObject nu1_jian;
    public GameObject nu2;
    public GameObject nu2_jian;
    /// <summary>
    /// Counts air time outside the jump states, and more than 0.15 switches to jumpdaiji. Update
    /// writes -1 on Escape or Return, which adds one second before that switch if the character is
    /// in the air. Landing resets it to 0 unless it equals -2.
    /// </summary>
    private float xialuotime = 0;   //记录下落时间

    /// <summary>
    /// Written by FixedUpdate and applied by Update; in the air it carries over between steps, so
    /// gravity builds up in y.
    /// </summary>
    Vector3 moveDirection = Vector3.zero;

    public float height;
    /// <summary>
    /// Counts up while not in attack, hit, either double-jump state or xiapiluodi, and drops to 0
    /// in any of them.
    /// </summary>
    private float tilitimepd;

    /// <summary>
    /// Gravity multiplier: while in jumpdaiji it rises from 1 by 1.4 per second until it reaches 2,
    /// about 0.71 s, so a long fall speeds up; any other state sets it back to 1.
    /// </summary>
    private float xiaoluospeed = 1;

    public GameObject target_xunlu;
    public GameObject xunlu_nv2;

    /// <summary>
    /// Edge flag for caozuo_nv2 being enabled: 0 means the next enabled frame lifts the character
    /// 0.4 units once, and it then stays 1 until the script is disabled again (outside gamenum 4).
    /// </summary>
    private float huanrentime;

    /// <summary>
    /// Countdown in seconds, lowered every frame in Update; while it is not below 0, a landing from
    /// jumpdaiji goes to idle instead of jumpluodi. It starts at 2, and Escape or Return set it to
    /// 0.5.
    /// </summary>
    private float kaishiluodi = 2;
    /// <summary>
    /// Time spent in idle; leg IK starts only after 0.5 s of it.
    /// </summary>
    private float legpd;
    /// <summary>
    /// Grows in idle() and is zeroed by FixedUpdate in every other state.
    /// </summary>
    public float xxdaijipd;
    private System.Random daijisj = new System.Random();
    private int sj;

    /// <summary>
    /// Forward factor for run outside its two stride windows; it eases from 4 toward 3.5.
    /// </summary>
    float runslow = 4.5f;

    /// <summary>
    /// Cross-fade length that jump1 uses on each step when it fades in jumpqitiao.
    /// </summary>
    public float qitiaosudu = 0.01f;

    /// <summary>
    /// Set to 1 on landing in jump2 and lowered by 8 per second in every state except jumpluodi, so
    /// it goes from 1 to 0 in 0.125 s once the landing clip is left.
    /// </summary>
    public float qitiaopd;

    /// <summary>
    /// Seconds spent in the air (outside gamenum 4); jump3 and xiapiluodi reset it to 0.
    /// </summary>
    float luodipd;

    /// <summary>
    /// Name of the clip that jump3 plays and times for the landing.
    /// </summary>
    string luodi = "jumpluodi";

    /// <summary>
    /// Resets the velocity and state, hides the cursor, and turns off the NavMeshAgent, which
    /// Update may enable again while maincc.gamenum is 1.
    /// </summary>
    void Start()
    {
        moveDirection = Vector3.zero;
        state = Hero_State.idle;
        Cursor.visible = false;
        gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;

    }

    /// <summary>
    /// Physics step: grounded handling first, then the airborne state handlers, then gravity and
    /// the xiaoluospeed and qitiaopd timers. Gravity is subtracted after the handlers, so the y
    /// values they set are reduced and not overwritten.
    /// </summary>
    void FixedUpdate()
    {
        if (maincc.gamenum == 1)
            target_guai = null;
        // In gamenum 1 a character whose caozuo_nv2 is off does nothing here; Update also skips
        // Move in the same case.
        if (!gameObject.GetComponent<caozuo_nv2>().enabled && maincc.gamenum == 1)
        {
            return;
        }


        if (gameObject.GetComponent<Animation>().IsPlaying("xiuxiandaiji2"))
        {
            nu1.SetActiveRecursively(false);
            nu1_jian.SetActiveRecursively(false);
            nu2.SetActiveRecursively(true);
            nu2_jian.SetActiveRecursively(true);
        }
        else
        {
            nu1.SetActiveRecursively(true);
            nu1_jian.SetActiveRecursively(true);
            nu2.SetActiveRecursively(false);
            nu2_jian.SetActiveRecursively(false);
        }

        if (state != Hero_State.idle)
        {
            xxdaijipd = 0;
        }

        //在非战斗状态
        if (state != Hero_State.attack && state != Hero_State.hit && state != Hero_State.jump2ci && state != Hero_State.jump2ci2 && state != Hero_State.xiapiluodi)
        {
            tilitimepd += Time.deltaTime;
        }
        else
        {
            tilitimepd = 0f;
        }

        controller = GetComponent<CharacterController>();
        if (controller.isGrounded)
        {
            // A value of -2 is kept across landings; any other value, including Update's -1, goes
            // back to 0 here.
            if (xialuotime != -2)
            {
                xialuotime = 0;
            }

            // States without a grounded handler below, such as attack, hit and the jump states,
            // keep this vector as built.
            moveDirection = new Vector3(movex, movey, movez);

            //平时状态
            if (state == Hero_State.idle)
            {
                idle();
            }
            else if (state == Hero_State.run)
            {
                run();
            }
            else if (state == Hero_State.chongfeng)
            {
                chongfeng();
            }
            else if (state == Hero_State.runguodu)
            {
                runguodu();
            }
            else if (state == Hero_State.runguodu1)
            {
                runguodu1();
            }
            else if (state == Hero_State.ting)
            {
                ting();
            }
            else if (state == Hero_State.xiapiluodi)
            {
                xiapiluodi();
            }
            else if (state == Hero_State.die)
            {
                die();
            }

            // In the air this conversion and the speed scaling are not done, so airborne values
            // are used as raw per-step amounts.
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;


        }
        else
        {
            // Nothing here runs in gamenum 4; the first condition is the same one that already
            // returned above.
            if (!(maincc.gamenum == 1 && !gameObject.GetComponent<caozuo_nv2>().enabled) && maincc.gamenum != 4)
            {
                luodipd += Time.deltaTime;

                // In the air during attack or hit, x is dropped and movey and movez are reused
                // with speed, replacing whatever gravity had built up.
                if (state == Hero_State.attack || state == Hero_State.hit)
                {
                    moveDirection = new Vector3(0, movey, movez);
                    moveDirection = transform.TransformDirection(moveDirection);
                    moveDirection *= speed;
                }
                else if (state != Hero_State.jumpqitiao && state != Hero_State.jump2ci && state != Hero_State.jump2ci2 && state != Hero_State.hit && state != Hero_State.jumpluodi)
                {

                    xialuotime += Time.deltaTime;

                    if (xialuotime > 0.15f)
                    {
                        state = Hero_State.jumpdaiji;
                    }


                }
            }

        }
        //在空中
        if (state == Hero_State.jumpqitiao)
        {
            // Air steering starts once 0.06 s of the take-off clip has played.
            if (GetComponent<Animation>()["jumpqitiao"].time > 0.06f)
            {
                jumpfx(1.1f);
            }
            jump1();
        }
        else if (state == Hero_State.jumpdaiji)
        {
            jumpfx(0.8f);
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

        //在空中时重力
        if (state != Hero_State.jumpqitiao && state != Hero_State.attack && !(zhuangtai.budiao))
        {
            moveDirection.y -= (gravity * Time.deltaTime * xiaoluospeed * zhuangtai.ysbs_zhongli);
        }

        //上跳下落的速度缓慢
        if (state == Hero_State.jumpdaiji)
        {
            if (xiaoluospeed < 2)
            {
                xiaoluospeed += Time.deltaTime * 1.4f;
            }
        }
        else
        {
            xiaoluospeed = 1;
        }

        if (state != Hero_State.jumpluodi)
        {

            {
                qitiaopd -= Time.deltaTime * 8f;
            }
        }
    }

    /// <summary>
    /// Frame step: the Escape/Return fall change, control-script bookkeeping, the Move itself,
    /// navigation setup for each mode, and leg IK.
    /// </summary>
    void Update()
    {
        

        // When in the air, the switch to jumpdaiji comes one second later (xialuotime starts from
        // -1), and for 0.5 s a jumpdaiji landing goes straight to idle.
        if (Input.GetKeyDown(KeyCode.Escape) || Input.GetKeyDown(KeyCode.Return))
        {
            xialuotime = -1;
            kaishiluodi = 0.5f;
        }

        // Lowered every frame with no floor, so it keeps going below zero until it is reset.
        kaishiluodi -= Time.deltaTime;

        if (maincc.gamenum != 4)
        {
            if (gameObject.GetComponent<caozuo_nv2>().enabled)
            {
                if (huanrentime == 0f)
                {
                    gameObject.transform.position += new Vector3(0, 0.4f, 0);
                }
                huanrentime = 1;
            }
            else
            {
                huanrentime = 0f;
            }
        }

        // With neither caozuo_nv2 nor caozuo_nv2ai enabled, the state is forced to idle every
        // frame, except during hit or while PersonAttack_nv2 is in miss or dazhao1_2.
        if (!gameObject.GetComponent<caozuo_nv2>().enabled && !gameObject.GetComponent<caozuo_nv2ai>().enabled)
        {
            if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.miss && state != Hero_State.hit && gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.dazhao1_2)
                state = Hero_State.idle;
        }

        // Outside hit, PersonHit_nv2 is held at hit0 every frame.
        if (state != Hero_State.hit)
        {
            gameObject.GetComponent<PersonHit_nv2>().state = PersonHit_nv2.Hero_Hit.hit0;
        }

        // moveDirection holds per-step amounts, and multiplying by the frame time turns them into
        // this frame's displacement. For example, grounded run gives 60 units per second, so a
        // 1/60 s frame moves 1 unit when ysbs is 1.
        if (!(maincc.gamenum == 1 && !gameObject.GetComponent<caozuo_nv2>().enabled) && controller)
        {
            controller.Move(moveDirection * Time.deltaTime * zhuangtai.ysbs);
        }

        // Mode 1: when target_xunlu's MouseLookcc.person is named "qy", xunlu_nv2 is hidden, its
        // xunlu_zhuangtai is set to 1 and navigation is off. Otherwise xunlu_nv2 is shown and the
        // agent is enabled only if xunlu_zhuangtai is 1. The AI script stays off in this mode.
        if (maincc.gamenum == 1)
        {
            if (target_xunlu.GetComponent<MouseLookcc>().person.name == "qy")
            {
                xunlu_nv2.SetActive(false);
                xunlu_nv2.GetComponent<xunlu_nv2>().xunlu_zhuangtai = 1;
                gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
                gameObject.GetComponent<CharacterController>().radius = 0.35f;
            }
            else
            {
                xunlu_nv2.SetActive(true);
                if (xunlu_nv2.GetComponent<xunlu_nv2>().xunlu_zhuangtai == 1)
                {
                    gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                }
                gameObject.GetComponent<CharacterController>().radius = 0.35f;
            }
            gameObject.GetComponent<caozuo_nv2ai>().enabled = false;
        }
        else if (maincc.gamenum == 2)
        {
            xunlu_nv2.SetActive(false);
            xunlu_nv2.GetComponent<xunlu_nv2>().xunlu_zhuangtai = 1;
            gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            if (target_xunlu.GetComponent<MouseLookcc>().person.name != "qy")
            {
                gameObject.GetComponent<caozuo_nv2ai>().enabled = true;
            }
            gameObject.GetComponent<CharacterController>().radius = 0.0001f;
        }
        else if (maincc.gamenum == 3 || maincc.gamenum == 4)
        {
            xunlu_nv2.SetActive(false);
            xunlu_nv2.GetComponent<xunlu_nv2>().xunlu_zhuangtai = 1;
            gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
            if (target_xunlu.GetComponent<MouseLookcc>().person.name == "qy")
            {
                gameObject.GetComponent<CharacterController>().radius = 0.35f;
            }
        }

        // Leg IK ramps in after 0.5 s of idle. The adjustment distance grows 0.2 per second toward
        // 0.45 (about 2.25 s) and the foot angle 18 degrees per second toward 35 (about 1.9 s).
        // Each stops once it passes its limit, so it can go over by one frame's step. Leaving idle
        // switches all of it off at once.
        if (state == Hero_State.idle)
        {
            legpd += Time.deltaTime;
            if (legpd > 0.5f)
            {
                gameObject.GetComponent<LegAnimator>().useIK = true;
                if (gameObject.GetComponent<LegAnimator>().maxIKAdjustmentDistance < 0.45f)
                {
                    gameObject.GetComponent<LegAnimator>().maxIKAdjustmentDistance += Time.deltaTime * 0.2f;
                }

                if (gameObject.GetComponent<LegAnimator>().maxFootRotationAngle < 35f)
                {
                    gameObject.GetComponent<LegAnimator>().maxFootRotationAngle += Time.deltaTime * 18f;
                }
            }
        }
        else
        {
            legpd = 0f;
            gameObject.GetComponent<LegAnimator>().useIK = false;
            gameObject.GetComponent<LegAnimator>().maxIKAdjustmentDistance = 0f;
            gameObject.GetComponent<LegAnimator>().maxFootRotationAngle = 0f;
        }

        // 10000 is 100 squared, so the enemy is dropped beyond 100 units without taking a square
        // root.
        if(target_guai!=null&& Vector3.SqrMagnitude(gameObject.transform.position - target_guai.position) > 10000f)
        {
            target_guai = null;
        }
    }

    /// <summary>
    /// Standing: plays putongdaiji, levels the body's roll and, under player control, resets
    /// dazhong and timeScale.
    /// </summary>
    void idle()
    {
        // Downward component only: -5 * 0.02 = -0.1 per step, which becomes -60 after speed.
        moveDirection = new Vector3(0, -Time.deltaTime * 5, 0);

        xxdaijipd += Time.deltaTime;
     
            // The cross-fade is requested only while the clip time is under 0.2; after that the
            // clip is played directly.
            if (gameObject.GetComponent<Animation>()["putongdaiji"].time < 0.2f)
            {
                gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
            }
            else
            {
                gameObject.GetComponent<Animation>().Play("putongdaiji");
            }
       

        sj = Random.Range(0, 100);

        //身体偏移
        if (transform.eulerAngles.z > 0.1f && transform.eulerAngles.z < 90)
        {
            transform.eulerAngles = transform.eulerAngles - new Vector3(0, 0, Time.deltaTime * 35);
        }
        else if (transform.eulerAngles.z < 359.9f && transform.eulerAngles.z > 270)
        {
            transform.eulerAngles = transform.eulerAngles + new Vector3(0, 0, Time.deltaTime * 35);
        }

        // Under player control, reaching idle clears PersonAttack_nv2.dazhong and sets
        // Time.timeScale back to 1.
        if (gameObject.GetComponent<caozuo_nv2>().enabled)
        {
            PersonAttack_nv2.dazhong = false;
            Time.timeScale = 1;
        }
    }

    /// <summary>
    /// Plays ting at 1.1 speed and creeps forward through movez during its first 1.3 s of clip
    /// time, then returns to idle 0.1 s plus fps.ccyanchi before the clip ends.
    /// </summary>
    void ting()
    {
        gameObject.GetComponent<Animation>()["ting"].speed = 1.1f;
        GetComponent<Animation>().Play("ting");
        if (GetComponent<Animation>()["ting"].time > 0f && GetComponent<Animation>()["ting"].time < 1.3f)
        {
            movez = Time.deltaTime * 3;
        }
        else
        {
            movez = 0f;
        }
        if (GetComponent<Animation>()["ting"].time > GetComponent<Animation>()["ting"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_State.idle;
        }
    }


    /// <summary>
    /// Running: both the clip speed and the forward step scale with buffspeed; turning and the
    /// dazhong/timeScale reset happen only under player control.
    /// </summary>
    void run()
    {
        gameObject.GetComponent<Animation>()["run"].speed = 1f * buffspeed;
        if (GetComponent<Animation>()["run"].time < 0.2f)
        {
            gameObject.GetComponent<Animation>().CrossFade("run", 0.2f);
        }
        else
        {
            gameObject.GetComponent<Animation>().Play("run");
        }

        // The forward factor is 5 inside clip times 0.1–0.3 and 0.55–0.75, and runslow otherwise.
        // runslow resets to 4 in those windows and then moves toward 3.5: at 0.02 s the Lerp
        // factor is 0.5, giving 4, 3.75, 3.625 and so on.
        if (gameObject.GetComponent<Animation>()["run"].time > 0.1 && gameObject.GetComponent<Animation>()["run"].time < 0.3f)
        {
            moveDirection = new Vector3(0, -0.01f, Time.deltaTime * 5 * buffspeed);
            runslow = 4f;
        }
        else if (gameObject.GetComponent<Animation>()["run"].time > 0.55 && gameObject.GetComponent<Animation>()["run"].time < 0.75f)
        {
            moveDirection = new Vector3(0, -0.01f, Time.deltaTime * 5 * buffspeed);
            runslow = 4f;
        }
        else
        {
            runslow = Mathf.Lerp(runslow, 3.5f, Time.deltaTime * 25);
            moveDirection = new Vector3(0, -0.01f, Time.deltaTime * runslow *buffspeed);
        }

        // zhuan checks caozuo_nv2 itself as well, so turning happens only under player control.
        if (gameObject.GetComponent<caozuo_nv2>().enabled)
        {
            zhuan();
        }

        if (gameObject.GetComponent<caozuo_nv2>().enabled)
        {
            PersonAttack_nv2.dazhong = false;
            Time.timeScale = 1;
        }
    }

    /// <summary>
    /// Charge: forward factor 7, which is 0.14 per 0.02 s step and 84 after speed, with turning
    /// through zhuan.
    /// </summary>
    void chongfeng()
    {
        gameObject.GetComponent<Animation>()["chongfeng"].speed = 1;
        gameObject.GetComponent<Animation>().CrossFade("chongfeng", 0.2f);
        moveDirection = new Vector3(0, -0.01f, Time.deltaTime * 7);
        zhuan();

        // Once the clip time passes its length, one length is subtracted, so a time of 1.25 on a
        // 1.0 clip becomes 0.25.
        if (GetComponent<Animation>()["chongfeng"].time > GetComponent<Animation>()["chongfeng"].length)
        {
            GetComponent<Animation>()["chongfeng"].time = GetComponent<Animation>()["chongfeng"].time - GetComponent<Animation>()["chongfeng"].length;
        }
    }

    /// <summary>
    /// Stop transition: no forward motion, and back to idle 0.15 s plus fps.ccyanchi before
    /// daiji_guodu ends.
    /// </summary>
    void runguodu()
    {
        gameObject.GetComponent<Animation>()["daiji_guodu"].speed = 1.2f;
        gameObject.GetComponent<Animation>().CrossFade("daiji_guodu", 0.2f);
        moveDirection = new Vector3(0, -0.01f, 0);
        if (GetComponent<Animation>()["daiji_guodu"].time > GetComponent<Animation>()["daiji_guodu"].length - 0.15f - fps.ccyanchi)
        {
            state = Hero_State.idle;
        }
    }

    /// <summary>
    /// Start transition: shoushi at 2.1 speed with forward factor 5 and turning, handing over to
    /// run 0.55 s plus fps.ccyanchi before the clip ends.
    /// </summary>
    void runguodu1()
    {
            gameObject.GetComponent<Animation>()["shoushi"].speed = 2.1f;
            gameObject.GetComponent<Animation>().CrossFade("shoushi", 0.2f);
        moveDirection = new Vector3(0, -0.01f, Time.deltaTime * 5);
        zhuan();
        if (GetComponent<Animation>()["shoushi"].time > GetComponent<Animation>()["shoushi"].length - 0.55f - fps.ccyanchi)
        {
            state = Hero_State.run;
        }
    }

    /// <summary>
    /// Turns the character under player control. The base rotation faces from target through the
    /// character, and qingxieshenti adds a roll driven by the mouse. A yaw offset then picks the
    /// direction from keys or axes: W 0, A -90, D +90, S 180, W+A -45, W+D +45, S+A -135, S+D +135.
    /// </summary>
    public void zhuan()
    {
        if (gameObject.GetComponent<caozuo_nv2>().enabled)
        {
            Vector3 _lookHere = new Vector3(target.position.x, transform.position.y, target.position.z);
            Quaternion rotation = new Quaternion();

            // Diagonals are tested first, so they win over single keys. On the axes, a diagonal
            // needs only the signs, while a single direction needs the axis at exactly 1 or -1.
            if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.A) || Input.GetAxis("Vertical") > 0 && Input.GetAxis("Horizontal") < 0)
            {
                rotation = Quaternion.LookRotation(transform.position - _lookHere);
                rotation = qingxieshenti(rotation, _lookHere);

                // During attack the offset is left out for attack3, attack4 and attack5, so those
                // keep the straight facing.
                if (state != Hero_State.attack)
                {
                    rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 45, 0);
                }
                else if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack3 && gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack4 && gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack5)
                {
                    rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 45, 0);
                }

            }
            else if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.D) || Input.GetAxis("Vertical") > 0 && Input.GetAxis("Horizontal") > 0)
            {
                rotation = Quaternion.LookRotation(transform.position - _lookHere);
                rotation = qingxieshenti(rotation, _lookHere);

                if (state != Hero_State.attack)
                {
                    rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 45, 0);
                }
                else if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack3 && gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack4 && gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack5)
                {
                    rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 45, 0);
                }

            }
            else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.A) || Input.GetAxis("Vertical") < 0 && Input.GetAxis("Horizontal") < 0)
            {
                rotation = Quaternion.LookRotation(transform.position - _lookHere);
                rotation = qingxieshenti(rotation, _lookHere);

                if (state != Hero_State.attack)
                {
                    rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 135, 0);
                }
                else if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack3 && gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack4 && gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack5)
                {
                    rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 135, 0);
                }

            }
            else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.D) || Input.GetAxis("Vertical") < 0 && Input.GetAxis("Horizontal") > 0)
            {
                rotation = Quaternion.LookRotation(transform.position - _lookHere);
                rotation = qingxieshenti(rotation, _lookHere);

                if (state != Hero_State.attack)
                {
                    rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 135, 0);
                }
                else if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack3 && gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack4 && gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack5)
                {
                    rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 135, 0);
                }

            }
            else if (Input.GetKey(KeyCode.W) || Input.GetAxis("Vertical") == 1)
            {
                rotation = Quaternion.LookRotation(transform.position - _lookHere);
                rotation = qingxieshenti(rotation, _lookHere);
            }
            else if (Input.GetKey(KeyCode.S) || Input.GetAxis("Vertical") == -1)
            {
                rotation = Quaternion.LookRotation(transform.position - _lookHere);
                rotation = qingxieshenti(rotation, _lookHere);

                if (state != Hero_State.attack)
                {
                    rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 180, 0);
                }
                else if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack3 && gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack4 && gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack5)
                {
                    rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 180, 0);
                }

            }
            else if (Input.GetKey(KeyCode.A) || Input.GetAxis("Horizontal") == -1)
            {
                rotation = Quaternion.LookRotation(transform.position - _lookHere);
                rotation = qingxieshenti(rotation, _lookHere);

                if (state != Hero_State.attack)
                {
                    rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 90, 0);
                }
                else if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack3 && gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack4 && gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack5)
                {
                    rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 90, 0);
                }

            }
            else if (Input.GetKey(KeyCode.D) || Input.GetAxis("Horizontal") == 1)
            {
                rotation = Quaternion.LookRotation(transform.position - _lookHere);
                rotation = qingxieshenti(rotation, _lookHere);
                if (state != Hero_State.attack)
                {
                    rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 90, 0);
                }
                else if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack3 && gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack4 && gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.attack5)
                {
                    rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 90, 0);
                }

            }

            // Quaternion.Slerp clamps its factor to 1. At a 0.02 s step, 18 covers 0.36 of the
            // remaining angle per call, while 588 (gamenum 2 attacks that are not miss) and 118
            // (caozuo_nv2.zhuangle set) both reach the target in one call.
            if (!(gameObject.GetComponent<caozuo_nv2>().zhuangle))
            {
                if (state != Hero_State.attack)
                {
                    transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 18);
                }
                else if (maincc.gamenum == 2 && gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.miss)
                {
                    transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 588);
                }
                else
                {
                    transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 18);
                }
            }
            else
            {
                transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 118);
            }
        }
    }

    /// <summary>
    /// Same base rotation as zhuan but with no yaw offset: any of W, A, S or D turns toward it at
    /// factor 18.
    /// </summary>
    public void zhuan_nv2() //他人第一视角控制
    {
        if (gameObject.GetComponent<caozuo_nv2>().enabled)
        {
            Vector3 _lookHere = new Vector3(target.position.x, transform.position.y, target.position.z);
            Quaternion rotation = new Quaternion();

            //玩家控制
            if (Input.GetKey(KeyCode.W))
            {
                rotation = Quaternion.LookRotation(transform.position - _lookHere);
                rotation = qingxieshenti(rotation, _lookHere);
            }
            else if (Input.GetKey(KeyCode.S))
            {
                rotation = Quaternion.LookRotation(transform.position - _lookHere);
                rotation = qingxieshenti(rotation, _lookHere);
            }
            else if (Input.GetKey(KeyCode.A))
            {
                rotation = Quaternion.LookRotation(transform.position - _lookHere);
                rotation = qingxieshenti(rotation, _lookHere);
            }
            else if (Input.GetKey(KeyCode.D))
            {
                rotation = Quaternion.LookRotation(transform.position - _lookHere);
                rotation = qingxieshenti(rotation, _lookHere);
            }

            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 18);
        }
    }

    /// <summary>
    /// Take-off: the vertical amount and the clip speed depend on clip time. The ranges overlap, so
    /// order matters: above 0.45 is tested before above 0.35 and above 0.3. With jumpSpeed 8 at
    /// 0.02 s the base is 0.16, giving 0.8 for 0.15–0.2, 0.48 for 0.3–0.35, 0.208 for 0.35–0.45 and
    /// 0.128 after that. Up to 0.15 and from 0.2 to 0.3, y is not written here.
    /// </summary>
    void jump1() //起跳
    {
        gameObject.GetComponent<Animation>().CrossFade("jumpqitiao", qitiaosudu);
        if (GetComponent<Animation>()["jumpqitiao"].time > 0.15f && GetComponent<Animation>()["jumpqitiao"].time < 0.2f)
        {
            moveDirection.y = (jumpSpeed * Time.deltaTime) * 5;
        }
        else if (GetComponent<Animation>()["jumpqitiao"].time > 0.45f)
        {
            moveDirection.y = ((jumpSpeed * Time.deltaTime)) * 0.8f;
            gameObject.GetComponent<Animation>()["jumpqitiao"].speed = 0.9f;
        }
        else if (GetComponent<Animation>()["jumpqitiao"].time > 0.35f)
        {
            moveDirection.y = ((jumpSpeed * Time.deltaTime)) * 1.3f;
            gameObject.GetComponent<Animation>()["jumpqitiao"].speed = 1f;
        }
        else if (GetComponent<Animation>()["jumpqitiao"].time > 0.3f)
        {
            moveDirection.y = (jumpSpeed * Time.deltaTime) * 3;
            gameObject.GetComponent<Animation>()["jumpqitiao"].speed = 1.4f;
        }
        else
        {
            // Before 0.3 s the clip plays at 1.7, then at 1.4, 1.0 and 0.9 in the later ranges.
            gameObject.GetComponent<Animation>()["jumpqitiao"].speed = 1.7f;
        }

        // Hands over to jumpdaiji 0.25 s plus fps.ccyanchi before the clip ends.
        if (GetComponent<Animation>()["jumpqitiao"].time > GetComponent<Animation>()["jumpqitiao"].length - 0.25f - fps.ccyanchi)
        {
            state = Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// Double jump: for 0–0.3 s of clip time y is 0.1 of the base, then 3, 1.8 and 1.4 times it for
    /// 0.3–0.6, 0.6–0.7 and 0.7–0.8. After 0.8, and at the exact boundaries, y is left to gravity,
    /// which FixedUpdate applies after this call. Switches to jumpdaiji 0.1 s plus fps.ccyanchi
    /// before the end.
    /// </summary>
    void jump2ci() //二连跳1
    {
        gameObject.GetComponent<Animation>()["erliantiao_1"].speed = 1.6f;
        GetComponent<Animation>().Play("erliantiao_1");
        if (GetComponent<Animation>()["erliantiao_1"].time < 0.3f)
        {
            moveDirection.y = ((jumpSpeed * Time.deltaTime)) * 0.1f;
        }
        else if (GetComponent<Animation>()["erliantiao_1"].time > 0.3f && GetComponent<Animation>()["erliantiao_1"].time < 0.6f)
        {
            moveDirection.y = (jumpSpeed * Time.deltaTime) * 3;
        }
        else if (GetComponent<Animation>()["erliantiao_1"].time > 0.6f && GetComponent<Animation>()["erliantiao_1"].time < 0.7f)
        {
            moveDirection.y = ((jumpSpeed * Time.deltaTime)) * 1.8f;
        }
        else if (GetComponent<Animation>()["erliantiao_1"].time > 0.7f && GetComponent<Animation>()["erliantiao_1"].time < 0.8f)
        {
            moveDirection.y = ((jumpSpeed * Time.deltaTime)) * 1.4f;
        }

        if (GetComponent<Animation>()["erliantiao_1"].time > GetComponent<Animation>()["erliantiao_1"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// Same vertical profile and timing as jump2ci, on the erliantiao_2 clip.
    /// </summary>
    void jump2ci2() //二连跳2
    {
        gameObject.GetComponent<Animation>()["erliantiao_2"].speed = 1.6f;
        GetComponent<Animation>().Play("erliantiao_2");
        if (GetComponent<Animation>()["erliantiao_2"].time < 0.3f)
        {
            moveDirection.y = ((jumpSpeed * Time.deltaTime)) * 0.1f;
        }
        else if (GetComponent<Animation>()["erliantiao_2"].time > 0.3f && GetComponent<Animation>()["erliantiao_2"].time < 0.6f)
        {
            moveDirection.y = (jumpSpeed * Time.deltaTime) * 3;
        }
        else if (GetComponent<Animation>()["erliantiao_2"].time > 0.6f && GetComponent<Animation>()["erliantiao_2"].time < 0.7f)
        {
            moveDirection.y = ((jumpSpeed * Time.deltaTime)) * 1.8f;
        }
        else if (GetComponent<Animation>()["erliantiao_2"].time > 0.7f && GetComponent<Animation>()["erliantiao_2"].time < 0.8f)
        {
            moveDirection.y = ((jumpSpeed * Time.deltaTime)) * 1.4f;
        }

        if (GetComponent<Animation>()["erliantiao_2"].time > GetComponent<Animation>()["erliantiao_2"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_State.jumpdaiji;
        }
    }

    /// <summary>
    /// Airborne idle: on touching ground qitiaopd is set to 1, and the state becomes jumpluodi if
    /// kaishiluodi has run below 0, otherwise idle.
    /// </summary>
    void jump2() //空中待机
    {
        gameObject.GetComponent<Animation>()["kongzhongdaiji"].speed = 1f;
        gameObject.GetComponent<Animation>().CrossFade("kongzhongdaiji", 0.2f);

        if (controller.isGrounded)
        {
            qitiaopd = 1f;
            if (kaishiluodi < 0)
            {
                state = Hero_State.jumpluodi;
            }
            else
            {
                state = Hero_State.idle;
            }
        }
    }

    /// <summary>
    /// Landing: plays the luodi clip, levels pitch and roll, and returns to idle 0.15 s plus
    /// fps.ccyanchi before the clip ends.
    /// </summary>
    void jump3() //落地
    {
        // luodipd is nonzero only on the first landing step after air time was counted, so the
        // clip setup runs once and the counter is then cleared.
        if (luodipd != 0f)
        {

            if (luodipd > 4f)
            {
                luodi = "jumpluodi";
                gameObject.GetComponent<Animation>()[luodi].speed = 1f;
                luodipd = 0f;
            }
            else
            {
                luodi = "jumpluodi";
                gameObject.GetComponent<Animation>()[luodi].speed = 1f;
                luodipd = 0f;
            }
        }

        movez = 0f;
        // A failing Play is ignored, so the rest of the landing still runs.
        try
        {
            GetComponent<Animation>().Play(luodi);
        }
        catch
        {

        }
        // Pitch is eased toward 0 here and then forced to 0 after the roll easing.
        transform.eulerAngles = Vector3.Lerp(transform.eulerAngles, new Vector3(0, transform.eulerAngles.y, transform.eulerAngles.z), Time.deltaTime * 10);

        //身体偏移
        if (transform.eulerAngles.z > 0.1f && transform.eulerAngles.z < 90)
        {
            transform.eulerAngles = transform.eulerAngles - new Vector3(0, 0, Time.deltaTime * 35);
        }
        else if (transform.eulerAngles.z < 359.9f && transform.eulerAngles.z > 270)
        {
            transform.eulerAngles = transform.eulerAngles + new Vector3(0, 0, Time.deltaTime * 35);
        }

        transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, transform.eulerAngles.z);

        // If reading the clip throws, the state falls back to idle so the landing cannot stall.
        try
        {
            if (GetComponent<Animation>()[luodi].time > GetComponent<Animation>()[luodi].length - 0.15f - fps.ccyanchi)
            {
                state = Hero_State.idle;
            }
        }
        catch
        {
            state = Hero_State.idle;
        }

        if (GetComponent<Animation>()[luodi].time > 0.2)
        {
        }


        // Landing clears the fall timer, so a -1 written by Update does not carry over.
        xialuotime = 0;

    }

    /// <summary>
    /// Plays kongzhongxiapi_3 and clears luodipd so a later jump3 skips its setup. It also levels
    /// the body and returns to idle 0.15 s plus fps.ccyanchi before the clip ends.
    /// </summary>
    void xiapiluodi() //向下落地
    {
        movez = 0f;
        gameObject.GetComponent<Animation>()["kongzhongxiapi_3"].speed = 1f;
        luodipd = 0f;
        GetComponent<Animation>().Play("kongzhongxiapi_3");
        transform.eulerAngles = Vector3.Lerp(transform.eulerAngles, new Vector3(0, transform.eulerAngles.y, transform.eulerAngles.z), Time.deltaTime * 10);

        // After 0.15 s of clip time, the BoxCollider on PersonAttack_nv2.wuqi gets size 1,1,1 and
        // is disabled on every step from then on.
        if (GetComponent<Animation>()["kongzhongxiapi_3"].time > 0.15f)
        {
            gameObject.GetComponent<PersonAttack_nv2>().wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1, 1);
            gameObject.GetComponent<PersonAttack_nv2>().wuqi.GetComponent<BoxCollider>().enabled = false;
        }

        //身体偏移
        if (transform.eulerAngles.z > 0.1f && transform.eulerAngles.z < 90)
        {
            transform.eulerAngles = transform.eulerAngles - new Vector3(0, 0, Time.deltaTime * 35);
        }
        else if (transform.eulerAngles.z < 359.9f && transform.eulerAngles.z > 270)
        {
            transform.eulerAngles = transform.eulerAngles + new Vector3(0, 0, Time.deltaTime * 35);
        }

        transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, transform.eulerAngles.z);

        if (GetComponent<Animation>()["kongzhongxiapi_3"].time > GetComponent<Animation>()["kongzhongxiapi_3"].length - 0.15f - fps.ccyanchi)
        {
            state = Hero_State.idle;
        }
    }

    /// <summary>
    /// 角色空中移动
    /// </summary>
    /// <param name="num"></param>
    void jumpfx(float num) //空中移动
    {
        // Air steering: any held direction sets local forward z to jumpSpeed * dt * 1.2 * num and
        // a tiny x, then converts to world space. The facing target uses the same yaw offsets as
        // zhuan, so the character turns toward the pressed direction and moves along its own
        // forward. With jumpSpeed 8, 0.02 s and num 1.1, z is 0.2112.
        Vector3 _lookHere = new Vector3(target.position.x, transform.position.y, target.position.z);
        Quaternion rotation = new Quaternion();
 
            //角色控制
            if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.A) || Input.GetAxis("Vertical") > 0 && Input.GetAxis("Horizontal") < 0)
            {
                moveDirection.z = (jumpSpeed * Time.deltaTime) * 1.2f * num;
                moveDirection.x = (jumpSpeed * Time.deltaTime) * 0.01f * num;
                moveDirection = transform.TransformDirection(moveDirection);
                rotation = Quaternion.LookRotation(transform.position - _lookHere);
                rotation = qingxieshenti(rotation, _lookHere);
                rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 45, 0);
            }
            else if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.D) || Input.GetAxis("Vertical") > 0 && Input.GetAxis("Horizontal") > 0)
            {
                moveDirection.z = (jumpSpeed * Time.deltaTime) * 1.2f * num;
                moveDirection.x = (jumpSpeed * Time.deltaTime) * 0.01f * num;
                moveDirection = transform.TransformDirection(moveDirection);
                rotation = Quaternion.LookRotation(transform.position - _lookHere);
                rotation = qingxieshenti(rotation, _lookHere);
                rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 45, 0);
            }
            else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.A) || Input.GetAxis("Vertical") < 0 && Input.GetAxis("Horizontal") < 0)
            {
                moveDirection.z = (jumpSpeed * Time.deltaTime) * 1.2f * num;
                moveDirection.x = (jumpSpeed * Time.deltaTime) * 0.01f * num;
                moveDirection = transform.TransformDirection(moveDirection);
                rotation = Quaternion.LookRotation(transform.position - _lookHere);
                rotation = qingxieshenti(rotation, _lookHere);
                rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 135, 0);
            }
            else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.D) || Input.GetAxis("Vertical") < 0 && Input.GetAxis("Horizontal") > 0)
            {
                moveDirection.z = (jumpSpeed * Time.deltaTime) * 1.2f * num;
                moveDirection.x = (jumpSpeed * Time.deltaTime) * 0.01f * num;
                moveDirection = transform.TransformDirection(moveDirection);
                rotation = Quaternion.LookRotation(transform.position - _lookHere);
                rotation = qingxieshenti(rotation, _lookHere);
                rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 135, 0);
            }
            else if (Input.GetKey(KeyCode.W) || Input.GetAxis("Vertical") == 1)
            {
                moveDirection.z = (jumpSpeed * Time.deltaTime) * 1.2f * num;
                moveDirection.x = (jumpSpeed * Time.deltaTime) * 0.01f * num;
                moveDirection = transform.TransformDirection(moveDirection);
                rotation = Quaternion.LookRotation(transform.position - _lookHere);
                rotation = qingxieshenti(rotation, _lookHere);
                rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 0, 0);
            }
            else if (Input.GetKey(KeyCode.S) || Input.GetAxis("Vertical") == -1)
            {
                moveDirection.z = (jumpSpeed * Time.deltaTime) * 1.2f * num;
                moveDirection.x = (jumpSpeed * Time.deltaTime) * 0.01f * num;
                moveDirection = transform.TransformDirection(moveDirection);
                rotation = Quaternion.LookRotation(transform.position - _lookHere);
                rotation = qingxieshenti(rotation, _lookHere);
                rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 180, 0);
            }
            else if (Input.GetKey(KeyCode.A) || Input.GetAxis("Horizontal") == -1)
            {
                // Pure left or right uses the plain LookRotation, without the mouse roll from
                // qingxieshenti.
                moveDirection.z = (jumpSpeed * Time.deltaTime) * 1.2f * num;
                moveDirection.x = (jumpSpeed * Time.deltaTime) * 0.01f * num;
                moveDirection = transform.TransformDirection(moveDirection);
                rotation = Quaternion.LookRotation(transform.position - _lookHere);
                rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 90, 0);
            }
            else if (Input.GetKey(KeyCode.D) || Input.GetAxis("Horizontal") == 1)
            {
                moveDirection.z = (jumpSpeed * Time.deltaTime) * 1.2f * num;
                moveDirection.x = (jumpSpeed * Time.deltaTime) * 0.01f * num;
                moveDirection = transform.TransformDirection(moveDirection);
                rotation = Quaternion.LookRotation(transform.position - _lookHere);
                rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 90, 0);
            }
            else
            {
                moveDirection.z = 0;
                moveDirection.x = 0;
            }

      
        // Factor 3 turns 0.06 of the remaining angle per 0.02 s step, much slower than on the
        // ground.
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 3);

    }

    /// <summary>
    /// Adds a roll (z) to a facing rotation when horizontal mouse motion is beyond 0.55. The roll
    /// is scaled by 3 - fps.ccyanchi * 5 and by 0.6, and capped at 10.8, which is 0.6 * 18. Example
    /// with fps.ccyanchi 0: mouse x 2 gives 6, under 18, so the roll is 3.6 degrees; mouse x 7
    /// gives 21, so the cap of 10.8 applies. Positive motion subtracts the roll and negative motion
    /// adds it.
    /// </summary>
    Quaternion qingxieshenti(Quaternion rotation,Vector3 cc)
    {
        if (Input.GetAxis("mouse x") * 2 > 1.1f)
        {
            if (Input.GetAxis("mouse x") * (3 - fps.ccyanchi * 5) < 18f)
            {
                rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 0, Input.GetAxis("mouse x") * (3 - fps.ccyanchi * 5) * 0.6f);
            }
            else
            {
                rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 0, 10.8f);
            }
        }
        else if (Input.GetAxis("mouse x") * 2 < -1.1f)
        {
            if (Input.GetAxis("mouse x") * (-3 + fps.ccyanchi * 5) < 18f)
            {
                rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 0, Input.GetAxis("mouse x") * (-3 + fps.ccyanchi * 5) * 0.6f);
            }
            else
            {
                rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 0, 10.8f);
            }
        }
        else
        {
            // Small mouse motion rebuilds the facing from cc with no roll.
            rotation = Quaternion.LookRotation(transform.position - cc);
        }
        return rotation;
    }


    /// <summary>
    /// Turns to face target_guai, keeping only yaw, when guai.chouhen is nonzero; otherwise it does
    /// so only when caozuo_nv2ai is enabled.
    /// </summary>
    public void attackzhuan()
    {
        if (guai.chouhen != 0)
        {
            transform.LookAt(target_guai);
            gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0f);
        }
        else
        {
            if (gameObject.GetComponent<caozuo_nv2ai>().enabled)
            {
                transform.LookAt(target_guai);
                gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0f);
            }
        }
    }

    /// <summary>
    /// Stops forward input; because moveDirection is built before this call, the grounded step uses
    /// the zero movez from the next step on.
    /// </summary>
    private void die()
    {
        movez = 0f;
    }
}
