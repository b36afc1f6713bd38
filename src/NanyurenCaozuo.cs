/*
 * Decides each frame what a spawned enemy does next by writing NanyurenAnimation.state and
 * NanyurenAttack.state. Start hides the body and, when an appear prefab is set, picks a random
 * delay before Update spawns it. Update makes no decision while the appear clip plays, while the
 * enemy is hit, attacking or in a jump state, or while the target is in a dazhao1 attack.
 * Otherwise distance bands to target choose charging, a rare ranged attack, wandering, backing
 * off, or a melee attack timed against cc.
 */
using UnityEngine;

public class NanyurenCaozuo : MonoBehaviour
{
	public bool chuchang;
	float timechuchang;


	public Transform target;

	public bool julijin;

	public GameObject chuchangxl;
	public bool chuchangpd;
	float chuchangtimesuiji;
	Transform[] trancc;
	float paihuaizitai = 0f;

	public float cc;


	float attack1time;
	float paihuaitime = 3f;

	void Start()
	{
		gameObject.GetComponent<NanyurenAnimation>().body.SetActive(false);

		GetComponent<CharacterController>().enabled = false;

		// Raises the melee interval cc by difficulty: hard 1 adds 0.5, 2 adds 0.3 and 3 adds 0.1,
		// so higher levels attack sooner.
		if (zhuangtai.hard == 1)
			cc += 0.5f;
		else if (zhuangtai.hard == 2)
			cc += 0.3f;
		else if (zhuangtai.hard == 3)
			cc += 0.1f;

		if (chuchangxl != null)
		{
			// With an appear prefab, the enemy waits out its delay with the body hidden and the
			// controller off; chuchangpd already true shows the body at once and skips the spawn.
			if (chuchangpd == false)
				chuchang = true;

			if (chuchangpd == true)
			{
				if (chuchang == false)
				{
					gameObject.GetComponent<NanyurenAnimation>().body.SetActive(true);

					GetComponent<CharacterController>().enabled = true;
				}
			}
			trancc = gameObject.GetComponentsInChildren<Transform>();
			foreach (Transform ccs in trancc)
			{
				if (ccs.gameObject.name == "guaichu")
				{
					Destroy(ccs.gameObject);
				}
				if (ccs.gameObject.name == "guaichu_new")
				{
					Destroy(ccs.gameObject);
				}
			}
			// Delay before the appear prefab spawns: 0 to 1.4 s in 0.1 s steps.
			chuchangtimesuiji = Random.Range(0, 15) * 0.1f;
		}
		else
		{
			chuchang = false;
			chuchangpd = true;
			gameObject.GetComponent<NanyurenAnimation>().body.SetActive(true);
		}
	}

	void Update()
	{

		// timechuchang only grows in the chuchang block below, so the prefab spawns on the frame
		// after the delay has passed; the spawned object receives the hidden body as Orig.
		if (chuchangpd == false && timechuchang > chuchangtimesuiji)
		{
			chuchangpd = true;
			GameObject cyss = Instantiate(chuchangxl, gameObject.transform.position + new Vector3(0, 0.15f, 0), gameObject.transform.rotation);
			cyss.GetComponent<MaleYR_Appear>().Orig = gameObject.GetComponent<NanyurenAnimation>().body;
		}


		if (chuchang == true)
		{

			timechuchang += Time.deltaTime;

			if (timechuchang < chuchangtimesuiji)
				return;

			chuchang = false;

		}

		if (gameObject.GetComponent<Animation>().IsPlaying("Maleyr_Appear_02"))
			return;

		if (gameObject.GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.hit)
		{
			attack1time = 0;
			return;
		}




		if (gameObject.GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.attack)
		{
			// While attacking, a target named fj, nzj, qy or welnetro whose target_idletime is
			// above 2 is given this enemy's transform as target_guai.
			if (target.name == "fj")
				if (target.GetComponent<caozuo_nan1>().target_idletime > 2)
				{
					target.GetComponent<PersonAnimation_nan1>().target_guai = gameObject.transform;
				}
			if (target.name == "nzj")
				if (target.GetComponent<caozuo_nan2>().target_idletime > 2)
				{
					target.GetComponent<PersonAnimation_nan2>().target_guai = gameObject.transform;
				}
			if (target.name == "qy")
				if (target.GetComponent<caozuo_nan2>() != null && target.GetComponent<caozuo_nan2>().target_idletime > 2)
				{
					target.GetComponent<PersonAnimation_nan2>().target_guai = gameObject.transform;
				}
			if (target.name == "welnetro")
				if (target.GetComponent<caozuo_nan2>() != null && target.GetComponent<caozuo_nan2>().target_idletime > 2)
				{
					target.GetComponent<PersonAnimation_nan2>().target_guai = gameObject.transform;
				}
			return;
		}

		if (gameObject.GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpdaiji)
		{
			return;
		}
		if (gameObject.GetComponent<NanyurenAnimation>().state == NanyurenAnimation.Hero_State.jumpluodi)
		{
			return;
		}

		// Holds the current state while the target is in a dazhao1 attack; names other than fj, qy
		// and welnetro are read as PersonAttack_nan2.
		if (target.name == "fj")
		{
			if (target.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1)
				return;
		}
		else if (target.name == "qy")
		{
			if (target.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.dazhao1_1)
				return;
		}
		else if (target.name == "welnetro")
		{
			if (target.GetComponent<PersonAttack_nv1>().state == PersonAttack_nv1.Hero_Attack.dazhao1_1)
				return;
		}
		else
		{
			if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_0)
				return;
			if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_1)
				return;
			if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_2)
				return;
			if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_3)
				return;
			if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_4)
				return;
			if (target.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.dazhao1_5)
				return;
		}

		float dis = Vector3.Distance(target.position, gameObject.transform.position);

		// Beyond 25 units the enemy charges; setting paihuaitime to 4 exceeds the julijin wander
		// threshold of at most 3.4, so the pose is re-rolled as soon as wandering resumes.
		if (dis > 25)
		{
			paihuaitime = 4;

			gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.runqiankuai;
		}
		else
		{
			if (dis > 7.5f && dis < 9.5f)
			{


				float fouj = 0f;
				// fouj stays 0 unless lianjicc.lianji is above 6; then pingfen up to 30 gives at
				// most 1, pingfen above 30 up to 80 gives 1.2 to 1.6 and blocks the ranged attack,
				// and pingfen above 80 leaves 0.
				if (lianjicc.lianji > 6)
				{
					if (lianjicc.pingfen <= 10)
						fouj = 0;
					else if (lianjicc.pingfen <= 20)
						fouj = 0.5f;
					else if (lianjicc.pingfen <= 30)
						fouj = 1;
					else if (lianjicc.pingfen <= 40)
						fouj = 1.2f;
					else if (lianjicc.pingfen <= 50)
					{
						fouj = 1.4f;


					}
					else if (lianjicc.pingfen <= 60)
					{
						fouj = 1.5f;

					}
					else if (lianjicc.pingfen <= 80)
					{
						fouj = 1.6f;

					}



				}

				// Random.Range(0, 1000) returns 0 to 999, so only 996 to 999 pass: a 0.4 % chance
				// per frame while inside the 7.5 to 9.5 band.
				if (fouj <= 1 && Random.Range(0, 1000) > 995 && guai.guaiattack == false)
				{
					gameObject.GetComponent<NanyurenAnimation>().state =
									NanyurenAnimation.Hero_State.attack;
					gameObject.GetComponent<NanyurenAttack>().state =
									NanyurenAttack.Hero_Attack.attack2;
				}
				return;
			}

			if (dis > 4)
			{
				if (julijin)
				{
					paihuaitime += Time.deltaTime;
					// Every 2.5 to 3.4 s the wander pose is re-rolled to 1.6 to 2.9: 1.6 and 1.7
					// strafe right, 1.8 and 1.9 left, 2.0 to 2.4 idle, 2.5 to 2.9 walk forward.
					if (paihuaitime > Random.Range(25, 35) * 0.1f)
					{
						paihuaitime = 0;
						paihuaizitai = Random.Range(16, 30) * 0.1f;
					}
					if (paihuaizitai < 1.8f)
					{
						gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.runyou;
					}
					else if (paihuaizitai < 2)
					{
						gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.runzuo;
					}
					else if (paihuaizitai < 2.5f)
					{
						gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.idle;
					}
					else if (paihuaizitai < 3.1f)
					{
						gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.runqian;
					}
					else
						gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.runqiankuai;
				}
				else
				{
					paihuaitime = 4;

					gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.runqian;
				}

				// In this range, outside the ranged band, the melee timer only runs when hard is
				// above 2.
				if (zhuangtai.hard > 2)
					attack1time += Time.deltaTime;
				return;
			}



			if (dis < 3.5)
			{
				gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.runhou;
				return;
			}


			// Between 3.5 and 4 units the melee timer always runs above hard 1; at hard 1 or below
			// it resets while guai.guaiattack is set.
			if (zhuangtai.hard > 1)
				attack1time += Time.deltaTime;
			else
			{
				if (guai.guaiattack == false)
					attack1time += Time.deltaTime;
				else
					attack1time = 0;
			}


			if (attack1time > cc)
			{
				gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.attack;
				gameObject.GetComponent<NanyurenAttack>().state = NanyurenAttack.Hero_Attack.attack1;
				// Starts the gongji01 clip one second in.
				gameObject.GetComponent<Animation>()["gongji01"].time = 1;
				attack1time = 0;
			}
			else
			{
				paihuaitime += Time.deltaTime * 2f;
				// cc is added to both the threshold and the roll, so it cancels in the
				// comparisons: rolls of 1.6 to 1.9 strafe right, 2.0 to 2.4 left and 2.5 to 2.9
				// idle; the timer runs at double speed here.
				if (paihuaitime > Random.Range(25, 35) * 0.1f + cc)
				{
					paihuaitime = 0;
					paihuaizitai = Random.Range(16, 30) * 0.1f + cc;
				}
				if (paihuaizitai < 2 + cc)
				{
					gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.runyou;
				}
				else if (paihuaizitai < 2.5f + cc)
				{
					gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.runzuo;
				}
				else
					gameObject.GetComponent<NanyurenAnimation>().state = NanyurenAnimation.Hero_State.idle;
			}


		}
	}
}
