/*
 * Shows a shield bubble that follows the active hero and plays while zhuangtai.fanghuzhaonum is
 * positive. Each frame it shows or hides all its effect objects by zhuangtai.QTEpd and snaps to
 * fj's or fl's position by zhuangtai.fjwuqi. It then either runs the shield, with a one-shot
 * burst, looping particles and a fade toward a resting transparency, or fades the bubble's alpha
 * and glow to zero and resets its timers. The shield times itself out: after 30 s it sets
 * fanghuzhaonum to 0.
 */
using UnityEngine;

public partial class welnetro_fanghuzhao : MonoBehaviour
{

    public GameObject qiu;
    public GameObject lizi1;
    public GameObject lizi2;
    public GameObject lizibaofa;
    public GameObject lizibaofaloop;

    /// <summary>
    /// Stays 0 until the burst has played in the current activation. The off branch sets it back to
    /// 0, so the next activation bursts again.
    /// </summary>
    int pd;
    /// <summary>
    /// Grows 8 per second while active, so it reaches 1 after 0.125 s and 5 after 0.625 s.
    /// </summary>
    float timecc;

    public GameObject targetfj;
    public GameObject targetfl;

    float fanghutime;
    float glow;
    Vector3 targetpos;
    // Use this for initialization
    void Start()
    {
        // Read once, so the off branch can drive _GlowStrength to 0 and the active branch still
        // has the level to lerp back to.
        glow = qiu.GetComponent<Renderer>().material.GetFloat("_GlowStrength");
    }

    // Update is called once per frame
    void Update()
    {
        if (!zhuangtai.QTEpd)
        {
            qiu.SetActive(true);
            lizi1.SetActive(true);
            lizi2.SetActive(true);
            lizibaofa.SetActive(true);
            lizibaofaloop.SetActive(true);
        }
        else
        {
            qiu.SetActive(false);
            lizi1.SetActive(false);
            lizi2.SetActive(false);
            lizibaofa.SetActive(false);
            lizibaofaloop.SetActive(false);
        }


        if (zhuangtai.fjwuqi == 0 || zhuangtai.fjwuqi == 1 || zhuangtai.fjwuqi == 2 || zhuangtai.fjwuqi == 3 || zhuangtai.fjwuqi == 5)
        {
            targetpos = targetfj.transform.position;
        }
        else if (zhuangtai.fjwuqi == 4)
        {
            targetpos = targetfl.transform.position;
        }

        // Places the bubble 0.1 above the hero. If fjwuqi is none of the listed values, targetpos
        // keeps its last value.
        gameObject.transform.position = targetpos + new Vector3(0, 0.1f, 0);

        if (zhuangtai.fanghuzhaonum > 0)
        {
            fanghutime += Time.deltaTime;
            if (fanghutime > 30)
            {
                // Setting the shared count to 0 ends the shield through the else branch on the
                // next frame.
                zhuangtai.fanghuzhaonum = 0;
            }

            timecc += Time.deltaTime * 8;
            if (timecc > 1)
            {
                lizi1.GetComponent<ParticleEmitter>().emit = true;
                lizi2.GetComponent<ParticleEmitter>().emit = true;
                if (!lizibaofaloop.GetComponent<ParticleSystem>().isPlaying)
                {
                    lizibaofaloop.GetComponent<ParticleSystem>().Play();
                }

                if (timecc < 5)
                {
                    // Lerp by Time.deltaTime * 10 closes a fixed share of the gap each frame, 20%
                    // at 0.02 s per frame. Alpha eases toward 1 until timecc reaches 5, then
                    // settles toward 0.336 at a slower rate.
                    qiu.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(qiu.GetComponent<Renderer>().material.GetFloat("_Alpha"), 1, Time.deltaTime * 10f));
                }
                else
                {
                    qiu.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(qiu.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0.336f, Time.deltaTime * 4f));
                }
            }

            qiu.GetComponent<Renderer>().enabled = true;
            // The glow the fade-out below took away comes back to the material's own strength.
            qiu.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(qiu.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), glow, Time.deltaTime * 10f));

            if (pd == 0)
            {
                lizibaofa.GetComponent<ParticleSystem>().Play(true);
                pd = 1;
            }
        }
        else
        {
            fanghutime = 0;
            pd = 0;
            timecc = 0;
            lizi1.GetComponent<ParticleEmitter>().emit = false;
            lizi2.GetComponent<ParticleEmitter>().emit = false;
            if (lizibaofaloop.GetComponent<ParticleSystem>().isPlaying)
            {
                lizibaofaloop.GetComponent<ParticleSystem>().Stop();
            }

            qiu.GetComponent<Renderer>().material.SetFloat("_Alpha", Mathf.Lerp(qiu.GetComponent<Renderer>().material.GetFloat("_Alpha"), 0, Time.deltaTime * 10f));
            qiu.GetComponent<Renderer>().material.SetFloat("_GlowStrength", Mathf.Lerp(qiu.GetComponent<Renderer>().material.GetFloat("_GlowStrength"), 0, Time.deltaTime * 10f));

            // The renderer is switched off only once alpha is nearly zero, and it is switched back
            // on in the first frame of the next activation.
            if (qiu.GetComponent<Renderer>().material.GetFloat("_Alpha") < 0.001f)
            {
                qiu.GetComponent<Renderer>().enabled = false;
            }
        }
    }
}
