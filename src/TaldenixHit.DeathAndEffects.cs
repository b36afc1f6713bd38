/*
 * Handles an enemy's death, its burn damage and its hit effects. siwangfangfa spawns a death
 * effect and a ragdoll (buwawa) near the camera. It then either drops items and destroys the
 * object or, when fuhuopd is set, parks it far below the map with navigation off and keeps it. The
 * siwangnum1_zhulin flag and the parked height stop a second call from repeating this. dajitexiao
 * is the shared effect spawner: it filters by distance, frame rate and zhuangtai settings, swaps
 * prefabs per weapon, then may scatter blood decals.
 */
using System;
using UnityEngine;
using UnityEngine.AI;

public partial class TaldenixHit : MonoBehaviour
{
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

	public static int jiannum = 0;

	public void siwangfangfa(string dhname)
	{
		// In the fuhuopd mode siwangnum1_zhulin marks that this life's death has already run, so
		// only the first call gets through. The flag is set on that first call just below.
		if (siwangnum1_zhulin && fuhuopd)
		{
			return;
		}
		if (!siwangnum1_zhulin && fuhuopd)
		{
			siwangnum1_zhulin = true;
		}
		// Handled objects are parked at y = -10000 further down, so a repeat call on a parked
		// object stops here instead of spawning effects at the parking spot.
		if (base.gameObject.transform.position.y < -8888f)
		{
			return;
		}
		// In networked play and the listed scenes, the death effect and ragdoll only spawn within
		// 25 units of the camera (625 is 25 squared). Other scenes always spawn them.
		if (ralretix.NetMgr.isNetGame || zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk" || zhuangtai.cjname == "sence_zhulindaroubo")
		{
			float num = Vector3.SqrMagnitude(base.transform.position - Camera.main.transform.position);
			if (num < 625f)
			{
				// With blood on, grounded deaths use siwang unless xuejino is set, and airborne
				// deaths use siwangkong. The 195° yaw is added to the facing inside dajitexiao,
				// which applies its own 20-unit limit, so a death 22 units away gets a ragdoll but
				// no effect.
				if (zhuangtai.red)
				{
					if (base.GetComponent<CharacterController>().isGrounded)
					{
						if (xuejino)
						{
							dajitexiao(siwangkong, 0f, 195f, 0f, 0.5f);
						}
						else
						{
							dajitexiao(siwang, 0f, 195f, 0f, 0.5f);
						}
					}
					else
					{
						dajitexiao(siwangkong, 0f, 195f, 0f, 0.5f);
					}
				}
				Vector3 eulerAngles = base.transform.rotation.eulerAngles;
				eulerAngles += new Vector3(0f, 0f, 0f);
				cc.eulerAngles = eulerAngles;
				// The ragdoll takes this object's facing, the death animation name and the
				// TaldenixCaozuo target as its fj.
				if ((bool)buwawa)
				{
					GameObject obj = UnityEngine.Object.Instantiate(buwawa, base.transform.position + new Vector3(0f, 0f, 0f), cc);
					obj.GetComponent<buwawanew>().dhname = dhname;
					obj.GetComponent<buwawanew>().fj = base.gameObject.GetComponent<TaldenixCaozuo>().target.gameObject;
				}
			}
		}
		else
		{
			// Same death effect and ragdoll as above, but with no camera distance check.
			if (zhuangtai.red)
			{
				if (base.GetComponent<CharacterController>().isGrounded)
				{
					if (xuejino)
					{
						dajitexiao(siwangkong, 0f, 195f, 0f, 0.5f);
					}
					else
					{
						dajitexiao(siwang, 0f, 195f, 0f, 0.5f);
					}
				}
				else
				{
					dajitexiao(siwangkong, 0f, 195f, 0f, 0.5f);
				}
			}
			Vector3 eulerAngles2 = base.transform.rotation.eulerAngles;
			eulerAngles2 += new Vector3(0f, 0f, 0f);
			cc.eulerAngles = eulerAngles2;
			if ((bool)buwawa)
			{
				GameObject obj2 = UnityEngine.Object.Instantiate(buwawa, base.transform.position + new Vector3(0f, 0f, 0f), cc);
				obj2.GetComponent<buwawanew>().dhname = dhname;
				obj2.GetComponent<buwawanew>().fj = base.gameObject.GetComponent<TaldenixCaozuo>().target.gameObject;
			}
		}
		// Without fuhuopd: wupin drops items at this position, jingyuan is sent toward the current
		// target, and guai.chouhen is cleared.
		if (!fuhuopd)
		{
			wupin.GetComponent<wupin>().open(base.gameObject.transform, 0.05f);
			jingyuan.GetComponent<jinghua_open>().target = base.gameObject.GetComponent<TaldenixCaozuo>().target.gameObject;
			jingyuan.GetComponent<jinghua_open>().open();
			guai.chouhen = 0;
		}
		else
		{
			// With fuhuopd, drops happen only when the guai target is the object named fj and the
			// TaldenixCaozuo target still has an enabled PersonAnimation_nan1. The patrol
			// component is switched off either way.
			if ((bool)wupin.GetComponent<guai>().target && wupin.GetComponent<guai>().target.name == "fj" && (bool)base.gameObject.GetComponent<TaldenixCaozuo>().target && (bool)base.gameObject.GetComponent<TaldenixCaozuo>().target.GetComponent<PersonAnimation_nan1>() && base.gameObject.GetComponent<TaldenixCaozuo>().target.GetComponent<PersonAnimation_nan1>().enabled)
			{
				wupin.GetComponent<wupin>().open(base.gameObject.transform, 0.05f);
				jingyuan.GetComponent<jinghua_open>().target = base.gameObject.GetComponent<TaldenixCaozuo>().target.gameObject;
				jingyuan.GetComponent<jinghua_open>().open();
				// num2 sets how many extra drops the loop below may spawn: it spawns while num2 <=
				// 1, so 0 allows two, 1 allows one and 10 none. The checks run in order and later
				// ones win. With shouweizhanji 20: zhanji 14 gives 0, 17 gives 1, and 20 or more
				// gives 1 at 60% odds, else 10.
				int num2 = 10;
				if (zhuangtai.zhulin_zhanji >= zhulinroubo_luoji.shouweizhanji && UnityEngine.Random.Range(0, 10) < 6)
				{
					num2 = 1;
				}
				if (zhuangtai.zhulin_zhanji < zhulinroubo_luoji.shouweizhanji && zhuangtai.zhulin_zhanji > zhulinroubo_luoji.shouweizhanji - 6)
				{
					num2 = 1;
				}
				if (zhuangtai.zhulin_zhanji <= zhulinroubo_luoji.shouweizhanji - 6)
				{
					num2 = 0;
				}
				if (UnityEngine.Random.Range(0, 10) < 10)
				{
					for (int i = 0; i < zhuangtai.suijijinengshu.Length; i++)
					{
						// Each entry passes 29 times in 100 (values 71 to 99). A spawned item
						// lands -1.0 to 0.8 units off horizontally and 0.4 to 1.2 units up, with a
						// random rotation. Items with jinghua_move also get the current target.
						int num3 = UnityEngine.Random.Range(0, 100);
						if (num3 > 70 && num2 <= 1)
						{
							num2++;
							GameObject obj3 = UnityEngine.Object.Instantiate(zhuangtai.suijijinengshu[i], base.gameObject.transform.position + new Vector3(UnityEngine.Random.Range(-5, 5) * 0.2f, UnityEngine.Random.Range(2, 7) * 0.2f, UnityEngine.Random.Range(-5, 5) * 0.2f), base.gameObject.transform.rotation);
							obj3.transform.eulerAngles = new Vector3(UnityEngine.Random.Range(0, 350), UnityEngine.Random.Range(0, 350), UnityEngine.Random.Range(0, 350));
							if ((bool)obj3.GetComponent<jinghua_move>())
							{
								obj3.GetComponent<jinghua_move>().target = base.gameObject.GetComponent<TaldenixCaozuo>().target;
							}
						}
					}
				}
			}
			base.gameObject.GetComponent<xunluo_zhulin>().enabled = false;
			base.gameObject.GetComponent<xunluo_zhulin>().xunluopd = false;
		}
		xuetiao_zhujue.zhongjiejiui = false;
		// The agent is turned off before the move so it no longer governs the object's position
		// while it is parked far outside the level.
		base.gameObject.GetComponent<NavMeshAgent>().enabled = false;
		base.gameObject.transform.position = new Vector3(10000f, -10000f, 100000f);
		if ((bool)shuaguai)
		{
			shuaguai.SetActive(true);
		}
		if ((bool)daoguang && (bool)daoguang.GetComponent<daoguang_taldenix>())
		{
			daoguang.GetComponent<daoguang_taldenix>().dg(false);
			daoguang.GetComponent<daoguang_taldenix>().daoguang1.SetActive(false);
			daoguang.GetComponent<daoguang_taldenix>().daoguang2.SetActive(false);
		}
		// Without fuhuopd the object is destroyed here. With it, the object stays parked with
		// xuetiao_show zeroed, and a camera lock (lookcc 3) on it goes back to mode 1.
		if (!fuhuopd)
		{
			UnityEngine.Object.Destroy(base.gameObject);
			return;
		}
		xuetiao_show = 0f;
		if (MouseLookcc.lookcc == 3 && xiangjitarget.GetComponent<MouseLookcc>().bossrot == gameObject)
		{
			MouseLookcc.lookcc = 1;
		}
	}

	/// <summary>
	/// Applies one burn tick: takes 1 off life, raises the combo count and sets lianjidjs to 1, and
	/// resets the tmpd3/tm3 timer with a 0.05 minimum. It then plays Houzihit1 or Houzihit2 at even
	/// odds.
	/// </summary>
	public void huoshao()
	{
		tmpd3 = false;
		tm3 = 0f;
		PersonAttack_nv1.dazhong = true;
		mintime3 = 0.05f;
		life -= 1f;
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1f;
		z = 0f;
		if (UnityEngine.Random.Range(0, 10) < 5)
		{
			Houzihit1();
		}
		else
		{
			Houzihit2();
		}
	}

	/// <summary>
	/// Spawns texiao at this object, posy units up and rotated by (x, y, z) from its facing. The
	/// prefab may be swapped or skipped, then the object shakes and blood decals may follow.
	/// </summary>
	private void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
	{
		// Networked play and these scenes skip effects more than 20 units from the camera (400 is
		// 20 squared).
		if (ralretix.NetMgr.isNetGame || zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk" || zhuangtai.cjname == "sence_zhulindaroubo")
		{
			float num = Vector3.SqrMagnitude(base.transform.position - Camera.main.transform.position);
			if (num > 400f)
			{
				return;
			}
		}
		if(texiao == xueji2)
        {
			return;
        }
		// The named blood prefabs are skipped below 28 fps, and the three below also when blood is
		// off.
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
			texiao = bingtexiao;
		}
		// During the first 2 s of beiji10 or the first 1.9 s of beijiluodi, posy is forced to 0.5
		// and overrides the caller's value.
		if ((base.gameObject.GetComponent<Animation>().IsPlaying("beiji10") && base.gameObject.GetComponent<Animation>()["beiji10"].time < 2f) || (base.gameObject.GetComponent<Animation>().IsPlaying("beijiluodi") && base.gameObject.GetComponent<Animation>()["beijiluodi"].time < 1.9f))
		{
			posy = 0.5f;
		}
		Vector3 eulerAngles = base.transform.rotation.eulerAngles;
		eulerAngles += new Vector3(x, y, z);
		cc.eulerAngles = eulerAngles;
		// The swaps run in order. Weapon 3 raises texiao2 by 0.388 (0.5 becomes 0.888), but that
		// check comes before the blood-off swap, so a dajitexiao replaced there is not raised.
		if (zhuangtai.fjwuqi == 2 && texiao.name == "dajitexiao")
		{
			texiao = texiao2;
		}
		if (zhuangtai.fjwuqi == 3 && texiao == texiao2)
		{
			posy += 0.388f;
		}
		if (!zhuangtai.red && texiao.name == "dajitexiao")
		{
			texiao = texiao2;
		}
		UnityEngine.Object.Instantiate(texiao, base.transform.position + new Vector3(0f, posy, 0f), cc);
		// Every spawned effect also sets shoujibiansetime to 0.88, except in sence_zhulindaroubo.
		base.gameObject.GetComponent<Obj_shake>().Shake(6f, 1.18f);
		if (zhuangtai.cjname != "sence_zhulindaroubo")
		{
			shoujibiansetime = 0.88f;
		}
		// Blood decals follow only when all of these hold: the player fj has this object as
		// target_guai, its PersonAnimation_nan1 is enabled, the quality level is 4 or 5, and the
		// effect is texiao1 or texiao2.
		if (!((bool)wupin.GetComponent<guai>().target && wupin.GetComponent<guai>().target.name == "fj" && base.gameObject.transform == wupin.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai && (bool)base.gameObject.GetComponent<TaldenixCaozuo>().target.GetComponent<PersonAnimation_nan1>() && base.gameObject.GetComponent<TaldenixCaozuo>().target.GetComponent<PersonAnimation_nan1>().enabled && (QualitySettings.GetQualityLevel() == 4 || QualitySettings.GetQualityLevel() == 5) && (texiao == texiao1 || texiao == texiao2)))
		{
			return;
		}
		// The odds are xueji_xueliang in 10, and the object must be on the ground. Decals lie flat
		// (90° pitch) with a random yaw, up to 1.7 units off on each horizontal axis, at 0.18 or
		// 0.8 height depending on the prefab.
		if (UnityEngine.Random.Range(0, 10) < zhuangtai.xueji_xueliang && base.GetComponent<CharacterController>().isGrounded)
		{
			int num2 = UnityEngine.Random.Range(1, 6);
			eulerAngles = new Vector3(90f, UnityEngine.Random.Range(0, 360), 0f);
			cc.eulerAngles = eulerAngles;
			if (num2 == 1)
			{
				UnityEngine.Object.Instantiate(zhuangtai.xuejitexiao_new1, base.transform.position + new Vector3(0f, 0.18f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), cc);
			}
			else if (num2 == 2)
			{
				UnityEngine.Object.Instantiate(zhuangtai.xuejitexiao_new2, base.transform.position + new Vector3(0f, 0.18f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), cc);
			}
			else if (num2 == 3)
			{
				UnityEngine.Object.Instantiate(zhuangtai.xuejitexiao_new3, base.transform.position + new Vector3(0f, 0.18f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), cc);
			}
			else if (num2 == 4)
			{
				UnityEngine.Object.Instantiate(zhuangtai.xuejitexiao_new4, base.transform.position + new Vector3(0f, 0.8f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), cc);
			}
			else if (num2 == 5)
			{
				UnityEngine.Object.Instantiate(zhuangtai.xuejitexiao_new5, base.transform.position + new Vector3(0f, 0.8f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), cc);
			}
			else if (num2 == 6)
			{
				UnityEngine.Object.Instantiate(zhuangtai.xuejitexiao_new6, base.transform.position + new Vector3(0f, 0.8f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), cc);
			}
		}
		// A second, hanging splash needs quality level 5. It is flipped (180° pitch) with a
		// quarter-turn yaw and random roll, within 0.7 units horizontally and 1.28 to 2.38 units
		// up depending on the prefab.
		if (!(UnityEngine.Random.Range(0, 1) < zhuangtai.xueji_xueliang) || QualitySettings.GetQualityLevel() != 5)
		{
			return;
		}
		int num3 = UnityEngine.Random.Range(1, 4);
		if (num3 == 1)
		{
			eulerAngles = new Vector3(180f, 0f, UnityEngine.Random.Range(0, 360));
		}
		else if (num3 == 2)
		{
			eulerAngles = new Vector3(180f, 90f, UnityEngine.Random.Range(0, 360));
		}
		else if (num3 == 3)
		{
			eulerAngles = new Vector3(180f, 180f, UnityEngine.Random.Range(0, 360));
		}
		else if (num3 == 4)
		{
			eulerAngles = new Vector3(180f, 270f, UnityEngine.Random.Range(0, 360));
		}
		cc.eulerAngles = eulerAngles;
		int num4 = UnityEngine.Random.Range(1, 3);
		if (num4 == 1)
		{
			UnityEngine.Object.Instantiate(zhuangtai.xuejitexiao_new4, base.transform.position + new Vector3(0f, 1.28f, 0f) + new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f), cc);
		}
		else if (num4 == 2)
		{
			UnityEngine.Object.Instantiate(zhuangtai.xuejitexiao_new5, base.transform.position + new Vector3(0f, 2.08f, 0f) + new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f), cc);
		}
		else if (num4 == 3)
		{
			UnityEngine.Object.Instantiate(zhuangtai.xuejitexiao_new6, base.transform.position + new Vector3(0f, 2.38f, 0f) + new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f), cc);
		}
	}

	/// <summary>
	/// The heroes' weapons and shots (guaishouji), but not during its entrance (chuchang); on guard
	/// (fangyu) it takes the blow but only flinches on its guard. At no life its reactions end it
	/// (siwangfangfa).
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		// Guarding counts only when TaldenixAnimation is in attack and TaldenixAttack is in
		// fangyu. Otherwise guaishouji gets null for the guard reaction.
		bool fangyu = GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.attack && GetComponent<TaldenixAttack>().state == TaldenixAttack.Hero_Attack.fangyu;
		if (!GetComponent<TaldenixCaozuo>().chuchang) guaishouji.shouji(other, transform, nan1, nan2, nv1, wupin, ref life, ref y, ref z, ref tmpd, ref tm, ref mintime, ref tmpd2, ref tm2, ref mintime2, ref tmpd3, ref tm3, ref mintime3, ref tmpd4, ref tm4, ref mintime4, fangyu ? Houzifangyushouji : (System.Action)null, Houzihit6, Houzihit10, Houzihitfukong, Houzihit2);
	}
}
