/*
 * Every second, shows the xunluoren transforms within dis of target and hides those farther away.
 * Start looks up an object named target if none is set. If the list is empty, Start collects the
 * active children in two passes: one counts them to size the array and one fills it.
 */
using UnityEngine;

public class xunluo_all1 : MonoBehaviour 
{
	public Transform[] xunluoren;
	public GameObject target;
	private int numcc;
	private int numcc1;
	private float timepd;
	public float dis = 100;
	void Start () {
		if(target == null)
		{
			target = GameObject.Find("target");
		}
		if(xunluoren.Length == 0)
		{
			
			foreach(Transform cc in transform)
			{
				if(cc.gameObject.activeSelf)
				{
					numcc ++;
				}
			}
			
			xunluoren = new Transform[numcc];
			foreach(Transform cc in transform)
			{
				if(cc.gameObject.activeSelf)
				{
					xunluoren[numcc1] = cc;
					numcc1++;
				}
			}
		}
	}
	
	void Update () 
	{
		timepd += Time.deltaTime;
		if(timepd > 1)
		{
			timepd = 0;
			// The loop starts at index 1, so the first entry's active state is left as it is.
			for(int i = 1;i < xunluoren.Length;i++)
			{
				if(xunluoren[i] != null)
				{
					if(Vector3.SqrMagnitude(xunluoren[i].gameObject.transform.position - target.transform.position) < dis*dis)
					{
						if(!xunluoren[i].gameObject.activeSelf)
						{
							xunluoren[i].gameObject.SetActive(true);
						}
					}
					else if(zhuangtai.cjname == "sence_zhulindaroubo")
					{
						// In sence_zhulindaroubo, a far object is hidden only if it sits above y
						// -8888.
						if(xunluoren[i].gameObject.activeSelf)
						{
							if(xunluoren[i].gameObject.transform.position.y > -8888)
							{
								xunluoren[i].gameObject.SetActive(false);
							}
						}
					}
					else
					{
						if(xunluoren[i].gameObject.activeSelf)
						{
							xunluoren[i].gameObject.SetActive(false);
						}
					}

				}
			}
		}
		
	}
}
