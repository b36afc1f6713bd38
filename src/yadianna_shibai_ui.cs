/*
 * Plays the defeat sequence and then returns to the lobby. It starts either when both fj and
 * fj_wanjia have been dead for more than 1.4 s of a death animation, or when
 * shouhuyadianna.life_yadianna has stayed at or below zero for more than 5.8 s. OnGUI advances the
 * timers heitime and heitouming and draws a black layer that fades in, with the shenwang texture
 * on top. Update reads those same timers to start the audio once heitime passes 3 and to leave for
 * the lobby once heitouming passes 3.3. Both trigger paths set the static yadianna_shibaipd and
 * zhuangtai.ui to true.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;

public class yadianna_shibai_ui : MonoBehaviour
{
    //界面
    public Texture hei;//角色死亡黑色
    private float heitouming;//角色死亡黑色透明
    private float shenwangtouming;//胜利
    private float heitime;//角色死亡时间
    //角色死亡，切换场景
    public GameObject fj;//本地玩家
    public GameObject fj_wanjia;
    //ui
    private Texture shenwang, xinnian;
    private AudioClip shenwang1, shenwang2, xinnian_muisc;

    //大厅，死亡淘汰
    public static bool yadianna_shibaipd = false;//失败了？
    private float yadiannasiwangtime;//死亡时间
    // Start is called before the first frame update
    void Start()
    {
        shenwang = Resources.Load("uinew/shibai") as Texture;
        xinnian = Resources.Load("uinew/shengbai") as Texture;
        shenwang1 = Resources.Load("muisc/shenwang1") as AudioClip;
        shenwang2 = Resources.Load("muisc/shenwang2") as AudioClip;
        xinnian_muisc = Resources.Load("muisc/xiaoyueyue") as AudioClip;
        // Update later plays this AudioSource, using the shenwang1 clip assigned here, once
        // heitime passes 3.
        this.gameObject.AddComponent<AudioSource>();
        this.gameObject.GetComponent<AudioSource>().clip = shenwang1;
        this.gameObject.GetComponent<AudioSource>().Stop();
        yadianna_shibaipd = false;
    }

    void OnGUI()
    {
        float baoma = Screen.width * 1f / 1920 * 1f;
        // Only the Repaint event adds time, so the layout and input passes of OnGUI add zero to
        // every timer.
        float dt = (Event.current.type == EventType.Repaint) ? Time.deltaTime : 0f;
        //失败--黑色画面
        if ((fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && fj.GetComponent<Animation>()["siwang1"].time > 1.4f) || //站着死亡
              (fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && fj.GetComponent<Animation>()["siwang_quan"].time > 1.4f) ||//圈内死亡
              (fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 && fj.GetComponent<Animation>()["siwang2"].time > 1.4f))//倒地死亡
        {
            // The same three death checks are applied to fj_wanjia, and the sequence starts only
            // when both characters meet one of them.
            if ((fj_wanjia.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && fj_wanjia.GetComponent<Animation>()["siwang1"].time > 1.4f) || //站着死亡
                  (fj_wanjia.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && fj_wanjia.GetComponent<Animation>()["siwang_quan"].time > 1.4f) ||//圈内死亡
                  (fj_wanjia.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 && fj_wanjia.GetComponent<Animation>()["siwang2"].time > 1.4f))//倒地死亡
            {
                yadianna_shibaipd = true;//失败了
                zhuangtai.ui = true;
                heitime += dt;
                // The black layer stays at alpha 0 until heitime passes 7.5 s, then gains 0.15
                // alpha per second, so it becomes fully opaque about 6.7 s later, near heitime
                // 14.2 s.
                if (heitime > 7.5f)
                {
                    heitouming += dt * 0.15f;
                }
                GUI.color = new Color(1, 1, 1, heitouming);
                // A depth of -9999 draws this script's GUI in front of GUI from other scripts that
                // use higher depth values.
                GUI.depth = -9999;
                GUI.DrawTexture(new Rect(0, 0, 1920 * baoma, 1580 * baoma), hei);

                // Between 3.8 s and 21.5 s, each repaint moves the overlay alpha toward 1 by the
                // fraction dt of the remaining gap; outside that window it eases back toward 0 the
                // same way.
                if (heitime > 3.8f && heitime < 21.5f)
                {
                    shenwangtouming = Mathf.Lerp(shenwangtouming, 1f, dt);
                }
                else
                {
                    shenwangtouming = Mathf.Lerp(shenwangtouming, 0f, dt);
                }
                GUI.color = new Color(1, 1, 1, shenwangtouming);
                GUI.DrawTexture(new Rect(0, 0, 1920 * baoma, 1080 * baoma), shenwang);
            }
        }
        //守护雅典娜死亡
        if (shouhuyadianna.life_yadianna <= 0)
        {
            // This counts only repaint time since life_yadianna reached zero or below, and nothing
            // in this class resets it.
            yadiannasiwangtime += dt;
            if (yadiannasiwangtime > 5.8f)//死亡动画需要这么长
            {
                yadianna_shibaipd = true;//失败了
                zhuangtai.ui = true;
                heitime += dt;
                if (heitime > 7.5f)
                {
                    heitouming += dt * 0.15f;
                }
                GUI.color = new Color(1, 1, 1, heitouming);
                GUI.depth = -9999;
                GUI.DrawTexture(new Rect(0, 0, 1920 * baoma, 1580 * baoma), hei);

                if (heitime > 3.8f && heitime < 21.5f)
                {
                    shenwangtouming = Mathf.Lerp(shenwangtouming, 1f, dt);
                }
                else
                {
                    shenwangtouming = Mathf.Lerp(shenwangtouming, 0f, dt);
                }
                GUI.color = new Color(1, 1, 1, shenwangtouming);
                GUI.DrawTexture(new Rect(0, 0, 1920 * baoma, 1080 * baoma), shenwang);
            }
        }
    }

    private void Update()
    {
        // Play restarts the clip whenever it has stopped while heitime is above 3. Setting time
        // right after Play starts playback 0.6 s into the clip.
        if (heitime > 3 && !this.gameObject.GetComponent<AudioSource>().isPlaying)//胜利语音
        {
            this.gameObject.GetComponent<AudioSource>().Play();
            this.gameObject.GetComponent<AudioSource>().time = 0.6f;//让语音声比较尖锐
        }
        //结束游戏
        if (heitouming > 3.3f)
        {
            zhuangtai.ui = false;//本地玩家选择界面
            ralretix.UI_netGame.OnExitToLobbyButtonPressed();//回到大厅
        }
    }
}
