/*
 * Each public method applies one kind of hit reaction by marking the ShouweiAnimation component as
 * hit and recording which variant was received in this.state. Some methods also move the playhead
 * of that variant's Animation clip. The previous value of this.state decides whether a repeated
 * hit of the same kind replays its clip from the start.
 */
using UnityEngine;

public partial class ShouweiHit : MonoBehaviour
{
	public void Houzihit1()
	{
		base.gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.hit;
		// Sets the clip time to 0.15 on every call, whatever the previous state, so this clip is
		// entered past its first 0.15 seconds.
		base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.15f;
		this.state = ShouweiHit.Hero_Hit.hit1;
	}

	public void Houzihit2()
	{
		base.gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.hit;
		base.gameObject.GetComponent<Animation>()["beiji02"].time = 0.15f;
		this.state = ShouweiHit.Hero_Hit.hit2;
	}

	public void Houzihit3()
	{
		base.gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.hit;
		// A clip is rewound only when the same variant hits again. A different prior variant
		// leaves this clip's time as it is.
		if (this.state == ShouweiHit.Hero_Hit.hit3)
		{
			base.gameObject.GetComponent<Animation>()["beiji03"].time = 0f;
		}
		this.state = ShouweiHit.Hero_Hit.hit3;
	}

	public void Houzihit10()
	{
		base.gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.hit;
		if (this.state == ShouweiHit.Hero_Hit.hit10)
		{
			base.gameObject.GetComponent<Animation>()["beiji10"].time = 0f;
		}
		this.state = ShouweiHit.Hero_Hit.hit10;
	}

	public void Houzihitfukong()
	{
		base.gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.hit;
		if (this.state == ShouweiHit.Hero_Hit.hitfukong)
		{
			// Houzihitxiapi also uses the beiji_tiao clip, but it checks its own hitxiapi value.
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
		}
		this.state = ShouweiHit.Hero_Hit.hitfukong;
	}

	public void Houzihit6()
	{
		base.gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.hit;
		if (this.state == ShouweiHit.Hero_Hit.hit6)
		{
			base.gameObject.GetComponent<Animation>()["beiji06"].time = 0f;
		}
		this.state = ShouweiHit.Hero_Hit.hit6;
	}

	public void Houzihit7()
	{
		base.gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.hit;
		if (this.state == ShouweiHit.Hero_Hit.hit7)
		{
			base.gameObject.GetComponent<Animation>()["beiji07"].time = 0f;
		}
		this.state = ShouweiHit.Hero_Hit.hit7;
	}

	public void Houzihitxiapi()
	{
		base.gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.hit;
		if (this.state == ShouweiHit.Hero_Hit.hitxiapi)
		{
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
		}
		this.state = ShouweiHit.Hero_Hit.hitxiapi;
	}

	public void Houzihitdazhao()
	{
		base.gameObject.GetComponent<ShouweiAnimation>().state = ShouweiAnimation.Hero_State.hit;
		// Changes no clip time, unlike the other methods.
		this.state = ShouweiHit.Hero_Hit.hitdazhao;
	}
}
