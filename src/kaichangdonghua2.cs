/*
 * Second opening sequence, with the phase picked each frame by an else-if chain. The boss first
 * idles. After three seconds it flees under taopao while turning and driving toward luoditarget.
 * Within three units of that target, gongji02 is jumped to 2.2 seconds, xj is enabled and the
 * landing phase starts. That phase is checked first and pulls the boss toward luoditarget2 until
 * gongji02 passes 3.5 seconds, then sets daowei and disables this script.
 */
using UnityEngine;

public class kaichangdonghua2:MonoBehaviour
{
	public GameObject huolongguo;
	float timecc1;
	public GameObject luoditarget;
	public GameObject luoditarget2;
	public bool daowei;
	bool pdcc;
	public GameObject xj;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	 
	 timecc1=timecc1+Time.deltaTime;
	 
	 // Squared 3D distance, compared with 9 so the trigger is at 3 units; for example, a 2.5 unit
	 // gap at equal height gives 6.25.
	 float glsc=Vector3.SqrMagnitude(huolongguo.transform.position-luoditarget.transform.position);
	 if(pdcc)
	 {
		 // Landing phase: clears MouseLookcc.lookboss and silences the flight sound every frame it
		 // runs.
		 MouseLookcc.lookboss=false;
		 if(gameObject.GetComponent<AudioSource>().isPlaying)
		 {
		 gameObject.GetComponent<AudioSource>().Stop();	 
		 }

	 	huolongguo.GetComponent<Animation>().CrossFade("gongji02",0.2f);
		 huolongguo.transform.position=Vector3.Lerp(huolongguo.transform.position,luoditarget2.transform.position,Time.deltaTime*8);
		 if(huolongguo.GetComponent<Animation>()["gongji02"].time>3.5f)
		 {
			 daowei=true;
			 this.enabled=false;
		 }
	 }
	 else if(glsc<9)
	 {
		 if(!pdcc)
		 {
		 huolongguo.GetComponent<Animation>()["gongji02"].time=2.2f;
		 pdcc=true;
		 xj.SetActive(true);
		 }
	 }
	 else if(timecc1>3)
	 {
		 huolongguo.GetComponent<Animation>().CrossFade("taopao",0.2f);
		 if(timecc1<5&&!gameObject.GetComponent<AudioSource>().isPlaying)
		 {
		 gameObject.GetComponent<AudioSource>().Play(); 
		 }
		 huolongguo.transform.Translate(new Vector3(0,0,Time.deltaTime*7),Space.Self);
		 Vector3 pdd=new Vector3(luoditarget.transform.position.x,huolongguo.transform.position.y,luoditarget.transform.position.z);
		 Quaternion pdd2=new Quaternion();
		 // LookRotation of boss minus target faces away from the target, and adding 180 degrees of
		 // yaw turns it toward the target. pdd takes the boss's own y so the facing stays level.
		 pdd2=Quaternion.LookRotation(huolongguo.transform.position-pdd);
		 pdd2.eulerAngles=pdd2.eulerAngles+new Vector3(0,180,0);
		 huolongguo.transform.rotation=Quaternion.Slerp(huolongguo.transform.rotation,pdd2,Time.deltaTime*10);    //插值实现渐变
		 // Forces pitch to -0.6 and roll to 0 after the slerp, keeping only the yaw.
		 huolongguo.transform.eulerAngles=new Vector3(-0.6f,huolongguo.transform.eulerAngles.y,0);
	 }
	 else if(timecc1>0)
	 {
		 huolongguo.GetComponent<BossAnimation>().state=BossAnimation.Hero_State.xiuxiandaiji;
	 }
	}
}
