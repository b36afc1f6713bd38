/*
 * Drives the Cloth components in clothcc and helper components on linked objects from the state of
 * the oldman referenced by this object's Person_muounan1. Start switches the cloth off, and Update
 * turns it on between 0.5 and 2.5 seconds. While that oldman is present, Update reads its
 * PersonAnimation_nan1 and PersonAttack_nan1 states to decide which xiaotou_rotate_add and
 * xiaotou_transform_add components run, the cloth's worldAccelerationScale and solver frequency,
 * and two capsule collider centers. From 5 seconds on, a final block toggles the cloth around
 * zhuangtai.QTEpd, and because it runs last it sets the acceleration scale that holds for the
 * frame.
 */
using UnityEngine;

public class nvjisi_qipao_buliao : MonoBehaviour {
	public GameObject[] clothcc;//裙子袖子
	public GameObject xiuzipengzhuang;
	public GameObject Bip01Head,Bip01RUpperArm;
	public GameObject tuipengzhuang1,tuipengzhuang2;
	public GameObject zuoxigai,youxigai;
	public GameObject youdamuzhi;
	public GameObject youshou;
	
	/// <summary>
	/// houbeiyuanzhu and zhongxinyuanzhu hold CapsuleColliders whose centers Update moves according
	/// to oldman's animation state.
	/// </summary>
	public GameObject houbeiyuanzhu,zhongxinyuanzhu,zhongxinyuanzhu_chang;
	
	/// <summary>
	/// Seconds since this component started. It is never reset in this class, so once it passes 5
	/// the QTE block at the end of Update runs every frame after that.
	/// </summary>
	float timeccc = 0;
	/// <summary>
	/// Seconds spent continuously in the idle-like condition. It is reset to 0 whenever that
	/// condition fails, and the Animation crossfade only starts once it exceeds 0.8.
	/// </summary>
	float daijitime = 0;
	/// <summary>
	/// timeqte is a countdown held at 0.58 during a QTE and drained after it; timeqte11 counts up
	/// during a QTE and is zeroed outside one.
	/// </summary>
	float timeqte = 0, timeqte11 = 0;
	
	// Use this for initialization
	void Start () {
		// Every Cloth starts disabled so nothing simulates in the first half second. Each clothcc
		// entry must carry a Cloth, or GetComponent returns null and the property access throws.
		for(int a=0;a<clothcc.Length;a++)
		{
			clothcc[a].GetComponent<Cloth>().enabled = false;
			
		}
		
		
	}
	
	
	void Update () {
		timeccc += Time.deltaTime;
        // Inside this window each disabled Cloth is re-enabled every frame. Outside it the loop is
        // skipped, and after 5 seconds the QTE block takes over the toggling.
        if (timeccc > 0.5f && timeccc < 2.5f)
        {
			for(int a=0;a<clothcc.Length;a++)
			{
				if(clothcc[a].GetComponent<Cloth>().enabled==false)
				{
					clothcc[a].GetComponent<Cloth>().enabled = true;
				}
			}
		}
	
		
		// Everything from here up to the QTE block needs this object's Person_muounan1 with an
		// oldman assigned; without one, only the cloth timers act.
		if(gameObject.GetComponent<Person_muounan1>()&&gameObject.GetComponent<Person_muounan1>().oldman)
		{
			// While oldman runs with zoulu false, the head's xiaotou_transform_add is on and its
			// Posx eases toward 0.0188 with a lerp factor of Time.deltaTime*0.18. At 60 fps that
			// closes about 0.003 of the gap per frame, so starting from 0 the first step is about
			// 0.000056. In every other case the component is off and Posx snaps back to 0.
			if(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.run)
			{
				if(!gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().zoulu)
				{
					Bip01Head.GetComponent<xiaotou_transform_add>().enabled = true;
					Bip01Head.GetComponent<xiaotou_transform_add>().Posx = Mathf.Lerp(Bip01Head.GetComponent<xiaotou_transform_add>().Posx,0.0188f,Time.deltaTime*0.18f);
				}
				else
				{
					Bip01Head.GetComponent<xiaotou_transform_add>().enabled = false;
					Bip01Head.GetComponent<xiaotou_transform_add>().Posx = 0;
				}
			}
			else
			{
				Bip01Head.GetComponent<xiaotou_transform_add>().enabled = false;
				Bip01Head.GetComponent<xiaotou_transform_add>().Posx = 0;
			}
			
			
			// Idle-like condition: oldman is idle by PersonAnimation_nan1, or oldman's Animation
			// is playing one of the two daiji clips while this object's parent is named
			// zhuangbei1new1_ui.
			if((gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.idle)
		                ||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijinvjisi")&&gameObject.transform.parent.name=="zhuangbei1new1_ui")
		                ||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijinvjisi")&&gameObject.transform.parent.name=="zhuangbei1new1_ui"))
			{
				
				daijitime+=Time.deltaTime;
				// After 0.8 s in that condition, this object's Animation is enabled and
				// cross-faded to whichever of the two clips oldman is playing. The clip time is
				// copied so both play in step. If neither clip is playing, the Animation is
				// enabled but no crossfade happens.
				if(daijitime>0.8f)
				{
					gameObject.GetComponent<Animation>().enabled = true;
					if(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("jian_daijinvjisi"))
					{
						gameObject.GetComponent<Animation>().CrossFade("jian_daijinvjisi",0.2f);
						gameObject.GetComponent<Animation>()["jian_daijinvjisi"].time = gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>()["jian_daijinvjisi"].time;
					}
					else if(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>().IsPlaying("beiwuqi_daijinvjisi"))
					{
						gameObject.GetComponent<Animation>().CrossFade("beiwuqi_daijinvjisi",0.2f);
						gameObject.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time = gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<Animation>()["beiwuqi_daijinvjisi"].time;
					}
				}		
				
				// The four rotate helpers are on for the whole idle-like condition, not only after
				// the 0.8 s delay.
				Bip01Head.GetComponent<xiaotou_rotate_add>().enabled = true;
				Bip01RUpperArm.GetComponent<xiaotou_rotate_add>().enabled = true;
				youdamuzhi.GetComponent<xiaotou_rotate_add>().enabled = true;
				youshou.GetComponent<xiaotou_rotate_add>().enabled = true;
				// The weapon used is the main weapon when zhuwuqipd is true, otherwise the
				// secondary. It qualifies when its value divided by 100 is at least 400 and below
				// 500, so 41234 passes and 50012 does not.
				if((zhuangtai.zhuwuqipd&&zhuangtai.zhuangbei_zhuwuqi/100>=400&&zhuangtai.zhuangbei_zhuwuqi/100<500)
				   ||(zhuangtai.zhuwuqipd==false&&zhuangtai.zhuangbei_fuwuqi/100>=400&&zhuangtai.zhuangbei_fuwuqi/100<500))
				{
					// Only for an oldman named fj or zhuangbei1new1_ui, and only when
					// ralretix.WorkshopHelp.ArrWeapon[4] is false, is youshou's xiaotou scale
					// shrunk to 0.01 on each axis.
					if(gameObject.GetComponent<Person_muounan1>().oldman.name=="fj"||gameObject.GetComponent<Person_muounan1>().oldman.name=="zhuangbei1new1_ui")
					{
						if(ralretix.WorkshopHelp.ArrWeapon[4])
						{
						}
				else
				{
				youshou.GetComponent<xiaotou>().Scalex = 0.01f;
				youshou.GetComponent<xiaotou>().Scaley = 0.01f;
				youshou.GetComponent<xiaotou>().Scalez = 0.01f;
				}
					}	
				}
			}
			else
			{
				// Leaving the idle-like condition restarts the 0.8 s delay, stops this object's
				// Animation, turns off the four rotate helpers and restores youshou's xiaotou
				// scale to 0.86, 0.9 and 0.8.
				daijitime=0;
				
				gameObject.GetComponent<Animation>().enabled = false;
				Bip01Head.GetComponent<xiaotou_rotate_add>().enabled = false;
				Bip01RUpperArm.GetComponent<xiaotou_rotate_add>().enabled = false;
				youdamuzhi.GetComponent<xiaotou_rotate_add>().enabled = false;
				youshou.GetComponent<xiaotou_rotate_add>().enabled = false;
				youshou.GetComponent<xiaotou>().Scalex = 0.86f;
				youshou.GetComponent<xiaotou>().Scaley = 0.9f;
				youshou.GetComponent<xiaotou>().Scalez = 0.8f;
			}
			
			
			// zuoxigai and youxigai both rotate and translate only while PersonAttack_nan1 is in
			// one of the ten listed states. In any other state, or when that component is absent,
			// both helpers are off.
			if((gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.tizidaiji1)
			 ||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.tizidaiji2)
		    	||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.shangtizi_loop)
		    	||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.shangtizi_loop2)
	    		    ||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.xiatizi_loop)
		    	||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.xiatizi_loop2)

		    	||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.shangtizi)
		    	||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.shangtizi_over)
		    	||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.xiatizi)
		    	||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.xiatizi_over))
			{
				zuoxigai.GetComponent<xiaotou_rotate_add>().enabled = true;
				youxigai.GetComponent<xiaotou_rotate_add>().enabled = true;
				
				zuoxigai.GetComponent<xiaotou_transform_add>().enabled = true;
				youxigai.GetComponent<xiaotou_transform_add>().enabled = true;
				
			}
			else
			{
				zuoxigai.GetComponent<xiaotou_rotate_add>().enabled = false;
				youxigai.GetComponent<xiaotou_rotate_add>().enabled = false;
				
				zuoxigai.GetComponent<xiaotou_transform_add>().enabled = false;
				youxigai.GetComponent<xiaotou_transform_add>().enabled = false;
			}
			
			
			// When oldman runs or idles, the cloth uses acceleration scale 0.38 and the collider
			// centers are (0,0,0) and (-0.25,0,0). The eleven listed attack states and jumpqitiao
			// use 0.18, and any other state uses 0.8. Both of those branches move
			// zhongxinyuanzhu's center to z 888 and houbeiyuanzhu's center to x -0.5.
			if((gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.run)
			 ||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.idle))
			{
				for(int a=0;a<clothcc.Length;a++)
				{
					clothcc[a].GetComponent<Cloth>().worldAccelerationScale = 0.38f;
				}
				zhongxinyuanzhu.GetComponent<CapsuleCollider>().center = new Vector3(0,0,0);
				houbeiyuanzhu.GetComponent<CapsuleCollider>().center = new Vector3(-0.25f,0,0);
					
			}
			else if((gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.attack&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.miss)
			      ||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.attack&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.daodimiss)
			      ||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.attack&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.quan_kongattack1)
			      ||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.attack&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.quan_kongattackzhong1)
			      ||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.attack&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.quan_zuhe2_3)
 	    		  ||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.attack&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attack5)
			      ||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.attack&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.attackzhong3)
			      ||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.attack&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.qiang_tingdungongji1_3)
			      ||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.attack&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.dajian_attackzhong3)
			      ||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.attack&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.zhengtuo)
			      ||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.attack&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.zhengtuo_fuhuo)
			      ||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.jumpqitiao))
			{
			for(int a=0;a<clothcc.Length;a++)
			{
				clothcc[a].GetComponent<Cloth>().worldAccelerationScale = 0.18f;
			}
				zhongxinyuanzhu.GetComponent<CapsuleCollider>().center = new Vector3(0,0,888);
				houbeiyuanzhu.GetComponent<CapsuleCollider>().center = new Vector3(-0.5f,0,0);
					
			}
			else
			{
			for(int a=0;a<clothcc.Length;a++)
			{
				clothcc[a].GetComponent<Cloth>().worldAccelerationScale = 0.8f;
			}
				zhongxinyuanzhu.GetComponent<CapsuleCollider>().center = new Vector3(0,0,888);
				houbeiyuanzhu.GetComponent<CapsuleCollider>().center = new Vector3(-0.5f,0,0);
			}
			
			
			
			// During the three jump states the cloth solver runs 18 iterations per second instead
			// of 180, so the cloth is solved less often while jumping.
			if((gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.jumpqitiao)
			 ||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>() && gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.jumpdaiji)
		    	||(gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>()&&gameObject.GetComponent<Person_muounan1>().oldman.GetComponent<PersonAnimation_nan1>().state==PersonAnimation_nan1.Hero_State.jumpluodi))
			{
			for(int a=0;a<clothcc.Length;a++)
			{
				clothcc[a].GetComponent<Cloth>().clothSolverFrequency = 18;
			}
			}
			else
			{
			for(int a=0;a<clothcc.Length;a++)
			{
				clothcc[a].GetComponent<Cloth>().clothSolverFrequency = 180;
			}
			}
			
		}	
		
		// From 5 s on this block runs every frame. Because it comes last, its
		// worldAccelerationScale overrides the value set above: 0.38 while zhuangtai.QTEpd is
		// true, 0.8 otherwise.
		if(timeccc>5)
		{
			if(zhuangtai.QTEpd)
			{timeqte11+=Time.deltaTime*1.58f;
				if(timeqte11<0.5f)
				{
			for(int a=0;a<clothcc.Length;a++)
			{
				if(clothcc[a].GetComponent<Cloth>().enabled)
				{
					clothcc[a].GetComponent<Cloth>().enabled = false;
					
				}
			}	}
				else{
			for(int a=0;a<clothcc.Length;a++)
			{
				if(clothcc[a].GetComponent<Cloth>().enabled==false)
				{
					clothcc[a].GetComponent<Cloth>().enabled = true;
				}
			}
				}
				
				// An object named fj keeps its cloth off for the whole QTE, overriding the
				// re-enable just above.
				if(gameObject.name=="fj")
				{
			for(int a=0;a<clothcc.Length;a++)
			{
				clothcc[a].GetComponent<Cloth>().enabled = false;
			}	
				}
				
				// Held at 0.58 while the QTE lasts, so the countdown below starts full when the
				// QTE ends.
				timeqte = 0.58f;
				for(int a=0;a<clothcc.Length;a++)
				{
					clothcc[a].GetComponent<Cloth>().worldAccelerationScale = 0.38f;
				}
			}
			else
			{
				// After a QTE, timeqte drains at 1.88 per second, keeping the cloth off for about
				// 0.58/1.88 ≈ 0.31 s before turning it on again. It keeps falling below 0, and it
				// starts at 0, so outside that window the cloth stays enabled.
				timeqte11 = 0;
				timeqte -= Time.deltaTime*1.88f;
				if(timeqte>0)
				{
					for(int a=0;a<clothcc.Length;a++)
					{
						if(clothcc[a].GetComponent<Cloth>().enabled)
						{
							clothcc[a].GetComponent<Cloth>().enabled = false;
						}
					}
				}
				else
				{
					for(int a=0;a<clothcc.Length;a++)
					{
						if(clothcc[a].GetComponent<Cloth>().enabled==false)
						{
							clothcc[a].GetComponent<Cloth>().enabled = true;
						}
					}
				}
				for(int a=0;a<clothcc.Length;a++)
				{
					clothcc[a].GetComponent<Cloth>().worldAccelerationScale = 0.8f;
				}
			}
		}
	}
}
