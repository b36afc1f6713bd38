/*
 * Runs a wave-based arena trial: Update watches the current wave's spawned monsters and, once
 * every one is gone and a 1.6 second delay has passed outside QTE mode, reopens the prompt and
 * waits for Space to spawn the next wave. The wave index is the static numceng. It selects which
 * hard-coded group shuaguai instantiates, is drawn on screen by OnGUI, and picks one of five
 * environment bands (0-10, 11-20, 21-30, 31-40, 41 and up). shuaguai places each monster near an
 * anchor, wires its components to a target chosen from zhuangtai.fjwuqi, parents it under wupin
 * and rebuilds the guai.houzi list. Each band after the first crossfades the camera filter, fog,
 * lights and weather effects one frame at a time, starting only from the filter state the previous
 * band leaves behind.
 */
using UnityEngine;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// All trial state lives in this one component, which also reads and writes static flags on
/// zhuangtai (dazhaoui, QTEpd, fjwuqi, chentupd) shared with other scripts.
/// </summary>
public class xuegong_guai : MonoBehaviour {
    

    /// <summary>
    /// Object whose kandizi component is switched on while the prompt is open and switched off,
    /// together with two static flags, when the prompt closes.
    /// </summary>
    public GameObject wumianxiegui;
    
    /// <summary>
    /// Prompt object found by name in Start; Update dereferences it every frame, so without a scene
    /// object named "tck" carrying tanchukuang every frame throws.
    /// </summary>
    GameObject tck;

    /// <summary>
    /// Assigned to GUI.skin in OnGUI before the wave label is drawn, so it sets the label's font
    /// and style.
    /// </summary>
    public GUISkin skin;

    /// <summary>
    /// Parent for every spawned monster. It is also handed to each monster's Hit component, and its
    /// guai component's houzi array is rebuilt from its children after each spawn.
    /// </summary>
    public GameObject wupin;
    /// <summary>
    /// Passed unchanged to the Hit component of every monster type on spawn.
    /// </summary>
    public GameObject xueji3;
    
    /// <summary>
    /// One of the two objects shuaguai can pick as the monsters' target; it is chosen when
    /// zhuangtai.fjwuqi is 0, 1, 2, 3 or 5.
    /// </summary>
    public GameObject fj;
    /// <summary>
    /// The alternative target, chosen only when zhuangtai.fjwuqi is 4.
    /// </summary>
    public GameObject fl;
    /// <summary>
    /// Spawn anchors pos1 to pos4: a monster appears at its anchor's position plus a random
    /// horizontal offset and takes the anchor's rotation.
    /// </summary>
    public GameObject pos1;
    public GameObject pos2;
    public GameObject pos3;
    public GameObject pos4;
    /// <summary>
    /// Written by shuaguai before each spawn and kept between calls, so an fjwuqi value outside 0
    /// to 5 reuses whatever target an earlier call chose.
    /// </summary>
    GameObject target;
    
        /// <summary>
        /// Monster prefabs. Each wave branch pairs a prefab with the type code shuaguai uses to
        /// find its components: the zhaoxmy ones use 1, the zhaobxmy ones use 2, zhaoshixuejingying
        /// and zhaoshixueboss use 3, zhaoxiaogou and zhaozibaozhu use 4, and zhaodagou uses 5.
        /// </summary>
        public GameObject zhaoxmy1;
        public GameObject zhaoxmy2;
        public GameObject zhaoxmy3;
        public GameObject zhaoxmy4;
        public GameObject zhaobxmy1;
        public GameObject zhaobxmy2;
        public GameObject zhaobxmy3;
        public GameObject zhaoshixuejingying;
    public GameObject zhaoshixueboss;
    public GameObject zhaoxiaogou;
        public GameObject zhaozibaozhu;
        public GameObject zhaodagou;

    /// <summary>
    /// Spawned with type code 6, so the prefab must carry the Bianfu Hit, Animation and Caozuo
    /// components.
    /// </summary>
    public GameObject zhaobianfu;

    /// <summary>
    /// The zhaoxlx prefabs are spawned with code 7 (Xlx components), the zhaozlx ones with code 8
    /// (Zlx), and zhaodlx1, 2, 4 and zhaodlxboss with code 9 (Garrovel).
    /// </summary>
    public GameObject zhaoxlx1;
        public GameObject zhaoxlx2;
        public GameObject zhaoxlx3;
        public GameObject zhaoxlx4;
    public GameObject zhaozlx1;
        public GameObject zhaozlx2;
        public GameObject zhaozlx3;
        public GameObject zhaozlx4;
    public GameObject zhaodlx1;
        public GameObject zhaodlx2;
        public GameObject zhaodlx4;
    public GameObject zhaodlxboss;

    /// <summary>
    /// Spawned with code 10 (Fl components), once, as the only monster of wave 35.
    /// </summary>
    public GameObject zhaofl;

    /// <summary>
    /// Spawned with code 13 (Hf components) as the single monster of the last wave, numceng 49 to
    /// 50.
    /// </summary>
    public GameObject zhaohf;

    /// <summary>
    /// Spawned with code 11 (Nvyao components) in waves 36 and 37.
    /// </summary>
    public GameObject zhaonvyao;

    /// <summary>
    /// Spawned with code 12 (Shadan components) as the single monster of wave 40.
    /// </summary>
    public GameObject zhaoshadan;

    /// <summary>
    /// Instances of the current wave. It is null until the first wave and is replaced by a new
    /// array sized to the exact spawn count each wave. Destroyed entries test false, which is how
    /// the end of a wave is detected.
    /// </summary>
    GameObject[] guaicc;
    /// <summary>
    /// Seconds since the wave was found empty, counted only outside QTE mode; reset to 0 on any
    /// frame where a monster from guaicc still exists.
    /// </summary>
    float qingguaitimeyanchi = 0;

    

    /// <summary>
    /// Current wave number shared through a static field. Start does not reset it, so its value
    /// outlives this component instance. It only increases: by one per spawned wave, or by the
    /// Alpha0 key up to 49.
    /// </summary>
    public static int numceng = 0;

    /// <summary>
    /// Ground object whose MeshRenderer material is swapped between tudi, bingdi and tudihei as the
    /// bands change.
    /// </summary>
    public GameObject dimian;
    public Material tudi;
    public Material bingdi;
    public Material tudihei;
    /// <summary>
    /// Object with a ParticleSystem and a lizispeed component; the bands start or stop its
    /// particles and set speed to 2 or 0.6.
    /// </summary>
    public GameObject wuqi;
    /// <summary>
    /// fire, rain and snow are weather effects: fire and rain are toggled with SetActive, while
    /// snow's ParticleSystem is played or stopped including its children.
    /// </summary>
    public GameObject fire;
    public GameObject rain;
    public GameObject snow;
    /// <summary>
    /// Two lights whose intensity each band eases toward its own pair of targets.
    /// </summary>
    public GameObject light1;
    public GameObject light2;
    /// <summary>
    /// Holds the controllers found under wupin on the last spawn; used only to fill guai.houzi.
    /// </summary>
    CharacterController[] houzicc;
    /// <summary>
    /// Rotation reused across spawns; each call overwrites it from the anchor's Euler angles before
    /// Instantiate.
    /// </summary>
    Quaternion cc;

    /// <summary>
    /// Opens the prompt with the start text; the first wave is spawned by Update once Space is
    /// pressed while numceng is 0.
    /// </summary>
    void Start()
    {
        
        tck = GameObject.Find("tck");
        // jiaoxue_open opens the prompt before its text is set. Update's first check then sees it
        // open and enables kandizi.
        tck.GetComponent<tanchukuang>().jiaoxue_open();
        tck.GetComponent<tanchukuang>().wenzi = "按空格开始";
        
    }
    /// <summary>
    /// Draws the current wave number as a label, scaled from a 1920-wide reference layout.
    /// </summary>
    void OnGUI()
    {
        // Hides the label while zhuangtai.dazhaoui is set, before the skin is even assigned.
        if (zhuangtai.dazhaoui) { return; }
        GUI.skin = skin;
        // Scale factor from screen width alone; at 1280 wide a = 0.667, so the label rect becomes
        // (13.3, 240, 333.3, 53.3).
        float a = (Screen.width * 1f / 1920f)*1f;
        // Two ultrawide resolutions override the width ratio: 2560x1080 would give 1.333 but uses
        // 1, and 3440x1440 would give 1.79 but uses 1.35, so the label scales with height rather
        // than width there.
        if(Screen.width == 2560 && Screen.height == 1080)
        { a = 1; }
        if (Screen.width == 3440 && Screen.height == 1440)
        { a = 1.35f; }

        // With time scale 0 nothing is drawn, so the wave label vanishes whenever the game is
        // paused.
        if (Time.timeScale == 0) { return; }
        
        // Shows numceng as the floor number; it updates the moment a wave spawns, not when it is
        // cleared.
        GUI.Label(new Rect(20 * a, 360 * a, 500 * a, 80 * a), "试炼关卡：第 " + numceng + " 层");


    }
    /// <summary>
    /// Runs once per frame in this order: sync kandizi with the prompt, start wave 1 on the first
    /// Space, check whether the wave is empty, maybe spawn the next wave, handle the Alpha0 skip,
    /// then advance the environment band for numceng.
    /// </summary>
    void Update () {
        
        // kandizi is forced on every frame while the prompt is open.
        if (tck.GetComponent<tanchukuang>().open)
        {
            this.wumianxiegui.GetComponent<kandizi>().enabled = true;
        }
        else if (this.wumianxiegui.GetComponent<kandizi>().enabled)
        {//关开关的时候
            // Disabling kandizi also clears xuetiao_zhujue.jiaohuui and kandizi.lookpd, so neither
            // flag stays set once the prompt is gone.
            this.wumianxiegui.GetComponent<kandizi>().enabled = false;
            xuetiao_zhujue.jiaohuui = false;
            kandizi.lookpd = false;
        }
        
        // First wave: three zhaoxmy1 (code 1) at pos1. This runs before the emptiness check, so in
        // the same frame the fresh instances make pdneicun false and the Space press cannot also
        // trigger the next-wave branch.
        if (Input.GetKeyDown(KeyCode.Space) && numceng == 0)
        {
            numceng++;
            tck.GetComponent<tanchukuang>().open = false;
            // Each wave allocates guaicc with exactly as many slots as it fills; a size smaller
            // than the spawn count throws IndexOutOfRangeException, and a larger one leaves null
            // slots that read as dead.
            guaicc = new GameObject[3];
            guaicc[0] = shuaguai(zhaoxmy1, 1, pos1);
            guaicc[1] = shuaguai(zhaoxmy1, 1, pos1);
            guaicc[2] = shuaguai(zhaoxmy1, 1, pos1);
        }
        // Starts true and is cleared by any surviving monster, so a null guaicc (before the first
        // wave) counts as an empty wave.
        bool pdneicun = true;
        if (guaicc!=null)
        {
            
            for (int i = 0; i < guaicc.Length; i++)
            {
                // Unity's bool conversion for GameObject is false for destroyed objects as well as
                // null, so killed monsters drop out without the array being edited.
                if (guaicc[i])
                {
                    //如果怪存在
                    pdneicun = false;
                }


            }
        }
        else
        {
            //上一次的怪也已经被杀完了
        }
        // Reached on every frame the wave is empty, including before the first wave if numceng was
        // pushed above 0 with Alpha0.
        if (pdneicun)
        {
            //怪死完了
            if (!zhuangtai.QTEpd)
            {
                // The delay does not advance while zhuangtai.QTEpd is set, so a QTE running after
                // the last kill postpones the next-wave prompt.
                qingguaitimeyanchi = qingguaitimeyanchi + Time.deltaTime;
            }
            
            
            // After more than 1.6 s of non-QTE time, which is about 97 frames at 60 fps, the
            // prompt opens and Space is accepted.
            if (qingguaitimeyanchi > 1.6f)
            {
                // The prompt is reopened only when closed, so jiaoxue_open runs once per cleared
                // wave rather than every frame.
                if (!tck.GetComponent<tanchukuang>().open)
                {
                    tck.GetComponent<tanchukuang>().jiaoxue_open();
                    tck.GetComponent<tanchukuang>().wenzi = "按空格开始下一关";
                }
                
                // Exactly one branch below matches numceng, and each increments it first, so one
                // Space press spawns one wave. At numceng 50 no branch matches, and the prompt
                // stays open with no further wave.
                if (Input.GetKeyDown(KeyCode.Space))
                {
                    // Wave 1 to 2: five monsters at pos2, three zhaoxmy1 and two zhaoxmy2, all
                    // code 1. Each branch also closes the prompt, so the close handling in the
                    // next frame's first check runs.
                    if (numceng == 1)
                    {
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[5];
                        guaicc[0] = shuaguai(zhaoxmy1, 1, pos2);
                        guaicc[1] = shuaguai(zhaoxmy1, 1, pos2);
                        guaicc[2] = shuaguai(zhaoxmy1, 1, pos2);
                        guaicc[3] = shuaguai(zhaoxmy2, 1, pos2);
                        guaicc[4] = shuaguai(zhaoxmy2, 1, pos2);
                    }
                    else if (numceng == 2)
                    {
                        // Wave 2 to 3: seven code-1 monsters, zhaoxmy1 at pos1, pos2 and pos1,
                        // zhaoxmy2 at pos2 and pos1, and two zhaoxmy3 at pos1.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[7];
                        guaicc[0] = shuaguai(zhaoxmy1, 1, pos1);
                        guaicc[1] = shuaguai(zhaoxmy1, 1, pos2);
                        guaicc[2] = shuaguai(zhaoxmy1, 1, pos1);
                        guaicc[3] = shuaguai(zhaoxmy2, 1, pos2);
                        guaicc[4] = shuaguai(zhaoxmy2, 1, pos1);
                        guaicc[5] = shuaguai(zhaoxmy3, 1, pos1);
                        guaicc[6] = shuaguai(zhaoxmy3, 1, pos1);
                    }
                    else if (numceng == 3)
                    {
                        // Wave 3 to 4: six code-1 monsters, zhaoxmy4 at pos1, pos2 and pos1, two
                        // zhaoxmy1 and one zhaoxmy3 at pos2.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[6];
                        guaicc[0] = shuaguai(zhaoxmy4, 1, pos1);
                        guaicc[1] = shuaguai(zhaoxmy4, 1, pos2);
                        guaicc[2] = shuaguai(zhaoxmy4, 1, pos1);
                        guaicc[3] = shuaguai(zhaoxmy1, 1, pos2);
                        guaicc[4] = shuaguai(zhaoxmy1, 1, pos2);
                        guaicc[5] = shuaguai(zhaoxmy3, 1, pos2);
                    }
                    else if (numceng == 4)
                    {
                        // Wave 4 to 5: seven code-1 monsters all at pos1, three zhaoxmy4 and four
                        // zhaoxmy2.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[7];
                        guaicc[0] = shuaguai(zhaoxmy4, 1, pos1);
                        guaicc[1] = shuaguai(zhaoxmy4, 1, pos1);
                        guaicc[2] = shuaguai(zhaoxmy4, 1, pos1);
                        guaicc[3] = shuaguai(zhaoxmy2, 1, pos1);
                        guaicc[4] = shuaguai(zhaoxmy2, 1, pos1);
                        guaicc[5] = shuaguai(zhaoxmy2, 1, pos1);
                        guaicc[6] = shuaguai(zhaoxmy2, 1, pos1);
                    }
                    else if (numceng == 5)
                    {
                        // Wave 5 to 6: two zhaoxmy1 at pos1 plus the first code-2 monster,
                        // zhaobxmy1, at pos2.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[3];
                        guaicc[0] = shuaguai(zhaoxmy1, 1, pos1);
                        guaicc[1] = shuaguai(zhaoxmy1, 1, pos1);
                        guaicc[2] = shuaguai(zhaobxmy1, 2, pos2);
                    }
                    else if (numceng == 6)
                    {
                        // Wave 6 to 7: two zhaoxmy2 and one zhaobxmy2 (code 2), all at pos1.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[3];
                        guaicc[0] = shuaguai(zhaoxmy2, 1, pos1);
                        guaicc[1] = shuaguai(zhaoxmy2, 1, pos1);
                        guaicc[2] = shuaguai(zhaobxmy2, 2, pos1);
                        
                    }
                    else if (numceng == 7)
                    {
                        // Wave 7 to 8: three monsters at pos2, zhaoxmy4, zhaoxmy3 and zhaobxmy3
                        // (code 2).
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[3];
                        guaicc[0] = shuaguai(zhaoxmy4, 1, pos2);
                        guaicc[1] = shuaguai(zhaoxmy3, 1, pos2);
                        guaicc[2] = shuaguai(zhaobxmy3, 2, pos2);
                    }
                    else if (numceng == 8)
                    {
                        // Wave 8 to 9: two code-2 monsters only, zhaobxmy2 at pos1 and zhaobxmy3
                        // at pos2.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[2];
                        guaicc[0] = shuaguai(zhaobxmy2, 2, pos1);
                        guaicc[1] = shuaguai(zhaobxmy3, 2, pos2);
                    }
                    else if (numceng == 9)
                    {
                        // Wave 9 to 10: a single zhaoshixuejingying (code 3) at pos1.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[1];
                        guaicc[0] = shuaguai(zhaoshixuejingying, 3, pos1);
                    }
                    else if (numceng == 10)
                    {
                        // Wave 10 to 11: six zhaoxiaogou (code 4), three at pos1 and three at
                        // pos2. Reaching 11 also switches the environment to the second band on
                        // this frame.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[6];
                        guaicc[0] = shuaguai(zhaoxiaogou, 4, pos1);
                        guaicc[1] = shuaguai(zhaoxiaogou, 4, pos1);
                        guaicc[2] = shuaguai(zhaoxiaogou, 4, pos1);
                        guaicc[3] = shuaguai(zhaoxiaogou, 4, pos2);
                        guaicc[4] = shuaguai(zhaoxiaogou, 4, pos2);
                        guaicc[5] = shuaguai(zhaoxiaogou, 4, pos2);
                    }
                    else if (numceng == 11)
                    {
                        // Wave 11 to 12: ten zhaoxiaogou spread as three at pos1, three at pos2,
                        // two at pos3 and two at pos4.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[10];
                        guaicc[0] = shuaguai(zhaoxiaogou, 4, pos1);
                        guaicc[1] = shuaguai(zhaoxiaogou, 4, pos1);
                        guaicc[2] = shuaguai(zhaoxiaogou, 4, pos1);

                        guaicc[3] = shuaguai(zhaoxiaogou, 4, pos2);
                        guaicc[4] = shuaguai(zhaoxiaogou, 4, pos2);
                        guaicc[5] = shuaguai(zhaoxiaogou, 4, pos2);

                        guaicc[6] = shuaguai(zhaoxiaogou, 4, pos3);
                        guaicc[7] = shuaguai(zhaoxiaogou, 4, pos3);

                        guaicc[8] = shuaguai(zhaoxiaogou, 4, pos4);
                        guaicc[9] = shuaguai(zhaoxiaogou, 4, pos4);
                    }
                    else if (numceng == 12)
                    {
                        // Wave 12 to 13: six zhaozibaozhu, three at pos1 and three at pos2. They
                        // use code 4, so the prefab carries the same Gou components as
                        // zhaoxiaogou.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[6];
                        guaicc[0] = shuaguai(zhaozibaozhu, 4, pos1);
                        guaicc[1] = shuaguai(zhaozibaozhu, 4, pos1);
                        guaicc[2] = shuaguai(zhaozibaozhu, 4, pos1);

                        guaicc[3] = shuaguai(zhaozibaozhu, 4, pos2);
                        guaicc[4] = shuaguai(zhaozibaozhu, 4, pos2);
                        guaicc[5] = shuaguai(zhaozibaozhu, 4, pos2);
                    }
                    else if (numceng == 13)
                    {
                        // Wave 13 to 14: one zhaodagou (code 5) with two zhaoxiaogou (code 4), all
                        // at pos1.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[3];
                        guaicc[0] = shuaguai(zhaodagou, 5, pos1);
                        guaicc[1] = shuaguai(zhaoxiaogou, 4, pos1);
                        guaicc[2] = shuaguai(zhaoxiaogou, 4, pos1);
                    }
                    else if (numceng == 14)
                    {
                        // Wave 14 to 15: zhaodagou at pos2 and pos1, zhaozibaozhu at pos3 and
                        // pos4.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[4];
                        guaicc[0] = shuaguai(zhaodagou, 5, pos2);
                        guaicc[1] = shuaguai(zhaodagou, 5, pos1);
                        guaicc[2] = shuaguai(zhaozibaozhu, 4, pos3);
                        guaicc[3] = shuaguai(zhaozibaozhu, 4, pos4);
                    }
                    else if (numceng == 15)
                    {
                        // Wave 15 to 16: mixes codes 1 and 4, zhaoxmy1 and zhaoxmy2 each at pos1
                        // and pos2, zhaoxiaogou at pos3 and pos4.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[6];
                        guaicc[0] = shuaguai(zhaoxmy1, 1, pos1);
                        guaicc[1] = shuaguai(zhaoxmy1, 1, pos2);
                        guaicc[2] = shuaguai(zhaoxmy2, 1, pos1);

                        guaicc[3] = shuaguai(zhaoxmy2, 1, pos2);
                        guaicc[4] = shuaguai(zhaoxiaogou, 4, pos3);
                        guaicc[5] = shuaguai(zhaoxiaogou, 4, pos4);
                    }
                    else if (numceng == 16)
                    {
                        // Wave 16 to 17: eight monsters, zhaoxmy3 and zhaoxmy4 each at pos1 and
                        // pos2, and zhaoxiaogou twice at each of pos3 and pos4.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[8];
                        guaicc[0] = shuaguai(zhaoxmy3, 1, pos1);
                        guaicc[1] = shuaguai(zhaoxmy3, 1, pos2);
                        guaicc[2] = shuaguai(zhaoxmy4, 1, pos1);

                        guaicc[3] = shuaguai(zhaoxmy4, 1, pos2);
                        guaicc[4] = shuaguai(zhaoxiaogou, 4, pos3);
                        guaicc[5] = shuaguai(zhaoxiaogou, 4, pos4);
                        guaicc[6] = shuaguai(zhaoxiaogou, 4, pos3);
                        guaicc[7] = shuaguai(zhaoxiaogou, 4, pos4);
                    }
                    else if (numceng == 17)
                    {
                        // Wave 17 to 18: zhaobxmy2 at pos1, two zhaoxmy4 at pos2, zhaoxiaogou at
                        // pos3 and pos4.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[5];
                        guaicc[0] = shuaguai(zhaobxmy2, 2, pos1);
                        guaicc[1] = shuaguai(zhaoxmy4, 1, pos2);

                        guaicc[2] = shuaguai(zhaoxmy4, 1, pos2);
                        guaicc[3] = shuaguai(zhaoxiaogou, 4, pos3);
                        guaicc[4] = shuaguai(zhaoxiaogou, 4, pos4);
                    }
                    else if (numceng == 18)
                    {
                        // Wave 18 to 19: seven monsters, zhaobxmy3 and two zhaoxmy4 at pos2,
                        // zhaoxiaogou at pos3 and pos4, two zhaoxmy2 at pos1.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[7];
                        guaicc[0] = shuaguai(zhaobxmy3, 2, pos2);
                        guaicc[1] = shuaguai(zhaoxmy4, 1, pos2);

                        guaicc[2] = shuaguai(zhaoxmy4, 1, pos2);
                        guaicc[3] = shuaguai(zhaoxiaogou, 4, pos3);
                        guaicc[4] = shuaguai(zhaoxiaogou, 4, pos4);
                        guaicc[5] = shuaguai(zhaoxmy2, 1, pos1);
                        guaicc[6] = shuaguai(zhaoxmy2, 1, pos1);
                    }
                    else if (numceng == 19)
                    {
                        // Wave 19 to 20: a single zhaoshixueboss at pos1, using the same code 3
                        // components as zhaoshixuejingying.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[1];
                        guaicc[0] = shuaguai(zhaoshixueboss, 3, pos1);
                    }
                    else if (numceng == 20)
                    {
                        // Wave 20 to 21: five zhaobianfu (code 6), two at pos3, two at pos4 and
                        // one at pos2. numceng becomes 21, starting the third band.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[5];
                        guaicc[0] = shuaguai(zhaobianfu, 6, pos3);
                        guaicc[1] = shuaguai(zhaobianfu, 6, pos3);
                        guaicc[2] = shuaguai(zhaobianfu, 6, pos4);
                        guaicc[3] = shuaguai(zhaobianfu, 6, pos4);
                        guaicc[4] = shuaguai(zhaobianfu, 6, pos2);
                    }
                    else if (numceng == 21)
                    {
                        // Wave 21 to 22: zhaobianfu at pos3 and pos4, then two zhaoxlx1 and two
                        // zhaoxlx2 (code 7) at pos1.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[6];
                        guaicc[0] = shuaguai(zhaobianfu, 6, pos3);
                        guaicc[1] = shuaguai(zhaobianfu, 6, pos4);
                        guaicc[2] = shuaguai(zhaoxlx1, 7, pos1);
                        guaicc[3] = shuaguai(zhaoxlx1, 7, pos1);
                        guaicc[4] = shuaguai(zhaoxlx2, 7, pos1);
                        guaicc[5] = shuaguai(zhaoxlx2, 7, pos1);
                    }
                    else if (numceng == 22)
                    {
                        // Wave 22 to 23: eight monsters, zhaobianfu at pos3, pos4 and pos3, three
                        // zhaoxlx2 at pos1 and two at pos2.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[8];
                        guaicc[0] = shuaguai(zhaobianfu, 6, pos3);
                        guaicc[1] = shuaguai(zhaobianfu, 6, pos4);
                        guaicc[2] = shuaguai(zhaobianfu, 6, pos3);
                        guaicc[3] = shuaguai(zhaoxlx2, 7, pos1);
                        guaicc[4] = shuaguai(zhaoxlx2, 7, pos1);
                        guaicc[5] = shuaguai(zhaoxlx2, 7, pos1);
                        guaicc[6] = shuaguai(zhaoxlx2, 7, pos2);
                        guaicc[7] = shuaguai(zhaoxlx2, 7, pos2);
                    }
                    else if (numceng == 23)
                    {
                        // Wave 23 to 24: six code-7 monsters, zhaoxlx2 twice at pos1 and twice at
                        // pos2, zhaoxlx3 at pos3 and pos4.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[6];
                        guaicc[0] = shuaguai(zhaoxlx2, 7, pos1);
                        guaicc[1] = shuaguai(zhaoxlx2, 7, pos1);
                        guaicc[2] = shuaguai(zhaoxlx2, 7, pos2);
                        guaicc[3] = shuaguai(zhaoxlx2, 7, pos2);
                        guaicc[4] = shuaguai(zhaoxlx3, 7, pos3);
                        guaicc[5] = shuaguai(zhaoxlx3, 7, pos4);
                    }
                    else if (numceng == 24)
                    {
                        // Wave 24 to 25: the previous wave's six plus two zhaoxlx1 at pos1, eight
                        // in all.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[8];
                        guaicc[0] = shuaguai(zhaoxlx2, 7, pos1);
                        guaicc[1] = shuaguai(zhaoxlx2, 7, pos1);
                        guaicc[2] = shuaguai(zhaoxlx2, 7, pos2);
                        guaicc[3] = shuaguai(zhaoxlx2, 7, pos2);
                        guaicc[4] = shuaguai(zhaoxlx3, 7, pos3);
                        guaicc[5] = shuaguai(zhaoxlx3, 7, pos4);
                        guaicc[6] = shuaguai(zhaoxlx1, 7, pos1);
                        guaicc[7] = shuaguai(zhaoxlx1, 7, pos1);
                    }
                    else if (numceng == 25)
                    {
                        // Wave 25 to 26: two zhaoxlx4 at pos1, two zhaoxlx2 at pos2, zhaoxlx3 at
                        // pos3 and pos4.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[6];
                        guaicc[0] = shuaguai(zhaoxlx4, 7, pos1);
                        guaicc[1] = shuaguai(zhaoxlx4, 7, pos1);

                        guaicc[2] = shuaguai(zhaoxlx2, 7, pos2);
                        guaicc[3] = shuaguai(zhaoxlx2, 7, pos2);

                        guaicc[4] = shuaguai(zhaoxlx3, 7, pos3);
                        guaicc[5] = shuaguai(zhaoxlx3, 7, pos4);

                    }
                    else if (numceng == 26)
                    {
                        // Wave 26 to 27: four zhaozlx2 (code 8), all at pos1.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[4];
                        guaicc[0] = shuaguai(zhaozlx2, 8, pos1);
                        guaicc[1] = shuaguai(zhaozlx2, 8, pos1);

                        guaicc[2] = shuaguai(zhaozlx2, 8, pos1);
                        guaicc[3] = shuaguai(zhaozlx2, 8, pos1);

                    }
                    else if (numceng == 27)
                    {
                        // Wave 27 to 28: six code-8 monsters at pos1, three zhaozlx4 and three
                        // zhaozlx2.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[6];
                        guaicc[0] = shuaguai(zhaozlx4, 8, pos1);
                        guaicc[1] = shuaguai(zhaozlx4, 8, pos1);

                        guaicc[2] = shuaguai(zhaozlx2, 8, pos1);
                        guaicc[3] = shuaguai(zhaozlx2, 8, pos1);

                        guaicc[4] = shuaguai(zhaozlx4, 8, pos1);
                        guaicc[5] = shuaguai(zhaozlx2, 8, pos1);
                    }
                    else if (numceng == 28)
                    {
                        // Wave 28 to 29: six code-8 monsters at pos2, two zhaozlx4, two zhaozlx2,
                        // one zhaozlx1 and one zhaozlx3.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[6];
                        guaicc[0] = shuaguai(zhaozlx4, 8, pos2);
                        guaicc[1] = shuaguai(zhaozlx4, 8, pos2);

                        guaicc[2] = shuaguai(zhaozlx2, 8, pos2);
                        guaicc[3] = shuaguai(zhaozlx2, 8, pos2);

                        guaicc[4] = shuaguai(zhaozlx1, 8, pos2);
                        guaicc[5] = shuaguai(zhaozlx3, 8, pos2);
                    }
                    else if (numceng == 29)
                    {
                        // Wave 29 to 30: a single zhaodlxboss (code 9) at pos1.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[1];
                        guaicc[0] = shuaguai(zhaodlxboss, 9, pos1);
                    }
                    else if (numceng == 30)
                    {
                        // Wave 30 to 31: zhaodlx4 (code 9) with two zhaozlx4 (code 8), all at
                        // pos2. numceng becomes 31, starting the fourth band.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[3];
                        guaicc[0] = shuaguai(zhaodlx4, 9, pos2);

                        guaicc[1] = shuaguai(zhaozlx4, 8, pos2);
                        guaicc[2] = shuaguai(zhaozlx4, 8, pos2);
                        
                    }
                    else if (numceng == 31)
                    {
                        // Wave 31 to 32: zhaodlx2 with two zhaozlx2, all at pos1.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[3];
                        guaicc[0] = shuaguai(zhaodlx2, 9, pos1);

                        guaicc[1] = shuaguai(zhaozlx2, 8, pos1);
                        guaicc[2] = shuaguai(zhaozlx2, 8, pos1);

                    }
                    else if (numceng == 32)
                    {
                        // Wave 32 to 33: zhaodlx1, zhaozlx2 and zhaozlx4, all at pos1.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[3];
                        guaicc[0] = shuaguai(zhaodlx1, 9, pos1);

                        guaicc[1] = shuaguai(zhaozlx2, 8, pos1);
                        guaicc[2] = shuaguai(zhaozlx4, 8, pos1);

                    }
                    else if (numceng == 33)
                    {
                        // Wave 33 to 34: two code-9 monsters at pos2, zhaodlx1 and zhaodlx4.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[2];
                        guaicc[0] = shuaguai(zhaodlx1, 9, pos2);

                        guaicc[1] = shuaguai(zhaodlx4, 9, pos2);

                    }
                    else if (numceng == 34)
                    {
                        // Wave 34 to 35: a single zhaofl (code 10) at pos1.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[1];
                        guaicc[0] = shuaguai(zhaofl, 10, pos1);
                    }
                    else if (numceng == 35)
                    {
                        // Wave 35 to 36: two zhaonvyao (code 11), one at pos1 and one at pos2.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[2];
                        guaicc[0] = shuaguai(zhaonvyao, 11, pos1);
                        guaicc[1] = shuaguai(zhaonvyao, 11, pos2);
                    }
                    else if (numceng == 36)
                    {
                        // Wave 36 to 37: zhaonvyao alternating pos1 and pos2 four times, plus
                        // zhaobianfu at pos3 and pos4.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[6];
                        guaicc[0] = shuaguai(zhaonvyao, 11, pos1);
                        guaicc[1] = shuaguai(zhaonvyao, 11, pos2);
                        guaicc[2] = shuaguai(zhaonvyao, 11, pos1);

                        guaicc[3] = shuaguai(zhaonvyao, 11, pos2);

                        guaicc[4] = shuaguai(zhaobianfu, 6, pos3);
                        guaicc[5] = shuaguai(zhaobianfu, 6, pos4);
                    }
                    else if (numceng == 37)
                    {
                        // Wave 37 to 38: zhaobxmy3 at pos1, then at pos2 two zhaoxmy1, two
                        // zhaoxmy2 and three zhaoxmy4.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[8];
                        guaicc[0] = shuaguai(zhaobxmy3, 2, pos1);
                        guaicc[1] = shuaguai(zhaoxmy1, 1, pos2);

                        guaicc[2] = shuaguai(zhaoxmy1, 1, pos2);

                        guaicc[3] = shuaguai(zhaoxmy2, 1, pos2);
                        guaicc[4] = shuaguai(zhaoxmy2, 1, pos2);

                        guaicc[5] = shuaguai(zhaoxmy4, 1, pos2);
                        guaicc[6] = shuaguai(zhaoxmy4, 1, pos2);
                        guaicc[7] = shuaguai(zhaoxmy4, 1, pos2);
                    }
                    else if (numceng == 38)
                    {
                        // Wave 38 to 39: one of each code-2 monster, zhaobxmy3 at pos3, zhaobxmy1
                        // at pos2 and zhaobxmy2 at pos1.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[3];
                        guaicc[0] = shuaguai(zhaobxmy3, 2, pos3);
                        guaicc[1] = shuaguai(zhaobxmy1, 2, pos2);
                        guaicc[2] = shuaguai(zhaobxmy2, 2, pos1);
                        
                    }
                    else if (numceng == 39)
                    {
                        // Wave 39 to 40: a single zhaoshadan (code 12) at pos1.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[1];
                        guaicc[0] = shuaguai(zhaoshadan, 12, pos1);
                    }
                    else if (numceng == 40)
                    {
                        // Wave 40 to 41, the largest at twelve: four zhaoxiaogou each at pos1 and
                        // pos2, two zhaobianfu each at pos3 and pos4. numceng becomes 41, starting
                        // the last band.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[12];
                        guaicc[0] = shuaguai(zhaoxiaogou, 4, pos1);
                        guaicc[1] = shuaguai(zhaoxiaogou, 4, pos1);
                        guaicc[2] = shuaguai(zhaoxiaogou, 4, pos1);
                        guaicc[3] = shuaguai(zhaoxiaogou, 4, pos1);

                        guaicc[4] = shuaguai(zhaoxiaogou, 4, pos2);
                        guaicc[5] = shuaguai(zhaoxiaogou, 4, pos2);
                        guaicc[6] = shuaguai(zhaoxiaogou, 4, pos2);
                        guaicc[7] = shuaguai(zhaoxiaogou, 4, pos2);

                        guaicc[8] = shuaguai(zhaobianfu, 6, pos3);
                        guaicc[9] = shuaguai(zhaobianfu, 6, pos3);
                        guaicc[10] = shuaguai(zhaobianfu, 6, pos4);
                        guaicc[11] = shuaguai(zhaobianfu, 6, pos4);
                    }
                    else if (numceng == 41)
                    {
                        // Wave 41 to 42: four zhaoxiaogou at pos1 and two zhaodagou at pos2.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[6];
                        guaicc[0] = shuaguai(zhaoxiaogou, 4, pos1);
                        guaicc[1] = shuaguai(zhaoxiaogou, 4, pos1);
                        guaicc[2] = shuaguai(zhaoxiaogou, 4, pos1);
                        guaicc[3] = shuaguai(zhaoxiaogou, 4, pos1);

                        guaicc[4] = shuaguai(zhaodagou, 5, pos2);
                        guaicc[5] = shuaguai(zhaodagou, 5, pos2);
                    }
                    else if (numceng == 42)
                    {
                        // Wave 42 to 43: two zhaoxlx1 and two zhaoxlx4 at pos2, then two zhaozlx2
                        // and two zhaozlx1 at pos1.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[8];
                        guaicc[0] = shuaguai(zhaoxlx1, 7, pos2);
                        guaicc[1] = shuaguai(zhaoxlx1, 7, pos2);
                        guaicc[2] = shuaguai(zhaoxlx4, 7, pos2);
                        guaicc[3] = shuaguai(zhaoxlx4, 7, pos2);

                        guaicc[4] = shuaguai(zhaozlx2, 8, pos1);
                        guaicc[5] = shuaguai(zhaozlx2, 8, pos1);
                        guaicc[6] = shuaguai(zhaozlx1, 8, pos1);
                        guaicc[7] = shuaguai(zhaozlx1, 8, pos1);
                    }
                    else if (numceng == 43)
                    {
                        // Wave 43 to 44: zhaodlx2, zhaozlx1 and two zhaozlx4 at pos1, zhaozlx2 at
                        // pos3 and pos4.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[6];
                        guaicc[0] = shuaguai(zhaodlx2, 9, pos1);

                        guaicc[1] = shuaguai(zhaozlx1, 8, pos1);
                        guaicc[2] = shuaguai(zhaozlx4, 8, pos1);
                        guaicc[3] = shuaguai(zhaozlx4, 8, pos1);

                        guaicc[4] = shuaguai(zhaozlx2, 8, pos3);
                        guaicc[5] = shuaguai(zhaozlx2, 8, pos4);
                    }
                    else if (numceng == 44)
                    {
                        // Wave 44 to 45: zhaodlx2 at pos2 and zhaodlx1 at pos1.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[2];
                        guaicc[0] = shuaguai(zhaodlx2, 9, pos2);

                        guaicc[1] = shuaguai(zhaodlx1, 9, pos1);

                    }
                    else if (numceng == 45)
                    {
                        // Wave 45 to 46: zhaodlx1 at pos1, zhaodlx4 at pos2, zhaobxmy1 at pos3,
                        // zhaobxmy3 at pos4.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[4];
                        guaicc[0] = shuaguai(zhaodlx1, 9, pos1);

                        guaicc[1] = shuaguai(zhaodlx4, 9, pos2);
                        guaicc[2] = shuaguai(zhaobxmy1, 2, pos3);
                        guaicc[3] = shuaguai(zhaobxmy3, 2, pos4);

                    }
                    else if (numceng == 46)
                    {
                        // Wave 46 to 47: zhaodlx2 at pos1, zhaodlx4 at pos2, zhaodagou at pos3,
                        // zhaobxmy3 at pos4.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[4];
                        guaicc[0] = shuaguai(zhaodlx2, 9, pos1);

                        guaicc[1] = shuaguai(zhaodlx4, 9, pos2);
                        guaicc[2] = shuaguai(zhaodagou, 5, pos3);
                        guaicc[3] = shuaguai(zhaobxmy3, 2, pos4);

                    }
                    else if (numceng == 47)
                    {
                        // Wave 47 to 48: seven monsters at pos1, zhaoshixuejingying with two each
                        // of zhaoxmy4, zhaoxmy1 and zhaoxmy2.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[7];
                        guaicc[0] = shuaguai(zhaoshixuejingying, 3, pos1);

                        guaicc[1] = shuaguai(zhaoxmy4, 1, pos1);
                        guaicc[2] = shuaguai(zhaoxmy4, 1, pos1);

                        guaicc[3] = shuaguai(zhaoxmy1, 1, pos1);
                        guaicc[4] = shuaguai(zhaoxmy1, 1, pos1);

                        guaicc[5] = shuaguai(zhaoxmy2, 1, pos1);
                        guaicc[6] = shuaguai(zhaoxmy2, 1, pos1);
                    }
                    else if (numceng == 48)
                    {
                        // Wave 48 to 49: two zhaoshixuejingying, one at pos1 and one at pos2.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[2];
                        guaicc[0] = shuaguai(zhaoshixuejingying, 3, pos1);

                        guaicc[1] = shuaguai(zhaoshixuejingying, 3, pos2);
                    }
                    else if (numceng == 49)
                    {
                        // Wave 49 to 50: a single zhaohf (code 13) at pos1; numceng 50 has no
                        // branch, so this is the last wave spawned.
                        numceng++;
                        tck.GetComponent<tanchukuang>().open = false;
                        guaicc = new GameObject[1];
                        guaicc[0] = shuaguai(zhaohf, 13, pos1);
                    }
                }
            }
        }
        else
        {
            // A surviving monster restarts the delay, so the 1.6 s always counts from the frame
            // the wave became empty.
            qingguaitimeyanchi = 0;
            
        }
        // Alpha0 only raises the counter, capped at 49, and spawns nothing. The next Space spawns
        // the wave for the new value, and the environment band follows it at once.
        if (Input.GetKeyDown(KeyCode.Alpha0) && numceng < 49)
        {
            numceng++;
        }
        // Bands run every frame. The first one just sets the tudi ground and chentupd 1, and
        // leaves the camera filter, fog and lights untouched.
        if (numceng >= 0 && numceng < 11)
        {
            dimian.GetComponent<MeshRenderer>().material = tudi;
            zhuangtai.chentupd = 1;
        }else if (numceng >= 11 && numceng < 21)
        {
            
            // Each later band fades out only from the filter the previous band settles on (Sutro
            // here, which the 41+ band sets). With any other filter this band changes nothing but
            // chentupd.
            if (Camera.main.gameObject.GetComponent<CC_Vintage>().filter == CC_Vintage.Filter.Sutro)
            {
                // Fading out at 0.5 per second, an amount of 0.5 reaches 0.05 in about 0.9 s.
                // After that the filter switches, ending this block.
                if (Camera.main.gameObject.GetComponent<CC_Vintage>().amount > 0.05f)
                {
                    Camera.main.gameObject.GetComponent<CC_Vintage>().amount -= Time.deltaTime * 0.5f;
                }
                else
                {
                    // The F1977 block below runs in the same frame as this switch, so the fade-in
                    // starts without a one-frame gap.
                    Camera.main.gameObject.GetComponent<CC_Vintage>().filter = CC_Vintage.Filter.F1977;
                }
                // wuqi particles are stopped during the fade-out, and its lizispeed is set to 2.
                if (wuqi.GetComponent<ParticleSystem>().isPlaying) { wuqi.GetComponent<ParticleSystem>().Stop(); }
                wuqi.GetComponent<lizispeed>().speed = 2;
            }
            // Once the filter is F1977, the amount rises at 0.4 per second to just past 0.6, which
            // is about 1.4 s from 0.05.
            if(Camera.main.gameObject.GetComponent<CC_Vintage>().filter == CC_Vintage.Filter.F1977)
            {
                if (Camera.main.gameObject.GetComponent<CC_Vintage>().amount < 0.6f)
                {
                    Camera.main.gameObject.GetComponent<CC_Vintage>().amount += Time.deltaTime * 0.4f;
                }
                // Mathf.Lerp with Time.deltaTime eases toward the target instead of reaching it:
                // at factor 0.5 about 39% of the remaining gap closes per second. The target here
                // is 0.12.
                Camera.main.gameObject.GetComponent<Tonemapping>().middleGrey = Mathf.Lerp(Camera.main.gameObject.GetComponent<Tonemapping>().middleGrey, 0.12f, Time.deltaTime * 0.5f);
                // Fog colour eases toward (0.48, 0.40, 0.40) with factor Time.deltaTime. At 60 fps
                // each frame closes about 1.7% of the gap, roughly 63% per second.
                RenderSettings.fogColor = new Color(Mathf.Lerp(RenderSettings.fogColor.r, 0.48f, Time.deltaTime), Mathf.Lerp(RenderSettings.fogColor.g, 0.40f, Time.deltaTime), Mathf.Lerp(RenderSettings.fogColor.b, 0.40f, Time.deltaTime), 1);
                // Fog density uses factor 0.35, so only about 30% of the gap to 0.025 closes each
                // second.
                RenderSettings.fogDensity = Mathf.Lerp(RenderSettings.fogDensity, 0.025f, Time.deltaTime * 0.35f);
                Camera.main.backgroundColor = new Color(Mathf.Lerp(Camera.main.backgroundColor.r, 0.45f, Time.deltaTime), Mathf.Lerp(Camera.main.backgroundColor.g, 0.40f, Time.deltaTime), Mathf.Lerp(Camera.main.backgroundColor.b, 0.40f, Time.deltaTime), 1);
                light1.GetComponent<Light>().intensity = Mathf.Lerp(light1.GetComponent<Light>().intensity, 1.6f, Time.deltaTime);
                light2.GetComponent<Light>().intensity = Mathf.Lerp(light2.GetComponent<Light>().intensity, 0.7f, Time.deltaTime);
                // fire is switched on here and stays on until the next band's Walden block turns
                // it off.
                if (!fire.activeSelf) { fire.SetActive(true); }
            }
            // Set every frame of this band, unlike the next two bands, which set chentupd only
            // inside their fade-in block.
            zhuangtai.chentupd = 1;
        }
        else if (numceng >= 21 && numceng < 31)
        {
            // Third band, entered from F1977: it fades the amount down at 0.5 per second, then
            // switches to Walden, keeping wuqi stopped at speed 2.
            if (Camera.main.gameObject.GetComponent<CC_Vintage>().filter == CC_Vintage.Filter.F1977)
            {
                if (Camera.main.gameObject.GetComponent<CC_Vintage>().amount > 0.05f)
                {
                    Camera.main.gameObject.GetComponent<CC_Vintage>().amount -= Time.deltaTime * 0.5f;
                }
                else
                {
                    // Switching to Walden ends the fade-out; the block below then runs in the same
                    // frame.
                    Camera.main.gameObject.GetComponent<CC_Vintage>().filter = CC_Vintage.Filter.Walden;
                }
                if (wuqi.GetComponent<ParticleSystem>().isPlaying) { wuqi.GetComponent<ParticleSystem>().Stop(); }
                wuqi.GetComponent<lizispeed>().speed = 2;
            }
            // Walden fade-in: the amount climbs to 0.3 at 0.4 per second while tonemapping, fog
            // and background ease toward darker grey targets.
            if (Camera.main.gameObject.GetComponent<CC_Vintage>().filter == CC_Vintage.Filter.Walden)
            {
                // The amount check is only an upper stop, so an amount already above 0.3 is left
                // as it is.
                if (Camera.main.gameObject.GetComponent<CC_Vintage>().amount < 0.3f)
                {
                    Camera.main.gameObject.GetComponent<CC_Vintage>().amount += Time.deltaTime * 0.4f;
                }
                Camera.main.gameObject.GetComponent<Tonemapping>().middleGrey = Mathf.Lerp(Camera.main.gameObject.GetComponent<Tonemapping>().middleGrey, 0.1f, Time.deltaTime * 0.5f);
                RenderSettings.fogColor = new Color(Mathf.Lerp(RenderSettings.fogColor.r, 0.3f, Time.deltaTime), Mathf.Lerp(RenderSettings.fogColor.g, 0.3f, Time.deltaTime), Mathf.Lerp(RenderSettings.fogColor.b, 0.3f, Time.deltaTime), 1);
                RenderSettings.fogDensity = Mathf.Lerp(RenderSettings.fogDensity, 0.02f, Time.deltaTime * 0.35f);
                Camera.main.backgroundColor = new Color(Mathf.Lerp(Camera.main.backgroundColor.r, 0.3f, Time.deltaTime), Mathf.Lerp(Camera.main.backgroundColor.g, 0.3f, Time.deltaTime), Mathf.Lerp(Camera.main.backgroundColor.b, 0.3f, Time.deltaTime), 1);
                light1.GetComponent<Light>().intensity = Mathf.Lerp(light1.GetComponent<Light>().intensity, 0.9f, Time.deltaTime);
                light2.GetComponent<Light>().intensity = Mathf.Lerp(light2.GetComponent<Light>().intensity, 0.3f, Time.deltaTime);
                // Rain is turned on and fire off each frame of the fade-in, with the SetActive
                // calls guarded by the current state.
                if (!rain.activeSelf) { rain.SetActive(true); }
                if (fire.activeSelf) { fire.SetActive(false); }
                // The ice ground material and chentupd 2 are set only after Walden is reached.
                // During the F1977 fade-out the previous ground and chentupd value remain.
                dimian.GetComponent<MeshRenderer>().material = bingdi;
                // chentupd 2 marks this band for other scripts reading zhuangtai; the next band
                // sets it back to 1 only once its Hudson fade-in starts.
                zhuangtai.chentupd = 2;
            }
        }
        else if (numceng >= 31 && numceng < 41)
        {
            // Fourth band, entered from Walden: while fading out it starts snow including child
            // systems, restarts wuqi at speed 0.6 and turns rain off.
            if (Camera.main.gameObject.GetComponent<CC_Vintage>().filter == CC_Vintage.Filter.Walden)
            {
                if (Camera.main.gameObject.GetComponent<CC_Vintage>().amount > 0.05f)
                {
                    Camera.main.gameObject.GetComponent<CC_Vintage>().amount -= Time.deltaTime * 0.5f;
                }
                else
                {
                    // Hudson is the filter the 41+ band waits for before its own fade-out.
                    Camera.main.gameObject.GetComponent<CC_Vintage>().filter = CC_Vintage.Filter.Hudson;
                }
                // Play(true) and the isPlaying guard keep snow from restarting every frame.
                if (!snow.GetComponent<ParticleSystem>().isPlaying) { snow.GetComponent<ParticleSystem>().Play(true); }
                if (!wuqi.GetComponent<ParticleSystem>().isPlaying) { wuqi.GetComponent<ParticleSystem>().Play(); }
                wuqi.GetComponent<lizispeed>().speed = 0.6f;
                if (rain.activeSelf) { rain.SetActive(false); }
            }
            // Hudson fade-in: the amount rises at 0.5 per second toward 0.75 while fog, background
            // and lights ease toward bright pale targets.
            if (Camera.main.gameObject.GetComponent<CC_Vintage>().filter == CC_Vintage.Filter.Hudson)
            {
                if (Camera.main.gameObject.GetComponent<CC_Vintage>().amount < 0.75f)
                {
                    Camera.main.gameObject.GetComponent<CC_Vintage>().amount += Time.deltaTime * 0.5f;
                }
                else
                {
                    // The ground is set to bingdi only once the amount has reached 0.75, about 1.4
                    // s after the switch when starting from 0.05.
                    dimian.GetComponent<MeshRenderer>().material = bingdi;
                }
                Camera.main.gameObject.GetComponent<Tonemapping>().middleGrey = Mathf.Lerp(Camera.main.gameObject.GetComponent<Tonemapping>().middleGrey, 0.18f, Time.deltaTime * 0.5f);
                RenderSettings.fogColor = new Color(Mathf.Lerp(RenderSettings.fogColor.r, 0.82f, Time.deltaTime), Mathf.Lerp(RenderSettings.fogColor.g, 0.82f, Time.deltaTime), Mathf.Lerp(RenderSettings.fogColor.b, 0.82f, Time.deltaTime), 1);
                RenderSettings.fogDensity = Mathf.Lerp(RenderSettings.fogDensity, 0.015f, Time.deltaTime * 0.35f);
                Camera.main.backgroundColor = new Color(Mathf.Lerp(Camera.main.backgroundColor.r, 0.82f, Time.deltaTime), Mathf.Lerp(Camera.main.backgroundColor.g, 0.82f, Time.deltaTime), Mathf.Lerp(Camera.main.backgroundColor.b, 0.82f, Time.deltaTime), 1);
                light1.GetComponent<Light>().intensity = Mathf.Lerp(light1.GetComponent<Light>().intensity, 1.6f, Time.deltaTime);
                light2.GetComponent<Light>().intensity = Mathf.Lerp(light2.GetComponent<Light>().intensity, 0.7f, Time.deltaTime);
                // chentupd returns to 1 only inside the Hudson block, so it still reads 2 from the
                // previous band during the Walden fade-out.
                zhuangtai.chentupd = 1;
            }
        }
        else if (numceng >= 41)
        {
            // Last band, entered from Hudson: it fades the amount out, then switches to Sutro,
            // which is the state the 11-20 band starts from.
            if (Camera.main.gameObject.GetComponent<CC_Vintage>().filter == CC_Vintage.Filter.Hudson)
            {
                if (Camera.main.gameObject.GetComponent<CC_Vintage>().amount > 0.05f)
                {
                    Camera.main.gameObject.GetComponent<CC_Vintage>().amount -= Time.deltaTime * 0.5f;
                }
                else
                {
                    // The darker tudihei ground is applied at the moment of the switch, not during
                    // the fade.
                    Camera.main.gameObject.GetComponent<CC_Vintage>().filter = CC_Vintage.Filter.Sutro;
                    dimian.GetComponent<MeshRenderer>().material = tudihei;
                }
                // Snow and wuqi are stopped while fading out, and wuqi speed returns to 2.
                if (snow.GetComponent<ParticleSystem>().isPlaying) { snow.GetComponent<ParticleSystem>().Stop(true); }
                if (wuqi.GetComponent<ParticleSystem>().isPlaying) { wuqi.GetComponent<ParticleSystem>().Stop(); }
                wuqi.GetComponent<lizispeed>().speed = 2;
            }
            // Sutro fade-in: the amount climbs slowly, at 0.2 per second, to 0.5 (about 2.25 s
            // from 0.05), with dark fog, background and lights.
            if (Camera.main.gameObject.GetComponent<CC_Vintage>().filter == CC_Vintage.Filter.Sutro)
            {
                if (Camera.main.gameObject.GetComponent<CC_Vintage>().amount < 0.50f)
                {
                    Camera.main.gameObject.GetComponent<CC_Vintage>().amount += Time.deltaTime * 0.2f;
                }
                // The lowest tonemapping target of all bands, 0.035, with fog density raised to
                // 0.045, the thickest target.
                Camera.main.gameObject.GetComponent<Tonemapping>().middleGrey = Mathf.Lerp(Camera.main.gameObject.GetComponent<Tonemapping>().middleGrey, 0.035f, Time.deltaTime * 0.5f);
                RenderSettings.fogColor = new Color(Mathf.Lerp(RenderSettings.fogColor.r, 0.1f, Time.deltaTime), Mathf.Lerp(RenderSettings.fogColor.g, 0.1f, Time.deltaTime), Mathf.Lerp(RenderSettings.fogColor.b, 0.1f, Time.deltaTime), 1);
                RenderSettings.fogDensity = Mathf.Lerp(RenderSettings.fogDensity, 0.045f, Time.deltaTime * 0.35f);
                Camera.main.backgroundColor = new Color(Mathf.Lerp(Camera.main.backgroundColor.r, 0.1f, Time.deltaTime), Mathf.Lerp(Camera.main.backgroundColor.g, 0.1f, Time.deltaTime), Mathf.Lerp(Camera.main.backgroundColor.b, 0.1f, Time.deltaTime), 1);
                light1.GetComponent<Light>().intensity = Mathf.Lerp(light1.GetComponent<Light>().intensity, 0.6f, Time.deltaTime);
                light2.GetComponent<Light>().intensity = Mathf.Lerp(light2.GetComponent<Light>().intensity, 0.35f, Time.deltaTime);
            }
            // Set every frame of this band, regardless of the filter state.
            zhuangtai.chentupd = 1;
        }
        
    }
    /// <summary>
    /// Instantiates one monster of the given prefab near pos and wires it by type code 1 to 13. Any
    /// other code leaves it unwired and unparented. A prefab missing the components for its code
    /// makes GetComponent return null, and the assignment throws.
    /// </summary>
    GameObject shuaguai(GameObject guaishili ,int guaizhonglei, GameObject pos)//guaizhonglei是根据传参确定怪类型
    {
        // The target is re-chosen from zhuangtai.fjwuqi on every spawn, so monsters in one wave
        // can get different targets if fjwuqi changes between calls.
        if (zhuangtai.fjwuqi == 0 || zhuangtai.fjwuqi == 1 || zhuangtai.fjwuqi == 2 || zhuangtai.fjwuqi == 3 || zhuangtai.fjwuqi == 5)
        {
            target = fj;
        }
        else if (zhuangtai.fjwuqi == 4)
        {
            target = fl;
        }
        // The instance takes the anchor's rotation, converted through Euler angles into the reused
        // cc field.
        Vector3 shuxingdu = pos.transform.rotation.eulerAngles;
        shuxingdu += new Vector3(0, 0, 0);
        cc.eulerAngles = shuxingdu;
        // The integer Random.Range returns -50 to 49, so x and z are offset by -5.0 to 4.9 units
        // from the anchor while y stays the same. For example, rolls of -50 and 49 put the monster
        // 5 units left and 4.9 units forward.
        GameObject suiji = Instantiate(guaishili, pos.transform.position + new Vector3(Random.Range(-50, 50) * 0.1f, 0, Random.Range(-50, 50) * 0.1f), cc);//其实是在每个亭子附近生成的
        // Each branch sets the same five fields on its own family of Hit, Animation and Caozuo
        // components: wupin and xueji3 on Hit, the target transform on Animation and Caozuo, and
        // the target again as nan1 on Hit.
        if (guaizhonglei==1)//判定新生成的怪是什么类型的怪,并赋于对应类型怪的参数.
        {
            suiji.GetComponent<TaldenixHit>().wupin = this.wupin;
            suiji.GetComponent<TaldenixHit>().xueji3 = xueji3;
            suiji.GetComponent<TaldenixAnimation>().target = target.transform;
            suiji.GetComponent<TaldenixCaozuo>().target = target.transform;
            suiji.GetComponent<TaldenixHit>().nan1 = target.transform;
            // Parenting under wupin puts the monster in the set scanned below for
            // CharacterControllers; the parent setter keeps its world position.
            suiji.transform.parent = this.wupin.transform;
        }
        else if (guaizhonglei == 2)
        {
            // Code 2 uses the BTaldenix component family, which the zhaobxmy prefabs carry.
            suiji.GetComponent<BTaldenixHit>().wupin = this.wupin;
            suiji.GetComponent<BTaldenixHit>().xueji3 = xueji3;
            suiji.GetComponent<BTaldenixAnimation>().target = target.transform;
            suiji.GetComponent<BTaldenixCaozuo>().target = target.transform;
            suiji.GetComponent<BTaldenixHit>().nan1 = target.transform;
            suiji.transform.parent = this.wupin.transform;
        }
        else if (guaizhonglei == 3)
        {
            // Code 3 uses the Shixue family, shared by the elite and the boss prefab.
            suiji.GetComponent<ShixueHit>().wupin = this.wupin;
            suiji.GetComponent<ShixueHit>().xueji3 = xueji3;
            suiji.GetComponent<ShixueAnimation>().target = target.transform;
            suiji.GetComponent<ShixueCaozuo>().target = target.transform;
            suiji.GetComponent<ShixueHit>().nan1 = target.transform;
            suiji.transform.parent = this.wupin.transform;
        }
        else if (guaizhonglei == 4)
        {
            // Code 4 uses the Gou family, shared by zhaoxiaogou and zhaozibaozhu.
            suiji.GetComponent<GouHit>().wupin = this.wupin;
            suiji.GetComponent<GouHit>().xueji3 = xueji3;
            suiji.GetComponent<GouAnimation>().target = target.transform;
            suiji.GetComponent<GouCaozuo>().target = target.transform;
            suiji.GetComponent<GouHit>().nan1 = target.transform;
            suiji.transform.parent = this.wupin.transform;
        }
        else if (guaizhonglei == 5)
        {
            suiji.GetComponent<BGouHit>().wupin = this.wupin;
            suiji.GetComponent<BGouHit>().xueji3 = xueji3;
            suiji.GetComponent<BGouAnimation>().target = target.transform;
            suiji.GetComponent<BGouCaozuo>().target = target.transform;
            suiji.GetComponent<BGouHit>().nan1 = target.transform;
            suiji.transform.parent = this.wupin.transform;
        }
        else if (guaizhonglei == 6)
        {
            suiji.GetComponent<BianfuHit>().wupin = this.wupin;
            suiji.GetComponent<BianfuHit>().xueji3 = xueji3;
            suiji.GetComponent<BianfuAnimation>().target = target.transform;
            suiji.GetComponent<BianfuCaozuo>().target = target.transform;
            suiji.GetComponent<BianfuHit>().nan1 = target.transform;
            suiji.transform.parent = this.wupin.transform;
        }
        else if (guaizhonglei == 7)
        {
            // Code 7 uses the Xlx family; waves using zhaoxlx1 to 4 all pass 7.
            suiji.GetComponent<XlxHit>().wupin = this.wupin;
            suiji.GetComponent<XlxHit>().xueji3 = xueji3;
            suiji.GetComponent<XlxAnimation>().target = target.transform;
            suiji.GetComponent<XlxCaozuo>().target = target.transform;
            suiji.GetComponent<XlxHit>().nan1 = target.transform;
            suiji.transform.parent = this.wupin.transform;
        }
        else if (guaizhonglei == 8)
        {
            suiji.GetComponent<ZlxHit>().wupin = this.wupin;
            suiji.GetComponent<ZlxHit>().xueji3 = xueji3;
            suiji.GetComponent<ZlxAnimation>().target = target.transform;
            suiji.GetComponent<ZlxCaozuo>().target = target.transform;
            suiji.GetComponent<ZlxHit>().nan1 = target.transform;
            suiji.transform.parent = this.wupin.transform;
        }
        else if (guaizhonglei == 9)
        {
            // Code 9 uses the Garrovel family, carried by every zhaodlx prefab including the boss.
            suiji.GetComponent<GarrovelHit>().wupin = this.wupin;
            suiji.GetComponent<GarrovelHit>().xueji3 = xueji3;
            suiji.GetComponent<GarrovelAnimation>().target = target.transform;
            suiji.GetComponent<GarrovelCaozuo>().target = target.transform;
            suiji.GetComponent<GarrovelHit>().nan1 = target.transform;
            suiji.transform.parent = this.wupin.transform;
        }
        else if (guaizhonglei == 10)
        {
            suiji.GetComponent<FlHit>().wupin = this.wupin;
            suiji.GetComponent<FlHit>().xueji3 = xueji3;
            suiji.GetComponent<FlAnimation>().target = target.transform;
            suiji.GetComponent<FlCaozuo>().target = target.transform;
            suiji.GetComponent<FlHit>().nan1 = target.transform;
            suiji.transform.parent = this.wupin.transform;
        }
        else if (guaizhonglei == 11)
        {
            suiji.GetComponent<NvyaoHit>().wupin = this.wupin;
            suiji.GetComponent<NvyaoHit>().xueji3 = xueji3;
            suiji.GetComponent<NvyaoAnimation>().target = target.transform;
            suiji.GetComponent<NvyaoCaozuo>().target = target.transform;
            suiji.GetComponent<NvyaoHit>().nan1 = target.transform;
            suiji.transform.parent = this.wupin.transform;
        }
        else if (guaizhonglei == 12)
        {
            suiji.GetComponent<ShadanHit>().wupin = this.wupin;
            suiji.GetComponent<ShadanHit>().xueji3 = xueji3;
            suiji.GetComponent<ShadanAnimation>().target = target.transform;
            suiji.GetComponent<ShadanCaozuo>().target = target.transform;
            suiji.GetComponent<ShadanHit>().nan1 = target.transform;
            suiji.transform.parent = this.wupin.transform;
        }
        else if (guaizhonglei == 13)
        {
            suiji.GetComponent<HfHit>().wupin = this.wupin;
            suiji.GetComponent<HfHit>().xueji3 = xueji3;
            suiji.GetComponent<HfAnimation>().target = target.transform;
            suiji.GetComponent<HfCaozuo>().target = target.transform;
            suiji.GetComponent<HfHit>().nan1 = target.transform;
            suiji.transform.parent = this.wupin.transform;
        }
        // guai.houzi is rebuilt from every active CharacterController under wupin, the newest
        // monster and any earlier survivors alike. A wave of N rebuilds it N times, and only the
        // last rebuild holds the whole wave.
        houzicc = wupin.GetComponentsInChildren<CharacterController>();
        wupin.GetComponent<guai>().houzi = new GameObject[houzicc.Length];
        for (int i = 0; i < houzicc.Length; i++)
        {
            wupin.GetComponent<guai>().houzi[i] = (houzicc[i].gameObject);
        }

        // The returned instance is stored in guaicc, whose destroyed entries later signal the end
        // of the wave.
        return suiji;
    }
}
