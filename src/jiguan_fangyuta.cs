/*
 * Counts down a 30-second life for this object and, while the object named fj is close enough,
 * shows the whole seconds left as outlined text above it. Update runs the timer, takes the squared
 * distance to fj and re-points fj between the two objects picked in Start; OnGUI reads those
 * values to decide whether and where to draw. When the timer runs out, Update zeroes both life
 * values on YaoluHit and then does nothing else.
 */
using UnityEngine;
using ralretix;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class jiguan_fangyuta : MonoBehaviour {
    public float xiaoshitime = 30f;
    Texture2D uiqiehuan;
    Texture2D uiqiehuan_en;
    Texture2D uiqiehuan_pc;
    Texture2D uiqiehuan_pc_en;
    float julicc;

    public GameObject fj;
    GameObject fj_obj;
    GameObject fl_obj;

    public GameObject fj_wanjia;



    public float timecd;

    public GUISkin skin; //基于GUI的皮肤  
    void Start () {
        fj = GameObject.Find("fj");
        if (fj.GetComponent<PersonAttack_nan1>().fangli_model)
        {
            fj_obj = fj;
            fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
        }
        else if (fj.GetComponent<PersonAttack_nan1>().fangjin_model)
        {
            fl_obj = fj;
            fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
        }
        
        uiqiehuan = Resources.Load("uinew/qiehuan") as Texture2D;
        uiqiehuan_en = Resources.Load("uinew/qiehuan_en") as Texture2D;
        uiqiehuan_pc = Resources.Load("uinew/qiehuan_pc") as Texture2D;
        uiqiehuan_pc_en = Resources.Load("uinew/qiehuan_pc_en") as Texture2D;
        fj_wanjia = GameObject.Find("fj_wanjia(Clone)");
        // Resetting here makes the countdown start at 30 whatever value the inspector held.
        xiaoshitime = 30f;
    }
	
	
	void Update () {
        xiaoshitime -= Time.deltaTime;
        // After expiry the early return repeats every frame, so julicc, fj and timecd keep their
        // last values.
        if (xiaoshitime <= 0f)
        {
            this.gameObject.GetComponent<YaoluHit>().life = 0f;
            this.gameObject.GetComponent<YaoluHit>().life_host = 0f;
            return;
        }
        
        // OnGUI compares this squared distance against a squared threshold, so no square root is
        // needed; it is taken before this frame's fj switch.
        julicc = Vector3.SqrMagnitude(fj.transform.position - transform.position);
        if (zhuangtai.fjwuqi == 4)
        {
             if (fj != fl_obj)
            {
                fj = fl_obj;
            }
        }
        else {
             if (fj != fj_obj)
            {
                fj = fj_obj;
            }
        }
        
        
        timecd += Time.deltaTime;
    }
    void OnGUI()
    {
        if (fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.chushoufangyuta)
        {
            return;
        }
        if (maincc.gamenum == 4)
        {
            return;
        }
        if (zhuangtai.duihuapd)
        {
            return;
        }
        if (zhuangtai.QTEpd)
        {
            return;
        }
        if (zhuangtai.ui)
        {
            return;
        }
        if (julicc < 31.136398f)
        {
            // WorldToScreenPoint counts y from the bottom of the screen while GUI counts from the
            // top, hence the flip; the anchor is 0.6 units above this object.
            Vector2 pos = Camera.main.WorldToScreenPoint(transform.position + new Vector3(0f, 0.6f, 0f));
            pos = new Vector2(pos.x, Screen.height - pos.y);
            // a5 scales the layout from a 1920-wide design; at 1280 wide it is about 0.667, which
            // puts the label 120 pixels above the anchor.
            float a5 = (Screen.width) * 1.0f / 1920 * 1.0f;
            if (Screen.width == 2560 && Screen.height == 1080)
            {
                a5 = 1.0f;
            }
            if (Screen.width == 3440 && Screen.height == 1440)
            {
                a5 = 1.35f;
            }
        
            GUI.skin = skin;    // 如果脚本有 GUI 皮肤，就运用它
            GUI.color = new Color(1f, 1f, 1f, 1f);
            Color txtColor = Color.white; //txtColor为描边区域填充的颜色  
            Color outlineColor = Color.black;  //outlineColor为描边颜色  
            Rect r = new Rect(pos.x - 2.5f * a5, pos.y - 180f * a5, 50f * a5, 50f * a5);
            // The cast truncates, so 12.7 seconds left shows as 12S.
            MakeStroke(r, ((int)xiaoshitime).ToString()+"S", txtColor, outlineColor, 1.58f);
        }
    }
    void MakeStroke(Rect position, string txt, Color txtColor, Color outlineColor, float outlineWidth)
    {
        // Draws the text four times, offset by outlineWidth up, down, left and right, in
        // outlineColor, then once in txtColor; each offset is undone, so the last label lands on
        // the given rect and GUI.color stays at txtColor.
        position.y -= outlineWidth;
        GUI.color = outlineColor;
        GUI.Label(position, txt); //向上方向描边  
        position.y += outlineWidth * 2; //向下方向描边  
        GUI.Label(position, txt);
        position.y -= outlineWidth; //向左方向描边  
        position.x -= outlineWidth;
        GUI.Label(position, txt);//向右方向描边  
        position.x += outlineWidth * 2;
        GUI.Label(position, txt);
        position.x -= outlineWidth;
        GUI.color = txtColor;
        GUI.Label(position, txt); //以outlineColor颜色为描边颜色的基础上，绘制一个正常的标签，最终效果是在其基础上添加了颜色描边效果  
    }
}
