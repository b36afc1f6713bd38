/*
 * Every 2.5 s, activates each xunluoren object within dis of target and deactivates the rest,
 * skipping null entries. When maincc.gamenum is 2 the radius shrinks to dis minus 60, for example
 * 40 with the default 100. Squared distances are compared, and an object's active state is set
 * only when it differs.
 */
using UnityEngine;

public class xunluo_all : MonoBehaviour 
{
	public GameObject[] xunluoren;
	public GameObject target;
	private float timepd;
	public float dis = 100;
	void Start () 
	{

	}
	
	void Update () 
	{
		timepd += Time.deltaTime;
		if(timepd > 2.5f)
		{
			timepd = 0;
			for(int i = 0;i < xunluoren.Length;i++)
			{
				if(xunluoren[i] != null)
				{
					if(maincc.gamenum != 2)
					{
						if(Vector3.SqrMagnitude(xunluoren[i].transform.position - target.transform.position) < dis*dis)
						{
							if(!xunluoren[i].activeSelf)
							{
								xunluoren[i].SetActive(true);
							}
						}
						else
						{
							if(xunluoren[i].activeSelf)
							{
								xunluoren[i].SetActive(false);
							}
						}
					}
					else
					{
						if(Vector3.SqrMagnitude(xunluoren[i].transform.position - target.transform.position) < (dis-60)*(dis-60))
						{
							if(!xunluoren[i].activeSelf)
							{
								xunluoren[i].SetActive(true);
							}
						}
						else
						{
							if(xunluoren[i].activeSelf)
							{
								xunluoren[i].SetActive(false);
							}
						}
					}

				}
			}
		}

	}
}
