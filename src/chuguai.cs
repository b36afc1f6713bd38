/*
 * Fades in a sound that starts 9.5 s into its clip, ramps two legacy particle emitters, and
 * destroys the object once 10 seconds have passed.
 */
using System;
using UnityEngine;
public class chuguai : MonoBehaviour
{
	public GameObject texiao1;
	public GameObject texiao2;
	private float timecc;
	private void Start()
	{
		this.texiao1.GetComponent<ParticleEmitter>().maxEmission = 0f;
		base.gameObject.GetComponent<AudioSource>().time = 9.5f;
		base.gameObject.GetComponent<AudioSource>().volume = 0f;
	}
	private void Update()
	{
		base.gameObject.GetComponent<AudioSource>().volume += Time.deltaTime * 0.5f;
		this.timecc += Time.deltaTime;
		// texiao1 emission rises by 30 per second for 2.2 s, to about 66, then falls by 80 per
		// second and reaches 0 about 0.8 s later.
		if (this.timecc < 2.2f)
		{
			this.texiao1.GetComponent<ParticleEmitter>().maxEmission += Time.deltaTime * 30f;
		}
		else
		{
			this.texiao1.GetComponent<ParticleEmitter>().maxEmission -= Time.deltaTime * 80f;
		}
		this.texiao2.GetComponent<ParticleEmitter>().maxEmission -= Time.deltaTime * 10f;
		if (this.timecc > 10f)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
