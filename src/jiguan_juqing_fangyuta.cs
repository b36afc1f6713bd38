/*
 * Runs an interaction point where the player character, within 2.5 units, presses the right
 * trigger to open a three-way menu and then builds one of three coloured devices here. Start
 * resolves the character's two forms, and Update each frame points fj at the active form, shows
 * the far effect, handles the prompt and menu, then checks three parallel colour blocks. The menu
 * callback only turns the character and sets an attack state. The matching colour block then
 * raises an orb, ramps its material and spawns or moves a shengcheng instance once the character's
 * animation passes a set time.
 */
using UnityEngine;
using ralretix;

public class jiguan_juqing_fangyuta : MonoBehaviour
{
    //关联
    public GameObject fj;

    //存储完整形态fj
    private GameObject fj_obj;
    //存储残结态fl
    private GameObject fl_obj;

    //计算距离
    private float juli;

    //出现ui
    private int uipd;

    public GameObject shiti_texiao;
    public GameObject pengzhuang;

    //生成冷却
    private float shengchengred_cd;
    /// <summary>
    /// Like the red cooldown, these stay 0 until that colour's device is spawned and are then set
    /// to 5. Nothing in this class lowers them, and any of the three at 5 makes Update stop early
    /// every frame.
    /// </summary>
    private float shengchengblue_cd;
    private float shengchenggreen_cd;

    //引导路子
    public GameObject luziobj;

    //自动采集
    private GameObject shengchengcc1;
    /// <summary>
    /// Like shengchengcc1, these hold the blue and green spawned instances, so a later spawn moves
    /// the existing object instead of instantiating again.
    /// </summary>
    private GameObject shengchengcc2;
    private GameObject shengchengcc3;

    //红色
    public GameObject red;
    public Material red_caizhi;
    public GameObject shengcheng;
    /// <summary>
    /// dizeng drives _RimIntensity and dizeng2 drives _RimPower on the red material. Both start at
    /// 1, are ramped while the red orb is shown, and are reset to 0 and 60 when it is parked.
    /// </summary>
    private float dizeng = 1;//去掉了自发光，但是有源点光自发光，所以只要变亮就行了
    private float dizeng2 = 1;

    //蓝色
    public GameObject blue;
    public Material blue_caizhi;
    /// <summary>
    /// Blue copies of the red rim values, handled the same way.
    /// </summary>
    private float dizeng_blue = 1;
    private float dizeng2_blue = 1;

    //绿色
    public GameObject green;
    public Material green_caizhi;
    private float dizeng_green = 1;
    private float dizeng2_green = 1;

    // Use this for initialization
    void Start()
    {
        // When fj isn't assigned in the inspector, it is looked up by the object name "fj".
        if (fj == null)
        {
            fj = GameObject.Find("fj");
        }

        // Whichever model reference PersonAttack_nan1 holds decides which form fj is. A set
        // fangli_model puts fj into fj_obj with fangli_model as the other form; otherwise a set
        // fangjin_model puts fj into fl_obj. Update relies on both being filled here.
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
    }

    // Update is called once per frame
    void Update()
    {
        // Keeps fj on the form in use: fl_obj while zhuangtai.fjwuqi is 4, fj_obj otherwise. The
        // distance and animation checks below then read the active character.
        if (zhuangtai.fjwuqi == 4)
        {
            if (fj != fl_obj)
            {
                fj = fl_obj;
            }
        }
        else
        {
            if (fj != fj_obj)
            {
                fj = fj_obj;
            }
        }


        // While a menu is open or combat is frozen, nothing below runs, which also stops a second
        // menu from opening during the first.
        if (zhuangtai.ui)
        {
            return;
        }

        if (zhuangtai.QTEpd)
        {
            return;
        }
        // After any colour has been spawned, the component only clears the prompt it raised and
        // skips everything else. The cooldowns are only ever set to 5, so this holds from then on.
        if (shengchengred_cd == 5 || shengchengblue_cd == 5 || shengchenggreen_cd == 5)
        {
            if (uipd == 1)
            {
                xuetiao_zhujue.jiaohuui = false;
                uipd = 0;
            }
            return;
        }



        // juli is the squared distance, so the limits below are written as squares. A character 2
        // units away gives 4, which is under the 6.25 of a 2.5 radius.
        juli = (fj.transform.position - this.gameObject.transform.position).sqrMagnitude;

        // The far effect is hidden beyond 30 units and shown within them.
        if (juli > 30 * 30)
        {
            if (shiti_texiao)
            {
                shiti_texiao.SetActive(false);
            }

        }
        else
        {
            if (shiti_texiao)
            {
                shiti_texiao.SetActive(true);
            }
        }


        // Within 2.5 units the interaction prompt is raised, and uipd records that this component
        // raised it. The menu opens only if JoyStickMapping.Instance exists and the right trigger
        // was pressed.
        if (juli < 2.5f * 2.5f)
        {
            xuetiao_zhujue.jiaohuui = true;

            uipd = 1;
            //按下X键出现选择按钮
            if (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.RightTrigger_WasPressed)//X
            {
                // Both flags are set before the menu opens, so the early returns above hold on
                // every later frame until the callback clears them.
                zhuangtai.ui = true;
                zhuangtai.QTEpd = true;//冻结战斗

                // The callback reads the chosen index. Indexes 0, 1 and 2 turn the character
                // toward this point with a yaw-only rotation and set attack states
                // zhaohuanfangyuta1, 2 and 3, which the red, blue and green blocks wait for. Any
                // other index only clears the flags.
                ralretix.GameMgr.Instance.inGameSelect1.NavigateOpen(false, () =>//激活UI，没有返回键
                {
                    //选择合成
                    if (ralretix.UI_InGameSelect1.selectedIndex == 0)
                    {
                        fj.transform.LookAt(this.gameObject.transform.position);
                        fj.transform.eulerAngles = new Vector3(0, fj.transform.eulerAngles.y, 0);
                        fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                        fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta1;
                    }
                    else if (ralretix.UI_InGameSelect1.selectedIndex == 1)
                    {
                        fj.transform.LookAt(this.gameObject.transform.position);
                        fj.transform.eulerAngles = new Vector3(0, fj.transform.eulerAngles.y, 0);
                        fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                        fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta2;
                    }
                    else if (ralretix.UI_InGameSelect1.selectedIndex == 2)
                    {
                        fj.transform.LookAt(this.gameObject.transform.position);
                        fj.transform.eulerAngles = new Vector3(0, fj.transform.eulerAngles.y, 0);
                        fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                        fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta3;
                    }

                    zhuangtai.ui = false;
                    zhuangtai.QTEpd = false;//解冻战斗
                });
            }

        }
        else
        {
            // Outside the radius, the prompt is cleared once, and only if this component raised
            // it.
            if (uipd == 1)
            {
                xuetiao_zhujue.jiaohuui = false;
                uipd = 0;
            }

        }


        //撑起秘石
        if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack &&
            fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta1 &&
            shengchengred_cd == 0 &&
            juli < 2.5f * 2.5f)
        {

            // Red block, entered only while the character is in attack state zhaohuanfangyuta1,
            // red hasn't spawned and the character is within 2.5 units. The orb is held 0.8 above
            // this object.
            red.transform.position = this.gameObject.transform.position + new Vector3(0, 0.8f, 0);

            //逐渐变亮材质
            if (dizeng < 118)
            {
                // Intensity rises 45 per second and is capped at 118. From its start of 1 it
                // reaches the cap after about 2.6 seconds.
                dizeng += Time.deltaTime * 15 * 3;
            }
            else
            {
                dizeng = 118;
            }
            red_caizhi.SetFloat("_RimIntensity", dizeng);

            //逐渐去掉边缘光
            if (dizeng2 > 10)
            {
                // Power falls 50 per second to a floor of 10. From the reset value 60 that takes
                // one second, while the initial 1 is raised to 10 on the first frame.
                dizeng2 -= Time.deltaTime * 25 * 2;
            }
            else
            {
                dizeng2 = 10;
            }
            red_caizhi.SetFloat("_RimPower", dizeng2);

            //生成
            if (
            (zhuangtai.fjwuqi != 4 && fj.GetComponent<Animation>()["cundang"].time > 1.38f && shengchengred_cd == 0) ||
            (zhuangtai.fjwuqi == 4 && fj.GetComponent<Animation>()["zhouyin_xueyong"].time > 0.80f && shengchengred_cd == 0))
            {
                // Spawning waits on the character's animation: past 1.38 s of clip "cundang"
                // normally, or past 0.80 s of "zhouyin_xueyong" when zhuangtai.fjwuqi is 4. The
                // cooldown is set first so this block can't fire again.
                shengchengred_cd = 5;
                if (shengchengcc1 == null)
                {
                    // The spawn sits 1.588 below the orb, which is 0.8 above this object, so it
                    // ends up 0.788 below this object. zhonglei 1 marks it as the red kind.
                    shengchengcc1 = Instantiate(shengcheng);
                    shengchengcc1.transform.position = red.transform.position - new Vector3(0, 1.588f, 0);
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


                // The guide object is hidden once any colour is built.
                luziobj.SetActive(false);


                //关闭球
                red.transform.position = new Vector3(88888, 88888, 88888);

                //取消材质自发光
                if (dizeng != 0)
                {
                    // Returns the material to its idle values, so the next ramp starts from 0
                    // intensity and 60 power.
                    dizeng = 0;
                    red_caizhi.SetFloat("_RimIntensity", dizeng);
                }

                //还原材质边缘光
                if (dizeng2 != 60)
                {
                    dizeng2 = 60;
                    red_caizhi.SetFloat("_RimPower", dizeng2);
                }

            }



        }
        else
        {
            if (juli < 3.5f * 3.5f)
            {
                // Inside 3.5 units without the matching state, the orb is parked far away and its
                // material is reset. Beyond 3.5 units the orb and material are left as they are.
                red.transform.position = new Vector3(88888, 88888, 88888);//移除球得保证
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

        //蓝色
        if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack &&
            fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta2 &&
            shengchengblue_cd == 0 &&
            juli < 2.5f * 2.5f)
        {
            // Blue mirrors the red block with state zhaohuanfangyuta2, blue_caizhi and zhonglei 2.
            blue.transform.position = this.gameObject.transform.position + new Vector3(0, 0.8f, 0);

            //逐渐变亮材质
            if (dizeng_blue < 118)
            {
                dizeng_blue += Time.deltaTime * 15 * 3;
            }
            else
            {
                dizeng_blue = 118;
            }
            blue_caizhi.SetFloat("_RimIntensity", dizeng_blue);

            //逐渐去掉边缘光
            if (dizeng2_blue > 10)
            {
                dizeng2_blue -= Time.deltaTime * 25 * 2;
            }
            else
            {
                dizeng2_blue = 10;
            }
            blue_caizhi.SetFloat("_RimPower", dizeng2_blue);

            //生成
            if (
                (zhuangtai.fjwuqi != 4 && fj.GetComponent<Animation>()["cundang"].time > 1.38f && shengchengblue_cd == 0) ||
                (zhuangtai.fjwuqi == 4 && fj.GetComponent<Animation>()["zhouyin_xueyong"].time > 0.80f && shengchengblue_cd == 0))
            {
                shengchengblue_cd = 5;

                if (shengchengcc2 == null)
                {
                    shengchengcc2 = Instantiate(shengcheng);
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

                luziobj.SetActive(false);


                //关闭球
                blue.transform.position = new Vector3(88888, 88888, 88888);

                //取消材质自发光
                if (dizeng_blue != 0)
                {
                    dizeng_blue = 0;
                    blue_caizhi.SetFloat("_RimIntensity", dizeng_blue);
                }

                //还原材质边缘光
                if (dizeng2_blue != 60)
                {
                    dizeng2_blue = 60;
                    blue_caizhi.SetFloat("_RimPower", dizeng2_blue);
                }
            }
        }
        else
        {
            if (juli < 3.5f * 3.5f)
            {
                blue.transform.position = new Vector3(88888, 88888, 88888);//移除球得保证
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

        //绿色
        if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack &&
            fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta3 &&
            shengchenggreen_cd == 0 &&
            juli < 2.5f * 2.5f)
        {
            // Green mirrors red with state zhaohuanfangyuta3 and zhonglei 3, and after spawning it
            // also deactivates this whole object.
            green.transform.position = this.gameObject.transform.position + new Vector3(0, 0.8f, 0);

            //逐渐变亮材质
            if (dizeng_green < 118)
            {
                dizeng_green += Time.deltaTime * 15 * 3;
            }
            else
            {
                dizeng_green = 118;
            }
            green_caizhi.SetFloat("_RimIntensity", dizeng_green);

            //逐渐去掉边缘光
            if (dizeng2_green > 10)
            {
                dizeng2_green -= Time.deltaTime * 25 * 2;
            }
            else
            {
                dizeng2_green = 10;
            }

            green_caizhi.SetFloat("_RimPower", dizeng2_green);

            if (
                (zhuangtai.fjwuqi != 4 && fj.GetComponent<Animation>()["cundang"].time > 1.38f && shengchenggreen_cd == 0) ||
                (zhuangtai.fjwuqi == 4 && fj.GetComponent<Animation>()["zhouyin_xueyong"].time > 0.80f && shengchenggreen_cd == 0))
            {
                shengchenggreen_cd = 5;

                if (shengchengcc3 == null)
                {
                    shengchengcc3 = Instantiate(shengcheng);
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

                luziobj.SetActive(false);


                //关闭球
                green.transform.position = new Vector3(88888, 88888, 88888);

                //取消材质自发光
                if (dizeng_green != 0)
                {
                    dizeng_green = 0;
                    green_caizhi.SetFloat("_RimIntensity", dizeng_green);
                }

                //还原材质边缘光
                if (dizeng2_green != 60)
                {
                    dizeng2_green = 60;
                    green_caizhi.SetFloat("_RimPower", dizeng2_green);
                }

                // Only the green spawn disables this object, which stops its Update entirely.
                this.gameObject.SetActive(false);
            }

        }
        else
        {
            if (juli < 3.5f * 3.5f)
            {
                green.transform.position = new Vector3(88888, 88888, 88888);//移除球得保证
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


    }

    /// <summary>
    /// Performs the same steps as the menu callback in Update. It faces the character toward this
    /// point, sets the attack state for the selected index and clears the ui and QTEpd flags.
    /// </summary>
    void vj()
    {
        if (ralretix.UI_InGameSelect1.selectedIndex == 0)
        {
            fj.transform.LookAt(this.gameObject.transform.position);
            fj.transform.eulerAngles = new Vector3(0, fj.transform.eulerAngles.y, 0);
            fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
            fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta1;
        }
        else if (ralretix.UI_InGameSelect1.selectedIndex == 1)
        {
            fj.transform.LookAt(this.gameObject.transform.position);
            fj.transform.eulerAngles = new Vector3(0, fj.transform.eulerAngles.y, 0);
            fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
            fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta2;
        }
        else if (ralretix.UI_InGameSelect1.selectedIndex == 2)
        {
            fj.transform.LookAt(this.gameObject.transform.position);
            fj.transform.eulerAngles = new Vector3(0, fj.transform.eulerAngles.y, 0);
            fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
            fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta3;
        }

        zhuangtai.ui = false;
        zhuangtai.QTEpd = false;//解冻战斗
    }
}
