/*
 * For the first 3 seconds, copies lightcj's shadowStrength into qiangdu as a baseline. After that,
 * fj staying in the trigger pushes shadowStrength toward 1, and Update eases it back toward the
 * baseline.
 */
using UnityEngine;
public class yingziqiangdu_chufa : MonoBehaviour {
	
	public GameObject lightcj;
	private float qiangdu=0.8f;
    private float timecc=0;
    // Use this for initialization
    void Start () {

    }
	
	// Update is called once per frame
	void Update () {
        timecc += Time.deltaTime;
        if (timecc < 3)
        {
            qiangdu = lightcj.GetComponent<Light>().shadowStrength;
        }
        else
        {
            // The slow return stops once the value is no more than 0.0058 above the baseline. For
            // example, with a baseline of 0.8 it stops at or below 0.8058.
            if (lightcj.GetComponent<Light>().shadowStrength > qiangdu + 0.0058f)
            {
                lightcj.GetComponent<Light>().shadowStrength = Mathf.Lerp(lightcj.GetComponent<Light>().shadowStrength, qiangdu, Time.deltaTime * 0.2f);
            }
        }
		
	}
	void OnTriggerStay(Collider other)
	{ 
		if(other.gameObject.name == "fj" && timecc>3)
		{
			lightcj.GetComponent<Light>().shadowStrength=Mathf.Lerp(lightcj.GetComponent<Light>().shadowStrength,1,Time.deltaTime*2.8f);
			
		}
		
	}
	
}
