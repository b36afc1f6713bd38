/*
 * Runs a timed lotus effect: it grows, opens, turns on a collision object and slows the global
 * zhuangtai.fjjiansu while target is within 2.5 units, then shrinks and destroys itself. Audio
 * playback starts 1.1 s into the clip and fades after 3.4 s.
 */
using System;
using UnityEngine;

public class Fllianhua : MonoBehaviour
{
	public GameObject lianhua;

	public GameObject kaihumaoyan;

	public GameObject dimian;

	public GameObject pengzhuang;

	public GameObject target;

	public float speed = 1f;

	public bool big;

	private float timecc;

	private bool chupd;

	private bool kaihuapd;

	private void Start()
	{
		this.lianhua.transform.localScale = new Vector3(0f, 0f, 0f);
		base.gameObject.GetComponent<AudioSource>().time = 1.1f;
		if (this.big)
		{
			// A big lotus plays at 30% volume and, below, also fades at 30% of the normal rate.
			base.gameObject.GetComponent<AudioSource>().volume = base.gameObject.GetComponent<AudioSource>().volume * 0.3f;
		}
	}

	private void Update()
	{
		if (base.gameObject.GetComponent<AudioSource>().time > 3.4f)
		{
			if (this.big)
			{
				AudioSource component = base.gameObject.GetComponent<AudioSource>();
				component.volume -= Time.deltaTime * 0.3f;
			}
			else
			{
				AudioSource component2 = base.gameObject.GetComponent<AudioSource>();
				component2.volume -= Time.deltaTime;
			}
		}
		// 6.25 is 2.5 squared. Inside that range the speed factor is set to 0.3 every frame.
		// Leaving restores it to 1 once, with chupd guarding the reset.
		if (Vector3.SqrMagnitude(base.gameObject.transform.position - this.target.transform.position) < 6.25f)
		{
			zhuangtai.fjjiansu = 0.3f;
			this.chupd = false;
		}
		else if (!this.chupd)
		{
			this.chupd = true;
			zhuangtai.fjjiansu = 1f;
		}
		// speed scales the whole timeline; at speed 2 the 3.2 end comes after 1.6 real seconds.
		this.timecc += Time.deltaTime * this.speed;
		if (this.timecc > 1f && this.timecc < 3.2f)
		{
			// Between 1 and 3.2, the scale eases toward 0.55. The collider turns on after 1.05,
			// and the kaihua animation starts once after 1.35.
			this.lianhua.transform.localScale = Vector3.Lerp(this.lianhua.transform.localScale, new Vector3(0.55f, 0.55f, 0.55f), Time.deltaTime * 6f);
			if (this.kaihumaoyan)
			{
				this.kaihumaoyan.GetComponent<ParticleEmitter>().emit = true;
			}
			if (this.timecc > 1.05f)
			{
				this.pengzhuang.SetActive(true);
			}
			if (this.timecc > 1.35f && !this.kaihuapd)
			{
				this.kaihuapd = true;
				this.lianhua.GetComponent<Animation>().Play();
				this.lianhua.GetComponent<Animation>()["kaihua"].speed = 0.8f;
			}
		}
		if (this.timecc > 3.2f)
		{
			this.pengzhuang.SetActive(false);
			this.lianhua.transform.localScale = Vector3.Lerp(this.lianhua.transform.localScale, new Vector3(0f, 0f, 0f), Time.deltaTime * 2f);
			if (this.dimian)
			{
				this.dimian.GetComponent<ParticleEmitter>().emit = false;
			}
			// Destruction waits until the shrink drops below 0.06 and resets the speed factor
			// first, so a slowdown is not left in place.
			if (this.lianhua.transform.localScale.x < 0.06f)
			{
				zhuangtai.fjjiansu = 1f;
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
	}
}
