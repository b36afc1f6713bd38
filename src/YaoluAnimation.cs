/*
 * Moves a CharacterController-based character on each physics step. It takes a local movement
 * vector from the current Hero_State, turns the body toward target, and moves it scaled by speed,
 * frame time and the zhuangtai multipliers. The whole step is skipped while YaoluCaozuo.chuchang
 * is set. Run states build their own vector, while attack and hit follow movey and movez, which
 * YaoluAttack writes each step, so that component steers this one's motion. The jump states run
 * after the ground logic and replace its result, and a warm-up counter holds motion back unless
 * kaichangdh is set or a NavMeshAgent is enabled.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public partial class YaoluAnimation : MonoBehaviour
{
    /// <summary>
    /// FixedUpdate reads this to choose a handler. On the ground, idle, xuruo, pomu and every run
    /// state have one; attack, hit, die and the two jump states fall through to the movey/movez
    /// vector.
    /// </summary>
    public enum Hero_State
    {
        idle,//闲置
        runqian,//前进
        runqiankuai,//前进快
        runhou,//后退
        runhoukuai,//后退快
        runzuo,//左边
        runzuokuai,//左边快
        runyou,//右边
        runyoukuai,//右边快
        jumpdaiji,//跳跃动画待机
        jumpluodi,//跳跃动画降落地面了
        attack,//攻击
        hit,//攻击中
        die,//死亡
        xuruo,//虚弱
        pomu,//破苗
    }
    public Transform target;//目标点
    public Hero_State state;//状态
    /// <summary>
    /// Scale applied after the local vector is rotated into world space. For example, runqian at a
    /// 0.02 s step with bingdongtime 1 gives z = 0.22, and 0.22 × 600 = 132; the Move then uses 132
    /// × 0.02 × 0.3 ≈ 0.79 units forward, before the zhuangtai factors.
    /// </summary>
    public float speed = 600.0f;//跑的快慢
    public float gravity = 2000f;//重力
    public Vector3 moveDirection = new Vector3();//人物移动的方向
    /// <summary>
    /// Local forward and vertical step inputs that feed moveDirection whenever no state handler
    /// overwrites it; YaoluAttack sets them per step as Time.deltaTime times a constant.
    /// </summary>
    public float movez;
    public float movey;
    public CharacterController controller;//cc组件
    float xialuotime;
    public float height;//每一帧查看人物的y轴超出value就判定为下落
    /// <summary>
    /// Multiplies every run step length, so 0.5 halves walking. YaoluAttack also scales clip speeds
    /// by it and skips its whole update while it equals 0.1.
    /// </summary>
    public float bingdongtime = 1;
    public Material bingdongcaizhi;
    public float huoshaotime = 1;
    public Material huoshaocaizhi;
    Material zhengchangcaizhi;
    public GameObject[] body;
    bool huijia;
    /// <summary>
    /// Warm-up counter that gates the Move calls in FixedUpdate; it is never reset here, so once
    /// past 4.6 it stays past it.
    /// </summary>
    float movebug;
    public float bingdongpd;   //用于判定哪些ai无法冻结。
    public float huoshaopd;
    float huoshaojiange;
    public float suijiqishen;         //为了更生动自然，让怪物的起身动作稍微有点不同
    Vector3 chushipos;
    private void Start()
    {
        moveDirection = Vector3.zero;
        state = Hero_State.idle;
        // Random.Range with int arguments excludes the upper bound, so this picks 8 to 14 and
        // yields 0.8 to 1.4; jump3 doubles it as the getting-up clip speed.
        suijiqishen = UnityEngine.Random.Range(8, 15)*0.1f;
        chushipos=this.gameObject.transform.position;
    }
    private void FixedUpdate()
    {
            // While chuchang is set, nothing below runs: no timer, no turning and no Move.
            if (this.gameObject.GetComponent<YaoluCaozuo>().chuchang == true)
            {
                return  ;
            }
            else
            {
                // Re-activates chuchangwuqi on every step once chuchang is off, so deactivating it
                // anywhere else lasts only until the next step.
                if (this.gameObject.GetComponent<YaoluCaozuo>().chuchangwuqi)
                {
                    if (this.gameObject.GetComponent<YaoluCaozuo>().chuchangwuqi.activeSelf == false)
                    {
                        this.gameObject.GetComponent<YaoluCaozuo>().chuchangwuqi.SetActive(true);
                    }
                }
            }
        
         controller = GetComponent<CharacterController>();
       
            // Kinds 6, 7 and 8 get a wider, taller capsule centered on the vertical axis, and
            // every other kind gets a narrow one offset along local z. This is reapplied each
            // step, so any other change to the capsule is overwritten.
            if (this.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 6 || this.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 7 || this.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 8)
            {
                GetComponent<CharacterController>().radius = 2.8f;
                GetComponent<CharacterController>().center = new Vector3(0, 3.5f, 0);
                GetComponent<CharacterController>().height = 18;
            }
            else
            {
                GetComponent<CharacterController>().radius =1f;
                GetComponent<CharacterController>().center = new Vector3(0, 0, 5.32f);
                GetComponent<CharacterController>().height = 10;
            }

            // Grounded: start from movey/movez, then let a state handler replace the vector.
            // States with no handler keep the movey/movez vector.
            if (controller.isGrounded)//判断是否到达地面,地面就直接前进
            {
                moveDirection = new Vector3(0, movey, movez);
                if (state == Hero_State.idle)
                {
                    idle();
                }
                else if (state == Hero_State.xuruo)
                {
                    xuruo();
                }
                else if (state == Hero_State.pomu)
                {
                    pomu();
                }
                else if (state == Hero_State.runqian)
                {
                    runqian();
                }
                else if (state == Hero_State.runhou)
                {
                    runhou();
                }
                else if (state == Hero_State.runhoukuai)
                {
                    runhoukuai();
                }
                else if (state == Hero_State.runzuo)
                {
                    runzuo();
                }
                else if (state == Hero_State.runzuokuai)
                {
                    runzuokuai();
                }
                else if (state == Hero_State.runyou)
                {
                    runyou();
                }
                else if (state == Hero_State.runyoukuai)
                {
                    runyoukuai();
                }
                else if (state == Hero_State.runqiankuai)
                {
                    runqiankuai();
                }
                // Rotating before scaling makes z the facing direction. Handlers that set y to -2
                // push the body down at -2 × speed.
                moveDirection = transform.TransformDirection(moveDirection);
                moveDirection *= speed;
            }
            else if (state == Hero_State.attack || state == Hero_State.hit)
            {
                moveDirection = new Vector3(0, movey, movez);
                moveDirection = transform.TransformDirection(moveDirection);
                moveDirection *= speed;
            }
            else//判定为空中状态
            {
            }

            // Runs after the branches above, so jump2 and jump3 overwrite the vector built this
            // step.
            if (state == Hero_State.jumpdaiji)
            {
                jump2();
            }
            else if (state == Hero_State.jumpluodi)
            {
                jump3();
            }

        // Below 2.6 the counter gets a second increment, so at a 0.02 s step it gains 0.04 per
        // step and reaches 2.6 after about 65 steps. From 2.6 to 4.6 every state moves, idle
        // included, and past 4.6 idle no longer moves.
        movebug += Time.deltaTime;
        // Skips straight past the warm-up.
        if (this.gameObject.GetComponent<YaoluCaozuo>().kaichangdh)
        {
            movebug = 5;
        }
        if (this.gameObject.GetComponent<NavMeshAgent>())
        {
            // With a NavMeshAgent present, this movement runs only while the agent is disabled. An
            // enabled agent means no Move call and only one counter increment per step.
            if (this.gameObject.GetComponent<NavMeshAgent>().enabled == false)
            {
                if (movebug > 4.6f)
                {
                    if (state != Hero_State.idle)
                    {
                        // Displacement is vector × frame time × 0.3 × zhuangtai.ysbs ×
                        // zhuangtai.shijianzanting, so a zero shijianzanting stops all motion.
                        controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs*zhuangtai.shijianzanting);//进行移动
                    }
                }
                else if (movebug > 2.6f)
                {
                    controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);//进行移动
                }
                else
                {
                    movebug += Time.deltaTime;
                }
            }
        }
        else
        {
            if (movebug > 4.6f)
            {
                if (state != Hero_State.idle)
                {
                    controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);//进行移动
                }
            }
            else if (movebug > 2.6f)
            {
                controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);//进行移动
            }
            else
            {
                movebug += Time.deltaTime;
            }
        }
    }

    /// <summary>
    /// Stands still but keeps turning toward target.
    /// </summary>
    void idle()
    {
        moveDirection = Vector3.zero;
        zhuan();
    }
    void xuruo()
    {
        moveDirection = Vector3.zero;
    }
    void pomu()
    {
        moveDirection = Vector3.zero;
    }
    void jump2()
    {
        // Resetting time to 0 on every step holds beijidaiji at its first frame while airborne.
        // Only the vertical part of the vector is kept, so horizontal drift stops.
        GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        GetComponent<Animation>()["beijidaiji"].time = 0;
        GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        moveDirection = new Vector3(0, moveDirection.y, 0);
        // Landing hands over to jump3 on the next step.
        if (controller.isGrounded)
        {
            state = Hero_State.jumpluodi;
        }
    }
    void jump3()
    {
        movez = 0;
        // This vector is neither rotated nor scaled by speed, so at a 0.02 s step the Move goes
        // only 10 × 0.02 × 0.3 = 0.06 units down.
        moveDirection = new Vector3(0, -10, 0);
        // The first 0.15 s of beijiluodi plays at normal speed, then at twice suijiqishen (1.6 to
        // 2.8), so characters get up at different paces.
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            GetComponent<Animation>()["beijiluodi"].speed = suijiqishen*2;
        }
        else
        {
            GetComponent<Animation>()["beijiluodi"].speed = 1;
        }
        // Returns to idle 0.15 s plus fps.ccyanchi before the clip ends.
        if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length - 0.15f-fps.ccyanchi)
        {
            state = Hero_State.idle;
        }
    }
    void runqian()
    {
        // Each run handler sets Time.deltaTime × bingdongtime × a rate on one axis and -2 on y.
        // The rates are: forward 11, forward-fast 8, back 3.6 and 7.2, sideways 8 and 8.4. runzuo
        // uses positive x and runyou negative x.
        moveDirection = new Vector3(0, -2, Time.deltaTime * bingdongtime * 11f);
        zhuan();
    }
    void runqiankuai()
    {
        moveDirection = new Vector3(0, -2, Time.deltaTime * bingdongtime * 8f);
        zhuan();
    }
    void runhou()
    {
        moveDirection = new Vector3(0, -2, -Time.deltaTime * bingdongtime * 3.6f);
        zhuan();
    }
    void runhoukuai()
    {
        moveDirection = new Vector3(0, -2, -Time.deltaTime * bingdongtime * 3.6f * 2);
        zhuan();
    }
    void runzuo()
    {
        moveDirection = new Vector3(Time.deltaTime * bingdongtime * 8f, -2, 0);
        zhuan();
    }
    void runzuokuai()
    {
        moveDirection = new Vector3(Time.deltaTime * bingdongtime * 7f * 1.2f, -2, 0);
        zhuan();
    }
    void runyou()
    {
        moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 8f, -2, 0);
        zhuan();
    }
    void runyoukuai()
    {
        moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 7f * 1.2f, -2, 0);
        zhuan();
    }
    /// <summary>
    /// Turns only about the vertical axis: the target is flattened to this object's height,
    /// LookRotation of self minus target faces away from it, and the added 180° yaw makes it face
    /// the target. Slerp with t = Time.deltaTime × 12 × shijianzanting eases the turn, and no turn
    /// happens while fangyutapd is set.
    /// </summary>
    public void zhuan()
    {
        if (this.gameObject.GetComponent<YaoluCaozuo>().fangyutapd == false)
        {
            Vector3 pos = new Vector3(target.position.x, transform.position.y, target.position.z);
            Quaternion rotation = new Quaternion();
            rotation = Quaternion.LookRotation(transform.position - pos);
            rotation.eulerAngles += new Vector3(0, 180, 0);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 12 * zhuangtai.shijianzanting);//装甲车转向
        }
    }
    /// <summary>
    /// Both input branches add a roll of -3 × the horizontal mouse axis when that axis is beyond
    /// ±0.05. Inside that dead zone, the rotation is replaced by a look along the direction from cc
    /// to this object.
    /// </summary>
    Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
    {
        if (Input.GetAxis("mouse x") * 2 > 0.1f)
        {
            rotation.eulerAngles += new Vector3(0, 0, -Input.GetAxis("mouse x") * 3);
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
