/*
 * Drives one character's per-tick animation and intended motion from the value held in state.
 * Start registers ten extra clips from Resources on the Animation component and sets the
 * controller limits. FixedUpdate then rebuilds moveDirection from movey and movez and calls at
 * most one handler for the current state. That handler plays or cross-fades a clip, overwrites
 * all, part or none of moveDirection, and in the timed states moves state on once the clip's time
 * passes a threshold that usually subtracts fps.ccyanchi. Handlers read shared static values on
 * zhuangtai, such as fjwuqi to choose a clip and shijianzanting_shadan to scale clip speed, and
 * jump2 also writes zhuangtai.life_nan1. For the object named fj, FixedUpdate enables the
 * LegAnimator only in idle at two exact scales, while Update ramps its IK limits up after 0.05
 * seconds of idle under a parent named zhujue and zeroes them otherwise.
 */
using System;
using UnityEngine;
using UnityEngine.AI;

public partial class PersonAnimation_wanjia1 : MonoBehaviour
{
    /// <summary>
    /// When true, idle() and run() take a separate branch that also drives the Animation components
    /// of qiboss and qifj, and jump2() goes straight to idle on landing.
    /// </summary>
    public bool qibosspd;
    /// <summary>
    /// Only touched while qibosspd is true; qiboss and qifj must then each carry an Animation with
    /// stand and walk clips.
    /// </summary>
    public GameObject qiboss;
    public GameObject qifj;
    public GameObject fjshamate;
    public GameObject fjyexing;
    public GameObject fjziming;
    public GameObject fjwumian;
    /// <summary>
    /// Selects the FixedUpdate handler each tick. It is public, and nothing in this file leaves
    /// idle, run, chongfeng, attack, hit, xuanyun, dingshen or die, so any exit from those states
    /// has to come from other code writing this field.
    /// </summary>
    public PersonAnimation_wanjia1.Hero_State state;
    public float speed;
    /// <summary>
    /// Scales every vertical step in jump1, jump2ci and jump2ci2.
    /// </summary>
    public float jumpSpeed;
    public float gravity;
    /// <summary>
    /// Base z and y of moveDirection at the start of every FixedUpdate. Handlers that leave parts
    /// of moveDirection untouched pass these values through: ting, jump2, jump3, attack, hit and
    /// die leave the whole vector, jump1 leaves z, and jump2ci leaves z plus y after 0.8 s.
    /// </summary>
    public float movez;
    public float movey;
    /// <summary>
    /// Read only for isGrounded in the jump handlers, and Start does not fill it, so it must be
    /// assigned before any jump state runs.
    /// </summary>
    public CharacterController controller;
    private RaycastHit hit;
    private AnimationClip beiwuqipao_dh;
    /// <summary>
    /// Filled in Start. The Animation component refers to these clips by the names passed to
    /// AddClip, and the handlers use those names rather than the fields.
    /// </summary>
    private AnimationClip najianpao_dh;
    private AnimationClip daijinajian_dh;
    private AnimationClip daijibeiwuqi_dh;
    private AnimationClip tiaoyue_dh;
    private AnimationClip tiaoyuefangun_dh;
    private AnimationClip kongzhongdaiji_dh;
    private AnimationClip luodi_dh;
    private AnimationClip najianzou_dh;
    private AnimationClip kongshouzou_dh;
    /// <summary>
    /// When true, jump1 uses the tiaoyuefangun clip and its table; when false, it uses tiaoyue.
    /// </summary>
    public bool paotiao;
    /// <summary>
    /// Reset to zero on every tick of jump3.
    /// </summary>
    public float xialuotime;
    private float xiaoluospeed;
    private float huanrentime;
    private float kaishiluodi;
    private float legpd;
    private float paobusudu;
    /// <summary>
    /// Redrawn from 0 to 99 on every idle tick, because the int overload of Random.Range excludes
    /// the upper bound.
    /// </summary>
    private int sj;
    /// <summary>
    /// Current speed factor for the qibosspd branch of run. It is reset to 2.6 early in each qiboss
    /// walk cycle and eased toward 4 or 1.6 later in the cycle.
    /// </summary>
    private float runslow;
    /// <summary>
    /// In run without paoku, true picks the walking clips and the slow walking speed instead of the
    /// running ones.
    /// </summary>
    public bool zoulu;
    private float qingxiez;
    private float doubugtime;
    /// <summary>
    /// run() gives the fj object forward motion only while this is true; otherwise its z is zero.
    /// </summary>
    private bool zhuanshen_ok;
    /// <summary>
    /// Cross-fade length for the jump1 clips; the constructor default of 0.01 makes the switch
    /// almost immediate.
    /// </summary>
    public float qitiaosudu;
    /// <summary>
    /// Set to 1 by jump2 on every landing tick.
    /// </summary>
    public float qitiaopd;
    /// <summary>
    /// Read by jump2 on landing: above 0.3 it picks a heavy landing, and above 0.33 it also costs
    /// life. jump2, jump3 and xiapiluodi all clear it to zero.
    /// </summary>
    public float luodipd;
    public float jitingpd;
    /// <summary>
    /// Seconds spent walking in run; any running tick zeroes it.
    /// </summary>
    public float zoulutime;
    public float runtime;
    /// <summary>
    /// Written only by jump3, which sets it to the string luodi.
    /// </summary>
    private string luodi;
    private Vector3 moveDirection;

    /// <summary>
    /// These defaults run before Unity applies serialized Inspector values. The public fields here
    /// (speed, jumpSpeed, gravity, qitiaosudu) can therefore be overridden per instance, while the
    /// private ones always start as set here.
    /// </summary>
    public PersonAnimation_wanjia1()
    {
        this.speed = 600f;
        this.jumpSpeed = 8f;
        this.gravity = 2000f;
        this.moveDirection = default(Vector3);
        this.xiaoluospeed = 1f;
        this.kaishiluodi = 2f;
        this.runslow = 5.3f;
        this.qitiaosudu = 0.01f;
    }

    /// <summary>
    /// Requires a NavMeshAgent, a CharacterController and an Animation on this object. Each
    /// Resources path below must also load a prefab that has an Animation with a clip, or the
    /// chained calls fail at that step.
    /// </summary>
    private void Start()
    {
        this.moveDirection = Vector3.zero;
        this.state = PersonAnimation_wanjia1.Hero_State.idle;
        // Disabling the NavMeshAgent keeps it from steering the transform alongside the
        // CharacterController.
        this.gameObject.GetComponent<NavMeshAgent>().enabled = false;
        // The CharacterController can then step onto ledges up to 0.4 units high and climb slopes
        // up to 35 degrees.
        this.gameObject.GetComponent<CharacterController>().stepOffset = 0.4f;
        this.gameObject.GetComponent<CharacterController>().slopeLimit = 35f;
        // Each clip is taken from the Animation.clip of a prefab under dongzuo/zhujuenew and
        // registered under the short name the handlers use. The other clip names used below are
        // not added here and must already be on the component: run, ting, xuanyun, chongfeng,
        // daiji_guodu, shoushi, kongzhongerliantiao1, kongzhongerliantiao2, kongzhongxiapi_3 and
        // dimianshouzhongji.
        this.najianpao_dh = (Resources.Load("dongzuo/zhujuenew/fangjin@najianpao") as GameObject).GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(this.najianpao_dh, "najianpao");
        this.beiwuqipao_dh = (Resources.Load("dongzuo/zhujuenew/fangjin@beiwuqipao") as GameObject).GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(this.beiwuqipao_dh, "beiwuqipao");
        this.daijinajian_dh = (Resources.Load("dongzuo/zhujuenew/fangjin@jian_daiji") as GameObject).GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(this.daijinajian_dh, "jian_daiji");
        this.daijibeiwuqi_dh = (Resources.Load("dongzuo/zhujuenew/fangjin@beiwuqi_daiji") as GameObject).GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(this.daijibeiwuqi_dh, "beiwuqi_daiji");
        this.tiaoyue_dh = (Resources.Load("dongzuo/zhujuenew/fangjin@tiaoyue") as GameObject).GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(this.tiaoyue_dh, "tiaoyue");
        this.tiaoyuefangun_dh = (Resources.Load("dongzuo/zhujuenew/fangjin@tiaoyuefangun") as GameObject).GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(this.tiaoyuefangun_dh, "tiaoyuefangun");
        this.kongzhongdaiji_dh = (Resources.Load("dongzuo/zhujuenew/fangjin@kongzhongdaiji") as GameObject).GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(this.kongzhongdaiji_dh, "kongzhongdaiji");
        this.luodi_dh = (Resources.Load("dongzuo/zhujuenew/fangjin@luodi") as GameObject).GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(this.luodi_dh, "luodi");
        this.najianzou_dh = (Resources.Load("dongzuo/zhujuenew/fangjin@najianzou") as GameObject).GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(this.najianzou_dh, "najianzou");
        this.kongshouzou_dh = (Resources.Load("dongzuo/zhujuenew/fangjin@kongshouzou") as GameObject).GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(this.kongshouzou_dh, "kongshouzou");
    }

    /// <summary>
    /// Inside FixedUpdate, Time.deltaTime returns the fixed step, so every per-tick distance below
    /// scales with Time.fixedDeltaTime. For example, at 0.02 s idle's -deltaTime × 5 gives -0.1 per
    /// tick.
    /// </summary>
    private void FixedUpdate()
    {
        // Rebuilt on every tick so that a previous tick's values never linger; each handler then
        // overwrites all of it, only y, or none of it.
        this.moveDirection = new Vector3(0.0f, this.movey, this.movez);
        // This chain covers the non-jump states and never sets a jump state, and the jump handlers
        // sit in a separate chain below, so at most one handler runs per tick. attack and hit have
        // no handler at all.
        if (this.state == PersonAnimation_wanjia1.Hero_State.idle)
            this.idle();
        else if (this.state == PersonAnimation_wanjia1.Hero_State.xuanyun)
            this.xuanyun();
        else if (this.state == PersonAnimation_wanjia1.Hero_State.dingshen)
            this.dingshen();
        else if (this.state == PersonAnimation_wanjia1.Hero_State.run)
            this.run();
        else if (this.state == PersonAnimation_wanjia1.Hero_State.chongfeng)
            this.chongfeng();
        else if (this.state == PersonAnimation_wanjia1.Hero_State.runguodu)
            this.runguodu();
        else if (this.state == PersonAnimation_wanjia1.Hero_State.runguodu1)
            this.runguodu1();
        else if (this.state == PersonAnimation_wanjia1.Hero_State.ting)
            this.ting();
        else if (this.state == PersonAnimation_wanjia1.Hero_State.xiapiluodi)
            this.xiapiluodi();
        else if (this.state == PersonAnimation_wanjia1.Hero_State.die)
            this.die();
        // A state set by jump1 takes effect on the next tick, because the other jump checks sit in
        // the else branch.
        if (this.state == PersonAnimation_wanjia1.Hero_State.jumpqitiao)
        {
            this.jump1();
        }
        else
        {
            if (this.state == PersonAnimation_wanjia1.Hero_State.jumpdaiji)
                this.jump2();
            else if (this.state == PersonAnimation_wanjia1.Hero_State.jump2ci)
                this.jump2ci();
            else if (this.state == PersonAnimation_wanjia1.Hero_State.jump2ci2)
                this.jump2ci2();
            else if (this.state == PersonAnimation_wanjia1.Hero_State.jumpluodi)
                this.jump3();
        }
        // The LegAnimator stays enabled only in idle and only at the two listed scales; any other
        // scale leaves it disabled even in idle. Unity's Vector3 equality allows only a tiny float
        // tolerance, so the scale must match almost exactly.
        if (this.gameObject.name == "fj")
        {
            if (this.state == PersonAnimation_wanjia1.Hero_State.idle && this.gameObject.transform.localScale == new Vector3(1.17f, 1.17f, 1.17f) || this.state == PersonAnimation_wanjia1.Hero_State.idle && this.gameObject.transform.localScale == new Vector3(1.29f, 1.3f, 1.3f))
                this.gameObject.GetComponent<LegAnimator>().enabled = true;
            else
                this.gameObject.GetComponent<LegAnimator>().enabled = false;
        }
    }

    /// <summary>
    /// Runs once per rendered frame rather than per physics tick, and ramps the LegAnimator's IK
    /// limits in and out.
    /// </summary>
    private void Update()
    {
        if (this.gameObject.name == "fj")
        {
            // transform.parent is read only while the state is idle, so the fj object needs a
            // parent whenever it is idle.
            if (this.state == PersonAnimation_wanjia1.Hero_State.idle && this.gameObject.transform.parent.gameObject.name == "zhujue")
            {
                // legpd counts the seconds spent idle; IK turns on once it passes 0.05.
                this.legpd += Time.deltaTime;
                if (legpd > 0.0500000007450581)
                {
                    this.gameObject.GetComponent<LegAnimator>().useIK = true;
                    // Grows by 10.2 per second until it reaches 0.45. The check comes before the
                    // add, so the value can overshoot by one frame's step: at deltaTime 1/60 it
                    // goes 0, 0.17, 0.34, 0.51 and stops at 0.51.
                    if (gameObject.GetComponent<LegAnimator>().maxIKAdjustmentDistance < 0.449999988079071)
                        this.gameObject.GetComponent<LegAnimator>().maxIKAdjustmentDistance += Time.deltaTime * 10.2f;
                    // Same ramp at 180 degrees per second toward 35: at 1/60 it adds 3 per frame
                    // and stops at 36 after twelve frames.
                    if (gameObject.GetComponent<LegAnimator>().maxFootRotationAngle < 35.0)
                        this.gameObject.GetComponent<LegAnimator>().maxFootRotationAngle += Time.deltaTime * 180f;
                }
            }
            else
            {
                // Any frame outside idle resets the timer and both limits, so each new idle
                // stretch ramps up again from zero.
                this.legpd = 0.0f;
                this.gameObject.GetComponent<LegAnimator>().useIK = false;
                this.gameObject.GetComponent<LegAnimator>().maxIKAdjustmentDistance = 0.0f;
                this.gameObject.GetComponent<LegAnimator>().maxFootRotationAngle = 0.0f;
            }
        }
    }

    /// <summary>
    /// Holds the character level with only a small downward push and loops the idle clip that
    /// matches the weapon value or the boss pairing. It never changes state.
    /// </summary>
    private void idle()
    {
        // Clears pitch and roll while keeping yaw.
        this.gameObject.transform.eulerAngles = new Vector3(0.0f, this.gameObject.transform.eulerAngles.y, 0.0f);
        // Only a downward push of 5 per second is kept; z and the movey base from the rebuild are
        // dropped.
        this.moveDirection = new Vector3(0.0f, -Time.deltaTime * 5f, 0.0f);
        if (!this.qibosspd)
        {
            // A zhuangtai.fjwuqi of 1 selects jian_daiji; every other value selects beiwuqi_daiji.
            if (zhuangtai.fjwuqi == 1)
            {
                // Cross-fades in while the clip's time is under 0.2 seconds, then switches to Play
                // for the rest of the loop.
                if (gameObject.GetComponent<Animation>()["jian_daiji"].time < 0.2f)
                    gameObject.GetComponent<Animation>().CrossFade("jian_daiji", 0.2f);
                else
                    gameObject.GetComponent<Animation>().Play("jian_daiji");
            }
            else
            {
                if (this.gameObject.GetComponent<Animation>()["beiwuqi_daiji"].time < 0.2f)
                    this.gameObject.GetComponent<Animation>().CrossFade("beiwuqi_daiji", 0.2f);
                else
                    this.gameObject.GetComponent<Animation>().Play("beiwuqi_daiji");
            }
        }
        else
        {
            if (this.gameObject.GetComponent<Animation>()["jian_daiji"].time < 0.2f)
                this.gameObject.GetComponent<Animation>().CrossFade("jian_daiji", 0.2f);
            else
                this.gameObject.GetComponent<Animation>().Play("jian_daiji");
            // In the boss pairing, this object plays jian_daiji while qiboss and qifj both fade to
            // their stand clips.
            this.qiboss.GetComponent<Animation>().CrossFade("stand", 0.2f);
            this.qifj.GetComponent<Animation>().CrossFade("stand", 0.2f);
        }
        this.sj = UnityEngine.Random.Range(0, 100);
        // Both idle clip speeds follow zhuangtai.shijianzanting_shadan, so 0 holds them still and
        // 0.5 plays them at half speed.
        this.gameObject.GetComponent<Animation>()["jian_daiji"].speed = 1f * zhuangtai.shijianzanting_shadan;
        this.gameObject.GetComponent<Animation>()["beiwuqi_daiji"].speed = 1f * zhuangtai.shijianzanting_shadan;
    }

    /// <summary>
    /// Plays the xuanyun clip in place with a small downward push and never changes state.
    /// </summary>
    private void xuanyun()
    {
        this.gameObject.transform.eulerAngles = new Vector3(0.0f, this.gameObject.transform.eulerAngles.y, 0.0f);
        this.moveDirection = new Vector3(0.0f, -Time.deltaTime * 5f, 0.0f);
        if ((double) this.gameObject.GetComponent<Animation>()["xuanyun"].time < 0.2f)
            this.gameObject.GetComponent<Animation>().CrossFade("xuanyun", 0.2f);
        else
            this.gameObject.GetComponent<Animation>().Play("xuanyun");
        // Rolls z back toward 0 at 35 degrees per second. eulerAngles reports roll in the range
        // [0, 360), so a tilt the other way shows as 270 to 359.9 and is increased instead; values
        // within 0.1 degree of 0 are left as they are.
        if (transform.eulerAngles.z > 0.100000001490116 &&
            transform.eulerAngles.z < 90.0)
            this.transform.eulerAngles -= new Vector3(0.0f, 0.0f, Time.deltaTime * 35f);
        else if (transform.eulerAngles.z < 359.899993896484 &&
                 transform.eulerAngles.z > 270.0)
            this.transform.eulerAngles += new Vector3(0.0f, 0.0f, Time.deltaTime * 35f);
    }

    /// <summary>
    /// Same as xuanyun, but with the xuanyun clip slowed to 0.2 speed.
    /// </summary>
    private void dingshen()
    {
        this.gameObject.transform.eulerAngles = new Vector3(0.0f, this.gameObject.transform.eulerAngles.y, 0.0f);
        this.moveDirection = new Vector3(0.0f, -Time.deltaTime * 5f, 0.0f);
        // This speed stays on the clip after the state ends, because xuanyun() plays the same clip
        // without setting its speed.
        this.gameObject.GetComponent<Animation>()["xuanyun"].speed = 0.2f;
        if ((double) this.gameObject.GetComponent<Animation>()["xuanyun"].time < 0.2f)
            this.gameObject.GetComponent<Animation>().CrossFade("xuanyun", 0.2f);
        else
            this.gameObject.GetComponent<Animation>().Play("xuanyun");
        if (transform.eulerAngles.z > 0.100000001490116 &&
            transform.eulerAngles.z < 90.0)
            this.transform.eulerAngles -= new Vector3(0.0f, 0.0f, Time.deltaTime * 35f);
        else if (transform.eulerAngles.z < 359.899993896484 &&
                 transform.eulerAngles.z > 270.0)
            this.transform.eulerAngles += new Vector3(0.0f, 0.0f, Time.deltaTime * 35f);
    }

    /// <summary>
    /// Plays ting once at 1.1 speed, pushing forward through movez, and returns to idle near the
    /// clip's end.
    /// </summary>
    private void ting()
    {
        this.gameObject.GetComponent<Animation>()["ting"].speed = 1.1f;
        this.GetComponent<Animation>().Play("ting");
        // movez is 3 per second while the clip's time is in (0, 1.3). ting never writes
        // moveDirection, so this value only reaches it through the rebuild at the start of the
        // next tick.
        if ((double) this.GetComponent<Animation>()["ting"].time > 0.0 &&
            (double) this.GetComponent<Animation>()["ting"].time < 1.29999995231628)
            this.movez = Time.deltaTime * 3f;
        else
            this.movez = 0.0f;
        // Leaves 0.1 s plus fps.ccyanchi before the end: with a length of 2.0 and ccyanchi of
        // 0.05, the switch to idle happens once time passes 1.85.
        if ((double) this.GetComponent<Animation>()["ting"].time <=
            (double) this.GetComponent<Animation>()["ting"].length - 0.100000001490116 - fps.ccyanchi)
            return;
        this.state = PersonAnimation_wanjia1.Hero_State.idle;
    }

    /// <summary>
    /// Loops a run or walk clip chosen from paoku, zoulu and fjwuqi, and sets forward motion from
    /// the same inputs. The qibosspd branch instead paces the speed by the qiboss walk clip.
    /// </summary>
    private void run()
    {
        if (!this.qibosspd)
        {
            // A positive zhuangtai.paoku overrides the weapon value: it forces fjwuqi to 1 and
            // uses the run clip at 1.3 speed.
            if (zhuangtai.paoku > 0.0)
            {
                zhuangtai.fjwuqi = 1;
                this.gameObject.GetComponent<Animation>()["run"].speed = 1.3f;
                this.gameObject.GetComponent<Animation>().CrossFade("run", 0.2f);
                // Winds time back by one length once it passes the end, so the cycle continues
                // whether or not the clip loops by itself. Every looping clip below uses the same
                // pattern.
                if ((double) this.gameObject.GetComponent<Animation>()["run"].time >
                    (double) this.gameObject.GetComponent<Animation>()["run"].length)
                    this.gameObject.GetComponent<Animation>()["run"].time -=
                        this.gameObject.GetComponent<Animation>()["run"].length;
            }
            else
            {
                if (!this.zoulu)
                {
                    this.zoulutime = 0f;
                    // fjwuqi values 0 and 5 share beiwuqipao at 0.9 × shadan, and 1 uses
                    // najianpao. Values 2 and 3 slow beiwuqipao to 0.95 and 0.9 of that rate. Any
                    // other value, such as 4, leaves whatever clip was already playing.
                    if (zhuangtai.fjwuqi == 0 || zhuangtai.fjwuqi == 5)
                    {
                        this.gameObject.GetComponent<Animation>()["beiwuqipao"].speed = 1f * zhuangtai.shijianzanting_shadan * 0.9f;
                        this.gameObject.GetComponent<Animation>().CrossFade("beiwuqipao", 0.2f);
                        if ((double) this.gameObject.GetComponent<Animation>()["beiwuqipao"].time >
                            (double) this.gameObject.GetComponent<Animation>()["beiwuqipao"].length)
                            this.gameObject.GetComponent<Animation>()["beiwuqipao"].time -=
                                this.gameObject.GetComponent<Animation>()["beiwuqipao"].length;
                    }
                    else if (zhuangtai.fjwuqi == 1)
                    {
                        this.gameObject.GetComponent<Animation>()["najianpao"].speed = (float) (1.0 * zhuangtai.shijianzanting_shadan * 0.899999976158142);
                        this.gameObject.GetComponent<Animation>().CrossFade("najianpao", 0.2f);
                        if ((double) this.gameObject.GetComponent<Animation>()["najianpao"].time >
                            (double) this.gameObject.GetComponent<Animation>()["najianpao"].length)
                            this.gameObject.GetComponent<Animation>()["najianpao"].time -=
                                this.gameObject.GetComponent<Animation>()["najianpao"].length;
                    }
                    else if (zhuangtai.fjwuqi == 2)
                    {
                        this.gameObject.GetComponent<Animation>()["beiwuqipao"].speed = 0.9500000119209289f * zhuangtai.shijianzanting_shadan * 0.9f;
                        this.gameObject.GetComponent<Animation>().CrossFade("beiwuqipao", 0.2f);
                        if ((double) this.gameObject.GetComponent<Animation>()["beiwuqipao"].time >
                            (double) this.gameObject.GetComponent<Animation>()["beiwuqipao"].length)
                            this.gameObject.GetComponent<Animation>()["beiwuqipao"].time -=
                                this.gameObject.GetComponent<Animation>()["beiwuqipao"].length;
                    }
                    else if (zhuangtai.fjwuqi == 3)
                    {
                        this.gameObject.GetComponent<Animation>()["beiwuqipao"].speed = 0.9f * zhuangtai.shijianzanting_shadan * 0.9f;
                        this.gameObject.GetComponent<Animation>().CrossFade("beiwuqipao", 0.2f);
                        if ((double) this.gameObject.GetComponent<Animation>()["beiwuqipao"].time >
                            (double) this.gameObject.GetComponent<Animation>()["beiwuqipao"].length)
                            this.gameObject.GetComponent<Animation>()["beiwuqipao"].time -=
                                this.gameObject.GetComponent<Animation>()["beiwuqipao"].length;
                    }
                }
                else
                {
                    this.zoulutime += Time.deltaTime;
                    // While walking, only fjwuqi 1 has its own clip; every other value walks with
                    // kongshouzou.
                    if (zhuangtai.fjwuqi == 1)
                    {
                        this.gameObject.GetComponent<Animation>()["najianzou"].speed = 1.1f * zhuangtai.shijianzanting_shadan;
                        this.gameObject.GetComponent<Animation>().CrossFade("najianzou", 0.2f);
                        if ((double) this.gameObject.GetComponent<Animation>()["najianzou"].time >
                            (double) this.gameObject.GetComponent<Animation>()["najianzou"].length)
                            this.gameObject.GetComponent<Animation>()["najianzou"].time -=
                                this.gameObject.GetComponent<Animation>()["najianzou"].length;
                    }
                    else
                    {
                        this.gameObject.GetComponent<Animation>()["kongshouzou"].speed = 1.1f * zhuangtai.shijianzanting_shadan;
                        this.gameObject.GetComponent<Animation>().CrossFade("kongshouzou", 0.2f);
                        if ((double) this.gameObject.GetComponent<Animation>()["kongshouzou"].time >
                            (double) this.gameObject.GetComponent<Animation>()["kongshouzou"].length)
                            this.gameObject.GetComponent<Animation>()["kongshouzou"].time -=
                                this.gameObject.GetComponent<Animation>()["kongshouzou"].length;
                    }
                }
            }
            // Forward speed is deltaTime × 5.3 × 1.1 × a factor, with y fixed at -0.01. At 0.02
            // that is about 0.152 per tick with paoku (× 1.3), 0.087 for fjwuqi 0, 1 or 5 (×
            // 0.75), 0.083 for 2 and 0.079 for the rest. Walking uses deltaTime × 1.1 × 1.16,
            // about 0.0255. Any object not named fj always moves at the × 0.7 rate, about 0.082,
            // regardless of zhuanshen_ok or the weapon value.
            if (this.gameObject.name == "fj")
            {
                if (this.zhuanshen_ok)
                {
                    if (zhuangtai.paoku > 0.0)
                    {
                        // paoku forces fjwuqi to 1 here as well, matching the clip choice above.
                        zhuangtai.fjwuqi = 1;
                        this.moveDirection = new Vector3(0.0f, -0.01f, Time.deltaTime * 5.3f * 1.1f * 1.3f);
                    }
                    else if (!this.zoulu)
                    {
                        if (zhuangtai.fjwuqi == 0 || zhuangtai.fjwuqi == 5)
                            this.moveDirection = new Vector3(0.0f, -0.01f, Time.deltaTime * 5.3f * 1.1f * 0.75f);
                        else if (zhuangtai.fjwuqi == 1)
                            this.moveDirection = new Vector3(0.0f, -0.01f, Time.deltaTime * 5.3f * 1.1f * 0.75f);
                        else if (zhuangtai.fjwuqi == 2)
                            this.moveDirection = new Vector3(0.0f, -0.01f, (float) ((double) Time.deltaTime * 5.30000019073486 * 1.10000002384186 * 0.949999988079071 * 0.75));
                        else
                            this.moveDirection = new Vector3(0.0f, -0.01f, (float) ((double) Time.deltaTime * 5.30000019073486 * 1.10000002384186 * 0.899999976158142 * 0.75));
                    }
                    else
                        this.moveDirection = new Vector3(0.0f, -0.01f, Time.deltaTime * 1.1f * 1.159999966621399f);
                }
                else
                    this.moveDirection = new Vector3(0.0f, -0.01f, Time.deltaTime * 5.3f * 0.0f);
            }
            else
                this.moveDirection = new Vector3(0.0f, -0.01f, (float) ((double) Time.deltaTime * 5.30000019073486 * 1.10000002384186 * 0.699999988079071));
        }
        else
        {
            // Boss pairing: this object plays run at speed 1 while qiboss and qifj walk at 1.2,
            // and the qiboss walk clip's time sets the pace.
            this.gameObject.GetComponent<Animation>()["run"].speed = 1f;
            this.gameObject.GetComponent<Animation>().CrossFade("run", 0.2f);
            this.qiboss.GetComponent<Animation>()["walk"].speed = 1.2f;
            this.qiboss.GetComponent<Animation>().CrossFade("walk", 0.2f);
            this.qifj.GetComponent<Animation>().CrossFade("walk", 0.2f);
            this.qifj.GetComponent<Animation>()["walk"].speed = 1.2f;
            // Phases of the qiboss walk time: (0, 0.55) moves at 1.6 per second and resets runslow
            // to 2.6; [0.55, 0.75) moves at 1 per second; [0.75, 1.2) eases runslow toward 4.
            // Anything else, including a time of exactly 0, eases it toward 1.6.
            if ((double) this.qiboss.GetComponent<Animation>()["walk"].time > 0.0 &&
                (double) this.qiboss.GetComponent<Animation>()["walk"].time < 0.550000011920929)
            {
                this.moveDirection = new Vector3(0.0f, -0.01f, (float) ((double) Time.deltaTime * 1.60000002384186 * 1.0));
                this.runslow = 2.6f;
            }
            else if ((double) this.qiboss.GetComponent<Animation>()["walk"].time >= 0.550000011920929 &&
                     (double) this.qiboss.GetComponent<Animation>()["walk"].time < 0.75)
                this.moveDirection = new Vector3(0.0f, -0.01f, Time.deltaTime * 1f * 1f);
            else if ((double) this.qiboss.GetComponent<Animation>()["walk"].time >= 0.75 &&
                     (double) this.qiboss.GetComponent<Animation>()["walk"].time < 1.20000004768372)
            {
                // Lerp by deltaTime × 6: at 0.02 the factor is 0.12, so a runslow of 2.6 becomes
                // 2.6 + 0.12 × 1.4 = 2.768 on the first tick.
                this.runslow = Mathf.Lerp(this.runslow, 4f, Time.deltaTime * 6f);
                this.moveDirection = new Vector3(0.0f, -0.01f, Time.deltaTime * this.runslow * 1f);
            }
            else
            {
                // Lerp by deltaTime × 10 eases faster: at 0.02 a runslow of 4 becomes 4 − 0.2 ×
                // 2.4 = 3.52.
                this.runslow = Mathf.Lerp(this.runslow, 1.6f, Time.deltaTime * 10f);
                this.moveDirection = new Vector3(0.0f, -0.01f, Time.deltaTime * this.runslow * 1f);
            }
            // Only the qiboss walk time is wound back here; the qifj walk clip and this object's
            // run clip are not wrapped in this branch.
            if ((double) this.qiboss.GetComponent<Animation>()["walk"].time >
                (double) this.qiboss.GetComponent<Animation>()["walk"].length)
                this.qiboss.GetComponent<Animation>()["walk"].time -=
                    this.qiboss.GetComponent<Animation>()["walk"].length;
        }
    }

    /// <summary>
    /// Loops chongfeng at speed 1 while moving forward 7 per second (0.14 per tick at 0.02). It
    /// never changes state; its time is wound back by one length once it passes the end.
    /// </summary>
    private void chongfeng()
    {
        this.gameObject.GetComponent<Animation>()["chongfeng"].speed = 1f;
        this.gameObject.GetComponent<Animation>().CrossFade("chongfeng", 0.2f);
        this.moveDirection = new Vector3(0.0f, -0.01f, Time.deltaTime * 7f);
        if ((double) this.GetComponent<Animation>()["chongfeng"].time <=
            (double) this.GetComponent<Animation>()["chongfeng"].length)
            return;
        this.GetComponent<Animation>()["chongfeng"].time -= this.GetComponent<Animation>()["chongfeng"].length;
    }

    /// <summary>
    /// Plays daiji_guodu at 1.2 with no forward movement, then hands over to idle 0.15 s plus
    /// fps.ccyanchi before the clip ends.
    /// </summary>
    private void runguodu()
    {
        this.gameObject.GetComponent<Animation>()["daiji_guodu"].speed = 1.2f;
        this.gameObject.GetComponent<Animation>().CrossFade("daiji_guodu", 0.2f);
        this.moveDirection = new Vector3(0.0f, -0.01f, 0.0f);
        if ((double) this.GetComponent<Animation>()["daiji_guodu"].time <=
            (double) this.GetComponent<Animation>()["daiji_guodu"].length - 0.150000005960464 - fps.ccyanchi)
            return;
        this.state = PersonAnimation_wanjia1.Hero_State.idle;
    }

    /// <summary>
    /// Plays shoushi at 2.1 while moving forward 5 per second, then switches to run 0.55 s plus
    /// fps.ccyanchi before the clip ends.
    /// </summary>
    private void runguodu1()
    {
        this.gameObject.GetComponent<Animation>()["shoushi"].speed = 2.1f;
        this.gameObject.GetComponent<Animation>().CrossFade("shoushi", 0.2f);
        this.moveDirection = new Vector3(0.0f, -0.01f, Time.deltaTime * 5f);
        if ((double) this.GetComponent<Animation>()["shoushi"].time <=
            (double) this.GetComponent<Animation>()["shoushi"].length - 0.550000011920929 - fps.ccyanchi)
            return;
        this.state = PersonAnimation_wanjia1.Hero_State.run;
    }

    /// <summary>
    /// Drives the take-off: the clip's time picks a vertical step from a fixed table that rises and
    /// then falls. The handler moves to jumpdaiji at the clip's end, or to jumpluodi on touching
    /// ground after 0.4 s. Only y is written, so z keeps the movez value from the rebuild.
    /// </summary>
    private void jump1()
    {
        if (!this.paotiao)
        {
            // qitiaosudu sets the fade length, and the clip's speed is scaled by
            // shijianzanting_shadan.
            this.gameObject.GetComponent<Animation>().CrossFade("tiaoyue", this.qitiaosudu);
            this.gameObject.GetComponent<Animation>()["tiaoyue"].speed = 0.85f * zhuangtai.shijianzanting_shadan;
            // The windows use strict bounds, so a time at or below 0.05, exactly on a boundary, or
            // past 0.5 falls to the final else and descends. With jumpSpeed 8 and deltaTime 0.02,
            // the first window gives 8 × 0.02 × 4.5 × 0.58 ≈ 0.418, (0.35, 0.4) gives 0, and the
            // final else gives −0.4.
            if ((double) this.GetComponent<Animation>()["tiaoyue"].time > 0.050000000745058 &&
                (double) this.GetComponent<Animation>()["tiaoyue"].time < 0.150000005960464)
                this.moveDirection.y = (float) (jumpSpeed * (double) Time.deltaTime * 4.5 * 0.579999983310699);
            else if ((double) this.GetComponent<Animation>()["tiaoyue"].time > 0.150000005960464 &&
                     (double) this.GetComponent<Animation>()["tiaoyue"].time < 0.200000002980232)
                this.moveDirection.y = this.jumpSpeed * Time.deltaTime * 2.5f * 0.58f;
            else if ((double) this.GetComponent<Animation>()["tiaoyue"].time > 0.200000002980232 &&
                     (double) this.GetComponent<Animation>()["tiaoyue"].time < 0.300000011920929)
                this.moveDirection.y = (float) (jumpSpeed * (double) Time.deltaTime * 1.0 * 0.579999983310699);
            else if ((double) this.GetComponent<Animation>()["tiaoyue"].time > 0.300000011920929 &&
                     (double) this.GetComponent<Animation>()["tiaoyue"].time < 0.349999994039536)
                this.moveDirection.y = (float) (jumpSpeed * (double) Time.deltaTime * 0.5 * 0.5);
            else if ((double) this.GetComponent<Animation>()["tiaoyue"].time > 0.349999994039536 &&
                     (double) this.GetComponent<Animation>()["tiaoyue"].time < 0.400000005960464)
                this.moveDirection.y = (float) (jumpSpeed * (double) Time.deltaTime * 0.0 * 0.5);
            else if ((double) this.GetComponent<Animation>()["tiaoyue"].time > 0.400000005960464 &&
                     (double) this.GetComponent<Animation>()["tiaoyue"].time < 0.449999988079071)
                this.moveDirection.y = (float) (jumpSpeed * (double) Time.deltaTime * 1.5 * 0.5 * -1.0);
            else if ((double) this.GetComponent<Animation>()["tiaoyue"].time > 0.449999988079071 &&
                     (double) this.GetComponent<Animation>()["tiaoyue"].time < 0.5)
                this.moveDirection.y = this.jumpSpeed * Time.deltaTime * 4f * 0.5f * -1f;
            else
                this.moveDirection.y = this.jumpSpeed * Time.deltaTime * 5f * 0.5f * -1f;
            // Both checks run in order, so a landing after 0.4 s on the same tick as the end check
            // replaces jumpdaiji with jumpluodi.
            if ((double) this.GetComponent<Animation>()["tiaoyue"].time >
                (double) this.GetComponent<Animation>()["tiaoyue"].length - fps.ccyanchi)
                this.state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
            if (!(this.controller.isGrounded &&
                  (double) this.GetComponent<Animation>()["tiaoyue"].time > 0.400000005960464))
                return;
            // Stopping the clip also rewinds it, so the next take-off starts from time 0.
            this.gameObject.GetComponent<Animation>().Stop("tiaoyue");
            this.state = PersonAnimation_wanjia1.Hero_State.jumpluodi;
        }
        else
        {
            // The rolling variant uses the same windows with its own multipliers, all scaled by
            // 0.88, and starts falling from 0.35 s instead of holding at zero. Its first window
            // gives 8 × 0.02 × 4.5 × 0.58 × 0.88 ≈ 0.367.
            this.gameObject.GetComponent<Animation>().CrossFade("tiaoyuefangun", this.qitiaosudu);
            this.gameObject.GetComponent<Animation>()["tiaoyuefangun"].speed = 0.75f * zhuangtai.shijianzanting_shadan;
            if ((double) this.GetComponent<Animation>()["tiaoyuefangun"].time > 0.050000000745058 &&
                (double) this.GetComponent<Animation>()["tiaoyuefangun"].time < 0.150000005960464)
                this.moveDirection.y = this.jumpSpeed * Time.deltaTime * 4.5f * 0.58f * 0.88f;
            else if ((double) this.GetComponent<Animation>()["tiaoyuefangun"].time > 0.150000005960464 &&
                     (double) this.GetComponent<Animation>()["tiaoyuefangun"].time < 0.200000002980232)
                this.moveDirection.y = this.jumpSpeed * Time.deltaTime * 2.8f * 0.58f * 0.88f;
            else if ((double) this.GetComponent<Animation>()["tiaoyuefangun"].time > 0.200000002980232 &&
                     (double) this.GetComponent<Animation>()["tiaoyuefangun"].time < 0.300000011920929)
                this.moveDirection.y = this.jumpSpeed * Time.deltaTime * 1.5f * 0.58f * 0.88f;
            else if ((double) this.GetComponent<Animation>()["tiaoyuefangun"].time > 0.300000011920929 &&
                     (double) this.GetComponent<Animation>()["tiaoyuefangun"].time < 0.349999994039536)
                this.moveDirection.y = (float) (jumpSpeed * (double) Time.deltaTime * 0.200000002980232 * 0.5 * 0.879999995231628);
            else if ((double) this.GetComponent<Animation>()["tiaoyuefangun"].time > 0.349999994039536 &&
                     (double) this.GetComponent<Animation>()["tiaoyuefangun"].time < 0.400000005960464)
                this.moveDirection.y = (float) (jumpSpeed * (double) Time.deltaTime * 2.79999995231628 * 0.5 * -1.0 * 0.879999995231628);
            else if ((double) this.GetComponent<Animation>()["tiaoyuefangun"].time > 0.400000005960464 &&
                     (double) this.GetComponent<Animation>()["tiaoyuefangun"].time < 0.449999988079071)
                this.moveDirection.y = (float) (jumpSpeed * (double) Time.deltaTime * 3.5 * 0.5 * -1.0 * 0.879999995231628);
            else if ((double) this.GetComponent<Animation>()["tiaoyuefangun"].time > 0.449999988079071 &&
                     (double) this.GetComponent<Animation>()["tiaoyuefangun"].time < 0.5)
                this.moveDirection.y = (float) (jumpSpeed * (double) Time.deltaTime * 5.0 * 0.5 * -1.0 * 0.879999995231628);
            else
                this.moveDirection.y = this.jumpSpeed * Time.deltaTime * 5f * 0.5f * -1f * 0.88f;
            // Same exit rule as the plain jump: the end of the clip gives jumpdaiji, and a landing
            // after 0.4 s overrides it with jumpluodi.
            if ((double) this.GetComponent<Animation>()["tiaoyuefangun"].time >
                (double) this.GetComponent<Animation>()["tiaoyuefangun"].length - fps.ccyanchi)
                this.state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
            if (!(this.controller.isGrounded &&
                  (double) this.GetComponent<Animation>()["tiaoyuefangun"].time > 0.400000005960464))
                return;
            this.gameObject.GetComponent<Animation>().Stop("tiaoyuefangun");
            this.state = PersonAnimation_wanjia1.Hero_State.jumpluodi;
        }
    }

    /// <summary>
    /// Plays kongzhongerliantiao1 at 1.6 and rises at 0.1, 3, 1.8 and then 1.4 × jumpSpeed per
    /// second across its windows. From 0.8 s on, and at exact window boundaries, y is not written
    /// and keeps the movey base. The handler ends in jumpdaiji 0.1 s plus fps.ccyanchi before the
    /// clip ends.
    /// </summary>
    private void jump2ci()
    {
        this.gameObject.GetComponent<Animation>()["kongzhongerliantiao1"].speed = 1.6f;
        this.GetComponent<Animation>().Play("kongzhongerliantiao1");
        if ((double) this.GetComponent<Animation>()["kongzhongerliantiao1"].time < 0.300000011920929)
            this.moveDirection.y = this.jumpSpeed * Time.deltaTime * 0.1f;
        else if ((double) this.GetComponent<Animation>()["kongzhongerliantiao1"].time > 0.300000011920929 &&
                 (double) this.GetComponent<Animation>()["kongzhongerliantiao1"].time < 0.600000023841858)
            this.moveDirection.y = this.jumpSpeed * Time.deltaTime * 3f;
        else if ((double) this.GetComponent<Animation>()["kongzhongerliantiao1"].time > 0.600000023841858 &&
                 (double) this.GetComponent<Animation>()["kongzhongerliantiao1"].time < 0.699999988079071)
            this.moveDirection.y = this.jumpSpeed * Time.deltaTime * 1.8f;
        else if ((double) this.GetComponent<Animation>()["kongzhongerliantiao1"].time > 0.699999988079071 &&
                 (double) this.GetComponent<Animation>()["kongzhongerliantiao1"].time < 0.800000011920929)
            this.moveDirection.y = this.jumpSpeed * Time.deltaTime * 1.4f;
        if ((double) this.GetComponent<Animation>()["kongzhongerliantiao1"].time <=
            (double) this.GetComponent<Animation>()["kongzhongerliantiao1"].length - 0.100000001490116 -
             fps.ccyanchi)
            return;
        this.state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
    }

    /// <summary>
    /// Identical to jump2ci, but uses the kongzhongerliantiao2 clip.
    /// </summary>
    private void jump2ci2()
    {
        this.gameObject.GetComponent<Animation>()["kongzhongerliantiao2"].speed = 1.6f;
        this.GetComponent<Animation>().Play("kongzhongerliantiao2");
        if ((double) this.GetComponent<Animation>()["kongzhongerliantiao2"].time < 0.300000011920929)
            this.moveDirection.y = this.jumpSpeed * Time.deltaTime * 0.1f;
        else if ((double) this.GetComponent<Animation>()["kongzhongerliantiao2"].time > 0.300000011920929 &&
                 (double) this.GetComponent<Animation>()["kongzhongerliantiao2"].time < 0.600000023841858)
            this.moveDirection.y = this.jumpSpeed * Time.deltaTime * 3f;
        else if ((double) this.GetComponent<Animation>()["kongzhongerliantiao2"].time > 0.600000023841858 &&
                 (double) this.GetComponent<Animation>()["kongzhongerliantiao2"].time < 0.699999988079071)
            this.moveDirection.y = this.jumpSpeed * Time.deltaTime * 1.8f;
        else if ((double) this.GetComponent<Animation>()["kongzhongerliantiao2"].time > 0.699999988079071 &&
                 (double) this.GetComponent<Animation>()["kongzhongerliantiao2"].time < 0.800000011920929)
            this.moveDirection.y = this.jumpSpeed * Time.deltaTime * 1.4f;
        if ((double) this.GetComponent<Animation>()["kongzhongerliantiao2"].time <=
            (double) this.GetComponent<Animation>()["kongzhongerliantiao2"].length - 0.100000001490116 -
             fps.ccyanchi)
            return;
        this.state = PersonAnimation_wanjia1.Hero_State.jumpdaiji;
    }

    /// <summary>
    /// Holds kongzhongdaiji in the air until the controller reports ground, then decides the
    /// landing from luodipd and clears it.
    /// </summary>
    private void jump2()
    {
        this.gameObject.GetComponent<Animation>()["kongzhongdaiji"].speed = 1f * zhuangtai.shijianzanting_shadan;
        this.gameObject.GetComponent<Animation>().CrossFade("kongzhongdaiji", 0.2f);
        if (!this.controller.isGrounded)
            return;
        this.qitiaopd = 1f;
        // In the boss pairing, landing goes straight to idle with no landing clip.
        if (!this.qibosspd)
        {
            // Above 0.3, a landing becomes the heavy luodi_big attack unless fjwuqi is 4 or this
            // object is named fj_fenshen. Every other case, including any luodipd at or below 0.3,
            // takes the normal jumpluodi landing.
            if (luodipd > 0.300000011920929 && zhuangtai.fjwuqi != 4 && this.gameObject.name != "fj_fenshen")
            {
                this.state = PersonAnimation_wanjia1.Hero_State.attack;
                this.gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.luodi_big;
                if (luodipd > 0.330000013113022)
                {
                    // Above 0.33, life drops by 158 × luodipd, so 0.5 costs 79. If life reaches 0
                    // or less, the state becomes hit, PersonHit_nan1's ground hit starts with its
                    // z at 0, the dimianshouzhongji clip jumps to 0.45 s, and life is clamped at
                    // 0.
                    zhuangtai.life_nan1 -= (float) (158.0 * luodipd);
                    if (zhuangtai.life_nan1 <= 0.0)
                    {
                        this.state = PersonAnimation_wanjia1.Hero_State.hit;
                        this.gameObject.GetComponent<PersonHit_nan1>().Personhit2_di();
                        this.gameObject.GetComponent<PersonHit_nan1>().z = 0.0f;
                        this.gameObject.GetComponent<Animation>()["dimianshouzhongji"].time = 0.45f;
                        zhuangtai.life_nan1 = 0.0f;
                    }
                }
            }
            else
            {
                this.gameObject.GetComponent<Animation>().Stop("kongzhongdaiji");
                this.state = PersonAnimation_wanjia1.Hero_State.jumpluodi;
            }
        }
        else
            this.state = PersonAnimation_wanjia1.Hero_State.idle;
        // Cleared on every grounded tick, whichever branch ran, so the next fall starts from zero.
        this.luodipd = 0.0f;
    }

    /// <summary>
    /// Plays the luodi landing clip, keeps the character level and stops forward input, then
    /// returns to idle near the clip's end.
    /// </summary>
    private void jump3()
    {
        // Zeroing movez only takes effect at the next tick's rebuild, because this handler never
        // writes moveDirection.
        this.movez = 0.0f;
        // Any non-zero luodipd is cleared here, and luodi is set to the string luodi.
        if (luodipd != 0.0)
        {
            if (luodipd > 3.0)
            {
                this.luodi = "luodi";
                this.luodipd = 0.0f;
            }
            else
            {
                this.luodi = "luodi";
                this.luodipd = 0.0f;
            }
        }
        this.movez = 0.0f;
        this.gameObject.GetComponent<Animation>().CrossFade("luodi", 0.05f);
        this.GetComponent<Animation>()["luodi"].speed = 1f * zhuangtai.shijianzanting_shadan;
        this.transform.eulerAngles = new Vector3(0.0f, this.transform.eulerAngles.y, 0.0f);
        // With a positive paoku, the landing ends 1.55 s plus fps.ccyanchi early: a 2.0 s clip
        // with ccyanchi 0.05 hands over after 0.4 s, and otherwise after 1.95 s. A clip shorter
        // than 1.55 s plus ccyanchi ends on its first tick.
        if (zhuangtai.paoku > 0.0)
        {
            if ((double) this.GetComponent<Animation>()["luodi"].time >
                (double) this.GetComponent<Animation>()["luodi"].length - 1.54999995231628 - fps.ccyanchi)
                this.state = PersonAnimation_wanjia1.Hero_State.idle;
        }
        else
        {
            if ((double) this.GetComponent<Animation>()["luodi"].time >
                (double) this.GetComponent<Animation>()["luodi"].length - fps.ccyanchi)
                this.state = PersonAnimation_wanjia1.Hero_State.idle;
        }
        this.xialuotime = 0.0f;
    }

    /// <summary>
    /// Finishes a downward strike on landing. It clears PersonAttack_nan1.dazhong and stops all
    /// motion, plays kongzhongxiapi_3, and after 0.15 s resizes and disables the weapon's
    /// BoxCollider. It returns to idle at the clip's end.
    /// </summary>
    private void xiapiluodi()
    {
        PersonAttack_nan1.dazhong = false;
        this.movez = 0.0f;
        // The whole of moveDirection is zeroed here, so the movey and movez values from the
        // rebuild are discarded.
        this.moveDirection.z = 0.0f;
        this.moveDirection.y = 0.0f;
        this.moveDirection.x = 0.0f;
        this.GetComponent<Animation>()["kongzhongxiapi_3"].speed = 1f * zhuangtai.shijianzanting_shadan;
        this.luodipd = 0.0f;
        this.GetComponent<Animation>().Play("kongzhongxiapi_3");
        // Eases pitch toward 0 at a rate of deltaTime × 10 while keeping yaw and roll; the
        // assignment after the roll correction then sets pitch to exactly 0.
        this.transform.eulerAngles = Vector3.Lerp(this.transform.eulerAngles,
            new Vector3(0.0f, this.transform.eulerAngles.y, this.transform.eulerAngles.z), Time.deltaTime * 10f);
        // Before 0.15 s the body drops at 20 per second (−0.4 per tick at 0.02). After that,
        // vertical motion stays zero, and the BoxCollider reached through PersonAttack_nan1.wuqi
        // is set to 1 × 1 × 1 and disabled on every tick.
        if ((double) this.GetComponent<Animation>()["kongzhongxiapi_3"].time > 0.150000005960464)
        {
            this.GetComponent<PersonAttack_nan1>().wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
            this.GetComponent<PersonAttack_nan1>().wuqi.GetComponent<BoxCollider>().enabled = false;
            this.movez = 0.0f;
        }
        else
            this.moveDirection.y = -20f * Time.deltaTime * 1f;
        // Same roll correction as in xuanyun. It runs before pitch is cleared, so the final
        // assignment keeps the corrected roll.
        if (transform.eulerAngles.z > 0.100000001490116 &&
            transform.eulerAngles.z < 90.0)
            this.transform.eulerAngles -= new Vector3(0.0f, 0.0f, Time.deltaTime * 35f);
        else if (transform.eulerAngles.z < 359.899993896484 &&
                 transform.eulerAngles.z > 270.0)
            this.transform.eulerAngles += new Vector3(0.0f, 0.0f, Time.deltaTime * 35f);
        this.transform.eulerAngles = new Vector3(0.0f, this.transform.eulerAngles.y, this.transform.eulerAngles.z);
        // Returns to idle once the clip's time passes its length minus fps.ccyanchi.
        if ((double) this.GetComponent<Animation>()["kongzhongxiapi_3"].time <=
            (double) this.GetComponent<Animation>()["kongzhongxiapi_3"].length - fps.ccyanchi)
            return;
        this.state = PersonAnimation_wanjia1.Hero_State.idle;
    }

    /// <summary>
    /// Only stops forward input; no clip is played, and nothing in this file moves the state on
    /// from here.
    /// </summary>
    private void die() => this.movez = 0.0f;

    /// <summary>
    /// FixedUpdate compares state against these values; attack and hit have no handler there, so in
    /// those states this class only rebuilds moveDirection from movey and movez.
    /// </summary>
    public enum Hero_State
    {
        idle,
        ting,
        run,
        runguodu,
        runguodu1,
        chongfeng,
        jumpqitiao,
        jump2ci,
        jump2ci2,
        jumpdaiji,
        jumpluodi,
        attack,
        hit,
        die,
        xiapiluodi,
        xuanyun,
        dingshen,
    }
}
