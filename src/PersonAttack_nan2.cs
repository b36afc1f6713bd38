/*
 * On Start it sets the attack state, loads six overlay textures and registers two animation clips
 * on this object's Animation component. Each call to texiaokai eases the overlay positions toward
 * on-screen targets by zhuangtai.time_ui, raises zhuangtai.dazhaoui and calls dazhao. Once its
 * timer passes 2, it fades the overlay out and restores every starting value. OnGUI draws the
 * textures on every GUI pass from the positions and alphas that texiaokai leaves.
 */
using UnityEngine;

public partial class PersonAttack_nan2 : MonoBehaviour {


    public Hero_Attack state;
    public Hero_Attack_yushe state_yushe;

    public bool attackLock;
    public bool attackLockjn;
    public GameObject wuqi;
    public GameObject wuqi_tui;
    public GameObject wuqi_model;
  
    public bool PKboss;
    private float dazhongtime;

    public GameObject dazhaoxj;
    public GameObject tck;

    private AnimationClip zhongjie1_dh;
    private AnimationClip zhongjie2_dh;




    float shoubing_antime;
    bool shoubing_xia;
    bool shoubing_shang;
    bool shoubing_zuo;
    bool shoubing_you;


    private float hittime;

    private bool duoshanpd;





    Texture juese;
    Texture jinengming;
    Texture zuoshang1;
    Texture zuoshang2;
    Texture youxia1;
    Texture youxia2;




    /// <summary>
    /// These starting values are off-screen positions and full alpha; the reset branch in texiaokai
    /// writes the same numbers back, so the two places must be kept in step.
    /// </summary>
    private float xiaoshi_a = 1;
    private float zuoshang2x = 390;
    private float zuoshang2y = -550;
    private float youxia2x = 234;
    private float youxia2y = 2143;
    private float jinengx = -1088;
    private float jinengy = 67;
    private float juesex = 3243;
    private float juesey = 269;
    private bool texiaopd;
    private float timexiaoshi;


    private float toumingzuoshang1;

    float mouse_antime;

    bool dazhaopd;

    int nummiss;
    float misstimecc;

    float chouhenhuanyuantime;
    float qishoupd;

    public static int qishoupdccc;

    void Start()
    {
        state = Hero_Attack.attack0;
       
        // Time.deltaTime is read only once here, so movey keeps a value based on the first frame's
        // delta.
        this.GetComponent<PersonAnimation_nan2>().movey = -Time.deltaTime * 5;

        juese = Resources.Load("dazhao_lh/juese") as Texture;
        jinengming = Resources.Load("dazhao_lh/jinengming") as Texture;
        zuoshang1 = Resources.Load("dazhao_lh/zuoshangchendi") as Texture;
        zuoshang2 = Resources.Load("dazhao_lh/zuoshangmoji") as Texture;
        youxia1 = Resources.Load("dazhao_lh/youxiachendi") as Texture;
        youxia2 = Resources.Load("dazhao_lh/youxiamoji") as Texture;



        // The clip is registered under a fixed name so it can be played by that name later; if the
        // resource is missing, Resources.Load returns null and this line throws.
        zhongjie1_dh = Resources.Load<GameObject>("xinjineng/lh@kongzhongduoshan").GetComponent<Animation>().clip;

        this.gameObject.GetComponent<Animation>().AddClip(zhongjie1_dh,"kongzhongduoshan");


        zhongjie2_dh = Resources.Load<GameObject>("xinjineng/lh@zhongjieji_dimian").GetComponent<Animation>().clip;

        this.gameObject.GetComponent<Animation>().AddClip(zhongjie2_dh, "zhongjieji_dimian");

    }

    void texiaokai()
    {
        zhuangtai.dazhaoui = true;


        // Mathf.Lerp clamps t to 0..1, so each call closes a fixed share of the gap. For example,
        // with time_ui 0.02, t is 0.24 and 390 moves to 390 + (-170 - 390) * 0.24 = 255.6.
        zuoshang2x = Mathf.Lerp(zuoshang2x, -170, zhuangtai.time_ui * 12);
        zuoshang2y = Mathf.Lerp(zuoshang2y, -170, zhuangtai.time_ui * 12);

        youxia2x = Mathf.Lerp(youxia2x, 1124, zhuangtai.time_ui * 10f);
        youxia2y = Mathf.Lerp(youxia2y, 184, zhuangtai.time_ui * 10);

        jinengx = Mathf.Lerp(jinengx, 88, zhuangtai.time_ui * 7);
        jinengy = Mathf.Lerp(jinengy, 67, zhuangtai.time_ui * 7);




        juesex = Mathf.Lerp(juesex, 1243, zhuangtai.time_ui * 7);
        juesey = Mathf.Lerp(juesey, 269, zhuangtai.time_ui * 7);

        // The timer grows by 1.6 per unit of time_ui, so the fade-out begins after about 1.25
        // units.
        timexiaoshi += zhuangtai.time_ui * 1.6f;

        dazhao();
        if (timexiaoshi > 2)
        {
            if (xiaoshi_a > 0)
            {
                // Both alphas drop by 2 per unit, so xiaoshi_a goes from 1 to zero in about 0.5
                // units; toumingzuoshang1 can go below zero until the reset.
                xiaoshi_a -= zhuangtai.time_ui * 2;
                toumingzuoshang1 -= zhuangtai.time_ui * 2;
            }
            else
            {
                xiaoshi_a = 0;




                toumingzuoshang1 = 0;





                toumingzuoshang1 = 0;

                zuoshang2x = 390;
                zuoshang2y = -550;

                youxia2x = 234;
                youxia2y = 2143;

                jinengx = -1088;
                jinengy = 67;

                juesex = 3243;
                juesey = 269;
                xiaoshi_a = 1;
                timexiaoshi = 0;
                texiaopd = false;
                zhuangtai.dazhaoui = false;
            }
        }
        else
        {
            // The backdrop fades in at 3 per unit and can end slightly above 1 on its last step.
            if (toumingzuoshang1 < 1)
                toumingzuoshang1 += zhuangtai.time_ui * 3;



        }


    }

    void OnGUI()
    {

        //把当前1920宽的界面，转成各种分辨率的
        float ad = Screen.width * 1.0f / 1920 * 1;




        GUI.color = new Color(1, 1, 1, toumingzuoshang1);




        GUI.DrawTexture(new Rect(-120 * ad, -120 * ad, zuoshang1.width * 0.8f * ad, zuoshang1.height * 0.8f * ad), zuoshang1);
        GUI.DrawTexture(new Rect(1056 * ad, 431 * ad, youxia1.width * 0.8f * ad, youxia1.height * 0.8f * ad), youxia1);

        // This alpha starts at 1, so these textures stay hidden while idle only because their
        // resting positions are off-screen.
        GUI.color = new Color(1, 1, 1, xiaoshi_a);

        GUI.DrawTexture(new Rect(zuoshang2x * ad, zuoshang2y * ad, zuoshang2.width * 0.8f * ad, zuoshang2.height * 0.8f * ad), zuoshang2);
        GUI.DrawTexture(new Rect(youxia2x * ad, youxia2y * ad, youxia2.width * 0.8f * ad, youxia2.height * 0.8f * ad), youxia2);
        GUI.DrawTexture(new Rect(jinengx * ad, jinengy * ad, jinengming.width * 0.8f * ad, jinengming.height * 0.8f * ad), jinengming);
        // The character image is drawn at full size, while the other textures are drawn at 0.8
        // scale.
        GUI.DrawTexture(new Rect(juesex * ad, juesey * ad, juese.width * 1 * ad, juese.height * 1 * ad), juese);


    }

    private int shangtiaopd;

    int dazhao1num;
    bool pdxiapi;

    float zhuantimepd;

}
