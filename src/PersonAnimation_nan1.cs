/*
 * Moves a character through a CharacterController and legacy Animation clips, steered by the
 * Hero_State held in state. Start runs once: it tunes the controller, loads clips from Resources
 * and registers them under string names, makes sure a jianpancc component exists, and instantiates
 * several child models at the local origin. Each FixedUpdate first skips objects by name and, for
 * a networked "fj", adds to zhuangtai.nuqi_nan1. It then branches on isGrounded: on the ground it
 * rebuilds moveDirection from movex/movey/movez, calls the handler for the current state, and
 * converts the result to world space scaled by speed. In the air it counts xialuotime and switches
 * to jumpdaiji once that passes 0.15 s. After that the jump states run their handlers, gravity is
 * taken off moveDirection.y, and a true jiguanbug pins the height to shengjiang for that one step.
 */
using UnityEngine;
using UnityEngine.AI;
using Application = UnityEngine.Application;
using Color = UnityEngine.Color;
using Random = UnityEngine.Random;
using DG.Tweening;
using Glow11;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Vector3 = UnityEngine.Vector3;

public partial class PersonAnimation_nan1 : MonoBehaviour
{
    public bool qibosspd;

    public bool biangoupd;

    public bool biandagoupd;

    public bool bianshixuepd;

    public GameObject qiboss;

    public GameObject qifj;

    public GameObject gouobj;

    public GameObject dagouobj;

    public GameObject fjshamate;

    public GameObject fjyexing;

    public GameObject fjziming;

    public GameObject fjwumian;

    public GameObject fjwuxiayi;

    public GameObject fjyouhuan;

    public GameObject fjjunzhuang;

    public GameObject fjmeimei;

    public GameObject fjmeimei_dudou;

    public GameObject fjmeimei_js;

    public GameObject fjmeimei_maomi;

    public GameObject fjdaozhang;

    public GameObject fjfanghufu;

    public GameObject fjnvjisi;

    public GameObject fjxiaoli;

    public GameObject fjxiaolidudou;

    public GameObject fjdudou;

    public GameObject fjmeimei_qipao;

    public GameObject fjmeimei_hushi;

    public GameObject fjjinjia;

    public GameObject fjmeimei_shuipao;

    public GameObject fjmeimei_nvjunzhuang;

    public GameObject fjnvjisinew;

    public GameObject fjnvjisileisi;

    public GameObject fjnvjisiqipao;

    public bool zoulula;

    public Transform target;

    public Transform target_guai;

    public Transform target_guai_zhongjie;

    /// <summary>
    /// State that FixedUpdate dispatches on. Start sets it to idle, and FixedUpdate changes it to
    /// jumpdaiji after a long enough time airborne.
    /// </summary>
    public PersonAnimation_nan1.Hero_State state;

    /// <summary>
    /// Multiplier applied to moveDirection after it is turned into world space, so
    /// movex/movey/movez are small local components. For example, movez 0.01 gives 6 along the
    /// character's forward.
    /// </summary>
    public float speed = 600f;

    public float jumpSpeed = 8f;

    /// <summary>
    /// Downward acceleration taken from moveDirection.y each physics step, further scaled by
    /// xiaoluospeed, zhuangtai.ysbs_zhongli and 0.815.
    /// </summary>
    public float gravity = 2000f;

    public float movex;

    public float movez;

    public float movey;

    public CharacterController controller;

    /// <summary>
    /// When true during a FixedUpdate, gravity is skipped and the height is pinned to shengjiang
    /// plus 2.9. The flag is cleared at the end of that same step, so it has to be set again for
    /// every step it should last.
    /// </summary>
    private bool jiguanbug;

    private GameObject shengjiang;

    private RaycastHit hit;

    public bool zhuangqiangle;

    private AnimationClip jipao_najian_dh;

    private AnimationClip jipao_kongshou_dh;

    private AnimationClip beiwuqipao_dh;

    private AnimationClip beiwuqipaomm_dh;

    private AnimationClip najianpao_dh;

    private AnimationClip najianpaomm_dh;

    private AnimationClip daijinajian_dh;

    private AnimationClip daijinajianmm_dh;

    private AnimationClip daijibeiwuqi_dh;

    private AnimationClip tiaoyue_dh;

    private AnimationClip tiaoyuefangun_dh;

    private AnimationClip kongzhongdaiji_dh;

    private AnimationClip luodi_dh;

    private AnimationClip najianzou_dh;

    private AnimationClip najianzoumm_dh;

    private AnimationClip kongshouzou_dh;

    private AnimationClip kongshouzoumm_dh;

    private AnimationClip daijibeiwuqimm_dh;

    private AnimationClip zoulufl_dh;

    public bool paotiao;

    private GameObject qibossliuxue;

    /// <summary>
    /// Seconds spent airborne. The ground branch and the "tankaifj" trigger zero it, but the ground
    /// branch leaves the value -2 untouched.
    /// </summary>
    public float xialuotime;

    public float height;

    private GameObject meimeiobj;

    private GameObject meimeiobj1;

    /// <summary>
    /// Fall-speed factor. It grows while in jumpdaiji and resets to 1 in every other state.
    /// </summary>
    private float xiaoluospeed = 1f;

    public GameObject target_xunlu;

    public GameObject xunlu_nan1;

    private float huanrentime;

    private float kaishiluodi = 2f;

    private bool jipaochufa;

    private bool chongfengpd;

    private bool pengzhuangbug;

    public float chongci_fangli;

    public int wuqicc;

    private int shipin13_cc;

    private int shipin18_cc;

    private int shipin14_1_cc;

    private int shipin14_2_cc;

    private int shipin14_3_cc;

    private int shipin15_1_cc;

    private int shipin15_2_cc;

    private int shipin15_3_cc;

    private int shipin16_1_cc;

    private int shipin16_2_cc;

    private int shipin16_3_cc;

    private int shipin16_4_cc;

    private int shipin17_1_cc;

    private int shipin17_2_cc;

    private int shipin17_3_cc;

    private int shipin17_4_cc;

    private int shipin22_1_cc;

    private int shipin22_2_cc;

    private int shipin22_3_cc;

    private int shipin22_4_cc;

    private int shipin22_5_cc;

    private int shipin22_6_cc;

    private int shipin22_7_cc;

    private int shipin22_8_cc;

    private int shipin24_1_cc;

    private int shipin24_2_cc;

    private int shipin24_3_cc;

    private int shipin25_cc;

    private int shipin26_cc;

    private int shipin28_1_cc;

    private int shipin28_2_cc;

    private int shipin28_3_cc;

    private int shipin30_1_cc;

    private int shipin30_2_cc;

    private int shipin30_3_cc;

    private int shipin30_4_cc;

    private int shipin30_5_cc;

    private int shipin30_6_cc;

    private int shipin31_1_cc;

    private int shipin31_2_cc;

    private int shipin31_3_cc;

    private int shipin31_4_cc;

    private int shipin31_5_cc;

    private int shipin32_1_cc;

    private int shipin32_2_cc;

    private int shipin32_3_cc;

    private int shipin32_4_cc;

    private int shipin32_5_cc;

    private int shipin32_6_cc;

    private int shipin27_1_cc;

    private int shipin27_2_cc;

    private bool jumpdaijibug;

    private float meimeibugtime;

    private float zhuangqiangtimecc;

    public float turningSmoothing = 0.3f;

    private float legpd;

    private float paobusudu;

    /// <summary>
    /// Forced to 0 on every physics step in which the state is not idle.
    /// </summary>
    public float xxdaijipd;

    private System.Random daijisj = new System.Random();

    private int sj;

    private float idletime;

    private float runslow = 5.3f;

    public bool zoulu;

    public bool jipaopd;

    private float timezuijiucc;

    private float zuijiusuiji;

    private float qingxiez;

    private float doubugtime;

    private bool zhuanshen_ok;

    public float qitiaosudu = 0.01f;

    /// <summary>
    /// Decreases by 8 per second in every state except jumpluodi, with no lower bound in this code.
    /// </summary>
    public float qitiaopd;

    /// <summary>
    /// Grows while in jumpdaiji in the air. It is reset in attack or hit, and under the same flags
    /// that zero jitingpd.
    /// </summary>
    public float luodipd;

    /// <summary>
    /// Rises while running with zoulu false and falls otherwise. Both changes are scaled by
    /// zhuangtai.shijianzanting_shadan.
    /// </summary>
    public float jitingpd;

    public float zoulutime;

    /// <summary>
    /// Continuous time spent in run. Any other state zeroes it.
    /// </summary>
    public float runtime;

    private float runtime1;

    private string luodi;

    public int erduantiaonum;
    /// <summary>
    /// moveDirection is rebuilt from movex/movey/movez in local space on each grounded step, then
    /// rotated to world space and scaled by speed.
    /// </summary>
    Vector3 moveDirection, angularVelocity, movementDirection, screenMovementForward, screenMovementRight;
    public Vector3 bossweiyi;
    Quaternion screenMovementSpace;
    public int tiaoyuedh;
    public string[] attackdonghua;

    /// <summary>
    /// Zeroing xialuotime on every physics step while overlapping an object named "tankaifj" keeps
    /// the airborne timer below the 0.15 s threshold. That prevents FixedUpdate from switching to
    /// jumpdaiji there, and it also overwrites a -2 value.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if (other.gameObject.name == "tankaifj")
        {
            this.xialuotime = 0f;
        }
    }

    /// <summary>
    /// One-time setup. Every GetComponent result here is used without a null check, so a missing
    /// CharacterController, NavMeshAgent, Animation, caozuo_nan1 or PersonEffect_nan1 throws and
    /// the rest of Start is skipped.
    /// </summary>
    private void Start()
    {
        this.controller = base.GetComponent<CharacterController>();
        this.moveDirection = Vector3.zero;
        this.state = PersonAnimation_nan1.Hero_State.idle;
        // The NavMeshAgent is switched off so that movement comes only from the
        // CharacterController path in FixedUpdate.
        base.gameObject.GetComponent<NavMeshAgent>().enabled = false;
        // Networked games get a lower step height (0.25 against 0.4), so the character climbs
        // smaller ledges without jumping.
        if (ralretix.NetMgr.isNetGame)
        {
            base.gameObject.GetComponent<CharacterController>().stepOffset = 0.25f;
        }
        else
        {
            base.gameObject.GetComponent<CharacterController>().stepOffset = 0.4f;
        }
        // Slopes steeper than 40 degrees block the controller instead of being walked up.
        base.gameObject.GetComponent<CharacterController>().slopeLimit = 40f;
        // Each clip is taken from the Animation component of a prefab in Resources and added under
        // the given name, which is the key used to play it. A missing prefab or Animation throws
        // here and stops every later registration.
        this.najianpao_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@najianpao").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(this.najianpao_dh, "najianpao");
        this.najianpaomm_dh = Resources.Load<GameObject>("dongzuo/meimeinew/meimei@najianpaomm").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(this.najianpaomm_dh, "najianpaomm");
        this.beiwuqipao_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@beiwuqipao").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(this.beiwuqipao_dh, "beiwuqipao");
        this.beiwuqipaomm_dh = Resources.Load<GameObject>("dongzuo/meimeinew/meimei@beiwuqipaomm").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(this.beiwuqipaomm_dh, "beiwuqipaomm");
        this.daijinajian_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@jian_daiji").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(this.daijinajian_dh, "jian_daiji");
        this.daijinajianmm_dh = Resources.Load<GameObject>("dongzuo/meimeinew/meimei@jian_daijimm").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(this.daijinajianmm_dh, "jian_daijimm");
        this.daijibeiwuqi_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@beiwuqi_daiji").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(this.daijibeiwuqi_dh, "beiwuqi_daiji");
        this.daijibeiwuqimm_dh = Resources.Load<GameObject>("dongzuo/meimeinew/meimei@beiwuqi_daijimm").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(this.daijibeiwuqimm_dh, "beiwuqi_daijimm");
        // These two clips are only registered under their names and are not kept in fields.
        AnimationClip clip = Resources.Load<GameObject>("dongzuo/meimeinew/nvjisi@beiwuqi_daijinvjisi").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(clip, "beiwuqi_daijinvjisi");
        AnimationClip clip2 = Resources.Load<GameObject>("dongzuo/meimeinew/nvjisi@jian_daijinvjisi").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(clip2, "jian_daijinvjisi");
        this.tiaoyue_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@tiaoyue").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(this.tiaoyue_dh, "tiaoyue");
        this.tiaoyuefangun_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@tiaoyuefangun").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(this.tiaoyuefangun_dh, "tiaoyuefangun");
        this.kongzhongdaiji_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@kongzhongdaiji").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(this.kongzhongdaiji_dh, "kongzhongdaiji");
        this.luodi_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@luodi").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(this.luodi_dh, "luodi");
        this.najianzou_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@najianzou").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(this.najianzou_dh, "najianzou");
        this.najianzoumm_dh = Resources.Load<GameObject>("dongzuo/meimeinew/meimei@najianzoumm").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(this.najianzoumm_dh, "najianzoumm");
        this.kongshouzou_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@kongshouzou").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(this.kongshouzou_dh, "kongshouzou");
        this.kongshouzoumm_dh = Resources.Load<GameObject>("dongzuo/meimeinew/meimei@kongshouzoumm").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(this.kongshouzoumm_dh, "kongshouzoumm");
        this.jipao_najian_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@jipao_najian").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(this.jipao_najian_dh, "jipao_najian");
        this.jipao_kongshou_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@jipao_kongshou").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(this.jipao_kongshou_dh, "jipao_kongshou");
        this.zoulufl_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangli@zoulufl").GetComponent<Animation>().clip;
        base.gameObject.GetComponent<Animation>().AddClip(this.zoulufl_dh, "zoulufl");
        // The xiuxiandaiji clip is registered only when caozuo_nan1.zhonglei is 2.
        if (base.gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
        {
            base.gameObject.GetComponent<Animation>().AddClip(Resources.Load<GameObject>("dongzuo/zhujuenew/fangli@xxdj").GetComponent<Animation>().clip, "xiuxiandaiji");
        }
        // jianpancc is added only when absent, so the object never ends up with a second copy.
        if (base.gameObject.GetComponent<jianpancc>())
        {
        }
        else
        {
            base.gameObject.AddComponent<jianpancc>();
        }
        // Motion blur on the main camera is turned off when that effect is present. Camera.main
        // being null would throw here.
        if (Camera.main.gameObject.GetComponent<UnityStandardAssets.ImageEffects.MotionBlur>())
        {
            Camera.main.gameObject.GetComponent<UnityStandardAssets.ImageEffects.MotionBlur>().enabled = false;
        }
        // The instantiated model replaces whatever gouobj held before. It is parented with
        // identity local position and rotation; dagouobj below is the same except for a 0.8 scale.
        GameObject obj = Resources.Load("bianshen/SiZuGuai_skin (caozuo)") as GameObject;
        this.gouobj = Object.Instantiate(obj);
        this.gouobj.transform.parent = base.gameObject.transform;
        this.gouobj.transform.localPosition = new Vector3(0f, 0f, 0f);
        this.gouobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
        this.gouobj.transform.localScale = new Vector3(1f, 1f, 1f);
        GameObject obj2 = Resources.Load("bianshen/Sizujingying_skin (caozuo)") as GameObject;
        this.dagouobj = Object.Instantiate(obj2);
        this.dagouobj.transform.parent = base.gameObject.transform;
        this.dagouobj.transform.localPosition = new Vector3(0f, 0f, 0f);
        this.dagouobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
        this.dagouobj.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        // Walks qiboss and all its active descendants. The null test keeps the first transform
        // named "dajitexiao", so later duplicates are ignored.
        if (qiboss)
        {
            Transform[] componentsInChildren = qiboss.GetComponentsInChildren<Transform>();
            for (int i = 0; i < componentsInChildren.Length; i++)
            {
                if (componentsInChildren[i].name == "dajitexiao" && qibossliuxue == null)
                {
                    qibossliuxue = componentsInChildren[i].gameObject;
                }
            }
        }
        // The two models are created only for zhonglei 2 on objects not named "fj_yadianna", and
        // both start inactive. The first is also handed to PersonEffect_nan1.shunyinew; for other
        // objects meimeiobj stays unassigned.
        if (base.gameObject.GetComponent<caozuo_nan1>().zhonglei == 2 && base.gameObject.name != "fj_yadianna")
        {
            GameObject obj3 = Resources.Load("juese/XinMeiMei_XiaoLi_N3") as GameObject;
            this.meimeiobj = Object.Instantiate(obj3);
            this.meimeiobj.transform.parent = base.gameObject.transform;
            this.meimeiobj.transform.localPosition = new Vector3(0f, 0f, 0f);
            this.meimeiobj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
            this.meimeiobj.transform.localScale = new Vector3(1f, 1f, 1f);
            this.meimeiobj.SetActive(false);
            base.gameObject.GetComponent<PersonEffect_nan1>().shunyinew = this.meimeiobj;
            GameObject obj4 = Resources.Load("juese/XinMeiMei_XiaoLi_dudou") as GameObject;
            this.meimeiobj1 = Object.Instantiate(obj4);
            this.meimeiobj1.transform.parent = base.gameObject.transform;
            this.meimeiobj1.transform.localPosition = new Vector3(0f, 0f, 0f);
            this.meimeiobj1.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
            this.meimeiobj1.transform.localScale = new Vector3(1f, 1f, 1f);
            this.meimeiobj1.SetActive(false);
        }
    }

    private void FixedUpdate()
    {
        // Objects with these names skip all movement and state handling.
        if (base.gameObject.name == "fj_yadianna")
        {
            return;
        }
        if (base.gameObject.name == "fj_wanjia" || base.gameObject.name == "fj_wanjia(Clone)")
        {
            return;
        }
        if (base.gameObject.name == "fj")
        {
            // Per-step gain of zhuangtai.nuqi_nan1 rises as life_nan1 falls. For example, life 70
            // reaches the >60 branch for 10 × 2.5 = 25 per second, which is +0.5 on a 0.02 s step.
            // The rate runs from 20/s above 100 to 32.5/s at 20 or below.
            if (ralretix.NetMgr.isNetGame && base.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.attack)
            {
                if (zhuangtai.life_nan1 > 100f)
                {
                    zhuangtai.nuqi_nan1 += Time.deltaTime * 8f * 2.5f;
                }
                else if (zhuangtai.life_nan1 > 80f)
                {
                    zhuangtai.nuqi_nan1 += Time.deltaTime * 9f * 2.5f;
                }
                else if (zhuangtai.life_nan1 > 60f)
                {
                    zhuangtai.nuqi_nan1 += Time.deltaTime * 10f * 2.5f;
                }
                else if (zhuangtai.life_nan1 > 40f)
                {
                    zhuangtai.nuqi_nan1 += Time.deltaTime * 11f * 2.5f;
                }
                else if (zhuangtai.life_nan1 > 20f)
                {
                    zhuangtai.nuqi_nan1 += Time.deltaTime * 12f * 2.5f;
                }
                else
                {
                    zhuangtai.nuqi_nan1 += Time.deltaTime * 13f * 2.5f;
                }
                // Being in hit adds another 12.5 per second on top of the life-based rate.
                if (base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
                {
                    zhuangtai.nuqi_nan1 += Time.deltaTime * 5f * 2.5f;
                }
                // The updated value is copied to waiguajiance.nuqipd on every step in which it
                // changes.
                waiguajiance.nuqipd = zhuangtai.nuqi_nan1;
            }
            // For "fj", sideways input is dropped except during the three PersonAttack_nan1 states
            // tested below, which keep their movex.
            if (base.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.attack)
            {
                movex = 0f;
            }
            else
            {
                if (base.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shuangchi_zuhe4)
                {
                    if (base.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shuangchi_kongzuhe3)
                    {
                        if (base.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.shuangchi_zhongjie)
                        {
                            movex = 0f;
                        }
                    }
                }
            }
        }
        // In gamenum 1, target_guai is cleared every physics step for every object that reaches
        // this point.
        if (maincc.gamenum == 1)
        {
            this.target_guai = null;
        }
        // In gamenum 1, an "fj" whose caozuo_nan1 is disabled stops here, so none of the later
        // movement, gravity or LegAnimator changes apply to it.
        if (!base.gameObject.GetComponent<caozuo_nan1>().enabled && maincc.gamenum == 1 && base.gameObject.name == "fj")
        {
            return;
        }
        if (this.state != PersonAnimation_nan1.Hero_State.idle)
        {
            this.xxdaijipd = 0f;
        }
        if (this.state == PersonAnimation_nan1.Hero_State.run)
        {
            this.runtime += Time.deltaTime;
        }
        else
        {
            this.runtime = 0f;
        }
        // Ground branch: the local move vector is composed before the state handler runs, so a
        // handler can overwrite it. States with no case here (attack, hit and the jump states)
        // keep movex/movey/movez as they are.
        if (this.controller.isGrounded)
        {
            // -2 survives landing, while any other airborne count is cleared.
            if (this.xialuotime != -2f)
            {
                this.xialuotime = 0f;
            }
            this.moveDirection = new Vector3(this.movex, this.movey, this.movez);
            if (this.state == PersonAnimation_nan1.Hero_State.idle)
            {
                this.idle();
            }
            else if (this.state == PersonAnimation_nan1.Hero_State.xiuxiandaiji)
            {
                this.xiuxiandaiji();
            }
            else if (this.state == PersonAnimation_nan1.Hero_State.xuanyun)
            {
                this.xuanyun();
            }
            else if (this.state == PersonAnimation_nan1.Hero_State.dingshen)
            {
                this.dingshen();
            }
            else if (this.state == PersonAnimation_nan1.Hero_State.run)
            {
                this.run();
            }
            else if (this.state == PersonAnimation_nan1.Hero_State.chongfeng)
            {
                this.chongfeng();
            }
            else if (this.state == PersonAnimation_nan1.Hero_State.runguodu)
            {
                this.runguodu();
            }
            else if (this.state == PersonAnimation_nan1.Hero_State.runguodu1)
            {
                this.runguodu1();
            }
            else if (this.state == PersonAnimation_nan1.Hero_State.xiapiluodi)
            {
                this.xiapiluodi();
            }
            else if (this.state == PersonAnimation_nan1.Hero_State.die)
            {
                this.die();
            }
            // The local vector becomes world space first and is scaled by speed second, so
            // handlers work in local units.
            this.moveDirection = base.transform.TransformDirection(this.moveDirection);
            this.moveDirection *= this.speed;
            // jitingpd only builds up while running with zoulu false. With zoulu true it drains,
            // and because the drain is not clamped it can dip below 0 for one step before the next
            // step sets it to 0.
            if (this.state == PersonAnimation_nan1.Hero_State.run)
            {
                if (!this.zoulu)
                {
                    this.jitingpd += Time.deltaTime * zhuangtai.shijianzanting_shadan;
                }
                else if (this.jitingpd > 0f)
                {
                    this.jitingpd -= Time.deltaTime * zhuangtai.shijianzanting_shadan;
                }
                else
                {
                    this.jitingpd = 0f;
                }
            }
            else
            {
                this.jitingpd = 0f;
            }
            // These flags hold jitingpd at 0 whatever the state.
            if (this.qibosspd || zhuangtai.QTEpd || xiashixue.pdcc || this.biangoupd || this.biandagoupd)
            {
                this.jitingpd = 0f;
            }
        }
        else
        {
            if (this.jitingpd > 0f)
            {
                this.jitingpd -= Time.deltaTime * zhuangtai.shijianzanting_shadan;
            }
            else
            {
                this.jitingpd = 0f;
            }
            // In these cases the airborne timer is frozen and the state is never switched to
            // jumpdaiji: a disabled "fj" in gamenum 1, gamenum 4, or dingshen.
            bool skipFall = (maincc.gamenum == 1 && !base.gameObject.GetComponent<caozuo_nan1>().enabled && base.gameObject.name == "fj")
                || maincc.gamenum == 4
                || this.state == PersonAnimation_nan1.Hero_State.dingshen;
            if (!skipFall)
            {
                this.xialuotime += Time.deltaTime;
                // Attack and hit recompose moveDirection every airborne step, so their own
                // movex/movey/movez keep driving motion in mid-air. luodipd is reset at the same
                // time.
                if (this.state == PersonAnimation_nan1.Hero_State.attack || this.state == PersonAnimation_nan1.Hero_State.hit)
                {
                    this.moveDirection = new Vector3(this.movex, this.movey, this.movez);
                    this.moveDirection = base.transform.TransformDirection(this.moveDirection);
                    this.moveDirection *= this.speed;
                    this.luodipd = 0f;
                }
                else if (this.state != PersonAnimation_nan1.Hero_State.jumpqitiao && this.state != PersonAnimation_nan1.Hero_State.jump2ci && this.state != PersonAnimation_nan1.Hero_State.jump2ci2 && this.state != PersonAnimation_nan1.Hero_State.hit && this.state != PersonAnimation_nan1.Hero_State.jumpluodi)
                {
                    if (this.state == PersonAnimation_nan1.Hero_State.jumpdaiji)
                    {
                        this.luodipd += Time.deltaTime * zhuangtai.shijianzanting_shadan;
                    }
                    if (this.qibosspd || zhuangtai.QTEpd || xiashixue.pdcc || this.biangoupd || this.biandagoupd)
                    {
                        this.luodipd = 0f;
                    }
                    // At 0.02 s steps it takes 8 airborne steps (0.16 > 0.15) to switch to
                    // jumpdaiji. A drop shorter than that does not change the state.
                    if (this.xialuotime > 0.15f && this.state != PersonAnimation_nan1.Hero_State.jumpluodi)
                    {
                        this.state = PersonAnimation_nan1.Hero_State.jumpdaiji;
                    }
                }
            }
        }
        // jumpfx receives a factor chosen by zhonglei and, for zhonglei 1, by paotiao. For any
        // other zhonglei, jump1 runs without a jumpfx call.
        if (this.state == PersonAnimation_nan1.Hero_State.jumpqitiao)
        {
            if (base.gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
            {
                if (this.paotiao)
                {
                    this.jumpfx(0.906048f);
                }
                else
                {
                    this.jumpfx(0.29448003f);
                }
            }
            else if (base.gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
            {
                this.jumpfx(0.82500005f);
            }
            this.jump1();
        }
        else if (this.state == PersonAnimation_nan1.Hero_State.jumpdaiji)
        {
            if (base.gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
            {
                this.jumpfx(0.18648002f);
            }
            else if (base.gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
            {
                this.jumpfx(0.65448004f);
            }
            this.jump2();
        }
        else if (this.state == PersonAnimation_nan1.Hero_State.jumpluodi)
        {
            this.jump3();
        }
        // Gravity is skipped during jumpqitiao and attack, while jiguanbug is set, or while
        // zhuangtai.budiao is true. With both scale factors at 1 and a 0.02 s step, 2000 × 0.02 ×
        // 0.815 = 32.6 is subtracted per step.
        if (this.state != PersonAnimation_nan1.Hero_State.jumpqitiao && this.state != PersonAnimation_nan1.Hero_State.attack && !this.jiguanbug && !zhuangtai.budiao)
        {
            this.moveDirection.y = this.moveDirection.y - this.gravity * Time.deltaTime * this.xiaoluospeed * zhuangtai.ysbs_zhongli * 0.815f;
        }
        // The check happens before the increment, so the factor can overshoot 1.6 by one step's
        // gain. Growing from 1 at 0.18 per second takes about 3.3 s.
        if (this.state == PersonAnimation_nan1.Hero_State.jumpdaiji)
        {
            if (this.xiaoluospeed < 1.6f)
            {
                this.xiaoluospeed += Time.deltaTime * 0.18f;
            }
        }
        else
        {
            this.xiaoluospeed = 1f;
        }
        if (this.state != PersonAnimation_nan1.Hero_State.jumpluodi)
        {
            this.qitiaopd -= Time.deltaTime * 8f;
        }
        if (base.gameObject.name == "fj")
        {
            // LegAnimator is enabled only for an idle "fj" at exactly one of these three scales;
            // Vector3 == compares within a small tolerance. Every other case disables it, and a
            // missing LegAnimator throws.
            if ((this.state == PersonAnimation_nan1.Hero_State.idle && base.gameObject.transform.localScale == new Vector3(1.17f, 1.17f, 1.17f)) || (this.state == PersonAnimation_nan1.Hero_State.idle && base.gameObject.transform.localScale == new Vector3(1.14f, 1.14f, 1.14f)) || (this.state == PersonAnimation_nan1.Hero_State.idle && base.gameObject.transform.localScale == new Vector3(1.29f, 1.3f, 1.3f)))
            {
                base.gameObject.GetComponent<LegAnimator>().enabled = true;
            }
            else
            {
                base.gameObject.GetComponent<LegAnimator>().enabled = false;
            }
        }
        // The x and z of the position are kept and only y is set, to shengjiang's height plus 2.9.
        // shengjiang must be assigned whenever jiguanbug is true.
        if (this.jiguanbug)
        {
            base.gameObject.transform.position = new Vector3(base.gameObject.transform.position.x, this.shengjiang.transform.position.y + 2.9f, base.gameObject.transform.position.z);
        }
        this.jiguanbug = false;
    }
}
