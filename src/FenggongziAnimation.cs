/*
 * Moves one character, turns it toward a target and plays its animations according to the state
 * field, and runs its freeze and burn timers. FixedUpdate fixes the CharacterController shape and
 * builds moveDirection from movey and movez through the per-state methods, then adds gravity.
 * Update passes moveDirection to controller.Move and runs the freeze and burn countdowns that swap
 * the body material. The run methods scale both animation speed and step length by bingdongtime,
 * so a freeze slows motion as well as tinting the body.
 */
using UnityEngine;

public partial class FenggongziAnimation : MonoBehaviour
{
    /// <summary>
    /// Only idle and the five run states pick a per-state method while grounded; the two jump
    /// states run whether grounded or not; attack and hit take their motion straight from movey and
    /// movez and skip gravity.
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
    /*启动时被赋值的状态 */
    public Transform target;
    public Hero_State state;
    /// <summary>
    /// Applied after the local step is turned to world space; with a fixed step of 0.02 s,
    /// runqian's 0.044 forward step becomes 26.4 units per second of controller motion.
    /// </summary>
    public float speed = 600.0f;
    /*重力设定 */
    public float gravity = 2000f;
    /*设定移动矢量 */
    public Vector3 moveDirection = new Vector3();
    public float movez;
    public float movey;
    /*主角控制,在Unity中自带的控制主角移动脚本 */
    public CharacterController controller;
    float xialuotime;
    public float height;

    /// <summary>
    /// 1 means normal; any other value starts the 8-second freeze countdown in Update, which sets
    /// it back to 1 when the countdown ends.
    /// </summary>
    public float bingdongtime = (1f);
    public Material bingdongcaizhi;
    public float huoshaotime = (1f);
    public Material huoshaocaizhi;
    Material zhengchangcaizhi;
    public GameObject body;
    bool huijia;
    /* 评估值 */
    public float bingdongpd;
    /// <summary>
    /// Seconds left on the burn countdown, set back to 6 whenever it runs out while huoshaotime is
    /// below 1; while it is above zero, the end of a freeze does not restore the normal material.
    /// </summary>
    public float huoshaopd;
    /// <summary>
    /// Grows by 0.7 per second during a burn and calls FenggongziHit.huoshao on passing 1, about
    /// once every 1.43 seconds.
    /// </summary>
    float huoshaojiange;
    public float suijiqishen;
    Vector3 chushipos;
    /*动画状态设定函数 */
    void Start()
    {
        moveDirection = Vector3.zero;
        state = Hero_State.idle;
        // Random.Range with int bounds excludes the upper one, so this is one of 0.8 to 1.4 in
        // steps of 0.1; it becomes the landing clip's speed after its first 0.15 s.
        suijiqishen = Random.Range(8, 15) * 0.1f;
        chushipos = transform.position;
        // Cached so Update can put the body back after the freeze or burn material has replaced
        // it.
        zhengchangcaizhi = body.GetComponent<Renderer>().material;
    }

    void FixedUpdate()
    {
        // controller is fetched here each physics step, so Update skips controller.Move until it
        // has been set.
        controller = GetComponent<CharacterController>();
        // Apart from the hitfukong case, which leaves the controller as it is, every branch below
        // sets radius 0.3 and center (0, 1.05, 0), so the capsule shape does not depend on state,
        // grounding or the target's grounding.
        if (state == Hero_State.idle || state == Hero_State.runhou || state == Hero_State.runqian || state == Hero_State.runqiankuai || state == Hero_State.runyou || state == Hero_State.runzuo || state == Hero_State.hit)
        {
            if (gameObject.GetComponent<FenggongziHit>().state == FenggongziHit.Hero_Hit.hitfukong)
            {
              
            }
            else
            {
                if (controller.isGrounded)
                {
                    if (gameObject.GetComponent<FenggongziCaozuo>().target.GetComponent<CharacterController>().isGrounded)
                    {
                        GetComponent<CharacterController>().radius = (0.3f);
                        GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
                    }
                    if (!gameObject.GetComponent<FenggongziCaozuo>().target.GetComponent<CharacterController>().isGrounded)
                    {
                        GetComponent<CharacterController>().radius = (0.3f);
                        GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
                    }
                }
                else
                {
                    GetComponent<CharacterController>().radius = (0.3f);
                    GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
                }
            }
        }
        else
        {
            GetComponent<CharacterController>().radius = (0.3f);
            GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
        }
        if (controller.isGrounded)
        {
            // Grounded steps rebuild moveDirection from scratch: the state method writes a local
            // step, which is then turned to world space and scaled by speed; idle zeroes it, so
            // only this step's gravity is left.
            moveDirection = new Vector3(0, movey, movez);
            if (state == Hero_State.idle)
            {
                idle();
            }
            if (state == Hero_State.runqian)
            {
                runqian();
            }
            if (state == Hero_State.runhou)
            {
                runhou();
            }
            if (state == Hero_State.runzuo)
            {
                runzuo();
            }
            if (state == Hero_State.runyou)
            {
                runyou();
            }
            if (state == Hero_State.runqiankuai)
            {
                runqiankuai();
            }

            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
        }
        else
        {
            // In the air only attack and hit get fresh motion; other states keep the last step's
            // moveDirection, so horizontal speed carries over while gravity keeps lowering y.
            if (state == Hero_State.attack || state == Hero_State.hit)
            {
                moveDirection = new Vector3(0, movey, movez);
                moveDirection = transform.TransformDirection(moveDirection);
                moveDirection *= speed;
            }
        }
        // jump2 strips the horizontal part of whatever was built above, and jump3 replaces it with
        // a fixed (0, -10, 0) that is not scaled by speed.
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
            moveDirection.y -= gravity * Time.deltaTime;
        }


    }
    void Update()
    {
        if (controller)
        { controller.Move(moveDirection * Time.deltaTime * (1.0f)); }

        // Any bingdongtime other than 1 starts an 8-second countdown on its first frame and keeps
        // the freeze material on until bingdongpd reaches zero.
        if (bingdongtime != 1)
        {
            if (bingdongpd <= 0)
            {
                bingdongpd = 8;
            }
            if (bingdongpd > 0)
            {
                bingdongpd -= Time.deltaTime;
            }

            body.GetComponent<Renderer>().material = bingdongcaizhi;
        }
        // Also runs every frame when nothing is frozen, so the normal material comes back here
        // only when no burn countdown is active either.
        if (bingdongpd <= 0)
        {
            bingdongtime = 1;
            if (huoshaopd <= 0)
            {
                body.GetComponent<Renderer>().material = zhengchangcaizhi;
            }
        }
        // huoshaotime climbs 0.15 per second, so a burn starting from 0 lasts about 6.7 seconds;
        // the burn material is set after the freeze one, so it shows when both are active.
        if (huoshaotime < 1)
        {
            if (huoshaopd <= 0)
            {
                huoshaopd = 6;
            }
            if (huoshaopd > 0)
            {
                huoshaopd -= Time.deltaTime;
            }

            huoshaotime += Time.deltaTime * 0.15f;
            body.GetComponent<Renderer>().material = huoshaocaizhi;
            huoshaojiange += Time.deltaTime * 0.7f;

            // Setting 0 instead of subtracting 1 drops any overshoot, so ticks come at least about
            // 1.43 seconds apart.
            if (huoshaojiange > 1)
            {

                gameObject.GetComponent<FenggongziHit>().huoshao();
                huoshaojiange = 0;

            }

        }
        else
        {
            // Clearing these means the next burn starts with a fresh 6-second countdown and a full
            // interval before its first tick.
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
        // Plays putongdaiji while FenggongziAttack is enabled and yunxuan otherwise.
        if (gameObject.GetComponent<FenggongziAttack>().enabled)
        {
            gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.35f);
        }
        else
        {
            gameObject.GetComponent<Animation>().CrossFade("yunxuan", 0.35f);
        }
        moveDirection = Vector3.zero;
        zhuan();
    }

    void jump2()
    {
        // Holds beijidaiji at its start, with time reset to 0 every step, keeps only the vertical
        // part of the motion, and moves to jumpluodi on the first grounded step.
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        gameObject.GetComponent<Animation>()["beijidaiji"].time = 0;
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        moveDirection = new Vector3(0, moveDirection.y, 0);
        if (controller.isGrounded)
        {
            state = Hero_State.jumpluodi;
        }
    }

    void jump3()
    {

        movez = 0;
        GetComponent<Animation>().Play("beijiluodi");
        moveDirection = new Vector3(0, -10, 0);

        // The first 0.15 s plays at normal speed, then at this instance's random suijiqishen rate.
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            GetComponent<Animation>()["beijiluodi"].speed = suijiqishen;
        }
        else
        {
            GetComponent<Animation>()["beijiluodi"].speed = 1f;
        }
        // Returns to idle 0.15 s before the clip ends, earlier still by fps.ccyanchi; with a 1.5 s
        // clip and ccyanchi 0.1, that happens once time passes 1.25.
        if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)
        {
            state = Hero_State.idle;
        }
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            GetComponent<CharacterController>().radius = (0.3f);
        }
    }

    void runqian()
    {

        gameObject.GetComponent<Animation>()["zouqian"].speed = (1.1f * bingdongtime);
        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        // The y of -2 becomes -1200 after scaling, pushing the controller down each step; z is a
        // per-step distance, 0.044 for a 0.02 s step with bingdongtime 1.
        moveDirection = new Vector3(0, -2, (Time.deltaTime * 2.2f) * bingdongtime);

        zhuan();
        // Moves the clip time back by one length once it runs past the end, so a 1.0 s clip at
        // 1.03 goes on from 0.03.
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }
    void runqiankuai()
    {

        gameObject.GetComponent<Animation>()["zouqian"].speed = (1.4f * bingdongtime);
        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        moveDirection = new Vector3(0, -2, (Time.deltaTime * 2.8f) * bingdongtime);

        zhuan();
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }
    void runhou()
    {

        gameObject.GetComponent<Animation>()["zouhou"].speed = (1f * bingdongtime * 1.2f);
        gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        // The backward step is 1.4 × 1.2 = 1.68 per second of local z before scaling, against 2.2
        // for runqian and 2.8 for runqiankuai.
        moveDirection = new Vector3(0, -2, (-Time.deltaTime * 1.4f) * bingdongtime * 1.2f);

        zhuan();
        if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
        {
            GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
        }
    }

    void runzuo()
    {

        gameObject.GetComponent<Animation>()["zouzuo"].speed = (1.1f * bingdongtime);
        gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
        moveDirection = new Vector3((-Time.deltaTime * 1.8f) * bingdongtime, -2, 0);

        zhuan();
        if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
        {
            GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
        }
    }

    void runyou()
    {

        gameObject.GetComponent<Animation>()["zouyou"].speed = (1.2f * bingdongtime);
        gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        moveDirection = new Vector3((Time.deltaTime * 1.8f) * bingdongtime, -2, 0);

        zhuan();
        if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
        {
            GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
        }
    }

    /* 人物朝向转换 */
    public void zhuan()
    {
        // The target point is flattened to this object's height so only yaw changes; the rotation
        // looking from target to self, turned 180°, faces the target, and Slerp by deltaTime × 6
        // closes 12% of the remaining angle per 0.02 s step.
        Vector3 t = new Vector3(target.position.x, transform.position.y, target.position.z);
        Quaternion rotation = default(Quaternion);
        rotation = Quaternion.LookRotation(transform.position - t);
        rotation.eulerAngles += new Vector3(0, 180, 0);
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * (6.0f));
    }
    /* 人物倾斜 */
    Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
    {
        // Both branches lower the z angle by three times the axis once it passes ±0.05 (0.5 gives
        // −1.5°, −0.5 gives +1.5°); inside that band the rotation is replaced by one pointing
        // along the direction from cc to this object.
        if (Input.GetAxis("mouse x") * 2 > 0.1f)
        {
            rotation.eulerAngles -= new Vector3(0, 0, Input.GetAxis("mouse x") * (3.0f));
        }
        else if (Input.GetAxis("mouse x") * 2 < -0.1f)
        {
            rotation.eulerAngles += new Vector3(0, 0, Input.GetAxis("mouse x") * (-3.0f));
        }
        else
        {
            rotation = Quaternion.LookRotation(transform.position - cc);
        }
        return rotation;
    }
}
