/*
 * Draws a health bar at the bottom centre of the screen, scaled to screen width, with a faint
 * trailing bar that eases toward the current value. Update maps XnHit.life to a 0-100 scale and
 * advances the trail. OnGUI hides the bar while certain zhuangtai flags are set, or when
 * zhuangtai.life_nan1 or this object's XnHit.life is 0 or less.
 */
using UnityEngine;
public class xuetiao_xn : MonoBehaviour
{

    public Texture2D xt_boss;
	public Texture2D xt_life;
	private GUIStyle sty;
	private float lifeyanchi;

	public float life=100;
	void Start () {
		xt_boss = Resources.Load("ui/bosslife_di") as Texture2D;
	xt_life = Resources.Load("ui/xt_boss_life") as Texture2D;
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

        // Lower GUI.depth draws on top, so the bar of the object stored as target_guai covers the
        // others.
        if (this.gameObject.GetComponent<XnCaozuo>().target.gameObject.GetComponent<PersonAnimation_nan1>().target_guai)
        {
            if (this.gameObject == this.gameObject.GetComponent<XnCaozuo>().target.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject)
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

        if (this.gameObject.GetComponent<XnHit>().life <= 0)
        {
            return;
        }

        // Scale against a 1920-wide layout: 1280 wide gives about 0.67. The two listed ultrawide
        // sizes use fixed values instead.
        float bi = Screen.width * 1 / 1920f * 1f;
        if (Screen.width == 2560 && Screen.height == 1080)
        {
            bi = 1;
        }
        if (Screen.width == 3440 && Screen.height == 1440)
        {
            bi = 1.35f;
        }

        GUI.color = new Color(1, 1, 1, 1);
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_boss.width / 2 * bi * 1.3f, Screen.height - (xt_boss.height + 100 - 40) * bi, xt_boss.width * bi * 1.3f, xt_boss.height * bi * 1.3f), xt_boss);

        GUI.color = new Color(1, 1, 1, 0.35f);
        // Trail drawn first at 35% alpha, so the solid bar drawn next leaves only the recently
        // lost part visible.
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_life.width / 2 * bi * 1.3f + 10 * bi, Screen.height - (xt_life.height + 100 - 38) * bi, xt_life.width * bi * (lifeyanchi * 0.01f) * 1.3f, xt_life.height * bi * 1.3f), xt_life);

        GUI.color = new Color(1, 1, 1, 0.8f);

        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_life.width / 2 * bi * 1.3f + 10 * bi, Screen.height - (xt_life.height + 100 - 38) * bi, xt_life.width * bi * (this.life * 0.01f) * 1.3f, xt_life.height * bi * 1.3f), xt_life);




    }


    // Update is called once per frame
    void Update()
    {
        // 0.03333 maps an XnHit.life of 3000 to about 100, a full bar. lifeyanchi closes 1.3 ×
        // deltaTime of the gap each frame, so it lags behind drops.
        life = this.gameObject.GetComponent<XnHit>().life * 0.03333f;
        lifeyanchi = Mathf.Lerp(lifeyanchi, life, Time.deltaTime * 1.3f);
        if (life < 0)
        {
            life = 0;
        }
    }
}
