/*
 * Plays combat sounds for the character in ren. Each sound is a clone of the yinxiao prefab,
 * placed at this object's position, with its AudioSource set up when a cue fires. Update does
 * nothing unless ren's FlAnimation is in the attack state, and then it checks two kinds of cue.
 * The first is the rising edge of the BoxCollider on FlAttack.wuqi: it plays a random clip from
 * suijiqiang for the basic attack states, plus a voice clip from peiyin or from the peiyin_mod set
 * that Start may load, limited by peiyinjiange. The second is a per-state time window on a named
 * Animation clip, latched by chufa so that each window fires once per pass. Every clone gets ren
 * in its yinxiaoover component, and all but the voice clones also get the name of the clip that
 * triggered them.
 */
using UnityEngine;

public class Flmuisc : MonoBehaviour
{
	/// <summary>
	/// Prefab cloned for every sound. Each clone is asked for an AudioSource and a yinxiaoover
	/// right after Instantiate, with no null check, so the prefab must carry both components.
	/// </summary>
	public GameObject yinxiao;

	/// <summary>
	/// Object whose FlAnimation, FlAttack and Animation components drive every cue, and all three
	/// are read each frame. FlAttack.wuqi must have a BoxCollider. The Animation must contain every
	/// clip name looked up in Update, because the indexer gives no state for a missing name and
	/// reading its time then throws.
	/// </summary>
	public GameObject ren;

	/// <summary>
	/// Latch shared by all the animation-window cues in the switch. A window sets it when it fires,
	/// and it is cleared only once the clip time is seen outside that state's windows, so a window
	/// lasting several frames plays its sounds once. Because one flag serves every state, a state
	/// change while it is set carries over to the next state's checks.
	/// </summary>
	private bool chufa;

	/// <summary>
	/// The single clips below are played by fixed cues in the switch in Update. The
	/// AudioSource.time offsets set there are seconds into these particular clips, so a replacement
	/// clip must be long enough for its offset to land inside it.
	/// </summary>
	public AudioClip puji3_qiang;

	public AudioClip bing_fangli;

	public AudioClip tingdun1_3_qiang;

	public AudioClip xuligongji_fangli1;

	public AudioClip xuligongji_fangli;

	public AudioClip miss;

	public AudioClip zhengtuo;

	public AudioClip zhouyinqishou;

	public AudioClip dazhaobiang;

	public AudioClip puji4_qiang;

	/// <summary>
	/// Edge detector for the weapon collider. It is set on the first frame the BoxCollider is seen
	/// enabled, and cleared on a frame where the collider is seen disabled while still in the
	/// attack state. So one enable period gives one swing sound and at most one voice. Nothing
	/// clears it outside the attack state.
	/// </summary>
	private bool chufa_pengzhuang;

	/// <summary>
	/// Pool for the swing sound. One entry is chosen uniformly with Random.Range(0, Length), which
	/// excludes the upper bound. The pool must not be empty: Random.Range(0, 0) returns 0, and
	/// indexing an empty array throws.
	/// </summary>
	public AudioClip[] suijiqiang;

	/// <summary>
	/// Default voice pool, indexed the same way and with the same non-empty rule. It is read on
	/// every voice cue, even when peiyin_mod then replaces the choice.
	/// </summary>
	public AudioClip[] peiyin;

	/// <summary>
	/// Five optional replacement voices loaded in Start. Update uses them only when all five slots
	/// are non-null, and otherwise stays on peiyin.
	/// </summary>
	private AudioClip[] peiyin_mod;

	/// <summary>
	/// Voice throttle; 0 means a voice may play. A voice sets it to 0.1. From then on it grows by
	/// Time.deltaTime only on frames where the weapon collider is enabled, and it returns to 0 once
	/// it passes 1. That gives about 0.9 s of collider-enabled time between voices. At a steady 60
	/// fps, 0.1 + 54 × (1/60) reaches 1 but the test needs more than 1, so it takes about 55 such
	/// frames. Time spent with the collider off, or outside the attack state, does not count.
	/// </summary>
	private float peiyinjiange;

	/// <summary>
	/// Allocates a new five-slot peiyin_mod on every start, so the slots stay null unless the
	/// branch below fills them. Update relies on that length when it picks a random slot.
	/// </summary>
	private void Start()
	{
		peiyin_mod = new AudioClip[5];
		// Loads replacement voices only when zhuangtai.mod is set and entry 63 of
		// ralretix.WorkshopHelp.ArrWeapon tests true. That entry is then cast with as to
		// GameObject and must carry a ralretix.AudioContainer whose audioClips holds at least five
		// entries, or the lookups below fail.
		if (zhuangtai.mod && (bool)ralretix.WorkshopHelp.ArrWeapon[63])
		{
			// Slots 0 to 4 copy audioClips 0 to 4 in order. Any clip that comes back null keeps
			// Update on the default peiyin pool, because Update requires all five slots.
			peiyin_mod[0] = (ralretix.WorkshopHelp.ArrWeapon[63] as GameObject).GetComponent<ralretix.AudioContainer>().audioClips[0];
			peiyin_mod[1] = (ralretix.WorkshopHelp.ArrWeapon[63] as GameObject).GetComponent<ralretix.AudioContainer>().audioClips[1];
			peiyin_mod[2] = (ralretix.WorkshopHelp.ArrWeapon[63] as GameObject).GetComponent<ralretix.AudioContainer>().audioClips[2];
			peiyin_mod[3] = (ralretix.WorkshopHelp.ArrWeapon[63] as GameObject).GetComponent<ralretix.AudioContainer>().audioClips[3];
			peiyin_mod[4] = (ralretix.WorkshopHelp.ArrWeapon[63] as GameObject).GetComponent<ralretix.AudioContainer>().audioClips[4];
		}
	}

	/// <summary>
	/// Each frame runs three steps in order: the weapon-collider edge block, then the voice timer,
	/// then the switch on FlAttack.state. Clones are placed at this component's own transform
	/// position and rotation, not at ren's. The script keeps no reference to a clone after setting
	/// it up.
	/// </summary>
	private void Update()
	{
		// Everything below is skipped outside Hero_State.attack. chufa, chufa_pengzhuang and
		// peiyinjiange keep their values until the attack state returns.
		if (ren.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.attack)
		{
			// Fires on the frame the weapon's BoxCollider is first seen enabled. The else branch
			// further down re-arms it once the collider is seen disabled.
			if (ren.GetComponent<FlAttack>().wuqi.GetComponent<BoxCollider>().enabled && !chufa_pengzhuang)
			{
				chufa_pengzhuang = true;
				// Only the five basic attack states and zuhe2 get the random swing sound. Other
				// states with an enabled collider still reach the voice block below.
				if (ren.GetComponent<FlAttack>().state == FlAttack.Hero_Attack.attack1_1 || ren.GetComponent<FlAttack>().state == FlAttack.Hero_Attack.attack1_2 || ren.GetComponent<FlAttack>().state == FlAttack.Hero_Attack.attack1_3 || ren.GetComponent<FlAttack>().state == FlAttack.Hero_Attack.attack1_4 || ren.GetComponent<FlAttack>().state == FlAttack.Hero_Attack.attack1_5 || ren.GetComponent<FlAttack>().state == FlAttack.Hero_Attack.zuhe2)
				{
					// A fresh clone per cue means overlapping sounds never cut each other off,
					// since each plays on its own AudioSource.
					GameObject gameObject = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = suijiqiang[Random.Range(0, suijiqiang.Length)];
					// Makes sure the source is stopped before Play, in case the cloned source is
					// already running when it is created.
					if (gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					// time is set after Play, which moves the playhead of the clip now playing.
					// Here the swing starts 0.06 s into the chosen clip.
					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.06f;
					// Volume is the shared zhuangtai.yinxiao level scaled per cue. For example,
					// with yinxiao at 0.5 the swing gets 0.5 × 1.89 = 0.945, and the same level
					// gives 0.3 for a bing_fangli layer at 0.6.
					gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.89f;
					// The integer Random.Range gives 0 to 9. Values 0 to 4, half the outcomes,
					// pick minDistance 11.52; values 5 to 9 pick 9.96. This roll is separate from
					// the pitch roll below.
					if (Random.Range(0, 10) < 5)
					{
						gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 11.52f;
					}
					else
					{
						gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9.960001f;
					}
					// A second, independent roll picks the pitch: 0–3 gives 1.95 (40%), 4–6 gives
					// 1.9 (30%), and 7–9 falls to the default of 1.85 (30%).
					switch (Random.Range(0, 10))
					{
					case 0:
					case 1:
					case 2:
					case 3:
						gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.95f;
						break;
					case 4:
					case 5:
					case 6:
						gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.9f;
						break;
					default:
						gameObject.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.85f;
						break;
					}
					// The clone's yinxiaoover gets ren and the Animation clip name for the current
					// state. attack1_1 to attack1_5 map to putonggongji1 to putonggongji5, and
					// zuhe2 maps to zhongjie_qian1. This covers every state admitted by the test
					// above, so each swing clone gets a name.
					gameObject.GetComponent<yinxiaoover>().ren = ren;
					if (ren.GetComponent<FlAttack>().state == FlAttack.Hero_Attack.attack1_1)
					{
						gameObject.GetComponent<yinxiaoover>().animationname = "putonggongji1";
					}
					else if (ren.GetComponent<FlAttack>().state == FlAttack.Hero_Attack.attack1_2)
					{
						gameObject.GetComponent<yinxiaoover>().animationname = "putonggongji2";
					}
					else if (ren.GetComponent<FlAttack>().state == FlAttack.Hero_Attack.attack1_3)
					{
						gameObject.GetComponent<yinxiaoover>().animationname = "putonggongji3";
					}
					else if (ren.GetComponent<FlAttack>().state == FlAttack.Hero_Attack.attack1_4)
					{
						gameObject.GetComponent<yinxiaoover>().animationname = "putonggongji4";
					}
					else if (ren.GetComponent<FlAttack>().state == FlAttack.Hero_Attack.attack1_5)
					{
						gameObject.GetComponent<yinxiaoover>().animationname = "putonggongji5";
					}
					else if (ren.GetComponent<FlAttack>().state == FlAttack.Hero_Attack.zuhe2)
					{
						gameObject.GetComponent<yinxiaoover>().animationname = "zhongjie_qian1";
					}
				}
				// Voice cue. It runs only on a collider rising edge, and only while the throttle
				// is 0. Setting the throttle to 0.1 at once blocks more voices and starts the
				// timer further down, which already advances in this same frame.
				if (peiyinjiange == 0f)
				{
					peiyinjiange = 0.1f;
					if (Random.Range(0, 10) < 15)
					{
						GameObject gameObject2 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
						// The default pick from peiyin is made first. It is overwritten only when
						// all five peiyin_mod slots are filled, in which case the pick ranges over
						// 0 to 4 because Start allocated five slots.
						gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin[Random.Range(0, peiyin.Length)];
						if (peiyin_mod[0] != null && peiyin_mod[1] != null && peiyin_mod[2] != null && peiyin_mod[3] != null && peiyin_mod[4] != null)
						{
							gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = peiyin_mod[Random.Range(0, peiyin_mod.Length)];
						}
						if (gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
						{
							gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
						}
						gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
						// The voice starts 0.05 s in, at 1.8 times the shared level with
						// minDistance 10. This clone gets ren but no animationname.
						gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.05f;
						gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.8f;
						gameObject2.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 10f;
						gameObject2.GetComponent<yinxiaoover>().ren = ren;
					}
				}
			}
			else if (!ren.GetComponent<FlAttack>().wuqi.GetComponent<BoxCollider>().enabled)
			{
				chufa_pengzhuang = false;
			}
			// The throttle advances only on frames with the collider enabled, and only once a
			// voice has raised it to 0.1 or more. At 0 it stays put, so no cooldown runs until the
			// next voice.
			if (ren.GetComponent<FlAttack>().wuqi.GetComponent<BoxCollider>().enabled)
			{
				if (peiyinjiange >= 0.1f)
				{
					peiyinjiange += Time.deltaTime;
				}
				// Once past 1 the throttle returns to 0, allowing a voice on the next rising edge.
				// The reset itself plays nothing.
				if (peiyinjiange > 1f)
				{
					peiyinjiange = 0f;
				}
			}
			// Animation-window cues. For the current FlAttack state, this reads the time of that
			// state's clip on ren's Animation and fires once while the time lies strictly inside
			// the window. Both the fire test and the re-arm test exclude the edges, so a time
			// exactly on an edge, such as 0.3 or 0.5, neither fires nor re-arms. States with no
			// case leave chufa unchanged.
			switch (ren.GetComponent<FlAttack>().state)
			{
			// Inside 0.3–0.5 s of putonggongji2, two clones start in the same frame: bing_fangli
			// at 0.6 times the level, and puji3_qiang from 2.95 s at pitch 0.9.
			case FlAttack.Hero_Attack.attack1_2:
				if (ren.GetComponent<Animation>()["putonggongji2"].time > 0.3f && ren.GetComponent<Animation>()["putonggongji2"].time < 0.5f && !chufa)
				{
					chufa = true;
					GameObject gameObject3 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = bing_fangli;
					if (gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.6f;
					gameObject3.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject3.GetComponent<yinxiaoover>().ren = ren;
					gameObject3.GetComponent<yinxiaoover>().animationname = "putonggongji2";
					GameObject gameObject4 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji3_qiang;
					if (gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					// puji3_qiang starts 2.95 s in, so only the part of the clip after that point
					// is heard.
					gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.95f;
					gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1f;
					gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject4.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.9f;
					gameObject4.GetComponent<yinxiaoover>().ren = ren;
					gameObject4.GetComponent<yinxiaoover>().animationname = "putonggongji2";
				}
				else if (ren.GetComponent<Animation>()["putonggongji2"].time > 0.5f || ren.GetComponent<Animation>()["putonggongji2"].time < 0.3f)
				{
					chufa = false;
				}
				break;
			// Same pattern with the window 0.25–0.4 s of putonggongji4, but only the bing_fangli
			// layer plays, starting from the beginning of the clip because no offset is set.
			case FlAttack.Hero_Attack.attack1_4:
				if (ren.GetComponent<Animation>()["putonggongji4"].time > 0.25f && ren.GetComponent<Animation>()["putonggongji4"].time < 0.4f && !chufa)
				{
					chufa = true;
					GameObject gameObject5 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = bing_fangli;
					if (gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.6f;
					gameObject5.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject5.GetComponent<yinxiaoover>().ren = ren;
					gameObject5.GetComponent<yinxiaoover>().animationname = "putonggongji4";
				}
				else if (ren.GetComponent<Animation>()["putonggongji4"].time > 0.4f || ren.GetComponent<Animation>()["putonggongji4"].time < 0.25f)
				{
					chufa = false;
				}
				break;
			// Window 0.1–0.3 s of putonggongji5. Its puji3_qiang layer uses the same 2.95 s offset
			// as attack1_2 but is louder (1.5 times the level) and lower (pitch 0.7).
			case FlAttack.Hero_Attack.attack1_5:
				if (ren.GetComponent<Animation>()["putonggongji5"].time > 0.1f && ren.GetComponent<Animation>()["putonggongji5"].time < 0.3f && !chufa)
				{
					chufa = true;
					GameObject gameObject6 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = bing_fangli;
					if (gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.6f;
					gameObject6.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject6.GetComponent<yinxiaoover>().ren = ren;
					gameObject6.GetComponent<yinxiaoover>().animationname = "putonggongji5";
					GameObject gameObject7 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji3_qiang;
					if (gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.95f;
					gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.5f;
					gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject7.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.7f;
					gameObject7.GetComponent<yinxiaoover>().ren = ren;
					gameObject7.GetComponent<yinxiaoover>().animationname = "putonggongji5";
				}
				else if (ren.GetComponent<Animation>()["putonggongji5"].time > 0.3f || ren.GetComponent<Animation>()["putonggongji5"].time < 0.1f)
				{
					chufa = false;
				}
				break;
			// Three layers start together inside 0.35–0.5 s of zhongji1: bing_fangli at 0.99 times
			// the level, tingdun1_3_qiang from 1.6 s, and xuligongji_fangli1 from 2.6 s at pitch
			// 1.58.
			case FlAttack.Hero_Attack.attackzhong1:
				if (ren.GetComponent<Animation>()["zhongji1"].time > 0.35f && ren.GetComponent<Animation>()["zhongji1"].time < 0.5f && !chufa)
				{
					chufa = true;
					GameObject gameObject8 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = bing_fangli;
					if (gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.99f;
					gameObject8.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject8.GetComponent<yinxiaoover>().ren = ren;
					gameObject8.GetComponent<yinxiaoover>().animationname = "zhongji1";
					GameObject gameObject9 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = tingdun1_3_qiang;
					if (gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.6f;
					gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.29f;
					gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject9.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
					gameObject9.GetComponent<yinxiaoover>().ren = ren;
					gameObject9.GetComponent<yinxiaoover>().animationname = "zhongji1";
					GameObject gameObject10 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xuligongji_fangli1;
					if (gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.6f;
					gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.28f;
					gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject10.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.58f;
					gameObject10.GetComponent<yinxiaoover>().ren = ren;
					gameObject10.GetComponent<yinxiaoover>().animationname = "zhongji1";
				}
				else if (ren.GetComponent<Animation>()["zhongji1"].time > 0.5f || ren.GetComponent<Animation>()["zhongji1"].time < 0.35f)
				{
					chufa = false;
				}
				break;
			// attackzhong2 reads the same zhongji1 clip and window as attackzhong1 and plays the
			// same three layers. Because chufa is shared, a change from attackzhong1 to
			// attackzhong2 while zhongji1's time is still inside 0.35–0.5 does not play them
			// again.
			case FlAttack.Hero_Attack.attackzhong2:
				if (ren.GetComponent<Animation>()["zhongji1"].time > 0.35f && ren.GetComponent<Animation>()["zhongji1"].time < 0.5f && !chufa)
				{
					chufa = true;
					GameObject gameObject11 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = bing_fangli;
					if (gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.99f;
					gameObject11.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject11.GetComponent<yinxiaoover>().ren = ren;
					gameObject11.GetComponent<yinxiaoover>().animationname = "zhongji1";
					GameObject gameObject12 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = tingdun1_3_qiang;
					if (gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.6f;
					gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.29f;
					gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject12.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
					gameObject12.GetComponent<yinxiaoover>().ren = ren;
					gameObject12.GetComponent<yinxiaoover>().animationname = "zhongji1";
					GameObject gameObject13 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xuligongji_fangli1;
					if (gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.6f;
					gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.28f;
					gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject13.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.58f;
					gameObject13.GetComponent<yinxiaoover>().ren = ren;
					gameObject13.GetComponent<yinxiaoover>().animationname = "zhongji1";
				}
				else if (ren.GetComponent<Animation>()["zhongji1"].time > 0.5f || ren.GetComponent<Animation>()["zhongji1"].time < 0.35f)
				{
					chufa = false;
				}
				break;
			// Window 0.7–0.9 s of zhongjie_beihou plays three layers: xuligongji_fangli from 2.28
			// s at pitch 0.75, xuligongji_fangli1 from 2.6 s at pitch 1.58, and a quiet
			// bing_fangli at 0.3 times the level.
			case FlAttack.Hero_Attack.xuligongji:
				if (ren.GetComponent<Animation>()["zhongjie_beihou"].time > 0.7f && ren.GetComponent<Animation>()["zhongjie_beihou"].time < 0.9f && !chufa)
				{
					chufa = true;
					GameObject gameObject14 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xuligongji_fangli;
					if (gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.28f;
					gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
					gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject14.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.75f;
					gameObject14.GetComponent<yinxiaoover>().ren = ren;
					gameObject14.GetComponent<yinxiaoover>().animationname = "zhongjie_beihou";
					GameObject gameObject15 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xuligongji_fangli1;
					if (gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.6f;
					gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.28f;
					gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject15.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.58f;
					gameObject15.GetComponent<yinxiaoover>().ren = ren;
					gameObject15.GetComponent<yinxiaoover>().animationname = "zhongjie_beihou";
					GameObject gameObject16 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = bing_fangli;
					if (gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.3f;
					gameObject16.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject16.GetComponent<yinxiaoover>().ren = ren;
					gameObject16.GetComponent<yinxiaoover>().animationname = "zhongjie_beihou";
				}
				else if (ren.GetComponent<Animation>()["zhongjie_beihou"].time > 0.9f || ren.GetComponent<Animation>()["zhongjie_beihou"].time < 0.7f)
				{
					chufa = false;
				}
				break;
			// Same clip as xuligongji, but with two windows, 0.7–0.9 s and 1.3–1.5 s. The first
			// plays the full xuligongji set; the second repeats only its first two layers, without
			// bing_fangli.
			case FlAttack.Hero_Attack.xuligongji_yinji:
				if (ren.GetComponent<Animation>()["zhongjie_beihou"].time > 0.7f && ren.GetComponent<Animation>()["zhongjie_beihou"].time < 0.9f && !chufa)
				{
					chufa = true;
					GameObject gameObject17 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xuligongji_fangli;
					if (gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.28f;
					gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
					gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject17.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.75f;
					gameObject17.GetComponent<yinxiaoover>().ren = ren;
					gameObject17.GetComponent<yinxiaoover>().animationname = "zhongjie_beihou";
					GameObject gameObject18 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xuligongji_fangli1;
					if (gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.6f;
					gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.28f;
					gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject18.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.58f;
					gameObject18.GetComponent<yinxiaoover>().ren = ren;
					gameObject18.GetComponent<yinxiaoover>().animationname = "zhongjie_beihou";
					GameObject gameObject19 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = bing_fangli;
					if (gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.3f;
					gameObject19.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject19.GetComponent<yinxiaoover>().ren = ren;
					gameObject19.GetComponent<yinxiaoover>().animationname = "zhongjie_beihou";
				}
				else if (ren.GetComponent<Animation>()["zhongjie_beihou"].time > 1.3f && ren.GetComponent<Animation>()["zhongjie_beihou"].time < 1.5f && !chufa)
				{
					chufa = true;
					GameObject gameObject20 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xuligongji_fangli;
					if (gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.28f;
					gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
					gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject20.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 0.75f;
					gameObject20.GetComponent<yinxiaoover>().ren = ren;
					gameObject20.GetComponent<yinxiaoover>().animationname = "zhongjie_beihou";
					GameObject gameObject21 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xuligongji_fangli1;
					if (gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.6f;
					gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.28f;
					gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject21.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.58f;
					gameObject21.GetComponent<yinxiaoover>().ren = ren;
					gameObject21.GetComponent<yinxiaoover>().animationname = "zhongjie_beihou";
				}
				else if (ren.GetComponent<Animation>()["zhongjie_beihou"].time < 0.7f || (ren.GetComponent<Animation>()["zhongjie_beihou"].time > 0.9f && ren.GetComponent<Animation>()["zhongjie_beihou"].time < 1.3f) || ren.GetComponent<Animation>()["zhongjie_beihou"].time > 1.5f)
				{
					chufa = false;
				}
				break;
			// Window 0.07–0.2 s of xuli_fangli plays bing_fangli alone at 1.2 times the level,
			// from the start of the clip. The xuli_yinji case below is identical.
			case FlAttack.Hero_Attack.xuli:
				if (ren.GetComponent<Animation>()["xuli_fangli"].time > 0.07f && ren.GetComponent<Animation>()["xuli_fangli"].time < 0.2f && !chufa)
				{
					chufa = true;
					GameObject gameObject22 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = bing_fangli;
					if (gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
					gameObject22.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject22.GetComponent<yinxiaoover>().ren = ren;
					gameObject22.GetComponent<yinxiaoover>().animationname = "xuli_fangli";
				}
				else if (ren.GetComponent<Animation>()["xuli_fangli"].time > 0.2f || ren.GetComponent<Animation>()["xuli_fangli"].time < 0.07f)
				{
					chufa = false;
				}
				break;
			case FlAttack.Hero_Attack.xuli_yinji:
				if (ren.GetComponent<Animation>()["xuli_fangli"].time > 0.07f && ren.GetComponent<Animation>()["xuli_fangli"].time < 0.2f && !chufa)
				{
					chufa = true;
					GameObject gameObject23 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = bing_fangli;
					if (gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
					gameObject23.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject23.GetComponent<yinxiaoover>().ren = ren;
					gameObject23.GetComponent<yinxiaoover>().animationname = "xuli_fangli";
				}
				else if (ren.GetComponent<Animation>()["xuli_fangli"].time > 0.2f || ren.GetComponent<Animation>()["xuli_fangli"].time < 0.07f)
				{
					chufa = false;
				}
				break;
			// The five states qiehuan, qiankongfan, houkongfan, duoshan_you and duoshan_zuo all
			// read the duoshan clip. Each plays miss from 0.38 s at 1.3 times the level inside
			// 0.07–0.25 s, with the same settings, so a change to one of them must be copied to
			// the other four to keep them matching.
			case FlAttack.Hero_Attack.qiehuan:
				if (ren.GetComponent<Animation>()["duoshan"].time > 0.07f && ren.GetComponent<Animation>()["duoshan"].time < 0.25f && !chufa)
				{
					chufa = true;
					GameObject gameObject24 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = miss;
					if (gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.38f;
					gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.3f;
					gameObject24.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject24.GetComponent<yinxiaoover>().ren = ren;
					gameObject24.GetComponent<yinxiaoover>().animationname = "duoshan";
				}
				else if (ren.GetComponent<Animation>()["duoshan"].time > 0.25f || ren.GetComponent<Animation>()["duoshan"].time < 0.07f)
				{
					chufa = false;
				}
				break;
			case FlAttack.Hero_Attack.qiankongfan:
				if (ren.GetComponent<Animation>()["duoshan"].time > 0.07f && ren.GetComponent<Animation>()["duoshan"].time < 0.25f && !chufa)
				{
					chufa = true;
					GameObject gameObject25 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = miss;
					if (gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.38f;
					gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.3f;
					gameObject25.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject25.GetComponent<yinxiaoover>().ren = ren;
					gameObject25.GetComponent<yinxiaoover>().animationname = "duoshan";
				}
				else if (ren.GetComponent<Animation>()["duoshan"].time > 0.25f || ren.GetComponent<Animation>()["duoshan"].time < 0.07f)
				{
					chufa = false;
				}
				break;
			case FlAttack.Hero_Attack.houkongfan:
				if (ren.GetComponent<Animation>()["duoshan"].time > 0.07f && ren.GetComponent<Animation>()["duoshan"].time < 0.25f && !chufa)
				{
					chufa = true;
					GameObject gameObject26 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = miss;
					if (gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.38f;
					gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.3f;
					gameObject26.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject26.GetComponent<yinxiaoover>().ren = ren;
					gameObject26.GetComponent<yinxiaoover>().animationname = "duoshan";
				}
				else if (ren.GetComponent<Animation>()["duoshan"].time > 0.25f || ren.GetComponent<Animation>()["duoshan"].time < 0.07f)
				{
					chufa = false;
				}
				break;
			case FlAttack.Hero_Attack.duoshan_you:
				if (ren.GetComponent<Animation>()["duoshan"].time > 0.07f && ren.GetComponent<Animation>()["duoshan"].time < 0.25f && !chufa)
				{
					chufa = true;
					GameObject gameObject27 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = miss;
					if (gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.38f;
					gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.3f;
					gameObject27.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject27.GetComponent<yinxiaoover>().ren = ren;
					gameObject27.GetComponent<yinxiaoover>().animationname = "duoshan";
				}
				else if (ren.GetComponent<Animation>()["duoshan"].time > 0.25f || ren.GetComponent<Animation>()["duoshan"].time < 0.07f)
				{
					chufa = false;
				}
				break;
			case FlAttack.Hero_Attack.duoshan_zuo:
				if (ren.GetComponent<Animation>()["duoshan"].time > 0.07f && ren.GetComponent<Animation>()["duoshan"].time < 0.25f && !chufa)
				{
					chufa = true;
					GameObject gameObject28 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = miss;
					if (gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.38f;
					gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.3f;
					gameObject28.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject28.GetComponent<yinxiaoover>().ren = ren;
					gameObject28.GetComponent<yinxiaoover>().animationname = "duoshan";
				}
				else if (ren.GetComponent<Animation>()["duoshan"].time > 0.25f || ren.GetComponent<Animation>()["duoshan"].time < 0.07f)
				{
					chufa = false;
				}
				break;
			// Window 0.3–0.5 s of the zhengtuo animation plays the zhengtuo clip from its start,
			// since no offset is set, at 0.95 times the level.
			case FlAttack.Hero_Attack.fangfan:
				if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.3f && ren.GetComponent<Animation>()["zhengtuo"].time < 0.5f && !chufa)
				{
					chufa = true;
					GameObject gameObject29 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject29.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhengtuo;
					if (gameObject29.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject29.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject29.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject29.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.95f;
					gameObject29.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject29.GetComponent<yinxiaoover>().ren = ren;
					gameObject29.GetComponent<yinxiaoover>().animationname = "zhengtuo";
				}
				else if (ren.GetComponent<Animation>()["zhengtuo"].time > 0.5f || ren.GetComponent<Animation>()["zhengtuo"].time < 0.3f)
				{
					chufa = false;
				}
				break;
			// Two windows on zhouyindiehai1. Inside 0.3–0.5 s, zhouyinqishou plays from 3 s.
			// Inside 1.4000001–1.55 s, xuligongji_fangli1 plays from 2.4 s at pitch 1.08. chufa is
			// re-armed in the gap between them, as in xuligongji_yinji.
			case FlAttack.Hero_Attack.dazhao1_2:
				if (ren.GetComponent<Animation>()["zhouyindiehai1"].time > 0.3f && ren.GetComponent<Animation>()["zhouyindiehai1"].time < 0.5f && !chufa)
				{
					chufa = true;
					GameObject gameObject30 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject30.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = zhouyinqishou;
					if (gameObject30.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject30.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject30.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject30.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 3f;
					gameObject30.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.2f;
					gameObject30.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8f;
					gameObject30.GetComponent<yinxiaoover>().ren = ren;
					gameObject30.GetComponent<yinxiaoover>().animationname = "zhouyindiehai1";
				}
				else if (ren.GetComponent<Animation>()["zhouyindiehai1"].time > 1.4000001f && ren.GetComponent<Animation>()["zhouyindiehai1"].time < 1.55f && !chufa)
				{
					chufa = true;
					GameObject gameObject31 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject31.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xuligongji_fangli1;
					if (gameObject31.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject31.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject31.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject31.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.4f;
					gameObject31.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.58f;
					gameObject31.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9f;
					gameObject31.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.08f;
					gameObject31.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 8f;
					gameObject31.GetComponent<yinxiaoover>().ren = ren;
					gameObject31.GetComponent<yinxiaoover>().animationname = "zhouyindiehai1";
				}
				else if (ren.GetComponent<Animation>()["zhouyindiehai1"].time < 0.3f || (ren.GetComponent<Animation>()["zhouyindiehai1"].time > 0.5f && ren.GetComponent<Animation>()["zhouyindiehai1"].time < 1.4000001f) || ren.GetComponent<Animation>()["zhouyindiehai1"].time > 1.55f)
				{
					chufa = false;
				}
				break;
			// zuhe2 also gets the swing sound from the collider block above. Here two windows on
			// zhongjie_qian1, 0.5–0.7 s and 3.3–3.5 s, add more layers, and every clone in this
			// case uses minDistance 9 instead of the usual 7.
			case FlAttack.Hero_Attack.zuhe2:
				if (ren.GetComponent<Animation>()["zhongjie_qian1"].time > 0.5f && ren.GetComponent<Animation>()["zhongjie_qian1"].time < 0.7f && !chufa)
				{
					chufa = true;
					GameObject gameObject32 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject32.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = bing_fangli;
					if (gameObject32.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject32.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject32.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject32.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.6f;
					gameObject32.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9f;
					gameObject32.GetComponent<yinxiaoover>().ren = ren;
					gameObject32.GetComponent<yinxiaoover>().animationname = "zhongjie_qian1";
					GameObject gameObject33 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject33.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xuligongji_fangli1;
					if (gameObject33.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject33.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject33.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					// Unlike the other xuligongji_fangli1 cues, which start at 2.6 s or 2.4 s,
					// this one starts 0.53 s in, at pitch 1.35.
					gameObject33.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.53f;
					gameObject33.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.28f;
					gameObject33.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9f;
					gameObject33.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.35f;
					gameObject33.GetComponent<yinxiaoover>().ren = ren;
					gameObject33.GetComponent<yinxiaoover>().animationname = "zhongjie_qian1";
				}
				else if (ren.GetComponent<Animation>()["zhongjie_qian1"].time > 3.3f && ren.GetComponent<Animation>()["zhongjie_qian1"].time < 3.5f && !chufa)
				{
					chufa = true;
					GameObject gameObject34 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject34.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = bing_fangli;
					if (gameObject34.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject34.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject34.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject34.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.99f;
					gameObject34.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9f;
					gameObject34.GetComponent<yinxiaoover>().ren = ren;
					gameObject34.GetComponent<yinxiaoover>().animationname = "zhongjie_qian1";
					GameObject gameObject35 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject35.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = tingdun1_3_qiang;
					if (gameObject35.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject35.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject35.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject35.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 1.6f;
					gameObject35.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.29f;
					gameObject35.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9f;
					gameObject35.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1f;
					gameObject35.GetComponent<yinxiaoover>().ren = ren;
					gameObject35.GetComponent<yinxiaoover>().animationname = "zhongjie_qian1";
					GameObject gameObject36 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject36.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = xuligongji_fangli1;
					if (gameObject36.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject36.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject36.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject36.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 2.6f;
					gameObject36.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 1.28f;
					gameObject36.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 9f;
					gameObject36.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.58f;
					gameObject36.GetComponent<yinxiaoover>().ren = ren;
					gameObject36.GetComponent<yinxiaoover>().animationname = "zhongjie_qian1";
				}
				else if (ren.GetComponent<Animation>()["zhongjie_qian1"].time < 0.5f || (ren.GetComponent<Animation>()["zhongjie_qian1"].time > 0.7f && ren.GetComponent<Animation>()["zhongjie_qian1"].time < 3.3f) || ren.GetComponent<Animation>()["zhongjie_qian1"].time > 3.5f)
				{
					chufa = false;
				}
				break;
			// Window 0.65–0.8 s of the zuhe3 clip plays puji4_qiang from 0.92 s at pitch 1.3 and
			// 0.8 times the level. It is the only cue that uses puji4_qiang.
			case FlAttack.Hero_Attack.zuhe3:
				if (ren.GetComponent<Animation>()["zuhe3"].time > 0.65f && ren.GetComponent<Animation>()["zuhe3"].time < 0.8f && !chufa)
				{
					chufa = true;
					GameObject gameObject37 = Object.Instantiate(yinxiao, base.gameObject.transform.position, base.gameObject.transform.rotation);
					gameObject37.GetComponent<AudioSource>().GetComponent<AudioSource>().clip = puji4_qiang;
					if (gameObject37.GetComponent<AudioSource>().GetComponent<AudioSource>().isPlaying)
					{
						gameObject37.GetComponent<AudioSource>().GetComponent<AudioSource>().Stop();
					}
					gameObject37.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					gameObject37.GetComponent<AudioSource>().GetComponent<AudioSource>().time = 0.92f;
					gameObject37.GetComponent<AudioSource>().GetComponent<AudioSource>().volume = zhuangtai.yinxiao * 0.8f;
					gameObject37.GetComponent<AudioSource>().GetComponent<AudioSource>().pitch = 1.3f;
					gameObject37.GetComponent<AudioSource>().GetComponent<AudioSource>().minDistance = 7f;
					gameObject37.GetComponent<yinxiaoover>().ren = ren;
					gameObject37.GetComponent<yinxiaoover>().animationname = "zuhe3";
				}
				else if (ren.GetComponent<Animation>()["zuhe3"].time < 0.65f || ren.GetComponent<Animation>()["zuhe3"].time > 0.8f)
				{
					chufa = false;
				}
				break;
			}
		}
	}
}
