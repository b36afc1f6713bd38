/*
 * Jitters this object while a charge set through Shake lasts. It saves the local position and
 * rotation when the shake begins and puts them back once the charge runs out; CameraShake_juqing
 * calls Shake on it when mainshake is set.
 */
using UnityEngine;

public partial class CameraShake_main : MonoBehaviour
{
    private float shakeOpen = 0f;
    int num = 0;
    float huanyuantime = 0;
    float multiple = 2;
    int num1 = 1;
    float numccc = 0;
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
            // After more than 2 s, numccc counts another 0.5 s before both timers reset, a cycle
            // of about 2.5 s.
            numccc += Time.deltaTime;
            if (numccc >= 0.5f)
            {
                huanyuantime = 0;
                numccc = 0;
            }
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
        // A random offset is added and a second one subtracted, so the net move is their
        // difference: x within ±399 * 0.00005 * multiple, about ±0.1 at multiple 5, and y within
        // ±599 * 0.00005 * multiple.
        this.gameObject.transform.position += (new Vector3(ran.Next(2800, 3200) * 0.00005f * multiple, ran.Next(1500, 2100) * 0.00005f * multiple, 0));
        this.gameObject.transform.position -= (new Vector3(ran.Next(2800, 3200) * 0.00005f * multiple, ran.Next(1500, 2100) * 0.00005f * multiple, 0));
        // Next(1500, 1500) returns 1500, so each rotation term is 1.5 * multiple degrees on x and
        // z.
        this.gameObject.transform.eulerAngles += (new Vector3(ran.Next(1500, 1500) * 0.001f * multiple, 0, ran.Next(1500, 1500) * 0.001f * multiple));
        this.gameObject.transform.eulerAngles -= (new Vector3(ran.Next(1500, 1500) * 0.001f * multiple, 0,ran.Next(1500, 1500) * 0.001f * multiple));
    }
}
