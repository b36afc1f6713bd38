/*
 * Runs the character's hit-reaction states, one step per call. Each method plays or cross-fades a
 * reaction clip and, while the clip is in its first 0.2 seconds and caozuo_nan1 is enabled, zeroes
 * the shared lianjicc combo and score values. It then writes per-step displacements into
 * PersonAnimation_nan1.movey and movez, picked by which time window the clip is in. Once the clip
 * passes its length minus a margin minus fps.ccyanchi, it sets state to hit0 and hands
 * PersonAnimation_nan1 back to idle or attack, or, after the airborne hit, moves on to hit2_1 or
 * die1. Nothing here waits, so each reaction only advances as the clip's own time advances between
 * calls.
 */
using UnityEngine;
using ralretix;

public partial class PersonHit_nan1 : MonoBehaviour
{
	/// <summary>
	/// Picks the reaction from caozuo_nan1.zhonglei. For 1, a frontal hit (hit_zhengmianpd) picks
	/// the clip by hit_num 0, 1 or 2, and a non-frontal hit always uses beiji04new. For 2,
	/// dimianshouji plays. Any other zhonglei, or a frontal hit_num outside 0 to 2, changes
	/// nothing, and state stays as it was.
	/// </summary>
	private void hit1()
	{
		if (GetComponent<caozuo_nan1>().zhonglei == 1)
		{
			if (hit_zhengmianpd)
			{
				if (hit_num == 0)
				{
					// The cross-fade is issued on every call. The time checks below read this
					// clip's time, so they assume the clip keeps running from one call to the
					// next.
					this.GetComponent<Animation>().CrossFade("beiji03new", 0.058f);
					// The reset repeats on each call during the first 0.2 seconds of the clip.
					// With caozuo_nan1 disabled the combo values are left alone, but the reaction
					// still plays.
					if (this.GetComponent<Animation>()["beiji03new"].time < 0.2f && base.GetComponent<caozuo_nan1>().enabled)
					{
						global::lianjicc.lianji = 0;
						global::lianjicc.lianjidjs = 0.0f;
						global::lianjicc.pingfen = 0.0f;
						global::lianjicc.pingjiatime = 0.0f;
					}
					// A constant downward push scaled by frame time. For example, with deltaTime
					// 0.02 movey is -0.1 on each call, whatever the clip time.
					GetComponent<PersonAnimation_nan1>().movey = 0f - Time.deltaTime * 5f;
					if (!beiwanjiada)
					{
						// Speed is scaled by zhuangtai.shijianzanting_shadan. If that factor is 0
						// the clip stops advancing, so the exit test never passes and the
						// character stays in this state.
						this.GetComponent<Animation>()["beiji03new"].speed = 1f * global::zhuangtai.shijianzanting_shadan;
						// Windows push backward (negative movez) by z×1, then z×2, then z×1. With
						// z = 10 and deltaTime 0.02 that gives -0.2, then -0.4, then -0.2. Between
						// 0.25 and 0.35, and at exact boundary times such as 0.5, the strict
						// comparisons fall through to zero movement.
						if (this.GetComponent<Animation>()["beiji03new"].time > 0.1f && this.GetComponent<Animation>()["beiji03new"].time < 0.25f)
						{
							GetComponent<PersonAnimation_nan1>().movez = 0f - Time.deltaTime * z * 1f;
						}
						else if (this.GetComponent<Animation>()["beiji03new"].time > 0.35f && this.GetComponent<Animation>()["beiji03new"].time < 0.5f)
						{
							GetComponent<PersonAnimation_nan1>().movez = 0f - Time.deltaTime * z * 2f;
						}
						else if (this.GetComponent<Animation>()["beiji03new"].time > 0.5f && this.GetComponent<Animation>()["beiji03new"].time < 0.65f)
						{
							GetComponent<PersonAnimation_nan1>().movez = 0f - Time.deltaTime * z * 1f;
						}
						else
						{
							GetComponent<PersonAnimation_nan1>().movez = 0f;
						}
						// Exit margin is 0.3 seconds plus fps.ccyanchi. With length 1.0 and
						// ccyanchi 0.05 the reaction ends once time exceeds 0.65. If the margins
						// reach the clip length, the threshold drops below zero and the first call
						// already exits.
						if ((float)this.GetComponent<Animation>()["beiji03new"].time > (float)this.GetComponent<Animation>()["beiji03new"].length - 0.3f - fps.ccyanchi)
						{
							state = Hero_Hit.hit0;
							GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
						}
					}
					else
					{
						// With beiwanjiada set, the clip runs at full speed for its first 0.2
						// seconds, then at 0.66. The rest of the clip therefore takes about 1.5
						// times as long in real time.
						if ((float)this.GetComponent<Animation>()["beiji03new"].time < 0.2f)
						{
							this.GetComponent<Animation>()["beiji03new"].speed = 1f * global::zhuangtai.shijianzanting_shadan;
						}
						else
						{
							this.GetComponent<Animation>()["beiji03new"].speed = 0.66f * global::zhuangtai.shijianzanting_shadan;
						}
						// Same windows as the other branch, but the two later pushes are halved.
						// The exit margin below is 0.1 instead of 0.3, so more of the slowed clip
						// plays before control returns.
						if (this.GetComponent<Animation>()["beiji03new"].time > 0.1f && this.GetComponent<Animation>()["beiji03new"].time < 0.25f)
						{
							GetComponent<PersonAnimation_nan1>().movez = 0f - Time.deltaTime * z * 1f;
						}
						else if (this.GetComponent<Animation>()["beiji03new"].time > 0.35f && this.GetComponent<Animation>()["beiji03new"].time < 0.5f)
						{
							// z×2×0.5 works out to z×1. With z = 10 and deltaTime 0.02 this is
							// -0.2 instead of -0.4.
							GetComponent<PersonAnimation_nan1>().movez = 0f - Time.deltaTime * z * 2f * 0.5f;
						}
						else if (this.GetComponent<Animation>()["beiji03new"].time > 0.5f && this.GetComponent<Animation>()["beiji03new"].time < 0.65f)
						{
							GetComponent<PersonAnimation_nan1>().movez = 0f - Time.deltaTime * z * 1f * 0.5f;
						}
						else
						{
							GetComponent<PersonAnimation_nan1>().movez = 0f;
						}
						if ((float)this.GetComponent<Animation>()["beiji03new"].time > (float)this.GetComponent<Animation>()["beiji03new"].length - 0.1f - fps.ccyanchi)
						{
							state = Hero_Hit.hit0;
							GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
						}
					}
				}
				else if (hit_num == 1)
				{
					// beiji01new uses two windows that meet at 0.25. At exactly 0.25 neither
					// strict test matches, so movez is 0 for that call.
					this.GetComponent<Animation>().CrossFade("beiji01new", 0.058f);
					if (this.GetComponent<Animation>()["beiji01new"].time < 0.2f && base.GetComponent<caozuo_nan1>().enabled)
					{
						global::lianjicc.lianji = 0;
						global::lianjicc.lianjidjs = 0.0f;
						global::lianjicc.pingfen = 0.0f;
						global::lianjicc.pingjiatime = 0.0f;
					}
					GetComponent<PersonAnimation_nan1>().movey = 0f - Time.deltaTime * 5f;
					if (!beiwanjiada)
					{
						this.GetComponent<Animation>()["beiji01new"].speed = 1f * global::zhuangtai.shijianzanting_shadan;
						// Backward push of z×1 until 0.25, then z×2 until 0.4, then none.
						if (this.GetComponent<Animation>()["beiji01new"].time > 0.1f && this.GetComponent<Animation>()["beiji01new"].time < 0.25f)
						{
							GetComponent<PersonAnimation_nan1>().movez = 0f - Time.deltaTime * z * 1f;
						}
						else if (this.GetComponent<Animation>()["beiji01new"].time > 0.25f && this.GetComponent<Animation>()["beiji01new"].time < 0.4f)
						{
							GetComponent<PersonAnimation_nan1>().movez = 0f - Time.deltaTime * z * 2f;
						}
						else
						{
							GetComponent<PersonAnimation_nan1>().movez = 0f;
						}
						if ((float)this.GetComponent<Animation>()["beiji01new"].time > (float)this.GetComponent<Animation>()["beiji01new"].length - 0.3f - fps.ccyanchi)
						{
							state = Hero_Hit.hit0;
							GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
						}
					}
					else
					{
						// The beiwanjiada variant uses the same 0.2-second full-speed start and
						// 0.66 slow-down as the other frontal clips.
						if ((float)this.GetComponent<Animation>()["beiji01new"].time < 0.2f)
						{
							this.GetComponent<Animation>()["beiji01new"].speed = 1f * global::zhuangtai.shijianzanting_shadan;
						}
						else
						{
							this.GetComponent<Animation>()["beiji01new"].speed = 0.66f * global::zhuangtai.shijianzanting_shadan;
						}
						if (this.GetComponent<Animation>()["beiji01new"].time > 0.1f && this.GetComponent<Animation>()["beiji01new"].time < 0.25f)
						{
							GetComponent<PersonAnimation_nan1>().movez = 0f - Time.deltaTime * z * 1f;
						}
						else if (this.GetComponent<Animation>()["beiji01new"].time > 0.25f && this.GetComponent<Animation>()["beiji01new"].time < 0.4f)
						{
							GetComponent<PersonAnimation_nan1>().movez = 0f - Time.deltaTime * z * 2f * 0.5f;
						}
						else
						{
							GetComponent<PersonAnimation_nan1>().movez = 0f;
						}
						if ((float)this.GetComponent<Animation>()["beiji01new"].time > (float)this.GetComponent<Animation>()["beiji01new"].length - 0.1f - fps.ccyanchi)
						{
							state = Hero_Hit.hit0;
							GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
						}
					}
				}
				else if (hit_num == 2)
				{
					// beiji02new follows exactly the same windows, speeds and margins as the
					// hit_num 1 case. Only the clip name differs.
					this.GetComponent<Animation>().CrossFade("beiji02new", 0.058f);
					if (this.GetComponent<Animation>()["beiji02new"].time < 0.2f && base.GetComponent<caozuo_nan1>().enabled)
					{
						global::lianjicc.lianji = 0;
						global::lianjicc.lianjidjs = 0.0f;
						global::lianjicc.pingfen = 0.0f;
						global::lianjicc.pingjiatime = 0.0f;
					}
					GetComponent<PersonAnimation_nan1>().movey = 0f - Time.deltaTime * 5f;
					if (!beiwanjiada)
					{
						this.GetComponent<Animation>()["beiji02new"].speed = 1f * global::zhuangtai.shijianzanting_shadan;
						if (this.GetComponent<Animation>()["beiji02new"].time > 0.1f && this.GetComponent<Animation>()["beiji02new"].time < 0.25f)
						{
							GetComponent<PersonAnimation_nan1>().movez = 0f - Time.deltaTime * z * 1f;
						}
						else if (this.GetComponent<Animation>()["beiji02new"].time > 0.25f && this.GetComponent<Animation>()["beiji02new"].time < 0.4f)
						{
							GetComponent<PersonAnimation_nan1>().movez = 0f - Time.deltaTime * z * 2f;
						}
						else
						{
							GetComponent<PersonAnimation_nan1>().movez = 0f;
						}
						if ((float)this.GetComponent<Animation>()["beiji02new"].time > (float)this.GetComponent<Animation>()["beiji02new"].length - 0.3f - fps.ccyanchi)
						{
							state = Hero_Hit.hit0;
							GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
						}
					}
					else
					{
						if ((float)this.GetComponent<Animation>()["beiji02new"].time < 0.2f)
						{
							this.GetComponent<Animation>()["beiji02new"].speed = 1f * global::zhuangtai.shijianzanting_shadan;
						}
						else
						{
							this.GetComponent<Animation>()["beiji02new"].speed = 0.66f * global::zhuangtai.shijianzanting_shadan;
						}
						if (this.GetComponent<Animation>()["beiji02new"].time > 0.1f && this.GetComponent<Animation>()["beiji02new"].time < 0.25f)
						{
							GetComponent<PersonAnimation_nan1>().movez = 0f - Time.deltaTime * z * 1f;
						}
						else if (this.GetComponent<Animation>()["beiji02new"].time > 0.25f && this.GetComponent<Animation>()["beiji02new"].time < 0.4f)
						{
							GetComponent<PersonAnimation_nan1>().movez = 0f - Time.deltaTime * z * 2f * 0.5f;
						}
						else
						{
							GetComponent<PersonAnimation_nan1>().movez = 0f;
						}
						if ((float)this.GetComponent<Animation>()["beiji02new"].time > (float)this.GetComponent<Animation>()["beiji02new"].length - 0.1f - fps.ccyanchi)
						{
							state = Hero_Hit.hit0;
							GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
						}
					}
				}
			}
			else
			{
				// The non-frontal reaction pushes with positive movez, the opposite sign of the
				// frontal clips. On the first call the clip time is still 0, which fails the
				// strict "> 0f" test, so no push happens that step.
				this.GetComponent<Animation>().CrossFade("beiji04new", 0.058f);
				if (this.GetComponent<Animation>()["beiji04new"].time < 0.2f && base.GetComponent<caozuo_nan1>().enabled)
				{
					global::lianjicc.lianji = 0;
					global::lianjicc.lianjidjs = 0.0f;
					global::lianjicc.pingfen = 0.0f;
					global::lianjicc.pingjiatime = 0.0f;
				}
				GetComponent<PersonAnimation_nan1>().movey = 0f - Time.deltaTime * 5f;
				if (!beiwanjiada)
				{
					this.GetComponent<Animation>()["beiji04new"].speed = 1f * global::zhuangtai.shijianzanting_shadan;
					// With z = 10 and deltaTime 0.02, movez is 0.5 up to 0.25 seconds, then 0.24
					// up to 0.35 seconds.
					if (this.GetComponent<Animation>()["beiji04new"].time > 0f && this.GetComponent<Animation>()["beiji04new"].time < 0.25f)
					{
						GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * z * 2.5f;
					}
					else if (this.GetComponent<Animation>()["beiji04new"].time > 0.25f && this.GetComponent<Animation>()["beiji04new"].time < 0.35f)
					{
						GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * z * 1.2f;
					}
					else
					{
						GetComponent<PersonAnimation_nan1>().movez = 0f;
					}
					if ((float)this.GetComponent<Animation>()["beiji04new"].time > (float)this.GetComponent<Animation>()["beiji04new"].length - 0.3f - fps.ccyanchi)
					{
						state = Hero_Hit.hit0;
						GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
					}
				}
				else
				{
					// Same slow-down scheme as the frontal clips when beiwanjiada is set.
					if ((float)this.GetComponent<Animation>()["beiji04new"].time < 0.2f)
					{
						this.GetComponent<Animation>()["beiji04new"].speed = 1f * global::zhuangtai.shijianzanting_shadan;
					}
					else
					{
						this.GetComponent<Animation>()["beiji04new"].speed = 0.66f * global::zhuangtai.shijianzanting_shadan;
					}
					if (this.GetComponent<Animation>()["beiji04new"].time > 0f && this.GetComponent<Animation>()["beiji04new"].time < 0.25f)
					{
						GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * z * 2.5f;
					}
					else if (this.GetComponent<Animation>()["beiji04new"].time > 0.25f && this.GetComponent<Animation>()["beiji04new"].time < 0.35f)
					{
						// Only this second window is halved, giving z×0.6. The first window keeps
						// its full 2.5 factor in both branches.
						GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * z * 1.2f * 0.5f;
					}
					else
					{
						GetComponent<PersonAnimation_nan1>().movez = 0f;
					}
					if ((float)this.GetComponent<Animation>()["beiji04new"].time > (float)this.GetComponent<Animation>()["beiji04new"].length - 0.1f - fps.ccyanchi)
					{
						state = Hero_Hit.hit0;
						GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
					}
				}
			}
		}
		else if (GetComponent<caozuo_nan1>().zhonglei == 2)
		{
			// zhonglei 2 uses Play instead of CrossFade. It ignores hit_zhengmianpd, hit_num and
			// beiwanjiada.
			this.GetComponent<Animation>().Play("dimianshouji");
			if (this.GetComponent<Animation>()["dimianshouji"].time < 0.2f && base.GetComponent<caozuo_nan1>().enabled)
			{
				global::lianjicc.lianji = 0;
				global::lianjicc.lianjidjs = 0.0f;
				global::lianjicc.pingfen = 0.0f;
				global::lianjicc.pingjiatime = 0.0f;
			}
			GetComponent<PersonAnimation_nan1>().movey = 0f - Time.deltaTime * 5f;
			// Backward push of z×1.2 until 0.3 seconds, z×0.6 until 0.5, and z×0.3 until 0.6.
			if (this.GetComponent<Animation>()["dimianshouji"].time > 0f && this.GetComponent<Animation>()["dimianshouji"].time < 0.3f)
			{
				// Speed is reassigned only in the first two windows. After 0.5 seconds the clip
				// keeps its last speed, so later changes to shijianzanting_shadan are not picked
				// up.
				this.GetComponent<Animation>()["dimianshouji"].speed = 1f * global::zhuangtai.shijianzanting_shadan;
				GetComponent<PersonAnimation_nan1>().movez = 0f - Time.deltaTime * z * 2f * 0.6f;
			}
			else if (this.GetComponent<Animation>()["dimianshouji"].time > 0.3f && this.GetComponent<Animation>()["dimianshouji"].time < 0.5f)
			{
				this.GetComponent<Animation>()["dimianshouji"].speed = 1f * global::zhuangtai.shijianzanting_shadan;
				GetComponent<PersonAnimation_nan1>().movez = 0f - Time.deltaTime * z * 0.6f;
			}
			else if (this.GetComponent<Animation>()["dimianshouji"].time > 0.5f && this.GetComponent<Animation>()["dimianshouji"].time < 0.6f)
			{
				GetComponent<PersonAnimation_nan1>().movez = 0f - Time.deltaTime * z * 0.5f * 0.6f;
			}
			else
			{
				GetComponent<PersonAnimation_nan1>().movez = 0f;
			}
			// Exit margin here is 0.2 seconds plus fps.ccyanchi.
			if ((float)this.GetComponent<Animation>()["dimianshouji"].time > (float)this.GetComponent<Animation>()["dimianshouji"].length - 0.2f - fps.ccyanchi)
			{
				state = Hero_Hit.hit0;
				GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			}
		}
	}
	/// <summary>
	/// Handles zhonglei 1 only; any other value leaves state unchanged. The "hit" clip is started
	/// on both PersonAnimation_nan1.qiboss and qifj, but all timing checks read qiboss's clip.
	/// </summary>
	private void hit1_qiboss()
	{
		if (GetComponent<caozuo_nan1>().zhonglei == 1)
		{
			GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>().Play("hit");
			GetComponent<PersonAnimation_nan1>().qifj.GetComponent<Animation>().Play("hit");
			if (GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["hit"].time < 0.2f && base.GetComponent<caozuo_nan1>().enabled)
			{
				global::lianjicc.lianji = 0;
				global::lianjicc.lianjidjs = 0.0f;
				global::lianjicc.pingfen = 0.0f;
				global::lianjicc.pingjiatime = 0.0f;
			}
			GetComponent<PersonAnimation_nan1>().movey = 0f - Time.deltaTime * 5f;
			// No horizontal displacement is applied during this reaction: movez is zero at every
			// clip time.
			if (GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["hit"].time > 0f && GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["hit"].time < 0.4f)
			{
				GetComponent<PersonAnimation_nan1>().movez = 0f;
			}
			else
			{
				GetComponent<PersonAnimation_nan1>().movez = 0f;
			}
			// The exit margin is 0.38 seconds plus fps.ccyanchi, the largest in this file, so
			// control returns earliest relative to the clip's end.
			if ((float)GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["hit"].time > (float)GetComponent<PersonAnimation_nan1>().qiboss.GetComponent<Animation>()["hit"].length - 0.38f - fps.ccyanchi)
			{
				state = Hero_Hit.hit0;
				GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			}
		}
	}
	/// <summary>
	/// Both zhonglei 1 and 2 run identical steps; other values do nothing. Unlike hit1, the speed
	/// and push are not scaled by shijianzanting_shadan or z.
	/// </summary>
	private void hit_xiahua()
	{
		if (GetComponent<caozuo_nan1>().zhonglei == 1)
		{
			this.GetComponent<Animation>().Play("xiahua_hit");
			if (this.GetComponent<Animation>()["xiahua_hit"].time < 0.2f && base.GetComponent<caozuo_nan1>().enabled)
			{
				global::lianjicc.lianji = 0;
				global::lianjicc.lianjidjs = 0.0f;
				global::lianjicc.pingfen = 0.0f;
				global::lianjicc.pingjiatime = 0.0f;
			}
			GetComponent<PersonAnimation_nan1>().movey = 0f - Time.deltaTime * 5f;
			// For the first 0.5 seconds the character moves forward at a fixed 3 units per second.
			// With deltaTime 0.02, movez is 0.06.
			if (this.GetComponent<Animation>()["xiahua_hit"].time > 0f && this.GetComponent<Animation>()["xiahua_hit"].time < 0.5f)
			{
				this.GetComponent<Animation>()["xiahua_hit"].speed = 1f;
				GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3f;
			}
			else
			{
				GetComponent<PersonAnimation_nan1>().movez = 0f;
			}
			// On finishing, this reaction leads straight into the xiahua attack state rather than
			// idle.
			if ((float)this.GetComponent<Animation>()["xiahua_hit"].time > (float)this.GetComponent<Animation>()["xiahua_hit"].length - 0.1f - fps.ccyanchi)
			{
				state = Hero_Hit.hit0;
				GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
				GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.xiahua;
			}
		}
		else if (GetComponent<caozuo_nan1>().zhonglei == 2)
		{
			this.GetComponent<Animation>().Play("xiahua_hit");
			if (this.GetComponent<Animation>()["xiahua_hit"].time < 0.2f && base.GetComponent<caozuo_nan1>().enabled)
			{
				global::lianjicc.lianji = 0;
				global::lianjicc.lianjidjs = 0.0f;
				global::lianjicc.pingfen = 0.0f;
				global::lianjicc.pingjiatime = 0.0f;
			}
			GetComponent<PersonAnimation_nan1>().movey = 0f - Time.deltaTime * 5f;
			// Same fixed speed and forward push as the zhonglei 1 branch.
			if (this.GetComponent<Animation>()["xiahua_hit"].time > 0f && this.GetComponent<Animation>()["xiahua_hit"].time < 0.5f)
			{
				this.GetComponent<Animation>()["xiahua_hit"].speed = 1f;
				GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 3f;
			}
			else
			{
				GetComponent<PersonAnimation_nan1>().movez = 0f;
			}
			// Same hand-off to the xiahua attack as above.
			if ((float)this.GetComponent<Animation>()["xiahua_hit"].time > (float)this.GetComponent<Animation>()["xiahua_hit"].length - 0.1f - fps.ccyanchi)
			{
				state = Hero_Hit.hit0;
				GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
				GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.xiahua;
			}
		}
	}
	/// <summary>
	/// Airborne heavy-hit reaction. It does not check zhonglei or caozuo_nan1 before playing.
	/// </summary>
	private void hit2()
	{
		this.GetComponent<Animation>().Play("kongzhongshouzhongji");
		if (this.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.2f && base.GetComponent<caozuo_nan1>().enabled)
		{
			global::lianjicc.lianji = 0;
			global::lianjicc.lianjidjs = 0.0f;
			global::lianjicc.pingfen = 0.0f;
			global::lianjicc.pingjiatime = 0.0f;
		}
		// The first 0.15 seconds run at 1.2 speed with no vertical movement and a backward push of
		// z.
		if (this.GetComponent<Animation>()["kongzhongshouzhongji"].time > 0f && this.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.15f)
		{
			this.GetComponent<Animation>()["kongzhongshouzhongji"].speed = 1.2f * global::zhuangtai.shijianzanting_shadan;
			GetComponent<PersonAnimation_nan1>().movey = 0f;
			GetComponent<PersonAnimation_nan1>().movez = 0f - Time.deltaTime * z;
		}
		else if (this.GetComponent<Animation>()["kongzhongshouzhongji"].time > 0.15f && this.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.25f)
		{
			this.GetComponent<Animation>()["kongzhongshouzhongji"].speed = 1f * global::zhuangtai.shijianzanting_shadan;
			GetComponent<PersonAnimation_nan1>().movey = 0f - Time.deltaTime * 198f;
			GetComponent<PersonAnimation_nan1>().movez = 0f - Time.deltaTime * z * 0.5f;
		}
		else if (this.GetComponent<Animation>()["kongzhongshouzhongji"].time > 0.25f && this.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.35f)
		{
			this.GetComponent<Animation>()["kongzhongshouzhongji"].speed = 1f * global::zhuangtai.shijianzanting_shadan;
			GetComponent<PersonAnimation_nan1>().movey = 0f - Time.deltaTime * 158f;
			GetComponent<PersonAnimation_nan1>().movez = 0f - Time.deltaTime * z;
		}
		else if (this.GetComponent<Animation>()["kongzhongshouzhongji"].time > 0.35f && this.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.4f)
		{
			this.GetComponent<Animation>()["kongzhongshouzhongji"].speed = 1f * global::zhuangtai.shijianzanting_shadan;
			GetComponent<PersonAnimation_nan1>().movey = 0f - Time.deltaTime * 108f;
			GetComponent<PersonAnimation_nan1>().movez = 0f - Time.deltaTime * z * 1.5f;
		}
		else
		{
			// After 0.4 seconds all movement stops. Speed is not reassigned here, so the clip
			// keeps the last factor set in the windows above.
			GetComponent<PersonAnimation_nan1>().movey = 0f;
			GetComponent<PersonAnimation_nan1>().movez = 0f;
		}
		if ((float)this.GetComponent<Animation>()["kongzhongshouzhongji"].time > (float)this.GetComponent<Animation>()["kongzhongshouzhongji"].length - 0.1f - fps.ccyanchi)
		{
			// die1 is chosen only when life_nan1 is at or below 0 and fjwuqi is not 4. Otherwise
			// the character gets up through hit2_1. For example, life 0 with fjwuqi 4 still leads
			// to hit2_1. PersonAnimation_nan1.state is not changed at this point.
			state = ((!(global::zhuangtai.life_nan1 <= 0f) || global::zhuangtai.fjwuqi == 4) ? Hero_Hit.hit2_1 : Hero_Hit.die1);
		}
	}
	/// <summary>
	/// Get-up reaction. zhonglei 2 plays it 1.55 times faster than zhonglei 1, and all movement is
	/// cleared on each call.
	/// </summary>
	private void hit2_1()
	{
		this.GetComponent<Animation>().Play("shouzhongjiqishen1");
		if (GetComponent<caozuo_nan1>().zhonglei == 1)
		{
			this.GetComponent<Animation>()["shouzhongjiqishen1"].speed = 1f * global::zhuangtai.shijianzanting_shadan;
		}
		else if (GetComponent<caozuo_nan1>().zhonglei == 2)
		{
			this.GetComponent<Animation>()["shouzhongjiqishen1"].speed = 1.55f * global::zhuangtai.shijianzanting_shadan;
		}
		GetComponent<PersonAnimation_nan1>().movez = 0f;
		GetComponent<PersonAnimation_nan1>().movey = 0f;
		// Holding the left trigger cancels the get-up into an evasive attack. This requires
		// caozuo_nan1 to be enabled, neither biangou nor biandagou to be set, a JoyStickMapping
		// instance to exist, and life above 0.
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled && !global::zhuangtai.biangou && !global::zhuangtai.biandagou && ((bool)JoyStickMapping.Instance && JoyStickMapping.Instance.LeftTrigger_IsPressed) && global::zhuangtai.life_nan1 > 0f)
		{
			// In the scene named here the escape costs 18 nuqi. With fewer than 18, the method
			// returns before the clip-end check, so while the trigger is held the normal exit
			// cannot happen on that call.
			if (global::zhuangtai.cjname == "_GameClient_Game_pk")
			{
				if (global::zhuangtai.nuqi_nan1 < 18f)
				{
					return;
				}
				// The charge is skipped if the attack state is already daodimiss. The new value is
				// copied to waiguajiance.nuqipd, so with nuqi 25 both become 7.
				if (GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.daodimiss)
				{
					global::zhuangtai.nuqi_nan1 -= 18f;
					global::waiguajiance.nuqipd = global::zhuangtai.nuqi_nan1;
				}
			}
			state = Hero_Hit.hit0;
			GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
			// zhonglei picks the evasion: 1 gives daodimiss and 2 gives miss_fangli. For other
			// values the animation state still becomes attack, but the attack state is left
			// unchanged.
			if (GetComponent<caozuo_nan1>().zhonglei == 1)
			{
				GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.daodimiss;
			}
			else if (GetComponent<caozuo_nan1>().zhonglei == 2)
			{
				GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.miss_fangli;
			}
		}
		else if ((float)this.GetComponent<Animation>()["shouzhongjiqishen1"].time > (float)this.GetComponent<Animation>()["shouzhongjiqishen1"].length - 0.1f - fps.ccyanchi)
		{
			// Without the trigger escape, the get-up ends to idle once the clip passes its length
			// minus 0.1 minus fps.ccyanchi.
			state = Hero_Hit.hit0;
			GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
	}
}
