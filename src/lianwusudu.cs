/*
 * Once a second, sets the speed of the lianwu animation to a random value from 0.97 to 1.01.
 */
using UnityEngine;

public class lianwusudu : MonoBehaviour 
{
	private float timecc;
	void Start () 
	{
	
	}
	
	void Update () 
	{
		timecc += Time.deltaTime;
		if(timecc > 1)
		{
			timecc = 0;
			gameObject.GetComponent<Animation>()["lianwu"].speed = Random.Range(97,102)*0.01f;
		}
	}
}
