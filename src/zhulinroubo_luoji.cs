/*
 * Runs a timed arena round. A coroutine counts the static tick counter daojishi_zhulin down from
 * 1200 and formats it as a clock. Update reads that counter every frame to fire one-shot stage
 * events (weather, chest, shop, enemy waves, end cleanup) and to raise difficulty and progress in
 * zhuangtai. Update also tracks the top kill count among the player and the fj_renji fighters,
 * moves a crown to its holder, and feeds text posted to the static wenzicc into a six-line feed.
 * OnGUI draws that feed, the kill counts, a blinking banner, the clock and, at zero, a rating.
 * Most stage events are latched by a bool flag so they fire once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using I2.Loc;
using InControl;
using UniStorm;
using UnityEngine;
using ralretix;

// Token: 0x0200050D RID: 1293
public class zhulinroubo_luoji : MonoBehaviour
{
	// Token: 0x06001BE9 RID: 7145 RVA: 0x00008D67 File Offset: 0x00006F67
	private void Start()
	{
		// Fonts are loaded from Resources by path. The as-cast leaves a field null if the asset is
		// missing or is not a Font, and OnGUI assigns these fields to the skin every frame.
		this.font_big = (Resources.Load("font/font_big") as Font);
		this.font_normal = (Resources.Load("font/font_normal") as Font);
		this.font_small = (Resources.Load("font/font_small") as Font);
		this.font_daojishibig = (Resources.Load("font/font_daojishibig") as Font);
		// Static fields keep their values across scene loads, so the counter, the top score and
		// both message slots are reset here before the coroutine starts. The coroutine must start
		// after daojishi_zhulin is set to 1200, or its loop condition would read the previous
		// round's value.
		zhuangtai.hard = 1;
		zhulinroubo_luoji.daojishi_zhulin = 1200;
		zhulinroubo_luoji.shouweizhanji = 0;
		zhulinroubo_luoji.wenzicc = string.Empty;
		zhulinroubo_luoji.wenzicc2 = string.Empty;
		base.StartCoroutine(this.startTime());
	}

	// Token: 0x06001BEA RID: 7146 RVA: 0x000FDE80 File Offset: 0x000FC080
	private void qingkongpaiming()
	{
		// Hides every crown so the caller can switch exactly one back on. Crowns of inactive or
		// destroyed fighters are skipped and keep whatever state they had.
		this.huangguan_zhujue.SetActive(false);
		for (int i = 0; i < this.fj_renji.Length; i++)
		{
			if (this.fj_renji[i] && this.fj_renji[i].activeSelf)
			{
				this.fj_renji[i].GetComponent<Fj_renji>().huangguan.SetActive(false);
			}
		}
	}

	// Token: 0x06001BEB RID: 7147 RVA: 0x000FDEF4 File Offset: 0x000FC0F4
	private void Update()
	{
		// The weather and bird logic runs only when a UniStorm object is assigned; the timed stage
		// events further down run regardless.
		if (this.unistorm)
		{
			// The bird count follows the in-game clock and is written every frame: 88 while the
			// hour is strictly between 6 and 18, otherwise 8.
			if (this.unistorm.GetComponent<UniStormSystem>().Hour > 6 && this.unistorm.GetComponent<UniStormSystem>().Hour < 18)
			{
				this.FlockControllerWild.GetComponent<FlockController>()._childAmount = 88;
			}
			else
			{
				this.FlockControllerWild.GetComponent<FlockController>()._childAmount = 8;
			}
			// The timed weather schedule runs only at quality level 5, where fighters fj_renji[4]
			// and [5] also take part. At any other level, fighter 5 is hidden, fighter 4 is hidden
			// only at level 3, and one fixed weather type is forced.
			if (QualitySettings.GetQualityLevel() == 5)
			{
				// Clearing tianqi_stop lets the fixed weather be applied again if the quality
				// later drops below 5.
				this.tianqi_stop = false;
				// The schedule is a series of counter windows with strict bounds, each latched by
				// its own tianqipd flag. Because the counter falls by one per tick, it passes
				// through every window; for example, the first fires at 999 and the second at 969.
				// The flags are never reset, so windows already passed do not fire again after a
				// quality change.
				if (zhulinroubo_luoji.daojishi_zhulin < 1000 && zhulinroubo_luoji.daojishi_zhulin > 970 && !this.tianqipd1)
				{
					this.tianqipd1 = true;
					this.unistorm.GetComponent<UniStormSystem>().ChangeWeather(this.unistorm.GetComponent<UniStormSystem>().AllWeatherTypes[1]);
				}
				if (zhulinroubo_luoji.daojishi_zhulin < 970 && zhulinroubo_luoji.daojishi_zhulin > 770 && !this.tianqipd2)
				{
					this.tianqipd2 = true;
					int num = UnityEngine.Random.Range(1, 6);
					if (num == 0)
					{
						num = 3;
					}
					else if (num == 1)
					{
						num = 10;
					}
					else if (num == 2)
					{
						num = 19;
					}
					else if (num == 3)
					{
						num = 22;
					}
					else if (num == 4)
					{
						num = 26;
					}
					else if (num == 5)
					{
						num = 27;
					}
					num = 3;
					this.unistorm.GetComponent<UniStormSystem>().ChangeWeather(this.unistorm.GetComponent<UniStormSystem>().AllWeatherTypes[num]);
				}
				if (zhulinroubo_luoji.daojishi_zhulin < 770 && zhulinroubo_luoji.daojishi_zhulin > 730 && !this.tianqipd3)
				{
					this.tianqipd3 = true;
					this.unistorm.GetComponent<UniStormSystem>().ChangeWeather(this.unistorm.GetComponent<UniStormSystem>().AllWeatherTypes[1]);
				}
				if (zhulinroubo_luoji.daojishi_zhulin < 730 && zhulinroubo_luoji.daojishi_zhulin > 530 && !this.tianqipd4)
				{
					this.tianqipd4 = true;
					int num2 = UnityEngine.Random.Range(1, 6);
					if (num2 == 0)
					{
						num2 = 3;
					}
					else if (num2 == 1)
					{
						num2 = 10;
					}
					else if (num2 == 2)
					{
						num2 = 19;
					}
					else if (num2 == 3)
					{
						num2 = 22;
					}
					else if (num2 == 4)
					{
						num2 = 26;
					}
					else if (num2 == 5)
					{
						num2 = 27;
					}
					num2 = 22;
					this.unistorm.GetComponent<UniStormSystem>().ChangeWeather(this.unistorm.GetComponent<UniStormSystem>().AllWeatherTypes[num2]);
				}
				if (zhulinroubo_luoji.daojishi_zhulin < 530 && zhulinroubo_luoji.daojishi_zhulin > 500 && !this.tianqipd5)
				{
					this.tianqipd5 = true;
					this.unistorm.GetComponent<UniStormSystem>().ChangeWeather(this.unistorm.GetComponent<UniStormSystem>().AllWeatherTypes[1]);
				}
				if (zhulinroubo_luoji.daojishi_zhulin < 500 && zhulinroubo_luoji.daojishi_zhulin > 300 && !this.tianqipd6)
				{
					this.tianqipd6 = true;
					int num3 = UnityEngine.Random.Range(1, 6);
					if (num3 == 0)
					{
						num3 = 3;
					}
					else if (num3 == 1)
					{
						num3 = 10;
					}
					else if (num3 == 2)
					{
						num3 = 27;
					}
					else if (num3 == 3)
					{
						num3 = 22;
					}
					else if (num3 == 4)
					{
						num3 = 26;
					}
					else if (num3 == 5)
					{
						num3 = 27;
					}
					num3 = 27;
					this.unistorm.GetComponent<UniStormSystem>().ChangeWeather(this.unistorm.GetComponent<UniStormSystem>().AllWeatherTypes[num3]);
				}
				if (zhulinroubo_luoji.daojishi_zhulin < 300 && zhulinroubo_luoji.daojishi_zhulin > 270 && !this.tianqipd7)
				{
					this.tianqipd7 = true;
					this.unistorm.GetComponent<UniStormSystem>().ChangeWeather(this.unistorm.GetComponent<UniStormSystem>().AllWeatherTypes[1]);
				}
				// The last timed window spans everything from 269 down to 1. The check after it
				// fires once the counter reaches zero or below.
				if (zhulinroubo_luoji.daojishi_zhulin < 270 && zhulinroubo_luoji.daojishi_zhulin > 0 && !this.tianqipd8)
				{
					this.tianqipd8 = true;
					this.unistorm.GetComponent<UniStormSystem>().ChangeWeather(this.unistorm.GetComponent<UniStormSystem>().AllWeatherTypes[19]);
				}
				if (zhulinroubo_luoji.daojishi_zhulin <= 0 && !this.tianqipd9)
				{
					this.tianqipd9 = true;
					this.unistorm.GetComponent<UniStormSystem>().ChangeWeather(this.unistorm.GetComponent<UniStormSystem>().AllWeatherTypes[3]);
				}
				// Fighters 4 and 5 are switched on and placed 1.88 units above lishu whenever they
				// are inactive. Once the round-end step destroys every fj_renji entry, the
				// destroyed objects compare as null here, so they are not brought back.
				if (this.fj_renji[5] && !this.fj_renji[5].activeSelf)
				{
					this.fj_renji[5].SetActive(true);
					this.fj_renji[5].transform.position = this.lishu.transform.position + new Vector3(0f, 1.88f, 0f);
				}
				if (this.fj_renji[4] && !this.fj_renji[4].activeSelf)
				{
					this.fj_renji[4].SetActive(true);
					this.fj_renji[4].transform.position = this.lishu.transform.position + new Vector3(0f, 1.88f, 0f);
				}
			}
			else
			{
				// Besides being deactivated, hidden fighters are moved 888 units above lishu.
				if (this.fj_renji[5] && this.fj_renji[5].activeSelf)
				{
					this.fj_renji[5].SetActive(false);
					this.fj_renji[5].transform.position = this.lishu.transform.position + new Vector3(0f, 888f, 0f);
				}
				if (QualitySettings.GetQualityLevel() == 3 && this.fj_renji[4] && this.fj_renji[4].activeSelf)
				{
					this.fj_renji[4].SetActive(false);
					this.fj_renji[4].transform.position = this.lishu.transform.position + new Vector3(0f, 888f, 0f);
				}
				// tianqi_stop latches, so the fixed weather is requested once per drop below level
				// 5 rather than every frame.
				if (!this.tianqi_stop)
				{
					this.tianqi_stop = true;
					this.unistorm.GetComponent<UniStormSystem>().ChangeWeather(this.unistorm.GetComponent<UniStormSystem>().AllWeatherTypes[3]);
				}
			}
		}
		// For the first 3 seconds of this component's life, the player's life and nuqi are
		// refilled to their maximums every frame. After that, shuaguai is switched on, and it is
		// switched on again on any later frame where it has been deactivated.
		this.shuaguaitime += Time.deltaTime;
		if (this.shuaguaitime > 3f)
		{
			if (this.shuaguai && !this.shuaguai.activeSelf)
			{
				this.shuaguai.SetActive(true);
			}
		}
		else
		{
			zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
			zhuangtai.nuqi_nan1 = zhuangtai.nuqimax_nan1;
		}
		// Stage events compare the counter with fixed thresholds. Two ticks make one second on the
		// displayed clock, so 999 shows as 08:19 and 800 as 06:40.
		if (zhulinroubo_luoji.daojishi_zhulin < 999 && !this.baoxiangpd)
		{
			if (this.fuhuofu && this.fuhuofu.activeSelf)
			{
				this.fuhuofu.SetActive(false);
			}
			this.baoxiangpd = true;
			this.baoxiang1.SetActive(true);
			// Messages go to wenzicc2 rather than wenzicc. The end of Update copies wenzicc2 into
			// wenzicc, so the text enters the feed on the next frame.
			if (LocalizationManager.CurrentLanguageCode == "zh-CN")
			{
				zhulinroubo_luoji.wenzicc2 = "新的宝箱刷新了！";
			}
			else
			{
				zhulinroubo_luoji.wenzicc2 = "New treasure chest refreshed！";
			}
		}
		if (zhulinroubo_luoji.daojishi_zhulin < 800 && !this.shuadamoyaopd)
		{
			this.shuadamoyaopd = true;
			// The shop stage removes every gou object and switches on every damoyao object, plus
			// tufu and shangdian.
			for (int i = 0; i < this.gou.Length; i++)
			{
				UnityEngine.Object.Destroy(this.gou[i]);
			}
			for (int j = 0; j < this.damoyao.Length; j++)
			{
				this.damoyao[j].SetActive(true);
			}
			this.tufu.SetActive(true);
			this.shangdian.SetActive(true);
			if (LocalizationManager.CurrentLanguageCode == "zh-CN")
			{
				zhulinroubo_luoji.wenzicc2 = "商店刷新了！";
			}
			else
			{
				zhulinroubo_luoji.wenzicc2 = "Store refreshed！";
			}
		}
		// Once the counter is below 580, every taldenix object is destroyed a single time.
		if (zhulinroubo_luoji.daojishi_zhulin < 580 && !this.xmydestory)
		{
			this.xmydestory = true;
			for (int k = 0; k < this.taldenix.Length; k++)
			{
				UnityEngine.Object.Destroy(this.taldenix[k]);
			}
		}
		if (zhulinroubo_luoji.daojishi_zhulin < 500 && !this.shixue1pd)
		{
			this.shixue1pd = true;
			this.shixue1.SetActive(true);
		}
		// The second wave appears only after the counter drops below 250 and shixue1 has been
		// destroyed, since a destroyed object compares as null. While shixue1 still exists, this
		// check repeats every frame.
		if (zhulinroubo_luoji.daojishi_zhulin < 250 && !this.shixue2pd && this.shixue1 == null)
		{
			this.shixue2pd = true;
			this.shixue2.SetActive(true);
		}
		// Round end, latched by overpd, hides both waves and destroys every fighter in fj_renji.
		// It then shows lishu and destroys the remaining damoyao objects and tufu.
		if (zhulinroubo_luoji.daojishi_zhulin <= 0 && !this.overpd)
		{
			this.overpd = true;
			if (this.shixue1)
			{
				this.shixue1.SetActive(false);
			}
			if (this.shixue2)
			{
				this.shixue2.SetActive(false);
			}
			for (int l = 0; l < this.fj_renji.Length; l++)
			{
				UnityEngine.Object.Destroy(this.fj_renji[l]);
			}
			this.lishu.SetActive(true);
			for (int m = 0; m < this.damoyao.Length; m++)
			{
				if (this.damoyao[m])
				{
					UnityEngine.Object.Destroy(this.damoyao[m]);
				}
			}
			if (this.tufu)
			{
				UnityEngine.Object.Destroy(this.tufu);
			}
		}
		// jitan is removed at the end only while no QTE is running, so this check repeats every
		// frame until zhuangtai.QTEpd is false.
		if (zhulinroubo_luoji.daojishi_zhulin <= 0 && !zhuangtai.QTEpd && this.jitan)
		{
			UnityEngine.Object.Destroy(this.jitan);
		}
		// Difficulty and progress steps are each latched by a pdNcc flag. With fewer than 5 kills,
		// the round starts at hard 1 and passes 0 to SetProgress.
		if (zhuangtai.zhulin_zhanji < 5 && !this.pd1cc)
		{
			this.pd1cc = true;
			zhuangtai.hard = 1;
			DataMgr.Instance.HeroProperty.SetProgress(0, true, false);
		}
		// By C# precedence this reads: (holding the top score with at least 5 kills) or at least 6
		// kills or counter below 660. Any of the three sets hard to 4 and passes 11 to
		// SetProgress.
		if (zhuangtai.zhulin_zhanji >= zhulinroubo_luoji.shouweizhanji && zhuangtai.zhulin_zhanji >= 5 || zhuangtai.zhulin_zhanji >= 6 || zhulinroubo_luoji.daojishi_zhulin < 660)
		{
			if (!this.pd2cc)
			{
				this.pd2cc = true;
				zhuangtai.hard = 4;
				DataMgr.Instance.HeroProperty.SetProgress(11, true, false);
			}
		}
		// At 10 kills or a counter below 300, SetProgress receives 31 and hard is left unchanged.
		if ((zhuangtai.zhulin_zhanji >= 10 || zhulinroubo_luoji.daojishi_zhulin < 300) && !this.pd3cc)
		{
			this.pd3cc = true;
			DataMgr.Instance.HeroProperty.SetProgress(31, true, false);
		}
		// hard reaches 6 only when the player holds or ties the top score with at least 12 kills;
		// this step has no time-based alternative.
		if (zhuangtai.zhulin_zhanji >= zhulinroubo_luoji.shouweizhanji && zhuangtai.zhulin_zhanji >= 12 && !this.pd4cc)
		{
			this.pd4cc = true;
			zhuangtai.hard = 6;
		}
		// shouweizhanji is the highest kill count seen this round. An active fighter whose zhanji
		// exceeds it takes the record and the crown. The comparison is strict, so on a tie the
		// earlier holder keeps the crown, and a later fighter in the array must beat a score just
		// raised by an earlier one.
		for (int n = 0; n < this.fj_renji.Length; n++)
		{
			if (this.fj_renji[n] && this.fj_renji[n].activeSelf && this.fj_renji[n].GetComponent<Fj_renji>().zhanji > zhulinroubo_luoji.shouweizhanji)
			{
				zhulinroubo_luoji.shouweizhanji = this.fj_renji[n].GetComponent<Fj_renji>().zhanji;
				this.qingkongpaiming();
				this.fj_renji[n].GetComponent<Fj_renji>().huangguan.SetActive(true);
			}
		}
		// The player is checked after the fighters and also needs a strictly higher count. For
		// example, if a fighter reached 7 first, the player's crown appears at 8.
		if (zhuangtai.zhulin_zhanji > zhulinroubo_luoji.shouweizhanji)
		{
			zhulinroubo_luoji.shouweizhanji = zhuangtai.zhulin_zhanji;
			this.qingkongpaiming();
			this.huangguan_zhujue.SetActive(true);
		}
		// Each frame, at most one pending message moves from wenzicc into the first empty slot of
		// six, starting on the bottom row. When all six slots are full, the lines shift up, the
		// oldest text in wenzi1 is dropped and the new text goes into wenzi6. Every branch clears
		// wenzicc, so it is empty when the wenzicc2 handoff runs at the end.
		if (zhulinroubo_luoji.wenzicc != string.Empty)
		{
			if (this.wenzi1 == string.Empty)
			{
				this.wenzi1 = zhulinroubo_luoji.wenzicc;
				// bs is the scale last computed in OnGUI. With bs = 1 and jianjubs = 25, a new
				// line starts at 580 + 25 × 5 = 705.
				this.movey1 = 580f * this.bs + this.jianjubs * this.bs * 5f;
				zhulinroubo_luoji.wenzicc = string.Empty;
			}
			else if (this.wenzi2 == string.Empty)
			{
				this.wenzi2 = zhulinroubo_luoji.wenzicc;
				this.movey2 = 580f * this.bs + this.jianjubs * this.bs * 5f;
				zhulinroubo_luoji.wenzicc = string.Empty;
			}
			else if (this.wenzi3 == string.Empty)
			{
				this.wenzi3 = zhulinroubo_luoji.wenzicc;
				this.movey3 = 580f * this.bs + this.jianjubs * this.bs * 5f;
				zhulinroubo_luoji.wenzicc = string.Empty;
			}
			else if (this.wenzi4 == string.Empty)
			{
				this.wenzi4 = zhulinroubo_luoji.wenzicc;
				this.movey4 = 580f * this.bs + this.jianjubs * this.bs * 5f;
				zhulinroubo_luoji.wenzicc = string.Empty;
			}
			else if (this.wenzi5 == string.Empty)
			{
				this.wenzi5 = zhulinroubo_luoji.wenzicc;
				this.movey5 = 580f * this.bs + this.jianjubs * this.bs * 5f;
				zhulinroubo_luoji.wenzicc = string.Empty;
			}
			else if (this.wenzi6 == string.Empty)
			{
				this.wenzi6 = zhulinroubo_luoji.wenzicc;
				this.movey6 = 580f * this.bs + this.jianjubs * this.bs * 5f;
				zhulinroubo_luoji.wenzicc = string.Empty;
			}
			else
			{
				// Shifting moves only the text. movey6 keeps the value it got when slot six was
				// first filled (705 at bs = 1), so the newest line always lands on the bottom row.
				this.wenzi1 = this.wenzi2;
				this.wenzi2 = this.wenzi3;
				this.wenzi3 = this.wenzi4;
				this.wenzi4 = this.wenzi5;
				this.wenzi5 = this.wenzi6;
				this.wenzi6 = zhulinroubo_luoji.wenzicc;
				zhulinroubo_luoji.wenzicc = string.Empty;
			}
		}
		// Rows above the newest are packed upward from the bottom row. With three lines at bs = 1,
		// wenzi1 sits at 655, wenzi2 at 680 and wenzi3 keeps 705; with six lines, the rows run
		// from 580 to 705 in steps of 25. The newest filled slot is never repositioned here.
		if (this.wenzi6 != string.Empty)
		{
			this.movey1 = 580f * this.bs;
			this.movey2 = 580f * this.bs + this.jianjubs * this.bs * 1f;
			this.movey3 = 580f * this.bs + this.jianjubs * this.bs * 2f;
			this.movey4 = 580f * this.bs + this.jianjubs * this.bs * 3f;
			this.movey5 = 580f * this.bs + this.jianjubs * this.bs * 4f;
		}
		else if (this.wenzi5 != string.Empty)
		{
			this.movey1 = 580f * this.bs + this.jianjubs * this.bs * 1f;
			this.movey2 = 580f * this.bs + this.jianjubs * this.bs * 2f;
			this.movey3 = 580f * this.bs + this.jianjubs * this.bs * 3f;
			this.movey4 = 580f * this.bs + this.jianjubs * this.bs * 4f;
		}
		else if (this.wenzi4 != string.Empty)
		{
			this.movey1 = 580f * this.bs + this.jianjubs * this.bs * 2f;
			this.movey2 = 580f * this.bs + this.jianjubs * this.bs * 3f;
			this.movey3 = 580f * this.bs + this.jianjubs * this.bs * 4f;
		}
		else if (this.wenzi3 != string.Empty)
		{
			this.movey1 = 580f * this.bs + this.jianjubs * this.bs * 3f;
			this.movey2 = 580f * this.bs + this.jianjubs * this.bs * 4f;
		}
		else if (this.wenzi2 != string.Empty)
		{
			this.movey1 = 580f * this.bs + this.jianjubs * this.bs * 4f;
		}
		// The handoff runs last, so text queued by this frame's stage events waits one frame in
		// wenzicc2 before entering the feed.
		if (zhulinroubo_luoji.wenzicc2 != string.Empty)
		{
			zhulinroubo_luoji.wenzicc = zhulinroubo_luoji.wenzicc2;
			zhulinroubo_luoji.wenzicc2 = string.Empty;
		}
	}

	// Token: 0x06001BEC RID: 7148 RVA: 0x000FE9D0 File Offset: 0x000FCBD0
	private void OnGUI()
	{
		// The whole overlay is skipped while Tab is held or while zhuangtai.ui or buxianshi_ui is
		// set. This also leaves bs at its last value for Update.
		if (!Input.GetKey(KeyCode.Tab) && !zhuangtai.ui && !zhuangtai.buxianshi_ui)
		{
			// bs scales the layout to a 1920-pixel-wide reference; for example, 1280 wide gives
			// 0.667 and 2560 gives 1.333. Two exact screen sizes replace the computed value with
			// fixed ones.
			this.bs = Screen.width * 1f / 1920f * 1f;
			if (Screen.width == 2560 && Screen.height == 1080)
			{
				this.bs = 1f;
			}
			if (Screen.width == 3440 && Screen.height == 1440)
			{
				this.bs = 1.35f;
			}
			Color color = Color.white;
			Color color2 = Color.black;
			// Widths above 2666 and widths from 1921 to 2666 both use font_normal; 1920 and below
			// use font_small.
			if (Screen.width > 2666)
			{
				this.skin.label.font = this.font_normal;
			}
			else if (Screen.width <= 1920)
			{
				this.skin.label.font = this.font_small;
			}
			else
			{
				this.skin.label.font = this.font_normal;
			}
			GUI.skin = this.skin;
			// Feed rows use a scaled x of 98 × bs but a fixed 880 by 80 size. Their y values come
			// from Update.
			Rect position = new Rect(98f * this.bs, this.movey1, 880f, 80f);
			GUI.Label(position, this.wenzi1);
			position = new Rect(98f * this.bs, this.movey2, 880f, 80f);
			GUI.Label(position, this.wenzi2);
			position = new Rect(98f * this.bs, this.movey3, 880f, 80f);
			GUI.Label(position, this.wenzi3);
			position = new Rect(98f * this.bs, this.movey4, 880f, 80f);
			GUI.Label(position, this.wenzi4);
			position = new Rect(98f * this.bs, this.movey5, 880f, 80f);
			GUI.Label(position, this.wenzi5);
			position = new Rect(98f * this.bs, this.movey6, 880f, 80f);
			GUI.Label(position, this.wenzi6);
			// num and num2 are the unscaled anchor of the stats block and are replaced for four
			// exact widths. They are multiplied by bs when drawn. At 1280 wide, num already
			// includes bs, so x comes out near 98 × 0.667 × 0.667 ≈ 43.6.
			float num = 98f;
			float num2 = 366f;
			if (Screen.width == 1920)
			{
				num = 98f;
				num2 = 266f;
			}
			else if (Screen.width == 1600)
			{
				num = 95f;
				num2 = 264f;
			}
			else if (Screen.width == 1366)
			{
				num = 86f;
				num2 = 260f;
			}
			else if (Screen.width == 1280)
			{
				num = 98f * this.bs;
				num2 = 259f;
			}
			if (LocalizationManager.CurrentLanguageCode == "zh-CN")
			{
				// The stats block stacks from num2 × bs: clock at -18, banner at +28, player kills
				// at +58 and top kills at +88, all scaled by bs. At 1920 wide these land at 248,
				// 294, 324 and 354. Each label is drawn twice at the same rectangle.
				GUI.Label(new Rect(num * this.bs, num2 * this.bs + 58f * this.bs, 680f * this.bs, 100f * this.bs), "你的击杀数：" + zhuangtai.zhulin_zhanji.ToString());
				GUI.Label(new Rect(num * this.bs, num2 * this.bs + 58f * this.bs, 680f * this.bs, 100f * this.bs), "你的击杀数：" + zhuangtai.zhulin_zhanji.ToString());
				GUI.Label(new Rect(num * this.bs, num2 * this.bs + 88f * this.bs, 680f * this.bs, 100f * this.bs), "首位战绩：" + zhulinroubo_luoji.shouweizhanji.ToString());
				GUI.Label(new Rect(num * this.bs, num2 * this.bs + 88f * this.bs, 680f * this.bs, 100f * this.bs), "首位战绩：" + zhulinroubo_luoji.shouweizhanji.ToString());
			}
			else
			{
				GUI.Label(new Rect(num * this.bs, num2 * this.bs + 58f * this.bs, 680f * this.bs, 100f * this.bs), "Your kills：" + zhuangtai.zhulin_zhanji.ToString());
				GUI.Label(new Rect(num * this.bs, num2 * this.bs + 58f * this.bs, 680f * this.bs, 100f * this.bs), "Your kills：" + zhuangtai.zhulin_zhanji.ToString());
				GUI.Label(new Rect(num * this.bs, num2 * this.bs + 88f * this.bs, 680f * this.bs, 100f * this.bs), "First kills：" + zhulinroubo_luoji.shouweizhanji.ToString());
				GUI.Label(new Rect(num * this.bs, num2 * this.bs + 88f * this.bs, 680f * this.bs, 100f * this.bs), "First kills：" + zhulinroubo_luoji.shouweizhanji.ToString());
			}
			// A counter between 121 and 359 covers the clock's last three minutes down to one
			// minute (360 ticks show as 03:00, 120 as 01:00). A faint banner is always drawn.
			// uishanshuo rises by 2 per second, adds an overlaid copy with higher alpha while it
			// is below 1, and wraps at 2, which gives a one-second blink.
			if (zhulinroubo_luoji.daojishi_zhulin < 360 && zhulinroubo_luoji.daojishi_zhulin > 120)
			{
				GUI.color = new Color(1f, 1f, 1f, 0.58f);
				if (LocalizationManager.CurrentLanguageCode == "zh-CN")
				{
					GUI.Label(new Rect(num * this.bs, num2 * this.bs + 28f * this.bs, 680f * this.bs, 100f * this.bs), "最后3分钟 击杀敌人获得2倍战绩");
				}
				else
				{
					GUI.Label(new Rect(num * this.bs, num2 * this.bs + 28f * this.bs, 680f * this.bs, 100f * this.bs), "Kill the enemy to get twice the record");
				}
				this.uishanshuo += Time.deltaTime * 2f;
				if (this.uishanshuo < 1f)
				{
					GUI.color = new Color(1f, 1f, 1f, 1.58f);
					if (LocalizationManager.CurrentLanguageCode == "zh-CN")
					{
						GUI.Label(new Rect(num * this.bs, num2 * this.bs + 28f * this.bs, 680f * this.bs, 100f * this.bs), "最后3分钟 击杀敌人获得2倍战绩");
					}
					else
					{
						GUI.Label(new Rect(num * this.bs, num2 * this.bs + 28f * this.bs, 680f * this.bs, 100f * this.bs), "Kill the enemy to get twice the record");
					}
				}
				else if (this.uishanshuo >= 2f)
				{
					this.uishanshuo = 0f;
				}
			}
			// In the final minute the same scheme runs at 8 per second, so one blink cycle takes a
			// quarter second. uishanshuo is shared with the earlier phase and carries its value
			// over.
			if (zhulinroubo_luoji.daojishi_zhulin <= 120 && zhulinroubo_luoji.daojishi_zhulin > 0)
			{
				GUI.color = new Color(1f, 1f, 1f, 0.518f);
				if (LocalizationManager.CurrentLanguageCode == "zh-CN")
				{
					GUI.Label(new Rect(num * this.bs, num2 * this.bs + 28f * this.bs, 680f * this.bs, 100f * this.bs), "最后1分钟 击杀敌人获得3倍战绩");
				}
				else
				{
					GUI.Label(new Rect(num * this.bs, num2 * this.bs + 28f * this.bs, 680f * this.bs, 100f * this.bs), "Kill the enemy to get 3 times the record");
				}
				this.uishanshuo += Time.deltaTime * 8f;
				if (this.uishanshuo < 1f)
				{
					GUI.color = new Color(1f, 1f, 1f, 1.58f);
					if (LocalizationManager.CurrentLanguageCode == "zh-CN")
					{
						GUI.Label(new Rect(num * this.bs, num2 * this.bs + 28f * this.bs, 680f * this.bs, 100f * this.bs), "最后1分钟 击杀敌人获得3倍战绩");
					}
					else
					{
						GUI.Label(new Rect(num * this.bs, num2 * this.bs + 28f * this.bs, 680f * this.bs, 100f * this.bs), "Kill the enemy to get 3 times the record");
					}
				}
				else if (this.uishanshuo >= 2f)
				{
					this.uishanshuo = 0f;
				}
			}
			// The color is reset to opaque and the skin switches to the large clock font. The next
			// OnGUI pass picks the feed font again at its top.
			GUI.color = new Color(1f, 1f, 1f, 1f);
			this.skin.label.font = this.font_daojishibig;
			// While the counter is positive, only the clock is drawn and the method returns. At
			// zero or below, the clock is replaced by a rating.
			if (zhulinroubo_luoji.daojishi_zhulin > 0)
			{
				GUI.Label(new Rect(num * this.bs, num2 * this.bs - 18f * this.bs, 680f * this.bs, 100f * this.bs), this.daojishi_jingsu);
				GUI.Label(new Rect(num * this.bs, num2 * this.bs - 18f * this.bs, 680f * this.bs, 100f * this.bs), this.daojishi_jingsu);
				return;
			}
			// The rating compares player kills with the top score: at or above it gives S, within
			// 5 gives A, within 10 gives B, otherwise C. For example, with a top score of 20, 16
			// kills gives A, 12 gives B and 9 gives C.
			if (zhuangtai.zhulin_zhanji >= zhulinroubo_luoji.shouweizhanji)
			{
				if (LocalizationManager.CurrentLanguageCode == "zh-CN")
				{
					GUI.Label(new Rect(num * this.bs, num2 * this.bs - 18f * this.bs, 880f * this.bs, 100f * this.bs), "评价：完美");
					GUI.Label(new Rect(num * this.bs, num2 * this.bs - 18f * this.bs, 880f * this.bs, 100f * this.bs), "评价：完美");
					return;
				}
				GUI.Label(new Rect(num * this.bs, num2 * this.bs - 18f * this.bs, 880f * this.bs, 100f * this.bs), "Evaluation: S");
				GUI.Label(new Rect(num * this.bs, num2 * this.bs - 18f * this.bs, 880f * this.bs, 100f * this.bs), "Evaluation: S");
				return;
			}
			else if (zhuangtai.zhulin_zhanji >= zhulinroubo_luoji.shouweizhanji - 5)
			{
				if (LocalizationManager.CurrentLanguageCode == "zh-CN")
				{
					GUI.Label(new Rect(num * this.bs, num2 * this.bs - 18f * this.bs, 880f * this.bs, 100f * this.bs), "评价：优秀");
					GUI.Label(new Rect(num * this.bs, num2 * this.bs - 18f * this.bs, 880f * this.bs, 100f * this.bs), "评价：优秀");
					return;
				}
				GUI.Label(new Rect(num * this.bs, num2 * this.bs - 18f * this.bs, 880f * this.bs, 100f * this.bs), "Evaluation: A");
				GUI.Label(new Rect(num * this.bs, num2 * this.bs - 18f * this.bs, 880f * this.bs, 100f * this.bs), "Evaluation: A");
				return;
			}
			else if (zhuangtai.zhulin_zhanji >= zhulinroubo_luoji.shouweizhanji - 10)
			{
				if (LocalizationManager.CurrentLanguageCode == "zh-CN")
				{
					GUI.Label(new Rect(num * this.bs, num2 * this.bs - 18f * this.bs, 880f * this.bs, 100f * this.bs), "评价: 良好");
					GUI.Label(new Rect(num * this.bs, num2 * this.bs - 18f * this.bs, 880f * this.bs, 100f * this.bs), "评价: 良好");
					return;
				}
				GUI.Label(new Rect(num * this.bs, num2 * this.bs - 18f * this.bs, 880f * this.bs, 100f * this.bs), "Evaluation: B");
				GUI.Label(new Rect(num * this.bs, num2 * this.bs - 18f * this.bs, 880f * this.bs, 100f * this.bs), "Evaluation: B");
				return;
			}
			else
			{
				if (LocalizationManager.CurrentLanguageCode == "zh-CN")
				{
					GUI.Label(new Rect(num * this.bs, num2 * this.bs - 18f * this.bs, 880f * this.bs, 100f * this.bs), "评价: 普通");
					GUI.Label(new Rect(num * this.bs, num2 * this.bs - 18f * this.bs, 880f * this.bs, 100f * this.bs), "评价: 普通");
					return;
				}
				GUI.Label(new Rect(num * this.bs, num2 * this.bs - 18f * this.bs, 880f * this.bs, 100f * this.bs), "Evaluation: C");
				GUI.Label(new Rect(num * this.bs, num2 * this.bs - 18f * this.bs, 880f * this.bs, 100f * this.bs), "Evaluation: C");
			}
		}
	}

	// Token: 0x06001BED RID: 7149 RVA: 0x00008D9D File Offset: 0x00006F9D
	public IEnumerator startTime()
	{
		// The loop runs while the counter is zero or above, so it makes one last pass from 0 to -1
		// and then ends. While a pause or QTE holds the counter at 0, the loop keeps going.
		while (zhulinroubo_luoji.daojishi_zhulin >= 0)
		{
			// A tick normally lasts 0.58 seconds. When zhuangtai.shijianzanting equals exactly 0.2
			// or shijianzanting_shadan equals exactly 0.25, it waits 5 seconds instead.
			if (zhuangtai.shijianzanting != 0.2f && zhuangtai.shijianzanting_shadan != 0.25f)
			{
				yield return new WaitForSeconds(0.58f);
			}
			else
			{
				yield return new WaitForSeconds(5f);
			}
			// The counter does not fall during a pause or QTE, but the clock text is still
			// rebuilt.
			if (!zhuangtai.Zantingpd && !zhuangtai.QTEpd)
			{
				zhulinroubo_luoji.daojishi_zhulin--;
			}
			this.daojishi_jingsu = "Time:" + zhulinroubo_luoji.daojishi_zhulin;
			// Two ticks make one displayed second, and integer division truncates. 1200 gives 600
			// seconds, shown as 10:00; 999 gives 499, which is 8 minutes and 19 seconds, shown as
			// 08:19. At -1, -1 / 2 truncates to 0, so the last text is 00:00.
			this.mumite = zhulinroubo_luoji.daojishi_zhulin / 2 / 60;
			this.second = zhulinroubo_luoji.daojishi_zhulin / 2 - this.mumite * 60;
			string length = this.mumite.ToString();
			// Minutes and seconds below 10 get a leading zero, so each side of the clock shows two
			// digits while minutes stay under 100.
			if (this.mumite >= 10)
			{
				if (this.second >= 10)
				{
					this.daojishi_jingsu = string.Concat(new object[]
					{
						this.mumite,
						":",
						this.second
					});
				}
				else
				{
					this.daojishi_jingsu = string.Concat(new object[]
					{
						this.mumite,
						":0",
						this.second
					});
				}
			}
			else if (this.second >= 10)
			{
				this.daojishi_jingsu = string.Concat(new object[]
				{
					"0",
					this.mumite,
					":",
					this.second
				});
			}
			else
			{
				this.daojishi_jingsu = string.Concat(new object[]
				{
					"0",
					this.mumite,
					":0",
					this.second
				});
			}
		}
		yield break;
	}

	// Token: 0x040018F0 RID: 6384
	public GameObject fj;

	// Token: 0x040018F1 RID: 6385
	private float timecc;

	// Token: 0x040018F2 RID: 6386
	public static int shouweizhanji;

	// Token: 0x040018F3 RID: 6387
	public GameObject[] fj_renji;

	// Token: 0x040018F4 RID: 6388
	public GameObject huangguan_zhujue;

	// Token: 0x040018F5 RID: 6389
	public GameObject[] taldenix;

	// Token: 0x040018F6 RID: 6390
	public GameObject[] gou;

	// Token: 0x040018F7 RID: 6391
	public GameObject[] damoyao;

	// Token: 0x040018F8 RID: 6392
	public GameObject tufu;

	// Token: 0x040018F9 RID: 6393
	public GameObject shixue1;

	// Token: 0x040018FA RID: 6394
	public GameObject shixue2;

	// Token: 0x040018FB RID: 6395
	public GameObject baoxiang1;

	// Token: 0x040018FC RID: 6396
	public GameObject shangdian;

	// Token: 0x040018FD RID: 6397
	public GameObject shuaguai;

	// Token: 0x040018FE RID: 6398
	public GameObject lishu;

	// Token: 0x040018FF RID: 6399
	public GameObject jitan;

	// Token: 0x04001900 RID: 6400
	public GameObject fuhuofu;

	// Token: 0x04001901 RID: 6401
	public GameObject unistorm;

	// Token: 0x04001902 RID: 6402
	public GameObject FlockControllerWild;

	// Token: 0x04001903 RID: 6403
	private bool shuadamoyaopd;

	// Token: 0x04001904 RID: 6404
	private bool shixue1pd;

	// Token: 0x04001905 RID: 6405
	private bool shixue2pd;

	// Token: 0x04001906 RID: 6406
	private bool overpd;

	// Token: 0x04001907 RID: 6407
	private bool baoxiangpd;

	// Token: 0x04001908 RID: 6408
	private bool xmydestory;

	// Token: 0x04001909 RID: 6409
	private float shuaguaitime;

	// Token: 0x0400190A RID: 6410
	private bool tianqipd0;

	// Token: 0x0400190B RID: 6411
	private bool tianqipd1;

	// Token: 0x0400190C RID: 6412
	private bool tianqipd2;

	// Token: 0x0400190D RID: 6413
	private bool tianqipd3;

	// Token: 0x0400190E RID: 6414
	private bool tianqipd4;

	// Token: 0x0400190F RID: 6415
	private bool tianqipd5;

	// Token: 0x04001910 RID: 6416
	private bool tianqipd6;

	// Token: 0x04001911 RID: 6417
	private bool tianqipd7;

	// Token: 0x04001912 RID: 6418
	private bool tianqipd8;

	// Token: 0x04001913 RID: 6419
	private bool tianqipd9;

	// Token: 0x04001914 RID: 6420
	private bool pd1cc;

	// Token: 0x04001915 RID: 6421
	private bool pd2cc;

	// Token: 0x04001916 RID: 6422
	private bool pd3cc;

	// Token: 0x04001917 RID: 6423
	private bool pd4cc;

	// Token: 0x04001918 RID: 6424
	private bool tianqi_stop;

	// Token: 0x04001919 RID: 6425
	private float bs;

	// Token: 0x0400191A RID: 6426
	private Font font_big;

	// Token: 0x0400191B RID: 6427
	private Font font_normal;

	// Token: 0x0400191C RID: 6428
	private Font font_small;

	// Token: 0x0400191D RID: 6429
	private Font font_daojishibig;

	// Token: 0x0400191E RID: 6430
	private float jianjubs = 25f;

	// Token: 0x0400191F RID: 6431
	private float uishanshuo;

	// Token: 0x04001920 RID: 6432
	private string wenzi1 = string.Empty;

	// Token: 0x04001921 RID: 6433
	private string wenzi2 = string.Empty;

	// Token: 0x04001922 RID: 6434
	private string wenzi3 = string.Empty;

	// Token: 0x04001923 RID: 6435
	private string wenzi4 = string.Empty;

	// Token: 0x04001924 RID: 6436
	private string wenzi5 = string.Empty;

	// Token: 0x04001925 RID: 6437
	private string wenzi6 = string.Empty;

	// Token: 0x04001926 RID: 6438
	private string wenzi7 = string.Empty;

	// Token: 0x04001927 RID: 6439
	private float movey1;

	// Token: 0x04001928 RID: 6440
	private float movey2;

	// Token: 0x04001929 RID: 6441
	private float movey3;

	// Token: 0x0400192A RID: 6442
	private float movey4;

	// Token: 0x0400192B RID: 6443
	private float movey5;

	// Token: 0x0400192C RID: 6444
	private float movey6;

	// Token: 0x0400192D RID: 6445
	public GUISkin skin;

	// Token: 0x0400192E RID: 6446
	private int mumite;

	// Token: 0x0400192F RID: 6447
	private int second;

	// Token: 0x04001931 RID: 6449
	public static string wenzicc = string.Empty;

	// Token: 0x04001932 RID: 6450
	public static string wenzicc2 = string.Empty;

	// Token: 0x04001933 RID: 6451
	public static int daojishi_zhulin = 1200;

	// Token: 0x04001934 RID: 6452
	private string daojishi_jingsu = "15:00";
}
