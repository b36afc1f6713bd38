/*
 * Runs a tutorial as a step machine keyed on the static float numcc, which moves through 1, 2, 3,
 * 4, 5, 5.18, 5.58, 5.66, 5.88, 6, 7, 8, 8.58, 8.88 and 9. Each step has its own timer. Inside a
 * timed window it activates a trigger object and a UI hint. It then moves on either when the fj
 * object reaches the required animation or attack state, which also destroys the hint, or, from
 * step 6 on, once the hint has been destroyed elsewhere. Every frame it also keeps life and nuqi
 * at or above floors, and the 0 key offers to skip the tutorial.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class xinshoujiaoxue_shiwan : MonoBehaviour {
    /// <summary>
    /// Static, so its value outlives this component and carries across scene loads unless Start
    /// resets it.
    /// </summary>
    public static float numcc = 0;
    public GameObject fj;
    public GameObject guai;

    public GameObject putonggongji_chufa;
    public GameObject ui_putonggongji;
    public GameObject zhonggongji_chufa;
    public GameObject ui_zhonggongji;
    public GameObject feibiao_chufa;
    public GameObject ui_feibiao;
    public GameObject tiaoyue_chufa;
    public GameObject ui_tiaoyue;
    public GameObject duoshan_chufa;
    public GameObject ui_duoshan;
    public GameObject jiasupao_chufa;
    public GameObject ui_jiasupao;
    public GameObject fangyu_chufa;
    public GameObject ui_fangyu;
    public GameObject daodiduoshan_chufa;
    public GameObject ui_daodiduoshan;
    public GameObject zhengtuo_chufa;
    public GameObject ui_zhengtuo;
    public GameObject suoding_chufa;
    public GameObject ui_suoding;
    public GameObject ansha_chufa;
    public GameObject ui_ansha;
    public GameObject shaguai_chufa;
    public GameObject ui_shaguai;
    public GameObject jingying_chufa;
    public GameObject ui_jingying;
    public GameObject ui_jingying2;
    public GameObject ui_jingying3;
    public GameObject hejiu_chufa;
    public GameObject ui_hejiu;
    public GameObject over_chufa;

    private float time1;
    private float time2;
    private float time2_1;
    private float time3;
    private float time4;
    private float time5;
    private float time5_18;
    private float time5_58;
    private float time5_66;
    private float time5_88;
    private float time6;
    private float time7;
    private float time8;
    private float time8_58;
    private float time8_88;
    private float time9;
    private bool tiaoguoxinshoujiaoxue;


    void Start () {
        // Resets the static step so a reloaded tutorial starts from 0 instead of wherever the
        // previous run stopped.
        numcc = 0;
    }
	
	void Update () {
        // Life is raised to 80 and nuqi to 50 every frame whenever they fall below those values.
        if (zhuangtai.life_nan1 < 80f)
        {
            zhuangtai.life_nan1 = 80f;
        }
        if (zhuangtai.nuqi_nan1 < 50f)
        {
            zhuangtai.nuqi_nan1 = 50f;
        }

        // The tutorial does not start until guai is active; only then does numcc move from 0 to 1.
        if (guai.activeSelf && numcc == 0)
        {
            numcc = 1;
        }

        if (numcc == 1)
        {
            //触发的计时
            if (!putonggongji_chufa.GetComponent<duihua_tishi>().juqing.activeSelf)
            {
                // Time spent while the trigger's juqing dialogue object is active is not counted,
                // so the hint delay resumes after the dialogue closes.
                time1 += Time.deltaTime;
            }
            //时间计数条件
            if (time1 > 2 && time1 < 3)
            {
                // These calls repeat on every frame inside the one-second window. For example, the
                // trigger and hint switch on once time1 passes 2 and are set again each frame
                // until it reaches 3.
                putonggongji_chufa.SetActive(true);
                ui_putonggongji.SetActive(true);
            }
            //释放技能numcc加
            if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attack3 || fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attack5 || fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_attack4 || fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_attack4 || fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shuangchi_attack4 || fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shuangchi_attackzhong2)
            {
                // Each accepted move requires the attack animation state together with one of the
                // listed attacks. Because the step checks are separate ifs in ascending order,
                // setting numcc to 2 here lets the step-2 block run in this same frame.
                numcc = 2f;
                Destroy(ui_putonggongji);
            }
        }

        if (numcc == 2)
        {
            if (!zhonggongji_chufa.GetComponent<duihua_tishi>().juqing.activeSelf)
            {
                time2 += Time.deltaTime;
            }
            if (time2 > 4 && time2 < 5)
            {
                zhonggongji_chufa.SetActive(true);
                ui_zhonggongji.SetActive(true);
            }
            // The heavy-attack step accepts one heavy variant per attack set listed.
            if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_attackzhong3 || fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.attackzhong3 || fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_attackzhong3 || fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_attackzhong1 || fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shuangchi_attackqingbianxing || fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shuangchi_attackzhongbianxing)
            {
                numcc = 3f;
                Destroy(ui_zhonggongji);
            }
        }
        if (numcc == 3)
        {
            if (!feibiao_chufa.GetComponent<duihua_tishi>().juqing.activeSelf)
            {
                time3 += Time.deltaTime;
            }
            if (time3 > 4 && time3 < 5)
            {
                feibiao_chufa.SetActive(true);
                ui_feibiao.SetActive(true);
            }
            // Any of the three feibiao attacks completes this step.
            if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao1 || fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao2 || fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmyuancheng_feibiao)
            {
                numcc = 4f;
                Destroy(ui_feibiao);
            }
        }
       
        if (numcc == 4)
        {
            if (!tiaoyue_chufa.GetComponent<duihua_tishi>().juqing.activeSelf)
            {
                time4 += Time.deltaTime;
            }
            if (time4 > 2 && time4 < 3)
            {
                tiaoyue_chufa.SetActive(true);
                ui_tiaoyue.SetActive(true);
            }
            // Only the jumpqitiao animation state is checked here; no attack state is needed.
            if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.jumpqitiao)
            {
                numcc = 5f;
                Destroy(ui_tiaoyue);
            }
        }
        if (numcc == 5)
        {
            if (!duoshan_chufa.GetComponent<duihua_tishi>().juqing.activeSelf)
            {
                time5 += Time.deltaTime;
            }
            if (time5 > 2 && time5 < 3)
            {
                duoshan_chufa.SetActive(true);
                ui_duoshan.SetActive(true);
            }
            if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.daodimiss || fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.miss)
            {
                // Fractional steps such as 5.18f are assigned and compared with the same float
                // literal, so the equality checks match exactly.
                numcc = 5.18f;
                Destroy(ui_duoshan);
            }
        }
        if (numcc == 5.18f)
        {
            if (!jiasupao_chufa.GetComponent<duihua_tishi>().juqing.activeSelf)
            {
                time5_18 += Time.deltaTime;
            }
            if (time5_18 > 2 && time5_18 < 3)
            {
                jiasupao_chufa.SetActive(true);
                ui_jiasupao.SetActive(true);
            }
            // Requires the run state with jipaopd set; plain running does not count.
            if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.run && fj.GetComponent<PersonAnimation_nan1>().jipaopd)
            {
                numcc = 5.58f;
                Destroy(ui_jiasupao);
            }
        }
        if (numcc == 5.58f)
        {
            if (!fangyu_chufa.GetComponent<duihua_tishi>().juqing.activeSelf)
            {
                time5_58 += Time.deltaTime;
            }
            if (time5_58 > 2 && time5_58 < 3)
            {
                fangyu_chufa.SetActive(true);
                ui_fangyu.SetActive(true);
            }
            // Accepted moves are either the hit state with one of two fangyu hit states, or the
            // attack state with one of several counter-style attacks.
            if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.putongfangyu || fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit && fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.zhongjifangyu || fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3 || fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_fangfanchenggong || fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_zhongduangongji1 || fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_zhongduangongji2 || fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_zuhe5_3 || fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shuangchi_attackzhongbianxing)
            {
                numcc = 5.66f;
                Destroy(ui_fangyu);
            }
        }
        if (numcc == 5.66f)
        {
            if (!daodiduoshan_chufa.GetComponent<duihua_tishi>().juqing.activeSelf)
            {
                time5_66 += Time.deltaTime;
            }
            if (time5_66 > 2 && time5_66 < 3)
            {
                daodiduoshan_chufa.SetActive(true);
                ui_daodiduoshan.SetActive(true);
            }
            // Only daodimiss counts here, while step 5 also accepted miss.
            if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.daodimiss)
            {
                numcc = 5.88f;
                Destroy(ui_daodiduoshan);
            }
        }
        if (numcc == 5.88f)
        {
            if (!zhengtuo_chufa.GetComponent<duihua_tishi>().juqing.activeSelf)
            {
                time5_88 += Time.deltaTime;
            }
            if (time5_88 > 2 && time5_88 < 3)
            {
                zhengtuo_chufa.SetActive(true);
                ui_zhengtuo.SetActive(true);
            }
            if (fj.GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.attack && fj.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo)
            {
                numcc = 6f;
                Destroy(ui_zhengtuo);
            }

        }

        if (numcc == 6)
        {
            // From this step on, the timer runs without checking the dialogue, and progress
            // depends only on the hint being destroyed by some other code.
            time6 += Time.deltaTime;
            if (time6 > 2 && time6 < 3)
            {
                suoding_chufa.SetActive(true);
                ui_suoding.SetActive(true);
            }
            // A destroyed UnityEngine.Object compares equal to null, so this fires once the hint
            // object has been destroyed.
            if (ui_suoding == null)
            {
                numcc = 7f;
            }
        }

        if (numcc == 7)
        {
            time7 += Time.deltaTime;
            if (time7 > 6 && time7 < 7)
            {
                ansha_chufa.SetActive(true);
                ui_ansha.SetActive(true);
            }
            if (ui_ansha == null)
            {
                numcc = 8f;
            }
        }

        if (numcc == 8 )
        {
            time8 += Time.deltaTime;
            if (time8 > 8 && time8 < 9)
            {
                shaguai_chufa.SetActive(true);
                ui_shaguai.SetActive(true);
            }
            if (ui_shaguai == null)
            {
                numcc = 8.58f;
            }
        }

        if (numcc == 8.58f)
        {
            time8_58 += Time.deltaTime;
            if (time8_58 > 8 && time8_58 < 9)
            {
                jingying_chufa.SetActive(true);
                ui_jingying.SetActive(true);
            }
            // The three elite hints are shown in turn. When the first is gone, the second is
            // activated; when the first two are gone, the third is; when all three are gone, the
            // step advances.
            if (ui_jingying == null && ui_jingying2 == null && ui_jingying3 == null)
            {
                numcc = 8.88f;
            }
            else if (ui_jingying == null && ui_jingying2 != null && ui_jingying3 != null)
            {
                ui_jingying2.SetActive(true);
            }
            else if (ui_jingying == null && ui_jingying2 == null && ui_jingying3 != null)
            {
                ui_jingying3.SetActive(true);
            }
        }

        if (numcc == 8.88f)
        {
            time8_88 += Time.deltaTime;
            // This window is two seconds long (5 to 7) rather than one.
            if (time8_88 > 5 && time8_88 < 7)
            {
                hejiu_chufa.SetActive(true);
                ui_hejiu.SetActive(true);
            }
            if (ui_hejiu == null)
            {
                numcc = 9f;
            }
        }

        if (numcc == 9)
        {
            time9 += Time.deltaTime;
            // Final step: over_chufa is activated between 7 and 8 seconds, and numcc is not
            // changed again.
            if (time9 > 7 && time9<8)
            {
                over_chufa.SetActive(true);
            }
        }

        // These early returns come after the step machine, so they only block the skip key while a
        // dialogue, dazhao UI or other UI is open.
        if (zhuangtai.duihuapd)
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
        if (Input.GetKeyDown(KeyCode.Alpha0) || Input.GetKeyDown(KeyCode.Keypad0))
        {
            tiaoguoxinshoujiaoxue = true;
            
        }
        // Setting zhuangtai.ui to true below makes the check above return on later frames, so the
        // dialog is shown only once per key press.
        if (tiaoguoxinshoujiaoxue)
        {
            zhuangtai.ui = true;
            zhuangtai.QTEpd = true;
            // The callback receives the chosen button as n; any value other than 1 or 2 leaves
            // every flag set.
            ralretix.MsgBoxMgr.ShowMsg_1or2Btn("是否跳过教学关卡？", false, (int n) =>
            {
                if (n == 1)
                {
                    zhuangtai.ui = false;
                    zhuangtai.QTEpd = false;
                    tiaoguoxinshoujiaoxue = false;
                    // Life is restored to lifemax_nan1 before loading, because the floor above may
                    // have left it at 80.
                    zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
                    SceneManager.LoadScene("load_shiwan");
                }
                // Cancelling only clears the flags, so the tutorial carries on from its current
                // step.
                if (n == 2)
                {
                    zhuangtai.ui = false;
                    zhuangtai.QTEpd = false;
                    tiaoguoxinshoujiaoxue = false;
                }
            });
        }
    }
}
