/*
 * Plays a dialogue sequence over the heibian overlay, either on a timer or by manual advance.
 * Update fades the overlay in while kaiguan is true and out once it is false, and lines only play
 * after the overlay alpha reaches 0.8. Timed mode gives each tu entry a tutime slot. Manual mode
 * steps num with the right trigger and skips with the left trigger or Q, reading lines from talk,
 * talkpc or DialogForMirovio. OnGUI draws the manual-mode prompts, and xuzhangpd makes the
 * sequence hold several zhuangtai flags until it ends.
 */
using UnityEngine;
using UnityEngine.UI;
using ralretix;

public class juqing_duihua : MonoBehaviour
{
	/// <summary>
	/// True while the dialogue runs. Start sets it, and every end or skip path clears it, after
	/// which Update fades the overlay out.
	/// </summary>
	public bool kaiguan;
	/// <summary>
	/// True selects manual advance; false selects the timed slots in tutime.
	/// </summary>
	public bool xiayiju_anniu;
	public int num;
	/// <summary>
	/// This is static, so a change applies to every instance at once. It scales both the timed
	/// slots and the manual debounce timer.
	/// </summary>
	public static float juqingspeed = 1f;
	public GameObject[] tu;
	/// <summary>
	/// Timed mode indexes tutime and talk with the same i as tu, so both must be at least as long
	/// as tu. The same holds for talkpc whenever it is non-empty.
	/// </summary>
	public float[] tutime;
	public GameObject heibian;
	public int talkid;
	public string[] talk;
	public string[] talkpc;
	public float juqingtime;
	float timecc;
	/// <summary>
	/// Overlay alpha. Fade-in stops at the first frame past its target, and fade-out keeps lowering
	/// it with no lower bound.
	/// </summary>
	public float heibianalpha;
	/// <summary>
	/// talkobj1-3 show the line when the current tu entry exists, and talkobj4-6 show it when that
	/// entry is null. Each path clears the other trio.
	/// </summary>
	public GameObject talkobj1;
	public GameObject talkobj2;
	public GameObject talkobj3;
	public GameObject talkobj4;
	public GameObject talkobj5;
	public GameObject talkobj6;
	Texture RT;
	Texture RTpc;
	Texture RT_en;
	Texture RTpc_en;
	Texture LT;
	Texture LTpc;
	Texture LT_en;
	Texture LTpc_en;
	/// <summary>
	/// Holds 0 until the voice for the current num has started, then 1. It is reset on each
	/// advance, so PlayDialog runs once per line.
	/// </summary>
	int peiyinpd;
	/// <summary>
	/// When set, the running dialogue sets zhuangtai.ui, duihuapd and yincangshubiao on every
	/// frame, clears them when it ends, and uses the slower fade-out.
	/// </summary>
	public bool xuzhangpd;

	// Use this for initialization
	void Start()
	{
		kaiguan = true;
		RT = Resources.Load("uinew/xiayiju") as Texture;
		RTpc = Resources.Load("uinew/xiayiju_pc") as Texture;
		RT_en = Resources.Load("uinew/xiayiju_en") as Texture;
		RTpc_en = Resources.Load("uinew/xiayiju_pc_en") as Texture;
		LT = Resources.Load("uinew/jieshu") as Texture;
		LTpc = Resources.Load("uinew/jieshu_pc") as Texture;
		LT_en = Resources.Load("uinew/jieshu_en") as Texture;
		LTpc_en = Resources.Load("uinew/jieshu_pc_en") as Texture;
		talkobj1.GetComponent<UnityEngine.UI.Text>().font = zhuangtai.xingkai;
		talkobj2.GetComponent<UnityEngine.UI.Text>().font = zhuangtai.xingkai;
		talkobj3.GetComponent<UnityEngine.UI.Text>().font = zhuangtai.xingkai;
		talkobj4.GetComponent<UnityEngine.UI.Text>().font = zhuangtai.xingkai;
		talkobj5.GetComponent<UnityEngine.UI.Text>().font = zhuangtai.xingkai;
		talkobj6.GetComponent<UnityEngine.UI.Text>().font = zhuangtai.xingkai;
		heibian.GetComponent<RectTransform>().localScale = new Vector3(1.35f, 1, 1);
	}
	void OnGUI()
	{
		// Prompts are hidden while zhuangtai.ui is set, except in xuzhangpd mode, where this
		// component sets that flag itself.
		if (zhuangtai.ui && !xuzhangpd)
		{
			return;
		}
		if (kaiguan && juqingtime > 1 && xiayiju_anniu)
		{
			// Positions are laid out for a 1920-wide screen and scaled by width. For example, at
			// 1280 wide the scale is about 0.667 and the prompt x is about 1167.
			float scale = Screen.width * 1f / 1920 * 1;
			// These two ultrawide sizes get fixed scales and, below, an extra 300*scale of x
			// offset. For example, 3440x1440 places the advance prompt at x 2767.5, y 1316.25.
			if (Screen.width == 2560 && Screen.height == 1080)
			{
				scale = 1;
			}
			if (Screen.width == 3440 && Screen.height == 1440)
			{
				scale = 1.35f;
			}
			// When shoubingpd is true the base textures are drawn, otherwise the _pc ones. zh-CN
			// picks the untagged files and any other language code the _en ones. Sizes always come
			// from RT and LT, so every variant is drawn at their size times 0.8*scale.
			if (zhuangtai.shoubingpd)
			{
				if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
				{
					if (Screen.width == 2560 && Screen.height == 1080 || Screen.width == 3440 && Screen.height == 1440)
					{
						GUI.DrawTexture(new Rect(1750 * scale + 300 * scale, 975 * scale, RT.width * scale * 0.8f, RT.height * scale * 0.8f), RT);
						// The end prompt sits at 1021*scale, 46*scale below the advance prompt.
						GUI.DrawTexture(new Rect(1750 * scale + 300 * scale, 966f * scale + 55 * scale, LT.width * scale * 0.8f, LT.height * scale * 0.8f), LT);
					}
					else
					{
						GUI.DrawTexture(new Rect(1750 * scale, 975f * scale, RT.width * scale * 0.8f, RT.height * scale * 0.8f), RT);
						GUI.DrawTexture(new Rect(1750 * scale, 966f * scale + 55 * scale, LT.width * scale * 0.8f, LT.height * scale * 0.8f), LT);
					}
				}
				else
				{
					if (Screen.width == 2560 && Screen.height == 1080 || Screen.width == 3440 && Screen.height == 1440)
					{
						GUI.DrawTexture(new Rect(1750 * scale + 300 * scale, 975 * scale, RT.width * scale * 0.8f, RT.height * scale * 0.8f), RT_en);
						GUI.DrawTexture(new Rect(1750 * scale + 300 * scale, 966f * scale + 55 * scale, LT.width * scale * 0.8f, LT.height * scale * 0.8f), LT_en);
					}
					else
					{
						GUI.DrawTexture(new Rect(1750 * scale, 975f * scale, RT.width * scale * 0.8f, RT.height * scale * 0.8f), RT_en);
						GUI.DrawTexture(new Rect(1750 * scale, 966f * scale + 55 * scale, LT.width * scale * 0.8f, LT.height * scale * 0.8f), LT_en);
					}
				}
			}
			else
			{
				if (I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
				{
					if (Screen.width == 2560 && Screen.height == 1080 || Screen.width == 3440 && Screen.height == 1440)
					{
						GUI.DrawTexture(new Rect(1750 * scale + 300 * scale, 975 * scale, RT.width * scale * 0.8f, RT.height * scale * 0.8f), RTpc);
						GUI.DrawTexture(new Rect(1750 * scale + 300 * scale, 966f * scale + 55 * scale, LT.width * scale * 0.8f, LT.height * scale * 0.8f), LTpc);
					}
					else
					{
						GUI.DrawTexture(new Rect(1750 * scale, 975f * scale, RT.width * scale * 0.8f, RT.height * scale * 0.8f), RTpc);
						GUI.DrawTexture(new Rect(1750 * scale, 966f * scale + 55 * scale, LT.width * scale * 0.8f, LT.height * scale * 0.8f), LTpc);
					}
				}
				else
				{
					if (Screen.width == 2560 && Screen.height == 1080 || Screen.width == 3440 && Screen.height == 1440)
					{
						GUI.DrawTexture(new Rect(1750 * scale + 300 * scale, 975 * scale, RT.width * scale * 0.8f, RT.height * scale * 0.8f), RTpc_en);
						GUI.DrawTexture(new Rect(1750 * scale + 300 * scale, 966f * scale + 55 * scale, LT.width * scale * 0.8f, LT.height * scale * 0.8f), LTpc_en);
					}
					else
					{
						GUI.DrawTexture(new Rect(1750 * scale, 975f * scale, RT.width * scale * 0.8f, RT.height * scale * 0.8f), RTpc_en);
						GUI.DrawTexture(new Rect(1750 * scale, 966f * scale + 55 * scale, LT.width * scale * 0.8f, LT.height * scale * 0.8f), LTpc_en);
					}
				}
			}
		}
	}
	void Update()
	{
		// Fade-out after the dialogue runs at 1.5 per second, about 0.53 s from 0.8. In xuzhangpd
		// mode it runs at 0.18 per second, about 5.6 s from 1.
		if (!kaiguan)
		{
			if (!xuzhangpd)
			{
				heibianalpha -= Time.deltaTime * 1.5f;
			}
			else
			{
				heibianalpha -= Time.deltaTime * 0.18f;
			}
			heibian.GetComponent<Image>().color = new Color(heibian.GetComponent<Image>().color.r, heibian.GetComponent<Image>().color.g, heibian.GetComponent<Image>().color.b, heibianalpha);
			// The overlay image is disabled near 16:10, meaning a ratio strictly between 1.59 and
			// 1.61 such as 1920x1200 at 1.6, and also at 800x600 or 1024x768.
			if (Screen.width * 1.0f / Screen.height > 1.59f && Screen.width * 1.0f / Screen.height < 1.61f || (Screen.width == 800 && Screen.height == 600 || Screen.width == 1024 && Screen.height == 768))
			{
				heibian.GetComponent<Image>().enabled = false;
			}
			else
			{
				heibian.GetComponent<Image>().enabled = true;
			}
		}
		if (kaiguan)
		{
			if (!heibian.activeSelf)
			{
				heibian.SetActive(true);
			}
			if (Screen.width * 1.0f / Screen.height > 1.59f && Screen.width * 1.0f / Screen.height < 1.61f || (Screen.width == 800 && Screen.height == 600 || Screen.width == 1024 && Screen.height == 768))
			{
				heibian.GetComponent<Image>().enabled = false;
			}
			else
			{
				heibian.GetComponent<Image>().enabled = true;
			}

			if (!xuzhangpd)
			{
				// Fades in at 2 per second. From 0 it passes 0.8 after about 0.4 s.
				if (heibianalpha < 0.8f)
				{
					heibianalpha += Time.deltaTime * 2;
				}
			}
			else
			{
				// These flags are set again on every frame while the dialogue runs, so clearing
				// them elsewhere mid-dialogue lasts at most until this Update runs again.
				zhuangtai.ui = true;
				zhuangtai.duihuapd = true;
				if (xuzhangpd)
				{
					zhuangtai.yincangshubiao = true;
				}
				else
				{
					zhuangtai.yincangshubiao = false;
				}

				if (heibianalpha < 1f)
				{
					heibianalpha += Time.deltaTime * 2;
				}
			}

			heibian.GetComponent<Image>().color = new Color(heibian.GetComponent<Image>().color.r, heibian.GetComponent<Image>().color.g, heibian.GetComponent<Image>().color.b, heibianalpha);
		}

		if (kaiguan)
		{
			// Nothing advances until the overlay is mostly opaque. In xuzhangpd mode the alpha
			// keeps rising toward 1, but the threshold stays 0.8.
			if (heibianalpha >= 0.8f)
			{
				if (!xiayiju_anniu)
				{
					// Slot i is the open interval from the sum of the earlier tutime entries to
					// that sum plus tutime[i]. With tutime {2,3}, tu[0] shows for 0<t<2 and tu[1]
					// for 2<t<5. At exactly t=2 neither slot is active.
					juqingtime += Time.deltaTime * juqingspeed;
					timecc = 0;
					for (int i = 0; i < tu.Length; i++)
					{
						timecc += tutime[i];
						if (juqingtime > timecc - tutime[i] && juqingtime < timecc)
						{
							if (tu[i])
							{
								// Text for an image entry is written only when its image is first
								// activated. A null entry instead rewrites talkobj4-6 on every
								// frame of its slot.
								if (!tu[i].activeSelf)
								{
									tu[i].SetActive(true);
									talkobj1.GetComponent<UnityEngine.UI.Text>().text = talk[i];
									talkobj2.GetComponent<UnityEngine.UI.Text>().text = talk[i];
									talkobj3.GetComponent<UnityEngine.UI.Text>().text = talk[i];
									talkobj4.GetComponent<UnityEngine.UI.Text>().text = "";
									talkobj5.GetComponent<UnityEngine.UI.Text>().text = "";
									talkobj6.GetComponent<UnityEngine.UI.Text>().text = "";
									// PC text replaces the line only when the last input was not
									// joystick or keyboard, talkpc is non-empty, and its entry for
									// this index is non-empty.
									if (!DataMgr.LastInputIsJoystickOrKeyboard)
									{
										if (talkpc.Length != 0)
										{
											if (talkpc[i] != "")
											{
												talkobj1.GetComponent<UnityEngine.UI.Text>().text = talkpc[i];
												talkobj2.GetComponent<UnityEngine.UI.Text>().text = talkpc[i];
												talkobj3.GetComponent<UnityEngine.UI.Text>().text = talkpc[i];
											}
										}
									}
								}
							}
							else
							{
								talkobj4.GetComponent<UnityEngine.UI.Text>().text = talk[i];
								talkobj5.GetComponent<UnityEngine.UI.Text>().text = talk[i];
								talkobj6.GetComponent<UnityEngine.UI.Text>().text = talk[i];
								talkobj1.GetComponent<UnityEngine.UI.Text>().text = "";
								talkobj2.GetComponent<UnityEngine.UI.Text>().text = "";
								talkobj3.GetComponent<UnityEngine.UI.Text>().text = "";
								if (!DataMgr.LastInputIsJoystickOrKeyboard)
								{
									if (talkpc.Length != 0)
									{
										if (talkpc[i] != "")
										{
											talkobj4.GetComponent<UnityEngine.UI.Text>().text = talkpc[i];
											talkobj5.GetComponent<UnityEngine.UI.Text>().text = talkpc[i];
											talkobj6.GetComponent<UnityEngine.UI.Text>().text = talkpc[i];
										}
									}
								}
							}
						}
						else
						{
							if (tu[i])
							{
								// Images outside their slot are deactivated every frame, so only
								// the current slot's image stays visible.
								tu[i].SetActive(false);
							}
						}
						// Ends only after the last slot's time has passed; with the example above,
						// that is t>5.
						if (i == tu.Length - 1 && juqingtime > timecc)
						{
							talkobj1.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj2.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj3.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj4.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj5.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj6.GetComponent<UnityEngine.UI.Text>().text = "";
							//藏
							kaiguan = false;
							FmodHelp.Stop();
							if (xuzhangpd)
							{
								zhuangtai.ui = false;
								zhuangtai.duihuapd = false;
								zhuangtai.yincangshubiao = false;
							}
						}
					}
				}
				else
				{
					// In manual mode juqingtime only serves as a debounce and runs three times
					// faster. At juqingspeed 1, a new press is accepted about 0.33 s after the
					// previous advance.
					juqingtime += Time.deltaTime * juqingspeed * 3;
					if ((JoyStickMapping.Instance != null ? JoyStickMapping.Instance.RightTrigger_WasPressed : false) && juqingtime > 1f)
					{
						juqingtime = 0;
						num++;
						// Reset so that the next line's voice can start once.
						peiyinpd = 0;
					}

					if (InControl.InputManager.ActiveDevice.LeftTrigger.WasPressed && juqingtime > 0 || Input.GetKeyDown(KeyCode.Q) && juqingtime > 0)
					{
						// Skip moves num to the end count and sets heibianalpha to 0, so the
						// overlay disappears at once instead of fading.
						juqingtime = 99999;
						if (WorkshopHelp.ArrWeapon[90] != null)
						{
							num = DialogForMirovio.CountById(talkid);
						}
						else
						{
							num = tutime.Length;
						}
						kaiguan = false;
						heibianalpha = 0;
						FmodHelp.Stop();
						if (xuzhangpd)
						{
							zhuangtai.ui = false;
							zhuangtai.duihuapd = false;
							zhuangtai.yincangshubiao = false;
						}
					}

					// Three sources for the lines: the local talk array when
					// WorkshopHelp.ArrWeapon[90] is null, the local array when talkid is 0,
					// otherwise DialogForMirovio by talkid, whose count decides the end.
					if (WorkshopHelp.ArrWeapon[90] == null)
					{
						// Manual lines end when num reaches tu.Length.
						if (num >= tu.Length)
						{
							talkobj1.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj2.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj3.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj4.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj5.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj6.GetComponent<UnityEngine.UI.Text>().text = "";
							//藏
							kaiguan = false;
							FmodHelp.Stop();
							if (xuzhangpd)
							{
								zhuangtai.ui = false;
								zhuangtai.duihuapd = false;
								zhuangtai.yincangshubiao = false;
							}
						}
						else
						{
							if (tu[num])
							{
								if (!tu[num].activeSelf)
								{
									tu[num].SetActive(true);
									talkobj1.GetComponent<UnityEngine.UI.Text>().text = talk[num];
									talkobj2.GetComponent<UnityEngine.UI.Text>().text = talk[num];
									talkobj3.GetComponent<UnityEngine.UI.Text>().text = talk[num];
									talkobj4.GetComponent<UnityEngine.UI.Text>().text = "";
									talkobj5.GetComponent<UnityEngine.UI.Text>().text = "";
									talkobj6.GetComponent<UnityEngine.UI.Text>().text = "";
									if (!DataMgr.LastInputIsJoystickOrKeyboard)
									{
										if (talkpc.Length != 0)
										{
											if (talkpc[num] != "")
											{
												talkobj1.GetComponent<UnityEngine.UI.Text>().text = talkpc[num];
												talkobj2.GetComponent<UnityEngine.UI.Text>().text = talkpc[num];
												talkobj3.GetComponent<UnityEngine.UI.Text>().text = talkpc[num];
											}
										}
									}
								}
							}
							else
							{
								if (talkid == 0)
								{
									talkobj4.GetComponent<UnityEngine.UI.Text>().text = talk[num];
									talkobj5.GetComponent<UnityEngine.UI.Text>().text = talk[num];
									talkobj6.GetComponent<UnityEngine.UI.Text>().text = talk[num];
								}
								else
								{
									talkobj4.GetComponent<UnityEngine.UI.Text>().text = DialogForMirovio.DialogBy(talkid, num);
									talkobj5.GetComponent<UnityEngine.UI.Text>().text = DialogForMirovio.DialogBy(talkid, num);
									talkobj6.GetComponent<UnityEngine.UI.Text>().text = DialogForMirovio.DialogBy(talkid, num);

									if (peiyinpd == 0)
									{
										// Voice lines are numbered from 1, so line num 0 plays
										// clip 1. peiyinpd keeps the clip from restarting on every
										// frame.
										FmodHelp.PlayDialog(talkid, num + 1);
										peiyinpd = 1;
									}
								}

								// While a null tu entry is current, this trio is cleared on every
								// frame.
								talkobj1.GetComponent<UnityEngine.UI.Text>().text = "";
								talkobj2.GetComponent<UnityEngine.UI.Text>().text = "";
								talkobj3.GetComponent<UnityEngine.UI.Text>().text = "";
								if (!DataMgr.LastInputIsJoystickOrKeyboard)
								{
									if (talkpc.Length != 0)
									{
										if (talkpc[num] != "")
										{
											// For PC text, a talkid dialogue keeps its
											// DialogForMirovio text unless the language is zh-CN.
											if (talkid == 0 || I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
											{
												talkobj4.GetComponent<UnityEngine.UI.Text>().text = talkpc[num];
												talkobj5.GetComponent<UnityEngine.UI.Text>().text = talkpc[num];
												talkobj6.GetComponent<UnityEngine.UI.Text>().text = talkpc[num];
											}
											else
											{
												talkobj4.GetComponent<UnityEngine.UI.Text>().text = DialogForMirovio.DialogBy(talkid, num);
												talkobj5.GetComponent<UnityEngine.UI.Text>().text = DialogForMirovio.DialogBy(talkid, num);
												talkobj6.GetComponent<UnityEngine.UI.Text>().text = DialogForMirovio.DialogBy(talkid, num);

												if (peiyinpd == 0)
												{
													FmodHelp.PlayDialog(talkid, num + 1);
													peiyinpd = 1;
												}
											}
										}
									}
								}
							}
						}
					}
					else if (talkid == 0)
					{
						// tu.Length still sets the line count here, even though tu images are not
						// shown on this path.
						if (num >= tu.Length)
						{
							talkobj1.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj2.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj3.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj4.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj5.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj6.GetComponent<UnityEngine.UI.Text>().text = "";
							//藏
							kaiguan = false;
							FmodHelp.Stop();
							if (xuzhangpd)
							{
								zhuangtai.ui = false;
								zhuangtai.duihuapd = false;
								zhuangtai.yincangshubiao = false;
							}
						}
						else
						{
							talkobj4.GetComponent<UnityEngine.UI.Text>().text = talk[num];
							talkobj5.GetComponent<UnityEngine.UI.Text>().text = talk[num];
							talkobj6.GetComponent<UnityEngine.UI.Text>().text = talk[num];
							talkobj1.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj2.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj3.GetComponent<UnityEngine.UI.Text>().text = "";
							if (!DataMgr.LastInputIsJoystickOrKeyboard)
							{
								if (talkpc.Length != 0)
								{
									if (talkpc[num] != "")
									{
										if (talkid == 0 || I2.Loc.LocalizationManager.CurrentLanguageCode == "zh-CN")
										{
											talkobj4.GetComponent<UnityEngine.UI.Text>().text = talkpc[num];
											talkobj5.GetComponent<UnityEngine.UI.Text>().text = talkpc[num];
											talkobj6.GetComponent<UnityEngine.UI.Text>().text = talkpc[num];
										}
									}
								}
							}
						}
					}
					else
					{
						Debug.Log(DialogForMirovio.CountById(talkid));
						if (num >= DialogForMirovio.CountById(talkid))
						{
							talkobj1.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj2.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj3.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj4.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj5.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj6.GetComponent<UnityEngine.UI.Text>().text = "";
							//藏
							kaiguan = false;
							FmodHelp.Stop();
							if (xuzhangpd)
							{
								zhuangtai.ui = false;
								zhuangtai.duihuapd = false;
								zhuangtai.yincangshubiao = false;
							}
						}
						else
						{
							talkobj4.GetComponent<UnityEngine.UI.Text>().text = DialogForMirovio.DialogBy(talkid, num);
							talkobj5.GetComponent<UnityEngine.UI.Text>().text = DialogForMirovio.DialogBy(talkid, num);
							talkobj6.GetComponent<UnityEngine.UI.Text>().text = DialogForMirovio.DialogBy(talkid, num);

							if (peiyinpd == 0)
							{
								FmodHelp.PlayDialog(talkid, num + 1);
								peiyinpd = 1;
							}

							// talkobj1-3 stay empty on this path, because the text only goes to
							// talkobj4-6.
							talkobj1.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj2.GetComponent<UnityEngine.UI.Text>().text = "";
							talkobj3.GetComponent<UnityEngine.UI.Text>().text = "";
						}
					}
				}
			}
		}
	}
}
