/*
 * Moves a CharacterController-driven character each frame according to a state value. Grounded
 * idle and run states pick a clip and a local step, the jump states play a held clip and then a
 * landing clip, and attack and hit reuse movey and movez, which HouziAttack writes from its clip
 * timing. The step is turned to world space, scaled by speed, pulled down by gravity except in
 * attack and hit, and applied only while the NavMeshAgent is disabled. Two timed counters swap the
 * body material, and one of them calls HouziHit.huoshao at intervals, while bingdongtime scales
 * clip and step speeds. Nothing runs while HouziCaozuo.chuchang is true.
 */
using System;
using UnityEngine;
using UnityEngine.AI;

public partial class HouziAnimation : MonoBehaviour
{
    /// <summary>
    /// Update dispatches on this value. Idle and the five run states are handled only while
    /// grounded, jumpdaiji and jumpluodi are handled in any case, and attack and hit get no
    /// gravity; die has no branch in this class.
    /// </summary>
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

    public Transform target;

    public HouziAnimation.Hero_State state;

    /// <summary>
    /// Multiplier applied after the local step is turned to world space. For example, runqian's
    /// forward 1/60 becomes 10, and Update then moves by 10 * deltaTime * 0.3, about 0.05 per frame
    /// at 60 fps.
    /// </summary>
    public float speed = 600f;

    /// <summary>
    /// Update subtracts gravity * deltaTime * 2.6 from the y step, about 86.7 at a 1/60 s frame.
    /// </summary>
    public float gravity = 2000f;

    public Vector3 moveDirection = default(Vector3);

    /// <summary>
    /// Local forward and vertical step used as the grounded base and for attack and hit;
    /// HouziAttack sets them from clip time, and jump3 zeroes movez.
    /// </summary>
    public float movez;

    public float movey;

    public CharacterController controller;

    private float xialuotime;

    public float height;

    /// <summary>
    /// A value of 1 means no effect. Any other value arms the 8 s bingdongpd countdown in Update
    /// and scales run and attack clip speeds and steps, and HouziAttack skips its update while this
    /// is exactly 0.1f.
    /// </summary>
    public float bingdongtime = 1f;

    public Material bingdongcaizhi;

    /// <summary>
    /// Below 1 keeps huoshaocaizhi and the interval calls running. Update raises it by 0.15 per
    /// second until it reaches 1, so a start at 0 lasts about 6.7 s.
    /// </summary>
    public float huoshaotime = 1f;

    public Material huoshaocaizhi;

    /// <summary>
    /// Material read in Start so it can be put back once both countdowns have run out.
    /// </summary>
    private Material zhengchangcaizhi;

    public GameObject body;

    private bool huijia;

    /// <summary>
    /// Seconds accumulated while the NavMeshAgent is disabled; it gates controller movement in
    /// Update.
    /// </summary>
    private float movebug;

    /// <summary>
    /// Seconds left on the bingdong countdown; 0 or less means it is not running.
    /// </summary>
    public float bingdongpd;

    /// <summary>
    /// Seconds left on the huoshao countdown, armed at 6; 0 or less means it is not running.
    /// </summary>
    public float huoshaopd;

    /// <summary>
    /// Grows by 0.7 per second while huoshaotime is below 1 and fires HouziHit.huoshao when it
    /// passes 1, about every 1.43 s.
    /// </summary>
    private float huoshaojiange;

    /// <summary>
    /// Landing clip speed after the clip's first 0.15 s. Random.Range with ints excludes the upper
    /// bound, so this is 0.8 to 1.4 in steps of 0.1.
    /// </summary>
    public float suijiqishen;
    Vector3 chushipos;

    private void Start()
    {
        this.moveDirection = Vector3.zero;

        this.state = HouziAnimation.Hero_State.idle;

        this.suijiqishen = UnityEngine.Random.Range(8, 15) * 0.1f;

        this.chushipos = base.gameObject.transform.position;

        this.zhengchangcaizhi = this.body.GetComponent<Renderer>().material;
    }

    private void Update()
    {
        // While HouziCaozuo.chuchang is true, no movement, state handling or status timers run.
        if (base.gameObject.GetComponent<HouziCaozuo>().chuchang)
        {
            return;
        }

        this.controller = base.GetComponent<CharacterController>();

        // Each branch that assigns here sets radius 0.015 and center y 0.021. During
        // HouziHit.hitfukong in these states nothing is assigned, and the shape stays as it was.
        if(this.state == HouziAnimation.Hero_State.idle || this.state == HouziAnimation.Hero_State.runhou || this.state == HouziAnimation.Hero_State.runqian || this.state == HouziAnimation.Hero_State.runqiankuai || this.state == HouziAnimation.Hero_State.runyou || this.state == HouziAnimation.Hero_State.runzuo || this.state == HouziAnimation.Hero_State.hit)
        {
            if (base.gameObject.GetComponent<HouziHit>().state != HouziHit.Hero_Hit.hitfukong)
            {
                if (this.controller.isGrounded)
                {
                    if (!base.gameObject.GetComponent<HouziCaozuo>().target.GetComponent<CharacterController>().isGrounded)
                    {
                        base.GetComponent<CharacterController>().radius = 0.015f;

                        base.GetComponent<CharacterController>().center = new Vector3(0f, 0.021f, 0f);
                    }
                    else
                    {
                        base.GetComponent<CharacterController>().radius = 0.015f;

                        base.GetComponent<CharacterController>().center = new Vector3(0f, 0.021f, 0f);
                    }
                }
                else
                {
                    base.GetComponent<CharacterController>().radius = 0.015f;

                    base.GetComponent<CharacterController>().center = new Vector3(0f, 0.021f, 0f);
                }
            }
        }
        else
        {
            base.GetComponent<CharacterController>().radius = 0.015f;

            base.GetComponent<CharacterController>().center = new Vector3(0f, 0.021f, 0f);
        }

        // Grounded, the step is rebuilt from movey and movez every frame, so the gravity
        // subtracted below never accumulates there; idle and the run methods then replace it.
        if (this.controller.isGrounded)
        {
            this.moveDirection = new Vector3(0f, this.movey, this.movez);

            if (this.state == HouziAnimation.Hero_State.idle)
            {
                this.idle();
            }
            else if (this.state == HouziAnimation.Hero_State.runqian)
            {
                this.runqian();
            }
            else if (this.state == HouziAnimation.Hero_State.runhou)
            {
                this.runhou();
            }
            else if (this.state == HouziAnimation.Hero_State.runzuo)
            {
                this.runzuo();
            }
            else if (this.state == HouziAnimation.Hero_State.runyou)
            {
                this.runyou();
            }
            else if (this.state == HouziAnimation.Hero_State.runqiankuai)
            {
                this.runqiankuai();
            }

            // TransformDirection applies the character's rotation, which zhuan keeps toward
            // target, so z is forward and x is sideways relative to facing.
            this.moveDirection = base.transform.TransformDirection(this.moveDirection);

            this.moveDirection *= this.speed;
        }
        else if (this.state == HouziAnimation.Hero_State.attack || this.state == HouziAnimation.Hero_State.hit)
        {
            this.moveDirection = new Vector3(0f, this.movey, this.movez);

            this.moveDirection = base.transform.TransformDirection(this.moveDirection);

            this.moveDirection *= this.speed;
        }
        // Jump states run whether or not grounded. jump3 sets moveDirection to (0, -10, 0), which
        // is not transformed or scaled by speed, before gravity is applied.
        if (state == HouziAnimation.Hero_State.jumpdaiji)
        {
            this.jump2();
        }
        else if (this.state == HouziAnimation.Hero_State.jumpluodi)
        {
            this.jump3();
        }

        // Attack and hit get no gravity, so the y from movey is applied as computed.
        if (this.state != HouziAnimation.Hero_State.attack && this.state != HouziAnimation.Hero_State.hit)
        {
            this.moveDirection.y -= this.gravity * Time.deltaTime * 2.6f;
        }

        // Movement happens only with the NavMeshAgent disabled. While movebug is below 1.6,
        // nothing moves and deltaTime is added twice per frame, so that wait lasts about 0.8 s;
        // between 1.6 and 4.6 every state moves, and after 4.6 idle stays put.
        if (!base.gameObject.GetComponent<NavMeshAgent>().enabled)
        {
            this.movebug += Time.deltaTime;

            if (this.movebug > 4.6f)
            {
                if (this.state != HouziAnimation.Hero_State.idle)
                {
                    this.controller.Move(this.moveDirection * Time.deltaTime * 0.3f);
                }
            }
            else if (this.movebug > 1.6f)
            {
                this.controller.Move(this.moveDirection * Time.deltaTime * 0.3f);
            }
            else
            {
                this.movebug += Time.deltaTime;
            }
        }

        // A bingdongtime other than 1 arms the 8 s countdown once and sets bingdongcaizhi each
        // frame. When the countdown reaches zero, the next block resets bingdongtime to 1.
        if (this.bingdongtime != 1f)
        {
            if (this.bingdongpd <= 0f)
            {
                this.bingdongpd = 8f;
            }

            if (this.bingdongpd > 0f)
            {
                this.bingdongpd -= Time.deltaTime;
            }

            this.body.GetComponent<Renderer>().material = this.bingdongcaizhi;
        }
        // This also runs every frame while nothing is active, setting the normal material unless
        // the huoshao countdown is still running.
        if (this.bingdongpd <= 0f)
        {
            this.bingdongtime = 1f;

            if (this.huoshaopd <= 0f)
            {
                this.body.GetComponent<Renderer>().material = this.zhengchangcaizhi;
            }
        }

        // This block runs after the bingdong block, so when both are active huoshaocaizhi is the
        // material left for the frame.
        if (this.huoshaotime < 1f)
        {
            if (this.huoshaopd <= 0f)
            {
                this.huoshaopd = 6f;
            }

            if (this.huoshaopd > 0f)
            {
                this.huoshaopd -= Time.deltaTime;
            }

            this.huoshaotime += Time.deltaTime * 0.15f;

            this.body.GetComponent<Renderer>().material = this.huoshaocaizhi;

            this.huoshaojiange += Time.deltaTime * 0.7f;

            if (this.huoshaojiange > 1f)
            {
                base.gameObject.GetComponent<HouziHit>().huoshao();

                this.huoshaojiange = 0f;
            }
        }
        else
        {
            // Once huoshaotime is 1 or more, all its counters reset, and the normal material
            // returns only if bingdongpd has also run out.
            this.huoshaopd = 0f;

            this.huoshaojiange = 0f;

            this.huoshaotime = 1f;

            if (this.bingdongpd <= 0f)
            {
                this.body.GetComponent<Renderer>().material = this.zhengchangcaizhi;
            }
        }
    }

    private void idle()
    {
        // With a zero step, only gravity from Update moves the character while idle, and zhuan
        // keeps turning it toward target.
        base.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);

        this.moveDirection = Vector3.zero;

        this.zhuan();
    }

    private void jump2()
    {
        // Resetting time to 0 on every call holds beijidaiji at its first frame while airborne;
        // touching ground switches to jumpluodi.
        base.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;

        base.gameObject.GetComponent<Animation>()["beijidaiji"].time = 0f;

        base.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);

        base.GetComponent<CharacterController>().height = 0.04f;

        if (this.controller.isGrounded)
        {
            this.state = HouziAnimation.Hero_State.jumpluodi;
        }
    }

    private void jump3()
    {
        this.movez = 0f;

        // Play is called every frame, but Animation.Play does not rewind a clip that is already
        // playing, so the clip time keeps advancing.
        base.GetComponent<Animation>().Play("beijiluodi");

        this.moveDirection = new Vector3(0f, -10f, 0f);

        // The first 0.15 s play at speed 1 and the rest at suijiqishen, so landing recovery length
        // differs per instance.
        if (base.GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            base.GetComponent<Animation>()["beijiluodi"].speed = this.suijiqishen;
        }
        else
        {
            base.GetComponent<Animation>()["beijiluodi"].speed = 1f;
        }

        // The state returns to idle 0.15 s plus fps.ccyanchi before the clip ends; for example, a
        // 1 s clip with ccyanchi 0 hands back at 0.85 s.
        if (base.GetComponent<Animation>()["beijiluodi"].time > base.GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)
        {
            this.state = HouziAnimation.Hero_State.idle;
        }

        if (base.GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            base.GetComponent<CharacterController>().radius = 0.015f;
        }
    }

    /// <summary>
    /// All run methods scale clip speed and step size by bingdongtime, so a freeze slows animation
    /// and motion together. The step is the one a frame of 1/60 s made; Update multiplies by deltaTime.
    /// </summary>
    private void runqian()
    {
        base.gameObject.GetComponent<Animation>()["zouqian"].speed = 1.1f * this.bingdongtime;

        base.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);

        this.moveDirection = new Vector3(0f, -2f, 1f / 60f * this.bingdongtime);

        this.zhuan();

        // Wraps clip time back by one length when it overruns; for example, 1.02 on a 1 s clip
        // becomes 0.02.
        if (base.GetComponent<Animation>()["zouqian"].time > base.GetComponent<Animation>()["zouqian"].length)
        {
            base.GetComponent<Animation>()["zouqian"].time -= base.GetComponent<Animation>()["zouqian"].length;
        }
    }

    /// <summary>
    /// Same as runqian but with double clip speed and twice the forward step.
    /// </summary>
    private void runqiankuai()
    {
        base.gameObject.GetComponent<Animation>()["zouqian"].speed = 2f * this.bingdongtime;

        base.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);

        this.moveDirection = new Vector3(0f, -2f, 2f / 60f * this.bingdongtime);

        this.zhuan();

        if (base.GetComponent<Animation>()["zouqian"].time > base.GetComponent<Animation>()["zouqian"].length)
        {
            base.GetComponent<Animation>()["zouqian"].time -= base.GetComponent<Animation>()["zouqian"].length;
        }
    }

    /// <summary>
    /// Backward step at 0.6 of runqian's step, with zouhou playing at 0.9 speed.
    /// </summary>
    private void runhou()
    {
        base.gameObject.GetComponent<Animation>()["zouhou"].speed = 0.9f * this.bingdongtime;

        base.gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);

        this.moveDirection = new Vector3(0f, -2f, -0.6f / 60f * this.bingdongtime);

        this.zhuan();

        if (base.GetComponent<Animation>()["zouhou"].time > base.GetComponent<Animation>()["zouhou"].length)
        {
            base.GetComponent<Animation>()["zouhou"].time -= base.GetComponent<Animation>()["zouhou"].length;
        }
    }

    /// <summary>
    /// Step along local x, negative for zouzuo; runyou mirrors it with positive x.
    /// </summary>
    private void runzuo()
    {
        base.gameObject.GetComponent<Animation>()["zouzuo"].speed = 1.1f * this.bingdongtime;

        base.gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);

        this.moveDirection = new Vector3(-0.9f / 60f * this.bingdongtime, -2f, 0f);

        this.zhuan();

        if (base.GetComponent<Animation>()["zouzuo"].time > base.GetComponent<Animation>()["zouzuo"].length)
        {
            base.GetComponent<Animation>()["zouzuo"].time -= base.GetComponent<Animation>()["zouzuo"].length;
        }
    }

    private void runyou()
    {
        base.gameObject.GetComponent<Animation>()["zouyou"].speed = 1.1f * this.bingdongtime;

        base.gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);

        this.moveDirection = new Vector3(0.9f / 60f * this.bingdongtime, -2f, 0f);

        this.zhuan();

        if (base.GetComponent<Animation>()["zouyou"].time > base.GetComponent<Animation>()["zouyou"].length)
        {
            base.GetComponent<Animation>()["zouyou"].time -= base.GetComponent<Animation>()["zouyou"].length;
        }
    }

    /// <summary>
    /// Builds a look rotation from target toward this object on a flat plane at this object's
    /// height, then adds 180° of yaw so it faces the target. Slerp by deltaTime * 6 covers about
    /// 10% of the remaining angle per frame at 60 fps. If target is directly above or below,
    /// LookRotation receives a zero vector.
    /// </summary>
    public void zhuan()
    {
        Vector3 vector = new Vector3(this.target.position.x, base.transform.position.y, this.target.position.z);

        Quaternion quaternion = default(Quaternion);

        quaternion = Quaternion.LookRotation(base.transform.position - vector);

        quaternion.eulerAngles = quaternion.eulerAngles + new Vector3(0f, 180f, 0f);

        base.transform.rotation = Quaternion.Slerp(base.transform.rotation, quaternion, Time.deltaTime * 6f);
    }

    private Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
    {
        if (Input.GetAxis("mouse x") * 2f > 0.1f)
        {
            rotation.eulerAngles = rotation.eulerAngles - new Vector3(0f, 0f, Input.GetAxis("mouse x") * 3f);
        }
        else if (Input.GetAxis("mouse x") * 2f < -0.1f)
        {
            rotation.eulerAngles = rotation.eulerAngles + new Vector3(0f, 0f, Input.GetAxis("mouse x") * -3f);
        }
        else
        {
            rotation = Quaternion.LookRotation(base.transform.position - cc);
        }

        return rotation;
    }
}
