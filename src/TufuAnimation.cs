/*
 * Moves a CharacterController-driven enemy each physics step by choosing a routine for the current
 * Hero_State. That routine sets an animation and a local move vector. FixedUpdate then turns the
 * vector into world space, scales it by speed, applies gravity and calls controller.Move with
 * global multipliers from zhuangtai. State is written by other code, and jump2 and jump3 change it
 * here. The class reads flags and the target from the sibling TufuCaozuo component each step, so
 * that component must exist on the same GameObject.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class TufuAnimation : MonoBehaviour {

public Transform target;
public Hero_State state;
/// <summary>
/// FixedUpdate has a grounded routine only for idle, xuruo, pomu and the eight run states, and a
/// separate branch for jumpdaiji and jumpluodi. In the remaining states the grounded vector stays
/// the (0, movey, movez) base.
/// </summary>
public enum Hero_State
{
    idle,
    runqian,
    runqiankuai,
    runqiankuai_chishi,
    runhou,
    runhoukuai,
    runzuo,
    runzuokuai,
    runyou,
    runyoukuai,
    jumpdaiji,
    jumpluodi,
    attack,
    hit,
    die,
    xuruo,
    pomu, touporoll,
}
/// <summary>
/// Applied after TransformDirection on the ground, and in the air only for attack and hit.
/// </summary>
public float speed = 600; //标准速度
public float gravity = 2000.0f; //重力
/// <summary>
/// Together with movey, the local base vector copied into moveDirection at the start of each
/// grounded step before any state routine overrides it.
/// </summary>
public float movez;
public float movey;
public CharacterController controller;
private GameObject pifu;
private GameObject pifuobj;
private float xialuotime;
public float height;
public float bingdongtime = 1;
public Material bingdongcaizhi;
public float huoshaotime = 1;
public Material huoshaocaizhi;
private Material zhengchangcaizhi;
public GameObject[] body;
private bool huijia;
private float movebug;
/// <summary>
/// Multiplier on every Move call. A value below 1 holds until timejiansu runs out, then eases back
/// to 1.
/// </summary>
public float jiansu = 1;
public float timejiansu;
public float bingdongpd;
public float huoshaopd;
private float huoshaojiange;
/// <summary>
/// Random.Range with int arguments excludes the upper bound, so this is one of 0.8 to 1.4 in steps
/// of 0.1. jump3 uses it to vary how fast the landing animation plays.
/// </summary>
public float suijiqishen;
Vector3 chushipos, moveDirection;
void Start()
{
    moveDirection = Vector3.zero;
    state = Hero_State.idle;
    suijiqishen = UnityEngine.Random.Range(8, 15) * 0.1f;
    chushipos = gameObject.transform.position;

}
void FixedUpdate()
{
    // Example: jiansu 0.5, timejiansu 0.5. The value stays at 0.5 for half a second, then each
    // step closes part of the gap to 1 and snaps to exactly 1 once above 0.95.
    if (jiansu < 1)
    {
        timejiansu -= Time.deltaTime * 1f;
        if (timejiansu < 0)
        {

            jiansu = Mathf.Lerp(jiansu, 1 , Time.deltaTime*1f);
            if (jiansu > 0.95f)
            {
                jiansu = 1;
                timejiansu = 0;
            }
        }
    }
    // While chuchang is set, nothing below runs: no state routine, no gravity and no Move. Only
    // the jiansu recovery above still advances.
    if (gameObject.GetComponent<TufuCaozuo>().chuchang)
        return;
    if (gameObject.GetComponent<TufuCaozuo>().chuchangwuqi && !gameObject.GetComponent<TufuCaozuo>().chuchangwuqi.activeSelf)
        gameObject.GetComponent<TufuCaozuo>().chuchangwuqi.SetActive(true);
    // Re-read every step because zhuan and jump2 rely on this field being assigned.
    controller = GetComponent<CharacterController>();
    if (controller.isGrounded)
    {
        // The layer is 8 on the ground and 13 in the air. It is also 13 on the ground while the
        // target's controller is airborne and the target is in neither zhongjie1 attack state.
        gameObject.layer = 8;
        if (gameObject.GetComponent<TufuCaozuo>().target && gameObject.GetComponent<TufuCaozuo>().target.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<TufuCaozuo>().target.GetComponent<PersonAnimation_nan1>().controller && !gameObject.GetComponent<TufuCaozuo>().target.GetComponent<PersonAnimation_nan1>().controller.isGrounded && gameObject.GetComponent<TufuCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1 && gameObject.GetComponent<TufuCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1_fangli)
            gameObject.layer = 13;
        moveDirection = new Vector3(0, movey, movez);

        if (state == Hero_State.idle)
            idle();
        else if (state == Hero_State.xuruo)
            xuruo();
        else if (state == Hero_State.pomu)
            pomu();
        else if (state == Hero_State.runqian)
            runqian();
        else if (state == Hero_State.runhou)
            runhou();
        else if (state == Hero_State.runhoukuai)
            runhoukuai();
        else if (state == Hero_State.runzuo)
            runzuo();
        else if (state == Hero_State.runzuokuai)
            runzuokuai();
        else if (state == Hero_State.runyou)
            runyou();
        else if (state == Hero_State.runyoukuai)
            runyoukuai();
        else if (state == Hero_State.runqiankuai)
            runqiankuai();
        else if (state == Hero_State.runqiankuai_chishi)
            runqiankuai_chishi();
        // Only the horizontal parts are cleared, so vertical motion and the later gravity still
        // apply.
        if (gameObject.GetComponent<TufuCaozuo>().lianwang && state != Hero_State.hit)
        {
            moveDirection.x = 0;
            moveDirection.z = 0;
        }
        // zhuan has already turned the transform this step, so the local vector follows the new
        // facing.
        moveDirection = transform.TransformDirection(moveDirection);
        moveDirection *= speed;
    }
    else
    {

        gameObject.layer = 13;
        // In the air only attack and hit rebuild the vector. Every other state keeps last step's
        // moveDirection, so horizontal velocity carries over while gravity keeps building on y.
        if (state == Hero_State.attack || state == Hero_State.hit)
        {
            moveDirection = new Vector3(0, movey, movez);
            if (gameObject.GetComponent<TufuCaozuo>().lianwang&&state != Hero_State.hit)
            {
                moveDirection.x = 0;
                moveDirection.z = 0;
            }
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
        }
        else
        {
        }
      
    }
    // These run after the conversion to world space, so the vectors they set are neither rotated
    // nor multiplied by speed.
    if (state == Hero_State.jumpdaiji)
        jump2();
    else if (state == Hero_State.jumpluodi)
        jump3();
    // Example: gravity 2000, step 0.02 and a multiplier of 1 lower y by 2000 × 0.02 × 4.1 = 164
    // each step.
    if (state != Hero_State.attack && state != Hero_State.hit && !gameObject.GetComponent<TufuCaozuo>().chuchang_new)
        moveDirection.y -= gravity * Time.deltaTime * 1f*4.1f* zhuangtai.ysbs_zhongli;
    // Below 0.6 the else branches add the step time a second time, so the first 0.6 seconds pass
    // at double rate. kaichangdh jumps the timer straight past 4.6.
    movebug += Time.deltaTime;
    if (gameObject.GetComponent<TufuCaozuo>().kaichangdh)
    {
        movebug = 5;
    }
    // With a NavMeshAgent present and enabled, this component never calls Move. The disabled case
    // runs the same timer logic as having no agent.
    if (gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>())
    {
        if (!gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled)
        {
            if (movebug > 4.6f)
            {
                if (state != Hero_State.idle)
                {
                    // Past 4.6 the idle state no longer moves, so gravity builds on y without
                    // being applied.
                    controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs  * zhuangtai.shijianzanting * jiansu);

                }
            }
            else if (movebug > 0.6f)
            {
                controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting * jiansu);

            }
            else
            {
                movebug += Time.deltaTime;
            }
        }
    }else
    if (movebug > 4.6f)
    {
        if (state != Hero_State.idle)
        {
            controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs  * zhuangtai.shijianzanting * jiansu);

        }
    }
    else if (movebug > 0.6f)
    {
        controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs  * zhuangtai.shijianzanting * jiansu);

    }
    else
    {
        movebug += Time.deltaTime;
    }


}
/// <summary>
/// The clip time is wrapped by hand back to 0 once it runs past the clip length.
/// </summary>
void idle()
{
    GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);

    moveDirection = Vector3.zero;

    GetComponent<Animation>()["putongdaiji"].speed = 1.0f * zhuangtai.shijianzanting;
    if (GetComponent<Animation>()["putongdaiji"].time > GetComponent<Animation>()["putongdaiji"].length)
    {
        GetComponent<Animation>()["putongdaiji"].time = 0f;
    }

}
void xuruo()
{

    GetComponent<Animation>().CrossFade("xuruo", 0.2f);

    moveDirection = Vector3.zero;

}
void pomu()
{

    GetComponent<Animation>().CrossFade("pomu", 0.2f);

    moveDirection = Vector3.zero;

}
/// <summary>
/// Resetting the time to 0 every step holds the first frame while airborne. Only the vertical
/// velocity is kept. The switch to landing uses the grounded result of the previous Move.
/// </summary>
void jump2()
{
    GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
    GetComponent<Animation>()["beijidaiji"].time = 0;
    GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
    moveDirection = new Vector3(0f, moveDirection.y,0);

    if (controller.isGrounded)
        state = Hero_State.jumpluodi;

}
/// <summary>
/// The fixed downward y of -10 keeps the controller pressed to the ground during the landing.
/// </summary>
void jump3()
{
    movez = 0;
    GetComponent<Animation>().Play("beijiluodi");
    moveDirection = new Vector3(0f, -10, 0f);
    // The first 0.15 seconds play at normal speed, then at suijiqishen × 2, which is 1.6 to 2.8.
    if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
    {
        GetComponent<Animation>()["beijiluodi"].speed = suijiqishen * 2f * zhuangtai.shijianzanting;
    }
    else
    {
        GetComponent<Animation>()["beijiluodi"].speed = 1f * zhuangtai.shijianzanting;
    }
    // Example: with a clip length of 2 and fps.ccyanchi of 0, the state returns to idle once the
    // time passes 1.85.
    if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)
        state = Hero_State.idle;

}
/// <summary>
/// Worked step: dt 0.02, bingdongtime 1 gives z = 0.02 × 8 × 0.38 = 0.0608. Times speed 600 that is
/// 36.48, and Move's dt × 0.3 then gives about 0.22 units. Because dt enters twice, the distance
/// per second depends on step length.
/// </summary>
void runqian()
{
    GetComponent<Animation>()["zouqian"].speed = 1.08f * bingdongtime * zhuangtai.shijianzanting;
    GetComponent<Animation>().CrossFade("zouqian", 0.2f);
    // Inside the clip windows 0.15–0.3 s and 1.1–1.25 s, forward speed drops to 0.05 from 0.38.
    if (GetComponent<Animation>()["zouqian"].time > 0.15f && GetComponent<Animation>()["zouqian"].time < 0.3f || GetComponent<Animation>()["zouqian"].time > 1.1f && GetComponent<Animation>()["zouqian"].time < 1.25f)
        moveDirection = new Vector3(0f, -2f, Time.deltaTime * bingdongtime * 8 * 0.05f);
    else
        moveDirection = new Vector3(0f, -2f, Time.deltaTime * bingdongtime * 8 * 0.38f);
    zhuan();
    if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
    {
        // Subtracting the length instead of zeroing keeps the overshoot, so the loop phase does
        // not drift.
        GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
    }


}
/// <summary>
/// The forward factor is 1.18 with no slow windows, and zhuan turns at the faster 3.18 rate in this
/// state.
/// </summary>
void runqiankuai()
{
    GetComponent<Animation>()["runqian"].speed = 1 * bingdongtime * zhuangtai.shijianzanting;
    GetComponent<Animation>().CrossFade("runqian", 0.2f);

    moveDirection = new Vector3(0f, -2f, Time.deltaTime * bingdongtime * 8 * 1.18f);
    zhuan();
    if (GetComponent<Animation>()["runqian"].time > GetComponent<Animation>()["runqian"].length)
    {
        GetComponent<Animation>()["runqian"].time -= GetComponent<Animation>()["runqian"].length;
    }
}
/// <summary>
/// Same motion as runqiankuai, but zhuan is not called, so the current facing is kept.
/// </summary>
void runqiankuai_chishi()
{
    GetComponent<Animation>()["runqian"].speed = 1.0f * bingdongtime * zhuangtai.shijianzanting;
    GetComponent<Animation>().CrossFade("runqian", 0.2f);

    moveDirection = new Vector3(0f, -2f, Time.deltaTime * bingdongtime * 8 * 1.18f);
  
    if (GetComponent<Animation>()["runqian"].time > GetComponent<Animation>()["runqian"].length)
    {
        GetComponent<Animation>()["runqian"].time -= GetComponent<Animation>()["runqian"].length;
    }
}
/// <summary>
/// A negative z moves away along the local back axis.
/// </summary>
void runhou()
{
    GetComponent<Animation>()["zouhou"].speed = 1.0f * bingdongtime * 0.88f * zhuangtai.shijianzanting;
    GetComponent<Animation>().CrossFade("zouhou", 0.2f);
    moveDirection = new Vector3(0f, -2f, -Time.deltaTime * bingdongtime * 8 * 0.318f);
    zhuan();
    if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
    {
        GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
    }
}
/// <summary>
/// The clip plays 1.6 times faster and backward speed is 3.6 × 2 instead of 8 × 0.318.
/// </summary>
void runhoukuai()
{
    GetComponent<Animation>()["zouhou"].speed = 1.6f * bingdongtime * zhuangtai.shijianzanting;
    GetComponent<Animation>().CrossFade("zouhou", 0.2f);
    moveDirection = new Vector3(0f, -2f, -Time.deltaTime * bingdongtime * 3.6f * 2f);
    zhuan();
    if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
    {
        GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
    }
}
/// <summary>
/// A positive local x. The same 0.15–0.3 and 1.1–1.25 windows cut the step to 0.15 from 0.38.
/// </summary>
void runzuo()
{
    GetComponent<Animation>()["zouzuo"].speed = 1.0f * bingdongtime * 1.08f * zhuangtai.shijianzanting;
    GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
    if (GetComponent<Animation>()["zouzuo"].time > 0.15f && GetComponent<Animation>()["zouzuo"].time < 0.3f || GetComponent<Animation>()["zouzuo"].time > 1.1f && GetComponent<Animation>()["zouzuo"].time < 1.25f)
        moveDirection = new Vector3(Time.deltaTime * bingdongtime * 8f*0.15f, -2f, 0);
    else
        moveDirection = new Vector3(Time.deltaTime * bingdongtime * 8f * 0.38f, -2f, 0);
    zhuan();
    if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
    {
        GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
    }

}
/// <summary>
/// A constant 7 × 1.2 factor along positive local x, with no slow windows.
/// </summary>
void runzuokuai()
{

    GetComponent<Animation>()["zouzuo"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting;
    GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
    moveDirection = new Vector3(Time.deltaTime * bingdongtime * 7f * 1.2f, -2f, 0);
    zhuan();
    if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
    {
        GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
    }

}
/// <summary>
/// The mirror of runzuo along negative local x.
/// </summary>
void runyou()
{
    GetComponent<Animation>()["zouyou"].speed = 1.0f * bingdongtime * 1.08f * zhuangtai.shijianzanting;
    GetComponent<Animation>().CrossFade("zouyou", 0.2f);
    if (GetComponent<Animation>()["zouyou"].time > 0.15f && GetComponent<Animation>()["zouyou"].time < 0.3f || GetComponent<Animation>()["zouyou"].time > 1.1f && GetComponent<Animation>()["zouyou"].time < 1.25f)
        moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 8f * 0.15f, -2f, 0f);
    else
        moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 8f * 0.38f, -2f, 0f);
    zhuan();
    if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
    {
        GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
    }

}
/// <summary>
/// The mirror of runzuokuai along negative local x.
/// </summary>
void runyoukuai()
{
    GetComponent<Animation>()["zouyou"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting;
    GetComponent<Animation>().CrossFade("zouyou", 0.2f);

    moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 7f * 1.2f, -2f, 0f);
    zhuan();
    if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
    {
        GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
    }

}
/// <summary>
/// The target's height is flattened to this object's y so only yaw changes. LookRotation of (self
/// minus target) points away from the target, and the 180-degree yaw turns it to face the target.
/// target must be assigned.
/// </summary>
public void zhuan()
{
    Vector3 targetPosition = new Vector3(target.position.x, transform.position.y, target.position.z);
    Quaternion rotation = new Quaternion();
    rotation = Quaternion.LookRotation(transform.position - targetPosition);
    rotation.eulerAngles += new Vector3(0, 180, 0);
    if (state == Hero_State.attack || state == Hero_State.runqiankuai)
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 3.18f);
    else
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 2f);


}
/// <summary>
/// In both tilt branches z changes by -3 × axis: an axis of 0.2 lowers z by 0.6, and -0.2 raises it
/// by 0.6. Small input of 0.05 or less resets to look away from cc.
/// </summary>
private Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
{
    if (Input.GetAxis("mouse x") * 2 > 0.1f)
    {

        rotation.eulerAngles -= new Vector3(0, 0, Input.GetAxis("mouse x") * 3f);
    }
    else if (Input.GetAxis("mouse x") * 2 < -0.1f)
        rotation.eulerAngles += new Vector3(0, 0, Input.GetAxis("mouse x") * -3f);
    else
        rotation = Quaternion.LookRotation(transform.position - cc);
    return rotation;
}


}
