/*
 * Moves and animates a CharacterController character on each physics step. A state value picks one
 * private routine that cross-fades a legacy Animation clip and sets a local moveDirection.
 * FixedUpdate then converts that vector to world space, scales it by speed, pulls it down by
 * gravity and passes it to controller.Move once the movebug start-up timer allows. The zhuan
 * methods turn the character on the horizontal plane relative to target. After movement, two timed
 * material effects run: a countdown in bingdongpd while bingdongtime differs from 1, and a
 * countdown in huoshaopd while huoshaotime is below 1 that also calls WmHit.huoshao at intervals.
 * zhengchangcaizhi is restored only when both countdowns have run out.
 */
using UnityEngine;
using DG.Tweening;
public partial class WmAnimation : MonoBehaviour
{
    public Transform target;
    /// <summary>
    /// FixedUpdate reads this every step to choose a routine, and jump2 and jump3 write it to chain
    /// the jump phases.
    /// </summary>
    public Hero_State state = Hero_State.idle;
    public enum Hero_State
    {
        /// <summary>
        /// On the ground, idle, huixue, xuruo, pomu and the run variants have routines. jumpdaiji
        /// and jumpluodi are handled whether grounded or not. attack and hit only change airborne
        /// movement and skip gravity. Any other value leaves the ground direction at (movex, movey,
        /// movez).
        /// </summary>
        idle, runqian, runqiankuai, runqianman, runhou, runhoukuai, runzuo, runzuokuai, runzuoman, runyou, runyoukuai, jumpdaiji, jumpluodi, attack, hit, die,xuruo,pomu,huixue
    }
    /// <summary>
    /// Multiplies the local direction after it is turned into world space. The run routines have
    /// already scaled it by Time.deltaTime, and Move scales it again by deltaTime times 0.3.
    /// </summary>
    public float speed = 600f;
    /// <summary>
    /// Subtracted from moveDirection.y on each step, scaled by deltaTime, 4.1 and
    /// zhuangtai.ysbs_zhongli. With deltaTime 0.02 and a multiplier of 1 that is 2000*0.02*4.1 =
    /// 164 per step.
    /// </summary>
    public float gravity = 2000f;
    [HideInInspector]
    public Vector3 moveDirection = new Vector3();
    /// <summary>
    /// Seed the grounded direction before the state routine overwrites it. In the air, attack and
    /// hit use movey and movez directly.
    /// </summary>
    public float movex, movez, movey;
    public CharacterController controller;
    private GameObject pifu;
    private GameObject pifuobj;
    private float xialuotime = 0;
    public float height = 0;
    /// <summary>
    /// A value of exactly 1 means no effect, and any other value starts the bingdongpd countdown.
    /// Run routines multiply both clip speed and distance by it, so 0.5 halves both.
    /// </summary>
    public float bingdongtime = 1f;
    public Material bingdongcaizhi;
    /// <summary>
    /// The effect is active while this is below 1. It climbs by deltaTime*0.15, so starting from 0
    /// it lasts about 6.7 seconds.
    /// </summary>
    public float huoshaotime = 1f;
    public Material huoshaocaizhi;
    /// <summary>
    /// Taken from body's renderer in Start and put back when neither timed effect is running.
    /// </summary>
    Material zhengchangcaizhi;
    public GameObject body;
    bool huijia = false;
    //bug:角色卡地里
    float movebug = 0;
    /// <summary>
    /// Eight-second countdown. When it reaches zero or less, bingdongtime is reset to 1.
    /// </summary>
    public float bingdongpd = 0;
    public float huoshaopd = 0;
    /// <summary>
    /// Grows by deltaTime*0.7 and fires at more than 1, so WmHit.huoshao is called about every 1.43
    /// seconds.
    /// </summary>
    float huoshaojiange = 0;
    float hunduntimecc = 0;
    public float suijiqishen = 0;
    Vector3 chushipos;
    // Use this for initialization
    void Start()
    {
        moveDirection = Vector3.zero;
        state = Hero_State.idle;
        // The integer Random.Range excludes its upper bound, which gives 8 to 14 and so a value
        // from 0.8 to 1.4. jump3 doubles it into a clip speed of 1.6 to 2.8.
        suijiqishen = Random.Range(8, 15) * 0.1f;
        chushipos = gameObject.transform.position;
        zhengchangcaizhi = body.GetComponent<Renderer>().material;
    }
 
    void FixedUpdate()
    {
        // While chuchang is set, the whole step is skipped, including movement, gravity and both
        // material effects.
        if (gameObject.GetComponent<WmCaozuo>().chuchang) { return; }
        if(gameObject.GetComponent<WmCaozuo>().chuchangwuqi != null)
        {
            if (gameObject.GetComponent<WmCaozuo>().chuchangwuqi.activeSelf == false)
            {
                gameObject.GetComponent<WmCaozuo>().chuchangwuqi.SetActive(true);
            }
        }
        // The controller is fetched again and reshaped on every step (radius 0.68, center height
        // 2.05, height 4), so these values replace any set elsewhere.
        controller = GetComponent<CharacterController>();
        GetComponent<CharacterController>().radius = 0.68f;
        GetComponent<CharacterController>().center = new Vector3(0, 2.05f, 0);
        GetComponent<CharacterController>().height = 4f;
        if (controller.isGrounded)
        {
            // Layer 8 is used on the ground and layer 13 in the air or in the case below.
            gameObject.layer = 8;
            //玩家跳起时碰到角色
            if (gameObject.GetComponent<WmCaozuo>().target!=null&&gameObject.GetComponent<WmCaozuo>().target.GetComponent<PersonAnimation_nan1>() != null && gameObject.GetComponent<WmCaozuo>().target.GetComponent<PersonAnimation_nan1>().controller.isGrounded ==false&& gameObject.GetComponent<WmCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1 && gameObject.GetComponent<WmCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1_fangli)
            {
                // This happens only when target carries PersonAnimation_nan1, that character's
                // controller is airborne, and its PersonAttack_nan1 state is neither zhongjie1 nor
                // zhongjie1_fangli.
                gameObject.layer = 13;
            }
            moveDirection = new Vector3(movex, movey, movez);
            if (state == Hero_State.idle)
            {
                idle();
            }
           
            else if (state == Hero_State.huixue)
            {
                huixue();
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
                // The runqian state is driven by the same routine as runqiankuai.
                runqiankuai();
              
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
            else if (state == Hero_State.runqianman)
            {
                runqianman();
            }
            // Example for runqiankuai with deltaTime 0.02 and bingdongtime 1. Local z is
            // 0.02*10.58 = 0.2116 and y is -2; times 600 they become 126.96 and -1200. Move later
            // multiplies by 0.02*0.3 = 0.006, giving about 0.76 forward, before the zhuangtai
            // factors.
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
        }
        else
        {
            gameObject.layer = 13;
            //空中
            if (state == Hero_State.attack || state == Hero_State.hit)
            {
                // Airborne attack and hit discard the carried-over vector and use movey and movez,
                // turned to world space and scaled by speed.
                moveDirection = new Vector3(0, movey, movez);
                moveDirection = transform.TransformDirection(moveDirection);
                moveDirection *= speed;

            }
            else
            {
            }
        }

        // The jump states are handled after speed scaling, so the vectors jump2 and jump3 set
        // reach Move without the speed factor or rotation into world space.
        if (state == Hero_State.jumpdaiji)
        {
            jump2();
        }
        else if (state == Hero_State.jumpluodi)
        {
            jump3();
        }
        // Gravity is skipped for attack and hit, so their vertical motion comes only from movey.
        // It is also skipped while chuchang_new is set.
        if (state != Hero_State.attack && state != Hero_State.hit&&!gameObject.GetComponent<WmCaozuo>().chuchang_new  )
        {
            

            moveDirection.y -= gravity * Time.deltaTime * 4.1f * zhuangtai.ysbs_zhongli;
        }
        // movebug gates movement. Below 2.6 nothing moves and an extra deltaTime is added, so it
        // reaches 2.6 after about 1.3 seconds. Between 2.6 and 4.6 every state moves, and above
        // 4.6 only non-idle states move.
        movebug = movebug + Time.deltaTime;
        // kaichangdh jumps the timer straight to the last rule, where idle does not move.
        if (gameObject.GetComponent<WmCaozuo>().kaichangdh) { movebug = 5; }
        if (gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>() != null)
        {
            // When a NavMeshAgent is present and enabled, Move is never called here. Without an
            // agent, the same timer rules apply.
            if (gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled == false)
            {
                if (movebug > 4.6f)
                {
                    if (state != Hero_State.idle)
                    {
                        // Every Move call scales by deltaTime, 0.3, zhuangtai.ysbs and
                        // zhuangtai.shijianzanting, so a shijianzanting of 0 stops all motion.
                        controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);
                    }

                }
                else if (movebug > 2.6f)
                {
                    controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);
                }
                else
                {
                    movebug = movebug + Time.deltaTime;
                }

            }
        }
        else
        {
            if (movebug > 4.6f)
            {
                if (state != Hero_State.idle)
                {
                    controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);
                }

            }
            else if (movebug > 2.6f)
            {
                controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);
            }
            else
            {
                movebug = movebug + Time.deltaTime;
            }
        }

        if (bingdongtime != 1)
        {
            // The countdown restarts at 8 only after it has run out, so a new non-1 bingdongtime
            // within the window does not extend it.
            if (bingdongpd <= 0)
            {
                bingdongpd = 8f;
            }
            if (bingdongpd > 0)
            {
                bingdongpd = bingdongpd - Time.deltaTime;
            }
            body.GetComponent<Renderer>().material = bingdongcaizhi;
        }
    
        // The reset happens in the same step the countdown reaches zero. The normal material waits
        // until huoshaopd has also run out.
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
            if (huoshaopd <= 0)
            {
                // If the countdown expires while huoshaotime is still below 1, it restarts at 6.
                // The effect's length therefore depends on huoshaotime, not huoshaopd.
                huoshaopd = 6f;
            }
            if (huoshaopd > 0)
            {
                huoshaopd = huoshaopd - Time.deltaTime;
            }
            huoshaotime += Time.deltaTime * 0.15f;

            // This block runs after the bingdongpd block, so when both effects are active this
            // material is the one that stays on body.
            body.GetComponent<Renderer>().material = huoshaocaizhi;
            huoshaojiange += Time.deltaTime * 0.7f;
            if (huoshaojiange > 1f)
            {
                gameObject.GetComponent<WmHit>().huoshao();
                huoshaojiange = 0;
            }
        }
        else
        {
           
            // Clears every part of the effect so that the next value below 1 starts it fresh.
            huoshaopd = 0;
            huoshaojiange = 0;
            huoshaotime = 1;
            if (bingdongpd <= 0)
            {
                body.GetComponent<Renderer>().material = zhengchangcaizhi;
            }
        }




        if (gameObject.GetComponent<WmCaozuo>().zhonglei == 3)
        {
        }
    }


   

    /// <summary>
    /// Zeroing the direction leaves only gravity acting, and after movebug passes 4.6, idle does
    /// not call Move at all.
    /// </summary>
    void idle()
    {
                            // 绑定动作
                        gameObject.GetComponent<Animation>().CrossFade("idle", 0.2f);
                        // 储存移动速度 用于控制器移动计算
                        moveDirection = Vector3.zero;
                        // 动画速度
                        gameObject.GetComponent<Animation>()["idle"].speed = 1 * zhuangtai.shijianzanting;
                        // Rewinds the clip by hand once its time passes its length, so it keeps
                        // looping from the start.
                        if (gameObject.GetComponent<Animation>()["idle"].time > gameObject.GetComponent<Animation>()["idle"].length)
                        {
                            gameObject.GetComponent<Animation>()["idle"].time = 0;
                        }

       
    }
    /// <summary>
    /// Plays at a fifth of normal speed and holds the character in place. There is no rewind, so
    /// playback follows the clip's own wrap setting.
    /// </summary>
    void huixue()
    {
        // 绑定动作
        gameObject.GetComponent<Animation>().CrossFade("huixue", 0.2f);
        // 储存移动速度 用于控制器移动计算
        moveDirection = Vector3.zero;
        // 动画速度
        gameObject.GetComponent<Animation>()["huixue"].speed = 0.2f * zhuangtai.shijianzanting;
       
    }
    /// <summary>
    /// Plays the xuanyun clip without setting its speed, and rewinds it to 0 once past its length.
    /// </summary>
    void xuruo()
    {
        // 绑定动作
        gameObject.GetComponent<Animation>().CrossFade("xuanyun", 0.2f);
        // 储存移动速度 用于控制器移动计算
        moveDirection = Vector3.zero;
        if (gameObject.GetComponent<Animation>()["xuanyun"].time > gameObject.GetComponent<Animation>()["xuanyun"].length)
        {
            gameObject.GetComponent<Animation>()["xuanyun"].time = 0;
        }
    }
    /// <summary>
    /// Holds position and cross-fades pomu, setting neither speed nor rewind.
    /// </summary>
    void pomu()
    {
        // 绑定动作
        gameObject.GetComponent<Animation>().CrossFade("pomu", 0.2f);
        // 储存移动速度 用于控制器移动计算
        moveDirection = Vector3.zero;
      

    }
    void jump2()
    {
        // Time is reset to 0 on every call, so while airborne the clip stays near its first frame.
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        gameObject.GetComponent<Animation>()["beijidaiji"].time = 0;
        // 绑定动作
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        // 储存移动速度 用于控制器移动计算
        moveDirection = new Vector3(0, moveDirection.y, 0);
        if(controller.isGrounded)
        {
            state = Hero_State.jumpluodi;
        }
    }
    void jump3()
    {
        // Clearing movez means the next grounded step starts with no forward part from the seed.
        movez = 0;
        // 绑定动作
        GetComponent<Animation>().Play("beijiluodi");
        // 储存移动速度 用于控制器移动计算
        moveDirection = new Vector3(0, -10, 0);
        // 动画速度
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            // After the first 0.15 seconds the landing clip plays at twice suijiqishen, so each
            // character recovers at its own speed.
            GetComponent<Animation>()["beijiluodi"].speed = suijiqishen * 2 * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["beijiluodi"].speed = 1 * zhuangtai.shijianzanting;
        }
        // Returns to idle slightly before the clip ends, 0.15 seconds plus fps.ccyanchi early.
        if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)
        {
            state = Hero_State.idle;
        }
    }
    /// <summary>
    /// Each run routine sets clip speed from bingdongtime and shijianzanting, cross-fades, and sets
    /// y to -2 to keep the controller pressed down. It sets the horizontal part proportional to
    /// deltaTime times bingdongtime times a constant, then turns.
    /// </summary>
    void runqian()
    {
        gameObject.GetComponent<Animation>()["run"].speed = 1 * bingdongtime * 1.0f * zhuangtai.shijianzanting;

        // 绑定动作
        gameObject.GetComponent<Animation>().CrossFade("run", 0.2f);
        // 储存移动速度 用于控制器移动计算
        moveDirection = new Vector3(0, -2, Time.deltaTime * bingdongtime * 6.8f);
        zhuan();
        if (GetComponent<Animation>()["run"].time > GetComponent<Animation>()["run"].length)
        {
            // Subtracting the length instead of setting 0 keeps the overshoot, so the loop stays
            // in phase.
            GetComponent<Animation>()["run"].time -= GetComponent<Animation>()["run"].length;
        }
    }
    void runqiankuai()
    {
        gameObject.GetComponent<Animation>()["runqian"].speed = 1 * bingdongtime * zhuangtai.shijianzanting;

        // 绑定动作
        gameObject.GetComponent<Animation>().CrossFade("runqian", 0.2f);
        // 储存移动速度 用于控制器移动计算
        moveDirection = new Vector3(0, -2, Time.deltaTime * bingdongtime * 10.58f);
        zhuan();
       
        if (GetComponent<Animation>()["runqian"].time > GetComponent<Animation>()["runqian"].length)
        {
            GetComponent<Animation>()["runqian"].time -= GetComponent<Animation>()["runqian"].length;
        }
    }
    void runqianman()
    {
        gameObject.GetComponent<Animation>()["zouqian"].speed = 1 * bingdongtime * zhuangtai.shijianzanting;

        // 绑定动作
        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        // 储存移动速度 用于控制器移动计算
        moveDirection = new Vector3(0, -2, Time.deltaTime * bingdongtime * 2.8f);
        zhuan();
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }
    void runhou()
    {
        gameObject.GetComponent<Animation>()["run"].speed = 1 * bingdongtime * 1.0f * zhuangtai.shijianzanting;

        // 绑定动作
        gameObject.GetComponent<Animation>().CrossFade("run", 0.2f);
        // 储存移动速度 用于控制器移动计算
        moveDirection = new Vector3(0, -2, Time.deltaTime * bingdongtime * 6.8f);
        // zhuan_hou faces away from target, so moving along local +z carries the character away
        // from it.
        zhuan_hou();
        if (GetComponent<Animation>()["run"].time > GetComponent<Animation>()["run"].length)
        {
            GetComponent<Animation>()["run"].time -= GetComponent<Animation>()["run"].length;
        }
    }
    void runhoukuai()
    {
       
        gameObject.GetComponent<Animation>()["zouhou"].speed = 1.6f* bingdongtime * zhuangtai.shijianzanting;

        // 绑定动作
        gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        // 储存移动速度 用于控制器移动计算
        moveDirection = new Vector3(0, -2, -(Time.deltaTime * bingdongtime * 3.6f*2));
        zhuan();
   
        
        if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
        {
            GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
        }
    }
    void runzuo()
    {
        gameObject.GetComponent<Animation>()["runqian"].speed = 1 * bingdongtime * zhuangtai.shijianzanting;

        // 绑定动作
        gameObject.GetComponent<Animation>().CrossFade("runqian", 0.2f);
        // 储存移动速度 用于控制器移动计算
        moveDirection = new Vector3(0, -2, Time.deltaTime * bingdongtime * 10.58f);
        
        if (GetComponent<Animation>()["runqian"].time > GetComponent<Animation>()["runqian"].length)
        {
            GetComponent<Animation>()["runqian"].time -= GetComponent<Animation>()["runqian"].length;
           
        }
        // Moving forward while turned 90 degrees from the line to target makes the character
        // circle it. runyou does the same with the opposite offset.
        zhuan_zuo();
    }
    void runzuokuai()
    {
        gameObject.GetComponent<Animation>()["zouzuo"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting;

        // 绑定动作
        gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
        // 储存移动速度 用于控制器移动计算
        moveDirection = new Vector3(Time.deltaTime * bingdongtime * 7f * 1.2f, -2f, 0);
        zhuan();
        if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
        {
            GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
        }
    }
    void runyou()
    {
        gameObject.GetComponent<Animation>()["runqian"].speed = 1 * bingdongtime * zhuangtai.shijianzanting;
       
        // 绑定动作
            gameObject.GetComponent<Animation>().CrossFade("runqian", 0.2f);
            // 储存移动速度 用于控制器移动计算
            moveDirection = new Vector3(0, -2, Time.deltaTime * bingdongtime * 10.58f);
        if (GetComponent<Animation>()["runqian"].time > GetComponent<Animation>()["runqian"].length)
        {
            GetComponent<Animation>()["runqian"].time -= GetComponent<Animation>()["runqian"].length;
           
        }
        zhuan_you();
    }
    void runyoukuai()
    {
        gameObject.GetComponent<Animation>()["zouyou"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting; 
        
        // 绑定动作
        gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        // 储存移动速度 用于控制器移动计算
        moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 7f * 1.2f, -2f, 0);
        zhuan();
        if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
        {
            GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
        }
    }

    

    public void zhuan()
    {

        Vector3 cc = target.position;
        // target's height is replaced by this object's own, so the rotation only changes yaw.
        cc = new Vector3(target.position.x, transform.position.y, target.position.z);


        Quaternion rotation = new Quaternion();
        // LookRotation points from target toward this object. Adding 180 degrees turns it to face
        // target.
        rotation = Quaternion.LookRotation(transform.position - cc);
        rotation.eulerAngles = rotation.eulerAngles +new Vector3(0f,180,0);
        if (state == Hero_State.runqianman)
        {
            // Slerp closes a fixed fraction of the remaining angle on each step. With deltaTime
            // 0.02 that is 3.6 percent for runqianman and 17.6 percent otherwise.
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 1.8f);
        }
        else
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 8.8f);
        }
    }

    public void zhuan_hou()
    {

        Vector3 cc = target.position;
        cc = new Vector3(target.position.x, transform.position.y, target.position.z);


        Quaternion rotation = new Quaternion();
        rotation = Quaternion.LookRotation(transform.position - cc);
        // A zero offset keeps the facing pointed away from target.
        rotation.eulerAngles = rotation.eulerAngles + new Vector3(0f, 0, 0);
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 5.8f);
    }
    public void zhuan_you()
    {

        Vector3 cc = target.position;
        cc = new Vector3(target.position.x, transform.position.y, target.position.z);


        Quaternion rotation = new Quaternion();
        rotation = Quaternion.LookRotation(transform.position - cc);
        // Plus or minus 90 degrees makes the facing perpendicular to the line to target. zhuan_you
        // and zhuan_zuo use opposite offsets.
        rotation.eulerAngles = rotation.eulerAngles + new Vector3(0f, 90, 0);
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 5.8f);
    }
    public void zhuan_zuo()
    {

        Vector3 cc = target.position;
        cc = new Vector3(target.position.x, transform.position.y, target.position.z);


        Quaternion rotation = new Quaternion();
        rotation = Quaternion.LookRotation(transform.position - cc);
        rotation.eulerAngles = rotation.eulerAngles + new Vector3(0f, -90, 0);
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 5.8f);
    }
    /// <summary>
    /// Applies a roll around z from the mouse x axis when its value is beyond plus or minus 0.05.
    /// Both branches subtract 3 times the axis value. Otherwise it returns a fresh LookRotation
    /// with no offset.
    /// </summary>
    private Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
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
