/*
 * Makes an object bob up and down and spin. This only happens while zhuangtai.shezhi is at least
 * 5, its MeshRenderer (if it has one) is enabled, and the object named target was within 200 units
 * at the last check.
 */
using System;
using UnityEngine;

[Serializable]
public class fushimove_new : MonoBehaviour
{
    private int pdcc;

    private GameObject target;

    private float suiji;

    private float timecc;

    private float juli;

    private float old_y;

    private float uptime;

    private float xuanzhuanspeed = 3f;

    private void Start()
    {
        old_y = gameObject.transform.localPosition.y;
        uptime = UnityEngine.Random.Range(0, 20) * 0.1f;
        xuanzhuanspeed = UnityEngine.Random.Range(0, 20) * 0.1f;
        pdcc = UnityEngine.Random.Range(0, 10);
        // suiji is 1.0 to 1.9 seconds between distance checks; the random starting uptime and spin
        // keep copies out of step.
        suiji = UnityEngine.Random.Range(10, 20) * 0.1f;
        target = GameObject.Find("target");
    }

    private void Update()
    {
        if (zhuangtai.shezhi < 5)
        {
            return;
        }
        if ((bool)gameObject.GetComponent<MeshRenderer>() && !gameObject.GetComponent<MeshRenderer>().enabled)
        {
            return;
        }
        timecc += Time.deltaTime;
        if (timecc > suiji)
        {
            juli = Vector3.SqrMagnitude(target.transform.position - gameObject.transform.position);
            timecc = 0f;
        }
        // 40000 is 200 squared; juli starts at 0, so the object animates until the first check.
        if (juli > 40000f)
        {
            return;
        }
        // uptime grows 0.1 per second: 10 s rising at 1.8 units/s, 10 s falling, then a reset.
        uptime += Time.deltaTime * 0.1f;
        if (uptime < 1f)
        {
            gameObject.transform.localPosition += new Vector3(0f, Time.deltaTime * 1.8f, 0f);
        }
        else if (uptime >= 1f && uptime < 2f)
        {
            gameObject.transform.localPosition -= new Vector3(0f, Time.deltaTime * 1.8f, 0f);
        }
        else if (uptime >= 2f)
        {
            uptime = 0f;
        }
        // The rotation is applied per frame without deltaTime, so the spin rate follows the frame
        // rate.
        gameObject.transform.Rotate(new Vector3(0f, xuanzhuanspeed, 0f));
    }
}
