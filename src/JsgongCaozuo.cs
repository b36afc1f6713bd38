/*
 * Runs one enemy's per-frame decisions by writing a state into the JsgongAnimation and
 * JsgongAttack components on the same GameObject. Start adds jsgongpingmu to the body, applies a
 * difficulty bonus to cc and either hides the body behind a randomly delayed entrance or shows it
 * at once. Update works through a fixed chain of early returns: entrance waits, chase beyond 15
 * units, a 1.2 second opening idle, hit, attack and jump states, the target's dazhao states, the
 * lookyes check, and then the distance bands of the nan or non-nan branch. Attacks come from
 * attack1time, which grows only while the static guai.guaiattack is false.
 */
using System;
using UnityEngine;

public class JsgongCaozuo : MonoBehaviour
{
	private void Start()
	{
		this.xj = Camera.main.gameObject;
		base.gameObject.GetComponent<JsgongAnimation>().body.AddComponent<jsgongpingmu>();
		base.gameObject.GetComponent<JsgongAnimation>().body.SetActive(false);
		// The bonus is added to the inspector value of cc, so cc 0.5 on hard 2 gives 1.8 seconds
		// between attacks; any other hard value adds nothing.
		if (zhuangtai.hard == 1)
		{
			this.cc += 1f;
		}
		else if (zhuangtai.hard == 2)
		{
			this.cc += 1.3f;
		}
		else if (zhuangtai.hard == 3)
		{
			this.cc += 1f;
		}
		if (this.chuchangxl != null)
		{
			// With chuchangpd false, Update holds the enemy idle until the random delay passes and
			// then spawns chuchangxl.
			if (!this.chuchangpd)
			{
				this.chuchang = true;
			}
			// chuchangpd true with chuchang false means the entrance counts as done, so the body
			// is shown straight away.
			if (this.chuchangpd && !this.chuchang)
			{
				base.gameObject.GetComponent<JsgongAnimation>().body.SetActive(true);
			}
			// GetComponentsInChildren includes this object's own transform, so the name checks
			// apply to the root as well.
			this.trancc = base.gameObject.GetComponentsInChildren<Transform>();
			Transform[] array = this.trancc;
			for (int i = 0; i < array.Length; i++)
			{
				Transform transform = array[i];
				if (transform.gameObject.name == "guaichu")
				{
					UnityEngine.Object.Destroy(transform.gameObject);
				}
				if (transform.gameObject.name == "guaichu_new")
				{
					UnityEngine.Object.Destroy(transform.gameObject);
				}
				if (transform.gameObject.name == "jiangsi_01_group2_JiangSi_jiangsi_01_polySurface231")
				{
					this.chuchangwuqi = transform.gameObject;
					this.chuchangwuqi.SetActive(false);
				}
				if (transform.gameObject.name == "jiangsi_01_polySurface167_jiangsi_01_group2_JiangSi")
				{
					this.chuchangwuqi1 = transform.gameObject;
					this.chuchangwuqi1.SetActive(false);
				}
			}
			// The int overload of Random.Range excludes its upper bound, so the delay is 0 to 1.4
			// seconds in 0.1 steps.
			this.chuchangtimesuiji = UnityEngine.Random.Range(0, 15) * 0.1f;
		}
		else
		{
			// Without an entrance prefab the enemy skips the wait and appears at once.
			this.chuchang = false;
			this.chuchangpd = true;
			base.gameObject.GetComponent<JsgongAnimation>().body.SetActive(true);
		}
	}

	private void Update()
	{
		// chuchangpd is set before spawning, so the prefab is created only once; timechuchang
		// advances only while chuchang is true.
		if (!this.chuchangpd && this.timechuchang > this.chuchangtimesuiji)
		{
			this.chuchangpd = true;
			GameObject gameObject = UnityEngine.Object.Instantiate<GameObject>(this.chuchangxl, base.gameObject.transform.position, base.gameObject.transform.rotation);
			gameObject.GetComponent<TongYong_Appear>().Orig = base.gameObject.GetComponent<JsgongAnimation>().body;
		}
		if (this.chuchang)
		{
			this.timechuchang += Time.deltaTime;
			// While waiting, the return skips all later AI, including distance and attack checks.
			if (this.timechuchang < this.chuchangtimesuiji)
			{
				base.gameObject.GetComponent<Animation>().Play("putongdaiji");
				return;
			}
			this.chuchang = false;
		}
		if (this.chuchang_new)
		{
			this.chuchang_newtime += Time.deltaTime;
			if (this.chuchang_newtime > 0.4f)
			{
				// The UnityEngine.Object bool test is false for a null or destroyed object, so
				// this branch returns every frame until chuchangxj is gone, and only then clears
				// chuchang_new.
				if (this.chuchangxj)
				{
					this.chuchangxj.SetActive(true);
					base.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
					return;
				}
				this.chuchang_new = false;
			}
		}
		float num = Vector3.Distance(this.target.position, base.gameObject.transform.position);
		// This check comes before the hit and attack checks, so a target beyond 15 units always
		// switches the enemy to runqiankuai.
		if (num > 15f)
		{
			base.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.runqiankuai;
			return;
		}
		// kaishibudongpd advances only on frames within 15 units, so the 1.2 second idle starts
		// once the target first comes near.
		if (this.kaishibudongpd < 1.2f)
		{
			this.kaishibudongpd += Time.deltaTime;
			base.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.idle;
			base.gameObject.GetComponent<Animation>().CrossFade("putongdaiji", 0.2f);
			return;
		}
		if (base.gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.hit)
		{
			// Resetting the timer while hit means a full cc wait must pass after recovery before
			// the next attack.
			this.attack1time = 0f;
			return;
		}
		if (base.gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.attack)
		{
			// During its own attack the enemy becomes the target's target_guai once that target
			// has idled for more than 2 seconds.
			if (this.target.name == "fj")
			{
				if (this.target.GetComponent<caozuo_nan1>().target_idletime > 2f)
				{
					this.target.GetComponent<PersonAnimation_nan1>().target_guai = base.gameObject.transform;
				}
			}
			else if (this.target.GetComponent<caozuo_nan2>().target_idletime > 2f)
			{
				this.target.GetComponent<PersonAnimation_nan2>().target_guai = base.gameObject.transform;
			}
			if (this.target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && this.target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.touji1)
			{
				base.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.idle;
			}
			return;
		}
		if (base.gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpdaiji)
		{
			return;
		}
		if (base.gameObject.GetComponent<JsgongAnimation>().state == JsgongAnimation.Hero_State.jumpluodi)
		{
			return;
		}
		// While the target is in one of these dazhao states Update returns without writing, so the
		// enemy keeps whatever state it had.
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
		// When jsgongpingmu reports lookyes false the enemy idles instead of moving or attacking.
		if (!base.gameObject.GetComponent<JsgongAnimation>().body.GetComponent<jsgongpingmu>().lookyes)
		{
			base.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.idle;
			return;
		}
		if (!this.nan)
		{
			if (num > 15f)
			{
				// Setting paihuaitime to 4 exceeds any later threshold, which is at most 3.4 here,
				// so the next strafing frame rolls a fresh pattern at once.
				this.paihuaitime = 4f;
				base.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.runqiankuai;
				return;
			}
			if (num > 8f)
			{
				// The threshold is drawn again each frame from 2.5 to 3.4; once passed,
				// paihuaizitai is drawn from 1.6 to 2.9, so for example 2.2 gives runhou until the
				// next draw.
				if (this.julijin)
				{
					this.paihuaitime += Time.deltaTime;
					if (this.paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f)
					{
						this.paihuaitime = 0f;
						this.paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f;
					}
					if (this.paihuaizitai < 1.8f)
					{
						base.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.runyou;
						return;
					}
					if (this.paihuaizitai < 2f)
					{
						base.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.runzuo;
						return;
					}
					if (this.paihuaizitai < 2.5f)
					{
						base.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.runhou;
						return;
					}
					if (this.paihuaizitai < 3.1f)
					{
						base.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.runqian;
						return;
					}
					base.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.runqiankuai;
					return;
				}
				else
				{
					this.paihuaitime = 4f;
					base.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.runqian;
					return;
				}
			}
			else if (num < 4f)
			{
				// Under 4 units the enemy backs away in both branches.
				base.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.runhou;
				return;
			}
			if (!guai.guaiattack)
			{
				this.attack1time += Time.deltaTime;
			}
			else
			{
				this.attack1time = 0f;
			}
			// num2 lengthens the wait between attacks when lianji is above 6; pingfen 35 gives
			// 1.2, so with cc 1.3 the timer must pass 2.5 seconds, and pingfen above 80 adds
			// nothing.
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
			if (this.attack1time > this.cc + num2 && !guai.guaiattack)
			{
				// The enemy attacks only while its forward is at least 130 degrees from the
				// camera's forward; otherwise it returns without resetting the timer, so it
				// attacks on the first frame that check passes.
				if (Vector3.Angle(base.gameObject.transform.forward, this.xj.transform.forward) < 130f)
				{
					return;
				}
				if (!this.target.gameObject.GetComponent<CharacterController>().isGrounded)
				{
					// Range(0, 10) gives 0 to 9, so an airborne target makes the enemy keep
					// waiting 7 times in 10; in the other 3 the timer resets with no attack.
					if (UnityEngine.Random.Range(0, 10) > 2)
					{
						return;
					}
				}
				else
				{
					base.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.attack;
					base.gameObject.GetComponent<JsgongAttack>().state = JsgongAttack.Hero_Attack.attack1;
				}
				this.attack1time = 0f;
				return;
			}
			else
			{
				// In this band the strafe clock runs at double speed, and both the timer threshold
				// and paihuaizitai are shifted by cc, giving runyou below 2 plus cc, runzuo below
				// 2.5 plus cc, and otherwise idle.
				this.paihuaitime += Time.deltaTime * 2f;
				if (this.paihuaitime > UnityEngine.Random.Range(25, 35) * 0.1f + this.cc)
				{
					this.paihuaitime = 0f;
					this.paihuaizitai = UnityEngine.Random.Range(16, 30) * 0.1f + this.cc;
				}
				if (this.paihuaizitai < 2f + this.cc)
				{
					base.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.runyou;
					return;
				}
				if (this.paihuaizitai < 2.5f + this.cc)
				{
					base.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.runzuo;
					return;
				}
				base.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.idle;
				return;
			}
		}
		else
		{
			// The nan branch never strafes, and it attacks as soon as attack1time passes cc, with
			// no pingfen, camera angle or grounding check.
			if (num > 18f)
			{
				this.paihuaitime = 4f;
				base.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.idle;
				return;
			}
			if (num > 16.5f)
			{
				base.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.idle;
				return;
			}
			if (num < 4f)
			{
				base.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.runhou;
				return;
			}
			if (!guai.guaiattack)
			{
				this.attack1time += Time.deltaTime;
			}
			else
			{
				this.attack1time = 0f;
			}
			if (this.attack1time > this.cc && !guai.guaiattack)
			{
				base.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.attack;
				base.gameObject.GetComponent<JsgongAttack>().state = JsgongAttack.Hero_Attack.attack1;
				this.attack1time = 0f;
				return;
			}
			this.paihuaitime += Time.deltaTime * 2f;
			base.gameObject.GetComponent<JsgongAnimation>().state = JsgongAnimation.Hero_State.idle;
			return;
		}
	}

	/// <summary>
	/// Chooses between the two movement and attack branches at the end of Update.
	/// </summary>
	public bool nan;

	/// <summary>
	/// Update reads its name, CharacterController and person components, so it must be set before
	/// the first Update.
	/// </summary>
	public Transform target;

	public bool julijin;

	private Transform[] trancc;

	public bool chuchang;

	private float timechuchang;

	public GameObject chuchangxl;

	public bool chuchangpd;

	private float chuchangtimesuiji;

	public GameObject chuchangwuqi;

	public GameObject chuchangwuqi1;

	private GameObject xj;

	private float paihuaitime = 3f;

	private float paihuaizitai;

	/// <summary>
	/// Base seconds between attacks; Start adds the difficulty bonus.
	/// </summary>
	public float cc;

	/// <summary>
	/// Seconds without an attack; reset on hit, on each attack attempt and whenever guai.guaiattack
	/// is true.
	/// </summary>
	private float attack1time;

	private float kaishibudongpd;

	public GameObject chuchangxj;

	public bool chuchang_new;

	private float chuchang_newtime;
}
