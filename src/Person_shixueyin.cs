/*
 * Spends the points held in zhuangtai.nuqi_nan1 to start skills on the same GameObject. Each
 * public method checks that enough points remain and that the controller is grounded, and skips if
 * its own attack state is already active. It then switches PersonAnimation_nan1 to attack, resets
 * PersonAttack_nan1.state_yushe and picks an attack state, mostly by caozuo_nan1.zhonglei. Many
 * also move an Animation clip's playhead forward. Finally it takes the cost, sets Time.timeScale
 * to 1 and raises both attack locks on PersonAttack_nan1. Start and Update do nothing, so these
 * methods run only when other code calls them.
 */
using UnityEngine;

/// <summary>
/// Each skill method calls GetComponent every time, so the GameObject needs the components that
/// method uses: CharacterController, PersonAttack_nan1, PersonAnimation_nan1, Animation and often
/// caozuo_nan1 (PersonAttack_hundun for shixue_xixuefanji). If one is missing, GetComponent returns
/// null and the member access throws.
/// </summary>
public class Person_shixueyin : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Costs 66 points and has only a zhonglei 1 branch, which plays the zhouyin_nuhou clip.
	/// </summary>
	public void shixue_nuhou()
	{
		// The threshold and the cost are both 66. With 70 points the skill fires and leaves 4;
		// with 65.9 nothing happens.
		if (zhuangtai.nuqi_nan1 >=(float) (33.0*2.0)){

			if(gameObject.GetComponent<CharacterController>().isGrounded){
				
				// This state check stops repeated calls during an active zhouyin_nuhou from
				// restarting it or spending points again.
				if(gameObject.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhouyin_nuhou){
					
					// The animation state and the preset are set before the zhonglei branch, so
					// they change even when no branch matches.
					gameObject.gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.attack;
					gameObject.gameObject.GetComponent<PersonAttack_nan1>().state_yushe=PersonAttack_nan1.Hero_Attack_yushe.attack0;
					
					// zhonglei selects which state and clip variant is used. Values other than 1
					// leave PersonAttack_nan1.state unchanged here.
					if(gameObject.gameObject.GetComponent<caozuo_nan1>().zhonglei==1){
						
						gameObject.gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.zhouyin_nuhou;
						
						// The playhead only ever moves forward: a clip below 0.05 s jumps to 0.05
						// s, so its first frames are skipped. A clip already past that point is
						// not rewound.
						if(gameObject.gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time<0.05f){
							
							gameObject.gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time=0.05f;
							
						}
						
					}
					
					// The cost is taken after the state is set and equals the threshold, so the
					// pool never drops below zero on this path.
					zhuangtai.nuqi_nan1-=(float)(66.0);
					// Sets Unity's global time scale back to normal speed. This affects every
					// object, not just this character.
					Time.timeScale=1.0f;
					
					// Both locks are raised together on every successful cast here. Clearing them
					// is left to PersonAttack_nan1 or other callers.
					gameObject.GetComponent<PersonAttack_nan1>().attackLock=true;
					gameObject.GetComponent<PersonAttack_nan1>().attackLockjn=true;

				}
			}
		}
	}
	/// <summary>
	/// Costs 100 points. zhonglei 1 plays zhouyin_baozou from at least 0.63 s; zhonglei 2 uses the
	/// _fangli state and plays zhouyin_dieying from at least 0.1 s.
	/// </summary>
	public void shixue_fenshen()
	{
		// 50*2 gives a threshold of 100, which matches the 100 taken further down.
		if (zhuangtai.nuqi_nan1 >= (float)(50.0*2.0)){

			if(gameObject.GetComponent<CharacterController>().isGrounded){
				
				if(gameObject.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhouyin_fenshen){
					
					gameObject.gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.attack;
					gameObject.gameObject.GetComponent<PersonAttack_nan1>().state_yushe=PersonAttack_nan1.Hero_Attack_yushe.attack0;
					
					if(gameObject.gameObject.GetComponent<caozuo_nan1>().zhonglei==1){
						
						gameObject.gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.zhouyin_fenshen;
						
						// This reuses the zhouyin_baozou clip at a later start point.
						// shixue_zhongji starts the same clip at 0.8 s and shixue_yunshi at 0.5 s.
						if(gameObject.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time<0.63f){
							
							gameObject.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time=0.63f;
							
						}
						
						
					}else if(gameObject.gameObject.GetComponent<caozuo_nan1>().zhonglei==2)
					{
						
						gameObject.gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.zhouyin_fenshen_fangli;
						
						if(gameObject.gameObject.GetComponent<Animation>()["zhouyin_dieying"].time<0.1f){
							
							gameObject.gameObject.GetComponent<Animation>()["zhouyin_dieying"].time=0.1f;
							
						}
						
						
					}
					
					zhuangtai.nuqi_nan1-=(float)(100.0);
					Time.timeScale=1.0f;
					
					gameObject.GetComponent<PersonAttack_nan1>().attackLock=true;
					gameObject.GetComponent<PersonAttack_nan1>().attackLockjn=true;					
					
				}
				
			}
		}		
		
	}
	/// <summary>
	/// Has the same structure and the same 100-point cost as shixue_fenshen. zhonglei 1 plays
	/// zhouyin_zhanting from at least 0.6 s; zhonglei 2 plays zhouyin_gaosu from at least 0.2 s.
	/// </summary>
	public void shixue_zanting()
	{
		if (zhuangtai.nuqi_nan1 >= (float)(50.0*2.0)){

			if(gameObject.GetComponent<CharacterController>().isGrounded){
				
				// The guard compares against zhouyin_zanting only, so the zhonglei 2 state
				// zhouyin_zanting_fangli does not block a second cast.
				if(gameObject.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhouyin_zanting){
					
					gameObject.gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.attack;
					gameObject.gameObject.GetComponent<PersonAttack_nan1>().state_yushe=PersonAttack_nan1.Hero_Attack_yushe.attack0;
					
					if(gameObject.gameObject.GetComponent<caozuo_nan1>().zhonglei==1){
						
						gameObject.gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.zhouyin_zanting;
						
						if(gameObject.gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time<0.6f){
							
							gameObject.gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time=0.6f;
							
						}
						
					}else if(gameObject.gameObject.GetComponent<caozuo_nan1>().zhonglei==2)
					{
						
						gameObject.gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.zhouyin_zanting_fangli;
						
						if(gameObject.gameObject.GetComponent<Animation>()["zhouyin_gaosu"].time<0.2f){
							
							gameObject.gameObject.GetComponent<Animation>()["zhouyin_gaosu"].time=0.2f;
							
						}
						
					}
					
					zhuangtai.nuqi_nan1-=(float)(100.0);
					Time.timeScale=1.0f;
					
					gameObject.GetComponent<PersonAttack_nan1>().attackLock=true;
					gameObject.GetComponent<PersonAttack_nan1>().attackLockjn=true;
					
				}
				
			}
		}
		
	}	
	/// <summary>
	/// The cheapest of the zhonglei-gated skills: it needs and spends 30 points and has only a
	/// zhonglei 1 branch.
	/// </summary>
	public void shixue_zhongji()
	{
		if (zhuangtai.nuqi_nan1 >= (float)(15.0*2.0)){

			if(gameObject.GetComponent<CharacterController>().isGrounded){
				
				if(gameObject.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhouyin_zhongji){
					
					gameObject.gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.attack;
					gameObject.gameObject.GetComponent<PersonAttack_nan1>().state_yushe=PersonAttack_nan1.Hero_Attack_yushe.attack0;
					
					if(gameObject.gameObject.GetComponent<caozuo_nan1>().zhonglei==1){
						
						gameObject.gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.zhouyin_zhongji;
						
						if(gameObject.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time<0.8f){
							
							gameObject.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time=0.8f;
							
						}
						
						
					}
					zhuangtai.nuqi_nan1-=(float)(30.0);
					Time.timeScale=1.0f;
					
					gameObject.GetComponent<PersonAttack_nan1>().attackLock=true;
					gameObject.GetComponent<PersonAttack_nan1>().attackLockjn=true;
					
				}
				
			}
		}
	}	
	/// <summary>
	/// Costs 100 points and also writes zhuangtai.baozou from the level in zhuangtai.shixue_baozou.
	/// </summary>
	public void shixue_baozou()
	{
		if (zhuangtai.nuqi_nan1 >= (float)(50.0*2.0)){
			if(gameObject.GetComponent<CharacterController>().isGrounded){
				if(gameObject.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhouyin_baozou){
					
					gameObject.gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.attack;
					gameObject.gameObject.GetComponent<PersonAttack_nan1>().state_yushe=PersonAttack_nan1.Hero_Attack_yushe.attack0;
					
					if(gameObject.gameObject.GetComponent<caozuo_nan1>().zhonglei==1){
						
						gameObject.gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.zhouyin_baozou;
						
					}else if(gameObject.gameObject.GetComponent<caozuo_nan1>().zhonglei==2)
					{
						
						gameObject.gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.zhouyin_baozou_fangli;
						// Unlike the other skills, this sets the time unconditionally, so
						// zhouyin_xueyong can be pulled back to 0.5 s as well as pushed forward.
						gameObject.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time=0.5f;
						
					}
					
					// This is the same as subtracting 100: the float cast applies to 50.0 before
					// the multiply by 2.
					zhuangtai.nuqi_nan1=zhuangtai.nuqi_nan1-(float)50.0*2;
					
					// Levels 1 to 5 map to 8 to 12 (level 3 gives 10). Any other value, including
					// 0 or 6, falls through to 12.
					if(zhuangtai.shixue_baozou==1){
						zhuangtai.baozou = 8f;
					}else if(zhuangtai.shixue_baozou==2)
					{
						zhuangtai.baozou = 9f;
					}else if(zhuangtai.shixue_baozou==3)
					{
						zhuangtai.baozou = 10f;
					}else if(zhuangtai.shixue_baozou==4)
					{
						zhuangtai.baozou = 11f;
					}else if(zhuangtai.shixue_baozou==5)
					{
						zhuangtai.baozou = 12f;
					}else
					{
						zhuangtai.baozou = 12f;
					}
					
					// When zhuangtai.cjname is exactly "sence_xu", this overrides the level-based
					// value with 38, whatever the level.
					if(zhuangtai.cjname== "sence_xu")
					{
						zhuangtai.baozou = 38f;
					}
					
					
					Time.timeScale=1.0f;
					
					gameObject.GetComponent<PersonAttack_nan1>().attackLock=true;
					gameObject.GetComponent<PersonAttack_nan1>().attackLockjn=true;
				}
			}
		}
	}	
	/// <summary>
	/// Needs 99 points, 50*2-1, so exactly 99 is enough and leaves 0. It also sets the clip time
	/// outright to 0.3 s in both branches.
	/// </summary>
	public void shixue_dazhao()
	{
		if (zhuangtai.nuqi_nan1 >=(float)(50.0*2.0-1.0)){
			if(gameObject.GetComponent<CharacterController>().isGrounded){
				
				// The guard checks only dazhao1_2, so an active dazhao1_2_fangli does not stop
				// another cast.
				if(gameObject.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.dazhao1_2){
					
					gameObject.gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.attack;
					gameObject.gameObject.GetComponent<PersonAttack_nan1>().state_yushe=PersonAttack_nan1.Hero_Attack_yushe.attack0;
					
					if(gameObject.gameObject.GetComponent<caozuo_nan1>().zhonglei==1){
						
						gameObject.gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.dazhao1_2;
						gameObject.gameObject.GetComponent<Animation>()["dazhao"].time=0.3f;
						
					}else if(gameObject.gameObject.GetComponent<caozuo_nan1>().zhonglei==2)
					{
						
						gameObject.gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.dazhao1_2_fangli;
						gameObject.gameObject.GetComponent<Animation>()["zhouyindiehai1"].time=0.3f;
						
					}
					
					
					Time.timeScale=1.0f;
					// Here the cost is taken after the time scale reset. The order makes no
					// difference, because neither step reads the other.
					zhuangtai.nuqi_nan1-=(float)(50.0*2.0-1.0);
					
					gameObject.GetComponent<PersonAttack_nan1>().attackLock=true;
					gameObject.GetComponent<PersonAttack_nan1>().attackLockjn=true;
					
				}
				
			}
		}

	}	
	/// <summary>
	/// Acts through the PersonAttack_hundun component and the animation on its hundun object. It
	/// has no grounded check, and it does not touch PersonAnimation_nan1 or the attack locks.
	/// </summary>
	public void shixue_xixuefanji()
	{
		// Uses a strict greater-than comparison: with exactly 38 points nothing happens, while
		// 38.5 passes and leaves 0.5. zhuangtai.life_nan1 must also be positive.
		if(zhuangtai.nuqi_nan1>(float)38.0 && zhuangtai.life_nan1>0 && gameObject.GetComponent<PersonAttack_hundun>().state!=PersonAttack_hundun.Hero_Attack.attackzhong1){
			
			
			
			zhuangtai.nuqi_nan1-=(float)(38.0);
			gameObject.GetComponent<PersonAttack_hundun>().state=PersonAttack_hundun.Hero_Attack.attackzhong1;
			
			
			// Clamps the hundun_zhonggongji playhead up to 0.06 s on the hundun object's
			// Animation, not on this GameObject's.
			if(gameObject.GetComponent<PersonAttack_hundun>().hundun.GetComponent<Animation>()["hundun_zhonggongji"].time<0.06f){
				
				gameObject.GetComponent<PersonAttack_hundun>().hundun.GetComponent<Animation>()["hundun_zhonggongji"].time=0.06f;
				
			}
			
			
			
		}
	}	
	/// <summary>
	/// Costs 75 points (50*1.5). It needs no zhonglei check and always sets zhouyin_fanghu.
	/// </summary>
	public void shixue_hudun()
	{
		if (zhuangtai.nuqi_nan1 >= (float)(50.0*1.5)){
			if(gameObject.GetComponent<CharacterController>().isGrounded){
				
				
				if(gameObject.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhouyin_fanghu){
					gameObject.gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.attack;
					gameObject.gameObject.GetComponent<PersonAttack_nan1>().state_yushe=PersonAttack_nan1.Hero_Attack_yushe.attack0;
					gameObject.gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.zhouyin_fanghu;
					// Starts zhouyin_zhanting at 0.86 s at the earliest, the same offset
					// shixue_pomu uses.
					if(gameObject.gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time<0.86f){
						gameObject.gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time=0.86f;
					}
					Time.timeScale=1.0f;
					gameObject.GetComponent<PersonAttack_nan1>().attackLock=true;
					gameObject.GetComponent<PersonAttack_nan1>().attackLockjn=true;
					// The points are deducted last, after the locks are set. The threshold was
					// checked beforehand, so 75 remains affordable.
					zhuangtai.nuqi_nan1-=(float)(50.0*1.5f);}
			}
		}
	}	
	/// <summary>
	/// Needs and spends 30 points. It shares zhouyin_zhanting and its 0.86 s start with
	/// shixue_hudun but sets the zhouyin_pomu state.
	/// </summary>
	public void shixue_pomu()
	{
		if (zhuangtai.nuqi_nan1 >= (float)(15.0*2.0)){
			if(gameObject.GetComponent<CharacterController>().isGrounded){
				
				
				if(gameObject.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhouyin_pomu){
					
					gameObject.gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.attack;
					gameObject.gameObject.GetComponent<PersonAttack_nan1>().state_yushe=PersonAttack_nan1.Hero_Attack_yushe.attack0;
					gameObject.gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.zhouyin_pomu;
					
					if(gameObject.gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time<0.86f){
						
						gameObject.gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time=0.86f;
						
					}
					
					Time.timeScale=1.0f;
					
					gameObject.GetComponent<PersonAttack_nan1>().attackLock=true;
					gameObject.GetComponent<PersonAttack_nan1>().attackLockjn=true;
					
					zhuangtai.nuqi_nan1-=(float)(15.0*2.0f);
					
				}
				
				
			}
		}
	}	
	/// <summary>
	/// Costs 40 points (20*2) and plays zhouyin_zhanting from at least 0.55 s, with no zhonglei
	/// branching.
	/// </summary>
	public void shixue_jiguang()
	{
		if (zhuangtai.nuqi_nan1 >= (float)(20.0*2.0)){
			if(gameObject.GetComponent<CharacterController>().isGrounded){
				if(gameObject.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhouyin_jiguang){
					gameObject.gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.attack;
					gameObject.gameObject.GetComponent<PersonAttack_nan1>().state_yushe=PersonAttack_nan1.Hero_Attack_yushe.attack0;
					gameObject.gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.zhouyin_jiguang;
					if(gameObject.gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time<0.55f){
						
						gameObject.gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time=0.55f;
						
					}
					Time.timeScale=1.0f;
					gameObject.GetComponent<PersonAttack_nan1>().attackLock=true;
					gameObject.GetComponent<PersonAttack_nan1>().attackLockjn=true;
					zhuangtai.nuqi_nan1-=(float)(20.0*2.0f);
					
					
				}
				
				
			}
		}
	}	
	/// <summary>
	/// The only skill with an airborne path. On the ground it uses zhouyin_yanshizhadan and the
	/// dmyuancheng_feibiao clip; in the air it uses zhouyin_yanshizhadankong and feibiao_kongzhong.
	/// Each path costs 30.
	/// </summary>
	public void shixue_yanshizhadan()
	{
		if (zhuangtai.nuqi_nan1 >= (float)(15.0*2.0)){
			if(gameObject.GetComponent<CharacterController>().isGrounded){
				
				
				if(gameObject.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadan){
					
					gameObject.gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.attack;
					gameObject.gameObject.GetComponent<PersonAttack_nan1>().state_yushe=PersonAttack_nan1.Hero_Attack_yushe.attack0;
					gameObject.gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadan;
					
					// This is set outright rather than clamped, so a second cast would restart the
					// clip at 0.358 s. The state guard above prevents that while the state stays
					// active.
					gameObject.gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time=0.358f;
					
					Time.timeScale=1.0f;
					
					gameObject.GetComponent<PersonAttack_nan1>().attackLock=true;
					gameObject.GetComponent<PersonAttack_nan1>().attackLockjn=true;
					
					zhuangtai.nuqi_nan1-=(float)(15.0*2.0f);
					
					
				}
				
				
			}else{
				
				
				// This runs when isGrounded is false and checks its own airborne state, so the
				// ground and air variants do not block each other.
				if(gameObject.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadankong){
					
					gameObject.gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.attack;
					gameObject.gameObject.GetComponent<PersonAttack_nan1>().state_yushe=PersonAttack_nan1.Hero_Attack_yushe.attack0;
					gameObject.gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.zhouyin_yanshizhadankong;
					
					// Sets feibiao_kongzhong outright to 0.01 s, close to the start of the clip.
					gameObject.gameObject.GetComponent<Animation>()["feibiao_kongzhong"].time=0.01f;
					
					Time.timeScale=1.0f;
					
					gameObject.GetComponent<PersonAttack_nan1>().attackLock=true;
					gameObject.GetComponent<PersonAttack_nan1>().attackLockjn=true;
					
					zhuangtai.nuqi_nan1-=(float)(15.0*2.0f);
					
					
				}
				
				
			}
			
		}
	}	
	/// <summary>
	/// Costs 50 points (25*2) and plays zhouyin_baozou from at least 0.5 s.
	/// </summary>
	public void shixue_yunshi()
	{
		if (zhuangtai.nuqi_nan1 >= (float)(25.0*2.0)){
			if(gameObject.GetComponent<CharacterController>().isGrounded){
				
				
				if(gameObject.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhouyin_yunshi){
					
					gameObject.gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.attack;
					gameObject.gameObject.GetComponent<PersonAttack_nan1>().state_yushe=PersonAttack_nan1.Hero_Attack_yushe.attack0;
					gameObject.gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.zhouyin_yunshi;
					
					if(gameObject.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time<0.5f){
						
						gameObject.gameObject.GetComponent<Animation>()["zhouyin_baozou"].time=0.5f;
						
					}
					
					
					Time.timeScale=1.0f;
					
					gameObject.GetComponent<PersonAttack_nan1>().attackLock=true;
					gameObject.GetComponent<PersonAttack_nan1>().attackLockjn=true;
					
					zhuangtai.nuqi_nan1-=(float)(25.0*2.0f);
					
					
				}
				
				
			}
		}
	}	
	/// <summary>
	/// Mirrors shixue_nuhou, using the same clip and the same 0.05 s start, but sets zhouyin_xishou
	/// and costs 65 instead of 66.
	/// </summary>
	public void shixue_xishou()
	{
		// The threshold and the cost are both 65, so the remaining points can reach exactly zero
		// but never go below it.
		if (zhuangtai.nuqi_nan1 >= (float)(65.0)){
			if(gameObject.GetComponent<CharacterController>().isGrounded){
				
				if(gameObject.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhouyin_xishou){
					
					gameObject.gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.attack;
					gameObject.gameObject.GetComponent<PersonAttack_nan1>().state_yushe=PersonAttack_nan1.Hero_Attack_yushe.attack0;
					
					if(gameObject.gameObject.GetComponent<caozuo_nan1>().zhonglei==1){
						gameObject.gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.zhouyin_xishou;
						if(gameObject.gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time<0.05f){
							gameObject.gameObject.GetComponent<Animation>()["zhouyin_nuhou"].time=0.05f;
							
						}
					}
					zhuangtai.nuqi_nan1-=(float)(65.0);
					
					Time.timeScale=1.0f;
					
					gameObject.GetComponent<PersonAttack_nan1>().attackLock=true;
					gameObject.GetComponent<PersonAttack_nan1>().attackLockjn=true;
				}
			}
		}
	}
	
	/// <summary>
	/// Spends no points. Instead it needs zhuangtai.jiu to be above zero, and it never reduces
	/// zhuangtai.jiu here.
	/// </summary>
	public void shixue_jiu()
	{
		
		// Grounded and state checks come before the jiu check, so the message below appears only
		// when the character is grounded and not already in hejiu.
		if(gameObject.GetComponent<CharacterController>().isGrounded){
			if(gameObject.gameObject.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.hejiu){
				
				// No time scale change, attack locks or animation time are set on this path. Only
				// the animation state, the preset and hejiu are applied.
				if(zhuangtai.jiu>0)
				{
					gameObject.gameObject.GetComponent<PersonAnimation_nan1>().state=PersonAnimation_nan1.Hero_State.attack;
					gameObject.gameObject.GetComponent<PersonAttack_nan1>().state_yushe=PersonAttack_nan1.Hero_Attack_yushe.attack0;
					
					gameObject.gameObject.GetComponent<PersonAttack_nan1>().state=PersonAttack_nan1.Hero_Attack.hejiu;
					
					
					
				}else{
					// When zhuangtai.jiu is zero or less, a message box is shown through
					// ralretix.MsgBoxMgr.ShowMsg_0Btn instead of starting the action.
					ralretix.MsgBoxMgr.ShowMsg_0Btn("缺少一壶酒", null, -1, true);
				}
			}
		}
		
		
	}
}
