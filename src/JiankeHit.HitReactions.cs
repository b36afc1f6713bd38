/*
 * Drives the character's hit reactions with its Animation clips and its JiankeAnimation component.
 * The public Houzi methods put JiankeAnimation into its hit state and record which reaction
 * applies in this.state. When the same reaction arrives again, most of them rewind that reaction's
 * clip so it replays. The private handlers are meant to be called every frame: each replays its
 * clip, sets the movey and movez displacement on JiankeAnimation, and moves this.state on when the
 * clip or fall is done.
 */
using UnityEngine;

public partial class JiankeHit : MonoBehaviour
{
	
	/// <summary>
	/// Knockback is applied only while beiji06 is between 0 and 0.1 seconds in, as a per-frame step
	/// scaled by y and z (z gets a further 1.2 factor). Outside that window the movement is zeroed.
	/// Near the end of the clip, the reaction returns to hit0 and the character to jumpdaiji. For
	/// example, with a length of 1.0 and fps.ccyanchi at 0.05, it exits once time passes 0.85.
	/// </summary>
	private void hit6()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji06");
		base.gameObject.GetComponent<Animation>()["beiji06"].speed = 1f;
		if (base.gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
		{
			base.GetComponent<JiankeAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["beiji06"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
		{
			base.GetComponent<JiankeAnimation>().movey = -Time.deltaTime * y;
			base.GetComponent<JiankeAnimation>().movez = -Time.deltaTime * z * 1.2f;
		}
		else
		{
			base.GetComponent<JiankeAnimation>().movey = 0f;
			base.GetComponent<JiankeAnimation>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["beiji06"].time > base.gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
		{
			this.state = Hero_Hit.hit0;
			base.gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.jumpdaiji;
		}
	}

	
	/// <summary>
	/// Same timing and knockback as hit6, using the beiji07 clip.
	/// </summary>
	private void hit7()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji07");
		base.gameObject.GetComponent<Animation>()["beiji07"].speed = 1f;
		if (base.gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
		{
			base.GetComponent<JiankeAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["beiji07"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
		{
			base.GetComponent<JiankeAnimation>().movey = -Time.deltaTime * y;
			base.GetComponent<JiankeAnimation>().movez = -Time.deltaTime * z * 1.2f;
		}
		else
		{
			base.GetComponent<JiankeAnimation>().movey = 0f;
			base.GetComponent<JiankeAnimation>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["beiji07"].time > base.gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
		{
			this.state = Hero_Hit.hit0;
			base.gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.jumpdaiji;
		}
	}

	
	/// <summary>
	/// Holds beijidaiji at a tenth of normal speed and pulls the character down at 58 units per
	/// second until the CharacterController is grounded. On landing it stops movement, shakes the
	/// camera, spawns three effects and switches to hitfukong.
	/// </summary>
	private void hitxiapi()
	{
		base.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
		base.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
		{
			base.GetComponent<JiankeAnimation>().zhuan();
		}
		if (base.GetComponent<CharacterController>().isGrounded)
		{
			// Resets the knockback scales that hit6 and hit7 multiply into movey and movez.
			this.y = 0.5f;
			this.z = 1f;
			base.GetComponent<JiankeAnimation>().movey = 0f;
			base.GetComponent<JiankeAnimation>().movez = 0f;
			Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 7f);
			this.dajitexiao(this.texiao2, 0f, 0f, -5f, 1.5f);
			this.dajitexiao(this.xueji1, 86f, 135f, 55f, 3.5f);
			this.dajitexiao(this.xueji2, 178f, 135f, 55f, 3.5f);
			this.state = Hero_Hit.hitfukong;
		}
		else
		{
			base.GetComponent<JiankeAnimation>().movey = -Time.deltaTime * 58f;
		}
	}

	
	public void Houzifangyu()
	{
		base.gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.hit;
		// A repeated block hit jumps fangyushouji back to 0.05 seconds so the reaction replays
		// instead of running on.
		if (this.state == Hero_Hit.fangyushouji)
		{
			base.gameObject.GetComponent<Animation>()["fangyushouji"].time = 0.05f;
		}
		this.state = Hero_Hit.fangyushouji;
	}

	
	public void Houzihit1()
	{
		base.gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.hit;
		// Unlike the rewind-on-repeat methods, this always starts beiji01 at 0.15 seconds,
		// whatever the previous reaction was.
		base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.15f;
		this.state = Hero_Hit.hit1;
	}

	
	public void Houzihit2()
	{
		base.gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.hit;
		base.gameObject.GetComponent<Animation>()["beiji02"].time = 0.15f;
		this.state = Hero_Hit.hit2;
	}

	
	public void Houzihit3()
	{
		base.gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.hit;
		// Rewinds only when hit3 is already active. Otherwise the clip's current time is left
		// untouched.
		if (this.state == Hero_Hit.hit3)
		{
			base.gameObject.GetComponent<Animation>()["beiji03"].time = 0f;
		}
		this.state = Hero_Hit.hit3;
	}

	
	public void Houzihit10()
	{
		base.gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.hit;
		if (this.state == Hero_Hit.hit10)
		{
			base.gameObject.GetComponent<Animation>()["beiji10"].time = 0f;
		}
		this.state = Hero_Hit.hit10;
	}

	
	public void Houzihitfukong()
	{
		base.gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.hit;
		if (this.state == Hero_Hit.hitfukong)
		{
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
		}
		this.state = Hero_Hit.hitfukong;
	}

	
	public void Houzihit6()
	{
		base.gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.hit;
		if (this.state == Hero_Hit.hit6)
		{
			base.gameObject.GetComponent<Animation>()["beiji06"].time = 0f;
		}
		this.state = Hero_Hit.hit6;
	}

	
	public void Houzihit7()
	{
		base.gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.hit;
		if (this.state == Hero_Hit.hit7)
		{
			base.gameObject.GetComponent<Animation>()["beiji07"].time = 0f;
		}
		this.state = Hero_Hit.hit7;
	}

	
	public void Houzihitxiapi()
	{
		base.gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.hit;
		// Rewinds beiji_tiao, the same clip that Houzihitfukong rewinds.
		if (this.state == Hero_Hit.hitxiapi)
		{
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
		}
		this.state = Hero_Hit.hitxiapi;
	}

	
	/// <summary>
	/// Sets no clip time, so hitdazhao starts from wherever its clip currently stands.
	/// </summary>
	public void Houzihitdazhao()
	{
		base.gameObject.GetComponent<JiankeAnimation>().state = JiankeAnimation.Hero_State.hit;
		this.state = Hero_Hit.hitdazhao;
	}
}
