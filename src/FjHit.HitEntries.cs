/*
 * Applies this character's hit reactions: each public entry sets FjAnimation to hit, rewinds a
 * legacy Animation clip and records a Hero_Hit value in state, which other members of the partial
 * class read. Houzihit3 alone may turn the hit into a zhengtuo counterattack, based on the
 * attacker's PersonAttack_nan1 state on nan1, a random roll, whether the character is AI-driven
 * and how much nuqi it has. Several entries also set dazhongtime, keeping -1 when the target is
 * xiaohuaiqing_ai. In a network game, Houzihit3, Houzihit10 and both defence hits send the three
 * state enums and the y and z fields through NetMgr.Do_HitEnemy.
 */
using UnityEngine;
using DG.Tweening;

public partial class FjHit : MonoBehaviour
{
    /// <summary>
    /// 后致紧张的受击动画3
    /// </summary>
    public void Houzihit3()
    {
        //如果正在受击而且受击还没到一半时间
        if (GetComponent<Animation>().IsPlaying("beiji10") && GetComponent<Animation>()["beiji10"].time < 1.4f)
        {
            // A new hit during an early beiji10 pulls that clip back instead of starting a new
            // reaction, so repeated hits keep the victim in it longer; at 1.0s the clip goes back
            // to 0.82s. Nothing else in the method runs.
            GetComponent<Animation>()["beiji10"].time -= 0.18f;
            return;
        }
        // Default outcome: the counter checks below may replace these values, and they stay as
        // they are if an AI-controlled character lacks nuqi.
        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.hit;
        GetComponent<Animation>()["beiji03"].time = 0.1f;
        state = Hero_Hit.hit3;
        if (GetComponent<FjAnimation>().target.gameObject.name == ("xiaohuaiqing_ai"))
        {
            // Kept to the end of this method; the reset to 0 below skips this target.
            dazhongtime = -1;
        }

        //增加反弹处理
        if (GetComponent<FjCaozuo>().zhonglei == 1 || GetComponent<FjCaozuo>().zhonglei == 2|| GetComponent<FjCaozuo>().zhonglei == 3|| GetComponent<FjCaozuo>().zhonglei == 0 || (GetComponent<FjCaozuo>().zhonglei == 5 && GetComponent<FjCaozuo>().renjipd ))
        {
            // Random.Range(0,10) returns 0 to 9, so "< 3" succeeds 3 times in 10. Because &&
            // short-circuits, a number is drawn only when the attacker's state matches that term.
            if ((nan1.GetComponent<PersonAttack_nan1>() && nan1.GetComponent<PersonAttack_nan1>().state==PersonAttack_nan1.Hero_Attack.zhengtuo && UnityEngine.Random.Range(0,10)<3) || (nan1.GetComponent<PersonAttack_nan1>() && nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1 && UnityEngine.Random.Range(0, 10) < 3) || (nan1.GetComponent<PersonAttack_nan1>() && nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1_fangli && UnityEngine.Random.Range(0, 10) < 3))
            {
                // A player-controlled character always counters once the roll succeeds. The
                // zhonglei 5 case only gets here with renjipd true, so it never takes this branch.
                if (!GetComponent<FjCaozuo>().renjipd)//如果不是人机，正常反应
                {
                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.zhengtuo;
                }
                //有怒气且怒气有剩余继续判断
                else if (((nuqi > 15 && GetComponent<zhuangtai_zhuangbei_renji>().ainum == 1 && zhuangtai.hard != 1&& zhuangtai.hard != 4) || (nuqi > 70 && GetComponent<zhuangtai_zhuangbei_renji>().ainum == 2 && zhuangtai.hard != 1) || (nuqi > 30 && GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && zhuangtai.hard != 1)))//怒气充足
                {
                    // AI counter cost: the nuqi needed depends on ainum and zhuangtai.hard (ainum
                    // 1 needs over 15, unless hard is 1 or 4). Example: ainum 3, hard 2, nuqi 40
                    // passes the 30 check and drops to 25.
                    nuqi -= 15;
                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.zhengtuo;
                }
            }
            else if ((nan1.GetComponent<PersonAttack_nan1>() && nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3 && UnityEngine.Random.Range(0, 10) < 6)
          || (nan1.GetComponent<PersonAttack_nan1>() && nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_zuhe5_3 && UnityEngine.Random.Range(0, 10) < 6)
          || (nan1.GetComponent<PersonAttack_nan1>() && nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwu2 && UnityEngine.Random.Range(0, 10) < 6)
          || (nan1.GetComponent<PersonAttack_nan1>() && nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_fangfanchenggong && UnityEngine.Random.Range(0, 10) < 6)
                || (nan1.GetComponent<PersonAttack_nan1>() && nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_fangfan && UnityEngine.Random.Range(0, 10) < 5)
            || (nan1.GetComponent<PersonAttack_nan1>() && nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xuligongji_fangli && UnityEngine.Random.Range(0,10)<6)
                || (nan1.GetComponent<PersonAttack_nan1>() && nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shuangchi_attackzhongbianxing && UnityEngine.Random.Range(0, 10) < 6)
            )
            {
                // Second group of attacker states, counterable at 6 in 10 (dajian_fangfan at 5 in
                // 10). A state that matched the first group but failed its roll falls through
                // these checks to the else below.
                if (!GetComponent<FjCaozuo>().renjipd)//如果不是人机
                {
                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.zhengtuo;
                }
                else if ((nuqi > 15 && GetComponent<zhuangtai_zhuangbei_renji>().ainum == 1 && zhuangtai.hard != 1 && zhuangtai.hard != 4) || (nuqi > 70 && GetComponent<zhuangtai_zhuangbei_renji>().ainum == 2 && zhuangtai.hard != 1) || (nuqi > 30 && GetComponent<zhuangtai_zhuangbei_renji>().ainum == 3 && zhuangtai.hard != 1))//怒气充足
                {
                    // Same cost and thresholds as the first group.
                    nuqi -= 15;
                    GetComponent<FjAnimation>().state = FjAnimation.Hero_State.attack;
                    GetComponent<FjAttack>().state = FjAttack.Hero_Attack.zhengtuo;
                }
            }
            else
            {
                // No counter: the hit reaction is kept, but beiji03 starts at 0.05 instead of the
                // 0.1 set above.
                GetComponent<FjAnimation>().state = FjAnimation.Hero_State.hit;
                GetComponent<Animation>()["beiji03"].time = 0.05f;
                state = Hero_Hit.hit3;
            }

        }

        // Runs after the checks above and is skipped for "xiaohuaiqing_ai", so the -1 set
        // earlier in this method holds.
        if (GetComponent<FjAnimation>().target.gameObject.name != ("xiaohuaiqing_ai"))
        {
            dazhongtime = 0f;
        }
        //变量同步
        if (GetComponent<Fj_lianwang>() && ralretix.NetMgr.isNetGame)
        {
            GetComponent<Fj_lianwang>().hit_youhuatime = 0.1f;
            // This local int named state hides the state field, so the hit state is read through
            // GetComponent<FjHit>() instead.
            int state = (int)(GetComponent<FjAnimation>()).state;
            int state_Attack = (int)(GetComponent<FjAttack>()).state;
            int state_Hit = (int)(GetComponent<FjHit>()).state;
            // The position sent always has x = 0, with y and z taken from this object's fields.
            ralretix.NetMgr.Instance.Do_HitEnemy(gameObject, new ralretix.HeroState(state, state_Attack, state_Hit),new UnityEngine.Vector3(0,y,z));
        }
    }
    /// <summary>
    /// 后致紧张的受击动画10，和后致紧张的受击动画6有些相似
    /// </summary>
    public void Houzihit10()
    {
        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.hit;
        if (GetComponent<FjCaozuo>().zhonglei == 3)
        {
            GetComponent<Animation>()["beiji10"].time = 0.05f;
            state = Hero_Hit.hit10;
        }
        else
        {
            GetComponent<Animation>()["beiji10"].time = 0.05f;
            state = Hero_Hit.hit10;
        }

        // Reset first and then overridden, so xiaohuaiqing_ai ends at -1 and every other target at
        // 0.
        dazhongtime = 0f;
        if (GetComponent<FjAnimation>().target.gameObject.name == ("xiaohuaiqing_ai"))
        {
            dazhongtime = -1f;
        }
        //变量同步
        if (GetComponent<Fj_lianwang>() && ralretix.NetMgr.isNetGame)
        {
            GetComponent<Fj_lianwang>().hit_youhuatime = 0.1f;
            int state = (int)(GetComponent<FjAnimation>()).state;
            int state_Attack = (int)(GetComponent<FjAttack>()).state;
            int state_Hit = (int)(GetComponent<FjHit>()).state;
            ralretix.NetMgr.Instance.Do_HitEnemy(gameObject, new ralretix.HeroState(state, state_Attack, state_Hit), new UnityEngine.Vector3(0, y, z));
        }
    }
    public void Houzihitfukong()
    {
        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.hit;
        // The jump clip is rewound only on a repeat of this same hit; entering it from another
        // state leaves beiji_tiao's time unchanged.
        if (state == Hero_Hit.hitfukong)
        {
            GetComponent<Animation>()["beiji_tiao"].time = 0f;
        }
        state = Hero_Hit.hitfukong;
    }
    public void Houzihit6()
    {
        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.hit;
        // Always restarts beiji06 from its first frame. No network update is sent from this
        // method.
        GetComponent<Animation>()["beiji06"].time = 0f;
        state = Hero_Hit.hit6;
    }
    public void Houzihit7()
    {
        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.hit;
        GetComponent<Animation>()["beiji07"].time = 0f;
        state = Hero_Hit.hit7;
    }
    public void Houzihitxiapi()
    {
        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.hit;
        // Same pattern as Houzihitfukong: beiji_tiao restarts only if the character was already in
        // hitxiapi.
        if (state == Hero_Hit.hitxiapi)
        {
            GetComponent<Animation>()["beiji_tiao"].time = 0f;
        }
        state = Hero_Hit.hitxiapi;
    }
    public void Houzifangyushouji()
    {
        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.hit;
        // The blocked-hit clip depends on wuqinum (1, 2 or 5). For any other value no clip is
        // rewound, but state still becomes fangyushouji and is synced.
        if (GetComponent<FjAttack>().wuqinum == 1)
        {
            GetComponent<Animation>()["jianfangyuqingshouji"].time = 0f;
        }
        else if (GetComponent<FjAttack>().wuqinum == 2)
        {
            GetComponent<Animation>()["qiangfangyuqingshouji"].time = 0f;
        }
        else if (GetComponent<FjAttack>().wuqinum == 5)
        {
            GetComponent<Animation>()["shuangchi_fangyuqingshouji"].time = 0f;
        }
        state = Hero_Hit.fangyushouji;
        //变量同步
        if (GetComponent<Fj_lianwang>() && ralretix.NetMgr.isNetGame)
        {
            GetComponent<Fj_lianwang>().hit_youhuatime = 0.1f;
            int state = (int)(GetComponent<FjAnimation>()).state;
            int state_Attack = (int)(GetComponent<FjAttack>()).state;
            int state_Hit = (int)(GetComponent<FjHit>()).state;
            ralretix.NetMgr.Instance.Do_HitEnemy(gameObject, new ralretix.HeroState(state, state_Attack, state_Hit), new UnityEngine.Vector3(0, y, z));
        }
    }
    public void Houzifangyuzhongshouji()
    {
        GetComponent<FjAnimation>().state = FjAnimation.Hero_State.hit;
        // Reuses the beiji03 clip that Houzihit3 plays, starting from 0 rather than 0.1.
        GetComponent<Animation>()["beiji03"].time = 0f;
        state = Hero_Hit.fangyuzhongshouji;
        //变量同步
        if (GetComponent<Fj_lianwang>() && ralretix.NetMgr.isNetGame)
        {
            GetComponent<Fj_lianwang>().hit_youhuatime = 0.1f;
            int state = (int)(GetComponent<FjAnimation>()).state;
            int state_Attack = (int)(GetComponent<FjAttack>()).state;
            int state_Hit = (int)(GetComponent<FjHit>()).state;
            ralretix.NetMgr.Instance.Do_HitEnemy(gameObject, new ralretix.HeroState(state, state_Attack, state_Hit), new UnityEngine.Vector3(0, y, z));
        }
    }
}
