/*
 * Draws a frame texture and a fill texture near the bottom centre of the screen. The fill's width
 * follows life, which Update recomputes each frame from the NanyurenHit component's life, scaled
 * per zhuangtai.hard and floored at 0. Start disables the component, so neither method runs until
 * enabled is set true again.
 */
using UnityEngine;
using DG.Tweening;

public class xuetiao_nanyuren: MonoBehaviour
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
        if (Input.GetKey(KeyCode.Tab))
        {
            return;
        }
        float yu = Screen.width* 1f / 1920f * 1f;
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_boss.width / 2 * yu * 1
            , Screen.height - (xt_boss.height + 70 - 40) * yu, xt_boss.width * yu * 1, xt_boss.height * yu * 1.2f), xt_boss);

        // Only the width scales by life/100, so the left edge stays put; at life 50 the fill is
        // half its texture width.
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_life.width / 2 * yu * 1
            , Screen.height - (xt_life.height + 105 - 40) * yu, xt_life.width * yu * (life * 0.01f) * 1, xt_life.height * yu * 1.2f), xt_life);
    }

    void Update()
    {
        if (zhuangtai.hard == 1)
        {
            // For example, a NanyurenHit life of 200 at hard 1 gives 81.6.
            life = this.gameObject.GetComponent<NanyurenHit>().life * 0.408f;
        }
        if (zhuangtai.hard == 2)
        {
            life = this.gameObject.GetComponent<NanyurenHit>().life * 0.2439f;
        }
        if (zhuangtai.hard == 3)
        {
            life = this.gameObject.GetComponent<NanyurenHit>().life * 0.222f;
        }
        if (life < 0)
        {
            life = 0;
        }
    }





}
