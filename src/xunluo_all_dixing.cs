/*
 * Every 2.5 s, activates xunluoren objects within dis of target and deactivates farther ones,
 * skipping null entries. The timer pauses entirely while target's PersonAnimation_nan1 is in
 * jumpdaiji.
 */
using UnityEngine;

public class xunluo_all_dixing : MonoBehaviour {
	public GameObject[] xunluoren;
	public GameObject target;
	private float timepd;
	public float dis = 100;
	void Start () 
	{
		
	}
	
	void Update () 
	{
		if(target.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpdaiji)
		{
			return;
		}
		timepd += Time.deltaTime;
		if(timepd > 2.5f)
		{
			timepd = 0;
			for(int i = 0;i < xunluoren.Length;i++)
			{
				if(xunluoren[i] != null)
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

					// While zhuangtai.life_nan1 is 0 or less, an object just turned off is turned
					// back on, so every entry stays active.
					if(zhuangtai.life_nan1 <= 0)
					{
						if(!xunluoren[i].activeSelf)
						{
							xunluoren[i].SetActive(true);
						}
					}
				}
			}
		}
		
	}
}
