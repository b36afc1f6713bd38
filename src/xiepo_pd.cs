/*
 * Each frame, two rays are cast straight down from 1.5 units above points 0.6 units ahead of and
 * behind this object, and the static xiepopd is set when the two ground heights show a slope
 * across the object. A ray that hits nothing leaves its previous height in place.
 */
using UnityEngine;

public class xiepo_pd : MonoBehaviour {
	public static bool xiepopd=false;
	public float mey;
	public float qianshangy;
	public float houshangy;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		mey=gameObject.transform.position.y;
		
		
		
		Vector3 startPosqs=gameObject.transform.position+gameObject.transform.forward*0.6f+new Vector3(0,1.5f,0) ;
		 Ray rayqs = new Ray(startPosqs,Vector3.down);
           RaycastHit hitShooqs; 

        if (Physics.Raycast(rayqs,out hitShooqs))
        {
			Debug.DrawLine(startPosqs,hitShooqs.point);
			qianshangy=hitShooqs.point.y;
			
        }
		Vector3 startPoshs=gameObject.transform.position-gameObject.transform.forward*0.6f+new Vector3(0,1.5f,0) ;
		 Ray rayhs = new Ray(startPoshs,Vector3.down);
           RaycastHit hitShoohs; 

        if (Physics.Raycast(rayhs,out hitShoohs))
        {
			Debug.DrawLine(startPoshs,hitShoohs.point);
			houshangy=hitShoohs.point.y;
        }
		
		// For example, with mey 0, a front height of 0.8 and a back height of -0.1, all three
		// tests pass because 0.8 > -0.1 + 0.6.
		if(qianshangy>mey&&houshangy<mey&&qianshangy>houshangy+0.6f){
		xiepopd=true;}
		else if(houshangy>mey&&qianshangy<mey&&houshangy>qianshangy+0.6f){
			xiepopd=true;
		}
		else{
			xiepopd=false;}
	}
}
