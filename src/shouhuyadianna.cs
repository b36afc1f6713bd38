/*
 * Sets up and drives a guard-style encounter around the object held in yadianna, and draws two
 * labelled health bars. Start puts yadianna's health back to full, clears some shared state in
 * zhuangtai, loads the bar textures and points every monster in guaiobj at yadianna. Update runs
 * every frame. It hides kongqiqiang once fj and fj_wanjia have stayed close long enough, swaps
 * between the two meimei objects and caps the health. On every 8th frame it scans the monsters,
 * records the one nearest yadianna and decides, per monster, whether it chases yadianna, fj or
 * fj_wanjia. The decision uses each monster's look_yadianna_time as a countdown that this class
 * both winds back and advances. OnGUI reads the static health values, which other scripts may also
 * write, and draws them scaled to the screen width.
 */
using UnityEngine;
using DG.Tweening;

public class shouhuyadianna : MonoBehaviour
{

	/// <summary>
	/// Squared distance to the nearest monster found in the current scan. Update resets it to 1e8,
	/// so the first live monster with a squared distance under 1e8 (a real distance under 10000)
	/// always takes its place.
	/// </summary>
	private float juliccc = 100000000;
	/// <summary>
	/// Health of yadianna, kept in the range up to 118 by the clamp in Update and drawn by OnGUI as
	/// the first bar. It is static, so other scripts read and write this one shared value. A static
	/// field also keeps its value when the scene reloads, which is why Start sets it again.
	/// </summary>
	public static float life_yadianna = 118;
	private bool lianwang;


	/// <summary>
	/// GUI origin in pixels for a 1920-wide reference screen. OnGUI multiplies every coordinate by
	/// the scale bl, so these are not screen pixels on other resolutions.
	/// </summary>
	private float x = 83.8f;
	private float y = 180;

	public GameObject yadianna;
	public GameObject fj;
	public GameObject fj_wanjia;
	/// <summary>
	/// Static flag raised elsewhere and consumed during the monster scan in Update. The first
	/// monster with a target that reaches its check clears it, so later monsters in the same scan,
	/// and later scans, see false until it is raised again.
	/// </summary>
	public static bool fj_wanjia_dazhong;

	/// <summary>
	/// Monsters managed by this script. Null slots are skipped. Each entry is handled by the first
	/// matching Animation type in the if/else chains, and that type's matching Caozuo component is
	/// assumed to sit on the same object.
	/// </summary>
	public GameObject[] guaiobj;
	/// <summary>
	/// Nearest active monster to yadianna as of the last scan. It is refreshed only on every 8th
	/// frame and keeps its old value between scans, or when no monster qualifies.
	/// </summary>
	public GameObject yadianna_targetguai;
	/// <summary>
	/// Read by OnGUI as a fraction where 1 means a full second bar; any value above 1 is drawn as
	/// an empty bar.
	/// </summary>
	public static float life_duiyoubs;
	public static float life_ruqinbs;
	/// <summary>
	/// Exactly one of this and dudou_meimei is made active each frame, chosen by the shipin20
	/// checks in Update. The active one is also handed to yadianna's PersonEffect_nan1.shunyinew.
	/// </summary>
	public GameObject putong_meimei;
	public GameObject dudou_meimei;

	public GameObject kongqiqiang;
	/// <summary>
	/// Seconds accumulated while fj and fj_wanjia are within 180 units of each other. It is never
	/// reset, so separate close periods add up.
	/// </summary>
	private float kongqiqiang_timepd;

	/// <summary>
	/// Bar background and bar fill textures, loaded in Start. OnGUI sizes both bars from their
	/// pixel width and height.
	/// </summary>
	private Texture life_di;
	private Texture life1;
	public GUISkin skin;

	/// <summary>
	/// Runs once before the first Update. It resets shared and static state left from earlier play
	/// and binds every monster to yadianna so that all of them start out chasing it.
	/// </summary>
	void Start()
	{

		// zhuangtai holds static state, so these values would otherwise carry over from an earlier
		// scene.
		zhuangtai.fjwuqi = 0;
		zhuangtai.meimeipd = false;

		// Both fj and fj_wanjia start with wuqicc at 0.
		fj.GetComponent<PersonAnimation_nan1>().wuqicc = 0;
		fj_wanjia.GetComponent<PersonAnimation_nan1>().wuqicc = 0;

		// Back to full health. The 118 here matches the cap in Update and the bar scale in OnGUI.
		life_yadianna = 118;
		// Resources.Load looks these paths up under a Resources folder and casts the results to
		// Texture.
		life_di = Resources.Load("uinew/dinew") as Texture;
		life1 = Resources.Load("uinew/hong") as Texture;

		// Gives every monster the same starting setup, whatever its type.
		for (int i = 0; i < guaiobj.Length; i++)
		{
			// Unity's overloaded bool test is false for empty slots and for destroyed objects, so
			// both are skipped.
			if (guaiobj[i])
			{
				// The chain checks the Animation component to find the monster type and stops at
				// the first match. An object carrying none of the listed types is left untouched.
				if (guaiobj[i].GetComponent<TaldenixAnimation>())
				{
					// 10 is already above the 1.58 threshold that Update tests. On the first scan
					// the monster therefore counts as free to be retargeted, instead of locked
					// onto a player.
					guaiobj[i].GetComponent<TaldenixCaozuo>().look_yadianna_time = 10;
					guaiobj[i].GetComponent<TaldenixCaozuo>().target = yadianna.transform;
					guaiobj[i].GetComponent<TaldenixAnimation>().target = yadianna.transform;
				}
				else if (guaiobj[i].GetComponent<BTaldenixAnimation>())
				{
					guaiobj[i].GetComponent<BTaldenixCaozuo>().look_yadianna_time = 10;
					guaiobj[i].GetComponent<BTaldenixCaozuo>().target = yadianna.transform;
					guaiobj[i].GetComponent<BTaldenixAnimation>().target = yadianna.transform;
				}
				else if (guaiobj[i].GetComponent<BianfuAnimation>())
				{
					guaiobj[i].GetComponent<BianfuCaozuo>().look_yadianna_time = 10;
					guaiobj[i].GetComponent<BianfuCaozuo>().target = yadianna.transform;
					guaiobj[i].GetComponent<BianfuAnimation>().target = yadianna.transform;
				}

				else if (guaiobj[i].GetComponent<GouAnimation>())
				{
					guaiobj[i].GetComponent<GouCaozuo>().look_yadianna_time = 10;
					guaiobj[i].GetComponent<GouCaozuo>().target = yadianna.transform;
					guaiobj[i].GetComponent<GouAnimation>().target = yadianna.transform;
				}

				else if (guaiobj[i].GetComponent<BGouAnimation>())
				{
					guaiobj[i].GetComponent<BGouCaozuo>().look_yadianna_time = 10;
					guaiobj[i].GetComponent<BGouCaozuo>().target = yadianna.transform;
					guaiobj[i].GetComponent<BGouAnimation>().target = yadianna.transform;
				}

				else if (guaiobj[i].GetComponent<NvyaoAnimation>())
				{
					guaiobj[i].GetComponent<NvyaoCaozuo>().look_yadianna_time = 10;
					guaiobj[i].GetComponent<NvyaoCaozuo>().target = yadianna.transform;
					guaiobj[i].GetComponent<NvyaoAnimation>().target = yadianna.transform;
				}
				else if (guaiobj[i].GetComponent<XlxAnimation>())
				{
					guaiobj[i].GetComponent<XlxCaozuo>().look_yadianna_time = 10;
					guaiobj[i].GetComponent<XlxCaozuo>().target = yadianna.transform;
					guaiobj[i].GetComponent<XlxAnimation>().target = yadianna.transform;
				}
				else if (guaiobj[i].GetComponent<ZlxAnimation>())
				{
					guaiobj[i].GetComponent<ZlxCaozuo>().look_yadianna_time = 10;
					guaiobj[i].GetComponent<ZlxCaozuo>().target = yadianna.transform;
					guaiobj[i].GetComponent<ZlxAnimation>().target = yadianna.transform;
				}

				else if (guaiobj[i].GetComponent<GarrovelAnimation>())
				{
					guaiobj[i].GetComponent<GarrovelCaozuo>().look_yadianna_time = 10;
					guaiobj[i].GetComponent<GarrovelCaozuo>().target = yadianna.transform;
					guaiobj[i].GetComponent<GarrovelAnimation>().target = yadianna.transform;
				}

				else if (guaiobj[i].GetComponent<ShixueAnimation>())
				{
					guaiobj[i].GetComponent<ShixueCaozuo>().look_yadianna_time = 10;
					guaiobj[i].GetComponent<ShixueCaozuo>().target = yadianna.transform;
					guaiobj[i].GetComponent<ShixueAnimation>().target = yadianna.transform;
				}
				else if (guaiobj[i].GetComponent<ShadanAnimation>())
				{
					guaiobj[i].GetComponent<ShadanCaozuo>().look_yadianna_time = 10;
					guaiobj[i].GetComponent<ShadanCaozuo>().target = yadianna.transform;
					guaiobj[i].GetComponent<ShadanAnimation>().target = yadianna.transform;
				}
				else if (guaiobj[i].GetComponent<FjAnimation>())
				{
					guaiobj[i].GetComponent<FjCaozuo>().look_yadianna_time = 10;
					guaiobj[i].GetComponent<FjCaozuo>().target = yadianna.transform;
					guaiobj[i].GetComponent<FjAnimation>().target = yadianna.transform;
				}

			}
		}

	}
	/// <summary>
	/// Work runs in a fixed order each frame: the kongqiqiang timer, the meimei swap, the health
	/// clamp and stun reset, then the monster scan every 8th frame. The scan does the same steps
	/// for each monster type. Only the distance threshold for leaving yadianna differs between
	/// types.
	/// </summary>
	void Update()
	{

		// Vector3.Distance gives the real distance, not a squared one, so 180 is in world units.
		if (Vector3.Distance(fj.transform.position, fj_wanjia.transform.position) < 180)
		{
			kongqiqiang_timepd += Time.deltaTime;
			// Example: standing together for 1.5 s, apart, then together for 1.1 s gives 2.6 s in
			// total, and kongqiqiang is deactivated. Once hidden, it is never turned back on here.
			if (kongqiqiang_timepd > 2.58f)
			{
				// Unity null test, so an unassigned kongqiqiang is skipped.
				if (kongqiqiang)
				{
					if (kongqiqiang.activeSelf)
					{
						kongqiqiang.SetActive(false);
					}

				}
			}
		}





		// Either the local zhuangtai.shipin20 or fj_wanjia's own shipin20 being 1 selects
		// dudou_meimei. Both objects are set every frame, so the choice follows these flags as
		// soon as they change.
		if (zhuangtai.shipin20 == 1 || fj_wanjia.GetComponent<Person_lianwang_wanjia>().shipin20 == 1)
		{
			dudou_meimei.SetActive(true);
			yadianna.GetComponent<PersonEffect_nan1>().shunyinew = dudou_meimei;
			putong_meimei.SetActive(false);
		}
		else
		{
			putong_meimei.SetActive(true);
			yadianna.GetComponent<PersonEffect_nan1>().shunyinew = putong_meimei;
			dudou_meimei.SetActive(false);
		}

		// Caps the shared static health at 118, whatever raised it since the last frame. Values
		// below 0 are not clamped here.
		if (life_yadianna > 118)
		{
			life_yadianna = 118;
		}
		// Forces yadianna's xuanyuntime back to 0 on every frame.
		yadianna.GetComponent<caozuo_nan1>().xuanyuntime = 0;


		// Reset on every frame, although it is only compared during scan frames.
		juliccc = 100000000;

		// The monster scan runs on one frame in eight, which is about 7.5 scans a second at 60
		// fps. The timer steps inside multiply by 8 to make up for the skipped frames.
		if (Time.frameCount % 8 == 0)
		{
			for (int i = 0; i < guaiobj.Length; i++)
			{
				if (guaiobj[i])
				{
					if (guaiobj[i].activeSelf)
					{
						// A monster is only considered if both it and its parent object are
						// active. This needs every monster to have a parent transform.
						if (guaiobj[i].transform.parent.gameObject.activeSelf)
						{
							float juli;
							// Squared distances avoid a square root. Every threshold below is
							// squared too: 12 * 12 means a real distance of 12.
							juli = Vector3.SqrMagnitude(guaiobj[i].transform.position - yadianna.transform.position);
							// Strict less-than, so when two monsters are equally near, the one
							// earlier in the array is kept.
							if (juli < juliccc)
							{
								juliccc = juli;
								yadianna_targetguai = guaiobj[i];
							}
							// Squared distances from this monster to fj and to fj_wanjia, used
							// below to pick which of the two it may switch to.
							float juli_fj = Vector3.SqrMagnitude(guaiobj[i].transform.position - fj.transform.position);
							float juli_fjwanjia = Vector3.SqrMagnitude(guaiobj[i].transform.position - fj_wanjia.transform.position);
							// Steps in each type's block: a hit on fj or fj_wanjia that this
							// monster is chasing locks it on, the lock timer advances, an expired
							// lock sends the monster back to yadianna, and a monster far from
							// yadianna may switch to a nearby live fj or fj_wanjia. Both the
							// Caozuo target and the Animation target are always written together.
							if (guaiobj[i].GetComponent<TaldenixAnimation>())
							{
								// PersonAttack_nan1.dazhong is a static flag and is not cleared
								// here. While it stays true, every monster whose target is named
								// "fj" is reset to -8 on every scan, so its lock never runs out.
								if (PersonAttack_nan1.dazhong)
								{
									if (guaiobj[i].GetComponent<TaldenixCaozuo>().target.gameObject)
									{
										if (guaiobj[i].GetComponent<TaldenixCaozuo>().target.gameObject.name == "fj")
										{
											guaiobj[i].GetComponent<TaldenixCaozuo>().look_yadianna_time = -8;
										}
									}

								}

								// The name check against "fj_wanjia(Clone)" decides whether this
								// monster is the one chasing fj_wanjia. The flag is cleared before
								// the name test, so a monster chasing someone else can still use
								// it up.
								if (fj_wanjia_dazhong)
								{
									if (guaiobj[i].GetComponent<TaldenixCaozuo>().target.gameObject)
									{
										fj_wanjia_dazhong = false;
										if (guaiobj[i].GetComponent<TaldenixCaozuo>().target.gameObject.name == "fj_wanjia(Clone)")
										{
											guaiobj[i].GetComponent<TaldenixCaozuo>().look_yadianna_time = -8;
										}
									}
								}

								// deltaTime * 2 * 8 over one scan every 8 frames comes to about 2
								// per second. Example: from -8 the timer needs to rise by 9.58 to
								// pass 1.58, which takes about 4.79 s, or about 36 scans at 60
								// fps.
								guaiobj[i].GetComponent<TaldenixCaozuo>().look_yadianna_time += Time.deltaTime * 2 * 8;
								// Once the lock has run out, the monster goes back to yadianna,
								// unless it is attacking. An attack in progress keeps its current
								// target until a later scan.
								if (guaiobj[i].GetComponent<TaldenixCaozuo>().look_yadianna_time > 1.58f)
								{
									if (guaiobj[i].GetComponent<TaldenixAnimation>().state != TaldenixAnimation.Hero_State.attack)
									{
										guaiobj[i].GetComponent<TaldenixCaozuo>().target = yadianna.transform;
										guaiobj[i].GetComponent<TaldenixAnimation>().target = yadianna.transform;
									}

								}
								// 12 * 12 * 5.18 = 745.92 squared, about 27.3 units. Only a
								// monster farther than that from yadianna may be pulled away to a
								// player. Nearer monsters keep yadianna as their target.
								if (juli > 12 * 12 * 5.18f)
								{
									// fj is checked first, within 12 units. fj_wanjia is only
									// considered in the else branch, that is, when fj is not
									// within 12 units.
									if (juli_fj < 12 * 12)
									{
										// Of the two players, the strictly nearer one wins. An
										// exact tie gives neither, so no switch happens on that
										// scan.
										if (juli_fj < juli_fjwanjia)
										{
											if (guaiobj[i].GetComponent<TaldenixCaozuo>().look_yadianna_time > 1.58f)
											{
												// A player in state die, die1 or zhanbai2 is never
												// chosen.
												if (fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													// Resetting to -8 starts a lock of about 4.79 s
													// before the monster can be sent back to yadianna.
													// The switch happens after the yadianna reset above
													// in the same scan, so the player target is the one
													// that stays.
													guaiobj[i].GetComponent<TaldenixCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<TaldenixCaozuo>().target = fj.transform;
													guaiobj[i].GetComponent<TaldenixAnimation>().target = fj.transform;
												}
											}

										}

									}
									else if (juli_fjwanjia < 12 * 12)
									{
										// Same steps for fj_wanjia: it must be within 12 units,
										// strictly nearer than fj, and not in a dead or zhanbai2
										// state.
										if (juli_fjwanjia < juli_fj)
										{
											if (guaiobj[i].GetComponent<TaldenixCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<TaldenixCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<TaldenixCaozuo>().target = fj_wanjia.transform;
													guaiobj[i].GetComponent<TaldenixAnimation>().target = fj_wanjia.transform;
												}
											}

										}
									}
								}
							}


							else if (guaiobj[i].GetComponent<BTaldenixAnimation>())
							{
								// BTaldenix monsters follow the same steps. Only the threshold for
								// leaving yadianna differs.
								if (PersonAttack_nan1.dazhong)
								{
									if (guaiobj[i].GetComponent<BTaldenixCaozuo>().target.gameObject)
									{
										if (guaiobj[i].GetComponent<BTaldenixCaozuo>().target.gameObject.name == "fj")
										{
											guaiobj[i].GetComponent<BTaldenixCaozuo>().look_yadianna_time = -8;
										}
									}

								}

								if (fj_wanjia_dazhong)
								{
									if (guaiobj[i].GetComponent<BTaldenixCaozuo>().target.gameObject)
									{
										fj_wanjia_dazhong = false;
										if (guaiobj[i].GetComponent<BTaldenixCaozuo>().target.gameObject.name == "fj_wanjia(Clone)")
										{
											guaiobj[i].GetComponent<BTaldenixCaozuo>().look_yadianna_time = -8;
										}
									}
								}

								guaiobj[i].GetComponent<BTaldenixCaozuo>().look_yadianna_time += Time.deltaTime * 2 * 8;
								if (guaiobj[i].GetComponent<BTaldenixCaozuo>().look_yadianna_time > 1.58f)
								{
									if (guaiobj[i].GetComponent<BTaldenixAnimation>().state != BTaldenixAnimation.Hero_State.attack)
									{
										guaiobj[i].GetComponent<BTaldenixCaozuo>().target = yadianna.transform;
										guaiobj[i].GetComponent<BTaldenixAnimation>().target = yadianna.transform;
									}

								}

								// 12 * 12 * 2.35 * 2.35 = 795.24 squared, about 28.2 units. The
								// factor is squared here, unlike the 5.18 used by most types.
								if (juli > 12 * 12 * 2.35f * 2.35f)
								{
									if (juli_fj < 12 * 12)
									{
										if (juli_fj < juli_fjwanjia)
										{
											if (guaiobj[i].GetComponent<BTaldenixCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<BTaldenixCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<BTaldenixCaozuo>().target = fj.transform;
													guaiobj[i].GetComponent<BTaldenixAnimation>().target = fj.transform;
												}
											}

										}

									}
									else if (juli_fjwanjia < 12 * 12)
									{
										if (juli_fjwanjia < juli_fj)
										{
											if (guaiobj[i].GetComponent<BTaldenixCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<BTaldenixCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<BTaldenixCaozuo>().target = fj_wanjia.transform;
													guaiobj[i].GetComponent<BTaldenixAnimation>().target = fj_wanjia.transform;
												}
											}

										}
									}
								}


							}

							else if (guaiobj[i].GetComponent<BianfuAnimation>())
							{
								// Bianfu monsters follow the same steps.
								if (PersonAttack_nan1.dazhong)
								{
									if (guaiobj[i].GetComponent<BianfuCaozuo>().target.gameObject)
									{
										if (guaiobj[i].GetComponent<BianfuCaozuo>().target.gameObject.name == "fj")
										{
											guaiobj[i].GetComponent<BianfuCaozuo>().look_yadianna_time = -8;
										}
									}

								}

								if (fj_wanjia_dazhong)
								{
									if (guaiobj[i].GetComponent<BianfuCaozuo>().target.gameObject)
									{
										fj_wanjia_dazhong = false;
										if (guaiobj[i].GetComponent<BianfuCaozuo>().target.gameObject.name == "fj_wanjia(Clone)")
										{
											guaiobj[i].GetComponent<BianfuCaozuo>().look_yadianna_time = -8;
										}
									}
								}

								guaiobj[i].GetComponent<BianfuCaozuo>().look_yadianna_time += Time.deltaTime * 2 * 8;
								if (guaiobj[i].GetComponent<BianfuCaozuo>().look_yadianna_time > 1.58f)
								{
									if (guaiobj[i].GetComponent<BianfuAnimation>().state != BianfuAnimation.Hero_State.attack)
									{
										guaiobj[i].GetComponent<BianfuCaozuo>().target = yadianna.transform;
										guaiobj[i].GetComponent<BianfuAnimation>().target = yadianna.transform;
									}

								}
								// 12 * 12 * 4.58 = 659.52 squared, about 25.7 units, so Bianfu
								// monsters leave yadianna at a shorter range than those using
								// 5.18.
								if (juli > 12 * 12 * 4.58f)
								{
									if (juli_fj < 12 * 12)
									{
										if (juli_fj < juli_fjwanjia)
										{
											if (guaiobj[i].GetComponent<BianfuCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<BianfuCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<BianfuCaozuo>().target = fj.transform;
													guaiobj[i].GetComponent<BianfuAnimation>().target = fj.transform;
												}
											}

										}

									}
									else if (juli_fjwanjia < 12 * 12)
									{
										if (juli_fjwanjia < juli_fj)
										{
											if (guaiobj[i].GetComponent<BianfuCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<BianfuCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<BianfuCaozuo>().target = fj_wanjia.transform;
													guaiobj[i].GetComponent<BianfuAnimation>().target = fj_wanjia.transform;
												}
											}

										}
									}
								}
							}


							else if (guaiobj[i].GetComponent<GouAnimation>())
							{
								// Gou monsters follow the same steps and use the 5.18 threshold,
								// about 27.3 units.
								if (PersonAttack_nan1.dazhong)
								{
									if (guaiobj[i].GetComponent<GouCaozuo>().target.gameObject)
									{
										if (guaiobj[i].GetComponent<GouCaozuo>().target.gameObject.name == "fj")
										{
											guaiobj[i].GetComponent<GouCaozuo>().look_yadianna_time = -8;
										}
									}

								}

								if (fj_wanjia_dazhong)
								{
									if (guaiobj[i].GetComponent<GouCaozuo>().target.gameObject)
									{
										fj_wanjia_dazhong = false;
										if (guaiobj[i].GetComponent<GouCaozuo>().target.gameObject.name == "fj_wanjia(Clone)")
										{
											guaiobj[i].GetComponent<GouCaozuo>().look_yadianna_time = -8;
										}
									}
								}

								guaiobj[i].GetComponent<GouCaozuo>().look_yadianna_time += Time.deltaTime * 2 * 8;
								if (guaiobj[i].GetComponent<GouCaozuo>().look_yadianna_time > 1.58f)
								{
									if (guaiobj[i].GetComponent<GouAnimation>().state != GouAnimation.Hero_State.attack)
									{
										guaiobj[i].GetComponent<GouCaozuo>().target = yadianna.transform;
										guaiobj[i].GetComponent<GouAnimation>().target = yadianna.transform;
									}

								}
								if (juli > 12 * 12 * 5.18f)
								{
									if (juli_fj < 12 * 12)
									{
										if (juli_fj < juli_fjwanjia)
										{
											if (guaiobj[i].GetComponent<GouCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<GouCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<GouCaozuo>().target = fj.transform;
													guaiobj[i].GetComponent<GouAnimation>().target = fj.transform;
												}
											}

										}

									}
									else if (juli_fjwanjia < 12 * 12)
									{
										if (juli_fjwanjia < juli_fj)
										{
											if (guaiobj[i].GetComponent<GouCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<GouCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<GouCaozuo>().target = fj_wanjia.transform;
													guaiobj[i].GetComponent<GouAnimation>().target = fj_wanjia.transform;
												}
											}

										}
									}
								}
							}
							else if (guaiobj[i].GetComponent<BGouAnimation>())
							{
								// BGou monsters follow the same steps and use the 5.18 threshold,
								// about 27.3 units.
								if (PersonAttack_nan1.dazhong)
								{
									if (guaiobj[i].GetComponent<BGouCaozuo>().target.gameObject)
									{
										if (guaiobj[i].GetComponent<BGouCaozuo>().target.gameObject.name == "fj")
										{
											guaiobj[i].GetComponent<BGouCaozuo>().look_yadianna_time = -8;
										}
									}

								}

								if (fj_wanjia_dazhong)
								{
									if (guaiobj[i].GetComponent<BGouCaozuo>().target.gameObject)
									{
										fj_wanjia_dazhong = false;
										if (guaiobj[i].GetComponent<BGouCaozuo>().target.gameObject.name == "fj_wanjia(Clone)")
										{
											guaiobj[i].GetComponent<BGouCaozuo>().look_yadianna_time = -8;
										}
									}
								}

								guaiobj[i].GetComponent<BGouCaozuo>().look_yadianna_time += Time.deltaTime * 2 * 8;
								if (guaiobj[i].GetComponent<BGouCaozuo>().look_yadianna_time > 1.58f)
								{
									if (guaiobj[i].GetComponent<BGouAnimation>().state != BGouAnimation.Hero_State.attack)
									{
										guaiobj[i].GetComponent<BGouCaozuo>().target = yadianna.transform;
										guaiobj[i].GetComponent<BGouAnimation>().target = yadianna.transform;
									}

								}
								if (juli > 12 * 12 * 5.18f)
								{
									if (juli_fj < 12 * 12)
									{
										if (juli_fj < juli_fjwanjia)
										{
											if (guaiobj[i].GetComponent<BGouCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<BGouCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<BGouCaozuo>().target = fj.transform;
													guaiobj[i].GetComponent<BGouAnimation>().target = fj.transform;
												}
											}

										}

									}
									else if (juli_fjwanjia < 12 * 12)
									{
										if (juli_fjwanjia < juli_fj)
										{
											if (guaiobj[i].GetComponent<BGouCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<BGouCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<BGouCaozuo>().target = fj_wanjia.transform;
													guaiobj[i].GetComponent<BGouAnimation>().target = fj_wanjia.transform;
												}
											}

										}
									}
								}
							}
							else if (guaiobj[i].GetComponent<NvyaoAnimation>())
							{
								// Nvyao monsters follow the same steps.
								if (PersonAttack_nan1.dazhong)
								{
									if (guaiobj[i].GetComponent<NvyaoCaozuo>().target.gameObject)
									{
										if (guaiobj[i].GetComponent<NvyaoCaozuo>().target.gameObject.name == "fj")
										{
											guaiobj[i].GetComponent<NvyaoCaozuo>().look_yadianna_time = -8;
										}
									}

								}

								if (fj_wanjia_dazhong)
								{
									if (guaiobj[i].GetComponent<NvyaoCaozuo>().target.gameObject)
									{
										fj_wanjia_dazhong = false;
										if (guaiobj[i].GetComponent<NvyaoCaozuo>().target.gameObject.name == "fj_wanjia(Clone)")
										{
											guaiobj[i].GetComponent<NvyaoCaozuo>().look_yadianna_time = -8;
										}
									}
								}

								guaiobj[i].GetComponent<NvyaoCaozuo>().look_yadianna_time += Time.deltaTime * 2 * 8;
								if (guaiobj[i].GetComponent<NvyaoCaozuo>().look_yadianna_time > 1.58f)
								{
									if (guaiobj[i].GetComponent<NvyaoAnimation>().state != NvyaoAnimation.Hero_State.attack)
									{
										guaiobj[i].GetComponent<NvyaoCaozuo>().target = yadianna.transform;
										guaiobj[i].GetComponent<NvyaoAnimation>().target = yadianna.transform;
									}

								}

								// 12 * 12 * 2.78 * 2.78 = 1112.89 squared, about 33.4 units. This
								// is the widest range among the types, so these monsters stay on
								// yadianna the longest.
								if (juli > 12 * 12 * 2.78f * 2.78f)
								{
									if (juli_fj < 12 * 12)
									{
										if (juli_fj < juli_fjwanjia)
										{
											if (guaiobj[i].GetComponent<NvyaoCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<NvyaoCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<NvyaoCaozuo>().target = fj.transform;
													guaiobj[i].GetComponent<NvyaoAnimation>().target = fj.transform;
												}
											}

										}

									}
									else if (juli_fjwanjia < 12 * 12)
									{
										if (juli_fjwanjia < juli_fj)
										{
											if (guaiobj[i].GetComponent<NvyaoCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<NvyaoCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<NvyaoCaozuo>().target = fj_wanjia.transform;
													guaiobj[i].GetComponent<NvyaoAnimation>().target = fj_wanjia.transform;
												}
											}

										}
									}
								}
							}
							else if (guaiobj[i].GetComponent<XlxAnimation>())
							{
								// Xlx monsters follow the same steps and use the 5.18 threshold.
								if (PersonAttack_nan1.dazhong)
								{
									if (guaiobj[i].GetComponent<XlxCaozuo>().target.gameObject)
									{
										if (guaiobj[i].GetComponent<XlxCaozuo>().target.gameObject.name == "fj")
										{
											guaiobj[i].GetComponent<XlxCaozuo>().look_yadianna_time = -8;
										}
									}

								}

								if (fj_wanjia_dazhong)
								{
									if (guaiobj[i].GetComponent<XlxCaozuo>().target.gameObject)
									{
										fj_wanjia_dazhong = false;
										if (guaiobj[i].GetComponent<XlxCaozuo>().target.gameObject.name == "fj_wanjia(Clone)")
										{
											guaiobj[i].GetComponent<XlxCaozuo>().look_yadianna_time = -8;
										}
									}
								}

								guaiobj[i].GetComponent<XlxCaozuo>().look_yadianna_time += Time.deltaTime * 2 * 8;
								if (guaiobj[i].GetComponent<XlxCaozuo>().look_yadianna_time > 1.58f)
								{
									if (guaiobj[i].GetComponent<XlxAnimation>().state != XlxAnimation.Hero_State.attack)
									{
										guaiobj[i].GetComponent<XlxCaozuo>().target = yadianna.transform;
										guaiobj[i].GetComponent<XlxAnimation>().target = yadianna.transform;
									}

								}
								if (juli > 12 * 12 * 5.18f)
								{
									if (juli_fj < 12 * 12)
									{
										if (juli_fj < juli_fjwanjia)
										{
											if (guaiobj[i].GetComponent<XlxCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<XlxCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<XlxCaozuo>().target = fj.transform;
													guaiobj[i].GetComponent<XlxAnimation>().target = fj.transform;
												}
											}

										}

									}
									else if (juli_fjwanjia < 12 * 12)
									{
										if (juli_fjwanjia < juli_fj)
										{
											if (guaiobj[i].GetComponent<XlxCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<XlxCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<XlxCaozuo>().target = fj_wanjia.transform;
													guaiobj[i].GetComponent<XlxAnimation>().target = fj_wanjia.transform;
												}
											}

										}
									}
								}
							}
							else if (guaiobj[i].GetComponent<ZlxAnimation>())
							{
								// Zlx monsters follow the same steps and use the 5.18 threshold.
								if (PersonAttack_nan1.dazhong)
								{
									if (guaiobj[i].GetComponent<ZlxCaozuo>().target.gameObject)
									{
										if (guaiobj[i].GetComponent<ZlxCaozuo>().target.gameObject.name == "fj")
										{
											guaiobj[i].GetComponent<ZlxCaozuo>().look_yadianna_time = -8;
										}
									}

								}

								if (fj_wanjia_dazhong)
								{
									if (guaiobj[i].GetComponent<ZlxCaozuo>().target.gameObject)
									{
										fj_wanjia_dazhong = false;
										if (guaiobj[i].GetComponent<ZlxCaozuo>().target.gameObject.name == "fj_wanjia(Clone)")
										{
											guaiobj[i].GetComponent<ZlxCaozuo>().look_yadianna_time = -8;
										}
									}
								}

								guaiobj[i].GetComponent<ZlxCaozuo>().look_yadianna_time += Time.deltaTime * 2 * 8;
								if (guaiobj[i].GetComponent<ZlxCaozuo>().look_yadianna_time > 1.58f)
								{
									if (guaiobj[i].GetComponent<ZlxAnimation>().state != ZlxAnimation.Hero_State.attack)
									{
										guaiobj[i].GetComponent<ZlxCaozuo>().target = yadianna.transform;
										guaiobj[i].GetComponent<ZlxAnimation>().target = yadianna.transform;
									}

								}
								if (juli > 12 * 12 * 5.18f)
								{
									if (juli_fj < 12 * 12)
									{
										if (juli_fj < juli_fjwanjia)
										{
											if (guaiobj[i].GetComponent<ZlxCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<ZlxCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<ZlxCaozuo>().target = fj.transform;
													guaiobj[i].GetComponent<ZlxAnimation>().target = fj.transform;
												}
											}

										}

									}
									else if (juli_fjwanjia < 12 * 12)
									{
										if (juli_fjwanjia < juli_fj)
										{
											if (guaiobj[i].GetComponent<ZlxCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<ZlxCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<ZlxCaozuo>().target = fj_wanjia.transform;
													guaiobj[i].GetComponent<ZlxAnimation>().target = fj_wanjia.transform;
												}
											}

										}
									}
								}
							}
							else if (guaiobj[i].GetComponent<GarrovelAnimation>())
							{
								// Garrovel monsters follow the same steps and use the 5.18
								// threshold.
								if (PersonAttack_nan1.dazhong)
								{
									if (guaiobj[i].GetComponent<GarrovelCaozuo>().target.gameObject)
									{
										if (guaiobj[i].GetComponent<GarrovelCaozuo>().target.gameObject.name == "fj")
										{
											guaiobj[i].GetComponent<GarrovelCaozuo>().look_yadianna_time = -8;
										}
									}

								}

								if (fj_wanjia_dazhong)
								{
									if (guaiobj[i].GetComponent<GarrovelCaozuo>().target.gameObject)
									{
										fj_wanjia_dazhong = false;
										if (guaiobj[i].GetComponent<GarrovelCaozuo>().target.gameObject.name == "fj_wanjia(Clone)")
										{
											guaiobj[i].GetComponent<GarrovelCaozuo>().look_yadianna_time = -8;
										}
									}
								}

								guaiobj[i].GetComponent<GarrovelCaozuo>().look_yadianna_time += Time.deltaTime * 2 * 8;
								if (guaiobj[i].GetComponent<GarrovelCaozuo>().look_yadianna_time > 1.58f)
								{
									if (guaiobj[i].GetComponent<GarrovelAnimation>().state != GarrovelAnimation.Hero_State.attack)
									{
										guaiobj[i].GetComponent<GarrovelCaozuo>().target = yadianna.transform;
										guaiobj[i].GetComponent<GarrovelAnimation>().target = yadianna.transform;
									}

								}
								if (juli > 12 * 12 * 5.18f)
								{
									if (juli_fj < 12 * 12)
									{
										if (juli_fj < juli_fjwanjia)
										{
											if (guaiobj[i].GetComponent<GarrovelCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<GarrovelCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<GarrovelCaozuo>().target = fj.transform;
													guaiobj[i].GetComponent<GarrovelAnimation>().target = fj.transform;
												}
											}

										}

									}
									else if (juli_fjwanjia < 12 * 12)
									{
										if (juli_fjwanjia < juli_fj)
										{
											if (guaiobj[i].GetComponent<GarrovelCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<GarrovelCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<GarrovelCaozuo>().target = fj_wanjia.transform;
													guaiobj[i].GetComponent<GarrovelAnimation>().target = fj_wanjia.transform;
												}
											}

										}
									}
								}
							}
							else if (guaiobj[i].GetComponent<ShixueAnimation>())
							{
								// Shixue monsters follow the same steps and use the 5.18
								// threshold.
								if (PersonAttack_nan1.dazhong)
								{
									if (guaiobj[i].GetComponent<ShixueCaozuo>().target.gameObject)
									{
										if (guaiobj[i].GetComponent<ShixueCaozuo>().target.gameObject.name == "fj")
										{
											guaiobj[i].GetComponent<ShixueCaozuo>().look_yadianna_time = -8;
										}
									}

								}

								if (fj_wanjia_dazhong)
								{
									if (guaiobj[i].GetComponent<ShixueCaozuo>().target.gameObject)
									{
										fj_wanjia_dazhong = false;
										if (guaiobj[i].GetComponent<ShixueCaozuo>().target.gameObject.name == "fj_wanjia(Clone)")
										{
											guaiobj[i].GetComponent<ShixueCaozuo>().look_yadianna_time = -8;
										}
									}
								}

								guaiobj[i].GetComponent<ShixueCaozuo>().look_yadianna_time += Time.deltaTime * 2 * 8;
								if (guaiobj[i].GetComponent<ShixueCaozuo>().look_yadianna_time > 1.58f)
								{
									if (guaiobj[i].GetComponent<ShixueAnimation>().state != ShixueAnimation.Hero_State.attack)
									{
										guaiobj[i].GetComponent<ShixueCaozuo>().target = yadianna.transform;
										guaiobj[i].GetComponent<ShixueAnimation>().target = yadianna.transform;
									}

								}
								if (juli > 12 * 12 * 5.18f)
								{
									if (juli_fj < 12 * 12)
									{
										if (juli_fj < juli_fjwanjia)
										{
											if (guaiobj[i].GetComponent<ShixueCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<ShixueCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<ShixueCaozuo>().target = fj.transform;
													guaiobj[i].GetComponent<ShixueAnimation>().target = fj.transform;
												}
											}

										}

									}
									else if (juli_fjwanjia < 12 * 12)
									{
										if (juli_fjwanjia < juli_fj)
										{
											if (guaiobj[i].GetComponent<ShixueCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<ShixueCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<ShixueCaozuo>().target = fj_wanjia.transform;
													guaiobj[i].GetComponent<ShixueAnimation>().target = fj_wanjia.transform;
												}
											}

										}
									}
								}
							}
							else if (guaiobj[i].GetComponent<ShadanAnimation>())
							{
								// Shadan monsters follow the same steps and use the 5.18
								// threshold.
								if (PersonAttack_nan1.dazhong)
								{
									if (guaiobj[i].GetComponent<ShadanCaozuo>().target.gameObject)
									{
										if (guaiobj[i].GetComponent<ShadanCaozuo>().target.gameObject.name == "fj")
										{
											guaiobj[i].GetComponent<ShadanCaozuo>().look_yadianna_time = -8;
										}
									}

								}

								if (fj_wanjia_dazhong)
								{
									if (guaiobj[i].GetComponent<ShadanCaozuo>().target.gameObject)
									{
										fj_wanjia_dazhong = false;
										if (guaiobj[i].GetComponent<ShadanCaozuo>().target.gameObject.name == "fj_wanjia(Clone)")
										{
											guaiobj[i].GetComponent<ShadanCaozuo>().look_yadianna_time = -8;
										}
									}
								}

								guaiobj[i].GetComponent<ShadanCaozuo>().look_yadianna_time += Time.deltaTime * 2 * 8;
								if (guaiobj[i].GetComponent<ShadanCaozuo>().look_yadianna_time > 1.58f)
								{
									if (guaiobj[i].GetComponent<ShadanAnimation>().state != ShadanAnimation.Hero_State.attack)
									{
										guaiobj[i].GetComponent<ShadanCaozuo>().target = yadianna.transform;
										guaiobj[i].GetComponent<ShadanAnimation>().target = yadianna.transform;
									}

								}
								if (juli > 12 * 12 * 5.18f)
								{
									if (juli_fj < 12 * 12)
									{
										if (juli_fj < juli_fjwanjia)
										{
											if (guaiobj[i].GetComponent<ShadanCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<ShadanCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<ShadanCaozuo>().target = fj.transform;
													guaiobj[i].GetComponent<ShadanAnimation>().target = fj.transform;
												}
											}

										}

									}
									else if (juli_fjwanjia < 12 * 12)
									{
										if (juli_fjwanjia < juli_fj)
										{
											if (guaiobj[i].GetComponent<ShadanCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<ShadanCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<ShadanCaozuo>().target = fj_wanjia.transform;
													guaiobj[i].GetComponent<ShadanAnimation>().target = fj_wanjia.transform;
												}
											}

										}
									}
								}
							}

							else if (guaiobj[i].GetComponent<FjAnimation>())
							{
								// Fj monsters, the last branch, follow the same steps and use the
								// 5.18 threshold. An object matching none of the branches is
								// skipped by the scan, apart from the nearest-monster check above.
								if (PersonAttack_nan1.dazhong)
								{
									if (guaiobj[i].GetComponent<FjCaozuo>().target.gameObject)
									{
										if (guaiobj[i].GetComponent<FjCaozuo>().target.gameObject.name == "fj")
										{
											guaiobj[i].GetComponent<FjCaozuo>().look_yadianna_time = -8;
										}
									}

								}

								if (fj_wanjia_dazhong)
								{
									if (guaiobj[i].GetComponent<FjCaozuo>().target.gameObject)
									{
										fj_wanjia_dazhong = false;
										if (guaiobj[i].GetComponent<FjCaozuo>().target.gameObject.name == "fj_wanjia(Clone)")
										{
											guaiobj[i].GetComponent<FjCaozuo>().look_yadianna_time = -8;
										}
									}
								}

								guaiobj[i].GetComponent<FjCaozuo>().look_yadianna_time += Time.deltaTime * 2 * 8;
								if (guaiobj[i].GetComponent<FjCaozuo>().look_yadianna_time > 1.58f)
								{
									if (guaiobj[i].GetComponent<FjAnimation>().state != FjAnimation.Hero_State.attack)
									{
										guaiobj[i].GetComponent<FjCaozuo>().target = yadianna.transform;
										guaiobj[i].GetComponent<FjAnimation>().target = yadianna.transform;
									}

								}
								if (juli > 12 * 12 * 5.18f)
								{
									if (juli_fj < 12 * 12)
									{
										if (juli_fj < juli_fjwanjia)
										{
											if (guaiobj[i].GetComponent<FjCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<FjCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<FjCaozuo>().target = fj.transform;
													guaiobj[i].GetComponent<FjAnimation>().target = fj.transform;
												}
											}

										}

									}
									else if (juli_fjwanjia < 12 * 12)
									{
										if (juli_fjwanjia < juli_fj)
										{
											if (guaiobj[i].GetComponent<FjCaozuo>().look_yadianna_time > 1.58f)
											{
												if (fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.die1 && fj_wanjia.GetComponent<PersonHit_nan1>().state != PersonHit_nan1.Hero_Hit.zhanbai2)
												{
													guaiobj[i].GetComponent<FjCaozuo>().look_yadianna_time = -8;
													guaiobj[i].GetComponent<FjCaozuo>().target = fj_wanjia.transform;
													guaiobj[i].GetComponent<FjAnimation>().target = fj_wanjia.transform;
												}
											}

										}
									}
								}

							}

						}
					}
				}

			}
		}

	}
	/// <summary>
	/// Draws two rows, each made of a label, a background texture and a red fill scaled by health.
	/// The first row is for life_yadianna. The second row, 28 scaled pixels higher, is for
	/// life_duiyoubs.
	/// </summary>
	void OnGUI()
	{

		// Nothing is drawn when gamenum is 4, or while any of the zhuangtai flags duihuapd, QTEpd
		// or ui is set.
		if (maincc.gamenum == 4)return;
		if (zhuangtai.duihuapd)return;
		if (zhuangtai.QTEpd)return;
		if (zhuangtai.ui)return;


		// Scale against a 1920-wide layout. Example: a 1280-wide screen gives bl = 0.667, and 1920
		// gives 1.
		float bl = Screen.width * 1f / 1920 * 1f;
		// Two wide resolutions replace the width-based scale. 2560x1080 gets 1 instead of about
		// 1.33.
		if (Screen.width == 2560 && Screen.height == 1080)
		{
			bl = 1f;
		}
		// 3440x1440 gets 1.35 instead of about 1.79.
		if (Screen.width == 3440 && Screen.height == 1440)
		{
			bl = 1.35f;
		}

		Color colorxi = Color.white;
		Color colorhei = Color.black;

		GUI.skin = skin;
		// Label box for the first row. At bl = 1 it starts at (101.8, 178.2), just left of and
		// slightly above the bar.
		Rect a = new Rect(x * bl + 18 * bl, y * bl - 1.8f * bl, 580 * bl, 80 * bl);

		{



			// The outline is drawn 1.18 pixels out, not scaled by bl.
			MakeStroke(a, "小鲤", colorxi, colorhei, 1.18f);



			// Background at x = (83.8 - 5.9 - 3 + 76.8) * bl = 151.7 * bl, with its width scaled
			// by 1.18 * 0.5 = 0.59.
			GUI.DrawTexture(new Rect(x * bl - 5.9f * bl - 3f * bl + 76.8f * bl, y * bl, life_di.width * bl * 1.18f * 0.5f, life_di.height * bl * 0.58f), life_di);//底
			// Fill at x = 162.7 * bl, 5.18 * bl lower than the background. Its width uses
			// life_yadianna * 0.01 * 0.5, which at the cap of 118 is 0.59, the same factor as the
			// background. Example: health 59 draws the fill at half that width.
			GUI.DrawTexture(new Rect(x * bl - 5.9f * bl + 8 * bl + 76.8f * bl, y * bl + 5.18f * bl, life1.width * bl * (life_yadianna * 0.01f) * 0.5f, life1.height * bl * 0.58f), life1);//红


			// Second row, moved up by 28 scaled pixels, with the same x positions as the first.
			Rect b = new Rect(x * bl + 18 * bl, y * bl - 1.8f * bl-28*bl, 580 * bl, 80 * bl);
			MakeStroke(b, "队友", colorxi, colorhei, 1.18f);
			GUI.DrawTexture(new Rect(x * bl - 5.9f * bl - 3f * bl + 76.8f * bl, y * bl-28*bl, life_di.width * bl * 1.18f * 0.5f, life_di.height * bl * 0.58f), life_di);//底
			// life_duiyoubs is treated as a 0..1 fraction. Multiplying by 118 puts it on the same
			// scale as the first bar, so 1 fills it and 0.5 half fills it.
			if (life_duiyoubs <= 1)
			{
				GUI.DrawTexture(new Rect(x * bl - 5.9f * bl + 8 * bl + 76.8f * bl, y * bl + 5.18f * bl-28*bl, life1.width * bl * (life_duiyoubs * 118 * 0.01f) * 0.5f, life1.height * bl * 0.58f), life1);//红
			}
			else
			{
				// Above 1 the factor is 0, so the fill is drawn with zero width and looks empty.
				GUI.DrawTexture(new Rect(x * bl - 5.9f * bl + 8 * bl + 76.8f * bl, y * bl + 5.18f * bl-28*bl, life1.width * bl * (0 * 118 * 0.01f) * 0.5f, life1.height * bl * 0.58f), life1);//红

			}

		}



	}

	/// <summary>
	/// Fakes an outline with GUI.Label alone. The text is drawn four times in outlineColor, moved
	/// by outlineWidth up, down, left and right, then once in txtColor at the original spot on top.
	/// position is a struct copy, so the caller's Rect is unchanged, but GUI.color is left set to
	/// txtColor afterwards.
	/// </summary>
	private void MakeStroke(Rect position, string txt, Color txtColor, Color outlineColor, float outlineWidth)
	{
		// First copy one outlineWidth above.
		position.y -= outlineWidth;
		GUI.color = outlineColor;
		GUI.Label(position, txt);
		// Moving by twice the width lands one outlineWidth below the original.
		position.y += outlineWidth * 2f;
		GUI.Label(position, txt);
		// Back to the original y, then one outlineWidth to the left.
		position.y -= outlineWidth;
		position.x -= outlineWidth;
		GUI.Label(position, txt);
		// Twice the width again lands one outlineWidth to the right. The next step returns x to
		// the original.
		position.x += outlineWidth * 2f;
		GUI.Label(position, txt);
		position.x -= outlineWidth;
		// Drawn last, so the main text covers the middle of the four outline copies.
		GUI.color = txtColor;
		GUI.Label(position, txt);

	}
}
