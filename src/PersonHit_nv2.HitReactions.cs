/*
 * Switches this character into a hit reaction when it takes a hit, guards or dies. Each public
 * entry point puts the PersonAnimation_nv2 component into its hit state and records which reaction
 * applies in the shared state field. zhanbai3 plays the zhanbai_3 clip, sinking the character each
 * call, and hands control back to idle once the clip nears its end.
 */
using UnityEngine;

public partial class PersonHit_nv2 : MonoBehaviour
{

	/// <summary>
	/// Meant to run every frame: movey is scaled by Time.deltaTime, so the sink speed does not
	/// depend on frame rate.
	/// </summary>
	private void zhanbai3()
	{
		gameObject.GetComponent<Animation>().CrossFade("zhanbai_3", 0.2f);
		GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 8f;
		GetComponent<PersonAnimation_nv2>().movez = 0f;
		// The reaction ends early by 0.3 plus fps.ccyanchi; with a 1.0 s clip and ccyanchi 0.1, it
		// finishes once time passes 0.6.
		if (gameObject.GetComponent<Animation>()["zhanbai_3"].time > gameObject.GetComponent<Animation>()["zhanbai_3"].length - 0.3f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
		}
	}

	public void Personhit1()
	{
		gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.hit;
		// A repeat hit of the same kind rewinds the clip to its start. Without this, the clip
		// would keep playing from where it was.
		if (state == Hero_Hit.hit1)
		{
			gameObject.GetComponent<Animation>()["putongshouji"].time = 0f;
		}
		state = Hero_Hit.hit1;
		// The hit counter rises only for objects that carry caozuo_nv2.
		if (gameObject.GetComponent<caozuo_nv2>())
		{
			zhuangtai.pingjia_shouji++;
		}
	}

	public void Personhit2_kong()
	{
		gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.hit;
		if (state == Hero_Hit.hit2)
		{
			gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time = 0f;
		}
		state = Hero_Hit.hit2;
		if (gameObject.GetComponent<caozuo_nv2>())
		{
			zhuangtai.pingjia_shouji++;
		}
	}

	public void Personhit2_di()
	{
		gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.hit;
		if (state == Hero_Hit.hit3)
		{
			gameObject.GetComponent<Animation>()["shouzhongji"].time = 0f;
		}
		state = Hero_Hit.hit3;
		if (gameObject.GetComponent<caozuo_nv2>())
		{
			zhuangtai.pingjia_shouji++;
		}
	}

	public void Personhit4()
	{
		gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.hit;
		if (state == Hero_Hit.hit4)
		{
			gameObject.GetComponent<Animation>()["kongzhongshouji"].time = 0f;
		}
		state = Hero_Hit.hit4;
		if (gameObject.GetComponent<caozuo_nv2>())
		{
			zhuangtai.pingjia_shouji++;
		}
	}

	public void Persondie()
	{
		gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.hit;
		// Unlike the other entry points, no clip is rewound here.
		state = Hero_Hit.die;
	}

	public void Personptfangyu()
	{
		gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.hit;
		// Blocked hits rewind their clip like the others but never add to the hit counter.
		if (state == Hero_Hit.putongfangyu)
		{
			gameObject.GetComponent<Animation>()["fangyu-shouji"].time = 0f;
		}
		state = Hero_Hit.putongfangyu;
	}

	public void Personzjfangyu()
	{
		gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.hit;
		if (state == Hero_Hit.zhongjifangyu)
		{
			gameObject.GetComponent<Animation>()["fangyu-shouzhongji"].time = 0f;
		}
		state = Hero_Hit.zhongjifangyu;
	}

}
