/*
 * Draws a boss health bar from the static Shaerdan_banHit.life. Update turns it into a percentage
 * with a difficulty factor and clamps negatives to 0. OnGUI draws a frame and a fill whose width
 * follows that percentage, both scaled 1.6 times. It starts enabled and hides only while
 * zhuangtai.dazhaoui is true.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class xuetiao_shaerdan_ban : MonoBehaviour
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
        GUI.DrawTexture(new Rect(Screen.width / 2 - ((xt_boss.width / 2) * sl) * 1.6f, Screen.height - (xt_boss.height + 124) * sl, (xt_boss.width * sl) * 1.6f, (xt_boss.height * sl) * 1.6f), xt_boss);
        GUI.DrawTexture(new Rect(Screen.width / 2 - ((xt_life.width / 2) * sl) * 1.6f, Screen.height - (xt_life.height + 52) * sl, (xt_life.width * sl) * (life * 0.01f) * 1.6f, (xt_life.height * sl) * 1.6f), xt_life);
    }
    void Update()
    {
        if (zhuangtai.hard == 1)
        {
            // A life of 400 gives 50 here, which is half the fill width.
            life = Shaerdan_banHit.life * 0.125f;

        }
        else if (zhuangtai.hard == 2)
        {
            life = Shaerdan_banHit.life * 0.1f;

        }
        else if (zhuangtai.hard == 3)
        {
            life = Shaerdan_banHit.life * 0.0833f;
        }
        if (life < 0)
        {
            life = 0;
        }
    }
}
