/*
 * Draws one outlined hint line near the bottom of the screen while xuetiao_zhujue.showditu is set
 * and maincc.gamenum is neither 2 nor 4. Each frame Update picks the line from wenzi by the index
 * of the first non-null entry in the renwujuqing array of the renwudian on renwudiancc.
 */
using UnityEngine;
using UnityEngine.Audio;

public class ditu_tishi : MonoBehaviour
{
    public GameObject renwudiancc;

    private GUISkin skin;

    public string[] wenzi;

    /// <summary>
    /// Index into wenzi; if every renwujuqing entry is null it keeps its last value, starting at 0.
    /// </summary>
    private int numpd;

    private float bs;

    private void Start()
    {
        this.skin = (Resources.Load("ziti/jiaoxue1") as GUISkin);
    }

    private void Update()
    {
        if (this.renwudiancc != null)
        {
            for (int i = 0; i < this.renwudiancc.GetComponent<renwudian>().renwujuqing.Length; i++)
            {
                if (this.renwudiancc.GetComponent<renwudian>().renwujuqing[i] != null)
                {
                    this.numpd = i;
                    break;
                }
            }
        }
    }

    private void OnGUI()
    {
        if (xuetiao_zhujue.showditu && maincc.gamenum != 2 && maincc.gamenum != 4)
        {
            GUI.depth = -99;
            GUI.skin = this.skin;
            // Scale against a 1920-wide screen, used only for the vertical offset: at 960 wide bs
            // is 0.5, so the box top sits 63 pixels above the bottom.
            this.bs = Screen.width * 1f / 1920f * 1f;
            Color txtColor = Color.white;
            Color outlineColor = Color.black;
            this.MakeStroke(new Rect(Screen.width / 2 - 300, Screen.height - 126f * this.bs, 600f, 180f), this.wenzi[this.numpd], txtColor, outlineColor, 2f);
        }
    }

    /// <summary>
    /// Draws the text four times in outlineColor, shifted by outlineWidth up, down, left and right,
    /// returning to the centre between moves, then once in txtColor on top.
    /// </summary>
    private void MakeStroke(Rect position, string txt, Color txtColor, Color outlineColor, float outlineWidth)
    {
        position.y -= outlineWidth;
        GUI.color = outlineColor;
        GUI.Label(position, txt);
        position.y += outlineWidth * 2f;
        GUI.Label(position, txt);
        position.y -= outlineWidth;
        position.x -= outlineWidth;
        GUI.Label(position, txt);
        position.x += outlineWidth * 2f;
        GUI.Label(position, txt);
        position.x -= outlineWidth;
        GUI.color = txtColor;
        GUI.Label(position, txt);
    }
}
