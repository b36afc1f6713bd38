/*
 * Shows a boss health bar at the bottom centre of the screen. Update scales the NvdaoshiHit life
 * on the same object into a percentage with a difficulty factor. OnGUI draws a frame and a fill
 * whose width follows that percentage. Start disables the component, so nothing runs until it is
 * enabled again.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class xuetiao_nvdaoshi : MonoBehaviour
{
    public Texture2D xt_boss;
    public Texture2D xt_life;
    GUIStyle sty;
    public float life = 100;
    void Start()
    {
        this.enabled = false;
    }
    void OnGUI()
    {
        if (zhuangtai.dazhaoui == true)
        {
            return;
        }
        if (zhuangtai.ui == true)
        {
            return;
        }
        float sl;

        sl = (Screen.width / 1920f) * 1f;
        GUI.DrawTexture(new Rect(Screen.width / 2 - ((xt_boss.width / 2) * sl) * 1f, Screen.height - (xt_boss.height + 70 - 40) * sl, (xt_boss.width * sl) * 1f, (xt_boss.height * sl) * 1.2f), xt_boss);
        // Fill width is texture width times sl times life/100, so a life of 50 draws half of it.
        GUI.DrawTexture(new Rect(Screen.width / 2 - ((xt_life.width / 2) * sl) * 1f, Screen.height - (xt_life.height + 105 - 40) * sl, (xt_life.width * sl) * (life * 0.01f) * 1f, (xt_life.height * sl) * 1.2f), xt_life);
    }
    void Update()
    {
        if (zhuangtai.hard == 1)
        {
            life = this.gameObject.GetComponent<NvdaoshiHit>().life * 0.125f;

        }
        else if (zhuangtai.hard == 2)
        {
            life = this.gameObject.GetComponent<NvdaoshiHit>().life * 0.09f;

        }
        else if (zhuangtai.hard == 3)
        {
            life = this.gameObject.GetComponent<NvdaoshiHit>().life * 0.066f;
        }
        if (life < 0)
        {
            life = 0;
        }
    }
}
