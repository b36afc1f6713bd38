/*
 * Draws a boss health bar with OnGUI. Update turns the static SJHit.life into a 0 to 100 figure in
 * life and eases lifeyanchi toward it. OnGUI draws a backing texture, a faint trailing bar sized
 * by lifeyanchi and a brighter bar sized by life. Start loads the textures and, for zhonglei 2,
 * records the starting SJHit.life as the full-bar reference.
 */
using UnityEngine;
public class xuetiao_SJ : MonoBehaviour
{
    [HideInInspector]
    public Texture2D xt_boss, xt_life;
   
    public float life = 100.0f;
    private GUIStyle sty;
    private float lifezhonglei2 = 0;
    private float lifeyanchi = 0;
    void Start()
    {
        if (transform.gameObject.GetComponent<SJCaozuo>().zhonglei == 2)
        {
            // Read once, so the full-bar reference is the health value at the moment this
            // component starts.
            lifezhonglei2 = SJHit.life;
        }
       
        xt_boss = Resources.Load("ui/bosslife_di") as Texture2D;
        xt_life = Resources.Load("ui/xt_boss_life") as Texture2D;
    }
    void OnGUI()
    {
        if (zhuangtai.dazhaoui) { return; }
        if (zhuangtai.ui) { return; }
        if (zhuangtai.duihuapd) { return; }
        if (zhuangtai.QTEpd) { return; }
        if (zhuangtai.life_nan1 <= 0) { return; }
        float canvas_width, beiy;
        // Scale relative to a 1920-pixel width, so 1280 gives about 0.667. Two ultrawide sizes use
        // fixed values instead of 1.333 and 1.79.
        canvas_width = Screen.width * 1.0f / 1920.0f * 1f;
        if (Screen.width == 2560 && Screen.height == 1080) { canvas_width = 1.0f; }
        if (Screen.width == 3440 && Screen.height == 1440) { canvas_width = 1.35f; }
        GUI.color = new Color(1f, 1f, 1f, 0.8f);
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_boss.width / 2 * canvas_width * 1.3f, Screen.height - (xt_boss.height + 100 - 40) * canvas_width, xt_boss.width * canvas_width * 1.3f, xt_boss.height * canvas_width * 1.3f), xt_boss);
        GUI.color = new Color(1f, 1f, 1f, 0.35f);//氢条

        // Width is the texture width times the scale, times lifeyanchi/100, times 1.3. The bar is
        // shifted 10 scaled pixels right of the backing.
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_life.width / 2 * canvas_width * 1.3f + 10 * canvas_width, Screen.height - (xt_life.height + 100 - 38) * canvas_width, xt_life.width * canvas_width * (lifeyanchi * 0.01f) * 1.3f, xt_life.height * canvas_width * 1.3f), xt_life);
        GUI.color = new Color(1f, 1f, 1f, 0.8f);
        GUI.DrawTexture(new Rect(Screen.width / 2 - xt_life.width / 2 * canvas_width * 1.3f + 10 * canvas_width, Screen.height - (xt_life.height + 100 - 38) * canvas_width, xt_life.width * canvas_width * (life * 0.01f) * 1.3f, xt_life.height * canvas_width * 1.3f), xt_life);


    }
    void Update()
    {

        if (transform.gameObject.GetComponent<SJCaozuo>().zhonglei == 1)
        {
           
            // With zhonglei 1 health is scaled by 0.0303, so 3300 maps to about 100.
            life = SJHit.life * 0.0303f;
        }
        else if (transform.gameObject.GetComponent<SJCaozuo>().zhonglei == 2)
        {
            
                // For example, a starting value of 500 and a current value of 250 give
                // 250*(100/500) = 50.
                life = SJHit.life * (100 / lifezhonglei2 );
            

        }
        // Closes deltaTime*1.3 of the gap each frame, about 2 percent at 60 frames per second, so
        // the faint bar trails behind.
        lifeyanchi = Mathf.Lerp(lifeyanchi, life, Time.deltaTime * 1.3f);
        if (life < 0)
        {
            life = 0;
        }
        if (SJHit.life <= 0)
        {
            // Turning the component off stops both Update and OnGUI, so the bar disappears.
            this.enabled = false;
        }
    }
}
