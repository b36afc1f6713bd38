/*
 * Drives a CharacterController character's animation and movement each physics step from a
 * Hero_State value. FixedUpdate first eases jiansu back toward 1 once timejiansu runs out. When
 * kongzhi is set, it only runs the state's animation method. Otherwise it reshapes the controller
 * capsule for the current attack phase, rebuilds a local moveDirection from movey/movez and the
 * state method, turns it into world space, adds gravity and moves the controller after a startup
 * delay. Start can replace the visible meshes with an instantiated skin prefab taken from
 * zhuangtai.
 */
using UnityEngine;

public partial class BGouAnimation : MonoBehaviour
{
    /// <summary>
    /// When true, FixedUpdate only plays state animations; capsule changes, gravity and
    /// controller.Move are all skipped.
    /// </summary>
    public bool kongzhi;
    /// <summary>
    /// zhuan turns toward this on the horizontal plane, and most run methods call zhuan whatever
    /// kongzhi is, so it must be assigned before any run state is entered.
    /// </summary>
    public Transform target;
    public Hero_State state = Hero_State.idle;
    public float speed = 600.0f;
    public float gravity = 2000.0f;
    /// <summary>
    /// Local z and y that FixedUpdate uses as the base of moveDirection on each grounded or
    /// attack/hit step; idle resets them to a small downward y and zero z.
    /// </summary>
    public float movez;//解决自动移动时候
    public float movey;
    Vector3 moveDirection = new Vector3();
    /// <summary>
    /// The run methods multiply both clip speed and step distance by this, so 0.5 halves both the
    /// animation rate and the walk distance.
    /// </summary>
    public float bingdongtime = 1;//durations
    public float huoshaotime = 1;//durations
    /// <summary>
    /// Extra factor on every controller.Move; while below 1 it is held until timejiansu drops below
    /// zero, then eased back to 1.
    /// </summary>
    public float jiansu = 1;//durations
    /// <summary>
    /// Countdown in seconds that FixedUpdate decrements only while jiansu is below 1.
    /// </summary>
    public float timejiansu;
    public CharacterController controller;
    private GameObject pifu;
    private GameObject pifuobj;
    public float bingdongpd;//判定是否冰冻
    private float xialuotime;
    public float huoshaopd;//判定是否点燃

    public float height;
    public Material bingdongcaizhi;
    public Material huoshaocaizhi;
    private Material zhengchangcaizhi;
    public GameObject[] body;
    private bool huijia;
    /// <summary>
    /// Seconds since start, used to hold back movement right after spawn; kaichangdh forces it to
    /// 5.
    /// </summary>
    private float movebug;
    private float huoshaojiange;
    public float suijiqishen;
    Vector3 chushipos;

    void Start()
    {
        moveDirection = Vector3.zero;
        state = Hero_State.idle;
        // Random.Range with int arguments excludes the upper bound, so this is 8..14 times 0.1,
        // giving 0.8 to 1.4 in steps of 0.1; jump3 uses it as a landing speed factor.
        suijiqishen = Random.Range(8, 15) * 0.1f;
        chushipos = this.gameObject.transform.position;
        if (zhuangtai.mod)
        {
            pifu = zhuangtai.mod_dagou_pifu;
        }
        // The pifuobj null check keeps the skin from being instantiated more than once for this
        // object.
        if (pifu && pifuobj == null)
        {
            // Hides every skinned mesh already under the character; this runs before the new skin
            // is parented, so the skin's own renderers stay active.
            SkinnedMeshRenderer[] s = this.gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
            for (int ss = 0; ss < s.Length; ss++)
            {
                s[ss].gameObject.SetActive(false);
            }

            pifuobj = Instantiate(pifu);

            pifuobj.SetActive(true);
            // The skin root gets a Person_muou_xg marked zhu and linked back to this character.
            pifuobj.AddComponent<Person_muou_xg>();
            pifuobj.GetComponent<Person_muou_xg>().zhu = true;
            pifuobj.GetComponent<Person_muou_xg>().person = this.gameObject;

            // Each node of the skin takes the character's layer, so it is drawn and tested the
            // same way as the original meshes.
            Transform[] trf = pifuobj.GetComponentsInChildren<Transform>();
            for (int i = 0; i < trf.Length; i++)
            {
                trf[i].gameObject.layer = this.gameObject.layer;
                if (trf[i].name == "Bip01")//换图片的时候不会显示该节点 需要与换皮者的和这种动画相关节点名称一致
                {
                    trf[i].gameObject.AddComponent<Person_muou_xg>();
                    trf[i].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                    trf[i].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;//是否添加子节点问题
                    trf[i].gameObject.GetComponent<Person_muou_xg>().person = this.gameObject;
                }
            }
            // The skin is parented last, then reset to local origin, zero rotation and unit scale
            // so it sits exactly on the character.
            pifuobj.transform.parent = this.gameObject.transform;
            pifuobj.transform.localPosition = new Vector3(0, 0, 0);
            pifuobj.transform.localEulerAngles = new Vector3(0, 0, 0);
            pifuobj.transform.localScale = new Vector3(1, 1, 1);

        }
    }

    void FixedUpdate()
    {
        // In FixedUpdate Time.deltaTime is the fixed step. With a step of 0.02 and jiansu 0.5,
        // each step after the countdown closes 2% of the gap (0.5 to 0.51), and the value snaps to
        // 1 once it passes 0.95.
        if (jiansu < 1)
        {
            timejiansu -= Time.deltaTime * 1;
            if (timejiansu < 0)
            {
                jiansu = Mathf.Lerp(jiansu, 1, Time.deltaTime);
                if (jiansu > 0.95f)
                {
                    jiansu = 1;
                    timejiansu = 0;
                }
            }
        }

        // Under kongzhi only the animation methods run; runqian skips zhuan here, but the other
        // run methods still turn toward target.
        if (kongzhi)
        {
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
        }
        else
        {
            // HeadLookController is switched off only during a touji attack while
            // BGouAttack.toujipd is set, and on in every other case.
            if (state == Hero_State.attack && gameObject.GetComponent<BGouAttack>().state == BGouAttack.Hero_Attack.touji && gameObject.GetComponent<BGouAttack>().toujipd)
            {
                gameObject.GetComponent<HeadLookController>().enabled = false;
            }
            else
            {
                gameObject.GetComponent<HeadLookController>().enabled = true;
            }
            // While chuchang is set the step ends here, with no capsule change, gravity or
            // movement.
            if (gameObject.GetComponent<BGouCaozuo>().chuchang)
            {
                return;
            }
            if (gameObject.GetComponent<BGouCaozuo>().chuchangwuqi)
            {
                if (!gameObject.GetComponent<BGouCaozuo>().chuchangwuqi.activeSelf)
                {
                    gameObject.GetComponent<BGouCaozuo>().chuchangwuqi.SetActive(true);
                }
            }
            // The cached controller is what the isGrounded check and every Move below use.
            controller = GetComponent<CharacterController>();
            // During touji after 0.15 s the capsule shrinks to radius 0.1. In the other cases
            // radius is 1.88, with a lower capsule (center y 2, height 4) in scene sence_fenjidi4
            // and center y 3.08, height 6 elsewhere.
            if (state == Hero_State.attack && gameObject.GetComponent<BGouAttack>().state == BGouAttack.Hero_Attack.touji && gameObject.GetComponent<Animation>()["touji"].time > 0.15f)
            {
                GetComponent<CharacterController>().radius = 0.1f;
                GetComponent<CharacterController>().center = new Vector3(0, 3.08f, 0.6f + 0);
                GetComponent<CharacterController>().height = 6;
            }
            else if (
                (state == Hero_State.attack && gameObject.GetComponent<BGouAttack>().state == BGouAttack.Hero_Attack.attack2 && gameObject.GetComponent<Animation>()["gongji02"].time > 1.85 && gameObject.GetComponent<Animation>()["gongji02"].time < 2.55) ||
                (state == Hero_State.attack && gameObject.GetComponent<BGouAttack>().state == BGouAttack.Hero_Attack.attack3 && gameObject.GetComponent<Animation>()["gongji03"].time > 1.6 && gameObject.GetComponent<Animation>()["gongji03"].time < 1.9) ||
                (state == Hero_State.attack && gameObject.GetComponent<BGouAttack>().state == BGouAttack.Hero_Attack.touji && gameObject.GetComponent<Animation>()["touji"].time > 0.6 && gameObject.GetComponent<Animation>()["touji"].time < 0.95))
            {
                if (zhuangtai.cjname == "sence_fenjidi4")
                {
                    GetComponent<CharacterController>().radius = 1.88f;
                    GetComponent<CharacterController>().center = new Vector3(0, 2, 0.6f + 0);
                    GetComponent<CharacterController>().height = 4;
                }
                else
                {
                    GetComponent<CharacterController>().radius = 1.88f;
                    GetComponent<CharacterController>().center = new Vector3(0, 3.08f, 0.6f + 0);
                    GetComponent<CharacterController>().height = 6;
                }
            }
            else
            {
                if (zhuangtai.cjname == "sence_fenjidi4")
                {
                    GetComponent<CharacterController>().radius = 1.88f;
                    GetComponent<CharacterController>().center = new Vector3(0, 2, 0.6f + 0);
                    GetComponent<CharacterController>().height = 4;
                }
                else
                {
                    GetComponent<CharacterController>().radius = 1.88f;
                    GetComponent<CharacterController>().center = new Vector3(0, 3.08f, 0.6f + 0);
                    GetComponent<CharacterController>().height = 6;
                }
            }
            if (controller.isGrounded)
            {
                // Base motion is rebuilt from movey/movez; the state methods below replace it for
                // their states, while attack and hit keep this base.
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
                // lianwang removes horizontal motion, except while in the hit state.
                if (gameObject.GetComponent<BGouCaozuo>().lianwang && state != Hero_State.hit)
                {
                    moveDirection.x = 0;
                    moveDirection.z = 0;
                }

                // Example: runqian with a 0.02 step and bingdongtime 1 gives local z 0.04, and
                // times speed 600 that is 24. The Move call later multiplies by 0.02 and 0.3, so
                // the step covers about 0.144 units before the zhuangtai factors and jiansu.
                moveDirection = transform.TransformDirection(moveDirection);
                moveDirection *= speed;
            }
            else if (state == Hero_State.attack || state == Hero_State.hit)
            {
                // In the air only attack and hit rebuild motion; other states keep last step's
                // moveDirection, so gravity keeps adding up on y.
                moveDirection = new Vector3(0, movey, movez);
                if (gameObject.GetComponent<BGouCaozuo>().lianwang && state != Hero_State.hit)
                {
                    moveDirection.x = 0;
                    moveDirection.z = 0;
                }
                moveDirection = transform.TransformDirection(moveDirection);
                moveDirection *= speed;
            }
            // The jump states are handled whether or not the controller is grounded.
            if (state == Hero_State.jumpdaiji)
            {
                jump2();
            }
            else if (state == Hero_State.jumpluodi)
            {
                jump3();
            }
            // With gravity 2000, a 0.02 step and ysbs_zhongli 1, this takes 2000 × 0.02 × 4.1 =
            // 164 off y each step.
            if (state != Hero_State.hit && !gameObject.GetComponent<BGouCaozuo>().chuchang_new)//如有屏蔽重力的情况，直接把此判断取消（if ！等于 受击状态）
            {
                moveDirection.y -= gravity * Time.deltaTime * 4.1f * zhuangtai.ysbs_zhongli;
            }
            //防止怪物生成之后还在下落的情况
            movebug += Time.deltaTime;
            // kaichangdh skips the startup hold by jumping straight past both thresholds.
            if (gameObject.GetComponent<BGouCaozuo>().kaichangdh)
            {
                movebug = 5;
            }
            // With a NavMeshAgent present, the controller moves only while the agent is disabled.
            // Below 0.6 movebug is advanced a second time, so the hold lasts about 0.3 s.
            if (gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>())
            {
                if (!gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled)
                {
                    if (movebug > 4.6)
                    {
                        // Final displacement: world moveDirection scaled by the step, 0.3,
                        // zhuangtai.ysbs, zhuangtai.shijianzanting and jiansu.
                        controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting * jiansu);
                    }
                    else if (movebug > 0.6)
                    {
                        controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting * jiansu);
                    }
                    else { movebug += Time.deltaTime; }
                }
            }
            else
            {
                // Without an agent, after 4.6 s the idle state no longer moves at all; between 0.6
                // and 4.6 s every state moves.
                if (movebug > 4.6)
                {
                    if (state != Hero_State.idle)//没站稳的时候防止自动移动
                    {
                        controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting * jiansu);
                    }
                }
                else if (movebug > 0.6)
                {
                    controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting * jiansu);
                }
                else { movebug += Time.deltaTime; }
            }

        }

    }

    void Update()
    {
    }
    /// <summary>
    /// Idle keeps a slight downward push (−deltaTime × 5) and zero forward motion, and rewinds the
    /// clip by hand once its time passes its length.
    /// </summary>
    void idle()
    {
        GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
        moveDirection = new Vector3(0, -Time.deltaTime * 5, 0);
        movey = -Time.deltaTime * 5;
        movez = 0;
        GetComponent<Animation>()["putongdaiji"].speed = 1 * zhuangtai.shijianzanting;
        if (GetComponent<Animation>()["putongdaiji"].time > GetComponent<Animation>()["putongdaiji"].length)
        {
            GetComponent<Animation>()["putongdaiji"].time = 0;

        }
    }
    /// <summary>
    /// The state leaves only gravity, added later in FixedUpdate, to move the character.
    /// </summary>
    void xuruo()
    {
        GetComponent<Animation>().CrossFade("xuruo", 0.2f);
        moveDirection = Vector3.zero;
    }
    void pomu()
    {
        GetComponent<Animation>().CrossFade("pomu", 0.2f);
        moveDirection = Vector3.zero;
    }
    /// <summary>
    /// Holds beijidaiji at its first frame at 0.1 speed and keeps only vertical motion, so gravity
    /// pulls the character down; it switches to jumpluodi on touching ground.
    /// </summary>
    void jump2()
    {
        GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        GetComponent<Animation>()["beijidaiji"].time = 0;
        GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        moveDirection = new Vector3(0, moveDirection.y, 0);
        if (controller.isGrounded)
        {
            state = Hero_State.jumpluodi;
        }
    }
    /// <summary>
    /// Play starts beijiluodi at once rather than blending. The first 0.15 s runs at normal speed,
    /// then at suijiqishen × 2 (1.6 to 2.8), and the state returns to idle 0.15 s plus fps.ccyanchi
    /// before the clip ends.
    /// </summary>
    void jump3()
    {
        movez = 0;
        GetComponent<Animation>().Play("beijiluodi");
        moveDirection = new Vector3(0, -10, 0);
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            GetComponent<Animation>()["beijiluodi"].speed = suijiqishen * 2 * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["beijiluodi"].speed = 1 * zhuangtai.shijianzanting;
        }
        if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)
        {
            state = Hero_State.idle;
        }
    }

    /// <summary>
    /// Each run method sets the clip speed from bingdongtime and shijianzanting, cross-fades it,
    /// writes a local moveDirection with y −5 (−2 for the fast side steps), and wraps the clip
    /// time.
    /// </summary>
    void runqian()
    {
        GetComponent<Animation>()["zouqian"].speed = 0.95f * bingdongtime * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        if (!kongzhi)
        {
            moveDirection = new Vector3(0, -5, Time.deltaTime * bingdongtime * 2f);
            zhuan();
        }
        else
        {
            moveDirection = new Vector3(0, -5, Time.deltaTime * bingdongtime * 2f);
        }
        // Wrapping subtracts the length instead of resetting to 0, so the overshoot is kept and
        // the loop stays smooth.
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }
    void runqiankuai()
    {
        GetComponent<Animation>()["runqiankuai"].speed = 0.9f * bingdongtime * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("runqiankuai", 0.2f);
        // Forward distance per deltaTime is 10.7 × 1.15 = 12.305 times bingdongtime, against 2 for
        // runqian.
        moveDirection = new Vector3(0, -5, Time.deltaTime * bingdongtime * 10.7f * 1.15f);
        if (!kongzhi)
        {
            zhuan();
        }
        if (GetComponent<Animation>()["runqiankuai"].time > GetComponent<Animation>()["runqiankuai"].length)
        {
            GetComponent<Animation>()["runqiankuai"].time -= GetComponent<Animation>()["runqiankuai"].length;
        }
    }
    void runhou()
    {
        GetComponent<Animation>()["zouhou"].speed = 1f * bingdongtime * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        // Negative local z moves the character backward while zhuan keeps it facing target.
        moveDirection = new Vector3(0, -5, -Time.deltaTime * bingdongtime * 1.8f);
        zhuan();
        if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
        {
            GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
        }
    }
    void runhoukuai()
    {
        GetComponent<Animation>()["zouhou"].speed = 1.6f * bingdongtime * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        // Backward distance factor is 3.6 × 2 = 7.2, four times runhou's 1.8, and the clip plays
        // at 1.6 instead of 1.
        moveDirection = new Vector3(0, -5, -Time.deltaTime * bingdongtime * 3.6f * 2f);
        zhuan();
        if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
        {
            GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
        }
    }
    void runzuo()
    {
        GetComponent<Animation>()["zouyou"].speed = 0.9f * bingdongtime * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        // runzuo moves along positive local x with the zouyou clip; runyou below uses negative x
        // with the zouzuo clip.
        moveDirection = new Vector3(Time.deltaTime * bingdongtime * 2.2f, -5, 0);
        zhuan();
        if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
        {
            GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
        }
    }
    void runzuokuai()
    {
        GetComponent<Animation>()["zouzuo"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
        // Side distance factor is 7 × 1.2 = 8.4 against 2.2 for the slow side steps, with a
        // smaller downward push of −2.
        moveDirection = new Vector3(Time.deltaTime * bingdongtime * 7f * 1.2f, -2, 0);
        zhuan();
        if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
        {
            GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
        }
    }
    void runyou()
    {
        GetComponent<Animation>()["zouzuo"].speed = 0.9f * bingdongtime * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
        moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 2.2f, -5, 0);
        zhuan();
        if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
        {
            GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
        }
    }
    void runyoukuai()
    {
        GetComponent<Animation>()["zouyou"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 7f * 1.2f, -2, 0);
        zhuan();
        if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
        {
            GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
        }
    }
    public void zhuan()
    {
        Vector3 bb;
        // Target is flattened to this object's height, so the result only changes yaw.
        bb = new Vector3(target.position.x, transform.position.y, target.position.z);
        Quaternion rotation;
        rotation = new Quaternion();
        // LookRotation points from the target toward this object, and the added 180° of yaw flips
        // it to face the target.
        rotation = Quaternion.LookRotation(transform.position - bb);
        rotation.eulerAngles = rotation.eulerAngles + new Vector3(0f, 180f, 0f);
        // The turn rate is deltaTime × 2 normally and × 5 while attacking, so about 4% or 10% of
        // the remaining angle per 0.02 step.
        if (state != Hero_State.attack)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 2);
        }
        else
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 5);
        }

    }
    Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
    {
        // When the mouse x axis is beyond ±0.05, both branches subtract 3 × the axis value from
        // roll; otherwise the rotation is rebuilt to point from cc toward this object.
        if (Input.GetAxis("mouse x") * 2 > .1f)
        {
            rotation.eulerAngles = rotation.eulerAngles - new Vector3(0, 0, Input.GetAxis("mouse x") * 3);
        }
        else if (Input.GetAxis("mouse x") * 2 < -.1f)
        {
            rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 0, Input.GetAxis("mouse x") * -3);
        }
        else
        {
            rotation = Quaternion.LookRotation(transform.position - cc);
        }
        return rotation;
    }
    /// <summary>
    /// FixedUpdate dispatches idle, the run states, xuruo and pomu to methods. The two jump states
    /// are run only outside kongzhi, attack and hit affect only the capsule and movement, and die
    /// has no branch here.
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
}
