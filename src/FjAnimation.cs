/*
 * Drives one fighter's movement and animation on its CharacterController. Start registers run,
 * idle, walk and jump clips from Resources on the Animation component, under plain names for one
 * body and "mm"-suffixed names when girl is set. Each FixedUpdate recovers the jiansu slowdown,
 * sets the collision layer, and dispatches on state to a handler that crossfades a clip and writes
 * a local, unscaled moveDirection. FixedUpdate then turns that into world space, scales it by
 * speed, adds gravity and moves the controller behind the movebug startup timer. Sibling
 * components FjCaozuo, FjAttack and FjHit, plus the static multipliers in zhuangtai, steer every
 * branch.
 */
using System;
using UnityEngine;


/// <summary>
/// 所有动作控制
/// </summary>
public partial class FjAnimation : MonoBehaviour
{
    /// <summary>
    /// Transform the zhuan* helpers turn toward or away from, on the horizontal plane only; while
    /// it is null, no turning happens and runs keep their current heading.
    /// </summary>
    public Transform target;
    /// <summary>
    /// Read by FixedUpdate for dispatch and set from outside, except that jump2 moves jumpdaiji to
    /// jumpluodi and jump3 moves jumpluodi to idle.
    /// </summary>
    public Hero_State state;
    /// <summary>
    /// Applied after TransformDirection, so handler values are tiny local amounts: a run's z of
    /// 0.1576 becomes 94.56 before the final per-step factors.
    /// </summary>
    public float speed = 600;
    /// <summary>
    /// Taken from moveDirection.y on every step that is not attack or hit, multiplied by 4.1 and
    /// zhuangtai.ysbs_zhongli; 2000 at a 0.02 step removes 164 per step.
    /// </summary>
    public float gravity = 2000;
    /// <summary>
    /// movex, movey and movez seed moveDirection on grounded steps before any handler overwrites
    /// it; in the air only movey and movez are used, and only during attack or hit.
    /// </summary>
    public float movex;
    public float movez;

    public float movey;
    //获得角色控制器
    public CharacterController controller;

    /// <summary>
    /// Kept between steps: on airborne steps outside attack and hit nothing rebuilds it, so gravity
    /// keeps piling onto the previous step's y and the fall speeds up.
    /// </summary>
    private Vector3 moveDirection = new Vector3();


    //卸落灵魂时间
    GameObject pifu, pifuobj;
    float xialuotime;
    public float height;
    //冰冻效果时间
    public float bingdongtime = 1;
    //冰冻皮肤
    public Material bingdongcaizhi;
    //火烧效果时间
    public float huoshaotime = 1;
    //火烧皮肤
    public Material huoshaocaizhi;
    Material zhengchangcaizhi;

    //有化型的话显示化型
    public GameObject[] body;
    bool huijia;
    //增加初始化时间
    float movebug;

    //速度减速
    public float jiansu = 1f;
    //到时间才变回速度
    public float timejiansu = 0;
    //冰冻比例
    public float bingdongpd = 0;

    public float huoshaopd = 0;

    //火烧间隔
    private float huoshaojiange;
    //混沌的话
    private float hunduntimecc;


    //随机奇绅
    public float suijiqishen;



    //女角色
    public bool girl;
    /// <summary>
    /// Spawn position, captured once in Start.
    /// </summary>
    Vector3 chushipos;
    /// <summary>
    /// Each registration loads a prefab, takes its Animation clip and adds it to this object's
    /// Animation under the name the handlers later look up. The hit, stun and break clips
    /// ("beijidaiji", "beijiluodi", "xuanyun", "pomu") are looked up by name but not added here.
    /// </summary>
    void Start()
    {
        moveDirection = Vector3.zero;
        state = Hero_State.idle;

        // Random.Range with ints excludes the upper bound, so this is 8 to 14 tenths, giving 0.8
        // to 1.4; jump3 doubles it to a 1.6 to 2.8 playback speed.
        suijiqishen = UnityEngine.Random.Range(8, 15) * 0.1f;
        chushipos = this.gameObject.transform.position;


        // A missing path makes Resources.Load return null, so GetComponent throws and the rest of
        // Start does not run; every registration after it is then absent.
        AnimationClip najianpao = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@najianpao").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(najianpao, "najianpao");
        AnimationClip mmnajianpao = Resources.Load<GameObject>("dongzuo/meimeinew/meimei@najianpaomm").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(mmnajianpao, "najianpaomm");

        AnimationClip beiwuqipao = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@beiwuqipao").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(beiwuqipao, "beiwuqipao");
        AnimationClip mmbeiwuqipao = Resources.Load<GameObject>("dongzuo/meimeinew/meimei@beiwuqipaomm").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(mmbeiwuqipao, "beiwuqipaomm");

        AnimationClip jian_daiji = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@jian_daiji").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(jian_daiji, "jian_daiji");
        AnimationClip mmjian_daiji = Resources.Load<GameObject>("dongzuo/meimeinew/meimei@jian_daijimm").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(mmjian_daiji, "jian_daijimm");

        AnimationClip beiwuqi_daiji = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@beiwuqi_daiji").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(beiwuqi_daiji, "beiwuqi_daiji");
        AnimationClip mmbeiwuqi_daiji = Resources.Load<GameObject>("dongzuo/meimeinew/meimei@beiwuqi_daijimm").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(mmbeiwuqi_daiji, "beiwuqi_daijimm");

        AnimationClip tiaoyue = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@tiaoyue").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(tiaoyue, "tiaoyue");

        AnimationClip tiaoyuefangun = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@tiaoyuefangun").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(tiaoyuefangun, "tiaoyuefangun");

        AnimationClip kongzhongdaiji = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@kongzhongdaiji").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(kongzhongdaiji, "kongzhongdaiji");

        AnimationClip luodi = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@luodi").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(luodi, "luodi");


        AnimationClip najianzou = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@najianzou").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(najianzou, "najianzou");
        AnimationClip mmnajianzou = Resources.Load<GameObject>("dongzuo/meimeinew/meimei@najianzoumm").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(mmnajianzou, "najianzoumm");

        AnimationClip kongshouzou = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@kongshouzou").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(kongshouzou, "kongshouzou");
        AnimationClip mmkongshouzou = Resources.Load<GameObject>("dongzuo/meimeinew/meimei@kongshouzoumm").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(mmkongshouzou, "kongshouzoumm");


        AnimationClip jipao_najian = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@jipao_najian").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(jipao_najian, "jipao_najian");
        AnimationClip jipao_kongshou = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@jipao_kongshou").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(jipao_kongshou, "jipao_kongshou");
    }



    /// <summary>
    /// In FixedUpdate, Time.deltaTime returns the fixed step, so every per-step amount below scales
    /// with that interval.
    /// </summary>
    void FixedUpdate()
    {
        // While slowed, timejiansu counts down first; once it goes negative, jiansu eases toward 1
        // by a deltaTime fraction of the gap. With 0.5 and a 0.02 step it goes 0.5 then 0.51, and
        // it snaps to 1 once past 0.95.
        if (jiansu < 1)
        {
            timejiansu -= Time.deltaTime * 1;
            if (timejiansu < 0)
            {
                jiansu = Mathf.Lerp(jiansu, 1, Time.deltaTime);
                if (jiansu > 0.95f)
                {
                    jiansu = 1f;
                    timejiansu = 0;
                }
            }
        }

        // During an entrance nothing below runs, so there is no gravity, no movement and no layer
        // change, although the slowdown recovery above still ticks.
        if (this.gameObject.GetComponent<FjCaozuo>().chuchang)
        {
            return;
        }

        //出场后才显示武器
        if (this.gameObject.GetComponent<FjCaozuo>().chuchangwuqi && !this.gameObject.GetComponent<FjCaozuo>().chuchangwuqi.activeSelf)
        {
            this.gameObject.GetComponent<FjCaozuo>().chuchangwuqi.SetActive(true);
        }

        // The controller is fetched and resized on every step, so size changes made elsewhere last
        // only until the next physics step.
        controller = GetComponent<CharacterController>();
        GetComponent<CharacterController>().radius = 0.5f;
        GetComponent<CharacterController>().center = new Vector3(0, 1.058f, 0);
        GetComponent<CharacterController>().height = 2f;

        // A dead fighter of zhonglei 5 that is not renjipd moves to layer 30 and stops updating,
        // without gravity or Move.
        if (this.gameObject.GetComponent<FjHit>().state == FjHit.Hero_Hit.die && this.gameObject.GetComponent<FjCaozuo>().zhonglei == 5 && !this.gameObject.GetComponent<FjCaozuo>().renjipd)
        {
            this.gameObject.layer = 30;
            return;
        }
        // isGrounded reflects the previous step's Move, so this branch describes where the last
        // Move left the body.
        if (controller.isGrounded)
        {
            this.gameObject.layer = 8;

            // Grounded fighters use layer 13 instead of 8 while the target has an enabled
            // PersonAnimation_nan1 whose controller is airborne and whose attack is neither
            // zhongjie1 nor zhongjie1_fangli.
            if (this.gameObject.GetComponent<FjCaozuo>().target && this.gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && this.gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>().enabled && !this.gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>().controller.isGrounded && this.gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1 && this.gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1_fangli)
            {
                this.gameObject.layer = 13;
            }



            // States without a grounded handler (attack, hit, jumpdaiji, jumpluodi, die) keep
            // these raw values as their movement.
            moveDirection = new Vector3(movex, movey, movez);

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
            else if (state == Hero_State.runzuo)
            {
                runzuo();
            }
            else if (state == Hero_State.runyou)
            {
                runyou();
            }
            else if (state == Hero_State.runqianman)
            {
                runqianman();
            }



            // lianwang cancels horizontal motion for every state except hit, so knockback still
            // slides the body while other movement stops.
            if (this.gameObject.GetComponent<FjCaozuo>().lianwang && state != Hero_State.hit)
            {
                moveDirection.x = 0;
                moveDirection.z = 0;
            }

            // Converts from the body's local axes, so a handler's +z always means along the
            // fighter's current facing, after its zhuan* turn.
            moveDirection = this.transform.TransformDirection(moveDirection);
            moveDirection *= speed;
        }
        else
        {
            // Every airborne step uses layer 13; the grounded 8-or-13 choice above does not apply.
            this.gameObject.layer = 13;
            if (state == Hero_State.attack || state == Hero_State.hit)
            {
                // x is dropped in the air, so only the vertical and facing-direction parts of
                // attack and hit movement carry over.
                moveDirection = new Vector3(0, movey, movez);
                if (this.gameObject.GetComponent<FjCaozuo>().lianwang && state != Hero_State.hit)
                {
                    moveDirection.x = 0;
                    moveDirection.z = 0;
                }
                moveDirection = this.transform.TransformDirection(moveDirection);
                moveDirection *= speed;
            }

        }
        // This chain runs whether grounded or not. For a grounded xuruo, the second xuruo call
        // replaces the speed-scaled vector from the first, so the local (0, -5·dt, 0) reaches
        // Move.
        if (state == Hero_State.jumpdaiji)
        {
            jump2();
        }
        else if (state == Hero_State.jumpluodi)
        {
            jump3();
        }
        else if (state == Hero_State.xuruo)
        {
            xuruo();
        }

        // chuchang_new also suppresses gravity, like attack and hit.
        if (state != Hero_State.attack && state != Hero_State.hit && !this.gameObject.GetComponent<FjCaozuo>().chuchang_new)
        {
            moveDirection.y -= gravity * Time.deltaTime * 4.1f * zhuangtai.ysbs_zhongli;
        }
        // Startup timer. Above 4.6, idle fighters stay put and every other state moves. Between
        // 2.6 and 4.6, every state moves. At or below 2.6, nothing moves and the timer gains a
        // second increment.
        movebug += Time.deltaTime;
        if (this.gameObject.GetComponent<FjCaozuo>().kaichangdh)
        {
            // The opening animation forces the timer past 4.6, so movement is allowed at once.
            movebug = 5;
        }
        // An enabled NavMeshAgent skips Move entirely, leaving positioning to the agent; the timer
        // still advances at the line above.
        if (this.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>())
        {
            if (!this.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled)
            {
                if (movebug > 4.6f)
                {
                    if (state != Hero_State.idle)
                    {
                        // Displacement is moveDirection·dt·0.3·ysbs·shijianzanting·jiansu. For
                        // runqian at a 0.02 step: 94.56·0.02·0.3 ≈ 0.567 units per step with all
                        // multipliers at 1.
                        controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting * jiansu);
                    }

                }
                else if (movebug > 2.6f)
                {
                    controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting * jiansu);
                }
                else
                {
                    // The extra increment doubles the count before 2.6. At a 0.02 step the timer
                    // gains 0.04 per step and passes 2.6 after 65 steps, about 1.3 s.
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
                    controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting * jiansu);
                }
            }
            else if (movebug > 2.6f)
            {
                controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * zhuangtai.shijianzanting * jiansu);
            }
            else
            {
                movebug += Time.deltaTime;
            }
        }
    }

    /// <summary>
    /// State values read by FixedUpdate; attack, hit and die have no handler here and rely on the
    /// movement set in FixedUpdate.
    /// </summary>
    public enum Hero_State
    {
        idle, runqian, runqianman, runhou, runzuo, runyou, jumpdaiji, jumpluodi, attack, hit, die, xuruo, pomu, 
    }


    /// <summary>
    /// Picks the armed idle clip when wuqinum is 1 and the unarmed one otherwise, each in a girl
    /// variant.
    /// </summary>
    void idle()
    {

        if (this.gameObject.GetComponent<FjAttack>().wuqinum == 1)
        {
            if (!girl)
            {
                this.gameObject.GetComponent<Animation>().CrossFade("jian_daiji", 0.2f);
            }
            else
            {
                this.gameObject.GetComponent<Animation>().CrossFade("jian_daijimm", 0.2f);
            }
        }
        else
        {
            if (!girl)
            {
                this.gameObject.GetComponent<Animation>().CrossFade("beiwuqi_daiji", 0.2f);
            }
            else
            {
                this.gameObject.GetComponent<Animation>().CrossFade("beiwuqi_daijimm", 0.2f);
            }

        }
        // Zero stays zero after TransformDirection and speed, so only gravity remains; past the
        // 4.6 startup mark idle does not call Move at all.
        moveDirection = Vector3.zero;
        // Only "jian_daiji" gets its speed tied to shijianzanting, whichever clip was crossfaded
        // above.
        this.gameObject.GetComponent<Animation>()["jian_daiji"].speed = 1 * zhuangtai.shijianzanting;
    }

    void xuruo()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("xuanyun", 0.2f);
        // Local and unscaled: at a 0.02 step this is -0.1 before speed, and only then does the
        // grounded branch multiply it.
        moveDirection = new Vector3(0, -5f * Time.deltaTime, 0);
    }

    void pomu()
    {
        this.gameObject.GetComponent<Animation>().CrossFade("pomu", 0.2f);
        moveDirection = Vector3.zero;
    }

    /// <summary>
    /// Resetting time to 0 on each call at speed 0.1 holds the clip near its first frame for the
    /// whole airborne phase.
    /// </summary>
    void jump2()
    {

        this.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        this.gameObject.GetComponent<Animation>()["beijidaiji"].time = 0;

        this.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        // Keeps only the vertical part, so gravity keeps accumulating on y while horizontal motion
        // stops.
        moveDirection = new Vector3(0, moveDirection.y, 0);
        // Landing hands over to jump3 on the next step.
        if (controller.isGrounded)
        {
            state = Hero_State.jumpluodi;
        }
    }


    void jump3()
    {
        // Clears forward input so the grounded branch does not carry any z motion during the
        // landing.
        movez = 0;

        GetComponent<Animation>().Play("beijiluodi");


        // Fixed local downward value; on grounded steps the grounded branch has already scaled
        // moveDirection, and this unscaled value replaces it before gravity is added.
        moveDirection = new Vector3(0, -10f, 0);
        // The first 0.15 s of the clip plays at normal pace; after that it plays at the random 1.6
        // to 2.8 rate, so getting up varies per fighter.
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            GetComponent<Animation>()["beijiluodi"].speed = suijiqishen * 2 * zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["beijiluodi"].speed = 1 * zhuangtai.shijianzanting;
        }
        // Ends the landing early by 0.15 s plus fps.ccyanchi. With a 1.0 s clip and ccyanchi 0,
        // state turns idle once time passes 0.85.
        if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length - 0.15f - fps.ccyanchi)
        {
            state = Hero_State.idle;
        }
    }


    /// <summary>
    /// Forward run: the clip depends on wuqinum being 1 and on girl, and jvpd scales both animation
    /// pace and distance by weapon.
    /// </summary>
    void runqian()
    {
        string runku = "najianpao";
        if (this.gameObject.GetComponent<FjAttack>().wuqinum == 1)
        {
            if (!girl)
            {
                runku = "najianpao";
            }
            else
            {
                runku = "najianpaomm";
            }

        }
        else
        {
            if (!girl)
            {
                runku = "beiwuqipao";
            }
            else
            {
                runku = "beiwuqipaomm";
            }

        }

        // Weapon factor: wuqinum 2 gives 0.85, and 3 or 5 give 0.66. With renjipd, 3 becomes 0.78
        // and 5 becomes 0.85; every other wuqinum stays at 1.
        float jvpd = 1f;
        if (this.gameObject.GetComponent<FjAttack>().wuqinum == 2)
        {
            jvpd = 0.85f;
        }
        else if (this.gameObject.GetComponent<FjAttack>().wuqinum == 3)
        {
            jvpd = 0.66f;
        }

        else if (this.gameObject.GetComponent<FjAttack>().wuqinum == 5)
        {
            jvpd = 0.66f;
        }
        if (this.gameObject.GetComponent<FjAttack>().wuqinum == 3 && this.gameObject.GetComponent<FjCaozuo>().renjipd)
        {
            jvpd = 0.78f;
        }
        if (this.gameObject.GetComponent<FjAttack>().wuqinum == 5 && this.gameObject.GetComponent<FjCaozuo>().renjipd)
        {
            jvpd = 0.85f;
        }

        // zhonglei 30 plays the run at 0.8 instead of 1.1. With bingdongtime 1, shijianzanting 1
        // and jvpd 0.66 the pace is 0.726.
        if (this.gameObject.GetComponent<FjCaozuo>().zhonglei != 30)
        {
            this.gameObject.GetComponent<Animation>()[runku].speed = 1.1f * bingdongtime * 1f * zhuangtai.shijianzanting * jvpd;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()[runku].speed = 0.8f * bingdongtime * 1f * zhuangtai.shijianzanting * jvpd;
        }
        this.gameObject.GetComponent<Animation>().CrossFade(runku, 0.2f);

        // z carries its own deltaTime, so after speed and the final Move factor the distance
        // scales with the square of the step. The local -2 y becomes -1200 after speed, before
        // gravity.
        moveDirection = new Vector3(0, -2f, Time.deltaTime * bingdongtime * 7.88f * jvpd);

        //转
        zhuan();
        // Manual wrap: a time of 1.05 on a 1.0 s clip becomes 0.05, restarting the loop without a
        // new crossfade.
        if (GetComponent<Animation>()[runku].time > GetComponent<Animation>()[runku].length)
        {
            GetComponent<Animation>()[runku].time = GetComponent<Animation>()[runku].time - GetComponent<Animation>()[runku].length;
        }

    }

    /// <summary>
    /// Slow forward walk with no weapon factor; its 1.7 step is about 0.22 of the 7.88 run step.
    /// </summary>
    void runqianman()
    {
        string runku = "najianzou";
        if (this.gameObject.GetComponent<FjAttack>().wuqinum == 1)
        {
            if (!girl)
            {
                runku = "najianzou";
            }
            else
            {
                runku = "najianzoumm";
            }

        }
        else
        {
            if (!girl)
            {
                runku = "kongshouzou";
            }
            else
            {
                runku = "kongshouzoumm";
            }

        }

        // zhonglei 30 walks at 0.9 pace instead of 1.
        if (this.gameObject.GetComponent<FjCaozuo>().zhonglei != 30)
        {
            this.gameObject.GetComponent<Animation>()[runku].speed = 1 * bingdongtime * 1f * zhuangtai.shijianzanting;
        }
        else
        {
            this.gameObject.GetComponent<Animation>()[runku].speed = 0.9f * bingdongtime * 1f * zhuangtai.shijianzanting;
        }

        this.gameObject.GetComponent<Animation>().CrossFade(runku, 0.2f);

        moveDirection = new Vector3(0, -2f, Time.deltaTime * bingdongtime * 1.7f);

        //转
        zhuan();
        if (GetComponent<Animation>()[runku].time > GetComponent<Animation>()[runku].length)
        {
            GetComponent<Animation>()[runku].time = GetComponent<Animation>()[runku].time - GetComponent<Animation>()[runku].length;
        }

    }


    /// <summary>
    /// Same clip choice and 7.88 step as runqian, but with no weapon factor and no zhonglei 30
    /// branch; zhuan_hou turns the body away from the target, so moving along local +z increases
    /// the distance.
    /// </summary>
    void runhou()
    {
        string runku = "najianpao";
        if (this.gameObject.GetComponent<FjAttack>().wuqinum == 1)
        {
            if (!girl)
            {
                runku = "najianpao";
            }
            else
            {
                runku = "najianpaomm";
            }
        }
        else
        {
            if (!girl)
            {
                runku = "beiwuqipao";
            }
            else
            {
                runku = "beiwuqipaomm";
            }

        }

        this.gameObject.GetComponent<Animation>()[runku].speed = 1.1f * bingdongtime * 1f * zhuangtai.shijianzanting;

        this.gameObject.GetComponent<Animation>().CrossFade(runku, 0.2f);

        moveDirection = new Vector3(0, -2f, Time.deltaTime * bingdongtime * 7.88f);

        //转
        zhuan_hou();
        if (GetComponent<Animation>()[runku].time > GetComponent<Animation>()[runku].length)
        {
            GetComponent<Animation>()[runku].time = GetComponent<Animation>()[runku].time - GetComponent<Animation>()[runku].length;
        }

    }

    /// <summary>
    /// Sideways run: the same weapon table as runqian with a larger 8.58 step, and its turn is a
    /// quarter turn from facing away.
    /// </summary>
    void runzuo()
    {
        string runku = "najianpao";
        if (this.gameObject.GetComponent<FjAttack>().wuqinum == 1)
        {
            if (!girl)
            {
                runku = "najianpao";
            }
            else
            {
                runku = "najianpaomm";
            }

        }
        else
        {
            if (!girl)
            {
                runku = "beiwuqipao";
            }
            else
            {
                runku = "beiwuqipaomm";
            }

        }

        float jvpd2 = 1f;
        if (this.gameObject.GetComponent<FjAttack>().wuqinum == 2)
        {
            jvpd2 = 0.85f;
        }
        else if (this.gameObject.GetComponent<FjAttack>().wuqinum == 3)
        {
            jvpd2 = 0.66f;
        }

        else if (this.gameObject.GetComponent<FjAttack>().wuqinum == 5)
        {
            jvpd2 = 0.66f;
        }

        if (this.gameObject.GetComponent<FjAttack>().wuqinum == 3 && this.gameObject.GetComponent<FjCaozuo>().renjipd)
        {
            jvpd2 = 0.78f;
        }
        if (this.gameObject.GetComponent<FjAttack>().wuqinum == 5 && this.gameObject.GetComponent<FjCaozuo>().renjipd)
        {
            jvpd2 = 0.85f;
        }
        // Unlike runqian, the pace base is 1 for every zhonglei.
        this.gameObject.GetComponent<Animation>()[runku].speed = 1f * bingdongtime * 1f * zhuangtai.shijianzanting * jvpd2;

        this.gameObject.GetComponent<Animation>().CrossFade(runku, 0.2f);

        moveDirection = new Vector3(0, -2f, Time.deltaTime * bingdongtime * 8.58f * jvpd2);

        //转
        zhuan_zuo();
        if (GetComponent<Animation>()[runku].time > GetComponent<Animation>()[runku].length)
        {
            GetComponent<Animation>()[runku].time = GetComponent<Animation>()[runku].time - GetComponent<Animation>()[runku].length;
        }

    }

    /// <summary>
    /// Same as runzuo except for the turn helper, which applies the opposite quarter turn.
    /// </summary>
    void runyou()
    {
        string runku = "najianpao";
        if (this.gameObject.GetComponent<FjAttack>().wuqinum == 1)
        {
            if (!girl)
            {
                runku = "najianpao";
            }
            else
            {
                runku = "najianpaomm";
            }

        }
        else
        {
            if (!girl)
            {
                runku = "beiwuqipao";
            }
            else
            {
                runku = "beiwuqipaomm";
            }

        }

        float jvpd3 = 1f;
        if (this.gameObject.GetComponent<FjAttack>().wuqinum == 2)
        {
            jvpd3 = 0.85f;
        }
        else if (this.gameObject.GetComponent<FjAttack>().wuqinum == 3)
        {
            jvpd3 = 0.66f;
        }

        else if (this.gameObject.GetComponent<FjAttack>().wuqinum == 5)
        {
            jvpd3 = 0.66f;
        }

        if (this.gameObject.GetComponent<FjAttack>().wuqinum == 3 && this.gameObject.GetComponent<FjCaozuo>().renjipd)
        {
            jvpd3 = 0.78f;
        }
        if (this.gameObject.GetComponent<FjAttack>().wuqinum == 5 && this.gameObject.GetComponent<FjCaozuo>().renjipd)
        {
            jvpd3 = 0.85f;
        }
        this.gameObject.GetComponent<Animation>()[runku].speed = 1f * bingdongtime * 1f * zhuangtai.shijianzanting * jvpd3;

        this.gameObject.GetComponent<Animation>().CrossFade(runku, 0.2f);

        moveDirection = new Vector3(0, -2f, Time.deltaTime * bingdongtime * 8.58f * jvpd3);

        //转
        zhuan_you();
        if (GetComponent<Animation>()[runku].time > GetComponent<Animation>()[runku].length)
        {
            GetComponent<Animation>()[runku].time = GetComponent<Animation>()[runku].time - GetComponent<Animation>()[runku].length;
        }

    }

   
    //面对目标
    public void zhuan()
    {
        // LookRotation of self minus target points away from the target, and the added 180° yaw
        // turns it back toward it; height is flattened first so the body only yaws. If both share
        // x and z, the look vector is zero and Unity falls back to identity.
        if (target)
        {
            Vector3 targetpos2;
            targetpos2 = new Vector3(target.position.x, this.transform.position.y, target.position.z);
            Quaternion targetRotation;
            targetRotation = new Quaternion();
            targetRotation = Quaternion.LookRotation(this.transform.position - targetpos2);
            targetRotation.eulerAngles = targetRotation.eulerAngles + new Vector3(0f, 180f, 0f);
            // Slerp covers dt·rate of the remaining angle per step: 8.8 at a 0.02 step closes
            // 17.6% of the gap, and zhonglei 30 at 18.8 closes 37.6%.
            if (this.gameObject.GetComponent<FjCaozuo>().zhonglei == 30)
            {
                this.transform.rotation = Quaternion.Slerp(this.transform.rotation, targetRotation, Time.deltaTime * 18.8f);
            }
            else
            {
                this.transform.rotation = Quaternion.Slerp(this.transform.rotation, targetRotation, Time.deltaTime * 8.8f);
            }




        }
    }

    // Used by the ultimate (FjAttack.dazhao1_2): the same turn toward the target as zhuan().
    public void zhuan2()
    {
        // Identical result to zhuan, including the zhonglei 30 turn rate.
        zhuan();
    }

    //面对目标
    public void zhuan_hou()
    {
        // Adds no yaw, so the body settles facing directly away from the target at the 8.8 rate.
        if (target)
        {
            Vector3 targetpos2;
            targetpos2 = new Vector3(target.position.x, this.transform.position.y, target.position.z);
            Quaternion targetRotation;
            targetRotation = new Quaternion();
            targetRotation = Quaternion.LookRotation(this.transform.position - targetpos2);
            targetRotation.eulerAngles = targetRotation.eulerAngles + new Vector3(0f, 0f, 0f);
            this.transform.rotation = Quaternion.Slerp(this.transform.rotation, targetRotation, Time.deltaTime * 8.8f);
        }
    }

    //面对目标
    public void zhuan_you()
    {

        // Turns 90° from the facing-away rotation at a slower rate of 8, so a forward run travels
        // across the target's line rather than toward it.
        if (target)
        {

            Vector3 targetpos2;
            targetpos2 = new Vector3(target.position.x, this.transform.position.y, target.position.z);
            Quaternion targetRotation;
            targetRotation = new Quaternion();
            targetRotation = Quaternion.LookRotation(this.transform.position - targetpos2);
            targetRotation.eulerAngles = targetRotation.eulerAngles + new Vector3(0f, 90f, 0f);

            this.transform.rotation = Quaternion.Slerp(this.transform.rotation, targetRotation, Time.deltaTime * 8f);


        }

    }

    //面对目标
    public void zhuan_zuo()
    {
        // Applies -90° instead of +90°, so the sideways run heads the other way from zhuan_you.
        if (target)
        {
            Vector3 targetpos2;
            targetpos2 = new Vector3(target.position.x, this.transform.position.y, target.position.z);
            Quaternion targetRotation;
            targetRotation = new Quaternion();
            targetRotation = Quaternion.LookRotation(this.transform.position - targetpos2);

            targetRotation.eulerAngles = targetRotation.eulerAngles + new Vector3(0f, -90f, 0f);

            this.transform.rotation = Quaternion.Slerp(this.transform.rotation, targetRotation, Time.deltaTime * 8f);


        }
    }

    // 清斜身体
    private Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
    {

        // The axis is doubled before testing, so roll starts once the axis exceeds 0.05 either
        // way. Both branches lower the z angle by 3× the axis: 0.2 gives -0.6°, and -0.2 gives
        // +0.6°.
        if (Input.GetAxis("mouse x") * 2 > 0.1f)
        {
            rotation.eulerAngles = rotation.eulerAngles - new Vector3(0f, 0f, Input.GetAxis("mouse x") * 3);

        }
        else if (Input.GetAxis("mouse x") * 2 < -0.1f)
        {
            rotation.eulerAngles = rotation.eulerAngles + new Vector3(0f, 0f, Input.GetAxis("mouse x") * -3);

        }
        else
        {
            // Inside the dead zone the roll is discarded and the rotation rebuilt to look from cc
            // toward this object.
            rotation = Quaternion.LookRotation(this.transform.position - cc);

        }

        return rotation;
    }

}
