/*
 * Reacts to this enemy being hit: OnTriggerEnter hands each collision to guaishouji.shouji,
 * together with refs to the life and hit-timer fields and the Houzihit callbacks to pick a
 * reaction. huoshao applies one burn tick straight to those same fields. dajitexiao spawns the hit
 * effect. It first picks which prefab to use from the globals zhuangtai.red, zhuangtai.fjwuqi and
 * fps.fpscc. On higher quality levels it may also add random blood splats and sprays, reusing the
 * shared rotation field cc for every spawn.
 */
using System;
using UnityEngine;

public partial class FlHit : MonoBehaviour
{
	/// <summary>
	/// Reaction kinds; as plain enum values they follow declaration order, so hit10 is 4 and die is
	/// 12, not the number in the name.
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
		fangyuzhongshouji,
		die
	}

	public static int jiannum;

	/// <summary>
	/// One burn tick: costs 1 life, counts toward the global combo and plays one of two reactions.
	/// </summary>
	public void huoshao()
	{
		// Clears the third hit timer, the same tmpd3/tm3/mintime3 set that shouji gets by ref, and
		// sets its minimum to 0.05 s.
		this.tmpd3 = false;
		this.tm3 = 0f;
		PersonAttack_nv1.dazhong = true;
		this.mintime3 = 0.05f;
		this.life -= 1f;
		lianjicc.lianji++;
		// Sets the combo countdown back to 1 so the combo counted on the line before stays alive.
		lianjicc.lianjidjs = 1f;
		this.z = 0f;
		// Range(0, 10) gives 0 to 9, so values 0 to 4 pick Houzihit1: a 50% split.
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
	/// The heroes' weapons and shots (guaishouji), but not during its entrance (chuchang). At no life
	/// Update turns it to die().
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		// The refs let shouji change life and the timers directly; nothing hits while
		// FlCaozuo.chuchang is true.
		if (!GetComponent<FlCaozuo>().chuchang) guaishouji.shouji(other, transform, nan1, nan2, nv1, wupin, ref life, ref y, ref z, ref tmpd, ref tm, ref mintime, ref tmpd2, ref tm2, ref mintime2, ref tmpd3, ref tm3, ref mintime3, ref tmpd4, ref tm4, ref mintime4, null, Houzihit6, Houzihit10, Houzihitfukong, Houzihit2);
	}

	/// <summary>
	/// Spawns texiao at this enemy, rotated by its own rotation plus (x, y, z) and raised by posy,
	/// then shakes the enemy.
	/// </summary>
	private void dajitexiao(GameObject texiao, float x, float y, float z, float posy)
	{
		if (texiao == this.xueji2)
		{
			return;
		}
		// Below 28 fps the listed blood prefabs are dropped entirely, which saves their spawn.
		if (fps.fpscc < 28f)
		{
			if (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue")
			{
				return;
			}
		}
		// When zhuangtai.red is off, blood is hidden; xuejiboss and shujingxue are not in this
		// list and still show.
		if (!zhuangtai.red)
		{
			if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss")
			{
				return;
			}
		}
		if (zhuangtai.fjwuqi == 4 && texiao.name == "gongjianshouji_qy")
		{
			texiao = this.bingtexiao;
		}
		// Early in beiji10 (under 1.8 s) the effect height is pinned to 0.5 whatever posy was
		// passed.
		if (base.gameObject.GetComponent<Animation>().IsPlaying("beiji10") && base.gameObject.GetComponent<Animation>()["beiji10"].time < 1.8f)
		{
			posy = 0.5f;
		}
		Vector3 eulerAngles = base.transform.rotation.eulerAngles;
		eulerAngles += new Vector3(x, y, z);
		// cc is a field, so this rotation stays for the spawn below, and the splat code then
		// overwrites it.
		this.cc.eulerAngles = eulerAngles;
		if (zhuangtai.fjwuqi == 2)
		{
			if (texiao.name == "dajitexiao_wurou" || texiao.name == "dajitexiao")
			{
				texiao = this.texiao2;
			}
		}
		// Only a texiao2 passed in directly gets the 0.088 lift; the swap to texiao2 on the next
		// check comes after it and does not.
		if (zhuangtai.fjwuqi == 3 && texiao == this.texiao2)
		{
			posy += 0.088f;
		}
		if (!zhuangtai.red && texiao.name == "dajitexiao_wurou")
		{
			texiao = this.texiao2;
		}
		UnityEngine.Object.Instantiate<GameObject>(texiao, base.transform.position + new Vector3(0f, posy, 0f), this.cc);
		base.gameObject.GetComponent<Obj_shake>().Shake(6f, 1.18f);
		// Ground splats need all of these: the target of wupin's guai is named fj and is locked on
		// this enemy, quality is 4 or 5, the effect ended up as texiao1 or texiao2, a roll of 0 to
		// 7 is under xueji_xueliang, and the enemy is grounded.
		if (this.wupin.GetComponent<guai>().target && this.wupin.GetComponent<guai>().target.name == "fj" && base.gameObject.transform == this.wupin.GetComponent<guai>().target.GetComponent<PersonAnimation_nan1>().target_guai && (QualitySettings.GetQualityLevel() == 4 || QualitySettings.GetQualityLevel() == 5) && (texiao == this.texiao1 || texiao == this.texiao2) && UnityEngine.Random.Range(0, 8) < zhuangtai.xueji_xueliang && base.GetComponent<CharacterController>().isGrounded)
		{
			int splatType = UnityEngine.Random.Range(1, 6);
			// Splats lie flat (90 on X) with a random yaw.
			eulerAngles = new Vector3(90f, UnityEngine.Random.Range(0, 360), 0f);
			this.cc.eulerAngles = eulerAngles;
			if (splatType == 1)
			{
				// Each horizontal axis adds one 0 to 1.7 roll and subtracts another, for a spread
				// of -1.7 to 1.7; for example, 1.2 minus 0.5 gives 0.7.
				UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new1, base.transform.position + new Vector3(0f, 0.18f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), this.cc);
			}
			else if (splatType == 2)
			{
				UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new2, base.transform.position + new Vector3(0f, 0.18f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), this.cc);
			}
			else if (splatType == 3)
			{
				UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new3, base.transform.position + new Vector3(0f, 0.18f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), this.cc);
			}
			else if (splatType == 4)
			{
				UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new4, base.transform.position + new Vector3(0f, 0.8f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), this.cc);
			}
			else if (splatType == 5)
			{
				UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new5, base.transform.position + new Vector3(0f, 0.8f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), this.cc);
			}
			else if (splatType == 6)
			{
				UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new6, base.transform.position + new Vector3(0f, 0.8f, 0f) + new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 18) * 0.1f, 0f, UnityEngine.Random.Range(0, 18) * 0.1f), this.cc);
			}
		}
		// Sprays only at quality 5; X at 180 flips the prefab upside down, and the chosen branch
		// sets the yaw in 90-degree steps.
		if (UnityEngine.Random.Range(0, 1) < zhuangtai.xueji_xueliang && QualitySettings.GetQualityLevel() == 5)
		{
			int sprayDirection = UnityEngine.Random.Range(1, 4);
			if (sprayDirection == 1)
			{
				eulerAngles = new Vector3(180f, 0f, UnityEngine.Random.Range(0, 360));
			}
			else if (sprayDirection == 2)
			{
				eulerAngles = new Vector3(180f, 90f, UnityEngine.Random.Range(0, 360));
			}
			else if (sprayDirection == 3)
			{
				eulerAngles = new Vector3(180f, 180f, UnityEngine.Random.Range(0, 360));
			}
			else if (sprayDirection == 4)
			{
				eulerAngles = new Vector3(180f, 270f, UnityEngine.Random.Range(0, 360));
			}
			this.cc.eulerAngles = eulerAngles;
			int sprayType = UnityEngine.Random.Range(1, 3);
			if (sprayType == 1)
			{
				// Sprays start at 1.28 to 2.38 above the root, with a smaller horizontal spread of
				// -0.7 to 0.7.
				UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new4, base.transform.position + new Vector3(0f, 1.28f, 0f) + new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f), this.cc);
			}
			else if (sprayType == 2)
			{
				UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new5, base.transform.position + new Vector3(0f, 2.08f, 0f) + new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f), this.cc);
			}
			else if (sprayType == 3)
			{
				UnityEngine.Object.Instantiate<GameObject>(zhuangtai.xuejitexiao_new6, base.transform.position + new Vector3(0f, 2.38f, 0f) + new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f) - new Vector3(UnityEngine.Random.Range(0, 8) * 0.1f, 0f, UnityEngine.Random.Range(0, 8) * 0.1f), this.cc);
			}
		}
	}
}
