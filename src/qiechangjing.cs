/*
 * Fades the screen to black and then leaves the scene. The fade starts when fj enters this
 * trigger, or the switch happens at once when zhuangtai.cjname is sence_xu. Start loads the fade
 * texture and, for three loading-scene names, adds one to an achievement counter. Once the fade
 * passes full opacity, Update acts a single time. It returns network games to the lobby and
 * otherwise loads cjname, or it shows pingjiaui instead when pingjia is set.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using ralretix;

public class qiechangjing : MonoBehaviour
{
    public bool pingjia;
    public GameObject pingjiaui;
    public string cjname;
    private Texture hei;
    private bool pd;
    private bool qielapd;
    //获得颜色
    private float a;
    void Start()
    {
        hei = Resources.Load("ui/hei") as Texture;

        // The achievement is counted in Start, when this object loads, not when the transition
        // happens.
        if (cjname == "load_xuegong21")
        {
            ralretix.Achievement.IncreaseCurrent(20012, 1, true);
        }
        else if (cjname == "load_xuegong41")
        {
            ralretix.Achievement.IncreaseCurrent(20013, 1, true);
        }
        else if (cjname == "load_xuegong61")
        {
            ralretix.Achievement.IncreaseCurrent(20014, 1, true);
        }
    }

    void Update()
    {
        // Setting a above 1 skips the fade, so the switch happens this frame. The check reads
        // zhuangtai.cjname, while the scene loaded below is this component's own cjname.
        if (zhuangtai.cjname == "sence_xu")
        {
            pd = true;
            a = 1.1f;

        }
        // qielapd makes this block run only once, even though a keeps growing.
        if (a > 1 && qielapd == false)
        {
            qielapd = true;
            if (pingjia == false)
            {
                if (zhuangtai.cjname == "_GameClient_Game" || zhuangtai.cjname == "_GameClient_Game_pestilence" || zhuangtai.cjname == "_GameClient_Game_pk")
                {
                    UI_netGame.OnExitToLobbyButtonPressed();
                }
                else
                {
                    // For these two scenes, game data and saved progress are reset before loading.
                    if(zhuangtai.cjname == "sence_xu"|| zhuangtai.cjname == "sence_xinshoujiaoxue")
                    {
                        DataMgr.Instance.Init();
                        HeroProperty.SaveGameProgress(0);
                       
                        zhuangtai.pingjia_siwang = 0;
                    }
                    SceneManager.LoadScene(cjname);

                }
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
            // Depth -1000 draws this overlay above GUI at higher depths. Alpha rises by 1 per
            // second, so the switch follows about one second after the trigger.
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
