/*
 * Handles a character's reactions to being hit. The public Houzi* methods start a reaction: they
 * set HfAnimation.state to hit, rewind the matching clip and set this component's own state.
 * Houzihit3 may instead give control to HfAttack for a counter or a dodge, chosen by zhonglei, the
 * current attack state of nan1 and random rolls. The private methods scale movement by
 * Time.deltaTime and check clip time on each call, so they shape the reaction while it runs and
 * switch state once the clip nears its end. They share state, dazhongtime, y, z and HfAnimation's
 * movey and movez.
 */
using UnityEngine;

public partial class HfHit : MonoBehaviour
{
    void hitxiapi()
    {
        // The clip is slowed to a tenth of its speed and crossfaded in over 0.2 s, so the same
        // frames are held while the character falls.
        GetComponent<Animation>()["beijidaiji"].speed = 0.1f;
        GetComponent<Animation>().CrossFade("beijidaiji", 0.2f);
        // While the clip is in its first 0.2 s, zhuan is called again on every call.
        if (GetComponent<Animation>()["beijidaiji"].time < 0.2f)
        {
            GetComponent<HfAnimation>().zhuan();

        }
        // On landing, y and z are set and the landing shake and effects are played. Then the state
        // becomes hitfukong, so this branch runs only once per fall.
        if (GetComponent<CharacterController>().isGrounded)
        {
            y = 0.2f;
            z = 1.8f;
            GetComponent<HfAnimation>().movey = 0;
            GetComponent<HfAnimation>().movez = 1.8f;
            Camera.main.GetComponent<CameraShake>().Shake(gameObject, 3.5f, 7f);
            dajitexiao(texiao2, 0, 0, -5, 1.5f);
            dajitexiao(xueji1, 86, 135, 55, 3.5f);
            dajitexiao(xueji2, 178, 135, 55, 3.5f);
            state = Hero_Hit.hitfukong;
        }
        else
        {
            // While airborne the character is pulled down by 58 units per second. At 60 fps that
            // is about -0.97 per call.
            GetComponent<HfAnimation>().movey = (-Time.deltaTime) * 58;
        }

    }

    void fangyushouji()
    {
        // Play is called on every call. Because of this the time checks below read the same
        // running clip and do not restart it.
        GetComponent<Animation>().Play("fangyu_qingshouji");
        if (GetComponent<Animation>()["fangyu_qingshouji"].time < 0.2f)
        {
            GetComponent<HfAnimation>().zhuan();
            // For the first 0.2 s the clip runs at full speed, and after that at 0.7.
            GetComponent<Animation>()["fangyu_qingshouji"].speed = 1;
        }
        else
        {
            GetComponent<Animation>()["fangyu_qingshouji"].speed = 0.7f;
        }
        GetComponent<HfAnimation>().movey = (-Time.deltaTime) * 5;
        if (GetComponent<Animation>()["fangyu_qingshouji"].time > 0 && GetComponent<Animation>()["fangyu_qingshouji"].time < 0.1f)
        {
            // Pushback only happens in the first 0.1 s: movez = -deltaTime * z * 7.2. With z = 1.8
            // at 60 fps, that is -0.216 per call.
            GetComponent<HfAnimation>().movez = (-Time.deltaTime) * z * 1.2f * 6;
        }
        else
        {
            GetComponent<HfAnimation>().movez = 0;
        }
        // The reaction ends 0.1 s plus fps.ccyanchi before the clip's end. For example, with
        // length 1.0 and ccyanchi 0.05 it ends once time is past 0.85. Control then goes back to
        // the guard (fangyu) attack state.
        if (GetComponent<Animation>()["fangyu_qingshouji"].time > GetComponent<Animation>()["fangyu_qingshouji"].length - 0.1f - fps.ccyanchi)
        {
            GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
            GetComponent<HfAttack>().state = HfAttack.Hero_Attack.fangyu;
        }

    }

    void fangyuzhongshouji()
    {
        GetComponent<Animation>().Play("fangyu_zhongshouji");
        // The clip plays at full speed for 0.2 s, is nearly frozen at 0.2 speed until 0.4 s, and
        // then runs at full speed again. A time of exactly 0.2 falls through to the last branch.
        if (GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
        {
            GetComponent<HfAnimation>().zhuan();
            GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1;
        }
        else if (GetComponent<Animation>()["fangyu_zhongshouji"].time > 0.2f && GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.4f)
        {
            GetComponent<Animation>()["fangyu_zhongshouji"].speed = 0.2f;
        }
        else
        {
            GetComponent<Animation>()["fangyu_zhongshouji"].speed = 1;
        }
        GetComponent<HfAnimation>().movey = (-Time.deltaTime) * 5;
        // The pushback lasts twice as long as the light block's, 0.2 s instead of 0.1 s.
        if (GetComponent<Animation>()["fangyu_zhongshouji"].time > 0 && GetComponent<Animation>()["fangyu_zhongshouji"].time < 0.2f)
        {
            GetComponent<HfAnimation>().movez = (-Time.deltaTime) * z * 1.2f * 6;

        }
        else
        {
            GetComponent<HfAnimation>().movez = 0;
        }
        // Unlike the light block, the heavy block ends in idle and resets this component's state
        // to hit0.
        if (GetComponent<Animation>()["fangyu_zhongshouji"].time > GetComponent<Animation>()["fangyu_zhongshouji"].length - 0.1f - fps.ccyanchi)
        {
            state = Hero_Hit.hit0;
            GetComponent<HfAnimation>().state = HfAnimation.Hero_State.idle;
        }


    }
    public void Houzihit1()
    {
        // If a beiji10 reaction is under way and below 1.4 s, the new hit pulls that clip back by
        // 0.18 s and does nothing else. A run of quick hits therefore keeps the character in
        // beiji10.
        if (GetComponent<Animation>().IsPlaying("beiji10") && GetComponent<Animation>()["beiji10"].time < 1.4f)
        {
            GetComponent<Animation>()["beiji10"].time -= 0.18f;
            return;
        }
        GetComponent<HfAnimation>().state = HfAnimation.Hero_State.hit;
        // The clip restarts at 0.06 s rather than 0, which skips its first frames.
        GetComponent<Animation>()["beiji01"].time = 0.06f;
        state = Hero_Hit.hit1;
        // dazhongtime is reset whenever a new light reaction starts.
        dazhongtime = 0;
    }

    public void Houzihit2()
    {
        if (GetComponent<Animation>().IsPlaying("beiji10") && GetComponent<Animation>()["beiji10"].time < 1.4f)
        {
            GetComponent<Animation>()["beiji10"].time -= 0.18f;
            return;
        }
        GetComponent<HfAnimation>().state = HfAnimation.Hero_State.hit;
        GetComponent<Animation>()["beiji02"].time = 0.06f;
        state = Hero_Hit.hit2;
        dazhongtime = 0;
    }

    public void Houzihit3()
    {
        if (GetComponent<Animation>().IsPlaying("beiji10") && GetComponent<Animation>()["beiji10"].time < 1.4f)
        {
            GetComponent<Animation>()["beiji10"].time -= 0.18f;
            return;
        }
        // zhonglei picks one of three tables. Each table gives the chance that a matching nan1
        // attack state is answered instead of taken as a hit.
        if (GetComponent<HfCaozuo>().zhonglei == 1)
        {
            // Because && short-circuits, a roll is made only for the state that matches.
            // Random.Range(0, 10) returns 0 to 9, so < 6 is a 60% chance. When this first group
            // succeeds, nothing happens beyond the dazhongtime reset at the end: no hit reaction
            // and no counter.
            if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo && Random.Range(0, 10) < 6 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1 && Random.Range(0, 10) < 6 ||
                nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1_fangli && Random.Range(0, 10) < 6))
            {
            }
            else if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3 && Random.Range(0, 10) < 6 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_zuhe5_3 && Random.Range(0, 10) < 6 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwu2 && Random.Range(0, 10) < 6 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_fangfanchenggong && Random.Range(0, 10) < 6 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_fangfan && Random.Range(0, 10) < 4 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xuligongji_fangli && Random.Range(0, 10) < 6 ||
                nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shuangchi_attackzhongbianxing && Random.Range(0, 10) < 6))))))
            {
                // The second group leads to a counter. It is fangfan 60% of the time, otherwise
                // houkongfan.
                GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                if (Random.Range(0, 10) < 6)
                {
                    GetComponent<HfAttack>().state = HfAttack.Hero_Attack.fangfan;
                }
                else
                {
                    GetComponent<HfAttack>().state = HfAttack.Hero_Attack.houkongfan;
                    // For houkongfan, the duoshan clip is placed 0.37 s before its end, so only
                    // its last part plays.
                    GetComponent<Animation>()["duoshan"].time = GetComponent<Animation>()["duoshan"].length - 0.37f;
                }
            }
            else
            {
                // If no roll succeeds, the normal heavy hit plays from the start of beiji03.
                GetComponent<HfAnimation>().state = HfAnimation.Hero_State.hit;
                GetComponent<Animation>()["beiji03"].time = 0;
                state = Hero_Hit.hit3;
            }
        }
        else if (GetComponent<HfCaozuo>().zhonglei == 2)
        {
            // At zhonglei 2 every listed state leads to a counter, with chances from 40% to 80%
            // depending on the state. dajian_fangfan, for example, counters when the roll is below
            // 6.
            if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo && Random.Range(0, 10) < 5 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1 && Random.Range(0, 10) < 4 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1_fangli && Random.Range(0, 10) < 4 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3 && Random.Range(0, 10) < 8 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_zuhe5_3 && Random.Range(0, 10) < 8 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwu2 && Random.Range(0, 10) < 8 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_fangfanchenggong && Random.Range(0, 10) < 8 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_fangfan && Random.Range(0, 10) < 6 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xuligongji_fangli && Random.Range(0, 10) < 4 ||
                nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shuangchi_attackzhongbianxing && Random.Range(0, 10) < 8)))))))))
            {
                GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                // At this level houkongfan is favoured: fangfan is only 20%.
                if (Random.Range(0, 10) < 2)
                {
                    GetComponent<HfAttack>().state = HfAttack.Hero_Attack.fangfan;
                }
                else
                {
                    GetComponent<HfAttack>().state = HfAttack.Hero_Attack.houkongfan;
                    GetComponent<Animation>()["duoshan"].time = GetComponent<Animation>()["duoshan"].length - 0.37f;
                }
            }
            else
            {
                GetComponent<HfAnimation>().state = HfAnimation.Hero_State.hit;
                GetComponent<Animation>()["beiji03"].time = 0;
                state = Hero_Hit.hit3;
            }
        }
        else if (GetComponent<HfCaozuo>().zhonglei == 3)
        {
            // At zhonglei 3 every listed state has the same 80% chance. The answer is a dodge
            // rather than a counter.
            if (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhengtuo && Random.Range(0, 10) < 8 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1 && Random.Range(0, 10) < 8 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.zhongjie1_fangli && Random.Range(0, 10) < 8 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dmzhongji3 && Random.Range(0, 10) < 8 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.quan_zuhe5_3 && Random.Range(0, 10) < 8 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.luanwu2 && Random.Range(0, 10) < 8 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.qiang_fangfanchenggong && Random.Range(0, 10) < 8 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.dajian_fangfan && Random.Range(0, 10) < 8 ||
                (nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.xuligongji_fangli && Random.Range(0, 10) < 8 ||
                nan1.GetComponent<PersonAttack_nan1>().state == PersonAttack_nan1.Hero_Attack.shuangchi_attackzhongbianxing && Random.Range(0, 10) < 8)))))))))
            {
                GetComponent<HfAnimation>().state = HfAnimation.Hero_State.attack;
                // 60% of the time the dodge goes right (duoshan_you), otherwise left
                // (duoshan_zuo).
                if (Random.Range(0, 10) < 6)
                {
                    GetComponent<HfAttack>().state = HfAttack.Hero_Attack.duoshan_you;
                }
                else
                {
                    GetComponent<HfAttack>().state = HfAttack.Hero_Attack.duoshan_zuo;
                }

            }
            else
            {
                GetComponent<HfAnimation>().state = HfAnimation.Hero_State.hit;
                // At this level beiji03 starts at 0.05 s instead of 0.
                GetComponent<Animation>()["beiji03"].time = 0.05f;
                state = Hero_Hit.hit3;
            }
        }
        // The reset runs after every path except the beiji10 early return. This includes a
        // zhonglei outside 1 to 3, which changes nothing else.
        dazhongtime = 0;
    }

    public void Houzihit10()
    {
        GetComponent<HfAnimation>().state = HfAnimation.Hero_State.hit;
        // Both branches do the same thing, so zhonglei has no effect on this reaction.
        if (GetComponent<HfCaozuo>().zhonglei == 3)
        {
            GetComponent<Animation>()["beiji10"].time = 0.05f;
            state = Hero_Hit.hit10;
        }
        else
        {
            GetComponent<Animation>()["beiji10"].time = 0.05f;
            state = Hero_Hit.hit10;
        }
        dazhongtime = 0;
    }

    public void Houzihitfukong()
    {
        GetComponent<HfAnimation>().state = HfAnimation.Hero_State.hit;
        // A hit while already in hitfukong restarts beiji_tiao. When entering hitfukong from any
        // other state, the clip's current time is left as it is.
        if (state == Hero_Hit.hitfukong)
        {
            GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
        state = Hero_Hit.hitfukong;
    }

    public void Houzihit6()
    {
        GetComponent<HfAnimation>().state = HfAnimation.Hero_State.hit;
        GetComponent<Animation>()["beiji06"].time = 0;
        state = Hero_Hit.hit6;
    }

    public void Houzihit7()
    {
        GetComponent<HfAnimation>().state = HfAnimation.Hero_State.hit;
        GetComponent<Animation>()["beiji07"].time = 0;
        state = Hero_Hit.hit7;
    }

    public void Houzihitxiapi()
    {
        GetComponent<HfAnimation>().state = HfAnimation.Hero_State.hit;
        // A repeated downward hit also restarts beiji_tiao. hitxiapi itself then crossfades to
        // beijidaiji.
        if (state == Hero_Hit.hitxiapi)
        {
            GetComponent<Animation>()["beiji_tiao"].time = 0;
        }
        state = Hero_Hit.hitxiapi;
    }

    public void Houzihitdazhao()
    {
        // No clip is rewound and dazhongtime is not reset. The state only switches to hitdazhao.
        GetComponent<HfAnimation>().state = HfAnimation.Hero_State.hit;
        state = Hero_Hit.hitdazhao;
    }

    public void Houzifangyushouji()
    {
        GetComponent<HfAnimation>().state = HfAnimation.Hero_State.hit;
        // Each block hit rewinds fangyu_qingshouji, so fangyushouji's time windows run again from
        // 0.
        GetComponent<Animation>()["fangyu_qingshouji"].time = 0;
        state = Hero_Hit.fangyushouji;
    }

    public void Houzifangyuzhongshouji()
    {
        GetComponent<HfAnimation>().state = HfAnimation.Hero_State.hit;
        // fangyu_zhongshouji is rewound so that its slow 0.2 to 0.4 s window and its pushback
        // repeat on each heavy block hit.
        GetComponent<Animation>()["fangyu_zhongshouji"].time = 0;
        state = Hero_Hit.fangyuzhongshouji;
    }
}
