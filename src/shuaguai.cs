/*
 * Starts a monster encounter when a player character touches this trigger, and ends it later.
 * OnTriggerEnter activates xuegong_guai, sets maincc.gamenum to 2, picks music and aims the
 * companions and either maincc or maincc_boss at the monster. Update watches the monster's
 * guai.qingguaicc to end the fight once and shows a reward or failure object. It separately ends
 * boss fights when every Bossguai boss slot is null.
 */
using UnityEngine;

public class shuaguai : MonoBehaviour {

	//开启后全域变成true，被危害时把这个变成false
	public static bool danrenstatic = false;
	
	public bool teshuyouhua = false;//特殊处理不打死怪物的脚本
	public bool taishang = false;//是不是刷完系统自带的太上老君,打败老君后刷老君第二阶段
	public bool mimipd = false;//是否为迷迷剧情
	public bool danren = false;//是不是危害百姓的判断
	public bool guagou = false;//是否是挂在别的物体下的
	public int zdyinyuenum = 1;//选择音乐类型
	
	public GameObject nan1;
	public GameObject nan2;
	public GameObject nv1;
	public GameObject nv2;
	public GameObject xuegong_guai;
	public GameObject mimiguanqia_shibai;
	
	private int gamenumold = 1;
	
	
	private int numpd = 0;
	
	private float timeyh = 0;
	
	public GameObject main;
	
	public GameObject shuadongxi;//刷物体
	public GameObject shuaboss;//刷一个boss
	
	public float shuabosstime;//刷boss时间
	
	private float shuatime;//刷判断物体刷之前要存多久
	
	public GameObject destorydongxi;//危害百姓退出后把一个物体取消
	
	public bool bosspk = false;//是不是和boss一对一战斗
	
	public GameObject mimishengcheng;//生成迷迷
	
	public bool no_wasd = false;//不能动
	
	public bool newguagou = false;
	
	public GameObject chufa_destory;
	
	
	// Use this for initialization
	void Start () {
		// Objects set in the Inspector take priority, and the named scene objects are used only
		// when a field is empty.
		if(nan1 == null)
			nan1 = GameObject.Find("fj");
		if(main == null)
			main = GameObject.Find("main");
	}
	
	// Update is called once per frame
	void Update () {
		if(teshuyouhua)
		{
			timeyh +=Time.deltaTime;
			// From 0.118 to 0.518 seconds after updates begin, the monster is forced inactive, and
			// OnTriggerEnter ignores contacts until 0.518.
			if(timeyh >0.118f && timeyh < 0.518f && xuegong_guai.activeSelf)
			{
				xuegong_guai.SetActive(false);
			}
		}
		
		// numpd makes this clear handling run only once, because nothing here sets it back to 0.
		if(xuegong_guai.GetComponent<guai>().qingguaicc && numpd == 0)
		{
			numpd =1;
			
			if(!guagou)
			{
				if(!danren)
				{
					// gamenum returns to 3 when main has a mimi_start, for taishang, or for
					// danren. Otherwise this trigger destroys itself only when shuatime has
					// reached 1, and shuatime grows by one frame's deltaTime per activating entry.
					if(main.GetComponent<mimi_start>())
						maincc.gamenum = 3;
					else if(!taishang)
					{
					if(shuatime <1)
						{}
						else
						{
							Destroy(gameObject);
						}
					}
					else
						maincc.gamenum = 3;
				}
				else
				{
					maincc.gamenum = 3;
					danrenstatic = false;
				}
			}
			if(!mimipd)
			{
				if(shuadongxi!=null)
					shuadongxi.SetActive(true);
			}
			else
			{
				// In these four scenes, mimipingjia must exceed 2, 3, 4 and 5 in turn. A rating of
				// 4 passes renwu1 and renwu2 but shows mimiguanqia_shibai in renwu3, and any other
				// scene activates neither object.
				if(Application.loadedLevelName =="sence_finish6_renwu1")
				{
					if(lianjicc.mimipingjia >2)
					{
						if(shuadongxi!=null)
							shuadongxi.SetActive(true);
					}
					else
						mimiguanqia_shibai.SetActive(true);
				}
				else if(Application.loadedLevelName =="sence_finish6_renwu2")
				{
					if(lianjicc.mimipingjia >3)
					{
						if(shuadongxi!=null)
							shuadongxi.SetActive(true);
					}
					else
						mimiguanqia_shibai.SetActive(true);
				}
				else if(Application.loadedLevelName =="sence_finish6_renwu3")
				{
					if(lianjicc.mimipingjia >4)
					{
						if(shuadongxi!=null)
							shuadongxi.SetActive(true);
					}
					else
						mimiguanqia_shibai.SetActive(true);
				}
				else if(Application.loadedLevelName =="sence_mimi_6")
				{
					if(lianjicc.mimipingjia >5)
					{
						if(shuadongxi!=null)
							shuadongxi.SetActive(true);
					}
					else
						mimiguanqia_shibai.SetActive(true);
				}
			}
			
			if(destorydongxi!=null)
				Destroy(destorydongxi);
		}
		
		
		// Checked every frame: a boss fight ends when Bossguai is present and enabled and boss,
		// boss1 and boss2 are all null. Control then returns to maincc, and both the monster and
		// this trigger are destroyed.
		if(xuegong_guai.GetComponent<Bossguai>() && xuegong_guai.GetComponent<Bossguai>().enabled && xuegong_guai.GetComponent<Bossguai>().boss == null && xuegong_guai.GetComponent<Bossguai>().boss1 == null && xuegong_guai.GetComponent<Bossguai>().boss2 == null)
		{
			
			if(main.GetComponent<mimi_start>())
				maincc.gamenum = 3;
			
			if(shuadongxi!=null)//过场景刷东西
				shuadongxi.SetActive(true);
			
			if(destorydongxi!=null)
				Destroy(destorydongxi);
			
			main.GetComponent<maincc>().enabled = true;
			main.GetComponent<maincc_boss>().enabled = false;
			
			Destroy(xuegong_guai);
			Destroy(gameObject);
			
		}
	}
	
	
	private void OnTriggerEnter(Collider other)
	{
		
		
		if(teshuyouhua && timeyh <0.518f)
		{
			return;
		}
		
		
		
		// Only these object names start the encounter, and fj counts only while its caozuo_nan1 is
		// enabled.
		if(other.gameObject.name == "fj" || other.gameObject.name == "lh" ||  other.gameObject.name == "qy"|| other.gameObject.name == "welnetro" || other.gameObject.name == "fj_wanjia(Clone)")//yny指那能打的男那能打的女
		{
			
			if(other.gameObject.name == "fj" && !other.gameObject.GetComponent<caozuo_nan1>().enabled)
				return;
			
			// An already active monster skips the setup, but the collider and renderer changes
			// below still run.
			if(!xuegong_guai.activeSelf)
			{
				
				
				if(no_wasd)
					guai.no_wasd = true;
				else
					guai.no_wasd = false;
				
				shuatime += Time.deltaTime;
				
				if(yinyueqiehuan.zdyinyue !=zdyinyuenum)
				{
					yinyueqiehuan.zdyinyue = zdyinyuenum;
					yinyueqiehuan.zhandoupd = false;
				}
				
				if(mimishengcheng!=null)
				{
					mimishengcheng.SetActive(true);
				}
				
				if(chufa_destory!=null)
				{
					Destroy(chufa_destory);
					xuegong_shixueyin.numceng++;
				}
				
				if(danren)
				{
					danrenstatic = true;
				}
				
				// A hooked trigger leaves gamenum alone and returns here for fj, lh, welnetro and
				// fj_wanjia(Clone). So only qy reaches the targeting and activation, and for the
				// others the collider stays enabled.
				if(!guagou)
				{
					gamenumold =  maincc.gamenum;
					
					maincc.gamenum = 2;
				}
				else if(other.gameObject.name == "fj" || other.gameObject.name=="lh" || other.gameObject.name == "welnetro" || other.gameObject.name == "fj_wanjia(Clone)")
					return;
				
				
				
				if(nan1!=null)
					nan1.GetComponent<caozuo_nan1ai>().guai = xuegong_guai;
				if(nan2!=null)
					nan2.GetComponent<caozuo_nan2ai>().guai = xuegong_guai;
				if(nv1!=null)
					nv1.GetComponent<caozuo_nv1ai>().guai = xuegong_guai;
				if(nv2!=null)
					nv2.GetComponent<caozuo_nv2ai>().guai = xuegong_guai;
				
				// With bosspk, control moves to maincc_boss and its start time is recorded.
				// Otherwise maincc targets the monster.
				if(!bosspk)
				{
					main.GetComponent<maincc>().guai = xuegong_guai;
					main.GetComponent<maincc>().enabled = true;
					main.GetComponent<maincc_boss>().enabled = false;
				}
				else
				{
					main.GetComponent<maincc>().enabled = false;
					main.GetComponent<maincc_boss>().enabled = true;
					maincc_boss.huanren_time = Time.time;
					main.GetComponent<maincc_boss>().Bossguai = xuegong_guai;
					
					if(nan1!=null)
						nan1.GetComponent<caozuo_nan1ai>().pkboss = true;
					if(nan2!=null)
						nan2.GetComponent<caozuo_nan2ai>().pkboss = true;
					if(nv1!=null)
						nv1.GetComponent<caozuo_nv1ai>().pkboss = true;
					if(nv2!=null)
						nv2.GetComponent<caozuo_nv2ai>().pkboss = true;
				}
				xuegong_guai.SetActive(true);
			}
			
			// newguagou keeps the collider on so the trigger can fire again. The renderer is
			// hidden in either case.
			if(!newguagou)
			{
				GetComponent<BoxCollider>().enabled = false;
				maincc.guagou = false;
			}
			else
			{
				maincc.guagou = true;
			}
			GetComponent<Renderer>().enabled =false;
		}
	}
}
