/*
 * Applies the hit reactions of one fighter, with one public entry point per kind of hit, block or
 * scripted interaction. The ordinary hits (Personhit1, Personhit2_kong, Personhit2_di, Personhit4)
 * share one sequence. First come the immunity returns and an optional single-player slowdown, then
 * the one-shot protection charge in zhuangtai.fanghuzhaonum. After that they set the animation
 * component to Hero_State.hit, pick a Hero_Hit state, reposition clip times and count the hit in
 * zhuangtai.pingjia_shouji. In a network game, the local "fj" object sends its three state enums
 * to the opponent through NetMgr.Instance.Do_HitEnemy. Shared state across calls is the budun
 * flag, the static zhuangtai counters, hit_num and state.
 */
using UnityEngine;
using ralretix;

//人物受击脚本
public partial class PersonHit_nan1 : MonoBehaviour {

    public void Personhit1()
    { 
        // Unlike the other hit methods, this early return is limited to the object named "fj"; on
        // any other object the method continues with the full reaction.
        if (GetComponent<PersonAnimation_nan1>().qibosspd && gameObject.name == "fj") //在奇波使用吸奶技能时，一定程度免疫打击
        {
            return;
        }
         
        // budun set to true skips the slowdown for exactly one hit, because the next line clears
        // it whether or not the slowdown ran. The slowdown is applied before any immunity return
        // below, so time is slowed even for a hit that is then ignored.
        if (!NetMgr.isNetGame && budun == false)//单机下停顿
        {
            Time.timeScale = 0.758f;
        }
        budun = false;


        // A positive count absorbs one hit per call, e.g. 2 absorbs two hits and the third finds
        // 0. Any value of 0 or less is then forced to -99, so charges cannot build up again from
        // this method. The charge is spent before the dingshentime, alt_antime and baozou checks,
        // so it is used even when one of those would also have blocked the hit.
        if (zhuangtai.fanghuzhaonum > 0) //主角在被击中前按住防护键，免疫一次攻击
        {
            zhuangtai.fanghuzhaonum--;
            return;
        }
        else
        {
            zhuangtai.fanghuzhaonum = -99; //防止主角一直按住防护键，免疫过多次攻击
        }

        if (caozuo_nan1.dingshentime > 0 && gameObject.name == "fj")//玩家受击免疫
        {
            return;
        }

        if (GetComponent<PersonAttack_nan1>().alt_antime > 0 && gameObject.name == "fj")//玩家防反免疫
        {
            return;
        }

        if (zhuangtai.baozou > 0 && gameObject.name == "fj") //主角在爆走时免疫攻击
        {
            return;
        }
         
        // Reached only when no guard returned. Both state machines are switched here: the
        // animation component into its hit state and this component into hit1.
        GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
         
        state = Hero_Hit.hit1;//播放受击1

        //我的击中判定
        if (GetComponent<caozuo_nan1>().zhonglei == 1)
        {
            // Each hit clip is kept inside a playback window rather than restarted, so repeated
            // hits replay the same short stretch. beiji03new is kept in [0.15, 0.3] and the others
            // in [0.05, 0.15]. A time outside the window snaps to its start, e.g. beiji01new at
            // 0.4 becomes 0.05, while 0.1 is left alone.
            if (GetComponent<Animation>()["beiji03new"].time < 0.15f || GetComponent<Animation>()["beiji03new"].time > 0.3f)
            {
                GetComponent<Animation>()["beiji03new"].time = 0.15f;
            }
            if (GetComponent<Animation>()["beiji01new"].time < 0.05f || GetComponent<Animation>()["beiji01new"].time > 0.15f)
            {
                GetComponent<Animation>()["beiji01new"].time = 0.05f;
            }
            if (GetComponent<Animation>()["beiji02new"].time < 0.05f || GetComponent<Animation>()["beiji02new"].time > 0.15f)
            {
                GetComponent<Animation>()["beiji02new"].time = 0.05f;
            }
            if (GetComponent<Animation>()["beiji04new"].time < 0.05f || GetComponent<Animation>()["beiji04new"].time > 0.15f)
            {
                GetComponent<Animation>()["beiji04new"].time = 0.05f;
            }
            // hit_num cycles 0, 1, 2, 0 on successive hits, for example 2 becomes 3 and wraps to
            // 0. It is only advanced for zhonglei 1.
            hit_num++;
            if (hit_num > 2) //一共三个受击动作，0为第一个
            {
                hit_num = 0;
            }
        }
         
        else if (GetComponent<caozuo_nan1>().zhonglei == 2)
        {
            // For zhonglei 2 the ground hit clip is restarted from zero on every hit instead of
            // being windowed.
            GetComponent<Animation>()["dimianshouji"].time = 0f;
        }
         
        // Only objects whose caozuo_nan1 component is enabled add to the rating counter, so hits
        // on objects with it disabled are not counted.
        if (GetComponent<caozuo_nan1>().enabled == true)//玩家被打次数加1，用于最后的评价
        {
            zhuangtai.pingjia_shouji++;
        }
        if (GetComponent<PersonAnimation_nan1>().qibosspd && gameObject.name == "fj") //在奇波使用吸奶技能时，一定程度免疫打击
        {
            state = Hero_Hit.hit0;
        }
        if (gameObject.name == "fj")
        {
            // The shake strength is chosen per hit type: 1.5/0.5 here and in Personhit4, 2.2/0.9
            // for the air, ground and interaction hits, 1.5/0.6 for blocks.
            shoubing_shake.Shake(gameObject, 1.5f, 0.5f, true);
        }

        // While the player is transformed, the hit is forwarded to the active companion object by
        // setting its animation and hit states directly. Both objects are read from
        // PersonAnimation_nan1 fields.
        if (GetComponent<PersonAnimation_nan1>().biangoupd && gameObject.name == "fj")
        {
            GetComponent<PersonAnimation_nan1>().gouobj.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.hit;
            GetComponent<PersonAnimation_nan1>().gouobj.GetComponent<GouHit>().state = GouHit.Hero_Hit.hit3;
        }
        if (GetComponent<PersonAnimation_nan1>().biandagoupd && gameObject.name == "fj")
        {
            GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.hit;
            GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<BGouHit>().state = BGouHit.Hero_Hit.hit3;
        }
        /////////////////////////////////////联网/////////////////////////////////////////
        if (Person_pk1 != null && gameObject.name == "fj" && !GetComponent<caozuo_nan1>().duishou && NetMgr.isNetGame)//对手变量不为空，且是主角的firstperson，且在联网模式下
        {
             
            // The three state enums are cast to int to build the HeroState sent to the opponent.
            // They are read after all local state changes above, so the message carries this hit's
            // final states.
            int state_ar = (int)GetComponent<PersonAnimation_nan1>().state;
            int state_at = (int)GetComponent<PersonAttack_nan1>().state;
            int state_hu = (int)GetComponent<PersonHit_nan1>().state;

            NetMgr.Instance.Do_HitEnemy(Person_pk1, new HeroState(state_ar, state_at, state_hu), new Vector3(0f, y, z));//调用网络更新函数，向对手传达主角的行动
        }
        //对手的动作同步
        if (Person_pk_hithe1 != null && gameObject.name == "fj_wanjia(Clone)" && GetComponent<caozuo_nan1>().duishou && NetMgr.isNetGame)
        {
            // On the remote copy of the opponent, hit_youhuatime is set to 0.1 on every hit. A hit
            // is only relayed back when beibaoqi is true, and it goes to Person_pk_hithe1 instead
            // of Person_pk1.
            GetComponent<Person_lianwang_wanjia>().hit_youhuatime = 0.1f;
            if (beibaoqi)
            {
                int state_ar = (int)GetComponent<PersonAnimation_nan1>().state;
                int state_at = (int)GetComponent<PersonAttack_nan1>().state;
                int state_hu = (int)GetComponent<PersonHit_nan1>().state;

                NetMgr.Instance.Do_HitEnemy(Person_pk_hithe1, new HeroState(state_ar, state_at, state_hu), new Vector3(0f, y, z));//调用网络更新函数，向对手传达主角的行动
            }
        }
        /////////////////////////////////////联网/////////////////////////////////////////
    }
    /// <summary>
    /// Air hit. The guards match Personhit1 except that none is limited to "fj", so qibosspd,
    /// dingshentime, alt_antime and baozou protect whichever object this runs on.
    /// </summary>
    public void Personhit2_kong()
    {
        if (GetComponent<PersonAnimation_nan1>().qibosspd)//奇波免疫此攻击
        {
            return;
        }
         
        if (!NetMgr.isNetGame && budun == false)//单机下停顿
        {
            // This uses a stronger slowdown than Personhit1 (0.58 against 0.758).
            Time.timeScale = 0.58f;
        }
        budun = false;


        if (zhuangtai.fanghuzhaonum > 0) //主角在被击中前按住防护键，免疫一次攻击
        {
            zhuangtai.fanghuzhaonum--;
            return;
        }
        else
        {
            zhuangtai.fanghuzhaonum = -99; //防止主角一直按住防护键，免疫过多次攻击
        }

        if (caozuo_nan1.dingshentime > 0)//玩家受击免疫
        {
            return;
        }

        if (GetComponent<PersonAttack_nan1>().alt_antime > 0)//玩家防反免疫
        {
            return;
        }

        if (zhuangtai.baozou > 0) //主角在爆走时免疫攻击
        {
            return;
        }
         
        GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
        // The air hit clip is set to 0.1 on every call, without checking its current time, and the
        // state becomes hit2.
        GetComponent<Animation>()["kongzhongshouzhongji"].time = 0.1f;
        state = Hero_Hit.hit2;//播放受击2
        if (GetComponent<caozuo_nan1>().enabled == true)//玩家被打次数加1，用于最后的评价
        {
            zhuangtai.pingjia_shouji++;
        }
        if (GetComponent<PersonAnimation_nan1>().qibosspd)//奇波免疫此攻击
        {
            state = Hero_Hit.hit0;
        }
        if (gameObject.name == "fj")
        {
            shoubing_shake.Shake(gameObject, 2.2f, 0.9f, true);
        }

        /////////////////////////////////////联网/////////////////////////////////////////
        if (Person_pk1 != null && gameObject.name == "fj" && !GetComponent<caozuo_nan1>().duishou && NetMgr.isNetGame)//对手变量不为空，且是主角的firstperson，且在联网模式下
        {

            int state_ar = (int)GetComponent<PersonAnimation_nan1>().state;
            int state_at = (int)GetComponent<PersonAttack_nan1>().state;
            int state_hu = (int)GetComponent<PersonHit_nan1>().state;

            NetMgr.Instance.Do_HitEnemy(Person_pk1, new HeroState(state_ar, state_at, state_hu), new Vector3(0f, y, z));//调用网络更新函数，向对手传达主角的行动
        }
        //对手的动作同步
        if (gameObject.name == "fj_wanjia(Clone)" && GetComponent<caozuo_nan1>().duishou && NetMgr.isNetGame)
        {
            GetComponent<Person_lianwang_wanjia>().hit_youhuatime = 0.1f;
        }
        /////////////////////////////////////联网/////////////////////////////////////////
    }
    /// <summary>
    /// Ground hit. It has the same guard sequence as Personhit2_kong and ends in state hit3.
    /// </summary>
    public void Personhit2_di()
    {
        if (GetComponent<PersonAnimation_nan1>().qibosspd)//奇波免疫此攻击
        {
            return;
        }
         
        if (!NetMgr.isNetGame && budun == false)//单机下停顿
        {
            Time.timeScale = 0.58f;
        }
        budun = false;

        if (zhuangtai.fanghuzhaonum > 0) //主角在被击中前按住防护键，免疫一次攻击
        {
            zhuangtai.fanghuzhaonum--;
            return;
        }
        else
        {
            zhuangtai.fanghuzhaonum = -99; //防止主角一直按住防护键，免疫过多次攻击
        }

        if (caozuo_nan1.dingshentime > 0)//玩家受击免疫
        {
            return;
        }

        if (GetComponent<PersonAttack_nan1>().alt_antime > 0)//玩家防反免疫
        {
            return;
        }

        if (zhuangtai.baozou > 0) //主角在爆走时免疫攻击
        {
            return;
        }
         
        GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
        // beiji10new is only rewound once it is past 0.3, and only for zhonglei 1. A hit at 0.2
        // keeps playing from 0.2, while a hit at 0.5 restarts at 0.05.
        if (GetComponent<caozuo_nan1>().zhonglei == 1 && GetComponent<Animation>()["beiji10new"].time > 0.3f)
        {
            GetComponent<Animation>()["beiji10new"].time = 0.05f;
        }
        state = Hero_Hit.hit3;
        if (GetComponent<caozuo_nan1>().enabled == true)//玩家被打次数加1，用于最后的评价
        {
            zhuangtai.pingjia_shouji++;
        }
        if (GetComponent<PersonAnimation_nan1>().qibosspd)//奇波免疫此攻击
        {
            state = Hero_Hit.hit0;
        }
        if (gameObject.name == "fj")
        {
            shoubing_shake.Shake(gameObject, 2.2f, 0.9f, true);
        }
        // The companion forwarding here has no "fj" name check. It sends hit10 to the gouobj
        // companion and hit3 to the dagouobj companion.
        if (GetComponent<PersonAnimation_nan1>().biangoupd)
        {
            GetComponent<PersonAnimation_nan1>().gouobj.GetComponent<GouAnimation>().state = GouAnimation.Hero_State.hit;
            GetComponent<PersonAnimation_nan1>().gouobj.GetComponent<GouHit>().state = GouHit.Hero_Hit.hit10;
        }
        if (GetComponent<PersonAnimation_nan1>().biandagoupd)
        {
            GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<BGouAnimation>().state = BGouAnimation.Hero_State.hit;
            GetComponent<PersonAnimation_nan1>().dagouobj.GetComponent<BGouHit>().state = BGouHit.Hero_Hit.hit3;
        }
        /////////////////////////////////////联网/////////////////////////////////////////
        if (Person_pk1 != null && gameObject.name == "fj" && !GetComponent<caozuo_nan1>().duishou && NetMgr.isNetGame)//对手变量不为空，且是主角的firstperson，且在联网模式下
        {

            int state_ar = (int)GetComponent<PersonAnimation_nan1>().state;
            int state_at = (int)GetComponent<PersonAttack_nan1>().state;
            int state_hu = (int)GetComponent<PersonHit_nan1>().state;

            NetMgr.Instance.Do_HitEnemy(Person_pk1, new HeroState(state_ar, state_at, state_hu), new Vector3(0f, y, z));//调用网络更新函数，向对手传达主角的行动
        }
        //对手的动作同步
        if (gameObject.name == "fj_wanjia(Clone)" && GetComponent<caozuo_nan1>().duishou && NetMgr.isNetGame)
        {
            GetComponent<Person_lianwang_wanjia>().hit_youhuatime = 0.1f;
        }
    }
    /////////////////////////////////////联网/////////////////////////////////////////

    public void Personhit4()
    {
        if (GetComponent<PersonAnimation_nan1>().qibosspd)//奇波免疫此攻击
        {
            return;
        }
         
        if (!NetMgr.isNetGame && budun == false)//单机下停顿
        {
            Time.timeScale = 0.758f;
        }
        budun = false;


        if (zhuangtai.fanghuzhaonum > 0) //主角在被击中前按住防护键，免疫一次攻击
        {
            zhuangtai.fanghuzhaonum--;
            return;
        }
        else
        {
            zhuangtai.fanghuzhaonum = -99; //防止主角一直按住防护键，免疫过多次攻击
        }

        if (caozuo_nan1.dingshentime > 0)//玩家受击免疫
        {
            return;
        }

        if (GetComponent<PersonAttack_nan1>().alt_antime > 0)//玩家防反免疫
        {
            return;
        }

        if (zhuangtai.baozou > 0) //主角在爆走时免疫攻击
        {
            return;
        }
         
        GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
        // The time set to 0 on a repeated hit4 is overwritten by the next line, so kongzhongshouji
        // always ends this step at 0.2.
        if (state == Hero_Hit.hit4)
        {
            GetComponent<Animation>()["kongzhongshouji"].time = 0f;
        }
        GetComponent<Animation>()["kongzhongshouji"].time = 0.2f;

        state = Hero_Hit.hit4;//播放受击4

        if (GetComponent<caozuo_nan1>().enabled == true)//玩家被打次数加1，用于最后的评价
        {
            zhuangtai.pingjia_shouji++;
        }
        if (GetComponent<PersonAnimation_nan1>().qibosspd)//奇波免疫此攻击
        {
            state = Hero_Hit.hit0;
        }
        if (gameObject.name == "fj")
        {
            shoubing_shake.Shake(gameObject, 1.5f, 0.5f, true);
        }
        /////////////////////////////////////联网/////////////////////////////////////////
        if (Person_pk1 != null && gameObject.name == "fj" && !GetComponent<caozuo_nan1>().duishou && NetMgr.isNetGame)//对手变量不为空，且是主角的firstperson，且在联网模式下
        {

            int state_ar = (int)GetComponent<PersonAnimation_nan1>().state;
            int state_at = (int)GetComponent<PersonAttack_nan1>().state;
            int state_hu = (int)GetComponent<PersonHit_nan1>().state;

            NetMgr.Instance.Do_HitEnemy(Person_pk1, new HeroState(state_ar, state_at, state_hu), new Vector3(0f, y, z));//调用网络更新函数，向对手传达主角的行动
        }
        //对手的动作同步
        if (Person_pk_hithe1 != null && gameObject.name == "fj_wanjia(Clone)" && GetComponent<caozuo_nan1>().duishou && NetMgr.isNetGame)
        {
            GetComponent<Person_lianwang_wanjia>().hit_youhuatime = 0.1f;
            if (beibaoqi)
            {
                int state_ar = (int)GetComponent<PersonAnimation_nan1>().state;
                int state_at = (int)GetComponent<PersonAttack_nan1>().state;
                int state_hu = (int)GetComponent<PersonHit_nan1>().state;

                NetMgr.Instance.Do_HitEnemy(Person_pk_hithe1, new HeroState(state_ar, state_at, state_hu), new Vector3(0f, y, z));//调用网络更新函数，向对手传达主角的行动
            }
        }
        /////////////////////////////////////联网/////////////////////////////////////////
    }
    /// <summary>
    /// Scripted interaction hit. There are no immunity checks, no slowdown, no protection charge
    /// and no network message, so it applies even while the other hit methods would return early.
    /// </summary>
    public void Personcikejiaohu()
    {
        GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
        // The clip restarts only when this interaction is already the current state. On the first
        // entry the clip keeps its existing time.
        if (state == Hero_Hit.cikejiaohu)
        {
            GetComponent<Animation>()["cikejiaohu_chenggong"].time = 0f;
        }

        state = Hero_Hit.cikejiaohu;//播放刺客交互受击

        if (GetComponent<caozuo_nan1>().enabled == true)//玩家被打次数加1，用于最后的评价
        {
            zhuangtai.pingjia_shouji++;
        }

        if (gameObject.name == "fj")
        {
            shoubing_shake.Shake(gameObject, 2.2f, 0.9f, true);
        }
    }
    /// <summary>
    /// This follows the same pattern as Personcikejiaohu with its own clip and state: the clip
    /// restarts only on a repeat, and there are no guards.
    /// </summary>
    public void Personshixuejiaohu()
    {
        GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
        if (state == Hero_Hit.shixuejiaohu)
        {
            GetComponent<Animation>()["SXKM_QTE_shibai01"].time = 0f;
        }

        state = Hero_Hit.shixuejiaohu;//播放击退交互受击

        if (GetComponent<caozuo_nan1>().enabled == true)//玩家被打次数加1，用于最后的评价
        {
            zhuangtai.pingjia_shouji++;
        }

        if (gameObject.name == "fj")
        {
            shoubing_shake.Shake(gameObject, 2.2f, 0.9f, true);
        }
    }
     
    /// <summary>
    /// Scripted interaction hit with no guards and no network message.
    /// </summary>
    public void Persontufujiaohu()
    {
        GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
        state = Hero_Hit.tufujiaohu;//播放通缉犯阿赖交互受击
        // The clip is only moved forward, to at least 0.82. A time of 0.5 becomes 0.82, while 0.9
        // stays at 0.9.
        if (GetComponent<Animation>()["tufutouji"].time < 0.82f)
        {
            GetComponent<Animation>()["tufutouji"].time = 0.82f;
        }

        if (GetComponent<caozuo_nan1>().enabled == true)//玩家被打次数加1，用于最后的评价
        {
            zhuangtai.pingjia_shouji++;
        }

        if (gameObject.name == "fj")
        {
            shoubing_shake.Shake(gameObject, 2.2f, 0.9f, true);
        }
    }

    /// <summary>
    /// Scripted interaction hit with no guards and no network message.
    /// </summary>
    public void Personbgoujiaohu()
    {
        GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
        state = Hero_Hit.bgoujiaohu;//播放死士骨头交互受击
        // Unlike Persontufujiaohu, the clip is set to 0.8 on every call, even if it was already
        // further along.
        GetComponent<Animation>()["sizu_touji"].time = 0.8f;

        if (GetComponent<caozuo_nan1>().enabled == true)//玩家被打次数加1，用于最后的评价
        {
            zhuangtai.pingjia_shouji++;
        }

        if (gameObject.name == "fj")
        {
            shoubing_shake.Shake(gameObject, 2.2f, 0.9f, true);
        }
    }
    /// <summary>
    /// This only switches both state machines into the death state. It does not touch clip times,
    /// counters, shake or the network.
    /// </summary>
    public void Persondie()
    {
        GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;
        state = Hero_Hit.die;//播放死亡
    }


    /// <summary>
    /// Block of an ordinary attack. It has no immunity checks and does not touch the protection
    /// charge or the rating counter.
    /// </summary>
    public void Personptfangyu() //直接防御攻击
    { 
        // The slowdown here ignores budun and does not clear it, so a pending budun still carries
        // over to the next ordinary hit.
        if (!NetMgr.isNetGame)//单机下停顿
        {
            Time.timeScale = 0.58f;
        }

        GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;

        // The block clip depends on the weapon in zhuangtai.fjwuqi: 1 uses the sword clip, 2 uses
        // the spear clip. Any other value leaves both clip times unchanged, but the state still
        // becomes putongfangyu.
        if (zhuangtai.fjwuqi == 1)
        {
            GetComponent<Animation>()["jianfangyuqingshouji"].time = 0f;
        }
        else if (zhuangtai.fjwuqi == 2)
        {
            GetComponent<Animation>()["qiangfangyuqingshouji"].time = 0f;
        }
        state = Hero_Hit.putongfangyu;
        if (gameObject.name == "fj")
        {
            shoubing_shake.Shake(gameObject, 1.5f, 0.6f, true);
        }
        /////////////////////////////////////联网/////////////////////////////////////////
        if (Person_pk1 != null && gameObject.name == "fj" && !GetComponent<caozuo_nan1>().duishou && NetMgr.isNetGame)//对手变量不为空，且是主角的firstperson，且在联网模式下
        {

            int state_ar = (int)GetComponent<PersonAnimation_nan1>().state;
            int state_at = (int)GetComponent<PersonAttack_nan1>().state;
            int state_hu = (int)GetComponent<PersonHit_nan1>().state;

            NetMgr.Instance.Do_HitEnemy(Person_pk1, new HeroState(state_ar, state_at, state_hu), new Vector3(0f, y, z));//调用网络更新函数，向对手传达主角的行动
        }
        //对手的动作同步
        if (gameObject.name == "fj_wanjia(Clone)" && GetComponent<caozuo_nan1>().duishou && NetMgr.isNetGame)
        {
            GetComponent<Person_lianwang_wanjia>().hit_youhuatime = 0.1f;
        }
        /////////////////////////////////////联网/////////////////////////////////////////
    }

    /// <summary>
    /// Block of a heavy attack. It follows the same path as Personptfangyu with heavy clips, the
    /// zhongjifangyu state and a stronger single-player slowdown.
    /// </summary>
    public void Personzjfangyu() //重击防御攻击
    {
        if (!NetMgr.isNetGame)//单机下停顿
        {
            // At 0.38 this is the lowest time scale set anywhere in the file, below 0.58 for a
            // light block and 0.758 for Personhit1.
            Time.timeScale = 0.38f;
        }

        GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.hit;

        // As with the light block, only fjwuqi values 1 and 2 rewind a clip. Other values rely on
        // whatever time the clip already has.
        if (zhuangtai.fjwuqi == 1)
        {
            GetComponent<Animation>()["jianfangyuzhongshouji"].time = 0f;
        }
        else if (zhuangtai.fjwuqi == 2)
        {
            GetComponent<Animation>()["qiangfangyuzhongshouji"].time = 0f;
        }

        state = Hero_Hit.zhongjifangyu;
        if (gameObject.name == "fj")
        {
            shoubing_shake.Shake(gameObject, 1.5f, 0.6f, true);
        }
        /////////////////////////////////////联网/////////////////////////////////////////
        if (Person_pk1 != null && gameObject.name == "fj" && !GetComponent<caozuo_nan1>().duishou && NetMgr.isNetGame)//对手变量不为空，且是主角的firstperson，且在联网模式下
        {

            int state_ar = (int)GetComponent<PersonAnimation_nan1>().state;
            int state_at = (int)GetComponent<PersonAttack_nan1>().state;
            int state_hu = (int)GetComponent<PersonHit_nan1>().state;

            NetMgr.Instance.Do_HitEnemy(Person_pk1, new HeroState(state_ar, state_at, state_hu), new Vector3(0f, y, z));//调用网络更新函数，向对手传达主角的行动
        }
        //对手的动作同步
        if (gameObject.name == "fj_wanjia(Clone)" && GetComponent<caozuo_nan1>().duishou && NetMgr.isNetGame)
        {
            GetComponent<Person_lianwang_wanjia>().hit_youhuatime = 0.1f;
        }
        /////////////////////////////////////联网/////////////////////////////////////////
    }
}
