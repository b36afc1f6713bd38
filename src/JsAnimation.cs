/*
 * Moves and animates a character through a per-frame state machine. Update fits the
 * CharacterController shape and, while grounded, rebuilds the move vector from the current state's
 * handler. jump2 and jump3 then override that vector, gravity is added, and the controller moves
 * through a movebug delay gate unless an enabled NavMeshAgent is attached. The run handlers set
 * the clip speed and a local step, then turn toward target through zhuan. The jump handlers
 * advance jumpdaiji to jumpluodi and then to idle. Freeze and burn timers at the end swap the body
 * material, and burning calls JsHit.huoshao at intervals.
 */
using UnityEngine;
/// <summary>
/// 控制角色动作
/// </summary>
public partial class JsAnimation : MonoBehaviour
{
	public enum Hero_State {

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

    /// <summary>
    /// Update reads this to pick a handler, jump2 and jump3 advance it, and Start resets it to
    /// idle.
    /// </summary>
    public Hero_State state = Hero_State.idle;

    /// <summary>
    /// Multiplies the world-space move vector, so a run step of about 0.065 becomes about 39 before
    /// Update scales it by deltaTime, 0.3 and zhuangtai.ysbs.
    /// </summary>
    public float speed = 600.0F;

    public float gravity = 2000.0F;

    /// <summary>
    /// While grounded, Update seeds moveDirection with (0, movey, movez), but the idle and run
    /// handlers overwrite it. The pair therefore only drives grounded attack, hit and die, plus
    /// attack and hit while airborne.
    /// </summary>
    public float movez;

    public float movey;

    public CharacterController controller;

    private float xialuotime = 0f;

    public float height = 6f;


    /// <summary>
    /// A value of 1 means not frozen. Any other value starts the freeze countdown and scales run
    /// steps and clip speeds, so 0.5 halves both. Update sets it back to 1 when bingdongpd runs
    /// out.
    /// </summary>
    public float bingdongtime = 1f;

    public Material bingdongcaizhi;

    /// <summary>
    /// A value below 1 means burning. Update raises it by 0.15 per second and resets it to 1 once
    /// it gets there.
    /// </summary>
    public float huoshaotime = 1f;

    public Material huoshaocaizhi;

    /// <summary>
    /// Captured from body's renderer in Start and put back when neither freeze nor burn is active.
    /// </summary>
    private Material zhengchangcaizhi;


    public GameObject body;

    bool huijia;//替代没有的角色无敌状态

    float movebug;//解决偶尔角色相机漂移

    /// <summary>
    /// Freeze countdown in seconds, armed to 8 when a freeze starts. The burn branch also checks it
    /// before restoring the normal material.
    /// </summary>
    public float bingdongpd;

    public float huoshaopd;

    /// <summary>
    /// Grows by 0.7 per second while burning and fires JsHit.huoshao once it passes 1, so a burn
    /// tick lands about every 1.43 s.
    /// </summary>
    private float huoshaojiange;

    /// <summary>
    /// Random.Range with ints excludes 15, so this is one of 0.8 to 1.4. jump3 doubles it for the
    /// landing clip speed.
    /// </summary>
    public float suijiqishen;
    /// <summary>
    /// moveDirection persists between frames, so airborne states other than attack and hit keep the
    /// last grounded vector while gravity keeps adding to y.
    /// </summary>
    Vector3 chushipos, moveDirection;
  
    void Start()
    {
        moveDirection = Vector3.zero;
        state = Hero_State.idle;
        suijiqishen = UnityEngine.Random.Range(8, 15) * 0.1f;
        chushipos = gameObject.transform.position;
        zhengchangcaizhi = body.GetComponent<Renderer>().material;
    }

    void Update()
    {
        // While JsCaozuo.chuchang is set, nothing below runs: there is no movement, no gravity and
        // no effect timer.
        if (gameObject.GetComponent<JsCaozuo>().chuchang)
            return;
        // If JsCaozuo holds a chuchangwuqi object, it is switched back on whenever it is found
        // inactive.
        if (gameObject.GetComponent<JsCaozuo>().chuchangwuqi)
            if (!gameObject.GetComponent<JsCaozuo>().chuchangwuqi.activeSelf)
                        gameObject.GetComponent<JsCaozuo>().chuchangwuqi.SetActive(true);
        controller = GetComponent<CharacterController>();

        //位移缩小
        if (state == Hero_State.idle || state == Hero_State.runhou || state == Hero_State.runqian || state == Hero_State.runqiankuai || state == Hero_State.runyou ||
            state == Hero_State.runzuo || state == Hero_State.hit)
        {
            // Every branch below sets radius 0.3 and center (0, 1.05, 0). The exception is when
            // the state is idle, a run or hit and JsHit is in hitfukong; then the current shape is
            // kept, such as the 0.7 radius that jump3 sets.
            if (gameObject.GetComponent<JsHit>().state == JsHit.Hero_Hit.hitfukong)
            {
            }
            else if (controller.isGrounded)//在地面时
            {
                if (gameObject.GetComponent<JsCaozuo>().target.GetComponent<CharacterController>().isGrounded)//对方也在地面
                {
                    GetComponent<CharacterController>().radius = 0.3f;
                    GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
                }
                else//对方在空中
                {
                    GetComponent<CharacterController>().radius = 0.3f;
                    GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
                }
            }
            else//不在地面 角色在高处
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



        if (controller.isGrounded)
        {
            // Rebuilt from scratch each grounded frame, so gravity from earlier frames never piles
            // up on the ground.
            moveDirection = new Vector3(0, movey, movez);
            switch (state)
            {
                case Hero_State.runqian:
                    runqian();
                    break;
                case Hero_State.idle:
                    idle();
                    break;
                case Hero_State.runhou:
                    runhou();
                    break;
                case Hero_State.runzuo:
                    runzuo();
                    break;
                case Hero_State.runyou:
                    runyou();
                    break;
                case Hero_State.runqiankuai:
                    runqiankuai();
                    break;
                default:
                    break;
            }
            // Handlers work in local space, and this turns their step into world space along the
            // current facing before speed scales it.
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
        }
        else
        {
            // Only attack and hit recompute while airborne; every other airborne state keeps last
            // frame's vector.
            if(state == Hero_State.attack || state == Hero_State.hit)//移动
            {
                moveDirection = new Vector3(0, movey, movez);
                                
                moveDirection = transform.TransformDirection(moveDirection);
                moveDirection *= speed;
            }
          
        }

        // Runs after the grounded dispatch, so jump2 and jump3 override moveDirection whether or
        // not the controller is grounded.
        switch (state)
        {
            case Hero_State.jumpdaiji:
                jump2();
                break;
            case Hero_State.jumpluodi:
                jump3();
                break;
        }

        if (state != Hero_State.attack && state != Hero_State.hit && !gameObject.GetComponent<JsCaozuo>().chuchang_new )
        {
           
            // At 60 fps with gravity 2000, this removes about 136.7 from y per frame, times
            // zhuangtai.ysbs_zhongli.
            moveDirection.y -= gravity * Time.deltaTime*4.1f*zhuangtai.ysbs_zhongli;
        }

                
        // At or below 2.6 nothing moves, and the extra add in those branches doubles growth, so
        // the gate opens after about 1.3 s. From 2.6 to 4.6 every state moves, reached about 3.3 s
        // in, and past 4.6 idle stops moving. kaichangdh jumps straight to the past-4.6 case.
        movebug += Time.deltaTime;
        if (gameObject.GetComponent<JsCaozuo>().kaichangdh)
            movebug = 5f;
        // With a NavMeshAgent attached, the controller moves only while the agent is disabled.
        // Without one, the same gate applies below.
        if (gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>())//用nav这样写
        {
            if (!gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled)
            {
                if (movebug > 4.6f)
                {
                    if (state != Hero_State.idle)
                        controller.Move(moveDirection * Time.deltaTime * 0.3f*zhuangtai.ysbs);
                }   
                else if (movebug > 2.6f)
                {
                    controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs);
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
                    controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs);
            }
            else if (movebug > 2.6f)
            {
                controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs);
            }
            else
            {
                movebug += Time.deltaTime;
            }
        }

        //冰冻效果
        if(bingdongtime != 1f)
        {
            // Re-armed to 8 only once it has run out, so a new freeze during the countdown does
            // not extend it.
            if(bingdongpd<=0f)
            {
                bingdongpd = 8f;
            }
            if(bingdongpd>0f)
            {
                bingdongpd -= Time.deltaTime;
            }
            body.GetComponent<Renderer>().material = bingdongcaizhi;
        }
        // Runs every frame, not only when a freeze ends: bingdongtime is forced back to 1, and the
        // normal material returns unless a burn countdown is still positive.
        if(bingdongpd <= 0f)
        {
            bingdongtime =1f;
            if(huoshaopd<=0f)
            {
                body.GetComponent<Renderer>().material = zhengchangcaizhi;
            }
        }

        //火烧效果
        if(huoshaotime <1f)
        {
            // Re-armed whenever it reaches zero while burning, so it stays positive through most
            // of a burn and keeps the freeze branch from restoring the normal material.
            if(huoshaopd <=0f)
            {
                huoshaopd = 6f;
            }
            if(huoshaopd >0f)
            {
                huoshaopd -= Time.deltaTime;
            }
            // Burn length follows the starting value: from 0.4 it takes (1 - 0.4) / 0.15 = 4 s to
            // reach 1.
            huoshaotime += Time.deltaTime*0.15f;
            // Assigned after the freeze branch, so the burn material wins when both are active.
            body.GetComponent<Renderer>().material = huoshaocaizhi;
            huoshaojiange += Time.deltaTime*0.7f;
            if(huoshaojiange>1f)
            {
                gameObject.GetComponent<JsHit>().huoshao();
                huoshaojiange = 0f;
            }
        }
        else
        {
            // Leaving the burn clears both burn timers and puts the normal material back unless
            // the character is still frozen.
            huoshaopd = 0f;
            huoshaojiange = 0f;
            huoshaotime = 1f;
            if(bingdongpd <=0f)
            {
                body.GetComponent<Renderer>().material = zhengchangcaizhi;
            }
        }

       

        
    }
    //idle动画
    void idle()
    {
        gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
        moveDirection = Vector3.zero;
    }
    void jump2()
    {
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        // Rewinding to 0 every frame, with speed 0.1, holds the clip on its first pose while
        // airborne.
        gameObject.GetComponent<Animation>()["beijidaiji"].time = 0f;
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        // Keeping only y lets gravity carry the fall until the controller is grounded.
        moveDirection = new Vector3(0, moveDirection.y, 0);
        if (controller.isGrounded)
        {
            this.state = Hero_State.jumpluodi;
        }

    }
    void jump3()
    {
        // States seeded from movez get no forward push after landing until movez is set again.
        movez = 0f;
        GetComponent<Animation>().Play("beijiluodi");
        moveDirection = new Vector3(0, -10, 0);
        // The first 0.15 s play at speed 1, then at 2 × suijiqishen, which is 1.6 to 2.8.
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            GetComponent<Animation>()["beijiluodi"].speed = suijiqishen*2f;
        }
        else
        {
            GetComponent<Animation>()["beijiluodi"].speed = 1f;
        }
        // Switches to idle 0.15 s plus fps.ccyanchi before the clip's end, so its last frames are
        // not played from this state.
        if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)
        {
            this.state = Hero_State.idle;
        }
        if(GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            // The next Update sets the radius back to 0.3 unless the character is idle and JsHit
            // is in hitfukong.
            GetComponent<CharacterController>().radius =0.7f;
        }
  
    }
    //向前跑位
    void runqian()
    {
        // Unfrozen, the clip plays at 1.26; with bingdongtime 0.5 it plays at 0.63 and the step
        // halves too.
        gameObject.GetComponent<Animation>()["zouqian"].speed = 1.8f * bingdongtime*0.7f;
        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        // The step is the one a frame of 1/60 s made, and Update scales it by deltaTime, so
        // distance per frame goes with deltaTime; freezing scales both speed and animation.
        moveDirection = new Vector3(0, -2, 1.4f / 60f * bingdongtime * 4f * 0.7f);
        zhuan();
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            // Subtracting the length instead of zeroing keeps the overshoot, so the loop stays in
            // phase.
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }
    void runqiankuai()
    {
        gameObject.GetComponent<Animation>()["zouqian"].speed = 2f*bingdongtime;
        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        // The unfrozen step is 1.6 / 60 × 4 ≈ 0.107, against about 0.065 for runqian.
        moveDirection = new Vector3(0, -2, 1.6f / 60f* bingdongtime*4f);
        zhuan();
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }
    //向后跑位
    void runhou()
    {
        gameObject.GetComponent<Animation>()["zouhou"].speed = 0.9f * bingdongtime * 1.2f;
        gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        // A negative z steps backward, about 0.032 unfrozen, roughly half of runqian's step.
        moveDirection = new Vector3(0, -2, -0.4f / 60f * bingdongtime * 1.2f*4f);
        zhuan();
        if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
        {
            GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
        }
    }
    //向左跑
    void runzuo()
    {
        gameObject.GetComponent<Animation>()["zouzuo"].speed = 1.1f*bingdongtime;
        gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
        // Steps along local x: 0.3 / 60 × 4 = 0.02 to the left unfrozen, while runyou uses 0.5 /
        // 60 × 4 ≈ 0.033 to the right.
        moveDirection = new Vector3(-0.3f / 60f * bingdongtime*4f, -2, 0);
        zhuan();
        if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
        {
            GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
        }
    }
    //向右跑
    void runyou()
    {
        gameObject.GetComponent<Animation>()["zouyou"].speed = 1.1f*bingdongtime;
        gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        moveDirection = new Vector3(0.5f / 60f*bingdongtime*4f, -2, 0);
        zhuan();
        if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
        {
            GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
        }
    }


    public void zhuan()//攻击朝向
    {
        // Takes target at this object's own height so the turn is yaw only; target must be set.
        Vector3 cc = new Vector3(target.position.x, transform.position.y, target.position.z);
        Quaternion rotation;
        rotation = new Quaternion();
        
        rotation = Quaternion.LookRotation(transform.position - cc);
        // LookRotation points from target toward self, and adding 180 degrees of yaw turns it to
        // face the target.
        rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 180, 0);
        // At 60 fps, deltaTime × 6 covers about a tenth of the remaining angle each frame, so the
        // turn eases in.
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 6f);
    }
    //空中受到攻击时朝向
    private Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
    {
        // Both branches roll by -3 × axis, so a mouse x of 0.5 subtracts 1.5 degrees from z.
        // Values within ±0.05 return a plain look rotation pointing away from cc.
        if (Input.GetAxis("mouse x") * 2f > 0.1f)
        {
            rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 0, Input.GetAxis("mouse x") * 3f);
            return rotation;
        }
        else if (Input.GetAxis("mouse x") * 2f < -0.1f)
        {
            rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 0, Input.GetAxis("mouse x") * -3f);
            return rotation;
        }
        else
        {
            rotation = Quaternion.LookRotation(transform.position - cc);
            return rotation;
        }
    }
}
