/*
 * Plays a falling-weapon attack effect after a one-second delay. The weapon drops until it reaches
 * its landing height, then starts its impact effect and a camera shake once and turns its collider
 * off 0.3 seconds later. From 2.2 seconds after activation it fades the weapon's alpha and glow,
 * stops the hint particles, and destroys the whole object once alpha reaches 0.1.
 */
using UnityEngine;

public class hundun_gongji4texiao : MonoBehaviour {
    public GameObject wuqitexiao;
    public GameObject tishitexiao;
    public GameObject wuqi;
    int kaiguan;
    float timecc;
    float touming;
    float pengzhaungtime;
    float kaiguantime;
    // Use this for initialization
    void Start () {
        // Starting alpha for the fade; from 1.0 at 1 per second, destruction comes about 0.9
        // seconds after fading starts.
        touming = wuqi.GetComponent<Renderer>().material.color.a;
	}
	
	// Update is called once per frame
	void Update ()
    {
        kaiguantime = kaiguantime + Time.deltaTime * 1;
        if (kaiguantime > 1)
        {
            kaiguan = 1;
        }
        if (kaiguan == 1)
        {
            timecc = timecc + Time.deltaTime;
            wuqi.SetActive(true);
            if (wuqi.transform.localPosition.y > 5.9f)
            {
                wuqi.transform.localPosition = wuqi.transform.localPosition - new Vector3(0, Time.deltaTime * 65, 0);
            }
            else
            {
                // Checking activeSelf makes the effect and shake happen only on the first landed
                // frame.
                if (!wuqitexiao.activeSelf)
                {
                    wuqitexiao.SetActive(true);
                    Camera.main.GetComponent<CameraShake>().Shake(this.gameObject, 3.9f, 8);
                }

                pengzhaungtime = pengzhaungtime + Time.deltaTime;
                if (pengzhaungtime > 0.3f)
                {
                    wuqi.GetComponent<BoxCollider>().enabled = false;
                }
            }
            
            if (timecc > 2.2f)
            {
                touming = touming - Time.deltaTime * 1;
                wuqi.GetComponent<Renderer>().material.color = new Color(wuqi.GetComponent<Renderer>().material.color.r, wuqi.GetComponent<Renderer>().material.color.g, wuqi.GetComponent<Renderer>().material.color.b, touming);
                wuqi.GetComponent<Renderer>().material.SetFloat("_MKGlowPower", Mathf.Lerp(wuqi.GetComponent<Renderer>().material.GetFloat("_MKGlowPower"), 0f, Time.deltaTime * 3));
                tishitexiao.GetComponent<ParticleSystem>().Stop();
                if (touming <= 0.1f)
                {
                    Destroy(this.gameObject);
                }
            }
        }
	
	}
}
