/*
 * Shows an in-game panel for picking one of six graphics quality presets, and applies the choice.
 * hznum (1 to 6) and the static label huazhi move together and are stepped by keyboard, gamepad
 * axis or the two arrow buttons, but only while the sibling huamianshezhi component's num is 2.
 * Start and chushihua read the current QualitySettings level into both, and OnGUI draws the
 * matching preview picture, label and buttons each frame. Nothing changes engine settings until
 * Save runs; it compares huazhi with huazhiold to decide whether to switch the quality level and
 * camera rendering path.
 */
using UnityEngine;
using UnityEngine.UI;

/*
 *	图像效果
 *  画面质量其百分较于UI的图像效果来说,减少了用户一些自定义的图像效果选项
 */

public class huamianshezhi_gaoji : MonoBehaviour
{

	// 分辨率
	public GUIStyle wenzi; //是一个style
	/// <summary>
	/// Background frame behind the preview; its pixel size also sets the size and position of the
	/// preview, the label and the right arrow button.
	/// </summary>
	public Texture2D huazhitex; //贴图
	/// <summary>
	/// Highlighted version of the frame, drawn instead of huazhitex while this panel is the
	/// selected one (num == 2).
	/// </summary>
	public Texture2D huazhitexliang; //贴图
    public Texture2D zuo;
    /// <summary>
    /// Style for the left arrow button; the button is drawn with an empty caption, so the style's
    /// look is all that shows.
    /// </summary>
    public GUIStyle zguistyle;
    public Texture2D you;
    public GUIStyle yguistyle;
    float Ypos1 = 0;
    float Ypos2 = 0;
    float Ypos3 = 0;
    float Ypos4 = 0;
    float Ypos5 = 0;
    float Ypos6 = 0;
    float Ypos7 = 0;
    bool showDropdownButtons1 = false;  //初始化判断变量
    bool showDropButtonsUP1 = false;
    /// <summary>
    /// Label of the last applied preset; Save compares huazhi against it so an unchanged choice
    /// does not reset the quality level. Being static, it is shared by every instance and kept
    /// across scene loads.
    /// </summary>
    public static string huazhiold = "优良的";
    /// <summary>
    /// Label of the preset currently chosen in the panel. Every branch in this class compares it by
    /// exact string equality, so each label must match one of the six used in the switches.
    /// </summary>
    public static string huazhi = "优良的";
    
    //分辨率图片
    public Texture2D huamian0;
    /// <summary>
    /// Preview pictures huamian0 to huamian5 go with presets 1 to 6 in the order fastest to best.
    /// </summary>
    public Texture2D huamian1;
    public Texture2D huamian2;
    public Texture2D huamian3;
    public Texture2D huamian4;
    public Texture2D huamian5;
    float shoubing_antime = 0;
    bool shoubing_zuo = false;
    bool shoubing_you = false;


    float dropSpeed = 600;
    public GameObject tree;
    public GameObject tree1;
    public GameObject tree2;
    public GameObject tree3;
    public GameObject tree4;
    public GameObject water;
    /// <summary>
    /// View distance setting; Save multiplies it by 10, so the default 25 gives a far clip plane of
    /// 250.
    /// </summary>
    float shiye = 25;
    /// <summary>
    /// Vegetation density; treemidu only redraws the vegetation when it differs from oldmidu.
    /// </summary>
    float midu = 10;
    float oldmidu = 10;
    float bs;
    public LayerMask nothing;
    public LayerMask fanshe;
    /// <summary>
    /// Index of the chosen preset, 1 to 6, equal to the quality level plus one. It starts at 4 and
    /// keeps that value if the quality level is outside 0 to 5.
    /// </summary>
    int hznum = 4;

    // Use this for initialization
    void Start()
    {
        // Maps quality level 0..5 to hznum 1..6 and sets both labels to match, so Save sees no
        // pending change at startup.
        if (QualitySettings.GetQualityLevel() == 0)
        {
            hznum = 1;
            huazhi = "最快";
            huazhiold = "最快";
        }
        else if (QualitySettings.GetQualityLevel() == 1)
        {
            hznum = 2;
            huazhi = "快";
            huazhiold = "快";
        }
        else if (QualitySettings.GetQualityLevel() == 2)
        {
            hznum = 3;
            huazhi = "普通";
            huazhiold = "普通";
        }
        else if (QualitySettings.GetQualityLevel() == 3)
        {
            hznum = 4;
            huazhi = "优良的";
            huazhiold = "优良的";
        }
        else if (QualitySettings.GetQualityLevel() == 4)
        {
            hznum = 5;
            huazhi = "美丽的";
            huazhiold = "美丽的";
        }
        else if (QualitySettings.GetQualityLevel() == 5)
        {
            hznum = 6;
            huazhi = "极好的";
            huazhiold = "极好的";
        }


    }


    // Update is called once per frame
    void Update()
    {
        // Keyboard stepping counts only while this panel is the selected one in huamianshezhi.
        if (gameObject.GetComponent<huamianshezhi>().num == 2)
        {
            if (Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.LeftArrow))
            {



                // There is no bound check here: at hznum 1 this makes 0, no case matches, so
                // huazhi keeps its label until huazi_ui clamps hznum back to 1 on the next GUI
                // pass.
                hznum--;
                switch (hznum)
                {
                    case 1:
                        huazhi = "最快";
                        break;
                    case 2:
                        huazhi = "快";
                        break;
                    case 3:
                        huazhi = "普通";
                        break;
                    case 4:
                        huazhi = "优良的";
                        break;
                    case 5:
                        huazhi = "美丽的";
                        break;
                    case 6:
                        huazhi = "极好的";
                        break;
                }




            }
            else if (Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.RightArrow))
            {

                hznum++;
                switch (hznum)
                {
                    case 1:
                        huazhi = "最快";
                        break;
                    case 2:
                        huazhi = "快";
                        break;
                    case 3:
                        huazhi = "普通";
                        break;
                    case 4:
                        huazhi = "优良的";
                        break;
                    case 5:
                        huazhi = "美丽的";
                        break;
                    case 6:
                        huazhi = "极好的";
                        break;
                }
            }
        }
        // Only full stick deflection (exactly -1 or 1) counts as a gamepad left or right press.
        if (Input.GetAxis("Horizontal") == -1)
        {
            shoubing_zuo = true;
        }
        else if (Input.GetAxis("Horizontal") == 1)
        {
            shoubing_you = true;
        }
        // Releasing the stick on both axes clears the direction flags and the timer. That
        // unlatches the gamepad, so the next full push counts as a new step.
        if (Input.GetAxis("Vertical") == 0 && Input.GetAxis("Horizontal") == 0)
        {
            shoubing_zuo = false;
            shoubing_you = false;
            shoubing_antime = 0;
        }
        if (gameObject.GetComponent<huamianshezhi>().num == 2)
        {
            
            // shoubing_antime works as a latch: a step is taken only while it is 0, and the step
            // then makes it nonzero (given a nonzero zhuangtai.time_ui). Holding the stick
            // therefore moves one preset per push rather than one per frame.
            if (shoubing_zuo == true && shoubing_antime == 0)
            {

                shoubing_antime += zhuangtai.time_ui;

                hznum--;
                switch (hznum)
                {
                    case 1:
                        huazhi = "最快";
                        break;
                    case 2:
                        huazhi = "快";
                        break;
                    case 3:
                        huazhi = "普通";
                        break;
                    case 4:
                        huazhi = "优良的";
                        break;
                    case 5:
                        huazhi = "美丽的";
                        break;
                    case 6:
                        huazhi = "极好的";
                        break;
                }
            }
            else if (shoubing_you == true && shoubing_antime == 0)
            {
                
                shoubing_antime += zhuangtai.time_ui;


                // As with the keyboard, going past 6 leaves huazhi unchanged until the GUI pass
                // clamps hznum.
                hznum++;
                switch (hznum)
                {
                    case 1:
                        huazhi = "最快";
                        break;
                    case 2:
                        huazhi = "快";
                        break;
                    case 3:
                        huazhi = "普通";
                        break;
                    case 4:
                        huazhi = "优良的";
                        break;
                    case 5:
                        huazhi = "美丽的";
                        break;
                    case 6:
                        huazhi = "极好的";
                        break;
                }
            }
        }

    }

    void OnGUI()
    {
        // IMGUI calls OnGUI for layout and for each input event, so the panel is redrawn and its
        // buttons can fire several times per frame.
        huazhi_ui();
    }
    //界面
    public void huazhi_ui()
    {
        // Both scale factors equal Screen.width / 1920, so positions written for a 1920-wide
        // screen scale to any width. For example, at 960 wide both factors are 0.5.
        float bizhi3 = (Screen.width * (1f / 1920f)) * (1f / 1f);
        float bizhi1 = Screen.width * (1f / 1920f) * 1.0f;
 

        //分辨率图片样式

        if (huazhi == "最快")
            GUI.DrawTexture(new Rect(Screen.width / 2 + 64 * bizhi1 + 50 * bizhi3 - 545 * bizhi3, Screen.height / 2 - 171 * bizhi1 + 45 * bizhi1, huazhitex.width * 1.75f * bizhi1 * 0.8f, huazhitex.height * 1.07f * bizhi1*0.8f), huamian0);
        else if (huazhi == "快")
            GUI.DrawTexture(new Rect(Screen.width / 2 + 64 * bizhi1 + 50 * bizhi3 - 545 * bizhi3, Screen.height / 2 - 171 * bizhi1 + 45 * bizhi1, huazhitex.width * 1.75f * bizhi1 * 0.8f, huazhitex.height * 1.07f * bizhi1*0.8f), huamian1);
        else if (huazhi == "普通")
            GUI.DrawTexture(new Rect(Screen.width / 2 + 64 * bizhi1 + 50 * bizhi3 - 545 * bizhi3, Screen.height / 2 - 171 * bizhi1 + 45 * bizhi1, huazhitex.width * 1.75f * bizhi1 * 0.8f, huazhitex.height * 1.07f * bizhi1*0.8f), huamian2);
        else if (huazhi == "优良的")
            GUI.DrawTexture(new Rect(Screen.width / 2 + 64 * bizhi1 + 50 * bizhi3 - 545 * bizhi3, Screen.height / 2 - 171 * bizhi1 + 45 * bizhi1, huazhitex.width * 1.75f * bizhi1 * 0.8f, huazhitex.height * 1.07f * bizhi1*0.8f), huamian3);
        else if (huazhi == "美丽的")
            GUI.DrawTexture(new Rect(Screen.width / 2 + 64 * bizhi1 + 50 * bizhi3 - 545 * bizhi3, Screen.height / 2 - 171 * bizhi1 + 45 * bizhi1, huazhitex.width * 1.75f * bizhi1 * 0.8f, huazhitex.height * 1.07f * bizhi1*0.8f), huamian4);
        else if (huazhi == "极好的")
            GUI.DrawTexture(new Rect(Screen.width / 2 + 65 * bizhi1 + 50 * bizhi3 - 545 * bizhi3, Screen.height / 2 - 171 * bizhi1 + 45 * bizhi1, huazhitex.width * 1.76f * bizhi1 * 0.8f, huazhitex.height * 1.075f * bizhi1*0.8f), huamian5);
        // Caption under the preview that shows the current label, placed from the frame texture's
        // height.
        GUI.Label(new Rect(Screen.width / 2 + 140 * bizhi1 - 545 * bizhi3, Screen.height / 2 + huazhitex.height * 0.65f * bizhi1 - 56 * bizhi1, huazhitex.width * 1.1f * bizhi1, 86 * bizhi1), "画面品质:" + huazhi, wenzi); //x坐标，y坐标，长度,宽度

        //滑动条背景
        if (gameObject.GetComponent<huamianshezhi>().num == 2)
            GUI.DrawTexture(new Rect(Screen.width / 2 + 60 * bizhi1 + 50 * bizhi3 - 545 * bizhi3, Screen.height / 2 - 175 * bizhi1 + 45 * bizhi1, huazhitex.width * 1.8f * bizhi1 * 0.8f, huazhitex.height * 1.1f * bizhi1 * 0.8f), huazhitexliang); //变亮的贴图
        else
            GUI.DrawTexture(new Rect(Screen.width / 2 + 60 * bizhi1 + 50 * bizhi3 - 545 * bizhi3, Screen.height / 2 - 175 * bizhi1 + 45 * bizhi1, huazhitex.width * 1.8f * bizhi1 * 0.8f, huazhitex.height * 1.1f * bizhi1 * 0.8f), huazhitex);

        //数值验证
        if (hznum < 1)
            hznum = 1;
        // Together with the check above, this clamps hznum to 1..6 before the buttons read it.
        // Overshoot left by Update or a previous click is corrected here.
        if (hznum > 6)
            hznum = 6;
        //左右按钮及其绘制
        if (GUI.Button(new Rect(Screen.width / 2 + 36 * bizhi1 + 50 * bizhi3 - 545 * bizhi3, Screen.height / 2 - 65 * bizhi1 + 33 * bizhi1, zuo.width * 2.0f * bizhi1, zuo.height * 2.0f * bizhi1), "", zguistyle))
        {
            // Clicking left at hznum 1 makes 0 and matches no case, so the label stays put and the
            // clamp on the next pass restores 1.
            hznum--;
            
            switch (hznum)
            {
                case 1:
                    huazhi = "最快";
                    break;
                case 2:
                    huazhi = "快";
                    break;
                case 3:
                    huazhi = "普通";
                    break;
                case 4:
                    huazhi = "优良的";
                    break;
                case 5:
                    huazhi = "美丽的";
                    break;
                case 6:
                    huazhi = "极好的";
                    break;
            }
        }
        //右，
        if (GUI.Button(new Rect(Screen.width / 2 + 149 * bizhi1 - 545 * bizhi3 + huazhitex.width * 1.1f * bizhi1 + 50 * bizhi3, Screen.height / 2 - 65 * bizhi1 + 33 * bizhi1, you.width * 2.0f * bizhi1, you.height * 2.0f * bizhi1), "", yguistyle))
        {
            hznum++;
           
            switch (hznum)
            {
                case 1:
                    huazhi = "最快";
                    break;
                case 2:
                    huazhi = "快";
                    break;
                case 3:
                    huazhi = "普通";
                    break;
                case 4:
                    huazhi = "优良的";
                    break;
                case 5:
                    huazhi = "美丽的";
                    break;
                case 6:
                    huazhi = "极好的";
                    break;
            }
        }
        // Sets this script's GUI ordering against other OnGUI scripts; lower depth values are
        // drawn on top.
        GUI.depth = -1;//可在UI的不同组件间调整渲染顺序
    }

    public void huazhi_update()
    {
       
    }

    /// <summary>
    /// Applies the panel's choice. The quality level and rendering path change only when huazhi
    /// differs from the last applied label. The far clip plane and vegetation density are applied
    /// on every call.
    /// </summary>
    public void Save()
    {

        //画质程序设置，及其优化的图像效果
        if (huazhiold != huazhi)
        {
            if (huazhi == "最快")
            {
                QualitySettings.SetQualityLevel(0);
                // The three lowest presets use forward rendering; presets 4 to 6 switch the main
                // camera to deferred lighting.
                Camera.main.renderingPath = RenderingPath.Forward;
                xiangjitexiao(1);
            }
            else if (huazhi == "快")
            {
                QualitySettings.SetQualityLevel(1);
                Camera.main.renderingPath = RenderingPath.Forward;
                xiangjitexiao(2);
            }
            else if (huazhi == "普通")
            {
                QualitySettings.SetQualityLevel(2);
                Camera.main.renderingPath = RenderingPath.Forward;
                xiangjitexiao(3);
            }
            else if (huazhi == "优良的")
            {
                QualitySettings.SetQualityLevel(3);
                Camera.main.renderingPath = RenderingPath.DeferredLighting;
                xiangjitexiao(4);
            }
            else if (huazhi == "美丽的")
            {
                QualitySettings.SetQualityLevel(4);
                Camera.main.renderingPath = RenderingPath.DeferredLighting;
                xiangjitexiao(5);
            }
            else if (huazhi == "极好的")
            {
                QualitySettings.SetQualityLevel(5);
                Camera.main.renderingPath = RenderingPath.DeferredLighting;
                xiangjitexiao(6);
            }
            else
            { }
            // Records the applied label so a repeated Save with the same choice skips the quality
            // switch.
            huazhiold = huazhi;
        }

        //相机距离
        Camera.main.farClipPlane = shiye * 10;
        //草密度
        treemidu();
    }

    void xiangjitexiao(int num)
    {

    }

    /// <summary>
    /// Randomly hides part of the vegetation under tree and the optional tree1 to tree4 so the
    /// visible share follows midu. It does nothing unless midu changed since the last run.
    /// </summary>
    void treemidu()
    {
        if (oldmidu != midu)
        {
            oldmidu = midu;


            Renderer[] treemesh;
            // A new time-seeded generator on each run, so the same density hides a different
            // random subset each time.
            System.Random item = new System.Random();
            // GetComponentsInChildren also returns a Renderer on tree itself, but skips inactive
            // children. tree has no null check, unlike tree1 to tree4.
            treemesh = tree.GetComponentsInChildren<Renderer>();//获取本身是Renderer类
            //得到植被树
            foreach (Renderer renderer in treemesh)
            {
                // Next(0, 100) gives 0..99, and a renderer is hidden when the roll exceeds
                // (midu+1)*10. With midu 4 the bound is 50, so rolls 51..99 hide about 49 percent;
                // with midu 9 or more nothing is hidden.
                if (item.Next(0, 100) > (midu + 1) * 10)
                {
                    renderer.enabled = false;
                }
                else
                {
                    renderer.enabled = true;
                }

            }
            // A missing or destroyed extra vegetation group is skipped through Unity's
            // object-to-bool check.
            if (tree1)
            { treemesh = tree1.GetComponentsInChildren<Renderer>();//获取本身是Renderer类
                                                                   //得到植被树
                foreach (Renderer renderer in treemesh)
                {
                    if (item.Next(0, 100) > (midu + 1) * 10)
                    {
                        renderer.enabled = false;
                    }
                    else
                    {
                        renderer.enabled = true;
                    }

                }

            }
            if (tree2)
            { treemesh = tree2.GetComponentsInChildren<Renderer>();//获取本身是Renderer类
                                                                   //得到植被树
                foreach (Renderer renderer in treemesh)
                {
                    if (item.Next(0, 100) > (midu + 1) * 10)
                    {
                        renderer.enabled = false;
                    }
                    else
                    {
                        renderer.enabled = true;
                    }

                }

            }
            if (tree3)
            { treemesh = tree3.GetComponentsInChildren<Renderer>();//获取本身是Renderer类
                                                                   //得到植被树
                foreach (Renderer renderer in treemesh)
                {
                    if (item.Next(0, 100) > (midu + 1) * 10)
                    {
                        renderer.enabled = false;
                    }
                    else
                    {
                        renderer.enabled = true;
                    }

                }

            }
            if (tree4)
            { treemesh = tree4.GetComponentsInChildren<Renderer>();//获取本身是Renderer类
                                                                   //得到植被树
                foreach (Renderer renderer in treemesh)
                {
                    if (item.Next(0, 100) > (midu + 1) * 10)
                    {
                        renderer.enabled = false;
                    }
                    else
                    {
                        renderer.enabled = true;
                    }

                }
            }

        }
    }

    void treejuli()
    {
        Renderer[] treemesh;
        treemesh = tree.GetComponentsInChildren<Renderer>();//获取本身是Renderer类
        //得到植被树
        foreach (Renderer renderer in treemesh)
        {
        }
    }
    /// <summary>
    /// Sets the water reflection for preset 1 to 6. The two lowest presets use a 256 texture with
    /// the nothing layer mask. Preset 3 keeps 256 but reflects the fanshe layers, presets 4 and 5
    /// use 512, and preset 6 uses 1024. A num outside 1..6 changes nothing.
    /// </summary>
    void waterzhiliang(int num)
    {
        if (water != null)
        {
            //大小，节省资源
            switch (num)
            {
                case 1:
                    water.GetComponent<Water>().m_TextureSize = 256;
                    water.GetComponent<Water>().m_ReflectLayers = nothing;
                    break;
                case 2:
                    water.GetComponent<Water>().m_TextureSize = 256;
                    water.GetComponent<Water>().m_ReflectLayers = nothing;

                    break;
                case 3:
                    water.GetComponent<Water>().m_TextureSize = 256;
                    water.GetComponent<Water>().m_ReflectLayers = fanshe;
                    break;
                case 4:
                    water.GetComponent<Water>().m_TextureSize = 512;
                    water.GetComponent<Water>().m_ReflectLayers = fanshe;

                    break;
                case 5:
                    water.GetComponent<Water>().m_TextureSize = 512;
                    water.GetComponent<Water>().m_ReflectLayers = fanshe;
                    break;
                case 6:
                    water.GetComponent<Water>().m_TextureSize = 1024;
                    water.GetComponent<Water>().m_ReflectLayers = fanshe;
                    break;
            }
        }
    }
    /// <summary>
    /// Re-syncs hznum and huazhi from the engine's current quality level. It leaves huazhiold
    /// alone, so if the two then differ, the next Save reapplies the level.
    /// </summary>
    public void chushihua()
    {
        if (QualitySettings.GetQualityLevel() == 0)
        {
            hznum = 1;
            huazhi = "最快";
        }
        else if (QualitySettings.GetQualityLevel() == 1)
        {
            hznum = 2;
            huazhi = "快";
        }
        else if (QualitySettings.GetQualityLevel() == 2)
        {
            hznum = 3;
            huazhi = "普通";
        }
        else if (QualitySettings.GetQualityLevel() == 3)
        {
            hznum = 4;
            huazhi = "优良的";
        }
        else if (QualitySettings.GetQualityLevel() == 4)
        {
            hznum = 5;
            huazhi = "美丽的";
        }
        else if (QualitySettings.GetQualityLevel() == 5)
        {
            hznum = 6;
            huazhi = "极好的";
        }
    }
}//类结束
