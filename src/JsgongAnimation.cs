/*
 * Moves the character and applies freeze and burn effects each frame, working with JsgongCaozuo,
 * JsgongHit and JsgongAttack on the same object. During an entrance Update returns at once;
 * otherwise it turns on the entrance weapons and sets the controller's shape. When grounded, the
 * state's method builds a local movement vector, which is rotated to world space and scaled by
 * speed. Gravity is added, the controller moves once a start-up timer allows, and freeze and burn
 * timers pick the body material.
 */
using UnityEngine;

public partial class JsgongAnimation : MonoBehaviour
{
    public Transform target;
    public Hero_State state;
    public float speed = 600;
    public float gravity = 2000.0f;
    public Vector3 moveDirection = new Vector3();
    public float movez;
    public float movey;
    public CharacterController controller;
    float xialuotime;
    public float height;
    public float bingdongtime = 1;
    public Material bingdongcaizhi;

    public float huoshaotime = 1;
    public Material huoshaocaizhi;  // 烧伤异常特效
    Material zhengchangcaizhi;
    public GameObject body;
    bool huijia;
    float movebug;

    public float bingdongpd;
    float huoshaojiange;
    public float huoshaopd;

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
    public float suijiqishen;
    Vector3 chushipos;
    // Use this for initialization
    void Start()
    {
        moveDirection = Vector3.zero;
        state = JsgongAnimation.Hero_State.idle;
        // Random.Range with int arguments returns 8 to 14, so this is a getting-up playback speed
        // of 0.8 to 1.4 that jump3 uses.
        suijiqishen = Random.Range(8, 15) * 0.1f;
        chushipos = gameObject.transform.position;
        // Remembered at start so the normal look can be restored when freeze and burn have both
        // ended.
        zhengchangcaizhi = body.GetComponent<Renderer>().material;
    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.GetComponent<JsgongCaozuo>().chuchang)
        {
            return;
        }
        if (gameObject.GetComponent<JsgongCaozuo>().chuchangwuqi != null && !gameObject.GetComponent<JsgongCaozuo>().chuchangwuqi.activeSelf)
        {
            gameObject.GetComponent<JsgongCaozuo>().chuchangwuqi.SetActive(true);
        }
        if (gameObject.GetComponent<JsgongCaozuo>().chuchangwuqi1 != null && !gameObject.GetComponent<JsgongCaozuo>().chuchangwuqi1.activeSelf)
        {
            gameObject.GetComponent<JsgongCaozuo>().chuchangwuqi1.SetActive(true);
        }
        controller = GetComponent<CharacterController>();
        if (state == JsgongAnimation.Hero_State.idle || state == JsgongAnimation.Hero_State.runhou || state == JsgongAnimation.Hero_State.runqian || state == JsgongAnimation.Hero_State.runqiankuai || state == JsgongAnimation.Hero_State.runyou || state == JsgongAnimation.Hero_State.runzuo || state == JsgongAnimation.Hero_State.hit)
        {
            // Under hitfukong the controller's radius and center are left as they were; every
            // other path sets the same 0.3 radius and center, which also undoes the 0.7 radius
            // that jump3 set on the previous frame.
            if (gameObject.GetComponent<JsgongHit>().state == JsgongHit.Hero_Hit.hitfukong)
            {
            }
            else if (controller.isGrounded)
            {
                if (!gameObject.GetComponent<JsgongCaozuo>().target.GetComponent<CharacterController>().isGrounded)
                {
                    GetComponent<CharacterController>().radius = 0.3f;
                    GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
                }
                else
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
        }
        else
        {
            GetComponent<CharacterController>().radius = 0.3f;
            GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
        }

        if (controller.isGrounded)
        {
            // Seeds the vector from the current movey and movez, so attack and hit states, which
            // have no method here, move by those values; the run and idle methods then overwrite
            // it.
            moveDirection = new Vector3(0.0f, movey, movez);
            if (state == JsgongAnimation.Hero_State.idle)
            {
                idle();
            }
            if (state == JsgongAnimation.Hero_State.runqian)
            {
                runqian();
            }

            if (state == JsgongAnimation.Hero_State.runhou)
            {
                runhou();
            }

            if (state == JsgongAnimation.Hero_State.runzuo)
            {
                runzuo();
            }

            if (state == JsgongAnimation.Hero_State.runyou)
            {
                runyou();
            }
            if (state == JsgongAnimation.Hero_State.runqiankuai)
            {
                runqiankuai();
            }
            // Example for runqian at bingdongtime 1: local z is 0.8/60*4 ≈ 0.0533, and times speed
            // 600 that gives 32. The Move below then scales this by deltaTime*0.3*zhuangtai.ysbs,
            // which is about 9.6 units per second times ysbs.
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
        }
        else
        {

            // In the air only attack and hit rebuild the vector; other states keep last frame's
            // vector, so the gravity below keeps accumulating and the fall speeds up.
            if (state == JsgongAnimation.Hero_State.attack || state == JsgongAnimation.Hero_State.hit)
            {
                moveDirection = new Vector3(0.0f, movey, movez);
                moveDirection = transform.TransformDirection(moveDirection);
                moveDirection *= speed;
            }

        }

        // The jump states run whether grounded or not: jump2 waits for landing, then jump3 plays
        // the landing until it returns to idle.
        if (state == JsgongAnimation.Hero_State.jumpdaiji)
        {
            jump2();
        }
        else if (state == JsgongAnimation.Hero_State.jumpluodi)
        {
            jump3();
        }


        if (!(state == JsgongAnimation.Hero_State.attack || state == JsgongAnimation.Hero_State.hit || gameObject.GetComponent<JsgongCaozuo>().chuchang_new))
        {
            // At 60 frames per second this subtracts about 2000/60*4.1 ≈ 137 times
            // zhuangtai.ysbs_zhongli each frame; attack, hit and chuchang_new skip it.
            moveDirection.y -= gravity * Time.deltaTime * 4.1f * zhuangtai.ysbs_zhongli;
        }
        // movebug advances here and again in the final else, so it runs at double rate until it
        // passes 2.6; at 1/60 s per frame that takes about 78 frames, roughly 1.3 s with no
        // movement. From 2.6 to 4.6 every state moves, and past 4.6 idle no longer calls Move.
        movebug += Time.deltaTime;

        if (movebug > 4.6f)
        {
            if (state != JsgongAnimation.Hero_State.idle)
            {
                controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs);
            }

        }
        else if (movebug > 2.6f)
        {
            controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs);
        }
        else
        {
            movebug += Time.deltaTime;
        }
        // A bingdongtime other than 1 marks a freeze and also scales the run methods' speeds. On
        // the first frozen frame bingdongpd is at most 0, so it is set to 8 and counts down. When
        // it reaches 0, bingdongtime goes back to 1, about 8 seconds later.
        if (bingdongtime != 1)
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
        if (bingdongpd <= 0)
        {
            bingdongtime = 1;
            if (huoshaopd <= 0)
            {
                body.GetComponent<Renderer>().material = zhengchangcaizhi;
            }

        }
        //火烧
        if (huoshaotime < 1)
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
                gameObject.GetComponent<JsgongHit>().huoshao();
                huoshaojiange = 0;
            }
        }
        else
        {
            // Outside a burn all burn timers are reset, and the normal material is shown unless a
            // freeze countdown is still running.
            huoshaopd = 0;
            huoshaojiange = 0;
            huoshaotime = 1;
            if (bingdongpd <= 0)
            {
                body.GetComponent<Renderer>().material = zhengchangcaizhi;
            }

        }
    }
    void idle()
    {
        moveDirection.y -= gravity * Time.deltaTime * 6.6f;
        moveDirection.x = 0;
        moveDirection.z = 0;
        movey = -Time.deltaTime * 10;
        gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
    }
    void jump2()
    {
        // Speed 0.1 and a rewind to 0 on every frame hold the start of beijidaiji while airborne;
        // horizontal movement is cleared but y is kept, so gravity still acts.
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        gameObject.GetComponent<Animation>()["beijidaiji"].time = 0;
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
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
        moveDirection = new Vector3(0, -10, 0);
        // The first 0.15 s play at speed 1, then the suijiqishen speed picked at Start applies, so
        // characters get up at different speeds.
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            GetComponent<Animation>()["beijiluodi"].speed = suijiqishen;
        }
        else
        {
            GetComponent<Animation>()["beijiluodi"].speed = 1;
        }
        if (GetComponent<Animation>()["beijiluodi"].time > (GetComponent<Animation>()["beijiluodi"].length - 0.15f) - fps.ccyanchi)
        {
            state = Hero_State.idle;
        }
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            // The wider 0.7 radius lasts only for this frame's move, since the start of the next
            // Update sets 0.3 again.
            GetComponent<CharacterController>().radius = 0.7f;
        }
    }
    void runqian()
    {
        gameObject.GetComponent<Animation>()["zouqian"].speed = 1 * bingdongtime;
        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        // A y of -2 presses the character to the ground, while z steps forward in proportion to
        // bingdongtime.
        moveDirection = new Vector3(0.0f, -2, 0.8f / 60f * bingdongtime * 4);
        zhuan();
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }

    void runqiankuai()
    {
        gameObject.GetComponent<Animation>()["zouqian"].speed = 1 * bingdongtime * 2;
        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        moveDirection = new Vector3(0.0f, -2, 0.8f / 60f * bingdongtime * 2 * 4);
        zhuan();
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }

    void runhou()
    {

        gameObject.GetComponent<Animation>()["zouhou"].speed = 0.9f * bingdongtime * 1.2f;
        gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        // The backward step is -0.4/60*1.2*4 = -0.032 and the animation speed is 1.08, both scaled
        // by bingdongtime.
        moveDirection = new Vector3(0.0f, -2, -0.4f / 60f * bingdongtime * 1.2f * 4);
        zhuan();
        if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
        {
            GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
        }
    }
    void runzuo()
    {
        gameObject.GetComponent<Animation>()["zouzuo"].speed = 1.1f * bingdongtime;
        gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
        // The left step is -0.3/60*4 = -0.02, while runyou uses +0.5/60*4 ≈ 0.033, so the two
        // sideways moves differ in speed.
        moveDirection = new Vector3(-0.3f / 60f * bingdongtime * 4.0f, -2, 0);
        zhuan();
        if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
        {
            GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
        }
    }

    void runyou()
    {
        gameObject.GetComponent<Animation>()["zouyou"].speed = 1.1f * bingdongtime;
        gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        moveDirection = new Vector3(0.5f / 60f * bingdongtime * 4.0f, -2, 0);
        zhuan();
        if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
        {
            GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
        }
    }

    /// <summary>
    /// The target is flattened to this object's height so only yaw changes. LookRotation from the
    /// target toward this object, plus 180 degrees, faces the target, and Slerp by deltaTime*8
    /// turns only part of the way each frame.
    /// </summary>
    public void zhuan()
    {
        Vector3 v3;

        v3 = new Vector3(target.position.x, transform.position.y, target.position.z); 

        Quaternion qq;
        qq = new Quaternion();

        qq = Quaternion.LookRotation(transform.position - v3);
        qq.eulerAngles += new Vector3(0, 180, 0);
        transform.rotation = Quaternion.Slerp(transform.rotation, qq, Time.deltaTime * 8);
    }
    /// <summary>
    /// Both tilt branches lower the roll by three times the mouse x axis; inside the dead zone it
    /// returns a look rotation pointing from cc toward this object instead.
    /// </summary>
    Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
    {
        //身体倾斜暂时没用到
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
