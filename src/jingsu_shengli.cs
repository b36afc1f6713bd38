/*
 * Runs a timed end sequence from the moment it is enabled, with every step keyed off one timer,
 * timecc. It disables jingsu_guanqia on shibai and starts the victory music after yanshi seconds
 * while fading the scene music. It then fades a full-screen uinew/shengli texture in and out and
 * shows a message box whose button returns to the lobby.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class jingsu_shengli : MonoBehaviour {
    public float yanshi;
    public GameObject shibai;
    public GameObject muisc;
    public GameObject muisc1;
    public GameObject changjingyinyue;
    public GameObject shibaiui;
    private float timecc;
    private Texture shengli;
    private bool pd;
    private float shenwangtouming;
    // Use this for initialization
    void Start () {
        shibai.GetComponent<jingsu_guanqia>().enabled = false;
        shengli = Resources.Load("uinew/shengli") as Texture;
        if (shibaiui)
        {
            shibaiui.SetActive(false);
        }
    }
	
	// Update is called once per frame
	void Update () {
        timecc += Time.deltaTime;
        if (timecc > yanshi)
        {
            muisc.SetActive(true);
            // Volume drops by 2 per second; starting at 1.0 it passes below 0.1 after about 0.45
            // s, and the music object is deactivated.
            changjingyinyue.GetComponent<AudioSource>().volume -= Time.deltaTime * 2;
            if (changjingyinyue.GetComponent<AudioSource>().volume < 0.1f)
            {
                changjingyinyue.SetActive(false);
            }
        }

        if (timecc > 1.58f)
        {
            zhuangtai.ui = true;
        }

        // The texture alpha eases toward 1 between 2.58 and 9 s and back toward 0 after 9 s; on a
        // frame where timecc is exactly 9, neither branch runs.
        if (timecc > 2.58f && timecc <9)
        {
            shenwangtouming = Mathf.Lerp(shenwangtouming, 1, Time.deltaTime*3);
            zhuangtai.ui = true;
        }
        else if(timecc>9)
        {
            shenwangtouming = Mathf.Lerp(shenwangtouming, 0, Time.deltaTime * 5);
        }

        if (timecc > 12.18f && timecc < 19.5f)
        {
            ralretix.MsgBoxMgr.ShowMsg_1or2Btn("逃离成功！\n您的成绩已录入排行榜，恭喜！", true, btn => { guanbi(); });
        }
    }

    /// <summary>
    /// Clears the shared ui and QTEpd flags, which chuan_move's OnGUI checks, before leaving for
    /// the lobby.
    /// </summary>
    void guanbi()
    {
        zhuangtai.ui = false;
        zhuangtai.QTEpd = false;
        ralretix.UI_netGame.OnExitToLobbyButtonPressed();
    }


    void OnGUI()
    {
        // Scales from a 1920-wide layout: at 1280 wide, baibian is about 0.667 and the texture
        // covers 1280x720.
        float baibian = Screen.width * 1f / 1920 * 1f;
        GUI.color = new Color(1, 1, 1, shenwangtouming);
        GUI.DrawTexture(new Rect(0, 0, 1920 * baibian, 1080 * baibian), shengli);
    }
}
