/*
 * Each frame faces the target of the boss's BossAnimation, then moves onto hitbone's position.
 */
using UnityEngine;

public class hitdingwei_huo : MonoBehaviour {

	#region 数据类
	public GameObject boss;
	public GameObject hitbone;
	#endregion

	#region unity回调


	void Start () {
        
	}


	void Update () {
        gameObject.transform.LookAt(boss.GetComponent<BossAnimation>().target);
        gameObject.transform.position = hitbone.transform.position;
    }
	#endregion

}
