/*
 * Runs a timed ending for the effect built from pao1 and pao2, and bing chooses which ending.
 * Without bing, at destime - 0.5 the BoxCollider turns off and lizi_new's particle system stops,
 * but only if lizi_new is set. After destime + 0.5 both parts grow 5 per second on each axis until
 * pao1's x scale passes 1, then everything is destroyed. With bing, the emitters stop at destime -
 * 0.5 and everything is destroyed at destime + 0.5.
 */
using System;
using UnityEngine;
public class qipao : MonoBehaviour
{
	public GameObject pao1;

	public GameObject pao2;

	public GameObject lizi_new;

	public bool bing;

	public bool da;

	private float time;

	public float destime = 2f;

	private void Start()
	{
	}

	private void Update()
	{
		if (!this.bing)
		{
			if (this.da)
			{
				// Growth starts the frame after da is set, because da is set below this block.
				this.pao1.transform.localScale += new Vector3(Time.deltaTime * 5f, Time.deltaTime * 5f, Time.deltaTime * 5f);
				this.pao2.transform.localScale += new Vector3(Time.deltaTime * 5f, Time.deltaTime * 5f, Time.deltaTime * 5f);
				if (this.pao1.transform.localScale.x > 1f)
				{
					UnityEngine.Object.Destroy(this.pao1);
					UnityEngine.Object.Destroy(this.pao2);
					UnityEngine.Object.Destroy(base.gameObject);
				}
			}
			this.time += Time.deltaTime;
			// With destime 2, the collider turns off at 1.5 s and growth starts at 2.5 s; from
			// scale 0, reaching 1 takes another 0.2 s.
			if (this.time > this.destime + 0.5f)
			{
				this.da = true;
			}
			if (this.time > this.destime - 0.5f && this.lizi_new)
			{
				base.gameObject.GetComponent<BoxCollider>().enabled = false;
				if (this.lizi_new.GetComponent<ParticleSystem>().isPlaying)
				{
					this.lizi_new.GetComponent<ParticleSystem>().Stop();
				}
			}
		}
		else
		{
			this.time += Time.deltaTime;
			if (this.time > this.destime - 0.5f)
			{
				this.pao1.GetComponent<ParticleEmitter>().emit = false;
				this.pao2.GetComponent<ParticleEmitter>().emit = false;
				if (this.lizi_new && this.lizi_new.GetComponent<ParticleSystem>().isPlaying)
				{
					this.lizi_new.GetComponent<ParticleSystem>().Stop();
				}
			}
			if (this.time > this.destime + 0.5f)
			{
				UnityEngine.Object.Destroy(this.pao1);
				UnityEngine.Object.Destroy(this.pao2);
				UnityEngine.Object.Destroy(base.gameObject);
			}
		}
	}
}
