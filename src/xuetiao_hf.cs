/*
 * Draws an enemy health bar at the bottom center of the screen with OnGUI. Update turns HfHit.life
 * into a 0–100 percentage in life and eases lifeyanchi toward it, and OnGUI draws a translucent
 * trailing bar from lifeyanchi under a brighter bar from life. Drawing is skipped while any of
 * several global zhuangtai UI flags is set, the player's life is spent, or this enemy has no life
 * left.
 */
using UnityEngine;

public class xuetiao_hf : MonoBehaviour {
    public Texture2D xt_boss;
    public Texture2D xt_life;
    public float life = 100;
    private GUIStyle sty;
    private float lifeyanchi;
    // Use this for initialization
    void Start () {
        // Loading here replaces any textures assigned in the inspector.
        xt_boss = Resources.Load("ui/bosslife_dinew") as Texture2D;
        xt_life = Resources.Load("ui/xt_boss_lifenew") as Texture2D;
    }

    //生成UI
    void OnGUI()
    {
        if (zhuangtai.dazhaoui)
        {
            return;
        }
        if (zhuangtai.ui )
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

        // The bar of the enemy the player currently targets gets depth -1, placing it in front of
        // other enemies' bars.
        if (this.gameObject.GetComponent<HfCaozuo>().target.gameObject.GetComponent<PersonAnimation_nan1>().target_guai)
        {
            if (this.gameObject == this.gameObject.GetComponent<HfCaozuo>().target.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject)
            {
                GUI.depth = -1;
            }
            else
            {
                GUI.depth = 1;
            }
        }else
        {
            GUI.depth = 1;
        }


        


        if (this.gameObject.GetComponent<HfHit>().life <= 0)
        {
            return;
        }
        // Scales layout to a 1920-wide reference; the two ultrawide sizes below use fixed factors
        // instead.
        float bbb = Screen.width * 1.0f / 1920 * 1f;
        if (Screen.width == 2560 && Screen.height == 1080)
        {
            bbb = 1;
        }
        if (Screen.width == 3440 && Screen.height == 1440)
        {
            bbb = 1.35f;
        }
        GUI.color = new Color(1, 1, 1, 1 * 1);

        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_boss.width/2 * bbb*1.3f, Screen.height - (xt_boss.height + 100 - 40) * bbb, xt_boss.width * bbb * 1.3f, xt_boss.height * bbb * 1.3f), xt_boss);

        GUI.color = new Color(1,1,1,0.35f);
        // The trailing bar uses lifeyanchi, so after a hit the faint part shows the recently lost
        // health shrinking away.
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_life.width / 2 * bbb*1.3f+10*bbb, Screen.height - (xt_life.height + 100 - 38) * bbb, xt_life.width * bbb * (lifeyanchi * 0.01f) * 1.3f, xt_life.height * bbb * 1.3f), xt_life);
        GUI.color = new Color(1, 1, 1, 0.8f);
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_life.width / 2 * bbb*1.3f + 10 * bbb, Screen.height - (xt_life.height + 100 - 38) * bbb, xt_life.width * bbb * (life * 0.01f)*1.3f, xt_life.height * bbb*1.3f), xt_life);
    }


    void Update () {
        // A factor of 0.02 maps 5000 life to a full 100 percent bar, e.g. 2500 life gives 50 and
        // half the bar width.
        life = this.gameObject.GetComponent<HfHit>().life * 0.02f;
        lifeyanchi = Mathf.Lerp(lifeyanchi, life, Time.deltaTime*1.3f);
        // The clamp happens after the lerp, so a negative value can reach lifeyanchi for one
        // frame.
        if (life < 0)
        {
            life = 0;
        }
    }
}
