/*
 * Runs the timed attack sequences of an object whose ShadanAnimation component is in the attack
 * state. On each FixedUpdate, the wuqi collider and nuhouwuqi are reset whenever the object is not
 * attacking. AttackUpdate then picks a routine from state. Each routine cross-fades a legacy
 * Animation clip, scales the clip speed by ShadanAnimation.bingdongtime and
 * zhuangtai.shijianzanting, and writes movez and movey back to ShadanAnimation. It turns the wuqi
 * BoxCollider on only inside fixed windows of clip time. A routine ends the attack by setting
 * ShadanAnimation.state to idle once the clip time passes a margin before the clip length, and
 * fps.ccyanchi widens that margin.
 */
using UnityEngine;
public class ShadanAttack : MonoBehaviour
{
	/// <summary>
	/// Selects which routine AttackUpdate runs on each tick while the ShadanAnimation state is
	/// attack; each handled value maps to the method with the same name.
	/// </summary>
	public enum Hero_Attack
	{
		attack1 = 0,
		attack2 = 1,
		attack3 = 2,
		attack4 = 3,
		attack5 = 4,
		attack6 = 5,
		attack7 = 6,
		fangyu = 7,
		fangfan = 8,
		enter001 = 9,
		bosschuchang = 10
	}

	/// <summary>
	/// Starts at attack1 in Start; fangfan rewrites it to chain into attack3 or attack4 without
	/// leaving the attack state.
	/// </summary>
	public Hero_Attack state;

	/// <summary>
	/// Only its BoxCollider is used: the routines set size, center and enabled on every tick, and
	/// FixedUpdate shrinks and disables it whenever the object is not attacking.
	/// </summary>
	public GameObject wuqi;

	public GameObject jiaohutarget;

	public GameObject jiaohutarget1;

	/// <summary>
	/// Switched on only during the 3.1 to 3.3 window of attack05, and switched off by attack5
	/// outside that window and by FixedUpdate whenever the state is not attack.
	/// </summary>
	public GameObject nuhouwuqi;

	private void Start()
	{
		state = Hero_Attack.attack1;
		// ClampForever holds the last frame instead of looping, so a clip's time is not wrapped
		// back to zero and the end-of-clip checks against length minus a margin can be reached.
		gameObject.GetComponent<Animation>().wrapMode = WrapMode.ClampForever;
	}

	private void FixedUpdate()
	{
		// Cleanup runs before any other check, so leaving the attack state always restores the
		// small disabled collider and hides nuhouwuqi, even on a tick where the routine below is
		// skipped.
		if (gameObject.GetComponent<ShadanAnimation>().state != ShadanAnimation.Hero_State.attack)
		{
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1.5f, 1f);
			wuqi.GetComponent<BoxCollider>().enabled = false;
			nuhouwuqi.SetActive(false);
		}
		// A hit state stops all attack processing for this tick; the cleanup above has already
		// run, because hit is not attack.
		if (gameObject.GetComponent<ShadanAnimation>().state == ShadanAnimation.Hero_State.hit)
		{
			return;
		}
		// An exact float comparison: attack logic is skipped only while bingdongtime equals 0.1f
		// exactly, and any other value, including 0, lets AttackUpdate run.
		if (gameObject.GetComponent<ShadanAnimation>().bingdongtime != 0.1f)
		{
			AttackUpdate();
		}
	}

	private void AttackUpdate()
	{
		// This repeats the attack check, because FixedUpdate reaches this method in every non-hit
		// state.
		if (gameObject.GetComponent<ShadanAnimation>().state != ShadanAnimation.Hero_State.attack)
		{
			return;
		}
		// State values with no case here fall through and do nothing on this tick.
		switch (state)
		{
		case Hero_Attack.attack1:
			attack1();
			break;
		case Hero_Attack.attack2:
			attack2();
			break;
		case Hero_Attack.attack3:
			attack3();
			break;
		case Hero_Attack.attack4:
			attack4();
			break;
		case Hero_Attack.attack5:
			attack5();
			break;
		case Hero_Attack.attack6:
			attack6();
			break;
		case Hero_Attack.attack7:
			attack7();
			break;
		case Hero_Attack.fangfan:
			fangfan();
			break;
		case Hero_Attack.enter001:
			enter001();
			break;
		case Hero_Attack.bosschuchang:
			bosschuchang();
			break;
		}
	}

	private void attack1()
	{
		// CrossFade is called on every tick; re-requesting the clip that is already fading in
		// keeps it playing, so the time checks below read one running AnimationState.
		gameObject.GetComponent<Animation>().CrossFade("attack01", 0.2f);
		if (gameObject.GetComponent<Animation>()["attack01"].time < 0.4f)
		{
			// zhuan on ShadanAnimation is called only during the first 0.4 seconds of clip time.
			GetComponent<ShadanAnimation>().zhuan();
		}
		if (gameObject.GetComponent<Animation>()["attack01"].time < 0.25f)
		{
			// Speed is a base rate times two shared multipliers. With bingdongtime 1 and
			// shijianzanting 1, the clip runs at 0.5 until time 0.25 and at 0.8 after. If either
			// multiplier is 0, time stops advancing, which freezes every window and the end check.
			gameObject.GetComponent<Animation>()["attack01"].speed = 0.5f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		else
		{
			gameObject.GetComponent<Animation>()["attack01"].speed = 0.8f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		GetComponent<ShadanAnimation>().movez = 0f;
		// Negative per-tick value. With a fixed step of 0.02 seconds, Time.deltaTime inside
		// FixedUpdate gives movey = -0.1.
		GetComponent<ShadanAnimation>().movey = (0f - Time.deltaTime) * 5f;
		// End check: with a clip length of 1.5 and ccyanchi 0, the attack goes idle once time
		// passes 1.2. A larger ccyanchi ends it earlier.
		if (gameObject.GetComponent<Animation>()["attack01"].time > gameObject.GetComponent<Animation>()["attack01"].length - 0.3f - fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
		}
		// This runs after the end check, so within one tick the window can switch the collider
		// back on. The cleanup in FixedUpdate disables it on the next tick once the state is idle.
		if (gameObject.GetComponent<Animation>()["attack01"].time > 0.55f && gameObject.GetComponent<Animation>()["attack01"].time < 0.7f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			// Enlarged box, offset 1.5 on x, for the single 0.55 to 0.7 window.
			wuqi.GetComponent<BoxCollider>().size = new Vector3(4f, 3.5f, 4f);
			wuqi.GetComponent<BoxCollider>().center = new Vector3(1.5f, 0f, 0.5f);
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			// Outside the window the collider returns to the resting 1.8 by 1 by 1 box.
			// FixedUpdate uses a different resting size, 1 by 1.5 by 1.
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 0f);
		}
	}

	private void attack2()
	{
		gameObject.GetComponent<Animation>().CrossFade("attack02", 0.2f);
		// zhuan is called until time 1.8, which covers the whole forward dash.
		if (gameObject.GetComponent<Animation>()["attack02"].time < 1.8f)
		{
			GetComponent<ShadanAnimation>().zhuan();
		}
		// Three speed bands: 1.55 before 1.0 and 1.85 between 1.1 and 1.7. Every other time,
		// including the 1.0 to 1.1 gap, gets 0.75.
		if (gameObject.GetComponent<Animation>()["attack02"].time < 1f)
		{
			gameObject.GetComponent<Animation>()["attack02"].speed = 1.55f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		else if (gameObject.GetComponent<Animation>()["attack02"].time > 1.1f && gameObject.GetComponent<Animation>()["attack02"].time < 1.7f)
		{
			gameObject.GetComponent<Animation>()["attack02"].speed = 1.85f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		else
		{
			gameObject.GetComponent<Animation>()["attack02"].speed = 0.75f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		GetComponent<ShadanAnimation>().movey = (0f - Time.deltaTime) * 5f;
		// Forward push. At 38 per second with a 0.02 step, movez is 0.76 per tick from 1.2 to 1.8,
		// then 12 per second (0.24) from 1.8 to 1.9. Outside both bands it is zero.
		if (gameObject.GetComponent<Animation>()["attack02"].time > 1.2f && gameObject.GetComponent<Animation>()["attack02"].time < 1.8f)
		{
			GetComponent<ShadanAnimation>().movez = Time.deltaTime * 38f;
		}
		else if (gameObject.GetComponent<Animation>()["attack02"].time > 1.8f && gameObject.GetComponent<Animation>()["attack02"].time < 1.9f)
		{
			GetComponent<ShadanAnimation>().movez = Time.deltaTime * 12f;
		}
		else
		{
			GetComponent<ShadanAnimation>().movez = 0f;
		}
		// This clip ends with a 0.18 margin, smaller than the 0.25 to 0.3 margins of the other
		// attack clips.
		if (gameObject.GetComponent<Animation>()["attack02"].time > gameObject.GetComponent<Animation>()["attack02"].length - 0.18f - fps.ccyanchi)
		{
			gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
		}
		// Three short windows of 0.1 to 0.15 seconds, at 1.2, 1.45 and 1.65, each open the same
		// centered 5 by 5 by 4 box.
		if (gameObject.GetComponent<Animation>()["attack02"].time > 1.2f && gameObject.GetComponent<Animation>()["attack02"].time < 1.35f || (gameObject.GetComponent<Animation>()["attack02"].time > 1.45f && gameObject.GetComponent<Animation>()["attack02"].time < 1.55f) || (gameObject.GetComponent<Animation>()["attack02"].time > 1.65f && gameObject.GetComponent<Animation>()["attack02"].time < 1.75f))
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(5f, 5f, 4f);
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 0f);
		}
		else if (gameObject.GetComponent<Animation>()["attack02"].time > 1.85f && gameObject.GetComponent<Animation>()["attack02"].time < 1.99f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(3.5f, 5f, 8f);
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 3f);
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 0f);
		}
	}

	private void attack3()
	{
		gameObject.GetComponent<Animation>().CrossFade("attack03", 0.2f);
		// zhuan runs until time 1.2, just before the only collider window opens at 1.25.
		if (gameObject.GetComponent<Animation>()["attack03"].time < 1.2f)
		{
			GetComponent<ShadanAnimation>().zhuan();
		}
		// The bands are chained on time alone: 1.55 below 1.1, 1.1 from 1.1 to 1.7, and 0.75
		// after.
		if (gameObject.GetComponent<Animation>()["attack03"].time < 1.1f)
		{
			gameObject.GetComponent<Animation>()["attack03"].speed = 1.55f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		else if (gameObject.GetComponent<Animation>()["attack03"].time < 1.7f)
		{
			gameObject.GetComponent<Animation>()["attack03"].speed = 1.1f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		else
		{
			gameObject.GetComponent<Animation>()["attack03"].speed = 0.75f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		GetComponent<ShadanAnimation>().movez = 0f;
		GetComponent<ShadanAnimation>().movey = (0f - Time.deltaTime) * 5f;
		// Disabling here and setting idle hands the rest of the cleanup to FixedUpdate on the next
		// tick.
		if (gameObject.GetComponent<Animation>()["attack03"].time > gameObject.GetComponent<Animation>()["attack03"].length - 0.25f - fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
		}
		// Single window from 1.25 to 1.4, using the 3.5 by 5 by 8 box shifted 3 forward.
		if (gameObject.GetComponent<Animation>()["attack03"].time > 1.25f && gameObject.GetComponent<Animation>()["attack03"].time < 1.4f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(3.5f, 5f, 8f);
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 3f);
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 0f);
		}
	}

	private void attack4()
	{
		gameObject.GetComponent<Animation>().CrossFade("attack04", 0.2f);
		// zhuan_attack6 is called only from 1.05 to 2.5, so the first second of the clip keeps its
		// facing.
		if (gameObject.GetComponent<Animation>()["attack04"].time > 1.05f && gameObject.GetComponent<Animation>()["attack04"].time < 2.5f)
		{
			GetComponent<ShadanAnimation>().zhuan_attack6();
		}
		// Times that fall in no band (exactly 1.0, 2.9 to 3.0, and 3.3 to 3.5) take the final else
		// and run at 1.0.
		if (gameObject.GetComponent<Animation>()["attack04"].time < 1f)
		{
			gameObject.GetComponent<Animation>()["attack04"].speed = 0.8f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		else if (gameObject.GetComponent<Animation>()["attack04"].time > 1f && gameObject.GetComponent<Animation>()["attack04"].time < 2.7f)
		{
			gameObject.GetComponent<Animation>()["attack04"].speed = 1f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		else if (gameObject.GetComponent<Animation>()["attack04"].time > 2.7f && gameObject.GetComponent<Animation>()["attack04"].time < 2.9f)
		{
			gameObject.GetComponent<Animation>()["attack04"].speed = 0.3f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		else if (gameObject.GetComponent<Animation>()["attack04"].time > 3f && gameObject.GetComponent<Animation>()["attack04"].time < 3.3f)
		{
			gameObject.GetComponent<Animation>()["attack04"].speed = 1.45f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		else if (gameObject.GetComponent<Animation>()["attack04"].time > 3.5f)
		{
			gameObject.GetComponent<Animation>()["attack04"].speed = 0.6f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		else
		{
			gameObject.GetComponent<Animation>()["attack04"].speed = 1f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		// movez depends on zhonglei. Value 10 uses the full rates, for example 10.5 × 2.9 = 30.45
		// per second, and value 11 scales each rate by 0.66, giving about 20.1. For any other
		// zhonglei, movez is not written here.
		if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
		{
			if (gameObject.GetComponent<Animation>()["attack04"].time > 1.1f && gameObject.GetComponent<Animation>()["attack04"].time < 1.3f)
			{
				GetComponent<ShadanAnimation>().movez = Time.deltaTime * 10.5f * 2.9f;
			}
			else if (gameObject.GetComponent<Animation>()["attack04"].time > 2f && gameObject.GetComponent<Animation>()["attack04"].time < 2.15f)
			{
				GetComponent<ShadanAnimation>().movez = Time.deltaTime * 10.1f * 2.9f;
			}
			else if (gameObject.GetComponent<Animation>()["attack04"].time > 2.95f && gameObject.GetComponent<Animation>()["attack04"].time < 3.15f)
			{
				GetComponent<ShadanAnimation>().movez = Time.deltaTime * 11.5f * 2.9f;
			}
			else if (gameObject.GetComponent<Animation>()["attack04"].time > 4f && gameObject.GetComponent<Animation>()["attack04"].time < 4.3f)
			{
				GetComponent<ShadanAnimation>().movez = Time.deltaTime * 3.5f;
			}
			else
			{
				GetComponent<ShadanAnimation>().movez = 0f;
			}
		}
		else if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
		{
			// Same four time bands as zhonglei 10, each multiplied by 0.66.
			if (gameObject.GetComponent<Animation>()["attack04"].time > 1.1f && gameObject.GetComponent<Animation>()["attack04"].time < 1.3f)
			{
				GetComponent<ShadanAnimation>().movez = Time.deltaTime * 10.5f * 2.9f * 0.66f;
			}
			else if (gameObject.GetComponent<Animation>()["attack04"].time > 2f && gameObject.GetComponent<Animation>()["attack04"].time < 2.15f)
			{
				GetComponent<ShadanAnimation>().movez = Time.deltaTime * 10.1f * 2.9f * 0.66f;
			}
			else if (gameObject.GetComponent<Animation>()["attack04"].time > 2.95f && gameObject.GetComponent<Animation>()["attack04"].time < 3.15f)
			{
				GetComponent<ShadanAnimation>().movez = Time.deltaTime * 11.5f * 2.9f * 0.66f;
			}
			else if (gameObject.GetComponent<Animation>()["attack04"].time > 4f && gameObject.GetComponent<Animation>()["attack04"].time < 4.3f)
			{
				GetComponent<ShadanAnimation>().movez = Time.deltaTime * 3.5f * 0.66f;
			}
			else
			{
				GetComponent<ShadanAnimation>().movez = 0f;
			}
		}
		GetComponent<ShadanAnimation>().movey = (0f - Time.deltaTime) * 5f;
		if (gameObject.GetComponent<Animation>()["attack04"].time > gameObject.GetComponent<Animation>()["attack04"].length - 0.25f - fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
		}
		// The three windows at 1.2, 2.1 and 3.19 enable the collider for any zhonglei. Only 10 and
		// 11 get a new size; other values keep the size the collider already had.
		if (gameObject.GetComponent<Animation>()["attack04"].time > 1.2f && gameObject.GetComponent<Animation>()["attack04"].time < 1.35f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
			{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(9f, 3.5f, 6f);
			}
			else if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
			{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(11f, 3.5f, 8f);
			}
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 0f);
		}
		else if (gameObject.GetComponent<Animation>()["attack04"].time > 2.1f && gameObject.GetComponent<Animation>()["attack04"].time < 2.25f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
			{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(9.5f, 3.5f, 7.5f);
			}
			else if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
			{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(12f, 3.5f, 10f);
			}
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 0f);
		}
		else if (gameObject.GetComponent<Animation>()["attack04"].time > 3.19f && gameObject.GetComponent<Animation>()["attack04"].time < 3.3f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
			{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(5.2f, 3.5f, 7f);
			}
			else if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
			{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(8.2f, 3.5f, 9.5f);
			}
			// The last window moves the box 5 forward on z; the first two are centered.
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 5f);
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 0f);
		}
	}

	private void attack5()
	{
		gameObject.GetComponent<Animation>().CrossFade("attack05", 0.2f);
		// zhuan_attack6 is called during the first 1.5 seconds of clip time.
		if (gameObject.GetComponent<Animation>()["attack05"].time < 1.5f)
		{
			GetComponent<ShadanAnimation>().zhuan_attack6();
		}
		if (gameObject.GetComponent<Animation>()["attack05"].time < 3f)
		{
			// A single split: 1.98 before time 3, then 1.2.
			gameObject.GetComponent<Animation>()["attack05"].speed = 1.98f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		else
		{
			gameObject.GetComponent<Animation>()["attack05"].speed = 1.2f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		GetComponent<ShadanAnimation>().movez = 0f;
		GetComponent<ShadanAnimation>().movey = (0f - Time.deltaTime) * 5f;
		if (gameObject.GetComponent<Animation>()["attack05"].time > gameObject.GetComponent<Animation>()["attack05"].length - 0.25f - fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
		}
		// From 3.1 to 3.3 this attack uses nuhouwuqi instead of wuqi. The early return skips the
		// wuqi reset below, so wuqi keeps whatever state the earlier end check left.
		if (gameObject.GetComponent<Animation>()["attack05"].time > 3.1f && gameObject.GetComponent<Animation>()["attack05"].time < 3.3f)
		{
			nuhouwuqi.SetActive(true);
			return;
		}
		// Outside the window nuhouwuqi is hidden on every tick, and wuqi stays at its resting
		// disabled box.
		nuhouwuqi.SetActive(false);
		wuqi.GetComponent<BoxCollider>().enabled = false;
		wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
		wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 0f);
	}

	private void attack6()
	{
		gameObject.GetComponent<Animation>().CrossFade("attack06", 0.2f);
		// Speed is 1.28 before 0.7 and 1.35 from 1.1 to 1.5. The 0.7 to 1.1 turning band and
		// everything else run at 1.05.
		if (gameObject.GetComponent<Animation>()["attack06"].time < 0.7f)
		{
			gameObject.GetComponent<Animation>()["attack06"].speed = 1.28f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		else if (gameObject.GetComponent<Animation>()["attack06"].time > 1.1f && gameObject.GetComponent<Animation>()["attack06"].time < 1.5f)
		{
			gameObject.GetComponent<Animation>()["attack06"].speed = 1.35f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		else
		{
			gameObject.GetComponent<Animation>()["attack06"].speed = 1.05f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		// zhuan_attack6 is called only from 0.7 to 1.1, after the opening and before the strike at
		// 1.58.
		if (gameObject.GetComponent<Animation>()["attack06"].time > 0.7f && gameObject.GetComponent<Animation>()["attack06"].time < 1.1f)
		{
			GetComponent<ShadanAnimation>().zhuan_attack6();
		}
		GetComponent<ShadanAnimation>().movez = 0f;
		GetComponent<ShadanAnimation>().movey = (0f - Time.deltaTime) * 5f;
		// This clip ends with the smallest margin of the attack clips, 0.15 before its length.
		if (gameObject.GetComponent<Animation>()["attack06"].time > gameObject.GetComponent<Animation>()["attack06"].length - 0.15f - fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
		}
		if (gameObject.GetComponent<Animation>()["attack06"].time > 1.58f && gameObject.GetComponent<Animation>()["attack06"].time < 1.75f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(4f, 3.5f, 6f);
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 4f);
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 0f);
		}
	}

	private void attack7()
	{
		gameObject.GetComponent<Animation>().CrossFade("attack07_1", 0.2f);
		// The first branch catches all times below 0.38, so the second branch only takes effect
		// from 0.38 to 3.6, at speed 1.0. The clip runs at 0.25 from 3.6 to 3.9 and at 0.5 after.
		if (gameObject.GetComponent<Animation>()["attack07_1"].time < 0.38f)
		{
			gameObject.GetComponent<Animation>()["attack07_1"].speed = 0.5f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		else if (gameObject.GetComponent<Animation>()["attack07_1"].time >= 0.3f && gameObject.GetComponent<Animation>()["attack07_1"].time < 3.6f)
		{
			gameObject.GetComponent<Animation>()["attack07_1"].speed = 1f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		else if (gameObject.GetComponent<Animation>()["attack07_1"].time >= 3.6f && gameObject.GetComponent<Animation>()["attack07_1"].time < 3.9f)
		{
			gameObject.GetComponent<Animation>()["attack07_1"].speed = 0.25f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		else
		{
			gameObject.GetComponent<Animation>()["attack07_1"].speed = 0.5f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		// zhuan is called only in the first 0.4 seconds, so the facing is fixed before the first
		// window at 0.7.
		if (gameObject.GetComponent<Animation>()["attack07_1"].time < 0.4f)
		{
			GetComponent<ShadanAnimation>().zhuan();
		}
		GetComponent<ShadanAnimation>().movez = 0f;
		GetComponent<ShadanAnimation>().movey = (0f - Time.deltaTime) * 5f;
		if (gameObject.GetComponent<Animation>()["attack07_1"].time > gameObject.GetComponent<Animation>()["attack07_1"].length - 0.25f - fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
		}
		// The first three windows, at 0.7, 1.55 and 3.45, enable the collider for any zhonglei.
		// Their sizes differ for 10 and 11, and all are centered 5 ahead.
		if (gameObject.GetComponent<Animation>()["attack07_1"].time > 0.7f && gameObject.GetComponent<Animation>()["attack07_1"].time < 0.85f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
			{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(6f, 3.5f, 7.5f);
			}
			else if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
			{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(9f, 3.5f, 9f);
			}
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 5f);
		}
		else if (gameObject.GetComponent<Animation>()["attack07_1"].time > 1.55f && gameObject.GetComponent<Animation>()["attack07_1"].time < 1.7f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
			{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(5.5f, 3.5f, 6.5f);
			}
			else if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
			{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(8f, 3.5f, 9f);
			}
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 5f);
		}
		else if (gameObject.GetComponent<Animation>()["attack07_1"].time > 3.45f && gameObject.GetComponent<Animation>()["attack07_1"].time < 3.6f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
			{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(6.5f, 3.5f, 7.7f);
			}
			else if (gameObject.GetComponent<ShadanCaozuo>().zhonglei == 11)
			{
				wuqi.GetComponent<BoxCollider>().size = new Vector3(8.5f, 3.5f, 9.7f);
			}
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 5f);
		}
		else if (gameObject.GetComponent<Animation>()["attack07_1"].time > 3.75f && gameObject.GetComponent<Animation>()["attack07_1"].time < 3.85f && gameObject.GetComponent<ShadanCaozuo>().zhonglei == 10)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(10f, 3.5f, 10.5f);
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 6f);
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 0f);
		}
	}

	private void fangyu()
	{
		gameObject.GetComponent<Animation>().CrossFade("fangyu_xunhuan", 0.2f);
		GetComponent<ShadanAnimation>().zhuan();
		gameObject.GetComponent<Animation>()["fangyu_xunhuan"].speed = 1f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		GetComponent<ShadanAnimation>().movez = 0f;
		GetComponent<ShadanAnimation>().movey = (0f - Time.deltaTime) * 5f;
		if (gameObject.GetComponent<Animation>()["fangyu_xunhuan"].time > gameObject.GetComponent<Animation>()["fangyu_xunhuan"].length - 0.1f - fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
		}
		wuqi.GetComponent<BoxCollider>().enabled = false;
		wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
	}

	private void fangfan()
	{
		gameObject.GetComponent<Animation>().CrossFade("fangfan", 0.2f);
		// During the first 0.5 seconds the object snaps its facing to the ShadanAnimation target
		// through Lookat_Target, instead of calling zhuan.
		if (gameObject.GetComponent<Animation>()["fangfan"].time < 0.5f)
		{
			Lookat_Target();
		}
		gameObject.GetComponent<Animation>()["fangfan"].speed = 1.1f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		// Lunge of 12 per second, which is 0.24 per tick at a 0.02 step, between 0.2 and 0.6.
		if (gameObject.GetComponent<Animation>()["fangfan"].time > 0.2f && gameObject.GetComponent<Animation>()["fangfan"].time < 0.6f)
		{
			GetComponent<ShadanAnimation>().movez = Time.deltaTime * 12f;
		}
		else
		{
			GetComponent<ShadanAnimation>().movez = 0f;
		}
		GetComponent<ShadanAnimation>().movey = (0f - Time.deltaTime) * 5f;
		// At the end of the clip the attack either goes idle or chains into another attack. Below
		// 150 life on ShadanHit, it sets the xuligongji clip to 0.7 and goes idle. Otherwise
		// Random.Range(0, 10) returns 0 to 9, so 5 to 9 (half the values) jump into attack04 at
		// 0.7 and the rest jump into attack03 at 0.15.
		if (gameObject.GetComponent<Animation>()["fangfan"].time > gameObject.GetComponent<Animation>()["fangfan"].length - 0.3f - fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			if (gameObject.GetComponent<ShadanHit>().life < 150f)
			{
				gameObject.GetComponent<Animation>()["xuligongji"].time = 0.7f;
				gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
			}
			else if (Random.Range(0, 10) >= 5)
			{
				// The ShadanAnimation state stays attack, so the next AttackUpdate runs attack4
				// from the preset clip time.
				state = Hero_Attack.attack4;
				gameObject.GetComponent<Animation>()["attack04"].time = 0.7f;
			}
			else
			{
				state = Hero_Attack.attack3;
				gameObject.GetComponent<Animation>()["attack03"].time = 0.15f;
			}
		}
		// Two windows, 0.25 to 0.4 and 0.5 to 0.65, open a small centered 2.5 by 1.5 by 2.5 box.
		if (gameObject.GetComponent<Animation>()["fangfan"].time > 0.25f && gameObject.GetComponent<Animation>()["fangfan"].time < 0.4f || (gameObject.GetComponent<Animation>()["fangfan"].time > 0.5f && gameObject.GetComponent<Animation>()["fangfan"].time < 0.65f))
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f, 1.5f, 2.5f);
			wuqi.GetComponent<BoxCollider>().center = new Vector3(0f, 0f, 0f);
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			// The center is not reset here; the last center set stays in place.
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
		}
	}

	private void enter001()
	{
		gameObject.GetComponent<Animation>().CrossFade("enter001", 0.2f);
		// For the first 0.1 seconds zhuan is called and the speed is 1.1, then the speed drops to
		// 1.0.
		if (gameObject.GetComponent<Animation>()["enter001"].time < 0.1f)
		{
			GetComponent<ShadanAnimation>().zhuan();
			gameObject.GetComponent<Animation>()["enter001"].speed = 1.1f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		else
		{
			gameObject.GetComponent<Animation>()["enter001"].speed = 1f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		if (gameObject.GetComponent<Animation>()["enter001"].time > 0.6f && gameObject.GetComponent<Animation>()["enter001"].time < 1.3f)
		{
			// Forward movement of 9 per second between 0.6 and 1.3. The else expression multiplies
			// by 0, so movez is zero at other times.
			GetComponent<ShadanAnimation>().movez = Time.deltaTime * 9f;
		}
		else
		{
			GetComponent<ShadanAnimation>().movez = (0f - Time.deltaTime) * 5f * 0f;
		}
		// movey rises at 8 per second from 0.7 to 0.95 and falls at 38 per second from 1.65 to
		// 2.1. At other times the trailing × 0 makes it zero, unlike the constant -5 per second
		// the attacks use.
		if (gameObject.GetComponent<Animation>()["enter001"].time > 0.7f && gameObject.GetComponent<Animation>()["enter001"].time < 0.95f)
		{
			GetComponent<ShadanAnimation>().movey = Time.deltaTime * 8f;
		}
		else if (gameObject.GetComponent<Animation>()["enter001"].time > 1.65f && gameObject.GetComponent<Animation>()["enter001"].time < 2.1f)
		{
			GetComponent<ShadanAnimation>().movey = (0f - Time.deltaTime) * 38f;
		}
		else
		{
			GetComponent<ShadanAnimation>().movey = (0f - Time.deltaTime) * 5f * 0f;
		}
		if (gameObject.GetComponent<Animation>()["enter001"].time > gameObject.GetComponent<Animation>()["enter001"].length - 0.1f - fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
		}
	}

	private void bosschuchang()
	{
		// Plays the same enter001 clip with the same speed and movey bands as enter001, but never
		// writes movez, which keeps whatever value it last had.
		gameObject.GetComponent<Animation>().CrossFade("enter001", 0.2f);
		if (gameObject.GetComponent<Animation>()["enter001"].time < 0.1f)
		{
			GetComponent<ShadanAnimation>().zhuan();
			gameObject.GetComponent<Animation>()["enter001"].speed = 1.1f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		else
		{
			gameObject.GetComponent<Animation>()["enter001"].speed = 1f * gameObject.GetComponent<ShadanAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		if (gameObject.GetComponent<Animation>()["enter001"].time > 0.7f && gameObject.GetComponent<Animation>()["enter001"].time < 0.95f)
		{
			GetComponent<ShadanAnimation>().movey = Time.deltaTime * 8f;
		}
		else if (gameObject.GetComponent<Animation>()["enter001"].time > 1.65f && gameObject.GetComponent<Animation>()["enter001"].time < 2.1f)
		{
			GetComponent<ShadanAnimation>().movey = (0f - Time.deltaTime) * 38f;
		}
		else
		{
			GetComponent<ShadanAnimation>().movey = (0f - Time.deltaTime) * 5f * 0f;
		}
		// At the end of the clip the object goes idle and gets an xuetiao_shadan component. The
		// presence check keeps a second one from being added when one already exists.
		if (gameObject.GetComponent<Animation>()["enter001"].time > gameObject.GetComponent<Animation>()["enter001"].length - 0.1f - fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<ShadanAnimation>().state = ShadanAnimation.Hero_State.idle;
			if (!gameObject.GetComponent<xuetiao_shadan>())
			{
				gameObject.AddComponent<xuetiao_shadan>();
			}
		}
	}

	private void Lookat_Target()
	{
		// LookAt can also tilt the object; zeroing the x and z Euler angles afterwards keeps only
		// the turn about the vertical axis.
		gameObject.transform.LookAt(gameObject.GetComponent<ShadanAnimation>().target);
		gameObject.transform.eulerAngles = new Vector3(0f, gameObject.transform.eulerAngles.y, 0f);
	}
}
