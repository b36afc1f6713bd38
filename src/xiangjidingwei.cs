/*
 * For destime seconds, holds targetxj at this object's position facing mubiao with both mouse-look
 * components off; after that it turns them back on and destroys itself.
 */
using UnityEngine;

public class xiangjidingwei : MonoBehaviour 
{
	public GameObject targetxj;
	public GameObject mubiao;
	public float destime;
	private float timecc;
	void Start () 
	{
	
	}
	
	void Update () 
	{
		timecc += Time.deltaTime;
		if(timecc < destime)
		{
			targetxj.GetComponent<MouseLookcc>().enabled = false;
			targetxj.GetComponent<MouseLookcc1>().enabled = false;
			targetxj.transform.position = gameObject.transform.position;
			targetxj.transform.LookAt(mubiao.transform);
		}
		else
		{
			targetxj.GetComponent<MouseLookcc>().enabled = true;
			targetxj.GetComponent<MouseLookcc1>().enabled = true;
			Destroy(gameObject);
		}
	}
}
