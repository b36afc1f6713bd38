/*
 * Fades to black after qiela is called, then loads cjname once through Application.LoadLevel. At
 * 1.5 alpha per second, the load follows about two-thirds of a second later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class qiechangjing1 : MonoBehaviour
{


    public string cjname;
    private Texture hei;
    private bool pd;
    private bool qielapd;
    //获得颜色
    private float a;
    void Start()
    {
        hei = Resources.Load("ui/hei") as Texture;
    }

    void Update()
    {
        if (a > 1 && qielapd == false)
        {
            qielapd = true;
            Application.LoadLevel(cjname);
        }
    }
    void OnGUI()
    {
        if (pd == true)
        {
            GUI.depth = -1000;
            a = a + Time.deltaTime * 1.5f;
            GUI.color = new Color(1, 1, 1, a);
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), hei);
        }
    }
    /// <summary>
    /// Starts the fade; calling it again has no further effect.
    /// </summary>
    public void qiela()
    {
        pd = true;
    }
}
