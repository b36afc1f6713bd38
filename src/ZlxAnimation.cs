/*
 * Moves and animates a character each physics step from a state enum. Start optionally swaps the
 * found model child for a skin instance taken from zhuangtai when zhuangtai.mod is set.
 * FixedUpdate then runs one handler per state; each handler picks a clip, sets its speed and
 * writes a local moveDirection. FixedUpdate then converts that direction to world space, scales it
 * by speed, adds gravity and passes it to CharacterController.Move. Every step it reads flags from
 * the sibling ZlxCaozuo component and the global scales zhuangtai.shijianzanting and
 * zhuangtai.ysbs. The movebug timer controls when movement is applied.
 */
using UnityEngine;
using UnityEngine.AI;

public partial class ZlxAnimation : MonoBehaviour
{
    /// <summary>
    /// zhuan reads target.position, so target must be set before any run state is entered.
    /// </summary>
    public Transform target;
    /// <summary>
    /// Chooses the handler FixedUpdate runs. jump2 moves jumpdaiji to jumpluodi on landing, and
    /// jump3 moves jumpluodi back to idle near the end of its clip.
    /// </summary>
    public Hero_State state;
    /// <summary>
    /// Multiplies the local moveDirection after the handler and the world-space transform, for
    /// grounded and airborne attack/hit movement.
    /// </summary>
    public float speed = 600.0f;
    public float gravity = 2000.0f;
    /// <summary>
    /// movex, movey and movez seed moveDirection in the grounded branch before any handler runs.
    /// Airborne attack/hit uses only movey and movez.
    /// </summary>
    public float movex;
    public float movez;
    public float movey;
    public CharacterController controller;
    private GameObject pifu;
    private GameObject pifuobj;
    private GameObject meimei;
    private float xialuotime;
    public float height;
    /// <summary>
    /// Scales both the clip speed and the step size of every run handler. At 1 nothing changes; at
    /// 0 run states neither animate nor advance.
    /// </summary>
    public float bingdongtime=1;
    public Material bingdongcaizhi;
    public float huoshaotime=1;
    public Material huoshaocaizhi;
    private Material zhengchangcaizhi;
    public GameObject[] body;
    private bool huijia;
    public float movebug;
    /// <summary>
    /// Multiplies the final Move. Once timejiansu runs out, FixedUpdate eases it back to 1.
    /// </summary>
    public float jiansu=1f;
    public float timejiansu;
    public float bingdongpd;
    public float huoshaopd;
    private float huoshaojiange;
    private float jumpbugtime;
    /// <summary>
    /// Random.Range(8, 15) uses the int overload, which excludes 15, so the value is one of 0.8 to
    /// 1.4 in steps of 0.1. jump3 uses it as a landing clip speed factor.
    /// </summary>
    public float suijiqishen;
    /// <summary>
    /// moveDirection persists across steps. Airborne states without their own branch keep last
    /// step's value, so gravity builds up on it.
    /// </summary>
    Vector3 chushipos, moveDirection;
    public enum Hero_State
    {
        idle,
        runqian,
        runqiankuai,
        runhou,
        runhoukuai,
        runzuo,
        runzuokuai,
        runzuoman,
        runyou,
        runyoukuai,
        runyouman,
        jumpdaiji,
        jumpluodi,
        attack,
        hit,
        die,
        xuruo,
        pomu,
    }

    private void Start()
    {
        moveDirection = Vector3.zero;
        state = Hero_State.idle;
        suijiqishen = Random.Range(8, 15) * 0.1f;
        chushipos = gameObject.transform.position;
        // meimei ends up as the last child, in traversal order, whose name starts with "zlx_new"
        // or equals "menpaidizibangding". The length check keeps Substring from throwing on names
        // shorter than 7 characters.
        Transform[] allChildren = gameObject.GetComponentsInChildren<Transform>();
        for (int a = 0; a < allChildren.Length; a++)
        {
            if (allChildren[a].gameObject.name.Length >=7)
            {
                if (allChildren[a].gameObject.name.Substring(0, 7) == "zlx_new")
                {
                    meimei = allChildren[a].gameObject;
                }
                if (allChildren[a].gameObject.name == "menpaidizibangding")
                {
                    meimei = allChildren[a].gameObject;
                }
            }
        }
        // This is the only place pifu is assigned. Without zhuangtai.mod it stays null and the
        // skin block is skipped.
        if (zhuangtai.mod)
        {
            pifu = zhuangtai.mod_zlx_pifu;
        }
        // The pifuobj null check limits this to one instance. The block reads meimei, so a
        // matching child must have been found or the next lines throw.
        if (pifu && pifuobj == null)
        {
            pifuobj = Instantiate(pifu);
            pifuobj.SetActive(true);
            // Copies person and oldname from meimei's Person_muou_xg onto a new one on the skin
            // root, with zhu set to true.
            if (meimei.GetComponent<Person_muou_xg>())
            {
                pifuobj.AddComponent<Person_muou_xg>();
                pifuobj.GetComponent<Person_muou_xg>().zhu = true;
                pifuobj.GetComponent<Person_muou_xg>().person = meimei.GetComponent<Person_muou_xg>().person;                pifuobj.GetComponent<Person_muou_xg>().oldname = meimei.GetComponent<Person_muou_xg>().oldname;

            }
            // Every skin transform takes meimei's layer, so layer-based collision and rendering
            // treat the skin as the original model did.
            Transform[] bones = pifuobj.GetComponentsInChildren<Transform>();
            for (int a = 0; a < bones.Length; a++)
            {
                bones[a].gameObject.layer = meimei.layer;
                // The "Bip01" bone gets its own Person_muou_xg, marked as the skeleton root
                // (jiagenjiedian) rather than the main one (zhu = false). As for the skin root,
                // it is added only when meimei has that component.
                if (bones[a].name == "Bip01" && meimei.GetComponent<Person_muou_xg>())
                {
                    bones[a].gameObject.AddComponent<Person_muou_xg>();
                    bones[a].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                    bones[a].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                    bones[a].gameObject.GetComponent<Person_muou_xg>().person = meimei.GetComponent<Person_muou_xg>().person;
                    bones[a].gameObject.GetComponent<Person_muou_xg>().oldname = meimei.GetComponent<Person_muou_xg>().oldname;
                }
            }
            // Places the skin under meimei's parent with meimei's local position, rotation and
            // scale, then hides meimei so only the skin shows.
            pifuobj.transform.parent = meimei.transform.parent;
            pifuobj.transform.localPosition = meimei.transform.localPosition;
            pifuobj.transform.localEulerAngles = meimei.transform.localEulerAngles;
            pifuobj.transform.localScale = meimei.transform.localScale;
            meimei.SetActive(false);
        }
    }

    private void FixedUpdate()
    {
        // Slow-down recovery. timejiansu counts down, then jiansu eases toward 1. Example with a
        // 0.02 fixed step: 0.5 + (1 − 0.5) × 0.02 = 0.51. It snaps to 1 once above 0.95. This runs
        // before the chuchang return, so it continues during chuchang.
        if (jiansu < 1)
        {
            timejiansu -= Time.deltaTime * 1;
            if (timejiansu < 0)
            {
                jiansu = Mathf.Lerp(jiansu, 1, Time.deltaTime * 1);
                if (jiansu > 0.95f)
                {
                    jiansu = 1;
                    timejiansu = 0;
                }
            }
        }
        // While chuchang is set, the rest of the step is skipped: no state handler, gravity or
        // Move.
        if (gameObject.GetComponent<ZlxCaozuo>().chuchang)
        {
            return;
        }
        if (gameObject.GetComponent<ZlxCaozuo>().chuchangwuqi)
        {
            if (!gameObject.GetComponent<ZlxCaozuo>().chuchangwuqi.activeSelf)
            {
                gameObject.GetComponent<ZlxCaozuo>().chuchangwuqi.SetActive(true);
            }
        }
        // The controller reference is re-fetched and the capsule resized every step: radius 0.3,
        // step offset 0.3, height 2, center 1.05 up.
        controller = GetComponent<CharacterController>();
        if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 4)
        {
            GetComponent<CharacterController>().radius = 0.3f;
            GetComponent<CharacterController>().stepOffset = 0.3f;
            GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
            GetComponent<CharacterController>().height = 2f;

        }
        else
        {
            GetComponent<CharacterController>().radius = 0.3f;
            GetComponent<CharacterController>().stepOffset = 0.3f;
            GetComponent<CharacterController>().center = new Vector3(0, 1.05f, 0);
            GetComponent<CharacterController>().height = 2f;
        }
        // isGrounded reflects the previous Move. The layer defaults to 8 and becomes 13 when the
        // target is airborne, not in attack state and not in attack state zhongjie1 or
        // zhongjie1_fangli. That check needs the target to carry PersonAttack_nan1 as well.
        if (controller.isGrounded)
        {
            gameObject.layer = 8;
            if (gameObject.GetComponent<ZlxCaozuo>().target && gameObject.GetComponent<ZlxCaozuo>().target.GetComponent<PersonAnimation_nan1>() && !gameObject.GetComponent<ZlxCaozuo>().target.GetComponent<PersonAnimation_nan1>().controller.isGrounded && gameObject.GetComponent<ZlxCaozuo>().target.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.attack && gameObject.GetComponent<ZlxCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1 && gameObject.GetComponent<ZlxCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1_fangli)
            {
                gameObject.layer = 13;
            }

            // Handlers that assign moveDirection overwrite this seed. States with no handler here
            // (attack, hit, jump states, die) keep it.
            moveDirection = new Vector3(movex, movey, movez);

            if (state == Hero_State.idle)
            {
                idle();
            }else if(state == Hero_State.xuruo)
            {
                xuruo();
            }else if (state == Hero_State.pomu)
            {
                pomu();
            }else if(state == Hero_State.runqian)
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
            else if (state == Hero_State.runzuoman)
            {
                runzuoman();
            }
            else if (state == Hero_State.runyou)
            {
                runyou();
            }
            else if (state == Hero_State.runyoukuai)
            {
                runyoukuai();
            }
            else if (state == Hero_State.runyouman)
            {
                runyouman();
            }
            else if (state == Hero_State.runqiankuai)
            {
                runqiankuai();
            }

            // lianwang removes horizontal motion for every state except hit.
            if(gameObject.GetComponent<ZlxCaozuo>().lianwang && state != Hero_State.hit)
            {
                moveDirection.x = 0;
                moveDirection.z = 0;
            }
            // Example for runqian with a 0.02 step and unit scales: local z = 0.02 × 7 × 0.8 =
            // 0.112, which becomes 67.2 after speed, and y = −2 × 600 = −1200.
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
        }
        else
        {
            // In the air the layer is 13 unless the target's attack state is zhongjie1 or
            // zhongjie1_fangli, which gives 8. Without a PersonAnimation_nan1 target the layer is
            // left unchanged.
            if (gameObject.GetComponent<ZlxCaozuo>().target && gameObject.GetComponent<ZlxCaozuo>().target.GetComponent<PersonAnimation_nan1>())
            {
                if (gameObject.GetComponent<ZlxCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1 && gameObject.GetComponent<ZlxCaozuo>().target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhongjie1_fangli)
                {
                    gameObject.layer = 13;
                }
                else
                {
                    gameObject.layer = 8;
                }
            }
            // Only attack and hit rebuild the direction in the air, and movex is dropped here.
            if (state == Hero_State.attack || state == Hero_State.hit)
            {
                moveDirection = new Vector3(0, movey, movez);
                if (gameObject.GetComponent<ZlxCaozuo>().lianwang && state != Hero_State.hit)
                {
                    moveDirection.x = 0;
                    moveDirection.z = 0;
                }
                moveDirection = transform.TransformDirection(moveDirection);
                moveDirection *= speed;
            }
        }

        // The jump handlers run after both branches, so their moveDirection overrides what the
        // grounded branch built.
        if (state == Hero_State.jumpdaiji)
        {
            jump2();
        }
        else if (state == Hero_State.jumpluodi)
        {
            jump3();
        }

        // Example: 2000 × 0.02 × 4.1 = 164 is removed from y per step when ysbs_zhongli and
        // shijianzanting are 1. Attack, hit and chuchang_new get no gravity.
        if (state != Hero_State.attack && state != Hero_State.hit && !gameObject.GetComponent<ZlxCaozuo>().chuchang_new)
        {
            moveDirection.y -= gravity * Time.deltaTime * 4.1f * zhuangtai.ysbs_zhongli * zhuangtai.shijianzanting;
        }
        // movebug counts time. kaichangdh forces it to 5, past the 4.6 threshold. Above 4.6, idle
        // does not move. Between 0.06 and 4.6 every state moves. At 0.06 or below nothing moves
        // and the timer advances twice per step.
        movebug+= Time.deltaTime;
        if (gameObject.GetComponent<ZlxCaozuo>().kaichangdh)
        {
            movebug = 5;
        }
        // An enabled NavMeshAgent suppresses Move here entirely. Movement is applied only when the
        // agent is disabled or absent.
        if (gameObject.GetComponent<NavMeshAgent>())
        {
            if (!gameObject.GetComponent<NavMeshAgent>().enabled)
            {
                if (movebug > 4.6f)
                {
                    if (state != Hero_State.idle)
                    {
                        // Example: z of 67.2 × 0.02 × 0.3 moves about 0.4 units per step with ysbs
                        // and jiansu at 1.
                        controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs *jiansu);
                    }
                }
                else if (movebug > 0.06f)
                {
                    controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * jiansu);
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
                {
                    controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * jiansu);
                }
            }
            else if (movebug > 0.06f)
            {
                controller.Move(moveDirection * Time.deltaTime * 0.3f * zhuangtai.ysbs * jiansu);
            }
            else
            {
                movebug += Time.deltaTime;
            }
        }
    }
    /// <summary>
    /// Dividing by shijianzanting lengthens the fade as time slows: 0.5 gives 0.4 s. At zero the
    /// fade length becomes infinite.
    /// </summary>
    private void idle()
    {
        gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f * (1/zhuangtai.shijianzanting));
        moveDirection = Vector3.zero;
        gameObject.GetComponent<Animation>()["putongdaiji"].speed = 1*zhuangtai.shijianzanting;
        // When the clip runs past its length, its time resets to 0, dropping any overshoot.
        if (gameObject.GetComponent<Animation>()["putongdaiji"].time> gameObject.GetComponent<Animation>()["putongdaiji"].length)
        {
            gameObject.GetComponent<Animation>()["putongdaiji"].time = 0;
        }
        
    }
    /// <summary>
    /// Both xuruo and pomu clear moveDirection, so a grounded character in these states moves only
    /// by gravity.
    /// </summary>
    private void xuruo()
    {
        gameObject.GetComponent<Animation>().CrossFade("xuruo", 0.2f);
        moveDirection = Vector3.zero;
        gameObject.GetComponent<Animation>()["xuruo"].speed = 1 * zhuangtai.shijianzanting;
    }
    private void pomu()
    {
        gameObject.GetComponent<Animation>().CrossFade("pomu", 0.2f);
        moveDirection = Vector3.zero;
        gameObject.GetComponent<Animation>()["pomu"].speed = 1 * zhuangtai.shijianzanting;
    }

    /// <summary>
    /// The clip time is reset to 0 every step, so beijidaiji stays on its first frame. Only the
    /// vertical part, already in world space and scaled by speed, is kept, so the character keeps
    /// falling until landing.
    /// </summary>
    private void jump2()
    {
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        gameObject.GetComponent<Animation>()["beijidaiji"].time = 0;
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        moveDirection = new Vector3(0, moveDirection.y, 0);
        
        if (controller.isGrounded)
        {
            state = Hero_State.jumpluodi;
        }
    }
    /// <summary>
    /// movez is cleared so a later grounded seed does not carry forward motion. The (0, −10, 0)
    /// direction is written after the world transform and speed scaling, so it is used unscaled.
    /// </summary>
    private void jump3()
    {
        movez = 0;
        GetComponent<Animation>().Play("beijiluodi");
        moveDirection = new Vector3(0, -10, 0);
        // The first 0.15 s plays at normal speed. After that the clip plays at suijiqishen × 2,
        // for example 0.8 × 2 = 1.6.
        if (GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            GetComponent<Animation>()["beijiluodi"].speed = suijiqishen * 2*zhuangtai.shijianzanting;
        }
        else
        {
            GetComponent<Animation>()["beijiluodi"].speed = 1*zhuangtai.shijianzanting;
        }
        // Returns to idle 0.15 s plus fps.ccyanchi before the clip's end.
        if (GetComponent<Animation>()["beijiluodi"].time > GetComponent<Animation>()["beijiluodi"].length-0.15f - fps.ccyanchi)
        {
            state = Hero_State.idle;
        }

        
    }

    /// <summary>
    /// Run handlers share one pattern: set clip speed, crossfade, write a small step along one
    /// local axis with y fixed at −2 to keep the controller pressed down, turn toward target, and
    /// wrap clip time by subtracting the length so the overshoot carries over.
    /// </summary>
    private void runqian()
    {
        gameObject.GetComponent<Animation>()["zouqian"].speed = 1 * bingdongtime*zhuangtai.shijianzanting *0.8f;
        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        moveDirection = new Vector3(0, -2, Time.deltaTime * bingdongtime * 7 * zhuangtai.shijianzanting * 0.8f);
        zhuan();
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }
    /// <summary>
    /// The same step as runqian without the 0.8 factor: 0.14 versus 0.112 per 0.02 s step, 1.25
    /// times faster.
    /// </summary>
    private void runqiankuai()
    {
        gameObject.GetComponent<Animation>()["zouqian"].speed = 1 * bingdongtime*zhuangtai.shijianzanting;
        gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        moveDirection = new Vector3(0, -2, Time.deltaTime * bingdongtime * 7 * zhuangtai.shijianzanting);
        zhuan();
        if (GetComponent<Animation>()["zouqian"].time > GetComponent<Animation>()["zouqian"].length)
        {
            GetComponent<Animation>()["zouqian"].time -= GetComponent<Animation>()["zouqian"].length;
        }
    }
    /// <summary>
    /// Moves along negative z. zhonglei 5 uses a 1.6 step factor instead of 3.6, so it backs away
    /// less than half as fast.
    /// </summary>
    private void runhou()
    {
        gameObject.GetComponent<Animation>()["zouhou"].speed = 1.2f * bingdongtime*zhuangtai.shijianzanting;
        gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        if (gameObject.GetComponent<ZlxCaozuo>().zhonglei == 5)
        {
            moveDirection = new Vector3(0, -2, 0 - Time.deltaTime * bingdongtime * 1.6f * zhuangtai.shijianzanting);
        }
        else
        {
            moveDirection = new Vector3(0, -2, 0 - Time.deltaTime * bingdongtime * 3.6f * zhuangtai.shijianzanting);
        }
        zhuan();
        if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
        {
            GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
        }
    }
    /// <summary>
    /// The step factor is 3.6 × 2 = 7.2, double runhou's default, and the clip plays at 1.6 instead
    /// of 1.2.
    /// </summary>
    private void runhoukuai()
    {
        gameObject.GetComponent<Animation>()["zouhou"].speed = 1.6f * bingdongtime*zhuangtai.shijianzanting;
        gameObject.GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        moveDirection = new Vector3(0, -2, 0 - Time.deltaTime * bingdongtime * 3.6f * 2 * zhuangtai.shijianzanting);
        zhuan();
        if (GetComponent<Animation>()["zouhou"].time > GetComponent<Animation>()["zouhou"].length)
        {
            GetComponent<Animation>()["zouhou"].time -= GetComponent<Animation>()["zouhou"].length;
        }
    }
    /// <summary>
    /// Moves along positive local x. Step factor 7 × 0.8 = 5.6.
    /// </summary>
    private void runzuo()
    {
        gameObject.GetComponent<Animation>()["zouzuo"].speed = 1 * bingdongtime * zhuangtai.shijianzanting * 0.8f;
        gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
        moveDirection = new Vector3(Time.deltaTime * bingdongtime * 7 * zhuangtai.shijianzanting * 0.8f, -2, 0);
        zhuan();
        if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
        {
            GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
        }
    }
    /// <summary>
    /// The slow variant: step factor 7 × 0.7 = 4.9, clip speed 0.7.
    /// </summary>
    private void runzuoman()
    {
        gameObject.GetComponent<Animation>()["zouzuo"].speed = 1 * bingdongtime * zhuangtai.shijianzanting *0.7f;
        gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
        moveDirection = new Vector3(Time.deltaTime * bingdongtime * 7 * zhuangtai.shijianzanting *0.7f, -2, 0);
        zhuan();
        if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
        {
            GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
        }
    }
    /// <summary>
    /// The fast variant: step factor 7 × 1.2 × 0.8 = 6.72, clip speed 1.15 × 0.8 = 0.92.
    /// </summary>
    private void runzuokuai()
    {
        gameObject.GetComponent<Animation>()["zouzuo"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting*0.8f;
        gameObject.GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
        moveDirection = new Vector3(Time.deltaTime * bingdongtime * 7 * 1.2f * zhuangtai.shijianzanting*0.8f, -2, 0);
        zhuan();
        if (GetComponent<Animation>()["zouzuo"].time > GetComponent<Animation>()["zouzuo"].length)
        {
            GetComponent<Animation>()["zouzuo"].time -= GetComponent<Animation>()["zouzuo"].length;
        }
    }

    /// <summary>
    /// Mirrors runzuo along negative local x.
    /// </summary>
    private void runyou()
    {
        gameObject.GetComponent<Animation>()["zouyou"].speed = 1 * bingdongtime * zhuangtai.shijianzanting * 0.8f;
        gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 7 * zhuangtai.shijianzanting * 0.8f, -2, 0);
        zhuan();
        if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
        {
            GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
        }
    }
    /// <summary>
    /// Mirrors runzuoman along negative x, using factor 0.7.
    /// </summary>
    private void runyouman()
    {
        gameObject.GetComponent<Animation>()["zouyou"].speed = 1 * bingdongtime * zhuangtai.shijianzanting * 0.7f;
        gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 7 * zhuangtai.shijianzanting * 0.7f, -2, 0);
        zhuan();
        if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
        {
            GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
        }
    }
    /// <summary>
    /// Mirrors runzuokuai along negative x, using factor 6.72.
    /// </summary>
    private void runyoukuai()
    {
        gameObject.GetComponent<Animation>()["zouyou"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting* 0.8f;
        gameObject.GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 7 * 1.2f * zhuangtai.shijianzanting * 0.8f, -2, 0);
        zhuan();
        if (GetComponent<Animation>()["zouyou"].time > GetComponent<Animation>()["zouyou"].length)
        {
            GetComponent<Animation>()["zouyou"].time -= GetComponent<Animation>()["zouyou"].length;
        }
    }
    
    /// <summary>
    /// The target is flattened to this object's height, so only yaw changes. LookRotation points
    /// from target to self, and adding 180 yaw turns it to face the target. The Slerp fraction is
    /// 0.02 × 8 = 0.16 per step at unit time scale.
    /// </summary>
    public void zhuan()
    {
        Vector3 cc = new Vector3(target.position.x, transform.position.y, target.position.z);
        Quaternion rotation = new Quaternion();
        rotation = Quaternion.LookRotation(transform.position - cc);
        rotation.eulerAngles = rotation.eulerAngles + new Vector3(0f, 180, 0f);
        transform.rotation = Quaternion.Slerp(transform.rotation, rotation, Time.deltaTime * 8 * zhuangtai.shijianzanting);
    }

    /// <summary>
    /// Both input branches lower the z (roll) angle by axis × 3. The ±0.1 checks on axis × 2 mean
    /// an axis value beyond ±0.05. Example: an axis of 0.2 lowers roll by 0.6. Otherwise it returns
    /// a rotation pointing from cc toward this object, with no 180° turn.
    /// </summary>
    Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
    {
        if (Input.GetAxis("mouse x") * 2 > 0.1f)
        {
            rotation.eulerAngles = rotation.eulerAngles - new Vector3(0f, 0, Input.GetAxis("mouse x") * 3);
        }
        else if (Input.GetAxis("mouse x") * 2 < -0.1f)
        {
            rotation.eulerAngles = rotation.eulerAngles + new Vector3(0f, 0, Input.GetAxis("mouse x") * -3);
        }
        else
        {
            rotation = Quaternion.LookRotation(transform.position - cc);
        }
        return rotation;
    }
}
