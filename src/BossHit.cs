/*
 * Runs one hit volume of a boss. OnTriggerEnter matches the name of each player weapon or
 * projectile it touches and subtracts damage from the static life pool, and also from
 * BossCaozuo.smalllife while small is set. It adds combo, scoring, camera and effect feedback, and
 * can request a reaction through the Houzihit methods. Those methods set BossAnimation.state to
 * hit and pick a Hero_Hit state, but only while the sibling BossHit components in hit_qita1 and
 * hit_qita2 are at hit0, so one volume reacts at a time. FixedUpdate runs AttackUpdate to play
 * that reaction on the boss, refills the per-attacker cooldown flags that OnTriggerEnter needs and
 * clears, and pulls nv2 toward nv2zhua_target during grab moves. Update turns a negative life or
 * smalllife into the hit4-then-die sequence, and because life, siwang, shouji, jiannum and every
 * cooldown are static, all BossHit instances share them.
 */
using UnityEngine;

/// <summary>
/// Several instances work together on one boss, since hit_qita1 and hit_qita2 point to two other
/// BossHit components. Damage dealt through any of them lands in the same static life value, so the
/// boss has one health bar however many volumes it has.
/// </summary>
public class BossHit : MonoBehaviour {
	
	/// <summary>
	/// hit0 is the resting value and has no case in AttackUpdate. The Houzihit methods compare each
	/// sibling's state with the literal 0, which C# converts to hit0, so any other value on a
	/// sibling stops this component from starting its own reaction.
	/// </summary>
	public enum Hero_Hit
	{
		hit0 = 0,
		hit1 = 1,
		hit2 = 2,
		hit3 = 3,
		hit4 = 4,
		hitqing1 = 5,
		hitqing2 = 6,
		hitqing3 = 7,
		hitxuanyun = 8,
		hitdazhao = 9,
		die = 10,
	}

	/// <summary>
	/// The two other BossHit components on the same boss. Their state decides whether Houzihit
	/// calls on this one may pick a reaction.
	/// </summary>
	public GameObject hit_qita1;
	public GameObject hit_qita2;
	/// <summary>
	/// Point that nv2 is pulled toward in the grab windows handled in FixedUpdate.
	/// </summary>
	public Transform nv2zhua_target;
	public GameObject boss;//怪物物体
	public GameObject bossshenti;//怪物身体
	public Hero_Hit state;//怪物状态
	/// <summary>
	/// Static, so every BossHit and every scene share one pool. Start overwrites it for difficulty
	/// 1, 2 or 3 (800, 1100 or 1400). Any other difficulty keeps the current value, which is 1000
	/// only before any Start has changed it. While BossCaozuo.small is true, Update pins it to 100.
	/// </summary>
	public static float life=1000;

	/// <summary>
	/// Read only by qingshouji to pick a reaction: tou or zhong picks hitqing3, otherwise you picks
	/// hitqing1, otherwise zuo picks hitqing2.
	/// </summary>
	public bool pd_zuo,pd_you,pd_zhong,pd_tou;
	
	private float z=0;//Z轴移动量
	private float y=1;

	/// <summary>
	/// Latch for the nv2 grab damage in FixedUpdate. It is set when a damage window fires, so that
	/// window deals damage once per pass, and cleared once the clip time passes the window's end.
	/// </summary>
	private bool chufa=false;//普通攻击是否分段发
	public bool diaoluowupin=false;
	/// <summary>
	/// Static death flag. The first qualifying contact that finds life already below 0 sets it
	/// inside OnTriggerEnter, so the blow that takes life under 0 does not start the death by
	/// itself. Start clears it.
	/// </summary>
	public static bool siwang=false;
	/// <summary>
	/// Playback speed hitdazhao gives the beiji01 clip.
	/// </summary>
	private float dazhaosudu=1;//大招的速度
	/// <summary>
	/// Seconds spent in xuanyun; going past 500 ends it. hitdazhao resets it to 0, and so does the
	/// first player hit while shouji is still false.
	/// </summary>
	private float xuanyuntime=0;

	public GameObject shoujiyinxiao;
	private bool zhongjipd=false;//打中怪物时只执行一次判断
	/// <summary>
	/// Cooldown for nan1 weapon and jianqi contacts. FixedUpdate adds half the fixed step to tm
	/// until tm passes mintime, then sets tmpd. A hit clears tmpd, zeroes tm and writes a new
	/// mintime. With mintime 0.3 and a 0.02 step, tm grows 0.01 per step, so the next hit is
	/// allowed after roughly 30 steps, about 0.6 s.
	/// </summary>
	public static float tm;
	public static float mintime=0.3f;//最小攻击间隔
	public static bool tmpd=false;

	/// <summary>
	/// Same cooldown scheme for nan2's weapon, but counting at the full fixed step, so mintime2 0.2
	/// means about 0.2 s between hits.
	/// </summary>
	public static float tm2;
	public static float mintime2=0.3f;//最小攻击间隔
	public static bool tmpd2=false;

	/// <summary>
	/// Cooldown shared by every nv1 projectile group and by the qishou1cc contact handled in the
	/// nv2 chain.
	/// </summary>
	public static float tm3;
	public static float mintime3=0.3f;//最小攻击间隔
	public static bool tmpd3=false;

	/// <summary>
	/// Cooldown for nv2 sword projectiles and foot-bone contacts. The grab damage in FixedUpdate
	/// also writes mintime4.
	/// </summary>
	public static float tm4;
	public static float mintime4=0.3f;//最小攻击间隔
	public static bool tmpd4=false;

	/// <summary>
	/// Separate cooldown for jian_dingshen contacts, so they do not wait on tmpd4. A hit sets its
	/// interval to 0.05.
	/// </summary>
	public static float tm_nv2dingshen;
	public static float mintime_nv2dingshen=0.3f;//最小攻击间隔
	public static bool tmpd_nv2dingshen=false;

	public bool qianhoupd=false;
	private float luodilianzhao=0.35f;//砍中角色朝摄像机方向降落

	public GameObject texiao1;
	public GameObject texiao2;
	public GameObject texiao3;
	public GameObject gongtexiao;
	public GameObject huotexiao;
	public GameObject bingtexiao;
	public GameObject xueji1;
	public GameObject xueji2;
	public GameObject xueji3;
	public GameObject xueji4;
	private int oldlife;//旧生命值
	/// <summary>
	/// Holds the lianjicc, wupin and Bossguai components that this class calls for scoring, item
	/// drops and target lookup.
	/// </summary>
	public GameObject wupin;

	public Transform nan1;
	public Transform nan2;
	public Transform nv1;
	public Transform nv2;

	/// <summary>
	/// Pool of sword objects that nv2 hits re-enable in turn. jiannum cycles 0 to 11, so the array
	/// needs at least 12 entries.
	/// </summary>
	public GameObject[] jian;
	/// <summary>
	/// Static index into jian, shared by all instances, so hits on different volumes take
	/// consecutive pool slots.
	/// </summary>
	public static int jiannum=0;
	public GameObject jian_dingshen;
	/// <summary>
	/// Static first-contact flag. While it is false, a player hit rolls a chance to call qingshouji
	/// and zeroes xuanyuntime. Every player hit sets it to true, and this class never sets it back.
	/// </summary>
	public static bool shouji=false;

	/// <summary>
	/// Rotation reused for spawned effects. dajitexiao overwrites all of it through eulerAngles
	/// before each use, so its starting value never matters.
	/// </summary>
	private Quaternion cc;
	
	void Start () {
		
		state=Hero_Hit.hit0;//AI所在的初始状态为0
		// zhuangtai.hard picks the starting pool. Each value is written to the shared static, so
		// the last instance whose Start runs decides it for all.
		if(zhuangtai.hard==1)
		{
			life=800;
		}
		else if(zhuangtai.hard==2)
		{
			life=1100;
		}
		else if(zhuangtai.hard==3)
		{
			life=1400;
		}
		// Statics survive scene loads, so clearing siwang here lets the death checks in
		// OnTriggerEnter fire again in a new run.
		siwang=false;
		// Falls back to a prefab from Resources when the inspector slot is empty. dajitexiao reads
		// the prefab's name, so the zhongjie1 hits that pass texiao3 need a value here.
		if(texiao3==null)
		{
			// The "as GameObject" cast gives null rather than throwing if the loaded asset is of
			// another type.
			texiao3=Resources.Load("texiao/fj_zhongjie_baodian")as GameObject;
		}
	}
	
	/// <summary>
	/// AttackUpdate runs first, so the reaction clip advances before the cooldowns refill. Inside
	/// FixedUpdate, Time.deltaTime reports the fixed step, so every timer here and every movement
	/// value set by the hit methods scales with it.
	/// </summary>
	void FixedUpdate () {
		AttackUpdate();
		// Once past its limit, each flag stays true until a hit clears it, and the timer stops
		// growing in the meantime.
		if(tm>mintime)
		{
			tmpd=true;
		}
		else
		{
			// Half rate, so every nan1 cooldown lasts twice its mintime in game time.
			tm+=Time.deltaTime*0.5f;
		}
		if(tm2>mintime2)
		{
			tmpd2=true;
		}
		else
		{
			tm2+=Time.deltaTime;
		}
		if(tm3>mintime3)
		{
			tmpd3=true;
		}
		else
		{
			tm3+=Time.deltaTime;
		}
		if(tm4>mintime4)
		{
			tmpd4=true;
		}
		else
		{
			tm4+=Time.deltaTime;
		}
		if(tm_nv2dingshen>mintime_nv2dingshen)
		{
			tmpd_nv2dingshen=true;
		}
		else
		{
			tm_nv2dingshen+=Time.deltaTime;
		}
		// Grab handling runs only while the boss targets nv2 and nv2 targets this volume, so just
		// one BossHit instance moves her at a time.
		if(boss.GetComponent<BossCaozuo>().target==nv2&&nv2.GetComponent<PersonAnimation_nv2>().target_guai==transform)
		{
			if(nv2.GetComponent<PersonAttack_nv2>().state==PersonAttack_nv2.Hero_Attack.dmshangtiao1)//修女上挑
			{
				// Lerp with factor deltaTime*10 is 0.2 at a 0.02 step, closing a fifth of the
				// remaining gap each step. nv2 therefore settles on the grab point within the
				// first 0.2 s of the clip.
				if(nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time<0.2f)
				{
					nv2.position=Vector3.Lerp(nv2.position,nv2zhua_target.position,Time.deltaTime*10);//修女抓起 修女跟随
				}
				else if(nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time>0.6f&&
				        nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time<0.8f&&chufa==false)
				{
					chufa=true;
					// Writes nv2's cooldown limit without touching tm4 or tmpd4, so the change
					// takes effect only after her next sword contact restarts the timer.
					mintime4=0.3f;
					// The effect is placed posy - 1 = 1.5 units above the pivot and rolled 88
					// degrees around z.
					dajitexiao(texiao2,0,0,88,2.5f);
					life-=20;
					life-=zhuangtai.gongjiadd_nv2*0.2f;
					if(zhuangtai.buff_gongjitime_nv2>0||zhuangtai.buff_wuditime_nv2>0)
					{
						life-=zhuangtai.buff_gongjiadd*0.4f;
					}
					// The small pool uses its own factors here: 20, plus gongjiadd_nv2*0.5, plus
					// the whole buff_gongjiadd. With gongjiadd_nv2 at 50 and an active buff of 10,
					// smalllife loses 55.
					if(boss.GetComponent<BossCaozuo>().small)
					{
						boss.GetComponent<BossCaozuo>().smalllife-=20;
						//修女攻击加成
						boss.GetComponent<BossCaozuo>().smalllife-=zhuangtai.gongjiadd_nv2*0.5f;
						if(zhuangtai.buff_gongjitime_nv2>0||zhuangtai.buff_wuditime_nv2>0)
						{
							boss.GetComponent<BossCaozuo>().smalllife-=zhuangtai.buff_gongjiadd;
						}
					}
					// From here on comes the feedback bundle that most player hits use:
					// MouseLookcc flags, a lianjicc combo step with lianjidjs set to 1, blood
					// effects, a camera shake and a scoring call through wupin.
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=2;
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					dajitexiao(xueji1,86,135,55,2.5f);
					dajitexiao(xueji2,178,135,55,2.5f);
					// Shake arguments differ per move; this one passes 2 and 6, the second grab
					// passes 1.5 and 6.
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2f,6);
					wupin.GetComponent<lianjicc>().addpingjia_nv2(2,"xiapi_nv2");
				}
				else if(nv2.gameObject.GetComponent<Animation>()["kongzhongcaita"].time>0.8f)
				{
					chufa=false;
				}
			}
			else if(nv2.GetComponent<PersonAttack_nv2>().state==PersonAttack_nv2.Hero_Attack.dmshangtiao2)//修女落体
			{
				// Same pattern on the 'dimianshangti' clip, with an earlier window of 0.2 to 0.4
				// s.
				if(nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time<0.2f)
				{
					nv2.position=Vector3.Lerp(nv2.position,nv2zhua_target.position,Time.deltaTime*10);//修女抓起 修女跟随
					// The y field is zeroed only while nv2 is being pulled in this move.
					y=0;
				}
				else if(nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time>0.2f&&
				        nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time<0.4f&&chufa==false)
				{
					chufa=true;
					mintime4=0.3f;
					dajitexiao(texiao2,0,0,88,2.5f);
					life-=20;
					life-=zhuangtai.gongjiadd_nv2*0.2f;
					if(zhuangtai.buff_gongjitime_nv2>0||zhuangtai.buff_wuditime_nv2>0)
					{
						life-=zhuangtai.buff_gongjiadd*0.4f;
					}
					if(boss.GetComponent<BossCaozuo>().small)
					{
						boss.GetComponent<BossCaozuo>().smalllife-=20;
						//修女攻击加成
						boss.GetComponent<BossCaozuo>().smalllife-=zhuangtai.gongjiadd_nv2*0.2f;
						if(zhuangtai.buff_gongjitime_nv2>0||zhuangtai.buff_wuditime_nv2>0)
						{
							boss.GetComponent<BossCaozuo>().smalllife-=zhuangtai.buff_gongjiadd*0.4f;
						}
					}
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=2;
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					dajitexiao(xueji1,86,135,55,2.5f);
					dajitexiao(xueji2,178,135,55,2.5f);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,6);
					wupin.GetComponent<lianjicc>().addpingjia_nv2(2,"shangtiao_nv2");
				}
				else if(nv2.gameObject.GetComponent<Animation>()["dimianshangti"].time>0.4f)
				{
					chufa=false;
				}
			}
			else if(nv2.GetComponent<PersonAttack_nv2>().state==PersonAttack_nv2.Hero_Attack.zhongjie)
			{
				// Pull only, with no damage. During the first 0.9 s of 'kongzhong_zhongjieji' nv2
				// follows the grab point; the damage for this move comes from the foot-bone
				// contacts in OnTriggerEnter, which read the same clip.
				if(nv2.gameObject.GetComponent<Animation>()["kongzhong_zhongjieji"].time<0.9f)
				{
					nv2.position=Vector3.Lerp(nv2.position,nv2zhua_target.position,Time.deltaTime*10);//修女抓起 修女跟随
				}

			}
		}
		// Hits set the body tint to white. While the boss is not playing 'siwang', each step takes
		// deltaTime*5 off red, green and blue until red is no longer above 0.4. At a 0.02 step
		// that is 0.1 per step, about six steps from white.
		if(boss.GetComponent<BossAnimation>().GetComponent<Animation>().IsPlaying("siwang")==false)//如果不是死亡状态
		{
			if(bossshenti.GetComponent<Renderer>().material.color.r>0.4f)
				bossshenti.GetComponent<Renderer>().material.color-=new Color(Time.deltaTime*5,Time.deltaTime*5,Time.deltaTime*5,1);
		}
	}
	/// <summary>
	/// Death and small-form handling run every rendered frame. The checks on CharacterController
	/// skip instances that have none.
	/// </summary>
	void Update()
	{
		// Needs both life below 0 and siwang, so it waits for the follow-up contact that sets
		// siwang.
		if(life<0&&siwang==true&&gameObject.GetComponent<CharacterController>()!=null)//如果怪物死亡
		{
			if(state!=Hero_Hit.die)
			{
				// Keeping an existing die state stops hit4 from replaying once the death clip has
				// started.
				state=Hero_Hit.hit4;
			}
			// Disabled every frame while dead, which also stops the controller from blocking
			// attackers.
			gameObject.GetComponent<CharacterController>().enabled=false;
		}
		// In small form, life is forced to 100 each frame, so only smalllife can kill. It also
		// means every trigger contact passes the life<250 check in OnTriggerEnter.
		if(boss.GetComponent<BossCaozuo>().small==true)
		{
			life=100;
			// Houzihit4 runs every frame while smalllife is below 0. hit4 then ends in die because
			// of the small check at its end.
			if(boss.GetComponent<BossCaozuo>().smalllife<0&&gameObject.GetComponent<CharacterController>()!=null)//如果怪物死亡
			{
				if(state!=Hero_Hit.die)
				{
					state=Hero_Hit.hit4;
				}
				// The state line above sets hit4 even when a sibling is busy; Houzihit4 also puts
				// BossAnimation into hit so AttackUpdate plays it.
				Houzihit4();
				// The enabled check sees the controller still on only in the first frame, because
				// the line after it disables it. wupin.open therefore runs once per death, and
				// only when diaoluowupin is set.
				if(gameObject.GetComponent<CharacterController>().enabled==true&&diaoluowupin==true)//变小后杀死主动掉落武器
				{
					// The drop happens at this volume's transform; the second argument is passed
					// as 1.
					wupin.GetComponent<wupin>().open(gameObject.transform,1);
				}
				gameObject.GetComponent<CharacterController>().enabled=false;
			}
		}
	}
	
	/// <summary>
	/// Runs the current reaction only while BossAnimation is in its hit state. Any other
	/// BossAnimation state leaves this state untouched until the boss returns to hit. hit0 and die
	/// outside hit do nothing here.
	/// </summary>
	private void AttackUpdate()
	{
		// The die case also needs BossAnimation in hit, which Houzihit4 and Update keep setting
		// after a death.
		if(boss.GetComponent<BossAnimation>().state==BossAnimation.Hero_State.hit)
		{
			switch(state)//所在的状态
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
				
			case Hero_Hit.hit4:
				hit4();
				break;
			case Hero_Hit.hitxuanyun:
				xuanyun();
				break;
			case Hero_Hit.hitqing1:
				hitqing1();
				break;
			case Hero_Hit.hitqing2:
				hitqing2();
				break;
			case Hero_Hit.hitqing3:
				hitqing3();
				break;
			case Hero_Hit.hitdazhao:
				hitdazhao();
				break;
			case Hero_Hit.die:
				die();
				break;
			}
		}
	}
	
	/// <summary>
	/// Light reaction: blends into beiji01 over 0.2 s at 0.7 speed, faces the target in the first
	/// 0.2 s, pushes back during 0 to 0.3 s and hands control back when the clip nears its end.
	/// </summary>
	private void hit1()
	{
		// CrossFade every step keeps the clip as the target; a clip that is already fading in is
		// not restarted.
		boss.GetComponent<Animation>().CrossFade("beiji01",0.2f);//执行动作
		// 0.7 speed stretches the reaction; the end test below uses clip time, so it scales with
		// the speed.
		boss.GetComponent<Animation>()["beiji01"].speed=0.7f;
		if(boss.GetComponent<Animation>()["beiji01"].time<0.2f)
		{
			boss.GetComponent<BossAnimation>().zhuan();//朝向目标
		}
		// Set every step rather than once, so BossAnimation receives a steady downward value for
		// the whole reaction.
		boss.GetComponent<BossAnimation>().movey=-Time.deltaTime*5;
		// Outside the push window movez is zeroed, so the last push value does not linger into the
		// rest of the clip.
		if(boss.GetComponent<Animation>()["beiji01"].time>0 && boss.GetComponent<Animation>()["beiji01"].time<0.3f)
		{
			boss.GetComponent<BossAnimation>().movez=-Time.deltaTime*2;
		}
		else
		{
			boss.GetComponent<BossAnimation>().movez=0;
		}
		// Ends 0.1 s plus fps.ccyanchi before the clip's length. A 1.0 s clip with ccyanchi at
		// 0.05 finishes once its time passes 0.85.
		if(boss.gameObject.GetComponent<Animation>()["beiji01"].time>boss.gameObject.GetComponent<Animation>()["beiji01"].length-0.1f-fps.ccyanchi )//执行结束
		{
			// hit0 lets the siblings react again on their next Houzihit call.
			state=Hero_Hit.hit0;
			// xiuxiandaiji also blocks Houzihit1 to 3 and the hitqing entry points until something
			// else changes BossAnimation.state.
			boss.GetComponent<BossAnimation>().state=BossAnimation.Hero_State.xiuxiandaiji;//回到等待攻击模式
		}
	}
	/// <summary>
	/// Reaction to Houzihitdazhao: plays beiji01 at dazhaosudu with no movement, then always moves
	/// on to xuanyun instead of returning to idle.
	/// </summary>
	private void hitdazhao()
	{
		// Play leaves a clip that is already playing where it is, so calling it every step does
		// not rewind beiji01.
		boss.GetComponent<Animation>().Play("beiji01");
		// At the default dazhaosudu of 1, the clip runs faster than in hit1's 0.7.
		boss.GetComponent<Animation>()["beiji01"].speed=dazhaosudu;
		if(boss.GetComponent<Animation>()["beiji01"].time<0.2f)
		{
			boss.GetComponent<BossAnimation>().zhuan();//朝向目标
		}
		boss.GetComponent<BossAnimation>().movey=0;
		boss.GetComponent<BossAnimation>().movez=0;
		// Same end rule as hit1.
		if(boss.gameObject.GetComponent<Animation>()["beiji01"].time>boss.gameObject.GetComponent<Animation>()["beiji01"].length-0.1f-fps.ccyanchi )//执行结束
		{
			xuanyuntime=0;
			// Zeroing xuanyuntime first gives the following xuanyun its full 500 s count.
			state=Hero_Hit.hitxuanyun;
		}
	}
	
	/// <summary>
	/// Same as hit1, on the beiji02 clip.
	/// </summary>
	private void hit2()
	{
		boss.GetComponent<Animation>().CrossFade("beiji02",0.2f);//执行动作
		boss.GetComponent<Animation>()["beiji02"].speed=0.7f;
		if(boss.GetComponent<Animation>()["beiji02"].time<0.2f)
		{
			boss.GetComponent<BossAnimation>().zhuan();//朝向目标
		}
		boss.GetComponent<BossAnimation>().movey=-Time.deltaTime*5;
		if(boss.GetComponent<Animation>()["beiji02"].time>0 && boss.GetComponent<Animation>()["beiji02"].time<0.3f)
		{
			boss.GetComponent<BossAnimation>().movez=-Time.deltaTime*2;
		}
		else
		{
			boss.GetComponent<BossAnimation>().movez=0;
		}
		if(boss.gameObject.GetComponent<Animation>()["beiji02"].time>boss.gameObject.GetComponent<Animation>()["beiji02"].length-0.1f-fps.ccyanchi )//执行结束
		{
			state=Hero_Hit.hit0;
			boss.GetComponent<BossAnimation>().state=BossAnimation.Hero_State.xiuxiandaiji;//回到等待攻击模式
		}
	}
	
	/// <summary>
	/// Same as hit1, on beiji03 at 0.6 speed and with a longer push window of 0 to 0.35 s.
	/// </summary>
	private void hit3()
	{
		boss.GetComponent<Animation>().CrossFade("beiji03",0.2f);//执行动作
		boss.GetComponent<Animation>()["beiji03"].speed=0.6f;
		if(boss.GetComponent<Animation>()["beiji03"].time<0.2f)
		{
			boss.GetComponent<BossAnimation>().zhuan();//朝向目标
		}
		boss.GetComponent<BossAnimation>().movey=-Time.deltaTime*5;
		if(boss.GetComponent<Animation>()["beiji03"].time>0 && boss.GetComponent<Animation>()["beiji03"].time<0.35f)
		{
			boss.GetComponent<BossAnimation>().movez=-Time.deltaTime*2;
		}
		else
		{
			boss.GetComponent<BossAnimation>().movez=0;
		}
		if(boss.gameObject.GetComponent<Animation>()["beiji03"].time>boss.gameObject.GetComponent<Animation>()["beiji03"].length-0.1f-fps.ccyanchi )//执行结束
		{
			state=Hero_Hit.hit0;
			boss.GetComponent<BossAnimation>().state=BossAnimation.Hero_State.xiuxiandaiji;//回到等待攻击模式
		}
	}
	
	/// <summary>
	/// Heavy reaction used for knockdown and death. It has two push windows, 0 to 0.4 s at 3 units
	/// per second and 0.5 to 1.2 s at 2, with no push in between. It ends 0.15 s plus ccyanchi
	/// before the clip length.
	/// </summary>
	private void hit4()
	{
		boss.gameObject.GetComponent<Animation>().Play("beiji04");//执行动作
		// Full speed, unlike the 0.6 to 0.7 of the light reactions.
		boss.GetComponent<Animation>()["beiji04"].speed=1;
		if(boss.GetComponent<Animation>()["beiji04"].time<0.2f)
		{
			boss.GetComponent<BossAnimation>().zhuan();//朝向目标
		}
		boss.GetComponent<BossAnimation>().movey=-Time.deltaTime*5;
		// Between 0.4 and 0.5 s, and after 1.2 s, neither window matches and movez falls to 0.
		if(boss.GetComponent<Animation>()["beiji04"].time>0 && boss.GetComponent<Animation>()["beiji04"].time<0.4f)
		{
			boss.GetComponent<BossAnimation>().movez=-Time.deltaTime*3;
		}
		else if(boss.gameObject.GetComponent<Animation>()["beiji04"].time>0.5f&& boss.GetComponent<Animation>()["beiji04"].time<1.2f)
		{
			boss.GetComponent<BossAnimation>().movez=-Time.deltaTime*2;
		}
		else
		{
			boss.GetComponent<BossAnimation>().movez=0;
		}
		if(boss.gameObject.GetComponent<Animation>()["beiji04"].time>boss.gameObject.GetComponent<Animation>()["beiji04"].length-0.15f-fps.ccyanchi )//执行结束
		{
			// A life of exactly 0 counts as dead here. The small-form test comes after and can
			// replace xuanyun with die.
			if(life>0)
				state=Hero_Hit.hitxuanyun;
			else
				state=Hero_Hit.die;
			if(boss.GetComponent<BossCaozuo>().small==true&&boss.GetComponent<BossCaozuo>().smalllife<0)
			{
				state=Hero_Hit.die;
			}
		}
	}
	/// <summary>
	/// Loops the xuanyun clip until xuanyuntime passes 500 s of fixed-step time, then returns the
	/// boss to xiuxiandaiji. Houzixuanyun and the first-hit path restart the clip or the timer.
	/// </summary>
	private void xuanyun()
	{
		//播放眩晕动画
		boss.GetComponent<Animation>().CrossFade("xuanyun",0.2f);//执行动作
		boss.GetComponent<Animation>()["xuanyun"].speed=0.6f;
		// No push while in xuanyun; only the constant downward value is handed over.
		boss.GetComponent<BossAnimation>().movez=0;
		boss.GetComponent<BossAnimation>().movey=-Time.deltaTime*5;
		xuanyuntime+=Time.deltaTime;
		// Tested before the loop check, so the exit wins on the step it is reached.
		if(xuanyuntime>500)
		{
			zhongjipd=false;
			state=Hero_Hit.hit0;
			boss.GetComponent<BossAnimation>().state=BossAnimation.Hero_State.xiuxiandaiji;//回到等待攻击模式
		}
		else if(boss.gameObject.GetComponent<Animation>()["xuanyun"].time>boss.gameObject.GetComponent<Animation>()["xuanyun"].length-0.1f-fps.ccyanchi )//眩晕的时候循环动画播放
		{
			// Setting time on the state jumps the clip back without changing its speed.
			boss.gameObject.GetComponent<Animation>()["xuanyun"].time=0;
		}

	}
	/// <summary>
	/// Plays siwang at 0.8 speed. Once its time passes length minus 0.12 minus ccyanchi, it is set
	/// to length minus 0.08 and slowed to 0.1. That time is still past the threshold, so every
	/// later step pins it again and the last pose holds. The state never leaves die here.
	/// </summary>
	private void die()
	{
		boss.gameObject.GetComponent<Animation>().Play("siwang");//执行动作
		boss.GetComponent<Animation>()["siwang"].speed=0.8f;
		boss.GetComponent<BossAnimation>().movey=-Time.deltaTime*5;
		boss.GetComponent<BossAnimation>().movez=0;
		if(boss.gameObject.GetComponent<Animation>()["siwang"].time>boss.gameObject.GetComponent<Animation>()["siwang"].length-0.12f-fps.ccyanchi )//执行结束
		{
			// Example: a 2.0 s clip with ccyanchi at 0 triggers past 1.88 and is held at 1.92.
			boss.GetComponent<Animation>()["siwang"].time=boss.GetComponent<Animation>()["siwang"].length-0.08f;
			boss.GetComponent<Animation>()["siwang"].speed=0.1f;
		}
		
	}
	
	/// <summary>
	/// Lighter reaction used by qingshouji and the knockback rolls. It plays at full speed, pushes
	/// at 1 unit per second for the first 0.3 s, and returns the boss to idle rather than
	/// xiuxiandaiji.
	/// </summary>
	private void hitqing1()//清手技被打
	{
		boss.GetComponent<Animation>().Play("beiji01");//执行动作
		// Full speed, so this is shorter than the matching hit1.
		boss.GetComponent<Animation>()["beiji01"].speed=1;
		if(boss.GetComponent<Animation>()["beiji01"].time<0.2f)
		{
			boss.GetComponent<BossAnimation>().zhuan();//朝向目标
		}
		boss.GetComponent<BossAnimation>().movey=-Time.deltaTime*5;
		if(boss.GetComponent<Animation>()["beiji01"].time>0 && boss.GetComponent<Animation>()["beiji01"].time<0.3f)
		{
			boss.GetComponent<BossAnimation>().movez=-Time.deltaTime*1;
		}
		else
		{
			boss.GetComponent<BossAnimation>().movez=0;
		}
		if(boss.gameObject.GetComponent<Animation>()["beiji01"].time>boss.gameObject.GetComponent<Animation>()["beiji01"].length-0.1f-fps.ccyanchi )//执行结束
		{
			state=Hero_Hit.hit0;
			// idle does not block the Houzihit entry points the way xiuxiandaiji does, so combos
			// can keep knocking the boss back.
			boss.GetComponent<BossAnimation>().state=BossAnimation.Hero_State.idle;//回到等待攻击模式
		}
	}
	
	/// <summary>
	/// Same as hitqing1, on beiji02.
	/// </summary>
	private void hitqing2()
	{
		boss.GetComponent<Animation>().Play("beiji02");//执行动作
		boss.GetComponent<Animation>()["beiji02"].speed=1;
		if(boss.GetComponent<Animation>()["beiji02"].time<0.2f)
		{
			boss.GetComponent<BossAnimation>().zhuan();//朝向目标
		}
		boss.GetComponent<BossAnimation>().movey=-Time.deltaTime*5;
		if(boss.GetComponent<Animation>()["beiji02"].time>0 && boss.GetComponent<Animation>()["beiji02"].time<0.3f)
		{
			boss.GetComponent<BossAnimation>().movez=-Time.deltaTime*1;
		}
		else
		{
			boss.GetComponent<BossAnimation>().movez=0;
		}
		if(boss.gameObject.GetComponent<Animation>()["beiji02"].time>boss.gameObject.GetComponent<Animation>()["beiji02"].length-0.1f-fps.ccyanchi )//执行结束
		{
			state=Hero_Hit.hit0;
			boss.GetComponent<BossAnimation>().state=BossAnimation.Hero_State.idle;//回到等待攻击模式
		}
	}
	/// <summary>
	/// Same as hitqing1, on beiji03. This is the reaction most knockback rolls in OnTriggerEnter
	/// ask for.
	/// </summary>
	private void hitqing3()
	{
		boss.GetComponent<Animation>().Play("beiji03");//执行动作
		boss.GetComponent<Animation>()["beiji03"].speed=1;
		if(boss.GetComponent<Animation>()["beiji03"].time<0.2f)
		{
			boss.GetComponent<BossAnimation>().zhuan();//朝向目标
		}
		boss.GetComponent<BossAnimation>().movey=-Time.deltaTime*5;
		if(boss.GetComponent<Animation>()["beiji03"].time>0 && boss.GetComponent<Animation>()["beiji03"].time<0.3f)
		{
			boss.GetComponent<BossAnimation>().movez=-Time.deltaTime*1;
		}
		else
		{
			boss.GetComponent<BossAnimation>().movez=0;
		}
		if(boss.gameObject.GetComponent<Animation>()["beiji03"].time>boss.gameObject.GetComponent<Animation>()["beiji03"].length-0.1f-fps.ccyanchi )//执行结束
		{
			state=Hero_Hit.hit0;
			boss.GetComponent<BossAnimation>().state=BossAnimation.Hero_State.idle;//回到等待攻击模式
		}
	}
	//接受打击
	public void Houzihit1()//怪物被打击1
	{
		// Ignored once the boss is dead. It is also ignored while BossAnimation is in xiuxiandaiji
		// or this volume is in xuanyun.
		if(life<0&&siwang==true)
			return;
		// BossAnimation switches to hit even when a sibling is busy. This volume then keeps its
		// current state, usually hit0, which plays nothing for it.
		if(boss.GetComponent<BossAnimation>().state!=BossAnimation.Hero_State.xiuxiandaiji&&state != Hero_Hit.hitxuanyun)
		{
			boss.GetComponent<BossAnimation>().state=BossAnimation.Hero_State.hit;//敌人的状态被切换到被打击状态
			
			// Both siblings must be idle; a sibling already in any reaction, including die, keeps
			// this one from choosing hit1.
			if(hit_qita1.GetComponent<BossHit>().state==0&&hit_qita2.GetComponent<BossHit>().state==0)
			{
				state=Hero_Hit.hit1;//敌人的打击状态切换
			}
		}
	}
	/// <summary>
	/// Same gates as Houzihit1, choosing hit2.
	/// </summary>
	public void Houzihit2()//怪物被打击2
	{
		if(life<0&&siwang==true)
			return;
		if(boss.GetComponent<BossAnimation>().state!=BossAnimation.Hero_State.xiuxiandaiji&&state != Hero_Hit.hitxuanyun)
		{
			boss.GetComponent<BossAnimation>().state=BossAnimation.Hero_State.hit;//敌人的状态被切换到被打击状态
			
			if(hit_qita1.GetComponent<BossHit>().state==0&&hit_qita2.GetComponent<BossHit>().state==0)
			{
				state=Hero_Hit.hit2;//敌人的打击状态切换
			}
		}
	}
	/// <summary>
	/// Same gates as Houzihit1, choosing hit3. The nv1 and nv2 dazhao contacts use it.
	/// </summary>
	public void Houzihit3()//怪物被打击3
	{
		if(life<0&&siwang==true)
			return;
		if(boss.GetComponent<BossAnimation>().state!=BossAnimation.Hero_State.xiuxiandaiji&&state != Hero_Hit.hitxuanyun)
		{
			boss.GetComponent<BossAnimation>().state=BossAnimation.Hero_State.hit;//敌人的状态被切换到被打击状态
			
			if(hit_qita1.GetComponent<BossHit>().state==0&&hit_qita2.GetComponent<BossHit>().state==0)
			{
				state=Hero_Hit.hit3;//敌人的打击状态切换
			}
		}
	}
	/// <summary>
	/// Has no death, idle or xuanyun guard, so it can interrupt any reaction. It is used for the
	/// death trigger, for small-form death in Update and for the life&lt;250 check.
	/// </summary>
	public void Houzihit4()//怪物被打击4
	{
		// Setting BossAnimation to hit is what lets AttackUpdate run hit4, so this line must come
		// before the sibling test can take effect.
		boss.GetComponent<BossAnimation>().state=BossAnimation.Hero_State.hit;//敌人的状态被切换到被打击状态
		
		// A busy sibling still blocks it, leaving the state for Update or the next call to force.
		if(hit_qita1.GetComponent<BossHit>().state==0&&hit_qita2.GetComponent<BossHit>().state==0)
		{
			state=Hero_Hit.hit4;//敌人的打击状态切换
		}
	}
	/// <summary>
	/// Has no guard except the sibling check. It selects hitdazhao, which leads into xuanyun.
	/// </summary>
	public void Houzihitdazhao()//大招打击
	{
		boss.GetComponent<BossAnimation>().state=BossAnimation.Hero_State.hit;//敌人的状态被切换到被打击状态
		if(hit_qita1.GetComponent<BossHit>().state==0&&hit_qita2.GetComponent<BossHit>().state==0)
		{
			state=Hero_Hit.hitdazhao;//敌人的打击状态切换
		}
	}
	/// <summary>
	/// Forces xuanyun without checking siblings or death.
	/// </summary>
	public void Houzixuanyun()//怪物被打击眩晕
	{
		boss.GetComponent<BossAnimation>().state=BossAnimation.Hero_State.hit;
		if(state == Hero_Hit.hitxuanyun)
		{
			// Already in xuanyun, the clip is rewound. xuanyuntime is left alone, so the 500 s
			// limit keeps counting.
			boss.GetComponent<Animation>()["xuanyun"].time=0;
		}
		// Also replaces die if called after death, because nothing here tests for it.
		state=Hero_Hit.hitxuanyun;//敌人的打击状态切换
	}

	/// <summary>
	/// Same gates as Houzihit1, choosing hitqing1.
	/// </summary>
	public void Houzihitqing1()//怪物被打击1
	{
		if(life<0&&siwang==true)
			return;
		if(boss.GetComponent<BossAnimation>().state!=BossAnimation.Hero_State.xiuxiandaiji&&state != Hero_Hit.hitxuanyun)
		{
			boss.GetComponent<BossAnimation>().state=BossAnimation.Hero_State.hit;//敌人的状态被切换到被打击状态
		
			if(hit_qita1.GetComponent<BossHit>().state==0&&hit_qita2.GetComponent<BossHit>().state==0)
			{
				state=Hero_Hit.hitqing1;//敌人的打击状态切换
			}
		}
	}
	/// <summary>
	/// Same gates as Houzihit1, choosing hitqing2.
	/// </summary>
	public void Houzihitqing2()//怪物被打击2
	{
		if(life<0&&siwang==true)
			return;
		if(boss.GetComponent<BossAnimation>().state!=BossAnimation.Hero_State.xiuxiandaiji&&state != Hero_Hit.hitxuanyun)
		{
			boss.GetComponent<BossAnimation>().state=BossAnimation.Hero_State.hit;//敌人的状态被切换到被打击状态
		
			if(hit_qita1.GetComponent<BossHit>().state==0&&hit_qita2.GetComponent<BossHit>().state==0)
			{
				state=Hero_Hit.hitqing2;//敌人的打击状态切换
			}
		}
	}
	/// <summary>
	/// Same gates as Houzihit1, choosing hitqing3. Most knockback rolls call this one directly.
	/// </summary>
	public void Houzihitqing3()//怪物被打击3
	{
		if(life<0&&siwang==true)
			return;
		if(boss.GetComponent<BossAnimation>().state!=BossAnimation.Hero_State.xiuxiandaiji&&state != Hero_Hit.hitxuanyun)
		{
			boss.GetComponent<BossAnimation>().state=BossAnimation.Hero_State.hit;//敌人的状态被切换到被打击状态
			
			if(hit_qita1.GetComponent<BossHit>().state==0&&hit_qita2.GetComponent<BossHit>().state==0)
			{
				state=Hero_Hit.hitqing3;//敌人的打击状态切换
			}
		}
	}
 
	/// <summary>
	/// Acts only when the boss is neither attacking nor already in hit. Difficulty sets the chance
	/// of a reaction: always on 1, 6 in 10 on 2 and 3 in 10 on 3, since Random.Range(0,10) gives 0
	/// to 9. Combined with the first-hit roll of 59 in 100, a nan2 first hit on difficulty 2 reacts
	/// about 35% of the time.
	/// </summary>
	void qingshouji()
	{
		if(boss.GetComponent<BossAnimation>().state != BossAnimation.Hero_State.attack&&boss.GetComponent<BossAnimation>().state != BossAnimation.Hero_State.hit)
		{
			if(zhuangtai.hard==1)
			{
				//清招
				if(pd_tou||pd_zhong)
				{
					Houzihitqing3();
				}
				else if(pd_you)
				{
					Houzihitqing1();
				}
				else if(pd_zuo)
				{
					Houzihitqing2();
				}
				// Two picks run back to back: first by pd flags, then by a random draw. The first
				// call sets BossAnimation to hit, which still passes the gates of the second, so
				// when the gates pass, the random pick is the state left behind.
				int zhong=Random.Range(0,10);
				// 0 to 3 gives hitqing1 (4 in 10), 4 to 6 gives hitqing2 (3 in 10) and 7 to 9
				// gives hitqing3 (3 in 10).
				if(zhong<4)
				{
					Houzihitqing1();
				}
				else if(zhong == 4 || zhong == 5 || zhong == 6)
				{
					Houzihitqing2();
				}
				else
				{
					Houzihitqing3();
				}

			}
			else if(zhuangtai.hard==2)//困难
			{
				//清招
				if(Random.Range(0,10)<6)
				{
					// Inside the 6-in-10 gate, the same two picks as difficulty 1 run with the
					// same odds.
					if(pd_tou||pd_zhong)
					{
						Houzihitqing3();
					}
					else if(pd_you)
					{
						Houzihitqing1();
					}
					else if(pd_zuo)
					{
						Houzihitqing2();
					}
					int zhong=Random.Range(0,10);
					if(zhong<4)
					{
						Houzihitqing1();
					}
					else if(zhong == 4 || zhong == 5 || zhong == 6)
					{
						Houzihitqing2();
					}
					else
					{
						Houzihitqing3();
					}
				}
			}
			else if(zhuangtai.hard==3)
			{
				//清招
				if(Random.Range(0,10)<3)
				{
					// The same two picks again, behind a 3-in-10 gate.
					if(pd_tou||pd_zhong)
					{
						Houzihitqing3();
					}
					else if(pd_you)
					{
						Houzihitqing1();
					}
					else if(pd_zuo)
					{
						Houzihitqing2();
					}
					int zhong=Random.Range(0,10);
					if(zhong<4)
					{
						Houzihitqing1();
					}
					else if(zhong == 4 || zhong == 5 || zhong == 6)
					{
						Houzihitqing2();
					}
					else
					{
						Houzihitqing3();
					}
				}
			}
		}
	}
	void zhongshouji()
	{
		//重招
	}
	
	/// <summary>
	/// Handles every trigger contact, and each group follows one pattern. It matches the touching
	/// object's name and requires that attacker's cooldown flag. If life is already below 0, it
	/// sets siwang and starts hit4 instead of dealing damage. Otherwise it applies full damage and
	/// feedback when the attacker's control script is enabled, or a small fixed amount when it is
	/// not. Then it clears the flag, zeroes the timer and sets the next interval.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.name=="wuqi_nan1"&&tmpd&&siwang==false)//用主角武器攻击碰撞盒进行碰撞
		{
            // Returning here also skips the cooldown reset and the life<250 check for this
            // contact.
            if (life < 0 && siwang == false)
            {
                siwang = true;
                Houzihit4();
                return;
            }
			
			// caozuo_nan1 being enabled marks nan1 as player-controlled. The else branch is the
			// reduced teammate hit.
			if (nan1.GetComponent<caozuo_nan1> ().enabled == true) {
				if (shouji==false) {
					// Random.Range(0,100) > 80 passes for 81 to 99, 19 chances in 100, and only on
					// the first player hit while shouji is false.
					if (Random.Range (0, 100) > 80) {
						qingshouji ();
					}
					// Zeroes xuanyuntime whether or not the roll passed.
					xuanyuntime = 0;
				}
				// Set after the roll, so only the very first player contact of the run gets this
				// chance.
				shouji=true;
				// Resets the body tint that FixedUpdate then fades back.
				bossshenti.GetComponent<Renderer>().material.color=new Color(1,1,1,1);
				// Adds 0.5 to the shared bleed amount about 4 times in 10, since Range(0,10) > 5
				// passes for 6 to 9, and only while the amount is under 0.2.
				if(BleedBehavior.BloodAmount<0.2f && Random.Range(0,10)>5)
				{
					BleedBehavior.BloodAmount = BleedBehavior.BloodAmount + 0.5f;
				}
				// Written on every player hit, not only when the bleed amount was raised.
				BleedBehavior.minBloodAmount = 0;
				// nan1 melee damage is 7, plus a pingjia bonus (3 gives 1, 4 gives 2, 5 gives 4, 6
				// gives 7, 7 gives 10, anything else 0), plus gongjiadd_nan1*0.2, plus
				// buff_gongjiadd*0.25 while either buff timer is positive. Example: pingjia 5,
				// gongjiadd 30 and no buff give 7 + 4 + 6 = 17.
				life -= 7;
				if (zhuangtai.pingjia == 3) {
					life -= 1;
				} else if (zhuangtai.pingjia == 4) {
					life -= 2;
				} else if (zhuangtai.pingjia == 5) {
					life -= 4;
				} else if (zhuangtai.pingjia == 6) {
					life -= 7;
				} else if (zhuangtai.pingjia == 7) {
					life -= 10;
				}
				// Subtracted as a float, so fractional damage builds up across hits.
				life -= zhuangtai.gongjiadd_nan1 * 0.2f;	
			
				// Either timer above 0 counts, so the buff bonus applies during both the attack
				// buff and the invincibility buff.
				if (zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0) {
					life -= zhuangtai.buff_gongjiadd * 0.25f;
				}
				//变小后扣血
				if (boss.GetComponent<BossCaozuo> ().small == true) {
					// The small pool takes 5, plus the same bonus table, plus gongjiadd_nan1*0.5.
					// With the example above that is 5 + 4 + 15 = 24.
					boss.GetComponent<BossCaozuo> ().smalllife -= 5;
					if (zhuangtai.pingjia == 3) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 1;
					} else if (zhuangtai.pingjia == 4) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 2;
					} else if (zhuangtai.pingjia == 5) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 4;
					} else if (zhuangtai.pingjia == 6) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 7;
					} else if (zhuangtai.pingjia == 7) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 10;
					}
					// The multiplier here is 0.5, against 0.2 for life.
					boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.gongjiadd_nan1 * 0.5f;	
			
					if (zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0) {
						boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.buff_gongjiadd * 0.25f;
					}
				}
				// 8 hits in 10 spawn the xueji4 mark, rotated 180 degrees back around x.
				if(Random.Range(0,10)<8)
				{
					dajitexiao(xueji4,-180,0,0,1.5f);
				}
			}
			else//队友攻击怪物
			{
				// A teammate hit costs one point from each pool and gives no feedback.
				life--;
				if(boss.GetComponent<BossCaozuo>().small==true)
				{
					boss.GetComponent<BossCaozuo>().smalllife-=1;
				}
			}
			// The cooldown restarts for every nan1 weapon hit. 0.1 is the fallback interval when
			// no attack state below matches.
			tmpd=false;
			tm=0;
			// Static flag on PersonAttack_nan1, set on any weapon contact that got this far.
			PersonAttack_nan1.dazhong=true;
			mintime=0.1f;
			// Every contact adds one to nan1's gauge; some moves below add more.
			zhuangtai.nuqi_nan1+=1;
			// Each attack state below sets its own interval, push values, effect rotation and
			// feedback. Scoring and combo count only while nan1 is player-controlled. The chain is
			// else-if, so only the first matching state applies.
			if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack1)//攻击动画不同弹飞效果不一样
			{
				mintime=0.15f;
				z=1.5f;
				dajitexiao(texiao1,0,0,-22,0.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,195,-22,0.5f);
						dajitexiao(xueji2,0,185,-22,0.5f);
						// chuxue receives this boss object; only the branches that call it leave
						// that extra blood mark.
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					// The first argument is the scoring weight: 1 for basic strikes, 0.5 for
					// chained skills, 3 for finishers in this file.
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
				}
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attackzhong1)
			{
				mintime=0.3f;
				z=1.5f;
				dajitexiao(texiao1,0,0,1,0.5f);
				// 5 extra when PersonAttack_nan1 reports zhongjixulipd1. The next two states do
				// the same with their own flags, for 5 and 10.
				if(nan1.GetComponent<PersonAttack_nan1>().zhongjixulipd1==true)
				{
					life-=5;
				}
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,195,1,0.5f);
						dajitexiao(xueji2,0,185,1,0.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
				}
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attackzhong2)
			{
				mintime=0.3f;
				z=1.5f;
				dajitexiao(texiao1,0,0,-82,0.5f);
				if(nan1.GetComponent<PersonAttack_nan1>().zhongjixulipd2==true)
				{
					life-=5;
				}
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=0.5f;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,195,-82,0.5f);
						dajitexiao(xueji2,0,185,-82,0.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
				}
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attackzhong3)
			{
			
				mintime=0.3f;
				z=1.5f;
				dajitexiao(texiao1,0,0,1,0.5f);
				if(nan1.GetComponent<PersonAttack_nan1>().zhongjixulipd3==true)
				{
					life-=10;
				}
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=1;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,195,1,0.5f);
						dajitexiao(xueji2,0,185,1,0.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
					// Range(0,10) > 8 passes only for 9, a 1-in-10 chance of also asking for
					// hitqing3.
					if(Random.Range(0,10)>8)
					{
						// The z field is set alongside the knockback request.
						z=2;//把z设置为正 让怪物向后面飞
						Houzihitqing3();
					}
				}
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack2)
			{
				mintime=0.15f;

				z=2.5f;
				dajitexiao(texiao1,0,0,-10,0.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,85,-10,0.5f);
						dajitexiao(xueji2,0,95,-10,0.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
				}
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack3)
			{
				mintime=0.2f;
				// The largest push value among nan1's basic strikes.
				z=10;//把z设置为正 让怪物向前面飞
				dajitexiao(texiao1,0,0,-45,0.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=1;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,86,135,-45,0.5f);
						dajitexiao(xueji2,178,135,-45,0.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2f,7);
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongji1_nan1");
				}
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack4)
			{
				mintime=0.2f;
				// A near-zero push, so the boss barely moves on this strike.
				z=0.01f;
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					dajitexiao(texiao1,0,90,-5,0.5f);
					dajitexiao(xueji1,0,195,-5,0.5f);
					dajitexiao(xueji2,0,185,0,0.5f);
					// Weight 0.5, half the other basic strikes.
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"putonggongji4_nan1");
				}
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack5)
			{
				mintime=0.1f;
				z=6;
				dajitexiao(texiao1,0,0,-15,0.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=-2;
					dajitexiao(xueji1,86,135,-15,0.5f);
					dajitexiao(xueji2,178,135,-15,0.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
					// Sets the global timeScale, which slows every object, not just this boss.
					Time.timeScale=0.6f;
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,7);
					// 8 gauge points on top of the 1 every contact gives.
					zhuangtai.nuqi_nan1+=8;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3,"putonggongji5_nan1");
					if(boss.GetComponent<BossCaozuo>().small==true)
					{
						boss.GetComponent<BossCaozuo>().smalllife-=10;
					}
				}
			}
			//处于体术状态攻击
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dmhuali2)
			{
				// Defaults for the dmhuali2 combo; the window below replaces them.
				z=3.5f;
				y=0.5f;
				mintime=0.1f;
				// Between 1.55 and 1.8 s of nan1's 'dimianhuali2' clip, the controller radius
				// shrinks to 0.00011 and, for the player, time slows to 0.3.
				if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dmhuali2&&
				   nan1.GetComponent<Animation>()["dimianhuali2"].time>1.55f&&nan1.GetComponent<Animation>()["dimianhuali2"].time<1.8f)
				{
					//在这一份进入小世界

					z=0;
					y=0.4f;
					// The radius stays at this size; nothing in this class restores it.
					gameObject.GetComponent<CharacterController>().radius=0.00011f;
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);
						// Only the player version slows time; a teammate combo keeps the current
						// scale.
						Time.timeScale=0.3f;//慢启动世界
					}
				}
				
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					MouseLookcc.layuan=true;
					// Follows clip progress: at 1.6 s, layuanfx is 3.2.
					MouseLookcc.layuanfx=nan1.gameObject.GetComponent<Animation>()["dimianhuali2"].time*2;
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					dajitexiao(texiao1,0,0,5,1.5f);
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,75,-5,1.5f);
						dajitexiao(xueji2,0,85,0,1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"huali2_nan1");
				}					
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.zhongjie1)
			{
				z=3.5f;
				y=0.5f;
				mintime=0.3f;
				// Same window idea on 'zhongjieji_KongZhong_1', from 0.25 to 0.5 s, without a time
				// slow-down.
				if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.zhongjie1&&
				   nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time>0.25f&&nan1.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time<0.5f)
				{
					//在这一份进入小世界
					
					z=0;
					y=0.2f;
					gameObject.GetComponent<CharacterController>().radius=0.00011f;
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);
					}
				}
				
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=nan1.gameObject.GetComponent<Animation>()["zhongjieji_KongZhong_1"].time*2;
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					// Uses texiao3, the prefab Start may load from Resources.
					dajitexiao(texiao3,0,0,5,1.5f);
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,75,-5,1.5f);
						dajitexiao(xueji2,0,85,0,1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"huali2_nan1");

					// 10 extra from each pool, for the player only.
					life-=10;
					if(boss.GetComponent<BossCaozuo>().small == true)
					{
						boss.GetComponent<BossCaozuo>().smalllife-=10;
					}

				}					
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dmhuali1)//体术虎砾1
			{
				z=-0.1f;
				mintime=0.1f;
				dajitexiao(texiao1,0,0,-55,2.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					MouseLookcc.layuan=true;
					// Uses the negative clip time, so the value grows more negative as
					// 'dimianhualijineng1' plays.
					MouseLookcc.layuanfx=-nan1.gameObject.GetComponent<Animation>()["dimianhualijineng1"].time;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,86,135,55,2.5f);
						dajitexiao(xueji2,178,135,55,2.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
				}
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.qishou1_2)
			{
				y=0;
				z=3.5f;
				mintime=0.3f;
				// Integer Random.Range excludes the upper bound, so the roll is 1 to 349 degrees.
				dajitexiao(texiao1,0,0,Random.Range(1,350),1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,86,135,55,1.5f);
						dajitexiao(xueji2,178,135,55,1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,4);
					// 0.8 is a lighter slow-down than the finishers' 0.3 to 0.5.
					Time.timeScale=0.8f;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"qishou_nan1");
				}
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dmzhongji)
			{
				mintime=0.3f;
				y=1f;
				z=0.5f;
				dajitexiao(texiao1,0,0,-95,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=2;
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					dajitexiao(xueji1,0,195,-5,1.5f);
					dajitexiao(xueji2,0,185,0,1.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,6);
				}
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dmzhongji3)
			{
				// The longest nan1 interval; at the half-rate timer, 0.6 waits about 1.2 s.
				mintime=0.6f;
				z=8;
				dajitexiao(texiao1,0,0,5,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=1.5f;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,86,135,55,1.5f);
						dajitexiao(xueji2,178,135,55,1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					// The strongest shake in nan1's branches.
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,4,9);
					zhuangtai.nuqi_nan1 += 9;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3,"zhongji_nan1");
					// Range(0,10) > 5 passes for 6 to 9, a 4-in-10 chance of hitqing3.
					if(Random.Range(0,10)>5)
					{
						z=2;
						Houzihitqing3();
					}
					life-=10;
					if(boss.GetComponent<BossCaozuo>().small==true)
					{
						boss.GetComponent<BossCaozuo>().smalllife-=10;
					}
				}
			}
			//空中男1攻击
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.kongshangtiao)
			{
				y=1.5f;
				z=1.5f;
				mintime=0.3f;
				dajitexiao(texiao1,0,0,88,5.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					dajitexiao(xueji1,86,135,55,5.5f);
					dajitexiao(xueji2,178,135,55,5.5f);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,5);
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=2;
					Time.timeScale=0.8f;
					zhuangtai.nuqi_nan1+=2;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(2,"shangtiaokong_nan1");
				}
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.kongattack1)
			{
				mintime=0.2f;
				z=1;
				y=-2;
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					dajitexiao(texiao1,0,0,-5,1.5f);
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,195,-5,1.5f);
						dajitexiao(xueji2,0,185,0,1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongjikong_nan1");
				}
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.kongattack2)
			{
				mintime=0.1f;
				z=0.5f;
				y=0;
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					dajitexiao(texiao1,0,0,-20,1.5f);
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,85,-5,1.5f);
						dajitexiao(xueji2,0,95,0,1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongjikong_nan1");
				}
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.kongattack3)
			{
				mintime=0.3f;
				z=0.5f;
				y=0.5f;
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					dajitexiao(texiao1,0,0,35,1.5f);
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,85,-5,1.5f);
						dajitexiao(xueji2,0,95,0,1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"putonggongjikong_nan1");
				}
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.konghuali2)//空中虎砾
			{
				z=3f;
				y=0.5f;
				mintime=0.1f;
				if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.konghuali2&&
				   nan1.GetComponent<Animation>()["kongzhonghuali2"].time>1.65f&&nan1.GetComponent<Animation>()["kongzhonghuali2"].time<1.85f)
				{
					//在这一份进入小世界
					y=0.8f;
					z=0;
					gameObject.GetComponent<CharacterController>().radius=0.00011f;
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);
						Time.timeScale=0.3f;//慢启动世界
					}
				}
				
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=nan1.gameObject.GetComponent<Animation>()["kongzhonghuali2"].time*2;
					dajitexiao(texiao1,0,0,5,1.5f);
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,75,-5,1.5f);
						dajitexiao(xueji2,0,85,0,1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"huali2kong_nan1");
				}					
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.konghuali1)
			{
				z=0;
				y=0;
				// One roll shared by the effect and both blood marks, so they line up.
				int r3=Random.Range(0,350);
				// During 0.2 to 0.6 s of 'kongzhonghuali_1' the hit uses the downward push values.
				// Outside that window the controller radius shrinks and the upward values apply.
				if(nan1.GetComponent<Animation>()["kongzhonghuali_1"].time>0.2f&&nan1.GetComponent<Animation>()["kongzhonghuali_1"].time<0.6f)
				{
					mintime=0.1f;
					y=-8f;
					z=3f;
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						lianjicc.lianji+=1;
						lianjicc.lianjidjs=1;
						dajitexiao(texiao1,0,0,-5,1.5f);
						dajitexiao(xueji1,0,195,-5,1.5f);
						dajitexiao(xueji2,0,185,0,1.5f);
					}
				}
				else
				{
					mintime=0.1f;
					y=2;
					z=0;
					// An even smaller radius than the 0.00011 used by the huali2 windows.
					gameObject.GetComponent<CharacterController>().radius=0.00001f;
					if(nan1.GetComponent<caozuo_nan1>().enabled==true)
					{
						lianjicc.lianji+=1;
						lianjicc.lianjidjs=1;
						MouseLookcc.layuan=true;
						MouseLookcc.layuanfx=-nan1.GetComponent<Animation>()["kongzhonghuali_1"].time;
						dajitexiao(texiao1,0,0,r3,1.5f);
						if(Random.Range(0,10)<5)
						{
							dajitexiao(xueji1,0,r3,-5,1.5f);
							dajitexiao(xueji2,0,r3,0,1.5f);
						}
						Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,5);
						wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"hualikong_nan1");
					}
				}
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.konghuali1_2)
			{
				y=0.3f;
				z=0;
				mintime=0.3f;
				gameObject.GetComponent<CharacterController>().radius=0.00001f;
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					// Slows time for the player version only.
					Time.timeScale=0.4f;
					dajitexiao(texiao1,0,0,-5,1.5f);
					dajitexiao(xueji1,0,195,-5,1.5f);
					dajitexiao(xueji2,0,185,0,1.5f);
				}
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.kongxiapi_2)//普通备招下劈
			{
				// The cooldown fields are written again inside this branch with the same values;
				// mintime ends at 0.3.
				tmpd=false;
				tm=0;
				PersonAttack_nan1.dazhong=true;
				mintime=0.3f;
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=-1;
					Time.timeScale=0.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3,"xiapi_nan1");
					// For the player, a 1-in-10 roll asks for hitqing3, and 10 more comes off each
					// pool.
					if(Random.Range(0,10)>8)
					{
						z=2;//把z设置为正 让怪物向后面飞
						Houzihitqing3();
					}
					life-=10;
					if(boss.GetComponent<BossCaozuo>().small==true)
					{
						boss.GetComponent<BossCaozuo>().smalllife-=10;
					}
				}
			}
			else if(nan1.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.xiapiluodi)
			{
				// Matched on PersonAnimation_nan1's state rather than PersonAttack_nan1's, so it
				// is reached only when none of the attack states above match.
				tmpd=false;
				tm=0;
				PersonAttack_nan1.dazhong=true;
				mintime=0.3f;
				//打落地下劈
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=-1;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3,"xiapi_nan1");
					if(Random.Range(0,10)>8)
					{
						z=2;//把z设置为正 让怪物向后面飞
						Houzihitqing3();
					}
					life-=10;
					if(boss.GetComponent<BossCaozuo>().small==true)
					{
						boss.GetComponent<BossCaozuo>().smalllife-=10;
					}
				}
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dazhao1_1)
			{
				// Every contact in this state empties nan1's gauge.
				zhuangtai.nuqi_nan1=0;
				mintime=0.15f;
				z=0;
				// The clip time of 'dazhao3' picks the push: before 1 s; 1.25 to 1.5 s with a 0.4
				// slow-down; 1.6 to 6 s with shakes and 0.3 slow-downs at 3.3 to 3.8 and 4.9 to
				// 5.2 s; and 6.4 to 6.8 s. In the gaps z stays 0.
				if(nan1.GetComponent<Animation>()["dazhao3"].time<1)//打击动画不同弹飞效果不一样
				{
					z=1;
				}
				else if(nan1.GetComponent<Animation>()["dazhao3"].time>1.25f&&nan1.GetComponent<Animation>()["dazhao3"].time<1.5f)
				{
					z=1;
					y=1.2f;
					Time.timeScale=0.4f;
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=2;
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2f,5);
				}
				else if(nan1.GetComponent<Animation>()["dazhao3"].time>1.6f&&nan1.GetComponent<Animation>()["dazhao3"].time<6f)
				{
					z=0.5f;
					y=-0.2f;
					MouseLookcc.layuan=true;
					// At 4 s of clip time this gives -0.4.
					MouseLookcc.layuanfx=-nan1.GetComponent<Animation>()["dazhao3"].time*0.1f;
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,5);
					if((nan1.GetComponent<Animation>()["dazhao3"].time>3.3f&&nan1.GetComponent<Animation>()["dazhao3"].time<3.8f)
					   ||(nan1.GetComponent<Animation>()["dazhao3"].time>4.9f&&nan1.GetComponent<Animation>()["dazhao3"].time<5.2f))
					{
						Time.timeScale=0.3f;
					}
				}
				else if(nan1.GetComponent<Animation>()["dazhao3"].time>6.4f&&nan1.GetComponent<Animation>()["dazhao3"].time<6.8f)
				{
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,4,8);
					Time.timeScale=0.3f;
				}
				// Random.Range(0,180) gives a roll of 0 to 179 degrees.
				dajitexiao(texiao1,0,0,Random.Range(0,180),1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,195,-5,1.5f);
						dajitexiao(xueji2,0,185,0,1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan1(0.5f,"dazhao_nan1");
				}
				// 2 points from each pool on every contact in this state, for player and teammate
				// alike.
				life-=2;
				if(boss.GetComponent<BossCaozuo>().small==true)
				{
					boss.GetComponent<BossCaozuo>().smalllife-=2;
				}
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi)
			{
				mintime=0.1f;
				// Scales with distance: 4 units between nan1 and this volume gives z = -4.
				z=-Vector3.Distance(nan1.transform.position,gameObject.transform.position)*1;
				dajitexiao(texiao1,0,0,-5,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=-1.5f;
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,195,-5,1.5f);
						dajitexiao(xueji2,0,185,0,1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
				}
			}
			//大招1
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dazhao1_2
			        &&nan1.GetComponent<Animation>()["dazhao"].time<2)//落下捶击效果
			{
				// dazhao1_2 is split by the 'dazhao' clip time: under 2 s this branch applies,
				// over 3 s the next one does. Between 2 and 3 s neither matches, and only the
				// common damage above applies.
				mintime=0.3f;
				y=1;
				z=0.5f;
				dajitexiao(texiao2,0,0,-95,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=2;
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					dajitexiao(xueji1,0,195,-5,1.5f);
					dajitexiao(xueji2,0,185,0,1.5f);
					// Only 3 hits in 10 leave the extra chuxue mark in this stage.
					if(Random.Range(0,10)<3)
					{
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,6);
					Time.timeScale=0.8f;
					wupin.GetComponent<lianjicc>().addpingjia_nan1(2,"shangtiao_nan1");
				}
			}
			else if(nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dazhao1_2
			        &&nan1.GetComponent<Animation>()["dazhao"].time>3)//落下捶击效果
			{
				mintime=0.15f;
				z=0.8f;
				// Random.Range(0,10) < 5 passes 5 times in 10, so hit1 and hit2 are equally
				// likely. Both still have to pass the xiuxiandaiji and xuanyun gates.
				if(Random.Range(0,10)<5)
				{
					Houzihit1();
				}
				else
				{
					Houzihit2();
				}
				dajitexiao(texiao2,0,0,-55,1.5f);
				if(nan1.GetComponent<caozuo_nan1>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;

					dajitexiao(xueji1,86,135,55,1.5f);
					// This stage spawns blood marks on every player hit, with no roll.
					dajitexiao(xueji2,178,135,55,1.5f);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,7);
					wupin.GetComponent<lianjicc>().addpingjia_nan1(3,"putonggongji5_nan1");
				}
				// 15 from each pool regardless of control.
				life-=15;
				if(boss.GetComponent<BossCaozuo>().small==true)
				{
					boss.GetComponent<BossCaozuo>().smalllife-=15;
				}
			}
		}
		//远程攻击怪物
		else if(other.gameObject.name=="jianqi1"&&tmpd==true&&siwang==false||other.gameObject.name=="jianqi1_big"&&tmpd==true&&siwang==false)
		{
			// nan1's projectile contacts: jianqi1 and jianqi1_big share nan1's cooldown. The
			// damage is 1, plus the pingjia table, plus gongjiadd_nan1*0.2 and the buff. The small
			// pool takes 5 plus the same parts. The cooldown always ends at 0.3.
			if(life<0&&siwang==false)
			{
				siwang=true;
				Houzihit4();
				return;
			}
			//远程打击
			if(nan1.GetComponent<caozuo_nan1>().enabled==true)
			{
				if(shouji==false)
				{
					// Same first-hit chance as nan1's melee, 19 in 100.
					if(Random.Range(0,100)>80)
					{
						qingshouji();
					}
					xuanyuntime=0;
				}
				shouji=true;
				bossshenti.GetComponent<Renderer>().material.color=new Color(1,1,1,1);
				MouseLookcc.layuan=true;
				MouseLookcc.layuanfx=1.5f;
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,8);
				dajitexiao(texiao1,0,0,-55,3.5f);
				// > 4 passes for 5 to 9, half the time.
				if(Random.Range(0,10)>4)
				{
					dajitexiao(xueji1,86,135,55,3.5f);
					dajitexiao(xueji2,178,135,55,3.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
				}
				life-=1;
				// A projectile contact still adds to nan1's gauge.
				zhuangtai.nuqi_nan1+=1;
				wupin.GetComponent<lianjicc>().addpingjia_nan1(1,"yuancheng_nan1");
				if (zhuangtai.pingjia == 3) {
					life -= 1;
				} else if (zhuangtai.pingjia == 4) {
					life -= 2;
				} else if (zhuangtai.pingjia == 5) {
					life -= 4;
				} else if (zhuangtai.pingjia == 6) {
					life -= 7;
				} else if (zhuangtai.pingjia == 7) {
					life -= 10;
				}
				life -= zhuangtai.gongjiadd_nan1 * 0.2f;	
				if (zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0) {
					life -= zhuangtai.buff_gongjiadd * 0.25f;
				}
				//变小后扣血
				if (boss.GetComponent<BossCaozuo> ().small == true) {
					boss.GetComponent<BossCaozuo> ().smalllife -= 5;
					if (zhuangtai.pingjia == 3) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 1;
					} else if (zhuangtai.pingjia == 4) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 2;
					} else if (zhuangtai.pingjia == 5) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 4;
					} else if (zhuangtai.pingjia == 6) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 7;
					} else if (zhuangtai.pingjia == 7) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 10;
					}
					boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.gongjiadd_nan1 * 0.2f;	
				
					if (zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0) {
						boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.buff_gongjiadd * 0.25f;
					}
				}
			}
			else//队友打击
			{
				life--;
				if(boss.GetComponent<BossCaozuo>().small==true)
				{
					boss.GetComponent<BossCaozuo>().smalllife-=1;
				}
			}
			// The same cooldown reset as the melee, with one fixed interval and fixed push values.
			tmpd=false;
			tm=0;
			PersonAttack_nan1.dazhong=true;
			mintime=0.3f;
			y=0.5f;
			z=1f;
			// The projectile's parent is destroyed only when Bossguai has a target whose
			// PersonAnimation_nan1 has this volume as target_guai. Otherwise the projectile
			// carries on.
			if(wupin.GetComponent<Bossguai>().target&&transform==wupin.GetComponent<Bossguai>().target.GetComponent<PersonAnimation_nan1>().target_guai)
			{
				Destroy(other.gameObject.transform.parent.gameObject);
			}
		}
		// This check sits outside every name test and cooldown, so below 250 life any trigger
		// contact asks for hit4. xuanyun is the only state that skips it, and hit4 itself leads
		// into xuanyun, which gives the boss a pause between knockdowns.
		if(life<250&&state!=Hero_Hit.hitxuanyun)
		{
			Houzihit4();//第二形态
		}
		//男2攻击
		if(other.gameObject.name=="wuqi_nan2"&&tmpd2&&siwang==false)//用主角武器攻击碰撞盒进行碰撞
		{
            // Same death trigger as nan1. It returns before the cooldown is touched, so the next
            // nan2 contact is still allowed.
            if (life < 0 && siwang == false)
            {
                siwang = true;
                Houzihit4();
                return;
            }
			
			if (nan2.GetComponent<caozuo_nan2> ().enabled == true) {
				if (shouji==false) {
					// The first-hit reaction chance is higher than nan1's: > 40 passes for 41 to
					// 99, 59 in 100.
					if (Random.Range (0, 100) > 40) {
						qingshouji ();
					}
					xuanyuntime = 0;
				}
				shouji=true;
				// Same tint reset and bleed handling as nan1's melee.
				bossshenti.GetComponent<Renderer>().material.color=new Color(1,1,1,1);
				if(BleedBehavior.BloodAmount<0.2f && Random.Range(0,10)>5)
				{
					BleedBehavior.BloodAmount = BleedBehavior.BloodAmount + 0.5f;
				}
				BleedBehavior.minBloodAmount = 0;
				// nan2 melee uses a table 1.25 times nan1's: base 10, pingjia bonus 1.25, 2.5, 5,
				// 8.75 or 12.5, gongjiadd_nan2*0.25 and buff*0.35. Example: pingjia 7, gongjiadd
				// 40 and an active buff of 20 give 10 + 12.5 + 10 + 7 = 39.5.
				life -= 10;
				if(Random.Range(0,10)<8)
				{
					dajitexiao(xueji4,-180,0,0,1.5f);
				}
				if (zhuangtai.pingjia == 3) {
					life -= 1.25f;
				} else if (zhuangtai.pingjia == 4) {
					life -= 2.5f;
				} else if (zhuangtai.pingjia == 5) {
					life -= 5;
				} else if (zhuangtai.pingjia == 6) {
					life -= 8.75f;
				} else if (zhuangtai.pingjia == 7) {
					life -= 12.5f;
				}
				// Unlike nan1, life and smalllife use the same 0.25 factor here.
				life -= zhuangtai.gongjiadd_nan2 * 0.25f;	
			
				if (zhuangtai.buff_gongjitime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0) {
					life -= zhuangtai.buff_gongjiadd * 0.35f;
				}
				//变小后扣血
				if (boss.GetComponent<BossCaozuo> ().small == true) {
					boss.GetComponent<BossCaozuo> ().smalllife -= 10;
					if (zhuangtai.pingjia == 3) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 1.25f;
					} else if (zhuangtai.pingjia == 4) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 2.5f;
					} else if (zhuangtai.pingjia == 5) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 5f;
					} else if (zhuangtai.pingjia == 6) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 8.75f;
					} else if (zhuangtai.pingjia == 7) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 12.5f;
					}
					// The small pool mirrors the life table, with base 10.
					boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.gongjiadd_nan2 * 0.25f;	
			
					if (zhuangtai.buff_gongjitime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0) {
						boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.buff_gongjiadd * 0.35f;
					}
				}
			}
			else//队友攻击怪物
			{
				life--;
				if(boss.GetComponent<BossCaozuo>().small==true)
				{
					boss.GetComponent<BossCaozuo>().smalllife-=1;
				}
			}
			tmpd2=false;
			tm2=0;
			// Static flag on PersonAttack_nan2, set by every nan2 weapon contact that got this
			// far.
			PersonAttack_nan2.dazhong=true;
			mintime2=0.2f;
			// nan2 gains 1.5 gauge per contact, more than nan1's 1.
			zhuangtai.nuqi_nan2+=1.5f;
			// The attack states follow the nan1 pattern. mintime2 stays at 0.2 if none matches.
			if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.attack1)//攻击动画不同弹飞效果不一样
			{
				mintime2=0.3f;
				z=5.5f;
				dajitexiao(texiao1,0,0,-5,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,195,-5,1.5f);
						dajitexiao(xueji2,0,185,0,1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongji1_nan2");
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.attack2)
			{
				mintime2=0.2f;
				z=5.5f;
				dajitexiao(texiao1,0,0,15,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,85,-5,1.5f);
						dajitexiao(xueji2,0,95,0,1.5f);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,3);
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongji2_nan2");
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.attack3)
			{
				mintime2=0.3f;
				z=6;
				dajitexiao(texiao1,0,0,-55,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=-2;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,86,135,55,1.5f);
						dajitexiao(xueji2,178,135,55,1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,8);
					// A 0.5 time scale for this finisher.
					Time.timeScale=0.5f;
					zhuangtai.nuqi_nan2 += 6.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(3,"putonggongji3_nan2");
					if(Random.Range(0,10)>5)
					{
						z=2;//把z设置为正 让怪物向后面飞
						Houzihitqing3();
					}
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.zhongjie)
			{

				mintime2=0.3f;
				z=6;
				// zhongjie asks for hitqing3 on every contact, and the player version also takes
				// 25 more life.
				Houzihitqing3();
				dajitexiao(texiao1,0,0,Random.Range(0,350),1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=2;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,86,135,55,1.5f);
						dajitexiao(xueji2,178,135,55,1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,8);
					Time.timeScale=0.7f;
					zhuangtai.nuqi_nan2 += 2.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(3,"putonggongji3_nan2");
					// An extra hit sound on top of the one dajitexiao plays.
					shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
					life-=25;
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.attack5)
			{
				mintime2=0.3f;
				z=2;
				dajitexiao(texiao2,0,0,-55,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					dajitexiao(xueji1,86,135,55,1.5f);
					dajitexiao(xueji2,178,135,55,1.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
					Time.timeScale=0.4f;
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,8);
					zhuangtai.nuqi_nan2 += 8.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(3,"putonggongji5_nan2");
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dazhao1_4
			        &&nan2.GetComponent<Animation>()["dazhao2new"].time>3)//落下捶击效果
			{
				// Order matters for dazhao1_4. Over 3 s of 'dazhao2new' this branch applies, under
				// 2 s the branch further down does, and between 2 and 3 s the plain dazhao1_4
				// branch near the end does.
				mintime2=0.15f;
				z=0.8f;
				if(Random.Range(0,10)<5)
				{
					Houzihit1();
				}
				else
				{
					Houzihit2();
				}
				dajitexiao(texiao2,0,0,-55,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;

					dajitexiao(xueji1,86,135,55,1.5f);
					dajitexiao(xueji2,178,135,55,1.5f);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,7);
					zhuangtai.nuqi_nan2 += 8.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(3,"putonggongji5_nan2");
				}
				// 35 from each pool regardless of control.
				life-=35;
				if(boss.GetComponent<BossCaozuo>().small == true)
				{
					boss.GetComponent<BossCaozuo>().smalllife-=35;
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dmshangtiao1)
			{
				mintime2=0.3f;
				y=1;
				z=1;
				dajitexiao(texiao1,0,0,88,2.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					dajitexiao(xueji1,86,135,55,2.5f);
					dajitexiao(xueji2,178,135,55,2.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dmshangtiao2)
			{
				mintime2=0.1f;
				// A near-zero vertical value for this combo follow-up.
				y=0.008f;
				z=1.3f;
				dajitexiao(texiao1,0,0,55,6);
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					if(Random.Range(0,10)<8)
					{
						dajitexiao(xueji1,86,135,55,7);
						dajitexiao(xueji2,178,135,55,7);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"shangtiaozhuijia_nan2");
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dmhuali2)
			{
				z=0.5f;
				mintime2=0.1f;
				dajitexiao(texiao1,0,0,Random.Range(0,350),1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,75,-5,1.5f);
						dajitexiao(xueji2,0,85,0,1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.8f,6);
					if(nan1.gameObject.GetComponent<Animation>()["dimianhuali2"].time>1.65f)
					{
						Time.timeScale=0.5f;
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f,"huali_nan2");
					// Adds 6 back after the common damage. With pingjia below 3, gongjiadd 0 and
					// no buff, the net loss is 10 - 6 = 4.
					life+=6;
					if(boss.GetComponent<BossCaozuo>().small==true)
					{
						boss.GetComponent<BossCaozuo>().smalllife+=6;
					}
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dmhuali1)
			{
				z=-0.1f;
				mintime2=0.1f;
				dajitexiao(texiao1,0,0,Random.Range(0,350),2.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					if(Random.Range(0,10)<4)
					{
						dajitexiao(xueji1,86,135,55,1.5f);
						dajitexiao(xueji2,178,135,55,1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,0.5f,1);
					wupin.GetComponent<lianjicc>().addpingjia_nan2(0.5f,"putonggongjibianzhao_nan2");
					// Same 6-point refund as dmhuali2.
					life+=6;
					if(boss.GetComponent<BossCaozuo>().small==true)
					{
						boss.GetComponent<BossCaozuo>().smalllife+=6;
					}
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.qishou1_2)
			{
				y=0;
				z=3.5f;
				mintime2=0.1f;
				dajitexiao(texiao1,0,0,-55,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,86,135,55,1.5f);
						dajitexiao(xueji2,178,135,55,1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,4);
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.qishou2)
			{
				y=0.5f;
				z=1;
				// 0.8 is the longest nan2 interval.
				mintime2=0.8f;
				dajitexiao(texiao1,0,0,-55,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,86,135,55,1.5f);
						dajitexiao(xueji2,178,135,55,1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,4);
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"qishou_nan2");
					if(Random.Range(0,10)>5)
					{
						z=2;//把z设置为正 让怪物向后面飞
						Houzihitqing3();
					}
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dmzhongji)
			{
				mintime2=0.3f;
				y=1f;
				z=0.5f;
				dajitexiao(texiao1,0,0,-95,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=2;
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					dajitexiao(xueji1,0,195,-5,1.5f);
					dajitexiao(xueji2,0,185,0,1.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,6);
					// Slows time to 0.8 for the player version only.
					Time.timeScale=0.8f;
					zhuangtai.nuqi_nan2 += 1.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(2,"shangtiao_nan2");
					if(Random.Range(0,10)>5)
					{
						z=2;//把z设置为正 让怪物向后面飞
						Houzihitqing3();
					}
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dazhao1_4
			        &&nan2.GetComponent<Animation>()["dazhao2new"].time<2)//落下捶击效果
			{
				mintime2=0.3f;
				y=1;
				z=0.5f;
				dajitexiao(texiao2,0,0,-95,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=2;
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					dajitexiao(xueji1,0,195,-5,1.5f);
					dajitexiao(xueji2,0,185,0,1.5f);
					if(Random.Range(0,10)<3)
					{
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,6);
					Time.timeScale=0.8f;
					zhuangtai.nuqi_nan2 += 1.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(2,"shangtiao_nan2");
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dmzhongji3)
			{
				mintime2=0.6f;
				z=8;
				dajitexiao(texiao1,0,0,5,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=1.5f;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,86,135,55,1.5f);
						dajitexiao(xueji2,178,135,55,1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,4,9);
					Time.timeScale=0.8f;
					// A zhuangtai.rumo above 0.1 halves the extra damage from 40 to 20.
					if(zhuangtai.rumo>0.1f)
					{
						life-=20;
						if(boss.GetComponent<BossCaozuo>().small==true)
						{
							boss.GetComponent<BossCaozuo>().smalllife-=20;
						}
					}
					else
					{
						life-=40;
						if(boss.GetComponent<BossCaozuo>().small==true)
						{
							boss.GetComponent<BossCaozuo>().smalllife-=40;
						}
					}
					zhuangtai.nuqi_nan2 += 10.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(4,"zhongji_nan2");
					if(Random.Range(0,10)>5)
					{
						z=2;//把z设置为正 让怪物向后面飞
						Houzihitqing3();
					}
				}
			}
			//空中男2攻击
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongshangtiao)
			{
				y=1.5f;
				z=3.5f;
				mintime2=0.3f;
				dajitexiao(texiao1,0,0,88,5.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					dajitexiao(xueji1,86,135,55,5.5f);
					dajitexiao(xueji2,178,135,55,5.5f);
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongattack1)
			{
				mintime2=0.2f;
				z=1;
				y=0.5f;
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					dajitexiao(texiao1,0,0,-5,1.5f);
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,195,-5,1.5f);
						dajitexiao(xueji2,0,185,0,1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongjikong_nan2");
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongattack2)
			{
				mintime2=0.3f;
				z=0.5f;
				y=0.5f;
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					dajitexiao(texiao1,0,0,-20,1.5f);
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,85,-5,1.5f);
						dajitexiao(xueji2,0,95,0,1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongjikong_nan2");
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongattack3)
			{
				mintime2=0.1f;
				z=0.5f;
				y=0.1f;
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=2;
					dajitexiao(texiao1,0,0,35,1.5f);
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,85,-5,1.5f);
						dajitexiao(xueji2,0,95,0,1.5f);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"putonggongjikong_nan2");
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.konghuali2)//空中虎砾
			{
				z=3f;
				y=0.5f;
				mintime2=0.1f;
				if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.konghuali2&&
				   nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time>1.65f&&nan2.GetComponent<Animation>()["kongzhonghualijineng_2"].time<1.85f)
				{
					//在这一份进入小世界
					y=0.8f;
					z=0;
					// In this window the shake and slow-down apply without the control check.
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,5);
					Time.timeScale=0.3f;//慢启动世界
				}
				
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					dajitexiao(texiao1,0,0,5,1.5f);
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,75,-5,1.5f);
						dajitexiao(xueji2,0,85,0,1.5f);
					}
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.konghuali1)
			{
				z=0;
				y=0;
				int r5=Random.Range(0,350);
				if(nan2.GetComponent<Animation>()["kongzhonghuali_1"].time>0.2f&&nan2.GetComponent<Animation>()["kongzhonghuali_1"].time<0.6f)
				{
					mintime2=0.3f;
					y=-8f;
					z=3f;
					if(nan2.GetComponent<caozuo_nan2>().enabled==true)
					{
						lianjicc.lianji+=1;
						lianjicc.lianjidjs=1;
						dajitexiao(texiao1,0,0,-5,1.5f);
						dajitexiao(xueji1,0,195,-5,1.5f);
						dajitexiao(xueji2,0,185,0,1.5f);
					}
				}
				else
				{
					mintime2=0.1f;
					y=2;
					z=0;
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,3);
					// In this branch the combo and effects apply without the control check.
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;

					dajitexiao(texiao1,0,0,r5,1.5f);
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,r5,-5,1.5f);
						dajitexiao(xueji2,0,r5,0,1.5f);
					}
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.konghuali1_2)
			{
				y=0.3f;
				z=0;
				mintime2=0.3f;
				// No control check here either, so teammate contacts also slow time to 0.4.
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				Time.timeScale=0.4f;
				dajitexiao(texiao1,0,0,-5,1.5f);
				dajitexiao(xueji1,0,195,-5,1.5f);
				dajitexiao(xueji2,0,185,0,1.5f);
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongqishou_1)
			{
				y=2;
				z=3.5f;
				mintime2=0.1f;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,4);
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				dajitexiao(texiao1,0,0,-55,1.5f);
				if(Random.Range(0,10)<5)
				{
					dajitexiao(xueji1,86,135,55,1.5f);
					dajitexiao(xueji2,178,135,55,1.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.kongxiapi_2)//普通备招下劈
			{
				tmpd2=false;
				tm2=0;
				PersonAttack.dazhong=true;
				mintime2=0.3f;
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				{
					// The braces only group lines. The 20 damage, scoring and 4-in-10 knockback
					// here apply regardless of control.
					life-=20;
					if(boss.GetComponent<BossCaozuo>().small==true)
					{
						boss.GetComponent<BossCaozuo>().smalllife-=20;
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(4,"xiapi_nan2");
					if(Random.Range(0,10)>5)
					{
						z=2;//把z设置为正 让怪物向后面飞
						Houzihitqing3();
					}
				}
			}
			else if(nan2.GetComponent<PersonAnimation_nan2>().state==PersonAnimation_nan2.Hero_State.xiapiluodi)
			{
				tmpd2=false;
				tm2=0;
				PersonAttack.dazhong=true;
				mintime2=0.3f;
				MouseLookcc.layuan=true;
				MouseLookcc.layuanfx=-1;
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				{
					life-=20;
					if(boss.GetComponent<BossCaozuo>().small==true)
					{
						boss.GetComponent<BossCaozuo>().smalllife-=20;
					}
					// Same for xiapiluodi, which also adds 8.5 gauge to any contact.
					zhuangtai.nuqi_nan2 += 8.5f;
					wupin.GetComponent<lianjicc>().addpingjia_nan2(4,"xiapi_nan2");
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dazhao1_1)
			{
				// Each contact of dazhao1_1 to dazhao1_3 drains 1.5 from nan2's gauge instead of
				// emptying it.
				zhuangtai.nuqi_nan2-=1.5f;
				mintime2=0.2f;
				z=5.5f;
				dajitexiao(texiao1,0,0,-5,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,195,-5,1.5f);
						dajitexiao(xueji2,0,185,0,1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					life-=2;
					if(boss.GetComponent<BossCaozuo>().small==true)
					{
						boss.GetComponent<BossCaozuo>().smalllife-=2;
					}
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dazhao1_2)
			{
				// Same 1.5 drain for the second stage.
				zhuangtai.nuqi_nan2-=1.5f;

				mintime2=0.2f;
				z=6.5f;
				dajitexiao(texiao1,0,0,-5,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,195,-5,1.5f);
						dajitexiao(xueji2,0,185,0,1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,2.5f,7);
					// 5 from each pool, for the player only.
					life-=5;
					if(boss.GetComponent<BossCaozuo>().small==true)
					{
						boss.GetComponent<BossCaozuo>().smalllife-=5;
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(0.4f,"dazhao_nan2");
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dazhao1_3)
			{
				zhuangtai.nuqi_nan2-=1.5f;
				mintime2=0.4f;
				dajitexiao(texiao1,0,0,-55,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					// Past 0.4 s of 'dazhao3', the player gets the heavy shake and a 0.3 time
					// scale.
					if(nan2.GetComponent<Animation>()["dazhao3"].time>0.4f)
					{
						MouseLookcc.layuan=true;
						MouseLookcc.layuanfx=-2;
						Camera.main.GetComponent<CameraShake>().Shake(gameObject,4,9);
					}
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,86,135,55,1.5f);
						dajitexiao(xueji2,178,135,55,1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					if(nan2.GetComponent<Animation>()["dazhao3"].time>0.4f)
					{
						Time.timeScale=0.3f;
					}
					// 10 from each pool, for the player only.
					life-=10;
					if(boss.GetComponent<BossCaozuo>().small==true)
					{
						boss.GetComponent<BossCaozuo>().smalllife-=10;
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"dazhao_nan2");
				}
			}
			else if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dazhao1_4)
			{
				// Plain dazhao1_4, reached only between 2 and 3 s of 'dazhao2new', because the
				// other times matched earlier branches.
				mintime2=0.1f;
				z=0;
				y=-3;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,3);
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				dajitexiao(texiao1,0,0,-55,1.5f);
				// Slows time on every contact in this stage, player or teammate.
				Time.timeScale=0.3f;
				if(Random.Range(0,10)<5)
				{
					dajitexiao(xueji1,86,135,55,1.5f);
					dajitexiao(xueji2,178,135,55,1.5f);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
				}
			}
			// A separate if, not part of the chain, checked after it on every nan2 weapon contact.
			if(nan2.GetComponent<PersonAttack_nan2>().state==PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi)
			{
				mintime2=0.1f;
				// z follows the distance, as in nan1's version: 5 units gives -5.
				z=-Vector3.Distance(nan2.transform.position,gameObject.transform.position)*1;
				dajitexiao(texiao1,0,0,-5,1.5f);
				if(nan2.GetComponent<caozuo_nan2>().enabled==true)
				{
					MouseLookcc.layuan=true;
					MouseLookcc.layuanfx=-1.5f;
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					if(Random.Range(0,10)<5)
					{
						dajitexiao(xueji1,0,195,-5,1.5f);
						dajitexiao(xueji2,0,185,0,1.5f);
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
					wupin.GetComponent<lianjicc>().addpingjia_nan2(1,"gouzi_nan2");
				}
			}
		}
		//女1技能攻击怪物
		if(other.gameObject.name == "qigong(Clone)"&&tmpd3==true&&siwang==false||other.gameObject.name == "qigong_dazhao(Clone)"&&tmpd3==true&&siwang==false)
		{
			// The nv1 groups share tm3 and tmpd3. The death check runs before nuqi is raised, so a
			// contact that triggers death adds no gauge.
			if(life<0&&siwang==false)
			{
				siwang=true;
				Houzihit4();
				return;
			}
			zhuangtai.nuqi_nv1+=1;
			// Only the qigong_dazhao projectile is destroyed on player hits. For a teammate, the
			// else branch destroys either qigong projectile.
			if(other.gameObject.name=="qigong_dazhao(Clone)")
			{
				Destroy(other.gameObject);
			}
			if(nv1.GetComponent<caozuo_nv1>().enabled==true)
			{
				// There is no first-hit roll here: a qigong contact sets shouji without ever
				// calling qingshouji.
				shouji=true;
				bossshenti.GetComponent<Renderer>().material.color=new Color(1,1,1,1);
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,1,2.5f);
				dajitexiao(texiao2,0,0,-55,1);
				if(Random.Range(0,10)>6)
				{
					dajitexiao(xueji1,86,135,55,1);
					dajitexiao(xueji2,178,135,55,1);
				}
				// The weakest nv1 table: base 4, pingjia bonus a quarter of the usual (0.25 to
				// 2.5), gongjiadd_nv1*0.05 and buff*0.1. Example: pingjia 6, gongjiadd 20 and no
				// buff give 4 + 1.75 + 1 = 6.75.
				life-=4;
				if (zhuangtai.pingjia == 3) {
					life -= 0.25f;
				} else if (zhuangtai.pingjia == 4) {
					life -= 0.5f;
				} else if (zhuangtai.pingjia == 5) {
					life -= 1;
				} else if (zhuangtai.pingjia == 6) {
					life -= 1.75f;
				} else if (zhuangtai.pingjia == 7) {
					life -= 2.5f;
				}
				life -= zhuangtai.gongjiadd_nv1 * 0.05f;	
				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					life -= zhuangtai.buff_gongjiadd * 0.1f;
				}
				//变小后扣血
				if (boss.GetComponent<BossCaozuo> ().small == true) {
					boss.GetComponent<BossCaozuo> ().smalllife -= 4;
					if (zhuangtai.pingjia == 3) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 0.25f;
					} else if (zhuangtai.pingjia == 4) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 0.5f;
					} else if (zhuangtai.pingjia == 5) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 1f;
					} else if (zhuangtai.pingjia == 6) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 1.75f;
					} else if (zhuangtai.pingjia == 7) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 2.5f;
					}
					boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.gongjiadd_nv1 * 0.05f;	
					if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.buff_gongjiadd * 0.1f;
					}
				}
				// A slight global slow-down on every player qigong hit.
				Time.timeScale=0.9f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1,"qigong_nv1");
			}
			else
			{
				Destroy(other.gameObject);
				dajitexiao(texiao2,0,0,-55,1);
				// A teammate nv1 contact costs 0.5 life and nothing from smalllife.
				life-=0.5f;
			}
			// qigong leaves mintime3 at 0.3 and does not set PersonAttack_nv1.dazhong.
			tmpd3=false;
			tm3=0;
			mintime3=0.3f;
		}
		else if(other.gameObject.name == "qishou1(Clone)"&&tmpd3==true&&siwang==false)//女1绮手
		{
			if(life<0&&siwang==false)
			{
				siwang=true;
				Houzihit4();
				return;
			}
			//hit 绮手
			if(nv1.GetComponent<caozuo_nv1>().enabled==true)
			{
				if(shouji==false)
				{
					if(Random.Range(0,100)>40)
					{
						qingshouji();
					}
					xuanyuntime=0;
				}
				shouji=true;
				bossshenti.GetComponent<Renderer>().material.color=new Color(1,1,1,1);
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				dajitexiao(huotexiao,0,0,-55,1);
				if(Random.Range(0,10)>5)
				{
					dajitexiao(xueji1,86,135,55,1);
					dajitexiao(xueji2,178,135,55,1);
					xueji3.GetComponent<xueji1>().chuxue(gameObject);
				}
				// The standard projectile table used by most nv1 and nv2 groups: base 5 here,
				// pingjia bonus 1, 2, 4, 7 or 10, gongjiadd*0.2 and buff*0.4. The small pool takes
				// the same parts.
				life -= 5;
				if (zhuangtai.pingjia == 3) {
					life -= 1;
				} else if (zhuangtai.pingjia == 4) {
					life -= 2;
				} else if (zhuangtai.pingjia == 5) {
					life -= 4;
				} else if (zhuangtai.pingjia == 6) {
					life -= 7;
				} else if (zhuangtai.pingjia == 7) {
					life -= 10;
				}
				life -= zhuangtai.gongjiadd_nv1 * 0.2f;	
				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				//变小后扣血
				if (boss.GetComponent<BossCaozuo> ().small == true) {
					boss.GetComponent<BossCaozuo> ().smalllife-=5;
					if (zhuangtai.pingjia == 3) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 1;
					} else if (zhuangtai.pingjia == 4) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 2;
					} else if (zhuangtai.pingjia == 5) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 4;
					} else if (zhuangtai.pingjia == 6) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 7;
					} else if (zhuangtai.pingjia == 7) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 10;
					}
					boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.gongjiadd_nv1 * 0.2f;	
					if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.buff_gongjiadd * 0.4f;
					}
				}
				// Slows time to 0.8 on each player hit.
				Time.timeScale=0.8f;
				zhuangtai.nuqi_nv1+=1;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1,"qishou1_nv1");
				// > 5 gives hitqing3 4 times in 10, with z set for the push.
				if(Random.Range(0,10)>5)
				{
					z=2;//把z设置为正 让怪物向后面飞
					Houzihitqing3();
				}
			}
			else
			{
				dajitexiao(huotexiao,0,0,-55,1);
				life-=0.5f;
			}
			tmpd3=false;
			tm3=0;
			PersonAttack_nv1.dazhong=true;
			mintime3=0.5f;
			// Push values are written after the branch, so they apply to teammate contacts as
			// well.
			y=0;
			z=0.3f;
		}
		//女1绮手2
		else if(other.gameObject.name == "qishou2"&&tmpd3==true&&siwang==false)//女1绮手
		{
			if(life<0&&siwang==false)
			{
				siwang=true;
				Houzihit4();
				return;
			}
			//hit 绮手2
			if(nv1.GetComponent<caozuo_nv1>().enabled==true)
			{
				if(shouji==false)
				{
					if(Random.Range(0,100)>40)
					{
						qingshouji();
					}
					xuanyuntime=0;
				}
				shouji=true;
				bossshenti.GetComponent<Renderer>().material.color=new Color(1,1,1,1);
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				dajitexiao(bingtexiao,0,0,-55,1);
				life -= 5;
				if (zhuangtai.pingjia == 3) {
					life -= 1;
				} else if (zhuangtai.pingjia == 4) {
					life -= 2;
				} else if (zhuangtai.pingjia == 5) {
					life -= 4;
				} else if (zhuangtai.pingjia == 6) {
					life -= 7;
				} else if (zhuangtai.pingjia == 7) {
					life -= 10;
				}
				life -= zhuangtai.gongjiadd_nv1 * 0.2f;	
				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				//变小后扣血
				if (boss.GetComponent<BossCaozuo> ().small == true) {
					boss.GetComponent<BossCaozuo> ().smalllife -= 5;
					if (zhuangtai.pingjia == 3) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 1;
					} else if (zhuangtai.pingjia == 4) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 2;
					} else if (zhuangtai.pingjia == 5) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 4;
					} else if (zhuangtai.pingjia == 6) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 7;
					} else if (zhuangtai.pingjia == 7) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 10;
					}
					boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.gongjiadd_nv1 * 0.2f;	
					if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.buff_gongjiadd * 0.4f;
					}
				}
				MouseLookcc.layuan=true;
				// Scales by ten with the 'bingwu' clip time: 0.3 s gives 3.
				MouseLookcc.layuanfx=nv1.GetComponent<Animation>()["bingwu"].time*10;
				zhuangtai.nuqi_nv1+=1;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1,"qishou2_nv1");
			}
			else
			{
				dajitexiao(bingtexiao,0,0,-55,1);
				life-=0.5f;
			}
			tmpd3=false;
			tm3=0;
			PersonAttack_nv1.dazhong=true;
			// Uses a longer interval while 'bingwu' is still playing, so its repeated contacts
			// land at most every 0.5 s.
			if(nv1.GetComponent<Animation>().IsPlaying("bingwu")==true)
			{
				// Outside 'bingwu', 0.35 is used instead.
				mintime3=0.5f;
			}
			else
			{
				mintime3=0.35f;
			}
			y=0;
			z=0.3f;
		}
		else if(other.gameObject.name == "bing1(Clone)"&&tmpd3)//近距离的江心冰柱
		{
			if(life<0&&siwang==false)
			{
				siwang=true;
				Houzihit4();
				return;
			}
			if(nv1.GetComponent<caozuo_nv1>().enabled==true)
			{
				if(shouji==false)
				{
					if(Random.Range(0,100)>40)
					{
						qingshouji();
					}
					xuanyuntime=0;
				}
				shouji=true;
				bossshenti.GetComponent<Renderer>().material.color=new Color(1,1,1,1);
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				dajitexiao(bingtexiao,0,0,-55,1);
				// bing1 base is 20, with the standard table.
				life -= 20;
				if (zhuangtai.pingjia == 3) {
					life -= 1;
				} else if (zhuangtai.pingjia == 4) {
					life -= 2;
				} else if (zhuangtai.pingjia == 5) {
					life -= 4;
				} else if (zhuangtai.pingjia == 6) {
					life -= 7;
				} else if (zhuangtai.pingjia == 7) {
					life -= 10;
				}
				life -= zhuangtai.gongjiadd_nv1 * 0.2f;	
				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				//变小后扣血
				if (boss.GetComponent<BossCaozuo> ().small == true) {
					boss.GetComponent<BossCaozuo> ().smalllife -= 20;
					if (zhuangtai.pingjia == 3) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 1;
					} else if (zhuangtai.pingjia == 4) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 2;
					} else if (zhuangtai.pingjia == 5) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 4;
					} else if (zhuangtai.pingjia == 6) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 7;
					} else if (zhuangtai.pingjia == 7) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 10;
					}
					boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.gongjiadd_nv1 * 0.2f;	
					if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.buff_gongjiadd * 0.4f;
					}
				}
				Time.timeScale=0.9f;
				MouseLookcc.layuan=true;
				MouseLookcc.layuanfx=2;
				zhuangtai.nuqi_nv1+=2;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(2,"bing1_nv1");
				if(Random.Range(0,10)>5)
				{
					z=2;//把z设置为正 让怪物向后面飞
					Houzihitqing3();
				}
			}
			else
			{
				dajitexiao(bingtexiao,0,0,-55,1);
				life-=0.5f;
			}
			tmpd3=false;
			tm3=0;
			PersonAttack_nv1.dazhong=true;
			// Ends with a 0.5 interval and the z field at 0.8.
			mintime3=0.5f;
			y=0;
			z=0.8f;
		}
		else if(other.gameObject.name == "bing2(Clone)"&&tmpd3==true&&siwang==false)//远距离的江心冰柱
		{
			if(life<0&&siwang==false)
			{
				siwang=true;
				Houzihit4();
				return;
			}
			if(nv1.GetComponent<caozuo_nv1>().enabled==true)
			{
				if(shouji==false)
				{
					if(Random.Range(0,100)>40)
					{
						qingshouji();
					}
					xuanyuntime=0;
				}
				shouji=true;
				bossshenti.GetComponent<Renderer>().material.color=new Color(1,1,1,1);
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				dajitexiao(bingtexiao,0,0,-55,1);
				// bing2 base is 30. The knockback roll > 4 passes half the time, and the interval
				// is short at 0.2.
				life-=30;
				if (zhuangtai.pingjia == 3) {
					life -= 1;
				} else if (zhuangtai.pingjia == 4) {
					life -= 2;
				} else if (zhuangtai.pingjia == 5) {
					life -= 4;
				} else if (zhuangtai.pingjia == 6) {
					life -= 7;
				} else if (zhuangtai.pingjia == 7) {
					life -= 10;
				}
				life -= zhuangtai.gongjiadd_nv1 * 0.2f;	
				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				//变小后扣血
				if (boss.GetComponent<BossCaozuo> ().small == true) {
					boss.GetComponent<BossCaozuo> ().smalllife -= 30;
					if (zhuangtai.pingjia == 3) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 1;
					} else if (zhuangtai.pingjia == 4) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 2;
					} else if (zhuangtai.pingjia == 5) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 4;
					} else if (zhuangtai.pingjia == 6) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 7;
					} else if (zhuangtai.pingjia == 7) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 10;
					}
					boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.gongjiadd_nv1 * 0.2f;	
					if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.buff_gongjiadd * 0.4f;
					}
				}
				Time.timeScale=0.9f;
				zhuangtai.nuqi_nv1+=0.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f,"bing2_nv1");
				if(Random.Range(0,10)>4)
				{
					z=2;//把z设置为正 让怪物向后面飞
					Houzihitqing3();
				}
			}
			else
			{
				dajitexiao(bingtexiao,0,0,-55,1);
				life-=0.5f;
			}
			tmpd3=false;
			tm3=0;
			PersonAttack_nv1.dazhong=true;
			// This group leaves y and z unchanged.
			mintime3=0.2f;
		}
		else if(other.gameObject.name == "bing3(Clone)"&&tmpd3==true&&siwang==false)//江心冰柱超远距离第二段
		{
			if(life<0&&siwang==false)
			{
				siwang=true;
				Houzihit4();
				return;
			}
			if(nv1.GetComponent<caozuo_nv1>().enabled==true)
			{
				if(shouji==false)
				{
					if(Random.Range(0,100)>40)
					{
						qingshouji();
					}
					xuanyuntime=0;
				}
				shouji=true;
				bossshenti.GetComponent<Renderer>().material.color=new Color(1,1,1,1);
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				dajitexiao(bingtexiao,0,0,-55,1);
				// bing3 base is 100, the largest single nv1 hit. Knockback comes 7 times in 10,
				// since > 2 passes for 3 to 9.
				life-=100;
				if (zhuangtai.pingjia == 3) {
					life -= 1;
				} else if (zhuangtai.pingjia == 4) {
					life -= 2;
				} else if (zhuangtai.pingjia == 5) {
					life -= 4;
				} else if (zhuangtai.pingjia == 6) {
					life -= 7;
				} else if (zhuangtai.pingjia == 7) {
					life -= 10;
				}
				life -= zhuangtai.gongjiadd_nv1 * 0.2f;	
				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				//变小后扣血
				if (boss.GetComponent<BossCaozuo> ().small == true) {
					boss.GetComponent<BossCaozuo> ().smalllife -= 100;
					if (zhuangtai.pingjia == 3) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 1;
					} else if (zhuangtai.pingjia == 4) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 2;
					} else if (zhuangtai.pingjia == 5) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 4;
					} else if (zhuangtai.pingjia == 6) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 7;
					} else if (zhuangtai.pingjia == 7) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 10;
					}
					boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.gongjiadd_nv1 * 0.2f;	
					if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.buff_gongjiadd * 0.4f;
					}
				}
				Time.timeScale=0.8f;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,3.5f,8);
				zhuangtai.nuqi_nv1+=5;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(4,"bing3_nv1");
				if(Random.Range(0,10)>2)
				{
					z=2;//把z设置为正 让怪物向后面飞
					Houzihitqing3();
				}
			}
			else
			{
				dajitexiao(bingtexiao,0,0,-55,1);
				life-=0.5f;
			}
			tmpd3=false;
			tm3=0;
			PersonAttack_nv1.dazhong=true;
			// Interval 0.3 after bing3.
			mintime3=0.3f;
		}
		else if(other.gameObject.name == "huo1(Clone)"&&tmpd3==true)//近距离的火技能
		{
			if(life<0&&siwang==false)
			{
				siwang=true;
				Houzihit4();
				return;
			}
			if(nv1.GetComponent<caozuo_nv1>().enabled==true)
			{
				if(shouji==false)
				{
					if(Random.Range(0,100)>40)
					{
						qingshouji();
					}
					xuanyuntime=0;
				}
				shouji=true;
				bossshenti.GetComponent<Renderer>().material.color=new Color(1,1,1,1);
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				dajitexiao(huotexiao,0,0,-55,1);
				// huo1 base is 15, with a 4-in-10 knockback.
				life-=15;
				if (zhuangtai.pingjia == 3) {
					life -= 1;
				} else if (zhuangtai.pingjia == 4) {
					life -= 2;
				} else if (zhuangtai.pingjia == 5) {
					life -= 4;
				} else if (zhuangtai.pingjia == 6) {
					life -= 7;
				} else if (zhuangtai.pingjia == 7) {
					life -= 10;
				}
				life -= zhuangtai.gongjiadd_nv1 * 0.2f;	
				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				//变小后扣血
				if (boss.GetComponent<BossCaozuo> ().small == true) {
					boss.GetComponent<BossCaozuo> ().smalllife -= 15;
					if (zhuangtai.pingjia == 3) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 1;
					} else if (zhuangtai.pingjia == 4) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 2;
					} else if (zhuangtai.pingjia == 5) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 4;
					} else if (zhuangtai.pingjia == 6) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 7;
					} else if (zhuangtai.pingjia == 7) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 10;
					}
					boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.gongjiadd_nv1 * 0.2f;	
					if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.buff_gongjiadd * 0.4f;
					}
				}
				Time.timeScale=0.9f;
				MouseLookcc.layuan=true;
				MouseLookcc.layuanfx=-2;
				zhuangtai.nuqi_nv1+=1;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(2,"huo1_nv1");
				if(Random.Range(0,10)>5)
				{
					z=2;//把z设置为正 让怪物向后面飞
					Houzihitqing3();
				}
			}
			else
			{
				dajitexiao(huotexiao,0,0,-55,1);
				life-=0.5f;
			}
			tmpd3=false;
			tm3=0;
			PersonAttack_nv1.dazhong=true;
			mintime3=0.5f;
		}
		else if(other.gameObject.name == "huo2(Clone)"&&tmpd3==true&&siwang==false)//远距离的火技能
		{
			if(life<0&&siwang==false)
			{
				siwang=true;
				Houzihit4();
				return;
			}
			if(nv1.GetComponent<caozuo_nv1>().enabled==true)
			{
				if(shouji==false)
				{
					if(Random.Range(0,100)>40)
					{
						qingshouji();
					}
					xuanyuntime=0;
				}
				shouji=true;
				bossshenti.GetComponent<Renderer>().material.color=new Color(1,1,1,1);
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				dajitexiao(huotexiao,0,0,-55,1);
				// huo2 base is 10, with knockback half the time and a 0.2 interval.
				life-=10;
				if (zhuangtai.pingjia == 3) {
					life -= 1;
				} else if (zhuangtai.pingjia == 4) {
					life -= 2;
				} else if (zhuangtai.pingjia == 5) {
					life -= 4;
				} else if (zhuangtai.pingjia == 6) {
					life -= 7;
				} else if (zhuangtai.pingjia == 7) {
					life -= 10;
				}
				life -= zhuangtai.gongjiadd_nv1 * 0.2f;	
				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				//变小后扣血
				if (boss.GetComponent<BossCaozuo> ().small == true) {
					boss.GetComponent<BossCaozuo> ().smalllife -= 10;
					if (zhuangtai.pingjia == 3) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 1;
					} else if (zhuangtai.pingjia == 4) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 2;
					} else if (zhuangtai.pingjia == 5) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 4;
					} else if (zhuangtai.pingjia == 6) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 7;
					} else if (zhuangtai.pingjia == 7) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 10;
					}
					boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.gongjiadd_nv1 * 0.2f;	
					if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.buff_gongjiadd * 0.4f;
					}
				}
				// huo2 gives no slow-down or camera pull, only gauge and scoring.
				zhuangtai.nuqi_nv1+=1;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1,"huo2_nv1");
				if(Random.Range(0,10)>4)
				{
					z=2;//把z设置为正 让怪物向后面飞
					Houzihitqing3();
				}
			}
			else
			{
				dajitexiao(huotexiao,0,0,-55,1);
				life-=0.5f;
			}
			tmpd3=false;
			tm3=0;
			PersonAttack_nv1.dazhong=true;
			mintime3=0.2f;
		}
		else if(other.gameObject.name == "huo3"&&tmpd3==true&&siwang==false)//远离的太阳技能
		{
			if(life<0&&siwang==false)
			{
				siwang=true;
				Houzihit4();
				return;
			}
			if(nv1.GetComponent<caozuo_nv1>().enabled==true)
			{
				if(shouji==false)
				{
					if(Random.Range(0,100)>40)
					{
						qingshouji();
					}
					xuanyuntime=0;
				}
				shouji=true;
				bossshenti.GetComponent<Renderer>().material.color=new Color(1,1,1,1);
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				dajitexiao(huotexiao,0,0,-55,1);
				// huo3 base is 12, with knockback 7 times in 10.
				life-=12;
				if (zhuangtai.pingjia == 3) {
					life -= 1;
				} else if (zhuangtai.pingjia == 4) {
					life -= 2;
				} else if (zhuangtai.pingjia == 5) {
					life -= 4;
				} else if (zhuangtai.pingjia == 6) {
					life -= 7;
				} else if (zhuangtai.pingjia == 7) {
					life -= 10;
				}
				life -= zhuangtai.gongjiadd_nv1 * 0.2f;	
				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				//变小后扣血
				if (boss.GetComponent<BossCaozuo> ().small == true) {
					boss.GetComponent<BossCaozuo> ().smalllife -= 12;
					if (zhuangtai.pingjia == 3) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 1;
					} else if (zhuangtai.pingjia == 4) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 2;
					} else if (zhuangtai.pingjia == 5) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 4;
					} else if (zhuangtai.pingjia == 6) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 7;
					} else if (zhuangtai.pingjia == 7) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 10;
					}
					boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.gongjiadd_nv1 * 0.2f;	
					if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.buff_gongjiadd * 0.4f;
					}
				}
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,5);
				MouseLookcc.layuan=true;
				MouseLookcc.layuanfx=2;
				// A 0.7 time scale for huo3.
				Time.timeScale=0.7f;
				zhuangtai.nuqi_nv1+=0.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(0.6f,"huo3_nv1");
				if(Random.Range(0,10)>2)
				{
					z=2;//把z设置为正 让怪物向后面飞
					Houzihitqing3();
				}
			}
			else
			{
				dajitexiao(huotexiao,0,0,-55,1);
				life-=0.5f;
			}
			tmpd3=false;
			tm3=0;
			PersonAttack_nv1.dazhong=true;
			// Interval 0.3 after huo3.
			mintime3=0.3f;
		}
		else if(other.gameObject.name == "dazhao1(Clone)"&&tmpd3&&siwang==false)//女1大招
		{
			if(life<0&&siwang==false)
			{
				siwang=true;
				Houzihit4();
				return;
			}
			// Every dazhao1 contact empties nv1's gauge, even a teammate one.
			zhuangtai.nuqi_nv1=0;
			if(nv1.GetComponent<caozuo_nv1>().enabled==true)
			{
				if(shouji==false)
				{
					if(Random.Range(0,100)>40)
					{
						qingshouji();
					}
					xuanyuntime=0;
				}
				shouji=true;
				bossshenti.GetComponent<Renderer>().material.color=new Color(1,1,1,1);
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				dajitexiao(bingtexiao,0,0,-55,1);
				life-=30;
				if (zhuangtai.pingjia == 3) {
					life -= 1;
				} else if (zhuangtai.pingjia == 4) {
					life -= 2;
				} else if (zhuangtai.pingjia == 5) {
					life -= 4;
				} else if (zhuangtai.pingjia == 6) {
					life -= 7;
				} else if (zhuangtai.pingjia == 7) {
					life -= 10;
				}
				life -= zhuangtai.gongjiadd_nv1 * 0.2f;	
				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				//变小后扣血
				if (boss.GetComponent<BossCaozuo> ().small == true) {
					boss.GetComponent<BossCaozuo> ().smalllife -= 30;
					if (zhuangtai.pingjia == 3) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 1;
					} else if (zhuangtai.pingjia == 4) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 2;
					} else if (zhuangtai.pingjia == 5) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 4;
					} else if (zhuangtai.pingjia == 6) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 7;
					} else if (zhuangtai.pingjia == 7) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 10;
					}
					boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.gongjiadd_nv1 * 0.2f;	
					if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
						boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.buff_gongjiadd * 0.4f;
					}
				}
				Time.timeScale=0.9f;
				// Shake strength and layuanfx follow the 'binghuodazhao' clip: at 2 s the third
				// argument is 3 and layuanfx is 0.5.
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,2,nv1.GetComponent<Animation>()["binghuodazhao"].time+1);
				MouseLookcc.layuan=true;
				MouseLookcc.layuanfx=nv1.GetComponent<Animation>()["binghuodazhao"].time-1.5f;
				wupin.GetComponent<lianjicc>().addpingjia_nv1(0.5f,"dazhao_nv1");
				z=2;//把z设置为正 让怪物向后面飞
				// Houzihit3 keeps the xiuxiandaiji and xuanyun gates, unlike the Houzihitqing3
				// that most knockbacks use.
				Houzihit3();
			}
			else
			{
				dajitexiao(bingtexiao,0,0,-55,1);
				life-=0.5f;
			}
			tmpd3=false;
			tm3=0;
			PersonAttack_nv1.dazhong=true;
			// A 0.5 interval after nv1's dazhao1.
			mintime3=0.5f;
		}
		
		//女2攻击
		if(other.gameObject.name=="jian(Clone)"&&tmpd4==true&&siwang==false)//女2剑冲刺光月之剑
		{
			// The nv2 groups share tm4 and tmpd4, except jian_dingshen, which has its own timer.
			if(life<0&&siwang==false)
			{
				siwang=true;
				Houzihit4();
				return;
			}
			zhuangtai.nuqi_nv2+=1;
			// The sword projectile is destroyed on any qualifying contact, player or teammate.
			Destroy(other.gameObject);
			if(nv2.GetComponent<caozuo_nv2>().enabled==true)
			{
				// Like qigong, there is no first-hit roll; shouji is simply set.
				shouji=true;
				bossshenti.GetComponent<Renderer>().material.color=new Color(1,1,1,1);
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,2);
				dajitexiao(gongtexiao,0,0,-55,1);
				if(Random.Range(0,10)>6)
				{
					dajitexiao(xueji1,86,135,55,1);
					dajitexiao(xueji2,178,135,55,1);
				}
				// The same reduced table as qigong: base 2, quarter bonuses, gongjiadd_nv2*0.05
				// and buff*0.1.
				life-=2;
				if (zhuangtai.pingjia == 3) {
					life -= 0.25f;
				} else if (zhuangtai.pingjia == 4) {
					life -= 0.5f;
				} else if (zhuangtai.pingjia == 5) {
					life -= 1;
				} else if (zhuangtai.pingjia == 6) {
					life -= 1.75f;
				} else if (zhuangtai.pingjia == 7) {
					life -= 2.5f;
				}
				life -= zhuangtai.gongjiadd_nv2 * 0.05f;	
				if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0) {
					life -= zhuangtai.buff_gongjiadd * 0.1f;
				}
				//变小后扣血
				if (boss.GetComponent<BossCaozuo> ().small == true) {
					boss.GetComponent<BossCaozuo> ().smalllife -= 2;
					if (zhuangtai.pingjia == 3) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 0.25f;
					} else if (zhuangtai.pingjia == 4) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 0.5f;
					} else if (zhuangtai.pingjia == 5) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 1;
					} else if (zhuangtai.pingjia == 6) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 1.75f;
					} else if (zhuangtai.pingjia == 7) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 2.5f;
					}
					boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.gongjiadd_nv2 * 0.05f;	
					if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0) {
						boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.buff_gongjiadd * 0.1f;
					}
				}
				// Re-enables the next pooled sword with its showtime zeroed. After slot 11 the
				// index wraps to 0, so counting from 0, the thirteenth such hit reuses slot 0.
				jian[jiannum].active=true;
				jian[jiannum].GetComponent<jianxiaoshi>().showtime=0;
				if(jiannum==11)
				{
					jiannum=0;
				}
				else
				{
					jiannum+=1;
				}
				// Scoring weight 0.6 for each sword contact.
				wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f,"jian_nv2");
			}
			else
			{
				dajitexiao(gongtexiao,0,0,-55,1);
				life-=0.5f;
			}
			// Cooldown reset for nv2 sword contacts.
			tmpd4=false;
			tm4=0;
			PersonAttack_nv2.dazhong=true;
			// 0.05 is the shortest nv2 interval, allowing rapid sword contacts.
			mintime4=0.05f;
		}
		else if(other.gameObject.name =="shengsuocc"&&tmpd4==true&&siwang==false&&transform==nv2.GetComponent<PersonAnimation_nv2>().target_guai)//女2生锁
		{
			// Runs only for the volume nv2 targets, and only within 22 units. Further away the
			// contact is ignored and the cooldown keeps running.
			if(Vector3.Distance(nv2.transform.position,gameObject.transform.position)<22)
			{
				if(life<0&&siwang==false)
				{
					siwang=true;
					Houzihit4();
					return;
				}
				// Sets PersonAttack_nv2.shengzistop and destroys the contact object before any
				// damage, for player and teammate alike.
				PersonAttack_nv2.shengzistop=true;
				Destroy(other.gameObject);
				if(nv2.GetComponent<caozuo_nv2>().enabled==true)
				{
					if(shouji==false)
					{
						if(Random.Range(0,100)>40)
						{
							qingshouji();
						}
						xuanyuntime=0;
					}
					shouji=true;
					bossshenti.GetComponent<Renderer>().material.color=new Color(1,1,1,1);
					lianjicc.lianji+=1;
					lianjicc.lianjidjs=1;
					Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.5f,4);
					dajitexiao(gongtexiao,0,0,-55,1);
					if(Random.Range(0,10)>6)
					{
						dajitexiao(xueji1,86,135,55,1);
						dajitexiao(xueji2,178,135,55,1);
					}
					// Base 4, with the standard table.
					life -= 4;
					if (zhuangtai.pingjia == 3) {
						life -= 1;
					} else if (zhuangtai.pingjia == 4) {
						life -= 2;
					} else if (zhuangtai.pingjia == 5) {
						life -= 4;
					} else if (zhuangtai.pingjia == 6) {
						life -= 7;
					} else if (zhuangtai.pingjia == 7) {
						life -= 10;
					}
					life -= zhuangtai.gongjiadd_nv2 * 0.2f;	
					if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0) {
						life -= zhuangtai.buff_gongjiadd * 0.4f;
					}
					//变小后扣血
					if (boss.GetComponent<BossCaozuo> ().small == true) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 4;
						if (zhuangtai.pingjia == 3) {
							boss.GetComponent<BossCaozuo> ().smalllife -= 1;
						} else if (zhuangtai.pingjia == 4) {
							boss.GetComponent<BossCaozuo> ().smalllife -= 2;
						} else if (zhuangtai.pingjia == 5) {
							boss.GetComponent<BossCaozuo> ().smalllife -= 4;
						} else if (zhuangtai.pingjia == 6) {
							boss.GetComponent<BossCaozuo> ().smalllife -= 7;
						} else if (zhuangtai.pingjia == 7) {
							boss.GetComponent<BossCaozuo> ().smalllife -= 10;
						}
						boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.gongjiadd_nv2 * 0.2f;	
						if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0) {
							boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.buff_gongjiadd * 0.4f;
						}
					}
					zhuangtai.nuqi_nv2+=3;
					wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f,"jian_nv2");
				}
				else
				{
					dajitexiao(gongtexiao,0,0,-55,1);
					life-=0.5f;
				}
				tmpd4=false;
				tm4=0;
				PersonAttack_nv2.dazhong=true;
				// The cooldown reset sits inside the distance test, so out-of-range contacts leave
				// tmpd4 set.
				mintime4=0.05f;
			}
		}
		else if(other.gameObject.name=="jian_huali1(Clone)"&&tmpd4==true&&siwang==false || other.gameObject.name=="jian_konghuali1(Clone)"&&tmpd4==true&&siwang==false)//女2光月之剑
		{
			if(life<0&&siwang==false)
			{
				siwang=true;
				Houzihit4();
				return;
			}
			if(nv2.GetComponent<caozuo_nv2>().enabled==true)
			{
				if(shouji==false)
				{
					if(Random.Range(0,100)>40)
					{
						qingshouji();
					}
					xuanyuntime=0;
				}
				shouji=true;
				bossshenti.GetComponent<Renderer>().material.color=new Color(1,1,1,1);
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,1,3);
				// For the player, the hit effect and the blood marks share one 3-in-10 roll.
				if(Random.Range(0,10)>6)
				{
					dajitexiao(gongtexiao,0,0,-55,1);
					dajitexiao(xueji1,86,135,55,1);
					dajitexiao(xueji2,178,135,55,1);
				}
				life-=8;
				if (zhuangtai.pingjia == 3) {
					life -= 1;
				} else if (zhuangtai.pingjia == 4) {
					life -= 2;
				} else if (zhuangtai.pingjia == 5) {
					life -= 4;
				} else if (zhuangtai.pingjia == 6) {
					life -= 7;
				} else if (zhuangtai.pingjia == 7) {
					life -= 10;
				}
				life -= zhuangtai.gongjiadd_nv2 * 0.2f;	
				if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0) {
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				//变小后扣血
				if (boss.GetComponent<BossCaozuo> ().small == true) {
					boss.GetComponent<BossCaozuo> ().smalllife -= 8;
					if (zhuangtai.pingjia == 3) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 1;
					} else if (zhuangtai.pingjia == 4) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 2;
					} else if (zhuangtai.pingjia == 5) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 4;
					} else if (zhuangtai.pingjia == 6) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 7;
					} else if (zhuangtai.pingjia == 7) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 10;
					}
					boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.gongjiadd_nv2 * 0.2f;	
					if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0) {
						boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.buff_gongjiadd * 0.4f;
					}
				}
				jian[jiannum].active=true;
				jian[jiannum].GetComponent<jianxiaoshi>().showtime=0;
				if(jiannum==11)
				{
					jiannum=0;
				}
				else
				{
					jiannum+=1;
				}
				zhuangtai.nuqi_nv2+=1;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(0.5f,"huali_nv2");
			}
			else
			{
				if(Random.Range(0,10)>6)
				{
					dajitexiao(gongtexiao,0,0,-55,1);
				}
				life-=0.5f;
			}
			tmpd4=false;
			tm4=0;
			PersonAttack_nv2.dazhong=true;
			// Interval 0.1 after the huali swords.
			mintime4=0.1f;
		}
		else if(other.gameObject.name=="jian_zhongji(Clone)"&&tmpd4==true&&siwang==false
		        || other.gameObject.name=="jian_zhongji1(Clone)"&&tmpd4==true&&siwang==false)//女2重击
		{
			if(life<0&&siwang==false)
			{
				siwang=true;
				Houzihit4();
				return;
			}
			if(nv2.GetComponent<caozuo_nv2>().enabled==true)
			{
				if(shouji==false)
				{
					if(Random.Range(0,100)>40)
					{
						qingshouji();
					}
					xuanyuntime=0;
				}
				shouji=true;
				bossshenti.GetComponent<Renderer>().material.color=new Color(1,1,1,1);
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				MouseLookcc.layuan=true;
				MouseLookcc.layuanfx=2;
				dajitexiao(gongtexiao,0,0,-55,1);
				if(Random.Range(0,10)>5)
				{
					dajitexiao(xueji1,86,135,55,1);
					dajitexiao(xueji2,178,135,55,1);
					// A ground blood mark appears only when this volume's controller is grounded.
					if(gameObject.GetComponent<CharacterController>().isGrounded==true)
					{
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
				}
				// In this group life takes base 15 while smalllife takes base 35. The other parts
				// match the standard table.
				life-=15;
				if (zhuangtai.pingjia == 3) {
					life -= 1;
				} else if (zhuangtai.pingjia == 4) {
					life -= 2;
				} else if (zhuangtai.pingjia == 5) {
					life -= 4;
				} else if (zhuangtai.pingjia == 6) {
					life -= 7;
				} else if (zhuangtai.pingjia == 7) {
					life -= 10;
				}
				life -= zhuangtai.gongjiadd_nv2 * 0.2f;	
				if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0) {
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				//变小后扣血
				if (boss.GetComponent<BossCaozuo> ().small == true) {
					boss.GetComponent<BossCaozuo> ().smalllife -= 35;
					if (zhuangtai.pingjia == 3) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 1;
					} else if (zhuangtai.pingjia == 4) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 2;
					} else if (zhuangtai.pingjia == 5) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 4;
					} else if (zhuangtai.pingjia == 6) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 7;
					} else if (zhuangtai.pingjia == 7) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 10;
					}
					boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.gongjiadd_nv2 * 0.2f;	
					if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0) {
						boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.buff_gongjiadd * 0.4f;
					}
				}
				//流血
				if(BleedBehavior.BloodAmount<0.2f && Random.Range(0,10)>5)
				{
					// Same bleed rule as the melee groups.
					BleedBehavior.BloodAmount = BleedBehavior.BloodAmount + 0.5f;
				}
				BleedBehavior.minBloodAmount = 0;
				zhuangtai.nuqi_nv2+=5;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(3,"zhongji_nv2");
				if(Random.Range(0,10)>4)
				{
					z=2;//把z设置为正 让怪物向后面飞
					Houzihitqing3();
				}
			}
			else
			{
				dajitexiao(gongtexiao,0,0,-55,1);
				life-=0.5f;
			}
			tmpd4=false;
			tm4=0;
			PersonAttack_nv2.dazhong=true;
			// Interval 0.3 after nv2's heavy strike.
			mintime4=0.3f;
		}
		else if(other.gameObject.name=="jian_huali2(Clone)")
		{
			// No cooldown check: every jian_huali2 contact is destroyed, restarts tm4 and enables
			// jian_dingshen with its children, which then deal the jian_dingshen hits below.
			Destroy(other.gameObject);
			tmpd4=false;
			tm4=0;
			PersonAttack_nv2.dazhong=true;
			mintime4=0.1f;
			// SetActiveRecursively(true) activates jian_dingshen and every child object.
			jian_dingshen.SetActiveRecursively(true);//激活 锁定触发器
		}
		else if(other.gameObject.name=="jian_dingshen"&&tmpd_nv2dingshen==true&&life>0)//女2锁定
		{
			// Uses tmpd_nv2dingshen and needs life above 0. Each player contact takes a flat 4
			// from each pool with no table, and the 0.05 interval lets it hit often.
			if(life<0&&siwang==false)
			{
				siwang=true;
				Houzihit4();
				return;
			}
			if(nv2.GetComponent<caozuo_nv2>().enabled==true)
			{
				if(shouji==false)
				{
					if(Random.Range(0,100)>40)
					{
						qingshouji();
					}
					xuanyuntime=0;
				}
				shouji=true;
				bossshenti.GetComponent<Renderer>().material.color=new Color(1,1,1,1);
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,1,1);
				dajitexiao(gongtexiao,0,0,Random.Range(0,360),1);
				if(Random.Range(0,10)>6)
				{
					dajitexiao(xueji1,86,135,55,1);
					dajitexiao(xueji2,178,135,55,1);
				}
				life-=4;
				if(boss.GetComponent<BossCaozuo>().small==true)//怪物变小 流血少
				{
					boss.GetComponent<BossCaozuo>().smalllife-=4;
				}
				zhuangtai.nuqi_nv2+=0.1f;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f,"suoming_nv2");
				// > 8 passes only for 9, a 1-in-10 chance of hitqing3.
				if(Random.Range(0,10)>8)
				{
					z=2;//把z设置为正 让怪物向后面飞
					Houzihitqing3();
				}
			}
			else
			{
				dajitexiao(gongtexiao,0,0,Random.Range(0,360),1);
				life-=0.1f;
			}
			// Resets only the dingshen cooldown, so nv2's other groups are not delayed.
			tmpd_nv2dingshen=false;
			tm_nv2dingshen=0;
			PersonAttack_nv2.dazhong=true;
			mintime_nv2dingshen=0.05f;
		}
		else if(other.gameObject.name=="dazhao1_qy(Clone)"&&siwang==false)//女2大招前冲
		{
			// dazhao1_qy has no cooldown condition, yet still restarts tm4 at the end, which
			// delays the other nv2 groups.
			if(life<0&&siwang==false)
			{
				siwang=true;
				Houzihit4();
				return;
			}
			if(nv2.GetComponent<caozuo_nv2>().enabled==true)
			{
				if(shouji==false)
				{
					if(Random.Range(0,100)>40)
					{
						qingshouji();
					}
					xuanyuntime=0;
				}
				shouji=true;
				bossshenti.GetComponent<Renderer>().material.color=new Color(1,1,1,1);
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,1.6f,5);
				dajitexiao(gongtexiao,0,0,-55,1);
				if(Random.Range(0,10)>6)
				{
					dajitexiao(xueji1,86,135,55,1);
					dajitexiao(xueji2,178,135,55,1);
				}
				life-=10;
				if (zhuangtai.pingjia == 3) {
					life -= 1;
				} else if (zhuangtai.pingjia == 4) {
					life -= 2;
				} else if (zhuangtai.pingjia == 5) {
					life -= 4;
				} else if (zhuangtai.pingjia == 6) {
					life -= 7;
				} else if (zhuangtai.pingjia == 7) {
					life -= 10;
				}
				life -= zhuangtai.gongjiadd_nv2 * 0.2f;	
				if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0) {
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				//变小后扣血
				if (boss.GetComponent<BossCaozuo> ().small == true) {
					boss.GetComponent<BossCaozuo> ().smalllife -= 10;
					if (zhuangtai.pingjia == 3) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 1;
					} else if (zhuangtai.pingjia == 4) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 2;
					} else if (zhuangtai.pingjia == 5) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 4;
					} else if (zhuangtai.pingjia == 6) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 7;
					} else if (zhuangtai.pingjia == 7) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 10;
					}
					boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.gongjiadd_nv2 * 0.2f;	
					if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0) {
						boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.buff_gongjiadd * 0.4f;
					}
				}
				jian[jiannum].active=true;
				jian[jiannum].GetComponent<jianxiaoshi>().showtime=0;
				if(jiannum==11)
				{
					jiannum=0;
				}
				else
				{
					jiannum+=1;
				}
				wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f,"dazhao_nv2");
				z=2;//把z设置为正 让怪物向后面飞
				// Always asks for hitqing3 on a player hit.
				Houzihitqing3();
			}
			else
			{
				if(Random.Range(0,10)>6)
				{
					dajitexiao(gongtexiao,0,0,-55,1);
				}
				life-=0.5f;
			}
			// The cooldown reset applies to teammate contacts too.
			tmpd4=false;
			tm4=0;
			PersonAttack_nv2.dazhong=true;
			mintime4=0.1f;
		}
		else if(other.gameObject.name=="dazhao2(Clone)"&&tmpd4==true&&siwang==false)//女2大招
		{
			if(life<0&&siwang==false)
			{
				siwang=true;
				Houzihit4();
				return;
			}
			if(nv2.GetComponent<caozuo_nv2>().enabled==true)
			{
				if(shouji==false)
				{
					if(Random.Range(0,100)>40)
					{
						qingshouji();
					}
					xuanyuntime=0;
				}
				shouji=true;
				bossshenti.GetComponent<Renderer>().material.color=new Color(1,1,1,1);
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				MouseLookcc.layuan=true;
				MouseLookcc.layuanfx=2;
				Camera.main.GetComponent<CameraShake>().Shake(gameObject,3,7);
				dajitexiao(gongtexiao,0,0,-55,1);
				if(Random.Range(0,10)>3)
				{
					dajitexiao(xueji1,86,135,55,1);
					dajitexiao(xueji2,178,135,55,1);
				}
				// dazhao2 base is 60, the largest nv2 hit.
				life-=60;
				if (zhuangtai.pingjia == 3) {
					life -= 1;
				} else if (zhuangtai.pingjia == 4) {
					life -= 2;
				} else if (zhuangtai.pingjia == 5) {
					life -= 4;
				} else if (zhuangtai.pingjia == 6) {
					life -= 7;
				} else if (zhuangtai.pingjia == 7) {
					life -= 10;
				}
				life -= zhuangtai.gongjiadd_nv2 * 0.2f;	
				if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0) {
					life -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				//变小后扣血
				if (boss.GetComponent<BossCaozuo> ().small == true) {
					boss.GetComponent<BossCaozuo> ().smalllife -= 60;
					if (zhuangtai.pingjia == 3) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 1;
					} else if (zhuangtai.pingjia == 4) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 2;
					} else if (zhuangtai.pingjia == 5) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 4;
					} else if (zhuangtai.pingjia == 6) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 7;
					} else if (zhuangtai.pingjia == 7) {
						boss.GetComponent<BossCaozuo> ().smalllife -= 10;
					}
					boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.gongjiadd_nv2 * 0.2f;	
					if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0) {
						boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.buff_gongjiadd * 0.4f;
					}
				}
				jian[jiannum].active=true;
				jian[jiannum].GetComponent<jianxiaoshi>().showtime=0;
				if(jiannum==11)
				{
					jiannum=0;
				}
				else
				{
					jiannum+=1;
				}
				wupin.GetComponent<lianjicc>().addpingjia_nv2(2,"dazhao_nv2");
				z=2;//把z设置为正 让怪物向后面飞
				// Houzihit3, so this reaction is gated like nv1's dazhao1.
				Houzihit3();
			}
			else
			{
				if(Random.Range(0,10)>6)
				{
					dajitexiao(gongtexiao,0,0,-55,1);
				}
				life-=0.5f;
			}
			tmpd4=false;
			tm4=0;
			PersonAttack_nv2.dazhong=true;
			// Interval 0.5 after dazhao2.
			mintime4=0.5f;
		}
		//绮手bug去除
		else if(other.gameObject.name=="qishou1cc(Clone)"&&tmpd3&&siwang==false)//女1绮手
		{
			// qishou1cc is an nv1 projectile handled in the nv2 chain. It has no control check, so
			// every contact deals the full base-20 table and rolls qingshouji on a first hit.
			if(life<0&&siwang==false)
			{
				siwang=true;
				Houzihit4();
				return;
			}
			if(shouji==false)
			{
				if(Random.Range(0,100)>40)
				{
					qingshouji();
				}
				xuanyuntime=0;
			}
			shouji=true;
			bossshenti.GetComponent<Renderer>().material.color=new Color(1,1,1,1);
			lianjicc.lianji+=1;
			lianjicc.lianjidjs=1;
			dajitexiao(huotexiao,0,0,-55,1);
			if(Random.Range(0,10)>5)
			{
				dajitexiao(xueji1,86,135,55,1);
				dajitexiao(xueji2,178,135,55,1);
				xueji3.GetComponent<xueji1>().chuxue(gameObject);
			}
			life-=20;
			if (zhuangtai.pingjia == 3) {
				life -= 1;
			} else if (zhuangtai.pingjia == 4) {
				life -= 2;
			} else if (zhuangtai.pingjia == 5) {
				life -= 4;
			} else if (zhuangtai.pingjia == 6) {
				life -= 7;
			} else if (zhuangtai.pingjia == 7) {
				life -= 10;
			}
			life -= zhuangtai.gongjiadd_nv1 * 0.2f;	
			if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
				life -= zhuangtai.buff_gongjiadd * 0.4f;
			}
			//变小后扣血
			if (boss.GetComponent<BossCaozuo> ().small == true) {
				boss.GetComponent<BossCaozuo> ().smalllife -= 20;
				if (zhuangtai.pingjia == 3) {
					boss.GetComponent<BossCaozuo> ().smalllife -= 1;
				} else if (zhuangtai.pingjia == 4) {
					boss.GetComponent<BossCaozuo> ().smalllife -= 2;
				} else if (zhuangtai.pingjia == 5) {
					boss.GetComponent<BossCaozuo> ().smalllife -= 4;
				} else if (zhuangtai.pingjia == 6) {
					boss.GetComponent<BossCaozuo> ().smalllife -= 7;
				} else if (zhuangtai.pingjia == 7) {
					boss.GetComponent<BossCaozuo> ().smalllife -= 10;
				}
				boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.gongjiadd_nv1 * 0.2f;	
				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.buff_gongjiadd * 0.4f;
				}
			}
			// Slows time on every contact of this group.
			Time.timeScale=0.8f;
			zhuangtai.nuqi_nv1+=1;
			if(Random.Range(0,10)>5)
			{
				z=2;//把z设置为正 让怪物向后面飞
				Houzihitqing3();
			}
			// Restarts nv1's cooldown with mintime3 at 0.5.
			tmpd3=false;
			tm3=0;
			mintime3=0.5f;
			y=0;
			z=0.3f;
		}//跳跃加持绮手2攻击
		else if(other.gameObject.name=="Bip01 L Toe0Nub"&&tmpd4==true || other.gameObject.name=="Bip01 R Toe0Nub"&&tmpd4==true)
		{
			// The foot bones 'Bip01 L Toe0Nub' and 'Bip01 R Toe0Nub' deal player damage only while
			// nv2 is player-controlled. The cooldown reset and the clip-time damage below apply to
			// any contact that passed tmpd4.
			if(nv2.GetComponent<caozuo_nv2>().enabled==true)
			{
				if(life<0&&siwang==false)
				{
					siwang=true;
					Houzihit4();
					return;
				}
				// Unlike the other groups, this roll is not limited to the first hit: 59 contacts
				// in 100 call qingshouji.
				if(Random.Range(0,100)>40)
				{
					qingshouji();
				}
				lianjicc.lianji+=1;
				lianjicc.lianjidjs=1;
				MouseLookcc.layuan=true;
				MouseLookcc.layuanfx=2;
				dajitexiao(texiao2,0,0,-55,1);
				if(Random.Range(0,10)>5)
				{
					dajitexiao(xueji1,86,135,55,1);
					dajitexiao(xueji2,178,135,55,1);
					if(gameObject.GetComponent<CharacterController>().isGrounded==true)
					{
						xueji3.GetComponent<xueji1>().chuxue(gameObject);
					}
				}
				// There is no base damage before the bonus table here. The base comes from the
				// clip-time stage after the control check.
				if (zhuangtai.pingjia == 3) {
					life -= 1;
				} else if (zhuangtai.pingjia == 4) {
					life -= 2;
				} else if (zhuangtai.pingjia == 5) {
					life -= 4;
				} else if (zhuangtai.pingjia == 6) {
					life -= 7;
				} else if (zhuangtai.pingjia == 7) {
					life -= 10;
				}
				boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.gongjiadd_nv1 * 0.2f;	
				if (zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) {
					boss.GetComponent<BossCaozuo> ().smalllife -= zhuangtai.buff_gongjiadd * 0.4f;
				}
				life -= zhuangtai.gongjiadd_nv2 * 0.5f;	
				if (zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0) {
					life -= zhuangtai.buff_gongjiadd;
				}
				//流血
				if(BleedBehavior.BloodAmount<0.2f && Random.Range(0,10)>5)
				{
					BleedBehavior.BloodAmount = BleedBehavior.BloodAmount + 0.5f;
				}
				// Same bleed rule as the heavy sword strike.
				BleedBehavior.minBloodAmount = 0;
				wupin.GetComponent<lianjicc>().addpingjia_nv2(3,"zhongji_nv2");
				shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
			}
			// Cooldown restart for any foot-bone contact.
			tmpd4=false;
			tm4=0;
			PersonAttack_nv2.dazhong=true;
			// The clip time of 'kongzhong_zhongjieji' picks the stage: before 2.2 s, 6 points and
			// a 0.25 interval; later, 10 points and 0.1. Both pools take the same amount.
			if(nv2.GetComponent<Animation>()["kongzhong_zhongjieji"].time<2.2f)//绮手2第2段顿击
			{
				mintime4=0.25f;
				z=0.2f;
				y=0.1f;
				life -= 6;
				boss.GetComponent<BossCaozuo>().smalllife -= 6;
			}
			else
			{
				mintime4=0.1f;
				z=1;
				y=0.22f;
				life -= 10;
				boss.GetComponent<BossCaozuo>().smalllife -= 10;
			}
		}
	}
	
	/// <summary>
	/// Spawns an effect prefab on this volume and plays the hit sound. x, y and z here are
	/// parameters added to this transform's Euler angles, and they hide the fields with the same
	/// names. posy moves the spawn height by posy - 1, so 1.5 places the effect 0.5 above the pivot
	/// and 0.5 places it 0.5 below.
	/// </summary>
	private void dajitexiao(GameObject texiao,float x,float y,float z,float posy)
	{
		// Below 28 on fps.fpscc, blood prefabs recognised by name are skipped. The hit sound is
		// skipped too, because the return comes first.
		if(fps.fpscc<28)
		{
			if(texiao.name=="xueji" || texiao.name=="xuejiboss"|| texiao.name=="Blood_Splash_Cone" ||
			   texiao.name=="Blood_Splash_Cone_Boss"||texiao.name=="shujingxue")
			{
				return;
			}
		}
		// A second filter, for zhuangtai.shezhi below -3, skips three of those names; 'xuejiboss'
		// and 'shujingxue' still spawn.
		if(zhuangtai.shezhi< -3)
		{
			if(texiao.name=="xueji" || texiao.name=="Blood_Splash_Cone" ||texiao.name=="Blood_Splash_Cone_Boss")
				return;
		}
		// Example: a yaw of 90 with arguments (0, 0, -22) and no pitch or roll gives (0, 90, -22).
		Vector3 y1=transform.rotation.eulerAngles;
		y1+=(new Vector3(x,y,z));
		cc.eulerAngles=y1;
		// The offset is added in world space, so it always moves the spawn straight up or down
		// whatever the boss's tilt.
		Instantiate(texiao,transform.position+(new Vector3(0,posy-1,0)),cc);
		// The sound plays once per spawned effect, so a hit that spawns three effects calls
		// shoujiyinxiao three times.
		shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
	}
}
