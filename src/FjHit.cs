/*
 * Tracks a fighter's life and nuqi and drives its hit reactions. Start sets the starting life from
 * FjCaozuo.zhonglei and renjipd, registers extra animation clips by name, and gives renjipd
 * fighters a renjiname chosen from their object name. Update regenerates nuqi, derives the
 * lifexuetiao values, switches to the die state at zero life and, for renjipd fighters, respawns
 * them after a delay with reset stats. FixedUpdate advances dazhongtime and several short timers,
 * then AttackUpdate runs the handler matching state, but only while FjAnimation is in its hit
 * state. FjCaozuo, FjAnimation and FjAttack are read without null checks, so they must sit on the
 * same GameObject.
 */
using UnityEngine;
using DG.Tweening;

public partial class FjHit : MonoBehaviour
{
	/// <summary>
	/// AttackUpdate dispatches on these values; hit0 has no case there, so while state is hit0 no
	/// handler runs.
	/// </summary>
	public enum Hero_Hit
	{
		hit0,
		hit1,
		hit2,
		hit3,
		hit10,
		hit6,
		hit7,
		hitxiapi,
		fangyushouji,
		fangyuzhongshouji,
		hitfukong,
		die
	}
	public Hero_Hit state = Hero_Hit.hit0;
	
	public float z = 0;
	private float y = 1;
	
	public int qtesuiji;
	private GameObject jiuobj;
	
	public float lifemax;
	
	public bool jiaoxue;
	public GameObject xiangjitarget;
	public GameObject pomutexiao;
	public GameObject yanshizhadan_jianqi;
	
	public bool qiehuan1pd;
	public bool qiehuan2pd;
	
	public float lifexuetiao;
	public float lifexuetiaoyanchi;

	public string renjiname="Player00";
	
	/// <summary>
	/// Seconds spent dead, for renjipd fighters only; once it passes 5.8 the fighter respawns and
	/// this goes back to 0.
	/// </summary>
	private float fuhuotinmecc;
	
	public GameObject chushengdian;

	/// <summary>
	/// Screen position above the spine bone, with y flipped so the origin is at the top; it is
	/// refreshed only while xuetiao_show is positive.
	/// </summary>
	public Vector2 zb;
	public float xuetiao_show;

	/// <summary>
	/// A negative value means idle. FixedUpdate advances it from 0 and resets it to -1 once it
	/// passes 0.1.
	/// </summary>
	private float dazhongtime=0;
	private float dazhaosudu=1;
	
	private bool chufa=false;
	private bool shuajingyuan=false;
	
	public bool xuegongpd;

	public GameObject die_target;
	
	private float fuhuotime;
	
	private float dietime;
	
	private bool laguai;
	
	private bool daodimisspd=false;

	public GameObject shoujiyinxiao;
	
	/// <summary>
	/// Each of the five mintime/tm/tmpd triples below is a one-shot timer. FixedUpdate grows tm
	/// until it passes mintime, then sets tmpd. tmpd stays true until tm is lowered again.
	/// </summary>
	private float mintime=0.3f;
	private float tm=0;
	private bool tmpd;

	private float mintime2=0.3f;
	private float tm2=0;
	private bool tmpd2;

	private float mintime3=0.3f;
	private float tm3=0;
	private bool tmpd3;

	private float mintime4=0.3f;
	private float tm4=0;
	private bool tmpd4;

	private float mintime_nv2dingshen=0.3f;
	private float tm_nv2dingshen=0;
	private bool tmpd_nv2dingshen;

	public bool qianhoupd=false;

	private float luodilianzhao=0.35f;

	public GameObject fangyu;

	public GameObject texiao1;
	public GameObject texiao1huaban;
	public GameObject texiao2;
	public GameObject texiao3;
	public GameObject gongtexiao;
	public GameObject huotexiao;
	public GameObject bingtexiao;
	public GameObject xueji1;
	public GameObject xueji2;
	public GameObject xueji3;
	
	public bool xuejino;
	
	public GameObject siwang;
	public GameObject siwangkong;
	
	public float life=100f;
	public float nuqi=100f;
	
	public float life_host=100f;

	/// <summary>
	/// Set equal to life in Start and again on respawn; max_powu is set to 2 at the same points.
	/// </summary>
	private float life_powu;
	private int num_powu;
	private int max_powu;
	
	public GameObject dunpai;
	public GameObject dunpaibroke;

	public GameObject wupin;

	public Transform nan1;
	public Transform fj;
	public Transform nan2;
	public Transform nv1;
	public Transform nv2;

	public GameObject[] jian;
	public GameObject jian_dingshen;

	Quaternion cc = new Quaternion();
	
	private float oldlife;
	

	public GameObject jingyuan;
	public GameObject shuaguai;



	public bool xiaoshi;
	void Start()
	{
		if(xiangjitarget==null)
		{
			xiangjitarget=GameObject.Find("target");
		}
	
		if(xueji3==null)
		{
			xueji3=GameObject.Find("xueji1");
		}
		
		// Chooses the starting life by zhonglei: 5 gives 1580, 30 gives 5888, and any other value
		// gives 3600. The 30 branch and the non-renjipd default add a xuetiao_Fj component if one
		// is missing.
		state=Hero_Hit.hit0;
		
		
		if(this.gameObject.GetComponent<FjCaozuo>().zhonglei==5)
		{
			life = 1580;
		}
		else if(this.gameObject.GetComponent<FjCaozuo>().zhonglei==30)
		{
			life = 5888;
			if(this.gameObject.GetComponent<xuetiao_Fj>())
			{
				
			}
			else
			{
				this.gameObject.AddComponent<xuetiao_Fj>();
			}
		}
		else
		{
			life = 3600;
			if(!this.gameObject.GetComponent<FjCaozuo>().renjipd)
			{
				if(this.gameObject.GetComponent<xuetiao_Fj>())
				{
					
				}
				else
				{
					this.gameObject.AddComponent<xuetiao_Fj>();
				}
			}
			
		}
		// The renjipd override runs after the zhonglei choice and replaces it. A renjipd fighter
		// with zhonglei 5 goes from 1580 to 1180.
		if(this.gameObject.GetComponent<FjCaozuo>().renjipd)
		{
			life = 1180;
		}
		
		life_powu=life*1f;
		max_powu=2;

		if(texiao3==null)
		{
			texiao3=Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
		}
		
		// Random.Range with int arguments excludes the upper bound, so qtesuiji falls in 0..9.
		qtesuiji=Random.Range(0,10);
		
		
		// Each clip comes from the Animation component of a prefab under Resources and is added
		// under a fixed name so it can be played by that name. If a path is not found,
		// Resources.Load returns null and the GetComponent call throws.
		AnimationClip c0=Resources.Load<GameObject>("xinjineng/fangjin@jianfangyuqingshouji").GetComponent<Animation>().clip;
		
		this.gameObject.GetComponent<Animation>().AddClip(c0, "jianfangyuqingshouji");
		
		AnimationClip c1=Resources.Load<GameObject>("xinjineng/fangjin@jianfangyuzhongshouji").GetComponent<Animation>().clip;
		
		this.gameObject.GetComponent<Animation>().AddClip(c1, "jianfangyuzhongshouji");
		
		AnimationClip c2=Resources.Load<GameObject>("xinjineng/fangjin@beiji01").GetComponent<Animation>().clip;
		
		this.gameObject.GetComponent<Animation>().AddClip(c2, "beiji01");
		
		AnimationClip c3=Resources.Load<GameObject>("xinjineng/fangjin@beiji02").GetComponent<Animation>().clip;
		
		this.gameObject.GetComponent<Animation>().AddClip(c3, "beiji02");
		
		AnimationClip c4=Resources.Load<GameObject>("xinjineng/fangjin@beiji03").GetComponent<Animation>().clip;
		
		this.gameObject.GetComponent<Animation>().AddClip(c4, "beiji03");
		
		AnimationClip c5=Resources.Load<GameObject>("xinjineng/fangjin@beiji04").GetComponent<Animation>().clip;
		
		this.gameObject.GetComponent<Animation>().AddClip(c5, "beiji04");
		
		AnimationClip c8=Resources.Load<GameObject>("xinjineng/fangjin@beiji10").GetComponent<Animation>().clip;
		
		this.gameObject.GetComponent<Animation>().AddClip(c8, "beiji10");
		
		AnimationClip c6=Resources.Load<GameObject>("xinjineng/fangjin@qiangfangyuqingshouji").GetComponent<Animation>().clip;
		
		this.gameObject.GetComponent<Animation>().AddClip(c6, "qiangfangyuqingshouji");
		
		AnimationClip c7=Resources.Load<GameObject>("xinjineng/fangjin@qiangfangyuzhongshouji").GetComponent<Animation>().clip;
		
		this.gameObject.GetComponent<Animation>().AddClip(c7, "qiangfangyuzhongshouji");



		AnimationClip c66=Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_fangyuqingshouji").GetComponent<Animation>().clip;
		
		this.gameObject.GetComponent<Animation>().AddClip(c66, "shuangchi_fangyuqingshouji");
		
		AnimationClip c77=Resources.Load<GameObject>("dongzuo/shuangchi/fangjin@shuangchi_fangyuzhongshouji").GetComponent<Animation>().clip;
		
		this.gameObject.GetComponent<Animation>().AddClip(c77, "shuangchi_fangyuzhongshouji");


		
		AnimationClip c9=Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@siwang_quan").GetComponent<Animation>().clip;
		
		this.gameObject.GetComponent<Animation>().AddClip(c9, "siwang_quan");
		
		
		
		AnimationClip c10=Resources.Load<GameObject>("dongzuo/zhujuenew/fangjin@fuhuo").GetComponent<Animation>().clip;
		
		this.gameObject.GetComponent<Animation>().AddClip(c10, "fuhuo");
		
		
		
		
		// Taken after the life choice and override above, so lifemax matches the final starting
		// life.
		lifemax=life;

		if(this.gameObject.GetComponent<Obj_shake>())
		{
			
		}
		else
		{
			this.gameObject.AddComponent<Obj_shake>(); 
		}

		// For renjipd fighters, the object name selects a group of seven renjiname values. erji
		// comes from Random.Range(0,7), that is 0..6, and picks one name in the group.
		if(this.gameObject.GetComponent<FjCaozuo>().renjipd)
		{
			if(this.gameObject.name=="boss_fangjin_renji")
			{
				int erji=0;
				
				erji=UnityEngine.Random.Range(0,7);
				
				int a=erji;
				
				if(a==erji)
				{
					erji=UnityEngine.Random.Range(0,7);
				}
				
				if(a==erji)
				{
					erji=UnityEngine.Random.Range(0,7);
				}
				
				if(erji==0)
				{
					renjiname="Player01";
				}
				else if(erji==1)
				{
					renjiname="Player02";
				}
				else if(erji==2)
				{
					renjiname="Player03";
				}
				else if(erji==3)
				{
					renjiname="Player04";
				}
				else if(erji==4)
				{
					renjiname="Player05";
				}
				else if(erji==5)
				{
					renjiname="Player06";
				}
				else if(erji==6)
				{
					renjiname="Player07";
				}
			}
			else if(this.gameObject.name == "boss_fangjin_renji1")
			{
				int erji=0;
				
				erji=UnityEngine.Random.Range(0,7);
				
				int a=erji;
				
				if(a==erji)
				{
					erji=UnityEngine.Random.Range(0,7);
				}
				
				if(a==erji)
				{
					erji=UnityEngine.Random.Range(0,7);
				}
				
				if(erji==0)
				{
					renjiname="Player08";
				}
				else if(erji==1)
				{
					renjiname="Player09";
				}
				else if(erji==2)
				{
					renjiname="Player10";
				}
				else if(erji==3)
				{
					renjiname="Player11";
				}
				else if(erji==4)
				{
					renjiname="Player12";
				}
				else if(erji==5)
				{
					renjiname="Player13";
				}
				else if(erji==6)
				{
					renjiname="Player14";
				}
			}
			else if(this.gameObject.name == "boss_fangjin_renji2")
			{
				int erji=0;
				
				erji=UnityEngine.Random.Range(0,7);
				
				int a=erji;
				
				if(a==erji)
				{
					erji=UnityEngine.Random.Range(0,7);
				}
				
				if(erji==0)
				{
					renjiname="Player15";
				}
				else if(erji==1)
				{
					renjiname="Player16";
				}
				else if(erji==2)
				{
					renjiname="Player17";
				}
				else if(erji==3)
				{
					renjiname="Player18";
				}
				else if(erji==4)
				{
					renjiname="Player19";
				}
				else if(erji==5)
				{
					renjiname="Player20";
				}
				else if(erji==6)
				{
					renjiname="Player21";
				}
			}
			else if(this.gameObject.name == "boss_fangjin_renji3")
			{
				int erji=0;
				
				erji=UnityEngine.Random.Range(0,7);
				
				int a=erji;
				
				if(a==erji)
				{
					erji=UnityEngine.Random.Range(0,7);
				}
				
				if(erji==0)
				{
					renjiname="Player22";
				}
				else if(erji==1)
				{
					renjiname="Player23";
				}
				else if(erji==2)
				{
					renjiname="Player24";
				}
				else if(erji==3)
				{
					renjiname="Player25";
				}
				else if(erji==4)
				{
					renjiname="Player26";
				}
				else if(erji==5)
				{
					renjiname="Player27";
				}
				else if(erji==6)
				{
					renjiname="Player00";
				}
			}
			else if(this.gameObject.name == "boss_fangjin_renji4")
			{
				int erji=0;
				
				erji=UnityEngine.Random.Range(0,7);
				
				int a=erji;
				
				if(a==erji)
				{
					erji=UnityEngine.Random.Range(0,7);
				}
				
				if(erji==0)
				{
					renjiname="Player29";
				}
				else if(erji==1)
				{
					renjiname="Player30";
				}
				else if(erji==2)
				{
					renjiname="Player31";
				}
				else if(erji==3)
				{
					renjiname="Player32";
				}
				else if(erji==4)
				{
					renjiname="Player33";
				}
				else if(erji==5)
				{
					renjiname="Player34";
				}
				else if(erji==6)
				{
					renjiname="Player35";
				}
			}
			else if(this.gameObject.name == "boss_fangjin_renji5")
			{
				int erji=0;
				
				erji=UnityEngine.Random.Range(0,7);
				
				int a=erji;
				
				if(a==erji)
				{
					erji=UnityEngine.Random.Range(0,7);
				}
				
				if(erji==0)
				{
					renjiname="Player36";
				}
				else if(erji==1)
				{
					renjiname="Player37";
				}
				else if(erji==2)
				{
					renjiname="Player38";
				}
				else if(erji==3)
				{
					renjiname="Player39";
				}
				else if(erji==4)
				{
					renjiname="Player40";
				}
				else if(erji==5)
				{
					renjiname="Player41";
				}
				else if(erji==6)
				{
					renjiname="Player42";
				}
			}
			
			
			
			
			// An int draw, so fuhuotime starts as a whole number in 0..87; Update then adds
			// elapsed time to it for renjipd fighters.
			fuhuotime=UnityEngine.Random.Range(0,88);;
			
			jiuobj=Resources.Load("diaoluo/diaoluo_jiu") as GameObject;
		}
	}
	
	void Update()
	{
		
		// nuqi regenerates faster on higher zhuangtai.hard settings when the FjCaozuo target has
		// an enabled PersonAnimation_nan1. At hard 4 the rate is 0.58 per second, so refilling
		// from 0 takes about 172 seconds. Any hard value other than 1, 4 or 6 gives no
		// regeneration in this branch.
		if(this.gameObject.GetComponent<FjCaozuo>().target&&this.gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>()&&this.gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>().enabled==true)
		{
			if(nuqi<100)
			{
				if(zhuangtai.hard==1)
				{
					nuqi=nuqi+Time.deltaTime*0.18f;
				}
				else if(zhuangtai.hard==4)
				{
					nuqi=nuqi+Time.deltaTime*0.58f;
				}
				else if(zhuangtai.hard==6)
				{
					nuqi=nuqi+Time.deltaTime*1.58f;
				}
				
			}
			else
			{
				// The last increment can push nuqi slightly past 100; this snaps it back on the
				// next frame.
				nuqi=100f;
			}
		}
		else
		{
			if(nuqi<100)
			{
				nuqi=nuqi+Time.deltaTime*0.18f;
			}
			else
			{
				nuqi=100f;
			}
		}

		if(this.gameObject.GetComponent<FjCaozuo>().renjipd)
		{
			// Holds renjipd fighters at their respawn life of 1180, even if something adds more.
			if(life>1180f)
			{
				life=1180f;
			}
			
			fuhuotime=fuhuotime+Time.deltaTime;
		}
		
		if(this.gameObject.GetComponent<FjCaozuo>().zhonglei==5)
		{
			// Scales life so that full life lands near 100. For example, 1580 × 0.06329114 ≈ 100
			// and, for renjipd, 1180 × 0.084745765 ≈ 100. For other fighters lifexuetiao is left
			// unchanged here.
			lifexuetiao=life*0.06329114f;
		}
		if(this.gameObject.GetComponent<FjCaozuo>().renjipd)
		{
			lifexuetiao=life*0.084745765f;
		}
		
		// The trailing value closes part of the gap each frame. At 60 fps that is about 1.75/60 ≈
		// 3% of the remaining difference.
		lifexuetiaoyanchi=Mathf.Lerp(lifexuetiaoyanchi,lifexuetiao,Time.deltaTime*1.75f);
		
		if(this.gameObject.GetComponent<FjCaozuo>().xuruotime>0)
		{
			pomutexiao.SetActive(true);
		}
		else
		{
			pomutexiao.SetActive(false);
		}
		
		// For zhonglei 30, falling below 2500 life forces the fuzi_baohuo attack. This repeats
		// every frame for as long as qiehuan1pd stays false.
		if(this.gameObject.GetComponent<FjCaozuo>().zhonglei==30)
		{
			if(life<2500f)
			{
				if(qiehuan1pd==false)
				{
					this.gameObject.GetComponent<FjAnimation>().state=FjAnimation.Hero_State.attack;
					
					this.gameObject.GetComponent<FjAttack>().state=FjAttack.Hero_Attack.fuzi_baohuo;
				}
				
			}
		}
		
		if(life<=0)
		{
			this.gameObject.GetComponent<FjAnimation>().state=FjAnimation.Hero_State.hit;
			
			// Setting the die state here is what lets AttackUpdate, called from FixedUpdate, run
			// die() while FjAnimation is in hit.
			this.gameObject.GetComponent<FjHit>().state=FjHit.Hero_Hit.die;
			
			if(this.gameObject.GetComponent<FjCaozuo>().renjipd)
			{
				fuhuotinmecc=fuhuotinmecc+Time.deltaTime;
				
				
				
				// After 5.8 seconds dead, a renjipd fighter moves to spawn point 0..7. If
				// zhulinroubo_luoji.daojishi_zhulin is above 520 the point comes from
				// chushengdian1, otherwise from chushengdian2. Both arrays need at least eight
				// entries.
				if(fuhuotinmecc>5.8f)
				{
					int erji=0;

					erji=UnityEngine.Random.Range(0,8);

					if(zhulinroubo_luoji.daojishi_zhulin>520)
					{
						this.gameObject.transform.position=chushengdian.GetComponent<zhulinroubo_chushengdian>().chushengdian1[erji].transform.position;
						
						this.gameObject.transform.eulerAngles=new Vector3(0,chushengdian.GetComponent<zhulinroubo_chushengdian>().chushengdian1[erji].transform.eulerAngles.y,0);
					}
					else
					{
						this.gameObject.transform.position=chushengdian.GetComponent<zhulinroubo_chushengdian>().chushengdian2[erji].transform.position;
						
						this.gameObject.transform.eulerAngles=new Vector3(0,chushengdian.GetComponent<zhulinroubo_chushengdian>().chushengdian2[erji].transform.eulerAngles.y,0);
					}
					
					// Respawn re-enables Fj_renji patrol and resets life to 1180, nuqi to 100, and
					// life_powu, max_powu and lifemax to match. It also returns both hit and
					// animation states to idle values and turns the CharacterController back on.
					this.gameObject.GetComponent<Fj_renji>().enabled=true;
					
					this.gameObject.GetComponent<Fj_renji>().xunluopd=true;
					
					fuhuotinmecc=0f;
					
					life=1180f;
					nuqi=100f;
					life_powu=life*1f;
					max_powu=2;
					lifemax=life;
					
					state=Hero_Hit.hit0;

					this.gameObject.GetComponent<FjAnimation>().state=FjAnimation.Hero_State.idle;

					this.GetComponent<CharacterController>().enabled=true;


					// When ainum is 3, there is a 4-in-10 chance of a new weapon type. The draws
					// 0..4 map to zhonglei and wuqinum values 0, 1, 2, 3 and 5, so 4 is never
					// chosen. suijizhuangbei runs afterwards either way.
					if(this.gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum==3&&UnityEngine.Random.Range(0,10)<4)
					{
						int aerjxx=UnityEngine.Random.Range(0,5);

						if(aerjxx==0)
						{
							this.gameObject.GetComponent<FjCaozuo>().zhonglei=0;
							this.gameObject.GetComponent<FjAttack>().wuqinum=0;
						}
						else if(aerjxx==1)
						{
							this.gameObject.GetComponent<FjCaozuo>().zhonglei=1;
							this.gameObject.GetComponent<FjAttack>().wuqinum=1;
						}
						else if(aerjxx==2)
						{
							this.gameObject.GetComponent<FjCaozuo>().zhonglei=2;
							this.gameObject.GetComponent<FjAttack>().wuqinum=2;
						}
						else if(aerjxx==3)
						{
							this.gameObject.GetComponent<FjCaozuo>().zhonglei=3;
							this.gameObject.GetComponent<FjAttack>().wuqinum=3;
						}
						else if(aerjxx==4)
						{
							this.gameObject.GetComponent<FjCaozuo>().zhonglei=5;
							this.gameObject.GetComponent<FjAttack>().wuqinum=5;
						}
					}
					


					this.gameObject.GetComponent<Fj_renji>().suijizhuangbei();
				}
			}
		}
		else
		{
			// Clearing the counter while alive makes each death wait the full 5.8 seconds.
			fuhuotinmecc=0f;
			
			if(this.gameObject.GetComponent<FjCaozuo>().renjipd)
			{
				if(this.GetComponent<CharacterController>())
				{
					this.GetComponent<CharacterController>().enabled=true;
				}
				
			}
		}
		
		// life_host is separate from life. When it reaches zero the whole GameObject is destroyed,
		// not put into the die state.
		if(life_host<=0)
		{
			Destroy(this.gameObject);
		}
		
		
		
		// Creates the yanshizhadan effect once, as soon as the spine bone exists. It is parented
		// to the bone's parent at a fixed local offset and zero local rotation. Once it is stored
		// in yanshizhadan_jianqi the check fails, so it is not created again.
		if(yanshizhadan_jianqi==null&&this.gameObject.GetComponent<FjCaozuo>().Bip01_Spine1!=null)
		{
			GameObject yanycj=Resources.Load("texiao/yanshizhadan") as GameObject;
			
			Vector3 x = this.transform.rotation.eulerAngles;
			
			cc.eulerAngles = x;
			
			GameObject gg=Instantiate(yanycj,this.transform.position+new Vector3(0f,0,0f),new Quaternion(cc.x,cc.y,cc.z,cc.w));
			
			gg.transform.parent=this.gameObject.GetComponent<FjCaozuo>().Bip01_Spine1.parent;
			
			gg.transform.localPosition=new Vector3(-0.0800056f,0.1800000f,0f);
			
			gg.transform.localEulerAngles=new Vector3(0f,0f,0f);
			
			yanshizhadan_jianqi=gg;
		}
		
		// Resetting to 8 every frame keeps renjipd fighters' xuetiao_show positive, so zb is
		// always updated for them. Other fighters count down from whatever value was last
		// assigned.
		if(this.gameObject.GetComponent<FjCaozuo>().renjipd)
		{
			xuetiao_show=8f;
		}
		
		xuetiao_show=xuetiao_show-Time.deltaTime;
		
		if(xuetiao_show>0)
		{
			// Projects a point 1.3 units above Bip01_Spine1. Screen.height minus y converts from
			// bottom-left screen coordinates to a top-left origin.
			zb=Camera.main.WorldToScreenPoint(this.GetComponent<FjCaozuo>().Bip01_Spine1.position+new Vector3(0,1.3f,0f));
			zb=new Vector2(zb.x,Screen.height-zb.y);
		}
	}
	
	private void FixedUpdate()
	{
		// The reset check runs before the increment, so the value overshoots 0.1 by one step
		// before going to -1. With ysbs and dundao both 1, the rate is 2.8 × 0.3 = 0.84 per
		// second, and 0.1 is passed after about 0.12 seconds.
		if(dazhongtime>0.1f)
		{
			dazhongtime=-1f;
		}
		
		if(dazhongtime>=0)
		{
			dazhongtime=dazhongtime+Time.deltaTime*2.8f*zhuangtai.ysbs*zhuangtai.dundao*0.3f;
		}
		
		// Network games and the sence_zhulindaroubo scene hold dazhongtime at -1, so it never
		// advances there.
		if(ralretix.NetMgr.isNetGame)
		{
			dazhongtime=-1f;
		}
		
		if(zhuangtai.cjname=="sence_zhulindaroubo")
		{
			dazhongtime=-1f;
		}
		
		// Hit handlers run here, at the fixed timestep, rather than once per rendered frame.
		AttackUpdate();
		

		// In FixedUpdate, Time.deltaTime returns the fixed step. With a 0.02 s step, tm passes 0.3
		// after 16 steps.
		if(tm>mintime)
		{
			tmpd=true;
		}
		else
		{
			tm=tm+Time.deltaTime;
		}

		if(tm2>mintime2)
		{
			tmpd2=true;
		}
		else
		{
			tm2=tm2+Time.deltaTime;
		}

		if(tm3>mintime3)
		{
			tmpd3=true;
		}
		else
		{
			tm3=tm3+Time.deltaTime;
		}

		if(tm4>mintime4)
		{
			tmpd4=true;
		}
		else
		{
			tm4=tm4+Time.deltaTime;
		}

		if(tm_nv2dingshen>mintime_nv2dingshen)
		{
			tmpd_nv2dingshen=true;
		}
		else
		{
			tm_nv2dingshen=tm_nv2dingshen+Time.deltaTime;
		}
	}

	void AttackUpdate()
	{
		
		// Hit handlers run only while FjAnimation is in hit. Setting FjHit.state alone does
		// nothing until the animation state is also hit, which Update does for death.
		if(this.gameObject.GetComponent<FjAnimation>().state==FjAnimation.Hero_State.hit)
		{
			
			switch(state)
			{
					
					
				case Hero_Hit.hit1:
					hit1();
					break;

				case Hero_Hit.hit2:
					hit2();
					break;
					
				case Hero_Hit.hit3:
					hit3();
					break;

				case Hero_Hit.hit10:
					hit10();
					break;

				case Hero_Hit.hitfukong:
					hitfukong();
					break;
					
				case Hero_Hit.hit6:
					hit6();
					break;
					
					
				case Hero_Hit.hit7:
					hit7();
					break;

				case Hero_Hit.hitxiapi:
					hitxiapi();
					break;
					
					
				case Hero_Hit.fangyushouji:
					fangyushouji();
					break;
					
					
				case Hero_Hit.fangyuzhongshouji:
					fangyuzhongshouji();
					break;

				case Hero_Hit.die:
					die();
					break;
					
			}
		}
	}
}
