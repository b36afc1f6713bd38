/*
 * Declares only serialized references for a Unity MonoBehaviour: many GameObject arrays and single
 * GameObject slots, grouped under Header attributes so the Inspector shows them in separate
 * captioned blocks. It contains no methods. Public fields get their values from Inspector
 * assignments. Private fields are not serialized, so they start at their defaults in every
 * instance.
 */
using UnityEngine;

public partial class zhuangtai_zhuangbei_wanjia : MonoBehaviour
{

    /// <summary>
    /// 剑
    /// </summary>
    [Header("↓↓↓↓↓↓↓↓剑↓↓↓↓↓↓↓↓")]
    public GameObject[] jian1;
    /// <summary>
    /// Unity serializes public arrays, so an array left empty in the Inspector has Length zero
    /// rather than being null. Any indexing into these arrays still depends on how many elements
    /// were assigned there.
    /// </summary>
    public GameObject[] jian2;
    public GameObject[] jian3;
    public GameObject[] jian_gaoguai;
    public GameObject[] jian_wuxiayi;
    public GameObject[] jian_taomujian;
    public GameObject[] jian_youheng;
    public GameObject[] jian_zhusheqi;
    public GameObject[] jian_jinling;
    #region 枪
    /// <summary>
    /// A Header attribute attaches to the field that follows it, and that field starts a new
    /// caption block in the Inspector.
    /// </summary>
    [Header("↓↓↓↓↓↓↓↓枪↓↓↓↓↓↓↓↓")]
    public GameObject[] qiang1;
    public GameObject[] qiang2;
    public GameObject[] qiang3;
    public GameObject[] qiang_gaoguai;
    public GameObject[] qiang_wuxiayi;
    public GameObject[] qiang_youheng;
    public GameObject[] qiang_shuyejia;
    public GameObject[] qiang_jinling;
    #endregion
    
    #region 大剑
    [Header("↓↓↓↓↓↓↓↓大剑↓↓↓↓↓↓↓↓")]
    public GameObject[] dajian1;
    public GameObject[] dajian2;
    public GameObject[] dajian3;
    public GameObject[] dajian_gaoguai;
    public GameObject[] dajian_wuxiayi;
    public GameObject[] dajian_tulongdao;
    public GameObject[] dajian_youheng;
    public GameObject[] dajian_wenduji;
    public GameObject[] dajian_jinling;
    
    #endregion
    #region 拳套
    [Header("↓↓↓↓↓↓↓↓拳套↓↓↓↓↓↓↓↓")]
    public GameObject[] quantao1;
    public GameObject[] quantao2;
    public GameObject[] quantao3;
    public GameObject[] quantao_gaoguai;
    public GameObject[] quantao_youheng;
    public GameObject[] quantao_feiwutong;
    public GameObject[] quantao_jinling;

    #endregion
    #region 双尺
    /// <summary>
    /// This group has four arrays and, unlike the groups above, no numbered arrays.
    /// </summary>
    [Header("↓↓↓↓↓↓↓↓双尺↓↓↓↓↓↓↓↓")]
    public GameObject[] shuangchi_huangjin;
    public GameObject[] shuangchi_menpai;
    public GameObject[] shuangchi_torvero;
    public GameObject[] shuangchi_huangjinyin;
    #endregion
    #region 加载男装
    /// <summary>
    /// Single GameObject slots stay null until an object is dragged in through the Inspector.
    /// </summary>
    [Header("↓↓↓↓↓↓↓↓加载男装部位↓↓↓↓↓↓↓↓")]
    public GameObject shenzi;
    public GameObject shou;
    public GameObject jiao;
    public GameObject toufa;
    public GameObject bianzi;
    public GameObject hair;
    #endregion
    #region 常用工具
    [Header("↓↓↓↓↓↓↓↓常用工具↓↓↓↓↓↓↓↓")]
    public GameObject face;
    public GameObject eyes_nei;
    public GameObject eyes_wai;
    #endregion
    #region 加载烟云
    /// <summary>
    /// In this region, most public slots are followed by a private GameObject field.
    /// </summary>
    [Header("↓↓↓↓↓↓↓↓加载烟云模型↓↓↓↓↓↓↓↓")]
    public GameObject meimei;
    public GameObject meimei_dudou;
    /// <summary>
    /// Private fields without SerializeField are neither shown in the Inspector nor saved, so this
    /// field is null whenever the component is loaded.
    /// </summary>
    GameObject dudouobj;
    public GameObject meimei_js;
    GameObject jsobj;
    public GameObject meimei_maomi;
    GameObject maomiobj;
    public GameObject yimeidaozhang;
    GameObject daozhangobj;
    public GameObject fanghufu;
    GameObject fanghufuobj;
    public GameObject jinjia;
    GameObject jinjiaobj;
    public GameObject meimei_nvjisi;
    GameObject nvjisiobj;
    public GameObject xinchundudou_nan;
    GameObject xinchundudounanobj;
    public GameObject meimei_qipao;
    GameObject qipaoobj;
    public GameObject meimei_hushi;
    GameObject hushiobj;
    public GameObject meimei_xiaoli;
    GameObject xiaoliobj;
    public GameObject meimei_xiaolidudou;
    GameObject xiaolidudouobj;
    public GameObject meimei_shuipao;
    GameObject shuipaoobj;
    public GameObject meimei_nvjunzhuang;
    GameObject nvjunzhuangobj;
    public GameObject meimei_nvjisinew;
    GameObject nvjisinewobj;
    public GameObject meimei_nvjisileisi;
    GameObject nvjisileisiobj;
    public GameObject meimei_nvjisiqipao;
    GameObject nvjisiqipaoobj;
   


    #endregion
    #region 各个门派装备
    [Header("↓↓↓↓↓↓↓↓门派裤子装备↓↓↓↓↓↓↓↓")]
    public GameObject[] menpai_fuzhuang;
    public GameObject[] menpai_shoutao;
    public GameObject[] menpai_xiezi;
    public GameObject[] menpai_maozi;

    [Header("↓↓↓↓↓↓↓↓无生门装备↓↓↓↓↓↓↓↓")]
    public GameObject[] yexing_fuzhuang;
    public GameObject[] yexing_shoutao;
    public GameObject[] yexing_xiezi;
    public GameObject[] yexing_maozi;
    [Header("↓↓↓↓↓↓↓↓紫冥门装备↓↓↓↓↓↓↓↓")]
    public GameObject[] ziming_fuzhuang;
    public GameObject[] ziming_shoutao;
    public GameObject[] ziming_xiezi;
    public GameObject[] ziming_maozi;
    /// <summary>
    /// This group has no shoutao array, unlike the neighbouring groups.
    /// </summary>
    [Header("↓↓↓↓↓↓↓↓五眠门装备↓↓↓↓↓↓↓↓")]
    public GameObject[] wumian_fuzhuang;
    public GameObject[] wumian_xiezi;
    public GameObject[] wumian_maozi;
    [Header("↓↓↓↓↓↓↓↓无瑕亦装备↓↓↓↓↓↓↓↓")]
    public GameObject[] wuxiayi_fuzhuang;
    public GameObject[] wuxiayi_shoutao;
    public GameObject[] wuxiayi_xiezi;
    public GameObject[] wuxiayi_maozi;
    /// <summary>
    /// No Header sits directly above this field, so the Inspector lists it under the preceding
    /// wuxiayi caption, not the one that follows.
    /// </summary>
    public GameObject youhuanobj;
    [Header("↓↓↓↓↓↓↓↓羽幻宫装备↓↓↓↓↓↓↓↓")]
    public GameObject[] youhuan_fuzhuang;
    public GameObject[] youhuan_shoutao;
    public GameObject[] youhuan_xiezi;
    public GameObject[] youhuan_maozi;
    [Header("↓↓↓↓↓↓↓↓军装装备↓↓↓↓↓↓↓↓")]
    public GameObject junzhuangobj;
    public GameObject[] junzhuang_fuzhuang;
    public GameObject[] junzhuang_shoutao;
    public GameObject[] junzhuang_xiezi;
    public GameObject[] junzhuang_maozi;

    #endregion
    /// <summary>
    /// This is a private, non-serialized int, so it starts at zero in each instance.
    /// </summary>
    int numcc;
}
