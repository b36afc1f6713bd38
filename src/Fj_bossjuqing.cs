/*
 * Runs a boss scene with meimei. On start it activates juqing, turns this object to face zhujue on
 * yaw only, and sets the music statics. While zhuangtai.duihuapd is false, both music sources
 * fade, and five seconds after meimei's life reaches zero it destroys her and disables itself.
 * While duihuapd is true, a living meimei is kept out of attack.
 */
using UnityEngine;

public class Fj_bossjuqing : MonoBehaviour
{
    public GameObject juqing;
    public GameObject zhujue;
    public GameObject meimei;

    public GameObject muisc1;
    public GameObject muisc2;
    float timecc;
    void Start()
    {
        juqing.SetActive(true);
        gameObject.transform.LookAt(zhujue.transform);
        // Pitch and roll are zeroed so that only the horizontal heading is kept.
        gameObject.transform.localEulerAngles = new Vector3(0, gameObject.transform.localEulerAngles.y, 0);

        yinyueqiehuan.zdyinyue = 2;
        yinyueqiehuan.zhandoupd = false;
    }

    void Update()
    {
        if (!zhuangtai.duihuapd)
        {
            // The volume falls by 0.1 per second, so it goes from full to silent in about ten
            // seconds.
            muisc1.GetComponent<AudioSource>().volume -= Time.deltaTime * 0.1f;
            muisc2.GetComponent<AudioSource>().volume -= Time.deltaTime * 0.1f;
            if (meimei.GetComponent<FlHit>().life <= 0)
            {
                // The timer only runs on frames where meimei is dead and duihuapd is false.
                timecc += Time.deltaTime;
            }
            if (timecc > 5)
            {
                meimei.SetActive(false);
                Destroy(meimei);
                this.enabled = false;
            }
        }
        else
        {
            if (meimei.GetComponent<FlHit>().life > 0 && meimei.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.attack)
            {
                meimei.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;
            }
        }
    }
}
