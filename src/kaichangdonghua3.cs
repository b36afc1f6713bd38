/*
 * Plays a scripted opening for the huolongguo object. timecc1 starts at 3 in Start, so the idle
 * window is skipped and the attack is set, with xj shown, until the timer reaches 5. During one
 * span of the gongji02 clip the object slides toward luoditarget, and after it the script disables
 * itself.
 */
using UnityEngine;
using ralretix;
using UnityEngine.UI;


public class kaichangdonghua3 : MonoBehaviour {

    // Use this for initialization
    void Start () {
        timecc1 = 3;
	}
	public GameObject huolongguo;
    float timecc1;
    public GameObject luoditarget;


	public GameObject xj;
    void Update ()
    {
               
        timecc1 += Time.deltaTime;
        if (timecc1>0&&timecc1<3)
        {
            huolongguo.GetComponent<BossAnimation>().state = BossAnimation.Hero_State.xiuxiandaiji;
        }
        else if(timecc1>3&&timecc1<5)
        {
            xj.SetActive(true);
            huolongguo.GetComponent<BossAnimation>().state = BossAnimation.Hero_State.attack;
            huolongguo.GetComponent<BossAttack>().state = BossAttack.Hero_Attack.attack2_1;

        }
        if (huolongguo.GetComponent<Animation>()["gongji02"].time>2.1f && huolongguo.GetComponent<Animation>()["gongji02"].time < 2.8f)
        {
            // Lerp with a factor of deltaTime*3 closes roughly that fraction of the remaining x
            // and z gap each frame, leaving the height unchanged.
            huolongguo.transform.position = new Vector3(Mathf.Lerp(huolongguo.transform.position.x, luoditarget.transform.position.x, Time.deltaTime * 3), huolongguo.transform.position.y, Mathf.Lerp(huolongguo.transform.position.z, luoditarget.transform.position.z, Time.deltaTime * 3));
        }
       else if (huolongguo.GetComponent<Animation>()["gongji02"].time>3.2f)
        {

            this.enabled = false;
        }
    }
}
