/*
 * Makes a floating platform that sinks when stepped on. Like shibandiaoluo, it updates only when
 * within 100 units of "target", checked every 2 s. Until touched, it bobs toward start height +0.3
 * and then −0.2 in a 4 s cycle, with a random starting phase. A touch by qy, lh, fj or welnetro
 * sets pd, and after 0.25 s the transform sinks at 2.8 units per second. No rigidbody or delay
 * guard is involved, and nothing in this class stops the sinking while it stays in range.
 */
using System;
using UnityEngine;

public class shibandiaoluo1 : MonoBehaviour
{
	private void Start()
	{
		this.y = base.gameObject.transform.position.y;
		this.rotx = base.gameObject.transform.eulerAngles.x;
		this.rotz = base.gameObject.transform.eulerAngles.z;
		// The int Range gives phases from 0.0 to 3.9 s, so platforms bob out of step.
		this.ytime = UnityEngine.Random.Range(0, 40) * 0.1f;
		this.target = GameObject.Find("target");
	}

	private void Update()
	{
		this.timeyh += Time.deltaTime;
		if (this.timeyh > 2f)
		{
			this.timeyh = 0f;
			// juli starts at 0, so the first 2 s always update, before any distance has been
			// measured.
			this.juli = Vector3.SqrMagnitude(this.target.transform.position - base.gameObject.transform.position);
		}
		if (this.juli > 10000f)
		{
			return;
		}
		if (this.pd)
		{
			this.timecc += Time.deltaTime;
			if (this.timecc > 0.25f)
			{
				// Moves the transform directly, 2.8 units per second scaled by frame time. For
				// example, in 1 s after the 0.25 s delay the platform drops 2.8 units.
				base.gameObject.transform.position -= new Vector3(0f, Time.deltaTime * 2.8f, 0f);
			}
		}
		else
		{
			this.ytime += Time.deltaTime;
			if (this.ytime < 2f)
			{
				base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, new Vector3(base.gameObject.transform.position.x, this.y + 0.3f, base.gameObject.transform.position.z), Time.deltaTime * 0.5f);
				return;
			}
			if (this.ytime < 4f)
			{
				base.gameObject.transform.position = Vector3.Lerp(base.gameObject.transform.position, new Vector3(base.gameObject.transform.position.x, this.y - 0.2f, base.gameObject.transform.position.z), Time.deltaTime * 0.5f);
				return;
			}
			this.ytime = 0f;
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		// There is no start-up guard, so a touch in the first frame counts.
		if (other.gameObject.name == "qy" || other.gameObject.name == "lh" || other.gameObject.name == "fj" || other.gameObject.name == "welnetro")
		{
			this.pd = true;
		}
	}

	public bool dizhen;

	public GameObject luoshui;

	private GameObject target;

	private float y;

	private float rotx;

	private float rotz;

	private float ytime;

	private float timeyh;

	private float juli;

	private float timecc;

	private bool pd;

	private bool pdcc;
}
