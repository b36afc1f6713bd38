/*
 * Shows fazhu only while the denglu animation's time lies strictly between time1 and time2, and
 * rewinds denglu to 0 within 0.2 s of its end so it repeats.
 */
using UnityEngine;

public class xianshifazhu : MonoBehaviour {

	public GameObject fazhu;

	public float time1,time2;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(gameObject.GetComponent<Animation>()["denglu"].time>time1)
		{
			if(gameObject.GetComponent<Animation>()["denglu"].time<time2)
			{
				fazhu.SetActive(true);
			}
			else
			{
				fazhu.SetActive(false);
			}
		}
		else
		{
			fazhu.SetActive(false);
		}

		if(gameObject.GetComponent<Animation>()["denglu"].time>gameObject.GetComponent<Animation>()["denglu"].length-0.2f)
		{
			gameObject.GetComponent<Animation>()["denglu"].time=0f;
		}

	
	}
}
