/*
 * Runs a summoning sequence: two casters ease onto their marks and channel at this object, a timed
 * build-up of effects follows, and then the boss is made active at this spot. Update drives it
 * through pd and waits each pass on jiange, while zhaohuantime paces the effect stages and the
 * boss's appearance. If either caster is gone, the effects stop, an inactive boss is destroyed and
 * any surviving caster leaves the channel.
 */
using System;
using UnityEngine;

public class Garrovel_fazhenjuqing : MonoBehaviour
{
	public GameObject fashi1;

	public GameObject fashi2;

	public GameObject pos1;

	public GameObject pos2;

	public GameObject boss;

	/// <summary>
	/// Stage 0 until the boss is seen inactive, 1 while channelling, 2 for one frame to trigger the
	/// reset, 3 afterwards; it returns to 1 only once the boss is inactive again.
	/// </summary>
	private int pd;

	public GameObject texiao_di1;

	public GameObject zhaohuantexiao1;

	public GameObject zhaohuantexiao2;

	public GameObject zhaohuantexiao3;

	public GameObject baofatexiao1;

	public GameObject baofatexiao2;

	/// <summary>
	/// Channel progress, reset to 0.2; crossing 2.5, 3.2, 3.6, 4.0 and 4.5 switches on each effect
	/// stage, then the boss, then ends the channel.
	/// </summary>
	private float zhaohuantime = 0.2f;

	/// <summary>
	/// Seconds since the last reset; starting at 2 makes the first pass wait three seconds instead
	/// of five.
	/// </summary>
	private float jiange = 2f;

	/// <summary>
	/// Makes target face this object once, on the first Update.
	/// </summary>
	private bool lookpd;

	public GameObject target;

	public GameObject jipin;

	private void Start()
	{
		if (target == null)
		{
			target = GameObject.Find("target");
		}
	}

	private void Update()
	{
		if (!lookpd)
		{
			lookpd = true;
			target.transform.LookAt(base.gameObject.transform.position);
		}
		// Nothing below runs until jiange reaches 5, so after a reset the sequence pauses for five
		// seconds.
		jiange += Time.deltaTime;
		if (jiange < 5.0)
		{
			return;
		}
		// A destroyed GameObject converts to false, so losing either caster sends control to the
		// cleanup at the end.
		if ((bool)fashi1 && (bool)fashi2)
		{
			// While this target is in either interaction state, the channel is held: progress
			// drops back to 0.2 and the effects go off, so it restarts from the first stage.
			if (fashi1.GetComponent<ZlxCaozuo>().target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.cikejiaohu || fashi1.GetComponent<ZlxCaozuo>().target.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.shixuejiaohu)
			{
				zhaohuantime = 0.2f;
				if (base.gameObject.GetComponent<ParticleSystem>().isPlaying)
				{
					base.gameObject.GetComponent<ParticleSystem>().Stop();
				}
				if (texiao_di1.GetComponent<ParticleSystem>().isPlaying)
				{
					texiao_di1.GetComponent<ParticleSystem>().Stop();
				}
				zhaohuantexiao1.SetActive(value: false);
				if (zhaohuantexiao2.activeSelf)
				{
					zhaohuantexiao2.SetActive(value: false);
				}
				if (zhaohuantexiao3.activeSelf)
				{
					zhaohuantexiao3.SetActive(value: false);
				}
				return;
			}
			// If the boss stays active after stage 2, pd stays 3 and Update does nothing more.
			if (!boss.activeSelf)
			{
				pd = 1;
			}
			if (pd == 1)
			{
				if (!lookpd)
				{
					lookpd = true;
					target.transform.LookAt(base.gameObject.transform.position);
				}
				// Until the caster's own logic moves it into fazhen, it is set to fazhentiao, its
				// xuruotime and pomutime are cleared, and it eases toward pos1, covering
				// 3×deltaTime of the remaining distance each frame.
				if (fashi1.GetComponent<ZlxAttack>().state != ZlxAttack.Hero_Attack.fazhen)
				{
					fashi1.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
					fashi1.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.fazhentiao;
					fashi1.GetComponent<ZlxCaozuo>().xuruotime = 0f;
					fashi1.GetComponent<ZlxCaozuo>().pomutime = 0f;
					fashi1.transform.LookAt(pos1.transform.position);
					// Keeps only the yaw from LookAt so the caster stays upright.
					fashi1.transform.eulerAngles = new Vector3(0f, fashi1.transform.eulerAngles.y, 0f);
					fashi1.transform.position = Vector3.Lerp(fashi1.transform.position, pos1.transform.position, Time.deltaTime * 3f);
				}
				else
				{
					fashi1.transform.LookAt(base.gameObject.transform.position);
					fashi1.transform.eulerAngles = new Vector3(0f, fashi1.transform.eulerAngles.y, 0f);
					// The circle's particles and sound start only once fashi1 is channelling;
					// fashi2 triggers no effects.
					if (!base.gameObject.GetComponent<ParticleSystem>().isPlaying)
					{
						base.gameObject.GetComponent<ParticleSystem>().Play();
					}
					if (!texiao_di1.GetComponent<ParticleSystem>().isPlaying)
					{
						texiao_di1.GetComponent<ParticleSystem>().Play();
					}
					if (!base.gameObject.GetComponent<AudioSource>().isPlaying)
					{
						base.gameObject.GetComponent<AudioSource>().Play();
						base.gameObject.GetComponent<AudioSource>().time = 1.6f;
					}
				}
				if (fashi2.GetComponent<ZlxAttack>().state != ZlxAttack.Hero_Attack.fazhen)
				{
					fashi2.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.attack;
					fashi2.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.fazhentiao;
					fashi2.GetComponent<ZlxCaozuo>().xuruotime = 0f;
					fashi2.GetComponent<ZlxCaozuo>().pomutime = 0f;
					fashi2.transform.LookAt(pos2.transform.position);
					fashi2.transform.eulerAngles = new Vector3(0f, fashi2.transform.eulerAngles.y, 0f);
					fashi2.transform.position = Vector3.Lerp(fashi2.transform.position, pos2.transform.position, Time.deltaTime * 3f);
				}
				else
				{
					fashi2.transform.LookAt(base.gameObject.transform.position);
					fashi2.transform.eulerAngles = new Vector3(0f, fashi2.transform.eulerAngles.y, 0f);
				}
				if (zhaohuantime > 2.5)
				{
					zhaohuantexiao1.SetActive(value: true);
				}
				if (zhaohuantime > 3.2f)
				{
					if (!zhaohuantexiao2.activeSelf)
					{
						zhaohuantexiao2.SetActive(value: true);
						zhaohuantexiao2.GetComponent<ParticleSystem>().Play();
					}
					if (!zhaohuantexiao3.activeSelf)
					{
						zhaohuantexiao3.SetActive(value: true);
						zhaohuantexiao3.GetComponent<ParticleSystem>().Play();
					}
				}
				// With zhuangtai.shijianzanting at 1, going from 0.2 to 2.0 takes about 1.4 s at
				// 1.3 per second and 2.0 to 3.6 about 5.3 s at 0.3 per second, so the boss appears
				// about 6.7 s into the channel. Progress grows whether or not the casters have
				// reached their marks.
				if (zhaohuantime < 2.0)
				{
					zhaohuantime += Time.deltaTime * 1.3f * zhuangtai.shijianzanting;
				}
				else
				{
					zhaohuantime += Time.deltaTime * zhuangtai.shijianzanting * 0.3f;
				}
				// From 3.6 the boss is kept active and pinned 0.05 above this object every frame;
				// the bursts fire only below 4.0, and 4.5 is reached about 3 s later.
				if (zhaohuantime > 3.6)
				{
					boss.SetActive(value: true);
					boss.transform.position = base.gameObject.transform.position + new Vector3(0f, 0.05f, 0f);
					jipin.SetActive(value: false);
					if (zhaohuantime < 4.0)
					{
						baofatexiao1.SetActive(value: true);
						baofatexiao2.SetActive(value: true);
						if (!baofatexiao1.GetComponent<ParticleSystem>().isPlaying)
						{
							baofatexiao1.GetComponent<ParticleSystem>().Play();
						}
						if (!baofatexiao2.GetComponent<ParticleSystem>().isPlaying)
						{
							baofatexiao2.GetComponent<ParticleSystem>().Play();
						}
					}
					if (zhaohuantime > 4.5)
					{
						pd = 2;
					}
				}
				// A hit on either caster ends the channel at once, even before the boss appears.
				if (fashi1.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.hit || fashi2.GetComponent<ZlxAnimation>().state == ZlxAnimation.Hero_State.hit)
				{
					pd = 2;
				}
			}
			// Stage 2 is handled in the frame it is set and then becomes 3, so the reset runs
			// once.
			if (pd != 2)
			{
				return;
			}
			pd = 3;
			fashi1.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
			fashi1.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack1;
			fashi2.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
			fashi2.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack1;
			zhaohuantime = 0.2f;
			// Zeroing jiange starts the five-second pause before the next pass.
			jiange = 0f;
			if (base.gameObject.GetComponent<ParticleSystem>().isPlaying)
			{
				base.gameObject.GetComponent<ParticleSystem>().Stop();
			}
			if (texiao_di1.GetComponent<ParticleSystem>().isPlaying)
			{
				texiao_di1.GetComponent<ParticleSystem>().Stop();
			}
			zhaohuantexiao1.SetActive(value: false);
			if (zhaohuantexiao2.activeSelf)
			{
				zhaohuantexiao2.SetActive(value: false);
			}
			if (zhaohuantexiao3.activeSelf)
			{
				zhaohuantexiao3.SetActive(value: false);
			}
			if (base.gameObject.GetComponent<AudioSource>().isPlaying)
			{
				base.gameObject.GetComponent<AudioSource>().Stop();
				base.gameObject.GetComponent<AudioSource>().time = 1.6f;
			}
			return;
		}
		// This cleanup runs every frame once a caster is gone; it destroys the boss only if it is
		// inactive and frees any surviving caster left in fazhen.
		if ((bool)boss && !boss.activeSelf)
		{
			UnityEngine.Object.Destroy(boss);
		}
		if (base.gameObject.GetComponent<ParticleSystem>().isPlaying)
		{
			base.gameObject.GetComponent<ParticleSystem>().Stop();
		}
		if (texiao_di1.GetComponent<ParticleSystem>().isPlaying)
		{
			texiao_di1.GetComponent<ParticleSystem>().Stop();
		}
		zhaohuantexiao1.SetActive(value: false);
		if (zhaohuantexiao2.activeSelf)
		{
			zhaohuantexiao2.SetActive(value: false);
		}
		if (zhaohuantexiao3.activeSelf)
		{
			zhaohuantexiao3.SetActive(value: false);
		}
		if ((bool)fashi1 && fashi1.GetComponent<ZlxAttack>().state == ZlxAttack.Hero_Attack.fazhen)
		{
			fashi1.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
			fashi1.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack1;
		}
		if ((bool)fashi2 && fashi2.GetComponent<ZlxAttack>().state == ZlxAttack.Hero_Attack.fazhen)
		{
			fashi2.GetComponent<ZlxAnimation>().state = ZlxAnimation.Hero_State.idle;
			fashi2.GetComponent<ZlxAttack>().state = ZlxAttack.Hero_Attack.attack1;
		}
	}
}
