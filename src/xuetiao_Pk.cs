/*
 * Draws an opponent health bar from the static dilaojingsu.life_duiyoubs, with the same frame,
 * trailing-bar and current-bar layout as a boss bar. It is hidden while kongqiqiang is active,
 * during global overlays, dialogue or QTE, after the player dies, or when this character is in a
 * dying hit state.
 */
using UnityEngine;

public class xuetiao_Pk: MonoBehaviour
{
    public float life = 100f;

    public Texture2D xt_boss;
    public Texture2D xt_life;
    private GUIStyle sty;

    /// <summary>
    /// Trailing percentage, eased toward life in Update and drawn as the faint bar.
    /// </summary>
    private float lifeyanchi;

    public GameObject kongqiqiang;

    public static float life_duiyoubs = 0;

    void Start()
    {
        xt_boss=Resources.Load("ui/bosslife_dinew") as Texture2D;
        xt_life= Resources.Load("ui/xt_boss_lifenew") as Texture2D;

    }

    void OnGUI()
    {
        // The check on kongqiqiang first means a missing object never blocks drawing; only an
        // existing, active one does.
        if (kongqiqiang && kongqiqiang.activeSelf == true)
        {
            return;
        }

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

        // This bar is drawn on top (GUI.depth -1) only when this character's target_guai targets
        // this object back; in every other case it goes underneath.
        if (this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<PersonAnimation_nan1>().target_guai)
        {
            if (this.gameObject == this.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject.GetComponent<PersonAnimation_nan1>().target_guai)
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
       

        // Also hidden when the view mode is not 3, but only outside the pk scene; in that scene
        // the bar shows in any view.
        if (dilaojingsu.life_duiyoubs <= 0 || (this.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && this.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die) || ( this.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && this.gameObject.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1) || (MouseLookcc.lookcc!=3 && zhuangtai.cjname!= "_GameClient_Game_pk"))
        {
            return;
        }

        // The scale works as for a 1920-wide layout, with the two ultrawide resolutions pinned to
        // fixed values.
        float a = Screen.width * 1f / 1920f * 1f;

        if (Screen.width == 2560 && Screen.height == 1080)
        {
            a = 1f;
        }
        if (Screen.width == 3440 && Screen.height == 1440)
        {
            a = 1.35f;
        }

        GUI.color = new Color(1f, 1f, 1f, 1f);
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_boss.width / 2 * a * 1.3f, Screen.height - (xt_boss.height + 100 - 40) * a, xt_boss.width * a * 1.3f, xt_boss.height* a * 1.3f), xt_boss);

        GUI.color = new Color(1f, 1f, 1f, 0.35f);
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_life.width / 2 * a * 1.3f+ 10*a, Screen.height - (xt_life.height + 100 - 38) * a, xt_life.width * a * (lifeyanchi * 0.01f) * 1.3f, xt_life.height * a * 1.3f), xt_life);

        GUI.color = new Color(1f, 1f, 1f, 0.8f);
        // This bar is drawn last at 0.8 alpha, so the current value sits over the 0.35-alpha
        // trailing bar.
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_life.width / 2 * a * 1.3f+ 10 * a, Screen.height - (xt_life.height + 100 - 38) * a, xt_life.width * a * (life * 0.01f) * 1.3f, xt_life.height * a * 1.3f), xt_life);
    }

    void Update()
    {        
        
            // The opponent value is multiplied by 100 to give the bar percentage: 0.4 gives life
            // 40, a bar 40% of the scaled texture width.
            life = dilaojingsu.life_duiyoubs * 100  ;
        

        // Each frame closes deltaTime*1.3 of the gap, so a sudden drop shrinks the faint bar
        // gradually.
        lifeyanchi = Mathf.Lerp(lifeyanchi, life, Time.deltaTime * 1.3f);

        if (life < 0)
        {
            life = 0;
        }
    }
}
