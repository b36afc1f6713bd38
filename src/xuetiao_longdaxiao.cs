/*
 * Moves and rescales two scene objects to fit the current screen resolution, and slides one of
 * them along x in step with zhuangtai.life_nan2. Update compares Screen.width and Screen.height
 * against a fixed list of sizes. Each matching branch sets xuezuo and xueyou, places bloodleft at
 * xueyou minus a share of their gap, and gives longcc a fixed position and scale. Sizes not in the
 * list leave both transforms as they were. OnGUI prints bloodleft's local x in the top-left
 * corner.
 */
using UnityEngine;
using DG.Tweening;

public class xuetiao_longdaxiao : MonoBehaviour {
    /// <summary>
    /// Assigned in the Inspector; Update writes the local position and scale of both objects every
    /// frame in which a listed resolution matches.
    /// </summary>
    public GameObject bloodleft;
    public GameObject longcc;
    float jian;
  
    
    /// <summary>
    /// xuezuo and xueyou are the x values bloodleft reaches at life_nan2 0 and 100. Every branch
    /// overwrites both before use, and these initial values equal the 1920x1080 branch.
    /// </summary>
    float xuezuo = -4.386626f;
    float xueyou = -2.712221f;
    // Use this for initialization
    void Start () {
     
    }

    void OnGUI() {
       
       
        // A fixed 100 by 100 pixel box at the top-left corner, not scaled with the screen.
        Rect ww = new Rect(0, 0, 100, 100);
        Vector3 enemyPos = bloodleft.transform.localPosition;
       
        // Appending an empty string turns the float into text, so the label shows bloodleft's
        // local x as last set by Update.
        GUI.Label(ww, enemyPos.x + "");
    }
    // Update is called once per frame
    void Update () {
        // Each check needs an exact width and height match. No two listed sizes are equal, so at
        // most one branch runs per frame.
        if ( Screen.width == 1920 && Screen.height ==1080)
        {
            xuezuo = -4.386626f;
            xueyou = -2.712221f;
            // chazhi is the gap times the missing share of life. Here the gap is 1.674405, so at
            // life_nan2 50 chazhi is 0.8372025 and x becomes -3.5494235. At 100, x equals xueyou;
            // at 0 it equals xuezuo; values outside 0 to 100 push x past either end.
            float chazhi = (xueyou - xuezuo) *(1- zhuangtai.life_nan2 * 0.01f);

            // The first argument repeats xueyou as a literal; y and z stay fixed, so only x
            // follows life.
            bloodleft.transform.localPosition = new Vector3(-2.712221f-chazhi, 1.902582f, 5.110562f);
            bloodleft.transform.localScale = new Vector3(0.1395459f, 0.193013f, 0.2003454f);

            // In this branch longcc sits 0.104436 right of xueyou and 0.286541 below bloodleft's
            // y.
            longcc.transform.localPosition = new Vector3(-2.607785f, 1.616041f, 4.83363f);
            longcc.transform.localScale = new Vector3(3.024251f, 2.995294f, 3.012575f);
        }

        // Same pattern with other constants: the gap is 1.501747, so at life 25 chazhi is 1.12631
        // and x is -3.571563.
        if (Screen.width == 1680 && Screen.height == 1050)
        {
            xuezuo = -3.947f;
            xueyou = -2.445253f;
            float chazhi = (xueyou - xuezuo) * (1 - zhuangtai.life_nan2 * 0.01f);
            bloodleft.transform.localPosition = new Vector3(-2.445253f - chazhi, 1.973046f, 5.110562f);
            bloodleft.transform.localScale = new Vector3(0.1259596f, 0.1742211f, 0.1808396f);

            // Here and in most later branches, longcc's x is roughly xueyou plus 0.1002 and its y
            // roughly bloodleft's y minus 0.2865; both z values never change.
            longcc.transform.localPosition = new Vector3(-2.34501f, 1.686505f, 4.83363f);
            longcc.transform.localScale = new Vector3(2.7298071f, 2.703669f, 2.719268f);
        }
        // The gap is 1.635398; at life 80 chazhi is 0.3270796 and x is -3.0326816.
        if (Screen.width == 1600 && Screen.height == 900)
        {
            xuezuo = -4.341f;
            xueyou = -2.705602f;
            float chazhi = (xueyou - xuezuo) * (1 - zhuangtai.life_nan2 * 0.01f);
            bloodleft.transform.localPosition = new Vector3(-2.705602f - chazhi, 1.897689f, 5.110562f);
            bloodleft.transform.localScale = new Vector3(0.1391239f, 0.1924293f, 0.1997396f);

            longcc.transform.localPosition = new Vector3(-2.605359f, 1.611148f, 4.83363f);
            longcc.transform.localScale = new Vector3(3.015105f, 2.986236f, 3.003465f);
        }
        // The gap is 1.535446; at life 10 chazhi is 1.3819014, leaving x at -3.8074554, close to
        // xuezuo.
        if (Screen.width == 1440 && Screen.height == 900)
        {
            xuezuo = -3.961f;
            xueyou = -2.425554f;
            float chazhi = (xueyou - xuezuo) * (1 - zhuangtai.life_nan2 * 0.01f);
            bloodleft.transform.localPosition = new Vector3(-2.425554f - chazhi, 1.971749f, 5.110562f);
            bloodleft.transform.localScale = new Vector3(0.1279005f, 0.1783127f, 0.1850867f);

            longcc.transform.localPosition = new Vector3(-2.325311f, 1.685208f, 4.83363f);
            longcc.transform.localScale = new Vector3(2.771872f, 2.654994f, 2.783131f);
        }
        // The nested block assigns the same two values again before computing. The gap is
        // 1.685772, so at life 50 chazhi is 0.842886 and x is -3.549114.
        if (Screen.width == 1366 && Screen.height == 768)
        {
            xuezuo = -4.392f;
            xueyou = -2.706228f;
            {
                xuezuo = -4.392f;
                xueyou = -2.706228f;
                float chazhi = (xueyou - xuezuo) * (1 - zhuangtai.life_nan2 * 0.01f);
                bloodleft.transform.localPosition = new Vector3(-2.706228f-chazhi, 1.902583f, 5.110562f);
                bloodleft.transform.localScale = new Vector3(0.1395459f, 0.193013f, 0.2003454f);

                longcc.transform.localPosition = new Vector3(-2.605985f, 1.616042f, 4.83363f);
                longcc.transform.localScale = new Vector3(3.024251f, 2.995294f, 3.012575f);
            }


        }
        // The gap is 1.245402; at life 40 chazhi is 0.7472412 and x is -2.7938392.
        if (Screen.width == 1360 && Screen.height == 1024)
        {
            xuezuo = -3.292f;
            xueyou = -2.046598f;
            {
                xuezuo = -3.292f;
                xueyou = -2.046598f;
                float chazhi = (xueyou - xuezuo) * (1 - zhuangtai.life_nan2 * 0.01f);
                bloodleft.transform.localPosition = new Vector3(-2.046598f - chazhi, 2.079389f, 5.110562f);
                bloodleft.transform.localScale = new Vector3(0.1015442f, 0.1404509f, 0.1457865f);

                longcc.transform.localPosition = new Vector3(-1.946355f, 1.792848f, 4.83363f);
                longcc.transform.localScale = new Vector3(2.257379f, 2.179603f, 2.192178f);
            }


        }
        // Uses exactly the numbers of the 1366x768 branch, so both sizes place the objects alike.
        if (Screen.width == 1360 && Screen.height == 768)
        {
            xuezuo = -4.392f;
            xueyou = -2.706228f;
            {
                xuezuo = -4.392f;
                xueyou = -2.706228f;
                float chazhi = (xueyou - xuezuo) * (1 - zhuangtai.life_nan2 * 0.01f);
                bloodleft.transform.localPosition = new Vector3(-2.706228f - chazhi, 1.902583f, 5.110562f);
                bloodleft.transform.localScale = new Vector3(0.1395459f, 0.193013f, 0.2003454f);

                longcc.transform.localPosition = new Vector3(-2.605985f, 1.616042f, 4.83363f);
                longcc.transform.localScale = new Vector3(3.024251f, 2.995294f, 3.012575f);
            }


        }
        // The gap is 1.176872; at life 75 chazhi is 0.294218 and x is -2.216346.
        if (Screen.width == 1280 && Screen.height == 1024)
        {
            xuezuo = -3.099f;
            xueyou = -1.922128f;
            {
                xuezuo = -3.099f;
                xueyou = -1.922128f;
                float chazhi = (xueyou - xuezuo) * (1 - zhuangtai.life_nan2 * 0.01f);
                bloodleft.transform.localPosition = new Vector3(-1.922128f - chazhi, 2.112182f, 5.110562f);
                bloodleft.transform.localScale = new Vector3(0.1001482f, 0.1385201f, 0.1437823f);

                longcc.transform.localPosition = new Vector3(-1.821885f, 1.825641f, 4.83363f);
                longcc.transform.localScale = new Vector3(2.170421f, 2.149639f, 2.162041f);
            }


        }
        // The gap is 1.215053; at life 20 chazhi is 0.9720424 and x is -3.0289894.
        if (Screen.width == 1280 && Screen.height == 960)
        {
            xuezuo = -3.272f;
            xueyou = -2.056947f;
            {
                xuezuo = -3.272f;
                xueyou = -2.056947f;
                float chazhi = (xueyou - xuezuo) * (1 - zhuangtai.life_nan2 * 0.01f);
                bloodleft.transform.localPosition = new Vector3(-2.056947f - chazhi, 2.077195f, 5.110562f);
                bloodleft.transform.localScale = new Vector3(0.1040483f, 0.1439145f, 0.1493817f);

                longcc.transform.localPosition = new Vector3(-1.956704f, 1.790654f, 4.83363f);
                longcc.transform.localScale = new Vector3(2.254944f, 2.233353f, 2.246239f);
            }


        }
        // The gap is 1.481714; at life 60 chazhi is 0.5926856 and x is -3.0399716.
        if (Screen.width == 1280 && Screen.height == 800)
        {
            xuezuo = -3.929f;
            xueyou = -2.447286f;
            {
                xuezuo = -3.929f;
                xueyou = -2.447286f;
                float chazhi = (xueyou - xuezuo) * (1 - zhuangtai.life_nan2 * 0.01f);
                bloodleft.transform.localPosition = new Vector3(-2.447286f - chazhi, 1.978005f, 5.110562f);
                bloodleft.transform.localScale = new Vector3(0.1259893f, 0.1742622f, 0.1808823f);

                longcc.transform.localPosition = new Vector3(-2.347043f, 1.691464f, 4.83363f);
                longcc.transform.localScale = new Vector3(2.730452f, 2.704308f, 2.71991f);
            }


        }
        // The gap is 1.54797; at life 30 chazhi is 1.083579 and x is -3.634609.
        if (Screen.width == 1280 && Screen.height == 768)
        {
            xuezuo = -4.099f;
            xueyou = -2.55103f;
            {
                xuezuo = -4.099f;
                xueyou = -2.55103f;
                float chazhi = (xueyou - xuezuo) * (1 - zhuangtai.life_nan2 * 0.01f);
                bloodleft.transform.localPosition = new Vector3(-2.55103f - chazhi, 1.946664f, 5.110562f);
                bloodleft.transform.localScale = new Vector3(0.129769f, 0.1794901f, 0.1863088f);

                longcc.transform.localPosition = new Vector3(-2.450788f, 1.660123f, 4.83363f);
                longcc.transform.localScale = new Vector3(2.812366f, 2.785437f, 2.801507f);
            }


        }
        // The gap is 1.683864; at life 90 chazhi is 0.1683864 and x is -2.8535224.
        if (Screen.width == 1280 && Screen.height == 720)
        {
            xuezuo = -4.369f;
            xueyou = -2.685136f;
            {
                xuezuo = -4.369f;
                xueyou = -2.685136f;
                float chazhi = (xueyou - xuezuo) * (1 - zhuangtai.life_nan2 * 0.01f);
                bloodleft.transform.localPosition = new Vector3(-2.685136f - chazhi, 1.902583f, 5.110562f);
                bloodleft.transform.localScale = new Vector3(0.1395459f, 0.1395459f, 0.2003454f);

                longcc.transform.localPosition = new Vector3(-2.584893f, 1.616042f, 4.83363f);
                longcc.transform.localScale = new Vector3(3.099863f, 2.995294f, 3.012575f);
            }


        }
        // The gap is 1.232734; at life 50 chazhi is 0.616367 and x is -2.662633.
        if (Screen.width == 1152 && Screen.height == 864)
        {
            xuezuo = -3.279f;
            xueyou = -2.046266f;
            {
                xuezuo = -3.279f;
                xueyou = -2.046266f;
                float chazhi = (xueyou - xuezuo) * (1 - zhuangtai.life_nan2 * 0.01f);
                bloodleft.transform.localPosition = new Vector3(-2.046266f - chazhi, 2.075047f, 5.110562f);
                bloodleft.transform.localScale = new Vector3(0.1066131f, 0.147462f, 0.1530639f);

                longcc.transform.localPosition = new Vector3(-1.946023f, 1.788506f, 4.83363f);
                longcc.transform.localScale = new Vector3(2.252291f, 2.288405f, 2.288405f);
            }


        }
        // The gap is 1.214095, so x runs from -2.063905 at life 100 down to -3.278 at life 0.
        if (Screen.width == 1024 && Screen.height == 768)
        {
            xuezuo = -3.278f;
            xueyou = -2.063905f;
            {
                xuezuo = -3.278f;
                xueyou = -2.063905f;
                float chazhi = (xueyou - xuezuo) * (1 - zhuangtai.life_nan2 * 0.01f);
                bloodleft.transform.localPosition = new Vector3(-2.063905f-chazhi, 2.076074f, 5.110562f);
                bloodleft.transform.localScale = new Vector3(0.1039259f, 0.1437452f, 0.1492059f);

                longcc.transform.localPosition = new Vector3(-1.963662f, 1.789533f, 4.83363f);
                longcc.transform.localScale = new Vector3(2.252291f, 2.230724f, 2.243596f);
            }


        }
        // The gap is 1.247662; at life 50 chazhi is 0.623831 and x is -2.664169.
        if (Screen.width == 800 && Screen.height == 600)
        {
            xuezuo = -3.288f;
            xueyou = -2.040338f;
            {
                xuezuo = -3.288f;
                xueyou = -2.040338f;
                float chazhi = (xueyou - xuezuo) * (1 - zhuangtai.life_nan2 * 0.01f);
                bloodleft.transform.localPosition = new Vector3(-2.040338f - chazhi, 2.078605f, 5.110562f);
                bloodleft.transform.localScale = new Vector3(0.1061684f, 0.146847f, 0.1524256f);

                longcc.transform.localPosition = new Vector3(-1.940091f, 1.792064f, 4.83363f);
                longcc.transform.localScale = new Vector3(2.300892f, 2.278862f, 2.292008f);
            }


        }
        // The gap is 1.164858; at life 70 chazhi is 0.3494574 and x is -2.2735994.
        if (Screen.width == 720 && Screen.height == 576)
        {
            xuezuo = -3.089f;
            xueyou = -1.924142f;
            {
                xuezuo = -3.089f;
                xueyou = -1.924142f;
                float chazhi = (xueyou - xuezuo) * (1 - zhuangtai.life_nan2 * 0.01f);
                bloodleft.transform.localPosition = new Vector3(-1.924142f - chazhi, 2.106791f, 5.110562f);
                bloodleft.transform.localScale = new Vector3(0.09960601f, 0.1377701f, 0.1430039f);

                longcc.transform.localPosition = new Vector3(-1.8239f, 1.820239f, 4.83363f);
                longcc.transform.localScale = new Vector3(2.158671f, 2.138001f, 2.150337f);
            }


        }
        // The gap is 1.396612; at life 35 chazhi is 0.9077978 and x is -3.2171858.
        if (Screen.width == 720 && Screen.height == 480)
        {
            xuezuo = -3.706f;
            xueyou = -2.309388f;
            {
                xuezuo = -3.706f;
                xueyou = -2.309388f;
                float chazhi = (xueyou - xuezuo) * (1 - zhuangtai.life_nan2 * 0.01f);
                bloodleft.transform.localPosition = new Vector3(-2.309388f - chazhi, 2.008561f, 5.110562f);
                bloodleft.transform.localScale = new Vector3(0.1180875f, 0.1633329f, 0.1695378f);

                longcc.transform.localPosition = new Vector3(-2.209146f, 1.72202f, 4.83363f);
                longcc.transform.localScale = new Vector3(2.559204f, 2.534699f, 2.549323f);
            }


        }
        // The gap is 1.212573; at life 50 chazhi is 0.6062865 and x is -2.6647135.
        if (Screen.width == 640 && Screen.height == 480)
        {
            xuezuo = -3.271f;
            xueyou = -2.058427f;
            {
                xuezuo = -3.271f;
                xueyou = -2.058427f;
                float chazhi = (xueyou - xuezuo) * (1 - zhuangtai.life_nan2 * 0.01f);
                bloodleft.transform.localPosition = new Vector3(-2.058427f - chazhi, 2.078902f, 5.110562f);
                bloodleft.transform.localScale = new Vector3(0.1045927f, 0.1446674f, 0.1501632f);

                longcc.transform.localPosition = new Vector3(-1.958184f, 1.792361f, 4.83363f);
                longcc.transform.localScale = new Vector3(2.266742f, 2.245037f, 2.257991f);
            }


        }
    }





}
