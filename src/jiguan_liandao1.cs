/*
 * Cycles a wall blade trap between its impale and retract animations, with speeds scaled by
 * zhuangtai.shijianzanting, and fades its sound by distance to target. zhouqitime restarts the
 * cycle by clearing pd. While pd is false the impale clip plays; once pd is true, huanyuantime
 * counts up and after one second the retract clip plays once, guarded by pd1.
 */
using UnityEngine;

public class jiguan_liandao1 : MonoBehaviour
{
    bool pd;
    bool pd1;
    public float zhouqitime;
    float huanyuantime;

    public GameObject target;
    float timecc;
    float suiji;

    //2种类型，默认1
    public float speed = 1;
    public float huanyuantimecc = 1;


    // Use this for initialization
    void Start()
    {
        if (target == null)
        {
            target = GameObject.Find("target");
        }

        suiji = Random.Range(10, 15) * 0.05f;
        this.gameObject.GetComponent<AudioSource>().volume = 0;
    }

    void Update()
    {
        // With huanyuantimecc at 1 the cycle lasts 3 / 0.9, about 3.33 seconds. The starting value
        // of zhouqitime sets where in that cycle the blade begins.
        zhouqitime += Time.deltaTime * 0.9f * huanyuantimecc;
        if (zhouqitime > 3)
        {
            zhouqitime = 0;
            pd = false;
        }

        //音效左右
        timecc += Time.deltaTime;

        if (zhuangtai.shijianzanting < 1)
        {
            this.gameObject.GetComponent<AudioSource>().volume = 0;
        }
        else
        {
            if (timecc > suiji)
            {
                // Resetting to 0.4 instead of 0 makes later checks come every 0.1 to 0.3 seconds,
                // since suiji is 0.5 to 0.7.
                timecc = 0.4f;
                if ((target.transform.position - this.gameObject.transform.position).sqrMagnitude < 12 * 12)
                {
                    this.gameObject.GetComponent<AudioSource>().volume = Mathf.Lerp(this.gameObject.GetComponent<AudioSource>().volume, 1, Time.deltaTime * 5);
                }
                else
                {
                    this.gameObject.GetComponent<AudioSource>().volume = Mathf.Lerp(this.gameObject.GetComponent<AudioSource>().volume, 0, Time.deltaTime * 5);
                }
            }
        }

        if (!pd)
        {
            // pd only latches at normal time. While the factor differs from 1, Play and the slowed
            // speed (a tenth of the factor) are reapplied every frame, and the retract step never
            // starts.
            if (zhuangtai.shijianzanting == 1)
            {
                pd = true;
                pd1 = false;
            }
            this.gameObject.GetComponent<Animation>().Play("DTP_WallTraps_WallBlade_Impale_Anim");

            if (zhuangtai.shijianzanting == 1)
            {
                this.gameObject.GetComponent<Animation>()["DTP_WallTraps_WallBlade_Impale_Anim"].speed = 1;
            }
            else
            {
                this.gameObject.GetComponent<Animation>()["DTP_WallTraps_WallBlade_Impale_Anim"].speed = 1 * zhuangtai.shijianzanting * 0.1f;
            }


            huanyuantime = 0;
        }
        else
        {

            huanyuantime += Time.deltaTime;

            if (huanyuantime > 1)
            {
                if (!pd1)
                {
                    // pd1 likewise latches only at normal time, so under a changed time factor the
                    // retract clip is replayed each frame at the scaled speed.
                    if (zhuangtai.shijianzanting == 1)
                    {
                        pd1 = true;
                    }

                    this.gameObject.GetComponent<Animation>().Play("DTP_WallTraps_WallBlade_Retract_Anim");

                    if (zhuangtai.shijianzanting == 1)
                    {
                        this.gameObject.GetComponent<Animation>()["DTP_WallTraps_WallBlade_Retract_Anim"].speed = speed;
                    }
                    else
                    {
                        this.gameObject.GetComponent<Animation>()["DTP_WallTraps_WallBlade_Retract_Anim"].speed = speed * zhuangtai.shijianzanting * 0.1f;
                    }

                }
            }
        }

    }
}
