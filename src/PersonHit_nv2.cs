/*
 * Plays a character's reactions to being hit. Each physics step, while the sibling
 * PersonAnimation_nv2 is in its hit state, the current Hero_Hit value picks one routine. That
 * routine plays a clip, sets movey and movez on PersonAnimation_nv2 from the clip's playback time,
 * and near the clip's end moves to a follow-up value or back to hit0. Update runs beside it: it
 * latches the get-up button and drops any reaction once the animation leaves hit. It also pins the
 * body to a captured bubble or grab target while draining zhuangtai.life_nv2, and starts the
 * zhanbai sequence at zero life. Several outcomes hand control to PersonAttack_nv2 by setting its
 * state.
 */
using UnityEngine;

public partial class PersonHit_nv2 : MonoBehaviour
{
    /// <summary>
    /// AttackUpdate dispatches on this value, but Update forces it back to hit0 whenever
    /// PersonAnimation_nv2 is not in its hit state, so a reaction only plays while both are set
    /// together.
    /// </summary>
    public Hero_Hit state;
    float z;//z轴运动方向
    float y = 1;//Y速度基础为1
    Transform target_ren;
    /// <summary>
    /// While true, Update holds the body under daqipao and drains life. It is cleared when daqipao
    /// is destroyed or the zhengtuo clip passes 0.6 s. hit4 slows its clip to 0.3 while it is set.
    /// </summary>
    bool daqipaopd;//判断
    /// <summary>
    /// 捕捉大气泡
    /// </summary>
    GameObject daqipao;
    /// <summary>
    /// While true, Update zeroes movement and pins the body to zhuaren each frame. It is cleared
    /// when zhuaren is deactivated or when PersonAttack_nv2 is in zhengtuo during an attack. hit4
    /// slows its clip to 0.1 while it is set.
    /// </summary>
    bool zhuarenpd;//抓人判断
    GameObject zhuaren;
    /// <summary>
    /// Counts real seconds while caozuo_nv2 is enabled and drops back to 0 on any frame it is
    /// disabled.
    /// </summary>
    float wuditime = 0;

    float mintime = 0.3f;
    float tm;
    bool tmpd;
    /// <summary>
    /// Set in Update on a press and cleared at the end of each FixedUpdate, after AttackUpdate has
    /// read it. A press is therefore seen by the next physics step only, and not by later steps in
    /// the same frame.
    /// </summary>
    bool qishenanjian;//起身按键
    /// <summary>
    /// 是否与敌人处于一个方位
    /// </summary>
    public bool qianhoupd;

    /// <summary>
    /// 落地连招
    /// </summary>
    float luodilianzhao = 0.35f;


    //特效
    public GameObject texiao1;
    public GameObject texiao2;
    public GameObject xueji1;
    public GameObject xueji2;
    public GameObject xueji3;
    public GameObject texiao_fangyu1;
    public GameObject shoujiyinxiao;
    public GameObject shoujiyinxiaopeiyin;
    Quaternion cc;
    void Start()
    {
        // hit0 has no case in AttackUpdate, so nothing plays until state is set to a reaction
        // together with the hit animation state.
        state = Hero_Hit.hit0;
    }


    void FixedUpdate()
    {
        // AttackUpdate runs before the latch is cleared, so hit2_1 and hit3 can still act on a
        // press made since the previous step.
        AttackUpdate();
        qishenanjian = false;
        // tm grows by the fixed step until it passes mintime, then stops growing and tmpd stays
        // true. With a 0.02 s step, tm passes 0.3 after 15 or 16 additions, and tmpd is set on the
        // following step.
        if (tm >mintime)
        {
            tmpd = true;
        }
        else
        {
            tm += Time.deltaTime;
        }
    }

    void Update()
    {
        // Accepts the left Shift key or the JoyStickMapping right bumper; the bumper is checked
        // only when its Instance exists.
        if (Input.GetKeyDown(KeyCode.LeftShift) || (ralretix.JoyStickMapping.Instance != null && ralretix.JoyStickMapping.Instance.RightBumper_WasPressed))
        {
            qishenanjian = true;
        }
        // wuditime measures a continuous stretch of caozuo_nv2 being enabled, because any disabled
        // frame restarts it from 0.
        if (gameObject.GetComponent<caozuo_nv2>().enabled)
        {
            wuditime += Time.deltaTime;
        }
        else
        {
            wuditime = 0;
        }
        if (state==Hero_Hit.zhanbai3&& gameObject.GetComponent<PersonAnimation_nv2>().state != PersonAnimation_nv2.Hero_State.hit)
        {
            state = Hero_Hit.hit0;//重置状态到一般
        }

        //防止被攻击时。出现异动
        if (gameObject.GetComponent<PersonAnimation_nv2>().state != PersonAnimation_nv2.Hero_State.hit)
        {
            // Covers every Hero_Hit value, so a reaction left over after another component moves
            // the animation away from hit is never resumed later by AttackUpdate.
            state = Hero_Hit.hit0;
        }
        // Entering zhengtuo as an attack releases a grab, so the pinning block below stops running
        // from this frame.
        if (gameObject.GetComponent<PersonAttack_nv2>().state == PersonAttack_nv2.Hero_Attack.zhengtuo && gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.attack)//抓取动画
        {
            zhuarenpd = false;
        }
        if (daqipaopd)
        {
            // The bubble vanishing on its own ends the hold with a jumpdaiji animation state,
            // which also keeps the reset above from re-entering a hit reaction.
            if (daqipao == null)//泡泡如果消失
            {
                daqipaopd = false;
                state = Hero_Hit.hit0;
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpdaiji;
            }
            else
            {
                if (gameObject.GetComponent<caozuo_nv2>().enabled)
                {
                    // daqipao_jiaoxue.chufa is raised on every frame the bubble holds a character
                    // with caozuo_nv2 enabled.
                    daqipao_jiaoxue.chufa = true;
                    // The drain per second is fangyuadd_nv2 times a factor. With either buff time
                    // running the factor is 4 × buff_fangyuadd, whatever the bubble. Otherwise it
                    // is 4 for the object named daqipao_xuanni and 1 for any other. Example:
                    // fangyuadd_nv2 = 10 at 60 fps drains about 0.17 per frame, or 0.67 from
                    // daqipao_xuanni.
                    if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                    {
                        if (gameObject.GetComponent<caozuo_nv2>().enabled)
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * Time.deltaTime * 4 * zhuangtai.buff_fangyuadd; //扣除玩家的血量
                        }
                    }
                    else
                    {
                        if (daqipao.name == "daqipao_xuanni")//幽谧超大气泡读条快
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * Time.deltaTime * 4; //扣除玩家的血量
                        }
                        else
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * Time.deltaTime; //扣除玩家的血量
                        }
                    }
                }

                // Vector3.Lerp clamps t to 0–1. t = deltaTime × 50 is about 0.83 at 60 fps, so the
                // body closes most of the gap each frame. At any deltaTime of 0.02 or more, the
                // body snaps exactly to 1.5 units below the bubble.
                gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, daqipao.transform.position - new Vector3(0, 1.5f, 0), Time.deltaTime * 50);
                // Any attack state other than zhengtuo while held forces the hit4 reaction, which
                // hit4 then plays at speed 0.3 because daqipaopd is still true.
                if (gameObject.GetComponent<PersonAttack_nv2>().state != PersonAttack_nv2.Hero_Attack.zhengtuo)//在水球过程中被人打断
                {
                    gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.hit;
                    state = Hero_Hit.hit4;
                }
                // Clearing daqipaopd in the same frame as Destroy keeps the vanish branch above
                // from running next frame. As a result, the animation state is not forced to
                // jumpdaiji when the bubble is popped this way.
                if (gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.6f)//抖动时间后消失泡泡
                {
                    Destroy(daqipao);
                    daqipaopd = false;
                }
            }
        }

        //抓人状态
        if (zhuarenpd)
        {

            // Movement values are zeroed every frame while grabbed, so only the Lerp toward the
            // target moves the body.
            GetComponent<PersonAnimation_nv2>().movez = 0;
            GetComponent<PersonAnimation_nv2>().movey = 0;
            z = 0;
            // The early return also skips the zero-life check at the end of Update for this frame.
            if (!zhuaren.activeSelf)
            {
                zhuarenpd = false;
                state = Hero_Hit.hit0;
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpdaiji;
                return;
            }
            // The pin depends on the target's name. zhuarentarget and zhuarentarget_mhxhq hold the
            // body 2 units below the target, and zhuarentarget_torvero holds it 1 unit below. Only
            // zhuarentarget shakes the camera each frame, and only zhuarentarget_mhxhq drains
            // life. A target with any other name only has movement zeroed.
            if (zhuaren.name == "zhuarentarget")//水球
            {
                gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, zhuaren.transform.position - new Vector3(0, 2f, 0), Time.deltaTime * 50);
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.hit;
                // Pitch and roll are cleared each frame, keeping the body upright on its current
                // yaw while it follows the target.
                gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                state = Hero_Hit.hit4;
                Camera.main.GetComponent<CameraShake>().Shake(gameObject, 0.1f, 5);//抖动屏幕
            }
            else
            {
                if (zhuaren.name == "zhuarentarget_torvero")//虚幻球
                {
                    gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, zhuaren.transform.position - new Vector3(0, 1f, 0), Time.deltaTime * 50);
                    gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.hit;
                    gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                    state = Hero_Hit.hit4;
                }
                else
                {
                    if (zhuaren.name == "zhuarentarget_mhxhq")//蔓灰虚幻球
                    {
                        gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, zhuaren.transform.position - new Vector3(0, 2f, 0), Time.deltaTime * 50);
                        gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.hit;
                        gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
                        state = Hero_Hit.hit4;
                        // The factor here is 5, or 5 × buff_fangyuadd while either buff time runs.
                        // Only the buffed drain checks caozuo_nv2, so the unbuffed drain applies
                        // whether or not it is enabled. Example: fangyuadd_nv2 = 10 at 50 fps
                        // drains 1 per frame unbuffed.
                        if (zhuangtai.buff_fangyutime_nv2 > 0 || zhuangtai.buff_wuditime_nv2 > 0)
                        {
                            if (gameObject.GetComponent<caozuo_nv2>().enabled)
                            {
                                zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * Time.deltaTime * 5 * zhuangtai.buff_fangyuadd; //扣除玩家的血量
                            }
                        }
                        else
                        {
                            zhuangtai.life_nv2 -= zhuangtai.fangyuadd_nv2 * Time.deltaTime * 5; //扣除玩家的血量
                        }



                    }
                }
            }
        }
        // At zero or lower life, zhanbai1 starts only when no hit reaction is playing, the
        // CharacterController is grounded, and the sequence is not already at zhanbai2 or
        // zhanbai3. A character hit to zero life in the air therefore finishes its reaction and
        // lands first.
        if (zhuangtai.life_nv2 <= 0) //HP=0
        {
            if (gameObject.GetComponent<PersonAnimation_nv2>().state != PersonAnimation_nv2.Hero_State.hit)
            {
                if (GetComponent<CharacterController>().isGrounded)
                {
                    if (state != Hero_Hit.zhanbai2 && state != Hero_Hit.zhanbai3)
                    {
                        gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.hit;
                        state = Hero_Hit.zhanbai1;
                        // huanren_time on both maincc and maincc_boss is reset at the moment the
                        // zhanbai sequence begins.
                        maincc.huanren_time = 0;
                        maincc_boss.huanren_time = 0;
                    }
                }
            }
            return;
        }
    }

    /// <summary>
    /// 受击动作
    /// </summary>
    void AttackUpdate()
    {
        // hit0 and any value without a case fall through, so nothing is played or moved for them.
        if (gameObject.GetComponent<PersonAnimation_nv2>().state == PersonAnimation_nv2.Hero_State.hit)
        {
            switch (state)
            {
                case Hero_Hit.hit1:
                    hit1();
                    break;
                case Hero_Hit.hit2:
                    hit2();
                    break;
                case Hero_Hit.hit2_1:
                    hit2_1();
                    break;
                case Hero_Hit.hit3:
                    hit3();
                    break;
                case Hero_Hit.hit4:
                    hit4();
                    break;
                case Hero_Hit.die:
                    die();
                    break;
                case Hero_Hit.die1:
                    die1();
                    break;
                case Hero_Hit.putongfangyu:
                    ptfangyu();
                    break;
                case Hero_Hit.zhongjifangyu:
                    zjfangyu();
                    break;
                case Hero_Hit.zhanbai1:
                    zhanbai1();
                    break;
                case Hero_Hit.zhanbai2:
                    zhanbai2();
                    break;
                case Hero_Hit.zhanbai3:
                    zhanbai3();
                    break;
            }
        }
    }

    /// <summary>
    /// The pushback movez uses a factor of 3 before 0.4 s, 1 up to 0.8 s, 0.5 up to 1.6 s, and 0
    /// otherwise. Times of exactly 0.4 or 0.8 fall to the zero branch for that step. The clip plays
    /// at 0.98, speeding to 1.4 after 0.4 s.
    /// </summary>
    void hit1()
    {
        gameObject.GetComponent<Animation>().Play("putongshouji");
        // The combo counters are cleared on every step of the first 0.2 s, and only for the
        // character whose caozuo_nv2 is enabled.
        if (gameObject.GetComponent<Animation>()["putongshouji"].time < 0.2f)
        {
            if (GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji = 0;//当前连击
                lianjicc.lianjidjs = 0;
                lianjicc.pingfen = 0;
                lianjicc.pingjiatime = 0;
            }
        }
        // movey is a small constant downward step so the body stays pressed to the ground during
        // the reaction.
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["putongshouji"].time > 0 && gameObject.GetComponent<Animation>()["putongshouji"].time < 0.4f)
        {
            gameObject.GetComponent<Animation>()["putongshouji"].speed = 0.98f;
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * z * 3;
        }
        else if (gameObject.GetComponent<Animation>()["putongshouji"].time > 0.4f && gameObject.GetComponent<Animation>()["putongshouji"].time < 0.8f)
        {
            gameObject.GetComponent<Animation>()["putongshouji"].speed = 1.4f;
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * z;
        }
        else if (gameObject.GetComponent<Animation>()["putongshouji"].time > 0.8f && gameObject.GetComponent<Animation>()["putongshouji"].time < 1.6f)
        {
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * z * 0.5f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movez = 0f;
        }
        // The reaction ends 0.1 s plus fps.ccyanchi before the clip's length. Example: length 1.2
        // and ccyanchi 0.05 end it once time passes 1.05. The character then returns to idle.
        if (gameObject.GetComponent<Animation>()["putongshouji"].time > gameObject.GetComponent<Animation>()["putongshouji"].length - 0.1f-fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
        }
    }
    /// <summary>
    /// This air heavy hit drops hard between 0.15 and 0.4 s. movey is −deltaTime × 198, then 158,
    /// then 108, which at a 0.02 s step is 3.96, 3.16 and 2.16 per step. Instead of ending at idle,
    /// it hands over to the get-up routine hit2_1.
    /// </summary>
    void hit2()
    {
        gameObject.GetComponent<Animation>().Play("kongzhongshouzhongji");
        if (gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.2f)
        {
            if (GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji = 0;//当前连击
                lianjicc.lianjidjs = 0;
                lianjicc.pingfen = 0;
                lianjicc.pingjiatime = 0;
            }
        }
        if (gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time > 0f && gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.15f)
        {
            gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].speed = 1.2f;
            GetComponent<PersonAnimation_nv2>().movey = 0;
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * z;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time > 0.15f && gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.25f)
        {
            gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].speed = 1f;
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 198f;
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * z * 0.5f;

        }
        else if (gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time > 0.25f && gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.35f)
        {
            gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].speed = 1f;
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 158f;
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * z ;
        }
        else if (gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time > 0.35f && gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time < 0.4f)
        {
            gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].speed = 1f;
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 108f;
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * z * 1.5f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movey = 0;
            GetComponent<PersonAnimation_nv2>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].time > gameObject.GetComponent<Animation>()["kongzhongshouzhongji"].length-0.1f-fps.ccyanchi)
        {
            state = Hero_Hit.hit2_1;
        }
    }
    /// <summary>
    /// The get-up slides back at a fixed −deltaTime × 10 between 0.5 and 1 s, not scaled by z.
    /// </summary>
    void hit2_1()
    {
        gameObject.GetComponent<Animation>().Play("daodiqishen");
        gameObject.GetComponent<Animation>()["daodiqishen"].speed = 1f;
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["daodiqishen"].time >0.5f && gameObject.GetComponent<Animation>()["daodiqishen"].time < 1f)
        {
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * 10f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movez = 0f;
        }

        if (gameObject.GetComponent<caozuo_nv2>().enabled)
        {
            // A press of Shift or the controller bumper (latched in Update) while life is above 0
            // starts the daodimiss recovery attack and skips the rest of the get-up.
            if (qishenanjian && zhuangtai.life_nv2 > 0)
            {
                state = Hero_Hit.hit0;
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.daodimiss;
                return;
            }
        }
        // movez is cleared before idle so the slide value set above does not carry into the next
        // state.
        if (gameObject.GetComponent<Animation>()["daodiqishen"].time > gameObject.GetComponent<Animation>()["daodiqishen"].length - 0.1f - fps.ccyanchi)
        {
            GetComponent<PersonAnimation_nv2>().movez = 0;
            state = Hero_Hit.hit0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
        }
    }

    /// <summary>
    /// The clip plays at 0.8. The combo reset covers the first 0.25 s, and from 0.2 s the
    /// controlled character may cancel into daodimiss. Without a cancel, the reaction ends in the
    /// hit2_1 get-up.
    /// </summary>
    void hit3()
    {
        gameObject.GetComponent<Animation>().Play("shouzhongji");
        gameObject.GetComponent<Animation>()["shouzhongji"].speed = 0.8f;
        if (gameObject.GetComponent<Animation>()["shouzhongji"].time < 0.25f)
        {
            if (GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji = 0;//当前连击
                lianjicc.lianjidjs = 0;
                lianjicc.pingfen = 0;
                lianjicc.pingjiatime = 0;
            }
        }
        else
        {

        }
        if (gameObject.GetComponent<Animation>()["shouzhongji"].time > 0.2f)
        {
            if (gameObject.GetComponent<caozuo_nv2>().enabled)
            {
                // The return skips this step's movement update, so the last movey and movez values
                // remain on PersonAnimation_nv2 for the attack to replace.
                if (qishenanjian && zhuangtai.life_nv2 > 0)
                {
                    state = Hero_Hit.hit0;
                    gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                    gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.daodimiss;
                    return;
                }
            }
        }
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 25f;
        if (gameObject.GetComponent<Animation>()["shouzhongji"].time > 0f && gameObject.GetComponent<Animation>()["shouzhongji"].time < 0.25f)
        {
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * z*1f;
        }
        else if (gameObject.GetComponent<Animation>()["shouzhongji"].time > 0.25f && gameObject.GetComponent<Animation>()["shouzhongji"].time < 0.6f)
        {
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * z * 0.3f;
            GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 25f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movey = 0;
            GetComponent<PersonAnimation_nv2>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["shouzhongji"].time > gameObject.GetComponent<Animation>()["shouzhongji"].length - 0.1f - fps.ccyanchi)
        {
            
            state = Hero_Hit.hit2_1;
        }
    }
    /// <summary>
    /// The clip speed is 0.6, 0.8 and 1 across the windows at 0.1 and 0.3 s. It is 0.3 while held
    /// by a bubble and 0.1 while grabbed; the grab check comes last, so it wins when both are set.
    /// Example: a 1 s clip takes about 10 s to finish at 0.1.
    /// </summary>
    void hit4()
    {
        gameObject.GetComponent<Animation>().Play("kongzhongshouji");
        if (gameObject.GetComponent<Animation>()["kongzhongshouji"].time < 0.2f)
        {
            if (GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji = 0;//当前连击
                lianjicc.lianjidjs = 0;
                lianjicc.pingfen = 0;
                lianjicc.pingjiatime = 0;
            }
        }
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 2f;
        if (gameObject.GetComponent<Animation>()["kongzhongshouji"].time > 0 && gameObject.GetComponent<Animation>()["kongzhongshouji"].time < 0.1f)
        {
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * z * 0.6f;
            if (!daqipaopd)
            {
                gameObject.GetComponent<Animation>()["kongzhongshouji"].speed = 0.6f;
            }
            else
            {
                gameObject.GetComponent<Animation>()["kongzhongshouji"].speed = 0.3f;
            }
            if (zhuarenpd)
            {
                gameObject.GetComponent<Animation>()["kongzhongshouji"].speed = 0.1f;
            }
        }
        else if (gameObject.GetComponent<Animation>()["kongzhongshouji"].time > 0.1f && gameObject.GetComponent<Animation>()["kongzhongshouji"].time < 0.3f)
        {
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * z * 3f;
            if (!daqipaopd)
            {
                gameObject.GetComponent<Animation>()["kongzhongshouji"].speed = 0.8f;
            }
            else
            {
                gameObject.GetComponent<Animation>()["kongzhongshouji"].speed = 0.3f;
            }
            if (zhuarenpd)
            {
                gameObject.GetComponent<Animation>()["kongzhongshouji"].speed = 0.1f;
            }
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movez = 0f;
            if (!daqipaopd)
            {
                gameObject.GetComponent<Animation>()["kongzhongshouji"].speed = 1f;
            }
            else
            {
                gameObject.GetComponent<Animation>()["kongzhongshouji"].speed = 0.3f;
            }
            if (zhuarenpd)
            {
                gameObject.GetComponent<Animation>()["kongzhongshouji"].speed = 0.1f;
            }
        }
        // Ending in jumpdaiji rather than idle drops the character into the air state after an air
        // hit.
        if (gameObject.GetComponent<Animation>()["kongzhongshouji"].time > gameObject.GetComponent<Animation>()["kongzhongshouji"].length - 0.1f-fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.jumpdaiji;
        }
    }
    /// <summary>
    /// In the first 0.2 s, each step calls zhuan on PersonAnimation_nv2 and clears the combo
    /// counters for the controlled character. movez stays 0 throughout, because both branches give
    /// 0.
    /// </summary>
    void die()
    {
        gameObject.GetComponent<Animation>().CrossFade("siwang_1", 0.2f);
        if (gameObject.GetComponent<Animation>()["siwang_1"].time < 0.2f)
        {
            GetComponent<PersonAnimation_nv2>().zhuan();
            if (GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji = 0;//当前连击
                lianjicc.lianjidjs = 0;
                lianjicc.pingfen = 0;
                lianjicc.pingjiatime = 0;
            }
        }
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["siwang_1"].time > 0f && gameObject.GetComponent<Animation>()["siwang_1"].time < 0.4f)
        {
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * z * 0;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movez = 0;
        }
        gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
        // Within 0.2 s of the end the clip nearly stops. With ccyanchi 0 it must still advance
        // about 0.1 s at speed 0.0001, which takes roughly 1000 s, so the final pose holds. With
        // ccyanchi 0.1 or more, the end threshold falls at or before this point and state returns
        // to idle.
        if (gameObject.GetComponent<Animation>()["siwang_1"].time > gameObject.GetComponent<Animation>()["siwang_1"].length - 0.2f)
        {
            gameObject.GetComponent<Animation>()["siwang_1"].speed = 0.0001f;
        }
        else
        {
            gameObject.GetComponent<Animation>()["siwang_1"].speed = 1.1f;
        }
        if (gameObject.GetComponent<Animation>()["siwang_1"].time > gameObject.GetComponent<Animation>()["siwang_1"].length - 0.1f-fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.idle;
        }
    }
    /// <summary>
    /// Speed drops to 0 once time passes 0.4 s, so the clip holds near that point. This routine
    /// never changes state; it stays in die1 until Update resets it when the animation leaves hit.
    /// </summary>
    void die1()
    {
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;
        GetComponent<PersonAnimation_nv2>().movez = 0;
        gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
        if (gameObject.GetComponent<Animation>()["siwang_2"].time >0.4f)
        {
            gameObject.GetComponent<Animation>()["siwang_2"].speed = 0;
        }
        if (gameObject.GetComponent<Animation>()["siwang_2"].time > gameObject.GetComponent<Animation>()["siwang_2"].length - 0.1f-fps.ccyanchi)
        {
            gameObject.GetComponent<Animation>()["siwang_2"].speed = 0;
        }
        else
        {
            // CrossFade is issued again each step until the end threshold; once there, the speed
            // is zeroed instead.
            gameObject.GetComponent<Animation>().CrossFade("siwang_2", 0.2f);
        }

    }

    void ptfangyu()
    {
        // The guarded hit pushes back at factor 1 for the first 0.4 s and ends 0.15 s plus
        // ccyanchi before the clip's length.
        gameObject.GetComponent<Animation>().Play("fangyu-shouji");
        gameObject.GetComponent<Animation>()["fangyu-shouji"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["fangyu-shouji"].time < 0.2f)
        {

        }
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["fangyu-shouji"].time > 0f && gameObject.GetComponent<Animation>()["fangyu-shouji"].time < 0.4f)
        {
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * z * 1f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["fangyu-shouji"].time > gameObject.GetComponent<Animation>()["fangyu-shouji"].length - 0.15f-fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            // Both outcomes enter an attack state. Holding Shift at the end picks fangyu2, and
            // otherwise fangyu3. Only the key being held counts here; the controller bumper is not
            // read.
            if (Input.GetKey(KeyCode.LeftShift))
            {
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.fangyu2;
            }
            else
            {
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.fangyu3;
            }
        }
        if (Input.GetMouseButtonDown(0))
        {
          
        }
    }


    void zjfangyu()//中级防御
    {
        // Same flow as the normal guard hit, but the pushback factor is halved to 0.5 over the
        // first 0.4 s, with the same Shift choice of fangyu2 or fangyu3 at the end.
        gameObject.GetComponent<Animation>().Play("fangyu-shouzhongji");
        gameObject.GetComponent<Animation>()["fangyu-shouzhongji"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["fangyu-shouzhongji"].time < 0.2f)
        {

        }
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 5f;
        if (gameObject.GetComponent<Animation>()["fangyu-shouzhongji"].time > 0f && gameObject.GetComponent<Animation>()["fangyu-shouzhongji"].time < 0.4f)
        {
            GetComponent<PersonAnimation_nv2>().movez = -Time.deltaTime * z * 0.5f;
        }
        else
        {
            GetComponent<PersonAnimation_nv2>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["fangyu-shouzhongji"].time > gameObject.GetComponent<Animation>()["fangyu-shouzhongji"].length - 0.15f-fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            if (Input.GetKey(KeyCode.LeftShift))
            {
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.fangyu2;
            }
            else
            {
                gameObject.GetComponent<PersonAnimation_nv2>().state = PersonAnimation_nv2.Hero_State.attack;
                gameObject.GetComponent<PersonAttack_nv2>().state = PersonAttack_nv2.Hero_Attack.fangyu3;
            }
        }
        if (Input.GetMouseButtonDown(0)&& gameObject.GetComponent<Animation>()["fangyu-shouzhongji"].time > 0.32f)
        {
            
        }
    }

    /// <summary>
    /// movey is pushed down at −deltaTime × 8 and movez is held at 0. The combo counters clear
    /// during the first 0.2 s, and the clip's end moves state to zhanbai2.
    /// </summary>
    void zhanbai1()
    {
        gameObject.GetComponent<Animation>().CrossFade("zhanbai_1", 0.2f);
        if (gameObject.GetComponent<Animation>()["zhanbai_1"].time < 0.2f)
        {
            if (GetComponent<caozuo_nv2>().enabled)
            {
                lianjicc.lianji = 0;//当前连击
                lianjicc.lianjidjs = 0;
                lianjicc.pingfen = 0;
                lianjicc.pingjiatime = 0;
            }
        }
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 8f;
        GetComponent<PersonAnimation_nv2>().movez = 0;
        if (gameObject.GetComponent<Animation>()["zhanbai_1"].time > gameObject.GetComponent<Animation>()["zhanbai_1"].length - 0.1f-fps.ccyanchi)
        {
            state = Hero_Hit.zhanbai2;
        }
    }
    void zhanbai2()
    {
        // CrossFade is issued every step, so zhanbai_2 keeps playing until life is raised above 0
        // again, which moves state to zhanbai3.
        gameObject.GetComponent<Animation>().CrossFade("zhanbai_2", 0.2f);
        GetComponent<PersonAnimation_nv2>().movey = -Time.deltaTime * 8f;
        GetComponent<PersonAnimation_nv2>().movez = 0;
        if (zhuangtai.life_nv2 > 0)
        {
            state = Hero_Hit.zhanbai3;
        }
    }
}
