/*
 * Plays attack sounds and occasional spoken lines for one character, timed to points inside its
 * attack animations. Each frame Update reads the attack state from the PersonAnimation_nv2 and
 * PersonAttack_nv2 components on ren. When the matching Animation clip's time enters a fixed
 * window, Update instantiates the yinxiao prefab, gives the clone a clip, volume and playback
 * offset, and passes the character and animation name to the clone's yinxiaoover_peiyin component.
 * The chufa flag makes each window fire once per pass through it. yinxiaoccold holds the latest
 * spoken-line clone, so a new line is picked only after that clone is gone. Start loads the eight
 * spoken clips before the first Update can hand them out.
 */
using UnityEngine;

public class Personmuiscpeiyin_nv2 : MonoBehaviour
{
	/// <summary>
	/// Prefab cloned for every sound this component makes. Every spawn path reads an AudioSource
	/// and a yinxiaoover_peiyin component from the clone's root object, so the prefab needs both.
	/// </summary>
	public GameObject yinxiao;

	/// <summary>
	/// Character object that Update reads every frame: its caozuo_nv2, PersonAnimation_nv2,
	/// PersonAttack_nv2 and Animation components. It is also handed to each clone through
	/// yinxiaoover_peiyin.ren.
	/// </summary>
	public GameObject ren;

	/// <summary>
	/// One latch shared by every attack window. It is set when a window is entered and cleared when
	/// the watched clip's time is seen outside that window, or on a hit. If the attack changes
	/// while it is set, it stays set until the new case sees its own clip outside its window.
	/// </summary>
	private bool chufa;

	/// <summary>
	/// Attack clips by case: dazhao in the first dazhao1_2 window, suoming for dmhuali2,
	/// jiguanqiang for jiguanqiang, dapao for dmzhongji3 and zhengtuo, xiaopao for dmzhongji,
	/// kongzhongzj, kongzhongzj1 and the second dazhao1_2 window. Also jianyu for dmhuali1 and
	/// zhongjie, shengzi for both shengzi cases, xiacai for dmshangtiao1 and shangti for
	/// dmshangtiao2.
	/// </summary>
	public AudioClip dazhao;

	public AudioClip suoming;

	public AudioClip jiguanqiang;

	public AudioClip dapao;

	public AudioClip xiaopao;

	public AudioClip jianyu;

	public AudioClip kongjianyu;

	public AudioClip shengzi;

	public AudioClip shengzigenjin;

	public AudioClip buff;

	public AudioClip shangti;

	public AudioClip xiacai;

	/// <summary>
	/// Eight spoken lines. They are not assigned in the Inspector; Start fills them from Resources,
	/// and the random index 0 to 7 picks between them.
	/// </summary>
	private AudioClip zhandoushuohua1;

	private AudioClip zhandoushuohua2;

	private AudioClip zhandoushuohua3;

	private AudioClip zhandoushuohua4;

	private AudioClip zhandoushuohua5;

	private AudioClip zhandoushuohua6;

	private AudioClip zhandoushuohua7;

	private AudioClip zhandoushuohua8;

	private float buffspeed = 1f;

	public bool zhu;

	/// <summary>
	/// Clone most recently chosen for a spoken line. Unity's overloaded == reports a destroyed
	/// object as null, so this reads null again once that clone has been destroyed. That lets the
	/// next spoken line be chosen, so two spoken lines from this component do not overlap.
	/// </summary>
	private GameObject yinxiaoccold;

	/// <summary>
	/// Chance out of ten that a rolled window spawns anything. Random.Range(0, 10) with ints
	/// returns 0 to 9, so "&lt; 3" passes for 0, 1 and 2: a 30 percent chance.
	/// </summary>
	private int jilv = 3;

	/// <summary>
	/// Chance out of ten of keeping the attack clip. A roll of 0 to 6 (70 percent) keeps it, so a
	/// spoken line is possible only on the other 30 percent. Even then it needs maincc.gamenum to
	/// equal 2.
	/// </summary>
	private int jilvtalk = 7;

	/// <summary>
	/// Runs once before the first Update, so the spoken-line fields are ready before any branch can
	/// assign them to a clone.
	/// </summary>
	private void Start()
	{
		// Resources paths are relative to a Resources folder and carry no file extension. A
		// missing asset returns null, and the as cast also gives null for an asset that is not an
		// AudioClip.
		zhandoushuohua1 = Resources.Load("peiyin/nv2/zhandou1") as AudioClip;
		zhandoushuohua2 = Resources.Load("peiyin/nv2/zhandou2") as AudioClip;
		zhandoushuohua3 = Resources.Load("peiyin/nv2/zhandou3") as AudioClip;
		zhandoushuohua4 = Resources.Load("peiyin/nv2/zhandou4") as AudioClip;
		zhandoushuohua5 = Resources.Load("peiyin/nv2/zhandou5") as AudioClip;
		zhandoushuohua6 = Resources.Load("peiyin/nv2/zhandou6") as AudioClip;
		zhandoushuohua7 = Resources.Load("peiyin/nv2/zhandou7") as AudioClip;
		zhandoushuohua8 = Resources.Load("peiyin/nv2/zhandou8") as AudioClip;
	}

	/// <summary>
	/// Drives all sound for this character. It has two parts: the own AudioSource's enabled state
	/// and pitch, and the spawning of clones when the current attack's animation time crosses into
	/// its window.
	/// </summary>
	private void Update()
	{
		// While the character's caozuo_nv2 component is disabled, nothing below runs. That
		// includes the zhuangtai.ui toggle and the hit stop, so the own AudioSource keeps whatever
		// state it last had.
		if (!ren.GetComponent<caozuo_nv2>().enabled)
		{
			return;
		}
		// The own AudioSource follows zhuangtai.ui every frame: disabled while the flag is true,
		// enabled again once it is false. Clones are separate objects and this toggle never
		// reaches them.
		if (zhuangtai.ui)
		{
			base.gameObject.GetComponent<AudioSource>().enabled = false;
		}
		else
		{
			base.gameObject.GetComponent<AudioSource>().enabled = true;
		}
		// Only the attack and hit states do anything. In any other state the method ends here,
		// leaving chufa and the own source as they are.
		if (ren.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack)
		{
			// The own source's pitch tracks the time scale. For example, timeScale 0.5 plays it at
			// half pitch and 1 restores normal pitch. Clones do not inherit this, and several
			// cases set a clone's pitch back to 1.
			base.gameObject.GetComponent<AudioSource>().pitch = Time.timeScale;
			// Each case watches one named clip in ren's Animation component and compares its time,
			// in seconds, against hard-coded bounds. Attack states without a case here make no
			// sound.
			switch (ren.GetComponent<PersonAttack_nv2>().state)
			{
			// Window on the jiasuo clip is strictly between 0.36 and 0.66 s. Example: with frames
			// sampling 0.30, 0.40, 0.50 and 0.70, the frame at 0.40 fires, 0.50 is blocked by
			// chufa, and 0.70 re-arms it.
			case PersonAttack_nv2.Hero_Attack.dmhuali2:
			{
				if (ren.GetComponent<Animation>()["jiasuo"].time > 0.36f && ren.GetComponent<Animation>()["jiasuo"].time < 0.66f && !chufa)
				{
					// The latch is set before the roll. A failed 30 percent roll is therefore not
					// retried on later frames of the same window; the next chance comes on the
					// next pass.
					chufa = true;
					if (Random.Range(0, 10) < jilv)
					{
						// The clone appears at this object's position and rotation, not at the
						// character's.
						GameObject gameObject3 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						// True when the roll is 0 to 6, or whenever maincc.gamenum is anything but
						// 2; in those cases the clone carries the attack clip. Example: with
						// gamenum 2 a roll of 8 goes to the spoken-line branch, while with gamenum
						// 1 the same roll still plays suoming.
						if ((Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2) ? true : false)
						{
							// GetComponent called on a component searches that component's
							// GameObject, so the doubled call returns the same AudioSource as the
							// first.
							gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = suoming;
						}
						else if (yinxiaoccold == null)
						{
							// The clone is flagged as a spoken line and remembered in
							// yinxiaoccold. This blocks further spoken lines until the clone is
							// destroyed.
							gameObject3.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
							yinxiaoccold = gameObject3;
							yinxiaoccold.GetComponent<yinxiaoover_peiyin>().ren = ren;
							// Random.Range(0, 8) with ints gives 0 to 7, one value per loaded
							// line, each equally likely. Value 3, for example, picks
							// zhandoushuohua4.
							int num2 = Random.Range(0, 8);
							if (num2 == 0)
							{
								gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
							}
							else if (num2 == 1)
							{
								gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
							}
							else if (num2 == 2)
							{
								gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
							}
							else if (num2 == 3)
							{
								gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
							}
							else if (num2 == 4)
							{
								gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
							}
							else if (num2 == 5)
							{
								gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
							}
							else if (num2 == 6)
							{
								gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
							}
							else if (num2 == 7)
							{
								gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
							}
						}
						// A clone whose source is already playing is stopped first, so the Play
						// below starts the clip that was just assigned.
						if (gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						// An offset of 0 starts the clip at its first sample.
						gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
						gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						// Volume is zhuangtai.yinxiao plus 0.5; for example 0.2 gives 0.7.
						// AudioSource volume is limited to 0 to 1, so any setting of 0.5 or more
						// plays at full volume.
						gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
						// Every clone is given the character and the name of the clip whose window
						// spawned it. These are the only links from the clone back to this
						// character.
						gameObject3.GetComponent<yinxiaoover_peiyin>().ren = ren;
						gameObject3.GetComponent<yinxiaoover_peiyin>().animationname = "jiasuo";
					}
				}
				else if (ren.GetComponent<Animation>()["jiasuo"].time > 0.66f || ren.GetComponent<Animation>()["jiasuo"].time < 0.36f)
				{
					// Re-armed only while jiasuo time is outside 0.36 to 0.66. A looping clip that
					// wraps back below 0.36 therefore fires again on its next pass.
					chufa = false;
				}
				break;
			}
			// Watches dimianhualijineng2 between 0.3 and 0.6 s, and plays jiguanqiang when the
			// attack clip is kept. Like jiasuo, the whole spawn sits behind the 30 percent roll.
			case PersonAttack_nv2.Hero_Attack.jiguanqiang:
			{
				// Example: a time of 0.45 with chufa clear enters the window; the same time with
				// chufa set falls through both branches and changes nothing.
				if (ren.GetComponent<Animation>()["dimianhualijineng2"].time > 0.3f && ren.GetComponent<Animation>()["dimianhualijineng2"].time < 0.6f && !chufa)
				{
					chufa = true;
					if (Random.Range(0, 10) < jilv)
					{
						// Clone for the dimianhualijineng2 window, again placed at this object's
						// transform.
						GameObject gameObject4 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						if ((Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2) ? true : false)
						{
							gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = jiguanqiang;
							gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
						}
						else if (yinxiaoccold == null)
						{
							gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f + 0.3f;
							gameObject4.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
							yinxiaoccold = gameObject4;
							yinxiaoccold.GetComponent<yinxiaoover_peiyin>().ren = ren;
							// Same uniform pick over the eight lines as in the jiasuo case, drawn
							// independently each time this branch runs.
							int num3 = Random.Range(0, 8);
							if (num3 == 0)
							{
								gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
							}
							else if (num3 == 1)
							{
								gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
							}
							else if (num3 == 2)
							{
								gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
							}
							else if (num3 == 3)
							{
								gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
							}
							else if (num3 == 4)
							{
								gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
							}
							else if (num3 == 5)
							{
								gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
							}
							else if (num3 == 6)
							{
								gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
							}
							else if (num3 == 7)
							{
								gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
							}
						}
						if (gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						// No playback offset is assigned in this case before Play, unlike jiasuo.
						gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
						gameObject4.GetComponent<yinxiaoover_peiyin>().ren = ren;
						// The recorded animation name is dimianhualijineng2, matching the clip
						// whose window fired.
						gameObject4.GetComponent<yinxiaoover_peiyin>().animationname = "dimianhualijineng2";
					}
				}
				else if (ren.GetComponent<Animation>()["dimianhualijineng2"].time > 0.6f || ren.GetComponent<Animation>()["dimianhualijineng2"].time < 0.3f)
				{
					// Clears the latch once dimianhualijineng2 time leaves 0.3 to 0.6, for example
					// at 0.65 or back at 0.1.
					chufa = false;
				}
				break;
			}
			// Watches dimianzhongji1_3 between 0.15 and 0.35 s. There is no 30 percent gate: every
			// entry into the window spawns a clone carrying dapao or, when the talk roll allows, a
			// spoken line.
			case PersonAttack_nv2.Hero_Attack.dmzhongji3:
			{
				if (ren.GetComponent<Animation>()["dimianzhongji1_3"].time > 0.15f && ren.GetComponent<Animation>()["dimianzhongji1_3"].time < 0.35f && !chufa)
				{
					chufa = true;
					// Spawned on every pass, so this attack sounds each time it is played, unlike
					// the rolled cases.
					GameObject gameObject5 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					if ((Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2) ? true : false)
					{
						gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = dapao;
						gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
					}
					else if (yinxiaoccold == null)
					{
						gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f + 0.3f;
						gameObject5.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
						yinxiaoccold = gameObject5;
						yinxiaoccold.GetComponent<yinxiaoover_peiyin>().ren = ren;
						// Each of the eight indices has a one-in-eight chance, independent of
						// earlier picks, so the same line can repeat.
						int num4 = Random.Range(0, 8);
						if (num4 == 0)
						{
							gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
						}
						else if (num4 == 1)
						{
							gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
						}
						else if (num4 == 2)
						{
							gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
						}
						else if (num4 == 3)
						{
							gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
						}
						else if (num4 == 4)
						{
							gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
						}
						else if (num4 == 5)
						{
							gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
						}
						else if (num4 == 6)
						{
							gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
						}
						else if (num4 == 7)
						{
							gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
						}
					}
					if (gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					// Offset 0 plays dapao from its start.
					gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
					gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
					gameObject5.GetComponent<yinxiaoover_peiyin>().ren = ren;
					// The clone is told that dimianzhongji1_3 triggered it.
					gameObject5.GetComponent<yinxiaoover_peiyin>().animationname = "dimianzhongji1_3";
				}
				else if (ren.GetComponent<Animation>()["dimianzhongji1_3"].time > 0.35f || ren.GetComponent<Animation>()["dimianzhongji1_3"].time < 0.15f)
				{
					// Re-armed when dimianzhongji1_3 time leaves 0.15 to 0.35.
					chufa = false;
				}
				break;
			}
			// Narrow window on the zhengtuo clip, 0.4 to 0.5 s, only 0.1 s wide. At normal speed
			// and 60 frames per second about six frames land inside it; at 30 frames about three.
			// A frame gap longer than 0.1 s in animation time can step over the window without
			// firing.
			case PersonAttack_nv2.Hero_Attack.zhengtuo:
			{
				if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.4f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.5f && !chufa)
				{
					chufa = true;
					// Unconditional spawn, like dmzhongji3, and it reuses dapao as its attack
					// clip.
					GameObject gameObject6 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					if ((Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2) ? true : false)
					{
						gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = dapao;
						gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
					}
					else if (yinxiaoccold == null)
					{
						gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f + 0.3f;
						gameObject6.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
						yinxiaoccold = gameObject6;
						yinxiaoccold.GetComponent<yinxiaoover_peiyin>().ren = ren;
						// Random index for the spoken line, drawn only when gamenum is 2, the talk
						// roll fails and no earlier spoken clone is still alive.
						int num5 = Random.Range(0, 8);
						if (num5 == 0)
						{
							gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
						}
						else if (num5 == 1)
						{
							gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
						}
						else if (num5 == 2)
						{
							gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
						}
						else if (num5 == 3)
						{
							gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
						}
						else if (num5 == 4)
						{
							gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
						}
						else if (num5 == 5)
						{
							gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
						}
						else if (num5 == 6)
						{
							gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
						}
						else if (num5 == 7)
						{
							gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
						}
					}
					if (gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					// Offset 0 restarts the clip from the beginning.
					gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
					gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
					gameObject6.GetComponent<yinxiaoover_peiyin>().ren = ren;
					// The recorded animation name is zhengtuo.
					gameObject6.GetComponent<yinxiaoover_peiyin>().animationname = "zhengtuo";
				}
				else if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.5f || ren.GetComponent<Animation>()["zhengtuo"].time < 0.4f)
				{
					// Re-armed once zhengtuo time is above 0.5 or below 0.4.
					chufa = false;
				}
				break;
			}
			// Watches dimianzhongji2 between 0.43 and 0.6 s behind the 30 percent roll, with
			// xiaopao as the attack clip.
			case PersonAttack_nv2.Hero_Attack.dmzhongji:
			{
				if (ren.GetComponent<Animation>()["dimianzhongji2"].time > 0.43f && ren.GetComponent<Animation>()["dimianzhongji2"].time < 0.6f && !chufa)
				{
					chufa = true;
					// Expected rate: 30 percent spawn times 70 percent keep gives xiaopao on about
					// 21 percent of passes in gamenum 2. The rest are spoken-line candidates or no
					// sound at all.
					if (Random.Range(0, 10) < jilv)
					{
						GameObject gameObject7 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						if ((Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2) ? true : false)
						{
							gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xiaopao;
							gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
						}
						else if (yinxiaoccold == null)
						{
							gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f + 0.3f;
							gameObject7.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
							yinxiaoccold = gameObject7;
							yinxiaoccold.GetComponent<yinxiaoover_peiyin>().ren = ren;
							// Uniform choice of one of the eight spoken clips.
							int num6 = Random.Range(0, 8);
							if (num6 == 0)
							{
								gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
							}
							else if (num6 == 1)
							{
								gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
							}
							else if (num6 == 2)
							{
								gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
							}
							else if (num6 == 3)
							{
								gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
							}
							else if (num6 == 4)
							{
								gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
							}
							else if (num6 == 5)
							{
								gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
							}
							else if (num6 == 6)
							{
								gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
							}
							else if (num6 == 7)
							{
								gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
							}
						}
						if (gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
						// From this case on, the clone's pitch is set to 1 before Play,
						// independent of the time-scale pitch applied to the own source.
						gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
						gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
						gameObject7.GetComponent<yinxiaoover_peiyin>().ren = ren;
						// The clone is tied to dimianzhongji2.
						gameObject7.GetComponent<yinxiaoover_peiyin>().animationname = "dimianzhongji2";
					}
				}
				else if (ren.GetComponent<Animation>()["dimianzhongji2"].time > 0.6f || ren.GetComponent<Animation>()["dimianzhongji2"].time < 0.43f)
				{
					// Clears chufa when dimianzhongji2 is outside 0.43 to 0.6.
					chufa = false;
				}
				break;
			}
			// Same window, roll and clip as dmzhongji, but on the airborne kongzhongzhongji clip.
			case PersonAttack_nv2.Hero_Attack.kongzhongzj:
			{
				if (ren.GetComponent<Animation>()["kongzhongzhongji"].time > 0.43f && ren.GetComponent<Animation>()["kongzhongzhongji"].time < 0.6f && !chufa)
				{
					chufa = true;
					if (Random.Range(0, 10) < jilv)
					{
						GameObject gameObject8 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						if ((Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2) ? true : false)
						{
							gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xiaopao;
							gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
						}
						else if (yinxiaoccold == null)
						{
							gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f + 0.3f;
							gameObject8.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
							yinxiaoccold = gameObject8;
							yinxiaoccold.GetComponent<yinxiaoover_peiyin>().ren = ren;
							// Spoken-line index, 0 to 7.
							int num7 = Random.Range(0, 8);
							if (num7 == 0)
							{
								gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
							}
							else if (num7 == 1)
							{
								gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
							}
							else if (num7 == 2)
							{
								gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
							}
							else if (num7 == 3)
							{
								gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
							}
							else if (num7 == 4)
							{
								gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
							}
							else if (num7 == 5)
							{
								gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
							}
							else if (num7 == 6)
							{
								gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
							}
							else if (num7 == 7)
							{
								gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
							}
						}
						if (gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
						// Pitch 1 before Play keeps this clone at normal pitch even while
						// timeScale changes the own source's pitch.
						gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
						gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
						gameObject8.GetComponent<yinxiaoover_peiyin>().ren = ren;
						// The recorded animation name is kongzhongzhongji.
						gameObject8.GetComponent<yinxiaoover_peiyin>().animationname = "kongzhongzhongji";
					}
				}
				else if (ren.GetComponent<Animation>()["kongzhongzhongji"].time > 0.6f || ren.GetComponent<Animation>()["kongzhongzhongji"].time < 0.43f)
				{
					// Re-armed when kongzhongzhongji time is outside 0.43 to 0.6.
					chufa = false;
				}
				break;
			}
			// The only rolled case with no spoken-line branch. A passing 30 percent roll always
			// plays xiaopao, and neither yinxiaoccold nor maincc.gamenum is consulted.
			case PersonAttack_nv2.Hero_Attack.kongzhongzj1:
			{
				if (ren.GetComponent<Animation>()["kongzhongzhongji1"].time > 0.43f && ren.GetComponent<Animation>()["kongzhongzhongji1"].time < 0.6f && !chufa)
				{
					chufa = true;
					if (Random.Range(0, 10) < jilv)
					{
						GameObject gameObject9 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						// The clip is assigned directly, with no talk roll.
						gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xiaopao;
						if (gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
						gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
						gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						// With no per-branch volume here, this single assignment after Play sets
						// the clone's level.
						gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
						gameObject9.GetComponent<yinxiaoover_peiyin>().ren = ren;
						// The clone is tied to kongzhongzhongji1.
						gameObject9.GetComponent<yinxiaoover_peiyin>().animationname = "kongzhongzhongji1";
					}
				}
				else if (ren.GetComponent<Animation>()["kongzhongzhongji1"].time > 0.6f || ren.GetComponent<Animation>()["kongzhongzhongji1"].time < 0.43f)
				{
					// Clears the latch outside 0.43 to 0.6 on kongzhongzhongji1.
					chufa = false;
				}
				break;
			}
			// Watches dimianhualijineng1 between 0.13 and 0.4 s behind the 30 percent roll, with
			// jianyu as the attack clip.
			case PersonAttack_nv2.Hero_Attack.dmhuali1:
			{
				if (ren.GetComponent<Animation>()["dimianhualijineng1"].time > 0.13f && ren.GetComponent<Animation>()["dimianhualijineng1"].time < 0.4f && !chufa)
				{
					chufa = true;
					if (Random.Range(0, 10) < jilv)
					{
						GameObject gameObject10 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						if ((Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2) ? true : false)
						{
							gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = jianyu;
							gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
						}
						else if (yinxiaoccold == null)
						{
							gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f + 0.3f;
							gameObject10.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
							yinxiaoccold = gameObject10;
							yinxiaoccold.GetComponent<yinxiaoover_peiyin>().ren = ren;
							// Spoken-line pick among the eight loaded clips.
							int num8 = Random.Range(0, 8);
							if (num8 == 0)
							{
								gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
							}
							else if (num8 == 1)
							{
								gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
							}
							else if (num8 == 2)
							{
								gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
							}
							else if (num8 == 3)
							{
								gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
							}
							else if (num8 == 4)
							{
								gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
							}
							else if (num8 == 5)
							{
								gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
							}
							else if (num8 == 6)
							{
								gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
							}
							else if (num8 == 7)
							{
								gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
							}
						}
						if (gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
						// Normal pitch for the jianyu clone.
						gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
						gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
						gameObject10.GetComponent<yinxiaoover_peiyin>().ren = ren;
						// The recorded animation name is dimianhualijineng1.
						gameObject10.GetComponent<yinxiaoover_peiyin>().animationname = "dimianhualijineng1";
					}
				}
				else if (ren.GetComponent<Animation>()["dimianhualijineng1"].time > 0.4f || ren.GetComponent<Animation>()["dimianhualijineng1"].time < 0.13f)
				{
					// Re-armed once dimianhualijineng1 time is above 0.4 or below 0.13.
					chufa = false;
				}
				break;
			}
			// Watches kongzhong_zhongjieji late in the clip, between 0.8 and 0.99 s, and also
			// plays jianyu.
			case PersonAttack_nv2.Hero_Attack.zhongjie:
			{
				if (ren.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 0.8f && ren.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 0.99f && !chufa)
				{
					chufa = true;
					// This case rolls against a fixed 8, not jilv: values 0 to 7 pass, an 80
					// percent chance instead of 30.
					if (Random.Range(0, 10) < 8)
					{
						GameObject gameObject11 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						if ((Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2) ? true : false)
						{
							gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = jianyu;
							gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
						}
						else if (yinxiaoccold == null)
						{
							gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f + 0.3f;
							gameObject11.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
							yinxiaoccold = gameObject11;
							yinxiaoccold.GetComponent<yinxiaoover_peiyin>().ren = ren;
							// Index into the eight spoken lines.
							int num9 = Random.Range(0, 8);
							if (num9 == 0)
							{
								gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
							}
							else if (num9 == 1)
							{
								gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
							}
							else if (num9 == 2)
							{
								gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
							}
							else if (num9 == 3)
							{
								gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
							}
							else if (num9 == 4)
							{
								gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
							}
							else if (num9 == 5)
							{
								gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
							}
							else if (num9 == 6)
							{
								gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
							}
							else if (num9 == 7)
							{
								gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
							}
						}
						if (gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
						// Normal pitch for the clone.
						gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
						gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
						gameObject11.GetComponent<yinxiaoover_peiyin>().ren = ren;
						// The clone is tied to kongzhong_zhongjieji.
						gameObject11.GetComponent<yinxiaoover_peiyin>().animationname = "kongzhong_zhongjieji";
					}
				}
				else if (ren.GetComponent<Animation>()["kongzhong_zhongjieji"].time > 0.99f || ren.GetComponent<Animation>()["kongzhong_zhongjieji"].time < 0.8f)
				{
					// Clears chufa outside 0.8 to 0.99; a time of exactly 0.99 matches neither
					// branch and leaves the latch as it is.
					chufa = false;
				}
				break;
			}
			// Watches putonggongji_laguai between 0.2 and 0.4 s, with shengzi as the attack clip.
			case PersonAttack_nv2.Hero_Attack.shengzi:
			{
				if (ren.GetComponent<Animation>()["putonggongji_laguai"].time > 0.2f && ren.GetComponent<Animation>()["putonggongji_laguai"].time < 0.4f && !chufa)
				{
					chufa = true;
					if (Random.Range(0, 10) < jilv)
					{
						GameObject gameObject12 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						if ((Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2) ? true : false)
						{
							gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shengzi;
							gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
						}
						else if (yinxiaoccold == null)
						{
							gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f + 0.3f;
							gameObject12.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
							yinxiaoccold = gameObject12;
							yinxiaoccold.GetComponent<yinxiaoover_peiyin>().ren = ren;
							// Uniform 0 to 7 index for the spoken line.
							int num10 = Random.Range(0, 8);
							if (num10 == 0)
							{
								gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
							}
							else if (num10 == 1)
							{
								gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
							}
							else if (num10 == 2)
							{
								gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
							}
							else if (num10 == 3)
							{
								gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
							}
							else if (num10 == 4)
							{
								gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
							}
							else if (num10 == 5)
							{
								gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
							}
							else if (num10 == 6)
							{
								gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
							}
							else if (num10 == 7)
							{
								gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
							}
						}
						if (gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						// Playback begins one second into whichever clip was assigned. This skips
						// the first second of shengzi, or of the spoken line when that branch ran.
						gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1f;
						gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
						gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
						gameObject12.GetComponent<yinxiaoover_peiyin>().ren = ren;
						// The recorded animation name is putonggongji_laguai.
						gameObject12.GetComponent<yinxiaoover_peiyin>().animationname = "putonggongji_laguai";
					}
				}
				else if (ren.GetComponent<Animation>()["putonggongji_laguai"].time > 0.4f || ren.GetComponent<Animation>()["putonggongji_laguai"].time < 0.2f)
				{
					// Re-armed outside 0.2 to 0.4 on putonggongji_laguai.
					chufa = false;
				}
				break;
			}
			// Airborne counterpart of shengzi: kongzhong_laguai between 0.13 and 0.4 s, also
			// shengzi, also started one second in.
			case PersonAttack_nv2.Hero_Attack.shengzi_kong:
			{
				if (ren.GetComponent<Animation>()["kongzhong_laguai"].time > 0.13f && ren.GetComponent<Animation>()["kongzhong_laguai"].time < 0.4f && !chufa)
				{
					chufa = true;
					if (Random.Range(0, 10) < jilv)
					{
						GameObject gameObject13 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						if ((Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2) ? true : false)
						{
							gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shengzi;
							gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
						}
						else if (yinxiaoccold == null)
						{
							gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f + 0.3f;
							gameObject13.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
							yinxiaoccold = gameObject13;
							yinxiaoccold.GetComponent<yinxiaoover_peiyin>().ren = ren;
							// Spoken-line index 0 to 7.
							int num11 = Random.Range(0, 8);
							if (num11 == 0)
							{
								gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
							}
							else if (num11 == 1)
							{
								gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
							}
							else if (num11 == 2)
							{
								gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
							}
							else if (num11 == 3)
							{
								gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
							}
							else if (num11 == 4)
							{
								gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
							}
							else if (num11 == 5)
							{
								gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
							}
							else if (num11 == 6)
							{
								gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
							}
							else if (num11 == 7)
							{
								gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
							}
						}
						if (gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						// One-second start offset, the same as the ground version.
						gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1f;
						gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
						gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
						gameObject13.GetComponent<yinxiaoover_peiyin>().ren = ren;
						// The clone is tied to kongzhong_laguai.
						gameObject13.GetComponent<yinxiaoover_peiyin>().animationname = "kongzhong_laguai";
					}
				}
				else if (ren.GetComponent<Animation>()["kongzhong_laguai"].time > 0.4f || ren.GetComponent<Animation>()["kongzhong_laguai"].time < 0.13f)
				{
					// Clears the latch when kongzhong_laguai is outside 0.13 to 0.4.
					chufa = false;
				}
				break;
			}
			// dmshangtiao1 watches the kongzhongcaita clip between 0.28 and 0.48 s and plays
			// xiacai.
			case PersonAttack_nv2.Hero_Attack.dmshangtiao1:
			{
				if (ren.GetComponent<Animation>()["kongzhongcaita"].time > 0.28f && ren.GetComponent<Animation>()["kongzhongcaita"].time < 0.48f && !chufa)
				{
					chufa = true;
					if (Random.Range(0, 10) < jilv)
					{
						GameObject gameObject14 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						if ((Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2) ? true : false)
						{
							gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xiacai;
							gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
						}
						else if (yinxiaoccold == null)
						{
							gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f + 0.3f;
							gameObject14.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
							yinxiaoccold = gameObject14;
							yinxiaoccold.GetComponent<yinxiaoover_peiyin>().ren = ren;
							// Random spoken line, 0 to 7.
							int num12 = Random.Range(0, 8);
							if (num12 == 0)
							{
								gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
							}
							else if (num12 == 1)
							{
								gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
							}
							else if (num12 == 2)
							{
								gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
							}
							else if (num12 == 3)
							{
								gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
							}
							else if (num12 == 4)
							{
								gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
							}
							else if (num12 == 5)
							{
								gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
							}
							else if (num12 == 6)
							{
								gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
							}
							else if (num12 == 7)
							{
								gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
							}
						}
						if (gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						// Offset 0 and pitch 1 give an unshifted start.
						gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0f;
						gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
						gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
						gameObject14.GetComponent<yinxiaoover_peiyin>().ren = ren;
						// The recorded animation name is kongzhongcaita, the clip actually
						// sampled.
						gameObject14.GetComponent<yinxiaoover_peiyin>().animationname = "kongzhongcaita";
					}
				}
				else if (ren.GetComponent<Animation>()["kongzhongcaita"].time > 0.48f || ren.GetComponent<Animation>()["kongzhongcaita"].time < 0.28f)
				{
					// Re-armed when kongzhongcaita is outside 0.28 to 0.48.
					chufa = false;
				}
				break;
			}
			// dmshangtiao2 watches dimianshangti between 0.1 and 0.3 s and plays shangti.
			case PersonAttack_nv2.Hero_Attack.dmshangtiao2:
			{
				if (ren.GetComponent<Animation>()["dimianshangti"].time > 0.1f && ren.GetComponent<Animation>()["dimianshangti"].time < 0.3f && !chufa)
				{
					chufa = true;
					if (Random.Range(0, 10) < jilv)
					{
						GameObject gameObject15 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						if ((Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2) ? true : false)
						{
							gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shangti;
							gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
						}
						else if (yinxiaoccold == null)
						{
							gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f + 0.3f;
							gameObject15.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
							yinxiaoccold = gameObject15;
							yinxiaoccold.GetComponent<yinxiaoover_peiyin>().ren = ren;
							// Spoken-line index, 0 to 7.
							int num13 = Random.Range(0, 8);
							if (num13 == 0)
							{
								gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
							}
							else if (num13 == 1)
							{
								gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
							}
							else if (num13 == 2)
							{
								gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
							}
							else if (num13 == 3)
							{
								gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
							}
							else if (num13 == 4)
							{
								gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
							}
							else if (num13 == 5)
							{
								gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
							}
							else if (num13 == 6)
							{
								gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
							}
							else if (num13 == 7)
							{
								gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
							}
						}
						if (gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						// Playback starts 0.06 s into the clip rather than at 0.
						gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.06f;
						gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
						gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
						gameObject15.GetComponent<yinxiaoover_peiyin>().ren = ren;
						// The clone is tied to dimianshangti.
						gameObject15.GetComponent<yinxiaoover_peiyin>().animationname = "dimianshangti";
					}
				}
				else if (ren.GetComponent<Animation>()["dimianshangti"].time > 0.3f || ren.GetComponent<Animation>()["dimianshangti"].time < 0.1f)
				{
					// Clears chufa outside 0.1 to 0.3 on dimianshangti.
					chufa = false;
				}
				break;
			}
			// Two windows on the one dazhao clip share chufa. From 0.2 to 0.4 s it plays dazhao,
			// from 6.6 to 6.8 s it plays xiaopao. Neither window rolls or picks a spoken line, so
			// both fire on every pass.
			case PersonAttack_nv2.Hero_Attack.dazhao1_2:
			{
				if (ren.GetComponent<Animation>()["dazhao"].time > 0.2f && ren.GetComponent<Animation>()["dazhao"].time < 0.4f && !chufa)
				{
					chufa = true;
					// First window: the clone always carries dazhao.
					GameObject gameObject16 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = dazhao;
					if (gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					// Same source as the doubled lookups, reached with a single GetComponent; the
					// offset 0 plays from the start.
					gameObject16.GetComponent<AudioSource>().time = 0f;
					gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
					gameObject16.GetComponent<yinxiaoover_peiyin>().ren = ren;
					// Both windows report the animation name dazhao.
					gameObject16.GetComponent<yinxiaoover_peiyin>().animationname = "dazhao";
				}
				else if (ren.GetComponent<Animation>()["dazhao"].time > 6.6f && ren.GetComponent<Animation>()["dazhao"].time < 6.8f && !chufa)
				{
					// This window fires only if chufa was cleared after the first one, which the
					// reset branch does for any frame sampled between 0.4 and 6.6 s.
					chufa = true;
					GameObject gameObject17 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					// Second window: xiaopao, with no offset or pitch assignment.
					gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xiaopao;
					if (gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.5f;
					gameObject17.GetComponent<yinxiaoover_peiyin>().ren = ren;
					// The clone is linked to the same dazhao clip as the first window.
					gameObject17.GetComponent<yinxiaoover_peiyin>().animationname = "dazhao";
				}
				else if (ren.GetComponent<Animation>()["dazhao"].time < 0.2f || (ren.GetComponent<Animation>()["dazhao"].time > 0.4f && ren.GetComponent<Animation>()["dazhao"].time < 6.6f) || (ren.GetComponent<Animation>()["dazhao"].time > 6.8f && true))
				{
					// Re-armed before 0.2, between the two windows, or after 6.8 s. Example: 0.3
					// fires dazhao, 3.0 clears, 6.7 fires xiaopao, 7.0 clears again.
					chufa = false;
				}
				break;
			}
			}
		}
		else if (ren.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.hit)
		{
			// On a hit only the own AudioSource is stopped; clones already spawned keep playing.
			base.gameObject.GetComponent<AudioSource>().Stop();
			// Clearing the latch lets a window fire as soon as the next attack's clip enters it,
			// without waiting for its time to leave a window first.
			chufa = false;
		}
	}
}
