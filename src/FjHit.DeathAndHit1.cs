/*
 * Drives the per-frame death and light-hit reactions of a character carrying FjHit. die() plays a
 * death clip, sets its speed by clip time (mostly scaled by zhuangtai.shijianzanting), and clears
 * FjAnimation movement except a small downward push. Once the clip passes a set time, die() runs
 * one-shot rewards guarded by shuajingyuan. It has three paths: renjipd false with zhonglei not 5,
 * renjipd false with zhonglei 5, and renjipd true, which also handles kill text, kill counts,
 * streaks, equipment drops and a possible revival. hit1() plays beiji02, pushes the body during
 * its opening part, and returns state to hit0 and FjAnimation to idle near the clip's end.
 */
using UnityEngine;

public partial class FjHit : MonoBehaviour
{
	/// <summary>
	/// Each call advances the death sequence one step by reading the current clip time, so it has
	/// to be called again and again while dying. Facing, speed, rewards and removal are all chosen
	/// from that time, not from stored progress.
	/// </summary>
	private void die()
	{
		// renjipd false leads to the two paths below; renjipd true leads to the final else, which
		// has the kill text, scoring and revival.
		if (!base.gameObject.GetComponent<FjCaozuo>().renjipd)
		{
			if (base.gameObject.GetComponent<FjCaozuo>().zhonglei != 5)
			{
				// Play is called on every call; a clip that is already playing keeps its time
				// rather than rewinding, so the time checks below see steady progress.
				base.gameObject.GetComponent<Animation>().Play("zhanbai_1");
				// During the first 0.2 of clip time the body keeps turning toward nan1; a
				// shijianzanting of 0 makes the speed 0 and pauses the clip.
				if (base.gameObject.GetComponent<Animation>()["zhanbai_1"].@time < 0.2f)
				{
					base.gameObject.transform.LookAt(nan1.transform);
					// Only the yaw from LookAt is kept, so the body stays upright even when nan1
					// is higher or lower.
					base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
					base.gameObject.GetComponent<Animation>()["zhanbai_1"].speed = 0.5f * zhuangtai.shijianzanting * 1f;
				}
				else if (base.gameObject.GetComponent<Animation>()["zhanbai_1"].@time > 1.58f)
				{
					// Past 1.58 the clip is held on its pose; with xuegongpd set the object is
					// destroyed at this point.
					base.gameObject.GetComponent<Animation>()["zhanbai_1"].speed = 0f * zhuangtai.shijianzanting * 1f;
					if (xuegongpd)
					{
						Object.Destroy(base.gameObject);
					}
				}
				else
				{
					base.gameObject.GetComponent<Animation>()["zhanbai_1"].speed = 0.4f * zhuangtai.shijianzanting * 1f;
				}
				// Horizontal motion is cleared and only a downward movey of 5 units per second
				// times the frame delta remains.
				GetComponent<FjAnimation>().movey = 0f - Time.deltaTime * 5f;
				GetComponent<FjAnimation>().movez = 0f;
				GetComponent<FjAnimation>().movex = 0f;
				// The reward block below waits until clip time passes 1.48.
				if (!(base.gameObject.GetComponent<Animation>()["zhanbai_1"].@time > 1.48f))
				{
					return;
				}
				// die() keeps running every call after 1.48, so shuajingyuan limits this block to
				// one run per death; life must also be at or below zero.
				if (life <= 0f && !shuajingyuan)
				{
					shuajingyuan = true;
					wupin.GetComponent<wupin>().open(base.gameObject.transform, 0.05f);
					jingyuan.GetComponent<jinghua_open>().target = base.gameObject.GetComponent<FjCaozuo>().target.gameObject;
					jingyuan.GetComponent<jinghua_open>().open();
					if (base.gameObject.GetComponent<FjCaozuo>().zhonglei == 30)
					{
						// Only zhonglei 30 has baohuopd cleared here.
						base.gameObject.GetComponent<FjCaozuo>().baohuopd = false;
					}
					guai.chouhen = 0;
					if ((bool)shuaguai)
					{
						shuaguai.SetActive(value: true);
					}
					// With xiaoshi set, the body is removed right after the rewards, together with
					// Fj_bossjuqing.meimei when both that component and that object exist.
					if (xiaoshi)
					{
						if ((bool)base.gameObject.GetComponent<Fj_bossjuqing>() && (bool)base.gameObject.GetComponent<Fj_bossjuqing>().meimei)
						{
							Object.Destroy(base.gameObject.GetComponent<Fj_bossjuqing>().meimei);
						}
						Object.Destroy(base.gameObject);
					}
				}
			}
			else
			{
				// zhonglei 5 uses siwang1 with longer timings: it turns below 0.2, plays at 0.9 in
				// the middle, and freezes past 2.58.
				base.gameObject.GetComponent<Animation>().Play("siwang1");
				if (base.gameObject.GetComponent<Animation>()["siwang1"].@time < 0.2f)
				{
					base.gameObject.transform.LookAt(nan1.transform);
					base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
					base.gameObject.GetComponent<Animation>()["siwang1"].speed = 0.95f * zhuangtai.shijianzanting * 1f;
				}
				else if (base.gameObject.GetComponent<Animation>()["siwang1"].@time > 2.58f)
				{
					base.gameObject.GetComponent<Animation>()["siwang1"].speed = 0f * zhuangtai.shijianzanting * 1f;
				}
				else
				{
					base.gameObject.GetComponent<Animation>()["siwang1"].speed = 0.9f * zhuangtai.shijianzanting * 1f;
				}
				GetComponent<FjAnimation>().movey = 0f - Time.deltaTime * 5f;
				GetComponent<FjAnimation>().movez = 0f;
				GetComponent<FjAnimation>().movex = 0f;
				// Past 1.8 the rewards fire once, as above but without the baohuopd or xiaoshi
				// handling, and the corpse timer runs.
				if (base.gameObject.GetComponent<Animation>()["siwang1"].@time > 1.8f)
				{
					if (life <= 0f && !shuajingyuan)
					{
						shuajingyuan = true;
						wupin.GetComponent<wupin>().open(base.gameObject.transform, 0.05f);
						jingyuan.GetComponent<jinghua_open>().target = base.gameObject.GetComponent<FjCaozuo>().target.gameObject;
						jingyuan.GetComponent<jinghua_open>().open();
						guai.chouhen = 0;
						if ((bool)shuaguai)
						{
							shuaguai.SetActive(value: true);
						}
					}
					// dietime gains two frame deltas per call, so from 0 its 0.88, 12 and 20
					// thresholds are reached after about 0.44, 6 and 10 seconds of frames.
					dietime += Time.deltaTime;
					dietime += Time.deltaTime;
					if (dietime > 0.88f)
					{
						// Disabling the CharacterController ends its collision and movement for
						// the body.
						GetComponent<CharacterController>().enabled = false;
					}
					if (dietime > 12f)
					{
						GetComponent<CharacterController>().enabled = false;
						// Between dietime 12 and 20 the body sinks 0.18 units per second of frame
						// time before being destroyed.
						base.gameObject.transform.position -= new Vector3(0f, Time.deltaTime * 0.18f, 0f);
						if (dietime > 20f)
						{
							Object.Destroy(base.gameObject);
						}
					}
				}
			}
		}
		else
		{
			// siwang_quan is moved to at least 0.18, which skips its first frames; this runs even
			// when siwang1 is chosen below.
			if (base.gameObject.GetComponent<Animation>()["siwang_quan"].@time < 0.18f)
			{
				base.gameObject.GetComponent<Animation>()["siwang_quan"].time = 0.18f;
			}
			// zhonglei 0 uses siwang_quan and every other value uses siwang1.
			string animation_name = string.Empty;
			if (base.gameObject.GetComponent<FjCaozuo>().zhonglei == 0)
			{
				animation_name = "siwang_quan";
			}
			else
			{
				animation_name = "siwang1";
			}
			base.gameObject.GetComponent<Animation>().Play(animation_name);
			if (base.gameObject.GetComponent<Animation>()[animation_name].@time < 0.2f)
			{
				base.gameObject.transform.LookAt(nan1.transform);
				base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
				// Speeds on this path are fixed values and are not scaled by shijianzanting.
				base.gameObject.GetComponent<Animation>()[animation_name].speed = 1f;
			}
			else if (base.gameObject.GetComponent<Animation>()[animation_name].@time > 2.58f)
			{
				// Clearing shuajingyuan at 2.58 comes after the 1.8–2.38 reward window, so the
				// reward cannot repeat in this death but can fire in a later one.
				base.gameObject.GetComponent<Animation>()[animation_name].speed = 0f;
				shuajingyuan = false;
			}
			else if (base.gameObject.GetComponent<Animation>()[animation_name].@time > 0.9f && base.gameObject.GetComponent<Animation>()[animation_name].@time < 1.4f)
			{
				// Between 0.9 and 1.4 the clip slows to 0.35, and this is the window in which a
				// revival can start.
				base.gameObject.GetComponent<Animation>()[animation_name].speed = 0.35f;
				// Revival needs clip time past 1.258, fuhuotime above 358, ainum 3 and
				// zhuangtai.hard not 1. It sets life to 1180, raises nuqi to at least 50, and
				// redraws fuhuotime from 0..87 because the integer Random.Range excludes 88. The
				// return skips movement and kill handling for this call.
				if (base.gameObject.GetComponent<Animation>()[animation_name].@time > 1.258f && fuhuotime > 358f && base.gameObject.GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && zhuangtai.hard != 1)
				{
					state = Hero_Hit.hit0;
					base.gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
					base.gameObject.GetComponent<FjAttack>().state = FjAttack.Hero_Attack.zhengtuo_fuhuo;
					life = 1180f;
					if (nuqi < 50f)
					{
						nuqi = 50f;
					}
					fuhuotime = Random.Range(0, 88);
					return;
				}
			}
			else
			{
				base.gameObject.GetComponent<Animation>()[animation_name].speed = 1f;
			}
			GetComponent<FjAnimation>().movey = 0f - Time.deltaTime * 5f;
			GetComponent<FjAnimation>().movez = 0f;
			GetComponent<FjAnimation>().movex = 0f;
			// Kill handling runs only while clip time is strictly between 1.8 and 2.38.
			if (!(base.gameObject.GetComponent<Animation>()[animation_name].@time > 1.8f && base.gameObject.GetComponent<Animation>()[animation_name].@time < 2.38f))
			{
				return;
			}
			// shuajingyuan again limits this block to one run per death, and the
			// CharacterController is switched off at the same moment.
			if (life <= 0f && !shuajingyuan)
			{
				shuajingyuan = true;
				GetComponent<CharacterController>().enabled = false;
				if ((bool)wupin.GetComponent<guai>().target && wupin.GetComponent<guai>().target.name == "fj" && (bool)base.gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>() && base.gameObject.GetComponent<FjCaozuo>().target.GetComponent<PersonAnimation_nan1>().enabled)
				{
				}
				// die_target decides who gets the credit; when it is null no kill text or score
				// changes are made and only shuaguai is reactivated.
				if ((bool)die_target)
				{
					// This branch is taken when die_target has an enabled PersonAnimation_nan1, or
					// has GouHit while zhuangtai.biangou is set.
					if ((bool)die_target.GetComponent<PersonAnimation_nan1>() && die_target.GetComponent<PersonAnimation_nan1>().enabled || ((bool)die_target.GetComponent<GouHit>() && zhuangtai.biangou))
					{
						wupin.GetComponent<wupin>().open(base.gameObject.transform, 0.05f);
						jingyuan.GetComponent<jinghua_open>().target = base.gameObject.GetComponent<FjCaozuo>().target.gameObject;
						jingyuan.GetComponent<jinghua_open>().open();
						if (base.gameObject.GetComponent<FjCaozuo>().renjipd)
						{
							// Drops depend on zhulin_zhanji against shouweizhanji. With
							// shouweizhanji 10: at 10 or more, one drop with 60% chance (0..5 of
							// 0..9); at exactly 9, one drop; at 8 or less, two drops.
							if (zhuangtai.zhulin_zhanji >= zhulinroubo_luoji.shouweizhanji && Random.Range(0, 10) < 6)
							{
								// RandomEquip_DropDown returning -1 means nothing is spawned; any
								// other id is written into the spawned object's wupindiaoluo when
								// it has one.
								int equipId = ralretix.RandomMgr.RandomEquip_DropDown(3f, 15f, 32f);
								if (equipId != -1)
								{
									// The drop is offset -1.0..0.8 on x and z and 0.4..1.2 upward
									// (integer Random.Range excludes its upper bound, times 0.2),
									// then given a random rotation.
									GameObject drop = Object.Instantiate(zhuangtai.suijizhuangbei, base.gameObject.transform.position + new Vector3(Random.Range(-5, 5) * 0.2f, Random.Range(2, 7) * 0.2f, Random.Range(-5, 5) * 0.2f), base.gameObject.transform.rotation);
									drop.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
									if ((bool)drop.GetComponent<wupindiaoluo>())
									{
										drop.GetComponent<wupindiaoluo>().zhuangbei_id = equipId;
									}
								}
							}
							if (zhuangtai.zhulin_zhanji < zhulinroubo_luoji.shouweizhanji && zhuangtai.zhulin_zhanji > zhulinroubo_luoji.shouweizhanji - 2)
							{
								int equipId = ralretix.RandomMgr.RandomEquip_DropDown(3f, 15f, 32f);
								if (equipId != -1)
								{
									GameObject drop = Object.Instantiate(zhuangtai.suijizhuangbei, base.gameObject.transform.position + new Vector3(Random.Range(-5, 5) * 0.2f, Random.Range(2, 7) * 0.2f, Random.Range(-5, 5) * 0.2f), base.gameObject.transform.rotation);
									drop.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
									if ((bool)drop.GetComponent<wupindiaoluo>())
									{
										drop.GetComponent<wupindiaoluo>().zhuangbei_id = equipId;
									}
								}
							}
							if (zhuangtai.zhulin_zhanji <= zhulinroubo_luoji.shouweizhanji - 2)
							{
								int equipId = ralretix.RandomMgr.RandomEquip_DropDown(3f, 15f, 32f);
								if (equipId != -1)
								{
									GameObject drop = Object.Instantiate(zhuangtai.suijizhuangbei, base.gameObject.transform.position + new Vector3(Random.Range(-5, 5) * 0.2f, Random.Range(2, 7) * 0.2f, Random.Range(-5, 5) * 0.2f), base.gameObject.transform.rotation);
									drop.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
									if ((bool)drop.GetComponent<wupindiaoluo>())
									{
										drop.GetComponent<wupindiaoluo>().zhuangbei_id = equipId;
									}
								}
								// This second roll gives the lowest band its second independent
								// drop.
								equipId = ralretix.RandomMgr.RandomEquip_DropDown(3f, 15f, 32f);
								if (equipId != -1)
								{
									GameObject drop = Object.Instantiate(zhuangtai.suijizhuangbei, base.gameObject.transform.position + new Vector3(Random.Range(-5, 5) * 0.2f, Random.Range(2, 7) * 0.2f, Random.Range(-5, 5) * 0.2f), base.gameObject.transform.rotation);
									drop.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
									if ((bool)drop.GetComponent<wupindiaoluo>())
									{
										drop.GetComponent<wupindiaoluo>().zhuangbei_id = equipId;
									}
								}
							}
							// dropCount starts at 1, so its test passes. jiuobj drops on a roll of
							// 56..99 (44%), and only while fewer than 5 of item 10014 are held.
							int dropCount = 1;
							int roll = Random.Range(0, 100);
							if (roll > 55 && dropCount <= 1 && ralretix.Item.GetItemCount(10014) < 5)
							{
								dropCount++;
								GameObject jiuDrop = Object.Instantiate(jiuobj, base.gameObject.transform.position + new Vector3(Random.Range(-5, 5) * 0.2f, Random.Range(2, 7) * 0.2f, Random.Range(-5, 5) * 0.2f), base.gameObject.transform.rotation);
								jiuDrop.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
								if ((bool)jiuDrop.GetComponent<jinghua_move>())
								{
									// The spawned object's jinghua_move is given this body's
									// FjCaozuo target.
									jiuDrop.GetComponent<jinghua_move>().target = base.gameObject.GetComponent<FjCaozuo>().target;
								}
							}
						}
						// The kill text follows the current I2 Localization language code; any
						// code other than zh-CN gets the English text.
						if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
						{
							zhulinroubo_luoji.wenzicc = "你 击败了 " + renjiname;
						}
						else
						{
							zhulinroubo_luoji.wenzicc = "You beat " + renjiname;
						}
						// zhulin_zhanji gains 1 per kill, plus 1 when daojishi_zhulin is below 360
						// and 1 more when it is below 120. At 100 a kill adds 3.
						zhuangtai.zhulin_zhanji++;
						if (zhulinroubo_luoji.daojishi_zhulin < 360)
						{
							zhuangtai.zhulin_zhanji++;
						}
						if (zhulinroubo_luoji.daojishi_zhulin < 120)
						{
							zhuangtai.zhulin_zhanji++;
						}
						// The dying body's own streak is reset.
						base.gameObject.GetComponent<Fj_renji>().liansha = 0;
						// First blood needs a count of exactly 1 with shouweizhanji 0. It adds
						// 1000 to zhuangtai.jingyuan and 1000 of item 10001. A first kill that
						// adds 2 or 3 jumps past 1, so it gets no bonus.
						if (zhuangtai.zhulin_zhanji == 1 && zhulinroubo_luoji.shouweizhanji == 0)
						{
							if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
							{
								zhulinroubo_luoji.wenzicc2 = "你 拿到了一血，额外获得1000血灵！";
							}
							else
							{
								zhulinroubo_luoji.wenzicc2 = "You First Blood，Get 1000 blood spirits";
							}
							zhuangtai.jingyuan += 1000;
							ralretix.Item.ChangeItemCount(10001, 1000, true, false);
						}
						// Streak text starts at 3 and stays the same from 10 upward; streaks of 1
						// and 2 leave wenzicc2 unchanged, so a first-blood line set just above
						// stays.
						zhuangtai.zhulin_liansha++;
						if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
						{
							if (zhuangtai.zhulin_liansha == 3)
							{
								zhulinroubo_luoji.wenzicc2 = "你 大杀特杀！";
							}
							else if (zhuangtai.zhulin_liansha == 4)
							{
								zhulinroubo_luoji.wenzicc2 = "你 主宰比赛！";
							}
							else if (zhuangtai.zhulin_liansha == 5)
							{
								zhulinroubo_luoji.wenzicc2 = "你 杀人如麻！";
							}
							else if (zhuangtai.zhulin_liansha == 6)
							{
								zhulinroubo_luoji.wenzicc2 = "你 无人能挡！";
							}
							else if (zhuangtai.zhulin_liansha == 7)
							{
								zhulinroubo_luoji.wenzicc2 = "你 杀得变态！";
							}
							else if (zhuangtai.zhulin_liansha == 8)
							{
								zhulinroubo_luoji.wenzicc2 = "你 跟妖怪一样！";
							}
							else if (zhuangtai.zhulin_liansha == 9)
							{
								zhulinroubo_luoji.wenzicc2 = "你 如同神一般！";
							}
							else if (zhuangtai.zhulin_liansha >= 10)
							{
								zhulinroubo_luoji.wenzicc2 = "你 牛逼！";
							}
						}
						else if (zhuangtai.zhulin_liansha == 3)
						{
							zhulinroubo_luoji.wenzicc2 = "You Killing Spree！";
						}
						else if (zhuangtai.zhulin_liansha == 4)
						{
							zhulinroubo_luoji.wenzicc2 = "You Dominating！";
						}
						else if (zhuangtai.zhulin_liansha == 5)
						{
							zhulinroubo_luoji.wenzicc2 = "You Mega Kill！";
						}
						else if (zhuangtai.zhulin_liansha == 6)
						{
							zhulinroubo_luoji.wenzicc2 = "You Unstoppedable！";
						}
						else if (zhuangtai.zhulin_liansha == 7)
						{
							zhulinroubo_luoji.wenzicc2 = "You Wicked Sick！";
						}
						else if (zhuangtai.zhulin_liansha == 8)
						{
							zhulinroubo_luoji.wenzicc2 = "You Monster Kill！";
						}
						else if (zhuangtai.zhulin_liansha == 9)
						{
							zhulinroubo_luoji.wenzicc2 = "You God Like！";
						}
						else if (zhuangtai.zhulin_liansha >= 10)
						{
							zhulinroubo_luoji.wenzicc2 = "You Holy Shit！";
						}
					}
					else if ((bool)die_target.GetComponent<FjHit>())
					{
						// This branch is for another FjHit as the killer: its name goes into the
						// text, and its Fj_renji zhanji and liansha are updated instead of the
						// zhuangtai totals.
						if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
						{
							zhulinroubo_luoji.wenzicc = die_target.GetComponent<FjHit>().renjiname + " 击败了 " + renjiname;
						}
						else
						{
							zhulinroubo_luoji.wenzicc = die_target.GetComponent<FjHit>().renjiname + " beat " + renjiname;
						}
						// The killer's gain depends on how far zhulin_zhanji is ahead of it. With
						// zhanji 4 and zhulin_zhanji 8, 8 is not above 9 but is above 7, so it
						// gains 3. A zhanji of 0 skips the first three tests and gains 1.
						if (die_target.GetComponent<Fj_renji>().zhanji > 0 && zhuangtai.zhulin_zhanji > die_target.GetComponent<Fj_renji>().zhanji + 5)
						{
							die_target.GetComponent<Fj_renji>().zhanji += 5;
						}
						else if (die_target.GetComponent<Fj_renji>().zhanji > 0 && zhuangtai.zhulin_zhanji > die_target.GetComponent<Fj_renji>().zhanji + 3)
						{
							die_target.GetComponent<Fj_renji>().zhanji += 3;
						}
						else if (die_target.GetComponent<Fj_renji>().zhanji > 0 && zhuangtai.zhulin_zhanji > die_target.GetComponent<Fj_renji>().zhanji + 1)
						{
							die_target.GetComponent<Fj_renji>().zhanji += 2;
						}
						else if (die_target.GetComponent<Fj_renji>().zhanji > zhuangtai.zhulin_zhanji + 2)
						{
							if (Random.Range(0, 10) < 4)
							{
								die_target.GetComponent<Fj_renji>().zhanji++;
							}
						}
						else
						{
							die_target.GetComponent<Fj_renji>().zhanji++;
						}
						// The timer bonuses match those for zhulin_zhanji but apply only while the
						// killer is at most 2 ahead.
						if (die_target.GetComponent<Fj_renji>().zhanji <= zhuangtai.zhulin_zhanji + 2)
						{
							if (zhulinroubo_luoji.daojishi_zhulin < 360)
							{
								die_target.GetComponent<Fj_renji>().zhanji++;
							}
							if (zhulinroubo_luoji.daojishi_zhulin < 120)
							{
								die_target.GetComponent<Fj_renji>().zhanji++;
							}
						}
						// Only the first-blood text is set in this branch; no jingyuan or item is
						// added here.
						if (die_target.GetComponent<Fj_renji>().zhanji == 1 && zhulinroubo_luoji.shouweizhanji == 0)
						{
							if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
							{
								zhulinroubo_luoji.wenzicc2 = die_target.GetComponent<FjHit>().renjiname + " 拿到了一血，额外获得1000血灵！";
							}
							else
							{
								zhulinroubo_luoji.wenzicc2 = die_target.GetComponent<FjHit>().renjiname + " First Blood，Get 1000 blood spirits！";
							}
						}
						// The streak moves from the dying body to the killer, whose liansha then
						// picks the text below.
						base.gameObject.GetComponent<Fj_renji>().liansha = 0;
						die_target.GetComponent<Fj_renji>().liansha++;
						if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
						{
							if (die_target.GetComponent<Fj_renji>().liansha == 3)
							{
								zhulinroubo_luoji.wenzicc2 = die_target.GetComponent<FjHit>().renjiname + " 大杀特杀！";
							}
							else if (die_target.GetComponent<Fj_renji>().liansha == 4)
							{
								zhulinroubo_luoji.wenzicc2 = die_target.GetComponent<FjHit>().renjiname + " 主宰比赛！";
							}
							else if (die_target.GetComponent<Fj_renji>().liansha == 5)
							{
								zhulinroubo_luoji.wenzicc2 = die_target.GetComponent<FjHit>().renjiname + " 杀人如麻！";
							}
							else if (die_target.GetComponent<Fj_renji>().liansha == 6)
							{
								zhulinroubo_luoji.wenzicc2 = die_target.GetComponent<FjHit>().renjiname + " 无人能挡！";
							}
							else if (die_target.GetComponent<Fj_renji>().liansha == 7)
							{
								zhulinroubo_luoji.wenzicc2 = die_target.GetComponent<FjHit>().renjiname + " 杀得变态！";
							}
							else if (die_target.GetComponent<Fj_renji>().liansha == 8)
							{
								zhulinroubo_luoji.wenzicc2 = die_target.GetComponent<FjHit>().renjiname + " 跟妖怪一样！";
							}
							else if (die_target.GetComponent<Fj_renji>().liansha == 9)
							{
								zhulinroubo_luoji.wenzicc2 = die_target.GetComponent<FjHit>().renjiname + " 如同神一般！";
							}
							else if (die_target.GetComponent<Fj_renji>().liansha >= 10)
							{
								zhulinroubo_luoji.wenzicc2 = die_target.GetComponent<FjHit>().renjiname + " 牛逼！";
							}
						}
						else if (die_target.GetComponent<Fj_renji>().liansha == 3)
						{
							zhulinroubo_luoji.wenzicc2 = die_target.GetComponent<FjHit>().renjiname + " Killing Spree！";
						}
						else if (die_target.GetComponent<Fj_renji>().liansha == 4)
						{
							zhulinroubo_luoji.wenzicc2 = die_target.GetComponent<FjHit>().renjiname + " Dominating！";
						}
						else if (die_target.GetComponent<Fj_renji>().liansha == 5)
						{
							zhulinroubo_luoji.wenzicc2 = die_target.GetComponent<FjHit>().renjiname + " Mega Kill！";
						}
						else if (die_target.GetComponent<Fj_renji>().liansha == 6)
						{
							zhulinroubo_luoji.wenzicc2 = die_target.GetComponent<FjHit>().renjiname + " Unstoppedable！";
						}
						else if (die_target.GetComponent<Fj_renji>().liansha == 7)
						{
							zhulinroubo_luoji.wenzicc2 = die_target.GetComponent<FjHit>().renjiname + " Wicked Sick！";
						}
						else if (die_target.GetComponent<Fj_renji>().liansha == 8)
						{
							zhulinroubo_luoji.wenzicc2 = die_target.GetComponent<FjHit>().renjiname + " Monster Kill！";
						}
						else if (die_target.GetComponent<Fj_renji>().liansha == 9)
						{
							zhulinroubo_luoji.wenzicc2 = die_target.GetComponent<FjHit>().renjiname + " God Like！";
						}
						else if (die_target.GetComponent<Fj_renji>().liansha >= 10)
						{
							zhulinroubo_luoji.wenzicc2 = die_target.GetComponent<FjHit>().renjiname + " Holy Shit！";
						}
					}
					else if ((bool)die_target.GetComponent<TaldenixHit>())
					{
						// Other killer types only set the kill text; no counts or streaks change.
						if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
						{
							zhulinroubo_luoji.wenzicc = "小魔妖 击败了 " + renjiname;
						}
						else
						{
							zhulinroubo_luoji.wenzicc = "Little Demon beat " + renjiname;
						}
					}
					else if ((bool)die_target.GetComponent<BTaldenixHit>())
					{
						if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
						{
							zhulinroubo_luoji.wenzicc = "大魔妖 击败了 " + renjiname;
						}
						else
						{
							zhulinroubo_luoji.wenzicc = "Big Demon beat " + renjiname;
						}
					}
					else if ((bool)die_target.GetComponent<TufuHit>())
					{
						if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
						{
							zhulinroubo_luoji.wenzicc = "屠夫 击败了 " + renjiname;
						}
						else
						{
							zhulinroubo_luoji.wenzicc = "Butcher beat " + renjiname;
						}
					}
					else if ((bool)die_target.GetComponent<GouHit>())
					{
						if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
						{
							zhulinroubo_luoji.wenzicc = "小狗 击败了 " + renjiname;
						}
						else
						{
							zhulinroubo_luoji.wenzicc = "dog beat " + renjiname;
						}
					}
					else if ((bool)die_target.GetComponent<ShixueHit>())
					{
						if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
						{
							zhulinroubo_luoji.wenzicc = "嗜血狂魔 击败了 " + renjiname;
						}
						else
						{
							zhulinroubo_luoji.wenzicc = "Bloodthirster beat " + renjiname;
						}
					}
				}
				// shuaguai is reactivated whether or not die_target was set.
				if ((bool)shuaguai)
				{
					shuaguai.SetActive(value: true);
				}
			}
			// These two increments run only on calls that reach this point, which means inside the
			// 1.8–2.38 window and not on a revival call.
			dietime += Time.deltaTime;
			dietime += Time.deltaTime;
		}
	}

	/// <summary>
	/// Each call advances the light hit reaction one step using beiji02's clip time, then hands
	/// control back to idle near the clip's end.
	/// </summary>
	private void hit1()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji02");
		if (base.gameObject.GetComponent<Animation>()["beiji02"].@time < 0.2f)
		{
			base.gameObject.transform.LookAt(nan1.transform);
			base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
			// With PersonAttack_nan1.dazhong set and dazhongtime positive, the clip crawls at 0.01
			// times shijianzanting and the push below is zero, holding the pose. Otherwise the
			// speed is 0.88, then 0.6, times shijianzanting.
			if (PersonAttack_nan1.dazhong && dazhongtime > 0f)
			{
				base.gameObject.GetComponent<Animation>()["beiji02"].speed = 0.01f * zhuangtai.shijianzanting;
			}
			else
			{
				base.gameObject.GetComponent<Animation>()["beiji02"].speed = 0.8f * zhuangtai.shijianzanting * 1.1f;
			}
		}
		else if (PersonAttack_nan1.dazhong && dazhongtime > 0f)
		{
			base.gameObject.GetComponent<Animation>()["beiji02"].speed = 0.01f * zhuangtai.shijianzanting;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["beiji02"].speed = 0.5f * zhuangtai.shijianzanting * 1.2f;
		}
		GetComponent<FjAnimation>().movey = 0f - Time.deltaTime * 5f;
		// The push applies only while clip time is in (0, 0.288): movez is -delta times z times
		// 2.4 times shijianzanting.
		if (base.gameObject.GetComponent<Animation>()["beiji02"].@time > 0f && base.gameObject.GetComponent<Animation>()["beiji02"].@time < 0.28800002f)
		{
			if (PersonAttack_nan1.dazhong && dazhongtime > 0f)
			{
				GetComponent<FjAnimation>().movez = (0f - Time.deltaTime) * z * 1.2f * 2f * 0f;
			}
			else
			{
				GetComponent<FjAnimation>().movez = (0f - Time.deltaTime) * z * 1.2f * 2f * zhuangtai.shijianzanting * 1f;
			}
		}
		else
		{
			GetComponent<FjAnimation>().movez = 0f;
		}
		// The hit ends 0.18 plus fps.ccyanchi before the clip length; with length 1.0 and ccyanchi
		// 0.1 it ends after 0.72.
		if (base.gameObject.GetComponent<Animation>()["beiji02"].@time > base.gameObject.GetComponent<Animation>()["beiji02"].length - 0.18f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			base.gameObject.GetComponent<FjAnimation>().state = FjAnimation.Hero_State.idle;
		}
	}
}
