/*
 * Mirrors whether a fixed set of named scene objects currently exist and are active into static
 * boolean fields on zhuangtai. Start runs once and caches a reference to each named object that
 * GameObject.Find can see at that moment. After that, Update searches for every name again each
 * frame and writes true or false into the zhuangtai field of the same name. GameObject.Find only
 * returns active objects, so a flag turns false as soon as its object is deactivated or destroyed.
 * It turns true again once an active object with that exact name appears. The cached fields and
 * the flags are filled independently, and Update never reads the fields.
 */
using UnityEngine;
using ralretix;

/// <summary>
/// Update only runs while this component is enabled on an active object. The zhuangtai fields are
/// static, so they keep whatever was last written after this component stops running, until some
/// other code writes them.
/// </summary>
public class item : MonoBehaviour
{
	/// <summary>
	/// Each reference is fetched once in Start under its own scene name. A field stays null when no
	/// active object with that name existed at that moment, and nothing in this class assigns it
	/// again.
	/// </summary>
	GameObject 装备采集, 装备挖掘, 装备砍伐, 锄地, 装备工具, 锤地, 伐木, 挖掘, 采集, 消耗, 镐子, 镰刀, 铲子, 斧头, 药草, 魔角, 兽首, 黑日草, 丝棉草, 血石, 魔角灭, 兽首灭, 黑日草灭, 丝棉草灭, 血石灭;
	/// <summary>
	/// Each field in this group has a partner with the 灭 suffix on the next line. The partner is
	/// searched under a related name ending in mie, as a separate lookup.
	/// </summary>
	GameObject 月光石粉, 嗅石粉, 死亡源花, 冰系空魔石碎片, 艾露魔晶石, 魔核碎片, 血石碎片, 红神木, 神导金属, 炸空蝶幼虫, 灵木, 月光石, 羽毛, 骨头, 牡蛎粉_, 魔核, 漆黑斑点, 猫耳草;
	/// <summary>
	/// These are the partners of the line above. Each is found independently of its base field, so
	/// either one can be null while the other is set.
	/// </summary>
	GameObject 月光石粉灭, 嗅石粉灭, 死亡源花灭, 冰系空魔石碎片灭, 艾露魔晶石灭, 魔核碎片灭, 血石碎片灭, 红神木灭, 神导金属灭, 炸空蝶幼虫灭, 灵木灭, 月光石灭, 羽毛灭, 骨头灭, 牡蛎粉_灭, 魔核灭, 漆黑斑点灭, 猫耳草灭;
	/// <summary>
	/// Third group of references. Several of its scene names carry a trailing underscore or an
	/// extra letter, and Find needs the exact spelling.
	/// </summary>
	GameObject 鱼眼_圆珠, 死亡蛇尸体, 吃剩下的鹿尸体, 怪鸦的内脏, 兔子皮, 格命苔藓, 月光草, 风铃草, 空角兔毛, 风之结晶, 千年铁, 千年铜, 精金, 卡鲁瓦矿, 神木, 蝴蝶的粉_, 裂土石;
	/// <summary>
	/// These are the partners of the line above, looked up in Start under names ending in _mie or
	/// mie.
	/// </summary>
	GameObject 鱼眼_圆珠灭, 死亡蛇尸体灭, 吃剩下的鹿尸体灭, 怪鸦的内脏灭, 兔子皮灭, 格命苔藓灭, 月光草灭, 风铃草灭, 空角兔毛灭, 风之结晶灭, 千年铁灭, 千年铜灭, 精金灭, 卡鲁瓦矿灭, 神木灭, 蝴蝶的粉_灭, 裂土石灭;

	// Use this for initialization
	void Start()
	{
		// Each lookup calls GameObject.Find twice: once for the existence test, where the bool
		// cast uses Unity's object truth check (false for null or destroyed), and once for the
		// assignment. If the first call finds nothing, the field keeps its default null.
		if ((bool)GameObject.Find("zhuangbeicaiji"))
		{
			装备采集 = GameObject.Find("zhuangbeicaiji");
		}
		if ((bool)GameObject.Find("zhuangbeiwajue"))
		{
			装备挖掘 = GameObject.Find("zhuangbeiwajue");
		}
		if ((bool)GameObject.Find("zhuangbeikanfa"))
		{
			装备砍伐 = GameObject.Find("zhuangbeikanfa");
		}
		if ((bool)GameObject.Find("chudi"))
		{
			锄地 = GameObject.Find("chudi");
		}
		if ((bool)GameObject.Find("zhuangbeigongju"))
		{
			装备工具 = GameObject.Find("zhuangbeigongju");
		}
		if ((bool)GameObject.Find("chadi"))
		{
			// The string searched here is chadi. Update tests the same string for zhuangtai.chadi,
			// so a rename must change both methods to keep the field and the flag tied to the same
			// object.
			锤地 = GameObject.Find("chadi");
		}
		if ((bool)GameObject.Find("faren"))
		{
			伐木 = GameObject.Find("faren");
		}
		if ((bool)GameObject.Find("wajue"))
		{
			挖掘 = GameObject.Find("wajue");
		}
		if ((bool)GameObject.Find("caiji"))
		{
			采集 = GameObject.Find("caiji");
		}
		if ((bool)GameObject.Find("xiaohao"))
		{
			消耗 = GameObject.Find("xiaohao");
		}
		if ((bool)GameObject.Find("gaozi"))
		{
			镐子 = GameObject.Find("gaozi");
		}
		if ((bool)GameObject.Find("liandao"))
		{
			镰刀 = GameObject.Find("liandao");
		}
		if ((bool)GameObject.Find("chanzi"))
		{
			铲子 = GameObject.Find("chanzi");
		}
		if ((bool)GameObject.Find("futou"))
		{
			斧头 = GameObject.Find("futou");
		}
		if ((bool)GameObject.Find("yaocao"))
		{
			药草 = GameObject.Find("yaocao");
		}
		if ((bool)GameObject.Find("mojiao"))
		{
			魔角 = GameObject.Find("mojiao");
		}
		if ((bool)GameObject.Find("shoushou"))
		{
			兽首 = GameObject.Find("shoushou");
		}
		// The trailing underscore is part of the name Find compares, so an object named without it
		// would not be found.
		if ((bool)GameObject.Find("heririecao_"))
		{
			黑日草 = GameObject.Find("heririecao_");
		}
		if ((bool)GameObject.Find("sigao"))
		{
			丝棉草 = GameObject.Find("sigao");
		}
		if ((bool)GameObject.Find("xueshi"))
		{
			血石 = GameObject.Find("xueshi");
		}
		// This is the first of the mie-named lookups. Each pairs with an earlier base name, but
		// the two searches are separate, so finding one says nothing about the other.
		if ((bool)GameObject.Find("mojiaomie"))
		{
			魔角灭 = GameObject.Find("mojiaomie");
		}
		if ((bool)GameObject.Find("shoushoumie"))
		{
			兽首灭 = GameObject.Find("shoushoumie");
		}
		if ((bool)GameObject.Find("heririecaomie_"))
		{
			黑日草灭 = GameObject.Find("heririecaomie_");
		}
		if ((bool)GameObject.Find("sigaomie"))
		{
			丝棉草灭 = GameObject.Find("sigaomie");
		}
		if ((bool)GameObject.Find("xueshimie"))
		{
			血石灭 = GameObject.Find("xueshimie");
		}

		// The second group starts here with the same pattern. Only objects that are active while
		// Start runs are cached; objects activated later are not picked up.
		if ((bool)GameObject.Find("yueguangshifen"))
		{
			月光石粉 = GameObject.Find("yueguangshifen");
		}
		if ((bool)GameObject.Find("xiushifen"))
		{
			嗅石粉 = GameObject.Find("xiushifen");
		}
		if ((bool)GameObject.Find("sidiangenghua"))
		{
			死亡源花 = GameObject.Find("sidiangenghua");
		}
		if ((bool)GameObject.Find("bingxikongmoshisp"))
		{
			冰系空魔石碎片 = GameObject.Find("bingxikongmoshisp");
		}
		if ((bool)GameObject.Find("aiduanlucrystal"))
		{
			艾露魔晶石 = GameObject.Find("aiduanlucrystal");
		}
		if ((bool)GameObject.Find("mohesp"))
		{
			魔核碎片 = GameObject.Find("mohesp");
		}
		if ((bool)GameObject.Find("xueshisp"))
		{
			血石碎片 = GameObject.Find("xueshisp");
		}
		if ((bool)GameObject.Find("hongshenmu"))
		{
			红神木 = GameObject.Find("hongshenmu");
		}
		if ((bool)GameObject.Find("shendaojinshu"))
		{
			神导金属 = GameObject.Find("shendaojinshu");
		}
		if ((bool)GameObject.Find("zhakongdieyc"))
		{
			炸空蝶幼虫 = GameObject.Find("zhakongdieyc");
		}
		if ((bool)GameObject.Find("linmu"))
		{
			灵木 = GameObject.Find("linmu");
		}
		if ((bool)GameObject.Find("yueguangshi"))
		{
			月光石 = GameObject.Find("yueguangshi");
		}
		if ((bool)GameObject.Find("yumao"))
		{
			羽毛 = GameObject.Find("yumao");
		}
		if ((bool)GameObject.Find("gutou"))
		{
			骨头 = GameObject.Find("gutou");
		}
		// The scene name searched here is spelled differently from the field. Find only compares
		// against the object's name in the hierarchy, so the string is what matters.
		if ((bool)GameObject.Find("muligengen_"))
		{
			牡蛎粉_ = GameObject.Find("muligengen_");
		}
		if ((bool)GameObject.Find("mohe"))
		{
			魔核 = GameObject.Find("mohe");
		}
		if ((bool)GameObject.Find("qiheibandian"))
		{
			漆黑斑点 = GameObject.Find("qiheibandian");
		}
		if ((bool)GameObject.Find("maoercao"))
		{
			猫耳草 = GameObject.Find("maoercao");
		}
		// Partner lookups for the group above, in the same order as the base names.
		if ((bool)GameObject.Find("yueguangshifenmie"))
		{
			月光石粉灭 = GameObject.Find("yueguangshifenmie");
		}
		if ((bool)GameObject.Find("xiushifenmie"))
		{
			嗅石粉灭 = GameObject.Find("xiushifenmie");
		}
		if ((bool)GameObject.Find("sidiangenghuamie"))
		{
			死亡源花灭 = GameObject.Find("sidiangenghuamie");
		}
		if ((bool)GameObject.Find("bingxikongmoshispmie"))
		{
			冰系空魔石碎片灭 = GameObject.Find("bingxikongmoshispmie");
		}
		if ((bool)GameObject.Find("aiduanlucrystalmie"))
		{
			艾露魔晶石灭 = GameObject.Find("aiduanlucrystalmie");
		}
		if ((bool)GameObject.Find("mohespmie"))
		{
			魔核碎片灭 = GameObject.Find("mohespmie");
		}
		if ((bool)GameObject.Find("xueshispmie"))
		{
			血石碎片灭 = GameObject.Find("xueshispmie");
		}
		if ((bool)GameObject.Find("hongshenmumie"))
		{
			红神木灭 = GameObject.Find("hongshenmumie");
		}
		if ((bool)GameObject.Find("shendaojinshumie"))
		{
			神导金属灭 = GameObject.Find("shendaojinshumie");
		}
		if ((bool)GameObject.Find("zhakongdieycmie"))
		{
			炸空蝶幼虫灭 = GameObject.Find("zhakongdieycmie");
		}
		if ((bool)GameObject.Find("linmumie"))
		{
			灵木灭 = GameObject.Find("linmumie");
		}
		if ((bool)GameObject.Find("yueguangshimie"))
		{
			月光石灭 = GameObject.Find("yueguangshimie");
		}
		if ((bool)GameObject.Find("yumaomie"))
		{
			羽毛灭 = GameObject.Find("yumaomie");
		}
		if ((bool)GameObject.Find("gutoumie"))
		{
			骨头灭 = GameObject.Find("gutoumie");
		}
		// This name contains a hyphen, while Update writes the flag spelled muligengen_mie. The
		// string passed to Find is what must match the scene object.
		if ((bool)GameObject.Find("muligengen-mie"))
		{
			牡蛎粉_灭 = GameObject.Find("muligengen-mie");
		}
		if ((bool)GameObject.Find("mohemie"))
		{
			魔核灭 = GameObject.Find("mohemie");
		}
		if ((bool)GameObject.Find("qiheibandianmie"))
		{
			漆黑斑点灭 = GameObject.Find("qiheibandianmie");
		}
		if ((bool)GameObject.Find("maoercaomie"))
		{
			猫耳草灭 = GameObject.Find("maoercaomie");
		}

		// Third group of lookups, following the field order declared above.
		if ((bool)GameObject.Find("yuyanjo_"))
		{
			鱼眼_圆珠 = GameObject.Find("yuyanjo_");
		}
		if ((bool)GameObject.Find("sixingshewu"))
		{
			死亡蛇尸体 = GameObject.Find("sixingshewu");
		}
		if ((bool)GameObject.Find("bikssgswilu_"))
		{
			吃剩下的鹿尸体 = GameObject.Find("bikssgswilu_");
		}
		if ((bool)GameObject.Find("guaiyadenneizang"))
		{
			怪鸦的内脏 = GameObject.Find("guaiyadenneizang");
		}
		if ((bool)GameObject.Find("tuzipipi_"))
		{
			兔子皮 = GameObject.Find("tuzipipi_");
		}
		if ((bool)GameObject.Find("minggetaixian_"))
		{
			格命苔藓 = GameObject.Find("minggetaixian_");
		}
		if ((bool)GameObject.Find("yueguangcao"))
		{
			月光草 = GameObject.Find("yueguangcao");
		}
		if ((bool)GameObject.Find("fenglingcao"))
		{
			风铃草 = GameObject.Find("fenglingcao");
		}
		if ((bool)GameObject.Find("konglutumao"))
		{
			空角兔毛 = GameObject.Find("konglutumao");
		}
		// Like several names in this group, this one ends with a letter or underscore that Find
		// must match exactly.
		if ((bool)GameObject.Find("fengzhijiejingm"))
		{
			风之结晶 = GameObject.Find("fengzhijiejingm");
		}
		if ((bool)GameObject.Find("qiannianitie"))
		{
			千年铁 = GameObject.Find("qiannianitie");
		}
		if ((bool)GameObject.Find("qiannianitong"))
		{
			千年铜 = GameObject.Find("qiannianitong");
		}
		if ((bool)GameObject.Find("jingjinm"))
		{
			精金 = GameObject.Find("jingjinm");
		}
		if ((bool)GameObject.Find("kaluwakuang"))
		{
			卡鲁瓦矿 = GameObject.Find("kaluwakuang");
		}
		if ((bool)GameObject.Find("shenmum"))
		{
			神木 = GameObject.Find("shenmum");
		}
		if ((bool)GameObject.Find("hudiedefensei_"))
		{
			蝴蝶的粉_ = GameObject.Find("hudiedefensei_");
		}
		if ((bool)GameObject.Find("lietushi"))
		{
			裂土石 = GameObject.Find("lietushi");
		}
		// Partner lookups for the third group. Most use an _mie suffix and some use mie without
		// the underscore.
		if ((bool)GameObject.Find("yuyanjo_mie"))
		{
			鱼眼_圆珠灭 = GameObject.Find("yuyanjo_mie");
		}
		if ((bool)GameObject.Find("sixingshewu_mie"))
		{
			死亡蛇尸体灭 = GameObject.Find("sixingshewu_mie");
		}
		if ((bool)GameObject.Find("bikssgswilu_mie"))
		{
			吃剩下的鹿尸体灭 = GameObject.Find("bikssgswilu_mie");
		}
		// This is spelled differently from its base name guaiyadenneizang. The partner is only
		// found if a scene object carries this exact spelling.
		if ((bool)GameObject.Find("guaiyadenneizg_mie"))
		{
			怪鸦的内脏灭 = GameObject.Find("guaiyadenneizg_mie");
		}
		if ((bool)GameObject.Find("minggetaixian_mie"))
		{
			格命苔藓灭 = GameObject.Find("minggetaixian_mie");
		}
		if ((bool)GameObject.Find("yueguangcaomie"))
		{
			月光草灭 = GameObject.Find("yueguangcaomie");
		}
		if ((bool)GameObject.Find("fenglingcaomie"))
		{
			风铃草灭 = GameObject.Find("fenglingcaomie");
		}
		if ((bool)GameObject.Find("konglutumaomie"))
		{
			空角兔毛灭 = GameObject.Find("konglutumaomie");
		}
		if ((bool)GameObject.Find("fengzhijiejingm_mie"))
		{
			风之结晶灭 = GameObject.Find("fengzhijiejingm_mie");
		}
		if ((bool)GameObject.Find("qiannianitie_mie"))
		{
			千年铁灭 = GameObject.Find("qiannianitie_mie");
		}
		if ((bool)GameObject.Find("qiannianitong_mie"))
		{
			千年铜灭 = GameObject.Find("qiannianitong_mie");
		}
		if ((bool)GameObject.Find("jingjinm_mie"))
		{
			精金灭 = GameObject.Find("jingjinm_mie");
		}
		if ((bool)GameObject.Find("kaluwakuang_mie"))
		{
			卡鲁瓦矿灭 = GameObject.Find("kaluwakuang_mie");
		}
		if ((bool)GameObject.Find("shenmu_mie"))
		{
			神木灭 = GameObject.Find("shenmu_mie");
		}
		if ((bool)GameObject.Find("hudiedefense_mie"))
		{
			蝴蝶的粉_灭 = GameObject.Find("hudiedefense_mie");
		}
		if ((bool)GameObject.Find("lietushi_mie"))
		{
			// This is the last cached lookup. Any name added here also needs its own block in
			// Update if a zhuangtai flag should follow it.
			裂土石灭 = GameObject.Find("lietushi_mie");
		}
	}

	// Update is called once per frame
	void Update()
	{
		// Every flag is overwritten on every frame, so writing one of these zhuangtai fields
		// elsewhere only lasts until this component's next Update. For example, while an active
		// object named zhuangbeicaiji exists the flag is true. After SetActive(false) is called on
		// that object, the next Update writes false.
		if (GameObject.Find("zhuangbeicaiji"))
		{
			zhuangtai.zhuangbeicaiji = true;
		}
		else
		{
			zhuangtai.zhuangbeicaiji = false;
		}
		if (GameObject.Find("zhuangbeiwajue"))
		{
			zhuangtai.zhuangbeiwajue = true;
		}
		else
		{
			zhuangtai.zhuangbeiwajue = false;
		}
		if (GameObject.Find("zhuangbeikanfa"))
		{
			zhuangtai.zhuangbeikanfa = true;
		}
		else
		{
			zhuangtai.zhuangbeikanfa = false;
		}
		// Other scripts reading these flags in their own Update may see this frame's value or the
		// previous frame's. Unity does not fix the order between components unless a script
		// execution order is set.
		if (GameObject.Find("chudi"))
		{
			zhuangtai.chudi = true;
		}
		else
		{
			zhuangtai.chudi = false;
		}
		if (GameObject.Find("zhuangbeigongju"))
		{
			zhuangtai.zhuangbeigongju = true;
		}
		else
		{
			zhuangtai.zhuangbeigongju = false;
		}
		if (GameObject.Find("chadi"))
		{
			zhuangtai.chadi = true;
		}
		else
		{
			zhuangtai.chadi = false;
		}
		if (GameObject.Find("faren"))
		{
			zhuangtai.faren = true;
		}
		else
		{
			zhuangtai.faren = false;
		}
		if (GameObject.Find("wajue"))
		{
			zhuangtai.wajue = true;
		}
		else
		{
			zhuangtai.wajue = false;
		}
		if (GameObject.Find("caiji"))
		{
			zhuangtai.caiji = true;
		}
		else
		{
			zhuangtai.caiji = false;
		}
		if (GameObject.Find("xiaohao"))
		{
			zhuangtai.xiaohao = true;
		}
		else
		{
			zhuangtai.xiaohao = false;
		}
		// If several active objects share a name, Find returns one of them, but the flag only
		// needs to know that at least one exists.
		if (GameObject.Find("gaozi"))
		{
			zhuangtai.gaozi = true;
		}
		else
		{
			zhuangtai.gaozi = false;
		}
		if (GameObject.Find("liandao"))
		{
			zhuangtai.liandao = true;
		}
		else
		{
			zhuangtai.liandao = false;
		}
		if (GameObject.Find("chanzi"))
		{
			zhuangtai.chanzi = true;
		}
		else
		{
			zhuangtai.chanzi = false;
		}
		if (GameObject.Find("futou"))
		{
			zhuangtai.futou = true;
		}
		else
		{
			zhuangtai.futou = false;
		}
		if (GameObject.Find("yaocao"))
		{
			zhuangtai.yaocao = true;
		}
		else
		{
			zhuangtai.yaocao = false;
		}
		if (GameObject.Find("mojiao"))
		{
			zhuangtai.mojiao = true;
		}
		else
		{
			zhuangtai.mojiao = false;
		}
		if (GameObject.Find("shoushou"))
		{
			zhuangtai.shoushou = true;
		}
		else
		{
			zhuangtai.shoushou = false;
		}
		if (GameObject.Find("heririecao_"))
		{
			zhuangtai.heririecao_ = true;
		}
		else
		{
			zhuangtai.heririecao_ = false;
		}
		if (GameObject.Find("sigao"))
		{
			zhuangtai.sigao = true;
		}
		else
		{
			zhuangtai.sigao = false;
		}
		if (GameObject.Find("xueshi"))
		{
			zhuangtai.xueshi = true;
		}
		else
		{
			zhuangtai.xueshi = false;
		}
		// The mie flags are computed apart from their base flags, so both can be true in the same
		// frame when both objects are active.
		if (GameObject.Find("mojiaomie"))
		{
			zhuangtai.mojiaomie = true;
		}
		else
		{
			zhuangtai.mojiaomie = false;
		}
		if (GameObject.Find("shoushoumie"))
		{
			zhuangtai.shoushoumie = true;
		}
		else
		{
			zhuangtai.shoushoumie = false;
		}
		if (GameObject.Find("heririecaomie_"))
		{
			zhuangtai.heririecaomie_ = true;
		}
		else
		{
			zhuangtai.heririecaomie_ = false;
		}
		if (GameObject.Find("sigaomie"))
		{
			zhuangtai.sigaomie = true;
		}
		else
		{
			zhuangtai.sigaomie = false;
		}
		if (GameObject.Find("xueshimie"))
		{
			zhuangtai.xueshimie = true;
		}
		else
		{
			zhuangtai.xueshimie = false;
		}

		// Second group of flags, in the same order as the lookups in Start.
		if (GameObject.Find("yueguangshifen"))
		{
			zhuangtai.yueguangshifen = true;
		}
		else
		{
			zhuangtai.yueguangshifen = false;
		}
		if (GameObject.Find("xiushifen"))
		{
			zhuangtai.xiushifen = true;
		}
		else
		{
			zhuangtai.xiushifen = false;
		}
		if (GameObject.Find("sidiangenghua"))
		{
			zhuangtai.sidiangenghua = true;
		}
		else
		{
			zhuangtai.sidiangenghua = false;
		}
		if (GameObject.Find("bingxikongmoshisp"))
		{
			zhuangtai.bingxikongmoshisp = true;
		}
		else
		{
			zhuangtai.bingxikongmoshisp = false;
		}
		if (GameObject.Find("aiduanlucrystal"))
		{
			zhuangtai.aiduanlucrystal = true;
		}
		else
		{
			zhuangtai.aiduanlucrystal = false;
		}
		if (GameObject.Find("mohesp"))
		{
			zhuangtai.mohesp = true;
		}
		else
		{
			zhuangtai.mohesp = false;
		}
		if (GameObject.Find("xueshisp"))
		{
			zhuangtai.xueshisp = true;
		}
		else
		{
			zhuangtai.xueshisp = false;
		}
		if (GameObject.Find("hongshenmu"))
		{
			zhuangtai.hongshenmu = true;
		}
		else
		{
			zhuangtai.hongshenmu = false;
		}
		if (GameObject.Find("shendaojinshu"))
		{
			zhuangtai.shendaojinshu = true;
		}
		else
		{
			zhuangtai.shendaojinshu = false;
		}
		if (GameObject.Find("zhakongdieyc"))
		{
			zhuangtai.zhakongdieyc = true;
		}
		else
		{
			zhuangtai.zhakongdieyc = false;
		}
		if (GameObject.Find("linmu"))
		{
			zhuangtai.linmu = true;
		}
		else
		{
			zhuangtai.linmu = false;
		}
		if (GameObject.Find("yueguangshi"))
		{
			zhuangtai.yueguangshi = true;
		}
		else
		{
			zhuangtai.yueguangshi = false;
		}
		if (GameObject.Find("yumao"))
		{
			zhuangtai.yumao = true;
		}
		else
		{
			zhuangtai.yumao = false;
		}
		if (GameObject.Find("gutou"))
		{
			zhuangtai.gutou = true;
		}
		else
		{
			zhuangtai.gutou = false;
		}
		// The underscore must match here too, or the flag stays false even while the intended
		// object is active.
		if (GameObject.Find("muligengen_"))
		{
			zhuangtai.muligengen_ = true;
		}
		else
		{
			zhuangtai.muligengen_ = false;
		}
		if (GameObject.Find("mohe"))
		{
			zhuangtai.mohe = true;
		}
		else
		{
			zhuangtai.mohe = false;
		}
		if (GameObject.Find("qiheibandian"))
		{
			zhuangtai.qiheibandian = true;
		}
		else
		{
			zhuangtai.qiheibandian = false;
		}
		if (GameObject.Find("maoercao"))
		{
			zhuangtai.maoercao = true;
		}
		else
		{
			zhuangtai.maoercao = false;
		}
		// Partner flags for the second group. Each is true exactly when the mie-named object is
		// active.
		if (GameObject.Find("yueguangshifenmie"))
		{
			zhuangtai.yueguangshifenmie = true;
		}
		else
		{
			zhuangtai.yueguangshifenmie = false;
		}
		if (GameObject.Find("xiushifenmie"))
		{
			zhuangtai.xiushifenmie = true;
		}
		else
		{
			zhuangtai.xiushifenmie = false;
		}
		if (GameObject.Find("sidiangenghuamie"))
		{
			zhuangtai.sidiangenghuamie = true;
		}
		else
		{
			zhuangtai.sidiangenghuamie = false;
		}
		if (GameObject.Find("bingxikongmoshispmie"))
		{
			zhuangtai.bingxikongmoshispmie = true;
		}
		else
		{
			zhuangtai.bingxikongmoshispmie = false;
		}
		if (GameObject.Find("aiduanlucrystalmie"))
		{
			zhuangtai.aiduanlucrystalmie = true;
		}
		else
		{
			zhuangtai.aiduanlucrystalmie = false;
		}
		if (GameObject.Find("mohespmie"))
		{
			zhuangtai.mohespmie = true;
		}
		else
		{
			zhuangtai.mohespmie = false;
		}
		if (GameObject.Find("xueshispmie"))
		{
			zhuangtai.xueshispmie = true;
		}
		else
		{
			zhuangtai.xueshispmie = false;
		}
		if (GameObject.Find("hongshenmumie"))
		{
			zhuangtai.hongshenmumie = true;
		}
		else
		{
			zhuangtai.hongshenmumie = false;
		}
		if (GameObject.Find("shendaojinshumie"))
		{
			zhuangtai.shendaojinshumie = true;
		}
		else
		{
			zhuangtai.shendaojinshumie = false;
		}
		if (GameObject.Find("zhakongdieycmie"))
		{
			zhuangtai.zhakongdieycmie = true;
		}
		else
		{
			zhuangtai.zhakongdieycmie = false;
		}
		if (GameObject.Find("linmumie"))
		{
			zhuangtai.linmumie = true;
		}
		else
		{
			zhuangtai.linmumie = false;
		}
		if (GameObject.Find("yueguangshimie"))
		{
			zhuangtai.yueguangshimie = true;
		}
		else
		{
			zhuangtai.yueguangshimie = false;
		}
		if (GameObject.Find("yumaomie"))
		{
			zhuangtai.yumaomie = true;
		}
		else
		{
			zhuangtai.yumaomie = false;
		}
		if (GameObject.Find("gutoumie"))
		{
			zhuangtai.gutoumie = true;
		}
		else
		{
			zhuangtai.gutoumie = false;
		}
		// This searches for the hyphenated name but writes the underscore-named field. A scene
		// object named muligengen_mie would not set this flag.
		if (GameObject.Find("muligengen-mie"))
		{
			zhuangtai.muligengen_mie = true;
		}
		else
		{
			zhuangtai.muligengen_mie = false;
		}
		if (GameObject.Find("mohemie"))
		{
			zhuangtai.mohemie = true;
		}
		else
		{
			zhuangtai.mohemie = false;
		}
		if (GameObject.Find("qiheibandianmie"))
		{
			zhuangtai.qiheibandianmie = true;
		}
		else
		{
			zhuangtai.qiheibandianmie = false;
		}
		if (GameObject.Find("maoercaomie"))
		{
			zhuangtai.maoercaomie = true;
		}
		else
		{
			zhuangtai.maoercaomie = false;
		}

		// Third group of flags. The names here must stay identical to the strings used in Start,
		// or the cached field and the flag will follow different objects.
		if (GameObject.Find("yuyanjo_"))
		{
			zhuangtai.yuyanjo_ = true;
		}
		else
		{
			zhuangtai.yuyanjo_ = false;
		}
		if (GameObject.Find("sixingshewu"))
		{
			zhuangtai.sixingshewu = true;
		}
		else
		{
			zhuangtai.sixingshewu = false;
		}
		if (GameObject.Find("bikssgswilu_"))
		{
			zhuangtai.bikssgswilu_ = true;
		}
		else
		{
			zhuangtai.bikssgswilu_ = false;
		}
		if (GameObject.Find("guaiyadenneizang"))
		{
			zhuangtai.guaiyadenneizang = true;
		}
		else
		{
			zhuangtai.guaiyadenneizang = false;
		}
		if (GameObject.Find("tuzipipi_"))
		{
			zhuangtai.tuzipipi_ = true;
		}
		else
		{
			zhuangtai.tuzipipi_ = false;
		}
		if (GameObject.Find("minggetaixian_"))
		{
			zhuangtai.minggetaixian_ = true;
		}
		else
		{
			zhuangtai.minggetaixian_ = false;
		}
		if (GameObject.Find("yueguangcao"))
		{
			zhuangtai.yueguangcao = true;
		}
		else
		{
			zhuangtai.yueguangcao = false;
		}
		if (GameObject.Find("fenglingcao"))
		{
			zhuangtai.fenglingcao = true;
		}
		else
		{
			zhuangtai.fenglingcao = false;
		}
		if (GameObject.Find("konglutumao"))
		{
			zhuangtai.konglutumao = true;
		}
		else
		{
			zhuangtai.konglutumao = false;
		}
		if (GameObject.Find("fengzhijiejingm"))
		{
			zhuangtai.fengzhijiejingm = true;
		}
		else
		{
			zhuangtai.fengzhijiejingm = false;
		}
		if (GameObject.Find("qiannianitie"))
		{
			zhuangtai.qiannianitie = true;
		}
		else
		{
			zhuangtai.qiannianitie = false;
		}
		if (GameObject.Find("qiannianitong"))
		{
			zhuangtai.qiannianitong = true;
		}
		else
		{
			zhuangtai.qiannianitong = false;
		}
		if (GameObject.Find("jingjinm"))
		{
			zhuangtai.jingjinm = true;
		}
		else
		{
			zhuangtai.jingjinm = false;
		}
		if (GameObject.Find("kaluwakuang"))
		{
			zhuangtai.kaluwakuang = true;
		}
		else
		{
			zhuangtai.kaluwakuang = false;
		}
		if (GameObject.Find("shenmum"))
		{
			zhuangtai.shenmum = true;
		}
		else
		{
			zhuangtai.shenmum = false;
		}
		if (GameObject.Find("hudiedefensei_"))
		{
			zhuangtai.hudiedefensei_ = true;
		}
		else
		{
			zhuangtai.hudiedefensei_ = false;
		}
		if (GameObject.Find("lietushi"))
		{
			zhuangtai.lietushi = true;
		}
		else
		{
			zhuangtai.lietushi = false;
		}

		// Partner flags for the third group, with suffixes as spelled in the matching Start
		// lookups.
		if (GameObject.Find("yuyanjo_mie"))
		{
			zhuangtai.yuyanjo_mie = true;
		}
		else
		{
			zhuangtai.yuyanjo_mie = false;
		}
		if (GameObject.Find("sixingshewu_mie"))
		{
			zhuangtai.sixingshewu_mie = true;
		}
		else
		{
			zhuangtai.sixingshewu_mie = false;
		}
		if (GameObject.Find("bikssgswilu_mie"))
		{
			zhuangtai.bikssgswilu_mie = true;
		}
		else
		{
			zhuangtai.bikssgswilu_mie = false;
		}
		// This searches for guaiyadenneizg_mie, the same spelling Start uses, not one built from
		// the base name.
		if (GameObject.Find("guaiyadenneizg_mie"))
		{
			zhuangtai.guaiyadenneizg_mie = true;
		}
		else
		{
			zhuangtai.guaiyadenneizg_mie = false;
		}
		if (GameObject.Find("minggetaixian_mie"))
		{
			zhuangtai.minggetaixian_mie = true;
		}
		else
		{
			zhuangtai.minggetaixian_mie = false;
		}
		if (GameObject.Find("yueguangcaomie"))
		{
			zhuangtai.yueguangcaomie = true;
		}
		else
		{
			zhuangtai.yueguangcaomie = false;
		}
		if (GameObject.Find("fenglingcaomie"))
		{
			zhuangtai.fenglingcaomie = true;
		}
		else
		{
			zhuangtai.fenglingcaomie = false;
		}
		if (GameObject.Find("konglutumaomie"))
		{
			zhuangtai.konglutumaomie = true;
		}
		else
		{
			zhuangtai.konglutumaomie = false;
		}
		if (GameObject.Find("fengzhijiejingm_mie"))
		{
			zhuangtai.fengzhijiejingm_mie = true;
		}
		else
		{
			zhuangtai.fengzhijiejingm_mie = false;
		}
		if (GameObject.Find("qiannianitie_mie"))
		{
			zhuangtai.qiannianitie_mie = true;
		}
		else
		{
			zhuangtai.qiannianitie_mie = false;
		}
		if (GameObject.Find("qiannianitong_mie"))
		{
			zhuangtai.qiannianitong_mie = true;
		}
		else
		{
			zhuangtai.qiannianitong_mie = false;
		}
		if (GameObject.Find("jingjinm_mie"))
		{
			zhuangtai.jingjinm_mie = true;
		}
		else
		{
			zhuangtai.jingjinm_mie = false;
		}
		if (GameObject.Find("kaluwakuang_mie"))
		{
			zhuangtai.kaluwakuang_mie = true;
		}
		else
		{
			zhuangtai.kaluwakuang_mie = false;
		}
		if (GameObject.Find("shenmu_mie"))
		{
			zhuangtai.shenmu_mie = true;
		}
		else
		{
			zhuangtai.shenmu_mie = false;
		}
		if (GameObject.Find("hudiedefense_mie"))
		{
			zhuangtai.hudiedefense_mie = true;
		}
		else
		{
			zhuangtai.hudiedefense_mie = false;
		}
		// This is the last flag. Tracking another object means adding a zhuangtai field and a
		// block here, plus a field and a Start lookup only if a cached reference is also wanted.
		if (GameObject.Find("lietushi_mie"))
		{
			zhuangtai.lietushi_mie = true;
		}
		else
		{
			zhuangtai.lietushi_mie = false;
		}
	}
}
