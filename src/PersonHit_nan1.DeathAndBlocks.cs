/*
 * These methods are per-state handlers for PersonHit_nan1. Each one plays or cross-fades a named
 * Animation clip, then reads that clip's playback time to decide movement, changes to shared
 * static state and the move to the next state. Movement goes out through
 * PersonAnimation_nan1.movey and movez. State changes are written to this.state,
 * PersonAnimation_nan1.state or PersonAttack_nan1.state. Statics in zhuangtai, lianjicc and
 * BleedBehavior are changed here, so other components see the results. The handlers only advance
 * when called again and again, and their use of Time.deltaTime means they expect one call per
 * frame.
 */
using UnityEngine;

public partial class PersonHit_nan1 : MonoBehaviour
{
	/// <summary>
	/// Picks the clip from a weapon value. For an object named fj_wanjia, with or without
	/// "(Clone)", it reads Person_lianwang_wanjia.wanjiawuqi; for any other object it reads
	/// zhuangtai.fjwuqi. A value of 0 picks siwang_quan and any other value picks siwang1. Only
	/// objects not named fj_wanjia go on to the combo reset, revival window, movement and
	/// BloodAmount handling.
	/// </summary>
	private void die()
	{
		// Before the clip is chosen, siwang_quan's time is raised to at least 0.18 s. This runs
		// whichever clip is picked, so when siwang1 is played only the siwang_quan state is
		// touched.
		bool flag = base.gameObject.GetComponent<Animation>()["siwang_quan"].time < 0.18f;
		if (flag)
		{
			base.gameObject.GetComponent<Animation>()["siwang_quan"].time = 0.18f;
		}
		string text = string.Empty;
		if (base.gameObject.name == "fj_wanjia(Clone)" || base.gameObject.name == "fj_wanjia")
		{
			if (base.gameObject.GetComponent<Person_lianwang_wanjia>().wanjiawuqi == 0)
			{
				text = "siwang_quan";
			}
			else
			{
				text = "siwang1";
			}
		}
		else
		{
			if (zhuangtai.fjwuqi == 0)
			{
				text = "siwang_quan";
			}
			else
			{
				text = "siwang1";
			}
		}
		// PlayMode.StopAll stops every other clip on this Animation. Calling Play each frame on a
		// clip that is already playing does not rewind it, so clip time keeps growing across
		// calls.
		base.gameObject.GetComponent<Animation>().Play(text, PlayMode.StopAll);
		if (!(base.gameObject.name == "fj_wanjia(Clone)" || base.gameObject.name == "fj_wanjia"))
		{
			// For the first 2.5 s of clip time, and only while caozuo_nan1 is enabled, the four
			// lianjicc values are zeroed on every call.
			if (base.gameObject.GetComponent<Animation>()[text].time < 2.5f && base.GetComponent<caozuo_nan1>().enabled)
			{
				lianjicc.lianji = 0;
				lianjicc.lianjidjs = 0f;
				lianjicc.pingfen = 0f;
				lianjicc.pingjiatime = 0f;
			}
			// The window runs from 0.9 s to 1.4 s of clip time. Revival can only happen inside it.
			if (base.gameObject.GetComponent<Animation>()[text].time > 0.9f && base.gameObject.GetComponent<Animation>()[text].time < 1.4f)
			{
				// With shixue_fuhuo at 0, or in a net game, there is no revival. The clip just
				// plays at half speed through the window.
				if (zhuangtai.shixue_fuhuo == 0 || ralretix.NetMgr.isNetGame)
				{
					base.gameObject.GetComponent<Animation>()[text].speed = 0.5f;
				}
				else
				{
					if (!fuhuo_ui.xuzhangjuqingpd)
					{
						// At speed 0.15 the 0.5 s window takes 0.5 / 0.15 ≈ 3.3 s of playback at
						// unit time scale. During that time the two PersonEffect_nan1 objects and
						// the camera's CC_HueSaturationValue are switched on, and
						// zhuangtai.shijianzanting and zantingtime are set to 0.2 and 10.
						base.gameObject.GetComponent<Animation>()[text].speed = 0.15f;
						if (base.gameObject.name == "fj")
						{
							shoubing_shake.Shake(base.gameObject, 0.2f, 0.5f, false);
						}
						base.gameObject.GetComponent<PersonEffect_nan1>().zhouyin_zanting_xj.SetActive(true);
						base.gameObject.GetComponent<PersonEffect_nan1>().zhouyin_zanting_qiliu.SetActive(true);
						Camera.main.GetComponent<CC_HueSaturationValue>().enabled = true;
						zhuangtai.shijianzanting = 0.2f;
						zhuangtai.zantingtime = 10f;
						// fuhuo_jihuotime only grows while fuhuonum is exactly 100. The comparison
						// is exact, so a value such as 99.9 adds nothing.
						if (this.siwang.GetComponent<fuhuo_ui>().fuhuonum == 100f)
						{
							this.fuhuo_jihuotime += Time.deltaTime;
						}
						// Revival fires once fuhuonum has stayed at 100 for more than 0.3 s of
						// summed deltaTime. At 60 fps that is roughly 19 frames.
						if (this.siwang.GetComponent<fuhuo_ui>().fuhuonum == 100f && this.fuhuo_jihuotime > 0.3f)
						{
							// Revival restores full life and puts this component back in hit0. It
							// clears xuanyuntime and sends PersonAnimation_nan1 to attack and
							// PersonAttack_nan1 to zhengtuo_fuhuo, with zhengtuo starting at 0.05
							// s. It then resets the slowdown values to 1 and 0, zeroes BloodAmount
							// and counts one pingjia_siwang.
							zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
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
							zhuangtai.pingjia_siwang++;
						}
					}
					else
					{
						// When fuhuo_ui.xuzhangjuqingpd is set, the clip freezes at speed 0 inside
						// the window, with the same effects and slowdown values but no revival
						// check. Because clip time stops advancing, the window test stays true on
						// later calls.
						base.gameObject.GetComponent<Animation>()[text].speed = 0f;
						base.gameObject.GetComponent<PersonEffect_nan1>().zhouyin_zanting_xj.SetActive(true);
						base.gameObject.GetComponent<PersonEffect_nan1>().zhouyin_zanting_qiliu.SetActive(true);
						Camera.main.GetComponent<CC_HueSaturationValue>().enabled = true;
						zhuangtai.shijianzanting = 0.2f;
						zhuangtai.zantingtime = 10f;
					}
				}
			}
			else
			{
				// Outside the window, lookcc 3 is turned back to 1, normal speed is restored and
				// dienum is zeroed.
				if (MouseLookcc.lookcc == 3)
				{
					MouseLookcc.lookcc = 1;
				}
				base.gameObject.GetComponent<Animation>()[text].speed = 1f;
				this.dienum = 0;
				// Once past 1.4 s, the slowdown values set inside the window go back to 1 and 0.
				if (base.gameObject.GetComponent<Animation>()[text].time > 1.4f)
				{
					zhuangtai.shijianzanting = 1f;
					zhuangtai.zantingtime = 0f;
				}
				// Before 0.9 s, revival progress and its timer are cleared, so each pass through
				// the window starts from zero.
				if (base.gameObject.GetComponent<Animation>()[text].time < 0.9f)
				{
					this.siwang.GetComponent<fuhuo_ui>().fuhuonum = 0f;
					this.fuhuo_jihuotime = 0f;
				}
			}
			// Downward movement is a steady 5 units per second. Forward movez of 1.5 per second is
			// applied only between 1.4 s and 1.8 s.
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
			if (base.gameObject.GetComponent<Animation>()[text].time > 1.4f && base.gameObject.GetComponent<Animation>()[text].time < 1.8f)
			{
				base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 1.5f;
			}
			else
			{
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
			}
			// Pitch and roll are forced to zero, keeping only the yaw.
			base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
			// This runs only with zhuangtai.red set and outside net games.
			if (zhuangtai.red && !ralretix.NetMgr.isNetGame)
			{
				// Near the end, at length minus 0.1 s minus fps.ccyanchi, the clip freezes and
				// BloodAmount rises at 0.9 per second. The only check is that it is below 0.99, so
				// it can overshoot a little: from 0.98 with a deltaTime of 0.02 it reaches 0.998.
				if (base.gameObject.GetComponent<Animation>()[text].time > base.gameObject.GetComponent<Animation>()[text].length - 0.1f - fps.ccyanchi)
				{
					base.gameObject.GetComponent<Animation>()[text].speed = 0f;
					if (BleedBehavior.BloodAmount < 0.99f)
					{
						BleedBehavior.BloodAmount += Time.deltaTime * 0.9f;
					}
					BleedBehavior.minBloodAmount = 0f;
				}
				else
				{
					// Earlier in the clip, after 1.118 s, BloodAmount rises at the slower rate of
					// 0.7 per second.
					if (base.gameObject.GetComponent<Animation>()[text].time > 1.118f)
					{
						if (BleedBehavior.BloodAmount < 0.99f)
						{
							BleedBehavior.BloodAmount += Time.deltaTime * 0.7f;
						}
						BleedBehavior.minBloodAmount = 0f;
					}
				}
			}
		}
	}

	/// <summary>
	/// Follows the same flow as die but always uses siwang2, with no time clamp before Play. The
	/// lianji reset runs below 0.5 s, the window runs from 0.7 s to 1.4 s, the revival slowdown is
	/// 0.2, and BloodAmount starts rising after 1.78 s.
	/// </summary>
	private void die1()
	{
		base.gameObject.GetComponent<Animation>().Play("siwang2", PlayMode.StopAll);
		if (!(base.gameObject.name == "fj_wanjia(Clone)" || base.gameObject.name == "fj_wanjia"))
		{
			if (base.gameObject.GetComponent<Animation>()["siwang2"].time < 0.5f && base.GetComponent<caozuo_nan1>().enabled)
			{
				lianjicc.lianji = 0;
				lianjicc.lianjidjs = 0f;
				lianjicc.pingfen = 0f;
				lianjicc.pingjiatime = 0f;
			}
			if (base.gameObject.GetComponent<Animation>()["siwang2"].time > 0.7f && base.gameObject.GetComponent<Animation>()["siwang2"].time < 1.4f)
			{
				if (zhuangtai.shixue_fuhuo == 0 || ralretix.NetMgr.isNetGame)
				{
					base.gameObject.GetComponent<Animation>()["siwang2"].speed = 0.5f;
				}
				else
				{
					if (!fuhuo_ui.xuzhangjuqingpd)
					{
						base.gameObject.GetComponent<Animation>()["siwang2"].speed = 0.2f;
						if (base.gameObject.name == "fj")
						{
							shoubing_shake.Shake(base.gameObject, 0.2f, 0.5f, false);
						}
						base.gameObject.GetComponent<PersonEffect_nan1>().zhouyin_zanting_xj.SetActive(true);
						base.gameObject.GetComponent<PersonEffect_nan1>().zhouyin_zanting_qiliu.SetActive(true);
						Camera.main.GetComponent<CC_HueSaturationValue>().enabled = true;
						zhuangtai.shijianzanting = 0.2f;
						zhuangtai.zantingtime = 10f;
						if (this.siwang.GetComponent<fuhuo_ui>().fuhuonum == 100f)
						{
							this.fuhuo_jihuotime += Time.deltaTime;
						}
						if (this.siwang.GetComponent<fuhuo_ui>().fuhuonum == 100f && this.fuhuo_jihuotime > 0.3f)
						{
							zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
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
							zhuangtai.pingjia_siwang++;
						}
					}
					else
					{
						base.gameObject.GetComponent<Animation>()["siwang2"].speed = 0f;
						base.gameObject.GetComponent<PersonEffect_nan1>().zhouyin_zanting_xj.SetActive(true);
						base.gameObject.GetComponent<PersonEffect_nan1>().zhouyin_zanting_qiliu.SetActive(true);
						Camera.main.GetComponent<CC_HueSaturationValue>().enabled = true;
						zhuangtai.shijianzanting = 0.2f;
						zhuangtai.zantingtime = 10f;
					}
				}
			}
			else
			{
				if (MouseLookcc.lookcc == 3)
				{
					MouseLookcc.lookcc = 1;
				}
				base.gameObject.GetComponent<Animation>()["siwang2"].speed = 1f;
				this.dienum = 0;
				if (base.gameObject.GetComponent<Animation>()["siwang2"].time > 1.4f)
				{
					zhuangtai.shijianzanting = 1f;
					zhuangtai.zantingtime = 0f;
				}
				// Revival progress is cleared below 0.7 s, matching the start of this method's
				// window.
				if (base.gameObject.GetComponent<Animation>()["siwang2"].time < 0.7f)
				{
					this.siwang.GetComponent<fuhuo_ui>().fuhuonum = 0f;
					this.fuhuo_jihuotime = 0f;
				}
			}
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
			if (base.gameObject.GetComponent<Animation>()["siwang2"].time > 1.4f && base.gameObject.GetComponent<Animation>()["siwang2"].time < 1.8f)
			{
				base.GetComponent<PersonAnimation_nan1>().movez = Time.deltaTime * 0f;
			}
			else
			{
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
			}
			base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
			if (zhuangtai.red && !ralretix.NetMgr.isNetGame)
			{
				if (base.gameObject.GetComponent<Animation>()["siwang2"].time > base.gameObject.GetComponent<Animation>()["siwang2"].length - 0.1f - fps.ccyanchi)
				{
					base.gameObject.GetComponent<Animation>()["siwang2"].speed = 0f;
					if (BleedBehavior.BloodAmount < 0.99f)
					{
						BleedBehavior.BloodAmount += Time.deltaTime * 0.9f;
					}
					BleedBehavior.minBloodAmount = 0f;
				}
				else
				{
					if (base.gameObject.GetComponent<Animation>()["siwang2"].time > 1.78f)
					{
						if (BleedBehavior.BloodAmount < 0.99f)
						{
							BleedBehavior.BloodAmount += Time.deltaTime * 0.7f;
						}
						BleedBehavior.minBloodAmount = 0f;
					}
				}
			}
		}
	}

	/// <summary>
	/// Only fjwuqi values 1, 2 and 5 have a clip here. For any other value the method does nothing
	/// and the state is left unchanged.
	/// </summary>
	private void ptfangyu()
	{
		if (zhuangtai.fjwuqi == 1)
		{
			base.gameObject.GetComponent<Animation>().Play("jianfangyuqingshouji");
			// Speed is scaled by zhuangtai.shijianzanting_shadan, so a value of 0.5 plays the clip
			// at half speed.
			base.gameObject.GetComponent<Animation>()["jianfangyuqingshouji"].speed = 1f * zhuangtai.shijianzanting_shadan;
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
			if (base.gameObject.GetComponent<Animation>()["jianfangyuqingshouji"].time > 0f && base.gameObject.GetComponent<Animation>()["jianfangyuqingshouji"].time < 0.3f)
			{
				// During the first 0.3 s, movez pushes back at z times 2 units per second. With z
				// = 3 that is 6 units per second.
				base.GetComponent<PersonAnimation_nan1>().movez = -Time.deltaTime * this.z * 2f;
			}
			else
			{
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
			}
			// The exit leaves this component in hit0 and hands control to PersonAttack_nan1's
			// fangyu2 state. For fjwuqi 1 the margin is only fps.ccyanchi, while 2 and 5 also take
			// off 0.1 s.
			if (base.gameObject.GetComponent<Animation>()["jianfangyuqingshouji"].time > base.gameObject.GetComponent<Animation>()["jianfangyuqingshouji"].length - fps.ccyanchi)
			{
				this.state = PersonHit_nan1.Hero_Hit.hit0;
				base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
				base.gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.fangyu2;
			}
		}
		else
		{
			if (zhuangtai.fjwuqi == 2)
			{
				base.gameObject.GetComponent<Animation>().Play("qiangfangyuqingshouji");
				base.gameObject.GetComponent<Animation>()["qiangfangyuqingshouji"].speed = 1f * zhuangtai.shijianzanting_shadan;
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				if (base.gameObject.GetComponent<Animation>()["qiangfangyuqingshouji"].time > 0f && base.gameObject.GetComponent<Animation>()["qiangfangyuqingshouji"].time < 0.3f)
				{
					base.GetComponent<PersonAnimation_nan1>().movez = -Time.deltaTime * this.z * 2f;
				}
				else
				{
					base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				}
				if (base.gameObject.GetComponent<Animation>()["qiangfangyuqingshouji"].time > base.gameObject.GetComponent<Animation>()["qiangfangyuqingshouji"].length - 0.1f - fps.ccyanchi)
				{
					this.state = PersonHit_nan1.Hero_Hit.hit0;
					base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
					base.gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.fangyu2;
				}
			}
			else
			{
				if (zhuangtai.fjwuqi == 5)
				{
					base.gameObject.GetComponent<Animation>().Play("shuangchi_fangyuqingshouji");
					// This clip uses a 1.18 multiplier, so with shijianzanting_shadan at 1 it
					// plays at 1.18 speed.
					base.gameObject.GetComponent<Animation>()["shuangchi_fangyuqingshouji"].speed = 1.18f * zhuangtai.shijianzanting_shadan;
					base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
					if (base.gameObject.GetComponent<Animation>()["shuangchi_fangyuqingshouji"].time > 0f && base.gameObject.GetComponent<Animation>()["shuangchi_fangyuqingshouji"].time < 0.3f)
					{
						base.GetComponent<PersonAnimation_nan1>().movez = -Time.deltaTime * this.z * 2f;
					}
					else
					{
						base.GetComponent<PersonAnimation_nan1>().movez = 0f;
					}
					if (base.gameObject.GetComponent<Animation>()["shuangchi_fangyuqingshouji"].time > base.gameObject.GetComponent<Animation>()["shuangchi_fangyuqingshouji"].length - 0.1f - fps.ccyanchi)
					{
						this.state = PersonHit_nan1.Hero_Hit.hit0;
						base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
						base.gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.fangyu2;
					}
				}
			}
		}
	}

	/// <summary>
	/// Shares ptfangyu's structure and exit into fangyu2, but uses different clips and a gentler
	/// pushback.
	/// </summary>
	private void zjfangyu()
	{
		if (zhuangtai.fjwuqi == 1)
		{
			base.gameObject.GetComponent<Animation>().Play("jianfangyuzhongshouji");
			base.gameObject.GetComponent<Animation>()["jianfangyuzhongshouji"].speed = 1f * zhuangtai.shijianzanting_shadan;
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
			if (base.gameObject.GetComponent<Animation>()["jianfangyuzhongshouji"].time > 0f && base.gameObject.GetComponent<Animation>()["jianfangyuzhongshouji"].time < 0.3f)
			{
				// The pushback is a quarter of z per second, an eighth of ptfangyu's rate. With z
				// = 4 this gives 1 unit per second against 8.
				base.GetComponent<PersonAnimation_nan1>().movez = -Time.deltaTime * this.z * 0.25f;
			}
			else
			{
				base.GetComponent<PersonAnimation_nan1>().movez = 0f;
			}
			if (base.gameObject.GetComponent<Animation>()["jianfangyuzhongshouji"].time > base.gameObject.GetComponent<Animation>()["jianfangyuzhongshouji"].length - fps.ccyanchi)
			{
				this.state = PersonHit_nan1.Hero_Hit.hit0;
				base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
				base.gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.fangyu2;
			}
		}
		else
		{
			if (zhuangtai.fjwuqi == 2)
			{
				base.gameObject.GetComponent<Animation>().Play("qiangfangyuzhongshouji");
				base.gameObject.GetComponent<Animation>()["qiangfangyuzhongshouji"].speed = 1f * zhuangtai.shijianzanting_shadan;
				base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
				if (base.gameObject.GetComponent<Animation>()["qiangfangyuzhongshouji"].time > 0f && base.gameObject.GetComponent<Animation>()["qiangfangyuzhongshouji"].time < 0.3f)
				{
					base.GetComponent<PersonAnimation_nan1>().movez = -Time.deltaTime * this.z * 0.25f;
				}
				else
				{
					base.GetComponent<PersonAnimation_nan1>().movez = 0f;
				}
				// For fjwuqi 2 and 5 the exit margin is 0.12 s plus fps.ccyanchi. For 1 it is
				// fps.ccyanchi alone.
				if (base.gameObject.GetComponent<Animation>()["qiangfangyuzhongshouji"].time > base.gameObject.GetComponent<Animation>()["qiangfangyuzhongshouji"].length - 0.12f - fps.ccyanchi)
				{
					this.state = PersonHit_nan1.Hero_Hit.hit0;
					base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
					base.gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.fangyu2;
				}
			}
			else
			{
				if (zhuangtai.fjwuqi == 5)
				{
					base.gameObject.GetComponent<Animation>().Play("shuangchi_fangyuzhongshouji");
					base.gameObject.GetComponent<Animation>()["shuangchi_fangyuzhongshouji"].speed = 1.18f * zhuangtai.shijianzanting_shadan;
					base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
					if (base.gameObject.GetComponent<Animation>()["shuangchi_fangyuzhongshouji"].time > 0f && base.gameObject.GetComponent<Animation>()["shuangchi_fangyuzhongshouji"].time < 0.3f)
					{
						base.GetComponent<PersonAnimation_nan1>().movez = -Time.deltaTime * this.z * 0.25f;
					}
					else
					{
						base.GetComponent<PersonAnimation_nan1>().movez = 0f;
					}
					if (base.gameObject.GetComponent<Animation>()["shuangchi_fangyuzhongshouji"].time > base.gameObject.GetComponent<Animation>()["shuangchi_fangyuzhongshouji"].length - 0.12f - fps.ccyanchi)
					{
						this.state = PersonHit_nan1.Hero_Hit.hit0;
						base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
						base.gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.fangyu2;
					}
				}
			}
		}
	}

	/// <summary>
	/// Cross-fades over 0.2 s, zeroes the lianjicc values during the first 0.2 s while caozuo_nan1
	/// is enabled, and sinks at 8 units per second.
	/// </summary>
	private void zhanbai1()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("zhanbai_1", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["zhanbai_1"].time < 0.2f && base.GetComponent<caozuo_nan1>().enabled)
		{
			lianjicc.lianji = 0;
			lianjicc.lianjidjs = 0f;
			lianjicc.pingfen = 0f;
			lianjicc.pingjiatime = 0f;
		}
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 8f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		// On reaching length minus 0.1 s minus fps.ccyanchi, control passes to zhanbai2.
		if (base.gameObject.GetComponent<Animation>()["zhanbai_1"].time > base.gameObject.GetComponent<Animation>()["zhanbai_1"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonHit_nan1.Hero_Hit.zhanbai2;
		}
	}

	/// <summary>
	/// When life is above zero, this method leaves zhanbai2 on its first call. It goes to zhanbai3,
	/// or straight to hit0 and idle when fjwuqi is 4. An object named fj_yadianna skips all of
	/// that, so it stays in zhanbai2.
	/// </summary>
	private void zhanbai2()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("zhanbai_2", 0.2f);
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 8f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		if (base.gameObject.name != "fj_yadianna")
		{
			if (zhuangtai.life_nan1 > 0f)
			{
				if (zhuangtai.fjwuqi != 4)
				{
					this.state = PersonHit_nan1.Hero_Hit.zhanbai3;
				}
				else
				{
					this.state = PersonHit_nan1.Hero_Hit.hit0;
					base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
				}
			}
			if (!(base.gameObject.name == "fj_wanjia(Clone)" || base.gameObject.name == "fj_wanjia"))
			{
				// After 0.88 s, if hfzhanbai is not set, BloodAmount rises at 0.38 per second
				// while below 0.88. This is a lower cap and a slower rate than in the die
				// handlers.
				if (base.gameObject.GetComponent<Animation>()["zhanbai_2"].time > 0.88f && !PersonHit_nan1.hfzhanbai)
				{
					if (BleedBehavior.BloodAmount < 0.88f)
					{
						BleedBehavior.BloodAmount += Time.deltaTime * 0.38f;
					}
					BleedBehavior.minBloodAmount = 0f;
				}
			}
		}
	}

	private void zhanbai3()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("zhanbai_3", 0.2f);
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 8f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		// Exits 0.5 s plus fps.ccyanchi before the end, to hit0 with PersonAnimation_nan1 in idle.
		if (base.gameObject.GetComponent<Animation>()["zhanbai_3"].time > base.gameObject.GetComponent<Animation>()["zhanbai_3"].length - 0.5f - fps.ccyanchi)
		{
			this.state = PersonHit_nan1.Hero_Hit.hit0;
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
	}

	private void tuimen()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("tuimen", 0.2f);
		// Between 1 s and 2 s the clip slows to 0.55, so that one clip-second takes about 1.8 s.
		// Otherwise it runs at 0.95.
		if (base.GetComponent<Animation>()["tuimen"].time < 2f && base.GetComponent<Animation>()["tuimen"].time > 1f)
		{
			base.gameObject.GetComponent<Animation>()["tuimen"].speed = 0.55f;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["tuimen"].speed = 0.95f;
		}
		if (base.gameObject.GetComponent<Animation>()["tuimen"].time < 0.2f && base.GetComponent<caozuo_nan1>().enabled)
		{
			lianjicc.lianji = 0;
			lianjicc.lianjidjs = 0f;
			lianjicc.pingfen = 0f;
			lianjicc.pingjiatime = 0f;
		}
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		// Only PersonAnimation_nan1 is sent to idle here. this.state is not changed by this
		// method.
		if (base.gameObject.GetComponent<Animation>()["tuimen"].time > base.gameObject.GetComponent<Animation>()["tuimen"].length - 0.15f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
	}

	private void fuhuo()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("fuhuo", 0.2f);
		// The first 0.25 s of clip time runs at 0.2 speed, taking 1.25 s. After that it plays at
		// full speed.
		if (base.gameObject.GetComponent<Animation>()["fuhuo"].time < 0.25f)
		{
			base.gameObject.GetComponent<Animation>()["fuhuo"].speed = 0.2f;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["fuhuo"].speed = 1f;
		}
		if (base.gameObject.GetComponent<Animation>()["fuhuo"].time < 0.2f && base.GetComponent<caozuo_nan1>().enabled)
		{
			lianjicc.lianji = 0;
			lianjicc.lianjidjs = 0f;
			lianjicc.pingfen = 0f;
			lianjicc.pingjiatime = 0f;
		}
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		// Hands off to idle 0.6 s plus fps.ccyanchi before the clip ends.
		if (base.gameObject.GetComponent<Animation>()["fuhuo"].time > base.gameObject.GetComponent<Animation>()["fuhuo"].length - 0.6f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
	}

	/// <summary>
	/// When fjwuqi is not 4, it plays kaijiguan and then moves to tuijiguanxunhuan. When it is 4,
	/// it plays zhouyin_xueyong and goes directly to idle.
	/// </summary>
	private void tuijiguan()
	{
		if (zhuangtai.fjwuqi != 4)
		{
			base.gameObject.GetComponent<Animation>().CrossFade("kaijiguan", 0.2f);
			if (base.gameObject.GetComponent<Animation>()["kaijiguan"].time < 0.2f && base.GetComponent<caozuo_nan1>().enabled)
			{
				lianjicc.lianji = 0;
				lianjicc.lianjidjs = 0f;
				lianjicc.pingfen = 0f;
				lianjicc.pingjiatime = 0f;
			}
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
			if (base.gameObject.GetComponent<Animation>()["kaijiguan"].time > base.gameObject.GetComponent<Animation>()["kaijiguan"].length - 0.2f - fps.ccyanchi)
			{
				this.state = PersonHit_nan1.Hero_Hit.tuijiguanxunhuan;
			}
		}
		else
		{
			base.gameObject.GetComponent<Animation>().CrossFade("zhouyin_xueyong", 0.2f);
			if (base.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time < 0.2f && base.GetComponent<caozuo_nan1>().enabled)
			{
				lianjicc.lianji = 0;
				lianjicc.lianjidjs = 0f;
				lianjicc.pingfen = 0f;
				lianjicc.pingjiatime = 0f;
			}
			base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
			base.GetComponent<PersonAnimation_nan1>().movez = 0f;
			if (base.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > base.gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.2f - fps.ccyanchi)
			{
				base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
			}
		}
	}

	/// <summary>
	/// Loops until there is movement input.
	/// </summary>
	private void tuijiguanxunhuan()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("kaijiguanxunhuan", 0.2f);
		base.GetComponent<PersonAnimation_nan1>().movey = -Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation_nan1>().movez = 0f;
		// The loop ends on W, A, S or D, or on any non-zero left joystick axis. When
		// JoyStickMapping.Instance is null, both axes count as zero, so only the keys can end the
		// loop.
		if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D) || ((ralretix.JoyStickMapping.Instance != null) ? ralretix.JoyStickMapping.Instance.LeftJoy_XY.y : 0f) != 0f || ((ralretix.JoyStickMapping.Instance != null) ? ralretix.JoyStickMapping.Instance.LeftJoy_XY.x : 0f) != 0f)
		{
			base.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
		}
	}
}
