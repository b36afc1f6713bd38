/*
 * Drives a CharacterController-based enemy from its public state value. Each physics step first
 * pushes the body down if it is airborne, then cross-fades the clip for the current state and, in
 * the run states, moves along the local forward, back or side axis. Other components write the
 * state, and HitState also resets the NanyurenAttack state and plays the hit clip.
 */
using UnityEngine;

[RequireComponent(typeof(CharacterController))]
public class NanyurenAnimation : MonoBehaviour
{
	CharacterController controller;

	public Transform target;

	public enum Hero_State
	{
		idle,
		attack,
		hit,
		effect,
		jumpqian1,
		jumpdaiji,
		jumpluodi,
		jumpqian2,
		death,
		runqian,
		runqiankuai,
		runqianman,
		runhou,
		runzuo,
		runyou,
	}

	[HideInInspector]
	public Hero_State state = Hero_State.idle;

	public GameObject body;
	public GameObject body01;
	public GameObject body02;
	public GameObject body03;

	void Awake()
	{
		controller = GetComponent<CharacterController>();
		GetComponent<Animation>().cullingType = AnimationCullingType.AlwaysAnimate;

		foreach (AnimationState ani in GetComponent<Animation>())
		{
			if (ani.name == "daiji01")
			{
				// Random.Range with ints excludes the upper bound, so the idle clip speed is one
				// of 0.5, 0.6 … 1.4, and copies of this enemy can idle at different speeds.
				ani.speed = 0.5f + Random.Range(0, 10) * 0.1f;

			}
		}
	}



	void DeathEnd()
	{
		Destroy(gameObject);
	}

	void JumpQian2()
	{
		JumpState(transform.forward);
	}

	void FixedUpdate()
	{
		// Moves the controller 10 units down in each physics step while it is not grounded, before
		// any state movement is applied.
		if (controller.isGrounded == false)
			controller.Move(new Vector3(0, -10, 0));

		switch (state)
		{
			case Hero_State.idle:
				{
					GetComponent<Animation>().CrossFade("daiji01", 0.3f);
					break;
				}
			case Hero_State.runqian:
				{
					GetComponent<Animation>().CrossFade("kaijia01", 0.3f);
					Move(transform.forward, 150.0f, 150.0f);
					break;
				}
			case Hero_State.runqiankuai:
				{
					GetComponent<Animation>().CrossFade("run01", 0.3f);
					Move(transform.forward, 300.0f, 300.0f);
					break;
				}
			case Hero_State.runqianman:
				{
					GetComponent<Animation>().CrossFade("man01", 0.3f);
					Move(transform.forward, 230.0f, 230.0f);
					break;
				}
			case Hero_State.runhou:
				{
					GetComponent<Animation>().CrossFade("run01", 0.3f);
					Move(-transform.forward, 270.0f, 270.0f);
					break;
				}
			case Hero_State.runzuo:
				{
					GetComponent<Animation>().CrossFade("kaijia01", 0.3f);
					Move(-transform.right, 150.0f, 150.0f);
					break;
				}
			case Hero_State.runyou:
				{
					GetComponent<Animation>().CrossFade("kaijia01", 0.3f);
					Move(transform.right, 150.0f, 150.0f);
					break;
				}
		}
	}

	void Idle()
	{
		state = Hero_State.idle;
	}

	public void HitState(Vector3 hitAngle, float hitDis)
	{
		state = Hero_State.hit;
		GetComponent<NanyurenAttack>().state = NanyurenAttack.Hero_Attack.idle;
		GetComponent<Animation>().Play("hit01");
	}

	public void JumpState(Vector3 hitAngle)
	{


	}

	public void Move(Vector3 dir, float speed, float speedrun)
	{
		// In FixedUpdate, Time.deltaTime returns the fixed step, so with a 0.02 s step a speed of
		// 150 moves 3 units per step and 300 moves 6.
		controller.Move(dir * (speed * Time.deltaTime));
	}

	void DeathState()
	{
		state = Hero_State.death;
	}
}
