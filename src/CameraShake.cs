/*
 * Turns a requested camera shake into settings for the CameraShake_new component on the same
 * object. Shake only stores a pending duration factor and strength. The next LateUpdate on the
 * object named "Main Camera" applies them once, starts the shake if none is running, and clears
 * the request. In networked play or the listed scenes, requests from sources more than 12 units
 * from the main camera are dropped. Start also pulls the camera to local x and z of 0.
 */
using Thinksquirrel.CShake;
using UnityEngine;
using DG.Tweening;

public partial class CameraShake : MonoBehaviour
{

    public CameraShake_new m_Shake;
    private float shakeOpen;
    private int num;
    private float huanyuantime;
    private float numccc;
    private float multiple = 2;//摄像机震动幅度
    private int num1 = 1;
    public int targetFrameRate = 300;
    Vector3 oldrot, oldPos, oldPoscc, oldrotcc;

    void Awake()
    {
    }

    void Start()
    {
        // Local x and z are zeroed and y is kept, and then the resulting local pose is stored in
        // both pairs of fields.
        transform.localPosition = new Vector3(0, transform.localPosition.y, 0);
        oldPos = transform.localPosition;
        oldrot = transform.localEulerAngles;
        oldPoscc = transform.localPosition;
        oldrotcc = transform.localEulerAngles;
        if (gameObject.GetComponent<CameraInfo>())
        {
            gameObject.GetComponent<CameraInfo>().enabled = false;
        }
        // m_Shake is fetched only on the object named "Main Camera", and LateUpdate runs only on
        // that object, so it never uses m_Shake elsewhere.
        if (gameObject.name == "Main Camera")
        {
            m_Shake = GetComponent<CameraShake_new>();
            m_Shake.speed = 75;
        }

    }
    private void LateUpdate()
    {
        if (shakeOpen > 0 && gameObject.name == "Main Camera")
        {
            // A request below 1 is raised to 1, so every accepted request gives at least one
            // shake: 6*1*0.33*0.8 = 1.58 truncates to 1. With time 2, shakeOpen is 4.16, which
            // gives 6.59 and truncates to 6.
            if (shakeOpen < 1)
            {
                shakeOpen = 1;
            }

            gameObject.GetComponent<CameraShake_new>().numberOfShakes = (int)(6 * shakeOpen * 0.33f * 0.8f);
            // The strength is capped by weapon type, and any other fjwuqi value is left uncapped.
            // With bs 5, multiple is 10.8: it becomes 8 for types 0, 1 and 4, 9 for type 2, and
            // stays 10.8 for types 3 and 5.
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
            // The per-axis amount is 0.15*multiple*0.0525, so multiple 8 gives about 0.063.
            // Rotation uses twice that, about 0.126.
            gameObject.GetComponent<CameraShake_new>().shakeAmount = new Vector3(0.15f, 0.15f, 0.15f) * multiple * 0.15f * 0.35f;

            gameObject.GetComponent<CameraShake_new>().rotationAmount = new Vector3(0.3f, 0.3f, 0.3f) * multiple * 0.15f * 0.35f;

            if (!m_Shake.IsShaking())
            {
                m_Shake.Shake();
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
            // The squared distance is compared with 144, which is the same as a distance of 12
            // units without taking a square root.
            var xiangsheji = Vector3.SqrMagnitude(obj.transform.position - Camera.main.transform.position);
            if (xiangsheji > 144)
            {

                return;
            }
        }
        // The values are only stored here, and a later call before the next LateUpdate overwrites
        // them. For example, time 1 and bs 1 give 2.08 and 2.16.
        shakeOpen = time * 1.3f * 1.6f;
        multiple = bs * 1.2f * 1.8f;
    }

    /// <summary>
    /// 摄像机震动Update
    /// </summary>
    void Shake_Update()
    {
        // Each addition is undone by a separately drawn subtraction, so the net x offset is within
        // about ±0.02*multiple. Next(1500, 1500) returns 1500, so the rotation steps cancel each
        // other.
        System.Random rd = new System.Random();
        gameObject.transform.position += new Vector3(rd.Next(2800, 3200) * 0.00005f * multiple, rd.Next(1500, 2100) * 0.00005f * multiple, 0.0f);
        gameObject.transform.position -= new Vector3(rd.Next(2800, 3200) * 0.00005f * multiple, rd.Next(1500, 2100) * 0.00005f * multiple, 0.0f);
        gameObject.transform.eulerAngles += new Vector3(rd.Next(1500, 1500) * 0.001f * multiple, 0.0f, rd.Next(1500, 1500) * 0.001f * multiple);
        gameObject.transform.eulerAngles -= new Vector3(rd.Next(1500, 1500) * 0.001f * multiple, 0.0f, rd.Next(1500, 1500) * 0.001f * multiple);
    }
}
