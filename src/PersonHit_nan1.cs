using UnityEngine;

public partial class PersonHit_nan1 : MonoBehaviour
{
	public Hero_Hit state;

	public float z;

	private float y = 1f;

	private Transform target_ren;

	private AnimationClip fangyu_shouji;

	private AnimationClip fangyu_shouzhongji;

	private AnimationClip shoujinew_beiji01;

	private AnimationClip shoujinew_beiji02;

	private AnimationClip shoujinew_beiji03;

	private AnimationClip shoujinew_beiji04;

	private AnimationClip shoujinew_beiji10;

	private AnimationClip qiangfangyu_shouji;

	private AnimationClip qiangfangyu_shouzhongji;

	private AnimationClip siwang_quan;

	private AnimationClip fuhuo_dh;

	private AnimationClip shuangchifangyu_shouji;

	private AnimationClip shuangchifangyu_shouzhongji;

	private GameObject fanghutexiao;

	public bool daqipaopd;

	private GameObject daqipao;

	private bool zhuarenpd;

	private GameObject zhuaren;

	private int qipaocishu;

	private float wuditime;

	private float fuhuotime;

	private float zhuanzhengtime;

	public static bool hfzhanbai;

	private float chixuaida;

	private float aidajianshang = 1f;

	private int jiaohunum;

	private GameObject jiaohutarget;

	public bool xu;

	private int shixuenum;

	private GameObject shixuetarget;

	private float tufutoujibug;

	private int bgounum;

	private int dienum;

	public GameObject die_target;

	public GameObject siwang;

	private float fuhuo_jihuotime;

	private bool hit_zhengmianpd = true;

	public int hit_num;

	public GameObject Person_pk1;

	public GameObject Person_pk_hithe1;

	private bool budun;

	/// <summary>
	/// Delay in seconds that tm must exceed before FixedUpdate latches tmpd to true.
	/// </summary>
	private float mintime = 0.3f;

	/// <summary>
	/// Time accumulated by FixedUpdate; it stops growing once it has passed mintime.
	/// </summary>
	private float tm;

	/// <summary>
	/// Latched flag that FixedUpdate only ever sets to true, and which it copies into
	/// waiguajiance.wudipd on every fixed step.
	/// </summary>
	private bool tmpd;

	public bool qianhoupd;

	private float luodilianzhao = 0.35f;

	public GameObject texiao1;

	public GameObject texiao2;

	public GameObject xueji1;

	public GameObject xueji2;

	public GameObject xueji3;

	public GameObject texiao_fangyu1;

	private bool beiwanjiada;

	private bool beibaoqi;

	public GameObject shoujiyinxiao;

	public GameObject shoujiyinxiaopeiyin;

	public GameObject tuijiguanwuqi;

	public GameObject tuijiguanwuqi1;

	public GameObject tuijiguanwuqi2;

	public GameObject tuijiguanwuqi3;

	public GameObject tuijiguanwuqi4;

	public GameObject tuijiguanwuqi5;
	Quaternion cc;

	private void Start()
	{
		// Every instance starts in the hit0 state, whatever value the inspector holds.
		state = Hero_Hit.hit0;
		// The bool cast uses Unity's object test, so an unassigned or destroyed reference skips
		// hiding the renderer instead of throwing.
		if ((bool)tuijiguanwuqi)
		{
			tuijiguanwuqi.GetComponent<Renderer>().enabled = false;
		}
		// Each pair loads a prefab from Resources, takes the default clip of its Animation
		// component and registers it on this object's Animation under a name, so other code can
		// play it by that string. A missing path makes Resources.Load return null, and the chained
		// GetComponent then throws, which aborts the rest of Start.
		fangyu_shouji = Resources.Load<GameObject>("xinjineng/fangjin@jianfangyuqingshouji").GetComponent<Animation>().clip;
		GetComponent<Animation>().AddClip(fangyu_shouji, "jianfangyuqingshouji");
		fangyu_shouzhongji = Resources.Load<GameObject>("xinjineng/fangjin@jianfangyuzhongshouji").GetComponent<Animation>().clip;
		GetComponent<Animation>().AddClip(fangyu_shouzhongji, "jianfangyuzhongshouji");
		shoujinew_beiji01 = Resources.Load<GameObject>("xinjineng/fangjin@beiji01").GetComponent<Animation>().clip;
		GetComponent<Animation>().AddClip(shoujinew_beiji01, "beiji01new");
		shoujinew_beiji02 = Resources.Load<GameObject>("xinjineng/fangjin@beiji02").GetComponent<Animation>().clip;
		GetComponent<Animation>().AddClip(shoujinew_beiji02, "beiji02new");
		shoujinew_beiji03 = Resources.Load<GameObject>("xinjineng/fangjin@beiji03").GetComponent<Animation>().clip;
		GetComponent<Animation>().AddClip(shoujinew_beiji03, "beiji03new");
		shoujinew_beiji04 = Resources.Load<GameObject>("xinjineng/fangjin@beiji04").GetComponent<Animation>().clip;
		GetComponent<Animation>().AddClip(shoujinew_beiji04, "beiji04new");
		shoujinew_beiji10 = Resources.Load<GameObject>("xinjineng/fangjin@beiji10").GetComponent<Animation>().clip;
		GetComponent<Animation>().AddClip(shoujinew_beiji10, "beiji10new");
		qiangfangyu_shouji = Resources.Load<GameObject>("xinjineng/fangjin@qiangfangyuqingshouji").GetComponent<Animation>().clip;
		GetComponent<Animation>().AddClip(qiangfangyu_shouji, "qiangfangyuqingshouji");
		qiangfangyu_shouzhongji = Resources.Load<GameObject>("xinjineng/fangjin@qiangfangyuzhongshouji").GetComponent<Animation>().clip;
		GetComponent<Animation>().AddClip(qiangfangyu_shouzhongji, "qiangfangyuzhongshouji");
		// Stored as the prefab itself; no clip is taken from it or registered.
		fanghutexiao = Resources.Load<GameObject>("texiao/fanghuzhao_shouji");
		siwang_quan = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@siwang_quan").GetComponent<Animation>().clip;
		GetComponent<Animation>().AddClip(siwang_quan, "siwang_quan");
		fuhuo_dh = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@fuhuo").GetComponent<Animation>().clip;
		GetComponent<Animation>().AddClip(fuhuo_dh, "fuhuo");
		shuangchifangyu_shouji = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_fangyuqingshouji").GetComponent<Animation>().clip;
		GetComponent<Animation>().AddClip(shuangchifangyu_shouji, "shuangchi_fangyuqingshouji");
		shuangchifangyu_shouzhongji = Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_fangyuzhongshouji").GetComponent<Animation>().clip;
		GetComponent<Animation>().AddClip(shuangchifangyu_shouzhongji, "shuangchi_fangyuzhongshouji");
		// This clip is kept in no field; it can be reached only through the name it is registered
		// under.
		AnimationClip clip = Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@tufutouji").GetComponent<Animation>().clip;
		GetComponent<Animation>().AddClip(clip, "tufutouji");
	}

	private void FixedUpdate()
	{
		// Runs before the timer logic, so it sees tmpd and beidahou_time as the previous step left
		// them.
		AttackUpdate();
		// Inside FixedUpdate, Time.deltaTime returns the fixed step. With a 0.02 s step, tm
		// therefore crosses 0.3 after about 16 steps, and from then on tmpd stays true.
		if (tm > mintime)
		{
			tmpd = true;
		}
		else
		{
			tm += Time.deltaTime;
		}
		// Until the latch is set, beidahou_time is zeroed each step and then gets one step added,
		// so it cannot build up past one step. After the latch is set, it keeps accumulating.
		if (!tmpd)
		{
			beidahou_time = 0f;
		}
		// Mirrors the latch into a static field on every fixed step.
		waiguajiance.wudipd = tmpd;
		beidahou_time += Time.deltaTime;
	}
}
