/*
 * Destroys its game object deadTime seconds after Awake, three seconds by default.
 */
using System;
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class DeadTimeMirovio : MonoBehaviour
{
	private void Start()
	{
	}

	private void Awake()
	{
		UnityEngine.Object.Destroy(base.gameObject, this.deadTime);
	}

	public float deadTime = 3f;
}
