/*
 * Shows a results screen after a stage. The game stays paused while the run's stats, held in
 * static zhuangtai fields, are revealed one row at a time, and then a grade texture computed from
 * those stats fades and zooms in. Start formats the elapsed time with trans and computes the grade
 * with suanfa. It also raises the per-difficulty progress counters in zhuangtai_guanqia according
 * to the loaded scene's name. OnGUI draws everything on a schedule set by timecc, which Update
 * advances every frame while it holds Time.timeScale at 0. Once timecc passes 5, confirming resets
 * the run stats and loads either xiayiguan_name or a scene chosen from LoadName, depending on the
 * selection in num.
 */
using UnityEngine;

public class pingjia : MonoBehaviour {
	private float horizRatio = 1.0f;
	private float vertRatio = 1.0f;

    public Texture2D ren;
    public Texture2D ren1;
    public Texture2D xuanni;
    /// <summary>
    /// Drawn full screen on every OnGUI call, above heitu and below the character art.
    /// </summary>
    public Texture2D zjm1;

    /// <summary>
    /// Scene loaded when the selection is 1 and it is confirmed after timecc passes 5.
    /// </summary>
    public string xiayiguan_name;
    public GUIStyle xiayiguanstyle;
    /// <summary>
    /// Start replaces both texture pairs with Resources loads, so any values assigned in the
    /// Inspector are overwritten.
    /// </summary>
    public Texture2D xiayiguantexture;
    public Texture2D xiayiguantexture1;
    public GUIStyle exitstyle;
    public Texture2D exittexture;
    public Texture2D exittexture1;
    /// <summary>
    /// Current selection, kept between 1 and 2 by Update. A value of 1 loads xiayiguan_name; a
    /// value of 2 loads a loading scene picked from LoadName.
    /// </summary>
    int num = 1;
    /// <summary>
    /// Horizontal offset of the character art in 1920-wide reference pixels. It starts off screen
    /// to the left, and OnGUI eases it toward 0 so the art slides in.
    /// </summary>
    float renx = -1300;

    /// <summary>
    /// Grade from 1 to 7. The initial 6 is overwritten by suanfa in Start, which runs before the
    /// first OnGUI call reads it.
    /// </summary>
    int finish = 6;
    /// <summary>
    /// OnGUI uses finish to select one of these seven textures: 1 gives d, 2 c, 3 b, 4 a, 5 s, 6 ss
    /// and 7 sss. The size of sss also sets where the chosen texture is placed.
    /// </summary>
    public Texture2D d;
    public Texture2D c;
    public Texture2D b;
    public Texture2D a;
    public Texture2D s;
    public Texture2D ss;
    public Texture2D sss;
    /// <summary>
    /// Row backgrounds for the four stat rows. OnGUI draws all four at di1's width and height, so
    /// their own sizes are not used.
    /// </summary>
    public Texture2D di1;
    public Texture2D di2;
    public Texture2D di3;
    public Texture2D di4;
    /// <summary>
    /// Character textures loaded in Start. OnGUI picks one by the name of the person object found
    /// through target.
    /// </summary>
    Texture2D lh;
    Texture2D fj;
    Texture2D qy;
    Texture2D welnetro;
    /// <summary>
    /// Found by name in Start. When no such object exists, OnGUI falls back to drawing lh.
    /// </summary>
    GameObject target;

    /// <summary>
    /// Scene name read in Start. Update maps it to a loading scene when the selection is 2.
    /// </summary>
    string LoadName;
    /// <summary>
    /// Start assigns one of these two fonts to the skin's label style, depending on screen width.
    /// </summary>
    private Font small;
    private Font big;
	/// <summary>
	/// Time the up or down key has been held since the last press. Above 0.7 the selection repeats
	/// on every frame.
	/// </summary>
	private float timekey = 0f;

    public GUISkin skin;
    /// <summary>
    /// Grade texture last chosen. OnGUI reassigns it only when finish is between 1 and 7, and
    /// suanfa clamps finish to that range.
    /// </summary>
    private Texture finishtu;
    /// <summary>
    /// Counter that drives the reveal. The name shows after 0.5, the time after 1.0, the first
    /// count after 1.5, the second after 2.0 and the grade after 3.0. Confirmation is accepted only
    /// after 5.0.
    /// </summary>
    private float timecc = 0f;
    /// <summary>
    /// Alpha of the grade texture. It starts at 0 and grows by time_ui * 1.5 on each OnGUI call,
    /// with no upper clamp.
    /// </summary>
    float touming = 0f;

    /// <summary>
    /// Scale factor of the grade texture. It starts at 5 and shrinks to 1, so the grade appears to
    /// zoom in.
    /// </summary>
    float pingjiadaxiao = 5f;
    /// <summary>
    /// Each of these three holds the value shown in one row: a random value while the row
    /// scrambles, then the real stat.
    /// </summary>
    int pingjiasuiji;
    int shoujisuiji;
    int mietuansuiji;
    int fanfucun = 1;
    public GameObject tck;
    int cunnum;
    /// <summary>
    /// Set when a selection is confirmed. It hides the stat rows for the frames before the next
    /// scene loads.
    /// </summary>
    bool buxianshi;
    /// <summary>
    /// Elapsed-time text, built once by trans in Start.
    /// </summary>
    string shijian = string.Empty;
    /// <summary>
    /// Optional backdrop, drawn full screen under everything else only when assigned.
    /// </summary>
    public Texture heitu;
    // Use this for initialization
    void Start()
    {
        // Start prepares everything OnGUI reads and records stage progress. Screens up to 1360
        // pixels wide get the font loaded into small on the label style; wider screens get the one
        // in big.
        small = Resources.Load("ziti/tck_big") as Font;
        big = Resources.Load("ziti/ziti_verybig") as Font;
        if (Screen.width <= 1360)
        {
            skin.label.font = small;
        }
        else
        {
            skin.label.font = big;
        }

        // PlayerPrefs.GetString returns zhuangtai.loadname only when no "loadname" key has been
        // stored.
        LoadName = PlayerPrefs.GetString("loadname", zhuangtai.loadname);

		// pingjia_shijian is treated as whole seconds. It is formatted only once, so the shown
		// time does not change while the screen is open.
		trans(zhuangtai.pingjia_shijian);


        lh = Resources.Load("ui/lh") as Texture2D;
        fj = Resources.Load("ui/fj") as Texture2D;
        qy = Resources.Load("ui/qy") as Texture2D;
        welnetro = Resources.Load("ui/welnetro") as Texture2D;

        xiayiguantexture = Resources.Load("new_ui/jixuyouxi") as Texture2D;
        xiayiguantexture1 = Resources.Load("new_ui/jixuyouxi1") as Texture2D;
        exittexture = Resources.Load("new_ui/fanhuizhu") as Texture2D;
        exittexture1 = Resources.Load("new_ui/fanhuizhu1") as Texture2D;

        // GameObject.Find returns null when no active object has this name, and OnGUI checks for
        // that before reading the character.
        target = GameObject.Find("target");
        // The grade must be computed here because Update later resets the same zhuangtai stats
        // when a selection is confirmed.
        suanfa();

        // Each branch below advances progress for one finish scene. The value of zhuangtai.hard
        // decides which counters move: 1 moves only Progress_easy, 2 moves normal and easy, and 3
        // moves hard, normal and easy. A counter moves only when it equals the stage just before
        // this one, so replaying an earlier scene never lowers it. Example: at sence_finish2_3
        // with hard 3, Progress_hard 2 becomes 3, while a Progress_easy of 5 stays 5.
        if (Application.loadedLevelName == "sence_finish1_3")   //第一关结束
        {
            
            if (zhuangtai.hard == 1)
            {
                if (zhuangtai_guanqia.Progress_easy == 1)
                {
                    zhuangtai_guanqia.Progress_easy = 2;
                }
            }
            if (zhuangtai.hard == 2)
            {
                if (zhuangtai_guanqia.Progress_normal == 1)
                {
                    zhuangtai_guanqia.Progress_normal = 2;
                }
                if (zhuangtai_guanqia.Progress_easy == 1)
                {
                    zhuangtai_guanqia.Progress_easy = 2;
                }
            }
            if (zhuangtai.hard == 3)
            {
                if (zhuangtai_guanqia.Progress_hard == 1)
                {
                    zhuangtai_guanqia.Progress_hard = 2;
                }
                if (zhuangtai_guanqia.Progress_normal == 1)
                {
                    zhuangtai_guanqia.Progress_normal = 2;
                }
                if (zhuangtai_guanqia.Progress_easy == 1)
                {
                    zhuangtai_guanqia.Progress_easy = 2;
                }
            }
        }
        else if (Application.loadedLevelName == "sence_finish2_3")   //第二关结束
        {
            if (zhuangtai.hard == 1)
            {
                if (zhuangtai_guanqia.Progress_easy == 2)
                {
                    zhuangtai_guanqia.Progress_easy = 3;
                }
            }
            if (zhuangtai.hard == 2)
            {
                if (zhuangtai_guanqia.Progress_normal == 2)
                {
                    zhuangtai_guanqia.Progress_normal = 3;
                }
                if (zhuangtai_guanqia.Progress_easy == 2)
                {
                    zhuangtai_guanqia.Progress_easy = 3;
                }
            }
            if (zhuangtai.hard == 3)
            {
                if (zhuangtai_guanqia.Progress_hard == 2)
                {
                    zhuangtai_guanqia.Progress_hard = 3;
                }
                if (zhuangtai_guanqia.Progress_normal == 2)
                {
                    zhuangtai_guanqia.Progress_normal = 3;
                }
                if (zhuangtai_guanqia.Progress_easy == 2)
                {
                    zhuangtai_guanqia.Progress_easy = 3;
                }
            }
        }
        else if(Application.loadedLevelName == "sence_finish3_1")   //第三关结束fj
        {
            if (zhuangtai.hard == 1)
            {
                if (zhuangtai_guanqia.Progress_easy == 3)
                {
                    zhuangtai_guanqia.Progress_easy = 4;
                }
            }
            if (zhuangtai.hard == 2)
            {
                if (zhuangtai_guanqia.Progress_normal == 3)
                {
                    zhuangtai_guanqia.Progress_normal = 4;
                }
                if (zhuangtai_guanqia.Progress_easy == 3)
                {
                    zhuangtai_guanqia.Progress_easy = 4;
                }
            }
            if (zhuangtai.hard == 3)
            {
                if (zhuangtai_guanqia.Progress_hard == 3)
                {
                    zhuangtai_guanqia.Progress_hard = 4;
                }
                if (zhuangtai_guanqia.Progress_normal == 3)
                {
                    zhuangtai_guanqia.Progress_normal = 4;
                }
                if (zhuangtai_guanqia.Progress_easy == 3)
                {
                    zhuangtai_guanqia.Progress_easy = 4;
                }
            }
        }
        else if (Application.loadedLevelName == "sence_finish3_3")
        {
            if (zhuangtai.hard == 1)
            {
                if (zhuangtai_guanqia.Progress_easy == 4)
                {
                    zhuangtai_guanqia.Progress_easy = 5;
                }
            }
            if (zhuangtai.hard == 2)
            {
                if (zhuangtai_guanqia.Progress_normal == 4)
                {
                    zhuangtai_guanqia.Progress_normal = 5;
                }
                if (zhuangtai_guanqia.Progress_easy == 4)
                {
                    zhuangtai_guanqia.Progress_easy = 5;
                }
            }
            if (zhuangtai.hard == 3)
            {
                if (zhuangtai_guanqia.Progress_hard == 4)
                {
                    zhuangtai_guanqia.Progress_hard = 5;
                }
                if (zhuangtai_guanqia.Progress_normal == 4)
                {
                    zhuangtai_guanqia.Progress_normal = 5;
                }
                if (zhuangtai_guanqia.Progress_easy == 4)
                {
                    zhuangtai_guanqia.Progress_easy = 5;
                }
            }
        }
        else if (Application.loadedLevelName == "sence_finish4_1_fj")   //第四关结束
        {
            if (zhuangtai.hard == 1)
            {
                if (zhuangtai_guanqia.Progress_easy == 5)
                {
                    zhuangtai_guanqia.Progress_easy = 6;
                }
            }
            if (zhuangtai.hard == 2)
            {
                if (zhuangtai_guanqia.Progress_normal == 5)
                {
                    zhuangtai_guanqia.Progress_normal = 6;
                }
                if (zhuangtai_guanqia.Progress_easy == 5)
                {
                    zhuangtai_guanqia.Progress_easy = 6;
                }
            }
            if (zhuangtai.hard == 3)
            {
                if (zhuangtai_guanqia.Progress_hard == 5)
                {
                    zhuangtai_guanqia.Progress_hard = 6;
                }
                if (zhuangtai_guanqia.Progress_normal == 5)
                {
                    zhuangtai_guanqia.Progress_normal = 6;
                }
                if (zhuangtai_guanqia.Progress_easy == 5)
                {
                    zhuangtai_guanqia.Progress_easy = 6;
                }
            }
        }
        else if (Application.loadedLevelName == "sence_finish4_2")
        {
            if (zhuangtai.hard == 1)
            {
                if (zhuangtai_guanqia.Progress_easy == 6)
                {
                    zhuangtai_guanqia.Progress_easy = 7;
                }
            }
            if (zhuangtai.hard == 2)
            {
                if (zhuangtai_guanqia.Progress_normal == 6)
                {
                    zhuangtai_guanqia.Progress_normal = 7;
                }
                if (zhuangtai_guanqia.Progress_easy == 6)
                {
                    zhuangtai_guanqia.Progress_easy = 7;
                }
            }
            if (zhuangtai.hard == 3)
            {
                if (zhuangtai_guanqia.Progress_hard == 6)
                {
                    zhuangtai_guanqia.Progress_hard = 7;
                }
                if (zhuangtai_guanqia.Progress_normal == 6)
                {
                    zhuangtai_guanqia.Progress_normal = 7;
                }
                if (zhuangtai_guanqia.Progress_easy == 6)
                {
                    zhuangtai_guanqia.Progress_easy = 7;
                }
            }
        }
        else if (Application.loadedLevelName == "sence_finish6_1_qy")
        {
            if (zhuangtai.hard == 1)
            {
                if (zhuangtai_guanqia.Progress_easy == 7)
                {
                    zhuangtai_guanqia.Progress_easy = 8;
                }
            }
            if (zhuangtai.hard == 2)
            {
                if (zhuangtai_guanqia.Progress_normal == 7)
                {
                    zhuangtai_guanqia.Progress_normal = 8;
                }
                if (zhuangtai_guanqia.Progress_easy == 7)
                {
                    zhuangtai_guanqia.Progress_easy = 8;
                }
            }
            if (zhuangtai.hard == 3)
            {
                if (zhuangtai_guanqia.Progress_hard == 7)
                {
                    zhuangtai_guanqia.Progress_hard = 8;
                }
                if (zhuangtai_guanqia.Progress_normal == 7)
                {
                    zhuangtai_guanqia.Progress_normal = 8;
                }
                if (zhuangtai_guanqia.Progress_easy == 7)
                {
                    zhuangtai_guanqia.Progress_easy = 8;
                }
            }
        }
        else if (Application.loadedLevelName == "sence_finish6_2")
        {
            if (zhuangtai.hard == 1)
            {
                if (zhuangtai_guanqia.Progress_easy == 8)
                {
                    zhuangtai_guanqia.Progress_easy = 9;
                }
            }
            if (zhuangtai.hard == 2)
            {
                if (zhuangtai_guanqia.Progress_normal == 8)
                {
                    zhuangtai_guanqia.Progress_normal = 9;
                }
                if (zhuangtai_guanqia.Progress_easy == 8)
                {
                    zhuangtai_guanqia.Progress_easy = 9;
                }
            }
            if (zhuangtai.hard == 3)
            {
                if (zhuangtai_guanqia.Progress_hard == 8)
                {
                    zhuangtai_guanqia.Progress_hard = 9;
                }
                if (zhuangtai_guanqia.Progress_normal == 8)
                {
                    zhuangtai_guanqia.Progress_normal = 9;
                }
                if (zhuangtai_guanqia.Progress_easy == 8)
                {
                    zhuangtai_guanqia.Progress_easy = 9;
                }
            }
        }
        else if (Application.loadedLevelName == "sence_finish7_1")
        {
            if (zhuangtai.hard == 1)
            {
                if (zhuangtai_guanqia.Progress_easy == 9)
                {
                    zhuangtai_guanqia.Progress_easy = 10;
                }
            }
            if (zhuangtai.hard == 2)
            {
                if (zhuangtai_guanqia.Progress_normal == 9)
                {
                    zhuangtai_guanqia.Progress_normal = 10;
                }
                if (zhuangtai_guanqia.Progress_easy == 9)
                {
                    zhuangtai_guanqia.Progress_easy = 10;
                }
            }
            if (zhuangtai.hard == 3)
            {
                if (zhuangtai_guanqia.Progress_hard == 9)
                {
                    zhuangtai_guanqia.Progress_hard = 10;
                }
                if (zhuangtai_guanqia.Progress_normal == 9)
                {
                    zhuangtai_guanqia.Progress_normal = 10;
                }
                if (zhuangtai_guanqia.Progress_easy == 9)
                {
                    zhuangtai_guanqia.Progress_easy = 10;
                }
            }
        }
        else if (Application.loadedLevelName == "sence_finish7_2")
        {
            if (zhuangtai.hard == 1)
            {
                if (zhuangtai_guanqia.Progress_easy == 10)
                {
                    zhuangtai_guanqia.Progress_easy = 11;
                }
            }
            if (zhuangtai.hard == 2)
            {
                if (zhuangtai_guanqia.Progress_normal == 10)
                {
                    zhuangtai_guanqia.Progress_normal = 11;
                }
                if (zhuangtai_guanqia.Progress_easy == 10)
                {
                    zhuangtai_guanqia.Progress_easy = 11;
                }
            }
            if (zhuangtai.hard == 3)
            {
                if (zhuangtai_guanqia.Progress_hard == 10)
                {
                    zhuangtai_guanqia.Progress_hard = 11;
                }
                if (zhuangtai_guanqia.Progress_normal == 10)
                {
                    zhuangtai_guanqia.Progress_normal = 11;
                }
                if (zhuangtai_guanqia.Progress_easy == 10)
                {
                    zhuangtai_guanqia.Progress_easy = 11;
                }
            }
        }
        else if (Application.loadedLevelName == "sence_finish7_3fjyny")
        {
            if (zhuangtai.hard == 1)
            {
                if (zhuangtai_guanqia.Progress_easy == 11)
                {
                    zhuangtai_guanqia.Progress_easy = 12;
                }
            }
            if (zhuangtai.hard == 2)
            {
                if (zhuangtai_guanqia.Progress_normal == 11)
                {
                    zhuangtai_guanqia.Progress_normal = 12;
                }
                if (zhuangtai_guanqia.Progress_easy == 11)
                {
                    zhuangtai_guanqia.Progress_easy = 12;
                }
            }
            if (zhuangtai.hard == 3)
            {
                if (zhuangtai_guanqia.Progress_hard == 11)
                {
                    zhuangtai_guanqia.Progress_hard = 12;
                }
                if (zhuangtai_guanqia.Progress_normal == 11)
                {
                    zhuangtai_guanqia.Progress_normal = 12;
                }
                if (zhuangtai_guanqia.Progress_easy == 11)
                {
                    zhuangtai_guanqia.Progress_easy = 12;
                }
            }
        }
        else if (Application.loadedLevelName == "sence_finish7_3all")
        {
            if (zhuangtai.hard == 1)
            {
                if (zhuangtai_guanqia.Progress_easy == 12)
                {
                    zhuangtai_guanqia.Progress_easy = 13;
                }
            }
            if (zhuangtai.hard == 2)
            {
                if (zhuangtai_guanqia.Progress_normal == 12)
                {
                    zhuangtai_guanqia.Progress_normal = 13;
                }
                if (zhuangtai_guanqia.Progress_easy == 12)
                {
                    zhuangtai_guanqia.Progress_easy = 13;
                }
            }
            if (zhuangtai.hard == 3)
            {
                if (zhuangtai_guanqia.Progress_hard == 12)
                {
                    zhuangtai_guanqia.Progress_hard = 13;
                }
                if (zhuangtai_guanqia.Progress_normal == 12)
                {
                    zhuangtai_guanqia.Progress_normal = 13;
                }
                if (zhuangtai_guanqia.Progress_easy == 12)
                {
                    zhuangtai_guanqia.Progress_easy = 13;
                }
            }
        }
        else if (Application.loadedLevelName == "sence_finish8_2")
        {
            if (zhuangtai.hard == 1)
            {
                if (zhuangtai_guanqia.Progress_easy == 13)
                {
                    zhuangtai_guanqia.Progress_easy = 14;
                }
            }
            if (zhuangtai.hard == 2)
            {
                if (zhuangtai_guanqia.Progress_normal == 13)
                {
                    zhuangtai_guanqia.Progress_normal = 14;
                }
                if (zhuangtai_guanqia.Progress_easy == 13)
                {
                    zhuangtai_guanqia.Progress_easy = 14;
                }
            }
            if (zhuangtai.hard == 3)
            {
                if (zhuangtai_guanqia.Progress_hard == 13)
                {
                    zhuangtai_guanqia.Progress_hard = 14;
                }
                if (zhuangtai_guanqia.Progress_normal == 13)
                {
                    zhuangtai_guanqia.Progress_normal = 14;
                }
                if (zhuangtai_guanqia.Progress_easy == 13)
                {
                    zhuangtai_guanqia.Progress_easy = 14;
                }
            }
        }
        else if (Application.loadedLevelName == "sence_finish8_3")
        {
            if (zhuangtai.hard == 1)
            {
                if (zhuangtai_guanqia.Progress_easy == 14)
                {
                    zhuangtai_guanqia.Progress_easy = 15;
                }
            }
            if (zhuangtai.hard == 2)
            {
                if (zhuangtai_guanqia.Progress_normal == 14)
                {
                    zhuangtai_guanqia.Progress_normal = 15;
                }
                if (zhuangtai_guanqia.Progress_easy == 14)
                {
                    zhuangtai_guanqia.Progress_easy = 15;
                }
            }
            if (zhuangtai.hard == 3)
            {
                if (zhuangtai_guanqia.Progress_hard == 14)
                {
                    zhuangtai_guanqia.Progress_hard = 15;
                }
                if (zhuangtai_guanqia.Progress_normal == 14)
                {
                    zhuangtai_guanqia.Progress_normal = 15;
                }
                if (zhuangtai_guanqia.Progress_easy == 14)
                {
                    zhuangtai_guanqia.Progress_easy = 15;
                }
            }
        }
        else if (Application.loadedLevelName == "sence_finish9_2")
        {
            if (zhuangtai.hard == 1)
            {
                if (zhuangtai_guanqia.Progress_easy == 15)
                {
                    zhuangtai_guanqia.Progress_easy = 16;
                }
            }
            if (zhuangtai.hard == 2)
            {
                if (zhuangtai_guanqia.Progress_normal == 15)
                {
                    zhuangtai_guanqia.Progress_normal = 16;
                }
                if (zhuangtai_guanqia.Progress_easy == 15)
                {
                    zhuangtai_guanqia.Progress_easy = 16;
                }
            }
            if (zhuangtai.hard == 3)
            {
                if (zhuangtai_guanqia.Progress_hard == 15)
                {
                    zhuangtai_guanqia.Progress_hard = 16;
                }
                if (zhuangtai_guanqia.Progress_normal == 15)
                {
                    zhuangtai_guanqia.Progress_normal = 16;
                }
                if (zhuangtai_guanqia.Progress_easy == 15)
                {
                    zhuangtai_guanqia.Progress_easy = 16;
                }
            }
        }
        else if (Application.loadedLevelName == "sence_xuegong_1" || Application.loadedLevelName == "sence_xuegong_2" || Application.loadedLevelName == "sence_xuegong_3" || Application.loadedLevelName == "sence_xuegong_4")
        {
            
        }
    }
    /// <summary>
    /// Draws the backdrop, the background and the sliding character art, then each stat row and the
    /// grade as timecc passes its threshold. Unity can call OnGUI several times per frame for
    /// layout and repaint events. The random values below are rerolled on each call, so a
    /// scrambling row flickers. renx, touming and pingjiadaxiao also advance per call rather than
    /// per frame.
    /// </summary>
    void OnGUI()
    {
        // A lower GUI.depth draws on top, so this screen covers OnGUI output from scripts with a
        // higher depth value.
        GUI.depth =-1001;
        
        GUI.skin = skin;
        // Scales the 1920-pixel-wide layout to the screen width. At 1280 wide the ratio is about
        // 0.667, so a 120-pixel offset becomes 80 pixels. Heights use the same factor, so the
        // layout keeps its proportions but not its vertical fit.
        float ratio = Screen.width * 1.0f / 1920.0f*1;

        if(heitu != null)
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), heitu);
        }
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), zjm1);

        // Mathf.Lerp moves renx a fraction time_ui * 2.5 of the way to 0 on each call, with that
        // fraction clamped to 1. With time_ui at 0.02 the step is 5%: -1300 becomes -1235, then
        // about -1173. The else branch pins renx at 0 once it gets there.
        if (renx < 0)
        {
            renx = Mathf.Lerp(renx, 0, zhuangtai.time_ui * 2.5f);
        }
        else
        {
            renx = 0;
        }
        // Any person name other than the four checked here draws no character art at all.
        if (target)
        {
            if (target.GetComponent<MouseLookcc>().person.gameObject.name == "lh")
            {
                GUI.DrawTexture(new Rect(renx*ratio, 0, Screen.width, Screen.height), lh);
            }
            else if (target.GetComponent<MouseLookcc>().person.gameObject.name == "fj")
            {
                GUI.DrawTexture(new Rect(renx * ratio, 0, Screen.width, Screen.height), fj);
            }
            else if (target.GetComponent<MouseLookcc>().person.gameObject.name == "qy")
            {
                GUI.DrawTexture(new Rect(renx * ratio, 0, Screen.width, Screen.height), qy);
            }
            else if (target.GetComponent<MouseLookcc>().person.gameObject.name == "welnetro")
            {
                GUI.DrawTexture(new Rect(renx * ratio, 0, Screen.width, Screen.height), welnetro);
            }
        }
        else
        {
            GUI.DrawTexture(new Rect(renx * ratio, 0, Screen.width, Screen.height), lh);
        }
        // Each row draws its background at once and its value only after its timecc threshold. The
        // rows sit about 95 reference pixels apart, with their offsets measured from the screen
        // centre.
        if (!buxianshi)
        {

            
            string name1 = string.Empty;
            GUI.DrawTexture(new Rect(Screen.width / 2 - 120 * ratio, Screen.height / 2 - 186 * ratio, di1.width * ratio, di1.height * ratio), di1);
            // Between 0.5 and 1.3 the name comes from a random number from 1 to 7; the int form of
            // Random.Range excludes its upper bound of 8. After 1.3 the stored pingjia_zhandou
            // picks the name. Any value outside 1 to 7 leaves name1 empty, so the label shows
            // nothing.
            if(timecc>0.5f)
            {
                pingjiasuiji = Random.Range(1, 8);
                if(timecc>1.3f)
                {
                    pingjiasuiji = zhuangtai.pingjia_zhandou;
                }
                if (pingjiasuiji == 1)
                {
                    name1 = "疾风";
                }
                else if (pingjiasuiji == 2)
                {
                    name1 = "行云";
                }
                else if (pingjiasuiji == 3)
                {
                    name1 = "无影";
                }
                else if (pingjiasuiji == 4)
                {
                    name1 = "惊雷";
                }
                else if (pingjiasuiji == 5)
                {
                    name1 = "腾龙";
                }
                else if (pingjiasuiji == 6)
                {
                    name1 = "魂戮";
                }
                else if (pingjiasuiji == 7)
                {
                    name1 = "指天";
                }
                GUI.Label(new Rect(Screen.width / 2 + 20 * ratio, Screen.height / 2 - 190 * ratio, 200 * ratio, 100 * ratio), name1);
            }
            
            GUI.DrawTexture(new Rect(Screen.width / 2 - 120 * ratio, Screen.height / 2 - 93 * ratio, di1.width * ratio, di1.height * ratio), di2);
            if (timecc > 1.0f)
            {
                // The time text appears without a scramble phase.
                GUI.Label(new Rect(Screen.width / 2 + 20 * ratio, Screen.height / 2 - 100 * ratio, 200 * ratio, 100 * ratio), shijian);
            }
            
            GUI.DrawTexture(new Rect(Screen.width / 2 - 120 * ratio, Screen.height / 2 + 5 * ratio, di1.width * ratio, di1.height * ratio), di3);
            // Between 1.5 and 2.3 the count scrambles through random values below the next power
            // of ten above the real count. For example, a count of 37 shows values from 0 to 99.
            // From 1000 up no branch matches, so the last shown value stays (0 at first) until the
            // real count replaces it at 2.3.
            if (timecc > 1.5f)
            {
                if(zhuangtai.pingjia_shouji<10)
                {
                    shoujisuiji = Random.Range(0, 10);
                }
                else if (zhuangtai.pingjia_shouji < 100)
                {
                    shoujisuiji = Random.Range(0, 100);
                }
                else if (zhuangtai.pingjia_shouji < 1000)
                {
                    shoujisuiji = Random.Range(0, 1000);
                }
                if (timecc > 2.3f)
                {
                    shoujisuiji = zhuangtai.pingjia_shouji;
                }
                GUI.Label(new Rect(Screen.width / 2 + 20 * ratio, Screen.height / 2 - 2 * ratio, 200 * ratio, 100 * ratio), shoujisuiji.ToString());
            }
            
            GUI.DrawTexture(new Rect(Screen.width / 2 - 120 * ratio, Screen.height / 2 + 100 * ratio, di1.width * ratio, di1.height * ratio), di4);
            // Works the same way as the row above, with mietuan scrambling from 2.0 and showing
            // its real value after 2.8.
            if (timecc > 2.0f)
            {
                if (zhuangtai.pingjia_mietuan < 10)
                {
                    mietuansuiji = Random.Range(0, 10);
                }
                else if (zhuangtai.pingjia_mietuan < 100)
                {
                    mietuansuiji = Random.Range(0, 100);
                }
                else if (zhuangtai.pingjia_mietuan < 1000)
                {
                    mietuansuiji = Random.Range(0, 1000);
                }
                if (timecc > 2.8f)
                {
                    mietuansuiji = zhuangtai.pingjia_mietuan;
                }
                GUI.Label(new Rect(Screen.width / 2 + 20 * ratio, Screen.height / 2 + 93 * ratio, 200 * ratio, 100 * ratio), mietuansuiji.ToString());
            }
        }
    
        // The grade is drawn once timecc passes 3.0. touming is applied before it is raised, so
        // the first call draws the grade fully transparent.
        if (timecc > 3.0f)
        {
            if (finish == 1)
            {
                finishtu = d;
            }
            else if (finish == 2)
            {
                finishtu = c;
            }
            else if (finish == 3)
            {
                finishtu = b;
            }
            else if (finish == 4)
            {
                finishtu = a;
            }
            else if (finish == 5)
            {
                finishtu = s;
            }
            else if (finish == 6)
            {
                finishtu = ss;
            }
            else if (finish == 7)
            {
                finishtu = sss;
            }
            GUI.color = new Color(1, 1, 1, touming);
            touming += zhuangtai.time_ui * 1.5f;
            // With time_ui at 0.02, each call removes 0.09, so the scale takes about 45 calls to
            // go from 5 down to 1.
            if (pingjiadaxiao > 1)
            {
                pingjiadaxiao -= zhuangtai.time_ui * 4.5f;
            }
            else
            {
                pingjiadaxiao = 1;
            }

                // The position comes from the size of sss, so every grade lands at the same spot.
                // Only the width and height grow with pingjiadaxiao, so the enlarged texture
                // extends right and down from that top-left corner and shrinks back toward it.
                GUI.DrawTexture(new Rect(Screen.width - sss.width * ratio * 1.08f, Screen.height / 2 - sss.height / 1.8f * ratio, sss.width * ratio * pingjiadaxiao, sss.height * ratio * pingjiadaxiao), finishtu);
        }
    }
    /// <summary>
    /// Computes the grade. It starts at pingjia_zhandou - 1 and adds one each for a time under
    /// 2000, shouji under 10 and mietuan under 2. It subtracts one each for shouji above 50 and
    /// mietuan above 5, then clamps the result to 1..7. Example: zhandou 5, time 1500, shouji 3 and
    /// mietuan 0 give 4+1+1+1 = 7. Example: zhandou 2, time 2500, shouji 60 and mietuan 8 give
    /// 1-1-1 = -1, which is raised to 1.
    /// </summary>
    void suanfa()
    {
        finish = zhuangtai.pingjia_zhandou - 1;
        if (zhuangtai.pingjia_shijian < 2000)
        {
            finish++;
        }
        // Values of shouji from 10 to 50 and of mietuan from 2 to 5 leave the grade unchanged.
        if (zhuangtai.pingjia_shouji > 50)
        {
            finish--;
        }
        else if (zhuangtai.pingjia_shouji < 10)
        {
            finish++;
        }

        if (zhuangtai.pingjia_mietuan > 5)
        {
            finish--;
        }
        else if (zhuangtai.pingjia_mietuan < 2)
        {
            finish++;
        }

        // The clamp keeps finish within the seven textures OnGUI can select.
        if (finish > 7)
        {
            finish = 7;
        }
        else if (finish < 1)
        {
            finish = 1;
        }
    }
    /// <summary>
    /// Runs every frame while this screen is active. It keeps the game paused and zhuangtai.ui set,
    /// advances timecc and handles confirm and selection input. Because timeScale is written every
    /// frame, a change made elsewhere lasts at most until the next frame here.
    /// </summary>
    void Update() {
        Time.timeScale = 0;               //暂停游戏
        zhuangtai.ui = true;
        // Time.fixedDeltaTime is a setting that does not change with timeScale, so each frame adds
        // fixedDeltaTime * 5 even while paused. With a 0.02 step that is 0.1 per frame plus
        // time_ui, which puts the 5.0 gate at roughly 50 frames or fewer.
        timecc += Time.fixedDeltaTime * 2.5f *2.0f;
        timecc += zhuangtai.time_ui;
        // A_WasPressed is read only when JoyStickMapping.Instance exists; otherwise only Return
        // counts as a confirm.
        if (Input.GetKeyDown(KeyCode.Return)||(ralretix.JoyStickMapping.Instance!=null?ralretix.JoyStickMapping.Instance.A_WasPressed:false))
            {
            // Both branches reset the same run stats, refill each life_ field from its lifemax_
            // value, set every nuqi_ to 20 and restore timeScale to 1 before loading, so the next
            // scene starts unpaused with fresh counters. Input before timecc passes 5 is ignored,
            // so the grade, which finishes appearing by 3.0, is always shown.
            if (num == 2)
            {
                if (timecc > 5.0f)
                {
                    buxianshi = true;
                    zhuangtai.pingjia = 1;
                    zhuangtai.pingjia_zhandou = 1;
                    zhuangtai.pingjia_shijian = 0;
                    zhuangtai.pingjia_shouji = 0;
                    zhuangtai.pingjia_mietuan = 0;
                    zhuangtai.shijianleijia = 0;
                    zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
                    zhuangtai.life_nan2 = zhuangtai.lifemax_nan2;
                    zhuangtai.life_nv1 = zhuangtai.lifemax_nv1;
                    zhuangtai.life_nv2 = zhuangtai.lifemax_nv2;
                    zhuangtai.nuqi_nan1 = 20.0f;
                    zhuangtai.nuqi_nan2 = 20.0f;
                    zhuangtai.nuqi_nv1 = 20.0f;
                    zhuangtai.nuqi_nv2 = 20.0f;
                    Time.timeScale = 1;
                    // Only this branch stores chushijindu, writing it to PlayerPrefs so the value
                    // outlives the scene change.
                    zhuangtai.chushijindu = "true";
                    PlayerPrefs.SetString("chushijindu", zhuangtai.chushijindu);
                    // LoadName selects a loading scene by the group its finish scene belongs to. A
                    // name that matches no group falls through to a random choice.
                    if (LoadName == "sence_finish1_1" || LoadName == "sence_finish1_2" || LoadName == "sence_finish1_3" || LoadName == "sence_finish2_1" || LoadName == "sence_finish2_2" || LoadName == "sence_finish2_3")
                    {
                        Application.LoadLevel("load _jiemian_lh");
                    }
                    else if (LoadName == "sence_finish3_1" || LoadName == "sence_finish3_3")
                    {
                        Application.LoadLevel("load _jiemian_fj");
                    }
                    else if (LoadName == "sence_finish4_1" || LoadName == "sence_finish4_1_lhfj" || LoadName == "sence_finish4_1_fj" || LoadName == "sence_finish4_1_fj" || LoadName == "sence_finish4_2")
                    {
                        Application.LoadLevel("load _jiemian_qy");
                    }
                    else if (LoadName == "sence_finish6_1" || LoadName == "sence_finish6_1_qy" || LoadName == "sence_finish6_2")
                    {
                        Application.LoadLevel("load _jiemian_fj");
                    }
                    else if (LoadName == "sence_jiajuqing1" || LoadName == "sence_finish7_1" || LoadName == "sence_finish7_2" || LoadName == "sence_finish7_3lhqy" || LoadName == "sence_finish7_3fjyny" || LoadName == "sence_finish7_3all")
                    {
                        Application.LoadLevel("load _jiemian_welnetro");
                    }
                    else
                    {
                        // Random.Range(0, 4) returns 0 to 3, so each of the four loading scenes
                        // has an equal chance and one of the branches below always runs.
                        int a = Random.Range(0, 4);
                        if(a == 0)
                        {
                            Application.LoadLevel("load _jiemian_lh");
                        }
                        else if(a == 1)
                        {
                            Application.LoadLevel("load _jiemian_fj");
                        }
                        else if(a == 2)
                        {
                            Application.LoadLevel("load _jiemian_qy");
                        }
                        else if(a == 3)
                        {
                            Application.LoadLevel("load _jiemian_welnetro");
                        }
                    }
                }
            }
            // Loads the scene named in xiayiguan_name after the same reset, without touching
            // chushijindu.
            if (num == 1)
            {
                if (timecc > 5.0f)
                {
                    buxianshi = true;
                    zhuangtai.pingjia = 1;
                    zhuangtai.pingjia_zhandou = 1;
                    zhuangtai.pingjia_shijian = 0;
                    zhuangtai.pingjia_shouji = 0;
                    zhuangtai.pingjia_mietuan = 0;
                    zhuangtai.shijianleijia = 0;
                    zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
                    zhuangtai.life_nan2 = zhuangtai.lifemax_nan2;
                    zhuangtai.life_nv1 = zhuangtai.lifemax_nv1;
                    zhuangtai.life_nv2 = zhuangtai.lifemax_nv2;
                    zhuangtai.nuqi_nan1 = 20.0f;
                    zhuangtai.nuqi_nan2 = 20.0f;
                    zhuangtai.nuqi_nv1 = 20.0f;
                    zhuangtai.nuqi_nv2 = 20.0f;
                    Time.timeScale = 1;
                    Application.LoadLevel(xiayiguan_name);
                }
            }
        }
        // A press moves the selection by one, clamped to 1..2. The axis checks match only at full
        // deflection, and they stay true on every frame the stick is held there. timekey is reset
        // on each of those frames.
        if (Input.GetKeyDown(KeyCode.DownArrow) || Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.RightArrow) || Input.GetKeyDown(KeyCode.D) || Input.GetAxis("Vertical") == -1 || Input.GetAxis("Horizontal") == 1)
        {
            if (num < 2)
            {
                num++;
            }
			timekey = 0;
        }
        else if (Input.GetKeyDown(KeyCode.UpArrow) || Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.LeftArrow) || Input.GetKeyDown(KeyCode.A) || Input.GetAxis("Vertical") == 1 || Input.GetAxis("Horizontal") == -1)
        {
            if (num > 1)
            {
                num--;
            }
			timekey = 0;
        }
		// Holding down/S or up/W builds timekey from time_ui. Past 0.7 the selection steps every
		// frame, still clamped to 1..2. With time_ui at 0.02 the repeat starts after about 36
		// frames. Right, D, left and A have no hold repeat.
		if( Input.GetKey(KeyCode.DownArrow)  || Input.GetKey(KeyCode.S) )
		{
			timekey += zhuangtai.time_ui;
			if(timekey>0.7f&&num<2)
			{
                num++;
            }
		}
        else if (Input.GetKey(KeyCode.UpArrow) || Input.GetKey(KeyCode.W) )
		{
			timekey += zhuangtai.time_ui;
			if(timekey>0.7f&&num>1)
			{
                num--;
            }
		}
    }
    /// <summary>
    /// Splits a count of seconds into hours, minutes and seconds and stores the text in shijian,
    /// leaving out the hour part when it is 0. Example: 3725 gives h 1, m 2 and sec 5, so the text
    /// is 1时2分5秒. Example: 125 gives 2分5秒. Neither field is zero-padded.
    /// </summary>
    void trans(int sec)
    {
      
        
        int h = sec / 3600;

        // The remainder after whole hours, divided down to whole minutes; 3725 % 3600 = 125, and
        // 125 / 60 = 2.
        int m = sec % 3600 / 60;

        // sec % 3600 % 60 equals sec % 60, the seconds left after whole minutes.
        sec = sec % 3600 % 60;
        if (h != 0)
        {
            shijian = h + "时" + m + "分" + sec + "秒";
        }
        else
        {
            shijian = m + "分" + sec + "秒";
        }
        
    }

    void Save()
    {
       
    }
}
