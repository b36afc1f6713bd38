/*
 * Turns a collider that enters the nan1 hero into a counter, a deflection or a hit. OnTriggerEnter
 * first drops contacts the hero is immune to and lets fangfan counter weapon hitboxes. It then
 * matches the collider's name to one branch, which checks the owning enemy's attack state. Enemies
 * that have a hit state go through tanfan before any damage, and every blow that lands goes
 * through shouji. Both helpers clear tmpd and reset tm, so the remaining tmpd-gated branches
 * cannot fire again for that contact. shouji also writes mintime and z, which are fields shared
 * with the rest of the partial class.
 */
using UnityEngine;

public partial class PersonHit_nan1 : MonoBehaviour
{
	/// <summary>
	/// An enemy's hitbox, known by its object name (the names PersonHit_nan2 knows), enters the
	/// hero. Nothing lands in the break-free move, dead or in a defeat. A parry or perfect dodge
	/// (fangfan) counters an enemy's weapon and takes nothing. The traps strike through a dodge; the
	/// rest spare the dodges and the first 1.5 s under control (wuditime). A blow lands once a tmpd
	/// window, and only while the enemy plays the attack it belongs to.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		// The break-free check needs both components in agreement: the animation state must be
		// attack and the attack state must be zhengtuo. Neither one alone makes the hero immune.
		if (GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo)
		{
			return;
		}
		// These early returns come before fangfan, so a hero who is dead or in a defeat reaction
		// also gets no counter.
		if (zhuangtai.life_nan1 <= 0 || state == Hero_Hit.zhanbai1 || state == Hero_Hit.zhanbai2 || state == Hero_Hit.zhanbai3)
		{
			return;
		}
		// The enemy a weapon hitbox belongs to; every counter in fangfan raises fangfanchenggong.
		GameObject diren = other.GetComponent<HouziQuantou>() ? other.GetComponent<HouziQuantou>().guai : null;
		// diren is null for hitboxes without HouziQuantou, such as projectiles, traps and the boss
		// hands. Those hitboxes skip the counter attempt.
		if (diren)
		{
			// This is zeroed right before the call, so a positive value afterwards can only come
			// from this fangfan call.
			PersonAttack_hundun.fangfanchenggong = 0;
			fangfan(other);
			if (PersonAttack_hundun.fangfanchenggong > 0)
			{
				return;
			}
		}
		// The two traps are tested before the dodge check, so they land even mid-dodge. Because
		// shouji clears tmpd, none of the later tmpd-gated branches can fire for the same contact.
		if ((other.gameObject.name == "jianpengzhuang" || other.gameObject.name == "xiaoshitou2(Clone)") && tmpd)
		{
			shouji(other.transform, 12, 0.3f, 1, 1, 1);
		}
		PersonAttack_nan1.Hero_Attack gongji = GetComponent<PersonAttack_nan1>().state;
		// The miss states spare the hero only during the first 0.1 s of the duoshan clip, while
		// kongmiss, kongmiss_fangli and daodimiss spare him for their whole length. wuditime must
		// lie strictly between 0 and 1.5: a value of 0.8 ignores the hit, but 0 or 1.6 lets it
		// through. The fire ball, spike and arrow branches come after this check, so dodges spare
		// the hero from them too.
		if (((gongji == PersonAttack_nan1.Hero_Attack.miss || gongji == PersonAttack_nan1.Hero_Attack.miss_fangli) && GetComponent<Animation>()["duoshan"].time < 0.1f)
			|| gongji == PersonAttack_nan1.Hero_Attack.kongmiss || gongji == PersonAttack_nan1.Hero_Attack.kongmiss_fangli || gongji == PersonAttack_nan1.Hero_Attack.daodimiss || (wuditime > 0f && wuditime < 1.5f))
		{
			return;
		}
		// This branch and the similar ones below read components off diren, so they rely on the
		// hitbox carrying HouziQuantou.
		if (other.gameObject.name == "Bip001 L Hand" && tmpd)
		{
			// A monkey caught in its hit state is deflected and nothing else runs. Otherwise
			// attack1 is a light blow of base 6, and attack2 a heavy one of base 9 with a ground
			// push of 6 and an air push of 2.
			if (tanfan(diren.GetComponent<HouziAnimation>().state == HouziAnimation.Hero_State.hit)) return;
			if (diren.GetComponent<HouziAttack>().state == HouziAttack.Hero_Attack.attack1) shouji(diren.transform, 6, 0.3f, 1, 1, 1);
			else if (diren.GetComponent<HouziAttack>().state == HouziAttack.Hero_Attack.attack2) shouji(diren.transform, 9, 0.5f, 6, 2, 2);
		}
		else if (other.gameObject.name == "Bip01" && tmpd)
		{
			// Only the bat's attack3 hurts; its other attacks touching the hero do nothing.
			if (tanfan(diren.GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.hit)) return;
			if (diren.GetComponent<BianfuAttack>().state == BianfuAttack.Hero_Attack.attack3) shouji(diren.transform, 5, 0.3f, 5, 5, 2);
		}
		else if (other.gameObject.name == "nanyuren_qt" && tmpd)
		{
			if (tanfan(diren.GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.hit)) return;
			if (diren.GetComponent<NanyurenAttack>().state == NanyurenAttack.Hero_Attack.attack1) shouji(diren.transform, 5, 0.3f, 1, 1, 1);
		}
		else if (other.gameObject.name == "qipao(Clone)" && tmpd)
		{
			// Setting da and disabling the box collider stops this bubble from triggering a second
			// time.
			other.gameObject.GetComponent<qipao>().da = true;
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
			shouji(other.transform, 8, 0.3f, 2, 2, 1);
		}
		else if ((other.gameObject.name == "daqipao(Clone)" || other.gameObject.name == "daqipao_xuanni") && tmpd)
		{
			// The bubble holds the hero (Update) until he breaks out.
			daqipaopd = true;
			daqipao = other.gameObject;
			other.gameObject.GetComponent<BoxCollider>().enabled = false;
			// The xuanni bubble has base 5 against 10 for the plain one. Both close the window for
			// 0.7 s and use reaction 4, the held reaction.
			shouji(other.transform, other.gameObject.name == "daqipao_xuanni" ? 5 : 10, 0.7f, 2, 2, 4);
		}
		else if (other.gameObject.name == "Bone07" && tmpd)
		{
			if (tanfan(diren.GetComponent<ShouweiAnimation>().state == ShouweiAnimation.Hero_State.hit)) return;
			if (diren.GetComponent<ShouweiAttack>().state == ShouweiAttack.Hero_Attack.attack1) shouji(diren.transform, 6, 0.3f, 1, 1, 1);
		}
		else if (other.gameObject.name == "Bone09" && tmpd)
		{
			if (tanfan(diren.GetComponent<ShouweilangAnimation>().state == ShouweilangAnimation.Hero_State.hit)) return;
			if (diren.GetComponent<ShouweilangAttack>().state == ShouweilangAttack.Hero_Attack.attack1) shouji(diren.transform, 12, 0.3f, 5, 5, 2);
		}
		else if (other.gameObject.name == "Point05" && tmpd)
		{
			if (tanfan(diren.GetComponent<JsAnimation>().state == JsAnimation.Hero_State.hit)) return;
			if (diren.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack1) shouji(diren.transform, 6, 0.3f, 1, 1, 1);
			else if (diren.GetComponent<JsAttack>().state == JsAttack.Hero_Attack.attack2) shouji(diren.transform, 10, 0.3f, 6, 6, 2);
		}
		else if ((other.gameObject.name == "yushou_wuqi(Clone)" || other.gameObject.name == "longjuanfeng" || other.gameObject.name == "Bip01 R Foot") && tmpd)
		{
			if (tanfan(diren.GetComponent<NiaorenAnimation>().state == NiaorenAnimation.Hero_State.hit)) return;
			// Each of the three hitboxes counts only during its own attack, so a foot touching the
			// hero during attack1 does nothing.
			NiaorenAttack.Hero_Attack niaoren = diren.GetComponent<NiaorenAttack>().state;
			if (other.gameObject.name == "yushou_wuqi(Clone)" && niaoren == NiaorenAttack.Hero_Attack.attack1) shouji(diren.transform, 12, 0.3f, 1, 1, 1);
			else if (other.gameObject.name == "longjuanfeng" && niaoren == NiaorenAttack.Hero_Attack.attack2) shouji(diren.transform, 10, 0.3f, 3, 3, 1);
			else if (other.gameObject.name == "Bip01 R Foot" && niaoren == NiaorenAttack.Hero_Attack.attack3) shouji(diren.transform, 15, 0.3f, 5, 5, 2);
		}
		else if (other.gameObject.name == "wuqi_shiguai" && tmpd)
		{
			shouji(other.transform, 7, 0.3f, 3, 3, 1);
		}
		else if (other.gameObject.name == "jiguangpz(Clone)" && tmpd)
		{
			if (tanfan(diren.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.hit)) return;
			if (diren.GetComponent<ShitouAttack>().state == ShitouAttack.Hero_Attack.attack2) shouji(diren.transform, 18, 0.3f, 5, 5, 2);
		}
		else if ((other.gameObject.name == "Bone01" || other.gameObject.name == "Bip01 Prop2" || other.gameObject.name == "dian(Clone)") && tmpd)
		{
			if (tanfan(diren.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.hit)) return;
			YsAttack.Hero_Attack ys = diren.GetComponent<YsAttack>().state;
			// The 0.7 factor scales every Ys blow. Bone01 deals 8 × 0.7 = 5.6, Bip01 Prop2 deals 2
			// × 0.7 = 1.4, and dian deals 15 × 0.7 = 10.5.
			if (other.gameObject.name == "Bone01" && (ys == YsAttack.Hero_Attack.attack1 || ys == YsAttack.Hero_Attack.attack2)) shouji(diren.transform, 8 * 0.7f, 0.3f, 5, 5, 2);
			else if (other.gameObject.name == "Bip01 Prop2" && ys == YsAttack.Hero_Attack.attack2) shouji(diren.transform, 2 * 0.7f, 0.1f, 2.5f, 2.5f, 1);
			else if (other.gameObject.name == "dian(Clone)" && ys == YsAttack.Hero_Attack.attack3) shouji(diren.transform, 15 * 0.7f, 0.1f, 1.5f, 1.5f, 1);
		}
		else if (other.gameObject.name == "Bip001 Spine" && tmpd)
		{
			// The boar's charge and the blast below knock the hero down and take nothing.
			if (other.gameObject.GetComponent<ZhuQuantou>().guai.GetComponent<ZhuAttack>().state == ZhuAttack.Hero_Attack.attack1) shouji(other.gameObject.GetComponent<ZhuQuantou>().guai.transform, 0, 0.5f, 15, 15, 3);
		}
		else if (other.gameObject.name == "zibao(Clone)" && tmpd)
		{
			// With base 0, shouji takes no life from either a controlled or an uncontrolled hero.
			// It still plays the knock-down reaction with a push of 15.
			shouji(other.transform, 0, 0.5f, 15, 15, 3);
		}
		else if (other.gameObject.name == "Bip001 R Hand" && tmpd)
		{
			// The owner comes from BossQuantou here, not from diren, which is only read from
			// HouziQuantou.
			GameObject boss = other.gameObject.GetComponent<BossQuantou>().guai;
			BossAttack.Hero_Attack bossgongji = boss.GetComponent<BossAttack>().state;
			if (bossgongji == BossAttack.Hero_Attack.attack1) shouji(boss.transform, 6, 0.3f, 10, 10, 3);
			else if (bossgongji == BossAttack.Hero_Attack.attack2 || bossgongji == BossAttack.Hero_Attack.attack2_1 || bossgongji == BossAttack.Hero_Attack.attack6) shouji(boss.transform, 8, 0.3f, 12, 12, 3);
			else if (bossgongji == BossAttack.Hero_Attack.attack3) shouji(boss.transform, 5, 0.3f, 8, 8, 3);
		}
		else if ((other.gameObject.name == "shujing_wuqiyou" || other.gameObject.name == "shujing_wuqizuo") && tmpd)
		{
			GameObject shujing = other.gameObject.GetComponent<BossQuantou>().guai;
			if (shujing.GetComponent<ShujingAttack>().state == ShujingAttack.Hero_Attack.attack1) shouji(shujing.transform, 15, 0.5f, 8, 8, 3);
			else if (shujing.GetComponent<ShujingAttack>().state == ShujingAttack.Hero_Attack.attack2) shouji(shujing.transform, 10, 0.5f, 8, 8, 3);
		}
		else if (other.gameObject.name == "fengongzi_wuqi" && tmpd)
		{
			if (tanfan(diren.GetComponent<FenggongziAnimation>().state == FenggongziAnimation.Hero_State.hit)) return;
			// Attack1 pushes the hero only 0.2 on the ground but 1 in the air.
			if (diren.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack1) shouji(diren.transform, 8, 0.3f, 0.2f, 1, 1);
			else if (diren.GetComponent<FenggongziAttack>().state == FenggongziAttack.Hero_Attack.attack2) shouji(diren.transform, 15, 0.3f, 6, 4, 2);
		}
		else if (other.gameObject.name == "fengongzi_wu" && tmpd)
		{
			shouji(other.transform, 10, 0.3f, 2, 1, 1);
		}
		else if (other.gameObject.name == "fenggongzi_xishou" && tmpd)
		{
			shouji(other.transform, 12, 0.3f, 2, 4, 1);
		}
		else if (other.gameObject.name == "gongji1_fenggongzi(Clone)" && tmpd && diren.GetComponent<FenggongziAnimation>().target == gameObject.transform)
		{
			// The projectile counts only when the enemy's target is this hero. It is destroyed
			// once it lands, so one shot hits one hero once.
			shouji(other.transform, 10, 0.3f, 8, 7, 2);
			Destroy(other.gameObject);
		}
		else if (other.gameObject.name == "Bone20" && tmpd)
		{
			if (tanfan(diren.GetComponent<JiankeAnimation>().state == JiankeAnimation.Hero_State.hit)) return;
			if (diren.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.attack1) shouji(diren.transform, 5, 0.3f, 1, 1, 1);
			else if (diren.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.attack2) shouji(diren.transform, 15, 0.3f, 6, 6, 2);
			else if (diren.GetComponent<JiankeAttack>().state == JiankeAttack.Hero_Attack.attack3) shouji(diren.transform, 10, 0.3f, 6, 6, 2);
		}
		else if (other.gameObject.name == "Bone18" && tmpd)
		{
			if (tanfan(diren.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.hit)) return;
			if (diren.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.attack1) shouji(diren.transform, 2, 0.3f, 1, 1, 1);
			else if (diren.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.attack2) shouji(diren.transform, 5, 0.3f, 6, 6, 2);
			else if (diren.GetComponent<NandiziAttack>().state == NandiziAttack.Hero_Attack.attack3) shouji(diren.transform, 3, 0.3f, 6, 6, 2);
		}
		else if (other.gameObject.name == "Bone14" && tmpd)
		{
			if (tanfan(diren.GetComponent<ChuiziAnimation>().state == ChuiziAnimation.Hero_State.hit)) return;
			if (diren.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack1) shouji(diren.transform, 12, 0.3f, 4, 6, 2);
			else if (diren.GetComponent<ChuiziAttack>().state == ChuiziAttack.Hero_Attack.attack2) shouji(diren.transform, 4, 0.3f, 1.5f, 3, 1);
		}
		else if (other.gameObject.name == "baozhapengzhuang" && tmpd)
		{
			shouji(other.transform, 10, 0.3f, 4, 5, 2);
		}
		else if (other.gameObject.name == "gongji1(Clone)" && tmpd && diren.GetComponent<NvdaoshiAnimation>().target == gameObject.transform)
		{
			// The same rule applies here: only the targeted hero is hit, and the projectile is
			// removed afterwards.
			shouji(other.transform, 10, 0.3f, 5, 4, 2);
			Destroy(other.gameObject);
		}
		else if (other.gameObject.name == "gongji2(Clone)" && tmpd)
		{
			shouji(other.transform, 5, 0.3f, 2, 2, 1);
		}
		else if (other.gameObject.name == "gongji3(Clone)" && tmpd && GetComponent<CharacterController>().isGrounded)
		{
			// This branch matches only while the CharacterController is grounded, so this blow
			// passes by a hero in the air.
			shouji(other.transform, 10, 0.3f, 6, 5, 2);
		}
		else if (other.gameObject.name == "wuqi_Torvero" && tmpd)
		{
			if (tanfan(diren.GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.hit)) return;
			Torvero111Attack.Hero_Attack torvero = diren.GetComponent<Torvero111Attack>().state;
			// Attack 1 is a light blow until 2.2 s into its swing, a heavy one after.
			if (torvero == Torvero111Attack.Hero_Attack.attack1) shouji(diren.transform, 8, 0.2f, diren.GetComponent<Animation>()["gongji01"].time > 2.2f ? 6 : 1.2f, 2, diren.GetComponent<Animation>()["gongji01"].time > 2.2f ? 2 : 1);
			else if (torvero == Torvero111Attack.Hero_Attack.attack2 || torvero == Torvero111Attack.Hero_Attack.attack2_2 || torvero == Torvero111Attack.Hero_Attack.attack2_3 || torvero == Torvero111Attack.Hero_Attack.attack2_4 || torvero == Torvero111Attack.Hero_Attack.attack2_5) shouji(diren.transform, 10, 0.3f, 6, 6, 2);
			else if (torvero == Torvero111Attack.Hero_Attack.attack5_4) shouji(diren.transform, 25, 0.3f, 6, 6, 2);
		}
		else if (other.gameObject.name == "wuqi_Mhxhq" && tmpd)
		{
			// Only attack4_2 hurts. At base 30 it is the largest base damage in this method.
			if (diren.GetComponent<MhxhqAttack>().state == MhxhqAttack.Hero_Attack.attack4_2) shouji(diren.transform, 30, 0.3f, 6, 6, 2);
		}
		else if ((other.gameObject.name == "zhuarentarget" || other.gameObject.name == "zhuarentarget_torvero" || other.gameObject.name == "zhuarentarget_mhxhq") && tmpd && GetComponent<caozuo_nan1>().enabled)
		{
			// The grab holds the hero (Update) and the grabber plays its hold.
			zhuarenpd = true;
			// The grab needs caozuo_nan1 enabled, so a hero the player is not controlling is never
			// grabbed. Every grab uses reaction 4 with zero push.
			zhuaren = other.gameObject;
			if (other.gameObject.name == "zhuarentarget")
			{
				// Forcing the enemy's states switches it straight into its hold (xiren2) as the
				// hero is caught.
				diren.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.attack;
				diren.GetComponent<XuanniAttack>().state = XuanniAttack.Hero_Attack.xiren2;
				shouji(other.transform, 13, 0.7f, 0, 0, 4);
			}
			else if (other.gameObject.name == "zhuarentarget_torvero")
			{
				// The Torvero states are set only when TorveroAnimation exists. The hit itself
				// lands either way.
				if (diren.GetComponent<TorveroAnimation>())
				{
					diren.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.attack;
					diren.GetComponent<Torvero111Attack>().state = Torvero111Attack.Hero_Attack.attack5_3;
				}
				shouji(other.transform, 15, 0.7f, 0, 0, 4);
			}
			else
			{
				// The Mhxhq switches to its hold loop only if it is still in attack3. Otherwise
				// the hero is hit without the grabber changing state.
				if (diren.GetComponent<MhxhqAttack>().state == MhxhqAttack.Hero_Attack.attack3)
				{
					diren.GetComponent<MhxhqAnimation>().state = MhxhqAnimation.Hero_State.attack;
					diren.GetComponent<MhxhqAttack>().state = MhxhqAttack.Hero_Attack.attack3_xunhuan;
				}
				shouji(other.transform, 5, 0.7f, 0, 0, 4);
			}
		}
		else if ((other.gameObject.name == "shaerdan_zuoshou" || other.gameObject.name == "shaerdan_youshou") && tmpd)
		{
			shouji(other.transform, 16, 0.3f, 6, 5, 2);
		}
		else if (other.gameObject.name == "jiguangpz_sha" && tmpd)
		{
			shouji(other.transform, 18, 0.3f, 6, 4, 2);
		}
		else if (other.gameObject.name == "gongji1_xuanni(Clone)" && tmpd && diren.GetComponent<XuanniAnimation>().target == gameObject.transform)
		{
			shouji(other.transform, 10, 0.3f, 5, 5, 2);
			Destroy(other.gameObject);
		}
		else if (other.gameObject.name == "gongji2_xuanni" && tmpd)
		{
			shouji(other.transform, 10, 0.3f, 3, 5, 1);
		}
		else if (other.gameObject.name == "gongji3_xuanni" && tmpd)
		{
			shouji(other.transform, 13, 0.3f, 8, 6, 2);
		}
		else if (other.gameObject.name == "zhuaren_longjuanfeng" && tmpd)
		{
			// Random.Range with integer bounds returns 5 to 9, so the window closes for 0.5 to 0.9
			// s.
			shouji(other.transform, 5, Random.Range(5, 10) * 0.1f, 2, 2, 1);
		}
		// Fire balls, spikes and arrows strike whatever the tmpd window.
		else if (other.gameObject.name == "huoqiu")
		{
			// This branch and the two after it do not need tmpd, so these can hit on consecutive
			// contacts.
			shouji(other.transform, 3, 0.18f, 3, 3, 1);
		}
		else if (other.gameObject.name == "duci")
		{
			shouji(other.transform, 3, 0.3f, 2, 2, 1);
		}
		else if (other.gameObject.name == "gongjian(Clone)")
		{
			shouji(other.transform, 5, 0.3f, 2, 2, 1);
			// The arrow is destroyed on impact so it cannot hit again.
			Destroy(other.gameObject);
		}
	}

	/// <summary>
	/// A blow from an enemy caught in its own hit reaction is deflected (the player's hero only):
	/// the block effect, slow motion and maincc.tanfan, and the tmpd window closes. True when it
	/// was.
	/// </summary>
	bool tanfan(bool guaibeida)
	{
		// A deflection happens only for the hero under the player's control and only while the
		// enemy is in its hit state. In any other case the caller goes on to its damage test.
		if (!GetComponent<caozuo_nan1>().enabled || !guaibeida)
		{
			return false;
		}
		// Closing the window here stops the deflected swing from landing on a later contact.
		tmpd = false;
		tm = 0;
		dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
		dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
		dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
		// Slow motion is set globally through Time.timeScale and stays in effect after this method
		// returns.
		Time.timeScale = 0.2f;
		maincc.tanfan = true;
		return true;
	}

	/// <summary>
	/// A blow of base damage <paramref name="jichu"/> lands from <paramref name="laiyuan"/>: the
	/// tmpd window closes for <paramref name="jiange"/> s and the hero turns to it. In the guard
	/// (fangyu2) he blocks it and takes nothing. Otherwise he loses fangyuadd_nan1 × jichu × the
	/// difficulty (hard 3 counts 2) × aidajianshang (less while hit on and on), × buff_fangyuadd
	/// under a guard or invincibility buff; not under the player's control, fangyuadd_nan1 and
	/// nothing under a buff. The reaction (<paramref name="fanying"/>): 1 light (hit1, hit4 in the
	/// air), 2 heavy (hit2, hit4 in the air), 3 knock-down (hit2 on the ground and in the air), 4 held
	/// (hit4); z is the push, <paramref name="z_di"/> on the ground, <paramref name="z_kong"/> in the
	/// air. The death at no life is Update's.
	/// </summary>
	void shouji(Transform laiyuan, float jichu, float jiange, float z_di, float z_kong, int fanying)
	{
		tmpd = false;
		tm = 0;
		mintime = jiange;
		gameObject.transform.LookAt(laiyuan);
		// LookAt can tilt the hero toward a source that is higher or lower than him. Keeping only
		// the yaw holds him upright.
		gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
		bool di = GetComponent<CharacterController>().isGrounded;
		// z is taken from whether the CharacterController is grounded at the moment of the hit.
		z = di ? z_di : z_kong;
		// The block happens before any life loss and before any hit reaction. A light blow plays
		// the plain guard (Personptfangyu) and anything heavier plays Personzjfangyu.
		if (GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.fangyu2)
		{
			dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
			if (fanying == 1)
			{
				Personptfangyu();
			}
			else
			{
				Personzjfangyu();
			}
			return;
		}
		bool buff = zhuangtai.buff_fangyutime_nan1 > 0 || zhuangtai.buff_wuditime_nan1 > 0;
		if (GetComponent<caozuo_nan1>().enabled)
		{
			// Take fangyuadd_nan1 1, jichu 10, aidajianshang 1 and no buff. Hard 1 costs 10 life,
			// while hard 2 and hard 3 both cost 20.
			zhuangtai.life_nan1 -= zhuangtai.fangyuadd_nan1 * jichu * (zhuangtai.hard != 3 ? zhuangtai.hard : 2) * aidajianshang * (buff ? zhuangtai.buff_fangyuadd : 1);
		}
		else if (!buff && jichu > 0)
		{
			// An uncontrolled hero loses a flat fangyuadd_nan1 per hit whatever the base, unless a
			// buff is active or the base is 0.
			zhuangtai.life_nan1 -= zhuangtai.fangyuadd_nan1;
		}
		// A held blow always plays hit4, and so does any blow in the air except a knock-down. A
		// knock-down in the air plays hit2_kong. On the ground a light blow plays hit1, and
		// reactions 2 and 3 play hit2_di.
		if (fanying == 4 || (!di && fanying != 3))
		{
			Personhit4();
		}
		else if (!di)
		{
			Personhit2_kong();
		}
		else if (fanying == 1)
		{
			Personhit1();
		}
		else
		{
			Personhit2_di();
		}
		dajitexiao(texiao2, 0, 0, -5, 1.5f);
		// The integer range gives 0 to 9, so the blood marks appear on 7 of 10 hits.
		if (Random.Range(0, 10) < 7)
		{
			dajitexiao(xueji1, 0, 195, -5, 1.5f);
			dajitexiao(xueji2, 0, 185, 0, 1.5f);
		}
		// The shake needs a main camera carrying CameraShake.
		Camera.main.GetComponent<CameraShake>().Shake(gameObject, 2.5f, 7);
	}
}
