/*
 * Counts elapsed time and, once it passes deadTime, stops the attached particle system on every
 * frame after that.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class Deadlizi : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		this.timecc += Time.deltaTime;
		if (this.timecc > this.deadTime)
		{
			base.GetComponent<ParticleSystem>().Stop();
		}
	}

	public float deadTime;

	private float timecc;
}
