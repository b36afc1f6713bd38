/*
 * Shakes this object, or hands the shake to a CameraShake_main on it or a parent, during a timed
 * window after it starts updating. Update re-arms a 0.1 charge every frame inside the window.
 * LateUpdate then jitters the transform while the charge lasts and restores the saved local pose
 * once it runs out.
 */
using UnityEngine;

public partial class CameraShake_juqing : MonoBehaviour
{
    private float shakeOpen = 0f;
    int num = 0;
    float huanyuantime = 0;
    float multiple = 2;
    /// <summary>
    /// Starts at 1 so nothing is restored before the first shake; shaking sets it to 0 so the
    /// restore runs once afterwards.
    /// </summary>
    int num1 = 1;
    float numccc = 0;
    //震动开始时间
    public float shakestarttime = 1f;
    //震动持续时间
    public float shaketime = 1f;
    public float bs = 5f;
    float timecc = 0;
    public bool mainshake;
    Vector3 oldrot, oldPos, oldPoscc, oldrotcc;
    void Start()
    {
        oldPos = transform.localPosition;
        oldrot = transform.localEulerAngles;
        oldPoscc = transform.localPosition;
        oldrotcc = transform.localEulerAngles;
    }
    void LateUpdate()
    {
        if (shakeOpen > 0)
        {
            if (num == 0)
            {
                oldPos = transform.localPosition;
                oldrot = transform.localEulerAngles;
                num = 1;
            }
            // Drains at 8 per second, so a 0.1 charge lasts 0.0125 s; at 60 fps (dt about 0.0167)
            // each Shake call gives one frame of jitter.
            shakeOpen -= Time.deltaTime * 10 * 0.8f;
            Shake_Update();
            num1 = 0;
        }
        else
        {            
            if (num1 == 0)
            {
                transform.localPosition = oldPos;
                transform.localEulerAngles = oldrot;
                num1 = 1;
            }
            num = 0;
        }
        huanyuantime += Time.deltaTime;
        if (huanyuantime > 2)
        {
            huanyuantime = 0;
        }
    }
    //震动调用
    public void Shake(float time,float bs)
    {
        shakeOpen = time;
        multiple = bs;
    }
    void Shake_Update()
    {
        System.Random ran = new System.Random();
        this.gameObject.transform.position += (new Vector3(ran.Next(2800, 3200) * 0.00005f * multiple, ran.Next(1500, 2100) * 0.00005f * multiple, 0));
        this.gameObject.transform.position -= (new Vector3(ran.Next(2800, 3200) * 0.00005f * multiple, ran.Next(1500, 2100) * 0.00005f * multiple, 0));
        this.gameObject.transform.eulerAngles += (new Vector3(ran.Next(1500, 1500) * 0.001f * multiple, 0, ran.Next(1500, 1500) * 0.001f * multiple));
        this.gameObject.transform.eulerAngles -= (new Vector3(ran.Next(1500, 1500) * 0.001f * multiple, 0,ran.Next(1500, 1500) * 0.001f * multiple));
    }
    void Update()
    {
        if(!mainshake){
            timecc += Time.deltaTime;
            // With the defaults of 1 and 1 this fires on every frame between 1 s and 2 s of
            // accumulated time.
            if (timecc > shakestarttime && timecc < shakestarttime + shaketime)
            {
                this.gameObject.GetComponent<CameraShake_juqing>().Shake(0.1f, bs);
            }
        }
        else
        {
            timecc += Time.deltaTime;
            if (timecc > shakestarttime && timecc < shakestarttime + shaketime)
            {
                // GetComponentInParent also checks this object itself before its parents.
                this.gameObject.GetComponentInParent<CameraShake_main>().Shake(0.1f, bs);
            }
        }
    }
}
