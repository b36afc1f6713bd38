/*
 * Timed opening sequence. The boss idles for three seconds, then performs the attack2_1 leap and
 * slides toward luoditarget partway through it. It then returns to idle, and once the idle has run
 * 1.2 seconds the script enables jiaotexiao and disables itself. The camera tracks the boss
 * throughout.
 */
using UnityEngine;

public class kaichangdonghua1:MonoBehaviour
{
	public GameObject huolongguo;
	float timecc1;
	public GameObject luoditarget;
	public GameObject xiangji;
	public GameObject jiaotexiao;
	bool pd;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	  timecc1+=Time.deltaTime;
	  xiangji.transform.LookAt(huolongguo.transform);
      // Each frame covers Time.deltaTime*6 of the remaining gap to a point offset (3, 1.9, 3) from
      // the player; at 60 fps that is a tenth of the gap.
      xiangji.transform.position=Vector3.Lerp(xiangji.transform.position,xiangji.GetComponent<MouseLookcc>().person.transform.position+new Vector3(3,1.9f,3),Time.deltaTime*6);
	  if(timecc1>0&&timecc1<3)
	  {
		  huolongguo.GetComponent<BossAnimation>().state=BossAnimation.Hero_State.xiuxiandaiji;
	  }
	  else if(timecc1>3&&timecc1<5)
	  {
		  huolongguo.GetComponent<BossAnimation>().state=BossAnimation.Hero_State.attack;
		  huolongguo.GetComponent<BossAttack>().state=BossAttack.Hero_Attack.attack2_1;
	  }
	  // Only x and z move, by 3*deltaTime of the gap per frame, leaving height to the animation.
	  if(huolongguo.GetComponent<Animation>()["gongji02"].time>2.1f&&huolongguo.GetComponent<Animation>()["gongji02"].time<2.8f)
	  {
		  huolongguo.transform.position=new Vector3(Mathf.Lerp(huolongguo.transform.position.x,luoditarget.transform.position.x,Time.deltaTime*3),huolongguo.transform.position.y,Mathf.Lerp(huolongguo.transform.position.z,luoditarget.transform.position.z,Time.deltaTime*3));
	  }
	  else if(huolongguo.GetComponent<Animation>()["gongji02"].time>3.2f)
	  {
		  pd=true;
		  huolongguo.GetComponent<BossAnimation>().state=BossAnimation.Hero_State.xiuxiandaiji;
	  }
	  else if(huolongguo.GetComponent<Animation>()["xiuxiandaiji"].time>1.2f&&pd)
	  {
		  // Reached only when gongji02's time is at most 2.1 or between 2.8 and 3.2, since the
		  // branches above take precedence; pd ensures this follows the leap.
		  jiaotexiao.SetActive(true);
		  this.enabled=false;
	  }
	}
}
