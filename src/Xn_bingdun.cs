/*
 * Runs a timed ice effect around the object fj. timecc starts at -0.5 and advances each frame:
 * bingdun1 appears after 0.6, bingdun2 replaces it at 6.0, the particles stop at 6.8 and the
 * object destroys itself after 7.6. While timecc is below 6.8 and fj is close, the shared
 * zhuangtai.fjjiansu is held at 0. A late enough zhengtuo attack by fj breaks the effect early.
 */
using UnityEngine;

public class Xn_bingdun : MonoBehaviour
{
    float timecc = -0.5f;
    public GameObject bingdun1;
    public GameObject bingdun2;
    public GameObject lizi1;
    public GameObject lizi2;
    public GameObject fj;
    public GameObject broke;
    /// <summary>
    /// Set once fjjiansu has been restored to 1 after fj left the range, so the restore runs once
    /// per exit rather than every frame.
    /// </summary>
    bool chupd = false;
    /// <summary>
    /// Set after a break, so the 6.0 phase keeps bingdun2 hidden.
    /// </summary>
    bool brokepd = false;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        timecc += Time.deltaTime;

        if (timecc > 7.6f)
        {
            Destroy(gameObject);
        }
        else if (timecc > 6.8f)
        {
            lizi1.GetComponent<ParticleSystem>().Stop();
            lizi2.GetComponent<ParticleEmitter>().emit = false;
        }
        else if (timecc > 6.0f)
        {
            bingdun1.SetActive(false);
            if (brokepd == false)
            {
                bingdun2.SetActive(true);
            }

        }
        else if (timecc > 0.6f)
        {
            bingdun1.SetActive(true);
        }

        // Between 2 and 5.5 seconds, once caozuo_nan1.dingshentime has run out, jump to 5.5 so the
        // 6.0 swap comes about half a second later.
        if (timecc > 2f && timecc < 5.5)
        {
            if (caozuo_nan1.dingshentime <= 0)
            {
                timecc = 5.5f;
            }
        }

        if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack)
        {
            if (fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo)

                if (fj.GetComponent<Animation>()["zhengtuo"].time > 0.56f)
                {
                    caozuo_nan1.dingshentime = 0;
                    if (timecc < 6)
                    {
                        // fj must be within 3.24 units (1.8 * 1.8); jumping to 6.5 skips straight
                        // to the fade phases.
                        if (Vector3.Distance(gameObject.transform.position, fj.transform.position) < 1.8f * 1.8f)
                        {
                            brokepd = true;
                            Instantiate(broke, gameObject.transform.position, gameObject.transform.rotation);
                            bingdun1.SetActive(false);
                            bingdun2.SetActive(false);
                            timecc = 6.5f;
                        }
                    }

                }
        }

        if (timecc < 6.8)
        {
            // Within 5.3824 units (2.32 * 2.32) fj's slow factor is set to 0 every frame.
            if (Vector3.Distance(gameObject.transform.position, fj.transform.position) < 2.32f * 2.32f)
            {
                zhuangtai.fjjiansu = 0f;
                chupd = false;
            }
            else
            {
                if (chupd == false)
                {
                    chupd = true;
                    zhuangtai.fjjiansu = 1f;

                }

            }


        }
        else
        {
            zhuangtai.fjjiansu = 1f;
        }




    }
}
