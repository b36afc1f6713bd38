/*
 * Each frame, while the hero's animation state is attack, shows or hides effect objects based on
 * the current attack clip's playback time. During the fourth attack it also spawns one projectile
 * per pass through a time window, aimed at the control component's target. Outside the attack
 * state both effects are hidden.
 */
using UnityEngine;

public class XlxEffect : MonoBehaviour {
    /// <summary>
    /// Latch so the projectile spawns once per entry into the 1.15–1.4 second window; cleared once
    /// the time leaves it.
    /// </summary>
    bool chufa;
    void Start () {
    
	}
	

	void Update () {
        if (gameObject.GetComponent<XlxAnimation>().state == XlxAnimation.Hero_State.attack)
        {
            switch (gameObject.GetComponent<XlxAttack>().state)
            {
                case XlxAttack.Hero_Attack.attack4:
                    if (gameObject.GetComponent<Animation>()["gongji04"].time > 0.3f && gameObject.GetComponent<Animation>()["gongji04"].time < 1.15f)
                       huo.SetActive(true);
                    else
                        huo.SetActive(false);
                        // Evaluated on every attack4 frame, separately from the huo toggle above.
                        if (gameObject.GetComponent<Animation>()["gongji04"].time > 1.15f && gameObject.GetComponent<Animation>()["gongji04"].time<1.4f&&!chufa)
                    {
                        chufa = true;
                        Vector3 rotation = this.transform.rotation.eulerAngles;
                        // Adds 2 degrees of pitch, e.g. facing (0,90,0) gives a spawn rotation of
                        // (2,90,0).
                        rotation = rotation + new Vector3(2f, 0, 0);
                        cc.eulerAngles = rotation;                       
                        GameObject now = Instantiate<GameObject>(gongji2, gongji2target.transform.position + new Vector3(0, 0, 0), cc);
                        now.GetComponent<HouziQuantou>().guai = this.gameObject;
                        now.transform.LookAt(gameObject.GetComponent<XlxCaozuo>().target);
                        // Keeps LookAt's pitch minus 11 and this object's yaw, e.g. pitch 5, yaw
                        // 90 gives (-6,90,0).
                        now.transform.eulerAngles = new Vector3(now.transform.eulerAngles.x- 11, rotation.y, 0);                        
                    }
                    else if(gameObject.GetComponent<Animation>()["gongji04"].time < 1.15f || gameObject.GetComponent<Animation>()["gongji04"].time > 1.4f)
                    {
                        chufa = false;
                    }
                        break;
                case XlxAttack.Hero_Attack.attack11:
                    if (gameObject.GetComponent<Animation>()["gongji11"].time > 0.5f && gameObject.GetComponent<Animation>()["gongji11"].time < 1.28f)
                        gongji1.SetActive(true);
                    else
                        gongji1.SetActive(false);
                    break;
                default:
                    break;
            }
        }
        else
        {
            // Unity's bool conversion skips unassigned or destroyed references.
            if (huo)
            {
                huo.SetActive(false);
            }
            if (gongji1)
            {
                gongji1.SetActive(false);
            }
        }
	}
    public GameObject huo;
    public GameObject gongji1;
    public GameObject gongji1target;
    public GameObject gongji2;
    public GameObject gongji2target;
    Quaternion cc;
}
