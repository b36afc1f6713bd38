/*
 * Runs an enemy's health, phase changes and hit reactions. Start sets health from
 * FlCaozuo.zhonglei and adds any missing Obj_shake or xuetiao_Fl component. Update moves the enemy
 * to the next zhonglei phase as health falls, toggles the QTE and 破幕 markers from FlCaozuo timers,
 * flags death, and attaches the ①② marker effect once. FixedUpdate advances the heavy-hit timer
 * and five cooldown timers, then calls AttackUpdate. While FlAnimation.state is hit, AttackUpdate
 * runs the reaction named by state; that reaction plays its clip, sets speed by clip time and
 * writes movey/movez on FlAnimation until it hands control back.
 */
using UnityEngine;

public partial class FlHit : MonoBehaviour
{
    public Transform nv2zhua_target;
    public Hero_Hit state;
    /// <summary>
    /// Horizontal knockback scale for every reaction; hitxiapi overwrites it with 1.8 on landing,
    /// and the new value stays for all later reactions.
    /// </summary>
    public float z;
    /// <summary>
    /// Vertical scale used by hitfukong, hit6 and hit7; hitxiapi sets it to 0.2 on landing, and
    /// later reactions keep that value.
    /// </summary>
    private float y = 1f;
    /// <summary>
    /// Rolled once in Start by Random.Range(0, 10), so it is an integer from 0 to 9.
    /// </summary>
    public int qtesuiji;
    public bool jiaoxue;
    public GameObject xiangjitarget;
    public GameObject qteanniu;
    public GameObject pomutexiao;//破幕
    public GameObject yanshizhadan_jianqi;//①②技能标识爆炸
    public bool qiehuan1pd;
    public bool qiehuan2pd;
    /// <summary>
    /// Heavy-hit pause clock, advanced in FixedUpdate. Reactions nearly freeze while
    /// PersonAttack_nan1.dazhong is set and this is above 0. After it passes 0.1 it is parked at -1
    /// and stops growing.
    /// </summary>
    float dazhongtime;
    bool chufa;
    bool shuajingyuan;
    public bool xuegongpd;
    bool laguai;
    private float dazhaosudu = 1f; //大招命中被击动作时延速度

    [Header("受击音效预制体")]
    public GameObject shoujiyinxiao; //受击音效预制体

    /// <summary>
    /// Each mintime/tm/tmpd triple is a one-shot gate. FixedUpdate adds the frame time to tm until
    /// tm exceeds its 0.3 s minimum, then sets tmpd true and stops adding.
    /// </summary>
    float mintime = 0.3f;
    float tm;
    bool tmpd;

    float mintime2 = 0.3f;
    float tm2;
    bool tmpd2;

    float mintime3 = 0.3f;
    float tm3;
    bool tmpd3;

    float mintime4 = 0.3f;
    float tm4;
    bool tmpd4;

    float mintime_nv2dingshen = 0.3f;
    float tm_nv2dingshen;
    bool tmpd_nv2dingshen;

    public bool qianhoupd;
    float luodilianzhao = 0.35f;
    public GameObject fangyu;
    public GameObject texiao1;
    public GameObject texiao1huaban; //大招喷血特效
    public GameObject texiao2;
    public GameObject texiao3;
    public GameObject gongtexiao;//体型增大的体验卡，三振状态用来特效
    public GameObject huotexiao;//体型增大的体验卡，五振状态用来特效
    public GameObject bingtexiao;//体型增大的体验卡，十二振状态用来特效
    public GameObject xueji1; //大招喷血特效汇总
    public GameObject xueji2;
    public GameObject xueji3;
    public bool xuejino;
    public GameObject siwang;
    public GameObject siwangkong;

    public float life = 100; // 怪血量
    public float life_dunpai = 300; // 盾牌血量 

    /// <summary>
    /// Set in Start to the starting life, after the zhonglei and ruo overrides have been applied.
    /// </summary>
    private float life_powu;// 墙壁血量
    private int num_powu;// 墙壁数
    private int max_powu;//最大墙壁数
    public GameObject dunpai;
    public GameObject dunpaibroke;
    public GameObject wupin;
    public Transform nan1;
    public Transform nan2;
    public Transform nv1;
    public Transform nv2;
    public GameObject[] jian;
    public GameObject jian_dingshen;
    private float oldlife;
    public GameObject jingyuan;
    public GameObject shuaguai;
    Quaternion cc;

    void Start()
    {
        // Falls back to scene lookups by name only when the inspector left these slots empty.
        if (xiangjitarget == null)
        {
            xiangjitarget = GameObject.Find("target");
        }
        if (xueji3 == null)
        {
            xueji3 = GameObject.Find("xueji1");
        }
        // Adds Obj_shake and xuetiao_Fl only when they are absent, so a second copy is never
        // added.
        if (gameObject.GetComponent<Obj_shake>())
        {

        }
        else
        {
            gameObject.AddComponent<Obj_shake>();
        }

        state = Hero_Hit.hit0;
        // Starting health by phase: zhonglei 1 gets 4500, 2 gets 3000, 3 gets 1500. Any other
        // value keeps the field's 100. The ruo check runs after this and overrides it with 3000.
        if (gameObject.GetComponent<FlCaozuo>().zhonglei == 1) { life = 4500; } else if (gameObject.GetComponent<FlCaozuo>().zhonglei == 2) { life = 3000; } else if (gameObject.GetComponent<FlCaozuo>().zhonglei == 3) { life = 1500; }
        if (gameObject.GetComponent<FlCaozuo>().ruo) { life = 3000; }//野兽人不同血量
        life_powu = life * 1;
        max_powu = 2;
        if (texiao3 == null)
        {
            texiao3 = Resources.Load("texiao/fj_zhongjie_baodian") as GameObject;
        }
        qtesuiji = UnityEngine.Random.Range(0, 10);

        if (gameObject.GetComponent<xuetiao_Fl>()) { }
        else
        {
            gameObject.AddComponent<xuetiao_Fl>();
        }

    }

    void Update()
    {

        // Phase switches put FlAnimation into attack and FlAttack into qiehuan, then raise
        // zhonglei. The qiehuan flags make each switch fire once. A ruo enemy only goes from 1 to
        // 2, below 1500 health.
        if (gameObject.GetComponent<FlCaozuo>().ruo)//野兽人
        {
            if (gameObject.GetComponent<FlCaozuo>().zhonglei == 1 && life < 1500 && !qiehuan1pd)
            { qiehuan1pd = true; gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack; gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.qiehuan; gameObject.GetComponent<FlCaozuo>().zhonglei = 2; }// 切换 狂石
        }
        else
        {
            // Example for a non-ruo enemy: zhonglei 1 starting at 4500 becomes 2 when life drops
            // under 3000, then 3 under 1500. Because of the else-if, at most one switch happens
            // per frame; a drop straight below 1500 reaches phase 3 on the next frame.
            if (gameObject.GetComponent<FlCaozuo>().zhonglei == 1)
            {
                if (life < 3000 && !qiehuan1pd)
                { qiehuan1pd = true; gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack; gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.qiehuan; gameObject.GetComponent<FlCaozuo>().zhonglei = 2; }// 切换 狂石
            }
            else if (gameObject.GetComponent<FlCaozuo>().zhonglei == 2 && life < 1500 && !qiehuan2pd) { qiehuan2pd = true; gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.attack; gameObject.GetComponent<FlAttack>().state = FlAttack.Hero_Attack.qiehuan; gameObject.GetComponent<FlCaozuo>().zhonglei = 3; }// 切换 寒冰
        }


        // ②一打二暴击时及被玩家控制按①技能时不显示被控
        if (gameObject.GetComponent<FlCaozuo>().xuruotime > 0)
        {
            if(nan1.GetComponent<PersonAnimation_nan1>().qibosspd==false)
            qteanniu.SetActive(true);
        }
        else
        {
            qteanniu.SetActive(false);
        }
        if (gameObject.GetComponent<FlCaozuo>().pomutime > 0)
        {
            if(nan1.GetComponent<PersonAnimation_nan1>().qibosspd==false)
            pomutexiao.SetActive(true);
        }
        else
        {
            pomutexiao.SetActive(false);
        }
        // This re-arms the die reaction on every frame while life is 0 or less. die's own reset to
        // idle at the clip end is therefore replaced on the next frame.
        if (life <= 0)
        {
            gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.hit;
            gameObject.GetComponent<FlHit>().state = Hero_Hit.die;
        }

        // ①②技能标识爆炸
        if (yanshizhadan_jianqi == null)
        {
            if (gameObject.GetComponent<FlCaozuo>().Bip01_Spine1 != null)
            {
                GameObject texiao = Resources.Load("texiao/yanshizhadan") as GameObject;
                Vector3 cc1 = transform.rotation.eulerAngles;
                cc.eulerAngles = cc1;
                GameObject texiao10 = GameObject.Instantiate(texiao, transform.position + new Vector3(0, 0, 0), cc);
                // The effect is parented to the spine bone's parent so it follows the body. Its
                // local offset and rotation are then fixed, replacing the spawn pose.
                texiao10.transform.parent = gameObject.GetComponent<FlCaozuo>().Bip01_Spine1.parent;
                texiao10.transform.localPosition = new Vector3(-0.0800056f, 0.118f, 0);
                texiao10.transform.localEulerAngles = new Vector3(0, 0, 0);
                yanshizhadan_jianqi = texiao10;
            }
        }
    }
    /// <summary>
    /// Time.deltaTime inside FixedUpdate returns the fixed step, so the timers here advance per
    /// physics step.
    /// </summary>
    void FixedUpdate()
    {
        if (dazhongtime > 0.1f)
        {
            dazhongtime = -1;
        }
        if (dazhongtime >= 0)
        {
            // Example with a 0.02 step and ysbs and dundao both 1: each step adds 0.0168. From 0
            // the clock reaches 0.1008 after six steps, and the seventh step sets it to -1.
            dazhongtime = dazhongtime + Time.deltaTime * 2.8f * zhuangtai.ysbs * zhuangtai.dundao * 0.3f;
        }
        // Reactions run here, after the pause clock has been updated for this step.
        AttackUpdate();

        if (tm > mintime)
        {
            tmpd = true;
        }
        else
        {
            tm = tm + Time.deltaTime;
        }


        if (tm2 > mintime2)
        {
            tmpd2 = true;
        }
        else
        {
            tm2 = tm2 + Time.deltaTime;
        }

        if (tm3 > mintime3)
        {
            tmpd3 = true;
        }
        else
        {
            tm3 = tm3 + Time.deltaTime;
        }



        if (tm4 > mintime4)
        {
            tmpd4 = true;
        }
        else
        {
            tm4 = tm4 + Time.deltaTime;
        }

        if (tm_nv2dingshen > mintime_nv2dingshen)
        {
            tmpd_nv2dingshen = true;
        }
        else
        {
            tm_nv2dingshen = tm_nv2dingshen + Time.deltaTime;
        }


    }
    void AttackUpdate()
    {

        // Dispatch happens only while FlAnimation is in hit. hit0 and any value without a case
        // fall through and do nothing.
        if (gameObject.GetComponent<FlAnimation>().state == FlAnimation.Hero_State.hit)
        {
            switch (state)
            {
                case Hero_Hit.hit1:
                    hit1();
                    break;
                case Hero_Hit.hit2:
                    hit2();
                    break;
                case Hero_Hit.hit3:
                    hit3();
                    break;
                case Hero_Hit.hit10:
                    hit10();
                    break;
                case Hero_Hit.hitfukong:
                    hitfukong();
                    break;
                case Hero_Hit.hit6:
                    hit6();
                    break;
                case Hero_Hit.hit7:
                    hit7();
                    break;
                case Hero_Hit.hitxiapi:
                    hitxiapi();
                    break;
                case Hero_Hit.hitdazhao:
                    hitdazhao();
                    break;
                case Hero_Hit.fangyushouji:
                    fangyushouji();
                    break;
                case Hero_Hit.fangyuzhongshouji:
                    fangyuzhongshouji();
                    break;
                case Hero_Hit.die:
                    die();
                    break;


            }
        }
    }


    void die()
    {

        // Play on a clip that is already playing does not rewind it, so calling it every step
        // keeps the clip advancing.
        gameObject.GetComponent<Animation>().Play("zhanbai_1");
        // Death pacing: for the first 0.2 s the enemy turns to face nan1 and the clip runs at full
        // speed. Between 0.2 s and 1.58 s it runs at 0.45. After 1.58 s it freezes, and the object
        // is destroyed if xuegongpd is set.
        if (gameObject.GetComponent<Animation>()["zhanbai_1"].time < 0.2)
        {
            gameObject.transform.LookAt(nan1.transform);
            // Only the yaw is kept after LookAt, so a height difference from nan1 never tilts the
            // body.
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            gameObject.GetComponent<Animation>()["zhanbai_1"].speed = 1f * zhuangtai.shijianzanting * 1f;
        }
        else if (gameObject.GetComponent<Animation>()["zhanbai_1"].time > 1.58f)
        {
            gameObject.GetComponent<Animation>()["zhanbai_1"].speed = 0f * zhuangtai.shijianzanting * 1f;
            if (xuegongpd) { Destroy(gameObject); }
        }
        else
        {
            gameObject.GetComponent<Animation>()["zhanbai_1"].speed = 0.45f * zhuangtai.shijianzanting * 1f;
        }
        GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        GetComponent<FlAnimation>().movez = 0;

        // fps.ccyanchi brings this end test earlier, as it does in every reaction.
        if (gameObject.GetComponent<Animation>()["zhanbai_1"].time > gameObject.GetComponent<Animation>()["zhanbai_1"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;
        }
        // Runs once per enemy, guarded by shuajingyuan, and only while life is still 0 or less. It
        // drops wupin items, points the jingyuan effect at FlCaozuo's target, clears guai.chouhen
        // and enables shuaguai. The 1.48 s mark falls inside the 0.45-speed stretch.
        if (gameObject.GetComponent<Animation>()["zhanbai_1"].time > 1.48 && life <= 0 && !shuajingyuan)
        {
            shuajingyuan = true;
            wupin.GetComponent<wupin>().open(gameObject.transform, 0.05f);
            jingyuan.GetComponent<jinghua_open>().target=gameObject.GetComponent<FlCaozuo>().target.gameObject;
            jingyuan.GetComponent<jinghua_open>().open();

            guai.chouhen = 0;
            if (shuaguai)
            {
                shuaguai.SetActive(true);
                // Only an object named boss_fangjin is moved onto this enemy, placed 0.058 higher.
                if (shuaguai.name == "boss_fangjin")
                { shuaguai.transform.position = gameObject.transform.position + new Vector3(0, 0.058f, 0); }
            }

        }

    }
    /// <summary>
    /// Light hit reaction that pushes the enemy back during the first 0.15 s of the clip. Here, in
    /// hit2 and in hit3, the clip runs at 0.8 for its first 0.2 s and at 0.45 (0.5 times 0.9) after
    /// that. While the heavy-hit pause is active it drops to 0.01 and the push becomes zero.
    /// </summary>
    void hit1()
    {
        gameObject.GetComponent<Animation>().Play("beiji01");
        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {

            gameObject.transform.LookAt(nan1.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);

            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                gameObject.GetComponent<Animation>()["beiji01"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                gameObject.GetComponent<Animation>()["beiji01"].speed = 0.8f * zhuangtai.shijianzanting * 1f;
            }
        }
        else if (PersonAttack_nan1.dazhong && dazhongtime > 0)
        {
            gameObject.GetComponent<Animation>()["beiji01"].speed = 0.01f * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji01"].speed = 0.5f * zhuangtai.shijianzanting * 0.9f;
        }
        GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["beiji01"].time > 0f && gameObject.GetComponent<Animation>()["beiji01"].time < 0.15f)
        {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<FlAnimation>().movez = -Time.deltaTime * z * 1.2f * 2 * 0;
            }
            else
            {
                // Example with a 0.02 step, z equal to 1 and shijianzanting equal to 1: 0.02 × 1.2
                // × 2 × 2.18 gives a movez of -0.10464 per step.
                GetComponent<FlAnimation>().movez = -Time.deltaTime * z * 1.2f * 2 * zhuangtai.shijianzanting * 2.18f;
            }
        }
        else
        {
            GetComponent<FlAnimation>().movez = 0;
        }

        // The reaction ends 0.15 s before the clip end, less fps.ccyanchi. It then returns to hit0
        // and idle.
        if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length - 0.15f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;
        }

    }


    /// <summary>
    /// Ultimate-hit reaction. It reuses the beiji01 clip at dazhaosudu, without the shijianzanting
    /// or heavy-hit scaling. It has no vertical motion and only a slow backward drift of 0.2 times
    /// the step.
    /// </summary>
    void hitdazhao()
    {
        gameObject.GetComponent<Animation>().Play("beiji01");
        gameObject.GetComponent<Animation>()["beiji01"].speed = dazhaosudu;
        if (gameObject.GetComponent<Animation>()["beiji01"].time < 0.2f)
        {

            gameObject.transform.LookAt(nan1.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
        }
        GetComponent<FlAnimation>().movey = 0;
        GetComponent<FlAnimation>().movez = -Time.deltaTime * 0.1f * 2;



        if (gameObject.GetComponent<Animation>()["beiji01"].time > gameObject.GetComponent<Animation>()["beiji01"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;
        }

    }
    void hit2()
    {
        gameObject.GetComponent<Animation>().Play("beiji02");
        if (gameObject.GetComponent<Animation>()["beiji02"].time < 0.2f)
        {

            gameObject.transform.LookAt(nan1.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            // Same pause rule as hit1: a heavy hit slows the clip to 0.01 in the opening 0.2 s
            // too.
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                gameObject.GetComponent<Animation>()["beiji02"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                gameObject.GetComponent<Animation>()["beiji02"].speed = 0.8f * zhuangtai.shijianzanting * 1f;

            }
        }
        else if (PersonAttack_nan1.dazhong && dazhongtime > 0)
        {
            gameObject.GetComponent<Animation>()["beiji02"].speed = 0.01f * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji02"].speed = 0.5f * zhuangtai.shijianzanting * 0.9f;
        }
        GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["beiji02"].time > 0 && gameObject.GetComponent<Animation>()["beiji02"].time < 0.15f)
        {

            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<FlAnimation>().movez = -Time.deltaTime * z * 1.2f * 2 * 0;
            }
            else
            {
                GetComponent<FlAnimation>().movez = -Time.deltaTime * z * 1.2f * 2 * zhuangtai.shijianzanting * 2.18f;
            }

        }
        else
        {
            GetComponent<FlAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji02"].time > gameObject.GetComponent<Animation>()["beiji02"].length - 0.15f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;
        }


    }
    /// <summary>
    /// Unlike hit1 and hit2, the push window is 0.175 s and has no 1.2 factor. With z equal to 1
    /// the push per step is 4.36 times the step instead of 5.232.
    /// </summary>
    void hit3()
    {
        gameObject.GetComponent<Animation>().Play("beiji03");
        if (gameObject.GetComponent<Animation>()["beiji03"].time < 0.2f)
        {

            gameObject.transform.LookAt(nan1.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                gameObject.GetComponent<Animation>()["beiji03"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                gameObject.GetComponent<Animation>()["beiji03"].speed = 0.8f * zhuangtai.shijianzanting * 1f;

            }
        }
        else if (PersonAttack_nan1.dazhong && dazhongtime > 0)
        {
            gameObject.GetComponent<Animation>()["beiji03"].speed = 0.01f * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji03"].speed = 0.5f * zhuangtai.shijianzanting * 0.9f;
        }
        GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;

        if (gameObject.GetComponent<Animation>()["beiji03"].time > 0 && gameObject.GetComponent<Animation>()["beiji03"].time < 0.175f)
        {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<FlAnimation>().movez = -Time.deltaTime * z * 1f * 2 * 0;
            }
            else
            {
                GetComponent<FlAnimation>().movez = -Time.deltaTime * z * 1f * 2 * zhuangtai.shijianzanting * 2.18f;
            }

        }
        else
        {
            GetComponent<FlAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji03"].time > gameObject.GetComponent<Animation>()["beiji03"].length - 0.15f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;
        }


    }
    /// <summary>
    /// Heavy knockdown. After 0.2 s the clip speed follows FlAnimation.suijiqishen: 1.05 times it,
    /// then 1.58 times it past 2.1 s. The push of 3 × z per second lasts until 0.68 s.
    /// </summary>
    void hit10()
    {
        gameObject.GetComponent<Animation>().Play("beiji10");
        if (gameObject.GetComponent<Animation>()["beiji10"].time < 0.2f)
        {

            gameObject.transform.LookAt(nan1.transform);
            gameObject.transform.eulerAngles = new Vector3(0, gameObject.transform.eulerAngles.y, 0);
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                gameObject.GetComponent<Animation>()["beiji10"].speed = 0.01f * zhuangtai.shijianzanting;
            }
            else
            {
                gameObject.GetComponent<Animation>()["beiji10"].speed = 1f * zhuangtai.shijianzanting;
            }
        }
        else if (gameObject.GetComponent<Animation>()["beiji10"].time > 2.1f)
        {
            gameObject.GetComponent<Animation>()["beiji10"].speed = gameObject.GetComponent<FlAnimation>().suijiqishen * 1.58f * zhuangtai.shijianzanting;
        }
        else
        {
            gameObject.GetComponent<Animation>()["beiji10"].speed = gameObject.GetComponent<FlAnimation>().suijiqishen * 1.05f * zhuangtai.shijianzanting;
        }

        GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        if (gameObject.GetComponent<Animation>()["beiji10"].time > 0f && gameObject.GetComponent<Animation>()["beiji10"].time < 0.68f)
        {
            if (PersonAttack_nan1.dazhong && dazhongtime > 0)
            {
                GetComponent<FlAnimation>().movez = -Time.deltaTime * z * 3 * 0;
            }
            else
            {
                GetComponent<FlAnimation>().movez = -Time.deltaTime * z * 3 * zhuangtai.shijianzanting;
            }

        }
        else
        {
            GetComponent<FlAnimation>().movez = 0;
        }
        // This clip hands back 0.85 s before its end, which is far earlier than the 0.1 to 0.15 s
        // used by the other reactions.
        if (gameObject.GetComponent<Animation>()["beiji10"].time > gameObject.GetComponent<Animation>()["beiji10"].length - 0.85f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.idle;
        }


    }
    /// <summary>
    /// Launch arc in stages by clip time. The backward push shrinks from 14z to 10z to 4.5z per
    /// second. The lift goes 61.05y, 44.55y, 31.5y, then holds at 0, sinks at 3y, and finally falls
    /// at 9y. The clip slows from 0.777 to 0.6216 to 0.1554.
    /// </summary>
    void hitfukong()
    {

        gameObject.GetComponent<Animation>().Play("beiji_tiao");
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.2f)
        {
            GetComponent<FlAnimation>().zhuan();
        }
        GetComponent<FlAnimation>().movey = -Time.deltaTime * 5;
        // Every bound is strict, so a time of exactly 0, 0.05, 0.1, 0.15, 0.22 or 0.28 falls to
        // the final falling branch for that step.
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0 && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.05f)
        {
            GetComponent<FlAnimation>().movez = -Time.deltaTime * 3.5f * z * 4;
            GetComponent<FlAnimation>().movey = Time.deltaTime * 18.5f * y * 3.3f;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.05f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.1f)
        {
            GetComponent<FlAnimation>().movez = -Time.deltaTime * 2.5f * z * 4;
            GetComponent<FlAnimation>().movey = Time.deltaTime * 13.5f * y * 3.3f;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.777f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.1f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.15f)
        {
            GetComponent<FlAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<FlAnimation>().movey = Time.deltaTime * 10.5f * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.6216f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.15f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.22f)
        {
            GetComponent<FlAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<FlAnimation>().movey = 0;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.1554f;
        }
        else if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > 0.22f && gameObject.GetComponent<Animation>()["beiji_tiao"].time < 0.28f)
        {
            GetComponent<FlAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<FlAnimation>().movey = -Time.deltaTime * 1f * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.1554f;
        }
        else
        {
            GetComponent<FlAnimation>().movez = -Time.deltaTime * 1.5f * z * 3;
            GetComponent<FlAnimation>().movey = -Time.deltaTime * 3f * y * 3;
            gameObject.GetComponent<Animation>()["beiji_tiao"].speed = 0.1554f;
        }

        // state stays hitfukong here. Switching FlAnimation to jumpdaiji ends it, because
        // AttackUpdate only dispatches while FlAnimation is in hit.
        if (gameObject.GetComponent<Animation>()["beiji_tiao"].time > gameObject.GetComponent<Animation>()["beiji_tiao"].length - 0.1f - fps.ccyanchi)
        {
            GetComponent<FlAnimation>().movez = 0;
            GetComponent<FlAnimation>().movey = 0;
            gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.jumpdaiji;
        }

    }



    /// <summary>
    /// Short stagger at a fixed clip speed of 1. It sinks and is pushed back only during the first
    /// 0.1 s, then hands over to jumpdaiji and hit0. hit7 does the same with beiji07.
    /// </summary>
    void hit6()
    {
        gameObject.GetComponent<Animation>().Play("beiji06");
        gameObject.GetComponent<Animation>()["beiji06"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["beiji06"].time < 0.2f)
        {

            GetComponent<FlAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["beiji06"].time > 0f && gameObject.GetComponent<Animation>()["beiji06"].time < 0.1f)
        {
            GetComponent<FlAnimation>().movey = -Time.deltaTime * y * 3;
            GetComponent<FlAnimation>().movez = -Time.deltaTime * z * 0.8f * 3;
        }
        else
        {
            GetComponent<FlAnimation>().movey = 0;
            GetComponent<FlAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji06"].time > gameObject.GetComponent<Animation>()["beiji06"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.jumpdaiji;
        }

    }
    void hit7()
    {
        gameObject.GetComponent<Animation>().Play("beiji07");
        gameObject.GetComponent<Animation>()["beiji07"].speed = 1f;
        if (gameObject.GetComponent<Animation>()["beiji07"].time < 0.2f)
        {

            GetComponent<FlAnimation>().zhuan();
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > 0f && gameObject.GetComponent<Animation>()["beiji07"].time < 0.1f)
        {
            GetComponent<FlAnimation>().movey = -Time.deltaTime * y * 3;
            GetComponent<FlAnimation>().movez = -Time.deltaTime * z * 0.8f * 3;
        }
        else
        {
            GetComponent<FlAnimation>().movey = 0;
            GetComponent<FlAnimation>().movez = 0;
        }
        if (gameObject.GetComponent<Animation>()["beiji07"].time > gameObject.GetComponent<Animation>()["beiji07"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            gameObject.GetComponent<FlAnimation>().state = FlAnimation.Hero_State.jumpdaiji;
        }

    }
    void hitxiapi()
    {
        // The speed is set before CrossFade, so the 0.2 s blend into beijidaiji already runs
        // slowly.
        gameObject.GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        gameObject.GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        if (gameObject.GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {

            GetComponent<FlAnimation>().zhuan();

        }
        // While in the air the enemy falls at 58 per second, scaled by the step. On touching
        // ground it rewrites y and z, shakes the camera, spawns the impact and blood effects, and
        // switches to hitfukong.
        if (GetComponent<CharacterController>().isGrounded)
        {
            // These values carry into hitfukong. Example: its first stage lifts 61.05 × 0.2 =
            // 12.21 and pushes 14 × 1.8 = 25.2 per second, a low, long bounce.
            y = 0.2f;
            z = 1.8f;
            GetComponent<FlAnimation>().movey = 0;
            GetComponent<FlAnimation>().movez = 1.8f;
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 7);

            dajitexiao(texiao2, 0, 0, -5, 1.5f);
            dajitexiao(xueji1, 86, 135, 55, 3.5f);
            dajitexiao(xueji2, 178, 135, 55, 3.5f);

            state = Hero_Hit.hitfukong;

        }
        else { GetComponent<FlAnimation>().movey = -Time.deltaTime * 58; }
    }

}
