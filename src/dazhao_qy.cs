/*
 * Runs a P-triggered overlay animation. Update sets a flag and calls texiaokai each frame until
 * the reset clears it. texiaokai eases sprite positions toward targets, ramps the backing alpha
 * up, then after a timer fades everything out and restores the start values. OnGUI draws the six
 * textures from the dazhao_qy resource folder every frame with the current state.
 * zhuangtai.dazhaoui is true during playback, and zhuangtai.time_ui scales every step.
 */
using UnityEngine;

public class dazhao_qy : MonoBehaviour {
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
    /// Alpha of the backing textures, 0 at rest; xiaoshi_a is the alpha for the rest, 1 at rest.
    /// </summary>
    private float toumingzuoshang1 = 0;
    private float xiaoshi_a = 1;

 
    /// <summary>
    /// Set by P and cleared only on reset; repeated presses during playback neither restart nor
    /// stack.
    /// </summary>
    private bool texiaopd = false;

    private float timexiaoshi;
    public float x;
    public float y;
    // Use this for initialization
    void Start () {
        juese = Resources.Load("dazhao_qy/juese") as Texture;
        jinengming = Resources.Load("dazhao_qy/jinengming") as Texture;
        zuoshang1 = Resources.Load("dazhao_qy/zuoshangchendi") as Texture;
        zuoshang2 = Resources.Load("dazhao_qy/zuoshangmoji") as Texture;
        youxia1 = Resources.Load("dazhao_qy/youxiachendi") as Texture;
        youxia2 = Resources.Load("dazhao_qy/youxiamoji") as Texture;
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


        // Lerp closes time_ui*12 of the remaining gap each frame, clamped to 1. Example: time_ui
        // 0.02 gives t 0.24, moving 390 to 255.6 toward -170.
        zuoshang2x = Mathf.Lerp(zuoshang2x, -170, zhuangtai.time_ui * 12);
        zuoshang2y = Mathf.Lerp(zuoshang2y, -170, zhuangtai.time_ui * 12);

        youxia2x = Mathf.Lerp(youxia2x, 1124, zhuangtai.time_ui * 10);
        youxia2y = Mathf.Lerp(youxia2y, 184, zhuangtai.time_ui * 10);

        jinengx = Mathf.Lerp(jinengx, 64, zhuangtai.time_ui * 7);
        jinengy = Mathf.Lerp(jinengy, 39, zhuangtai.time_ui * 7);

        // The portrait eases toward 1168, 322 at rate 7.
        juesex = Mathf.Lerp(juesex, 1168 , zhuangtai.time_ui * 7);
        juesey = Mathf.Lerp(juesey, 322, zhuangtai.time_ui * 7);

       
        // The 1.6 factor ends the hold once accumulated time_ui passes 1.25.
        timexiaoshi += (zhuangtai.time_ui*1.6f);

        dazhao();



        // Both alphas drop 2 per unit of time_ui, so xiaoshi_a reaches zero or below after 0.5
        // units and the next call performs the reset.
        if (timexiaoshi > 2) {
            if (xiaoshi_a > 0) {
                xiaoshi_a -= zhuangtai.time_ui * 2;
                toumingzuoshang1 -= zhuangtai.time_ui * 2;
            } else {
                // Every start value is restored so a later P press replays identically; the flags
                // are cleared at the end.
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
            // Rises 3 per unit, about 0.33 units to full; the add follows the check, so it can
            // overshoot 1 slightly.
            if (toumingzuoshang1 < 1) {
                toumingzuoshang1 += zhuangtai.time_ui * 3;
            }
        }
    }



    void OnGUI() {

        // Reference width 1920. Example: at 1280 px, bl is 0.667 and the 0.8 size factor becomes
        // about 0.53.
        float bl = Screen.width * 1.0f / 1920.0f * 1.0f;

        // GUI.color holds until the next assignment, so only the first two draws use this alpha.
        GUI.color = new Color(1, 1, 1, toumingzuoshang1);//调整透明度
        GUI.DrawTexture(new Rect(-120 * bl, -120 * bl, zuoshang1.width * 0.8f * bl, zuoshang1.height * 0.8f * bl), zuoshang1);
        GUI.DrawTexture(new Rect(1056 * bl, 431 * bl, youxia1.width * 0.8f * bl, youxia1.height * 0.8f * bl), youxia1);


        GUI.color = new Color(1, 1, 1, xiaoshi_a);
        GUI.DrawTexture(new Rect(zuoshang2x * bl, zuoshang2y * bl, zuoshang2.width * 0.8f * bl, zuoshang2.height * 0.8f * bl), zuoshang2);
        GUI.DrawTexture(new Rect(youxia2x * bl, youxia2y * bl, youxia2.width * 0.8f * bl, youxia2.height * 0.8f * bl), youxia2);




        GUI.DrawTexture(new Rect(jinengx * bl, jinengy * bl, jinengming.width * 0.8f * bl, jinengming.height * 0.8f * bl), jinengming);

        // Portrait uses full texture size; at rest its x of 3243 units is past a 1920-wide
        // screen's right edge.
        GUI.DrawTexture(new Rect(juesex * bl, juesey * bl, juese.width * 1 * bl, juese.height * 1 * bl), juese);

    }
}
