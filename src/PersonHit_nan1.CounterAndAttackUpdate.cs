/*
 * Handles what happens when a collider carrying a HouziQuantou reaches the hero. fangfan turns a
 * well-timed dodge or guard into a counter move, zidongshanbi rolls an automatic dodge, and
 * AttackUpdate dispatches the routine for the current Hero_Hit state. All three read and write
 * sibling components on the same GameObject: PersonAnimation_nan1 holds the top-level state,
 * PersonAttack_nan1 the attack sub-state, and the legacy Animation component the clip times.
 * Results also go out through shared static values: PersonAttack_hundun.fangfanchenggong, the
 * MouseLookcc camera-shake fields and Time.timeScale. zhuangtai supplies global values such as
 * health, difficulty and weapon kind. AttackUpdate accumulates Time.deltaTime, so it expects to be
 * called once per frame.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
public partial class PersonHit_nan1 : MonoBehaviour
{
    /// <summary>
    /// Compares the hero's attack state with a short window of the matching clip's playback time,
    /// and inside that window faces other's HouziQuantou.guai and switches to a counter move. The
    /// branches form one else-if chain, so at most one fires per call. When none matches, nothing
    /// is written, fangfanchenggong included. Once a branch is taken it dereferences other's
    /// HouziQuantou and its guai, so both must be present.
    /// </summary>
    private void fangfan(Collider other)
    {
        // The counter from quan_shanbi is granted only while that clip is before 0.358 s. A later
        // dodge falls through to the remaining branches.
        if (this.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_shanbi && this.gameObject.GetComponent<Animation>()["quan_shanbi"].time < 0.358f)
        {
            // guai is the object the hero turns to face. The same transform is then stored as
            // PersonAnimation_nan1.target_guai.
            this.gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            // LookAt can pitch the hero toward a target that is higher or lower. Rebuilding the
            // Euler angles from the yaw alone keeps the body upright while still facing the
            // target.
            this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
            GetComponent<PersonAnimation_nan1>().target_guai = other.gameObject.GetComponent<HouziQuantou>().guai.transform;
            // The top-level state goes to attack first, and then the sub-state names the specific
            // counter move.
            GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;//状态机交替攻击
            GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.quan_zuhe5_3;
            // Starts quan_zuhe5_3 at 0.088 s instead of 0, so the counter begins partway into the
            // clip.
            GetComponent<Animation>()["quan_zuhe5_3"].time = 0.088f;
            // quan_fangfanpd is set only in this branch. fangfanchenggong = 1 is set by every
            // branch of this method.
            PersonAttack_nan1.quan_fangfanpd = true;
            PersonAttack_hundun.fangfanchenggong = 1;
        }
        else if (this.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shuangchi_shanbi && this.gameObject.GetComponent<Animation>()["quan_shanbi"].time < 0.358f)
        {
            // Same 0.358 s window as the branch above. This one is reached from shuangchi_shanbi
            // and answers with shuangchi_attackzhongbianxing.
            this.gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
            GetComponent<PersonAnimation_nan1>().target_guai = other.gameObject.GetComponent<HouziQuantou>().guai.transform;
            GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;//状态机交替攻击
            // Resets the state_yushe sub-state to attack0 together with the new attack state.
            GetComponent<PersonAttack_nan1>().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
            GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.shuangchi_attackzhongbianxing;
            // Forces normal playback speed, then moves the clip to no earlier than 0.358 s. A clip
            // already past that point keeps its time and is not rewound. For example, 0.1 becomes
            // 0.358 while 0.5 stays 0.5.
            GetComponent<Animation>()["shuangchi_zhonggongji2"].speed = 1f;
            if (GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.358f)
            {
                GetComponent<Animation>()["shuangchi_zhonggongji2"].time = 0.358f;
            }
            PersonAttack_hundun.fangfanchenggong = 1;

        }
        else if (this.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.fangyu_fan && this.gameObject.GetComponent<Animation>()["jianfangyuduoshan"].time < 0.4f)
        {
            // The fangyu_fan window is the first 0.4 s of jianfangyuduoshan.
            this.gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
            GetComponent<PersonAnimation_nan1>().target_guai = other.gameObject.GetComponent<HouziQuantou>().guai.transform;
            GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;//状态机交替攻击
            // PersonAttack_nan1.fangfanzhong picks the counter. False leads to luanwu2 starting
            // luanwu_02 at 0.18 s. True leads to dmzhongji3 with xuligongji_01 jumped to 1.3 s.
            if (!GetComponent<PersonAttack_nan1>().fangfanzhong)
            {
                GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.luanwu2;
                GetComponent<Animation>()["luanwu_02"].time = 0.18f;
                PersonAttack_hundun.fangfanchenggong = 1;
            }
            else
            {
                GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.dmzhongji3;
                GetComponent<Animation>()["xuligongji_01"].time = 1.3f;
                PersonAttack_hundun.fangfanchenggong = 1;
            }
            // Slows the whole game to a tenth of normal speed, and nothing in this branch restores
            // it. Time.deltaTime scales with it, so timers built on deltaTime, such as chixuaida
            // in AttackUpdate, also advance ten times slower.
            Time.timeScale = 0.1f;
        }
        else if (this.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.fangyu1 && zhuangtai.fjwuqi == 1 && this.gameObject.GetComponent<Animation>()["fangyu_start"].time < 0.35f)
        {
            // This guard branch applies when zhuangtai.fjwuqi is 1 and fangyu_start is before 0.35
            // s. It starts a camera shake through MouseLookcc's static fields with direction value
            // -1.5.
            MouseLookcc.layuan = true;//镜头按照受击方向来抖
            MouseLookcc.layuanfx = -1.5f;
            // Plays the guard effect texiao_fangyu1 through dajitexiao. The same call is repeated
            // in every guard branch.
            dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            this.gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
            GetComponent<PersonAnimation_nan1>().target_guai = other.gameObject.GetComponent<HouziQuantou>().guai.transform;
            GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;//状态机交替攻击
            // The guard counter reuses the dmzhongji3 move, entering xuligongji_01 at 1.3 s just
            // as the fangfanzhong path above does.
            GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.dmzhongji3;
            GetComponent<Animation>()["xuligongji_01"].time = 1.3f;
            // Unlike the dodge counters, the guard counters also act on the guai object: they call
            // Houzifangyuzhongshouji on its TaldenixHit and set its z to 1.2.
            other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<TaldenixHit>().Houzifangyuzhongshouji();
            other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<TaldenixHit>().z = 1.2f;
            PersonAttack_hundun.fangfanchenggong = 1;
        }
        else if (this.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.fangyu1 && zhuangtai.fjwuqi == 2 && this.gameObject.GetComponent<Animation>()["qiangfangyu_xunhuan"].time < 0.35f)
        {
            // This variant applies when fjwuqi is 2. It has the same 0.35 s window and shake, but
            // it is measured on qiangfangyu_xunhuan.
            MouseLookcc.layuan = true;//镜头按照受击方向来抖
            MouseLookcc.layuanfx = -1.5f;
            dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            this.gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
            GetComponent<PersonAnimation_nan1>().target_guai = other.gameObject.GetComponent<HouziQuantou>().guai.transform;
            GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;//状态机交替攻击
            // Answers with qiang_fangfanchenggong, starting qiangfangyufanji at 0.23 s.
            GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.qiang_fangfanchenggong;
            GetComponent<Animation>()["qiangfangyufanji"].time = 0.23f;
            other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<TaldenixHit>().Houzifangyuzhongshouji();
            other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<TaldenixHit>().z = 1.2f;
            PersonAttack_hundun.fangfanchenggong = 1;
        }
        else if (this.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.fangyu1 && zhuangtai.fjwuqi == 5 && this.gameObject.GetComponent<Animation>()["shuangchi_fangyu_start"].time < 0.35f)
        {
            // This variant applies when fjwuqi is 5 and is measured on shuangchi_fangyu_start. It
            // sets no camera shake.
            dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            this.gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
            GetComponent<PersonAnimation_nan1>().target_guai = other.gameObject.GetComponent<HouziQuantou>().guai.transform;
            GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;//状态机交替攻击
            // Reuses the shuangchi counter from the dodge branch above.
            GetComponent<PersonAttack_nan1>().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.attack0;
            GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.shuangchi_attackzhongbianxing;
            GetComponent<Animation>()["shuangchi_zhonggongji2"].speed = 1f;
            // Clamps shuangchi_zhonggongji2 to at least 0.3 s here, not 0.358 s. For example, 0.2
            // becomes 0.3 while 0.4 is kept.
            if (GetComponent<Animation>()["shuangchi_zhonggongji2"].time < 0.3f)
            {
                GetComponent<Animation>()["shuangchi_zhonggongji2"].time = 0.3f;
            }
            other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<TaldenixHit>().Houzifangyuzhongshouji();
            other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<TaldenixHit>().z = 1.2f;
            PersonAttack_hundun.fangfanchenggong = 1;
            // Sets Time.timeScale back to 1, ending any 0.1 slow motion left by the other
            // branches.
            Time.timeScale = 1f;
        }
        else if (this.gameObject.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_fangfan && this.gameObject.GetComponent<Animation>()["dajianfangyufanji"].time < 0.3f && this.gameObject.GetComponent<Animation>()["dajianfangyufanji"].time > 0)
        {
            // The dajian_fangfan counter is accepted only while dajianfangyufanji is strictly
            // between 0 and 0.3 s, so a time of exactly 0 is rejected. It shakes the camera with
            // direction value -2.
            MouseLookcc.layuan = true;//镜头按照受击方向来抖
            MouseLookcc.layuanfx = -2f;
            // Moves the clip forward to 0.12 s when it is earlier: 0.05 becomes 0.12, and 0.2 is
            // left alone. This branch changes neither state machine, so the hero keeps the current
            // clip.
            if (this.gameObject.GetComponent<Animation>()["dajianfangyufanji"].time < 0.12f)
            {
                this.gameObject.GetComponent<Animation>()["dajianfangyufanji"].time = 0.12f;
            }
            dajitexiao(texiao_fangyu1, 0, 180, -5, 1.5f);
            this.gameObject.transform.LookAt(other.gameObject.GetComponent<HouziQuantou>().guai.transform);
            this.gameObject.transform.eulerAngles = new Vector3(0, this.gameObject.transform.eulerAngles.y, 0);
            GetComponent<PersonAnimation_nan1>().target_guai = other.gameObject.GetComponent<HouziQuantou>().guai.transform;
            // As in the other guard branches, the guai object receives Houzifangyuzhongshouji and
            // z = 1.2.
            other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<TaldenixHit>().Houzifangyuzhongshouji();
            other.gameObject.GetComponent<HouziQuantou>().guai.GetComponent<TaldenixHit>().z = 1.2f;
            PersonAttack_hundun.fangfanchenggong = 1;
            // Slow motion again, at a tenth of normal speed, with nothing in this branch to undo
            // it.
            Time.timeScale = 0.1f;
        }
    }
    /// <summary>
    /// Decides whether the hero dodges on its own and, if so, puts it into a dodge state. It
    /// returns true only when a dodge was started. The branches are tried in order, and each rolls
    /// its own random number, so a failed roll in the hard branch still lets a shixue_zidongshanbi
    /// branch roll. Every branch also needs life_nan1 below 50 and none of qiboss, biandagou or
    /// biangou set.
    /// </summary>
    bool zidongshanbi()
    {
        // With hard == 1, Random.Range(0, 10) returns an integer from 0 to 9, so < 5 passes on 5
        // of 10 values, a 50% chance. Unlike the later branches, this one does not require the
        // hero to be outside the attack state.
        if (zhuangtai.hard == 1 && UnityEngine.Random.Range(0, 10) < 5 && zhuangtai.life_nan1 < 50 && !zhuangtai.qiboss && !zhuangtai.biandagou && !zhuangtai.biangou)
        {
            // If the hero is airborne, this branch returns false even though the roll passed. The
            // later branches are not tried.
            if (GetComponent<CharacterController>().isGrounded)
            {
                GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;//状态机交替攻击
                // zhonglei picks the dodge: 1 gives miss, and 2 gives miss_fangli with a matching
                // state_yushe. Any other value still switches to attack and returns true without
                // setting a dodge sub-state.
                if (this.gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
                {
                    GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.miss;
                }
                else if (gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
                {
                    GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.miss_fangli;
                    GetComponent<PersonAttack_nan1>().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.miss_fangli;
                    // Starts duoshan no earlier than 0.02 s, and leaves a later time as it is.
                    if (GetComponent<Animation>()["duoshan"].time < 0.02f)
                    {
                        GetComponent<Animation>()["duoshan"].time = 0.02f;
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (zhuangtai.shixue_zidongshanbi == 1 && UnityEngine.Random.Range(0, 100) <= 6 && zhuangtai.life_nan1 < 50 && !zhuangtai.qiboss && !zhuangtai.biandagou && !zhuangtai.biangou && this.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.attack)
        {
            // shixue_zidongshanbi levels 1 to 5 raise the chance. Random.Range(0, 100) returns 0
            // to 99, so <= 6 passes on 7 values (7%). Levels 2 to 5, with thresholds 9, 12, 15 and
            // 18, give 10%, 13%, 16% and 19%.
            if (GetComponent<CharacterController>().isGrounded)
            {
                GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;//状态机交替攻击
                if (this.gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
                {
                    GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.miss;
                }
                else if (gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
                {
                    GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.miss_fangli;
                    GetComponent<PersonAttack_nan1>().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.miss_fangli;
                    if (GetComponent<Animation>()["duoshan"].time < 0.02f)
                    {
                        GetComponent<Animation>()["duoshan"].time = 0.02f;
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (zhuangtai.shixue_zidongshanbi == 2 && UnityEngine.Random.Range(0, 100) <= 9 && zhuangtai.life_nan1 < 50 && !zhuangtai.qiboss && !zhuangtai.biandagou && !zhuangtai.biangou && this.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.attack)
        {
            // This is the level 2 copy. Only the threshold differs from level 1.
            if (GetComponent<CharacterController>().isGrounded)
            {
                GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;//状态机交替攻击
                if (this.gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
                {
                    GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.miss;
                }
                else if (gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
                {
                    GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.miss_fangli;
                    GetComponent<PersonAttack_nan1>().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.miss_fangli;
                    if (GetComponent<Animation>()["duoshan"].time < 0.02f)
                    {
                        GetComponent<Animation>()["duoshan"].time = 0.02f;
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (zhuangtai.shixue_zidongshanbi == 3 && UnityEngine.Random.Range(0, 100) <= 12 && zhuangtai.life_nan1 < 50 && !zhuangtai.qiboss && !zhuangtai.biandagou && !zhuangtai.biangou && this.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.attack)
        {
            // This is the level 3 copy, passing on 13 of 100 rolls.
            if (GetComponent<CharacterController>().isGrounded)
            {
                GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;//状态机交替攻击
                if (this.gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
                {
                    GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.miss;
                }
                else if (gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
                {
                    GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.miss_fangli;
                    GetComponent<PersonAttack_nan1>().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.miss_fangli;
                    if (GetComponent<Animation>()["duoshan"].time < 0.02f)
                    {
                        GetComponent<Animation>()["duoshan"].time = 0.02f;
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        else if (zhuangtai.shixue_zidongshanbi == 4 && UnityEngine.Random.Range(0, 100) <= 15 && zhuangtai.life_nan1 < 50 && !zhuangtai.qiboss && !zhuangtai.biandagou && !zhuangtai.biangou && this.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.attack)
        {
            // This is the level 4 copy. Its body matches the other five branches, so a change to
            // the dodge behaviour has to be made in all six.
            if (GetComponent<CharacterController>().isGrounded)
            {
                GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;//状态机交替攻击
                if (this.gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
                {
                    GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.miss;
                }
                else if (gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
                {
                    GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.miss_fangli;
                    GetComponent<PersonAttack_nan1>().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.miss_fangli;
                    if (GetComponent<Animation>()["duoshan"].time < 0.02f)
                    {
                        GetComponent<Animation>()["duoshan"].time = 0.02f;
                    }
                }

                return true;
            }
            else
            {
                return false;
            }
        }
        else if (zhuangtai.shixue_zidongshanbi == 5 && UnityEngine.Random.Range(0, 100) <= 18 && zhuangtai.life_nan1 < 50 && !zhuangtai.qiboss && !zhuangtai.biandagou && !zhuangtai.biangou && this.gameObject.GetComponent<PersonAnimation_nan1>().state != PersonAnimation_nan1.Hero_State.attack)
        {
            // This is the level 5 copy, passing on 19 of 100 rolls, the highest chance of the
            // shixue levels.
            if (GetComponent<CharacterController>().isGrounded)
            {
                GetComponent<PersonAnimation_nan1>().state = PersonAnimation_nan1.Hero_State.attack;//状态机交替攻击
                if (this.gameObject.GetComponent<caozuo_nan1>().zhonglei == 1)
                {
                    GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.miss;
                }
                else if (gameObject.GetComponent<caozuo_nan1>().zhonglei == 2)
                {
                    GetComponent<PersonAttack_nan1>().state = PersonAttack_nan1.Hero_Attack.miss_fangli;
                    GetComponent<PersonAttack_nan1>().state_yushe = PersonAttack_nan1.Hero_Attack_yushe.miss_fangli;
                    if (GetComponent<Animation>()["duoshan"].time < 0.02f)
                    {
                        GetComponent<Animation>()["duoshan"].time = 0.02f;
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }
        else
        {
            // Reached when no branch condition holds. That covers a failed roll, health of 50 or
            // more, a blocking flag being set, or, for the shixue levels, the hero already being
            // in the attack state.
            return false;
        }

    }
    /// <summary>
    /// First runs the zhanbai routines when the hero is out of health. Then, unless state is
    /// zhanbai1, it times how long the hero has stayed in the hit state and dispatches the routine
    /// for state.
    /// </summary>
    private void AttackUpdate()
    {

        // The name check lets the object named fj_yadianna reach the zhanbai routines whatever its
        // health.
        if (zhuangtai.life_nan1 <= 0 || this.gameObject.name == "fj_yadianna")
        {
            // Only the three zhanbai states are handled here, and only while the animation state
            // is hit.
            if (GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
            {
                switch (state)
                {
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
        // While state is zhanbai1, the whole block below is skipped, so chixuaida neither grows
        // nor resets.
        if (state != Hero_Hit.zhanbai1)
        {
            if (GetComponent<PersonAnimation_nan1>().state == PersonAnimation_nan1.Hero_State.hit)
            {
                // chixuaida counts continuous time in the hit state using scaled deltaTime.
                chixuaida += Time.deltaTime;
                // aidajianshang steps down as that time grows: 1 below 3 s, 0.8 until 6 s, 0.6
                // until 8 s, 0.4 until 10 s and 0.2 after. For example, 7 s in hit gives 0.6, and
                // 12 s gives 0.2.
                if (chixuaida < 3)
                {
                    aidajianshang = 1;
                }
                else if (chixuaida < 6)
                {
                    aidajianshang = 0.8f;
                }
                else if (chixuaida < 8)
                {
                    aidajianshang = 0.6f;
                }
                else if (chixuaida < 10)
                {
                    aidajianshang = 0.4f;
                }
                else
                {
                    aidajianshang = 0.2f;
                }
                // Dispatches one routine per call by state. A state without a case does nothing
                // here.
                switch (state)
                {
                    case Hero_Hit.hit1:
                        hit1();
                        break;
                    case Hero_Hit.hit1_qiboss:
                        hit1_qiboss();
                        break;
                    case Hero_Hit.xiahua_hit:
                        hit_xiahua();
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
                    case Hero_Hit.cikejiaohu:
                        cikejiaohu();
                        break;
                    case Hero_Hit.shixuejiaohu:
                        shixuejiaohu();
                        break;
                    case Hero_Hit.tufujiaohu:
                        tufujiaohu();
                        break;
                    case Hero_Hit.bgoujiaohu:
                        bgoujiaohu();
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
                    case Hero_Hit.tuimen:
                        tuimen();
                        break;
                    case Hero_Hit.fuhuo:
                        fuhuo();
                        break;
                    case Hero_Hit.tuijiguan:
                        tuijiguan();
                        break;
                    case Hero_Hit.tuijiguanxunhuan:
                        tuijiguanxunhuan();
                        break;

                }
            }
            else
            {
                // Leaving the hit state clears beiwanjiada and beibaoqi.
                beiwanjiada = false;
                beibaoqi = false;
                // Restarting the timer and factor means the next stay in the hit state starts
                // again at aidajianshang 1.
                chixuaida = 0;
                aidajianshang = 1;
            }
        }
    }
}
