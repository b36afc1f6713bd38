/*
 * Expands the object evenly by speed units per second and destroys it once its x scale reaches
 * big.
 */
using UnityEngine;

public class zibao : MonoBehaviour {
	public float big;
	 private float niuqu;
	public int xiaoshisudu=50;
	public float speed=1;
	void Start () {
        niuqu = GetComponent<Renderer>().material.GetFloat("_BumpAmt");
	}
	void Update () {
		if(gameObject.transform.localScale.x<big)
		{
			gameObject.transform.localScale += new Vector3(Time.deltaTime*speed, Time.deltaTime*speed, Time.deltaTime*speed);
			
            // At the default rate of 50, a _BumpAmt of 100 reaches zero after 2 seconds.
            niuqu-=Time.deltaTime*xiaoshisudu;
            if (niuqu<0)
            {niuqu = 0;
            }
            GetComponent<Renderer>().material.SetFloat("_BumpAmt", niuqu);
		}
		else
		{
			Destroy(gameObject);
		}
	}
}
