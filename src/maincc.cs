/*
 * Shows on-screen control hints through IMGUI while one of three transformation flags on zhuangtai
 * is set, and slowly returns a slowed Time.timeScale to 1 in Update. Start fills in nan1 and loads
 * textures, and Update reads nan1's PersonAttack_nan1 every frame, so nan1 has to be set by then.
 * Static fields such as timepd, tanfan and gamenum are shared by every maincc instance and can be
 * read or changed from other classes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class maincc : MonoBehaviour
{
    public static bool guagou;
    public static bool ansha;
    public static int juqingpd;
    /// <summary>
    /// Counts up toward the value 2 that ends slow motion in Update, then goes back to 0.
    /// </summary>
    public static float timepd;
    /// <summary>
    /// When true, timepd grows by an extra Time.deltaTime * 10 each slowed frame; Update clears it
    /// once time is restored.
    /// </summary>
    public static bool tanfan;

    public GameObject guai;
    public GameObject nan1;
    public GameObject nan2;
    public GameObject nv2;
    public GameObject nv1;
    public bool nan1show=true;
    public bool nan2show=true;
    public bool nv1show=true;
    public bool nv2show=true;
    public static float huanren_time;
    public string changjingming = "sence_lianxichang";
    public Texture yutian;
    public GameObject ui;
    public GUISkin skin;
    public Texture jingyuandi;

    // Use this for initialization
    void Start()
    {
        // An Inspector value wins; otherwise the object named "fj" is looked up. Update calls
        // GetComponent on nan1 every frame, so it needs to be set by here.
        if (nan1== null)
        {
            nan1 = GameObject.Find("fj");
        }
        hei = Resources.Load("ui/hei") as Texture2D;
        // gamenum is static, so each maincc that starts sets it back to 1 for all readers.
        gamenum = 1;
        gamenum = 1;
        {

            chuzhao_tangdao = Resources.Load("ui/jineng_tangdao") as Texture2D;
            chuzhao_qianggun = Resources.Load("ui/jineng_qianggun") as Texture2D;
            chuzhao_dadao = Resources.Load("ui/jineng_dadao") as Texture2D;
            
        }
    }

    public static float num=0;
    private GameObject siwangcc;
    private Texture2D hei;
    private float heihuanren;
    private Texture2D chuzhao_tangdao;
    private Texture2D chuzhao_qianggun;
    private Texture2D chuzhao_dadao;
    public static int waiguafuhuonum = 0;
    void OnGUI()
    {
       
            

        
        // The three form blocks below use the same guards. Their early returns leave OnGUI
        // completely, so a later block is not drawn in that frame either.
        if (zhuangtai.biangou)
        {
            if (zhuangtai.dazhaoui)
                return;
            
            if (zhuangtai.ui)
                return;
            if (zhuangtai.duihuapd)
                return;
            if (zhuangtai.QTEpd)
                return;
            if (zhuangtai.life_nan1 <= 0)
                return;
            
            if (zhuangtai.buxianshi_ui)
                return;
            GUI.skin = skin;
            // Layout is written for 1920-wide screens and scaled by width: 1920 gives 1 and 3840
            // gives 2. Two ultrawide sizes get fixed values instead of the width ratio. 2560x1080
            // would compute about 1.33 but uses 1, and 3440x1440 would compute about 1.79 but uses
            // 1.35.
            float scale = Screen.width * 1f / 1920 * 1f;

            if (Screen.width == 2560 && Screen.height == 1080)
            {
                scale = 1f;
            }
            if (Screen.width == 3440 && Screen.height == 1440)
            {
                scale = 1.35f;
            }
            // This check comes after the skin is set and hides the hints while the game is paused
            // at timeScale 0.
            if (Time.timeScale == 0)
                return;
            if (zhuangtai.cjname != "sence_zhulindaroubo")
            {
                // Each label is drawn twice at the same rect, so the text is painted over itself.
                // Rows are 20 scaled units apart.
                GUI.Label(new Rect(50 * scale, 360 * scale, 500 * scale, 80 * scale), "轻攻击：鼠标左键（手柄X）");
                GUI.Label(new Rect(50 * scale, 360 * scale, 500 * scale, 80 * scale), "轻攻击：鼠标左键（手柄X）");

                GUI.Label(new Rect(50 * scale, 380 * scale, 500 * scale, 80 * scale), "重攻击：鼠标右键（手柄Y）");
                GUI.Label(new Rect(50 * scale, 380 * scale, 500 * scale, 80 * scale), "重攻击：鼠标右键（手柄Y）");

                GUI.Label(new Rect(50 * scale, 400 * scale, 500 * scale, 80 * scale), "变回苏叶锦：键盘E（手柄RT）");
                GUI.Label(new Rect(50 * scale, 400 * scale, 500 * scale, 80 * scale), "变回苏叶锦：键盘E（手柄RT）");
            }
            else
            {

                // In this scene the hints move to x 118 and start at y 160. The last row is a
                // countdown in place of the key hint.
                GUI.Label(new Rect(118 * scale, 160 * scale, 500 * scale, 80 * scale), "轻攻击：鼠标左键（手柄X）");
                GUI.Label(new Rect(118 * scale, 160 * scale, 500 * scale, 80 * scale), "轻攻击：鼠标左键（手柄X）");

                GUI.Label(new Rect(118 * scale, 180 * scale, 500 * scale, 80 * scale), "重攻击：鼠标右键（手柄Y）");
                GUI.Label(new Rect(118 * scale, 180 * scale, 500 * scale, 80 * scale), "重攻击：鼠标右键（手柄Y）");

                // The (int) cast drops the fraction, so 4.9 remaining seconds shows as 4.
                GUI.Label(new Rect(118 * scale, 200 * scale, 500 * scale, 80 * scale), "变回苏叶锦还剩："+(int)PersonEffect_nan1.biangoutimeccc+"秒");
                GUI.Label(new Rect(118 * scale, 200 * scale, 500 * scale, 80 * scale), "变回苏叶锦还剩："+(int)PersonEffect_nan1.biangoutimeccc+"秒");
            }

           

           

            
        }
        // This form has no scene-specific layout. It always shows four rows, including an extra
        // action on R / gamepad B.
        if (zhuangtai.biandagou)
        {
            if (zhuangtai.dazhaoui)
                return;

            if (zhuangtai.ui)
                return;
            if (zhuangtai.duihuapd)
                return;
            if (zhuangtai.QTEpd)
                return;
            if (zhuangtai.life_nan1 <= 0)
                return;
            
            if (zhuangtai.buxianshi_ui)
                return;
            GUI.skin = skin;
            float scale = Screen.width * 1f / 1920 * 1f;

            if (Screen.width == 2560 && Screen.height == 1080)
            {
                scale = 1f;
            }
            if (Screen.width == 3440 && Screen.height == 1440)
            {
                scale = 1.35f;
            }
            if (Time.timeScale == 0)
                return;

            GUI.Label(new Rect(50 * scale, 360 * scale, 500 * scale, 80 * scale), "轻攻击：鼠标左键（手柄X）");
            GUI.Label(new Rect(50 * scale, 360 * scale, 500 * scale, 80 * scale), "轻攻击：鼠标左键（手柄X）");

            GUI.Label(new Rect(50 * scale, 380 * scale, 500 * scale, 80 * scale), "重攻击：鼠标右键（手柄Y）");
            GUI.Label(new Rect(50 * scale, 380 * scale, 500 * scale, 80 * scale), "重攻击：鼠标右键（手柄Y）");

            GUI.Label(new Rect(50 * scale, 400 * scale, 500 * scale, 80 * scale), "召唤小狗：键盘R（手柄B）");
            GUI.Label(new Rect(50 * scale, 400 * scale, 500 * scale, 80 * scale), "召唤小狗：键盘R（手柄B）");

            GUI.Label(new Rect(50 * scale, 420 * scale, 500 * scale, 80 * scale), "变回苏叶锦：键盘E（手柄RT）");
            GUI.Label(new Rect(50 * scale, 420 * scale, 500 * scale, 80 * scale), "变回苏叶锦：键盘E（手柄RT）");
        }

        if (zhuangtai.bianshixue)
        {
            if (zhuangtai.dazhaoui)
                return;


            if (zhuangtai.ui)
                return;
            if (zhuangtai.duihuapd)
                return;
            if (zhuangtai.QTEpd)
                return;
            if (zhuangtai.life_nan1 <= 0)
                return;
            
            if (zhuangtai.buxianshi_ui)
                return;
            GUI.skin = skin;
            float scale = Screen.width * 1f / 1920 * 1f;

            if (Screen.width == 2560 && Screen.height == 1080)
            {
                scale = 1f;
            }
            if (Screen.width == 3440 && Screen.height == 1440)
            {
                scale = 1.35f;
            }
            if (Time.timeScale == 0)
                return;
            // Uses the same two layouts as the first block. The extra R / B row here means the
            // countdown sits one row lower, at y 220.
            if (zhuangtai.cjname != "sence_zhulindaroubo")
            {

                GUI.Label(new Rect(50 * scale, 360 * scale, 500 * scale, 80 * scale), "轻攻击：鼠标左键（手柄X）");
                GUI.Label(new Rect(50 * scale, 360 * scale, 500 * scale, 80 * scale), "轻攻击：鼠标左键（手柄X）");

                GUI.Label(new Rect(50 * scale, 380 * scale, 500 * scale, 80 * scale), "重攻击：鼠标右键（手柄Y）");
                GUI.Label(new Rect(50 * scale, 380 * scale, 500 * scale, 80 * scale), "重攻击：鼠标右键（手柄Y）");

                GUI.Label(new Rect(50 * scale, 400 * scale, 500 * scale, 80 * scale), "能量波：键盘R（手柄B）");
                GUI.Label(new Rect(50 * scale, 400 * scale, 500 * scale, 80 * scale), "能量波：键盘R（手柄B）");

                GUI.Label(new Rect(50 * scale, 420 * scale, 500 * scale, 80 * scale), "变回苏叶锦：键盘E（手柄RT）");
                GUI.Label(new Rect(50 * scale, 420 * scale, 500 * scale, 80 * scale), "变回苏叶锦：键盘E（手柄RT）");
            }

            else
            {

                GUI.Label(new Rect(118 * scale, 160 * scale, 500 * scale, 80 * scale), "轻攻击：鼠标左键（手柄X）");
                GUI.Label(new Rect(118 * scale, 160 * scale, 500 * scale, 80 * scale), "轻攻击：鼠标左键（手柄X）");

                GUI.Label(new Rect(118 * scale, 180 * scale, 500 * scale, 80 * scale), "重攻击：鼠标右键（手柄Y）");
                GUI.Label(new Rect(118 * scale, 180 * scale, 500 * scale, 80 * scale), "重攻击：鼠标右键（手柄Y）");

                GUI.Label(new Rect(118 * scale, 200 * scale, 500 * scale, 80 * scale), "能量波：键盘R（手柄B）");
                GUI.Label(new Rect(118 * scale, 200 * scale, 500 * scale, 80 * scale), "能量波：键盘R（手柄B）");

                GUI.Label(new Rect(118 * scale, 220 * scale, 500 * scale, 80 * scale), "变回苏叶锦还剩：" + (int)PersonEffect_nan1.biangoutimeccc + "秒");
                GUI.Label(new Rect(118 * scale, 220 * scale, 500 * scale, 80 * scale), "变回苏叶锦还剩：" + (int)PersonEffect_nan1.biangoutimeccc + "秒");
            }
        }
       


    }

    private bool huannan1pd = false;
    private bool huannan2pd = false;
    private bool huannv2pd = false;
    private bool huannv1pd = false;

    public static int gamenum = 1;
    Transform nan2pos;
    public static bool huanren_bool = false;
    bool lookat_pd=false;
    private float huanrentime;
    private float siwangtimecc;

   
    void Update()
    {
        // The value is cut down by zhuangtai.time_ui * 0.88 each frame and can end slightly below
        // zero. Nothing else here reads it.
        if(heihuanren>0)
        {
            heihuanren -= zhuangtai.time_ui * 0.88f;
        }
        // Recovery only runs while the game is slowed or paused and the hero is not in the touji1
        // state. During touji1 the slowdown stays as it is.
        if(Time.timeScale!=1&&nan1.GetComponent<PersonAttack_nan1>().state!=PersonAttack_nan1.Hero_Attack.touji1)
        {
            if (tanfan)
            {
                // Time.deltaTime is already scaled by timeScale, so the slower the game, the less
                // this adds. At timeScale 0 it adds nothing.
                timepd += Time.deltaTime*10;
            }
            // During the three dazhao1 states, progress uses scaled Time.deltaTime * 3. At 0.01
            // per frame that is 0.03, so about 67 frames to pass 2. This branch adds on top of the
            // tanfan branch in the same frame.
            if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_0 ||nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_1||nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dazhao1_2)
            {
                timepd += Time.deltaTime * 3f;
            }
            else if (Time.timeScale != 0)
            {
                timepd += zhuangtai.time_ui * 3f;
            }
           

            
            // Crossing 2 restores normal speed and clears both the accumulator and tanfan, so the
            // next slowdown starts counting from zero.
            if (timepd>2f)
            {
                Time.timeScale = 1f;
                timepd = 0;
                tanfan = false;
            }

            // In network games and in the listed scenes, speed is forced back to 1 in the same
            // frame. This also overrides a pause. timepd and tanfan are not cleared here.
            if (ralretix.NetMgr.isNetGame||zhuangtai.cjname== "_GameClient_Game" ||zhuangtai.cjname== "_GameClient_Game_pestilence" ||zhuangtai.cjname== "_GameClient_Game_pk" ||zhuangtai.cjname== "sence_zhulindaroubo")
            {
                Time.timeScale = 1f;
            }
        }
        
    }

}
