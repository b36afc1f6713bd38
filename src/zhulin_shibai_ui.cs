/*
 * Handles the local character's death in a timed match. OnGUI watches fj for one of three death
 * animations running past 1.4 s, or for a fall below y -500. After a delay it respawns fj and
 * target at a random spawn point, restores fj's states, life and nuqi, and credits whoever caused
 * the death. Spawn points come from chushengdian's zhulinroubo_chushengdian, chosen from
 * chushengdian1 or chushengdian2 by the remaining countdown zhulinroubo_luoji.daojishi_zhulin.
 * Kill credit and streak counts go into the killer's Fj_renji, and the messages go into the static
 * text fields zhulinroubo_luoji.wenzicc and wenzicc2.
 */
using UnityEngine;
using UnityEngine.UI;
using I2.Loc;
public class zhulin_shibai_ui : MonoBehaviour
{
    //界面
    public Texture hei;//角色死亡黑色
    private float heitouming;//角色死亡黑色透明
    private float shenwangtouming;//胜利
    private float heitime;//角色死亡时间
    //角色死亡，切换场景
    public GameObject fj;//本地玩家
    /// <summary>
    /// target is moved to the same spawn point and yaw as fj on each respawn, but without fj's 1.88
    /// height offset.
    /// </summary>
    public GameObject target;
    //ui
    private Texture shenwang, xinnian;
    private AudioClip shenwang1, shenwang2, xinnian_muisc;
    //竹林肉搏
    public static int jingsu_time = 900;//竞速
    public static bool jingsu_shibaipd = false;//竞速，没输吧,true没输。
    /// <summary>
    /// This object must carry a zhulinroubo_chushengdian component whose chushengdian1 and
    /// chushengdian2 arrays supply the spawn transforms.
    /// </summary>
    public GameObject chushengdian;//出生点

    /// <summary>
    /// Adds up repaint time while fj counts as dead, and is set back to 0 when a respawn fires.
    /// </summary>
    private float fuhuotime;//复活时间
    private float yadiannasiwangtime;//死亡时间

    // Start is called before the first frame update
    void Start()
    {
        // Statics keep their values from a previous scene, so both static fields are put back to
        // their starting values here.
        jingsu_time = 900;
        shenwang = Resources.Load("uinew/shibai") as Texture;
        xinnian = Resources.Load("uinew/shengbai") as Texture;
        shenwang1 = Resources.Load("muisc/shenwang1") as AudioClip;
        shenwang2 = Resources.Load("muisc/shenwang2") as AudioClip;
        xinnian_muisc = Resources.Load("muisc/xiaoyueyue") as AudioClip;
        this.gameObject.AddComponent<AudioSource>();
        this.gameObject.GetComponent<AudioSource>().clip = shenwang1;
        this.gameObject.GetComponent<AudioSource>().Stop();
        jingsu_shibaipd = false;
    }
    void OnGUI()
    {
        float baoma = Screen.width * 1f / 1920 * 1f;
        float dt = (Event.current.type == EventType.Repaint) ? Time.deltaTime : 0f;
        //竹林肉搏
        if ((fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && fj.GetComponent<Animation>()["siwang1"].time > 1.4f) || //站着死亡
              (fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die && fj.GetComponent<Animation>()["siwang_quan"].time > 1.4f) ||//圈内死亡
              (fj.GetComponent<PersonHit_nan1>().state == PersonHit_nan1.Hero_Hit.die1 && fj.GetComponent<Animation>()["siwang2"].time > 1.4f) || fj.transform.position.y < -500)//倒地死亡
        {
            // OnGUI can run several times per frame, so this timer counts only the repaint pass.
            fuhuotime += dt;
            // A fall below y -500 adds five extra dt on top of the one above, so the timer runs
            // six times faster and the 5.8 s delay shrinks to about 0.97 s.
            if (fj.transform.position.y < -500)
            {
                fuhuotime += dt * 5;
            }
            // The timer is cleared as soon as the delay is reached, so each respawn needs a fresh
            // 5.8 s of dead time.
            if (fuhuotime > 5.8f)//死亡动画需要这么长
            {
                fuhuotime = 0;
                // Random.Range with int arguments excludes the upper bound, so shu runs from 0 to
                // 7 and both spawn arrays need at least eight entries.
                int shu = UnityEngine.Random.Range(0, 8);
                // A countdown above 500 picks chushengdian1 and anything else picks chushengdian2;
                // for example, 600 uses the first set and 300 uses the second.
                if (zhulinroubo_luoji.daojishi_zhulin > 500)
                {
                    // Only the spawn point's yaw is copied, with pitch and roll set to zero, and
                    // fj is lifted 1.88 units above the point.
                    fj.transform.position = chushengdian.GetComponent<zhulinroubo_chushengdian>().chushengdian1[shu].transform.position + new Vector3(0, 1.88f, 0);
                    fj.transform.eulerAngles = new Vector3(0, chushengdian.GetComponent<zhulinroubo_chushengdian>().chushengdian1[shu].transform.eulerAngles.y, 0);
                    target.transform.position = chushengdian.GetComponent<zhulinroubo_chushengdian>().chushengdian1[shu].transform.position;
                    target.transform.eulerAngles = new Vector3(0, chushengdian.GetComponent<zhulinroubo_chushengdian>().chushengdian1[shu].transform.eulerAngles.y, 0);
                }
                else
                {
                    fj.transform.position = chushengdian.GetComponent<zhulinroubo_chushengdian>().chushengdian2[shu].transform.position + new Vector3(0, 1.88f, 0);
                    fj.transform.eulerAngles = new Vector3(0, chushengdian.GetComponent<zhulinroubo_chushengdian>().chushengdian2[shu].transform.eulerAngles.y, 0);
                    target.transform.position = chushengdian.GetComponent<zhulinroubo_chushengdian>().chushengdian2[shu].transform.position;
                    target.transform.eulerAngles = new Vector3(0, chushengdian.GetComponent<zhulinroubo_chushengdian>().chushengdian2[shu].transform.eulerAngles.y, 0);
                }
                // Putting the hit state back to hit0 removes the die and die1 states, so the
                // animation part of the death test above no longer matches on later passes.
                fj.GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.jumpdaiji;
                fj.GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.attack0;
                fj.GetComponent<PersonHit_nan1>().state = PersonHit_nan1.Hero_Hit.hit0;
                // Life is refilled to lifemax_nan1. nuqi_nan1 gains 25 when it is below a quarter
                // of nuqimax_nan1 and 15 otherwise; with a max of 100, 20 becomes 45 and 30 also
                // becomes 45.
                zhuangtai.life_nan1 = zhuangtai.lifemax_nan1;
                if (zhuangtai.nuqi_nan1 < zhuangtai.nuqimax_nan1 * 0.25f)
                {
                    zhuangtai.nuqi_nan1 += 25;
                }
                else
                {
                    zhuangtai.nuqi_nan1 += 15;
                }
                zhuangtai.pingjia_siwang = 0;
                //停止一切特效
                nvjisi_poyi.timecc = 0;
                nvjisi_leisi_poyi.timecc = 0;
                nvjisi_qipao_poyi.timecc = 0;

                // Credit and messages depend on a non-null die_target; when it is null, only the
                // respawn above happens and both text fields keep their earlier contents.
                if (fj.GetComponent<PersonHit_nan1>().die_target != null)//找到谁杀死了我
                {
                    // A killer with FjHit is handled as a player, and it must also carry Fj_renji,
                    // whose zhanji and liansha change below; FjHit.renjiname supplies the name
                    // shown in every message.
                    if (fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<FjHit>() != null)//如果是玩家杀死我。可能被小怪杀死，这里只是说杀死我的是玩家，显示玩家ID
                    {
                        // The message language follows LocalizationManager.CurrentLanguageCode:
                        // zh-CN gets the Chinese text and any other code gets the English text.
                        if (LocalizationManager.CurrentLanguageCode == "zh-CN")
                        {
                            zhulinroubo_luoji.wenzicc = fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<FjHit>().renjiname + " 击败了 你";
                        }
                        else
                        {
                            zhulinroubo_luoji.wenzicc = fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<FjHit>().renjiname + " beat You";
                        }

                        // A kill is worth 1 zhanji, plus 1 more with under 360 s left and another
                        // 1 under 120 s; a kill at 100 s left adds 3, and one at 400 s adds 1.
                        fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Fj_renji>().zhanji++;//战绩+1
                        //杀死我的人，战绩+1
                        if (zhulinroubo_luoji.daojishi_zhulin < 360)//最后六分钟，战绩+1额外价值
                        {
                            fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Fj_renji>().zhanji += 1;
                        }
                        if (zhulinroubo_luoji.daojishi_zhulin < 120)//最后二分钟，战绩+1额外价值
                        {
                            fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Fj_renji>().zhanji += 1;
                        }

                        //我被杀死
                        zhuangtai.zhulin_liansha = 0;//连杀清零

                        //拿到一血
                        if (fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Fj_renji>().zhanji == 1 && zhulinroubo_luoji.shouweizhanji == 0)
                        {
                            // zhanji can equal 1 here only if this was the killer's first credit
                            // and it came with 360 s or more on the countdown, because later kills
                            // add 2 or 3. zhulinroubo_luoji.shouweizhanji must also be 0.
                            if (LocalizationManager.CurrentLanguageCode == "zh-CN")
                            {
                                zhulinroubo_luoji.wenzicc2 = fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<FjHit>().renjiname + " 拿到了一血，额外获得1000血灵！";
                            }
                            else
                            {
                                zhulinroubo_luoji.wenzicc2 = fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<FjHit>().renjiname + " First Blood，Get 1000 blood spirits！";
                            }

                        }

                        //杀死我的人，连杀+1
                        fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Fj_renji>().liansha++;
                        //连杀，界面提示
                        if (LocalizationManager.CurrentLanguageCode == "zh-CN")
                        {
                            // liansha is tested after its increment, so the first message appears
                            // when it reaches 3. Values 1 and 2 leave wenzicc2 unchanged, and
                            // every value of 10 or more shares one message. Any streak message
                            // replaces a first-blood message written just above in the same pass.
                            if (fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Fj_renji>().liansha == 3)//3连杀，提示
                            {
                                zhulinroubo_luoji.wenzicc2 = fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<FjHit>().renjiname + " 大杀特杀！";
                            }
                            else
                  if (fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Fj_renji>().liansha == 4)//4连杀，提示
                            {
                                zhulinroubo_luoji.wenzicc2 = fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<FjHit>().renjiname + " 主宰比赛！";
                            }
                            else
                   if (fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Fj_renji>().liansha == 5)//5连杀，提示
                            {
                                zhulinroubo_luoji.wenzicc2 = fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<FjHit>().renjiname + " 杀人如麻！";
                            }
                            else
                   if (fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Fj_renji>().liansha == 6)//6连杀，提示
                            {
                                zhulinroubo_luoji.wenzicc2 = fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<FjHit>().renjiname + " 无人能挡！";
                            }
                            else
                   if (fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Fj_renji>().liansha == 7)//7连杀，提示
                            {
                                zhulinroubo_luoji.wenzicc2 = fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<FjHit>().renjiname + " 杀得变态！";
                            }
                            else
                   if (fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Fj_renji>().liansha == 8)//8连杀，提示
                            {
                                zhulinroubo_luoji.wenzicc2 = fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<FjHit>().renjiname + " 跟妖怪一样！";
                            }
                            else
                   if (fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Fj_renji>().liansha == 9)//9连杀，提示
                            {
                                zhulinroubo_luoji.wenzicc2 = fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<FjHit>().renjiname + " 如同神一般！";
                            }
                            else
                if (fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Fj_renji>().liansha >= 10 )//10连杀以上，提示
                            {
                                zhulinroubo_luoji.wenzicc2 = fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<FjHit>().renjiname + " 牛逼！";
                            }
                        }
                        else
                        {
                            // This is the same ladder as the Chinese branch, keyed on the same
                            // liansha values: 3 through 9, then 10 and above.
                            if (fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Fj_renji>().liansha == 3)//3连杀，提示
                            {
                                zhulinroubo_luoji.wenzicc2 = fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<FjHit>().renjiname + " baiKilling Spree！";
                            }
                            else
                              if (fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Fj_renji>().liansha == 4)//4连杀，提示
                            {
                                zhulinroubo_luoji.wenzicc2 = fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<FjHit>().renjiname + " Dominating！";
                            }
                            else
                              if (fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Fj_renji>().liansha == 5)//5连杀，提示
                            {
                                zhulinroubo_luoji.wenzicc2 = fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<FjHit>().renjiname + " Mega Kill！";
                            }
                            else
                              if (fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Fj_renji>().liansha == 6)//6连杀，提示
                            {
                                zhulinroubo_luoji.wenzicc2 = fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<FjHit>().renjiname + " Unstoppedable！";
                            }
                            else
                              if (fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Fj_renji>().liansha == 7)//7连杀，提示
                            {
                                zhulinroubo_luoji.wenzicc2 = fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<FjHit>().renjiname + " Wicked Sick！";
                            }
                            else
                              if (fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Fj_renji>().liansha == 8)//8连杀，提示
                            {
                                zhulinroubo_luoji.wenzicc2 = fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<FjHit>().renjiname + " Monster Kill！";
                            }
                            else
                              if (fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Fj_renji>().liansha == 9)//9连杀，提示
                            {
                                zhulinroubo_luoji.wenzicc2 = fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<FjHit>().renjiname + " God Like！";
                            }
                            else
                              if (fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Fj_renji>().liansha >= 10 )//10连杀以上，提示
                            {
                                zhulinroubo_luoji.wenzicc2 = fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<FjHit>().renjiname + " Holy Shit！";
                            }
                        }

                    }
                    else
                    {
                        //大魔神，鸳羽，累死老母牛。用大哥的提示
                        if (fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<GuiYuanHuDie_IK>() != null || fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<Hua_boss_renwu>() != null || fj.GetComponent<PersonHit_nan1>().die_target.GetComponent<VainGloryHit_boss>() != null)
                        {
                            // Killers carrying GuiYuanHuDie_IK, Hua_boss_renwu or
                            // VainGloryHit_boss get the boss/da translation, and both language
                            // branches make the same GetTranslation call.
                            if (LocalizationManager.CurrentLanguageCode == "zh-CN")
                            {
                                zhulinroubo_luoji.wenzicc = LocalizationManager.GetTranslation("boss/da");
                            }
                            else
                            {
                                zhulinroubo_luoji.wenzicc = LocalizationManager.GetTranslation("boss/da");
                            }
                        }
                        else
                        {
                            //杀死我的人，不是玩家，说明是小怪
                            if (LocalizationManager.CurrentLanguageCode == "zh-CN")
                            {
                                // Any other killer gets a fixed mob message only. zhanji, liansha
                                // and wenzicc2 stay unchanged, and zhuangtai.zhulin_liansha is not
                                // cleared on this path.
                                zhulinroubo_luoji.wenzicc = "小怪 击败了 你";
                            }
                            else
                            {
                                zhulinroubo_luoji.wenzicc = "Mobs beat You";
                            }
                            //没有连杀
                            //没有战绩

                        }
                    }
                    //战局积分没有改动
                }
            }
        }
    }
    /// <summary>
    /// This method is empty, so all of this class's timing runs in OnGUI and depends on repaint
    /// events.
    /// </summary>
    private void Update()
    {
    }
}
