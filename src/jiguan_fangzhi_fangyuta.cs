/*
 * Lets the character on this GameObject summon one of three objects cloned from the shengcheng
 * prefab, one per Left, Down and Right button, and draws the icons, key labels and price for them.
 * Update runs the same three steps for each slot. A press while idle puts PersonAnimation_nan1 and
 * PersonAttack_nan1 into that slot's zhaohuanfangyuta state. Holding keeps a coloured preview in
 * front of the character while its material rim values ramp, and once the cundang animation passes
 * 1.38 s with enough zhuangtai.jingyuan, the price is paid and the slot's instance is spawned or
 * moved. Releasing clears the slot's latch and returns the character to idle. A single shoujia
 * price is shared by all three slots and is what OnGUI prints under each icon.
 */
using UnityEngine;
using ralretix;

public class jiguan_fangzhi_fangyuta : MonoBehaviour
{
    /// <summary>
    /// Preview object for the Left slot: placed in front of the character while the summon is being
    /// held, and parked at a fixed position otherwise; red_caizhi is the material whose rim values
    /// ramp during the hold.
    /// </summary>
    public GameObject red;
    public Material red_caizhi;
    /// <summary>
    /// Not a timer, since nothing here counts it down: it is set to 5 when a summon happens and
    /// cleared to 0 only when Left is released, so it allows one summon per press. The blue and
    /// green fields work the same way for Down and Right.
    /// </summary>
    private float shengchengred_cd;
    /// <summary>
    /// Prefab cloned for all three slots; it must carry YaoluCaozuo and jiguan_fangyuta, because
    /// both are written right after cloning.
    /// </summary>
    public GameObject shengcheng;
    public GameObject blue;
    public Material blue_caizhi;
    private float shengchengblue_cd;
    public GameObject green;
    public Material green_caizhi;
    private float shengchenggreen_cd;

    public GUISkin skin;
    /// <summary>
    /// Rim intensity and rim power per slot; they start at 1, but every reset afterwards puts them
    /// at 0 and 60.
    /// </summary>
    private float dizeng = 1;
    private float dizeng2 = 1;
    private float dizeng_blue = 1;
    private float dizeng2_blue = 1;
    private float dizeng_green = 1;
    private float dizeng2_green = 1;

    /// <summary>
    /// Current price, shared by the three slots: every summon from any slot raises it by
    /// shoujiazengjia, so 250 becomes 400 and then 550 with the default step.
    /// </summary>
    private int shoujia = 250;
    private int shoujiazengjia = 150;

    /// <summary>
    /// HUD origin in 1920-wide reference pixels; OnGUI multiplies it by the screen scale before
    /// drawing.
    /// </summary>
    private float x = 88;
    private float y = 930;
    private Texture2D lu1;
    private Texture2D lu2;
    private Texture2D lu3;
    /// <summary>
    /// Seconds accumulated in Update; the hint text is drawn only while this is below 18.
    /// </summary>
    private float timewenzi;

    /// <summary>
    /// One summoned instance per slot, kept so that a repeat summon moves the existing clone
    /// instead of adding another.
    /// </summary>
    private GameObject shengchengcc1;
    private GameObject shengchengcc2;
    private GameObject shengchengcc3;
    /// <summary>
    /// While this object is active, Update lowers the price step to 80.
    /// </summary>
    public GameObject jiangdinandu;
    /// <summary>
    /// The three icon textures must exist under Resources, because OnGUI reads lu1's width and
    /// height on every call; note that lu2 is loaded from the lu3 path and lu3 from the lu2 path.
    /// </summary>
    void Start()
    {
        lu1 = Resources.Load("uinew/lu1") as Texture2D;
        lu2 = Resources.Load("uinew/lu3") as Texture2D;
        lu3 = Resources.Load("uinew/lu2") as Texture2D;
    }

    /// <summary>
    /// Nothing is drawn while any of the five zhuangtai flags checked below is set.
    /// </summary>
    void OnGUI()
    {
        if (zhuangtai.duihuapd) { return; }
        if (zhuangtai.duihuapd_net) { return; }
        if (zhuangtai.dazhaoui) { return; }
        if (zhuangtai.ui) { return; }
        if (zhuangtai.buxianshi_ui) { return; }

        // The scale is screen width over 1920, so 1280 wide gives 0.667 and x = 88 lands at about
        // 58.7 px; the two listed ultrawide sizes are pinned to 1.0 and 1.35 instead of the
        // ratio's 1.33 and 1.79.
        float shubiao = (Screen.width / 1920.0f) * 1;
        if ((Screen.width == 2560) && (Screen.height == 1080)) { shubiao = 1.0f; }
        if ((Screen.width == 3440) && (Screen.height == 1440)) { shubiao = 1.35f; }
        GUI.skin = skin;

        GUI.color = new Color(1, 1, 1, 0.8f);
        // All three icons take lu1's size at 80 percent and sit 100 scaled reference pixels apart,
        // drawn at 0.8 alpha before the colour is restored to opaque.
        GUI.DrawTexture(new Rect(x * shubiao, y * shubiao, lu1.width * shubiao * 0.8f, lu1.height * shubiao * 0.8f), lu1);
        GUI.DrawTexture(new Rect((x * shubiao + 100 * shubiao), y * shubiao, lu1.width * shubiao * 0.8f, lu1.height * shubiao * 0.8f), lu2);
        GUI.DrawTexture(new Rect((x * shubiao + 200 * shubiao), y * shubiao, lu1.width * shubiao * 0.8f, lu1.height * shubiao * 0.8f), lu3);
        GUI.color = new Color(1, 1, 1, 1);

        Color color = Color.white;
        Color color2 = Color.black;
        // The hint box is placed and sized in scaled reference pixels, while the key and price
        // boxes below keep a fixed 180 by 60 size.
        Rect txtboxpos = new Rect(((58 * shubiao)), 888 * shubiao, (580 * shubiao), (80 * shubiao));
       
        if (timewenzi < 18)
        {
            MakeStroke(txtboxpos, "可消耗血灵召唤“万法炉”进行群攻、减速、回血", color, color2, 1.58f);
        }
        // Key labels follow the last input device, showing joystick direction names or the
        // alternative label set; each sits 85 scaled pixels below an icon.
        if (DataMgr.LastInputIsJoystickOrKeyboard)
        {
            txtboxpos = new Rect(((x * shubiao + 10 * shubiao)), (y * shubiao) + 85 * shubiao, 180, 60);
            MakeStroke(txtboxpos, "Left", color, color2, 1.58f);
            txtboxpos = new Rect(((x * shubiao + 110 * shubiao)), (y * shubiao) + 85 * shubiao, 180, 60);
            MakeStroke(txtboxpos, "Down", color, color2, 1.58f);
            txtboxpos = new Rect(((x * shubiao + 210 * shubiao)), (y * shubiao) + 85 * shubiao, 180, 60);
            MakeStroke(txtboxpos, "Right", color, color2, 1.58f);
        }
        else
        {
            txtboxpos = new Rect(((x * shubiao + 10 * shubiao)), (y * shubiao) + 85 * shubiao, 180, 60);
            MakeStroke(txtboxpos, "快捷键1", color, color2, 1.58f);
            txtboxpos = new Rect(((x * shubiao + 110 * shubiao)), (y * shubiao) + 85 * shubiao, 180, 60);
            MakeStroke(txtboxpos, "快捷键2", color, color2, 1.58f);
            txtboxpos = new Rect(((x * shubiao + 210 * shubiao)), (y * shubiao) + 85 * shubiao, 180, 60);
            MakeStroke(txtboxpos, "快捷键3", color, color2, 1.58f);
        }
        // All three price labels print the same shoujia, since the price is shared.
        txtboxpos = new Rect(((x * shubiao + 50 * shubiao)), (y * shubiao + 50 * shubiao), 180, 60);
        MakeStroke(txtboxpos, shoujia.ToString(), color, color2, 1.18f);
        txtboxpos = new Rect(((x * shubiao + 150 * shubiao)), (y * shubiao + 50 * shubiao), 180, 60);
        MakeStroke(txtboxpos, shoujia.ToString(), color, color2, 1.18f);
        txtboxpos = new Rect(((x * shubiao + 250 * shubiao)), (y * shubiao + 50 * shubiao), 180, 60);
        MakeStroke(txtboxpos, shoujia.ToString(), color, color2, 1.18f);
        
    }

    // Update is called once per frame
    void Update()
    {
        // Nothing here sets the step back to 150, so once jiangdinandu has been active the step
        // stays 80 for this component.
        if (jiangdinandu.activeSelf)
        {
            shoujiazengjia = 80;
        }
        // Counted before the early returns, so the hint timer keeps running while the character is
        // hit or the UI is open.
        timewenzi += Time.deltaTime;
        // These returns skip the release handling too, so a slot's latch and attack state stay as
        // they are until a frame where neither condition holds.
        if (gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
        {
            return;
        }
        if (zhuangtai.ui)
        {
            return;
        }
        // Press step: enter the Left summon state only from idle and only while the latch is
        // clear.
        if(JoyStickMapping.Instance?.Left_IsPressed == true)
        {
            if ((gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.idle) && (shengchengred_cd == 0))
            {
                gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta1;
            }
        }
        
        // Hold step: runs only while Left stays pressed, the character is still in this slot's
        // summon state and no summon has happened during this press.
        if ((JoyStickMapping.Instance?.Left_IsPressed == true) && (gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack) && (gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta1) && (shengchengred_cd == 0))
        {
            // Preview sits 1.18 units ahead of the character and 1.188 units up.
            red.transform.position = gameObject.transform.position + gameObject.transform.forward * 1.18f + new Vector3(0, 1.188f, 0);

            // Intensity rises by 45 per second and is clamped at 118, so going from 0 to full
            // takes about 2.6 s of holding.
            if (dizeng < 118)
            {
                dizeng = dizeng + Time.deltaTime * 15 * 3;
            }
            else
            {
                dizeng = 118;
            }
            red_caizhi.SetFloat("_RimIntensity", dizeng);
            // Rim power falls by 50 per second and is clamped at 10, so from the reset value of 60
            // it bottoms out after 1 s; on the very first hold it starts at 1 and snaps straight
            // to 10.
            if (dizeng2 > 10)
            {
                dizeng2 = dizeng2 - Time.deltaTime * 25 * 2;
            }
            else
            {
                dizeng2 = 10;
            }
            red_caizhi.SetFloat("_RimPower", dizeng2);
            // The comparison is strict: with a price of 250, a jingyuan of exactly 250 is not
            // enough.
            if (zhuangtai.jingyuan > shoujia)
            {
                // The summon waits until the cundang animation state has run past 1.38 s of the
                // current hold.
                if ((gameObject.GetComponent<Animation>()["cundang"].time > 1.38f) && (shengchengred_cd == 0))
                {
                    // Setting the latch makes the hold step fail from the next frame, so the
                    // preview is parked and its material reset until Left is released.
                    shengchengred_cd = 5f;
                    // The price is taken both from zhuangtai.jingyuan and from the item count for
                    // id 10001.
                    zhuangtai.jingyuan = zhuangtai.jingyuan - shoujia;
                    Item.ChangeItemCount(10001, -shoujia);

                    // Unity's == null is also true for a destroyed object, so a clone destroyed
                    // elsewhere is instantiated again here.
                    if (shengchengcc1 == null)
                    {
                        shengchengcc1 = GameObject.Instantiate(shengcheng);
                        // 1.588 below the preview puts the clone 0.4 units below the character's
                        // origin height, 1.18 units ahead of it.
                        shengchengcc1.transform.position = red.transform.position - new Vector3(0, 1.588f, 0);
                        // zhonglei is 1, 2 or 3 by slot; timecd and xiaoshitime are set again on
                        // every summon, including when an existing clone is reused.
                        shengchengcc1.GetComponent<YaoluCaozuo>().zhonglei = 1;
                        shengchengcc1.GetComponent<jiguan_fangyuta>().timecd = 0;
                        shengchengcc1.GetComponent<jiguan_fangyuta>().xiaoshitime = 50;
                    }
                    else
                    {
                        shengchengcc1.transform.position = red.transform.position - new Vector3(0, 1.588f, 0);
                        shengchengcc1.GetComponent<YaoluCaozuo>().zhonglei = 1;
                        shengchengcc1.GetComponent<jiguan_fangyuta>().timecd = 0;
                        shengchengcc1.GetComponent<jiguan_fangyuta>().xiaoshitime = 50;
                    }
                    // Raised after paying, so the next summon from any slot costs more: 250
                    // becomes 400, or 330 once the step is 80.
                    shoujia=shoujia+ shoujiazengjia;
                }
            }
            else
            {
                // Not enough jingyuan: show the message, drop out of the summon state to idle with
                // attack0, then park the preview and reset its material.
                MsgBoxMgr.ShowMsg_0Btn("缺少血灵");
                if ((gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack) && (gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta1))
                {
                    gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                    gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack0;
                }

                // Parking position used whenever the preview is not being held.
                red.transform.position = new Vector3(88888, 88888, 88888);

                // Each value is written to the material only when it actually changes, not on
                // every frame.
                if (dizeng != 0)
                {
                    dizeng = 0;
                    red_caizhi.SetFloat("_RimIntensity", dizeng);
                }
                if (dizeng2 != 60)
                {
                    dizeng2 = 60;
                    red_caizhi.SetFloat("_RimPower", dizeng2);
                }
            }
        }
        else
        {
            // Reached when Left is up, the character is in another state, or this press has
            // already summoned.
            red.transform.position = new Vector3(88888, 88888, 88888);
            if (dizeng != 0)
            {
                dizeng = 0;
                red_caizhi.SetFloat("_RimIntensity", dizeng);
            }
            if (dizeng2 != 60)
            {
                dizeng2 = 60;
                red_caizhi.SetFloat("_RimPower", dizeng2);
            }
        }

        // Release step: clearing the latch here is the only thing that allows the next summon from
        // this slot.
        if (JoyStickMapping.Instance?.Left_IsPressed != true)
        {
            shengchengred_cd = 0;
            if ((gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack) && (gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta1))
            {
                gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack0;
            }
        }

        // The Down slot repeats the Left logic with blue, zhaohuanfangyuta2, zhonglei 2 and
        // shengchengcc2.
        if (JoyStickMapping.Instance?.Down_IsPressed == true)
        {
            if ((gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.idle) && (shengchengblue_cd == 0))
            {
                gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta2;
            }
        }

        if ((JoyStickMapping.Instance?.Down_IsPressed == true) && (gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack) && (gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta2) && (shengchengblue_cd == 0))
        {
            blue.transform.position = gameObject.transform.position + gameObject.transform.forward * 1.18f + new Vector3(0, 1.188f, 0);

            if (dizeng_blue < 118)
            {
                dizeng_blue = dizeng_blue + Time.deltaTime * 15 * 3;
            }
            else
            {
                dizeng_blue = 118;
            }
            blue_caizhi.SetFloat("_RimIntensity", dizeng_blue);
            if (dizeng2_blue > 10)
            {
                dizeng2_blue = dizeng2_blue - Time.deltaTime * 25 * 2;
            }
            else
            {
                dizeng2_blue = 10;
            }
            blue_caizhi.SetFloat("_RimPower", dizeng2_blue);
            // The price checked and paid here is the same shoujia that the other two slots use.
            if (zhuangtai.jingyuan > shoujia)
            {
                if ((gameObject.GetComponent<Animation>()["cundang"].time > 1.38f) && (shengchengblue_cd == 0))
                {
                    shengchengblue_cd = 5f;
                    zhuangtai.jingyuan = zhuangtai.jingyuan - shoujia;
                    Item.ChangeItemCount(10001, -shoujia);

                    if (shengchengcc2 == null)
                    {
                        shengchengcc2 = GameObject.Instantiate(shengcheng);
                        shengchengcc2.transform.position = blue.transform.position - new Vector3(0, 1.588f, 0);
                        shengchengcc2.GetComponent<YaoluCaozuo>().zhonglei = 2;
                        shengchengcc2.GetComponent<jiguan_fangyuta>().timecd = 0;
                        shengchengcc2.GetComponent<jiguan_fangyuta>().xiaoshitime = 50;
                    }
                    else
                    {
                        shengchengcc2.transform.position = blue.transform.position - new Vector3(0, 1.588f, 0);
                        shengchengcc2.GetComponent<YaoluCaozuo>().zhonglei = 2;
                        shengchengcc2.GetComponent<jiguan_fangyuta>().timecd = 0;
                        shengchengcc2.GetComponent<jiguan_fangyuta>().xiaoshitime = 50;
                    }
                    shoujia = shoujia + shoujiazengjia;
                }
            }
            else
            {
                MsgBoxMgr.ShowMsg_0Btn("缺少血灵");
                if ((gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack) && (gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta2))
                {
                    gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                    gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack0;
                }

                blue.transform.position = new Vector3(88888, 88888, 88888);

                if (dizeng_blue != 0)
                {
                    dizeng_blue = 0;
                    blue_caizhi.SetFloat("_RimIntensity", dizeng_blue);
                }
                if (dizeng2_blue != 60)
                {
                    dizeng2_blue = 60;
                    blue_caizhi.SetFloat("_RimPower", dizeng2_blue);
                }
            }
        }
        else
        {
            blue.transform.position = new Vector3(88888, 88888, 88888);
            if (dizeng_blue != 0)
            {
                dizeng_blue = 0;
                blue_caizhi.SetFloat("_RimIntensity", dizeng_blue);
            }
            if (dizeng2_blue != 60)
            {
                dizeng2_blue = 60;
                blue_caizhi.SetFloat("_RimPower", dizeng2_blue);
            }
        }

        // Release step for Down: clears its latch and leaves its summon state.
        if (JoyStickMapping.Instance?.Down_IsPressed != true)
        {
            shengchengblue_cd = 0;
            if ((gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack) && (gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta2))
            {
                gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack0;
            }
        }

        // The Right slot repeats the same logic with green, zhaohuanfangyuta3, zhonglei 3 and
        // shengchengcc3.
        if (JoyStickMapping.Instance?.Right_IsPressed == true)
        {
            if ((gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.idle) && (shengchenggreen_cd == 0))
            {
                gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta3;
            }
        }

        if ((JoyStickMapping.Instance?.Right_IsPressed == true) && (gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack) && (gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta3) && (shengchenggreen_cd == 0))
        {
            green.transform.position = gameObject.transform.position + gameObject.transform.forward * 1.18f + new Vector3(0, 1.188f, 0);

            if (dizeng_green < 118)
            {
                dizeng_green = dizeng_green + Time.deltaTime * 15 * 3;
            }
            else
            {
                dizeng_green = 118;
            }
            green_caizhi.SetFloat("_RimIntensity", dizeng_green);
            if (dizeng2_green > 10)
            {
                dizeng2_green = dizeng2_green - Time.deltaTime * 25 * 2;
            }
            else
            {
                dizeng2_green = 10;
            }
            green_caizhi.SetFloat("_RimPower", dizeng2_green);
            if (zhuangtai.jingyuan > shoujia)
            {
                if ((gameObject.GetComponent<Animation>()["cundang"].time > 1.38f) && (shengchenggreen_cd == 0))
                {
                    shengchenggreen_cd = 5f;
                    zhuangtai.jingyuan = zhuangtai.jingyuan - shoujia;
                    Item.ChangeItemCount(10001, -shoujia);

                    if (shengchengcc3 == null)
                    {
                        shengchengcc3 = GameObject.Instantiate(shengcheng);
                        shengchengcc3.transform.position = green.transform.position - new Vector3(0, 1.588f, 0);
                        shengchengcc3.GetComponent<YaoluCaozuo>().zhonglei = 3;
                        shengchengcc3.GetComponent<jiguan_fangyuta>().timecd = 0;
                        shengchengcc3.GetComponent<jiguan_fangyuta>().xiaoshitime = 50;
                    }
                    else
                    {
                        shengchengcc3.transform.position = green.transform.position - new Vector3(0, 1.588f, 0);
                        shengchengcc3.GetComponent<YaoluCaozuo>().zhonglei = 3;
                        shengchengcc3.GetComponent<jiguan_fangyuta>().timecd = 0;
                        shengchengcc3.GetComponent<jiguan_fangyuta>().xiaoshitime = 50;
                    }
                    // A Right summon raises the shared price for Left and Down as well.
                    shoujia = shoujia + shoujiazengjia;
                }
            }
            else
            {
                MsgBoxMgr.ShowMsg_0Btn("缺少血灵");
                if ((gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack) && (gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta3))
                {
                    gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                    gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack0;
                }

                green.transform.position = new Vector3(88888, 88888, 88888);

                if (dizeng_green != 0)
                {
                    dizeng_green = 0;
                    green_caizhi.SetFloat("_RimIntensity", dizeng_green);
                }
                if (dizeng2_green != 60)
                {
                    dizeng2_green = 60;
                    green_caizhi.SetFloat("_RimPower", dizeng2_green);
                }
            }
        }
        else
        {
            green.transform.position = new Vector3(88888, 88888, 88888);
            if (dizeng_green != 0)
            {
                dizeng_green = 0;
                green_caizhi.SetFloat("_RimIntensity", dizeng_green);
            }
            if (dizeng2_green != 60)
            {
                dizeng2_green = 60;
                green_caizhi.SetFloat("_RimPower", dizeng2_green);
            }
        }

        // Release step for Right: clears its latch and leaves its summon state.
        if (JoyStickMapping.Instance?.Right_IsPressed != true)
        {
            shengchenggreen_cd = 0;
            if ((gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack) && (gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta3))
            {
                gameObject.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.idle;
                gameObject.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack0;
            }
        }

    }

    /// <summary>
    /// Fakes an outlined label by drawing the text four times in the outline colour, shifted up,
    /// down, left and right by outlineWidth, and then once unshifted in the text colour on top.
    /// </summary>
    void MakeStroke(Rect position, string txt, Color txtColor, Color outlineColor, float outlineWidth)
    {
        // Offsets go -w, then +2w (net +w), then -w back to the centre on y, and the same on x;
        // the Rect is a copy, so the caller's rectangle is unchanged.
        position.y -= outlineWidth;
        GUI.color = outlineColor;
        GUI.Label(position, txt);
        position.y += outlineWidth * 2;
        GUI.Label(position, txt);
        position.y -= outlineWidth;
        position.x -= outlineWidth;
        GUI.Label(position, txt);
        position.x += outlineWidth * 2;
        GUI.Label(position, txt);
        position.x -= outlineWidth;
        // GUI.color is left as txtColor when this returns.
        GUI.color = txtColor;
        GUI.Label(position, txt);
    }
}
