// The program's start: the placeholder animation clips of the prologue's characters (names the scripts play, lengths to fit their timings).
namespace Start
{
    /// <summary>
    /// Placeholder clips for the models of the level (no art here): every clip name the
    /// characters' scripts play or read by name, each with a length past the clip times the
    /// scripts wait for (at least 1 s).
    /// </summary>
    static class Clips
    {
        /// <summary>Hero nan1 ("fj"): PersonAnimation_nan1, PersonAttack_nan1, PersonHit_nan1, PersonEffect_nan1, caozuo_nan1.</summary>
        public static readonly (string name, float length)[] Hero =
        {
            ("paoting", 1f), ("duoshan", 1f), ("jipao_kongshou", 1f), ("beiwuqipao", 1f), ("jipao_najian", 1f),
            ("najianpao", 1f), ("daiji", 1f), ("jian_daiji", 1f), ("jian_daijimm", 1f), ("jian_daijinvjisi", 2.2f),
            ("beiwuqi_daiji", 1f), ("beiwuqi_daijimm", 1f), ("beiwuqi_daijinvjisi", 2.2f), ("xiuxiandaiji", 1f),
            ("xuanyun", 1f), ("stand", 1f), ("run", 1f), ("zoulufl", 1f), ("walk", 1.4f), ("chongfeng", 1f),
            ("daiji_guodu", 1f), ("shoushi", 1f), ("tiaoyue", 1f), ("tiaoyuefangun", 1f), ("jumpqitiao", 1f),
            ("kongzhongerliantiao1", 1f), ("kongzhongerliantiao2", 1f), ("kongzhongdaiji", 1f), ("jumpdaiji", 1f),
            ("luodi", 1f), ("jumpluodi", 1f), ("kongzhongxiapi_3", 1.25f), ("luanwu_02", 2.6f), ("dazhaopose", 1f),
            ("dazhao", 4.7f), ("feibiao_dimian", 1f), ("zhongjieji_KongZhong_1", 1f), ("dmyuancheng_feibiao", 1.3f),
            ("dmyuancheng_feibiao1", 1f), ("dmyuancheng_feibiao2", 1f), ("kongzhongxiapi_1", 1f), ("kongzhongxiapi_2", 1f),
            ("feibiao_kongzhong", 1f), ("kongzhongputonggongji1", 1.15f), ("kongzhongputonggongji2", 1.15f),
            ("kongzhongputonggongji3", 1.7f), ("kongzhongZgongji", 1.4f), ("kongzuhe1", 1f), ("zhengtuo", 1.7f),
            ("fangyu_start", 1f), ("qiangfangyu_xunhuan", 1f), ("shuangchi_fangyu_start", 1f), ("fangyu_xunhuan", 1f),
            ("qiangfangyu_over", 1f), ("shuangchi_fangyu_xunhuan", 1f), ("fangyu_over", 1f), ("jianfangyuduoshan", 1f),
            ("cikejiaohu_shibai", 1f), ("qiang_putonggongji1", 1.92f), ("qiang_putonggongji2", 2.65f),
            ("qiang_putonggongji3", 2.25f), ("qiang_putonggongji4", 2.6f), ("qiang_kongzhonggongji1", 1.72f),
            ("qiang_kongzhonggongji1_1", 2.15f), ("qiang_kongzhonggongji2", 1.7f), ("qiang_zhonggongji", 1.9f),
            ("qiang_kongzhongji", 2.53f), ("qiang_tingdungongji1_1", 1.85f), ("qiang_tingdungongji1_2", 1.55f),
            ("qiang_tingdungongji1_3", 1.3f), ("qiang_tingdungongji2_1", 1.65f), ("qiang_tingdungongji2_2", 2.25f),
            ("qiang_tingdungongji3_1", 3.15f), ("qiang_xuli", 11.1f), ("qiang_xuligongji", 2.75f),
            ("qiang_shunyigongji", 1.7f), ("qiangfangyufanji", 1.45f), ("qiang_fangfan", 1.38f), ("dajianfangyufanji", 1.5f),
            ("dajian_zhongduangongji1", 1.8f), ("dajian_zhongduangongji2", 2.28f), ("dajian_xuligongji1", 4.2f),
            ("zhonggongji_5", 1.3f), ("zhonggongji_3", 1.3f), ("dajian_putonggongji1", 2.15f), ("dajian_putonggongji2", 1.8f),
            ("dajian_putonggongji3", 2.62f), ("dajian_kongzhonggongji1", 1.4f), ("xuligongji_01", 2.45f),
            ("dajian_zhonggongji2", 2.5f), ("dajian_xuligongji2", 2.6f), ("dajian_zhonggongji1", 2.62f),
            ("dajian_zhonggongji3", 3.05f), ("dajian_kongzhonggongji2", 2.78f), ("tiaoyue_zhongluodi", 1f), ("shiqu", 1f),
            ("shiqu_fl", 1f), ("zhouyin_zhanting", 1.55f), ("kaixiangzi", 1f), ("hejiu", 1f), ("zhouyin_xueyong", 1f),
            ("daiji_shangtizi", 1f), ("daiji_xiatizi", 1.7f), ("shangtizi_over", 1.5f), ("xiatizi_over", 1f),
            ("shangtizi_loop", 1f), ("tizidaiji2", 1f), ("shangtizi_loop2", 1f), ("tizidaiji1", 1f), ("xiatizi_loop", 1f),
            ("xiatizi_loop2", 1f), ("putongdaiji", 1f), ("paozhuanshen", 1f), ("paobu_jiting", 1.2f),
            ("zhouyin_fenshen", 1.4f), ("zhouyin_baozou", 1.6f), ("zhouyin_nuhou", 1.4f), ("cundang", 2.5f), ("feibiao1_1", 1f),
            ("shunyi_gj", 1f), ("zhouyin_gaosu", 1.02f), ("feibiao1_2", 1f), ("feibiao1_3", 1.05f), ("feibiao_kong1_1", 1f),
            ("putonggongji1", 1f), ("putonggongji2", 1.3f), ("putonggongji3", 2.1f), ("putonggongji4", 1.2f),
            ("putonggongji5", 1.8f), ("kongzhong_gj1", 1.15f), ("zhongji1", 1f), ("xuli_fangli", 11.1f),
            ("zhongjie_beihou", 2f), ("kongzhong_gj2", 1.2f), ("zhongjie_qian1", 4.3f), ("zuhe3", 2f), ("zuhe4_1", 1.18f),
            ("zhouyin_dieying", 1.6f), ("zhouyindiehai1", 4.55f), ("quan_putonggongji1", 1f), ("quan_putonggongji2", 1f),
            ("quan_putonggongji3", 1f), ("quan_putonggongji4", 1f), ("quan_zuhe2_1", 1f), ("quan_zuhe2_2", 1f),
            ("quan_zuhe2_3", 1.35f), ("quan_zuhe3", 2.15f), ("quan_zuhe4", 2f), ("quan_zuhe5_3", 1f), ("quan_zuhe5_1", 1f),
            ("quan_zuhe5_2", 1f), ("quan_shanbi", 1f), ("quan_zhua", 1f), ("xiahua", 1f), ("shuangchi_putonggongji1", 1.1f),
            ("shuangchi_putonggongji2", 1f), ("shuangchi_putonggongji3", 1.3f), ("shuangchi_putonggongji4", 1.2f),
            ("shuangchi_zhonggongji1", 1.25f), ("shuangchi_zhonggongji2", 1.8f), ("shuangchi_qingbianxing", 1.08f),
            ("shuangchi_kongputonggongji1", 1f), ("shuangchi_kongputonggongji2", 1f), ("shuangchi_kongputonggongji3", 1f),
            ("shuangchi_kongzhonggongji1", 1.08f), ("shuangchi_kongzhonggongji2", 1.58f), ("shuangchi_kongqingbianxing", 1f),
            ("shuangchi_kongzhongbianxing", 1.12f), ("shuangchi_zuhe1_1", 1.06f), ("shuangchi_zuhe1_2", 1.35f),
            ("shuangchi_zuhe1_3", 1.72f), ("shuangchi_zuhe2_1", 1.25f), ("shuangchi_zuhe2_2", 1.6f),
            ("shuangchi_zuhe3", 1.08f), ("shuangchi_zuhe4", 1.25f), ("shuangchi_kongzuhe1", 1f), ("shuangchi_kongzuhe2", 2f),
            ("shuangchi_kongzuhe3", 1.25f), ("gongji01", 1f), ("gongji02", 3.3f), ("gongji03", 2.5f), ("gongji06", 2.4f),
            ("attack01_1", 1.35f), ("attack01_2", 1f), ("attack01_3", 1f), ("attack02", 3f), ("attack03", 1.4f),
            ("zhonggongji_1", 1f), ("zhonggongji_4", 1.25f), ("zuhe2_1", 1.35f), ("zuhe2_2", 1.05f), ("zuhe2_3", 2f),
            ("zuhe3_1", 1.85f), ("zuhe3_2", 2.25f), ("zuhe4_2", 1.25f), ("zuhe4_3", 1.9f), ("touji", 2.25f),
            ("kongzhongqianchong", 1.8f), ("quan_kongputonggongji1", 1f), ("fangun", 1f), ("dimianhualijineng1", 2.8f),
            ("shunyi_gongji", 1.65f), ("dimianzhongji_1", 2.1f), ("jian_xulinew", 11.1f), ("luanwu_01", 3.4f), ("siwang2", 2f), ("siwang1", 2.5f),
            ("cikejiaohu_chenggong", 5.7f), ("SXKM_QTE_shibai01", 4.05f), ("sizu_touji", 5.2f), ("tufutouji", 1.02f),
            ("beiji03new", 1f), ("beiji01new", 1f), ("beiji02new", 1f), ("beiji04new", 1f), ("dimianshouji", 1f), ("hit", 1f),
            ("xiahua_hit", 1f), ("kongzhongshouzhongji", 1f), ("shouzhongjiqishen1", 1f), ("beiji10new", 1.2f),
            ("dimianshouzhongji", 1f), ("kongzhongshouji", 1f), ("siwang_quan", 2.5f), ("jianfangyuqingshouji", 1f),
            ("qiangfangyuqingshouji", 1f), ("shuangchi_fangyuqingshouji", 1f), ("jianfangyuzhongshouji", 1f),
            ("qiangfangyuzhongshouji", 1f), ("shuangchi_fangyuzhongshouji", 1f), ("zhanbai_1", 1f), ("zhanbai_2", 1.08f),
            ("zhanbai_3", 1f), ("tuimen", 2.2f), ("fuhuo", 1f), ("kaijiguan", 1f), ("kaijiguanxunhuan", 1f), ("najianzou", 1f),
            ("najianzoumm", 1f), ("kongshouzou", 1f), ("kongshouzoumm", 1f), ("daiji_zhandou", 1f)
        };

        /// <summary>Enemy Js: JsAnimation, JsAttack, JsCaozuo, JsHit, Jsmuisc.</summary>
        public static readonly (string name, float length)[] Js =
        {
            ("beijidaiji", 1f), ("beijiluodi", 1.4f), ("zouqian", 1f), ("zouhou", 1f), ("zouzuo", 1f), ("zouyou", 1f),
            ("putongdaiji", 1f), ("gongji01", 2.1f), ("gongji02", 3.3f), ("paqiang", 1.3f), ("pajinqu", 1.3f), ("tiaoyue", 1f),
            ("beiji01", 1f), ("beiji02", 1f), ("beiji03", 1f), ("beiji10", 1.9f), ("beiji_tiao", 1f), ("beiji06", 1f),
            ("beiji07", 1f), ("zuhe3_1", 1f), ("putonggongji4", 1f), ("putonggongji5", 1f), ("touji", 1.45f),
            ("dimianhuali2", 2f), ("zhongjieji_KongZhong_1", 1f), ("dimianhualijineng1", 1f), ("xuligongji_01", 1.6f),
            ("luanwu_01", 2.1f), ("luanwu_02", 1f), ("kongzhonghuali2", 2.05f), ("kongzhonghuali_1", 1f), ("dazhao3", 6.9f),
            ("dazhao", 4.2f), ("dazhao2new", 4.2f), ("kongzhonghualijineng_2", 2.05f), ("bingwu", 1f), ("binghuodazhao", 1f),
            ("kongzhong_zhongjieji", 2.4f), ("laguai", 1f), ("kongzhongcaita", 1f), ("dimianshangti", 1f)
        };

        /// <summary>The placeholder length of a clip named <paramref name="name"/> (1 s when no script times it).</summary>
        public static float Length(string name)
        {
            // Hero is searched before Js, and the first matching entry wins, so a name in both
            // lists takes the hero's length: "gongji01" gives 1 rather than Js's 2.1, "touji"
            // gives 2.25 rather than 1.45, and "dazhao" gives 4.7 rather than 4.2. Each call scans
            // the arrays linearly, so its cost grows with the list length.
            foreach (var c in Hero) if (c.name == name) return c.length;
            // Js is reached only for names Hero lacks, e.g. "dazhao3" returns 6.9 and "paqiang"
            // returns 1.3.
            foreach (var c in Js) if (c.name == name) return c.length;
            // Any other name falls back to 1 s, including an empty string. A null name also falls
            // back, because every listed name is non-null and string == never matches null against
            // them.
            return 1f;
        }
    }
}
