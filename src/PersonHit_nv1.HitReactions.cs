/*
 * Hit reactions for a character. Each public method puts PersonAnimation_nv1 into its hit state
 * and sets this component's own hit state. If that same reaction is already active, it also
 * rewinds the matching clip so a repeated hit replays from the start. Hits on an object that
 * carries caozuo_nv1 also increase the shared counter zhuangtai.pingjia_shouji. zhanbai3 plays a
 * clip each frame and returns both states to hit0 and idle near the clip's end.
 */
using UnityEngine;

public partial class PersonHit_nv1 : MonoBehaviour
{
	private void zhanbai3()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("zhanbai_3", 0.2f);
		// Pushes down by deltaTime times 8 each frame (about -0.133 at 60 fps) and zeroes forward
		// movement while the clip plays.
		base.GetComponent<PersonAnimation_nv1>().movey = -Time.deltaTime * 8f;
		base.GetComponent<PersonAnimation_nv1>().movez = 0f;
		// Ends 0.2 plus fps.ccyanchi before the clip length: for a 1.5 s clip and ccyanchi 0.1,
		// the switch happens once time passes 1.2.
		if (base.gameObject.GetComponent<Animation>()["zhanbai_3"].time > base.gameObject.GetComponent<Animation>()["zhanbai_3"].length - 0.2f - fps.ccyanchi)
		{
			this.state = PersonHit_nv1.Hero_Hit.hit0;
			base.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.idle;
		}
	}

	public void Personhit1()
	{
		base.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.hit;
		// The clip time is reset only on a repeat of the same reaction.
		if (this.state == PersonHit_nv1.Hero_Hit.hit1)
		{
			base.gameObject.GetComponent<Animation>()["putongshouji"].time = 0f;
		}
		this.state = PersonHit_nv1.Hero_Hit.hit1;
		if (base.gameObject.GetComponent<caozuo_nv1>())
		{
			zhuangtai.pingjia_shouji++;
		}
	}

	public void Personhit2_kong()
	{
		base.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.hit;
		if (this.state == PersonHit_nv1.Hero_Hit.hit2)
		{
			base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time = 0f;
		}
		this.state = PersonHit_nv1.Hero_Hit.hit2;
		if (base.gameObject.GetComponent<caozuo_nv1>())
		{
			zhuangtai.pingjia_shouji++;
		}
	}

	public void Personhit2_di()
	{
		base.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.hit;
		if (this.state == PersonHit_nv1.Hero_Hit.hit3)
		{
			base.gameObject.GetComponent<Animation>()["shouzhongji"].time = 0f;
		}
		this.state = PersonHit_nv1.Hero_Hit.hit3;
		if (base.gameObject.GetComponent<caozuo_nv1>())
		{
			zhuangtai.pingjia_shouji++;
		}
	}

	public void Personhit4()
	{
		base.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.hit;
		if (this.state == PersonHit_nv1.Hero_Hit.hit4)
		{
			base.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].time = 0f;
		}
		this.state = PersonHit_nv1.Hero_Hit.hit4;
		if (base.gameObject.GetComponent<caozuo_nv1>())
		{
			zhuangtai.pingjia_shouji++;
		}
	}

	/// <summary>
	/// Unlike the hit handlers, this neither rewinds a clip nor touches the shared counter.
	/// </summary>
	public void Persondie()
	{
		base.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.hit;
		this.state = PersonHit_nv1.Hero_Hit.die;
	}

	/// <summary>
	/// Neither defence reaction increases zhuangtai.pingjia_shouji.
	/// </summary>
	public void Personptfangyu()
	{
		base.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.hit;
		if (this.state == PersonHit_nv1.Hero_Hit.putongfangyu)
		{
			base.gameObject.GetComponent<Animation>()["fangyu-shouji"].time = 0f;
		}
		this.state = PersonHit_nv1.Hero_Hit.putongfangyu;
	}

	public void Personzjfangyu()
	{
		base.gameObject.GetComponent<PersonAnimation_nv1>().state = PersonAnimation_nv1.Hero_State.hit;
		if (this.state == PersonHit_nv1.Hero_Hit.zhongjifangyu)
		{
			base.gameObject.GetComponent<Animation>()["fangyu-shouzhongji"].time = 0f;
		}
		this.state = PersonHit_nv1.Hero_Hit.zhongjifangyu;
	}
}
