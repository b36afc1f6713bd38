/*
 * Defines the action identifiers for PersonAttack_nan1 as three enums and two methods that use
 * shared timers. Hero_Attack is the full set, while Hero_Attack_old and Hero_Attack_yushe are
 * subsets whose members get different integer values. lookat chooses between the zhuan and
 * attackzhuan calls on PersonAnimation_nan1, based on MouseLookcc.lookcc, whether movement input
 * comes from the keyboard or the shoubing_* flags, and the instance timers timelookxz and
 * zhuantimepd. dajigan drives the global Time.timeScale from the static dazhong flag and the
 * dazhongtime accumulator. Both methods add Time.deltaTime to their timers, so they are meant to
 * be called repeatedly.
 */
using UnityEngine;

public partial class PersonAttack_nan1 : MonoBehaviour {
	/// <summary>
	/// Static, so every PersonAttack_nan1 instance shares one value, and it starts at 0.
	/// </summary>
	public static float zhengtuo_cd=0;
	#region 技能动作
	/// <summary>
	/// No member has an explicit value, so members are numbered from 0 in declaration order.
	/// Inserting or reordering a member shifts every later value. Any stored or compared integer
	/// form would then change meaning.
	/// </summary>
	public enum Hero_Attack
	{
		attack0,    
		attack1,
		attack2,
		attack3,
		attack4,
		attack5,
		attackzhong1,
		attackzhong2,
		attackzhong3,
		zuhe2_1,
		zuhe2_2,
		zuhe2_3,
		zuhe3_1,
		zuhe3_2,
       zuhe4_1,
       zuhe4_2,
       zuhe4_3,
		miss,
		kongmiss,
		daodimiss,
		/// <summary>
		/// In this enum jiuren follows shiqu, so shiqu is 20, jiuren is 21 and kaixiangzi is 22.
		/// Hero_Attack_yushe has no jiuren, so its kaixiangzi is 21.
		/// </summary>
		shiqu,
		jiuren,
		kaixiangzi,
		kaixiangzinb,
		kaixiangzifl,
		hejiu,
		zhouyin_bianshen,
		shangtizi,
		xiatizi,
		shangtizi_over,
		xiatizi_over,
		shangtizi_loop,
		shangtizi_loop2,
		xiatizi_loop,
		xiatizi_loop2,
		tizidaiji1,
		tizidaiji2,
		zhuanshen,
		kongattack1,
		kongattack2,
		kongattack3,
		dmhuali2,
		dmhuali1,
		konghuali1,
		konghuali1_2,
		konghuali2,
		konghuali3,
		kongshangtiao,
		kongxiapi,
		kongxiapi_2,
		kongzhongji,
		kongzuhe1,
		qishou1_2,
		qishoufeibiao,
		dmzhongji1,
		dmzhongji2,
        dmzhongji3,
		luanwuxuli,
		luanwu1,
		luanwu2,
		dmzhongji,
		dmyuancheng_yuandi,
		dmyuancheng_feibiao,
		dmyuancheng_feibiao1,
		dmyuancheng_feibiao2,
		kongyuancheng1,
		kongyuancheng_feibiao,
		dazhao1_0,
		dazhao1_1,
		dazhao1_2,
		fangyu1,
		fangyu2,
		fangyu3,
		fangyu_fan,
		zhengtuo,
		zhengtuo_fuhuo,
		zhongjie1,
		jiaohuti,
		touji1,
		bossgongji1,
		bossgongji2,
		bossgongji3,
        bosszhongongji,
		bossyuancheng,
        gougongji1,
        gougongji2,
        dagougongji1,
        dagougongji2,
        dagougongji3,

        qiang_attack1,
        qiang_attack2,
        qiang_attack3,
        qiang_attack4,
        qiang_kongattack1,
        qiang_kongattack1_1,
        qiang_kongattack2,
        qiang_attackzhong1,
        qiang_kongzhongji,
        qiang_tingdungongji1_1,
        qiang_tingdungongji1_2,
        qiang_tingdungongji1_3,
        qiang_tingdungongji2_1,
        qiang_tingdungongji2_2,
        qiang_tingdungongji3_1,
        qiang_xuli,
        qiang_xuligongji,//蓄力攻击
        qiang_qishou,
        qiang_fangfanchenggong,
        qiang_fangfan,
        huanqiang,
        huanjian,

        dajian_attack1,
        dajian_attack2,
        dajian_attack3,
        dajian_kongattack1,//大剑和盾牌使用的下砸攻击
        dajian_xuligongji1,//大剑蓄力攻击 旋转劈砍
        dajian_xuligongji2,//大剑向下压制
        dajian_attackzhong1,
        dajian_attackzhong2,
        dajian_attackzhong3,
        dajian_kongattackzhong1,

        luodi_big,//超远距离攻击技能
        jiting,
        miss_jiting,

        dajian_qishou,
        dajian_zhongduangongji1,
        dajian_zhongduangongji2,

        zhouyin_baozou,
        zhouyin_zhongji,
        zhouyin_pomu,
        zhouyin_jiguang,
        zhouyin_yanshizhadan,
        zhouyin_yanshizhadankong,
        zhouyin_yunshi,
        zhouyin_xishou,
        zhouyin_fanghu,
        zhouyin_nuhou,
        zhouyin_zanting,
        qidao,
        zhaohuanfangyuta1,
        zhaohuanbushoujia1,
        zhaohuanfangyuta2,
        zhaohuanbushoujia2,
        zhaohuanfangyuta3,
        zhaohuanbushoujia3,
        chushoufangyuta,
        qidaofl,
        zhouyin_fenshen,


        dajian_fangfanchenggong,
        dajian_fangfan,

        //防止攻击被防御住后面可以打断前面
        miss_fangli,
        tizi_fangli,
        jiting_fangli,
        kongmiss_fangli,

        dmyuancheng_yuandi_fangli,
        dmyuancheng_feibiao_fangli,
        dmyuancheng_feibiao1_fangli,
        dmyuancheng_feibiao2_fangli,
        kongyuancheng1_fangli,
        kongyuancheng_feibiao_fangli,
        zhongjie1_fangli,

        attack1_fangli,
        attack2_fangli,
        attack3_fangli,
        attack4_fangli,
        attack5_fangli,
        kongattack1_fangli,
        attackzhong1_fangli,
        xuli_fangli,
        xuligongji_fangli,
        xuligongji_fangli_run,
        kongattackzhong1_fangli,
        zuhe1_fangli,
        zuhe2_fangli,
        zuhe3_fangli,
        zuhe4_fangli,
		zhouyin_baozou_fangli,
        zhouyin_zanting_fangli,
        zhouyin_fenshen_fangli,
        dazhao1_2_fangli,
		xiahua,
        //通用拳法
        quan_attack1,
        quan_attack2,
        quan_attack3,
        quan_attack4,
        quan_attackzhong1,
        quan_attackzhong2,
        quan_attackzhong3,
        quan_kongattack1,
        quan_kongattackzhong1,
        quan_zuhe1,
        quan_zuhe2_1,
        quan_zuhe2_2,
        quan_zuhe2_3,
        quan_zuhe3,
        quan_zuhe4,
        quan_zuhe5_1,
        quan_zuhe5_2,
        quan_zuhe5_3,
        quan_shanbi,
        fangli_shanbi,
        quan_zhua,
        //通用双持方法
        shuangchi_attack1,
        shuangchi_attack2,
        shuangchi_attack3,
        shuangchi_attack4,
        shuangchi_attackzhong1,
        shuangchi_attackzhong2,
        shuangchi_attackzhongbianxing,
        shuangchi_attackqingbianxing,
        shuangchi_kongattack1,
        shuangchi_kongattack2,
        shuangchi_kongattack3,
        shuangchi_kongattackzhong1,
        shuangchi_kongattackzhong2,
        shuangchi_kongattackqingbianxing,
        shuangchi_kongattackzhongbianxing,
        shuangchi_zuhe1_1,
        shuangchi_zuhe1_2,
        shuangchi_zuhe1_3,
        shuangchi_zuhe2_1,
        shuangchi_zuhe2_2,
        shuangchi_zuhe3,
        shuangchi_zuhe4,
        shuangchi_kongzuhe1,
        shuangchi_kongzuhe2,
        shuangchi_kongzuhe3,
        shuangchi_shanbi,
        /// <summary>
        /// dma1 and dma2 are the last two members and share a line with shuangchi_zhongjie. They
        /// get the two highest values of this enum.
        /// </summary>
        shuangchi_zhongjie, dma1, dma2,
    }
    /// <summary>
    /// Numbered 0 to 27 in order: attack0 is 0, miss_fangli is 1 and dazhao1_2_fangli is 27. The
    /// same names carry other numbers in the other two enums, for example dazhao1_2_fangli is 142
    /// in Hero_Attack_yushe.
    /// </summary>
    public enum Hero_Attack_old
    {
        attack0,
        miss_fangli,
        tizi_fangli,
        jiting_fangli,
        kongmiss_fangli,
        dmyuancheng_yuandi_fangli,
        dmyuancheng_feibiao_fangli,
        dmyuancheng_feibiao1_fangli,
        dmyuancheng_feibiao2_fangli,
        kongyuancheng1_fangli,
        kongyuancheng_feibiao_fangli,
        zhongjie1_fangli,
        attack1_fangli,
        attack2_fangli,
        attack3_fangli,
        attack4_fangli,
        attack5_fangli,
        kongattack1_fangli,
        attackzhong1_fangli,
        xuli_fangli,
        xuligongji_fangli,
        xuligongji_fangli_run,
        kongattackzhong1_fangli,
        zuhe1_fangli,
        zuhe2_fangli,
        zuhe3_fangli,
        zuhe4_fangli,
        dazhao1_2_fangli,
    }
    /// <summary>
    /// Numbering runs implicitly from attack0 = 0 to kongmiss_fangli = 119. This lines up exactly
    /// with the explicit run that starts at 120 below.
    /// </summary>
    public enum Hero_Attack_yushe
    {
        attack0,
        attack1,
        attack2,
        attack3,
        attack4,
        attack5,
        attackzhong1,
        attackzhong2,
        attackzhong3,
        zuhe2_1,
        zuhe2_2,
        zuhe2_3,
        zuhe3_1,
        zuhe3_2,
        zuhe4_1,
        zuhe4_2,
        zuhe4_3,
        miss,
        kongmiss,
        daodimiss,
        shiqu,
        kaixiangzi,
        kaixiangzinb,
        kaixiangzifl,
        hejiu,
        zhouyin_bianshen,
        shangtizi,
        xiatizi,
        shangtizi_over,
        xiatizi_over,
        shangtizi_loop,
        shangtizi_loop2,
        xiatizi_loop,
        xiatizi_loop2,
        tizidaiji1,
        tizidaiji2,
        zhuanshen,
        kongattack1,
        kongattack2,
        kongattack3,
        dmhuali2,
        dmhuali1,
        konghuali1,
        konghuali1_2,
        konghuali2,
        konghuali3,
        kongshangtiao,
        kongxiapi,
        kongxiapi_2,
        kongzhongji,
        kongzuhe1,
        qishou1_2,
        qishoufeibiao,
        dmzhongji1,
        dmzhongji2,
        luanwuxuli,
        luanwu1,
        luanwu2,
        dmzhongji,
        dmyuancheng_yuandi,
        dmyuancheng_feibiao,
        dmyuancheng_feibiao1,
        dmyuancheng_feibiao2,
        kongyuancheng1,
        kongyuancheng_feibiao,
        dazhao1_0,
        dazhao1_1,
        dazhao1_2,
        fangyu1,
        fangyu2,
        fangyu3,
        fangyu_fan,
        zhongjie1,
        touji1,
        bossgongji1,
        bossgongji2,
        bossgongji3,
        bosszhonggongji,
        bossyuancheng,

        qiang_attack1,
        qiang_attack2,
        qiang_attack3,
        qiang_attack4,
        qiang_kongattack1,
        qiang_kongattack1_1,
        qiang_kongattack2,
        qiang_attackzhong1,
        qiang_kongzhongji,
        qiang_tingdungongji1_1,
        qiang_tingdungongji1_2,
        qiang_tingdungongji1_3,
        qiang_tingdungongji2_1,
        qiang_tingdungongji2_2,
        qiang_tingdungongji3_1,
        qiang_xuli,
        qiang_xuligongji,//蓄力攻击
        qiang_qishou,
        qiang_fangfanchenggong,
        qiang_fangfan,
        huanqiang,
        huanjian,

        dajian_attack1,
        dajian_attack2,
        dajian_attack3,
        dajian_kongattack1,//大剑和盾牌使用的下砸攻击
        dajian_xuligongji1,//大剑蓄力攻击 旋转劈砍
        dajian_xuligongji2,//大剑向下压制
        dajian_attackzhong1,
        dajian_attackzhong2,
        dajian_attackzhong3,
        dajian_kongattackzhong1,

        dajian_qishou,
        dajian_zhongduangongji1,
        dajian_zhongduangongji2,

        dajian_fangfanchenggong,
        dajian_fangfan,

        //防止攻击被防御住后面可以打断前面
        miss_fangli,
        tizi_fangli,
        jiting_fangli,
        kongmiss_fangli,

        /// <summary>
        /// From here to dazhao1_2_fangli the values are fixed at 120 to 142. Adding a member
        /// anywhere above kongmiss_fangli would push kongmiss_fangli to 120. C# accepts that, so
        /// two names would then share 120. Members after 142 resume counting from it, so
        /// quan_attack1 is 143 and shuangchi_zhongjie is 190.
        /// </summary>
        dmyuancheng_yuandi_fangli = 120,
        dmyuancheng_feibiao_fangli = 121,
        dmyuancheng_feibiao1_fangli = 122,
        dmyuancheng_feibiao2_fangli = 123,
        kongyuancheng1_fangli = 124,
        kongyuancheng_feibiao_fangli = 125,
        zhongjie1_fangli = 126,

        attack1_fangli = 127,
        attack2_fangli = 128,
        attack3_fangli = 129,
        attack4_fangli = 130,
        attack5_fangli = 131,
        kongattack1_fangli = 132,
        attackzhong1_fangli = 133,
        xuli_fangli = 134,
        xuligongji_fangli = 135,
        xuligongji_fangli_run = 136,
        kongattackzhong1_fangli = 137,
        zuhe1_fangli = 138,
        zuhe2_fangli = 139,
        zuhe3_fangli = 140,
        zuhe4_fangli = 141,
        dazhao1_2_fangli = 142,

        //通用拳法
        quan_attack1,
        quan_attack2,
        quan_attack3,
        quan_attack4,
        quan_attackzhong1,
        quan_attackzhong2,
        quan_attackzhong3,
        quan_kongattack1,
        quan_kongattackzhong1,
        quan_zuhe1,
        quan_zuhe2_1,
        quan_zuhe2_2,
        quan_zuhe2_3,
        quan_zuhe3,
        quan_zuhe4,
        quan_zuhe5_1,
        quan_zuhe5_2,
        quan_zuhe5_3,
        quan_shanbi,
        fangli_shanbi,
        quan_zhua,
        //通用双持方法
        shuangchi_attack1,
        shuangchi_attack2,
        shuangchi_attack3,
        shuangchi_attack4,
        shuangchi_attackzhong1,
        shuangchi_attackzhong2,
        shuangchi_attackzhongbianxing,
        shuangchi_attackqingbianxing,
        shuangchi_kongattack1,
        shuangchi_kongattack2,
        shuangchi_kongattack3,
        shuangchi_kongattackzhong1,
        shuangchi_kongattackzhong2,
        shuangchi_kongattackqingbianxing,
        shuangchi_kongattackzhongbianxing,
        shuangchi_zuhe1_1,
        shuangchi_zuhe1_2,
        shuangchi_zuhe1_3,
        shuangchi_zuhe2_1,
        shuangchi_zuhe2_2,
        shuangchi_zuhe3,
        shuangchi_zuhe4,
        shuangchi_kongzuhe1,
        shuangchi_kongzuhe2,
        shuangchi_kongzuhe3,
        shuangchi_shanbi,
        shuangchi_zhongjie,
    }
    #endregion
    /// <summary>
    /// Works in two modes. When lookcc is not 3, it picks zhuan or attackzhuan from the input
    /// source and timelookxz. When lookcc is 3, it first requires a bossrot on the MouseLookcc of
    /// target_xunlu. It returns early, without advancing timelookxz or running the AI check, when
    /// neither mode applies.
    /// </summary>
    void lookat()
	{
        // MouseLookcc.lookcc is read statically, so one value decides the mode for every
        // character.
        if (MouseLookcc.lookcc!=3)//普攻瞄准
        {
            // Keyboard movement takes precedence over the gamepad flags. Holding any of W, S, A or
            // D skips the shoubing_* branch for that call.
            if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
            {
                if (gameObject.GetComponent<caozuo_nan1>().enabled)
                {
                    // The exact float test only passes while zhuantimepd holds 1. The increment
                    // that follows moves it off 1 unless deltaTime is zero. So guai.chouhen is
                    // zeroed once until something sets zhuantimepd back to 1.
                    if (zhuantimepd == 1)
                    {
                        guai.chouhen = 0;
                    }
                    zhuantimepd += Time.deltaTime;
                    GetComponent<PersonAnimation_nan1>().zhuan();
                    // Wraps timelookxz back to 0 once it passes 1, which restarts the short window
                    // the other branches test against.
                    if (timelookxz > 1)
                    { timelookxz = 0; }
                }
            }
            else if (shoubing_xia || shoubing_shang || shoubing_zuo || shoubing_you)
            {
                if (gameObject.GetComponent<caozuo_nan1>().enabled)
                {
                    // Unlike the keyboard branch, the gamepad path also restarts timelookxz here.
                    // This opens a fresh 0.15 window on the first turning call.
                    if (zhuantimepd == 1)
                    {
                        guai.chouhen = 0;
                        timelookxz = 0;
                    }

                    zhuantimepd += Time.deltaTime;
                    if (timelookxz > 1)
                    { timelookxz = 0; }
                    // While timelookxz is under 0.15, zhuan runs twice in one call: once here and
                    // once below.
                    if (timelookxz < 0.15f)
                    {
                        guai.chouhen = 0;
                        GetComponent<PersonAnimation_nan1>().zhuan();
                    }
                    // Runs on every gamepad call whatever the timer, so the 0.15 test only adds an
                    // extra turn and a chouhen reset.
                    GetComponent<PersonAnimation_nan1>().zhuan();
                }
            }
            else
            {
                if (timelookxz > 1)
                { timelookxz = 0; }
                // With no input, zhuan only runs at the start of each timer cycle. With zhonglei 1
                // the timer gains 3 per second, so zhuan runs for about 0.033 s out of every cycle
                // of about 0.33 s. If zhonglei is neither 1 nor 2 the timer never grows, so a
                // value under 0.1 keeps zhuan running on every call.
                if (timelookxz < 0.1f)
                {
                    GetComponent<PersonAnimation_nan1>().zhuan();
                }
                
            }
            if (gameObject.GetComponent<PersonAnimation_nan1>().target_guai)
            {
                // Two forward vectors more than 120 degrees apart face roughly opposite ways. The
                // check also needs the target to be closer than 5 units before attackzhuan is
                // called.
                if (Vector3.Angle(transform.forward, gameObject.GetComponent<PersonAnimation_nan1>().target_guai.forward) > 120 && Vector3.Distance(gameObject.transform.position, gameObject.GetComponent<PersonAnimation_nan1>().target_guai.position)<5)//判断自身前方和目标是否是同一方位
                {
                    GetComponent<PersonAnimation_nan1>().attackzhuan();
                }
            }
            

        }
        else if (gameObject.GetComponent<PersonAnimation_nan1>().target_xunlu.GetComponent<MouseLookcc>().bossrot!=null)
        {
            // Any bossrot whose name is not "shujing2" always gets attackzhuan, and input is
            // ignored. Only "shujing2" falls through to the input-based turning below.
            if (gameObject.GetComponent<PersonAnimation_nan1>().target_xunlu.GetComponent<MouseLookcc>().bossrot.name!= "shujing2")
            {
                GetComponent<PersonAnimation_nan1>().attackzhuan();
            }
            else if (Input.GetKey(KeyCode.W) || Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.A) || Input.GetKey(KeyCode.D))
            {
                if (gameObject.GetComponent<caozuo_nan1>().enabled)
                {
                    if (zhuantimepd == 1)
                    {
                        guai.chouhen = 0;
                    }
                    zhuantimepd += Time.deltaTime;
                    GetComponent<PersonAnimation_nan1>().zhuan();
                    if (timelookxz > 1)
                    { timelookxz = 0; }
                }
            }
            else if (shoubing_xia || shoubing_shang || shoubing_zuo || shoubing_you)
            {
                if (gameObject.GetComponent<caozuo_nan1>().enabled)
                {
                    if (zhuantimepd == 1)
                    {
                        guai.chouhen = 0;
                        timelookxz = 0;
                    }

                    zhuantimepd += Time.deltaTime;
                    if (timelookxz > 1)
                    { timelookxz = 0; }
                    // For the "shujing2" boss, gamepad input turns with zhuan during the first
                    // 0.15 of the timer and with attackzhuan after it. There is no unconditional
                    // zhuan here, unlike the lookcc-not-3 branch.
                    if (timelookxz < 0.15f)
                    {
                        guai.chouhen = 0;
                        GetComponent<PersonAnimation_nan1>().zhuan();
                    }
                    else
                    {
                        GetComponent<PersonAnimation_nan1>().attackzhuan();
                    }
                }
            }
            else
            {
                if (timelookxz > 1)
                { timelookxz = 0; }
                // The idle case uses attackzhuan instead of zhuan, but with the same 0.1 window.
                if (timelookxz < 0.1f)
                {
                    GetComponent<PersonAnimation_nan1>().attackzhuan();
                }
            }
        }
        else
        {
            // Reached when lookcc is 3 and bossrot is null. Leaving here keeps timelookxz frozen
            // for that call.
            return;
        }
        // The component is looked up first, so a character without caozuo_nan1ai skips this step.
        // When present and enabled, attackzhuan runs after whatever turning the branches above
        // already did.
        if (GetComponent<caozuo_nan1ai>())
        {
            if (gameObject.GetComponent<caozuo_nan1ai>().enabled)
            {
                GetComponent<PersonAnimation_nan1>().attackzhuan();
            }
        }
        // The timer speed depends on zhonglei. With 1, 0.15 is reached after 0.05 s and 1 after
        // about 0.33 s. With 2, the timer runs twice as fast: 0.025 s and about 0.167 s. Any other
        // zhonglei leaves the timer unchanged.
        if (gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
        {
            timelookxz += Time.deltaTime * 3;
        }
        else if (gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)//双持
        {
            timelookxz += Time.deltaTime * 6;
        }

    }


    /// <summary>
    /// Holds Time.timeScale at the given value while the static dazhong flag is set. It restores
    /// the scale to 1 once dazhongtime passes dazhongshichang. Time.timeScale and dazhong are
    /// global, so one character ending the effect ends it for all.
    /// </summary>
    void dajigan(float timeScale,float dazhongshichang)
	{
		if (gameObject.GetComponent<caozuo_nan1> ().enabled) {
			// The accumulator grows at 3.6 × ysbs per second of scaled time. Time.deltaTime
			// already includes timeScale, so slowing time also slows this timer. For example, with
			// timeScale 0.1, ysbs 1 and dazhongshichang 0.36, the pause lasts about one real
			// second.
			if (PersonAttack_nan1.dazhong ) {


				dazhongtime += Time.deltaTime * 1.8f * zhuangtai.ysbs *2;
				// The scale is set on every call while the flag is on, so another change to
				// Time.timeScale is overwritten on the next call.
				Time.timeScale = timeScale;
			
			}
			// This check runs even when dazhong is false. A leftover dazhongtime above the limit
			// still resets the timer and forces timeScale back to 1.
			if (dazhongtime > dazhongshichang) {
				PersonAttack_nan1.dazhong = false;
				Time.timeScale =1;
				dazhongtime = 0;
			}
		}
	
	}
}
