/*
 * Drives one enemy group. Start collects the enemies under this object and adds each to the shared
 * zhuangtai.houzi_all list. It also wires their animation, control and hit scripts to the active
 * character and the AI allies, and hides them so they can be released on a timer. Update then
 * releases them in waves, detects when the group is cleared, and counts attacks in static counters
 * that every instance shares. It also picks a lock-on enemy into min with one of three scoring
 * passes over the shared list, which drives the static suoding and chouhen flags. SwitchEnemy
 * moves an existing lock sideways when the right stick is flicked.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Attached to the object that owns a group. Its own enemies live in houzi, while lock-on scoring
/// runs over every group's enemies through zhuangtai.houzi_all.
/// </summary>
public class guai : MonoBehaviour
{
	public static bool no_wasd = false;
	/// <summary>
	/// Destroyed once the group is cleared, if it is still active at that moment.
	/// </summary>
	public GameObject wall;
	/// <summary>
	/// When true, the enemies start visible and the timed waves in Update are skipped. Clearing the
	/// group then deactivates this object at once instead of jumping the clock to a later wave.
	/// </summary>
	public bool nojishi;
	/// <summary>
	/// Enemy objects of this group. If the Inspector leaves it empty, Start fills it from the child
	/// CharacterControllers. A null slot met by the clear check in Update counts toward the group
	/// being cleared.
	/// </summary>
	public GameObject[] houzi;
	/// <summary>
	/// Transform of the character the camera rig currently follows. Update reassigns it from
	/// MouseLookcc.person every frame, so lock logic follows character switches.
	/// </summary>
	public Transform target;
	/// <summary>
	/// The four AI ally transforms. Start copies them into the enemies' hit-script slots, except
	/// the slot that belongs to the active character.
	/// </summary>
	public Transform target_AInan1;
	public Transform target_AInan2;
	public Transform target_AInv2;
	public Transform target_AInv1;
	/// <summary>
	/// Static, so every guai instance reads and writes the same values. Each flag is set once its
	/// counter passes a difficulty threshold in Update. All three counters and flags are cleared
	/// together whenever attacknumjishi passes 1 or a qungong group runs.
	/// </summary>
	public static bool guaiattack = false;
	public static bool guaiattack_jy = false;
	public static bool guaiattack_ny = false;
	public static int attacknum = 0;
	public static int attacknum_jy = 0;
	public static int attacknum_ny = 0;
	/// <summary>
	/// Shared reset clock for the attack counters, advanced at a rate chosen by zhuangtai.hard.
	/// </summary>
	public static float attacknumjishi = 0f;
	/// <summary>
	/// True while min holds an active enemy, false when min is null or inactive.
	/// </summary>
	public static bool suoding = false;
	/// <summary>
	/// 0 until a pick is handed to the fj character, then 1. It goes back to 0 when the pick is
	/// lost, when a hooked enemy is pulled in, when that character's target falls below y = -10000,
	/// or when a lock breaks on height.
	/// </summary>
	public static int chouhen = 0;
	/// <summary>
	/// Marker turned toward the target around the vertical axis each frame, with its height eased
	/// toward the target's.
	/// </summary>
	public GameObject zhixiang;
	/// <summary>
	/// Reference point for the 0.8 m proximity test that toggles the zhuangqiang renderers.
	/// </summary>
	public GameObject zhixiangjuli;
	public GameObject niuqu;
	/// <summary>
	/// Latch for the right-stick flick, so that one reported press switches the lock at most once.
	/// </summary>
	private bool youyaogan_pd = false;
	/// <summary>
	/// Time spent in lock mode, scaled by 1.88. Switching is allowed once it passes 1, about 0.53 s
	/// after lock mode starts.
	/// </summary>
	private float suodingtime = 0f;
	/// <summary>
	/// This and zhuangqiang1 have their renderers toggled by the proximity test in Update.
	/// </summary>
	public GameObject zhuangqiang;
	public GameObject zhuangqiang1;
	/// <summary>
	/// Wave clock, advanced at 0.88 of real time. The wave windows in Update and the jumps made by
	/// the clear check are measured in these units.
	/// </summary>
	private float jishiqi = 0f;
	/// <summary>
	/// Set when the first wave has been released, as diercpd is for the second. The third window
	/// has no such flag and re-activates any inactive enemy on every frame inside it.
	/// </summary>
	private bool diyicpd = false;
	private bool diercpd = false;
	public GameObject targetxj;
	/// <summary>
	/// Seconds since Start. It is never reset, so once it passes 3 the clear check runs on every
	/// frame.
	/// </summary>
	private float qingguaijiance = 0f;
	/// <summary>
	/// Result of the clear check: false once an active enemy is found, true after a null slot is
	/// met.
	/// </summary>
	private bool qingguai = true;
	/// <summary>
	/// True once the group is cleared. Update then only removes the wall and returns.
	/// </summary>
	public bool qingguaicc;
	/// <summary>
	/// Enemy chosen by the last scoring pass, or null when none qualified.
	/// </summary>
	private Transform min;
	public static float juli;
	/// <summary>
	/// Seconds each hooked enemy has spent hidden, indexed like houzi. It must be at least as long
	/// as houzi whenever guagou is set.
	/// </summary>
	public float[] timecc;
	private CharacterController[] houzicc;
	/// <summary>
	/// Starts at 10, so the crowding pass at the end of Update runs on the very first frame.
	/// </summary>
	private float timejc = 10f;
	/// <summary>
	/// Hook mode. Enemies whose BianfuHit.guagou is set get pulled in and respawned, the clear
	/// check is held back, and the scoring passes skip their exclusion tests.
	/// </summary>
	public bool guagou;
	public static Transform bossrot;
	/// <summary>
	/// Size of the first wave. diercinum is the number of slots released by the end of the second
	/// wave.
	/// </summary>
	private int diyicinum = 3;
	private int diercinum = 5;
	/// <summary>
	/// When true, the shared attack counters are zeroed after this instance's count, and no enemy
	/// of this group is marked crowded.
	/// </summary>
	public bool qungong;
	private static Converter<GameObject, Transform> zt;
	/// <summary>
	/// Runs once before the first Update. It prepares everything Update reads about the group:
	/// target, houzi, timecc and the shared list.
	/// </summary>
	private void Start()
	{
		// Every instance except one on an object with this exact name adds one to
		// yadianna_guanqia.numceng.
		if (this.gameObject.name != "guai_xuegong_1_ruqin")
		{
			yadianna_guanqia.numceng++;
		}
		// Falls back to the scene object named target. That object must carry MouseLookcc, because
		// its person field is read next.
		if (this.targetxj == null)
		{
			this.targetxj = GameObject.Find("target");
		}
		this.diyicinum = 3;
		// The lock-on range the pickers compare against (nothing else sets it): 18 m, as suanfa3's own cut.
		guai.juli = 18f;
		// The character name read from this transform decides which hit slot receives the player
		// below.
		this.target = this.targetxj.GetComponent<MouseLookcc>().person.transform;
		// Only runs when the Inspector list is empty. Each child CharacterController becomes one
		// enemy, and timecc gets one slot per enemy.
		if (this.houzi.Length == 0)
		{
			this.houzicc = this.gameObject.GetComponentsInChildren<CharacterController>();
			this.houzi = new GameObject[this.houzicc.Length];
			for (int i = 0; i < this.houzicc.Length; i++)
			{
				this.houzi[i] = this.houzicc[i].gameObject;
			}
			this.timecc = new float[this.houzicc.Length];
		}
		// Each enemy is checked against the families below in order, and only the first matching
		// Animation component's branch runs. An object matching none stays in houzi, so it still
		// counts for waves and clearing. It never enters zhuangtai.houzi_all, though, so the
		// lock-on passes ignore it.
		for (int i = 0; i < this.houzi.Length; i++)
		{
			if (this.houzi[i])
			{
				// Hidden here so the wave clock in Update can release it later. With nojishi set,
				// enemies stay visible from the start.
				if (!this.nojishi)
				{
					this.houzi[i].SetActive(false);
				}
				if (this.houzi[i].GetComponent<TaldenixAnimation>() != null)
				{
					// The list is shared by all groups. The scoring passes in Update read and
					// reorder it, so it holds enemies from every group that has started.
					zhuangtai.houzi_all.Add(this.houzi[i]);
					// Only the host of a networked game announces the enemy. The Js, Niaoren, Hf,
					// Fl, Nandizi, Torvero, Mhxhq, Xn and Wm branches add the enemy to the list
					// without this call.
					if (ralretix.NetMgr.isNetGame && ralretix.NetMgr.isHost)
					{
						ralretix.NetMgr.Instance.Do_SpawnEnemy(this.houzi[i]);
					}

					// The animation and control scripts chase the character that is active now.
					// These references are set only here, so a later character switch does not
					// update them.
					houzi[i].GetComponent<TaldenixAnimation>().target = target;
					houzi[i].GetComponent<TaldenixCaozuo>().target = target;
 
					// Each hit script gets a reference to this group object.
					houzi[i].GetComponent<TaldenixHit>().wupin = this.gameObject;
					// Hit scripts hold one slot per character. The slot that matches the active
					// character's name (fj, lh, welnetro, qy) gets the player's transform, and the
					// other slots get the AI allies.
					if (this.target.name == "fj")
					{
						// In the fj case, both nan1 and the separate fj slot point at the player;
						// only the Taldenix, BTaldenix, Tufu, Gou and Fj hit scripts have that fj
						// slot set.
						houzi[i].GetComponent<TaldenixHit>().nan1 = target;
						houzi[i].GetComponent<TaldenixHit>().fj = target;
						houzi[i].GetComponent<TaldenixHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<TaldenixHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<TaldenixHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						houzi[i].GetComponent<TaldenixHit>().nan2 = target;
						houzi[i].GetComponent<TaldenixHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<TaldenixHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<TaldenixHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						houzi[i].GetComponent<TaldenixHit>().nv1 = target;
						houzi[i].GetComponent<TaldenixHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<TaldenixHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<TaldenixHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						houzi[i].GetComponent<TaldenixHit>().nv2 = target;
						houzi[i].GetComponent<TaldenixHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<TaldenixHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<TaldenixHit>().nv1 = target_AInv1;
					}
				}
				else if (this.houzi[i].GetComponent<BianfuAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					if (ralretix.NetMgr.isNetGame && ralretix.NetMgr.isHost)
					{
						ralretix.NetMgr.Instance.Do_SpawnEnemy(this.houzi[i]);
					}
					houzi[i].GetComponent<BianfuAnimation>().target = target;
					houzi[i].GetComponent<BianfuCaozuo>().target = target;
 
					houzi[i].GetComponent<BianfuHit>().wupin = this.gameObject;
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<BianfuHit>().nan1 = target;
						houzi[i].GetComponent<BianfuHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<BianfuHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<BianfuHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						houzi[i].GetComponent<BianfuHit>().nan2 = target;
						houzi[i].GetComponent<BianfuHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<BianfuHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<BianfuHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						houzi[i].GetComponent<BianfuHit>().nv1 = target;
						houzi[i].GetComponent<BianfuHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<BianfuHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<BianfuHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						houzi[i].GetComponent<BianfuHit>().nv2 = target;
						houzi[i].GetComponent<BianfuHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<BianfuHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<BianfuHit>().nv1 = target_AInv1;
					}
				}
				else if (this.houzi[i].GetComponent<YaoluAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					if (ralretix.NetMgr.isNetGame && ralretix.NetMgr.isHost)
					{
						ralretix.NetMgr.Instance.Do_SpawnEnemy(this.houzi[i]);
					}
					houzi[i].GetComponent<YaoluAnimation>().target = target;
					houzi[i].GetComponent<YaoluCaozuo>().target = target;
 
					houzi[i].GetComponent<YaoluHit>().wupin = this.gameObject;
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<YaoluHit>().nan1 = target;
						houzi[i].GetComponent<YaoluHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<YaoluHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<YaoluHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						houzi[i].GetComponent<YaoluHit>().nan2 = target;
						houzi[i].GetComponent<YaoluHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<YaoluHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<YaoluHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						houzi[i].GetComponent<YaoluHit>().nv1 = target;
						houzi[i].GetComponent<YaoluHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<YaoluHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<YaoluHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						houzi[i].GetComponent<YaoluHit>().nv2 = target;
						houzi[i].GetComponent<YaoluHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<YaoluHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<YaoluHit>().nv1 = target_AInv1;
					}
				}
				else if (this.houzi[i].GetComponent<Person_lianwang_duishou>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					if (ralretix.NetMgr.isNetGame && ralretix.NetMgr.isHost)
					{
						ralretix.NetMgr.Instance.Do_SpawnEnemy(this.houzi[i]);
					}
				}
				else if (this.houzi[i].GetComponent<BTaldenixAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					if (ralretix.NetMgr.isNetGame && ralretix.NetMgr.isHost)
					{
						ralretix.NetMgr.Instance.Do_SpawnEnemy(this.houzi[i]);
					}
					houzi[i].GetComponent<BTaldenixAnimation>().target = target;
					houzi[i].GetComponent<BTaldenixCaozuo>().target = target; 
					houzi[i].GetComponent<BTaldenixHit>().wupin = this.gameObject;
					// The BTaldenix, Tufu, BGou and Wm branches handle only the fj character. With
					// any other active character, their hit slots keep whatever the prefab held.
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<BTaldenixHit>().nan1 = target;
						houzi[i].GetComponent<BTaldenixHit>().fj = target;
						houzi[i].GetComponent<BTaldenixHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<BTaldenixHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<BTaldenixHit>().nv2 = target_AInv2;
					}
				}
				else if (this.houzi[i].GetComponent<TufuAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					if (ralretix.NetMgr.isNetGame && ralretix.NetMgr.isHost)
					{
						ralretix.NetMgr.Instance.Do_SpawnEnemy(this.houzi[i]);
					}
					houzi[i].GetComponent<TufuAnimation>().target = target;
					houzi[i].GetComponent<TufuCaozuo>().target = target; 
					houzi[i].GetComponent<TufuHit>().wupin = this.gameObject;
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<TufuHit>().nan1 = target;
						houzi[i].GetComponent<TufuHit>().fj = target;
						houzi[i].GetComponent<TufuHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<TufuHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<TufuHit>().nv2 = target_AInv2;
					}
				}
				else if (this.houzi[i].GetComponent<BGouAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					if (ralretix.NetMgr.isNetGame && ralretix.NetMgr.isHost)
					{
						ralretix.NetMgr.Instance.Do_SpawnEnemy(this.houzi[i]);
					}
					houzi[i].GetComponent<BGouAnimation>().target = target;
					houzi[i].GetComponent<BGouCaozuo>().target = target; 
					houzi[i].GetComponent<BGouHit>().wupin = this.gameObject;
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<BGouHit>().nan1 = target;
						houzi[i].GetComponent<BGouHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<BGouHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<BGouHit>().nv2 = target_AInv2;
					}
				}
				else if (this.houzi[i].GetComponent<GouAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					if (ralretix.NetMgr.isNetGame && ralretix.NetMgr.isHost)
					{
						ralretix.NetMgr.Instance.Do_SpawnEnemy(this.houzi[i]);
					}
					houzi[i].GetComponent<GouAnimation>().target = target;
					houzi[i].GetComponent<GouCaozuo>().target = target; 
					houzi[i].GetComponent<GouHit>().wupin = this.gameObject;
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<GouHit>().nan1 = target;
						houzi[i].GetComponent<GouHit>().fj = target;
						houzi[i].GetComponent<GouHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<GouHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<GouHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						houzi[i].GetComponent<GouHit>().nan2 = target;
						houzi[i].GetComponent<GouHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<GouHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<GouHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						houzi[i].GetComponent<GouHit>().nv1 = target;
						houzi[i].GetComponent<GouHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<GouHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<GouHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						houzi[i].GetComponent<GouHit>().nv2 = target;
						houzi[i].GetComponent<GouHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<GouHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<GouHit>().nv1 = target_AInv1;
					}
				}
				else if (this.houzi[i].GetComponent<XlxAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					if (ralretix.NetMgr.isNetGame && ralretix.NetMgr.isHost)
					{
						ralretix.NetMgr.Instance.Do_SpawnEnemy(this.houzi[i]);
					}

					houzi[i].GetComponent<XlxAnimation>().target = target;
					houzi[i].GetComponent<XlxCaozuo>().target = target; 
					houzi[i].GetComponent<XlxHit>().wupin = this.gameObject;
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<XlxHit>().nan1 = target;
						houzi[i].GetComponent<XlxHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<XlxHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<XlxHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						houzi[i].GetComponent<XlxHit>().nan2 = target;
						houzi[i].GetComponent<XlxHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<XlxHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<XlxHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						houzi[i].GetComponent<XlxHit>().nv1 = target;
						houzi[i].GetComponent<XlxHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<XlxHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<XlxHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						houzi[i].GetComponent<XlxHit>().nv2 = target;
						houzi[i].GetComponent<XlxHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<XlxHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<XlxHit>().nv1 = target_AInv1;
					}
				}
				else if (this.houzi[i].GetComponent<NvyaoAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					if (ralretix.NetMgr.isNetGame && ralretix.NetMgr.isHost)
					{
						ralretix.NetMgr.Instance.Do_SpawnEnemy(this.houzi[i]);
					}
					houzi[i].GetComponent<NvyaoAnimation>().target = target;
					houzi[i].GetComponent<NvyaoCaozuo>().target = target; 
					houzi[i].GetComponent<NvyaoHit>().wupin = this.gameObject;
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<NvyaoHit>().nan1 = target;
						houzi[i].GetComponent<NvyaoHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<NvyaoHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<NvyaoHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						houzi[i].GetComponent<NvyaoHit>().nan2 = target;
						houzi[i].GetComponent<NvyaoHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<NvyaoHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<NvyaoHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						houzi[i].GetComponent<NvyaoHit>().nv1 = target;
						houzi[i].GetComponent<NvyaoHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<NvyaoHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<NvyaoHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						houzi[i].GetComponent<NvyaoHit>().nv2 = target;
						houzi[i].GetComponent<NvyaoHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<NvyaoHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<NvyaoHit>().nv1 = target_AInv1;
					}
				}
				else if (this.houzi[i].GetComponent<JsAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					houzi[i].GetComponent<JsAnimation>().target = target;
					houzi[i].GetComponent<JsCaozuo>().target = target; 
					houzi[i].GetComponent<JsHit>().wupin = this.gameObject;
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<JsHit>().nan1 = target;
						houzi[i].GetComponent<JsHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<JsHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<JsHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						houzi[i].GetComponent<JsHit>().nan2 = target;
						houzi[i].GetComponent<JsHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<JsHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<JsHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						houzi[i].GetComponent<JsHit>().nv1 = target;
						houzi[i].GetComponent<JsHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<JsHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<JsHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						houzi[i].GetComponent<JsHit>().nv2 = target;
						houzi[i].GetComponent<JsHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<JsHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<JsHit>().nv1 = target_AInv1;
					}
				}
				else if (this.houzi[i].GetComponent<ZlxAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					if (ralretix.NetMgr.isNetGame && ralretix.NetMgr.isHost)
					{
						ralretix.NetMgr.Instance.Do_SpawnEnemy(this.houzi[i]);
					}
					houzi[i].GetComponent<ZlxAnimation>().target = target;
					houzi[i].GetComponent<ZlxCaozuo>().target = target;
 
					houzi[i].GetComponent<ZlxHit>().wupin = this.gameObject;
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<ZlxHit>().nan1 = target;
						houzi[i].GetComponent<ZlxHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<ZlxHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<ZlxHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						houzi[i].GetComponent<ZlxHit>().nan2 = target;
						houzi[i].GetComponent<ZlxHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<ZlxHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<ZlxHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						houzi[i].GetComponent<ZlxHit>().nv1 = target;
						houzi[i].GetComponent<ZlxHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<ZlxHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<ZlxHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						houzi[i].GetComponent<ZlxHit>().nv2 = target;
						houzi[i].GetComponent<ZlxHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<ZlxHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<ZlxHit>().nv1 = target_AInv1;
					}
				}
				else if (this.houzi[i].GetComponent<NiaorenAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					houzi[i].GetComponent<NiaorenAnimation>().target = target;
					houzi[i].GetComponent<NiaorenCaozuo>().target = target;
 
					houzi[i].GetComponent<NiaorenHit>().wupin = this.gameObject;
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<NiaorenHit>().nan1 = target;
						houzi[i].GetComponent<NiaorenHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<NiaorenHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<NiaorenHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						houzi[i].GetComponent<NiaorenHit>().nan2 = target;
						houzi[i].GetComponent<NiaorenHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<NiaorenHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<NiaorenHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						houzi[i].GetComponent<NiaorenHit>().nv1 = target;
						houzi[i].GetComponent<NiaorenHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<NiaorenHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<NiaorenHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						houzi[i].GetComponent<NiaorenHit>().nv2 = target;
						houzi[i].GetComponent<NiaorenHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<NiaorenHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<NiaorenHit>().nv1 = target_AInv1;
					}
				}
				else if (this.houzi[i].GetComponent<GarrovelAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					if (ralretix.NetMgr.isNetGame && ralretix.NetMgr.isHost)
					{
						ralretix.NetMgr.Instance.Do_SpawnEnemy(this.houzi[i]);
					}
					houzi[i].GetComponent<GarrovelAnimation>().target = target;
					houzi[i].GetComponent<GarrovelCaozuo>().target = target;
 
					houzi[i].GetComponent<GarrovelHit>().wupin = this.gameObject;
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<GarrovelHit>().nan1 = target;
						houzi[i].GetComponent<GarrovelHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<GarrovelHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<GarrovelHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						houzi[i].GetComponent<GarrovelHit>().nan2 = target;
						houzi[i].GetComponent<GarrovelHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<GarrovelHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<GarrovelHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						houzi[i].GetComponent<GarrovelHit>().nv1 = target;
						houzi[i].GetComponent<GarrovelHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<GarrovelHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<GarrovelHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						houzi[i].GetComponent<GarrovelHit>().nv2 = target;
						houzi[i].GetComponent<GarrovelHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<GarrovelHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<GarrovelHit>().nv1 = target_AInv1;
					}
				}
				else if (this.houzi[i].GetComponent<ShixueAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					if (ralretix.NetMgr.isNetGame && ralretix.NetMgr.isHost)
					{
						ralretix.NetMgr.Instance.Do_SpawnEnemy(this.houzi[i]);
					}
					houzi[i].GetComponent<ShixueAnimation>().target = target;
					houzi[i].GetComponent<ShixueCaozuo>().target = target;
 
					houzi[i].GetComponent<ShixueHit>().wupin = this.gameObject;
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<ShixueHit>().nan1 = target;
						houzi[i].GetComponent<ShixueHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<ShixueHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<ShixueHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						houzi[i].GetComponent<ShixueHit>().nan2 = target;
						houzi[i].GetComponent<ShixueHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<ShixueHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<ShixueHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						houzi[i].GetComponent<ShixueHit>().nv1 = target;
						houzi[i].GetComponent<ShixueHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<ShixueHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<ShixueHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						houzi[i].GetComponent<ShixueHit>().nv2 = target;
						houzi[i].GetComponent<ShixueHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<ShixueHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<ShixueHit>().nv1 = target_AInv1;
					}
				}
				else if (this.houzi[i].GetComponent<ShadanAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					if (ralretix.NetMgr.isNetGame && ralretix.NetMgr.isHost)
					{
						ralretix.NetMgr.Instance.Do_SpawnEnemy(this.houzi[i]);
					}
					houzi[i].GetComponent<ShadanAnimation>().target = target;
					houzi[i].GetComponent<ShadanCaozuo>().target = target;
 
					houzi[i].GetComponent<ShadanHit>().wupin = this.gameObject;
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<ShadanHit>().nan1 = target;
						houzi[i].GetComponent<ShadanHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<ShadanHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<ShadanHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						houzi[i].GetComponent<ShadanHit>().nan2 = target;
						houzi[i].GetComponent<ShadanHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<ShadanHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<ShadanHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						houzi[i].GetComponent<ShadanHit>().nv1 = target;
						houzi[i].GetComponent<ShadanHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<ShadanHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<ShadanHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						houzi[i].GetComponent<ShadanHit>().nv2 = target;
						houzi[i].GetComponent<ShadanHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<ShadanHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<ShadanHit>().nv1 = target_AInv1;
					}
				}
				else if (this.houzi[i].GetComponent<HfAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					houzi[i].GetComponent<HfAnimation>().target = target;
					houzi[i].GetComponent<HfCaozuo>().target = target;
 
					houzi[i].GetComponent<HfHit>().wupin = this.gameObject;
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<HfHit>().nan1 = target;
						houzi[i].GetComponent<HfHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<HfHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<HfHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						houzi[i].GetComponent<HfHit>().nan2 = target;
						houzi[i].GetComponent<HfHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<HfHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<HfHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						houzi[i].GetComponent<HfHit>().nv1 = target;
						houzi[i].GetComponent<HfHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<HfHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<HfHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						houzi[i].GetComponent<HfHit>().nv2 = target;
						houzi[i].GetComponent<HfHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<HfHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<HfHit>().nv1 = target_AInv1;
					}
				}
				else if (this.houzi[i].GetComponent<FlAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					houzi[i].GetComponent<FlAnimation>().target = target;
					houzi[i].GetComponent<FlCaozuo>().target = target;
 
					houzi[i].GetComponent<FlHit>().wupin = this.gameObject;
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<FlHit>().nan1 = target;
						houzi[i].GetComponent<FlHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<FlHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<FlHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						houzi[i].GetComponent<FlHit>().nan2 = target;
						houzi[i].GetComponent<FlHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<FlHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<FlHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						houzi[i].GetComponent<FlHit>().nv1 = target;
						houzi[i].GetComponent<FlHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<FlHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<FlHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						houzi[i].GetComponent<FlHit>().nv2 = target;
						houzi[i].GetComponent<FlHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<FlHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<FlHit>().nv1 = target_AInv1;
					}
				}
				else if (this.houzi[i].GetComponent<FjAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					if (ralretix.NetMgr.isNetGame && ralretix.NetMgr.isHost)
					{
						ralretix.NetMgr.Instance.Do_SpawnEnemy(this.houzi[i]);
					}
					houzi[i].GetComponent<FjAnimation>().target = target;
					houzi[i].GetComponent<FjCaozuo>().target = target;
 
					houzi[i].GetComponent<FjHit>().wupin = this.gameObject;
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<FjHit>().nan1 = target;
						houzi[i].GetComponent<FjHit>().fj = target;
						houzi[i].GetComponent<FjHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<FjHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<FjHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						houzi[i].GetComponent<FjHit>().nan2 = target;
						houzi[i].GetComponent<FjHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<FjHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<FjHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						houzi[i].GetComponent<FjHit>().nv1 = target;
						houzi[i].GetComponent<FjHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<FjHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<FjHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						houzi[i].GetComponent<FjHit>().nv2 = target;
						houzi[i].GetComponent<FjHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<FjHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<FjHit>().nv1 = target_AInv1;
					}
				}
				else if (this.houzi[i].GetComponent<NandiziAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					houzi[i].GetComponent<NandiziAnimation>().target = target;
					houzi[i].GetComponent<NandiziCaozuo>().target = target;
 
					houzi[i].GetComponent<NandiziHit>().wupin = this.gameObject;
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<NandiziHit>().nan1 = target;
						houzi[i].GetComponent<NandiziHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<NandiziHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<NandiziHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						houzi[i].GetComponent<NandiziHit>().nan2 = target;
						houzi[i].GetComponent<NandiziHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<NandiziHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<NandiziHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						houzi[i].GetComponent<NandiziHit>().nv1 = target;
						houzi[i].GetComponent<NandiziHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<NandiziHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<NandiziHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						houzi[i].GetComponent<NandiziHit>().nv2 = target;
						houzi[i].GetComponent<NandiziHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<NandiziHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<NandiziHit>().nv1 = target_AInv1;
					}
				}
				else if (this.houzi[i].GetComponent<TorveroAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					houzi[i].GetComponent<TorveroAnimation>().target = target;
					houzi[i].GetComponent<TorveroCaozuo>().target = target; 
					houzi[i].GetComponent<TorveroHit>().wupin = this.gameObject;
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<TorveroHit>().nan1 = target;
						houzi[i].GetComponent<TorveroHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<TorveroHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<TorveroHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						houzi[i].GetComponent<TorveroHit>().nan2 = target;
						houzi[i].GetComponent<TorveroHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<TorveroHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<TorveroHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						houzi[i].GetComponent<TorveroHit>().nv1 = target;
						houzi[i].GetComponent<TorveroHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<TorveroHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<TorveroHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						houzi[i].GetComponent<TorveroHit>().nv2 = target;
						houzi[i].GetComponent<TorveroHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<TorveroHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<TorveroHit>().nv1 = target_AInv1;
					}
				}
				else if (this.houzi[i].GetComponent<MhxhqAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					houzi[i].GetComponent<MhxhqAnimation>().target = target;
					houzi[i].GetComponent<MhxhqCaozuo>().target = target;
 
					houzi[i].GetComponent<MhxhqHit>().wupin = this.gameObject;
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<MhxhqHit>().nan1 = target;
						houzi[i].GetComponent<MhxhqHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<MhxhqHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<MhxhqHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						houzi[i].GetComponent<MhxhqHit>().nan2 = target;
						houzi[i].GetComponent<MhxhqHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<MhxhqHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<MhxhqHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						houzi[i].GetComponent<MhxhqHit>().nv1 = target;
						houzi[i].GetComponent<MhxhqHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<MhxhqHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<MhxhqHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						houzi[i].GetComponent<MhxhqHit>().nv2 = target;
						houzi[i].GetComponent<MhxhqHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<MhxhqHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<MhxhqHit>().nv1 = target_AInv1;
					}
				}
				else if (this.houzi[i].GetComponent<XnAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					houzi[i].GetComponent<XnAnimation>().target = target;
					houzi[i].GetComponent<XnCaozuo>().target = target;
 
					houzi[i].GetComponent<XnHit>().wupin = this.gameObject;
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<XnHit>().nan1 = target;
						houzi[i].GetComponent<XnHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<XnHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<XnHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						houzi[i].GetComponent<XnHit>().nan2 = target;
						houzi[i].GetComponent<XnHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<XnHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<XnHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						houzi[i].GetComponent<XnHit>().nv1 = target;
						houzi[i].GetComponent<XnHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<XnHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<XnHit>().nv2 = target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						houzi[i].GetComponent<XnHit>().nv2 = target;
						houzi[i].GetComponent<XnHit>().nan1 = target_AInan1;
						houzi[i].GetComponent<XnHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<XnHit>().nv1 = target_AInv1;
					}
				}
				else if (this.houzi[i].GetComponent<WmAnimation>() != null)
				{
					zhuangtai.houzi_all.Add(this.houzi[i]);
					houzi[i].GetComponent<WmAnimation>().target = target;
					houzi[i].GetComponent<WmCaozuo>().target = target;
 
					houzi[i].GetComponent<WmHit>().wupin = this.gameObject;
					if (this.target.name == "fj")
					{
						houzi[i].GetComponent<WmHit>().nan1 = target;
						houzi[i].GetComponent<WmHit>().nan2 = target_AInan2;
						houzi[i].GetComponent<WmHit>().nv1 = target_AInv1;
						houzi[i].GetComponent<WmHit>().nv2 = target_AInv2;
					}
				}
				if (!this.nojishi)
				{
					this.houzi[i].SetActive(false);
				}
			}
		}
	}
	/// <summary>
	/// The order of steps matters. Wave release and the clear check come first, so a cleared group
	/// returns before it counts attacks or touches lock state.
	/// </summary>
	private void Update()
	{
		// Re-read every frame, so targeting follows whichever character the camera currently
		// follows.
		this.target = this.targetxj.GetComponent<MouseLookcc>().person.transform;
		// Timed waves run only for groups without nojishi, and only while this object is active.
		if (!this.nojishi&&this.gameObject.activeSelf)
		{
			// At 0.88 units per second, the first window (0.1 to 3) opens about 0.11 s after
			// Start. The second (13 to 16) opens at about 14.8 s and the third (30 to 33) at about
			// 34.1 s, unless the clear check jumps the clock ahead.
			this.jishiqi += Time.deltaTime * 0.88f;
			if (this.jishiqi > 0.1f && this.jishiqi < 3f && !this.diyicpd)
			{
				this.diyicpd = true;
				// With at most diyicinum (3) enemies, the whole group appears now; otherwise only
				// slots 0 to 2 do. Example: 7 enemies gives slots 0, 1 and 2.
				if (this.houzi.Length < this.diyicinum + 1)
				{
					for (int i = 0; i < this.houzi.Length; i++)
					{
						if (this.houzi[i] && !this.houzi[i].activeSelf)
						{
							this.houzi[i].SetActive(true);
						}
					}
				}
				else
				{
					for (int i = 0; i < this.houzi.Length; i++)
					{
						if (i < this.diyicinum && this.houzi[i] && !this.houzi[i].activeSelf)
						{
							this.houzi[i].SetActive(true);
						}
					}
				}
			}
			else if (this.jishiqi > 13f && this.jishiqi < 16f && !this.diercpd)
			{
				this.diercpd = true;
				// A group of at most 3 was fully released in the first wave, so this window adds
				// nothing.
				if (this.houzi.Length < this.diyicinum + 1)
				{
				}
				else if (this.houzi.Length < this.diercinum + 1)
				{
					for (int i = 0; i < this.houzi.Length; i++)
					{
						if (this.houzi[i] && !this.houzi[i].activeSelf)
						{
							this.houzi[i].SetActive(true);
						}
					}
				}
				else
				{
					for (int i = 0; i < this.houzi.Length; i++)
					{
						if (i < this.diercinum && this.houzi[i] && !this.houzi[i].activeSelf)
						{
							this.houzi[i].SetActive(true);
						}
					}
				}
			}
			else if (jishiqi > 30f && jishiqi < 33f)
			{
				// Every remaining inactive slot is activated, and this repeats on each frame
				// inside the window.
				for (int i = 0; i < this.houzi.Length; i++)
				{
					if (this.houzi[i] && !this.houzi[i].activeSelf)
					{
						this.houzi[i].SetActive(true);
					}
				}
			}
		}
		// A cleared group only removes its wall. The rest of Update, including attack counting and
		// targeting, stops for this instance.
		if (this.qingguaicc)
		{
			if (this.wall != null && this.wall.activeSelf)
			{
				UnityEngine.Object.Destroy(this.wall);
			}
			return;
		}
		else
		{
			this.zhixiang.transform.LookAt(this.target);
			// Keeps only the yaw, so the marker turns around the vertical axis without tilting.
			this.zhixiang.transform.eulerAngles = new Vector3(0f, this.zhixiang.transform.eulerAngles.y, 0f);
			// Eases the marker's height toward the target's at 3 × deltaTime per frame and leaves
			// its x and z alone.
			this.zhixiang.transform.position = Vector3.Lerp(this.zhixiang.transform.position, new Vector3(this.zhixiang.transform.position.x, this.target.transform.position.y, this.zhixiang.transform.position.z), Time.deltaTime * 3f);
			// 0.64 is 0.8 squared, so the zhuangqiang renderers show only while the target is
			// within 0.8 m of zhixiangjuli.
			if (Vector3.SqrMagnitude(this.target.transform.position - this.zhixiangjuli.transform.position) < 0.64000005f)
			{
				this.zhuangqiang.GetComponent<Renderer>().enabled = true;
				this.zhuangqiang1.GetComponent<Renderer>().enabled = true;
			}
			else
			{
				this.zhuangqiang.GetComponent<Renderer>().enabled = false;
				this.zhuangqiang1.GetComponent<Renderer>().enabled = false;
			}
			this.qingguaijiance += Time.deltaTime;
			if (this.qingguaijiance > 3f)
			{
				// Scans the slots in order. The first active enemy sets qingguai to false and
				// stops the scan, and each null slot met before that sets it to true. Inactive
				// slots change nothing, so the flag keeps its earlier value when every slot is
				// inactive and none is null.
				for (int i = 0; i < this.houzi.Length; i++)
				{
					if (this.houzi[i] != null)
					{
						if (this.houzi[i].activeSelf)
						{
							this.qingguai = false;
							break;
						}
					}
					else
					{
						this.qingguai = true;
					}
				}
				// Clearing is held back during a QTE and in hook mode.
				if (this.qingguai && !zhuangtai.QTEpd && !this.guagou)
				{
					// Without waves, the group is marked cleared at once: lianjicc is disabled and
					// this object is deactivated, which also stops its Update.
					if (this.nojishi)
					{
						this.qingguaicc = true;
						this.gameObject.GetComponent<lianjicc>().enabled = false;
						this.gameObject.SetActive(false);
					}
					else if (this.jishiqi < 14f)
					{
						// Between waves, an empty field jumps the clock into the next window,
						// since 14 lies inside 13–16. Example: the three first-wave enemies are
						// gone at clock 6. The clock becomes 14, and the wave step at the top of
						// the next frame releases the second wave.
						this.jishiqi = 14f;
					}
					else if (this.jishiqi < 32f)
					{
						// 32 lies inside the third window, so that wave is released on the next
						// frame. Example: a group of three jumps to 14, where there is nothing to
						// add, then to 32, and is cleared by the branch below once the field is
						// empty again.
						this.jishiqi = 32f;
					}
					else
					{
						this.qingguaicc = true;
						this.gameObject.GetComponent<lianjicc>().enabled = false;
						this.gameObject.SetActive(false);
					}
				}
			}
		}
		// Catches a group that cleared earlier in this same frame.
		if (this.qingguaicc)
		{
			return;
		}
		// Rates by difficulty. Hard 1–2 adds 5 × deltaTime, so the shared counters reset about
		// every 0.2 s. Hard 3–4 and 5–6 add 315 and 335 × deltaTime, so at 60 fps one frame adds
		// about 5.3 or 5.6 and the reset follows on the next frame. Any other hard value leaves
		// them unreset in this block.
		if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
		{
			if (guai.attacknumjishi > 1f)
			{
				// Because these are static, whichever instance gets here first clears them for
				// every group.
				guai.attacknum = 0;
				guai.attacknumjishi = 0f;
				guai.guaiattack = false;
				guai.attacknum_jy = 0;
				guai.guaiattack_jy = false;
				guai.attacknum_ny = 0;
				guai.guaiattack_ny = false;
			}
			else
			{
				guai.attacknumjishi += Time.deltaTime * 5f;
			}
		}
		else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
		{
			if (guai.attacknumjishi > 1f)
			{
				guai.attacknum = 0;
				guai.attacknumjishi = 0f;
				guai.guaiattack = false;
				guai.attacknum_jy = 0;
				guai.guaiattack_jy = false;
				guai.attacknum_ny = 0;
				guai.guaiattack_ny = false;
			}
			else
			{
				guai.attacknumjishi += Time.deltaTime * 315f;
			}
		}
		else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
		{
			if (guai.attacknumjishi > 1f)
			{
				guai.attacknum = 0;
				guai.attacknumjishi = 0f;
				guai.guaiattack = false;
				guai.attacknum_jy = 0;
				guai.guaiattack_jy = false;
				guai.attacknum_ny = 0;
				guai.guaiattack_ny = false;
			}
			else
			{
				guai.attacknumjishi += Time.deltaTime * 335f;
			}
		}
		// Each frame, every enemy in its attack state adds to one of the three shared counters.
		// Between resets, counts add up across frames and across all groups.
		for (int i = 0; i < this.houzi.Length; i++)
		{
			if (this.houzi[i] != null)
			{
				// In hook mode, a flagged enemy that comes within 2.1 m of the character (4.41 is
				// 2.1 squared) is hidden and lifted to y = 9999. chouhen is reset at the same
				// time.
				if (this.guagou && this.houzi[i].GetComponent<BianfuHit>().guagou)
				{
					if (Vector3.SqrMagnitude(this.houzi[i].transform.position - this.targetxj.GetComponent<MouseLookcc>().person.transform.position) <= 4.4099994f)
					{
						this.houzi[i].SetActive(false);
						this.houzi[i].transform.position = new Vector3(this.houzi[i].transform.position.x, 9999f, this.houzi[i].transform.position.z);
						guai.chouhen = 0;
					}
					// A hidden hooked enemy reappears after 4 s at the height stored in
					// BianfuHit.oldy, with its x and z kept.
					if (!this.houzi[i].activeSelf)
					{
						this.timecc[i] += Time.deltaTime;
						if (this.timecc[i] > 4f)
						{
							this.timecc[i] = 0f;
							this.houzi[i].SetActive(true);
							this.houzi[i].transform.position = new Vector3(this.houzi[i].transform.position.x, this.houzi[i].GetComponent<BianfuHit>().oldy, this.houzi[i].transform.position.z);
						}
					}
				}
					// As in Start, only the first matching family is counted for each enemy.
					if (this.houzi[i].GetComponent<TaldenixAnimation>() != null)
					{
					// Defending (fangyu) does not count as attacking for this family.
					if (this.houzi[i].GetComponent<TaldenixAnimation>().state == TaldenixAnimation.Hero_State.attack && this.houzi[i].GetComponent<TaldenixAttack>().state != TaldenixAttack.Hero_Attack.fangyu)
						{
							guai.attacknum++;
							// Thresholds are more than 1 on hard 1–4 and more than 2 on hard 5–6.
							// Example: on hard 5, two Taldenix attacking in one frame give
							// attacknum 2, which is not enough. One more count before the reset
							// sets guaiattack.
							if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
							{
								if (guai.attacknum > 1)
								{
									guai.guaiattack = true;
								}
							}
							else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
							{
								if (guai.attacknum > 1)
								{
									guai.guaiattack = true;
								}
							}
							else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
							{
								if (guai.attacknum > 2)
								{
									guai.guaiattack = true;
								}
							}
						}
					}
					else if (this.houzi[i].GetComponent<ShadanAnimation>() != null)
					{
						// Shadan enemies are counted here in the plain attacknum counter, with the
						// same thresholds as Taldenix.
						if (this.houzi[i].GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.attack && this.houzi[i].GetComponent<ShadanAttack>().state != ShadanAttack.Hero_Attack.fangyu)
						{
							guai.attacknum++;
							if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
							{
								if (guai.attacknum > 1)
								{
									guai.guaiattack = true;
								}
							}
							else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
							{
								if (guai.attacknum > 1)
								{
									guai.guaiattack = true;
								}
							}
							else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
							{
								if (guai.attacknum > 2)
								{
									guai.guaiattack = true;
								}
							}
						}
					}
					else if (this.houzi[i].GetComponent<BianfuAnimation>() != null)
					{
					// This family and Nvyao feed the _ny counter, with thresholds of more than 1,
					// 2 and 4 on hard 1–2, 3–4 and 5–6.
					if (this.houzi[i].GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.attack)
						{
							guai.attacknum_ny++;
							if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
							{
								if (guai.attacknum_ny > 1)
								{
									guai.guaiattack_ny = true;
								}
							}
							else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
							{
								if (guai.attacknum_ny > 2)
								{
									guai.guaiattack_ny = true;
								}
							}
							else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
							{
								if (guai.attacknum_ny > 4)
								{
									guai.guaiattack_ny = true;
								}
							}
						}
					}
					else if (this.houzi[i].GetComponent<BTaldenixAnimation>() != null)
					{
					// BTaldenix, Tufu, BGou, Garrovel, Shixue and Fj feed the _jy counter.
					if (this.houzi[i].GetComponent<BTaldenixAnimation>().state == BTaldenixAnimation.Hero_State.attack)
						{
							guai.attacknum_jy++;
							if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
							{
								if (guai.attacknum_jy > 1)
								{
									guai.guaiattack_jy = true;
								}
							}
							else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
							{
								if (guai.attacknum_jy > 1)
								{
									guai.guaiattack_jy = true;
								}
							}
							else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
							{
								if (guai.attacknum_jy > 2)
								{
									guai.guaiattack_jy = true;
								}
							}
						}
					}
					else if (this.houzi[i].GetComponent<TufuAnimation>() != null)
					{
					if (this.houzi[i].GetComponent<TufuAnimation>().state == TufuAnimation.Hero_State.attack)
						{
							guai.attacknum_jy++;
							if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
							{
								if (guai.attacknum_jy > 1)
								{
									guai.guaiattack_jy = true;
								}
							}
							else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
							{
								if (guai.attacknum_jy > 1)
								{
									guai.guaiattack_jy = true;
								}
							}
							else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
							{
								if (guai.attacknum_jy > 2)
								{
									guai.guaiattack_jy = true;
								}
							}
						}
					}
					else if (this.houzi[i].GetComponent<BGouAnimation>() != null)
					{
					if (this.houzi[i].GetComponent<BGouAnimation>().state == BGouAnimation.Hero_State.attack)
						{
							guai.attacknum_jy++;
							if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
							{
								if (guai.attacknum_jy > 1)
								{
									guai.guaiattack_jy = true;
								}
							}
							else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
							{
								if (guai.attacknum_jy > 1)
								{
									guai.guaiattack_jy = true;
								}
							}
							else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
							{
								if (guai.attacknum_jy > 2)
								{
									guai.guaiattack_jy = true;
								}
							}
						}
					}
					else if (this.houzi[i].GetComponent<GouAnimation>() != null)
					{
					// The attack3 state is not counted here. The thresholds are grouped as hard
					// 1–3, hard 4 and hard 5–6.
					if (this.houzi[i].GetComponent<GouAnimation>().state == GouAnimation.Hero_State.attack && this.houzi[i].GetComponent<GouAttack>().state != GouAttack.Hero_Attack.attack3)
						{
							guai.attacknum++;
							if (zhuangtai.hard == 1 || zhuangtai.hard == 2 || zhuangtai.hard == 3)
							{
								if (guai.attacknum > 1)
								{
									guai.guaiattack = true;
								}
							}
							else if (zhuangtai.hard == 4)
							{
								if (guai.attacknum > 2)
								{
									guai.guaiattack = true;
								}
							}
							else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
							{
								if (guai.attacknum > 4)
								{
									guai.guaiattack = true;
								}
							}
						}
					}
					else if (this.houzi[i].GetComponent<XlxAnimation>() != null)
					{
					// Xlx and Zlx use the lowest thresholds: more than 1 on hard 1–2 and 5–6, and
					// more than 0 on hard 3–4, where a single attacking enemy sets the flag.
					if (this.houzi[i].GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.attack && this.houzi[i].GetComponent<XlxAttack>().state != XlxAttack.Hero_Attack.fangyu)
						{
							guai.attacknum++;
							if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
							{
								if (guai.attacknum > 1)
								{
									guai.guaiattack = true;
								}
							}
							else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
							{
								if (guai.attacknum > 0)
								{
									guai.guaiattack = true;
								}
							}
							else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
							{
								if (guai.attacknum > 1)
								{
									guai.guaiattack = true;
								}
							}
						}
					}
					else if (this.houzi[i].GetComponent<ZlxAnimation>() != null)
					{
					if (this.houzi[i].GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.attack && this.houzi[i].GetComponent<ZlxAttack>().state != ZlxAttack.Hero_Attack.fangyu)
						{
							guai.attacknum++;
							if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
							{
								if (guai.attacknum > 1)
								{
									guai.guaiattack = true;
								}
							}
							else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
							{
								if (guai.attacknum > 0)
								{
									guai.guaiattack = true;
								}
							}
							else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
							{
								if (guai.attacknum > 1)
								{
									guai.guaiattack = true;
								}
							}
						}
					}
					else if (this.houzi[i].GetComponent<NvyaoAnimation>() != null)
					{
						if (this.houzi[i].GetComponent<NvyaoAnimation>().state == NvyaoAnimation.Hero_State.attack)
						{
							guai.attacknum_ny++;
							if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
							{
								if (guai.attacknum_ny > 1)
								{
									guai.guaiattack_ny = true;
								}
							}
							else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
							{
								if (guai.attacknum_ny > 2)
								{
									guai.guaiattack_ny = true;
								}
							}
							else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
							{
								if (guai.attacknum_ny > 4)
								{
									guai.guaiattack_ny = true;
								}
							}
						}
					}
					else if (this.houzi[i].GetComponent<JsAnimation>() != null)
					{
					// Js, Zhu, Hf and Fl use a fixed threshold of more than 2 whatever the
					// difficulty.
					if (this.houzi[i].GetComponent<JsAnimation>().state == JsAnimation.Hero_State.attack)
						{
							guai.attacknum++;
							if (guai.attacknum > 2)
							{
								guai.guaiattack = true;
							}
						}
					}
					else if (this.houzi[i].GetComponent<GarrovelAnimation>() != null)
					{
					if (this.houzi[i].GetComponent<GarrovelAnimation>().state == GarrovelAnimation.Hero_State.attack)
						{
							guai.attacknum_jy++;
							if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
							{
								if (guai.attacknum_jy > 1)
								{
									guai.guaiattack_jy = true;
								}
							}
							else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
							{
								if (guai.attacknum_jy > 0)
								{
									guai.guaiattack_jy = true;
								}
							}
							else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
							{
								if (guai.attacknum_jy > 1)
								{
									guai.guaiattack_jy = true;
								}
							}
						}
					}
					else if (this.houzi[i].GetComponent<ShixueAnimation>() != null)
					{
					if (this.houzi[i].GetComponent<ShixueAnimation>().state == ShixueAnimation.Hero_State.attack)
						{
							guai.attacknum_jy++;
							// Shixue sets the flag at more than 1 on every hard value from 1 to 6.
							if (zhuangtai.hard == 1 || zhuangtai.hard == 2 || zhuangtai.hard == 3)
							{
								if (guai.attacknum_jy > 1)
								{
									guai.guaiattack_jy = true;
								}
							}
							else if (zhuangtai.hard == 4 || zhuangtai.hard == 5)
							{
								if (guai.attacknum_jy > 1)
								{
									guai.guaiattack_jy = true;
								}
							}
							else if (zhuangtai.hard == 6 && guai.attacknum_jy > 1)
							{
								guai.guaiattack_jy = true;
							}
						}
					}
					else if (this.houzi[i].GetComponent<ShadanAnimation>() != null)
					{
					if (this.houzi[i].GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.attack)
						{
							guai.attacknum_jy++;
							if (zhuangtai.hard == 1 || zhuangtai.hard == 2 || zhuangtai.hard == 3)
							{
								if (guai.attacknum_jy > 1)
								{
									guai.guaiattack_jy = true;
								}
							}
							else if (zhuangtai.hard == 4 || zhuangtai.hard == 5)
							{
								if (guai.attacknum_jy > 1)
								{
									guai.guaiattack_jy = true;
								}
							}
							else if (zhuangtai.hard == 6 && guai.attacknum_jy > 1)
							{
								guai.guaiattack_jy = true;
							}
						}
					}
					else if (this.houzi[i].GetComponent<FjAnimation>() != null)
					{
					// Attacks with zhonglei 30 are not counted. On hard 1–4 a single count sets
					// the flag.
					if (this.houzi[i].GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack && this.houzi[i].GetComponent<FjCaozuo>().zhonglei != 30)
						{
							guai.attacknum_jy++;
							if (zhuangtai.hard == 1 || zhuangtai.hard == 2)
							{
								if (guai.attacknum_jy > 0)
								{
									guai.guaiattack_jy = true;
								}
							}
							else if (zhuangtai.hard == 3 || zhuangtai.hard == 4)
							{
								if (guai.attacknum_jy > 0)
								{
									guai.guaiattack_jy = true;
								}
							}
							else if (zhuangtai.hard == 5 || zhuangtai.hard == 6)
							{
								if (guai.attacknum_jy > 1)
								{
									guai.guaiattack_jy = true;
								}
							}
						}
					}
					else if (this.houzi[i].GetComponent<ZhuAnimation>() != null)
					{
					if (this.houzi[i].GetComponent<ZhuAnimation>().state== ZhuAnimation.Hero_State.attack)
						{
							guai.attacknum++;
							if (guai.attacknum > 2)
							{
								guai.guaiattack = true;
							}
						}
					}
					else if (this.houzi[i].GetComponent<HfAnimation>() != null)
					{
					if (this.houzi[i].GetComponent<HfAnimation>().state == HfAnimation.Hero_State.attack && this.houzi[i].GetComponent<HfAttack>().state != HfAttack.Hero_Attack.fangyu)
						{
							guai.attacknum++;
							if (guai.attacknum > 2)
							{
								guai.guaiattack = true;
							}
						}
					}
					else if (this.houzi[i].GetComponent<FlAnimation>() != null)
					{
					if (this.houzi[i].GetComponent<FlAnimation>().state == FlAnimation.Hero_State.attack && this.houzi[i].GetComponent<FlAttack>().state != FlAttack.Hero_Attack.fangyu)
						{
							guai.attacknum++;
							if (guai.attacknum > 2)
							{
								guai.guaiattack = true;
							}
						}
					}
					else if (this.houzi[i].GetComponent<FjAnimation>() != null)
					{
					if (this.houzi[i].GetComponent<FjAnimation>().state == FjAnimation.Hero_State.attack && this.houzi[i].GetComponent<FjAttack>().state != FjAttack.Hero_Attack.fangyu1)
						{
							guai.attacknum++;
							if (guai.attacknum > 2)
							{
								guai.guaiattack = true;
							}
						}
					}
					else if (this.houzi[i].GetComponent<NandiziAnimation>() != null)
					{
					if (this.houzi[i].GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack && this.houzi[i].GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
						{
							guai.attacknum++;
							if (guai.attacknum > 2)
							{
								guai.guaiattack = true;
							}
						}
					}
					else if (this.houzi[i].GetComponent<TorveroAnimation>() != null)
					{
					if (this.houzi[i].GetComponent<TorveroAnimation>().state == TorveroAnimation.Hero_State.attack)
						{
						}
					}
					else if (this.houzi[i].GetComponent<XnAnimation>() != null)
					{
					if (this.houzi[i].GetComponent<XnAnimation>().state == XnAnimation.Hero_State.attack && this.houzi[i].GetComponent<XnAttack>().state != XnAttack.Hero_Attack.fangyu)
						{
						}
					}
					else if (this.houzi[i].GetComponent<WmAnimation>() != null && this.houzi[i].GetComponent<WmAnimation>().state == WmAnimation.Hero_State.attack && this.houzi[i].GetComponent<WmAttack>().state != WmAttack.Hero_Attack.fangyu)
					{
					}
				
			}
		}
		// This clears the shared counters and flags, including counts that other groups added
		// earlier in the frame.
		if (this.qungong)
		{
			guai.attacknum = 0;
			guai.attacknumjishi = 0f;
			guai.guaiattack = false;
			guai.attacknum_jy = 0;
			guai.guaiattack_jy = false;
			guai.attacknum_ny = 0;
			guai.guaiattack_ny = false;
		}
		// Accumulates between crowding passes and is reset to 0 at the end of each pass.
		this.timejc += Time.deltaTime;
		if (this.timejc > 0f)
		{
			// Lock selection is skipped entirely while maincc.huanren_bool is set.
			if (!maincc.huanren_bool)
			{
				// Outside lock mode (lookcc 3), a pass picks min every frame. With movement input,
				// suanfa2 runs if the character has PersonAnimation_nan1 in its attack state,
				// otherwise suanfa3. Without movement input, suanfa3 runs, or suanfa in hook mode.
				if (MouseLookcc.lookcc != 3)
				{
					// Movement means W, A, S or D held, or a non-zero left stick. A missing
					// JoyStickMapping counts as a centred stick.
					if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D) || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.LeftJoy_XY.x : 0f) != 0f || (ralretix.JoyStickMapping.Instance != null ? ralretix.JoyStickMapping.Instance.LeftJoy_XY.y : 0f) != 0f)
					{
						if (this.target.GetComponent<PersonAnimation_nan1>())
						{
							if (this.target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack)
							{
								this.suanfa2();
							}
							else
							{
								this.suanfa3();
							}
						}
						else
						{
							this.suanfa3();
						}
					}
					else if (!this.guagou)
					{
						this.suanfa3();
					}
					else
					{
						this.suanfa();
					}
				}
				if (MouseLookcc.lookcc == 3 && !zhuangtai.QTEpd)
				{
					// Lock mode outside a QTE: after the 0.53 s delay, right-stick flicks can move
					// the lock.
					this.suodingtime += Time.deltaTime * 1.88f;
					// Switching needs an existing lock in MouseLookcc.bossrot to measure from.
					if (this.targetxj.GetComponent<MouseLookcc>() && this.suodingtime > 1f && this.targetxj.GetComponent<MouseLookcc>().bossrot)
					{
						if ((ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.RightStickRight_WasPressed) || (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.RightStickLeft_WasPressed))
						{
							if (!this.youyaogan_pd)
							{
								this.youyaogan_pd = true;
								// Candidates come from this group's enemies only. They are
								// filtered on a copy, so houzi itself is not changed.
								List<GameObject> list = new List<GameObject>(this.houzi);
								for (int i = 0; i < list.Count; i++)
								{
									// Dropped candidates: null or inactive slots, enemies more
									// than 16 m from the character (256 is 16 squared), and
									// enemies whose line to the rig crosses a layer 9 collider.
									// Disabled Person_lianwang_duishou opponents and Tufu enemies
									// with no life left are dropped too. i steps back after each
									// removal so the element that shifts into that index is still
									// checked.
									if (list[i] == null || !list[i].activeSelf || Vector3.SqrMagnitude(this.target.position - list[i].transform.position) > 256f || this.Test(list[i].transform.position + new Vector3(0f, 1f, 0f), this.targetxj.transform.position) || (list[i].GetComponent<Person_lianwang_duishou>() && !list[i].GetComponent<Person_lianwang_duishou>().enabled) || (list[i].GetComponent<TufuHit>() && list[i].GetComponent<TufuHit>().life <= 0f))
									{
										list.Remove(list[i]);
										i--;
									}
								}
								List<Transform> enemies = list.ConvertAll<Transform>(zu);
							if (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.RightStickRight_WasPressed)
								{
									// A right flick searches to the right (leftOrRight false) and
									// a left flick to the left. If nothing lies on that side,
									// SwitchEnemy returns the current lock unchanged.
									this.targetxj.GetComponent<MouseLookcc>().bossrot = SwitchEnemy(Camera.main.transform, enemies, this.targetxj.GetComponent<MouseLookcc>().bossrot.transform, false).gameObject;
								}
							else if (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.RightStickLeft_WasPressed)
								{
									this.targetxj.GetComponent<MouseLookcc>().bossrot = SwitchEnemy(Camera.main.transform, enemies, this.targetxj.GetComponent<MouseLookcc>().bossrot.transform, true).gameObject;
								}
							}
						}
						else
						{
							// The first frame with neither press reported reopens the latch.
							this.youyaogan_pd = false;
						}
					}
				}
				else
				{
					// Leaving lock mode, or a QTE, restarts the switching delay.
					this.suodingtime = 0f;
				}
			}
			// Publishes the pick. No pick, or an inactive one, clears suoding and chouhen.
			if (this.min == null)
			{
				guai.suoding = false;
				guai.chouhen = 0;
			}
			else if (!this.min.gameObject.activeSelf)
			{
				guai.suoding = false;
				guai.chouhen = 0;
			}
			else
			{
				// The first frame with a pick hands it to the fj character, unless it lies below y
				// = -10000, and sets chouhen. Later, chouhen resets when that character's target
				// falls below -10000.
				if (guai.chouhen == 0)
				{
					if (this.min.transform.position.y > -10000f && this.target.name == "fj")
					{
						this.target.GetComponent<PersonAnimation_nan1>().target_guai = this.min;
					}
					guai.chouhen = 1;
				}
				else if (this.target.name == "fj" && this.target.GetComponent<PersonAnimation_nan1>().target_guai != null)
				{
					if (this.target.GetComponent<PersonAnimation_nan1>().target_guai.position.y < -10000f)
					{
						guai.chouhen = 0;
					}
				}
				if (this.target.name == "fj")
				{
					// While a pick exists, the fj character's target is overwritten with min every
					// frame, whatever chouhen holds.
					this.target.GetComponent<PersonAnimation_nan1>().target_guai = this.min;
				}
				guai.suoding = true;
			}
		}
		// Lock break: in lock mode, the lock is dropped and lookcc set to 1 when the character is
		// more than 4 m below its target. Bianfu enemies and PersonAnimation_nan1 characters are
		// exempt. Example: target at y 10, character at y 5.5, and since 5.5 < 6 the lock drops.
		if (MouseLookcc.lookcc == 3 && this.target.GetComponent<PersonAnimation_nan1>() && this.target.GetComponent<PersonAnimation_nan1>().target_guai)
		{
			if (!this.target.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<BianfuAnimation>() && !this.target.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<PersonAnimation_nan1>())
			{
				if (this.target.position.y < this.target.GetComponent<PersonAnimation_nan1>().target_guai.position.y - 4f)
				{
					guai.chouhen = 0;
					this.min = null;
					this.target.GetComponent<PersonAnimation_nan1>().target_guai = null;
					guai.suoding = false;
					MouseLookcc.lookcc = 1;
				}
			}
		}
		// Crowding pass, run about once a second. Each enemy's julijin is cleared, then set again
		// if another enemy of this group stands within 4 m (16 is 4 squared). Every pair is
		// compared, so the cost grows with the square of the group size.
		if (this.timejc > 1f)
		{
			for (int i = 0; i < this.houzi.Length; i++)
			{
				if (this.houzi[i] != null)
				{
					// Only the first matching control family is touched, in the same order as the
					// chain that sets the flag below.
					if (this.houzi[i].GetComponent<TaldenixCaozuo>())
					{
						this.houzi[i].GetComponent<TaldenixCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<BianfuCaozuo>())
					{
						this.houzi[i].GetComponent<BianfuCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<BTaldenixCaozuo>())
					{
						this.houzi[i].GetComponent<BTaldenixCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<TufuCaozuo>())
					{
						this.houzi[i].GetComponent<TufuCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<BGouCaozuo>())
					{
						this.houzi[i].GetComponent<BGouCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<GouCaozuo>())
					{
						this.houzi[i].GetComponent<GouCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<XlxCaozuo>())
					{
						this.houzi[i].GetComponent<XlxCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<NvyaoCaozuo>())
					{
						this.houzi[i].GetComponent<NvyaoCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<JsCaozuo>())
					{
						this.houzi[i].GetComponent<JsCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<ZlxCaozuo>())
					{
						this.houzi[i].GetComponent<ZlxCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<NiaorenCaozuo>())
					{
						this.houzi[i].GetComponent<NiaorenCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<GarrovelCaozuo>())
					{
						this.houzi[i].GetComponent<GarrovelCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<ShixueCaozuo>())
					{
						this.houzi[i].GetComponent<ShixueCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<ShadanCaozuo>())
					{
						this.houzi[i].GetComponent<ShadanCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<ZhuCaozuo>())
					{
						this.houzi[i].GetComponent<ZhuCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<HfCaozuo>())
					{
						this.houzi[i].GetComponent<HfCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<FlCaozuo>())
					{
						this.houzi[i].GetComponent<FlCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<FjCaozuo>())
					{
						this.houzi[i].GetComponent<FjCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<NandiziCaozuo>())
					{
						this.houzi[i].GetComponent<NandiziCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<TorveroCaozuo>())
					{
						this.houzi[i].GetComponent<TorveroCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<MhxhqCaozuo>())
					{
						this.houzi[i].GetComponent<MhxhqCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<XnCaozuo>())
					{
						this.houzi[i].GetComponent<XnCaozuo>().julijin = false;
					}
					else if (this.houzi[i].GetComponent<WmCaozuo>())
					{
						this.houzi[i].GetComponent<WmCaozuo>().julijin = false;
					}
					for (int j = 0; j < this.houzi.Length; j++)
					{
						if (this.houzi[j] != null && Vector3.SqrMagnitude(this.houzi[i].transform.position - this.houzi[j].transform.position) < 16f)
						{
							// i != j stops an enemy from counting itself. qungong groups never
							// mark crowding.
							if (!this.qungong && i != j)
							{
								if (this.houzi[i].GetComponent<TaldenixCaozuo>())
								{
									this.houzi[i].GetComponent<TaldenixCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<BianfuCaozuo>())
								{
									this.houzi[i].GetComponent<BianfuCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<BTaldenixCaozuo>())
								{
									this.houzi[i].GetComponent<BTaldenixCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<TufuCaozuo>())
								{
									this.houzi[i].GetComponent<TufuCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<BGouCaozuo>())
								{
									this.houzi[i].GetComponent<BGouCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<GouCaozuo>())
								{
									this.houzi[i].GetComponent<GouCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<XlxCaozuo>())
								{
									this.houzi[i].GetComponent<XlxCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<NvyaoCaozuo>())
								{
									this.houzi[i].GetComponent<NvyaoCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<JsCaozuo>())
								{
									this.houzi[i].GetComponent<JsCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<ZlxCaozuo>())
								{
									this.houzi[i].GetComponent<ZlxCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<NiaorenCaozuo>())
								{
									this.houzi[i].GetComponent<NiaorenCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<GarrovelCaozuo>())
								{
									this.houzi[i].GetComponent<GarrovelCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<ShixueCaozuo>())
								{
									this.houzi[i].GetComponent<ShixueCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<ShadanCaozuo>())
								{
									this.houzi[i].GetComponent<ShadanCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<ZhuCaozuo>())
								{
									this.houzi[i].GetComponent<ZhuCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<HfCaozuo>())
								{
									this.houzi[i].GetComponent<HfCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<FlCaozuo>())
								{
									this.houzi[i].GetComponent<FlCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<FjCaozuo>())
								{
									this.houzi[i].GetComponent<FjCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<NandiziCaozuo>())
								{
									this.houzi[i].GetComponent<NandiziCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<TorveroCaozuo>())
								{
									this.houzi[i].GetComponent<TorveroCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<MhxhqCaozuo>())
								{
									this.houzi[i].GetComponent<MhxhqCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<XnCaozuo>())
								{
									this.houzi[i].GetComponent<XnCaozuo>().julijin = true;
								}
								else if (this.houzi[i].GetComponent<WmCaozuo>())
								{
									this.houzi[i].GetComponent<WmCaozuo>().julijin = true;
								}
							}
						}
					}
				}
			}
			this.timejc = 0f;
		}
	}
	/// <summary>
	/// Called from Update when there is no movement input and guagou is set. One pass compares
	/// adjacent pairs of the shared list by distance in metres from the character. When guagou is
	/// false, 100 is added for an enemy behind DirClose's reference point from the camera. In that
	/// case 1000000 is also set for a blocked line of sight, a disabled Person_lianwang_duishou or
	/// a dead Tufu.
	/// </summary>
	private void suanfa()
	{
		for (int i = 0; i < zhuangtai.houzi_all.Count; i++)
		{
			// With a one-entry list, the enemy becomes min when inside juli, compared squared. Out
			// of range, min keeps its earlier value.
			if (zhuangtai.houzi_all.Count == 1 && zhuangtai.houzi_all[i] != null && zhuangtai.houzi_all[i].activeSelf)
			{
				if (Vector3.SqrMagnitude(zhuangtai.houzi_all[i].transform.position - this.target.position) < guai.juli * guai.juli)
				{
					this.min = zhuangtai.houzi_all[i].transform;
				}
				if (!this.guagou)
				{
					if (this.Test(zhuangtai.houzi_all[i].transform.position + new Vector3(0f, 1f, 0f), this.targetxj.transform.position) || (zhuangtai.houzi_all[i].GetComponent<Person_lianwang_duishou>() && !zhuangtai.houzi_all[i].GetComponent<Person_lianwang_duishou>().enabled) || (zhuangtai.houzi_all[i].GetComponent<TufuHit>() && zhuangtai.houzi_all[i].GetComponent<TufuHit>().life <= 0f))
					{
						this.min = null;
					}
				}
			}
			else if (i != zhuangtai.houzi_all.Count - 1)
			{
				// 1000000 marks a slot as no candidate; null or inactive slots keep it.
				float num = 1000000f;
				float num2 = 1000000f;
				if (zhuangtai.houzi_all[i] != null && zhuangtai.houzi_all[i].activeSelf && zhuangtai.houzi_all[i].activeSelf)
				{
					num = Vector3.Distance(zhuangtai.houzi_all[i].transform.position, this.target.position);
					if (!this.guagou)
					{
						if (guai.DirClose(Camera.main.transform, zhuangtai.houzi_all[i].transform) < 0f)
						{
							num += 100f;
						}
						if (this.Test(zhuangtai.houzi_all[i].transform.position + new Vector3(0f, 1f, 0f), this.targetxj.transform.position) || (zhuangtai.houzi_all[i].GetComponent<Person_lianwang_duishou>() && !zhuangtai.houzi_all[i].GetComponent<Person_lianwang_duishou>().enabled) || (zhuangtai.houzi_all[i].GetComponent<TufuHit>() && zhuangtai.houzi_all[i].GetComponent<TufuHit>().life <= 0f))
						{
							num = 1000000f;
						}
					}
				}
				if (zhuangtai.houzi_all[i + 1] != null && zhuangtai.houzi_all[i + 1].activeSelf && zhuangtai.houzi_all[i + 1].activeSelf)
				{
					num2 = Vector3.Distance(zhuangtai.houzi_all[i + 1].transform.position, this.target.position);
					if (!this.guagou)
					{
						if (guai.DirClose(Camera.main.transform, zhuangtai.houzi_all[i + 1].transform) < 0f)
						{
							num2 += 100f;
						}
						if (this.Test(zhuangtai.houzi_all[i + 1].transform.position + new Vector3(0f, 1f, 0f), this.targetxj.transform.position) || (zhuangtai.houzi_all[i + 1].GetComponent<Person_lianwang_duishou>() && !zhuangtai.houzi_all[i + 1].GetComponent<Person_lianwang_duishou>().enabled) || (zhuangtai.houzi_all[i + 1].GetComponent<TufuHit>() && zhuangtai.houzi_all[i + 1].GetComponent<TufuHit>().life <= 0f))
						{
							num2 = 1000000f;
						}
					}
				}
				// Example: A is 5 m away in front and B is 3 m away behind the camera, scoring
				// 103. A wins, becomes min, and is swapped into the later slot, where it meets the
				// next entry. With juli at 18, an enemy carrying the 100 penalty cannot win either
				// branch.
				if (num < num2 && num < guai.juli)
				{
					this.min = zhuangtai.houzi_all[i].transform;
					GameObject value = zhuangtai.houzi_all[i + 1];
					zhuangtai.houzi_all[i + 1] = zhuangtai.houzi_all[i];
					zhuangtai.houzi_all[i] = value;
				}
				else if (num2 < num && num2 < guai.juli)
				{
					this.min = zhuangtai.houzi_all[i + 1].transform;
				}
				// Two unusable slots clear min, even if an earlier pair had set it.
				if (num == 1000000f && num2 == 1000000f)
				{
					this.min = null;
				}
			}
		}
	}
	/// <summary>
	/// Used while the character attacks and moves. Enemies within juli of the character score minus
	/// DirClose from the character's own transform, so the one most directly ahead scores lowest.
	/// Excluded: blocked line of sight, disabled Person_lianwang_duishou, and dead Tufu, Fj, Shixue
	/// or Shadan enemies.
	/// </summary>
	private void suanfa2()
	{
		for (int i = 0; i < zhuangtai.houzi_all.Count; i++)
		{
			// With a one-entry list, an enemy out of range or excluded clears min.
			if (zhuangtai.houzi_all.Count == 1 && zhuangtai.houzi_all[i] != null && zhuangtai.houzi_all[i].activeSelf)
			{
				if (Vector3.SqrMagnitude(zhuangtai.houzi_all[i].transform.position - this.target.position) < guai.juli * guai.juli)
				{
					this.min = zhuangtai.houzi_all[i].transform;
				}
				else
				{
					this.min = null;
				}
				if (this.Test(zhuangtai.houzi_all[i].transform.position + new Vector3(0f, 1f, 0f), this.targetxj.transform.position) || (zhuangtai.houzi_all[i].GetComponent<Person_lianwang_duishou>() && !zhuangtai.houzi_all[i].GetComponent<Person_lianwang_duishou>().enabled) || (zhuangtai.houzi_all[i].GetComponent<TufuHit>() && zhuangtai.houzi_all[i].GetComponent<TufuHit>().life <= 0f) || (zhuangtai.houzi_all[i].GetComponent<FjHit>() && zhuangtai.houzi_all[i].GetComponent<FjHit>().life <= 0f) || (zhuangtai.houzi_all[i].GetComponent<ShixueHit>() && zhuangtai.houzi_all[i].GetComponent<ShixueHit>().life <= 0f) || (zhuangtai.houzi_all[i].GetComponent<ShadanHit>() && zhuangtai.houzi_all[i].GetComponent<ShadanHit>().life <= 0f))
				{
					this.min = null;
				}
			}
			else if (i != zhuangtai.houzi_all.Count - 1)
			{
				float num = 1000000f;
				float num2 = 1000000f;
				if (zhuangtai.houzi_all[i] != null && zhuangtai.houzi_all[i].activeSelf && zhuangtai.houzi_all[i].activeSelf)
				{
					if (Vector3.SqrMagnitude(zhuangtai.houzi_all[i].transform.position - this.target.position) < guai.juli * guai.juli)
					{
						// Example: an enemy straight ahead and beyond 1.8 m scores -1. One level
						// with the point 1.8 m ahead scores 0, and one behind it scores up to +1.
						num = -guai.DirClose(this.target.transform, zhuangtai.houzi_all[i].transform);
						if (this.Test(zhuangtai.houzi_all[i].transform.position + new Vector3(0f, 1f, 0f), this.targetxj.transform.position) || (zhuangtai.houzi_all[i].GetComponent<Person_lianwang_duishou>() && !zhuangtai.houzi_all[i].GetComponent<Person_lianwang_duishou>().enabled) || (zhuangtai.houzi_all[i].GetComponent<TufuHit>() && zhuangtai.houzi_all[i].GetComponent<TufuHit>().life <= 0f) || (zhuangtai.houzi_all[i].GetComponent<FjHit>() && zhuangtai.houzi_all[i].GetComponent<FjHit>().life <= 0f) || (zhuangtai.houzi_all[i].GetComponent<ShixueHit>() && zhuangtai.houzi_all[i].GetComponent<ShixueHit>().life <= 0f) || (zhuangtai.houzi_all[i].GetComponent<ShadanHit>() && zhuangtai.houzi_all[i].GetComponent<ShadanHit>().life <= 0f))
						{
							num = 1000000f;
						}
					}
					else
					{
						num = 1000000f;
					}
				}
				if (zhuangtai.houzi_all[i + 1] != null && zhuangtai.houzi_all[i + 1].activeSelf && zhuangtai.houzi_all[i + 1].activeSelf)
				{
					if (Vector3.SqrMagnitude(zhuangtai.houzi_all[i + 1].transform.position - this.target.position) < guai.juli * guai.juli)
					{
						num2 = -guai.DirClose(this.target.transform, zhuangtai.houzi_all[i + 1].transform);
						if (this.Test(zhuangtai.houzi_all[i + 1].transform.position + new Vector3(0f, 1f, 0f), this.targetxj.transform.position) || (zhuangtai.houzi_all[i + 1].GetComponent<Person_lianwang_duishou>() && !zhuangtai.houzi_all[i + 1].GetComponent<Person_lianwang_duishou>().enabled) || (zhuangtai.houzi_all[i + 1].GetComponent<TufuHit>() && zhuangtai.houzi_all[i + 1].GetComponent<TufuHit>().life <= 0f) || (zhuangtai.houzi_all[i + 1].GetComponent<FjHit>() && zhuangtai.houzi_all[i + 1].GetComponent<FjHit>().life <= 0f) || (zhuangtai.houzi_all[i + 1].GetComponent<ShixueHit>() && zhuangtai.houzi_all[i + 1].GetComponent<ShixueHit>().life <= 0f) || (zhuangtai.houzi_all[i + 1].GetComponent<ShadanHit>() && zhuangtai.houzi_all[i + 1].GetComponent<ShadanHit>().life <= 0f))
						{
							num2 = 1000000f;
						}
					}
					else
					{
						num2 = 1000000f;
					}
				}
				// No range test is needed here, because enemies out of range already score
				// 1000000. Equal scores change nothing. The winning earlier entry is swapped
				// forward, as in suanfa.
				if (num < num2)
				{
					this.min = zhuangtai.houzi_all[i].transform;
					GameObject value = zhuangtai.houzi_all[i + 1];
					zhuangtai.houzi_all[i + 1] = zhuangtai.houzi_all[i];
					zhuangtai.houzi_all[i] = value;
				}
				else if (num2 < num)
				{
					this.min = zhuangtai.houzi_all[i + 1].transform;
				}
				if (num == 1000000f && num2 == 1000000f)
				{
					this.min = null;
				}
			}
		}
	}
	/// <summary>
	/// Returns true when any collider on layer 9 lies between p1 and p2. Callers pass a point 1 m
	/// above an enemy and the camera rig's position, so true means that line is blocked.
	/// </summary>
	private bool Test(Vector3 p1, Vector3 p2)
	{
		Ray ray = new Ray(p1, p2 - p1);
		// The ray's length is the distance between the points, so colliders beyond p2 are ignored.
		// RaycastAll reports every hit, so their order does not matter.
		RaycastHit[] array = Physics.RaycastAll(ray, (p2 - p1).magnitude);
		int num = 0;
		for (int i = 0; i < array.Length; i++)
		{
			if (array[i].collider.gameObject.layer == 9)
			{
				num = 1;
			}
		}
		bool result;
		if (num == 0)
		{
			result = false;
		}
		else
		{
			result = true;
		}
		return result;
	}
	/// <summary>
	/// The default picker. A candidate must be within juli of the camera rig and within 18 m of the
	/// character. It scores minus DirClose from the main camera, so valid scores run from -1
	/// straight ahead up to 0. In normal mode an enemy is also excluded when blocked while it has
	/// an enabled Xlxxunluo, Zlxxunluo, Dlxxunluo, Xmyxunluo, BXmyxunluo, Fjxunluo or Tufuxunluo
	/// component. Disabled Person_lianwang_duishou opponents and dead Tufu enemies are excluded
	/// too.
	/// </summary>
	private void suanfa3()
	{
		for (int i = 0; i < zhuangtai.houzi_all.Count; i++)
		{
			// The only active enemy becomes min whatever its range. Outside hook mode it is then
			// cleared if excluded.
			if (zhuangtai.houzi_all.Count == 1 && zhuangtai.houzi_all[i] != null && zhuangtai.houzi_all[i].activeSelf)
			{
				this.min = zhuangtai.houzi_all[i].transform;
				if (!this.guagou)
				{
					if (this.Test(zhuangtai.houzi_all[i].transform.position + new Vector3(0f, 1f, 0f), this.targetxj.transform.position) || (zhuangtai.houzi_all[i].GetComponent<Person_lianwang_duishou>() && !zhuangtai.houzi_all[i].GetComponent<Person_lianwang_duishou>().enabled) || (zhuangtai.houzi_all[i].GetComponent<TufuHit>() && zhuangtai.houzi_all[i].GetComponent<TufuHit>().life <= 0f))
					{
						this.min = null;
					}
				}
			}
			else if (i != zhuangtai.houzi_all.Count - 1)
			{
				float num = 1000000f;
				float num2 = 1000000f;
				if (zhuangtai.houzi_all[i] != null && zhuangtai.houzi_all[i].activeSelf && zhuangtai.houzi_all[i].activeSelf)
				{
					// The squared comparison avoids a square root: with juli at 18, the cut is
					// 324.
					if (Vector3.SqrMagnitude(zhuangtai.houzi_all[i].transform.position - this.targetxj.transform.position) < guai.juli * 1f * (guai.juli * 1f))
					{
						num = -guai.DirClose(Camera.main.transform, zhuangtai.houzi_all[i].transform);
						// A positive score means the enemy is behind the point 1.8 m in front of
						// the camera. Example: DirClose 0.5 gives a kept score of -0.5, while
						// DirClose -0.3 gives 0.3, which is excluded.
						if (num > 0f)
						{
							num = 1000000f;
						}
						if (!this.guagou)
						{
							// A blocked view excludes the enemy only when one of these components
							// is present and enabled. A blocked enemy without them stays a
							// candidate.
							if (this.Test(zhuangtai.houzi_all[i].transform.position + new Vector3(0f, 1f, 0f), this.targetxj.transform.position))
							{
								if (zhuangtai.houzi_all[i].GetComponent<Xlxxunluo>() && zhuangtai.houzi_all[i].GetComponent<Xlxxunluo>().enabled)
								{
									num = 1000000f;
								}
								if (zhuangtai.houzi_all[i].GetComponent<Zlxxunluo>() && zhuangtai.houzi_all[i].GetComponent<Zlxxunluo>().enabled)
								{
									num = 1000000f;
								}
								if (zhuangtai.houzi_all[i].GetComponent<Dlxxunluo>() && zhuangtai.houzi_all[i].GetComponent<Dlxxunluo>().enabled)
								{
									num = 1000000f;
								}
								if (zhuangtai.houzi_all[i].GetComponent<Xmyxunluo>() && zhuangtai.houzi_all[i].GetComponent<Xmyxunluo>().enabled)
								{
									num = 1000000f;
								}
								if (zhuangtai.houzi_all[i].GetComponent<BXmyxunluo>() && zhuangtai.houzi_all[i].GetComponent<BXmyxunluo>().enabled)
								{
									num = 1000000f;
								}
								if (zhuangtai.houzi_all[i].GetComponent<Fjxunluo>() && zhuangtai.houzi_all[i].GetComponent<Fjxunluo>().enabled)
								{
									num = 1000000f;
								}
								if (zhuangtai.houzi_all[i].GetComponent<Tufuxunluo>() && zhuangtai.houzi_all[i].GetComponent<Tufuxunluo>().enabled)
								{
									num = 1000000f;
								}
							}
							if ((zhuangtai.houzi_all[i].GetComponent<Person_lianwang_duishou>() && !zhuangtai.houzi_all[i].GetComponent<Person_lianwang_duishou>().enabled) || (zhuangtai.houzi_all[i].GetComponent<TufuHit>() && zhuangtai.houzi_all[i].GetComponent<TufuHit>().life <= 0f))
							{
								num = 1000000f;
							}
							// Second range test, measured from the character rather than the rig,
							// with the same 18 m.
							if (Vector3.Distance(zhuangtai.houzi_all[i].transform.position, this.target.position) > 18f)
							{
								num = 1000000f;
							}
						}
					}
					else
					{
						num = 1000000f;
					}
				}
				if (zhuangtai.houzi_all[i + 1] != null && zhuangtai.houzi_all[i + 1].activeSelf && zhuangtai.houzi_all[i + 1].activeSelf)
				{
					if (Vector3.SqrMagnitude(zhuangtai.houzi_all[i + 1].transform.position - this.targetxj.transform.position) < guai.juli * 1f * (guai.juli * 1f))
					{
						num2 = -guai.DirClose(Camera.main.transform, zhuangtai.houzi_all[i + 1].transform);
						if (num2 > 0f)
						{
							num2 = 1000000f;
						}
						if (!this.guagou)
						{
							if (this.Test(zhuangtai.houzi_all[i + 1].transform.position + new Vector3(0f, 1f, 0f), this.targetxj.transform.position))
							{
								if (zhuangtai.houzi_all[i + 1].GetComponent<Xlxxunluo>() && zhuangtai.houzi_all[i + 1].GetComponent<Xlxxunluo>().enabled)
								{
									num2 = 1000000f;
								}
								if (zhuangtai.houzi_all[i + 1].GetComponent<Zlxxunluo>() && zhuangtai.houzi_all[i + 1].GetComponent<Zlxxunluo>().enabled)
								{
									num2 = 1000000f;
								}
								if (zhuangtai.houzi_all[i + 1].GetComponent<Dlxxunluo>() && zhuangtai.houzi_all[i + 1].GetComponent<Dlxxunluo>().enabled)
								{
									num2 = 1000000f;
								}
								if (zhuangtai.houzi_all[i + 1].GetComponent<Xmyxunluo>() && zhuangtai.houzi_all[i + 1].GetComponent<Xmyxunluo>().enabled)
								{
									num2 = 1000000f;
								}
								if (zhuangtai.houzi_all[i + 1].GetComponent<BXmyxunluo>() && zhuangtai.houzi_all[i + 1].GetComponent<BXmyxunluo>().enabled)
								{
									num2 = 1000000f;
								}
								if (zhuangtai.houzi_all[i + 1].GetComponent<Fjxunluo>() && zhuangtai.houzi_all[i + 1].GetComponent<Fjxunluo>().enabled)
								{
									num2 = 1000000f;
								}
								if (zhuangtai.houzi_all[i + 1].GetComponent<Tufuxunluo>() && zhuangtai.houzi_all[i + 1].GetComponent<Tufuxunluo>().enabled)
								{
									num2 = 1000000f;
								}
							}
							if ((zhuangtai.houzi_all[i + 1].GetComponent<Person_lianwang_duishou>() && !zhuangtai.houzi_all[i + 1].GetComponent<Person_lianwang_duishou>().enabled) || (zhuangtai.houzi_all[i + 1].GetComponent<TufuHit>() && zhuangtai.houzi_all[i + 1].GetComponent<TufuHit>().life <= 0f))
							{
								num2 = 1000000f;
							}
							if (Vector3.Distance(zhuangtai.houzi_all[i + 1].transform.position, this.target.position) > 18f)
							{
								num2 = 1000000f;
							}
						}
					}
					else
					{
						num2 = 1000000f;
					}
				}
				// Same swap as suanfa: the winner moves into the later slot to meet the next
				// entry.
				if (num < num2)
				{
					if (zhuangtai.houzi_all[i])
					{
						this.min = zhuangtai.houzi_all[i].transform;
					}
					GameObject value = zhuangtai.houzi_all[i + 1];
					zhuangtai.houzi_all[i + 1] = zhuangtai.houzi_all[i];
					zhuangtai.houzi_all[i] = value;
				}
				else if (num2 < num && zhuangtai.houzi_all[i + 1])
				{
					this.min = zhuangtai.houzi_all[i + 1].transform;
				}
				// >= is used, so any pair where both are marked 1000000 clears min.
				if (num >= 1000000f && num2 >= 1000000f)
				{
					this.min = null;
				}
			}
		}
	}
	/// <summary>
	/// Dot product of the actor's forward with the direction from a point 1.8 m ahead of the actor
	/// to the monster. Example, with the actor at the origin facing +z: a monster at (0,0,5) gives
	/// 1, one at (3,0,1.8) gives 0, and one at (0,0,1) gives -1. So anything closer than 1.8 m in
	/// front scores as behind.
	/// </summary>
	public static float DirClose(Transform actor, Transform monster)
	{
		Vector3 vector = monster.position - (actor.position + actor.forward * 1.8f);
		vector.Normalize();
		Vector3 vector2 = actor.TransformDirection(Vector3.forward);
		vector2.Normalize();
		return Vector3.Dot(vector, vector2);
	}
	/// <summary>
	/// Same measure with the reference point 3.58 m ahead, so enemies closer than 3.58 m in front
	/// score negative.
	/// </summary>
	public static float DirClose_cc(Transform actor, Transform monster)
	{
		Vector3 vector = monster.position - (actor.position + actor.forward * 3.58f);
		vector.Normalize();
		Vector3 vector2 = actor.TransformDirection(Vector3.forward);
		vector2.Normalize();
		return Vector3.Dot(vector, vector2);
	}
	/// <summary>
	/// Picks the enemy on the requested side of the current lock, as seen from the camera, that
	/// lies at the smallest angle from it. In Unity's left-handed frame, the cross product's y is
	/// positive when the candidate is to the right. leftOrRight true asks for negative y, the left
	/// side. Example: camera at the origin, current at (0,0,10), candidates at (3,0,10) and
	/// (-5,0,10). A right request picks the first and a left request the second.
	/// </summary>
	public static Transform SwitchEnemy(Transform tfCam, List<Transform> enemies, Transform tfCurrentEnemy, bool leftOrRight)
	{
		float num = float.MinValue;
		Transform result = tfCurrentEnemy;
		Vector3 vector = tfCurrentEnemy.position - tfCam.position;
		vector.Normalize();
		foreach (Transform transform in enemies)
		{
			// The current lock is skipped, so it never competes with itself.
			if (!(transform == tfCurrentEnemy))
			{
				Vector3 vector2 = transform.position - tfCam.position;
				vector2.Normalize();
				// A larger dot means a smaller angle from the current lock. num starts at
				// float.MinValue, so the first candidate on the requested side always qualifies.
				float num2 = Vector3.Dot(vector, vector2);
				Vector3 vector3 = Vector3.Cross(vector, vector2);
				if (leftOrRight && vector3.y < 0f)
				{
					if (num2 > num)
					{
						num = num2;
						result = transform;
					}
				}
				else if (!leftOrRight && vector3.y > 0f && num2 > num)
				{
					num = num2;
					result = transform;
				}
			}
		}
		return result;
	}
	/// <summary>
	/// Converter passed to List.ConvertAll in Update, which filters out nulls first.
	/// </summary>
	private static Transform zu(GameObject g)
	{
		return g.transform;
	}
}
