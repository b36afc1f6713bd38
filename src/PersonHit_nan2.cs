/*
 * Runs a character's hit-reaction state machine on top of Unity's legacy Animation component,
 * driven by the shared PersonAnimation_nan2 state. Update turns key presses into one-shot flags
 * and shows or hides the five tuijiguanwuqi renderers. It also holds the body against a daqipao or
 * zhuaren object while their flags are set, drains the static zhuangtai.life_nan2, and starts
 * zhanbai1 once life hits zero on the ground. FixedUpdate runs AttackUpdate, which acts only while
 * PersonAnimation_nan2.state is hit and calls the handler for the current Hero_Hit value. Each
 * handler plays a named clip, sets movey and movez from clip time, and near the clip's end resets
 * to hit0 and gives PersonAnimation_nan2 its next state.
 */
using System;
using DG.Tweening;
using UnityEngine;
using ralretix;

public partial class PersonHit_nan2 : MonoBehaviour
{
	/// <summary>
	/// hit0 has no handler in AttackUpdate, so nothing plays until some code assigns a hit state.
	/// </summary>
	private void Start()
	{
		this.state = PersonHit_nan2.Hero_Hit.hit0;
	}

	/// <summary>
	/// The handlers run before the input flags are cleared, so a press recorded in Update is seen
	/// by at most the first fixed step after it.
	/// </summary>
	private void FixedUpdate()
	{
		this.AttackUpdate();
		this.qishenanjian = false;
		this.fanjianjian = false;
		// tm grows only until it passes mintime; with 0.02 s steps that takes about 15 or 16
		// steps, after which tmpd stays true and tm stops changing.
		if (this.tm > this.mintime)
		{
			this.tmpd = true;
		}
		else
		{
			this.tm += Time.deltaTime;
		}
	}

	private void Update()
	{
		// Uses the press frame only, not a held key, and checks JoyStickMapping.Instance for null
		// first, so keyboard input still works with no pad mapping present.
		if (Input.GetKeyDown(KeyCode.LeftShift) || (JoyStickMapping.Instance != null && JoyStickMapping.Instance.RightBumper_WasPressed))
		{
			this.qishenanjian = true;
		}
		if (Input.GetMouseButtonDown(0))
		{
			this.fanjianjian = true;
		}
		// wuditime counts seconds while caozuo_nan2 is enabled and drops back to zero on any frame
		// it is disabled.
		if (base.gameObject.GetComponent<caozuo_nan2>().enabled)
		{
			this.wuditime += Time.deltaTime;
		}
		else
		{
			this.wuditime = 0f;
		}
		if (this.state == PersonHit_nan2.Hero_Hit.zhanbai3 && base.gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.hit)
		{
			this.state = PersonHit_nan2.Hero_Hit.hit0;
		}
		// Leaving the hit animation state always returns this machine to hit0, so an old Hero_Hit
		// value cannot resume the next time hit is entered.
		if (base.gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.hit)
		{
			this.state = PersonHit_nan2.Hero_Hit.hit0;
		}
		// While in hit with tuijiguan or tuijiguanxunhuan the five weapon renderers are hidden.
		// Any non-hit state shows them again. Other hit states leave them unchanged. Unity's bool
		// test on each object skips unassigned or destroyed ones.
		if (base.gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.hit)
		{
			if (this.state == PersonHit_nan2.Hero_Hit.tuijiguan || this.state == PersonHit_nan2.Hero_Hit.tuijiguanxunhuan)
			{
				if (this.tuijiguanwuqi)
				{
					this.tuijiguanwuqi.GetComponent<Renderer>().enabled = false;
				}
				if (this.tuijiguanwuqi2)
				{
					this.tuijiguanwuqi2.GetComponent<Renderer>().enabled = false;
				}
				if (this.tuijiguanwuqi3)
				{
					this.tuijiguanwuqi3.GetComponent<Renderer>().enabled = false;
				}
				if (this.tuijiguanwuqi4)
				{
					this.tuijiguanwuqi4.GetComponent<Renderer>().enabled = false;
				}
				if (this.tuijiguanwuqi5)
				{
					this.tuijiguanwuqi5.GetComponent<Renderer>().enabled = false;
				}
			}
		}
		else
		{
			if (this.tuijiguanwuqi)
			{
				this.tuijiguanwuqi.GetComponent<Renderer>().enabled = true;
			}
			if (this.tuijiguanwuqi2)
			{
				this.tuijiguanwuqi2.GetComponent<Renderer>().enabled = true;
			}
			if (this.tuijiguanwuqi3)
			{
				this.tuijiguanwuqi3.GetComponent<Renderer>().enabled = true;
			}
			if (this.tuijiguanwuqi4)
			{
				this.tuijiguanwuqi4.GetComponent<Renderer>().enabled = true;
			}
			if (this.tuijiguanwuqi5)
			{
				this.tuijiguanwuqi5.GetComponent<Renderer>().enabled = true;
			}
		}
		// A zhengtuo attack releases the zhuarenpd hold below.
		if (base.gameObject.GetComponent<PersonAttack_nan2>().state == PersonAttack_nan2.Hero_Attack.zhengtuo && base.gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.attack)
		{
			this.zhuarenpd = false;
		}
		// If daqipao has been destroyed or is unset, Unity's null test is true. The hold then
		// ends, the character goes to jumpdaiji, and the return skips the rest of Update,
		// including the life check, for this frame.
		if (this.daqipaopd)
		{
			if (this.daqipao == null)
			{
				this.daqipaopd = false;
				this.state = PersonHit_nan2.Hero_Hit.hit0;
				base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpdaiji;
				return;
			}
			if (base.gameObject.GetComponent<caozuo_nan2>().enabled)
			{
				// Life drains only while caozuo_nan2 is enabled. Per second it is fangyuadd_nan2
				// times 4 times buff_fangyuadd while either buff timer runs, times 4 for a daqipao
				// named daqipao_xuanni, and times 1 otherwise. Example: fangyuadd_nan2 = 10 and
				// deltaTime = 0.02 gives 0.2 per frame at the base rate and 0.8 for
				// daqipao_xuanni.
				daqipao_jiaoxue.chufa = true;
				if ((zhuangtai.buff_fangyutime_nan2 > 0f || zhuangtai.buff_wuditime_nan2 > 0f) && base.gameObject.GetComponent<caozuo_nan2>().enabled)
				{
					zhuangtai.life_nan2 -= zhuangtai.fangyuadd_nan2 * Time.deltaTime * 4f * zhuangtai.buff_fangyuadd;
				}
				else if (this.daqipao.name == "daqipao_xuanni")
				{
					zhuangtai.life_nan2 -= zhuangtai.fangyuadd_nan2 * Time.deltaTime * 4f;
				}
				else
				{
					zhuangtai.life_nan2 -= zhuangtai.fangyuadd_nan2 * Time.deltaTime;
				}
			}
			// Lerp weight is deltaTime * 50, so at 60 fps it closes about 83% of the gap to a
			// point 1.5 units below daqipao each frame. At deltaTime 0.02 or more the weight
			// reaches 1 and Vector3.Lerp snaps there.
			base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, this.daqipao.transform.position - new Vector3(0f, 1.5f, 0f), Time.deltaTime * 50f);
			// Unless a zhengtuo attack is running, hit and hit4 are forced every frame, so hit4
			// keeps playing at its reduced daqipaopd speed for the whole hold.
			if (base.gameObject.GetComponent<PersonAttack_nan2>().state != PersonAttack_nan2.Hero_Attack.zhengtuo)
			{
				base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.hit;
				this.state = PersonHit_nan2.Hero_Hit.hit4;
			}
			// The hold ends once the zhengtuo clip passes 0.6 s, whatever the current states.
			// Destroy takes effect at the end of the frame.
			if (base.gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.6f)
			{
				UnityEngine.Object.Destroy(this.daqipao);
				this.daqipaopd = false;
			}
		}
		// The hold zeroes movement and z, so hit4's z-scaled movez stays zero. zhuaren must be
		// non-null while zhuarenpd is set. A name that matches none of the three below gets only
		// this zeroing, with no pinning and no forced hit state.
		if (this.zhuarenpd)
		{
			base.GetComponent<PersonAnimation_nan2>().movez = 0f;
			base.GetComponent<PersonAnimation_nan2>().movey = 0f;
			this.z = 0f;
			if (!this.zhuaren.activeSelf)
			{
				this.zhuarenpd = false;
				this.state = PersonHit_nan2.Hero_Hit.hit0;
				base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpdaiji;
				return;
			}
			// Each grab target name sets its own hold offset below the target: 2 units, 1 unit for
			// _torvero, 2 units for _mhxhq. Only the plain target shakes the camera.
			if (this.zhuaren.name == "zhuarentarget")
			{
				base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, this.zhuaren.transform.position - new Vector3(0f, 2f, 0f), Time.deltaTime * 50f);
				base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.hit;
				// Keeping only yaw holds the body upright while it is attached.
				base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
				this.state = PersonHit_nan2.Hero_Hit.hit4;
				Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 0.1f, 5f);
			}
			else if (this.zhuaren.name == "zhuarentarget_torvero")
			{
				base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, this.zhuaren.transform.position - new Vector3(0f, 1f, 0f), Time.deltaTime * 50f);
				base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.hit;
				base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
				this.state = PersonHit_nan2.Hero_Hit.hit4;
			}
			else if (this.zhuaren.name == "zhuarentarget_mhxhq")
			{
				base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, this.zhuaren.transform.position - new Vector3(0f, 2f, 0f), Time.deltaTime * 50f);
				base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.hit;
				base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
				this.state = PersonHit_nan2.Hero_Hit.hit4;
				// The _mhxhq hold drains at 5 times fangyuadd_nan2 per second. With a buff timer
				// running this is scaled by buff_fangyuadd and applied only while caozuo_nan2 is
				// enabled. Without buffs it is applied whether or not caozuo_nan2 is enabled.
				if (zhuangtai.buff_fangyutime_nan2 > 0f || zhuangtai.buff_wuditime_nan2 > 0f)
				{
					if (base.gameObject.GetComponent<caozuo_nan2>().enabled)
					{
						zhuangtai.life_nan2 -= zhuangtai.fangyuadd_nan2 * Time.deltaTime * 5f * zhuangtai.buff_fangyuadd;
					}
				}
				else
				{
					zhuangtai.life_nan2 -= zhuangtai.fangyuadd_nan2 * Time.deltaTime * 5f;
				}
			}
		}
		// At zero life a zhanbai state keeps the animation in hit. Otherwise, once grounded and
		// outside hit, zhanbai1 starts with its clip jumped to 0.6 s, and both huanren_time values
		// are zeroed. While airborne, the start waits until the character is grounded.
		if (zhuangtai.life_nan2 <= 0f)
		{
			if (this.state == PersonHit_nan2.Hero_Hit.zhanbai1 || this.state == PersonHit_nan2.Hero_Hit.zhanbai2 || this.state == PersonHit_nan2.Hero_Hit.zhanbai3)
			{
				base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.hit;
			}
			if (base.gameObject.GetComponent<PersonAnimation_nan2>().state != PersonAnimation_nan2.Hero_State.hit && base.GetComponent<CharacterController>().isGrounded && this.state != PersonHit_nan2.Hero_Hit.zhanbai2 && this.state != PersonHit_nan2.Hero_Hit.zhanbai3)
			{
				base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.hit;
				this.state = PersonHit_nan2.Hero_Hit.zhanbai1;
				base.gameObject.GetComponent<Animation>()["zhanbai_1"].time = 0.6f;
				maincc.huanren_time = 0f;
				maincc_boss.huanren_time = 0f;
			}
			return;
		}
	}

	/// <summary>
	/// hit0 matches no case, and every other Hero_Hit value maps to exactly one handler. Nothing
	/// runs outside the hit animation state.
	/// </summary>
	private void AttackUpdate()
	{
		if (base.gameObject.GetComponent<PersonAnimation_nan2>().state == PersonAnimation_nan2.Hero_State.hit)
		{
			switch (this.state)
			{
			case PersonHit_nan2.Hero_Hit.hit1:
				this.hit1();
				break;
			case PersonHit_nan2.Hero_Hit.hit2:
				this.hit2();
				break;
			case PersonHit_nan2.Hero_Hit.hit2_1:
				this.hit2_1();
				break;
			case PersonHit_nan2.Hero_Hit.hit3:
				this.hit3();
				break;
			case PersonHit_nan2.Hero_Hit.hit4:
				this.hit4();
				break;
			case PersonHit_nan2.Hero_Hit.die:
				this.die();
				break;
			case PersonHit_nan2.Hero_Hit.die1:
				this.die1();
				break;
			case PersonHit_nan2.Hero_Hit.putongfangyu:
				this.ptfangyu();
				break;
			case PersonHit_nan2.Hero_Hit.zhongjifangyu:
				this.zjfangyu();
				break;
			case PersonHit_nan2.Hero_Hit.zhanbai1:
				this.zhanbai1();
				break;
			case PersonHit_nan2.Hero_Hit.zhanbai2:
				this.zhanbai2();
				break;
			case PersonHit_nan2.Hero_Hit.zhanbai3:
				this.zhanbai3();
				break;
			case PersonHit_nan2.Hero_Hit.tuijiguan:
				this.tuijiguan();
				break;
			case PersonHit_nan2.Hero_Hit.tuijiguanxunhuan:
				this.tuijiguanxunhuan();
				break;
			}
		}
	}

	private void hit1()
	{
		// Animation.Play does not rewind a clip that is already playing, so calling it every step
		// just keeps the clip going.
		base.gameObject.GetComponent<Animation>().Play("putongshouji");
		// During the first 0.2 s, with caozuo_nan2 enabled, the four lianjicc combo values are
		// reset each step.
		if (base.gameObject.GetComponent<Animation>()["putongshouji"].time < 0.2f && base.GetComponent<caozuo_nan2>().enabled)
		{
			lianjicc.lianji = 0;
			lianjicc.lianjidjs = 0f;
			lianjicc.pingfen = 0f;
			lianjicc.pingjiatime = 0f;
		}
		base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
		// Backward push falls in stages: 3z up to 0.4 s, z up to 0.8 s, 0.5z up to 1.6 s, then
		// zero. With z = 10 and deltaTime = 0.02, the first stage gives movez = -0.6. A time of
		// exactly 0.4 or 0.8 falls to the zero branch for that step.
		if (base.gameObject.GetComponent<Animation>()["putongshouji"].time > 0f && base.gameObject.GetComponent<Animation>()["putongshouji"].time < 0.4f)
		{
			base.gameObject.GetComponent<Animation>()["putongshouji"].speed = 1.05f;
			base.GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * this.z * 3f;
		}
		else if (base.gameObject.GetComponent<Animation>()["putongshouji"].time > 0.4f && base.gameObject.GetComponent<Animation>()["putongshouji"].time < 0.8f)
		{
			base.gameObject.GetComponent<Animation>()["putongshouji"].speed = 1.5f;
			base.GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * this.z;
		}
		else if (base.gameObject.GetComponent<Animation>()["putongshouji"].time > 0.8f && base.gameObject.GetComponent<Animation>()["putongshouji"].time < 1.6f)
		{
			base.GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * this.z * 0.5f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan2>().movez = 0f;
		}
		// Ends early by 0.1 s plus fps.ccyanchi. Example: length 1.0 and ccyanchi 0.05 end it once
		// time exceeds 0.85.
		if (base.gameObject.GetComponent<Animation>()["putongshouji"].time > base.gameObject.GetComponent<Animation>()["putongshouji"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonHit_nan2.Hero_Hit.hit0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
		}
	}

	private void hit2()
	{
		base.gameObject.GetComponent<Animation>().Play("kongzhongshouzhongji");
		if (base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.2f && base.GetComponent<caozuo_nan2>().enabled)
		{
			lianjicc.lianji = 0;
			lianjicc.lianjidjs = 0f;
			lianjicc.pingfen = 0f;
			lianjicc.pingjiatime = 0f;
		}
		// Downward movey steps from 198 to 158 to 108 per second across 0.15 to 0.4 s. Horizontal
		// push runs z, 0.5z, z, then 1.5z over the same windows.
		if (base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time > 0f && base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.15f)
		{
			base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].speed = 1.2f;
			base.GetComponent<PersonAnimation_nan2>().movey = 0f;
			base.GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * this.z;
		}
		else if (base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time > 0.15f && base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.25f)
		{
			base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].speed = 1f;
			base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 198f;
			base.GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * this.z * 0.5f;
		}
		else if (base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time > 0.25f && base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.35f)
		{
			base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].speed = 1f;
			base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 158f;
			base.GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * this.z;
		}
		else if (base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time > 0.35f && base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.4f)
		{
			base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].speed = 1f;
			base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 108f;
			base.GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * this.z * 1.5f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan2>().movey = 0f;
			base.GetComponent<PersonAnimation_nan2>().movez = 0f;
		}
		// Hands off to hit2_1 without leaving the hit animation state, so the next fixed step
		// plays the get-up clip directly.
		if (base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time > base.gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonHit_nan2.Hero_Hit.hit2_1;
		}
	}

	private void hit2_1()
	{
		// The get-up clip runs at a fixed 1.2 speed with no movement, then returns to idle.
		base.gameObject.GetComponent<Animation>().Play("shouzhongjiqishen_1");
		base.gameObject.GetComponent<Animation>()["shouzhongjiqishen_1"].speed = 1.2f;
		base.GetComponent<PersonAnimation_nan2>().movez = 0f;
		base.GetComponent<PersonAnimation_nan2>().movey = 0f;
		if (base.gameObject.GetComponent<Animation>()["shouzhongjiqishen_1"].time > base.gameObject.GetComponent<Animation>()["shouzhongjiqishen_1"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonHit_nan2.Hero_Hit.hit0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
		}
	}

	private void hit3()
	{
		base.gameObject.GetComponent<Animation>().Play("shouzhongji");
		if (base.gameObject.GetComponent<Animation>()["shouzhongji"].time > 0f && base.gameObject.GetComponent<Animation>()["shouzhongji"].time < 0.4f)
		{
			base.gameObject.GetComponent<Animation>()["shouzhongji"].speed = 0.9f;
		}
		else if (base.gameObject.GetComponent<Animation>()["shouzhongji"].time > 0.4f)
		{
			base.gameObject.GetComponent<Animation>()["shouzhongji"].speed = 1f;
		}
		// For the first 0.5 s the combo reset runs and input is ignored. After that, a
		// qishenanjian press with caozuo_nan2 enabled and life above zero cancels into the attack
		// state miss. The return skips this step's movement.
		if (base.gameObject.GetComponent<Animation>()["shouzhongji"].time < 0.5f && base.GetComponent<caozuo_nan2>().enabled)
		{
			lianjicc.lianji = 0;
			lianjicc.lianjidjs = 0f;
			lianjicc.pingfen = 0f;
			lianjicc.pingjiatime = 0f;
		}
		else if (base.GetComponent<caozuo_nan2>().enabled && this.qishenanjian && zhuangtai.life_nan2 > 0f)
		{
			this.state = PersonHit_nan2.Hero_Hit.hit0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
			base.gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.miss;
			return;
		}
		base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 2f;
		if (base.gameObject.GetComponent<Animation>()["shouzhongji"].time > 0f && base.gameObject.GetComponent<Animation>()["shouzhongji"].time < 0.2f)
		{
			base.GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * this.z * 0.1f;
		}
		else if (base.gameObject.GetComponent<Animation>()["shouzhongji"].time > 0.2f && base.gameObject.GetComponent<Animation>()["shouzhongji"].time < 0.35f)
		{
			base.GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * this.z * 1.3f;
			base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 7f;
		}
		else if (base.gameObject.GetComponent<Animation>()["shouzhongji"].time > 0.35f && base.gameObject.GetComponent<Animation>()["shouzhongji"].time < 0.78f)
		{
			base.GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * this.z * 1f;
			base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 25f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan2>().movey = 0f;
			base.GetComponent<PersonAnimation_nan2>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["shouzhongji"].time > base.gameObject.GetComponent<Animation>()["shouzhongji"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonHit_nan2.Hero_Hit.hit0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
		}
	}

	private void hit4()
	{
		base.gameObject.GetComponent<Animation>().Play("kongzhongputongshouji");
		if (base.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].time < 0.2f && base.GetComponent<caozuo_nan2>().enabled)
		{
			lianjicc.lianji = 0;
			lianjicc.lianjidjs = 0f;
			lianjicc.pingfen = 0f;
			lianjicc.pingjiatime = 0f;
		}
		base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 2f;
		if (base.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].time > 0f && base.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].time < 0.1f)
		{
			base.GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * this.z * 0.6f;
			// Clip speed is 0.6, 0.8, then 1 across the windows. It is held at 0.3 whenever
			// daqipaopd is set, and zhuarenpd overrides both with 0.1, because it is checked last.
			if (!this.daqipaopd)
			{
				base.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].speed = 0.6f;
			}
			else
			{
				base.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].speed = 0.3f;
			}
			if (this.zhuarenpd)
			{
				base.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].speed = 0.1f;
			}
		}
		else if (base.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].time > 0.1f && base.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].time < 0.3f)
		{
			base.GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * this.z * 3f;
			if (!this.daqipaopd)
			{
				base.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].speed = 0.8f;
			}
			else
			{
				base.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].speed = 0.3f;
			}
			if (this.zhuarenpd)
			{
				base.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].speed = 0.1f;
			}
		}
		else
		{
			base.GetComponent<PersonAnimation_nan2>().movez = 0f;
			if (!this.daqipaopd)
			{
				base.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].speed = 1f;
			}
			else
			{
				base.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].speed = 0.3f;
			}
			if (this.zhuarenpd)
			{
				base.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].speed = 0.1f;
			}
		}
		// Unlike the ground reactions, this one ends in jumpdaiji rather than idle.
		if (base.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].time > base.gameObject.GetComponent<Animation>()["kongzhongputongshouji"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonHit_nan2.Hero_Hit.hit0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.jumpdaiji;
		}
	}

	private void die()
	{
		// CrossFade blends in over 0.2 s. During the first 0.2 s, with caozuo_nan2 enabled, zhuan
		// is called and the combo values are reset.
		base.gameObject.GetComponent<Animation>().CrossFade("siwang_1", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["siwang_1"].time < 0.2f && base.GetComponent<caozuo_nan2>().enabled)
		{
			base.GetComponent<PersonAnimation_nan2>().zhuan();
			lianjicc.lianji = 0;
			lianjicc.lianjidjs = 0f;
			lianjicc.pingfen = 0f;
			lianjicc.pingjiatime = 0f;
		}
		base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
		// Both branches leave movez at zero, because the first multiplies by 0.
		if (base.gameObject.GetComponent<Animation>()["siwang_1"].time > 0f && base.gameObject.GetComponent<Animation>()["siwang_1"].time < 0.4f)
		{
			base.GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * this.z * 0f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan2>().movez = 0f;
		}
		base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
		// In the last 0.2 s the clip nearly stops at speed 0.0001. Example: length 2 and ccyanchi
		// 0.05 slow it from 1.8 s, while exit needs time above 1.85 s, and the clip now gains only
		// 0.0001 s per second.
		if (base.gameObject.GetComponent<Animation>()["siwang_1"].time > base.gameObject.GetComponent<Animation>()["siwang_1"].length - 0.2f)
		{
			base.gameObject.GetComponent<Animation>()["siwang_1"].speed = 0.0001f;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["siwang_1"].speed = 1.1f;
		}
		if (base.gameObject.GetComponent<Animation>()["siwang_1"].time > base.gameObject.GetComponent<Animation>()["siwang_1"].length - 0.1f - fps.ccyanchi)
		{
			this.state = PersonHit_nan2.Hero_Hit.hit0;
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.idle;
		}
	}

	private void die1()
	{
		base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
		base.GetComponent<PersonAnimation_nan2>().movez = 0f;
		// Past 0.4 s the speed is set to 0, which freezes siwang_2 at that point. die1 sets no
		// exit state itself.
		if (base.gameObject.GetComponent<Animation>()["siwang_2"].time > 0.4f)
		{
			base.gameObject.GetComponent<Animation>()["siwang_2"].speed = 0f;
		}
		base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
		if (base.gameObject.GetComponent<Animation>()["siwang_2"].time > base.gameObject.GetComponent<Animation>()["siwang_2"].length - 0.1f - fps.ccyanchi)
		{
			base.gameObject.GetComponent<Animation>()["siwang_2"].speed = 0f;
		}
		else
		{
			base.gameObject.GetComponent<Animation>().CrossFade("siwang_2", 0.2f);
		}
	}

	private void ptfangyu()
	{
		base.gameObject.GetComponent<Animation>().Play("putongfangyui");
		base.gameObject.GetComponent<Animation>()["putongfangyui"].speed = 1f;
		base.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5f;
		if (base.gameObject.GetComponent<Animation>()["putongfangyui"].time > 0f && base.gameObject.GetComponent<Animation>()["putongfangyui"].time < 0.4f)
		{
			base.GetComponent<PersonAnimation_nan2>().movez = -Time.deltaTime * this.z * 1f;
		}
		else
		{
			base.GetComponent<PersonAnimation_nan2>().movez = 0f;
		}
		// Exit comes 0.15 s plus fps.ccyanchi before the end. It goes to fangyu2 if LeftShift is
		// still held (keyboard only, checked with GetKey), else to fangyu3.
		if (base.gameObject.GetComponent<Animation>()["putongfangyui"].time > base.gameObject.GetComponent<Animation>()["putongfangyui"].length - 0.15f - fps.ccyanchi)
		{
			this.state = PersonHit_nan2.Hero_Hit.hit0;
			if (Input.GetKey(KeyCode.LeftShift))
			{
				base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
				base.gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.fangyu2;
			}
			else
			{
				base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
				base.gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.fangyu3;
			}
		}
		// A fanjianjian press at any point switches to attack3 with its clip at 0.56 s, and
		// overrides the fangyu choice made in the same step. state stays putongfangyu until the
		// next Update sees the animation state is no longer hit and resets it to hit0.
		if (this.fanjianjian)
		{
			this.setvlaue(1f);
			base.gameObject.GetComponent<PersonAnimation_nan2>().state = PersonAnimation_nan2.Hero_State.attack;
			base.gameObject.GetComponent<Animation>()["putonggongji_3"].time = 0.56f;
			base.gameObject.GetComponent<PersonAttack_nan2>().state = PersonAttack_nan2.Hero_Attack.attack3;
		}
	}

	/// <summary>
	/// Read by AttackUpdate only while PersonAnimation_nan2.state is hit.
	/// </summary>
	public PersonHit_nan2.Hero_Hit state;

	/// <summary>
	/// Scale for every backward movez in the handlers. The zhuarenpd hold sets it to zero.
	/// </summary>
	public float z;

	private float y = 1f;

	private Transform target_ren;

	private float wuditime;

	/// <summary>
	/// Threshold in seconds that tm must pass before tmpd is set.
	/// </summary>
	private float mintime = 0.3f;

	private float tm;

	private bool tmpd;

	/// <summary>
	/// Set in Update on a press, cleared each FixedUpdate after the handlers run.
	/// </summary>
	private bool qishenanjian;//起身按键

	/// <summary>
	/// Set by a left mouse press and read by ptfangyu. Cleared each FixedUpdate.
	/// </summary>
	private bool fanjianjian;//反击按键

	public bool qianhoupd;

	private float luodilianzhao = 0.35f;

	public GameObject texiao1;

	public GameObject texiao2;

	public GameObject xueji1;

	public GameObject xueji2;

	public GameObject xueji3;

	public GameObject texiao_fangyu1;

	public GameObject dangqiang;

	/// <summary>
	/// While true, daqipao must be set or the hold ends next frame. Cleared here when daqipao is
	/// gone or the zhengtuo clip passes 0.6 s.
	/// </summary>
	private bool daqipaopd;

	private GameObject daqipao;

	/// <summary>
	/// While true, zhuaren is followed and its activeSelf decides when the hold ends.
	/// </summary>
	private bool zhuarenpd;

	private GameObject zhuaren;

	public GameObject shoujiyinxiao;

	public GameObject shoujiyinxiaopeiyin;

	/// <summary>
	/// Each assigned weapon object needs a Renderer, because Update toggles it without checking.
	/// </summary>
	public GameObject tuijiguanwuqi;

	public GameObject tuijiguanwuqi2;

	public GameObject tuijiguanwuqi3;

	public GameObject tuijiguanwuqi4;

	public GameObject tuijiguanwuqi5;
	Quaternion cc;

	/// <summary>
	/// hit0 is the zero value, so a fresh component is already in hit0 before Start.
	/// </summary>
	public enum Hero_Hit
	{
		hit0,
		hit1,
		hit2,
		hit2_1,
		hit3,
		hit4,
		die,
		die1,
		putongfangyu,
		zhongjifangyu,
		zhanbai1,
		zhanbai2,
		zhanbai3,
		tuijiguan,
		tuijiguanxunhuan
	}
}
