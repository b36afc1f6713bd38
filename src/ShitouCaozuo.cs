/*
 * Chooses each frame what a monster does by writing a state into its ShitouAnimation and, for
 * attacks, an attack kind into ShitouAttack. Start sets the melee wait threshold cc from the
 * difficulty zhuangtai.hard. Update runs a priority chain: a wake-up animation overrides
 * everything; then hit recovery, a running attack, jump states and the target's special attacks
 * each end the frame early; otherwise the distance to target picks charging, a ranged attack,
 * circling or a melee attack. The timers attack1time and paihuaitime carry over frames, and the
 * shared flag guai.guaiattack holds attacks back.
 */
using System;
using UnityEngine;

public class ShitouCaozuo : MonoBehaviour
{
	private void Start()
	{
		// The added jsgongpingmu is read below through its lookyes flag, which decides whether the
		// monster pursues at all.
		base.gameObject.GetComponent<ShitouAnimation>().body.AddComponent<jsgongpingmu>();
		// Adds to the inspector value of cc, so with cc 0 and hard 2 the melee wait is 0.3 s; hard
		// 1 adds the most, and any other value adds nothing.
		if (zhuangtai.hard == 1)
		{
			this.cc += 0.5f;
		}
		else if (zhuangtai.hard == 2)
		{
			this.cc += 0.3f;
		}
		else if (zhuangtai.hard == 3)
		{
			this.cc += 0.15f;
		}
		this.trancc = base.gameObject.GetComponentsInChildren<Transform>();
		foreach (Transform transform in this.trancc)
		{
			if (transform.gameObject.name == "EarthSmallCraters")
			{
				transform.gameObject.SetActive(false);
			}
		}
	}

	private void Update()
	{
		// While the wake-up clip plays, all other logic is skipped, the state is forced to die and
		// ShitouHit is off; the flag clears near the clip end, e.g. length 2 and ccyanchi 0.05
		// clear it after time 1.85.
		if (this.huanxing)
		{
			base.gameObject.GetComponent<Animation>().CrossFade("huanxing", 0.2f);
			base.gameObject.GetComponent<Animation>()["huanxing"].speed = 0.8f;
			if (base.gameObject.GetComponent<Animation>()["huanxing"].time > base.gameObject.GetComponent<Animation>()["huanxing"].length - 0.1f - fps.ccyanchi)
			{
				this.huanxing = false;
			}
			base.gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.die;
			base.gameObject.GetComponent<ShitouHit>().enabled = false;
			return;
		}
		// Re-enabled on every frame that is not a wake-up frame.
		base.gameObject.GetComponent<ShitouHit>().enabled = true;
		float num = Vector3.Distance(this.target.position, base.gameObject.transform.position);
		// In the hit state, attack1time grows at 1.5x only between 2 and 9 m and resets while
		// another monster attacks; the monster stays in hit until attack1time reaches cc, then the
		// logic below may replace the state.
		if (base.gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.hit)
		{
			if (num > 2f && num < 9f)
			{
				if (!guai.guaiattack)
				{
					this.attack1time += Time.deltaTime * 1.5f;
				}
				else
				{
					this.attack1time = 0f;
				}
			}
			if (this.attack1time < this.cc)
			{
				return;
			}
		}
		// Returning leaves the attack state in place, so this script never interrupts an attack.
		if (base.gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.attack)
		{
			// Only targets named fj or another hero with caozuo_nan2 get this monster as their
			// facing target; qy and welnetro are skipped. For fj and the other hero, it only happens
			// after the target has been idle for 2 s.
			if (this.target.name == "fj")
			{
				if (this.target.GetComponent<caozuo_nan1>().target_idletime > 2f)
				{
					this.target.GetComponent<PersonAnimation_nan1>().target_guai = base.gameObject.transform;
				}
			}
			else if (!(this.target.name == "qy") && !(this.target.name == "welnetro") && this.target.GetComponent<caozuo_nan2>().target_idletime > 2f)
			{
				this.target.GetComponent<PersonAnimation_nan2>().target_guai = base.gameObject.transform;
			}
			return;
		}
		if (base.gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.jumpdaiji)
		{
			return;
		}
		if (base.gameObject.GetComponent<ShitouAnimation>().state == ShitouAnimation.Hero_State.jumpluodi)
		{
			return;
		}
		// While the target is in one of its special attack phases, the monster keeps its current
		// state; any target not named fj, qy or welnetro is read through PersonAttack_nan2.
		if (this.target.name == "fj")
		{
			if (this.target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
			{
				return;
			}
		}
		else if (this.target.name == "qy")
		{
			if (this.target.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dazhao1_1)
			{
				return;
			}
		}
		else if (this.target.name == "welnetro")
		{
			if (this.target.GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.dazhao1_1)
			{
				return;
			}
		}
		else
		{
			if (this.target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_0)
			{
				return;
			}
			if (this.target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
			{
				return;
			}
			if (this.target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
			{
				return;
			}
			if (this.target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
			{
				return;
			}
			if (this.target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
			{
				return;
			}
			if (this.target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_5)
			{
				return;
			}
		}
		// If jsgongpingmu reports no sight of the target, the monster stands idle.
		if (!base.gameObject.GetComponent<ShitouAnimation>().body.GetComponent<jsgongpingmu>().lookyes)
		{
			base.gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.idle;
			return;
		}
		// Setting paihuaitime to 4 exceeds any threshold drawn below (2.5 to 3.4), so the next
		// circling frame picks a new posture at once.
		if (num > 15f)
		{
			this.paihuaitime = 4f;
			base.gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.runqiankuai;
			return;
		}
		// Ranged attack window. num2 is above 1 only when lianji exceeds 6 and pingfen is from 30
		// up to 80, and then the attack is blocked. Random.Range(0, 1000) yields 0 to 999, so hard
		// 1 needs above 990 (about 0.9% per frame) and hard 3 above 960 (about 3.9%).
		if (num > 7.5f && num < 9f)
		{
			float num2 = 0f;
			if (lianjicc.lianji > 6)
			{
				if (lianjicc.pingfen <= 10f)
				{
					num2 = 0f;
				}
				else if (lianjicc.pingfen <= 20f)
				{
					num2 = 0.5f;
				}
				else if (lianjicc.pingfen <= 30f)
				{
					num2 = 1f;
				}
				else if (lianjicc.pingfen <= 40f)
				{
					num2 = 1.2f;
				}
				else if (lianjicc.pingfen <= 50f)
				{
					num2 = 1.4f;
				}
				else if (lianjicc.pingfen <= 60f)
				{
					num2 = 1.5f;
				}
				else if (lianjicc.pingfen <= 80f)
				{
					num2 = 1.6f;
				}
			}
			if (num2 <= 1f && UnityEngine.Random.Range(0, 1000) > 1005 - zhuangtai.hard * 15 && !guai.guaiattack)
			{
				base.gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.attack;
				base.gameObject.GetComponent<ShitouAttack>().state = ShitouAttack.Hero_Attack.attack2;
				return;
			}
		}
		if (num > 6f)
		{
			// Circling beyond 6 m: every 2.5 to 3.4 s a posture value from 1.6 to 2.9 is drawn,
			// giving runyou, runzuo, runhou or runqian; runqiankuai needs 3.1 or more, which only
			// a value left over from the close-range draw plus cc reaches.
			if (this.julijin)
			{
				this.paihuaitime += Time.deltaTime;
				if (this.paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
				{
					this.paihuaitime = 0f;
					this.paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
				}
				if (this.paihuaizitai < 1.9f)
				{
					base.gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.runyou;
					return;
				}
				if (this.paihuaizitai < 2.3f)
				{
					base.gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.runzuo;
					return;
				}
				if (this.paihuaizitai < 2.7f)
				{
					base.gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.runhou;
					return;
				}
				if (this.paihuaizitai < 3.1f)
				{
					base.gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.runqian;
					return;
				}
				base.gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.runqiankuai;
				return;
			}
			else
			{
				// Without julijin the monster runs straight in, and the raised paihuaitime forces
				// a fresh posture once circling resumes.
				this.paihuaitime = 4f;
				base.gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.runqian;
			}
		}
		else
		{
			if (num < 2f)
			{
				base.gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.runhou;
				return;
			}
			// Above difficulty 1 the melee timer keeps counting even while another monster
			// attacks.
			if (zhuangtai.hard > 1)
			{
				this.attack1time += Time.deltaTime;
			}
			else if (!guai.guaiattack)
			{
				this.attack1time += Time.deltaTime;
			}
			else
			{
				this.attack1time = 0f;
			}
			if (this.attack1time > this.cc)
			{
				base.gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.attack;
				base.gameObject.GetComponent<ShitouAttack>().state = ShitouAttack.Hero_Attack.attack1;
				// Rewinding gongji01 lets ShitouEffect see its 0.2 to 0.4 s spawn window again.
				base.gameObject.GetComponent<Animation>()["gongji01"].time = 0f;
				this.attack1time = 0f;
				return;
			}
			// Close-range waiting: the timer runs at double speed and all thresholds shift by cc,
			// e.g. cc 0.3 draws 1.9 to 3.2, giving runyou below 2.3, runzuo below 2.8, else idle.
			this.paihuaitime += Time.deltaTime * 2f;
			if (this.paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f + this.cc)
			{
				this.paihuaitime = 0f;
				this.paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f + this.cc;
			}
			if (this.paihuaizitai < 2f + this.cc)
			{
				base.gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.runyou;
				return;
			}
			if (this.paihuaizitai < 2.5f + this.cc)
			{
				base.gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.runzuo;
				return;
			}
			base.gameObject.GetComponent<ShitouAnimation>().state = ShitouAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Set from outside to start the wake-up sequence.
	/// </summary>
	public bool huanxing;

	private float huanxingtime;

	private float paihuaitime = 3f;

	public Transform target;

	/// <summary>
	/// Chooses circling over a straight approach beyond 6 m.
	/// </summary>
	public bool julijin;

	private Transform[] trancc;

	private float paihuaizitai;

	/// <summary>
	/// Melee wait threshold in seconds, also used to offset the circling thresholds.
	/// </summary>
	public float cc;

	/// <summary>
	/// Counts up toward cc; reset after each melee attack or while another monster attacks.
	/// </summary>
	private float attack1time;
}
