/*
 * Picks a random scene from cjnames in Start. It loads that scene once fj has entered the trigger
 * and the black fade passes full opacity, or shows pingjiaui instead when pingjia is set. Before
 * loading, it resets the cundang_deng save flags and saves progress.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using ralretix;

public class qiechangjing_suiji : MonoBehaviour
{

    public bool pingjia;
    public GameObject pingjiaui;
    public string[] cjnames;
    private Texture hei;
    private bool pd;
    private bool qielapd;
    //获得颜色
    private float a;
    /// <summary>
    /// Static, so the last pick survives scene loads and Start can try to avoid repeating it.
    /// </summary>
    public static int suiji = -1;
    private int suijiold;
    void Start()
    {
        suijiold = suiji;
        // Random.Range with ints excludes the upper bound, so the index fits cjnames. Up to three
        // rerolls avoid the previous pick, but a repeat is still possible, and with one entry it
        // is certain.
        suiji = Random.Range(0, cjnames.Length);
        if (suiji == suijiold)
        {
            suiji = Random.Range(0, cjnames.Length);
        }
        if (suiji == suijiold)
        {
            suiji = Random.Range(0, cjnames.Length);
        }
        if (suiji == suijiold)
        {
            suiji = Random.Range(0, cjnames.Length);
        }
        hei = Resources.Load("ui/hei") as Texture;
    }

    void Update()
    {

        if (a > 1 && qielapd == false)
        {
            qielapd = true;
            if (pingjia == false)
            {
                

                cundang_deng.cundangpd = false;
                cundang_deng.cundang_cishu = 1;
                // Only in this scene is fj's life refilled to its maximum before the save.
                if (SceneManager.GetActiveScene().name == "sence_shangucunzi_roguelikefan")
                {
                    zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
                }
                HeroProperty.SaveGameProgress(0);
                SceneManager.LoadScene(cjnames[suiji]);
            }
            else

            {
                pingjiaui.SetActive(true);
            }
        }
    }
    void OnGUI()
    {
        if (pd == true)
        {
            GUI.depth = -1000;
            a = a + Time.deltaTime;
            GUI.color = new Color(1, 1, 1, a);
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), hei);
        }
    }
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.name == "fj")
        {
            pd = true;

        }
    }
}
