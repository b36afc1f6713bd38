/*
 * Declares the stored state of a MonoBehaviour partial class. It holds private tuning numbers,
 * Inspector-assigned GameObject slots for effects, QTE objects, weapons and models, private
 * AnimationClip slots, and many timers, counters and flags. No field is read or written here, so
 * their behavior lives in the class's other partial declarations, which all share these fields. A
 * few fields are static and so are shared by all instances. The property at the end fetches the
 * caozuo_nan1 component from the same GameObject each time it is read.
 */
using UnityEngine;
using UnityEngine.UI;
public partial class PersonAttack_nan1 : MonoBehaviour {
	/// <summary>
	/// Unity does not serialize these private floats, so their starting values come only from these
	/// initializers and cannot be changed in the Inspector.
	/// </summary>
	private float xiaoshi_a=1;
	private float zuoshang2x=390;
	private float zuoshang2y=-550;

	private float youxia2x=234;
	private float youxia2y=2143;

	private float jinengx=-1088;
	private float jinengy=67;

	private float juesex=3243;
	private float juesey=269;

	/// <summary>
	/// Public and serialized, so a value saved on the component in a scene or prefab overrides the
	/// default false.
	/// </summary>
	public bool stop;
	
	//---------------------我的雷电将军特效---------------------//
	public GameObject hundun;//特效开始状态
	public GameObject hundunmesh;//最开始状态
	public GameObject hundunmesh1;//普通模型状态
	public GameObject hunduntexiao1;//开始性蓄力特效
	public GameObject hunduntexiao2;//结束蓄力特效
	public GameObject hundunlight;//灯
	
	//---------------------我的QTE-------------------//

	public GameObject  QTE_beici;
	public GameObject  QTE_qianci;
	public GameObject  QTE_tiaokan;

	public GameObject  QTE_beiciqiang;
	public GameObject  QTE_qianciqiang;
	public GameObject  QTE_tiaokanqiang;

	public GameObject  QTE_beicidajian;
	public GameObject  QTE_qiancidajian;
	public GameObject  QTE_tiaokandajian;
	
	public GameObject  Fangli_beici;
	public GameObject Fangli_qianci;
	public GameObject Fangli_tiaokan;

	public GameObject  fangli_model;
	/// <summary>
	/// Static, so one value is shared by all instances of the class and is not stored with any
	/// component. It starts at 0 and keeps its value when an object is destroyed.
	/// </summary>
	public static float  bianxingzhan_cd;
	
	public GameObject fangjin_model;
	
	//---------------------我的英雄状态---------------------//

	public Hero_Attack state;
	public Hero_Attack_yushe state_yushe;
	/// <summary>
	/// This field has no access modifier, so C# makes it private. Unlike the two public state
	/// fields above, Unity does not serialize it by default.
	/// </summary>
	Hero_Attack_old state_old;
	
		
	/// <summary>
	/// Public bools like attackLock and attackLockjn default to false. Because they are serialized,
	/// they can be preset on the component.
	/// </summary>
	public bool attackLock;
	public bool attackLockjn;
	
	//---------------------我的武器---------------------//
	public GameObject wuqi;
	public GameObject wuqi_grass;
	public GameObject wuqi_boss;
	public GameObject wuqi_tui;

	/// <summary>
	/// Starts at 0. As a private int, it gets this value only from the initializer when the
	/// component is created.
	/// </summary>
	private int qtesuijinum = 0;//QTE随机
	
	
	//---------------------我的模型模型---------------------//
	public GameObject wuqi_model;
	public GameObject wuqijianqiao_model;
	public GameObject wuqijianqiao_model1;
	public GameObject wuqiqiang_model;
	public GameObject wuqiqianghb_model;
	public GameObject wuqidajian_model;
	public GameObject wuqidajianhb_model;
	public GameObject wuqifazhang_model;
	public GameObject wuqifazhanghb_model;
	//---------------------我-双---------------------//
	
	public GameObject wuqishuangchiqing_model1;
	public GameObject wuqishuangchiqing_model2;
	
	public GameObject wuqishuangchiqinghb_model;
	public GameObject wuqishuangchizhong_model;
	public GameObject wuqishuangchizhonghb_model;
	
	
	/// <summary>
	/// The initializers on public fields such as PKboss and jianshi only set the default for a
	/// newly added component. Once the component is saved, the serialized values are used instead.
	/// </summary>
	public bool PKboss= false;
	public bool jianshi = false;
	
	/// <summary>
	/// Both statics default to false. Because they are shared, one instance setting them changes
	/// what every instance reads.
	/// </summary>
	public static bool dazhong=false;
	public static bool fanglixiazashiting = false;
	private float dazhongtime=0;
	
	public GameObject dazhaoxj;
	public GameObject tck;
	
	/// <summary>
	/// Public and serialized, so the 1 here is only a default. The value saved on the component is
	/// the one used at run time.
	/// </summary>
	public float xulishijian=1;
	public float xulishijian_luanwu=1;
	public float qiang_xulishijian=1;
	
	//---------------------我的重解模型动画---------------------//
	
	private AnimationClip zhongjie1_dh;
	private AnimationClip zhongjie2_dh;
	private AnimationClip zhongjie3_dh;
	private AnimationClip zhongjie4_dh;
	private AnimationClip zhongjie5_dh;
	

	//---------------------我的状态UI---------------------//
	private float zhuangtaiuitime=0;
	
	//---------------------我的双持动画---------------------//
	
	public bool shangtizino=true;
	
	/// <summary>
	/// The same rule applies to every clip slot below: each is null until assigned in code, so
	/// playing one before that has no clip to use.
	/// </summary>
	private AnimationClip shuangchi_fangyustart_dh;
	private AnimationClip shuangchi_fangyuxunhuan_dh;
	
	private AnimationClip shuangchi_kongzuhe3_dh;
	private AnimationClip shuangchi_kongzuhe2_dh;
	private AnimationClip shuangchi_kongzuhe1_dh;
	private AnimationClip shuangchi_zuhe4_dh;
	private AnimationClip shuangchi_zuhe3_dh;
	private AnimationClip shuangchi_zuhe2_1_dh;
	private AnimationClip shuangchi_zuhe2_2_dh;
	private AnimationClip shuangchi_zuhe1_1_dh;
	private AnimationClip shuangchi_zuhe1_2_dh;
	private AnimationClip shuangchi_zuhe1_3_dh;

	private AnimationClip shuangchi_kongzhongbianxing_dh;
	private AnimationClip shuangchi_kongqingbianxing_dh;
    private AnimationClip shuangchi_kongzhonggongji1_dh;
	private AnimationClip shuangchi_kongzhonggongji2_dh;
	
	private AnimationClip shuangchi_kongputonggongji1_dh;
	private AnimationClip shuangchi_kongputonggongji2_dh;
	private AnimationClip shuangchi_kongputonggongji3_dh;
	private AnimationClip shuangchi_qingbianxing_dh;
	private AnimationClip shuangchi_zhonggongji2_dh;
	private AnimationClip shuangchi_zhonggongji1_dh;
	private AnimationClip shuangchi_putonggongji4_dh;
	private AnimationClip shuangchi_putonggongji3_dh;
	private AnimationClip shuangchi_putonggongji2_dh;
	private AnimationClip shuangchi_putonggongji1_dh;
	
	//---------------------犬-------------------//
	private AnimationClip quan_zhua_dh;

	private AnimationClip quan_shanbi_dh;

	private AnimationClip quan_zuhe5_3_dh;
	private AnimationClip quan_zuhe5_2_dh;
	private AnimationClip quan_zuhe5_1_dh;

	private AnimationClip quan_zuhe4_dh;
	private AnimationClip quan_zuhe3_dh;
	private AnimationClip quan_zuhe2_3_dh;
	private AnimationClip quan_zuhe2_2_dh;
	private AnimationClip quan_zuhe2_1_dh;
	private AnimationClip quan_zuhe1_dh;
	
	private AnimationClip quan_kongzhonggongji1_dh;

	private AnimationClip quan_kongputonggongji1_dh;
	private AnimationClip quan_zhonggongji3_dh;
	private AnimationClip quan_zhonggongji2_dh;
	private AnimationClip quan_zhonggongji1_dh;
	private AnimationClip quan_putonggongji4_dh;
	private AnimationClip quan_putonggongji3_dh;
	private AnimationClip quan_putonggongji2_dh;
	private AnimationClip quan_putonggongji1_dh;
	//------------------cici-------------------//
	private AnimationClip xiatizi_dh;
	private AnimationClip xiatiziover_dh;
	private AnimationClip xiatiziloop2_dh;
	private AnimationClip xiatiziloop_dh;
	private AnimationClip shangtiziover_dh;
	private AnimationClip shangtiziloop2_dh;
	private AnimationClip shangtiziloop_dh;
	private AnimationClip tizidaiji1_dh;
	private AnimationClip tizidaiji2_dh;
	private AnimationClip shangtizi_dh;
	private AnimationClip nuhou_dh;
	
	private AnimationClip cundang_dh;
	private AnimationClip paoting_dh;
	private AnimationClip dajianfangyufanji_dh;
	private AnimationClip fangun_dh;
	private AnimationClip qiangfangyuover_dh;
	private AnimationClip qiangfangyufanji_dh;
	private AnimationClip qiangfangyuxunhuan_dh;
	private AnimationClip fangyuduoshan_dh;
	private AnimationClip shiqu_dh;
	private AnimationClip shiqufl_dh;
	private AnimationClip kaixiangzi_dh;
	private AnimationClip zhuanshen_dh;
	private AnimationClip zhuanshenpao_dh;
	
	//------------------tiao-------------------//
	private float shoubing_antime=0;
	private bool shoubing_xia=false;
	private bool shoubing_shang=false;
	private bool shoubing_zuo=false;
	private bool shoubing_you=false;
	private float hittime;

	private bool duoshanpd;
	private bool texiaopd;

	private float timexiaoshi;
	private float toumingzuoshang1;
	/// <summary>
	/// These public float timers are serialized too, so any value saved on the component becomes
	/// their starting value instead of 0.
	/// </summary>
	public float mouse_antime=0;
	public float mouse_antime1=0;
	public float alt_antime=0;

	private bool dazhaopd=false;
	private int nummiss=0;
	private float misstimecc=0;
	private float chouhenhuanyuantime=0;
	public GameObject xjtouji;
	//------------------hund-------------------//
	private int bossgongjipd=0;
	private int hundunpd=0;
	private float hundunstarttime;
	private float hunduntouming;
	private float hunduntouming1;
	private bool zhengtuo_kounuqi=false;
	
	//------------------hund-------------------//
	public GameObject bone12;//准星
	public GameObject youshou;//双持右手
	//------------------输出-------------------//
	private float huanwuqitime=0;
   	private float fanglixiazashitingtime=0;
	private bool attack1suole=false;
	private bool dazhong_pz=false;
	private bool attack2suole=false;
	private bool attack3suole=false;
	private bool attack4suole=false;
	private bool attack5suole=false;
	public bool zhongjixulipd1=false;
	public bool zhongjixulipd2=false;
	public bool zhongjixulipd3=false;
	
	//------------------双持-------------------//
	private int zuhe2_1canying=0;
	private int zuhe2_1canying2=0;
	private int zuhe2_1canying3=0;
	private int zuhe2_2canying=0;

	private int zuhe2_3canying=0;
	
	//------------------双持普攻-------------------//
	private int zuhe3_1num=0;
	private bool anle=false;
	private int zuhe3canying=0;
	private int zuhe3canying2=0;
	
	//------------------双持战技125-------------------//
	private int zuhe4_2canying=0;
	private int toujilookone=0;//射线照影
	private int misscanying=0;	
	private int kongmisscanying=0;//空中射线照影
	
	private float kongtimepd=0;//空中射线照影
	//------------------双持重击-------------------//
	private int zhongjie1canying=0;
	private bool zhongjie1dazhong=false;//重击命中判断
	//------------------双持奇手-------------------//
	private GameObject oldtarget;//奇手锁定敌人
	private float qishoupd=0;//奇手判断
	/// <summary>
	/// Static int shared across instances, starting at 0. Unlike the private fields around it, any
	/// other class can read or change it as PersonAttack_nan1.qishoupdccc.
	/// </summary>
	public static int qishoupdccc=0;
	private bool pdqishou=false;//奇手衔接判断
	
	/// <summary>
	/// Starts at 1 rather than 0, like qishou2canying below and sanduanfangfan further down. A
	/// newly created component begins with these values.
	/// </summary>
	private int qishouhuanying=1;//奇手衔接判断
	
	private int qishou2canying=1;//奇手二段判断
	//------------------乱舞-------------------//
	private int zhongjilook=0;//重击释放乱舞锁定敌人
	
	private int luanwu1canying=0;
	public bool luanwu1bianzhao=false;
	private int anle_luanwu1=0;
	private int luanwu2canying=0;
	public bool luanwu2bianzhao=false;
	//------------------大招-------------------//
	private int dazhaocanying=0;
	private int dazhao1num=0;
	private bool pdxiapi=false;
	private int xiapicanying=0;
	//------------------空中重击、战技-------------------//
	private int kongzuhecanying=0;//空中重击、战技普攻照影

	//------------------犬防反-------------------//
	private float fangyupdbug=0;
	public bool fangfanzhong=false;
	
    //------------------犬普攻-------------------//
	
	private bool qiang_attack1suole=false;
	private bool qiang_attack2suole=false;
	private bool qiang_attack3suole=false;
	private bool qiang_attack4suole=false;
	
	//------------------犬重击-------------------//
	public bool kongzhongjibianzhaopd=false;
	private bool kongzhongjibianzhaopd1=false;
	private int tingdun1_1canying=0;
	private int tingdun1_2canying=0;
	private int tingdun1_3canying=0;
	private int tingdun2_1canying=0;	
	private int tingdun2_2canying=0;	
	private int tingdun3_1canying=0;	
	private int qiang_qishouhuanying=0;//奇手衔接判断
	private int qiang_fangfancanying=0;
	
    //------------------犬战技-------------------
	//--大剑战技--
	private bool dajianfangfan_pd=false;
	public bool dajianzuhepd3=false;
	
	public bool dajianxulipd3=false;
	public bool dajianxulipd1=false;
	public bool dajianxulipd2=false;
	public bool dajianxulipd_kong=false;
	
	
	private bool zhuanshenttpd=false;//转身缓存
	
	public bool dajianzuhepd1=false;
	public bool dajianzuhepd2=false;
	
	private int zhongduangongji2canying=0;//重击二照影
	
    //--锤子战技--
	public int xuligongji_fanglinum=0;
	private int anle_fangli=0;
	

	//--犬战技--
	
	public bool quanzuhe5_1xuli=false;
	public bool quanzuhe5_2xuli=false;
	/// <summary>
	/// The static flags quan_fangfanpd, quan_zhuazhupd and quan_zhongjiepd are shared by all
	/// instances. Unlike the public instance bools beside them, they are not shown in the
	/// Inspector.
	/// </summary>
	public static bool quan_fangfanpd=false;
	public bool quanzuhe5_3xuli=false;
	public static bool quan_zhuazhupd=false;
	public static bool quan_zhongjiepd=false;
	
	//------------------姿态转换、闪避-------------------//
	public bool xuligongji_fangli_jiannuqi=true;
	
	private int shuangchizhongjie_num=0;
	//------------------姿态转换电弧臂-------------------//
	private float zhuantimepd=0;
	private float timelookxz=0;//小钟停止照影
	public bool missfangli_gj=false;//突然照影
	/// <summary>
	/// Starts at 1. It is private and not serialized, so only code can change it.
	/// </summary>
	private float xiahuasudu=1;

	
	//------------------调size-------------------//
	private float patizi_speed=1.3f;
	private int sanduanfangfan=1;
	/// <summary>
	/// Declares two Vector3 fields in one statement. As private structs, they start at Vector3.zero
	/// and are not serialized.
	/// </summary>
	private Vector3 wuqi_modelpos, wuqi_modelrot;
	// The player-control script on this object; the hit pauses apply only while it is enabled.
	private caozuo_nan1 caozuo { get { return GetComponent<caozuo_nan1>(); } }
}
