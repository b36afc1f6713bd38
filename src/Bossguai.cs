/*
 * Picks and hands out enemy targets for a boss fight. Start gives the current hero and the AI
 * companion transforms to the boss and minion components. Update re-reads the hero every frame,
 * turns a marker toward it on yaw only and shows two renderers by proximity. It then picks an
 * enemy with suanfa or suanfa2, which both reorder houzi in place and leave the pick in min, and
 * passes min to the hero's PersonAnimation through the static guai.chouhen latch. The *_ai and
 * *_aisuiji methods give AI companions houzi[0]. No enemy at or below y -100 is ever assigned as a
 * target.
 */
using UnityEngine;

public class Bossguai : MonoBehaviour
{
	/// <summary>
	/// Enemy list that Start wires up and that suanfa and suanfa2 reorder by swapping neighbours,
	/// so an index does not keep pointing at the same enemy. Start calls GetComponent on every
	/// entry.
	/// </summary>
	public GameObject[] houzi;

	/// <summary>
	/// Overwritten from targetxj's MouseLookcc.person in Start and at the top of every Update, so a
	/// value set in the Inspector does not last.
	/// </summary>
	public Transform target;

	/// <summary>
	/// Companion transforms (this and the next three fields) fill whichever Hit slots the active
	/// hero does not hold. Each is driven every frame by its matching *_ai method, which skips a
	/// null slot.
	/// </summary>
	public Transform target_AInan1;

	public Transform target_AInan2;

	public Transform target_AInv2;

	public Transform target_AInv1;

	public static bool guaiattack = false;

	/// <summary>
	/// Marker that Update turns toward the hero on yaw only and whose height eases toward the
	/// hero's.
	/// </summary>
	public GameObject zhixiang;

	/// <summary>
	/// Reference point for the 0.8-unit proximity test that shows zhuangqiang and zhuangqiang1.
	/// </summary>
	public GameObject zhixiangjuli;

	public GameObject niuqu;

	public GameObject zhuangqiang;

	public GameObject zhuangqiang1;

	/// <summary>
	/// Its MouseLookcc supplies the hero through person and holds bossrot, the enemy that the right
	/// stick cycles through.
	/// </summary>
	public GameObject targetxj;

	/// <summary>
	/// The component type on boss chooses the branch in Start and in huanrenfuzhi1. boss1 and boss2
	/// may be null and are only updated with a BossAnimation or SJAnimation boss.
	/// </summary>
	public GameObject boss;

	public GameObject boss1;

	public GameObject boss2;

	/// <summary>
	/// Advanced by Time.deltaTime in each Update. Selection runs only while it is positive, and
	/// since it starts at 10 it is positive from the first frame.
	/// </summary>
	private float timejc = 10f;

	/// <summary>
	/// When true, Update stops after the marker and renderer steps, so no selection, locking or
	/// companion targeting happens.
	/// </summary>
	public bool shujingbati;

	/// <summary>
	/// Latch that limits right-stick cycling to one step per push. It is set when the stick passes
	/// ±0.8 and cleared once the stick returns inside that band.
	/// </summary>
	private bool youyaogan_pd;

	/// <summary>
	/// Enemy picked by suanfa or suanfa2. With two or more enemies it ends as either null or
	/// whatever is in the last slot of houzi.
	/// </summary>
	private Transform min;

	/// <summary>
	/// Selection radius shared by all instances. Both algorithms compare squared distances against
	/// juli * juli.
	/// </summary>
	public static float juli;

	private void Start()
	{
		// The active hero is taken from the camera rig's person. Its GameObject name ("fj", "lh",
		// "welnetro", "qy") decides which slot the hero fills below.
		this.target = this.targetxj.GetComponent<MouseLookcc>().person.transform;
		// Only the first boss component type found in this chain is wired. Each branch sets the
		// boss's Animation and Caozuo targets and then fills the Hit slots of the matching houzi
		// entries. A boss with BossAnimation, or with none of these types, gets nothing here.
		if (this.boss.GetComponent<SJAnimation>())
		{
			this.boss.GetComponent<SJAnimation>().target = this.target;
			this.boss.GetComponent<SJCaozuo>().target = this.target;
			if (this.boss1 != null)
			{
				this.boss1.GetComponent<SJAnimation>().target = this.target;
				this.boss1.GetComponent<SJCaozuo>().target = this.target;
			}
			if (this.boss2 != null)
			{
				this.boss2.GetComponent<SJAnimation>().target = this.target;
				this.boss2.GetComponent<SJCaozuo>().target = this.target;
			}
			// For hero "lh", every SJHit gets nan2 = hero, nan1 = target_AInan1, nv1 =
			// target_AInv1 and nv2 = target_AInv2. A hero name outside the four leaves the Hit
			// slots untouched.
			for (int i = 0; i < this.houzi.Length; i++)
			{
				if (this.houzi[i].GetComponent<SJHit>() != null)
				{
					if (this.target.name == "fj")
					{
						this.houzi[i].GetComponent<SJHit>().nan1 = this.target;
						this.houzi[i].GetComponent<SJHit>().nan2 = this.target_AInan2;
						this.houzi[i].GetComponent<SJHit>().nv1 = this.target_AInv1;
						this.houzi[i].GetComponent<SJHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						this.houzi[i].GetComponent<SJHit>().nan2 = this.target;
						this.houzi[i].GetComponent<SJHit>().nan1 = this.target_AInan1;
						this.houzi[i].GetComponent<SJHit>().nv1 = this.target_AInv1;
						this.houzi[i].GetComponent<SJHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						this.houzi[i].GetComponent<SJHit>().nv1 = this.target;
						this.houzi[i].GetComponent<SJHit>().nan1 = this.target_AInan1;
						this.houzi[i].GetComponent<SJHit>().nan2 = this.target_AInan2;
						this.houzi[i].GetComponent<SJHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						this.houzi[i].GetComponent<SJHit>().nv2 = this.target;
						this.houzi[i].GetComponent<SJHit>().nan1 = this.target_AInan1;
						this.houzi[i].GetComponent<SJHit>().nan2 = this.target_AInan2;
						this.houzi[i].GetComponent<SJHit>().nv1 = this.target_AInv1;
					}
				}
				// The three checks on each entry are independent, so one houzi entry can be wired
				// as more than one enemy kind. The Taldenix and BTaldenix kinds also get their
				// Animation and Caozuo targets here.
				if (this.houzi[i].GetComponent<TaldenixAnimation>() != null)
				{
					this.houzi[i].GetComponent<TaldenixAnimation>().target = this.target;
					this.houzi[i].GetComponent<TaldenixCaozuo>().target = this.target;
					if (this.target.name == "fj")
					{
						this.houzi[i].GetComponent<TaldenixHit>().nan1 = this.target;
						this.houzi[i].GetComponent<TaldenixHit>().nan2 = this.target_AInan2;
						this.houzi[i].GetComponent<TaldenixHit>().nv1 = this.target_AInv1;
						this.houzi[i].GetComponent<TaldenixHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						this.houzi[i].GetComponent<TaldenixHit>().nan2 = this.target;
						this.houzi[i].GetComponent<TaldenixHit>().nan1 = this.target_AInan1;
						this.houzi[i].GetComponent<TaldenixHit>().nv1 = this.target_AInv1;
						this.houzi[i].GetComponent<TaldenixHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						this.houzi[i].GetComponent<TaldenixHit>().nv1 = this.target;
						this.houzi[i].GetComponent<TaldenixHit>().nan1 = this.target_AInan1;
						this.houzi[i].GetComponent<TaldenixHit>().nan2 = this.target_AInan2;
						this.houzi[i].GetComponent<TaldenixHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						this.houzi[i].GetComponent<TaldenixHit>().nv2 = this.target;
						this.houzi[i].GetComponent<TaldenixHit>().nan1 = this.target_AInan1;
						this.houzi[i].GetComponent<TaldenixHit>().nan2 = this.target_AInan2;
						this.houzi[i].GetComponent<TaldenixHit>().nv1 = this.target_AInv1;
					}
				}
				if (this.houzi[i].GetComponent<BTaldenixAnimation>() != null)
				{
					this.houzi[i].GetComponent<BTaldenixAnimation>().target = this.target;
					this.houzi[i].GetComponent<BTaldenixCaozuo>().target = this.target;
					if (this.target.name == "fj")
					{
						this.houzi[i].GetComponent<BTaldenixHit>().nan1 = this.target;
						this.houzi[i].GetComponent<BTaldenixHit>().nan2 = this.target_AInan2;
						this.houzi[i].GetComponent<BTaldenixHit>().nv1 = this.target_AInv1;
						this.houzi[i].GetComponent<BTaldenixHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						this.houzi[i].GetComponent<BTaldenixHit>().nan2 = this.target;
						this.houzi[i].GetComponent<BTaldenixHit>().nan1 = this.target_AInan1;
						this.houzi[i].GetComponent<BTaldenixHit>().nv1 = this.target_AInv1;
						this.houzi[i].GetComponent<BTaldenixHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						this.houzi[i].GetComponent<BTaldenixHit>().nv1 = this.target;
						this.houzi[i].GetComponent<BTaldenixHit>().nan1 = this.target_AInan1;
						this.houzi[i].GetComponent<BTaldenixHit>().nan2 = this.target_AInan2;
						this.houzi[i].GetComponent<BTaldenixHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						this.houzi[i].GetComponent<BTaldenixHit>().nv2 = this.target;
						this.houzi[i].GetComponent<BTaldenixHit>().nan1 = this.target_AInan1;
						this.houzi[i].GetComponent<BTaldenixHit>().nan2 = this.target_AInan2;
						this.houzi[i].GetComponent<BTaldenixHit>().nv1 = this.target_AInv1;
					}
				}
			}
		}
		else if (this.boss.GetComponent<ShujingAnimation>())
		{
			// Shujing, Shaerdan and Shaerdan_tou bosses configure only the boss object; boss1 and
			// boss2 are not read in these branches.
			this.boss.GetComponent<ShujingAnimation>().target = this.target;
			this.boss.GetComponent<ShujingCaozuo>().target = this.target;
			for (int j = 0; j < this.houzi.Length; j++)
			{
				if (this.houzi[j].GetComponent<ShujingHit>() != null)
				{
					if (this.target.name == "fj")
					{
						this.houzi[j].GetComponent<ShujingHit>().nan1 = this.target;
						this.houzi[j].GetComponent<ShujingHit>().nan2 = this.target_AInan2;
						this.houzi[j].GetComponent<ShujingHit>().nv1 = this.target_AInv1;
						this.houzi[j].GetComponent<ShujingHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						this.houzi[j].GetComponent<ShujingHit>().nan2 = this.target;
						this.houzi[j].GetComponent<ShujingHit>().nan1 = this.target_AInan1;
						this.houzi[j].GetComponent<ShujingHit>().nv1 = this.target_AInv1;
						this.houzi[j].GetComponent<ShujingHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						this.houzi[j].GetComponent<ShujingHit>().nv1 = this.target;
						this.houzi[j].GetComponent<ShujingHit>().nan1 = this.target_AInan1;
						this.houzi[j].GetComponent<ShujingHit>().nan2 = this.target_AInan2;
						this.houzi[j].GetComponent<ShujingHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						this.houzi[j].GetComponent<ShujingHit>().nv2 = this.target;
						this.houzi[j].GetComponent<ShujingHit>().nan1 = this.target_AInan1;
						this.houzi[j].GetComponent<ShujingHit>().nan2 = this.target_AInan2;
						this.houzi[j].GetComponent<ShujingHit>().nv1 = this.target_AInv1;
					}
				}
			}
		}
		else if (this.boss.GetComponent<ShaerdanAnimation>())
		{
			this.boss.GetComponent<ShaerdanAnimation>().target = this.target;
			this.boss.GetComponent<ShaerdanCaozuo>().target = this.target;
			for (int k = 0; k < this.houzi.Length; k++)
			{
				if (this.houzi[k].GetComponent<ShaerdanHit>() != null)
				{
					if (this.target.name == "fj")
					{
						this.houzi[k].GetComponent<ShaerdanHit>().nan1 = this.target;
						this.houzi[k].GetComponent<ShaerdanHit>().nan2 = this.target_AInan2;
						this.houzi[k].GetComponent<ShaerdanHit>().nv1 = this.target_AInv1;
						this.houzi[k].GetComponent<ShaerdanHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						this.houzi[k].GetComponent<ShaerdanHit>().nan2 = this.target;
						this.houzi[k].GetComponent<ShaerdanHit>().nan1 = this.target_AInan1;
						this.houzi[k].GetComponent<ShaerdanHit>().nv1 = this.target_AInv1;
						this.houzi[k].GetComponent<ShaerdanHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						this.houzi[k].GetComponent<ShaerdanHit>().nv1 = this.target;
						this.houzi[k].GetComponent<ShaerdanHit>().nan1 = this.target_AInan1;
						this.houzi[k].GetComponent<ShaerdanHit>().nan2 = this.target_AInan2;
						this.houzi[k].GetComponent<ShaerdanHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						this.houzi[k].GetComponent<ShaerdanHit>().nv2 = this.target;
						this.houzi[k].GetComponent<ShaerdanHit>().nan1 = this.target_AInan1;
						this.houzi[k].GetComponent<ShaerdanHit>().nan2 = this.target_AInan2;
						this.houzi[k].GetComponent<ShaerdanHit>().nv1 = this.target_AInv1;
					}
				}
			}
		}
		else if (this.boss.GetComponent<Shaerdan_banAnimation>())
		{
			this.boss.GetComponent<Shaerdan_banAnimation>().target = this.target;
			this.boss.GetComponent<Shaerdan_banCaozuo>().target = this.target;
			// Each entry is checked for three minion kinds: Shaerdan_banHit, Js and Jsgong. Js and
			// Jsgong also get Animation and Caozuo targets.
			for (int l = 0; l < this.houzi.Length; l++)
			{
				if (this.houzi[l].GetComponent<Shaerdan_banHit>() != null)
				{
					if (this.target.name == "fj")
					{
						this.houzi[l].GetComponent<Shaerdan_banHit>().nan1 = this.target;
						this.houzi[l].GetComponent<Shaerdan_banHit>().nan2 = this.target_AInan2;
						this.houzi[l].GetComponent<Shaerdan_banHit>().nv1 = this.target_AInv1;
						this.houzi[l].GetComponent<Shaerdan_banHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						this.houzi[l].GetComponent<Shaerdan_banHit>().nan2 = this.target;
						this.houzi[l].GetComponent<Shaerdan_banHit>().nan1 = this.target_AInan1;
						this.houzi[l].GetComponent<Shaerdan_banHit>().nv1 = this.target_AInv1;
						this.houzi[l].GetComponent<Shaerdan_banHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						this.houzi[l].GetComponent<Shaerdan_banHit>().nv1 = this.target;
						this.houzi[l].GetComponent<Shaerdan_banHit>().nan1 = this.target_AInan1;
						this.houzi[l].GetComponent<Shaerdan_banHit>().nan2 = this.target_AInan2;
						this.houzi[l].GetComponent<Shaerdan_banHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						this.houzi[l].GetComponent<Shaerdan_banHit>().nv2 = this.target;
						this.houzi[l].GetComponent<Shaerdan_banHit>().nan1 = this.target_AInan1;
						this.houzi[l].GetComponent<Shaerdan_banHit>().nan2 = this.target_AInan2;
						this.houzi[l].GetComponent<Shaerdan_banHit>().nv1 = this.target_AInv1;
					}
				}
				if (this.houzi[l].GetComponent<JsAnimation>() != null)
				{
					this.houzi[l].GetComponent<JsAnimation>().target = this.target;
					this.houzi[l].GetComponent<JsCaozuo>().target = this.target;
					if (this.target.name == "fj")
					{
						this.houzi[l].GetComponent<JsHit>().nan1 = this.target;
						this.houzi[l].GetComponent<JsHit>().nan2 = this.target_AInan2;
						this.houzi[l].GetComponent<JsHit>().nv1 = this.target_AInv1;
						this.houzi[l].GetComponent<JsHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						this.houzi[l].GetComponent<JsHit>().nan2 = this.target;
						this.houzi[l].GetComponent<JsHit>().nan1 = this.target_AInan1;
						this.houzi[l].GetComponent<JsHit>().nv1 = this.target_AInv1;
						this.houzi[l].GetComponent<JsHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						this.houzi[l].GetComponent<JsHit>().nv1 = this.target;
						this.houzi[l].GetComponent<JsHit>().nan1 = this.target_AInan1;
						this.houzi[l].GetComponent<JsHit>().nan2 = this.target_AInan2;
						this.houzi[l].GetComponent<JsHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						this.houzi[l].GetComponent<JsHit>().nv2 = this.target;
						this.houzi[l].GetComponent<JsHit>().nan1 = this.target_AInan1;
						this.houzi[l].GetComponent<JsHit>().nan2 = this.target_AInan2;
						this.houzi[l].GetComponent<JsHit>().nv1 = this.target_AInv1;
					}
				}
				if (this.houzi[l].GetComponent<JsgongAnimation>() != null)
				{
					this.houzi[l].GetComponent<JsgongAnimation>().target = this.target;
					this.houzi[l].GetComponent<JsgongCaozuo>().target = this.target;
					if (this.target.name == "fj")
					{
						this.houzi[l].GetComponent<JsgongHit>().nan1 = this.target;
						this.houzi[l].GetComponent<JsgongHit>().nan2 = this.target_AInan2;
						this.houzi[l].GetComponent<JsgongHit>().nv1 = this.target_AInv1;
						this.houzi[l].GetComponent<JsgongHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						this.houzi[l].GetComponent<JsgongHit>().nan2 = this.target;
						this.houzi[l].GetComponent<JsgongHit>().nan1 = this.target_AInan1;
						this.houzi[l].GetComponent<JsgongHit>().nv1 = this.target_AInv1;
						this.houzi[l].GetComponent<JsgongHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						this.houzi[l].GetComponent<JsgongHit>().nv1 = this.target;
						this.houzi[l].GetComponent<JsgongHit>().nan1 = this.target_AInan1;
						this.houzi[l].GetComponent<JsgongHit>().nan2 = this.target_AInan2;
						this.houzi[l].GetComponent<JsgongHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						this.houzi[l].GetComponent<JsgongHit>().nv2 = this.target;
						this.houzi[l].GetComponent<JsgongHit>().nan1 = this.target_AInan1;
						this.houzi[l].GetComponent<JsgongHit>().nan2 = this.target_AInan2;
						this.houzi[l].GetComponent<JsgongHit>().nv1 = this.target_AInv1;
					}
				}
			}
		}
		else if (this.boss.GetComponent<Shaerdan_touAnimation>())
		{
			this.boss.GetComponent<Shaerdan_touAnimation>().target = this.target;
			this.boss.GetComponent<Shaerdan_touCaozuo>().target = this.target;
			for (int m = 0; m < this.houzi.Length; m++)
			{
				if (this.houzi[m].GetComponent<Shaerdan_touHit>() != null)
				{
					if (this.target.name == "fj")
					{
						this.houzi[m].GetComponent<Shaerdan_touHit>().nan1 = this.target;
						this.houzi[m].GetComponent<Shaerdan_touHit>().nan2 = this.target_AInan2;
						this.houzi[m].GetComponent<Shaerdan_touHit>().nv1 = this.target_AInv1;
						this.houzi[m].GetComponent<Shaerdan_touHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "lh")
					{
						this.houzi[m].GetComponent<Shaerdan_touHit>().nan2 = this.target;
						this.houzi[m].GetComponent<Shaerdan_touHit>().nan1 = this.target_AInan1;
						this.houzi[m].GetComponent<Shaerdan_touHit>().nv1 = this.target_AInv1;
						this.houzi[m].GetComponent<Shaerdan_touHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "welnetro")
					{
						this.houzi[m].GetComponent<Shaerdan_touHit>().nv1 = this.target;
						this.houzi[m].GetComponent<Shaerdan_touHit>().nan1 = this.target_AInan1;
						this.houzi[m].GetComponent<Shaerdan_touHit>().nan2 = this.target_AInan2;
						this.houzi[m].GetComponent<Shaerdan_touHit>().nv2 = this.target_AInv2;
					}
					else if (this.target.name == "qy")
					{
						this.houzi[m].GetComponent<Shaerdan_touHit>().nv2 = this.target;
						this.houzi[m].GetComponent<Shaerdan_touHit>().nan1 = this.target_AInan1;
						this.houzi[m].GetComponent<Shaerdan_touHit>().nan2 = this.target_AInan2;
						this.houzi[m].GetComponent<Shaerdan_touHit>().nv1 = this.target_AInv1;
					}
				}
			}
		}
	}

	private void Update()
	{
		// Re-read first so that a hero swap through MouseLookcc.person reaches every step below in
		// the same frame.
		this.target = this.targetxj.GetComponent<MouseLookcc>().person.transform;
		this.zhixiang.transform.LookAt(this.target);
		// Zeroing pitch and roll keeps the marker turning only around the vertical axis.
		this.zhixiang.transform.eulerAngles = new Vector3(0f, this.zhixiang.transform.eulerAngles.y, 0f);
		// Only the height eases toward the hero's y, closing Time.deltaTime * 3 of the gap each
		// frame. At 60 fps that is about 5%, so a 2-unit gap shrinks by about 0.1 in one frame.
		this.zhixiang.transform.position = Vector3.Lerp(this.zhixiang.transform.position, new Vector3(this.zhixiang.transform.position.x, this.target.transform.position.y, this.zhixiang.transform.position.z), Time.deltaTime * 3f);
		// 0.64 is 0.8 squared. At 0.7 units away (0.49) both renderers are on; at 0.9 units (0.81)
		// they are off.
		if (Vector3.SqrMagnitude(this.target.transform.position - this.zhixiangjuli.transform.position) < 0.640000045f)
		{
			this.zhuangqiang.GetComponent<Renderer>().enabled = true;
			this.zhuangqiang1.GetComponent<Renderer>().enabled = true;
		}
		else
		{
			this.zhuangqiang.GetComponent<Renderer>().enabled = false;
			this.zhuangqiang1.GetComponent<Renderer>().enabled = false;
		}
		if (this.shujingbati)
		{
			return;
		}
		this.timejc += Time.deltaTime;
		if (this.timejc <= 0f)
		{
			return;
		}
		// While maincc_boss.huanren_bool is set, no new enemy is picked and min keeps its last
		// value, but the locking and companion steps below still run.
		if (!maincc_boss.huanren_bool)
		{
			// Other heroes use the nearest enemy when standing still and the enemy they face when
			// moving. "qy" and "welnetro" always use the facing rule.
			if (this.target.name != "qy" && this.target.name != "welnetro")
			{
				// A held WASD key or a non-zero Horizontal or Vertical axis counts as moving.
				if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D) || Input.GetAxis("Horizontal") != 0f || Input.GetAxis("Vertical") != 0f)
				{
					this.suanfa2();
				}
				else
				{
					this.suanfa();
				}
			}
			if (this.target.name == "qy" || this.target.name == "welnetro")
			{
				this.suanfa2();
			}
			// Right-stick cycling applies only in MouseLookcc.lookcc mode 3, and it changes
			// bossrot, not min.
			if (MouseLookcc.lookcc == 3)
			{
				if (Input.GetAxis("youyaogan_x") > 0.8f || Input.GetAxis("youyaogan_x") < -0.8f)
				{
					if (!this.youyaogan_pd)
					{
						this.youyaogan_pd = true;
						// num becomes the index of the current bossrot in houzi, or 0 if it is not
						// found. bossrot is captured first so the passes below can tell when it
						// has changed.
						int num = 0;
						GameObject bossrot = this.targetxj.GetComponent<MouseLookcc>().bossrot;
						for (int i = 0; i < this.houzi.Length; i++)
						{
							if (this.houzi[i] && this.houzi[i] == this.targetxj.GetComponent<MouseLookcc>().bossrot)
							{
								num = i;
								break;
							}
						}
						// Up to 15 passes walk forward from num, skipping entries that are null,
						// inactive or 18 units or more away (324 = 18 squared), and wrap to
						// houzi[0] after the last slot. Once bossrot changes, the remaining passes
						// do nothing. Example: four entries, bossrot at houzi[1], houzi[2]
						// inactive and houzi[3] 10 units away; one pass bumps num to 2, then picks
						// houzi[3]. The 15-pass cap ends the search when nothing qualifies.
						for (int j = 0; j < 15; j++)
						{
							if (this.targetxj.GetComponent<MouseLookcc>().bossrot == bossrot)
							{
								for (int k = 0; k < this.houzi.Length; k++)
								{
									if (k == num)
									{
										if (k < this.houzi.Length - 1)
										{
											if (this.houzi[k + 1])
											{
												if (this.houzi[k + 1].activeSelf && Vector3.SqrMagnitude(this.target.position - this.houzi[k + 1].transform.position) < 324f)
												{
													this.targetxj.GetComponent<MouseLookcc>().bossrot = this.houzi[k + 1];
												}
												else
												{
													// Advancing num lets the next k in this same loop
													// test the entry after the one just skipped.
													num++;
												}
											}
											else
											{
												num++;
											}
										}
										else if (k == this.houzi.Length - 1)
										{
											// Wrap-around: if houzi[0] fails too, the next pass
											// starts again from the front.
											num = 0;
											if (this.houzi[0] && this.houzi[0].activeSelf && Vector3.SqrMagnitude(this.target.position - this.houzi[0].transform.position) < 324f)
											{
												this.targetxj.GetComponent<MouseLookcc>().bossrot = this.houzi[0];
											}
										}
									}
								}
							}
						}
					}
				}
				else
				{
					this.youyaogan_pd = false;
				}
			}
		}
		// With no pick, both static guai flags are cleared, and chouhen 0 re-arms the hand-over
		// for the next pick.
		if (this.min == null)
		{
			guai.suoding = false;
			guai.chouhen = 0;
		}
		else
		{
			// chouhen 0 means the pick has not yet been handed to the hero. min is written to the
			// hero's target_guai once, and chouhen becomes 1 so later frames do not overwrite it.
			// chouhen becomes 1 even when min is at or below y -100, in which case nothing is
			// written.
			if (guai.chouhen == 0)
			{
				if (this.min.transform.position.y > -100f)
				{
					if (this.target.name == "fj")
					{
						this.target.GetComponent<PersonAnimation_nan1>().target_guai = this.min;
					}
					else if (this.target.name == "qy")
					{
						this.target.GetComponent<PersonAnimation_nv2>().target_guai = this.min;
					}
					else if (this.target.name == "welnetro")
					{
						this.target.GetComponent<PersonAnimation_nv1>().target_guai = this.min;
					}
					else
					{
						// Any name other than fj, qy and welnetro, including lh, is handled as the
						// nan2 hero, so that hero must carry PersonAnimation_nan2.
						this.target.GetComponent<PersonAnimation_nan2>().target_guai = this.min;
					}
				}
				guai.chouhen = 1;
			}
			else if (this.target.name == "fj")
			{
				// Once the hero's current target_guai drops below y -100, chouhen returns to 0, so
				// the next frame hands min over again.
				if (this.target.GetComponent<PersonAnimation_nan1>().target_guai != null && this.target.GetComponent<PersonAnimation_nan1>().target_guai.position.y < -100f)
				{
					guai.chouhen = 0;
				}
			}
			else if (this.target.name == "qy")
			{
				if (this.target.GetComponent<PersonAnimation_nv2>().target_guai != null && this.target.GetComponent<PersonAnimation_nv2>().target_guai.position.y < -100f)
				{
					guai.chouhen = 0;
				}
			}
			else if (this.target.name == "welnetro")
			{
				if (this.target.GetComponent<PersonAnimation_nv1>().target_guai != null && this.target.GetComponent<PersonAnimation_nv1>().target_guai.position.y < -100f)
				{
					guai.chouhen = 0;
				}
			}
			else if (this.target.GetComponent<PersonAnimation_nan2>().target_guai != null && this.target.GetComponent<PersonAnimation_nan2>().target_guai.position.y < -100f)
			{
				guai.chouhen = 0;
			}
			// suoding stays true for as long as min is non-null, whichever chouhen branch ran.
			guai.suoding = true;
		}
		// Companions are refreshed on every frame that reaches this point, whatever huanren_bool
		// is and whether or not min is set.
		this.nan1_ai();
		this.nan2_ai();
		this.nv2_ai();
		this.nv1_ai();
	}

	/// <summary>
	/// Points the Animation and Caozuo components of boss, and of boss1 and boss2 where present, at
	/// the current target field. Unlike Start, it also handles BossAnimation bosses and leaves the
	/// Hit slots in houzi unchanged. The hero it uses is the one last read by Update or Start.
	/// </summary>
	public void huanrenfuzhi1()
	{
		if (this.boss != null)
		{
			if (this.boss.GetComponent<BossAnimation>())
			{
				this.boss.GetComponent<BossAnimation>().target = this.target;
				this.boss.GetComponent<BossCaozuo>().target = this.target;
				if (this.boss1 != null)
				{
					this.boss1.GetComponent<BossAnimation>().target = this.target;
					this.boss1.GetComponent<BossCaozuo>().target = this.target;
				}
				if (this.boss2 != null)
				{
					this.boss2.GetComponent<BossAnimation>().target = this.target;
					this.boss2.GetComponent<BossCaozuo>().target = this.target;
				}
			}
			else if (this.boss.GetComponent<SJAnimation>())
			{
				this.boss.GetComponent<SJAnimation>().target = this.target;
				this.boss.GetComponent<SJCaozuo>().target = this.target;
				if (this.boss1 != null)
				{
					this.boss1.GetComponent<SJAnimation>().target = this.target;
					this.boss1.GetComponent<SJCaozuo>().target = this.target;
				}
				if (this.boss2 != null)
				{
					this.boss2.GetComponent<SJAnimation>().target = this.target;
					this.boss2.GetComponent<SJCaozuo>().target = this.target;
				}
			}
			else if (this.boss.GetComponent<ShujingAnimation>())
			{
				this.boss.GetComponent<ShujingAnimation>().target = this.target;
				this.boss.GetComponent<ShujingCaozuo>().target = this.target;
			}
			else if (this.boss.GetComponent<ShaerdanAnimation>())
			{
				this.boss.GetComponent<ShaerdanAnimation>().target = this.target;
				this.boss.GetComponent<ShaerdanCaozuo>().target = this.target;
			}
			else if (this.boss.GetComponent<Shaerdan_banAnimation>())
			{
				this.boss.GetComponent<Shaerdan_banAnimation>().target = this.target;
				this.boss.GetComponent<Shaerdan_banCaozuo>().target = this.target;
			}
			else if (this.boss.GetComponent<Shaerdan_touAnimation>())
			{
				this.boss.GetComponent<Shaerdan_touAnimation>().target = this.target;
				this.boss.GetComponent<Shaerdan_touCaozuo>().target = this.target;
			}
		}
	}

	/// <summary>
	/// Gives the nan1 companion houzi[0] when it has no target or its target is below y -100. If
	/// houzi[0] is at or below -100 the target is cleared, and if houzi[0] is null nothing changes.
	/// houzi[0] is the front slot after the selection pass has reordered houzi, while min comes
	/// from the last slot.
	/// </summary>
	private void nan1_ai()
	{
		if (this.target_AInan1 != null)
		{
			if (this.target_AInan1.GetComponent<PersonAnimation_nan1>().target_guai == null)
			{
				GameObject gameObject = this.houzi[0];
				if (gameObject != null)
				{
					if (gameObject.transform.position.y > -100f)
					{
						this.target_AInan1.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
					}
					else
					{
						this.target_AInan1.GetComponent<PersonAnimation_nan1>().target_guai = null;
					}
				}
			}
			else if (this.target_AInan1.GetComponent<PersonAnimation_nan1>().target_guai.transform.position.y < -100f)
			{
				GameObject gameObject2 = this.houzi[0];
				if (gameObject2 != null)
				{
					if (gameObject2.transform.position.y > -100f)
					{
						this.target_AInan1.GetComponent<PersonAnimation_nan1>().target_guai = gameObject2.transform;
					}
					else
					{
						this.target_AInan1.GetComponent<PersonAnimation_nan1>().target_guai = null;
					}
				}
			}
		}
	}

	/// <summary>
	/// Same rule as nan1_ai, for the nan2 companion and its PersonAnimation_nan2.
	/// </summary>
	private void nan2_ai()
	{
		if (this.target_AInan2 != null)
		{
			if (this.target_AInan2.GetComponent<PersonAnimation_nan2>().target_guai == null)
			{
				GameObject gameObject = this.houzi[0];
				if (gameObject != null)
				{
					if (gameObject.transform.position.y > -100f)
					{
						this.target_AInan2.GetComponent<PersonAnimation_nan2>().target_guai = gameObject.transform;
					}
					else
					{
						this.target_AInan2.GetComponent<PersonAnimation_nan2>().target_guai = null;
					}
				}
			}
			else if (this.target_AInan2.GetComponent<PersonAnimation_nan2>().target_guai.transform.position.y < -100f)
			{
				GameObject gameObject2 = this.houzi[0];
				if (gameObject2 != null)
				{
					if (gameObject2.transform.position.y > -100f)
					{
						this.target_AInan2.GetComponent<PersonAnimation_nan2>().target_guai = gameObject2.transform;
					}
					else
					{
						this.target_AInan2.GetComponent<PersonAnimation_nan2>().target_guai = null;
					}
				}
			}
		}
	}

	/// <summary>
	/// Same rule as nan1_ai, for the nv2 companion and its PersonAnimation_nv2.
	/// </summary>
	private void nv2_ai()
	{
		if (this.target_AInv2 != null)
		{
			if (this.target_AInv2.GetComponent<PersonAnimation_nv2>().target_guai == null)
			{
				GameObject gameObject = this.houzi[0];
				if (gameObject != null)
				{
					if (gameObject.transform.position.y > -100f)
					{
						this.target_AInv2.GetComponent<PersonAnimation_nv2>().target_guai = gameObject.transform;
					}
					else
					{
						this.target_AInv2.GetComponent<PersonAnimation_nv2>().target_guai = null;
					}
				}
			}
			else if (this.target_AInv2.GetComponent<PersonAnimation_nv2>().target_guai.transform.position.y < -100f)
			{
				GameObject gameObject2 = this.houzi[0];
				if (gameObject2 != null)
				{
					if (gameObject2.transform.position.y > -100f)
					{
						this.target_AInv2.GetComponent<PersonAnimation_nv2>().target_guai = gameObject2.transform;
					}
					else
					{
						this.target_AInv2.GetComponent<PersonAnimation_nv2>().target_guai = null;
					}
				}
			}
		}
	}

	/// <summary>
	/// Same rule as nan1_ai, for the nv1 companion and its PersonAnimation_nv1.
	/// </summary>
	private void nv1_ai()
	{
		if (this.target_AInv1 != null)
		{
			if (this.target_AInv1.GetComponent<PersonAnimation_nv1>().target_guai == null)
			{
				GameObject gameObject = this.houzi[0];
				if (gameObject != null)
				{
					if (gameObject.transform.position.y > -100f)
					{
						this.target_AInv1.GetComponent<PersonAnimation_nv1>().target_guai = gameObject.transform;
					}
					else
					{
						this.target_AInv1.GetComponent<PersonAnimation_nv1>().target_guai = null;
					}
				}
			}
			else if (this.target_AInv1.GetComponent<PersonAnimation_nv1>().target_guai.transform.position.y < -100f)
			{
				GameObject gameObject2 = this.houzi[0];
				if (gameObject2 != null)
				{
					if (gameObject2.transform.position.y > -100f)
					{
						this.target_AInv1.GetComponent<PersonAnimation_nv1>().target_guai = gameObject2.transform;
					}
					else
					{
						this.target_AInv1.GetComponent<PersonAnimation_nv1>().target_guai = null;
					}
				}
			}
		}
	}

	/// <summary>
	/// Unlike nan1_ai, this writes houzi[0] whatever the companion's current target is.
	/// target_AInan1 is used without a null check, so it must be set.
	/// </summary>
	public void nan1_aisuiji()
	{
		GameObject gameObject = this.houzi[0];
		if (gameObject != null)
		{
			if (gameObject.transform.position.y > -100f)
			{
				this.target_AInan1.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
			}
			else
			{
				this.target_AInan1.GetComponent<PersonAnimation_nan1>().target_guai = null;
			}
		}
	}

	/// <summary>
	/// Same as nan1_aisuiji, for the nan2 companion.
	/// </summary>
	public void nan2_aisuiji()
	{
		GameObject gameObject = this.houzi[0];
		if (gameObject != null)
		{
			if (gameObject.transform.position.y > -100f)
			{
				this.target_AInan2.GetComponent<PersonAnimation_nan2>().target_guai = gameObject.transform;
			}
			else
			{
				this.target_AInan2.GetComponent<PersonAnimation_nan2>().target_guai = null;
			}
		}
	}

	/// <summary>
	/// Same as nan1_aisuiji, for the nv2 companion.
	/// </summary>
	public void nv2_aisuiji()
	{
		GameObject gameObject = this.houzi[0];
		if (gameObject != null)
		{
			if (gameObject.transform.position.y > -100f)
			{
				this.target_AInv2.GetComponent<PersonAnimation_nv2>().target_guai = gameObject.transform;
			}
			else
			{
				this.target_AInv2.GetComponent<PersonAnimation_nv2>().target_guai = null;
			}
		}
	}

	/// <summary>
	/// Same as nan1_aisuiji, for the nv1 companion.
	/// </summary>
	public void nv1_aisuiji()
	{
		GameObject gameObject = this.houzi[0];
		if (gameObject != null)
		{
			if (gameObject.transform.position.y > -100f)
			{
				this.target_AInv1.GetComponent<PersonAnimation_nv1>().target_guai = gameObject.transform;
			}
			else
			{
				this.target_AInv1.GetComponent<PersonAnimation_nv1>().target_guai = null;
			}
		}
	}

	/// <summary>
	/// Nearest-enemy pick. With two or more enemies it runs one bubble pass over adjacent pairs,
	/// leaving the closer of each pair at i+1 by a swap or because it was already there. The
	/// closest enemy within range therefore reaches the last slot. Example with juli 10 (limit 100)
	/// and squared distances A=50, B=20, C=80 in [A,B,C]: i=0 picks B without a swap, i=1 picks B
	/// and swaps to [A,C,B], and the last step keeps min = B.
	/// </summary>
	private void suanfa()
	{
		for (int i = 0; i < this.houzi.Length; i++)
		{
			// Single-enemy case: only the distance test decides, and the entry is never moved.
			if (this.houzi.Length == 1 && this.houzi[i] != null)
			{
				if (Vector3.SqrMagnitude(this.houzi[i].transform.position - this.target.position) < Bossguai.juli * Bossguai.juli)
				{
					this.min = this.houzi[i].transform;
				}
				else
				{
					this.min = null;
				}
			}
			else
			{
				// At every index except the last, this null is overwritten by the pair comparison
				// below. It matters only at the last slot, where it drops an out-of-range min.
				if (this.houzi[i] != null && Vector3.SqrMagnitude(this.houzi[i].transform.position - this.target.position) > Bossguai.juli * Bossguai.juli)
				{
					this.min = null;
				}
				if (i != this.houzi.Length - 1)
				{
					// Null or inactive entries keep the 1000000 sentinel, so they lose to any live
					// enemy. An exact tie, including two sentinels, falls to the else branch and
					// clears min.
					float num = 1000000f;
					float num2 = 1000000f;
					if (this.houzi[i] != null && this.houzi[i].active)
					{
						num = Vector3.SqrMagnitude(this.houzi[i].transform.position - this.target.position);
					}
					if (this.houzi[i + 1] != null && this.houzi[i + 1].active)
					{
						num2 = Vector3.SqrMagnitude(this.houzi[i + 1].transform.position - this.target.position);
					}
					// The swap carries the closer enemy forward, so the next pair compares it
					// against houzi[i+2]. It only happens when that enemy is within juli.
					if (num < num2 && num < Bossguai.juli * Bossguai.juli)
					{
						this.min = this.houzi[i].transform;
						GameObject gameObject = this.houzi[i + 1];
						this.houzi[i + 1] = this.houzi[i];
						this.houzi[i] = gameObject;
					}
					else if (num2 < num && num2 < Bossguai.juli * Bossguai.juli)
					{
						this.min = this.houzi[i + 1].transform;
					}
					else
					{
						this.min = null;
					}
				}
			}
		}
	}

	/// <summary>
	/// Heading-based pick with the same pass structure as suanfa. Each enemy scores |180 -
	/// |enemyYaw - heroYaw||: 0 when the yaws differ by 180 degrees, 180 when they match. Example:
	/// hero yaw 90 and enemy yaw 270 scores 0, while enemy yaw 80 scores 170. The formula is
	/// symmetric around 180, so differences of 20 and 340 degrees both score 160.
	/// </summary>
	private void suanfa2()
	{
		for (int i = 0; i < this.houzi.Length; i++)
		{
			if (this.houzi.Length == 1 && this.houzi[i] != null)
			{
				if (Vector3.SqrMagnitude(this.houzi[i].transform.position - this.target.position) < Bossguai.juli * Bossguai.juli)
				{
					this.min = this.houzi[i].transform;
				}
				else
				{
					this.min = null;
				}
			}
			else
			{
				if (this.houzi[i] != null && Vector3.SqrMagnitude(this.houzi[i].transform.position - this.target.position) > Bossguai.juli * Bossguai.juli)
				{
					this.min = null;
				}
				if (i != this.houzi.Length - 1)
				{
					float num = 1000000f;
					float num2 = 1000000f;
					// Scores use each object's own yaw, not the direction from hero to enemy. Null
					// or inactive entries keep the sentinel.
					if (this.houzi[i] != null && this.houzi[i].active)
					{
						num = Mathf.Abs(180f - Mathf.Abs(this.houzi[i].transform.eulerAngles.y - this.target.eulerAngles.y));
					}
					if (this.houzi[i + 1] != null && this.houzi[i + 1].active)
					{
						num2 = Mathf.Abs(180f - Mathf.Abs(this.houzi[i + 1].transform.eulerAngles.y - this.target.eulerAngles.y));
					}
					// The lower score wins and is swapped forward as in suanfa, but with no range
					// test here; juli only enters through the single-enemy case and the last-slot
					// check. Equal scores clear min.
					if (num < num2)
					{
						this.min = this.houzi[i].transform;
						GameObject gameObject = this.houzi[i + 1];
						this.houzi[i + 1] = this.houzi[i];
						this.houzi[i] = gameObject;
					}
					else if (num2 < num)
					{
						this.min = this.houzi[i + 1].transform;
					}
					else
					{
						this.min = null;
					}
				}
			}
		}
	}
}
