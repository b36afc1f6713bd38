/*
 * Each physics step, moves a CharacterController according to the Hero_State in state and
 * cross-fades the animation that goes with it. FixedUpdate first builds a local vector from movey
 * and movez. The handler for the current state may replace that vector and turn the body.
 * FixedUpdate then converts the vector to world space, scales it by speed, adds gravity except in
 * attack and hit, and calls Move. Several handlers put state back to idle shortly before their
 * clip ends. Update removes the object once the static Shaerdan_banHit.life drops below zero.
 */
using UnityEngine;

public class Shaerdan_banAnimation : MonoBehaviour
{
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
        die,
        xiuxiandaiji
    }

    public Transform target;
    public Hero_State state;

    public float speed = 600f;
    public float gravity = 2000;
    public float movez;
    public float movey;
    /// <summary>
    /// Rebuilt at the start of every FixedUpdate, so it carries nothing from one step to the next.
    /// </summary>
    private Vector3 moveDirection = Vector3.zero;
    public CharacterController controller;
    private float xialuotime;

    public GameObject caizhi1;
    public GameObject caizhi2;
    public GameObject caizhi3;

    // Use this for initialization
    private void Start()
    {
        moveDirection = Vector3.zero;
        state = Hero_State.idle;
    }

    private void FixedUpdate()
    {
        // Fetched again every step, which replaces any controller assigned in the Inspector.
        controller = GetComponent<CharacterController>();
        // States with no handler below (attack, hit, die and the two jump states) move by this
        // default vector.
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
        else if(state == Hero_State.runzuo)
        {
            runzuo();
        }
        else if(state == Hero_State.runyou)
        {
            runyou();
        }
        else if (state == Hero_State.runqiankuai)
        {
            runqiankuai();
        }
        else if (state == Hero_State.xiuxiandaiji)
        {
            idle1();
        }
        // Handlers write local-space values. Converting here means positive z follows the body's
        // facing. For example, runqiankuai gives z = 0.02 * 1.5 = 0.03 at deltaTime 0.02, then 18
        // after speed, then 0.36 units once Move multiplies by deltaTime.
        moveDirection = transform.TransformDirection(moveDirection);
        moveDirection *= speed;

        // These run after scaling. jump2 and jump3 leave moveDirection alone, so the jump states
        // move by the scaled movey/movez vector.
        if (state == Hero_State.jumpdaiji)
        {
            jump2();
        }
        else if (state == Hero_State.jumpluodi)
        {
            jump3();
        }

        // Gravity is added after the speed multiply, so it is not scaled by speed. It adds 2000 *
        // 0.02 = 40 downward per step before Move's own deltaTime factor.
        if (state != Hero_State.attack && state != Hero_State.hit)
        { moveDirection.y -= gravity * Time.deltaTime; }
        controller.Move(moveDirection * Time.deltaTime);
    }

    private void Update()
    {
        // A life of exactly zero does not trigger this; only negative values do.
        if (Shaerdan_banHit.life < 0)
        {
            Destroy(gameObject);
        }
        if (Shaerdan_banHit.life < 0)
        {
            gameObject.GetComponent<HeadLookController>().enabled = false;
        }
    }

    private void idle()
    {
        // Picks between two idle clips using the chaiqiaopd flag on the Shaerdan_banAttack
        // component.
        if (!gameObject.GetComponent<Shaerdan_banAttack>().chaiqiaopd)
        {
            gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.5f);
        }
        else { gameObject.GetComponent<Animation>().CrossFade("chaiqiao_daiji", 0.5f); }
        // A zero vector leaves only gravity acting in this state.
        moveDirection = Vector3.zero;
    }

    private void idle1()
    {
        // Clearing movez keeps the default vector from carrying forward motion once state is back
        // to idle.
        movez = 0;
        gameObject.GetComponent<Animation>().CrossFade("xiuxiandaiji", 0.5f);
        // Returns to idle 0.5 s plus fps.ccyanchi before the clip ends. With a 3 s clip and
        // ccyanchi 0.1, that happens once time passes 2.4.
        if (GetComponent<Animation>()["xiuxiandaiji"].time > GetComponent<Animation>()["xiuxiandaiji"].length - 0.5f - fps.ccyanchi)
        {
            GetComponent<Shaerdan_banCaozuo>().idletime = 1;
            state = Hero_State.idle;
        }
        if (GetComponent<Animation>()["xiuxiandaiji"].time>1.5f)
        {
            // Called on every physics step while the clip time is past 1.5 s, not just once.
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.3f, 3);
        }
    }

    private void jump2()
    {
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        // The capsule is shrunk while in this state; nothing in this class restores the height.
        GetComponent<CharacterController>().height = 0.04f;
        // isGrounded reflects the previous Move, so the switch to jumpluodi comes one step after
        // touching ground.
        if (controller.isGrounded)
        {
            state = Hero_State.jumpluodi;
        }
    }
    private void jump3()
    {
        MouseLookcc.layuan = false;
        movez = 0;
        // Play restarts the clip without blending. The state ends 0.15 s plus fps.ccyanchi before
        // the clip's end.
        GetComponent<Animation>().Play("beijiluodi");
        if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)
        {
            state = Hero_State.idle;
        }
    }
    private void runqian()
    {
        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        // Within the two time windows 0.2–0.4 s and 1.4–1.6 s, both the clip and forward motion
        // slow and the body does not turn. Outside them, forward z is five times larger and zhuan
        // steers toward target.
        if (GetComponent<Animation>()["zouqian"].time > 0.2f && GetComponent<Animation>()["zouqian"].time < 0.4f ||
            GetComponent<Animation>()["zouqian"].time > 1.4f && GetComponent<Animation>()["zouqian"].time < 1.6f)
        {
            gameObject.GetComponent<Animation>()["zouqian"].speed = 0.7f;
            // The y of -20 pushes the body downward each step, on top of gravity.
            moveDirection = new Vector3(0, -20, Time.deltaTime * 0.5f);
        }
        else
        {
            gameObject.GetComponent<Animation>()["zouqian"].speed = 0.8f;
            moveDirection = new Vector3(0, -20, Time.deltaTime * 2.5f);
            zhuan();
        }
        // Wraps the time manually so the windows above repeat each cycle. For example, a time of
        // 1.85 with length 1.8 becomes 0.05.
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }
    private void runqiankuai()
    {
        gameObject.GetComponent<Animation>()["zouqian"].speed = 0.6f;
        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        moveDirection = new Vector3(0, -20, Time.deltaTime * 1.5f);
        zhuan();
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }
    private void runhou()
    {
        gameObject.GetComponent<Animation>()["zouhou"].speed = 0.6f;
        gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.5f);
        // Negative z moves the body backward while zhuan still keeps it facing target.
        moveDirection = new Vector3(0, -20, -Time.deltaTime * 1.5f);
        zhuan();
    }
    private void runzuo()
    {
        gameObject.GetComponent<Animation>()["zouzuo"].speed = 0.7f;
        gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.5f);
        if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length - 0.5f - fps.ccyanchi)
        {
            GetComponent<Shaerdan_banCaozuo>().idletime = 1;
            state = Hero_State.idle;
        }
        // Yaw changes by 55 degrees per second. runzuo decreases it and runyou increases it, until
        // the clip nears its end and state returns to idle.
        gameObject.transform.eulerAngles -= new Vector3(0, Time.deltaTime * 55, 0);
    }
    private void runyou()
    {
        gameObject.GetComponent<Animation>()["zouyou"].speed = 0.7f;
        gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.5f);
        if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length - 0.5f - fps.ccyanchi)
        {
            GetComponent<Shaerdan_banCaozuo>().idletime = 1;
            state = Hero_State.idle;
        }
        gameObject.transform.eulerAngles -= new Vector3(0, -Time.deltaTime * 55, 0);
    }

    public void zhuan()
    {
        // Flattening target to this object's height keeps the turn to yaw only.
        Vector3 targetPosition = new Vector3(target.position.x, transform.position.y, target.position.z);
        Quaternion rotation;
        rotation = new Quaternion();
        // LookRotation points from target to self; the added 180 degrees of yaw turns it to face
        // target. Slerp by deltaTime * 2 eases toward that each call.
        rotation = Quaternion.LookRotation(transform.position - targetPosition);
        rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 180, 0);
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 2);
    }
    /// <summary>
    /// Mouse x values beyond ±0.05 change the roll by three times the axis value, lowering it for
    /// rightward input and raising it for leftward. Otherwise it returns a look rotation pointing
    /// from cc to this object.
    /// </summary>
    private Quaternion qingxieshenti(Quaternion rotation,Vector3 cc)
    {
        if (Input.GetAxis("mouse x") * 2 > 0.1f)
        {
            rotation.eulerAngles -= new Vector3(0, 0, Input.GetAxis("mouse x") * 3);
        }
        else if (Input.GetAxis("mouse x") * 2 < -0.1f)
        {
            rotation.eulerAngles += new Vector3(0, 0, Input.GetAxis("mouse x") * -3);
        }
        else
        {
            rotation = Quaternion.LookRotation(transform.position - cc);
        }
        return rotation;
    }
}
