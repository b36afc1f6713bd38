/*
 * Drives movement and animation for a character that keeps near a target. FixedUpdate sets the
 * CharacterController's size and builds a local moveDirection from the current state's handler. It
 * then converts that direction to world space and scales it by speed. Update applies it through
 * controller.Move each frame, so the two loops share moveDirection. Idle and run handlers also
 * steer height toward the target and turn to face it through zhuan. The jump handlers run after
 * the scaling: jumpdaiji hands off to jumpluodi on landing, and jumpluodi returns to idle as its
 * clip nears the end.
 */
using UnityEngine;



public partial class MhxhqAnimation : MonoBehaviour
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
        die
    }
    public Transform target;
    public Hero_State state;
    /// <summary>
    /// moveDirection is the velocity written in FixedUpdate and consumed by Update.
    /// </summary>
    Vector3 chushipos, moveDirection;

    void Start()
    {
        moveDirection = Vector3.zero;
        state = Hero_State.idle;
        // The integer Random.Range excludes its upper bound, so this gives 0.8 to 1.4 in steps of
        // 0.1. jump3 uses it as the getting-up clip speed.
        suijiqishen = Random.Range(8, 15) * 0.1f;
        chushipos = gameObject.transform.position;
    }
    /// <summary>
    /// Example for runqian at a 0.02 s fixed step: 0.02 × 1.5 = 0.03 local z. Times 600 that is a
    /// velocity of 18 units per second, which Update scales by its own frame time.
    /// </summary>
    public float speed = 600.0f;
    public float gravity = 2000.0f;
    public float movez;
    public float movey;
    public CharacterController controller;

    float xialuotime;
    void FixedUpdate()
    {


        // Fetched on every fixed step; Update does not move the character until this first
        // assignment makes controller non-null.
        controller = GetComponent<CharacterController>();
        // Every branch applies the same radius of 0.3 and centre height of 1.05; only the
        // hitfukong branch leaves the controller as it is.
        if (state == Hero_State.idle || state == Hero_State.runhou || state == Hero_State.runqian || state == Hero_State.runqiankuai || state == Hero_State.runyou || state == Hero_State.runzuo ||
            state == Hero_State.hit)
        {
            if (gameObject.GetComponent<MhxhqHit>().state == MhxhqHit.Hero_Hit.hitfukong)
            {

            }
            else if (controller.isGrounded)//假如该人正站在地面上
            {
                if (gameObject.GetComponent<MhxhqCaozuo>().target.GetComponent<CharacterController>().isGrounded == false)//假如已经悬浮的话
                {
                    GetComponent<CharacterController>().radius = 0.3f;
                    GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
                }
                else//假如没有悬浮，并且正在站立在地面上，那么碰撞体尺寸应该是默认尺寸，如下
                {
                    GetComponent<CharacterController>().radius = 0.3f;
                    GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
                }

            }
            else//假如该人悬浮。
            {
                GetComponent<CharacterController>().radius = 0.3f;
                GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
            }
        }
        else//假如该人没有站立中
        {
            GetComponent<CharacterController>().radius = 0.3f;
            GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);

        }
        // Seeds the direction from movey and movez. The idle and run handlers overwrite it
        // completely, so these values carry only into states without a handler (attack, hit, die)
        // and into the y that jump2 keeps.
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

        //将moveDirection设为世界空间. 
        moveDirection = transform.TransformDirection(moveDirection);
        //乘以速度. 
        moveDirection *= speed;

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

        if (controller)
        {
            controller.Move(moveDirection * Time.deltaTime * 1);

        }

    }

    void idle()
    {
   

        


        gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.35f);




        // Height band: more than 1.2 from the target's height moves toward it; within 0.6 the
        // character always rises; between 0.6 and 1.2 it holds. Example: being 0.4 above or 0.4
        // below both give upward motion.
        if (Mathf.Abs(gameObject.transform.position.y - target.position.y) > 1.2f)
        {
            if (gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(0, -Time.deltaTime * 1, 0);
            }
            else
            {
                moveDirection = new Vector3(0, Time.deltaTime * 1, 0);
            }
        }
        else if (Mathf.Abs(gameObject.transform.position.y - target.position.y) < 0.6f)
        {
            moveDirection = new Vector3(0, Time.deltaTime * 1, 0);
        }
        else
        {
            moveDirection = Vector3.zero;
        }
        

        zhuan();

    }

    void jump2()
    {
        // Time is reset to 0 on every call at a tenth of normal speed, which holds the hit-idle
        // clip near its first frame while airborne.
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        gameObject.GetComponent<Animation>()["beijidaiji"].time = 0;
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        // Keeps only the vertical part, which at this point has already been transformed and
        // scaled by speed.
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
        // This downward push is not scaled by speed, because scaling ran earlier; it keeps the
        // controller pressed to the ground while landing.
        moveDirection = new Vector3(0, -10, 0);

        // The first 0.15 s play at normal speed, then at the random suijiqishen, so each instance
        // gets up at its own pace.
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            GetComponent<Animation>()["beijiluodi"].speed = suijiqishen;
        }
        else
        {
            GetComponent<Animation>()["beijiluodi"].speed = 1f;
        }
        // Leaves 0.15 s plus fps.ccyanchi before the clip ends: for a 2 s clip with ccyanchi 0.1,
        // idle starts once time passes 1.75.
        if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)
        {
            state = Hero_State.idle;
        }

        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            GetComponent<CharacterController>().radius = 0.3f;
        }

    }

    void runqian()
    {



        gameObject.GetComponent<Animation>()["zouqian"].speed = 1f;





        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);

        // Same height band as idle, except that the middle band adds no vertical motion while
        // forward motion continues at 1.5 × deltaTime.
        if (Mathf.Abs(gameObject.transform.position.y - target.position.y) > 1.2f)
        {
            if (gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(0, -Time.deltaTime * 1, Time.deltaTime * 1.5f);
            }
            else
            {
                moveDirection = new Vector3(0, Time.deltaTime * 1, Time.deltaTime * 1.5f);
            }
        }
        else if (Mathf.Abs(gameObject.transform.position.y - target.position.y) < 0.6f)
        {
            moveDirection = new Vector3(0, Time.deltaTime * 1, Time.deltaTime * 1.5f);
        }
        else
        {
            moveDirection = new Vector3(0, 0, Time.deltaTime * 1.5f);
        }



        zhuan();

        // Subtracts one clip length so the looping walk time stays within the clip.
        if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
        {
            gameObject.GetComponent<Animation>()["zouqian"].time -= gameObject.GetComponent<Animation>()["zouqian"].length;
        }

    }

    void runqiankuai()
    {

        // Fast variant: 1.4× clip speed, with 2.8 forward and 2 vertical per deltaTime, against
        // 1.5 and 1 for runqian.
        gameObject.GetComponent<Animation>()["zouqian"].speed = 1.4f;

        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);

        if (Mathf.Abs(gameObject.transform.position.y - target.position.y) > 1.2f)
        {
            if (gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(0, -Time.deltaTime * 2, Time.deltaTime * 2.8f);
            }
            else
            {
                moveDirection = new Vector3(0, Time.deltaTime * 2, Time.deltaTime * 2.8f);
            }
        }
        else if (Mathf.Abs(gameObject.transform.position.y - target.position.y) < 0.6f)
        {
            moveDirection = new Vector3(0, Time.deltaTime * 2, Time.deltaTime * 2.8f);
        }
        else
        {
            moveDirection = new Vector3(0, 0, Time.deltaTime * 2.8f);
        }




        zhuan();

        if (gameObject.GetComponent<Animation>()["zouqian"].time > gameObject.GetComponent<Animation>()["zouqian"].length)
        {
            gameObject.GetComponent<Animation>()["zouqian"].time -= gameObject.GetComponent<Animation>()["zouqian"].length;
        }

    }

    void runhou()
    {



        gameObject.GetComponent<Animation>()["zouhou"].speed = 1f;





        gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);

        // Every height branch gives the same vector, so backing up moves straight back at 1.4 ×
        // deltaTime with no vertical correction.
        if (Mathf.Abs(gameObject.transform.position.y - target.position.y) > 1.2f)
        {
            if (gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(0, 0, -Time.deltaTime * 1.4f);
            }
            else
            {
                moveDirection = new Vector3(0, 0, -Time.deltaTime * 1.4f);
            }
        }
        else if (Mathf.Abs(gameObject.transform.position.y - target.position.y) < 0.6f)
        {
            moveDirection = new Vector3(0, 0, -Time.deltaTime * 1.4f);
        }
        else
        {
            moveDirection = new Vector3(0, 0, -Time.deltaTime * 1.4f);
        }



        zhuan();

        if (gameObject.GetComponent<Animation>()["zouhou"].time > gameObject.GetComponent<Animation>()["zouhou"].length)
        {
            gameObject.GetComponent<Animation>()["zouhou"].time -= gameObject.GetComponent<Animation>()["zouhou"].length;
        }

    }

    void runzuo()
    {


        gameObject.GetComponent<Animation>()["zouzuo"].speed = 1f;





        gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);

        // Strafes left at 1.2 × deltaTime, using the same vertical rule as runqian.
        if (Mathf.Abs(gameObject.transform.position.y - target.position.y) > 1.2f)
        {
            if (gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(-Time.deltaTime * 1.2f, -Time.deltaTime * 1, 0);
            }
            else
            {
                moveDirection = new Vector3(-Time.deltaTime * 1.2f, Time.deltaTime * 1, 0);
            }
        }
        else if (Mathf.Abs(gameObject.transform.position.y - target.position.y) < 0.6f)
        {
            moveDirection = new Vector3(-Time.deltaTime * 1.2f, Time.deltaTime * 1, 0);
        }
        else
        {
            moveDirection = new Vector3(-Time.deltaTime * 1.2f, 0, 0);
        }





        zhuan();

        if (gameObject.GetComponent<Animation>()["zouzuo"].time > gameObject.GetComponent<Animation>()["zouzuo"].length)
        {
            gameObject.GetComponent<Animation>()["zouzuo"].time -= gameObject.GetComponent<Animation>()["zouzuo"].length;
        }

    }

    void runyou()
    {


        gameObject.GetComponent<Animation>()["zouyou"].speed = 1f;




        gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        if (Mathf.Abs(gameObject.transform.position.y - target.position.y) > 1.2f)
        {
            if (gameObject.transform.position.y > target.position.y)
            {
                moveDirection = new Vector3(Time.deltaTime * 1.2f, -Time.deltaTime * 1, 0);
            }
            else
            {
                moveDirection = new Vector3(Time.deltaTime * 1.2f, Time.deltaTime * 1, 0);
            }
        }
        else if (Mathf.Abs(gameObject.transform.position.y - target.position.y) < 0.6f)
        {
            moveDirection = new Vector3(Time.deltaTime * 1.2f, Time.deltaTime * 1, 0);
        }
        else
        {
            moveDirection = new Vector3(Time.deltaTime * 1.2f, 0, 0);
        }


        zhuan();


        if (gameObject.GetComponent<Animation>()["zouyou"].time > gameObject.GetComponent<Animation>()["zouyou"].length)
        {
            gameObject.GetComponent<Animation>()["zouyou"].time -= gameObject.GetComponent<Animation>()["zouyou"].length;
        }
    }

    public void zhuan()
    {
        Vector3 t;

        // Aims at the target's x and z but one unit below this object's own height, so position −
        // t always has a y of 1. LookRotation therefore never gets a zero vector, even directly
        // above the target.
        t = new Vector3(target.position.x, gameObject.transform.position.y - 1f, target.position.z + 0f);


        Quaternion b2;
        b2 = new Quaternion();
        b2 = Quaternion.LookRotation(transform.position - t);


        // LookRotation pointed away from the target; adding 180 degrees of yaw turns it to face
        // the target.
        b2.eulerAngles += new Vector3(0, 180, 0);


        // Turns by 6 × deltaTime of the remaining angle on each call: at a 0.02 s step that is
        // 12%.
        transform.rotation = Quaternion.Slerp(transform.rotation, b2, Time.deltaTime * 6f);



    }

    /// <summary>
    /// When the doubled mouse x axis passes ±0.1, both branches subtract three times the axis from
    /// the z roll: an axis of 0.2 gives −0.6 degrees. Otherwise it returns a look rotation along
    /// the direction from cc to this object.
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
            rotation = Quaternion.LookRotation(transform.position - cc);
        }


        return rotation;

    }

    public float height = 0;






    bool huijia;





    public float bingdongpd, huoshaopd;

    float huoshaojiange;

    public float suijiqishen;

}
