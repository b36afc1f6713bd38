/*
 * Drives the character's move effects. On every physics step it reads the movement state from
 * PersonAnimation and the attack state from PersonAttack on the same GameObject, then checks how
 * far the matching animation clip has played. When that time falls inside a window set for the
 * move, it spawns an effect prefab, pushes nearby rigidbodies through BumpForce, changes the main
 * camera's field of view, or hides and shows the body. Two latch flags limit each timed spawn to
 * one per window and are re-armed in a later window. Outside the attack state it plays jump and
 * landing effects, switches off the huali effects and makes the body visible again.
 */
using UnityEngine;

public class PersonEffect : MonoBehaviour
{

	//人特效     

	private bool chufa;

	/// <summary>
	/// Second latch, used only by the qishou moves and kept apart from chufa so that two
	/// overlapping timelines in one clip can each fire once. For example, in qishou1_2 this flag
	/// guards the spawns at 0–0.3 s and 0.4–0.55 s, while chufa guards the overlapping spawn at
	/// 0.05–0.25 s.
	/// </summary>
	private bool chufaqishou;


	/// <summary>
	/// Effect prefabs that Instantiate clones. The returned clone is dropped each time, except for
	/// jianqi clones in the yuandi and dazhao1_5 moves, which are stored in
	/// GrassForce2_houzi.person.
	/// </summary>
	public GameObject jianqi;
	public GameObject putonggongji1;
	public GameObject putonggongji2;
	public GameObject putonggongji3;
	public GameObject putonggongji5;
	/// <summary>
	/// Anchor objects whose world position and rotation decide where effects appear and how they
	/// face. Some moves take the rotation from one anchor and the position from another, so check
	/// both when moving an effect.
	/// </summary>
	public GameObject putonggongjitarget;
	public GameObject shangtiaotarget;
	public GameObject duoshantarget;
	public GameObject dmshangtiao1;
	public GameObject dmshangtiao2;
	/// <summary>
	/// The huali objects are not cloned. They are switched on and off in place, so they stay on
	/// until deactivated, and the code deactivates each one whenever the attack state no longer
	/// matches its own skill.
	/// </summary>
	public GameObject huali2;
	public GameObject huali3;
	public GameObject qishou1;
	public GameObject qishou1_daoguang1;
	public GameObject qishou1_daoguang2;
	public GameObject qishou1target;
	public GameObject qishou2;
	public GameObject zhongji;
	public GameObject duoshan1;
	public GameObject duoshan2;
	public GameObject huali1;
	public GameObject erliantiao;
	public GameObject xiapi;
	public GameObject qianchong;
	public GameObject yuancheng;
	public GameObject dazhao;
	public GameObject chentu;

	/// <summary>
	/// Skinned meshes whose renderers are turned off to hide the character during some moves. The
	/// array must hold at least one entry, because body[0] is read whenever the character is not
	/// attacking.
	/// </summary>
	public GameObject[] body;
	/// <summary>
	/// Renderer whose material alpha is set to 0 while the body is hidden and to 1 when it is
	/// shown. The red, green and blue values are copied back unchanged each time.
	/// </summary>
	public GameObject bodyfair;

	/// <summary>
	/// Scratch array refilled by each BumpForce call and only meaningful during that call.
	/// </summary>
	Collider[] colliders;
	/// <summary>
	/// Rotation shared by every spawn. Each branch sets its eulerAngles just before Instantiate, so
	/// a value left by an earlier branch is never used.
	/// </summary>
	Quaternion cc = new Quaternion();

	private void Start()
	{
	}

	/// <summary>
	/// Runs once per physics step, so a typical 0.2 s window covers several steps; the latch flags
	/// decide whether a spawn repeats inside a window.
	/// </summary>
	void FixedUpdate()
	{
		// Every read uses GetComponent on this GameObject at the point of use. The attack effects
		// run only while PersonAnimation reports the attack state.
		if (GetComponent<PersonAnimation>().state == PersonAnimation.Hero_State.attack)
		{

			// Switches off a huali effect as soon as the attack state moves to anything other than
			// the skill that turned it on. This keeps a long-running effect from carrying over
			// into the next attack.
			if (huali2.active && GetComponent<PersonAttack>().state != PersonAttack.Hero_Attack.dmhuali2)
			{
				huali2.SetActiveRecursively(false);
			}
			if (huali3.active && GetComponent<PersonAttack>().state != PersonAttack.Hero_Attack.konghuali2)
			{
				huali3.SetActiveRecursively(false);
			}
			if (huali1.active && GetComponent<PersonAttack>().state != PersonAttack.Hero_Attack.konghuali1)
			{
				huali1.SetActiveRecursively(false);
			}


			// Whenever PersonAttack.attackLockjn is false and the state is not miss, chufa is
			// cleared before the switch runs. The once-per-window guard on chufa therefore only
			// holds while that lock is set, or during miss.
			if (!GetComponent<PersonAttack>().attackLockjn && GetComponent<PersonAttack>().state != PersonAttack.Hero_Attack.miss)
			{
				chufa = false;
			}
			// Each case reads AnimationState.time, in seconds, from the clip tied to that move.
			// The clip name does not always match the state name: the dazhao1_2 to dazhao1_4 cases
			// read the normal-attack clips.
			switch (GetComponent<PersonAttack>().state)
			{
				//普通攻击
				case PersonAttack.Hero_Attack.attack1:
					// Shared pattern: spawn once inside the window, then re-arm after the window
					// ends. Traced with steps at 0.48, 0.52, 0.56 … 0.72 s and the latch held:
					// 0.48 does nothing, 0.52 spawns and sets chufa, 0.56–0.68 are blocked by the
					// latch, and 0.72 clears it for the next use.
					if (GetComponent<Animation>()["putonggongji_1"].time > 0.5f
						&& GetComponent<Animation>()["putonggongji_1"].time < 0.7f && chufa == false)
					{
						chufa = true;
						// The rotation is copied from the target unchanged, and adding a zero
						// vector leaves the position as it is.
						Vector3 a = putonggongjitarget.transform.rotation.eulerAngles;
						cc.eulerAngles = a;
						Instantiate(putonggongji1, putonggongjitarget.transform.position + new Vector3(0, 0, 0), cc);
						// Pushes every rigidbody within 3 units of the character root with a
						// velocity change of up to 10 and no extra lift.
						BumpForce(3, 10, 0);
					}
					else if (GetComponent<Animation>()["putonggongji_1"].time > 0.7f)
					{
						chufa = false;
					}

					break;
				case PersonAttack.Hero_Attack.attack2:
					if (GetComponent<Animation>()["putonggongji_2"].time > 0.2f
						&& GetComponent<Animation>()["putonggongji_2"].time < 0.4f && chufa == false)
					{
						chufa = true;
						Vector3 a = putonggongjitarget.transform.rotation.eulerAngles;
						cc.eulerAngles = a;
						Instantiate(putonggongji2, putonggongjitarget.transform.position + new Vector3(0, 0, 0), cc);
						BumpForce(3, 10, 0);
					}
					else if (GetComponent<Animation>()["putonggongji_2"].time > 0.4f)
					{
						chufa = false;
					}

					break;
				case PersonAttack.Hero_Attack.attack3:
					if (GetComponent<Animation>()["putonggongji_3"].time > 0.7f
						&& GetComponent<Animation>()["putonggongji_3"].time < 0.9f && chufa == false)
					{
						chufa = true;
						Vector3 a = putonggongjitarget.transform.rotation.eulerAngles;
						cc.eulerAngles = a;
						Instantiate(putonggongji3, putonggongjitarget.transform.position + new Vector3(0, 0, 0), cc);
						// The third hit pushes harder than the first two: radius 4, power 15 and a
						// lift of 0.9.
						BumpForce(4, 15, 0.9f);
					}
					else if (GetComponent<Animation>()["putonggongji_3"].time > 0.9f)
					{
						chufa = false;
					}
					break;
				case PersonAttack.Hero_Attack.attack4:

					// Four cuts from the same putonggongji3 prefab, each with its own Euler offset
					// and separated by short re-arm windows. With a target yaw of 90 and roll of
					// 0, they face yaw/roll 120/10, 60/-10, 120/20 and 90/60. Only the first and
					// last cut call BumpForce.
					if (GetComponent<Animation>()["putonggongji_4"].time > 0.2f
						&& GetComponent<Animation>()["putonggongji_4"].time < 0.4f && chufa == false)
					{
						chufa = true;
						Vector3 a = putonggongjitarget.transform.rotation.eulerAngles;
						a += new Vector3(0, 30, 10);
						cc.eulerAngles = a;
						Instantiate(putonggongji3, putonggongjitarget.transform.position + new Vector3(0, 0, 0), cc);
						BumpForce(3, 10, 0);
					}
					else if (GetComponent<Animation>()["putonggongji_4"].time > 0.4f && GetComponent<Animation>()["putonggongji_4"].time < 0.5f)
					{
						// Short gap between cuts that clears the latch so the next window can
						// fire.
						chufa = false;
					}
					else if (GetComponent<Animation>()["putonggongji_4"].time > 0.5f
						&& GetComponent<Animation>()["putonggongji_4"].time < 0.7f && chufa == false)
					{
						chufa = true;
						Vector3 a = putonggongjitarget.transform.rotation.eulerAngles;
						a += new Vector3(0, -30, -10);
						cc.eulerAngles = a;

						Instantiate(putonggongji3, putonggongjitarget.transform.position + new Vector3(0, 0, 0), cc);
					}
					else if (GetComponent<Animation>()["putonggongji_4"].time > 0.7f
						&& GetComponent<Animation>()["putonggongji_4"].time < 0.8f)
					{
						chufa = false;
					}
					else if (GetComponent<Animation>()["putonggongji_4"].time > 0.8f
						&& GetComponent<Animation>()["putonggongji_4"].time < 1f && chufa == false)
					{
						chufa = true;
						Vector3 a = putonggongjitarget.transform.rotation.eulerAngles;
						a += new Vector3(0, 30, 20);
						cc.eulerAngles = a;

						Instantiate(putonggongji3, putonggongjitarget.transform.position + new Vector3(0, 0, 0), cc);
					}
					else if (GetComponent<Animation>()["putonggongji_4"].time > 1f && GetComponent<Animation>()["putonggongji_4"].time < 1.2f)
					{
						chufa = false;
					}
					else if (GetComponent<Animation>()["putonggongji_4"].time > 1.4f
						&& GetComponent<Animation>()["putonggongji_4"].time < 1.6f && chufa == false)
					{
						// Last cut: roll offset +60 and the second knockback of this combo.
						chufa = true;
						Vector3 a = putonggongjitarget.transform.rotation.eulerAngles;
						a += new Vector3(0, 0, 60);
						cc.eulerAngles = a;
						Instantiate(putonggongji3, putonggongjitarget.transform.position + new Vector3(0, 0, 0), cc);
						BumpForce(3, 10, 0);
					}
					else if (GetComponent<Animation>()["putonggongji_4"].time > 1.6f)
					{
						chufa = false;
					}
					break;
				case PersonAttack.Hero_Attack.attack5:
					if (GetComponent<Animation>()["putonggongji_5"].time > 0.7f
						&& GetComponent<Animation>()["putonggongji_5"].time < 0.9f && chufa == false)
					{
						chufa = true;
						// This step spawns the finisher effect and applies the knockback, with a
						// lift of 1.
						Vector3 a = putonggongjitarget.transform.rotation.eulerAngles;
						cc.eulerAngles = a;
						Instantiate(putonggongji5, putonggongjitarget.transform.position + new Vector3(0, 0, 0), cc);
						BumpForce(6, 15, 1);
					}
					else if (GetComponent<Animation>()["putonggongji_5"].time > 0.9f)
					{
						chufa = false;
					}
					break;


				//气手气爆
				case PersonAttack.Hero_Attack.qishou1_2:
					// This case runs two timelines side by side. This first else-if chain uses
					// chufaqishou; the separate if further down uses chufa. Both are checked on
					// every step.
					if (GetComponent<Animation>()["dimianqishou1_2"].time > 0
						&& GetComponent<Animation>()["dimianqishou1_2"].time < 0.3f && chufaqishou == false)
					{
						// The opening spawn and the body hiding happen only while the static
						// PersonAttack.qishoupdccc is 0. In any other case nothing happens in
						// 0–0.3 s, but the 0.3–0.4 s branch still forces the body visible.
						if (PersonAttack.qishoupdccc == 0)
						{
							chufaqishou = true;
							Vector3 a = shangtiaotarget.transform.rotation.eulerAngles;
							cc.eulerAngles = a;
							Instantiate(qishou1, qishou1target.transform.position + new Vector3(0, 0, 0), cc);
							// Hides every body mesh so that only the qishou1 effect is seen.
							for (int i = 0; i < body.Length; i++)
							{
								body[i].GetComponent<SkinnedMeshRenderer>().enabled = false;
							}
							// Makes bodyfair see-through by setting alpha to 0 and keeping its
							// colour.
							bodyfair.GetComponent<Renderer>().material.color = new Color(bodyfair.GetComponent<Renderer>().material.color.r, bodyfair.GetComponent<Renderer>().material.color.g, bodyfair.GetComponent<Renderer>().material.color.b, 0);

						}
					}
					else if (GetComponent<Animation>()["dimianqishou1_2"].time > 0.3f
						&& GetComponent<Animation>()["dimianqishou1_2"].time < 0.4f)
					{
						// Shows the body again and re-arms chufaqishou so the 0.4–0.55 s spawn can
						// fire.
						chufaqishou = false;
						for (int i = 0; i < body.Length; i++)
						{
							body[i].GetComponent<SkinnedMeshRenderer>().enabled = true;
						}
						bodyfair.GetComponent<Renderer>().material.color = new Color(bodyfair.GetComponent<Renderer>().material.color.r, bodyfair.GetComponent<Renderer>().material.color.g, bodyfair.GetComponent<Renderer>().material.color.b, 1);
					}

					else if (GetComponent<Animation>()["dimianqishou1_2"].time > 0.4f
						&& GetComponent<Animation>()["dimianqishou1_2"].time < 0.55f && chufaqishou == false)
					{
						// Second spawn of this timeline: qishou1_daoguang1 one unit above the
						// normal-attack target, rotated like shangtiaotarget, with a standard
						// push.
						chufaqishou = true;
						Vector3 a = shangtiaotarget.transform.rotation.eulerAngles;
						cc.eulerAngles = a;
						Instantiate(qishou1_daoguang1, putonggongjitarget.transform.position + new Vector3(0, 1, 0), cc);
						BumpForce(3, 10, 0);

					}
					else if (GetComponent<Animation>()["dimianqishou1_2"].time > 0.55f)
					{
						chufaqishou = false;
					}

					// Second timeline, guarded by chufa. It fires qishou1_daoguang2 between 0.05
					// and 0.25 s, inside the first timeline's hide window.
					if (GetComponent<Animation>()["dimianqishou1_2"].time > 0.05f
						&& GetComponent<Animation>()["dimianqishou1_2"].time < 0.25f && chufa == false)
					{
						chufa = true;
						Vector3 a = shangtiaotarget.transform.rotation.eulerAngles;
						cc.eulerAngles = a;
						Instantiate(qishou1_daoguang2, putonggongjitarget.transform.position + new Vector3(0, 1, 0), cc);
						BumpForce(3, 10, 0);
					}
					else if (GetComponent<Animation>()["dimianqishou1_2"].time > 0.25f)
					{

						chufa = false;
					}


					break;

				case PersonAttack.Hero_Attack.qishou1_3:
					// This state only clears chufaqishou, so a later qishou1_2 can fire its first
					// spawn again.
					chufaqishou = false;
					break;


				//多闪
				case PersonAttack.Hero_Attack.miss:
					// Dodge: duoshan1 and then duoshan2 at duoshantarget, with no push. The clear
					// before the switch skips the miss state, so chufa holds between these windows
					// unless this case clears it.
					if (GetComponent<Animation>()["duoshan"].time > 0.1f
						&& GetComponent<Animation>()["duoshan"].time < 0.3f && chufa == false)
					{
						chufa = true;
						Vector3 a = duoshantarget.transform.rotation.eulerAngles;
						cc.eulerAngles = a;
						Instantiate(duoshan1, duoshantarget.transform.position + new Vector3(0, 0, 0), cc);
					}
					else if (GetComponent<Animation>()["duoshan"].time > 0.3f
						&& GetComponent<Animation>()["duoshan"].time < 0.4f)
					{
						chufa = false;
					}

					else if (GetComponent<Animation>()["duoshan"].time > 0.5f
						&& GetComponent<Animation>()["duoshan"].time < 0.7f && chufa == false)
					{
						chufa = true;
						Vector3 a = duoshantarget.transform.rotation.eulerAngles;
						cc.eulerAngles = a;
						Instantiate(duoshan2, duoshantarget.transform.position + new Vector3(0, 0, 0), cc);
					}
					else if (GetComponent<Animation>()["duoshan"].time > 0.7f)
					{
						chufa = false;
					}
					break;

				// Dodge from the ground: the same two prefabs, with a longer 0.3–0.7 s gap and a
				// short 0.7–0.75 s second window.
				case PersonAttack.Hero_Attack.daodimiss:
					if (GetComponent<Animation>()["daodiduoshan"].time > 0.1f
						&& GetComponent<Animation>()["daodiduoshan"].time < 0.3f && chufa == false)
					{
						chufa = true;
						Vector3 a = duoshantarget.transform.rotation.eulerAngles;
						cc.eulerAngles = a;
						Instantiate(duoshan1, duoshantarget.transform.position + new Vector3(0, 0, 0), cc);
					}
					else if (GetComponent<Animation>()["daodiduoshan"].time > 0.3f
						&& GetComponent<Animation>()["daodiduoshan"].time < 0.7f)
					{
						chufa = false;
					}

					else if (GetComponent<Animation>()["daodiduoshan"].time > 0.7f
						&& GetComponent<Animation>()["daodiduoshan"].time < 0.75f && chufa == false)
					{
						chufa = true;
						Vector3 a = duoshantarget.transform.rotation.eulerAngles;
						cc.eulerAngles = a;
						Instantiate(duoshan2, duoshantarget.transform.position + new Vector3(0, 0, 0), cc);
					}
					else if (GetComponent<Animation>()["daodiduoshan"].time > 0.75f)
					{
						chufa = false;
					}
					break;


				//地面上挑
				case PersonAttack.Hero_Attack.dmshangtiao1:
					if (GetComponent<Animation>()["dimianshangtiao_1"].time > 0.4f
						&& GetComponent<Animation>()["dimianshangtiao_1"].time < 0.6f && chufa == false)
					{
						chufa = true;
						Vector3 a = shangtiaotarget.transform.rotation.eulerAngles;
						// Rolls the effect by -90 around its forward axis. The clone is placed 2
						// units above shangtiaotarget.
						a += new Vector3(0, 0, -90);
						cc.eulerAngles = a;
						Instantiate(dmshangtiao1, shangtiaotarget.transform.position + new Vector3(0, 2, 0), cc);
						BumpForce(5, 12, 1.5f);
					}
					else if (GetComponent<Animation>()["dimianshangtiao_1"].time > 0.6f)
					{
						chufa = false;
					}
					break;

				case PersonAttack.Hero_Attack.dmshangtiao2:
					if (GetComponent<Animation>()["dimianshangtiao2"].time > 0.5f
						&& GetComponent<Animation>()["dimianshangtiao2"].time < 0.7f && chufa == false)
					{
						chufa = true;
						Vector3 a = putonggongjitarget.transform.rotation.eulerAngles;
						a += new Vector3(-33, 0, -90);
						cc.eulerAngles = a;
						// Two identical clones, 4 and 5 units above the target, pitched -33 and
						// rolled -90, followed by one push with a lift of 1.
						Instantiate(dmshangtiao2, putonggongjitarget.transform.position + new Vector3(0, 4, 0), cc);
						Instantiate(dmshangtiao2, putonggongjitarget.transform.position + new Vector3(0, 5, 0), cc);
						BumpForce(5, 12, 1);
					}
					else if (GetComponent<Animation>()["dimianshangtiao2"].time > 0.7f)
					{
						chufa = false;
					}
					break;

				case PersonAttack.Hero_Attack.dmhuali2:
					// For the whole 0.4–1.55 s span, every step sets the field of view to 50,
					// makes sure huali2 is on, and calls BumpForce(2, 1, 0). With no latch, this
					// gives a small push on every physics step instead of a single hit.
					if (GetComponent<Animation>()["dimianhualijineng_2"].time > 0.4f
						&& GetComponent<Animation>()["dimianhualijineng_2"].time < 1.55f)
					{

						Camera.main.fieldOfView = 50f;
						if (!huali2.active)
						{
							huali2.SetActiveRecursively(true);
						}

						BumpForce(2, 1, 0);

					}
					else if (GetComponent<Animation>()["dimianhualijineng_2"].time > 1.55f)
					{

						// After 1.55 s huali2 is switched off while the state is still dmhuali2.
						// The check at the top of the attack branch covers the case where the
						// state changes earlier.
						huali2.SetActiveRecursively(false);
					}
					break;

				case PersonAttack.Hero_Attack.qishou2:
					// Late window of 1.8–2.0 s. The prefab is placed 3.5 units below the target,
					// pitched +33 and rolled -90.
					if (GetComponent<Animation>()["dimianqishou_2"].time > 1.8f
						&& GetComponent<Animation>()["dimianqishou_2"].time < 2 && chufa == false)
					{
						chufa = true;
						Vector3 a = putonggongjitarget.transform.rotation.eulerAngles;
						a += new Vector3(33, 0, -90);
						cc.eulerAngles = a;
						Instantiate(qishou2, putonggongjitarget.transform.position + new Vector3(0, -3.5f, 0), cc);
						BumpForce(3, 10, 0);
					}
					else if (GetComponent<Animation>()["dimianqishou_2"].time > 2)
					{
						chufa = false;
					}
					break;


				case PersonAttack.Hero_Attack.dmzhongji3:
					if (GetComponent<Animation>()["dimianzhongji_3"].time > 0.1f
						&& GetComponent<Animation>()["dimianzhongji_3"].time < 0.3f && chufa == false)
					{
						chufa = true;
						Vector3 a = putonggongjitarget.transform.rotation.eulerAngles;
						// Turns the effect 180 degrees around the vertical axis so it faces behind
						// the target's direction. BumpForce(8, 16, 0) is the widest push among the
						// ground attacks.
						a += new Vector3(0, 180, 0);
						cc.eulerAngles = a;

						Instantiate(zhongji, putonggongjitarget.transform.position + new Vector3(0, 0, 0), cc);
						BumpForce(8, 16, 0);
					}
					else if (GetComponent<Animation>()["dimianzhongji_3"].time > 0.3f)
					{
						chufa = false;
					}


					break;


				//空中
				case PersonAttack.Hero_Attack.kongattack1:
					// Air attacks reuse putonggongji1 with pitch offsets of -30, -40 and +30 (the
					// second is also turned 10 in yaw and roll and raised 0.8). None of them call
					// BumpForce.
					if (GetComponent<Animation>()["kongzhongputonggongji_1"].time > 0.3f
						&& GetComponent<Animation>()["kongzhongputonggongji_1"].time < 0.5f && chufa == false)
					{
						chufa = true;
						Vector3 a = putonggongjitarget.transform.rotation.eulerAngles;
						a += new Vector3(-30, 0, 0);
						cc.eulerAngles = a;
						Instantiate(putonggongji1, putonggongjitarget.transform.position + new Vector3(0, 0, 0), cc);
					}
					else if (GetComponent<Animation>()["kongzhongputonggongji_1"].time > 0.5f)
					{
						chufa = false;
					}
					break;

				case PersonAttack.Hero_Attack.kongattack2:
					if (GetComponent<Animation>()["kongzhongputonggongji_2"].time > 0.1f
						&& GetComponent<Animation>()["kongzhongputonggongji_2"].time < 0.3f && chufa == false)
					{
						chufa = true;
						Vector3 a = putonggongjitarget.transform.rotation.eulerAngles;
						a += new Vector3(-40, 10, 10);
						cc.eulerAngles = a;
						Instantiate(putonggongji1, putonggongjitarget.transform.position + new Vector3(0, 0.8f, 0), cc);
					}
					else if (GetComponent<Animation>()["kongzhongputonggongji_2"].time > 0.3f)
					{
						chufa = false;
					}
					break;


				case PersonAttack.Hero_Attack.kongattack3:
					if (GetComponent<Animation>()["kongzhongputonggongji_3"].time > 0.3f
						&& GetComponent<Animation>()["kongzhongputonggongji_3"].time < 0.5f && chufa == false)
					{
						chufa = true;
						Vector3 a = putonggongjitarget.transform.rotation.eulerAngles;
						a += new Vector3(30, 0, 0);
						cc.eulerAngles = a;
						Instantiate(putonggongji1, putonggongjitarget.transform.position + new Vector3(0, 0, 0), cc);
					}
					else if (GetComponent<Animation>()["kongzhongputonggongji_3"].time > 0.5f)
					{
						chufa = false;
					}
					break;


				case PersonAttack.Hero_Attack.kongshangtiao:
					if (GetComponent<Animation>()["kongzhongshangtiao"].time > 0.4f
						&& GetComponent<Animation>()["kongzhongshangtiao"].time < 0.6f && chufa == false)
					{
						chufa = true;
						Vector3 a = putonggongjitarget.transform.rotation.eulerAngles;
						a += new Vector3(0, 0, -90);
						cc.eulerAngles = a;
						// Two clones at the same spot, 3 units above the target, both rolled -90.
						Instantiate(dmshangtiao1, putonggongjitarget.transform.position + new Vector3(0, 3, 0), cc);
						Instantiate(dmshangtiao1, putonggongjitarget.transform.position + new Vector3(0, 3, 0), cc);
					}
					else if (GetComponent<Animation>()["kongzhongshangtiao"].time > 0.6f)
					{
						chufa = false;
					}
					break;

				case PersonAttack.Hero_Attack.konghuali2:
					// Works like dmhuali2 but for huali3, with no field-of-view change and no
					// push.
					if (GetComponent<Animation>()["kongzhonghualijineng_2"].time > 0.4f
						&& GetComponent<Animation>()["kongzhonghualijineng_2"].time < 1.45f)
					{

						if (!huali3.active)
						{
							huali3.SetActiveRecursively(true);
						}
					}
					else if (GetComponent<Animation>()["kongzhonghualijineng_2"].time > 1.45f)
					{

						huali3.SetActiveRecursively(false);
					}
					break;

				case PersonAttack.Hero_Attack.konghuali1:
					// Keeps huali1 on and the field of view at 50 from 0.9 to 2.4 s, then switches
					// huali1 off.
					if (GetComponent<Animation>()["kongzhonghuali_1"].time > 0.9f
						&& GetComponent<Animation>()["kongzhonghuali_1"].time < 2.4f)
					{
						Camera.main.fieldOfView = 50f;

						if (!huali1.active)
						{
							huali1.SetActiveRecursively(true);
						}
					}
					else if (GetComponent<Animation>()["kongzhonghuali_1"].time > 2.4f)
					{

						huali1.SetActiveRecursively(false);
					}
					break;

				case PersonAttack.Hero_Attack.kongmiss:
					// Spawns qianchong at shangtiaotarget's position, rotated like
					// putonggongjitarget.
					if (GetComponent<Animation>()["kongzhongqianchong"].time > 0.3f
						&& GetComponent<Animation>()["kongzhongqianchong"].time < 0.5f && chufa == false)
					{
						chufa = true;
						Vector3 a = putonggongjitarget.transform.rotation.eulerAngles;
						cc.eulerAngles = a;
						Instantiate(qianchong, shangtiaotarget.transform.position + new Vector3(0, 0, 0), cc);

					}
					else if (GetComponent<Animation>()["kongzhongqianchong"].time > 0.5f)
					{
						chufa = false;
					}
					break;

				case PersonAttack.Hero_Attack.kongyuancheng1:
					if (GetComponent<Animation>()["kongzhongyuancheng_2"].time > 0.9f
						&& GetComponent<Animation>()["kongzhongyuancheng_2"].time < 1.1f && chufa == false)
					{
						chufa = true;
						// Takes the rotation from the character's own transform, not from an
						// anchor. jianqi is placed 1 unit above the character root.
						Vector3 a = transform.rotation.eulerAngles;
						a += new Vector3(0, 0, 0);
						cc.eulerAngles = a;
						// Field of view goes to 80. This script does not restore it after the
						// move.
						Camera.main.fieldOfView = 80;
						Instantiate(jianqi, transform.position + new Vector3(0, 1, 0), cc);
						// Rebuilds the angles from the transform, pitches them 90 degrees, and
						// uses them for the yuancheng clone at shangtiaotarget.
						a = transform.rotation.eulerAngles;
						a += new Vector3(90, 0, 0);
						cc.eulerAngles = a;
						Instantiate(yuancheng, shangtiaotarget.transform.position + new Vector3(0, 0, 0), cc);
					}
					else if (GetComponent<Animation>()["kongzhongyuancheng_2"].time > 1.1f)
					{
						chufa = false;
					}
					break;
				case PersonAttack.Hero_Attack.dmyuancheng_yuandi:
					if (GetComponent<Animation>()["dimianyuancheng"].time > 0.6f
						&& GetComponent<Animation>()["dimianyuancheng"].time < 0.8f && chufa == false)
					{
						chufa = true;
						Vector3 a = transform.rotation.eulerAngles;
						a += new Vector3(0, 0, 90);
						cc.eulerAngles = a;
						Camera.main.fieldOfView = 40;
						// Stores the jianqi clone in the static GrassForce2_houzi.person and sets
						// chentupd on it. The jianqi prefab must carry a jianqimove component for
						// the following line to work.
						GrassForce2_houzi.person = Instantiate(jianqi, transform.position + new Vector3(0, 1, 0), cc);
						GrassForce2_houzi.person.GetComponent<jianqimove>().chentupd = true;
						a = transform.rotation.eulerAngles;
						a += new Vector3(90, 0, 0);
						cc.eulerAngles = a;
						Instantiate(yuancheng, shangtiaotarget.transform.position + new Vector3(0, 0, 0), cc);
					}
					else if (GetComponent<Animation>()["dimianyuancheng"].time > 0.8f)
					{
						chufa = false;
					}
					break;

				case PersonAttack.Hero_Attack.dazhao1_0:
					// Opening of the big move: the dazhao prefab half a unit below duoshantarget
					// and the strongest push in the script, BumpForce(8, 20, 2).
					if (GetComponent<Animation>()["dazhaopose"].time > 0.05f
						&& GetComponent<Animation>()["dazhaopose"].time < 0.25f && chufa == false)
					{
						chufa = true;
						Vector3 a = putonggongjitarget.transform.rotation.eulerAngles;
						cc.eulerAngles = a;
						Instantiate(dazhao, duoshantarget.transform.position + new Vector3(0, -.5f, 0), cc);
						BumpForce(8, 20, 2);
					}
					else if (GetComponent<Animation>()["dazhaopose"].time > 0.25f)
					{
						chufa = false;
					}
					break;

				case PersonAttack.Hero_Attack.dazhao1_2:
					// The dazhao1_2 to dazhao1_4 cases spawn no prefab. They only hide the body
					// inside the window and show it again after the window. Past the window end,
					// the show-and-re-arm branch repeats on every step.
					if (GetComponent<Animation>()["putonggongji_2"].time > 0f
						&& GetComponent<Animation>()["putonggongji_2"].time < .3f && chufa == false)
					{
						chufa = true;
						// Same hiding as in the qishou moves: renderers off and alpha set to 0.
						for (int i = 0; i < body.Length; i++)
						{
							body[i].GetComponent<SkinnedMeshRenderer>().enabled = false;
						}
						bodyfair.GetComponent<Renderer>().material.color = new Color(bodyfair.GetComponent<Renderer>().material.color.r, bodyfair.GetComponent<Renderer>().material.color.g, bodyfair.GetComponent<Renderer>().material.color.b, 0);

					}
					else if (GetComponent<Animation>()["putonggongji_2"].time > 0.3f)
					{
						for (int i = 0; i < body.Length; i++)
						{
							body[i].GetComponent<SkinnedMeshRenderer>().enabled = true;
						}
						bodyfair.GetComponent<Renderer>().material.color = new Color(bodyfair.GetComponent<Renderer>().material.color.r, bodyfair.GetComponent<Renderer>().material.color.g, bodyfair.GetComponent<Renderer>().material.color.b, 1);
						chufa = false;

					}
					break;
				case PersonAttack.Hero_Attack.dazhao1_3:
					// Same hide-and-show as dazhao1_2, but timed on putonggongji_3 between 0.5 and
					// 0.8 s.
					if (GetComponent<Animation>()["putonggongji_3"].time > 0.5f
						&& GetComponent<Animation>()["putonggongji_3"].time < 0.8f && chufa == false)
					{
						chufa = true;
						for (int i = 0; i < body.Length; i++)
						{
							body[i].GetComponent<SkinnedMeshRenderer>().enabled = false;
						}
						bodyfair.GetComponent<Renderer>().material.color = new Color(bodyfair.GetComponent<Renderer>().material.color.r, bodyfair.GetComponent<Renderer>().material.color.g, bodyfair.GetComponent<Renderer>().material.color.b, 0);

					}
					else if (GetComponent<Animation>()["putonggongji_3"].time > 0.8f)
					{
						for (int i = 0; i < body.Length; i++)
						{
							body[i].GetComponent<SkinnedMeshRenderer>().enabled = true;
						}
						bodyfair.GetComponent<Renderer>().material.color = new Color(bodyfair.GetComponent<Renderer>().material.color.r, bodyfair.GetComponent<Renderer>().material.color.g, bodyfair.GetComponent<Renderer>().material.color.b, 1);
						chufa = false;

					}
					break;
				case PersonAttack.Hero_Attack.dazhao1_4:
					// Same again, timed on putonggongji_5 between 0.6 and 0.9 s.
					if (GetComponent<Animation>()["putonggongji_5"].time > 0.6f
						&& GetComponent<Animation>()["putonggongji_5"].time < 0.9f && chufa == false)
					{
						chufa = true;
						for (int i = 0; i < body.Length; i++)
						{
							body[i].GetComponent<SkinnedMeshRenderer>().enabled = false;
						}
						bodyfair.GetComponent<Renderer>().material.color = new Color(bodyfair.GetComponent<Renderer>().material.color.r, bodyfair.GetComponent<Renderer>().material.color.g, bodyfair.GetComponent<Renderer>().material.color.b, 0);

					}
					else if (GetComponent<Animation>()["putonggongji_5"].time > 0.9f)
					{
						for (int i = 0; i < body.Length; i++)
						{
							body[i].GetComponent<SkinnedMeshRenderer>().enabled = true;
						}
						bodyfair.GetComponent<Renderer>().material.color = new Color(bodyfair.GetComponent<Renderer>().material.color.r, bodyfair.GetComponent<Renderer>().material.color.g, bodyfair.GetComponent<Renderer>().material.color.b, 1);
						chufa = false;

					}
					break;

				case PersonAttack.Hero_Attack.dazhao1_5:
					// Same as dmyuancheng_yuandi: same clip window, field of view 40, and a jianqi
					// clone stored in GrassForce2_houzi.person.
					if (GetComponent<Animation>()["dimianyuancheng"].time > 0.6f
						&& GetComponent<Animation>()["dimianyuancheng"].time < 0.8f && chufa == false)
					{
						chufa = true;
						Vector3 a = transform.rotation.eulerAngles;
						a += new Vector3(0, 0, 90);
						cc.eulerAngles = a;
						Camera.main.fieldOfView = 40;
						GrassForce2_houzi.person = Instantiate(jianqi, transform.position + new Vector3(0, 1, 0), cc);
						GrassForce2_houzi.person.GetComponent<jianqimove>().chentupd = true;
						a = transform.rotation.eulerAngles;
						a += new Vector3(90, 0, 0);
						cc.eulerAngles = a;
						Instantiate(yuancheng, shangtiaotarget.transform.position + new Vector3(0, 0, 0), cc);
					}
					else if (GetComponent<Animation>()["dimianyuancheng"].time > 0.8f)
					{
						chufa = false;
					}
					break;



				case PersonAttack.Hero_Attack.kongqishou_1:
					// Air version of qishou: qishou1 is placed 1.1 units up and the body is hidden
					// for 0.3 s, then four slashes alternate between daoguang1 and daoguang2. Each
					// slash is re-armed by a 0.1 s gap, and none of them push.
					if (GetComponent<Animation>()["kongzhongqishou_1"].time > 0
						&& GetComponent<Animation>()["kongzhongqishou_1"].time < 0.3f && chufaqishou == false)
					{
						// Unlike qishou1_2, this first spawn does not depend on
						// PersonAttack.qishoupdccc.
						chufaqishou = true;
						Vector3 a = shangtiaotarget.transform.rotation.eulerAngles;
						cc.eulerAngles = a;
						Instantiate(qishou1, qishou1target.transform.position + new Vector3(0, 1.1f, 0), cc);
						for (int i = 0; i < body.Length; i++)
						{
							body[i].GetComponent<SkinnedMeshRenderer>().enabled = false;
						}
						bodyfair.GetComponent<Renderer>().material.color = new Color(bodyfair.GetComponent<Renderer>().material.color.r, bodyfair.GetComponent<Renderer>().material.color.g, bodyfair.GetComponent<Renderer>().material.color.b, 0);

					}
					else if (GetComponent<Animation>()["kongzhongqishou_1"].time > 0.3f
						&& GetComponent<Animation>()["kongzhongqishou_1"].time < 0.4f)
					{
						chufaqishou = false;
						for (int i = 0; i < body.Length; i++)
						{
							body[i].GetComponent<SkinnedMeshRenderer>().enabled = true;
						}
						bodyfair.GetComponent<Renderer>().material.color = new Color(bodyfair.GetComponent<Renderer>().material.color.r, bodyfair.GetComponent<Renderer>().material.color.g, bodyfair.GetComponent<Renderer>().material.color.b, 1);
					}

					else if (GetComponent<Animation>()["kongzhongqishou_1"].time > 0.4f
						&& GetComponent<Animation>()["kongzhongqishou_1"].time < 0.55f && chufaqishou == false)
					{
						chufaqishou = true;
						Vector3 a = shangtiaotarget.transform.rotation.eulerAngles;
						cc.eulerAngles = a;
						Instantiate(qishou1_daoguang1, putonggongjitarget.transform.position + new Vector3(0, 1, 0), cc);

					}
					else if (GetComponent<Animation>()["kongzhongqishou_1"].time > 0.55f
						&& GetComponent<Animation>()["kongzhongqishou_1"].time < 0.65f)
					{
						chufaqishou = false;
					}

					else if (GetComponent<Animation>()["kongzhongqishou_1"].time > 0.65f
						&& GetComponent<Animation>()["kongzhongqishou_1"].time < 0.85f && chufaqishou == false)
					{
						// Third and fourth slashes follow the same rhythm: a 0.2 s spawn window,
						// then a 0.1 s re-arm window.
						chufaqishou = true;
						Vector3 a = shangtiaotarget.transform.rotation.eulerAngles;
						cc.eulerAngles = a;
						Instantiate(qishou1_daoguang2, putonggongjitarget.transform.position + new Vector3(0, 1, 0), cc);

					}
					else if (GetComponent<Animation>()["kongzhongqishou_1"].time > 0.85f
						&& GetComponent<Animation>()["kongzhongqishou_1"].time < 0.95f)
					{
						chufaqishou = false;
					}
					else if (GetComponent<Animation>()["kongzhongqishou_1"].time > 0.95f
						&& GetComponent<Animation>()["kongzhongqishou_1"].time < 1.15f && chufaqishou == false)
					{
						chufaqishou = true;
						Vector3 a = shangtiaotarget.transform.rotation.eulerAngles;
						cc.eulerAngles = a;
						Instantiate(qishou1_daoguang1, putonggongjitarget.transform.position + new Vector3(0, 1, 0), cc);

					}
					else if (GetComponent<Animation>()["kongzhongqishou_1"].time > 1.15f
						&& GetComponent<Animation>()["kongzhongqishou_1"].time < 1.25f)
					{
						chufaqishou = false;
					}

					else if (GetComponent<Animation>()["kongzhongqishou_1"].time > 1.25f
						&& GetComponent<Animation>()["kongzhongqishou_1"].time < 1.45f && chufaqishou == false)
					{
						chufaqishou = true;
						Vector3 a = shangtiaotarget.transform.rotation.eulerAngles;
						cc.eulerAngles = a;
						Instantiate(qishou1_daoguang2, putonggongjitarget.transform.position + new Vector3(0, 1, 0), cc);

					}
					else if (GetComponent<Animation>()["kongzhongqishou_1"].time > 1.45f)
					{
						chufaqishou = false;
					}

					break;


			}
		}

		else
		{
			// When the character is not attacking, only the double-jump and landing states spawn
			// effects. Each uses chufa with a single window.
			if (GetComponent<PersonAnimation>().state == PersonAnimation.Hero_State.jump2ci)
			{
				if (GetComponent<Animation>()["erliantiao_1"].time > 0.2f
					&& GetComponent<Animation>()["erliantiao_1"].time < 0.4f && chufa == false)
				{
					chufa = true;
					Vector3 a = putonggongjitarget.transform.rotation.eulerAngles;
					cc.eulerAngles = a;
					Instantiate(erliantiao, duoshantarget.transform.position + new Vector3(0, -.5f, 0), cc);
				}
				else if (GetComponent<Animation>()["erliantiao_1"].time > 0.4f)
				{
					chufa = false;
				}
			}
			else if (GetComponent<PersonAnimation>().state == PersonAnimation.Hero_State.jump2ci2)
			{
				if (GetComponent<Animation>()["erliantiao_2"].time > 0.2f
					&& GetComponent<Animation>()["erliantiao_2"].time < 0.4f && chufa == false)
				{
					chufa = true;
					Vector3 a = putonggongjitarget.transform.rotation.eulerAngles;
					cc.eulerAngles = a;
					Instantiate(erliantiao, duoshantarget.transform.position + new Vector3(0, -.5f, 0), cc);
				}
				else if (GetComponent<Animation>()["erliantiao_2"].time > 0.4f)
				{
					chufa = false;
				}
			}
			else if (GetComponent<PersonAnimation>().state == PersonAnimation.Hero_State.xiapiluodi)
			{
				// Landing of the air down-slash: field of view 30, the xiapi effect 0.3 units
				// below duoshantarget, and BumpForce(6, 20, 2).
				if (GetComponent<Animation>()["kongzhongxiapi_3"].time > 0
					&& GetComponent<Animation>()["kongzhongxiapi_3"].time < 0.2f && chufa == false)
				{
					chufa = true;
					Vector3 a = putonggongjitarget.transform.rotation.eulerAngles;
					Camera.main.fieldOfView = 30f;
					cc.eulerAngles = a;
					Instantiate(xiapi, duoshantarget.transform.position + new Vector3(0, -.3f, 0), cc);
					BumpForce(6, 20, 2);
				}
				else if (GetComponent<Animation>()["kongzhongxiapi_3"].time > 0.2f)
				{
					chufa = false;
				}
			}

			else if (GetComponent<PersonAnimation>().state == PersonAnimation.Hero_State.jumpluodi)
			{
				// Ordinary landing: the chentu effect one unit below duoshantarget and field of
				// view 40, with no push.
				if (GetComponent<Animation>()["luodi02"].time > 0
					&& GetComponent<Animation>()["luodi02"].time < 0.2f && chufa == false)
				{
					chufa = true;
					Vector3 a = putonggongjitarget.transform.rotation.eulerAngles;
					Camera.main.fieldOfView = 40f;
					cc.eulerAngles = a;
					Instantiate(chentu, duoshantarget.transform.position + new Vector3(0, -1, 0), cc);
				}
				else if (GetComponent<Animation>()["luodi02"].time > 0.2f)
				{
					chufa = false;
				}
			}


			// Runs on every non-attack step, whatever the movement state. Any huali effect still
			// on is switched off.
			if (huali2.active)
			{
				huali2.SetActiveRecursively(false);
			}
			if (huali3.active)
			{
				huali3.SetActiveRecursively(false);
			}

			if (huali1.active)
			{
				huali1.SetActiveRecursively(false);
			}

			// body[0] stands in for the whole set. If it is hidden, every mesh is shown and
			// bodyfair alpha goes back to 1, so a move that ends mid-hide never leaves the
			// character invisible.
			if (body[0].GetComponent<SkinnedMeshRenderer>().enabled == false)
			{
				for (int i = 0; i < body.Length; i++)
				{
					body[i].GetComponent<SkinnedMeshRenderer>().enabled = true;
				}
				bodyfair.GetComponent<Renderer>().material.color = new Color(bodyfair.GetComponent<Renderer>().material.color.r, bodyfair.GetComponent<Renderer>().material.color.g, bodyfair.GetComponent<Renderer>().material.color.b, 1);
			}
		}
	}

	/// <summary>
	/// Knocks back nearby rigidbodies. radius is both the search range and the blast range, power
	/// is the velocity change, and height is the upward modifier that lifts bodies.
	/// </summary>
	void BumpForce(float radius, float power, float height)
	{
		Vector3 pt1 = transform.position;
		// The sphere is centred on the character root, not on an effect anchor, so an effect's
		// offset does not move the push.
		colliders = Physics.OverlapSphere(pt1, radius);
		foreach (Collider hit in colliders)
		{
			// Only reads a Rigidbody on the collider's own GameObject, so colliders whose
			// Rigidbody sits on a parent are skipped. A Rigidbody with two colliders in range is
			// pushed twice.
			if (hit.GetComponent<Rigidbody>())
			{
				// ForceMode.VelocityChange ignores mass, so light and heavy bodies at the same
				// spot get the same velocity change.
				hit.GetComponent<Rigidbody>().AddExplosionForce(power, pt1, radius, height, ForceMode.VelocityChange);
			}
		}
	}

}
