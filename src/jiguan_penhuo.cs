/*
 * Runs a timed flame trap on a loop driven by timecc, with one nested chain of thresholds picking
 * a single phase each frame. After 2.6 texiao1 shows; after 4 texiao2 turns on with its emitters,
 * sound rises and lights head to 3.6; after 4.3 pengzhuang activates. After 5.5 everything but the
 * lights shuts off, after 6.1 the lights fade, and after 6.4 the cycle resets.
 */
using UnityEngine;

public class jiguan_penhuo : MonoBehaviour
{
    public GameObject xiaba;
    public GameObject texiao1;
    public GameObject texiao2;
    public GameObject texiao2_1;
    public GameObject texiao2_2;
    public GameObject texiao2_3;
    public GameObject texiao2_4;
    public GameObject pengzhuang;

    public GameObject[] light;



    public float timecc;
    public GameObject target;
    float timeccyh;
    public float speed = 1;//间隔时间
    // Use this for initialization
    void Start()
    {
        texiao1.SetActive(false);
        texiao2.SetActive(false);

        // The flame sound starts silent and mostly 3D, at full volume within 3 units and fading
        // out by 20.
        texiao2.GetComponent<AudioSource>().volume = 0;
        texiao2.GetComponent<AudioSource>().spatialBlend = 0.9f;
        texiao2.GetComponent<AudioSource>().minDistance = 3f;
        texiao2.GetComponent<AudioSource>().maxDistance = 20;

        if (target == null)
        {
            target = GameObject.Find("target");
        }
    }

    // Update is called once per frame
    void Update()
    {
        // speed scales the whole cycle: at 1 it lasts 6.4 seconds, at 2 it lasts 3.2.
        timecc += Time.deltaTime * speed;
        if (timecc > 6.4f)
        {
            texiao2.SetActive(false);
            timecc = 0;
        }
        else
        {
            if (timecc > 6.1f)
            {
                for (int a = 0; a < light.Length; a++)
                {
                    light[a].GetComponent<Light>().intensity = Mathf.Lerp(light[a].GetComponent<Light>().intensity, 0f, Time.deltaTime * 5);
                }

            }
            else
            {
                if (timecc > 5.5f)
                {
                    texiao1.SetActive(false);
                    texiao2_1.GetComponent<ParticleEmitter>().emit = false;
                    texiao2_2.GetComponent<ParticleEmitter>().emit = false;
                    texiao2_3.GetComponent<ParticleEmitter>().emit = false;
                    texiao2_4.GetComponent<ParticleEmitter>().emit = false;
                    // Lights aren't touched in this phase, so they keep the level reached while
                    // burning until the fade after 6.1.
                    texiao2.GetComponent<AudioSource>().volume = Mathf.Lerp(texiao2.GetComponent<AudioSource>().volume, 0, Time.deltaTime * 10);

                    pengzhuang.SetActive(false);

                }
                else
                {
                    if (timecc > 4)
                    {
                        texiao2.SetActive(true);
                        texiao2_1.GetComponent<ParticleEmitter>().emit = true;
                        texiao2_2.GetComponent<ParticleEmitter>().emit = true;
                        texiao2_3.GetComponent<ParticleEmitter>().emit = true;
                        texiao2_4.GetComponent<ParticleEmitter>().emit = true;
                        texiao2.GetComponent<AudioSource>().volume = Mathf.Lerp(texiao2.GetComponent<AudioSource>().volume, 1, Time.deltaTime * 8);

                        for (int a = 0; a < light.Length; a++)
                        {
                            light[a].GetComponent<Light>().intensity = Mathf.Lerp(light[a].GetComponent<Light>().intensity, 3.6f, Time.deltaTime * 15);
                        }

                        if (timecc > 4.3f)
                        {
                            pengzhuang.SetActive(true);
                        }
                    }
                    else
                    {
                        if (timecc > 2.6f)
                        {
                            texiao1.SetActive(true);
                        }
                    }
                }
            }
        }

        // timeccyh is never reset, so after the first second the distance test runs every frame.
        // Beyond 18 units or under slowed time the volume is forced to 0; in range, the rise in
        // the burning phase sets it.
        timeccyh += Time.deltaTime;

        if (zhuangtai.shijianzanting < 1)
        {
            texiao2.GetComponent<AudioSource>().volume = 0;
        }
        else
        {
            if (timeccyh > 1)
            {
                if ((target.transform.position - this.gameObject.transform.position).sqrMagnitude < 18 * 18)
                {

                }
                else
                {
                    texiao2.GetComponent<AudioSource>().volume = 0;
                }
            }
        }
    }
}
