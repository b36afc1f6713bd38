/*
 * Drives one character's legacy Animation clips and CharacterController movement from the
 * Hero_State value in state. Start may swap the visible model for an instance of
 * zhuangtai.mod_shixue_pifu. Each FixedUpdate first eases the jiansu slow factor back toward 1 and
 * returns early while ShixueCaozuo.chuchang is set. Otherwise it resizes the capsule, builds
 * moveDirection from the per-state methods (grounded) or keeps it from the last step (airborne),
 * converts it to world space, adds gravity and moves the controller, gated by the movebug timer.
 * The run methods call zhuan to turn toward target. The jump methods change state themselves.
 */
using System;
using UnityEngine;
using UnityEngine.AI;
public partial class ShixueAnimation : MonoBehaviour
{
    /// <summary>
    /// On the ground, FixedUpdate has a handler for idle, xuruo, pomu and the eight run states.
    /// jumpdaiji and jumpluodi are handled whether grounded or not. attack, hit and die have no
    /// handler here.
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
    public bool kongzhi;
    public Transform target;
    public Hero_State state;
    /// <summary>
    /// Multiplies the local moveDirection after it is turned into world space, so the per-state
    /// step values are scaled by it.
    /// </summary>
    public float speed = 600.0F;
    public float gravity = 2000.0F;
    /// <summary>
    /// movex, movey and movez seed moveDirection on every grounded step; states without a handler
    /// keep these values as their velocity.
    /// </summary>
    public float movex;
    public float movez;
    public float movey;
    public CharacterController controller;
    private GameObject pifu;
    private GameObject pifuobj;
    private float xialuotime;
    public float height = 5;
    public float bingdongtime = 1f;
    public Material bingdongcaizhi;
    public float huoshaotime = 1f;
    public Material huoshaocaizhi;
    private Material zhengchangcaizhi;
    public GameObject[] body;
    private bool huijia;
    /// <summary>
    /// Seconds since start; decides whether and when controller.Move runs (see the end of
    /// FixedUpdate).
    /// </summary>
    private float movebug;
    /// <summary>
    /// Multiplier on every controller.Move; values below 1 recover toward 1 once timejiansu has run
    /// out.
    /// </summary>
    public float jiansu = 1;
    public float timejiansu = 0;
    public float bingdongpd;
    public float huoshaopd;
    private float huoshaojiange;
    /// <summary>
    /// Random factor in 0.8–1.4: the int Range(8, 15) gives 8 to 14, times 0.1. jump3 uses it to
    /// speed up the landing clip.
    /// </summary>
    public float suijiqishen;
    Vector3 chushipos;

    // Use this for initialization
    void Start()
    {
        this.moveDirection = Vector3.zero;
        state = Hero_State.idle;

        // Range(8, 15) gives an int from 8 to 14, so the result is one of 0.8, 0.9, ... 1.4.
        suijiqishen = UnityEngine.Random.Range(8, 15) * 0.1f;
        this.chushipos = base.gameObject.transform.position;
        if (zhuangtai.mod)
        {
            this.pifu = zhuangtai.mod_shixue_pifu;
        }
        // The copy is built only once, and only when a skin prefab is set.
        if (this.pifu && this.pifuobj == null)
        {
            this.pifuobj = UnityEngine.Object.Instantiate<GameObject>(this.pifu);
            this.pifuobj.SetActive(true);
            GameObject gameObject = null;
            // The last descendant with this exact name wins, and every later step copies settings
            // from it.
            Transform[] componentsInChildren = base.gameObject.GetComponentsInChildren<Transform>();
            for (int i = 0; i < componentsInChildren.Length; i++)
            {
                if (componentsInChildren[i].gameObject.name == "shixuekuangmo_new")
                {
                    gameObject = componentsInChildren[i].gameObject;
                }
            }
            // The new root gets a Person_muou_xg marked zhu, sharing person and oldname with the
            // model it replaces.
            if (gameObject.GetComponent<Person_muou_xg>())
            {
                this.pifuobj.AddComponent<Person_muou_xg>();
                this.pifuobj.GetComponent<Person_muou_xg>().zhu = true;
                this.pifuobj.GetComponent<Person_muou_xg>().person = gameObject.GetComponent<Person_muou_xg>().person;
                this.pifuobj.GetComponent<Person_muou_xg>().oldname = gameObject.GetComponent<Person_muou_xg>().oldname;
            }
            Transform[] componentsInChildren2 = this.pifuobj.GetComponentsInChildren<Transform>();
            for (int j = 0; j < componentsInChildren2.Length; j++)
            {
                // Every node of the copy takes the replaced model's layer, so it is rendered and
                // hit-tested on the same layer.
                componentsInChildren2[j].gameObject.layer = gameObject.layer;
                // The copy's Bip01 node gets its own Person_muou_xg with zhu false and
                // jiagenjiedian true.
                if (componentsInChildren2[j].name == "Bip01" && gameObject.GetComponent<Person_muou_xg>())
                {
                    componentsInChildren2[j].gameObject.AddComponent<Person_muou_xg>();
                    componentsInChildren2[j].gameObject.GetComponent<Person_muou_xg>().zhu = false;
                    componentsInChildren2[j].gameObject.GetComponent<Person_muou_xg>().jiagenjiedian = true;
                    componentsInChildren2[j].gameObject.GetComponent<Person_muou_xg>().person = gameObject.GetComponent<Person_muou_xg>().person;
                    componentsInChildren2[j].gameObject.GetComponent<Person_muou_xg>().oldname = gameObject.GetComponent<Person_muou_xg>().oldname;
                }
            }
            // The copy takes the same parent and local transform, then the original is hidden, so
            // only the copy shows.
            this.pifuobj.transform.parent = gameObject.transform.parent;
            this.pifuobj.transform.localPosition = gameObject.transform.localPosition;
            this.pifuobj.transform.localEulerAngles = gameObject.transform.localEulerAngles;
            this.pifuobj.transform.localScale = gameObject.transform.localScale;
            gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Local-space velocity set by the state methods, then world-space after TransformDirection; in
    /// the air it is not reset, so gravity builds up across steps.
    /// </summary>
    public Vector3 moveDirection = Vector3.zero;
    void FixedUpdate()
    {
        // Slow recovery: timejiansu counts down first, then jiansu lerps toward 1. Example: jiansu
        // 0.5 and step 0.02 gives 0.5 + 0.5 * 0.02 = 0.51, and it snaps to 1 once past 0.95.
        if (jiansu < 1)
        {
            timejiansu -= Time.deltaTime * 1;
            if (timejiansu < 0)
            {
                jiansu = Mathf.Lerp(jiansu, 1, Time.deltaTime);
                if (jiansu > 0.95)
                {
                    jiansu = 1;
                    timejiansu = 0;
                }
            }
        }

        // This return comes after the slow recovery, so jiansu still recovers while chuchang is
        // set.
        if (base.gameObject.GetComponent<ShixueCaozuo>().chuchang)
        {
            return;
        }
        if ((bool)this.gameObject.GetComponent<ShixueCaozuo>().chuchangwuqi)
        {
            if (!base.gameObject.GetComponent<ShixueCaozuo>().chuchangwuqi.activeSelf)
            {
                base.gameObject.GetComponent<ShixueCaozuo>().chuchangwuqi.SetActive(true);
            }
        }

        controller = GetComponent<CharacterController>();

        // Only between 1 and 1.25 s into gongji03, with this state attack and ShixueAttack in
        // attack3, is the capsule radius cut to 0.01. Otherwise it is 1.2. Center and height are
        // the same in both cases.
        if (base.gameObject.GetComponent<Animation>()["gongji03"].time > 1 && base.gameObject.GetComponent<Animation>()["gongji03"].time < 1.25f && state == ShixueAnimation.Hero_State.attack && base.gameObject.GetComponent<ShixueAttack>().state == ShixueAttack.Hero_Attack.attack3)
        {
            GetComponent<CharacterController>().radius = 0.01f;
            GetComponent<CharacterController>().center = new Vector3(0, 4.02f, 0);
            GetComponent<CharacterController>().height = 8;
        }
        else
        {
            GetComponent<CharacterController>().radius = 1.2f;
            GetComponent<CharacterController>().center = new Vector3(0, 4.02f, 0);
            GetComponent<CharacterController>().height = 8;
        }
        if (controller.isGrounded)
        {
            base.gameObject.layer = 8;

            // Seeded from movex/movey/movez; the matching state method below usually overwrites
            // it.
            moveDirection = new Vector3(movex, movey, movez);
            if (state == ShixueAnimation.Hero_State.idle)
            {
                this.idle();
            }
            else if (state == ShixueAnimation.Hero_State.xuruo)
            {
                this.xuruo();
            }
            else if (state == ShixueAnimation.Hero_State.pomu)
            {
                this.pomu();
            }
            else if (state == ShixueAnimation.Hero_State.runqian)
            {
                this.runqian();
            }
            else if (state == ShixueAnimation.Hero_State.runhou)
            {
                this.runhou();
            }
            else if (state == ShixueAnimation.Hero_State.runhoukuai)
            {
                this.runhoukuai();
            }
            else if (state == ShixueAnimation.Hero_State.runzuo)
            {
                this.runzuo();
            }
            else if (state == ShixueAnimation.Hero_State.runzuokuai)
            {
                this.runzuokuai();
            }
            else if (state == ShixueAnimation.Hero_State.runyou)
            {
                this.runyou();
            }
            else if (state == ShixueAnimation.Hero_State.runyoukuai)
            {
                this.runyoukuai();
            }
            else if (state == ShixueAnimation.Hero_State.runqiankuai)
            {
                this.runqiankuai();
            }
            // While lianwang is set, horizontal motion is dropped unless the state is hit.
            if (this.gameObject.GetComponent<ShixueCaozuo>().lianwang && state != Hero_State.hit)
            {
                moveDirection.x = 0; moveDirection.z = 0;
            }
            // Convert to world space before scaling, so the step follows the character's facing.
            moveDirection = transform.TransformDirection(moveDirection);
            moveDirection *= speed;
        }
        else
        {
            // By operator precedence this is idle OR (attack AND chongfeng) OR attack OR
            // ShixueAttack in attack3. So layer 13 is set for idle, any attack, or whenever
            // ShixueAttack reports attack3, whatever the state.
            if (state == ShixueAnimation.Hero_State.idle ||
                state == ShixueAnimation.Hero_State.attack && this.gameObject.GetComponent<ShixueAttack>().state == ShixueAttack.Hero_Attack.chongfeng ||
                state == ShixueAnimation.Hero_State.attack || this.gameObject.GetComponent<ShixueAttack>().state == ShixueAttack.Hero_Attack.attack3)
            {
                base.gameObject.layer = 13;
            }
            else
            {
                base.gameObject.layer = 8;
            }
            // In the air only attack and hit get a fresh velocity, and its x is forced to 0. Other
            // states carry last step's moveDirection, so falling speeds up.
            if (state == ShixueAnimation.Hero_State.attack || state == Hero_State.hit)
            {
                moveDirection = new Vector3(0, movey, movez);
                if (this.gameObject.GetComponent<ShixueCaozuo>().lianwang && state != Hero_State.hit)
                {
                    moveDirection.x = 0; moveDirection.z = 0;
                }
                moveDirection = transform.TransformDirection(moveDirection);
                moveDirection *= speed;
            }
        }
        // Runs after the grounded or airborne branch, so these jump handlers override what it
        // built.
        if (state == ShixueAnimation.Hero_State.jumpdaiji)
        {
            this.jump2();
        }
        else if (state == ShixueAnimation.Hero_State.jumpluodi)
        {
            this.jump3();
        }

        // Gravity is added every step except in attack, hit or chuchang_new. Example: 2000 * 0.02
        // * 4.1 * 1 = 164 taken off y per step.
        if (state != ShixueAnimation.Hero_State.attack && state != Hero_State.hit && !base.gameObject.GetComponent<ShixueCaozuo>().chuchang_new)
        {
            moveDirection.y -= this.gravity * Time.deltaTime * 4.1f * zhuangtai.ysbs_zhongli;
        }

        // Below 2.6 the timer gains a second deltaTime per step, so it runs at double rate. With a
        // 0.02 step it reaches 2.6 after 65 steps, then 4.6 after 100 more. Up to 2.6 nothing
        // moves. Between 2.6 and 4.6 every state moves. After that idle stops moving.
        movebug += Time.deltaTime;
        if (base.gameObject.GetComponent<ShixueCaozuo>().kaichangdh)
        {
            movebug = 5;
        }

        // With a NavMeshAgent, the controller moves only while the agent is disabled. Without one,
        // the same timer gating applies directly.
        if ((bool)base.gameObject.GetComponent<NavMeshAgent>())
        {
            if (!base.gameObject.GetComponent<NavMeshAgent>().enabled)
            {
                if (movebug > 4.6f)
                {
                    if (state != ShixueAnimation.Hero_State.idle)
                    {
                        // Step = moveDirection * deltaTime * 0.3 times the global multipliers and
                        // jiansu. Example: runqian z = 0.02 * 3 = 0.06, times speed 600 = 36,
                        // times 0.02 * 0.3 = 0.216 per step.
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
        else
        {
            if (movebug > 4.6f)
            {
                if (state != ShixueAnimation.Hero_State.idle)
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
    private void idle()
    {

        GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
        moveDirection = Vector3.zero;
        GetComponent<Animation>()["putongdaiji"].speed = 1f * zhuangtai.shijianzanting;
        // Wrapping time keeps the looping clip's time below its length.
        if (base.GetComponent<Animation>()["putongdaiji"].time > base.GetComponent<Animation>()["putongdaiji"].length)
        {
            base.GetComponent<Animation>()["putongdaiji"].time -= base.GetComponent<Animation>()["putongdaiji"].length;
        }
    }
    private void xuruo()
    {
        GetComponent<Animation>().CrossFade("xuanyun", 0.2f);
        moveDirection = Vector3.zero;
        if (base.GetComponent<Animation>()["xuanyun"].time > base.GetComponent<Animation>()["xuanyun"].length)
        {
            base.GetComponent<Animation>()["xuanyun"].time -= base.GetComponent<Animation>()["xuanyun"].length;
        }
    }
    private void pomu()
    {
        GetComponent<Animation>().CrossFade("pomu", 0.2f);
        moveDirection = Vector3.zero;
    }
    private void jump2()
    {
        // Speed 0.1 and time 0 are set on every call, so the clip is held at its start for as long
        // as the state lasts.
        GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        GetComponent<Animation>()["beijidaiji"].time = 0f;
        GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        // Only vertical motion is kept while waiting to land.
        moveDirection = new Vector3(0, moveDirection.y, 0);
        // On touching ground, switch to the landing state; jump3 then runs from the next step.
        if (controller.isGrounded)
        {
            state = ShixueAnimation.Hero_State.jumpluodi;
        }
    }


    private void jump3()
    {
        // Clearing movez means the next grounded seed has no forward component.
        movez = 0;
        GetComponent<Animation>().Play("beijiluodi");
        moveDirection = new Vector3(0, -10, 0);
        // The first 0.15 s of landing plays at normal speed, then at twice suijiqishen (1.6–2.8).
        if (base.GetComponent<Animation>()["beijiluodi"].time > 0.15f)
        {
            base.GetComponent<Animation>()["beijiluodi"].speed = suijiqishen * 2 * zhuangtai.shijianzanting;
        }
        else
        {
            base.GetComponent<Animation>()["beijiluodi"].speed = 1f * zhuangtai.shijianzanting;
        }
        // Returns to idle just before the clip ends. Example: a length of 1.0 and fps.ccyanchi 0.1
        // switch once time passes 0.75.
        if (base.GetComponent<Animation>()["beijiluodi"].time > base.GetComponent<Animation>()["beijiluodi"].length - 0.15f - (fps.ccyanchi))
        {
            state = ShixueAnimation.Hero_State.idle;
        }
    }
    private void runqian()
    {
        // Animation speed and step size both scale with bingdongtime, so the clip stays in time
        // with the ground speed.
        GetComponent<Animation>()["zouqian_walk"].speed = 1f * bingdongtime * 1f * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouqian_walk", 0.2f);
        // y of -2, scaled by speed, presses down each step, so the grounded check keeps seeing
        // ground below. deltaTime appears here and again in Move, so distance grows with the
        // square of the step.
        moveDirection = new Vector3(0, -2, Time.deltaTime * bingdongtime * 3);
        zhuan();
        if (base.GetComponent<Animation>()["zouqian_walk"].time > base.GetComponent<Animation>()["zouqian_walk"].length)
        {
            base.GetComponent<Animation>()["zouqian_walk"].time -= base.GetComponent<Animation>()["zouqian_walk"].length;
        }
    }
    private void runqiankuai()
    {
        GetComponent<Animation>()["zouqian"].speed = 1f * bingdongtime * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouqian", 0.2f);
        // Fast forward uses 8.5 against 3 for the walk, about 2.8 times the ground speed.
        moveDirection = new Vector3(0, -2, Time.deltaTime * bingdongtime * 8.5f);
        zhuan();
        if (base.GetComponent<Animation>()["zouqian"].time > base.GetComponent<Animation>()["zouqian"].length)
        {
            base.GetComponent<Animation>()["zouqian"].time -= base.GetComponent<Animation>()["zouqian"].length;
        }
    }
    private void runhou()
    {
        GetComponent<Animation>()["zouhou"].speed = 1f * bingdongtime * 1f * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        moveDirection = new Vector3(0, -2, -Time.deltaTime * bingdongtime * 2.8f);
        zhuan();
        if (base.GetComponent<Animation>()["zouhou"].time > base.GetComponent<Animation>()["zouhou"].length)
        {
            base.GetComponent<Animation>()["zouhou"].time -= base.GetComponent<Animation>()["zouhou"].length;
        }
    }
    private void runhoukuai()
    {
        // Fast backward reuses the zouhou clip at 1.6 speed, with a step factor of 3.6 * 2 = 7.2
        // against 2.8.
        GetComponent<Animation>()["zouhou"].speed = 1.6f * bingdongtime * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouhou", 0.2f);
        moveDirection = new Vector3(0, -2, -Time.deltaTime * bingdongtime * 3.6f * 2);
        zhuan();
        if (base.GetComponent<Animation>()["zouhou"].time > base.GetComponent<Animation>()["zouhou"].length)
        {
            base.GetComponent<Animation>()["zouhou"].time -= base.GetComponent<Animation>()["zouhou"].length;
        }
    }
    private void runzuo()
    {
        GetComponent<Animation>()["zouzuo_walk"].speed = 1f * bingdongtime * 1f * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouzuo_walk", 0.2f);
        // Positive local x for zuo. The runyou methods use the same values negated.
        moveDirection = new Vector3(Time.deltaTime * bingdongtime * 2.5f, -2, 0);
        zhuan();
        if (base.GetComponent<Animation>()["zouzuo_walk"].time > base.GetComponent<Animation>()["zouzuo_walk"].length)
        {
            base.GetComponent<Animation>()["zouzuo_walk"].time -= base.GetComponent<Animation>()["zouzuo_walk"].length;
        }
    }
    private void runzuokuai()
    {

        GetComponent<Animation>()["zouzuo"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouzuo", 0.2f);
        // 7 * 1.2 = 8.4 against 2.5 for the walk, and the clip speed is 1.15.
        moveDirection = new Vector3(Time.deltaTime * bingdongtime * 7f * 1.2f, -2, 0);
        zhuan();
        if (base.GetComponent<Animation>()["zouzuo"].time > base.GetComponent<Animation>()["zouzuo"].length)
        {
            base.GetComponent<Animation>()["zouzuo"].time -= base.GetComponent<Animation>()["zouzuo"].length;
        }
    }
    private void runyou()
    {
        GetComponent<Animation>()["zouyou_walk"].speed = 1f * bingdongtime * 1f * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouyou_walk", 0.2f);
        moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 2.5f, -2, 0);
        zhuan();
        if (base.GetComponent<Animation>()["zouyou_walk"].time > base.GetComponent<Animation>()["zouyou_walk"].length)
        {
            base.GetComponent<Animation>()["zouyou_walk"].time -= base.GetComponent<Animation>()["zouyou_walk"].length;
        }
    }
    private void runyoukuai()
    {
        GetComponent<Animation>()["zouyou"].speed = 1.15f * bingdongtime * zhuangtai.shijianzanting;
        GetComponent<Animation>().CrossFade("zouyou", 0.2f);
        moveDirection = new Vector3(-Time.deltaTime * bingdongtime * 7f * 1.2f, -2, 0);
        zhuan();
        if (base.GetComponent<Animation>()["zouyou"].time > base.GetComponent<Animation>()["zouyou"].length)
        {
            base.GetComponent<Animation>()["zouyou"].time -= base.GetComponent<Animation>()["zouyou"].length;
        }
    }
    public void zhuan()
    {
        // The target is flattened to this character's height, so the turn is yaw only.
        Vector3 target_position = new Vector3(target.position.x, transform.position.y, target.position.z);
        Quaternion r;
        r = new Quaternion();
        // LookRotation points from the target to self; adding 180 degrees of yaw makes it face the
        // target.
        r = Quaternion.LookRotation(transform.position - target_position);
        r.eulerAngles = r.eulerAngles + new Vector3(0, 180, 0);
        // Slerp takes a fraction of the remaining angle per step: with a 0.02 step, 0.06 for
        // attack or runqiankuai, 0.03 otherwise.
        if (state == ShixueAnimation.Hero_State.attack || state == Hero_State.runqiankuai)
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, r, Time.deltaTime * 3);
        }
        else
        {
            transform.rotation = Quaternion.Slerp(transform.rotation, r, Time.deltaTime * 1.5f);
        }
    }
    private Quaternion qingxieshenti(Quaternion rotation, Vector3 cc)
    {
        // Axis values inside ±0.05 fall through to facing cc. Outside that, both branches roll z
        // by minus three times the axis value.
        if (Input.GetAxis("mouse x") * 2 > 0.1f)
        {
            rotation.eulerAngles -= new Vector3(0, 0, Input.GetAxis("mouse x") * 3);
        }
        else if (Input.GetAxis("mouse x") * 2 < -0.1f)
        {
            rotation.eulerAngles += new Vector3(0, 0, Input.GetAxis("mouse x") * -3);
        }
        else { rotation = Quaternion.LookRotation(transform.position - cc); }
        return rotation;
    }
}
