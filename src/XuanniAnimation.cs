/*
 * Drives a character through a state machine of idling, walking in four directions, a faster
 * forward walk and a two-phase fall and landing, while keeping it facing and hovering near a
 * target. FixedUpdate sets the CharacterController shape and rebuilds moveDirection from movez and
 * movey. The per-state method then overwrites it with a local step, and the result is turned into
 * world space and scaled by speed; the jump states act after that scaling. Update applies the
 * stored moveDirection through controller.Move every frame, but only after two seconds have
 * passed, once it has taken target from the MouseLookcc person on xjtarget.
 */
using UnityEngine;

public partial class XuanniAnimation : MonoBehaviour
{
    public Transform target;
    public Hero_State state;

    public float speed;//前进的速度
    public float gravity;//重力

    public float movez;
    public float movey;
    public CharacterController controller;
  
    float xialuotime;
    public float height;

    bool huijia;
    /// <summary>
    /// Seconds since start; Update uses it to keep the character still for the first two seconds.
    /// </summary>
    float looktime;
    public float bingdongpd;
    public float huoshaopd;
    float huoshaojiange;

    /// <summary>
    /// Random playback rate for the later part of the landing clip. Random.Range with ints excludes
    /// its upper bound, so the rate lies between 0.8 and 1.4 in steps of 0.1.
    /// </summary>
    public float suijiqishen;

    public enum Hero_State//人物状态  
   
    {
        idle,//无动作
        runqian,runqiankuai,
        runhou,
        runzuo,runyou,

        jumpdaiji,
        jumpluodi,

        attack,
       
        hit,
        die,


    }
    public GameObject xjtarget;
    Vector3 chushipos, moveDirection;
 
    /// <summary>
    /// Serialized inspector values for speed and gravity replace these defaults when the component
    /// is loaded.
    /// </summary>
    public XuanniAnimation()
    {
        speed = 600f;   //初始化公有变量
        gravity = 2000f;

        moveDirection = new Vector3();
    }
    void Start()
    {
 
        moveDirection = Vector3.zero;
        state = Hero_State.idle;
        suijiqishen = Random.Range(8, 15) * 0.1f;
        chushipos = this.gameObject.transform.position;
    }
    void FixedUpdate()
    {
        // controller is fetched here, so it stays null until the first physics step, and Update's
        // null check skips movement before then.
        controller = this.GetComponent<CharacterController>();
        if (state == Hero_State.idle || state == Hero_State.runhou || state == Hero_State.runqian || state == Hero_State.runqiankuai || state == Hero_State.runyou || state == Hero_State.runzuo || state == Hero_State.hit)
        {
            // While XuanniHit reports hitfukong the capsule is left as it is; every other path
            // sets radius 0.3 with the centre 1.05 up.
            if (this.gameObject.GetComponent<XuanniHit>().state == XuanniHit.Hero_Hit.hitfukong)
            {

            }
            else
            {
                if (controller.isGrounded)
                {
                    if (!this.gameObject.GetComponent<XuanniCaozuo>().target.GetComponent<CharacterController>().isGrounded)
                    {
                        this.GetComponent<CharacterController>().radius = 0.3f;
                        this.GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);

                    }
                    else
                    {
                        this.GetComponent<CharacterController>().radius = 0.3f;
                        this.GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);

                    }

                }
                else
                {
                    this.GetComponent<CharacterController>().radius = 0.3f;
                    this.GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);

                }
            }
        }
        else
        {
            this.GetComponent<CharacterController>().radius = 0.3f;
            this.GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
        }

       
        

        // This base vector is overwritten by the idle and walking methods, so it only matters in
        // the jump states: jump2 keeps its scaled vertical part and jump3 replaces it.
        moveDirection = new Vector3(0, movey, movez); //重新控制移动vector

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
       
        // Worked example with a 0.02 s fixed step: runqian's forward step is 0.02 × 1.5 = 0.03.
        // Times speed 600 that gives 18, and Update multiplies by its own frame time, so the
        // character covers about 18 units per second.
        moveDirection = transform.TransformDirection(moveDirection);//将本地坐标轴转换为全局坐标轴
        moveDirection *= speed;
        // The jump states run after scaling, so the (0, -10, 0) set in jump3 is used unscaled,
        // while jump2 keeps the already scaled y.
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
        looktime += Time.deltaTime;
        // For the first two seconds only xjtarget is turned toward this character and no movement
        // is applied.
        if (looktime < 2f)
        {
            xjtarget.transform.LookAt(this.gameObject.transform.position);
        }
        else
        {
            // target is refreshed every frame from the person tracked by MouseLookcc, so both this
            // script and XuanniCaozuo follow whichever object that currently is.
            this.gameObject.GetComponent<XuanniCaozuo>().target = xjtarget.GetComponent<MouseLookcc>().person.transform;
            target = xjtarget.GetComponent<MouseLookcc>().person.transform;
            //移动
            if (controller)
            {
                controller.Move(moveDirection * Time.deltaTime * 1f);
            }
        }

    }

    void idle()//待机状态
    {
        {//动画
            this.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.35f);
           
        }
        // Height rule shared by the movement states: more than 1.2 apart moves toward the target's
        // height, under 0.6 rises, and between 0.6 and 1.2 holds. For example, at y 5 against a
        // target at 3 it descends, and at 3.8 against 3 it stays level.
        if (Mathf.Abs(this.gameObject.transform.position.y - target.position.y) > 1.2f)
        {
            if (this.gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(0, -Time.deltaTime * 1.0f, 0);
            }
            else
            {
                moveDirection = new Vector3(0, Time.deltaTime * 1.0f, 0);
            }
        }
        else if (Mathf.Abs(this.gameObject.transform.position.y - target.position.y) < 0.6f)
        {
            moveDirection = new Vector3(0, Time.deltaTime * 1.0f, 0);


        }
        else
        {
            moveDirection = Vector3.zero;

        }
        // The body keeps turning toward the target even while standing.
        zhuan();



    }
    //跳
    void jump2()//跳跃开始


    {
        // Speed 0.1 with time reset to zero every step holds the clip at its first frame while
        // falling.
        this.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        this.gameObject.GetComponent<Animation>()["beijidaiji"].time = 0;
        this.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        moveDirection = new Vector3(0, moveDirection.y, 0);

        // Touching the ground hands over to jump3 on the next physics step.
        if (controller.isGrounded)
        {

            state = XuanniAnimation.Hero_State.jumpluodi; //跳状态结束


        }


    }
    //跳
    void jump3()//跳跃落地


    {
        // Clearing movez stops forward drift from the base vector once the character has landed.
        movez = 0;

        {//动画
            this.GetComponent<Animation>().Play("beijiluodi");
            // A constant downward push keeps the controller pressed to the ground while the clip
            // plays.
            moveDirection = new Vector3(0, -10, 0);

            // The first 0.15 s of the clip play at normal speed, and the rest uses the
            // per-instance random rate picked in Start.
            if (this.GetComponent<Animation>()["beijiluodi"].time > 0.15f)
            {
                this.GetComponent<Animation>()["beijiluodi"].speed = suijiqishen;
            }
            else
            {
                this.GetComponent<Animation>()["beijiluodi"].speed = 1f;
            }

            // Idle resumes 0.15 s plus fps.ccyanchi before the clip's end, so idle's crossfade
            // starts while the landing is still playing.
            if (this.GetComponent<Animation>()["beijiluodi"].time > this.GetComponent<Animation>()["beijiluodi"].length - 0.15f- fps.ccyanchi)
            {
                state = Hero_State.idle;


            }
            if (this.GetComponent<Animation>()["beijiluodi"].time > 0.15f)
            {
                this.GetComponent<CharacterController>().radius = 0.3f;


            }


        }
    }
    //移动前动作
    void runqian() //移动状态
    {
        this.gameObject.GetComponent<Animation>()["zouqian"].speed = 1f;
        
        this.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
      

        if (Mathf.Abs(this.gameObject.transform.position.y - target.position.y) > 1.2f)
        {
            if (this.gameObject.transform.position.y > target.position.y)
            {
                // Forward step of 1.5 combined with the shared height rule.
                moveDirection = new Vector3(0, -Time.deltaTime * 1.0f, Time.deltaTime * 1.5f);
            }
            else
            {
                moveDirection = new Vector3(0, Time.deltaTime * 1.0f, Time.deltaTime * 1.5f);
            }
        }
        else if (Mathf.Abs(this.gameObject.transform.position.y - target.position.y) < 0.6f)
        {
            moveDirection = new Vector3(0, Time.deltaTime * 1.0f, Time.deltaTime * 1.5f);


        }
        else
        {
            moveDirection = new Vector3(0, 0, Time.deltaTime * 1.5f);

        }
        zhuan();
 



        //让动画循环
        if (this.GetComponent<Animation>()["zouqian"].time > this.GetComponent<Animation>()["zouqian"].length)
        {
            // Subtracting the length instead of zeroing keeps the overshoot, so a clip at 1.05 s
            // with length 1.0 continues from 0.05.
            this.GetComponent<Animation>()["zouqian"].time = this.GetComponent<Animation>()["zouqian"].time - this.GetComponent<Animation>()["zouqian"].length;
        }

    }
    void runqiankuai() //移动状态
    {
        // Fast variant: the clip plays at 1.4× and the steps are 2.8 forward and 2.0 vertical per
        // second of deltaTime, against 1.5 and 1.0 in runqian.
        this.gameObject.GetComponent<Animation>()["zouqian"].speed = 1.4f;

        this.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);


        if (Mathf.Abs(this.gameObject.transform.position.y - target.position.y) > 1.2f)
        {
            if (this.gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(0, -Time.deltaTime * 2.0f, Time.deltaTime * 2.8f);
            }
            else
            {
                moveDirection = new Vector3(0, Time.deltaTime * 2.0f, Time.deltaTime * 2.8f);
            }
        }
        else if (Mathf.Abs(this.gameObject.transform.position.y - target.position.y) < 0.6f)
        {
            moveDirection = new Vector3(0, Time.deltaTime * 2.0f, Time.deltaTime * 2.8f);


        }
        else
        {
            moveDirection = new Vector3(0, 0, Time.deltaTime * 2.8f);

        }
        zhuan();



        //让动画循环
        if (this.GetComponent<Animation>()["zouqian"].time > this.GetComponent<Animation>()["zouqian"].length)
        {
            this.GetComponent<Animation>()["zouqian"].time = this.GetComponent<Animation>()["zouqian"].time - this.GetComponent<Animation>()["zouqian"].length;
        }

    }
    void runhou() //移动状态
    {
        this.gameObject.GetComponent<Animation>()["zouhou"].speed = 1f;

        this.gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);


        // Every branch gives the same pure backward step of 1.4, so height is not corrected while
        // backing away.
        if (Mathf.Abs(this.gameObject.transform.position.y - target.position.y) > 1.2f)
        {
            if (this.gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(0, 0, -Time.deltaTime * 1.4f);
            }
            else
            {
                moveDirection = new Vector3(0, 0, -Time.deltaTime * 1.4f);
            }
        }
        else if (Mathf.Abs(this.gameObject.transform.position.y - target.position.y) < 0.6f)
        {
            moveDirection = new Vector3(0,0, -Time.deltaTime * 1.4f);


        }
        else
        {
            moveDirection = new Vector3(0, 0, -Time.deltaTime * 1.4f);

        }
        zhuan();



        //让动画循环
        if (this.GetComponent<Animation>()["zouhou"].time > this.GetComponent<Animation>()["zouhou"].length)
        {
            this.GetComponent<Animation>()["zouhou"].time = this.GetComponent<Animation>()["zouhou"].time - this.GetComponent<Animation>()["zouhou"].length;
        }

    }
    void runzuo() //移动状态
    {
        this.gameObject.GetComponent<Animation>()["zouzuo"].speed = 1f;

        this.gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);


        // Sideways steps are 1.2 along local x, negative here and positive in runyou, with the
        // same height rule as runqian.
        if (Mathf.Abs(this.gameObject.transform.position.y - target.position.y) > 1.2f)
        {
            if (this.gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(-Time.deltaTime * 1.2f, -Time.deltaTime * 1.0f, 0 );
            }
            else
            {
                moveDirection = new Vector3(-Time.deltaTime * 1.2f, Time.deltaTime * 1.0f, 0);
            }
        }
        else if (Mathf.Abs(this.gameObject.transform.position.y - target.position.y) < 0.6f)
        {
            moveDirection = new Vector3(-Time.deltaTime * 1.2f, Time.deltaTime * 1.0f, 0);


        }
        else
        {
            moveDirection = new Vector3(-Time.deltaTime * 1.2f, 0, 0);

        }
        zhuan();
     
        //让动画循环
        if (this.GetComponent<Animation>()["zouzuo"].time > this.GetComponent<Animation>()["zouzuo"].length)
        {
            this.GetComponent<Animation>()["zouzuo"].time = this.GetComponent<Animation>()["zouzuo"].time - this.GetComponent<Animation>()["zouzuo"].length;
        }

    }
    void runyou() //移动状态
    {
        this.gameObject.GetComponent<Animation>()["zouyou"].speed =  1f;

        this.gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);


        if (Mathf.Abs(this.gameObject.transform.position.y - target.position.y) > 1.2f)
        {
            if (this.gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(Time.deltaTime * 1.2f, -Time.deltaTime * 1.0f,0 );
            }
            else
            {
                moveDirection = new Vector3(Time.deltaTime * 1.2f, Time.deltaTime * 1.0f, 0);
            }
        }
        else if (Mathf.Abs(this.gameObject.transform.position.y - target.position.y) < 0.6f)
        {
            moveDirection = new Vector3(Time.deltaTime * 1.2f, Time.deltaTime * 1.0f, 0);


        }
        else
        {
            moveDirection = new Vector3(Time.deltaTime * 1.2f, 0, 0);

        }
        zhuan();
    
        //让动画循环
        if (this.GetComponent<Animation>()["zouyou"].time > this.GetComponent<Animation>()["zouyou"].length)
        {
            this.GetComponent<Animation>()["zouyou"].time = this.GetComponent<Animation>()["zouyou"].time - this.GetComponent<Animation>()["zouyou"].length;
        }

    }

    public void zhuan()
    {
        // The target point is moved to this object's own height, so the turn only changes yaw.
        Vector3 target2 = new Vector3(target.position.x, this.transform.position.y,target.position.z);
        Quaternion rotation;
        rotation = new Quaternion();
        // LookRotation of self minus target faces away from the target; adding 180° of yaw turns
        // it back toward the target.
        rotation = Quaternion.LookRotation(this.transform.position - target2);
        rotation.eulerAngles += new Vector3(0, 180, 0);
        // Slerp with factor deltaTime × 6 closes about 12% of the remaining angle per 0.02 s step,
        // giving a gradual turn.
        this.transform.rotation = Quaternion.Slerp(this.transform.rotation, rotation, Time.deltaTime * 6);//让角色朝向为得到的旋转角度




     

    }
    /// <summary>
    /// Rolls the given rotation by the "mouse x" axis. A value above 0.05 lowers the z angle by
    /// value × 3 (0.5 gives -1.5°), and a value below -0.05 raises it by |value| × 3. Inside that
    /// dead zone it returns a fresh rotation looking from cc toward this object.
    /// </summary>
    Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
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
            rotation = Quaternion.LookRotation(this.transform.position - cc);

        }
        return rotation;
    }
}
