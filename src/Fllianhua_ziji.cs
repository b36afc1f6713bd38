/*
 * Runs a lotus effect like Fllianhua but with no proximity slowdown. It grows between timeline
 * 0.58 and 4.58, pulses its collision object on and off, and keeps the lotus audio looping. After
 * 4.58 it fades, shrinks and destroys itself.
 */
using System;
using UnityEngine;

public class Fllianhua_ziji : MonoBehaviour
{
	public GameObject lianhua;

	public GameObject kaihumaoyan;

	public GameObject dimian;

	public GameObject pengzhuang;

	private float pengzhuangtime;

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
		// speed scales the timeline, so the active window and the pulse start shift with it.
		this.timecc += Time.deltaTime * this.speed;
		if (this.timecc > 0.58f && this.timecc < 4.58f)
		{
			this.lianhua.transform.localScale = Vector3.Lerp(this.lianhua.transform.localScale, new Vector3(0.55f, 0.55f, 0.55f), Time.deltaTime * 6f);
			if (this.kaihumaoyan)
			{
				this.kaihumaoyan.GetComponent<ParticleEmitter>().emit = true;
			}
			if (this.timecc > 0.58f)
			{
				// pengzhuangtime climbs 5.8 per second. The collider is on from 0 to 1, off from 1
				// to 2, and wrapped to 0 after 2. That makes a cycle of about 2/5.8 ≈ 0.34 s, on
				// for about half of it. At exactly 1 or 2 neither branch runs and the state stays
				// as it was.
				this.pengzhuangtime += Time.deltaTime * 5.8f;
				if (this.pengzhuangtime > 0f && this.pengzhuangtime < 1f)
				{
					this.pengzhuang.SetActive(true);
				}
				else if (this.pengzhuangtime > 1f && this.pengzhuangtime < 2f)
				{
					this.pengzhuang.SetActive(false);
				}
				else if (this.pengzhuangtime > 2f)
				{
					this.pengzhuangtime = 0f;
				}
			}
			if (this.timecc > 1.35f && !this.kaihuapd)
			{
				this.kaihuapd = true;
				this.lianhua.GetComponent<Animation>().Play();
				this.lianhua.GetComponent<Animation>()["kaihua"].speed = 0.8f;
			}
			// Whenever the lotus audio stops during the window, it restarts at 5.88 s into its
			// clip.
			if (!this.lianhua.GetComponent<AudioSource>().isPlaying)
			{
				this.lianhua.GetComponent<AudioSource>().Play();
				this.lianhua.GetComponent<AudioSource>().time = 5.88f;
			}
		}
		if (this.timecc > 4.58f)
		{
			// Past 4.58 the lotus audio fades at one unit of volume per second while the lotus
			// shrinks.
			AudioSource component3 = this.lianhua.GetComponent<AudioSource>();
			component3.volume -= Time.deltaTime;
			this.pengzhuang.SetActive(false);
			this.lianhua.transform.localScale = Vector3.Lerp(this.lianhua.transform.localScale, new Vector3(0f, 0f, 0f), Time.deltaTime * 2f);
			if (this.dimian)
			{
				this.dimian.GetComponent<ParticleEmitter>().emit = false;
			}
			if (this.lianhua.transform.localScale.x < 0.06f)
			{
				// fjjiansu is reset to 1 on destroy even though this class never lowers it.
				zhuangtai.fjjiansu = 1f;
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
	}
}
