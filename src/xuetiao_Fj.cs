/*
 * Draws a health bar at the bottom centre of the screen from this object's FjHit life. Update
 * turns that life into a percentage and eases a trailing copy toward it. OnGUI then draws a frame,
 * the trailing value as a faint bar, and the current value as a brighter bar on top. OnGUI skips
 * drawing while a global zhuangtai overlay, dialogue or QTE flag is set, or once the player's or
 * this object's life is gone.
 */
using UnityEngine;

public class xuetiao_Fj: MonoBehaviour
{
    public float life = 100f;

    public Texture2D xt_boss;
    public Texture2D xt_life;
    private GUIStyle sty;

    private GameObject fj;

    /// <summary>
    /// Lags behind life, so recent damage shows briefly as the faint part of the bar.
    /// </summary>
    private float lifeyanchi;

    void Start()
    {
        xt_boss=Resources.Load("ui/bosslife_dinew") as Texture2D;
        xt_life= Resources.Load("ui/xt_boss_lifenew") as Texture2D;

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

        // Sets the draw order. When the FjCaozuo target is not xiaohuaiqing_ai and has a
        // target_guai, this bar goes on top (GUI.depth -1) only if that target_guai is this
        // object.
        if(this.gameObject.GetComponent<FjCaozuo>().target.gameObject)
        {
            
                if (this.gameObject.GetComponent<FjCaozuo>().target.gameObject.name != "xiaohuaiqing_ai" && this.gameObject.GetComponent<FjCaozuo>().target.gameObject.GetComponent<PersonAnimation_nan1>().target_guai)
                {
                    if (this.gameObject.GetComponent<FjCaozuo>().target.gameObject.name=="fj")
                    {
                        // fj is only assigned when the target is named fj, and it keeps that value
                        // on later frames.
                        fj = this.gameObject.GetComponent<FjCaozuo>().target.gameObject;
                    }
                    if (fj)
                    {
                    if (this.gameObject == this.gameObject.GetComponent<FjCaozuo>().target.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject)
                    {
                        GUI.depth = -1;
                    }
                    else
                    {
                        GUI.depth = 1;
                    }
                }               
                }
                else
                {
                    GUI.depth = 1;
                }
            
            
        }

        // This check comes after the depth step, so a dead object still sets GUI.depth but draws
        // nothing.
        if (this.gameObject.GetComponent<FjHit>().life <= 0)
        {
            return;
        }

        // Scale is relative to a 1920-wide layout: 1280 wide gives 0.667. The two ultrawide sizes
        // are pinned to 1 and 1.35 instead of 1.333 and 1.79.
        float a = Screen.width*1f / 1920f*1f;

        if(Screen.width==2560 && Screen.height == 1080)
        {
            a = 1f;
        }
        if (Screen.width == 3440 && Screen.height == 1440)
        {
            a = 1.35f;
        }

        GUI.color = new Color(1f, 1f, 1f, 1f);
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_boss.width / 2 * a*1.3f, Screen.height - (xt_boss.height + 100 - 40) * a, xt_boss.width * a * 1.3f, xt_boss.height * a * 1.3f), xt_boss);

        // Both bars start 10*a right of the frame's edge, and their widths scale by the
        // percentage: life 50 draws half the 1.3-scaled texture width.
        GUI.color = new Color(1f, 1f, 1f, 0.35f);
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_life.width / 2 * a * 1.3f + 10 * a, Screen.height - (xt_life.height + 100 - 38) * a, xt_life.width * a * (lifeyanchi * 0.01f) * 1.3f, xt_life.height * a * 1.3f), xt_life);

        GUI.color = new Color(1f, 1f, 1f, 0.8f);
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_life.width / 2 * a * 1.3f + 10 * a, Screen.height - (xt_life.height + 100 - 38) * a, xt_life.width * a * (life * 0.01f) * 1.3f, xt_life.height * a * 1.3f), xt_life);
    }

    void Update()
    {
        // The multiplier chosen here turns FjHit.life into the 0–100 range the bar widths expect;
        // renjipd overrides both branches.
        if(this.gameObject.GetComponent<FjCaozuo>().zhonglei==30)
        {
            life = this.gameObject.GetComponent<FjHit>().life * 0.01698369f;
        }
        else
        {
            life = this.gameObject.GetComponent<FjHit>().life * 0.027777f;
        }
        if(this.gameObject.GetComponent<FjCaozuo>().renjipd)
        {
            life = this.gameObject.GetComponent<FjHit>().life * 0.085f;
        }

        // Each frame closes deltaTime*1.3 of the gap: at 60 fps, about 2% per frame.
        lifeyanchi = Mathf.Lerp(lifeyanchi, life, Time.deltaTime*1.3f);

        if (life < 0)
        {
            life = 0;
        }
    }
}
