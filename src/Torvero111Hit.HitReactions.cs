/*
 * Each public method puts the character into one hit reaction. It sets the TorveroAnimation state
 * to hit, records the hit variant in this class's state field, and plays hit sounds through
 * shouji_muiscpeiyin on shoujiyinxiaopeiyin. Most variants rewind their clip only when the same
 * variant is already current, so a repeated hit replays the clip from its start.
 */
using UnityEngine;

public partial class Torvero111Hit : MonoBehaviour
{
	//普通受击2
	public void Houzihit2()
	{
		gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;


		// Unlike the other variants, this sets beiji02 to 0.15 seconds on every call, whatever the
		// previous state was.
		gameObject.GetComponent<Animation>()["beiji02"].time = 0.15f;
		state = Hero_Hit.hit2;

		// The integer Random.Range excludes 100, so only rolls 61 to 99 pass. That gives a 39 in
		// 100 chance of a third sound call on top of the two fixed ones.
		if(Random.Range(0,100) > 60)
		{
			shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
		}
		shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
		shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
	}

	//普通受击3
	public void Houzihit3()
	{
		gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;
		// State is compared before it is overwritten. A second hit3 in a row rewinds beiji03,
		// while coming from another variant leaves the clip time alone.
		if(Torvero111Hit.Hero_Hit.hit3 == state)
		{
			gameObject.GetComponent<Animation>()["beiji03"].time = 0f;
		}
		state = Hero_Hit.hit3;

		if(Random.Range(0,100) > 60)
		{
			shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();

		}
		shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
		shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
	}

	//普通受击10（死亡）
	public void Houzihit10()
	{
		gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;
		if(Torvero111Hit.Hero_Hit.hit10 == state)
		{
			gameObject.GetComponent<Animation>()["beiji10"].time = 0f;
		}

		state = Hero_Hit.hit10;
		// The death hit skips the random roll and always makes three sound calls.
		shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
		shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
		shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();

	}

	//受击浮空
	public void Houzihitfukong()
	{
		gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;
		// The airborne hit makes only the 39 in 100 chance sound call, with no fixed calls.
		if(Torvero111Hit.Hero_Hit.hitfukong == state)
		{
			gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
		}

		state = Hero_Hit.hitfukong;
		if(Random.Range(0,100) > 60)
		{
			shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
		}
	}

	//大力里德击飞->倒地
	public void Houzihit6()
	{
		gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;
		if(Torvero111Hit.Hero_Hit.hit6 == state)
		{
			gameObject.GetComponent<Animation>()["beiji06"].time = 0f;
		}
		state = Hero_Hit.hit6;
		if(Random.Range(0,100) > 60)
		{
			shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();

		}
		shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
		shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
	}
	//里德击飞
	public void Houzihit7()
	{
		gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;
		if(Torvero111Hit.Hero_Hit.hit7 == state)
		{
			gameObject.GetComponent<Animation>()["beiji07"].time = 0f;
		}
		state = Hero_Hit.hit7;
		if(Random.Range(0,100) > 60)
		{
			shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
		}
		shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
		shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
	}
	//受击下砸
	public void Houzihitxiapi()
	{
		gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;
		if(Torvero111Hit.Hero_Hit.hitxiapi == state)
		{
			// This reuses the beiji_tiao clip from hitfukong but only checks for hitxiapi. Going
			// from hitfukong to hitxiapi therefore does not rewind the clip.
			gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
		}

		state = Hero_Hit.hitxiapi;
		if(Random.Range(0,100) > 60)
		{
			shoujiyinxiaopeiyin.GetComponent<shouji_muiscpeiyin>().shoujiyinxiao();
		}
	}
	//受击大招
	public void Houzihitdazhao()
	{
		gameObject.GetComponent<TorveroAnimation>().state = TorveroAnimation.Hero_State.hit;

		// The ultimate hit changes only the two states, with no clip rewind and no sound.
		state = Hero_Hit.hitdazhao;
	}
}
