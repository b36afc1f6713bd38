/*
 * Shows a boss health bar at the bottom centre. Update scales the ShitouHit life on the same
 * object into a percentage with a difficulty factor, and OnGUI draws a frame and a proportional
 * fill. Start disables the component, and the bar hides while zhuangtai.dazhaoui or zhuangtai.ui
 * is true.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class xuetiao_shitouguai : MonoBehaviour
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
        GUI.DrawTexture(new Rect(Screen.width / 2 - ((xt_life.width / 2) * sl) * 1f, Screen.height - (xt_life.height + 105 - 40) * sl, (xt_life.width * sl) * (life * 0.01f) * 1f, (xt_life.height * sl) * 1.2f), xt_life);
    }
    void Update()
    {
        if (zhuangtai.hard == 1)
        {
            // A component life of 200 gives 50 here; values below 0 are then clamped to 0.
            life = this.gameObject.GetComponent<ShitouHit>().life * 0.25f;

        }
        else if (zhuangtai.hard == 2)
        {
            life = this.gameObject.GetComponent<ShitouHit>().life * 0.1818f;

        }
        else if (zhuangtai.hard == 3)
        {
            life = this.gameObject.GetComponent<ShitouHit>().life * 0.1666f;
        }
        if (life < 0)
        {
            life = 0;
        }
    }
}
