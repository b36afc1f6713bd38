/*
 * delayTime seconds after being enabled, crossfades the child Animation to Femaleyr_Appear_02;
 * 1.053 seconds later it activates Orig and destroys this object.
 */
using UnityEngine;

public class Femalyr_Appear : MonoBehaviour 
{
	private Animation ani;

	void OnEnable()
	{
		ani = GetComponentInChildren<Animation> ();
		truedelayTime = Time.time + delayTime;
	}
	public GameObject Orig;
	public float delayTime;
	private float truedelayTime = Mathf.Infinity;
	private float changeTime = Mathf.Infinity;

	void Update()
	{
		// Each deadline goes back to infinity once it fires, so both steps happen only once.
		if (Time.time > truedelayTime) {
			truedelayTime = Mathf.Infinity;
			ani.CrossFade ("Femaleyr_Appear_02");
			appearFinish ();
		}
		if (Time.time >= changeTime) {
			changeTime = Mathf.Infinity;
			Change ();
		}
	}

	public void appearFinish()
	{
		changeTime = Time.time + 1.053f;
	}

	void Change()
	{
		Orig.SetActive (true);
		Destroy (gameObject);
	}
}
