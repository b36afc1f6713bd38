/*
 * Points seven dialogues and their canvases at a shared dialogue camera and records which have
 * been seen in zhuangtai's jiaoxue1 to jiaoxue7 flags. Start destroys any dialogue whose flag is
 * already 1. Update sets a dialogue's flag to 1 once its kandizi component has been disabled, so
 * the next Start removes it.
 */
using UnityEngine;
//教学类对话管理
public class duihua_jiaoxue : MonoBehaviour
{
    public GameObject camera_duihua;
    public GameObject duihua_jiaoxue1;
    public GameObject canvas_jiaoxue1;
    public GameObject duihua_jiaoxue2;
    public GameObject canvas_jiaoxue2;
    public GameObject duihua_jiaoxue3;
    public GameObject canvas_jiaoxue3;
    public GameObject duihua_jiaoxue4;
    public GameObject canvas_jiaoxue4;
    public GameObject duihua_jiaoxue5;
    public GameObject canvas_jiaoxue5;
    public GameObject duihua_jiaoxue6;
    public GameObject canvas_jiaoxue6;
    public GameObject duihua_jiaoxue7;
    public GameObject canvas_jiaoxue7;
    // Use this for initialization
    void Start()
    {
        // The camera is wired before the flag check, so each canvas must be assigned even for a
        // dialogue that is then destroyed.
        duihua_jiaoxue1.GetComponent<kandizi>().juqingxj = camera_duihua;
        canvas_jiaoxue1.GetComponent<Canvas>().worldCamera = camera_duihua.GetComponent<Camera>();
        if (zhuangtai.jiaoxue1 == 1)
        {
            // Destroy is deferred to the end of the frame. Update may still see this object once,
            // but its flag is already 1, so it only writes the same value.
            Destroy(duihua_jiaoxue1);
        }

        duihua_jiaoxue2.GetComponent<kandizi>().juqingxj = camera_duihua;
        canvas_jiaoxue2.GetComponent<Canvas>().worldCamera = camera_duihua.GetComponent<Camera>();
        if (zhuangtai.jiaoxue2 == 1)
        {
            Destroy(duihua_jiaoxue2);
        }

        duihua_jiaoxue3.GetComponent<kandizi>().juqingxj = camera_duihua;
        canvas_jiaoxue3.GetComponent<Canvas>().worldCamera = camera_duihua.GetComponent<Camera>();
        if (zhuangtai.jiaoxue3 == 1)
        {
            Destroy(duihua_jiaoxue3);
        }

        // Only slot 4 is optional; the other six are used without a null check.
        if (duihua_jiaoxue4)
        {
            duihua_jiaoxue4.GetComponent<kandizi>().juqingxj = camera_duihua;
            canvas_jiaoxue4.GetComponent<Canvas>().worldCamera = camera_duihua.GetComponent<Camera>();
            if (zhuangtai.jiaoxue4 == 1)
            {
                Destroy(duihua_jiaoxue4);
            }
        }

        duihua_jiaoxue5.GetComponent<kandizi>().juqingxj = camera_duihua;
        canvas_jiaoxue5.GetComponent<Canvas>().worldCamera = camera_duihua.GetComponent<Camera>();
        if (zhuangtai.jiaoxue5 == 1)
        {
            Destroy(duihua_jiaoxue5);
        }

        duihua_jiaoxue6.GetComponent<kandizi>().juqingxj = camera_duihua;
        canvas_jiaoxue6.GetComponent<Canvas>().worldCamera = camera_duihua.GetComponent<Camera>();
        if (zhuangtai.jiaoxue6 == 1)
        {
            Destroy(duihua_jiaoxue6);
        }

        duihua_jiaoxue7.GetComponent<kandizi>().juqingxj = camera_duihua;
        canvas_jiaoxue7.GetComponent<Canvas>().worldCamera = camera_duihua.GetComponent<Camera>();
        if (zhuangtai.jiaoxue7 == 1)
        {
            Destroy(duihua_jiaoxue7);
        }
    }
    /// <summary>
    /// Each slot is checked on its own, so several flags can be set in the same frame.
    /// </summary>
    void Update()
    {

        // Unity's null check turns false once the dialogue has been destroyed, so destroyed slots
        // are skipped.
        if (duihua_jiaoxue1)
        {
            // A disabled kandizi is what marks the dialogue as seen. The write repeats every frame
            // while it stays disabled, but the value stays 1.
            if (duihua_jiaoxue1.GetComponent<kandizi>().enabled == false)
            {
                zhuangtai.jiaoxue1 = 1;
            }
        }
        if (duihua_jiaoxue2)
        {
            if (duihua_jiaoxue2.GetComponent<kandizi>().enabled == false)
            {
                zhuangtai.jiaoxue2 = 1;
            }
        }
        if (duihua_jiaoxue3)
        {
            if (duihua_jiaoxue3.GetComponent<kandizi>().enabled == false)
            {
                zhuangtai.jiaoxue3 = 1;
            }
        }
        if (duihua_jiaoxue4)
        {
            if (duihua_jiaoxue4.GetComponent<kandizi>().enabled == false)
            {
                zhuangtai.jiaoxue4 = 1;
            }
        }
        if (duihua_jiaoxue5)
        {
            if (duihua_jiaoxue5.GetComponent<kandizi>().enabled == false)
            {
                zhuangtai.jiaoxue5 = 1;
            }
        }
        if (duihua_jiaoxue6)
        {
            if (duihua_jiaoxue6.GetComponent<kandizi>().enabled == false)
            {
                zhuangtai.jiaoxue6 = 1;
            }
        }
        if (duihua_jiaoxue7)
        {
            if (duihua_jiaoxue7.GetComponent<kandizi>().enabled == false)
            {
                zhuangtai.jiaoxue7 = 1;
            }
        }
    }
}
