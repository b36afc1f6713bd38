/*
 * Turns this object's camera off whenever duihuapd, duihuapd_net or buxianshi_ui is set, and on
 * otherwise.
 */
using UnityEngine;

public class xiaoditu_yincang : MonoBehaviour
{
	void Start ()
	{}

	void Update ()
	{
		if(zhuangtai.duihuapd||zhuangtai.duihuapd_net||zhuangtai.buxianshi_ui)
		{gameObject.GetComponent<Camera>().enabled=false;}
		else
		{gameObject.GetComponent<Camera>().enabled=true;}
	}
}
