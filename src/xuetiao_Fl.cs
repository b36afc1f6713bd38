/*
 * Draws a health bar at the bottom centre of the screen with IMGUI, scaled to screen width, for an
 * object whose life Update reads from FlHit each frame. Update turns that life into a 0 to 100
 * value and lets a second value trail it. OnGUI draws a frame, then the trailing bar faintly and
 * the current bar over it, and draws nothing while any zhuangtai flag is set or either side's life
 * is zero or less.
 */
using UnityEngine;

public class xuetiao_Fl : MonoBehaviour
{
    public Texture2D xt_boss;
    public Texture2D xt_life;
    GUIStyle sty;
    float lifeyanchi;
    public float life=(100);
    // Use this for initialization
    void Start()
    {
        xt_boss = Resources.Load("ui/bosslife_dinew") as Texture2D;
        xt_life = Resources.Load("ui/xt_boss_lifenew") as Texture2D;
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
        if (zhuangtai.duihuapd)
        {
            return;
        }
        if (zhuangtai.QTEpd)
        {
            return;
        }
        if (zhuangtai.life_nan1 <= 0)
            return;
        // The bar for the current target of FlCaozuo's target gets depth −1 so it draws above bars
        // at depth 1.
        if (gameObject.GetComponent<FlCaozuo>().target.gameObject.GetComponent<PersonAnimation_nan1>().target_guai)
        {
            if (gameObject == gameObject.GetComponent<FlCaozuo>().target.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject)
            {
                GUI.depth = -1;
            }
            else
            {
                GUI.depth = 1;
            }
        }
        else
        { GUI.depth = 1; }
        if (gameObject.GetComponent<FlHit>().life <= 0)
            return;

        float bb_x = 1;
        // Scale relative to a 1920 width, so 1280 gives 0.667; the two ultrawide sizes are pinned
        // to 1 and 1.35 instead of 1.333 and 1.792.
        bb_x = (1.0f * Screen.width / 1920) / 1f;
        if (Screen.width == 2560 && Screen.height == 1080)
        { bb_x = 1; }
        if (Screen.width == 3440 && Screen.height == 1440)
        {
            bb_x = ((float)1.35);
        }
        GUI.color = new Color(1, 1, 1, 1);
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_boss.width / 2 * bb_x * 1.3f, Screen.height - ((xt_boss.height + 100 - 40) * bb_x), xt_boss.width * bb_x * 1.3f, xt_boss.height * bb_x * 1.3f), xt_boss);

        GUI.color = new Color(1, 1, 1, 0.35f);
        // Fill width is the texture width times the value over 100, so 50 draws half the bar; the
        // 10 × bb_x shift insets it inside the frame.
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_life.width / 2 * bb_x * 1.3f + 10 * bb_x, Screen.height - ((xt_life.height + 100 - 38) * bb_x), xt_life.width * bb_x * (lifeyanchi * 0.01f) * 1.3f, xt_life.height * bb_x * 1.3f), xt_life);


        GUI.color = new Color(1, 1, 1, 0.8f);
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_life.width / 2 * bb_x * 1.3f + 10 * bb_x, Screen.height - ((xt_life.height + 100 - 38) * bb_x), xt_life.width * bb_x * (life * 0.01f) * 1.3f, xt_life.height * bb_x * 1.3f), xt_life);
    }
    // Update is called once per frame
    void Update()
    {
        if (gameObject.GetComponent<FlCaozuo>().ruo)
        {
            // With ruo set, a FlHit life of 3000 maps to 100; otherwise 4500 does.
            life = (gameObject.GetComponent<FlHit>().life * 0.033333f);
        }
        else
        {
            life = (gameObject.GetComponent<FlHit>().life * 0.022222f);
        }
        // Closes about 1.3 × deltaTime of the gap each frame, so the faint bar lags behind the
        // current one after damage.
        lifeyanchi = Mathf.Lerp(lifeyanchi, life, Time.deltaTime * 1.3f);
        if (life < 0)
        { life = 0; }
    }
}
