/*
 * Runs one enemy's hit reactions, health and respawn, sharing per-enemy state with TaldenixCaozuo
 * and TaldenixAnimation and game-wide state with the static zhuangtai. Start sets starting life
 * from a difficulty and enemy-type table, attaches a blood effect for types 1 to 4 and records the
 * spawn position. Update turns life into a 0 to 100 bar value and a lagging copy, and toggles
 * effects from TaldenixCaozuo's xuruotime and pomutime timers. It also positions the health bar on
 * screen, fades the red hit flash, and respawns a parked enemy with its table life. FixedUpdate
 * advances a short slow-motion window and five cooldown timers, then calls AttackUpdate, which
 * runs the reaction chosen by state until it returns TaldenixAnimation to idle.
 */
using InControl;
using UnityEngine;
using DG.Tweening;
using ralretix;

public partial class TaldenixHit : MonoBehaviour
{
    public Transform nv2zhua_target;
    public Hero_Hit state = Hero_Hit.hit0;
    /// <summary>
    /// Only y gets the initializer 1; z starts at 0 unless set in the Inspector, and z scales the
    /// backward push in hit1, hit2 and hit3, so at 0 those reactions push nothing.
    /// </summary>
    public float z, y = 1;
    /// <summary>
    /// Start sets this with the integer overload of Random.Range, whose upper bound is exclusive,
    /// so it holds 0 to 9.
    /// </summary>
    public int qtesuiji = 0;
    /// <summary>
    /// Rewritten every Update as life times 100 divided by the starting life, so a full-health
    /// enemy reads 100. For example, a type 1 enemy on difficulty 2 starts at 250 and uses factor
    /// 0.4; at 200 life the bar reads 80.
    /// </summary>
    [HideInInspector] public float lifexuetiao;
    /// <summary>
    /// Trails lifexuetiao through a Lerp, so a damaged bar shrinks gradually instead of jumping.
    /// </summary>
    [HideInInspector] public float lifexuetiaoyanchi;
    public Transform shoujibianse;
    [HideInInspector] public float lifemax;
    GameObject tuxue;
    /// <summary>
    /// Instance of the tuxue prefab, created only for types 1 to 4; for type 5 it stays null, which
    /// is why every use in Update is guarded.
    /// </summary>
    GameObject tuxuecc;
    public bool jiaoxue;
    public GameObject xiangjitarget;
    /// <summary>
    /// Scratch rotation used only when spawning the yanshizhadan effect.
    /// </summary>
    Quaternion cc;
    /// <summary>
    /// Spawn position captured once in Start; the respawn branch in Update moves the enemy back
    /// here.
    /// </summary>
    Vector3 posold;
    private void Start()
    {
        // Scene lookups by name run only when the Inspector left the field empty; GameObject.Find
        // returns null if no active object has that name.
        if (xiangjitarget == null)
        {
            xiangjitarget = GameObject.Find("target");
        }
        // The fallback for xueji3 is the scene object named xueji1, not the xueji1 field.
        if (xueji3 == null)
        {
            xueji3 = GameObject.Find("xueji1");
        }
        // The empty branch means an existing Obj_shake is kept and a second one is never added.
        if (gameObject.GetComponent<Obj_shake>())
        {

        }
        else
        {
            gameObject.AddComponent<Obj_shake>();
        }
        this.state = Hero_Hit.hit0;
        // Starting life comes from a table keyed by difficulty (zhuangtai.hard) and enemy type
        // (TaldenixCaozuo.zhonglei). Difficulties 2, 3 and 4 share one row. A difficulty or type
        // outside the table leaves life at its field default of 100.
        if (zhuangtai.hard == 1)
        {
            // Every branch reads zhonglei through GetComponent, so the object must carry a
            // TaldenixCaozuo or Start throws here.
            if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 1)
            {
                life = 220;
            }
            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 2)
            {
                life = 175;
            }
            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 3)
            {
                life = 265;
            }
            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 4)
            {
                life = 328;
            }
            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 5)
            {
                life = 108;
            }
        }
        else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 1)
            {
                life = 250;
            }
            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 2)
            {
                life = 200;
            }
            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 3)
            {
                life = 300;
            }
            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 4)
            {
                life = 370;
            }
            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 5)
            {
                life = 120;
            }
        }
        else if (zhuangtai.hard == 5)
        {
            if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 1)
            {
                life = 280;
            }
            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 2)
            {
                life = 225;
            }
            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 3)
            {
                life = 335;
            }
            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 4)
            {
                life = 412;
            }
            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 5)
            {
                life = 132;
            }
        }
        else if (zhuangtai.hard == 6)
        {
            if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 1)
            {
                life = 310;
            }
            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 2)
            {
                life = 250.00002f;
            }
            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 3)
            {
                life = 370.00003f;
            }
            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 4)
            {
                life = 454.00003f;
            }
            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 5)
            {
                life = 144;
            }
        }
        // life_powu takes a copy of the starting life chosen above, so it must come after the
        // table.
        life_powu = life * 1f;
        // Difficulties 1 to 4 give max_powu 1 and 5 to 6 give 2; any other difficulty leaves it at
        // its default of 0.
        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
        {
            max_powu = 1;
        }
        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
        {
            max_powu = 1;
        }
        else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
        {
            max_powu = 2;
        }
        if (texiao3 == null)
        {
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
        }
        qtesuiji = Random.Range(0, 10);
        // Type 5 enemies get no blood effect.
        if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 1 || gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 2 || gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 3 || gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 4)
        {
            tuxue = Resources.Load("texiao/tuxue") as GameObject;
            tuxuecc = Instantiate(tuxue);
            // Parenting before setting localPosition makes the offset relative to the enemy, so
            // the effect follows it.
            tuxuecc.transform.parent = gameObject.transform;
            tuxuecc.transform.localPosition = new Vector3(-0.12f, 0.8f, 0.58f);
            // The ground effect is moved out of the tuxue object and attached straight to the
            // enemy, keeping its world position, then raised 0.4 on local y. Moving it out lets
            // tuxuecc be hidden without hiding it.
            tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.transform.parent = gameObject.transform;
            tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.transform.localPosition += new Vector3(0, 0.4f, 0);
        }
        // lifemax records the table value; both life and lifemax stay 100 if no table row matched.
        lifemax = life;
        // Transform.Find returns null when a child is missing, so the second Find throws if
        // dijimoyao_new is absent; a missing XiaoMoYao only leaves shoujibianse null, which Update
        // checks.
        shoujibianse = gameObject.transform.Find("dijimoyao_new").Find("XiaoMoYao");
        posold = gameObject.transform.position;

    }
    private float fuhuotinmecc;
    public Vector2 zb;
    private float shoujibiansetime;
    public GameObject qteanniu;
    public GameObject pomutexiao;
    public GameObject yanshizhadan_jianqi;
    public float xuetiao_show;
    void Update()
    {
        // The factors are 100 divided by the starting life from the same table, one per type and
        // difficulty. For example, type 4 on difficulty 5 starts at 412, and 412 times 0.24271844
        // gives 100. A type or difficulty outside the table leaves lifexuetiao unchanged.
        if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 1)
        {
            if (zhuangtai.hard == 1)
            {
                lifexuetiao = life * 0.45454547f;
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                lifexuetiao = life * 0.4f;
            }
            else if (zhuangtai.hard == 5)
            {
                lifexuetiao = life * 0.35714284f;
            }
            else if (zhuangtai.hard == 6)
            {
                lifexuetiao = life * 0.32258064f;
            }
        }
        else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 2)
        {
            if (zhuangtai.hard == 1)
            {
                lifexuetiao = life * 0.5714286f;
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                lifexuetiao = life * 0.5f;
            }
            else if (zhuangtai.hard == 5)
            {
                lifexuetiao = life * 0.44444442f;
            }
            else if (zhuangtai.hard == 6)
            {
                lifexuetiao = life * 0.39999998f;
            }
        }
        else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 3)
        {
            if (zhuangtai.hard == 1)
            {
                lifexuetiao = life * 0.3773585f;
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                lifexuetiao = life * 0.33333334f;
            }
            else if (zhuangtai.hard == 5)
            {
                lifexuetiao = life * 0.29850745f;
            }
            else if (zhuangtai.hard == 6)
            {
                lifexuetiao = life * 0.27027026f;
            }
        }
        else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 4)
        {
            if (zhuangtai.hard == 1)
            {
                lifexuetiao = life * 0.30487806f;
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                lifexuetiao = life * 0.27027026f;
            }
            else if (zhuangtai.hard == 5)
            {
                lifexuetiao = life * 0.24271844f;
            }
            else if (zhuangtai.hard == 6)
            {
                lifexuetiao = life * 0.2202643f;
            }
        }
        else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 5)
        {
            if (zhuangtai.hard == 1)
            {
                lifexuetiao = life * 0.92592597f;
            }
            else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
            {
                lifexuetiao = life * 0.8333333f;
            }
            else if (zhuangtai.hard == 5)
            {
                lifexuetiao = life * 0.75757575f;
            }
            else if (zhuangtai.hard == 6)
            {
                lifexuetiao = life * 0.6944444f;
            }
        }
        // Each frame closes 1.75 times the frame time of the gap; at 60 frames per second that is
        // about 2.9 percent per frame.
        lifexuetiaoyanchi = Mathf.Lerp(lifexuetiaoyanchi, lifexuetiao, Time.deltaTime * 1.75f);
        // The blood effect and QTE prompt only matter while the enemy is weakened, that is, while
        // xuruotime is positive.
        if (gameObject.GetComponent<TaldenixCaozuo>().xuruotime > 0f)
        {
            // nan1 must be assigned, and the block is skipped unless it carries a
            // PersonAnimation_nan1.
            if (nan1.GetComponent<PersonAnimation_nan1>())
            {
                if (nan1.GetComponent<PersonAnimation_nan1>().qibosspd == false)
                {
                    qteanniu.SetActive(false);
                    if (tuxuecc)
                    {
                        // With an Xmyxunluo component present, the effect is shown only while that
                        // component is disabled; without one it is always shown.
                        if (gameObject.GetComponent<Xmyxunluo>())
                        {
                            if (gameObject.GetComponent<Xmyxunluo>().enabled == false)
                            {
                                tuxuecc.SetActive(true);
                                // The ground effect emits only while the enemy is grounded,
                                // outside hit10, and in the xuruo animation state; otherwise
                                // emission is switched off each frame.
                                if (GetComponent<CharacterController>().isGrounded == true && state != Hero_Hit.hit10 && gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.xuruo)
                                {
                                    tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.GetComponent<ParticleEmitter>().emit = true;
                                }
                                else
                                {
                                    tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.GetComponent<ParticleEmitter>().emit = false;
                                }
                            }
                        }
                        else
                        {
                            tuxuecc.SetActive(true);
                            if (GetComponent<CharacterController>().isGrounded == true && state != Hero_Hit.hit10 && gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.xuruo)
                            {
                                tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.GetComponent<ParticleEmitter>().emit = true;
                            }
                            else
                            {
                                tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.GetComponent<ParticleEmitter>().emit = false;
                            }
                        }

                    }
                }
            }
            // Runs after the block above, so with zhuangtai.red false the effect is hidden again
            // in the same frame whatever was decided there.
            if (zhuangtai.red == false && tuxuecc)
            {
                tuxuecc.SetActive(false);
                tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.GetComponent<ParticleEmitter>().emit = false;
            }
        }
        else
        {
            // Out of the weakened state, the QTE prompt and both blood effects are switched off
            // every frame.
            qteanniu.SetActive(false);
            if (tuxuecc)
            {
                tuxuecc.SetActive(false);
                tuxuecc.GetComponent<tuxue_powu>().dimiantexiao.GetComponent<ParticleEmitter>().emit = false;
            }
        }
        // pomutexiao simply mirrors whether pomutime is positive.
        if (gameObject.GetComponent<TaldenixCaozuo>().pomutime > 0f)
        {
            pomutexiao.SetActive(true);
        }
        else
        {
            pomutexiao.SetActive(false);
        }
        // In lianwang mode the death check reads life_host and runs every frame, whatever the
        // animation state.
        if (gameObject.GetComponent<TaldenixCaozuo>().lianwang == true)
        {
            if (life_host <= 0)
            {
                siwangfangfa("beiji10");
            }
        }
        // While the condition holds, xuruotime is pinned at 18 every frame, so the weakened state
        // cannot run out.
        if (zhuangtai.fjwuqi == 4 && zhuangtai.cjname != "sence_chengzhen3")
        {
            if (life < 66)
            {
                gameObject.GetComponent<TaldenixCaozuo>().xuruotime = 18;
            }
        }
        // This comes after the check above, so in a network game the 18 is overwritten in the same
        // frame and both timers stay at 0.
        if (NetMgr.isNetGame == true)
        {
            gameObject.GetComponent<TaldenixCaozuo>().xuruotime = 0;
            gameObject.GetComponent<TaldenixCaozuo>().pomutime = 0;
        }
        // The yanshizhadan effect is created lazily, retried every frame until Bip01_Spine1
        // exists, then created once.
        if (yanshizhadan_jianqi == null)
        {
            if (gameObject.GetComponent<TaldenixCaozuo>().Bip01_Spine1 != null)
            {
                GameObject obj2 = Resources.Load("texiao/yanshizhadan") as GameObject;
                var obj = transform.rotation.eulerAngles;
                cc.eulerAngles = obj;
                GameObject jianqi = Instantiate(obj2, transform.position + new Vector3(0, 0f, 0), cc);
                // The effect is attached to the spine bone's parent and placed by a fixed local
                // offset; its local rotation is zeroed, so the rotation passed at creation does
                // not last.
                jianqi.transform.parent = gameObject.GetComponent<TaldenixCaozuo>().Bip01_Spine1.parent;
                jianqi.transform.localPosition = new Vector3(-0.0800056f, 0.147007f, 0.08100705f);
                jianqi.transform.localEulerAngles = new Vector3(0, 0, 0);
                yanshizhadan_jianqi = jianqi;
            }
        }

        xuetiao_show -= Time.deltaTime;
        // The health bar screen position is refreshed only while xuetiao_show is positive and
        // TaldenixCaozuo.dis is under 324. The y value is flipped because GUI coordinates start at the
        // top of the screen while WorldToScreenPoint starts at the bottom.
        if (xuetiao_show > 0)
        {
            if (GetComponent<TaldenixCaozuo>().dis < 324)
            {
                // Needs a camera tagged MainCamera; the anchor point is 1.3 units above the spine
                // bone.
                zb = Camera.main.WorldToScreenPoint(GetComponent<TaldenixCaozuo>().Bip01_Spine1.position + new Vector3(0, 1.3f, 0));
                zb = new Vector2(zb.x, Screen.height - zb.y);
            }
        }



        // This counts down by the fixed physics step times 7.8 on each rendered frame, not by
        // frame time: with a step of 0.02, each frame removes 0.156.
        if (shoujibiansetime > 0f)
        {
            shoujibiansetime -= Time.fixedDeltaTime * 7.8f;
            if (shoujibianse)
            {
                // Reading .material gives this renderer its own material instance, so the red
                // emission changes this enemy only.
                shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0.188f, 0, 0));
            }
        }
        else if (shoujibiansetime > -5f)
        {
            shoujibiansetime = -10f;
            if (shoujibianse)
            {
                shoujibianse.GetComponent<SkinnedMeshRenderer>().material.SetColor("_EmissionColor", new Color(0, 0, 0));
            }
        }
        // Respawn applies only to enemies flagged fuhuopd that have been parked below a height of
        // -8888.
        if (fuhuopd == true)
        {
            if (gameObject.transform.position.y < -8888)
            {
                fuhuotinmecc += Time.deltaTime;
                // After 15 seconds of parking the enemy respawns, but only while daojishi_zhulin
                // is above 585; otherwise fuhuotinmecc keeps growing, and it respawns on the first
                // frame that condition holds.
                if (fuhuotinmecc > 15)
                {
                    if (zhulinroubo_luoji.daojishi_zhulin > 585)
                    {
                        if (siwangnum1_zhulin == true)
                        {
                            siwangnum1_zhulin = false;
                        }
                        // The enemy is restored to its Start position and its xunluo_zhulin
                        // component is enabled with xunluopd set; the object must carry that
                        // component.
                        gameObject.transform.position = posold;
                        gameObject.GetComponent<xunluo_zhulin>().enabled = true;
                        gameObject.GetComponent<xunluo_zhulin>().xunluopd = true;
                        fuhuotinmecc = 0;

                        // The respawn table matches the starting life table in Start, so a
                        // respawned enemy returns to its full starting life.
                        if (zhuangtai.hard == 1)
                        {
                            if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 1)
                            {
                                life = 220;
                            }
                            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 2)
                            {
                                life = 175;
                            }
                            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 3)
                            {
                                life = 265;
                            }
                            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 4)
                            {
                                life = 328;
                            }
                            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 5)
                            {
                                life = 108;
                            }
                        }
                        else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
                        {
                            if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 1)
                            {
                                life = 250;
                            }
                            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 2)
                            {
                                life = 200;
                            }
                            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 3)
                            {
                                life = 300;
                            }
                            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 4)
                            {
                                life = 370;
                            }
                            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 5)
                            {
                                life = 120;
                            }
                        }
                        else if (zhuangtai.hard == 5)
                        {
                            if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 1)
                            {
                                life = 280;
                            }
                            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 2)
                            {
                                life = 225;
                            }
                            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 3)
                            {
                                life = 335;
                            }
                            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 4)
                            {
                                life = 412;
                            }
                            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 5)
                            {
                                life = 132;
                            }
                        }
                        else if (zhuangtai.hard == 6)
                        {
                            if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 1)
                            {
                                life = 310;
                            }
                            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 2)
                            {
                                life = 250.00002f;
                            }
                            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 3)
                            {
                                life = 370.00003f;
                            }
                            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 4)
                            {
                                life = 454.00003f;
                            }
                            else if (gameObject.GetComponent<TaldenixCaozuo>().zhonglei == 5)
                            {
                                life = 144;
                            }
                        }
                        life_powu = life * 1f;
                        if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
                        {
                            max_powu = 1;
                        }
                        else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
                        {
                            max_powu = 1;
                        }
                        else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
                        {
                            max_powu = 2;
                        }
                        // lifemax is reset with life, so the bar values computed in Update read
                        // full again.
                        lifemax = life;
                    }
                }
            }
        }
    }
    private bool chufa;
    private bool laguai;
    private float dazhaosudu = 1f;
    public GameObject shoujiyinxiao;
    private float dazhongtime;
    void FixedUpdate()
    {
        // dazhongtime is a one-shot timer: -1 means idle, and a value of 0 or more grows each step
        // until it passes 0.1, then snaps back to -1. Hit reactions slow down while it is
        // positive.
        if (dazhongtime > 0.1f)
        {
            dazhongtime = -1;
        }
        if (dazhongtime >= 0)
        {

            // Inside FixedUpdate, Time.deltaTime is the fixed step. With ysbs and dundao both 1 it
            // grows 0.84 per second, so the window lasts about 0.12 seconds.
            dazhongtime += Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 0.3f;
        }
        // Network games and the sence_zhulindaroubo scene cancel the window on every step.
        if (NetMgr.isNetGame == true)
        {
            dazhongtime = -1f;
        }
        if (zhuangtai.cjname == "sence_zhulindaroubo")
        {
            dazhongtime = -1;
        }
        // AttackUpdate runs after dazhongtime is settled, so hit reactions see this step's value.
        AttackUpdate();
        // Each of the five cooldowns counts up until it passes 0.3 seconds, then latches its flag
        // true and stops counting; nothing here sets a flag back to false.
        if (tm > mintime)
        {
            tmpd = true;
        }
        else
        {
            tm += Time.deltaTime;
        }
        if (tm2 > mintime2)
        {
            tmpd2 = true;
        }
        else
        {
            tm2 += Time.deltaTime;
        }
        if (tm3 > mintime3)
        {
            tmpd3 = true;
        }
        else
        {
            tm3 += Time.deltaTime;
        }
        if (tm4 > mintime4)
        {
            tmpd4 = true;
        }
        else
        {
            tm4 += Time.deltaTime;
        }
        if (tm_nv2dingshen > mintime_nv2dingshen)
        {
            tmpd_nv2dingshen = true;
        }
        else
        {
            tm_nv2dingshen += Time.deltaTime;
        }
    }
    private float mintime = 0.3f;
    private float tm;
    private bool tmpd;

    private float mintime2 = 0.3f;
    private float tm2;
    private bool tmpd2;

    private float mintime3 = 0.3f;
    private float tm3;
    private bool tmpd3;

    private float mintime4 = 0.3f;
    private float tm4;
    private bool tmpd4;
    private float mintime_nv2dingshen = 0.3f;
    private float tm_nv2dingshen;
    private bool tmpd_nv2dingshen;
    /// <summary>
    /// qianhoupd is not read anywhere here.
    /// </summary>
    public bool qianhoupd;
    /// <summary>
    /// A hit reaction runs only while TaldenixAnimation is in the hit state. The state field selects
    /// which reaction plays. hit0 and any unlisted value do nothing.
    /// </summary>
    private void AttackUpdate()
    {
        if (gameObject.GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.hit)
        {
            switch (state)
            {
                case Hero_Hit.hit1: hit1(); break;
                case Hero_Hit.hit2: hit2(); break;
                case Hero_Hit.hit3: hit3(); break;
                case Hero_Hit.hit10: hit10(); break;
                case Hero_Hit.hitfukong: hitfukong(); break;
                case Hero_Hit.hit6: hit6(); break;
                case Hero_Hit.hit7: hit7(); break;
                case Hero_Hit.hitxiapi: hitxiapi(); break;
                case Hero_Hit.hitdazhao: hitdazhao(); break;
                case Hero_Hit.fangyushouji: fangyushouji(); break;
                case Hero_Hit.fangyuzhongshouji: fangyuzhongshouji(); break;
            }
        }
    }

    private float luodilianzhao = 0.35f;
    public GameObject fangyu;
    /// <summary>
    /// Plays beiji01 and turns the enemy toward nan1 during the first 0.2 seconds of the clip, then
    /// slows the clip. It applies a short backward push, hands control back to idle near the clip's
    /// end, and starts the death handling once life runs out.
    /// </summary>
    private void hit1()
    {
        gameObject.GetComponent<Animation>().Play("beiji01");
        // The clip runs at full speed for its first 0.2 seconds and half speed after that. During
        // the slow-motion window both drop to 0.01, and every speed is scaled by
        // zhuangtai.shijianzanting.
        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            gameObject.transform.LookAt(nan1.transform);
            // Pitch and roll are cleared so LookAt only turns the enemy around the vertical axis,
            // even when nan1 stands higher or lower.
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);

            if (PersonAttack_nan1.dazhong == true && dazhongtime > 0)
            {
                gameObject.GetComponent<Animation>()["beiji01"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                gameObject.GetComponent<Animation>()["beiji01"].speed = 1f * zhuangtai.shijianzanting;
            }
        }
        else
        {
            if (PersonAttack_nan1.dazhong == true && dazhongtime > 0)
            {
                gameObject.GetComponent<Animation>()["beiji01"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                gameObject.GetComponent<Animation>()["beiji01"].speed = 0.5f * zhuangtai.shijianzanting;
            }
        }
        // A constant downward move each step keeps the enemy pressed toward the ground during the
        // reaction.
        GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 5;

        // The push applies only in the clip's first 0.15 seconds. With z of 1, shijianzanting of 1
        // and a 0.02 step it is 0.02 times 7.488, about 0.15 per step; during the slow-motion
        // window the factor 0 stops it.
        if (gameObject.GetComponent<Animation>()["beiji01"].time > 0f && gameObject.GetComponent<Animation>()["beiji01"].time < 0.15f)
        {
            if (PersonAttack_nan1.dazhong == true && dazhongtime > 0)
            {
                GetComponent<TaldenixAnimation>().movez = -Time.deltaTime * z * 1.2f * 3f * 0;
            }
            else
            {
                GetComponent<TaldenixAnimation>().movez = -Time.deltaTime * z * 1.2f * 3f * zhuangtai.shijianzanting * 2.08f;
            }
        }
        else
        {
            GetComponent<TaldenixAnimation>().movez = 0;
        }
        // The reaction ends 0.1 seconds plus fps.ccyanchi before the clip's end, setting state to
        // hit0 and the animation state to idle, so AttackUpdate stops calling it.
        if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {

            state = Hero_Hit.hit0;
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;

        }
        // Death waits until the clip is past 0.1 minus ccyanchi and reads life, or life_host when
        // lianwang is set.
        if (gameObject.GetComponent<TaldenixCaozuo>().lianwang == false)
        {
            if (life <= 0)
            {
                if (gameObject.GetComponent<Animation>()["beiji01"].time > 0.1f - fps.ccyanchi)
                {
                    siwangfangfa("beiji01");
                }

            }
        }
        else
        {
            if (life_host <= 0)
            {
                if (gameObject.GetComponent<Animation>()["beiji01"].time > 0.1f - fps.ccyanchi)
                {
                    siwangfangfa("beiji01");
                }

            }
        }
    }

    public GameObject daoguang;
    /// <summary>
    /// The hit reaction for dazhao uses beiji01 at dazhaosudu, with no shijianzanting scaling and
    /// no slow-motion window. It has no vertical move, only a slight push of 0.3 times the step,
    /// and it has no death check of its own.
    /// </summary>
    private void hitdazhao()
    {
        gameObject.GetComponent<Animation>().Play("beiji01");
        gameObject.GetComponent<Animation>()["beiji01"].speed = dazhaosudu;

        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {
            gameObject.transform.LookAt(nan1.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
        }
        GetComponent<TaldenixAnimation>().movey = 0;

        GetComponent<TaldenixAnimation>().movez = -Time.deltaTime * 0.1f * 3f;

        if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {

            state = Hero_Hit.hit0;
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;

        }
    }

    /// <summary>
    /// Same flow as hit1, played with the beiji02 clip and its timings.
    /// </summary>
    private void hit2()
    {
        gameObject.GetComponent<Animation>().Play("beiji02");
        if (gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)
        {
            gameObject.transform.LookAt(nan1.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);

            if (PersonAttack_nan1.dazhong == true && dazhongtime > 0)
            {
                gameObject.GetComponent<Animation>()["beiji02"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                gameObject.GetComponent<Animation>()["beiji02"].speed = 1f * zhuangtai.shijianzanting;
            }
        }
        else
        {
            if (PersonAttack_nan1.dazhong == true && dazhongtime > 0)
            {
                gameObject.GetComponent<Animation>()["beiji02"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                gameObject.GetComponent<Animation>()["beiji02"].speed = 0.5f * zhuangtai.shijianzanting;
            }
        }
        GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["beiji02"].time > 0f && gameObject.GetComponent<Animation>()["beiji02"].time < 0.15f)
        {
            if (PersonAttack_nan1.dazhong == true && dazhongtime > 0)
            {
                GetComponent<TaldenixAnimation>().movez = -Time.deltaTime * z * 1.2f * 3f * 0;
            }
            else
            {
                GetComponent<TaldenixAnimation>().movez = -Time.deltaTime * z * 1.2f * 3f * zhuangtai.shijianzanting * 2.08f;
            }
        }
        else
        {
            GetComponent<TaldenixAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji02"].time > gameObject.GetComponent<Animation>()["beiji02"].length - 0.1f - fps.ccyanchi)
        {

            state = Hero_Hit.hit0;
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;

        }
        if (gameObject.GetComponent<TaldenixCaozuo>().lianwang == false)
        {
            if (life <= 0)
            {
                if (gameObject.GetComponent<Animation>()["beiji02"].time > 0.1f - fps.ccyanchi)
                {
                    siwangfangfa("beiji02");
                }

            }
        }
        else
        {
            if (life_host <= 0)
            {
                if (gameObject.GetComponent<Animation>()["beiji02"].time > 0.1f - fps.ccyanchi)
                {
                    siwangfangfa("beiji02");
                }

            }
        }
    }


    /// <summary>
    /// Works like hit1 with the beiji03 clip, but presses down 11 times harder. Its push lasts
    /// until 0.175 seconds, with factor 6.24 instead of 7.488.
    /// </summary>
    private void hit3()
    {
        gameObject.GetComponent<Animation>().Play("beiji03");
        gameObject.GetComponent<Animation>()["beiji03"].speed = 1f * zhuangtai.shijianzanting;
        if (gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
        {


            gameObject.transform.LookAt(nan1.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);

            if (PersonAttack_nan1.dazhong == true && dazhongtime > 0)
            {
                gameObject.GetComponent<Animation>()["beiji03"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                gameObject.GetComponent<Animation>()["beiji03"].speed = 1f * zhuangtai.shijianzanting;
            }
        }
        else
        {
            if (PersonAttack_nan1.dazhong == true && dazhongtime > 0)
            {
                gameObject.GetComponent<Animation>()["beiji03"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                gameObject.GetComponent<Animation>()["beiji03"].speed = 0.5f * zhuangtai.shijianzanting;
            }
        }
        GetComponent<TaldenixAnimation>().movey = -Time.deltaTime * 55;

        if (gameObject.GetComponent<Animation>()["beiji03"].time > 0f && gameObject.GetComponent<Animation>()["beiji03"].time < 0.175f)
        {
            if (PersonAttack_nan1.dazhong == true && dazhongtime > 0)
            {
                GetComponent<TaldenixAnimation>().movez = -Time.deltaTime * z * 1f * 3f * 0;
            }
            else
            {
                GetComponent<TaldenixAnimation>().movez = -Time.deltaTime * z * 1f * 3f * zhuangtai.shijianzanting * 2.08f;
            }
        }
        else
        {
            GetComponent<TaldenixAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji03"].time > gameObject.GetComponent<Animation>()["beiji03"].length - 0.1f - fps.ccyanchi)
        {

            state = Hero_Hit.hit0;
            gameObject.GetComponent<TaldenixAnimation>().state = TaldenixAnimation.Hero_State.idle;

        }
        if (gameObject.GetComponent<TaldenixCaozuo>().lianwang == false)
        {
            if (life <= 0)
            {
                if (gameObject.GetComponent<Animation>()["beiji03"].time > 0.1f - fps.ccyanchi)
                {
                    siwangfangfa("beiji03");
                }

            }
        }
        else
        {
            if (life_host <= 0)
            {
                if (gameObject.GetComponent<Animation>()["beiji03"].time > 0.1f - fps.ccyanchi)
                {
                    siwangfangfa("beiji03");
                }

            }
        }
    }



    public GameObject texiao1;
    public GameObject texiao1huaban;
    public GameObject texiao2;
    public GameObject texiao3;
    public GameObject gongtexiao;
    public GameObject huotexiao;
    public GameObject bingtexiao;
    public GameObject xueji1;
    public GameObject xueji2;
    public GameObject xueji3;
    public bool xuejino;
    public GameObject siwang;
    public GameObject siwangkong;
    /// <summary>
    /// The default of 100 is the life used when the difficulty or enemy type matches no row of the
    /// table.
    /// </summary>
    public float life = 100;
    /// <summary>
    /// Used instead of life for death checks while TaldenixCaozuo.lianwang is set.
    /// </summary>
    public float life_host = 100;
    public float life_dunpai = 200;
    /// <summary>
    /// life_powu, num_powu and max_powu are set from the starting life and difficulty in Start and
    /// again on respawn.
    /// </summary>
    private float life_powu = 0;
    private int num_powu = 0;
    private int max_powu = 0;
    public GameObject dunpai;
    public GameObject dunpaibroke;
    public GameObject wupin;
    /// <summary>
    /// The enemy faces this transform at the start of each hit reaction and reads
    /// PersonAnimation_nan1 from it, so it must be assigned.
    /// </summary>
    public Transform nan1;
    public Transform fj;
    public Transform nan2;
    public Transform nv1;
    public Transform nv2;
    public GameObject[] jian;
    public GameObject jian_dingshen;
    private float oldlife;
    public GameObject jingyuan;
    public GameObject shuaguai;
    public GameObject buwawa;
    /// <summary>
    /// Cleared when the enemy respawns.
    /// </summary>
    private bool siwangnum1_zhulin;
    /// <summary>
    /// Enables the parked-respawn path in Update.
    /// </summary>
    public bool fuhuopd;
}
