/*
 * Drives one character's locomotion and animation each physics step from a single state enum.
 * Start records the spawn point and, when a replacement skin prefab is configured, hides the
 * built-in meshes and parents a skin copy in their place. FixedUpdate reads flags from the sibling
 * NvyaoCaozuo component, resizes the CharacterController, and sets the collision layer from
 * grounding. It then asks the state handler for a local move vector, turns it into world space,
 * applies gravity and moves the controller once the movebug timer allows. The handlers pick and
 * loop the clip, set the move vector and turn toward target.
 */
using UnityEngine;
using System;
using DG.Tweening;

public partial class NvyaoAnimation : MonoBehaviour
{
    public Transform target;
    /// <summary>
    /// Chooses which handler FixedUpdate calls; Start resets it to idle, and jump2 and jump3 move
    /// it along jumpdaiji, then jumpluodi, then idle.
    /// </summary>
    public Hero_State state;
    /// <summary>
    /// Applied to moveDirection only after it is turned into world space, so it also scales the -2
    /// vertical push the run handlers set.
    /// </summary>
    public float speed = 600f;
    public float gravity = 2000f;
    /// <summary>
    /// movez and movey form the base local vector whenever the controller is grounded, and in the
    /// air during attack or hit; jump3 clears movez.
    /// </summary>
    public float movez;
    public float movey;
    public CharacterController controller;
    public enum Hero_State
    {
        idle,//待机
        runqian,//向前跑
        runqiankuai,//向前快速跑
        runhou,//后跑
        runhoukuai,//后快速跑
        runzuo,//左跑
        runzuokuai,//左快速跑
        runyou,//右跑
        runyoukuai,//右快速跑
        jumpdaiji,//跳待机
        jumpluodi,//跳落地
        attack,//被攻击
        hit,//击退
        die,//死亡
        xuruo,//虚弱
        pomu, runqianzhongdou//破幕倒地
    }
    private GameObject pifu;
    private GameObject pifuobj;
    private float xialuotime;
    public float height;
    /// <summary>
    /// Multiplies both clip playback speed and each run handler's step size, so one value slows
    /// animation and travel together.
    /// </summary>
    public float bingdongtime = 1f;//冰冻引起的时间差
    public Material bingdongcaizhi;//冰冻材质
    public float huoshaotime = 1f;//火烧引起的时间差
    public Material huoshaocaizhi;//火烧材质
    /// <summary>
    /// Captured from body's renderer in Start, before any skin swap.
    /// </summary>
    private Material zhengchangcaizhi;

    public GameObject body;//主体模型  用于更换正常材质
    private bool huijia;//是否因为回家而触发了待机状态
    /// <summary>
    /// The spawn position, recorded once in Start.
    /// </summary>
    Vector3 chushipos, moveDirection;

    /// <summary>
    /// Start must run before the first FixedUpdate, since suijiqishen and any skin are set up here.
    /// </summary>
    void Start()
    {
        moveDirection = Vector3.zero;
        state = Hero_State.idle;
        // The int overload of Range excludes 15, so this yields 0.8 to 1.4 in steps of 0.1; jump3
        // doubles it to 1.6 to 2.8.
        suijiqishen = UnityEngine.Random.Range(8, 15)*0.1f;

        chushipos = gameObject.transform.position;
        zhengchangcaizhi = body.GetComponent<Renderer>().material;
        // When zhuangtai.mod is set, the skin prefab comes from zhuangtai.mod_nvyao_pifu;
        // otherwise pifu stays null and no swap happens.
        if (zhuangtai.mod)
        {
            pifu = zhuangtai.mod_nvyao_pifu;
        }
        // The pifuobj check stops a second copy from being spawned if Start runs again.
        if(pifu!=null&&pifuobj==null)
        {
            // Every active SkinnedMeshRenderer under this object is switched off, leaving only the
            // skin copy to draw.
            SkinnedMeshRenderer[] bodys = gameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
            for (int ii1 = 0; ii1 < bodys.Length; ii1++)
            {
                bodys[ii1].gameObject.SetActive(false);
            }
            pifuobj = Instantiate(pifu);
            pifuobj.SetActive(true);
            // The root Person_muou_xg gets zhu true and a link back to this character.
            pifuobj.AddComponent<Person_muou_xg>();
            pifuobj.GetComponent<Person_muou_xg>().zhu = true;
            pifuobj.GetComponent<Person_muou_xg>().person = gameObject;
            // Every transform in the copy takes this object's layer, so the skin collides and
            // renders like the body; a bone named "Bip01" gets its own Person_muou_xg with zhu
            // false and jiagenjiedian true.
            Transform[] zhujiontrans = pifuobj.GetComponentsInChildren<Transform>();
            for (int ii = 0; ii < zhujiontrans.Length; ii++)
            {
                zhujiontrans[ii].gameObject.layer = gameObject.layer;
                if (zhujiontrans[ii].name == "Bip01")
                {
                    zhujiontrans[ii].gameObject.AddComponent<Person_muou_xg>();
                    zhujiontrans[ii].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                    zhujiontrans[ii].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                    zhujiontrans[ii].gameObject.GetComponent<Person_muou_xg>().person = gameObject;
                }
            }
            // Parenting comes first, so the zeroed local values then pin the skin exactly onto
            // this object's origin at unit scale.
            pifuobj.transform.parent = gameObject.transform;
            pifuobj.transform.localPosition = new Vector3(0, 0, 0);
            pifuobj.transform.localEulerAngles = new Vector3(0, 0, 0);
            pifuobj.transform.localScale = new Vector3(1, 1, 1);
        }

       
    }
    /// <summary>
    /// A slowdown factor below 1 that scales the final controller move; it recovers once timejiansu
    /// counts below zero.
    /// </summary>
    public float jiansu = 1;
    /// <summary>
    /// Countdown in seconds before jiansu starts to recover.
    /// </summary>
    public float timejiansu;
    public float bingdongpd;
    public float huoshaopd;
    float huoshaojiange;
    /// <summary>
    /// Each step runs in order: slowdown recovery, an early exit on chuchang, collider sizing and
    /// layer choice, building the move vector, gravity, then a timer-gated Move.
    /// </summary>
    void FixedUpdate()
    {
        // Recovery eases jiansu toward 1 by deltaTime each step: from 0.5 at 0.02 it goes to 0.51,
        // and it snaps to 1 once above 0.95.
        if(jiansu<1)//减速状态
        {
            timejiansu -= Time.deltaTime* 1;
            if(timejiansu<0)//减速状态到时间
            {
                jiansu = Mathf.Lerp(jiansu, 1, Time.deltaTime);
                if(jiansu>0.95f)
                {
                    jiansu = 1f;
                    timejiansu = 0;
                }
            }
        }
        // The slowdown recovery above still runs during chuchang, but nothing below, including
        // movement, does.
        if (gameObject.GetComponent<NvyaoCaozuo>().chuchang)
        {
            return;
        }
        if (gameObject.GetComponent<NvyaoCaozuo>().chuchangwuqi)
        {
            if (gameObject.GetComponent<NvyaoCaozuo>().chuchangwuqi.activeSelf==false)
            {
                gameObject.GetComponent<NvyaoCaozuo>().chuchangwuqi.SetActive(true);
            }
        }
        // The controller is fetched again each step, and its shape is reset for the unit type:
        // zhonglei 4 gets a 6-high, 0.5-radius capsule, and all other types get a 2-high,
        // 0.3-radius one.
        controller = GetComponent<CharacterController>();
        if (gameObject.GetComponent<NvyaoCaozuo>().zhonglei == 4)
        {
            GetComponent<CharacterController>().radius = 0.5f;
            GetComponent<CharacterController>().center = new Vector3(0f, 3.03f, 0f);
            GetComponent<CharacterController>().height = 6f;
        }
        else
        {
            GetComponent<CharacterController>().radius = 0.3f;
            GetComponent<CharacterController>().center = new Vector3(0f, 1.05f, 0f);
            GetComponent<CharacterController>().height = 2f;
        }
        // On the ground the layer is 8, unless the target has PersonAnimation_nan1 with an
        // airborne controller and its PersonAttack_nan1 state is neither zhongjie1 nor
        // zhongjie1_fangli; then it is 13.
        if (controller.isGrounded)
        {//碰撞地形          
            gameObject.layer = 8;
            if (gameObject.GetComponent<NvyaoCaozuo>().target)
            {
                if(gameObject.GetComponent<NvyaoCaozuo>().target.GetComponent<PersonAnimation_nan1>())
                {
                    if(!gameObject.GetComponent<NvyaoCaozuo>().target.GetComponent<PersonAnimation_nan1>().controller.isGrounded)
                    {
                        // This line assumes the target also carries PersonAttack_nan1 whenever it
                        // has PersonAnimation_nan1.
                        if (gameObject.GetComponent<NvyaoCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1 && gameObject.GetComponent<NvyaoCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1_fangli)
                        {
                            gameObject.layer = 13;
                        }
                    }
                }
            }     
            // The base vector stays in place for states with no handler here, such as attack and
            // hit; the listed handlers replace it.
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
            // lianwang pins horizontal motion to zero for every state but hit, after the handler
            // has run.
            if (gameObject.GetComponent<NvyaoCaozuo>().lianwang&& state!=Hero_State.hit)
            {
                moveDirection.x = 0;
                moveDirection.z = 0;
            }
            // Example: runqian with zhonglei 1, deltaTime 0.02 and bingdongtime 1 gives local z
            // 0.08; times speed 600 that is 48 forward and -1200 down before gravity.
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
           
        }
        else
        {//若玩家在空中
            // In the air only attack and hit rebuild the vector; every other state keeps last
            // step's moveDirection, so gravity keeps adding to it.
            gameObject.layer = 13;
            if (state == Hero_State.attack)
            {
                moveDirection = new Vector3(0, movey, movez);
               
                 if (gameObject.GetComponent<NvyaoCaozuo>().lianwang && state != Hero_State.hit)
                {
                    moveDirection.x = 0;
                    moveDirection.z = 0;
                }
                moveDirection = transform.TransformDirection(moveDirection);
                moveDirection *= speed;
            }
            else if (state == Hero_State.hit)
            {
                moveDirection = new Vector3(0, movey, movez);
                
                if (gameObject.GetComponent<NvyaoCaozuo>().lianwang && state != Hero_State.hit)
                {
                    moveDirection.x = 0;
                    moveDirection.z = 0;
                }
                moveDirection = transform.TransformDirection(moveDirection);
                moveDirection *= speed;
            }
            else
            {          
            }           
        }
        // The jump handlers run whether or not the controller is grounded, after the grounded
        // branch, so their vector wins.
        if (state == Hero_State.jumpdaiji)
        {
            jump2();
        }
        else if (state == Hero_State.jumpluodi)
        {
            jump3();
        }
        //重力

        if (state != Hero_State.attack && state != Hero_State.hit)
        {
            if (gameObject.GetComponent<NvyaoCaozuo>().chuchang_new == false)
                moveDirection.y -= gravity * Time.deltaTime  * 4.1f*zhuangtai.ysbs_zhongli;//世界重力
        }
        // movebug gates movement, and kaichangdh jumps it straight to 5, the full-movement band.
        movebug += Time.deltaTime;
        if (gameObject.GetComponent<NvyaoCaozuo>().kaichangdh)
        {
            movebug = 5;
        }
        // With an enabled NavMeshAgent this component never calls Move; without an agent the same
        // gating applies as below.
        if (gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>())//启用部分效果
        {
            if (gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled == false)
            {
                // Above 4.6 only non-idle states move; from 2.6 to 4.6 even idle moves; at 2.6 or
                // less nothing moves and the timer gets a second increment. At deltaTime 0.02 that
                // is 0.04 a step, so 2.6 is passed after 65 steps.
                if (movebug > 4.6f)
                {
                    if (state != Hero_State.idle)
                    {
                        // The final step scales world velocity by deltaTime, 0.3, the global ysbs
                        // and shijianzanting factors, and jiansu.
                        controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs*zhuangtai.shijianzanting*jiansu);
                    }

                }
                else
                {
                    if (movebug > 2.6f)
                    {
                        controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting*jiansu);
                    }
                    else
                    {
                        movebug += Time.deltaTime;
                    }
                }

            }
        }
        else//禁用大部分效果
        {
            if (movebug > 4.6f)
            {
                if (state != Hero_State.idle)
                {
                    controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting*jiansu);
                }

            }
            else
            {
                if (movebug > 2.6f)
                {
                    controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting*jiansu);
                }
                else
                {
                    movebug += Time.deltaTime;
                }
            }
        }
    }

    /// <summary>
    /// The clip plays 1.6 times faster while baozou is set; moveDirection is cleared, so idle never
    /// travels, but it keeps turning toward target.
    /// </summary>
    void idle()
    {
        if (gameObject.GetComponent<NvyaoCaozuo>().baozou==false)
        {
            GetComponent<Animation>()["putongdaiji"].speed = 1 * bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["putongdaiji"].speed = 1.6f * bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
        moveDirection = Vector3.zero;
        zhuan();
        // Once past its length the idle clip is rewound to 0, unlike the run clips, which keep the
        // overshoot.
        if (GetComponent<Animation>()["putongdaiji"].time > GetComponent<Animation>()["putongdaiji"].length)
        {
            GetComponent<Animation>()["putongdaiji"].time = 0;
        }
    }
    void xuruo()
    {
        GetComponent<Animation>().CrossFade("xuruo", 0.2f);
        moveDirection = Vector3.zero;
    }
    public float suijiqishen;
    void pomu()
    {
        GetComponent<Animation>().CrossFade("pomu", 0.2f);
        moveDirection = Vector3.zero;
    }
    /// <summary>
    /// Only the vertical part of moveDirection is kept, so falling goes on while horizontal drift
    /// stops; touching ground moves on to jumpluodi.
    /// </summary>
    void jump2()
    {
        GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        GetComponent<Animation>()["beijidaiji"].time = 0;
        GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        moveDirection = new Vector3(0, moveDirection.y, 0);
        if (controller.isGrounded == true)
        {
            state = Hero_State.jumpluodi;
        }
    }

    /// <summary>
    /// Play is used here instead of CrossFade. movez is zeroed so the next grounded base vector has
    /// no forward part, and a -10 vertical push holds the character down.
    /// </summary>
    void jump3()
    {
        movez = 0;
        GetComponent<Animation>().Play("beijiluodi");
        moveDirection = new Vector3(0, -10, 0);
        // The first 0.15 s plays at normal speed, then it speeds up to 2 × suijiqishen, so landing
        // recovery times differ per instance.
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            GetComponent<Animation>()["beijiluodi"].speed = suijiqishen *2;
         }
        else
        {
            GetComponent<Animation>()["beijiluodi"].speed = 1;
        }
        // The state goes back to idle 0.15 s plus fps.ccyanchi before the clip's end, so a larger
        // ccyanchi ends the landing sooner.
        if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)
        {
            state = Hero_State.idle;
        }
    }

    /// <summary>
    /// zhonglei 1 steps 4 × deltaTime forward, zhonglei 2 steps 1.5 ×, and other types keep
    /// FixedUpdate's base vector; baozou uses 15 × for every type.
    /// </summary>
    void runqian()
    {
        if (gameObject.GetComponent<NvyaoCaozuo>().baozou == false)
        {
            GetComponent<Animation>()["zouqian"].speed = 1 * bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["zouqian"].speed = 1.7f * bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        if (gameObject.GetComponent<NvyaoCaozuo>().baozou == false)
        {
            //单位不是马，人正常移动
            if (gameObject.GetComponent<NvyaoCaozuo>().zhonglei == 1)
            {
                moveDirection = new Vector3(0, -2, Time.deltaTime * bingdongtime * 4);
            }
            else if (gameObject.GetComponent<NvyaoCaozuo>().zhonglei == 2)
            {
                moveDirection = new Vector3(0, -2, Time.deltaTime * bingdongtime * 1.5f);
            }
        }
        else
        {
            moveDirection = new Vector3(0, -2, Time.deltaTime * bingdongtime * 15);
        }
        zhuan();
        // Subtracting the length keeps the overshoot, so the loop point stays in phase with
        // playback.
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }
    /// <summary>
    /// Moves exactly like unenraged runqian for zhonglei 1, whatever the type or baozou flag.
    /// </summary>
    void runqiankuai()
    {
        GetComponent<Animation>()["zouqian"].speed = 1 * bingdongtime * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        moveDirection = new Vector3(0, -2, Time.deltaTime * bingdongtime * 4);
        zhuan();
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }
    /// <summary>
    /// Backward uses negative z: 2.6 × deltaTime normally and 5.6 × under baozou.
    /// </summary>
    void runhou()
    {
        if (gameObject.GetComponent<NvyaoCaozuo>().baozou == false)
        {
            GetComponent<Animation>()["zouhou"].speed = 1 * bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["zouhou"].speed = 1.5f * bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        if (gameObject.GetComponent<NvyaoCaozuo>().baozou == false)
        {
            moveDirection = new Vector3(0, -2, -Time.deltaTime * bingdongtime * 2.6f);
        }
        else
        {
            moveDirection = new Vector3(0, -2, -Time.deltaTime * bingdongtime * 5.6f);
        }
        zhuan();
        if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
        {
            GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
        }
    }
    /// <summary>
    /// Faster clip, 1.6 times, with a 3.6 × deltaTime backward step.
    /// </summary>
    void runhoukuai()
    {
        GetComponent<Animation>()["zouhou"].speed = 1.6f * bingdongtime * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        moveDirection = new Vector3(0, -2, -Time.deltaTime * bingdongtime * 3.6f*1);
        zhuan();
        if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
        {
            GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
        }
    }
    /// <summary>
    /// Left uses negative x: 4 × deltaTime normally and 12 × under baozou.
    /// </summary>
    void runzuo()
    {
        if (gameObject.GetComponent<NvyaoCaozuo>().baozou == false)
        {
            GetComponent<Animation>()["zouzuo"].speed = 1 * bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["zouzuo"].speed = 1.6f * bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
        if (gameObject.GetComponent<NvyaoCaozuo>().baozou == false)
        {
            moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 4, -2, 0);
        }
        else
        {
            moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 12, -2, 0);
        }
        zhuan();
        if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
        {
            GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
        }
    }
    /// <summary>
    /// A 1.2 times larger step than plain runzuo (4.8 × deltaTime) with a 1.15 times faster clip.
    /// </summary>
    void runzuokuai()
    {
        GetComponent<Animation>()["zouzuo"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
        moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 4*1.2f, -2, 0);
        zhuan();
        if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
        {
            GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
        }
    }
    /// <summary>
    /// Mirrors runzuo on positive x.
    /// </summary>
    void runyou()
    {
        if (gameObject.GetComponent<NvyaoCaozuo>().baozou == false)
        {
            GetComponent<Animation>()["zouyou"].speed = 1 * bingdongtime * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["zouyou"].speed = 1.6f * bingdongtime * zhuangtai.shijianzanting;
        }
        GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        if (gameObject.GetComponent<NvyaoCaozuo>().baozou == false)
        {
            moveDirection = new Vector3(Time.deltaTime * bingdongtime * 4, -2, 0);
        }
        else
        {
            moveDirection = new Vector3(Time.deltaTime * bingdongtime * 12, -2, 0);
        }
        zhuan();
        if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
        {
            GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
        }
    }
    /// <summary>
    /// Mirrors runzuokuai on positive x.
    /// </summary>
    void runyoukuai()
    {
        GetComponent<Animation>()["zouyou"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        moveDirection = new Vector3(Time.deltaTime * bingdongtime * 4*1.2f, -2, 0);
        zhuan();
        if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
        {
            GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
        }
    }
  
    /// <summary>
    /// target must be set. The target point is flattened to this object's height so only yaw
    /// changes; LookRotation points from target to self, so 180° is added to face the target. Slerp
    /// by deltaTime × 4 × shijianzanting turns it partway each step.
    /// </summary>
    public void zhuan()
    {
        Vector3 target3;
        target3 = new Vector3(target.position.x, transform.position.y, target.position.z);
        Quaternion rotation;
        rotation = new Quaternion();
        rotation = Quaternion.LookRotation(transform.position - target3);
        rotation.eulerAngles = rotation.eulerAngles + new Vector3(0, 180, 0);
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 4 * zhuangtai.shijianzanting);  //插补
    }
    /// <summary>
    /// Input above 0.05 or below -0.05 changes the z roll by -3 × the input, so the lean always
    /// runs against the input's sign. Inside the dead zone the result is a fresh LookRotation from
    /// cc toward this object.
    /// </summary>
    Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)  //值类型，所以需要返回值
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

    /// <summary>
    /// Seconds used to gate movement; FixedUpdate advances and reads it, and kaichangdh overrides
    /// it.
    /// </summary>
    private float movebug;
}
