/*
 * Moves and animates a character with a CharacterController through a state machine driven by the
 * public state field. On each fixed step, FixedUpdate builds a local move vector from the current
 * state's method or from movey and movez written from outside, converts it to world space and
 * scales it by speed. Idle and the run states also turn toward target and keep a height band
 * relative to it, and the two jump states then override the vector. Update applies that vector
 * with controller.Move every frame and destroys the object once Shaerdan_touHit.life drops below
 * zero. controller is fetched only in FixedUpdate, so Update relies on it having been assigned
 * there or in the inspector.
 */
using UnityEngine;

public partial class Shaerdan_touAnimation : MonoBehaviour
{
    public Transform target;

    public Hero_State state = Hero_State.idle;  // 枚举状态条，切换动画
    /// <summary>
    /// Multiplies the whole world-space vector in FixedUpdate after the state methods have already
    /// scaled by Time.deltaTime; e.g. runqian's forward 1.5 × a 0.02 fixed step = 0.03, × 600 = 18
    /// units per second, which Update then multiplies by each frame's time.
    /// </summary>
    public float speed = 600;                   // CharacterController组件方法使用的数值
    public float gravity = 2000;                // 重力
    /// <summary>
    /// FixedUpdate has a branch for idle, the five run states and the two jump states; attack, hit
    /// and die have none, so in them the object moves only by movey and movez.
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
        die,
    }

    /// <summary>
    /// These take effect only where a state method does not replace moveDirection: idle and run
    /// methods overwrite the whole vector, jumpdaiji keeps only the resulting y, and jumpluodi
    /// ignores them.
    /// </summary>
    public float movez;                         // 重复使用的速度属性
    public float movey;                         // 重复使用的速度属性
    public Vector3 moveDirection = Vector3.zero;// 角色移动速度向量
    public CharacterController controller;      // 角色控制器组件

    private float xialuotime;
    public float height;
    private bool huijia;
    public float bingdongpd;
    public float huoshaopd;

    private float huoshaojiange;

    public float suijiqishen;
    Vector3 chushipos;

    void Start()
    {
        moveDirection = Vector3.zero;               // 设置速度初始状态为0
        state = Hero_State.idle;                    // 设置播放动画的状态为默认idle
        // The int overload of Random.Range excludes its upper bound, so this yields one of 0.8,
        // 0.9 … 1.4, fixed for this object's lifetime.
        suijiqishen = Random.Range(8, 15) * 0.1f;   //设置骑士败北状态下，落地后下落速度
        chushipos = gameObject.transform.position;  // 设置初始出生位置
    }

    void FixedUpdate()
    {
        // Fetched on every fixed step; Update uses the same reference, so before the first fixed
        // step it depends on an inspector assignment.
        controller = GetComponent<CharacterController>();   // 获取角色控制器组件
        // Start from the externally driven values; the idle and run methods below replace this
        // vector entirely when their state is active.
        moveDirection = new Vector3(0, movey, movez);
        if (state == Hero_State.idle)                       // 设置播放动画的状态为默认idle的p平移速度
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
        // Up to here the vector is local, with z forward and x to the right; it becomes world
        // space here and is scaled by speed, so each state's small numbers act as per-step factors
        // of speed.
        moveDirection = transform.TransformDirection(moveDirection);
        moveDirection *= speed;

        // Jump states run after the scaling: jump2 reuses the already scaled world y, and jump3
        // sets an absolute -10 that speed does not multiply.
        if (state == Hero_State.jumpdaiji)
        {
            jump2();

        }
        else if (state == Hero_State.jumpluodi)
        {
            jump3();
        }
    }

    void Update()
    {
        // Uses whatever vector the last FixedUpdate left, so with several frames between fixed
        // steps the same vector is applied each frame, scaled by that frame's deltaTime.
        controller.Move(moveDirection * Time.deltaTime * 1f);           // 实时移动速度
        // Destruction needs life strictly below zero; a value of exactly 0 keeps the object.
        if (Shaerdan_touHit.life < 0)                                    // Hit组件的受击血量，当小于生命是，人物死亡
        {
            Destroy(gameObject);                                         // 注销对象
        }

    }

    /// <summary>
    /// Keeps the vertical gap to target inside a band: beyond 2.7 it moves toward the target's
    /// height, below 2.1 it rises, and between them, bounds included, it holds. E.g. self y 10 and
    /// target y 6 give a gap of 4 with self higher, so it descends; at a gap of 2.4 it holds; at a
    /// gap of 1 it climbs. The clip speed is not set here, so it stays as another state left it.
    /// </summary>
    void idle()
    {
        GetComponent<Animation>().CrossFade("putongdaiji", 0.35f);     // 播放动画putongdaiji
        if (Mathf.Abs(gameObject.transform.position.y - target.position.y) > 2.7f)
        {
            if (gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(0, -Time.deltaTime * 1f, 0);
            }
            else
            {
                moveDirection = new Vector3(0, Time.deltaTime * 1f, 0);
            }
        }
        else if (Mathf.Abs(gameObject.transform.position.y - target.position.y) < 2.1f)
        {
            moveDirection = new Vector3(0, Time.deltaTime * 1f, 0);
        }
        else
        {
            moveDirection = new Vector3(0, 0, 0);
        }
        zhuan();                                                        // 扇形转身，锁定玩家
    }


    /// <summary>
    /// While in jumpdaiji the clip is reset to time 0 at speed 0.1 on every fixed step, so it stays
    /// on its first frame; horizontal motion is dropped and only the scaled y from movey remains.
    /// The switch to jumpluodi waits for isGrounded, which reflects the last controller.Move made
    /// in Update.
    /// </summary>
    void jump2()
    {
        GetComponent<Animation>()["beijidaiji"].speed = 0.1f;           // 播放动画拥有速度
        GetComponent<Animation>()["beijidaiji"].time = 0f;              // 时间设为0，从动画头部开始播放（同时也是动画速度的属性之一）
        GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);       // CrossFade平滑化渐变动画效果播放
        moveDirection = new Vector3(0f, moveDirection.y, 0f);           // 速度不变
        if (controller.isGrounded)                                      // isGrounded组件方法，判断是否在地上
            state = Hero_State.jumpluodi;                               // 赋值状态
    }

    /// <summary>
    /// Falls at a fixed 10 units per second, plays beijiluodi at speed 1 for its first 0.15 s and
    /// at suijiqishen after that, and returns to idle once time passes length minus 0.15 minus
    /// fps.ccyanchi. The controller radius is set to 0.3 after 0.15 s and is not restored in this
    /// class.
    /// </summary>
    void jump3()
    {
        movez = 0;
        GetComponent<Animation>().Play("beijiluodi");
        moveDirection = new Vector3(0f, -10f, 0f);                      // 把y值设为-10,向下
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)       // time 0.15时刻开始乱速，理解为骑士上突时的止住初速度到骑士破速
        {
            GetComponent<Animation>()["beijiluodi"].speed = suijiqishen;// 速度赋为独立随机值
        }
        else                                                            // 之前为基速
        {
            GetComponent<Animation>()["beijiluodi"].speed = 1f;         // 属性为 1
        }

        if ((GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)) // 动画接近结束时，状态切换到状态机默认，播放默认动画
        {
            state = Hero_State.idle;
        }
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            GetComponent<CharacterController>().radius = 0.3f;
        }
    }

    /// <summary>
    /// Uses the same 2.1 to 2.7 height band as idle and adds a forward component of 1.5 ×
    /// deltaTime; setting the speed to 1 undoes the 1.4 that runqiankuai leaves on the shared clip.
    /// </summary>
    void runqian()
    {
        GetComponent<Animation>()["putongdaiji"].speed = 1;

        GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
        if (Mathf.Abs(gameObject.transform.position.y - target.position.y) > 2.7f)
        {
            if (gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(0, -Time.deltaTime * 1f, Time.deltaTime * 1.5f);
            }
            else
            {
                moveDirection = new Vector3(0, Time.deltaTime * 1f, Time.deltaTime * 1.5f);
            }
        }
        else if (Mathf.Abs(gameObject.transform.position.y - target.position.y) < 2.1f)
        {
            moveDirection = new Vector3(0, Time.deltaTime * 1f, Time.deltaTime * 1.5f);
        }
        else
        {
            moveDirection = new Vector3(0, 0, Time.deltaTime * 1.5f);
        }

        zhuan();                                                        // 扇形转身，锁定玩家

        // For example, with length 2.0 a time of 2.3 becomes 0.3, keeping the running time within
        // one cycle.
        if (GetComponent<Animation>()["putongdaiji"].time > GetComponent<Animation>()["putongdaiji"].length)   // 动画时间超出长度时回绕
        {
            GetComponent<Animation>()["putongdaiji"].time -= GetComponent<Animation>()["putongdaiji"].length;
        }
    }

    /// <summary>
    /// Faster variant: the band is 0.6 to 2.2, vertical motion is 2 and forward motion 2.8 per
    /// deltaTime, and the clip plays at 1.4. E.g. a gap of 1.0 holds height and a gap of 0.4
    /// climbs.
    /// </summary>
    void runqiankuai()
    {
        GetComponent<Animation>()["putongdaiji"].speed = 1.4f;

        GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
        if (Mathf.Abs(gameObject.transform.position.y - target.position.y) > 2.2f)
        {
            if (gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(0, -Time.deltaTime * 2f, Time.deltaTime * 2.8f);
            }
            else
            {
                moveDirection = new Vector3(0, Time.deltaTime * 2f, Time.deltaTime * 2.8f);
            }
        }
        else if (Mathf.Abs(gameObject.transform.position.y - target.position.y) < 0.6f)
        {
            moveDirection = new Vector3(0, Time.deltaTime * 2f, Time.deltaTime * 2.8f);
        }
        else
        {
            moveDirection = new Vector3(0, 0, Time.deltaTime * 2.8f);
        }

        zhuan();                                                        // 扇形转身，锁定玩家

        if (GetComponent<Animation>()["putongdaiji"].time > GetComponent<Animation>()["putongdaiji"].length)   // 动画时间超出长度时回绕
        {
            GetComponent<Animation>()["putongdaiji"].time -= GetComponent<Animation>()["putongdaiji"].length;
        }
    }
    /// <summary>
    /// Moves backward with idle's band; it neither sets the clip speed nor wraps its time, so both
    /// stay as the previous state left them.
    /// </summary>
    void runhou()
    {
        GetComponent<Animation>().CrossFade("putongdaiji", 0.35f);
        if (Mathf.Abs(gameObject.transform.position.y - target.position.y) > 2.7f)
        {
            if (gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(0, -Time.deltaTime * 1f, -Time.deltaTime * 1.5f);
            }
            else
            {
                moveDirection = new Vector3(0, Time.deltaTime * 1f, -Time.deltaTime * 1.5f);
            }
        }
        else if (Mathf.Abs(gameObject.transform.position.y - target.position.y) < 2.1f)
        {
            moveDirection = new Vector3(0, Time.deltaTime * 1f, -Time.deltaTime * 1.5f);
        }
        else
        {
            moveDirection = new Vector3(0, 0, -Time.deltaTime * 1.5f);
        }
        zhuan();                                                        // 扇形转身，锁定玩家

    }
    /// <summary>
    /// Strafes left at 1.2 per deltaTime on negative local x, using the 2.1 to 2.7 band.
    /// </summary>
    void runzuo()
    {
        GetComponent<Animation>()["putongdaiji"].speed = 1;

        GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
        if (Mathf.Abs(gameObject.transform.position.y - target.position.y) > 2.7f)
        {
            if (gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(-Time.deltaTime * 1.2f, -Time.deltaTime * 1f, 0);
            }
            else
            {
                moveDirection = new Vector3(-Time.deltaTime * 1.2f, Time.deltaTime * 1f, 0);
            }
        }
        else if (Mathf.Abs(gameObject.transform.position.y - target.position.y) < 2.1f)
        {
            moveDirection = new Vector3(-Time.deltaTime * 1.2f, Time.deltaTime * 1f, 0);
        }
        else
        {
            moveDirection = new Vector3(-Time.deltaTime * 1.2f, 0, 0);
        }

        zhuan();                                                        // 扇形转身，锁定玩家

        if (GetComponent<Animation>()["putongdaiji"].time > GetComponent<Animation>()["putongdaiji"].length)   // 动画时间超出长度时回绕
        {
            GetComponent<Animation>()["putongdaiji"].time -= GetComponent<Animation>()["putongdaiji"].length;
        }
    }
    /// <summary>
    /// Strafes right, but its upper bound is 3.7 instead of 2.7, so it holds height for gaps from
    /// 2.1 up to 3.7.
    /// </summary>
    void runyou()
    {
        GetComponent<Animation>()["putongdaiji"].speed = 1;

        GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
        if (Mathf.Abs(gameObject.transform.position.y - target.position.y) > 3.7f)
        {
            if (gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(Time.deltaTime * 1.2f, -Time.deltaTime * 1f, 0);
            }
            else
            {
                moveDirection = new Vector3(Time.deltaTime * 1.2f, Time.deltaTime * 1f, 0);
            }
        }
        else if (Mathf.Abs(gameObject.transform.position.y - target.position.y) < 2.1f)
        {
            moveDirection = new Vector3(Time.deltaTime * 1.2f, Time.deltaTime * 1f, 0);
        }
        else
        {
            moveDirection = new Vector3(Time.deltaTime * 1.2f, 0, 0);
        }

        zhuan();

        if (GetComponent<Animation>()["putongdaiji"].time > GetComponent<Animation>()["putongdaiji"].length)   // 动画时间超出长度时回绕
        {
            GetComponent<Animation>()["putongdaiji"].time -= GetComponent<Animation>()["putongdaiji"].length;
        }
    }

    /// <summary>
    /// Projects target onto this object's own height so that only yaw changes; LookRotation of self
    /// minus target faces away from it, and adding 180 degrees of yaw turns it back toward the
    /// target. The Slerp covers a fraction deltaTime × 0.5 of the remaining angle per call, e.g. 1%
    /// at a 0.02 step, so the turn slows as it nears the target direction. It is called from the
    /// idle and run states and from the attack component.
    /// </summary>
    public void zhuan()
    {
        Vector3 targerVector;
        targerVector = new Vector3(target.position.x, transform.position.y, target.position.z);
        Quaternion rotation;
        rotation = new Quaternion();
        rotation = Quaternion.LookRotation(transform.position - targerVector);
        rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 180, 0);

        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 0.5f);//横向转身
    }

    /// <summary>
    /// Above a dead zone of ±0.05 on the axis, both branches subtract axis × 3 degrees from the
    /// roll: an axis of 0.2 gives −0.6 and an axis of −0.2 gives +0.6. Inside the dead zone the
    /// passed rotation is discarded and replaced by a look rotation along position minus cc.
    /// </summary>
    Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)                      // 用鼠标调整角色姿势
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
