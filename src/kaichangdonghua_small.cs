/*
 * Short variant of the opening. For three seconds the boss is held in attack2_1 while the camera
 * narrows its field of view toward 28, and the boss slides toward luoditarget mid-leap. Once
 * gongji02 passes 2.9 seconds, the script hands camera control back to MouseLookcc1 and disables
 * itself.
 */
using UnityEngine;

public class kaichangdonghua_small:MonoBehaviour
{
	public GameObject huolongguo;
	float timecc1;
	public GameObject luoditarget;
	public GameObject xiangji;
	public bool lookat=true;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        timecc1 += Time.deltaTime;
        if (lookat)
        {
            xiangji.transform.LookAt(huolongguo.transform);
        }
	    // Disabled every frame so it cannot compete with this camera motion; it is re-enabled only
	    // on the final frame.
	    xiangji.GetComponent<MouseLookcc1>().enabled=false;
        xiangji.transform.position = Vector3.Lerp(xiangji.transform.position, xiangji.GetComponent<MouseLookcc>().person.transform.position + new Vector3(3, 1.9f, 3), Time.deltaTime * 6);
        if (timecc1 < 3)
        {
            huolongguo.GetComponent<BossAnimation>().state = BossAnimation.Hero_State.attack;
            huolongguo.GetComponent<BossAttack>().state = BossAttack.Hero_Attack.attack2_1;
            Camera.main.fieldOfView = Mathf.Lerp(Camera.main.fieldOfView, 28, Time.deltaTime * 3);
        }
        // Only x and z move toward luoditarget, by 3*deltaTime of the gap per frame, as in
        // kaichangdonghua1.
        if (huolongguo.GetComponent<Animation>()["gongji02"].time > 2.1f && huolongguo.GetComponent<Animation>()["gongji02"].time < 2.8f)
        {
            huolongguo.transform.position = new Vector3(Mathf.Lerp(huolongguo.transform.position.x, luoditarget.transform.position.x, Time.deltaTime * 3), huolongguo.transform.position.y, Mathf.Lerp(huolongguo.transform.position.z, luoditarget.transform.position.z, Time.deltaTime * 3));
        }
        else if (huolongguo.GetComponent<Animation>()["gongji02"].time > 2.9f)
        {
            xiangji.GetComponent<MouseLookcc1>().enabled = true;
            this.enabled = false;
        }
	}
}
