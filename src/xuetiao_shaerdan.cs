/*
 * Draws a boss health bar from the static ShaerdanHit.life, which Update converts to a percentage
 * with a difficulty factor. OnGUI draws the frame and a proportional fill, both scaled 1.6 times.
 * It starts enabled and hides only while zhuangtai.dazhaoui is true.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class xuetiao_shaerdan : MonoBehaviour
{
    public Texture2D xt_boss;
    public Texture2D xt_life;
    public Texture2D bosstu;
    GUIStyle sty;
    float horizRatio = 1;
    float vertRatio = 1;
    float touming = -3;
    float pingjiadaxiao = 8;
    public float life = 100;
    void Start()
    {
    }
    void OnGUI()
    {
        if (zhuangtai.dazhaoui == true)
        {
            return;
        }
        float sl;

        sl = (Screen.width / 1920f) * 1f;
        // Two wide resolutions get fixed scales instead of width/1920: 2560×1080 would give 1.333
        // but uses 1, and 3440×1440 would give 1.79 but uses 1.35.
        if (Screen.width == 2560 && Screen.height == 1080)
        {
            sl = 1;

        }
        if (Screen.width == 3440 && Screen.height == 1440)
        {
            sl = 1.35f;
        }

        GUI.DrawTexture(new Rect(Screen.width / 2 - ((xt_boss.width / 2) * sl) * 1.6f, Screen.height - (xt_boss.height + 124) * sl, (xt_boss.width * sl) * 1.6f, (xt_boss.height * sl) * 1.6f), xt_boss);
        GUI.DrawTexture(new Rect(Screen.width / 2 - ((xt_life.width / 2) * sl) * 1.6f, Screen.height - (xt_life.height + 52) * sl, (xt_life.width * sl) * (life * 0.01f) * 1.6f, (xt_life.height * sl) * 1.6f), xt_life);

    }
    void Update()
    {
        if (zhuangtai.hard == 1)
        {
            life = ShaerdanHit.life * 0.1666f;

        }
        else if (zhuangtai.hard == 2)
        {
            life = ShaerdanHit.life * 0.125f;

        }
        else if (zhuangtai.hard == 3)
        {
            life = ShaerdanHit.life * 0.1f;
        }
        if (life < 0)
        {
            life = 0;
        }
    }
}
