/*
 * Expands the object evenly by speed units per second on every axis and destroys it once its x
 * scale reaches big.
 */
using UnityEngine;

public class jiankuoda : MonoBehaviour {
public float big;
	 private float niuqu;
	public int xiaoshisudu=50;
	public float speed=1;
	void Start () {
	}
	void Update () {
		if(gameObject.transform.localScale.x<big)
		{
			gameObject.transform.localScale += new Vector3(Time.deltaTime*speed, Time.deltaTime*speed, Time.deltaTime*speed);
		}
		else
		{
			Destroy(gameObject);
		}
	}
}
