/*
 * Draws a boss health bar at the bottom of the screen for the object it sits on. Update converts
 * TorveroHit.life to a 0–100 percentage and lets lifeyanchi trail behind it. OnGUI draws a frame
 * texture, then the trailing value as a faint bar and the current value as a brighter bar on top.
 * It draws nothing while any of several zhuangtai flags is set, or while zhuangtai.life_nan1 or
 * this object's TorveroHit life is at or below zero.
 */
using UnityEngine;

public class xuetiao_torvero : MonoBehaviour
{
    public Texture2D xt_boss;
    public Texture2D xt_life;
    GUIStyle sty;

    public float life = 100;
    private float lifeyanchi;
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
        {
            return;
        }
        if (zhuangtai.buxianshi_ui)
        {
            return;
        }
        if (this.gameObject.GetComponent<TorveroHit>().life <= 0)
        {
            return;
        }
        if (this.gameObject.GetComponent<TorveroCaozuo>().target.gameObject.GetComponent<PersonAnimation_nan1>().target_guai)
        {
            // GUI.depth -1 draws this bar above bars at depth 1, so the bar of the object held in
            // target_guai shows on top.
            if (this.gameObject == this.gameObject.GetComponent<TorveroCaozuo>().target.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject)
            {
                GUI.depth = -1;
            }
            else
            {
                GUI.depth = 1;
            }

        }
        else
        {
            GUI.depth = 1;
        }
        // The scale is screen width over 1920, so a 1280-wide screen gives about 0.67, with fixed
        // overrides for 2560×1080 and 3440×1440.
        float biliall = Screen.width * 1.0f / 1920 * 1.0f;
        if (Screen.width == 2560 && Screen.height == 1080)
        {
            biliall = 1f;
        }
        if (Screen.width == 3440&&Screen.height==1440)
        {
            biliall = 1.35f;
        }
        GUI.color = new Color(1, 1, 1, 1);
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_boss.width / 2 * biliall * 1.3f, Screen.height - (xt_boss.height + 100-40) * biliall, xt_boss.width * biliall * 1.3f, xt_boss.height * biliall * 1.3f),xt_boss);
        GUI.color = new Color(1, 1, 1, 0.35f);
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_life.width / 2 * biliall * 1.3f + 10 * biliall, Screen.height - (xt_life.height + 100-38) * biliall, xt_life.width * biliall * (lifeyanchi * 0.01f) * 1.3f, xt_life.height * biliall * 1.3f), xt_life);
        GUI.color = new Color(1, 1, 1, 0.8f);
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_life.width / 2 * biliall * 1.3f + 10 * biliall, Screen.height - (xt_life.height + 100-38) * biliall, xt_life.width * biliall * (life * 0.01f) * 1.3f, xt_life.height * biliall * 1.3f), xt_life);
    }
    // Update is called once per frame
    void Update()
    {
        // Maps TorveroHit.life onto 0 to 100: 1600 becomes 100 and 800 becomes 50.
        life = gameObject.GetComponent<TorveroHit>().life * (100f / 1600f);
        // Lerp with deltaTime × 1.3 makes this value lag behind life, so after a hit the faint bar
        // shrinks toward the new life, closing roughly 73% of the gap per second.
        lifeyanchi = Mathf.Lerp(lifeyanchi, life, Time.deltaTime * 1.3f);
        // The clamp keeps the bright bar's width from going negative.
        if (life < 0)
        {
            life = 0;
        }
    }
}
