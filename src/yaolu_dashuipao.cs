/*
 * 1.35 s after updates begin, switches on wuqi if assigned and wuqitexiao. It shakes the main
 * camera's CameraShake once at that moment, then stops tishitexiao's particles 0.2 s later.
 */
using UnityEngine;

public class yaolu_dashuipao : MonoBehaviour
{

    public GameObject wuqitexiao;
    public GameObject tishitexiao;
    public GameObject wuqi;
    private int kaiguan;
    private float timecc;
    private float touming = 0;
    private float pengzhaungtime;
    private float kaiguantime;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        kaiguantime += Time.deltaTime * 1;
        if (kaiguantime > 1.35f)
        {
            kaiguan = 1;
        }
        // kaiguan never returns to 0; the activeSelf test limits the shake to the frame wuqitexiao
        // is first enabled.
        if (kaiguan == 1)
        {
            timecc += Time.deltaTime;
            if (wuqi)
            {
                wuqi.SetActive(true);
            }
            if (wuqitexiao.activeSelf == false)
            {
                wuqitexiao.SetActive(true);
                Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 3.9f, 8f);
            }
            if (timecc > 0.2f)
            {
                tishitexiao.GetComponent<ParticleSystem>().Stop();
            }
        }

    }
}
