/*
 * Runs attack moves as a state machine stepped by FixedUpdate. Each physics step, state picks one
 * move method, which cross-fades to that move's Animation clip and reads the clip's time. From
 * that time it sets the playback speed, the per-step movez and movey on FlAnimation, and the size
 * and enabled flag of wuqi's BoxCollider, which serves as the hit box. Near a clip's end the
 * method writes the next state, often pre-setting that clip's time, or sets FlAnimation.state to
 * idle, which stops the stepping. Flags and counters such as zhongpd, yinjinum, yuanchengnum and
 * zuhe3pd carry choices between moves, and FlCaozuo.zhonglei picks several branches.
 */
using UnityEngine;
using DG.Tweening;


/// <summary>
/// Each step fetches the Animation, FlAnimation, FlCaozuo and CharacterController components on
/// this GameObject with GetComponent and uses the result directly, so all of them must be present,
/// and wuqi must carry a BoxCollider.
/// </summary>
public class FlAttack : MonoBehaviour
{
    //状态
    public Hero_Attack state;
    /// <summary>
    /// Its BoxCollider is the hit box. Moves enable and resize it only inside their hit windows,
    /// and outside them disable it and restore size (1.8, 1, 1), setting center to zero whenever it
    /// is enabled.
    /// </summary>
    public GameObject wuqi;
    /// <summary>
    /// Read only at the end of attack1_3: false continues the combo into attack1_4, true branches
    /// into attackzhong1.
    /// </summary>
    public bool zhongpd;
    /// <summary>
    /// When true, xuligongji jumps zhongjie_beihou from anywhere between 1.1 and 1.7 straight to
    /// 1.7. fangfan sets it true and xuli sets it false, each just before switching into
    /// xuligongji.
    /// </summary>
    public bool xuligongji_duan;
    /// <summary>
    /// Remaining extra rounds of the xuli_yinji and xuligongji_yinji pair. qiehuan sets it to 2,
    /// and each end of xuligongji_yinji with a positive count decrements it and loops back.
    /// </summary>
    public int yinjinum;
    /// <summary>
    /// True when dazhao1_2 was entered from zuhe3, which makes dazhao1_2 skip zhouyindiehai1 from
    /// 1.85 to 3.9. duoshan_you clears it, so that route plays without the skip.
    /// </summary>
    public bool zuhe3pd;
    /// <summary>
    /// Set true by yuancheng when, with zhonglei 3, it hands over to yun.
    /// </summary>
    public bool yunbig;
    /// <summary>
    /// Extra replays of zhouyin_gaosu left in yuancheng. houkongfan sets 0 for zhonglei 1 and 2 for
    /// zhonglei 2 or 3, and each replay decrements it.
    /// </summary>
    public int yuanchengnum;//远程技能时间计数
    /// <summary>
    /// Counts finished passes of the paqiang clip in paqiang1, which moves on once it reaches 5. It
    /// is only ever incremented here, so a later run of paqiang1 starts from whatever value it
    /// already holds.
    /// </summary>
    public float paqiangnum;


    //切换时瞬间
    public GameObject qiehuanpos;

    //英雄的攻击状态
    public enum Hero_Attack
    {
        /// <summary>
        /// Every value has a matching case in AttackUpdate. attack1_1 through attack1_5 form one
        /// combo, each switching to the next shortly before its clip ends.
        /// </summary>
        attack1_1,      //普通攻击1-1
        attack1_2,      //普通攻击1-2
        attack1_3,      //普通攻击1-3
        attack1_4,      //普通攻击1-4
        attack1_5,      //普通攻击1-5
        attackzhong1,//重击第一段
        /// <summary>
        /// Plays the same zhongji1 clip as attackzhong1, restarted at 0.1, so the heavy strike
        /// lands twice from one clip.
        /// </summary>
        attackzhong2,
        shouzhao,
        xuligongji,     //蓄力攻击（追击）
        xuli,           //蓄力
        xuli_yinji,     //蓄力引击
        xuligongji_yinji,
        zuhe2,
        zuhe3,
        dazhao1_2,       //击破标记
        yun,
        yuancheng,
        fangyu,
        /// <summary>
        /// paqiang1, paqiang2 and tiaoyue do not multiply clip speed by bingdongtime or
        /// shijianzanting, unlike most other moves.
        /// </summary>
        paqiang1,
        paqiang2,
        tiaoyue,   //跳跃
        fangfan,    //防反
        duoshan_zuo,
        duoshan_you,
        houkongfan,
        qiankongfan, 
        qiehuan,    //切换瞬间
    }

    /// <summary>
    /// ClampForever makes clips on this Animation hold their last frame and keep playing instead of
    /// stopping. The end tests, which compare time against length minus a margin, therefore stay
    /// reachable even if a step misses the exact moment.
    /// </summary>
    void Start()
    {
        state = Hero_Attack.attack1_1;
        gameObject.GetComponent<Animation>().wrapMode = WrapMode.ClampForever;//尽量播放完整再执行其他动作

    }

    /// <summary>
    /// Runs once per physics step, so Time.deltaTime inside the move methods is the fixed timestep.
    /// With the default 0.02 s step, a rate of 5 per second writes 0.1 per step into movey.
    /// </summary>
    void FixedUpdate()
    {
        // Outside attack, every step shrinks the hit box to (1, 1.5, 1) and disables it, so no
        // move leaves it live once FlAnimation.state changes away from attack.
        if (gameObject.GetComponent<FlAnimation>().state != FlAnimation.Hero_State.attack)
        {
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1, 1.5f, 1);

            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<FlAnimation>().movex = 0;
        }
        //锁定目标转向攻击状态时movex为0
        else if (state != FlAttack.Hero_Attack.duoshan_you && state != FlAttack.Hero_Attack.duoshan_zuo)
        {
            // During an attack movex is zeroed every step, except in the two side dodges, where
            // this method leaves movex untouched.
            gameObject.GetComponent<FlAnimation>().movex = 0;
         
        }
        //当受击时，屏蔽普攻函数，消除两个函数相互叠加产生的影响
        if (gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.hit)
        {
            // hit is a different value from attack, so the block above has already disabled the
            // hit box. The move's clip speed and movez stay as last set until the hit ends.
            return;
        }
		
		//一刀
		if(gameObject.GetComponent<FlAnimation>().bingdongtime == 0.1f){
			// The comparison is exact: the skip happens only when bingdongtime holds the float
			// 0.1f itself. Any other value lets AttackUpdate run and also scales clip speeds
			// inside the moves.
			return;
		}
		
        AttackUpdate();
    }

    /// <summary>
    /// Dispatches on state only while FlAnimation.state is attack. Each move method both advances
    /// itself and writes the next state or idle, so one call per step drives the whole chain.
    /// </summary>
    void AttackUpdate()
    {


        if (gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.attack)
        {
            switch (state)
            {
                case Hero_Attack.shouzhao:

                    shouzhao();
                    break;
                case Hero_Attack.attack1_1:

                    attack1_1();
                  
                    break;
                case Hero_Attack.attack1_2:

                    attack1_2();

                    break;
                case Hero_Attack.attack1_3:

                    attack1_3();
 
                    break;
                case Hero_Attack.attack1_4:

                    attack1_4();

                    break;
                case Hero_Attack.attack1_5:

                    attack1_5();

                    break;
                case Hero_Attack.attackzhong1:

                    attackzhong1();
                    break;
	    			
                case Hero_Attack.attackzhong2:

                    attackzhong2();
                    break;
                case Hero_Attack.xuli:

                    xuli();

                    break;
                case Hero_Attack.xuli_yinji:

                    xuli_yinji();

                    break;
                case Hero_Attack.xuligongji:

                    xuligongji();

                    break;


                case Hero_Attack.xuligongji_yinji:

                    xuligongji_yinji();

                    break;

                case Hero_Attack.zuhe2:

                    zuhe2();

                    break;

                case Hero_Attack.zuhe3:

                    zuhe3();

                    break;

                case Hero_Attack.dazhao1_2:

                    dazhao1_2();
                    break;

                case Hero_Attack.yun:

                    yun();

                    break;

                case Hero_Attack.yuancheng:

                    yuancheng();

                    break;

                case Hero_Attack.fangyu:

                    fangyu();

                    break;

                case Hero_Attack.paqiang1:

                    paqiang1();

                    break;

                case Hero_Attack.paqiang2:

                    paqiang2();

                    break;

                case Hero_Attack.tiaoyue:

                    tiaoyue();

                    break;

                case Hero_Attack.fangfan:

                    fangfan();

                    break;

                case Hero_Attack.duoshan_you:

                    duoshan_you();

                    break;

                case Hero_Attack.duoshan_zuo:

                    duoshan_zuo();

                    break;

                case Hero_Attack.houkongfan:

                    houkongfan();

                    break;

                case Hero_Attack.qiankongfan:

                    qiankongfan();

                    break;
                case Hero_Attack.qiehuan:

                    qiehuan();

                    break;

            }
        }







    }
    //------------------普通攻击------------------------
    //0、守招
    void shouzhao()
    {

        // CrossFade is called every step; on a clip already playing it only keeps fading it in and
        // does not rewind, so the time checks below see the clip advance from step to step.
        gameObject.GetComponent<Animation>().CrossFade("daijiguodu", 0.2f);//通取参数放动画
        if (gameObject.GetComponent<Animation>()["daijiguodu"].time < 0.4f)
        {
            
        }
        if (gameObject.GetComponent<Animation>()["daijiguodu"].time < 0.2f)
        {
            // Speed is a base rate times FlAnimation.bingdongtime and zhuangtai.shijianzanting.
            // With both factors at 1 this clip runs at 1.25 for its first 0.2 s, then at 1.35. If
            // either factor is 0, clip time stops, and so does every time-based step below.
            gameObject.GetComponent<Animation>()["daijiguodu"].speed = 1.25f *gameObject.GetComponent<FlAnimation>().bingdongtime*zhuangtai.shijianzanting;//放动画调节速度
        }
        else
        {
            gameObject.GetComponent<Animation>()["daijiguodu"].speed = 1.35f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度
        }
        gameObject.GetComponent<FlAnimation>().movez = 0;
        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;

        // The end test fires the margin plus fps.ccyanchi before the clip's length. For example, a
        // 2 s clip with ccyanchi 0 returns to idle once time passes 1.65.
        if (gameObject.GetComponent<Animation>()["daijiguodu"].time > gameObject.GetComponent<Animation>()["daijiguodu"].length - 0.35f - fps.ccyanchi)//动画完成时
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;//设置人物为待机状态
        }
      
        
        // These run on every step after the end test, so in this move the hit box is enabled with
        // its center at zero throughout.
        wuqi.GetComponent<BoxCollider>().enabled = true;
        wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
    }

//1、第一刀攻击
    void attack1_1()
    {

        gameObject.GetComponent<Animation>().CrossFade("putonggongji1", 0.2f);//通取参数放动画
        if (gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.2f)
        {
            // zhuan is called only while the clip is under 0.2 s in, so it acts during the wind-up
            // and not during the swing.
            gameObject.GetComponent<FlAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.16f)
        {
            // Speed 0.4 for the first 0.16 clip seconds stretches them to 0.4 real seconds at unit
            // factors. The rest of the clip then plays at the normal rate.
            gameObject.GetComponent<Animation>()["putonggongji1"].speed = 0.4f * gameObject.GetComponent<FlAnimation>().bingdongtime*zhuangtai.shijianzanting;//放动画调节速度
        }
        else
        {
            gameObject.GetComponent<Animation>()["putonggongji1"].speed = 1f * gameObject.GetComponent<FlAnimation>().bingdongtime*zhuangtai.shijianzanting;//放动画调节速度
        }
        if (gameObject.GetComponent<Animation>()["putonggongji1"].time > 0.15f && gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.35f)
        {
            // Forward step only between 0.15 and 0.35 of clip time: 3.5 × 1.2 = 4.2 units per
            // second, which is about 0.084 per 0.02 s step. Outside that span movez is zeroed so
            // no earlier value carries over.
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 3.5f * 1.2f;
        }
        else
        {
            gameObject.GetComponent<FlAnimation>().movez = 0;
        }
        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        // The handover comes 0.85 s plus fps.ccyanchi before the end, so attack1_2 starts while
        // this clip's tail would still be playing. putonggongji2 is rewound to 0 so the second
        // strike starts from its beginning even if an earlier combo left it part-way through.
        if (gameObject.GetComponent<Animation>()["putonggongji1"].time > gameObject.GetComponent<Animation>()["putonggongji1"].length - 0.85f - fps.ccyanchi)//动画完成时
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.attack1_2;
            gameObject.GetComponent<Animation>()["putonggongji2"].time = 0;
        }
        // Hit window from 0.3 to 0.45 with a (1, 1.3, 0.65) box. Outside it the box is disabled
        // and returned to the (1.8, 1, 1) shape that the moves restore.
        if (gameObject.GetComponent<Animation>()["putonggongji1"].time > 0.3f && gameObject.GetComponent<Animation>()["putonggongji1"].time < 0.45f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1f, 1.3f, 0.65f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }
//2、第二刀攻击
    void attack1_2()
    {
        gameObject.GetComponent<Animation>().CrossFade("putonggongji2", 0.2f);//通取参数放动画
        if (gameObject.GetComponent<Animation>()["putonggongji2"].time < 0.3f)
        {
            // Calls zhuan for the first 0.3 s of the clip, a longer span than in attack1_1.
            gameObject.GetComponent<FlAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["putonggongji2"].time < 0.1f)
        {
            // Both branches give base speed 1, so this clip runs at the scaled normal rate
            // throughout.
            gameObject.GetComponent<Animation>()["putonggongji2"].speed = 1f * gameObject.GetComponent<FlAnimation>().bingdongtime*zhuangtai.shijianzanting;//放动画调节速度
        }
        else
        {
            gameObject.GetComponent<Animation>()["putonggongji2"].speed = 1f * gameObject.GetComponent<FlAnimation>().bingdongtime*zhuangtai.shijianzanting;//放动画调节速度
        }
        // Two forward phases: 6 per second from 0.05 to 0.6, then a slow 1 per second drift from
        // 0.66 to 1.1. Between them, and after, movez is 0.
        if (gameObject.GetComponent<Animation>()["putonggongji2"].time > 0.05f && gameObject.GetComponent<Animation>()["putonggongji2"].time < 0.6f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 5 * 1.2f;
        }
        else if (gameObject.GetComponent<Animation>()["putonggongji2"].time > 0.66f && gameObject.GetComponent<Animation>()["putonggongji2"].time < 1.1f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 1;
        }
        else
        {
            gameObject.GetComponent<FlAnimation>().movez = 0;
        }
        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        // Hands over to attack1_3 0.65 s plus fps.ccyanchi before the clip's length.
        if (gameObject.GetComponent<Animation>()["putonggongji2"].time > gameObject.GetComponent<Animation>()["putonggongji2"].length - 0.65f - fps.ccyanchi)//动画完成时
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.attack1_3;
        }

        // Hit window from 0.36 to 0.53 with a (1.15, 1.6, 1.3) box.
        if (gameObject.GetComponent<Animation>()["putonggongji2"].time > 0.36f && gameObject.GetComponent<Animation>()["putonggongji2"].time < 0.53f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.15f, 1.6f, 1.3f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

//3、第三刀攻击 
    void attack1_3()
    {
        gameObject.GetComponent<Animation>().CrossFade("putonggongji3", 0.2f);//通取参数放动画
        if (gameObject.GetComponent<Animation>()["putonggongji3"].time < 0.3f)
        {
            gameObject.GetComponent<FlAnimation>().zhuan();
        }
        // Base speed is a flat 1 for the whole clip, with no slow wind-up.
        gameObject.GetComponent<Animation>()["putonggongji3"].speed = 1f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度
        // Three movement phases: a lunge at 6 per second from 0.15 to 0.35, a drift at 0.5 from
        // 0.5 to 0.85, and a step back at 1 per second from 1.4 to 1.9. The step back plays only
        // if the clip gets that far before the end test switches state.
        if (gameObject.GetComponent<Animation>()["putonggongji3"].time > 0.15f && gameObject.GetComponent<Animation>()["putonggongji3"].time < 0.35f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 6;
        }
        else if (gameObject.GetComponent<Animation>()["putonggongji3"].time > 0.5f && gameObject.GetComponent<Animation>()["putonggongji3"].time < 0.85f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 0.5f;
        }
        else if (gameObject.GetComponent<Animation>()["putonggongji3"].time > 1.4f && gameObject.GetComponent<Animation>()["putonggongji3"].time < 1.9f)
        {
            gameObject.GetComponent<FlAnimation>().movez = -Time.deltaTime * 1f;
        }
        else
        {
            gameObject.GetComponent<FlAnimation>().movez = 0;
        }
        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["putonggongji3"].time > gameObject.GetComponent<Animation>()["putonggongji3"].length - 0.88f - fps.ccyanchi)//动画完成时
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;

            // zhongpd picks the branch. When true, zhongji1 is pre-set to 0.1 so attackzhong1
            // starts just past its first tenth of a second.
            if (!zhongpd)
            {
                state = Hero_Attack.attack1_4;
            }
            else
            {

                state = Hero_Attack.attackzhong1;
                gameObject.GetComponent<Animation>()["zhongji1"].time = 0.1f;
            }
        }

        // Hit window from 0.14 to 0.3 with a (1.4, 1.8, 1.35) box, early in the clip during the
        // fast lunge.
        if (gameObject.GetComponent<Animation>()["putonggongji3"].time > 0.14f && gameObject.GetComponent<Animation>()["putonggongji3"].time < 0.3f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.4f, 1.8f, 1.35f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }

    }
//4、第四刀攻击
    void attack1_4()
    {
        gameObject.GetComponent<Animation>().CrossFade("putonggongji4", 0.2f);//通取参数放动画
        if (gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.3f)
        {
            gameObject.GetComponent<FlAnimation>().zhuan();
        }
        // Base speed 0.9, so at unit factors this clip plays about a tenth slower than authored.
        gameObject.GetComponent<Animation>()["putonggongji4"].speed = 0.9f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度
        // Forward at 7 × 1.2 = 8.4 per second from 0.3 to 0.7, then 2.5 per second until 0.85.
        if (gameObject.GetComponent<Animation>()["putonggongji4"].time > 0.3f && gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.7f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 7 * 1.2f;
        }
        else if (gameObject.GetComponent<Animation>()["putonggongji4"].time > 0.7f && gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.85f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 2.5f;
        }
        else
        {
            gameObject.GetComponent<FlAnimation>().movez = 0;
        }
        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        // The largest handover margin in the combo: 1 s plus fps.ccyanchi before the clip's
        // length.
        if (gameObject.GetComponent<Animation>()["putonggongji4"].time > gameObject.GetComponent<Animation>()["putonggongji4"].length - 1f - fps.ccyanchi)//动画完成时 
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.attack1_5;
        }

        // Three 0.12 s windows, at 0.3–0.42, 0.5–0.62 and 0.7–0.82, use a tall thin (1.6, 4, 0.5)
        // box. && binds tighter than ||, so each pair of comparisons forms one window.
        if (gameObject.GetComponent<Animation>()["putonggongji4"].time > 0.3f && gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.42f ||
            (gameObject.GetComponent<Animation>()["putonggongji4"].time > 0.5f && gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.62f) ||
            (gameObject.GetComponent<Animation>()["putonggongji4"].time > 0.7f && gameObject.GetComponent<Animation>()["putonggongji4"].time < 0.82f))
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.6f, 4, 0.5f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }
//5、第五刀攻击
    void attack1_5()
    {
        gameObject.GetComponent<Animation>().CrossFade("putonggongji5", 0.2f);//通取参数放动画
        if (gameObject.GetComponent<Animation>()["putonggongji5"].time < 0.3f)
        {
            gameObject.GetComponent<FlAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["putonggongji5"].time < 0.15f)
        {
            // A slow wind-up at 0.5 for the first 0.15 clip seconds, about 0.3 real seconds at
            // unit factors, then 1.1.
            gameObject.GetComponent<Animation>()["putonggongji5"].speed = 0.5f * gameObject.GetComponent<FlAnimation>().bingdongtime*zhuangtai.shijianzanting;//放动画调节速度
        }
        else
        {
            gameObject.GetComponent<Animation>()["putonggongji5"].speed = 1.1f * gameObject.GetComponent<FlAnimation>().bingdongtime*zhuangtai.shijianzanting;//放动画调节速度
        }
        if (gameObject.GetComponent<Animation>()["putonggongji5"].time > 0.1f && gameObject.GetComponent<Animation>()["putonggongji5"].time < 0.3f)
        {
            // A lunge of 8 × 1.6 = 12.8 per second from 0.1 to 0.3, the fastest of the five combo
            // steps. A small 1 per second drift follows from 0.75 to 0.9.
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 8 * 1.6f;
        }
        else if (gameObject.GetComponent<Animation>()["putonggongji5"].time > 0.75f && gameObject.GetComponent<Animation>()["putonggongji5"].time < 0.9f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 1;
        }
        else
        {
            gameObject.GetComponent<FlAnimation>().movez = 0;
        }
        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        // The last combo step sets FlAnimation to idle instead of writing another state, so state
        // stays attack1_5 until something sets it again.
        if (gameObject.GetComponent<Animation>()["putonggongji5"].time > gameObject.GetComponent<Animation>()["putonggongji5"].length - 0.3f - fps.ccyanchi)//动画完成时
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;//设置人物为待机状态
        }
        // Hit window from 0.2 to 0.35 with a wide, flat (2.4, 1, 1.6) box.
        if (gameObject.GetComponent<Animation>()["putonggongji5"].time > 0.2f && gameObject.GetComponent<Animation>()["putonggongji5"].time < 0.35f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.4f, 1f, 1.6f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }
//6、重击第一刀
    void attackzhong1()
    {
        // zhongji1 is shared with attackzhong2. This pass calls zhuan for 0.4 s and advances at 3
        // per second up to 0.35, then at 5 per second up to 0.55.
        gameObject.GetComponent<Animation>().CrossFade("zhongji1", 0.2f);//通取参数放动画
        if (gameObject.GetComponent<Animation>()["zhongji1"].time < 0.4f)
        {
            gameObject.GetComponent<FlAnimation>().zhuan();
        }
        gameObject.GetComponent<Animation>()["zhongji1"].speed = 1f * gameObject.GetComponent<FlAnimation>().bingdongtime*zhuangtai.shijianzanting;//放动画调节速度
        if (gameObject.GetComponent<Animation>()["zhongji1"].time > 0f && gameObject.GetComponent<Animation>()["zhongji1"].time < 0.35f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 3;
        }
        else if (gameObject.GetComponent<Animation>()["zhongji1"].time > 0.35f && gameObject.GetComponent<Animation>()["zhongji1"].time < 0.55f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 5;
        }
        else
        {
            gameObject.GetComponent<FlAnimation>().movez = 0;
        }
        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        // At length minus 0.68 minus fps.ccyanchi, the same clip is rewound to 0.1 and state
        // becomes attackzhong2, so the strike replays from one clip.
        if (gameObject.GetComponent<Animation>()["zhongji1"].time > gameObject.GetComponent<Animation>()["zhongji1"].length - 0.68f - fps.ccyanchi)//动画完成时
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            state = Hero_Attack.attackzhong2;
            gameObject.GetComponent<Animation>()["zhongji1"].time = 0.1f;
        }
        // Hit window from 0.41 to 0.56 with a broad (3.402, 1.3, 3.402) box.
        if (gameObject.GetComponent<Animation>()["zhongji1"].time > 0.41f && gameObject.GetComponent<Animation>()["zhongji1"].time < 0.56f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.402f, 1.3f, 3.402f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }
//7、重击第二刀
    void attackzhong2()
    {
        // Same turning, speed, movement and hit window as attackzhong1; only the end test and its
        // result differ.
        gameObject.GetComponent<Animation>().CrossFade("zhongji1", 0.2f);//通取参数放动画
        if (gameObject.GetComponent<Animation>()["zhongji1"].time < 0.4f)
        {
            gameObject.GetComponent<FlAnimation>().zhuan();
        }
        gameObject.GetComponent<Animation>()["zhongji1"].speed = 1f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度
        if (gameObject.GetComponent<Animation>()["zhongji1"].time > 0f && gameObject.GetComponent<Animation>()["zhongji1"].time < 0.35f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 3;
        }
        else if (gameObject.GetComponent<Animation>()["zhongji1"].time > 0.35f && gameObject.GetComponent<Animation>()["zhongji1"].time < 0.55f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 5;
        }
        else
        {
            gameObject.GetComponent<FlAnimation>().movez = 0;
        }
        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        // Ends only 0.1 s plus fps.ccyanchi before the clip's length and returns to idle, so this
        // second pass plays almost the whole clip.
        if (gameObject.GetComponent<Animation>()["zhongji1"].time > gameObject.GetComponent<Animation>()["zhongji1"].length - 0.1f - fps.ccyanchi)//动画完成时
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;//设置人物为待机状态
        }
        if (gameObject.GetComponent<Animation>()["zhongji1"].time > 0.41f && gameObject.GetComponent<Animation>()["zhongji1"].time < 0.56f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(3.402f, 1.3f, 3.402f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }


    //8、蓄力
    void xuli()
    {

        // Charge wind-up: it stands still, leaves the hit box alone and never calls zhuan, and
        // plays xuli_fangli at base speed 0.75.
        gameObject.GetComponent<Animation>().CrossFade("xuli_fangli", 0.2f);//通取参数放动画
        gameObject.GetComponent<Animation>()["xuli_fangli"].speed = 0.75f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度

        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        gameObject.GetComponent<FlAnimation>().movez = 0;
        // At the end, zhongjie_beihou is pre-set to 0.58 for xuligongji, and xuligongji_duan is
        // cleared so the flurry plays uncut. fangfan reaches the same state at 0.62 with the flag
        // set.
        if (gameObject.GetComponent<Animation>()["xuli_fangli"].time > gameObject.GetComponent<Animation>()["xuli_fangli"].length - 0.1f - fps.ccyanchi)//动画完成时
        {
            state = Hero_Attack.xuligongji;
            gameObject.GetComponent<Animation>()["zhongjie_beihou"].time = 0.58f;
            xuligongji_duan = false;
        }
    }

    //8、蓄力(引击)
    void xuli_yinji()
    {

        // Same charge clip as xuli, at speed 0.7 with a 0.15 end margin. It leads into
        // xuligongji_yinji with zhongjie_beihou pre-set to 0.53, and xuligongji_yinji returns here
        // while yinjinum is positive.
        gameObject.GetComponent<Animation>().CrossFade("xuli_fangli", 0.2f);//通取参数放动画
        gameObject.GetComponent<Animation>()["xuli_fangli"].speed = 0.7f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度

        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        gameObject.GetComponent<FlAnimation>().movez = 0;
        if (gameObject.GetComponent<Animation>()["xuli_fangli"].time > gameObject.GetComponent<Animation>()["xuli_fangli"].length - 0.15f - fps.ccyanchi)//动画完成时
        {
            state = Hero_Attack.xuligongji_yinji;
            gameObject.GetComponent<Animation>()["zhongjie_beihou"].time = 0.53f;
        }
    }

    //9、蓄力攻击
    void xuligongji()
    {
        gameObject.GetComponent<Animation>().CrossFade("zhongjie_beihou", 0.2f);//通取参数放动画
        if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.6f)
        {
            // Calls zhuan up to 1.6 s, which covers most of the flurry.
            gameObject.GetComponent<FlAnimation>().zhuan();
        }
        gameObject.GetComponent<Animation>()["zhongjie_beihou"].speed = 0.8f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度
        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;

        // Runs before the movement and hit tests so they see the jumped time in the same step.
        // With the flag set, the first step past 1.1 lands at 1.7, so of the seven hit windows
        // only 0.8–0.9, 0.95–1.05 and 1.7–1.8 can fire.
        if (xuligongji_duan)
        {
            if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1.1f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.7f)
            {
                gameObject.GetComponent<Animation>()["zhongjie_beihou"].time = 1.7f;
            }

        }

        // Dashes at 16 per second through 0.8–1.6, then at 8 per second up to 1.8.
        if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 0.8f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.6f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 16;
        }
        else if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1.6f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.8f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 8;
        }
        else
        {
            gameObject.GetComponent<FlAnimation>().movez = 0;
        }


        // Returns to idle 0.1 s plus fps.ccyanchi before the clip's length; state itself stays
        // xuligongji.
        if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > gameObject.GetComponent<Animation>()["zhongjie_beihou"].length - 0.1f - fps.ccyanchi)//动画完成时
        {
            gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;//设置人物为待机状态
        }

        // Seven 0.1 s windows every 0.15 s from 0.8 to 1.8, each enabling a small (0.816, 1.36,
        // 1.02) box.
        if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 0.8f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 0.9f ||
            gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 0.95f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.05f ||
            gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1.1f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.2f ||
            gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1.25f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.35f ||
            gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1.4f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.5f ||
            gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1.55f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.65f ||
            gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1.7f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.8f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.816f, 1.36f, 1.02f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }

    }

    //10、蓄力攻击(引击)
    void xuligongji_yinji()
    {



        gameObject.GetComponent<Animation>().CrossFade("zhongjie_beihou", 0.2f);//通取参数放动画

        // Inside 0.8–1.8 the facing call alternates: zhuan during 0.8–0.9, 1.1–1.2 and 1.35–1.4,
        // and zhuan_yinji for the rest of that span. Outside the span neither is called.
        if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 0.8f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.8f)
        {
            if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 0.8f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 0.9f ||
            gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1.1f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.2f ||
            gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1.35f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.4f)
                gameObject.GetComponent<FlAnimation>().zhuan();
            else
                gameObject.GetComponent<FlAnimation>().zhuan_yinji();
        }
        if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 0.8f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.7f)
        {
            // Slowed to 0.38 between 0.8 and 1.7, so at unit factors that 0.9 s of clip lasts
            // about 2.4 real seconds. movez runs at 22 per second over the same span, so the
            // slowed part covers the most ground.
            gameObject.GetComponent<Animation>()["zhongjie_beihou"].speed = 0.38f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度

        }
        else
        {
            gameObject.GetComponent<Animation>()["zhongjie_beihou"].speed = 0.8f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度
        }
        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 0.8f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.7f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 22;
        }
        else if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1.7f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.8f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 8;
        }
        else
        {
            gameObject.GetComponent<FlAnimation>().movez = 0;
        }

        if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > gameObject.GetComponent<Animation>()["zhongjie_beihou"].length - 0.15f - fps.ccyanchi)//动画完成时
        {
            // yinjinum decides between another round and idle. Starting from qiehuan's 2, the ends
            // go 2 to 1 (loop), 1 to 0 (loop), then idle, three rounds in all.
            if (yinjinum <= 0)
            {
                gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;//设置人物为待机状态
            }
            else
            {
                yinjinum--;
                state = Hero_Attack.xuli_yinji;

            }
        }

        // Ten 0.05 s windows every 0.1 s from 0.8 to 1.75, using a box taller than xuligongji's
        // (1.76 against 1.36).
        if (gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 0.8f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 0.85f ||
          gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 0.9f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 0.95f ||
          gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.05f ||
          gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1.1f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.15f ||
          gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1.2f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.25f ||
          gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1.3f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.35f ||
          gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1.4f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.45f ||
          gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1.5f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.55f ||
          gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1.6f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.65f ||
          gameObject.GetComponent<Animation>()["zhongjie_beihou"].time > 1.7f && gameObject.GetComponent<Animation>()["zhongjie_beihou"].time < 1.75f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(0.816f, 1.76f, 1.02f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    //11、蓄力2  前突击 追击
    void zuhe2()
    {
        gameObject.GetComponent<Animation>().CrossFade("zhongjie_qian1", 0.2f);//通取参数放动画
        // zhuan is called for most of the clip, up to 3.2 s. The first 0.18 s crawl at speed 0.25,
        // which takes 0.72 real seconds at unit factors.
        if (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 3.2f)
        {
            gameObject.GetComponent<FlAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 0.18f)
        {
            gameObject.GetComponent<Animation>()["zhongjie_qian1"].speed = 0.25f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度
        }
        else
        {
            gameObject.GetComponent<Animation>()["zhongjie_qian1"].speed = 1 * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度
        }
        if (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 0.2f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 3.2f)
        {
            // Steady forward motion at 6.6 per second from 0.2 to 3.2, matching the span in which
            // zhuan is called.
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 6.6f;
        }
        else
        {
            gameObject.GetComponent<FlAnimation>().movez = 0;
        }
        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > gameObject.GetComponent<Animation>()["zhongjie_qian1"].length - 0.2f - fps.ccyanchi)//动画完成时
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;//设置人物为待机状态
        }



        // Eleven short windows between 0.3 and 2.9, then a final window from 3.43 to 3.6.
        if (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 0.3f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 0.5f ||
         gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 0.6f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 0.8f ||
         gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 0.9f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 1.1f ||
         gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 1.2f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 1.4f ||
         gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 1.5f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 1.7f ||
         gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 1.8f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.0f ||
         gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.0f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.1f ||
         gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.2f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.3f ||
         gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.4f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.5f ||
         gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.6f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.7f ||
         gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 2.8f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 2.9f ||
         gameObject.GetComponent<Animation>()["zhongjie_qian1"].time > 3.43f && gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 3.6f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;

            // Picks the box: the thin (1.92, 4, 0.6) box for every window before 3.43, and a much
            // larger (3, 8, 5) box for the final window.
            if (gameObject.GetComponent<Animation>()["zhongjie_qian1"].time < 3.43f)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(1.92f, 4, 0.6f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(3, 8, 5);
            }
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }


    }


    //12、蓄力3  前突击 追击
    void zuhe3()
    {
        gameObject.GetComponent<Animation>().CrossFade("zuhe3", 0.2f);//通取参数放动画
        if (gameObject.GetComponent<Animation>()["zuhe3"].time < 0.4f)
        {
            // Calls zhuan for the first 0.4 s, before the lunge ends.
            gameObject.GetComponent<FlAnimation>().zhuan();
        }

        gameObject.GetComponent<Animation>()["zuhe3"].speed = 1f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度

        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["zuhe3"].time > 0.2f && gameObject.GetComponent<Animation>()["zuhe3"].time < 0.7f)
        {
            // A lunge of 5.8 × 1.6 ≈ 9.3 per second from 0.2 to 0.7, then a 0.4 per second drift
            // from 1.33 to 1.8.
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 5.8f * 1.6f;
        }
        else if (gameObject.GetComponent<Animation>()["zuhe3"].time > 1.33f && gameObject.GetComponent<Animation>()["zuhe3"].time < 1.8f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 0.4f;
        }
        else
        {
            gameObject.GetComponent<FlAnimation>().movez = 0;

        }
        // Chains into dazhao1_2. zhouyindiehai1 is moved forward to 1.3 only if it is behind that
        // point, which skips its opening 0.35–0.55 hit window, and zuhe3pd makes dazhao1_2 also
        // skip 1.85–3.9.
        if (gameObject.GetComponent<Animation>()["zuhe3"].time > gameObject.GetComponent<Animation>()["zuhe3"].length - 0.5f - fps.ccyanchi)//动画完成时
        {
            state = Hero_Attack.dazhao1_2;
            if (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 1.3f)
            {
                gameObject.GetComponent<Animation>()["zhouyindiehai1"].time = 1.3f;
            }
            zuhe3pd = true;
        }

        // Single hit window from 0.72 to 0.85 with a (2.8, 2.5, 3.12) box, just after the lunge.
        if (gameObject.GetComponent<Animation>()["zuhe3"].time > 0.72f && gameObject.GetComponent<Animation>()["zuhe3"].time < 0.85f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(2.8f, 2.5f, 3.12f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }



    //13、击破标记
    void dazhao1_2()
    {
        gameObject.GetComponent<Animation>().CrossFade("zhouyindiehai1", 0.2f);//通取参数放动画
        if (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 4f)
        {
            // Calls zhuan for the first 4 s of the clip.
            gameObject.GetComponent<FlAnimation>().zhuan();
        }
        // Three speeds by clip time: 0.6 before 0.26, 1.05 from 0.26 to 1.7, and 1.25 after 1.7.
        if (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 1.7f)
        {
            gameObject.GetComponent<Animation>()["zhouyindiehai1"].speed = 1.25f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度
        }
        else if (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 0.26f)
        {
            gameObject.GetComponent<Animation>()["zhouyindiehai1"].speed = 0.6f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度
        }
        else
        {
            gameObject.GetComponent<Animation>()["zhouyindiehai1"].speed = 1.05f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度
        }
        // The character stays in place for the whole move; only the downward movey is applied.
        gameObject.GetComponent<FlAnimation>().movez = 0;
        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > gameObject.GetComponent<Animation>()["zhouyindiehai1"].length - 0.15f - fps.ccyanchi)//动画完成时
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;//设置人物为待机状态
        }
        // Placed after the end test and before the hit test. On the zuhe3 route, the first step
        // past 1.85 jumps to 3.9, so the 2.7–2.85 and 3.7–3.85 windows cannot fire and only
        // 1.7–1.85 and 4.2–4.35 remain.
        if (zuhe3pd)
        {
            if (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 1.85f && gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 3.9f)
            {
                gameObject.GetComponent<Animation>()["zhouyindiehai1"].time = 3.9f;
            }
        }


        // Five hit windows. The first uses a small (2.1, 1.8, 2.1) box and the later four a large
        // (5.5, 8, 7.5) one, as chosen by the inner test.
        if (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 0.35f && gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 0.55f ||
            gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 1.7f && gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 1.85f ||
            gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 2.7f && gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 2.85f ||
            gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 3.7f && gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 3.85f ||
            gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 4.2f && gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 4.35f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            if (gameObject.GetComponent<Animation>()["zhouyindiehai1"].time > 0.35f && gameObject.GetComponent<Animation>()["zhouyindiehai1"].time < 0.55f)
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(2.1f, 1.8f, 2.1f);
            }
            else
            {
                wuqi.GetComponent<BoxCollider>().size = new Vector3(5.5f, 8f, 7.5f);
            }
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }




    //14、眩晕攻击 
    void yun()
    {
        // Plays zhouyin_xueyong in place, calling zhuan for its first 0.2 s. It never enables the
        // hit box, and only disables it at the end before returning to idle.
        gameObject.GetComponent<Animation>().CrossFade("zhouyin_xueyong", 0.2f);//通取参数放动画
        if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time < 0.2f)
        {
            gameObject.GetComponent<FlAnimation>().zhuan();
        }
        gameObject.GetComponent<Animation>()["zhouyin_xueyong"].speed = 1f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度
        gameObject.GetComponent<FlAnimation>().movez = 0;
        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["zhouyin_xueyong"].time > gameObject.GetComponent<Animation>()["zhouyin_xueyong"].length - 0.15f - fps.ccyanchi)//动画完成时
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;
        }
    }


    //15、发射远程子弹
    void yuancheng()
    {
        // Plays zhouyin_gaosu in place, calling zhuan for the first 0.5 s. No hit box is enabled
        // in this move.
        gameObject.GetComponent<Animation>().CrossFade("zhouyin_gaosu", 0.2f);//通取参数放动画
        if (gameObject.GetComponent<Animation>()["zhouyin_gaosu"].time < 0.5f)
        {
            gameObject.GetComponent<FlAnimation>().zhuan();
        }
        gameObject.GetComponent<Animation>()["zhouyin_gaosu"].speed = 1f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度
        gameObject.GetComponent<FlAnimation>().movez = 0;
        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["zhouyin_gaosu"].time > gameObject.GetComponent<Animation>()["zhouyin_gaosu"].length - 0.15f - fps.ccyanchi)//动画完成时
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;

            // Once the replays run out, zhonglei 3 continues into yun and sets yunbig; any other
            // zhonglei returns to idle.
            if (yuanchengnum <= 0)
            {
                if (gameObject.GetComponent<FlCaozuo>().zhonglei == 3)
                {
                    state = Hero_Attack.yun;
                    yunbig = true;
                }
                else
                {
                    gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;
                }
            }
            else
            {
                // A replay rewinds to 0.2 rather than 0, skipping the opening but still landing
                // inside the zhuan span. From houkongfan's 2 the clip ends three times: 2 to 1, 1
                // to 0, then the final branch.
                yuanchengnum--;
                gameObject.GetComponent<Animation>()["zhouyin_gaosu"].time = 0.2f;
            }

        }
    }
    
    
    //16、防御状态
    void fangyu()
    {
        gameObject.GetComponent<Animation>().CrossFade("fangyu", 0.2f);//通取参数放动画
        // Guard: calls zhuan on every step without a time limit, holds position, and keeps the hit
        // box disabled at its default size throughout.
        gameObject.GetComponent<FlAnimation>().zhuan();
        gameObject.GetComponent<Animation>()["fangyu"].speed = 1f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度
        gameObject.GetComponent<FlAnimation>().movez = 0;
        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["fangyu"].time > gameObject.GetComponent<Animation>()["fangyu"].length - 0.1f - fps.ccyanchi)//动画完成时
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;//设置人物为待机状态
        }
        
        wuqi.GetComponent<BoxCollider>().enabled = false;
        wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
    }

    //17、蓄力2  跑强(击飞敌人缓慢靠近)
    void paqiang1()
    {
        gameObject.GetComponent<Animation>().CrossFade("paqiang", 0.2f);//通取参数放动画
        if (gameObject.GetComponent<Animation>()["paqiang"].time < 1.1f)
        {
            
        }
        // Rises at 2.5 per second with no forward motion. This method never sets the clip's speed,
        // so bingdongtime and shijianzanting do not affect it here.
        gameObject.GetComponent<FlAnimation>().movey = Time.deltaTime *2.5f;
        gameObject.GetComponent<FlAnimation>().movez = 0;


        if (gameObject.GetComponent<Animation>()["paqiang"].time > gameObject.GetComponent<Animation>()["paqiang"].length - 0.1f - fps.ccyanchi)//动画完成时
        { 
            // Each pass through the end bumps paqiangnum. Starting from 0, the clip is rewound
            // four times, and the fifth end sets FlCaozuo.kaichangover and moves on to paqiang2.
            paqiangnum ++;
            if (paqiangnum<5)
            {
                gameObject.GetComponent<Animation>()["paqiang"].time = 0;
            }
            else
            {
                gameObject.GetComponent<FlCaozuo>().kaichangover = true;
                state = Hero_Attack.paqiang2;
            }
        }
    }
    //18、蓄力3  跑强进去（靠近后状态1秒左右）
    void paqiang2()
    {
        gameObject.GetComponent<Animation>().CrossFade("pajinqu", 0.1f);//通取参数放动画
        // Speed is fixed at 1, not scaled by bingdongtime or shijianzanting, and the crossfade is
        // shorter at 0.1.
        gameObject.GetComponent<Animation>()["pajinqu"].speed = 1;//放动画调节速度
        if (gameObject.GetComponent<Animation>()["pajinqu"].time < 1.1f)
        {

        }
        // A scripted climb: a slow rise up to 0.5, a strong rise with forward motion up to 0.7,
        // tapering to 0.8.
        if (gameObject.GetComponent<Animation>()["pajinqu"].time >0 && gameObject.GetComponent<Animation>()["pajinqu"].time < 0.5f)
        {
            gameObject.GetComponent<FlAnimation>().movez = 0;
            gameObject.GetComponent<FlAnimation>().movey = Time.deltaTime *1f;
        }
         else if (gameObject.GetComponent<Animation>()["pajinqu"].time > 0.5f && gameObject.GetComponent<Animation>()["pajinqu"].time < 0.7f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime *10;
            gameObject.GetComponent<FlAnimation>().movey = Time.deltaTime*15f ;
        }
        else if (gameObject.GetComponent<Animation>()["pajinqu"].time > 0.7f && gameObject.GetComponent<Animation>()["pajinqu"].time < 0.8f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime*5;
            gameObject.GetComponent<FlAnimation>().movey = Time.deltaTime*8f ;
        }
        else if (!gameObject.GetComponent<CharacterController>().isGrounded)
        {
            // After 0.8, it falls at 15 per second with slight forward motion while
            // CharacterController.isGrounded, which reflects the controller's last Move, is false.
            // Once grounded it stands still.
            gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime *15f;
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime *3;
        }
        else 
       {
            
            gameObject.GetComponent<FlAnimation>().movey = 0;
            gameObject.GetComponent<FlAnimation>().movez = 0;
        }
        
        
        
        


        if (gameObject.GetComponent<Animation>()["pajinqu"].time > gameObject.GetComponent<Animation>()["pajinqu"].length - 0.1f - fps.ccyanchi)//动画完成时
        {
            // Sets FlCaozuo.kaichangover again, as paqiang1 did, then returns to idle.
            gameObject.GetComponent<FlCaozuo>().kaichangover = true;
            gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;//设置人物为待机状态
        }
    }

    //19、蓄力3  跳跃
    void tiaoyue()
    {
       

        gameObject.GetComponent<Animation>().CrossFade("tiaoyue", 0.2f);//通取参数放动画
		
        if (gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            // Speed 0.1 for the first 0.1 s of clip holds that opening for about 1 real second.
            // Speed here is not scaled by bingdongtime or shijianzanting.
            gameObject.GetComponent<Animation>()["tiaoyue"].speed = 0.1f;//放动画调节速度
        }
        else
        {
            gameObject.GetComponent<Animation>()["tiaoyue"].speed = 1;//放动画调节速度
        }
        
        // A hand-tuned arc in 0.1 s slices. Up to 0.5 it moves forward at 12 down to 4 per second
        // while rising at 8 down to 2. It then descends at 6, then 12 per second until 0.7, and
        // after that falls at 32 per second until grounded.
        if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0 && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.1f)
        {
            gameObject.GetComponent<FlAnimation>().movez = 0;
            gameObject.GetComponent<FlAnimation>().movey = 0;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.1f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.2f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 12;
            gameObject.GetComponent<FlAnimation>().movey = Time.deltaTime * 8f;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.2f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.3f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 8;
            gameObject.GetComponent<FlAnimation>().movey = Time.deltaTime * 6f;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.3f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.4f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 6;
            gameObject.GetComponent<FlAnimation>().movey = Time.deltaTime * 3f;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.4f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.5f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 4;
            gameObject.GetComponent<FlAnimation>().movey = Time.deltaTime * 2f;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.5f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.6f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 4;
            gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 6f;
        }
        else if (gameObject.GetComponent<Animation>()["tiaoyue"].time > 0.6f && gameObject.GetComponent<Animation>()["tiaoyue"].time < 0.7f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 4 ;
            gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 12f;
        }
        else if (!gameObject.GetComponent<CharacterController>().isGrounded)
        {
            gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 32f;
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 2;
        }
        else
        {
            gameObject.GetComponent<FlAnimation>().movey = 0;
            gameObject.GetComponent<FlAnimation>().movez = 0;
        }
        
        
        
        
        
        

        if (gameObject.GetComponent<Animation>()["tiaoyue"].time > gameObject.GetComponent<Animation>()["tiaoyue"].length - 0.1f - fps.ccyanchi)//动画完成时
        {
            // Like paqiang2, the end sets FlCaozuo.kaichangover before returning to idle.
            gameObject.GetComponent<FlCaozuo>().kaichangover = true;
            gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;//设置人物为待机状态
        }
    }




    //20、防反状态
    void fangfan()
    {
        gameObject.GetComponent<Animation>().CrossFade("zhengtuo", 0.2f);//通取参数放动画
        if (gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.35f)
        {
            // Calls zhuan for the first 0.35 s, plays at base speed 1.1, and stands still
            // throughout.
            gameObject.GetComponent<FlAnimation>().zhuan();
        }
        gameObject.GetComponent<Animation>()["zhengtuo"].speed = 1.1f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度
        gameObject.GetComponent<FlAnimation>().movez = 0;
        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["zhengtuo"].time > gameObject.GetComponent<Animation>()["zhengtuo"].length - 0.22f - fps.ccyanchi)//动画完成时
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // Chains into the shortened flurry: xuligongji starts at 0.62 with xuligongji_duan
            // set, so after its 1.1–1.7 skip only three of its hit windows remain.
            state = Hero_Attack.xuligongji;
            gameObject.GetComponent<Animation>()["zhongjie_beihou"].time = 0.62f;

            xuligongji_duan = true;
        }
        // One hit window from 0.43 to 0.6 with a large (4, 5, 3.8) box.
        if (gameObject.GetComponent<Animation>()["zhengtuo"].time > 0.43f && gameObject.GetComponent<Animation>()["zhengtuo"].time < 0.6f)
        {
            wuqi.GetComponent<BoxCollider>().enabled = true;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(4, 5, 3.8f);
            wuqi.GetComponent<BoxCollider>().center = new Vector3(0, 0, 0);
        }
        else
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            wuqi.GetComponent<BoxCollider>().size = new Vector3(1.8f, 1f, 1f);
        }
    }

    //21、闪避攻击朝左
    void duoshan_zuo()
    {
        gameObject.GetComponent<Animation>().CrossFade("duoshan", 0.2f);//通取参数放动画
        if (gameObject.GetComponent<Animation>()["duoshan"].time < 0.3f)
        {
            // Left dodge calls zhuan_zuo for the first 0.3 s. FixedUpdate leaves movex untouched
            // in this state.
            gameObject.GetComponent<FlAnimation>().zhuan_zuo();
        }
        gameObject.GetComponent<Animation>()["duoshan"].speed = 1.1f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度 

        if (gameObject.GetComponent<Animation>()["duoshan"].time > 0 && gameObject.GetComponent<Animation>()["duoshan"].time < 0.7f)
        {
            // movez is also multiplied by zhuangtai.shijianzanting, on top of the same factor in
            // the clip speed: 10 per second between 0 and 0.7.
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 10 * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<FlAnimation>().movez = 0;
        }
        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["duoshan"].time > gameObject.GetComponent<Animation>()["duoshan"].length - 0.33f - fps.ccyanchi)//动画完成时
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // At the end, zhonglei 2 or 3 chains into zuhe3; for any other value this method
            // leaves state unchanged.
            if (gameObject.GetComponent<FlCaozuo>().zhonglei == 2)
            {
                state = Hero_Attack.zuhe3;
            }
            else if (gameObject.GetComponent<FlCaozuo>().zhonglei == 3)
            {
                state = Hero_Attack.zuhe3;
            }
        }
    }
    //闪避攻击朝右
    void duoshan_you()
    {
        gameObject.GetComponent<Animation>().CrossFade("duoshan", 0.2f);//通取参数放动画
        if (gameObject.GetComponent<Animation>()["duoshan"].time < 0.3f)
        {
            // Right-hand twin of duoshan_zuo, turning with zhuan_you; the two differ only in what
            // follows the end.
            gameObject.GetComponent<FlAnimation>().zhuan_you();
        }
        gameObject.GetComponent<Animation>()["duoshan"].speed = 1.1f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度 

        if (gameObject.GetComponent<Animation>()["duoshan"].time > 0 && gameObject.GetComponent<Animation>()["duoshan"].time < 0.7f)
        {
            gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 10 * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<FlAnimation>().movez = 0;
        }
        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["duoshan"].time > gameObject.GetComponent<Animation>()["duoshan"].length - 0.33f - fps.ccyanchi)//动画完成时
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // zhonglei 2 or 3 chains into dazhao1_2 with zuhe3pd cleared, so that move runs
            // without its 1.85–3.9 skip.
            if (gameObject.GetComponent<FlCaozuo>().zhonglei == 2)
            {
                state = Hero_Attack.dazhao1_2;
                zuhe3pd = false;

            }
            else if (gameObject.GetComponent<FlCaozuo>().zhonglei == 3)
            {
                state = Hero_Attack.dazhao1_2;
                zuhe3pd = false;

            }
        }
    }


    //22、后空翻
    void houkongfan()
    {
        
        gameObject.GetComponent<Animation>().CrossFade("duoshan", 0.2f);//通取参数放动画
        if (gameObject.GetComponent<Animation>()["duoshan"].time < 0.3f)
        {
            // For the first 0.3 s it faces FlAnimation.target through Lookat_Target instead of
            // calling zhuan.
            Lookat_Target();
        }
        gameObject.GetComponent<Animation>()["duoshan"].speed = 1.1f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度 

        if (gameObject.GetComponent<Animation>()["duoshan"].time > 0 && gameObject.GetComponent<Animation>()["duoshan"].time < 0.7f)
        {
            // Negative movez moves backward at 12 per second, times shijianzanting, between 0 and
            // 0.7.
            gameObject.GetComponent<FlAnimation>().movez = -Time.deltaTime * 12 * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<FlAnimation>().movez = 0;
        }
        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["duoshan"].time > gameObject.GetComponent<Animation>()["duoshan"].length - 0.3f - fps.ccyanchi)//动画完成时
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // zhonglei picks the follow-up. 1 plays yuancheng once (count 0), 2 and 3 play it
            // three times (count 2), and any other value returns to idle.
            if (gameObject.GetComponent<FlCaozuo>().zhonglei == 1)
            {
                state = Hero_Attack.yuancheng;
                yuanchengnum = 0;
            }
            else if (gameObject.GetComponent<FlCaozuo>().zhonglei == 2)
            {
                state = Hero_Attack.yuancheng;
                yuanchengnum = 2;
            }
            else if (gameObject.GetComponent<FlCaozuo>().zhonglei == 3)
            {
                state = Hero_Attack.yuancheng;
                yuanchengnum = 2;
            }
            else
            {
                gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;//设置人物为待机状态
            }
        }
    }
    //23、前空翻
    void qiankongfan()
    {
        gameObject.GetComponent<Animation>().CrossFade("duoshan", 0.2f);//通取参数放动画
        if (gameObject.GetComponent<Animation>()["duoshan"].time < 0.7f)
        {
            // Keeps facing FlAnimation.target until 0.7, which covers the whole movement span.
            Lookat_Target();
        }
        gameObject.GetComponent<Animation>()["duoshan"].speed = 1.1f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度
        if (gameObject.GetComponent<Animation>()["duoshan"].time > 0.15f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.7f)
        {
            // The squared distance avoids a square root: under 4 means closer than 2 units to
            // FlCaozuo.target, so the flip slows to 12 instead of 30 per second. For example, 1.5
            // units away gives 2.25, which takes the slow rate. FlCaozuo.target must be set, since
            // its position is read here.
            if (Vector3.SqrMagnitude(gameObject.transform.position - gameObject.GetComponent<FlCaozuo>().target.position) < 4f)
            {
                gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 12 * zhuangtai.shijianzanting;
            }
            else
            {
                gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 30 * zhuangtai.shijianzanting;
            }

        }
        else
        {
            gameObject.GetComponent<FlAnimation>().movez = 0;
        }
        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["duoshan"].time > gameObject.GetComponent<Animation>()["duoshan"].length - 0.33f - fps.ccyanchi)//动画完成时
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;
        }
    }

    //1125、切换瞬间
    void qiehuan()
    {
        if(qiehuanpos == null)
        {
            // With this assignment, the look and distance steps below read a position even when no
            // qiehuanpos was given; they then use this object's own position.
            qiehuanpos = gameObject;
        }
        gameObject.GetComponent<Animation>().CrossFade("duoshan", 0.2f);//通取参数放动画
        if (gameObject.GetComponent<Animation>()["duoshan"].time < 0.2f)
        {
            // For the first 0.2 s it faces qiehuanpos, and the next line keeps only the yaw so the
            // body stays upright.
            gameObject.transform.LookAt(qiehuanpos.transform.position);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
        }


        if (gameObject.GetComponent<Animation>()["duoshan"].time > 0.7f)
        {
            // After 0.7 the facing switches to FlAnimation.target.
            Lookat_Target();
        }
        gameObject.GetComponent<Animation>()["duoshan"].speed = 1.1f * gameObject.GetComponent<FlAnimation>().bingdongtime * zhuangtai.shijianzanting;//放动画调节速度
        if (gameObject.GetComponent<Animation>()["duoshan"].time > 0.15f && gameObject.GetComponent<Animation>()["duoshan"].time < 0.7f)
        {
            // A squared distance under 9, meaning closer than 3 units, gives 12 per second;
            // otherwise 48. For example, 5 units away gives 25, so the fast rate applies.
            if (Vector3.SqrMagnitude(gameObject.transform.position - qiehuanpos.transform.position) < 9f)
            {
                gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 12 * zhuangtai.shijianzanting;
            }
            else
            {
                gameObject.GetComponent<FlAnimation>().movez = Time.deltaTime * 48 * zhuangtai.shijianzanting;
            }

        }
        else
        {
            gameObject.GetComponent<FlAnimation>().movez = 0;
        }
        gameObject.GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["duoshan"].time > gameObject.GetComponent<Animation>()["duoshan"].length - 0.2f - fps.ccyanchi)//动画完成时
        {
            wuqi.GetComponent<BoxCollider>().enabled = false;
            // Ends by entering the yinji loop: xuli_yinji with yinjinum 2, which gives three
            // xuligongji_yinji rounds before idle.
            state = Hero_Attack.xuli_yinji;
            yinjinum = 2;
        }
    }











    //  锁定目标
    void Lookat_Target()
    {
        // Faces FlAnimation.target. The next line zeroes the x and z euler angles so only yaw
        // remains, and a target above or below does not tilt the body.
        gameObject.transform.LookAt(gameObject.GetComponent<FlAnimation>().target);//人物朝向锁定
        gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);

    }
 
    

}
