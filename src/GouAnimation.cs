/*
 * Drives a character's movement, facing and animation clips through a state machine that runs each
 * physics step. Start caches the CharacterController and the body's material, picks a random
 * factor later used for the landing clip's speed, and, when zhuangtai.mod supplies a skin, hides
 * the built-in meshes and parents a copy of that skin under the character. FixedUpdate first eases
 * jiansu back toward 1, sizes the capsule from GouCaozuo.zhonglei, and lets the handler for the
 * current state set moveDirection and a clip while grounded. It then applies gravity and calls
 * Move only once the movebug timer has passed set thresholds. The run handlers share zhuan, which
 * yaws toward target, and the movement is scaled by static multipliers read from zhuangtai.
 */
using UnityEngine;
using UnityEngine.AI;

public partial class GouAnimation : MonoBehaviour
{
    /// <summary>
    /// When false, runqian calls zhuan each step to face target; the other run handlers call zhuan
    /// whatever its value.
    /// </summary>
    public bool kongzhi;
    /// <summary>
    /// FixedUpdate runs a grounded handler only for idle, xuruo, pomu and the eight run states;
    /// jumpdaiji and jumpluodi are handled grounded or not, while attack and hit have no handler
    /// here but change how moveDirection and gravity are built.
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
        pomu,
    };
    public Transform target;
    public Hero_State state;
    /// <summary>
    /// Multiplies the grounded (and airborne attack/hit) direction after it is turned to world
    /// space; the jump handlers run after this scaling, so their vectors are not multiplied by it.
    /// </summary>
    public float speed = 600;
    /// <summary>
    /// Subtracted from moveDirection.y each step as gravity * deltaTime * 4.1 *
    /// zhuangtai.ysbs_zhongli, except in attack or hit.
    /// </summary>
    public float gravity = 2000;
    /// <summary>
    /// Local forward component of the base direction built from movey and movez; jump3 sets it to 0
    /// on landing.
    /// </summary>
    public float movez;
    public float movey = 0;
    public CharacterController controller;
    private GameObject pifu;
    private GameObject pifuobj;
    /// <summary>
    /// Reset to 0 while grounded and summed with deltaTime while airborne, so it holds the time
    /// spent off the ground.
    /// </summary>
    public float xialuotime;
    public float height;
    /// <summary>
    /// Factor on every run clip's speed and step size; 1 leaves them unchanged and 0 stops both.
    /// </summary>
    public float bingdongtime = 1;

    public Material bingdongcaizhi;
    public float huoshaotime = 1;

    public Material huoshaocaizhi;
    /// <summary>
    /// Renderer.material hands back this renderer's own instance, so this holds the body's material
    /// as it was at Start.
    /// </summary>
    private Material zhengchangcaizhi;
    public GameObject body;
    private bool huijia;

    /// <summary>
    /// Counts up each step and gates Move: below 2.6 nothing moves, from 2.6 to 4.6 any state
    /// moves, above 4.6 idle stands still and youhucc adds a range check.
    /// </summary>
    public float movebug = 0;
    /// <summary>
    /// When true, movement past the 4.6 threshold needs GouCaozuo.dis under 10 and a height gap to
    /// target under 1.58, otherwise the state drops to idle.
    /// </summary>
    public bool youhucc = false;
    public GameObject target_xunlu;
    /// <summary>
    /// Multiplier on every Move; a value below 1 is held for timejiansu seconds and then eased back
    /// to 1 in FixedUpdate.
    /// </summary>
    public float jiansu = 1;
    public float timejiansu;
    public float turningSmoothing = 0.3f;
    public float bingdongpd;
    public float huoshaopd;
    private float huoshaojiange;
    /// <summary>
    /// Set in Start to between 0.8 and 1.4; jump3 doubles it for the landing clip's later speed.
    /// </summary>
    public float suijiqishen;
    Vector3 chushipos, moveDirection;
    /// <summary>
    /// Read by zhuan_kongzhi when no movement key is held; a non-zero value times 3.3333333 is used
    /// directly as Euler angles.
    /// </summary>
    public Vector3 angularVelocity;

    void Start()
    {
        controller = GetComponent<CharacterController>();
        moveDirection = Vector3.zero;
        state = Hero_State.idle;
        
        // The int overload of Random.Range excludes 15, so the draw is 8 to 14 and the factor is
        // 0.8 to 1.4 in steps of 0.1, e.g. 12 gives 1.2.
        suijiqishen = Random.Range(8, 15) * 0.1f;

        chushipos = gameObject.transform.position;

        zhengchangcaizhi = body.GetComponent<Renderer>().material;
        // The pifuobj == null test below stops a second copy being made if a skin is already
        // present.
        if (zhuangtai.mod)
        {
            pifu = zhuangtai.mod_xiaogou_pifu;
        }
        if (pifu && pifuobj == null)
        {
            // Collected before the skin is instantiated and parented, so only the built-in meshes
            // are hidden and the new skin stays visible.
            SkinnedMeshRenderer[] skinnedMeshRenderers  = gameObject.GetComponentsInChildren<SkinnedMeshRenderer>(); ;
            for (int i = 0; i < skinnedMeshRenderers.Length; i++)
            {
                skinnedMeshRenderers[i].gameObject.SetActive(false);
            }
            pifuobj = Instantiate(pifu);
            pifuobj.SetActive(true);
            // The copy's root gets a Person_muou_xg with zhu true pointing back at this character;
            // the Bip01 node below gets another with zhu false and jiagenjiedian true.
            pifuobj.AddComponent<Person_muou_xg>();
            pifuobj.GetComponent<Person_muou_xg>().zhu = true;
            pifuobj.GetComponent<Person_muou_xg>().person = gameObject;
           
            Transform[] pifuobj_children = pifuobj.GetComponentsInChildren<Transform>();
            for (int i = 0; i < pifuobj_children.Length; i++)
            {
                // Every node of the copy takes the character's layer so anything filtering by
                // layer treats it like the character.
                pifuobj_children[i].gameObject.layer = gameObject.layer;
                if (pifuobj_children[i].name == "Bip01")
                {
                    pifuobj_children[i].gameObject.AddComponent<Person_muou_xg>();
                    pifuobj_children[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                    pifuobj_children[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                    pifuobj_children[i].gameObject.GetComponent<Person_muou_xg>().person = gameObject;
                }
            }
            // Parenting first and then resetting the local transform puts the skin exactly on the
            // character's origin with no rotation and unit scale.
            pifuobj.transform.parent = gameObject.transform;
            pifuobj.transform.localPosition = new Vector3(0, 0, 0);
            pifuobj.transform.localEulerAngles = new Vector3(0, 0, 0);
            pifuobj.transform.localScale = new Vector3(1, 1, 1);
        }
        
    }
    void FixedUpdate()
    {
        // Recovery runs before the chuchang return, so it continues even while the rest is
        // skipped; in FixedUpdate Time.deltaTime is the fixed step.
        if (jiansu < 1)
        {
            timejiansu = timejiansu - Time.deltaTime * 1;
            if (timejiansu < 0)
            {
                // Lerp closes a deltaTime share of the gap each step: from 0.5 with a step of 0.02
                // it becomes 0.51; above 0.95 it snaps to 1 and the timer clears.
                jiansu = Mathf.Lerp(jiansu, 1, Time.deltaTime);
                if (jiansu > 0.95f)
                {
                    jiansu = 1;
                    timejiansu = 0;
                }
            }
        }



        // While chuchang is set nothing below runs: no state handler, gravity, Move or zhuanxiang
        // update.
        if(gameObject.GetComponent<GouCaozuo>().chuchang)
        {
            return;
        }
        if (gameObject.GetComponent<GouCaozuo>().chuchangwuqi)
        {
            if(gameObject.GetComponent<GouCaozuo>().chuchangwuqi.activeSelf==false)
            {
                gameObject.GetComponent<GouCaozuo>().chuchangwuqi.SetActive(true);
            }
        }

        // The capsule is resized every step so a change of zhonglei takes effect at once; zhonglei
        // 4 gets a height of 6 centred at 3.03, others a height of 2 centred at 1.05.
        if (gameObject.GetComponent<GouCaozuo>().zhonglei == 4)
        {
            GetComponent<CharacterController>().radius = 0.5f;
            GetComponent<CharacterController>().center = new Vector3(0, 3.03f, 0);
            GetComponent<CharacterController>().height = 6f;
        }
        else
        {
            GetComponent<CharacterController>().radius = 0.3f;
            GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
            GetComponent<CharacterController>().height = 2f;
        }
        

        // isGrounded reflects the result of the previous Move, so this branch follows last step's
        // contact.
        if (controller.isGrounded)
        {
            xialuotime = 0;
            // Layer 8 on the ground unless the target is in the air and its PersonAttack_nan1
            // state is neither zhongjie1 nor zhongjie1_fangli, in which case layer 13; airborne
            // the layer is 13.
            gameObject.layer = 8;
            if(gameObject.GetComponent<GouCaozuo>().target&&gameObject.GetComponent<GouCaozuo>().target.GetComponent<PersonAnimation_nan1>()&&gameObject.GetComponent<GouCaozuo>().target.GetComponent<PersonAnimation_nan1>().controller&&gameObject.GetComponent<GouCaozuo>().target.GetComponent<PersonAnimation_nan1>().controller.isGrounded==false&& gameObject.GetComponent<GouCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1&& gameObject.GetComponent<GouCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1_fangli)
            {
                gameObject.layer = 13;
            }

            // Base local vector; states with a handler overwrite it, while attack, hit and the
            // jump states keep it until the jump handlers run.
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
           
         
            // While lianwang is set, horizontal movement is cancelled for every state except hit;
            // the vertical part stays.
            if (gameObject.GetComponent<GouCaozuo>().lianwang)
            {
                if (state != Hero_State.hit)
                {
                    moveDirection.x = 0;
                    moveDirection.z = 0;
                }
            }


            // Worked example: runqian with zhonglei 1 and a step of 0.02 gives z = 0.02*11 = 0.22,
            // times 600 = 132; Move then scales by 0.02*0.3, about 0.79 units per step with the
            // other factors at 1.
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
        }
        else
        {
            
            // Airborne, only attack and hit rebuild the vector; other states keep the previous
            // step's moveDirection, so gravity keeps adding onto it.
            gameObject.layer = 13;
            if (state == Hero_State.attack||state==Hero_State.hit)
            {
                moveDirection = new Vector3(0, movey, movez);
                if (gameObject.GetComponent<GouCaozuo>().lianwang)
                {
                    if (state != Hero_State.hit)
                    {
                        moveDirection.x = 0;
                        moveDirection.z = 0;
                    }
                }


                moveDirection = transform.TransformDirection(moveDirection);
                moveDirection *= speed;
            }
            
           
            xialuotime += Time.deltaTime;
        }

         // Placed after the grounded/airborne split so the jump states override moveDirection
         // whichever branch ran.
         if (state == Hero_State.jumpdaiji)
        {
            jump2();
        }
        else if (state == Hero_State.jumpluodi)
        {
            jump3();
        }
        // With gravity 2000, a step of 0.02 and ysbs_zhongli 1, this takes 164 off y per step.
        if ((state != Hero_State.attack && state != Hero_State.hit)&&gameObject.GetComponent<GouCaozuo>().chuchang_new==false)
        {
            moveDirection.y -= gravity * Time.deltaTime * 4.1f * zhuangtai.ysbs_zhongli;
        }
        movebug = movebug + Time.deltaTime;
        // kaichangdh pins the timer at 5 so the top threshold branch applies from the first step.
        if(gameObject.GetComponent<GouCaozuo>().kaichangdh)
        {
            movebug = 5;
        }
        // With a NavMeshAgent present and enabled this class does not call Move; with none at all
        // the same gating runs in the else branch.
        if (gameObject.GetComponent<NavMeshAgent>())
        {
            if (gameObject.GetComponent<NavMeshAgent>().enabled == false)
            {
                if (movebug > 4.6f)
                {
                    if (!youhucc)
                    {
                        if (state != Hero_State.idle)
                        {
                            // Move scales the world vector by deltaTime, 0.3, zhuangtai.ysbs,
                            // zhuangtai.shijianzanting and jiansu, so a zero in any of these stops
                            // the character.
                            controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting * jiansu);
                        }
                    }
                    else
                    {
                        // target is read here, so youhucc expects GouCaozuo.target to be set.
                        if (gameObject.GetComponent<GouCaozuo>().dis < 10 && Mathf.Abs(gameObject.transform.position.y - gameObject.GetComponent<GouCaozuo>().target.position.y) < 1.58f)
                        {
                            controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting * jiansu);
                        }
                        else
                        {
                            state = Hero_State.idle;
                            gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                            // Rewinding the clip once its time passes its length keeps the idle
                            // loop playing.
                            if (gameObject.GetComponent<Animation>()["putongdaiji"].time > gameObject.GetComponent<Animation>()["putongdaiji"].length)
                            {
                                gameObject.GetComponent<Animation>()["putongdaiji"].time = 0f;
                            }
                        }

                    }
                }
                else if (movebug > 2.6f)
                {
                    controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting * jiansu);
                }
                else
                {
                    // Below 2.6 the timer gains a second deltaTime, so it runs at double rate and
                    // reaches 2.6 after 1.3 seconds.
                    movebug = movebug + Time.deltaTime;
                }
            }
        }
        else
        {
            if (movebug > 4.6f)
            {
                if (!youhucc)
                {
                    if (state != Hero_State.idle)
                    {
                        controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting * jiansu);
                    }
                }
                else
                {
                    if (gameObject.GetComponent<GouCaozuo>().dis < 10 && Mathf.Abs(gameObject.transform.position.y - gameObject.GetComponent<GouCaozuo>().target.position.y) < 1.58f)
                    {
                        controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting * jiansu);
                    }
                    else
                    {
                        state = Hero_State.idle;
                        gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
                        if (gameObject.GetComponent<Animation>()["putongdaiji"].time > gameObject.GetComponent<Animation>()["putongdaiji"].length)
                        {
                            gameObject.GetComponent<Animation>()["putongdaiji"].time = 0f;
                        }
                    }

                }
            }
            else if (movebug > 2.6f)
            {
                controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting * jiansu);
            }
            else
            {
                // Same double-rate count as the NavMeshAgent branch: 2 * deltaTime per step until
                // 2.6.
                movebug = movebug + Time.deltaTime;
            }
        }

        
        // moveDirection is in world space here, so this tests its world z, and
        // MouseLook_gou.zhuanxiang is a static shared across instances.
        if (moveDirection.z!=0&&state!=Hero_State.hit)
        {
            MouseLook_gou.zhuanxiang = true;
        }
        else
        {
            MouseLook_gou.zhuanxiang = false;
        }
    }
    /// <summary>
    /// Signed angle between two directions projected onto the plane normal to axis; e.g. forward to
    /// right about up gives a cross of (0,1,0), a positive dot, so +90.
    /// </summary>
    float AngleAroundAxis(Vector3 dirA, Vector3 dirB, Vector3 axis)
    {
        //  Measure angle using the projection onto the plane
        dirA = dirA - Vector3.Project(dirA, axis);
        dirB = dirB - Vector3.Project(dirB, axis);

        float angle = Vector3.Angle(dirA, dirB);
        return angle * (Vector3.Dot(axis, Vector3.Cross(dirA, dirB)) < 0 ? -1 : 1);
    }
    void idle()
    {
        // Zeroing the vector leaves only gravity; once movebug passes 4.6 without youhucc, idle is
        // not moved at all.
        gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
        moveDirection = Vector3.zero;
        if (gameObject.GetComponent<Animation>()["putongdaiji"].time > gameObject.GetComponent<Animation>()["putongdaiji"].length)
        {
            gameObject.GetComponent<Animation>()["putongdaiji"].time = 0f;
        }
    }
    void xuruo()
    {
        // The clip speed set here is the putongdaiji one, not xuruo's.
        gameObject.GetComponent<Animation>().CrossFade("xuruo", 0.2f);
        moveDirection = Vector3.zero;
        gameObject.GetComponent<Animation>()["putongdaiji"].speed = 1 * zhuangtai.shijianzanting;
    }
    void pomu()
    {
        gameObject.GetComponent<Animation>().CrossFade("pomu", 0.2f);
        moveDirection = Vector3.zero;
    }
    void jump2()
    {

        // The clip is held at time 0 each step while waiting, and only the vertical part of the
        // movement is kept so the character falls straight down.
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        gameObject.GetComponent<Animation>()["beijidaiji"].time = 0;
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        moveDirection = new Vector3(0, moveDirection.y, 0);
        // Landing switches to jumpluodi, which plays the landing clip on later steps.
        if (controller.isGrounded)
        {
            state = Hero_State.jumpluodi;
        }
    }
    void jump3()
    {
        movez = 0;
        GetComponent<Animation>().Play("beijiluodi");
        // Set after the speed scaling, so this falls at 10 per second before gravity is
        // subtracted.
        moveDirection = new Vector3(0, -10, 0);
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            // The first 0.15 seconds play at normal speed, then at suijiqishen * 2, between 1.6
            // and 2.8.
            GetComponent<Animation>()["beijiluodi"].speed = suijiqishen * 2;
        }
        else
        {
            GetComponent<Animation>()["beijiluodi"].speed = 1;
        }
        // Example: a clip length of 1.0 and fps.ccyanchi of 0.1 return to idle once time passes
        // 0.75.
        if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)
        {
            state = Hero_State.idle;
        }
    }
    void runqian()
    {


   
            // zhonglei 1 and 2 set clip speed and step; any other value leaves the base direction
            // from movey and movez.
            if (gameObject.GetComponent<GouCaozuo>().zhonglei == 1)
            {
                gameObject.GetComponent<Animation>()["zouqian"].speed = 1.16f * bingdongtime * zhuangtai.shijianzanting;
                gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                // The step scales with deltaTime here and again in Move, so distance per second
                // grows with the step size.
                moveDirection = new Vector3(0, -2, (Time.deltaTime * bingdongtime * 11));////走中速
            }
            else if (gameObject.GetComponent<GouCaozuo>().zhonglei == 2)
            {
                gameObject.GetComponent<Animation>()["zouqian"].speed = 3.3f * bingdongtime * zhuangtai.shijianzanting;
                gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                moveDirection = new Vector3(0, -2, (Time.deltaTime * bingdongtime * 5.2f));////走慢速
            }
        
        if (kongzhi == false)
        {
            zhuan();
        }


        // Subtracting the length instead of setting 0 keeps any overshoot, so the loop stays in
        // phase.
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }
    /// <summary>
    /// Same as runqian but turns toward target whatever kongzhi holds.
    /// </summary>
    void runqiankuai()
    {

            if (gameObject.GetComponent<GouCaozuo>().zhonglei == 1)
            {
                gameObject.GetComponent<Animation>()["zouqian"].speed = 1 * bingdongtime * zhuangtai.shijianzanting;
                gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                moveDirection = new Vector3(0, -2, (Time.deltaTime * bingdongtime * 8));    ////快速小怪
            }
            else if (gameObject.GetComponent<GouCaozuo>().zhonglei == 2)
            {
                gameObject.GetComponent<Animation>()["zouqian"].speed = 3.3f * bingdongtime * zhuangtai.shijianzanting;
                gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
                moveDirection = new Vector3(0, -2, (Time.deltaTime * bingdongtime * 5.2f));    ////快速小怪
            }
        
        zhuan();
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }
    void runhou()
    {
        if (gameObject.GetComponent<GouCaozuo>().zhonglei == 1)
        {
            gameObject.GetComponent<Animation>()["zouhou"].speed = 1 * bingdongtime * zhuangtai.shijianzanting;
            gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
            // Negative z steps backward in local space.
            moveDirection = new Vector3(0, -2, -Time.deltaTime * bingdongtime * 3.6f);   ////快速小怪
        }
        else if (gameObject.GetComponent<GouCaozuo>().zhonglei == 2)
        {
            gameObject.GetComponent<Animation>()["zouhou"].speed = 2 * bingdongtime * zhuangtai.shijianzanting;
            gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
            moveDirection = new Vector3(0, -2, -Time.deltaTime * bingdongtime * 1.6f);   ////快速小怪
        }
        zhuan();
        if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
        {
            GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
        }
    }
    /// <summary>
    /// Ignores zhonglei; the step is double runhou's zhonglei 1 step, 7.2 per unit deltaTime.
    /// </summary>
    void runhoukuai()
    {
        gameObject.GetComponent<Animation>()["zouhou"].speed = 1.6f * bingdongtime * zhuangtai.shijianzanting;
        gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        moveDirection = new Vector3(0, -2, -Time.deltaTime * bingdongtime * 3.6f * 2);   ////快速小怪
        zhuan();
        if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
        {
            GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
        }
    }
    void runzuo()
    {
        if (gameObject.GetComponent<GouCaozuo>().zhonglei == 1)
        {
            gameObject.GetComponent<Animation>()["zouzuo"].speed = 1.1f * bingdongtime * zhuangtai.shijianzanting;
            gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
            // Lateral step along local x, with no forward part.
            moveDirection = new Vector3((Time.deltaTime * bingdongtime * 8), -2, 0);    ////快速小怪
        }
        else if (gameObject.GetComponent<GouCaozuo>().zhonglei == 2)
        {
            gameObject.GetComponent<Animation>()["zouzuo"].speed = 2.1f * bingdongtime * zhuangtai.shijianzanting;
            gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
            moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 1.8f, -2, 0);    ////快速小怪
        }


        

        zhuan();
        if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
        {
            GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
        }
    }
    void runzuokuai()
    {
        gameObject.GetComponent<Animation>()["zouzuo"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting;
        gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
        // Ignores zhonglei; the step is 7 * 1.2 = 8.4 per unit deltaTime.
        moveDirection = new Vector3((Time.deltaTime * bingdongtime * 7* 1.2f), -2, 0);    ////快速小怪
        zhuan();
        if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
        {
            GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
        }
    }
    void runyou()
    {
        if (gameObject.GetComponent<GouCaozuo>().zhonglei == 1)
        {
            gameObject.GetComponent<Animation>()["zouyou"].speed = 1.1f * bingdongtime * zhuangtai.shijianzanting;
            gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
            moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 8, -2, 0);    ////快速小怪
        }
        else if (gameObject.GetComponent<GouCaozuo>().zhonglei == 2)
        {
            gameObject.GetComponent<Animation>()["zouyou"].speed = 2.1f * bingdongtime * zhuangtai.shijianzanting;
            gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
            moveDirection = new Vector3(Time.deltaTime * bingdongtime * 1.8f, -2, 0);    ////快速小怪
        }
        zhuan();
        if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
        {
            GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
        }
    }
    void runyoukuai()
    {

        gameObject.GetComponent<Animation>()["zouyou"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting;
        gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        // Ignores zhonglei; the step is 8.4 per unit deltaTime along negative local x.
        moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 7 * 1.2f, -2, 0);    ////快速小怪
        zhuan();
        if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
        {
            GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
        }
    }

    /// <summary>
    /// Yaw only: the target is flattened to this height, LookRotation points away from it and 180
    /// degrees turns it back; the Slerp share is 12 * deltaTime * shijianzanting, 0.24 for a step
    /// of 0.02.
    /// </summary>
    public void zhuan()////小怪
    {
        if (target)
        {
            Vector3 a = new Vector3(target.position.x, transform.position.y, target.position.z);

            Quaternion rotation = new Quaternion();
            rotation = Quaternion.LookRotation(transform.position - a);
            rotation.eulerAngles += new Vector3(0, 180, 0);

            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 12*zhuangtai.shijianzanting);
        }
    }
    /// <summary>
    /// Keys offset the yaw of a rotation that faces away from target: W keeps it, S adds 180, A and
    /// D subtract or add 90, diagonals use 45 or 135; target is read without a check.
    /// </summary>
    public void zhuan_kongzhi()
    {
        Vector3 a = new Vector3(target.position.x, transform.position.y, target.position.z);
        Quaternion rotation = new Quaternion();
        if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.A))        {
            rotation = Quaternion.LookRotation(transform.position - a);
            rotation.eulerAngles -= new Vector3(0, 45, 0);
        }
        else if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.D))
        {
            rotation = Quaternion.LookRotation(transform.position - a);
            rotation.eulerAngles += new Vector3(0, 45, 0);
        }
        else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.A))
        {
            rotation = Quaternion.LookRotation(transform.position - a);
            rotation.eulerAngles -= new Vector3(0, 135, 0);
        }
        else if (Input.GetKey(KeyCode.S) && Input.GetKey(KeyCode.D))
        {
            rotation = Quaternion.LookRotation(transform.position - a);
            rotation.eulerAngles += new Vector3(0, 135, 0);
        }
        else if (Input.GetKey(KeyCode.W))
        {
            rotation = Quaternion.LookRotation(transform.position - a);
        }
        else if (Input.GetKey(KeyCode.S))
        {
            rotation = Quaternion.LookRotation(transform.position - a);
            rotation.eulerAngles += new Vector3(0, 180, 0);
        }
        else if (Input.GetKey(KeyCode.A))
        {
            rotation = Quaternion.LookRotation(transform.position - a);
            rotation.eulerAngles -= new Vector3(0, 90, 0);
        }
        else if (Input.GetKey(KeyCode.D))
        {
            rotation = Quaternion.LookRotation(transform.position - a);
            rotation.eulerAngles += new Vector3(0, 90, 0);
        }
        else
        {
            rotation = Quaternion.LookRotation(transform.position - a);
            // With no key held, a zero angularVelocity keeps the current rotation so the Slerp
            // leaves it unchanged.
            if (angularVelocity == Vector3.zero)
            {
                rotation.eulerAngles = transform.rotation.eulerAngles;
            }
            else
            {
                rotation.eulerAngles = angularVelocity * 3.3333333f;
            }
        }


        // Turn rate: 1.2 while zhuangtai.shijianzanting_shadan is below 0.8, 6 outside attack, and
        // in attack 18.8 when maincc.gamenum is 2, else 6.8.
        if (zhuangtai.shijianzanting_shadan < 0.8f)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 1.2f);
        }
        else if(state!= Hero_State.attack)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime *6);
        }
        
        else
        {
            if (maincc.gamenum == 2)
            {
                transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 18.8f);
            }
            else
            {
                transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 6.8f);
            }
            
        }
    }

    /// <summary>
    /// Both branches lower the z roll by 3 times the mouse x axis, e.g. 0.2 gives -0.6 degrees;
    /// inside the dead zone of ±0.05 it returns a rotation facing away from cc.
    /// </summary>
    Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
    {
        if (Input.GetAxis("mouse x") * 2f > 0.1f)
        {
            rotation.eulerAngles -= new Vector3(0, 0, Input.GetAxis("mouse x") * 3f);
        }
        else if (Input.GetAxis("mouse x") * 2f < -0.1f)
        {
            rotation.eulerAngles += new Vector3(0, 0, Input.GetAxis("mouse x") * -3f);
        }
        else
        {
            rotation = Quaternion.LookRotation(transform.position - cc);
        }
        return rotation;
    }
}
