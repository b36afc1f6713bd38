/*
 * Moves the object forward along its own z axis at speed each frame. When a target is set, it
 * eases the facing toward a point 1.2 units above the target, and it always zeroes pitch and roll
 * so only yaw remains.
 */
using UnityEngine;


public class fengguisui : MonoBehaviour {
	#region 数据类
	public Transform target;
	public bool dazhao;
	public float speed = 1f;
	float rospeed = 1f;
	#endregion

	#region unity回调


	void Start () {
        
	}


	void Update () {
		gameObject.transform.Translate(new Vector3(0,0,UnityEngine.Time.deltaTime*speed));
		if(target!=null){
			Quaternion rotation=Quaternion.LookRotation( target.position+ new Vector3(0,1.2f,0)-transform.position );
			// The turn fraction is deltaTime×5×rospeed, so a larger rospeed tightens the homing.
			transform.rotation=Quaternion.Slerp(transform.rotation,rotation,UnityEngine.Time.deltaTime*5*rospeed);
		}
		//加速大招
		if(dazhao){
			// While dazhao is set, rospeed grows by 1 per second, so starting from 1 it passes 1.6
			// after about 0.6 s and speed then jumps to 20.
			rospeed += UnityEngine.Time.deltaTime;
		}
		if(dazhao && rospeed > 1.6f){
			speed = 20;
		}
		transform.eulerAngles = new Vector3(0,transform.eulerAngles.y,0);
	}
	#endregion
}
