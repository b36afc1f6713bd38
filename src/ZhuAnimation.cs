/*
 * Moves a CharacterController-driven character and plays its looping walk clips, based on a state
 * field that other components write. On each FixedUpdate while grounded, the method for the
 * current state picks a clip and a local-space direction and turns the body toward target. The
 * direction is then converted to world space and scaled by speed. Gravity pulls it down unless the
 * state is attack or hit, and the result goes to Move. In attack and hit no state method runs, so
 * the movey and movez values set by ZhuAttack drive the motion.
 */
using UnityEngine;

public class ZhuAnimation : MonoBehaviour {
    public Transform target;//目标方向
    public Hero_State state;
    public float speed = 600.0f;//移动速度
    public float gravity = 2000f;//受重力加速度
    /// <summary>
    /// Local forward and vertical input used only in attack and hit; ZhuAttack writes them every
    /// step.
    /// </summary>
    public float movez;
    public float movey;
    public CharacterController controller;
    Vector3 moveDirection = new Vector3();
    public enum Hero_State//动作的枚举
    {      
        idle=0,
        runqian=1,
        runqiankuai=2,
        runhou=3,
        runzuo=4,
        runyou=5,
        attack=6,
        hit=7,
        die=8,
    };

    void Start () {       
        moveDirection = Vector3.zero;//初始方向为0
        state = Hero_State.idle;
	}
	
	void FixedUpdate () {
        // The public field is overwritten every step with this object's own controller, so an
        // inspector assignment has no effect.
        controller = GetComponent<CharacterController>();//二次赋值
        if (controller.isGrounded)//如果角色在地面上
        {

            // The idle and run methods below overwrite this; it survives only for attack and hit,
            // where no branch matches.
            moveDirection = new Vector3(0, movey, movez);//方向等于movey（默认0），movez
            if (state == Hero_State.idle)//停止不动
            {
                idle();
            }
            else if (state == Hero_State.runqian)//方向往后，跑前
            {
                runqian();
            }
            else if (state == Hero_State.runhou)//方向往前，跑后
            {
                runhou();
            }
            else if (state == Hero_State.runzuo)//方向往左，跑左
            {
                runzuo();
            }
            else if (state == Hero_State.runyou)//方向往右，跑右
            {
                runyou();
            }
            else if (state == Hero_State.runqiankuai)//快速跑前
            {
                runqiankuai();
            }
            moveDirection = transform.TransformDirection(moveDirection);//转换为世界方向
            // Worked example for runqian at a 0.02 s step on an upright body: local (0, -2, 0.02)
            // becomes (0, -1200, 12) after scaling by 600. Gravity then subtracts 40 from y, and
            // Move shifts the body 0.24 forward and 24.8 down.
            moveDirection *= speed;//结果乘以速度



        }
        else if (state == Hero_State.attack || state == Hero_State.hit)//人物不在地面上并且攻击或受伤状态，移动方法设置，定义方向，适应3D移动
        {

            moveDirection = new Vector3(0, movey, movez);
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
        }


        if (state != Hero_State.attack && state != Hero_State.hit)//攻击和受伤的环境下都不能受到任何移动影响，否则按照重力下落
        {
            moveDirection.y -= gravity * Time.deltaTime;//模拟重力
        }
        controller.Move(moveDirection * Time.deltaTime);//移动3D方向
    }




    void idle()//无方向
    {
       gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);//有渐变特效
        moveDirection = Vector3.zero;
        zhuan();
    }
    void runqian()//向前跑
    {
        gameObject.GetComponent<Animation>()["zouqian"].speed = 0.8f;//设置播放速度
        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);//渐入
        // z scales with the step length, so the speed factor turns it into a per-second rate; the
        // -2 in y pushes the controller down.
        moveDirection = new Vector3(0, -2, Time.deltaTime * 1);//往z方向运动，配合调整玩家目标。z向后，y向下
        zhuan();
        // Once the clip time runs past the end it is wound back by one length, so the walk loops.
        // Example: length 1.0 and time 1.03 gives 0.03.
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)//循环播放
        {
            GetComponent<Animation>()["zouqian"].time = GetComponent<Animation>()["zouqian"].time - GetComponent<Animation>()["zouqian"].length;
        }

    }
    void runqiankuai()//向前跑，快速
    {
        gameObject.GetComponent<Animation>()["zouqian"].speed = 1.5f;//播放倍速
        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);//渐入
        moveDirection = new Vector3(0, -2, Time.deltaTime * 2);//z向后，y向下
        zhuan();
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            GetComponent<Animation>()["zouqian"].time = GetComponent<Animation>()["zouqian"].time - GetComponent<Animation>()["zouqian"].length;
        }

    }
    void runhou()//向后跑
    {
        gameObject.GetComponent<Animation>()["zouhou"].speed = 0.8f;
        gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        moveDirection = new Vector3(0, -2, -Time.deltaTime * 1);//z向前，y向下
        zhuan();
        if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
        {
            GetComponent<Animation>()["zouhou"].time = GetComponent<Animation>()["zouhou"].time - GetComponent<Animation>()["zouhou"].length;
        }
    }

    void runzuo()//向左跑
    {
        gameObject.GetComponent<Animation>()["zouzuo"].speed = 0.8f;
        gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
        moveDirection = new Vector3(-Time.deltaTime * 0.9f, -2, 0);//x向左，y向下
        zhuan();
        if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
        {
            GetComponent<Animation>()["zouzuo"].time = GetComponent<Animation>()["zouzuo"].time - GetComponent<Animation>()["zouzuo"].length;
        }
    }
    void runyou()//向右跑
    {
        gameObject.GetComponent<Animation>()["zouyou"].speed = 0.8f;
        gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        moveDirection = new Vector3(Time.deltaTime * 0.9f, -2, 0);//x向右，y向下
        zhuan();
        if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
        {
            GetComponent<Animation>()["zouyou"].time = GetComponent<Animation>()["zouyou"].time - GetComponent<Animation>()["zouyou"].length;
        }
    }
    public void zhuan()//面向目标移动，顶格小数值旋转
    {
        // The target is flattened to this object's height so the turn is yaw only.
        Vector3 TargetPos = new Vector3(target.position.x, transform.position.y, target.position.z);
        Quaternion rotation = new Quaternion();
        // LookRotation points from the target toward this object, and the added 180 degrees of yaw
        // flips it to face the target.
        rotation = Quaternion.LookRotation(transform.position - TargetPos);//面向该目标
        rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 180, 0);//x,y,z
        // Slerp covers deltaTime*3 of the remaining angle per call, about 6% at a 0.02 s step, so
        // the turn eases in.
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 3);//旋转
    }

    /// <summary>
    /// Past a raw mouse x of 0.05 in either direction, both branches subtract three times the axis
    /// from the roll. Inside that dead zone it returns a rotation facing away from cc.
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
