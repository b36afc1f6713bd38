/*
 * Flashes between white and red, with the light on during red, at a speed that keeps rising. After
 * 1.5 seconds it spawns baopo one unit below itself and destroys itself.
 */
using UnityEngine;

public partial class zhadanshan : MonoBehaviour
{
    float shantime;
    float jishitime;
    public GameObject baopo;
    public GameObject light;
    float bs = 3;
    Quaternion cc;
    void Start()
    {

    }

    void Update()
    {
        // bs starts at 3 and grows by 5 per second, so each white or red phase gets shorter and
        // the blinking speeds up.
        shantime += Time.deltaTime * bs;
        bs += Time.deltaTime * 5;
        if (shantime < 1)
        {
            gameObject.GetComponent<Renderer>().material.color = Color.white;
            light.SetActive(false);
        }
        else if (shantime >= 1 && shantime < 2)
        {
            gameObject.GetComponent<Renderer>().material.color = Color.red;
            light.SetActive(true);
        }
        else
        {
            // Resetting to 0 starts the next white phase.
            shantime = 0;
        }

        jishitime += Time.deltaTime;
        if (jishitime > 1.5f)
        {
            Vector3 cc1 = new Vector3(0, 0, 0);
            // The explosion is spawned with zero Euler angles, so it always faces world axes.
            cc.eulerAngles = cc1;
            Instantiate(baopo, transform.position - new Vector3(0, 1, 0), cc);

            Destroy(gameObject);
        }
    }
}
