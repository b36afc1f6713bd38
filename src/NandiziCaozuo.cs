/*
 * Each physics step, this drives an enemy's fighting choices by writing states into its
 * NandiziAnimation and NandiziAttack components. It reads life and the lianxichang flag from
 * NandiziHit. Control returns early while the enemy is dead, hit, jumping or mid-attack (a block
 * is the only attack that goes on), and while the target runs a dazhao1 move. Otherwise it picks
 * movement or an attack from the distance to the target, then may switch to a block when the hero
 * attacks nearby. The target's component types are chosen by its object name.
 */
using UnityEngine;

public class NandiziCaozuo : MonoBehaviour 
{
	public Transform target;
	public bool julijin;
	/// <summary>
	/// Picks the wander direction; re-rolled from 1.6 to 3.0. It starts at 0, so the enemy strafes
	/// right until the first roll.
	/// </summary>
	float paihuaizitai;
	/// <summary>
	/// Seconds attack1time must pass before a close attack; Start adds 2 on hard 1 and 1 on hard 2,
	/// so an inspector value of 1 becomes 3 on hard 1.
	/// </summary>
	public float cc;
	private float attack1time;
	/// <summary>
	/// Set to 4 beyond 15 units, which is above the largest threshold (3.4), so the first wander
	/// step after closing in always re-rolls the direction.
	/// </summary>
	private float paihuaitime = 3;
	private float duoshantime;
	void Start()
	{
		if (zhuangtai.hard == 1)
		{
			cc = cc + 2;
		}
		else if (zhuangtai.hard == 2)
		{
			cc = cc + 1;
		}
	}

	void FixedUpdate()
    {
		if (gameObject.GetComponent<NandiziHit>().life <= 0)
		{
			return;
		}
		if (gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.hit)
		{
			return;
		}
		// While attacking, a target idle over 2 seconds gets this enemy as its target_guai (fj and
		// the default hero only); attacks other than fangyu then return, so a block keeps being
		// re-checked below.
		if (gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.attack)
		{
			if (target.name == "fj")
			{
				if (target.GetComponent<caozuo_nan1>().target_idletime > 2f)
				{
					target.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
				}
			}
			else if (target.name == "qy")
			{
			}
			else if (target.name == "welnetro")
			{
			}
			else
			{
				if (target.GetComponent<caozuo_nan2>().target_idletime > 2f)
				{
					target.GetComponent<PersonAnimation_nan2>().target_guai = gameObject.transform;
				}
			}
			if (gameObject.GetComponent<NandiziAttack>().state != NandiziAttack.Hero_Attack.fangyu)
			{
				return;
			}
		}
		if (gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpdaiji)
		{
			return;
		}
		if (gameObject.GetComponent<NandiziAnimation>().state == NandiziAnimation.Hero_State.jumpluodi)
		{
			return;
		}
		// The enemy stands frozen while the target performs these moves; the default hero's check
		// covers dazhao1_0 through dazhao1_5.
		if (target.name == "fj")
		{
			if (target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
			{
				return;
			}
		}
		else if (target.name == "qy")
		{
			if (target.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dazhao1_1)
			{
				return;
			}
		}
		else if (target.name == "welnetro")
		{
			if (target.GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.dazhao1_1)
			{
				return;
			}
		}
		else
		{
			if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_0)
			{
				return;
			}
			else if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
			{
				return;
			}
			else if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
			{
				return;
			}
			else if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
			{
				return;
			}
			else if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
			{
				return;
			}
			else if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_5)
			{
				return;
			}
			
		}
		// Distance bands: over 15 runs forward; 7 to 10 may lunge; over 5 wanders; under 2.4 backs
		// off; 2.4 to 5 is the attack zone.
		float x = Vector3.Distance(target.position, gameObject.transform.position);
		if (x > 15)
		{
			paihuaitime = 4;
			gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.runqian;
		}
		else
		{
			// Range(0, 1000) yields 0 to 999, so hard 1 needs over 995 (4 in 1000 per step) and
			// hard 3 needs over 965 (34 in 1000). It is also skipped while guai.guaiattack is set.
			if (x > 7 && x < 10 && !gameObject.GetComponent<NandiziHit>().lianxichang && UnityEngine.Random.Range(0, 1000) > (1010-zhuangtai.hard*15) && !guai.guaiattack)
			{
				gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.attack;
				gameObject.GetComponent<NandiziAttack>().state = NandiziAttack.Hero_Attack.attack3;
				return;
			}
			else if (x > 5)
			{
				paihuaitime += Time.deltaTime;
				// The threshold is re-rolled every step, between 2.5 and 3.4 seconds.
				if (paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
				{
					paihuaitime = 0;
					// Range(16, 31) yields integers 16 to 30, so values run from 1.6 to 3.0 in
					// steps of 0.1; for example, 2.5 falls in the run-forward band.
					paihuaizitai = UnityEngine.Random.Range(16, 31) * 0.1f;
				}
				if (paihuaizitai < 1.8)
				{
					gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.runyou;
				}
				else if (paihuaizitai < 2)
				{
					gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.runzuo;
				}
				else if (paihuaizitai < 2.2f)
				{
					gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.runhou;
				}
				else if (paihuaizitai < 2.9)
				{
					gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.runqian;
				}
				else
				{
					gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.idle;
				}
				// Above hard 2, wandering also charges the attack timer, so the enemy can strike
				// as soon as it closes in.
				if (zhuangtai.hard > 2)
				{ 
					attack1time += Time.deltaTime;
				}
			}
			else if (x < 2.4f)
			{
				gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.runhou;
			}
			else
			{
				// The timer only charges in this band (and while wandering on high difficulty); it
				// resets after each attack.
				attack1time += Time.deltaTime;
				if (attack1time > cc && !gameObject.GetComponent<NandiziHit>().lianxichang)
				{
					// Range(0, 10) gives 0 to 9, so seven of ten rolls choose attack1 and the rest
					// choose attack3.
					if (UnityEngine.Random.Range(0, 10) < 7)
					{
						gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.attack;
						gameObject.GetComponent<NandiziAttack>().state = NandiziAttack.Hero_Attack.attack1;
						// Rewinds the clip so attack1 always plays from its start.
						gameObject.GetComponent<Animation>()["gongji01"].time = 0;
					}
					else
					{
						gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.attack;
						gameObject.GetComponent<NandiziAttack>().state = NandiziAttack.Hero_Attack.attack3;
					}
					attack1time = 0;
				}
				else
				{
					gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.idle;
				}
			}
		}
		// Runs after the movement choice and overrides it, so a block wins over whatever was set
		// this step; lianxichang disables it.
		if (!gameObject.GetComponent<NandiziHit>().lianxichang)
		{
			// Block distances differ per hero: 4 units for fj, 27 for qy, 6 for welnetro, 8 for the
			// rest; fj's check also skips its fangyu2 state and this enemy's guarded-hit state.
			if (target.name == "fj")
			{
				if (target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && target.GetComponent<PersonAttack_nan1>().state != PersonAttack_nan1.Hero_Attack.fangyu2 && gameObject.GetComponent<NandiziAnimation>().state != NandiziAnimation.Hero_State.attack && gameObject.GetComponent<NandiziHit>().state != NandiziHit.Hero_Hit.fangyushouji && Vector3.Distance(gameObject.transform.position,target.position) < 4)
				{
					gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.attack;
					gameObject.GetComponent<NandiziAttack>().state = NandiziAttack.Hero_Attack.fangyu;
					return;
				}
			}
			else if (target.name == "qy")
			{
				if (target.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack && gameObject.GetComponent<NandiziAnimation>().state != NandiziAnimation.Hero_State.attack && Vector3.Distance(gameObject.transform.position, target.position) < 27)
				{
					gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.attack;
					gameObject.GetComponent<NandiziAttack>().state = NandiziAttack.Hero_Attack.fangyu;
					return;
				}
			}
			else if (target.name == "welnetro")
			{
				if (target.GetComponent<PersonAnimation_nv1>().state == PersonAnimation_nv1.Hero_State.attack && gameObject.GetComponent<NandiziAnimation>().state != NandiziAnimation.Hero_State.attack && Vector3.Distance(gameObject.transform.position, target.position) < 6)
				{
					gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.attack;
					gameObject.GetComponent<NandiziAttack>().state = NandiziAttack.Hero_Attack.fangyu;
					return;
				}
			}
			else
			{
				if (target.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.attack && gameObject.GetComponent<NandiziAnimation>().state != NandiziAnimation.Hero_State.attack && Vector3.Distance(gameObject.transform.position, target.position) < 8)
				{
					gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.attack;
					gameObject.GetComponent<NandiziAttack>().state = NandiziAttack.Hero_Attack.fangyu;
					return;
				}
			}
			
		}
	}
}
