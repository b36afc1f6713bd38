/*
 * Sets up the character's Animation component once and then runs attack handling on each physics
 * step. Start forces ClampForever wrapping, resets state to Hero_Attack.attack0, and registers a
 * fixed set of clips taken from Resources prefabs under string names. It also records the weapon
 * model's starting local position and rotation when one is assigned. FixedUpdate hands every fixed
 * tick to AttackUpdate, so the flags, counters and timers declared below are state that carries
 * from one tick to the next.
 */
using DG.Tweening;
using UnityEngine;
/// <summary>
/// 角色攻击的脚本，包括几个状态的转换和处理
/// </summary>
public partial class PersonAttack_wanjia1 : MonoBehaviour
{
    /// <summary>
    /// Public GameObject fields are serialized by Unity and filled in the Inspector; Start only
    /// checks wuqi_model for null, so any other reference left unassigned stays null here.
    /// </summary>
    public GameObject hundun, hundunmesh, hundunmesh1, hunduntexiao1, hunduntexiao2, hundunlight;
    public GameObject QTE_beici;
    public GameObject QTE_qianci;
    public GameObject QTE_tiaokan;
    public GameObject QTE_beiciqiang;
    public GameObject QTE_qianciqiang;
    public GameObject QTE_tiaokanqiang;
    public GameObject QTE_beicidajian;
    public GameObject QTE_qiancidajian;
    public GameObject QTE_tiaokandajian;
    public GameObject fangjin_model;
    /// <summary>
    /// Private fields like this one are not serialized, so every instance starts from the value
    /// written in its declaration.
    /// </summary>
    int qtesuijinum=0;


    /// <summary>
    /// Start overwrites this, so whatever the Inspector holds is replaced by attack0 before the
    /// first FixedUpdate.
    /// </summary>
    public Hero_Attack state;
    public bool attackLock;
    public bool attackLockjn;
    /// <summary>
    /// 剑
    /// </summary>
    public GameObject wuqi;
    public GameObject wuqi_grass;
    public GameObject wuqi_boss;
    public GameObject wuqi_tui;
    public GameObject wuqi_model;
    public GameObject wuqijianqiao_model;
    public GameObject wuqijianqiao_model1;
    public GameObject wuqiqiang_model;
    public GameObject wuqiqianghb_model;
    public GameObject wuqidajian_model;
    public GameObject wuqidajianhb_model;

    /// <summary>
    /// Timers and clip references below start at the C# defaults (0, false or null) unless an
    /// initializer is written.
    /// </summary>
    float dazhongtime = 0;
    AnimationClip zhongjie1_dh;
    AnimationClip zhongjie2_dh;
    AnimationClip zhongjie3_dh;
    AnimationClip zhongjie4_dh;
    AnimationClip zhongjie5_dh;
    float zhuangtaiuitime;
    AnimationClip quan_kongzhonggongji1_dh;
    AnimationClip quan_kongputonggongji1_dh;
    AnimationClip quan_zhonggongji3_dh;
    AnimationClip quan_zhonggongji2_dh;
    AnimationClip quan_zhonggongji1_dh;
    AnimationClip quan_putonggongji4_dh;
    AnimationClip quan_putonggongji3_dh;
    AnimationClip quan_putonggongji2_dh;
    AnimationClip quan_putonggongji1_dh;
    AnimationClip xiatizi_dh;
    AnimationClip xiatiziover_dh;
    AnimationClip xiatiziloop2_dh;
    AnimationClip xiatiziloop_dh;
    AnimationClip shangtiziover_dh;
    AnimationClip shangtiziloop2_dh;
    AnimationClip shangtiziloop_dh;
    AnimationClip tizidaiji1_dh;
    AnimationClip tizidaiji2_dh;
    AnimationClip shangtizi_dh;
   
    AnimationClip nuhou_dh;
   
    AnimationClip cundang_dh;
    AnimationClip paoting_dh;
    AnimationClip dajianfangyufanji_dh;
    AnimationClip fangun_dh;
    AnimationClip qiangfangyuover_dh;
    AnimationClip qiangfangyufanji_dh;
    AnimationClip qiangfangyuxunhuan_dh;
    AnimationClip fangyuduoshan_dh;
    AnimationClip shiqu_dh;
    AnimationClip kaixiangzi_dh;
    AnimationClip zhuanshen_dh;
    AnimationClip zhuanshenpao_dh;
    bool texiaopd = false;
    /// <summary>
    /// Starts at 1, unlike the neighbouring timers, which start at 0.
    /// </summary>
    float xiaoshi_a = 1;
    float timexiaoshi = 0;

    /// <summary>
    /// Paired x/y values kept as instance fields, so each component instance starts from these
    /// numbers.
    /// </summary>
    float zuoshang2x = 390;
    float zuoshang2y = -550;
    float youxia2x = 234;
    float youxia2y = 2143;
    float jinengx = -1088;
    float jinengy = 67;
    float juesex = 3243;
    float juesey = 269;
    

    float toumingzuoshang1 = 0;
    int nummiss = 0;
    float misstimecc = 0;
    float chouhenhuanyuantime = 0;
    int bossgongjipd;
    int hundunpd=0;
    float hundunstarttime = 0;
    float hunduntouming=0;
    float hunduntouming1 = 0;
    bool zhengtuo_kounuqi = false;
    float huanwuqitime=0;
    bool attack1suole = false;
    bool dazhong_pz = false;
    bool attack2suole = false;
    bool attack3suole = false;
    bool attack4suole = false;
    bool attack5suole = false;
    public bool zhongjixulipd1;
    public bool zhongjixulipd2;
    public bool zhongjixulipd3;
    int zuhe2_1canying = 0; //挽踏
    int zuhe2_1canying2 = 0; //挽踏 剑影
    int zuhe2_1canying3 = 0; //挽踏  触发影
    int zuhe2_2canying = 0; //扫危舞 剑影
    int zuhe2_3canying = 0; //定风剑 剑影

    int zuhe3_1num = 0; //削花断玉
    bool anle = false;
    /// <summary>
    /// 剑影播放时间
    /// </summary>
    int zuhe3canying = 0;  
    int zuhe3canying2 = 0; 

    int zuhe4_2canying = 0; //菊花状态
    int toujilookone;
    int misscanying;
    int kongmisscanying = 0;
    float kongtimepd = 0; 
    int zhongjie1canying = 0; //九消

    bool zhongjie1dazhong = false;
    GameObject oldtarget;
    float qishoupd = 0;
    /// <summary>
    /// Static, so one value is shared by every instance of this component and is not reset when a
    /// new instance runs Start.
    /// </summary>
    public static int qishoupdccc = 0;
    bool pdqishou = false;
    int qishouhuanying = 0;
    int qishou2canying = 0; //起收影
    float qishou2shijian = 0;
    int zhongjilook = 0; //腾龙变招
    int luanwu1canying;
    public bool luanwu1bianzhao;
    int anle_luanwu1;
    int luanwu2canying;
    public bool luanwu2bianzhao;
    int dazhaocanying;
    int dazhao1num;
    bool pdxiapi = false;
    int xiapicanying = 0;
    int kongzuhecanying = 0;
    /// <summary>
    /// 防御部分
    /// </summary>
    float fangyupdbug = 0;

    /// <summary>
    /// Public with an initializer, so a value saved in the Inspector takes precedence over false.
    /// </summary>
    public bool fangfanzhong = false;

    float patizi_speed = 1.3f;
    float xiahuasudu = 1;

    /// <summary>
    /// ///枪
    /// </summary>
    bool qiang_attack1suole = false;
    bool qiang_attack2suole = false;
    bool qiang_attack3suole = false;
    bool qiang_attack4suole = false;

    /// <summary>
    /// The three public floats default to 1 in code but are serialized, so the scene or prefab
    /// value is the one used at runtime.
    /// </summary>
    public float xulishijian = 1;
    public float xulishijian_luanwu = 1;
    public float qiang_xulishijian = 1;

    public bool kongzhongjibianzhaopd = false;
    bool kongzhongjibianzhaopd1 = false;

    int tingdun1_1canying = 0;
    int tingdun1_2canying = 0;
    int tingdun1_3canying = 0;
    int tingdun2_1canying = 0;
    int tingdun2_2canying = 0;
    int tingdun3_1canying = 0;
    /// <summary>
    /// Starts at 1 while the sibling counters above start at 0.
    /// </summary>
    int sanduanfangfan = 1;

    int qiang_qishouhuanying = 0;
    int qiang_fangfancanying = 0;


    /// <summary>
    /// 大剑
    /// </summary>
    bool dajianfangfan_pd = false;
    public bool dajianzuhepd3;
    public bool dajianxulipd3;
    public bool dajianxulipd1;
    public bool dajianxulipd2;
    public bool dajianxulipd_kong;
    bool zhuanshenttpd = false;
    public bool dajianzuhepd1;
    public bool dajianzuhepd2;
    int zhongduangongji2canying = 0;
    float zhuantimepd = 0;


    float timelookxz = 0;
    /// <summary>
    /// If wuqi_model is unassigned when Start runs, both vectors stay at Vector3.zero.
    /// </summary>
    Vector3 wuqi_modelpos, wuqi_modelrot;
    /// <summary>
    /// Unity calls Start once, before this component's first FixedUpdate, so every clip below is
    /// registered before AttackUpdate first runs.
    /// </summary>
    void Start()
    {
        // ClampForever makes a finished clip hold its last frame instead of looping or snapping
        // back. It is set before any clip is added here.
        this.gameObject.GetComponent<Animation>().wrapMode = WrapMode.ClampForever;
        // Fixes the starting state regardless of the serialized value.
        state = Hero_Attack.attack0;
     

        // Each load follows one pattern: load a prefab from a Resources folder, take the default
        // clip of its Animation component, and add it under a string key. If the path does not
        // resolve, Resources.Load returns null, GetComponent throws a NullReferenceException, and
        // no line after it in Start runs. The clips after this one would then be missing.
        zhongjie1_dh = Resources.Load<GameObject>("xinjineng/fj@zhongjieji_KongZhong_1").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(zhongjie1_dh, "zhongjieji_KongZhong_1");


        // The second argument to AddClip, not the asset path, is the key for name-based Animation
        // lookups. For example, the asset "fangjin@shiqu" is reachable only as "shiqu".
        shiqu_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@shiqu").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(shiqu_dh, "shiqu");
        kaixiangzi_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@kaixiangzi").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(kaixiangzi_dh, "kaixiangzi");
        zhuanshen_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@zhuanshen").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(zhuanshen_dh, "zhuanshen");
        zhuanshenpao_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@paozhuanshen").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(zhuanshenpao_dh, "paozhuanshen");
        // These clips come from the "xinjineng" folder rather than "dongzuo/zhujuenew", but they
        // are registered the same way.
        fangyuduoshan_dh = Resources.Load<GameObject>("xinjineng/fangjin@jianfangyuduoshan").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(fangyuduoshan_dh, "jianfangyuduoshan");
        qiangfangyuxunhuan_dh = Resources.Load<GameObject>("xinjineng/fangjin@qiangfangyu_xunhuan").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(qiangfangyuxunhuan_dh, "qiangfangyu_xunhuan");
        qiangfangyufanji_dh = Resources.Load<GameObject>("xinjineng/fangjin@qiangfangyufanji").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(qiangfangyufanji_dh, "qiangfangyufanji");
        qiangfangyuover_dh = Resources.Load<GameObject>("xinjineng/fangjin@qiangfangyu_over").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(qiangfangyuover_dh, "qiangfangyu_over");
        fangun_dh = Resources.Load<GameObject>("xinjineng/fangjin@fangun").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(fangun_dh, "fangun");
        dajianfangyufanji_dh = Resources.Load<GameObject>("xinjineng/fangjin@dajianfangyufanji").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(dajianfangyufanji_dh, "dajianfangyufanji");
        paoting_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@paoting").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(paoting_dh, "paoting");
        cundang_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@cundang").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(cundang_dh, "cundang");
        // The key differs from the asset suffix here. The asset "fangjin@nuhou" is registered as
        // "zhouyin_nuhou", so a lookup by "nuhou" would find nothing.
        nuhou_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@nuhou").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(nuhou_dh, "zhouyin_nuhou");
        // UnityEngine.Object's bool conversion is false both for null and for a destroyed object,
        // so the capture is skipped in either case.
        if (wuqi_model)
        {
            // Local values are relative to the parent transform and are stored as Vector3 structs,
            // so later moves of the model do not change these saved values.
            wuqi_modelpos = wuqi_model.transform.localPosition;
            wuqi_modelrot = wuqi_model.transform.localEulerAngles;
        }
        // In this group the asset suffix does not always match the key. "fangjin@shangtizi" is
        // registered as "shangtizi_loop", while "fangjin@daiji_shangtizi" keeps its suffix as
        // "daiji_shangtizi".
        shangtizi_dh = Resources.Load<GameObject>("dongzuo/tizi/fangjin@daiji_shangtizi").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(shangtizi_dh, "daiji_shangtizi");
        tizidaiji1_dh = Resources.Load<GameObject>("dongzuo/tizi/fangjin@tizidaiji1").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(tizidaiji1_dh, "tizidaiji1");
        tizidaiji2_dh = Resources.Load<GameObject>("dongzuo/tizi/fangjin@tizidaiji2").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(tizidaiji2_dh, "tizidaiji2");
        // The loop2 and over keys pair with the loop key above. Each comes from a separate asset
        // whose suffix adds "2" or "_daiji".
        shangtiziloop_dh = Resources.Load<GameObject>("dongzuo/tizi/fangjin@shangtizi").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(shangtiziloop_dh, "shangtizi_loop");
        shangtiziloop2_dh = Resources.Load<GameObject>("dongzuo/tizi/fangjin@shangtizi2").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(shangtiziloop2_dh, "shangtizi_loop2");
        shangtiziover_dh = Resources.Load<GameObject>("dongzuo/tizi/fangjin@shangtizi_daiji").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(shangtiziover_dh, "shangtizi_over");
        // These mirror the four clips above, with "xia" in place of "shang" in both the asset
        // names and the keys.
        xiatiziloop_dh = Resources.Load<GameObject>("dongzuo/tizi/fangjin@xiatizi").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(xiatiziloop_dh, "xiatizi_loop");
        xiatiziloop2_dh = Resources.Load<GameObject>("dongzuo/tizi/fangjin@xiatizi2").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(xiatiziloop2_dh, "xiatizi_loop2");
        xiatiziover_dh = Resources.Load<GameObject>("dongzuo/tizi/fangjin@xiatizi_daiji").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(xiatiziover_dh, "xiatizi_over");
        xiatizi_dh = Resources.Load<GameObject>("dongzuo/tizi/fangjin@daiji_xiatizi").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(xiatizi_dh, "daiji_xiatizi");
        // In the quanfa group every key equals the text after "@" in its path. For example,
        // "fangjin@quan_putonggongji1" becomes "quan_putonggongji1".
        quan_putonggongji1_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_putonggongji1").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(quan_putonggongji1_dh, "quan_putonggongji1");
        quan_putonggongji2_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_putonggongji2").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(quan_putonggongji2_dh, "quan_putonggongji2");
        quan_putonggongji3_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_putonggongji3").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(quan_putonggongji3_dh, "quan_putonggongji3");
        quan_putonggongji4_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_putonggongji4").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(quan_putonggongji4_dh, "quan_putonggongji4");
        quan_zhonggongji1_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zhonggongji1").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(quan_zhonggongji1_dh, "quan_zhonggongji1");
        quan_zhonggongji2_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zhonggongji2").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(quan_zhonggongji2_dh, "quan_zhonggongji2");
        quan_zhonggongji3_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_zhonggongji3").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(quan_zhonggongji3_dh, "quan_zhonggongji3");
        // The two "kong" clips are loaded last, so a failed load before them leaves both
        // unregistered.
        quan_kongputonggongji1_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_kongputonggongji1").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(quan_kongputonggongji1_dh, "quan_kongputonggongji1");
        quan_kongzhonggongji1_dh = Resources.Load<GameObject>("dongzuo/quanfa/fangjin@quan_kongzhonggongji1").GetComponent<Animation>().clip;
        this.gameObject.GetComponent<Animation>().AddClip(quan_kongzhonggongji1_dh, "quan_kongzhonggongji1");
    }
   

    /// <summary>
    /// FixedUpdate runs on the fixed physics timestep, not once per rendered frame, so it can run
    /// zero, one or several times in a frame. Timers advanced in it should use Time.fixedDeltaTime.
    /// </summary>
    private void FixedUpdate()
    {
        // All per-tick attack logic goes through this single call; nothing else here runs each
        // step.
        AttackUpdate();
       
    }
}
