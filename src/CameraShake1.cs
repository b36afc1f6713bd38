/*
 * Works like CameraShake, storing a request in Shake and applying it once in LateUpdate on "Main
 * Camera", with the same 12-unit distance gate. It differs in two ways. The shake count uses a
 * factor of 1.2 instead of 0.8. The shake is started through the m_Shake of the CameraShake
 * component on the same object, so that component must be present and have set its m_Shake.
 */
using Thinksquirrel.CShake;
using UnityEngine;

/// <summary>
/// 摄像机震动脚本1--BOSS用
/// </summary>
public class CameraShake1 : MonoBehaviour
{
    /// <summary>
    /// 摄像机震动组件
    /// </summary>
    private CameraShake_new m_Shake;
    private float shakeOpen;//摄像机是否震动
    private int num;
    private float multiple = 2;//摄像机震动幅度
    private int num1 = 1;
    // Use this for initialization
    void Start()
    {
        if (gameObject.name == "Main Camera")
        {
            // LateUpdate does not use this field. It starts the shake through CameraShake's
            // m_Shake instead.
            m_Shake = GetComponent<CameraShake_new>();
        }
    }

    private void LateUpdate()
    {
        if (shakeOpen > 0 && gameObject.name == "Main Camera")
        {
            if (shakeOpen < 1)
            {
                shakeOpen = 1;
            }

            // A request of 1 gives 6*0.33*1.2 = 2.38, which truncates to 2. With time 2, shakeOpen
            // is 4.16, which gives 9.88 and truncates to 9.
            gameObject.GetComponent<CameraShake_new>().numberOfShakes = (int)(6 * shakeOpen * 0.33f * 1.2f);
            if (zhuangtai.fjwuqi == 0 || zhuangtai.fjwuqi == 1 || zhuangtai.fjwuqi == 4)//枪刀
            {
                if (multiple > 8)
                {
                    multiple = 8;
                }
            }
            else if (zhuangtai.fjwuqi == 2)//镰刀
            {
                if (multiple > 9)
                {
                    multiple = 9;
                }
            }
            else if (zhuangtai.fjwuqi == 3 || zhuangtai.fjwuqi == 5)//剑红斧
            {
                if (multiple > 11)
                {
                    multiple = 11;
                }
            }
            gameObject.GetComponent<CameraShake_new>().shakeAmount = new Vector3(0.15f, 0.15f, 0.15f) * multiple * 0.15f * 0.35f;

            gameObject.GetComponent<CameraShake_new>().rotationAmount = new Vector3(0.3f, 0.3f, 0.3f) * multiple * 0.15f * 0.35f;

            // This relies on CameraShake.Start having assigned its m_Shake on this same camera.
            if (!gameObject.GetComponent<CameraShake>().m_Shake.IsShaking())
            {
                gameObject.GetComponent<CameraShake>().m_Shake.Shake();
            }
            shakeOpen = 0;
        }
    }


    /// <summary>
    /// 摄像机震动
    /// </summary>
    /// <param name="time">时间</param>
    /// <param name="bs">倍数</param>
    public void Shake(GameObject obj, float time, float bs)
    {

        if (ralretix.NetMgr.isNetGame || zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence"
            || zhuangtai.cjname == "_GameClient_Game_pk" || zhuangtai.cjname == "sence_zhulindaroubo")
        {
            // A squared distance above 144 means the source is more than 12 units from the main
            // camera.
            var xiangsheji = Vector3.SqrMagnitude(obj.transform.position - Camera.main.transform.position);
            if (xiangsheji > 144)
            {

                return;
            }
        }
        // For example, time 1 gives shakeOpen 2.08 and bs 1 gives multiple 2.16.
        shakeOpen = time * 1.3f * 1.6f;
        multiple = bs * 1.2f * 1.8f;
    }
    /// <summary>
    /// 摄像机震动Update
    /// </summary>
   private  void Shake_Update()
    {
        System.Random rd = new System.Random();
        // The add and subtract draws differ, so the net x offset is within about ±0.006*multiple
        // and the net y offset within about ±0.03*multiple.
        gameObject.transform.position += new Vector3(rd.Next(1400, 1600) * 0.00003f * multiple, rd.Next(1500, 2000) * 0.00006f * multiple, 0.0f);
        gameObject.transform.position -= new Vector3(rd.Next(1400, 1600) * 0.00003f * multiple, rd.Next(1500, 2000) * 0.00006f * multiple, 0.0f);
        gameObject.transform.eulerAngles += new Vector3(rd.Next(1500, 1500) * 0.001f * multiple, 0.0f, rd.Next(1500, 1500) * 0.001f * multiple);
        gameObject.transform.eulerAngles -= new Vector3(rd.Next(1500, 1500) * 0.001f * multiple, 0.0f, rd.Next(1500, 1500) * 0.001f * multiple);
    }
}
