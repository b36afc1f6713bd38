/*
 * Plays one fighter's attack moves step by step, reading and writing the move state and motion
 * fields of the XuanniAnimation component on the same object. Each FixedUpdate first fixes up body
 * mesh visibility and then, while that component reports attack, dispatches on the Hero_Attack
 * value in state to one move method. A move method cross-fades its clip, turns the fighter through
 * zhuan during an early window, writes per-step movey/movez offsets chosen by clip time, and sets
 * the animation state back to idle near the clip's end. The two aerial dodges pick a follow-up
 * move themselves from the distance to XuanniCaozuo's target and zhuangtai.hard, and the grab
 * moves share xirennum and the two grab objects.
 */
using System;
using UnityEngine;

public class XuanniAttack : MonoBehaviour
{
	/// <summary>
	/// Makes attack1 the move played the first time the animation state turns to attack, unless
	/// state is set to another move first.
	/// </summary>
	private void Start()
	{
		this.state = XuanniAttack.Hero_Attack.attack1;
	}

	/// <summary>
	/// A hit takes priority. It shows every body mesh, hides both grab objects and skips
	/// AttackUpdate, so an interrupted move never reaches its own end-of-clip cleanup.
	/// </summary>
	private void FixedUpdate()
	{
		if (base.gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.hit)
		{
			for (int i = 0; i < this.body.Length; i++)
			{
				this.body[i].GetComponent<SkinnedMeshRenderer>().enabled = true;
			}
			this.zhuarentarget.SetActive(false);
			this.zhuarenfeng.SetActive(false);
		}
		else
		{
			if (base.gameObject.GetComponent<XuanniAnimation>().state != XuanniAnimation.Hero_State.attack)
			{
				for (int j = 0; j < this.body.Length; j++)
				{
					this.body[j].GetComponent<SkinnedMeshRenderer>().enabled = true;
				}
			}
			if (base.gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack)
			{
				// Only houkongfan is exempt, because it hides the meshes itself between 0.2 and
				// 0.7 seconds. Other moves, qiankongfan included, run after this loop in the same
				// step, so they can still hide the meshes again.
				if (this.state != XuanniAttack.Hero_Attack.houkongfan)
				{
					for (int k = 0; k < this.body.Length; k++)
					{
						this.body[k].GetComponent<SkinnedMeshRenderer>().enabled = true;
					}
				}
			}
			this.AttackUpdate();
		}
	}

	/// <summary>
	/// Runs one step of the current move. Each move method is called once per fixed step while the
	/// animation state stays attack, and a move ends only when its method sets that state to
	/// something else.
	/// </summary>
	private void AttackUpdate()
	{
		if (base.gameObject.GetComponent<XuanniAnimation>().state == XuanniAnimation.Hero_State.attack)
		{
			switch (this.state)
			{
			case XuanniAttack.Hero_Attack.attack1:
				this.attack1();
				break;
			case XuanniAttack.Hero_Attack.attack2:
				this.attack2();
				break;
			case XuanniAttack.Hero_Attack.attack3:
				this.attack3();
				break;
			case XuanniAttack.Hero_Attack.attack4:
				this.attack4();
				break;
			case XuanniAttack.Hero_Attack.attack5:
				this.attack5();
				break;
			case XuanniAttack.Hero_Attack.fangyu:
				this.fangyu();
				break;
			case XuanniAttack.Hero_Attack.houkongfan:
				this.houkongfan();
				break;
			case XuanniAttack.Hero_Attack.qiankongfan:
				this.qiankongfan();
				break;
			case XuanniAttack.Hero_Attack.dazhao:
				this.dazhao();
				break;
			case XuanniAttack.Hero_Attack.xiren1:
				this.xiren1();
				break;
			case XuanniAttack.Hero_Attack.xiren2:
				this.xiren2();
				break;
			case XuanniAttack.Hero_Attack.xiren3:
				this.xiren3();
				break;
			}
		}
	}

	/// <summary>
	/// Time.deltaTime inside FixedUpdate is the fixed step, so each window sets a per-step offset.
	/// For example, with a 0.02 step, the 1.1–1.3 second window gives movez = -0.2 per step, about
	/// ten steps, so roughly 2 units in total.
	/// </summary>
	private void attack1()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji01", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji01"].time < 1f)
		{
			base.GetComponent<XuanniAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 0.5f)
		{
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 1.1f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 1.3f)
		{
			base.GetComponent<XuanniAnimation>().movey = Time.deltaTime * 1f;
			base.GetComponent<XuanniAnimation>().movez = -Time.deltaTime * 10f;
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 1.3f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 1.5f)
		{
			base.GetComponent<XuanniAnimation>().movey = Time.deltaTime * 0.5f;
			base.GetComponent<XuanniAnimation>().movez = -Time.deltaTime * 2f;
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji01"].time > 1.5f && base.gameObject.GetComponent<Animation>()["gongji01"].time < 1.8f)
		{
			base.GetComponent<XuanniAnimation>().movey = Time.deltaTime * 0.2f;
			base.GetComponent<XuanniAnimation>().movez = -Time.deltaTime * 1f;
		}
		else
		{
			base.GetComponent<XuanniAnimation>().movez = 0f;
			base.GetComponent<XuanniAnimation>().movey = 0f;
		}
		// The move ends slightly before the clip does, and a larger fps.ccyanchi ends it earlier.
		// For example, with a clip length of 2.0 and ccyanchi of 0, idle is set once time passes
		// 1.85. Motion is zeroed here so that no leftover push carries into idle.
		if (base.gameObject.GetComponent<Animation>()["gongji01"].time > base.gameObject.GetComponent<Animation>()["gongji01"].length - 0.15f - fps.ccyanchi)
		{
			base.GetComponent<XuanniAnimation>().movez = 0f;
			base.GetComponent<XuanniAnimation>().movey = 0f;
			base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Turning is allowed only for the first 0.35 seconds. The two lunge windows, 1.4–1.6 and
	/// 2.7–2.9, push along -z with a small lift.
	/// </summary>
	private void attack2()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji02", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji02"].time < 0.35f)
		{
			base.GetComponent<XuanniAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 1.4f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 1.6f)
		{
			base.GetComponent<XuanniAnimation>().movez = -Time.deltaTime * 8f;
			base.GetComponent<XuanniAnimation>().movey = Time.deltaTime * 1f;
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji02"].time > 2.7f && base.gameObject.GetComponent<Animation>()["gongji02"].time < 2.9f)
		{
			base.GetComponent<XuanniAnimation>().movez = -Time.deltaTime * 6f;
			base.GetComponent<XuanniAnimation>().movey = Time.deltaTime * 1f;
		}
		else
		{
			base.GetComponent<XuanniAnimation>().movez = 0f;
			base.GetComponent<XuanniAnimation>().movey = 0f;
		}
		// Motion is not zeroed here. It relies on the else branch above having already cleared
		// movez/movey, since the end threshold falls outside both lunge windows for any clip
		// longer than about 3.05 seconds.
		if (base.gameObject.GetComponent<Animation>()["gongji02"].time > base.gameObject.GetComponent<Animation>()["gongji02"].length - 0.15f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// The slow drift of 1 × deltaTime along -z lasts from 0.8 to 2 seconds, and turning continues
	/// until 2.1 seconds.
	/// </summary>
	private void attack3()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji03", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji03"].time < 2.1f)
		{
			base.GetComponent<XuanniAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["gongji03"].time > 0.8f && base.gameObject.GetComponent<Animation>()["gongji03"].time < 2f)
		{
			base.GetComponent<XuanniAnimation>().movez = -Time.deltaTime * 1f;
			base.gameObject.GetComponent<Animation>()["gongji03"].speed = 1f;
		}
		else
		{
			base.GetComponent<XuanniAnimation>().movey = 0f;
			base.GetComponent<XuanniAnimation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["gongji03"].speed = 1f;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji03"].time > base.gameObject.GetComponent<Animation>()["gongji03"].length - 0.1f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Only vertical motion is set: a rise of 3 × deltaTime from 2.1 to 2.4 seconds, then 1 ×
	/// deltaTime until 2.6. When a dodge starts this move, it sets the clip time to 1, so the first
	/// second of gongji04 is skipped.
	/// </summary>
	private void attack4()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji04", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji04"].time < 2.5f)
		{
			base.GetComponent<XuanniAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["gongji04"].time > 2.1f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 2.4f)
		{
			base.GetComponent<XuanniAnimation>().movez = Time.deltaTime * 0f;
			base.GetComponent<XuanniAnimation>().movey = Time.deltaTime * 3f;
		}
		else if (base.gameObject.GetComponent<Animation>()["gongji04"].time > 2.4f && base.gameObject.GetComponent<Animation>()["gongji04"].time < 2.6f)
		{
			base.GetComponent<XuanniAnimation>().movez = Time.deltaTime * 0f;
			base.GetComponent<XuanniAnimation>().movey = Time.deltaTime * 1f;
		}
		else
		{
			base.GetComponent<XuanniAnimation>().movey = 0f;
			base.GetComponent<XuanniAnimation>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji04"].time > base.gameObject.GetComponent<Animation>()["gongji04"].length - 0.1f - fps.ccyanchi)
		{
			base.GetComponent<XuanniAnimation>().movey = 0f;
			base.GetComponent<XuanniAnimation>().movez = 0f;
			base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// movey is pushed down by 5 × deltaTime on every step of this move, whatever the clip time,
	/// while movez stays zero.
	/// </summary>
	private void attack5()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji05", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["gongji05"].time < 2.1f)
		{
			base.GetComponent<XuanniAnimation>().zhuan();
		}
		base.GetComponent<XuanniAnimation>().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation>()["gongji05"].time > 0f && base.gameObject.GetComponent<Animation>()["gongji05"].time < 2f)
		{
			base.GetComponent<XuanniAnimation>().movez = Time.deltaTime * 0f;
			base.gameObject.GetComponent<Animation>()["gongji05"].speed = 1f;
		}
		else
		{
			base.GetComponent<XuanniAnimation>().movez = 0f;
			base.gameObject.GetComponent<Animation>()["gongji05"].speed = 1f;
		}
		if (base.gameObject.GetComponent<Animation>()["gongji05"].time > base.gameObject.GetComponent<Animation>()["gongji05"].length - 0.1f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Backward dodge. It pushes back along -z for the first 0.9 seconds unless
	/// XuanniEffect.dazhaopd is set, and it hides the body meshes between 0.2 and 0.7 seconds.
	/// </summary>
	private void houkongfan()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("kongzhongzhengtuo", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.2f)
		{
			base.GetComponent<XuanniAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0f && base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.9f)
		{
			if (!base.gameObject.GetComponent<XuanniEffect>().dazhaopd)
			{
				base.GetComponent<XuanniAnimation>().movez = Time.deltaTime * -6f;
			}
		}
		else
		{
			base.GetComponent<XuanniAnimation>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.2f && base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.7f)
		{
			for (int i = 0; i < this.body.Length; i++)
			{
				this.body[i].GetComponent<SkinnedMeshRenderer>().enabled = false;
			}
		}
		else
		{
			for (int j = 0; j < this.body.Length; j++)
			{
				this.body[j].GetComponent<SkinnedMeshRenderer>().enabled = true;
			}
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].length - 0.1f - fps.ccyanchi)
		{
			if (!base.gameObject.GetComponent<XuanniEffect>().dazhaopd)
			{
				// Follow-up choice for the computer opponent. Distance 10–20 picks attack1 or
				// attack2, under 10 picks attack3 or attack4. At 20 or more, or exactly 10, state
				// is unchanged on levels 1 and 2, so the fighter stays in attack and rolls again
				// next step; level 3 returns to idle.
				float num = Vector3.Distance(base.gameObject.transform.position, base.gameObject.GetComponent<XuanniCaozuo>().target.position);
				// UnityEngine.Random.Range with int arguments excludes the upper bound and returns
				// 0–9 here. So the follow-up is rolled with 40% odds on level 1, 70% on level 2,
				// and always on level 3, where a failed roll goes to idle.
				if (zhuangtai.hard == 1)
				{
					if (UnityEngine.Random.Range(0, 10) < 4)
					{
						if (num > 10f && num < 20f)
						{
							if (UnityEngine.Random.Range(0, 10) < 5)
							{
								this.state = XuanniAttack.Hero_Attack.attack1;
							}
							else
							{
								this.state = XuanniAttack.Hero_Attack.attack2;
							}
						}
						else if (num > 0f && num < 10f)
						{
							if (UnityEngine.Random.Range(0, 10) < 5)
							{
								this.state = XuanniAttack.Hero_Attack.attack3;
							}
							else
							{
								this.state = XuanniAttack.Hero_Attack.attack4;
								// Moving the clip time to 1 second starts attack4 partway through
								// gongji04.
								base.gameObject.GetComponent<Animation>()["gongji04"].time = 1f;
							}
						}
					}
					else
					{
						base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
					}
				}
				else if (zhuangtai.hard == 2)
				{
					if (UnityEngine.Random.Range(0, 10) < 7)
					{
						if (num > 10f && num < 20f)
						{
							if (UnityEngine.Random.Range(0, 10) < 5)
							{
								this.state = XuanniAttack.Hero_Attack.attack1;
							}
							else
							{
								this.state = XuanniAttack.Hero_Attack.attack2;
							}
						}
						else if (num > 0f && num < 10f)
						{
							if (UnityEngine.Random.Range(0, 10) < 5)
							{
								this.state = XuanniAttack.Hero_Attack.attack3;
							}
							else
							{
								this.state = XuanniAttack.Hero_Attack.attack4;
								base.gameObject.GetComponent<Animation>()["gongji04"].time = 1f;
							}
						}
					}
					else
					{
						base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
					}
				}
				else if (zhuangtai.hard == 3)
				{
					if (UnityEngine.Random.Range(0, 10) < 10)
					{
						if (num > 10f && num < 20f)
						{
							if (UnityEngine.Random.Range(0, 10) < 5)
							{
								this.state = XuanniAttack.Hero_Attack.attack1;
							}
							else
							{
								this.state = XuanniAttack.Hero_Attack.attack2;
							}
						}
						else if (num > 0f && num < 10f)
						{
							if (UnityEngine.Random.Range(0, 10) < 5)
							{
								this.state = XuanniAttack.Hero_Attack.attack3;
							}
							else
							{
								this.state = XuanniAttack.Hero_Attack.attack4;
								base.gameObject.GetComponent<Animation>()["gongji04"].time = 1f;
							}
						}
						else
						{
							base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
						}
					}
					else
					{
						base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
					}
				}
			}
			else
			{
				// When XuanniEffect.dazhaopd is set, no follow-up is rolled and the move simply
				// ends.
				base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
			}
			// Shows the meshes again at the clip's end so the character is never left hidden once
			// the dodge finishes.
			for (int k = 0; k < this.body.Length; k++)
			{
				this.body[k].GetComponent<SkinnedMeshRenderer>().enabled = true;
			}
		}
	}

	/// <summary>
	/// Forward dodge. It uses the same clip as houkongfan but closes in on the target instead of
	/// pushing back.
	/// </summary>
	private void qiankongfan()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("kongzhongzhengtuo", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.2f)
		{
			base.GetComponent<XuanniAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.2f && base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.9f)
		{
			if (Vector3.Distance(base.gameObject.transform.position, base.gameObject.GetComponent<XuanniCaozuo>().target.position) > 3f)
			{
				// Covers a fixed fraction of the remaining gap each step. With a 0.02 step that is
				// 0.32, so a 10 unit gap shrinks to 6.8 after one step. The pull stops once the
				// fighter is within 3 units.
				base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, base.gameObject.GetComponent<XuanniCaozuo>().target.position, Time.deltaTime * 16f);
			}
		}
		else
		{
			base.GetComponent<XuanniAnimation>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > 0.2f && base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time < 0.7f)
		{
			for (int i = 0; i < this.body.Length; i++)
			{
				this.body[i].GetComponent<SkinnedMeshRenderer>().enabled = false;
			}
		}
		else
		{
			for (int j = 0; j < this.body.Length; j++)
			{
				this.body[j].GetComponent<SkinnedMeshRenderer>().enabled = true;
			}
		}
		if (base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].time > base.gameObject.GetComponent<Animation>()["kongzhongzhengtuo"].length - 0.1f - fps.ccyanchi)
		{
			float num = Vector3.Distance(base.gameObject.transform.position, base.gameObject.GetComponent<XuanniCaozuo>().target.position);
			// The follow-up is xiren1 or attack4, and only when the target is closer than 10. If
			// the roll succeeds at a distance of 10 or more, or hard is not 1, 2 or 3, state is
			// left as qiankongfan while the animation state stays attack.
			if (zhuangtai.hard == 1)
			{
				if (UnityEngine.Random.Range(0, 10) < 4)
				{
					if (num > 0f && num < 10f)
					{
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.state = XuanniAttack.Hero_Attack.xiren1;
						}
						else
						{
							this.state = XuanniAttack.Hero_Attack.attack4;
							base.gameObject.GetComponent<Animation>()["gongji04"].time = 1f;
						}
						// The return skips the mesh loop below. The meshes are still shown again
						// by the FixedUpdate loop on the next step, because state is no longer
						// houkongfan.
						return;
					}
				}
				else
				{
					base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
				}
			}
			else if (zhuangtai.hard == 2)
			{
				if (UnityEngine.Random.Range(0, 10) < 7)
				{
					if (num > 0f && num < 10f)
					{
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.state = XuanniAttack.Hero_Attack.xiren1;
						}
						else
						{
							this.state = XuanniAttack.Hero_Attack.attack4;
							base.gameObject.GetComponent<Animation>()["gongji04"].time = 1f;
						}
						return;
					}
				}
				else
				{
					base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
				}
			}
			else if (zhuangtai.hard == 3)
			{
				if (UnityEngine.Random.Range(0, 10) < 10)
				{
					if (num > 0f && num < 10f)
					{
						if (UnityEngine.Random.Range(0, 10) < 5)
						{
							this.state = XuanniAttack.Hero_Attack.xiren1;
						}
						else
						{
							this.state = XuanniAttack.Hero_Attack.attack4;
							base.gameObject.GetComponent<Animation>()["gongji04"].time = 1f;
						}
						return;
					}
				}
				else
				{
					base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
				}
			}
			for (int k = 0; k < this.body.Length; k++)
			{
				this.body[k].GetComponent<SkinnedMeshRenderer>().enabled = true;
			}
		}
	}

	/// <summary>
	/// Block. It holds the fighter in place with a downward pull of 5 × deltaTime and ends near the
	/// end of the fangyu clip.
	/// </summary>
	private void fangyu()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("fangyu", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["fangyu"].time < 0.2f)
		{
			base.GetComponent<XuanniAnimation>().zhuan();
		}
		base.GetComponent<XuanniAnimation>().movey = -Time.deltaTime * 5f;
		base.GetComponent<XuanniAnimation>().movez = 0f;
		base.gameObject.GetComponent<Animation>()["fangyu"].speed = 1f;
		if (base.gameObject.GetComponent<Animation>()["fangyu"].time > base.gameObject.GetComponent<Animation>()["fangyu"].length - 0.1f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Has no time-based end. It keeps turning and holding still until XuanniEffect.dazhaopd is
	/// false, so the move's length is set by that flag.
	/// </summary>
	private void dazhao()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji05_2", 0.2f);
		base.GetComponent<XuanniAnimation>().zhuan();
		base.GetComponent<XuanniAnimation>().movey = 0f;
		base.GetComponent<XuanniAnimation>().movez = 0f;
		base.gameObject.GetComponent<Animation>()["gongji05_2"].speed = 1f;
		if (!base.gameObject.GetComponent<XuanniEffect>().dazhaopd)
		{
			base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
		}
	}

	/// <summary>
	/// Start of the grab. It resets xirennum on every step, so the counter starts at zero for the
	/// next grab move.
	/// </summary>
	private void xiren1()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji05_1", 0.2f);
		base.GetComponent<XuanniAnimation>().zhuan();
		base.GetComponent<XuanniAnimation>().movey = 0f;
		base.GetComponent<XuanniAnimation>().movez = 0f;
		// Switches to xiren3 once time passes length - 0.1 - ccyanchi. The animation state stays
		// attack, so the next step plays xiren3.
		if (base.gameObject.GetComponent<Animation>()["gongji05_1"].time > base.gameObject.GetComponent<Animation>()["gongji05_1"].length - 0.1f - fps.ccyanchi)
		{
			this.state = XuanniAttack.Hero_Attack.xiren3;
		}
		// This window opens 0.2 seconds before the switch above. During it zhuarentarget is shown
		// and the playback speed is no longer updated, so the last value set below is kept.
		if (base.gameObject.GetComponent<Animation>()["gongji05_1"].time > base.gameObject.GetComponent<Animation>()["gongji05_1"].length - 0.3f - fps.ccyanchi)
		{
			this.zhuarentarget.SetActive(true);
		}
		else
		{
			// Faster on harder levels. Speed is 0.9 on level 1, 1.4 on level 2 and 1.9 on level 3.
			base.gameObject.GetComponent<Animation>()["gongji05_1"].speed = 0.4f + zhuangtai.hard * 0.5f;
		}
		this.xirennum = 0;
	}

	/// <summary>
	/// Loops gongji05_2 by hand, rewinding it to 0 near the end and counting each loop in xirennum.
	/// Since xirennum rises 1, 2, … and the switch needs a value above 7, the eighth rewind moves
	/// the grab to xiren3. zhuarenfeng is kept active throughout.
	/// </summary>
	private void xiren2()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji05_2", 0.2f);
		base.GetComponent<XuanniAnimation>().movey = 0f;
		base.GetComponent<XuanniAnimation>().movez = 0f;
		base.gameObject.GetComponent<Animation>()["gongji05_2"].speed = 1f;
		if (base.gameObject.GetComponent<Animation>()["gongji05_2"].time > base.gameObject.GetComponent<Animation>()["gongji05_2"].length - 0.1f - fps.ccyanchi)
		{
			this.xirennum++;
			base.gameObject.GetComponent<Animation>()["gongji05_2"].time = 0f;
			if (this.xirennum > 7)
			{
				this.state = XuanniAttack.Hero_Attack.xiren3;
			}
		}
		if (!this.zhuarenfeng.activeSelf)
		{
			this.zhuarenfeng.SetActive(true);
		}
	}

	/// <summary>
	/// Release part of the grab. It hides both grab objects and clears xirennum on every step, then
	/// returns to idle near the end of gongji05_3.
	/// </summary>
	private void xiren3()
	{
		base.gameObject.GetComponent<Animation>().CrossFade("gongji05_3", 0.2f);
		base.GetComponent<XuanniAnimation>().movey = 0f;
		base.GetComponent<XuanniAnimation>().movez = 0f;
		base.gameObject.GetComponent<Animation>()["gongji05_3"].speed = 1f;
		if (base.gameObject.GetComponent<Animation>()["gongji05_3"].time > base.gameObject.GetComponent<Animation>()["gongji05_3"].length - 0.1f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<XuanniAnimation>().state = XuanniAnimation.Hero_State.idle;
		}
		this.zhuarentarget.SetActive(false);
		this.xirennum = 0;
		this.zhuarenfeng.SetActive(false);
	}

	/// <summary>
	/// The value stored in state chooses which method AttackUpdate calls. Adding a member has no
	/// effect until a matching case is added there.
	/// </summary>
	public enum Hero_Attack
	{
		attack1,
		attack2,
		attack3,
		attack4,
		attack5,
		fangyu,
		houkongfan,
		qiankongfan,
		dazhao,
		xiren1,
		xiren2,
		xiren3
	}

	/// <summary>
	/// Public so other components can choose the next move before the animation state is set to
	/// attack.
	/// </summary>
	public XuanniAttack.Hero_Attack state;

	public GameObject bodycaizhi;

	public GameObject gongji04shifa;

	/// <summary>
	/// Every element must carry a SkinnedMeshRenderer, because the visibility loops call
	/// GetComponent on each one without a null check.
	/// </summary>
	public GameObject[] body;

	public GameObject zhuarentarget;

	public GameObject zhuarenfeng;

	/// <summary>
	/// Counts manual loops of gongji05_2 during xiren2. It is reset by xiren1 and xiren3.
	/// </summary>
	private int xirennum;
}
