/*
 * Drives a character's movement, facing and status material from one state value. Each frame it
 * first plays an appear clip after one second. Once that clip and the chuchang phase of
 * NanyurenCaozuo are over, it picks a routine by state; the routine sets moveDirection and
 * crossfades a clip. The result is turned to world space, scaled by speed, given gravity and
 * passed to the CharacterController. bingdongtime scales both the clip speed and the step in every
 * run routine. A frozen countdown and a burning countdown swap the body's material, and the
 * burning one calls NanyurenHit.huoshao at intervals. NanyurenAttack writes state, movey and movez
 * and calls zhuan during attacks.
 */
using UnityEngine;

public partial class NanyurenAnimation : MonoBehaviour {
    public Transform target;
    /// <summary>
    /// attack and hit skip gravity and move by movey and movez even in the air. jumpdaiji and
    /// jumpluodi run the fall-and-landing pair.
    /// </summary>
    public enum Hero_State { idle, runqian,runqiankuai, runhou, runzuo, runyou, jumpdaiji,jumpluodi, attack, hit, die }
    public Hero_State state;
    public float speed = 600.0f;
    public float gravity = 2000.0f;
    public Vector3 moveDirection = new Vector3();
    public float movez;
    public float movey;
    public CharacterController controller;
    AnimationClip zhongjie1_dh;
    float xialuotime;
    
    public float height;
    /// <summary>
    /// Set to 1 when unfrozen. Any other value switches on the frozen material and an 8 s countdown
    /// in bingdongpd, after which it is set back to 1.
    /// </summary>
    public float bingdongtime = 1f;
    public Material bingdongcaizhi;
    /// <summary>
    /// Below 1 means burning. The value climbs back by 0.15 per second, so a burn starting at 0
    /// lasts about 1 / 0.15 ≈ 6.7 s.
    /// </summary>
    public float huoshaotime = 1f;
    public Material huoshaocaizhi;
    Material zhengchangcaizhi;
    public GameObject body;
    
    
    bool huijia;
    float movebug;
    float chushengtime;
    int chushengnum;
    public float bingdongpd;
    public float huoshaopd;
    float huoshaojiange;
    public float suijiqishen;
    Vector3 chushipos;
    void Start ()
    {
        moveDirection = Vector3.zero;
        state = Hero_State.idle;
        // The integer Range gives 8 to 14, so the landing recovery speed ranges from 0.8 to 1.4.
        suijiqishen = Random.Range(8, 15) * 0.1f;
        chushipos = this.gameObject.transform.position;
        zhengchangcaizhi = body.GetComponent<Renderer>().material;
        // The appear clip is taken from a prefab under Resources and added under the name that
        // Update checks.
        zhongjie1_dh = Resources.Load<GameObject>("dongzuo/Maleyr@Appear").GetComponent<Animation>().clip;
        gameObject.GetComponent<Animation>().AddClip(zhongjie1_dh, "Maleyr_Appear_02");
    }
    void Update()
    {
        this.GetComponent<CharacterController>().enabled = true;
        chushengtime += Time.deltaTime;
        if (body.activeSelf)
        {
            // After one second, the appear clip is crossfaded every frame until its time is within
            // 0.1 + fps.ccyanchi of its end. Then the idle clip starts once and chushengnum
            // becomes 1, which ends this stage for good.
            if (chushengtime > 1 && gameObject.GetComponent<Animation>()["Maleyr_Appear_02"].time < gameObject.GetComponent<Animation>()["Maleyr_Appear_02"].length - 0.1f- fps.ccyanchi && chushengnum == 0)
            {
                gameObject.GetComponent<Animation>().CrossFade("Maleyr_Appear_02", 0.2f);
                this.GetComponent<CharacterController>().enabled = true;
            }
            else if (chushengtime > 1 && chushengnum == 0)
            {
                gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                chushengnum = 1;
            }
        }

        if (state == Hero_State.hit)
        {
            // Being hit ends the appear stage early.
            chushengnum = 1;
        }
        // While the appear clip plays, nothing below runs: no movement and no frozen or burning
        // update.
        if (gameObject.GetComponent<Animation>().IsPlaying("Maleyr_Appear_02"))
        {
            return;
        }
        if (gameObject.GetComponent<NanyurenCaozuo>().chuchang)
        {
            return;
        }
        controller = GetComponent<CharacterController>();
        if (this.state == Hero_State.idle || state == Hero_State.runhou || state == Hero_State.runqian || state == Hero_State.runqiankuai || state == Hero_State.runyou || state == Hero_State.runzuo || state == Hero_State.hit)
        {
            if (gameObject.GetComponent<NanyurenHit>().state == NanyurenHit.Hero_Hit.hitfukong)
            {

            }
            else
            {
                if (controller.isGrounded)
                {
                    if (!gameObject.GetComponent<NanyurenCaozuo>().target.GetComponent<CharacterController>().isGrounded)
                    {
                        GetComponent<CharacterController>().radius = 0.7f;
                        GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
                    }
                    else
                    {
                        GetComponent<CharacterController>().radius = 0.7f;
                        GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
                    }
                }
                else
                {
                    GetComponent<CharacterController>().radius = 0.7f;
                    GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
                }
            }
        }
        else
        {
            GetComponent<CharacterController>().radius = 0.7f;
            GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
        }
        if (controller.isGrounded)
        {
            // attack and hit have no routine below. On the ground, the movey and movez values
            // written by NanyurenAttack therefore stay as the step.
            moveDirection = new Vector3(0, movey, movez);
            if (this.state == Hero_State.idle)
            {
                idle();
            }
            else
            if (state == Hero_State.runqian)
            {
                runqian();
            }
            else if (state == Hero_State.runhou)
            {
                runhou();
            }
            else if (state == Hero_State.runzuo)
            {
                runzuo();
            }
            else if (state == Hero_State.runyou)
            {
                runyou();
            }
            else if (state == Hero_State.runqiankuai)
            {
                runqiankuai();
            }

            // Local movement is turned into world space, then scaled by speed. With speed 600 and
            // movez at 1.2 / 60, one 0.016 s frame gives about 11.5 before the Move
            // scaling.
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
        }
        else if (this.state == Hero_State.attack || this.state == Hero_State.hit)
        {
            // Airborne states other than attack and hit keep last frame's moveDirection, so only
            // gravity changes it.
            moveDirection = new Vector3(0, movey, movez);
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
        }
        if (state == Hero_State.jumpdaiji)
        {
            jump2();
        }
        else if (state == Hero_State.jumpluodi)
        {
            jump3();
        }
        if (state != Hero_State.attack && state != Hero_State.hit)
        {
            // y drops by gravity × Δt × 2.6 each frame, for example 2000 × 0.016 × 2.6 = 83.2.
            // Grounded frames rebuild moveDirection, so this only builds up while airborne.
            moveDirection.y -= gravity * Time.deltaTime * 2.6f;
        }
        // Before 2.6 the timer advances twice per frame, so there is no Move for about the first
        // 1.3 s. Between 2.6 and 4.6 every state moves; after that, idle no longer calls Move.
        movebug += Time.deltaTime;
        if (movebug > 4.6f)
        {
            if (this.state != Hero_State.idle)
            {
                controller.Move(moveDirection * Time.deltaTime *0.3f * zhuangtai.ysbs);
            }
        }
        else if(movebug > 2.6f)
        {
            controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs);
        }
        else
        {
            movebug += Time.deltaTime;
        }
        if (bingdongtime != 1)
        {
            // A fresh freeze starts the 8 s countdown; the countdown only restarts after it has
            // run out.
            if (bingdongpd <= 0)
            {
                bingdongpd = 8;
            }
            if (bingdongpd > 0)
            {
                bingdongpd = bingdongpd - Time.deltaTime;
            }
            body.GetComponent<Renderer>().material = bingdongcaizhi;
        }
        // When the countdown is spent, speeds return to normal. The normal material comes back
        // only if no burn is running.
        if (bingdongpd <= 0)
        {
            bingdongtime = 1f;
            if (huoshaopd <= 0)
            {
                body.GetComponent<Renderer>().material = zhengchangcaizhi;
            }
        }
        if (huoshaotime < 1)
        {
            // huoshaopd is restarted at 6 while burning; the burn itself ends when huoshaotime
            // reaches 1.
            if (huoshaopd <= 0)
            {
                huoshaopd = 6;
            }
            if (huoshaopd > 0)
            {
                huoshaopd = huoshaopd - Time.deltaTime;
            }
            huoshaotime += Time.deltaTime * 0.15f;
            body.GetComponent<Renderer>().material = huoshaocaizhi;
            // The interval grows by 0.7 per second and passes 1 after about 1.43 s. A 6.7 s burn
            // therefore calls huoshao about four times.
            huoshaojiange += Time.deltaTime * 0.7f;
            if (huoshaojiange > 1)
            {
                gameObject.GetComponent<NanyurenHit>().huoshao();
                huoshaojiange = 0;
            }
        }
        else
        {
            // Clears the burn state and forces huoshaotime back to exactly 1, so a value above 1
            // never lingers.
            huoshaopd = 0;
            huoshaojiange = 0; huoshaotime = 1f; if (bingdongpd <= 0)
            {
                body.GetComponent<Renderer>().material = zhengchangcaizhi;
            }
        }
    }
    void idle()
    {
        gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
        // Only gravity then acts on this frame's step.
        moveDirection = Vector3.zero;
        zhuan();
    }
    
    void jump2()
    {
        // Resetting time to 0 every frame holds beijidaiji on its first frame while falling. Only
        // the vertical part of moveDirection is kept.
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        gameObject.GetComponent<Animation>()["beijidaiji"].time = 0;
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        moveDirection = new Vector3(0, moveDirection.y, 0);
        if (controller.isGrounded)
        {
            state = Hero_State.jumpluodi;
        }
    }
    /// <summary>
    /// Plays the landing clip at speed 1 for the first 0.15 s, then at this character's random
    /// suijiqishen. The state returns to idle within 0.15 + fps.ccyanchi of the end.
    /// </summary>
    void jump3()
    {
        movez = 0f;
        gameObject.GetComponent<Animation>().Play("beijiluodi");
        // This runs after the world-space conversion, so the downward push of 10 is used directly
        // before gravity is subtracted.
        moveDirection = new Vector3(0, -10, 0);
        if(gameObject.GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            gameObject.GetComponent<Animation>()["beijiluodi"].speed = suijiqishen;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beijiluodi"].speed = 1;
        }
        if (gameObject.GetComponent<Animation>()["beijiluodi"].time > gameObject.GetComponent<Animation>()["beijiluodi"].length - 0.15f- fps.ccyanchi)
        {
            state = Hero_State.idle;
        }
        if (gameObject.GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            GetComponent<CharacterController>().radius = 0.7f;
        }
    }
    
    void runqian()
    {
        // At bingdongtime 1 the clip plays at 1.6. Frozen at 0.1, it drops to 0.16 and the step to
        // 0.002.
        gameObject.GetComponent<Animation>()["zouqian"].speed = 1.6f * bingdongtime;
        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        moveDirection = new Vector3(0, -2, 1.2f / 60f * bingdongtime);
        zhuan();
        if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
        {
            // The time is wrapped back by one length so the walk clip keeps looping.
            gameObject.GetComponent<Animation>()["zouqian"].time -= gameObject.GetComponent<Animation>()["zouqian"].length;
        }
    }
    void runqiankuai()
    {
        // The fast walk reuses zouqian at speed 2 with a step of 1.6 / 60 ≈ 0.027.
        gameObject.GetComponent<Animation>()["zouqian"].speed = 2f * bingdongtime;
        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        moveDirection = new Vector3(0, -2, 1.6f / 60f * bingdongtime);
        zhuan();
        if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
        {
            gameObject.GetComponent<Animation>()["zouqian"].time -= gameObject.GetComponent<Animation>()["zouqian"].length;
        }
    }
    void runhou()
    {
        // The backward walk plays at 0.9 × 1.2 = 1.08 and steps −0.4 / 60 × 1.2 = −0.008 on local
        // z.
        gameObject.GetComponent<Animation>()["zouhou"].speed = 0.9f * bingdongtime * 1.2f;
        gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        moveDirection = new Vector3(0, -2, -0.4f / 60f * bingdongtime * 1.2f);
        zhuan();
        
        if (gameObject.GetComponent<Animation>()["zouhou"].time > gameObject.GetComponent<Animation>()["zouhou"].length)
        {
            gameObject.GetComponent<Animation>()["zouhou"].time -= gameObject.GetComponent<Animation>()["zouhou"].length;
        }

    }
    void runzuo()
    {
        gameObject.GetComponent<Animation>()["zouzuo"].speed = 1.1f * bingdongtime;
        gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
        // The left step is 0.3 / 60 = 0.005 on local x. The right step in runyou is −0.5 / 60 ≈
        // −0.0083.
        moveDirection = new Vector3(0.3f / 60f * bingdongtime, -2, 0);
        zhuan();
        if (gameObject.GetComponent<Animation>()["zouzuo"].time > gameObject.GetComponent<Animation>()["zouzuo"].length)
        {
            gameObject.GetComponent<Animation>()["zouzuo"].time -= gameObject.GetComponent<Animation>()["zouzuo"].length;
        }
        
    }
    void runyou()
    {
        gameObject.GetComponent<Animation>()["zouyou"].speed = 1.1f * bingdongtime;
        gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        moveDirection = new Vector3(-0.5f / 60f * bingdongtime, -2, 0);
        zhuan();
        if (gameObject.GetComponent<Animation>()["zouyou"].time > gameObject.GetComponent<Animation>()["zouyou"].length)
        {
            gameObject.GetComponent<Animation>()["zouyou"].time -= gameObject.GetComponent<Animation>()["zouyou"].length;
        }
    }
    
    
    /// <summary>
    /// Turns only around the vertical axis. It aims at the target's point at its own height by
    /// looking away from it and adding 180°. The Slerp factor Δt × 6 covers about 10% of the angle
    /// per 0.016 s frame.
    /// </summary>
    public void zhuan()
    {

        Vector3 cc = new Vector3(target.position.x, transform.position.y, target.position.z);
        Quaternion rotation = new Quaternion();
        rotation = Quaternion.LookRotation(transform.position - cc);
        rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 180, 0);
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 6);
    }
    Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
    {
        if (Input.GetAxis("mouse x") * 2 > 0.1f)
        {

            rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 0, Input.GetAxis("mouse x") * 3f);
        }
        else if (Input.GetAxis("mouse x") * 2 < -0.1f)
        {
            rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 0, Input.GetAxis("mouse x") * -3f);
        }
        else
        {
            rotation = Quaternion.LookRotation(transform.position - cc);
        }
        return rotation;
    }
}
