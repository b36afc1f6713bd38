/*
 * Runs once per frame for a character and handles what happens while it is hit, held or dying:
 * button-mash revival during death animations, press counters for several interaction states,
 * timers, and being held by a bubble object or a grab object. It reads and writes static state in
 * zhuangtai (life, nuqi, difficulty, scene name) and steers the sibling components
 * PersonAnimation_nan1, PersonAttack_nan1 and caozuo_nan1 by setting their state fields. The order
 * matters: the reset to hit0 near the middle runs before the bubble and grab blocks, which can set
 * hit4 again in the same frame. Objects named fj_wanjia return partway through and skip the
 * scripted revival and the death handling at the end.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public partial class PersonHit_nan1 : MonoBehaviour
{
	private void Update()
	{
		if (this.state == PersonHit_nan1.Hero_Hit.die)
		{
			// The clip name depends on which weapon value applies. For fj_wanjia objects it is
			// read from their Person_lianwang_wanjia component, and for every other object from
			// the static zhuangtai.fjwuqi. A value of 0 picks "siwang_quan", and any other value
			// picks "siwang1".
			string animName = string.Empty;
			if (base.gameObject.name == "fj_wanjia(Clone)" || base.gameObject.name == "fj_wanjia")
			{
				if (base.gameObject.GetComponent<Person_lianwang_wanjia>().wanjiawuqi == 0)
				{
					animName = "siwang_quan";
				}
				else
				{
					animName = "siwang1";
				}
			}
			else if (zhuangtai.fjwuqi == 0)
			{
				animName = "siwang_quan";
			}
			else
			{
				animName = "siwang1";
			}
			// A Y press counts only while the death clip's time is strictly between 0.9 and 1.4
			// seconds. It also needs a nonzero shixue_fuhuo, an offline game, xuzhangjuqingpd
			// cleared, an existing joystick mapping, positive nuqi, and fuhuonum still below 100.
			if (base.gameObject.GetComponent<Animation>()[animName].time > 0.9f && base.gameObject.GetComponent<Animation>()[animName].time < 1.4f && (zhuangtai.shixue_fuhuo != 0 && !ralretix.NetMgr.isNetGame) && !fuhuo_ui.xuzhangjuqingpd && ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.Y_WasPressed && zhuangtai.nuqi_nan1 > 0f && this.siwang.GetComponent<fuhuo_ui>().fuhuonum < 100f)
			{
				// Difficulty scales the nuqi cost of each press. For example, hard 3 gives a rate
				// of 1.416, and any hard value outside 1 to 6 keeps the rate at 1.
				float nuqiRate = 1f;
				if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
				{
					nuqiRate = 0.708f;
				}
				else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
				{
					nuqiRate = 1.416f;
				}
				else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
				{
					nuqiRate = 2.1239998f;
				}
				// The base cost per press comes from shixue_fuhuo (1 to 5) and pingjia_siwang (0,
				// 1, or above 1). For example, shixue_fuhuo 1 with pingjia_siwang 2 at hard 3
				// costs 20 × 1.416 = 28.32. Other shixue_fuhuo values and negative pingjia_siwang
				// cost nothing. Nuqi is only checked to be above 0 beforehand, so one press can
				// drive it below zero.
				if (zhuangtai.shixue_fuhuo == 1)
				{
					if (zhuangtai.pingjia_siwang == 0)
					{
						zhuangtai.nuqi_nan1 -= 5f * nuqiRate;
					}
					else if (zhuangtai.pingjia_siwang == 1)
					{
						zhuangtai.nuqi_nan1 -= 10f * nuqiRate;
					}
					else if (zhuangtai.pingjia_siwang > 1)
					{
						zhuangtai.nuqi_nan1 -= 20f * nuqiRate;
					}
				}
				else if (zhuangtai.shixue_fuhuo == 2)
				{
					if (zhuangtai.pingjia_siwang == 0)
					{
						zhuangtai.nuqi_nan1 -= 5f * nuqiRate;
					}
					else if (zhuangtai.pingjia_siwang == 1)
					{
						zhuangtai.nuqi_nan1 -= 10f * nuqiRate;
					}
					else if (zhuangtai.pingjia_siwang > 1)
					{
						zhuangtai.nuqi_nan1 -= 19f * nuqiRate;
					}
				}
				else if (zhuangtai.shixue_fuhuo == 3)
				{
					if (zhuangtai.pingjia_siwang == 0)
					{
						zhuangtai.nuqi_nan1 -= 5f * nuqiRate;
					}
					else if (zhuangtai.pingjia_siwang == 1)
					{
						zhuangtai.nuqi_nan1 -= 9f * nuqiRate;
					}
					else if (zhuangtai.pingjia_siwang > 1)
					{
						zhuangtai.nuqi_nan1 -= 19f * nuqiRate;
					}
				}
				else if (zhuangtai.shixue_fuhuo == 4)
				{
					if (zhuangtai.pingjia_siwang == 0)
					{
						zhuangtai.nuqi_nan1 -= 5f * nuqiRate;
					}
					else if (zhuangtai.pingjia_siwang == 1)
					{
						zhuangtai.nuqi_nan1 -= 9f * nuqiRate;
					}
					else if (zhuangtai.pingjia_siwang > 1)
					{
						zhuangtai.nuqi_nan1 -= 18f * nuqiRate;
					}
				}
				else if (zhuangtai.shixue_fuhuo == 5)
				{
					if (zhuangtai.pingjia_siwang == 0)
					{
						zhuangtai.nuqi_nan1 -= 5f * nuqiRate;
					}
					else if (zhuangtai.pingjia_siwang == 1)
					{
						zhuangtai.nuqi_nan1 -= 8f * nuqiRate;
					}
					else if (zhuangtai.pingjia_siwang > 1)
					{
						zhuangtai.nuqi_nan1 -= 18f * nuqiRate;
					}
				}
				// Each accepted press adds 15.18 to fuhuonum, and the result is clamped to 100.
				// Starting from 0, six presses reach 91.08, and the seventh gives 106.26, which is
				// clamped to 100.
				if (this.siwang.GetComponent<fuhuo_ui>().fuhuonum < 100f)
				{
					this.siwang.GetComponent<fuhuo_ui>().fuhuonum += 15.18f;
				}
				if (this.siwang.GetComponent<fuhuo_ui>().fuhuonum > 100f)
				{
					this.siwang.GetComponent<fuhuo_ui>().fuhuonum = 100f;
				}
				// fuhuotouming is set to 1.4 on every accepted press.
				this.siwang.GetComponent<fuhuo_ui>().fuhuotouming = 1.4f;
			}
		}
		// Same press handling as the die block above, but for the die1 state. Here the clip is
		// always "siwang2" and its time window runs from 0.7 to 1.4 seconds.
		if (this.state == PersonHit_nan1.Hero_Hit.die1 && base.gameObject.GetComponent<Animation>()["siwang2"].time > 0.7f && base.gameObject.GetComponent<Animation>()["siwang2"].time < 1.4f && (zhuangtai.shixue_fuhuo != 0 && !ralretix.NetMgr.isNetGame) && !fuhuo_ui.xuzhangjuqingpd && ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.Y_WasPressed && zhuangtai.nuqi_nan1 > 0f && this.siwang.GetComponent<fuhuo_ui>().fuhuonum < 100f)
		{
			float nuqiRate = 1f;
			if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
			{
				nuqiRate = 0.708f;
			}
			else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
			{
				nuqiRate = 1.416f;
			}
			else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
			{
				nuqiRate = 2.1239998f;
			}
			if (zhuangtai.shixue_fuhuo == 1)
			{
				if (zhuangtai.pingjia_siwang == 0)
				{
					zhuangtai.nuqi_nan1 -= 5f * nuqiRate;
				}
				else if (zhuangtai.pingjia_siwang == 1)
				{
					zhuangtai.nuqi_nan1 -= 10f * nuqiRate;
				}
				else if (zhuangtai.pingjia_siwang > 1)
				{
					zhuangtai.nuqi_nan1 -= 20f * nuqiRate;
				}
			}
			else if (zhuangtai.shixue_fuhuo == 2)
			{
				if (zhuangtai.pingjia_siwang == 0)
				{
					zhuangtai.nuqi_nan1 -= 5f * nuqiRate;
				}
				else if (zhuangtai.pingjia_siwang == 1)
				{
					zhuangtai.nuqi_nan1 -= 10f * nuqiRate;
				}
				else if (zhuangtai.pingjia_siwang > 1)
				{
					zhuangtai.nuqi_nan1 -= 19f * nuqiRate;
				}
			}
			else if (zhuangtai.shixue_fuhuo == 3)
			{
				if (zhuangtai.pingjia_siwang == 0)
				{
					zhuangtai.nuqi_nan1 -= 5f * nuqiRate;
				}
				else if (zhuangtai.pingjia_siwang == 1)
				{
					zhuangtai.nuqi_nan1 -= 9f * nuqiRate;
				}
				else if (zhuangtai.pingjia_siwang > 1)
				{
					zhuangtai.nuqi_nan1 -= 19f * nuqiRate;
				}
			}
			else if (zhuangtai.shixue_fuhuo == 4)
			{
				if (zhuangtai.pingjia_siwang == 0)
				{
					zhuangtai.nuqi_nan1 -= 5f * nuqiRate;
				}
				else if (zhuangtai.pingjia_siwang == 1)
				{
					zhuangtai.nuqi_nan1 -= 9f * nuqiRate;
				}
				else if (zhuangtai.pingjia_siwang > 1)
				{
					zhuangtai.nuqi_nan1 -= 18f * nuqiRate;
				}
			}
			else if (zhuangtai.shixue_fuhuo == 5)
			{
				if (zhuangtai.pingjia_siwang == 0)
				{
					zhuangtai.nuqi_nan1 -= 5f * nuqiRate;
				}
				else if (zhuangtai.pingjia_siwang == 1)
				{
					zhuangtai.nuqi_nan1 -= 8f * nuqiRate;
				}
				else if (zhuangtai.pingjia_siwang > 1)
				{
					zhuangtai.nuqi_nan1 -= 18f * nuqiRate;
				}
			}
			if (this.siwang.GetComponent<fuhuo_ui>().fuhuonum < 100f)
			{
				this.siwang.GetComponent<fuhuo_ui>().fuhuonum += 15.18f;
			}
			if (this.siwang.GetComponent<fuhuo_ui>().fuhuonum > 100f)
			{
				this.siwang.GetComponent<fuhuo_ui>().fuhuonum = 100f;
			}
			this.siwang.GetComponent<fuhuo_ui>().fuhuotouming = 1.4f;
		}
		// jiaohunum is the same counter that the bubble block below increments and compares
		// against 6.
		if (this.state == PersonHit_nan1.Hero_Hit.cikejiaohu && base.gameObject.GetComponent<Animation>()["cikejiaohu_chenggong"].time < 3.2f && ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.Y_WasPressed)
		{
			this.jiaohunum++;
		}
		// shixuenum and bgounum (below) work the same way: each counts Y presses made inside a
		// fixed time window of one named clip, and is neither reset nor read here.
		if (this.state == PersonHit_nan1.Hero_Hit.shixuejiaohu && base.gameObject.GetComponent<Animation>()["SXKM_QTE_shibai01"].time > 1.2f && base.gameObject.GetComponent<Animation>()["SXKM_QTE_shibai01"].time < 2.3f && ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.Y_WasPressed)
		{
			this.shixuenum++;
		}
		if (this.state == PersonHit_nan1.Hero_Hit.bgoujiaohu && base.gameObject.GetComponent<Animation>()["sizu_touji"].time > 2.3f && base.gameObject.GetComponent<Animation>()["sizu_touji"].time < 5f && ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.Y_WasPressed)
		{
			this.bgounum++;
		}
		// tufutoujibug counts the seconds life has stayed at or below zero, and it resets to 0 as
		// soon as life becomes positive.
		if (zhuangtai.life_nan1 <= 0f)
		{
			this.tufutoujibug += Time.deltaTime;
		}
		else
		{
			this.tufutoujibug = 0f;
		}
		// Once life has been depleted for more than 3.58 seconds, either the tufujiaohu state or a
		// playing "tufutouji" clip is forced into die1.
		if ((this.tufutoujibug > 3.58f && this.state == PersonHit_nan1.Hero_Hit.tufujiaohu) || (this.tufutoujibug > 3.58f && base.gameObject.GetComponent<Animation>().IsPlaying("tufutouji")))
		{
			this.tufutoujibug = 0f;
			this.z = 0f;
			this.state = PersonHit_nan1.Hero_Hit.die1;
		}
		// While hit_zhengmianpd is false in state hit0, it turns true once more than 0.0058
		// seconds have built up. At 60 fps a single frame (about 0.0167 seconds) is enough.
		if (!this.hit_zhengmianpd && this.state == PersonHit_nan1.Hero_Hit.hit0)
		{
			this.zhuanzhengtime += Time.deltaTime;
			if (this.zhuanzhengtime > 0.0058f)
			{
				this.zhuanzhengtime = 0f;
				this.hit_zhengmianpd = true;
			}
		}
		else
		{
			this.zhuanzhengtime = 0f;
		}
		// wuditime measures how long caozuo_nan1 has stayed enabled without a break.
		if (base.gameObject.GetComponent<caozuo_nan1>().enabled)
		{
			this.wuditime += Time.deltaTime;
		}
		else
		{
			this.wuditime = 0f;
		}
		if (this.state == PersonHit_nan1.Hero_Hit.zhanbai3 && base.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.hit)
		{
			this.state = PersonHit_nan1.Hero_Hit.hit0;
		}
		// Whenever the animation component is not in its hit state, this state falls back to hit0.
		// The death and interaction checks above have already run for this frame by this point.
		if (base.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.hit)
		{
			this.state = PersonHit_nan1.Hero_Hit.hit0;
		}
		// The five optional tuijiguanwuqi renderers are hidden during the tuijiguan states of a
		// hit. They are shown again whenever the animation state is not hit. During other hit
		// states they are left as they are.
		if (base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
		{
			if (this.state == PersonHit_nan1.Hero_Hit.tuijiguan || this.state == PersonHit_nan1.Hero_Hit.tuijiguanxunhuan)
			{
				if (this.tuijiguanwuqi1)
				{
					this.tuijiguanwuqi1.GetComponent<Renderer>().enabled = false;
				}
				if (this.tuijiguanwuqi2)
				{
					this.tuijiguanwuqi2.GetComponent<Renderer>().enabled = false;
				}
				if (this.tuijiguanwuqi3)
				{
					this.tuijiguanwuqi3.GetComponent<Renderer>().enabled = false;
				}
				if (this.tuijiguanwuqi4)
				{
					this.tuijiguanwuqi4.GetComponent<Renderer>().enabled = false;
				}
				if (this.tuijiguanwuqi5)
				{
					this.tuijiguanwuqi5.GetComponent<Renderer>().enabled = false;
				}
			}
		}
		else
		{
			if (this.tuijiguanwuqi1)
			{
				this.tuijiguanwuqi1.GetComponent<Renderer>().enabled = true;
			}
			if (this.tuijiguanwuqi2)
			{
				this.tuijiguanwuqi2.GetComponent<Renderer>().enabled = true;
			}
			if (this.tuijiguanwuqi3)
			{
				this.tuijiguanwuqi3.GetComponent<Renderer>().enabled = true;
			}
			if (this.tuijiguanwuqi4)
			{
				this.tuijiguanwuqi4.GetComponent<Renderer>().enabled = true;
			}
			if (this.tuijiguanwuqi5)
			{
				this.tuijiguanwuqi5.GetComponent<Renderer>().enabled = true;
			}
		}
		// A zhengtuo attack releases the grab flag before the grab block below runs.
		if (base.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo && base.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack)
		{
			this.zhuarenpd = false;
		}
		// While daqipaopd is set, the character is held by the object in daqipao. If that object
		// has been destroyed, the hold ends and the character goes to jumpdaiji for this frame.
		if (this.daqipaopd)
		{
			if (this.daqipao == null)
			{
				this.daqipaopd = false;
				this.state = PersonHit_nan1.Hero_Hit.hit0;
				base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
				return;
			}
			// Life drains only while caozuo_nan1 is enabled. The drain is fangyuadd_nan1 per
			// second, four times that for "daqipao_xuanni", and four times that scaled by
			// buff_fangyuadd when either buff timer is running.
			if (base.gameObject.GetComponent<caozuo_nan1>().enabled)
			{
				daqipao_jiaoxue.chufa = true;
				if (zhuangtai.buff_fangyutime_nan1 > 0f || zhuangtai.buff_wuditime_nan1 > 0f)
				{
					if (base.gameObject.GetComponent<caozuo_nan1>().enabled)
					{
						zhuangtai.life_nan1 -= zhuangtai.fangyuadd_nan1 * Time.deltaTime * 4f * zhuangtai.buff_fangyuadd;
					}
				}
				else if (this.daqipao.name == "daqipao_xuanni")
				{
					zhuangtai.life_nan1 -= zhuangtai.fangyuadd_nan1 * Time.deltaTime * 4f;
				}
				else
				{
					zhuangtai.life_nan1 -= zhuangtai.fangyuadd_nan1 * Time.deltaTime;
				}
			}
			// The character is pulled toward a point 1.5 units below the bubble only while the
			// bubble's BoxCollider is enabled. Vector3.Lerp clamps its factor, so any frame longer
			// than 0.02 seconds snaps the character fully to that point.
			if (this.daqipao.GetComponent<BoxCollider>().enabled)
			{
				base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, this.daqipao.transform.position - new Vector3(0f, 1.5f, 0f), Time.deltaTime * 50f);
			}
			if (base.gameObject.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.zhengtuo)
			{
				base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
				this.state = PersonHit_nan1.Hero_Hit.hit4;
			}
			if (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.Y_WasPressed)
			{
				this.jiaohunum++;
			}
			// The seventh Y press (jiaohunum above 6) switches the character to the zhengtuo
			// attack. From then on the check above stops forcing hit4.
			if (this.jiaohunum > 6)
			{
				base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
				base.gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhengtuo;
			}
			// Once the zhengtuo clip passes 0.6 seconds, the bubble is destroyed and the hold flag
			// is cleared.
			if (base.gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.6f)
			{
				UnityEngine.Object.Destroy(this.daqipao);
				this.daqipaopd = false;
				base.gameObject.GetComponent<PersonAttack_nan1>().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
			}
		}
		// While the character is grabbed, its movement values are zeroed every frame. If the
		// grabbing object becomes inactive, the grab ends and this frame's update stops.
		if (this.zhuarenpd)
		{
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
			base.GetComponent<PersonAnimation_nan1>().movey = 0f;
			this.z = 0f;
			if (!this.zhuaren.activeSelf)
			{
				this.zhuarenpd = false;
				this.state = PersonHit_nan1.Hero_Hit.hit0;
				base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
				return;
			}
			// The vertical offset depends on the grabber: 2 units for zhuarentarget and
			// zhuarentarget_mhxhq, and 1 unit for zhuarentarget_torvero. Only the first one shakes the
			// camera, and only the last one deals damage (five times the base rate).
			if (this.zhuaren.name == "zhuarentarget")
			{
				base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, this.zhuaren.transform.position - new Vector3(0f, 2f, 0f), Time.deltaTime * 50f);
				base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
				base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
				this.state = PersonHit_nan1.Hero_Hit.hit4;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 0.1f, 5f);
			}
			else if (this.zhuaren.name == "zhuarentarget_torvero")
			{
				base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, this.zhuaren.transform.position - new Vector3(0f, 1f, 0f), Time.deltaTime * 50f);
				base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
				base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
				this.state = PersonHit_nan1.Hero_Hit.hit4;
			}
			else if (this.zhuaren.name == "zhuarentarget_mhxhq")
			{
				base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, this.zhuaren.transform.position - new Vector3(0f, 2f, 0f), Time.deltaTime * 50f);
				base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
				base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
				this.state = PersonHit_nan1.Hero_Hit.hit4;
				if (zhuangtai.buff_fangyutime_nan1 > 0f || zhuangtai.buff_wuditime_nan1 > 0f)
				{
					if (base.gameObject.GetComponent<caozuo_nan1>().enabled)
					{
						zhuangtai.life_nan1 -= zhuangtai.fangyuadd_nan1 * Time.deltaTime * 5f * zhuangtai.buff_fangyuadd;
					}
				}
				else
				{
					zhuangtai.life_nan1 -= zhuangtai.fangyuadd_nan1 * Time.deltaTime * 5f;
				}
			}
		}
		// Objects named fj_wanjia stop here, so the scripted revival and death handling below
		// never run for them.
		if (base.gameObject.name == "fj_wanjia(Clone)" || base.gameObject.name == "fj_wanjia")
		{
			return;
		}
		// Revival applies when life is depleted and one of two cases holds. Either shipin1 is set,
		// hfzhanbai is false and the scene is not "_GameClient_Game_pk", or the scene is one of
		// the two practice scenes, where no other condition is needed.
		if ((zhuangtai.life_nan1 <= 0f && zhuangtai.shipin1 != 0 && !PersonHit_nan1.hfzhanbai && zhuangtai.cjname != "_GameClient_Game_pk") || (zhuangtai.life_nan1 <= 0f && zhuangtai.cjname == "sence_zhandoutiaoshi_mod") || (zhuangtai.life_nan1 <= 0f && zhuangtai.cjname == "scene_practiseDefault"))
		{
			if (this.state == PersonHit_nan1.Hero_Hit.die || this.state == PersonHit_nan1.Hero_Hit.die1 || this.state == PersonHit_nan1.Hero_Hit.zhanbai1 || this.state == PersonHit_nan1.Hero_Hit.zhanbai2)
			{
				// fuhuotime builds up only in the death and zhanbai1/zhanbai2 states. It resets to
				// 0 whenever the outer condition fails.
				this.fuhuotime += Time.deltaTime;
				// After 1.8 seconds the character is fully restored: life and nuqi go to their
				// maximums, stun is cleared, the zhengtuo_fuhuo attack starts with its clip at
				// 0.05 seconds, and the pause, bleed and UI values are reset.
				if (this.fuhuotime > 1.8f)
				{
					zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
					zhuangtai.nuqi_nan1 = zhuangtai.nuqimax_nan1;
					this.state = PersonHit_nan1.Hero_Hit.hit0;
					base.gameObject.GetComponent<caozuo_nan1>().xuanyuntime = -1f;
					base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
					base.gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhengtuo_fuhuo;
					base.gameObject.GetComponent<PersonAttack_nan1>().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
					base.gameObject.GetComponent<Animation>()["zhengtuo"].time = 0.05f;
					this.dienum = 0;
					UI_chufa_new.uibug = 0f;
					zhuangtai.shijianzanting = 1f;
					zhuangtai.zantingtime = 0f;
					BleedBehavior.BloodAmount = 0f;
					BleedBehavior.minBloodAmount = 0f;
					// The revive item is consumed and shipin1 cleared in every scene except the
					// two practice scenes.
					if (!(zhuangtai.cjname == "sence_zhandoutiaoshi_mod" || zhuangtai.cjname == "scene_practiseDefault"))
					{
						zhuangtai.shipin1 = 0;
						ralretix.Equipment.RemoveEquipInBag(6000102);
					}
				}
			}
		}
		else
		{
			this.fuhuotime = 0f;
		}
		// Depleted life starts the death flow for every object except "fj_yadianna", as long as
		// the animation component is not already in its die state.
		if (zhuangtai.life_nan1 <= 0f && base.gameObject.name != "fj_yadianna" && base.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.die)
		{
			PersonAttack_nan1.dazhong = false;
			if (this.state == PersonHit_nan1.Hero_Hit.zhanbai1 || this.state == PersonHit_nan1.Hero_Hit.zhanbai2 || this.state == PersonHit_nan1.Hero_Hit.zhanbai3)
			{
				base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
			}
			// A death state is chosen only when the character is on the ground and not already in
			// a hit animation. Weapon value 4 or a set hfzhanbai leads to zhanbai1, and otherwise
			// to die, unless a die state is already active.
			if (base.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.hit && base.GetComponent<CharacterController>().isGrounded && this.state != PersonHit_nan1.Hero_Hit.zhanbai2 && this.state != PersonHit_nan1.Hero_Hit.zhanbai3)
			{
				base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
				if (zhuangtai.fjwuqi == 4 || PersonHit_nan1.hfzhanbai)
				{
					this.state = PersonHit_nan1.Hero_Hit.zhanbai1;
				}
				else if (this.state != PersonHit_nan1.Hero_Hit.die && this.state != PersonHit_nan1.Hero_Hit.die1)
				{
					this.state = PersonHit_nan1.Hero_Hit.die;
				}
				maincc.huanren_time = 0f;
				maincc_boss.huanren_time = 0f;
			}
			return;
		}
	}
}
