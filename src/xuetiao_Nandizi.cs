/*
 * Draws a frame texture and a fill texture near the bottom centre of the screen. The fill's width
 * follows life, which Update recomputes each frame from the NandiziHit component's life, scaled by
 * a factor chosen by zhuangtai.hard and floored at 0. Start disables the component, so neither
 * method runs until enabled is set true again.
 */
using UnityEngine;
using DG.Tweening;

public class xuetiao_Nandizi : MonoBehaviour
{
    public Texture2D xt_boss;
    public Texture2D xt_life;
    private GUIStyle sty;

    public float life = 100;


    // Use this for initialization
    void Start()
    {
        this.enabled = false;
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
        // Besides the two zhuangtai flags, holding Tab also hides the whole bar for that GUI
        // event.
        if (Input.GetKey(KeyCode.Tab))
        {
            return;
        }
        float yu = Screen.width* 1f / 1920f * 1f;
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_boss.width / 2 * yu * 1
            , Screen.height - (xt_boss.height + 70 - 40) * yu, xt_boss.width * yu * 1, xt_boss.height * yu  * 1.2f), xt_boss);

        // Only the width scales by life/100, so the left edge stays put and the fill shortens from
        // the right; at life 50 it is half its texture width.
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_life.width / 2 * yu * 1
            , Screen.height - (xt_life.height + 105 - 40) * yu, xt_life.width * yu * (life * 0.01f) * 1, xt_life.height * yu * 1.2f), xt_life);
    }

    void Update()
    {
        if (zhuangtai.hard == 1)
        {
            // For example, a NandiziHit life of 200 at hard 1 gives 44.4 here.
            life = this.gameObject.GetComponent<NandiziHit>().life * 0.222f;
        }
        if (zhuangtai.hard == 2)
        {
            life = this.gameObject.GetComponent<NandiziHit>().life * 0.166f;
        }
        if (zhuangtai.hard == 3)
        {
            life = this.gameObject.GetComponent<NandiziHit>().life * 0.1176f;
        }
        if (life < 0)
        {
            life = 0;
        }
    }





}
