/*
 * Plays a falling-weapon strike. After a one-second delay wuqi is shown and moved down 35 units
 * per second, and the first frame its local y is at or below 2.9 turns on wuqitexiao and shakes
 * the main camera. From 1.2 seconds after the drop starts, the hint particles stop and touming
 * falls by 1 per second, so the object is destroyed about 3.2 seconds after spawning.
 */
using UnityEngine;

public class Xn_gongji3texiao : MonoBehaviour
{
    public GameObject wuqitexiao;
    public GameObject tishitexiao;
    public GameObject wuqi;
    int kaiguan = 0;
    float timecc = 0;
    float touming = 0;
    float pengzhaungtime = 0;
    float kaiguantime;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        kaiguantime += Time.deltaTime * 1;
        if (kaiguantime > 1f)
        {
            kaiguan = 1;
        }

        if (kaiguan == 1)
        {
            timecc += Time.deltaTime;

            wuqi.SetActive(true);
            if (wuqi.transform.localPosition.y > 2.9f)
            {
                wuqi.transform.localPosition -= new Vector3(0, Time.deltaTime * 35, 0);
            }
            else
            {
                wuqi.transform.localPosition -= new Vector3(0, Time.deltaTime * 35, 0);
                // The activeSelf check limits the shake to a single call.
                if (wuqitexiao.activeSelf == false)
                {
                    wuqitexiao.SetActive(true);
                    Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.9f, 8);
                }


            }
            if (timecc > 1.2f)
            {
                touming -= Time.deltaTime * 1f;
                tishitexiao.GetComponent<ParticleSystem>().Stop();
                if (touming <= -1f)
                {
                    Destroy(gameObject);
                }
            }



        }
    }
}
