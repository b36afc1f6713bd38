/*
 * Keeps a character's legacy Animation clips in step with the states held by its
 * PersonAnimation_nan1, PersonAttack_nan1 and PersonHit_nan1 components, and applies HeroState
 * values passed in from outside. Each frame, Update measures how long the current hit has lasted,
 * points fj at one of two objects picked in Start, runs a forced revive once its conditions hold,
 * and pushes many clip times forward to fixed offsets. It also spawns or moves prefab instances
 * once per pass through certain clips. RefreshState uses the hit timer from Update to decide
 * whether an incoming state may replace the current one. Start must run before Update, because
 * only Start fills the two objects fj switches between.
 */
using UnityEngine;

public class Person_lianwang_wanjia : MonoBehaviour {
    public int wanjiawuqi = 1;
    public int wanjia_shuangchiqiehuan = 1;
    public float wanjialife = 100;
    public bool zhuwuqipd = true;

    /// <summary>
    /// Prefab shared by all three zhaohuanfangyuta moves. An instance is told apart only by the
    /// YaoluCaozuo.zhonglei value written after placement: 1, 2 or 3.
    /// </summary>
    public GameObject fangyuta;

    /// <summary>
    /// Prefabs spawned by zhaohuanbushoujia1, zhaohuanbushoujia2 and zhaohuanbushoujia3 in that
    /// order. Each is spawned once per pass of the shiqu clip past 0.3 s.
    /// </summary>
    public GameObject bushoujia1;
    public GameObject bushoujia2;
    public GameObject bushoujia3;

    //pd
    bool fangyuta_red_pd;
    /// <summary>
    /// These six flags are one-shot latches for the spawn cases in Update. A flag is set when its
    /// clip time passes the trigger point and cleared when the clip time is back below it. So a
    /// spawn or move happens once per pass through the clip, not once per frame.
    /// </summary>
    bool fangyuta_blue_pd;
    bool fangyuta_green_pd;
    bool bj1pd;
    bool bj2pd;
    bool bj3pd;
    /// <summary>
    /// Any Inspector value is replaced in Start by GameObject.Find. After that, Update sets it
    /// every frame to either fj_obj or fl_obj.
    /// </summary>
    public GameObject fj;
    /// <summary>
    /// One of the two objects fj switches between. Update selects it whenever zhuangtai.fjwuqi is
    /// not 4.
    /// </summary>
    GameObject fj_obj;

    /// <summary>
    /// The other object fj switches between. Update selects it when zhuangtai.fjwuqi equals 4.
    /// </summary>
    GameObject fl_obj;

    /// <summary>
    /// Each slot holds the last instance placed by its move number. Slot 1 is written by both
    /// zhaohuanbushoujia1 and zhaohuanfangyuta1, and slots 2 and 3 are shared the same way. A
    /// fangyuta move therefore reuses whatever object is in its slot, and its GetComponent calls
    /// need that object to carry YaoluCaozuo and jiguan_fangyuta.
    /// </summary>
    GameObject shengchengcc1;
    GameObject shengchengcc2;
    GameObject shengchengcc3;
    /// <summary>
    /// Needs an active object named fj in the scene. GameObject.Find returns null otherwise, and
    /// the GetComponent call would throw. The two model fields on its PersonAttack_nan1 decide the
    /// pairing. If fangli_model is set, the found object becomes fj_obj and fangli_model becomes
    /// fl_obj. Otherwise, if fangjin_model is set, the found object becomes fl_obj and
    /// fangjin_model becomes fj_obj. If neither is set, both stay unassigned.
    /// </summary>
    void Start() {
        //流星指
        fj = GameObject.Find("fj");
        // Unity's implicit bool on an object reference is false for both null and destroyed
        // objects. So a destroyed model counts as not set here.
        if (fj.GetComponent<PersonAttack_nan1>().fangli_model) {
            fj_obj = fj;
            fl_obj = fj.GetComponent<PersonAttack_nan1>().fangli_model;
        } else if (fj.GetComponent<PersonAttack_nan1>().fangjin_model) {
            fl_obj = fj;
            fj_obj = fj.GetComponent<PersonAttack_nan1>().fangjin_model;
        }

    }

    //同步
    bool tongbubug_jianxuli;
    /// <summary>
    /// The tongbubug flags carry facts from earlier frames into later states. tongbubug_jianxuli
    /// and tongbubug_fangfan record whether dmzhongji2 or a defence state came last, and dmzhongji3
    /// uses this to pick its start offset. tongbubug_zhengtuo lets zhengtuo force its clip back
    /// once per entry. The three dajian_fangfan flags choose the larger offsets for the dajian
    /// follow-up moves.
    /// </summary>
    bool tongbubug_fangfan;
    bool tongbubug_zhengtuo;
    bool tongbubug_dajian_fangfan1;
    bool tongbubug_dajian_fangfan2;
    bool tongbubug_dajian_fangfan3;

    /// <summary>
    /// Holds -1 while the character is not in the hit state. During a hit it counts seconds from 0.
    /// RefreshState reads it to refuse most incoming states early in a hit.
    /// </summary>
    public float hit_youhuatime;

    public int zhuangbei_zhuwuqi;
    public int zhuangbei_fuwuqi;
    public int zhuangbei_maozi;
    public int zhuangbei_fuzhuang;
    public int zhuangbei_shoutao;
    public int zhuangbei_xiezi;
    public int zhuangbei_shipin1;
    public int zhuangbei_shipin2;
    public int zhuangbei_shipin3;

    public int shipin1;
    public int shipin2;
    public int shipin3;
    public int shipin4;
    public int shipin5;
    public int shipin6;
    public int shipin7;
    public int shipin8;
    public int shipin9;
    public int shipin10;
    public int shipin11;
    public int shipin12;
    public int shipin13;
    public int shipin14_1;
    public int shipin14_2;
    public int shipin14_3;
    public int shipin15_1;
    public int shipin15_2;
    public int shipin15_3;
    public int shipin16_1;
    public int shipin16_2;
    public int shipin16_3;
    public int shipin16_4;
    public int shipin17;
    public int shipin17_1;
    public int shipin17_2;
    public int shipin17_3;
    public int shipin17_4;
    public int shipin18;
    public int shipin20;
    public int shipin22_1;
    public int shipin22_2;
    public int shipin22_3;
    public int shipin22_4;
    public int shipin22_5;
    public int shipin22_6;
    public int shipin22_7;
    public int shipin22_8;
    public int shipin23;
    public int shipin24_1;
    public int shipin24_2;
    public int shipin24_3;
    public int shipin25;
    public int shipin26;
    public int shipin27;
    public int shipin28_1;
    public int shipin28_2;
    public int shipin28_3;
    public int shipin27_1;
    public int shipin27_2;
    public int shipin30_1;
    public int shipin30_2;
    public int shipin30_3;
    public int shipin30_4;
    public int shipin30_5;
    public int shipin30_6;
    public int shipin31_1;
    public int shipin31_2;
    public int shipin31_3;
    public int shipin31_4;
    public int shipin31_5;
    public int shipin32_1;
    public int shipin32_2;
    public int shipin32_3;
    public int shipin32_4;
    public int shipin32_5;
    public int shipin32_6;

    /// <summary>
    /// These fields are static, so every instance of this class shares one value for each, not one
    /// per character. Unset float statics start at 0, like lw_zhuwuqi_gongjili.
    /// </summary>
    public static float lw_zhuwuqi_gongjili = 0;
    public static float lw_zhuwuqi_gongjiqianli;
    public static float lw_zhuwuqi_baoji;
    public static float lw_fuwuqi_gongjili;
    public static float lw_fuwuqi_gongjiqianli;
    public static float lw_fuwuqi_baoji;

    /// <summary>
    /// Steps run in a fixed order each frame: hit timer, fj selection, revive check, hit-clip
    /// floors, jump-clip floors, then attack handling. The revive block reads fj, so fj must be
    /// chosen before it. The floor pattern used throughout sets a clip's time to a minimum only
    /// when the clip is below it. This skips the opening frames and never rewinds a clip that is
    /// already further along.
    /// </summary>
    void Update() {
        if (gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit) {
            // Mathf.Max turns the -1 sentinel into 0 on the first hit frame, so the timer starts
            // from zero. Example at 60 fps: the first frame gives max(-1, 0) + 0.0167 = 0.0167,
            // not -0.983. After 36 frames it is about 0.6, past the 0.588 limit RefreshState
            // checks.
            hit_youhuatime = Mathf.Max(hit_youhuatime, 0f) + Time.deltaTime;
        } else {
            // Any non-hit frame resets the sentinel. A new hit therefore always starts its count
            // from 0, not from where the previous hit stopped.
            hit_youhuatime = -1;
        }
        //流星指
        if (zhuangtai.fjwuqi == 4) {
            if (fj != fl_obj) {
                fj = fl_obj;
            }
        } else {
            if (fj != fj_obj) {
                fj = fj_obj;
            }
        }
        #region 死了强制执行
        // All four conditions must hold together: zhuangtai.life_nan1 is at or below 0, this
        // object is in the attack state with attack jiuren, and its zhouyin_zhanting clip is past
        // 1.35 s. Restoring life above 0 makes the first condition fail on later frames. So the
        // block runs once per revive unless life drops again.
        if (zhuangtai.life_nan1 <= 0 && gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.jiuren && gameObject.GetComponent<Animation>()["zhouyin_zhanting"].time > 1.35) {
            //复活数值
            if (zhuangtai.cjname == "_GameClient_Game_pk") {
                zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
                zhuangtai.nuqi_nan1 = zhuangtai.nuqimax_nan1;
            } else {
                zhuangtai.life_nan1 = zhuangtai.lifemax_nan1 * 0.58f;
                zhuangtai.nuqi_nan1 = zhuangtai.nuqimax_nan1 * 0.58f;
            }

            // These state writes go to fj, the object chosen above, not to this gameObject. Only
            // the zhengtuo clip time on the next lines is set on this object's Animation. fj is
            // moved to hit0 and attack0 before its attack becomes zhengtuo.
            fj.GetComponent<PersonHit_nan1>().state = PersonHit_nan1.Hero_Hit.hit0;
            fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;
            fj.GetComponent<PersonAttack_nan1>().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
            fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.zhengtuo;
            // This starts zhengtuo 0.35 s in. The zhengtuo case further down floors that clip at
            // 0.25 s, so it does not pull the clip back while tongbubug_zhengtuo is already set.
            gameObject.GetComponent<Animation>()["zhengtuo"].time = 0.35f;
            // Setting xuanyuntime to -1 on fj's caozuo_nan1 happens on every revive, in both scene
            // branches.
            fj.GetComponent<caozuo_nan1>().xuanyuntime = -1;
        }
        #endregion

        // Clearing tongbubug_zhengtuo during any hit means the next zhengtuo after a hit gets its
        // one forced reset to 0.25 s.
        if (gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit) {
            tongbubug_zhengtuo = false;
            switch (gameObject.GetComponent<PersonHit_nan1>().state) {
                // hit1 floors four clips at once, whichever of them is playing.
                // AnimationState.time can be set on a clip that is not playing, so the others are
                // pushed too.
                case PersonHit_nan1.Hero_Hit.hit1:
                    if (gameObject.GetComponent<Animation>()["beiji03new"].time < 0.15f) {
                        gameObject.GetComponent<Animation>()["beiji03new"].time = 0.15f;
                    }
                    if (gameObject.GetComponent<Animation>()["beiji01new"].time < 0.05f) {
                        gameObject.GetComponent<Animation>()["beiji01new"].time = 0.05f;
                    }
                    if (gameObject.GetComponent<Animation>()["beiji02new"].time < 0.05f) {
                        gameObject.GetComponent<Animation>()["beiji02new"].time = 0.05f;
                    }
                    if (gameObject.GetComponent<Animation>()["beiji04new"].time < 0.05f) {
                        gameObject.GetComponent<Animation>()["beiji04new"].time = 0.05f;
                    }
                    break;
                case PersonHit_nan1.Hero_Hit.hit2:
                    if (gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.1f) {
                        gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time = 0.1f;
                    }
                    break;
                case PersonHit_nan1.Hero_Hit.hit3:
                    if (gameObject.GetComponent<Animation>()["beiji10new"].time < 0.05f) {
                        gameObject.GetComponent<Animation>()["beiji10new"].time = 0.05f;
                    }
                    break;
                case PersonHit_nan1.Hero_Hit.hit4:
                    if (gameObject.GetComponent<Animation>()["kongzhongshouji"].time < 0.2f) {
                        gameObject.GetComponent<Animation>()["kongzhongshouji"].time = 0.2f;
                    }
                    break;
                // The sizu_touji clip is floored much later than the others, so this hit skips its
                // first 0.8 s.
                case PersonHit_nan1.Hero_Hit.bgoujiaohu:
                    if (gameObject.GetComponent<Animation>()["sizu_touji"].time < 0.8f) {
                        gameObject.GetComponent<Animation>()["sizu_touji"].time = 0.8f;
                    }
                    break;
                // This case changes playback speed instead of time. Between 1 and 1.9 s the clip
                // runs at 1.8x. Below 1 s or above 2 s it runs at 1x. Between 1.9 and 2 s neither
                // branch matches, so the last speed is kept. Example: at 1.95 s the speed stays
                // 1.8 if the clip arrived from the fast window.
                case PersonHit_nan1.Hero_Hit.tuimen:
                    if (gameObject.GetComponent<Animation>()["tuimen"].time < 1.9f && gameObject.GetComponent<Animation>()["tuimen"].time > 1f) {
                        gameObject.GetComponent<Animation>()["tuimen"].speed = 1.8f;
                    } else if (gameObject.GetComponent<Animation>()["tuimen"].time > 2f || gameObject.GetComponent<Animation>()["tuimen"].time < 1f) {
                        gameObject.GetComponent<Animation>()["tuimen"].speed = 1f;
                    }
                    break;
            }
        }


        // The jump floors apply only when the caozuo_nan1 zhonglei value is 1. Both jump clips are
        // floored at 0.1 s together.
        if (gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpqitiao && gameObject.GetComponent<caozuo_nan1>().zhonglei == 1) {
            if (gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f) {
                gameObject.GetComponent<Animation>()["tiaoyue"].time = 0.1f;
            }
            if (gameObject.GetComponent<Animation>()["tiaoyuefangun"].time < 0.1f) {
                gameObject.GetComponent<Animation>()["tiaoyuefangun"].time = 0.1f;
            }
        }
        if (gameObject.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack) {
            // The two flags are written as a pair, so after either branch exactly one of them is
            // true. Both start false and keep their values through other states until the opposite
            // branch runs. dmzhongji3 later reads them to choose between 0.4 s and 1.3 s.
            if (gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji2) {
                tongbubug_jianxuli = true;
                tongbubug_fangfan=false;
            }else if (gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.fangyu1 || gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.fangyu2 || gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.fangyu_fan) {
                tongbubug_jianxuli = false;
                tongbubug_fangfan=true;
            }

            // Entering dajian_fangfan arms all three offset flags and clears dajianzuhepd1 to
            // dajianzuhepd3 on PersonAttack_nan1. Any of dajian_attack1 to dajian_attack3 disarms
            // the flags again. Other states leave them as they are.
            if (gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_fangfan) {
                tongbubug_dajian_fangfan1 = true;
                tongbubug_dajian_fangfan2 = true;
                tongbubug_dajian_fangfan3 = true;
                gameObject.GetComponent<PersonAttack_nan1>().dajianzuhepd1 = false;
                gameObject.GetComponent<PersonAttack_nan1>().dajianzuhepd2 = false;
                gameObject.GetComponent<PersonAttack_nan1>().dajianzuhepd3 = false;
            } else if (gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attack1 || gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attack2 || gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attack3) {
                tongbubug_dajian_fangfan1 = false;
                tongbubug_dajian_fangfan2 = false;
                tongbubug_dajian_fangfan3 = false;
            }


            // Most cases below follow the floor pattern on a clip named for the move. The spawn
            // cases, the dajian window checks and the luanwu flag writes are the exceptions.
            switch (gameObject.GetComponent<PersonAttack_nan1>().state) {
                // The spawn point is 1.18 units ahead of this object and 1.188 up. Example: at the
                // origin facing +z it is (0, 1.188, 1.18). At exactly 0.3 s neither branch runs,
                // so the latch keeps its value.
                case PersonAttack_nan1.Hero_Attack.zhaohuanbushoujia1:
                    if (gameObject.GetComponent<Animation>()["shiqu"].time > 0.3f && !bj1pd) {
                        shengchengcc1 = Instantiate(bushoujia1);
                        shengchengcc1.transform.position = gameObject.transform.position + gameObject.transform.forward * 1.18f + new Vector3(0, 1.188f, 0);
                        bj1pd = true;
                    } else if (gameObject.GetComponent<Animation>()["shiqu"].time < 0.3f) {
                        bj1pd = false;
                    }
                    break;
                // Same as the first case, but writes slot 2 and uses the bj2pd latch.
                case PersonAttack_nan1.Hero_Attack.zhaohuanbushoujia2:
                    if (gameObject.GetComponent<Animation>()["shiqu"].time > 0.3f && !bj2pd) {
                        shengchengcc2 = Instantiate(bushoujia2);
                        shengchengcc2.transform.position = gameObject.transform.position + gameObject.transform.forward * 1.18f + new Vector3(0, 1.188f, 0);
                        bj2pd = true;
                    } else if (gameObject.GetComponent<Animation>()["shiqu"].time < 0.3f) {
                        bj2pd = false;
                    }
                    break;
                // Same as the first case, but writes slot 3 and uses the bj3pd latch.
                case PersonAttack_nan1.Hero_Attack.zhaohuanbushoujia3:
                    if (gameObject.GetComponent<Animation>()["shiqu"].time > 0.3f && !bj3pd) {
                        shengchengcc3 = Instantiate(bushoujia3);
                        shengchengcc3.transform.position = gameObject.transform.position + gameObject.transform.forward * 1.18f + new Vector3(0, 1.188f, 0);
                        bj3pd = true;
                    } else if (gameObject.GetComponent<Animation>()["shiqu"].time < 0.3f) {
                        bj3pd = false;
                    }
                    break;
                // Fires once each time the cundang clip passes 1.38 s. Net height is 1.188 - 1.588
                // = -0.4. Example: at the origin facing +z the tower goes to (0, -0.4, 1.18). A
                // new instance is created only when slot 1 is null or destroyed. Otherwise the
                // existing object is moved. Both paths then write zhonglei 1, timecd 0 and
                // xiaoshitime 50.
                case PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta1:
                    if (gameObject.GetComponent<Animation>()["cundang"].time > 1.38f && !fangyuta_red_pd) {
                        fangyuta_red_pd = true;
                        if (shengchengcc1 == null) {
                            shengchengcc1 = Instantiate(fangyuta);
                            shengchengcc1.transform.position = gameObject.transform.position + gameObject.transform.forward * 1.18f + new Vector3(0, 1.188f, 0) - new Vector3(0,1.588f,0);
                            shengchengcc1.GetComponent<YaoluCaozuo>().zhonglei = 1;
                            shengchengcc1.GetComponent<jiguan_fangyuta>().timecd = 0;
                            shengchengcc1.GetComponent<jiguan_fangyuta>().xiaoshitime = 50;
                        } else {
                            shengchengcc1.transform.position = gameObject.transform.position + gameObject.transform.forward * 1.18f + new Vector3(0, 1.188f, 0) - new Vector3(0, 1.588f, 0);
                            shengchengcc1.GetComponent<YaoluCaozuo>().zhonglei = 1;
                            shengchengcc1.GetComponent<jiguan_fangyuta>().timecd = 0;
                            shengchengcc1.GetComponent<jiguan_fangyuta>().xiaoshitime = 50;
                        }
                    } else if (gameObject.GetComponent<Animation>()["cundang"].time < 1.38f) {
                        fangyuta_red_pd = false;
                    }
                    break;
                // Same as the red tower but with slot 2, the blue latch and zhonglei 2.
                case PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta2:
                    if (gameObject.GetComponent<Animation>()["cundang"].time > 1.38f && !fangyuta_blue_pd) {
                        fangyuta_blue_pd = true;
                        if (shengchengcc2 == null) {
                            shengchengcc2 = Instantiate(fangyuta);
                            shengchengcc2.transform.position = gameObject.transform.position + gameObject.transform.forward * 1.18f + new Vector3(0, 1.188f, 0) - new Vector3(0, 1.588f, 0);
                            shengchengcc2.GetComponent<YaoluCaozuo>().zhonglei = 2;
                            shengchengcc2.GetComponent<jiguan_fangyuta>().timecd = 0;
                            shengchengcc2.GetComponent<jiguan_fangyuta>().xiaoshitime = 50;
                        } else {
                            shengchengcc2.transform.position = gameObject.transform.position + gameObject.transform.forward * 1.18f + new Vector3(0, 1.188f, 0) - new Vector3(0, 1.588f, 0);
                            shengchengcc2.GetComponent<YaoluCaozuo>().zhonglei = 2;
                            shengchengcc2.GetComponent<jiguan_fangyuta>().timecd = 0;
                            shengchengcc2.GetComponent<jiguan_fangyuta>().xiaoshitime = 50;
                        }
                    } else if (gameObject.GetComponent<Animation>()["cundang"].time < 1.38f) {
                        fangyuta_blue_pd = false;
                    }
                    break;
                // Same as the red tower but with slot 3, the green latch and zhonglei 3.
                case PersonAttack_nan1.Hero_Attack.zhaohuanfangyuta3:
                    if (gameObject.GetComponent<Animation>()["cundang"].time > 1.38f && !fangyuta_green_pd) {
                        fangyuta_green_pd = true;
                        if (shengchengcc3 == null) {
                            shengchengcc3 = Instantiate(fangyuta);
                            shengchengcc3.transform.position = gameObject.transform.position + gameObject.transform.forward * 1.18f + new Vector3(0, 1.188f, 0) - new Vector3(0, 1.588f, 0);
                            shengchengcc3.GetComponent<YaoluCaozuo>().zhonglei = 3;
                            shengchengcc3.GetComponent<jiguan_fangyuta>().timecd = 0;
                            shengchengcc3.GetComponent<jiguan_fangyuta>().xiaoshitime = 50;
                        } else {
                            shengchengcc3.transform.position = gameObject.transform.position + gameObject.transform.forward * 1.18f + new Vector3(0, 1.188f, 0) - new Vector3(0, 1.588f, 0);
                            shengchengcc3.GetComponent<YaoluCaozuo>().zhonglei = 3;
                            shengchengcc3.GetComponent<jiguan_fangyuta>().timecd = 0;
                            shengchengcc3.GetComponent<jiguan_fangyuta>().xiaoshitime = 50;
                        }

                    } else if (gameObject.GetComponent<Animation>()["cundang"].time < 1.38f) {
                        fangyuta_green_pd = false;
                    }
                    break;


                // Floors start the ranged throw at 0.65 s, a larger skip than most moves here.
                case PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao:
                    if (gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time < 0.65f) {
                        gameObject.GetComponent<Animation>()["dmyuancheng_feibiao"].time = 0.65f;
                    }
                    break;

                // The floor keeps zhengtuo at or past 0.25 s every frame. The one-shot block below
                // also sets 0.25 s on the first zhengtuo frame after a hit, even when the clip is
                // already further along. It then sets tongbubug_zhengtuo so the reset does not
                // repeat.
                case PersonAttack_nan1.Hero_Attack.zhengtuo:
                    if (gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.25f) {
                        gameObject.GetComponent<Animation>()["zhengtuo"].time = 0.25f;
                    }
                    if (!tongbubug_zhengtuo) {//屏蔽自动变快
                        tongbubug_zhengtuo = true;
                        gameObject.GetComponent<Animation>()["zhengtuo"].time = 0.25f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.quan_zuhe3:
                    if (gameObject.GetComponent<Animation>()["quan_zuhe3"].time < 0.96f) {
                        gameObject.GetComponent<Animation>()["quan_zuhe3"].time = 0.96f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.dmyuancheng_yuandi:
                    if (gameObject.GetComponent<Animation>()["feibiao_dimian"].time < 0.1f) {
                        gameObject.GetComponent<Animation>()["feibiao_dimian"].time = 0.1f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.zuhe2_1:
                    if (gameObject.GetComponent<Animation>()["zuhe2_1"].time < 0.15f) {
                        gameObject.GetComponent<Animation>()["zuhe2_1"].time = 0.15f;
                    }
                    break;
                // The dodge has two variants: ground miss uses duoshan, and kongmiss uses
                // kongzhongqianchong with a 0.2 s floor.
                case PersonAttack_nan1.Hero_Attack.miss:
                    if (gameObject.GetComponent<Animation>()["duoshan"].time < 0.1f) {
                        gameObject.GetComponent<Animation>()["duoshan"].time = 0.1f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.kongmiss:
                    if (gameObject.GetComponent<Animation>()["kongzhongqianchong"].time < 0.2f) {
                        gameObject.GetComponent<Animation>()["kongzhongqianchong"].time = 0.2f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.quan_kongattack1:
                    if (gameObject.GetComponent<Animation>()["quan_kongputonggongji1"].time < 0.1f) {
                        gameObject.GetComponent<Animation>()["quan_kongputonggongji1"].time = 0.1f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.attack4:
                    if (gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.1f) {
                        gameObject.GetComponent<Animation>()["putonggongji4"].time = 0.1f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.attack5:
                    if (gameObject.GetComponent<Animation>()["putonggongji5"].time < 0.1f) {
                        gameObject.GetComponent<Animation>()["putonggongji5"].time = 0.1f;
                    }
                    break;

                // The qiang cases each floor the clip named for the move. Offsets range from 0.03
                // s to 0.25 s.
                case PersonAttack_nan1.Hero_Attack.qiang_kongzhongji:
                    if (gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time < 0.18f) {
                        gameObject.GetComponent<Animation>()["qiang_kongzhongji"].time = 0.18f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.qiang_attack1:
                    if (gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time < 0.05f) {
                        gameObject.GetComponent<Animation>()["qiang_putonggongji1"].time = 0.05f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.qiang_attack2:
                    if (gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time < 0.1f) {
                        gameObject.GetComponent<Animation>()["qiang_putonggongji2"].time = 0.1f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.qiang_attack3:
                    if (gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time < 0.03f) {
                        gameObject.GetComponent<Animation>()["qiang_putonggongji3"].time = 0.03f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.qiang_tingdungongji1_1:
                    if (gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].time < 0.05f) {
                        gameObject.GetComponent<Animation>()["qiang_tingdungongji1_1"].time = 0.05f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.qiang_tingdungongji1_2:
                    if (gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].time < 0.05f) {
                        gameObject.GetComponent<Animation>()["qiang_tingdungongji1_2"].time = 0.05f;
                    }
                    break;
                // This is the largest floor in the qiang group at 0.25 s. The 1_1 and 1_2 steps
                // before it skip only 0.05 s.
                case PersonAttack_nan1.Hero_Attack.qiang_tingdungongji1_3:
                    if (gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time < 0.25f) {
                        gameObject.GetComponent<Animation>()["qiang_tingdungongji1_3"].time = 0.25f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.qiang_tingdungongji2_1:
                    if (gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time < 0.03f) {
                        gameObject.GetComponent<Animation>()["qiang_tingdungongji2_1"].time = 0.03f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.qiang_tingdungongji2_2:
                    if (gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time < 0.03f) {
                        gameObject.GetComponent<Animation>()["qiang_tingdungongji2_2"].time = 0.03f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.qiang_attack4:
                    if (gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time < 0.1f) {
                        gameObject.GetComponent<Animation>()["qiang_putonggongji4"].time = 0.1f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.qiang_tingdungongji3_1:
                    if (gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time < 0.18f) {
                        gameObject.GetComponent<Animation>()["qiang_tingdungongji3_1"].time = 0.18f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.qiang_kongattack2:
                    if (gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].time < 0.15f) {
                        gameObject.GetComponent<Animation>()["qiang_kongzhonggongji2"].time = 0.15f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.qiang_kongattack1:
                    if (gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time < 0.1f) {
                        gameObject.GetComponent<Animation>()["qiang_kongzhonggongji1"].time = 0.1f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.qiang_attackzhong1:
                    if (gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time < 0.05f) {
                        gameObject.GetComponent<Animation>()["qiang_zhonggongji"].time = 0.05f;
                    }
                    break;



                // This air attack floors at 0.15 s, and it takes no part in the dajian_fangfan
                // offset flags.
                case PersonAttack_nan1.Hero_Attack.dajian_kongattack1:
                    if (gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].time < 0.15f) {
                        gameObject.GetComponent<Animation>()["dajian_kongzhonggongji1"].time = 0.15f;
                    }
                    break;

                // The offset depends on the flag set by dajian_fangfan. After that move the clip
                // starts at 0.35 s. Otherwise it starts at 0.18 s.
                case PersonAttack_nan1.Hero_Attack.dajian_zhongduangongji1:
                    if (!tongbubug_dajian_fangfan1) {
                        if (gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time < 0.18f) {
                            gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time = 0.18f;
                        }
                    } else {
                        if (gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time < 0.35f) {
                            gameObject.GetComponent<Animation>()["dajian_zhongduangongji1"].time = 0.35f;
                        }
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.dajian_zhongduangongji2:
                    // Checked before the floor. While the clip is between 0.42 and 0.55 s and
                    // playing slower than 0.11x, dajianzuhepd2 is set on PersonAttack_nan1.
                    // Nothing here clears it except a later dajian_fangfan.
                    if (gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time > 0.42f && gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time < 0.55f && gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].speed < 0.11f) {
                        gameObject.GetComponent<PersonAttack_nan1>().dajianzuhepd2 = true;
                    }
                    // The same flag pattern as zhongduangongji1, with a 0.19 s start normally or
                    // 0.4 s after dajian_fangfan.
                    if (!tongbubug_dajian_fangfan2) {
                        if (gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time < 0.19f) {
                            gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time = 0.19f;
                        }
                    } else {
                        if (gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time < 0.4f) {
                            gameObject.GetComponent<Animation>()["dajian_zhongduangongji2"].time = 0.4f;
                        }
                    }

                    break;
                // The window check sets dajianzuhepd3 when the clip is between 0.55 and 0.75 s and
                // slower than 0.22x. The start offset is 0.36 s normally or 1.8 s after
                // dajian_fangfan, the largest skip in this switch.
                case PersonAttack_nan1.Hero_Attack.dajian_xuligongji1:
                    if (gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time > 0.55f && gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 0.75f && gameObject.GetComponent<Animation>()["dajian_xuligongji1"].speed < 0.22f) {
                        gameObject.GetComponent<PersonAttack_nan1>().dajianzuhepd3 = true;
                    }

                    if (!tongbubug_dajian_fangfan3) {
                        if (gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 0.36f) {
                            gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time = 0.36f;
                        }
                    } else {
                        if (gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time < 1.8f) {
                            gameObject.GetComponent<Animation>()["dajian_xuligongji1"].time = 1.8f;
                        }
                    }
                    break;
                // The three dajian heavy attacks floor at 0.33, 0.35 and 0.03 s. None of them
                // reads the fangfan flags.
                case PersonAttack_nan1.Hero_Attack.dajian_attackzhong3:
                    if (gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time < 0.33f) {
                        gameObject.GetComponent<Animation>()["dajian_zhonggongji3"].time = 0.33f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.dajian_attackzhong1:
                    if (gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time < 0.35f) {
                        gameObject.GetComponent<Animation>()["dajian_zhonggongji1"].time = 0.35f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.dajian_attackzhong2:
                    if (gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time < 0.03f) {
                        gameObject.GetComponent<Animation>()["dajian_zhonggongji2"].time = 0.03f;
                    }
                    break;
                // The two stop moves use the paoting and paobu_jiting clips, whose names differ
                // from the attack values.
                case PersonAttack_nan1.Hero_Attack.jiting:
                    if (gameObject.GetComponent<Animation>()["paoting"].time < 0.23f) {
                        gameObject.GetComponent<Animation>()["paoting"].time = 0.23f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.miss_jiting:
                    if (gameObject.GetComponent<Animation>()["paobu_jiting"].time < 0.55f) {
                        gameObject.GetComponent<Animation>()["paobu_jiting"].time = 0.55f;
                    }
                    break;

                
                // Both checks run, but the two flags are never true together. After dmzhongji2 the
                // clip starts at 0.4 s, and after a defence state it starts at 1.3 s. With neither
                // flag set, as before both states have occurred, no floor applies.
                case PersonAttack_nan1.Hero_Attack.dmzhongji3:
                    if (tongbubug_jianxuli&&gameObject.GetComponent<Animation>()["xuligongji_01"].time < 0.4f) {
                        gameObject.GetComponent<Animation>()["xuligongji_01"].time = 0.4f;
                    }
                    if (tongbubug_fangfan && gameObject.GetComponent<Animation>()["xuligongji_01"].time < 1.3f) {
                        gameObject.GetComponent<Animation>()["xuligongji_01"].time = 1.3f;
                    }
                    break;
                // dajian_attack1 floors at 0.33 s. This same state also disarmed the
                // dajian_fangfan flags earlier in this frame.
                case PersonAttack_nan1.Hero_Attack.dajian_attack1:
                    if (gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time < 0.33f) {
                        gameObject.GetComponent<Animation>()["dajian_putonggongji1"].time = 0.33f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.dajian_attack2:
                    if (gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time < 0.03f) {
                        gameObject.GetComponent<Animation>()["dajian_putonggongji2"].time = 0.03f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.dajian_attack3:
                    if (gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time < 0.05f) {
                        gameObject.GetComponent<Animation>()["dajian_putonggongji3"].time = 0.05f;
                    }
                    break;

                // luanwu1bianzhao is rewritten every frame while either state holds. It is false
                // during luanwuxuli and true during attackzhong1, so the last of the two states
                // seen decides the value.
                case PersonAttack_nan1.Hero_Attack.luanwuxuli:
                    gameObject.GetComponent<PersonAttack_nan1>().luanwu1bianzhao = false;
                    break;
                case PersonAttack_nan1.Hero_Attack.attackzhong1:
                    gameObject.GetComponent<PersonAttack_nan1>().luanwu1bianzhao = true;
                    break;


                // dajian_qishou floors the dajian_kongzhonggongji2 clip, whose name does not match
                // the state.
                case PersonAttack_nan1.Hero_Attack.dajian_qishou:
                    if (gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time < 0.25f) {
                        gameObject.GetComponent<Animation>()["dajian_kongzhonggongji2"].time = 0.25f;
                    }
                    break;

                // The quan heavy and combo moves mostly floor at 0.02 to 0.06 s, only a frame or
                // two of skip.
                case PersonAttack_nan1.Hero_Attack.quan_attackzhong2:
                    if (gameObject.GetComponent<Animation>()["quan_zhonggongji2"].time < 0.02f) {
                        gameObject.GetComponent<Animation>()["quan_zhonggongji2"].time = 0.02f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.quan_attackzhong3:
                    if (gameObject.GetComponent<Animation>()["quan_zhonggongji3"].time < 0.06f) {
                        gameObject.GetComponent<Animation>()["quan_zhonggongji3"].time = 0.06f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.quan_kongattackzhong1:
                    if (gameObject.GetComponent<Animation>()["quan_kongzhonggongji1"].time < 0.05f) {
                        gameObject.GetComponent<Animation>()["quan_kongzhonggongji1"].time = 0.05f;
                    }
                    break;
                // Every quan_zuhe step, including the three zuhe2 and zuhe5 parts, uses the same
                // 0.02 s floor.
                case PersonAttack_nan1.Hero_Attack.quan_zuhe1:
                    if (gameObject.GetComponent<Animation>()["quan_zuhe1"].time < 0.02f) {
                        gameObject.GetComponent<Animation>()["quan_zuhe1"].time = 0.02f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.quan_zuhe2_1:
                    if (gameObject.GetComponent<Animation>()["quan_zuhe2_1"].time < 0.02f) {
                        gameObject.GetComponent<Animation>()["quan_zuhe2_1"].time = 0.02f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.quan_zuhe2_2:
                    if (gameObject.GetComponent<Animation>()["quan_zuhe2_2"].time < 0.02f) {
                        gameObject.GetComponent<Animation>()["quan_zuhe2_2"].time = 0.02f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.quan_zuhe2_3:
                    if (gameObject.GetComponent<Animation>()["quan_zuhe2_3"].time < 0.02f) {
                        gameObject.GetComponent<Animation>()["quan_zuhe2_3"].time = 0.02f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.quan_zuhe5_1:
                    if (gameObject.GetComponent<Animation>()["quan_zuhe5_1"].time < 0.02f) {
                        gameObject.GetComponent<Animation>()["quan_zuhe5_1"].time = 0.02f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.quan_zuhe5_2:
                    if (gameObject.GetComponent<Animation>()["quan_zuhe5_2"].time < 0.02f) {
                        gameObject.GetComponent<Animation>()["quan_zuhe5_2"].time = 0.02f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.quan_zuhe5_3:
                    if (gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time < 0.02f) {
                        gameObject.GetComponent<Animation>()["quan_zuhe5_3"].time = 0.02f;
                    }
                    break;

                // The shuangchi cases floor at 0.05 to 0.2 s.
                case PersonAttack_nan1.Hero_Attack.shuangchi_attack1:
                    if (gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time < 0.1f) {
                        gameObject.GetComponent<Animation>()["shuangchi_putonggongji1"].time = 0.1f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.shuangchi_attackzhong1:
                    if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].time < 0.1f) {
                        gameObject.GetComponent<Animation>()["shuangchi_zhonggongji1"].time = 0.1f;
                    }
                    break;
                // This state's clip name does not match it: shuangchi_attackzhongbianxing plays
                // shuangchi_zhonggongji2.
                case PersonAttack_nan1.Hero_Attack.shuangchi_attackzhongbianxing:
                    if (gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.18f) {
                        gameObject.GetComponent<Animation>()["shuangchi_zhonggongji2"].time = 0.18f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.shuangchi_kongattack1:
                    if (gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time < 0.1f) {
                        gameObject.GetComponent<Animation>()["shuangchi_kongputonggongji1"].time = 0.1f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.shuangchi_kongattackzhong1:
                    if (gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time < 0.05f) {
                        gameObject.GetComponent<Animation>()["shuangchi_kongzhonggongji1"].time = 0.05f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.shuangchi_kongattackzhongbianxing:
                    if (gameObject.GetComponent<Animation>()["shuangchi_kongzhongbianxing"].time < 0.2f) {
                        gameObject.GetComponent<Animation>()["shuangchi_kongzhongbianxing"].time = 0.2f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.shuangchi_zuhe1_1:
                    if (gameObject.GetComponent<Animation>()["shuangchi_zuhe1_1"].time < 0.05f) {
                        gameObject.GetComponent<Animation>()["shuangchi_zuhe1_1"].time = 0.05f;
                    }
                    break;
                // The air combo steps use 0.158 s and 0.08 s, the only offsets in this switch
                // given to three decimal places.
                case PersonAttack_nan1.Hero_Attack.shuangchi_kongzuhe1:
                    if (gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time < 0.158f) {
                        gameObject.GetComponent<Animation>()["shuangchi_kongzuhe1"].time = 0.158f;
                    }
                    break;
                case PersonAttack_nan1.Hero_Attack.shuangchi_kongzuhe2:
                    if (gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time < 0.08f) {
                        gameObject.GetComponent<Animation>()["shuangchi_kongzuhe2"].time = 0.08f;
                    }
                    break;

                

            }
        }
    }

    /// <summary>
    /// Copies an incoming HeroState into this object's animation, attack and hit components when
    /// the gate below allows it. Example: 0.3 s into a hit, hit_youhuatime is 0.3, so an ACT_ATTACK
    /// with fangyu1 is applied, but a move not in the list is dropped. From about 0.59 s on, and
    /// outside any hit, every state is applied.
    /// </summary>
    public void RefreshState(ralretix.HeroState values)
    {
        // The gate has two parts. It passes on hit_youhuatime alone when that value is below 0 or
        // above 0.588. It also passes for any of the listed attack moves, or for an under-attacked
        // state with hit2 or hit3. && binds tighter than ||, so each state/attack pair is tested
        // as a unit. hit_youhuatime is -1 outside a hit and counts up from 0 during one, so other
        // states are refused for the first 0.588 s of the hit.
        if (hit_youhuatime < 0 || hit_youhuatime > 0.588f || (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.dma1 ||
          (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.dma2 ||
          (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.attack1 ||
         (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.attack2 ||
        (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.attack3 ||
        (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.attack4 ||
        (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.attack5 ||
        (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.zhengtuo ||
          (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.quan_kongattack1 ||
          (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.quan_attack1 ||
        (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.dajian_attack1 ||
        (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.dajian_attack2 ||
        (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.dajian_attack3 ||
        (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.qiang_kongattack1 ||
        (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.qiang_kongattack2 ||
        (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.qiang_attack1 ||
        (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.qiang_attack2 ||
        (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.qiang_attack3 ||
        (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.qiang_attack4 ||
        (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.qiang_tingdungongji1_1 ||
        (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.qiang_tingdungongji2_1 ||
        (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.qiang_tingdungongji3_1 ||
        (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.shuangchi_attack1 ||
         (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.shuangchi_kongattack1 ||
        (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.shuangchi_zuhe1_1 ||
        (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.fangyu1 ||
        (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.fangyu_fan ||
         (ralretix.ActState)values.state == ralretix.ActState.ACT_ATTACK && (PersonAttack_nan1.Hero_Attack)values.attack == PersonAttack_nan1.Hero_Attack.fangyu2 ||
        (ralretix.ActState)values.state == ralretix.ActState.ACT_UNDERATTACKED && (ralretix.HitState)values.hit == ralretix.HitState.hit2 ||
         (ralretix.ActState)values.state == ralretix.ActState.ACT_UNDERATTACKED && (ralretix.HitState)values.hit == ralretix.HitState.hit3 
        ) {
            // These casts carry the raw numbers across enums. This only works while the ralretix
            // state, attack and hit enums keep the same numeric values as the local enums.
            gameObject.GetComponent<PersonAnimation_nan1>().state = (PersonAnimation_nan1.Hero_State)values.state;
            // Only the state fields change here. Clip times are untouched until this class's next
            // Update, which then applies the floors for the new state.
            gameObject.GetComponent<PersonAttack_nan1>().state = (PersonAttack_nan1.Hero_Attack)values.attack;
            // The hit state is written last. If the incoming state is a hit, the next Update
            // starts hit_youhuatime counting from 0.
            gameObject.GetComponent<PersonHit_nan1>().state = (PersonHit_nan1.Hero_Hit)values.hit;
        }
    }
}
