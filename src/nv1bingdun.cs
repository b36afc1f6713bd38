/*
 * Copies the person's bingdunfangyu animation time onto this object every frame and fades the bing
 * material's alpha, which Start sets to 0.
 */
using UnityEngine;


public class nv1bingdun : MonoBehaviour
{

	public GameObject person;
	public Material bing;
	public float bingnum;
	
	void Start ()
	{
		bing.color = new Color(bing.color.r, bing.color.g, bing.color.b, 0f);
		bingnum = 0f;
	}
	


	
	void Update () {
		if (person.GetComponent<Animation>().IsPlaying("bingdunfangyu"))
		{
			gameObject.GetComponent<Animation>()["bingdunfangyu"].time = person.GetComponent<Animation>()["bingdunfangyu"].time;
			gameObject.GetComponent<Animation>().Play("bingdunfangyu");

			// Before 0.92 s, alpha rises 0.2 per second toward 0.5. After that, it falls 0.6 per
			// second.
			if (gameObject.GetComponent<Animation>()["bingdunfangyu"].time < 0.92)
			{
				if (bingnum < 0.5f)
				{
					bingnum += Time.deltaTime * 0.2f;
				}
			}
			else
			{
				if (bingnum > 0)
				{
					bingnum -= Time.deltaTime * 0.6f;
				}
			}
           
			bing.color = new Color(bing.color.r, bing.color.g, bing.color.b, bingnum);
        }
		
		

	}   
}
