/*
 * Plays hit-reaction clips from the legacy Animation component on this GameObject and moves the
 * character by writing movey and movez on its ZlxAnimation component, with each value chosen by
 * the current clip time. The private reaction methods check time windows on each call and scale
 * motion by Time.deltaTime. Near the end of a clip they hand control back by setting the Hero_Hit
 * state and ZlxAnimation.state. The public Houzi* methods start a reaction: they set
 * ZlxAnimation.state to hit, usually rewind the clip and set state, and in a net game send the
 * resulting states with (0, y, z) through NetMgr.Do_HitEnemy. The fields y, z, dazhongtime, life
 * and life_host are shared by both groups, and ZlxCaozuo.lianwang decides which health value the
 * death checks read.
 */
using UnityEngine;
using ralretix;

public partial class ZlxHit : MonoBehaviour
{
	/// <summary>
	/// Runs the beiji10 reaction. Playback speed and pushback both depend on which time window the
	/// clip is in, and on whether PersonAttack_nan1.dazhong is set while dazhongtime is still
	/// positive.
	/// </summary>
	private void hit10()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji10");
		if (base.gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
		{
			// For the first 0.2 s the body turns toward nan1. The next line zeroes pitch and roll,
			// so only the yaw from LookAt is kept even when nan1 stands higher or lower.
			base.gameObject.transform.LookAt(nan1.transform);
			base.gameObject.transform.eulerAngles = new Vector3(0f, base.gameObject.transform.eulerAngles.y, 0f);
			if (PersonAttack_nan1.dazhong && dazhongtime > 0f)
			{
				// While dazhong holds, the clip crawls at 1% speed. With shijianzanting at 1, the
				// speed is 0.01, so 0.1 s of clip time takes 10 s.
				base.gameObject.GetComponent<Animation>()["beiji10"].speed = 0.01f * zhuangtai.shijianzanting;
			}
			else
			{
				base.gameObject.GetComponent<Animation>()["beiji10"].speed = 1f * zhuangtai.shijianzanting;
			}
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji10"].time > 0.6f)
		{
			// After 0.6 s the clip runs at twice ZlxAnimation.suijiqishen. Between 0.2 and 0.6 s,
			// including a time of exactly 0.2, it runs at suijiqishen itself, and both speeds are
			// scaled by shijianzanting.
			base.gameObject.GetComponent<Animation>()["beiji10"].speed = base.gameObject.GetComponent<ZlxAnimation>().suijiqishen * 2f * zhuangtai.shijianzanting;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["beiji10"].speed = base.gameObject.GetComponent<ZlxAnimation>().suijiqishen * zhuangtai.shijianzanting;
		}
		// A steady downward pull of 5 units per second, written on every call.
		GetComponent<ZlxAnimation>().movey = (0f - Time.deltaTime) * 5f;
		if (base.gameObject.GetComponent<Animation>()["beiji10"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji10"].time < 0.55f)
		{
			if (PersonAttack_nan1.dazhong && dazhongtime > 0f)
			{
				// The trailing factor of 0 makes movez zero while dazhong holds, so the target is
				// held in place instead of pushed back.
				GetComponent<ZlxAnimation>().movez = (0f - Time.deltaTime) * z * 3f * 0f;
			}
			else
			{
				// Pushback during the first 0.55 s. With deltaTime 0.02, z 1 and shijianzanting 1,
				// movez is -0.02 * 1 * 3 = -0.06.
				GetComponent<ZlxAnimation>().movez = (0f - Time.deltaTime) * z * 3f * zhuangtai.shijianzanting;
			}
		}
		else
		{
			GetComponent<ZlxAnimation>().movez = 0f;
		}
		// Ends the reaction slightly before the clip does. With a length of 1.0 and fps.ccyanchi
		// of 0.05, the exit comes once time passes 0.85.
		if (base.gameObject.GetComponent<Animation>()["beiji10"].time > base.gameObject.GetComponent<Animation>()["beiji10"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			base.gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
		}
		// Offline (lianwang false) the check reads life, otherwise life_host. Death is only
		// triggered once the clip is past 0.1 - ccyanchi, and siwangfangfa is given the clip name.
		if (!base.gameObject.GetComponent<ZlxCaozuo>().lianwang)
		{
			if (life <= 0f && base.gameObject.GetComponent<Animation>()["beiji10"].time > 0.1f - fps.ccyanchi)
			{
				siwangfangfa("beiji10");
			}
		}
		else if (life_host <= 0f && base.gameObject.GetComponent<Animation>()["beiji10"].time > 0.1f - fps.ccyanchi)
		{
			siwangfangfa("beiji10");
		}
	}

	/// <summary>
	/// Runs the beiji_tiao launch. Each time window sets its own lift, pushback and clip speed from
	/// y and z, so the lift shrinks, stops near the top and turns into a fall. A time exactly on a
	/// window edge such as 0.05 matches no range test and takes the last, falling branch.
	/// </summary>
	private void hitfukong()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji_tiao");
		if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
		{
			// Turns through ZlxAnimation.zhuan during the first 0.2 s only.
			GetComponent<ZlxAnimation>().zhuan();
		}
		GetComponent<ZlxAnimation>().movey = (0f - Time.deltaTime) * 5f;
		if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
		{
			// Strongest window. movez is -deltaTime * 14 * z and movey is deltaTime * 61.05 * y.
			// With deltaTime 0.02, y 0.2 and z 0.4, movey is about 0.244 and movez about -0.112.
			GetComponent<ZlxAnimation>().movez = (0f - Time.deltaTime) * 3.5f * z * 4f;
			GetComponent<ZlxAnimation>().movey = Time.deltaTime * 18.5f * y * 3.3f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
		{
			GetComponent<ZlxAnimation>().movez = (0f - Time.deltaTime) * 2.5f * z * 4f;
			GetComponent<ZlxAnimation>().movey = Time.deltaTime * 13.5f * y * 3.3f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
		{
			GetComponent<ZlxAnimation>().movez = (0f - Time.deltaTime) * 1.5f * z * 3f;
			GetComponent<ZlxAnimation>().movey = Time.deltaTime * 10.5f * y * 3f;
			// The clip slows from 0.777 to about 0.62, and drops to about 0.23 from 0.15 s on,
			// which stretches the top of the arc in real time.
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.62160003f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
		{
			GetComponent<ZlxAnimation>().movez = (0f - Time.deltaTime) * 1.5f * z * 3f;
			// From 0.15 to 0.22 s there is no vertical motion, so the body hangs at the top while
			// pushback continues.
			GetComponent<ZlxAnimation>().movey = 0f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.23310001f;
		}
		else if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
		{
			GetComponent<ZlxAnimation>().movez = (0f - Time.deltaTime) * 1.5f * z * 3f;
			// The fall begins gently, at deltaTime * 3 * y, and the last branch triples that rate.
			GetComponent<ZlxAnimation>().movey = (0f - Time.deltaTime) * 1f * y * 3f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.23310001f;
		}
		else
		{
			GetComponent<ZlxAnimation>().movez = (0f - Time.deltaTime) * 1.5f * z * 3f;
			GetComponent<ZlxAnimation>().movey = (0f - Time.deltaTime) * 3f * y * 3f;
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.23310001f;
		}
		// Within 0.12 + ccyanchi of the end, motion stops and ZlxAnimation moves to jumpdaiji.
		// This method leaves the Hero_Hit state unchanged.
		if (base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > base.gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.12f - fps.ccyanchi)
		{
			GetComponent<ZlxAnimation>().movez = 0f;
			GetComponent<ZlxAnimation>().movey = 0f;
			base.gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.jumpdaiji;
		}
		// The death window opens earlier here, at 0.05 - ccyanchi, than in hit10.
		if (!base.gameObject.GetComponent<ZlxCaozuo>().lianwang)
		{
			if (life <= 0f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f - fps.ccyanchi)
			{
				siwangfangfa("beiji_tiao");
			}
		}
		else if (life_host <= 0f && base.gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f - fps.ccyanchi)
		{
			siwangfangfa("beiji_tiao");
		}
	}

	/// <summary>
	/// Runs the beiji06 reaction at a fixed speed of shijianzanting. During the first 0.1 s it
	/// knocks the body down and back, and after that all motion is zeroed.
	/// </summary>
	private void hit6()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji06");
		base.gameObject.GetComponent<Animation>()["beiji06"].speed = 1f * zhuangtai.shijianzanting;
		if (base.gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
		{
			GetComponent<ZlxAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["beiji06"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
		{
			GetComponent<ZlxAnimation>().movey = (0f - Time.deltaTime) * y * 3f * zhuangtai.shijianzanting;
			// The size of the pushback depends on whether nan1's CharacterController is grounded,
			// not this object's. Grounded gives deltaTime * z * 19.632; otherwise it is deltaTime
			// * z * 3.6.
			if (nan1.GetComponent<CharacterController>().isGrounded)
			{
				GetComponent<ZlxAnimation>().movez = (0f - Time.deltaTime) * z * 0.8f * 3f * zhuangtai.shijianzanting * 8.18f;
			}
			else
			{
				GetComponent<ZlxAnimation>().movez = (0f - Time.deltaTime) * z * 0.8f * 3f * zhuangtai.shijianzanting * 1.5f;
			}
		}
		else
		{
			GetComponent<ZlxAnimation>().movey = 0f;
			GetComponent<ZlxAnimation>().movez = 0f;
		}
		// On exit, state returns to hit0 and ZlxAnimation goes to jumpdaiji, not idle.
		if (base.gameObject.GetComponent<Animation>()["beiji06"].time > base.gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			base.gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.jumpdaiji;
		}
		if (!base.gameObject.GetComponent<ZlxCaozuo>().lianwang)
		{
			// Death can only start after 0.15 - ccyanchi of clip time.
			if (life <= 0f && base.gameObject.GetComponent<Animation>()["beiji06"].time > 0.15f - fps.ccyanchi)
			{
				siwangfangfa("beiji06");
			}
		}
		else if (life_host <= 0f && base.gameObject.GetComponent<Animation>()["beiji06"].time > 0.15f - fps.ccyanchi)
		{
			siwangfangfa("beiji06");
		}
	}

	/// <summary>
	/// Same steps as hit6, with the same windows, factors and exit, but driven by the beiji07 clip.
	/// </summary>
	private void hit7()
	{
		base.gameObject.GetComponent<Animation>().Play("beiji07");
		base.gameObject.GetComponent<Animation>()["beiji07"].speed = 1f * zhuangtai.shijianzanting;
		if (base.gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
		{
			GetComponent<ZlxAnimation>().zhuan();
		}
		if (base.gameObject.GetComponent<Animation>()["beiji07"].time > 0f && base.gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
		{
			GetComponent<ZlxAnimation>().movey = (0f - Time.deltaTime) * y * 3f * zhuangtai.shijianzanting;
			if (nan1.GetComponent<CharacterController>().isGrounded)
			{
				GetComponent<ZlxAnimation>().movez = (0f - Time.deltaTime) * z * 0.8f * 3f * zhuangtai.shijianzanting * 8.18f;
			}
			else
			{
				GetComponent<ZlxAnimation>().movez = (0f - Time.deltaTime) * z * 0.8f * 3f * zhuangtai.shijianzanting * 1.5f;
			}
		}
		else
		{
			GetComponent<ZlxAnimation>().movey = 0f;
			GetComponent<ZlxAnimation>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["beiji07"].time > base.gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			base.gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.jumpdaiji;
		}
		if (!base.gameObject.GetComponent<ZlxCaozuo>().lianwang)
		{
			if (life <= 0f && base.gameObject.GetComponent<Animation>()["beiji07"].time > 0.15f - fps.ccyanchi)
			{
				siwangfangfa("beiji07");
			}
		}
		else if (life_host <= 0f && base.gameObject.GetComponent<Animation>()["beiji07"].time > 0.15f - fps.ccyanchi)
		{
			siwangfangfa("beiji07");
		}
	}

	/// <summary>
	/// Waits in a slow beijidaiji pose while falling fast. On touching ground it picks y and z from
	/// nan1's current PersonAttack_nan1 attack state, plays the impact feedback and switches to
	/// hitfukong, whose arc reads those y and z values.
	/// </summary>
	private void hitxiapi()
	{
		// The speed is set before CrossFade on every call, so the 0.2 s blend always plays at 0.1
		// speed.
		base.gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
		base.gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
		if (base.gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
		{
			GetComponent<ZlxAnimation>().zhuan();
		}
		// The grounding test uses this object's own CharacterController.
		if (GetComponent<CharacterController>().isGrounded)
		{
			if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_kongattack1 || nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_kongattackzhong1)
			{
				// The quan air attacks give the smallest lift. With y 0.15, the first hitfukong
				// window at deltaTime 0.02 gives movey = 0.02 * 61.05 * 0.15, about 0.18.
				y = 0.15f;
				z = 0.4f;
			}
			else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shuangchi_kongattackzhong2)
			{
				y = 0.2f;
				z = 0.4f;
			}
			else
			{
				y = 0.2f;
				// Any other attack state gives the same lift as shuangchi_kongattackzhong2 but a
				// much longer pushback, with z 1.8 instead of 0.4.
				z = 1.8f;
			}
			GetComponent<ZlxAnimation>().movey = 0f;
			GetComponent<ZlxAnimation>().movez = 1.8f;
			// Camera.main must carry a CameraShake component, or this call fails.
			Camera.main.GetComponent<CameraShake>().Shake(base.gameObject, 3.5f, 7f);
			dajitexiao(texiao2, 0f, 0f, -5f, 1.5f);
			dajitexiao(xueji1, 86f, 135f, 55f, 3.5f);
			dajitexiao(xueji2, 178f, 135f, 55f, 3.5f);
			// Setting state here leaves ZlxAnimation.state unchanged and does not rewind
			// beiji_tiao.
			state = Hero_Hit.hitfukong;
		}
		else
		{
			// In the air the body falls at 58 units per second until it is grounded.
			GetComponent<ZlxAnimation>().movey = (0f - Time.deltaTime) * 58f;
		}
	}

	/// <summary>
	/// Runs the fangyu_qingshouji reaction. It is quick for 0.2 s, then plays at 0.7 speed, with a
	/// short push back during the first 0.1 s. There is no death check here, and at the end it
	/// hands over to ZlxAttack's fangyu state instead of returning to idle.
	/// </summary>
	private void fangyushouji()
	{
		base.gameObject.GetComponent<Animation>().Play("fangyu_qingshouji");
		if (base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time < 0.2f)
		{
			GetComponent<ZlxAnimation>().zhuan();
			base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed = 1f;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].speed = 0.7f;
		}
		GetComponent<ZlxAnimation>().movey = (0f - Time.deltaTime) * 5f;
		if (base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time > 0f && base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time < 0.1f)
		{
			GetComponent<ZlxAnimation>().movez = (0f - Time.deltaTime) * z * 1.2f * 6f;
		}
		else
		{
			GetComponent<ZlxAnimation>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time > base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].length - 0.1f - fps.ccyanchi)
		{
			// Both states are switched, so ZlxAnimation reads attack while ZlxAttack resumes
			// fangyu. The Hero_Hit state is not reset.
			base.gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
			base.gameObject.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.fangyu;
		}
	}

	/// <summary>
	/// Runs the fangyu_zhongshouji reaction. It slows to 0.2 speed between 0.2 and 0.4 s and pushes
	/// back for the first 0.2 s. At the end it returns to hit0 and idle, and it checks for death
	/// like the other reactions.
	/// </summary>
	private void fangyuzhongshouji()
	{
		base.gameObject.GetComponent<Animation>().Play("fangyu_zhongshouji");
		if (base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
		{
			GetComponent<ZlxAnimation>().zhuan();
			base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1f;
		}
		else if (base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > 0.2f && base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.4f)
		{
			base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed = 0.2f;
		}
		else
		{
			base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1f;
		}
		GetComponent<ZlxAnimation>().movey = (0f - Time.deltaTime) * 5f;
		if (base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > 0f && base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
		{
			// The pushback is six times longer here than in fangyushouji (0.2 s against 0.1 s),
			// with the same per-frame factor of z * 7.2.
			GetComponent<ZlxAnimation>().movez = (0f - Time.deltaTime) * z * 1.2f * 6f;
		}
		else
		{
			GetComponent<ZlxAnimation>().movez = 0f;
		}
		if (base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].length - 0.1f - fps.ccyanchi)
		{
			state = Hero_Hit.hit0;
			base.gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
		}
		if (!base.gameObject.GetComponent<ZlxCaozuo>().lianwang)
		{
			if (life <= 0f && base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > 0.1f - fps.ccyanchi)
			{
				siwangfangfa("beiji03");
			}
		}
		else if (life_host <= 0f && base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time > 0.1f - fps.ccyanchi)
		{
			siwangfangfa("beiji03");
		}
	}

	/// <summary>
	/// Entry point for hit1. While beiji10 is under 2.4 s or beijiluodi is under 1.7 s, a new hit
	/// does not interrupt: only the death check runs and the method returns.
	/// </summary>
	public void Houzihit1()
	{
		if (base.gameObject.GetComponent<Animation>().IsPlaying("beiji10") && base.gameObject.GetComponent<Animation>()["beiji10"].time < 2.3999999f || base.gameObject.GetComponent<Animation>().IsPlaying("beijiluodi") && base.gameObject.GetComponent<Animation>()["beijiluodi"].time < 1.6999999f)
		{
			if (!base.gameObject.GetComponent<ZlxCaozuo>().lianwang)
			{
				if (life <= 0f)
				{
					siwangfangfa("beiji10");
				}
			}
			else if (life_host <= 0f)
			{
				siwangfangfa("beiji10");
			}
			return;
		}
		base.gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.hit;
		// The beiji01 clip is rewound to 0.06 rather than 0, and dazhongtime is cleared, so
		// hit10's slow-motion branch stays off until something raises it again.
		base.gameObject.GetComponent<Animation>()["beiji01"].time = 0.06f;
		state = Hero_Hit.hit1;
		dazhongtime = 0f;
		// The (bool) cast is Unity's object test, so without a Zlx_lianwang component nothing is
		// sent. The three states are read after the assignments above, so the message carries the
		// new hit states.
		if ((bool)base.gameObject.GetComponent<Zlx_lianwang>() && NetMgr.isNetGame)
		{
			base.gameObject.GetComponent<Zlx_lianwang>().hit_youhuatime = 0.1f;
			int sta = (int)base.gameObject.GetComponent<ZlxAnimation>().state;
			int sta2 = (int)base.gameObject.GetComponent<ZlxAttack>().state;
			int sta3 = (int)base.gameObject.GetComponent<ZlxHit>().state;
			NetMgr.Instance.Do_HitEnemy(base.gameObject, new HeroState(sta, sta2, sta3), new Vector3(0f, y, z));
		}
	}

	/// <summary>
	/// Same guard and steps as Houzihit1, but it enters hit2 with beiji02 rewound to 0.06.
	/// </summary>
	public void Houzihit2()
	{
		if (base.gameObject.GetComponent<Animation>().IsPlaying("beiji10") && base.gameObject.GetComponent<Animation>()["beiji10"].time < 2.3999999f || base.gameObject.GetComponent<Animation>().IsPlaying("beijiluodi") && base.gameObject.GetComponent<Animation>()["beijiluodi"].time < 1.6999999f)
		{
			if (!base.gameObject.GetComponent<ZlxCaozuo>().lianwang)
			{
				if (life <= 0f)
				{
					siwangfangfa("beiji10");
				}
			}
			else if (life_host <= 0f)
			{
				siwangfangfa("beiji10");
			}
			return;
		}
		base.gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.hit;
		base.gameObject.GetComponent<Animation>()["beiji02"].time = 0.06f;
		state = Hero_Hit.hit2;
		dazhongtime = 0f;
		if ((bool)base.gameObject.GetComponent<Zlx_lianwang>() && NetMgr.isNetGame)
		{
			base.gameObject.GetComponent<Zlx_lianwang>().hit_youhuatime = 0.1f;
			int sta = (int)base.gameObject.GetComponent<ZlxAnimation>().state;
			int sta2 = (int)base.gameObject.GetComponent<ZlxAttack>().state;
			int sta3 = (int)base.gameObject.GetComponent<ZlxHit>().state;
			NetMgr.Instance.Do_HitEnemy(base.gameObject, new HeroState(sta, sta2, sta3), new Vector3(0f, y, z));
		}
	}

	/// <summary>
	/// Same guard and steps as Houzihit1, but it enters hit3 with beiji03 rewound to 0.05.
	/// </summary>
	public void Houzihit3()
	{
		if (base.gameObject.GetComponent<Animation>().IsPlaying("beiji10") && base.gameObject.GetComponent<Animation>()["beiji10"].time < 2.3999999f || base.gameObject.GetComponent<Animation>().IsPlaying("beijiluodi") && base.gameObject.GetComponent<Animation>()["beijiluodi"].time < 1.6999999f)
		{
			if (!base.gameObject.GetComponent<ZlxCaozuo>().lianwang)
			{
				if (life <= 0f)
				{
					siwangfangfa("beiji10");
				}
			}
			else if (life_host <= 0f)
			{
				siwangfangfa("beiji10");
			}
			return;
		}
		base.gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.hit;
		base.gameObject.GetComponent<Animation>()["beiji03"].time = 0.05f;
		state = Hero_Hit.hit3;
		dazhongtime = 0f;
		if ((bool)base.gameObject.GetComponent<Zlx_lianwang>() && NetMgr.isNetGame)
		{
			base.gameObject.GetComponent<Zlx_lianwang>().hit_youhuatime = 0.1f;
			int sta = (int)base.gameObject.GetComponent<ZlxAnimation>().state;
			int sta2 = (int)base.gameObject.GetComponent<ZlxAttack>().state;
			int sta3 = (int)base.gameObject.GetComponent<ZlxHit>().state;
			NetMgr.Instance.Do_HitEnemy(base.gameObject, new HeroState(sta, sta2, sta3), new Vector3(0f, y, z));
		}
	}

	/// <summary>
	/// Has no guard, so a beiji10 already in progress is restarted at 0.05, and the death check is
	/// left to hit10 itself.
	/// </summary>
	public void Houzihit10()
	{
		base.gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.hit;
		base.gameObject.GetComponent<Animation>()["beiji10"].time = 0.05f;
		state = Hero_Hit.hit10;
		dazhongtime = 0f;
		if ((bool)base.gameObject.GetComponent<Zlx_lianwang>() && NetMgr.isNetGame)
		{
			base.gameObject.GetComponent<Zlx_lianwang>().hit_youhuatime = 0.1f;
			int sta = (int)base.gameObject.GetComponent<ZlxAnimation>().state;
			int sta2 = (int)base.gameObject.GetComponent<ZlxAttack>().state;
			int sta3 = (int)base.gameObject.GetComponent<ZlxHit>().state;
			NetMgr.Instance.Do_HitEnemy(base.gameObject, new HeroState(sta, sta2, sta3), new Vector3(0f, y, z));
		}
	}

	/// <summary>
	/// Rewinds beiji_tiao only when already in hitfukong. Coming from another state, the clip keeps
	/// whatever time it last had, and dazhongtime is left as is.
	/// </summary>
	public void Houzihitfukong()
	{
		base.gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.hit;
		if (state == Hero_Hit.hitfukong)
		{
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
		}
		state = Hero_Hit.hitfukong;
		if ((bool)base.gameObject.GetComponent<Zlx_lianwang>() && NetMgr.isNetGame)
		{
			base.gameObject.GetComponent<Zlx_lianwang>().hit_youhuatime = 0.1f;
			int sta = (int)base.gameObject.GetComponent<ZlxAnimation>().state;
			int sta2 = (int)base.gameObject.GetComponent<ZlxAttack>().state;
			int sta3 = (int)base.gameObject.GetComponent<ZlxHit>().state;
			NetMgr.Instance.Do_HitEnemy(base.gameObject, new HeroState(sta, sta2, sta3), new Vector3(0f, y, z));
		}
	}

	/// <summary>
	/// Guarded like Houzihit1, but it rewinds beiji06 fully to 0 and leaves dazhongtime untouched.
	/// </summary>
	public void Houzihit6()
	{
		if (base.gameObject.GetComponent<Animation>().IsPlaying("beiji10") && base.gameObject.GetComponent<Animation>()["beiji10"].time < 2.3999999f || base.gameObject.GetComponent<Animation>().IsPlaying("beijiluodi") && base.gameObject.GetComponent<Animation>()["beijiluodi"].time < 1.6999999f)
		{
			if (!base.gameObject.GetComponent<ZlxCaozuo>().lianwang)
			{
				if (life <= 0f)
				{
					siwangfangfa("beiji10");
				}
			}
			else if (life_host <= 0f)
			{
				siwangfangfa("beiji10");
			}
			return;
		}
		base.gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.hit;
		base.gameObject.GetComponent<Animation>()["beiji06"].time = 0f;
		state = Hero_Hit.hit6;
		if ((bool)base.gameObject.GetComponent<Zlx_lianwang>() && NetMgr.isNetGame)
		{
			base.gameObject.GetComponent<Zlx_lianwang>().hit_youhuatime = 0.1f;
			int sta = (int)base.gameObject.GetComponent<ZlxAnimation>().state;
			int sta2 = (int)base.gameObject.GetComponent<ZlxAttack>().state;
			int sta3 = (int)base.gameObject.GetComponent<ZlxHit>().state;
			NetMgr.Instance.Do_HitEnemy(base.gameObject, new HeroState(sta, sta2, sta3), new Vector3(0f, y, z));
		}
	}

	/// <summary>
	/// Same as Houzihit6 but for hit7 and the beiji07 clip.
	/// </summary>
	public void Houzihit7()
	{
		if (base.gameObject.GetComponent<Animation>().IsPlaying("beiji10") && base.gameObject.GetComponent<Animation>()["beiji10"].time < 2.3999999f || base.gameObject.GetComponent<Animation>().IsPlaying("beijiluodi") && base.gameObject.GetComponent<Animation>()["beijiluodi"].time < 1.6999999f)
		{
			if (!base.gameObject.GetComponent<ZlxCaozuo>().lianwang)
			{
				if (life <= 0f)
				{
					siwangfangfa("beiji10");
				}
			}
			else if (life_host <= 0f)
			{
				siwangfangfa("beiji10");
			}
			return;
		}
		base.gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.hit;
		base.gameObject.GetComponent<Animation>()["beiji07"].time = 0f;
		state = Hero_Hit.hit7;
		if ((bool)base.gameObject.GetComponent<Zlx_lianwang>() && NetMgr.isNetGame)
		{
			base.gameObject.GetComponent<Zlx_lianwang>().hit_youhuatime = 0.1f;
			int sta = (int)base.gameObject.GetComponent<ZlxAnimation>().state;
			int sta2 = (int)base.gameObject.GetComponent<ZlxAttack>().state;
			int sta3 = (int)base.gameObject.GetComponent<ZlxHit>().state;
			NetMgr.Instance.Do_HitEnemy(base.gameObject, new HeroState(sta, sta2, sta3), new Vector3(0f, y, z));
		}
	}

	/// <summary>
	/// On a repeat hit, this rewinds beiji_tiao, not the beijidaiji clip that hitxiapi plays, ready
	/// for the hitfukong launch that follows landing.
	/// </summary>
	public void Houzihitxiapi()
	{
		base.gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.hit;
		if (state == Hero_Hit.hitxiapi)
		{
			base.gameObject.GetComponent<Animation>()["beiji_tiao"].time = 0f;
		}
		state = Hero_Hit.hitxiapi;
		if ((bool)base.gameObject.GetComponent<Zlx_lianwang>() && NetMgr.isNetGame)
		{
			base.gameObject.GetComponent<Zlx_lianwang>().hit_youhuatime = 0.1f;
			int sta = (int)base.gameObject.GetComponent<ZlxAnimation>().state;
			int sta2 = (int)base.gameObject.GetComponent<ZlxAttack>().state;
			int sta3 = (int)base.gameObject.GetComponent<ZlxHit>().state;
			NetMgr.Instance.Do_HitEnemy(base.gameObject, new HeroState(sta, sta2, sta3), new Vector3(0f, y, z));
		}
	}

	/// <summary>
	/// Sets only the two states: no clip is rewound and no network message is sent.
	/// </summary>
	public void Houzihitdazhao()
	{
		base.gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.hit;
		state = Hero_Hit.hitdazhao;
	}

	/// <summary>
	/// Has no guard, so it interrupts any reaction and restarts fangyu_qingshouji from 0 before
	/// sending the states.
	/// </summary>
	public void Houzifangyushouji()
	{
		base.gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.hit;
		base.gameObject.GetComponent<Animation>()["fangyu_qingshouji"].time = 0f;
		state = Hero_Hit.fangyushouji;
		if ((bool)base.gameObject.GetComponent<Zlx_lianwang>() && NetMgr.isNetGame)
		{
			base.gameObject.GetComponent<Zlx_lianwang>().hit_youhuatime = 0.1f;
			int sta = (int)base.gameObject.GetComponent<ZlxAnimation>().state;
			int sta2 = (int)base.gameObject.GetComponent<ZlxAttack>().state;
			int sta3 = (int)base.gameObject.GetComponent<ZlxHit>().state;
			NetMgr.Instance.Do_HitEnemy(base.gameObject, new HeroState(sta, sta2, sta3), new Vector3(0f, y, z));
		}
	}

	/// <summary>
	/// Has no guard, so it restarts fangyu_zhongshouji from 0 and sends the new states in a net
	/// game.
	/// </summary>
	public void Houzifangyuzhongshouji()
	{
		base.gameObject.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.hit;
		base.gameObject.GetComponent<Animation>()["fangyu_zhongshouji"].time = 0f;
		state = Hero_Hit.fangyuzhongshouji;
		if ((bool)base.gameObject.GetComponent<Zlx_lianwang>() && NetMgr.isNetGame)
		{
			base.gameObject.GetComponent<Zlx_lianwang>().hit_youhuatime = 0.1f;
			int sta = (int)base.gameObject.GetComponent<ZlxAnimation>().state;
			int sta2 = (int)base.gameObject.GetComponent<ZlxAttack>().state;
			int sta3 = (int)base.gameObject.GetComponent<ZlxHit>().state;
			NetMgr.Instance.Do_HitEnemy(base.gameObject, new HeroState(sta, sta2, sta3), new Vector3(0f, y, z));
		}
	}
}
