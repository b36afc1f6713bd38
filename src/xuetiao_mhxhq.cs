/*
 * Draws a frame texture and a fill texture at 1.6 times their size near the bottom centre of the
 * screen. The fill's width follows life, which Update derives each frame from the static
 * MhxhqHit.life, scaled per zhuangtai.hard and floored at 0.
 */
using UnityEngine;
using DG.Tweening;

public class xuetiao_mhxhq : MonoBehaviour
{
    public Texture2D xt_boss;
    public Texture2D xt_life;
    public Texture2D bosstu;
    private GUIStyle sty;
    float horizRatio = 1;
    float vertRatio = 1;
    float touming = -3;
    float pingjiadaxiao = 8;
    public float life = 100;


    // Use this for initialization
    void Start()
    {

    }

    void OnGUI()
    {
        if (zhuangtai.dazhaoui)
        {
            return;
        }
        if (zhuangtai.ui)
        {
            return;
        }
        // yu maps a 1920-wide layout to the current width; Screen.width / 2 is integer division.
        float yu = Screen.width* 1f / 1920f * 1f;
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_boss.width / 2 * yu * 1.6f
            , Screen.height - (xt_boss.height +125)* yu, 
            xt_boss.width * yu  * 1.6f, xt_boss.height * yu * 1.6f), xt_boss);

        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_life.width / 2 * yu * 1.6f
            , Screen.height - (xt_life.height+ 52) * yu, xt_life.width * yu * (life * 0.01f) * 1.6f, 
            xt_life.height * yu * 1.6f), xt_life);
    }
    // Update is called once per frame
    void Update()
    {
        if(zhuangtai.hard==1)
        {
            // For example, a MhxhqHit.life of 600 gives 49.98, so the fill is about half width.
            life = MhxhqHit.life * 0.0833f;
        }
        if (zhuangtai.hard == 2)
        {
            life = MhxhqHit.life * 0.0666f;
        }
        if (zhuangtai.hard == 3)
        {
            life = MhxhqHit.life * 0.0555f;
        }
        if (life<0)
        {
            life = 0;
        }
    }





}
