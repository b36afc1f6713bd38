/*
 * Drives one character's attack moves each physics step, reading and writing the sibling
 * NandiziAnimation component and the wuqi collider. FixedUpdate skips everything while
 * NandiziAnimation is in hit or bingdongtime equals 0.1f, and otherwise lets AttackUpdate run the
 * move chosen by state, but only while NandiziAnimation.state is attack. Each move crossfades its
 * clip, reads the clip's playback time, and from fixed time windows sets movey and movez, the clip
 * speed (a base times bingdongtime), and whether wuqi's BoxCollider is enabled and how large it
 * is. A move ends by setting NandiziAnimation.state to idle near the clip's end. Some moves
 * instead switch state to another move and jump that clip's time forward.
 */
using UnityEngine;

public class NandiziAttack : MonoBehaviour {

	/// <summary>
	/// Selects which move AttackUpdate runs; it persists between attacks, and within this class
	/// only Start, attack2 and houkongfan change it.
	/// </summary>
	public Hero_Attack state;
	
	/// <summary>
	/// Its BoxCollider is enabled and resized during each move's hit windows and reset to size
	/// (1.5, 1, 1) when disabled.
	/// </summary>
	public GameObject wuqi;
	public GameObject dunpai;
	
	public enum Hero_Attack
	{
		attack1,
		attack2,
		attack3,
		fangyu,
		houkongfan,
	}
	// Use this for initialization
	void Start () {
		state = Hero_Attack.attack1;
	}
	/// <summary>
	/// Runs every physics step, so every per-frame amount below is scaled by Time.deltaTime.
	/// </summary>
	void FixedUpdate () {
		if(gameObject.GetComponent<NandiziAnimation> ().state == NandiziAnimation.Hero_State.hit)
		{
			return;
		}
		if(gameObject.GetComponent<NandiziAnimation>().bingdongtime == 0.1f)
		{
			return;
		}
		// Outside the attack state the collider is forced back to its resting size and disabled,
		// so a move that ends with it enabled is cleaned up on the next step.
		if(gameObject.GetComponent<NandiziAnimation> ().state != NandiziAnimation.Hero_State.attack)
		{
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f,1f,1f);
			wuqi.GetComponent<BoxCollider>().enabled = false;
		}
		AttackUpdate ();
	}


	/// <summary>
	/// Only reads state; the move methods themselves decide when NandiziAnimation leaves attack.
	/// </summary>
	void AttackUpdate()
	{
		if(gameObject.GetComponent<NandiziAnimation> ().state == NandiziAnimation.Hero_State.attack)
		{
			switch(state)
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
			case Hero_Attack.fangyu:
				fangyu();
				break;
			case Hero_Attack.houkongfan:
				houkongfan();
				break;
			}
		}
	}
	/// <summary>
	/// Clip time comparisons are strict, so a time landing exactly on a window boundary such as 0.4
	/// falls to the next branch or the else.
	/// </summary>
	void attack1()
	{
		gameObject.GetComponent<Animation> ().CrossFade ("gongji01", 0.2f);
		// zhuan is called on every step until the clip reaches 3.
		if(gameObject.GetComponent<Animation> ()["gongji01"].time < 3)
		{
			GetComponent<NandiziAnimation>().zhuan ();		
		}
		// Set once before the windows, so every branch of this move keeps the same downward movey.
		GetComponent<NandiziAnimation>().movey = -Time.deltaTime * 5;
		// Forward movement comes in bursts: for example at clip time 0.5 movez is deltaTime × 3,
		// while at 1.0, which is in no window, the else sets movez to 0.
		if(gameObject.GetComponent<Animation> ()["gongji01"].time > 0 && gameObject.GetComponent<Animation> ()["gongji01"].time < 0.4f)
		{
			GetComponent<NandiziAnimation>().movez = Time.deltaTime * 0;
			// Only this opening window plays at half speed; every other window uses 1 ×
			// bingdongtime.
			gameObject.GetComponent<Animation> ()["gongji01"].speed = 0.5f * gameObject.GetComponent<NandiziAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation> ()["gongji01"].time > 0.4f && gameObject.GetComponent<Animation> ()["gongji01"].time < 0.6f)
		{
			GetComponent<NandiziAnimation>().movez = Time.deltaTime * 3;
			gameObject.GetComponent<Animation> ()["gongji01"].speed = 1f * gameObject.GetComponent<NandiziAnimation>().bingdongtime;
		}

		else if(gameObject.GetComponent<Animation> ()["gongji01"].time > 1.2f && gameObject.GetComponent<Animation> ()["gongji01"].time < 1.6f)
		{
			GetComponent<NandiziAnimation>().movez = Time.deltaTime * 3;
			gameObject.GetComponent<Animation> ()["gongji01"].speed = 1f * gameObject.GetComponent<NandiziAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation> ()["gongji01"].time > 1.9f && gameObject.GetComponent<Animation> ()["gongji01"].time < 2.3f)
		{
			GetComponent<NandiziAnimation>().movez = Time.deltaTime * 4.5f;
			gameObject.GetComponent<Animation> ()["gongji01"].speed = 1f * gameObject.GetComponent<NandiziAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation> ()["gongji01"].time > 2.3f && gameObject.GetComponent<Animation> ()["gongji01"].time < 2.5f)
		{
			GetComponent<NandiziAnimation>().movez = Time.deltaTime * 6f;
			gameObject.GetComponent<Animation> ()["gongji01"].speed = 1f * gameObject.GetComponent<NandiziAnimation>().bingdongtime;
		}
		else
		{
			GetComponent<NandiziAnimation>().movez = 0;
			gameObject.GetComponent<Animation> ()["gongji01"].speed = 1f * gameObject.GetComponent<NandiziAnimation>().bingdongtime;
		}
		// The move ends ahead of the clip's length by 0.1 plus fps.ccyanchi, so a larger
		// fps.ccyanchi cuts the tail shorter.
		if(gameObject.GetComponent<Animation> ()["gongji01"].time > gameObject.GetComponent<Animation> ()["gongji01"].length - 0.1f - fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.idle;
		}
		// The hit windows are separate from the movement windows, so the collider can be active
		// while movez is 0; at time 0.8 the weapon is enabled at (2.5, 1, 1) but the character
		// stands still. If the end check above already fired inside the 2.3–2.6 window, this still
		// re-enables the collider for this step, and FixedUpdate disables it on the next one.
		if(((gameObject.GetComponent<Animation> ()["gongji01"].time > 0.4f && gameObject.GetComponent<Animation> ()["gongji01"].time < 0.6f) || (gameObject.GetComponent<Animation> ()["gongji01"].time > 0.7f && gameObject.GetComponent<Animation> ()["gongji01"].time < 0.9f) || (gameObject.GetComponent<Animation> ()["gongji01"].time > 1.3f && gameObject.GetComponent<Animation> ()["gongji01"].time < 1.6f) || (gameObject.GetComponent<Animation> ()["gongji01"].time > 1.8f && gameObject.GetComponent<Animation> ()["gongji01"].time < 2.0f) || (gameObject.GetComponent<Animation> ()["gongji01"].time > 2.3f && gameObject.GetComponent<Animation> ()["gongji01"].time < 2.6f)))
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(2.5f,1f,1f);
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f,1f,1f);
		}
	}


	/// <summary>
	/// Has several phases: standing, then a rise that pulls the character toward
	/// NandiziCaozuo.target, then a fast drop, then an optional chain into attack3.
	/// </summary>
	void attack2()
	{
		gameObject.GetComponent<Animation> ().CrossFade ("gongji02", 0.2f);
		if(gameObject.GetComponent<Animation> ()["gongji02"].time < 1.6f)
		{
			GetComponent<NandiziAnimation>().zhuan ();		
		}
		// movez of deltaTime × 0 is plain 0; the character only sinks during this first second.
		if(gameObject.GetComponent<Animation> ()["gongji02"].time > 0 && gameObject.GetComponent<Animation> ()["gongji02"].time < 1.0f)
		{
			GetComponent<NandiziAnimation>().movez = Time.deltaTime * 0;
			GetComponent<NandiziAnimation>().movey = -Time.deltaTime * 5;
			gameObject.GetComponent<Animation> ()["gongji02"].speed = 1f * gameObject.GetComponent<NandiziAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation> ()["gongji02"].time > 1.4f && gameObject.GetComponent<Animation> ()["gongji02"].time < 1.6f)
		{
			// Lerp clamps its factor to 0..1, so each step closes a share of the x/z gap to the
			// target: with deltaTime 0.02 and factor 4, t is 0.08 and a 10-unit gap shrinks by
			// 0.8. The y coordinate is left to movey.
			gameObject.transform.position = new Vector3(
				Mathf.Lerp(gameObject.transform.position.x, gameObject.GetComponent<NandiziCaozuo>().target.position.x, Time.deltaTime * 4f), 
				gameObject.transform.position.y, 
				Mathf.Lerp(gameObject.transform.position.z, gameObject.GetComponent<NandiziCaozuo>().target.position.z, Time.deltaTime * 4f));
			// Upward movey shrinks across the following windows (11, 8, 6, 4, 2, then 0) while the
			// pull toward the target continues.
			GetComponent<NandiziAnimation>().movey = Time.deltaTime * 11;
			gameObject.GetComponent<Animation> ()["gongji02"].speed = 1f * gameObject.GetComponent<NandiziAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation> ()["gongji02"].time > 1.6f && gameObject.GetComponent<Animation> ()["gongji02"].time < 1.7f)
		{
			gameObject.transform.position = new Vector3(
				Mathf.Lerp(gameObject.transform.position.x, gameObject.GetComponent<NandiziCaozuo>().target.position.x, Time.deltaTime * 3f), 
				gameObject.transform.position.y, 
				Mathf.Lerp(gameObject.transform.position.z, gameObject.GetComponent<NandiziCaozuo>().target.position.z, Time.deltaTime * 3f));
				GetComponent<NandiziAnimation>().movey = Time.deltaTime * 8;
				gameObject.GetComponent<Animation> ()["gongji02"].speed = 1f * gameObject.GetComponent<NandiziAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation> ()["gongji02"].time > 1.7f && gameObject.GetComponent<Animation> ()["gongji02"].time < 1.8f)
		{
			gameObject.transform.position = new Vector3(
				Mathf.Lerp(gameObject.transform.position.x, gameObject.GetComponent<NandiziCaozuo>().target.position.x, Time.deltaTime * 3f), 
				gameObject.transform.position.y, 
				Mathf.Lerp(gameObject.transform.position.z, gameObject.GetComponent<NandiziCaozuo>().target.position.z, Time.deltaTime * 3f));
				GetComponent<NandiziAnimation>().movey = Time.deltaTime * 6;
				gameObject.GetComponent<Animation> ()["gongji02"].speed = 1f * gameObject.GetComponent<NandiziAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation> ()["gongji02"].time > 1.8f && gameObject.GetComponent<Animation> ()["gongji02"].time < 1.9f)
		{
			gameObject.transform.position = new Vector3(
				Mathf.Lerp(gameObject.transform.position.x, gameObject.GetComponent<NandiziCaozuo>().target.position.x, Time.deltaTime * 2f), 
				gameObject.transform.position.y, 
				Mathf.Lerp(gameObject.transform.position.z, gameObject.GetComponent<NandiziCaozuo>().target.position.z, Time.deltaTime * 2f));
				GetComponent<NandiziAnimation>().movey = Time.deltaTime * 4;
				gameObject.GetComponent<Animation> ()["gongji02"].speed = 1f * gameObject.GetComponent<NandiziAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation> ()["gongji02"].time > 1.9f && gameObject.GetComponent<Animation> ()["gongji02"].time < 2.1f)
		{
			// This window pulls with a different factor on x (2) than on z (3), and the next uses
			// 2 and 8.
			gameObject.transform.position = new Vector3(
				Mathf.Lerp(gameObject.transform.position.x, gameObject.GetComponent<NandiziCaozuo>().target.position.x, Time.deltaTime * 2f), 
				gameObject.transform.position.y, 
				Mathf.Lerp(gameObject.transform.position.z, gameObject.GetComponent<NandiziCaozuo>().target.position.z, Time.deltaTime * 3f));
 				GetComponent<NandiziAnimation>().movey = Time.deltaTime * 2;
				gameObject.GetComponent<Animation> ()["gongji02"].speed = 1f * gameObject.GetComponent<NandiziAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation> ()["gongji02"].time > 2.1f && gameObject.GetComponent<Animation> ()["gongji02"].time < 2.2f)
		{
			gameObject.transform.position = new Vector3(
				Mathf.Lerp(gameObject.transform.position.x, gameObject.GetComponent<NandiziCaozuo>().target.position.x, Time.deltaTime * 2f), 
				gameObject.transform.position.y, 
				Mathf.Lerp(gameObject.transform.position.z, gameObject.GetComponent<NandiziCaozuo>().target.position.z, Time.deltaTime * 8f));
			GetComponent<NandiziAnimation>().movey = Time.deltaTime * 0;
			gameObject.GetComponent<Animation> ()["gongji02"].speed = 1f * gameObject.GetComponent<NandiziAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation> ()["gongji02"].time > 2.2f && gameObject.GetComponent<Animation> ()["gongji02"].time < 2.4f)
		{
			GetComponent<NandiziAnimation>().movez = Time.deltaTime * 0;
			// A strong downward push while the enlarged hit box below is active.
			GetComponent<NandiziAnimation>().movey = -Time.deltaTime * 45;

			gameObject.GetComponent<Animation> ()["gongji02"].speed = 1f * gameObject.GetComponent<NandiziAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation> ()["gongji02"].time > 2.4f && gameObject.GetComponent<Animation> ()["gongji02"].time < 2.5f)
		{
			// The combo chains into attack3 only for targets named fj, lh, welnetro or qy, and only
			// when that target is not in its hit state. Any other target name never chains here,
			// and the move runs on to the idle check below.
			if(gameObject.GetComponent<NandiziCaozuo>().target.name == "fj")
			{
				if(gameObject.GetComponent<NandiziCaozuo>().target.GetComponent<PersonAnimation_nan1> ().state != PersonAnimation_nan1.Hero_State.hit)
				{
					// Starting gongji03 at 1.5 skips most of attack3's standing phase; at speed 1
					// the lunge at 2.1 comes after about 0.6 s. This branch leaves movey, movez
					// and the clip speed as they were last set.
					gameObject.GetComponent<Animation> ()["gongji03"].time = 1.5f;
					state = Hero_Attack.attack3;
				}
			}
			else if(gameObject.GetComponent<NandiziCaozuo>().target.name == "lh")
			{
				if(gameObject.GetComponent<NandiziCaozuo>().target.GetComponent<PersonAnimation_nan2> ().state != PersonAnimation_nan2.Hero_State.hit)
				{
					gameObject.GetComponent<Animation> ()["gongji03"].time = 1.5f;
					state = Hero_Attack.attack3;
				}
			}
			else if(gameObject.GetComponent<NandiziCaozuo>().target.name == "welnetro")
			{
				if(gameObject.GetComponent<NandiziCaozuo>().target.GetComponent<PersonAnimation_nv1> ().state != PersonAnimation_nv1.Hero_State.hit)
				{
					gameObject.GetComponent<Animation> ()["gongji03"].time = 1.5f;
					state = Hero_Attack.attack3;
				}
			}
			else if(gameObject.GetComponent<NandiziCaozuo>().target.name == "qy")
			{
				if(gameObject.GetComponent<NandiziCaozuo>().target.GetComponent<PersonAnimation_nv2> ().state != PersonAnimation_nv2.Hero_State.hit)
				{
					gameObject.GetComponent<Animation> ()["gongji03"].time = 1.5f;
					state = Hero_Attack.attack3;
				}
			}
		}
		else
		{
			GetComponent<NandiziAnimation>().movez = 0;
			GetComponent<NandiziAnimation>().movey = -Time.deltaTime * 5;
			gameObject.GetComponent<Animation> ()["gongji02"].speed = 1f * gameObject.GetComponent<NandiziAnimation>().bingdongtime;
		}
		// If the chain above switched state, attack3 runs from the next step, since
		// NandiziAnimation stays in attack unless this end check fires first.
		if(gameObject.GetComponent<Animation> ()["gongji02"].time > gameObject.GetComponent<Animation> ()["gongji02"].length - 0.1f - fps.ccyanchi)
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.idle;
		}
		// The 2.2–2.5 window spans the drop and the chain check, with a much larger box than the
		// other moves.
		if(gameObject.GetComponent<Animation> ()["gongji02"].time > 2.2f && gameObject.GetComponent<Animation> ()["gongji02"].time < 2.5f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(10,10f,9f);
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f,1f,1f);
		}
	}
	/// <summary>
	/// Stands still until 2.0, then lunges with movez of deltaTime × 16 between 2.1 and 2.5, and is
	/// hittable only in that lunge window.
	/// </summary>
	void attack3()
	{
		gameObject.GetComponent<Animation> ().CrossFade ("gongji03", 0.2f);
		// zhuan is called on every step until 2.1, which is also where the lunge starts, so facing
		// is locked during it.
		if(gameObject.GetComponent<Animation> ()["gongji03"].time < 2.1f)
		{
			GetComponent<NandiziAnimation>().zhuan ();		
		}
		GetComponent<NandiziAnimation>().movey = -Time.deltaTime * 5;
		if(gameObject.GetComponent<Animation> ()["gongji03"].time > 0.0f && gameObject.GetComponent<Animation> ()["gongji03"].time < 2f)
		{
			GetComponent<NandiziAnimation>().movez = Time.deltaTime * 0;
			gameObject.GetComponent<Animation> ()["gongji03"].speed = 1f * gameObject.GetComponent<NandiziAnimation>().bingdongtime;
		}
		else if(gameObject.GetComponent<Animation> ()["gongji03"].time > 2.1f && gameObject.GetComponent<Animation> ()["gongji03"].time < 2.5f)
		{
			GetComponent<NandiziAnimation>().movez = Time.deltaTime * 16;
			gameObject.GetComponent<Animation> ()["gongji03"].speed = 1f * gameObject.GetComponent<NandiziAnimation>().bingdongtime;
		}
		else
		{
			GetComponent<NandiziAnimation>().movez = 0;
			gameObject.GetComponent<Animation> ()["gongji03"].speed = 1f * gameObject.GetComponent<NandiziAnimation>().bingdongtime;
		}
		// Unlike attack1 and attack2, the collider is not disabled here; FixedUpdate does it once
		// the state is idle.
		if(gameObject.GetComponent<Animation> ()["gongji03"].time > gameObject.GetComponent<Animation> ()["gongji03"].length - 0.1f - fps.ccyanchi)
		{
			gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.idle;
		}
		if(gameObject.GetComponent<Animation> ()["gongji03"].time > 2.1f && gameObject.GetComponent<Animation> ()["gongji03"].time < 2.5f)
		{
			wuqi.GetComponent<BoxCollider>().enabled = true;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(3f,3.0f,3f);
		}
		else
		{
			wuqi.GetComponent<BoxCollider>().enabled = false;
			wuqi.GetComponent<BoxCollider>().size = new Vector3(1.5f,1f,1f);
		}
	}
	/// <summary>
	/// Moves backward with negative movez while sinking slowly, then picks the next attack near the
	/// clip's end instead of ever returning to idle itself. It does not touch wuqi's collider.
	/// </summary>
	void houkongfan()
	{
		gameObject.GetComponent<Animation> ().CrossFade ("kongzhongzhengtuo", 0.2f);
		if(gameObject.GetComponent<Animation> ()["kongzhongzhengtuo"].time < 0.2f)
		{
			GetComponent<NandiziAnimation>().zhuan ();		
		}
		// movey is -1 × deltaTime for the first 0.8 of the clip, then the usual -5.
		if(gameObject.GetComponent<Animation> ()["kongzhongzhengtuo"].time > 0.0f && gameObject.GetComponent<Animation> ()["kongzhongzhengtuo"].time < 0.8f)
		{
			GetComponent<NandiziAnimation>().movey = -Time.deltaTime * 1;
		}
		else
		{
			GetComponent<NandiziAnimation>().movey = -Time.deltaTime * 5;
		}
		if(gameObject.GetComponent<Animation> ()["kongzhongzhengtuo"].time > 0.0f && gameObject.GetComponent<Animation> ()["kongzhongzhengtuo"].time < 1.1f)
		{
			// Negative movez is the opposite of the forward movez used by the other moves, for the
			// first 1.1 of the clip.
			GetComponent<NandiziAnimation>().movez = Time.deltaTime * -4;
			gameObject.GetComponent<Animation> ()["kongzhongzhengtuo"].speed = 1f * gameObject.GetComponent<NandiziAnimation>().bingdongtime;
		}
		else
		{
			GetComponent<NandiziAnimation>().movez = 0;
			gameObject.GetComponent<Animation> ()["kongzhongzhengtuo"].speed = 1f * gameObject.GetComponent<NandiziAnimation>().bingdongtime;
		}
		
		// This check uses a larger margin (0.45) than the 0.1 used to end the other moves, so the
		// follow-up starts before this clip finishes.
		if(gameObject.GetComponent<Animation> ()["kongzhongzhengtuo"].time > gameObject.GetComponent<Animation> ()["kongzhongzhengtuo"].length - 0.45f - fps.ccyanchi)
		{
			// A target within 3 units gets attack1; anything farther gets one of the attacks that
			// close distance.
			if(Vector3.Distance (gameObject.transform.position,gameObject.GetComponent<NandiziCaozuo>().target.position) < 3)
			{
				state = Hero_Attack.attack1;
			}
			else
			{
				// The integer Random.Range(0, 10) returns 0 to 9, so values 0–4 give attack2 and
				// 5–9 give attack3, an even split.
				if(Random.Range (0,10) < 5)
				{
					state = Hero_Attack.attack2;
					// Starting gongji02 at 1 skips its first standing window; gongji03 at 1.8
					// leaves about 0.3 s before its lunge.
					gameObject.GetComponent<Animation> ()["gongji02"].time = 1f;
				}
				else
				{
					state = Hero_Attack.attack3;
					gameObject.GetComponent<Animation> ()["gongji03"].time = 1.8f;
				}
			}
		}
	}
	/// <summary>
	/// Holds position with movez 0 and the usual downward movey, calls zhuan on every step until
	/// 0.2, and returns to idle at the clip's end. It never enables the collider.
	/// </summary>
	void fangyu()
	{
		gameObject.GetComponent<Animation> ().CrossFade ("fangyu", 0.2f);
		if(gameObject.GetComponent<Animation> ()["fangyu"].time < 0.2f)
		{
			GetComponent<NandiziAnimation>().zhuan ();		
		}
		GetComponent<NandiziAnimation>().movey = -Time.deltaTime * 5;
		GetComponent<NandiziAnimation>().movez = 0;
		gameObject.GetComponent<Animation> ()["fangyu"].speed = 1f * gameObject.GetComponent<NandiziAnimation>().bingdongtime;
		if(gameObject.GetComponent<Animation> ()["fangyu"].time > gameObject.GetComponent<Animation> ()["fangyu"].length - 0.1f - fps.ccyanchi)
		{
			gameObject.GetComponent<NandiziAnimation>().state = NandiziAnimation.Hero_State.idle;
		}
	}
	void Lookat_Target()
	{
	}
}
