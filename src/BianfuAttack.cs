/*
 * Each physics step, when the sibling BianfuAnimation reports its attack state, the value of
 * `state` picks one routine to run. That routine cross-fades its clip, sets the clip's speed,
 * writes per-step movez and movey into BianfuAnimation, and opens or closes the BoxCollider on
 * `wuqi` in time windows of the clip. Near the clip end, most routines put BianfuAnimation back to
 * idle; attack4 instead chains into attack5, and paqiang1 replays until its counter reaches five,
 * then moves to paqiang2. Every component is fetched with GetComponent on each use, so the
 * GameObject must carry Animation and BianfuAnimation, plus BianfuCaozuo and CharacterController
 * for the paqiang and tiaoyue routines.
 */
using UnityEngine;

public class BianfuAttack : MonoBehaviour
{
	private void Start()
	{
		this.state = BianfuAttack.Hero_Attack.attack1;
		// ClampForever holds the last frame instead of looping or stopping, so the "time > length
		// - 0.1 - fps.ccyanchi" end checks below can be reached, and a clip replays only when its
		// time is set back explicitly, as paqiang1 does.
		base.gameObject.GetComponent<Animation>().wrapMode = WrapMode.ClampForever;
	}

	private void FixedUpdate()
	{
		// Whenever BianfuAnimation has left the attack state, the weapon box is shrunk to 1 x 1.5
		// x 1 and disabled, so no hit window stays open after an attack is interrupted or
		// finished.
		if (base.gameObject.GetComponent<BianfuAnimation>().state != BianfuAnimation.Hero_State.attack)
		{
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1.5f, 1f);
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
		}
		// In the hit state, and while bingdongtime equals exactly 0.1, no attack routine runs this
		// step, so the clip speed and movez/movey keep whatever was last written.
		if (base.gameObject.GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.hit)
		{
			return;
		}
		if (base.gameObject.GetComponent<BianfuAnimation>().bingdongtime == 0.1f)
		{
			return;
		}
		this.AttackUpdate();
	}

	private void AttackUpdate()
	{
		// The selected routine stays selected until `state` is set again; within this class only
		// attack4 and paqiang1 change it, so whoever puts BianfuAnimation into attack is expected
		// to set `state` first.
		if (base.gameObject.GetComponent<BianfuAnimation>().state == BianfuAnimation.Hero_State.attack)
		{
			switch (this.state)
			{
			case BianfuAttack.Hero_Attack.attack1:
				this.attack1();
				break;
			case BianfuAttack.Hero_Attack.attack2:
				this.attack2();
				break;
			case BianfuAttack.Hero_Attack.attack3:
				this.attack3();
				break;
			case BianfuAttack.Hero_Attack.attack4:
				this.attack4();
				break;
			case BianfuAttack.Hero_Attack.attack5:
				this.attack5();
				break;
			case BianfuAttack.Hero_Attack.attack6:
				this.attack6();
				break;
			case BianfuAttack.Hero_Attack.fangyu:
				this.fangyu();
				break;
			case BianfuAttack.Hero_Attack.paqiang1:
				this.paqiang1();
				break;
			case BianfuAttack.Hero_Attack.paqiang2:
				this.paqiang2();
				break;
			case BianfuAttack.Hero_Attack.tiaoyue:
				this.tiaoyue();
				break;
			}
		}
	}

	private void attack1()
	{
		// Speed is 1.5 before 1.6 s of clip time and 1.1 after, each scaled by bingdongtime and
		// zhuangtai.shijianzanting; with both at 1 the first part plays at 1.5x, and if either is
		// 0 the clip stops advancing and the end check is never reached.
		base.gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji01"].time < 2.2f)
		{
			base.GetComponent<BianfuAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["gongji01"].time < 1.6f)
		{
			base.gameObject.GetComponent<Animation>()["gongji01"].speed = 1.5f * base.gameObject.GetComponent<BianfuAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["gongji01"].speed = 1.1f * base.gameObject.GetComponent<BianfuAnimation>().bingdongtime * zhuangtai.shijianzanting;
		}
		base.GetComponent<BianfuAnimation>().movez = 0f;
		base.GetComponent<BianfuAnimation>().movey = -Time.deltaTime * 0f;
		// With a clip length of 2.0 and fps.ccyanchi of 0, this ends the attack once time passes
		// 1.9.
		if (base.gameObject.GetComponent<Animation>()["gongji01"].time > base.gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f - fps.ccyanchi)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			base.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.idle;
		}
	}

	private void attack2()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
		// Unlike attack1, the speed is constant for the whole clip, and the end check does not
		// touch the weapon collider.
		base.gameObject.GetComponent<Animation>()["gongji01"].speed = 1f * base.gameObject.GetComponent<BianfuAnimation>().bingdongtime * zhuangtai.shijianzanting;
		if (base.gameObject.GetComponent<Animation>()["gongji01"].time < 2.2f)
		{
			base.GetComponent<BianfuAnimation>().zhuan();
		}
		base.GetComponent<BianfuAnimation>().movey = -Time.deltaTime * 0f;
		base.GetComponent<BianfuAnimation>().movez = 0f;
		if (base.gameObject.GetComponent<Animation>()["gongji01"].time > base.gameObject.GetComponent<Animation>()["gongji01"].length - 0.1f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.idle;
		}
	}

	private void attack3()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
		// zibaotime grows by the step time on every step spent in attack3 and is not reset
		// anywhere in this class.
		this.zibaotime += Time.deltaTime;
		base.GetComponent<BianfuAnimation>().zhuan();
		// The speed is 1.35 before 9.5 s and 0.9 after, scaled only by bingdongtime, not by
		// zhuangtai.shijianzanting.
		if (base.gameObject.GetComponent<Animation>()["gongji02"].time < 9.5f)
		{
			base.gameObject.GetComponent<Animation>()["gongji02"].speed = 1.35f * base.gameObject.GetComponent<BianfuAnimation>().bingdongtime;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["gongji02"].speed = 0.9f * base.gameObject.GetComponent<BianfuAnimation>().bingdongtime;
		}
		// Inside FixedUpdate, Time.deltaTime returns the fixed step, so with a 0.02 s step the
		// forward push between 3.35 s and 9.5 s is 0.12 per step.
		if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 3.35f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 9.5f)
		{
			base.GetComponent<BianfuAnimation>().movez = Time.deltaTime * 6f;
		}
		else
		{
			base.GetComponent<BianfuAnimation>().movez = 0f;
		}
		base.GetComponent<BianfuAnimation>().movey = -Time.deltaTime * 0f;
		if (base.gameObject.GetComponent<Animation>()["gongji02"].time > base.gameObject.GetComponent<Animation>()["gongji02"].length - 0.1f - fps.ccyanchi)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			base.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.idle;
		}
	}

	private void attack4()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji04", 0.2f);
		// Facing is updated only during the first 0.4 s, so the character turns during wind-up and
		// then keeps its heading; that opening part also plays slower, at 0.7 against 0.9.
		if (base.gameObject.GetComponent<Animation>()["gongji04"].time < 0.4f)
		{
			base.GetComponent<BianfuAnimation>().zhuan();
			base.gameObject.GetComponent<Animation>()["gongji04"].speed = 0.7f * base.gameObject.GetComponent<BianfuAnimation>().bingdongtime;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["gongji04"].speed = 0.9f * base.gameObject.GetComponent<BianfuAnimation>().bingdongtime;
		}
		// There are two forward lunges: 12 per second from 0.45 to 0.65 s, then 3 per second from
		// 0.75 to 0.95 s; outside these windows movez is zero.
		if (base.gameObject.GetComponent<Animation>()["gongji04"].time > 0.45f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 0.65f)
		{
			base.GetComponent<BianfuAnimation>().movez = Time.deltaTime * 12f;
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji04"].time > 0.75f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 0.95f)
		{
			base.GetComponent<BianfuAnimation>().movez = Time.deltaTime * 3f;
		}
		else
		{
			base.GetComponent<BianfuAnimation>().movez = 0f;
		}
		base.GetComponent<BianfuAnimation>().movey = -Time.deltaTime * 5f;
		// At the end, only `state` changes; BianfuAnimation stays in attack, so the next step runs
		// attack5 directly as a follow-up.
		if (base.gameObject.GetComponent<Animation>()["gongji04"].time > base.gameObject.GetComponent<Animation>()["gongji04"].length - 0.1f - fps.ccyanchi)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.state = BianfuAttack.Hero_Attack.attack5;
		}
		// The hit box is on from 0.45 to 0.65 s and from 0.79 to 0.95 s at size 1.7 x 1 x 1.
		// Because this block runs after the end check, it also decides the collider on the final
		// step.
		if ((base.gameObject.GetComponent<Animation>()["gongji04"].time > 0.45f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 0.65f) || (base.gameObject.GetComponent<Animation>()["gongji04"].time > 0.79f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 0.95f))
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.7f, 1f, 1f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
		}
	}

	private void attack5()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji05", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji05"].time < 0.3f)
		{
			base.GetComponent<BianfuAnimation>().zhuan();
		}
		base.gameObject.GetComponent<Animation>()["gongji05"].speed = 1f * base.gameObject.GetComponent<BianfuAnimation>().bingdongtime;
		// The lunge window, 0.35 to 0.6 s, starts before the hit window, 0.45 to 0.65 s, so
		// movement begins slightly before damage can land.
		if (base.gameObject.GetComponent<Animation>()["gongji05"].time > 0.35f && base.gameObject.GetComponent<Animation>()["gongji05"].time < 0.6f)
		{
			base.GetComponent<BianfuAnimation>().movez = Time.deltaTime * 14f;
		}
		else
		{
			base.GetComponent<BianfuAnimation>().movez = 0f;
		}
		base.GetComponent<BianfuAnimation>().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation>()["gongji05"].time > base.gameObject.GetComponent<Animation>()["gongji05"].length - 0.1f - fps.ccyanchi)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			base.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.idle;
		}
		// The size is 1.8 x 1 x 1 in both branches; only the enabled flag depends on the window.
		if (base.gameObject.GetComponent<Animation>()["gongji05"].time > 0.45f && base.gameObject.GetComponent<Animation>()["gongji05"].time < 0.65f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
		}
	}

	private void attack6()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji06", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji06"].time < 0.3f)
		{
			base.GetComponent<BianfuAnimation>().zhuan();
			base.gameObject.GetComponent<Animation>()["gongji06"].speed = 0.7f * base.gameObject.GetComponent<BianfuAnimation>().bingdongtime;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["gongji06"].speed = 1f * base.gameObject.GetComponent<BianfuAnimation>().bingdongtime;
		}
		// In this short window, 0.3 to 0.45 s, the push is 54 per second, which is 1.08 per step
		// at a 0.02 s fixed step. The hit box is open for the same window.
		if (base.gameObject.GetComponent<Animation>()["gongji06"].time > 0.3f && base.gameObject.GetComponent<Animation>()["gongji06"].time < 0.45f)
		{
			base.GetComponent<BianfuAnimation>().movez = Time.deltaTime * 54f;
		}
		else
		{
			base.GetComponent<BianfuAnimation>().movez = 0f;
		}
		base.GetComponent<BianfuAnimation>().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation>()["gongji06"].time > base.gameObject.GetComponent<Animation>()["gongji06"].length - 0.1f - fps.ccyanchi)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			base.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.idle;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji06"].time > 0.3f && base.gameObject.GetComponent<Animation>()["gongji06"].time < 0.45f)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = true;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
		}
		else
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
		}
	}

	private void fangyu()
	{
		// The weapon collider is disabled on every step, including the last, so this routine never
		// hits anything.
		base.gameObject.GetComponent<Animation>().CrossFade("fangyu_xunhuan", 0.2f);
		base.gameObject.GetComponent<Animation>()["fangyu_xunhuan"].speed = 1f * base.gameObject.GetComponent<BianfuAnimation>().bingdongtime;
		base.GetComponent<BianfuAnimation>().movez = 0f;
		base.GetComponent<BianfuAnimation>().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation>()["fangyu_xunhuan"].time > base.gameObject.GetComponent<Animation>()["fangyu_xunhuan"].length - 0.1f - fps.ccyanchi)
		{
			this.wuqi.GetComponent<BoxCollider>().enabled = false;
			base.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.idle;
		}
		this.wuqi.GetComponent<BoxCollider>().enabled = false;
		this.wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
	}

	private void paqiang1()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("paqiang", 0.2f);
		// The positive movey lifts the character at 2.5 per second while the clip plays, with no
		// forward motion.
		base.GetComponent<BianfuAnimation>().movey = Time.deltaTime * 2.5f;
		base.GetComponent<BianfuAnimation>().movez = 0f;
		if (base.gameObject.GetComponent<Animation>()["paqiang"].time > base.gameObject.GetComponent<Animation>()["paqiang"].length - 0.1f - fps.ccyanchi)
		{
			// Starting from 0, the first four finishes rewind the clip and the fifth switches to
			// paqiang2. paqiangnum is not reset here, so a later return to paqiang1 moves on after
			// its first pass.
			this.paqiangnum += 1f;
			if (this.paqiangnum < 5f)
			{
				base.gameObject.GetComponent<Animation>()["paqiang"].time = 0f;
			}
			else
			{
				// kaichangover on BianfuCaozuo is set to true here and again when paqiang2 or
				// tiaoyue finishes.
				base.gameObject.GetComponent<BianfuCaozuo>().kaichangover = true;
				this.state = BianfuAttack.Hero_Attack.paqiang2;
			}
		}
	}

	private void paqiang2()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("pajinqu", 0.1f);
		// The speed is fixed at 1 and ignores bingdongtime, so this clip plays the same regardless
		// of that factor.
		base.gameObject.GetComponent<Animation>()["pajinqu"].speed = 1f;
		// The phases are: a slow rise until 0.5 s, a strong up-and-forward push to 0.7 s, a weaker
		// one to 0.8 s, then falling at 15 per second until the CharacterController is grounded. A
		// time of exactly 0, 0.5 or 0.7 skips the timed phases and uses the fall or grounded
		// branch.
		if (base.gameObject.GetComponent<Animation>()["pajinqu"].time > 0f && base.gameObject.GetComponent<Animation>()["pajinqu"].time < 0.5f)
		{
			base.GetComponent<BianfuAnimation>().movez = 0f;
			base.GetComponent<BianfuAnimation>().movey = Time.deltaTime * 1f;
		}
		else if (base.gameObject.GetComponent<Animation>()["pajinqu"].time > 0.5f && base.gameObject.GetComponent<Animation>()["pajinqu"].time < 0.7f)
		{
			base.GetComponent<BianfuAnimation>().movez = Time.deltaTime * 10f;
			base.GetComponent<BianfuAnimation>().movey = Time.deltaTime * 15f;
		}
		else if (base.gameObject.GetComponent<Animation>()["pajinqu"].time > 0.7f && base.gameObject.GetComponent<Animation>()["pajinqu"].time < 0.8f)
		{
			base.GetComponent<BianfuAnimation>().movez = Time.deltaTime * 5f;
			base.GetComponent<BianfuAnimation>().movey = Time.deltaTime * 8f;
		}
		else if (!base.gameObject.GetComponent<CharacterController>().isGrounded)
		{
			base.GetComponent<BianfuAnimation>().movey = -Time.deltaTime * 15f;
			base.GetComponent<BianfuAnimation>().movez = Time.deltaTime * 3f;
		}
		else
		{
			base.GetComponent<BianfuAnimation>().movey = 0f;
			base.GetComponent<BianfuAnimation>().movez = 0f;
		}
		// Finishing sets kaichangover and returns BianfuAnimation to idle, but leaves `state` at
		// paqiang2.
		if (base.gameObject.GetComponent<Animation>()["pajinqu"].time > base.gameObject.GetComponent<Animation>()["pajinqu"].length - 0.1f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<BianfuCaozuo>().kaichangover = true;
			base.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.idle;
		}
	}

	private void tiaoyue()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("tiaoyue", 0.2f);
		// Speed 0.1 during the first 0.1 s of clip time stretches that crouch to about one real
		// second before the jump plays at normal speed; neither speed uses bingdongtime.
		if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
		{
			base.gameObject.GetComponent<Animation>()["tiaoyue"].speed = 0.1f;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["tiaoyue"].speed = 1f;
		}
		// The jump arc runs in 0.1 s slices. Upward speed falls from 8 to 6, 3 and 2 before
		// turning to -6 and -12, while forward speed eases from 12 to 4. After 0.7 s the character
		// falls at 32 per second until grounded, or stops once grounded.
		if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0f && base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
		{
			base.GetComponent<BianfuAnimation>().movez = 0f;
			base.GetComponent<BianfuAnimation>().movey = 0f;
		}
		else if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.1f && base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.2f)
		{
			base.GetComponent<BianfuAnimation>().movez = Time.deltaTime * 12f;
			base.GetComponent<BianfuAnimation>().movey = Time.deltaTime * 8f;
		}
		else if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.2f && base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.3f)
		{
			base.GetComponent<BianfuAnimation>().movez = Time.deltaTime * 8f;
			base.GetComponent<BianfuAnimation>().movey = Time.deltaTime * 6f;
		}
		else if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.3f && base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.4f)
		{
			base.GetComponent<BianfuAnimation>().movez = Time.deltaTime * 6f;
			base.GetComponent<BianfuAnimation>().movey = Time.deltaTime * 3f;
		}
		else if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.4f && base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.5f)
		{
			base.GetComponent<BianfuAnimation>().movez = Time.deltaTime * 4f;
			base.GetComponent<BianfuAnimation>().movey = Time.deltaTime * 2f;
		}
		else if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.5f && base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.6f)
		{
			base.GetComponent<BianfuAnimation>().movez = Time.deltaTime * 4f;
			base.GetComponent<BianfuAnimation>().movey = -Time.deltaTime * 6f;
		}
		else if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.6f && base.gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.7f)
		{
			base.GetComponent<BianfuAnimation>().movez = Time.deltaTime * 4f;
			base.GetComponent<BianfuAnimation>().movey = -Time.deltaTime * 12f;
		}
		else if (!base.gameObject.GetComponent<CharacterController>().isGrounded)
		{
			base.GetComponent<BianfuAnimation>().movey = -Time.deltaTime * 32f;
			base.GetComponent<BianfuAnimation>().movez = Time.deltaTime * 2f;
		}
		else
		{
			base.GetComponent<BianfuAnimation>().movey = 0f;
			base.GetComponent<BianfuAnimation>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["tiaoyue"].time > base.gameObject.GetComponent<Animation>()["tiaoyue"].length - 0.1f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<BianfuCaozuo>().kaichangover = true;
			base.gameObject.GetComponent<BianfuAnimation>().state = BianfuAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Set to attack1 in Start and read by AttackUpdate on every attack step; as a public field it
	/// can also be assigned from outside this class.
	/// </summary>
	public BianfuAttack.Hero_Attack state;

	/// <summary>
	/// The object whose BoxCollider serves as the weapon hit box; each routine toggles it and
	/// resizes it between 1.7 and 1.8 in x.
	/// </summary>
	public GameObject wuqi;

	public float zibaotime;

	/// <summary>
	/// Counts completed paqiang1 passes; it is a float and is compared against 5.
	/// </summary>
	public float paqiangnum;

	/// <summary>
	/// Unity stores enum fields by their integer value, so reordering these members changes which
	/// routine a saved `state` value selects.
	/// </summary>
	public enum Hero_Attack
	{
		attack1,
		attack2,
		attack3,
		attack4,
		attack5,
		attack6,
		fangyu,
		paqiang1,
		paqiang2,
		tiaoyue
	}
}
