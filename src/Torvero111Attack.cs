/*
 * Drives a character's attack moves as a per-step state machine layered on Torvero111Animation.
 * FixedUpdate first shuts off the weapon collider, trails and effects when that component reports
 * hit, then AttackUpdate dispatches on state to one method per sub-move. Each method crossfades to
 * its clip and reads that clip's time. From fixed time windows it writes movey and movez on
 * Torvero111Animation, scales clip speed by bingdongtime, and toggles wuqi's BoxCollider, the
 * trail renderers and the effect objects. Moves chain by rewriting state, while houkongfan and
 * qiankongfan pick their follow-up from target distance, Torvero111Hit.life and random draws.
 */
using System;
using UnityEngine;

/// <summary>
/// Runs one sub-move per physics step, chosen by state, and only while Torvero111Animation reports
/// the attack state. Each sub-move either advances state to the next sub-move or hands control back
/// by setting the animation state to idle.
/// </summary>
public class Torvero111Attack : MonoBehaviour
{
	/// <summary>
	/// One value per sub-move. AttackUpdate maps each value to the method of the same name, so a
	/// new value needs a matching case there or nothing runs while the animation state is attack.
	/// </summary>
	public enum Hero_Attack
	{
		attack1,
		attack2,
		attack2_2,
		attack2_3,
		attack2_4,
		attack2_5,
		attack3,
		attack4,
		attack5_1,
		attack5_1run,
		attack5_2,
		attack5_3,
		attack5_4,
		fangyu,
		houkongfan,
		qiankongfan
	}

	/// <summary>
	/// Current sub-move. A change only takes effect on the next physics step, when AttackUpdate
	/// dispatches on it. The methods that hand control back to idle leave it as it was.
	/// </summary>
	public Torvero111Attack.Hero_Attack state;

	/// <summary>
	/// Objects whose TrailRenderer is switched on during the attack2 family's strike window and off
	/// elsewhere. FixedUpdate also switches them off whenever the animation state is not attack.
	/// </summary>
	public GameObject[] gongji2canying;

	/// <summary>
	/// Spawned with Instantiate during the attack2 family's strike window, using cc as its
	/// rotation.
	/// </summary>
	public GameObject gongji2dilie;

	/// <summary>
	/// Holds the BoxCollider used as the hit volume. It is enabled only in listed clip-time
	/// windows, at size 1, 2 or 3 depending on the move, and put back to size 1 in the disabling
	/// branches and on hit.
	/// </summary>
	public GameObject wuqi;

	/// <summary>
	/// Has a Torvero_feng component. attack3 activates it and calls lizistart or lizistop by clip
	/// time, and the hit path in FixedUpdate stops it and deactivates it.
	/// </summary>
	public GameObject longjuanfeng;

	public GameObject dunpai;

	public GameObject bodycaizhi;

	public GameObject jiancaizhi;

	/// <summary>
	/// Activated when attack5_2 hands off to attack5_3. It is deactivated in attack5_4 once that
	/// clip passes 0.1, and on hit.
	/// </summary>
	public GameObject wuqizhuaren;

	/// <summary>
	/// ParticleSystem started from attack5_1. It is stopped by attack5_1run's timeout, by
	/// attack5_4, and in FixedUpdate on any step whose animation state is not attack.
	/// </summary>
	public GameObject hongwu;

	/// <summary>
	/// Seconds spent in attack5_1run. It is zeroed on entry from attack5_1 and compared against a 3
	/// second limit.
	/// </summary>
	private float runtime;

	/// <summary>
	/// Zeroed when attack5_2 hands off to attack5_3, and incremented once per attack5_3 hand-off.
	/// </summary>
	private int gongji5xunhuan;

	/// <summary>
	/// Scratch rotation reused across steps. The attack2 family overwrites its euler angles before
	/// each Instantiate, so no earlier value carries over into a spawn.
	/// </summary>
	private Quaternion cc = default(Quaternion);

	private void Start()
	{
		// Overrides any inspector value of state. The first time the animation state becomes
		// attack, attack1 runs unless state is changed after Start.
		state = Torvero111Attack.Hero_Attack.attack1;
	}

	/// <summary>
	/// Runs ahead of AttackUpdate on each physics step. It tears down effects that would otherwise
	/// only be switched off by the attack methods themselves.
	/// </summary>
	private void FixedUpdate()
	{
		// On hit, every effect and the weapon collider are shut off and the step returns. No
		// sub-move runs, and state is kept as it was.
		if (GetComponent<Torvero111Animation>().state == Torvero111Animation.Hero_State.hit)
		{
			hongwu.GetComponent<ParticleSystem>().Stop(true);
			longjuanfeng.GetComponent<Torvero_feng>().lizistop();
			longjuanfeng.SetActive(false);
			for (int i = 0; i < gongji2canying.Length; i++)
			{
				gongji2canying[i].GetComponent<TrailRenderer>().enabled = false;
			}
			wuqizhuaren.SetActive(false);
			wuqi.GetComponent<BoxCollider>().enabled = false;
			// Size goes back to 1 here, so an interrupted attack2-family or attack5_4 strike
			// leaves no enlarged box behind.
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			return;
		}
		else if (GetComponent<Torvero111Animation>().state != Torvero111Animation.Hero_State.attack)
		{
			// Outside attack, only the particles and trails are stopped. longjuanfeng, wuqizhuaren
			// and the collider are left as they are on this path.
			hongwu.GetComponent<ParticleSystem>().Stop(true);
			for (int j = 0; j < gongji2canying.Length; j++)
			{
				gongji2canying[j].GetComponent<TrailRenderer>().enabled = false;
			}
		}
		// Also reached when the state is neither hit nor attack, but AttackUpdate rechecks the
		// state and then does nothing.
		AttackUpdate();
	}

	/// <summary>
	/// Runs exactly one sub-move per physics step. A sub-move that changes state is not followed by
	/// the new one until the next step.
	/// </summary>
	private void AttackUpdate()
	{
		if (GetComponent<Torvero111Animation>().state == Torvero111Animation.Hero_State.attack)
		{
			switch (state)
			{
			case Torvero111Attack.Hero_Attack.attack1:
				attack1();
				break;
			case Torvero111Attack.Hero_Attack.attack2:
				attack2();
				break;
			case Torvero111Attack.Hero_Attack.attack2_2:
				attack2_2();
				break;
			case Torvero111Attack.Hero_Attack.attack2_3:
				attack2_3();
				break;
			case Torvero111Attack.Hero_Attack.attack2_4:
				attack2_4();
				break;
			case Torvero111Attack.Hero_Attack.attack2_5:
				attack2_5();
				break;
			case Torvero111Attack.Hero_Attack.attack3:
				attack3();
				break;
			case Torvero111Attack.Hero_Attack.attack4:
				attack4();
				break;
			case Torvero111Attack.Hero_Attack.attack5_1:
				attack5_1();
				break;
			case Torvero111Attack.Hero_Attack.attack5_1run:
				attack5_1run();
				break;
			case Torvero111Attack.Hero_Attack.attack5_2:
				attack5_2();
				break;
			case Torvero111Attack.Hero_Attack.attack5_3:
				attack5_3();
				break;
			case Torvero111Attack.Hero_Attack.attack5_4:
				attack5_4();
				break;
			case Torvero111Attack.Hero_Attack.fangyu:
				fangyu();
				break;
			case Torvero111Attack.Hero_Attack.houkongfan:
				houkongfan();
				break;
			case Torvero111Attack.Hero_Attack.qiankongfan:
				qiankongfan();
				break;
			}
		}
	}

	/// <summary>
	/// A single clip, gongji01, with several forward lunges and five collider windows. It ends by
	/// setting the animation state to idle.
	/// </summary>
	private void attack1()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
		// zhuan is called on each step while the clip time is below 3.
		if (base.gameObject.GetComponent<Animation>()["gongji01"].time < 3f)
		{
			GetComponent<Torvero111Animation>().zhuan();
		}
		// movey is written every step as minus five times the step length, so a 0.02 second step
		// gives -0.1.
		GetComponent<Torvero111Animation>().movey = (0f - Time.deltaTime) * 5f;
		// Windows are tested in order with strict bounds, so exact boundaries and the 0.9 to 1.1
		// gap fall to the final else, which gives movez 0 at normal speed. For a time of 1.2, the
		// fourth branch gives movez = 6 * deltaTime, which is 0.12 for a 0.02 second step.
		if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 0.36f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 0.5f)
		{
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 2f;
			// Every clip speed in this class is a base factor times bingdongtime. Windows are
			// measured in clip time, so a bingdongtime of 0.5 makes each window last twice as long
			// in real time.
			base.gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 0.5f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 0.7f)
		{
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 4f;
			base.gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 0.7f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 0.9f)
		{
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 3f;
			base.gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 1.1f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 1.3f)
		{
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 6f;
			base.gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 1.3f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 1.4f)
		{
			GetComponent<Torvero111Animation>().movez = 0f;
			// Between 1.3 and 1.4 the clip slows to 0.3 and movement stops. At bingdongtime 1,
			// that 0.1 of clip time stretches to about 0.33 seconds.
			base.gameObject.GetComponent<Animation>()["gongji01"].speed = 0.3f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 1.4f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 1.9f)
		{
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 6f;
			base.gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else
		{
			GetComponent<Torvero111Animation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		// Hand-back test: with a 2.5 second clip and fps.ccyanchi at 0, control returns to idle
		// once time passes 2.4, and a larger fps.ccyanchi ends the move earlier. The rest of the
		// method still runs in this step.
		if (base.gameObject.GetComponent<Animation>()["gongji01"].time > base.gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.idle;
		}
		// Collider windows are separate from the movement windows: 0.4-0.6, 0.7-0.9, 1.1-1.3,
		// 1.5-1.7 and 2.2-2.4, all with exclusive bounds.
		if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 0.4f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 0.6f || (base.gameObject.GetComponent<Animation>()["gongji01"].time > 0.7f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 0.9f || (base.gameObject.GetComponent<Animation>()["gongji01"].time > 1.1f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 1.3f || (base.gameObject.GetComponent<Animation>()["gongji01"].time > 1.5f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 1.7f || (base.gameObject.GetComponent<Animation>()["gongji01"].time > 2.2f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 2.4f)))))
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
		}
		else
		{
			// Disabling also resets the size, so the box is at 1 before this move enables it
			// again.
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
		}
	}

	/// <summary>
	/// First of five chained strikes. Each one waits until 0.7 of clip time, lunges from 0.7 to 1
	/// with the collider at size 2 and trails on, then presets the next clip and advances state.
	/// Forward speeds rise 18, 19, 20, 21, 22 from attack2 to attack2_5.
	/// </summary>
	private void attack2()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji02_1", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji02_1"].time < 0.7f)
		{
			GetComponent<Torvero111Animation>().zhuan();
		}
		GetComponent<Torvero111Animation>().movey = (0f - Time.deltaTime) * 5f;
		if (base.gameObject.GetComponent<Animation>()["gongji02_1"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji02_1"].time < 0.7f)
		{
			// Zero times deltaTime, so there is no forward motion during the wind-up.
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 0f;
			base.gameObject.GetComponent<Animation>()["gongji02_1"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji02_1"].time > 0.7f && base.gameObject.GetComponent<Animation>()["gongji02_1"].time < 1f)
		{
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 18f;
			base.gameObject.GetComponent<Animation>()["gongji02_1"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else
		{
			GetComponent<Torvero111Animation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["gongji02_1"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji02_1"].time > base.gameObject.GetComponent<Animation>()["gongji02_1"].length - 0.1f - fps.ccyanchi)
		{
			// The collider is switched off at hand-off, although the window block below sets it
			// again in this same step.
			wuqi.GetComponent<BoxCollider>().enabled = false;
			// Presets gongji02_2 to 0.3 of clip time before attack2_2 first crossfades to it. The
			// next strike therefore skips its first 0.3 and waits only 0.4 more before lunging.
			base.gameObject.GetComponent<Animation>()["gongji02_2"].time = 0.3f;
			state = Torvero111Attack.Hero_Attack.attack2_2;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji02_1"].time > 0.7f && base.gameObject.GetComponent<Animation>()["gongji02_1"].time < 1f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 2f);
			for (int i = 0; i < gongji2canying.Length; i++)
			{
				gongji2canying[i].GetComponent<TrailRenderer>().enabled = true;
			}
			// The spawn rotation is the character's rotation turned a further 90 degrees about Y,
			// so facing 30 degrees gives 120.
			Vector3 eulerAngles = base.gameObject.transform.rotation.eulerAngles;
			eulerAngles += new Vector3(0f, 90f, 0f);
			cc.eulerAngles = eulerAngles;
			// Random.Range with int arguments 0 and 100 returns 0 to 99, so values 86 to 99 pass.
			// That is a 14 percent chance on each step inside the window.
			if (UnityEngine.Random.Range(0, 100) > 85)
			{
				// The spawn point drops below the character by Random.Range(0, 10) * 0.1, which is
				// 0 to 0.9 in steps of 0.1.
				UnityEngine.Object.Instantiate(gongji2dilie, base.gameObject.transform.position - new Vector3(0f, UnityEngine.Random.Range(0, 10) * 0.1f, 0f), cc);
			}
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			for (int j = 0; j < gongji2canying.Length; j++)
			{
				gongji2canying[j].GetComponent<TrailRenderer>().enabled = false;
			}
		}
	}

	/// <summary>
	/// Same structure as attack2 at forward speed 19. It presets gongji02_3 and moves on to
	/// attack2_3.
	/// </summary>
	private void attack2_2()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji02_2", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji02_2"].time < 0.7f)
		{
			GetComponent<Torvero111Animation>().zhuan();
		}
		GetComponent<Torvero111Animation>().movey = (0f - Time.deltaTime) * 5f;
		if (base.gameObject.GetComponent<Animation>()["gongji02_2"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji02_2"].time < 0.7f)
		{
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 0f;
			base.gameObject.GetComponent<Animation>()["gongji02_2"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji02_2"].time > 0.7f && base.gameObject.GetComponent<Animation>()["gongji02_2"].time < 1f)
		{
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 19f;
			base.gameObject.GetComponent<Animation>()["gongji02_2"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else
		{
			GetComponent<Torvero111Animation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["gongji02_2"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji02_2"].time > base.gameObject.GetComponent<Animation>()["gongji02_2"].length - 0.1f - fps.ccyanchi)
		{
			// Unlike attack2, the hand-off here does not disable the collider itself. The window
			// block below decides the collider for this step.
			base.gameObject.GetComponent<Animation>()["gongji02_3"].time = 0.3f;
			state = Torvero111Attack.Hero_Attack.attack2_3;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji02_2"].time > 0.7f && base.gameObject.GetComponent<Animation>()["gongji02_2"].time < 1f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 2f);
			for (int i = 0; i < gongji2canying.Length; i++)
			{
				gongji2canying[i].GetComponent<TrailRenderer>().enabled = true;
			}
			Vector3 eulerAngles = base.gameObject.transform.rotation.eulerAngles;
			eulerAngles += new Vector3(0f, 90f, 0f);
			cc.eulerAngles = eulerAngles;
			if (UnityEngine.Random.Range(0, 100) > 85)
			{
				UnityEngine.Object.Instantiate(gongji2dilie, base.gameObject.transform.position - new Vector3(0f, UnityEngine.Random.Range(0, 10) * 0.1f, 0f), cc);
			}
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			for (int j = 0; j < gongji2canying.Length; j++)
			{
				gongji2canying[j].GetComponent<TrailRenderer>().enabled = false;
			}
		}
	}

	/// <summary>
	/// Same structure at forward speed 20, presetting gongji02_4 and leading to attack2_4.
	/// </summary>
	private void attack2_3()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji02_3", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji02_3"].time < 0.7f)
		{
			GetComponent<Torvero111Animation>().zhuan();
		}
		GetComponent<Torvero111Animation>().movey = (0f - Time.deltaTime) * 5f;
		if (base.gameObject.GetComponent<Animation>()["gongji02_3"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji02_3"].time < 0.7f)
		{
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 0f;
			base.gameObject.GetComponent<Animation>()["gongji02_3"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji02_3"].time > 0.7f && base.gameObject.GetComponent<Animation>()["gongji02_3"].time < 1f)
		{
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 20f;
			base.gameObject.GetComponent<Animation>()["gongji02_3"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else
		{
			GetComponent<Torvero111Animation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["gongji02_3"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji02_3"].time > base.gameObject.GetComponent<Animation>()["gongji02_3"].length - 0.1f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<Animation>()["gongji02_4"].time = 0.3f;
			state = Torvero111Attack.Hero_Attack.attack2_4;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji02_3"].time > 0.7f && base.gameObject.GetComponent<Animation>()["gongji02_3"].time < 1f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 2f);
			for (int i = 0; i < gongji2canying.Length; i++)
			{
				gongji2canying[i].GetComponent<TrailRenderer>().enabled = true;
			}
			Vector3 eulerAngles = base.gameObject.transform.rotation.eulerAngles;
			eulerAngles += new Vector3(0f, 90f, 0f);
			cc.eulerAngles = eulerAngles;
			if (UnityEngine.Random.Range(0, 100) > 85)
			{
				UnityEngine.Object.Instantiate(gongji2dilie, base.gameObject.transform.position - new Vector3(0f, UnityEngine.Random.Range(0, 10) * 0.1f, 0f), cc);
			}
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			for (int j = 0; j < gongji2canying.Length; j++)
			{
				gongji2canying[j].GetComponent<TrailRenderer>().enabled = false;
			}
		}
	}

	/// <summary>
	/// Same structure at forward speed 21, presetting gongji02_5 and leading to attack2_5.
	/// </summary>
	private void attack2_4()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji02_4", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji02_4"].time < 0.7f)
		{
			GetComponent<Torvero111Animation>().zhuan();
		}
		GetComponent<Torvero111Animation>().movey = (0f - Time.deltaTime) * 5f;
		if (base.gameObject.GetComponent<Animation>()["gongji02_4"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji02_4"].time < 0.7f)
		{
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 0f;
			base.gameObject.GetComponent<Animation>()["gongji02_4"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji02_4"].time > 0.7f && base.gameObject.GetComponent<Animation>()["gongji02_4"].time < 1f)
		{
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 21f;
			base.gameObject.GetComponent<Animation>()["gongji02_4"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else
		{
			GetComponent<Torvero111Animation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["gongji02_4"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji02_4"].time > base.gameObject.GetComponent<Animation>()["gongji02_4"].length - 0.1f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<Animation>()["gongji02_5"].time = 0.3f;
			state = Torvero111Attack.Hero_Attack.attack2_5;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji02_4"].time > 0.7f && base.gameObject.GetComponent<Animation>()["gongji02_4"].time < 1f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 2f);
			for (int i = 0; i < gongji2canying.Length; i++)
			{
				gongji2canying[i].GetComponent<TrailRenderer>().enabled = true;
			}
			Vector3 eulerAngles = base.gameObject.transform.rotation.eulerAngles;
			eulerAngles += new Vector3(0f, 90f, 0f);
			cc.eulerAngles = eulerAngles;
			if (UnityEngine.Random.Range(0, 100) > 85)
			{
				UnityEngine.Object.Instantiate(gongji2dilie, base.gameObject.transform.position - new Vector3(0f, UnityEngine.Random.Range(0, 10) * 0.1f, 0f), cc);
			}
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			for (int j = 0; j < gongji2canying.Length; j++)
			{
				gongji2canying[j].GetComponent<TrailRenderer>().enabled = false;
			}
		}
	}

	/// <summary>
	/// Last strike of the chain, at forward speed 22. It returns to idle instead of presetting
	/// another clip. houkongfan also jumps straight here, so this strike can run without the four
	/// before it.
	/// </summary>
	private void attack2_5()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji02_5", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji02_5"].time < 0.7f)
		{
			GetComponent<Torvero111Animation>().zhuan();
		}
		GetComponent<Torvero111Animation>().movey = (0f - Time.deltaTime) * 5f;
		if (base.gameObject.GetComponent<Animation>()["gongji02_5"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji02_5"].time < 0.7f)
		{
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 0f;
			base.gameObject.GetComponent<Animation>()["gongji02_5"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji02_5"].time > 0.7f && base.gameObject.GetComponent<Animation>()["gongji02_5"].time < 1f)
		{
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 22f;
			base.gameObject.GetComponent<Animation>()["gongji02_5"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else
		{
			GetComponent<Torvero111Animation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["gongji02_5"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji02_5"].time > base.gameObject.GetComponent<Animation>()["gongji02_5"].length - 0.1f - fps.ccyanchi)
		{
			// Returning to idle leaves state as attack2_5.
			base.gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji02_5"].time > 0.7f && base.gameObject.GetComponent<Animation>()["gongji02_5"].time < 1f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(2f, 2f, 2f);
			for (int i = 0; i < gongji2canying.Length; i++)
			{
				gongji2canying[i].GetComponent<TrailRenderer>().enabled = true;
			}
			Vector3 eulerAngles = base.gameObject.transform.rotation.eulerAngles;
			eulerAngles += new Vector3(0f, 90f, 0f);
			cc.eulerAngles = eulerAngles;
			if (UnityEngine.Random.Range(0, 100) > 85)
			{
				UnityEngine.Object.Instantiate(gongji2dilie, base.gameObject.transform.position - new Vector3(0f, UnityEngine.Random.Range(0, 10) * 0.1f, 0f), cc);
			}
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			for (int j = 0; j < gongji2canying.Length; j++)
			{
				gongji2canying[j].GetComponent<TrailRenderer>().enabled = false;
			}
		}
	}

	/// <summary>
	/// A long move built around longjuanfeng. It returns to idle at the end after deactivating that
	/// object.
	/// </summary>
	private void attack3()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji03", 0.2f);
		// With an 8.1 threshold, zhuan runs for any clip time below 8.1.
		if (base.gameObject.GetComponent<Animation>()["gongji03"].time < 8.1f)
		{
			GetComponent<Torvero111Animation>().zhuan();
		}
		GetComponent<Torvero111Animation>().movey = (0f - Time.deltaTime) * 5f;
		// The first window takes every time below 1.5 and plays the clip at 1.5 times speed. The
		// second branch starts at 1, so it only applies from 1.5 to 4, with movez = 2 * deltaTime.
		if (base.gameObject.GetComponent<Animation>()["gongji03"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji03"].time < 1.5f)
		{
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 0f;
			base.gameObject.GetComponent<Animation>()["gongji03"].speed = 1.5f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji03"].time > 1f && base.gameObject.GetComponent<Animation>()["gongji03"].time < 4f)
		{
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 2f;
			base.gameObject.GetComponent<Animation>()["gongji03"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else
		{
			GetComponent<Torvero111Animation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["gongji03"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		// The deactivation at the end is followed in the same step by the effect block below,
		// which sets the object again according to clip time.
		if (base.gameObject.GetComponent<Animation>()["gongji03"].time > base.gameObject.GetComponent<Animation>()["gongji03"].length - 0.1f - fps.ccyanchi)
		{
			longjuanfeng.SetActive(false);
			base.gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.idle;
		}
		// Effect schedule by clip time: active with lizistart from 1.2 to 4.2; lizistop before 1
		// and from 4.2 to 4.8; deactivated from 1 to 1.2 and from 4.8 on. lizistart and lizistop
		// are called on every step of their ranges.
		if (base.gameObject.GetComponent<Animation>()["gongji03"].time > 1.2f && base.gameObject.GetComponent<Animation>()["gongji03"].time < 4.2f)
		{
			longjuanfeng.SetActive(true);
			longjuanfeng.GetComponent<Torvero_feng>().lizistart();
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji03"].time < 1f || base.gameObject.GetComponent<Animation>()["gongji03"].time > 4.2f && base.gameObject.GetComponent<Animation>()["gongji03"].time < 4.8f)
		{
			longjuanfeng.GetComponent<Torvero_feng>().lizistop();
		}
		else
		{
			longjuanfeng.SetActive(false);
		}
	}

	/// <summary>
	/// Plays gongji04 in place, with movez 0 in both branches, and returns to idle near the end.
	/// houkongfan presets its time to 0.3 before choosing it.
	/// </summary>
	private void attack4()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji04", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji04"].time < 8.1f)
		{
			GetComponent<Torvero111Animation>().zhuan();
		}
		GetComponent<Torvero111Animation>().movey = (0f - Time.deltaTime) * 5f;
		if (base.gameObject.GetComponent<Animation>()["gongji04"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 1.5f)
		{
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 0f;
			base.gameObject.GetComponent<Animation>()["gongji04"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else
		{
			GetComponent<Torvero111Animation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["gongji04"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji04"].time > base.gameObject.GetComponent<Animation>()["gongji04"].length - 0.1f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Opens the five-stage sequence attack5_1, attack5_1run, attack5_2, attack5_3, attack5_4. It
	/// ends in idle unless attack5_1run times out first.
	/// </summary>
	private void attack5_1()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji05_1", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji05_1"].time < 8.1f)
		{
			GetComponent<Torvero111Animation>().zhuan();
		}
		GetComponent<Torvero111Animation>().movey = (0f - Time.deltaTime) * 5f;
		if (base.gameObject.GetComponent<Animation>()["gongji05_1"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji05_1"].time < 1.5f)
		{
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 0f;
			base.gameObject.GetComponent<Animation>()["gongji05_1"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else
		{
			GetComponent<Torvero111Animation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["gongji05_1"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		// Leaves 0.5 of clip time early, more than the 0.1 most moves use. runtime is zeroed here
		// so the run timeout counts from this hand-off.
		if (base.gameObject.GetComponent<Animation>()["gongji05_1"].time > base.gameObject.GetComponent<Animation>()["gongji05_1"].length - 0.5f - fps.ccyanchi)
		{
			state = Torvero111Attack.Hero_Attack.attack5_1run;
			runtime = 0f;
		}
		// Play is called on every step past 0.6, not just once.
		if (base.gameObject.GetComponent<Animation>()["gongji05_1"].time > 0.6f)
		{
			hongwu.GetComponent<ParticleSystem>().Play(true);
		}
	}

	/// <summary>
	/// Walks forward on the zouqian clip until it is close to Torvero111Animation.target or runs
	/// out of time.
	/// </summary>
	private void attack5_1run()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("zouqian", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["zouqian"].time < 8.1f)
		{
			GetComponent<Torvero111Animation>().zhuan();
		}
		GetComponent<Torvero111Animation>().movey = (0f - Time.deltaTime) * 5f;
		// movez is a constant 4 times deltaTime and the clip speed is 1.3, whatever the clip time.
		GetComponent<Torvero111Animation>().movez = Time.deltaTime * 4f;
		base.gameObject.GetComponent<Animation>()["zouqian"].speed = 1.3f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		// With a 0.02 second step, the 3 second limit passes after about 150 steps.
		runtime += Time.deltaTime;
		// The timeout is tested first, so once past 3 seconds the distance test is skipped in that
		// step. hongwu is stopped and control goes back to idle.
		if (runtime > 3f)
		{
			hongwu.GetComponent<ParticleSystem>().Stop(true);
			base.gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.idle;
		}
		else if (Vector3.Distance(base.gameObject.transform.position, base.gameObject.GetComponent<Torvero111Animation>().target.position) < 1.2f)
		{
			state = Torvero111Attack.Hero_Attack.attack5_2;
		}
	}

	/// <summary>
	/// Plays gongji05_2 in place, then enables wuqizhuaren and moves on to attack5_3.
	/// </summary>
	private void attack5_2()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji05_2", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji05_2"].time < 8.1f)
		{
			GetComponent<Torvero111Animation>().zhuan();
		}
		GetComponent<Torvero111Animation>().movey = (0f - Time.deltaTime) * 5f;
		if (base.gameObject.GetComponent<Animation>()["gongji05_2"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji05_2"].time < 1.5f)
		{
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 0f;
			base.gameObject.GetComponent<Animation>()["gongji05_2"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else
		{
			GetComponent<Torvero111Animation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["gongji05_2"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		// Hands off 0.8 of clip time before the end, the largest margin in this class.
		if (base.gameObject.GetComponent<Animation>()["gongji05_2"].time > base.gameObject.GetComponent<Animation>()["gongji05_2"].length - 0.8f - fps.ccyanchi)
		{
			state = Torvero111Attack.Hero_Attack.attack5_3;
			gongji5xunhuan = 0;
			wuqizhuaren.SetActive(true);
		}
	}

	/// <summary>
	/// zhuan is not called here or in attack5_4. The clip speed is 0.8 times bingdongtime in both
	/// branches.
	/// </summary>
	private void attack5_3()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji05_3", 0.2f);
		GetComponent<Torvero111Animation>().movey = (0f - Time.deltaTime) * 5f;
		if (base.gameObject.GetComponent<Animation>()["gongji05_3"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji05_3"].time < 1.5f)
		{
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 0f;
			base.gameObject.GetComponent<Animation>()["gongji05_3"].speed = 0.8f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else
		{
			GetComponent<Torvero111Animation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["gongji05_3"].speed = 0.8f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji05_3"].time > base.gameObject.GetComponent<Animation>()["gongji05_3"].length - 0.1f - fps.ccyanchi)
		{
			// Counts completed attack5_3 clips. Each hand-off goes straight to attack5_4.
			gongji5xunhuan++;
			state = Torvero111Attack.Hero_Attack.attack5_4;
		}
	}

	/// <summary>
	/// Final stage. It stops hongwu on each step, strikes with a size 3 collider from 0.2 to 0.4,
	/// and returns to idle near the end.
	/// </summary>
	private void attack5_4()
	{
		hongwu.GetComponent<ParticleSystem>().Stop(true);
		base.gameObject.GetComponent<Animation>().CrossFade("gongji05_4", 0.2f);
		GetComponent<Torvero111Animation>().movey = (0f - Time.deltaTime) * 5f;
		if (base.gameObject.GetComponent<Animation>()["gongji05_4"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji05_4"].time < 1.5f)
		{
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 0f;
			base.gameObject.GetComponent<Animation>()["gongji05_4"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else
		{
			GetComponent<Torvero111Animation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["gongji05_4"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji05_4"].time > base.gameObject.GetComponent<Animation>()["gongji05_4"].length - 0.5f - fps.ccyanchi)
		{
			wuqizhuaren.SetActive(false);
		}
		if (base.gameObject.GetComponent<Animation>()["gongji05_4"].time > base.gameObject.GetComponent<Animation>()["gongji05_4"].length - 0.1f - fps.ccyanchi)
		{
			wuqizhuaren.SetActive(false);
			base.gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.idle;
		}
		// From 0.1 on, wuqizhuaren is switched off on every step, so the two end-of-clip
		// deactivations above repeat what this does.
		if (base.gameObject.GetComponent<Animation>()["gongji05_4"].time > 0.1f)
		{
			wuqizhuaren.SetActive(false);
		}
		if (base.gameObject.GetComponent<Animation>()["gongji05_4"].time > 0.2f && base.gameObject.GetComponent<Animation>()["gongji05_4"].time < 0.4f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 3f);
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
		}
		if (base.gameObject.GetComponent<Animation>()["gongji05_4"].time > 0.3f)
		{
			// Sets the global Time.timeScale to 1 on each step past 0.3. This affects every
			// time-scaled system in the scene, not just this character.
			Time.timeScale = 1f;
		}
	}

	/// <summary>
	/// A backward move on kongzhongzhengtuo that chooses the next sub-move itself instead of
	/// returning to idle.
	/// </summary>
	private void houkongfan()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("kongzhongzhengtuo", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.2f)
		{
			GetComponent<Torvero111Animation>().zhuan();
		}
		// movey is deltaTime times -1 while the clip time is below 0.8, and times -5 after that.
		if (base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0f && base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.8f)
		{
			GetComponent<Torvero111Animation>().movey = (0f - Time.deltaTime) * 1f;
		}
		else
		{
			GetComponent<Torvero111Animation>().movey = (0f - Time.deltaTime) * 5f;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0f && base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.85f)
		{
			// movez is negative, at -8 times deltaTime, until 0.85 of clip time.
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * -8f;
			base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else
		{
			GetComponent<Torvero111Animation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		// The choice is made 0.45 before the end. Every branch below assigns state, so it happens
		// once, in the first step past that point.
		if (base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].length - 0.45f - fps.ccyanchi)
		{
			// This distance is measured to TorveroCaozuo.target, not to Torvero111Animation.target
			// as in attack5_1run. Within 3 units the move goes to attack1 and skips the random
			// draw.
			if (Vector3.Distance(base.gameObject.transform.position, base.gameObject.GetComponent<TorveroCaozuo>().target.position) < 3f)
			{
				state = Torvero111Attack.Hero_Attack.attack1;
				return;
			}
			// num is 0 to 9. If life is below 500, attack5_1 is chosen whatever num is. Otherwise
			// 0-2 gives attack4 (30 percent), 3-5 gives attack2_5 (30 percent) and 6-9 gives
			// qiankongfan (40 percent).
			int num = UnityEngine.Random.Range(0, 10);
			// Torvero111Hit.life is read as a static field, so this test sees one shared value
			// and not a per-instance one.
			if (Torvero111Hit.life < 500f)
			{
				state = Torvero111Attack.Hero_Attack.attack5_1;
			}
			else if (num < 3)
			{
				state = Torvero111Attack.Hero_Attack.attack4;
				// Presets gongji04 to 0.3 so attack4 starts partway in. attack2_5 and qiankongfan
				// get no preset.
				base.gameObject.GetComponent<Animation>()["gongji04"].time = 0.3f;
			}
			else if (num < 6)
			{
				state = Torvero111Attack.Hero_Attack.attack2_5;
			}
			else
			{
				state = Torvero111Attack.Hero_Attack.qiankongfan;
			}
		}
	}

	/// <summary>
	/// A forward move that, at its end, chooses between attack5_1, attack1 and idle by distance and
	/// life.
	/// </summary>
	private void qiankongfan()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("qiankongfan", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["qiankongfan"].time < 0.1f)
		{
			GetComponent<Torvero111Animation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["qiankongfan"].time > 0f && base.gameObject.GetComponent<Animation>()["qiankongfan"].time < 0.8f)
		{
			GetComponent<Torvero111Animation>().movey = (0f - Time.deltaTime) * 1f;
		}
		else
		{
			GetComponent<Torvero111Animation>().movey = (0f - Time.deltaTime) * 5f;
		}
		if (base.gameObject.GetComponent<Animation>()["qiankongfan"].time > 0f && base.gameObject.GetComponent<Animation>()["qiankongfan"].time < 0.55f)
		{
			// Forward movez of 7 times deltaTime until 0.55. movey follows the same -1 then -5
			// pattern as houkongfan.
			GetComponent<Torvero111Animation>().movez = Time.deltaTime * 7f;
			base.gameObject.GetComponent<Animation>()["qiankongfan"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else
		{
			GetComponent<Torvero111Animation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["qiankongfan"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		if (base.gameObject.GetComponent<Animation>()["qiankongfan"].time > base.gameObject.GetComponent<Animation>()["qiankongfan"].length - 0.15f - fps.ccyanchi)
		{
			// Within 8 units of TorveroCaozuo.target with life below 400, Random.Range(0, 10) < 3
			// gives attack5_1 30 percent of the time, otherwise attack1. The draw is only made
			// when life is below 400, because && short-circuits. Beyond 8 units the move returns
			// to idle with state still set to qiankongfan.
			if (Vector3.Distance(base.gameObject.transform.position, base.gameObject.GetComponent<TorveroCaozuo>().target.position) < 8f)
			{
				if (Torvero111Hit.life < 400f && UnityEngine.Random.Range(0, 10) < 3)
				{
					state = Torvero111Attack.Hero_Attack.attack5_1;
				}
				else
				{
					state = Torvero111Attack.Hero_Attack.attack1;
				}
			}
			else
			{
				base.gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.idle;
			}
		}
	}

	/// <summary>
	/// Holds position with movez 0 and varies clip speed: 1.5 up to 0.3, 0.4 from 0.3 to 0.6, then
	/// 1. At bingdongtime 1, the middle 0.3 of clip time lasts 0.75 seconds.
	/// </summary>
	private void fangyu()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("fangyu", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["fangyu"].time < 0.2f)
		{
			GetComponent<Torvero111Animation>().zhuan();
		}
		GetComponent<Torvero111Animation>().movey = (0f - Time.deltaTime) * 5f;
		GetComponent<Torvero111Animation>().movez = 0f;
		if (base.gameObject.GetComponent<Animation>()["fangyu"].time > 0f && base.gameObject.GetComponent<Animation>()["fangyu"].time < 0.3f)
		{
			base.gameObject.GetComponent<Animation>()["fangyu"].speed = 1.5f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else if (base.gameObject.GetComponent<Animation>()["fangyu"].time > 0.3f && base.gameObject.GetComponent<Animation>()["fangyu"].time < 0.6f)
		{
			base.gameObject.GetComponent<Animation>()["fangyu"].speed = 0.4f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["fangyu"].speed = 1f * base.gameObject.GetComponent<Torvero111Animation>().bingdongtime;
		}
		if (base.gameObject.GetComponent<Animation>()["fangyu"].time > base.gameObject.GetComponent<Animation>()["fangyu"].length - 0.1f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<Torvero111Animation>().state = Torvero111Animation.Hero_State.idle;
		}
	}

	private void Lookat_Target()
	{
	}
}
