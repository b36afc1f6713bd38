/*
 * Shrinks the projector's far clip plane by 0.5 per frame down to 1 once time is within 2 s of
 * destime. Time stops advancing while it shrinks.
 */
using System;
using UnityEngine;

public class diliedistory : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		if (this.time > this.destime - 2f && base.gameObject.GetComponent<Projector>().farClipPlane > 1f)
		{
			base.gameObject.GetComponent<Projector>().farClipPlane -= 0.5f;
		}
		else
		{
			this.time += Time.deltaTime;
		}
		// Scheduled again on every frame; the first call, made in the first Update, sets the
		// removal time.
		UnityEngine.Object.Destroy(base.gameObject, this.destime);
	}

	private float time;

	public float destime = 1f;
}
