/*
 * Moves a character with a CharacterController each physics step: FixedUpdate picks a handler from
 * state, the handler cross-fades a clip and writes a local move vector, and FixedUpdate turns that
 * vector to world space, scales it by speed, adds gravity and hands it to controller.Move. Flags
 * and values on the same object's SJCaozuo and SJAttack can skip the step, size the capsule and
 * suspend gravity, while static zhuangtai factors scale time, speed and gravity. Two timed effects
 * run after the move. bingdongtime and huoshaotime each arm a countdown and swap body's material,
 * and the huoshaotime effect also calls SJHit.huoshao at intervals. The material captured in Start
 * returns once both have ended.
 */
using UnityEngine;

public partial class SJAnimation : MonoBehaviour {

    public Transform target;

    /// <summary>
    /// The grounded branch of FixedUpdate has handlers for idle, xuruo, pomu and the eight run
    /// states. jumpdaiji and jumpluodi run whether grounded or not, and attack and hit only change
    /// how the vector is rebuilt in the air.
    /// </summary>
    public enum Hero_State
    {
        idle,
        runqian,
        runqiankuai,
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
        pomu
    }
    public Hero_State state;
    /// <summary>
    /// Multiplies the world-space move vector. controller.Move then scales it again by
    /// Time.deltaTime * 0.3 and the zhuangtai factors.
    /// </summary>
    public float speed = 600.0f;
    /// <summary>
    /// Subtracted from moveDirection.y each step as gravity * deltaTime * 4.1 *
    /// zhuangtai.ysbs_zhongli. With a 0.02 s step and a factor of 1, that is 164 per step.
    /// </summary>
    public float gravity = 20.0f * 100;
    /// <summary>
    /// Raw local input copied into moveDirection on grounded steps. Any grounded state with a
    /// handler overwrites it, and jump3 clears movez.
    /// </summary>
    public float movex;
    public float movez;
    public float movey;
    public CharacterController controller;
    private float xialuotime;
    /// <summary>
    /// Kept between steps. On airborne steps outside attack and hit it is not rebuilt, so the
    /// gravity term keeps accumulating until the character lands.
    /// </summary>
    private Vector3 moveDirection = default(Vector3);

    public float height;
    /// <summary>
    /// Multiplies run animation speeds and step sizes. Any value other than exactly 1 arms the
    /// countdown in bingdongpd.
    /// </summary>
    public float bingdongtime = 1.0f;            //1代表正常；bingdongtime=0代表不动
    public Material bingdongcaizhi;
    /// <summary>
    /// Any value below 1 starts the effect. It climbs by 0.15 per second, so starting from 0 it
    /// takes about 6.7 s to reach 1 and end.
    /// </summary>
    public float huoshaotime = 1.0f;            //1代表正常；huoshaotime=0代表燃烧
    public Material huoshaocaizhi;
    /// <summary>
    /// Renderer material captured in Start, and put back once neither countdown is running.
    /// </summary>
    private Material zhengchangcaizhi;

    public GameObject body;
    private bool huijia;
    /// <summary>
    /// Seconds that gate controller.Move: nothing moves until this passes 2.6. Below that it is
    /// advanced twice per step, so the gate opens after about 1.3 s.
    /// </summary>
    private float movebug;

    /// <summary>
    /// Seconds left of the bingdongtime effect. It is re-armed to 8 whenever it has run out while
    /// bingdongtime still differs from 1.
    /// </summary>
    public float bingdongpd;
    /// <summary>
    /// Seconds left of the huoshaotime countdown. It is re-armed to 6 the same way while
    /// huoshaotime is below 1, and zeroed when it is not.
    /// </summary>
    public float huoshaopd;
    /// <summary>
    /// Accumulates 0.7 per second during the effect and calls SJHit.huoshao on passing 1, giving
    /// about one call every 1.43 s.
    /// </summary>
    private float huoshaojiange;

    public float suijiqishen;
    Vector3 chushipos;
    // Use this for initialization
    void Start () {
        moveDirection = Vector3.zero;
        state = Hero_State.idle;

        // The int overload of Random.Range excludes its maximum, so this picks 8 to 14 and yields
        // 0.8 to 1.4 in steps of 0.1.
        suijiqishen = Random.Range(8, 15) * 0.1f;
        chushipos.x = gameObject.transform.position.x;
        chushipos.y = gameObject.transform.position.y;
        chushipos.z = gameObject.transform.position.z;

        // Reading .material gives this renderer its own material instance. It is kept so the
        // effect materials can be swapped out and back.
        zhengchangcaizhi = body.GetComponent<Renderer>().material;
	}
	
	// Update is called once per frame
	void FixedUpdate () {
        // While chuchang is set, the whole step is skipped: no movement, gravity or effect timers.
        if (gameObject.GetComponent<SJCaozuo>().chuchang == true)
        {
            return;
        }

        if (gameObject.GetComponent<SJCaozuo>().chuchangwuqi != null)
        {
            if (gameObject.GetComponent<SJCaozuo>().chuchangwuqi.activeSelf == false)
            {
                gameObject.GetComponent<SJCaozuo>().chuchangwuqi.SetActive(true);
            }
        }

        controller = GetComponent<CharacterController>();
        // zhonglei selects the capsule dimensions. Any value other than 1 or 2 leaves the
        // controller as configured.
        if(gameObject.GetComponent<SJCaozuo>().zhonglei==1)
        {
            GetComponent<CharacterController>().radius = 0.05f;
            GetComponent<CharacterController>().center = new Vector3(0.0f, 0.09f, 0.0f);
            GetComponent<CharacterController>().height = 0.15f;
        }
        else if(gameObject.GetComponent<SJCaozuo>().zhonglei == 2)
        {
            // During attack7, once gongji07 is past 2 s, the radius drops tenfold to 0.005. It
            // returns to 0.05 on any other step.
            if (gameObject.GetComponent<SJAnimation>().state == SJAnimation.Hero_State.attack && gameObject.GetComponent<SJAttack>().state == SJAttack.Hero_Attack.attack7 && gameObject.GetComponent<Animation>()["gongji07"].time > 2 )
            {
                GetComponent<CharacterController>().radius = 0.005f;
            }
            else
            {
                GetComponent<CharacterController>().radius = 0.05f;
            }
            GetComponent<CharacterController>().center = new Vector3(0.0f, 0.098f, 0.0f);
            GetComponent<CharacterController>().height = 0.15f;
        }
        
        // isGrounded reflects the most recent controller.Move, so last step's move picks the
        // branch.
        if (controller.isGrounded)
        {
            gameObject.layer = 8;
            // States without a handler here (attack, hit, die and the jump states) keep this raw
            // input vector.
            moveDirection = new Vector3(movex, movey, movez);
            //变换状态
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
            // Example for runqian with a 0.02 s step and all zhuangtai factors at 1: local z is
            // 0.02 * 3.5 = 0.07, times speed gives 42, and Move below applies 42 * 0.02 * 0.3 =
            // 0.252 units. The -2 in y becomes -1200, which presses the capsule down.
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
        }
        else
        {
            // In the air only attack and hit rebuild the vector, dropping x and keeping movey and
            // movez. Every other state carries last step's vector forward.
            gameObject.layer = 13;
            if (state==Hero_State.attack||state==Hero_State.hit)
            {
                moveDirection = new Vector3(0, movey, movez);
                moveDirection = transform.TransformDirection(moveDirection);
                moveDirection *= speed;
            }
            else { }

        }

        // The jump states are handled outside the grounded branch. This lets jump2 keep only the
        // falling component while airborne.
        if (state == Hero_State.jumpdaiji)
        {
            jump2();
        }
        else if (state == Hero_State.jumpluodi)
        {
            jump3();
        }
        
        // Gravity is suspended while chuchang_new is set.
        if (gameObject.GetComponent<SJCaozuo>().chuchang_new == false)
        {
            moveDirection.y -= gravity * Time.deltaTime * 4.1f * zhuangtai.ysbs_zhongli;

        }


        movebug += Time.deltaTime;
        // kaichangdh pins movebug at 5, so the move gate stays open.
        if (gameObject.GetComponent<SJCaozuo>().kaichangdh == true)
        {
            movebug = 5.0f;
        }
        // With a NavMeshAgent present, Move is called only while the agent is disabled. A
        // zhuangtai.shijianzanting of 0 also stops all movement.
        if (gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>())
        {
            if (gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled == false)
            {
                if (movebug > 4.6f)
                {
                    controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);
                }
                else if (movebug > 2.6f)
                {
                    controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);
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
                controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);
            }
            else if (movebug > 2.6f)
            {
                controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting);
            }
            else
            {
                movebug += Time.deltaTime;
            }
        }
        

        //冰冻
        
        if (bingdongtime != 1.0f)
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
        // This check follows the decrement, so the effect ends in the step the countdown crosses
        // 0, resetting bingdongtime to 1. The normal material returns only if the huoshaotime
        // countdown is not running.
        if (bingdongpd <= 0)
        {
            bingdongtime = 1.0f;
            if (huoshaopd <= 0)
            {
                body.GetComponent<Renderer>().material = zhengchangcaizhi;
            }
        }

        // This block runs after the one above, so while both effects are active huoshaocaizhi is
        // the material left on body.
        if (huoshaotime < 1.0f)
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
            if (huoshaojiange > 1)
            {
                gameObject.GetComponent<SJHit>().huoshao();
                huoshaojiange = 0;
            }
        }
        else
        {
            // Clearing the timers here gives a later effect a fresh 6 s countdown and a full 1.43
            // s before its first SJHit.huoshao call.
            huoshaopd = 0;
            huoshaojiange = 0;
            huoshaotime = 1.0f;
            if (bingdongpd <= 0)
            {
                body.GetComponent<Renderer>().material = zhengchangcaizhi;
            }
        }

    }

    //定义状态
    void idle()
    {
        // Zeroing moveDirection means a grounded idle step moves only by the gravity term.
        GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
        moveDirection = Vector3.zero;
        GetComponent<Animation>()["putongdaiji"].speed = 1.0f * zhuangtai.shijianzanting;
    }

    void xuruo()
    {
        GetComponent<Animation>().CrossFade("xuanyun", 0.2f);
        moveDirection = Vector3.zero;
    }

    void pomu()
    {
        GetComponent<Animation>().CrossFade("pomu", 0.2f);
        moveDirection = Vector3.zero;
    }

    //跳跃与落地
    void jump2()
    {
        // Rewinding beijidaiji to 0 at speed 0.1 every step keeps it near its first frame for the
        // whole fall.
        GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        GetComponent<Animation>()["beijidaiji"].time = 0f;
        GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        moveDirection = new Vector3(0, moveDirection.y, 0);
        if (controller.isGrounded)
        {
            state = Hero_State.jumpluodi;
        }
    }

    void jump3()
    {
        // Clearing movez stops stored forward input from being reused on the next grounded step.
        movez = 0;
        GetComponent<Animation>().Play("beijiluodi");
        moveDirection = new Vector3(0, -10f, 0);
        // The first 0.15 s play at normal speed. After that the clip runs at suijiqishen * 2,
        // which is 1.6 to 2.8 times as fast.
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            GetComponent<Animation>()["beijiluodi"].speed = suijiqishen * 2 * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["beijiluodi"].speed = 1.0f * zhuangtai.shijianzanting;
        }
        // Returns to idle before the clip ends, 0.15 s plus fps.ccyanchi short of its length.
        if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)
        {
            state = Hero_State.idle;
        }

    }

    //跑动
    void runqian()
    {
        // Each run handler follows the same order: set the clip speed scaled by bingdongtime and
        // shijianzanting, then cross-fade. Next it builds a local step with y at -2 and an axis
        // value proportional to deltaTime, turns toward target, and wraps the clip time.
        GetComponent<Animation>()["zoulu"].speed = 0.8f * bingdongtime * 1.0f * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zoulu", 0.2f);
        moveDirection = new Vector3(0, -2f, Time.deltaTime * 1.0f * bingdongtime * 1.0f * 2.5f * 1.4f);  //这里是跑动速度
        GetComponent<SJAnimation>().zhuan();
        // Unlike the other run handlers, this one rewinds to 0 instead of subtracting the length,
        // which drops any overshoot.
        if (GetComponent<Animation>()["zoulu"].time > GetComponent<Animation>()["zoulu"].length)
        {
            GetComponent<Animation>()["zoulu"].time = 0f;
        }

    }
    void runqiankuai()
    {
        GetComponent<Animation>()["zouqian"].speed = 1f * bingdongtime * zhuangtai.shijianzanting;

        GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        // Forward factor 8.5, about 2.4 times that of runqian.
        moveDirection = new Vector3(0, -2f, Time.deltaTime * 1.0f * bingdongtime * 8.5f);  //这里是跑动速度
        GetComponent<SJAnimation>().zhuan();
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }

    void runhou()
    {

        GetComponent<Animation>()["zouhou"].speed = 1.0f * bingdongtime * 1.0f * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        // Backward factor 2.0 * 1.4 = 2.8.
        moveDirection = new Vector3(0, -2f, -Time.deltaTime * 1.0f * bingdongtime * 1.0f * 2.0f * 1.4f);
        GetComponent<SJAnimation>().zhuan();
        if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
        {
            GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
        }

    }

    void runhoukuai()
    {
        GetComponent<Animation>()["zouhou"].speed = 1.6f * bingdongtime * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        // Backward factor 3.6 * 2.0 = 7.2, with zouhou played 1.6 times as fast as in runhou.
        moveDirection = new Vector3(0, -2f, -Time.deltaTime * 1.0f * bingdongtime * 3.6f * 2.0f);
        GetComponent<SJAnimation>().zhuan();
        if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
        {
            GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
        }

    }
    void runzuo()
    {

        GetComponent<Animation>()["zouzuo_walk"].speed = 1.0f * bingdongtime * 1.0f * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouzuo_walk", 0.2f);
        moveDirection = new Vector3(Time.deltaTime * 1.0f * bingdongtime * 1.0f * 2.5f, -2f, 0);
        GetComponent<SJAnimation>().zhuan();
        if (GetComponent<Animation>()["zouzuo_walk"].time > GetComponent<Animation>()["zouzuo_walk"].length)
        {
            GetComponent<Animation>()["zouzuo_walk"].time -= GetComponent<Animation>()["zouzuo_walk"].length;
        }
    }

    void runzuokuai()
    {

        GetComponent<Animation>()["zouzuo"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
        // Positive x factor 1.2 * 2.0 * 1.4 * 2.5 = 8.4. runyoukuai mirrors it with negative x.
        moveDirection = new Vector3(Time.deltaTime * 1.0f * bingdongtime * 1.2f * 2.0f * 1.4f * 2.5f, -2f, 0);
        GetComponent<SJAnimation>().zhuan();
        if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
        {
            GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
        }
    }

    void runyou()
    {

        GetComponent<Animation>()["zouyou_walk"].speed = 1.0f * bingdongtime * 1.0f * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouyou_walk", 0.2f);
        moveDirection = new Vector3(-Time.deltaTime * 1.0f * bingdongtime * 1.0f * 2.5f, -2f, 0);
        GetComponent<SJAnimation>().zhuan();

        if (GetComponent<Animation>()["zouyou_walk"].time > GetComponent<Animation>()["zouyou_walk"].length)
        {
            GetComponent<Animation>()["zouyou_walk"].time -= GetComponent<Animation>()["zouyou_walk"].length;
        }
    }

    void runyoukuai()
    {
        GetComponent<Animation>()["zouyou"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        moveDirection = new Vector3(-Time.deltaTime * 1.0f * bingdongtime * 1.2f * 2.0f * 1.4f * 2.5f, -2f, 0);
        GetComponent<SJAnimation>().zhuan();
        if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
        {
            GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
        }
    }

    //转身时面向敌方方向
    public void zhuan()
    {
        // Using this object's own height for the target point limits the rotation to yaw.
        Vector3 newposition = new Vector3(target.position.x, transform.position.y, target.position.z);
        Quaternion rotation;
        // LookRotation of self minus target faces away from target, so 180 degrees of yaw are
        // added to turn it around.
        rotation = Quaternion.LookRotation(transform.position - newposition);
        rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 180, 0);

        // Slerp by Time.deltaTime * 2 covers 4% of the remaining angle per 0.02 s step, so the
        // turn eases in. target must be assigned.
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 2.0f);
    }

    /// <summary>
    /// Rolls rotation about z by mouse x input beyond a dead zone of 0.05 (0.1 after doubling). An
    /// axis of 0.2 lowers z by 0.6, and -0.2 raises it by 0.6. Inside the dead zone it returns a
    /// look rotation pointing away from cc.
    /// </summary>
    Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
    {
        if (Input.GetAxis("mouse x") * 2.0f > 0.1f)
        {
            rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 0, Input.GetAxis("mouse x") * 3.0f);
        }
        else if (Input.GetAxis("mouse x") * 2.0f < -0.1f)
        {
            rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 0, Input.GetAxis("mouse x") * -3.0f);
        }
        else
        {
            rotation = Quaternion.LookRotation(transform.position - cc);
        }
        return rotation;
    }
}
