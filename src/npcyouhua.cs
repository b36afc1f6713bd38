/*
 * Every two seconds, activates each non-null xunluoren object that lies within dis of target and
 * deactivates the rest. When maincc.gamenum equals 2, all of them are deactivated regardless of
 * distance.
 */
using UnityEngine;

public class npcyouhua : MonoBehaviour {
	public GameObject[] xunluoren;
	public GameObject target;
	private float timepd;//gameobject没有active无法执行,所以用外部的timepd,如果gameobject使用,广播函数也不会执行
	public float dis=100;
	
	void Start () {
		
	}

    void Update()
    {
        timepd += Time.deltaTime;
        if (timepd > 2)
        {
            timepd = 0;
            for (int i = 0; i < xunluoren.Length; i++)
            {
                //对內存泄露b进行优化,通过设置找不到该变量不再执行
                if (xunluoren[i] != null)
                {
                    if (maincc.gamenum != 2)
                    {
                        // Squared distances are compared to avoid a square root. With the default
                        // dis of 100, any object closer than 100 units (squared distance under
                        // 10000) stays active.
                        if (Vector3.SqrMagnitude(xunluoren[i].transform.position - target.transform.position) < dis * dis)
                        {
                            xunluoren[i].SetActive(true);
                        }
                        else
                        {
                            xunluoren[i].SetActive(false);
                        }
                    }
                    else
                    {
                        xunluoren[i].SetActive(false);
                    }
                }
            }
        }
    }
}
