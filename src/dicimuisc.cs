/*
 * After 1.4 seconds, lowers the AudioSource volume by one unit per second, fading it out.
 */
using UnityEngine;

public class dicimuisc : MonoBehaviour
{
	private float timepd;

	private void Start()
	{
	}

	private void Update()
	{
		timepd += Time.deltaTime;
		if (timepd > 1.4f)
		{
			base.gameObject.GetComponent<AudioSource>().volume -= Time.deltaTime;
		}
	}
}
