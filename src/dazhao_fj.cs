/*
 * Plays a timed overlay animation when P is pressed. Update raises a flag and then calls texiaokai
 * on every frame while it is set. texiaokai eases four sprite positions toward targets and fades
 * the backing pair in, then fades everything out and restores the start values. OnGUI draws all
 * six textures every frame from those positions and alphas. zhuangtai.dazhaoui is held true while
 * the animation runs, and zhuangtai.time_ui sets every ease step and timer increment.
 */
using UnityEngine;

public class dazhao_fj : MonoBehaviour {
    private Texture juese;
    private Texture jinengming;
    private Texture zuoshang1;
    private Texture zuoshang2;
    private Texture youxia1;
    private Texture youxia2;
    //零界点
    private float zuoshang2x = (390);
    private float zuoshang2y = (-550);
    private float youxia2x = (234);
    private float youxia2y = (1143);

    private float jinengx = -1088 ;
    private float jinengy = 67 ;

    private float juesex = 3243 ;
    private float juesey = 269 ;

    /// <summary>
    /// Alpha of the two backing textures; 0 at rest.
    /// </summary>
    private float toumingzuoshang1 = 0;
    /// <summary>
    /// Alpha of the four moving textures; 1 at rest.
    /// </summary>
    private float xiaoshi_a = 1;

 
    /// <summary>
    /// True from a P press until the reset; pressing P again while it is true does not restart the
    /// animation.
    /// </summary>
    private bool texiaopd = false;

    private float timexiaoshi;
    public float x;
    public float y;
    // Use this for initialization
    void Start () {
        juese = Resources.Load("dazhao_fj/juese") as Texture;
        jinengming = Resources.Load("dazhao_fj/jinengming") as Texture;
        zuoshang1 = Resources.Load("dazhao_fj/zuoshangchendi") as Texture;
        zuoshang2 = Resources.Load("dazhao_fj/zuoshangmoji") as Texture;
        youxia1 = Resources.Load("dazhao_fj/youxiachendi") as Texture;
        youxia2 = Resources.Load("dazhao_fj/youxiamoji") as Texture;
    }

    // Update is called once per frame
    void Update() {
        if ((Input.GetKey(KeyCode.UpArrow))) {
            y -= 1;
        }
        if ((Input.GetKey(KeyCode.DownArrow))) {
            y += 1;
        }
        if ((Input.GetKey(KeyCode.LeftArrow))) {
            x -= 1;
        }
        if ((Input.GetKey(KeyCode.RightArrow))) {
            x += 1;
        }
        if (Input.GetKeyDown(KeyCode.P)) {
            texiaopd = true;
        }
        if (texiaopd == true) {
            texiaokai();
        }
    }

    void dazhao() {
    }

    void texiaokai() {
        zhuangtai.dazhaoui = true;


        // Lerp clamps t to at most 1 and moves this fraction of the remaining gap each frame, an
        // ease-out. Example: with time_ui 0.02, t is 0.24 and 390 first moves to 255.6 on the way
        // to -170.
        zuoshang2x = Mathf.Lerp(zuoshang2x, -170, zhuangtai.time_ui * 12);
        zuoshang2y = Mathf.Lerp(zuoshang2y, -170, zhuangtai.time_ui * 12);

        youxia2x = Mathf.Lerp(youxia2x, 1124, zhuangtai.time_ui * 10);
        youxia2y = Mathf.Lerp(youxia2y, 184, zhuangtai.time_ui * 10);

        jinengx = Mathf.Lerp(jinengx, 64, zhuangtai.time_ui * 7);
        jinengy = Mathf.Lerp(jinengy, 39, zhuangtai.time_ui * 7);

        juesex = Mathf.Lerp(juesex, 831, zhuangtai.time_ui * 7);
        juesey = Mathf.Lerp(juesey, 277, zhuangtai.time_ui * 7);

       
        // With the 1.6 factor, the hold phase ends once accumulated time_ui passes 1.25.
        timexiaoshi += (zhuangtai.time_ui*1.6f);

        dazhao();



        // Both alphas drop 2 per unit of time_ui; xiaoshi_a falls from 1 to zero or below after
        // 0.5 units, and the next call resets.
        if (timexiaoshi > 2) {
            if (xiaoshi_a > 0) {
                xiaoshi_a -= zhuangtai.time_ui * 2;
                toumingzuoshang1 -= zhuangtai.time_ui * 2;
            } else {
                // Restores every start value so the next P press replays the same animation;
                // dazhaoui is cleared last.
                xiaoshi_a = 0;
                toumingzuoshang1 = 0;
                //以下还原
                toumingzuoshang1 = 0;
                zuoshang2x = (390);
                zuoshang2y = (-550);
                youxia2x = (234);
                youxia2y = (1143);

                jinengx = -1088;
                jinengy = 67;

                juesex = 3243;
                juesey = 269;

                xiaoshi_a = 1f;

                timexiaoshi = 0;

                texiaopd = false;
                zhuangtai.dazhaoui = false;
            }
        } else {
            // Rises 3 per unit, about 0.33 units to reach 1; the check comes before the add, so it
            // can end slightly above 1.
            if (toumingzuoshang1 < 1) {
                toumingzuoshang1 += zhuangtai.time_ui * 3;
            }
        }
    }



    void OnGUI() {

        float bl = Screen.width * 1.0f / 1920.0f * 1.0f;

        // GUI.color applies to every later draw until reassigned, so only the two backing textures
        // use this alpha.
        GUI.color = new Color(1, 1, 1, toumingzuoshang1);//调整透明度
        GUI.DrawTexture(new Rect(-120 * bl, -120 * bl, zuoshang1.width * 0.8f * bl, zuoshang1.height * 0.8f * bl), zuoshang1);
        GUI.DrawTexture(new Rect(1056 * bl, 431 * bl, youxia1.width * 0.8f * bl, youxia1.height * 0.8f * bl), youxia1);


        GUI.color = new Color(1, 1, 1, xiaoshi_a);
        GUI.DrawTexture(new Rect(zuoshang2x * bl, zuoshang2y * bl, zuoshang2.width * 0.8f * bl, zuoshang2.height * 0.8f * bl), zuoshang2);
        GUI.DrawTexture(new Rect(youxia2x * bl, youxia2y * bl, youxia2.width * 0.8f * bl, youxia2.height * 0.8f * bl), youxia2);




        GUI.DrawTexture(new Rect(jinengx * bl, jinengy * bl, jinengming.width * 0.8f * bl, jinengming.height * 0.8f * bl), jinengming);

        // Drawn at full texture size rather than 0.8. At rest x is 3243 units, beyond a 1920-wide
        // screen's right edge.
        GUI.DrawTexture(new Rect(juesex * bl, juesey * bl, juese.width * 1 * bl, juese.height * 1 * bl), juese);

    }
}
