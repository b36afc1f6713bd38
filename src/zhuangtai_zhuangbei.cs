/*
 * Declares the state of a partial MonoBehaviour. Public GameObject arrays, single GameObject
 * references and Transforms are serialized by Unity and filled from the Inspector. They are
 * grouped by name prefix. Private GameObject, int, float and bool fields are not serialized, so
 * each new instance starts them at null, zero or false until code sets them at runtime.
 */
using UnityEngine;

public partial class zhuangtai_zhuangbei : MonoBehaviour
{
    // Slot indexes for Equipment.GetDressedBySlot: weapons 0-1, armour 2-5, accessories 6-8.
    static class EquipSlot { public const int WEAPON1 = 0, WEAPON2 = 1, ARMOUR2 = 2, ARMOUR3 = 3, ARMOUR4 = 4, ARMOUR5 = 5, ACCESSORY1 = 6, ACCESSORY2 = 7, ACCESSORY3 = 8; }
    /// <summary>
    /// The arrays from here through the shuangchi_ ones are sized and filled in the Inspector.
    /// Unity serializes an unfilled public array as empty rather than null, so indexing one still
    /// needs a Length check.
    /// </summary>
    public GameObject[] jian1;
    public GameObject[] jian2;
    public GameObject[] jian3;
    public GameObject[] jian_gaoguai;
    public GameObject[] jian_wuxiayi;
    public GameObject[] jian_taomujian;
    public GameObject[] jian_youheng;
    public GameObject[] jian_zhusheqi;
    public GameObject[] jian_jinling;
    public GameObject[] qiang1;
    public GameObject[] qiang2;
    public GameObject[] qiang3;
    public GameObject[] qiang_gaoguai;
    public GameObject[] qiang_wuxiayi;
    public GameObject[] qiang_youheng;
    public GameObject[] qiang_shuyejia;
    public GameObject[] qiang_jinling;
    public GameObject[] dajian1;
    public GameObject[] dajian2;
    public GameObject[] dajian3;
    public GameObject[] dajian_gaoguai;
    public GameObject[] dajian_wuxiayi;
    public GameObject[] dajian_tulongdao;
    public GameObject[] dajian_youheng;
    public GameObject[] dajian_wenduji;
    public GameObject[] dajian_jinling;
    public GameObject[] quantao1;
    public GameObject[] quantao2;
    public GameObject[] quantao3;
    public GameObject[] quantao_gaoguai;
    public GameObject[] quantao_youheng;
    public GameObject[] quantao_feiwutong;
    public GameObject[] quantao_jinling;
    public GameObject[] shuangchi_huangjin;
    public GameObject[] shuangchi_menpai;
    public GameObject[] shuangchi_torvero;
    public GameObject[] shuangchi_huangjinyin;
    /// <summary>
    /// Each single reference is set in the Inspector, and an unassigned one compares equal to null.
    /// </summary>
    public GameObject shenzi;
    public GameObject shou;
    public GameObject jiao;
    public GameObject toufa;
    public GameObject bianzi;
    public GameObject hair;
    public GameObject face;
    public GameObject eyes_nei;
    public GameObject eyes_wai;
    public GameObject meimei;
    public GameObject meimei_dudou;
    /// <summary>
    /// From here to nvjisiqipaoobj, each public GameObject is followed by one private, unserialized
    /// GameObject with a related name. The private one stays null on a new instance until assigned
    /// at runtime.
    /// </summary>
    private GameObject dudouobj;
    public GameObject meimei_js;
    private GameObject jsobj;
    public GameObject meimei_maomi;
    private GameObject maomiobj;
    public GameObject yimeidaozhang;
    private GameObject daozhangobj;
    public GameObject fanghufu;
    private GameObject fanghufuobj;
    public GameObject jinjia;
    private GameObject jinjiaobj;
    public GameObject meimei_nvjisi;
    private GameObject nvjisiobj;
    public GameObject meimei_dudounan;
    private GameObject dudounanobj;
    public GameObject meimei_qipao;
    private GameObject qipaoobj;
    public GameObject meimei_hushi;
    private GameObject hushiobj;
    public GameObject meimei_xiaoli;
    private GameObject xiaoliobj;
    public GameObject meimei_xiaolidudou;
    private GameObject xiaolidudouobj;
    public GameObject meimei_shuipao;
    private GameObject shuipaoobj;
    public GameObject meimei_nvjunzhuang;
    private GameObject nvjunzhuangobj;
    public GameObject meimei_nvjisinew;
    private GameObject nvjisinewobj;
    public GameObject meimei_nvjisileisi;
    private GameObject nvjisileisiobj;
    public GameObject meimei_nvjisiqipao;
    private GameObject nvjisiqipaoobj;
    /// <summary>
    /// Four prefixes (menpai, yexing, ziming, wuxiayi) each have fuzhuang, shoutao, xiezi and maozi
    /// arrays, while wumian has no shoutao array.
    /// </summary>
    public GameObject[] menpai_fuzhuang;
    public GameObject[] menpai_shoutao;
    public GameObject[] menpai_xiezi;
    public GameObject[] menpai_maozi;
    public GameObject[] yexing_fuzhuang;
    public GameObject[] yexing_shoutao;
    public GameObject[] yexing_xiezi;
    public GameObject[] yexing_maozi;
    public GameObject[] ziming_fuzhuang;
    public GameObject[] ziming_shoutao;
    public GameObject[] ziming_xiezi;
    public GameObject[] ziming_maozi;
    public GameObject[] wumian_fuzhuang;
    public GameObject[] wumian_xiezi;
    public GameObject[] wumian_maozi;
    public GameObject[] wuxiayi_fuzhuang;
    public GameObject[] wuxiayi_shoutao;
    public GameObject[] wuxiayi_xiezi;
    public GameObject[] wuxiayi_maozi;
    /// <summary>
    /// Unlike the earlier pairs, where the second field is private, youhuanobj and junzhuangobj are
    /// public serialized references placed ahead of their array groups.
    /// </summary>
    public GameObject youhuanobj;
    public GameObject[] youhuan_fuzhuang;
    public GameObject[] youhuan_shoutao;
    public GameObject[] youhuan_xiezi;
    public GameObject[] youhuan_maozi;
    public GameObject junzhuangobj;
    public GameObject[] junzhuang_fuzhuang;
    public GameObject[] junzhuang_shoutao;
    public GameObject[] junzhuang_xiezi;
    public GameObject[] junzhuang_maozi;
    /// <summary>
    /// Unserialized GameObjects are grouped as a mod_obj plus modcc1 and modcc2 for dajian, qiang
    /// and quan, while jian also has jian_modcc3.
    /// </summary>
    private GameObject dajian_mod_obj;
    private GameObject dajian_modcc1;
    private GameObject dajian_modcc2;
    private GameObject qiang_mod_obj;
    private GameObject qiang_modcc1;
    private GameObject qiang_modcc2;
    private GameObject quan_mod_obj;
    private GameObject quan_modcc1;
    private GameObject quan_modcc2;
    private GameObject jian_mod_obj;
    private GameObject jian_modcc1;
    private GameObject jian_modcc2;
    private GameObject jian_modcc3;
    private GameObject pifu;
    private GameObject pifuobj;
    /// <summary>
    /// Transforms assigned in the Inspector and left null if not set.
    /// </summary>
    public Transform zuoshou;
    public Transform youshou;
    /// <summary>
    /// Set explicitly to 0, the same value C# gives an int field by default, and not serialized, so
    /// every instance begins at 0.
    /// </summary>
    private int numcc = 0;
    /// <summary>
    /// Public, so the value saved in the Inspector replaces the default false when the component
    /// loads.
    /// </summary>
    public bool yincangmod;
    private int youhua2b = 0;
    /// <summary>
    /// Private float and bool that begin at 0 and false on every instance.
    /// </summary>
    private float xuzhangtime;
    private bool xuzhangpd;
}
