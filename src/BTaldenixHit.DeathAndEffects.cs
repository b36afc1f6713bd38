/*
 * Runs this enemy's death, its burn-damage tick, its reaction to hits and the spawning of hit
 * effects. OnTriggerEnter passes colliders to guaishouji, which changes life and hit timers by ref
 * and calls the Houzihit reactions. dajitexiao spawns effects and blood decals, gated by the
 * static zhuangtai settings. siwangfangfa spawns the death effect and ragdoll, drops loot and
 * moves the object off-map. Without fuhuopd the object is then destroyed; with it the object is
 * kept, its patrol is stopped and its health bar display is zeroed.
 */
using System;
using UnityEngine;
using UnityEngine.AI;

public partial class BTaldenixHit : MonoBehaviour
{
	public void siwangfangfa(string dhname)
	{
		// Once siwangnum1_zhulin has been set under fuhuopd, later calls return here, so in that
		// mode the death sequence runs only once per object.
		if (this.siwangnum1_zhulin && this.fuhuopd)
		{
			return;
		}
		if (!this.siwangnum1_zhulin && this.fuhuopd)
		{
			this.siwangnum1_zhulin = true;
		}
		// The sequence below parks the object at y -10000, so a call made after that returns here
		// instead of spawning a second ragdoll and loot.
		if (base.gameObject.transform.position.y < -8888f)
		{
			return;
		}
		// In network games and the listed scenes, the death effect and ragdoll spawn only within
		// 25 units of the main camera (625 is 25 squared). The loot and cleanup below still run at
		// any distance.
		if (ralretix.NetMgr.isNetGame || zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk" || zhuangtai.cjname == "sence_zhulindaroubo")
		{
			float num = Vector3.SqrMagnitude(base.transform.position - Camera.main.transform.position);
			if (num < 625f)
			{
				// The blood death effect needs zhuangtai.red. It uses siwang when grounded with
				// xuejino off, and siwangkong otherwise. dajitexiao adds its own 20-unit cull in
				// these scenes, so between 20 and 25 units the ragdoll appears without the effect.
				if (zhuangtai.red)
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (!this.xuejino)
						{
							this.dajitexiao(this.siwang, 0f, 195f, 0f, 0.5f);
						}
						else
						{
							this.dajitexiao(this.siwangkong, 0f, 195f, 0f, 0.5f);
						}
					}
					else
					{
						this.dajitexiao(this.siwangkong, 0f, 195f, 0f, 0.5f);
					}
				}
				// cc is shared with dajitexiao, which leaves its own angle offset in it. It is
				// reset to the current facing so the ragdoll matches the enemy's rotation and not
				// the 195-degree effect turn.
				Vector3 vector = base.transform.rotation.eulerAngles;
				vector += new Vector3(0f, 0f, 0f);
				this.cc.eulerAngles = vector;
				if (this.buwawa)
				{
					GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.buwawa, base.transform.position + new Vector3(0f, 0f, 0f), this.cc);
					gameObject.GetComponent<buwawanew>().dhname = dhname;
					// This assumes BTaldenixCaozuo has a target; a null target throws here before the
					// ragdoll is fully set up.
					gameObject.GetComponent<buwawanew>().fj = base.gameObject.GetComponent<BTaldenixCaozuo>().target.gameObject;
				}
			}
		}
		else
		{
			// These are the same effect and ragdoll steps as above, with no distance check.
			if (zhuangtai.red)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (!this.xuejino)
					{
						this.dajitexiao(this.siwang, 0f, 195f, 0f, 0.5f);
					}
					else
					{
						this.dajitexiao(this.siwangkong, 0f, 195f, 0f, 0.5f);
					}
				}
				else
				{
					this.dajitexiao(this.siwangkong, 0f, 195f, 0f, 0.5f);
				}
			}
			Vector3 vector2 = base.transform.rotation.eulerAngles;
			vector2 += new Vector3(0f, 0f, 0f);
			this.cc.eulerAngles = vector2;
			if (this.buwawa)
			{
				GameObject gameObject2 = UnityEngine.Object.Instantiate<GameObject>(this.buwawa, base.transform.position + new Vector3(0f, 0f, 0f), this.cc);
				gameObject2.GetComponent<buwawanew>().dhname = dhname;
				gameObject2.GetComponent<buwawanew>().fj = base.gameObject.GetComponent<BTaldenixCaozuo>().target.gameObject;
			}
		}
		// Without fuhuopd, the loot (wupin) and jingyuan open toward the current target, and
		// guai.chouhen is reset.
		if (!this.fuhuopd)
		{
			this.wupin.GetComponent<wupin>().open(base.gameObject.transform, 0.05f);
			this.jingyuan.GetComponent<jinghua_open>().target = base.gameObject.GetComponent<BTaldenixCaozuo>().target.gameObject;
			this.jingyuan.GetComponent<jinghua_open>().open();
			guai.chouhen = 0;
		}
		else
		{
			// With fuhuopd, drops only happen when the tracked guai target is named "fj" and the
			// killer has an enabled PersonAnimation_nan1.
			if (this.wupin.GetComponent<guai>().target && this.wupin.GetComponent<guai>().target.name == "fj" && base.gameObject.GetComponent<BTaldenixCaozuo>().target && base.gameObject.GetComponent<BTaldenixCaozuo>().target.GetComponent<PersonAnimation_nan1>() && base.gameObject.GetComponent<BTaldenixCaozuo>().target.GetComponent<PersonAnimation_nan1>().enabled)
			{
				this.wupin.GetComponent<wupin>().open(base.gameObject.transform, 0.05f);
				this.jingyuan.GetComponent<jinghua_open>().target = base.gameObject.GetComponent<BTaldenixCaozuo>().target.gameObject;
				this.jingyuan.GetComponent<jinghua_open>().open();
				// num2 caps the skill drops below, because the loop spawns only while num2 <= 1. A
				// start of 10 allows none, 0 allows two and -1 allows three. With shouweizhanji
				// 20: zhanji 22 gives 0 six times in ten and 10 otherwise, zhanji 17 gives 0, and
				// zhanji 14 gives -1.
				int num2 = 10;
				if (zhuangtai.zhulin_zhanji >= zhulinroubo_luoji.shouweizhanji && UnityEngine.Random.Range(0, 10) < 6)
				{
					num2 = 0;
				}
				if (zhuangtai.zhulin_zhanji < zhulinroubo_luoji.shouweizhanji && zhuangtai.zhulin_zhanji > zhulinroubo_luoji.shouweizhanji - 6)
				{
					num2 = 0;
				}
				if (zhuangtai.zhulin_zhanji <= zhulinroubo_luoji.shouweizhanji - 6)
				{
					num2 = -1;
				}
				// Random.Range(0,10) is always below 10, so the loop always runs.
				if (UnityEngine.Random.Range(0, 10) < 10)
				{
					for (int i = 0; i < zhuangtai.suijijinengshu.Length; i++)
					{
						// Values 86 to 99 pass, a 14 percent chance per prefab. Prefabs are tried
						// in array order until the cap is reached.
						int num3 = UnityEngine.Random.Range(0, 100);
						if (num3 > 85 && num2 <= 1)
						{
							num2++;
							// The integer Range(-5,5) gives -5 to 4, so the offset is -1.0 to 0.8
							// sideways and 0.4 to 1.2 up. The spin is 0 to 349 degrees per axis.
							GameObject gameObject3 = UnityEngine.Object.Instantiate<GameObject>(zhuangtai.suijijinengshu[i], base.gameObject.transform.position + new Vector3(UnityEngine.Random.Range(-5, 5) * 0.2f, UnityEngine.Random.Range(2, 7) * 0.2f, UnityEngine.Random.Range(-5, 5) * 0.2f), base.gameObject.transform.rotation);
							gameObject3.transform.eulerAngles = new Vector3(UnityEngine.Random.Range(0, 350), UnityEngine.Random.Range(0, 350), UnityEngine.Random.Range(0, 350));
							if (gameObject3.GetComponent<jinghua_move>())
							{
								gameObject3.GetComponent<jinghua_move>().target = base.gameObject.GetComponent<BTaldenixCaozuo>().target;
							}
						}
					}
				}
				// There is a two in ten chance of a fuhuofu pickup, placed with the same scatter.
				if (UnityEngine.Random.Range(0, 10) < 2)
				{
					GameObject gameObject4 = UnityEngine.Object.Instantiate<GameObject>(this.fuhuofu, base.gameObject.transform.position + new Vector3(UnityEngine.Random.Range(-5, 5) * 0.2f, UnityEngine.Random.Range(2, 7) * 0.2f, UnityEngine.Random.Range(-5, 5) * 0.2f), base.gameObject.transform.rotation);
					gameObject4.transform.eulerAngles = new Vector3(UnityEngine.Random.Range(0, 350), UnityEngine.Random.Range(0, 350), UnityEngine.Random.Range(0, 350));
				}
			}
			// Patrol is stopped only in the fuhuopd branch, because the other branch destroys the
			// object.
			base.gameObject.GetComponent<xunluo_zhulin_BTaldenix>().enabled = false;
			base.gameObject.GetComponent<xunluo_zhulin_BTaldenix>().xunluopd = false;
		}
		// The NavMeshAgent is disabled before the teleport so that the direct position write is
		// not held to the navmesh.
		base.gameObject.GetComponent<NavMeshAgent>().enabled = false;
		base.gameObject.transform.position = new Vector3(10000f, -10000f, 100000f);
		if (this.shuaguai)
		{
			this.shuaguai.SetActive(true);
		}
		if (this.daoguang && this.daoguang.GetComponent<daoguang_Bxmy>())
		{
			this.daoguang.GetComponent<daoguang_Bxmy>().dg(false);
			this.daoguang.GetComponent<daoguang_Bxmy>().daoguang1.SetActive(false);
			this.daoguang.GetComponent<daoguang_Bxmy>().daoguang2.SetActive(false);
		}
		// Without fuhuopd the object is destroyed here, and the remaining steps apply only to the
		// kept object.
		if (!this.fuhuopd)
		{
			UnityEngine.Object.Destroy(base.gameObject);
			return;
		}
		this.xuetiao_show = 0f;
		// If the camera is in lock mode 3 on this enemy (bossrot), it returns to mode 1 so it does
		// not follow the parked object.
		if (MouseLookcc.lookcc == 3 && this.xiangjitarget.GetComponent<MouseLookcc>().bossrot == base.gameObject)
		{
			MouseLookcc.lookcc = 1;
		}
	}

	/// <summary>
	/// Each call takes one life and adds one to the combo counter, restarting its timer at 1. It
	/// also restarts the third hit-timer set (tmpd3, tm3, minimum 0.05), then plays Houzihit1 or
	/// Houzihit2 with even odds.
	/// </summary>
	public void huoshao()
	{
		this.tmpd3 = false;
		this.tm3 = 0f;
		PersonAttack_nv1.dazhong = true;
		this.mintime3 = 0.05f;
		this.life--;
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1f;
		this.z = 0f;
		if (UnityEngine.Random.Range(0, 10) < 5)
		{
			this.Houzihit1();
		}
		else
		{
			this.Houzihit2();
		}
	}

	/// <summary>
	/// The heroes' weapons and shots (guaishouji), but not during its entrance (chuchang); on guard
	/// (fangyu) it takes the blow but only flinches on its guard. At no life its reactions end it
	/// (siwangfangfa).
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		// Guarding means the animation is in its attack state while the attack component is in
		// fangyu.
		bool fangyu = GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.attack && GetComponent<BTaldenixAttack>().state == BTaldenixAttack.Hero_Attack.fangyu;
		// The fields go by ref, so guaishouji writes life, y, z and the four timer sets straight
		// back into this component. When the enemy is not guarding, null takes the place of
		// Houzifangyushouji.
		if (!GetComponent<BTaldenixCaozuo>().chuchang) guaishouji.shouji(other, transform, nan1, nan2, nv1, wupin, ref life, ref y, ref z, ref tmpd, ref tm, ref mintime, ref tmpd2, ref tm2, ref mintime2, ref tmpd3, ref tm3, ref mintime3, ref tmpd4, ref tm4, ref mintime4, fangyu ? Houzifangyushouji : (System.Action)null, Houzihit6, Houzihit10, Houzihitfukong, Houzihit2);
	}

	/// <summary>
	/// Spawns a hit effect between this enemy and nan1 and shakes the body. For hits on the
	/// player's current target at high quality it also adds blood decals. The checks run in order,
	/// and any return ends the call with nothing spawned.
	/// </summary>
	private void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
	{
		// There is a 20-unit cull (400 is 20 squared) in network games and the listed scenes.
		if (ralretix.NetMgr.isNetGame || zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk" || zhuangtai.cjname == "sence_zhulindaroubo")
		{
			float num = Vector3.SqrMagnitude(base.transform.position - Camera.main.transform.position);
			if (num > 400f)
			{
				return;
			}
		}
		if (texiao == this.xueji2)
		{
			return;
		}
		// Below 28 fps the named blood effects are skipped. When zhuangtai.red is off, the next
		// check also skips xueji and the cone effects.
		if (fps.fpscc < 28f && (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue"))
		{
			return;
		}
		if (!zhuangtai.red && (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss"))
		{
			return;
		}
		if (zhuangtai.fjwuqi == 4 && texiao.name == "gongjianshouji_qy")
		{
			texiao = this.bingtexiao;
		}
		// During the first 2.8 seconds of beiji10, the height offset is forced to 0.6 whatever the
		// caller passed.
		if (base.gameObject.GetComponent<Animation>().IsPlaying("beiji10") && base.gameObject.GetComponent<Animation>()["beiji10"].time < 2.8f)
		{
			posy = 0.6f;
		}
		// x, y and z are added to the current Euler angles, so the death call's 195 turns the
		// effect 195 degrees from the facing.
		Vector3 vector = base.transform.rotation.eulerAngles;
		vector += new Vector3(x, y, z);
		this.cc.eulerAngles = vector;
		if (zhuangtai.fjwuqi == 2 && texiao.name == "dajitexiao")
		{
			texiao = this.texiao2;
		}
		// The non-red swap to texiao2 comes after this check, so a dajitexiao swapped there is not
		// lifted by 0.388 even with weapon 3.
		if (zhuangtai.fjwuqi == 3 && texiao == this.texiao2)
		{
			posy += 0.388f;
		}
		if (!zhuangtai.red && texiao.name == "dajitexiao")
		{
			texiao = this.texiao2;
		}
		// The effect sits 0.258 units from this enemy toward nan1, at nan1's height plus posy plus
		// 0.05. For example, posy 0.5 puts it 0.55 above nan1's origin.
		Vector3 vector2 = Vector3.MoveTowards(base.transform.position, this.nan1.transform.position, 0.258f);
		UnityEngine.Object.Instantiate<GameObject>(texiao, new Vector3(vector2.x, this.nan1.transform.position.y + posy + 0.05f, vector2.z), this.cc);
		base.gameObject.GetComponent<Obj_shake>().Shake(8f, 0.98f);
		if (zhuangtai.cjname != "sence_zhulindaroubo")
		{
			// Outside sence_zhulindaroubo, each hit restarts shoujibiansetime at 0.8.
			this.shoujibiansetime = 0.8f;
		}
		// Decals need all of these: a tracked guai target named fj, fj's target_guai being this
		// enemy, an enabled PersonAnimation_nan1, quality level 4 or 5, and a final effect of
		// texiao1 or texiao2.
		if (this.wupin.GetComponent<guai>().target && this.wupin.GetComponent<guai>().target.name == "fj" && base.gameObject.transform == this.wupin.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai && base.gameObject.GetComponent<BTaldenixCaozuo>().target.GetComponent<PersonAnimation_nan1>() && base.gameObject.GetComponent<BTaldenixCaozuo>().target.GetComponent<PersonAnimation_nan1>().enabled && (QualitySettings.GetQualityLevel() == 4 || QualitySettings.GetQualityLevel() == 5) && (texiao == this.texiao1 || texiao == this.texiao2))
		{
			// For an integer xueji_xueliang the chance is xueliang in 8, so 4 gives one in two.
			// The enemy must also be grounded.
			if (UnityEngine.Random.Range(0, 8) < zhuangtai.xueji_xueliang && base.GetComponent<CharacterController>().isGrounded)
			{
				int num2 = UnityEngine.Random.Range(1, 6);
				// The decal uses pitch 90 with a random yaw. The difference of two 0 to 1.7
				// offsets scatters it -1.7 to 1.7 on x and z. It sits 0.18 up for the first three
				// prefabs and 0.8 for the rest.
				vector = new Vector3(90f, UnityEngine.Random.Range(0, 360), 0f);
				this.cc.eulerAngles = vector;
				if (num2 == 1)
				{
					UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new1, base.transform.position + new Vector3(0f, 0.18f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), this.cc);
				}
				else if (num2 == 2)
				{
					UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new2, base.transform.position + new Vector3(0f, 0.18f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), this.cc);
				}
				else if (num2 == 3)
				{
					UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new3, base.transform.position + new Vector3(0f, 0.18f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), this.cc);
				}
				else if (num2 == 4)
				{
					UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new4, base.transform.position + new Vector3(0f, 0.8f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), this.cc);
				}
				else if (num2 == 5)
				{
					UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new5, base.transform.position + new Vector3(0f, 0.8f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), this.cc);
				}
				else if (num2 == 6)
				{
					UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new6, base.transform.position + new Vector3(0f, 0.8f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), this.cc);
				}
			}
			// The integer Random.Range(0,1) always returns 0, so this fires whenever
			// xueji_xueliang is above zero at quality level 5.
			if (UnityEngine.Random.Range(0, 1) < zhuangtai.xueji_xueliang && QualitySettings.GetQualityLevel() == 5)
			{
				int num3 = UnityEngine.Random.Range(1, 4);
				if (num3 == 1)
				{
					// Pitch 180, with yaw snapped to one of the right angles and a random roll.
					vector = new Vector3(180f, 0f, UnityEngine.Random.Range(0, 360));
				}
				else if (num3 == 2)
				{
					vector = new Vector3(180f, 90f, UnityEngine.Random.Range(0, 360));
				}
				else if (num3 == 3)
				{
					vector = new Vector3(180f, 180f, UnityEngine.Random.Range(0, 360));
				}
				else if (num3 == 4)
				{
					vector = new Vector3(180f, 270f, UnityEngine.Random.Range(0, 360));
				}
				this.cc.eulerAngles = vector;
				// The scatter here is tighter, -0.7 to 0.7, and the splash sits higher, at 1.28 or
				// 2.08 above the origin.
				int num4 = UnityEngine.Random.Range(1, 3);
				if (num4 == 1)
				{
					UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new4, base.transform.position + new Vector3(0f, 1.28f, 0f) + new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f), this.cc);
					return;
				}
				if (num4 == 2)
				{
					UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new5, base.transform.position + new Vector3(0f, 2.08f, 0f) + new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f), this.cc);
					return;
				}
				if (num4 == 3)
				{
					UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new6, base.transform.position + new Vector3(0f, 2.38f, 0f) + new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f), this.cc);
				}
			}
		}
	}

	public static int jiannum = 0;

	/// <summary>
	/// Members take their declaration order as values, so hit10 is 4 and fangyuzhongshouji is 11.
	/// </summary>
	public enum Hero_Hit
	{
		hit0,
		hit1,
		hit2,
		hit3,
		hit10,
		hitfukong,
		hit6,
		hit7,
		hitxiapi,
		hitdazhao,
		fangyushouji,
		fangyuzhongshouji
	}
}
