/*
 * Draws a life bar with IMGUI at the bottom centre of the screen: a frame texture, a faint
 * trailing bar and a brighter current bar, with the bars' width scaled by life. Update reads
 * WmHit.life and eases lifeyanchi toward it, so the faint bar lags behind the bright one after a
 * hit. OnGUI draws nothing while any of several zhuangtai flags is set, zhuangtai.life_nan1 is
 * zero or less, or WmHit.life is zero or less.
 */
using UnityEngine;

public class xuetiao_wm : MonoBehaviour {
    public Texture2D xt_boss;
    public Texture2D xt_life;
    private GUIStyle sty;
    public float life = 100;
    private float lifeyanchi;
    public xuetiao_wm() {
    }
    void Start() {
        xt_boss = Resources.Load("ui/bosslife_dinew") as Texture2D;
        xt_life = Resources.Load("ui/xt_boss_lifenew") as Texture2D;
    }
    void OnGUI() {
        if (zhuangtai.dazhaoui) { return; }
        if (zhuangtai.ui) { return; }
        if (zhuangtai.duihuapd) {
            return;
        }
        if (zhuangtai.QTEpd) {
            return;
        }
        if (zhuangtai.life_nan1 <= 0) {
            return;
        }
        if (zhuangtai.buxianshi_ui) {
            return;
        }
        // A lower GUI.depth draws on top, so this bar comes in front when this object is the
        // target_guai of the WmCaozuo target's PersonAnimation_nan1.
        if (gameObject.GetComponent<WmCaozuo>().target.gameObject.GetComponent<PersonAnimation_nan1>().target_guai) {
            if (gameObject == gameObject.GetComponent<WmCaozuo>().target.gameObject.GetComponent<PersonAnimation_nan1>().target_guai.gameObject) {
                GUI.depth = -1;
            } else {
                GUI.depth = 1;
            }
        } else {
            GUI.depth = 1;
        }
        if (gameObject.GetComponent<WmHit>().life <= 0) {
            return;
        }
        // Scale follows width relative to 1920, so 1280 wide gives about 0.667, while two
        // ultrawide sizes get fixed values instead.
        float sizebili = Screen.width*1.0f/1920.0f*1;
        if (Screen.width == 2560 && Screen.height == 1080) {
            sizebili = 1f;
        }
        if (Screen.width == 3440 && Screen.height == 1440) {
            sizebili = 1.35f;
        }
        GUI.color = new Color(1, 1, 1, 1);
        GUI.DrawTexture(new Rect(Screen.width/2-xt_boss.width/2*sizebili*1.3f, Screen.height-(xt_boss.height+100-40)*sizebili, xt_boss.width*sizebili*1.3f, xt_boss.height*sizebili*1.3f), xt_boss);
        GUI.color = new Color(1, 1, 1, 0.35f);
        GUI.DrawTexture(new Rect(Screen.width/2-xt_life.width/2*sizebili*1.3f+10*sizebili, Screen.height-(xt_life.height+100-38)*sizebili, xt_life.width*sizebili*(lifeyanchi*0.01f)*1.3f, xt_life.height*sizebili*1.3f), xt_life);
        GUI.color = new Color(1, 1, 1, 0.8f);
        GUI.DrawTexture(new Rect(Screen.width/2-xt_life.width/2*sizebili*1.3f+10*sizebili, Screen.height-(xt_life.height+100-38)*sizebili, xt_life.width*sizebili*(life*0.01f)*1.3f, xt_life.height*sizebili*1.3f), xt_life);
    }
    void Update() {
        life = gameObject.GetComponent<WmHit>().life*0.01f;
        // Lerp by Time.deltaTime * 1.3 closes that fraction of the gap each frame, giving the
        // trailing bar its slow catch-up.
        lifeyanchi = Mathf.Lerp(lifeyanchi, life, Time.deltaTime*1.3f);
        if (life < 0) {
            life = 0;
        }
    }
}
