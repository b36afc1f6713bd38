/*
 * Teleports the object named fj to chuansong_renpos, and the target object to chuansong_xjpos,
 * when fj enters this trigger.
 */
using UnityEngine;

public class jiguan_chuansong : MonoBehaviour {
	public GameObject chuansong_renpos;
	public GameObject targetxj;
	public GameObject chuansong_xjpos;
	
	// Use this for initialization
	void Start () {
		if(targetxj==null){
			// Falls back to the scene object named target when none is assigned.
			targetxj = GameObject.Find ("target");
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerEnter(Collider other)
	{  
		if (other.gameObject.name == "fj") {
			other.gameObject.transform.position = chuansong_renpos.transform.position;
			
			// Only the yaw is copied, so each object keeps its own pitch and roll.
			other.gameObject.transform.eulerAngles = new Vector3 (other.gameObject.transform.eulerAngles.x, chuansong_renpos.transform.eulerAngles.y, other.gameObject.transform.eulerAngles.z);

			targetxj.transform.position = chuansong_xjpos.transform.position;
			
			targetxj.transform.eulerAngles = new Vector3 (targetxj.transform.eulerAngles.x, chuansong_xjpos.transform.eulerAngles.y, targetxj.transform.eulerAngles.z);
		}
	}
}
