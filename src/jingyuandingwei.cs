/*
 * Keeps this object 1.2 units above target each frame, and does nothing while target is unset or
 * destroyed.
 */
using UnityEngine;

public class jingyuandingwei : MonoBehaviour {

	#region 数据类
	public GameObject target;
	#endregion

	#region unity回调


	void Start () {
        
	}


	void Update () {
		if(target){
			gameObject.transform.position=target.transform.position + new Vector3(0,1.2f,0);
		}
	}
	#endregion

}
