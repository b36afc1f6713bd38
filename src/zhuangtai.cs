/*
 * Keeps the shared player, equipment, difficulty and scene state of a session in static fields
 * hosted by one MonoBehaviour, and derives combat numbers from them every frame. Start runs once
 * per scene load: it empties the tracked object list, resets per-scene flags and timers, sets the
 * difficulty tier and a roguelike layout index from the scene name, loads drop, skill-book, skin
 * and effect prefabs, and registers itself as Instance. Update then ticks timers, settles which
 * ornament flags stay set, drives cursor and stick settings, awards weapon mastery, and recomputes
 * attack, defence, health and anger limits in a fixed order. Because the derived values are
 * rebuilt each Update from the public static inputs, a change to those inputs takes effect on the
 * next frame.
 */
using System.Collections.Generic;
using UnityEngine;
using ralretix;
using UnityEngine.SceneManagement;
using System;
using InControl;

/// <summary>
/// Most members are static, so their values outlive scene loads; only the few instance fields, such
/// as the autosave, mastery and bamboo survival timers, start fresh with each new component.
/// </summary>
public class zhuangtai : MonoBehaviour
{
    public static float ysbs = 0.25f;
    public static float ysbs_zhongli = 4.0f;
    /// <summary>
    /// Update sets this to 0.25 while any tier flag in the ornament clearing check is 1, and back
    /// to 0 otherwise.
    /// </summary>
    public static float meimeijian = 0;
    /// <summary>
    /// 武器的防御数值
    /// </summary>
    public static float dundao = 0.9f;
    public static int xueji_xueliang = 8;
    public static float jian_speed = 0.88f;
    public static float dajian_speed = 0.94f;
    private bool shoubingjishipd = false;
    /// <summary>
    /// 随机roguelike场景
    /// </summary>
    public static int roguelikesuiji = 0;
    /// <summary>
    /// Starts at -1, outside the 0 to 2 range that Random.Range(0, 3) returns, so the first
    /// roguelike Start never rerolls: roguelikesuiji 0 differs from -1, is kept, and is then copied
    /// here.
    /// </summary>
    public static int roguelikeold = -1;
    public static int huanrennum = 0;
    public static bool dazhaoui = false;
    public static string loadname = "";
    public static string chushijindu = "true";
    public static bool budiao = false;
    public static bool gameover, battleover, jinengjuese;
    public static int chusehp;
    // Set each frame by item.cs: whether each item icon object is in the scene.
    public static bool aiduanlucrystal, aiduanlucrystalmie, bikssgswilu_, bikssgswilu_mie, bingxikongmoshisp,
            bingxikongmoshispmie, caiji, chadi, chanzi, chudi, faren, fenglingcao, fenglingcaomie,
            fengzhijiejingm, fengzhijiejingm_mie, futou, gaozi, guaiyadenneizang, guaiyadenneizg_mie, gutou,
            gutoumie, heririecao_, heririecaomie_, hongshenmu, hongshenmumie, hudiedefense_mie, hudiedefensei_,
            jingjinm, jingjinm_mie, kaluwakuang, kaluwakuang_mie, konglutumao, konglutumaomie, liandao, lietushi,
            lietushi_mie, linmu, linmumie, maoercao, maoercaomie, minggetaixian_, minggetaixian_mie, mohe,
            mohemie, mohesp, mohespmie, mojiao, mojiaomie, muligengen_, muligengen_mie, qiannianitie,
            qiannianitie_mie, qiannianitong, qiannianitong_mie, qiheibandian, qiheibandianmie, shendaojinshu,
            shendaojinshumie, shenmu_mie, shenmum, shoushou, shoushoumie, sidiangenghua, sidiangenghuamie, sigao,
            sigaomie, sixingshewu, sixingshewu_mie, tuzipipi_, wajue, xiaohao, xiushifen, xiushifenmie, xueshi,
            xueshimie, xueshisp, xueshispmie, yaocao, yueguangcao, yueguangcaomie, yueguangshi, yueguangshifen,
            yueguangshifenmie, yueguangshimie, yumao, yumaomie, yuyanjo_, yuyanjo_mie, zhakongdieyc,
            zhakongdieycmie, zhuangbeicaiji, zhuangbeigongju, zhuangbeikanfa, zhuangbeiwajue;
    //判断是否使用默认键鼠模式还是手柄模式
    public static bool shoubing = false;
    public static float life_nan2 = 100f;
    public static float lifemax_nan2 = 100f;
    public static float lifeadd_nan2 = 0;
    public static float nuqiadd_nan2 = 0;
    public static float nuqi_nan2 = 20f;
    public static int gongjiadd_nan2 = 0;
    public static float fangyuadd_nan2 = 1f;
    public static float rumo = 0.5f;
    /// <summary>
    /// Update clamps this into 0..lifemax_nan1 each frame, but lifemax_nan1 is recomputed later in
    /// the same Update, so the clamp uses the previous frame's maximum.
    /// </summary>
    public static float life_nan1 = 100f;
    public static float lifemax_nan1 = 100f;
    /// <summary>
    /// The initial 120 is above the default maximum of 100; the first Update clamps it down to
    /// nuqimax_nan1.
    /// </summary>
    public static float nuqi_nan1 = 120f;
    /// <summary>
    /// Rebuilt at the end of every Update from the base value, the anger skill terms, 10 per
    /// citiao16 and 20 more when any ornament flag is set.
    /// </summary>
    public static float nuqimax_nan1 = 100f;
    /// <summary>
    /// While positive, Update counts it down in real seconds and holds nuqi_nan1 at its maximum;
    /// Start resets it to 0.
    /// </summary>
    public static float nuqiwuxian_time = 0;
    public static float gongjiadd_nan1 = 0;
    public static float gongjiqianli_nan1 = 0;
    /// <summary>
    /// A percentage: Update builds it as the weapon conversion rate times 100 plus 10 per citiao3,
    /// so 0.06 with citiao3 = 2 gives 26, and forces 100 under the citiao4, citiao5 or citiao8
    /// conditions.
    /// </summary>
    public static float gongjiqianlizhuanhualv_nan1 = 0;
    public static float fangyuadd_nan1 = 1f;
    /// <summary>
    /// Damage-taken multiplier before difficulty scaling: 1 minus the armour and defence-skill
    /// terms, so more armour gives a smaller value.
    /// </summary>
    public static float fangyuli = 1f;
    /// <summary>
    /// Difficulty factor chosen by hard and raised in the bamboo scene by survival time; Update
    /// multiplies it into fangyuadd_nan1.
    /// </summary>
    public static float fangyu_diaoxue = 1f;
    public static float lifeadd_nan1 = 0;
    public static float nuqiadd_nan1 = 0;
    public static float tili_huifuspeed = 10f;
    public static float tili_xiaohaobs = 2f;
    /// <summary>
    /// When positive, like baozou, it makes Update scale fangyuadd_nan1 by 0.58.
    /// </summary>
    public static float alt_antime = 0;
    /// <summary>
    /// Overwritten every Update from the primary or secondary weapon values times 1.58, so these
    /// initial numbers last only until the first frame.
    /// </summary>
    public static float wuqi_gongjili = 15f;
    public static float wuqi_gongjiqianli = 33f;
    public static float wuqi_gongjiqianli_zhuanhualv = 0.06f;
    /// <summary>
    /// Raw primary weapon stats; Update scales attack and potential by 1.58 but copies the
    /// conversion rate unchanged.
    /// </summary>
    public static float zhuwuqi_gongjili = 0;
    public static float zhuwuqi_gongjiqianli = 0;
    public static float zhuwuqi_gongjiqianli_zhuanhualv = 0;
    public static float fuwuqi_gongjili = 0;
    public static float fuwuqi_gongjiqianli = 0;
    public static float fuwuqi_gongjiqianli_zhuanhualv = 0;
    /// <summary>
    /// Armour defence used when the per-frame roll misses; zhuangbei_fangyuqianli is used when it
    /// hits.
    /// </summary>
    public static float zhuangbei_fangyuli = 22f;
    public static float zhuangbei_fangyuqianli = 30f;
    /// <summary>
    /// Chance of using the potential value: Update compares Random.Range(0, 100), an integer from 0
    /// to 99, with this times 100, so 0.18 accepts 0 to 18, which is 19 of the 100 outcomes.
    /// </summary>
    public static float zhuangbei_fangyuqianli_zhuanhualv = 0.18f;
    /// <summary>
    /// Chooses which weapon's stats Update copies into the wuqi_ fields; Start forces true in the
    /// tutorial scene.
    /// </summary>
    public static bool zhuwuqipd = true;
    public static int zhuangbei_zhuwuqi = 101;
    public static int zhuangbei_fuwuqi = 201;
    public static int zhuangbei_fuzhuang = 0;
    public static int zhuangbei_shoutao = 0;
    public static int zhuangbei_xiezi = 0;
    public static int zhuangbei_maozi = 0;
    /// <summary>
    /// Base of lifemax_nan1; Start resets it to 100 on every scene load, as it does nuqi_jichu.
    /// </summary>
    public static float life_jichu = 100f;
    /// <summary>
    /// Set in Update to 6 per shixue_shengming1 level when that level is 0 to 10; outside that
    /// range the last value stays.
    /// </summary>
    public static float life_shixue1 = 0;
    public static float life_shixue2 = 0;
    public static float nuqi_jichu = 100f;
    public static float nuqi_shixue1 = 0;
    public static float nuqi_shixue2 = 0;
    /// <summary>
    /// Update sets 3 per shixue_gongji1 level and 5 per shixue_gongji2 level, each only for levels
    /// 0 to 5, so levels 2 and 1 give 6 and 5.
    /// </summary>
    public static float gongji_shixue1 = 0;
    public static float gongji_shixue2 = 0;
    /// <summary>
    /// Update sets 5 per shixue_fangyu1 level and 16 per shixue_fangyu2 level for levels 0 to 5;
    /// each point subtracts 0.0005 from fangyuli.
    /// </summary>
    public static float fangyu_shixue1 = 0;
    public static float fangyu_shixue2 = 0;
    public static int shixue_shengming1 = 0;
    public static int shixue_shengming2 = 0;
    public static int shixue_nuqi1 = 0;
    public static int shixue_nuqi2 = 0;
    public static int shixue_gongji1 = 0;
    public static int shixue_gongji2 = 0;
    public static int shixue_fangyu1 = 0;
    public static int shixue_fangyu2 = 0;
    public static int shixue_baoqi = 1;
    public static int shixue_tiaodao = 1;
    public static int shixue_gujueyutianpo = 1;
    public static int shixue_ansha = 0;
    public static int shixue_powu = 0;
    public static int shixue_pomu = 0;
    public static int shixue_fuhuo = 0;
    public static int shixue_zhonggongji = 0;
    public static int shixue_zidanshijian = 0;
    public static int shixue_fanji = 0;
    public static int shixue_baozou = 1;
    public static int shixue_longhou = 0;
    public static int shixue_sanlianji = 0;
    public static int shixue_hudun = 0;
    public static int shixue_fenshen = 0;
    public static int shixue_taiyangquan = 0;
    public static int shixue_jiguang = 0;
    public static int shixue_yunshi = 0;
    public static int shixue_xishou = 0;
    public static int shixue_zanting = 0;
    public static int shixue_feibiao = 0;
    /// <summary>
    /// Levels 0 to 5 map to hard_zhangnu 0, 0.1, 0.15, 0.2, 0.25 and 0.3 while hard is 1 to 6.
    /// </summary>
    public static int shixue_daguaizhangnuqi = 0;
    /// <summary>
    /// Levels 0 to 5 set the passive anger regen from 0.6 per second up in 0.05 steps to 0.85; any
    /// other value adds no base regen.
    /// </summary>
    public static int shixue_zhangnuqi = 0;
    /// <summary>
    /// Start sets 1 in fenjidi4 and fenjidi5, 0 outside fenjidi2 to fenjidi5, and leaves it
    /// unchanged in fenjidi2 and fenjidi3.
    /// </summary>
    public static int shixue_bianshen = 0;
    public static int shixue_zidongshanbi = 0;
    public static int shixue_fangfanhuixue = 0;
    public static int shixue_hejiu = 0;
    public static float life_nv1 = 0.001f;
    public static float lifemax_nv1 = 100f;
    public static float lifeadd_nv1 = 0;
    public static float nuqiadd_nv1 = 0;
    public static float nuqi_nv1 = 20f;
    public static int gongjiadd_nv1 = 0;
    public static float fangyuadd_nv1 = 1f;
    public static float life_nv2 = 0.001f;
    public static float lifemax_nv2 = 100f;
    public static float lifeadd_nv2 = 0;
    public static float nuqiadd_nv2 = 0;
    public static float nuqi_nv2 = 20f;
    public static int gongjiadd_nv2 = 0;
    public static float fangyuadd_nv2 = 1f;
    /// <summary>
    /// Update lifts negative values to 0; there is no upper clamp here.
    /// </summary>
    public static int jingyuan = 2500;
    public static int ziyuan_youhengshi = 0;
    public static int ziyuan_Xlx_diaoluo = 0;
    public static int ziyuan_Garrovel_diaoluo = 0;
    public static int ziyuan_Shixue_diaoluo = 0;
    public static int ziyuan_shengtiekuai = 0;
    public static int ziyuan_suimabu = 0;
    public static int ziyuan_yilongmenyaoshi = 0;
    public static int menyaoshi = 0;
    public static int lingxubaoshi = 0;
    public static int ziyuan_yumi = 0;
    public static int ziyuan_Zlx_diaoluo = 0;
    public static int ziyuan_Dmy_diaoluo = 0;
    public static int jiu = 0;
    /// <summary>
    /// Difficulty tier read by the damage, anger and defence tables for values 1 to 6; Update
    /// raises 0 or less to 1, and a value above 6 leaves those tables at their last results.
    /// </summary>
    public static int hard = 4;
    /// <summary>
    /// Chosen each Update from the hard pair (1–2, 3–4, 5–6) and the weapon group; shipin3 outside
    /// network play replaces it with a fixed value.
    /// </summary>
    public static float hard_shanghai = 1f;
    /// <summary>
    /// Derived from shixue_daguaizhangnuqi each Update while hard is 1 to 6.
    /// </summary>
    public static float hard_zhangnu = 1f;
    public static int jian_putonggongji = 1;
    public static int jian_zhonggongji = 1;
    public static int jian_zuhe2 = 0;
    public static int jian_zuhe3 = 0;
    public static int jian_zuhe4 = 0;
    public static int jian_zhonggongji_zuhe1 = 0;
    public static int jian_zhonggongji_zuhe2 = 0;
    public static int jian_kongputonggongji = 1;
    public static int jian_kongzhonggongji = 1;
    public static int jian_kongzuhe1 = 0;
    public static int jian_kongxiapi = 0;
    public static int jian_qinggongjixuli = 0;
    public static int jian_zhonggongjixuli = 0;
    public static int jian_shanbigongji = 0;
    public static int jian_fangyufanji = 0;
    public static int qiang_putonggongji = 1;
    public static int qiang_zhonggongji = 1;
    public static int qiang_tingdungongji1 = 0;
    public static int qiang_tingdungongji2 = 0;
    public static int qiang_tingdungongji3 = 0;
    public static int qiang_zhonggongji_tingdungongji = 0;
    public static int qiang_kongputonggongji = 1;
    public static int qiang_kongzhonggongji = 1;
    public static int qiang_kongtingdungongji1 = 0;
    public static int qiang_zhonggongjixuli = 0;
    public static int qiang_shanbigongji = 0;
    public static int dajian_putonggongji = 1;
    public static int dajian_zhonggongji = 1;
    public static int dajian_zhonggongjixuli = 0;
    public static int dajian_zhongduangongji1 = 0;
    public static int dajian_zhongduangongji2 = 0;
    public static int dajian_zhongduangongji3 = 0;
    public static int dajian_kongputonggongji = 1;
    public static int dajian_kongzhonggongji = 1;
    public static int dajian_kongzhonggongjixuli = 0;
    public static int dajian_shanbigongji = 0;
    public static int quan_putonggongji = 1;
    public static int quan_zhonggongji = 1;
    public static int quan_zuhe1 = 0;
    public static int quan_zuhe2 = 0;
    public static int quan_zuhe3 = 0;
    public static int quan_zuhe4 = 0;
    public static int quan_zuhe5 = 0;
    public static int quan_kongputonggongji = 1;
    public static int quan_kongzhonggongji = 1;
    public static int quan_shanbigongji = 0;
    public static int quan_zhua = 0;
    public static int quan_shanbi = 1;
    public static int chengjiu_pohuai = 0;
    public static int chengjiu_diaocha = 0;
    public static int chengjiu_jingyuan = 0;
    public static int chengjiu_youhengshi = 0;
    public static int chengjiu_diaokengli = 0;
    public static int chengjiu_liandaozhen1 = 0;
    public static int chengjiu_liandaozhen2 = 0;
    public static int chengjiu_kaibaoxiang = 0;
    public static int chengjiu_duoshan = 0;
    public static int chengjiu_fangyu = 0;
    public static int chengjiu_ansha = 0;
    public static int chengjiu_powu = 0;
    public static int chengjiu_pomu = 0;
    public static int chengjiu_jingdongxunluo = 0;
    public static int chengjiu_jingyingguai = 0;
    public static int chengjiu_huodeqiang = 0;
    public static int chengjiu_huodedajian = 0;
    public static int chengjiu_jianjinengall = 0;
    public static int chengjiu_qiangjinengall = 0;
    public static int chengjiu_dajianjinengall = 0;
    public static int chengjiu_caidan1 = 0;
    public static bool quanping = true;
    //静态单例
    private static zhuangtai _instance;
    /// <summary>
    /// Static accessor over _instance; Start assigns the current component, so a read before that
    /// Start returns whatever was stored earlier, possibly null.
    /// </summary>
    public static zhuangtai Instance
    {
        get
        {
            return _instance;
        }
        set
        {
            _instance = value;
        }
    }
    /// <summary>
    /// 强化版雪晶
    /// </summary>
    public static GameObject xuejitexiao_new1;
    /// <summary>
    /// 穿透雪晶
    /// </summary>
    public static GameObject xuejitexiao_new2;
    /// <summary>
    /// 水晶附魔
    /// </summary>
    public static GameObject xuejitexiao_new3;
    /// <summary>
    /// 冰晶
    /// </summary>
    public static GameObject xuejitexiao_new4;
    /// <summary>
    /// 燃晶
    /// </summary>
    public static GameObject xuejitexiao_new5;
    /// <summary>
    /// 光晶
    /// </summary>
    public static GameObject xuejitexiao_new6;
    /// <summary>
    /// 银晶
    /// </summary>
    public static GameObject xuejitexiao_new7;
    /// <summary>
    /// 电击强化晶
    /// </summary>
    public static GameObject xuejitexiao_new8;
    /// <summary>
    /// 水晶减伤
    /// </summary>
    public static GameObject xuejitexiao_new9;
    /// <summary>
    /// 字符的字体，免得每次新创建文字的时候都加载一次
    /// </summary>
    public static Font xingkai;
    /// <summary>
    /// 随机掉落的物品物体
    /// 0 晶元
    /// 1 加血
    /// 2 恢复怒气
    /// </summary>
    public static GameObject[] suijiziyuan = new GameObject[3];
    /// <summary>
    /// Loaded from Resources in Start; the as cast leaves it null if the asset is missing or is not
    /// a GameObject.
    /// </summary>
    public static GameObject suijizhuangbei;
    /// <summary>
    /// Its length depends on the scene: 13 for cj dilao, 21 for the shangu variants, 12 for
    /// fenjidi, 12 for the bamboo scene and 21 otherwise, so code picking from it must use Length
    /// rather than a fixed count.
    /// </summary>
    public static GameObject[] suijijinengshu;
    /// <summary>
    /// 支持1280分辨率
    /// </summary>
    public static bool zhichi1280 = false;
    public static int fenbianlvduqu = 0;
    public static int oldscreenwidth = 0;
    public static int oldscreenheight = 0;
    Resolution[] resolutions = null;
    float[] Ypos = null;
    /// <summary>
    /// Stops FMOD playback through the helper whenever this component is destroyed, which includes
    /// unloading its scene.
    /// </summary>
    private void OnDestroy()
    {
        ralretix.FmodHelp.Stop();
    }
    /// <summary>
    /// Game-time counters advanced in Update by 1.5 times the frame step; shijianleijia feeds
    /// pingjia_shijian.
    /// </summary>
    public static float shijianleijia = 0.0f;
    public static float shijianleijia_all = 0.0f;
    public GameObject tck;
    public GameObject tck1;
    public static int totalPlayingTime;
    public static int remainRestTime;
    private float nuqi_nan1_old = 0;
    private float nuqi_nan2_old = 0;
    private float nuqiyanzhengtime = 0;
    /// <summary>
    /// Mastery cooldown: grows 0.8 per second and a hit awards mastery only once it exceeds 1, so
    /// awards are at least 1.25 seconds apart.
    /// </summary>
    private float shuliandunum;
    /// <summary>
    /// When true, Update skips the weapon mastery award entirely.
    /// </summary>
    public bool shilianchangpd;
    /// <summary>
    /// Seconds since this component started, counted up to about 5; it is set to 10 once the
    /// autosave window is handled so the save runs at most once per scene.
    /// </summary>
    private float yuncundangtime;
    /// <summary>
    /// Seconds alive in the bamboo scene without pause, QTE or dialog; from 150 seconds on,
    /// thresholds in Update raise fangyu_diaoxue.
    /// </summary>
    private float zhulin_busitime;
    private void Start()
    {
        for (int i = 0; i < zhuangtai.houzi_all.Count; i++) {
            zhuangtai.houzi_all.Remove (zhuangtai.houzi_all[i]);
        }
        // Empties the shared static list at each scene start so it does not carry references from
        // the previous scene.
        zhuangtai.houzi_all.Clear ();
        // Registers this component as the shared Instance; scripts that read Instance earlier in
        // the same frame still see the previous value.
        Instance = this;
        //初始化记录到时间
        wupindiaoluo_time = 0.0f;
        //记录场景的名称
        cjname = SceneManager.GetActiveScene().name;
        // The tutorial always starts on the primary weapon.
        if (cjname == "sence_xinshoujiaoxue") {
            //初始化是不是主武器，设定是主武器
            zhuwuqipd = true;
        }
        // The bamboo scene flags the first-scene UI and reinitialises DataMgr before any other
        // setup here.
        if (cjname == "sence_zhulindaroubo") {
            UI_FirstScene.quitFromBambooMode = true;
            DataMgr.Instance.Init ();
        }
        // Clears interaction and mode flags that otherwise survive scene loads as statics, so a
        // QTE, dialog, pause, UI or transformation state left in the previous scene does not carry
        // into this one.
        meimeipd = false;
        QTEpd = false;
        duihuapd = false;
        duihuapd_net = false;
        //判断暂停状态
        Zantingpd = false;
        //判断当前场景是否在ui界面状态
        ui = false;
        qiboss = false;
        biangou = false;
        biandagou = false;
        fjjiansu = 1.0f;
        meimozise = false;
        yincangshubiao = false;
        chentupd = 1;
        // -99 keeps the shield path inactive, since Update only zeroes defence and blocks anger
        // regen when fanghuzhaonum is above 0; baozou 0 likewise re-enables passive regen.
        fanghuzhaonum = -99;
        baozou = 0;
        zhulin_zhanji = 0;
        zhulin_liansha = 0;
        zhulin_busitime = 0;
        // Zeroing these countdowns means Update will not hold shipin7, shipin8 or shipin3 at 1 in
        // the new scene from leftover time.
        datoutime = 0;
        dashoutime = 0;
        // Base health and anger return to 100, and the second attack and defence skill terms to 0,
        // on every load; Update rebuilds the skill terms from their levels on the first frame.
        life_jichu = 100;
        nuqi_jichu = 100;
        gongji_shixue2 = 0;
        fangyu_shixue2 = 0;
        nuqiwuxian_time = 0;
        gongjifanbeitime = 0;
        PersonHit_nan1.hfzhanbai = false;
        FjEffect.misstimecc = 0;
        // The two checks together give three outcomes: 1 in fenjidi4 and fenjidi5, unchanged in
        // fenjidi2 and fenjidi3, and 0 everywhere else.
        if ((cjname != "sence_fenjidi5") && (cjname != "sence_fenjidi4") && (cjname != "sence_fenjidi3") && (cjname != "sence_fenjidi2"))
        {
            shixue_bianshen = 0;
        }
        if ((cjname == "sence_fenjidi5") || (cjname == "sence_fenjidi4"))
        {
            shixue_bianshen = 1;
        }
        // Forces one garbage collection at scene start, before the Resources loads below.
        System.GC.Collect();
        //根据画质等级设定
        if (QualitySettings.GetQualityLevel() == 0)
        {
            // shezhi mirrors the quality level for levels 0 to 5 and any other level leaves the
            // previous value; Update repeats this each frame so a settings change applies without
            // reloading.
            shezhi = 0;
        }
        else if (QualitySettings.GetQualityLevel() == 1)
        {
            shezhi = 1;
        }
        else if (QualitySettings.GetQualityLevel() == 2)
        {
            shezhi = 2;
        }
        else if (QualitySettings.GetQualityLevel() == 3)
        {
            shezhi = 3;
        }
        else if (QualitySettings.GetQualityLevel() == 4)
        {
            shezhi = 4;
        }
        else if (QualitySettings.GetQualityLevel() == 5)
        {
            shezhi = 5;
        }
        // Resets any slowdown from the previous scene, including the low frame-rate scaling
        // applied in Update.
        Time.timeScale = 1f;
        // Update clears xuetiao_zhujue.zhongjiejiui whenever gamenum is not 2, so this value keeps
        // it cleared from the start.
        maincc.gamenum = 1;
        // Each Resources.Load with as GameObject yields null for a missing asset, so drop code
        // should expect null entries.
        suijiziyuan[0] = Resources.Load("diaoluo/diaoluo_jingyuan") as GameObject;
        suijiziyuan[1] = Resources.Load("diaoluo/diaoluo_jiaxue") as GameObject;
        suijiziyuan[2] = Resources.Load("diaoluo/diaoluo_nuqi") as GameObject;
        suijizhuangbei = Resources.Load("diaoluo/diaoluo_suijizhuangbei") as GameObject;
        //技能包
        if (this.gameObject.GetComponent<huamianshizhe_shixueyin>().cj == "dilao")
        {
            // The table is chosen from the cj string of the huamianshizhe_shixueyin component,
            // which must exist on this GameObject or the read of cj throws; the scene name is
            // tested only when no cj branch matches.
            suijijinengshu = new GameObject[13];
            suijijinengshu[0] = Resources.Load("diaoluo/diaoluo_shixue_shengming1") as GameObject;
            suijijinengshu[1] = Resources.Load("diaoluo/diaoluo_shixue_gongji1") as GameObject;
            suijijinengshu[2] = Resources.Load("diaoluo/diaoluo_shixue_fangyu1") as GameObject;
            suijijinengshu[3] = Resources.Load("diaoluo/diaoluo_shixue_nuqi1") as GameObject;
            suijijinengshu[4] = Resources.Load("diaoluo/diaoluo_shixue_jiu") as GameObject;
            suijijinengshu[5] = Resources.Load("diaoluo/diaoluo_shixue_gujueyutianpo") as GameObject;
            suijijinengshu[6] = Resources.Load("diaoluo/diaoluo_shixue_pomu") as GameObject;
            suijijinengshu[7] = Resources.Load("diaoluo/diaoluo_shixue_zhonggongji") as GameObject;
            suijijinengshu[8] = Resources.Load("diaoluo/diaoluo_shixue_fanji") as GameObject;
            suijijinengshu[9] = Resources.Load("diaoluo/diaoluo_shixue_baozou") as GameObject;
            suijijinengshu[10] = Resources.Load("diaoluo/diaoluo_shixue_baoqi") as GameObject;
            suijijinengshu[11] = Resources.Load("diaoluo/diaoluo_shixue_daguaizhangnuqi") as GameObject;
            suijijinengshu[12] = Resources.Load("diaoluo/diaoluo_shixue_zhangnuqi") as GameObject;
        }
        else if ((this.gameObject.GetComponent<huamianshizhe_shixueyin>().cj == "shangu") || (this.gameObject.GetComponent<huamianshizhe_shixueyin>().cj == "shangu_huanghun") || (this.gameObject.GetComponent<huamianshizhe_shixueyin>().cj == "shangu_yingziyuan"))
        {
            // The shangu, shangu_huanghun and shangu_yingziyuan cases share one 21-entry table
            // that differs from the default table only at index 15.
            suijijinengshu = new GameObject[21];
            suijijinengshu[0] = Resources.Load("diaoluo/diaoluo_shixue_shengming1") as GameObject;
            suijijinengshu[1] = Resources.Load("diaoluo/diaoluo_shixue_gongji1") as GameObject;
            suijijinengshu[2] = Resources.Load("diaoluo/diaoluo_shixue_fangyu1") as GameObject;
            suijijinengshu[3] = Resources.Load("diaoluo/diaoluo_shixue_nuqi1") as GameObject;
            suijijinengshu[4] = Resources.Load("diaoluo/diaoluo_shixue_baoqi") as GameObject;
            suijijinengshu[5] = Resources.Load("diaoluo/diaoluo_shixue_gujueyutianpo") as GameObject;
            suijijinengshu[6] = Resources.Load("diaoluo/diaoluo_shixue_powu") as GameObject;
            suijijinengshu[7] = Resources.Load("diaoluo/diaoluo_shixue_pomu") as GameObject;
            suijijinengshu[8] = Resources.Load("diaoluo/diaoluo_shixue_fuhuo") as GameObject;
            suijijinengshu[9] = Resources.Load("diaoluo/diaoluo_shixue_zhonggongji") as GameObject;
            suijijinengshu[10] = Resources.Load("diaoluo/diaoluo_shixue_zidanshijian") as GameObject;
            suijijinengshu[11] = Resources.Load("diaoluo/diaoluo_shixue_fanji") as GameObject;
            suijijinengshu[12] = Resources.Load("diaoluo/diaoluo_shixue_baozou") as GameObject;
            suijijinengshu[13] = Resources.Load("diaoluo/diaoluo_shixue_longhou") as GameObject;
            suijijinengshu[14] = Resources.Load("diaoluo/diaoluo_shixue_feibiao") as GameObject;
            suijijinengshu[15] = Resources.Load("diaoluo/diaoluo_shixue_jiu") as GameObject;
            suijijinengshu[16] = Resources.Load("diaoluo/diaoluo_shixue_zhangnuqi") as GameObject;
            suijijinengshu[17] = Resources.Load("diaoluo/diaoluo_shixue_xueling") as GameObject;
            suijijinengshu[18] = Resources.Load("diaoluo/diaoluo_shixue_jiguang") as GameObject;
            suijijinengshu[19] = Resources.Load("diaoluo/diaoluo_shixue_yunshi") as GameObject;
            suijijinengshu[20] = Resources.Load("diaoluo/diaoluo_shixue_zanting") as GameObject;
        }
        else if (this.gameObject.GetComponent<huamianshizhe_shixueyin>().cj == "fenjidi")
        {
            // This table has no basic stat books and is the only one here with the xishou, hudun,
            // zidongshanbi and fangfanqianghua entries.
            suijijinengshu = new GameObject[12];
            suijijinengshu[0] = Resources.Load("diaoluo/diaoluo_shixue_jiu") as GameObject;
            suijijinengshu[1] = Resources.Load("diaoluo/diaoluo_shixue_zidanshijian") as GameObject;
            suijijinengshu[2] = Resources.Load("diaoluo/diaoluo_shixue_longhou") as GameObject;
            suijijinengshu[3] = Resources.Load("diaoluo/diaoluo_shixue_daguaizhangnuqi") as GameObject;
            suijijinengshu[4] = Resources.Load("diaoluo/diaoluo_shixue_xueling") as GameObject;
            suijijinengshu[5] = Resources.Load("diaoluo/diaoluo_shixue_yunshi") as GameObject;
            suijijinengshu[6] = Resources.Load("diaoluo/diaoluo_shixue_zanting") as GameObject;
            suijijinengshu[7] = Resources.Load("diaoluo/diaoluo_shixue_xishou") as GameObject;
            suijijinengshu[8] = Resources.Load("diaoluo/diaoluo_shixue_hudun") as GameObject;
            suijijinengshu[9] = Resources.Load("diaoluo/diaoluo_shixue_taiyangquan") as GameObject;
            suijijinengshu[10] = Resources.Load("diaoluo/diaoluo_shixue_zidongshanbi") as GameObject;
            suijijinengshu[11] = Resources.Load("diaoluo/diaoluo_shixue_fangfanqianghua") as GameObject;
        }
        else if (cjname == "sence_zhulindaroubo")
        {
            // Reached only when cj matched none of the branches above, so a bamboo scene whose cj
            // is dilao, a shangu variant or fenjidi uses that table instead.
            suijijinengshu = new GameObject[12];
            suijijinengshu[0] = Resources.Load("diaoluo/diaoluo_shixue_shengming1") as GameObject;
            suijijinengshu[1] = Resources.Load("diaoluo/diaoluo_shixue_gongji1") as GameObject;
            suijijinengshu[2] = Resources.Load("diaoluo/diaoluo_shixue_fangyu1") as GameObject;
            suijijinengshu[3] = Resources.Load("diaoluo/diaoluo_shixue_nuqi1") as GameObject;
            suijijinengshu[4] = Resources.Load("diaoluo/diaoluo_shixue_feibiao") as GameObject;
            suijijinengshu[5] = Resources.Load("diaoluo/diaoluo_shixue_zhonggongji") as GameObject;
            suijijinengshu[6] = Resources.Load("diaoluo/diaoluo_shixue_fanji") as GameObject;
            suijijinengshu[7] = Resources.Load("diaoluo/diaoluo_shixue_baozou") as GameObject;
            suijijinengshu[8] = Resources.Load("diaoluo/diaoluo_shixue_longhou") as GameObject;
            suijijinengshu[9] = Resources.Load("diaoluo/diaoluo_shixue_gujueyutianpo") as GameObject;
            suijijinengshu[10] = Resources.Load("diaoluo/diaoluo_shixue_yunshi") as GameObject;
            suijijinengshu[11] = Resources.Load("diaoluo/diaoluo_shixue_taiyangquan") as GameObject;
        }
        else
        {
            // Default table for every other scene.
            suijijinengshu = new GameObject[21];
            suijijinengshu[0] = Resources.Load("diaoluo/diaoluo_shixue_shengming1") as GameObject;
            suijijinengshu[1] = Resources.Load("diaoluo/diaoluo_shixue_gongji1") as GameObject;
            suijijinengshu[2] = Resources.Load("diaoluo/diaoluo_shixue_fangyu1") as GameObject;
            suijijinengshu[3] = Resources.Load("diaoluo/diaoluo_shixue_nuqi1") as GameObject;
            suijijinengshu[4] = Resources.Load("diaoluo/diaoluo_shixue_baoqi") as GameObject;
            suijijinengshu[5] = Resources.Load("diaoluo/diaoluo_shixue_gujueyutianpo") as GameObject;
            suijijinengshu[6] = Resources.Load("diaoluo/diaoluo_shixue_powu") as GameObject;
            suijijinengshu[7] = Resources.Load("diaoluo/diaoluo_shixue_pomu") as GameObject;
            suijijinengshu[8] = Resources.Load("diaoluo/diaoluo_shixue_fuhuo") as GameObject;
            suijijinengshu[9] = Resources.Load("diaoluo/diaoluo_shixue_zhonggongji") as GameObject;
            suijijinengshu[10] = Resources.Load("diaoluo/diaoluo_shixue_zidanshijian") as GameObject;
            suijijinengshu[11] = Resources.Load("diaoluo/diaoluo_shixue_fanji") as GameObject;
            suijijinengshu[12] = Resources.Load("diaoluo/diaoluo_shixue_baozou") as GameObject;
            suijijinengshu[13] = Resources.Load("diaoluo/diaoluo_shixue_longhou") as GameObject;
            suijijinengshu[14] = Resources.Load("diaoluo/diaoluo_shixue_feibiao") as GameObject;
            suijijinengshu[15] = Resources.Load("diaoluo/diaoluo_shixue_daguaizhangnuqi") as GameObject;
            suijijinengshu[16] = Resources.Load("diaoluo/diaoluo_shixue_zhangnuqi") as GameObject;
            suijijinengshu[17] = Resources.Load("diaoluo/diaoluo_shixue_xueling") as GameObject;
            suijijinengshu[18] = Resources.Load("diaoluo/diaoluo_shixue_jiguang") as GameObject;
            suijijinengshu[19] = Resources.Load("diaoluo/diaoluo_shixue_yunshi") as GameObject;
            suijijinengshu[20] = Resources.Load("diaoluo/diaoluo_shixue_zanting") as GameObject;
        }
        xingkai = Resources.Load("font/simkai") as Font;
        //判断场景是否是肉鸽模式
        if ((SceneManager.GetActiveScene().name == "sence_shangu_roguelike") || (SceneManager.GetActiveScene().name == "sence_shangu_roguelikefan") || (SceneManager.GetActiveScene().name == "sence_shangucunzi_roguelike") || (SceneManager.GetActiveScene().name == "sence_shangucunzi_roguelikefan") || (SceneManager.GetActiveScene().name == "sence_shiwan_roguelike") || (SceneManager.GetActiveScene().name == "sence_shiwan_roguelikefan") || (SceneManager.GetActiveScene().name == "sence_shiwandilao2_roguelike") || (SceneManager.GetActiveScene().name == "sence_shiwandilao2_roguelikefan") || (SceneManager.GetActiveScene().name == "sence_shiwanjiguan_roguelike") || (SceneManager.GetActiveScene().name == "sence_fenjidi1") || (SceneManager.GetActiveScene().name == "sence_fenjidi2") || (SceneManager.GetActiveScene().name == "sence_fenjidi3") || (SceneManager.GetActiveScene().name == "sence_fenjidi4") || (SceneManager.GetActiveScene().name == "sence_fenjidi5") || (SceneManager.GetActiveScene().name == "sence_chengzhen1") || (SceneManager.GetActiveScene().name == "sence_chengzhen2") || (SceneManager.GetActiveScene().name == "sence_chengzhen3"))
        {
            //根据难度设定hard
            if (ralretix.UI_SelectDifficulty.Difficulty == 1)
            {
                // Difficulty 1, 2 and 3 map to hard 1, 4 and 6; any other Difficulty keeps the
                // current hard, which Update later lifts to 1 if it is 0 or below.
                hard = 1;
            }
            else if (ralretix.UI_SelectDifficulty.Difficulty == 2)
            {
                hard = 4;
            }
            else if (ralretix.UI_SelectDifficulty.Difficulty == 3)
            {
                hard = 6;
            }
            //设置随机场景
            if (roguelikesuiji == roguelikeold)
            {
                // Up to three rerolls of Random.Range(0, 3); if all land on the previous layout
                // again the repeat is kept. Example: old 1, current 1, rolls 1 then 2 give 2.
                roguelikesuiji = UnityEngine.Random.Range(0, 3);
            }
            if (roguelikesuiji == roguelikeold)
            {
                roguelikesuiji = UnityEngine.Random.Range(0, 3);
            }
            if (roguelikesuiji == roguelikeold)
            {
                roguelikesuiji = UnityEngine.Random.Range(0, 3);
            }
            // Remembered across scene loads so the next roguelike Start can avoid repeating this
            // layout.
            roguelikeold = roguelikesuiji;
        }        //虚的boss专用
        // sence_xu defaults to hard 1 and only Difficulty 3 raises it to 4; sence_xu is not in the
        // roguelike list, so nothing above changed hard for it.
        if (cjname == "sence_xu")
        {
            hard = 1;
            if (ralretix.UI_SelectDifficulty.Difficulty == 1)
            {
                hard = 1;
            }
            else if (ralretix.UI_SelectDifficulty.Difficulty == 2)
            {
                hard = 1;
            }
            else if (ralretix.UI_SelectDifficulty.Difficulty == 3)
            {
                hard = 4;
            }
        }
        ralretix.DataMgr.OnStageChanged();
        //皮肤替换
        mod_xlx_pifu = ralretix.WorkshopHelp.ArrWeapon[20] as GameObject;
        // Workshop slots 20 to 33 are copied into the mod_ skin fields; a slot that is not a
        // GameObject yields null through the as cast.
        mod_zlx_pifu = ralretix.WorkshopHelp.ArrWeapon[21] as GameObject;
        mod_garrovel_pifu = ralretix.WorkshopHelp.ArrWeapon[22] as GameObject;
        mod_taldenix_pifu = ralretix.WorkshopHelp.ArrWeapon[23] as GameObject;
        mod_bxmy_pifu = ralretix.WorkshopHelp.ArrWeapon[24] as GameObject;
        mod_xiaogou_pifu = ralretix.WorkshopHelp.ArrWeapon[25] as GameObject;
        mod_dagou_pifu = ralretix.WorkshopHelp.ArrWeapon[26] as GameObject;
        mod_bianfu_pifu = ralretix.WorkshopHelp.ArrWeapon[27] as GameObject;
        mod_nvyao_pifu = ralretix.WorkshopHelp.ArrWeapon[28] as GameObject;
        mod_shixue_pifu = ralretix.WorkshopHelp.ArrWeapon[29] as GameObject;
        mod_shadan_pifu = ralretix.WorkshopHelp.ArrWeapon[30] as GameObject;
        mod_torvero_pifu = ralretix.WorkshopHelp.ArrWeapon[31] as GameObject;
        mod_hf_pifu = ralretix.WorkshopHelp.ArrWeapon[32] as GameObject;
        mod_fl_pifu = ralretix.WorkshopHelp.ArrWeapon[33] as GameObject;
        if (meimeipd)
        {
            fjwuqi = 4;
        }
        // Reset on every scene load, whichever scene it is.
        lingxubaoshi = 0;
        // pingjia_siwang is zeroed only in the listed scenes; elsewhere it carries over from the
        // previous scene.
        if ((cjname == "sence_diyu1") || (cjname == "sence_diyu2") || (cjname == "sence_diyu3") || (cjname == "sence_diyu4") || (cjname == "sence_diyu5") || (cjname == "sence_xuegong1") || (cjname == "sence_xuegong11") || (cjname == "sence_xuegong21") || (cjname == "sence_xuegong31") || (cjname == "sence_xuegong41") || (cjname == "sence_xuegong51") || (cjname == "sence_xuegong61") || (cjname == "sence_xuegong71") || (cjname == "sence_xuegong81") || (cjname == "sence_leitainew") || (cjname == "sence_shiwan_roguelike") || (cjname == "sence_shangu_roguelike") || (cjname == "sence_shiwandilao2_roguelike") || (cjname == "sence_shangucunzi_roguelike") || (cjname == "sence_fenjidi1") || (cjname == "sence_fenjidi2") || (cjname == "sence_chengzhen1"))
        {
            pingjia_siwang = 0;
        }
        //雪鸡特效的初始化
        xuejitexiao_new1 = Resources.Load("texiao/xueji_new1") as GameObject;
        // Effect prefabs are reloaded on every Start, replacing the previous scene's references.
        xuejitexiao_new2 = Resources.Load("texiao/xueji_new2") as GameObject;
        xuejitexiao_new3 = Resources.Load("texiao/xueji_new3") as GameObject;
        xuejitexiao_new4 = Resources.Load("texiao/xueji_new4") as GameObject;
        xuejitexiao_new5 = Resources.Load("texiao/xueji_new5") as GameObject;
        xuejitexiao_new6 = Resources.Load("texiao/xueji_new6") as GameObject;
        xuejitexiao_new7 = Resources.Load("texiao/xueji_new7") as GameObject;
        xuejitexiao_new8 = Resources.Load("texiao/xueji_new8") as GameObject;
        xuejitexiao_new9 = Resources.Load("texiao/xueji_new9") as GameObject;
    }
    //剩余时间转换文字
    string shijian = "";
    /// <summary>
    /// Splits a second count into hours, minutes and seconds and stores the text in shijian,
    /// dropping the hour part when it is 0; for example 3725 gives 1时2分5秒 and 125 gives 2分5秒.
    /// </summary>
    void trans(int sec)
    {
        int hour = sec / 3600;
        int minute = (sec % 3600) / 60;
        sec = (sec % 3600) % 60;
        if (hour != 0)
        {
            shijian = hour + "时" + minute + "分" + sec + "秒";
        }
        else
        {
            shijian = minute + "分" + sec + "秒";
        }
    }
    //两点之间是否有第9、10层的物体阻挡
    public static bool zudangjiance(Vector3 p1, Vector3 p2)
    {
        // Casts one ray from p1 toward p2, limited to their distance, and returns true if any hit
        // collider is on layer 9 or 10; RaycastAll reports every hit on the segment, so a nearer
        // object on another layer does not hide a blocker behind it.
        Ray ray = new Ray(p1, p2 - p1);
        RaycastHit[] hits = Physics.RaycastAll(ray, (p2 - p1).magnitude);
        int jianceint = 0;
        for (int i = 0; i < hits.Length; i++)
        {
            if ((hits[i].collider.gameObject.layer == 9) || (hits[i].collider.gameObject.layer == 10))
            {
                jianceint = 1;
            }
        }
        if (jianceint == 0)
        {
            return false;
        }
        return true;
    }
    //清除低于指定级别的饰品状态
    static void qingchushipin(int jibie)
    {
        // Clears tiers cumulatively: 13 and the 14 group always, then one more group per level, so
        // jibie 3 clears 13, 14, 15 and 16. Update passes the level below a set tier, giving the
        // ranking 13/14, 15, 16, 17, 22, 24, 28, then 27 on top.
        shipin13 = 0;
        shipin14_1 = 0;
        shipin14_2 = 0;
        shipin14_3 = 0;
        if (jibie >= 2)
        {
            shipin15_1 = 0;
            shipin15_2 = 0;
            shipin15_3 = 0;
        }
        if (jibie >= 3)
        {
            shipin16_1 = 0;
            shipin16_2 = 0;
            shipin16_3 = 0;
            shipin16_4 = 0;
        }
        if (jibie >= 4)
        {
            shipin17_1 = 0;
            shipin17_2 = 0;
            shipin17_3 = 0;
            shipin17_4 = 0;
        }
        if (jibie >= 5)
        {
            shipin22_1 = 0;
            shipin22_2 = 0;
            shipin22_3 = 0;
            shipin22_4 = 0;
            shipin22_5 = 0;
            shipin22_6 = 0;
            shipin22_7 = 0;
            shipin22_8 = 0;
        }
        if (jibie >= 6)
        {
            shipin24_1 = 0;
            shipin24_2 = 0;
            shipin24_3 = 0;
        }
        if (jibie >= 7)
        {
            shipin28_1 = 0;
            shipin28_2 = 0;
            shipin28_3 = 0;
        }
    }
    /// <summary>
    /// The life and anger clamps come before lifemax_nan1 and nuqimax_nan1 are recomputed at the
    /// end, so limit changes are enforced one frame later.
    /// </summary>
    void Update()
    {
        //这里放各种音效的音量
        UnityEngine.AudioListener.volume = UI_SettingDetail.VoiceEffect;
        //进入关卡后自动存档
        if (yuncundangtime < 5)
        {
            // Counts only up to 5 seconds so the timer stops growing once the save window has
            // passed.
            yuncundangtime += Time.deltaTime;
        }
        // Fires once in the window from 1 to 2 seconds after start; setting 10 keeps both
        // conditions false afterwards, and only the listed dungeon and arena scenes actually save.
        if ((yuncundangtime > 1f) && (yuncundangtime < 2f))
        {
            yuncundangtime = 10f;
            if ((cjname == "sence_diyu1") || (cjname == "sence_diyu2") || (cjname == "sence_diyu3") || (cjname == "sence_diyu4") || (cjname == "sence_diyu5") || (cjname == "sence_xuegong1") || (cjname == "sence_xuegong11") || (cjname == "sence_xuegong21") || (cjname == "sence_xuegong31") || (cjname == "sence_xuegong41") || (cjname == "sence_xuegong51") || (cjname == "sence_xuegong61") || (cjname == "sence_xuegong71") || (cjname == "sence_xuegong81") || (cjname == "sence_leitainew"))
            {
                ralretix.DataHandle.SaveAll();
                StartCoroutine(UI_FirstScene.SaveBeforeQuit(false));
            }
        }    //换裤子按键调试代码
        // Holding T and pressing Y toggles zhuangtai_zhuangbei.tuokuzi; turning it off also zeroes
        // three related timers.
        if (Input.GetKey(KeyCode.T) && (Input.GetKeyDown(KeyCode.Y)))
        {
            if (zhuangtai_zhuangbei.tuokuzi)
            {
                zhuangtai_zhuangbei.tuokuzi = false;
                nvjisi_poyi.timecc = 0;
                nvjisi_leisi_poyi.timecc = 0;
                nvjisi_qipao_poyi.timecc = 0;
            }
            else
            {
                zhuangtai_zhuangbei.tuokuzi = true;
            }
        }
        //剥夺状态，虚弱时间
        if (datoutime > 0)
        {
            // Each countdown holds its flag at 1 while positive and ticks down in real seconds.
            shipin7 = 1;
            datoutime -= Time.deltaTime;
        }
        if (dashoutime > 0)
        {
            shipin8 = 1;
            dashoutime -= Time.deltaTime;
        }
        //连击反杀
        if (gongjifanbeitime > 0)
        {
            // While gongjifanbeitime is positive, shipin3 is held at 1, which later in this Update
            // doubles attack and fixes defence outside network play.
            shipin3 = 1;
            gongjifanbeitime -= Time.deltaTime;
        }
        //根据画质等级设定
        if (QualitySettings.GetQualityLevel() == 0)
        {
            shezhi = 0;
        }
        else if (QualitySettings.GetQualityLevel() == 1)
        {
            shezhi = 1;
        }
        else if (QualitySettings.GetQualityLevel() == 2)
        {
            shezhi = 2;
        }
        else if (QualitySettings.GetQualityLevel() == 3)
        {
            shezhi = 3;
        }
        else if (QualitySettings.GetQualityLevel() == 4)
        {
            shezhi = 4;
        }
        else if (QualitySettings.GetQualityLevel() == 5)
        {
            shezhi = 5;
        }
        // hejiucishu is zeroed once the hejiujiange gap runs out, so the count only accumulates
        // while that gap stays positive.
        if (hejiujiange > 0)
        {
            hejiujiange -= Time.deltaTime;
        }
        else
        {
            hejiucishu = 0;
        }
        // zuijiutime falls at twice real time and is floored at 0.
        if (zuijiutime > 0)
        {
            zuijiutime -= Time.deltaTime * 2f;
        }
        else
        {
            zuijiutime = 0;
        }
        // meimeipd forces weapon type 4 every frame, before the weapon-dependent blocks below read
        // fjwuqi.
        if (meimeipd)
        {
            fjwuqi = 4;
        }
        // Exactly one of the two counters grows each frame: transformed time while any
        // transformation flag is set, human time otherwise, and each resets the other.
        if (biangou || bianshixue || biandagou)
        {
            biangoutime += Time.deltaTime;
            bianrentime = 0;
        }
        else
        {
            bianrentime += Time.deltaTime;
            biangoutime = 0;
        }
        // The right-stick dead zone is 0.88 in look mode 3 and 0 otherwise, except that inside UI
        // in another mode it is left as it was.
        if ((MouseLookcc.lookcc == 3))
        {
            InControl.InputManager.ActiveDevice.RightStick.LowerDeadZone = 0.88f;
        }
        else if (!ui)
        {
            InControl.InputManager.ActiveDevice.RightStick.LowerDeadZone = 0;
        }
        //定时清除列表里已销毁的对象
        if (Time.frameCount % 388 == 0)
        {
            // Scans backward every 388 frames so RemoveAt does not shift entries not yet visited;
            // Unity's overloaded == treats destroyed objects as null.
            for (int i = houzi_all.Count - 1; i >= 0; i--)
            {
                if (houzi_all[i] == null)
                {
                    houzi_all.RemoveAt(i);
                }
            }
        }
        //饰品之间互相覆盖，高级的清除低级的
        if (shipin13 == 1 || shipin18 == 1 || shipin25 == 1 || shipin26 == 1 || shipin14_1 == 1 || shipin14_2 == 1 || shipin14_3 == 1 || shipin15_1 == 1 || shipin15_2 == 1 || shipin15_3 == 1 || shipin16_1 == 1 || shipin16_2 == 1 || shipin16_3 == 1 || shipin16_4 == 1 || shipin17_1 == 1 || shipin17_2 == 1 || shipin17_3 == 1 || shipin17_4 == 1 || shipin22_1 == 1 || shipin22_2 == 1 || shipin22_3 == 1 || shipin22_4 == 1 || shipin22_5 == 1 || shipin22_6 == 1 || shipin22_7 == 1 || shipin22_8 == 1 || shipin24_1 == 1 || shipin24_2 == 1 || shipin24_3 == 1 || shipin28_1 == 1 || shipin28_2 == 1 || shipin28_3 == 1 || shipin30_1 == 1 || shipin30_2 == 1 || shipin30_3 == 1 || shipin30_4 == 1 || shipin30_5 == 1 || shipin30_6 == 1 || shipin31_1 == 1 || shipin31_2 == 1 || shipin31_3 == 1 || shipin31_4 == 1 || shipin31_5 == 1 || shipin32_1 == 1 || shipin32_2 == 1 || shipin32_3 == 1 || shipin32_4 == 1 || shipin32_5 == 1 || shipin32_6 == 1 || shipin27_1 == 1 || shipin27_2 == 1)
        {
            // Any listed tier flag turns on shipin9 and clears shipin17, then each higher tier
            // found clears the tiers below it, checked from 15 up to 27. Example: 16_2 and 22_1
            // both set clear 13 to 15, then 13 to 17, leaving 22_1; the 18, 25, 26, 30, 31 and 32
            // flags are not cleared here.
            shipin9 = 1;
            meimeijian = 0.25f;
            shipin17 = 0;
            if (shipin15_1 == 1 || shipin15_2 == 1 || shipin15_3 == 1)
            {
                qingchushipin(1);
            }
            if (shipin16_1 == 1 || shipin16_2 == 1 || shipin16_3 == 1 || shipin16_4 == 1)
            {
                qingchushipin(2);
            }
            if (shipin17_1 == 1 || shipin17_2 == 1 || shipin17_3 == 1 || shipin17_4 == 1)
            {
                qingchushipin(3);
            }
            if (shipin22_1 == 1 || shipin22_2 == 1 || shipin22_3 == 1 || shipin22_4 == 1 || shipin22_5 == 1 || shipin22_6 == 1 || shipin22_7 == 1 || shipin22_8 == 1)
            {
                qingchushipin(4);
            }
            if (shipin24_1 == 1 || shipin24_2 == 1 || shipin24_3 == 1)
            {
                qingchushipin(5);
            }
            if (shipin28_1 == 1 || shipin28_2 == 1 || shipin28_3 == 1)
            {
                qingchushipin(6);
            }
            if (shipin27_1 == 1 || shipin27_2 == 1)
            {
                qingchushipin(7);
            }
        }
        else
        {
            meimeijian = 0;
        }
        // shipin20 clears tiers up to 24 plus 18, 25 and 26; it runs after the block above, so
        // those flags stay cleared at the end of the frame.
        if (shipin20 == 1)
        {
            qingchushipin(6);
            shipin18 = 0;
            shipin25 = 0;
            shipin26 = 0;
        }
        // shipin19_2 overrides shipin19 each frame.
        if (shipin19_2 == 1)
        {
            shipin19 = 0;
        }
        // Music volume is recomputed from the setting each frame, overwriting any value assigned
        // to yinyue elsewhere.
        yinyue = 0.958f * UI_SettingDetail.BackgroundMusic;
        // Counts real seconds since this scene's Start, which reset it to 0.
        wupindiaoluo_time += Time.deltaTime;
        //手柄或键盘操作时隐藏鼠标
        if (ralretix.DataMgr.LastInputIsJoystickOrKeyboard)
        {
            // Keyboard or joystick input hides and locks the cursor; otherwise the cursor is shown
            // and unlocked only in UI while yincangshubiao is false.
            Cursor.visible = false;
            Cursor.lockState = CursorLockMode.Locked;
            shoubingpd = true;
        }
        else
        {
            shoubingpd = false;
            if (ui)
            {
                Cursor.visible = !yincangshubiao;
                Cursor.lockState = CursorLockMode.None;
            }
            else
            {
                Cursor.visible = false;
                Cursor.lockState = CursorLockMode.Locked;
            }
        }
        //不同武器的防御系数
        if (fjwuqi == 0)
        {
            dundao = 0.8f;
        }
        else if (fjwuqi == 1)
        {
            dundao = 0.98f;
        }
        else if (fjwuqi == 2)
        {
            dundao = 0.838f;
        }
        else if (fjwuqi == 3)
        {
            dundao = 0.858f;
        }
        else if (fjwuqi == 5 && (shuangchiqiehuan == 1 || shuangchiqiehuan == 2))
        {
            dundao = 0.85f;
        }
        // zhongjiejiui can stay true only while maincc.gamenum is 2.
        if (maincc.gamenum != 2)
        {
            xuetiao_zhujue.zhongjiejiui = false;
        }
        //时间暂停结束后慢慢恢复
        if (shijianzanting < 1f)
        {
            // While the pause timer runs, the camera blur flags are set each frame; after it ends,
            // values under 0.5 ease toward 1 by 3 times deltaTime of the gap and anything from 0.5
            // snaps to 1. Example: 0.2 with deltaTime 0.02 becomes 0.248.
            zantingtime -= Time.deltaTime;
            if (zantingtime <= 0)
            {
                if (shijianzanting < 0.5f)
                {
                    shijianzanting = Mathf.Lerp(shijianzanting, 1f, Time.deltaTime * 3f);
                }
                else
                {
                    shijianzanting = 1f;
                }
            }
            else
            {
                MouseLookcc.mohu = true;
                MouseLookcc.mohufx = 0.03f;
            }
        }
        if (shijianzanting_shadan < 1f)
        {
            // Same recovery for the separate shadan time stop, driven by its own timer.
            zantingtime_shadan -= Time.deltaTime;
            if (zantingtime_shadan <= 0)
            {
                if (shijianzanting_shadan < 0.5f)
                {
                    shijianzanting_shadan = Mathf.Lerp(shijianzanting_shadan, 1f, Time.deltaTime * 3f);
                }
                else
                {
                    shijianzanting_shadan = 1f;
                }
            }
            else
            {
                MouseLookcc.mohu = true;
                MouseLookcc.mohufx = 0.03f;
            }
        }
        //调试按键：所有武器熟练度增加
        if (Input.GetKeyDown(KeyCode.L))
        {
            // Pressing L adds 100 mastery to weapon ids 1 to 4.
            ralretix.WeaponMastery.ChangeMastery(1, 100);
            ralretix.WeaponMastery.ChangeMastery(2, 100);
            ralretix.WeaponMastery.ChangeMastery(3, 100);
            ralretix.WeaponMastery.ChangeMastery(4, 100);
        }
        //打中敌人时增加武器熟练度
        if (!shilianchangpd)
        {
            // Grows even when nothing is hit, so after a pause the next hit awards mastery at
            // once.
            shuliandunum += Time.deltaTime * 0.8f;
            if (PersonAttack_nan1.dazhong && shuliandunum > 1f && fjwuqi >= 0 && fjwuqi <= 5)
            {
                shuliandunum = 0;
                // Weapon type to mastery id: type 1 gives id 1 plus 4, types 2 and 3 their own id
                // plus 5, type 0 id 4 plus 3, and types 4 and 5 ids 5 and 6 plus 4.
                if (fjwuqi == 1)
                {
                    ralretix.WeaponMastery.ChangeMastery(fjwuqi, 4);
                }
                else if (fjwuqi == 2 || fjwuqi == 3)
                {
                    ralretix.WeaponMastery.ChangeMastery(fjwuqi, 5);
                }
                else if (fjwuqi == 0)
                {
                    ralretix.WeaponMastery.ChangeMastery(4, 3);
                }
                else
                {
                    ralretix.WeaponMastery.ChangeMastery(fjwuqi + 1, 4);
                }
            }
        }
        //帧率过低时降低游戏速度
        if (fps.fpscc < 40f && !ralretix.NetMgr.isNetGame && !ui)
        {
            // Outside UI and network games, a frame rate under 40 lowers timeScale in steps, so
            // fpscc 32 gives 0.85 and 12 gives 0.5; from 40 up this block does not touch
            // timeScale.
            if (fps.fpscc > 35f)
            {
                Time.timeScale = 0.9f;
            }
            else if (fps.fpscc > 30f)
            {
                Time.timeScale = 0.85f;
            }
            else if (fps.fpscc > 25f)
            {
                Time.timeScale = 0.8f;
            }
            else if (fps.fpscc > 20f)
            {
                Time.timeScale = 0.7f;
            }
            else if (fps.fpscc > 15f)
            {
                Time.timeScale = 0.6f;
            }
            else
            {
                Time.timeScale = 0.5f;
            }
        }
        //自动恢复怒气
        if (life_nan1 > 0 && nuqi_nan1 < nuqimax_nan1 && zantingtime <= 0 && zantingtime_shadan <= 0 && baozou <= 0 && fenshen <= 0 && fanghuzhaonum <= 0 && !ralretix.NetMgr.isNetGame)
        {
            // Passive regen runs only while alive, below the cap, with both pause timers ended, no
            // baozou, fenshen or shield, and offline. Example: level 2, citiao17 = 1 and shipin6
            // set give 0.7 + 0.1 + 0.25 = 1.05 per second.
            if (shixue_zhangnuqi == 0)
            {
                nuqi_nan1 += Time.deltaTime * 0.6f;
            }
            else if (shixue_zhangnuqi == 1)
            {
                nuqi_nan1 += Time.deltaTime * 0.65f;
            }
            else if (shixue_zhangnuqi == 2)
            {
                nuqi_nan1 += Time.deltaTime * 0.7f;
            }
            else if (shixue_zhangnuqi == 3)
            {
                nuqi_nan1 += Time.deltaTime * 0.75f;
            }
            else if (shixue_zhangnuqi == 4)
            {
                nuqi_nan1 += Time.deltaTime * 0.8f;
            }
            else if (shixue_zhangnuqi == 5)
            {
                nuqi_nan1 += Time.deltaTime * 0.85f;
            }
            // citiao17 adds 0.1 per second per count on top of the skill rate.
            nuqi_nan1 += citiao17 * 0.1f * Time.deltaTime;
            if (shipin6 != 0)
            {
                nuqi_nan1 += Time.deltaTime * 0.25f;
            }
        }
        //按下手柄按键时切换到手柄模式
        if (ralretix.JoyStickMapping.Instance != null && (ralretix.JoyStickMapping.Instance.A_WasPressed || ralretix.JoyStickMapping.Instance.B_WasPressed || ralretix.JoyStickMapping.Instance.X_WasPressed || ralretix.JoyStickMapping.Instance.Y_WasPressed))
        {
            // Any of the four face buttons sets gamepad mode; the check is skipped while
            // JoyStickMapping has no instance.
            shoubing = true;
        }
        // Full garbage collection every 880 frames.
        if (Time.frameCount % 880 == 0)
        {
            System.GC.Collect();
        }
        if (yinxiao_timepd > 0)
        {
            // Counts down and is held at 0 once it runs out.
            yinxiao_timepd -= Time.deltaTime;
        }
        else
        {
            yinxiao_timepd = 0;
        }
        if (buff_gongjitime_nan1 > 0)
        {
            // Buff timers decay at 2.5 times real time and are capped at 25, so a full timer lasts
            // 10 real seconds.
            buff_gongjitime_nan1 -= Time.deltaTime * 2.5f;
        }
        if (buff_gongjitime_nan1 > 25f)
        {
            buff_gongjitime_nan1 = 25f;
        }
        if (buff_fangyutime_nan1 > 0)
        {
            buff_fangyutime_nan1 -= Time.deltaTime * 2.5f;
        }
        if (buff_fangyutime_nan1 > 25f)
        {
            buff_fangyutime_nan1 = 25f;
        }
        if (buff_wuditime_nan1 > 0)
        {
            buff_wuditime_nan1 -= Time.deltaTime * 2.5f;
        }
        if (buff_wuditime_nan1 > 25f)
        {
            buff_wuditime_nan1 = 25f;
        }
        //游戏时间累加
        float zengliang = (Time.timeScale == 1f) ? Time.deltaTime : Time.fixedDeltaTime * 2.5f;
        // At normal speed game time grows by deltaTime times 1.5; when timeScale is not 1 each
        // frame adds fixedDeltaTime times 2.5 times 1.5 instead, independent of the real frame
        // length. Example: deltaTime 0.02 at scale 1 adds 0.03.
        shijianleijia += zengliang * 1.5f;
        // The cast truncates toward zero, so 12.9 accumulated seconds become 12.
        pingjia_shijian = (int)shijianleijia;
        shijianleijia_all += zengliang * 1.5f;
        time_ui = zengliang;
        //难度对伤害的影响
        if (hard == 1 || hard == 2)
        {
            // The damage factor comes from the hard pair and the weapon group (0/1/4, 2/5, 3); any
            // other weapon type or hard value keeps the last factor.
            if (fjwuqi == 0 || fjwuqi == 1 || fjwuqi == 4)
            {
                hard_shanghai = 2.054f;
            }
            else if (fjwuqi == 2 || fjwuqi == 5)
            {
                hard_shanghai = 2.449f;
            }
            else if (fjwuqi == 3)
            {
                hard_shanghai = 1.8960001f;
            }
        }
        else if (hard == 3 || hard == 4)
        {
            if (fjwuqi == 0 || fjwuqi == 1 || fjwuqi == 4)
            {
                hard_shanghai = 1.9239999f;
            }
            else if (fjwuqi == 2 || fjwuqi == 5)
            {
                hard_shanghai = 2.294f;
            }
            else if (fjwuqi == 3)
            {
                hard_shanghai = 1.7760001f;
            }
        }
        else if (hard == 5 || hard == 6)
        {
            if (fjwuqi == 0 || fjwuqi == 1 || fjwuqi == 4)
            {
                hard_shanghai = 1.7939999f;
            }
            else if (fjwuqi == 2 || fjwuqi == 5)
            {
                hard_shanghai = 2.139f;
            }
            else if (fjwuqi == 3)
            {
                hard_shanghai = 1.656f;
            }
        }
        // hard_zhangnu follows shixue_daguaizhangnuqi only for hard 1 to 6 and levels 0 to 5, so
        // level 3 gives 0.2.
        if (hard >= 1 && hard <= 6)
        {
            if (shixue_daguaizhangnuqi == 0)
            {
                hard_zhangnu = 0;
            }
            else if (shixue_daguaizhangnuqi == 1)
            {
                hard_zhangnu = 0.1f;
            }
            else if (shixue_daguaizhangnuqi == 2)
            {
                hard_zhangnu = 0.15f;
            }
            else if (shixue_daguaizhangnuqi == 3)
            {
                hard_zhangnu = 0.2f;
            }
            else if (shixue_daguaizhangnuqi == 4)
            {
                hard_zhangnu = 0.25f;
            }
            else if (shixue_daguaizhangnuqi == 5)
            {
                hard_zhangnu = 0.3f;
            }
        }
        //竹林变身时回血
        if ((biangou || biandagou || bianshixue) && life_nan1 > 1f && cjname == "sence_zhulindaroubo")
        {
            // In the bamboo scene any transformation heals 2.58 per second while life is above 1;
            // the clamp below keeps it within the maximum.
            life_nan1 += Time.deltaTime * 2.58f;
        }
        // Runs after all healing in this frame, against the maximum from the previous frame.
        if (life_nan1 <= 0)
        {
            life_nan1 = 0;
        }
        else if (life_nan1 > lifemax_nan1)
        {
            life_nan1 = lifemax_nan1;
        }
        // Runs after passive regen, so regen never leaves anger above the cap at the end of the
        // frame.
        if (nuqi_nan1 > nuqimax_nan1)
        {
            nuqi_nan1 = nuqimax_nan1;
        }
        else if (nuqi_nan1 <= 0)
        {
            nuqi_nan1 = 0;
        }
        // Applied after the clamp so unlimited anger sits exactly at the cap.
        if (nuqiwuxian_time > 0)
        {
            nuqiwuxian_time -= Time.deltaTime;
            nuqi_nan1 = nuqimax_nan1;
        }
        if (hard <= 0)
        {
            hard = 1;
        }
        // rumo is kept within 0 to 0.5.
        if (rumo > 0.5f)
        {
            rumo = 0.5f;
        }
        else if (rumo < 0)
        {
            rumo = 0;
        }
        if (jingyuan < 0)
        {
            jingyuan = 0;
        }
        //攻击力计算
        if (shixue_gongji1 >= 0 && shixue_gongji1 <= 5)
        {
            // Levels outside 0 to 5 leave gongji_shixue1 at its last value.
            gongji_shixue1 = shixue_gongji1 * 3f;
        }
        if (shixue_gongji2 >= 0 && shixue_gongji2 <= 5)
        {
            gongji_shixue2 = shixue_gongji2 * 5f;
        }
        // The active weapon's attack and potential are scaled by 1.58 while its conversion rate is
        // copied unchanged.
        if (zhuwuqipd)
        {
            wuqi_gongjili = zhuwuqi_gongjili * 1.58f;
            wuqi_gongjiqianli = zhuwuqi_gongjiqianli * 1.58f;
            wuqi_gongjiqianli_zhuanhualv = zhuwuqi_gongjiqianli_zhuanhualv;
        }
        else
        {
            wuqi_gongjili = fuwuqi_gongjili * 1.58f;
            wuqi_gongjiqianli = fuwuqi_gongjiqianli * 1.58f;
            wuqi_gongjiqianli_zhuanhualv = fuwuqi_gongjiqianli_zhuanhualv;
        }
        // Base attack is -5 everywhere except the bamboo scene, where it is 1.
        float gongjijichu = (cjname != "sence_zhulindaroubo") ? -5f : 1f;
        // Example: primary attack 20 gives wuqi_gongjili 31.6; with shixue_gongji1 2,
        // shixue_gongji2 1 and citiao1 0 the result is -5 + 3.16 + 0.6 + 0.5 = -0.74.
        gongjiadd_nan1 = gongjijichu + wuqi_gongjili * 0.1f + gongji_shixue1 * 0.1f + gongji_shixue2 * 0.1f + citiao1 * 1f;
        // Potential uses the same 0.1 weights with no base term, plus 1.5 per citiao2.
        gongjiqianli_nan1 = wuqi_gongjiqianli * 0.1f + gongji_shixue1 * 0.1f + gongji_shixue2 * 0.1f + citiao2 * 1.5f;
        gongjiqianlizhuanhualv_nan1 = wuqi_gongjiqianli_zhuanhualv * 100f + citiao3 * 10;
        // citiao11, 12, 13 and 23 add 0.1 times the weapon stat per count for weapon types 1, 2, 3
        // and 5, and citiao24 does the same for any weapon; citiao12 = 2 with wuqi_gongjili 31.6
        // on type 2 adds 6.32.
        if (citiao11 != 0 && fjwuqi == 1)
        {
            gongjiadd_nan1 += wuqi_gongjili * citiao11 * 0.1f;
            gongjiqianli_nan1 += wuqi_gongjiqianli * citiao11 * 0.1f;
        }
        if (citiao12 != 0 && fjwuqi == 2)
        {
            gongjiadd_nan1 += wuqi_gongjili * citiao12 * 0.1f;
            gongjiqianli_nan1 += wuqi_gongjiqianli * citiao12 * 0.1f;
        }
        if (citiao13 != 0 && fjwuqi == 3)
        {
            gongjiadd_nan1 += wuqi_gongjili * citiao13 * 0.1f;
            gongjiqianli_nan1 += wuqi_gongjiqianli * citiao13 * 0.1f;
        }
        if (citiao23 != 0 && fjwuqi == 5)
        {
            gongjiadd_nan1 += wuqi_gongjili * citiao23 * 0.1f;
            gongjiqianli_nan1 += wuqi_gongjiqianli * citiao23 * 0.1f;
        }
        if (citiao24 != 0)
        {
            gongjiadd_nan1 += wuqi_gongjili * citiao24 * 0.1f;
            gongjiqianli_nan1 += wuqi_gongjiqianli * citiao24 * 0.1f;
        }
        // Outside network play shipin3 doubles both attack values after every bonus above and
        // replaces hard_shanghai.
        if (shipin3 != 0 && !ralretix.NetMgr.isNetGame)
        {
            gongjiadd_nan1 *= 2f;
            gongjiqianli_nan1 *= 2f;
            hard_shanghai = 3.6971998f;
        }
        // Any of these three conditions forces the conversion rate to 100, overriding the computed
        // value.
        if (citiao4 != 0 && life_nan1 < 30f)
        {
            gongjiqianlizhuanhualv_nan1 = 100f;
        }
        if (PersonHit_nan1.beidahou_time < 5f && citiao5 != 0)
        {
            gongjiqianlizhuanhualv_nan1 = 100f;
        }
        if (citiao8 != 0 && shijianzanting != 1f)
        {
            gongjiqianlizhuanhualv_nan1 = 100f;
        }
        // citiao10 sets zhongjie_huixue to 5, otherwise it is 0.
        if (citiao10 != 0)
        {
            zhongjie_huixue = 5;
        }
        else
        {
            zhongjie_huixue = 0;
        }
        //防御力计算
        if (shixue_fangyu1 >= 0 && shixue_fangyu1 <= 5)
        {
            fangyu_shixue1 = shixue_fangyu1 * 5f;
        }
        if (shixue_fangyu2 >= 0 && shixue_fangyu2 <= 5)
        {
            fangyu_shixue2 = shixue_fangyu2 * 16f;
        }
        // A positive fanghuzhaonum skips the whole defence calculation and makes fangyuadd_nan1 0.
        if (fanghuzhaonum <= 0)
        {
            // fangyu_diaoxue follows hard 1 to 6; the bamboo checks below may raise it further.
            if (hard == 1)
            {
                fangyu_diaoxue = 1.54f;
            }
            else if (hard == 2)
            {
                fangyu_diaoxue = 1.8199999f;
            }
            else if (hard == 3)
            {
                fangyu_diaoxue = 1.9599999f;
            }
            else if (hard == 4)
            {
                fangyu_diaoxue = 2.1f;
            }
            else if (hard == 5)
            {
                fangyu_diaoxue = 2.24f;
            }
            else if (hard == 6)
            {
                fangyu_diaoxue = 2.52f;
            }
            //竹林里存活越久受到的伤害越高
            if (cjname == "sence_zhulindaroubo")
            {
                // Survival time only counts while alive and not paused, in a QTE or in dialog; any
                // of those resets it to 0.
                if (life_nan1 > 0 && !Zantingpd && !QTEpd && !duihuapd)
                {
                    zhulin_busitime += Time.deltaTime;
                }
                else
                {
                    zhulin_busitime = 0;
                }
                // Checked from the highest threshold down, so 320 seconds picks 3.78; below 150
                // the hard-based value stands.
                if (zhulin_busitime > 400f)
                {
                    fangyu_diaoxue = 5.3199997f;
                }
                else if (zhulin_busitime > 350f)
                {
                    fangyu_diaoxue = 4.48f;
                }
                else if (zhulin_busitime > 300f)
                {
                    fangyu_diaoxue = 3.78f;
                }
                else if (zhulin_busitime > 250f)
                {
                    fangyu_diaoxue = 3.3600001f;
                }
                else if (zhulin_busitime > 200f)
                {
                    fangyu_diaoxue = 3.08f;
                }
                else if (zhulin_busitime > 150f)
                {
                    fangyu_diaoxue = 2.6599998f;
                }
            }
            // The armour roll happens every frame, so fangyuadd_nan1 can switch between the two
            // armour values from frame to frame.
            float zhuangbeifangyu = (UnityEngine.Random.Range(0, 100) <= zhuangbei_fangyuqianli_zhuanhualv * 100f) ? zhuangbei_fangyuqianli : zhuangbei_fangyuli;
            // Example: armour 22, fangyu_shixue1 10 and fangyu_shixue2 16 give 1 - 0.02068 - 0.005
            // - 0.008 = 0.96632.
            fangyuli = 1f - zhuangbeifangyu * 0.0005f * 1.88f - fangyu_shixue1 * 0.0005f - fangyu_shixue2 * 0.0005f;
            // With hard 4 the example gives 0.96632 × 2.1 = 2.0293; baozou or a running alt_antime
            // scales that by 0.58 to about 1.177.
            if (baozou <= 0 && alt_antime <= 0)
            {
                fangyuadd_nan1 = fangyuli * fangyu_diaoxue;
            }
            else
            {
                fangyuadd_nan1 = fangyuli * fangyu_diaoxue * 0.58f;
            }
            // shipin3 outside network play fixes fangyuadd_nan1, replacing the computed value.
            if (shipin3 != 0 && !ralretix.NetMgr.isNetGame)
            {
                fangyuadd_nan1 = 3.88f;
            }
        }
        else
        {
            fangyuadd_nan1 = 0;
        }
        //血量与怒气上限
        if (shixue_shengming1 >= 0 && shixue_shengming1 <= 10)
        {
            // Levels 0 to 10 add 6 health each; other levels keep the last value.
            life_shixue1 = shixue_shengming1 * 6f;
        }
        // This check covers a wider set of flags than the clearing block, including 17, 19, 19_2,
        // 20, 23 and 27, and any one of them adds 20 to both limits.
        bool youshipin = shipin13 == 1 || shipin14_1 == 1 || shipin14_2 == 1 || shipin14_3 == 1 || shipin15_1 == 1 || shipin15_2 == 1 || shipin15_3 == 1 || shipin16_1 == 1 || shipin16_2 == 1 || shipin16_3 == 1 || shipin16_4 == 1 || shipin17 == 1 || shipin17_1 == 1 || shipin17_2 == 1 || shipin17_3 == 1 || shipin17_4 == 1 || shipin18 == 1 || shipin19 == 1 || shipin19_2 == 1 || shipin20 == 1 || shipin22_1 == 1 || shipin22_2 == 1 || shipin22_3 == 1 || shipin22_4 == 1 || shipin22_5 == 1 || shipin22_6 == 1 || shipin22_7 == 1 || shipin22_8 == 1 || shipin23 == 1 || shipin24_1 == 1 || shipin24_2 == 1 || shipin24_3 == 1 || shipin25 == 1 || shipin26 == 1 || shipin27 == 1 || shipin27_1 == 1 || shipin27_2 == 1 || shipin28_1 == 1 || shipin28_2 == 1 || shipin28_3 == 1 || shipin30_1 == 1 || shipin30_2 == 1 || shipin30_3 == 1 || shipin30_4 == 1 || shipin30_5 == 1 || shipin30_6 == 1 || shipin31_1 == 1 || shipin31_2 == 1 || shipin31_3 == 1 || shipin31_4 == 1 || shipin31_5 == 1 || shipin32_1 == 1 || shipin32_2 == 1 || shipin32_3 == 1 || shipin32_4 == 1 || shipin32_5 == 1 || shipin32_6 == 1;
        // Example outside the pk scene: level 3, citiao15 1 and an ornament give 100 + 18 + 0 + 10
        // + 20 = 148; the pk scene fixes 118 before the ornament bonus.
        if (cjname != "_GameClient_Game_pk")
        {
            lifemax_nan1 = life_jichu + life_shixue1 + life_shixue2 + citiao15 * 10;
        }
        else
        {
            lifemax_nan1 = 118f;
        }
        if (youshipin)
        {
            lifemax_nan1 += 20f;
        }
        if (shixue_nuqi1 >= 0 && shixue_nuqi1 <= 10)
        {
            nuqi_shixue1 = shixue_nuqi1 * 6f;
        }
        // The anger limit follows the same pattern with the nuqi terms and citiao16.
        if (cjname != "_GameClient_Game_pk")
        {
            nuqimax_nan1 = nuqi_jichu + nuqi_shixue1 + nuqi_shixue2 + citiao16 * 10;
        }
        else
        {
            nuqimax_nan1 = 118f;
        }
        if (youshipin)
        {
            nuqimax_nan1 += 20f;
        }
        // lifeadd_nan1 is capped at 1 and nuqiadd_nan1 at 0.5, with no lower bound here.
        if (lifeadd_nan1 > 1f)
        {
            lifeadd_nan1 = 1f;
        }
        if (nuqiadd_nan1 > 0.5f)
        {
            nuqiadd_nan1 = 0.5f;
        }
    }
    public static bool red = true;
    public static bool bighead = false;
    /// <summary>
    /// Start clears this; while true it also resets the bamboo survival timer.
    /// </summary>
    public static bool QTEpd = false;
    public static bool duihuapd = false;
    public static bool duihuapd_net = false;
    public static bool Zantingpd = false;
    public static bool buxianshi_ui = false;
    public static bool zoulupd = false;
    public static int chentupd = 1;
    /// <summary>
    /// 1 means normal speed; Update eases values below 1 back once zantingtime ends, and the
    /// citiao8 check tests it against exactly 1.
    /// </summary>
    public static float shijianzanting = 1f;
    /// <summary>
    /// Real-second countdown before shijianzanting recovers; while positive it also blocks passive
    /// anger regen.
    /// </summary>
    public static float zantingtime = 0;
    public static float shijianzanting_shadan = 1f;
    public static float zantingtime_shadan = 0;
    /// <summary>
    /// While positive, stops passive anger regen and scales defence by 0.58.
    /// </summary>
    public static float baozou = 0;
    /// <summary>
    /// While positive, stops passive anger regen.
    /// </summary>
    public static float fenshen = 0;
    public static float paoku = 0;
    public static float fjjiansu = 1f;
    /// <summary>
    /// Active weapon type; values 0 to 5 select dundao, the hard_shanghai group and the mastery id
    /// in Update.
    /// </summary>
    public static int fjwuqi = 0;
    public static int shuangchiqiehuan = 1;
    public static bool meimeipd = false;
    public static int fjwuqi_old = 0;
    /// <summary>
    /// Any positive value zeroes fangyuadd_nan1 and blocks passive anger regen; Start sets -99.
    /// </summary>
    public static int fanghuzhaonum = -99;
    public static int zhongjie_huixue = 0;
    public static int zhongjie_huinuqi = 5;
    public static bool qiboss = false;
    public static bool biangou = false;
    public static bool biandagou = false;
    /// <summary>
    /// Counts as a transformation for the time counters and the bamboo healing, but Start does not
    /// reset it, unlike biangou and biandagou.
    /// </summary>
    public static bool bianshixue = false;
    public static float biangoutime = 0;
    public static float bianrentime = 0;
    public static bool dudangpd = false;
    public static bool shoubingpd = false;
    public static float zuijiutime = 0;
    public static bool ansha1 = false;
    public static bool ansha2 = false;
    public static bool ansha3 = false;
    public static bool diaoxiaqu1 = false;
    public static bool diaoxiaqu2 = false;
    public static bool diaoxiaqu3 = false;
    public static bool diaoxiaqu4 = false;
    public static bool diaoxiaqu5 = false;
    public static bool kaimen1 = false;
    public static bool kaimen2 = false;
    public static bool kaimen3 = false;
    public static bool kaimen4 = false;
    public static bool kaimen5 = false;
    public static bool kaimen6 = false;
    public static int fuhuoduihua = 0;
    public static int shanguduihua = 0;
    public static int jishu_dilao_dizi1 = 0;
    public static int jishu_dilao_dizi2 = 0;
    public static int jishu_dilao_miyu = 0;
    public static int jishu_dilao_qiufan = 0;
    public static int jishu_shangu_haitadie = 0;
    public static int jishu_shangu_lxshiti1 = 0;
    public static int jishu_shangu_lxshiti2 = 0;
    public static int jishu_shangu_cmshiti1 = 0;
    public static int jishu_shangu_cmshiti2 = 0;
    public static int jishu_shangu_laotaitai = 0;
    public static int jishu_shangu_laoyeye = 0;
    /// <summary>
    /// Affix counts used as multipliers in Update; for example citiao1 adds 1 attack per count and
    /// citiao15 adds 10 maximum health per count.
    /// </summary>
    public static int citiao1 = 0;
    public static int citiao2 = 0;
    public static int citiao3 = 0;
    public static int citiao4 = 0;
    public static int citiao5 = 0;
    public static int citiao6 = 0;
    public static int citiao7 = 0;
    public static int citiao8 = 0;
    public static int citiao9 = 0;
    public static int citiao10 = 0;
    public static int citiao11 = 0;
    public static int citiao12 = 0;
    public static int citiao13 = 0;
    public static int citiao14 = 0;
    public static int citiao15 = 0;
    public static int citiao16 = 0;
    public static int citiao17 = 0;
    public static int citiao18 = 0;
    public static int citiao19 = 0;
    public static int citiao20 = 0;
    public static int citiao21 = 0;
    public static int citiao22 = 0;
    public static int citiao23 = 0;
    public static int citiao24 = 0;
    public static int jiaoxue1 = 0;
    public static int jiaoxue2 = 0;
    public static int jiaoxue3 = 0;
    public static int jiaoxue4 = 0;
    public static int jiaoxue5 = 0;
    public static int jiaoxue6 = 0;
    public static int jiaoxue7 = 0;
    /// <summary>
    /// Ornament flags compared with 1 in Update; the numbered tier groups rank against each other
    /// through qingchushipin.
    /// </summary>
    public static int shipin1 = 0;
    public static int shipin2 = 0;
    public static int shipin3 = 0;
    public static int shipin4 = 0;
    public static int shipin5 = 0;
    public static int shipin6 = 0;
    public static int shipin7 = 0;
    public static int shipin8 = 0;
    public static int shipin9 = 0;
    public static int shipin10 = 0;
    public static int shipin11 = 0;
    public static int shipin12 = 0;
    public static int shipin13 = 0;
    public static int shipin14_1 = 0;
    public static int shipin14_2 = 0;
    public static int shipin14_3 = 0;
    public static int shipin15_1 = 0;
    public static int shipin15_2 = 0;
    public static int shipin15_3 = 0;
    public static int shipin16_1 = 0;
    public static int shipin16_2 = 0;
    public static int shipin16_3 = 0;
    public static int shipin16_4 = 0;
    public static int shipin17_1 = 0;
    public static int shipin17_2 = 0;
    public static int shipin17_3 = 0;
    public static int shipin17_4 = 0;
    public static int shipin17 = 0;
    public static int shipin18 = 0;
    public static int shipin19 = 0;
    public static int shipin19_2 = 0;
    public static int shipin20 = 0;
    public static int shipin22_1 = 0;
    public static int shipin22_2 = 0;
    public static int shipin22_3 = 0;
    public static int shipin22_4 = 0;
    public static int shipin22_5 = 0;
    public static int shipin22_6 = 0;
    public static int shipin22_7 = 0;
    public static int shipin22_8 = 0;
    public static int shipin23 = 0;
    public static int shipin24_1 = 0;
    public static int shipin24_2 = 0;
    public static int shipin24_3 = 0;
    public static int shipin25 = 0;
    public static int shipin26 = 0;
    public static int shipin27 = 0;
    public static int shipin28_1 = 0;
    public static int shipin28_2 = 0;
    public static int shipin28_3 = 0;
    public static int shipin27_1 = 0;
    public static int shipin27_2 = 0;
    public static int shipin30_1 = 0;
    public static int shipin30_2 = 0;
    public static int shipin30_3 = 0;
    public static int shipin30_4 = 0;
    public static int shipin30_5 = 0;
    public static int shipin30_6 = 0;
    public static int shipin31_1 = 0;
    public static int shipin31_2 = 0;
    public static int shipin31_3 = 0;
    public static int shipin31_4 = 0;
    public static int shipin31_5 = 0;
    public static int shipin32_1 = 0;
    public static int shipin32_2 = 0;
    public static int shipin32_3 = 0;
    public static int shipin32_4 = 0;
    public static int shipin32_5 = 0;
    public static int shipin32_6 = 0;
    /// <summary>
    /// Active scene name captured in Start; the scene checks in Update compare against it.
    /// </summary>
    public static string cjname = "";
    public static float wupindiaoluo_time = 0;
    public static bool mod = true;
    public static float yinyue = 0.88f;
    public static float yinxiao = 0.45f;
    public static float yinxiao_shouji = 0.518f;
    public static bool zimu = false;
    public static bool shipingood = true;
    public static float liangdu = 5.0f;
    //0 超低质量
    //1 低质量
    //2 中端质量
    //3 中高质量
    //4 高质量
    //5 超高质量
    public static int shezhi = 3;
    /// <summary>
    /// Start clears it; while true, Update frees the cursor for the mouse and skips the frame-rate
    /// slowdown.
    /// </summary>
    public static bool ui = false;
    public static int pingjia = 1;
    public static int pingjia_zhandou = 1;
    /// <summary>
    /// Whole seconds of shijianleijia, rewritten each Update.
    /// </summary>
    public static int pingjia_shijian = 0;
    public static int pingjia_shouji = 0;
    public static int pingjia_mietuan = 0;
    public static int pingjia_siwang = 0;
    public static int buff_gongjiadd = 20;
    public static float buff_fangyuadd = 0.6f;
    /// <summary>
    /// Buff durations; only the nan1 set is ticked and capped in this class.
    /// </summary>
    public static float buff_gongjitime_nan1 = 0;
    public static float buff_gongjitime_nan2 = 0;
    public static float buff_gongjitime_nv1 = 0;
    public static float buff_gongjitime_nv2 = 0;
    public static float buff_fangyutime_nan1 = 0;
    public static float buff_fangyutime_nan2 = 0;
    public static float buff_fangyutime_nv1 = 0;
    public static float buff_fangyutime_nv2 = 0;
    public static float buff_wuditime_nan1 = 0;
    public static float buff_wuditime_nan2 = 0;
    public static float buff_wuditime_nv1 = 0;
    public static float buff_wuditime_nv2 = 0;
    public static float yinxiao_timepd = 1f;
    public static UnityEngine.GameObject mod_taldenix_pifu = null;
    public static UnityEngine.GameObject mod_xlx_pifu = null;
    public static UnityEngine.GameObject mod_zlx_pifu = null;
    public static UnityEngine.GameObject mod_garrovel_pifu = null;
    public static UnityEngine.GameObject mod_bxmy_pifu = null;
    public static UnityEngine.GameObject mod_shixue_pifu = null;
    public static UnityEngine.GameObject mod_shadan_pifu = null;
    public static UnityEngine.GameObject mod_torvero_pifu = null;
    public static UnityEngine.GameObject mod_hf_pifu = null;
    public static UnityEngine.GameObject mod_fl_pifu = null;
    public static UnityEngine.GameObject mod_fj_pifu = null;
    public static UnityEngine.GameObject mod_xiaogou_pifu = null;
    public static UnityEngine.GameObject mod_dagou_pifu = null;
    public static UnityEngine.GameObject mod_bianfu_pifu = null;
    public static UnityEngine.GameObject mod_nvyao_pifu = null;
    public static UnityEngine.GameObject mod_feidao = null;
    public static float lw_gongjilijiacheng = 1.008f;
    public static float lw_zhuwuqi_gongjili = 0;
    public static float lw_zhuwuqi_gongjiqianli = 0;
    public static float lw_zhuwuqi_baoji = 0;
    public static float lw_fuwuqi_gongjili = 0;
    public static float lw_fuwuqi_gongjiqianli = 0;
    public static float lw_fuwuqi_baoji = 0;
    /// <summary>
    /// Shared across scenes as a static; Start empties it and Update drops destroyed entries every
    /// 388 frames.
    /// </summary>
    public static List<UnityEngine.GameObject> houzi_all = new List<UnityEngine.GameObject>();
    public static bool meimozise = false;
    public static bool yincangshubiao = false;
    public static int zhulin_zhanji = 0;
    public static int zhulin_liansha = 0;
    /// <summary>
    /// While positive, Update holds shipin7 (datoutime) or shipin8 (dashoutime) at 1; Start zeroes
    /// both.
    /// </summary>
    public static float datoutime = 0;
    public static float dashoutime = 0;
    /// <summary>
    /// While positive, Update holds shipin3 at 1; Start zeroes it.
    /// </summary>
    public static float gongjifanbeitime = 0;
    /// <summary>
    /// Receives the same per-frame step that advances game time.
    /// </summary>
    public static float time_ui = 0;
    public static int gagagaga = 0;
    private static float timegaga = 60f;
    public static float fangchenmijiange = 0;
    public static float siwangtimeleijia = 258f;
    /// <summary>
    /// Reset to 0 by Update whenever hejiujiange is not positive.
    /// </summary>
    public static int hejiucishu = 0;
    public static float hejiujiange = 0;
}
