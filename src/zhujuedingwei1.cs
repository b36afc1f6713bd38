/*
 * Pins ren to this object's position and rotation. With xhqpd set, it turns off ren's AI script
 * and NavMeshAgent at start and keeps pinning for 0.58 s. It then turns both back on and destroys
 * itself after 0.8 s. Without xhqpd, ren stays pinned for as long as this object exists.
 */
using UnityEngine;

public class zhujuedingwei1 : MonoBehaviour
{
    public GameObject ren;
    public bool xhqpd;
    private float timecc;

    // Use this for initialization
    void Start()
    {
        ren.transform.position = this.gameObject.transform.position;
        ren.transform.eulerAngles = this.gameObject.transform.eulerAngles;
        if(xhqpd)
        {
            ren.GetComponent<TorveroCaozuoAI>().enabled = false;
            ren.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (xhqpd)
        {
            timecc += Time.deltaTime;
            // Between 0.58 and 0.8 s, the enable calls repeat every frame and ren is no longer
            // pinned, so the AI moves it freely.
            if (timecc > 0.58f)
            {
                ren.GetComponent<TorveroCaozuoAI>().enabled = true;
                ren.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
                if (timecc > 0.8f)
                    Destroy(this.gameObject);
            }
            else
            {
                ren.transform.position = this.gameObject.transform.position;
                ren.transform.eulerAngles = this.gameObject.transform.eulerAngles;
            }
        }
        else
        {
            ren.transform.position = this.gameObject.transform.position;
            ren.transform.eulerAngles = this.gameObject.transform.eulerAngles;
        }

    }
}
