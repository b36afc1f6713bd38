using System;
using UnityEngine;

public partial class YaoluHit : MonoBehaviour
{
	/// <summary>
	/// Applies one burn tick: takes one point of life, adds one to the shared combo counter, resets
	/// its timer to one second, then plays one of two hit reactions with even odds.
	/// </summary>
	public void huoshao()
	{
		this.tmpd3 = false;
		this.tm3 = 0f;
		PersonAttack_nv1.dazhong = true;
		this.mintime3 = 0.05f;
		this.life -= 1f;
		lianjicc.lianji += 1;
		lianjicc.lianjidjs = 1f;
		this.z = 0f;
		// Range(0, 10) returns 0 to 9, so values below 5 give a 50% chance for each reaction.
		if (UnityEngine.Random.Range(0, 10) < 5)
		{
			this.Houzihit1();
		}
		else
		{
			this.Houzihit2();
		}
	}

	private void dajitexiao(UnityEngine.GameObject texiao, float x, float y, float z, float posy)
	{
		// Below 28 frames per second the blood effects are skipped to save frame time.
		if (fps.fpscc < 28f && (texiao.name == "xueji" || texiao.name == "xuejiboss" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss" || texiao.name == "shujingxue"))
		{
			return;
		}
		// These three blood effects are never spawned, whatever the frame rate.
		if (texiao.name == "xueji" || texiao.name == "Blood_Splash_Cone" || texiao.name == "Blood_Splash_Cone_Boss")
		{
			return;
		}
		// With fjwuqi equal to 4 this hit effect is swapped for the ice effect.
		if (zhuangtai.fjwuqi == 4 && texiao.name == "gongjianshouji_qy")
		{
			texiao = this.bingtexiao;
		}
		Vector3 eulerAngles = base.transform.rotation.eulerAngles;
		// The x, y, z offsets are added to the enemy's current Euler angles to orient the spawned
		// effect.
		eulerAngles += new Vector3(x, y, z);
		this.cc.eulerAngles = eulerAngles;
		// For kinds 6, 7 and 8 the effect is placed at most 2.06 units from this enemy toward
		// nan1, at nan1's height plus posy plus 0.15.
		if (base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 6 || base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 7 || base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 8)
		{
			Vector3 vector = Vector3.MoveTowards(base.transform.position, this.nan1.transform.position, 2.06f);
			UnityEngine.Object.Instantiate<GameObject>(texiao, new Vector3(vector.x, this.nan1.transform.position.y + posy + 0.15f, vector.z), this.cc);
		}
		else
		{
			UnityEngine.Object.Instantiate<GameObject>(texiao, base.transform.position + new Vector3(0f, posy + 0.3f, 0f) - base.transform.up * 0.66f, this.cc);
		}
		// Kinds 5 and 6 shake with 0.8 and every other kind with 1.6, both with the same first
		// argument of 4.
		if (base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 5 || base.gameObject.GetComponent<YaoluCaozuo>().zhonglei == 6)
		{
			base.gameObject.GetComponent<Obj_shake>().Shake(4f, 0.8f);
		}
		else
		{
			base.gameObject.GetComponent<Obj_shake>().Shake(4f, 1.6f);
		}
	}

	public static int jiannum;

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

	/// <summary>
	/// The heroes' weapons and shots, told apart by the name of the collider that enters, by the
	/// rules of JsHit.OnTriggerEnter: each hero has its own gate (tmpd nan1, tmpd2 nan2, tmpd3 nv1,
	/// tmpd4 nv2) that a hit shuts and FixedUpdate reopens after mintime; a player-driven hero
	/// deals its base damage plus the bonuses (jiacheng), an AI-driven one 1 (nv1 0.5; nv2's arrows
	/// hit in full), and each hit earns its hero rage. Nothing lands while the enemy makes its
	/// entrance (chuchang). Death is this kind's own: Update drops the loot and the essence orbs
	/// and removes it once life is gone.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		if (GetComponent<YaoluCaozuo>().chuchang)
		{
			return;
		}
		if ((other.gameObject.name == "wuqi_nan1" || other.gameObject.name == "jianqi1") && tmpd)
		{
			tmpd = false;
			tm = 0;
			mintime = 0.2f;
			zhuangtai.nuqi_nan1 += 1;
			if (transform == nan1.GetComponent<PersonAnimation_nan1>().target_guai)
			{
				PersonAttack_nan1.dazhong = true;
			}
			bool wanjia = nan1.GetComponent<caozuo_nan1>().enabled;
			PersonAttack_nan1.Hero_Attack gongji = nan1.GetComponent<PersonAttack_nan1>().state;
			// Sword waves (jianqi1) deal 5 instead of 18; the finishers knock down, the launchers lift.
			if (shouji(wanjia ? (other.gameObject.name == "jianqi1" ? 5 : 18) + jiacheng(zhuangtai.gongjiadd_nan1, zhuangtai.buff_gongjitime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0) : 1, wanjia,
				gongji == PersonAttack_nan1.Hero_Attack.attackzhong3 || gongji == PersonAttack_nan1.Hero_Attack.zuhe2_3 || gongji == PersonAttack_nan1.Hero_Attack.kongzhongji || gongji == PersonAttack_nan1.Hero_Attack.dmzhongji3 || gongji == PersonAttack_nan1.Hero_Attack.luanwu2,
				gongji == PersonAttack_nan1.Hero_Attack.attackzhong2 || gongji == PersonAttack_nan1.Hero_Attack.zuhe3_2 || gongji == PersonAttack_nan1.Hero_Attack.zuhe4_2 || gongji == PersonAttack_nan1.Hero_Attack.kongshangtiao || gongji == PersonAttack_nan1.Hero_Attack.dmzhongji))
			{
				wupin.GetComponent<lianjicc>().addpingjia_nan1(1, "putonggongji1_nan1");
			}
		}
		else if (other.gameObject.name == "wuqi_nan2" && tmpd2)
		{
			tmpd2 = false;
			tm2 = 0;
			mintime2 = 0.2f;
			zhuangtai.nuqi_nan2 += 1.2f;
			if (transform == nan2.GetComponent<PersonAnimation_nan2>().target_guai)
			{
				PersonAttack_nan2.dazhong = true;
			}
			bool wanjia = nan2.GetComponent<caozuo_nan2>().enabled;
			if (shouji(wanjia ? 20 + jiacheng(zhuangtai.gongjiadd_nan2, zhuangtai.buff_gongjitime_nan2 > 0 || zhuangtai.buff_wuditime_nan2 > 0) : 1, wanjia, false, false))
			{
				wupin.GetComponent<lianjicc>().addpingjia_nan2(1, "putonggongji1_nan2");
			}
		}
		else if ((other.gameObject.name == "qigong(Clone)" || other.gameObject.name == "qigong_dazhao(Clone)") && tmpd3)
		{
			tmpd3 = false;
			tm3 = 0;
			mintime3 = 0.3f;
			zhuangtai.nuqi_nv1 += 1;
			bool wanjia = nv1.GetComponent<caozuo_nv1>().enabled;
			// The big blast, and any blast of the AI-driven nv1, ends on the enemy it strikes.
			if (other.gameObject.name == "qigong_dazhao(Clone)" || !wanjia)
			{
				Destroy(other.gameObject);
			}
			// nv1's and nv2's shots take 0.4 of the bonuses.
			if (shouji(wanjia ? 6 + 0.4f * jiacheng(zhuangtai.gongjiadd_nv1, zhuangtai.buff_gongjitime_nv1 > 0 || zhuangtai.buff_wuditime_nv1 > 0) : 0.5f, wanjia, false, false))
			{
				wupin.GetComponent<lianjicc>().addpingjia_nv1(1, "qigong_nv1");
			}
		}
		else if (other.gameObject.name == "jian(Clone)" && tmpd4)
		{
			tmpd4 = false;
			tm4 = 0;
			mintime4 = 0.05f;
			zhuangtai.nuqi_nv2 += 1;
			PersonAttack_nv2.dazhong = true;
			Destroy(other.gameObject);
			if (shouji(8 + 0.4f * jiacheng(zhuangtai.gongjiadd_nv2, zhuangtai.buff_gongjitime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0), true, false, false))
			{
				wupin.GetComponent<lianjicc>().addpingjia_nv2(0.6f, "jian_nv2");
			}
		}
	}

	/// <summary>
	/// The bonuses of a player-driven hero's hit: the rating's (pingjia 3 to 7 add 2.5, 5, 10,
	/// 17.5, 25), half the hero's attack bonus, and the buff's while an attack or invincibility
	/// buff runs.
	/// </summary>
	float jiacheng(float gongjiadd, bool buff)
	{
		return (zhuangtai.pingjia == 3 ? 2.5f : zhuangtai.pingjia == 4 ? 5 : zhuangtai.pingjia == 5 ? 10 : zhuangtai.pingjia == 6 ? 17.5f : zhuangtai.pingjia == 7 ? 25 : 0) + gongjiadd * 0.5f + (buff ? zhuangtai.buff_gongjiadd : 0);
	}

	/// <summary>
	/// A landed hit of <paramref name="shanghai"/>. An enemy on guard (fangyu) keeps the damage, as
	/// a blocking Js does, but only shows the guard effect and its guarded flinch, with no combo.
	/// Otherwise the reaction (in the air hit6, a heavy move hit10, a launcher fukong, else hit2)
	/// and, from a player-driven hero, the combo, the hit effect and the sound: true then, for the
	/// rating.
	/// </summary>
	bool shouji(float shanghai, bool wanjia, bool zhong, bool tiao)
	{
		life -= shanghai;
		if (GetComponent<YaoluAnimation>().state == YaoluAnimation.Hero_State.attack && GetComponent<YaoluAttack>().state == YaoluAttack.Hero_Attack.fangyu)
		{
			dajitexiao(fangyu, 0, 0, -5, 1.5f);
			Houzifangyushouji();
			return false;
		}
		y = 0.2f;
		z = zhong ? 5 : 0.5f;
		if (!GetComponent<CharacterController>().isGrounded)
		{
			Houzihit6();
		}
		else if (zhong)
		{
			Houzihit10();
		}
		else if (tiao)
		{
			Houzihitfukong();
		}
		else
		{
			Houzihit2();
		}
		if (!wanjia)
		{
			return false;
		}
		lianjicc.lianji++;
		lianjicc.lianjidjs = 1;
		dajitexiao(texiao1, 0, 0, -22, 1.5f);
		shoujiyinxiao.GetComponent<shouji_muisc>().shoujiyinxiao();
		return true;
	}
}
