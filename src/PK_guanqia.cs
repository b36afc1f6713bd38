/*
 * Runs a networked best-of-five duel between fj, the character this script places and resets, and
 * the opponent fj_wanjia. Start puts fj at the host or non-host spawn and loads fonts and
 * textures. Update runs a 20-second pre-round countdown with sounds and overlay alphas, scores a
 * death once the countdown has passed zero, and resets fj for the next round. After either side
 * reaches three wins, or once jiangdinandu becomes active, Update runs a timed end sequence that
 * awards leaderboard points and shows a message box whose button leaves through guanbi. OnGUI
 * draws the result image, score, countdown text and numbered overlays from the alphas Update sets,
 * and the shared zhuangtai flags gate both.
 */
using UnityEngine;
using ralretix;

public class PK_guanqia : MonoBehaviour
{
    private Texture san;
    private Texture er;
    private Texture yi;
    private Texture kaishi;
    private Font font_big;
    private Font font_normal;
    private Font font_small;
    private Font font_daojishibig;
    public GUISkin skin;
    public Texture2D wenzidi;
    public Texture2D wenzidi1;
    /// <summary>
    /// Seconds left before a round starts; it only runs down while kongqiqiang is inactive, and
    /// Start, each round reset and every frame after over put it back to 20.
    /// </summary>
    public float time_daojishi = 20f;
    /// <summary>
    /// Alphas of the full-screen kaishi, yi, er and san overlays; each is set to 1 when its
    /// countdown second begins and also marks that its sound has already been started, so the clip
    /// is not replayed within that second.
    /// </summary>
    private float kaishitouming;
    private float yitouming;
    private float ertouming;
    private float santouming;
    public GameObject audio_san;
    public GameObject audio_er;
    public GameObject audio_yi;
    public GameObject audio_kaishi;
    /// <summary>
    /// Rounds won by fj and by fj_wanjia; a third win ends the match, and only fj_win decides the
    /// points awarded.
    /// </summary>
    public int fj_win;
    public int fjwanjia_win;
    /// <summary>
    /// The *_host pair marks the host player's wins and the *_feihost pair the other player's, so
    /// the pair shown depends on NetMgr.isHost as well as on who won.
    /// </summary>
    public GameObject xiangzi1_host;
    public GameObject xiangzi2_host;
    public GameObject xiangzi1_feihost;
    public GameObject xiangzi2_feihost;
    /// <summary>
    /// fj takes position and rotation from host_pos on the host and from feihost_pos otherwise, at
    /// Start and at every round reset.
    /// </summary>
    public GameObject host_pos;
    public GameObject feihost_pos;
    private Texture shengli;
    private Texture shibai;
    /// <summary>
    /// Seconds since Start; during the first second life and nuqi are refilled every frame.
    /// </summary>
    private float timepk;
    public GameObject kongqiqiang;
    public GameObject kongqiqiang_zb;
    /// <summary>
    /// Total seconds, never reset, that fj and fj_wanjia have spent within 180 units of each other;
    /// past 2.58 s kongqiqiang is hidden.
    /// </summary>
    private float kongqiqiang_timepd;
    public GameObject jiangdinandu;
    /// <summary>
    /// Seconds the two have stayed 180 units or more apart after kongqiqiang is hidden; it drops to
    /// zero whenever they come closer.
    /// </summary>
    private float bugtime;
    /// <summary>
    /// Ensures the end-of-match message box and the point award happen once.
    /// </summary>
    private bool tckpd;
    /// <summary>
    /// Set when a death is seen after the countdown has passed zero; fuhuotime then counts 5.8 s
    /// before the round is scored.
    /// </summary>
    private bool siwangxinhao;
    /// <summary>
    /// Winner of the latest round; these are not cleared between rounds, each new death overwrites
    /// them.
    /// </summary>
    public bool fjwinpd;
    public bool fjwanjiawinpd;
    /// <summary>
    /// Seconds since over became true; every step of the end sequence is timed from it.
    /// </summary>
    private float timecc;
    public GameObject fj;
    public GameObject fj_wanjia;
    /// <summary>
    /// Alpha of the shengli or shibai image OnGUI draws over the whole screen.
    /// </summary>
    private float shenwangtouming;
    public GameObject xj;
    public GameObject muisc;
    public GameObject muisc1;
    public GameObject changjingyinyue;
    private float fuhuotime;
    /// <summary>
    /// Once true it stays true: round scoring stops and the end sequence runs.
    /// </summary>
    private bool over;

    private void Start()
    {
        // The countdown always starts at 20, whatever value was set on the component.
        this.time_daojishi = 20f;

        // Only xj's rotation follows the spawn point; its position is left alone.
        if (NetMgr.isHost)
        {
            this.fj.transform.position = this.host_pos.transform.position;
            this.fj.transform.eulerAngles = this.host_pos.transform.eulerAngles;
            this.xj.transform.eulerAngles = this.host_pos.transform.eulerAngles;
        }
        else
        {
            this.fj.transform.position = this.feihost_pos.transform.position;
            this.fj.transform.eulerAngles = this.feihost_pos.transform.eulerAngles;
            this.xj.transform.eulerAngles = this.feihost_pos.transform.eulerAngles;
        }

        this.font_big = Resources.Load("font/font_big") as Font;
        this.font_normal = Resources.Load("font/font_normal") as Font;
        this.font_small = Resources.Load("font/font_small") as Font;
        this.font_daojishibig = Resources.Load("font/font_daojishibig") as Font;
        this.san = Resources.Load("uinew/san") as Texture;
        this.er = Resources.Load("uinew/er") as Texture;
        this.yi = Resources.Load("uinew/yi") as Texture;
        this.kaishi = Resources.Load("uinew/kaishi") as Texture;
        DataMgr.Instance.HeroProperty.SetProgress(21, true, false);
        zhuangtai.duihuapd = false;
        zhuangtai.duihuapd_net = false;
        this.fj_win = 0;
        this.fjwanjia_win = 0;
        this.shengli = Resources.Load("uinew/shengli") as Texture;
        this.shibai = Resources.Load("uinew/shibai") as Texture;
    }

    private void Update()
    {
        this.timepk += Time.deltaTime;

        // The same refilled values are copied into waiguajiance so both hold matching numbers.
        if (this.timepk < 1f)
        {
            zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
            zhuangtai.nuqi_nan1 = zhuangtai.nuqimax_nan1;
            waiguajiance.lifepd = zhuangtai.life_nan1;
            waiguajiance.nuqipd = zhuangtai.nuqi_nan1;
        }

        // 180 units is the closeness test; once the players have been close for 2.58 s in total,
        // kongqiqiang is switched off for the rest of the scene.
        if (Vector3.Distance(this.fj.transform.position, this.fj_wanjia.transform.position) < 180f)
        {
            this.kongqiqiang_timepd += Time.deltaTime;

            if (this.kongqiqiang_timepd > 2.58f && (bool)kongqiqiang && this.kongqiqiang.activeSelf)
                this.kongqiqiang.SetActive(false);

            this.bugtime = 0f;
        }
        else if (!this.kongqiqiang.activeSelf)
        {
            // Separation is counted only after kongqiqiang is hidden, and kongqiqiang is only
            // hidden after the players have met, so a gap before the first meeting never ends the
            // match.
            this.bugtime += Time.deltaTime;
        }

        // jiangdinandu switched on from elsewhere also ends the match.
        if ((bool)this.jiangdinandu && this.jiangdinandu.activeSelf && !this.over)
            this.over = true;

        // Example: players kept apart for 3.2 s in a row push bugtime past 3.18, which ends the
        // match and switches jiangdinandu on.
        if (bugtime > 3.18f && this.over == false)
        {
            this.over = true;
            this.jiangdinandu.SetActive(true);
        }

        if (this.over)
        {
            // Pinning the countdown at 20 each frame keeps it far above 4, so no countdown sound
            // or overlay fires during the end sequence.
            this.time_daojishi = 20f;
            this.timecc += Time.deltaTime;

            // An inactive jiangdinandu means the match ended on three wins; the else branch
            // handles the jiangdinandu ending with its own wording.
            if (!this.jiangdinandu.activeSelf)
            {
                if (this.timecc > 0f)
                {
                    if (this.fj_win == 3)
                        this.muisc.SetActive(true);
                    else
                        this.muisc1.SetActive(true);

                    // Volume falls by 2 per second; starting from 1.0 it drops under 0.1 after
                    // about 0.45 s and the scene music object is then switched off.
                    this.changjingyinyue.GetComponent<AudioSource>().volume -= Time.deltaTime * 2f;

                    if (this.changjingyinyue.GetComponent<AudioSource>().volume < 0.1f)
                        this.changjingyinyue.SetActive(false);
                }

                // From 1.58 s zhuangtai.ui hides the HUD in OnGUI, while the result image, drawn
                // before that check, stays visible.
                if (this.timecc > 1.58f)
                    zhuangtai.ui = true;

                if (this.timecc > 2.58f && this.timecc < 9f)
                {
                    // Lerp with factor deltaTime*3 moves the alpha a fixed share of the way to 1
                    // each frame, a smooth fade-in that turns into a faster fade-out after 9 s.
                    this.shenwangtouming = Mathf.Lerp(this.shenwangtouming, 1f, Time.deltaTime * 3f);
                    zhuangtai.ui = true;
                }
                else if (this.timecc > 9f)
                {
                    this.shenwangtouming = Mathf.Lerp(this.shenwangtouming, 0f, Time.deltaTime * 5f);
                }

                // Points follow fj_win: 3 wins give 9, 2 give 6, 1 gives 3 and none gives 1; each
                // branch calls Leaderboard_AddScore with 0 before Leaderboard_ChangePKScore with
                // the points.
                if (this.timecc > 12.18f && this.timecc < 19.5f && !this.tckpd)
                {
                    this.tckpd = true;

                    if (this.fj_win == 3)
                    {
                        // The message reports the points and the leaderboard entry; pressing its
                        // button calls guanbi.
                        MsgBoxMgr.ShowMsg_1or2Btn("您获得了9积分\n您的积分已录入排行榜，恭喜！", true, delegate (int n)
                        {
                            this.guanbi();
                        });

                        DataMgr.Instance.Leaderboard_AddScore("pk_score", 0, true);

                        DataMgr.Instance.Leaderboard_ChangePKScore(9);
                    }

                    if (this.fj_win == 2)
                    {
                        MsgBoxMgr.ShowMsg_1or2Btn("您获得了6积分\n您的积分已录入排行榜，恭喜！", true, delegate (int n)
                        {
                            this.guanbi();
                        });

                        DataMgr.Instance.Leaderboard_AddScore("pk_score", 0, true);

                        DataMgr.Instance.Leaderboard_ChangePKScore(6);
                    }

                    if (this.fj_win == 1)
                    {
                        MsgBoxMgr.ShowMsg_1or2Btn("您获得了3积分\n您的积分已录入排行榜，恭喜！", true, delegate (int n)
                        {
                            this.guanbi();
                        });

                        DataMgr.Instance.Leaderboard_AddScore("pk_score", 0, true);

                        DataMgr.Instance.Leaderboard_ChangePKScore(3);
                    }

                    if (this.fj_win == 0)
                    {
                        // A match with no wins still adds one step to achievement 10010 and gets
                        // an encouraging message.
                        Achievement.IncreaseCurrent(10010, 1, true);
                        MsgBoxMgr.ShowMsg_1or2Btn("您获得了1积分\n失败是成功之母，再接再厉吧！", true, delegate (int n)
                        {
                            this.guanbi();
                        });

                        DataMgr.Instance.Leaderboard_AddScore("pk_score", 0, true);

                        DataMgr.Instance.Leaderboard_ChangePKScore(1);
                    }
                }
            }
            else if (this.timecc > 1.58f && !this.tckpd)
            {
                zhuangtai.ui = true;
                this.tckpd = true;

                if (this.fj_win == 3)
                {
                    MsgBoxMgr.ShowMsg_1or2Btn("由于对方退出游戏，您获得了9积分\n您的积分已录入排行榜，恭喜！", true, delegate (int n)
                    {
                        this.guanbi();
                    });

                    DataMgr.Instance.Leaderboard_AddScore("pk_score", 0, true);

                    DataMgr.Instance.Leaderboard_ChangePKScore(9);
                }

                if (this.fj_win == 2)
                {
                    MsgBoxMgr.ShowMsg_1or2Btn("由于对方退出游戏，您获得了6积分\n您的积分已录入排行榜，恭喜！", true, delegate (int n)
                    {
                        this.guanbi();
                    });

                    DataMgr.Instance.Leaderboard_AddScore("pk_score", 0, true);

                    DataMgr.Instance.Leaderboard_ChangePKScore(6);
                }

                if (this.fj_win == 1)
                {
                    MsgBoxMgr.ShowMsg_1or2Btn("由于对方退出游戏，您获得了3积分\n您的积分已录入排行榜，恭喜！", true, delegate (int n)
                    {
                        this.guanbi();
                    });

                    DataMgr.Instance.Leaderboard_AddScore("pk_score", 0, true);

                    DataMgr.Instance.Leaderboard_ChangePKScore(3);
                }

                if (this.fj_win == 0)
                {
                    Achievement.IncreaseCurrent(10010, 1, true);
                    MsgBoxMgr.ShowMsg_1or2Btn("由于对方退出游戏，您获得了1积分\n再接再厉吧！", true, delegate (int n)
                    {
                        this.guanbi();
                    });

                    DataMgr.Instance.Leaderboard_AddScore("pk_score", 0, true);

                    DataMgr.Instance.Leaderboard_ChangePKScore(1);
                }
            }
        }

        // Countdown timeline from 20: san plays from 16 to 17 s after the countdown starts, er 17
        // to 18, yi 18 to 19 and kaishi 19 to 20.
        if ((bool)this.kongqiqiang)
            if (!this.kongqiqiang.activeSelf)
            {
                this.time_daojishi -= Time.deltaTime;

                if (time_daojishi > 0.0)
                {
                    // kongqiqiang_zb stays active exactly while the countdown is above zero.
                    this.kongqiqiang_zb.SetActive(true);
                }
                else if (this.kongqiqiang_zb.activeSelf)
                    this.kongqiqiang_zb.SetActive(false);

                if (time_daojishi < 4.0 && time_daojishi > 3.0)
                {
                    if (!this.audio_san.GetComponent<AudioSource>().isPlaying && santouming != 1.0)
                    {
                        // Playback jumps 0.1 s into the clip (0.25 s for yi) right after Play.
                        this.santouming = 1f;
                        this.audio_san.GetComponent<AudioSource>().Play();
                        this.audio_san.GetComponent<AudioSource>().time = 0.1f;
                    }
                }
                else if (time_daojishi < 3.0 && time_daojishi > 2.0)
                {
                    // Entering the next second hides the previous overlay by zeroing its alpha.
                    this.santouming = 0f;

                    if (!this.audio_er.GetComponent<AudioSource>().isPlaying && ertouming != 1.0)
                    {
                        this.ertouming = 1f;
                        this.audio_er.GetComponent<AudioSource>().Play();
                        this.audio_er.GetComponent<AudioSource>().time = 0.1f;
                    }
                }
                else if (time_daojishi < 2.0 && time_daojishi > 1.0)
                {
                    this.ertouming = 0f;

                    if (!this.audio_yi.GetComponent<AudioSource>().isPlaying && yitouming != 1.0)
                    {
                        this.yitouming = 1f;
                        this.audio_yi.GetComponent<AudioSource>().Play();
                        this.audio_yi.GetComponent<AudioSource>().time = 0.25f;
                    }
                }
                else if (time_daojishi < 1.0 && time_daojishi > 0.0)
                {
                    this.yitouming = 0f;

                    if (!this.audio_kaishi.GetComponent<AudioSource>().isPlaying && kaishitouming != 1.0)
                    {
                        this.kaishitouming = 1f;
                        this.audio_kaishi.GetComponent<AudioSource>().Play();
                        this.audio_kaishi.GetComponent<AudioSource>().time = 0.1f;
                    }
                }
                else if (this.time_daojishi < -0.18f)
                {
                    // Between 0 and -0.18 the kaishi overlay stays fully visible; after that it
                    // fades at one unit of alpha per second.
                    this.kaishitouming -= Time.deltaTime;
                }
            }

        // A round ends when either character's PersonHit_nan1 state is die or die1.
        if (this.fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die || this.fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 || this.fj_wanjia.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die || this.fj_wanjia.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1)
        {
            if (this.fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die || this.fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1)
            {
                this.fjwanjiawinpd = true;
                this.fjwinpd = false;
            }

            // Checked after fj's own death, so if both die in the same frame the round goes to fj.
            if (this.fj_wanjia.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die || this.fj_wanjia.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1)
            {
                this.fjwanjiawinpd = false;
                this.fjwinpd = true;
            }

            // Deaths only count once the countdown is below zero, so a state left at die during
            // the 20-second reset countdown cannot score the round again.
            if (time_daojishi < 0.0)
                this.siwangxinhao = true;
        }

        if (this.siwangxinhao)
        {
            this.fuhuotime += Time.deltaTime;

            // The 5.8 s delay between death and scoring is skipped entirely once over is set.
            if (this.fuhuotime > 5.8f && !this.over)
            {
                this.siwangxinhao = false;
                this.fuhuotime = 0f;

                if (this.fjwanjiawinpd)
                {
                    // On the host the opponent is the non-host player, so its win lights the
                    // *_feihost markers; only the first and second wins get a marker.
                    ++this.fjwanjia_win;

                    if (NetMgr.isHost)
                    {
                        if (this.fjwanjia_win == 1)
                            this.xiangzi1_feihost.SetActive(true);
                        else if (this.fjwanjia_win == 2)
                            this.xiangzi2_feihost.SetActive(true);
                    }
                    else if (this.fjwanjia_win == 1)
                        this.xiangzi1_host.SetActive(true);
                    else if (this.fjwanjia_win == 2)
                        this.xiangzi2_host.SetActive(true);
                }
                else if (this.fjwinpd)
                {
                    ++this.fj_win;
                    // Each round fj wins adds three steps to achievement 10010.
                    Achievement.IncreaseCurrent(10010, 1, true);
                    Achievement.IncreaseCurrent(10010, 1, true);
                    Achievement.IncreaseCurrent(10010, 1, true);

                    if (NetMgr.isHost)
                    {
                        if (this.fj_win == 1)
                            this.xiangzi1_host.SetActive(true);
                        else if (this.fj_win == 2)
                            this.xiangzi2_host.SetActive(true);
                    }
                    else if (this.fj_win == 1)
                        this.xiangzi1_feihost.SetActive(true);
                    else if (this.fj_win == 2)
                        this.xiangzi2_feihost.SetActive(true);
                }

                // The third win ends the match here and the return skips the respawn, leaving fj
                // where it fell.
                if (this.fj_win >= 3 || this.fjwanjia_win >= 3)
                {
                    zhuangtai.ui = true;
                    this.over = true;
                    return;
                }

                this.fuhuotime = 0f;

                if (NetMgr.isHost)
                {
                    this.fj.transform.position = this.host_pos.transform.position;
                    this.fj.transform.eulerAngles = this.host_pos.transform.eulerAngles;
                    this.xj.transform.eulerAngles = this.host_pos.transform.eulerAngles;
                }
                else
                {
                    this.fj.transform.position = this.feihost_pos.transform.position;
                    this.fj.transform.eulerAngles = this.feihost_pos.transform.eulerAngles;
                    this.xj.transform.eulerAngles = this.feihost_pos.transform.eulerAngles;
                }

                // Only fj is reset here; fj_wanjia's state is not touched by this script.
                this.fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
                this.fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack0;
                this.fj.GetComponent<PersonHit_nan1>().state = PersonHit_nan1.Hero_Hit.hit0;
                zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
                zhuangtai.nuqi_nan1 = zhuangtai.nuqimax_nan1;
                waiguajiance.lifepd = zhuangtai.life_nan1;
                waiguajiance.nuqipd = zhuangtai.nuqi_nan1;
                // Overlay alphas are cleared and the countdown restarts at 20; kongqiqiang is
                // still hidden, so the next round's countdown begins running at once.
                this.kaishitouming = 0f;
                this.yitouming = 0f;
                this.ertouming = 0f;
                this.santouming = 0f;
                this.time_daojishi = 20f;
            }
        }
    }

    /// <summary>
    /// Clears zhuangtai.ui and QTEpd and returns to the lobby; every end-of-match message box uses
    /// it as its button callback.
    /// </summary>
    private void guanbi()
    {
        zhuangtai.ui = false;
        zhuangtai.QTEpd = false;
        UI_netGame.OnExitToLobbyButtonPressed();
    }

    private void OnGUI()
    {
        // Nothing is drawn while kongqiqiang is active, during a dialog or while dazhaoui is set.
        if ((bool)this.kongqiqiang && this.kongqiqiang.activeSelf)
            return;

        if (zhuangtai.duihuapd)
            return;

        if (zhuangtai.dazhaoui)
            return;

        // Layout is in 1920-wide units scaled by width: 1280 gives 0.667 and 2560 gives 1.333,
        // except 2560x1080 is forced to 1 and 3440x1440 to 1.35.
        float num = Screen.width * 1f / 1920f * 1f;

        if (Screen.width == 2560 && Screen.height == 1080)
            num = 1f;

        if (Screen.width == 3440 && Screen.height == 1440)
            num = 1.35f;

        // The result image is drawn before the ui check so it still shows in the end sequence; at
        // alpha 0 it is invisible during play.
        GUI.color = new Color(1f, 1f, 1f, this.shenwangtouming);

        if (this.fj_win == 3)
            GUI.DrawTexture(new Rect(0f, 0f, 1920f * num, 1080f * num), this.shengli);
        else
            GUI.DrawTexture(new Rect(0f, 0f, 1920f * num, 1080f * num), this.shibai);

        if (zhuangtai.ui)
            return;

        if (zhuangtai.buxianshi_ui)
            return;

        if ((double)Time.timeScale == 0.0)
            return;

        GUI.color = new Color(1f, 1f, 1f, 0.66f);

        // Label font by width: above 2666 big, 1920 or less small, anything between normal.
        if (Screen.width > 2666)
            skin.label.font = this.font_big;
        else if (Screen.width <= 1920)
            skin.label.font = this.font_small;
        else
            skin.label.font = this.font_normal;

        GUI.skin = this.skin;
        GUI.color = new Color(1f, 1f, 1f, 1f);
        // Base label position in 1920 units; for 1280 num2 is scaled once here and again below, so
        // x is 98 * 0.667 * 0.667, about 43.6 pixels.
        float num2 = 98f;
        float num3 = 366f;

        if (Screen.width == 1920)
        {
            num2 = 98f;
            num3 = 366f;
        }
        else if (Screen.width == 1600)
        {
            num2 = 95f;
            num3 = 364f;
        }
        else if (Screen.width == 1366)
        {
            num2 = 86f;
            num3 = 360f;
        }
        else if (Screen.width == 1280)
        {
            num2 = 98f * num;
            num3 = 359f;
        }

        // The control hint line sits 58 units below the countdown line.
        GUI.Label(new Rect(num2 * num, num3 * num + 58f * num, 680f * num, 100f * num), "按CAPS键或左摇杆+右摇杆 发送请求");
        GUI.Label(new Rect(num2 * num, num3 * num + 58f * num, 680f * num, 100f * num), "按CAPS键或左摇杆+右摇杆 发送请求");

        if (time_daojishi > 0.0)
        {
            GUI.DrawTexture(new Rect(26f * num, 360f * num, wenzidi.width * 0.35f * num, wenzidi.height * 0.35f * num), this.wenzidi);
            GUI.DrawTexture(new Rect(26f * num, 360f * num, wenzidi.width * 0.35f * num, wenzidi.height * 0.35f * num), this.wenzidi1);
            GUI.DrawTexture(new Rect(26f * num, 360f * num, wenzidi.width * 0.35f * num, wenzidi.height * 0.35f * num), this.wenzidi1);
            // The cast truncates, so 19.7 seconds left shows as 19.
            GUI.Label(new Rect(num2 * num, num3 * num, 680f * num, 100f * num), "距离切磋开始还有" + (int)this.time_daojishi + "秒");
            GUI.Label(new Rect(num2 * num, num3 * num, 680f * num, 100f * num), "距离切磋开始还有" + (int)this.time_daojishi + "秒");
        }
        else
        {
            GUI.DrawTexture(new Rect(26f * num, 360f * num, wenzidi.width * 0.35f * num, wenzidi.height * 0.35f * num), this.wenzidi);
            GUI.DrawTexture(new Rect(26f * num, 360f * num, wenzidi.width * 0.35f * num, wenzidi.height * 0.35f * num), this.wenzidi1);
            GUI.DrawTexture(new Rect(26f * num, 360f * num, wenzidi.width * 0.35f * num, wenzidi.height * 0.35f * num), this.wenzidi1);
            // Once the countdown reaches zero the same spot shows the match format text instead.
            GUI.Label(new Rect(num2 * num, num3 * num, 680f * num, 100f * num), "五局三胜");
            GUI.Label(new Rect(num2 * num, num3 * num, 680f * num, 100f * num), "五局三胜");
        }

        skin.label.font = this.font_daojishibig;
        // Score in the big countdown font, 88 units above the countdown line, with fj's wins
        // first.
        GUI.Label(new Rect(num2 * num, num3 * num - 88f * num, 680f * num, 100f * num), "比分 " + this.fj_win + ":" + this.fjwanjia_win);
        // Overlays are drawn last so they cover the HUD; each is invisible while its alpha is 0.
        GUI.color = new Color(1f, 1f, 1f, this.kaishitouming);
        GUI.DrawTexture(new Rect(0f, 0f, 1920f * num, 1080f * num), this.kaishi);
        GUI.color = new Color(1f, 1f, 1f, this.yitouming);
        GUI.DrawTexture(new Rect(0f, 0f, 1920f * num, 1080f * num), this.yi);
        GUI.color = new Color(1f, 1f, 1f, this.ertouming);
        GUI.DrawTexture(new Rect(0f, 0f, 1920f * num, 1080f * num), this.er);
        GUI.color = new Color(1f, 1f, 1f, this.santouming);
        GUI.DrawTexture(new Rect(0f, 0f, 1920f * num, 1080f * num), this.san);
    }
}
