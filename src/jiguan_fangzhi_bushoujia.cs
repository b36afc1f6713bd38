/*
 * Lets the object this component sits on place one of three prefabs with Left, Down or Right,
 * paying from zhuangtai.jingyuan a cost that grows after each placement, and draws the three icons
 * with their input labels and current costs. Update starts a placement only from idle, by
 * switching the animation and attack states. The prefab then spawns when the shiqu clip passes 0.3
 * seconds, so PersonAnimation_nan1, PersonAttack_nan1 and an Animation holding that clip must all
 * be on this object. OnGUI only reads the costs and timewenzi, which Update keeps current.
 */
using UnityEngine;
using UnityEngine.UI;
using ralretix;

public class jiguan_fangzhi_bushoujia : MonoBehaviour
{
    public GameObject bushoujia1;
    public GameObject bushoujia2;
    public GameObject bushoujia3;
    public GameObject shengcheng;
    /// <summary>
    /// Each prefab has a starting cost and a per-placement increase, so the costs run 50, 65, 80
    /// for the first, 80, 98, 116 for the second and 100, 120, 140 for the third.
    /// </summary>
    int shoujia=50;
    int shoujiazengjia=15;

    int shoujia2=80;
    int shoujiazengjia2=18;
    
    int shoujia3=100;
    int shoujiazengjia3=20;

    /// <summary>
    /// Each prefab has its own latch, so each pass of shiqu beyond 0.3 seconds spawns that prefab
    /// exactly once.
    /// </summary>
    bool bj1pd;
    bool bj2pd;
    bool bj3pd;
    public GUISkin skin; //基于GUI的皮肤  
    Texture2D lu1;
    Texture2D lu2;
    Texture2D lu3;
    float timewenzi;
    GameObject shengchengcc1;
    GameObject shengchengcc2;
    GameObject shengchengcc3;

    public GameObject jiangdinandu;

    /// <summary>
    /// This is the icon row's origin in a 1920-wide layout; scaled by a5, the icons sit at x 88,
    /// 188 and 288 and y 930 on a 1920-wide screen.
    /// </summary>
    float x = 88f;
    float y = 930f;

    void Start()
    {
        lu1 = Resources.Load("uinew/pu") as Texture2D;
        lu2 = Resources.Load("uinew/yun") as Texture2D;
        lu3 = Resources.Load("uinew/zui") as Texture2D;
    }
    void OnGUI()
    {
        if(zhuangtai.duihuapd)
        {
            return;
        }
        if(zhuangtai.duihuapd_net)
        {
            return;
        }
        if (zhuangtai.dazhaoui)
        {
            return;
        }
        if (zhuangtai.ui)
        {
            return;
        }
        if (zhuangtai.buxianshi_ui)
        {
            return;
        }
        // a5 is Screen.width divided by 1920, with fixed factors for two ultrawide sizes; at 1280
        // wide it is about 0.667, which moves the row to about y 620.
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
        
        GUI.color = new Color(1f, 1f, 1f, 0.8f);
        // All three icons take lu1's size, scaled by a5 and 0.8, and are drawn at 80 percent
        // opacity.
        GUI.DrawTexture(new UnityEngine.Rect(x * a5, y * a5, (lu1.width) * a5*0.8f, (lu1.height) * a5*0.8f), lu1);
        GUI.DrawTexture(new UnityEngine.Rect(x * a5 + 100f*a5, y * a5, (lu1.width) * a5*0.8f, (lu1.height) * a5*0.8f), lu2);
        GUI.DrawTexture(new UnityEngine.Rect(x * a5 + 200f*a5, y * a5, (lu1.width) * a5*0.8f, (lu1.height) * a5*0.8f), lu3);
        //在下面描边
        GUI.color = new Color(1f, 1f, 1f, 1f);
        Color txtColor = Color.white; //txtColor为描边区域填充的颜色  
        Color outlineColor = Color.black;  //outlineColor为描边颜色  
        Rect wenzi = new Rect(58f* a5, 888f*a5, 580f*a5, 80f*a5);
        // The hint shows only while timewenzi, which Update accumulates, is under 18 seconds.
        if (timewenzi < 18f)
        {
            MakeStroke(wenzi, "可消耗血灵放置“陷阱”对敌人进行攻击", txtColor, outlineColor, 1.58f);
        }

        

        // The labels follow the last input device, and each label sits 85 scaled pixels below its
        // icon.
        if (DataMgr.LastInputIsJoystickOrKeyboard)
        {
            wenzi = new Rect(x * a5 + 10f*a5, y * a5 + 85f*a5, 180f, 60f);
            MakeStroke(wenzi, "Left", txtColor, outlineColor, 1.58f);
            wenzi = new Rect(x * a5 + 110f*a5, y * a5 + 85f*a5, 180f, 60f);
            MakeStroke(wenzi, "Down", txtColor, outlineColor, 1.58f);
            wenzi = new Rect(x * a5 + 210f*a5, y * a5 + 85f*a5, 180f, 60f);
            MakeStroke(wenzi, "Right", txtColor, outlineColor, 1.58f);
        }
        else
        {
            wenzi = new Rect(x * a5 + 10f*a5, y * a5 + 85f*a5, 180f, 60f);
            MakeStroke(wenzi, "快捷键1", txtColor, outlineColor, 1.58f);
            wenzi = new Rect(x * a5 + 110f*a5, y * a5 + 85f*a5, 180f, 60f);
            MakeStroke(wenzi, "快捷键2", txtColor, outlineColor, 1.58f);
            wenzi = new Rect(x * a5 + 210f*a5, y * a5 + 85f*a5, 180f, 60f);
            MakeStroke(wenzi, "快捷键3", txtColor, outlineColor, 1.58f);
        }

        // The costs are read from the live fields, so they show the raised value right after each
        // placement; they use a thinner outline than the labels.
        wenzi = new Rect(x * a5 + 50f*a5, y * a5 + 50f*a5, 180f, 60f);
        MakeStroke(wenzi, shoujia.ToString(), txtColor, outlineColor, 1.18f);

        wenzi = new Rect(x * a5 + 150f*a5, y * a5 + 50f*a5, 180f, 60f);
        MakeStroke(wenzi, shoujia2.ToString(), txtColor, outlineColor, 1.18f);

        wenzi = new Rect(x * a5 + 250f*a5, y * a5 + 50f*a5, 180f, 60f);
        MakeStroke(wenzi, shoujia3.ToString(), txtColor, outlineColor, 1.18f);
    }

    void Update()
    {
        // timewenzi counts before the early returns, so the hint timer keeps running while the
        // object is hit or while zhuangtai.ui is set.
        timewenzi += Time.deltaTime;
        // While the object is hit or zhuangtai.ui is set, no press is read, and any placement in
        // progress is not checked for a spawn either.
        if (this.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
        {
            return;
        }
        if (zhuangtai.ui)
        {
            return;
        }
        //召唤1
        if (JoyStickMapping.Instance != null && JoyStickMapping.Instance.Left_WasPressed && this.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.idle)
        {
            // The check is strictly greater, so with jingyuan at 50 and a cost of 50 the shortage
            // message shows. Passing only switches both states; nothing is spent until the spawn
            // below.
            if (zhuangtai.jingyuan > shoujia)
            {
                this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                this.gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhaohuanbushoujia1;
            }
            else
            {
                MsgBoxMgr.ShowMsg_0Btn("缺少血灵");
            }                   
        }
        // On the first frame shiqu passes 0.3 seconds, the cost is taken from jingyuan and from
        // the count of item 10001, the prefab appears 1.58 units ahead of this object and 0.58 up,
        // and the cost grows.
        if (this.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && this.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhaohuanbushoujia1)
        {
            if (this.gameObject.GetComponent<Animation>()["shiqu"].time > 0.3f && !bj1pd)
            {
                bj1pd = true;
                zhuangtai.jingyuan -= shoujia;
                Item.ChangeItemCount(10001, -shoujia);
                shengchengcc1 = Instantiate(bushoujia1); ;
                shengchengcc1.transform.position = this.gameObject.transform.position + this.gameObject.transform.forward * 1.58f + new Vector3(0f, 0.58f, 0f);
               
                
                

               
                shoujia += shoujiazengjia;
            }
            else if (this.gameObject.GetComponent<Animation>()["shiqu"].time < 0.3f)
            {
                // Rearming once the clip time drops back under 0.3 lets a later play of shiqu
                // spawn again; at exactly 0.3 neither branch runs.
                bj1pd = false;
            }
        }
        //召唤2
        if (JoyStickMapping.Instance != null && JoyStickMapping.Instance.Down_WasPressed && this.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.idle)
        {
            if (zhuangtai.jingyuan > shoujia2)
            {
                this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                this.gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhaohuanbushoujia2;
            }
            else
            {
                MsgBoxMgr.ShowMsg_0Btn("缺少血灵");
            }   
        }
        if (this.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && this.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhaohuanbushoujia2)
        {
            if (this.gameObject.GetComponent<Animation>()["shiqu"].time > 0.3f && !bj2pd)
            {
                bj2pd = true;
                zhuangtai.jingyuan -= shoujia2;
                Item.ChangeItemCount(10001, -shoujia2);
                shengchengcc2 = Instantiate(bushoujia2); ;
                shengchengcc2.transform.position = this.gameObject.transform.position + this.gameObject.transform.forward * 1.58f + new Vector3(0f, 0.58f, 0f);
                
                
                
                
                // The second cost grows by 18 per placement, so 80 becomes 98.
                shoujia2 += shoujiazengjia2;
            }
            else if (this.gameObject.GetComponent<Animation>()["shiqu"].time < 0.3f)
            {
                bj2pd = false;
            }
        }

        //召唤3
        if (JoyStickMapping.Instance != null && JoyStickMapping.Instance.Right_WasPressed && this.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.idle)
        {
            if (zhuangtai.jingyuan > shoujia3)
            {
                this.gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                this.gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhaohuanbushoujia3;

            }
            else
            {
                MsgBoxMgr.ShowMsg_0Btn("缺少血灵");
            }   
        }
        if (this.gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && this.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhaohuanbushoujia3)
        {
            if (this.gameObject.GetComponent<Animation>()["shiqu"].time > 0.3f && !bj3pd)
            {
                bj3pd = true;
                zhuangtai.jingyuan -= shoujia3;
                Item.ChangeItemCount(10001, -shoujia3);
                shengchengcc3 = Instantiate(bushoujia3); ;
                shengchengcc3.transform.position = this.gameObject.transform.position + this.gameObject.transform.forward * 1.58f + new Vector3(0f, 0.58f, 0f);
                
                
                
                
                // The third cost grows by 20 per placement, so 100 becomes 120.
                shoujia3 += shoujiazengjia3;
            }
            else if (this.gameObject.GetComponent<Animation>()["shiqu"].time < 0.3f)
            {
                bj3pd = false;
            }
        }
    }
    /// <summary>
    /// Draws four copies offset by outlineWidth in outlineColor, then the text in txtColor at the
    /// original rect, and leaves GUI.color at txtColor.
    /// </summary>
    void MakeStroke(Rect position, string txt, Color txtColor, Color outlineColor, float outlineWidth)
    {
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
