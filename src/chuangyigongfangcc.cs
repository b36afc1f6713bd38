/*
 * Links a camera to a workshop preview that shows one of two models by mode. Start passes the
 * camera to ralretix.UI_Equipment and searches the camera's children for a zhungbei_ui_daijidh
 * named "zhuangbei1new1_ui" and a zhuangbei_guai named "guai_obj", hiding the second one. Each
 * frame, Update reads ralretix.WorkshopHelp.modKind. Values 0–9 show the first object, 20–39 show
 * the second, and any other value hides both. renobj is assigned only in Start, so Update depends
 * on Start having found it.
 */
using UnityEngine;

public class chuangyigongfangcc : MonoBehaviour
{
    public GameObject Camera_Ren_mirovio;//拖入相机

    GameObject renobj;
    GameObject guaiobj;
    // Use this for initialization
    void Start()
    {
        ralretix.UI_Equipment.camHero = Camera_Ren_mirovio.GetComponent<Camera>();
        zhungbei_ui_daijidh[] o = Camera_Ren_mirovio.GetComponentsInChildren<zhungbei_ui_daijidh>();
        for (int i = 0; i < o.Length; i++)
        {
            if (o[i].name == "zhuangbei1new1_ui")
            {
                renobj = o[i].gameObject;
            }
        }
        zhuangbei_guai[] o2 = Camera_Ren_mirovio.GetComponentsInChildren<zhuangbei_guai>();
        for (int i = 0; i < o2.Length; i++)
        {
            if (o2[i].name == "guai_obj")
            {
                guaiobj = o2[i].gameObject;
                guaiobj.SetActive(false);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (ralretix.WorkshopHelp.modKind >= 0 && ralretix.WorkshopHelp.modKind < 10)
        {
            renobj.SetActive(true);
            if (guaiobj != null)
            {
                guaiobj.SetActive(false);
            }
            // The viewport starts at 66% of the screen width, so this camera draws only into the
            // right-hand part of the screen.
            Camera_Ren_mirovio.GetComponent<Camera>().rect = new Rect(0.66f, 0, 1, 1);
        }
        else if (ralretix.WorkshopHelp.modKind >= 20 && ralretix.WorkshopHelp.modKind < 40)
        {
            renobj.SetActive(false);
            if (guaiobj != null)
            {
                guaiobj.SetActive(true);
            }
            Camera_Ren_mirovio.GetComponent<Camera>().rect = new Rect(0.61f, 0, 1, 1);
        }
        else
        {
            // This branch leaves the camera rect unchanged, so it keeps the value set by the last
            // matching range.
            renobj.SetActive(false);
            if (guaiobj != null)
            {
                guaiobj.SetActive(false);
            }
        }
    }
}
