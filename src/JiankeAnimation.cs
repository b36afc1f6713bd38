/*
 * Drives a character's movement, animation and status visuals from its state field, which is
 * written from outside; only idle and the landing step in jump3 write it here. FixedUpdate builds
 * moveDirection from the state handler and gravity, and Update applies it through the
 * CharacterController and handles the freeze and burn timers. Freeze (bingdongtime) scales every
 * walk speed and walk animation, and burn swaps the body material and calls JiankeHit.huoshao at
 * intervals. Facing comes from zhuan, which turns toward target while JiankeHit reports life above
 * zero.
 */
using UnityEngine;

public partial class JiankeAnimation : MonoBehaviour {
    public Transform target;
    public enum Hero_State
    {
        idle,
        runqian,
        runqiankuai,
        runhou,
        runzuo,
        runyou,
        jumpdaiji,
        jumpluodi,
        attack,
        hit,
        die
    }
    public Hero_State state;
    public float speed = 600;
    public float gravity = 2000;
    public float movez;
    public float movey;
    public CharacterController controller;
    private float xialuotime;
    public float height;
    public float bingdongtime = 1;//冰冻状态
    public Material bingdongcaizhi;
    public float huoshaotime = 1;//火烧状态
    public Material huoshaocaizhi;
    private Material zhengchangcaizhi;
    public GameObject body;
    private bool huijia;
    private float movebug;
    public float bingdongpd;
    public float huoshaopd;
    private float huoshaojiange;
    public float suijiqishen;
    Vector3 chushipos, moveDirection;
    // Use this for initialization
    void Start()
    {
        moveDirection = Vector3.zero;
        state = Hero_State.idle;
        // Random.Range with ints excludes 15, so the landing-animation speed factor is one of 0.8
        // through 1.4.
        suijiqishen = Random.Range(8, 15) * 0.1f;
        chushipos = this.gameObject.transform.position;
        // Kept so the freeze and burn code can restore the normal look afterwards.
        zhengchangcaizhi = body.GetComponent<Renderer>().material;

}

    void FixedUpdate()
    {
        
        // controller is only assigned here, so Update depends on FixedUpdate having run before
        // movebug passes 0.5.
        controller = GetComponent<CharacterController>();
        if (state == Hero_State.idle ||
           state == Hero_State.runhou ||
           state == Hero_State.runqian ||
           state == Hero_State.runqiankuai ||
           state == Hero_State.runyou ||
           state == Hero_State.runzuo ||
           state == Hero_State.hit)
        {
            // While JiankeHit is in hitfukong the capsule shape is left as it is; every other path
            // sets radius 0.3 and center 1.05 up.
            if (this.gameObject.GetComponent<JiankeHit>().state == JiankeHit.Hero_Hit.hitfukong)
            {
                
            }else
            {
                if (controller.isGrounded)
                {
                    if (!this.gameObject.GetComponent<JiankeCaozuo>().target.GetComponent<CharacterController>().isGrounded)
                    {
                        GetComponent<CharacterController>().radius = 0.3f;
                        GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
                    }
                    else
                    {
                        GetComponent<CharacterController>().radius = 0.3f;
                        GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
                    }
                }
                else
                {
                    GetComponent<CharacterController>().radius = 0.3f;
                    GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
                }
                
            }
            }
        else
        {

            GetComponent<CharacterController>().radius = 0.3f;
            GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
        
        }
        if (controller.isGrounded)
        {
            // movey and movez are local-space inputs; for states without a handler below (attack,
            // hit, jumpluodi) these values alone set the motion.
            moveDirection = new Vector3(0, movey, movez);

            if (state == Hero_State.idle)
            {
                idle();
            }
            else if (state == Hero_State.runqian)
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

            // Local x strafes and z moves forward, then the vector is scaled to world speed. With
            // a 0.02 fixed step runqian gives z = 0.028, times 600 = 16.8 units per second.
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
        }
        else if (state == Hero_State.attack || state == Hero_State.hit)
        {
            moveDirection = new Vector3(0, movey, movez);
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
        }
        else
        {

        }
        if (state == Hero_State.jumpdaiji)
        {
            // Runs after the grounded block, so its moveDirection overwrites the scaled one from
            // above.
            jump2();
        }
        else if (state == Hero_State.jumpluodi)
        {
            jump3();
        }
        if (state != Hero_State.attack && state != Hero_State.hit)
        {
            // Attack and hit are exempt, so their vertical motion comes only from movey. Otherwise
            // gravity accumulates each step, e.g. 2000 × 0.02 = 40 per fixed step.
            moveDirection.y -= gravity * Time.deltaTime;
        }

    }
    void Update()
    {

        // Movement is held back until 0.5 seconds of frame time have passed.
        if (movebug > 0.5f)
        {
            controller.Move(moveDirection * Time.deltaTime * 1);
        }
        else
        {
            movebug = movebug + Time.deltaTime;
        }

        // Any value other than 1 counts as frozen; the first frame starts an 8-second countdown in
        // bingdongpd.
        if (bingdongtime != 1)
        {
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
        // When the countdown is spent the speed factor returns to 1, and the normal material comes
        // back only if burning is not also running.
        if (bingdongpd <= 0)
        {
            bingdongtime = 1;
            if (huoshaopd <= 0)
            {
                body.GetComponent<Renderer>().material = zhengchangcaizhi;
            }
        }
        // Burning lasts while huoshaotime is below 1; it climbs 0.15 per second, so from 0 it
        // lasts about 6.7 seconds.
        if (huoshaotime < 1)
        {
            if (huoshaopd <= 0)
            {
                huoshaopd = 6;
            }
            if (huoshaopd > 0)
            {
                huoshaopd = huoshaopd - Time.deltaTime;
            }


            huoshaotime = huoshaotime + Time.deltaTime * 0.15f;
            body.GetComponent<Renderer>().material = huoshaocaizhi;
            // At 0.7 per second this fires huoshao about every 1.43 seconds.
            huoshaojiange = huoshaojiange + Time.deltaTime * 0.7f;

            if (huoshaojiange > 1)
            {
                gameObject.GetComponent<JiankeHit>().huoshao();
                huoshaojiange = 0;
            }
        }
        else
        {
            // Leaving the burn state clears its timers so the next burn starts a fresh 6-second
            // huoshaopd countdown.
            huoshaopd = 0;
            huoshaojiange = 0;
            huoshaotime = 1;
            if (bingdongpd <= 0)
            {
                body.GetComponent<Renderer>().material = zhengchangcaizhi;
            }
        }
    }

    void idle()
    {

        this.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.35f);
        moveDirection = Vector3.zero;
        zhuan();
        
    }

    /// <summary>
    /// Airborne hit pose: time is reset to 0 on every call, so the clip holds its first frame while
    /// horizontal motion is cleared and only y is kept.
    /// </summary>
    void jump2()
    {
        this.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        this.gameObject.GetComponent<Animation>()["beijidaiji"].time = 0.0f;
        this.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        moveDirection = new Vector3(0, moveDirection.y, 0);
        if (controller.isGrounded)
        {
            state = Hero_State.jumpluodi;
        }
    }
    /// <summary>
    /// Landing: the downward push of -10 is not multiplied by speed, and gravity is still
    /// subtracted afterwards in FixedUpdate.
    /// </summary>
    void jump3()
    {
        movez = 0;
        GetComponent<Animation>().Play("beijiluodi");
        moveDirection = new Vector3(0, -10, 0);
        // The first 0.15 seconds play at normal speed, then the random factor suijiqishen sets how
        // fast the character gets up.
        if (GetComponent<Animation>()["beijiluodi"].time> 0.15f)
        {
          GetComponent<Animation>()["beijiluodi"].speed = suijiqishen;
        }else
        {
            GetComponent<Animation>()["beijiluodi"].speed = 1f;
        }
        // Returns to idle slightly before the clip's end, the margin being 0.15 plus fps.ccyanchi.
        if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length - 0.15f- fps.ccyanchi)
        {
            state = Hero_State.idle;
        }
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            GetComponent<CharacterController>().radius = 0.3f;
        }
    }

    void runqian()
    {
        this.gameObject.GetComponent<Animation>()["zouqian"].speed = 1 * bingdongtime;
        this.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        moveDirection = new Vector3(0, -2, Time.deltaTime * 1.4f * bingdongtime);
        zhuan();

        // Wraps the clip time manually so the walk loops even when the animation's own wrap mode
        // does not.
        if (this.GetComponent<Animation>()["zouqian"].time > this.GetComponent<Animation>()["zouqian"].length)
        {
            this.GetComponent<Animation>()["zouqian"].time -= this.GetComponent<Animation>()["zouqian"].length;
        }
    }
    void runqiankuai()
    {
        this.gameObject.GetComponent<Animation>()["zouqian"].speed = 1.3f * bingdongtime;
        this.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        moveDirection = new Vector3(0, -2, Time.deltaTime * 1.8f * bingdongtime);
        zhuan();

        if (this.GetComponent<Animation>()["zouqian"].time > this.GetComponent<Animation>()["zouqian"].length)
        {
            this.GetComponent<Animation>()["zouqian"].time -= this.GetComponent<Animation>()["zouqian"].length;
        }
    }
    void runhou()
    {
        // Backward walking uses a combined factor of 0.9 × 1.2 = 1.08 times the freeze factor for
        // both animation and movement.
        this.gameObject.GetComponent<Animation>()["zouhou"].speed = 0.9f * bingdongtime*1.2f;
        this.gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        moveDirection = new Vector3(0, -2, -Time.deltaTime * 1f * bingdongtime*1.2f);

        zhuan();

        if (this.GetComponent<Animation>()["zouhou"].time > this.GetComponent<Animation>()["zouhou"].length)
        {
            this.GetComponent<Animation>()["zouhou"].time -= this.GetComponent<Animation>()["zouhou"].length;
        }
    }
    void runzuo()
    {
        this.gameObject.GetComponent<Animation>()["zouzuo"].speed = 1 * bingdongtime;
        this.gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
        moveDirection = new Vector3(-Time.deltaTime * 1.2f * bingdongtime, -2, 0);
        zhuan();

        if (this.GetComponent<Animation>()["zouzuo"].time > this.GetComponent<Animation>()["zouzuo"].length)
        {
            this.GetComponent<Animation>()["zouzuo"].time -= this.GetComponent<Animation>()["zouzuo"].length;
        }
    }
    void runyou()
    {
        this.gameObject.GetComponent<Animation>()["zouyou"].speed = 1 * bingdongtime;
        this.gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        moveDirection = new Vector3(Time.deltaTime * 1.2f * bingdongtime, -2, 0);
        zhuan();

        if (this.GetComponent<Animation>()["zouyou"].time > this.GetComponent<Animation>()["zouyou"].length)
        {
            this.GetComponent<Animation>()["zouyou"].time -= this.GetComponent<Animation>()["zouyou"].length;
        }
    }
    public void zhuan()
    {
        if (gameObject.GetComponent<JiankeHit>().life > 0)
        {
            // The target point is flattened to this object's height so the turn is only around the
            // vertical axis.
            Vector3 v = new Vector3(target.position.x, transform.position.y, target.position.z);
            Quaternion rotation;
            rotation = new Quaternion();
            // LookRotation here faces away from the target; adding 180 degrees of yaw turns it to
            // face the target.
            rotation = Quaternion.LookRotation(transform.position - v);
            rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 180, 0);
            // Slerp by deltaTime × 6 eases the turn over several frames instead of snapping.
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 6);
        }
    }
    /// <summary>
    /// Rolls the given rotation by the horizontal mouse axis: above 0.05 it subtracts 3 × axis from
    /// z, below -0.05 it adds the opposite, otherwise it returns a fresh look rotation from cc
    /// toward this position.
    /// </summary>
    Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
    {
        if (Input.GetAxis("mouse x") * 2 > 0.1f)
        {
            rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 0, Input.GetAxis("mouse x") * 3);
        }
        else if (Input.GetAxis("mouse x") * 2 < -0.1f)
        {
            rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 0, Input.GetAxis("mouse x") * -3);
        }
        else
        {
            rotation = Quaternion.LookRotation(transform.position - cc);
        }
        return rotation;
    }
}
