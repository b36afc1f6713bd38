/*
 * Runs a shrine-like interaction for the player character. When the tracked character comes within
 * 2 units (squared distance under 4) with no UI flagged, a right-trigger press turns it toward
 * this object, puts it in the attack/qidao state and rolls suiji in 0..17. While the "cundang"
 * animation is between 1.0 and 1.25 seconds, a message box opens once. Its callback waits 0.1 s
 * through DelayCall and then calls huidiao. Choosing option 1 forgets a random rune skill and
 * shows a second box whose confirm calls gaibian, which applies the effect for suiji and sets
 * close. From then on Update fades the lights and audio and disables the component. The static
 * zhuangtai.ui and QTEpd stay true while the boxes are open and are cleared by gaibian, guanbi or
 * option 2.
 */
using UnityEngine;
using DG.Tweening;
using I2.Loc;
using ralretix;

public class lingxujitan_zhulin : MonoBehaviour
{
    /// <summary>
    /// Effect index rolled when the interaction starts. huidiao reads it to pick the message text
    /// and gaibian reads it to pick the effect, so it must not change between the two boxes.
    /// </summary>
    public int suiji;
    /// <summary>
    /// Character whose distance and animation drive the interaction. Start dereferences it, so it
    /// must be assigned. Update then keeps pointing it at fj_obj or fl_obj.
    /// </summary>
    public GameObject fj = null;
    /// <summary>
    /// Start fills this pair only when fj's PersonAttack_nan1 links to one of its two models.
    /// fj_obj receives the fangjin side and fl_obj the fangli side.
    /// </summary>
    private GameObject fj_obj;
    private GameObject fl_obj;
    public GameObject lizi;
    public GameObject light1;
    public GameObject light2;
    public GameObject muisc1;
    public GameObject muisc2;
    public GameObject tufu;
    /// <summary>
    /// Set by gaibian. It stops any further interaction and makes Update run the fade-out branch
    /// instead.
    /// </summary>
    private bool close = false; 
    /// <summary>
    /// Set by a trigger press and cleared in the same frame, so each press starts the interaction
    /// once.
    /// </summary>
    private bool qidongpd = false; 
    private float julicc = 0;
    /// <summary>
    /// Latch that lets the message box open only on the first frame inside the animation window. It
    /// is cleared once the clip time leaves that window.
    /// </summary>
    private bool chufapd = false;
    public float guanbitime = 0;
    /// <summary>
    /// Button index from the first box. It is kept in a field because Invoke takes only a method
    /// name and cannot pass it along.
    /// </summary>
    private int nnn = 0;
    public GameObject zhouyintexiaonew;
    public GameObject zhouyin_xj;
	public GameObject zhouyin_xjtarget;
    public GameObject[] zhuangbei_caidan;

    public GameObject zhulinrouboluoji;

    /// <summary>
    /// Sub-roll and stat amount for suiji 0. huidiao fills both before showing the text, and
    /// gaibian applies them later, so they must survive between the two calls.
    /// </summary>
    private int suijicc = 0;
    private float add_zhi = 0;
    /// <summary>
    /// Reused rotation for the two effects spawned in gaibian.
    /// </summary>
    private Quaternion cc1 = new Quaternion();

    void Start()
    {
        // Unity objects test false when null. If fj links to a fangli model, fj itself is the
        // fangjin side; if it links to a fangjin model instead, fj is the fangli side.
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

    void Update()
    {
        // Runs every frame, so fj follows the active model. fjwuqi 4 selects the fangli object and
        // any other value selects the fangjin one.
        if (zhuangtai.fjwuqi == 4)
        {
            if (fj != fl_obj)
            {
                fj = fl_obj;
            }
        }
        else
            if (fj != fj_obj)
            {
                fj = fj_obj;
            }
        // Squared distance avoids a square root. The thresholds 4 and 25 below stand for 2 and 5
        // units.
        float julishuzhi = Vector3.SqrMagnitude(this.gameObject.transform.position - fj.transform.position);
        if (!close)
        {
            // Requiring !zhuangtai.ui keeps a second box from opening, because the first box sets
            // ui to true.
            if (julishuzhi < 4 && !zhuangtai.ui)
            {

                // Instance is null-checked because no joystick mapping may exist in the scene.
                if (JoyStickMapping.Instance && JoyStickMapping.Instance.RightTrigger_WasPressed)
                {
                    qidongpd = true;
                }

                if (qidongpd)
                {
                    qidongpd = false;
                    xuetiao_zhujue.shibeiui = false;
                    // LookAt can tilt the character, so the next line keeps only its yaw and the
                    // character stays upright while facing the shrine.
                    fj.transform.LookAt(this.gameObject.transform.position);
                    fj.transform.eulerAngles = new Vector3(0, fj.transform.eulerAngles.y, 0);
                    fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
                    fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.qidao;
                    // The int overload of Range excludes the upper bound, so this gives 0..17, one
                    // value per branch in gaibian.
                    suiji = UnityEngine.Random.Range(0, 18);

                }

                // While inside 2 units, shibeiui is false during the qidao attack and true
                // otherwise.
                if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qidao)
                {
                    xuetiao_zhujue.shibeiui = false;
                }
                else
                {
                    xuetiao_zhujue.shibeiui = true;
                }

                // Checks a 0.25-second window of the "cundang" clip and also requires the
                // character to still be in attack/qidao. At 60 fps the window spans about 15
                // frames, but chufapd lets only the first of them open the box.
                if (fj.GetComponent<Animation>()["cundang"].time > 1.0f && fj.GetComponent<Animation>()["cundang"].time < 1.25f && !chufapd && fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qidao)
                {
                    chufapd = true;
                    string neirong = string.Empty;
                    if (LocalizationManager.CurrentLanguageCode == "zh-CN") {
                        neirong = "随机减少某个嗜血印技能1级\n随机获得某种神秘功效";
					}

					else { 
                        neirong = "Randomly forget a bloodthirsty\nRandomly obtain some mysterious effect";
					}


                    // The callback does not act directly. It stores n and defers huidiao by 0.1 s
                    // through DelayCall.
                    MsgBoxMgr.ShowMsg_1or2Btn(neirong, false, (n) => {
                        nnn = n;
                        Invoke("DelayCall", 0.1f);
                    });

                    // These flags stay true until gaibian, guanbi or option 2 clears them, which
                    // blocks the trigger branch above.
                    zhuangtai.ui = true;
                    zhuangtai.QTEpd = true;
                }
                else if (fj.GetComponent<Animation>()["cundang"].time < 1.0f || fj.GetComponent<Animation>()["cundang"].time > 1.25f)
                {
                    chufapd = false;
                }



            }
            else if (julishuzhi > 4 && julishuzhi < 25)
            {
                xuetiao_zhujue.shibeiui = false;
            }
        }

        // Fade-out after gaibian. Light intensity drops by 2 per second; starting from 3, it falls
        // below 0.1 in about 1.45 s. At that point the particles are destroyed and the component
        // disables itself, which ends Update.
        if (close)
        {
            if (lizi.GetComponent<ParticleSystem>().isPlaying)
            {
                // Passing true also stops the particle systems on child objects.
                lizi.GetComponent<ParticleSystem>().Stop(true);
            }
            light1.SetActive(false);
            light2.GetComponent<LightShake>().enabled = false;
            light2.GetComponent<Light>().intensity -= 2 * Time.deltaTime;
            if (light2.GetComponent<Light>().intensity < 0.1f)
            {
                if (lizi)
                {
                    Destroy(lizi); 
                }
                this.enabled = false;
            }
            // Both volumes drop by 1 per second for as long as the fade lasts. They stop at
            // whatever level they reached when the component disables itself.
            muisc1.GetComponent<AudioSource>().volume -= Time.deltaTime;
            muisc2.GetComponent<AudioSource>().volume -= Time.deltaTime;

        }

    }

    /// <summary>
    /// Target of the Invoke calls. It forwards the stored button index to huidiao.
    /// </summary>
    void DelayCall()
    {
        huidiao(nnn);
    }


    /// <summary>
    /// Applies the rolled effect after the second box is confirmed. It first clears the UI flags
    /// and sets close, then shakes this object and spawns the two effects with fj's rotation.
    /// Finally it runs the one branch matching suiji.
    /// </summary>
    void gaibian()
    {
        zhuangtai.ui = false;
        zhuangtai.QTEpd = false;
        close = true;
        shoubing_shake.Shake(this.gameObject, 2, 0.5f);
        qidongpd = false;
        Vector3 cc = fj.transform.rotation.eulerAngles;
        cc = cc + new Vector3(0, 0, 0);
        cc1.eulerAngles = cc;
        Instantiate(zhouyintexiaonew, fj.transform.position + new Vector3(0f, 0.35f, 0f), cc1);
        cc = fj.transform.rotation.eulerAngles;
        cc = cc + new Vector3(0, 0, 0);
        cc1.eulerAngles = cc;
        Instantiate(zhouyin_xj, zhouyin_xjtarget.transform.position + new Vector3(0, 0, 0), cc1);
        // Uses the suijicc and add_zhi that huidiao rolled for its text, so the applied bonus
        // matches the amount shown.
        if (suiji == 0)
        {
            if (suijicc == 0)
            {
                // Base, maximum and current values all rise by the same amount. For example, with
                // add_zhi 30, life 100 of 200 becomes 130 of 230.
                zhuangtai.life_jichu += add_zhi;
                zhuangtai.lifemax_nan1 += add_zhi;
                zhuangtai.life_nan1 += add_zhi;
            }
            else if (suijicc == 1)
            {
                zhuangtai.nuqi_jichu += add_zhi;
                zhuangtai.nuqimax_nan1 += add_zhi;
                zhuangtai.nuqi_nan1 += add_zhi;

            }
            else if (suijicc == 2)
            {
                zhuangtai.gongji_shixue2 += add_zhi;
            }
            else if (suijicc == 3)
            {
                zhuangtai.fangyu_shixue2 += add_zhi;
            }
        }
        else if (suiji == 1)
        {
            // A timer value written to the shared state. Whatever consumes it counts it down.
            zhuangtai.nuqiwuxian_time = 38.0f;
        }
        else if (suiji == 2)
        {
            // Sets the transformation flag and a 60 s timer, then refills life to its current
            // maximum.
            fj.GetComponent<PersonAnimation_nan1>().biangoupd = true;
            PersonEffect_nan1.biangoutimeccc = 60f;
            zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
        }
        else if (suiji == 3)
        {
            fj.GetComponent<PersonAnimation_nan1>().bianshixuepd = true;
            fj.GetComponent<PersonAnimation_nan1>().qibosspd = true;
            PersonEffect_nan1.biangoutimeccc = 60f;
            zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
        }
        else if (suiji == 4)
        {
            // Turns on the two pause effects on the character and the camera colour filter. It
            // also writes pause strength and duration to the shared state and sets the camera
            // flags.
            fj.GetComponent<PersonEffect_nan1>().zhouyin_zanting_xj.SetActive(true);
            fj.GetComponent<PersonEffect_nan1>().zhouyin_zanting_qiliu.SetActive(true);
            Camera.main.GetComponent<CC_HueSaturationValue>().enabled = true;
            zhuangtai.shijianzanting = 0.2f;
            zhuangtai.zantingtime = 30f;
            MouseLookcc.layuan = true; 
            MouseLookcc.layuanfx = -1;
        }
        else if (suiji == 5)
        {
            zhuangtai.fanghuzhaonum = 9;
        }
        else if (suiji == 6)
        {
            zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
            zhuangtai.nuqi_nan1 = zhuangtai.nuqimax_nan1;
        }
        else if (suiji == 7)
        {
            // Same camera setup as branch 4, but it writes the shadan pause fields and shows no
            // character effects.
            Camera.main.GetComponent<CC_HueSaturationValue>().enabled = true;
            zhuangtai.shijianzanting_shadan = 0.25f;
            zhuangtai.zantingtime_shadan = 30f;
            MouseLookcc.layuan = true; 
            MouseLookcc.layuanfx = -1;
        }
        else if (suiji == 8)
        {
            zhuangtai.zuijiutime = 66f;
            fj.GetComponent<caozuo_nan1>().xuanyuntime = 5f;
        }
        else if (suiji == 9)
        {
            // Each non-null entry in the fj_renji array gets life 1180 and nuqi 100. Null slots
            // are skipped.
            for (int i = 0; i < zhulinrouboluoji.GetComponent<zhulinroubo_luoji>().fj_renji.Length; i++)
            {
                if (zhulinrouboluoji.GetComponent<zhulinroubo_luoji>().fj_renji[i])zhulinrouboluoji.GetComponent<zhulinroubo_luoji>().fj_renji[i].GetComponent<FjHit>().life = 1180;
                if (zhulinrouboluoji.GetComponent<zhulinroubo_luoji>().fj_renji[i])zhulinrouboluoji.GetComponent<zhulinroubo_luoji>().fj_renji[i].GetComponent<FjHit>().nuqi = 100;
            }
        }
        else if (suiji == 10)
        {
            for (int i = 0; i < zhulinrouboluoji.GetComponent<zhulinroubo_luoji>().fj_renji.Length; i++)
            {
                // Moves each non-null entry one unit in front of fj and 0.58 units up, so they all
                // land on the same spot.
                if (zhulinrouboluoji.GetComponent<zhulinroubo_luoji>().fj_renji[i])zhulinrouboluoji.GetComponent<zhulinroubo_luoji>().fj_renji[i].gameObject.transform.position = fj.transform.position + fj.transform.forward + new Vector3(0, 0.58f, 0);
            }
        }
        else if (suiji == 11)
        {
            // Only runs if tufu is assigned. It places tufu in front of fj and turns it 180
            // degrees in yaw so it faces the character. It then reactivates tufu and resets its
            // patrol, revive timer, state and death timer.
            if (tufu)
            {
                tufu.transform.position = fj.transform.position + fj.transform.forward + new Vector3(0, 0.58f, 0);
                tufu.transform.eulerAngles = fj.transform.eulerAngles + new Vector3(0, 180, 0);
                tufu.SetActive(true);
                tufu.GetComponent<xunluo_zhulin_tufu>().enabled = true;
                tufu.GetComponent<xunluo_zhulin_tufu>().xunluopd = true;
                tufu.GetComponent<TufuHit>().fuhuotinmecc = 0f;
                // Tufu life depends on difficulty, as in TufuHit's Start. Any other hard value
                // keeps whatever life it had before.
                if (zhuangtai.hard == 1)
                {
                    tufu.GetComponent<TufuHit>().life = 1692;
                }
                else if (zhuangtai.hard == 2 || zhuangtai.hard == 3 || zhuangtai.hard == 4)
                {
                    tufu.GetComponent<TufuHit>().life = 1880;
                }
                else if (zhuangtai.hard == 5)
                {
                    tufu.GetComponent<TufuHit>().life = 2068;
                }
                else if (zhuangtai.hard == 6)
                {
                    tufu.GetComponent<TufuHit>().life = 1880 + 376;
                }
                tufu.GetComponent<TufuHit>().state = TufuHit.Hero_Hit.hit0;
                tufu.GetComponent<TufuAnimation>().state = TufuAnimation.Hero_State.idle;
                tufu.GetComponent<CharacterController>().enabled = true;
                tufu.GetComponent<TufuHit>().dietime = 0f;
            }
        }
        else if (suiji == 12)
        {
            // jttime starts at 1 and rises only while it is at most 3. Only the first three of the
            // ten iterations roll, and the other seven do nothing. RandomEquip_DropDown can return
            // -1, which spawns nothing, so the result is up to three items.
            int jttime = 1;
            for (int i = 0; i < 10; i++)
            {
                if (jttime <= 3) 
                {
                    jttime++;
                    int cc2 = RandomMgr.RandomEquip_DropDown(3f, 15f, 32f);
                    if (cc2 != -1)
                    {
                        // Integer Range excludes its upper bound. The X and Z offsets are -5..4
                        // times 0.2, giving -1.0 to 0.8, and the Y offset is 2..6 times 0.2,
                        // giving 0.4 to 1.2.
                        GameObject zb1 = Instantiate(zhuangtai.suijizhuangbei, this.gameObject.transform.position + new Vector3(Random.Range(-5, 5) * 0.2f, Random.Range(2, 7) * 0.2f, Random.Range(-5, 5) * 0.2f), this.gameObject.transform.rotation);
                        zb1.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
                        if (zb1.GetComponent<wupindiaoluo>())
                        {
                            zb1.GetComponent<wupindiaoluo>().zhuangbei_id = cc2;
                        }
                    }
                }
            }
        }
        else if (suiji == 13)
        {
            // Always spawns one random entry from suijijinengshu. If jinghua_move is present, the
            // spawn is pointed at fj.
            GameObject jinghua1 = Instantiate(zhuangtai.suijijinengshu[Random.Range(0, zhuangtai.suijijinengshu.Length)], this.gameObject.transform.position + new Vector3(Random.Range(-5, 5) * 0.2f, Random.Range(2, 7) * 0.2f, Random.Range(-5, 5) * 0.2f), this.gameObject.transform.rotation);
            jinghua1.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
            if (jinghua1.GetComponent<jinghua_move>())
            {
                jinghua1.GetComponent<jinghua_move>().target = fj.transform;
            }
            // Each entry spawns an extra copy when j is 81..99, a 19 in 100 chance. sum starts at
            // -2 and spawning needs sum <= 1, so at most four extras are added. That makes five
            // spawns at most in total.
            int sum = -2;
            for (int i = 0; i < zhuangtai.suijijinengshu.Length; i++)
            {
                int j = Random.Range(0, 100);
                if (j > 80 && sum <= 1)
                {
                    sum += 1;
                    GameObject jinghua1cc = Instantiate(zhuangtai.suijijinengshu[i], this.gameObject.transform.position + new Vector3(Random.Range(-5, 5) * 0.2f, Random.Range(2, 7) * 0.2f, Random.Range(-5, 5) * 0.2f), this.gameObject.transform.rotation);
                    jinghua1cc.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
                    if (jinghua1cc.GetComponent<jinghua_move>())
                    {
                        jinghua1cc.GetComponent<jinghua_move>().target = fj.transform;
                    }
                }
            }


        }
        else if (suiji == 14)
        {
            // Range(-2, 2) gives -2..1, so X and Z offsets run from -0.4 to 0.2. Range(0, 1)
            // always returns 0, so there is no Y offset.
            GameObject zb2 = Instantiate(zhuangbei_caidan[Random.Range(0, zhuangbei_caidan.Length)], this.gameObject.transform.position + new Vector3(Random.Range(-2, 2) * 0.2f, Random.Range(0, 1) * 0.2f, Random.Range(-2, 2) * 0.2f), this.gameObject.transform.rotation);
            zb2.transform.eulerAngles = new Vector3(Random.Range(0, 350), Random.Range(0, 350), Random.Range(0, 350));
        }
        else if (suiji == 15)
        {
            // Branches 15 to 17 each set a duration timer and a matching flag in the shared state.
            zhuangtai.datoutime = 120f;
            zhuangtai.shipin7 = 1;
        }
        else if (suiji == 16)
        {
            zhuangtai.dashoutime = 120f;
            zhuangtai.shipin8 = 1;
        }
        else if (suiji == 17)
        {
            zhuangtai.gongjifanbeitime = 180f;
            zhuangtai.shipin3 = 1;
        }
    }
    
    /// <summary>
    /// Ends the interaction without applying any effect. close stays false, so the shrine can be
    /// triggered again.
    /// </summary>
    void guanbi()
    {
        zhuangtai.ui = false;
        zhuangtai.QTEpd = false;
        qidongpd = false;
    }

    /// <summary>
    /// Handles the first box. Option 1 forgets a random rune skill before anything else; if it
    /// returns an empty string, an info box follows whose callback calls guanbi. Otherwise the text
    /// for suiji is built and shown, and confirming it calls gaibian. Option 2 only clears the
    /// flags.
    /// </summary>
    void huidiao(int num)
    {
        if (num == 1)
        {
            string zitishai = RuneSkill.ForgetRandomSkill();
            if (zitishai == string.Empty) {
                if (LocalizationManager.CurrentLanguageCode == "zh-CN") 
                {
                    MsgBoxMgr.ShowMsg_1or2Btn("当前没有嗜血印技能。", true, (n) => {
                        guanbi();
                    });
                }
                else {
                    MsgBoxMgr.ShowMsg_1or2Btn("There is currently no forgotten bloodthirsty", true, (n) => {
                        guanbi();
                    });
                }
                
            }
            else
            {
                string neirong = string.Empty;
                // Rolled 0..3 on every path, but only suiji 0 uses it. Branches 0 and 1 draw
                // add_zhi from 10..49, and branches 2 and 3 draw it from 30..79, since the int
                // upper bound is excluded.
                suijicc = UnityEngine.Random.Range(0, 4);
                if (LocalizationManager.CurrentLanguageCode == "zh-CN")
                {
                    if (suiji == 0)
                    {
                        if (suijicc == 0)
                        {
                            add_zhi = UnityEngine.Random.Range(10, 50);
                            neirong = "减少嗜血印：" + zitishai + "1级\n获得" + add_zhi + "点生命值上限";
                        }
                        else if (suijicc == 1)
                        {
                            add_zhi = UnityEngine.Random.Range(10, 50);
                            neirong = "减少嗜血印：" + zitishai + "1级\n获得" + add_zhi + "点嗜血值上限";
                        }
                        else if (suijicc == 2)
                        {
                            add_zhi = UnityEngine.Random.Range(30, 80);
                            neirong = "减少嗜血印：" + zitishai + "1级\n获得" + add_zhi + "点攻击力";
                        }
                        else if (suijicc == 3)
                        {
                            add_zhi = UnityEngine.Random.Range(30, 80);
                            neirong = "减少嗜血印：" + zitishai + "1级\n获得" + add_zhi + "点防御力";
                        }
                    }
                    else if (suiji == 1)
                    {
                        neirong = "减少嗜血印：" + zitishai + "1级\n获得无限嗜血能量30秒";
                    }
                    else if (suiji == 2)
                    {
                        neirong = "减少嗜血印：" + zitishai + "1级\n变成小狗60秒";
                    }
                    else if (suiji == 3)
                    {
                        neirong = "减少嗜血印：" + zitishai + "1级\n变成嗜血狂魔60秒";
                    }
                    else if (suiji == 4)
                    {
                        neirong = "减少嗜血印：" + zitishai + "1级\n获得时间暂停30秒";
                    }
                    else if (suiji == 5)
                    {
                        neirong = "减少嗜血印：" + zitishai + "1级\n获得防护罩";
                    }
                    else if (suiji == 6)
                    {
                        neirong = "减少嗜血印：" + zitishai + "1级\n你的生命值和嗜血值全满";
                    }
                    else if (suiji == 7)
                    {
                        neirong = "减少嗜血印：" + zitishai + "1级\n你被时间暂停30秒";
                    }
                    else if (suiji == 8)
                    {
                        neirong = "减少嗜血印：" + zitishai + "1级\n你喝酒喝醉了";
                    }
                    else if (suiji == 9)
                    {
                        neirong = "减少嗜血印：" + zitishai + "1级\n其他玩家的生命和嗜血值全满";
                    }
                    else if (suiji == 10)
                    {
                        neirong = "减少嗜血印：" + zitishai + "1级\n所有玩家传送到你身边";
                    }
                    else if (suiji == 11)
                    {
                        neirong = "减少嗜血印：" + zitishai + "1级\n刷一只屠夫到你身边";
                    }
                    else if (suiji == 12)
                    {
                        neirong = "减少嗜血印：" + zitishai + "1级\n随机获得3件装备";
                    }
                    else if (suiji == 13)
                    {
                        neirong = "减少嗜血印：" + zitishai + "1级\n随机获得血琥珀";
                    }
                    else if (suiji == 14)
                    {
                        neirong = "减少嗜血印：" + zitishai + "1级\n随机获得彩蛋装备";
                    }
                    else if (suiji == 15)
                    {
                        neirong = "减少嗜血印：" + zitishai + "1级\n一些玩家头变大了";
                    }
                    else if (suiji == 16)
                    {
                        neirong = "减少嗜血印：" + zitishai + "1级\n一些玩家手变大了";
                    }
                    else if (suiji == 17)
                    {
                        neirong = "减少嗜血印：" + zitishai + "1级\n你的攻击力翻倍防御力归0";
                    }


                }
                else
                {
                    if (suiji == 0)
                    {
                        if (suijicc == 0)
                        {
                            add_zhi = UnityEngine.Random.Range(10, 50);
                            neirong = "Forgotten bloodthirsty：" + zitishai + "\nGet " + add_zhi + "Maximum health";
                        }
                        else if (suijicc == 1)
                        {
                            add_zhi = UnityEngine.Random.Range(10, 50);
                            neirong = "Forgotten bloodthirsty：" + zitishai + "\nGet " + add_zhi + "Bloodthirsty limit";
                        }
                        else if (suijicc == 2)
                        {
                            add_zhi = UnityEngine.Random.Range(30, 80);
                            neirong = "Forgotten bloodthirsty：" + zitishai + "\nGet " + add_zhi + "Attack power";
                        }
                        else if (suijicc == 3)
                        {
                            add_zhi = UnityEngine.Random.Range(30, 80);
                            neirong = "Forgotten bloodthirsty：" + zitishai + "\nGet " + add_zhi + "Defensive power";
                        }
                    }
                    else if (suiji == 1)
                    {
                        neirong = "Forgotten bloodthirsty：" + zitishai + "\nGet unlimited bloodthirsty energy for 30s";
                    }
                    else if (suiji == 2)
                    {
                        neirong = "Forgotten bloodthirsty：" + zitishai + "\nTransformed into a dog for 60s";
                    }
                    else if (suiji == 3)
                    {
                        neirong = "Forgotten bloodthirsty：" + zitishai + "\nTransformed into a Bloodthirster for 60s";
                    }
                    else if (suiji == 4)
                    {
                        neirong = "Forgotten bloodthirsty：" + zitishai + "\nGain time pause for 30s";
                    }
                    else if (suiji == 5)
                    {
                        neirong = "Forgotten bloodthirsty：" + zitishai + "\nGet a protective cover";
                    }
                    else if (suiji == 6)
                    {
                        neirong = "Forgotten bloodthirsty：" + zitishai + "\nYour health and bloodthirst are full";
                    }
                    else if (suiji == 7)
                    {
                        neirong = "Forgotten bloodthirsty：" + zitishai + "\nYou are suspended by time for 30 seconds";
                    }
                    else if (suiji == 8)
                    {
                        neirong = "Forgotten bloodthirsty：" + zitishai + "\nYou are drunk";
                    }
                    else if (suiji == 9)
                    {
                        neirong = "Forgotten bloodthirsty：" + zitishai + "\nThe health and bloodthirst of other players are full";
                    }
                    else if (suiji == 10)
                    {
                        neirong = "Forgotten bloodthirsty：" + zitishai + "\nAll players teleport to you";
                    }
                    else if (suiji == 11)
                    {
                        neirong = "Forgotten bloodthirsty：" + zitishai + "\nBrush a butcher by your side";
                    }
                    else if (suiji == 12)
                    {
                        neirong = "Forgotten bloodthirsty：" + zitishai + "\nGet 3 pieces of equipment at random";
                    }
                    else if (suiji == 13)
                    {
                        neirong = "Forgotten bloodthirsty：" + zitishai + "\nGet blood ambers randomly";
                    }
                    else if (suiji == 14)
                    {
                        neirong = "Forgotten bloodthirsty：" + zitishai + "\nRandomly get easter eggs";
                    }
                    else if (suiji == 15)
                    {
                        neirong = "Forgotten bloodthirsty：" + zitishai + "\nSome players have bigger heads";
                    }
                    else if (suiji == 16)
                    {
                        neirong = "Forgotten bloodthirsty：" + zitishai + "\nSome players have bigger hands";
                    }
                    else if (suiji == 17)
                    {
                        neirong = "Forgotten bloodthirsty：" + zitishai + "\nYour attack power is doubled, defense is 0";
                    }

                }



                // The skill has already been forgotten at this point. Only the effect waits for
                // this confirm, which calls gaibian.
                MsgBoxMgr.ShowMsg_1or2Btn(neirong, true, (n) => {
                    gaibian();
                });
            }
        }
        else if (num == 2)
        {
            // Option 2 clears the same three flags as guanbi, so the shrine stays usable.
            zhuangtai.ui = false;
            zhuangtai.QTEpd = false;
            qidongpd = false;
        }
    }

    /// <summary>
    /// Does the same thing as the callback passed to the first message box: it stores n and defers
    /// huidiao by 0.1 s.
    /// </summary>
    void adi(int n)
    {
        nnn = n;
        Invoke("DelayCall",0.1f);
    }
}
