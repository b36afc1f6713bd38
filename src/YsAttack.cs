/*
 * Runs the enemy's four attack moves while YsAnimation's state is attack. FixedUpdate stands down
 * during hit or while bingdongtime equals 0.1, switches off both hitboxes outside attack, then
 * dispatches on Hero_Attack. Each move cross-fades its clip, turns toward the target during the
 * windup with zhuan, writes movey and movez for YsAnimation's Update to turn into motion, scales
 * clip speed by bingdongtime, opens collider windows at set clip times and returns the state to
 * idle near the clip's end.
 */
using System;
using UnityEngine;

public class YsAttack : MonoBehaviour
{
	private void Start()
	{
		this.state = YsAttack.Hero_Attack.attack1;
	}

	private void FixedUpdate()
	{
		if (base.gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.hit)
		{
			return;
		}
		// Exact float match: only a bingdongtime of exactly 0.1 pauses the attack logic; other
		// slowed values let it run at reduced clip speed.
		if (base.gameObject.GetComponent<YsAnimation>().bingdongtime == 0.1f)
		{
			return;
		}
		if (base.gameObject.GetComponent<YsAnimation>().state != YsAnimation.Hero_State.attack)
		{
			// Outside attack both colliders are reset to their usual sizes and switched off every
			// fixed step, so no window stays open after a move is cut short.
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 3f);
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.dunpai.GetComponent<BoxCollider>().size = new Vector3(2f, 1f, 2f);
			this.dunpai.GetComponent<BoxCollider>().enabled = false;
		}
		this.AttackUpdate();
	}

	private void AttackUpdate()
	{
		if (base.gameObject.GetComponent<YsAnimation>().state == YsAnimation.Hero_State.attack)
		{
			switch (this.state)
			{
			case YsAttack.Hero_Attack.attack1:
				this.attack1();
				return;
			case YsAttack.Hero_Attack.attack2:
				this.attack2();
				return;
			case YsAttack.Hero_Attack.attack3:
				this.attack3();
				return;
			case YsAttack.Hero_Attack.fangyu:
				this.fangyu();
				return;
			default:
				return;
			}
		}
	}

	private void attack1()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji01"].time < 2f)
		{
			base.GetComponent<YsAnimation>().zhuan();
		}
		// Inside FixedUpdate, deltaTime is the fixed step, so at 0.02 s movey is -0.1; YsAnimation
		// scales it by 600 and skips gravity in attack, making this the only downward push.
		base.GetComponent<YsAnimation>().movey = -Time.deltaTime * 5f;
		// Creeps forward during the 2 s windup, doubles the step from 2 to 2.3 s, and stands still
		// afterwards.
		if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 2f)
		{
			base.GetComponent<YsAnimation>().movez = Time.deltaTime * 1f;
			base.gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * base.gameObject.GetComponent<YsAnimation>().bingdongtime;
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 2f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 2.3f)
		{
			base.GetComponent<YsAnimation>().movez = Time.deltaTime * 2f;
			base.gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * base.gameObject.GetComponent<YsAnimation>().bingdongtime;
		}
		else
		{
			base.GetComponent<YsAnimation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * base.gameObject.GetComponent<YsAnimation>().bingdongtime;
		}
		// Ending 0.1 s plus fps.ccyanchi early hands control back to idle before the clip stops.
		if (base.gameObject.GetComponent<Animation>()["gongji01"].time > base.gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f - fps.ccyanchi)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			base.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.idle;
		}
		// The weapon box is live only while the clip is between 2 and 2.3 s; every other step
		// disables it.
		if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 2f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 2.3f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 3f);
			return;
		}
		this.wuqi.GetComponent<BoxCollider>().enabled = false;
		this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 3f);
	}

	private void attack2()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.6f)
		{
			base.GetComponent<YsAnimation>().zhuan();
		}
		base.GetComponent<YsAnimation>().movey = -Time.deltaTime * 5f;
		// The lunge speed grows with zhuangtai.hard: 11, 14 or 17 times the step for 1, 2 or 3;
		// any other value leaves movez as it was. The clip slows to 0.6 here, so this 0.8 s of
		// clip time lasts about 1.33 s.
		if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.2f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 2f)
		{
			if (zhuangtai.hard == 1)
			{
				base.GetComponent<YsAnimation>().movez = Time.deltaTime * 11f;
			}
			else if (zhuangtai.hard == 2)
			{
				base.GetComponent<YsAnimation>().movez = Time.deltaTime * 14f;
			}
			else if (zhuangtai.hard == 3)
			{
				base.GetComponent<YsAnimation>().movez = Time.deltaTime * 17f;
			}
			base.gameObject.GetComponent<Animation>()["gongji02"].speed = 0.6f * base.gameObject.GetComponent<YsAnimation>().bingdongtime;
		}
		else
		{
			base.GetComponent<YsAnimation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["gongji02"].speed = 1f * base.gameObject.GetComponent<YsAnimation>().bingdongtime;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji02"].time > base.gameObject.GetComponent<Animation>()["gongji02"].length - 0.1f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.idle;
		}
		// Four 0.1 s pulses of the shield box; at clip speed 0.6 each lasts about 0.17 s in real
		// time.
		if ((base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.2f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.3f) || (base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.4f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.5f) || (base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.6f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.7f) || (base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.8f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.9f))
		{
			this.dunpai.GetComponent<BoxCollider>().enabled = true;
			this.dunpai.GetComponent<BoxCollider>().size = new Vector3(2f, 1f, 2f);
		}
		else
		{
			this.dunpai.GetComponent<BoxCollider>().enabled = false;
			this.dunpai.GetComponent<BoxCollider>().size = new Vector3(2f, 1f, 2f);
		}
		// The weapon strike follows the last shield pulse, from 1.9 to 2.1 s of clip time.
		if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.9f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 2.1f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 3f);
			return;
		}
		this.wuqi.GetComponent<BoxCollider>().enabled = false;
		this.wuqi.GetComponent<BoxCollider>().size = new Vector3(3f, 3f, 3f);
	}

	/// <summary>
	/// A stationary move with no collider window: it turns only for the first 2 s, holds still and
	/// plays gongji03 at bingdongtime speed until near its end.
	/// </summary>
	private void attack3()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji03", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji03"].time > 0.5 && base.gameObject.GetComponent<Animation>()["gongji03"].time > 0.9)
		{
			base.gameObject.GetComponent<Animation>()["gongji03"].speed = 1f * base.gameObject.GetComponent<YsAnimation>().bingdongtime;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["gongji03"].speed = 1f * base.gameObject.GetComponent<YsAnimation>().bingdongtime;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji03"].time < 2f)
		{
			base.GetComponent<YsAnimation>().zhuan();
		}
		base.GetComponent<YsAnimation>().movey = -Time.deltaTime * 5f;
		base.GetComponent<YsAnimation>().movez = 0f;
		if (base.gameObject.GetComponent<Animation>()["gongji03"].time > base.gameObject.GetComponent<Animation>()["gongji03"].length - 0.1f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Guard stance: turns toward the target only in its first 0.5 s and holds position; no
	/// collider is enabled here.
	/// </summary>
	private void fangyu()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("fangyu", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["fangyu"].time < 0.5f)
		{
			base.GetComponent<YsAnimation>().zhuan();
		}
		base.GetComponent<YsAnimation>().movey = -Time.deltaTime * 5f;
		base.GetComponent<YsAnimation>().movez = 0f;
		base.gameObject.GetComponent<Animation>()["fangyu"].speed = 1f * base.gameObject.GetComponent<YsAnimation>().bingdongtime;
		if (base.gameObject.GetComponent<Animation>()["fangyu"].time > base.gameObject.GetComponent<Animation>()["fangyu"].length - 0.1f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<YsAnimation>().state = YsAnimation.Hero_State.idle;
		}
	}

	private void Lookat_Target()
	{
	}

	public YsAttack.Hero_Attack state;

	/// <summary>
	/// Weapon object whose BoxCollider is kept at 3 by 3 by 3 and toggled by attack1 and attack2.
	/// </summary>
	public GameObject wuqi;

	/// <summary>
	/// Shield object whose BoxCollider is kept at 2 by 1 by 2 and pulsed only in attack2.
	/// </summary>
	public GameObject dunpai;

	[Serializable]
	public enum Hero_Attack
	{
		attack1,

		attack2,

		attack3,

		fangyu
	}
}
