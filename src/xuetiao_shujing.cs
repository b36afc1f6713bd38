/*
 * Draws a boss health bar from the static ShujingHit.life, which Update scales to a percentage
 * with a difficulty factor and clamps at 0. OnGUI draws the frame and a fill whose width follows
 * that percentage, both at 1.6 times the width-based scale. It starts enabled and hides while
 * zhuangtai.dazhaoui is true or Tab is held.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class xuetiao_shujing : MonoBehaviour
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
        if (Input.GetKey(KeyCode.Tab))
        {
            return;
        }
        float sl;

        sl = (Screen.width / 1920f) * 1f;
        GUI.DrawTexture(new Rect(Screen.width / 2 - ((xt_boss.width / 2) * sl) * 1.6f, Screen.height - (xt_boss.height + 70) * sl, (xt_boss.width * sl) * 1.6f, (xt_boss.height * sl) * 1.6f), xt_boss);
        GUI.DrawTexture(new Rect(Screen.width / 2 - ((xt_life.width / 2) * sl) * 1.6f, Screen.height - (xt_life.height + 52) * sl, (xt_life.width * sl) * (life * 0.01f) * 1.6f, (xt_life.height * sl) * 1.6f), xt_life);
    }
    void Update()
    {
        if (zhuangtai.hard == 1)
        {
            // A life of 450 gives about 50 here, which is half the fill width.
            life = ShujingHit.life * 0.111111f;

        }
        else if (zhuangtai.hard == 2)
        {
            life = ShujingHit.life * 0.083333f;

        }
        else if (zhuangtai.hard == 3)
        {
            life = ShujingHit.life * 0.0625f;
        }
        if (life < 0)
        {
            life = 0;
        }
    }
}
