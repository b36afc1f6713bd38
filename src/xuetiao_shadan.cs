/*
 * Draws a boss health bar with IMGUI: a frame texture, then two fills of the life texture. The
 * first fill is faint and trails behind; the second is brighter and shows the current value.
 * Update turns ShadanHit.life into a 0–100 value and eases the trailing value toward it. OnGUI
 * draws nothing while certain zhuangtai flags are set or while either life is at zero or below.
 */
using UnityEngine;

public class xuetiao_shadan : MonoBehaviour {
    public Texture2D xt_boss;
    public Texture2D xt_life;
    private GUIStyle sty;
    private GameObject fj;
    public float life = 100;
    private float lifeyanchi;

    // Use this for initialization
    private void Start()
    {
        xt_boss = Resources.Load("ui/bosslife_dinew") as Texture2D;
        xt_life = Resources.Load("ui/xt_boss_lifenew") as Texture2D;
    }

    private void OnGUI()
    {
        if (zhuangtai.dazhaoui || zhuangtai.ui || zhuangtai.duihuapd) { return; }
        if (zhuangtai.QTEpd) { return; }
        if (zhuangtai.life_nan1 <= 0) { return; }
        if (GetComponent<ShadanHit>().life <= 0) { return; }
        if (GetComponent<ShadanCaozuo>().target.gameObject.GetComponent<PersonAnimation_nan1>().target_guai)
        {
            if (GetComponent<ShadanCaozuo>().target.gameObject.name == "fj") { fj = GetComponent<ShadanCaozuo>().target.gameObject; }
            if (fj)
            {
                if (gameObject == GetComponent<ShadanCaozuo>().target.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject)
                {
                    GUI.depth = -1;
                }
                else { GUI.depth = 1; }
            }
        }
        else { GUI.depth = 1; }
        // Scales the UI against a 1920-pixel width; for example, 1280 gives 0.667. Two ultrawide
        // resolutions use fixed factors instead.
        float chang = Screen.width * 1.0f / 1920 * 1.0f;
        if (Screen.width == 2560 && Screen.height == 1080) { chang = 1f; }
        if (Screen.width == 3440 && Screen.height == 1440) { chang = 1.35f; }
        GUI.color = new Color(1, 1, 1, 1);
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_boss.width / 2 * chang * 1.3f , (Screen.height - (xt_boss.height + 100 -40) * chang),
            xt_boss.width * chang * 1.3f , xt_boss.height * chang * 1.3f), xt_boss);
        GUI.color = new Color(1, 1, 1, 0.35f);
        // Drawn at 0.35 alpha before the current fill, so only the stretch the trailing value
        // still covers shows faintly after a hit.
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_life.width / 2 * chang * 1.3f  + 10 * chang , (Screen.height - (xt_life.height + 100-38) * chang),
            xt_life.width * chang * (lifeyanchi*0.01f) * 1.3f , xt_life.height * chang * 1.3f), xt_life);
        GUI.color = new Color(1, 1, 1, 0.8f);
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_life.width / 2 * chang * 1.3f  + 10 * chang , (Screen.height - (xt_life.height + 100-38) * chang),
            xt_life.width * chang * (life*0.01f)*1.3f , xt_life.height * chang * 1.3f), xt_life);
    }

    // Update is called once per frame
    private void Update()
    {
        // Multiplying by 0.02 makes a ShadanHit.life of 5000 a full bar of 100.
        life = GetComponent<ShadanHit>().life * 0.02f;
        // Moves 1.3 * deltaTime of the remaining gap each frame, so the faint fill shrinks quickly
        // at first and then slows.
        lifeyanchi = Mathf.Lerp(lifeyanchi, life, Time.deltaTime * 1.3f);
        if (life < 0)
        { life = 0; }
    }
}
