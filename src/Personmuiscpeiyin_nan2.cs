/*
 * Plays one character's sound effects and combat voice lines by polling that character's animation
 * every frame. Update reads the action state from the PersonAnimation_nan2 and PersonAttack_nan2
 * components on ren. For the matching animation it waits until that clip's playback time enters a
 * short window. It then spawns a copy of the yinxiao prefab, gives it a clip, volume and start
 * offset, plays it, and passes it ren and the animation name. A single chufa flag, shared by every
 * branch, lets each window fire once and is cleared when the time leaves the window. Start loads
 * the eight voice clips that Update picks from, and the object's own AudioSource is only
 * re-pitched or stopped here.
 */
using UnityEngine;

/// <summary>
/// Update fetches several components with GetComponent every frame and never checks them for null,
/// so ren, the yinxiao prefab and this object must all carry the components used below, or Update
/// throws.
/// </summary>
public class Personmuiscpeiyin_nan2 : MonoBehaviour
{
	/// <summary>
	/// Prefab cloned once per triggered sound. Each clone must have an AudioSource and a
	/// yinxiaoover_peiyin component, because both are read from it straight after Instantiate. The
	/// clones are not tracked or destroyed in this class.
	/// </summary>
	public GameObject yinxiao;
	/// <summary>
	/// Character whose state drives this script. It must carry caozuo_nan2, PersonAnimation_nan2,
	/// PersonAttack_nan2 and Animation. It is also handed to every spawned clone together with the
	/// name of the animation that triggered it.
	/// </summary>
	public GameObject ren;
	/// <summary>
	/// One-shot latch shared by all branches of Update. It is set when a window fires and cleared
	/// only when the current branch sees its animation time outside that window, or on the hit
	/// state. Because one flag serves every attack, a new attack can only fire after its own branch
	/// has cleared the flag. Each window's lower bound is above zero, so an animation that starts
	/// at time 0 clears it on its first polled frame.
	/// </summary>
	private bool chufa;
	/// <summary>
	/// Inspector-assigned effect clips. The branches below play each one from a fixed start offset
	/// rather than from its beginning.
	/// </summary>
	public AudioClip putonggongji1;
	public AudioClip putonggongji2;
	public AudioClip putonggongji3;
	public AudioClip putongbbianzhao1;
	public AudioClip putongbbianzhao2;
	public AudioClip putongbbianzhao3;
	public AudioClip putongbbianzhao4;
	public AudioClip putongbbianzhao5;
	public AudioClip putongbbianzhao6;
	public AudioClip huali2;
	public AudioClip duoshan;
	public AudioClip qishou2;
	public AudioClip pinggou;
	public AudioClip shangtiao;
	public AudioClip xiapi;
	public AudioClip dazhao1;
	public AudioClip dazhao2;
	public AudioClip dazhao3;
	public AudioClip zhongji;
	/// <summary>
	/// zhongjixuli, run and chongfeng are not played in this class; they are only compared with the
	/// own AudioSource's current clip at the end of Update, to stop that source when the matching
	/// animation has ended.
	/// </summary>
	public AudioClip zhongjixuli;
	public AudioClip kzgongji1;
	public AudioClip kzgongji2;
	public AudioClip run;
	public AudioClip chongfeng;
	public AudioClip jump;
	public AudioClip luodi;
	public AudioClip fangyu;
	public AudioClip dazhao;
	/// <summary>
	/// Combat voice lines. They are private and filled in Start, so the Inspector cannot set them.
	/// If a resource is missing or is not an AudioClip, the "as" cast leaves the field null and
	/// that voice line plays nothing.
	/// </summary>
	private AudioClip zhandoushuohua1;
	private AudioClip zhandoushuohua2;
	private AudioClip zhandoushuohua3;
	private AudioClip zhandoushuohua4;
	private AudioClip zhandoushuohua5;
	private AudioClip zhandoushuohua6;
	private AudioClip zhandoushuohua7;
	private AudioClip zhandoushuohua8;
	/// <summary>
	/// Chance out of ten that a rolled attack makes any sound: Random.Range(0, 10) &lt; 3 is true
	/// for 0, 1 and 2, so 30% of window hits spawn a clone.
	/// </summary>
	private int jilv = 3;
	/// <summary>
	/// Threshold out of ten for the effect clip over a voice line: rolls 0 to 6 (70%) keep the
	/// effect and 7 to 9 (30%) pick a voice line. The voice line is only possible while
	/// maincc.gamenum is 2.
	/// </summary>
	private int jilvtalk = 7;

	/// <summary>
	/// Loads the eight voice clips once, before the first Update, so the talk branches below have
	/// clips to pick from.
	/// </summary>
	private void Start()
	{
		// Paths are relative to a Resources folder and carry no file extension, as Resources.Load
		// requires.
		zhandoushuohua1 = Resources.Load("peiyin/nan2/zhandou1") as AudioClip;
		zhandoushuohua2 = Resources.Load("peiyin/nan2/zhandou2") as AudioClip;
		zhandoushuohua3 = Resources.Load("peiyin/nan2/zhandou3") as AudioClip;
		zhandoushuohua4 = Resources.Load("peiyin/nan2/zhandou4") as AudioClip;
		zhandoushuohua5 = Resources.Load("peiyin/nan2/zhandou5") as AudioClip;
		zhandoushuohua6 = Resources.Load("peiyin/nan2/zhandou6") as AudioClip;
		zhandoushuohua7 = Resources.Load("peiyin/nan2/zhandou7") as AudioClip;
		zhandoushuohua8 = Resources.Load("peiyin/nan2/zhandou8") as AudioClip;
	}

	/// <summary>
	/// Runs every frame. It branches first on the character's animation state and, during an
	/// attack, on the attack kind; each case polls one named animation's time. After the branches
	/// it always runs the three stop checks at the bottom, as long as the early return was not
	/// taken.
	/// </summary>
	private void Update()
	{
		// While caozuo_nan2 on ren is disabled, nothing here runs, not even the stop checks at the
		// end. Any sound already playing on the own AudioSource keeps playing, and chufa keeps
		// whatever value it had.
		if (!ren.GetComponent<caozuo_nan2>().enabled)
		{
			return;
		}
		// Attack branch. The sounds are timed against the animation clips named in each case, so
		// renaming or retiming those clips means updating the strings and windows here as well.
		if (ren.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.attack)
		{
			// Only during attacks does the own AudioSource follow the game's time scale: at
			// Time.timeScale 0.5 its pitch becomes 0.5, so its sound slows with the action.
			// Outside attacks the last value set stays in place.
			gameObject.GetComponent<AudioSource>().pitch = Time.timeScale;
			// Attack kinds with no case here make no sound and leave chufa unchanged, so a latch
			// set by the previous attack stays set until some branch clears it.
			switch (ren.GetComponent<PersonAttack_nan2>().state)
			{
			// dazhao1_4 always spawns a sound when its window fires; there is no chance roll and
			// no voice line.
			case PersonAttack_nan2.Hero_Attack.dazhao1_4:
				// The window is 0.5 s to 0.7 s into dazhao2new, with both ends exclusive. Update
				// is polled per frame, so a frame longer than the 0.2 s window could step over it
				// and skip the sound for that pass.
				if (ren.GetComponent<Animation>()["dazhao2new"].time > 0.5f && ren.GetComponent<Animation>()["dazhao2new"].time < 0.7f && !chufa)
				{
					chufa = true;
					GameObject sound = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					// The volume comes from the shared zhuangtai.yinxiao setting, which is read at
					// spawn time. Changing that setting later does not alter clones already
					// playing.
					sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao;
					sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = dazhao;
					if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					// The clone's pitch is set to 1, so this clip plays at normal speed whatever
					// the time scale, unlike the own AudioSource.
					sound.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
					// Gives the clone the character and the animation name it was triggered by.
					// Each branch passes the same string it polls, so the two must stay in step.
					sound.GetComponent<yinxiaoover_peiyin>().ren = ren;
					sound.GetComponent<yinxiaoover_peiyin>().animationname = "dazhao2new";
				}
				else if (ren.GetComponent<Animation>()["dazhao2new"].time < 0.5f || ren.GetComponent<Animation>()["dazhao2new"].time > 0.7f)
				{
					chufa = false;
				}
				break;
			// attack2: the window is 1.0 s to 1.2 s into putonggongji02. A hit first rolls jilv
			// (30%), then picks between the effect clip and a voice line.
			case PersonAttack_nan2.Hero_Attack.attack2:
				if (ren.GetComponent<Animation>()["putonggongji02"].time > 1f && ren.GetComponent<Animation>()["putonggongji02"].time < 1.2f && !chufa)
				{
					// The latch is set before the chance roll, so a failed roll still uses up this
					// window. The sound is skipped for this pass of the animation rather than
					// retried on the next frame.
					chufa = true;
					// Random.Range with int arguments excludes the maximum, so this draws 0 to 9.
					if (Random.Range(0, 10) < jilv)
					{
						// The clone is placed at this object's position and rotation, not at
						// ren's.
						GameObject sound = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						// Random.Range is evaluated first, so the draw happens even when gamenum
						// is not 2. Outside game number 2 the effect clip is always used. In game
						// number 2 a voice line needs the roll to fail, so the total voice chance
						// per window is 0.3 × 0.3 = 9%.
						if (Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2)
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji2;
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
							// Sets the playback position to 2.3 s into putonggongji2 before Play,
							// so only the later part of that clip is heard.
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.3f;
						}
						else
						{
							// Voice lines get 0.3 added to the effect volume; for example a
							// zhuangtai.yinxiao of 0.5 gives 0.8.
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.3f;
							// Marks the clone as carrying a voice line rather than an effect. This
							// flag is only set on the voice path.
							sound.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
							// The int overload excludes 8, so the index is 0 to 7 and matches the
							// eight cases below one for one; no default case is needed.
							int talkIndex = Random.Range(0, 8);
							switch (talkIndex)
							{
							case 0:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
								break;
							case 1:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
								break;
							case 2:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
								break;
							case 3:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
								break;
							case 4:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
								break;
							case 5:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
								break;
							case 6:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
								break;
							case 7:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
								break;
							}
						}
						// Stops the clone's source if it is already playing, so the Play call
						// below starts a new playback with the clip and offset just set.
						if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						// The animation name handed over here is putonggongji02, the same
						// animation this case polls.
						sound.GetComponent<yinxiaoover_peiyin>().ren = ren;
						sound.GetComponent<yinxiaoover_peiyin>().animationname = "putonggongji02";
					}
				}
				else if (ren.GetComponent<Animation>()["putonggongji02"].time > 1.2f || ren.GetComponent<Animation>()["putonggongji02"].time < 1f)
				{
					chufa = false;
				}
				break;
			// attack3: the window is 0.3 s to 0.5 s into putonggongji03, with the same 30% roll
			// and the same effect-or-voice choice as attack2.
			case PersonAttack_nan2.Hero_Attack.attack3:
				if (ren.GetComponent<Animation>()["putonggongji03"].time > 0.3f && ren.GetComponent<Animation>()["putonggongji03"].time < 0.5f && !chufa)
				{
					chufa = true;
					if (Random.Range(0, 10) < jilv)
					{
						GameObject sound = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						if (Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2)
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji3;
							// Plays putonggongji3 from 3.2 s in. zhongjie below reuses this clip
							// and offset.
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 3.2f;
						}
						else
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.3f;
							sound.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
							int talkIndex = Random.Range(0, 8);
							switch (talkIndex)
							{
							case 0:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
								break;
							case 1:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
								break;
							case 2:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
								break;
							case 3:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
								break;
							case 4:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
								break;
							case 5:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
								break;
							case 6:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
								break;
							case 7:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
								break;
							}
						}
						if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						sound.GetComponent<yinxiaoover_peiyin>().ren = ren;
						sound.GetComponent<yinxiaoover_peiyin>().animationname = "putonggongji03";
					}
				}
				else if (ren.GetComponent<Animation>()["putonggongji03"].time > 0.5f || ren.GetComponent<Animation>()["putonggongji03"].time < 0.3f)
				{
					// Clears the latch when putonggongji03's time is outside 0.3 to 0.5.
					chufa = false;
				}
				break;
			// zhongjie: the window is 1.58 s to 2.0 s into zhongjieji_dimian. At 0.42 s it is
			// wider than most windows here.
			case PersonAttack_nan2.Hero_Attack.zhongjie:
				if (ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 1.58f && ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 2f && !chufa)
				{
					chufa = true;
					// This case uses a literal 7 instead of jilv, so it spawns on 70% of window
					// hits rather than 30%. Changing jilv does not affect it.
					if (Random.Range(0, 10) < 7)
					{
						GameObject sound = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						if (Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2)
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
							// Same clip and 3.2 s offset as attack3, so these two attacks sound
							// alike when the effect path is chosen.
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putonggongji3;
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 3.2f;
						}
						else
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.3f;
							sound.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
							int talkIndex = Random.Range(0, 8);
							switch (talkIndex)
							{
							case 0:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
								break;
							case 1:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
								break;
							case 2:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
								break;
							case 3:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
								break;
							case 4:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
								break;
							case 5:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
								break;
							case 6:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
								break;
							case 7:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
								break;
							}
						}
						if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						sound.GetComponent<yinxiaoover_peiyin>().ren = ren;
						// The animation name handed to the clone is zhongjieji_dimian, matching
						// the animation polled above.
						sound.GetComponent<yinxiaoover_peiyin>().animationname = "zhongjieji_dimian";
					}
				}
				else if (ren.GetComponent<Animation>()["zhongjieji_dimian"].time > 2f || ren.GetComponent<Animation>()["zhongjieji_dimian"].time < 1.58f)
				{
					// Clears the latch when zhongjieji_dimian's time is outside 1.58 to 2.0.
					chufa = false;
				}
				break;
			// attack5: the window is 0.1 s to 0.3 s into fanji. There is no jilv roll, so every
			// window hit spawns a clone.
			case PersonAttack_nan2.Hero_Attack.attack5:
				if (ren.GetComponent<Animation>()["fanji"].time > 0.1f && ren.GetComponent<Animation>()["fanji"].time < 0.3f && !chufa)
				{
					chufa = true;
					GameObject sound = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					if (Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2)
					{
						// The effect path reuses the fangyu clip from 0.6 s in.
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = fangyu;
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.6f;
					}
					else
					{
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.3f;
						sound.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
						int talkIndex = Random.Range(0, 8);
						switch (talkIndex)
						{
						case 0:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
							break;
						case 1:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
							break;
						case 2:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
							break;
						case 3:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
							break;
						case 4:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
							break;
						case 5:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
							break;
						case 6:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
							break;
						case 7:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
							break;
						}
					}
					if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					sound.GetComponent<yinxiaoover_peiyin>().ren = ren;
					sound.GetComponent<yinxiaoover_peiyin>().animationname = "fanji";
				}
				else if (ren.GetComponent<Animation>()["fanji"].time < 0.1f || ren.GetComponent<Animation>()["fanji"].time > 0.3f)
				{
					// Clears the latch when fanji's time is outside 0.1 to 0.3.
					chufa = false;
				}
				break;
			// dmhuali1: the window is 0.2 s to 0.5 s into dimianhualijineng1, with the 30% roll.
			// The effect path plays putongbbianzhao1 from 2.4 s.
			case PersonAttack_nan2.Hero_Attack.dmhuali1:
				if (ren.GetComponent<Animation>()["dimianhualijineng1"].time > 0.2f && ren.GetComponent<Animation>()["dimianhualijineng1"].time < 0.5f && !chufa)
				{
					chufa = true;
					if (Random.Range(0, 10) < jilv)
					{
						GameObject sound = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						if (Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2)
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = putongbbianzhao1;
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.4f;
						}
						else
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.3f;
							sound.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
							int talkIndex = Random.Range(0, 8);
							switch (talkIndex)
							{
							case 0:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
								break;
							case 1:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
								break;
							case 2:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
								break;
							case 3:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
								break;
							case 4:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
								break;
							case 5:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
								break;
							case 6:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
								break;
							case 7:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
								break;
							}
						}
						if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						sound.GetComponent<yinxiaoover_peiyin>().ren = ren;
						sound.GetComponent<yinxiaoover_peiyin>().animationname = "dimianhualijineng1";
					}
				}
				else if (ren.GetComponent<Animation>()["dimianhualijineng1"].time < 0.2f || ren.GetComponent<Animation>()["dimianhualijineng1"].time > 0.5f)
				{
					// Clears the latch when dimianhualijineng1's time is outside 0.2 to 0.5.
					chufa = false;
				}
				break;
			// dmhuali2: the window is 0.1 s to 0.3 s into dimianhuali2, with the 30% roll. The
			// effect path plays huali2 from 1.0 s.
			case PersonAttack_nan2.Hero_Attack.dmhuali2:
				if (ren.GetComponent<Animation>()["dimianhuali2"].time > 0.1f && ren.GetComponent<Animation>()["dimianhuali2"].time < 0.3f && !chufa)
				{
					chufa = true;
					if (Random.Range(0, 10) < jilv)
					{
						GameObject sound = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						if (Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2)
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = huali2;
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1f;
						}
						else
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.3f;
							sound.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
							int talkIndex = Random.Range(0, 8);
							switch (talkIndex)
							{
							case 0:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
								break;
							case 1:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
								break;
							case 2:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
								break;
							case 3:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
								break;
							case 4:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
								break;
							case 5:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
								break;
							case 6:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
								break;
							case 7:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
								break;
							}
						}
						if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						sound.GetComponent<yinxiaoover_peiyin>().ren = ren;
						sound.GetComponent<yinxiaoover_peiyin>().animationname = "dimianhuali2";
					}
				}
				else if (ren.GetComponent<Animation>()["dimianhuali2"].time > 0.3f || ren.GetComponent<Animation>()["dimianhuali2"].time < 0.1f)
				{
					// Clears the latch when dimianhuali2's time is outside 0.1 to 0.3.
					chufa = false;
				}
				break;
			// qishou2: the window is 0.3 s to 0.5 s into dimianqishou, with the 30% roll. The
			// effect path plays the qishou2 clip from 2.4 s.
			case PersonAttack_nan2.Hero_Attack.qishou2:
				if (ren.GetComponent<Animation>()["dimianqishou"].time > 0.3f && ren.GetComponent<Animation>()["dimianqishou"].time < 0.5f && !chufa)
				{
					chufa = true;
					if (Random.Range(0, 10) < jilv)
					{
						GameObject sound = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						if (Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2)
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = qishou2;
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.4f;
						}
						else
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.3f;
							sound.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
							int talkIndex = Random.Range(0, 8);
							switch (talkIndex)
							{
							case 0:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
								break;
							case 1:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
								break;
							case 2:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
								break;
							case 3:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
								break;
							case 4:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
								break;
							case 5:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
								break;
							case 6:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
								break;
							case 7:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
								break;
							}
						}
						if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						sound.GetComponent<yinxiaoover_peiyin>().ren = ren;
						sound.GetComponent<yinxiaoover_peiyin>().animationname = "dimianqishou";
					}
				}
				else if (ren.GetComponent<Animation>()["dimianqishou"].time > 0.5f || ren.GetComponent<Animation>()["dimianqishou"].time < 0.3f)
				{
					// Clears the latch when dimianqishou's time is outside 0.3 to 0.5.
					chufa = false;
				}
				break;
			// dmyuancheng_yuandi polls the pinggou animation from 0.1 s to 0.3 s, with the 30%
			// roll. The effect path plays the pinggou clip from 1.2 s.
			case PersonAttack_nan2.Hero_Attack.dmyuancheng_yuandi:
				if (ren.GetComponent<Animation>()["pinggou"].time > 0.1f && ren.GetComponent<Animation>()["pinggou"].time < 0.3f && !chufa)
				{
					chufa = true;
					if (Random.Range(0, 10) < jilv)
					{
						GameObject sound = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						if (Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2)
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = pinggou;
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.2f;
						}
						else
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.3f;
							sound.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
							int talkIndex = Random.Range(0, 8);
							switch (talkIndex)
							{
							case 0:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
								break;
							case 1:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
								break;
							case 2:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
								break;
							case 3:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
								break;
							case 4:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
								break;
							case 5:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
								break;
							case 6:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
								break;
							case 7:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
								break;
							}
						}
						if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						sound.GetComponent<yinxiaoover_peiyin>().ren = ren;
						sound.GetComponent<yinxiaoover_peiyin>().animationname = "pinggou";
					}
				}
				else if (ren.GetComponent<Animation>()["pinggou"].time > 0.3f || ren.GetComponent<Animation>()["pinggou"].time < 0.1f)
				{
					// Clears the latch when pinggou's time is outside 0.1 to 0.3.
					chufa = false;
				}
				break;
			// dmzhongji polls dimianshangtiao from 0.5 s to 0.7 s, with the 30% roll. The effect
			// path plays shangtiao from 1.0 s.
			case PersonAttack_nan2.Hero_Attack.dmzhongji:
				if (ren.GetComponent<Animation>()["dimianshangtiao"].time > 0.5f && ren.GetComponent<Animation>()["dimianshangtiao"].time < 0.7f && !chufa)
				{
					chufa = true;
					if (Random.Range(0, 10) < jilv)
					{
						GameObject sound = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						if (Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2)
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = shangtiao;
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1f;
						}
						else
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.3f;
							sound.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
							int talkIndex = Random.Range(0, 8);
							switch (talkIndex)
							{
							case 0:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
								break;
							case 1:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
								break;
							case 2:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
								break;
							case 3:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
								break;
							case 4:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
								break;
							case 5:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
								break;
							case 6:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
								break;
							case 7:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
								break;
							}
						}
						if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						sound.GetComponent<yinxiaoover_peiyin>().ren = ren;
						sound.GetComponent<yinxiaoover_peiyin>().animationname = "dimianshangtiao";
					}
				}
				else if (ren.GetComponent<Animation>()["dimianshangtiao"].time > 0.7f || ren.GetComponent<Animation>()["dimianshangtiao"].time < 0.5f)
				{
					// Clears the latch when dimianshangtiao's time is outside 0.5 to 0.7.
					chufa = false;
				}
				break;
			// dazhao1_3: the window is 0.1 s to 0.3 s into dazhao3. There is no chance roll, so
			// every hit spawns. Unlike dazhao1_4, it can still swap in a voice line and does not
			// force the clone's pitch to 1.
			case PersonAttack_nan2.Hero_Attack.dazhao1_3:
				if (ren.GetComponent<Animation>()["dazhao3"].time > 0.1f && ren.GetComponent<Animation>()["dazhao3"].time < 0.3f && !chufa)
				{
					chufa = true;
					GameObject sound = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					if (Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2)
					{
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = dazhao3;
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
						// Starts dazhao3 6.3 s in, the deepest offset used here. If the clip is
						// shorter than that, the effect path has nothing left to play.
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 6.3f;
					}
					else
					{
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.3f;
						sound.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
						int talkIndex = Random.Range(0, 8);
						switch (talkIndex)
						{
						case 0:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
							break;
						case 1:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
							break;
						case 2:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
							break;
						case 3:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
							break;
						case 4:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
							break;
						case 5:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
							break;
						case 6:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
							break;
						case 7:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
							break;
						}
					}
					if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					sound.GetComponent<yinxiaoover_peiyin>().ren = ren;
					sound.GetComponent<yinxiaoover_peiyin>().animationname = "dazhao3";
				}
				else if (ren.GetComponent<Animation>()["dazhao3"].time > 0.3f || ren.GetComponent<Animation>()["dazhao3"].time < 0.1f)
				{
					// Clears the latch when dazhao3's time is outside 0.1 to 0.3.
					chufa = false;
				}
				break;
			// kongattack2 polls kongzhongputong2 from 0.3 s to 0.5 s, with the 30% roll. The
			// effect path plays kzgongji2 from 2.3 s.
			case PersonAttack_nan2.Hero_Attack.kongattack2:
				if (ren.GetComponent<Animation>()["kongzhongputong2"].time > 0.3f && ren.GetComponent<Animation>()["kongzhongputong2"].time < 0.5f && !chufa)
				{
					chufa = true;
					if (Random.Range(0, 10) < jilv)
					{
						GameObject sound = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						if (Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2)
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = kzgongji2;
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.3f;
						}
						else
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.3f;
							sound.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
							int talkIndex = Random.Range(0, 8);
							switch (talkIndex)
							{
							case 0:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
								break;
							case 1:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
								break;
							case 2:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
								break;
							case 3:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
								break;
							case 4:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
								break;
							case 5:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
								break;
							case 6:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
								break;
							case 7:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
								break;
							}
						}
						if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						sound.GetComponent<yinxiaoover_peiyin>().ren = ren;
						sound.GetComponent<yinxiaoover_peiyin>().animationname = "kongzhongputong2";
					}
				}
				else if (ren.GetComponent<Animation>()["kongzhongputong2"].time > 0.5f || ren.GetComponent<Animation>()["kongzhongputong2"].time < 0.3f)
				{
					// Clears the latch when kongzhongputong2's time is outside 0.3 to 0.5.
					chufa = false;
				}
				break;
			// dmzhongji3 polls dimianzhongji1-3 from 0.1 s to 0.3 s, with the 30% roll. The effect
			// path plays zhongji from 2.1 s.
			case PersonAttack_nan2.Hero_Attack.dmzhongji3:
				if (ren.GetComponent<Animation>()["dimianzhongji1-3"].time > 0.1f && ren.GetComponent<Animation>()["dimianzhongji1-3"].time < 0.3f && !chufa)
				{
					chufa = true;
					if (Random.Range(0, 10) < jilv)
					{
						GameObject sound = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						if (Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2)
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhongji;
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.1f;
						}
						else
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.3f;
							sound.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
							int talkIndex = Random.Range(0, 8);
							switch (talkIndex)
							{
							case 0:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
								break;
							case 1:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
								break;
							case 2:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
								break;
							case 3:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
								break;
							case 4:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
								break;
							case 5:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
								break;
							case 6:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
								break;
							case 7:
								sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
								break;
							}
						}
						if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						sound.GetComponent<yinxiaoover_peiyin>().ren = ren;
						sound.GetComponent<yinxiaoover_peiyin>().animationname = "dimianzhongji1-3";
					}
				}
				else if (ren.GetComponent<Animation>()["dimianzhongji1-3"].time > 0.3f || ren.GetComponent<Animation>()["dimianzhongji1-3"].time < 0.1f)
				{
					// Clears the latch when dimianzhongji1-3's time is outside 0.1 to 0.3.
					chufa = false;
				}
				break;
			// zhengtuo: the window is 0.4 s to 0.6 s into zhengtuo. There is no chance roll, and
			// the effect path uses the same zhongji clip and 2.1 s offset as dmzhongji3.
			case PersonAttack_nan2.Hero_Attack.zhengtuo:
				if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.4f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.6f && !chufa)
				{
					chufa = true;
					GameObject sound = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					if (Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2)
					{
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhongji;
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.1f;
					}
					else
					{
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.3f;
						sound.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
						int talkIndex = Random.Range(0, 8);
						switch (talkIndex)
						{
						case 0:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
							break;
						case 1:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
							break;
						case 2:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
							break;
						case 3:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
							break;
						case 4:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
							break;
						case 5:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
							break;
						case 6:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
							break;
						case 7:
							sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
							break;
						}
					}
					if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					sound.GetComponent<yinxiaoover_peiyin>().ren = ren;
					sound.GetComponent<yinxiaoover_peiyin>().animationname = "zhengtuo";
				}
				else if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.6f || ren.GetComponent<Animation>()["zhengtuo"].time < 0.4f)
				{
					// Clears the latch when zhengtuo's time is outside 0.4 to 0.6.
					chufa = false;
				}
				break;
			}
		}
		else if (ren.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.xiapiluodi)
		{
			// This branch handles the xiapiluodi state, outside the attack switch: the window is
			// 0.06 s to 0.3 s into kongzhongxiapi_3. There is no chance roll, and the effect path
			// plays xiapi from 2.0 s. It shares chufa with the attack cases.
			if (ren.GetComponent<Animation>()["kongzhongxiapi_3"].time > 0.06f && ren.GetComponent<Animation>()["kongzhongxiapi_3"].time < 0.3f && !chufa)
			{
				chufa = true;
				GameObject sound = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
				if (Random.Range(0, 10) < jilvtalk || maincc.gamenum != 2)
				{
					sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xiapi;
					sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
					sound.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2f;
				}
				else
				{
					sound.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f + 0.3f;
					sound.GetComponent<yinxiaoover_peiyin>().zhandoupeiyin = true;
					int talkIndex = Random.Range(0, 8);
					switch (talkIndex)
					{
					case 0:
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua1;
						break;
					case 1:
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua2;
						break;
					case 2:
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua3;
						break;
					case 3:
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua4;
						break;
					case 4:
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua5;
						break;
					case 5:
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua6;
						break;
					case 6:
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua7;
						break;
					case 7:
						sound.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhandoushuohua8;
						break;
					}
				}
				if (sound.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
				{
					sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
				}
				sound.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
				sound.GetComponent<yinxiaoover_peiyin>().ren = ren;
				sound.GetComponent<yinxiaoover_peiyin>().animationname = "kongzhongxiapi_3";
			}
			else if (ren.GetComponent<Animation>()["kongzhongxiapi_3"].time > 0.3f || ren.GetComponent<Animation>()["kongzhongxiapi_3"].time < 0.06f)
			{
				// Clears the latch when kongzhongxiapi_3's time is outside 0.06 to 0.3.
				chufa = false;
			}
		}
		else if (ren.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.run && ren.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.chongfeng && ren.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.hit)
		{
			// Reached only in the hit state, since the run and chongfeng tests cannot fail once
			// the state equals hit. It stops the own AudioSource and clears chufa, so the next
			// attack window can fire straight away. Clones already spawned keep playing.
			gameObject.GetComponent<AudioSource>().Stop();
			chufa = false;
		}
		// These three checks run every frame after the state branches, whatever the state. Each
		// one stops the own AudioSource when it holds the named clip but the matching animation on
		// ren is no longer playing.
		if (!ren.GetComponent<Animation>().IsPlaying("dimianzhongji1-xuli") && gameObject.GetComponent<AudioSource>().clip == zhongjixuli)
		{
			gameObject.GetComponent<AudioSource>().Stop();
		}
		// Stops the run clip as soon as the run animation ends, whatever state the character has
		// moved to.
		if (!ren.GetComponent<Animation>().IsPlaying("run") && gameObject.GetComponent<AudioSource>().clip == run)
		{
			gameObject.GetComponent<AudioSource>().Stop();
		}
		// Same rule for chongfeng: the clip is stopped once the chongfeng animation is not
		// playing.
		if (!ren.GetComponent<Animation>().IsPlaying("chongfeng") && gameObject.GetComponent<AudioSource>().clip == chongfeng)
		{
			gameObject.GetComponent<AudioSource>().Stop();
		}
	}
}
